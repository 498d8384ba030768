/*
 * Builds a Recipient element with Kod and Name attributes, appends it under the given parent node
 * and keeps both values for read-back.
 */
namespace xmlKPT2 {
    using System.Xml;
    public class eRecipient6 : BaseXML6 {
        private string _code;
        private string _name;
        public eRecipient6 (XmlDocument doc, XmlNode parent, string code, string name) {
            this.Doc = doc;
            this._code = code;
            this._name = name;
            // The element comes from doc, so parent must belong to that same document or
            // AppendChild throws.
            this.Node = this.Doc.CreateElement ("Recipient");
            this.AddAttribute (this.Doc, this.Node, "Kod", this._code, false);
            this.AddAttribute (this.Doc, this.Node, "Name", this._name, false);
            parent.AppendChild (this.Node);
        }
        public string Code {
            get {return this._code; }
        }
        public string Name {
            get {return this._name; }
        }
    }
}
