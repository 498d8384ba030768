/*
 * Builds one "Object" XML element describing a zone, using only the first entry of arrObj. Inside
 * it, a "Zone" element receives, in order: descriptive text fields, a Locations/Location address
 * block filled from refKLADR lookups, the optional Other and Note, and then either a SpecialZone
 * or a TerritorialZone block chosen by the zone code. The Zone element is then handed to
 * eEntity_Spatial with the coordinate GUID and changeXY flag. After Zone is attached, an Area
 * element is added as its sibling when the area is positive. Its unit depends on whether the area
 * exceeds 1000000.
 */
namespace xmlKP_v4
{
    using kiCommonType;
    using System;
    using System.Xml;

    /// <summary>
    /// XML-элемент для раздела "Зоны"
    /// </summary>
    public class eObjectZONE : BaseXML
    {
        /// <summary>
        /// Конструктор XML-элемента для раздела "Зоны"
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="coordGUID"></param>
        /// <param name="arrObj"></param>
        /// <param name="dest"></param>
        /// <param name="changeXY"></param>
        public eObjectZONE(XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY)
        {
            // Doc and Node come from BaseXML; Node becomes the Object root, and this constructor
            // never attaches it to a parent, so the caller has to insert it into the document.
            Doc = doc;
            Node = Doc.CreateElement("Object");
            //тег "Zone"
            XmlNode node0 = Doc.CreateElement("Zone");
            {
                // One variable is reused for each simple child; every CreateElement call returns a
                // fresh node, so earlier children already appended to node0 are unaffected.
                XmlNode node1;
                // дочерний узел "VellenixlDistrict"
                node1 = Doc.CreateElement("Zon2", "VellenixlDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                // Each child is created with the "Zon2" prefix bound to the zone namespace URI, so
                // the names serialize as Zon2:VellenixlDistrict and so on; the append order here
                // fixes the child order in the output.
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
                    // Every address part is derived from the single kpZoneAddress value by a
                    // separate refKLADR call, and the address elements use the "adrInp2" prefix
                    // with the address-input namespace instead of the zone one.
                    string strOkato = refKLADR.XMLOKATO(arrObj[0].kpZoneAddress);
                    XmlNode node13 = Doc.CreateElement("adrInp2", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                    node13.InnerText = strOkato;
                    // OKATO is created unconditionally but attached only when the lookup returned
                    // a non-empty string, whereas KLADR and Region below are attached even when
                    // their text is empty.
                    if (strOkato != string.Empty) node12.AppendChild(node13);
                    #endregion
                    #region //дочерний узел "KLADR"
                    string strKladr = refKLADR.XMLKLADR(arrObj[0].kpZoneAddress);
                    XmlNode node16 = Doc.CreateElement("adrInp2", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                    node16.InnerText = strKladr;
                    node12.AppendChild(node16);
                    #endregion
                    #region //дочерний узел "Region"
                    // The region lookup gets the literal "99" as its second argument along with
                    // the address.
                    string strRegion = refKLADR.XMLRegionCode(arrObj[0].kpZoneAddress, "99");
                    XmlNode node14 = Doc.CreateElement("adrInp2", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                    node14.InnerText = strRegion;
                    node12.AppendChild(node14);
                    #endregion
                    #region //дочерний узел "District"
                    KLADRLevel oln = refKLADR.XMLDistrict(arrObj[0].kpZoneAddress);
                    // District, City, UrbanDistrict, SovietVillage and Locality each appear only
                    // when their KLADRLevel has a name, so an address with only a city yields just
                    // OKATO/KLADR/Region plus City.
                    if (!oln.isEmptyName)
                    {
                        XmlNode node141 = Doc.CreateElement("adrInp2", "District", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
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
                    oln = refKLADR.XMLUrbanDistrict(arrObj[0].kpZoneAddress);
                    if (!oln.isEmptyName)
                    {
                        XmlNode node143 = Doc.CreateElement("adrInp2", "UrbanDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                        AddAttribute(Doc, node143, "Name", oln.NameLevel, false);
                        // Unlike District, City and Locality, this element takes a fixed Type of
                        // "р-н" instead of the level's TypeLevel; SovietVillage below does the
                        // same with "с/с".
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
                    // Location is attached to Locations only after all address parts are added,
                    // and Locations goes into Zone before Other and Note, which keeps that child
                    // order.
                    node11.AppendChild(node12);
                }
                node0.AppendChild(node11);
                // ДОП.ПОЛЯ
                if (arrObj[0].kpZoneOther != string.Empty)
                {
                    //дочерний узел "Other"
                    node1 = Doc.CreateElement("Zon2", "Other", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                    node1.InnerText = arrObj[0].kpZoneOther;
                    node0.AppendChild(node1);
                }
                // Other and Note are written only when their text is not empty, so either can be
                // missing from the output.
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
                // Contains is a substring test, so any code with "21802" anywhere in it, for
                // example "9921802", takes the SpecialZone branch; every other code produces a
                // TerritorialZone.
                if (strCode.Contains("21802"))
                {
                    // Two lookups by the zone Id with different file types; only the Organ of the
                    // first entry of each result is used, one for ContentRestrictions and one for
                    // ProtectedObject.
                    AllOldNumber[] allNum1 = AllOldNumber.GetOldNumber(arrObj[0].Id, ALLICFileType.cpOOPTBound);
                    AllOldNumber[] allNum2 = AllOldNumber.GetOldNumber(arrObj[0].Id, ALLICFileType.cpBINDObjPublicVellenixlCoordInfo);

                    string typeOfRestrict = "";
                    if (allNum1.Length != 0) typeOfRestrict = allNum1[0].Organ;

                    string ProtectedObject = "";
                    if (allNum2.Length != 0) ProtectedObject = allNum2[0].Organ;

                    XmlNode node2 = Doc.CreateElement("Zon2", "SpecialZone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                    XmlNode node12 = Doc.CreateElement("Zon2", "ContentRestrictions", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                    // ContentRestrictions is always written, and it is left empty when the first
                    // lookup returns no entries; ProtectedObject is omitted in that case instead.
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
                    // When GetList returns null, the TerritorialZone element is still appended,
                    // but with no PermittedUses children.
                    ALLTerritorialZone[] arr = ALLTerritorialZone.GetList(arrObj[0]);
                    if (arr != null)
                    {
                        foreach (ALLTerritorialZone ter in arr)
                        {
                            // Each territorial-zone record yields its own PermittedUses wrapper
                            // holding exactly one child element, named from TypeUse.
                            XmlNode node21 = Doc.CreateElement("Zon2", "PermittedUses", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                            // TypeUse "01" maps to PermitedPrimary and "02" to
                            // PermitedConditionally; any other value is used verbatim as the
                            // element name.
                            string nametype = ter.TypeUse;
                            if (nametype == "01") nametype = "PermitedPrimary";
                            if (nametype == "02") nametype = "PermitedConditionally";
                            XmlNode node22 = Doc.CreateElement("Zon2", nametype, "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                            XmlNode node23 = Doc.CreateElement("Zon2", "PermittedUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                            node23.InnerText = ter.Use;
                            node22.AppendChild(node23);
                            XmlNode node24 = Doc.CreateElement("Zon2", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                            // LandUse is always created from UseCodeOld but attached only when
                            // that code is non-empty; node24 is then reused as a variable for each
                            // ancillary LandUse.
                            node24.InnerText = ter.UseCodeOld;
                            if(ter.UseCodeOld != string.Empty)
                                node22.AppendChild(node24);
                            // Ancillary uses are added to the same node22 as the primary or
                            // conditional use, after its PermittedUse and LandUse.
                            if (ter.Dop != null)
                                if (ter.Dop != string.Empty)
                                {
                                    // Dop holds entries separated by '#', each one "code|use",
                                    // where code may itself be "oldCode*okso". Example:
                                    // "123*45|Shop#|Parking" gives two PermitedAncillary entries,
                                    // and only the first carries LandUse "123". An entry without
                                    // '|' gets an empty PermittedUse.
                                    string[] strA = ter.Dop.Split('#');
                                    foreach (string stra in strA)
                                    {
                                        // Empty pieces produced by consecutive or trailing '#'
                                        // separators are skipped, so "A|x##" yields one entry.
                                        if (stra != string.Empty)
                                        {
                                            string[] stra1 = stra.Split('|');
                                            XmlNode node25 = Doc.CreateElement("Zon2", "PermitedAncillary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                            XmlNode node26 = Doc.CreateElement("Zon2", "PermittedUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                            node26.InnerText = stra1.Length > 1 ? stra1[1] : string.Empty;
                                            node25.AppendChild(node26);
                                            // When the code part is empty, as in "|Parking", no
                                            // LandUse is added; the same happens for
                                            // "*45|Parking", because the part before '*' is empty.
                                            if (stra1[0] != string.Empty)
                                            {
                                                node24 = Doc.CreateElement("Zon2", "LandUse", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                                string _strCodeOld = string.Empty;
                                                string _strOKSO = string.Empty;
                                                string[] stra11 = stra1[0].Split('*');
                                                _strCodeOld = stra11[0];
                                                // The value after '*' is split off so that only the
                                                // part before it is written as LandUse.
                                                if (stra11.Length > 1) _strOKSO = stra11[1];
                                                node24.InnerText = _strCodeOld;
                                                if (_strCodeOld != string.Empty)
                                                    node25.AppendChild(node24);
                                            }
                                            node22.AppendChild(node25);
                                        }
                                    }
                                }
                            // double.MinValue marks an unset bound: LimitSize is added if either
                            // bound is set, and each of Max and Min is attached only when it is
                            // set, with Max first. For example, with Min 0.04 and Max unset, only
                            // Min is written, as "0.04".
                            if (ter.Min > double.MinValue || ter.Max > double.MinValue)
                            {
                                XmlNode node27 = Doc.CreateElement("Zon2", "LimitSize", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                XmlNode node28 = Doc.CreateElement("Zon2", "Max", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                // double.ToString() follows the current culture, so a decimal
                                // comma such as "0,04" is rewritten as "0.04".
                                node28.InnerText = ter.Max.ToString().Replace(',', '.');
                                XmlNode node29 = Doc.CreateElement("Zon2", "Min", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1");
                                node29.InnerText = ter.Min.ToString().Replace(',', '.');
                                if (ter.Max > double.MinValue)
                                    node27.AppendChild(node28);
                                if (ter.Min > double.MinValue)
                                    node27.AppendChild(node29);
                                node22.AppendChild(node27);
                            }
                            node21.AppendChild(node22);
                            // node22 goes into its PermittedUses wrapper only after its use,
                            // ancillary uses and limits are complete, and that wrapper is then
                            // added to TerritorialZone.
                            node2.AppendChild(node21);
                        }
                    }
                    node0.AppendChild(node2);
                }
                #endregion
                // eEntity_Spatial receives node0, the first object, no fourth argument, coordGUID
                // and changeXY; the created instance is not kept, and it runs after the zone-type
                // block, once the text and address children are in place.
                new eEntity_Spatial(Doc, node0, arrObj[0], null, coordGUID, changeXY);
            }
            // Zone goes under Object before the Area element, so Area comes after Zone within
            // Object.
            Node.AppendChild(node0);
            // These preformatted strings are used as they are in the square-meter branch and are
            // replaced by computed values only in the hectare branch.
            string strSQ = arrObj[0].kpSquareStr;
            string strER = arrObj[0].kpErrorStr;
            // A kpSquare of zero or less produces no Area element at all.
            if (arrObj[0].kpSquare > 0)
            {
                // The threshold is strict: exactly 1000000 still takes the AreaMeter branch. Above
                // it, the value is divided by 10000, so a kpSquare of 2500000 is written as
                // "250.00".
                if (arrObj[0].kpSquare > 1000000)
                {
                    // ToString("0.00") uses the current culture, so a decimal comma is swapped
                    // for a point.
                    strSQ = (arrObj[0].kpSquare / 10000).ToString("0.00").Replace(',', '.');
                    // The inaccuracy is scaled by the same 10000 divisor, so the area and its
                    // error stay in the same unit.
                    strER = (arrObj[0].kpError / 10000).ToString("0.00").Replace(',', '.');
                    //дочерний узел "Area"
                    XmlNode node2 = Doc.CreateElement("Area");
                    {
                        XmlNode node21;
                        //тег "AreaHectare"
                        node21 = Doc.CreateElement("AreaHectare");
                        {
                            XmlNode node22;
                            //дочерний узел "Area"
                            node22 = Doc.CreateElement("Area");
                            node22.InnerText = strSQ;
                            node21.AppendChild(node22);
                            //дочерний узел "Unit"
                            node22 = Doc.CreateElement("Unit");
                            // The unit code "059" goes with AreaHectare; the AreaMeter branch
                            // below writes "055".
                            node22.InnerText = "059";
                            node21.AppendChild(node22);
                            //дочерний узел "Inaccuracy"
                            node22 = Doc.CreateElement("Inaccuracy");
                            node22.InnerText = strER;
                            node21.AppendChild(node22);
                        }
                        node2.AppendChild(node21);
                    }
                    Node.AppendChild(node2);
                }
                else
                {
                    //дочерний узел "Area"
                    XmlNode node2 = Doc.CreateElement("Area");
                    {
                        XmlNode node21;
                        //тег "AreaMeter"
                        node21 = Doc.CreateElement("AreaMeter");
                        {
                            XmlNode node22;
                            //дочерний узел "Area"
                            node22 = Doc.CreateElement("Area");
                            // In this branch the area and inaccuracy text is taken straight from
                            // kpSquareStr and kpErrorStr, with no rounding or separator change.
                            node22.InnerText = strSQ;
                            node21.AppendChild(node22);
                            //дочерний узел "Unit"
                            node22 = Doc.CreateElement("Unit");
                            node22.InnerText = "055";
                            node21.AppendChild(node22);
                            //дочерний узел "Inaccuracy"
                            node22 = Doc.CreateElement("Inaccuracy");
                            node22.InnerText = strER;
                            node21.AppendChild(node22);
                        }
                        node2.AppendChild(node21);
                    }
                    Node.AppendChild(node2);
                }
            }
        }
    }
}
