/*
 * Builds XML elements for the parts of a flat, one per part from obj.GetPartList(), and copies
 * each part's plan files into the folder given by path. A part counts as existing when the object
 * that obj.FileParent finds by obj.oksVellenixlNumber has a part with an equal oksNumberRecord.
 * Existing parts become ExistSubFlat with NumberRecord, and the others become NewSubFlat with
 * Definition. Both constructors give each part the same children: an area with optional
 * inaccuracy, a position given by one plan position or by levels, then encumbrance and
 * description. The first constructor wraps the parts in SubFlats in list order; the second appends
 * them straight to Parent, new parts before existing ones.
 */
namespace xmlTP7
{
    using System;
    using System.Windows.Forms;
    using System.Xml;
    using kiCommonType;
    using ellaLix;

    /// <summary>
    /// An instance only keeps the document in Doc. All the work happens in the constructors, so
    /// creating an instance is what writes the XML and copies the plan files.
    /// </summary>
    public class eExtSubFlat : BaseXML
    {
        /// <summary>
        /// Builds one part element per entry of obj.GetPartList() inside a SubFlats element,
        /// keeping list order. SubFlats is attached to Parent only after every part is built, so
        /// Parent gains nothing when the list is empty or when a part aborts with an exception. The
        /// path parameter is the folder that receives the copied plan files.
        /// </summary>
        public eExtSubFlat(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            this.Doc = doc;
            // Created detached; it joins Parent only at the very end, once every part has been
            // added.
            XmlNode newChild = this.Doc.CreateElement("SubFlats");
            ALLObjPartInfoItem[] partList = obj.GetPartList();
            foreach (ALLObjPartInfoItem item in partList)
            {
                // Reset for each part. It becomes true when any part of the looked-up object has
                // an equal oksNumberRecord; the inner loop keeps scanning after a match, which
                // leaves the result unchanged.
                bool partExists = false;
                // The lookup uses the flat's own vellenixl number on every pass, so it gives the
                // same result for each part; a null result marks every part as new.
                ALLObjectInfoItem objectByCadNum = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
                if (objectByCadNum != null)
                {
                    foreach (ALLObjPartInfoItem item2 in objectByCadNum.GetPartList())
                    {
                        // Equality of oksNumberRecord is the only test. Area, position and the
                        // other fields play no part in deciding between new and existing.
                        if (item.oksNumberRecord == item2.oksNumberRecord)
                        {
                            partExists = true;
                        }
                    }
                }
                // The element name and its identifying attribute both follow partExists. An
                // existing part carries its record number as NumberRecord, and a new part carries
                // the same value as Definition.
                string name = "NewSubFlat";
                if (partExists)
                {
                    name = "ExistSubFlat";
                }
                XmlNode node4 = this.Doc.CreateElement(name);
                if (partExists)
                {
                    BaseXML.AddAttribute(this.Doc, node4, "NumberRecord", item.oksNumberRecord, false);
                }
                else
                {
                    BaseXML.AddAttribute(this.Doc, node4, "Definition", item.oksNumberRecord, false);
                }
                XmlNode node5 = this.Doc.CreateElement("Area");
                // An empty area stops the whole package: the user sees a message naming the part's
                // oksNumberRecord, then ArgumentException propagates out of the constructor. Plan
                // files already copied for earlier parts stay in path, and SubFlats has not yet
                // been attached to Parent.
                if (item.oksSquareStr == string.Empty)
                {
                    MessageBox.Show("Отсутствует площадь части - " + item.oksNumberRecord);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // The comma decimal separator becomes a dot, so a stored 12,5 is written as 12.5;
                // nothing else in the text is checked or reformatted.
                node5.InnerText = item.oksSquareStr.Replace(',', '.');
                // The outer Area wraps the inner Area value and, when present, an Inaccuracy
                // element, giving Area/Area plus an optional Area/Inaccuracy.
                XmlNode node6 = this.Doc.CreateElement("Area");
                node6.AppendChild(node5);
                XmlNode node7 = this.Doc.CreateElement("Inaccuracy");
                // Inaccuracy text is written exactly as stored, without the comma-to-dot change
                // applied to the area.
                if (item.dopInaccuracyStr != string.Empty)
                {
                    node7.InnerText = item.dopInaccuracyStr;
                    node6.AppendChild(node7);
                }
                if (node5.InnerText != string.Empty)
                {
                    node4.AppendChild(node6);
                }
                // Only the length of this array is used, as a gate: a part with no position
                // entries gets no PositionInObject element at all.
                AllPositionInObject[] positionInObject = AllPositionInObject.GetPositionInObject(item.Id, ALLTypePositionInObject.POS_IN_PART);
                if (positionInObject.Length > 0)
                {
                    XmlNode node8 = this.Doc.CreateElement("PositionInObject");
                    // Levels and Position are both prepared, but only one of them reaches the
                    // output. The choice depends on whether GetPosition finds a single position
                    // for the part.
                    XmlNode node9 = this.Doc.CreateElement("Levels");
                    XmlNode node10 = this.Doc.CreateElement("Position");
                    // GetPosition and GetLevels are queried with the same part Id and POS_IN_PART
                    // kind that the gate above used.
                    AllPositionInObject objectPos = AllPositionInObject.GetPosition(item.Id, ALLTypePositionInObject.POS_IN_PART);
                    AllPositionInObject[] levels = AllPositionInObject.GetLevels(item.Id, ALLTypePositionInObject.POS_IN_PART);
                    // A single position wins over levels. When GetPosition returns an entry, the
                    // output is PositionInObject/Position and the result of GetLevels is ignored.
                    if (objectPos != null)
                    {
                        // Only NumberOnPlan is taken from the single position. Its Id is used
                        // below to find the plan files.
                        BaseXML.AddAttribute(this.Doc, node10, "NumberOnPlan", objectPos.NumberOnPlan, false);
                        string docDir = obj.FileParent.GetDocDir(true);
                        // Plan images are matched by the prefix PlanPosition plus the position Id;
                        // files where a digit follows the Id belong to longer Ids that begin with
                        // the same digits, such as 123 for 12, and are skipped.
                        string[] files = ALLDocInfoItem.GetPlanFiles(docDir, objectPos.Id, "*.*");
                        // Plans is added only when at least one matching file exists, so a
                        // position without files gets a Position carrying just NumberOnPlan.
                        if (files.Length != 0)
                        {
                            XmlNode node11 = this.Doc.CreateElement("Plans");
                            foreach (string planFile in files)
                            {
                                // Only the text after the last backslash is kept. The source path
                                // is rebuilt from docDir plus that name, so the copy always reads
                                // directly from docDir.
                                string[] pathParts = planFile.Split(new char[] { '\\' });
                                string fileName = pathParts[pathParts.Length - 1];
                                string sourceFileName = docDir + @"\" + fileName;
                                // The copy overwrites an existing file of the same target name. A
                                // missing source file or target folder makes File.Copy throw,
                                // which aborts the constructor. Every # in the name becomes _,
                                // both here and in the Name attribute, so the two refer to the
                                // same file.
                                System.IO.File.Copy(sourceFileName, path + @"\" + fileName.Replace('#', '_'), true);
                                XmlNode node12 = this.Doc.CreateElement("Plan");
                                // The Name attribute is the renamed file with the
                                // Requests_GZK_Realty folder in front, so it names the copy, not
                                // the source.
                                BaseXML.AddAttribute(this.Doc, node12, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
                                // The scale comes from the middle field of a name with exactly two
                                // # signs: plan#500#a.png splits into three parts and gives 1:500.
                                // Names like plan.png, or names with any other count of #, fall
                                // back to 1:1. The middle field is used as written and is not
                                // parsed as a number.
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
                        // PositionInObject is attached to the part only after its Position is
                        // complete, plans included.
                        node8.AppendChild(node10);
                        node4.AppendChild(node8);
                    }
                    else
                    {
                        // Without a single position, each entry from GetLevels becomes a Level
                        // with Number and Type, and each Level holds its own Position and plan
                        // files. An empty levels array yields an empty Levels element.
                        foreach (AllPositionInObject positionInObject2 in levels)
                        {
                            XmlNode node13 = this.Doc.CreateElement("Level");
                            // Number and Type are copied from the level entry unchanged.
                            BaseXML.AddAttribute(this.Doc, node13, "Number", positionInObject2.NumberLevel, false);
                            BaseXML.AddAttribute(this.Doc, node13, "Type", positionInObject2.TypeLevelCode, false);
                            XmlNode node14 = this.Doc.CreateElement("Position");
                            BaseXML.AddAttribute(this.Doc, node14, "NumberOnPlan", positionInObject2.NumberOnPlan, false);
                            // The document folder is fetched again for each level. Its plan files
                            // get the same copy, rename and scale rules as in the single-position
                            // branch.
                            string docDir = obj.FileParent.GetDocDir(true);
                            string[] files = ALLDocInfoItem.GetPlanFiles(docDir, positionInObject2.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode node15 = this.Doc.CreateElement("Plans");
                                foreach (string planFile in files)
                                {
                                    string[] pathParts = planFile.Split(new char[] { '\\' });
                                    string fileName = pathParts[pathParts.Length - 1];
                                    string sourceFileName = docDir + @"\" + fileName;
                                    System.IO.File.Copy(sourceFileName, path + @"\" + fileName.Replace('#', '_'), true);
                                    XmlNode node16 = this.Doc.CreateElement("Plan");
                                    BaseXML.AddAttribute(this.Doc, node16, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
                                    string[] nameParts = fileName.Split(new char[] { '#' });
                                    string scale = "1:1";
                                    if (nameParts.Length == 3)
                                    {
                                        scale = "1:" + nameParts[1];
                                    }
                                    BaseXML.AddAttribute(this.Doc, node16, "Scale", scale, false);
                                    node15.AppendChild(node16);
                                }
                                node14.AppendChild(node15);
                            }
                            node13.AppendChild(node14);
                            // Levels are appended in the order that GetLevels returns them.
                            node9.AppendChild(node13);
                        }
                        // Levels is attached even when no Level element was produced.
                        node8.AppendChild(node9);
                        node4.AppendChild(node8);
                    }
                }
                // Encumbrance and Description are added only when their text is non-empty, after
                // area and position, which fixes the child order of every part element.
                XmlNode node17 = this.Doc.CreateElement("Encumbrance");
                node17.InnerText = item.oksEncumbrance;
                if (node17.InnerText != string.Empty)
                {
                    node4.AppendChild(node17);
                }
                XmlNode node18 = this.Doc.CreateElement("Description");
                node18.InnerText = item.oksDescription;
                if (node18.InnerText != string.Empty)
                {
                    node4.AppendChild(node18);
                }
                // Each part element goes into SubFlats in list order, whether it is new or
                // existing.
                newChild.AppendChild(node4);
            }
            // An empty part list leaves Parent untouched instead of adding an empty SubFlats.
            if (partList.Length != 0)
            {
                Parent.AppendChild(newChild);
            }
        }

        /// <summary>
        /// Writes part elements directly under Parent, with no SubFlats wrapper, in two passes over
        /// the same list: the first pass writes only new parts and the second only existing ones.
        /// For parts A new, B existing and C new, the output order is A, C, B. Each element is
        /// appended as soon as it is built, so an exception on a later part leaves the earlier
        /// elements in Parent. The onlysub value only selects this overload.
        /// </summary>
        public eExtSubFlat(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, bool onlysub)
        {
            this.Doc = doc;
            ALLObjPartInfoItem[] partList = obj.GetPartList();
            foreach (ALLObjPartInfoItem item in partList)
            {
                bool partExists = false;
                // Same existence test as the other constructor: a part matches when the object
                // found by the flat's vellenixl number has a part with the same oksNumberRecord.
                ALLObjectInfoItem objectByCadNum = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
                if (objectByCadNum != null)
                {
                    foreach (ALLObjPartInfoItem item2 in objectByCadNum.GetPartList())
                    {
                        if (item.oksNumberRecord == item2.oksNumberRecord)
                        {
                            partExists = true;
                        }
                    }
                }
                // Only unmatched parts get past this test, so in this pass every element built is
                // a NewSubFlat with a Definition attribute.
                if (!partExists)
                {
                    string name = "NewSubFlat";
                    if (partExists)
                    {
                        name = "ExistSubFlat";
                    }
                    XmlNode node3 = this.Doc.CreateElement(name);
                    if (partExists)
                    {
                        BaseXML.AddAttribute(this.Doc, node3, "NumberRecord", item.oksNumberRecord, false);
                    }
                    else
                    {
                        BaseXML.AddAttribute(this.Doc, node3, "Definition", item.oksNumberRecord, false);
                    }
                    XmlNode node4 = this.Doc.CreateElement("Area");
                    // As in the first constructor, an empty area shows the message and throws.
                    // Here, though, NewSubFlat elements already appended to Parent by earlier
                    // iterations stay there.
                    if (item.oksSquareStr == string.Empty)
                    {
                        MessageBox.Show("Отсутствует площадь части - " + item.oksNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    // Commas become dots, so a stored 40,2 is written as 40.2.
                    node4.InnerText = item.oksSquareStr.Replace(',', '.');
                    XmlNode node5 = this.Doc.CreateElement("Area");
                    node5.AppendChild(node4);
                    XmlNode node6 = this.Doc.CreateElement("Inaccuracy");
                    if (item.dopInaccuracyStr != string.Empty)
                    {
                        node6.InnerText = item.dopInaccuracyStr;
                        node5.AppendChild(node6);
                    }
                    if (node4.InnerText != string.Empty)
                    {
                        node3.AppendChild(node5);
                    }
                    // Position and plan output follow the same rules as the first constructor: one
                    // Position when GetPosition finds one, otherwise one Level per entry of
                    // GetLevels, with plan files copied into path.
                    AllPositionInObject[] positionInObject = AllPositionInObject.GetPositionInObject(item.Id, ALLTypePositionInObject.POS_IN_PART);
                    if (positionInObject.Length > 0)
                    {
                        XmlNode node7 = this.Doc.CreateElement("PositionInObject");
                        XmlNode node8 = this.Doc.CreateElement("Levels");
                        XmlNode node9 = this.Doc.CreateElement("Position");
                        AllPositionInObject objectPos = AllPositionInObject.GetPosition(item.Id, ALLTypePositionInObject.POS_IN_PART);
                        AllPositionInObject[] levels = AllPositionInObject.GetLevels(item.Id, ALLTypePositionInObject.POS_IN_PART);
                        if (objectPos != null)
                        {
                            BaseXML.AddAttribute(this.Doc, node9, "NumberOnPlan", objectPos.NumberOnPlan, false);
                            string docDir = obj.FileParent.GetDocDir(true);
                            string[] files = ALLDocInfoItem.GetPlanFiles(docDir, objectPos.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode node10 = this.Doc.CreateElement("Plans");
                                foreach (string planFile in files)
                                {
                                    string[] pathParts = planFile.Split(new char[] { '\\' });
                                    string fileName = pathParts[pathParts.Length - 1];
                                    string sourceFileName = docDir + @"\" + fileName;
                                    // Overwrites any file of the same name in path; the # to _
                                    // replacement matches the Name attribute written next.
                                    System.IO.File.Copy(sourceFileName, path + @"\" + fileName.Replace('#', '_'), true);
                                    XmlNode node11 = this.Doc.CreateElement("Plan");
                                    BaseXML.AddAttribute(this.Doc, node11, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
                                    string[] nameParts = fileName.Split(new char[] { '#' });
                                    string scale = "1:1";
                                    // A name like plan#200#x.jpg gives 1:200; any name without
                                    // exactly two # signs gives 1:1.
                                    if (nameParts.Length == 3)
                                    {
                                        scale = "1:" + nameParts[1];
                                    }
                                    BaseXML.AddAttribute(this.Doc, node11, "Scale", scale, false);
                                    node10.AppendChild(node11);
                                }
                                node9.AppendChild(node10);
                            }
                            node7.AppendChild(node9);
                            node3.AppendChild(node7);
                        }
                        else
                        {
                            // Each level gets its own Position and its own plan files; an empty
                            // levels array leaves Levels empty.
                            foreach (AllPositionInObject positionInObject2 in levels)
                            {
                                XmlNode node12 = this.Doc.CreateElement("Level");
                                BaseXML.AddAttribute(this.Doc, node12, "Number", positionInObject2.NumberLevel, false);
                                BaseXML.AddAttribute(this.Doc, node12, "Type", positionInObject2.TypeLevelCode, false);
                                XmlNode node13 = this.Doc.CreateElement("Position");
                                BaseXML.AddAttribute(this.Doc, node13, "NumberOnPlan", positionInObject2.NumberOnPlan, false);
                                string docDir = obj.FileParent.GetDocDir(true);
                                string[] files = ALLDocInfoItem.GetPlanFiles(docDir, positionInObject2.Id, "*.*");
                                if (files.Length != 0)
                                {
                                    XmlNode node14 = this.Doc.CreateElement("Plans");
                                    foreach (string planFile in files)
                                    {
                                        string[] pathParts = planFile.Split(new char[] { '\\' });
                                        string fileName = pathParts[pathParts.Length - 1];
                                        string sourceFileName = docDir + @"\" + fileName;
                                        // Files are read from docDir under their bare name, copied
                                        // with overwrite, and renamed with the same #-to-_
                                        // replacement as the Name attribute.
                                        System.IO.File.Copy(sourceFileName, path + @"\" + fileName.Replace('#', '_'), true);
                                        XmlNode node15 = this.Doc.CreateElement("Plan");
                                        BaseXML.AddAttribute(this.Doc, node15, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
                                        string[] nameParts = fileName.Split(new char[] { '#' });
                                        string scale = "1:1";
                                        if (nameParts.Length == 3)
                                        {
                                            scale = "1:" + nameParts[1];
                                        }
                                        BaseXML.AddAttribute(this.Doc, node15, "Scale", scale, false);
                                        node14.AppendChild(node15);
                                    }
                                    node13.AppendChild(node14);
                                }
                                node12.AppendChild(node13);
                                node8.AppendChild(node12);
                            }
                            node7.AppendChild(node8);
                            node3.AppendChild(node7);
                        }
                    }
                    // Encumbrance and Description close the element only when non-empty.
                    XmlNode node16 = this.Doc.CreateElement("Encumbrance");
                    node16.InnerText = item.oksEncumbrance;
                    if (node16.InnerText != string.Empty)
                    {
                        node3.AppendChild(node16);
                    }
                    XmlNode node17 = this.Doc.CreateElement("Description");
                    node17.InnerText = item.oksDescription;
                    if (node17.InnerText != string.Empty)
                    {
                        node3.AppendChild(node17);
                    }
                    // Appended at once, so new parts appear in Parent in list order, ahead of
                    // every existing part written by the next pass.
                    Parent.AppendChild(node3);
                }
            }
            // Second pass over the same list. The lookup and the oksNumberRecord comparison are
            // repeated for each part, and only matched parts are written. A part written in the
            // first pass is skipped here as long as the lookup gives the same result again.
            foreach (ALLObjPartInfoItem item3 in partList)
            {
                bool partExists = false;
                ALLObjectInfoItem item4 = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
                if (item4 != null)
                {
                    foreach (ALLObjPartInfoItem item5 in item4.GetPartList())
                    {
                        if (item3.oksNumberRecord == item5.oksNumberRecord)
                        {
                            partExists = true;
                        }
                    }
                }
                // Only matched parts get through, so the element is ExistSubFlat and carries the
                // record number as NumberRecord.
                if (partExists)
                {
                    string localName = "NewSubFlat";
                    if (partExists)
                    {
                        localName = "ExistSubFlat";
                    }
                    XmlNode node17 = this.Doc.CreateElement(localName);
                    if (partExists)
                    {
                        BaseXML.AddAttribute(this.Doc, node17, "NumberRecord", item3.oksNumberRecord, false);
                    }
                    else
                    {
                        BaseXML.AddAttribute(this.Doc, node17, "Definition", item3.oksNumberRecord, false);
                    }
                    XmlNode node18 = this.Doc.CreateElement("Area");
                    // An empty area aborts here too, after all new parts and any earlier existing
                    // parts are already in Parent.
                    if (item3.oksSquareStr == string.Empty)
                    {
                        MessageBox.Show("Отсутствует площадь части - " + item3.oksNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    // The same comma-to-dot change as for new parts.
                    node18.InnerText = item3.oksSquareStr.Replace(',', '.');
                    XmlNode node19 = this.Doc.CreateElement("Area");
                    node19.AppendChild(node18);
                    XmlNode node20 = this.Doc.CreateElement("Inaccuracy");
                    if (item3.dopInaccuracyStr != string.Empty)
                    {
                        node20.InnerText = item3.dopInaccuracyStr;
                        node19.AppendChild(node20);
                    }
                    if (node18.InnerText != string.Empty)
                    {
                        node17.AppendChild(node19);
                    }
                    // With no position entries, the ExistSubFlat gets no PositionInObject;
                    // otherwise a single position again takes precedence over levels.
                    AllPositionInObject[] positionInObject3 = AllPositionInObject.GetPositionInObject(item3.Id, ALLTypePositionInObject.POS_IN_PART);
                    if (positionInObject3.Length > 0)
                    {
                        XmlNode node21 = this.Doc.CreateElement("PositionInObject");
                        XmlNode node22 = this.Doc.CreateElement("Levels");
                        XmlNode node23 = this.Doc.CreateElement("Position");
                        AllPositionInObject objectPos = AllPositionInObject.GetPosition(item3.Id, ALLTypePositionInObject.POS_IN_PART);
                        AllPositionInObject[] levels2 = AllPositionInObject.GetLevels(item3.Id, ALLTypePositionInObject.POS_IN_PART);
                        if (objectPos != null)
                        {
                            BaseXML.AddAttribute(this.Doc, node23, "NumberOnPlan", objectPos.NumberOnPlan, false);
                            string docDir = obj.FileParent.GetDocDir(true);
                            string[] files = ALLDocInfoItem.GetPlanFiles(docDir, objectPos.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode node24 = this.Doc.CreateElement("Plans");
                                foreach (string planFile in files)
                                {
                                    string[] pathParts = planFile.Split(new char[] { '\\' });
                                    string fileName = pathParts[pathParts.Length - 1];
                                    string sourceFileName = docDir + @"\" + fileName;
                                    // Copied with overwrite from docDir into path under the #-to-_
                                    // name.
                                    System.IO.File.Copy(sourceFileName, path + @"\" + fileName.Replace('#', '_'), true);
                                    XmlNode node25 = this.Doc.CreateElement("Plan");
                                    BaseXML.AddAttribute(this.Doc, node25, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
                                    string[] nameParts = fileName.Split(new char[] { '#' });
                                    string scale = "1:1";
                                    // Exactly three #-separated fields give a scale taken from the
                                    // middle one; otherwise the scale stays 1:1.
                                    if (nameParts.Length == 3)
                                    {
                                        scale = "1:" + nameParts[1];
                                    }
                                    BaseXML.AddAttribute(this.Doc, node25, "Scale", scale, false);
                                    node24.AppendChild(node25);
                                }
                                node23.AppendChild(node24);
                            }
                            node21.AppendChild(node23);
                            node17.AppendChild(node21);
                        }
                        else
                        {
                            // One Level per entry of GetLevels, each with Number, Type and its own
                            // Position.
                            foreach (AllPositionInObject positionInObject4 in levels2)
                            {
                                XmlNode node26 = this.Doc.CreateElement("Level");
                                BaseXML.AddAttribute(this.Doc, node26, "Number", positionInObject4.NumberLevel, false);
                                BaseXML.AddAttribute(this.Doc, node26, "Type", positionInObject4.TypeLevelCode, false);
                                XmlNode node27 = this.Doc.CreateElement("Position");
                                BaseXML.AddAttribute(this.Doc, node27, "NumberOnPlan", positionInObject4.NumberOnPlan, false);
                                string docDir = obj.FileParent.GetDocDir(true);
                                string[] files = ALLDocInfoItem.GetPlanFiles(docDir, positionInObject4.Id, "*.*");
                                if (files.Length != 0)
                                {
                                    XmlNode node28 = this.Doc.CreateElement("Plans");
                                    foreach (string planFile in files)
                                    {
                                        string[] pathParts = planFile.Split(new char[] { '\\' });
                                        string fileName = pathParts[pathParts.Length - 1];
                                        string sourceFileName = docDir + @"\" + fileName;
                                        System.IO.File.Copy(sourceFileName, path + @"\" + fileName.Replace('#', '_'), true);
                                        XmlNode node29 = this.Doc.CreateElement("Plan");
                                        BaseXML.AddAttribute(this.Doc, node29, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
                                        string[] nameParts = fileName.Split(new char[] { '#' });
                                        string scale = "1:1";
                                        if (nameParts.Length == 3)
                                        {
                                            scale = "1:" + nameParts[1];
                                        }
                                        BaseXML.AddAttribute(this.Doc, node29, "Scale", scale, false);
                                        node28.AppendChild(node29);
                                    }
                                    node27.AppendChild(node28);
                                }
                                node26.AppendChild(node27);
                                node22.AppendChild(node26);
                            }
                            node21.AppendChild(node22);
                            node17.AppendChild(node21);
                        }
                    }
                    // Encumbrance and Description follow the same non-empty rule and child order
                    // as in the first pass.
                    XmlNode node30 = this.Doc.CreateElement("Encumbrance");
                    node30.InnerText = item3.oksEncumbrance;
                    if (node30.InnerText != string.Empty)
                    {
                        node17.AppendChild(node30);
                    }
                    XmlNode node31 = this.Doc.CreateElement("Description");
                    node31.InnerText = item3.oksDescription;
                    if (node31.InnerText != string.Empty)
                    {
                        node17.AppendChild(node31);
                    }
                    // Existing parts follow all new ones in Parent, and keep list order among
                    // themselves.
                    Parent.AppendChild(node17);
                }
            }
        }
    }
}
