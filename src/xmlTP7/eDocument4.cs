/*
 * Builds an eDocument element, using helpers inherited from BaseXML, with CodeType and Version
 * attributes. Depending on the constructor, it then adds either a GUID attribute or a Sender child
 * element. eSender4 creates a Sender element with Kod and Name, plus Date_Upload in its longer
 * form, and appends it under the parent it is given. The eDocument element is created in Doc and
 * kept in Node, but these constructors do not append it anywhere.
 */
using System.Xml;

namespace xmlTP7
{
    /// <summary>
    /// Set general information about the exchange document
    /// </summary>
    public class eDocument4 : BaseXML
    {
        /// <summary>
        /// Doc is set first because CreateElement and AddAttribute below both use it; no Sender is
        /// created by this constructor.
        /// </summary>
        public eDocument4(XmlDocument doc, string code, string version, string guid)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            _GUID = guid;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            AddAttribute(Doc, Node, "GUID", _GUID, true);
        }
        /// <summary>
        /// Leaves _GUID null and writes no GUID attribute. Node must exist before the Sender is
        /// built, because the Sender's element is appended under Node.
        /// </summary>
        public eDocument4(XmlDocument doc, string code, string version, string scode, string sname)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            Sender = new eSender4(Doc, Node, scode, sname);
        }

        private string _CodeType;
        private string _Version;
        private string _GUID;
        /// <summary>
        /// Holds the Sender made by the second constructor; it stays null after the first.
        /// </summary>
        private eSender4 Sender;
    }
    public class eSender4 : BaseXML
    {
        /// <summary>
        /// Only Kod, Name and Date_Upload are written.
        /// </summary>
        public eSender4(XmlDocument doc, XmlNode parent, string code, string name, string date_upload, string appointment, string fio, string email, string telephone)
        {
            Doc = doc;
            _code = code;
            _name = name;
            _date_upload = date_upload;
            _appointment = appointment;
            _fio = fio;
            _email = email;
            _telephone = telephone;
            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, true);
            AddAttribute(Doc, Node, "Date_Upload", _date_upload, true);
            parent.AppendChild(Node);
        }
        /// <summary>
        /// Writes only Kod and Name; the date and contact fields stay null.
        /// </summary>
        public eSender4(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code;
            _name = name;
            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, true);
            parent.AppendChild(Node);
        }

        private string _code;
        private string _name;
        private string _date_upload;
        private string _appointment;
        private string _fio;
        private string _email;
        private string _telephone;
    }
}
