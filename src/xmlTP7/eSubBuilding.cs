using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlTP7
{
    public class eSubBuilding : BaseXML
    {
        /// <summary>
        /// Wraps the underground-structure data for one object in a SubBuildings element, led by
        /// its vellenixl number.
        /// </summary>
        public eSubBuilding(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path,   string coorname, string coorzone)
        {
            Doc = doc;
            Node = Doc.CreateElement("SubBuildings");
            XmlNode n1 = Doc.CreateElement("VellenixlNumber");
            n1.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(n1);

            // The constructor appends the structure data to Node itself; the instance is not used
            // afterwards.
            eExtSubBuilding rr = new eExtSubBuilding(Doc, Node, obj, CoordSys_GUID, changeXY, path, true, coorname, coorzone);
        }
    }
}
