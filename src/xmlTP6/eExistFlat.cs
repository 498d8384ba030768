/*
 * Builds an ExistFlat XML element for one flat record and fills it from lookups keyed by the
 * object's Id: previous and old numbers, parent numbers, an assignation derived from the object's
 * code, name, area, a KLADR-based address, plan positions and permitted use. Most optional
 * sections are appended only when their lookup returns entries or their source value is set, so
 * missing data usually leaves no empty element. Plan files found for the flat are copied into the
 * folder given by path while their Plan elements are written. The finished Node, together with
 * CoordSys_GUID, changeXY and path, is then passed to eExtSubFlat.
 */
using System;
using System.Xml;

using kiCommonType;

namespace xmlTP6
{
    /// <summary>
    /// Derives from BaseXML, whose Doc and Node members hold the owning document and the element
    /// built here; AddAttribute and AddNode come from the base as well.
    /// </summary>
    public class eExistFlat : BaseXML
    {
        /// <summary>
        /// All work happens in the constructor, so building an instance both grows the XML tree and
        /// copies files on disk; path must name an existing writable folder before any plan file is
        /// copied.
        /// </summary>
        public eExistFlat(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Doc has to be set before anything else, because every later element is created from
            // it and appended under Node.
            Doc = doc;
            Node = Doc.CreateElement("ExistFlat");

            // The flat's own number goes in as an attribute, unlike eExFlat, which writes it as a
            // child element.
            AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);

            // Every previous number is written into one VellenixlBlock element, and each pass
            // overwrites the text. Only the last number in the array survives. Two numbers A and B
            // give a VellenixlBlock of B.
            AllPrevVellenixlNumber[] OldNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id,ALLICFileType.Flat);
            if (OldNumber.Length != 0)
            {
                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                foreach (AllPrevVellenixlNumber item in OldNumber)
                {
                    VellenixlBlock.InnerText = item.VellenixlNumber;
                }
                Node.AppendChild(VellenixlBlock);
            }
            // Old numbers are looked up under ConstructionOKS, not Flat, and each entry becomes a
            // separate OldNumber child carrying four attributes: Number, Type, Date and Organ.
            AllOldNumber[] OtherNumber = AllOldNumber.GetOldNumber(obj.Id,ALLICFileType.ConstructionOKS);
            if (OtherNumber.Length != 0)
            {
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber item in OtherNumber)
                {
                    XmlNode OldNumb = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumb, "Number", item.Number, true);
                    AddAttribute(Doc, OldNumb, "Type", item.Type_Number, true);
                    AddAttribute(Doc, OldNumb, "Date", item.DateXML, true);
                    AddAttribute(Doc, OldNumb, "Organ", item.Organ, true);
                    OldNumbers.AppendChild(OldNumb);
                }
                Node.AppendChild(OldNumbers);
            }
            // ParentVellenixlNumber is created here but appended only if one of the two lookups
            // below finds a number.
            XmlNode ParentVellenixlNumber = Doc.CreateElement("ParentVellenixlNumber");

            // Both parent lookups run before the branch so the later check can tell whether
            // ParentVellenixlNumber received a child.
            AllPrevVellenixlNumber[] PrevVellenixlNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id,ALLICFileType.ConstructionOKSLivingBuilding);
            AllOldNumber[] OldNumb2 = AllOldNumber.GetOldNumber(obj.Id,ALLICFileType.Room);
            string Assignation = obj.oksAdressBuildFlat;
            // The Room lookup takes priority over the living-building lookup. Only the first entry
            // of the chosen array is used, so ParentVellenixlNumber holds exactly one child.
            AllPrevVellenixlNumber[] PrevVellenixlNumber2 = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id,ALLICFileType.Room);
            if (PrevVellenixlNumber2.Length != 0)
            {
                XmlNode VellenixlNumberFlat = Doc.CreateElement("VellenixlNumberFlat");
                VellenixlNumberFlat.InnerText = PrevVellenixlNumber2[0].VellenixlNumber;
                ParentVellenixlNumber.AppendChild(VellenixlNumberFlat);
            }
            else if (PrevVellenixlNumber.Length != 0)
            {
                // The element name here is VellenixlNumberOKS, while the variable is called
                // VellenixlNumberKS; the XML uses the string given to CreateElement.
                XmlNode VellenixlNumberKS = Doc.CreateElement("VellenixlNumberOKS");
                VellenixlNumberKS.InnerText = PrevVellenixlNumber[0].VellenixlNumber;
                ParentVellenixlNumber.AppendChild(VellenixlNumberKS);
            }

            // This must repeat the two conditions above, so an empty ParentVellenixlNumber element
            // is never emitted.
            if ((PrevVellenixlNumber2.Length != 0) || (PrevVellenixlNumber.Length != 0))
                Node.AppendChild(ParentVellenixlNumber);

            // Unlike the single parent above, every NonResidialOKS entry is kept, each as its own
            // VellenixlNumber child under OtherParentVellenixlNumbers.
            AllPrevVellenixlNumber[] OtherParentVellenixlNumbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.NonResidialOKS);
            if (OtherParentVellenixlNumbers.Length != 0)
            {
                XmlNode OtherParents = Doc.CreateElement("OtherParentVellenixlNumbers");
                foreach (AllPrevVellenixlNumber item in OtherParentVellenixlNumbers)
                {
                    XmlNode Parent = Doc.CreateElement("VellenixlNumber");
                    Parent.InnerText = item.VellenixlNumber;
                    OtherParents.AppendChild(Parent);
                }
                Node.AppendChild(OtherParents);
            }
            string strKKSCode = obj.oksAssignationCode;

            // Eleven codes (206002000000 and 205003000000 through 205012000000) all collapse to
            // one Assignation whose AssignationCode is 206002000000, with no AssignationType. The
            // checks below are separate if statements, but every literal is distinct, so at most
            // one Assignation is appended; a code matching none of them produces no Assignation at
            // all.
            if ((strKKSCode == "206002000000") || (strKKSCode == "205003000000") ||
                (strKKSCode == "205004000000") || (strKKSCode == "205005000000") || (strKKSCode == "205006000000") ||
                 (strKKSCode == "205007000000") || (strKKSCode == "205008000000") || (strKKSCode == "205009000000") ||
                 (strKKSCode == "205010000000") || (strKKSCode == "205011000000") || (strKKSCode == "205012000000"))
            {
                XmlNode Assignations = Doc.CreateElement("Assignation");
                XmlNode Assignationscode = Doc.CreateElement("AssignationCode");
                Assignationscode.InnerText = "206002000000";
                Assignations.AppendChild(Assignationscode);
                Node.AppendChild(Assignations);

            }
            // 205001000000 keeps AssignationCode 206002000000 and records the original code as
            // AssignationType.
            if (strKKSCode == "205001000000")
            {
                XmlNode Assignations = Doc.CreateElement("Assignation");
                XmlNode AssignationCode = Doc.CreateElement("AssignationCode");
                AssignationCode.InnerText = "206002000000";
                Assignations.AppendChild(AssignationCode);

                XmlNode AssignationType = Doc.CreateElement("AssignationType");
                AssignationType.InnerText = "205001000000";
                Assignations.AppendChild(AssignationType);
                Node.AppendChild(Assignations);
            }
            // Same shape as the branch above, with 205002000000 written as the AssignationType.
            if (strKKSCode == "205002000000")
            {
                XmlNode Assignations = Doc.CreateElement("Assignation");
                XmlNode AssignationCode = Doc.CreateElement("AssignationCode");
                AssignationCode.InnerText = "206002000000";
                Assignations.AppendChild(AssignationCode);

                XmlNode AssignationType = Doc.CreateElement("AssignationType");
                AssignationType.InnerText = "205002000000";
                Assignations.AppendChild(AssignationType);
                Node.AppendChild(Assignations);
            }
            // 206001000000 is written back unchanged as the only child of Assignation.
            if (strKKSCode == "206001000000")
            {
                XmlNode Assignations = Doc.CreateElement("Assignation");
                XmlNode Assignationscode = Doc.CreateElement("AssignationCode");
                Assignationscode.InnerText = "206001000000";
                Assignations.AppendChild(Assignationscode);

                Node.AppendChild(Assignations);
            }
            // This literal has thirteen characters, so it is a separate value from 206001000000.
            // It still writes AssignationCode 206001000000 and adds TotalAssets set to true.
            if (strKKSCode == "2060010000001")
            {
                XmlNode Assignations = Doc.CreateElement("Assignation");
                XmlNode Assignationscode = Doc.CreateElement("AssignationCode");
                Assignationscode.InnerText = "206001000000";
                Assignations.AppendChild(Assignationscode);

                XmlNode TotalAssets = Doc.CreateElement("TotalAssets");
                TotalAssets.InnerText = "true";
                Assignations.AppendChild(TotalAssets);
                Node.AppendChild(Assignations);
            }
            // Also a thirteen-character literal, distinct from the one above. It writes
            // AssignationCode 206001000000 and adds AuxiliaryFlat set to true.
            if (strKKSCode == "2060010000000")
            {
                XmlNode Assignations = Doc.CreateElement("Assignation");
                XmlNode Assignationscode = Doc.CreateElement("AssignationCode");
                Assignationscode.InnerText = "206001000000";
                Assignations.AppendChild(Assignationscode);

                XmlNode AuxiliaryFlat = Doc.CreateElement("AuxiliaryFlat");
                AuxiliaryFlat.InnerText = "true";
                Assignations.AppendChild(AuxiliaryFlat);
                Node.AppendChild(Assignations);
            }
            // Name is left out only when oksName equals String.Empty.
            if (obj.oksName != String.Empty)
            {
                XmlNode Name = Doc.CreateElement("Name");
                Name.InnerText = obj.oksName;
                Node.AppendChild(Name);
            }
            XmlNode Area = Doc.CreateElement("Area");
            // The area is rounded to one decimal place, and any comma the current culture produces
            // is turned into a dot. For example, 45.67 formats as "45,7" or "45.7" depending on
            // culture, and both become "45.7". Double.MinValue marks a missing area: the element
            // is still created, but it is not appended.
            Area.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            if (obj.oksSquare != Double.MinValue)
                Node.AppendChild(Area);

            XmlNode Address = Doc.CreateElement("Address");
            // zuOrient true writes "0" and false writes "1".
            AddAttribute(Doc, Address, "AddressOrLocation", (obj.zuOrient) ? "0" : "1", false);

            bool IsAddress = false;
            // Every address part is read from obj.zuAddress through refKLADR, and the parts are
            // added in a fixed order.
            string OKATO = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, Address, "OKATO", OKATO, false);
            string KLADR = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, Address, "KLADR", KLADR, true);
            // Only a non-empty KLADR code makes the Address element appear. If the code is empty,
            // all the parts built below are discarded, even when district or street names were
            // found.
            if (KLADR != string.Empty)
                IsAddress = true;
            string PostalCode = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", PostalCode, false);
            AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
            // The region code is derived from both the address and the land vellenixl number.
            string Region = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber); 
            AddNode(Doc, Address, "Region", Region, true);
            // Each KLADR level below is added only when its name is not empty, and each carries a
            // Name and Type pair. From Level1 on, the attribute is called Value instead of Name.
            KLADRLevel klDistrict = refKLADR.XMLDistrict(obj.zuAddress);
            if (!klDistrict.isEmptyName)
            {
                XmlNode District = Doc.CreateElement("District");
                AddAttribute(Doc, District, "Name", klDistrict.NameLevel, false);
                AddAttribute(Doc, District, "Type", klDistrict.TypeLevel, false);
                Address.AppendChild(District);
            }
            KLADRLevel klCity = refKLADR.XMLCity(obj.zuAddress);
            if (!klCity.isEmptyName)
            {
                XmlNode City = Doc.CreateElement("City");
                AddAttribute(Doc, City, "Name", klCity.NameLevel, false);
                AddAttribute(Doc, City, "Type", klCity.TypeLevel, false);
                Address.AppendChild(City);
            }
            KLADRLevel klUrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!klUrbanDistrict.isEmptyName)
            {
                XmlNode UrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, UrbanDistrict, "Name", klUrbanDistrict.NameLevel, false);
                AddAttribute(Doc, UrbanDistrict, "Type", klUrbanDistrict.TypeLevel, false);
                Address.AppendChild(UrbanDistrict);
            }
            KLADRLevel klSoviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (!klSoviet.isEmptyName)
            {
                XmlNode SovietVillage = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, SovietVillage, "Name", klSoviet.NameLevel, false);
                AddAttribute(Doc, SovietVillage, "Type", klSoviet.TypeLevel, false);
                Address.AppendChild(SovietVillage);
            }
            KLADRLevel klLocation = refKLADR.XMLLocation(obj.zuAddress);
            if (!klLocation.isEmptyName)
            {
                XmlNode Location = Doc.CreateElement("Locality");
                AddAttribute(Doc, Location, "Name", klLocation.NameLevel, false);
                AddAttribute(Doc, Location, "Type", klLocation.TypeLevel, false);
                Address.AppendChild(Location);
            }
            KLADRLevel klStreet = refKLADR.XMLStreet(obj.zuAddress);
            if (!klStreet.isEmptyName)
            {
                XmlNode Street = Doc.CreateElement("Street");
                AddAttribute(Doc, Street, "Name", klStreet.NameLevel, false);
                AddAttribute(Doc, Street, "Type", klStreet.TypeLevel, false);
                Address.AppendChild(Street);
            }
            KLADRLevel kllevel1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!kllevel1.isEmptyName)
            {
                XmlNode Level1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, Level1, "Value", kllevel1.NameLevel, false);
                AddAttribute(Doc, Level1, "Type", kllevel1.TypeLevel, false);
                Address.AppendChild(Level1);
            }
            KLADRLevel kllevel2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!kllevel2.isEmptyName)
            {
                XmlNode Level2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, Level2, "Value", kllevel2.NameLevel, false);
                AddAttribute(Doc, Level2, "Type", kllevel2.TypeLevel, false);
                Address.AppendChild(Level2);
            }
            KLADRLevel kllevel3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!kllevel3.isEmptyName)
            {
                XmlNode Level3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, Level3, "Value", kllevel3.NameLevel, false);
                AddAttribute(Doc, Level3, "Type", kllevel3.TypeLevel, false);
                Address.AppendChild(Level3);
            }
            KLADRLevel klapartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!klapartment.isEmptyName)
            {
                XmlNode Apartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, Apartment, "Value", klapartment.NameLevel, false);
                AddAttribute(Doc, Apartment, "Type", klapartment.TypeLevel, false);
                Address.AppendChild(Apartment);
            }
            // Other and Note close the address and are passed to AddNode with the same flag as
            // OKATO and PostalCode.
            string Other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, Address, "Other", Other, false);
            string Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address, "Note", Note, false);
            if (IsAddress)
                Node.AppendChild(Address);

            // posInObj is used only to decide whether position data exists at all; the content is
            // read from the two lookups inside the block.
            AllPositionInObject[] posInObj = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Flat);
            if (posInObj.Length != 0)
            {
                XmlNode PositionInObject = Doc.CreateElement("PositionInObject");
                XmlNode LevelsInObject = Doc.CreateElement("Levels");
                XmlNode Position = Doc.CreateElement("Position");

                AllPositionInObject planPos = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Flat);
                AllPositionInObject[] planLevels = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Flat);

                // A single plan position takes priority over levels. When GetPosition returns
                // non-null, the levels list is ignored and one Position is written directly under
                // PositionInObject. Otherwise each level gets its own Level/Position pair inside
                // Levels.
                if (planPos!=null)
                {
                    AddAttribute(Doc, Position, "NumberOnPlan", planPos.NumberOnPlan, false);
                    string docDir = obj.FileParent.GetDocDir(true);
                    // Plan files are found by the position's Id in the document folder, using the
                    // "*.*" mask.
                    string[] planFiles = kiCommonType.ALLDocInfoItem.GetPlanFiles(docDir, planPos.Id, "*.*");
                    if (planFiles.Length != 0)
                    {
                        XmlNode Plans = Doc.CreateElement("Plans");
                        foreach (var item in planFiles)
                        {
                            // Only the file name after the last backslash is kept, and the source
                            // path is rebuilt from docDir, so the name must exist directly in that
                            // folder.
                            var planFile = item.Split(new char[] { '\\' });
                            var namefile = planFile[planFile.Length - 1];
                            string srcF = docDir + "\\" + namefile;
                            // The copy overwrites any existing target. Any '#' in the name becomes
                            // '_', so the copied file and the Name attribute below both use the
                            // same replaced name under the fixed Requests_GZK_Realty prefix.
                            System.IO.File.Copy(srcF, path + "\\" + namefile.Replace('#', '_'), true);
                            XmlNode Plan = Doc.CreateElement("Plan");
                            AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + namefile.Replace('#', '_'), false);
                            // The scale comes from the original name split on '#'.
                            // "plan#500#a.png" gives three parts, so the scale is "1:500".
                            // "plan.png" gives one part and "a#b#c#d.png" gives four, so both fall
                            // back to "1:1".
                            string[] parseName = namefile.Split(new char[] { '#' });
                            string scale = "1:1";
                            if (parseName.Length == 3)
                                scale = "1:" + parseName[1];
                            AddAttribute(Doc, Plan, "Scale", scale, false);
                            Plans.AppendChild(Plan);
                        }
                        Position.AppendChild(Plans);
                    }
                    PositionInObject.AppendChild(Position);
                    Node.AppendChild(PositionInObject);
                }
                else
                {
                    // Each level repeats the plan-file handling of the single-position branch,
                    // keyed by levelPos.Id. The level's Number and TypeLevelCode go on Level, and
                    // NumberOnPlan goes on its Position.
                    foreach (AllPositionInObject levelPos in planLevels)
                    {
                        XmlNode Level = Doc.CreateElement("Level");
                        AddAttribute(Doc, Level, "Number", levelPos.NumberLevel, false);
                        AddAttribute(Doc, Level, "Type", levelPos.TypeLevelCode, false);

                        XmlNode PositionLevel = Doc.CreateElement("Position");
                        AddAttribute(Doc, PositionLevel, "NumberOnPlan", levelPos.NumberOnPlan, false);
                        string docDir = obj.FileParent.GetDocDir(true);
                        string[] planFiles = kiCommonType.ALLDocInfoItem.GetPlanFiles(docDir, levelPos.Id, "*.*");
                        if (planFiles.Length != 0)
                        {
                            XmlNode Plans = Doc.CreateElement("Plans");
                            foreach (var item in planFiles)
                            {
                                var planFile = item.Split(new char[] { '\\' });
                                var namefile = planFile[planFile.Length - 1];
                                string srcF = docDir + "\\" + namefile;
                                System.IO.File.Copy(srcF, path + "\\" + namefile.Replace('#', '_'), true);
                                XmlNode Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + namefile.Replace('#', '_'), false);
                                string[] parseName = namefile.Split(new char[] { '#' });
                                string scale = "1:1";
                                if (parseName.Length == 3)
                                    scale = "1:" + parseName[1];
                                AddAttribute(Doc, Plan, "Scale", scale, false);
                                Plans.AppendChild(Plan);
                            }
                            PositionLevel.AppendChild(Plans);
                        }
                        Level.AppendChild(PositionLevel);
                        LevelsInObject.AppendChild(Level);
                    }
                    // Levels is appended even when planLevels has no entries, in which case
                    // PositionInObject contains an empty Levels element.
                    PositionInObject.AppendChild(LevelsInObject);
                    Node.AppendChild(PositionInObject);
                }
            }

            // The permitted use is built first and then appended only when oksKeyCodeVID is
            // non-empty.
            XmlNode ObjectPermittedUses = Doc.CreateElement("ObjectPermittedUses");
            XmlNode ObjectPermittedUse = Doc.CreateElement("ObjectPermittedUse");
            ObjectPermittedUse.InnerText = obj.oksKeyCodeVID;
            ObjectPermittedUses.AppendChild(ObjectPermittedUse);
            if (obj.oksKeyCodeVID!=string.Empty)
              Node.AppendChild(ObjectPermittedUses);

            // The created instance is not stored, so its effect must come through the Doc, Node
            // and path passed in. It runs last, so whatever it adds to Node follows all the
            // elements above.
            eExtSubFlat extSubFlat = new eExtSubFlat(Doc, Node, obj, CoordSys_GUID, changeXY, path);
        }
    }
}
