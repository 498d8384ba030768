/*
 * Builds the inhabited_locality_boundary element for one object and appends it to parent. It
 * follows the same pattern as the coastline builder: the constructor creates a wrapper, fills it
 * with either an establishment block or a changing block, and then attaches it to parent. Each
 * block writes the district from kpBoundKR, a location filled by eAddressCity, and a
 * contours_location block. Element order in the output follows the order of the appends.
 */
using kiCommonType;
using System.Xml;


namespace xmlKP_v8
{
    /// <summary>
    /// Тег "Граница населенного пункта"
    /// </summary>
    public class eInhabitedLocalityBoundary : BaseXML
    {
        #region | Constructor |

        /// <summary>
        /// Строит блок про границу населенного
        /// </summary>
        /// <param name="doc">Документ XMlDOCUMENT</param>
        /// <param name="parent">Родительский тег</param>
        /// <param name="obj">Границу населенного</param>
        /// <param name="changeXY">Изменить координаты</param>
        public eInhabitedLocalityBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("iBND2", "inhabited_locality_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // An empty or null kpNumber selects a new locality boundary; a filled one is treated
            // as the registration number of an existing boundary.
            if (string.IsNullOrEmpty(obj.kpNumber))
                AddNew_InhabitedLocalityBoundary(doc, Node, obj, changeXY);
            else
                AddChanging_InhabitedLocalityBoundary(doc, Node, obj, changeXY);
            // The wrapper is appended only after the chosen block has been written into it.
            parent.AppendChild(Node);
        }
        /// <summary>
        /// Новая граница поселения
        /// </summary>
        public void AddNew_InhabitedLocalityBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            // Doc is set again so the method can build elements when it is called directly rather
            // than from the constructor.
            Doc = doc;
            XmlNode NewEstablishment = Doc.CreateElement("iBND2", "establishment_inhabited_locality", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode VellenixlDistrict = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // This builder takes the district from kpBoundKR, whereas the coastline builder takes
            // it from kpCoastKR.
            VellenixlDistrict.InnerText = obj.kpBoundKR;
            NewEstablishment.AppendChild(VellenixlDistrict);
            XmlNode Location = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // eAddressCity receives the empty location node together with obj and writes the
            // address content under it.
            new eAddressCity(Doc, Location, obj);
            NewEstablishment.AppendChild(Location);
            XmlNode GeomContents = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // New boundaries build their contours and borders with eBoundContoursLocationV1,
            // passing changeXY through to it.
            new eBoundContoursLocationV1(Doc, GeomContents, obj, changeXY);
            NewEstablishment.AppendChild(GeomContents);
            parent.AppendChild(NewEstablishment);
        }
        /// <summary>
        /// Изменить границу поселения
        /// </summary>
        public void AddChanging_InhabitedLocalityBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            XmlNode ChangingBoundary = Doc.CreateElement("iBND2", "changing_inhabited_locality", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode RegNumb = Doc.CreateElement("iBND2", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The registration number comes first in the changing block, followed by the district,
            // location and contours.
            RegNumb.InnerText = obj.kpNumber;
            ChangingBoundary.AppendChild(RegNumb);
            XmlNode VellenixlDistrict = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            VellenixlDistrict.InnerText = obj.kpBoundKR;
            ChangingBoundary.AppendChild(VellenixlDistrict);
            XmlNode Location = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            new eAddressCity(Doc, Location, obj);
            ChangingBoundary.AppendChild(Location);
            XmlNode GeomContents = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // Changing boundaries use eBoundContoursLocationChangeV1 for their geometry instead of
            // the builder used for new ones.
            new eBoundContoursLocationChangeV1(Doc, GeomContents, obj, changeXY);
            ChangingBoundary.AppendChild(GeomContents);
            parent.AppendChild(ChangingBoundary);
        }

        #endregion
    }

}
