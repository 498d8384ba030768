/*
 * Appends to parent a no-namespace element named by type, holding Surname, First and, only when
 * the patronymic is not the empty string, Patronymic. The three strings are also kept in private
 * fields, and Node holds the new element.
 */
using System;
using System.Xml;

namespace xmlKP_v7
{
    public class tFIO : BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;

        public tFIO (XmlDocument doc, XmlNode parent, string type,
                     string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            Node = Doc.CreateElement(type);

            XmlNode xnSurname = Doc.CreateElement("Surname");
            xnSurname.InnerText = Surname;

            XmlNode xnFirst = Doc.CreateElement("First");
            xnFirst.InnerText = First;

            XmlNode xnPatronymic = Doc.CreateElement("Patronymic");
            xnPatronymic.InnerText = Patronymic;

            Node.AppendChild(xnSurname);
            Node.AppendChild(xnFirst);

            if (Patronymic != String.Empty)
                Node.AppendChild(xnPatronymic);
            parent.AppendChild(Node);
        }
    }
}
