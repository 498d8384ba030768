/*
 * Builds the zone-description part of a zone XML message from the first item of an object array
 * and leaves it in Node for the caller to insert. Both constructors start the same way: the root
 * is NewZones for file target codes 201 and 301 and ChangedZones for any other code, and three
 * descriptors are copied from the item. The nine-argument constructor then adds zone details, an
 * address assembled from refKLADR lookups, and either a SpecialZone or a TerritorialZone section
 * chosen by the zone code. The ten-argument constructor builds an EconomicZone with one document
 * description instead. Both append AccountNumber for target codes 202 and 302.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Schema;

namespace xmlKP_v7
{
    /// <summary>
    /// Описание зон
    /// </summary>
    public class eObjectZONEREQ : BaseXML
    {
        /// <summary>
        /// Only arrObj[0] is read, so the array must hold at least one item, and its FileParent
        /// supplies the target code. coordGUID becomes both the GUID attribute and part of the
        /// applied file name. Node is built here but never appended to doc, so the caller has to
        /// insert it.
        /// </summary>
        public eObjectZONEREQ(XmlDocument doc, string coordGUID, kiCommonType.ALLObjectInfoItem[] arrObj, string dest, bool changeXY, DateTime enddate, kiCommonType.itUserItem ki, bool prMapPlan)
        {
            Doc = doc;

             //Определяем главный nod
            string docTargetCode = arrObj[0].FileParent.flTargetCode;
            // Example: target code "202" gives ChangedZones and, at the end, an AccountNumber
            // child; "201" gives NewZones without one.
            if (docTargetCode == "201" || docTargetCode == "301") Node = Doc.CreateElement("NewZones");
            else Node = Doc.CreateElement("ChangedZones");

            //Далее - Все дочернии. Их может быть несколько (если несколько объектов на плане, т.е несколько категорий в одном файле)
            XmlNode ZoneNode = Doc.CreateElement("Zone");

            //Description - котегория
            XmlNode kpDescZone1 = Doc.CreateElement("zone4", "VellenixlDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            // VellenixlDistrict, CodeZone and CodeZoneDoc are always appended, even when their
            // text is empty.
            kpDescZone1.InnerText = arrObj[0].kpZoneVellenixlDistrict;//кадастровый округ
            ZoneNode.AppendChild(kpDescZone1);

            XmlNode kpDescZone2 = Doc.CreateElement("zone4", "CodeZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            kpDescZone2.InnerText = arrObj[0].kpZoneCodeXML5; //Код категории земель и вида разрешенного использования земельного участка согласно федеральному классификатору
            ZoneNode.AppendChild(kpDescZone2);

            XmlNode kpDescZone3 = Doc.CreateElement("zone4", "CodeZoneDoc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            kpDescZone3.InnerText = arrObj[0].kpZoneCodeDoc;
            ZoneNode.AppendChild(kpDescZone3);

            XmlNode kpDescZone4 = Doc.CreateElement("zone4", "NumberZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            kpDescZone4.InnerText = arrObj[0].kpZoneNumber;
            // NumberZone is skipped when the number is empty or exactly one space. Any other
            // value, including two spaces, is written.
            if (arrObj[0].kpZoneNumber != string.Empty & arrObj[0].kpZoneNumber != " ")
                ZoneNode.AppendChild(kpDescZone4);

            XmlNode kpDescZone5 = Doc.CreateElement("zone4", "Index", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            kpDescZone5.InnerText = arrObj[0].kpZoneIndex;
            // Index and Authority are tested through the created node's InnerText, so the check
            // sees exactly the text that would be written.
            if (kpDescZone5.InnerText != string.Empty)
                ZoneNode.AppendChild(kpDescZone5);

            XmlNode kpDescZone6 = Doc.CreateElement("zone4", "Authority", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            kpDescZone6.InnerText = arrObj[0].kpZoneAutority;
            if (kpDescZone6.InnerText != string.Empty)
                ZoneNode.AppendChild(kpDescZone6);

            // Other is created only when it will be appended, unlike the elements above, which are
            // built first and then possibly left out.
            if (arrObj[0].kpZoneOther != string.Empty)
            {
                XmlNode kpDescZone8 = Doc.CreateElement("zone4", "Other", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                kpDescZone8.InnerText = arrObj[0].kpZoneOther;
                ZoneNode.AppendChild(kpDescZone8);
            }

            //адрес
            //okato
            XmlNode addrLocations = Doc.CreateElement("zone4", "Locations", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            XmlNode addrLocation = Doc.CreateElement("zone4", "Location", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            string okato = kiCommonType.refKLADR.XMLOKATO(arrObj[0].kpZoneAddress);
            XmlNode addrOkato = Doc.CreateElement("adrInp6", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            addrOkato.InnerText = okato;
            // OKATO is omitted when the lookup returns an empty string. KLADR and Region below are
            // appended whatever their value.
            if (okato != string.Empty) addrLocation.AppendChild(addrOkato);

            //KLADR
            string kladr = kiCommonType.refKLADR.XMLKLADR(arrObj[0].kpZoneAddress);
            XmlNode addrKladr = Doc.CreateElement("adrInp6", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            addrKladr.InnerText = kladr;
            addrLocation.AppendChild(addrKladr);

            //Region (!!)
            //здесь если не указывать regioncode, то в gkn6 выдаст ошибку: Value 'RegionCode' of Attribute 'Type' of Element 'Region' not found.
            string regionCode = kiCommonType.refKLADR.XMLRegionCode(arrObj[0].kpZoneAddress, "99");
            XmlNode addrRegionCode = Doc.CreateElement("adrInp6", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            addrRegionCode.InnerText = regionCode;
            addrLocation.AppendChild(addrRegionCode);


            //District
            kiCommonType.KLADRLevel regRecDistrict = kiCommonType.refKLADR.XMLDistrict(arrObj[0].kpZoneAddress);
            // Each address level becomes an element with Name and Type attributes, and only when
            // the lookup reports a non-empty name. District, City and Locality take Type from the
            // lookup's TypeLevel.
            if (!regRecDistrict.isEmptyName)
            {
                XmlNode addrDistrict = Doc.CreateElement("adrInp6", "District", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, addrDistrict, "Name", regRecDistrict.NameLevel);
                AddAttribute(Doc, addrDistrict, "Type", regRecDistrict.TypeLevel);
                addrLocation.AppendChild(addrDistrict);
            }

            //City
            kiCommonType.KLADRLevel regRecCity = kiCommonType.refKLADR.XMLCity(arrObj[0].kpZoneAddress);
            if (!regRecCity.isEmptyName)
            {
                XmlNode addrCity = Doc.CreateElement("adrInp6", "City", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, addrCity, "Name", regRecCity.NameLevel);
                AddAttribute(Doc, addrCity, "Type", regRecCity.TypeLevel);
                addrLocation.AppendChild(addrCity);
            }

            //UrbanDistrict
            kiCommonType.KLADRLevel regRecUrbanDistrict = kiCommonType.refKLADR.XMLUrbanDistrict(arrObj[0].kpZoneAddress);
            if (!regRecUrbanDistrict.isEmptyName)
            {
                XmlNode addrUrbanDistrict = Doc.CreateElement("adrInp6", "UrbanDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, addrUrbanDistrict, "Name", regRecUrbanDistrict.NameLevel);
                // UrbanDistrict and SovietVillage get fixed Type strings rather than the lookup's
                // TypeLevel.
                AddAttribute(Doc, addrUrbanDistrict, "Type", "р-н");
                addrLocation.AppendChild(addrUrbanDistrict);
            }

            //Soviet
            kiCommonType.KLADRLevel regRecSoviet = kiCommonType.refKLADR.XMLSoviet(arrObj[0].kpZoneAddress);
            if (!regRecSoviet.isEmptyName)
            {
                XmlNode addrSovietVillage = Doc.CreateElement("adrInp6", "SovietVillage", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, addrSovietVillage, "Name", regRecSoviet.NameLevel);
                AddAttribute(Doc, addrSovietVillage, "Type", "с/с");
                addrLocation.AppendChild(addrSovietVillage);
            }

            //Location
            kiCommonType.KLADRLevel regRecLocation = kiCommonType.refKLADR.XMLLocation(arrObj[0].kpZoneAddress);
            if (!regRecLocation.isEmptyName)
            {
                XmlNode addrLocality = Doc.CreateElement("adrInp6", "Locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, addrLocality, "Name", regRecLocation.NameLevel);
                AddAttribute(Doc, addrLocality, "Type", regRecLocation.TypeLevel);
                addrLocation.AppendChild(addrLocality);
            }
            // Locations is appended even when Location holds nothing but KLADR and Region.
            addrLocations.AppendChild(addrLocation);
            ZoneNode.AppendChild(addrLocations);

            //Note
            XmlNode kpDescZone7 = Doc.CreateElement("zone4", "Note", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            kpDescZone7.InnerText = arrObj[0].kpZoneNote;
            // Note sits after the address and before the zone-type section, and the output keeps
            // that order.
            if (arrObj[0].kpZoneNote != string.Empty)
                ZoneNode.AppendChild(kpDescZone7);


            //Если код зоны содержит 21802 или 21803, то необходимо: 
            //для КРТ: Подраздел 2.2 (SpecialZone)
            string codeZone = arrObj[0].kpZoneCode;
            if (codeZone.Contains("21802") || codeZone.Contains("21803"))
            {
                //Поиск данных о ЗОП и ТГ
                kiCommonType.AllOldNumber[] listOldNumAnalytic = kiCommonType.AllOldNumber.GetOldNumber(arrObj[0].Id, kiCommonType.ALLICFileType.Analitic);
                kiCommonType.AllOldNumber[] listOldNumZOP = kiCommonType.AllOldNumber.GetOldNumber(arrObj[0].Id, kiCommonType.ALLICFileType.AnaliticZOP);
                string record1 = "";
                if (listOldNumAnalytic.Length > 0) record1 = listOldNumAnalytic[0].Organ;
                string record2 = "";
                if (listOldNumZOP.Length > 0) record2 = listOldNumZOP[0].Organ;

                XmlNode kpSpecialZone = Doc.CreateElement("SpecialZone");
                XmlNode kpContentRestrictions = Doc.CreateElement("zone4", "ContentRestrictions", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                // ContentRestrictions is always written, and is empty when there was no analytic
                // record. ProtectedObject below appears only with a non-empty value.
                kpContentRestrictions.InnerText = record1; // Запись о содержании ограничений (обременений) использования в пределах охранной зоны объектов электросетевого хозяйства, зоны с особыми условиями использования территории
                kpSpecialZone.AppendChild(kpContentRestrictions);

                if (record2 != string.Empty)
                {
                    XmlNode kpProtectedObject = Doc.CreateElement("zone4", "ProtectedObject", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                    kpProtectedObject.InnerText = record2; //  Запись о защищаемом объекте
                    kpSpecialZone.AppendChild(kpProtectedObject);
                }

                // Объекты культурного наследия
                kiCommonType.ALLTerritorialZone[] arrTZones = kiCommonType.ALLTerritorialZone.GetList(arrObj[0]);
                if (arrTZones.Length > 0)
                {
                    XmlNode kpLocations = Doc.CreateElement("zone4", "Culturals", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                    foreach (kiCommonType.ALLTerritorialZone tz in arrTZones)
                    {
                        XmlNode kpLocation = Doc.CreateElement("zone4", "Cultural", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");

                        XmlNode kpCulturalName = Doc.CreateElement("zone4", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        kpCulturalName.InnerText = tz.Use;
                        kpLocation.AppendChild(kpCulturalName);

                        XmlNode kpCulturalNumber = Doc.CreateElement("zone4", "VellenixlNumber", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        kpCulturalNumber.InnerText = tz.TypeUse;
                        kpLocation.AppendChild(kpCulturalNumber);

                        XmlNode kpCulturalCategory = Doc.CreateElement("zone4", "Category", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        kpCulturalCategory.InnerText = tz.UseCode;
                        kpLocation.AppendChild(kpCulturalCategory);


                        kpLocations.AppendChild(kpLocation);
                    }

                    kpSpecialZone.AppendChild(kpLocations);
                }

                // SpecialZone is attached before its document child is added. That child still
                // lands inside it, because the DOM keeps the live reference, and it follows
                // ContentRestrictions, ProtectedObject and Culturals.
                ZoneNode.AppendChild(kpSpecialZone);

                // When prMapPlan is false, a MapPlan element points at MapPlan_<coordGUID>.xml.
                // When it is true, a Territory element with a different CodeDocument points at
                // TerritoryToGKN_<coordGUID>.xml. Both use Kind "02" and enddate formatted as
                // yyyy-MM-dd.
                if (!prMapPlan) //план
                {
                    XmlNode kpMapPlan = Doc.CreateElement("MapPlan");

                    Dictionary<string, string> dictParams = kiCommonType.SetupParams.GetParamsDict();

                    XmlNode kpDocumentsKind = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    kpDocumentsKind.InnerText = "558252000000";

                    XmlNode kpDocumentsDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    kpDocumentsDate.InnerText = enddate.ToString("yyyy-MM-dd");

                    XmlNode kpDocumentsOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    // IssueOrgan is the parent subject's short name followed by ", " when that
                    // name is non-empty, then LastName, Name and PatName separated by spaces. For
                    // example, short name "S" with parts "L", "N", "P" gives "S, L N P", and an
                    // empty short name gives "L N P".
                    kpDocumentsOrgan.InnerText = (((ki.ParentSubject.urShortName != string.Empty) ? ki.ParentSubject.urShortName + ", " : string.Empty).ToString()
                            + ki.LastName + " " + ki.Name + " " + ki.PatName);

                    XmlNode kpDocumentsFileAddit = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    AddAttribute(Doc, kpDocumentsFileAddit, "Kind", "02");
                    // For a GUID "g", the Name attribute reads MapPlan_g.xml and the GUID
                    // attribute repeats "g", so the file name and GUID always match.
                    AddAttribute(Doc, kpDocumentsFileAddit, "Name", "MapPlan_" + coordGUID + ".xml");
                    AddAttribute(Doc, kpDocumentsFileAddit, "GUID", coordGUID);

                    kpMapPlan.AppendChild(kpDocumentsKind);
                    kpMapPlan.AppendChild(kpDocumentsDate);
                    kpMapPlan.AppendChild(kpDocumentsOrgan);
                    kpMapPlan.AppendChild(kpDocumentsFileAddit);

                    kpSpecialZone.AppendChild(kpMapPlan);
                }
                else //для схемы границ ЗОУИТ
                {
                    XmlNode kpMapPlan = Doc.CreateElement("Territory");

                    Dictionary<string, string> dictParams = kiCommonType.SetupParams.GetParamsDict();

                    XmlNode kpDocumentsKind = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    kpDocumentsKind.InnerText = "558273000000";

                    XmlNode kpDocumentsDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    kpDocumentsDate.InnerText = enddate.ToString("yyyy-MM-dd");

                    XmlNode kpDocumentsOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    kpDocumentsOrgan.InnerText = (((ki.ParentSubject.urShortName != string.Empty) ? ki.ParentSubject.urShortName + ", " : string.Empty).ToString()
                       + ki.LastName + " " + ki.Name + " " + ki.PatName);

                    XmlNode kpDocumentsFileAddit = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    AddAttribute(Doc, kpDocumentsFileAddit, "Kind", "02");
                    AddAttribute(Doc, kpDocumentsFileAddit, "Name", "TerritoryToGKN_" + coordGUID + ".xml");
                    AddAttribute(Doc, kpDocumentsFileAddit, "GUID", coordGUID);

                    kpMapPlan.AppendChild(kpDocumentsKind);
                    kpMapPlan.AppendChild(kpDocumentsDate);
                    kpMapPlan.AppendChild(kpDocumentsOrgan);
                    kpMapPlan.AppendChild(kpDocumentsFileAddit);

                    kpSpecialZone.AppendChild(kpMapPlan);
                }
            }
            else
            {
                //для МРТ: Подраздел 2.3 (TerritorialZone)
                XmlNode kpTerritorialZone = Doc.CreateElement("TerritorialZone");
                kiCommonType.dictTypeUse dictTypeUse = new kiCommonType.dictTypeUse();
                kiCommonType.dictUseZoneNew dictPermitedUse = new kiCommonType.dictUseZoneNew();

                kiCommonType.ALLTerritorialZone[] arrTZones = kiCommonType.ALLTerritorialZone.GetList(arrObj[0]);
                if (arrTZones != null)
                {
                    foreach (kiCommonType.ALLTerritorialZone tz in arrTZones)
                    {
                        XmlNode kpPermittedUses = Doc.CreateElement("zone4", "PermittedUses", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");

                        // TypeUse "01" becomes the element name PermitedPrimary and "02" becomes
                        // PermitedConditionally. Any other value is used as the element name as it
                        // stands.
                        string TypeUses = tz.TypeUse;
                        if (TypeUses == "01")
                            TypeUses = "PermitedPrimary";
                        if (TypeUses == "02")
                            TypeUses = "PermitedConditionally";
                        XmlNode kpPermitedUses = Doc.CreateElement("zone4", TypeUses, "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        

                        //вид разрешенного использования
                        XmlNode kpLandUse = Doc.CreateElement("zone4", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        kpLandUse.InnerText = tz.UseCodeNew;
                        // LandUse is added only for a non-empty UseCodeNew, so the use element can
                        // end up holding only ancillary uses or limits.
                        if (tz.UseCodeNew != string.Empty)
                            kpPermitedUses.AppendChild(kpLandUse);

                        //Дополнительные (сопутствующие)

                        if (tz.Dop != null) if (tz.Dop != string.Empty)
                            {
                                string[] arrDops = tz.Dop.Split('#');
                                foreach (string tmgkn in arrDops)
                                {
                                    if (tmgkn != string.Empty)
                                    {
                                        string[] arrFromOneDop = tmgkn.Split('|');
                                        XmlNode kpSubPermitedUses = Doc.CreateElement("zone4", "PermitedAncillary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                                        // A PermitedAncillary element is appended for every
                                        // non-empty entry, even when its first part has no '*' and
                                        // the element stays empty.
                                        if (arrFromOneDop[0] != string.Empty)
                                        {
                                            XmlNode kpSubLandUses = Doc.CreateElement("zone4", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                                            string gknCode = string.Empty;
                                            string gknRef = string.Empty;
                                            string[] arr = arrFromOneDop[0].Split('*'); //страница свойств - 21803-1|21803*7,9
                                            gknCode = arr[0]; //код при вычислении в gknCode
                                            if (arr.Length > 1) gknRef = arr[1]; //в gknRef - значение
                                            kpSubLandUses.InnerText = gknRef;//подставляем значение в xml
                                            if (gknRef != string.Empty)
                                                kpSubPermitedUses.AppendChild(kpSubLandUses);
                                        }
                                        kpPermitedUses.AppendChild(kpSubPermitedUses);
                                    }
                                }
                            }


                        //{zone | terrbound | climit}: LimitSize
                        //если установлены минимальный или максимальный предел
                        if (tz.Min > double.MinValue || tz.Max > double.MinValue)
                        {
                            XmlNode kpLimitedUse = Doc.CreateElement("zone4", "LimitSize", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");

                            XmlNode kpMax = Doc.CreateElement("zone4", "Max", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            // Replacing ',' with '.' gives a dot decimal separator even when the
                            // current culture formats 2.5 as "2,5".
                            kpMax.InnerText = tz.Max.ToString().Replace(',', '.');
                            XmlNode kpMin = Doc.CreateElement("zone4", "Min", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            kpMin.InnerText = tz.Min.ToString().Replace(',', '.');

                            if(tz.Max > double.MinValue) kpLimitedUse.AppendChild(kpMax);
                            if (tz.Min > double.MinValue) kpLimitedUse.AppendChild(kpMin);

                            kpPermitedUses.AppendChild(kpLimitedUse);
                        }
                        
                        // Each record gets its own PermittedUses wrapper around its one use
                        // element, so three records produce three PermittedUses siblings.
                        kpPermittedUses.AppendChild(kpPermitedUses);
                        kpTerritorialZone.AppendChild(kpPermittedUses);
                    }
                }

                //Для МРТ

                XmlNode kpMapPlan = Doc.CreateElement("MapPlan");
                Dictionary<string, string> dictParams = kiCommonType.SetupParams.GetParamsDict();

                XmlNode kpDocumentsKind = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                kpDocumentsKind.InnerText = "558252000000";

                XmlNode kpDocumentsDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                kpDocumentsDate.InnerText = enddate.ToString("yyyy-MM-dd");

                XmlNode kpDocumentsOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                kpDocumentsOrgan.InnerText =
                     (((ki.ParentSubject.urShortName != string.Empty) ? ki.ParentSubject.urShortName + ", " : string.Empty).ToString()
                     + ki.LastName + " " + ki.Name + " " + ki.PatName);
            

                XmlNode kpDocumentsFileAddit = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                AddAttribute(Doc, kpDocumentsFileAddit, "Kind", "02");
                AddAttribute(Doc, kpDocumentsFileAddit, "Name", "MapPlan_" + coordGUID + ".xml");
                AddAttribute(Doc, kpDocumentsFileAddit, "GUID", coordGUID);

                kpMapPlan.AppendChild(kpDocumentsKind);
                kpMapPlan.AppendChild(kpDocumentsDate);
                kpMapPlan.AppendChild(kpDocumentsOrgan);
                kpMapPlan.AppendChild(kpDocumentsFileAddit);

                kpTerritorialZone.AppendChild(kpMapPlan);
                // TerritorialZone is attached after all its children are in place, with MapPlan as
                // its last child.
                ZoneNode.AppendChild(kpTerritorialZone);
            }
           
            // Only changed-zone target codes 202 and 302 carry the vellenixl quarter number, and
            // it is always appended last.
            if (docTargetCode == "202" || docTargetCode == "302")
            {
              //номер кадастрового квачтала, в котором расположен объект недвижимости
              XmlNode kpAccountNumber = Doc.CreateElement("AccountNumber");
              // kpUchNumber is written without an empty check, so an empty value still yields an
              // AccountNumber element.
              kpAccountNumber.InnerText = arrObj[0].kpUchNumber;
              ZoneNode.AppendChild(kpAccountNumber);
            }
            // One call produces exactly one zone element under Node, taken from arrObj[0] alone.
            Node.AppendChild(ZoneNode);
        }



        /// <summary>
        /// Chosen by the extra bool argument, this constructor produces EconomicZone instead of
        /// Zone. Beyond the shared root and three descriptors, it adds only a Desc document
        /// description. As in the other constructor, only arrObj[0] is read and Node is left for
        /// the caller to insert.
        /// </summary>
        public eObjectZONEREQ(XmlDocument doc, string coordGUID, kiCommonType.ALLObjectInfoItem[] arrObj, string dest, bool changeXY, DateTime enddate, kiCommonType.itUserItem ki, bool prMapPlan, bool economic)
        {
            Doc = doc;

            //Определяем главный nod
            string docTargetCode = arrObj[0].FileParent.flTargetCode;
            if (docTargetCode == "201" || docTargetCode == "301") Node = Doc.CreateElement("NewZones");
            else Node = Doc.CreateElement("ChangedZones");

            //Далее - Все дочернии. Их может быть несколько (если несколько объектов на плане, т.е несколько категорий в одном файле)
            XmlNode ZoneNode = Doc.CreateElement("EconomicZone");

            //Description - котегория
            XmlNode kpDescZone1 = Doc.CreateElement("zone4", "VellenixlDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            kpDescZone1.InnerText = arrObj[0].kpZoneVellenixlDistrict;//кадастровый округ
            ZoneNode.AppendChild(kpDescZone1);

            XmlNode kpDescZone2 = Doc.CreateElement("zone4", "CodeZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            kpDescZone2.InnerText = arrObj[0].kpZoneCodeXML5; //Код категории земель и вида разрешенного использования земельного участка согласно федеральному классификатору
            ZoneNode.AppendChild(kpDescZone2);

            XmlNode kpDescZone3 = Doc.CreateElement("zone4", "CodeZoneDoc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            kpDescZone3.InnerText = arrObj[0].kpZoneCodeDoc;
            ZoneNode.AppendChild(kpDescZone3);

            //для ОЭЗ

            XmlNode Desc = Doc.CreateElement("Desc");

            Dictionary<string, string> dictParams = kiCommonType.SetupParams.GetParamsDict();

            XmlNode kpDocumentsKind = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            kpDocumentsKind.InnerText = "558286000000";

            XmlNode kpDocumentsDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            kpDocumentsDate.InnerText = enddate.ToString("yyyy-MM-dd");

            XmlNode kpDocumentsOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            kpDocumentsOrgan.InnerText = (((ki.ParentSubject.urShortName != string.Empty) ? ki.ParentSubject.urShortName + ", " : string.Empty).ToString()
                    + ki.LastName + " " + ki.Name + " " + ki.PatName);

            XmlNode kpDocumentsFileAddit = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            AddAttribute(Doc, kpDocumentsFileAddit, "Kind", "02");
            AddAttribute(Doc, kpDocumentsFileAddit, "Name", "TerritoryToGKN_" + coordGUID + ".xml");
            AddAttribute(Doc, kpDocumentsFileAddit, "GUID", coordGUID);

            Desc.AppendChild(kpDocumentsKind);
            Desc.AppendChild(kpDocumentsDate);
            Desc.AppendChild(kpDocumentsOrgan);
            Desc.AppendChild(kpDocumentsFileAddit);

            ZoneNode.AppendChild(Desc);


            // Same rule as in the other constructor: only target codes 202 and 302 add
            // AccountNumber, and it comes after Desc.
            if (docTargetCode == "202" || docTargetCode == "302")
            {
                //номер кадастрового квачтала, в котором расположен объект недвижимости
                XmlNode kpAccountNumber = Doc.CreateElement("AccountNumber");
                kpAccountNumber.InnerText = arrObj[0].kpUchNumber;
                ZoneNode.AppendChild(kpAccountNumber);
            }
            Node.AppendChild(ZoneNode);
        }


    }

}
