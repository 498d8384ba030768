/*
 * Writes a Sender element with Kod and Name attributes, present even when empty, and appends it to
 * the given parent at construction.
 */
using System.Xml;

namespace xmlTP
{
    public class eSender : BaseXML
    {
        string _code = "", _name = "";

        public eSender(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code; _name = name;
            Node = Doc.CreateElement("Sender");

            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, false);

            parent.AppendChild(Node);
        }
    }
}
