/*
 * Creates a Recipient XML element with the given code and name as attributes, appends it to a
 * parent node, and keeps both values available afterward.
 */
using Ionic.Zip;
using System.Xml;
using System.Xml.XPath;


namespace xmlAct3
{
    public class eRecipient4ACT: BaseXMLACT
    {
        string _code = null;
        string _name = null;

        public eRecipient4ACT(XmlDocument doc, XmlNode parent, string code, string name)
        {
            // Doc is assigned first because the element below is created from it.
            Doc = doc;
            _code = code;
            _name = name;
            Node = Doc.CreateElement("Recipient");
            


            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, false);
            // The parent must belong to the same XmlDocument.
            parent.AppendChild(Node);

        }

        public string Code { get { return _code; } }
        public string Name { get { return _name; } }
    }
}
