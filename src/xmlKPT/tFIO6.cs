/*
 * Builds a name element with the tag given in type, holding Surname, First and an optional
 * Patronymic, plus an optional Appointment in the second constructor. Unlike the other builders,
 * which leave Node detached, it appends the element to parent at once, so parent must not be null.
 */
using System.Xml;
using System.Windows.Forms;

namespace xmlKPT
{
    public class tFIO6 : BaseXML6
    {
        string _Surname;
        string _First;
        string _Patronymic;

        public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            Node = Doc.CreateElement(type);

            XmlNode Surname_ = Doc.CreateElement("Surname");
            Surname_.InnerText = Surname;
            XmlNode First_ = Doc.CreateElement("First");
            First_.InnerText = First;
            XmlNode Patronymic_ = Doc.CreateElement("Patronymic");
            Patronymic_.InnerText = Patronymic;

            Node.AppendChild(Surname_);
            Node.AppendChild(First_);
            // Only an empty string drops Patronymic; a null value is not equal to string.Empty, so
            // the Patronymic element is still appended.
            if (Patronymic != string.Empty)
                Node.AppendChild(Patronymic_);
            parent.AppendChild(Node);
        }
        public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic, string appr)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            Node = Doc.CreateElement(type);

            XmlNode Surname_ = Doc.CreateElement("Surname");
            Surname_.InnerText = Surname;
            XmlNode First_ = Doc.CreateElement("First");
            First_.InnerText = First;
            XmlNode Patronymic_ = Doc.CreateElement("Patronymic");
            Patronymic_.InnerText = Patronymic;
            XmlNode apr_ = Doc.CreateElement("Appointment");
            apr_.InnerText = appr;

            Node.AppendChild(Surname_);
            Node.AppendChild(First_);
            if (Patronymic != string.Empty)
                Node.AppendChild(Patronymic_);
            // Appointment follows the same rule: it is dropped only for an empty string and
            // otherwise comes after the name parts.
            if (appr != string.Empty)
                Node.AppendChild(apr_);
            parent.AppendChild(Node);
        }
    }
}
