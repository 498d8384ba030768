/*
 * Builds a Sender element carrying code and name attributes, plus an upload date in the longer
 * form, and attaches it to parent immediately.
 */
using System.Xml;

namespace xmlKPT2
{
    public class eSender6 : BaseXML6
    {
        /// <summary>
        /// Коммлектная передача всех данных296-2.от 28.04.15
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

            Node = Doc.CreateElement("Sender");

            // Kod, Name and Date_Upload are written even when their values are empty.
            AddAttribute(Doc, Node, "Kod", _code, false);
            // The Name attribute takes the name argument; appointment, fio, email and telephone
            // are kept but never written.
            AddAttribute(Doc, Node, "Name", _name, true);
            AddAttribute(Doc, Node, "Date_Upload", _date_upload, true);

            parent.AppendChild(Node);
        }
        /// <summary>
        /// The shorter form writes only Kod and Name; _date_upload and the contact fields stay
        /// null.
        /// </summary>
        public eSender6(XmlDocument doc, XmlNode parent, string code, string name)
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
