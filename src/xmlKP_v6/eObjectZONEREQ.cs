/*
 * Builds, inside the XmlDocument passed in, the description of one zone taken from the first
 * element of arrObj, and leaves it in Node. Node is a NewZones or ChangedZones element chosen by
 * the parent file's target code, and it is not attached to the document here, so the caller must
 * append it. The first constructor writes a Zone with its registry codes, optional number, index,
 * authority, other information and note, and a Location assembled from refKLADR lookups on the
 * zone address. It then branches on kpZoneCode into either a SpecialZone (restrictions, protected
 * object and cultural items) or a TerritorialZone (permitted uses with size limits). The overload
 * with an extra Boolean writes an EconomicZone with the same three codes and a Desc document
 * reference instead. Every path carries a document block naming the engineer and a file derived
 * from coordGUID, and adds an AccountNumber for the change target codes.
 */
using kiCommonType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace xmlKP_v6
{
    /// <summary>
    /// Класс формирования описания зоны(V4.2.2)
    /// </summary>
    public class eObjectZONEREQ : BaseXML
    {
        /// <summary>
        /// Конструктор создания описания зоны
        /// </summary>
        /// <param name="coordGUID">GUID файла Territory.xml, лежащего в корне</param>
        /// <param name="arrObj">Массив объектов: зон</param>
        /// <param name="dest">Назначение документа</param>
        /// <param name="changeXY">Признак инверсии координат</param>
        /// <param name="enddate">Дата формирования</param>
        /// <param name="ki">Кадастровый инженер</param>
        /// <param name="prMapPlan">Признак того,что будет сформирован файл MapPlan.xml</param>
        public eObjectZONEREQ(System.Xml.XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY, DateTime enddate, itUserItem ki, bool prMapPlan)
        {
            Doc = doc;

            // The parent file's target code decides the container: "201" and "301" give NewZones,
            // and every other value, including "202" and "302", gives ChangedZones. Only arrObj[0]
            // is read in this constructor, so arrObj must hold at least one item and any further
            // items are ignored.
            String strFileName = arrObj[0].FileParent.flTargetCode;
            if ((strFileName == "201") || (strFileName == "301")) Node = Doc.CreateElement("NewZones");
            else Node = Doc.CreateElement("ChangedZones");

            #region ZONEINFO
            // Zone is built up as a detached element and appended to Node only at the very end.
            // The order of the AppendChild calls below is the order of its child elements in the
            // output, so moving a block reorders the XML.
            System.Xml.XmlNode nZone = Doc.CreateElement("Zone");
            // VellenixlDistrict, CodeZone and CodeZoneDoc are always appended, even when their
            // source values are empty.
            System.Xml.XmlNode nZoneVellenixlDistrict = Doc.CreateElement("zone4", "VellenixlDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneVellenixlDistrict.InnerText = arrObj[0].kpZoneVellenixlDistrict;
            nZone.AppendChild(nZoneVellenixlDistrict);

            System.Xml.XmlNode nZoneCodeZone = Doc.CreateElement("zone4", "CodeZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneCodeZone.InnerText = arrObj[0].kpZoneCodeXML5;
            nZone.AppendChild(nZoneCodeZone);

            System.Xml.XmlNode nZoneCodeZoneDoc = Doc.CreateElement("zone4", "CodeZoneDoc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneCodeZoneDoc.InnerText = arrObj[0].kpZoneCodeDoc;
            nZone.AppendChild(nZoneCodeZoneDoc);


            System.Xml.XmlNode nZoneNumberZone = Doc.CreateElement("zone4", "NumberZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneNumberZone.InnerText = arrObj[0].kpZoneNumber;
            // NumberZone is left out when the number is empty or exactly one space. A value of two
            // spaces, or padded text, is still written as it is.
            if (arrObj[0].kpZoneNumber!=String.Empty & arrObj[0].kpZoneNumber !=" ")
                nZone.AppendChild(nZoneNumberZone);

            System.Xml.XmlNode nZoneIndex = Doc.CreateElement("zone4", "Index", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneIndex.InnerText = arrObj[0].kpZoneIndex;
            // Index, and Authority below, are left out when their text is empty, unlike the three
            // leading code elements, which are always present.
            if (nZoneIndex.InnerText != string.Empty) nZone.AppendChild(nZoneIndex);

            System.Xml.XmlNode nZoneAutority = Doc.CreateElement("zone4", "Authority", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneAutority.InnerText = arrObj[0].kpZoneAutority;
            if (nZoneAutority.InnerText != string.Empty) nZone.AppendChild(nZoneAutority);

            
            //сведения
            if(arrObj[0].kpZoneOther!=String.Empty)
            {
                // Other is only created when kpZoneOther is not empty, so no element is written
                // for a missing value.
                System.Xml.XmlNode nZoneOther = Doc.CreateElement("zone4", "Other", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                nZoneOther.InnerText = arrObj[0].kpZoneOther;
                nZone.AppendChild(nZoneOther);
            }

            // Местоположение 
            System.Xml.XmlNode nZoneLocations, nZoneLocation;
            // A single Location inside Locations collects the address parts, and every part comes
            // from a refKLADR lookup on the same kpZoneAddress value.
            nZoneLocations = Doc.CreateElement("zone4", "Locations", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneLocation = Doc.CreateElement("zone4", "Location", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            

            string strOKATO, strKLADR, strRegion;
            // OKATO 
            strOKATO = refKLADR.XMLOKATO(arrObj[0].kpZoneAddress); // XMLOKATO
            System.Xml.XmlNode nZoneOKATO = Doc.CreateElement("adrInp6", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            nZoneOKATO.InnerText = strOKATO;
            // OKATO is dropped when the lookup returns an empty string, whereas KLADR and Region
            // below are appended even when their text is empty.
            if (strOKATO != string.Empty)
                nZoneLocation.AppendChild(nZoneOKATO);

            // Код КЛАДР 
            strKLADR = refKLADR.XMLKLADR(arrObj[0].kpZoneAddress); // XMLKLADR
            System.Xml.XmlNode nZoneKLADRX = Doc.CreateElement("adrInp6", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            nZoneKLADRX.InnerText = strKLADR;
            nZoneLocation.AppendChild(nZoneKLADRX);

            // Код региона 
            strRegion = refKLADR.XMLRegionCode(arrObj[0].kpZoneAddress, "99");
            System.Xml.XmlNode nZoneRegion = Doc.CreateElement("adrInp6", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            nZoneRegion.InnerText = strRegion;
            nZoneLocation.AppendChild(nZoneRegion);

            // Район
            KLADRLevel DistrictInfo = refKLADR.XMLDistrict(arrObj[0].kpZoneAddress);
            // Each address level (District, City, UrbanDistrict, SovietVillage, Locality) is
            // written only when its lookup reports a non-empty name, and carries Name and Type
            // attributes. The levels follow OKATO, KLADR and Region in this fixed order.
            if (!DistrictInfo.isEmptyName)
            {
                System.Xml.XmlNode nDistrict = Doc.CreateElement("adrInp6", "District", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, nDistrict, "Name", DistrictInfo.NameLevel, false);
                AddAttribute(Doc, nDistrict, "Type", DistrictInfo.TypeLevel, false);
                nZoneLocation.AppendChild(nDistrict);
            }
            // Город
            KLADRLevel CityInfo = refKLADR.XMLCity(arrObj[0].kpZoneAddress);
            if (!CityInfo.isEmptyName)
            {
                System.Xml.XmlNode nCity = Doc.CreateElement("adrInp6", "City", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, nCity, "Name", CityInfo.NameLevel, false);
                AddAttribute(Doc, nCity, "Type", CityInfo.TypeLevel, false);
                nZoneLocation.AppendChild(nCity);
            }
            // Внутригородской район
            KLADRLevel UrbanDistrictInfo = refKLADR.XMLUrbanDistrict(arrObj[0].kpZoneAddress);
            if (!UrbanDistrictInfo.isEmptyName)
            {
                System.Xml.XmlNode nUrbanDistrict = Doc.CreateElement("adrInp6", "UrbanDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, nUrbanDistrict, "Name", UrbanDistrictInfo.NameLevel, false);
                // UrbanDistrict takes its Type from a fixed literal rather than from the lookup's
                // TypeLevel, and SovietVillage below does the same.
                AddAttribute(Doc, nUrbanDistrict, "Type", "р-н", false);
                nZoneLocation.AppendChild(nUrbanDistrict);
            }

            // Cельсовет 
            KLADRLevel SovietInfo = refKLADR.XMLSoviet(arrObj[0].kpZoneAddress);
            if (!SovietInfo.isEmptyName)
            {
                System.Xml.XmlNode nSovietVillage = Doc.CreateElement("adrInp6", "SovietVillage", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, nSovietVillage, "Name", SovietInfo.NameLevel, false);
                AddAttribute(Doc, nSovietVillage, "Type", "с/с", false);
                nZoneLocation.AppendChild(nSovietVillage);
            }


            // Населенный пункт 
            KLADRLevel LocalityInfo = refKLADR.XMLLocation(arrObj[0].kpZoneAddress);
            if (!LocalityInfo.isEmptyName)
            {
                System.Xml.XmlNode nLocality = Doc.CreateElement("adrInp6", "Locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, nLocality, "Name", LocalityInfo.NameLevel, false);
                AddAttribute(Doc, nLocality, "Type", LocalityInfo.TypeLevel, false);
                nZoneLocation.AppendChild(nLocality);
            }


            // Locations is appended only after its Location is filled, which places it after Other
            // and before Note among the Zone children.
            nZoneLocations.AppendChild(nZoneLocation);
            nZone.AppendChild(nZoneLocations);

            System.Xml.XmlNode nZoneNote = Doc.CreateElement("zone4", "Note", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneNote.InnerText = arrObj[0].kpZoneNote;
            // Note is written only when kpZoneNote is not empty.
            if (arrObj[0].kpZoneNote != string.Empty) nZone.AppendChild(nZoneNote);

                // Дополнительно получаем информацию об кодах 
                string strType1, strProt = arrObj[0].kpZoneCode;
                
                // Contains matches a substring, so any kpZoneCode holding "21802" or "21803"
                // anywhere, for example "x21803y", takes the SpecialZone branch. Every other code
                // builds a TerritorialZone.
                if ( strProt.Contains("21802") || strProt.Contains("21803") )
                {
                    // Both lookups use the object's Id with different file types. Only the Organ
                    // of the first returned entry is used, and an empty result leaves the text as
                    // an empty string.
                    AllOldNumber[] arrObl = AllOldNumber.GetOldNumber(arrObj[0].Id, ALLICFileType.arINSPIRE_OBTP);
                    AllOldNumber[] arrProt = AllOldNumber.GetOldNumber(arrObj[0].Id, ALLICFileType.arCon_scheme);
                    
                    string strObl = "";
                    if (arrObl.Length != 0) strObl = arrObl[0].Organ;
                    string strProt1 = "";
                    if (arrProt.Length != 0) strProt1 = arrProt[0].Organ;
                    
                    
                    // SpecialZone, like Zone, TerritorialZone and MapPlan, is created without a
                    // prefix or namespace, while the fields inside it use the zone4 or Docl5
                    // namespaces.
                    System.Xml.XmlNode nSpecialZone = Doc.CreateElement("SpecialZone");
                    System.Xml.XmlNode nContentRestrictions = Doc.CreateElement("zone4", "ContentRestrictions", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                    // ContentRestrictions is always appended, with empty text when no entry was
                    // found, while ProtectedObject below is added only when its text is not empty.
                    nContentRestrictions.InnerText = strObl;
                    nSpecialZone.AppendChild(nContentRestrictions);

                    if (strProt1 != string.Empty)
                    {
                        System.Xml.XmlNode nProtectedObject = Doc.CreateElement("zone4", "ProtectedObject", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        nProtectedObject.InnerText = strProt1;
                        nSpecialZone.AppendChild(nProtectedObject);
                    }

                    // In SpecialZone the TerritorialZone records are reused as cultural objects:
                    // Use goes to Name, TypeUse to VellenixlNumber and UseCode to Category.
                    ALLTerritorialZone[] arrTerr = ALLTerritorialZone.GetList(arrObj[0]);

                    // Culturals is added only when at least one record exists. Each record becomes
                    // one Cultural with Name, VellenixlNumber and Category, in that order.
                    if (arrTerr.Length != 0)
                    {
                        System.Xml.XmlNode nCulturals = Doc.CreateElement("zone4", "Culturals", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        foreach (ALLTerritorialZone atz in arrTerr)
                        {
                            System.Xml.XmlNode nCultural = Doc.CreateElement("zone4", "Cultural", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");

                            System.Xml.XmlNode nName = Doc.CreateElement("zone4", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            nName.InnerText = atz.Use;
                            nCultural.AppendChild(nName);

                            System.Xml.XmlNode nVellenixlNumber = Doc.CreateElement("zone4", "VellenixlNumber", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            nVellenixlNumber.InnerText = atz.TypeUse;
                            nCultural.AppendChild(nVellenixlNumber);

                            System.Xml.XmlNode nCategory = Doc.CreateElement("zone4", "Category", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            nCategory.InnerText = atz.UseCode;
                            nCultural.AppendChild(nCategory);

                            nCulturals.AppendChild(nCultural);
                        }
                        nSpecialZone.AppendChild(nCulturals);
                    }

                    // SpecialZone is attached to Zone before its document block is created. The
                    // block appended to nSpecialZone afterwards still ends up in the output
                    // because the node was added by reference, and it becomes the last child of
                    // SpecialZone.
                    nZone.AppendChild(nSpecialZone);


                    // When prMapPlan is false, the block is a MapPlan element referencing
                    // "MapPlan_<coordGUID>.xml". When it is true, the block is a Territory element
                    // with a different CodeDocument literal, referencing
                    // "TerritoryToGKN_<coordGUID>.xml". Both carry the same yyyy-MM-dd date,
                    // issuer and GUID.
                    if (!prMapPlan)
                    {
                        System.Xml.XmlNode nMapPlan = Doc.CreateElement("MapPlan");
                        Dictionary<string, string> dictParam = SetupParams.GetParamsDict();

                        System.Xml.XmlNode nMPCode = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                        nMPCode.InnerText = "558252000000";
                        System.Xml.XmlNode nMPDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                        nMPDate.InnerText = enddate.ToString("yyyy-MM-dd");

                        String strFIOKI;
                        // IssueOrgan text starts with the short name of the engineer's parent
                        // organisation followed by ", " when that name is not empty. Then come the
                        // last name, first name and patronymic joined by single spaces. With short
                        // name "A" and names "B", "C", "D" it reads "A, B C D"; with an empty
                        // short name it reads "B C D".
                        strFIOKI = (ki.ParentSubject.urShortName != string.Empty ? ki.ParentSubject.urShortName + ", " : string.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
                        System.Xml.XmlNode nMPIssueOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                        nMPIssueOrgan.InnerText = strFIOKI;
                        System.Xml.XmlNode nMPAppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                        // AppliedFile names the companion file after coordGUID and repeats the
                        // same GUID in its own attribute; for coordGUID "g" the Name is
                        // "MapPlan_g.xml".
                        AddAttribute(Doc, nMPAppliedFile, "Kind", "02", false);
                        AddAttribute(Doc, nMPAppliedFile, "Name", "MapPlan_" + coordGUID + ".xml", false);
                        AddAttribute(Doc, nMPAppliedFile, "GUID", coordGUID, false);

                        nMapPlan.AppendChild(nMPCode);
                        nMapPlan.AppendChild(nMPDate);
                        nMapPlan.AppendChild(nMPIssueOrgan);
                        nMapPlan.AppendChild(nMPAppliedFile);

                        nSpecialZone.AppendChild(nMapPlan);
                    }
                    else
                    {
                        // Same structure as the MapPlan case above, except for the element name,
                        // the CodeDocument literal and the "TerritoryToGKN_" file name prefix.
                        System.Xml.XmlNode nMapPlan = Doc.CreateElement("Territory");
                        Dictionary<string, string> dictParam = SetupParams.GetParamsDict();

                        System.Xml.XmlNode nMPCode = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                        nMPCode.InnerText = "558273000000";
                        System.Xml.XmlNode nMPDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                        nMPDate.InnerText = enddate.ToString("yyyy-MM-dd");

                        String strFIOKI;
                        strFIOKI = (ki.ParentSubject.urShortName != string.Empty ? ki.ParentSubject.urShortName + ", " : string.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
                        System.Xml.XmlNode nMPIssueOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                        nMPIssueOrgan.InnerText = strFIOKI;
                        System.Xml.XmlNode nMPAppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                        AddAttribute(Doc, nMPAppliedFile, "Kind", "02", false);
                        AddAttribute(Doc, nMPAppliedFile, "Name", "TerritoryToGKN_" + coordGUID + ".xml", false);
                        AddAttribute(Doc, nMPAppliedFile, "GUID", coordGUID, false);

                        nMapPlan.AppendChild(nMPCode);
                        nMapPlan.AppendChild(nMPDate);
                        nMapPlan.AppendChild(nMPIssueOrgan);
                        nMapPlan.AppendChild(nMPAppliedFile);

                        nSpecialZone.AppendChild(nMapPlan);
                    }
                                        
                } 
                else
                {
                    
                    // In this branch the TerritorialZone gets permitted uses for each record,
                    // followed by a MapPlan block that is written whatever prMapPlan holds.
                    System.Xml.XmlNode nTerritorialZone = Doc.CreateElement("TerritorialZone");
                    // Коды допустимых видов разрешенного использования
                    dictTypeUse dictUse = new dictTypeUse();
                    dictUseZoneNew dictUseNew = new dictUseZoneNew();
                    ALLTerritorialZone[] arrTer = ALLTerritorialZone.GetList(arrObj[0]);

                    // A null list skips the permitted uses entirely, but the MapPlan block is
                    // still appended.
                    if (arrTer != null)
                    {
                        foreach (ALLTerritorialZone atz in arrTer)
                        {

                            // Each record gets its own PermittedUses wrapper holding a single
                            // permitted-use element. Three records therefore produce three
                            // PermittedUses siblings, not one wrapper with three children.
                            System.Xml.XmlNode nPermittedUses = Doc.CreateElement("zone4", "PermittedUses", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");

                            // Перекодировка
                            // PermitedPrimary или PermitedConditionally 
                            strType1 = atz.TypeUse; 
                            // TypeUse "01" and "02" are mapped to element names. Any other TypeUse
                            // value is used unchanged as the local name of the element.
                            if (strType1 == "01") strType1 = "PermitedPrimary";
                            if (strType1 == "02") strType1 = "PermitedConditionally";
                            
                            System.Xml.XmlNode nPerm = Doc.CreateElement("zone4", strType1, "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            // Основные виды разрешенного использования
                                //    Код вида
                            System.Xml.XmlNode nCodeUse = Doc.CreateElement("zone4", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            // Реквизит "Код вида разрешенного использования"(LandUse) - согласно 
                            // приказу Минэкономразвития РФ от 1 сентября 2014 г. № 540 «Об утверждении классификатора видов разрешенного использования земельных участков».
                            nCodeUse.InnerText = atz.UseCodeNew;
                            // LandUse is written only when UseCodeNew is not empty; the
                            // permitted-use element itself is appended either way.
                            if (atz.UseCodeNew != string.Empty)
                                nPerm.AppendChild(nCodeUse);
                            
                            // Доперечисление отсутствующих видов Вспомогательных видов использования
                            if(atz.Dop != null)
                            {
                                if (atz.Dop != String.Empty)
                                {
                                    // Dop holds ancillary uses separated by '#'. Inside an entry,
                                    // fields are separated by '|', and the first field splits on
                                    // '*' into a leading part and a code. For Dop "a*4.1|x#b*4.2",
                                    // two PermitedAncillary elements are produced, with LandUse
                                    // "4.1" and "4.2". An empty entry such as the gap in "##" is
                                    // skipped.
                                    string[] sHelps = atz.Dop.Split(new char[] { '#' });
                                    foreach (string strHelp in sHelps)
                                    {
                                        // надо игнорировать пропуски
                                        if (strHelp != string.Empty)
                                        {
                                            // Only the first '|'-separated field of an entry is
                                            // read; later fields in the same entry do not reach
                                            // the output.
                                            String[] sCodeHelps = strHelp.Split(new char[] { '|' });
                                            System.Xml.XmlNode nHelpUse = Doc.CreateElement("zone4", "PermitedAncillary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                                            
                                            // When the first field is empty, PermitedAncillary is
                                            // still appended, but with no LandUse child.
                                            if (sCodeHelps[0] != string.Empty)
                                            {
                                                System.Xml.XmlNode nOfficeCode = Doc.CreateElement("zone4", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");

                                                // Разбираем номенклатурную часть
                                                string strHelpNo = String.Empty;
                                                string strHelpCode = String.Empty;
                                                String[] tmpCodeHelps = sCodeHelps[0].Split(new char[] { '*' });
                                                 
                                                // Text before '*' lands in strHelpNo. With no '*'
                                                // the whole field is that part, strHelpCode stays
                                                // empty, and no LandUse is written.
                                                strHelpNo = tmpCodeHelps[0];
                                                if (tmpCodeHelps.Length>1)
                                                    strHelpCode = tmpCodeHelps[1];
                                                //пишем только коды
                                                nOfficeCode.InnerText = strHelpCode;
                                                if (strHelpCode != string.Empty)
                                                    nHelpUse.AppendChild(nOfficeCode);
                                            }
                                            
                                            nPerm.AppendChild(nHelpUse);
                                        }
                                    }
                                }
                            }

                            // double.MinValue marks an absent limit. LimitSize is created when at
                            // least one of Min and Max is set, and only the set ones are appended,
                            // Max before Min. With Min 600 and Max at double.MinValue, LimitSize
                            // holds just Min "600".
                            if(atz.Min > double.MinValue || atz.Max > double.MinValue) // если было хоть одно предельно допустимое ограничение
                            {
                                System.Xml.XmlNode nLimitSize = Doc.CreateElement("zone4", "LimitSize", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");

                                System.Xml.XmlNode nMax = Doc.CreateElement("zone4", "Max", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                                // ToString uses the current culture, so a comma decimal separator
                                // is replaced by a dot: 1500,5 under such a culture becomes
                                // "1500.5".
                                nMax.InnerText = atz.Max.ToString().Replace(',','.');

                                System.Xml.XmlNode nMin = Doc.CreateElement("zone4", "Min", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                                nMin.InnerText = atz.Min.ToString().Replace(',', '.');

                                if(atz.Max>double.MinValue) nLimitSize.AppendChild(nMax);
                                if (atz.Min > double.MinValue) nLimitSize.AppendChild(nMin);

                                nPerm.AppendChild(nLimitSize);
                            }

                            // The permitted-use element goes into this record's own PermittedUses,
                            // which is appended to TerritorialZone before the next record, keeping
                            // the records in list order.
                            nPermittedUses.AppendChild(nPerm);
                            nTerritorialZone.AppendChild(nPermittedUses);
                        }
                    }

                    // This MapPlan block uses the same CodeDocument literal and file name as the
                    // MapPlan case of the SpecialZone branch, and follows all PermittedUses.
                    System.Xml.XmlNode nMapPlan = Doc.CreateElement("MapPlan");
                    Dictionary<string, string> dictParam = SetupParams.GetParamsDict();

                    System.Xml.XmlNode nMPCode = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    nMPCode.InnerText = "558252000000";
                    System.Xml.XmlNode nMPDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    nMPDate.InnerText = enddate.ToString("yyyy-MM-dd");

                    String strFIOKI;
                    strFIOKI = (ki.ParentSubject.urShortName != string.Empty ? ki.ParentSubject.urShortName + ", " : string.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
                    System.Xml.XmlNode nMPIssueOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    nMPIssueOrgan.InnerText = strFIOKI;
                    System.Xml.XmlNode nMPAppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    AddAttribute(Doc, nMPAppliedFile, "Kind", "02", false);
                    AddAttribute(Doc, nMPAppliedFile, "Name", "MapPlan_" + coordGUID + ".xml", false);
                    AddAttribute(Doc, nMPAppliedFile, "GUID", coordGUID, false);

                    nMapPlan.AppendChild(nMPCode);
                    nMapPlan.AppendChild(nMPDate);
                    nMapPlan.AppendChild(nMPIssueOrgan);
                    nMapPlan.AppendChild(nMPAppliedFile);

                    nTerritorialZone.AppendChild(nMapPlan);

                    nZone.AppendChild(nTerritorialZone);
                
                }


            // Only the target codes "202" and "302" add AccountNumber, as the last child of the
            // zone element, with kpUchNumber as its text.
            if ((strFileName == "202") || (strFileName == "302"))
            {
                // Номер учетной записи
                System.Xml.XmlNode nAccountNumber = Doc.CreateElement("AccountNumber");
                nAccountNumber.InnerText = arrObj[0].kpUchNumber;
                nZone.AppendChild(nAccountNumber);
            } 
            // The finished zone element is the only child this constructor gives Node.
            Node.AppendChild(nZone);
            #endregion
        }
        // 04.03.2016 - Расширение описания ОЭЗ 
        public eObjectZONEREQ(System.Xml.XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY, DateTime enddate, itUserItem ki, bool prMapPlan, Boolean economic)
        {
            // Uses the same container choice and the same arrObj[0] precondition as the first
            // constructor. This overload is picked by passing the extra Boolean, and it builds an
            // EconomicZone with no address, note or permitted uses.
            Doc = doc;

            String strFileName = arrObj[0].FileParent.flTargetCode;
            if ((strFileName == "201") || (strFileName == "301")) Node = Doc.CreateElement("NewZones");
            else Node = Doc.CreateElement("ChangedZones");

            #region ECONOMICZONEINFO
            // EconomicZone starts with the same three always-written code elements as Zone.
            System.Xml.XmlNode nZone = Doc.CreateElement("EconomicZone");
            System.Xml.XmlNode nZoneVellenixlDistrict = Doc.CreateElement("zone4", "VellenixlDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneVellenixlDistrict.InnerText = arrObj[0].kpZoneVellenixlDistrict;
            nZone.AppendChild(nZoneVellenixlDistrict);

            System.Xml.XmlNode nZoneCodeZone = Doc.CreateElement("zone4", "CodeZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneCodeZone.InnerText = arrObj[0].kpZoneCodeXML5;
            nZone.AppendChild(nZoneCodeZone);

            System.Xml.XmlNode nZoneCodeZoneDoc = Doc.CreateElement("zone4", "CodeZoneDoc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            nZoneCodeZoneDoc.InnerText = arrObj[0].kpZoneCodeDoc;
            nZone.AppendChild(nZoneCodeZoneDoc);

            // Desc holds the document reference: a fixed CodeDocument literal, the date, the
            // issuer text built as in the first constructor, and an AppliedFile named
            // "TerritoryToGKN_<coordGUID>.xml". None of it depends on prMapPlan.
            System.Xml.XmlNode nDesc = Doc.CreateElement("Desc");
            
            Dictionary<string, string> dictParam = SetupParams.GetParamsDict();

            System.Xml.XmlNode nMPCode = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            nMPCode.InnerText = "558286000000";
            System.Xml.XmlNode nMPDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            nMPDate.InnerText = enddate.ToString("yyyy-MM-dd");

            String strFIOKI;
            strFIOKI = (ki.ParentSubject.urShortName != string.Empty ? ki.ParentSubject.urShortName + ", " : string.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
            System.Xml.XmlNode nMPIssueOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            nMPIssueOrgan.InnerText = strFIOKI;
            System.Xml.XmlNode nMPAppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            AddAttribute(Doc, nMPAppliedFile, "Kind", "02", false);
            AddAttribute(Doc, nMPAppliedFile, "Name", "TerritoryToGKN_" + coordGUID + ".xml", false);
            AddAttribute(Doc, nMPAppliedFile, "GUID", coordGUID, false);

            nDesc.AppendChild(nMPCode);
            nDesc.AppendChild(nMPDate);
            nDesc.AppendChild(nMPIssueOrgan);
            nDesc.AppendChild(nMPAppliedFile);

            nZone.AppendChild(nDesc);
            

            // AccountNumber follows Desc, for the target codes "202" and "302" only.
            if ((strFileName == "202") || (strFileName == "302"))
            {
                // Номер учетной записи
                System.Xml.XmlNode nAccountNumber = Doc.CreateElement("AccountNumber");
                nAccountNumber.InnerText = arrObj[0].kpUchNumber;
                nZone.AppendChild(nAccountNumber);
            }
            Node.AppendChild(nZone);
            #endregion
        }

    }
}
