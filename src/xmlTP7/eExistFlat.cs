/*
 * Builds the XML description of one flat from a single record: the constructor reads the record's
 * fields and several lookup tables keyed by the record's Id, and appends child elements to a new
 * ExistFlat node only when their source data is present. The steps run in sequence and append in
 * that order, so the output element order is the code order. Address text is split into levels by
 * refKLADR helpers. Position data yields either one position or a list of levels, and plan image
 * files from the record's document directory are copied into the output directory and referenced
 * with a scale taken from the file name. Sub-objects are written last by eExtSubFlat, which
 * receives the same node.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.IO;

namespace xmlTP7
{
    /// <summary>
    /// Holds the document and the node being built in the Doc and Node members it inherits from
    /// BaseXML; all of the work is done by the constructor.
    /// </summary>
    public class eExistFlat : BaseXML
    {
        /// <summary>
        /// doc owns every node created here. obj is the flat record. path is the directory that
        /// plan files are copied into. CoordSys_GUID and changeXY are not used here and are only
        /// passed on to eExtSubFlat.
        /// </summary>
        public eExistFlat(XmlDocument doc, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, Boolean changeXY, string path)
        {
            // Doc must be set before Node, because the node is created through it.
            this.Doc = doc;
            // CreateElement returns a detached node; nothing in this constructor attaches Node to
            // the document itself.
            this.Node = Doc.CreateElement("ExistFlat");
            AddAttribute(Doc, this.Node, "VellenixlNumber", obj.oksVellenixlNumber, true);

            // Records of the OKS kind feed the VellenixlBlock element.
            kiCommonType.AllPrevVellenixlNumber[] allPrevCadNum1 = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.OKS);
            // With no records, VellenixlBlock is left out entirely.
            if (allPrevCadNum1.Length != 0)
            {
                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                foreach (kiCommonType.AllPrevVellenixlNumber allPrevCadNum in allPrevCadNum1)
                {
                    VellenixlBlock.InnerText = allPrevCadNum.VellenixlNumber;
                }
                this.Node.AppendChild(VellenixlBlock);
            }

            // Old numbers are read with the OKS file type, under which the editor stores them.
            kiCommonType.AllOldNumber[] oldNumber = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, kiCommonType.ALLICFileType.OKS);
            // Each old-number record becomes one OldNumber element with four attributes, in the
            // order the lookup returns them.
            if (oldNumber.Length != 0)
            {
                // Вставляем узел OldNumbers
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                // вставляем узел OldNumber
                foreach (kiCommonType.AllOldNumber oName in oldNumber)
                {
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Number", oName.Number, true);
                    AddAttribute(Doc, OldNumber, "Type", oName.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Date", oName.DateXML, true);
                    AddAttribute(Doc, OldNumber, "Organ", oName.Organ, true);
                    OldNumbers.AppendChild(OldNumber);
                }
                this.Node.AppendChild(OldNumbers);
            }

            // Кадастровый номер объекта недвижимости, в котором расположено помещение
            XmlNode ParentVellenixlNumber = Doc.CreateElement("ParentVellenixlNumber");

            // The ParentOKS and CPBlock lookups are both run before the choice below, which picks
            // between them.
            kiCommonType.AllPrevVellenixlNumber[] allObjPrevCadNum = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.ParentOKS);
            kiCommonType.AllOldNumber[] oldObjNumber = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, kiCommonType.ALLICFileType.CPBlock);

            string isPostal = obj.oksAdressBuildFlat;

            kiCommonType.AllPrevVellenixlNumber[] allFlatPrevCadNum = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.CPBlock);
            // If CPBlock records exist, the first one is written as VellenixlNumberFlat. Otherwise
            // the first ParentOKS record is written as VellenixlNumberOKS. Only one of the two is
            // ever written, and any further records are ignored.
            if (allFlatPrevCadNum.Length != 0)
            {
                XmlNode VellenixlNumberFlat = Doc.CreateElement("VellenixlNumberFlat");
                VellenixlNumberFlat.InnerText = allFlatPrevCadNum[0].VellenixlNumber;
                ParentVellenixlNumber.AppendChild(VellenixlNumberFlat);
            }
            else if (allObjPrevCadNum.Length != 0)
            {
                XmlNode VellenixlNumberOKS = Doc.CreateElement("VellenixlNumberOKS");
                VellenixlNumberOKS.InnerText = allObjPrevCadNum[0].VellenixlNumber;
                ParentVellenixlNumber.AppendChild(VellenixlNumberOKS);
            }
            // The ParentVellenixlNumber wrapper is attached only when one of the two branches
            // above gave it a child, so an empty element is never written.
            if (allFlatPrevCadNum.Length != 0 || allObjPrevCadNum.Length != 0) this.Node.AppendChild(ParentVellenixlNumber);

            // Другие кадастровые номера
            kiCommonType.AllPrevVellenixlNumber[] allOtherPrevCadNum = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.BTI);
            // Every BTI-type record becomes its own VellenixlNumber under
            // OtherParentVellenixlNumbers, in the order returned.
            if (allOtherPrevCadNum.Length != 0)
            {
                XmlNode OtherParentVellenixlNumbers = Doc.CreateElement("OtherParentVellenixlNumbers");
                foreach (kiCommonType.AllPrevVellenixlNumber allPrevCadNum in allOtherPrevCadNum)
                {
                    XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    VellenixlNumber.InnerText = allPrevCadNum.VellenixlNumber;
                    OtherParentVellenixlNumbers.AppendChild(VellenixlNumber);
                }
                this.Node.AppendChild(OtherParentVellenixlNumbers);
            }

            // The stored code is mapped onto the Assignation output by exact string comparison.
            // The blocks are separate ifs, but each tests for different values, so at most one of
            // them matches. A code matching none of them leaves Assignation out.
            string assignationCode = obj.oksAssignationCode;

            // Eleven input codes, the output code itself plus ten others, all collapse to the same
            // AssignationCode, with no further child.
            if ((assignationCode == "206002000000") || (assignationCode == "205003000000") || (assignationCode == "205004000000") || (assignationCode == "205005000000") || (assignationCode == "205006000000") || (assignationCode == "205007000000") || (assignationCode == "205008000000") || (assignationCode == "205009000000") || (assignationCode == "205010000000") || (assignationCode == "205011000000") || (assignationCode == "205012000000"))
            {
                XmlNode __Present = Doc.CreateElement("Assignation");
                XmlNode __Code = Doc.CreateElement("AssignationCode");
                __Code.InnerText = "206002000000";
                __Present.AppendChild(__Code);
                this.Node.AppendChild(__Present);
            }

            // This code and the one in the next block both write the common AssignationCode and
            // also keep the input code as AssignationType, so the distinction survives in the
            // output.
            if (assignationCode == "205001000000")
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

            if (assignationCode == "205002000000")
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

            // This code is passed through unchanged, with no extra child.
            if (assignationCode == "206001000000")
            {
                XmlNode __Present = Doc.CreateElement("Assignation");
                XmlNode __Code = Doc.CreateElement("AssignationCode");
                __Code.InnerText = "206001000000";
                __Present.AppendChild(__Code);
                this.Node.AppendChild(__Present);
            }

            // A thirteen-digit input differing from the next block only in its last digit. Both
            // are written as the twelve-digit code. This one adds TotalAssets set to true, and the
            // next adds AuxiliaryFlat set to true.
            if (assignationCode == "2060010000001")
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

            if (assignationCode == "2060010000000")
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

            if (obj.oksName != String.Empty)
            {
                XmlNode Name = Doc.CreateElement("Name");
                Name.InnerText = obj.oksName;
                this.Node.AppendChild(Name);
            }
            // The output nests an inner Area holding the number inside an outer Area, which can
            // also hold Inaccuracy.
            XmlNode AREA = Doc.CreateElement("Area");
            // The value is rounded to one decimal, and a comma separator is turned into a point
            // whatever the culture. For example, 45.67 formats as "45,7" under a comma culture and
            // ends up as "45.7".
            AREA.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            XmlNode x1 = Doc.CreateElement("Area");
            x1.AppendChild(AREA);
            XmlNode AreaError = Doc.CreateElement("Inaccuracy");

            // Inaccuracy is added only for a non-empty error string. Otherwise the outer Area
            // holds just the inner one.
            if (obj.oksErrorStr != String.Empty)
            {
                AreaError.InnerText = obj.oksErrorStr;
                x1.AppendChild(AreaError);
            }

            // Double.MinValue marks a missing area; in that case the whole Area block is dropped,
            // including any Inaccuracy.
            if (obj.oksSquare != Double.MinValue) this.Node.AppendChild(x1);

            XmlNode Address = Doc.CreateElement("Address");
            // A true zuOrient gives "0", and false gives "1".
            AddAttribute(Doc, Address, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);

            // The emptiness check is made up front. The Address subtree below is built either way,
            // but it is attached only when the address text is non-empty.
            Boolean flagAddress = !String.IsNullOrEmpty(obj.zuAddress);
            // FIAS and PostalCode are both derived from the same free address text.
            string XMLFIAS = kiCommonType.refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, Address, "FIAS", XMLFIAS, false);
            string XMLIndex = kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", XMLIndex, false);
            AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
            string XMLRegionCodeMP9 = kiCommonType.refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            // Region is the one address part that also draws on the record's own number as well as
            // the address text.
            AddNode(Doc, Address, "Region", XMLRegionCodeMP9, true);
            // Формирование нодов адреса
            // Район - District
            kiCommonType.KLADRLevel XMLDistrict = kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
            // Each KLADR level is added only when its name is non-empty. The order of these blocks
            // fixes the element order: District, City, UrbanDistrict, SovietVillage, Locality,
            // Street, Level1 to Level3, Apartment.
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
            // The extra levels and Apartment use a Value attribute where the named levels above
            // use Name.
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
            if (flagAddress) this.Node.AppendChild(Address);

            // Расположение объекта в объекте (этаж, подвал)
            kiCommonType.AllPositionInObject[] allPosRoom = kiCommonType.AllPositionInObject.GetPositionInObject(obj.Id, kiCommonType.ALLTypePositionInObject.OKS);
            // This lookup only decides whether any position data exists. The content comes from
            // the two lookups inside.
            if (allPosRoom.Length != 0)
            {
                // Levels and Position are both created up front, but each branch below uses just
                // one of them.
                XmlNode PositionInObject = Doc.CreateElement("PositionInObject");
                XmlNode Levels = Doc.CreateElement("Levels");
                XmlNode Position = Doc.CreateElement("Position");

                // A single position record takes priority. When it is null, the per-level records
                // are written instead.
                kiCommonType.AllPositionInObject RoomPosition = kiCommonType.AllPositionInObject.GetPosition(obj.Id, kiCommonType.ALLTypePositionInObject.OKS);
                kiCommonType.AllPositionInObject[] RoomLevel = kiCommonType.AllPositionInObject.GetLevels(obj.Id, kiCommonType.ALLTypePositionInObject.OKS);

                if (RoomPosition != null)
                {
                    // With a single position, the output has PositionInObject, then Position, then
                    // the optional Plans, and no Levels element.
                    AddAttribute(Doc, Position, "NumberOnPlan", RoomPosition.NumberOnPlan, false);

                    string thePath = obj.FileParent.GetDocDir(true);
                    // Plan images are found by the file-name prefix "PlanPosition" plus the
                    // position Id, matched in the top directory only. Only names where '#' or
                    // '.' follows the Id are taken, so Id 1 does not pick up files for Id 12 and Id 13.
                    string[] thePlans = kiCommonType.ALLDocInfoItem.GetPlanFiles(thePath, RoomPosition.Id, "*.*");
                    if (thePlans.Length != 0)
                    {
                        XmlNode Plans = Doc.CreateElement("Plans");
                        foreach (string p in thePlans)
                        {
                            // The file name is taken as the text after the last backslash, so the
                            // lookup may return full paths. The source is then rebuilt from
                            // thePath and that name.
                            string[] oldDir = p.Split(new char[] { '\\' });
                            string name = oldDir[oldDir.Length - 1];
                            string oldPath = thePath + "\\" + name;
                            // The copy overwrites any file of the same name in path. Every '#' in
                            // the name becomes '_' in the copy, and the Name attribute uses the
                            // same replaced name, so the reference matches the copied file.
                            File.Copy(oldPath, path + "\\" + name.Replace('#', '_'), true);
                            XmlNode Plan = Doc.CreateElement("Plan");
                            // The reference is a fixed relative folder plus the copied file name.
                            // It does not depend on path.
                            AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + name.Replace('#', '_'), false);
                            // The scale comes from the parts of the name between '#' signs.
                            // Exactly three parts give "1:" plus the middle part; any other count
                            // gives "1:1". For example, "PlanPosition5#500#a.jpg" yields "1:500",
                            // and "PlanPosition5.jpg" yields "1:1".
                            string[] x = name.Split(new char[] { '#' });
                            string scale = "1:1";
                            if (x.Length == 3) scale = "1:" + x[1];
                            AddAttribute(Doc, Plan, "Scale", scale, false);
                            Plans.AppendChild(Plan);
                        }
                        Position.AppendChild(Plans);
                    }
                    // PositionInObject is appended even when no plan files were found, holding a
                    // Position with just its NumberOnPlan.
                    PositionInObject.AppendChild(Position);
                    this.Node.AppendChild(PositionInObject);
                }
                else
                {
                    // Each level record gets its own Level element with its number and type code,
                    // holding a Position whose plans are found by that record's own Id. The
                    // copying and scale rules are the same as in the single-position branch.
                    foreach (kiCommonType.AllPositionInObject r in RoomLevel)
                    {
                        XmlNode Level = Doc.CreateElement("Level");
                        AddAttribute(Doc, Level, "Number", r.NumberLevel, false);
                        AddAttribute(Doc, Level, "Type", r.TypeLevelCode, false);

                        XmlNode pos = Doc.CreateElement("Position");
                        AddAttribute(Doc, pos, "NumberOnPlan", r.NumberOnPlan, false);

                        // The document directory is looked up again for every level; it comes from
                        // the same parent record each time.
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
                    // If GetLevels returns no records, PositionInObject is still written, holding
                    // an empty Levels element.
                    PositionInObject.AppendChild(Levels);
                    this.Node.AppendChild(PositionInObject);
                }
            }

            XmlNode ObjectPermittedUses = Doc.CreateElement("ObjectPermittedUses");
            XmlNode ObjectPermittedUse = Doc.CreateElement("ObjectPermittedUse");
            // The text is set before the emptiness check. When the code is empty, the wrapper is
            // simply never attached.
            ObjectPermittedUse.InnerText = obj.oksKeyCodeVID;
            ObjectPermittedUses.AppendChild(ObjectPermittedUse);
            if (obj.oksKeyCodeVID != String.Empty) this.Node.AppendChild(ObjectPermittedUses);

            //Записываем под объекты
            eExtSubFlat XML_ExtSubFlat = new eExtSubFlat(Doc, Node, obj, CoordSys_GUID, changeXY, path);
        }
    }

}
