using System.Xml;

namespace xmlTP
{
    /// <summary>
    /// Static form of BaseXML.AddAttribute for the point lists: the attribute is always written.
    /// </summary>
    public static class awrXmlBase
    {
        public static void AddAttribute(XmlDocument doc, XmlNode node, string name, string value)
        {
            node.Attributes.Append(doc.CreateAttribute(name)).Value = value;
        }
    }
}
