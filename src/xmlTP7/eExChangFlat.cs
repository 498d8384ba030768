/*
 * Builds XML fragments for premises-type objects (a premises element with a caller-chosen tag,
 * Flat, SubFlats and NewCarParkingSpace) from an ALLObjectInfoItem, with each constructor doing
 * all its work. Each constructor stores the XmlDocument in Doc, creates its root element in Node,
 * and appends children in a fixed order. Number lists come from static lookups keyed by the
 * object's Id and a file type. Address parts come from refKLADR queries on obj.zuAddress. Plan
 * image files are copied from the object's document folder into the caller's path while Plan
 * elements are written. The address, area and plan blocks repeat in eExChangFlat and
 * eNewCarParking with the same rules, so a change to one usually needs the same change in the
 * other.
 */
using System;
using kiCommonType;
using System.Xml;
using System.IO;

namespace xmlTP7
{
    #region eExChangFlat
    /// <summary>
    /// Builds a premises element with a caller-chosen tag name. It writes the vellenixl number, old
    /// and previous numbers, purpose, name, address, area, floor position with plan images, and
    /// permitted use, in that order.
    /// </summary>
    public class eExChangFlat : BaseXML
    {
        /// <summary>
        /// The tagname argument becomes the root element's name, so one class serves several
        /// premises tags. The obj argument supplies every value written. The path argument is the
        /// destination folder for copied plan files, and orient chooses the AddressOrLocation
        /// attribute value.
        /// </summary>
        public eExChangFlat(string tagname, XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod, bool orient)
        {
            Doc = doc;
            // Node is created from Doc, so it belongs to that document, but this constructor never
            // attaches it anywhere; the caller has to take Node and append it where it belongs.
            Node = Doc.CreateElement(tagname);

            // VellenixlNumber is always the first child and is written even when
            // oksVellenixlNumber is an empty string.
            XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
            VellenixlNumber.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(VellenixlNumber);

            #region Старые кадастровые номера
            // Old numbers are looked up by the object's Id under the land-parcel file type. Each
            // item becomes one OldNumber element with Number, Type, Date and Organ attributes in
            // that order. When the lookup returns no items, the whole OldNumbers wrapper is left
            // out rather than written empty.
            AllOldNumber[] OldNumberList = AllOldNumber.GetOldNumber(((ALLBaseInfoItem)obj).Id, ALLICFileType.geoParcel);
            if (OldNumberList.Length != 0)
            {
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber item in OldNumberList)
                {
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Number", item.Number, true);
                    AddAttribute(Doc, OldNumber, "Type", item.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Date", item.DateXML, true);
                    AddAttribute(Doc, OldNumber, "Organ", item.Organ, true);
                    OldNumbers.AppendChild(OldNumber);
                }
                Node.AppendChild(OldNumbers);
            }
            #endregion
            #region Предыдущие кадастровые номера
            // Previous numbers also use the land-parcel file type. An empty result leaves
            // PrevVellenixlNumbers out.
            AllPrevVellenixlNumber[] PrevVellenixlNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)obj).Id, ALLICFileType.geoParcel);
            if (PrevVellenixlNumber.Length != 0)
            {
                XmlNode PrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber item in PrevVellenixlNumber)
                {
                    // Each previous number becomes a child named VellenixlNumber, the same name as
                    // the root's first child, so readers tell them apart only by the parent
                    // element.
                    XmlNode PrevVellenixlNumberXML = Doc.CreateElement("VellenixlNumber");
                    PrevVellenixlNumberXML.InnerText = item.VellenixlNumber;
                    PrevVellenixlNumbers.AppendChild(PrevVellenixlNumberXML);
                }
                Node.AppendChild(PrevVellenixlNumbers);
            }
            #endregion

            #region Целевое назначение
            // The stored code is mapped to an Assignation block by exact string comparison. The
            // keys tested below are all distinct, so at most one block fires. Any other value,
            // including an empty string, produces no Assignation element at all.
            string AssignationCode = obj.oksAssignationCode;

            // These eleven codes, 206002000000 itself and 205003000000 through 205012000000, all
            // collapse to AssignationCode 206002000000 with no AssignationType; for example
            // 205007000000 is written as 206002000000.
            if ((AssignationCode == "206002000000") || (AssignationCode == "205003000000") || (AssignationCode == "205004000000") || (AssignationCode == "205005000000") || (AssignationCode == "205006000000")
                || (AssignationCode == "205007000000") || (AssignationCode == "205008000000") || (AssignationCode == "205009000000") || (AssignationCode == "205010000000") || (AssignationCode == "205011000000")
                || (AssignationCode == "205012000000"))
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCodeXml = Doc.CreateElement("AssignationCode");
                AssignationCodeXml.InnerText = "206002000000";
                Assignation.AppendChild(AssignationCodeXml);
                Node.AppendChild(Assignation);
            }
            // For 205001000000 the code written is still 206002000000, and the original value is
            // kept as an AssignationType child after it.
            if (AssignationCode == "205001000000")
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCodeXml = Doc.CreateElement("AssignationCode");
                AssignationCodeXml.InnerText = "206002000000";
                Assignation.AppendChild(AssignationCodeXml);
                XmlNode AssignationType = Doc.CreateElement("AssignationType");
                AssignationType.InnerText = "205001000000";
                Assignation.AppendChild(AssignationType);
                Node.AppendChild(Assignation);
            }
            // Same pattern as the previous block: AssignationCode 206002000000 followed by
            // AssignationType 205002000000.
            if (AssignationCode == "205002000000")
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCodeXml = Doc.CreateElement("AssignationCode");
                AssignationCodeXml.InnerText = "206002000000";
                Assignation.AppendChild(AssignationCodeXml);
                XmlNode AssignationType = Doc.CreateElement("AssignationType");
                AssignationType.InnerText = "205002000000";
                Assignation.AppendChild(AssignationType);
                Node.AppendChild(Assignation);
            }
            // 206001000000 passes through unchanged with no extra child.
            if (AssignationCode == "206001000000")
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCodeXml = Doc.CreateElement("AssignationCode");
                AssignationCodeXml.InnerText = "206001000000";
                Assignation.AppendChild(AssignationCodeXml);
                Node.AppendChild(Assignation);
            }
            // This thirteen-digit key writes AssignationCode 206001000000 and adds a TotalAssets
            // child set to "true".
            if (AssignationCode == "2060010000001")
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCodeXml = Doc.CreateElement("AssignationCode");
                AssignationCodeXml.InnerText = "206001000000";
                Assignation.AppendChild(AssignationCodeXml);
                XmlNode TotalAssets = Doc.CreateElement("TotalAssets");
                TotalAssets.InnerText = "true";
                Assignation.AppendChild(TotalAssets);
                Node.AppendChild(Assignation);
            }
            // This thirteen-digit key also writes AssignationCode 206001000000 but adds
            // AuxiliaryFlat set to "true" instead of TotalAssets.
            if (AssignationCode == "2060010000000")
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCodeXml = Doc.CreateElement("AssignationCode");
                AssignationCodeXml.InnerText = "206001000000";
                Assignation.AppendChild(AssignationCodeXml);
                XmlNode AuxiliaryFlat = Doc.CreateElement("AuxiliaryFlat");
                AuxiliaryFlat.InnerText = "true";
                Assignation.AppendChild(AuxiliaryFlat);
                Node.AppendChild(Assignation);
            }
            #endregion

            #region Наименование
            // Only an exact empty string suppresses the Name element; any other value, including
            // whitespace, is written as is.
            if (obj.oksName != string.Empty)
            {
                XmlNode Name = Doc.CreateElement("Name");
                Name.InnerText = obj.oksName;
                Node.AppendChild(Name);
            }
            #endregion

            #region Местоположение
            // AddressOrLocation is "0" when orient is true and "1" when it is false.
            XmlNode Address = Doc.CreateElement("Address");
            AddAttribute(Doc, Address, "AddressOrLocation", orient ? "0" : "1", false);

            // FIAS and PostalCode are both derived from obj.zuAddress and written through AddNode.
            // RussianFederation always gets the same constant text.
            string AddressXMLFias = refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, Address, "FIAS", AddressXMLFias, false);
            string AddressXMLPostbox = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", AddressXMLPostbox, false);
            AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
            // The region code is derived from both the address and the land-parcel vellenixl
            // number. It is the only address part passed with the last AddNode argument set to
            // true.
            string AddressXMLNumberKod = refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, Address, "Region", AddressXMLNumberKod, true);


            // Each address level is queried from refKLADR and appended only when isEmptyName is
            // false. The child order follows this sequence: District, City, UrbanDistrict,
            // SovietVillage, Locality, Street, Level1, Level2, Level3, Apartment. Reordering these
            // blocks changes the element order in the output.
            KLADRLevel District = refKLADR.XMLDistrict(obj.zuAddress);
            if (District.isEmptyName == false)
            {
                XmlNode District_XML = Doc.CreateElement("District");
                AddAttribute(Doc, District_XML, "Name", District.NameLevel, false);
                AddAttribute(Doc, District_XML, "Type", District.TypeLevel, false);
                Address.AppendChild(District_XML);
            }
            KLADRLevel City = refKLADR.XMLCity(obj.zuAddress);
            if (City.isEmptyName == false)
            {
                XmlNode City_XML = Doc.CreateElement("City");
                AddAttribute(Doc, City_XML, "Name", City.NameLevel, false);
                AddAttribute(Doc, City_XML, "Type", City.TypeLevel, false);
                Address.AppendChild(City_XML);
            }
            KLADRLevel UrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (UrbanDistrict.isEmptyName == false)
            {
                XmlNode UrbanDistrict_XML = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, UrbanDistrict_XML, "Name", UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, UrbanDistrict_XML, "Type", UrbanDistrict.TypeLevel, false);
                Address.AppendChild(UrbanDistrict_XML);
            }
            KLADRLevel Soviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (Soviet.isEmptyName == false)
            {
                // The element written for the XMLSoviet result is named SovietVillage, not Soviet.
                XmlNode Soviet_XML = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, Soviet_XML, "Name", Soviet.NameLevel, false);
                AddAttribute(Doc, Soviet_XML, "Type", Soviet.TypeLevel, false);
                Address.AppendChild(Soviet_XML);
            }
            // The XMLLocation result is written as the Locality element.
            KLADRLevel Locality = refKLADR.XMLLocation(obj.zuAddress);
            if (Locality.isEmptyName == false)
            {
                XmlNode Locality_XML = Doc.CreateElement("Locality");
                AddAttribute(Doc, Locality_XML, "Name", Locality.NameLevel, false);
                AddAttribute(Doc, Locality_XML, "Type", Locality.TypeLevel, false);
                Address.AppendChild(Locality_XML);
            }
            KLADRLevel Street = refKLADR.XMLStreet(obj.zuAddress);
            if (Street.isEmptyName == false)
            {
                XmlNode Street_XML = Doc.CreateElement("Street");
                AddAttribute(Doc, Street_XML, "Name", Street.NameLevel, false);
                AddAttribute(Doc, Street_XML, "Type", Street.TypeLevel, false);
                Address.AppendChild(Street_XML);
            }
            // From Level1 onward the level's NameLevel goes into a "Value" attribute rather than
            // "Name", as for District through Street.
            KLADRLevel Level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (Level1.isEmptyName == false)
            {
                XmlNode Level1_XML = Doc.CreateElement("Level1");
                AddAttribute(Doc, Level1_XML, "Value", Level1.NameLevel, false);
                AddAttribute(Doc, Level1_XML, "Type", Level1.TypeLevel, false);
                Address.AppendChild(Level1_XML);

            }
            KLADRLevel Level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (Level2.isEmptyName == false)
            {
                XmlNode Level2_XML = Doc.CreateElement("Level2");
                AddAttribute(Doc, Level2_XML, "Value", Level2.NameLevel, false);
                AddAttribute(Doc, Level2_XML, "Type", Level2.TypeLevel, false);
                Address.AppendChild(Level2_XML);

            }
            KLADRLevel Level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (Level3.isEmptyName == false)
            {
                XmlNode Level3_XML = Doc.CreateElement("Level3");
                AddAttribute(Doc, Level3_XML, "Value", Level3.NameLevel, false);
                AddAttribute(Doc, Level3_XML, "Type", Level3.TypeLevel, false);
                Address.AppendChild(Level3_XML);

            }
            KLADRLevel Apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (Apartment.isEmptyName == false)
            {
                XmlNode Apartment_XML = Doc.CreateElement("Apartment");
                AddAttribute(Doc, Apartment_XML, "Value", Apartment.NameLevel, false);
                AddAttribute(Doc, Apartment_XML, "Type", Apartment.TypeLevel, false);
                Address.AppendChild(Apartment_XML);
            }
            // Other and Note always come after every level element, in that order, and are passed
            // through AddNode like FIAS and PostalCode.
            string Other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, Address, "Other", Other, false);
            string Addition = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address, "Note", Addition, false);

            // Address is attached only after all its children are built, so it follows Name (or
            // Assignation) in the root.
            Node.AppendChild(Address);
            #endregion

            #region Площадь
            // The output nests an Area element inside an outer Area element. _Area is the inner
            // one holding the value, and Area is the outer wrapper that is appended to Node.
            XmlNode _Area = Doc.CreateElement("Area");

            // The square is formatted with one decimal place in the current culture. Commas are
            // then turned into dots, so 45.67 becomes "45.7" whether the culture writes "45.7" or
            // "45,7".
            _Area.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            XmlNode Area = Doc.CreateElement("Area");
            Area.AppendChild(_Area);

            // Inaccuracy is always created but is attached only when oksErrorStr is not exactly
            // empty, and it always follows the inner Area value.
            XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
            if (obj.oksErrorStr != string.Empty)
            {
                Inaccuracy.InnerText = obj.oksErrorStr;
                Area.AppendChild(Inaccuracy);
            }
            Node.AppendChild(Area);

            
            // The GetPositionInObject result is used only to decide whether any position block is
            // written. The data written comes from the separate GetPosition and GetLevels lookups
            // below, all using the ObjectOnFloor type.
            AllPositionInObject[] PositionInObject = AllPositionInObject.GetPositionInObject(((ALLBaseInfoItem)obj).Id, ALLTypePositionInObject.ObjectOnFloor);
            if (PositionInObject.Length != 0)
            {
                XmlNode XMLPositionInObject = Doc.CreateElement("PositionInObject");
                XmlNode XMLLevels = Doc.CreateElement("Levels");
                XmlNode XMLPosition = Doc.CreateElement("Position");
                AllPositionInObject Position = AllPositionInObject.GetPosition(((ALLBaseInfoItem)obj).Id, ALLTypePositionInObject.ObjectOnFloor);
                AllPositionInObject[] Levels = AllPositionInObject.GetLevels(((ALLBaseInfoItem)obj).Id, ALLTypePositionInObject.ObjectOnFloor);

                // A non-null Position takes precedence. In that case the Levels result is not
                // written, and the Position element goes directly under PositionInObject with no
                // Levels wrapper.
                if (Position != null)
                {
                    AddAttribute(Doc, XMLPosition, "NumberOnPlan", Position.NumberOnPlan, false);
                    // The same dir serves as the folder searched for plan files and as the source
                    // folder for the copies.
                    string dir = obj.FileParent.GetDocDir(true);
                    // Plan images are found by file-name prefix "PlanPosition" plus the position
                    // Id, searching only the top level of the document folder. Only names where
                    // '#' or '.' follows the Id belong to this position.
                    string[] PlanNames = ALLDocInfoItem.GetPlanFiles(dir, Position.Id, "*.*");
                    if (PlanNames.Length != 0)
                    {
                        XmlNode XMLPlans = Doc.CreateElement("Plans");
                        foreach (string xml in PlanNames)
                        {
                            // Splitting on backslash keeps only the last path segment, so a full
                            // path and a bare file name both give the file name. The source path
                            // is then rebuilt from dir.
                            string[] file = xml.Split('\\');
                            string Filename = file[file.Length - 1];
                            string path2 = dir + @"\" + Filename;
                            // The copy replaces every '#' with '_' in the target name and
                            // overwrites an existing file. Names that differ only by '#' versus
                            // '_', such as "a#1.jpg" and "a_1.jpg", end up as one file, and the
                            // last copy wins. A copy that throws stops the constructor with Node
                            // only partly built.
                            File.Copy(path2, path + @"\" + Filename.Replace('#', '_'), true);
                            XmlNode XMLPlan = Doc.CreateElement("Plan");
                            // The Name attribute records the fixed relative folder
                            // Requests_GZK_Realty plus the sanitized file name; it does not depend
                            // on the path argument.
                            AddAttribute(Doc, XMLPlan, "Name", @"Requests_GZK_Realty\" + Filename.Replace('#', '_'), false);
                                                        // Scale is taken from the middle part only when the
                                                        // name has exactly three '#'-separated parts. For
                                                        // example, "p#500#x.jpg" gives "1:500", while
                                                        // "p.jpg", "p#x.jpg" or "a#b#c#d.jpg" all fall back
                                                        // to "1:1".
                                                        string[] files = Filename.Split('#');
                            string scale = "1:1";
                            if (files.Length == 3) scale = "1:" + files[1];
                            AddAttribute(Doc, XMLPlan, "Scale", scale, false);
                            XMLPlans.AppendChild(XMLPlan);
                        }
                        XMLPosition.AppendChild(XMLPlans);
                    }
                    // PositionInObject is appended only in this branch or the Levels branch below,
                    // so it is never written twice.
                    XMLPositionInObject.AppendChild(XMLPosition);
                    Node.AppendChild(XMLPositionInObject);
                }
               
                else
                {

                    // Without a Position, each level becomes a Level element with Number and Type
                    // attributes. Each holds its own Position with NumberOnPlan and any plans
                    // found under that level's Id. If Levels is empty, PositionInObject is still
                    // appended, containing an empty Levels element.
                    foreach (AllPositionInObject Level in Levels)
                    {
                        XmlNode XMLLevel = Doc.CreateElement("Level");
                        AddAttribute(Doc, XMLLevel, "Number", Level.NumberLevel, false);
                        AddAttribute(Doc, XMLLevel, "Type", Level.TypeLevelCode, false);
                        XmlNode XMLPosition1 = Doc.CreateElement("Position");
                        AddAttribute(Doc, XMLPosition1, "NumberOnPlan", Level.NumberOnPlan, false);
                        // dir is fetched again for each level with the same call, so every level
                        // searches and copies from the same document folder.
                        string dir = obj.FileParent.GetDocDir(true);
                        string[] PlanNames = ALLDocInfoItem.GetPlanFiles(dir, Level.Id, "*.*");
                        if (PlanNames.Length != 0)
                        {
                            XmlNode XMLPlans = Doc.CreateElement("Plans");
                            foreach (string xml in PlanNames)
                            {
                                // Copying, naming and scale follow the same rules as in the
                                // Position branch above, including '#' to '_' replacement and the
                                // three-part scale rule.
                                string[] file = xml.Split('\\');
                                string Filename = file[file.Length - 1];
                                string path2 = dir + @"\" + Filename;
                                File.Copy(path2, path + @"\" + Filename.Replace('#', '_'), true);
                                XmlNode XMLPlan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, XMLPlan, "Name", @"Requests_GZK_Realty\" + Filename.Replace('#', '_'), false);
                                string[] files = Filename.Split('#');
                                string scale = "1:1";
                                if (files.Length == 3) scale = "1:" + files[1];
                                AddAttribute(Doc, XMLPlan, "Scale", scale, false);
                                XMLPlans.AppendChild(XMLPlan);
                            }
                            XMLPosition1.AppendChild(XMLPlans);
                        }
                        XMLLevel.AppendChild(XMLPosition1);
                        XMLLevels.AppendChild(XMLLevel);

                    }
                    // The Levels wrapper is attached only after every Level has been added.
                    XMLPositionInObject.AppendChild(XMLLevels);
                    Node.AppendChild(XMLPositionInObject);
                }
            }
            #endregion
            // ObjectPermittedUses is always built but is attached only when oksKeyCodeVID is not
            // exactly empty, which keeps it as the last child of the root.
            XmlNode ObjectPermittedUses = Doc.CreateElement("ObjectPermittedUses");
            XmlNode ObjectPermittedUse = Doc.CreateElement("ObjectPermittedUse");
            ObjectPermittedUse.InnerText = obj.oksKeyCodeVID;
            ObjectPermittedUses.AppendChild(ObjectPermittedUse);
            if (obj.oksKeyCodeVID != string.Empty) Node.AppendChild(ObjectPermittedUses);
        }
    }
    #endregion

    #region eExFlat
    /// <summary>
    /// Builds a minimal Flat element carrying only the vellenixl number.
    /// </summary>
    public class eExFlat : BaseXML
    {
        /// <summary>
        /// The tag name is fixed as Flat, and the number is written even when it is an empty
        /// string.
        /// </summary>
        public eExFlat(XmlDocument doc, ALLObjectInfoItem obj)
        {
            Doc = doc;
            Node = Doc.CreateElement("Flat");

            XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
            VellenixlNumber.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(VellenixlNumber);
        }
    }
    #endregion

    #region SubFlat
    /// <summary>
    /// Builds a SubFlats element holding the vellenixl number. The rest of the content is added by
    /// eExtSubFlat, which receives this Node as its parent.
    /// </summary>
    public class eSubFlat : BaseXML
    {
        /// <summary>
        /// CoordSys_GUID, changeXY and path are not used here directly; they are handed on
        /// unchanged to eExtSubFlat, together with a fixed true as the last argument.
        /// </summary>
        public eSubFlat(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("SubFlats");

            XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
            VellenixlNumber.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(VellenixlNumber);

            // The vellenixl number is appended before eExtSubFlat is constructed, so it comes
            // before anything that constructor adds to this Node. The created instance is not
            // kept.
            eExtSubFlat ExtSubFlat = new eExtSubFlat(Doc, Node, obj, CoordSys_GUID, changeXY, path, true);

        }
    }
    #endregion

    #region eNewCarParking
    /// <summary>
    /// Builds a NewCarParkingSpace element. It writes vellenixl block, old numbers, parent and
    /// other parent numbers, method, previous numbers, area, address, floor position and specific
    /// location, in that order.
    /// </summary>
    public class eNewCarParking : BaseXML
    {
        /// <summary>
        /// The tag is fixed as NewCarParkingSpace. The Area, Address and plan blocks follow the
        /// same rules as in eExChangFlat, but AddressOrLocation comes from obj.zuOrient rather than
        /// from a parameter.
        /// </summary>
        public eNewCarParking(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod)
        {
            Doc = doc;
            Node = Doc.CreateElement("NewCarParkingSpace");

            // Numbers stored under the constructions file type supply the VellenixlBlock text.
            // Each item assigns InnerText in turn, so the element ends up holding the last item's
            // number.
            AllPrevVellenixlNumber[] PrevVellenixlNumberBlock = AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)obj).Id, ALLICFileType.constructions);
            if (PrevVellenixlNumberBlock.Length != 0)
            {
                XmlNode XmlPrevVellenixlNumberBlock = Doc.CreateElement("VellenixlBlock");
                foreach (AllPrevVellenixlNumber item in PrevVellenixlNumberBlock)
                {
                    XmlPrevVellenixlNumberBlock.InnerText = item.VellenixlNumber;
                }
                Node.AppendChild(XmlPrevVellenixlNumberBlock);
            }

            // Old numbers use the land-parcel file type and the same OldNumber layout as the
            // premises element, and they come right after VellenixlBlock.
            AllOldNumber[] OldNumberJOKS = AllOldNumber.GetOldNumber(((ALLBaseInfoItem)obj).Id, ALLICFileType.geoParcel);
            if (OldNumberJOKS.Length != 0)
            {
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber item in OldNumberJOKS)
                {
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Number", item.Number, true);
                    AddAttribute(Doc, OldNumber, "Type", item.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Date", item.DateXML, true);
                    AddAttribute(Doc, OldNumber, "Organ", item.Organ, true);
                    OldNumbers.AppendChild(OldNumber);
                }
                Node.AppendChild(OldNumbers);
            }
            // ParentVellenixlNumber is always appended, even when no room-type number exists, in
            // which case it is empty. Only the first room-type number is used as
            // VellenixlNumberOKS.
            XmlNode ParentVellenixlNumber = Doc.CreateElement("ParentVellenixlNumber");
            AllPrevVellenixlNumber[] PrevVellenixlNumberJOKS = AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)obj).Id, ALLICFileType.oksRoom);
            AllOldNumber[] OldNumberJOKSOwner = AllOldNumber.GetOldNumber(((ALLBaseInfoItem)obj).Id, ALLICFileType.oksOwner);
            string AdressBuilt = obj.oksAdressBuildFlat;
            AllPrevVellenixlNumber[] PrevVellenixlNumberOwner = AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)obj).Id, ALLICFileType.oksOwner);
            if (PrevVellenixlNumberJOKS.Length != 0)
            {
                XmlNode VellenixlNumberOKS = Doc.CreateElement("VellenixlNumberOKS");
                VellenixlNumberOKS.InnerText = PrevVellenixlNumberJOKS[0].VellenixlNumber;
                ParentVellenixlNumber.AppendChild(VellenixlNumberOKS);
            }
            Node.AppendChild(ParentVellenixlNumber);

            // Numbers stored under the transportation-means file type are listed as
            // OtherParentVellenixlNumbers. The element appears only when at least one number
            // exists.
            AllPrevVellenixlNumber[] PrevVellenixlNumberMachinePlace = AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)obj).Id, ALLICFileType.transportationMeans);
            if (PrevVellenixlNumberMachinePlace.Length != 0)
            {
                XmlNode OtherParentVellenixlNumbers = Doc.CreateElement("OtherParentVellenixlNumbers");
                foreach (AllPrevVellenixlNumber item in PrevVellenixlNumberMachinePlace)
                {
                    XmlNode VellenixlNumberMachinePlace = Doc.CreateElement("VellenixlNumber");
                    VellenixlNumberMachinePlace.InnerText = item.VellenixlNumber;
                    OtherParentVellenixlNumbers.AppendChild(VellenixlNumberMachinePlace);
                }
                Node.AppendChild(OtherParentVellenixlNumbers);
            }
            // Method is written only when oksGetMetod is not exactly empty. It sits between
            // OtherParentVellenixlNumbers and PrevVellenixlNumbers.
            if (obj.oksGetMetod != string.Empty)
            {
                XmlNode Method = Doc.CreateElement("Method");
                Method.InnerText = obj.oksGetMetod;
                Node.AppendChild(Method);
            }
            // Previous numbers use the land-parcel file type as in the premises element, but here
            // they are placed after Method and before Area.
            AllPrevVellenixlNumber[] PrevVellenixlNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)obj).Id, ALLICFileType.geoParcel);
            if (PrevVellenixlNumber.Length != 0)
            {
                XmlNode PrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber item in PrevVellenixlNumber)
                {
                    XmlNode PrevVellenixlNumberXML = Doc.CreateElement("VellenixlNumber");
                    PrevVellenixlNumberXML.InnerText = item.VellenixlNumber;
                    PrevVellenixlNumbers.AppendChild(PrevVellenixlNumberXML);
                }
                Node.AppendChild(PrevVellenixlNumbers);
            }
            #region Площадь
            // As in the premises element, an outer Area wraps an inner Area whose text is the
            // square with one decimal and a dot separator; for example, 12.34 becomes "12.3".
            XmlNode _Area = Doc.CreateElement("Area");

            _Area.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            XmlNode Area = Doc.CreateElement("Area");
            Area.AppendChild(_Area);

            XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
            if (obj.oksErrorStr != string.Empty)
            {
                Inaccuracy.InnerText = obj.oksErrorStr;
                Area.AppendChild(Inaccuracy);
            }
            Node.AppendChild(Area);
            #endregion

            #region Местоположение
            XmlNode Address = Doc.CreateElement("Address");
            // Here the orientation flag is read from the object itself: obj.zuOrient true gives
            // "0" and false gives "1".
            AddAttribute(Doc, Address, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);

            string AddressXMLFias = refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, Address, "FIAS", AddressXMLFias, false);
            string AddressXMLPostbox = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", AddressXMLPostbox, false);
            AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
            // The region code is built from the address and the land-parcel number, the same way
            // as for the premises element.
            string AddressXMLNumberKod = refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, Address, "Region", AddressXMLNumberKod, true);


            // Address levels are appended only when their name is not empty, in the same fixed
            // order as in eExChangFlat, so both elements keep matching child sequences.
            KLADRLevel District = refKLADR.XMLDistrict(obj.zuAddress);
            if (District.isEmptyName == false)
            {
                XmlNode District_XML = Doc.CreateElement("District");
                AddAttribute(Doc,District_XML, "Name", District.NameLevel, false);
                AddAttribute(Doc, District_XML, "Type", District.TypeLevel, false);
                Address.AppendChild(District_XML);
            }
            KLADRLevel City = refKLADR.XMLCity(obj.zuAddress);
            if (City.isEmptyName == false)
            {
                XmlNode City_XML = Doc.CreateElement("City");
                AddAttribute(Doc, City_XML, "Name", City.NameLevel, false);
                AddAttribute(Doc, City_XML, "Type", City.TypeLevel, false);
                Address.AppendChild(City_XML);
            }
            KLADRLevel UrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (UrbanDistrict.isEmptyName == false)
            {
                XmlNode UrbanDistrict_XML = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, UrbanDistrict_XML, "Name", UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, UrbanDistrict_XML, "Type", UrbanDistrict.TypeLevel, false);
                Address.AppendChild(UrbanDistrict_XML);
            }
            KLADRLevel Soviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (Soviet.isEmptyName == false)
            {
                XmlNode Soviet_XML = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, Soviet_XML, "Name", Soviet.NameLevel, false);
                AddAttribute(Doc, Soviet_XML, "Type", Soviet.TypeLevel, false);
                Address.AppendChild(Soviet_XML);
            }
            KLADRLevel Locality = refKLADR.XMLLocation(obj.zuAddress);
            if (Locality.isEmptyName == false)
            {
                XmlNode Locality_XML = Doc.CreateElement("Locality");
                AddAttribute(Doc, Locality_XML, "Name", Locality.NameLevel, false);
                AddAttribute(Doc, Locality_XML, "Type", Locality.TypeLevel, false);
                Address.AppendChild(Locality_XML);
            }
            KLADRLevel Street = refKLADR.XMLStreet(obj.zuAddress);
            if (Street.isEmptyName == false)
            {
                XmlNode Street_XML = Doc.CreateElement("Street");
                AddAttribute(Doc, Street_XML, "Name", Street.NameLevel, false);
                AddAttribute(Doc, Street_XML, "Type", Street.TypeLevel, false);
                Address.AppendChild(Street_XML);
            }
            KLADRLevel Level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (Level1.isEmptyName == false)
            {
                XmlNode Level1_XML = Doc.CreateElement("Level1");
                AddAttribute(Doc, Level1_XML, "Value", Level1.NameLevel, false);
                AddAttribute(Doc, Level1_XML, "Type", Level1.TypeLevel, false);
                Address.AppendChild(Level1_XML);

            }
            KLADRLevel Level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (Level2.isEmptyName == false)
            {
                XmlNode Level2_XML = Doc.CreateElement("Level2");
                AddAttribute(Doc, Level2_XML, "Value", Level2.NameLevel, false);
                AddAttribute(Doc, Level2_XML, "Type", Level2.TypeLevel, false);
                Address.AppendChild(Level2_XML);

            }
            KLADRLevel Level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (Level3.isEmptyName == false)
            {
                XmlNode Level3_XML = Doc.CreateElement("Level3");
                AddAttribute(Doc, Level3_XML, "Value", Level3.NameLevel, false);
                AddAttribute(Doc, Level3_XML, "Type", Level3.TypeLevel, false);
                Address.AppendChild(Level3_XML);

            }
            KLADRLevel Apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (Apartment.isEmptyName == false)
            {
                XmlNode Apartment_XML = Doc.CreateElement("Apartment");
                AddAttribute(Doc, Apartment_XML, "Value", Apartment.NameLevel, false);
                AddAttribute(Doc, Apartment_XML, "Type", Apartment.TypeLevel, false);
                Address.AppendChild(Apartment_XML);
            }
            string Other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, Address, "Other", Other, false);
            string Addition = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address, "Note", Addition, false);

            Node.AppendChild(Address);
            #endregion

            // The position block follows Address here, whereas in the premises element it follows
            // Area. As there, GetPositionInObject decides only whether anything is written.
            AllPositionInObject[] PositionInObject = AllPositionInObject.GetPositionInObject(((ALLBaseInfoItem)obj).Id, ALLTypePositionInObject.ObjectOnFloor);
            if (PositionInObject.Length != 0)
            {
                XmlNode XMLPositionInObject = Doc.CreateElement("PositionInObject");
                // XMLLevels is the Levels wrapper. Each iteration of the loop over Levels creates a
                // new Level element and appends it to the wrapper.
                XmlNode XMLLevels = Doc.CreateElement("Levels");
                XmlNode XMLPosition = Doc.CreateElement("Position");
                AllPositionInObject Position = AllPositionInObject.GetPosition(((ALLBaseInfoItem)obj).Id, ALLTypePositionInObject.ObjectOnFloor);
                AllPositionInObject[] Levels = AllPositionInObject.GetLevels(((ALLBaseInfoItem)obj).Id, ALLTypePositionInObject.ObjectOnFloor);
                // A found Position wins over Levels, exactly as in the premises element, and is
                // placed directly under PositionInObject.
                if (Position != null)
                {
                    AddAttribute(Doc, XMLPosition, "NumberOnPlan", Position.NumberOnPlan, false);
                    string dir = obj.FileParent.GetDocDir(true); 
                    string[] PlanNames = ALLDocInfoItem.GetPlanFiles(dir, Position.Id, "*.*");
                    if (PlanNames.Length != 0)
                    {
                        XmlNode XMLPlans = Doc.CreateElement("Plans");
                        foreach (string xml in PlanNames)
                        {
                            // Each plan file is copied from dir into path under its '#'-to-'_'
                            // name, overwriting any file already there, and is recorded with the
                            // fixed relative folder prefix.
                            string[] file = xml.Split('\\');
                            string Filename = file[file.Length - 1];
                            string path2 = dir + @"\" + Filename;
                            File.Copy(path2, path + @"\" + Filename.Replace('#', '_'), true);
                            XmlNode XMLPlan = Doc.CreateElement("Plan");
                            AddAttribute(Doc, XMLPlan, "Name", @"Requests_GZK_Realty\" + Filename.Replace('#', '_'), false);
                            // With exactly three '#'-separated parts the scale is "1:" plus the
                            // middle part; otherwise it stays "1:1".
                            string[] files = Filename.Split('#');
                            string scale = "1:1";
                            if (files.Length == 3) scale = "1:" + files[1];
                            AddAttribute(Doc, XMLPlan, "Scale", scale, false);
                            XMLPlans.AppendChild(XMLPlan);
                        }
                        XMLPosition.AppendChild(XMLPlans);
                    }
                    XMLPositionInObject.AppendChild(XMLPosition);
                    Node.AppendChild(XMLPositionInObject);
                }

                else 
                {
                   
                    // Without a Position, one Level element is written per item with its own
                    // Position and plans. An empty Levels result still yields PositionInObject
                    // with an empty Levels wrapper.
                    foreach (AllPositionInObject Level in Levels)
                    {
                        XmlNode XMLLevel = Doc.CreateElement("Level");
                        AddAttribute(Doc, XMLLevel, "Number", Level.NumberLevel, false);
                        AddAttribute(Doc, XMLLevel, "Type", Level.TypeLevelCode, false);
                        XmlNode XMLPosition1 = Doc.CreateElement("Position");
                        AddAttribute(Doc, XMLPosition1, "NumberOnPlan", Level.NumberOnPlan, false);
                        string dir = obj.FileParent.GetDocDir(true);
                        string[] PlanNames = ALLDocInfoItem.GetPlanFiles(dir, Level.Id, "*.*");
                        if (PlanNames.Length != 0)
                        {
                            XmlNode XMLPlans = Doc.CreateElement("Plans");
                            
                            foreach (string xml in PlanNames)
                            {
                                // The last backslash-separated segment is treated as the file name
                                // and joined back onto dir to form the copy source.
                                string[] file = xml.Split('\\');
                                string Filename = file[file.Length - 1];
                                string path2 = dir + @"\" + Filename;
                                File.Copy(path2, path + @"\" + Filename.Replace('#', '_'), true);
                                XmlNode XMLPlan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, XMLPlan, "Name", @"Requests_GZK_Realty\" + Filename.Replace('#', '_'), false);
                                string[] files = Filename.Split('#');
                                string scale = "1:1";
                                if (files.Length == 3) scale = "1:" + files[1];
                                AddAttribute(Doc, XMLPlan, "Scale", scale, false);
                                XMLPlans.AppendChild(XMLPlan);
                            }
                            XMLPosition1.AppendChild(XMLPlans);
                        }
                        XMLLevel.AppendChild(XMLPosition1);
                        XMLLevels.AppendChild(XMLLevel);
                    }
                    XMLPositionInObject.AppendChild(XMLLevels);
                    Node.AppendChild(XMLPositionInObject);
                }

            }

            // eSpecificLocation is constructed last and given this Node, so anything it adds
            // follows PositionInObject or Address. The instance is not kept after construction.
            eSpecificLocation SpecificLocation = new eSpecificLocation(doc, Node, obj, changeXY);
        }
    }
    #endregion

    
}
