/*
 * Writes the city-style address part of an object into an XML tree as child elements under a
 * parent node that the caller supplies. Two nearly identical classes do this. One writes elements
 * in the address-city 1.0.1 namespace with the AdrCi1 prefix, and the other uses the 2.0.1
 * namespace with the AdrCi2 prefix. All the work happens in the constructors. Each one passes the
 * object's kpBoundAdress to refKLADR lookups for the OKATO code, the KLADR code, the region code
 * and five named levels, then appends the results to parent in a fixed order. Nothing is returned;
 * the only result is what has been added to parent.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlKP_v7
{

    /// <summary>
    /// Writes the address elements in the 1.0.1 namespace. Apart from the namespace URI and the
    /// AdrCi1 prefix, its lookups, conditions and element order match eAddressCity.
    /// </summary>
    public class eAddressCity1 : BaseXML
    {
        /// <summary>
        /// Constructing the object is the whole operation. doc must be the document that owns
        /// parent, because every element is created through doc and then appended to parent.
        /// XmlNode.AppendChild throws if the node was created by a different document.
        /// obj.kpBoundAdress is passed to eight refKLADR lookups in turn.
        /// </summary>
        public eAddressCity1(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj)
        {
            // The okato element is created before its value is checked. It is attached only when
            // the returned string is not equal to String.Empty, so an empty code leaves no okato
            // child at all.
            string okato = refKLADR.XMLOKATO(obj.kpBoundAdress);
            XmlNode nodeOKATO = doc.CreateElement("AdrCi1", "okato", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
            nodeOKATO.InnerText = okato;
            if (okato != String.Empty)
                parent.AppendChild(nodeOKATO);

            // Unlike okato, kladr is appended unconditionally, so an empty lookup result still
            // produces an empty kladr element.
            string kladrCode = refKLADR.XMLKLADR(obj.kpBoundAdress);
            XmlNode nodeKLADR = doc.CreateElement("AdrCi1", "kladr", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
            nodeKLADR.InnerText = kladrCode;
            parent.AppendChild(nodeKLADR);

            // The literal "99" is passed to XMLRegionCode as its second argument. The region
            // element is always appended with whatever string comes back.
            string code_region = refKLADR.XMLRegionCode(obj.kpBoundAdress, "99");
            XmlNode nodeRegion = doc.CreateElement("AdrCi1", "region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
            nodeRegion.InnerText = code_region;
            parent.AppendChild(nodeRegion);

            // District, city, urban district, soviet village and locality all follow the same
            // pattern. A KLADRLevel is looked up, and only when isEmptyName is false is a wrapper
            // holding a type child and then a name child appended. A level with an empty name is
            // skipped entirely. The output can therefore contain any subset of the five wrappers,
            // but always in this order.
            KLADRLevel levelDistrict = refKLADR.XMLDistrict(obj.kpBoundAdress);
            if (!levelDistrict.isEmptyName)
            {
                XmlNode nodeCountry = doc.CreateElement("AdrCi1", "district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                XmlNode nodeCountryType = doc.CreateElement("AdrCi1", "type_district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                // TypeLevel is written before NameLevel. The order of the two AppendChild calls
                // fixes the child order inside the wrapper.
                nodeCountryType.InnerText = levelDistrict.TypeLevel;
                nodeCountry.AppendChild(nodeCountryType);
                XmlNode nodeCountryName = doc.CreateElement("AdrCi1", "name_district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                nodeCountryName.InnerText = levelDistrict.NameLevel;
                nodeCountry.AppendChild(nodeCountryName);
                // The wrapper is attached to parent only after both of its children have been
                // filled in.
                parent.AppendChild(nodeCountry);
            }

            // Every append goes to the end of parent, so moving these blocks around would change
            // the element order in the generated XML.
            KLADRLevel levelCity = refKLADR.XMLCity(obj.kpBoundAdress);
            if (!levelCity.isEmptyName)
            {
                XmlNode nodeCity = doc.CreateElement("AdrCi1", "city", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                XmlNode nodeCityType = doc.CreateElement("AdrCi1", "type_city", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                nodeCityType.InnerText = levelCity.TypeLevel;
                nodeCity.AppendChild(nodeCityType);
                XmlNode nodeCityName = doc.CreateElement("AdrCi1", "name_city", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                nodeCityName.InnerText = levelCity.NameLevel;
                nodeCity.AppendChild(nodeCityName);
                parent.AppendChild(nodeCity);
            }

            // The urban district is written after city, and only when its name is not empty.
            KLADRLevel levelUrban = refKLADR.XMLUrbanDistrict(obj.kpBoundAdress);
            if (!levelUrban.isEmptyName)
            {
                XmlNode nodeUrban = doc.CreateElement("AdrCi1", "urban_district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                XmlNode nodeUrbanType = doc.CreateElement("AdrCi1", "type_urban_district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                nodeUrbanType.InnerText = levelUrban.TypeLevel;
                nodeUrban.AppendChild(nodeUrbanType);
                XmlNode nodeUrbanName = doc.CreateElement("AdrCi1", "name_urban_district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                nodeUrbanName.InnerText = levelUrban.NameLevel;
                nodeUrban.AppendChild(nodeUrbanName);
                parent.AppendChild(nodeUrban);
            }

            // The soviet village level follows the same rule: type, then name, and nothing at all
            // when the name is empty.
            KLADRLevel levelSoviet = refKLADR.XMLSoviet(obj.kpBoundAdress);
            if (!levelSoviet.isEmptyName)
            {
                XmlNode nodeSoviet = doc.CreateElement("AdrCi1", "soviet_village", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                XmlNode nodeSovietType = doc.CreateElement("AdrCi1", "type_soviet_village", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                nodeSovietType.InnerText = levelSoviet.TypeLevel;
                nodeSoviet.AppendChild(nodeSovietType);
                XmlNode nodeSovietName = doc.CreateElement("AdrCi1", "name_soviet_village", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                nodeSovietName.InnerText = levelSoviet.NameLevel;
                nodeSoviet.AppendChild(nodeSovietName);
                parent.AppendChild(nodeSoviet);
            }

            // The locality is the last element written, so it always ends up as the final child
            // this constructor adds.
            KLADRLevel levelLocal = refKLADR.XMLLocation(obj.kpBoundAdress);
            if (!levelLocal.isEmptyName)
            {
                XmlNode nodeLoc = doc.CreateElement("AdrCi1", "locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                XmlNode nodeLocType = doc.CreateElement("AdrCi1", "type_locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                nodeLocType.InnerText = levelLocal.TypeLevel;
                nodeLoc.AppendChild(nodeLocType);
                XmlNode nodeLocName = doc.CreateElement("AdrCi1", "name_locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1");
                nodeLocName.InnerText = levelLocal.NameLevel;
                nodeLoc.AppendChild(nodeLocName);
                parent.AppendChild(nodeLoc);
            }
        }
    }


    /// <summary>
    /// Writes the same elements as eAddressCity1, but in the address-city 2.0.1 namespace with the
    /// AdrCi2 prefix. The two classes stay in step only if they are edited together.
    /// </summary>
    public class eAddressCity : BaseXML
    {
        /// <summary>
        /// Same contract as the 1.0.1 constructor: doc must own parent. Output is appended in the
        /// order okato, kladr, region, district, city, urban_district, soviet_village, locality,
        /// and levels with empty names are left out.
        /// </summary>
        public eAddressCity(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj)
        {
            string okato = refKLADR.XMLOKATO(obj.kpBoundAdress);
            XmlNode nodeOKATO = doc.CreateElement("AdrCi2", "okato", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
            nodeOKATO.InnerText = okato;
            // An empty OKATO code suppresses the okato element here as well.
            if (okato != String.Empty)
                parent.AppendChild(nodeOKATO);

            string kladrCode = refKLADR.XMLKLADR(obj.kpBoundAdress);
            XmlNode nodeKLADR = doc.CreateElement("AdrCi2", "kladr", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
            nodeKLADR.InnerText = kladrCode;
            // kladr is written even when the lookup returns an empty string.
            parent.AppendChild(nodeKLADR);

            // As in the 1.0.1 class, "99" is passed to XMLRegionCode unchanged, and region is
            // always appended.
            string code_region = refKLADR.XMLRegionCode(obj.kpBoundAdress, "99");
            XmlNode nodeRegion = doc.CreateElement("AdrCi2", "region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
            nodeRegion.InnerText = code_region;
            parent.AppendChild(nodeRegion);

            KLADRLevel levelDistrict = refKLADR.XMLDistrict(obj.kpBoundAdress);
            // Each wrapper appears at most once, and only with both its type and name children.
            if (!levelDistrict.isEmptyName)
            {
                XmlNode nodeCountry = doc.CreateElement("AdrCi2", "district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                XmlNode nodeCountryType = doc.CreateElement("AdrCi2", "type_district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                nodeCountryType.InnerText = levelDistrict.TypeLevel;
                nodeCountry.AppendChild(nodeCountryType);
                XmlNode nodeCountryName = doc.CreateElement("AdrCi2", "name_district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                nodeCountryName.InnerText = levelDistrict.NameLevel;
                nodeCountry.AppendChild(nodeCountryName);
                parent.AppendChild(nodeCountry);
            }

            KLADRLevel levelCity = refKLADR.XMLCity(obj.kpBoundAdress);
            // The city is added only when its name is not empty, after any district.
            if (!levelCity.isEmptyName)
            {
                XmlNode nodeCity = doc.CreateElement("AdrCi2", "city", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                XmlNode nodeCityType = doc.CreateElement("AdrCi2", "type_city", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                nodeCityType.InnerText = levelCity.TypeLevel;
                nodeCity.AppendChild(nodeCityType);
                XmlNode nodeCityName = doc.CreateElement("AdrCi2", "name_city", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                nodeCityName.InnerText = levelCity.NameLevel;
                nodeCity.AppendChild(nodeCityName);
                parent.AppendChild(nodeCity);
            }

            KLADRLevel levelUrban = refKLADR.XMLUrbanDistrict(obj.kpBoundAdress);
            // The urban district is skipped when its name is empty.
            if (!levelUrban.isEmptyName)
            {
                XmlNode nodeUrban = doc.CreateElement("AdrCi2", "urban_district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                XmlNode nodeUrbanType = doc.CreateElement("AdrCi2", "type_urban_district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                nodeUrbanType.InnerText = levelUrban.TypeLevel;
                nodeUrban.AppendChild(nodeUrbanType);
                XmlNode nodeUrbanName = doc.CreateElement("AdrCi2", "name_urban_district", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                nodeUrbanName.InnerText = levelUrban.NameLevel;
                nodeUrban.AppendChild(nodeUrbanName);
                parent.AppendChild(nodeUrban);
            }

            KLADRLevel levelSoviet = refKLADR.XMLSoviet(obj.kpBoundAdress);
            // The soviet village is skipped when its name is empty.
            if (!levelSoviet.isEmptyName)
            {
                XmlNode nodeSoviet = doc.CreateElement("AdrCi2", "soviet_village", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                XmlNode nodeSovietType = doc.CreateElement("AdrCi2", "type_soviet_village", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                nodeSovietType.InnerText = levelSoviet.TypeLevel;
                nodeSoviet.AppendChild(nodeSovietType);
                XmlNode nodeSovietName = doc.CreateElement("AdrCi2", "name_soviet_village", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                nodeSovietName.InnerText = levelSoviet.NameLevel;
                nodeSoviet.AppendChild(nodeSovietName);
                parent.AppendChild(nodeSoviet);
            }

            KLADRLevel levelLocal = refKLADR.XMLLocation(obj.kpBoundAdress);
            // The locality is written last, and only when its name is not empty.
            if (!levelLocal.isEmptyName)
            {
                XmlNode nodeLoc = doc.CreateElement("AdrCi2", "locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                XmlNode nodeLocType = doc.CreateElement("AdrCi2", "type_locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                nodeLocType.InnerText = levelLocal.TypeLevel;
                nodeLoc.AppendChild(nodeLocType);
                XmlNode nodeLocName = doc.CreateElement("AdrCi2", "name_locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1");
                nodeLocName.InnerText = levelLocal.NameLevel;
                nodeLoc.AppendChild(nodeLocName);
                parent.AppendChild(nodeLoc);
            }
        }
    }
}
