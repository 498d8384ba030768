/*
 * Builds the contractor element for the 2.0.1 namespace, matching the 1.0.1 builder: date_drawing
 * with dateend as year-month-day, then information_contractor filled by eVellenixl_EngineerV2, all
 * under a new contractor element kept in Node. Nothing attaches that element to the document, so
 * the caller has to append Node itself.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlKP_v7
{
    public class eContractorV2 : BaseXML
    {
        /// <summary>
        /// Same layout as eContractor, but every element is in the 2.0.1 namespace and the filling
        /// is done by eVellenixl_EngineerV2.
        /// </summary>
        public eContractorV2(XmlDocument doc, Boolean org,
                            string f, string i, string o, DateTime dateend, itUserItem ki, string dest)
        {
            Doc = doc;

            Node = Doc.CreateElement("iMAP1", "contractor", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode si = Doc.CreateElement("iMAP1", "date_drawing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            si.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(si);
            XmlNode xn = Doc.CreateElement("iMAP1", "information_contractor", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            new eVellenixl_EngineerV2(Doc, xn, org, f, i, o, ki, dest);
            Node.AppendChild(xn);
        }
    }
}
