/*
 * Writes a person's surname, name and patronymic as a fio element in the interact-map-plan
 * namespace, with each part in the Fio namespace, and appends it to parent. The patronymic element
 * is left out when Patronymic is an empty string.
 */
using System;
using System.Xml;

namespace xmlKP_v7
{
    /// <summary>
    /// СвФИОАКТ
    /// </summary>
    public class tFIOACT6V2 : BaseXML
    {
        /// <summary>
        /// Запись ФИО в XML документ
        /// </summary>
        /// <param name="Surname">Фамилия</param>
        /// <param name="First">Имя</param>
        /// <param name="Patronymic">Отчество</param>
        public tFIOACT6V2(XmlDocument doc, XmlNode parent, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            XmlNode fio = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode surname = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            surname.InnerText = Surname;

            XmlNode name = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            name.InnerText = First;

            XmlNode patronymic = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            patronymic.InnerText = Patronymic;

            fio.AppendChild(surname);
            fio.AppendChild(name);
            // Surname and name are always written, even when empty; only the patronymic is
            // conditional.
            if (Patronymic != String.Empty)
                fio.AppendChild(patronymic);
            parent.AppendChild(fio);
        }
    }
}
