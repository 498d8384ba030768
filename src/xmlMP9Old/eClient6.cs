/*
 * Builds the Client element either from a person's ready-made XML fragment looked up by id or from
 * organization fields, choosing the child tag by kind. Neither constructor attaches Client to a
 * parent, so the caller appends Node.
 */
using System.Xml;

namespace xmlMP9Old {
    /// <summary>
    /// Сведения о заказчике
    /// </summary>
    public class eClient6 : BaseXML9 {
        /// <summary>
        /// Создаёт сведения о заказчике
        /// </summary>
        /// <param name="doc">XMLовский документ</param>
        /// <param name="idclient">Идентификатор заказчика</param>
        public eClient6(XmlDocument doc, long idclient) {
            this.Doc = doc;
            this.Node = Doc.CreateElement("Client");

            // Person receives its children as raw XML from
            // GetSubjectDescDECFIZTitulDocAdresSnils_v9. That string must be a well-formed
            // fragment, or setting InnerXml throws XmlException.
            XmlNode pclient = Doc.CreateElement("Person");
            // Сведения
            pclient.InnerXml = norviVo.ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnils_v9(idclient, true);

            Node.AppendChild(pclient);
        }
        public eClient6(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country) {
            this.Doc = doc;
            this.Node = Doc.CreateElement("Client");

            string tag = "Organization";
            if (orgif) tag = "Governance";
            // A non-empty country takes precedence over orgif, so orgif true with a country gives
            // ForeignOrganization.
            if (country != string.Empty) tag = "ForeignOrganization";

            XmlNode o = Doc.CreateElement(tag);

            XmlNode n = Doc.CreateElement("Name");
            // Сведения
            n.InnerText = name;

            XmlNode i = Doc.CreateElement("INN");
            i.InnerText = inn;

            XmlNode or = Doc.CreateElement("OGRN");
            or.InnerText = ogrn;

            o.AppendChild(n);
            o.AppendChild(i);
            o.AppendChild(or);
            // Country is written only for the foreign tag, after Name, INN and OGRN.
            if (country != string.Empty) {
                XmlNode cn = Doc.CreateElement("Country");
                cn.InnerText = country;
                o.AppendChild(cn);
            }
            Node.AppendChild(o);
        }
    }
}
