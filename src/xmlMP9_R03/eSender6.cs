/*
 * Builds a Sender element with Kod and Name attributes, plus Date_Upload in the longer
 * constructor, on the caller's XmlDocument. Constructing the object is what inserts the element:
 * each constructor appends it to the given parent.
 */
using System.Xml;

namespace xmlMP9_R03
{
    /// <summary>
    /// Sender element, appended to the parent as soon as it is built.
    /// </summary>
    public class eSender6 : BaseXML9
    {
        string _code;
        string _name;
        string _date_upload;
        string _appointment;
        string _fio;
        string _email;
        string _telephone;

        public eSender6(XmlDocument doc, XmlNode parent, string code, string name, string date_upload, string appointment, string fio, string email, string telephone)
        {
            this.Doc = doc;
            this._code = code;
            this._name = name;
            this._date_upload = date_upload;
            this._appointment = appointment;
            this._fio = fio;
            this._email = email;
            this._telephone = telephone;
            // Node must exist before AddAttribute runs, since every attribute is written onto it;
            // a null doc fails here.
            this.Node = this.Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", this._code, false);
            // The Name attribute takes the name value.
            AddAttribute(Doc, Node, "Name", this._name, true);
            AddAttribute(Doc, Node, "Date_Upload", this._date_upload, true);
            // Appending last hands the parent a finished element; a null parent throws here.
            parent.AppendChild(Node);
        }
        /// <summary>
        /// This form writes no Date_Upload attribute at all.
        /// </summary>
        public eSender6(XmlDocument doc, XmlNode parent, string code, string name)
        {
            this.Doc = doc;
            this._code = code;
            this._name = name;
            this.Node = this.Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", this._code, false);
            AddAttribute(Doc, Node, "Name", this._name, true);
            parent.AppendChild(Node);
        }
    }
}
