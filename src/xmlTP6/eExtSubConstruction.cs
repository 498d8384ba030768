/*
 * Builds, inside an XmlDocument, the elements that describe the parts of one construction object.
 * For each part it looks up the source object by obj.oksVellenixlNumber and checks it for a part
 * with the same oksNumberRecord, then writes ExistSubConstruction with NumberRecord or
 * NewSubConstruction with Definition. Each part element gets a KeyParameterSubObject and then one
 * of two things: a PositionInObject description, with plan image files copied into the output
 * folder and listed with a scale, or contour geometry via eEntity_Spatial_V6 when the part has no
 * position records. Optional Encumbrance and Description elements follow. The first constructor
 * wraps the parts in one SubConstructions element, while the second appends them straight to
 * Parent, all new parts before all existing ones.
 */
using kiCommonType;
using System;
using System.Windows.Forms;
using System.Xml;

namespace xmlTP6
{
    /// <summary>
    /// Сведения о части (новом образуемом сооружении, на этом техплане)
    /// </summary>
    public class eExtSubConstruction : BaseXML
    {
        /// <summary>
        /// Builds the SubConstructions element detached and attaches it to Parent only after the
        /// loop, so a part that fails midway leaves Parent untouched. path is the folder that
        /// receives copied plan files, and CoordSys_GUID, coorname, coorzone and changeXY are
        /// passed only to the contour output.
        /// </summary>
        public eExtSubConstruction(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string coorname, string coorzone)
        {
            // Doc is set first because every CreateElement and AddAttribute call below goes
            // through it.
            Doc = doc;
            XmlNode Node = Doc.CreateElement("SubConstructions");

            // The order of this array is the order of the part elements in the output.
            ALLObjPartInfoItem[] parts = obj.GetPartList();
            foreach (ALLObjPartInfoItem part in parts)
            {
                // Reset for each part; it stays false unless a matching part is found on the
                // source object.
                bool isIstoch = false;

                // The source object is looked up by obj's own vellenixl number; a part counts as
                // existing only when that object also has a part with the same record number.
                ALLObjectInfoItem istoch = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
                // When no object has that number, istoch is null and every part is written as new.
                // The lookup runs once per part with the same argument, so all parts are compared
                // against the same source object.
                if (istoch != null)
                {
                    ALLObjPartInfoItem[] istochParts = istoch.GetPartList();
                    // Matching is by oksNumberRecord equality; one match is enough, and further
                    // matches do not change the result.
                    foreach (ALLObjPartInfoItem istochPart in istochParts)
                        if (part.oksNumberRecord == istochPart.oksNumberRecord)
                            isIstoch = true;
                }
                // For example, with source parts "1" and "2", part "2" becomes
                // ExistSubConstruction with NumberRecord="2" and part "3" becomes
                // NewSubConstruction with Definition="3".
                string objName = "NewSubConstruction";
                if (isIstoch) objName = "ExistSubConstruction";

                XmlNode partNode = Doc.CreateElement(objName);

                // Both branches write the same oksNumberRecord value; only the attribute name
                // depends on whether the part exists.
                if (isIstoch)
                    AddAttribute(Doc, partNode, "NumberRecord", part.oksNumberRecord, false);
                else
                    AddAttribute(Doc, partNode, "Definition", part.oksNumberRecord, false);

                // A part with an empty key value stops the whole package: the message box is shown
                // first, and then the exception leaves the constructor before anything reaches
                // Parent.
                if (part.oksKeyValueStr == string.Empty)
                {
                    MessageBox.Show("Отсутствует характеристика части - " + part.oksNumberRecord);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // Only commas become dots, so "125,4" becomes "125.4"; no other formatting is
                // applied to the value.
                string cod = part.oksKeyValueStr.Replace(',', '.');

                // KeyParameterSubObject is always the first child of the part element, ahead of
                // the position or geometry.
                XmlNode Param = Doc.CreateElement("KeyParameterSubObject");
                AddAttribute(Doc, Param, "Type", part.oksKeyType, false);
                AddAttribute(Doc, Param, "Value", cod, false);
                partNode.AppendChild(Param);

                //Описание местоположения объекта на плане 
                AllPositionInObject[] pos = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.OBJPART);

                // Any position record selects the PositionInObject description; with none, the
                // part is described by its contours in the else branch instead.
                if (pos.Length != 0)
                {
                    // Levels and Position are both created up front, but only the one that matches
                    // the branch taken below is attached.
                    XmlNode PositionInObject = Doc.CreateElement("PositionInObject");
                    XmlNode Levels = Doc.CreateElement("Levels");
                    XmlNode Position = Doc.CreateElement("Position");

                    // A single position takes precedence: when simplepo is not null, the level
                    // list pol is ignored even if it has entries.
                    AllPositionInObject simplepo = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.OBJPART);
                    AllPositionInObject[] pol = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.OBJPART);

                    if (simplepo != null) //Простое описание местоположения
                    {
                        AddAttribute(Doc, Position, "NumberOnPlan", simplepo.NumberOnPlan, false);

                        //Схемы расположения
                        string SchemeDir = obj.FileParent.GetDocDir(true);
                        // Plan images are matched by the prefix PlanPosition plus the position Id,
                        // so Id 7 picks up "PlanPosition7#500#a.png" but not
                        // "PlanPosition70.png".
                        string[] schemesList = kiCommonType.ALLDocInfoItem.GetPlanFiles(SchemeDir, simplepo.Id, "*.*");
                        // With no matching files, no Plans element is written and Position holds
                        // only NumberOnPlan.
                        if (schemesList.Length != 0)
                        {
                            XmlNode Schemes = Doc.CreateElement("Plans");
                            foreach (string scheme in schemesList)
                            {
                                // Keeps only the file name from the returned path; for example
                                // "D:\docs\plan#500#1.png" gives "plan#500#1.png".
                                string[] s = scheme.Split('\\');
                                string plan = s[s.Length - 1];

                                // The source path is rebuilt from SchemeDir and the bare name
                                // rather than taken from the returned entry.
                                string file = SchemeDir + "\\" + plan;
                                // Copies into the output folder with every '#' turned into '_',
                                // overwriting any file of that name there; a failed copy throws
                                // out of the constructor.
                                System.IO.File.Copy(file, path + "\\" + plan.Replace('#', '_'), true);

                                XmlNode Plan = Doc.CreateElement("Plan");
                                // The Name attribute uses the same '#'-to-'_' renaming as the
                                // copy, so "plan#500#1.png" is listed as
                                // "Requests_GZK_Realty\plan_500_1.png".
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + plan.Replace('#', '_'), false);

                                // The scale is read from the original name: exactly three '#'
                                // pieces give "1:" plus the middle piece, so "plan#500#1.png"
                                // gives "1:500". Names with no '#' or with more than two '#'
                                // characters fall back to "1:1", and the middle piece is not
                                // checked for being a number.
                                string[] ss = plan.Split('#');
                                string scale = "1:1";
                                if (ss.Length == 3) scale = "1:" + ss[1];
                                AddAttribute(Doc, Plan, "Scale", scale, false);

                                Schemes.AppendChild(Plan);
                            }
                            Position.AppendChild(Schemes);
                        }

                        // In the simple case Position sits directly under PositionInObject, and
                        // the Levels element created above is never attached.
                        PositionInObject.AppendChild(Position);
                        partNode.AppendChild(PositionInObject);
                    }
                    else //Описание местоположения по уровням
                    {
                        // Level-based description. If pol is empty here, PositionInObject is still
                        // attached, holding an empty Levels element.
                        foreach (AllPositionInObject pi in pol)
                        {
                            // Each level becomes a Level element with its number and type code,
                            // wrapping its own Position.
                            XmlNode Level = Doc.CreateElement("Level");
                            AddAttribute(Doc, Level, "Number", pi.NumberLevel, false);
                            AddAttribute(Doc, Level, "Type", pi.TypeLevelCode, false);

                            XmlNode xmlPosition = Doc.CreateElement("Position");
                            AddAttribute(Doc, xmlPosition, "NumberOnPlan", pi.NumberOnPlan, false);

                            //Схемы расположения
                            string SchemeDir = obj.FileParent.GetDocDir(true);
                            // Plan files are found by this level's Id, so each level lists only
                            // its own images; copying, naming and scale follow the same rules as
                            // the simple case.
                            string[] schemesList = kiCommonType.ALLDocInfoItem.GetPlanFiles(SchemeDir, pi.Id, "*.*");
                            if (schemesList.Length != 0)
                            {
                                XmlNode Schemes = Doc.CreateElement("Plans");
                                foreach (string scheme in schemesList)
                                {
                                    string[] s = scheme.Split('\\');
                                    string plan = s[s.Length - 1];

                                    string file = SchemeDir + "\\" + plan;
                                    System.IO.File.Copy(file, path + "\\" + plan.Replace('#', '_'), true);

                                    XmlNode Plan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + plan.Replace('#', '_'), false);

                                    string[] ss = plan.Split('#');
                                    string scale = "1:1";
                                    if (ss.Length == 3) scale = "1:" + ss[1];
                                    AddAttribute(Doc, Plan, "Scale", scale, false);

                                    Schemes.AppendChild(Plan);
                                }
                                xmlPosition.AppendChild(Schemes);
                            }

                            // Each Position goes inside its Level, and all Levels are attached
                            // once after the loop.
                            Level.AppendChild(xmlPosition);
                            Levels.AppendChild(Level);
                        }
                        PositionInObject.AppendChild(Levels);
                        partNode.AppendChild(PositionInObject);
                    }
                }
                else
                {
                    // Without position records, the part's own contours are written as geometry
                    // into partNode by eEntity_Spatial_V6, using the coordinate system arguments
                    // of this constructor.
                    bool constrCheckUnitesInSinglePoly = false;
                    new eEntity_Spatial_V6(Doc, partNode, geomContourItem.GetContourList(part.Id, geomContourTypeObject.OBJPART, part.oksNumberRecord),
                        CoordSys_GUID, coorname, coorzone, changeXY, false, out constrCheckUnitesInSinglePoly);
                }

                // The element is created in any case, but it is attached only when the text is
                // non-empty, so an empty encumbrance leaves no tag.
                XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                Encumbrance.InnerText = part.oksEncumbrance;
                if (Encumbrance.InnerText != string.Empty) partNode.AppendChild(Encumbrance);

                // Description follows the same rule and is always the last child, after
                // Encumbrance.
                XmlNode Description = Doc.CreateElement("Description");
                Description.InnerText = part.oksDescription;
                if (Description.InnerText != string.Empty) partNode.AppendChild(Description);

                // Parts collect under SubConstructions in the order of the parts array.
                Node.AppendChild(partNode);
            }//конец foreach(ALLObjPartInfoItem part in parts)
            // An object without parts gets no SubConstructions element at all.
            if (parts.Length != 0) Parent.AppendChild(Node);
        }

        /// <summary>
        /// Writes part elements directly under Parent without a SubConstructions wrapper, in two
        /// passes over the same parts: the first writes new parts and the second writes existing
        /// ones. As a result every NewSubConstruction precedes every ExistSubConstruction, whatever
        /// the order of the parts list.
        /// </summary>
        public eExtSubConstruction(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, bool onlysub, string coorname, string coorzone)
        {
            Doc = doc;
            ALLObjPartInfoItem[] parts = obj.GetPartList();
            foreach (ALLObjPartInfoItem part in parts)
            {
                bool isIstoch = false;

                // The source lookup and the part comparison are repeated in each pass, using the
                // same rule as the first constructor.
                ALLObjectInfoItem istoch = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
                if (istoch != null)
                {
                    ALLObjPartInfoItem[] istochParts = istoch.GetPartList();
                    foreach (ALLObjPartInfoItem istochPart in istochParts)
                        if (part.oksNumberRecord == istochPart.oksNumberRecord)
                            isIstoch = true;
                }

                // The first pass handles only parts that have no match on the source object.
                if (!isIstoch)
                {
                    // Inside this branch isIstoch is false, so the element is always
                    // NewSubConstruction with a Definition attribute.
                    string objName = "NewSubConstruction";
                    if (isIstoch) objName = "ExistSubConstruction";

                    XmlNode partNode = Doc.CreateElement(objName);

                    if (isIstoch)
                        AddAttribute(Doc, partNode, "NumberRecord", part.oksNumberRecord, false);
                    else
                        AddAttribute(Doc, partNode, "Definition", part.oksNumberRecord, false);

                    // An empty key value stops generation here, but the new parts appended to
                    // Parent earlier in this pass stay in the document.
                    if (part.oksKeyValueStr == string.Empty)
                    {
                        MessageBox.Show("Отсутствует характеристика части - " + part.oksNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }

                    // From here the part is built exactly as in the first constructor: key
                    // parameter, position or geometry, then optional Encumbrance and Description.
                    string cod = part.oksKeyValueStr.Replace(',', '.');

                    XmlNode Param = Doc.CreateElement("KeyParameterSubObject");
                    AddAttribute(Doc, Param, "Type", part.oksKeyType, false);
                    AddAttribute(Doc, Param, "Value", cod, false);
                    partNode.AppendChild(Param);

                    //Описание местоположения объекта на плане 
                    AllPositionInObject[] pos = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.OBJPART);

                    if (pos.Length != 0)
                    {
                        XmlNode PositionInObject = Doc.CreateElement("PositionInObject");
                        XmlNode Levels = Doc.CreateElement("Levels");
                        XmlNode Position = Doc.CreateElement("Position");

                        AllPositionInObject simplepo = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.OBJPART);
                        AllPositionInObject[] pol = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.OBJPART);

                        // The same precedence applies: a single position wins over the level list.
                        if (simplepo != null) //Простое описание местоположения
                        {
                            AddAttribute(Doc, Position, "NumberOnPlan", simplepo.NumberOnPlan, false);

                            //Схемы расположения
                            string SchemeDir = obj.FileParent.GetDocDir(true);
                            string[] schemesList = kiCommonType.ALLDocInfoItem.GetPlanFiles(SchemeDir, simplepo.Id, "*.*");
                            if (schemesList.Length != 0)
                            {
                                XmlNode Schemes = Doc.CreateElement("Plans");
                                foreach (string scheme in schemesList)
                                {
                                    string[] s = scheme.Split('\\');
                                    string plan = s[s.Length - 1];

                                    string file = SchemeDir + "\\" + plan;
                                    // Same copy rule: the file name has '#' replaced by '_' and
                                    // overwrites any existing copy in path.
                                    System.IO.File.Copy(file, path + "\\" + plan.Replace('#', '_'), true);

                                    XmlNode Plan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + plan.Replace('#', '_'), false);

                                    string[] ss = plan.Split('#');
                                    string scale = "1:1";
                                    // Same scale rule: exactly three '#' pieces give "1:" plus the
                                    // middle piece, and anything else gives "1:1".
                                    if (ss.Length == 3) scale = "1:" + ss[1];
                                    AddAttribute(Doc, Plan, "Scale", scale, false);

                                    Schemes.AppendChild(Plan);
                                }
                                Position.AppendChild(Schemes);
                            }

                            PositionInObject.AppendChild(Position);
                            partNode.AppendChild(PositionInObject);
                        }
                        else //Описание местоположения по уровням
                        {
                            // An empty level list still yields a PositionInObject with an empty
                            // Levels element.
                            foreach (AllPositionInObject pi in pol)
                            {
                                XmlNode Level = Doc.CreateElement("Level");
                                AddAttribute(Doc, Level, "Number", pi.NumberLevel, false);
                                AddAttribute(Doc, Level, "Type", pi.TypeLevelCode, false);

                                XmlNode xmlPosition = Doc.CreateElement("Position");
                                AddAttribute(Doc, xmlPosition, "NumberOnPlan", pi.NumberOnPlan, false);

                                //Схемы расположения
                                string SchemeDir = obj.FileParent.GetDocDir(true);
                                string[] schemesList = kiCommonType.ALLDocInfoItem.GetPlanFiles(SchemeDir, pi.Id, "*.*");
                                if (schemesList.Length != 0)
                                {
                                    XmlNode Schemes = Doc.CreateElement("Plans");
                                    foreach (string scheme in schemesList)
                                    {
                                        string[] s = scheme.Split('\\');
                                        string plan = s[s.Length - 1];

                                        string file = SchemeDir + "\\" + plan;
                                        System.IO.File.Copy(file, path + "\\" + plan.Replace('#', '_'), true);

                                        XmlNode Plan = Doc.CreateElement("Plan");
                                        AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + plan.Replace('#', '_'), false);

                                        string[] ss = plan.Split('#');
                                        string scale = "1:1";
                                        if (ss.Length == 3) scale = "1:" + ss[1];
                                        AddAttribute(Doc, Plan, "Scale", scale, false);

                                        Schemes.AppendChild(Plan);
                                    }
                                    xmlPosition.AppendChild(Schemes);
                                }

                                Level.AppendChild(xmlPosition);
                                Levels.AppendChild(Level);
                            }
                            PositionInObject.AppendChild(Levels);
                            partNode.AppendChild(PositionInObject);
                        }
                    }
                    else
                    {
                        // Parts without position records are written as contour geometry.
                        bool constrCheckUnitesInSinglePoly = false;
                        new eEntity_Spatial_V6(Doc, partNode, geomContourItem.GetContourList(part.Id, geomContourTypeObject.OBJPART, part.oksNumberRecord),
                            CoordSys_GUID, coorname, coorzone, changeXY, false, out constrCheckUnitesInSinglePoly);
                    }

                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    Encumbrance.InnerText = part.oksEncumbrance;
                    if (Encumbrance.InnerText != string.Empty) partNode.AppendChild(Encumbrance);

                    XmlNode Description = Doc.CreateElement("Description");
                    Description.InnerText = part.oksDescription;
                    if (Description.InnerText != string.Empty) partNode.AppendChild(Description);

                    // Appended straight to Parent, so the order of parts within this pass follows
                    // the parts array.
                    Parent.AppendChild(partNode);
                }
            }//конец foreach(ALLObjPartInfoItem part in parts)

            // The second pass writes the parts that already exist on the source object, after all
            // the new ones.
            foreach (ALLObjPartInfoItem part in parts)
            {
                bool isIstoch = false;

                ALLObjectInfoItem istoch = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
                if (istoch != null)
                {
                    ALLObjPartInfoItem[] istochParts = istoch.GetPartList();
                    foreach (ALLObjPartInfoItem istochPart in istochParts)
                        if (part.oksNumberRecord == istochPart.oksNumberRecord)
                            isIstoch = true;
                }

                // Inside this branch isIstoch is true, so the element is always
                // ExistSubConstruction with NumberRecord.
                if (isIstoch)
                {
                    string objName = "NewSubConstruction";
                    if (isIstoch) objName = "ExistSubConstruction";

                    XmlNode partNode = Doc.CreateElement(objName);

                    if (isIstoch)
                        AddAttribute(Doc, partNode, "NumberRecord", part.oksNumberRecord, false);
                    else
                        AddAttribute(Doc, partNode, "Definition", part.oksNumberRecord, false);

                    // An existing part with an empty key is reached only in this pass, so it fails
                    // after every new part has already been appended to Parent.
                    if (part.oksKeyValueStr == string.Empty)
                    {
                        MessageBox.Show("Отсутствует характеристика части - " + part.oksNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }

                    string cod = part.oksKeyValueStr.Replace(',', '.');

                    XmlNode Param = Doc.CreateElement("KeyParameterSubObject");
                    AddAttribute(Doc, Param, "Type", part.oksKeyType, false);
                    AddAttribute(Doc, Param, "Value", cod, false);
                    partNode.AppendChild(Param);

                    //Описание местоположения объекта на плане 
                    AllPositionInObject[] pos = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.OBJPART);

                    if (pos.Length != 0)
                    {
                        XmlNode PositionInObject = Doc.CreateElement("PositionInObject");
                        XmlNode Levels = Doc.CreateElement("Levels");
                        XmlNode Position = Doc.CreateElement("Position");

                        AllPositionInObject simplepo = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.OBJPART);
                        AllPositionInObject[] pol = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.OBJPART);

                        if (simplepo != null) //Простое описание местоположения
                        {
                            AddAttribute(Doc, Position, "NumberOnPlan", simplepo.NumberOnPlan, false);

                            //Схемы расположения
                            string SchemeDir = obj.FileParent.GetDocDir(true);
                            string[] schemesList = kiCommonType.ALLDocInfoItem.GetPlanFiles(SchemeDir, simplepo.Id, "*.*");
                            if (schemesList.Length != 0)
                            {
                                XmlNode Schemes = Doc.CreateElement("Plans");
                                foreach (string scheme in schemesList)
                                {
                                    string[] s = scheme.Split('\\');
                                    string plan = s[s.Length - 1];

                                    string file = SchemeDir + "\\" + plan;
                                    // Plans of existing parts are copied and renamed the same way
                                    // as those of new parts.
                                    System.IO.File.Copy(file, path + "\\" + plan.Replace('#', '_'), true);

                                    XmlNode Plan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + plan.Replace('#', '_'), false);

                                    string[] ss = plan.Split('#');
                                    string scale = "1:1";
                                    if (ss.Length == 3) scale = "1:" + ss[1];
                                    AddAttribute(Doc, Plan, "Scale", scale, false);

                                    Schemes.AppendChild(Plan);
                                }
                                Position.AppendChild(Schemes);
                            }

                            PositionInObject.AppendChild(Position);
                            partNode.AppendChild(PositionInObject);
                        }
                        else //Описание местоположения по уровням
                        {
                            // The level-based description is built the same way as in the first
                            // pass.
                            foreach (AllPositionInObject pi in pol)
                            {
                                XmlNode Level = Doc.CreateElement("Level");
                                AddAttribute(Doc, Level, "Number", pi.NumberLevel, false);
                                AddAttribute(Doc, Level, "Type", pi.TypeLevelCode, false);

                                XmlNode xmlPosition = Doc.CreateElement("Position");
                                AddAttribute(Doc, xmlPosition, "NumberOnPlan", pi.NumberOnPlan, false);

                                //Схемы расположения
                                string SchemeDir = obj.FileParent.GetDocDir(true);
                                string[] schemesList = kiCommonType.ALLDocInfoItem.GetPlanFiles(SchemeDir, pi.Id, "*.*");
                                if (schemesList.Length != 0)
                                {
                                    XmlNode Schemes = Doc.CreateElement("Plans");
                                    foreach (string scheme in schemesList)
                                    {
                                        string[] s = scheme.Split('\\');
                                        string plan = s[s.Length - 1];

                                        string file = SchemeDir + "\\" + plan;
                                        System.IO.File.Copy(file, path + "\\" + plan.Replace('#', '_'), true);

                                        XmlNode Plan = Doc.CreateElement("Plan");
                                        AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + plan.Replace('#', '_'), false);

                                        string[] ss = plan.Split('#');
                                        string scale = "1:1";
                                        if (ss.Length == 3) scale = "1:" + ss[1];
                                        AddAttribute(Doc, Plan, "Scale", scale, false);

                                        Schemes.AppendChild(Plan);
                                    }
                                    xmlPosition.AppendChild(Schemes);
                                }

                                Level.AppendChild(xmlPosition);
                                Levels.AppendChild(Level);
                            }
                            PositionInObject.AppendChild(Levels);
                            partNode.AppendChild(PositionInObject);
                        }
                    }
                    else
                    {
                        // Geometry for existing parts without positions also comes from the part's
                        // own contours.
                        bool constrCheckUnitesInSinglePoly = false;
                        new eEntity_Spatial_V6(Doc, partNode, geomContourItem.GetContourList(part.Id, geomContourTypeObject.OBJPART, part.oksNumberRecord),
                            CoordSys_GUID, coorname, coorzone, changeXY, false, out constrCheckUnitesInSinglePoly);
                    }

                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    Encumbrance.InnerText = part.oksEncumbrance;
                    if (Encumbrance.InnerText != string.Empty) partNode.AppendChild(Encumbrance);

                    XmlNode Description = Doc.CreateElement("Description");
                    Description.InnerText = part.oksDescription;
                    if (Description.InnerText != string.Empty) partNode.AppendChild(Description);

                    // Appended to Parent after all NewSubConstruction elements written by the
                    // first pass.
                    Parent.AppendChild(partNode);
                }
            }
            //конец foreach(ALLObjPartInfoItem part in parts)
        }
    }
}
