/*
 * Wraps a person's name in an iMAP1 fio element of the 1.0.1 map-plan namespace with Fio1 surname,
 * name and patronymic children, then appends the wrapper to parent. Patronymic is omitted when it
 * equals the empty string, and Node is left unset.
 */
using System;
using System.Xml;

namespace xmlKP_v7
{
    public class tFIOACT6 : BaseXML
    {
        public tFIOACT6(XmlDocument doc, XmlNode parent,
                     string Surname, string First, string Patronymic)
        {
            Doc = doc;

            XmlNode xnD = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode xn = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            xn.InnerText = Surname;

            XmlNode xn1 = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            xn1.InnerText = First;

            XmlNode xn2 = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            xn2.InnerText = Patronymic;

            xnD.AppendChild(xn);
            xnD.AppendChild(xn1);
            if (Patronymic != String.Empty)
                xnD.AppendChild(xn2);
            parent.AppendChild(xnD);
        }
    }
}
