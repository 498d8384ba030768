/*
 * Builds the sub-building section of an XML package from the parts of an ALLObjectInfoItem. Each
 * part becomes an element holding an area with an optional inaccuracy, a location, an encumbrance
 * and a description. The location is either a position on a plan or a list of levels, with plan
 * images copied into path, or else a contour built by eEntity_Spatial_V6. A part counts as
 * existing when its oksNumberRecord equals that of a part of the object FileParent returns for
 * obj.oksVellenixlNumber; otherwise it is new. The first constructor collects all parts under one
 * SubBuildings element. The second writes them straight under Parent, all new parts before all
 * existing ones.
 */
using System;
using System.Xml;

using kiCommonType;
using System.IO;
using Ionic.Zip;
using System.Windows.Forms;
using alvaVel;
using ellaLix;

namespace xmlTP7
{
    /// <summary>
    /// The constructors do all the work: they add elements to the document passed in, using the Doc
    /// field and AddAttribute from BaseXML.
    /// </summary>
    public class eExtSubBuilding : BaseXML
    {
        /// <summary>
        /// Emits one SubBuildings element with a NewSubBuilding or ExistSubBuilding child per part,
        /// in the order GetPartList returns them. CoordSys_GUID, coorname, coorzone and changeXY
        /// only reach the contour builder; path is the folder that plan images are copied into.
        /// </summary>
        public eExtSubBuilding(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, String CoordSys_GUID,Boolean changeXY, string path, String coorname, String coorzone)
        {
            //первоначально создаётся полный список объекта 
            //затем идет проверка кеширования списка подобъектов.
            Doc = doc;
            // The wrapper stays detached until the loop ends, so a part that aborts on a missing
            // area leaves Parent unchanged.
            XmlNode n = Doc.CreateElement("SubBuildings");
            //------------------------------------------------------------
            ALLObjPartInfoItem[] objp = obj.GetPartList(); //получим список 

            foreach (ALLObjPartInfoItem part in objp)
            {
                // Stays false unless the registered object has a part with an equal
                // oksNumberRecord; a later non-matching part does not reset it, so one equal
                // record is enough.
                Boolean IsExistOldPart = false;
                // The registered object is looked up again for every part, although the vellenixl
                // number does not change inside the loop. When the lookup returns null, every part
                // is treated as new.
                ALLObjectInfoItem oldObj = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true); if (oldObj != null)
                {
                    //найдем объект
                    //перебор существующих подобъектов
                    ALLObjPartInfoItem[] objp1 = oldObj.GetPartList(); //получим список 
                    foreach (ALLObjPartInfoItem part1 in objp1)
                    {
                        if (part.oksNumberRecord == part1.oksNumberRecord)
                            IsExistOldPart = true;
                    }
                }
                // The element name carries the classification: ExistSubBuilding for a record
                // already on the registered object, NewSubBuilding otherwise.
                string NameNodePart = "NewSubBuilding";
                if (IsExistOldPart)
                    NameNodePart = "ExistSubBuilding";

                XmlNode node = Doc.CreateElement(NameNodePart);

                // Both kinds carry the same oksNumberRecord value under a different attribute
                // name: NumberRecord for an existing part, Definition for a new one.
                if (IsExistOldPart)
                    AddAttribute(Doc, node, "NumberRecord", part.oksNumberRecord, false);
                else
                    AddAttribute(Doc, node, "Definition", part.oksNumberRecord, false);

                //ДляНовых будет выдано указание полностью создать описание -бо записи нет   
                //Площадь
                XmlNode n21 = Doc.CreateElement("Area");
                // An empty area is fatal for the whole package: the user sees the part number in a
                // message box, and the ArgumentException leaves the constructor so no later part
                // is processed. Otherwise a comma becomes a dot, so 12,5 is written as 12.5.
                if (part.oksSquareStr == String.Empty)
                {
                    MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }
                else
                    n21.InnerText = part.oksSquareStr.Replace(',', '.');
                // The outer Area element wraps the inner Area value, which is added at once, and
                // an Inaccuracy element, which is added only when dopInaccuracyStr is non-empty.
                XmlNode node_ = Doc.CreateElement("Area"); node_.AppendChild(n21);

                XmlNode n22 = Doc.CreateElement("Inaccuracy");
                if (part.dopInaccuracyStr != String.Empty)
                {
                    n22.InnerText = part.dopInaccuracyStr;
                    node_.AppendChild(n22);
                }

                // This is reached only after a non-empty area was set, so the outer Area goes into
                // the part element before any location data.
                if (n21.InnerText != String.Empty)
                    node.AppendChild(node_);

                //добавим расположение в объекте
                AllPositionInObject[] posob = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.Part);
                // Location takes one of two forms: PositionInObject when any position record
                // exists for the part, otherwise the part's contour through eEntity_Spatial_V6. A
                // part never gets both.
                if (posob.Length > 0)
                {
                    XmlNode n7 = Doc.CreateElement("PositionInObject");
                    XmlNode n71 = Doc.CreateElement("Levels");
                    XmlNode n72 = Doc.CreateElement("Position");

                    // Both queries run, but only one result is used: a single position wins, and
                    // the level list is used only when GetPosition returns null.
                    AllPositionInObject posob_inv = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.Part);
                    AllPositionInObject[] posob_level = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.Part);

                    // Single-position form: PositionInObject holds one Position with NumberOnPlan
                    // and optional Plans. The Levels element created above is left out.
                    if (posob_inv != null)
                    {
                        AddAttribute(Doc, n72, "NumberOnPlan", posob_inv.NumberOnPlan, false);
                        string rootFolder = obj.FileParent.GetDocDir(true);
                        // Plan images are found by a file-name prefix in the object's document
                        // folder. Names where the Id is followed by another digit belong to other
                        // positions and are skipped. Subfolders are not searched.
                        string[] p = ALLDocInfoItem.GetPlanFiles(rootFolder, posob_inv.Id, "*.*"); //просмотрим все файлы, содержащие в имени позиции PlanPositionshort_NAME+Id; и добавим в план
                        if (p.Length > 0)
                        {
                            XmlNode n35 = Doc.CreateElement("Plans");
                            foreach (string inv_items in p)
                            {
                                // Only the last backslash-separated segment of each returned entry
                                // is kept, and the source path is rebuilt from rootFolder and that
                                // name.
                                string[] mas = inv_items.Split('\\');
                                string imag = mas[mas.Length - 1];

                                //скопируем файлы в отдельный каталог
                                string fileСopyFrom = rootFolder + "\\" + imag;
                                // Overwrite is on, so a file of the same name already in path is
                                // replaced. In the copy each '#' becomes '_', e.g. a#500#b.png is
                                // stored as a_500_b.png. File.Copy throws if path does not exist.
                                System.IO.File.Copy(fileСopyFrom, path + "\\" + imag.Replace('#', '_'), true);

                                XmlNode n30 = Doc.CreateElement("Plan");
                                // The Name attribute points at the copied file under the
                                // Requests_GZK_Realty folder, so it must use the same '#' to '_'
                                // renaming as the copy above.
                                AddAttribute(Doc, n30, "Name", @"Requests_GZK_Realty\" + imag.Replace('#', '_'), false);

                                // The scale comes from the original name. With exactly two '#' the
                                // middle piece is the denominator, so a#500#b.png gives 1:500; any
                                // other count, including none, falls back to 1:1.
                                string[] d2 = imag.Split('#');
                                string d4 = "1:1";
                                if (d2.Length == 3)
                                    d4 = "1:" + d2[1];

                                AddAttribute(Doc, n30, "Scale", d4, false);
                                n35.AppendChild(n30);
                            }
                            // Plans is added only when at least one file was found; a position
                            // with no files still gets its Position element.
                            n72.AppendChild(n35);
                        }

                        n7.AppendChild(n72);
                        node.AppendChild(n7);
                    }
                    else
                    {
                        // Level form: each level record gets a Level element with Number and Type
                        // and its own Position holding NumberOnPlan and plans. If GetLevels
                        // returns an empty array, PositionInObject is still written, with an empty
                        // Levels element.
                        foreach (AllPositionInObject poslevel in posob_level) //подземный уровень тоже 
                        {
                            XmlNode n710 = Doc.CreateElement("Level");
                            AddAttribute(Doc, n710, "Number", poslevel.NumberLevel, false);
                            AddAttribute(Doc, n710, "Type", poslevel.TypeLevelCode, false);
                            XmlNode n72_ = Doc.CreateElement("Position");
                            AddAttribute(Doc, n72_, "NumberOnPlan", poslevel.NumberOnPlan, false);

                            // Plan files here are looked up by the level record's Id, not by the
                            // part's Id. As a result, each level lists only its own images.
                            string rootFolder = obj.FileParent.GetDocDir(true);
                            string[] p = ALLDocInfoItem.GetPlanFiles(rootFolder, poslevel.Id, "*.*"); //просмотрим все файлы, содержащие в имени позиции PlanPositionshort_NAME+Id; и добавим в план
                            if (p.Length > 0)
                            {
                                XmlNode n35 = Doc.CreateElement("Plans");
                                foreach (string inv_items in p)
                                {
                                    string[] mas = inv_items.Split('\\');
                                    string imag = mas[mas.Length - 1];

                                    //скопируем файлы в отдельный каталог
                                    string fileСopyFrom = rootFolder + "\\" + imag;
                                    // Copying, renaming and the Name attribute follow the
                                    // single-position form; a file found for two levels is copied
                                    // once per level.
                                    System.IO.File.Copy(fileСopyFrom, path + "\\" + imag.Replace('#', '_'), true);

                                    XmlNode n30 = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, n30, "Name", @"Requests_GZK_Realty\" + imag.Replace('#', '_'), false);

                                    // Same scale rule: exactly two '#' give 1:middle piece,
                                    // anything else gives 1:1.
                                    string[] d2 = imag.Split('#');
                                    string d4 = "1:1";
                                    if (d2.Length == 3)
                                        d4 = "1:" + d2[1];

                                    AddAttribute(Doc, n30, "Scale", d4, false);
                                    n35.AppendChild(n30);
                                }
                                n72_.AppendChild(n35);
                            }

                            n710.AppendChild(n72_);

                            n71.AppendChild(n710);
                        }

                        n7.AppendChild(n71);
                        node.AppendChild(n7);                        
                    }
               
                }
                else
                {
                    // Contour form: eEntity_Spatial_V6 receives node as its parent argument, along
                    // with the part's contour list (selected by Id, object type and number record)
                    // and the coordinate-system settings.
                    Boolean flag = false;
                    //добавим контур объекта
                    eEntity_Spatial_V6 eEnt_Spatial = new eEntity_Spatial_V6(Doc, node, geomContourItem.GetContourList(part.Id, geomContourTypeObject.ALLObject, part.oksNumberRecord), CoordSys_GUID, coorname, coorzone, changeXY, false, out flag);
                }

                // Encumbrance and then Description follow the location. Each is written only when
                // the part's text is non-empty, which keeps this element order for every part.
                XmlNode n19 = Doc.CreateElement("Encumbrance");
                n19.InnerText = part.oksEncumbrance;
                if (n19.InnerText != String.Empty)
                    node.AppendChild(n19);


                XmlNode n20 = Doc.CreateElement("Description");
                n20.InnerText = part.oksDescription;
                if (n20.InnerText != String.Empty)
                    node.AppendChild(n20);


                // Each finished part element goes into the SubBuildings wrapper, not directly into
                // Parent.
                n.AppendChild(node);
            }
            // With no parts, Parent gets no empty SubBuildings element.
            if (objp.Length > 0)
                Parent.AppendChild(n);
        }

        /// <summary>
        /// Writes part elements straight under Parent, with no wrapper, in two passes: first every
        /// new part, then every existing one, each pass in GetPartList order. Unlike the first
        /// constructor, elements appended before a part with no area stay under Parent when the
        /// exception is thrown.
        /// </summary>
        public eExtSubBuilding(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, String CoordSys_GUID, Boolean changeXY, string path, Boolean onlysub, String coorname, String coorzone)
        {
            //первоначально создаётся полный список объекта 
            //затем идет проверка кеширования списка подобъектов.
            Doc = doc;

            //------------------------------------------------------------
            ALLObjPartInfoItem[] objp = obj.GetPartList(); //получим список 

            //сначала обработаем новые
            foreach (ALLObjPartInfoItem part in objp)
            {
                // The classification is recomputed in each pass; this first pass keeps only the
                // parts it finds to be new.
                Boolean IsExistOldPart = false;
                ALLObjectInfoItem oldObj = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true); if (oldObj != null)
                {
                    //найдем объект
                    //перебор существующих подобъектов
                    ALLObjPartInfoItem[] objp1 = oldObj.GetPartList(); //получим список 
                    foreach (ALLObjPartInfoItem part1 in objp1)
                    {
                        if (part.oksNumberRecord == part1.oksNumberRecord)
                            IsExistOldPart = true;
                    }
                }

                // First pass: only parts with no matching record on the registered object are
                // written here.
                if (!IsExistOldPart)
                {

                    string NameNodePart = "NewSubBuilding";
                    XmlNode node = Doc.CreateElement(NameNodePart);
                    // A new part is identified by a Definition attribute holding its
                    // oksNumberRecord.
                    AddAttribute(Doc, node, "Definition", part.oksNumberRecord, false);

                    //Площадь
                    XmlNode n21 = Doc.CreateElement("Area");
                    // A missing area aborts as in the other constructor, but new-part elements
                    // already appended to Parent remain there.
                    if (part.oksSquareStr == String.Empty)
                    {
                        MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    else
                        n21.InnerText = part.oksSquareStr.Replace(',', '.');

                    // The outer Area wraps the value and, when dopInaccuracyStr is non-empty, an
                    // Inaccuracy element.
                    XmlNode node_ = Doc.CreateElement("Area"); node_.AppendChild(n21);
                    XmlNode n22 = Doc.CreateElement("Inaccuracy");
                    if (part.dopInaccuracyStr != String.Empty)
                    {
                        n22.InnerText = part.dopInaccuracyStr;
                        node_.AppendChild(n22);
                    }
                    if (n21.InnerText != String.Empty)
                        node.AppendChild(node_);


                    //добавим схему
                    AllPositionInObject[] posob = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.Part);
                    // The same choice between PositionInObject and a contour as in the first
                    // constructor.
                    if (posob.Length > 0)
                    {
                        XmlNode n7 = Doc.CreateElement("PositionInObject");
                        XmlNode n71 = Doc.CreateElement("Levels");
                        XmlNode n72 = Doc.CreateElement("Position");

                        AllPositionInObject posob_inv = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.Part);
                        AllPositionInObject[] posob_level = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.Part);

                        // Single-position form, with plan files looked up by the position record's
                        // Id.
                        if (posob_inv != null)
                        {
                            AddAttribute(Doc, n72, "NumberOnPlan", posob_inv.NumberOnPlan, false);

                            string rootFolder = obj.FileParent.GetDocDir(true);
                            string[] p = ALLDocInfoItem.GetPlanFiles(rootFolder, posob_inv.Id, "*.*"); //просмотрим все файлы, содержащие в имени позиции PlanPositionshort_NAME+Id; и добавим в план
                            if (p.Length > 0)
                            {
                                XmlNode n35 = Doc.CreateElement("Plans");
                                foreach (string inv_items in p)
                                {
                                    
                                    string[] mas = inv_items.Split('\\');
                                    string imag = mas[mas.Length - 1];

                                    //скопируем файлы в отдельный каталог
                                    string fileСopyFrom = rootFolder + "\\" + imag;
                                    // The copy drops '#' for '_' and overwrites any same-named
                                    // file in path.
                                    System.IO.File.Copy(fileСopyFrom, path + "\\" + imag.Replace('#', '_'), true);

                                    XmlNode n30 = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, n30, "Name", @"Requests_GZK_Realty\" + imag.Replace('#', '_'), false);

                                    string[] d2 = imag.Split('#');
                                    string d4 = "1:1";
                                    // Example: a#250#b.png yields 1:250; a name without exactly
                                    // two '#' yields 1:1.
                                    if (d2.Length == 3)
                                        d4 = "1:" + d2[1];

                                    AddAttribute(Doc, n30, "Scale", d4, false);
                                    n35.AppendChild(n30);
                                }
                                n72.AppendChild(n35);
                            }

                            n7.AppendChild(n72);
                        }
                        else
                        {
                            // Level form: one Level per record returned by GetLevels, each with
                            // its own Position and plans.
                            foreach (AllPositionInObject poslevel in posob_level) //подземный уровень тоже 
                            {
                                XmlNode n710 = Doc.CreateElement("Level");
                                AddAttribute(Doc, n710, "Number", poslevel.NumberLevel, false);
                                AddAttribute(Doc, n710, "Type", poslevel.TypeLevelCode, false);
                                XmlNode n72_ = Doc.CreateElement("Position");
                                AddAttribute(Doc, n72_, "NumberOnPlan", poslevel.NumberOnPlan, false);

                                string rootFolder = obj.FileParent.GetDocDir(true);
                                string[] p = ALLDocInfoItem.GetPlanFiles(rootFolder, poslevel.Id, "*.*"); //просмотрим все файлы, содержащие в имени позиции PlanPositionshort_NAME+Id; и добавим в план
                                if (p.Length > 0)
                                {
                                    XmlNode n35 = Doc.CreateElement("Plans");
                                    foreach (string inv_items in p)
                                    {
                                        string[] mas = inv_items.Split('\\');
                                        string imag = mas[mas.Length - 1];

                                        //скопируем файлы в отдельный каталог
                                        string fileСopyFrom = rootFolder + "\\" + imag;
                                        // Plan images for each level are copied into the same path
                                        // folder as those of single positions.
                                        System.IO.File.Copy(fileСopyFrom, path + "\\" + imag.Replace('#', '_'), true);

                                        XmlNode n30 = Doc.CreateElement("Plan");
                                        AddAttribute(Doc, n30, "Name", @"Requests_GZK_Realty\" + imag.Replace('#', '_'), false);

                                        string[] d2 = imag.Split('#');
                                        string d4 = "1:1";
                                        if (d2.Length == 3)
                                            d4 = "1:" + d2[1];

                                        AddAttribute(Doc, n30, "Scale", d4, false);
                                        n35.AppendChild(n30);
                                    }
                                    n72_.AppendChild(n35);

                                }

                                n710.AppendChild(n72_);
                                n71.AppendChild(n710);
                            }

                            n7.AppendChild(n71);

                        }

                        // Here PositionInObject is appended to node once, after either branch,
                        // instead of inside each branch.
                        node.AppendChild(n7);

                    }
                    else
                    {
                        // Contour fallback for a part with no position records, with node as the
                        // parent argument.
                        Boolean flag = false;
                        //добавим контур объекта
                        eEntity_Spatial_V6 eEnt_Spatial = new eEntity_Spatial_V6(Doc, node, geomContourItem.GetContourList(part.Id, geomContourTypeObject.ALLObject, part.oksNumberRecord), CoordSys_GUID, coorname, coorzone, changeXY,false, out flag);
                    }

                    

                    
                    // Encumbrance and Description are added only when non-empty, after the
                    // location.
                    XmlNode n19 = Doc.CreateElement("Encumbrance");
                    n19.InnerText = part.oksEncumbrance;
                    if (n19.InnerText != String.Empty)
                        node.AppendChild(n19);

                    XmlNode n20 = Doc.CreateElement("Description");
                    n20.InnerText = part.oksDescription;
                    if (n20.InnerText != String.Empty)
                        node.AppendChild(n20);

                    // Each new part goes to Parent as soon as it is built.
                    Parent.AppendChild(node);
                }
            }

            //а теперь обновим информацию о части для существующих объектах
            foreach (ALLObjPartInfoItem part in objp)
            {
                // Second pass: the lookup and comparison are repeated to pick out the parts that
                // match a registered record.
                Boolean IsExistOldPart = false;
                ALLObjectInfoItem oldObj = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true); if (oldObj != null)
                {
                    //найдем объект
                    //перебор существующих подобъектов
                    ALLObjPartInfoItem[] objp1 = oldObj.GetPartList(); //получим список 
                    foreach (ALLObjPartInfoItem part1 in objp1)
                    {
                        if (part.oksNumberRecord == part1.oksNumberRecord)
                            IsExistOldPart = true;
                    }
                }

                // Only parts matched in the registered object's part list are written in this
                // pass.
                if (IsExistOldPart)
                {

                    string NameNodePart = "ExistSubBuilding";

                    XmlNode node = Doc.CreateElement(NameNodePart);
                        // Existing parts are referenced by NumberRecord instead of Definition.
                        AddAttribute(Doc, node, "NumberRecord", part.oksNumberRecord, false);
                    
                    //Площадь
                    XmlNode n21 = Doc.CreateElement("Area");
                    // An empty area here aborts after all new parts have already been appended to
                    // Parent.
                    if (part.oksSquareStr == String.Empty)
                    {
                        MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    else
                        n21.InnerText = part.oksSquareStr.Replace(',', '.');

                    // Area content follows the first pass: the value with comma turned into dot,
                    // plus an optional Inaccuracy.
                    XmlNode node_ = Doc.CreateElement("Area"); node_.AppendChild(n21);
                    XmlNode n22 = Doc.CreateElement("Inaccuracy");
                    if (part.dopInaccuracyStr != String.Empty)
                    {
                        n22.InnerText = part.dopInaccuracyStr;
                        node_.AppendChild(n22);
                    }
                    if (n21.InnerText != String.Empty)
                        node.AppendChild(node_);


                    AllPositionInObject[] posob = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.Part);
                    if (posob.Length > 0)
                    {
                        XmlNode n7 = Doc.CreateElement("PositionInObject");
                        XmlNode n71 = Doc.CreateElement("Levels");
                        XmlNode n72 = Doc.CreateElement("Position");

                        AllPositionInObject posob_inv = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.Part);
                        AllPositionInObject[] posob_level = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.Part);

                        // From here the content matches the first pass; only the element name and
                        // the attribute differ.
                        if (posob_inv != null)
                        {
                            AddAttribute(Doc, n72, "NumberOnPlan", posob_inv.NumberOnPlan, false);

                            string rootFolder = obj.FileParent.GetDocDir(true);
                            string[] p = ALLDocInfoItem.GetPlanFiles(rootFolder, posob_inv.Id, "*.*"); //просмотрим все файлы, содержащие в имени позиции PlanPositionshort_NAME+Id; и добавим в план
                            if (p.Length > 0)
                            {
                                XmlNode n35 = Doc.CreateElement("Plans");
                                foreach (string inv_items in p)
                                {
                                    string[] mas = inv_items.Split('\\');
                                    string imag = mas[mas.Length - 1];

                                    //скопируем файлы в отдельный каталог
                                    string fileСopyFrom = rootFolder + "\\" + imag;
                                    // The same copy into path, with '#' renamed to '_' and
                                    // overwrite on.
                                    System.IO.File.Copy(fileСopyFrom, path + "\\" + imag.Replace('#', '_'), true);

                                    XmlNode n30 = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, n30, "Name", @"Requests_GZK_Realty\" + imag.Replace('#', '_'), false);

                                    string[] d2 = imag.Split('#');
                                    string d4 = "1:1";
                                    // The scale is taken from the middle '#' piece when there are
                                    // exactly three pieces, otherwise 1:1.
                                    if (d2.Length == 3)
                                        d4 = "1:" + d2[1];

                                    AddAttribute(Doc, n30, "Scale", d4, false);
                                    n35.AppendChild(n30);
                                }
                                n72.AppendChild(n35);
                            }

                            n7.AppendChild(n72);
                            node.AppendChild(n7);
                        }
                        else
                        {
                            // Level form for existing parts, built the same way as for new ones.
                            foreach (AllPositionInObject poslevel in posob_level) //подземный уровень тоже 
                            {
                                XmlNode n710 = Doc.CreateElement("Level");
                                AddAttribute(Doc, n710, "Number", poslevel.NumberLevel, false);
                                AddAttribute(Doc, n710, "Type", poslevel.TypeLevelCode, false);
                                XmlNode n72_ = Doc.CreateElement("Position");
                                AddAttribute(Doc, n72_, "NumberOnPlan", poslevel.NumberOnPlan, false);

                                string rootFolder = obj.FileParent.GetDocDir(true);
                                string[] p = ALLDocInfoItem.GetPlanFiles(rootFolder, poslevel.Id, "*.*"); //просмотрим все файлы, содержащие в имени позиции PlanPositionshort_NAME+Id; и добавим в план
                                if (p.Length > 0)
                                {
                                    XmlNode n35 = Doc.CreateElement("Plans");
                                    foreach (string inv_items in p)
                                    {
                                        string[] mas = inv_items.Split('\\');
                                        string imag = mas[mas.Length - 1];

                                        //скопируем файлы в отдельный каталог
                                        string fileСopyFrom = rootFolder + "\\" + imag;
                                        System.IO.File.Copy(fileСopyFrom, path + "\\" + imag.Replace('#', '_'), true);

                                        XmlNode n30 = Doc.CreateElement("Plan");
                                        AddAttribute(Doc, n30, "Name", @"Requests_GZK_Realty\"+imag.Replace('#', '_'), false);

                                        string[] d2 = imag.Split('#');
                                        string d4 = "1:1";
                                        if (d2.Length == 3)
                                            d4 = "1:" + d2[1];

                                        AddAttribute(Doc, n30, "Scale", d4, false);
                                        n35.AppendChild(n30);
                                    }
                                    n72_.AppendChild(n35);
                                }

                                n710.AppendChild(n72_);

                                n71.AppendChild(n710);
                            }

                            n7.AppendChild(n71);
                            node.AppendChild(n7);

                        }
                  
                    }
                    else
                    {
                        // Contour fallback, as in the first pass.
                        Boolean flag = false;
                        //добавим контур объекта
                        eEntity_Spatial_V6 eEnt_Spatial = new eEntity_Spatial_V6(Doc, node, geomContourItem.GetContourList(part.Id, geomContourTypeObject.ALLObject, part.oksNumberRecord), CoordSys_GUID, coorname, coorzone, changeXY, false, out flag);
                    }

                    
                    XmlNode n19 = Doc.CreateElement("Encumbrance");
                    n19.InnerText = part.oksEncumbrance;
                    if (n19.InnerText != String.Empty)
                        node.AppendChild(n19);

                    XmlNode n20 = Doc.CreateElement("Description");
                    n20.InnerText = part.oksDescription;
                    if (n20.InnerText != String.Empty)
                        node.AppendChild(n20);

                    // Existing parts end up after all new parts under Parent.
                    Parent.AppendChild(node);
                }
            }


        }

    }
}
