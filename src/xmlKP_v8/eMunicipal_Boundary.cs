using System;
using System.Xml;
using kiCommonType;
using xmlType;

namespace xmlKP_v8
{
    /// <summary>
    /// Установленные (для отмены) или измененные ранее муниципальные образования
    /// </summary>
    public class eMunicipal_Boundary : BaseXML
    {
        /// <summary>
        /// Writes one municipal_boundary element in the 1.0.1 map-plan namespace under parent. It
        /// holds either an establishment block or a changing block, never both.
        /// </summary>
        public eMunicipal_Boundary(System.Xml.XmlDocument doc, System.Xml.XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            
            // Create the element and add it to the document
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            
            // An empty or null kpNumber means the boundary has no register number yet, so it is
            // written as newly established. Any other value is written as a change to that
            // numbered boundary.
            if (String.IsNullOrEmpty(obj.kpNumber))
                AddNew_MunicipalBoundary(doc, Node, obj, changeXY);
            else
                AddChanging_MunicipalBoundary(doc, Node, obj, changeXY);
            
            // The wrapper is attached to parent only after its content is complete, so parent
            // never holds a half-built element.
            parent.AppendChild(Node);
        }

        /// <summary>
        /// Установленное муниципальное образование
        /// </summary>
        public void AddNew_MunicipalBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            // Children are appended in the order vellenixl_district, location, contours_location.
            // That order is the order the elements appear in the output.
            System.Xml.XmlNode est_m_b = Doc.CreateElement("iMAP1", "establishment_municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            
            //Кадастровый округ, в котором создается муниципальное образование
            System.Xml.XmlNode vellenixl_district = Doc.CreateElement("iMAP1", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // kpBoundKR is written as it stands, even when empty. The element is always present in
            // this block.
            vellenixl_district.InnerText = obj.kpBoundKR;
            est_m_b.AppendChild(vellenixl_district);
            
            //Описание местоположения муниципального образования
            System.Xml.XmlNode location = Doc.CreateElement("iMAP1", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // The address builder receives location as its parent node. The instance itself is not
            // used afterwards.
            eAddressCity1 eloc = new eAddressCity1(Doc, location, obj);
            est_m_b.AppendChild(location);

            
            //Местоположение границ объекта кадастровых работ
            System.Xml.XmlNode contours_location = Doc.CreateElement("iMAP1", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // Contours use the establishment builder here. The changing block uses the Change
            // variant instead.
            eBoundContoursLocationV1 econt = new eBoundContoursLocationV1(Doc, contours_location, obj, changeXY);
            est_m_b.AppendChild(contours_location);


            parent.AppendChild(est_m_b);
        }

        /// <summary>
        /// Измененное ранее муниципальное образование
        /// </summary>
        public void AddChanging_MunicipalBoundary(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            // reg_numb_border comes first, ahead of the same district, location and contours
            // children as the establishment block.
            System.Xml.XmlNode chn_m_b = Doc.CreateElement("iMAP1", "changing_municipal_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            //Регистрационный номер границы
            System.Xml.XmlNode reg_nu_border = Doc.CreateElement("iMAP1", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // kpNumber is known to be non-empty here, because the constructor only routes
            // non-empty numbers to this method.
            reg_nu_border.InnerText = obj.kpNumber;
            chn_m_b.AppendChild(reg_nu_border);

            //Кадастровый округ, в котором находится муниципальное образование
            System.Xml.XmlNode vellenixl_district = Doc.CreateElement("iMAP1", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            vellenixl_district.InnerText = obj.kpBoundKR;
            chn_m_b.AppendChild(vellenixl_district);

            //Описание местоположения муниципального образования
            System.Xml.XmlNode location = Doc.CreateElement("iMAP1", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            eAddressCity1 eloc = new eAddressCity1(Doc, location, obj);
            chn_m_b.AppendChild(location);

            //Местоположение характерных точек границы (части границы) объекта кадастровых работ
            System.Xml.XmlNode contours_location = Doc.CreateElement("iMAP1", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // Contours use the Change builder, unlike the establishment block.
            eBoundContoursLocationChangeV1 econt = new eBoundContoursLocationChangeV1(Doc, contours_location, obj, changeXY);
            chn_m_b.AppendChild(contours_location);


            parent.AppendChild(chn_m_b);
        }

    }
}
