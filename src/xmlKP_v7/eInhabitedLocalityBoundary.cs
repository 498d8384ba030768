/*
 * Writes one inhabited_locality_boundary element for a single object in the
 * interact-entry-boundaries 2.0.1 namespace. The constructor creates the outer element and lets
 * exactly one of the two builder methods fill it. It then appends that element to the caller's
 * parent. Each builder creates its own child element, appends district, location and contours to
 * it in a fixed order, and attaches that child to the node it receives as parent. The address and
 * the contours are filled by eAddressCity and by the establishment or change contour builder.
 */
using System.Xml;
namespace xmlKP_v7
{
    /// <summary>
    /// Граница населенного пункта
    /// </summary>
    public class eInhabitedLocalityBoundary : BaseXML
    {
        /// <summary>
        /// The same rule applies as for the coastline. An empty kpNumber builds
        /// establishment_inhabited_locality, and any other value builds
        /// changing_inhabited_locality. Both use kpBoundKR and not kpCoastKR.
        /// </summary>
        public eInhabitedLocalityBoundary(XmlDocument doc, XmlNode parent, kiCommonType.ALLObjectInfoItem obj, bool changeXY)
        {
            // Doc must be set before the first CreateElement call. The builder methods set it
            // again from their own doc argument.
            Doc = doc;
            Node = Doc.CreateElement("iBND2", "inhabited_locality_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            //Создаем объект границы
            //Определяем по наличию реестрового номера
            if (string.IsNullOrEmpty(obj.kpNumber))
                AddNew_InhabitedLocalityBoundary(doc, Node, obj, changeXY);
            else
                AddChanging_InhabitedLocalityBoundary(doc, Node, obj, changeXY);

            // Node is attached only after the chosen branch has filled it, so the parent never
            // holds an empty boundary element.
            parent.AppendChild(Node);
        }


        /// <summary>
        /// объект establishment_inhabited_locality (Новая граница)
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="parent"></param>
        public void AddNew_InhabitedLocalityBoundary(XmlDocument doc, XmlNode parent, kiCommonType.ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            XmlNode newnode = Doc.CreateElement("iBND2", "establishment_inhabited_locality", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            //vellenixl_district
            XmlNode relationnode1 = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The district is always written, with no empty check.
            relationnode1.InnerText = obj.kpBoundKR;
            newnode.AppendChild(relationnode1);

            //location
            XmlNode relationnode2 = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // eAddressCity fills the location node from obj before that node is attached.
            new eAddressCity(Doc, relationnode2, obj);
            newnode.AppendChild(relationnode2);

            //contours_location
            XmlNode relationnode4 = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // A new boundary uses the establishment contour builder, and changeXY is passed
            // through unchanged.
            new eBoundContoursLocationV1(Doc, relationnode4, obj, changeXY);
            newnode.AppendChild(relationnode4);

            // When called from the constructor, parent here is Node, not the document-level
            // parent.
            parent.AppendChild(newnode);
        }


        /// <summary>
        /// объект changing_inhabited_locality (изменения границы)
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="parent"></param>
        public void AddChanging_InhabitedLocalityBoundary(XmlDocument doc, XmlNode parent, kiCommonType.ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            XmlNode newnode = Doc.CreateElement("iBND2", "changing_inhabited_locality", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            //reg_numb_border
            XmlNode relationnode = Doc.CreateElement("iBND2", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // reg_numb_border is appended first, so it precedes the district in the output.
            relationnode.InnerText = obj.kpNumber;
            newnode.AppendChild(relationnode);

            //vellenixl_district
            XmlNode relationnode1 = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            relationnode1.InnerText = obj.kpBoundKR;
            newnode.AppendChild(relationnode1);

            //location
            XmlNode relationnode2 = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            new eAddressCity(Doc, relationnode2, obj);
            newnode.AppendChild(relationnode2);

            //contours_location
            XmlNode relationnode4 = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // Apart from reg_numb_border, the change contour builder is the only difference from
            // the establishment branch.
            new eBoundContoursLocationChangeV1(Doc, relationnode4, obj, changeXY);
            newnode.AppendChild(relationnode4);

            parent.AppendChild(newnode);
        }

    }
}
