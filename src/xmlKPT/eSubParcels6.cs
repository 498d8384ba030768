/*
 * Builds a "SubParcels" element for obj by comparing each of its parts (GetPartList) with the
 * parts of the object that obj.FileParent.GetObjectByCadNum returns for the same
 * zuVellenixlNumber, matching them by partNumberRecord. Three passes over the parts run in turn
 * and append to Node, so all NewSubParcel entries (no match) come before ExistSubParcel entries
 * (matched, with changed points) and InvariableSubParcel entries (matched, with unchanged points).
 * Each entry gets an area block, an encumbrance with its supporting documents and, where the pass
 * asks for it, geometry from eContours6 or eEntity_Spatial6. AddInputData writes each Document
 * element and copies its attached file into dest. Node is attached to Parent only at the very end,
 * and only if some pass wrote an entry.
 */
namespace xmlKPT
{
    /// <summary>
    /// Doc, Node, AddAttribute and SameFile are used here but not declared in this class body, so
    /// they come from BaseXML6.
    /// </summary>
    public class eSubParcels6: BaseXML6
    {
        /// <summary>
        /// Writes one Document element under parent and, when link names an existing file, copies
        /// that file (and for non-ECP documents its ".sig" companion) into the dest folder. Of the
        /// many parameters, the ones that reach the XML here are Code, Name, Series, Number, Date,
        /// IssueOrgan and the file name derived from link and docid.
        /// </summary>
        public void AddInputData(System.Xml.XmlDocument doc,
                System.Xml.XmlNode parent, string Code, string Name,
                string Series, string Number,
                string Date, string startdate, string IssueOrgan,
                string Kind, string Original_Sheet, string link, string dest,
                string scale, string datecreate,
                string dateupdate, long docid, kiCommonType.ALLDocInfoItem docum)
        {
            // The children are created first and attached together at the end, so their order in
            // the output is set by the AppendChild sequence below, not by the order of creation.
            System.Xml.XmlNode Document = doc.CreateElement("Document");

            System.Xml.XmlNode node = doc.CreateElement("CodeDocument");
            node.InnerText = Code;

            System.Xml.XmlNode node1 = doc.CreateElement("Name");
            node1.InnerText = Name;

            System.Xml.XmlNode node2 = doc.CreateElement("Series");
            node2.InnerText = Series;

            System.Xml.XmlNode node3 = doc.CreateElement("Number");
            node3.InnerText = Number;

            System.Xml.XmlNode node4 = doc.CreateElement("Date");
            node4.InnerText = Date;

            System.Xml.XmlNode node6 = doc.CreateElement("IssueOrgan");
            node6.InnerText = IssueOrgan;

            // The AppliedFilePDF element is created in every case, but it is attached only when
            // link is non-empty.
            System.Xml.XmlNode node11 = doc.CreateElement("AppliedFilePDF");
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // s takes the file name as the last backslash-separated piece of link, and t
                    // takes the extension as the last dot-separated piece of that name. For
                    // example, "C:\docs\plan.v2.pdf" with docid 42 gives "plan.v2.pdf", the
                    // extension "pdf" and the default name "pfile42.pdf". A name with no dot
                    // yields the whole name as the "extension".
                    string[] s = link.Split('\\');
                    string[] t = s[s.Length - 1].Split('.');
                    // имя присоединённого файла
                    // в виде "pfileid.pdf", id записи file в БД
                    string jpegName = "pfile" + (docid).ToString() + "." +
                        t[t.Length - 1];
                    // 27064 => в пакет подготовки ВЫПИСКА, identifier должен быть
                    // уникально сформирован имя файла без спец. символов
                    // уникальный номер файла
                    if (docum.doECP == false)
                    {
                        // имя присоединённого файла - для ВЫПИСКИ
                        jpegName = s[s.Length - 1];
                        // A different file already stored under this name keeps its name, and
                        // this one takes the "pfileid" name instead.
                        if (System.IO.File.Exists(dest + "\\" + jpegName) &&
                                !SameFile(link, dest + "\\" + jpegName))
                            jpegName = "pfile" + (docid).ToString() + "." +
                                t[t.Length - 1];
                        // The signature is copied only for documents with doECP false, and it is
                        // stored under jpegName plus ".sig", so it follows the file even after the
                        // pfile rename. A signature already present in dest under that name is
                        // left as it is.
                        if (System.IO.File.Exists(link + ".sig") == true)
                        {
                            if (System.IO.File.Exists(dest + "\\" +
                                    jpegName + ".sig") == false)
                                System.IO.File.Copy(link + ".sig", dest +
                                    "\\" + jpegName + ".sig", true);
                        }
                    }
                    // The copy happens only when dest has no file under the chosen name, so an
                    // existing file of that name is referenced rather than replaced. For doECP
                    // documents the name is always the docid-based "pfile" name.
                    if (System.IO.File.Exists(dest + "\\" + jpegName) == false)
                        System.IO.File.Copy(link, dest + "\\" + jpegName, true);

                    // The Name attribute combines the fixed "Requests_GZK_Realty\" prefix with the
                    // chosen file name. The dest path itself never appears in the XML.
                    AddAttribute(doc, node11, "Kind", "01", false);
                    AddAttribute(doc, node11, "Name",
                        "Requests_GZK_Realty\\" + jpegName, false);
                }
                else
                {
                    // A missing file shows an error box, and then processing continues. No
                    // exception is raised here.
                    System.Windows.Forms.MessageBox.Show("Файл " + link +
                        " не найден", "Ошибка",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // CodeDocument, Name, Series, Number and IssueOrgan are always attached, even when
            // their text is empty. Only Date and AppliedFilePDF depend on their inputs.
            Document.AppendChild(node);
            Document.AppendChild(node1);
            Document.AppendChild(node2);
            Document.AppendChild(node3);
            // An empty Date, for example one built from a DateTime.MinValue document date, drops
            // the Date element entirely.
            if (Date != string.Empty) Document.AppendChild(node4);
            Document.AppendChild(node6);
            if (link != string.Empty) Document.AppendChild(node11);

            // parent receives one Document per call. A caller that invokes this several times for
            // the same Documents node gets several siblings.
            parent.AppendChild(Document);
        }
        /// <summary>
        /// Doc and Node are set before any pass runs, because AddAttribute, eContours6 and
        /// eEntity_Spatial6 all work on Doc. The parameter dest is passed through to AddInputData
        /// as the folder for attached files.
        /// </summary>
        public eSubParcels6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent,
                kiCommonType.ALLObjectInfoItem obj, string GUID, bool changeXY, 
                xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            //  выбранные ЧЗУ в текущем КПТ
            Node = Doc.CreateElement("SubParcels");
            // The parts of the selected object are enumerated three times, once per output
            // category.
            kiCommonType.ALLObjPartInfoItem[] ChZu = obj.GetPartList();
            // кадастровый номер объекта недвижимости, из которого 
            // произошло разделение
            string[] objCadNumber = obj.zuVellenixlNumber.Split(':');
            // objID keeps only the last colon-separated block of the vellenixl number. For
            // example, "50:21:0010101:15" gives ":15", which is then used in the Definition
            // attribute as ":15/" plus the record number.
            string objID = ":" + objCadNumber[objCadNumber.Length - 1];

            // родительский объект - в текущем разделе обрабатываем разделённые контура
            // проверка на разделение ЧЗУ идёт в объекте базы
            kiCommonType.ALLObjectInfoItem PerentObj = obj.FileParent.GetObjectByCadNum(
                    obj.zuVellenixlNumber, true);
            // ЧЗУ родительского объекта
            // в случае если есть родительский объект то могут быть ЧЗУ
            // ЧЗУ определяют объект регистрируемый
            kiCommonType.ALLObjPartInfoItem[] ChZu_parent = new
                kiCommonType.ALLObjPartInfoItem[0];
            // When GetObjectByCadNum finds no earlier object, ChZu_parent stays empty. Every part
            // then goes to the first pass as new, and the second and third passes write nothing
            // because ifExistParent never becomes true there.
            if (PerentObj != null) ChZu_parent = PerentObj.GetPartList();
            // признак наличия разделённых земельных участков
            bool ifisAdd = false;
            // цикл по ЧЗУ выбранного объекта 
            foreach (kiCommonType.ALLObjPartInfoItem cz in ChZu)
            {
                // This node is created for every part, but it is attached to Node only when no
                // parent part matches. For matched parts it is simply dropped.
                System.Xml.XmlNode node = Doc.CreateElement("NewSubParcel");//новый В данном случае
                // признак существования следа cz в родительском объекте
                bool ifExistParent = false;
                // цикл по ЧЗУ родительского объекта PerentObj
                foreach (kiCommonType.ALLObjPartInfoItem cz_parent in ChZu_parent)
                {
                    // Matching compares only the partNumberRecord strings. Any one equal parent
                    // part is enough, and duplicate numbers on the parent side do not change the
                    // result.
                    if (cz_parent.partNumberRecord == cz.partNumberRecord)
                        ifExistParent = true;
                }
                // An unmatched part becomes a NewSubParcel with a Definition attribute, an area,
                // an encumbrance and geometry. The geometry uses cz.Object contours when
                // partIsFull is true and the part's own contours otherwise. More than one contour
                // goes to eContours6; otherwise eEntity_Spatial6 writes a single spatial entity.
                if (ifExistParent == false)
                {
                    // определена операция "образован" для cz
                    ifisAdd = true;
                    // дополняем тег определением и номером сведения.
                    AddAttribute(Doc, node, "Definition", objID + "/" +
                            cz.partNumberRecord, false);

                    // The outer Area wraps an inner Area, a Unit and an Inaccuracy, which mirrors
                    // the nested element names used by all three passes.
                    System.Xml.XmlNode node2 = Doc.CreateElement("Area");

                    System.Xml.XmlNode part_area = Doc.CreateElement("Area");
                    // A null dopSquareStr aborts the whole package. A message box is shown, and
                    // then an ArgumentException leaves the constructor before Node can be attached
                    // to Parent. The null check comes before the partIsFull choice, so it applies
                    // to whole-object parts as well.
                    if(cz.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + cz.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    // When partIsFull is true, the area and its inaccuracy come from the whole
                    // object (cz.Object). Otherwise they come from the part's own dop fields.
                    // Decimal commas become dots, so "1250,5" is written as "1250.5".
                    if (cz.partIsFull == true)
                    {
                        part_area.InnerText = cz.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        part_area.InnerText = cz.dopSquareStr.Replace(',', '.');
                    }

                    System.Xml.XmlNode part_unit = Doc.CreateElement("Unit");
                    // The unit code is the fixed string "055" in every pass.
                    part_unit.InnerText = "055";
                    System.Xml.XmlNode part_inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (cz.partIsFull == true)
                    {
                        part_inaccuracy.InnerText = cz.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        part_inaccuracy.InnerText = cz.dopInaccuracyStr.Replace(',', '.');
                    }
                    // дополняем тег Area (Площадь) - для ЧЗУ
                    if (part_area.InnerText != string.Empty) node2.AppendChild(part_area);
                    node2.AppendChild(part_unit);
                    // Area and Inaccuracy are skipped when their text is empty, but Unit is always
                    // written, so an Area block can hold Unit alone.
                    if (part_inaccuracy.InnerText != string.Empty) node2.AppendChild(part_inaccuracy);
                    // дополняем тег определением и номером сведения.
                    node.AppendChild(node2);    // записываем PART_AREA

                    // создаем запись от имени Encumbrance (Обременение) - для ЧЗУ
                    System.Xml.XmlNode node5 = Doc.CreateElement("Encumbrance");
                    System.Xml.XmlNode node7 = Doc.CreateElement("Name");
                    // The ", в пользу " suffix is appended followed by the text of
                    // partEncumbranceElse. A null partEncumbranceElse also counts as non-empty
                    // here.
                    node7.InnerText = cz.partEncumbranceName +
                        (cz.partEncumbranceElse != string.Empty ?
                         ", в пользу " + cz.partEncumbranceElse : string.Empty);
                    // Type is written as given, even when it is empty or null.
                    System.Xml.XmlNode node8 = Doc.CreateElement("Type");
                    node8.InnerText = cz.partEncumbranceType;
                    node5.AppendChild(node7);
                    node5.AppendChild(node8);
                    // дополняем документами подтверждающими обременение - ЧЗУ
                    System.Xml.XmlNode node10 = Doc.CreateElement("Documents");
                    bool findDoc = false;
                    // из всех документов объекта ищем те, которые указаны в ЧЗУ exists
                    kiCommonType.ALLDocInfoItem[] docs =
                        obj.FileParent.GetDocList();
                    // Each document of the file is turned into a label and compared with
                    // cz.dopDocument by exact string equality. For example, doDocName "Договор",
                    // doDocNum "12" and a set date give "Договор, № 12 от " followed by
                    // dpDocDateStr. Only a null doDocNum drops the number part; an empty one still
                    // adds ", № ".
                    foreach (kiCommonType.ALLDocInfoItem d1 in docs)
                    {
                        string doc_name = d1.doDocName +
                            (d1.doDocNum != null ? ", № " + d1.doDocNum : string.Empty) +
                            (d1.doDocDate != System.DateTime.MinValue ?
                             " от " + d1.dpDocDateStr : string.Empty);
                        if (doc_name == cz.dopDocument)
                        {
                            // Missing name, series and number are written as "б/н", and a missing
                            // issuing organ as "н/н". These placeholders go straight into the XML.
                            string docName = d1.doDocName;
                            if (docName == string.Empty || docName == null)
                                docName = "б/н";
                            string docName1 = d1.doDocSeries;
                            if (docName1 == string.Empty || docName1 == null)
                                docName1 = "б/н";
                            string docName2 = d1.doDocNum;
                            if (docName2 == string.Empty || docName2 == null)
                                docName2 = "б/н";

                            string docName3 = d1.doIssueOrgName;
                            if (docName3 == string.Empty || docName3 == null)
                                docName3 = "н/н";

                            // Each date is written as yyyy-MM-dd, and DateTime.MinValue is treated
                            // as unset, giving an empty string. An empty docName4 makes
                            // AddInputData omit the Date element.
                            string docName4 = string.Empty;
                            if (d1.doDocDate != System.DateTime.MinValue)
                                docName4 = d1.doDocDate.ToString("yyyy-MM-dd");

                            string docName5 = string.Empty;
                            if (d1.GetStartDate() != System.DateTime.MinValue)
                                docName5 = d1.GetStartDate().ToString("yyyy-MM-dd");

                            string docName7 = string.Empty;
                            if (d1.doDateCreate != System.DateTime.MinValue)
                                docName7 = d1.doDateCreate.ToString("yyyy-MM-dd");

                            string docName8 = string.Empty;
                            if (d1.doDateUpdate != System.DateTime.MinValue)
                                docName8 = d1.doDateUpdate.ToString("yyyy-MM-dd");

                            // 27064 масштаб
                            string docNameScale = d1.doScaleDoc;
                            // This only turns a null scale into an empty string. A non-empty scale
                            // is kept as it is.
                            if (docNameScale == string.Empty || docNameScale == null)
                                docNameScale = string.Empty;

                            // A matching document is written only if the form's SelectListDoc
                            // holds an entry with SelectUse set and the same Id. Each such entry
                            // produces its own Document element, with the code, page count and
                            // file link taken from that entry.
                            foreach (kiCommonType.usListDocMulti ld in
                                    frmRub.SelectListDoc)
                            {
                                if (ld.Doc != null)
                                {
                                    if ((ld.SelectUse == true) &&
                                            (ld.Doc.Id == d1.Id))
                                    {
                                        findDoc = true;
                                        // The arguments map by position: docName4 becomes Date,
                                        // docName5 becomes startdate, docName3 becomes IssueOrgan,
                                        // the fixed code becomes Kind, and the page count becomes
                                        // Original_Sheet.
                                        AddInputData(Doc, node10, ld.SelectItem.Code,
                                            docName, docName1, docName2,
                                            docName4, docName5, docName3,
                                            // код = формат 558403170000
                                            "558403170000", ld.SelectCountPages.ToString(),
                                            ld.SelectLink, dest, docNameScale,
                                            docName7, docName8, ld.Doc.Id, ld.Doc);
                                    }
                                }
                            }

                        }

                    }
                    // Documents is attached only when at least one Document was written. Otherwise
                    // the Encumbrance holds just Name and Type.
                    if (findDoc == true) node5.AppendChild(node10);
                    // дополняем тег определением и номером сведения.
                    node.AppendChild(node5);

                    // есть ли контура для ЧЗУ?
                    if(cz.partIsFull == true)
                    {
                        // контура ЧЗУ
                        kiCommonType.geomContourItem[] contrs_chzu =
                                kiCommonType.geomContourItem.GetContourList(
                                cz.Object.Id,
                                kiCommonType.geomContourTypeObject.Object,
                                cz.Object.zuVellenixlNumber);
                        // определяем есть ли контуры для ЧЗУ
                        if (contrs_chzu.Length > 1)
                            //если есть, то добавим каждый контур как spatial_element
                            new eContours6(Doc, node, contrs_chzu, GUID, changeXY,
                                false, true, "Contour", "Number", false, true,
                                null, null, "", true);
                        else
                            // если контуров нет, добавляем саму область
                            // определяющую ЧЗУ
                            new eEntity_Spatial6(Doc, node,
                                cz.Object, null, GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        // контура ЧЗУ
                        kiCommonType.geomContourItem[] contrs_chzu =
                                kiCommonType.geomContourItem.GetContourList(
                                cz.Id, kiCommonType.geomContourTypeObject.ObjectPart,
                                cz.partNumberRecord);
                        // определяем есть ли контуры для ЧЗУ
                        if (contrs_chzu.Length > 1)
                            //если есть, то добавим каждый контур как spatial_element
                            new eContours6(Doc, node, contrs_chzu, GUID, changeXY,
                                false, true, "Contour", "Number", false, true,
                                null, null, "", true);
                        else
                            // если контуров нет, добавляем саму область
                            // определяющую ЧЗУ
                            new eEntity_Spatial6(Doc, node,
                                null, cz, GUID, changeXY, false, true, true);
                    }
                    // привязываем node объекта network к nodes_main
                    Node.AppendChild(node);
                }
            }

            // цикл по ЧЗУ выбранного объекта 
            foreach (kiCommonType.ALLObjPartInfoItem cz in ChZu)
            {
                // The second pass handles only matched parts. It recomputes the match, together
                // with the point count of the matching parent part, to decide whether the geometry
                // changed.
                bool ifExistParent = false;
                int ptrsParent = 0;
                int ptrs = 0;
                foreach (kiCommonType.ALLObjPartInfoItem cz_parent in ChZu_parent)
                {
                    if (cz_parent.partNumberRecord == cz.partNumberRecord)
                    {
                        ifExistParent = true;
                        // If several parent parts share the record number, the point count of the
                        // last one in the list is kept.
                        ptrsParent = aldeLia.geomPointItem.
                           GetObjectPartPoints(cz_parent.Id, true).Length;
                    }
                }
                // is_full starts true and is cleared by any point that lacks the repeatCoord flag.
                // For example, 5 flagged points with 5 parent points keep it true (unchanged), and
                // 6 parent points clear it (changed). A part with no points and a parent part with
                // none also stays true.
                bool is_full = true;
                // контура ЧЗУ
                aldeLia.geomPointItem[] points_chzu =
                        aldeLia.geomPointItem.
                        GetObjectPartPoints(cz.Id, true);
                ptrs = aldeLia.geomPointItem.
                           GetObjectPartPoints(cz.Id, true).Length;
                foreach (aldeLia.geomPointItem pnt in points_chzu)
                {
                    // The mask test passes only when every bit of repeatCoord is set in pntStatus,
                    // so other status bits on the point do not matter.
                    if ((pnt.pntStatus & kiCommonType.geomPointStatus.repeatCoord)
                            != kiCommonType.geomPointStatus.repeatCoord) is_full = false;
                }
                // если все точки контура существующие, то это признак совпадения
                // координат 
                if (is_full == true)
                {
                    // если длина трассы была не одинаковая в ссылочном и текущем файлах, то есть признак изменения        
                    if (ptrsParent != ptrs) is_full = false;
                }
                // The third pass computes ifExistParent and is_full the same way, so a matched
                // part is written here when is_full is false and by the third pass when it is
                // true.
                if ((ifExistParent == true) && (is_full == false))
                {
                    // ExistSubParcel uses a NumberRecord attribute, whereas new parts get a
                    // Definition.
                    System.Xml.XmlNode node = Doc.CreateElement("ExistSubParcel");
                    // определена операция "изменён" для cz
                    ifisAdd = true;
                    // номер сведений - БЕЗ изменения
                    string partNumberRecord = cz.partNumberRecord;
                    // A "-" record number is replaced by partObjectId, with int.MinValue treated
                    // as unset and giving "1". For example, partObjectId 7 gives NumberRecord "7".
                    if (cz.partNumberRecord == "-")
                    {
                        if (cz.partObjectId != int.MinValue)
                            partNumberRecord = cz.partObjectId.ToString();
                        else
                            partNumberRecord = "1";
                    }
                    AddAttribute(Doc, node, "NumberRecord", partNumberRecord, false);

                    System.Xml.XmlNode node2 = Doc.CreateElement("Area");

                    System.Xml.XmlNode part_area = Doc.CreateElement("Area");
                    // The null check still aborts the package. In this pass, though, the source of
                    // the area depends on dopSquareStr being "" and not on partIsFull.
                    if (cz.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + cz.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    // An empty dopSquareStr means the whole object's area and error are used. Any
                    // other value is taken from the part's own fields.
                    if (cz.dopSquareStr == "")
                    {
                        part_area.InnerText = cz.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        part_area.InnerText = cz.dopSquareStr.Replace(',', '.');
                    }

                    System.Xml.XmlNode part_unit = Doc.CreateElement("Unit");
                    part_unit.InnerText = "055";
                    System.Xml.XmlNode part_inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (cz.dopSquareStr == "")
                    {
                        part_inaccuracy.InnerText = cz.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        part_inaccuracy.InnerText = cz.dopInaccuracyStr.Replace(',', '.');
                    }
                    // дополняем тег Area (Площадь) - для ЧЗУ
                    if (part_area.InnerText != string.Empty) node2.AppendChild(part_area);
                    node2.AppendChild(part_unit);
                    if (part_inaccuracy.InnerText != string.Empty) node2.AppendChild(part_inaccuracy);
                    // дополняем тег определением и номером сведения.
                    node.AppendChild(node2);    // записываем PART_AREA

                    // создаем запись от имени Encumbrance (Обременение) - для ЧЗУ
                    System.Xml.XmlNode node5 = Doc.CreateElement("Encumbrance");
                    // The encumbrance name is built the same way as in the first pass.
                    System.Xml.XmlNode node7 = Doc.CreateElement("Name");
                    node7.InnerText = cz.partEncumbranceName +
                        (cz.partEncumbranceElse != string.Empty ?
                         ", в пользу " + cz.partEncumbranceElse : string.Empty);
                    System.Xml.XmlNode node8 = Doc.CreateElement("Type");
                    node8.InnerText = cz.partEncumbranceType;
                    node5.AppendChild(node7);
                    node5.AppendChild(node8);
                    // дополняем документами подтверждающими обременение - ЧЗУ
                    System.Xml.XmlNode node10 = Doc.CreateElement("Documents");
                    bool findDoc = false;
                    // из всех документов объекта ищем те, которые указаны в ЧЗУ exists
                    kiCommonType.ALLDocInfoItem[] docs =
                        obj.FileParent.GetDocList();
                    foreach (kiCommonType.ALLDocInfoItem d1 in docs)
                    {
                        // The document lookup works as in the first pass: the exact label must
                        // match, and only entries selected on the form are written.
                        string doc_name = d1.doDocName +
                            (d1.doDocNum != null ? ", № " + d1.doDocNum : string.Empty) +
                            (d1.doDocDate != System.DateTime.MinValue ?
                             " от " + d1.dpDocDateStr : string.Empty);
                        if (doc_name == cz.dopDocument)
                        {
                            string docName = d1.doDocName;
                            if (docName == string.Empty || docName == null)
                                docName = "б/н";
                            string docName1 = d1.doDocSeries;
                            if (docName1 == string.Empty || docName1 == null)
                                docName1 = "б/н";
                            string docName2 = d1.doDocNum;
                            if (docName2 == string.Empty || docName2 == null)
                                docName2 = "б/н";

                            string docName3 = d1.doIssueOrgName;
                            if (docName3 == string.Empty || docName3 == null)
                                docName3 = "н/н";

                            string docName4 = string.Empty;
                            if (d1.doDocDate != System.DateTime.MinValue)
                                docName4 = d1.doDocDate.ToString("yyyy-MM-dd");

                            string docName5 = string.Empty;
                            if (d1.GetStartDate() != System.DateTime.MinValue)
                                docName5 = d1.GetStartDate().ToString("yyyy-MM-dd");

                            string docName7 = string.Empty;
                            if (d1.doDateCreate != System.DateTime.MinValue)
                                docName7 = d1.doDateCreate.ToString("yyyy-MM-dd");

                            string docName8 = string.Empty;
                            if (d1.doDateUpdate != System.DateTime.MinValue)
                                docName8 = d1.doDateUpdate.ToString("yyyy-MM-dd");

                            // 27064 масштаб
                            string docNameScale = d1.doScaleDoc;
                            if (docNameScale == string.Empty || docNameScale == null)
                                docNameScale = string.Empty;

                            foreach (kiCommonType.usListDocMulti ld in
                                    frmRub.SelectListDoc)
                            {
                                if (ld.Doc != null)
                                {
                                    if ((ld.SelectUse == true) &&
                                            (ld.Doc.Id == d1.Id))
                                    {
                                        findDoc = true;
                                        AddInputData(Doc, node10, ld.SelectItem.Code,
                                            docName, docName1, docName2,
                                            docName4, docName5, docName3,
                                            // код = формат 558403170000
                                            "558403170000", ld.SelectCountPages.ToString(),
                                            ld.SelectLink, dest, docNameScale,
                                            docName7, docName8, ld.Doc.Id, ld.Doc);
                                    }
                                }
                            }

                        }

                    }
                    // As before, Documents appears only if a selected document matched.
                    if (findDoc == true) node5.AppendChild(node10);
                    // дополняем тег определением и номером сведения.
                    node.AppendChild(node5);
                    // контура ЧЗУ
                    kiCommonType.geomContourItem[] contrs_chzu =
                            kiCommonType.geomContourItem.GetContourList(
                            cz.Id,
                            kiCommonType.geomContourTypeObject.ObjectPart,
                            cz.partNumberRecord);
                    // данные родительского объекта 
                    kiCommonType.ALLObjectInfoItem parentObj = obj.FileParent.GetObjectByCadNum(
                            obj.zuVellenixlNumber, true);
                    // родительские контура для ЧЗУ
                    kiCommonType.geomContourItem[] parent_contrs_chzu = null;
                    // The earlier object is looked up again here to collect the contours of its
                    // part with the same record number. parent_contrs_chzu stays null when there
                    // is no earlier object or no matching part, and with duplicates the last match
                    // wins.
                    if (parentObj != null)
                    {
                        // ЧЗУ родительского объекта
                        kiCommonType.ALLObjPartInfoItem[] parent_ChZu = parentObj.GetPartList();
                        foreach (kiCommonType.ALLObjPartInfoItem parent_cz in parent_ChZu)
                        {
                            if (parent_cz.partNumberRecord == cz.partNumberRecord)
                            {
                                // контура ЧЗУ родит объекта
                                parent_contrs_chzu = kiCommonType.geomContourItem.GetContourList(
                                        parent_cz.Id,
                                        kiCommonType.geomContourTypeObject.ObjectPart,
                                        parent_cz.partNumberRecord);

                            }
                        }
                    }
                    // For whole-object parts (empty dopSquareStr), cz.Object goes straight to
                    // eEntity_Spatial6 without a contour count check. Otherwise more than one
                    // contour goes to eContours6 together with the parent contours, and a single
                    // contour goes to eEntity_Spatial6 for the part.
                    if (cz.dopSquareStr == "")
                    {
                        // формируем область пространства
                        new eEntity_Spatial6(Doc, node,
                            cz.Object, null, GUID, changeXY, false, false, false);
                    }
                    else
                    {
                        // определяем есть ли контуры для ЧЗУ
                        if (contrs_chzu.Length > 1)
                            //если есть, то добавим каждый контур как spatial_element
                            // передаём контура родительского объекта PerentObj по части с номером
                            //  cz.partNumberRecord. если указан    разделённый объект, объект PerentObj будет пустым
                            // следовательно нет определения родительских контуров
                            new eContours6(Doc, node, contrs_chzu, parent_contrs_chzu, GUID,
                                changeXY, true, null, true);
                        else
                            // если контуров нет, добавляем саму область
                            // определяющую ЧЗУ
                            new eEntity_Spatial6(Doc, node,
                                null, cz, GUID, changeXY, false, false, false);
                    }
                    // привязываем node объекта network к nodes_main
                    Node.AppendChild(node);
                }
            }

            // цикл по ЧЗУ выбранного объекта 
            foreach (kiCommonType.ALLObjPartInfoItem cz in ChZu)
            {
                // The third pass writes the matched parts whose points all carry repeatCoord and
                // whose point count equals that of the parent part.
                bool ifExistParent = false;
                int ptrsParent = 0;
                int ptrs = 0;
                foreach (kiCommonType.ALLObjPartInfoItem cz_parent in ChZu_parent)
                {
                    if (cz_parent.partNumberRecord == cz.partNumberRecord)
                    {
                        ifExistParent = true;
                        ptrsParent = aldeLia.geomPointItem.
                           GetObjectPartPoints(cz_parent.Id, true).Length;
                    }
                }
                // The same point test as in the second pass decides whether is_full stays true.
                bool is_full = true;
                // контура ЧЗУ
                aldeLia.geomPointItem[] points_chzu =
                        aldeLia.geomPointItem.
                        GetObjectPartPoints(cz.Id, true);
                ptrs = aldeLia.geomPointItem.
                           GetObjectPartPoints(cz.Id, true).Length;
                foreach (aldeLia.geomPointItem pnt in points_chzu)
                {
                    if ((pnt.pntStatus & kiCommonType.geomPointStatus.repeatCoord)
                            != kiCommonType.geomPointStatus.repeatCoord) is_full = false;
                }
                // если все точки контура существующие, то это признак совпадения
                // координат 
                if (is_full == true)
                {
                    // если длина трассы была не одинаковая в ссылочном и текущем файлах, то есть признак изменения        
                    if (ptrsParent != ptrs) is_full = false;
                }
                //27064 - сведения, которые не изменили геометрию
                if ((ifExistParent == true) && (is_full == true))
                {
                    // определена операция "без изменений" для cz
                    ifisAdd = true;
                    // InvariableSubParcel entries carry the same NumberRecord fallback as
                    // ExistSubParcel entries.
                    System.Xml.XmlNode node = Doc.CreateElement("InvariableSubParcel");
                    // номер сведений - БЕЗ изменения
                    string partNumberRecord = cz.partNumberRecord;
                    // A "-" record number is replaced in the same way, by partObjectId or by "1".
                    if (cz.partNumberRecord == "-")
                    {
                        if (cz.partObjectId != int.MinValue)
                            partNumberRecord = cz.partObjectId.ToString();
                        else
                            partNumberRecord = "1";
                    }
                    AddAttribute(Doc, node, "NumberRecord", partNumberRecord, false);
                    System.Xml.XmlNode node2 = Doc.CreateElement("Area");

                    // The area block in this pass holds only Area and Unit; no Inaccuracy is
                    // written.
                    System.Xml.XmlNode part_area = Doc.CreateElement("Area");
                    if (cz.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + cz.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    // As in the second pass, an empty dopSquareStr selects the whole object's
                    // area.
                    if (cz.dopSquareStr == "")
                    {
                        part_area.InnerText = cz.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        part_area.InnerText = cz.dopSquareStr.Replace(',', '.');
                    }

                    System.Xml.XmlNode part_unit = Doc.CreateElement("Unit");
                    part_unit.InnerText = "055";
                    // дополняем тег Area (Площадь) - для ЧЗУ
                    if (part_area.InnerText != string.Empty) node2.AppendChild(part_area);
                    // Unit is attached even when the area text is empty.
                    node2.AppendChild(part_unit);
                    // дополняем тег определением и номером сведения.
                    node.AppendChild(node2);    // записываем PART_AREA

                    // создаем запись от имени Encumbrance (Обременение) - для ЧЗУ
                    System.Xml.XmlNode node5 = Doc.CreateElement("Encumbrance");
                    System.Xml.XmlNode node7 = Doc.CreateElement("Name");
                    // The encumbrance name and type are built as in the other passes.
                    node7.InnerText = cz.partEncumbranceName +
                        (cz.partEncumbranceElse != string.Empty ?
                         ", в пользу " + cz.partEncumbranceElse : string.Empty);
                    System.Xml.XmlNode node8 = Doc.CreateElement("Type");
                    node8.InnerText = cz.partEncumbranceType;
                    node5.AppendChild(node7);
                    node5.AppendChild(node8);

                    // дополняем документами подтверждающими обременение - ЧЗУ
                    System.Xml.XmlNode node10 = Doc.CreateElement("Documents");
                    bool findDoc = false;
                    // из всех документов объекта ищем те, которые указаны в ЧЗУ unchanged
                    kiCommonType.ALLDocInfoItem[] docs =
                        obj.FileParent.GetDocList();
                    foreach (kiCommonType.ALLDocInfoItem d1 in docs)
                    {
                        string doc_name = d1.doDocName +
                            (d1.doDocNum != null ? ", № " + d1.doDocNum : string.Empty) +
                            (d1.doDocDate != System.DateTime.MinValue ?
                             " от " + d1.dpDocDateStr : string.Empty);
                        // Only documents whose built label equals dopDocument exactly are
                        // considered.
                        if (doc_name == cz.dopDocument)
                        {
                            string docName = d1.doDocName;
                            if (docName == string.Empty || docName == null)
                                docName = "б/н";
                            string docName1 = d1.doDocSeries;
                            if (docName1 == string.Empty || docName1 == null)
                                docName1 = "б/н";
                            string docName2 = d1.doDocNum;
                            if (docName2 == string.Empty || docName2 == null)
                                docName2 = "б/н";

                            string docName3 = d1.doIssueOrgName;
                            if (docName3 == string.Empty || docName3 == null)
                                docName3 = "н/н";

                            string docName4 = string.Empty;
                            if (d1.doDocDate != System.DateTime.MinValue)
                                docName4 = d1.doDocDate.ToString("yyyy-MM-dd");

                            string docName5 = string.Empty;
                            if (d1.GetStartDate() != System.DateTime.MinValue)
                                docName5 = d1.GetStartDate().ToString("yyyy-MM-dd");

                            string docName7 = string.Empty;
                            if (d1.doDateCreate != System.DateTime.MinValue)
                                docName7 = d1.doDateCreate.ToString("yyyy-MM-dd");

                            string docName8 = string.Empty;
                            if (d1.doDateUpdate != System.DateTime.MinValue)
                                docName8 = d1.doDateUpdate.ToString("yyyy-MM-dd");

                            string docNameScale = d1.doScaleDoc;
                            if (docNameScale == string.Empty || docNameScale == null)
                                docNameScale = string.Empty;

                            foreach (kiCommonType.usListDocMulti ld in
                                    frmRub.SelectListDoc)
                            {
                                if (ld.Doc != null)
                                {
                                    if ((ld.SelectUse == true) &&
                                            (ld.Doc.Id == d1.Id))
                                    {
                                        findDoc = true;
                                        // The argument order is the same as in the other passes,
                                        // so Date receives the document date and IssueOrgan
                                        // receives the issuing organ.
                                        AddInputData(Doc, node10, ld.SelectItem.Code,
                                            docName, docName1, docName2,
                                            docName4, docName5, docName3,
                                            "558403170000", ld.SelectCountPages.ToString(),
                                            ld.SelectLink, dest, docNameScale,
                                            docName7, docName8, ld.Doc.Id, ld.Doc);
                                    }
                                }
                            }

                        }

                    }
                    // An encumbrance without a selected matching document gets no Documents
                    // element.
                    if (findDoc == true) node5.AppendChild(node10);
                    // дополняем тег определением и номером сведения.
                    node.AppendChild(node5);

                    // An empty dopSquareStr takes the contours of the whole object; otherwise the
                    // part's own contours are used.
                    if (cz.dopSquareStr == "")
                    {
                        // контура ЧЗУ - для кадастрового квартала
                        kiCommonType.geomContourItem[] contrs_chzu =
                                kiCommonType.geomContourItem.GetContourList(
                                cz.Object.Id,
                                kiCommonType.geomContourTypeObject.Object,
                                cz.Object.zuVellenixlNumber);
                        // Geometry is written only when there is more than one contour. With one
                        // contour or none, the InvariableSubParcel carries no spatial element at
                        // all.
                        if (contrs_chzu.Length > 1)
                            //если есть, то добавим каждый контур как spatial_element
                            new eContours6(Doc, node, contrs_chzu, GUID, changeXY,
                                false, false, "Contour", "Number", true, false,
                                null, null, "");
                    }
                    else
                    {
                        // отдельное ЧЗУ
                        kiCommonType.geomContourItem[] contrs_chzu =
                            kiCommonType.geomContourItem.GetContourList(
                            cz.Id,
                            kiCommonType.geomContourTypeObject.ObjectPart,
                            cz.partNumberRecord);
                        // The same rule applies to the part's own contours: a single contour adds
                        // no geometry.
                        if (contrs_chzu.Length > 1)
                            new eContours6(Doc, node, contrs_chzu, GUID, changeXY,
                                false, false, "Contour", "Number", true, false,
                                null, null, "");
                    }

                    // привязываем node объекта network к nodes_main
                    Node.AppendChild(node);
                }
            }
            // Each pass sets ifisAdd whenever it attaches an entry, so an object with no parts
            // leaves Parent untouched. An aborted run leaves Parent untouched as well, because it
            // throws before reaching this line.
            if (ifisAdd == true) Parent.AppendChild(Node);
        }
    }
}
