/*
 * Builds XML elements that describe the parts of a building object, one element per part from
 * obj.GetPartList(), and attaches them under Parent. A part is written as ExistSubFlat with a
 * NumberRecord attribute when the object that FileParent finds by obj.oksVellenixlNumber already
 * has a part with the same record number. Otherwise it is written as NewSubFlat with a Definition
 * attribute. Each element holds the part's area, an optional position with plan drawings, an
 * encumbrance and a description, and every plan file found is copied into the folder given by
 * path. The first constructor wraps all parts in one SubFlats node, while the second appends them
 * straight to Parent, new parts first and existing parts after them.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlTP6
{
    /// <summary>
    /// Реквизиты составных частей здания
    /// </summary>
    public class eExtSubFlat : BaseXML
    {
        /// <summary>
        /// Walks the parts in list order and builds each element into a SubFlats node. That node is
        /// attached to Parent only after the loop, and only when there is at least one part. A part
        /// with an empty area aborts with an ArgumentException, which leaves Parent untouched, but
        /// files copied for earlier parts stay in path.
        /// </summary>
        public eExtSubFlat(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            Doc = doc;

            // Collects every part element. Because it joins Parent only at the end, a throw
            // part-way adds nothing to the document.
            XmlNode NewBuildings = Doc.CreateElement("SubFlats");

            ALLObjPartInfoItem[] AllSubFlat = obj.GetPartList();
            foreach (ALLObjPartInfoItem loc in AllSubFlat)
            {
                // A part counts as existing when the object with the same vellenixl number, as
                // FileParent finds it, already lists a part with the same record number.
                bool PartExist = false;

                // The lookup depends only on obj, not on loc, so every part of this object is
                // compared against the same stored object. A null result makes every part count as
                // new.
                ALLObjectInfoItem tmp = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);

                if (tmp != null)
                {
                    ALLObjPartInfoItem[] tmps = tmp.GetPartList();
                    foreach (ALLObjPartInfoItem subtmp in tmps)
                    {
                        // One match is enough, and later matches leave PartExist true, so
                        // duplicates among the stored parts change nothing.
                        if (loc.oksNumberRecord == subtmp.oksNumberRecord)
                            PartExist = true;
                    }
                }

                string AttrName = "NewSubFlat";
                if (PartExist)
                    AttrName = "ExistSubFlat";

                // Both variants carry the same loc.oksNumberRecord value; only the element name
                // and the attribute name, NumberRecord or Definition, differ.
                XmlNode SubBuild = Doc.CreateElement(AttrName);
                if (PartExist)
                    AddAttribute(Doc, SubBuild, "NumberRecord", loc.oksNumberRecord, false);
                else AddAttribute(Doc, SubBuild, "Definition", loc.oksNumberRecord, false);

                XmlNode Area = Doc.CreateElement("Area");
                // An empty area is fatal for the whole package, not just for this part. The user
                // sees the part's record number in a message box before the exception propagates
                // to the caller.
                if (loc.oksSquareStr == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + loc.oksNumberRecord);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // Decimal commas become points, so an area entered as "45,6" is written as 45.6.
                Area.InnerText = loc.oksSquareStr.Replace(',', '.');
                if (Area.InnerText != string.Empty)
                    SubBuild.AppendChild(Area);

                // Position rows of type SubFlatPos decide whether PositionInObject is written at
                // all. With none, the part gets no position and no plan files are copied for it.
                AllPositionInObject[] allpos = AllPositionInObject.GetPositionInObject(loc.Id, ALLTypePositionInObject.SubFlatPos);
                if (allpos.Length != 0)  // Есть план территории
                {
                    XmlNode PositionInObj = Doc.CreateElement("PositionInObject");
                    XmlNode Levels = Doc.CreateElement("Levels");
                    XmlNode Position = Doc.CreateElement("Position");

                    // A single position takes precedence over levels. When GetPosition returns
                    // one, the output is PositionInObject/Position and the Levels node stays out
                    // of the tree. Otherwise the output is PositionInObject/Levels, built from the
                    // level rows.
                    AllPositionInObject allposlocation = AllPositionInObject.GetPosition(loc.Id, ALLTypePositionInObject.SubFlatPos);
                    AllPositionInObject[] allposlevel = AllPositionInObject.GetLevels(loc.Id, ALLTypePositionInObject.SubFlatPos);
                    if (allposlocation != null)
                    {
                        AddAttribute(Doc, Position, "NumberOnPlan", allposlocation.NumberOnPlan, false);

                        // Plan files are searched for by the position's own Id in the document
                        // directory of the object's file.
                        string pathDocDir = obj.FileParent.GetDocDir(true);
                        // Drawings are matched by file name prefix followed by '#' or '.', so a
                        // position whose Id is 1 does not take files of Ids 10, 11 and so on.
                        string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(pathDocDir, allposlocation.Id, "*.*");
                        if (files.Length != 0)
                        {
                            XmlNode Plans = Doc.CreateElement("Plans");
                            foreach (string file in files)
                            {
                                // Only the bare file name is kept, and the source path is rebuilt
                                // from pathDocDir. For example, C:\docs\7#500#a.tif gives fileName
                                // 7#500#a.tif.
                                string[] mas = file.Split('\\');
                                string fileName = mas[mas.Length - 1];
                                string oldFileName = pathDocDir + "\\" + fileName;

                                // Копирую чертежи в пакет
                                File.Copy(oldFileName, path + "\\" + fileName.Replace('#', '_'), true);

                                // Формирую тэги с планами
                                XmlNode Plan = Doc.CreateElement("Plan");
                                // The same '#'-to-'_' replacement is used for the copied file and
                                // for the Name attribute, so Name always matches the file in path.
                                // For example, 7#500#a.tif is copied as 7_500_a.tif and named
                                // Requests_GZK_Realty\7_500_a.tif. An existing file of that name
                                // in path is overwritten.
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + fileName.Replace('#', '_'), false);
                                // The scale is read from the name before '#' is replaced. Exactly
                                // three '#'-separated pieces give "1:" plus the middle piece, so
                                // 7#500#a.tif gives 1:500. Names such as 7.tif (one piece) or
                                // 7#a.tif (two pieces), and names with more than three pieces, get
                                // 1:1.
                                string[] parts = fileName.Split('#');
                                string scale = "1:1";
                                if (parts.Length == 3)
                                    scale = "1:" + parts[1];
                                AddAttribute(Doc, Plan, "Scale", scale, false);
                                Plans.AppendChild(Plan);
                            }
                            // Plans is added only when at least one file matched, so a position
                            // without drawings has just its NumberOnPlan.
                            Position.AppendChild(Plans);
                        }

                        PositionInObj.AppendChild(Position);
                        SubBuild.AppendChild(PositionInObj);
                    }
                    else
                    {
                        // Each level row yields a Level with its number and type code. The Level
                        // holds one Position with that row's NumberOnPlan and plan files looked up
                        // by the row's Id, not the part's Id. If there are no level rows, an empty
                        // Levels element is still written.
                        foreach (AllPositionInObject posobj in allposlevel)
                        {
                            XmlNode Level = Doc.CreateElement("Level");
                            AddAttribute(Doc, Level, "Number", posobj.NumberLevel, false);
                            AddAttribute(Doc, Level, "Type", posobj.TypeLevelCode, false);

                            XmlNode Position1 = Doc.CreateElement("Position");
                            AddAttribute(Doc, Position1, "NumberOnPlan", posobj.NumberOnPlan, false);

                            // The directory is read again for every level row; it depends only on
                            // obj, so it is the same each time.
                            string pathDocDir = obj.FileParent.GetDocDir(true);
                            string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(pathDocDir, posobj.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode Plans = Doc.CreateElement("Plans");
                                foreach (string file in files)
                                {
                                    string[] mas = file.Split('\\');
                                    string fileName = mas[mas.Length - 1];
                                    string oldFileName = pathDocDir + "\\" + fileName;

                                    // Копирую чертежи в пакет
                                    File.Copy(oldFileName, path + "\\" + fileName.Replace('#', '_'), true);

                                    // Формирую тэги с планами
                                    XmlNode Plan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + fileName.Replace('#', '_'), false);
                                    string[] parts = fileName.Split('#');
                                    string scale = "1:1";
                                    if (parts.Length == 3)
                                        scale = "1:" + parts[1];
                                    AddAttribute(Doc, Plan, "Scale", scale, false);
                                    Plans.AppendChild(Plan);
                                }
                                Position1.AppendChild(Plans);
                            }
                            Level.AppendChild(Position1);
                            Levels.AppendChild(Level);
                        }
                        // Levels is attached after all Level children are built, so the levels
                        // appear in the order GetLevels returns them.
                        PositionInObj.AppendChild(Levels);
                        SubBuild.AppendChild(PositionInObj);
                    }
                }

                // Encumbrance and Description are added only when their text is non-empty. They
                // always follow Area and PositionInObject, which fixes the child order.
                XmlNode Ecum = Doc.CreateElement("Encumbrance");
                Ecum.InnerText = loc.oksEncumbrance;
                if (Ecum.InnerText != string.Empty)
                    SubBuild.AppendChild(Ecum);

                XmlNode Descrip = Doc.CreateElement("Description");
                Descrip.InnerText = loc.oksDescription;
                if (Descrip.InnerText != string.Empty)
                    SubBuild.AppendChild(Descrip);
               
                // The part element goes into the SubFlats wrapper, not into Parent directly.
                NewBuildings.AppendChild(SubBuild);
            }
            // An object with no parts adds no empty SubFlats node.
            if (AllSubFlat.Length != 0)
                Parent.AppendChild(NewBuildings);
        }

        /// <summary>
        /// Формирует пакет на изменение составных частей
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="Parent"></param>
        /// <param name="obj"></param>
        /// <param name="CoordSys_GUID"></param>
        /// <param name="changeXY"></param>
        /// <param name="path"></param>
        public eExtSubFlat(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, bool onlysub)
        {
            // Writes the same part elements as the first constructor, but appends each one to
            // Parent as soon as it is built, with no SubFlats wrapper. It makes two passes over
            // the part list: the first emits only parts not found on the stored object, the second
            // only parts that are found. All NewSubFlat elements therefore precede all
            // ExistSubFlat elements, whatever the list order. An empty area aborts with the
            // earlier parts already in Parent.
            Doc = doc;

            ALLObjPartInfoItem[] AllSubFlat = obj.GetPartList();
            foreach (ALLObjPartInfoItem loc in AllSubFlat)
            {
                bool PartExist = false;

                // The existence test is repeated in each pass. Each part is written exactly once
                // as long as FileParent gives the same answer both times.
                ALLObjectInfoItem tmp = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);

                if (tmp != null)
                {
                    ALLObjPartInfoItem[] tmps = tmp.GetPartList();
                    foreach (ALLObjPartInfoItem subtmp in tmps)
                    {
                        if (loc.oksNumberRecord == subtmp.oksNumberRecord)
                            PartExist = true;
                    }
                }

                // Only parts missing from the stored object are handled in this pass, so the
                // element built here is NewSubFlat with a Definition attribute.
                if (!PartExist)
                {
                    string AttrName = "NewSubFlat";
                    if (PartExist)
                        AttrName = "ExistSubFlat";

                    XmlNode SubBuild = Doc.CreateElement(AttrName);
                    if (PartExist)
                        AddAttribute(Doc, SubBuild, "NumberRecord", loc.oksNumberRecord, false);
                    else AddAttribute(Doc, SubBuild, "Definition", loc.oksNumberRecord, false);

                    XmlNode Area = Doc.CreateElement("Area");
                    // The area check runs before any position or plan work, so a part without an
                    // area copies no files before the exception.
                    if (loc.oksSquareStr == string.Empty)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + loc.oksNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    // A value such as "12,05" becomes 12.05 in the Area text.
                    Area.InnerText = loc.oksSquareStr.Replace(',', '.');
                    if (Area.InnerText != string.Empty)
                        SubBuild.AppendChild(Area);

                    AllPositionInObject[] allpos = AllPositionInObject.GetPositionInObject(loc.Id, ALLTypePositionInObject.SubFlatPos);
                    // With no SubFlatPos rows for the part, no PositionInObject element is
                    // written.
                    if (allpos.Length != 0)  // Есть план территории
                    {
                        XmlNode PositionInObj = Doc.CreateElement("PositionInObject");
                        XmlNode Levels = Doc.CreateElement("Levels");
                        XmlNode Position = Doc.CreateElement("Position");

                        AllPositionInObject allposlocation = AllPositionInObject.GetPosition(loc.Id, ALLTypePositionInObject.SubFlatPos);
                        AllPositionInObject[] allposlevel = AllPositionInObject.GetLevels(loc.Id, ALLTypePositionInObject.SubFlatPos);
                        // When a single position exists, it wins over any level rows.
                        if (allposlocation != null)
                        {
                            AddAttribute(Doc, Position, "NumberOnPlan", allposlocation.NumberOnPlan, false);

                            string pathDocDir = obj.FileParent.GetDocDir(true);
                            // Drawings are matched by file name prefix followed by '#' or '.', so
                            // an Id of 1 does not take files of Ids 10, 11 and so on.
                            string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(pathDocDir, allposlocation.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode Plans = Doc.CreateElement("Plans");
                                foreach (string file in files)
                                {
                                    // Splitting on '\' keeps just the name. The copy source is
                                    // then pathDocDir plus that name, not the full path returned
                                    // by GetPlanFiles.
                                    string[] mas = file.Split('\\');
                                    string fileName = mas[mas.Length - 1];
                                    string oldFileName = pathDocDir + "\\" + fileName;

                                    // Копирую чертежи в пакет
                                    File.Copy(oldFileName, path + "\\" + fileName.Replace('#', '_'), true);

                                    // Формирую тэги с планами
                                    XmlNode Plan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + fileName.Replace('#', '_'), false);
                                    // For example, 12#200#plan.pdf splits into three pieces and
                                    // gives scale 1:200, while 12.pdf gives 1:1.
                                    string[] parts = fileName.Split('#');
                                    string scale = "1:1";
                                    if (parts.Length == 3)
                                        scale = "1:" + parts[1];
                                    AddAttribute(Doc, Plan, "Scale", scale, false);
                                    Plans.AppendChild(Plan);
                                }
                                Position.AppendChild(Plans);
                            }

                            PositionInObj.AppendChild(Position);
                            SubBuild.AppendChild(PositionInObj);
                        }
                        else
                        {
                            // One Level per level row, each with its own Position and its own plan
                            // files, found by the row's Id.
                            foreach (AllPositionInObject posobj in allposlevel)
                            {
                                XmlNode Level = Doc.CreateElement("Level");
                                AddAttribute(Doc, Level, "Number", posobj.NumberLevel, false);
                                AddAttribute(Doc, Level, "Type", posobj.TypeLevelCode, false);

                                XmlNode Position1 = Doc.CreateElement("Position");
                                AddAttribute(Doc, Position1, "NumberOnPlan", posobj.NumberOnPlan, false);

                                string pathDocDir = obj.FileParent.GetDocDir(true);
                                string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(pathDocDir, posobj.Id, "*.*");
                                if (files.Length != 0)
                                {
                                    XmlNode Plans = Doc.CreateElement("Plans");
                                    foreach (string file in files)
                                    {
                                        string[] mas = file.Split('\\');
                                        string fileName = mas[mas.Length - 1];
                                        string oldFileName = pathDocDir + "\\" + fileName;

                                        // Копирую чертежи в пакет
                                        File.Copy(oldFileName, path + "\\" + fileName.Replace('#', '_'), true);

                                        // Формирую тэги с планами
                                        XmlNode Plan = Doc.CreateElement("Plan");
                                        AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + fileName.Replace('#', '_'), false);
                                        string[] parts = fileName.Split('#');
                                        string scale = "1:1";
                                        if (parts.Length == 3)
                                            scale = "1:" + parts[1];
                                        AddAttribute(Doc, Plan, "Scale", scale, false);
                                        Plans.AppendChild(Plan);
                                    }
                                    Position1.AppendChild(Plans);
                                }
                                Level.AppendChild(Position1);
                                Levels.AppendChild(Level);
                            }
                            // Written even when there are no level rows, in which case Levels is
                            // empty.
                            PositionInObj.AppendChild(Levels);
                            SubBuild.AppendChild(PositionInObj);
                        }
                    }

                    // Empty encumbrance and description texts are left out rather than written as
                    // empty elements.
                    XmlNode Ecum = Doc.CreateElement("Encumbrance");
                    Ecum.InnerText = loc.oksEncumbrance;
                    if (Ecum.InnerText != string.Empty)
                        SubBuild.AppendChild(Ecum);

                    XmlNode Descrip = Doc.CreateElement("Description");
                    Descrip.InnerText = loc.oksDescription;
                    if (Descrip.InnerText != string.Empty)
                        SubBuild.AppendChild(Descrip);

                    // The element is appended directly to Parent, in the order the parts were
                    // listed.
                    Parent.AppendChild(SubBuild);
                }
            }

            // The second pass emits only parts already present on the stored object, after every
            // new part.
            foreach (ALLObjPartInfoItem loc in AllSubFlat)
            {
                bool PartExist = false;

                ALLObjectInfoItem tmp = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);

                if (tmp != null)
                {
                    ALLObjPartInfoItem[] tmps = tmp.GetPartList();
                    foreach (ALLObjPartInfoItem subtmp in tmps)
                    {
                        if (loc.oksNumberRecord == subtmp.oksNumberRecord)
                            PartExist = true;
                    }
                }

                // Here PartExist is true, so the element is ExistSubFlat and carries NumberRecord
                // instead of Definition.
                if (PartExist)
                {
                    string AttrName = "NewSubFlat";
                    if (PartExist)
                        AttrName = "ExistSubFlat";

                    XmlNode SubBuild = Doc.CreateElement(AttrName);
                    if (PartExist)
                        AddAttribute(Doc, SubBuild, "NumberRecord", loc.oksNumberRecord, false);
                    else AddAttribute(Doc, SubBuild, "Definition", loc.oksNumberRecord, false);

                    XmlNode Area = Doc.CreateElement("Area");
                    // An existing part also needs an area; an empty one aborts the package even
                    // though all new parts were already appended to Parent.
                    if (loc.oksSquareStr == string.Empty)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + loc.oksNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    Area.InnerText = loc.oksSquareStr.Replace(',', '.');
                    if (Area.InnerText != string.Empty)
                        SubBuild.AppendChild(Area);

                    AllPositionInObject[] allpos = AllPositionInObject.GetPositionInObject(loc.Id, ALLTypePositionInObject.SubFlatPos);
                    // The position and plan handling is the same as for new parts. Drawings found
                    // by the position Id, or by each level's Id, are copied into path with '#'
                    // replaced by '_'.
                    if (allpos.Length != 0)  // Есть план территории
                    {
                        XmlNode PositionInObj = Doc.CreateElement("PositionInObject");
                        XmlNode Levels = Doc.CreateElement("Levels");
                        XmlNode Position = Doc.CreateElement("Position");

                        AllPositionInObject allposlocation = AllPositionInObject.GetPosition(loc.Id, ALLTypePositionInObject.SubFlatPos);
                        AllPositionInObject[] allposlevel = AllPositionInObject.GetLevels(loc.Id, ALLTypePositionInObject.SubFlatPos);
                        if (allposlocation != null)
                        {
                            AddAttribute(Doc, Position, "NumberOnPlan", allposlocation.NumberOnPlan, false);

                            string pathDocDir = obj.FileParent.GetDocDir(true);
                            // Drawings are matched by file name prefix followed by '#' or '.', so
                            // an Id of 1 does not take files of Ids 10, 11 and so on.
                            string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(pathDocDir, allposlocation.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode Plans = Doc.CreateElement("Plans");
                                foreach (string file in files)
                                {
                                    string[] mas = file.Split('\\');
                                    string fileName = mas[mas.Length - 1];
                                    string oldFileName = pathDocDir + "\\" + fileName;

                                    // Копирую чертежи в пакет
                                    File.Copy(oldFileName, path + "\\" + fileName.Replace('#', '_'), true);

                                    // Формирую тэги с планами
                                    XmlNode Plan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + fileName.Replace('#', '_'), false);
                                    // Only a name with exactly two '#' signs carries a scale, such
                                    // as a#1000#b.png giving 1:1000.
                                    string[] parts = fileName.Split('#');
                                    string scale = "1:1";
                                    if (parts.Length == 3)
                                        scale = "1:" + parts[1];
                                    AddAttribute(Doc, Plan, "Scale", scale, false);
                                    Plans.AppendChild(Plan);
                                }
                                Position.AppendChild(Plans);
                            }

                            PositionInObj.AppendChild(Position);
                            SubBuild.AppendChild(PositionInObj);
                        }
                        else
                        {
                            // Without a single position, each level row becomes a Level that holds
                            // its own Position and plans.
                            foreach (AllPositionInObject posobj in allposlevel)
                            {
                                XmlNode Level = Doc.CreateElement("Level");
                                AddAttribute(Doc, Level, "Number", posobj.NumberLevel, false);
                                AddAttribute(Doc, Level, "Type", posobj.TypeLevelCode, false);

                                XmlNode Position1 = Doc.CreateElement("Position");
                                AddAttribute(Doc, Position1, "NumberOnPlan", posobj.NumberOnPlan, false);

                                string pathDocDir = obj.FileParent.GetDocDir(true);
                                string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(pathDocDir, posobj.Id, "*.*");
                                if (files.Length != 0)
                                {
                                    XmlNode Plans = Doc.CreateElement("Plans");
                                    foreach (string file in files)
                                    {
                                        string[] mas = file.Split('\\');
                                        string fileName = mas[mas.Length - 1];
                                        string oldFileName = pathDocDir + "\\" + fileName;

                                        // Копирую чертежи в пакет
                                        File.Copy(oldFileName, path + "\\" + fileName.Replace('#', '_'), true);

                                        // Формирую тэги с планами
                                        XmlNode Plan = Doc.CreateElement("Plan");
                                        AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + fileName.Replace('#', '_'), false);
                                        string[] parts = fileName.Split('#');
                                        string scale = "1:1";
                                        if (parts.Length == 3)
                                            scale = "1:" + parts[1];
                                        AddAttribute(Doc, Plan, "Scale", scale, false);
                                        Plans.AppendChild(Plan);
                                    }
                                    Position1.AppendChild(Plans);
                                }
                                Level.AppendChild(Position1);
                                Levels.AppendChild(Level);
                            }
                            PositionInObj.AppendChild(Levels);
                            SubBuild.AppendChild(PositionInObj);
                        }
                    }

                    // Order of children stays Area, PositionInObject, Encumbrance, Description,
                    // each present only when it has content.
                    XmlNode Ecum = Doc.CreateElement("Encumbrance");
                    Ecum.InnerText = loc.oksEncumbrance;
                    if (Ecum.InnerText != string.Empty)
                        SubBuild.AppendChild(Ecum);

                    XmlNode Descrip = Doc.CreateElement("Description");
                    Descrip.InnerText = loc.oksDescription;
                    if (Descrip.InnerText != string.Empty)
                        SubBuild.AppendChild(Descrip);

                    // Existing parts land in Parent after all new ones, keeping the two groups
                    // separate.
                    Parent.AppendChild(SubBuild);
                }
            }
        }
    }
}
