/*
 * Builds one zone fragment of an XML document from the first entry of an object array. The result
 * is stored in the inherited Node, which is either a NewZones or a ChangedZones wrapper. The first
 * constructor fills a Zone element in three steps. It adds descriptive zone4 fields, then one
 * address Location parsed by refKLADR from the zone address, then either a SpecialZone or a
 * TerritorialZone part, chosen by the zone code. The second constructor builds a shorter
 * EconomicZone with the three code fields and a Desc document block. Both constructors create
 * every element through the shared Doc but never attach Node to it, so the caller must insert Node
 * where it belongs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using alvaVel;


namespace xmlKP_v8
{
    /// <summary>
    /// Тег "Зона в формате ЭЦП"
    /// </summary>
    public class eObjectZONEREQ : BaseXML
    {
        #region | Constructor |


        /// <summary>
        /// Формат Зоны на форме с картографической основой
        /// </summary>
        /// <param name="doc">XMLDocument</param>
        /// <param name="arrObj">Объект</param>
        /// <param name="dest">Директория при сохранении</param>
        /// <param name="changeXY">Перемена координатами (Х Y)</param>
        public eObjectZONEREQ(XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY, DateTime enddate, itUserItem ki, bool prMapPlan)
        {
            // Doc must be set first because every CreateElement and AddAttribute call below goes
            // through it. Elements made this way belong to Doc but stay detached until they are
            // appended.
            Doc = doc;
            // Only arrObj[0] is read anywhere in this constructor, so an empty array throws
            // IndexOutOfRangeException here. Target code "201" or "301" gives NewZones. Any other
            // code, including "202" and "302", gives ChangedZones.
            string targetCode = arrObj[0].FileParent.flTargetCode;
            if (targetCode == "201" || targetCode == "301")
                Node = Doc.CreateElement("NewZones");
            else
                Node = Doc.CreateElement("ChangedZones");
            // Zone collects every child below and is attached to Node only at the very end. The
            // order of the AppendChild calls is the order of the elements in the output.
            XmlNode Zone = Doc.CreateElement("Zone");

            // The three-argument CreateElement sets the prefix and namespace URI, giving
            // zone4:VellenixlDistrict. Every zone4 element repeats the same URI string, and a
            // change to any one copy would move that element into a different namespace.
            XmlNode VellenixlDistrict = Doc.CreateElement("zone4", "VellenixlDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            // VellenixlDistrict, CodeZone and CodeZoneDoc are appended unconditionally, even with
            // empty text. The fields after them are optional.
            VellenixlDistrict.InnerText = arrObj[0].kpZoneVellenixlDistrict;
            Zone.AppendChild(VellenixlDistrict);

            XmlNode CodeZone = Doc.CreateElement("zone4", "CodeZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            CodeZone.InnerText = arrObj[0].kpZoneCodeXML5;
            Zone.AppendChild(CodeZone);

            XmlNode CodeTypeDoc = Doc.CreateElement("zone4", "CodeZoneDoc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            CodeTypeDoc.InnerText = arrObj[0].kpZoneCodeDoc;
            Zone.AppendChild(CodeTypeDoc);

            XmlNode NumberZone = Doc.CreateElement("zone4", "NumberZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            NumberZone.InnerText = arrObj[0].kpZoneNumber;
            // NumberZone is left out only when the value is exactly empty or a single space. Text
            // such as two spaces is still emitted.
            if (arrObj[0].kpZoneNumber != string.Empty & arrObj[0].kpZoneNumber != " ")
                Zone.AppendChild(NumberZone);

            XmlNode Index = Doc.CreateElement("zone4", "Index", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            Index.InnerText = arrObj[0].kpZoneIndex;
            // Index and Authority are tested on InnerText after it is assigned, so only an exactly
            // empty value omits them.
            if (Index.InnerText != string.Empty)
                Zone.AppendChild(Index);

            XmlNode Authority = Doc.CreateElement("zone4", "Authority", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            Authority.InnerText = arrObj[0].kpZoneAutority;
            if (Authority.InnerText != string.Empty)
                Zone.AppendChild(Authority);

            // Прочие
            if (arrObj[0].kpZoneOther != string.Empty)
            {
                // Other is created only inside the check, unlike the earlier optional fields,
                // which are created first and then dropped.
                XmlNode Other = Doc.CreateElement("zone4", "Other", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                Other.InnerText = arrObj[0].kpZoneOther;
                Zone.AppendChild(Other);
            }

            // Сведения о местоположении зоны
            XmlNode Locations = Doc.CreateElement("zone4", "Locations", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            // Locations always holds exactly one Location. Its children come from the same
            // kpZoneAddress in this order: OKATO, KLADR, Region, District, City, UrbanDistrict,
            // SovietVillage, Locality.
            XmlNode Location = Doc.CreateElement("zone4", "Location", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");

            string ZoneOKATO = refKLADR.XMLOKATO(arrObj[0].kpZoneAddress);
            XmlNode _OKATO = Doc.CreateElement("adrInp6", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            _OKATO.InnerText = ZoneOKATO;
            // OKATO is omitted when the helper returns an empty string. KLADR and Region below are
            // appended whatever their text is.
            if (ZoneOKATO != string.Empty) Location.AppendChild(_OKATO);


            // K_LOCATION.KLADR
            string ZoneKLADR = refKLADR.XMLKLADR(arrObj[0].kpZoneAddress);
            XmlNode _KLADR = Doc.CreateElement("adrInp6", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            _KLADR.InnerText = ZoneKLADR;
            Location.AppendChild(_KLADR);

            // Регион		
            string ZoneRegionCode = refKLADR.XMLRegionCode(arrObj[0].kpZoneAddress, "99");	// значение по-умолчанию "99"
            XmlNode _Region = Doc.CreateElement("adrInp6", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            _Region.InnerText = ZoneRegionCode;
            Location.AppendChild(_Region);

            // District is added only when the returned level has a name. Its Name and Type
            // attributes are copied from that level.
            KLADRLevel ZoneDistrict = refKLADR.XMLDistrict(arrObj[0].kpZoneAddress);
            if (!ZoneDistrict.isEmptyName)
            {
                XmlNode district = Doc.CreateElement("adrInp6", "District", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, district, "Name", ZoneDistrict.NameLevel);
                AddAttribute(Doc, district, "Type", ZoneDistrict.TypeLevel);
                Location.AppendChild(district);
            }

            // City follows the same rule as District: it appears only when named, and both
            // attributes come from the parsed level.
            KLADRLevel ZoneCity = refKLADR.XMLCity(arrObj[0].kpZoneAddress);
            if (!ZoneCity.isEmptyName)
            {
                XmlNode city = Doc.CreateElement("adrInp6", "City", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, city, "Name", ZoneCity.NameLevel);
                AddAttribute(Doc, city, "Type", ZoneCity.TypeLevel);
                Location.AppendChild(city);
            }
            // Район городской (сельсовет)		
            KLADRLevel ZoneUrbanDistrict = refKLADR.XMLUrbanDistrict(arrObj[0].kpZoneAddress);
            // UrbanDistrict takes only its Name from the parsed level. Its Type attribute is
            // always the fixed string "р-н", not TypeLevel.
            if (!ZoneUrbanDistrict.isEmptyName)
            {
                XmlNode urbandistrict = Doc.CreateElement("adrInp6", "UrbanDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, urbandistrict, "Name", ZoneUrbanDistrict.NameLevel);
                AddAttribute(Doc, urbandistrict, "Type", "р-н");
                Location.AppendChild(urbandistrict);
            }

            // Район сельский (сельсовет)
            KLADRLevel ZoneSoviet = refKLADR.XMLSoviet(arrObj[0].kpZoneAddress);
            // SovietVillage likewise gets the fixed Type "с/с" rather than the level's own type.
            if (!ZoneSoviet.isEmptyName)
            {
                XmlNode soviet = Doc.CreateElement("adrInp6", "SovietVillage", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, soviet, "Name", ZoneSoviet.NameLevel);
                AddAttribute(Doc, soviet, "Type", "с/с");
                Location.AppendChild(soviet);
            }
            // Сельский населенный пункт/Городской населенный пункт			
            KLADRLevel ZoneLocation = refKLADR.XMLLocation(arrObj[0].kpZoneAddress);
            // Locality is the last address part and copies both Name and Type from the level.
            if (!ZoneLocation.isEmptyName)
            {
                XmlNode location = Doc.CreateElement("adrInp6", "Locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, location, "Name", ZoneLocation.NameLevel);
                AddAttribute(Doc, location, "Type", ZoneLocation.TypeLevel);
                Location.AppendChild(location);
            }

            // Location is attached only after all its parts are added. Locations then sits after
            // Other and before Note inside Zone.
            Locations.AppendChild(Location);
            Zone.AppendChild(Locations);

            // Примечание
            XmlNode Note = Doc.CreateElement("zone4", "Note", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            Note.InnerText = arrObj[0].kpZoneNote;
            // Note is appended only when the note text is non-empty.
            if (arrObj[0].kpZoneNote != string.Empty) Zone.AppendChild(Note);

            // Специальные зоны
            string codes = arrObj[0].kpZoneCode;
            // This is a substring test, not an equality test. A kpZoneCode of "21802" or "121803"
            // both take the SpecialZone path. Any code containing neither substring goes to the
            // TerritorialZone branch further down.
            if (codes.Contains("21802") || codes.Contains("21803"))
            {
                // Both lookups use the object's Id. Only the first result's Organ is used, and an
                // empty result leaves the value as "".
                AllOldNumber[] Old37 = AllOldNumber.GetOldNumber(arrObj[0].Id, ALLICFileType.OBJ_37);
                AllOldNumber[] Old01 = AllOldNumber.GetOldNumber(arrObj[0].Id, ALLICFileType.OBJ_01);

                string VidOgr = "";
                if (Old37.Length != 0) VidOgr = Old37[0].Organ;

                string MOHrName = "";
                if (Old01.Length != 0) MOHrName = Old01[0].Organ;

                // Elements such as SpecialZone, MapPlan, Territory, TerritorialZone and
                // AccountNumber are created by name only, so they have no prefix and no namespace
                // URI.
                XmlNode _SpecialZone = Doc.CreateElement("SpecialZone");

                XmlNode _SP_Name = Doc.CreateElement("zone4", "ContentRestrictions", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                // ContentRestrictions is always written, even as an empty element. ProtectedObject
                // is added only when an organ name was found.
                _SP_Name.InnerText = VidOgr;
                _SpecialZone.AppendChild(_SP_Name);

                if (MOHrName != string.Empty)
                {
                    XmlNode _MOHrName = Doc.CreateElement("zone4", "ProtectedObject", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                    _MOHrName.InnerText = MOHrName;
                    _SpecialZone.AppendChild(_MOHrName);
                }

                // Зоны с особыми условиями использования территории
                ALLTerritorialZone[] arrZones = ALLTerritorialZone.GetList(arrObj[0]);
                // Culturals is added only when at least one territorial-zone record exists. Each
                // record adds one Cultural child.
                if (arrZones.Length != 0)
                {
                    XmlNode OKN_Cultural = Doc.CreateElement("zone4", "Culturals", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                    // Each territorial-zone record becomes one Cultural item, with Use, TypeUse
                    // and UseCode placed into Name, VellenixlNumber and Category.
                    foreach (ALLTerritorialZone TerZone in arrZones)
                    {
                        XmlNode OKN_Item = Doc.CreateElement("zone4", "Cultural", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        XmlNode OKN_NAME = Doc.CreateElement("zone4", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        OKN_NAME.InnerText = TerZone.Use;
                        OKN_Item.AppendChild(OKN_NAME);
                        XmlNode OKN_CN = Doc.CreateElement("zone4", "VellenixlNumber", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        OKN_CN.InnerText = TerZone.TypeUse;
                        OKN_Item.AppendChild(OKN_CN);
                        XmlNode OKN_REGNUM = Doc.CreateElement("zone4", "Category", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        OKN_REGNUM.InnerText = TerZone.UseCode;
                        OKN_Item.AppendChild(OKN_REGNUM);
                        OKN_Cultural.AppendChild(OKN_Item);
                    }
                    _SpecialZone.AppendChild(OKN_Cultural);
                }
                // SpecialZone is attached to Zone before its MapPlan or Territory child exists.
                // Because the node is held by reference, the child appended later still appears
                // inside it in the output.
                Zone.AppendChild(_SpecialZone);

                // When prMapPlan is false, a MapPlan block is written naming MapPlan_<guid>.xml.
                // When it is true, a Territory block is written naming TerritoryToGKN_<guid>.xml,
                // with a different CodeDocument value. The two blocks are otherwise identical in
                // structure.
                if (!prMapPlan)
                {
                    XmlNode _MapPlan = Doc.CreateElement("MapPlan");

                    Dictionary<string, string> paramItems = SetupParams.GetParamsDict();
                    XmlNode _DOC_Code = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    _DOC_Code.InnerText = "558252000000";
                    XmlNode _DOC_Date = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    // The date is written in yyyy-MM-dd form, for example 2-digit month and day
                    // with a 4-digit year.
                    _DOC_Date.InnerText = enddate.ToString("yyyy-MM-dd");
                    XmlNode _DOC_IssueOgrn = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    // IssueOrgan joins the organisation short name and ", " (only if the short
                    // name is non-empty) with LastName, Name and PatName, separated by spaces. For
                    // example, "Org" with names A, B, C gives "Org, A B C". An empty short name
                    // gives "A B C".
                    _DOC_IssueOgrn.InnerText = (ki.ParentSubject.urShortName != string.Empty ? ki.ParentSubject.urShortName + ", " : string.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
                    XmlNode _DOC_AppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    // coordGUID is used both in the file name and in the GUID attribute, so the
                    // two always refer to the same applied file.
                    AddAttribute(Doc, _DOC_AppliedFile, "Kind", "02");
                    AddAttribute(Doc, _DOC_AppliedFile, "Name", "MapPlan_" + coordGUID + ".xml");
                    AddAttribute(Doc, _DOC_AppliedFile, "GUID", coordGUID);

                    _MapPlan.AppendChild(_DOC_Code);
                    _MapPlan.AppendChild(_DOC_Date);
                    _MapPlan.AppendChild(_DOC_IssueOgrn);
                    _MapPlan.AppendChild(_DOC_AppliedFile);

                    _SpecialZone.AppendChild(_MapPlan);
                }
                else
                {
                    // This block differs from the MapPlan branch only in the element name, the
                    // CodeDocument value and the file-name prefix.
                    XmlNode _MapPlan = Doc.CreateElement("Territory");

                    Dictionary<string, string> paramItems = SetupParams.GetParamsDict();
                    XmlNode _DOC_Code = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    _DOC_Code.InnerText = "558273000000";
                    XmlNode _DOC_Date = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    _DOC_Date.InnerText = enddate.ToString("yyyy-MM-dd");
                    XmlNode _DOC_IssueOgrn = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    _DOC_IssueOgrn.InnerText = (ki.ParentSubject.urShortName != string.Empty ? ki.ParentSubject.urShortName + ", " : string.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
                    XmlNode _DOC_AppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    AddAttribute(Doc, _DOC_AppliedFile, "Kind", "02");
                    AddAttribute(Doc, _DOC_AppliedFile, "Name", "TerritoryToGKN_" + coordGUID + ".xml");
                    AddAttribute(Doc, _DOC_AppliedFile, "GUID", coordGUID);

                    _MapPlan.AppendChild(_DOC_Code);
                    _MapPlan.AppendChild(_DOC_Date);
                    _MapPlan.AppendChild(_DOC_IssueOgrn);
                    _MapPlan.AppendChild(_DOC_AppliedFile);

                    _SpecialZone.AppendChild(_MapPlan);
                }

            }//if (Codes.Contains("21802") || Codes.Contains("21803"))

            else
            {
                // In this branch the permitted uses of the zone are written under TerritorialZone,
                // followed by a MapPlan block.
                XmlNode TerritorialZone = Doc.CreateElement("TerritorialZone");
                /// вид разрешенного использования ЗОУИТ
                dictTypeUse dictTypeUse = new dictTypeUse();
                /// группа ВИ ЗОУИТ
                dictUseZoneNew dictUseZoneNew = new dictUseZoneNew();

                // Unlike the SpecialZone path, this list is checked for null. An empty list simply
                // produces no PermittedUses elements.
                ALLTerritorialZone[] arrVZones = ALLTerritorialZone.GetList(arrObj[0]);
                if (arrVZones != null)
                {
                    foreach (ALLTerritorialZone TerZone in arrVZones)
                    {
                        // Each record gets its own PermittedUses wrapper holding one child. That
                        // child's element name comes from TypeUse.
                        XmlNode OKN_Cultural = Doc.CreateElement("zone4", "PermittedUses", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        string TypeCase = TerZone.TypeUse;
                        // TypeUse "01" maps to PermitedPrimary and "02" maps to
                        // PermitedConditionally. Any other value is used verbatim as the local
                        // element name, so it must be a valid XML name or CreateElement throws.
                        if (TypeCase == "01") TypeCase = "PermitedPrimary";
                        if (TypeCase == "02") TypeCase = "PermitedConditionally";
                        XmlNode _TypeUse = Doc.CreateElement("zone4", TypeCase, "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        XmlNode _TerZoneUseCode = Doc.CreateElement("zone4", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        _TerZoneUseCode.InnerText = TerZone.UseCodeNew;
                        // LandUse is added only when UseCodeNew is non-empty.
                        if (TerZone.UseCodeNew != string.Empty) _TypeUse.AppendChild(_TerZoneUseCode);
                        // Dop holds entries separated by '#'. Each entry's fields are separated by
                        // '|', and only the first field is read. That field is split on '*', and
                        // the part after the first '*' becomes the LandUse text. For example,
                        // "a*123|x#b" gives two PermitedAncillary elements: the first contains
                        // LandUse "123", and the second is empty because "b" has no '*'.
                        if (TerZone.Dop != null) if (TerZone.Dop != string.Empty)
                            {
                                string[] _Dop = TerZone.Dop.Split('#');
                                foreach (string dopusl in _Dop)
                                {
                                    // Empty entries, such as the one left by a trailing '#', are
                                    // skipped. Non-empty entries always add a PermitedAncillary,
                                    // even one with no LandUse.
                                    if (dopusl != string.Empty)
                                    {
                                        string[] values = dopusl.Split('|');
                                        XmlNode _RadiiDop = Doc.CreateElement("zone4", "PermitedAncillary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                                        if (values[0] != string.Empty)
                                        {
                                            XmlNode _TerZoneUseVID = Doc.CreateElement("zone4", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                                            string _Vid = string.Empty;
                                            string _Param = string.Empty;
                                            string[] useItems = values[0].Split('*');
                                            _Vid = useItems[0];
                                            if (useItems.Length > 1) _Param = useItems[1];
                                            _TerZoneUseVID.InnerText = _Param;
                                            if (_Param != string.Empty) _RadiiDop.AppendChild(_TerZoneUseVID);
                                        }
                                        _TypeUse.AppendChild(_RadiiDop);
                                    }
                                }
                            }
                        // double.MinValue serves as the "not set" marker. LimitSize is added when
                        // either bound is set, and it contains only the bounds that are set, Max
                        // before Min.
                        if (TerZone.Min > double.MinValue || TerZone.Max > double.MinValue)
                        {
                            XmlNode _RadiiLimit = Doc.CreateElement("zone4", "LimitSize", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            XmlNode _TerZoneRAMax = Doc.CreateElement("zone4", "Max", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            // ToString follows the current culture, so a comma decimal separator
                            // is swapped for a dot. For example, 12,5 becomes "12.5".
                            _TerZoneRAMax.InnerText = TerZone.Max.ToString().Replace(',', '.');
                            XmlNode _TerZoneRAMin = Doc.CreateElement("zone4", "Min", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            _TerZoneRAMin.InnerText = TerZone.Min.ToString().Replace(',', '.');
                            if (TerZone.Max > double.MinValue)
                                _RadiiLimit.AppendChild(_TerZoneRAMax);
                            if (TerZone.Min > double.MinValue)
                                _RadiiLimit.AppendChild(_TerZoneRAMin);
                            _TypeUse.AppendChild(_RadiiLimit);
                        }

                        OKN_Cultural.AppendChild(_TypeUse);
                        TerritorialZone.AppendChild(OKN_Cultural);
                    }
                }
                // This MapPlan is always written in this branch, whatever prMapPlan is. It uses
                // the same code and MapPlan_ file-name pattern as the SpecialZone case with
                // prMapPlan false.
                XmlNode _MapPlan = Doc.CreateElement("MapPlan");

                Dictionary<string, string> paramItems = SetupParams.GetParamsDict();
                XmlNode _DOC_Code = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                _DOC_Code.InnerText = "558252000000";
                XmlNode _DOC_Date = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                _DOC_Date.InnerText = enddate.ToString("yyyy-MM-dd");
                XmlNode _DOC_IssueOgrn = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                _DOC_IssueOgrn.InnerText = (ki.ParentSubject.urShortName != string.Empty ? ki.ParentSubject.urShortName + ", " : string.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
                XmlNode _DOC_AppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                AddAttribute(Doc, _DOC_AppliedFile, "Kind", "02");
                AddAttribute(Doc, _DOC_AppliedFile, "Name", "MapPlan_" + coordGUID + ".xml");
                AddAttribute(Doc, _DOC_AppliedFile, "GUID", coordGUID);

                _MapPlan.AppendChild(_DOC_Code);
                _MapPlan.AppendChild(_DOC_Date);
                _MapPlan.AppendChild(_DOC_IssueOgrn);
                _MapPlan.AppendChild(_DOC_AppliedFile);

                // MapPlan follows all the PermittedUses elements inside TerritorialZone.
                TerritorialZone.AppendChild(_MapPlan);
                Zone.AppendChild(TerritorialZone);
            }

            // Only target codes "202" and "302" get AccountNumber. It is the last child of Zone,
            // after the SpecialZone or TerritorialZone part.
            if (targetCode == "202" || targetCode == "302")
            {
                XmlNode LotusNum = Doc.CreateElement("AccountNumber");
                LotusNum.InnerText = arrObj[0].kpUchNumber;
                Zone.AppendChild(LotusNum);
            }

            // Zone is attached to Node last. Node itself is not inserted into Doc here.
            Node.AppendChild(Zone);
        }

        /// <summary>
        /// The extra bool only selects this overload. The wrapper choice by target code and the
        /// reliance on arrObj[0] are the same as in the first constructor.
        /// </summary>
        public eObjectZONEREQ(XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY, DateTime enddate, itUserItem ki, bool prMapPlan, bool economic)
        {
            Doc = doc;
            string targetCode = arrObj[0].FileParent.flTargetCode;
            if (targetCode == "201" || targetCode == "301")
                Node = Doc.CreateElement("NewZones");
            else
                Node = Doc.CreateElement("ChangedZones");
            // EconomicZone carries only the three code fields, the Desc block and, for some target
            // codes, AccountNumber. It has no number, index, address, note or zone-type part.
            XmlNode Zone = Doc.CreateElement("EconomicZone");

            XmlNode VellenixlDistrict = Doc.CreateElement("zone4", "VellenixlDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            VellenixlDistrict.InnerText = arrObj[0].kpZoneVellenixlDistrict;
            Zone.AppendChild(VellenixlDistrict);

            XmlNode CodeZone = Doc.CreateElement("zone4", "CodeZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            CodeZone.InnerText = arrObj[0].kpZoneCodeXML5;
            Zone.AppendChild(CodeZone);

            XmlNode CodeTypeDoc = Doc.CreateElement("zone4", "CodeZoneDoc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            CodeTypeDoc.InnerText = arrObj[0].kpZoneCodeDoc;
            Zone.AppendChild(CodeTypeDoc);

            // Desc always holds the document block with its own CodeDocument value and a
            // TerritoryToGKN_<guid>.xml applied file. It follows the same IssueOrgan and date
            // rules as the first constructor.
            XmlNode Desc = Doc.CreateElement("Desc");

            Dictionary<string, string> paramItems = SetupParams.GetParamsDict();
            XmlNode _DOC_Code = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            _DOC_Code.InnerText = "558286000000";
            XmlNode _DOC_Date = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            _DOC_Date.InnerText = enddate.ToString("yyyy-MM-dd");
            XmlNode _DOC_IssueOgrn = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            _DOC_IssueOgrn.InnerText = (ki.ParentSubject.urShortName != string.Empty ? ki.ParentSubject.urShortName + ", " : string.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
            XmlNode _DOC_AppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            AddAttribute(Doc, _DOC_AppliedFile, "Kind", "02");
            AddAttribute(Doc, _DOC_AppliedFile, "Name", "TerritoryToGKN_" + coordGUID + ".xml");
            AddAttribute(Doc, _DOC_AppliedFile, "GUID", coordGUID);

            Desc.AppendChild(_DOC_Code);
            Desc.AppendChild(_DOC_Date);
            Desc.AppendChild(_DOC_IssueOgrn);
            Desc.AppendChild(_DOC_AppliedFile);

            Zone.AppendChild(Desc);

            // The same "202"/"302" rule adds AccountNumber as the last child of EconomicZone.
            if (targetCode == "202" || targetCode == "302")
            {
                XmlNode LotusNum = Doc.CreateElement("AccountNumber");
                LotusNum.InnerText = arrObj[0].kpUchNumber;
                Zone.AppendChild(LotusNum);
            }

            // As in the first constructor, the caller is responsible for placing Node into the
            // document.
            Node.AppendChild(Zone);
        }
        #endregion
    }

}
