/*
 * Builds a coastline element for a boundary-entry XML document from one object item and appends it
 * to a given parent node. The constructor picks one of two builders by the item's kpNumber: a
 * new_coastline child or a changing_coastline child. Both builders write the district and water
 * sub-elements from the same item fields. Each then hands a contours_location node to a separate
 * contours class. They differ in which contours class they call, and the changing variant adds a
 * reg_numb_border element.
 */
using System.Xml;
namespace xmlKP_v7
{
    /// <summary>
    /// Береговая линия (граница водного объекта)
    /// <coastline>
    /// </summary>
    public class eCoastline : BaseXML
    {
        /// <summary>
        /// doc must be the document that owns parent, because Node is created through Doc and a
        /// node from another document cannot be appended to parent. changeXY is passed on to the
        /// contours builder unchanged.
        /// </summary>
        public eCoastline(XmlDocument doc, XmlNode parent, kiCommonType.ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("iBND2", "coastline", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // A null or empty kpNumber selects new_coastline. Any other value, even a single
            // space, selects changing_coastline, which writes that value into reg_numb_border.
            if (string.IsNullOrEmpty(obj.kpNumber))
                AddNew_Coastline(doc, Node, obj, changeXY);
            else
                AddChanging_Coastline(doc, Node, obj, changeXY);

            // The coastline node is attached only after its child is built, so parent gets nothing
            // if a builder throws.
            parent.AppendChild(Node);
        }


        /// <summary>
        /// объект new_coastline (Новая граница)
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="parent"></param>
        public void AddNew_Coastline(XmlDocument doc, XmlNode parent, kiCommonType.ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            XmlNode newnode = Doc.CreateElement("iBND2", "new_coastline", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            //vellenixl_district
            XmlNode relationnode1 = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            relationnode1.InnerText = obj.kpCoastKR;
            newnode.AppendChild(relationnode1);

            //water
            XmlNode relationnode2 = Doc.CreateElement("iBND2", "water", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode ktwNode1 = Doc.CreateElement("iBND2", "water_object_type", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            ktwNode1.InnerText = obj.kpCoastType;
            relationnode2.AppendChild(ktwNode1);
            XmlNode ktwNode2 = Doc.CreateElement("iBND2", "water_object_name", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            ktwNode2.InnerText = obj.kpCoastName;
            relationnode2.AppendChild(ktwNode2);
            newnode.AppendChild(relationnode2);


            //contours_location
            XmlNode relationnode4 = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The contours builder receives contours_location as its parent argument, and that
            // node is attached to new_coastline only after the call returns.
            new eBoundContoursLocationV1(Doc, relationnode4, obj, changeXY);
            newnode.AppendChild(relationnode4);

            parent.AppendChild(newnode);
        }


        /// <summary>
        /// объект changing_coastline (Изменение границы)
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="parent"></param>
        public void AddChanging_Coastline(XmlDocument doc, XmlNode parent, kiCommonType.ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            XmlNode newnode = Doc.CreateElement("iBND2", "changing_coastline", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            //reg_numb_border
            XmlNode relationnode = Doc.CreateElement("iBND2", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            relationnode.InnerText = obj.kpNumber;
            newnode.AppendChild(relationnode);

            //vellenixl_district
            XmlNode relationnode1 = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            relationnode1.InnerText = obj.kpCoastKR;
            newnode.AppendChild(relationnode1);

            //water
            XmlNode relationnode2 = Doc.CreateElement("iBND2", "water", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode ktwNode1 = Doc.CreateElement("iBND2", "water_object_type", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            ktwNode1.InnerText = obj.kpCoastType;
            relationnode2.AppendChild(ktwNode1);
            XmlNode ktwNode2 = Doc.CreateElement("iBND2", "water_object_name", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            ktwNode2.InnerText = obj.kpCoastName;
            relationnode2.AppendChild(ktwNode2);
            newnode.AppendChild(relationnode2);


            //contours_location
            XmlNode relationnode4 = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            new eBoundContoursLocationChangeV1(Doc, relationnode4, obj, changeXY);
            newnode.AppendChild(relationnode4);

            parent.AppendChild(newnode);
        }

    }
}
