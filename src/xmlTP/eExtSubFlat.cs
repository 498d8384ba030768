/*
 * Turns each part of an object into a NewSubFlat or ExistSubFlat element and copies its plan
 * images into the folder path. A part counts as existing when its record number also appears among
 * the parts of the object found by obj's vellenixl number. Each element gets an Area, then an
 * optional PositionInObject with either one Position or a list of Levels and their Plans, then an
 * optional Encumbrance and Description. The first constructor gathers the elements under SubFlats;
 * the second appends them to Parent, new parts first. Files are copied as the XML is built, so a
 * part that fails later leaves earlier copies in place.
 */
using System.Xml;
using kiCommonType;
using System.Windows.Forms ;
using System.IO;


namespace xmlTP
{
    /// <summary>
    /// Writes the parts of a flat into a submission package. Each part becomes a NewSubFlat or an
    /// ExistSubFlat element, and its plan images are copied into the package folder at path.
    /// </summary>
    public class eExtSubFlat : BaseXML
    {
        /// <summary>
        /// Puts every part, new or existing, under one SubFlats wrapper, in the order GetPartList
        /// returns them. The wrapper is added to Parent only when there is at least one part, so an
        /// object without parts leaves Parent untouched.
        /// </summary>
        public eExtSubFlat(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Doc must be set first because every element below is created through it. Parent must
            // belong to this same document, since XmlNode.AppendChild rejects a node created by a
            // different document.
            Doc = doc;

            // The wrapper stays local until the final check. If any part throws, it is never
            // attached and Parent keeps only the children it had before.
            XmlNode ElementSubFlats = Doc.CreateElement("SubFlats");
            // The array fixes the output order: one sub-flat element per entry, appended to the
            // wrapper in array order.
            ALLObjPartInfoItem[] parts = obj.GetPartList();

            foreach (ALLObjPartInfoItem part in parts)
            {
                // Reset for each part, so a match found for one part does not carry over to the
                // parts after it.
                bool existPart = false;
                // Looks up the object that carries the same vellenixl number. A part counts as
                // existing when its oksNumberRecord matches a part of that object. When nothing is
                // found, every part is written as new.
                ALLObjectInfoItem parentObject = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);

                if (parentObject != null)
                {
                    // The lookup arguments depend only on obj, not on part, so each iteration gets
                    // the same object and the same parent list. A parent with no parts leaves
                    // existPart false.
                    ALLObjPartInfoItem[] partsParent = parentObject.GetPartList();
                    foreach (ALLObjPartInfoItem partParent in partsParent)
                    {
                        // The loop does not stop at the first match, so a duplicate record number
                        // on the parent side changes nothing.
                        if (part.oksNumberRecord == partParent.oksNumberRecord)
                            existPart = true;
                    }
                }
                // The element name holds the classification: NewSubFlat by default, ExistSubFlat
                // when a matching record number was found.
                string TypeNodeSubFlat = "NewSubFlat";
                if (existPart)
                    TypeNodeSubFlat = "ExistSubFlat";
                XmlNode ElementSubFlat = Doc.CreateElement(TypeNodeSubFlat);

                // An existing part is referred to by its record number, and a new part carries the
                // same value as its Definition. Only the attribute name differs.
                if (existPart)
                    AddAttribute(Doc, ElementSubFlat, "NumberRecord", part.oksNumberRecord);
                else
                    AddAttribute(Doc, ElementSubFlat, "Definition", part.oksNumberRecord);

                // Area is the first child, so it comes before PositionInObject, Encumbrance and
                // Description in every sub-flat element.
                XmlNode ElementArea = Doc.CreateElement("Area");
                // An empty area stops the whole package. The user sees which part lacks an area,
                // and the exception unwinds through the caller, so nothing built so far is
                // appended. A null area is not caught here.
                if (part.oksSquareStr == string.Empty)
                {
                    // MessageBox.Show is modal, so the exception below is thrown only after the
                    // user closes the dialog.
                    MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
                    // The exception carries only a general message. The part's record number
                    // appears only in the dialog shown just before it.
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }
                // The decimal comma becomes a point, so "12,5" is written as "12.5".
                ElementArea.InnerText = part.oksSquareStr.Replace(',', '.');
                // This check always passes here: an empty area has already thrown, and replacing
                // one character with another keeps the length.
                if (ElementArea.InnerText != string.Empty)
                    ElementSubFlat.AppendChild(ElementArea);

                /////////////////////////////POSITIONINOBJECT
                AllPositionInObject[] XmlPositions = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.Building);
                // The Levels and Position nodes are made up front, but only the branch that is
                // taken attaches them.
                if (XmlPositions.Length != 0)
                {
                    // PositionInObject is written only when GetPositionInObject finds at least one
                    // Building position for the part. That array is used only for this count.
                    XmlNode ElementPositionInObject = Doc.CreateElement("PositionInObject");
                    XmlNode ElementPosLevels = Doc.CreateElement("Levels");
                    XmlNode ElementPosPosition = Doc.CreateElement("Position");

                    // Which form is written depends only on whether GetPosition returns an object.
                    // XmlLevels is fetched in both cases but read only in the else branch.
                    AllPositionInObject XmlPosition = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.Building);
                    AllPositionInObject[] XmlLevels = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.Building);
                    // When the part has a single position, it is written straight under
                    // PositionInObject. Only when there is no such position are levels written,
                    // one Level element per level. The two forms are never written together.
                    if (XmlPosition != null)
                    {
                        // NumberOnPlan comes from the single position record, not from the part.
                        AddAttribute(Doc, ElementPosPosition, "NumberOnPlan", XmlPosition.NumberOnPlan);
                        // Plans are read from the folder GetDocDir returns for the file that holds
                        // obj, while the copies go to path.
                        string oks_dir = obj.FileParent.GetDocDir(true);
                        // Plan files are matched in the top folder only, by "PlanPosition" plus
                        // the position Id, then '#' or the extension, so Id 7 does not take the
                        // files of ids 70, 71 and so on.
                        string[] files = ALLDocInfoItem.GetPlanFiles(oks_dir, XmlPosition.Id, "*.*");
                        // With no plan files, Position still carries NumberOnPlan but has no Plans
                        // child.
                        if (files.Length != 0)
                        {
                            // One Plans element collects a Plan for each file found, in the order
                            // GetPlanFiles returns them.
                            XmlNode ElementPosPositionPlans = Doc.CreateElement("Plans");
                            foreach (string file in files)
                            {
                                // Keeps only the file name. The path is then rebuilt from oks_dir,
                                // which is the folder it was found in.
                                string[] part_file = file.Split(new[] { '\\' });
                                // For example, "D:\docs\PlanPosition7#200#a.png" splits on
                                // backslashes and yields "PlanPosition7#200#a.png". Only the
                                // backslash is treated as a separator.
                                string newfile = part_file[part_file.Length - 1];
                                string pathfile = oks_dir + "\\" + newfile;
                                // Overwrites a file of the same name already in the package
                                // folder. '#' becomes '_' both in the copied file name and in the
                                // Name attribute, so the two stay in step.
                                File.Copy(pathfile, path + "\\" + newfile.Replace('#', '_'), true);

                                // A Plan element is added for every copied file, in the same order
                                // as the copies.
                                XmlNode ElementPosPositionPlan = Doc.CreateElement("Plan");
                                // Name uses a fixed folder prefix instead of path, so it reads the
                                // same whatever folder the files went to. For example,
                                // "PlanPosition7#200#a.png" becomes
                                // "Requests_GZK_Realty\PlanPosition7_200_a.png".
                                AddAttribute(Doc, ElementPosPositionPlan, "Name", @"Requests_GZK_Realty\" + newfile.Replace('#', '_'));

                                // The scale comes from the original file name, before '#' is
                                // replaced. "PlanPosition7#200#a.png" splits into three pieces and
                                // gives "1:200". Any other count of '#' gives "1:1".
                                string[] part_name = newfile.Split(new[] { '#' });
                                string scale = "1:1";
                                // "PlanPosition7#a.png" gives two pieces and so "1:1". The middle
                                // piece is copied as it stands, with no check that it is a number.
                                if (part_name.Length == 3)
                                    scale = "1:" + part_name[1];

                                // Every Plan gets a Scale attribute, so a file name without the
                                // two-'#' form still has one, set to "1:1".
                                AddAttribute(Doc, ElementPosPositionPlan, "Scale", scale);
                                ElementPosPositionPlans.AppendChild(ElementPosPositionPlan);
                            }
                            ElementPosPosition.AppendChild(ElementPosPositionPlans);
                        }

                        // Only the single Position goes under PositionInObject in this branch.
                        ElementPositionInObject.AppendChild(ElementPosPosition);

                        ElementSubFlat.AppendChild(ElementPositionInObject);
                    }
                    else
                    {
                        // Each level gets its own Position and its own set of plan files, matched
                        // by the level's Id rather than the part's Id.
                        foreach (AllPositionInObject XmlLevel in XmlLevels)
                        {
                            // One Level element is written per entry of XmlLevels, in the order
                            // GetLevels returns them.
                            XmlNode ElementPosLevel = Doc.CreateElement("Level");
                            // Number and Type come from the level record, so different levels of
                            // one part can carry different codes.
                            AddAttribute(Doc, ElementPosLevel, "Number", XmlLevel.NumberLevel);
                            AddAttribute(Doc, ElementPosLevel, "Type", XmlLevel.TypeLevelCode);

                            // Each level nests its own Position, which carries that level's
                            // NumberOnPlan.
                            XmlNode ElementPosPosition3 = Doc.CreateElement("Position");
                            AddAttribute(Doc, ElementPosPosition3, "NumberOnPlan", XmlLevel.NumberOnPlan);

                            // The folder is looked up again for every level. It depends only on
                            // obj, so every level reads its plans from the same folder.
                            string oks_dir = obj.FileParent.GetDocDir(true);
                            string[] files = ALLDocInfoItem.GetPlanFiles(oks_dir, XmlLevel.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode ElementPosPositionPlans = Doc.CreateElement("Plans");
                                foreach (string file in files)
                                {
                                    string[] part_file = file.Split(new[] { '\\' });
                                    string newfile = part_file[part_file.Length - 1];
                                    string pathfile = oks_dir + "\\" + newfile;
                                    // The same copy and rename steps as for a single position: an
                                    // existing target is overwritten, and '#' becomes '_' in the
                                    // target name.
                                    File.Copy(pathfile, path + "\\" + newfile.Replace('#', '_'), true);

                                    XmlNode ElementPosPositionPlan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, ElementPosPositionPlan, "Name", @"Requests_GZK_Realty\" + newfile.Replace('#', '_'));

                                    // The scale is read the same way, from the name before '#' is
                                    // replaced, so "1:1" is the fallback here too.
                                    string[] part_name = newfile.Split(new[] { '#' });
                                    string scale = "1:1";
                                    if (part_name.Length == 3)
                                        scale = "1:" + part_name[1];

                                    AddAttribute(Doc, ElementPosPositionPlan, "Scale", scale);
                                    ElementPosPositionPlans.AppendChild(ElementPosPositionPlan);
                                }
                                // A level without plan files keeps its Position with NumberOnPlan
                                // but gets no Plans.
                                ElementPosPosition3.AppendChild(ElementPosPositionPlans);
                            }

                            ElementPosLevel.AppendChild(ElementPosPosition3);

                            ElementPosLevels.AppendChild(ElementPosLevel);
                        }


                        // If GetLevels returns no entries, an empty Levels element is still
                        // attached under PositionInObject.
                        ElementPositionInObject.AppendChild(ElementPosLevels);

                        ElementSubFlat.AppendChild(ElementPositionInObject);
                    }
                }

                // Encumbrance and Description follow PositionInObject, and each is left out when
                // its text is empty.
                XmlNode ElementEncumbrance = Doc.CreateElement("Encumbrance");
                ElementEncumbrance.InnerText = part.oksEncumbrance;
                if (ElementEncumbrance.InnerText != string.Empty)
                    ElementSubFlat.AppendChild(ElementEncumbrance);

                XmlNode ElementDescription = Doc.CreateElement("Description");
                ElementDescription.InnerText = part.oksDescription;
                if (ElementDescription.InnerText != string.Empty)
                    ElementSubFlat.AppendChild(ElementDescription);

                // The element is added even when it holds only Area, so every part produces
                // exactly one child of SubFlats.
                ElementSubFlats.AppendChild(ElementSubFlat);
            }

            // An empty part list leaves Parent unchanged. Otherwise the filled wrapper becomes
            // Parent's last child.
            if (parts.Length != 0)
                Parent.AppendChild(ElementSubFlats);
        }

        /// <summary>
        /// Writes the parts directly under Parent, with no SubFlats wrapper. All new parts come
        /// first, then all existing parts, each group in list order. The onlysub value is not read;
        /// it only selects this overload.
        /// </summary>
        public eExtSubFlat(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, bool onlysub)
        {
            // Every element is created through Doc and appended to Parent directly, so Parent must
            // belong to doc.
            Doc = doc;

            // The same array is walked twice, once per pass, so parts keep their relative order
            // within each group. Parts A (new), B (existing) and C (new) are written as A, C, B.
            ALLObjPartInfoItem[] parts = obj.GetPartList();

            foreach (ALLObjPartInfoItem part in parts)
            {
                bool existPart = false;
                // The same lookup as in the first constructor. Its arguments depend only on obj,
                // so every part is compared against the same parent list.
                ALLObjectInfoItem parentObject = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);

                if (parentObject != null)
                {
                    ALLObjPartInfoItem[] partsParent = parentObject.GetPartList();
                    foreach (ALLObjPartInfoItem partParent in partsParent)
                    {
                        if (part.oksNumberRecord == partParent.oksNumberRecord)
                            existPart = true;
                    }
                }
                // First pass: new parts only. Inside this block existPart is always false, so the
                // element is always NewSubFlat with a Definition attribute.
                if (!existPart)
                {
                    string TypeNodeSubFlat = "NewSubFlat";
                    if (existPart)
                        TypeNodeSubFlat = "ExistSubFlat";
                    // In this pass the element name and attribute come out as NewSubFlat and
                    // Definition, as the enclosing condition fixes them.
                    XmlNode ElementSubFlat = Doc.CreateElement(TypeNodeSubFlat);

                    if (existPart)
                        AddAttribute(Doc, ElementSubFlat, "NumberRecord", part.oksNumberRecord);
                    else
                        AddAttribute(Doc, ElementSubFlat, "Definition", part.oksNumberRecord);

                    // Area again comes first among the children, before any position, encumbrance
                    // or description.
                    XmlNode ElementArea = Doc.CreateElement("Area");
                    // The area check runs per pass. If a new part passes the check and an existing
                    // part then fails it, elements already appended to Parent stay in place.
                    if (part.oksSquareStr == string.Empty)
                    {
                        MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    // The decimal comma becomes a point here as well, so "3,75" is written as
                    // "3.75".
                    ElementArea.InnerText = part.oksSquareStr.Replace(',', '.');
                    if (ElementArea.InnerText != string.Empty)
                        ElementSubFlat.AppendChild(ElementArea);
                    /////////////////////////////POSITIONINOBJECT
                    AllPositionInObject[] XmlPositions = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.Building);
                    // PositionInObject follows the same rules as in the first constructor: one
                    // Position when GetPosition finds it, otherwise one Level per level record.
                    if (XmlPositions.Length != 0)
                    {
                        XmlNode ElementPositionInObject = Doc.CreateElement("PositionInObject");
                        XmlNode ElementPosLevels = Doc.CreateElement("Levels");
                        XmlNode ElementPosPosition = Doc.CreateElement("Position");

                        AllPositionInObject XmlPosition = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.Building);
                        AllPositionInObject[] XmlLevels = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.Building);
                        if (XmlPosition != null)
                        {
                            AddAttribute(Doc, ElementPosPosition, "NumberOnPlan", XmlPosition.NumberOnPlan);
                            string oks_dir = obj.FileParent.GetDocDir(true);
                            // Files are matched by the position's Id and copied into path,
                            // overwriting files of the same name and replacing '#' with '_'.
                            string[] files = ALLDocInfoItem.GetPlanFiles(oks_dir, XmlPosition.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode ElementPosPositionPlans = Doc.CreateElement("Plans");
                                foreach (string file in files)
                                {
                                    string[] part_file = file.Split(new[] { '\\' });
                                    string newfile = part_file[part_file.Length - 1];
                                    string pathfile = oks_dir + "\\" + newfile;
                                    File.Copy(pathfile, path + "\\" + newfile.Replace('#', '_'), true);

                                    XmlNode ElementPosPositionPlan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, ElementPosPositionPlan, "Name", @"Requests_GZK_Realty\" + newfile.Replace('#', '_'));

                                    // The scale comes from the unreplaced name. Exactly two '#'
                                    // give "1:" plus the middle piece, and anything else gives
                                    // "1:1".
                                    string[] part_name = newfile.Split(new[] { '#' });
                                    string scale = "1:1";
                                    if (part_name.Length == 3)
                                        scale = "1:" + part_name[1];

                                    AddAttribute(Doc, ElementPosPositionPlan, "Scale", scale);
                                    ElementPosPositionPlans.AppendChild(ElementPosPositionPlan);
                                }
                                ElementPosPosition.AppendChild(ElementPosPositionPlans);
                            }

                            ElementPositionInObject.AppendChild(ElementPosPosition);

                            ElementSubFlat.AppendChild(ElementPositionInObject);
                        }
                        else
                        {
                            foreach (AllPositionInObject XmlLevel in XmlLevels)
                            {
                                // Each level record becomes a Level carrying its Number and Type,
                                // with a nested Position and any plans found for the level's Id.
                                XmlNode ElementPosLevel = Doc.CreateElement("Level");
                                AddAttribute(Doc, ElementPosLevel, "Number", XmlLevel.NumberLevel);
                                AddAttribute(Doc, ElementPosLevel, "Type", XmlLevel.TypeLevelCode);

                                XmlNode ElementPosPosition2 = Doc.CreateElement("Position");
                                AddAttribute(Doc, ElementPosPosition2, "NumberOnPlan", XmlLevel.NumberOnPlan);

                                // The folder depends only on obj, so all levels read plans from
                                // the same place.
                                string oks_dir = obj.FileParent.GetDocDir(true);
                                string[] files = ALLDocInfoItem.GetPlanFiles(oks_dir, XmlLevel.Id, "*.*");
                                if (files.Length != 0)
                                {
                                    XmlNode ElementPosPositionPlans = Doc.CreateElement("Plans");
                                    foreach (string file in files)
                                    {
                                        string[] part_file = file.Split(new[] { '\\' });
                                        string newfile = part_file[part_file.Length - 1];
                                        string pathfile = oks_dir + "\\" + newfile;
                                        File.Copy(pathfile, path + "\\" + newfile.Replace('#', '_'), true);

                                        XmlNode ElementPosPositionPlan = Doc.CreateElement("Plan");
                                        AddAttribute(Doc, ElementPosPositionPlan, "Name", @"Requests_GZK_Realty\" + newfile.Replace('#', '_'));

                                        string[] part_name = newfile.Split(new[] { '#' });
                                        string scale = "1:1";
                                        if (part_name.Length == 3)
                                            scale = "1:" + part_name[1];

                                        AddAttribute(Doc, ElementPosPositionPlan, "Scale", scale);
                                        ElementPosPositionPlans.AppendChild(ElementPosPositionPlan);
                                    }
                                    ElementPosPosition2.AppendChild(ElementPosPositionPlans);
                                }

                                ElementPosLevel.AppendChild(ElementPosPosition2);

                                ElementPosLevels.AppendChild(ElementPosLevel);
                            }

                            // With no level records, an empty Levels element is still written
                            // here.
                            ElementPositionInObject.AppendChild(ElementPosLevels);

                            ElementSubFlat.AppendChild(ElementPositionInObject);
                        }
                    }

                    // Encumbrance and Description are optional and are appended only when their
                    // text is not empty.
                    XmlNode ElementEncumbrance = Doc.CreateElement("Encumbrance");
                    ElementEncumbrance.InnerText = part.oksEncumbrance;
                    if (ElementEncumbrance.InnerText != string.Empty)
                        ElementSubFlat.AppendChild(ElementEncumbrance);

                    XmlNode ElementDescription = Doc.CreateElement("Description");
                    ElementDescription.InnerText = part.oksDescription;
                    if (ElementDescription.InnerText != string.Empty)
                        ElementSubFlat.AppendChild(ElementDescription);

                    // The element goes onto Parent itself, so the caller's node receives the
                    // sub-flat elements directly.
                    Parent.AppendChild(ElementSubFlat);
                }
            }

            //Существующие помещения
            foreach (ALLObjPartInfoItem part in parts)
            {
                // Reset for each part of the second pass, as in the first.
                bool existPart = false;
                // The classification is worked out again here, with the same lookup and comparison
                // as in the first pass.
                ALLObjectInfoItem parentObject = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);

                if (parentObject != null)
                {
                    ALLObjPartInfoItem[] partsParent = parentObject.GetPartList();
                    foreach (ALLObjPartInfoItem partParent in partsParent)
                    {
                        if (part.oksNumberRecord == partParent.oksNumberRecord)
                            existPart = true;
                    }
                }
                // Second pass: existing parts only. Here existPart is always true, so the element
                // is always ExistSubFlat with NumberRecord. The parent lookup is repeated for each
                // part.
                if (existPart)
                {
                    string TypeNodeSubFlat = "NewSubFlat";
                    if (existPart)
                        TypeNodeSubFlat = "ExistSubFlat";
                    // In this pass the element name and attribute come out as ExistSubFlat and
                    // NumberRecord.
                    XmlNode ElementSubFlat = Doc.CreateElement(TypeNodeSubFlat);

                    if (existPart)
                        AddAttribute(Doc, ElementSubFlat, "NumberRecord", part.oksNumberRecord);
                    else
                        AddAttribute(Doc, ElementSubFlat, "Definition", part.oksNumberRecord);

                    XmlNode ElementArea = Doc.CreateElement("Area");
                    // All new parts are written first, so an existing part without an area is
                    // reported only after every new part has been added to Parent.
                    if (part.oksSquareStr == string.Empty)
                    {
                        MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    // The same comma-to-point conversion as for new parts.
                    ElementArea.InnerText = part.oksSquareStr.Replace(',', '.');
                    if (ElementArea.InnerText != string.Empty)
                        ElementSubFlat.AppendChild(ElementArea);
                    /////////////////////////////POSITIONINOBJECT
                    AllPositionInObject[] XmlPositions = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.Building);
                    // The position rules are the same as for new parts: a single Position if
                    // GetPosition returns one, otherwise a list of Levels.
                    if (XmlPositions.Length != 0)
                    {
                        XmlNode ElementPositionInObject = Doc.CreateElement("PositionInObject");
                        XmlNode ElementPosLevels = Doc.CreateElement("Levels");
                        XmlNode ElementPosPosition = Doc.CreateElement("Position");

                        AllPositionInObject XmlPosition = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.Building);
                        AllPositionInObject[] XmlLevels = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.Building);
                        if (XmlPosition != null)
                        {
                            AddAttribute(Doc, ElementPosPosition, "NumberOnPlan", XmlPosition.NumberOnPlan);
                            // Plans for existing parts are read from the same folder as for new
                            // parts.
                            string oks_dir = obj.FileParent.GetDocDir(true);
                            string[] files = ALLDocInfoItem.GetPlanFiles(oks_dir, XmlPosition.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode ElementPosPositionPlans = Doc.CreateElement("Plans");
                                foreach (string file in files)
                                {
                                    string[] part_file = file.Split(new[] { '\\' });
                                    string newfile = part_file[part_file.Length - 1];
                                    string pathfile = oks_dir + "\\" + newfile;
                                    // The copy overwrites a file of the same name in path,
                                    // including one copied earlier for a new part.
                                    File.Copy(pathfile, path + "\\" + newfile.Replace('#', '_'), true);

                                    XmlNode ElementPosPositionPlan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, ElementPosPositionPlan, "Name", @"Requests_GZK_Realty\" + newfile.Replace('#', '_'));

                                    // The same scale rule: "PlanPosition3#100#b.jpg" gives
                                    // "1:100".
                                    string[] part_name = newfile.Split(new[] { '#' });
                                    string scale = "1:1";
                                    if (part_name.Length == 3)
                                        scale = "1:" + part_name[1];

                                    AddAttribute(Doc, ElementPosPositionPlan, "Scale", scale);
                                    ElementPosPositionPlans.AppendChild(ElementPosPositionPlan);
                                }
                                ElementPosPosition.AppendChild(ElementPosPositionPlans);
                            }

                            ElementPositionInObject.AppendChild(ElementPosPosition);

                            ElementSubFlat.AppendChild(ElementPositionInObject);
                        }
                        else
                        {
                            foreach (AllPositionInObject XmlLevel in XmlLevels)
                            {
                                // One Level per level record, each with its own Position holding
                                // NumberOnPlan and any plans matched by the level's Id.
                                XmlNode ElementPosLevel = Doc.CreateElement("Level");
                                AddAttribute(Doc, ElementPosLevel, "Number", XmlLevel.NumberLevel);
                                AddAttribute(Doc, ElementPosLevel, "Type", XmlLevel.TypeLevelCode);

                                XmlNode ElementPosPosition1 = Doc.CreateElement("Position");
                                AddAttribute(Doc, ElementPosPosition1, "NumberOnPlan", XmlLevel.NumberOnPlan);

                                string oks_dir = obj.FileParent.GetDocDir(true);
                                string[] files = ALLDocInfoItem.GetPlanFiles(oks_dir, XmlLevel.Id, "*.*");
                                if (files.Length != 0)
                                {
                                    XmlNode ElementPosPositionPlans = Doc.CreateElement("Plans");
                                    foreach (string file in files)
                                    {
                                        string[] part_file = file.Split(new[] { '\\' });
                                        string newfile = part_file[part_file.Length - 1];
                                        string pathfile = oks_dir + "\\" + newfile;
                                        File.Copy(pathfile, path + "\\" + newfile.Replace('#', '_'), true);

                                        XmlNode ElementPosPositionPlan = Doc.CreateElement("Plan");
                                        AddAttribute(Doc, ElementPosPositionPlan, "Name", @"Requests_GZK_Realty\" + newfile.Replace('#', '_'));

                                        string[] part_name = newfile.Split(new[] { '#' });
                                        string scale = "1:1";
                                        if (part_name.Length == 3)
                                            scale = "1:" + part_name[1];

                                        AddAttribute(Doc, ElementPosPositionPlan, "Scale", scale);
                                        ElementPosPositionPlans.AppendChild(ElementPosPositionPlan);
                                    }
                                    ElementPosPosition1.AppendChild(ElementPosPositionPlans);
                                }

                                ElementPosLevel.AppendChild(ElementPosPosition1);

                                ElementPosLevels.AppendChild(ElementPosLevel);
                            }

                            // Levels is attached even when no level record was found, leaving it
                            // empty.
                            ElementPositionInObject.AppendChild(ElementPosLevels);

                            ElementSubFlat.AppendChild(ElementPositionInObject);
                        }
                    }

                    // Encumbrance and Description are written only when their text is not empty,
                    // as for new parts.
                    XmlNode ElementEncumbrance = Doc.CreateElement("Encumbrance");
                    ElementEncumbrance.InnerText = part.oksEncumbrance;
                    if (ElementEncumbrance.InnerText != string.Empty)
                        ElementSubFlat.AppendChild(ElementEncumbrance);

                    XmlNode ElementDescription = Doc.CreateElement("Description");
                    ElementDescription.InnerText = part.oksDescription;
                    if (ElementDescription.InnerText != string.Empty)
                        ElementSubFlat.AppendChild(ElementDescription);

                    // Existing parts are appended after all new parts, as further children of
                    // Parent.
                    Parent.AppendChild(ElementSubFlat);
                }
            }
        }
    }
}
