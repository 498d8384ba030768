/*
 * Builds one municipal_boundary element in the interact-map-plan 1.0.1 namespace and attaches it
 * under a caller-supplied parent. The constructor picks the shape from obj.kpNumber. When it is
 * null or empty, an establishment_municipal_boundary is written. Otherwise a
 * changing_municipal_boundary carries kpNumber as its registration number. Both shapes write the
 * district, a location from eAddressCity1 and a contours_location, using the change variant of the
 * contour writer only for the changing shape.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlKP_v7
{
    public class eMunicipal_Boundary : BaseXML
    {
        /// <summary>
        /// Node is filled completely before parent.AppendChild, so the parent receives a finished
        /// subtree. doc must own parent, since every element here is created from doc.
        /// </summary>
        public eMunicipal_Boundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            // Example: a kpNumber of null or "" gives establishment_municipal_boundary. Any other
            // value, even a lone space, gives changing_municipal_boundary.
            if (String.IsNullOrEmpty(obj.kpNumber))  AddNew_MunicipalBoundary(doc, Node, obj, changeXY);
            else AddChanging_MunicipalBoundary(doc, Node, obj, changeXY);

            parent.AppendChild(Node);
        }
        /// <summary>
        /// Children are written in the order vellenixl_district, location, contours_location. The
        /// constructor passes its own Node as parent.
        /// </summary>
        public void AddNew_MunicipalBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            XmlNode establishment = Doc.CreateElement("iMAP1", "establishment_municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode vellenixlDistrict = Doc.CreateElement("iMAP1", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            vellenixlDistrict.InnerText = obj.kpBoundKR;
            establishment.AppendChild(vellenixlDistrict);
            XmlNode location = Doc.CreateElement("iMAP1", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            new eAddressCity1(Doc, location, obj);
            establishment.AppendChild(location);
            XmlNode contours_location = Doc.CreateElement("iMAP1", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            new eBoundContoursLocationV1(Doc, contours_location, obj, changeXY);
            establishment.AppendChild(contours_location);

            parent.AppendChild(establishment);
        }

        public void AddChanging_MunicipalBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            XmlNode changing = Doc.CreateElement("iMAP1", "changing_municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode reg_numb_border = Doc.CreateElement("iMAP1", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // The registration number comes first, ahead of the district, and is the same
            // non-empty kpNumber that selected this branch.
            reg_numb_border.InnerText = obj.kpNumber;
            changing.AppendChild(reg_numb_border);
            XmlNode vellenixlDistrict = Doc.CreateElement("iMAP1", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            vellenixlDistrict.InnerText = obj.kpBoundKR;
            changing.AppendChild(vellenixlDistrict);
            XmlNode location = Doc.CreateElement("iMAP1", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            new eAddressCity1(Doc, location, obj);
            changing.AppendChild(location);
            XmlNode contours_location = Doc.CreateElement("iMAP1", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            new eBoundContoursLocationChangeV1(Doc, contours_location, obj, changeXY);
            changing.AppendChild(contours_location);

            parent.AppendChild(changing);

        }
    }
}
