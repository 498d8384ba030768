/*
 * Builds a Recipient element with Kod and Name attributes from the given code and name, appends it
 * to the parent node, and keeps both values readable afterwards.
 */
using System.Xml;


namespace xmlMP9_R03
{
  public class eRecipient6:BaseXML9
    {
        string _code,_name;
        public eRecipient6(System.Xml.XmlDocument doc,System.Xml.XmlNode parent,string code,string name)
        {
            Doc = doc;
            _code = code;
            _name = name;

            Node = Doc.CreateElement("Recipient");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, false);
            // The element is created from Doc, so parent must belong to that same document or
            // AppendChild throws.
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
