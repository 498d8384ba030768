using System.Xml;

using kiCommonType;


namespace xmlTP6
{
    /// <summary>
    /// A reference to a flat by vellenixl number only. Here the number is a child element, not an
    /// attribute.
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
