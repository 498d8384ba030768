/*
 * Builds one municipal_boundary element for a boundary object and appends it under a parent node
 * in an existing XmlDocument. The constructor chooses the builder by whether obj.kpNumber is
 * empty. An empty number yields an establishment_municipal_boundary. A non-empty one yields a
 * changing_municipal_boundary that carries that number. Both builders fill their element from the
 * same object, hand the address to eAddressCity1 and the contours to a contour builder. Every
 * element uses the iMAP1 prefix and the same namespace URI. Doc and Node are inherited from
 * BaseXML and are set before either builder runs.
 */
using System;
using System.Xml;
using kiCommonType;
using xmlType;

namespace xmlKP_v8
{
    /// <summary>
    /// Установленные (для отмены) или измененные ранее муниципальные образования
    /// </summary>
    public class eMunicipal_BoundaryV2 : BaseXML
    {
        /// <summary>
        /// Doc has to be set before Node because Node is created through Doc. The finished element
        /// joins parent only after the chosen branch has filled it.
        /// </summary>
        public eMunicipal_BoundaryV2(System.Xml.XmlDocument doc, System.Xml.XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            
            // Create the element and add it to the document
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            
            // A null or empty kpNumber means the boundary has no registration number yet, so it is
            // written as newly established. Any other value selects the changing branch, which
            // writes that value into reg_numb_border.
            if (String.IsNullOrEmpty(obj.kpNumber))
                AddNew_MunicipalBoundary(doc, Node, obj, changeXY);
            else
                AddChanging_MunicipalBoundary(doc, Node, obj, changeXY);
            
            parent.AppendChild(Node);
        }

        /// <summary>
        /// Установленное муниципальное образование
        /// </summary>
        public void AddNew_MunicipalBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            // Doc is assigned again so that this method also works when it is called directly
            // rather than from the constructor.
            Doc = doc;

            // Child order is vellenixl_district, location, contours_location. Reordering the
            // appends changes the output order.
            System.Xml.XmlNode est_m_b = Doc.CreateElement("iMAP1", "establishment_municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            
            //Кадастровый округ, в котором создается муниципальное образование
            System.Xml.XmlNode vellenixl_district = Doc.CreateElement("iMAP1", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            vellenixl_district.InnerText = obj.kpBoundKR;
            est_m_b.AppendChild(vellenixl_district);
            
            //Описание местоположения муниципального образования
            System.Xml.XmlNode location = Doc.CreateElement("iMAP1", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            // eAddressCity1 fills the location node it receives, so the address content is already
            // in place when location is appended to est_m_b.
            eAddressCity1 eloc = new eAddressCity1(Doc, location, obj);
            est_m_b.AppendChild(location);

            
            //Местоположение границ объекта кадастровых работ
            System.Xml.XmlNode contours_location = Doc.CreateElement("iMAP1", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            // New boundaries use eBoundContoursLocationV1. The changing branch fills the same
            // contours_location element with eBoundContoursLocationChangeV1 instead.
            eBoundContoursLocationV1 econt = new eBoundContoursLocationV1(Doc, contours_location, obj, changeXY);
            est_m_b.AppendChild(contours_location);


            // est_m_b is attached to parent only after all three of its children have been added.
            parent.AppendChild(est_m_b);
        }

        /// <summary>
        /// Измененное ранее муниципальное образование
        /// </summary>
        public void AddChanging_MunicipalBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            // In this element, reg_numb_border comes first, followed by the same district,
            // location and contours children as in the establishment element.
            System.Xml.XmlNode chn_m_b = Doc.CreateElement("iMAP1", "changing_municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            //Регистрационный номер границы
            System.Xml.XmlNode reg_nu_border = Doc.CreateElement("iMAP1", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            // When this method is reached through the constructor, kpNumber is known to be
            // non-empty here.
            reg_nu_border.InnerText = obj.kpNumber;
            chn_m_b.AppendChild(reg_nu_border);

            //Кадастровый округ, в котором находится муниципальное образование
            System.Xml.XmlNode vellenixl_district = Doc.CreateElement("iMAP1", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            vellenixl_district.InnerText = obj.kpBoundKR;
            chn_m_b.AppendChild(vellenixl_district);

            //Описание местоположения муниципального образования
            System.Xml.XmlNode location = Doc.CreateElement("iMAP1", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            eAddressCity1 eloc = new eAddressCity1(Doc, location, obj);
            chn_m_b.AppendChild(location);

            //Местоположение характерных точек границы (части границы) объекта кадастровых работ
            System.Xml.XmlNode contours_location = Doc.CreateElement("iMAP1", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            eBoundContoursLocationChangeV1 econt = new eBoundContoursLocationChangeV1(Doc, contours_location, obj, changeXY);
            chn_m_b.AppendChild(contours_location);


            // chn_m_b joins parent only once it is complete.
            parent.AppendChild(chn_m_b);
        }

    }
}
