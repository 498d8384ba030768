/*
 * Builds a "SubFlats" element containing the flat's vellenixl number, then passes Doc, that
 * element, the object, CoordSys_GUID, changeXY and path to eExtSubFlat with a trailing true
 * argument.
 */
using System.Xml;
using kiCommonType;
namespace xmlTP
{
    public class eSubFlat : BaseXML
    {
        public eSubFlat(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            Doc = doc;
            // The root element is "SubFlats", and it holds the flat's vellenixl number.
            Node = Doc.CreateElement("SubFlats");

            XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
            VellenixlNumber.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(VellenixlNumber);

            eExtSubFlat newObject = new eExtSubFlat(Doc, Node, obj, CoordSys_GUID, changeXY, path, true);
        }
    }
}
