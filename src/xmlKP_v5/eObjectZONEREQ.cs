/*
 * Builds one zone record as XML from the first item of arrObj and leaves it in Node. The wrapper
 * is NewZones for target codes 201 and 301 and ChangedZones otherwise. The first constructor
 * writes a Zone with code fields, optional text fields and an address resolved through refKLADR.
 * It then adds either a SpecialZone or a TerritorialZone, chosen by the zone code, each ending in
 * a document block dated enddate and signed from ki. The second constructor writes a shorter
 * EconomicZone. Node is created from Doc but never attached to it, so placing it is up to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace xmlKP_v5
{
    public class eObjectZONEREQ : BaseXML
    {
        /// <summary>
        /// Only arrObj[0] is read, so the array needs at least one item. The element order in the
        /// output follows the order of the AppendChild calls below.
        /// </summary>
        public eObjectZONEREQ(XmlDocument doc, 
                              String coordGUID, 
                              kiCommonType.ALLObjectInfoItem[] arrObj, 
                              String dest, 
                              bool changeXY, 
                              DateTime enddate, 
                              kiCommonType.itUserItem ki,
                              bool prMapPlan) 
        {
            Doc = doc;
            // flTargetCode decides both the wrapper name here and whether AccountNumber is written
            // at the end. For example, 302 gives ChangedZones with AccountNumber, 301 gives
            // NewZones without it, and any other code gives ChangedZones without it.
            String code = arrObj[0].FileParent.flTargetCode;
            if (code == "201" || code == "301")
            {
                Node = Doc.CreateElement("NewZones");
            }
            else
            {
                Node = Doc.CreateElement("ChangedZones");
            }
            XmlNode xnZone = Doc.CreateElement("Zone");
            // Every zone4 element is created with the same namespace URI, so all of them share one
            // prefix binding. VellenixlDistrict, CodeZone and CodeZoneDoc are always appended,
            // even when their text is empty.
            XmlNode xnCadDistrict = Doc.CreateElement("zone4", "VellenixlDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            xnCadDistrict.InnerText = arrObj[0].kpZoneVellenixlDistrict;
            xnZone.AppendChild(xnCadDistrict);
            XmlNode xnCodeZone = Doc.CreateElement("zone4", "CodeZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            xnCodeZone.InnerText = arrObj[0].kpZoneCodeXML5;
            xnZone.AppendChild(xnCodeZone);
            XmlNode xnCodeDoc = Doc.CreateElement("zone4", "CodeZoneDoc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            xnCodeDoc.InnerText = arrObj[0].kpZoneCodeDoc;
            xnZone.AppendChild(xnCodeDoc);
            XmlNode xnNumberZone = Doc.CreateElement("zone4", "NumberZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            xnNumberZone.InnerText = arrObj[0].kpZoneNumber;
            // NumberZone is left out only when the value is empty or exactly one space; two spaces
            // or other whitespace is still written. The element is created either way, and only
            // the append depends on the test.
            if (arrObj[0].kpZoneNumber!=String.Empty&arrObj[0].kpZoneNumber!=" ") xnZone.AppendChild(xnNumberZone);
            XmlNode xnIndex = Doc.CreateElement("zone4", "Index", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            xnIndex.InnerText = arrObj[0].kpZoneIndex;
            // Index, and Authority below, are tested through InnerText after it has been set, so
            // an empty source value leaves the element out.
            if (xnIndex.InnerText != String.Empty) xnZone.AppendChild(xnIndex);
            XmlNode xnAuthority = Doc.CreateElement("zone4", "Authority", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            xnAuthority.InnerText = arrObj[0].kpZoneAutority;
            if (xnAuthority.InnerText != String.Empty) xnZone.AppendChild(xnAuthority);

            // Other is only created at all when kpZoneOther has text.
            if (arrObj[0].kpZoneOther!=String.Empty)
            {
                XmlNode xnOther = Doc.CreateElement("zone4", "Other", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                xnOther.InnerText = arrObj[0].kpZoneOther;
                xnZone.AppendChild(xnOther);
            }

            // Adress -----------------------------------
            XmlNode xnLocations = Doc.CreateElement("zone4", "Locations", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            // All address parts are looked up from the same kpZoneAddress and placed in one
            // Location inside Locations. The order is OKATO, KLADR, Region, District, City,
            // UrbanDistrict, SovietVillage, Locality.
            XmlNode xnLocation = Doc.CreateElement("zone4", "Location", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            String OKATO = kiCommonType.refKLADR.XMLOKATO(arrObj[0].kpZoneAddress);
            XmlNode xnOKATO = Doc.CreateElement("adrInp6", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            xnOKATO.InnerText = OKATO;
            // OKATO is dropped when its lookup returns an empty string, while KLADR and Region
            // below are appended whatever text they get.
            if (OKATO != string.Empty) xnLocation.AppendChild(xnOKATO);

            String Kladr_Locality = kiCommonType.refKLADR.XMLKLADR(arrObj[0].kpZoneAddress);
            XmlNode xnKladr = Doc.CreateElement("adrInp6", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            xnKladr.InnerText = Kladr_Locality;
            xnLocation.AppendChild(xnKladr);

            // The Region lookup receives "99" as its second argument, and the result is appended
            // unconditionally.
            String Region = kiCommonType.refKLADR.XMLRegionCode(arrObj[0].kpZoneAddress, "99");
            XmlNode xnRegion = Doc.CreateElement("adrInp6", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            xnRegion.InnerText = Region;
            xnLocation.AppendChild(xnRegion);

            kiCommonType.KLADRLevel levDistrict = kiCommonType.refKLADR.XMLDistrict(arrObj[0].kpZoneAddress);
            // A level is written only when its lookup reports a name. It contributes Name and Type
            // attributes rather than element text.
            if (!levDistrict.isEmptyName)
            {
                XmlNode xnDistrict = Doc.CreateElement("adrInp6", "District", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, xnDistrict, "Name", levDistrict.NameLevel, false);
                AddAttribute(Doc, xnDistrict, "Type", levDistrict.TypeLevel, false);
                xnLocation.AppendChild(xnDistrict);
            }

            kiCommonType.KLADRLevel levCity = kiCommonType.refKLADR.XMLCity(arrObj[0].kpZoneAddress);
            if (!levCity.isEmptyName)
            {
                XmlNode xnCity = Doc.CreateElement("adrInp6", "City", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, xnCity, "Name", levCity.NameLevel, false);
                AddAttribute(Doc, xnCity, "Type", levCity.TypeLevel, false);
                xnLocation.AppendChild(xnCity);
            }

            kiCommonType.KLADRLevel levUrban = kiCommonType.refKLADR.XMLUrbanDistrict(arrObj[0].kpZoneAddress);
            if (!levUrban.isEmptyName)
            {
                XmlNode xnUrban = Doc.CreateElement("adrInp6", "UrbanDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, xnUrban, "Name", levUrban.NameLevel, false);
                // UrbanDistrict takes a fixed Type literal instead of the looked-up TypeLevel, as
                // does SovietVillage below.
                AddAttribute(Doc, xnUrban, "Type", "р-н", false);
                xnLocation.AppendChild(xnUrban);
            }

            kiCommonType.KLADRLevel levSoviet = kiCommonType.refKLADR.XMLSoviet(arrObj[0].kpZoneAddress);
            if (!levSoviet.isEmptyName)
            {
                XmlNode xnSoviet = Doc.CreateElement("adrInp6", "SovietVillage", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, xnSoviet, "Name", levSoviet.NameLevel, false);
                AddAttribute(Doc, xnSoviet, "Type", "с/с", false);
                xnLocation.AppendChild(xnSoviet);
            }

            kiCommonType.KLADRLevel levLocation = kiCommonType.refKLADR.XMLLocation(arrObj[0].kpZoneAddress);
            if (!levLocation.isEmptyName)
            {
                XmlNode xnLocation2 = Doc.CreateElement("adrInp6", "Locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(Doc, xnLocation2, "Name", levLocation.NameLevel, false);
                AddAttribute(Doc, xnLocation2, "Type", levLocation.TypeLevel, false);
                xnLocation.AppendChild(xnLocation2);
            }

            xnLocations.AppendChild(xnLocation);
            xnZone.AppendChild(xnLocations);

            XmlNode xnNote = Doc.CreateElement("zone4", "Note", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            xnNote.InnerText = arrObj[0].kpZoneNote;
            // Note sits after Locations and before the zone-kind block that follows.
            if (arrObj[0].kpZoneNote != String.Empty) xnZone.AppendChild(xnNote);
            
            String KodZone = arrObj[0].kpZoneCode;
            // This is a substring test, so any kpZoneCode that contains either fragment takes the
            // SpecialZone branch, even with extra characters around it. Every other code builds a
            // TerritorialZone.
            if (KodZone.Contains("21802") || KodZone.Contains("21803"))
            {
                // Both lookups use the item Id but different file types. Only the first entry's
                // Organ is used from each, and an empty result leaves an empty string.
                kiCommonType.AllOldNumber[] dop = kiCommonType.AllOldNumber.GetOldNumber(arrObj[0].Id, kiCommonType.ALLICFileType.kpZones);
                kiCommonType.AllOldNumber[] prm = kiCommonType.AllOldNumber.GetOldNumber(arrObj[0].Id, kiCommonType.ALLICFileType.EncumbranceSP);
                String dopstr = "";
                if (dop.Length != 0) dopstr = dop[0].Organ;
                String prmstr = "";
                if (prm.Length != 0) prmstr = prm[0].Organ;
                XmlNode xnSpecialZone = Doc.CreateElement("SpecialZone");
                XmlNode xnContentRestrictions = Doc.CreateElement("zone4", "ContentRestrictions", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                xnContentRestrictions.InnerText = dopstr;
                // ContentRestrictions is always appended, possibly with empty text.
                // ProtectedObject is added only when the second lookup yielded an Organ.
                xnSpecialZone.AppendChild(xnContentRestrictions);
                if (prmstr != string.Empty)
                {
                    XmlNode xnProtectedObject = Doc.CreateElement("zone4", "ProtectedObject", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                    xnProtectedObject.InnerText = prmstr;
                    xnSpecialZone.AppendChild(xnProtectedObject);
                }
                kiCommonType.ALLTerritorialZone[] prmls = kiCommonType.ALLTerritorialZone.GetList(arrObj[0]);
                // An empty list adds no Culturals element. Each entry writes Use, TypeUse and
                // UseCode in that order as Name, VellenixlNumber and Category.
                if (prmls.Length != 0)
                {
                    XmlNode xnCulturals = Doc.CreateElement("zone4", "Culturals", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                    foreach (kiCommonType.ALLTerritorialZone elem in prmls)
                    {
                        XmlNode xnCultural = Doc.CreateElement("zone4", "Cultural", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        XmlNode xnKGIdentifier = Doc.CreateElement("zone4", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        xnKGIdentifier.InnerText = elem.Use;
                        xnCultural.AppendChild(xnKGIdentifier);
                        XmlNode xnClassName = Doc.CreateElement("zone4", "VellenixlNumber", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        xnClassName.InnerText = elem.TypeUse;
                        xnCultural.AppendChild(xnClassName);
                        XmlNode xnCipherClassification = Doc.CreateElement("zone4", "Category", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        xnCipherClassification.InnerText = elem.UseCode;
                        xnCultural.AppendChild(xnCipherClassification);

                        xnCulturals.AppendChild(xnCultural);
                    }
                    xnSpecialZone.AppendChild(xnCulturals);
                }
                // SpecialZone is attached to Zone before its document block is added. Because
                // XmlNode children are held by reference, the later append still appears in the
                // output, after Culturals.
                xnZone.AppendChild(xnSpecialZone);
                // prMapPlan picks the document block. False writes MapPlan with a MapPlan_ file
                // name; true writes Territory with a TerritoryToGKN_ file name and a different
                // CodeDocument value.
                if (!prMapPlan)
                {
                    XmlNode xnMapPlan = Doc.CreateElement("MapPlan");
                    Dictionary<string, string> dict = kiCommonType.SetupParams.GetParamsDict();
                    XmlNode xnCodeDoc2 = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    xnCodeDoc2.InnerText = "558252000000";
                    XmlNode xnDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    xnDate.InnerText = enddate.ToString("yyyy-MM-dd");
                    XmlNode xnIssueOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    // IssueOrgan joins the organisation short name, if any, with the user's full
                    // name. A short name Org and names L, F, P give "Org, L F P"; with no short
                    // name the result is "L F P".
                    xnIssueOrgan.InnerText = (ki.ParentSubject.urShortName != String.Empty ? ki.ParentSubject.urShortName + ", " : String.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
                    XmlNode xnAppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    // Kind is "02" in every AppliedFile written by this class.
                    AddAttribute(Doc, xnAppliedFile, "Kind", "02", false);
                    // The file name is built from coordGUID and the GUID attribute carries the
                    // same value, so the two always agree within one call.
                    AddAttribute(Doc, xnAppliedFile, "Name", "MapPlan_" + coordGUID + ".xml", false);
                    AddAttribute(Doc, xnAppliedFile, "GUID", coordGUID, false);
                    xnMapPlan.AppendChild(xnCodeDoc2);
                    xnMapPlan.AppendChild(xnDate);
                    xnMapPlan.AppendChild(xnIssueOrgan);
                    xnMapPlan.AppendChild(xnAppliedFile);
                    xnSpecialZone.AppendChild(xnMapPlan);
                }
                else
                {
                    XmlNode xnTerritory = Doc.CreateElement("Territory");
                    Dictionary<string, string> dict = kiCommonType.SetupParams.GetParamsDict();
                    XmlNode xnCodeDoc2 = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    xnCodeDoc2.InnerText = "558273000000";
                    XmlNode xnDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    xnDate.InnerText = enddate.ToString("yyyy-MM-dd");
                    XmlNode xnIssueOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    xnIssueOrgan.InnerText = (ki.ParentSubject.urShortName != String.Empty ? ki.ParentSubject.urShortName + ", " : String.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
                    XmlNode xnAppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                    AddAttribute(Doc, xnAppliedFile, "Kind", "02", false);
                    AddAttribute(Doc, xnAppliedFile, "Name", "TerritoryToGKN_" + coordGUID + ".xml", false);
                    AddAttribute(Doc, xnAppliedFile, "GUID", coordGUID, false);
                    xnTerritory.AppendChild(xnCodeDoc2);
                    xnTerritory.AppendChild(xnDate);
                    xnTerritory.AppendChild(xnIssueOrgan);
                    xnTerritory.AppendChild(xnAppliedFile);
                    xnSpecialZone.AppendChild(xnTerritory);
                }
            }
            else
            {
                XmlNode xnTZone = Doc.CreateElement("TerritorialZone");

                kiCommonType.dictTypeUse dtu = new kiCommonType.dictTypeUse();
                kiCommonType.dictUseZoneNew dudp = new kiCommonType.dictUseZoneNew();

                kiCommonType.ALLTerritorialZone[] prmtz = kiCommonType.ALLTerritorialZone.GetList(arrObj[0]);
                // Each zone entry becomes its own PermittedUses wrapper holding one child, so
                // three entries give three PermittedUses elements.
                if (prmtz != null)
                {
                    foreach (kiCommonType.ALLTerritorialZone elem in prmtz)
                    {
                        XmlNode xnUses = Doc.CreateElement("zone4", "PermittedUses", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        String suse = elem.TypeUse;
                        // TypeUse values 01 and 02 are mapped to element names. Any other value is
                        // used as the element's local name unchanged.
                        if (suse == "01") suse = "PermitedPrimary";
                        if (suse == "02") suse = "PermitedConditionally";
                        XmlNode xnType = Doc.CreateElement("zone4", suse, "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");


                        XmlNode xnUse = Doc.CreateElement("zone4", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                        xnUse.InnerText = elem.UseCodeNew;
                        // LandUse is appended only when UseCodeNew has a value, though its text is
                        // set before the check either way.
                        if (elem.UseCodeNew != string.Empty) xnType.AppendChild(xnUse);
                        if (elem.Dop != null)
                            if (elem.Dop != string.Empty)
                            {
                                // Dop holds entries separated by '#', and each entry is split on
                                // '|'. Only the first field is read; it is split again on '*', and
                                // the part after '*' becomes the LandUse text. For "A*B|C#D", the
                                // first entry gives a PermitedAncillary with LandUse B, while "D"
                                // has no '*' and gives an empty PermitedAncillary.
                                String[] arrDop = elem.Dop.Split(new Char[] { '#' });
                                foreach (String str in arrDop)
                                {
                                    // Empty entries, such as those from a trailing '#', are
                                    // skipped. A non-empty entry always adds a PermitedAncillary,
                                    // even when no LandUse ends up inside it.
                                    if (str != string.Empty)
                                    {
                                        String[] arrStr = str.Split(new Char[] { '|' });

                                        XmlNode xnPermitedAncillary = Doc.CreateElement("zone4", "PermitedAncillary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");

                                        if (arrStr[0] != string.Empty)
                                        {
                                            XmlNode xnDopType2 = Doc.CreateElement("zone4", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                                            String dop_code = string.Empty;
                                            String use = string.Empty;
                                            String[] arrDopStr2 = arrStr[0].Split(new Char[] { '*' });
                                            dop_code = arrDopStr2[0];
                                            if (arrDopStr2.Length > 1) use = arrDopStr2[1];
                                            xnDopType2.InnerText = use;
                                            if (use!=string.Empty) xnPermitedAncillary.AppendChild(xnDopType2);
                                        }
                                        xnType.AppendChild(xnPermitedAncillary);
                                    }
                                }
                            }
                        // double.MinValue marks an absent bound. LimitSize is written when at
                        // least one bound is set, and it holds only the bounds that are set, Max
                        // before Min.
                        if (elem.Min > double.MinValue || elem.Max > double.MinValue)
                        {
                            XmlNode xnlimitSize = Doc.CreateElement("zone4", "LimitSize", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            XmlNode xnMax = Doc.CreateElement("zone4", "Max", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            // ToString uses the current culture, so any comma decimal separator is
                            // swapped for a dot: 2.5 formatted as "2,5" is written as "2.5".
                            xnMax.InnerText = elem.Max.ToString().Replace(',', '.');
                            XmlNode xnMin = Doc.CreateElement("zone4", "Min", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
                            xnMin.InnerText = elem.Min.ToString().Replace(',', '.');
                            if (elem.Max > double.MinValue) xnlimitSize.AppendChild(xnMax);
                            if (elem.Min > double.MinValue) xnlimitSize.AppendChild(xnMin);
                            xnType.AppendChild(xnlimitSize);
                        }

                        xnUses.AppendChild(xnType);

                        xnTZone.AppendChild(xnUses);
                    }
                }
                // A TerritorialZone always ends in a MapPlan block with the MapPlan_ file name,
                // whatever prMapPlan holds.
                XmlNode xnMapPlan = Doc.CreateElement("MapPlan");
                Dictionary<string, string> dict = kiCommonType.SetupParams.GetParamsDict();
                XmlNode xnCodeDoc2 = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                xnCodeDoc2.InnerText = "558252000000";
                XmlNode xnDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                xnDate.InnerText = enddate.ToString("yyyy-MM-dd");
                XmlNode xnIssueOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                xnIssueOrgan.InnerText = (ki.ParentSubject.urShortName != String.Empty ? ki.ParentSubject.urShortName + ", " : String.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
                XmlNode xnAppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                AddAttribute(Doc, xnAppliedFile, "Kind", "02", false);
                AddAttribute(Doc, xnAppliedFile, "Name", "MapPlan_" + coordGUID + ".xml", false);
                AddAttribute(Doc, xnAppliedFile, "GUID", coordGUID, false);
                xnMapPlan.AppendChild(xnCodeDoc2);
                xnMapPlan.AppendChild(xnDate);
                xnMapPlan.AppendChild(xnIssueOrgan);
                xnMapPlan.AppendChild(xnAppliedFile);
                xnTZone.AppendChild(xnMapPlan);
                xnZone.AppendChild(xnTZone);
            }

            // AccountNumber is the last child of Zone, after the SpecialZone or TerritorialZone
            // block.
            if (code == "202" || code == "302")
            {
                XmlNode xnAccountNumber = Doc.CreateElement("AccountNumber");
                xnAccountNumber.InnerText = arrObj[0].kpUchNumber;
                xnZone.AppendChild(xnAccountNumber);
            }
            Node.AppendChild(xnZone);
        }

        /// <summary>
        /// This overload writes an EconomicZone with the three code fields, then a Desc document
        /// block, then AccountNumber for target codes 202 and 302. It writes no address, note,
        /// special-zone data or permitted uses, and its wrapper follows the same 201/301 rule as
        /// the first constructor.
        /// </summary>
        public eObjectZONEREQ(XmlDocument doc,
                              String coordGUID,
                              kiCommonType.ALLObjectInfoItem[] arrObj,
                              String dest,
                              bool changeXY,
                              DateTime enddate,
                              kiCommonType.itUserItem ki,
                              bool prMapPlan, bool economic)
        {
            Doc = doc;
            String code = arrObj[0].FileParent.flTargetCode;
            if (code == "201" || code == "301")
            {
                Node = Doc.CreateElement("NewZones");
            }
            else
            {
                Node = Doc.CreateElement("ChangedZones");
            }
            XmlNode xnZone = Doc.CreateElement("EconomicZone");
            XmlNode xnCadDistrict = Doc.CreateElement("zone4", "VellenixlDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            xnCadDistrict.InnerText = arrObj[0].kpZoneVellenixlDistrict;
            xnZone.AppendChild(xnCadDistrict);
            XmlNode xnCodeZone = Doc.CreateElement("zone4", "CodeZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            xnCodeZone.InnerText = arrObj[0].kpZoneCodeXML5;
            xnZone.AppendChild(xnCodeZone);
            XmlNode xnCodeDoc = Doc.CreateElement("zone4", "CodeZoneDoc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2");
            xnCodeDoc.InnerText = arrObj[0].kpZoneCodeDoc;
            xnZone.AppendChild(xnCodeDoc);
            // Desc holds the same CodeDocument, Date, IssueOrgan and AppliedFile sequence as the
            // document blocks of the first constructor. It has its own CodeDocument value and
            // always uses the TerritoryToGKN_ file name prefix.
            XmlNode xnDesc = Doc.CreateElement("Desc");
            Dictionary<string, string> dict = kiCommonType.SetupParams.GetParamsDict();
            XmlNode xnCodeDoc2 = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            xnCodeDoc2.InnerText = "558286000000";
            XmlNode xnDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            xnDate.InnerText = enddate.ToString("yyyy-MM-dd");
            XmlNode xnIssueOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            xnIssueOrgan.InnerText = (ki.ParentSubject.urShortName != String.Empty ? ki.ParentSubject.urShortName + ", " : String.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName;
            XmlNode xnAppliedFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            AddAttribute(Doc, xnAppliedFile, "Kind", "02", false);
            AddAttribute(Doc, xnAppliedFile, "Name", "TerritoryToGKN_" + coordGUID + ".xml", false);
            AddAttribute(Doc, xnAppliedFile, "GUID", coordGUID, false);
            xnDesc.AppendChild(xnCodeDoc2);
            xnDesc.AppendChild(xnDate);
            xnDesc.AppendChild(xnIssueOrgan);
            xnDesc.AppendChild(xnAppliedFile);
            xnZone.AppendChild(xnDesc);
            if (code == "202" || code == "302")
            {
                XmlNode xnAccountNumber = Doc.CreateElement("AccountNumber");
                xnAccountNumber.InnerText = arrObj[0].kpUchNumber;
                xnZone.AppendChild(xnAccountNumber);
            }
            Node.AppendChild(xnZone);
        }
    }
}
