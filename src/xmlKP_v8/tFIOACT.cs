/*
 * Writes a person's name in two schemas. tFIOACT puts FamilyName, FirstName and Patronymic, with
 * the tns prefix in the SMEV commons namespace, straight into parent with no wrapper and leaves
 * Node unset. tFIOACT6 wraps surname, name and patronymic from the Fio complex-type namespace in
 * an iMAP1 fio element and appends that to parent.
 */
using System.Xml;

namespace xmlKP_v8
{
    public class tFIOACT : BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;

        public tFIOACT(XmlDocument doc, XmlNode parent, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            

            XmlNode nName = Doc.CreateElement("tns" , "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            nName.InnerText = Surname;

            XmlNode eName = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            eName.InnerText = First;

            XmlNode fName = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            fName.InnerText = Patronymic;
            parent.AppendChild(nName);
            parent.AppendChild(eName);

            // Patronymic is optional in both classes: only an exactly empty string skips it, while
            // surname and first name are always written.
            if (Patronymic != string.Empty)
                parent.AppendChild(fName);
            
        }
    }

    public class tFIOACT6 : BaseXML
    {
        public tFIOACT6(XmlDocument doc, XmlNode parent, string Surname, string First, string Patronymic)
        {
            Doc = doc;

            XmlNode fio = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode nName = Doc.CreateElement("Fio1" , "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            nName.InnerText = Surname;

            XmlNode eName = Doc.CreateElement("Fio1" , "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            eName.InnerText = First;

            XmlNode fName = Doc.CreateElement("Fio1" , "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            fName.InnerText = Patronymic;

            fio.AppendChild(nName);
            fio.AppendChild(eName);

            if (Patronymic != string.Empty)
                fio.AppendChild(fName);

            // fio is appended to parent only after its children, so it arrives complete, placed
            // after any elements parent already had.
            parent.AppendChild(fio);
        }
    }
}
