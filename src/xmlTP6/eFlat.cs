/*
 * Builds a "Flat" element in the given XmlDocument from one ALLObjectInfoItem and leaves it in the
 * inherited Node field without attaching it to the document, so the caller must append it. The
 * constructor does all the work and appends children in a fixed order: old numbers, previous
 * numbers, assignation, name, address, area, position in object, and permitted use. The optional
 * blocks come from lookups keyed by obj.Id, and the address parts come from refKLADR helpers that
 * each read obj.zuAddress. Plan files for the position are copied from the object's document
 * directory into path, overwriting files already there.
 */
using System;
using System.Xml;

using kiCommonType;

namespace xmlTP6
{
    /// <summary>
    /// Builds the "Flat" element for a new flat. Unlike ExistFlat, it has no vellenixl number
    /// attribute, and Address and Area are always appended.
    /// </summary>
    public class eFlat : BaseXML
    {
        /// <summary>
        /// All output is built here in one pass. Parameters are read only where the code below uses
        /// them: orient drives the address flag and path is the target folder for plan files.
        /// </summary>
        public eFlat(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod, bool orient)
        {
            // Doc must be set before anything else, because every CreateElement call below goes
            // through it. XmlNode.AppendChild throws when a child was created by a different
            // XmlDocument.
            Doc = doc;
            Node = Doc.CreateElement("Flat");

            // Both old numbers and previous numbers are read with the ConstructionOKS file type.
            // Each list emits its wrapper only when it is non-empty.
            AllOldNumber[] OldNumbers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ConstructionOKS);
            if (OldNumbers.Length != 0)
            {
                // The wrapper is named OldNumbers and each entry is OldNumber, with the same four
                // attributes written in the same order for every item.
                XmlNode OldNumber = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber item in OldNumbers)
                {
                    XmlNode OldNumbe = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumbe, "Number", item.Number, true);
                    AddAttribute(Doc, OldNumbe, "Type", item.Type_Number, true);
                    AddAttribute(Doc, OldNumbe, "Date", item.DateXML, true);
                    AddAttribute(Doc, OldNumbe, "Organ", item.Organ, true);
                    OldNumber.AppendChild(OldNumbe);
                }
                Node.AppendChild(OldNumber);
            }
            AllPrevVellenixlNumber[] PrevVellenixlNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id,ALLICFileType.ConstructionOKS);
            if (PrevVellenixlNumber.Length != 0)
            {
                XmlNode PrevCad = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber item in PrevVellenixlNumber)
                {
                    XmlNode Prev = Doc.CreateElement("VellenixlNumber");
                    // Setting InnerText stores plain text, so any markup characters in the number
                    // are escaped when the XML is written.
                    Prev.InnerText = item.VellenixlNumber;
                    PrevCad.AppendChild(Prev);
                }
                Node.AppendChild(PrevCad);
            }
            // This is the same code mapping as in eExistFlat. At most one Assignation block is
            // emitted, and unlisted codes emit none.
            string strKKSCode = obj.oksAssignationCode;

            // These eleven codes collapse into the same output, an AssignationCode of 206002000000
            // with no type. For example, "205010000000" produces an Assignation element holding
            // only AssignationCode 206002000000. Matching is exact string equality, so a code with
            // extra spaces or different padding falls through every branch.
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
            // 205001000000 gets the common code 206002000000, and the original value is kept in an
            // AssignationType child.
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
            // Same shape as the previous branch, with 205002000000 kept as the AssignationType.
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
            // The 12-digit form yields only the code, with neither of the boolean flags that the
            // 13-digit variants below add.
            if (strKKSCode == "206001000000")
            {
                XmlNode Assignations = Doc.CreateElement("Assignation");
                XmlNode Assignationscode = Doc.CreateElement("AssignationCode");
                Assignationscode.InnerText = "206001000000";
                Assignations.AppendChild(Assignationscode);

                Node.AppendChild(Assignations);
            }
            // This 13-digit code maps to 206001000000 plus TotalAssets.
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
            // This 13-digit code maps to 206001000000 plus AuxiliaryFlat.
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
            // Only an exactly empty name is skipped, so a name made of whitespace is still written
            // as a Name element.
            if (obj.oksName != String.Empty)
            {
                XmlNode Name = Doc.CreateElement("Name");
                Name.InnerText = obj.oksName;
                Node.AppendChild(Name);
            }

            // Inside Address the order is fixed: OKATO, KLADR, PostalCode, the country name,
            // Region, then any non-empty hierarchy levels from District down to Apartment, then
            // Other and Note.
            XmlNode Address = Doc.CreateElement("Address");
            // Here the address-or-location flag comes from the orient argument, not from
            // obj.zuOrient. A true value writes "0".
            AddAttribute(Doc, Address, "AddressOrLocation", (orient) ? "0" : "1", false);
            // Each refKLADR helper is called separately with the same obj.zuAddress, so the
            // address is processed once per element.
            string OKATO = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, Address, "OKATO", OKATO, false);
            string KLADR = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, Address, "KLADR", KLADR, true);
            string PostalCode = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", PostalCode, false);
            AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
            // Region is the only address part that also receives obj.zuVellenixlNumber.
            string Region = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber); 
            AddNode(Doc, Address, "Region", Region, true);
            // Each hierarchy level follows the same rule: an element is added only when
            // isEmptyName is false, and it carries the level's name and type as attributes.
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
                // The element is written as "Locality" even though the local names in this block
                // say Location.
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
            // Level1 to Level3 and Apartment put NameLevel in a "Value" attribute, where the named
            // levels above use "Name".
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
            string Other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, Address, "Other", Other, false);
            string Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address, "Note", Note, false);
            // Address is appended even when the KLADR code is empty. eExistFlat instead drops the
            // Address element in that case.
            Node.AppendChild(Address);
            XmlNode Area = Doc.CreateElement("Area");
            // Area is always written, with no Double.MinValue check, and a dot as the decimal
            // separator.
            Area.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            Node.AppendChild(Area);
            // posInObj only decides whether a PositionInObject block is written at all. Its
            // content comes from the separate GetPosition and GetLevels calls.
            AllPositionInObject[] posInObj = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Flat);
            if (posInObj.Length != 0)
            {
                XmlNode PositionInObject = Doc.CreateElement("PositionInObject");
                XmlNode LevelsInObject = Doc.CreateElement("Levels");
                // Levels and Position are both created up front, but only one of them ends up in
                // the output, depending on which branch runs.
                XmlNode Position = Doc.CreateElement("Position");

                // Both lookups run before the branch, so GetLevels is called even when planPos
                // makes its result unused.
                AllPositionInObject planPos = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Flat);
                AllPositionInObject[] planLevels = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Flat);

                // A single position takes priority over per-level positions. The plan files are
                // copied into path and scaled from their "#N#" part, as in eExistFlat.
                if (planPos != null)
                {
                    AddAttribute(Doc, Position, "NumberOnPlan", planPos.NumberOnPlan, false);
                    // The document directory is both where plan files are searched for and the
                    // source folder for the copies.
                    string docDir = obj.FileParent.GetDocDir(true);
                    string[] planFiles = kiCommonType.ALLDocInfoItem.GetPlanFiles(docDir, planPos.Id, "*.*");
                    if (planFiles.Length != 0)
                    {
                        XmlNode Plans = Doc.CreateElement("Plans");
                        foreach (var item in planFiles)
                        {
                            // Only the segment after the last backslash is kept. The source path
                            // is then rebuilt from docDir, so any directory part in the returned
                            // entry is discarded.
                            var planFile = item.Split(new char[] { '\\' });
                            var namefile = planFile[planFile.Length - 1];
                            string srcF = docDir + "\\" + namefile;
                            // The copy overwrites any existing file of that name, and '#' becomes
                            // '_' in the target name. Any exception from File.Copy, such as a
                            // missing source, propagates out of the constructor with Node only
                            // partly built.
                            System.IO.File.Copy(srcF, path + "\\" + namefile.Replace('#', '_'), true);
                            XmlNode Plan = Doc.CreateElement("Plan");
                            // The Name attribute is a fixed folder prefix joined to the same
                            // '#'-to-'_' name that was used for the copied file.
                            AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + namefile.Replace('#', '_'), false);
                            // The scale comes from the middle segment between two '#' characters.
                            // For example, "plan#500#.png" splits into three parts, giving
                            // "1:500". "plan.png" gives one part and "a#1#2#3" gives four, and
                            // both fall back to "1:1".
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
                    // Each level gets a Level element holding its number and type code plus a
                    // nested Position with that level's own plan files. When planLevels is empty,
                    // PositionInObject is still written, containing an empty Levels element.
                    foreach (AllPositionInObject levelPos in planLevels)
                    {
                        XmlNode Level = Doc.CreateElement("Level");
                        AddAttribute(Doc, Level, "Number", levelPos.NumberLevel, false);
                        AddAttribute(Doc, Level, "Type", levelPos.TypeLevelCode, false);

                        XmlNode PositionLevel = Doc.CreateElement("Position");
                        AddAttribute(Doc, PositionLevel, "NumberOnPlan", levelPos.NumberOnPlan, false);
                        // The document directory is fetched again for each level, with the same
                        // argument as in the single-position branch.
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
                                // The copy rules are the same as in the single-position branch, so
                                // two plan files with the same name across levels overwrite each
                                // other in path.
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
                    // Levels is attached only in this branch, which keeps the single-position
                    // output free of an empty Levels element.
                    PositionInObject.AppendChild(LevelsInObject);
                    Node.AppendChild(PositionInObject);
                }
            }

            // The permitted-use elements are built before the emptiness check. When the check
            // fails they are never attached, so no empty ObjectPermittedUse appears in the output.
            XmlNode ObjectPermittedUses = Doc.CreateElement("ObjectPermittedUses");
            XmlNode ObjectPermittedUse = Doc.CreateElement("ObjectPermittedUse");
            ObjectPermittedUse.InnerText = obj.oksKeyCodeVID;
            ObjectPermittedUses.AppendChild(ObjectPermittedUse);

            // Permitted use is emitted only for a non-empty code.
            if (obj.oksKeyCodeVID != string.Empty)
                Node.AppendChild(ObjectPermittedUses);
        }
    }
}
