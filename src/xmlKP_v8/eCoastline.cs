/*
 * Builds the coastline element for one coastline object and appends it to the given parent. The
 * constructor creates the wrapper node, then picks either the new or the changing branch. Each
 * branch writes the district, a water block with type and name, and a contours_location block into
 * the wrapper. The wrapper is attached to parent last. The changeXY flag is passed through
 * unchanged to the contour builder. Child order in the output follows the order of the AppendChild
 * calls, so reordering them changes the XML.
 */
using kiCommonType;
using System.Xml;


namespace xmlKP_v8
{
    /// <summary>
    /// Тег "Прибрежная полоса"
    /// </summary>
    public class eCoastline : BaseXML
    {
        #region | Constructor |

        /// <summary>
        /// Строит блок про прибрежной полосе
        /// </summary>
        /// <param name="doc">Документ XMlDOCUMENT</param>
        /// <param name="parent">Родительский тег</param>
        /// <param name="obj">Прибрежноя полоса</param>
        /// <param name="changeXY">Изменить координаты</param>
        public eCoastline(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            // An empty or null kpNumber means the coastline is not yet registered and is built as
            // new; otherwise kpNumber is sent as its registration number for a change.
            Node = Doc.CreateElement("iBND2", "coastline", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // Exactly one of the two blocks is written, never both, so the wrapper always holds a
            // single child.
            if (string.IsNullOrEmpty(obj.kpNumber))
                AddNew_Coastline(doc, Node, obj, changeXY);
            else
                AddChanging_Coastline(doc, Node, obj, changeXY);
            // Node is attached only after its child block is complete, so parent never holds a
            // half-built coastline.
            parent.AppendChild(Node);
        }
        /// <summary>
        /// Новая прибрежная полоса
        /// </summary>
        public void AddNew_Coastline(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            // Every CreateElement below goes through Doc, so setting it here lets this public
            // method work even when called without the constructor.
            Doc = doc;
            XmlNode NewCoastline = Doc.CreateElement("iBND2", "new_coastline", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode VellenixlDistrict = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // kpCoastKR is copied without any check, so an empty value still produces a
            // vellenixl_district element.
            VellenixlDistrict.InnerText = obj.kpCoastKR;
            NewCoastline.AppendChild(VellenixlDistrict);
            // The water element groups the water object type and then its name, in that order.
            XmlNode Water = Doc.CreateElement("iBND2", "water", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode WaterObjectType = Doc.CreateElement("iBND2", "water_object_type", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            WaterObjectType.InnerText = obj.kpCoastType;
            Water.AppendChild(WaterObjectType);
            XmlNode WaterObjName = Doc.CreateElement("iBND2", "water_object_name", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            WaterObjName.InnerText = obj.kpCoastName;
            Water.AppendChild(WaterObjName);
            NewCoastline.AppendChild(Water);
            XmlNode GeomContents = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // eBoundContoursLocationV1 appends contours and then borders under GeomContents,
            // reading the geometry through obj, and honours changeXY by swapping X and Y.
            new eBoundContoursLocationV1(Doc, GeomContents, obj, changeXY);
            NewCoastline.AppendChild(GeomContents);
            // When called from the constructor, parent is the coastline wrapper, so new_coastline
            // becomes its only child.
            parent.AppendChild(NewCoastline);
        }
        /// <summary>
        /// Изменить прибрежную полосы
        /// </summary>
        public void AddChanging_Coastline(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            XmlNode Changing_Coastline = Doc.CreateElement("iBND2", "changing_coastline", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode RegNumb = Doc.CreateElement("iBND2", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // kpNumber is non-empty on the constructor's path and is written first, ahead of the
            // district and water data.
            RegNumb.InnerText = obj.kpNumber;
            Changing_Coastline.AppendChild(RegNumb);
            XmlNode VellenixlDistrict = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            VellenixlDistrict.InnerText = obj.kpCoastKR;
            Changing_Coastline.AppendChild(VellenixlDistrict);
            XmlNode Water = Doc.CreateElement("iBND2", "water", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode WaterObjectType = Doc.CreateElement("iBND2", "water_object_type", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            WaterObjectType.InnerText = obj.kpCoastType;
            Water.AppendChild(WaterObjectType);
            XmlNode WaterName = Doc.CreateElement("iBND2", "water_object_name", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            WaterName.InnerText = obj.kpCoastName;
            Water.AppendChild(WaterName);
            Changing_Coastline.AppendChild(Water);
            XmlNode GeomContents = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The changing branch hands geometry to eBoundContoursLocationChangeV1 rather than to
            // the builder used for new coastlines.
            new eBoundContoursLocationChangeV1(Doc, GeomContents, obj, changeXY);
            Changing_Coastline.AppendChild(GeomContents);
            parent.AppendChild(Changing_Coastline);
        }

        #endregion
    }

}
