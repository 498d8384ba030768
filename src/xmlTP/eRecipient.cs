/*
 * Writes a Recipient element with Kod and Name attributes and appends it to the given parent at
 * construction. The values are kept for reading back through Code and Name.
 */
using System.Xml;

namespace xmlTP
{
    public class eRecipient : BaseXML
    {
        string _code = "", _name = "";

        public eRecipient(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code; _name = name;
            Node = Doc.CreateElement("Recipient");
            
            // notnull is false, so both attributes are written even when empty.
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, false);

            parent.AppendChild(Node);
        }

        public string Code
        {
            get { return _code; }
        }
        public string Name
        {
            get { return _name; }
        }
    }
}
