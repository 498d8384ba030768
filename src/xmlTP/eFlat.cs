/*
 * Builds the "Flat" XML element for one real-estate object from its database record and adds the
 * related files to an output folder. It adds elements in a fixed order: old numbers, assignation,
 * address, area and position in the building. Each element comes from lookups keyed by obj.Id or
 * from refKLADR parsing of obj.zuAddress, and optional parts are left out when their source is
 * empty. Plan files for the flat's position are copied into the folder given by path, overwriting
 * any file of the same name. The Plan elements refer to those copies by the new file names.
 */
using System;
using System.IO;
using System.Xml;
using kiCommonType;
namespace xmlTP
{
    public class eFlat : BaseXML
    {

        /// <summary>
        /// The finished element is left in Node, created from doc. The caller must append Node to
        /// doc itself for it to appear in the output.
        /// </summary>
        public eFlat(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod)
        {
            // Doc is set first because every node below is created by it. XmlNode.AppendChild
            // throws if a child comes from a different XmlDocument, so Node could not be placed in
            // the caller's tree otherwise.
            Doc = doc;
            Node = Doc.CreateElement("Flat");

            // OldNumbers старые номера ////////////////////////////////////////////////////////////////////////       
            AllOldNumber[] oldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.tREALESTATE);
            // OldNumbers is written only when the lookup returns at least one entry. An empty
            // array produces no element at all, not an empty wrapper.
            if (oldNumber.Length > 0)
            {
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber item in oldNumber)
                {
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    // Each old number becomes one OldNumber element whose Number, Type, Date and
                    // Organ attributes are filled in that order from the matching fields of the
                    // lookup item.
                    AddAttribute(Doc, OldNumber, "Number", item.Number, true);
                    AddAttribute(Doc, OldNumber, "Type", item.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Date", item.DateXML, true);
                    AddAttribute(Doc, OldNumber, "Organ", item.Organ, true);
                    OldNumbers.AppendChild(OldNumber);
                }
                Node.AppendChild(OldNumbers);
            }
            // Assignation назначение ////////////////////////////////////////////////////////////////////////
            string assignationCode = obj.oksAssignationCode;
            // The stored code is rewritten before output, and only the branch whose literal
            // matches adds an Assignation. Each of these eleven codes is written as
            // AssignationCode "206002000000" with no type. A code matching none of the tests below
            // also produces no Assignation element.
            if ((assignationCode == "206002000000" || assignationCode == "205003000000" || assignationCode == "205004000000" || assignationCode == "205005000000" || assignationCode == "205006000000" || assignationCode == "205007000000" || assignationCode == "205008000000" || assignationCode == "205009000000" || assignationCode == "205010000000" || assignationCode == "205011000000" || assignationCode == "205012000000"))
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCode = Doc.CreateElement("AssignationCode");
                AssignationCode.InnerText = "206002000000";
                Assignation.AppendChild(AssignationCode);
                Node.AppendChild(Assignation);
            }
            // For "205001000000" and the next branch's "205002000000", the code is still written
            // as "206002000000", and the original value is kept in a separate AssignationType
            // child.
            if (assignationCode == "205001000000")
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCode = Doc.CreateElement("AssignationCode");
                AssignationCode.InnerText = "206002000000";
                Assignation.AppendChild(AssignationCode);
                XmlNode AssignationType = Doc.CreateElement("AssignationType");
                AssignationType.InnerText = "205001000000";
                Assignation.AppendChild(AssignationType);
                Node.AppendChild(Assignation);
            }
            if (assignationCode == "205002000000")
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCode = Doc.CreateElement("AssignationCode");
                AssignationCode.InnerText = "206002000000";
                Assignation.AppendChild(AssignationCode);
                XmlNode AssignationType = Doc.CreateElement("AssignationType");
                AssignationType.InnerText = "205002000000";
                Assignation.AppendChild(AssignationType);
                Node.AppendChild(Assignation);
            }
            // "206001000000" is passed through unchanged with no extra children.
            if (assignationCode == "206001000000")
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCode = Doc.CreateElement("AssignationCode");
                AssignationCode.InnerText = "206001000000";
                Assignation.AppendChild(AssignationCode);
                Node.AppendChild(Assignation);
            }
            // This and the next branch accept thirteen-digit values. Both write AssignationCode
            // "206001000000", and the final digit selects TotalAssets: "2060010000001" gives
            // "true" and "2060010000000" gives "false".
            if (assignationCode == "2060010000001")
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCode = Doc.CreateElement("AssignationCode");
                AssignationCode.InnerText = "206001000000";
                Assignation.AppendChild(AssignationCode);
                XmlNode TotalAssets = Doc.CreateElement("TotalAssets");
                TotalAssets.InnerText = "true";
                Assignation.AppendChild(TotalAssets);
                Node.AppendChild(Assignation);
            }
            if (assignationCode == "2060010000000")
            {
                XmlNode Assignation = Doc.CreateElement("Assignation");
                XmlNode AssignationCode = Doc.CreateElement("AssignationCode");
                AssignationCode.InnerText = "206001000000";
                Assignation.AppendChild(AssignationCode);
                XmlNode TotalAssets = Doc.CreateElement("TotalAssets");
                TotalAssets.InnerText = "false";
                Assignation.AppendChild(TotalAssets);
                Node.AppendChild(Assignation);
            }
            // Address адрес ////////////////////////////////////////////////////////////////////////                                               
            XmlNode Address = Doc.CreateElement("Address");

            // Every address part is parsed out of obj.zuAddress by refKLADR. The calls append
            // children in this exact sequence, so reordering them changes the element order in the
            // output.
            string OKATO = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, Address, "OKATO", OKATO, false);

            string KLADR = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, Address, "KLADR", KLADR, true);     

            string zip = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", zip, false);

            // Region is derived from both the address and obj.zuVellenixlNumber, unlike the other
            // parts, which use only the address.
            string region = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, Address, "Region", region, true);

            KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
            // Each named level (District, City, UrbanDistrict, SovietVillage, Locality, Street) is
            // added only when its name is not empty, and it carries Name and Type attributes. A
            // missing level is simply skipped, so the following levels close up behind it.
            if (!district.isEmptyName)
            {
                XmlNode eDistrict = Doc.CreateElement("District");
                AddAttribute(Doc, eDistrict, "Name", district.NameLevel, false);
                AddAttribute(Doc, eDistrict, "Type", district.TypeLevel, false);
                Address.AppendChild(eDistrict);
            }

            KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
            if (!city.isEmptyName)
            {
                XmlNode eCity = Doc.CreateElement("City");
                AddAttribute(Doc, eCity, "Name", city.NameLevel, false);
                AddAttribute(Doc, eCity, "Type", city.TypeLevel, false);
                Address.AppendChild(eCity);
            }

            KLADRLevel urbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!urbanDistrict.isEmptyName)
            {
                XmlNode eUrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, eUrbanDistrict, "Name", urbanDistrict.NameLevel, false);
                AddAttribute(Doc, eUrbanDistrict, "Type", urbanDistrict.TypeLevel, false);
                Address.AppendChild(eUrbanDistrict);
            }

            KLADRLevel sovietVillage = refKLADR.XMLSoviet(obj.zuAddress);
            if (!sovietVillage.isEmptyName)
            {
                XmlNode eSovietVillage = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, eSovietVillage, "Name", sovietVillage.NameLevel, false);
                AddAttribute(Doc, eSovietVillage, "Type", sovietVillage.TypeLevel, false);
                Address.AppendChild(eSovietVillage);
            }

            KLADRLevel locationNM = refKLADR.XMLLocation(obj.zuAddress);
            if (!locationNM.isEmptyName)
            {
                XmlNode eLocationNM = Doc.CreateElement("Locality");
                AddAttribute(Doc, eLocationNM, "Name", locationNM.NameLevel, false);
                AddAttribute(Doc, eLocationNM, "Type", locationNM.TypeLevel, false);
                Address.AppendChild(eLocationNM);
            }

            KLADRLevel street = refKLADR.XMLStreet(obj.zuAddress);
            if (!street.isEmptyName)
            {
                XmlNode eStreet = Doc.CreateElement("Street");
                AddAttribute(Doc, eStreet, "Name", street.NameLevel, false);
                AddAttribute(Doc, eStreet, "Type", street.TypeLevel, false);
                Address.AppendChild(eStreet);
            }

            KLADRLevel level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!level1.isEmptyName)
            {
                // Level1, Level2, Level3 and Apartment store the level's name in a Value attribute
                // rather than Name. Otherwise they follow the same skip-when-empty rule.
                XmlNode eOkruzi = Doc.CreateElement("Level1");
                AddAttribute(Doc, eOkruzi, "Value", level1.NameLevel, false);
                AddAttribute(Doc, eOkruzi, "Type", level1.TypeLevel, false);
                Address.AppendChild(eOkruzi);
            }

            KLADRLevel level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode eDostrict = Doc.CreateElement("Level2");
                AddAttribute(Doc, eDostrict, "Value", level2.NameLevel, false);
                AddAttribute(Doc, eDostrict, "Type", level2.TypeLevel, false);
                Address.AppendChild(eDostrict);
            }

            KLADRLevel level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode eMicroDistrict = Doc.CreateElement("Level3");
                AddAttribute(Doc, eMicroDistrict, "Value", level3.NameLevel, false);
                AddAttribute(Doc, eMicroDistrict, "Type", level3.TypeLevel, false);
                Address.AppendChild(eMicroDistrict);
            }

            KLADRLevel apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!apartment.isEmptyName)
            {
                XmlNode eApartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, eApartment, "Value", apartment.NameLevel, false);
                AddAttribute(Doc, eApartment, "Type", apartment.TypeLevel, false);
                Address.AppendChild(eApartment);
            }

            string other = refKLADR.XMLOther(obj.zuAddress);
            // Other and Note are plain text children added after all structured levels, through
            // the same AddNode helper used for OKATO and PostalCode.
            AddNode(Doc, Address, "Other", other, false);

            string note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address, "Note", note, false);

            // Address is always appended, even if every part above was skipped.
            Node.AppendChild(Address);

            // Area площадь ////////////////////////////////////////////////////////////////////////    
            XmlNode Area = Doc.CreateElement("Area");
            // The area is formatted with exactly one decimal digit under the current culture, and
            // any comma is turned into a dot. For example, 45.67 gives "45.7", and under a culture
            // that writes "45,7" the output is still "45.7".
            Area.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            Node.AppendChild(Area);

            // PositionInObject положение объекта в здании или сооружении ////////////////////////////////////////////////////////////////////////   
            AllPositionInObject[] Position = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.tREALESTATE);
            // The full position list is used only to decide whether PositionInObject is written at
            // all. The content then comes from the separate GetPosition and GetLevels lookups.
            if (Position.Length > 0)
            {
                XmlNode PositionInObject = Doc.CreateElement("PositionInObject");
                XmlNode Levels = Doc.CreateElement("Levels");
                XmlNode ePosition = Doc.CreateElement("Position");             
                // When pos is non-null, the levels array is not used: one Position element is
                // placed directly under PositionInObject, and the Levels node created above stays
                // unattached.
                AllPositionInObject pos = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.tREALESTATE);
                AllPositionInObject[] levels = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.tREALESTATE);


                if (pos != null)// позиция на этаже
                {                   
                    AddAttribute(Doc, ePosition, "NumberOnPlan", pos.NumberOnPlan, false);

                    // The document folder is resolved once here and serves as the source directory
                    // for every plan file of this position.
                    string docDir = obj.FileParent.GetDocDir(true);

                    // Plan images are found by the prefix "PlanPosition" followed by the position
                    // id, then '#' or the extension.
                    string[] findPlans = ALLDocInfoItem.GetPlanFiles(docDir, pos.Id, "*.*");

                    if (findPlans.Length > 0)
                    {
                        XmlNode Plans = Doc.CreateElement("Plans");
                        foreach (string name in findPlans)
                        {
                            // Only the last '\\' segment of each found name is kept and joined to
                            // docDir, so the source path is always rebuilt from docDir. The copy
                            // renames '#' to '_' and overwrites any existing file in path.
                            string[] tmp = name.Split('\\');
                            string fileName = tmp[tmp.Length - 1];
                            string fullFN = docDir + '\\' + fileName;
                            File.Copy(fullFN, path + '\\' + fileName.Replace('#', '_'), true);
                            XmlNode Plan = Doc.CreateElement("Plan");
                            // The Name attribute points to the renamed copy under the fixed
                            // "Requests_GZK_Realty" prefix, not to the source in docDir.
                            AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty" + '\\' + fileName.Replace('#', '_'), false);

                            // The scale is read from the original name before renaming. A name
                            // splitting on '#' into exactly three parts, such as "a#500#b.png",
                            // gives "1:500". A name with no '#', or with any other count, falls
                            // back to "1:1".
                            string[] t = fileName.Split('#');
                            string scale = "1:1";
                            if (t.Length == 3)
                                scale = "1:" + t[1];
                            AddAttribute(Doc, Plan, "Scale", scale, false);

                            Plans.AppendChild(Plan);
                        }
                        ePosition.AppendChild(Plans);
                    }

                    // Both the Position element and PositionInObject are appended only inside this
                    // branch. A non-null pos with no plan files still yields a Position that has
                    // just NumberOnPlan.
                    PositionInObject.AppendChild(ePosition);
                    Node.AppendChild(PositionInObject);
                }
                else// позиция на уровне
                {
                    // With no single position, each level from GetLevels gets its own Level
                    // element with Number and Type. Its nested Position has its own NumberOnPlan
                    // and plans, found by that level's Id.
                    foreach (AllPositionInObject leve in levels)
                    {
                        XmlNode eLevel = Doc.CreateElement("Level");
                        AddAttribute(Doc, eLevel, "Number", leve.NumberLevel, false);
                        AddAttribute(Doc, eLevel, "Type", leve.TypeLevelCode, false);
                        
                        XmlNode ePos = Doc.CreateElement("Position");

                        AddAttribute(Doc, ePos, "NumberOnPlan", leve.NumberOnPlan, false);

                        string docDir = obj.FileParent.GetDocDir(true);

                        string[] findPlans = ALLDocInfoItem.GetPlanFiles(docDir, leve.Id, "*.*");

                        if (findPlans.Length > 0)
                        {
                            XmlNode Plans = Doc.CreateElement("Plans");
                            foreach (string name in findPlans)
                            {
                                string[] tmp = name.Split('\\');
                                string fileName = tmp[tmp.Length - 1];
                                string fullFN = docDir + '\\' + fileName;
                                // The copy, rename and scale rules here are the same as in the
                                // single-position branch above, applied per level.
                                File.Copy(fullFN, path + '\\' + fileName.Replace('#', '_'), true);
                                XmlNode Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty" + '\\' + fileName.Replace('#', '_'), false);

                                string[] t = fileName.Split('#');
                                string scale = "1:1";
                                if (t.Length == 3)
                                    scale = "1:" + t[1];
                                AddAttribute(Doc, Plan, "Scale", scale, false);

                                Plans.AppendChild(Plan);
                            }
                            ePos.AppendChild(Plans);
                        }
                        eLevel.AppendChild(ePos);
                        Levels.AppendChild(eLevel);
                    }
                    // If GetLevels returns an empty array, PositionInObject is still written,
                    // holding an empty Levels element.
                    PositionInObject.AppendChild(Levels);
                    Node.AppendChild(PositionInObject);
                }
            }
        }
    }
}
