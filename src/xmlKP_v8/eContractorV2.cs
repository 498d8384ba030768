/*
 * Produces the same contractor element as eContractor, but in the 2.0.1 map-plan namespace, and
 * fills information_contractor through eVellenixl_EngineerV2. Children go in append order:
 * date_drawing (dateend as zero-padded year-month-day), then information_contractor. Node holds
 * the result unattached, so a caller has to place it in the tree.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlKP_v8
{
    public class eContractorV2 : BaseXML
    {
        public eContractorV2(XmlDocument doc, bool org, string f, string i, string o, DateTime dateend, itUserItem ki, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "contractor", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode date_drawing = Doc.CreateElement("iMAP1", "date_drawing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            date_drawing.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(date_drawing);

            XmlNode information_contractor = Doc.CreateElement("iMAP1", "information_contractor", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            eVellenixl_EngineerV2 vellenixl_Engineer = new eVellenixl_EngineerV2(Doc, information_contractor, org, f, i, o, ki, dest);
            Node.AppendChild(information_contractor);
        }
    }
}
