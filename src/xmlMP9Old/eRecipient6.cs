/*
 * Builds a "Recipient" element holding the code and name as "Kod" and "Name" attributes, appends
 * it to the given parent, and exposes both values read-only.
 */
namespace xmlMP9Old
{
    using System.Xml;
    public class eRecipient6 : BaseXML9
    {
        string _code;
        string _name;
        public eRecipient6
        ( XmlDocument doc, XmlNode parent, string code, string name
        )
        {
            Doc = doc;
            _code = code;
            _name = name;

            #region Setitng...
            Node = Doc.CreateElement("Recipient");
            AddAttribute(Doc, Node, "Kod", _code, false );
            AddAttribute(Doc, Node, "Name", _name, false );

            // The parent must belong to doc, because AppendChild rejects a node created by a
            // different XmlDocument.
            parent.AppendChild(Node);
            #endregion

        }
        public  string Code
        {
            get { return _code; }
        }
        public  string Name
        {
            get { return _name; }
        }

    }
}
