/*
 * Builds a detached Client element that holds either a Person, whose content arrives as ready XML
 * markup for a client id, or an organisation element whose tag depends on its kind; the caller
 * attaches Node.
 */
using System.Xml;
using System.Windows.Forms;

namespace xmlKPT
{
    public class eClient6 : BaseXML6
    {
        public eClient6(XmlDocument doc, long idclient)
        {
            this.Doc = doc;

            this.Node = this.Doc.CreateElement("Client");            
            XmlNode Person = this.Doc.CreateElement("Person");
            
            // The returned markup is parsed into Person's children, so it must be well-formed, or
            // setting InnerXml throws an XmlException.
            Person.InnerXml = norviVo.ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnils_v6(idclient, true);

            this.Node.AppendChild(Person);
        }
        public eClient6(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("Client");
            string Org = "Organization";
            if (orgif) Org = "Governance";
            // A non-empty country overrides orgif, so ForeignOrganization takes precedence over
            // Governance, and only that variant gets a Country child.
            if (country != string.Empty) Org = "ForeignOrganization";
            
            XmlNode Organization = this.Doc.CreateElement(Org);
            XmlNode Name = this.Doc.CreateElement("Name");
            Name.InnerText = name;
            Organization.AppendChild(Name);

            XmlNode INN = this.Doc.CreateElement("INN");
            INN.InnerText = inn;
            Organization.AppendChild(INN);

            XmlNode OGRN = this.Doc.CreateElement("OGRN");
            OGRN.InnerText = ogrn;
            Organization.AppendChild(OGRN);

            if (country != string.Empty)
            {
                XmlNode Country = this.Doc.CreateElement("Country");
                Country.InnerText = country;
                Organization.AppendChild(Country);
            }

            this.Node.AppendChild(Organization);
        }       
    }
}
