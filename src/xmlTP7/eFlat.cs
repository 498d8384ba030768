/*
 * Builds one XML element that describes a flat from an object record, using a tag name chosen by
 * the caller. The element's children are added in a fixed order: old numbers, previous numbers,
 * purpose, name, address, area, position with plans, and permitted use. Lookups by obj.Id supply
 * the number lists and positions. The address parts come from refKLADR helpers applied to
 * obj.zuAddress. The document and the new element are kept in Doc and Node, and the caller reads
 * Node after construction to attach it wherever it belongs. As a side effect, plan files found for
 * a position are copied into the path folder, and the XML names the copies rather than the
 * originals.
 */
using System;
using System.Xml;
using System.IO;

namespace xmlTP7
{
    /// <summary>
    /// All work happens in the constructor, and the class adds no members of its own, so its state
    /// is just the Doc and Node set at the start.
    /// </summary>
    public class eFlat : BaseXML
    {
        /// <summary>
        /// Writes a flat element under the caller's tagname. Unlike ExistFlat, there is no
        /// VellenixlNumber attribute and no parent numbers. Address and Area are always attached,
        /// whatever their content.
        /// </summary>
        public eFlat(string tagname, XmlDocument doc, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, Boolean changeXY, string path, string metod, bool orient)
        {
            // Doc has to be assigned before any CreateElement call, because every node below, Node
            // included, is created from it. Nodes made by a different document could not be
            // appended here.
            this.Doc = doc;
            // Node is created but never appended to Doc in this class, so it stays detached until
            // the caller places it.
            this.Node = Doc.CreateElement(tagname);
            // Old numbers are read with the OKS file type. The OldNumbers element is written only
            // when at least one exists.
            kiCommonType.AllOldNumber[] oldNumber = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, kiCommonType.ALLICFileType.OKS);
            if (oldNumber.Length != 0)
            {
                // Вставляем узел OldNumbers
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                // вставляем узел OldNumber
                foreach (kiCommonType.AllOldNumber oName in oldNumber)
                {
                    // Each old number becomes one OldNumber element, in the order the lookup
                    // returns them. All four attributes are added with the final flag true.
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Number", oName.Number, true);
                    AddAttribute(Doc, OldNumber, "Type", oName.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Date", oName.DateXML, true);
                    AddAttribute(Doc, OldNumber, "Organ", oName.Organ, true);
                    OldNumbers.AppendChild(OldNumber);
                }
                // The order of the blocks in this constructor sets the order of Node's children.
                // Moving a block changes the layout of the output XML.
                this.Node.AppendChild(OldNumbers);
            }

            // Предыдущие кадастровые номера
            kiCommonType.AllPrevVellenixlNumber[] allObjPrevCadNum = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.ZU);
            // This lookup passes the ZU file type, while the old-number lookup above passes OKS,
            // so the two lists come from differently typed calls on the same Id.
            if (allObjPrevCadNum.Length != 0)
            {
                // Вставляем узел PrevVellenixlNumbers
                XmlNode PrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");
                // вставляем узел VellenixlNumber
                foreach (kiCommonType.AllPrevVellenixlNumber allPrevCadNum in allObjPrevCadNum)
                {
                    // Unlike OldNumber, each previous number is written as element text rather
                    // than as an attribute, and it has no type, date or organ.
                    XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    VellenixlNumber.InnerText = allPrevCadNum.VellenixlNumber;
                    PrevVellenixlNumbers.AppendChild(VellenixlNumber);
                }
                this.Node.AppendChild(PrevVellenixlNumbers);
            }
            // Despite its name, isPostal holds the purpose code that the blocks below test.
            string isPostal = obj.oksAssignationCode;

            // Every code in this list maps to 206002000000 with no sub-type. The following blocks
            // test distinct exact strings, so at most one Assignation element is written.
            if ((isPostal == "206002000000") || (isPostal == "205003000000") || (isPostal == "205004000000") || (isPostal == "205005000000") || (isPostal == "205006000000") || (isPostal == "205007000000") || (isPostal == "205008000000") || (isPostal == "205009000000") || (isPostal == "205010000000") || (isPostal == "205011000000") || (isPostal == "205012000000"))
            {
                // For example, an object whose code is 205007000000 gets an Assignation holding
                // only AssignationCode 206002000000. The incoming code itself does not appear
                // anywhere in the output.
                XmlNode __Present = Doc.CreateElement("Assignation");
                XmlNode __Code = Doc.CreateElement("AssignationCode");
                __Code.InnerText = "206002000000";
                __Present.AppendChild(__Code);
                this.Node.AppendChild(__Present);
            }

            // Codes 205001000000 and 205002000000 are not in the list above. They also fall under
            // code 206002000000, but they keep their own value as an AssignationType child.
            if (isPostal == "205001000000")
            {
                XmlNode __Present = Doc.CreateElement("Assignation");
                XmlNode __Code = Doc.CreateElement("AssignationCode");
                __Code.InnerText = "206002000000";
                __Present.AppendChild(__Code);
                XmlNode __Code2 = Doc.CreateElement("AssignationType");
                __Code2.InnerText = "205001000000";
                __Present.AppendChild(__Code2);
                this.Node.AppendChild(__Present);
            }

            if (isPostal == "205002000000")
            {
                XmlNode __Present = Doc.CreateElement("Assignation");
                XmlNode __Code = Doc.CreateElement("AssignationCode");
                __Code.InnerText = "206002000000";
                __Present.AppendChild(__Code);
                XmlNode __Code2 = Doc.CreateElement("AssignationType");
                __Code2.InnerText = "205002000000";
                __Present.AppendChild(__Code2);
                this.Node.AppendChild(__Present);
            }

            // When isPostal matches none of the tested strings, for instance when it is empty, the
            // element gets no Assignation at all.
            if (isPostal == "206001000000")
            {
                XmlNode __Present = Doc.CreateElement("Assignation");
                XmlNode __Code = Doc.CreateElement("AssignationCode");
                __Code.InnerText = "206001000000";
                __Present.AppendChild(__Code);
                this.Node.AppendChild(__Present);
            }
            
            // This thirteen-digit marker writes code 206001000000 with TotalAssets set to true.
            if (isPostal == "2060010000001")
            {
                XmlNode __Present = Doc.CreateElement("Assignation");
                XmlNode __Code = Doc.CreateElement("AssignationCode");
                __Code.InnerText = "206001000000";
                __Present.AppendChild(__Code);
                XmlNode __Code2 = Doc.CreateElement("TotalAssets");
                __Code2.InnerText = "true";
                __Present.AppendChild(__Code2);
                this.Node.AppendChild(__Present);
            }

            // This thirteen-digit marker writes code 206001000000 with AuxiliaryFlat set to true.
            if (isPostal == "2060010000000")
            {
                XmlNode __Present = Doc.CreateElement("Assignation");
                XmlNode __Code = Doc.CreateElement("AssignationCode");
                __Code.InnerText = "206001000000";
                __Present.AppendChild(__Code);
                XmlNode __Code2 = Doc.CreateElement("AuxiliaryFlat");
                __Code2.InnerText = "true";
                __Present.AppendChild(__Code2);
                this.Node.AppendChild(__Present);
            }

            // Name is skipped only when oksName is exactly the empty string. Any other value is
            // written as text unchanged.
            if (obj.oksName != String.Empty)
            {
                XmlNode Name = Doc.CreateElement("Name");
                Name.InnerText = obj.oksName;
                this.Node.AppendChild(Name);
            }

            // Address children are offered in this order: FIAS, PostalCode, RussianFederation,
            // Region, then the named levels from District down to Apartment, then Other and Note.
            XmlNode Address = Doc.CreateElement("Address");
            // orient being true writes "0"; false writes "1".
            AddAttribute(Doc, Address, "AddressOrLocation", orient ? "0" : "1", false);

            // FIAS, PostalCode, Other and Note are passed to AddNode as plain strings. The named
            // levels below are instead built here as elements carrying attributes.
            string XMLFIAS = kiCommonType.refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, Address, "FIAS", XMLFIAS, false);
            string XMLIndex = kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", XMLIndex, false);
            AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
            string XMLRegionCodeMP9 = kiCommonType.refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            // Region is the only address part added with the final flag true.
            AddNode(Doc, Address, "Region", XMLRegionCodeMP9, true);
            // Формирование нодов адреса
            // Район - District
            kiCommonType.KLADRLevel XMLDistrict = kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
            // A level is added only when isEmptyName is false. Its Type attribute goes along with
            // it even though only the name is tested.
            if (!XMLDistrict.isEmptyName)
            {
                XmlNode District = Doc.CreateElement("District");
                AddAttribute(Doc, District, "Name", XMLDistrict.NameLevel, false);
                AddAttribute(Doc, District, "Type", XMLDistrict.TypeLevel, false);
                Address.AppendChild(District);
            }
            // Город - City
            kiCommonType.KLADRLevel XMLCity = kiCommonType.refKLADR.XMLCity(obj.zuAddress);
            if (!XMLCity.isEmptyName)
            {
                XmlNode City = Doc.CreateElement("City");
                AddAttribute(Doc, City, "Name", XMLCity.NameLevel, false);
                AddAttribute(Doc, City, "Type", XMLCity.TypeLevel, false);
                Address.AppendChild(City);
            }
            // Внутригородские МтТЭ -  внутригородской район
            kiCommonType.KLADRLevel XMLUrbanDistrict = kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!XMLUrbanDistrict.isEmptyName)
            {
                XmlNode UrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, UrbanDistrict, "Name", XMLUrbanDistrict.NameLevel, false);
                AddAttribute(Doc, UrbanDistrict, "Type", XMLUrbanDistrict.TypeLevel, false);
                Address.AppendChild(UrbanDistrict);
            }
            // Внутригородские МТТЭ - cельсовет|округ.
            kiCommonType.KLADRLevel XMLSoviet = kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
            if (!XMLSoviet.isEmptyName)
            {
                XmlNode SovietVillage = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, SovietVillage, "Name", XMLSoviet.NameLevel, false);
                AddAttribute(Doc, SovietVillage, "Type", XMLSoviet.TypeLevel, false);
                Address.AppendChild(SovietVillage);
            }
            // Населенный пункт - Locality
            kiCommonType.KLADRLevel XMLLocation = kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
            if (!XMLLocation.isEmptyName)
            {
                XmlNode Locality = Doc.CreateElement("Locality");
                AddAttribute(Doc, Locality, "Name", XMLLocation.NameLevel, false);
                AddAttribute(Doc, Locality, "Type", XMLLocation.TypeLevel, false);
                Address.AppendChild(Locality);
            }
            // Улица - Street
            kiCommonType.KLADRLevel XMLStreet = kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
            if (!XMLStreet.isEmptyName)
            {
                XmlNode Street = Doc.CreateElement("Street");
                AddAttribute(Doc, Street, "Name", XMLStreet.NameLevel, false);
                AddAttribute(Doc, Street, "Type", XMLStreet.TypeLevel, false);
                Address.AppendChild(Street);
            }
            // Доп.уровни 1-3
            kiCommonType.KLADRLevel XMLLevel1 = kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
            // The three extra levels and Apartment carry their text in a Value attribute instead
            // of Name, and keep the same Type attribute.
            if (!XMLLevel1.isEmptyName)
            {
                XmlNode Level1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, Level1, "Value", XMLLevel1.NameLevel, false);
                AddAttribute(Doc, Level1, "Type", XMLLevel1.TypeLevel, false);
                Address.AppendChild(Level1);
            }
            kiCommonType.KLADRLevel XMLLevel2 = kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
            if (!XMLLevel2.isEmptyName)
            {
                XmlNode Level2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, Level2, "Value", XMLLevel2.NameLevel, false);
                AddAttribute(Doc, Level2, "Type", XMLLevel2.TypeLevel, false);
                Address.AppendChild(Level2);
            }
            kiCommonType.KLADRLevel XMLLevel3 = kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
            if (!XMLLevel3.isEmptyName)
            {
                XmlNode Level3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, Level3, "Value", XMLLevel3.NameLevel, false);
                AddAttribute(Doc, Level3, "Type", XMLLevel3.TypeLevel, false);
                Address.AppendChild(Level3);
            }
            // Записываем в xml только номер квартиры
            kiCommonType.KLADRLevel XMLApartment = kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
            if (!XMLApartment.isEmptyName)
            {
                XmlNode Apartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, Apartment, "Value", XMLApartment.NameLevel, false);
                AddAttribute(Doc, Apartment, "Type", XMLApartment.TypeLevel, false);
                Address.AppendChild(Apartment);
            }
            string XMLOther = kiCommonType.refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, Address, "Other", XMLOther, false);
            string XMLNote = kiCommonType.refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address, "Note", XMLNote, false);
            // Address is attached even when zuAddress is empty. In that case it may hold only the
            // constant RussianFederation node and Region.
            this.Node.AppendChild(Address);
            // This element, which holds the number, is nested inside a second Area element created
            // below, so the output has Area within Area.
            XmlNode AREA = Doc.CreateElement("Area");
            // The value is formatted with the current culture and any comma becomes a dot, so
            // 12.34 is written as "12.3". There is no Double.MinValue check here, so an unset area
            // is still formatted and written.
            AREA.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            XmlNode x1 = Doc.CreateElement("Area");
            x1.AppendChild(AREA);
            // Inaccuracy is always created but is attached only when oksErrorStr is not the empty
            // string. Without it, the outer Area holds just the value.
            XmlNode AreaError = Doc.CreateElement("Inaccuracy");

            if (obj.oksErrorStr != String.Empty)
            {
                AreaError.InnerText = obj.oksErrorStr;
                x1.AppendChild(AreaError);
            }
            this.Node.AppendChild(x1);

            // Расположение объекта в объекте (этаж, подвал)
            kiCommonType.AllPositionInObject[] allPosRoom = kiCommonType.AllPositionInObject.GetPositionInObject(obj.Id, kiCommonType.ALLTypePositionInObject.OKS);
            // The whole PositionInObject block depends on this first lookup. If it returns an
            // empty array, no position, level or plan output is written and no files are copied.
            if (allPosRoom.Length != 0)
            {
                XmlNode PositionInObject = Doc.CreateElement("PositionInObject");
                XmlNode Levels = Doc.CreateElement("Levels");
                XmlNode Position = Doc.CreateElement("Position");

                // GetPosition and GetLevels are both called before the branch, with the same Id
                // and type. RoomLevel is read only when RoomPosition is null.
                kiCommonType.AllPositionInObject RoomPosition = kiCommonType.AllPositionInObject.GetPosition(obj.Id, kiCommonType.ALLTypePositionInObject.OKS);
                kiCommonType.AllPositionInObject[] RoomLevel = kiCommonType.AllPositionInObject.GetLevels(obj.Id, kiCommonType.ALLTypePositionInObject.OKS);

                // A single position is written directly as Position. Otherwise each level is
                // written under Levels with its own Position and plans.
                if (RoomPosition != null)
                {
                    AddAttribute(Doc, Position, "NumberOnPlan", RoomPosition.NumberOnPlan, false);

                    // thePath is the folder the plan files are read from, and the copies go to the
                    // path argument. That target folder has to exist already, or File.Copy throws.
                    string thePath = obj.FileParent.GetDocDir(true);
                    // Files are matched by the prefix "PlanPosition" plus the position Id, when '#' or
                    // '.' follows the Id.
                    string[] thePlans = kiCommonType.ALLDocInfoItem.GetPlanFiles(thePath, RoomPosition.Id, "*.*");
                    if (thePlans.Length != 0)
                    {
                        XmlNode Plans = Doc.CreateElement("Plans");
                        foreach (string p in thePlans)
                        {
                            // Only the segment after the last backslash is kept. For example,
                            // "a\\b\\PlanPosition7.png" gives the name "PlanPosition7.png", and
                            // the source path is then rebuilt from thePath plus that name.
                            string[] oldDir = p.Split(new char[] { '\\' });
                            string name = oldDir[oldDir.Length - 1];
                            string oldPath = thePath + "\\" + name;
                            // The file is copied with '#' replaced by '_', overwriting any file of
                            // the same name. The Name attribute repeats the replaced name under
                            // the Requests_GZK_Realty folder.
                            File.Copy(oldPath, path + "\\" + name.Replace('#', '_'), true);
                            // The Plan element is created only after the copy returns. If the copy
                            // fails, for instance because the source or target is missing, the
                            // exception leaves the constructor and Node stays partly built.
                            XmlNode Plan = Doc.CreateElement("Plan");
                            AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + name.Replace('#', '_'), false);
                            // Only a name with exactly two '#' characters yields a scale. For
                            // example, "PlanPosition7#500#x.png" gives "1:500"; anything else
                            // gives "1:1".
                            string[] x = name.Split(new char[] { '#' });
                            // A name with a single '#', such as "PlanPosition7#500.png", splits
                            // into two parts and so keeps the default "1:1".
                            string scale = "1:1";
                            if (x.Length == 3) scale = "1:" + x[1];
                            AddAttribute(Doc, Plan, "Scale", scale, false);
                            Plans.AppendChild(Plan);
                        }
                        Position.AppendChild(Plans);
                    }
                    // In this branch PositionInObject holds one Position directly, with no Levels
                    // wrapper between them.
                    PositionInObject.AppendChild(Position);
                    this.Node.AppendChild(PositionInObject);
                }
                else
                {
                    // An empty RoomLevel still produces an empty Levels element under
                    // PositionInObject.
                    foreach (kiCommonType.AllPositionInObject r in RoomLevel)
                    {
                        // Each level gets its own Number and Type attributes plus a nested
                        // Position. Its plan files are searched by the level record's Id, not by
                        // the object's Id.
                        XmlNode Level = Doc.CreateElement("Level");
                        AddAttribute(Doc, Level, "Number", r.NumberLevel, false);
                        AddAttribute(Doc, Level, "Type", r.TypeLevelCode, false);

                        XmlNode pos = Doc.CreateElement("Position");
                        AddAttribute(Doc, pos, "NumberOnPlan", r.NumberOnPlan, false);

                        // thePath is recomputed for every level. Copying, the '#' replacement, the
                        // Name prefix and the scale parsing all follow the same rules as in the
                        // single-position branch.
                        string thePath = obj.FileParent.GetDocDir(true);
                        string[] thePlans = kiCommonType.ALLDocInfoItem.GetPlanFiles(thePath, r.Id, "*.*");
                        if (thePlans.Length != 0)
                        {
                            XmlNode Plans = Doc.CreateElement("Plans");
                            foreach (string p in thePlans)
                            {
                                string[] oldDir = p.Split(new char[] { '\\' });
                                string name = oldDir[oldDir.Length - 1];
                                string oldPath = thePath + "\\" + name;
                                File.Copy(oldPath, path + "\\" + name.Replace('#', '_'), true);
                                XmlNode Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + name.Replace('#', '_'), false);
                                string[] x = name.Split(new char[] { '#' });
                                string scale = "1:1";
                                if (x.Length == 3) scale = "1:" + x[1];
                                AddAttribute(Doc, Plan, "Scale", scale, false);
                                Plans.AppendChild(Plan);
                            }
                            pos.AppendChild(Plans);
                        }

                        Level.AppendChild(pos);
                        Levels.AppendChild(Level);
                    }
                    // Levels is attached after the loop, so all Level elements appear in the order
                    // that GetLevels returned them.
                    PositionInObject.AppendChild(Levels);
                    this.Node.AppendChild(PositionInObject);
                }
            }

            // ObjectPermittedUses and its child are built, and the text is set, before the
            // emptiness test below. When the code is empty, the finished element is simply left
            // unattached.
            XmlNode ObjectPermittedUses = Doc.CreateElement("ObjectPermittedUses");
            XmlNode ObjectPermittedUse = Doc.CreateElement("ObjectPermittedUse");
            ObjectPermittedUse.InnerText = obj.oksKeyCodeVID;
            ObjectPermittedUses.AppendChild(ObjectPermittedUse);
            // ObjectPermittedUses is written only when oksKeyCodeVID is non-empty.
            if (obj.oksKeyCodeVID != String.Empty) this.Node.AppendChild(ObjectPermittedUses);
        }
    }

}
