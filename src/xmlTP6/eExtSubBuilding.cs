/*
 * Turns the parts of one object into sub-building XML elements under a given parent node, and
 * copies each part's plan files into the package folder along the way. For every part, the parts
 * of the object returned by GetObjectByCadNum are scanned for an equal record number. A match
 * gives an existing-part element keyed by NumberRecord, and no match gives a new-part element
 * keyed by Definition. Each element then receives the mandatory Area, then either a
 * PositionInObject block built from position or level records with their plans, or spatial
 * geometry from the part's contours, and then optional Encumbrance and Description. The first
 * constructor gathers everything in one SubBuildings node, while the second appends elements
 * straight to the parent, all new parts first and then all existing ones.
 */
using System;
using System.Xml;
using System.IO;
using kiCommonType;
using Ionic.Zip;
using System.Windows.Forms;

namespace xmlTP6
{
/// <summary>
/// Builds the sub-building (part) elements of a technical-plan package from the parts of one
/// object. Each part is written as ExistSubBuilding when a part with the same record number is
/// found in the object looked up by its vellenixl number, otherwise as NewSubBuilding.
/// </summary>
public class eExtSubBuilding : BaseXML
{
    /// <summary>
    /// Builds one SubBuildings node holding an element per part, in the order GetPartList returns
    /// them. Doc is assigned first because every CreateElement call below goes through it. The
    /// wrapper is attached to Parent only after the loop, so a part without an area throws before
    /// anything reaches Parent. path is the package folder that receives plan copies, and the
    /// coordinate arguments are only forwarded to the geometry builder.
    /// </summary>
    public eExtSubBuilding(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj
        ,string CoordSys_GUID, bool changeXY, string path, string coorname, string coorzone)
    {
        Doc = doc;
        // Формируем узел для знаний об объекте   
        XmlNode RootSubBuildings = Doc.CreateElement("SubBuildings");

        // With an empty part list the loop is skipped, and the Length check at the end keeps the
        // empty SubBuildings node out of Parent.
        ALLObjPartInfoItem[] objs = obj.GetPartList();

        foreach (ALLObjPartInfoItem item in objs)
        {
            // IsExist starts false for every part and turns true as soon as any part of the
            // looked-up object has the same record number; later matches change nothing.
            bool IsExist = false;

            // Проверим наличие part в объекте
            ALLObjectInfoItem foundObj = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
            // The lookup uses the parent object's number, not the part's, so it yields the same
            // object for every part in this loop; when it finds nothing, every part is written as
            // new.
            if (foundObj != null)
            {

                // Сформируем список знаний об объекте НП
                ALLObjPartInfoItem[] foundParts = foundObj.GetPartList();

                foreach (ALLObjPartInfoItem item0 in foundParts)
                {
                    if (item.oksNumberRecord == item0.oksNumberRecord)
                        IsExist = true;
                }
            }

            String flex = "NewSubBuilding";
            if (IsExist)
                flex = "ExistSubBuilding";

            XmlNode NewElement = Doc.CreateElement(flex);

            // Element name and key attribute go together: an existing part is identified by
            // NumberRecord, and a new part carries the same record value as Definition.
            if (IsExist)
                AddAttribute(Doc, NewElement, "NumberRecord", item.oksNumberRecord, false);
            else // New
                AddAttribute(Doc, NewElement, "Definition", item.oksNumberRecord, false);

            // Создаем площадь
            XmlNode XMLArea = Doc.CreateElement("Area");

            // Area is mandatory: an empty area string shows the part's record number to the user
            // and then throws, which aborts the whole package; elements built so far stay detached
            // because RootSubBuildings is not yet in Parent.
            if (item.oksSquareStr == String.Empty)
            {
                System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + item.oksNumberRecord);
                ArgumentException ex = new ArgumentException("Формирование пакета прервано.");
                throw ex;
            }

            // Decimal commas become points, so an area entered as 45,7 is written as 45.7; since
            // an empty value has already thrown, the check below always passes and Area is always
            // the first child.
            XMLArea.InnerText = item.oksSquareStr.Replace(',', '.');
            // Формаруем XML
            if (XMLArea.InnerText != string.Empty)
                NewElement.AppendChild(XMLArea);

            AllPositionInObject[] pospars;            
            // Position records of the building type decide the layout: any record at all leads to
            // a PositionInObject block, and only when there are none is the part located by
            // contour geometry instead.
            pospars = AllPositionInObject.GetPositionInObject(item.Id, ALLTypePositionInObject.typePositionBuilding);            

            if (pospars.Length != 0)
            {                
                // Levels and Position are both created here, but only one of them is attached,
                // depending on which branch runs below.
                XmlNode NewObjectPlacement = Doc.CreateElement("PositionInObject");
                XmlNode Levels = Doc.CreateElement("Levels");
                XmlNode Position = Doc.CreateElement("Position");
                AllPositionInObject pos0 = AllPositionInObject.GetPosition(item.Id, ALLTypePositionInObject.typePositionBuilding);
                AllPositionInObject[] pos0levels = AllPositionInObject.GetLevels(item.Id, ALLTypePositionInObject.typePositionBuilding);

                // A record from GetPosition means one plain position; otherwise each level record
                // from GetLevels becomes a Level, and an empty level list still yields
                // PositionInObject with an empty Levels node.
                if (pos0 != null)
                {
                    AddAttribute(Doc, Position, "NumberOnPlan", pos0.NumberOnPlan, false);
                    // копирование файлов планов в папку пакета
                    string FilesPathDirXML = obj.FileParent.GetDocDir(true);
                    // Plan files are matched by the prefix PlanPosition followed by the position
                    // Id and '#' or '.', so files of other positions are skipped.
                    string[] files1 = kiCommonType.ALLDocInfoItem.GetPlanFiles(FilesPathDirXML, pos0.Id, "*.*");

                    // When no plan file matches, no Plans node is written and the Position carries
                    // only its NumberOnPlan.
                    if (files1.Length != 0)
                    {
                        XmlNode Plans = Doc.CreateElement("Plans");
                        foreach (string item_plan in files1)
                        {
                            // Only the text after the last backslash of each returned entry is
                            // kept, and the copy source is rebuilt from the document folder plus
                            // that name.
                            string[] words = item_plan.Split('\\');
                            string FileName = words[words.Length - 1];
                            string MyFileDestination = FilesPathDirXML + "\\" + FileName;
                            // The copy overwrites any file of the same name in the package folder,
                            // and '#' becomes '_' in the target name, so PlanPosition7#500#a.jpg
                            // is stored as PlanPosition7_500_a.jpg.
                            File.Copy(MyFileDestination, path + "\\" + FileName.Replace('#', '_'), true);

                            XmlNode Plan = Doc.CreateElement("Plan");
                            // Name uses the same '#'-free file name as the copy, under the fixed
                            // Requests_GZK_Realty prefix, so the reference matches the copied
                            // file.
                            AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + FileName.Replace('#', '_'), false);

                            string[] strfortype = FileName.Split('#');
                            string planstype = "1:1";
                            // The scale comes from the '#'-separated name: exactly three pieces
                            // make the middle one the denominator, so PlanPosition7#500#a.jpg
                            // gives 1:500, while a name with no '#' (one piece) or any other piece
                            // count falls back to 1:1.
                            if (strfortype.Length == 3)
                                planstype = "1:" + strfortype[1];

                            AddAttribute(Doc, Plan, "Scale", planstype, false);
                            Plans.AppendChild(Plan);
                        }
                        Position.AppendChild(Plans);
                    }

                    // PositionInObject is attached only after its Position is complete, and it
                    // follows Area inside the element.
                    NewObjectPlacement.AppendChild(Position);

                    NewElement.AppendChild(NewObjectPlacement);
                }
                else
                {
                    // Each level record yields a Level with its number and type code, holding one
                    // Position with that record's own NumberOnPlan; its plans are looked up by the
                    // level record's Id, not the part's.
                    foreach (AllPositionInObject levelsPos in pos0levels)
                    {
                        XmlNode Level = Doc.CreateElement("Level");
                        AddAttribute(Doc, Level, "Number", levelsPos.NumberLevel, false);
                        AddAttribute(Doc, Level, "Type", levelsPos.TypeLevelCode, false);

                        XmlNode Position2 = Doc.CreateElement("Position");
                        AddAttribute(Doc, Position2, "NumberOnPlan", levelsPos.NumberOnPlan, false);

                        // копирование файлов планов в папку пакета
                        string FilesPathDirXML = obj.FileParent.GetDocDir(true);
                        // The document folder is fetched again for each level; the copy, Name and
                        // Scale rules below are the same as in the single-position branch.
                        string[] files1 = kiCommonType.ALLDocInfoItem.GetPlanFiles(FilesPathDirXML, levelsPos.Id, "*.*");

                        if (files1.Length != 0)
                        {
                            XmlNode Plans = Doc.CreateElement("Plans");
                            foreach (string item_plan in files1)
                            {
                                string[] words = item_plan.Split('\\');
                                string FileName = words[words.Length - 1];
                                string MyFileDestination = FilesPathDirXML + "\\" + FileName;
                                File.Copy(MyFileDestination, path + "\\" + FileName.Replace('#', '_'), true);

                                XmlNode Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + FileName.Replace('#', '_'), false);

                                string[] strfortype = FileName.Split('#');
                                string planstype = "1:1";
                                if (strfortype.Length == 3)
                                    planstype = "1:" + strfortype[1];

                                AddAttribute(Doc, Plan, "Scale", planstype, false);
                                Plans.AppendChild(Plan);
                            }
                            Position2.AppendChild(Plans);
                        }

                        Level.AppendChild(Position2);
                        
                        Levels.AppendChild(Level);
                    }
                    // Levels is attached after the loop, so its Level children keep the order
                    // GetLevels returned.
                    NewObjectPlacement.AppendChild(Levels);
                    NewElement.AppendChild(NewObjectPlacement);                    
                }

            }
            else
            {
                // Формируем пространственные данные
                bool IsModify = false;
                // Without position records, the part's contours are selected by its Id, the part
                // object type and its record number, and are passed with NewElement and the
                // coordinate-system arguments to eEntity_Spatial_V6; changeXY is forwarded
                // unchanged.
                eEntity_Spatial_V6 eEntSpat
                    = new eEntity_Spatial_V6(Doc, NewElement,
                        geomContourItem.GetContourList(item.Id, geomContourTypeObject.tgeObjectPart, item.oksNumberRecord),
                        CoordSys_GUID, coorname, coorzone, changeXY, false, out IsModify);
            }

            // Создаем поле обременения
            XmlNode XMLEncumbrance = Doc.CreateElement("Encumbrance");
            // Encumbrance and Description are optional and each is added only when its text is
            // non-empty, giving the child order Area, placement or geometry, Encumbrance,
            // Description.
            XMLEncumbrance.InnerText = item.oksEncumbrance;

            // Формаруем XML
            if (XMLEncumbrance.InnerText != string.Empty)
                NewElement.AppendChild(XMLEncumbrance);

            // Создаем поле описания
            XmlNode XMLDescription = Doc.CreateElement("Description");
            XMLDescription.InnerText = item.oksDescription;

            // Формаруем XML
            if (XMLDescription.InnerText != string.Empty)
                NewElement.AppendChild(XMLDescription);

            // The finished element goes into the wrapper, not Parent, so parts keep their list
            // order inside SubBuildings.
            RootSubBuildings.AppendChild(NewElement);
        }
        // Формаруем XML
        if (objs.Length != 0)
            Parent.AppendChild(RootSubBuildings);
    }
    /// <summary>
    /// Writes the same per-part elements as the first constructor, but appends them directly to
    /// Parent with no SubBuildings wrapper, in two passes over the parts. The first pass writes
    /// only new parts and the second only existing ones, so parts A (existing), B (new), C (new)
    /// come out as B, C, A. Elements already appended stay in Parent when a later part throws for a
    /// missing area.
    /// </summary>
    public eExtSubBuilding(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj
        , string CoordSys_GUID, bool changeXY, string path, bool onlysub, string coorname, string coorzone)
    {
        Doc = doc;

        ALLObjPartInfoItem[] objs = obj.GetPartList();

        foreach (ALLObjPartInfoItem item in objs)
        {
            // Existence is decided as in the first constructor, by comparing record numbers
            // against the parts of the object found by the parent's number.
            bool IsExist = false;

            // Проверим наличие part в объекте
            ALLObjectInfoItem foundObj = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
            if (foundObj != null)
            {

                // Сформируем список знаний об объекте НП
                ALLObjPartInfoItem[] foundParts = foundObj.GetPartList();

                foreach (ALLObjPartInfoItem item0 in foundParts)
                {
                    if (item.oksNumberRecord == item0.oksNumberRecord)
                        IsExist = true;
                }
            }

            // если нет добавляем                                
            if (!IsExist)
            {
                // This pass skips existing parts entirely; the second loop below writes them.
                String flex = "NewSubBuilding";
                XmlNode NewElement = Doc.CreateElement(flex);
                AddAttribute(Doc, NewElement, "Definition", item.oksNumberRecord, false);

                // Создаем площадь
                XmlNode XMLArea = Doc.CreateElement("Area");
                // A missing area still aborts the build, but new parts already appended in this
                // pass remain in Parent.
                if (item.oksSquareStr == String.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + item.oksNumberRecord);
                    ArgumentException ex = new ArgumentException("Формирование пакета прервано.");
                    throw ex;
                }
                // Same comma-to-point conversion as the first constructor, so 12,5 is written as
                // 12.5.
                XMLArea.InnerText = item.oksSquareStr.Replace(',', '.');
                // Формаруем XML
                if (XMLArea.InnerText != string.Empty)
                    NewElement.AppendChild(XMLArea);

                AllPositionInObject[] pospars;
                pospars = AllPositionInObject.GetPositionInObject(item.Id, ALLTypePositionInObject.typePositionBuilding);

                // Placement follows the same rule as the first constructor: any position record
                // gives a PositionInObject block, and none gives contour geometry.
                if (pospars.Length != 0)
                {
                    XmlNode NewObjectPlacement = Doc.CreateElement("PositionInObject");
                    XmlNode Levels = Doc.CreateElement("Levels");
                    XmlNode Position = Doc.CreateElement("Position");
                    AllPositionInObject pos0 = AllPositionInObject.GetPosition(item.Id, ALLTypePositionInObject.typePositionBuilding);
                    AllPositionInObject[] pos0levels = AllPositionInObject.GetLevels(item.Id, ALLTypePositionInObject.typePositionBuilding);
                    // One plain position when GetPosition returns a record, otherwise one Level
                    // per level record, with an empty Levels node when there are none.
                    if (pos0 != null)
                    {
                        AddAttribute(Doc, Position, "NumberOnPlan", pos0.NumberOnPlan, false);

                        // копирование файлов планов в папку пакета
                        string FilesPathDirXML = obj.FileParent.GetDocDir(true);
                        string[] files1 = kiCommonType.ALLDocInfoItem.GetPlanFiles(FilesPathDirXML, pos0.Id, "*.*");

                        if (files1.Length != 0)
                        {
                            XmlNode Plans = Doc.CreateElement("Plans");
                            foreach (string item_plan in files1)
                            {
                                // Plan copy, Name and Scale follow the same rules as above: the
                                // target and Name get '_' for '#', and a three-piece name supplies
                                // the scale denominator.
                                string[] words = item_plan.Split('\\');
                                string FileName = words[words.Length - 1];
                                string MyFileDestination = FilesPathDirXML + "\\" + FileName;
                                File.Copy(MyFileDestination, path + "\\" + FileName.Replace('#', '_'), true);

                                XmlNode Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + FileName.Replace('#', '_'), false);

                                string[] strfortype = FileName.Split('#');
                                string planstype = "1:1";
                                if (strfortype.Length == 3)
                                    planstype = "1:" + strfortype[1];

                                AddAttribute(Doc, Plan, "Scale", planstype, false);
                                Plans.AppendChild(Plan);
                            }
                            Position.AppendChild(Plans);
                        }

                        NewObjectPlacement.AppendChild(Position);
                        NewElement.AppendChild(NewObjectPlacement);
                    }
                    else
                    {
                        // Each level record becomes a Level with its own Position and plans, found
                        // by that record's Id.
                        foreach (AllPositionInObject levelPos in pos0levels)
                        {
                            XmlNode Level = Doc.CreateElement("Level");
                            AddAttribute(Doc, Level, "Number", levelPos.NumberLevel, false);
                            AddAttribute(Doc, Level, "Type", levelPos.TypeLevelCode, false);

                            XmlNode Position2 = Doc.CreateElement("Position");
                            AddAttribute(Doc, Position2, "NumberOnPlan", levelPos.NumberOnPlan, false);

                            // копирование файлов планов в папку пакета
                            string FilesPathDirXML = obj.FileParent.GetDocDir(true);
                            string[] files1 = kiCommonType.ALLDocInfoItem.GetPlanFiles(FilesPathDirXML, levelPos.Id, "*.*");

                            if (files1.Length != 0)
                            {
                                XmlNode Plans = Doc.CreateElement("Plans");
                                foreach (string item_plan in files1)
                                {
                                    string[] words = item_plan.Split('\\');
                                    string FileName = words[words.Length - 1];
                                    string MyFileDestination = FilesPathDirXML + "\\" + FileName;
                                    File.Copy(MyFileDestination, path + "\\" + FileName.Replace('#', '_'), true);

                                    XmlNode Plan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + FileName.Replace('#', '_'), false);

                                    string[] strfortype = FileName.Split('#');
                                    string planstype = "1:1";
                                    if (strfortype.Length == 3)
                                        planstype = "1:" + strfortype[1];

                                    AddAttribute(Doc, Plan, "Scale", planstype, false);
                                    Plans.AppendChild(Plan);
                                }
                                Position2.AppendChild(Plans);
                            }

                            Level.AppendChild(Position2);

                            Levels.AppendChild(Level);
                        }
                        NewObjectPlacement.AppendChild(Levels);
                        NewElement.AppendChild(NewObjectPlacement);
                    }
                }
                else
                {
                    // Формируем пространственные данные
                    bool IsModify = false;
                    // Contour geometry for a new part that has no position records, built with the
                    // same arguments as in the first constructor.
                    eEntity_Spatial_V6 eEntSpat
                        = new eEntity_Spatial_V6(Doc, NewElement,
                         geomContourItem.GetContourList(item.Id, geomContourTypeObject.tgeObjectPart, item.oksNumberRecord),
                            CoordSys_GUID, coorname, coorzone, changeXY, false, out IsModify);
                }

                // Создаем поле обременения
                XmlNode XMLEncumbrance = Doc.CreateElement("Encumbrance");
                XMLEncumbrance.InnerText = item.oksEncumbrance;

                // Формаруем XML
                if (XMLEncumbrance.InnerText != string.Empty)
                    NewElement.AppendChild(XMLEncumbrance);

                // Создаем поле описания
                XmlNode XMLDescription = Doc.CreateElement("Description");
                // The new element is then appended straight to Parent, so new parts appear in
                // part-list order ahead of any existing part.
                XMLDescription.InnerText = item.oksDescription;

                // Формаруем XML
                if (XMLDescription.InnerText != string.Empty)
                    NewElement.AppendChild(XMLDescription);

                // Формируем XML
                Parent.AppendChild(NewElement);
            }            
        }

        // The second pass repeats the lookup for every part and writes only the matches, which
        // puts all ExistSubBuilding elements after every NewSubBuilding element.
        foreach (ALLObjPartInfoItem item in objs)
        {
            bool IsExist = false;

            // Проверим наличие part в объекте
            ALLObjectInfoItem foundObj = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
            if (foundObj != null)
            {
               // Сформируем список знаний об объекте НП
                ALLObjPartInfoItem[] foundParts = foundObj.GetPartList();

                foreach (ALLObjPartInfoItem item0 in foundParts)
                {
                    if (item.oksNumberRecord == item0.oksNumberRecord)
                        IsExist = true;
                }
            }

            // если есть то modify
            if (IsExist)
            {
                String flex = "ExistSubBuilding";
                XmlNode NewElement = Doc.CreateElement(flex);
                // Existing parts are keyed by NumberRecord rather than Definition.
                AddAttribute(Doc, NewElement, "NumberRecord", item.oksNumberRecord, false);
                // Создаем площадь
                XmlNode XMLArea = Doc.CreateElement("Area");

                // By this point all new parts have been appended, so a failure here leaves them in
                // Parent without the existing parts.
                if (item.oksSquareStr == String.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + item.oksNumberRecord);
                    ArgumentException ex = new ArgumentException("Формирование пакета прервано.");
                    throw ex;
                }
                XMLArea.InnerText = item.oksSquareStr.Replace(',', '.');
                // Формаруем XML
                if (XMLArea.InnerText != string.Empty)
                    NewElement.AppendChild(XMLArea);

                AllPositionInObject[] pospars;                
                pospars = AllPositionInObject.GetPositionInObject(item.Id, ALLTypePositionInObject.typePositionBuilding);

                // Same placement choice as for new parts: position records give PositionInObject,
                // otherwise contour geometry.
                if (pospars.Length != 0)
                {
                    XmlNode NewObjectPlacement = Doc.CreateElement("PositionInObject");
                    XmlNode Levels = Doc.CreateElement("Levels");
                    XmlNode Position = Doc.CreateElement("Position");
                    AllPositionInObject pos0 = AllPositionInObject.GetPosition(item.Id, ALLTypePositionInObject.typePositionBuilding);
                    AllPositionInObject[] pos0levels = AllPositionInObject.GetLevels(item.Id, ALLTypePositionInObject.typePositionBuilding);
                    if (pos0 != null)
                    {
                        AddAttribute(Doc, Position, "NumberOnPlan", pos0.NumberOnPlan, false);
                        
                        // копирование файлов планов в папку пакета
                        string FilesPathDirXML = obj.FileParent.GetDocDir(true);
                        string[] files1 = kiCommonType.ALLDocInfoItem.GetPlanFiles(FilesPathDirXML, pos0.Id, "*.*");

                        if (files1.Length != 0)
                        {
                            XmlNode Plans = Doc.CreateElement("Plans");
                            foreach (string item_plan in files1)
                            {
                                string[] words = item_plan.Split('\\');
                                string FileName = words[words.Length - 1];
                                string MyFileDestination = FilesPathDirXML + "\\" + FileName;
                                // Same overwrite and '#'-to-'_' renaming as in the new-part pass.
                                File.Copy(MyFileDestination, path + "\\" + FileName.Replace('#', '_'), true);

                                XmlNode Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + FileName.Replace('#', '_'), false);

                                string[] strfortype = FileName.Split('#');
                                string planstype = "1:1";
                                if (strfortype.Length == 3)
                                    planstype = "1:" + strfortype[1];

                                AddAttribute(Doc, Plan, "Scale", planstype, false);
                                Plans.AppendChild(Plan);
                            }
                            Position.AppendChild(Plans);
                        }

                        NewObjectPlacement.AppendChild(Position);
                        NewElement.AppendChild(NewObjectPlacement);
                    }
                    else
                    {
                        // One Level per level record, each with its own NumberOnPlan and plans.
                        foreach (AllPositionInObject levelsPos in pos0levels)
                        {
                            XmlNode Level = Doc.CreateElement("Level");
                            AddAttribute(Doc, Level, "Number", levelsPos.NumberLevel, false);
                            AddAttribute(Doc, Level, "Type", levelsPos.TypeLevelCode, false);

                            XmlNode Position2 = Doc.CreateElement("Position");
                            AddAttribute(Doc, Position2, "NumberOnPlan", levelsPos.NumberOnPlan, false);

                            // копирование файлов планов в папку пакета
                            string FilesPathDirXML = obj.FileParent.GetDocDir(true);
                            string[] files1 = kiCommonType.ALLDocInfoItem.GetPlanFiles(FilesPathDirXML, levelsPos.Id, "*.*");

                            if (files1.Length != 0)
                            {
                                XmlNode Plans = Doc.CreateElement("Plans");
                                foreach (string item_plan in files1)
                                {
                                    string[] words = item_plan.Split('\\');
                                    string FileName = words[words.Length - 1];
                                    string MyFileDestination = FilesPathDirXML + "\\" + FileName;
                                    File.Copy(MyFileDestination, path + "\\" + FileName.Replace('#', '_'), true);

                                    XmlNode Plan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + FileName.Replace('#', '_'), false);

                                    string[] strfortype = FileName.Split('#');
                                    string planstype = "1:1";
                                    if (strfortype.Length == 3)
                                        planstype = "1:" + strfortype[1];

                                    AddAttribute(Doc, Plan, "Scale", planstype, false);
                                    Plans.AppendChild(Plan);
                                }
                                Position2.AppendChild(Plans);
                            }

                            Level.AppendChild(Position2);

                            Levels.AppendChild(Level);
                        }
                        NewObjectPlacement.AppendChild(Levels);
                        NewElement.AppendChild(NewObjectPlacement);
                    }
                }
                else
                {
                    // Формируем пространственные данные
                    bool IsModify = false;
                    // Geometry for an existing part without position records, selected by the
                    // part's Id and record number.
                    eEntity_Spatial_V6 eEntSpat
                        = new eEntity_Spatial_V6(Doc, NewElement,
                            geomContourItem.GetContourList(item.Id, geomContourTypeObject.tgeObjectPart, item.oksNumberRecord),
                            CoordSys_GUID, coorname, coorzone, changeXY, false, out IsModify);
                }
                // Создаем поле обременения
                XmlNode XMLEncumbrance = Doc.CreateElement("Encumbrance");
                XMLEncumbrance.InnerText = item.oksEncumbrance;

                // Формаруем XML
                if (XMLEncumbrance.InnerText != string.Empty)
                    NewElement.AppendChild(XMLEncumbrance);

                // Создаем поле описания
                XmlNode XMLDescription = Doc.CreateElement("Description");
                // Description is added only when non-empty, and the element then goes straight to
                // Parent after all new parts.
                XMLDescription.InnerText = item.oksDescription;

                // Формаруем XML
                if (XMLDescription.InnerText != string.Empty)
                    NewElement.AppendChild(XMLDescription);

                // Формируем XML
                Parent.AppendChild(NewElement);
            }
        }

    }
}
}
