/*
 * Writes a SubConstructions element with one NewSubConstruction per part of obj. Each element is
 * identified by the part's oksNumberRecord as Definition and carries a KeyParameterSubObject built
 * from the part's key type and value. A part with position entries gets PositionInObject, with its
 * plan files copied into path; a part without them gets its contour geometry through
 * eEntity_Spatial_V6 instead. Encumbrance and Description follow when non-empty, and
 * SubConstructions joins Parent only when the part list is not empty.
 */
namespace xmlTP7
{
    using System;
    using System.Windows.Forms;
    using System.Xml;
    using kiCommonType;
    using xmlType;

    public class eNewSubConstruction : BaseXML
    {
        /// <summary>
        /// All parts are built into a detached SubConstructions element before it is attached. An
        /// exception on any part therefore leaves Parent unchanged, though plan files already
        /// copied remain in path. CoordSys_GUID, coorname, coorzone and changeXY are handed on to
        /// the contour output.
        /// </summary>
        public eNewSubConstruction(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, string coorname, string coorzone, bool changeXY, string path)
        {
            this.Doc = doc;
            XmlNode newChild = this.Doc.CreateElement("SubConstructions");
            ALLObjPartInfoItem[] partList = obj.GetPartList();
            foreach (ALLObjPartInfoItem item in partList)
            {
                // Every part is written as new; there is no lookup of existing parts as there is
                // for flats.
                XmlNode node2 = this.Doc.CreateElement("NewSubConstruction");
                BaseXML.AddAttribute(this.Doc, node2, "Definition", item.oksNumberRecord, false);
                // A part without a key value stops the package: a message naming the part's record
                // number is shown, then ArgumentException propagates to the caller.
                if (item.oksKeyValueStr == string.Empty)
                {
                    MessageBox.Show("Отсутствует характеристика части - " + item.oksNumberRecord);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // Comma decimal separators become dots, so a stored 3,75 is written as 3.75; the
                // Type attribute takes oksKeyType unchanged.
                string str = item.oksKeyValueStr.Replace(',', '.');
                XmlNode node3 = this.Doc.CreateElement("KeyParameterSubObject");
                BaseXML.AddAttribute(this.Doc, node3, "Type", item.oksKeyType, false);
                BaseXML.AddAttribute(this.Doc, node3, "Value", str, false);
                node2.AppendChild(node3);
                AllPositionInObject[] positionInObject = AllPositionInObject.GetPositionInObject(item.Id, ALLTypePositionInObject.POS_IN_PART);
                // Position entries and contours exclude each other: only a part with no position
                // entries gets spatial geometry.
                if (positionInObject.Length > 0)
                {
                    XmlNode node4 = this.Doc.CreateElement("PositionInObject");
                    XmlNode node5 = this.Doc.CreateElement("Levels");
                    XmlNode node6 = this.Doc.CreateElement("Position");
                    AllPositionInObject objectPos = AllPositionInObject.GetPosition(item.Id, ALLTypePositionInObject.POS_IN_PART);
                    AllPositionInObject[] levels = AllPositionInObject.GetLevels(item.Id, ALLTypePositionInObject.POS_IN_PART);
                    // A single position found by GetPosition takes precedence, and the levels list
                    // is then ignored.
                    if (objectPos != null)
                    {
                        BaseXML.AddAttribute(this.Doc, node6, "NumberOnPlan", objectPos.NumberOnPlan, false);
                        string docDir = obj.FileParent.GetDocDir(true);
                        string[] files = ALLDocInfoItem.GetPlanFiles(docDir, objectPos.Id, "*.*");
                        if (files.Length != 0)
                        {
                            XmlNode node7 = this.Doc.CreateElement("Plans");
                            foreach (string planFile in files)
                            {
                                string[] pathParts = planFile.Split(new char[] { '\\' });
                                string fileName = pathParts[pathParts.Length - 1];
                                string sourceFileName = docDir + @"\" + fileName;
                                // The plan file is read from docDir under its bare name and copied
                                // to path with every # turned into _, replacing any file already
                                // there.
                                System.IO.File.Copy(sourceFileName, path + @"\" + fileName.Replace('#', '_'), true);
                                XmlNode node8 = this.Doc.CreateElement("Plan");
                                BaseXML.AddAttribute(this.Doc, node8, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
                                // Exactly two # signs give a scale from the middle field, so
                                // plan#1000#2.tif yields 1:1000; other names give 1:1.
                                string[] nameParts = fileName.Split(new char[] { '#' });
                                string scale = "1:1";
                                if (nameParts.Length == 3)
                                {
                                    scale = "1:" + nameParts[1];
                                }
                                BaseXML.AddAttribute(this.Doc, node8, "Scale", scale, false);
                                node7.AppendChild(node8);
                            }
                            node6.AppendChild(node7);
                        }
                        node4.AppendChild(node6);
                        node2.AppendChild(node4);
                    }
                    else
                    {
                        // Each level becomes a Level element with its own Position and plan files,
                        // handled by the same copy and scale rules.
                        foreach (AllPositionInObject positionInObject2 in levels)
                        {
                            XmlNode node9 = this.Doc.CreateElement("Level");
                            BaseXML.AddAttribute(this.Doc, node9, "Number", positionInObject2.NumberLevel, false);
                            BaseXML.AddAttribute(this.Doc, node9, "Type", positionInObject2.TypeLevelCode, false);
                            XmlNode node10 = this.Doc.CreateElement("Position");
                            BaseXML.AddAttribute(this.Doc, node10, "NumberOnPlan", positionInObject2.NumberOnPlan, false);
                            string docDir = obj.FileParent.GetDocDir(true);
                            string[] files = ALLDocInfoItem.GetPlanFiles(docDir, positionInObject2.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode node11 = this.Doc.CreateElement("Plans");
                                foreach (string planFile in files)
                                {
                                    string[] pathParts = planFile.Split(new char[] { '\\' });
                                    string fileName = pathParts[pathParts.Length - 1];
                                    string sourceFileName = docDir + @"\" + fileName;
                                    System.IO.File.Copy(sourceFileName, path + @"\" + fileName.Replace('#', '_'), true);
                                    XmlNode node12 = this.Doc.CreateElement("Plan");
                                    BaseXML.AddAttribute(this.Doc, node12, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
                                    string[] nameParts = fileName.Split(new char[] { '#' });
                                    string scale = "1:1";
                                    if (nameParts.Length == 3)
                                    {
                                        scale = "1:" + nameParts[1];
                                    }
                                    BaseXML.AddAttribute(this.Doc, node12, "Scale", scale, false);
                                    node11.AppendChild(node12);
                                }
                                node10.AppendChild(node11);
                            }
                            node9.AppendChild(node10);
                            node5.AppendChild(node9);
                        }
                        node4.AppendChild(node5);
                        node2.AppendChild(node4);
                    }
                }
                else
                {
                    // The part's contours are fetched by its Id and record number, then handed to
                    // eEntity_Spatial_V6 together with node2 and the coordinate settings from this
                    // constructor's parameters.
                    geomContourItem[] contourList = geomContourItem.GetContourList(item.Id, geomContourTypeObject.CONTOUR_OBJECT_PART, item.oksNumberRecord);
                    bool flag = false;
                    new eEntity_Spatial_V6(this.Doc, node2, contourList, CoordSys_GUID, coorname, coorzone, changeXY, false, out flag);
                }
                XmlNode node13 = this.Doc.CreateElement("Encumbrance");
                node13.InnerText = item.oksEncumbrance;
                if (node13.InnerText != string.Empty)
                {
                    node2.AppendChild(node13);
                }
                XmlNode node14 = this.Doc.CreateElement("Description");
                node14.InnerText = item.oksDescription;
                if (node14.InnerText != string.Empty)
                {
                    node2.AppendChild(node14);
                }
                // Parts appear under SubConstructions in list order.
                newChild.AppendChild(node2);
            }
            // No SubConstructions element is added for an object without parts.
            if (partList.Length != 0)
            {
                Parent.AppendChild(newChild);
            }
        }
    }
}
