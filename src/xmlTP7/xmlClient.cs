/*
 * Builds Client elements describing who ordered the work, either a person or an organization.
 * xmlClient4 writes a Date attribute and names the person or agent through xmlFIO4, which skips
 * empty name parts. eClient5 and eClient6 build the same structure: a person whose markup is
 * produced elsewhere from a client id, or an organization with INN and OGRN. None of the Client
 * builders attach Node, so the caller must append it.
 */
using System;
using System.Xml;

namespace xmlTP7
{
    public class xmlClient4 : BaseXML
    {
        public xmlClient4(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            // The date is formatted as yyyy-MM-dd and always written, since notnull is false.
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);
            XmlNode Person = Doc.CreateElement("Person");
            // An empty appointment is passed, so the Person's FIO gets no Appointment element.
            new xmlFIO4(Doc, Person, "FIO", f, i, o, string.Empty);
            Node.AppendChild(Person);
        }
        public xmlClient4(XmlDocument doc, string name, string f, string i, string o, DateTime dateend, bool orgif,string appr)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);
            string nv = "Organization";
            // orgif switches the element name from Organization to Governance; the agent's name
            // block follows Name inside it.
            if (orgif)
                nv = "Governance";
            XmlNode Organization = Doc.CreateElement(nv);
            XmlNode nName = Doc.CreateElement("Name");
            nName.InnerText = name;
            Organization.AppendChild(nName);
            new xmlFIO4(Doc, Organization, "Agent", f, i, o, appr);

            Node.AppendChild(Organization);
        }
    }
    public class xmlFIO4 : BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;

        /// <summary>
        /// Each part goes through AddNode with required false, so any part that is exactly empty,
        /// even Surname, is left out; the element is appended to parent before the constructor
        /// returns.
        /// </summary>
        public xmlFIO4(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic, string appr)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);

            AddNode(Doc, Node, "Surname", Surname,false);
            AddNode(Doc, Node, "First", First, false);
            AddNode(Doc, Node, "Patronymic", Patronymic, false);
            AddNode(Doc, Node, "Appointment", appr, false);
            parent.AppendChild(Node);
        }
    }

    public class eClient5 : BaseXML
    {
        public eClient5(XmlDocument doc, long idclient)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            XmlNode Person = Doc.CreateElement("Person");
            // The returned string is parsed as XML into Person's children, so it must be
            // well-formed markup or InnerXml throws XmlException.
            Person.InnerXml = norviVo.ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnilsTP_v7(idclient, true);
            Node.AppendChild(Person);
        }
        public eClient5(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            string nv = "Organization";
            if (orgif)
                nv = "Governance";
            // A non-empty country overrides orgif, so a foreign organization is never named
            // Governance.
            if (country != string.Empty)
                nv = "ForeignOrganization";
            XmlNode Organization = Doc.CreateElement(nv);
            XmlNode nName = Doc.CreateElement("Name");
            nName.InnerText = name;
            Organization.AppendChild(nName);

            // INN and OGRN are always written, even when empty; Country appears only for a foreign
            // organization.
            XmlNode nINN = Doc.CreateElement("INN");
            nINN.InnerText = inn;
            Organization.AppendChild(nINN);
            XmlNode nOGRN = Doc.CreateElement("OGRN");
            nOGRN.InnerText = ogrn;
            Organization.AppendChild(nOGRN);
            if (country != string.Empty)
            {
                XmlNode nCountry = Doc.CreateElement("Country");
                nCountry.InnerText = country;
                Organization.AppendChild(nCountry);
            }

            Node.AppendChild(Organization);
        }
    }


    public class eClient6 : BaseXML
    {
        /// <summary>
        /// Same Person form as eClient5, filled from the same call for the given client id.
        /// </summary>
        public eClient6(XmlDocument doc, long idclient)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            XmlNode Person = Doc.CreateElement("Person");
            Person.InnerXml = norviVo.ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnilsTP_v7(idclient, true);
            Node.AppendChild(Person);
        }
        /// <summary>
        /// Same organization rules as eClient5: country wins over orgif, and INN and OGRN are
        /// always present.
        /// </summary>
        public eClient6(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            string nv = "Organization";
            if (orgif)
                nv = "Governance";
            if (country != string.Empty)
                nv = "ForeignOrganization";
            XmlNode Organization = Doc.CreateElement(nv);
            XmlNode nName = Doc.CreateElement("Name");
            nName.InnerText = name;
            Organization.AppendChild(nName);

            XmlNode nINN = Doc.CreateElement("INN");
            nINN.InnerText = inn;
            Organization.AppendChild(nINN);
            XmlNode nOGRN = Doc.CreateElement("OGRN");
            nOGRN.InnerText = ogrn;
            Organization.AppendChild(nOGRN);
            if (country != string.Empty)
            {
                XmlNode nCountry = Doc.CreateElement("Country");
                nCountry.InnerText = country;
                Organization.AppendChild(nCountry);
            }

            Node.AppendChild(Organization);
        }
    }
}
