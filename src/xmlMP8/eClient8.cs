/*
 * Builds a detached Client element for the given XmlDocument, holding either a Person block whose
 * inner XML comes from a subject lookup by id, or an organization block with name, INN and OGRN.
 * Callers read Node and attach it themselves.
 */
using System.Xml;
using norviVo;

namespace xmlMP8
{
    public class eClient8 : BaseXML8
    {
        public eClient8(XmlDocument doc, long idclient)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            XmlNode xmlNodeClient = Doc.CreateElement("Person");
            // The returned text is parsed as XML markup, so it must be a well-formed fragment or
            // the InnerXml setter throws.
            xmlNodeClient.InnerXml = ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnils_v6(idclient, true);
            Node.AppendChild(xmlNodeClient);
        }
        public eClient8(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            string orgUr = "Organization";
            if (orgif) orgUr = "Governance";
            // A non-empty country overrides orgif and also adds the Country child below.
            if (country != string.Empty) orgUr = "ForeignOrganization";
            XmlNode xmlNodeClientOrg = Doc.CreateElement(orgUr);
            XmlNode xmlNodeName = Doc.CreateElement("Name");
            xmlNodeName.InnerText = name;
            xmlNodeClientOrg.AppendChild(xmlNodeName);
            XmlNode xmlNodeINN = Doc.CreateElement("INN");
            xmlNodeINN.InnerText = inn;
            xmlNodeClientOrg.AppendChild(xmlNodeINN);
            XmlNode xmlNodeOGRN = Doc.CreateElement("OGRN");
            xmlNodeOGRN.InnerText = ogrn;
            xmlNodeClientOrg.AppendChild(xmlNodeOGRN);
            if (country != string.Empty)
            {
                XmlNode xmlNodeCountry = Doc.CreateElement("Country");
                xmlNodeCountry.InnerText = country;
                xmlNodeClientOrg.AppendChild(xmlNodeCountry);
            }
            Node.AppendChild(xmlNodeClientOrg);
        }
    }
}
