/*
 * Creates the Sender element with Kod and Name attributes, written even when empty, and appends it
 * to the given parent during construction.
 */
using System.Xml;

namespace xmlTP7
{
    public class eSender : BaseXML
    {
        private string _code;
        private string _name;

        public eSender(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code;
            _name = name;
            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, false);
            parent.AppendChild(Node);
        }
    }

}
