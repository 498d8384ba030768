/*
 * Builds a detached contractor element for the 1.0.1 map-plan document: the drawing date as
 * year-month-day, then information_contractor, whose content eVellenixl_Engineer appends. The
 * result stays in Node and is not attached to the document, so the caller must insert it; the
 * append order fixes the child order.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlKP_v7
{
    public class eContractor : BaseXML
    {
        /// <summary>
        /// Builds the contractor element in the 1.0.1 map-plan namespace: the drawing date first,
        /// then information_contractor filled by eVellenixl_Engineer.
        /// </summary>
        public eContractor(XmlDocument doc, Boolean org, 
                            string f, string i, string o, DateTime dateend, itUserItem ki, string dest)
        {
            Doc = doc;

            Node = Doc.CreateElement("iMAP1", "contractor", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode si = Doc.CreateElement("iMAP1", "date_drawing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            si.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(si);
            XmlNode xn = Doc.CreateElement("iMAP1", "information_contractor", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            new eVellenixl_Engineer(Doc, xn, org, f, i, o, ki, dest);
            Node.AppendChild(xn);
        }
    }
}
