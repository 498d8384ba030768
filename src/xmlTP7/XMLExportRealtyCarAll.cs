/*
 * Builds the XML elements that describe a parking space for an export document. Each class does
 * all its work in its constructor, on the passed XmlDocument, and leaves the result in the
 * inherited Node. eExistCarParking and eCar follow the same steps. They look up old and previous
 * numbers by obj.Id, write an Area block, assemble an Address level by level from refKLADR calls
 * on obj.zuAddress, and write a PositionInObject block whose plan files are copied into the path
 * directory. eExCar holds only the number. Both full builders call eSpecificLocation with Node as
 * their last step.
 */
using kiCommonType;
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace xmlTP7
{
    /// <summary>
    /// Full element for a parking space, named ExistCarParkingSpace, carrying its parent building
    /// numbers, area, an optional address and its position on floor plans.
    /// </summary>
    public class eExistCarParking : BaseXML
    {
        /// <summary>
        /// Builds Node in a fixed child order: the VellenixlNumber attribute, then VellenixlBlock,
        /// OldNumbers, ParentVellenixlNumber, OtherParentVellenixlNumbers, Area, Address and
        /// PositionInObject, then the eSpecificLocation call. Optional blocks are skipped rather
        /// than written empty, except ParentVellenixlNumber. When plan files exist, path must be a
        /// directory that File.Copy can write into.
        /// </summary>
        public eExistCarParking(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Doc must be set before the first CreateElement call, and Node before any
            // AddAttribute or AppendChild on it, so these two assignments come first.
            Doc = doc;
            Node = Doc.CreateElement("ExistCarParkingSpace");

            // текущий кадастровый номер
            AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);
            // кадастровые номера родительских зданий\сооружений
            AllPrevVellenixlNumber[] prevnumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Type_ParkingSpace);
            // With no parent numbers the VellenixlBlock element is left out entirely. The loop
            // below sets one text value rather than adding child elements.
            if (prevnumber.Length != 0)
            {
                XmlNode VellenixlBlockNode = Doc.CreateElement("VellenixlBlock");
                foreach (AllPrevVellenixlNumber parent in prevnumber)
                    VellenixlBlockNode.InnerText = parent.VellenixlNumber;
                Node.AppendChild(VellenixlBlockNode);
            }
            // старые номера 
            AllOldNumber[] allOldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Type_Object);
            // Old numbers are looked up with Type_Object. Each entry becomes one OldNumber child
            // carrying Number, Type, Date and Organ, all passed to AddAttribute with true as the
            // last argument.
            if (allOldNumber.Length != 0)
            {
                XmlNode allOldNumberNode = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber num in allOldNumber)
                {
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Number", num.Number, true);
                    AddAttribute(Doc, OldNumber, "Type", num.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Date", num.DateXML, true);
                    AddAttribute(Doc, OldNumber, "Organ", num.Organ, true);
                    allOldNumberNode.AppendChild(OldNumber);
                }
                Node.AppendChild(allOldNumberNode);
            }

            // ParentVellenixlNumber is always appended, even when no building number is found and
            // it stays empty.
            XmlNode ParentVellenixlNumber = Doc.CreateElement("ParentVellenixlNumber");
            // кадастровый номер родительского здания\сооружения (ОКС)
            AllPrevVellenixlNumber[] parentVellenixlNumberOKS = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Type_ParentOKS);
            // если ОКС стоит на учете
            AllOldNumber[] allOldNumberOKS = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Type_KS_Building);
            // адрес ОКС
            string numFlat = obj.oksAdressBuildFlat;
            // кад.номер на бывший на предыдущем учете ОКС
            AllPrevVellenixlNumber[] preNumOKS = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Type_KS_Building);
            // Only the first entry of the ParentOKS lookup is written into VellenixlNumberOKS, and
            // any further entries do not reach the output.
            if (parentVellenixlNumberOKS.Length != 0)
            {
                XmlNode ParentVellenixlNumberOKS = Doc.CreateElement("VellenixlNumberOKS");
                ParentVellenixlNumberOKS.InnerText = parentVellenixlNumberOKS[0].VellenixlNumber;
                ParentVellenixlNumber.AppendChild(ParentVellenixlNumberOKS);
            }
            Node.AppendChild(ParentVellenixlNumber);

            // Entries of the Type_BridgeCar lookup go under OtherParentVellenixlNumbers, one
            // VellenixlNumber child each, in the order the lookup returns them. With no entries
            // the block is omitted.
            AllPrevVellenixlNumber[] nums = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Type_BridgeCar);
            if (nums.Length != 0)
            {
                XmlNode parentVellenixlNumbers = Doc.CreateElement("OtherParentVellenixlNumbers");
                foreach (AllPrevVellenixlNumber parent in nums)
                {
                    XmlNode parentVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    parentVellenixlNumber.InnerText = parent.VellenixlNumber;
                    parentVellenixlNumbers.AppendChild(parentVellenixlNumber);
                }
                Node.AppendChild(parentVellenixlNumbers);
            }

            // площадь и погрешность вместе
            XmlNode areaNode = Doc.CreateElement("Area");
            // The area is formatted with one decimal place in the current culture, then any comma
            // is turned into a dot so the text does not depend on the decimal separator. For
            // example, 12.34 gives "12,3" under a comma culture and ends as "12.3".
            areaNode.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');

            // The outer Area element wraps the inner Area holding the number. Inaccuracy is added
            // beside it only when oksErrorStr is not the empty string.
            XmlNode Area = Doc.CreateElement("Area");
            Area.AppendChild(areaNode);

            XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
            if (obj.oksErrorStr != string.Empty)
            {
                Inaccuracy.InnerText = obj.oksErrorStr;
                Area.AppendChild(Inaccuracy);
            }

            // When oksSquare is double.MinValue, the whole Area block, inaccuracy included, is
            // left out.
            if (obj.oksSquare != double.MinValue) Node.AppendChild(Area);

            // AddressOrLocation is "0" when obj.zuOrient is true and "1" otherwise.
            XmlNode Address = Doc.CreateElement("Address");
            AddAttribute(Doc, Address, "AddressOrLocation", (obj.zuOrient) ? "0" : "1", false);
            // isHVA is taken before the lookups. The Address element is built in full either way
            // and then dropped at the end when zuAddress is null or empty.
            bool isHVA = !String.IsNullOrEmpty(obj.zuAddress);
            string FIASCode = refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, Address, "FIAS", FIASCode, false);
            // FIAS and PostalCode are both derived from zuAddress through refKLADR and passed to
            // AddNode with false as the last argument, unlike Region.
            string hvm = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", hvm, false);
            AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
            string codeRegion = refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            // Region is the only address child passed with the required flag. It is looked up from
            // the address together with the land plot vellenixl number.
            AddNode(Doc, Address, "Region", codeRegion, true);
            // начинаем обработку глобального address KLADR
            KLADRLevel District = refKLADR.XMLDistrict(obj.zuAddress);
            // Each KLADR level below follows one pattern. The refKLADR call returns a KLADRLevel,
            // and an element with its name and type attributes is appended only when isEmptyName
            // is false, so absent levels leave no empty elements. The order of these blocks fixes
            // the order of the children inside Address.
            if (!District.isEmptyName)
            {
                XmlNode DistrictNode = Doc.CreateElement("District");
                AddAttribute(Doc, DistrictNode, "Name", District.NameLevel, false);
                AddAttribute(Doc, DistrictNode, "Type", District.TypeLevel, false);
                Address.AppendChild(DistrictNode);
            }
            KLADRLevel City = refKLADR.XMLCity(obj.zuAddress);
            if (!City.isEmptyName)
            {
                XmlNode CityNode = Doc.CreateElement("City");
                AddAttribute(Doc, CityNode, "Name", City.NameLevel, false);
                AddAttribute(Doc, CityNode, "Type", City.TypeLevel, false);
                Address.AppendChild(CityNode);
            }
            KLADRLevel UrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!UrbanDistrict.isEmptyName)
            {
                XmlNode UrbanDistrictNode = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, UrbanDistrictNode, "Name", UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, UrbanDistrictNode, "Type", UrbanDistrict.TypeLevel, false);
                Address.AppendChild(UrbanDistrictNode);
            }
            KLADRLevel Soviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (!Soviet.isEmptyName)
            {
                XmlNode SovietNode = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, SovietNode, "Name", Soviet.NameLevel, false);
                AddAttribute(Doc, SovietNode, "Type", Soviet.TypeLevel, false);
                Address.AppendChild(SovietNode);
            }
            KLADRLevel Location = refKLADR.XMLLocation(obj.zuAddress);
            if (!Location.isEmptyName)
            {
                XmlNode LocationNode = Doc.CreateElement("Locality");
                AddAttribute(Doc, LocationNode, "Name", Location.NameLevel, false);
                AddAttribute(Doc, LocationNode, "Type", Location.TypeLevel, false);
                Address.AppendChild(LocationNode);
            }
            KLADRLevel Street = refKLADR.XMLStreet(obj.zuAddress);
            if (!Street.isEmptyName)
            {
                XmlNode StreetNode = Doc.CreateElement("Street");
                AddAttribute(Doc, StreetNode, "Name", Street.NameLevel, false);
                AddAttribute(Doc, StreetNode, "Type", Street.TypeLevel, false);
                Address.AppendChild(StreetNode);
            }
            // From Level1 on, the level's NameLevel goes into a Value attribute instead of Name.
            KLADRLevel Level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!Level1.isEmptyName)
            {
                XmlNode PlanningNode = Doc.CreateElement("Level1");
                AddAttribute(Doc, PlanningNode, "Value", Level1.NameLevel, false);
                AddAttribute(Doc, PlanningNode, "Type", Level1.TypeLevel, false);
                Address.AppendChild(PlanningNode);
            }
            KLADRLevel Level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!Level2.isEmptyName)
            {
                XmlNode AdditionalAddressAreaNode = Doc.CreateElement("Level2");
                AddAttribute(Doc, AdditionalAddressAreaNode, "Value", Level2.NameLevel, false);
                AddAttribute(Doc, AdditionalAddressAreaNode, "Type", Level2.TypeLevel, false);
                Address.AppendChild(AdditionalAddressAreaNode);
            }
            KLADRLevel Level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!Level3.isEmptyName)
            {
                XmlNode AdditionalAddressStreetNode = Doc.CreateElement("Level3");
                AddAttribute(Doc, AdditionalAddressStreetNode, "Value", Level3.NameLevel, false);
                AddAttribute(Doc, AdditionalAddressStreetNode, "Type", Level3.TypeLevel, false);
                Address.AppendChild(AdditionalAddressStreetNode);
            }
            KLADRLevel Level4 = refKLADR.XMLApartment(obj.zuAddress);
            if (!Level4.isEmptyName)
            {
                XmlNode LevelsNode = Doc.CreateElement("Apartment");
                AddAttribute(Doc, LevelsNode, "Value", Level4.NameLevel, false);
                AddAttribute(Doc, LevelsNode, "Type", Level4.TypeLevel, false);
                Address.AppendChild(LevelsNode);
            }
            // Other and Note are added after all KLADR levels, passed to AddNode with false as the
            // last argument like FIAS and PostalCode.
            string other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, Address, "Other", other, false);
            string Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address, "Note", Note, false);

            // The Address element is attached only when obj.zuAddress has text. Otherwise none of
            // the address work above appears in the output.
            if (isHVA) Node.AppendChild(Address);

            // PositionInObject is written only when the position lookup returns entries. Inside
            // it, a single position from GetPosition takes precedence; only when that is null are
            // the GetLevels entries written as Level elements.
            AllPositionInObject[] positionInObject = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Type_CarParking);
            if (positionInObject.Length != 0)
            {
                XmlNode PositionInObject = Doc.CreateElement("PositionInObject");
                // AllLevel stays null until the level loop runs once, which later tells whether
                // any Level element was added.
                XmlNode AllLevel = null;
                XmlNode PositionNode = Doc.CreateElement("Position");
                AllPositionInObject positionCar = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Type_CarParking);
                AllPositionInObject[] levels = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Type_CarParking);

                if (positionCar != null)
                {
                    AddAttribute(Doc, PositionNode, "NumberOnPlan", positionCar.NumberOnPlan, false);

                    // Готовим multimedia
                    string obj_path = obj.FileParent.GetDocDir(true);
                    string[] allImages = ALLDocInfoItem.GetPlanFiles(obj_path, positionCar.Id, "*.*");
                    if (allImages.Length != 0)
                    {
                        XmlNode PlansNode = Doc.CreateElement("Plans");
                        foreach (string image in allImages)
                        {
                            // Only the last backslash-separated part of each returned path is kept
                            // and joined to obj_path again, so the source is always looked for
                            // directly in obj_path. File.Copy overwrites a same-named file in path
                            // and throws if the source or target directory is missing, which ends
                            // the constructor.
                            string[] im2 = image.Split('\\');
                            string im1 = im2[im2.Length - 1];
                            string image_path = obj_path + "\\" + im1;

                            File.Copy(image_path, path + "\\" + im1.Replace('#', '_'), true);

                            XmlNode PlanNode = Doc.CreateElement("Plan");
                            // A '#' in the name becomes '_' both in the copied file name and in
                            // the Name attribute. The attribute gets the fixed
                            // Requests_GZK_Realty\ prefix, so the two names stay in step.
                            AddAttribute(Doc, PlanNode, "Name", @"Requests_GZK_Realty\" + im1.Replace('#', '_'), false);
                            // The scale comes from the original name split on '#'. Exactly three
                            // parts use the middle one, so plan#500#a.png gives 1:500. plan.png
                            // (one part) or a#b#c#d (four parts) falls back to 1:1.
                            string[] scale = im1.Split('#');
                            string sc = "1:1";
                            if (scale.Length == 3) sc = "1:" + scale[1];
                            AddAttribute(Doc, PlanNode, "Scale", sc, false);
                            PlansNode.AppendChild(PlanNode);
                        }
                        PositionNode.AppendChild(PlansNode);
                    }

                    // In the single-position branch, PositionInObject is always attached, even
                    // when no plan files were found.
                    PositionInObject.AppendChild(PositionNode);
                    Node.AppendChild(PositionInObject);
                }
                else
                {
                    // Each level gets its own Level element with Number and Type attributes and
                    // one nested Position. Its plans are collected the same way as in the
                    // single-position branch.
                    foreach (AllPositionInObject level in levels)
                    {
                        AllLevel = Doc.CreateElement("Level");
                        AddAttribute(Doc, AllLevel, "Number", level.NumberLevel, false);
                        AddAttribute(Doc, AllLevel, "Type", level.TypeLevelCode, false);

                        XmlNode PositionLevelNode = Doc.CreateElement("Position");
                        AddAttribute(Doc, PositionLevelNode, "NumberOnPlan", level.NumberOnPlan, false);

                        // Готовим multimedia
                        string obj_path = obj.FileParent.GetDocDir(true);
                        string[] allImages = ALLDocInfoItem.GetPlanFiles(obj_path, level.Id, "*.*");
                        if (allImages.Length != 0)
                        {
                            XmlNode PlansNode = Doc.CreateElement("Plans");
                            foreach (string image in allImages)
                            {
                                string[] im2 = image.Split('\\');
                                string im1 = im2[im2.Length - 1];
                                string image_path = obj_path + "\\" + im1;

                                File.Copy(image_path, path + "\\" + im1.Replace('#', '_'), true);

                                XmlNode PlanNode = Doc.CreateElement("Plan");
                                AddAttribute(Doc, PlanNode, "Name", @"Requests_GZK_Realty\" + im1.Replace('#', '_'), false);
                                string[] scale = im1.Split('#');
                                string sc = "1:1";
                                if (scale.Length == 3) sc = "1:" + scale[1];
                                AddAttribute(Doc, PlanNode, "Scale", sc, false);
                                PlansNode.AppendChild(PlanNode);
                            }
                            PositionLevelNode.AppendChild(PlansNode);
                        }
                        AllLevel.AppendChild(PositionLevelNode);
                        PositionInObject.AppendChild(AllLevel);
                    }
                    // If GetLevels returned nothing, AllLevel is still null and the empty
                    // PositionInObject is not attached.
                    if (AllLevel != null)
                    {
                        Node.AppendChild(PositionInObject);
                    }
                }
            }

            // eSpecificLocation is created after every other child has been appended to Node, and
            // receives doc, Node, obj and changeXY.
            new eSpecificLocation(doc, Node, obj, changeXY);
        }
    }

    /// <summary>
    /// Minimal reference to a parking space that holds only its vellenixl number in a
    /// CarParkingSpace element.
    /// </summary>
    public class eExCar : BaseXML
    {
        /// <summary>
        /// Sets Doc and Node and appends one VellenixlNumber element holding oksVellenixlNumber as
        /// text. No lookups by Id are made.
        /// </summary>
        public eExCar(XmlDocument doc, ALLObjectInfoItem obj)
            : base()
        {
            Doc = doc;
            Node = Doc.CreateElement("CarParkingSpace");

            XmlNode cadNum = Doc.CreateElement("VellenixlNumber");
            cadNum.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(cadNum);
        }
    }

    /// <summary>
    /// Parking space element whose root name is chosen by the caller. It writes previous numbers as
    /// a list, and Address and Area always appear.
    /// </summary>
    public class eCar : BaseXML
    {
        /// <summary>
        /// Child order is OldNumbers, PrevVellenixlNumbers, Address, Area and PositionInObject,
        /// then the eSpecificLocation call. orient, not obj.zuOrient, decides AddressOrLocation,
        /// and tagname names the root element. Plan files are copied into path under the same rules
        /// as in eExistCarParking.
        /// </summary>
        public eCar(string tagname, XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod, bool orient)
        {
            Doc = doc;
            Node = Doc.CreateElement(tagname);

            // Старый номер
            AllOldNumber[] allOldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Type_Object);
            // Old numbers use the same Type_Object lookup and attribute layout as in
            // eExistCarParking.
            if (allOldNumber.Length != 0)
            {
                XmlNode allOldNumberNode = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber num in allOldNumber)
                {
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Number", num.Number, true);
                    AddAttribute(Doc, OldNumber, "Type", num.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Date", num.DateXML, true);
                    AddAttribute(Doc, OldNumber, "Organ", num.Organ, true);
                    allOldNumberNode.AppendChild(OldNumber);
                }
                Node.AppendChild(allOldNumberNode);
            }
            // Предыдущие кадастровые номера
            AllPrevVellenixlNumber[] prevnumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Type_Object);
            // Each previous vellenixl number becomes its own VellenixlNumber child. With none,
            // PrevVellenixlNumbers is omitted.
            if (prevnumber.Length != 0)
            {
                XmlNode VellenixlBlockNode = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber parent in prevnumber)
                {
                    XmlNode VellenixlNode = Doc.CreateElement("VellenixlNumber");
                    VellenixlNode.InnerText = parent.VellenixlNumber;
                    VellenixlBlockNode.AppendChild(VellenixlNode);
                }
                Node.AppendChild(VellenixlBlockNode);
            }

            #region Address
            // Address is appended even when obj.zuAddress is empty. It then holds at least the
            // fixed RussianFederation text and whatever AddNode writes for Region.
            XmlNode Address = Doc.CreateElement("Address");
            // orient true gives "0", and false gives "1".
            AddAttribute(Doc, Address, "AddressOrLocation", (orient) ? "0" : "1", false);
            string FIASCode = refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, Address, "FIAS", FIASCode, false);
            string hvm = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", hvm, false);
            AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
            string codeRegion = refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, Address, "Region", codeRegion, true);
            // Levels follow the same rule as in eExistCarParking: each is appended only when its
            // name is not empty, in the fixed order from District to Apartment.
            KLADRLevel District = refKLADR.XMLDistrict(obj.zuAddress);
            if (!District.isEmptyName)
            {
                XmlNode DistrictNode = Doc.CreateElement("District");
                AddAttribute(Doc, DistrictNode, "Name", District.NameLevel, false);
                AddAttribute(Doc, DistrictNode, "Type", District.TypeLevel, false);
                Address.AppendChild(DistrictNode);
            }
            KLADRLevel City = refKLADR.XMLCity(obj.zuAddress);
            if (!City.isEmptyName)
            {
                XmlNode CityNode = Doc.CreateElement("City");
                AddAttribute(Doc, CityNode, "Name", City.NameLevel, false);
                AddAttribute(Doc, CityNode, "Type", City.TypeLevel, false);
                Address.AppendChild(CityNode);
            }
            KLADRLevel UrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!UrbanDistrict.isEmptyName)
            {
                XmlNode UrbanDistrictNode = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, UrbanDistrictNode, "Name", UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, UrbanDistrictNode, "Type", UrbanDistrict.TypeLevel, false);
                Address.AppendChild(UrbanDistrictNode);
            }
            KLADRLevel Soviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (!Soviet.isEmptyName)
            {
                XmlNode SovietNode = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, SovietNode, "Name", Soviet.NameLevel, false);
                AddAttribute(Doc, SovietNode, "Type", Soviet.TypeLevel, false);
                Address.AppendChild(SovietNode);
            }
            KLADRLevel Location = refKLADR.XMLLocation(obj.zuAddress);
            if (!Location.isEmptyName)
            {
                XmlNode LocationNode = Doc.CreateElement("Locality");
                AddAttribute(Doc, LocationNode, "Name", Location.NameLevel, false);
                AddAttribute(Doc, LocationNode, "Type", Location.TypeLevel, false);
                Address.AppendChild(LocationNode);
            }
            KLADRLevel Street = refKLADR.XMLStreet(obj.zuAddress);
            if (!Street.isEmptyName)
            {
                XmlNode StreetNode = Doc.CreateElement("Street");
                AddAttribute(Doc, StreetNode, "Name", Street.NameLevel, false);
                AddAttribute(Doc, StreetNode, "Type", Street.TypeLevel, false);
                Address.AppendChild(StreetNode);
            }
            KLADRLevel Level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!Level1.isEmptyName)
            {
                XmlNode PlanningNode = Doc.CreateElement("Level1");
                AddAttribute(Doc, PlanningNode, "Value", Level1.NameLevel, false);
                AddAttribute(Doc, PlanningNode, "Type", Level1.TypeLevel, false);
                Address.AppendChild(PlanningNode);
            }
            KLADRLevel Level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!Level2.isEmptyName)
            {
                XmlNode AdditionalAddressAreaNode = Doc.CreateElement("Level2");
                AddAttribute(Doc, AdditionalAddressAreaNode, "Value", Level2.NameLevel, false);
                AddAttribute(Doc, AdditionalAddressAreaNode, "Type", Level2.TypeLevel, false);
                Address.AppendChild(AdditionalAddressAreaNode);
            }
            KLADRLevel Level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!Level3.isEmptyName)
            {
                XmlNode AdditionalAddressStreetNode = Doc.CreateElement("Level3");
                AddAttribute(Doc, AdditionalAddressStreetNode, "Value", Level3.NameLevel, false);
                AddAttribute(Doc, AdditionalAddressStreetNode, "Type", Level3.TypeLevel, false);
                Address.AppendChild(AdditionalAddressStreetNode);
            }
            KLADRLevel Level4 = refKLADR.XMLApartment(obj.zuAddress);
            if (!Level4.isEmptyName)
            {
                XmlNode LevelsNode = Doc.CreateElement("Apartment");
                AddAttribute(Doc, LevelsNode, "Value", Level4.NameLevel, false);
                AddAttribute(Doc, LevelsNode, "Type", Level4.TypeLevel, false);
                Address.AppendChild(LevelsNode);
            }
            string other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, Address, "Other", other, false);
            string Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address, "Note", Note, false);

            Node.AppendChild(Address);
            #endregion

            // Area uses the same one-decimal, dot-separated format. Here it is appended even when
            // oksSquare is double.MinValue.
            XmlNode areaNode = Doc.CreateElement("Area");
            areaNode.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');

            XmlNode Area = Doc.CreateElement("Area");
            Area.AppendChild(areaNode);

            XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
            if (obj.oksErrorStr != string.Empty)
            {
                Inaccuracy.InnerText = obj.oksErrorStr;
                Area.AppendChild(Inaccuracy);
            }

            Node.AppendChild(Area);

            // Position handling matches eExistCarParking. A single position from GetPosition takes
            // precedence, and level entries are used only when it is null.
            AllPositionInObject[] positionInObject = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Type_CarParking);
            if (positionInObject.Length != 0)
            {
                XmlNode PositionInObject = Doc.CreateElement("PositionInObject");

                XmlNode PositionNode = Doc.CreateElement("Position");

                AllPositionInObject positionCar = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Type_CarParking);
                AllPositionInObject[] levels = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Type_CarParking);

                if (positionCar != null)
                {
                    AddAttribute(Doc, PositionNode, "NumberOnPlan", positionCar.NumberOnPlan, false);

                    // Готовим multimedia
                    string obj_path = obj.FileParent.GetDocDir(true);
                    string[] allImages = ALLDocInfoItem.GetPlanFiles(obj_path, positionCar.Id, "*.*");
                    if (allImages.Length != 0)
                    {
                        XmlNode PlansNode = Doc.CreateElement("Plans");
                        foreach (string image in allImages)
                        {
                            string[] im2 = image.Split('\\');
                            string im1 = im2[im2.Length - 1];
                            string image_path = obj_path + "\\" + im1;

                            // Overwrites a same-named file in path. A missing source file or
                            // target directory throws out of the constructor.
                            File.Copy(image_path, path + "\\" + im1.Replace('#', '_'), true);

                            XmlNode PlanNode = Doc.CreateElement("Plan");
                            AddAttribute(Doc, PlanNode, "Name", @"Requests_GZK_Realty\" + im1.Replace('#', '_'), false);
                            string[] scale = im1.Split('#');
                            string sc = "1:1";
                            if (scale.Length == 3) sc = "1:" + scale[1];
                            AddAttribute(Doc, PlanNode, "Scale", sc, false);
                            PlansNode.AppendChild(PlanNode);
                        }
                        PositionNode.AppendChild(PlansNode);
                    }

                    PositionInObject.AppendChild(PositionNode);
                    Node.AppendChild(PositionInObject);
                }
                else
                {
                    // AllLevel is declared inside the else branch here, with the same role: it
                    // stays null when GetLevels returns nothing, so the empty PositionInObject is
                    // not attached.
                    XmlNode AllLevel = null;
                    foreach (AllPositionInObject level in levels)
                    {
                        AllLevel = Doc.CreateElement("Level");
                        AddAttribute(Doc, AllLevel, "Number", level.NumberLevel, false);
                        AddAttribute(Doc, AllLevel, "Type", level.TypeLevelCode, false);

                        XmlNode PositionLevelNode = Doc.CreateElement("Position");
                        AddAttribute(Doc, PositionLevelNode, "NumberOnPlan", level.NumberOnPlan, false);

                        // Готовим multimedia
                        string obj_path = obj.FileParent.GetDocDir(true);
                        string[] allImages = ALLDocInfoItem.GetPlanFiles(obj_path, level.Id, "*.*");
                        if (allImages.Length != 0)
                        {
                            XmlNode PlansNode = Doc.CreateElement("Plans");
                            foreach (string image in allImages)
                            {
                                string[] im2 = image.Split('\\');
                                string im1 = im2[im2.Length - 1];
                                string image_path = obj_path + "\\" + im1;

                                File.Copy(image_path, path + "\\" + im1.Replace('#', '_'), true);

                                XmlNode PlanNode = Doc.CreateElement("Plan");
                                AddAttribute(Doc, PlanNode, "Name", @"Requests_GZK_Realty\" + im1.Replace('#', '_'), false);
                                // Same scale rule as above: three '#'-separated parts give "1:"
                                // plus the middle part, and anything else gives 1:1.
                                string[] scale = im1.Split('#');
                                string sc = "1:1";
                                if (scale.Length == 3) sc = "1:" + scale[1];
                                AddAttribute(Doc, PlanNode, "Scale", sc, false);
                                PlansNode.AppendChild(PlanNode);
                            }
                            PositionLevelNode.AppendChild(PlansNode);
                        }
                        AllLevel.AppendChild(PositionLevelNode);
                        PositionInObject.AppendChild(AllLevel);
                    }
                    if (AllLevel != null)
                    {
                        Node.AppendChild(PositionInObject);
                    }
                }
            }

            // As in eExistCarParking, eSpecificLocation is created last, after every other child
            // of Node, with doc, Node, obj and changeXY.
            new eSpecificLocation(doc, Node, obj, changeXY);
        }
    }
}
