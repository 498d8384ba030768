/*
 * Builds the Sender and Recipient elements of an XML document. Each constructor stores the
 * document in Doc, creates the element in Node, adds Kod and Name attributes through the inherited
 * AddAttribute and then appends the element to the given parent node.
 */
using System.Xml;
using System.Windows.Forms;

namespace xmlKPT
{
    public class eSender6 : BaseXML6
    {
        string _code;
        string _name;
        string _date_upload;
        string _appointment;
        string _fio;
        string _email;
        string _telephone;

        /// <summary>
        /// Appointment, email and telephone are kept in fields, but only Kod, Name and Date_Upload
        /// are written as attributes, in that order.
        /// </summary>
        public eSender6(XmlDocument doc, XmlNode parent, string code, string name, string date_upload, string appointment, string fio, string email, string telephone)
        {
            Doc = doc;
            _code = code;
            _name = name;
            _date_upload = date_upload;
            _appointment = appointment;
            _fio = fio;
            _email = email;
            _telephone = telephone;

            // The element has to exist before AddAttribute runs, because it is passed in as the
            // target node.
            Node = Doc.CreateElement("Sender");

            AddAttribute(Doc, Node, "Kod", _code, false);
            // Name is filled from fio, not from name.
            AddAttribute(Doc, Node, "Name", _fio, true);
            AddAttribute(Doc, Node, "Date_Upload", _date_upload, true);
            parent.AppendChild(Node);
        }
        /// <summary>
        /// This shorter form writes no Date_Upload attribute.
        /// </summary>
        public eSender6(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code;
            _name = name;

            Node = Doc.CreateElement("Sender");

            AddAttribute(Doc, Node, "Kod", _code, false);
            // _fio is never set in this constructor, so the attribute is written from name.
            AddAttribute(Doc, Node, "Name", _name, true);
            parent.AppendChild(Node);
        }
             
    }
    public class eRecipient6 : BaseXML6
    {
        string _code;
        string _name;

        /// <summary>
        /// Both attributes get false as the last argument, whereas Sender's Name gets true.
        /// </summary>
        public eRecipient6(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code;
            _name = name;

            Node = Doc.CreateElement("Recipient");

            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, false);
            parent.AppendChild(Node);
        }
        /// <summary>
        /// Return the values given to the constructor.
        /// </summary>
        public string Code { get { return _code; } }
        public string Name { get { return _name; } }
    }
}
