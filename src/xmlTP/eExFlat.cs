using System.Xml;
using kiCommonType;
namespace xmlTP
{
    /// <summary>
    /// A Flat element that only references an existing flat by its vellenixl number.
    /// </summary>
    public class eExFlat : BaseXML
    {
        public eExFlat(XmlDocument doc, ALLObjectInfoItem obj)
        {
            Doc = doc;
            Node = Doc.CreateElement("Flat");

            XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
            VellenixlNumber.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(VellenixlNumber);
        }
    }
}
