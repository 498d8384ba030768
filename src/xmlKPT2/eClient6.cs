/*
 * Builds a Client element for either an individual or an organisation. The constructors only build
 * it in Node and leave attaching it to the caller.
 */
using System.Xml;
using norviVo;

namespace xmlKPT2
{
    public class eClient6 : BaseXML6
    {
        public eClient6(XmlDocument doc, long idclient)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            XmlNode incopy = Doc.CreateElement("Person");
            // InnerXml parses the returned string as markup, so it must be a well-formed fragment
            // or an XmlException is thrown.
            incopy.InnerXml = ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnils_v6(idclient, true);
            Node.AppendChild(incopy);
        }
        public eClient6(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            // Organization is the default. orgif gives Governance, and a non-empty country
            // overrides both with ForeignOrganization and adds a Country child.
            string tagName = "Organization";
            if (orgif)
                tagName = "Governance";
            if (country != string.Empty)
                tagName = "ForeignOrganization";
            XmlNode incopy = Doc.CreateElement(tagName);
            XmlNode nameNode = Doc.CreateElement("Name");
            nameNode.InnerText = name;
            incopy.AppendChild(nameNode);
            XmlNode innNode = Doc.CreateElement("INN");
            innNode.InnerText = inn;
            incopy.AppendChild(innNode);
            XmlNode ognNode = Doc.CreateElement("OGRN");
            ognNode.InnerText = ogrn;
            incopy.AppendChild(ognNode);
            if (country != string.Empty)
            {
                XmlNode countryNode = Doc.CreateElement("Country");
                countryNode.InnerText = country;
                incopy.AppendChild(countryNode);
            }
            Node.AppendChild(incopy);
        }
    }
}
