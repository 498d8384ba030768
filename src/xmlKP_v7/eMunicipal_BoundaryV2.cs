/*
 * Builds a municipal_boundary element in the interact-map-plan 2.0.1 namespace under a given
 * parent. Whether obj.kpNumber is empty decides between an establishment_municipal_boundary and a
 * changing_municipal_boundary. Only the changing shape writes a reg_numb_border. Both shapes fill
 * the district from kpBoundKR, a location through eAddressCity1 and a contours_location through a
 * contour writer, the change variant being used when changing. The outer Node is attached to the
 * parent only after it has been filled.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlKP_v7
{
    public class eMunicipal_BoundaryV2 : BaseXML
    {
        /// <summary>
        /// Node is created and filled before it is appended, so parent never holds a half-built
        /// municipal_boundary. All elements must come from the same doc that owns parent.
        /// </summary>
        public eMunicipal_BoundaryV2(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            // Example: kpNumber null or "" leads to the establishment method. A value such as
            // "123" leads to the changing method, and "123" is then written as reg_numb_border.
            if (String.IsNullOrEmpty(obj.kpNumber))  AddNew_MunicipalBoundary(doc, Node, obj, changeXY);
            else AddChanging_MunicipalBoundary(doc, Node, obj, changeXY);

            parent.AppendChild(Node);
        }
        public void AddNew_MunicipalBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            XmlNode establishment = Doc.CreateElement("iMAP1", "establishment_municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode vellenixlDistrict = Doc.CreateElement("iMAP1", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            vellenixlDistrict.InnerText = obj.kpBoundKR;
            establishment.AppendChild(vellenixlDistrict);
            XmlNode location = Doc.CreateElement("iMAP1", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            new eAddressCity1(Doc, location, obj);
            establishment.AppendChild(location);
            XmlNode contours_location = Doc.CreateElement("iMAP1", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            new eBoundContoursLocationV1(Doc, contours_location, obj, changeXY);
            establishment.AppendChild(contours_location);

            parent.AppendChild(establishment);
        }

        public void AddChanging_MunicipalBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            // Children of the changing element, in order: reg_numb_border, vellenixl_district,
            // location, contours_location.
            XmlNode changing = Doc.CreateElement("iMAP1", "changing_municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode reg_numb_border = Doc.CreateElement("iMAP1", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            reg_numb_border.InnerText = obj.kpNumber;
            changing.AppendChild(reg_numb_border);
            XmlNode vellenixlDistrict = Doc.CreateElement("iMAP1", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            vellenixlDistrict.InnerText = obj.kpBoundKR;
            changing.AppendChild(vellenixlDistrict);
            XmlNode location = Doc.CreateElement("iMAP1", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            new eAddressCity1(Doc, location, obj);
            changing.AppendChild(location);
            XmlNode contours_location = Doc.CreateElement("iMAP1", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            new eBoundContoursLocationChangeV1(Doc, contours_location, obj, changeXY);
            changing.AppendChild(contours_location);

            parent.AppendChild(changing);

        }
    }
}
