/*
 * Turns each part of an object into a NewSubBuilding element and, if the object has any parts,
 * attaches them all under one SubBuildings element on the Parent node passed in. For each part it
 * writes the definition, the area with an optional inaccuracy, a location, and an optional
 * encumbrance and description. The location is either a floor-plan position or the part's contours
 * written by eEntity_Spatial_V6. For a floor-plan position, plan image files are copied from the
 * parent file's document folder into the output folder given by path. A part with no area shows a
 * message box and aborts the whole build by throwing.
 */
namespace xmlTP7
{
    using kiCommonType;
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class eNewSubBuilding : BaseXML
    {
        /// <summary>
        /// Unlike the unified complex builders, this constructor does not leave its result in Node;
        /// it attaches SubBuildings directly to the Parent argument.
        /// </summary>
        public eNewSubBuilding(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, string coorname, string coorzone, bool changeXY, string path)
        {
            Doc = doc;
            // SubBuildings is built detached and joined to Parent only after the loop. If the area
            // check throws partway, Parent gets no SubBuildings from this call, but plan files
            // already copied for earlier parts stay in the output folder.
            XmlNode parent = Doc.CreateElement("SubBuildings");
            ALLObjPartInfoItem[] partList = obj.GetPartList();
            foreach (ALLObjPartInfoItem item in partList)
            {
                XmlNode node3 = Doc.CreateElement("NewSubBuilding");
                AddAttribute(Doc, node3, "Definition", item.oksNumberRecord, false);
                XmlNode node2 = Doc.CreateElement("Area");
                // An empty oksSquareStr is fatal: the user is told which part lacks an area, and
                // an ArgumentException stops package building, so callers must be ready to catch
                // it.
                if (item.oksSquareStr == string.Empty)
                {
                    MessageBox.Show("Отсутствует площадь части - " + item.oksNumberRecord);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // A decimal comma becomes a point, so "12,5" is written as "12.5".
                node2.InnerText = item.oksSquareStr.Replace(',', '.');
                // The element holding the value is nested inside a second Area element, which also
                // receives Inaccuracy when dopInaccuracyStr is non-empty.
                XmlNode node4 = Doc.CreateElement("Area");
                node4.AppendChild(node2);
                XmlNode node5 = Doc.CreateElement("Inaccuracy");
                if (item.dopInaccuracyStr != string.Empty)
                {
                    node5.InnerText = item.dopInaccuracyStr;
                    node4.AppendChild(node5);
                }
                // This is reached only with a non-empty square string, since the empty case threw
                // above.
                if (node2.InnerText != string.Empty)
                {
                    node3.AppendChild(node4);
                }
                // If the part has any position records of type objVellenixl, it is described by
                // position on floor plans. Otherwise it is described by its contours.
                AllPositionInObject[] objectArray = AllPositionInObject.GetPositionInObject(item.Id, ALLTypePositionInObject.objVellenixl);
                if (objectArray.Length != 0)
                {
                    XmlNode node16 = Doc.CreateElement("PositionInObject");
                    XmlNode newChild = Doc.CreateElement("Levels");
                    XmlNode node7 = Doc.CreateElement("Position");
                    // Two lookups use the same key: GetPosition for a single position and
                    // GetLevels for per-level positions. A non-null single position takes
                    // priority, and then the levels are not written.
                    AllPositionInObject objectPos = AllPositionInObject.GetPosition(item.Id, ALLTypePositionInObject.objVellenixl);
                    AllPositionInObject[] levels = AllPositionInObject.GetLevels(item.Id, ALLTypePositionInObject.objVellenixl);
                    if (objectPos != null)
                    {
                        AddAttribute(Doc, node7, "NumberOnPlan", objectPos.NumberOnPlan, false);
                        string docDir = obj.FileParent.GetDocDir(true);
                        // Plan images are found in the top level of the parent file's document
                        // folder, by name prefix "PlanPosition" plus the position's Id. Files whose
                        // prefix is followed by another digit belong to other positions and are skipped.
                        string[] files = ALLDocInfoItem.GetPlanFiles(docDir, objectPos.Id, "*.*");
                        if (files.Length != 0)
                        {
                            XmlNode node9 = Doc.CreateElement("Plans");
                            foreach (string planFile in files)
                            {
                                // Only the last backslash-separated segment of each returned path
                                // is kept, and the source path is rebuilt from docDir plus that
                                // name.
                                string[] pathParts = planFile.Split(new char[] { '\\' });
                                string fileName = pathParts[pathParts.Length - 1];
                                string sourceFileName = docDir + @"\" + fileName;
                                // The copy overwrites any file of the same name in path. '#' is
                                // replaced by '_' both in the copied file name and in the Name
                                // attribute, so the two always match.
                                File.Copy(sourceFileName, path + @"\" + fileName.Replace('#', '_'), true);
                                XmlNode node10 = Doc.CreateElement("Plan");
                                AddAttribute(Doc, node10, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
                                // Scale is read from the '#'-separated name: with exactly three
                                // pieces, the middle one is the denominator.
                                // "PlanPosition12#500#a.png" gives "1:500" and is copied as
                                // "PlanPosition12_500_a.png"; a name with no '#', or any other
                                // count of pieces, gets "1:1".
                                string[] nameParts = fileName.Split(new char[] { '#' });
                                string scale = "1:1";
                                if (nameParts.Length == 3)
                                {
                                    scale = "1:" + nameParts[1];
                                }
                                AddAttribute(Doc, node10, "Scale", scale, false);
                                node9.AppendChild(node10);
                            }
                            node7.AppendChild(node9);
                        }
                        node16.AppendChild(node7);
                        node3.AppendChild(node16);
                    }
                    else
                    {
                        // With no single position, each level becomes a Level element with its own
                        // Position and plans, and all of them go under Levels. If levels is empty,
                        // an empty Levels element is still written.
                        foreach (AllPositionInObject level in levels)
                        {
                            XmlNode node11 = Doc.CreateElement("Level");
                            AddAttribute(Doc, node11, "Number", level.NumberLevel, false);
                            AddAttribute(Doc, node11, "Type", level.TypeLevelCode, false);
                            XmlNode node12 = Doc.CreateElement("Position");
                            AddAttribute(Doc, node12, "NumberOnPlan", level.NumberOnPlan, false);
                            string docDir = obj.FileParent.GetDocDir(true);
                            // Plan files here are looked up by the level's Id rather than the
                            // part's; the copying and scale rules match the single-position
                            // branch.
                            string[] files = ALLDocInfoItem.GetPlanFiles(docDir, level.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode node13 = Doc.CreateElement("Plans");
                                foreach (string planFile in files)
                                {
                                    string[] pathParts = planFile.Split(new char[] { '\\' });
                                    string fileName = pathParts[pathParts.Length - 1];
                                    string sourceFileName = docDir + @"\" + fileName;
                                    File.Copy(sourceFileName, path + @"\" + fileName.Replace('#', '_'), true);
                                    XmlNode node14 = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, node14, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
                                    string[] nameParts = fileName.Split(new char[] { '#' });
                                    string scale = "1:1";
                                    if (nameParts.Length == 3)
                                    {
                                        scale = "1:" + nameParts[1];
                                    }
                                    AddAttribute(Doc, node14, "Scale", scale, false);
                                    node13.AppendChild(node14);
                                }
                                node12.AppendChild(node13);
                            }
                            node11.AppendChild(node12);
                            newChild.AppendChild(node11);
                        }
                        node16.AppendChild(newChild);
                        node3.AppendChild(node16);
                    }
                }
                else
                {
                    bool Break;
                    // With no objVellenixl position records, eEntity_Spatial_V6 writes the part's
                    // OpRaion contours into node3. The contours are looked up by the part's Id and
                    // labelled with oksNumberRecord.
                    new eEntity_Spatial_V6(Doc, node3, geomContourItem.GetContourList(item.Id, geomContourTypeObject.OpRaion, item.oksNumberRecord), CoordSys_GUID, coorname, coorzone, changeXY, false, out Break);
                }
                // Encumbrance and Description are added only when their text is non-empty, after
                // the location, which keeps them at the end of each NewSubBuilding.
                XmlNode node15 = Doc.CreateElement("Encumbrance");
                node15.InnerText = item.oksEncumbrance;
                if (node15.InnerText != string.Empty)
                {
                    node3.AppendChild(node15);
                }
                XmlNode node17 = Doc.CreateElement("Description");
                node17.InnerText = item.oksDescription;
                if (node17.InnerText != string.Empty)
                {
                    node3.AppendChild(node17);
                }
                parent.AppendChild(node3);
            }
            // An object with no parts adds nothing to Parent.
            if (partList.Length != 0)
            {
                Parent.AppendChild(parent);
            }
        }
    }
}
