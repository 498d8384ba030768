/*
 * Turns the parts of one object into XML sub-construction elements inside a shared XmlDocument.
 * Each part is marked as new or existing by comparing its record number with the parts of a
 * previously registered object that has the same vellenixl number. For every part it writes a key
 * parameter and passes the part's contours to eEntity_Spatial_New. When that call reports no
 * contours, it writes plan positions or levels and copies the matching plan files from the
 * object's document folder into the folder given by path. The first constructor nests all parts
 * under one SubConstructions container; the second appends them straight to the parent, all new
 * parts before all existing ones.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlTP
{
    /// <summary>
    /// All work happens during construction. The instance keeps the document in the inherited Doc
    /// field, and the visible result is the nodes appended under Parent plus the plan files copied
    /// to disk.
    /// </summary>
    public class eExtSubConstruction:BaseXML 
    {
        /// <summary>
        /// Writes every part of obj, in part-list order, under one SubConstructions element. Parent
        /// receives that container only at the end, so if a part fails validation midway the
        /// container is never attached, though plan files copied for earlier parts remain in path.
        /// Parent must belong to doc, because AppendChild rejects nodes created by a different
        /// XmlDocument.
        /// </summary>
        public eExtSubConstruction(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.ALLObjectInfoItem obj,
          string CoordSys_GUID, bool changeXY, string path)
        {
 
         Doc = doc;
         XmlNode eSubConstructions=Doc.CreateElement("SubConstructions");

           // The part list is read once, and each part is turned into one child of the container
           // in this order.
           kiCommonType.ALLObjPartInfoItem[] parts= obj.GetPartList();
         foreach (kiCommonType.ALLObjPartInfoItem item in parts)
         {
             bool isExist = false;
             // A part counts as existing when a previously registered object with the same
             // vellenixl number holds a part with the same record number; with no such object
             // every part is written as new.
             kiCommonType.ALLObjectInfoItem old = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
             // The registered object is looked up again for each part, every time with the same
             // vellenixl number and flag.
             if (old != null)
             {
                 kiCommonType.ALLObjPartInfoItem[] oldParts = old.GetPartList();
                 foreach (kiCommonType.ALLObjPartInfoItem oldPart in oldParts)
                 {
                     // The loop does not stop at the first match. Any match among the old parts is
                     // enough to set isExist, and repeated record numbers in the old list do not
                     // change the outcome.
                     if (item.oksNumberRecord == oldPart.oksNumberRecord)
                         isExist = true;
                 }  
             }

             XmlNode eSubs = null;
             string tNode = "NewSubConstruction";
             // Existing parts get ExistSubConstruction identified by a NumberRecord attribute. New
             // parts get NewSubConstruction with the same record number carried in a Definition
             // attribute.
             if (isExist)
                 tNode = "ExistSubConstruction";
             eSubs = Doc.CreateElement(tNode);
             if (isExist)
                awrXmlBase.AddAttribute(Doc, eSubs, "NumberRecord", item.oksNumberRecord);
             else
                awrXmlBase.AddAttribute(Doc, eSubs, "Definition", item.oksNumberRecord);

             // A part without a key value stops the whole build: a message box names the record
             // number and an ArgumentException propagates to the caller. The check runs before
             // contours and plan files are handled for this part, so nothing of this part reaches
             // disk.
             if (item.oksKeyValueStr == string.Empty)
             {
                 MessageBox.Show("Отсутствует характеристика части - " + item.oksNumberRecord);
                 throw new ArgumentException("Формирование пакета прервано.");
             }
             // Decimal commas become points, so a stored value of "12,5" is written as "12.5". A
             // value already using a point passes through unchanged.
             string tv = item.oksKeyValueStr.Replace(',', '.');
             XmlNode eKeyParameter = Doc.CreateElement("KeyParameterSubObject");
             awrXmlBase.AddAttribute(Doc, eKeyParameter, "Type", item.oksKeyType);
             awrXmlBase.AddAttribute(Doc, eKeyParameter, "Value", tv);
             eSubs.AppendChild(eKeyParameter);

             bool isContours = false;
             // eEntity_Spatial_New receives eSubs as its parent and reports through isContours
             // whether the part had contours. As an out argument, isContours is always assigned by
             // that call, whatever its initial value.
             new eEntity_Spatial_New(Doc, eSubs, geomContourItem.GetContourList(item.Id,
             kiCommonType.geomContourTypeObject.Part, item.oksNumberRecord), CoordSys_GUID, changeXY, out isContours);

             // Position data is written only for parts that were not described by contours; a part
             // with contours gets no PositionInObject element.
             if (!isContours)
             {

                 kiCommonType.AllPositionInObject[] posrs = kiCommonType.AllPositionInObject.GetPositionInObject(item.Id,
                       kiCommonType.ALLTypePositionInObject.OksPart);

                 // GetPositionInObject only serves as a gate here. If it returns no records, the
                 // part gets no position element at all; the data actually written comes from
                 // GetPosition and GetLevels below.
                 if (posrs.Length != 0)
                 {
                     XmlNode tPositionInObject = Doc.CreateElement("PositionInObject");
                     XmlNode tLevels = Doc.CreateElement("Levels");
                     XmlNode tPosition = Doc.CreateElement("Position");
                     // Both lookups run before the choice between them, so GetLevels is queried
                     // even when a single position is found.
                     AllPositionInObject pos = AllPositionInObject.GetPosition(item.Id, kiCommonType.ALLTypePositionInObject.OksPart);
                     AllPositionInObject[] posLevels = AllPositionInObject.GetLevels(item.Id, kiCommonType.ALLTypePositionInObject.OksPart);
                     // A single position takes priority. When GetPosition returns one, the levels
                     // list is ignored and one Position goes directly under PositionInObject; the
                     // level layout is used only when it returns null.
                     if (pos != null)
                     {
                         awrXmlBase.AddAttribute(Doc, tPosition, "NumberOnPlan", pos.NumberOnPlan);

                         // копируем все планы из папки документов, которые начинаются на PlanPosition+{ID}, затем '#' или '.'

                         string dir = obj.FileParent.GetDocDir(true);

                         // получить все файлы из папки
                         string[] planis = ALLDocInfoItem.GetPlanFiles(dir, pos.Id, "*.*");
                         // Plans is created only when at least one plan file matches the
                         // position's Id, so a position without plan files keeps just its
                         // NumberOnPlan attribute.
                         if (planis.Length != 0)
                         {
                             XmlNode pPosition = Doc.CreateElement("Plans");
                             foreach (string s in planis)
                             {
                                 // Only the file name, the last backslash-separated segment, is
                                 // kept, and the source path is rebuilt from dir. The copy
                                 // overwrites any file of the same name in path and replaces each
                                 // '#' with '_', so "A#500#B.jpg" is copied as "A_500_B.jpg".
                                 string[] ss= s.Split('\\');
                                 string fullpath=ss[ss.Length-1];
                                 string sourcefile = dir + "\\" + fullpath;
                                 System.IO.File.Copy(sourcefile, path + "\\" + fullpath.Replace('#', '_'), true);

                                 XmlNode plan = Doc.CreateElement("Plan");
                                 // The Name attribute joins a fixed folder prefix with the same
                                 // renamed file name as the copy, so the XML reference and the
                                 // copied file carry matching names.
                                 awrXmlBase.AddAttribute(Doc, plan, "Name", "Requests_GZK_Realty\\" + fullpath.Replace('#', '_'));
                                 // The scale is read from the name before '#' was replaced.
                                 // Exactly two '#' give three segments and the middle one becomes
                                 // the denominator, so "A#500#B.jpg" yields "1:500". Names with no
                                 // '#', one '#' or three or more fall back to "1:1".
                                 string[] pp = fullpath.Split('#');
                                 string scale = "1:1";
                                 if (pp.Length == 3)
                                     scale = "1:" + pp[1];
                                 awrXmlBase.AddAttribute(Doc, plan, "Scale", scale);
                                 pPosition.AppendChild(plan);
                             }

                             tPosition.AppendChild(pPosition);
                         }

                         tPositionInObject.AppendChild(tPosition);
                         eSubs.AppendChild(tPositionInObject);
                     }
                     else
                     {
                         // Each level gets its own Level element with its number, its type code
                         // and a Position carrying its NumberOnPlan. If GetLevels returns no
                         // entries, PositionInObject still receives an empty Levels element,
                         // because both are appended after the loop.
                         foreach (kiCommonType.AllPositionInObject posLevel in posLevels)
                         {
                             XmlNode tLevel = Doc.CreateElement("Level");
                             awrXmlBase.AddAttribute(Doc, tLevel, "Number", posLevel.NumberLevel);
                             awrXmlBase.AddAttribute(Doc, tLevel, "Type", posLevel.TypeLevelCode);
                             XmlNode tPosition2 = Doc.CreateElement("Position");
                             awrXmlBase.AddAttribute(Doc, tPosition2, "NumberOnPlan", posLevel.NumberOnPlan);

                             // Plans for a level are looked up by the level's own Id rather than
                             // the part's. They are copied, renamed and given a scale by the same
                             // rules as for a single position.
                             string dir = obj.FileParent.GetDocDir(true);

                             // получить все  планы по Id
                             string[] planis = ALLDocInfoItem.GetPlanFiles(dir, posLevel.Id, "*.*");
                             if (planis.Length != 0)
                             {
                                 XmlNode pLevel = Doc.CreateElement("Plans");

                                 // копируем с заменой #->_
                                 foreach (string s in planis)
                                 {
                                     string[] ss = s.Split('\\');
                                     string fullpath = ss[ss.Length - 1];
                                     string sourcefile = dir + "\\" + fullpath;
                                     System.IO.File.Copy(sourcefile, path + "\\" + fullpath.Replace('#', '_'), true);

                                     XmlNode plan = Doc.CreateElement("Plan");
                                     awrXmlBase.AddAttribute(Doc, plan, "Name", "Requests_GZK_Realty\\" + fullpath.Replace('#', '_'));
                                     string[] pp = fullpath.Split('#');
                                     string scale = "1:1";
                                     if (pp.Length == 3)
                                         scale = "1:" + pp[1];
                                     awrXmlBase.AddAttribute(Doc, plan, "Scale", scale);
                                     pLevel.AppendChild(plan);
                                 }

                                 tPosition2.AppendChild(pLevel);
                             }
                             tLevel.AppendChild(tPosition2);
                             tLevels.AppendChild(tLevel);
                         }
                         // Levels is attached only in this branch, so PositionInObject holds
                         // either one Position or one Levels, never both.
                         tPositionInObject.AppendChild(tLevels);
                         eSubs.AppendChild(tPositionInObject);

                     }
                 }

             }
             // пометка о части
             XmlNode eEncumbrance = Doc.CreateElement("Encumbrance");
             // Encumbrance and Description are always created but attached only when their text is
             // non-empty, so empty values leave no element.
             eEncumbrance.InnerText = item.oksEncumbrance;
             if(eEncumbrance.InnerText!=string.Empty)
                eSubs.AppendChild(eEncumbrance);

             XmlNode eDescription = Doc.CreateElement("Description");
             eDescription.InnerText = item.oksDescription;
             if(eDescription.InnerText!=string.Empty)
                eSubs.AppendChild(eDescription);

             // Each part element joins the container only after all its children are complete.
             eSubConstructions.AppendChild(eSubs);
        }

             // An object with no parts adds nothing to Parent, not even an empty SubConstructions
             // element.
             if(parts.Length!=0)
                Parent.AppendChild(eSubConstructions);
             

        }

        /// <summary>
        /// Writes the parts directly under Parent without a container, in two passes over the same
        /// part list: the first pass writes only new parts, the second only existing ones. For
        /// parts [P1 existing, P2 new, P3 new], the output order is P2, P3, P1.
        /// </summary>
        public eExtSubConstruction(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.ALLObjectInfoItem obj,
            string CoordSys_GUID, bool changeXY, string path, bool onlysub)
        {

            Doc = doc;
           
            // The parts are read once and walked twice below, so both passes see the same list in
            // the same order.
            kiCommonType.ALLObjPartInfoItem[] parts = obj.GetPartList();
            foreach (kiCommonType.ALLObjPartInfoItem item in parts)
            {
                bool isExist = false;
                // Existence is decided the same way as in the other constructor, by record number
                // among the parts of the registered object with the same vellenixl number.
                kiCommonType.ALLObjectInfoItem old = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
                if (old != null)
                {
                    kiCommonType.ALLObjPartInfoItem[] oldParts = old.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem oldPart in oldParts)
                    {
                        if (item.oksNumberRecord == oldPart.oksNumberRecord)
                            isExist = true;
                    }
                }
                // The first pass skips existing parts entirely; the second loop below picks them
                // up after repeating the existence lookup.
                if (!isExist)
                {
                    XmlNode eSubs = null;
                    string tNode = "NewSubConstruction";
                    eSubs = Doc.CreateElement(tNode);
                    awrXmlBase.AddAttribute(Doc, eSubs, "Definition", item.oksNumberRecord);

                    // Parts are appended to Parent one by one, so a failure here leaves the new
                    // parts written so far in the document. Unlike the first constructor, there is
                    // no unattached container to hold them back.
                    if (item.oksKeyValueStr == string.Empty)
                    {
                        MessageBox.Show("Отсутствует характеристика части - " + item.oksNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    string tv = item.oksKeyValueStr.Replace(',', '.');
                    XmlNode eKeyParameter = Doc.CreateElement("KeyParameterSubObject");
                    awrXmlBase.AddAttribute(Doc, eKeyParameter, "Type", item.oksKeyType);
                    awrXmlBase.AddAttribute(Doc, eKeyParameter, "Value", tv);
                    eSubs.AppendChild(eKeyParameter);

                    bool isContours = false;
                    new eEntity_Spatial_New(Doc, eSubs, geomContourItem.GetContourList(item.Id,
                    kiCommonType.geomContourTypeObject.Part, item.oksNumberRecord), CoordSys_GUID, changeXY, out isContours);

                    // From here to the end of the part, the steps match the first constructor.
                    // Positions are written only without contours, a single position wins over
                    // levels, and plan files are copied from the document folder with '#' turned
                    // into '_'.
                    if (!isContours)
                    {

                        kiCommonType.AllPositionInObject[] posrs = kiCommonType.AllPositionInObject.GetPositionInObject(item.Id,
                          kiCommonType.ALLTypePositionInObject.OksPart);

                        if (posrs.Length != 0)
                        {
                            XmlNode tPositionInObject = Doc.CreateElement("PositionInObject");
                            XmlNode tLevels = Doc.CreateElement("Levels");
                            XmlNode tPosition = Doc.CreateElement("Position");
                            AllPositionInObject pos = AllPositionInObject.GetPosition(item.Id, kiCommonType.ALLTypePositionInObject.OksPart);
                            AllPositionInObject[] posLevels = AllPositionInObject.GetLevels(item.Id, kiCommonType.ALLTypePositionInObject.OksPart);
                            // As in the first constructor, a single position that is found
                            // suppresses the level layout for this part.
                            if (pos != null)
                            {
                                awrXmlBase.AddAttribute(Doc, tPosition, "NumberOnPlan", pos.NumberOnPlan);

                                // копируем все планы из папки документов, которые начинаются на PlanPosition+{ID}, затем '#' или '.'

                                string dir = obj.FileParent.GetDocDir(true);

                                // получить все файлы из папки
                                string[] planis = ALLDocInfoItem.GetPlanFiles(dir, pos.Id, "*.*");
                                // Plans is created only when GetPlanFiles returns at least one
                                // file for this position.
                                if (planis.Length != 0)
                                {
                                    XmlNode pPosition = Doc.CreateElement("Plans");
                                    foreach (string s in planis)
                                    {
                                        string[] ss = s.Split('\\');
                                        string fullpath = ss[ss.Length - 1];
                                        string sourcefile = dir + "\\" + fullpath;
                                        System.IO.File.Copy(sourcefile, path + "\\" + fullpath.Replace('#', '_'), true);

                                        XmlNode plan = Doc.CreateElement("Plan");
                                        awrXmlBase.AddAttribute(Doc, plan, "Name", "Requests_GZK_Realty\\" + fullpath.Replace('#', '_'));
                                        string[] pp = fullpath.Split('#');
                                        string scale = "1:1";
                                        // Same scale rule as above: only a name with exactly two
                                        // '#' yields "1:" plus its middle segment.
                                        if (pp.Length == 3)
                                            scale = "1:" + pp[1];
                                        awrXmlBase.AddAttribute(Doc, plan, "Scale", scale);
                                        pPosition.AppendChild(plan);
                                    }
                                    tPosition.AppendChild(pPosition);

                                }


                                tPositionInObject.AppendChild(tPosition);
                                eSubs.AppendChild(tPositionInObject);
                            }
                            else
                            {
                                // Level layout, used only when GetPosition returned null.
                                foreach (kiCommonType.AllPositionInObject posLevel in posLevels)
                                {
                                    XmlNode tLevel = Doc.CreateElement("Level");
                                    awrXmlBase.AddAttribute(Doc, tLevel, "Number", posLevel.NumberLevel);
                                    awrXmlBase.AddAttribute(Doc, tLevel, "Type", posLevel.TypeLevelCode);
                                    XmlNode tPosition2 = Doc.CreateElement("Position");
                                    awrXmlBase.AddAttribute(Doc, tPosition2, "NumberOnPlan", posLevel.NumberOnPlan);

                                    string dir = obj.FileParent.GetDocDir(true);

                                    // получить все  планы по Id
                                    string[] planis = ALLDocInfoItem.GetPlanFiles(dir, posLevel.Id, "*.*");
                                    // An empty plan list leaves the level's Position with just its
                                    // NumberOnPlan.
                                    if (planis.Length != 0)
                                    {

                                        XmlNode pLevel = Doc.CreateElement("Plans");

                                        // копируем с заменой #->_
                                        foreach (string s in planis)
                                        {
                                            string[] ss = s.Split('\\');
                                            string fullpath = ss[ss.Length - 1];
                                            string sourcefile = dir + "\\" + fullpath;
                                            System.IO.File.Copy(sourcefile, path + "\\" + fullpath.Replace('#', '_'), true);

                                            XmlNode plan = Doc.CreateElement("Plan");
                                            awrXmlBase.AddAttribute(Doc, plan, "Name", "Requests_GZK_Realty\\" + fullpath.Replace('#', '_'));
                                            string[] pp = fullpath.Split('#');
                                            string scale = "1:1";
                                            if (pp.Length == 3)
                                                scale = "1:" + pp[1];
                                            awrXmlBase.AddAttribute(Doc, plan, "Scale", scale);
                                            pLevel.AppendChild(plan);
                                        }

                                        tPosition2.AppendChild(pLevel);
                                    }


                                    tLevel.AppendChild(tPosition2);
                                    tLevels.AppendChild(tLevel);
                                }
                                tPositionInObject.AppendChild(tLevels);
                                eSubs.AppendChild(tPositionInObject);

                            }
                        }
                            
                    }
                    // пометка о части
                    XmlNode eEncumbrance = Doc.CreateElement("Encumbrance");
                    eEncumbrance.InnerText = item.oksEncumbrance;
                    if (eEncumbrance.InnerText != string.Empty)
                        eSubs.AppendChild(eEncumbrance);

                    XmlNode eDescription = Doc.CreateElement("Description");
                    eDescription.InnerText = item.oksDescription;
                    if (eDescription.InnerText != string.Empty)
                        eSubs.AppendChild(eDescription);

                    // A new part goes straight to Parent as soon as it is complete.
                    Parent.AppendChild(eSubs);
                }
            }


            // The second pass repeats the same existence test, and parts that pass it are written
            // here as ExistSubConstruction.
            foreach (kiCommonType.ALLObjPartInfoItem item in parts)
            {
                bool isExist = false;
                kiCommonType.ALLObjectInfoItem old = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
                if (old != null)
                {
                    kiCommonType.ALLObjPartInfoItem[] oldParts = old.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem oldPart in oldParts)
                    {
                        if (item.oksNumberRecord == oldPart.oksNumberRecord)
                            isExist = true;
                    }
                }
                if (isExist)
                {
                    XmlNode eSubs = null;
                    string tNode = "ExistSubConstruction";
                    eSubs = Doc.CreateElement(tNode);
                    // Existing parts are identified by NumberRecord rather than Definition.
                    awrXmlBase.AddAttribute(Doc, eSubs, "NumberRecord", item.oksNumberRecord);

                    // An empty key value here aborts after every new part has already been
                    // appended to Parent.
                    if (item.oksKeyValueStr == string.Empty)
                    {
                        MessageBox.Show("Отсутствует характеристика части - " + item.oksNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    string tv = item.oksKeyValueStr.Replace(',', '.');
                    XmlNode eKeyParameter = Doc.CreateElement("KeyParameterSubObject");
                    awrXmlBase.AddAttribute(Doc, eKeyParameter, "Type", item.oksKeyType);
                    awrXmlBase.AddAttribute(Doc, eKeyParameter, "Value", tv);
                    eSubs.AppendChild(eKeyParameter);

                    bool isContours = false;
                    // Existing parts are also passed to eEntity_Spatial_New, so their contours are
                    // handled the same way as those of new parts.
                    new eEntity_Spatial_New(Doc, eSubs, geomContourItem.GetContourList(item.Id,
                    kiCommonType.geomContourTypeObject.Part, item.oksNumberRecord), CoordSys_GUID, changeXY, out isContours);

                    if (!isContours)
                    {

                        kiCommonType.AllPositionInObject[] posrs = kiCommonType.AllPositionInObject.GetPositionInObject(item.Id,
                          kiCommonType.ALLTypePositionInObject.OksPart);

                        if (posrs.Length != 0)
                        {
                            XmlNode tPositionInObject = Doc.CreateElement("PositionInObject");
                            XmlNode tLevels = Doc.CreateElement("Levels");
                            XmlNode tPosition = Doc.CreateElement("Position");
                            AllPositionInObject pos = AllPositionInObject.GetPosition(item.Id, kiCommonType.ALLTypePositionInObject.OksPart);
                            AllPositionInObject[] posLevels = AllPositionInObject.GetLevels(item.Id, kiCommonType.ALLTypePositionInObject.OksPart);
                            if (pos != null)
                            {
                                awrXmlBase.AddAttribute(Doc, tPosition, "NumberOnPlan", pos.NumberOnPlan);

                                // копируем все планы из папки документов, которые начинаются на PlanPosition+{ID}, затем '#' или '.'

                                string dir = obj.FileParent.GetDocDir(true);

                                // получить все файлы из папки
                                string[] planis = ALLDocInfoItem.GetPlanFiles(dir, pos.Id, "*.*");
                                if (planis.Length != 0)
                                {
                                    XmlNode pPosition = Doc.CreateElement("Plans");
                                    foreach (string s in planis)
                                    {
                                        string[] ss = s.Split('\\');
                                        string fullpath = ss[ss.Length - 1];
                                        string sourcefile = dir + "\\" + fullpath;
                                        System.IO.File.Copy(sourcefile, path + "\\" + fullpath.Replace('#', '_'), true);

                                        XmlNode plan = Doc.CreateElement("Plan");
                                        awrXmlBase.AddAttribute(Doc, plan, "Name", "Requests_GZK_Realty\\" + fullpath.Replace('#', '_'));
                                        string[] pp = fullpath.Split('#');
                                        string scale = "1:1";
                                        if (pp.Length == 3)
                                            scale = "1:" + pp[1];
                                        awrXmlBase.AddAttribute(Doc, plan, "Scale", scale);
                                        pPosition.AppendChild(plan);
                                    }
                                    tPosition.AppendChild(pPosition);

                                }


                                tPositionInObject.AppendChild(tPosition);
                                eSubs.AppendChild(tPositionInObject);
                            }
                            else
                            {
                                foreach (kiCommonType.AllPositionInObject posLevel in posLevels)
                                {
                                    XmlNode tLevel = Doc.CreateElement("Level");
                                    awrXmlBase.AddAttribute(Doc, tLevel, "Number", posLevel.NumberLevel);
                                    awrXmlBase.AddAttribute(Doc, tLevel, "Type", posLevel.TypeLevelCode);
                                    XmlNode tPosition2 = Doc.CreateElement("Position");
                                    awrXmlBase.AddAttribute(Doc, tPosition2, "NumberOnPlan", posLevel.NumberOnPlan);

                                    string dir = obj.FileParent.GetDocDir(true);

                                    // получить все  планы по Id
                                    string[] planis = ALLDocInfoItem.GetPlanFiles(dir, posLevel.Id, "*.*");
                                    if (planis.Length != 0)
                                    {

                                        XmlNode pLevel = Doc.CreateElement("Plans");

                                        // копируем с заменой #->_
                                        foreach (string s in planis)
                                        {
                                            string[] ss = s.Split('\\');
                                            string fullpath = ss[ss.Length - 1];
                                            string sourcefile = dir + "\\" + fullpath;
                                            System.IO.File.Copy(sourcefile, path + "\\" + fullpath.Replace('#', '_'), true);

                                            XmlNode plan = Doc.CreateElement("Plan");
                                            awrXmlBase.AddAttribute(Doc, plan, "Name", "Requests_GZK_Realty\\" + fullpath.Replace('#', '_'));
                                            string[] pp = fullpath.Split('#');
                                            string scale = "1:1";
                                            if (pp.Length == 3)
                                                scale = "1:" + pp[1];
                                            awrXmlBase.AddAttribute(Doc, plan, "Scale", scale);
                                            pLevel.AppendChild(plan);
                                        }

                                        tPosition2.AppendChild(pLevel);
                                    }


                                    tLevel.AppendChild(tPosition2);
                                    tLevels.AppendChild(tLevel);
                                }
                                tPositionInObject.AppendChild(tLevels);
                                eSubs.AppendChild(tPositionInObject);

                            }
                        }

                    }
                    // пометка о части
                    XmlNode eEncumbrance = Doc.CreateElement("Encumbrance");
                    eEncumbrance.InnerText = item.oksEncumbrance;
                    // An empty encumbrance or description leaves no element, the same as for new
                    // parts.
                    if (eEncumbrance.InnerText != string.Empty)
                        eSubs.AppendChild(eEncumbrance);

                    XmlNode eDescription = Doc.CreateElement("Description");
                    eDescription.InnerText = item.oksDescription;
                    if (eDescription.InnerText != string.Empty)
                        eSubs.AppendChild(eDescription);

                    // Existing parts are appended after all new ones, which keeps the two groups
                    // apart in Parent.
                    Parent.AppendChild(eSubs);
                }
            }

        }
   }
}
