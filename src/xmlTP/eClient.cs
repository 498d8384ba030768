/*
 * Builds Client elements for two schema generations. xmlClient4 writes a Date attribute and then
 * either a Person holding an FIO child or an Organization/Governance holding Name and an Agent
 * child. The name parts are written through xmlFIO4, which attaches itself to the parent it is
 * given. eClient5 either fills Person with markup returned for a client id, or writes an
 * organisation with Name, INN, OGRN and an optional Country. No Client element is attached to the
 * document here; callers take Node and append it.
 */
using System;
using System.Xml;
using kiCommonType;
using ellaLix;
using norviVo;

namespace xmlTP
{
    public class xmlClient4 : BaseXML
    {
        public xmlClient4(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");

            // Date is written as a four-digit year, two-digit month and day. notnull is false, so
            // it is always written.
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);

            XmlNode ph = Doc.CreateElement("Person");
            // xmlFIO4 appends its FIO element to ph itself, so the returned object is not needed
            // afterwards. The empty appointment means no Appointment element is written.
            xmlFIO4 fio = new xmlFIO4(Doc, ph, "FIO", f, i, o, string.Empty);
            Node.AppendChild(ph);
        }

        public xmlClient4(XmlDocument doc, string name, string f, string i, string o, DateTime dateend, bool orgif, string appr)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");

            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);

            string orgType = "Organization";
            // orgif picks Governance instead of Organization as the wrapper element name.
            if (orgif)
                orgType = "Governance";

            XmlNode ph = Doc.CreateElement(orgType);
            XmlNode x1 = Doc.CreateElement("Name");
            x1.InnerText = name;
            ph.AppendChild(x1);

            // Here the person is the organisation's agent and carries an Appointment element when
            // appr is non-empty.
            xmlFIO4 fio = new xmlFIO4(Doc, ph, "Agent", f, i, o, appr);
            Node.AppendChild(ph);
        }
    }

    public class xmlFIO4 : BaseXML
    {
        string _Surname = "";
        string _First = "";
        string _Patronymic = "";

        /// <summary>
        /// Each name part and the appointment go through AddNode with required false, so empty
        /// strings produce no element. The finished element is appended to parent.
        /// </summary>
        public xmlFIO4(XmlDocument doc, XmlNode parent, string type,
            string Surname, string First, string Patronymic, string appr)
        {
            Doc = doc;
            _Surname = Surname; _First = First; _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);

            AddNode(Doc, Node, "Surname", Surname, false);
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

            XmlNode ph = Doc.CreateElement("Person");

            // InnerXml parses the returned string as an XML fragment and replaces any children of
            // Person; malformed markup raises XmlException.
            ph.InnerXml = ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnils(idclient,true);

            Node.AppendChild(ph);
        }

        public eClient5(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            
            string orgType = "Organization";
            if (orgif)
                orgType = "Governance";
             // A non-empty country overrides both earlier choices: orgif true with a country set
             // still yields ForeignOrganization.
             if (country != string.Empty)
                 orgType = "ForeignOrganization";

            XmlNode ph = Doc.CreateElement(orgType);
            XmlNode x1 = Doc.CreateElement("Name");
            x1.InnerText = name;
            ph.AppendChild(x1);
            // INN and OGRN are always written, even when empty.
            XmlNode xx1 = Doc.CreateElement("INN");
            xx1.InnerText = inn;
            ph.AppendChild(xx1);
            XmlNode x2 = Doc.CreateElement("OGRN");
            x2.InnerText = ogrn;
            ph.AppendChild(x2);

            if (country != string.Empty)
            {
                XmlNode x3 = Doc.CreateElement("Country");
                x3.InnerText = country;
                ph.AppendChild(x3);
            }

            Node.AppendChild(ph);
        }
    }
}
