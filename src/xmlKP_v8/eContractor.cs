/*
 * Builds an iMAP1 contractor element in the 1.0.1 map-plan namespace. It holds date_drawing, the
 * end date as zero-padded year-month-day, followed by information_contractor, which
 * eVellenixl_Engineer fills before it is attached. The contractor element stays in Node and is not
 * appended anywhere here, so it appears in the document only once a caller inserts Node.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlKP_v8
{
    public class eContractor : BaseXML
    {
        public eContractor(XmlDocument doc, bool org, string f, string i, string o, DateTime dateend, itUserItem ki, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "contractor", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode date_drawing = Doc.CreateElement("iMAP1", "date_drawing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            date_drawing.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(date_drawing);

            XmlNode information_contractor = Doc.CreateElement("iMAP1", "information_contractor", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            eVellenixl_Engineer vellenixl_Engineer = new eVellenixl_Engineer(Doc, information_contractor, org, f, i, o, ki, dest);
            Node.AppendChild(information_contractor);
        }
    }
}
