/*
 * Reads the properties of a registry object from XML nodes in several schema generations
 * (2010-2014, 2010-2015, 2017 and 2018) and turns them into flat values and kiCommonType items.
 * The address readers fold an address into one string of sixteen '#'-separated fields, and a part
 * that has both a name and a type is written as name%type. The encumbrance readers return their
 * fields through out parameters and pass a nested Document child to _GetDocObject2015, which
 * registers a document through ALLDocInfoItem.Add. The part readers walk the part elements and
 * gather what each format offers (area, encumbrance, geometry) through the other readers, then
 * build an ALLObjPartInfoItem and add its outline with _RegionToListPart2015. The point readers
 * build an actListRegion of regions, contours and points, and keep four parallel lists per
 * contour.
 */
using System;
using System.Security.Cryptography;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Globalization;


namespace velriTo
{
    public partial class XMLImport
    {

        //
        /// <summary>
        /// Метод для получения адреса ОНа для 05 формата 2018
        /// </summary>
        private void _GetLocationObject2018(XmlNode xn, out string address, out bool prplace)
        {
            // The out values are set first so that every path leaves address and prplace assigned;
            // address is rebuilt in full after the loop from the locals below.
            address = String.Empty;
            // Nothing in this method assigns PostIndex, so the sixteenth field of the result is
            // always empty for the 2018 format.
            string PostIndex = String.Empty;
            string CountryCode = String.Empty;
            string OKATO = String.Empty;
            string KLADR = String.Empty;
            // This reader never sets prplace, so it stays false, unlike _GetAdressBuilding2015,
            // which takes it from AddressOrLocation.
            prplace = false;
            // Field order of the result is KLADR, OKATO, region, district, city, urban district,
            // soviet village, locality, street, level 1, level 2, level 3, apartment, other, note,
            // postal index. The fields that pair a name with a type start as "%", and the rest
            // start empty, so with no address node at all the result is
            // "##%#%#%###%#%#%#%#%#%###", which holds fifteen '#' separators.
            string Region = "%";
            string District = "%";
            string City = "%";
            string UrbanDistrict = "";
            string SovietVillage = "";
            string Locality = "%";
            string Street = "%";
            string Level1 = "%";
            string Level2 = "%";
            string Level3 = "%";
            string Apartment = "%";
            string Other = "";
            string Note = "";
            string ReadableAddress = "";
            //
            foreach (XmlNode x in xn.ChildNodes)
            {
                // address_fias                                
                if (x.Name == "address")
                {
                    // Only the children of an "address" child of xn are read and anything else
                    // under xn is ignored. When several address_fias elements appear, the last one
                    // sets every field it reads.
                    foreach (XmlNode x1 in x.ChildNodes)
                    {
                        if (x1.Name == "address_fias")
                        {
                            // Paths are relative to address_fias. '#' separates the fields of the
                            // result, so in the texts copied here it is swapped for '№', which
                            // keeps one value from splitting into two fields.
                            OKATO = GetTextNode(x1, "level_settlement/okato").Replace("#", "№");
                            KLADR = GetTextNode(x1, "level_settlement/kladr").Replace("#", "№");
                            // The region is a lookup of level_settlement/region/code in
                            // dictSubject08 rather than a name from the file, so the stored value
                            // is whatever GetValueByCode returns for that code.
                            Region = new kiCommonType.dictSubject08().GetValueByCode(GetTextNode(x1, "level_settlement/region/code"));
                            // Name and type are joined by '%': a district named "Central" of type
                            // "district" gives "Central%district". City, locality, street, the
                            // three levels and the apartment follow the same pattern.
                            District = GetTextNode(x1, "level_settlement/district/name_district").Replace("#", "№") + "%" + GetTextNode(x1, "level_settlement/district/type_district");
                            City = GetTextNode(x1, "level_settlement/city/name_city").Replace("#", "№") + "%" + GetTextNode(x1, "level_settlement/city/type_city");
                            Locality = GetTextNode(x1, "level_settlement/locality/name_locality").Replace("#", "№") + "%" + GetTextNode(x1, "level_settlement/locality/type_locality");
                            // Urban district and soviet village keep the name only, with no '%'
                            // and no type.
                            UrbanDistrict = GetTextNode(x1, "level_settlement/urban_district/name_urban_district").Replace("#", "№");
                            SovietVillage = GetTextNode(x1, "level_settlement/soviet_village/name_soviet_village").Replace("#", "№");
                            // Street, the three levels, the apartment and other come from
                            // detailed_level, and the settlement parts above come from
                            // level_settlement.
                            Street = GetTextNode(x1, "detailed_level/street/name_street").Replace("#", "№") + "%" + GetTextNode(x1, "detailed_level/street/type_street");
                            Level1 = GetTextNode(x1, "detailed_level/level1/name_level1").Replace("#", "№") + "%" + GetTextNode(x1, "detailed_level/level1/type_level1");
                            Level2 = GetTextNode(x1, "detailed_level/level2/name_level2").Replace("#", "№") + "%" + GetTextNode(x1, "detailed_level/level2/type_level2");
                            Level3 = GetTextNode(x1, "detailed_level/level3/name_level3").Replace("#", "№") + "%" + GetTextNode(x1, "detailed_level/level3/type_level3");
                            Apartment = GetTextNode(x1, "detailed_level/apartment/name_apartment").Replace("#", "№") + "%" + GetTextNode(x1, "detailed_level/apartment/type_apartment");
                            Other = GetTextNode(x1, "detailed_level/other").Replace("#", "№");
                        }


                        if (x1.Name == "note")
                        {
                            Note = x1.InnerText;
                        }
                        if (x1.Name == "readable_address")
                        {
                            Note = x1.InnerText;
                        }
                    }
                }
            }
            //
            address = KLADR + "#" + OKATO + "#" + Region + "#" + District + "#" + City + "#" + UrbanDistrict + "#" + SovietVillage + "#" + Locality + "#" + Street + "#" + Level1 + "#" + Level2 + "#" + Level3 + "#" + Apartment + "#" + Other + "#" + Note + "#" + PostIndex;
        }

        //
        /// <summary>
        /// Метод для получения адреса ОНа для 05 формата 2010-2015
        /// </summary>
        private void _GetAdressBuilding2015(XmlNode xn, out string address, out bool prplace)
        {
            // Builds the same sixteen-field string as _GetLocationObject2018 with the same '%'
            // defaults, but from the flat 2010-2015 layout, where each address part is a direct
            // child of xn and keeps its name and type in attributes.
            address = string.Empty;
            // prplace becomes true only when an AddressOrLocation attribute is present and equals
            // "0". Any other value, or no attribute, leaves it false.
            prplace = false;
            string OKATO = "";
            string KLADR = "";
            string Region = "%";
            string District = "%";
            string City = "%";
            string UrbanDistrict = "";
            string SovietVillage = "";
            string Locality = "%";
            string Street = "%";
            string Level1 = "%";
            string Level2 = "%";
            string Level3 = "%";
            string Apartment = "%";
            string Other = "";
            string Note = "";
            string PostalCode = "";
            //
            if (xn.Attributes["AddressOrLocation"] != null) prplace = xn.Attributes["AddressOrLocation"].Value == "0";
            //
            foreach (XmlNode x in xn.ChildNodes)
            {
                // Child names are matched by substring (Contains), not by equality. A name such as
                // "UrbanDistrict" would also meet the "District" test, so it is excluded there;
                // otherwise whichever assignment runs last for a field wins.
                if (x.Name.Contains("Region")) { Region = new kiCommonType.dictSubject08().GetValueByCode(x.InnerText); }
                //
                if (x.Name.Contains("District") && !x.Name.Contains("UrbanDistrict")) District = x.Attributes["Name"].Value.Replace("#", "№") + "%" + x.Attributes["Type"].Value;
                // Name and Type are read through the attribute indexer and .Value, so a matching
                // child that lacks either attribute throws NullReferenceException and stops the
                // whole address read. The same holds for the Value and Type reads below.
                if (x.Name.Contains("City")) City = x.Attributes["Name"].Value.Replace("#", "№") + "%" + x.Attributes["Type"].Value;
                // As in the 2018 reader, urban district and soviet village keep only the Name
                // attribute.
                if (x.Name.Contains("UrbanDistrict")) UrbanDistrict = x.Attributes["Name"].Value.Replace("#", "№");
                if (x.Name.Contains("SovietVillage")) SovietVillage = x.Attributes["Name"].Value.Replace("#", "№");
                if (x.Name.Contains("Locality")) Locality = x.Attributes["Name"].Value.Replace("#", "№") + "%" + x.Attributes["Type"].Value;
                if (x.Name.Contains("Street")) Street = x.Attributes["Name"].Value.Replace("#", "№") + "%" + x.Attributes["Type"].Value;
                // The levels and the apartment take their text from the Value attribute rather
                // than Name. For example, Value="12" Type="d" gives "12%d".
                if (x.Name.Contains("Level1")) Level1 = x.Attributes["Value"].Value.Replace("#", "№") + "%" + x.Attributes["Type"].Value;
                if (x.Name.Contains("Level2")) Level2 = x.Attributes["Value"].Value.Replace("#", "№") + "%" + x.Attributes["Type"].Value;
                if (x.Name.Contains("Level3")) Level3 = x.Attributes["Value"].Value.Replace("#", "№") + "%" + x.Attributes["Type"].Value;
                if (x.Name.Contains("Apartment")) Apartment = x.Attributes["Value"].Value.Replace("#", "№") + "%" + x.Attributes["Type"].Value;
                // Other and Note come from the element text, not from attributes.
                if (x.Name.Contains("Other")) Other = x.InnerText.Replace("#", "№");
                if (x.Name.Contains("Note")) Note = x.InnerText.Replace("#", "№");
                //
                if (x.Name.Contains("OKATO")) OKATO = x.InnerText.Replace("#", "№");
                // KLADR and OKATO text fill the first two fields of the result.
                if (x.Name.Contains("KLADR")) KLADR = x.InnerText.Replace("#", "№");
                //
                if (x.Name.Contains("PostalCode")) PostalCode = x.InnerText.Replace("#", "№");

            }
            // Unlike the 2018 reader, the last field is filled here, from PostalCode. Any part
            // absent from the file keeps its default from above.
            address = KLADR + "#" + OKATO + "#" + Region + "#" + District + "#" + City + "#" + UrbanDistrict + "#" + SovietVillage + "#" + Locality + "#" + Street + "#" + Level1 + "#" + Level2 + "#" + Level3 + "#" + Apartment + "#" + Other + "#" + Note + "#" + PostalCode;
        }

        //
        /// <summary>
        /// Метод для получения категории земли 
        /// </summary>
        private void _GetCategoryObject2015(XmlNode xn, out string pCategory, out string pDocCategory)
        {
            // The whole text of xn is taken as the category, including the text of any nested
            // elements. The document category is always returned empty.
            pCategory = xn.InnerText;
            pDocCategory = string.Empty;
        }

        //
        /// <summary>
        /// Метод для получения использования ОН согласно формату 2010-2015
        /// </summary>
        private void _GetUsedObject2015(XmlNode xn, out string pUsedDoc, out string pUsedFact)
        {
            // Both outputs start empty and stay empty when their attributes are missing.
            pUsedDoc = string.Empty;
            pUsedFact = string.Empty;
            if (xn.Attributes["ByDoc"] != null) pUsedDoc = xn.Attributes["ByDoc"].Value;
            // The factual use prefers Utilization. LandUse is read only when Utilization is
            // absent, so a node that carries both gives the Utilization value.
            if (xn.Attributes["Utilization"] != null) pUsedFact = xn.Attributes["Utilization"].Value;
            else if (xn.Attributes["LandUse"] != null) pUsedFact = xn.Attributes["LandUse"].Value;
        }

        //
        // Метод для получения Использования ОН в формате 2010-2014  
        private void _GetUsedObject2014(XmlNode xn, out string pByDoc, out string pKind)
        {
            // Follows the same pattern as _GetUsedObject2015 for the older layout: ByDoc and Kind
            // each come from the attribute of that name, or stay empty.
            pByDoc = string.Empty;
            pKind = string.Empty;
            if (xn.Attributes["ByDoc"] != null) pByDoc = xn.Attributes["ByDoc"].Value;
            if (xn.Attributes["Kind"] != null) pKind = xn.Attributes["Kind"].Value;
        }

        // Документ в формате 2010-2015
        // Получение информации о Документе для ЗУ и ОКС.
        private void _GetDocObject2015(XmlNode xn, out long docid, kiCommonType.ALLObjectInfoItem ooo)
        {

            // Each field of the document starts empty, and the date starts at DateTime.MinValue,
            // so a missing child reaches ALLDocInfoItem.Add as an empty string or as MinValue.
            string docCode = string.Empty;
            string docName = string.Empty;
            string docSeries = string.Empty;
            string docNumber = string.Empty;
            System.DateTime docDate = System.DateTime.MinValue;
            string docOrgan = string.Empty;
            // These readers use int.MinValue as the unset value for ids, and the long out
            // parameter takes it by widening.
            docid = int.MinValue;
            foreach (XmlNode xnCh in xn.ChildNodes)
            {
                // Children are matched by substring in this order, and more than one test can hit
                // the same child: a child whose name contains both "Code" and "Name" is stored in
                // both fields.
                if (xnCh.Name.Contains("Code")) docCode = xnCh.InnerText;
                if (xnCh.Name.Contains("Name")) docName = xnCh.InnerText;
                if (xnCh.Name.Contains("Series")) docSeries = xnCh.InnerText;
                if (xnCh.Name.Contains("Number")) docNumber = xnCh.InnerText;
                // Convert.ToDateTime parses with the current culture and throws FormatException on
                // text it cannot read. That ends the whole call, and none of the other children
                // carries such a check.
                if (xnCh.Name.Contains("Date")) docDate = System.Convert.ToDateTime(xnCh.InnerText);
                if (xnCh.Name.Contains("IssueOrgan")) docOrgan = xnCh.InnerText;
            }
            // The document is registered under ooo.FileParent. GetCodeDocument turns the code from
            // the file into the program's own code, and the literal arguments are the same for
            // every document this method reads.
            kiCommonType.ALLDocInfoItem.Add(ooo.FileParent, 1, docName, int.MinValue, docOrgan, docNumber, docSeries, docDate, System.DateTime.MinValue, 1, string.Empty, false, kiCommonType.ALLDocInfoItem.GetCodeDocument(docCode), string.Empty, System.DateTime.MinValue, System.DateTime.MinValue, false, false, false, true, false, false, false, false, false, false, true);
        }

        // Обременения в формате 2010-2015
        // Получение информации об Обременении для зу и оксов
        private void _GetEncumbrancesObject2015(XmlNode xn, out string name, out string type, out string accnum, out string cadnumres, out long docid, kiCommonType.ALLObjectInfoItem ooo)
        {
            //
            string docQQQQ = string.Empty;
            // All four strings start empty, so an encumbrance that lacks one of the children
            // returns "" for it.
            cadnumres = accnum = type = name = string.Empty;
            docid = int.MinValue;
            foreach (XmlNode xnCh in xn.ChildNodes)
            {
                // Names here must match exactly, unlike the substring tests in _GetDocObject2015.
                if (xnCh.Name == "Name") name = xnCh.InnerText;
                if (xnCh.Name == "Type") type = xnCh.InnerText;
                if (xnCh.Name == "AccountNumber") accnum = xnCh.InnerText;
                // The 2015 schema spells this element without an underscore. The 2014 readers
                // below look for "VellenixlNumber_Restriction".
                if (xnCh.Name == "VellenixlNumberRestriction") cadnumres = xnCh.InnerText;
                // A Document child both registers a document through _GetDocObject2015 and sets
                // docid. If several are present, each one is registered and the last one gives
                // docid.
                if (xnCh.Name == "Document") _GetDocObject2015(xnCh, out docid, ooo);
            }
        }

        // Обременения в формате 2010-2014
        // Получение информации о Обременении для зу и окса
        private void _GetEncumbrancesObject2014(XmlNode xn, out string name, out string type, out string accnum, out string cadnumres, out long docid, kiCommonType.ALLObjectInfoItem ooo)
        {
            //
            string docQQQQ = string.Empty;
            // Reads the same four fields and document as _GetEncumbrancesObject2015, from the
            // direct children of a single 2010-2014 Encumbrance element.
            cadnumres = accnum = type = name = string.Empty;
            docid = int.MinValue;
            foreach (XmlNode xnCh in xn.ChildNodes)
            {
                if (xnCh.Name == "Name") name = xnCh.InnerText;
                if (xnCh.Name == "Type") type = xnCh.InnerText;
                if (xnCh.Name == "AccountNumber") accnum = xnCh.InnerText;
                if (xnCh.Name == "VellenixlNumber_Restriction") cadnumres = xnCh.InnerText;
                if (xnCh.Name == "Document") _GetDocObject2015(xnCh, out docid, ooo);
            }
        }
        // Обременения в формате 2010-2014
        // Получение информации о множественном обременении для зу и окса
        private void _GetEncumbrancesObjects2014(XmlNode xn, out string name, out string type, out string accnum, out string cadnumres, out long docid, kiCommonType.ALLObjectInfoItem ooo)
        {
            //
            string docQQQQ = string.Empty;
            // The out values start as empty strings and int.MinValue, so they are assigned even
            // when the loop finds nothing.
            cadnumres = accnum = type = name = string.Empty;
            docid = int.MinValue;
            // Only the first child of the Encumbrances element is read, so a list of several
            // encumbrances yields the fields of the first one. If the element has no children,
            // ChildNodes[0] is null and reading its ChildNodes throws NullReferenceException.
            foreach (XmlNode xnCh in xn.ChildNodes[0].ChildNodes)
            {
                if (xnCh.Name == "Name") name = xnCh.InnerText;
                if (xnCh.Name == "Type") type = xnCh.InnerText;
                if (xnCh.Name == "AccountNumber") accnum = xnCh.InnerText;
                if (xnCh.Name == "VellenixlNumber_Restriction") cadnumres = xnCh.InnerText;
                if (xnCh.Name == "Document") _GetDocObject2015(xnCh, out docid, ooo);
            }
        }
        // Получение информации о Части ОНа в формате 2010-2015
        private void _GetPartsBuilding2015(XmlNode xn, kiCommonType.ALLObjectInfoItem Obj, kiCommonType.ALLFileInfoItem curZUDFile)
        {
            // Parts
            foreach (XmlNode xnCh in xn.ChildNodes)
            {

                // SubBuilding_
                if (xnCh.Name == "SubBuilding")
                {
                    // NumberRecord is required: without it the indexer gives null and .Value
                    // throws NullReferenceException.
                    String SubBuildingNum = xnCh.Attributes["NumberRecord"].Value;
                    string Notise = string.Empty;
                    string EncumbranceName = string.Empty;
                    string EncumbranceType = string.Empty;
                    string EncumbranceAccountNumber = string.Empty;
                    string EncumbranceVellenixlNumberRestriction = string.Empty;
                    // Длинна делаиметра
                    double parvAreaUchPerimetr = double.MinValue;
                    // Площадь
                    double parvArea = double.MinValue;
                    // Вес доли 
                    double partWeightShareValue = double.MinValue;
                    // 
                    allCommonTypeObmen.actListRegion actListOutside = null;
                    // Building parts read no Encumbrance element, so DocID reaches the part
                    // constructor as int.MinValue.
                    long DocID = int.MinValue;
                    foreach (XmlNode xnChCh in xnCh.ChildNodes)
                    {
                        // Area is taken straight from the element text here. The parcel readers
                        // instead hand Area to _GetAreaObject2015.
                        if (xnChCh.Name == "Area")
                        {
                            parvArea = System.Convert.ToDouble(xnChCh.InnerText, CultureInfo.InvariantCulture);
                        }
                        if (xnChCh.Name == "EntitySpatial")
                        {
                            // If several EntitySpatial children exist, the last one read supplies
                            // the outline.
                            actListOutside = _GetPointObject2015(xnChCh);
                        }
                    }
                    // Compared with the parcel readers' calls, the encumbrance-name position gets
                    // "-", the encumbrance-type position gets "05", the weight share is
                    // double.MinValue and the last flag is false.
                    kiCommonType.ALLObjPartInfoItem ooPP = new kiCommonType.ALLObjPartInfoItem(Obj, SubBuildingNum, parvArea, "-", int.MinValue, double.MinValue, string.Empty, string.Empty, Notise, false, DocID, "05", string.Empty, string.Empty, false, false);
                    // The outline is added only when an EntitySpatial child was found. Only its
                    // objRegion list is passed, so the idSK read from EntSys does not reach the
                    // part here.
                    if (actListOutside != null) _RegionToListPart2015(actListOutside.objRegion, ooPP, ReplaceXY);
                }
            }
        }
        // Получение информации о Части ОНа в формате 2010-2015
        private void _GetPartsObject2015(XmlNode xn, kiCommonType.ALLObjectInfoItem Obj, kiCommonType.ALLFileInfoItem curZUDFile)
        {
            // Parts
            foreach (XmlNode xnCh in xn.ChildNodes)
            {
                // SubBuilding_
                if (xnCh.Name == "SubParcel")
                {
                    // As in _GetPartsBuilding2015, a SubParcel without NumberRecord throws
                    // NullReferenceException.
                    String SubBuildingNum = xnCh.Attributes["NumberRecord"].Value;
                    string SubBuildingFull = string.Empty;
                    try
                    {
                        // A missing Full attribute makes .Value throw, and the catch turns that,
                        // or any other exception, into "0".
                        SubBuildingFull = xnCh.Attributes["Full"].Value;
                    }
                    catch
                    {
                        SubBuildingFull = "0";
                    }
                    //
                    string Notise = string.Empty;
                    string EncumbranceName = string.Empty;
                    string EncumbranceType = string.Empty;
                    string EncumbranceAccountNumber = string.Empty;
                    string EncumbranceVellenixlNumberRestriction = string.Empty;
                    // Длинна делаиметра
                    double parvAreaUchPerimetr = double.MinValue;
                    // Средняя погрешность
                    double arvArea = double.MinValue;
                    // ИД закрепления
                    string closeGUID;
                    // Площадь 
                    double parvArea = double.MinValue;
                    // Вес доли 
                    double partWeightShareValue = double.MinValue;
                    long DocID = int.MinValue;
                    allCommonTypeObmen.actListRegion actListOutside = null;
                    foreach (XmlNode xnChCh in xnCh.ChildNodes)
                    {
                        // _GetAreaObject2015 fills all three area values, and a later Area child
                        // replaces them.
                        if (xnChCh.Name == "Area") _GetAreaObject2015(xnChCh, out parvArea, out parvAreaUchPerimetr, out partWeightShareValue);
                        // The encumbrance values and DocID come from the last Encumbrance child. A
                        // part without one keeps empty strings and an int.MinValue DocID.
                        if (xnChCh.Name == "Encumbrance") _GetEncumbrancesObject2015(xnChCh, out EncumbranceName, out EncumbranceType, out EncumbranceAccountNumber, out EncumbranceVellenixlNumberRestriction, out DocID, Obj);
                        // The 2015 point reader returns one "-" region that holds a contour per
                        // SpatialElement.
                        if (xnChCh.Name == "EntitySpatial") { actListOutside = _GetPointObject2015(xnChCh); }
                    }
                    string WeightShare = partWeightShareValue.ToString();
                    if (partWeightShareValue == 0 || partWeightShareValue == double.MinValue) WeightShare = string.Empty;
                    int notChanged = int.MinValue;
                    // A part flagged Full="1" loses its record number: "-" is stored as the number
                    // and the last constructor argument is true. The number must still parse as an
                    // Int32, so Full="1" with NumberRecord="a1" throws FormatException.
                    if (SubBuildingFull == "1")
                    {
                        notChanged = System.Convert.ToInt32(SubBuildingNum);
                        SubBuildingNum = "-";
                    }
                    // partWeightShareValue is passed as read, so it is double.MinValue when no
                    // Area child supplied it.
                    kiCommonType.ALLObjPartInfoItem ooPP = new kiCommonType.ALLObjPartInfoItem(Obj, SubBuildingNum, parvArea, EncumbranceName, int.MinValue, partWeightShareValue, string.Empty, string.Empty, string.Empty, false, DocID, EncumbranceType, EncumbranceAccountNumber, EncumbranceVellenixlNumberRestriction, false, SubBuildingFull == "1");
                    if (actListOutside != null) _RegionToListPart2015(actListOutside.objRegion, ooPP, ReplaceXY);
                }
            }
        }

        // Получение информации о Части ОНа в формате 2018
        private void _GetPartsObject2018(XmlNode xn, kiCommonType.ALLObjectInfoItem Obj, kiCommonType.ALLFileInfoItem curZUDFile)
        {
            // Parts
            foreach (XmlNode xnCh in xn.ChildNodes)
            {
                // SubBuilding_
                if (xnCh.Name == "object_part")
                {
                    // The 2018 part number comes from the text of a part_number child instead of
                    // an attribute.
                    String SubBuildingNum = GetTextNode(xnCh, "part_number");
                    // No 2018 element is read into SubBuildingFull, so the Full branch below is
                    // not taken for these parts and the last constructor argument is false.
                    string SubBuildingFull = "0";
                    string Notise = string.Empty;
                    string EncumbranceName = string.Empty;
                    string EncumbranceType = string.Empty;
                    string EncumbranceAccountNumber = string.Empty;
                    string EncumbranceVellenixlNumberRestriction = string.Empty;
                    // Длинна делаиметра
                    double parvAreaUchPerimetr = double.MinValue;
                    // Средняя погрешность
                    double arvArea = double.MinValue;
                    // ИД закрепления
                    string closeGUID;
                    // Площадь
                    double parvArea = double.MinValue;
                    // Вес доли 
                    double partWeightShareValue = double.MinValue;
                    // This reader reads no encumbrance, so the encumbrance strings stay empty,
                    // DocID stays int.MinValue and the weight share stays double.MinValue in the
                    // constructor call.
                    long DocID = int.MinValue;
                    //
                    allCommonTypeObmen.actListRegion actListOutside = null;
                    foreach (XmlNode xnChCh in xnCh.ChildNodes)
                    {
                        if (xnChCh.Name == "contours")
                        {
                            // The part's contours element goes to _GetPointObjectContoursVP2018,
                            // which also reports a second value through closeGUID.
                            actListOutside = _GetPointObjectContoursVP2018(GetChildNode(xnCh, "contours"), out closeGUID);
                        }
                        // In 2018 the area sits one level deeper, as area/value.
                        if (xnChCh.Name == "area")
                        {
                            foreach (XmlNode xnChCh1 in xnChCh.ChildNodes)
                            {
                                if (xnChCh1.Name == "value")
                                {
                                    // TryParse uses the invariant culture. Unparsable text is reset
                                    // to the MinValue marker rather than TryParse's 0.
                                    if (!double.TryParse(xnChCh1.InnerText, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out parvArea))
                                    {
                                        parvArea = double.MinValue;
                                    }
                                }
                            }
                        }
                    }
                    string WeightShare = partWeightShareValue.ToString();
                    if (partWeightShareValue == 0 || partWeightShareValue == double.MinValue) WeightShare = string.Empty;
                    int notChanged = int.MinValue;
                    if (SubBuildingFull == "1")
                    {
                        notChanged = System.Convert.ToInt32(SubBuildingNum);
                        SubBuildingNum = "-";
                    }
                    kiCommonType.ALLObjPartInfoItem ooPP = new kiCommonType.ALLObjPartInfoItem(Obj, SubBuildingNum, parvArea, EncumbranceName, int.MinValue, partWeightShareValue, string.Empty, string.Empty, string.Empty, false, DocID, EncumbranceType, EncumbranceAccountNumber, EncumbranceVellenixlNumberRestriction, false, SubBuildingFull == "1");
                    if (actListOutside != null) _RegionToListPart2015(actListOutside.objRegion, ooPP, ReplaceXY);
                }
            }
        }

        // Получение информации о Части ОНа в формате 2010-2014
        private void _GetPartsObject2014(XmlNode xn, kiCommonType.ALLObjectInfoItem Obj, kiCommonType.ALLFileInfoItem curZUDFile)
        {
            // Parts
            foreach (XmlNode xnCh in xn.ChildNodes)
            {
                // SubBuilding_
                if (xnCh.Name == "SubParcel")
                {
                    // The record number comes from Number_Record and falls back to Number_PP when
                    // that attribute is missing. If both are missing, the NullReferenceException
                    // raised inside the catch block leaves the method.
                    string SubBuildingNum = string.Empty;
                    try
                    {
                        SubBuildingNum = xnCh.Attributes["Number_Record"].Value;
                    }
                    catch
                    {
                        SubBuildingNum = xnCh.Attributes["Number_PP"].Value;
                    }
                    string SubBuildingFull = string.Empty;
                    try
                    {
                        // As in _GetPartsObject2015, a missing Full attribute becomes "0".
                        SubBuildingFull = xnCh.Attributes["Full"].Value;
                    }
                    catch
                    {
                        SubBuildingFull = "0";
                    }
                    //
                    string Notise = string.Empty;
                    string EncumbranceName = string.Empty;
                    string EncumbranceType = string.Empty;
                    string EncumbranceAccountNumber = string.Empty;
                    string EncumbranceVellenixlNumberRestriction = string.Empty;
                    // Длинна делаиметра
                    double parvAreaUchPerimetr = double.MinValue;
                    // Средняя погрешность
                    double arvArea = double.MinValue;
                    // ИД закрепления
                    string closeGUID;
                    // Площадь
                    double parvArea = double.MinValue;
                    // Вес доли 
                    double partWeightShareValue = double.MinValue;
                    long DocID = int.MinValue;
                    //
                    allCommonTypeObmen.actListRegion actListOutside = null;
                    foreach (XmlNode xnChCh in xnCh.ChildNodes)
                    {
                        // Both a single Area and a plural Areas element are accepted, and
                        // whichever comes later in the part sets the area values.
                        if (xnChCh.Name == "Area") _GetAreaObject2015(xnChCh, out parvArea, out parvAreaUchPerimetr, out partWeightShareValue);
                        if (xnChCh.Name == "Areas") _GetAreasObject2015(xnChCh, out parvArea, out parvAreaUchPerimetr, out partWeightShareValue);
                        // Encumbrances (plural) is read through _GetEncumbrancesObjects2014, which
                        // takes only its first entry. A single Encumbrance goes through
                        // _GetEncumbrancesObject2014, and the later of the two wins.
                        if (xnChCh.Name == "Encumbrances") _GetEncumbrancesObjects2014(xnChCh, out EncumbranceName, out EncumbranceType, out EncumbranceAccountNumber, out EncumbranceVellenixlNumberRestriction, out DocID, Obj);
                        if (xnChCh.Name == "Encumbrance") _GetEncumbrancesObject2014(xnChCh, out EncumbranceName, out EncumbranceType, out EncumbranceAccountNumber, out EncumbranceVellenixlNumberRestriction, out DocID, Obj);
                        if (xnChCh.Name == "Entity_Spatial")
                        {
                            // The 2010-2014 geometry element is spelt Entity_Spatial and goes to
                            // _GetPointObject2014.
                            actListOutside = _GetPointObject2014(xnChCh);
                        }
                    }
                    string WeightShare = partWeightShareValue.ToString();
                    if (partWeightShareValue == 0 || partWeightShareValue == double.MinValue) WeightShare = string.Empty;
                    int notChanged = int.MinValue;
                    if (SubBuildingFull == "1")
                    {
                        notChanged = System.Convert.ToInt32(SubBuildingNum);
                        SubBuildingNum = "-";
                    }
                    kiCommonType.ALLObjPartInfoItem ooPP = new kiCommonType.ALLObjPartInfoItem(Obj, SubBuildingNum, parvArea, EncumbranceName, int.MinValue, partWeightShareValue, string.Empty, string.Empty, string.Empty, false, DocID, EncumbranceType, EncumbranceAccountNumber, EncumbranceVellenixlNumberRestriction, false, SubBuildingFull == "1");
                    if (actListOutside != null) _RegionToListPart2015(actListOutside.objRegion, ooPP, ReplaceXY);
                }
            }
        }

        // Получение информации о Точках ОНа в формате 2018  
        public allCommonTypeObmen.actListRegion _GetPointObject2018(XmlNode xn)
        {
            // Every contour of the 2018 geometry goes into one region named "-", and nothing here
            // starts a second region.
            allCommonTypeObmen.actListRegion ObjSistemID = new allCommonTypeObmen.actListRegion();
            // Clear followed by a single Add leaves exactly one region, so CountRegion - 1 below
            // always names that region.
            ObjSistemID.objRegion.Clear();
            ObjSistemID.objRegion.Add(new allCommonTypeObmen.actObjRegion("-", string.Empty, -1));
            // tochN counts points over the whole object, not per contour: two elements with 4 and
            // 3 ordinates are numbered 1-4 and 5-7.
            int tochN = 0;
            //
            //
            foreach (XmlNode x in xn.ChildNodes)
            {
                if (x.Name == "spatials_elements")
                {
                    foreach (XmlNode x1 in x.ChildNodes)
                    { //
                        // Contains accepts any name with "spatial_element" in it. Each match opens
                        // a new contour before its points are read.
                        if (x1.Name.Contains("spatial_element"))
                        {
                            // The points below go to the last contour of the last region, which is
                            // the contour just added.
                            ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
                            foreach (XmlNode x2 in x1.ChildNodes)
                            {
                                if (x2.Name == "ordinates")
                                {
                                    foreach (XmlNode x3 in x2.ChildNodes)
                                    {
                                        if (x3.Name == "ordinate")
                                        {
                                            tochN++;
                                            double Xt; double Yt;
                                            double razn = 0;
                                            // A value TryParse cannot read becomes 0 rather than
                                            // an error, so a point whose x text is unreadable is
                                            // stored at X = 0.
                                            System.Double.TryParse(GetTextNode(x3, "x"), System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out Xt);
                                            System.Double.TryParse(GetTextNode(x3, "y"), System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out Yt);
                                            // X, Y, Angle and Num are parallel lists: one entry
                                            // goes into each per point, so index i names the same
                                            // point in all four. The 2018 format gives no delta,
                                            // so Angle gets 0.
                                            ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].X.Add(Xt);
                                            ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Y.Add(Yt);
                                            ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Angle.Add(razn);
                                            ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Num.Add(tochN.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ObjSistemID;
        }

        // Получение информации о Точках ОНа в формате 2010-2015  
        public allCommonTypeObmen.actListRegion _GetPointObject2015(XmlNode xn)
        {
            // Has the same shape as _GetPointObject2018, for the 2010-2015 layout: one region "-",
            // a contour per SpatialElement, and a point per SpelementUnit whose first child is an
            // Ordinate. The EntSys attribute, when present, becomes idSK.
            allCommonTypeObmen.actListRegion ObjSistemID = new allCommonTypeObmen.actListRegion();
            if (xn.Attributes["EntSys"] != null) ObjSistemID.idSK = xn.Attributes["EntSys"].Value;
            ObjSistemID.objRegion.Clear();
            // With no SpatialElement children, the result is this single empty "-" region.
            ObjSistemID.objRegion.Add(new allCommonTypeObmen.actObjRegion("-", string.Empty, -1));
            int tochN = 0;
            foreach (XmlNode x in xn.ChildNodes)
            {
                if (x.Name.Contains("SpatialElement"))
                {
                    ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
                    foreach (XmlNode x1 in x.ChildNodes)
                    {
                        if (x1.Name.Contains("SpelementUnit"))
                        {
                            // Only the first child of the unit is examined. A unit without
                            // children gives null here, and x2.Name then throws
                            // NullReferenceException.
                            XmlNode x2 = x1.ChildNodes[0];
                            string OrdNmb = "";
                            // A missing SuNmb makes .Value throw. The catch turns that into "", so
                            // the ordinate's own number is tried below.
                            try { OrdNmb = x1.Attributes["SuNmb"].Value; } catch { OrdNmb = ""; }
                            if (x2.Name.Contains("Ordinate"))
                            {
                                tochN++;
                                double Xt; double Yt;
                                double razn = 0;
                                // The X and Y attributes are required, and a missing one throws
                                // NullReferenceException. Text that does not parse becomes 0.
                                System.Double.TryParse(x2.Attributes["X"].Value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out Xt);
                                System.Double.TryParse(x2.Attributes["Y"].Value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out Yt);
                                //
                                try { if (x2.Attributes["DeltaGeopoint"] != null) System.Double.TryParse(x2.Attributes["DeltaGeopoint"].Value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out razn); } catch { razn = 0; }
                                // The point number is chosen in this order: SuNmb on the unit,
                                // then OrdNmb on the ordinate, then the running count. The third
                                // point of the object with neither attribute is numbered "3", and
                                // one with OrdNmb="12" keeps "12".
                                if (OrdNmb == "")
                                {
                                    try { if (x2.Attributes["OrdNmb"] != null) OrdNmb = x2.Attributes["OrdNmb"].Value; else OrdNmb = tochN.ToString(); } catch { OrdNmb = tochN.ToString(); }
                                }
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].X.Add(Xt);
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Y.Add(Yt);
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Angle.Add(razn);
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Num.Add(OrdNmb);
                            }
                        }
                    }
                }
            }
            return ObjSistemID;
        }

        // Получение информации о Точках объекта КК формата 2011-2015
        public allCommonTypeObmen.actListRegion _GetPointObjectOKS2015(XmlNode xn)
        {
            // Works like _GetPointObject2015, except that SpatialElement children with a Number
            // attribute split the geometry into regions named by that number.
            allCommonTypeObmen.actListRegion ObjSistemID = new allCommonTypeObmen.actListRegion();
            if (xn.Attributes["EntSys"] != null) ObjSistemID.idSK = xn.Attributes["EntSys"].Value;
            ObjSistemID.objRegion.Clear();
            // tochN counts points across all regions, so the fallback numbers run on from one
            // region into the next.
            int tochN = 0;
            int tochOKSN = 0;
            //
            foreach (XmlNode x in xn.ChildNodes)
            {
                if (x.Name.Contains("SpatialElement"))
                    tochOKSN++;
            }

            //
            ObjSistemID.objRegion.Add(new allCommonTypeObmen.actObjRegion("-", string.Empty, -1));

            // The first numbered element renames the starting "-" region instead of adding one.
            // Each later numbered element opens a new region, and an element without Number adds
            // its contour to the last region. For Number="1", no Number, Number="2", the result is
            // region "1" with two contours and region "2" with one. Contours of leading unnumbered
            // elements sit in "-" until the first numbered element renames it.
            bool firstConture = true;
            foreach (XmlNode x in xn.ChildNodes)
            {
                if (x.Name.Contains("SpatialElement"))
                {
                    if (x.Attributes["Number"] != null)
                    {
                        if (!firstConture) ObjSistemID.objRegion.Add(new allCommonTypeObmen.actObjRegion(x.Attributes["Number"].Value, string.Empty, -1)); else ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].Name = x.Attributes["Number"].Value;
                        firstConture = false;
                    }
                    // Each SpatialElement adds exactly one contour, to whichever region is last at
                    // this point.
                    ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
                    foreach (XmlNode x1 in x.ChildNodes)
                    {
                        if (x1.Name.Contains("SpelementUnit"))
                        {
                            XmlNode x2 = x1.ChildNodes[0];
                            string OrdNmb = "";
                            try { OrdNmb = x1.Attributes["SuNmb"].Value; } catch { OrdNmb = ""; }
                            if (x2.Name.Contains("Ordinate"))
                            {
                                tochN++;
                                double Xt; double Yt;
                                double razn = 0;
                                System.Double.TryParse(x2.Attributes["X"].Value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out Xt);
                                System.Double.TryParse(x2.Attributes["Y"].Value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out Yt);
                                // DeltaGeopoint is read only when present; otherwise Angle stays
                                // 0.
                                if (x2.Attributes["DeltaGeopoint"] != null)
                                {
                                    try
                                    {
                                        System.Double.TryParse(x2.Attributes["DeltaGeopoint"].Value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out razn);
                                    }
                                    catch { razn = 0; }
                                }
                                if (OrdNmb == "")
                                {
                                    // Numbering follows _GetPointObject2015: SuNmb, then OrdNmb,
                                    // then the running count.
                                    if (x2.Attributes["OrdNmb"] != null)
                                    {
                                        try { OrdNmb = x2.Attributes["OrdNmb"].Value; } catch { OrdNmb = tochN.ToString(); }
                                    }
                                    else
                                    {
                                        OrdNmb = tochN.ToString();
                                    }
                                }
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].X.Add(Xt);
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Y.Add(Yt);
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Angle.Add(razn);
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Num.Add(OrdNmb);
                            }
                        }
                    }
                }
            }
            //
            return ObjSistemID;
        }

        /// <summary>
        /// A variant of _GetPointObjectOKS2015 in which every SpatialElement opens its own region,
        /// named from Number or "-" when that attribute is missing. The first element renames the
        /// starting region, so n elements give n regions of one contour each, and no elements give
        /// one empty "-" region.
        /// </summary>
        public allCommonTypeObmen.actListRegion _GetPointObjectOKS2017(XmlNode xn)
        {
            allCommonTypeObmen.actListRegion ObjSistemID = new allCommonTypeObmen.actListRegion();
            if (xn.Attributes["EntSys"] != null) ObjSistemID.idSK = xn.Attributes["EntSys"].Value;
            ObjSistemID.objRegion.Clear();
            int tochN = 0;
            int tochOKSN = 0;
            //
            foreach (XmlNode x in xn.ChildNodes)
            {
                if (x.Name.Contains("SpatialElement"))
                    tochOKSN++;
            }
            //
            ObjSistemID.objRegion.Add(new allCommonTypeObmen.actObjRegion("-", string.Empty, -1));
            bool firstConture = true;
            foreach (XmlNode x in xn.ChildNodes)
            {
                if (x.Name.Contains("SpatialElement"))
                {
                    if (x.Attributes["Number"] != null)
                    {
                        if (!firstConture) ObjSistemID.objRegion.Add(new allCommonTypeObmen.actObjRegion(x.Attributes["Number"].Value, string.Empty, -1)); else ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].Name = x.Attributes["Number"].Value;
                        firstConture = false;
                    }
                    else
                    {
                        // This else branch means an unnumbered element does not join the previous
                        // region, unlike _GetPointObjectOKS2015.
                        if (!firstConture) ObjSistemID.objRegion.Add(new allCommonTypeObmen.actObjRegion("-", string.Empty, -1)); else ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].Name = "-";
                        firstConture = false;
                    }
                    ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
                    foreach (XmlNode x1 in x.ChildNodes)
                    {
                        if (x1.Name.Contains("SpelementUnit"))
                        {
                            XmlNode x2 = x1.ChildNodes[0];
                            string OrdNmb = "";
                            try { OrdNmb = x1.Attributes["SuNmb"].Value; } catch { OrdNmb = ""; }
                            if (x2.Name.Contains("Ordinate"))
                            {
                                tochN++;
                                double Xt; double Yt;
                                double razn = 0;
                                System.Double.TryParse(x2.Attributes["X"].Value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out Xt);
                                System.Double.TryParse(x2.Attributes["Y"].Value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out Yt);
                                try
                                {
                                    // There is no null test here: a missing DeltaGeopoint throws
                                    // NullReferenceException, which the catch turns into 0.
                                    System.Double.TryParse(x2.Attributes["DeltaGeopoint"].Value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out razn);
                                }
                                catch { razn = 0; }
                                if (OrdNmb == "")
                                {
                                    // A missing OrdNmb throws in the same way and falls back to
                                    // the running count tochN.
                                    try { OrdNmb = x2.Attributes["OrdNmb"].Value; } catch { OrdNmb = tochN.ToString(); }
                                }
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].X.Add(Xt);
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Y.Add(Yt);
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Angle.Add(razn);
                                ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].objContur[ObjSistemID.objRegion[ObjSistemID.CountRegion - 1].CountContur - 1].Num.Add(OrdNmb);
                            }
                        }
                    }
                }
            }
            //
            return ObjSistemID;
        }
    }
}
