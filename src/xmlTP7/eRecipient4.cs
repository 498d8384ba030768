/*
 * Builds a "Recipient" XML element with Kod and Name attributes, appends it to the given parent
 * when constructed, and keeps both values for read-only access through Code and Name.
 */
namespace xmlTP7
{
    using System.Xml;

    public class eRecipient4 : BaseXML
    {
        string _code;
        string _name;
        public eRecipient4(
            XmlDocument doc,
            XmlNode parent,
            string code,
            string name)
        {
            Doc = doc;
            _code = code;
            _name = name;
            Node = Doc.CreateElement("Recipient");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, false);
            parent.AppendChild(Node);
        }
        public string Code
        {
            get
            {
                return _code;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
        }
    }
}
