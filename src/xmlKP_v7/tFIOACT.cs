/*
 * Writes a person's name straight into parent as FamilyName, FirstName and optional Patronymic
 * siblings, with the tns prefix in the supplementary commons namespace and no wrapping element.
 * Node is never set, and Patronymic is skipped only for an exactly empty string.
 */
using System;
using System.Xml;

namespace xmlKP_v7
{
    public class tFIOACT : BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;

        public tFIOACT(XmlDocument doc, XmlNode parent, 
                     string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            XmlNode xn = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn.InnerText = Surname;

            XmlNode xn1 = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn1.InnerText = First;

            XmlNode xn2= Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn2.InnerText = Patronymic;

            parent.AppendChild(xn);
            parent.AppendChild(xn1);
            if (Patronymic != String.Empty)
                parent.AppendChild(xn2);
        }
    }
}
