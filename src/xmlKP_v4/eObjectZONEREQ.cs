/*
 * Builds, in the supplied XmlDocument, one NewZones or ChangedZones element that holds a single
 * Zone describing the first object in arrObj. The Zone is filled in a fixed order: the zone's text
 * fields, then a Location built from refKLADR lookups on the zone address, then optional Other and
 * Note, then either a SpecialZone filled from AllOldNumber lookups or a TerritorialZone filled
 * from ALLTerritorialZone records. After that come a MapPlan document reference tied to coordGUID
 * and, for some target codes, an AccountNumber. The constructor leaves the finished element in the
 * inherited Node property and does not attach it to doc, so the caller must append it. The dest
 * and changeXY parameters are not read here.
 */
namespace xmlKP_v4
{
    using kiCommonType;
    using System;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// XML-элемент для раздела "Данные о вновь образованных или измененных зонах" (ЗЕМЛЯ)
    /// </summary>
    public class eObjectZONEREQ : BaseXML
    {
        /// <summary>
        /// Конструктор XML-элемента для раздела "Данные о вновь образованных или измененных зонах" (ЗЕМЛЯ)
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="coordGUID"></param>
        /// <param name="arrObj"></param>
        /// <param name="dest"></param>
        /// <param name="changeXY"></param>
        public eObjectZONEREQ(XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY, DateTime enddate, itUserItem ki)
        {
            // Only arrObj[0] is used; an empty array throws here.
            Doc = doc;
            #region //Узел объекта "NewZones/ChangedZones"
            // The target code is read through FileParent, so FileParent must be non-null. The same
            // value decides the root element name here and whether AccountNumber is added at the
            // end.
            string target = arrObj[0].FileParent.flTargetCode;
            // Target codes 201 and 301 produce NewZones; every other code, including 202 and 302,
            // produces ChangedZones.
            if (target == "201" || target == "301") Node = Doc.CreateElement("NewZones");
            else Node = Doc.CreateElement("ChangedZones");
            //тег "Zone"
            XmlNode node0 = Doc.CreateElement("Zone");
            {
                // One variable is reused for each simple child, so every element must be appended
                // before it is reassigned.
                XmlNode node1;
                // дочерний узел "VellenixlDistrict"
                node1 = Doc.CreateElement("Zon2", "VellenixlDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                // These seven text children are always written, in this order, even when their
                // values are empty. The order of the AppendChild calls is the element order in the
                // output, so moving a block changes the document.
                node1.InnerText = arrObj[0].kpZoneVellenixlDistrict;
                node0.AppendChild(node1);
                // дочерний узел "CodeZone"
                node1 = Doc.CreateElement("Zon2", "CodeZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                node1.InnerText = arrObj[0].kpZoneCode;
                node0.AppendChild(node1);
                // дочерний узел "CodeZoneDoc"
                node1 = Doc.CreateElement("Zon2", "CodeZoneDoc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                node1.InnerText = arrObj[0].kpZoneCodeDoc;
                node0.AppendChild(node1);
                // дочерний узел "NumberZone"
                node1 = Doc.CreateElement("Zon2", "NumberZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                node1.InnerText = arrObj[0].kpZoneNumber;
                node0.AppendChild(node1);
                // дочерний узел "Description"
                node1 = Doc.CreateElement("Zon2", "Description", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                node1.InnerText = arrObj[0].kpZoneDescription;
                node0.AppendChild(node1);
                // дочерний узел "Index"
                node1 = Doc.CreateElement("Zon2", "Index", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                node1.InnerText = arrObj[0].kpZoneIndex;
                node0.AppendChild(node1);
                // дочерний узел "Authority"
                node1 = Doc.CreateElement("Zon2", "Authority", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                node1.InnerText = arrObj[0].kpZoneAutority;
                node0.AppendChild(node1);
                //тег "Locations"
                XmlNode node11 = Doc.CreateElement("Zon2", "Locations", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                {
                    //тег "Location"
                    XmlNode node12 = Doc.CreateElement("Zon2", "Location", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                    #region //дочерний узел "OKATO"
                    // Of the address codes, only OKATO is dropped when empty; KLADR and Region are
                    // always written.
                    string strOkato = refKLADR.XMLOKATO(arrObj[0].kpZoneAddress);
                    // Every address helper receives the same kpZoneAddress and returns one level
                    // of it. The OKATO element is built before the emptiness check and is simply
                    // left unattached when the code is empty.
                    XmlNode node13 = Doc.CreateElement("adrInp2", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                    node13.InnerText = strOkato;
                    if (strOkato != string.Empty) node12.AppendChild(node13);
                    #endregion
                    #region //дочерний узел "KLADR"
                    string strKladr = refKLADR.XMLKLADR(arrObj[0].kpZoneAddress);
                    XmlNode node16 = Doc.CreateElement("adrInp2", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                    node16.InnerText = strKladr;
                    node12.AppendChild(node16);
                    #endregion
                    #region //дочерний узел "Region"
                    // The second argument "99" is passed to XMLRegionCode as is. Whatever string
                    // comes back is written, including an empty one.
                    string strRegion = refKLADR.XMLRegionCode(arrObj[0].kpZoneAddress, "99");
                    XmlNode node14 = Doc.CreateElement("adrInp2", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                    node14.InnerText = strRegion;
                    node12.AppendChild(node14);
                    #endregion
                    #region //дочерний узел "District"
                    // The variable oln is reused by every level below. Each isEmptyName test
                    // therefore looks only at the result of the lookup made just before it.
                    KLADRLevel oln = refKLADR.XMLDistrict(arrObj[0].kpZoneAddress);
                    // Each address level is written only when its name is not empty.
                    if (!oln.isEmptyName)
                    {
                        XmlNode node141 = Doc.CreateElement("adrInp2", "District", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                        // For District, City and Locality, both Name and Type come from the
                        // looked-up level.
                        AddAttribute(Doc, node141, "Name", oln.NameLevel, false);
                        AddAttribute(Doc, node141, "Type", oln.TypeLevel, false);
                        node12.AppendChild(node141);
                    }
                    #endregion
                    #region //дочерний узел "City"
                    oln = refKLADR.XMLCity(arrObj[0].kpZoneAddress);
                    if (!oln.isEmptyName)
                    {
                        XmlNode node142 = Doc.CreateElement("adrInp2", "City", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                        AddAttribute(Doc, node142, "Name", oln.NameLevel, false);
                        AddAttribute(Doc, node142, "Type", oln.TypeLevel, false);
                        node12.AppendChild(node142);
                    }
                    #endregion
                    #region //дочерний узел "UrbanDistrict"
                    // UrbanDistrict and SovietVillage take only the name from the lookup, because
                    // their type strings are written as fixed text further down.
                    oln = refKLADR.XMLUrbanDistrict(arrObj[0].kpZoneAddress);
                    if (!oln.isEmptyName)
                    {
                        XmlNode node143 = Doc.CreateElement("adrInp2", "UrbanDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                        AddAttribute(Doc, node143, "Name", oln.NameLevel, false);
                        // UrbanDistrict always gets the fixed type "р-н".
                        AddAttribute(Doc, node143, "Type", "р-н", false);
                        node12.AppendChild(node143);
                    }
                    #endregion
                    #region //дочерний узел "SovietVillage"
                    oln = refKLADR.XMLSoviet(arrObj[0].kpZoneAddress);
                    if (!oln.isEmptyName)
                    {
                        XmlNode node144 = Doc.CreateElement("adrInp2", "SovietVillage", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                        AddAttribute(Doc, node144, "Name", oln.NameLevel, false);
                        // SovietVillage always gets the fixed type "с/с".
                        AddAttribute(Doc, node144, "Type", "с/с", false);
                        node12.AppendChild(node144);
                    }
                    #endregion
                    #region //дочерний узел "Locality"
                    oln = refKLADR.XMLLocation(arrObj[0].kpZoneAddress);
                    if (!oln.isEmptyName)
                    {
                        XmlNode node145 = Doc.CreateElement("adrInp2", "Locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                        AddAttribute(Doc, node145, "Name", oln.NameLevel, false);
                        AddAttribute(Doc, node145, "Type", oln.TypeLevel, false);
                        node12.AppendChild(node145);
                    }
                    #endregion
                    // Exactly one Location goes into Locations. It is appended only after all of
                    // its address children have been added.
                    node11.AppendChild(node12);
                }
                // Locations is added to every zone. If no district or settlement level has a name,
                // Location can end up holding only KLADR and Region.
                node0.AppendChild(node11);
                // ДОП.ПОЛЯ
                if (arrObj[0].kpZoneOther != string.Empty)
                {
                    //дочерний узел "Other"
                    node1 = Doc.CreateElement("Zon2", "Other", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                    // Other and Note are optional. They are placed after Locations and before the
                    // zone-kind element.
                    node1.InnerText = arrObj[0].kpZoneOther;
                    node0.AppendChild(node1);
                }
                if (arrObj[0].kpZoneNote != string.Empty)
                {
                    //дочерний узел "Note"
                    node1 = Doc.CreateElement("Zon2", "Note", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                    node1.InnerText = arrObj[0].kpZoneNote;
                    node0.AppendChild(node1);
                }
                #region //ВИД
                // (Особая зона - 218 02) 
                string strCode = arrObj[0].kpZoneCode;
                // Substring match: any code containing "21802" is treated as a special zone.
                if (strCode.Contains("21802"))
                {
                    // Both lookups are keyed on the object's Id and differ only in the
                    // ALLICFileType value. The returned arrays must be non-null because their
                    // Length is read directly.
                    AllOldNumber[] allNum1 = AllOldNumber.GetOldNumber(arrObj[0].Id, ALLICFileType.cpOOPTBound);
                    AllOldNumber[] allNum2 = AllOldNumber.GetOldNumber(arrObj[0].Id, ALLICFileType.cpBINDObjPublicVellenixlCoordInfo);

                    string typeOfRestrict = "";
                    // Only the first record of each lookup is used; ContentRestrictions is always
                    // written, possibly empty.
                    if (allNum1.Length != 0) typeOfRestrict = allNum1[0].Organ;

                    string ProtectedObject = "";
                    if (allNum2.Length != 0) ProtectedObject = allNum2[0].Organ;

                    // Inside SpecialZone, ContentRestrictions always comes first and is followed
                    // by the optional ProtectedObject.
                    XmlNode node2 = Doc.CreateElement("Zon2", "SpecialZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                    XmlNode node12 = Doc.CreateElement("Zon2", "ContentRestrictions", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                    node12.InnerText = typeOfRestrict;
                    node2.AppendChild(node12);
                    if (ProtectedObject != string.Empty)
                    {
                        XmlNode node122 = Doc.CreateElement("Zon2", "ProtectedObject", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                        node122.InnerText = ProtectedObject;
                        node2.AppendChild(node122);
                    }
                    node0.AppendChild(node2);
                }
                else
                {
                    XmlNode node2 = Doc.CreateElement("Zon2", "TerritorialZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                    dictTypeUse dict = new dictTypeUse();
                    // GetList is given the whole object record rather than its Id. Records are
                    // written in the order in which the array returns them.
                    ALLTerritorialZone[] arr = ALLTerritorialZone.GetList(arrObj[0]);
                    // A null list still yields an empty TerritorialZone element.
                    if (arr != null)
                    {
                        // Each record becomes its own PermittedUses element containing one inner
                        // element named after TypeUse. For example, TypeUse "02" with Use "shop"
                        // gives PermittedUses/PermitedConditionally/PermittedUse "shop".
                        foreach (ALLTerritorialZone ter in arr)
                        {
                            XmlNode node21 = Doc.CreateElement("Zon2", "PermittedUses", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                            string nametype = ter.TypeUse;
                            // Values other than "01" and "02" are used directly as the element
                            // name and must be valid XML names.
                            if (nametype == "01") nametype = "PermitedPrimary";
                            if (nametype == "02") nametype = "PermitedConditionally";
                            XmlNode node22 = Doc.CreateElement("Zon2", nametype, "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                            XmlNode node23 = Doc.CreateElement("Zon2", "PermittedUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                            node23.InnerText = ter.Use;
                            node22.AppendChild(node23);
                            // The record's LandUse follows its PermittedUse and is attached only
                            // when UseCodeOld is non-empty. The node is still created either way.
                            XmlNode node24 = Doc.CreateElement("Zon2", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                            node24.InnerText = ter.UseCodeOld;
                            if (ter.UseCodeOld != string.Empty)
                                node22.AppendChild(node24);
                            // Null is checked before empty, so both a missing and a blank Dop
                            // produce no PermitedAncillary entries.
                            if (ter.Dop != null)
                                if (ter.Dop != string.Empty)
                                {
                                    // Dop holds '#'-separated "code|use" entries, where code may
                                    // be "oldCode*okso"; an entry without '|' gets an empty use.
                                    string[] strA = ter.Dop.Split('#');
                                    // Worked example: Dop "A*B|garden#|road#" splits into
                                    // "A*B|garden", "|road" and a trailing empty piece, which is
                                    // skipped. The first gives PermittedUse "garden" with LandUse
                                    // "A". The second gives PermittedUse "road" and no LandUse.
                                    foreach (string stra in strA)
                                    {
                                        if (stra != string.Empty)
                                        {
                                            string[] stra1 = stra.Split('|');
                                            XmlNode node25 = Doc.CreateElement("Zon2", "PermitedAncillary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                            XmlNode node26 = Doc.CreateElement("Zon2", "PermittedUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                            // An entry with several '|' characters keeps only the
                                            // text between the first and second '|' as its use.
                                            node26.InnerText = stra1.Length > 1 ? stra1[1] : string.Empty;
                                            node25.AppendChild(node26);
                                            if (stra1[0] != string.Empty)
                                            {
                                                // Reusing node24 is possible because the record's
                                                // own LandUse node has already been appended or
                                                // dropped by this point.
                                                node24 = Doc.CreateElement("Zon2", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                                string _strCodeOld = string.Empty;
                                                string _strOKSO = string.Empty;
                                                string[] stra11 = stra1[0].Split('*');
                                                _strCodeOld = stra11[0];
                                                // The OKSO part is parsed but not written.
                                                if (stra11.Length > 1) _strOKSO = stra11[1];
                                                node24.InnerText = _strCodeOld;
                                                if (_strCodeOld != string.Empty)
                                                    node25.AppendChild(node24);
                                            }
                                            // Every ancillary entry is appended inside the same
                                            // typed element, after that record's own PermittedUse
                                            // and LandUse and before LimitSize.
                                            node22.AppendChild(node25);
                                        }
                                    }
                                }
                            // double.MinValue marks an unset bound; each bound is written only
                            // when it is set.
                            if (ter.Min > double.MinValue || ter.Max > double.MinValue)
                            {
                                // Inside LimitSize, Max is placed before Min. For example, Min 600
                                // with Max unset writes a LimitSize that contains only Min "600".
                                XmlNode node27 = Doc.CreateElement("Zon2", "LimitSize", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                XmlNode node28 = Doc.CreateElement("Zon2", "Max", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                // A culture decimal comma is swapped for a point, so 0,5 becomes
                                // 0.5.
                                node28.InnerText = ter.Max.ToString().Replace(',', '.');
                                // Both values are formatted even when unset, but only a bound that
                                // is set gets appended.
                                XmlNode node29 = Doc.CreateElement("Zon2", "Min", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                node29.InnerText = ter.Min.ToString().Replace(',', '.');
                                if (ter.Max > double.MinValue)
                                    node27.AppendChild(node28);
                                if (ter.Min > double.MinValue)
                                    node27.AppendChild(node29);
                                node22.AppendChild(node27);
                            }
                            // The typed element is attached only after all of its children,
                            // including LimitSize, have been added.
                            node21.AppendChild(node22);
                            node2.AppendChild(node21);
                        }
                    }
                    // TerritorialZone is appended after the loop, so every PermittedUses element
                    // it holds is already in place.
                    node0.AppendChild(node2);
                }
                #endregion
                #region //СВЕДЕНИЯ О ДОКУМЕНТЕ, ВОЗДУШНОМ И МОРСКОМ ПРОСТРАНСТВЕ, ПРОСТРАНСТВЕ НА ПОВЕРХНОСТИ ЗЕМЛИ (ИЗВЛЕЧЕНИЕ ИЗ ГЕНПЛАНА)
                //дочерний узел "MapPlan" - Карта-план объекта недвижимости
                var node15_01 = Doc.CreateElement("MapPlan");
                // paramsDict is fetched but not read below.
                Dictionary<string, string> paramsDict = SetupParams.GetParamsDict();
                // Шифр документа
                var node15_01_01 = Doc.CreateElement("Docl3", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                // CodeDocument is always this fixed string and does not depend on any input.
                node15_01_01.InnerText = "558252000000";
                node15_01.AppendChild(node15_01_01);
                // Дата документа
                var node15_01_02 = Doc.CreateElement("Docl3", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                // The date is formatted as ISO yyyy-MM-dd, independent of culture.
                node15_01_02.InnerText = enddate.ToString("yyyy-MM-dd");
                // enddate is the only date in MapPlan. The time of day it carries is dropped by
                // the format.
                node15_01.AppendChild(node15_01_02);
                // орган, выдавший документ
                var node15_01_03 = Doc.CreateElement("Docl3", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                // The organization's short name is prefixed with ", " only when present, followed
                // by last name, first name and patronymic separated by spaces. ParentSubject must
                // not be null.
                node15_01_03.InnerText = (ki.ParentSubject.urShortName != string.Empty ? ki.ParentSubject.urShortName + ", " : string.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
                // Example: urShortName "Org" with names L, F and P gives "Org, L F P". An empty
                // short name gives "L F P".
                node15_01.AppendChild(node15_01_03);
                // Прикрепленный файл
                var node15_01_04 = Doc.CreateElement("Docl3", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                // Kind is always "02" for the MapPlan file.
                AddAttribute(Doc, node15_01_04, "Kind", "02", false);
                // The file name and GUID both come from coordGUID, so the MapPlan reference
                // matches the coordinates file produced with the same GUID.
                AddAttribute(Doc, node15_01_04, "Name", "MapPlan_" + coordGUID + ".xml", false);
                // Example: coordGUID "abc" gives Name "MapPlan_abc.xml" and GUID "abc".
                AddAttribute(Doc, node15_01_04, "GUID", coordGUID, false);
                node15_01.AppendChild(node15_01_04);
                // MapPlan follows the zone-kind element and comes before AccountNumber. Like
                // NewZones, ChangedZones and Zone, it is created without a namespace prefix.
                node0.AppendChild(node15_01);
                #endregion
                // AccountNumber is added only for target codes 202 and 302, all of which fall
                // under ChangedZones.
                if (target == "202" || target == "302")
                {
                    // AccountNumber has no namespace prefix. It is written from kpUchNumber even
                    // when that value is empty.
                    XmlNode node = Doc.CreateElement("AccountNumber");
                    node.InnerText = arrObj[0].kpUchNumber;
                    node0.AppendChild(node);
                }
                // Zone is appended last, after the MapPlan and AccountNumber children have been
                // added to it.
                Node.AppendChild(node0);
            }
            #endregion
        }
    }
}
