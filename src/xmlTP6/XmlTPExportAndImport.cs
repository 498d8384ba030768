/*
 * Builds XML element fragments for objects described by ALLObjectInfoItem: a SubFlats element,
 * elements for new and existing parking spaces, and a bare CarParkingSpace number element. Each
 * constructor stores the given XmlDocument in Doc, creates its root element in Node and appends
 * children in a fixed order. Values come from the object itself, from the AllPrevVellenixlNumber,
 * AllOldNumber and AllPositionInObject lookups keyed by obj.Id, and from refKLADR for the address
 * parts. The two parking-space builders share the same address and position logic. The position
 * part also copies plan files from the object's document folder into the folder given by path, so
 * building an element changes the file system.
 */
namespace xmlTP6
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using kiCommonType;
    using xmlType;

    /// <summary>
    /// Части помещения
    /// </summary>
    public class eSubFlat : BaseXML
    {
        /// <summary>
        /// Writes SubFlats with the vellenixl number first. The remaining content is added by
        /// eExtSubFlat, which receives Node and the export path.
        /// </summary>
        public eSubFlat(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Doc must be set before Node because every element here is created through it;
            // XmlNode.AppendChild rejects a node created by a different XmlDocument.
            Doc = doc;
            Node = Doc.CreateElement("SubFlats");
            XmlNode elemXml_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
            elemXml_VellenixlNumber.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(elemXml_VellenixlNumber);
            // Node already holds VellenixlNumber when it is passed in, so whatever eExtSubFlat
            // appends lands after it. CoordSys_GUID, changeXY and path are passed through
            // unchanged.
            eExtSubFlat eExtSubFlat = new eExtSubFlat(Doc, Node, obj, CoordSys_GUID, changeXY, path, true);
        }
    }

    /// <summary>
    /// Объект недвижимости --> Сооружение --> Машиноместо --> Вновь образованное
    /// </summary>
    public class eNewCarParking : BaseXML
    {
        /// <summary>
        /// Builds the NewCarParkingSpace element for a parking space that is being newly formed.
        /// Child elements are appended in a fixed order: vellenixl block, old numbers, parent
        /// number, other parents, method, source numbers, area, address, position. Reordering the
        /// blocks changes the order of elements in the output.
        /// </summary>
        public eNewCarParking(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod)
        {
            // Doc is set before Node for the same reason as in the other builders: each child
            // below comes from Doc.CreateElement and is appended into Node.
            Doc = doc;

            Node = Doc.CreateElement("NewCarParkingSpace");

            #region Инвентаризационный кадастровый квартал

            // Any number of vellenixl block records may come back, but the loop below overwrites
            // the text on each pass. The element therefore carries the last number returned. The
            // element is left out entirely when there are none.
            AllPrevVellenixlNumber[] oldCadastr = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.VellenixlBlock);
            if (oldCadastr.Length != 0)
            {
                XmlNode elemXml_InventoryBlock = Doc.CreateElement("VellenixlBlock");
                foreach (AllPrevVellenixlNumber apcn in oldCadastr) elemXml_InventoryBlock.InnerText = apcn.VellenixlNumber;
                Node.AppendChild(elemXml_InventoryBlock);
            }

            #endregion

            #region Инвентаризационные(кадастровые) номера

            // Old numbers come from AllOldNumber with the CarParkingSpace record type. When there
            // are none, the OldNumbers wrapper is skipped rather than written empty.
            AllOldNumber[] allOldNumbers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.CarParkingSpace);
            if (allOldNumbers.Length != 0)
            {
                XmlNode elemXml_OldNumbers = Doc.CreateElement("OldNumbers");

                foreach (AllOldNumber allOldNumber2 in allOldNumbers)
                {
                    XmlNode elemXml_OldNumber = Doc.CreateElement("OldNumber");

                    // Each OldNumber carries its data only as the four attributes Number, Type,
                    // Date and Organ, all taken from one record, and has no text content. The date
                    // comes from the record's DateXML value.
                    AddAttribute(Doc, elemXml_OldNumber, "Number", allOldNumber2.Number, true);
                    AddAttribute(Doc, elemXml_OldNumber, "Type", allOldNumber2.Type_Number, true);
                    AddAttribute(Doc, elemXml_OldNumber, "Date", allOldNumber2.DateXML, true);
                    AddAttribute(Doc, elemXml_OldNumber, "Organ", allOldNumber2.Organ, true);

                    elemXml_OldNumbers.AppendChild(elemXml_OldNumber);
                }

                Node.AppendChild(elemXml_OldNumbers);
            }

            #endregion

            #region Данные о кадастровом номере здания, сооружения, объекта незавершенного строительства, в котором расположено машиноместо

            // ParentVellenixlNumber is appended even when no parent number is found, in which case
            // it stays empty.
            XmlNode elemXml_ParentVellenixlNumber = Doc.CreateElement("ParentVellenixlNumber");

            // The parent number is read from the records typed VellenixlNumberOKS.
            AllPrevVellenixlNumber[] oldNumbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.VellenixlNumberOKS);
            AllOldNumber[] allOldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OKS);
            string str = obj.oksAdressBuildFlat;

            AllPrevVellenixlNumber[] oksNumbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.OKS);
            // Only the first record is used, even if several come back. With parent numbers A and
            // B, the output holds a single VellenixlNumberOKS containing A.
            if (oldNumbers.Length != 0)
            {
                XmlNode elemXml_VellenixlNumberOKS = Doc.CreateElement("VellenixlNumberOKS");

                elemXml_VellenixlNumberOKS.InnerText = oldNumbers[0].VellenixlNumber;

                elemXml_ParentVellenixlNumber.AppendChild(elemXml_VellenixlNumberOKS);
            }

            Node.AppendChild(elemXml_ParentVellenixlNumber);
            #endregion

            #region Кадастровый номер здания, сооружения, объекта незавершенного строительства, в котором расположено сооружение - прежний

            // The oldNumbers variable is reused here for a different record type,
            // ParentVellenixlNumber. Unlike the single parent above, every record becomes its own
            // VellenixlNumber child, in the order the lookup returns them.
            oldNumbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ParentVellenixlNumber);
            if (oldNumbers.Length != 0)
            {
                XmlNode elemXml_OtherParentVellenixlNumbers = Doc.CreateElement("OtherParentVellenixlNumbers");

                foreach (AllPrevVellenixlNumber allPrevVellenixlNumber in oldNumbers)
                {
                    XmlNode elemXml_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    elemXml_VellenixlNumber.InnerText = allPrevVellenixlNumber.VellenixlNumber;

                    elemXml_OtherParentVellenixlNumbers.AppendChild(elemXml_VellenixlNumber);
                }

                Node.AppendChild(elemXml_OtherParentVellenixlNumbers);
            }

            #endregion

            #region Способ образования

            // Method is filled from the object's oksGetMetod and is left out when that value is
            // the empty string.
            if (obj.oksGetMetod != string.Empty)
            {
                XmlNode elemXml_Method = Doc.CreateElement("Method");
                elemXml_Method.InnerText = obj.oksGetMetod;
                Node.AppendChild(elemXml_Method);
            } 

            #endregion

            #region Кадастровые номера, из которых образовано

            // These are the numbers of the objects this space was formed from, one VellenixlNumber
            // each. The block is omitted when the list is empty.
            oldNumbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.CarParkingSpace);
            if (oldNumbers.Length != 0)
            {
                XmlNode elemXml_PrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");

                // The children keep the order in which GetPrevVellenixlNumber returns the records;
                // no sorting or duplicate check is done.
                foreach (AllPrevVellenixlNumber allPrevVellenixlNumber in oldNumbers)
                {
                    XmlNode elemXml_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    elemXml_VellenixlNumber.InnerText = allPrevVellenixlNumber.VellenixlNumber;

                    elemXml_PrevVellenixlNumbers.AppendChild(elemXml_VellenixlNumber);
                }

                Node.AppendChild(elemXml_PrevVellenixlNumbers);
            }

            #endregion

            #region Площадь сооружения

            XmlNode elemXml_Area = Doc.CreateElement("Area");
            // For a new space, Area is always written, with one decimal place. The Replace turns a
            // comma decimal separator from the current culture into a dot: under such a culture
            // 12.34 formats as "12,3" and becomes "12.3". eExistCarParking instead skips the
            // element when oksSquare is double.MinValue.
            elemXml_Area.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');

            Node.AppendChild(elemXml_Area);
            #endregion

            #region Описание местоположения

            XmlNode elemXml_Address = Doc.CreateElement("Address");
            // AddressOrLocation is "0" when zuOrient is true and "1" otherwise.
            AddAttribute(Doc, elemXml_Address, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);

            // Every address part below is derived from the same obj.zuAddress via refKLADR.
            // Children are appended in call order: OKATO, KLADR, PostalCode, RussianFederation,
            // Region, then the named levels, then Other and Note.
            string strXMLOKATO = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, elemXml_Address, "OKATO", strXMLOKATO, false);
            string strXMLKLADR = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, elemXml_Address, "KLADR", strXMLKLADR, true);
            string strXMLIndex = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, elemXml_Address, "PostalCode", strXMLIndex, false);
            // The country element always gets the fixed text "Российская Федерация", whatever the
            // address holds.
            AddNode(Doc, elemXml_Address, "RussianFederation", "Российская Федерация", false);

            // The region code is derived from both the address and the land plot vellenixl number.
            string strXMLRegionCode = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, elemXml_Address, "Region", strXMLRegionCode, true);

            #region District

            // Each named level is optional. refKLADR returns a KLADRLevel, and its element is
            // added only when isEmptyName is false. An address without a district or city simply
            // lacks those elements, while the later levels still appear in their usual order.
            KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
            if (!district.isEmptyName)
            {
                XmlNode elemXml_District = Doc.CreateElement("District");

                AddAttribute(Doc, elemXml_District, "Name", district.NameLevel, false);
                AddAttribute(Doc, elemXml_District, "Type", district.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_District);
            }

            #endregion

            #region City

            // City follows District. As with District, the level's NameLevel and TypeLevel become
            // the Name and Type attributes.
            KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);

            if (!city.isEmptyName)
            {
                XmlNode elemXml_City = Doc.CreateElement("City");

                AddAttribute(Doc, elemXml_City, "Name", city.NameLevel, false);
                AddAttribute(Doc, elemXml_City, "Type", city.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_City);
            }

            #endregion

            #region UrbanDistrict

            KLADRLevel urban = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!urban.isEmptyName)
            {
                XmlNode elemXml_UrbanDistrict = Doc.CreateElement("UrbanDistrict");

                AddAttribute(Doc, elemXml_UrbanDistrict, "Name", urban.NameLevel, false);
                AddAttribute(Doc, elemXml_UrbanDistrict, "Type", urban.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_UrbanDistrict);
            }

            #endregion

            #region SovietVillage

            KLADRLevel sovietVillage = refKLADR.XMLSoviet(obj.zuAddress);

            if (!sovietVillage.isEmptyName)
            {
                XmlNode elemXml_SovietVillage = Doc.CreateElement("SovietVillage");

                AddAttribute(Doc, elemXml_SovietVillage, "Name", sovietVillage.NameLevel, false);
                AddAttribute(Doc, elemXml_SovietVillage, "Type", sovietVillage.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_SovietVillage);
            }

            #endregion

            #region Locality

            KLADRLevel locality = refKLADR.XMLLocation(obj.zuAddress);
            if (!locality.isEmptyName)
            {
                XmlNode elemXml_Locality = Doc.CreateElement("Locality");

                AddAttribute(Doc, elemXml_Locality, "Name", locality.NameLevel, false);
                AddAttribute(Doc, elemXml_Locality, "Type", locality.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Locality);
            }

            #endregion

            #region Street

            KLADRLevel street = refKLADR.XMLStreet(obj.zuAddress);
            if (!street.isEmptyName)
            {
                XmlNode elemXml_Street = Doc.CreateElement("Street");

                AddAttribute(Doc, elemXml_Street, "Name", street.NameLevel, false);
                AddAttribute(Doc, elemXml_Street, "Type", street.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Street);
            }

            #endregion

            #region Level1

            // From Level1 onward, through Level3 and Apartment, the level text goes into a Value
            // attribute instead of Name. Anything reading these elements must look for Value.
            KLADRLevel level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!level1.isEmptyName)
            {
                XmlNode elemXml_Level1 = Doc.CreateElement("Level1");

                AddAttribute(Doc, elemXml_Level1, "Value", level1.NameLevel, false);
                AddAttribute(Doc, elemXml_Level1, "Type", level1.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Level1);
            }

            #endregion

            #region Level2

            KLADRLevel level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode elemXml_Level2 = Doc.CreateElement("Level2");

                AddAttribute(Doc, elemXml_Level2, "Value", level2.NameLevel, false);
                AddAttribute(Doc, elemXml_Level2, "Type", level2.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Level2);
            }

            #endregion

            #region Level3

            KLADRLevel level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode elemXml_Level3 = Doc.CreateElement("Level3");

                AddAttribute(Doc, elemXml_Level3, "Value", level3.NameLevel, false);
                AddAttribute(Doc, elemXml_Level3, "Type", level3.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Level3);
            }

            #endregion

            #region Apartment

            KLADRLevel apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!apartment.isEmptyName)
            {
                XmlNode elemXml_Apartment = Doc.CreateElement("Apartment");

                AddAttribute(Doc, elemXml_Apartment, "Value", apartment.NameLevel, false);
                AddAttribute(Doc, elemXml_Apartment, "Type", apartment.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Apartment);
            }

            #endregion

            // Other and Note are added last, after every KLADR level, with the same false flag
            // that OKATO and PostalCode use.
            string strXMLOther = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, elemXml_Address, "Other", strXMLOther, false);

            string strXMLNote = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, elemXml_Address, "Note", strXMLNote, false);

            // For a new space, Address is appended unconditionally, even if every part came back
            // empty. The existing-space builder instead drops the whole element when the KLADR
            // code is empty.
            Node.AppendChild(elemXml_Address);

            #region PositionInObject - Описание местоположения

            // levelPos only decides whether a PositionInObject element is produced at all. The
            // actual content comes from GetPosition and GetLevels below.
            AllPositionInObject[] levelPos = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.CarParkingSpace);
            if (levelPos.Length != 0)
            {
                XmlNode elemXml_PositionInObject = Doc.CreateElement("PositionInObject");

                // elemXml_Level is reassigned for each level in the else branch. elemXml_Position
                // is filled and appended only in the branch where a single position exists.
                XmlNode elemXml_Level = null; ;
                XmlNode elemXml_Position = Doc.CreateElement("Position");

                AllPositionInObject position = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.CarParkingSpace);
                AllPositionInObject[] levels = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.CarParkingSpace);
                // A single position takes priority. When GetPosition returns one, the levels list
                // is ignored and the output is PositionInObject/Position. Otherwise each level
                // gets its own Level element wrapping a Position.
                if (position != null)
                {
                    AddAttribute(Doc, elemXml_Position, "NumberOnPlan", position.NumberOnPlan, false);
                    // Plan files are looked up in the document folder of the object's parent file,
                    // by the id of the position record.
                    string PathXml = obj.FileParent.GetDocDir(true);

                    string[] PhotoFilesInBase = kiCommonType.ALLDocInfoItem.GetPlanFiles(PathXml, position.Id, "*.*");

                    if (PhotoFilesInBase.Length != 0)
                    {
                        XmlNode elemXml_Plans = Doc.CreateElement("Plans");

                        foreach (string st in PhotoFilesInBase)
                        {
                            // Only the last backslash-separated segment of each returned path is
                            // kept, and the source is rebuilt from PathXml. The copy therefore
                            // reads the file directly from PathXml, whatever folder the returned
                            // path named.
                            string[] s = st.Split('\\');

                            string Name = s[s.Length - 1];
                            string NameSource = PathXml + "\\" + Name;
                            // The copy overwrites any file of the same name in path and replaces
                            // each '#' with '_'. File.Copy throws if the source is missing or path
                            // does not exist. In that case the constructor ends with Node only
                            // partly built and the earlier plans already copied.
                            File.Copy(NameSource, path + "\\" + Name.Replace('#', '_'), true);

                            XmlNode elemXml_Plan = Doc.CreateElement("Plan");
                            // The Name attribute is a fixed relative folder followed by the
                            // sanitised file name. It is not built from the path argument.
                            AddAttribute(Doc, elemXml_Plan, "Name", "Requests_GZK_Realty\\" + Name.Replace('#', '_'), false);

                            string[] sss = Name.Split('#');
                            string s1 = "1:1";
                            // Scale is read from the original name, before '#' is replaced. For
                            // example, "plan#500#a.jpg" splits into three parts and gives "1:500",
                            // and the file is copied as "plan_500_a.jpg". A name with no '#', one
                            // '#', or three or more gets the default "1:1".
                            if (sss.Length == 3) s1 = "1:" + sss[1];

                            AddAttribute(Doc, elemXml_Plan, "Scale", s1, false);
                            elemXml_Plans.AppendChild(elemXml_Plan);
                        }

                        elemXml_Position.AppendChild(elemXml_Plans);
                    }

                    // In this branch exactly one Position is written, holding NumberOnPlan and,
                    // when plan files exist, a Plans child.
                    elemXml_PositionInObject.AppendChild(elemXml_Position);
                    Node.AppendChild(elemXml_PositionInObject);
                }
                else
                {
                    // If GetLevels returns nothing here, PositionInObject is still appended with
                    // no children, because levelPos was non-empty.
                    foreach (AllPositionInObject levelo in levels)
                    {
                        elemXml_Level = Doc.CreateElement("Level");

                        // Each Level carries Number and Type from its level record and wraps one
                        // Position whose NumberOnPlan and plans belong to that same record.
                        AddAttribute(Doc, elemXml_Level, "Number", levelo.NumberLevel, false);
                        AddAttribute(Doc, elemXml_Level, "Type", levelo.TypeLevelCode, false);

                        XmlNode xePosition = Doc.CreateElement("Position");
                        AddAttribute(Doc, xePosition, "NumberOnPlan", levelo.NumberOnPlan, false);

                        // The document folder is fetched again for every level. Plan lookup,
                        // copying and naming then follow the same rules as in the single-position
                        // branch, keyed by the level record's id.
                        string PathXml = obj.FileParent.GetDocDir(true);

                        string[] PhotoFilesInBase = kiCommonType.ALLDocInfoItem.GetPlanFiles(PathXml, levelo.Id, "*.*");

                        if (PhotoFilesInBase.Length != 0)
                        {
                            XmlNode elemXml_Plans = Doc.CreateElement("Plans");

                            foreach (string st in PhotoFilesInBase)
                            {
                                string[] s = st.Split('\\');

                                string Name = s[s.Length - 1];
                                string NameSource = PathXml + "\\" + Name;
                                File.Copy(NameSource, path + "\\" + Name.Replace('#', '_'), true);

                                XmlNode elemXml_Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, elemXml_Plan, "Name", "Requests_GZK_Realty\\" + Name.Replace('#', '_'), false);

                                string[] sss = Name.Split('#');
                                string s1 = "1:1";
                                // Same scale rule as above: exactly two '#' in the original file
                                // name give "1:" followed by the middle part.
                                if (sss.Length == 3) s1 = "1:" + sss[1];
                                AddAttribute(Doc, elemXml_Plan, "Scale", s1, false);
                                elemXml_Plans.AppendChild(elemXml_Plan);
                            }

                            xePosition.AppendChild(elemXml_Plans);
                        }

                        elemXml_Level.AppendChild(xePosition);
                        elemXml_PositionInObject.AppendChild(elemXml_Level);
                    }
                    // The wrapper is appended once, after the loop, so all Level elements share
                    // one PositionInObject.
                    Node.AppendChild(elemXml_PositionInObject);
                }
            }
            #endregion
            #endregion
        }
    }

    /// <summary>
    /// Машиноместо - существующее
    /// </summary>
    public class eExistCarParking : BaseXML
    {
        /// <summary>
        /// Builds the ExistCarParkingSpace element for a parking space already on record. The
        /// vellenixl number is written as an attribute of the root element rather than as a child
        /// element.
        /// </summary>
        public eExistCarParking(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Doc is assigned first because Node and every child element below are created through
            // it.
            Doc = doc;

            Node = Doc.CreateElement("ExistCarParkingSpace");

            #region Кадастровый номер машиноместо

            // The number is set as an attribute of the root before any child element exists. It is
            // not repeated as a child element.
            AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);

            #endregion

            #region Инвентаризационный кадастровый квартал

            AllPrevVellenixlNumber[] oldCadastr = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.VellenixlBlock);
            // VellenixlBlock follows the same rule as for a new space: the element holds the last
            // number returned and is omitted when none are returned.
            if (oldCadastr.Length != 0)
            {
                XmlNode elemXml_InventoryBlock = Doc.CreateElement("VellenixlBlock");
                foreach (AllPrevVellenixlNumber apcn in oldCadastr) elemXml_InventoryBlock.InnerText = apcn.VellenixlNumber;
                Node.AppendChild(elemXml_InventoryBlock);
            }

            #endregion

            #region Инвентаризационные(кадастровые) номера

            // Old numbers are read with the CarParkingSpace type. Each one becomes an OldNumber
            // carrying Number, Type, Date and Organ attributes, and the wrapper is skipped when
            // the list is empty.
            AllOldNumber[] allOldNumbers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.CarParkingSpace);
            if (allOldNumbers.Length != 0)
            {
                XmlNode elemXml_OldNumbers = Doc.CreateElement("OldNumbers");

                foreach (AllOldNumber allOldNumber1 in allOldNumbers)
                {
                    XmlNode elemXml_OldNumber = Doc.CreateElement("OldNumber");

                    AddAttribute(Doc, elemXml_OldNumber, "Number", allOldNumber1.Number, true);
                    AddAttribute(Doc, elemXml_OldNumber, "Type", allOldNumber1.Type_Number, true);
                    AddAttribute(Doc, elemXml_OldNumber, "Date", allOldNumber1.DateXML, true);
                    AddAttribute(Doc, elemXml_OldNumber, "Organ", allOldNumber1.Organ, true);

                    elemXml_OldNumbers.AppendChild(elemXml_OldNumber);
                }

                Node.AppendChild(elemXml_OldNumbers);
            }

            #endregion

            #region Данные о кадастровом номере здания, сооружения, объекта незавершенного строительства, в котором расположено машиноместо

            XmlNode elemXml_ParentVellenixlNumber = Doc.CreateElement("ParentVellenixlNumber");

            AllPrevVellenixlNumber[] oldNumbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.VellenixlNumberOKS);
            AllOldNumber[] allOldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OKS);
            string str = obj.oksAdressBuildFlat;

            AllPrevVellenixlNumber[] oksNumbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.OKS);
            // Only the first parent number is written, and ParentVellenixlNumber is appended even
            // when it is empty.
            if (oldNumbers.Length != 0)
            {
                XmlNode elemXml_VellenixlNumberOKS = Doc.CreateElement("VellenixlNumberOKS");

                elemXml_VellenixlNumberOKS.InnerText = oldNumbers[0].VellenixlNumber;

                elemXml_ParentVellenixlNumber.AppendChild(elemXml_VellenixlNumberOKS);
            }

            Node.AppendChild(elemXml_ParentVellenixlNumber);
            #endregion

            #region Кадастровый номер здания, сооружения, объекта незавершенного строительства, в котором расположено сооружение - прежний

            // OtherParentVellenixlNumbers lists every ParentVellenixlNumber record as its own
            // child and is left out when there are none. Unlike a new space, an existing one
            // writes no Method or PrevVellenixlNumbers and goes straight to Area.
            oldNumbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ParentVellenixlNumber);
            if (oldNumbers.Length != 0)
            {
                XmlNode elemXml_OtherParentVellenixlNumbers = Doc.CreateElement("OtherParentVellenixlNumbers");

                foreach (AllPrevVellenixlNumber allPrevVellenixlNumber in oldNumbers)
                {
                    XmlNode elemXml_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    elemXml_VellenixlNumber.InnerText = allPrevVellenixlNumber.VellenixlNumber;

                    elemXml_OtherParentVellenixlNumbers.AppendChild(elemXml_VellenixlNumber);
                }

                Node.AppendChild(elemXml_OtherParentVellenixlNumbers);
            }

            #endregion

            #region Площадь сооружения

            XmlNode elemXml_Area = Doc.CreateElement("Area");
            // The text is formatted even when it will not be used. For example, 45.67 gives
            // "45.7", with any comma turned into a dot.
            elemXml_Area.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');

            // The element joins Node only when oksSquare is not double.MinValue, which this
            // builder treats as "no area".
            if (obj.oksSquare != double.MinValue) Node.AppendChild(elemXml_Area);
            #endregion

            #region Описание местоположения
            XmlNode elemXml_Address = Doc.CreateElement("Address");

            // addr stays false unless the KLADR code below turns out to be non-empty.
            bool addr = false;

            AddAttribute(Doc, elemXml_Address, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);

            string strXMLOKATO = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, elemXml_Address, "OKATO", strXMLOKATO, false);
            string strXMLKLADR = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, elemXml_Address, "KLADR", strXMLKLADR, true);
            // Only the KLADR code sets addr. OKATO, the postal code, the region and the named
            // levels have no effect on it.
            if (strXMLKLADR != string.Empty) addr = true;
            string strXMLIndex = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, elemXml_Address, "PostalCode", strXMLIndex, false);
            AddNode(Doc, elemXml_Address, "RussianFederation", "Российская Федерация", false);

            // As for a new space, the region code is derived from the address together with the
            // land plot number.
            string strXMLRegionCode = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, elemXml_Address, "Region", strXMLRegionCode, true);

            #region District

            // The level elements follow the same isEmptyName rule and order as in eNewCarParking:
            // District through Street use Name, while Level1 to Level3 and Apartment use Value.
            KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
            if (!district.isEmptyName)
            {
                XmlNode elemXml_District = Doc.CreateElement("District");

                AddAttribute(Doc, elemXml_District, "Name", district.NameLevel, false);
                AddAttribute(Doc, elemXml_District, "Type", district.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_District);
            }

            #endregion

            #region City

            KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);

            if (!city.isEmptyName)
            {
                XmlNode elemXml_City = Doc.CreateElement("City");

                AddAttribute(Doc, elemXml_City, "Name", city.NameLevel, false);
                AddAttribute(Doc, elemXml_City, "Type", city.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_City);
            }

            #endregion

            #region UrbanDistrict

            KLADRLevel urban = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!urban.isEmptyName)
            {
                XmlNode elemXml_UrbanDistrict = Doc.CreateElement("UrbanDistrict");

                AddAttribute(Doc, elemXml_UrbanDistrict, "Name", urban.NameLevel, false);
                AddAttribute(Doc, elemXml_UrbanDistrict, "Type", urban.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_UrbanDistrict);
            }

            #endregion

            #region SovietVillage

            KLADRLevel sovietVillage = refKLADR.XMLSoviet(obj.zuAddress);

            if (!sovietVillage.isEmptyName)
            {
                XmlNode elemXml_SovietVillage = Doc.CreateElement("SovietVillage");

                AddAttribute(Doc, elemXml_SovietVillage, "Name", sovietVillage.NameLevel, false);
                AddAttribute(Doc, elemXml_SovietVillage, "Type", sovietVillage.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_SovietVillage);
            }

            #endregion

            #region Locality

            KLADRLevel locality = refKLADR.XMLLocation(obj.zuAddress);
            if (!locality.isEmptyName)
            {
                XmlNode elemXml_Locality = Doc.CreateElement("Locality");

                AddAttribute(Doc, elemXml_Locality, "Name", locality.NameLevel, false);
                AddAttribute(Doc, elemXml_Locality, "Type", locality.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Locality);
            }

            #endregion

            #region Street

            KLADRLevel street = refKLADR.XMLStreet(obj.zuAddress);
            if (!street.isEmptyName)
            {
                XmlNode elemXml_Street = Doc.CreateElement("Street");

                AddAttribute(Doc, elemXml_Street, "Name", street.NameLevel, false);
                AddAttribute(Doc, elemXml_Street, "Type", street.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Street);
            }

            #endregion

            #region Level1

            KLADRLevel level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!level1.isEmptyName)
            {
                XmlNode elemXml_Level1 = Doc.CreateElement("Level1");

                AddAttribute(Doc, elemXml_Level1, "Value", level1.NameLevel, false);
                AddAttribute(Doc, elemXml_Level1, "Type", level1.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Level1);
            }

            #endregion

            #region Level2

            KLADRLevel level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode elemXml_Level2 = Doc.CreateElement("Level2");

                AddAttribute(Doc, elemXml_Level2, "Value", level2.NameLevel, false);
                AddAttribute(Doc, elemXml_Level2, "Type", level2.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Level2);
            }

            #endregion

            #region Level3

            KLADRLevel level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode elemXml_Level3 = Doc.CreateElement("Level3");

                AddAttribute(Doc, elemXml_Level3, "Value", level3.NameLevel, false);
                AddAttribute(Doc, elemXml_Level3, "Type", level3.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Level3);
            }

            #endregion

            #region Apartment

            KLADRLevel apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!apartment.isEmptyName)
            {
                XmlNode elemXml_Apartment = Doc.CreateElement("Apartment");

                AddAttribute(Doc, elemXml_Apartment, "Value", apartment.NameLevel, false);
                AddAttribute(Doc, elemXml_Apartment, "Type", apartment.TypeLevel, false);

                elemXml_Address.AppendChild(elemXml_Apartment);
            }

            #endregion

            // Other and Note are still added here, even though the whole Address element may be
            // discarded below.
            string strXMLOther = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, elemXml_Address, "Other", strXMLOther, false);

            string strXMLNote = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, elemXml_Address, "Note", strXMLNote, false);

            // Address is built in full and then dropped when addr is false. With an empty KLADR
            // code, the street, city and every other part are lost too, even if refKLADR found
            // them.
            if (addr) Node.AppendChild(elemXml_Address);

            #region PositionInObject - Описание местоположения

            // This section matches the new-space builder: levelPos gates it, a single position
            // wins over the levels, and plan files are copied into path.
            AllPositionInObject[] levelPos = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.CarParkingSpace);
            if (levelPos.Length != 0)
            {
                XmlNode elemXml_PositionInObject = Doc.CreateElement("PositionInObject");

                XmlNode elemXml_Level = null; ;
                XmlNode elemXml_Position = Doc.CreateElement("Position");

                AllPositionInObject position = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.CarParkingSpace);
                AllPositionInObject[] levels = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.CarParkingSpace);
                // When a position exists, the levels fetched above are not used, and exactly one
                // Position element is written.
                if (position != null)
                {
                    AddAttribute(Doc, elemXml_Position, "NumberOnPlan", position.NumberOnPlan, false);
                    string PathXml = obj.FileParent.GetDocDir(true);

                    string[] PhotoFilesInBase = kiCommonType.ALLDocInfoItem.GetPlanFiles(PathXml, position.Id, "*.*");

                    if (PhotoFilesInBase.Length != 0)
                    {
                        XmlNode elemXml_Plans = Doc.CreateElement("Plans");

                        foreach (string st in PhotoFilesInBase)
                        {
                            string[] s = st.Split('\\');

                            string Name = s[s.Length - 1];
                            string NameSource = PathXml + "\\" + Name;
                            // The copy overwrites existing files and turns '#' into '_'. For
                            // example, "scheme#200#x.png" is saved as "scheme_200_x.png" and gets
                            // Scale "1:200". A failing copy throws out of the constructor.
                            File.Copy(NameSource, path + "\\" + Name.Replace('#', '_'), true);

                            XmlNode elemXml_Plan = Doc.CreateElement("Plan");
                            AddAttribute(Doc, elemXml_Plan, "Name", "Requests_GZK_Realty\\" + Name.Replace('#', '_'), false);

                            string[] sss = Name.Split('#');
                            string s1 = "1:1";
                            if (sss.Length == 3) s1 = "1:" + sss[1];

                            AddAttribute(Doc, elemXml_Plan, "Scale", s1, false);
                            elemXml_Plans.AppendChild(elemXml_Plan);
                        }

                        elemXml_Position.AppendChild(elemXml_Plans);
                    }

                    elemXml_PositionInObject.AppendChild(elemXml_Position);
                    Node.AppendChild(elemXml_PositionInObject);
                }
                else
                {
                    // If levelPos was non-empty but GetLevels returns no records, an empty
                    // PositionInObject is still appended after this loop.
                    foreach (AllPositionInObject levelo in levels)
                    {
                        elemXml_Level = Doc.CreateElement("Level");

                        AddAttribute(Doc, elemXml_Level, "Number", levelo.NumberLevel, false);
                        AddAttribute(Doc, elemXml_Level, "Type", levelo.TypeLevelCode, false);

                        XmlNode xePosition = Doc.CreateElement("Position");
                        AddAttribute(Doc, xePosition, "NumberOnPlan", levelo.NumberOnPlan, false);

                        // Each level's plans are looked up in the parent file's document folder by
                        // that level record's id.
                        string PathXml = obj.FileParent.GetDocDir(true);

                        string[] PhotoFilesInBase = kiCommonType.ALLDocInfoItem.GetPlanFiles(PathXml, levelo.Id, "*.*");

                        if (PhotoFilesInBase.Length != 0)
                        {
                            XmlNode elemXml_Plans = Doc.CreateElement("Plans");

                            foreach (string st in PhotoFilesInBase)
                            {
                                string[] s = st.Split('\\');

                                string Name = s[s.Length - 1];
                                string NameSource = PathXml + "\\" + Name;
                                File.Copy(NameSource, path + "\\" + Name.Replace('#', '_'), true);

                                XmlNode elemXml_Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, elemXml_Plan, "Name", "Requests_GZK_Realty\\" + Name.Replace('#', '_'), false);

                                string[] sss = Name.Split('#');
                                string s1 = "1:1";
                                // Scale defaults to "1:1" unless the original name has exactly two
                                // '#', in which case the middle part is the denominator.
                                if (sss.Length == 3) s1 = "1:" + sss[1];
                                AddAttribute(Doc, elemXml_Plan, "Scale", s1, false);
                                elemXml_Plans.AppendChild(elemXml_Plan);
                            }

                            xePosition.AppendChild(elemXml_Plans);
                        }

                        elemXml_Level.AppendChild(xePosition);
                        elemXml_PositionInObject.AppendChild(elemXml_Level);
                    }
                    // A single wrapper is appended after the loop, holding one Level per record in
                    // GetLevels order.
                    Node.AppendChild(elemXml_PositionInObject);
                }


            }
            #endregion
            #endregion
        }
    }

    /// <summary>
    /// Writes only the vellenixl number of a parking space, as a child element of CarParkingSpace.
    /// </summary>
    public class eExCar : BaseXML
    {
        /// <summary>
        /// Only the number is written, as element text, without the attributes, address or
        /// positions the other builders add. Node is not attached to Doc here.
        /// </summary>
        public eExCar(XmlDocument doc, ALLObjectInfoItem obj)
        {
            Doc = doc;
            Node = Doc.CreateElement("CarParkingSpace");

            XmlNode elemXml_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
            // oksVellenixlNumber is copied as is, with no check for an empty value, so an empty
            // number yields an empty VellenixlNumber element.
            elemXml_VellenixlNumber.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(elemXml_VellenixlNumber);


        }
    }
}
