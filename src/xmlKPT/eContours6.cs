/*
 * Builds the Contours section of an XML package. Each constructor walks an array of
 * geomContourItem and writes one element per contour, usually with an Area block (value, unit,
 * inaccuracy). It hands each contour to eEntity_Spatial6 for its coordinates, then appends the
 * finished Contours element to the given parent. Constructors that also take the earlier contour
 * array match contours by cnNumberRecord to sort them into new, existing and removed ones, written
 * as NewContour, ExistContour and DeleteAllBorder in that order. Two constructors add
 * ProvidingPassVellenixlNumbers under new contours from AllProvidingPassVellenixlNumber lookups.
 * AddInputData writes a single document element and copies its file, and possibly a .sig file,
 * into the package directory.
 */
#region

using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;

#endregion

namespace xmlKPT
{
    /// <summary>
    /// Группировка элементов списка "Контуры" в Пакете.
    /// </summary>
    public class eContours6 : BaseXML6
    {
        /// <summary>
        /// Добавление в Пакет информации о документах, необходимых для постановки, 
        /// снятия или внесении изменений сведений о координатах характерных точек границ объекта недвижимости.
        /// </summary>
        /// <param name="doc">XML-документ, куда производится запись.</param>
        /// <param name="parent">Ссылка на XML-элемент-предок (раздел "СведенияВходящихДокументов").</param>
        /// <param name="TAGName">Имя тэга node.</param>
        /// <param name="Code">Код вида документа, на основании которого вносится запись (поле "Вид").</param>
        /// <param name="Name">Иное описание документа (поле "Содержание").</param>
        /// <param name="Series">Серия документа (поле "Серия").</param>
        /// <param name="Number">Номер документа (поле "Номер").</param>
        /// <param name="Date">Дата документа (поле "Дата").</param>
        /// <param name="startdate">Дата начала действия документа.</param>
        /// <param name="IssueOrgan">Наименование органа, выдавшего документ (поле "Выдан").</param>
        /// <param name="Kind">Вид электронного образа документа.</param>
        /// <param name="Original_Sheet">Признак прикреплённого файла.</param>
        /// <param name="link">Ссылка на файл электронного образа документа.</param>
        /// <param name="dest">директория с файлами электронного образа заявления, помещаемая в пакет.</param>
        /// <param name="scale">Количество листов в документе.</param>
        /// <param name="datecreate">Дата создания.</param>
        /// <param name="dateupdate">Дата обновления документа.</param>
        /// <param name="docid">Id документа.</param>
        /// <param name="docum">Объект документа.</param>
        public void AddInputData(XmlDocument doc, XmlNode parent, string TAGName, string Code, string Name, string Series, string Number, string Date,
            string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            #region AddInputData...

            // All child elements are created first, and which ones are attached is decided at the
            // end. Date and AppliedFilePDF can therefore be left out without changing the order of
            // the other children.
            var node = doc.CreateElement(TAGName);
            var nodeCode = doc.CreateElement("CodeDocument");
            nodeCode.InnerText = Code;
            var nodeName = doc.CreateElement("Name");
            nodeName.InnerText = Name;
            var nodeSeries = doc.CreateElement("Series");
            nodeSeries.InnerText = Series;
            var nodeNumber = doc.CreateElement("Number");
            nodeNumber.InnerText = Number;
            var nodeDate = doc.CreateElement("Date");
            nodeDate.InnerText = Date;
            var nodeIssueOrgan = doc.CreateElement("IssueOrgan");
            nodeIssueOrgan.InnerText = IssueOrgan;
            var nodeAppliedFile = doc.CreateElement("AppliedFilePDF");
            // An empty link means there is no file: nothing is copied and AppliedFilePDF is not
            // appended below. A non-empty link is first checked on disk.
            if (link != String.Empty)
            {
                if (File.Exists(link))
                {
                    // The path is split on backslashes only, so the last piece is the file name,
                    // and splitting that on dots puts the extension last. Example: link
                    // C:\docs\plan.pdf with docid 42 gives destname pfile42.pdf. A name without a
                    // dot keeps the whole name as the extension, so C:\docs\plan gives
                    // pfile42.plan.
                    var str = link.Split('\\');
                    var str1 = str[str.Length - 1].Split('.');
                    var destname = "pfile" + docid + "." + str1[str1.Length - 1];
                    // When doECP is false, the package keeps the source file name instead of the
                    // pfile name, and a detached signature next to the source is carried along.
                    if (!docum.doECP)
                    {
                        destname = str[str.Length - 1];
                        // If a different file with the same name is already in dest, docid is put
                        // in front, so plan.pdf becomes 42_plan.pdf. If SameFile reports the two
                        // as the same file, the existing name is reused and the copy below is
                        // skipped.
                        if (File.Exists(dest + "\\" + destname) && !SameFile(link, dest + "\\" + destname)) destname = docid.ToString() + "_" + destname;
                        // The signature is looked up as link plus .sig and stored as destname plus
                        // .sig, so it follows any docid prefix chosen above. A signature already
                        // present in dest is left as it is.
                        if (File.Exists(link + ".sig"))
						{
							if (!File.Exists(dest + "\\" + destname + ".sig")) File.Copy(link + ".sig", dest + "\\" + destname + ".sig", true);
						}
                    }
					// The copy runs only when the target does not exist yet. A repeated run, or a
					// second reference to the same name, reuses the file already in dest.
					if (!File.Exists(dest + "\\" + destname)) File.Copy(link, dest + "\\" + destname, true);
						
					// Kind is the fixed value 01. Name is the package-relative path
					// Requests_GZK_Realty\destname, built from the name chosen above and not from
					// the source path.
					AddAttribute(doc, nodeAppliedFile, "Kind", "01", false);
					AddAttribute(doc, nodeAppliedFile, "Name", "Requests_GZK_Realty"+"\\"+destname, false);
					 
                }
                else
                {
                    // A missing file only shows an error box, so nothing is copied and no
                    // attributes are set. Because link is non-empty, AppliedFilePDF is still
                    // appended further down, without attributes.
                    MessageBox.Show(
                        "Файл " + link + "не найден",
                        "Ошибка",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            // Children go in a fixed order: CodeDocument, Name, Series, Number, Date, IssueOrgan,
            // AppliedFilePDF.
            node.AppendChild(nodeCode);
            node.AppendChild(nodeName);
            node.AppendChild(nodeSeries);
            node.AppendChild(nodeNumber);
                // Date is left out entirely when it is empty. Name, Series, Number and IssueOrgan
                // are written even when their text is empty.
                if (Date != String.Empty) node.AppendChild(nodeDate);
                node.AppendChild(nodeIssueOrgan);
            if (link != String.Empty) node.AppendChild(nodeAppliedFile);
            // The finished element is appended as the last child of parent.
            parent.AppendChild(node);

            #endregion
        }

        /// <summary>
        /// Создание Раздела Контура.
        /// </summary>
        /// <param name="doc">XML-документ, куда производится запись.</param>
        /// <param name="Parent">Родительский XML-элемент.</param>
        /// <param name="zc">Массив контуров.</param>
        /// <param name="GUID">GUID отношения.</param>
        /// <param name="changeXY">Порядок координат.</param>
        /// <param name="border">Создавать раздел контуры.</param>
        /// <param name="point">Создавать раздел точек.</param>
        /// <param name="caption">Наименование контура.</param>
        /// <param name="attrib">Атрибут контура.</param>
        /// <param name="numpp">Нумеровать точки.</param>
        /// <param name="newcontur">Новый контур.</param>
        /// <param name="obj">ОКС.</param>
        /// <param name="frmRub">Выбранные рубрики документов.</param>
        /// <param name="dest">директория с файлами электрон. образа заявления, помещаемая в пакет.</param>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY, bool border,
            bool point, string caption, string attrib, bool numpp, bool newcontur, ALLObjectInfoItem obj, xmlMP.frmRubric frmRub, string dest, bool nnew)
        {
             
            #region eContours...

            // Doc and Node come from the base class, and AddAttribute and the child builders here
            // write through them. Node collects the contour elements and is attached to Parent
            // only at the end. If a contour fails part-way, Parent gets no partial Contours
            // section.
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            // Each contour becomes one element named by caption, in the order of zc. An empty zc
            // still puts an empty Contours element under Parent.
            foreach (geomContourItem contour in zc)
            {
                var nodeContour = Doc.CreateElement(caption);
                // numpp decides which identifier fills the attribute named by attrib: the record
                // number when set, cnNumberViewParcel otherwise.
                if (numpp)
                {
                    AddAttribute(Doc, nodeContour, attrib, contour.cnNumberRecord, false);
                   
                }
                else
                { 
                    
                    AddAttribute(Doc, nodeContour, attrib, contour.cnNumberViewParcel, false);
                }
                #region Контур - Площадь контура

                // Area is nested: an outer Area holds an inner Area with the value, a Unit with
                // the fixed code 055, and an Inaccuracy.
                var nodeArea = Doc.CreateElement("Area");
                var nodeArea2 = Doc.CreateElement("Area");
                var nodeUnit = Doc.CreateElement("Unit");
                nodeUnit.InnerText = "055";
                var nodeInaccuracy = Doc.CreateElement("Inaccuracy");
                // Formatting follows the current culture, so a comma decimal separator is turned
                // into a dot. Example: 1234.567 formats as 1234,57 under a comma culture and is
                // written as 1234.57. An inaccuracy of 2.4 with format 0 is written as 2.
                nodeArea2.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');
                nodeInaccuracy.InnerText = contour.cnInaccuracy.ToString("0").Replace(',', '.');
                // Empty inaccuracy text stops the whole package: the user sees a message, then an
                // ArgumentException leaves the constructor, so code building a package has to
                // expect it.
                if (nodeInaccuracy.InnerText == String.Empty)
                {
                    MessageBox.Show(@"Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                nodeArea.AppendChild(nodeArea2);
                nodeArea.AppendChild(nodeUnit);
                nodeArea.AppendChild(nodeInaccuracy);
                nodeContour.AppendChild(nodeArea);
                

                #endregion

                #region Контур - Координаты

                // Coordinates are built only when point is set. eEntity_Spatial6 gets nodeContour
                // as the parent for its output, and this constructor always passes the trailing
                // true.
                if (point)
                {
                     eEntity_Spatial6 klk = new eEntity_Spatial6(Doc, nodeContour, contour, GUID, changeXY, border, newcontur, obj, true);
                }

                #endregion

                // The contour element is added to Contours after its Area and coordinates are in
                // place.
                Node.AppendChild(nodeContour);
            }

            Parent.AppendChild(Node);

            #endregion
        }


        
        /// <summary>
        /// Создание Раздела Контура.
        /// </summary>
        /// <param name="doc">XML-документ, куда производится запись.</param>
        /// <param name="Parent">Родительский XML-элемент.</param>
        /// <param name="zc">Массив контуров.</param>
        /// <param name="GUID">GUID отношения.</param>
        /// <param name="changeXY">Порядок координат.</param>
        /// <param name="border">Создавать раздел контуры.</param>
        /// <param name="point">Создавать раздел точек.</param>
        /// <param name="caption">Наименование контура.</param>
        /// <param name="attrib">Атрибут контура.</param>
        /// <param name="numpp">Нумеровать точки.</param>
        /// <param name="newcontur">Новый контур.</param>
        /// <param name="obj">ОКС.</param>
        /// <param name="frmRub">Выбранные рубрики документов.</param>
        /// <param name="dest">директория с файлами электрон. образа заявления, помещаемая в пакет.</param>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY, bool border, bool point, string caption, string attrib, bool numpp, bool newcontur, ALLObjectInfoItem obj, xmlMP.frmRubric frmRub, string dest)
        {
            #region eContours...

            // Follows the same pattern as the constructor above. It differs in three ways: the
            // non-numbered identifier is cnNumberViewParcelFull, the eEntity_Spatial6 overload is
            // picked by caption, and new contours get a ProvidingPassVellenixlNumbers section.
            Doc = doc;
            Node = Doc.CreateElement("Contours");

            foreach (geomContourItem contour in zc)
            {
                var nodeContour = Doc.CreateElement(caption);
                // With numpp set, the record number is used; otherwise the attribute holds
                // cnNumberViewParcelFull.
                if (numpp)
                {
                    AddAttribute(Doc, nodeContour, attrib, contour.cnNumberRecord, false);
                }
                else
                {
                    AddAttribute(Doc, nodeContour, attrib, contour.cnNumberViewParcelFull, false);
                }
                #region Контур - Площадь контура

                var nodeArea = Doc.CreateElement("Area");
                var nodeArea2 = Doc.CreateElement("Area");
                var nodeUnit = Doc.CreateElement("Unit");
                nodeUnit.InnerText = "055";
                var nodeInaccuracy = Doc.CreateElement("Inaccuracy");
                // Example: an area of 87.5 is written as 87.50, with a dot even under a comma
                // culture.
                nodeArea2.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');
                nodeInaccuracy.InnerText = contour.cnInaccuracy.ToString("0").Replace(',', '.');
                // Same abort as in the other constructors: message box, then ArgumentException,
                // and Parent is left without this Contours section.
                if (nodeInaccuracy.InnerText == String.Empty)
                {
                    MessageBox.Show(@"Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                nodeArea.AppendChild(nodeArea2);
                nodeArea.AppendChild(nodeUnit);
                nodeArea.AppendChild(nodeInaccuracy);
                nodeContour.AppendChild(nodeArea);

                #endregion

                #region Контур - Координаты

                // Only caption NewContour gets the eEntity_Spatial6 overload with the extra true.
                // Any other caption uses the shorter overload, and nothing is built when point is
                // false.
                if (point)
                {   if (caption == "NewContour")
                    {
                        eEntity_Spatial6 klk = new eEntity_Spatial6(Doc, nodeContour, contour, GUID, changeXY, border, newcontur, obj, true);
                    }
                    else
                    {
                        eEntity_Spatial6 klk = new eEntity_Spatial6(Doc, nodeContour, contour, GUID, changeXY, border, newcontur, obj);
                    }
                }

                #endregion

                #region Контур - Обеспечен проход

                // Only new contours get ProvidingPassVellenixlNumbers. The element is appended
                // only when at least one number or document was written, so no empty section
                // appears.
                if (caption == "NewContour")
                {
                    var nodeProvidingPassVellenixlNumbers = doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool haveChildren = false;
                    // The kinds are written in a fixed order: existing numbers as VellenixlNumber,
                    // conditional numbers as Definition, temporary numbers as Other, then
                    // Documents.
                    var f = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.EXIST);
                    // Each lookup is keyed by the object Id, this contour's Id and a number type.
                    // An empty result adds nothing for that type.
                    if (f.Length != 0)
                    {
                        haveChildren = true;

                        #region Кадастровые номера объекта недвижимости

                        foreach (AllProvidingPassVellenixlNumber record in f)
                        {
                            AddNode(doc, nodeProvidingPassVellenixlNumbers, "VellenixlNumber", record.Number, true);
                        }

                        #endregion
                    }

                    var y = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.DEFINE);
                    if (y.Length != 0)
                    {
                        haveChildren = true;

                        #region Условные кадастровые номера объекта недвижимости

                        foreach (AllProvidingPassVellenixlNumber record in y)
                        {
                            AddNode(doc, nodeProvidingPassVellenixlNumbers, "Definition", record.Number, true);
                        }

                        #endregion
                    }

                    var t = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.TEMP);
                    if (t.Length != 0)
                    {
                        haveChildren = true;

                        #region Временные кадастровые номера объекта недвижимости

                        foreach (AllProvidingPassVellenixlNumber record in t)
                        {
                            AddNode(doc, nodeProvidingPassVellenixlNumbers, "Other", record.Number, true);
                        }

                        #endregion
                    }

                    var d = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.EXISTDOC);
                    if (d.Length != 0)
                    {
                        // Documents is filled from the records of type EXISTDOC, and haveChildren1
                        // tracks whether any Document was written into it.
                        var nodeDocuments = doc.CreateElement("Documents");
                        bool haveChildren1 = false;
                        foreach (AllProvidingPassVellenixlNumber record in d)
                        {
                            // A record holds only a document id, and the document is looked up
                            // within obj.FileParent. Records whose document is not found are
                            // skipped without any message.
                            var helpDoc = ALLDocInfoItem.GetDoc(obj.FileParent, record.Id_Doc);
                            if (helpDoc != null)
                            {
                                haveChildren = true;
                                #region Кадастровые номера объекта недвижимости - Документы

                                // A missing name, series or number is written as б/н and a missing
                                // issuing organ as н/н, so null or empty values never reach the
                                // output for these fields.
                                string names = helpDoc.doDocName;
                                if (names == String.Empty || names == null)
                                    names = @"б/н";
                                string series = helpDoc.doDocSeries;
                                if (series == String.Empty || series == null)
                                    series = @"б/н";
                                string numbers = helpDoc.doDocNum;
                                if (numbers == String.Empty || numbers == null)
                                    numbers = @"б/н"; //Номер документа
                                string issueorganames = helpDoc.doIssueOrgName;
                                if (issueorganames == String.Empty || issueorganames == null)
                                    issueorganames = @"н/н";

                                //Дата действия документа
                                string datedocss = String.Empty;
                                // DateTime.MinValue means an unset date and becomes an empty
                                // string. Set dates are written in yyyy-MM-dd form, and start,
                                // creation and update dates are handled the same way below.
                                if (helpDoc.doDocDate != DateTime.MinValue)
                                    datedocss = helpDoc.doDocDate.ToString("yyyy-MM-dd");

                                string startdate = String.Empty;
                                if (helpDoc.GetStartDate() != DateTime.MinValue)
                                    startdate = helpDoc.GetStartDate().ToString("yyyy-MM-dd");

                                //Дата создания документа
                                string datecr = String.Empty;
                                if (helpDoc.doDateCreate != DateTime.MinValue)
                                    datecr = helpDoc.doDateCreate.ToString("yyyy-MM-dd");

                                //Дата обновления документа
                                string dateup = String.Empty;
                                if (helpDoc.doDateUpdate != DateTime.MinValue)
                                    dateup = helpDoc.doDateUpdate.ToString("yyyy-MM-dd");

                                // A null scale becomes an empty string, and any other value passes
                                // through unchanged.
                                string scaledoc = helpDoc.doScaleDoc;
                                if (scaledoc == String.Empty || scaledoc == null)
                                    scaledoc = String.Empty;
                                // A document is written only when it is selected in frmRub and its
                                // Id matches helpDoc. An unselected document still sets
                                // haveChildren above, but not haveChildren1, so Documents is
                                // never appended empty.
                                foreach (usListDocMulti t1 in frmRub.SelectListDoc)
                                {
                                    // Doc is checked for null first, so Doc.Id is never read on a
                                    // row that has no document.
                                    if (t1.Doc != null)
                                        if (t1.SelectUse)
                                            if (t1.Doc.Id == helpDoc.Id)
                                            {
                                                haveChildren1 = true;
                                                // The code comes from the selected rubric item and
                                                // the page count from the selection, not from the
                                                // document itself. The link is the file chosen in
                                                // the selection and dest is the package directory.
                                                // The fixed 558403170000 is passed on unchanged.
                                                AddDocument(doc, nodeDocuments, "Document", t1.SelectItem.Code, names,
                                                    series, numbers, datedocss, startdate, issueorganames,
                                                    "558403170000",
                                                    t1.SelectCountPages.ToString(),
                                                    t1.SelectLink, dest, scaledoc, datecr, dateup, t1.Doc.Id, t1.Doc);
                                            }
                                }

                                #endregion
                            }
                        }
                        // The Documents element goes in only when some resolved document was
                        // written into it.
                        if (haveChildren1) nodeProvidingPassVellenixlNumbers.AppendChild(nodeDocuments);
                    }

                    // This append runs after Documents has been decided, so Documents, when
                    // present, is the last child of the section.
                    if (haveChildren) nodeContour.AppendChild(nodeProvidingPassVellenixlNumbers);
                }

                #endregion

                // Contours are added in the order of zc, each with any pass section already
                // attached.
                Node.AppendChild(nodeContour);
            }

            // Parent receives Contours even when zc is empty.
            Parent.AppendChild(Node);

            #endregion
        }


        /// <summary>
        /// Создание Раздела Контура, если контуры изменяются или добавляются.
        /// </summary>
        /// <param name="doc">XML-документ, куда производится запись.</param>
        /// <param name="Parent">Родительский XML-элемент.</param>
        /// <param name="zc">Массив контуров.</param>
        /// <param name="sourcezc">Массив контуров до добавления контура в раздел.</param>
        /// <param name="GUID">GUID отношения.</param>
        /// <param name="changeXY">Порядок координат.</param>
        /// <param name="obj">ОКС.</param>
        /// <param name="frmRub">Выбранные рубрики документов.</param>
        /// <param name="dest">директория с файлами электрон. образа заявления, помещаемая в пакет.</param>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID,
            bool changeXY, ALLObjectInfoItem obj, xmlMP.frmRubric frmRub, string dest)
        {
            #region eContours...

            // Three passes in a fixed order write every NewContour, then every ExistContour, then
            // the DeleteAllBorder elements, so the output order does not follow zc. Example: zc
            // numbers 1, 2, 3 and sourcezc numbers 2, 4 give NewContour for 1 and 3, ExistContour
            // for 2, and DeleteAllBorder for 4.
            Doc = doc;
            Node = Doc.CreateElement("Contours");

            foreach (geomContourItem contour in zc)
            {
                // isnew ends true when some source contour has the same cnNumberRecord, so the
                // branch below handles contours that are absent from sourcezc. sourcezc is walked
                // here without a null test, so it must not be null. Each contour is compared with
                // every source contour.
                bool isnew = false;
                foreach (geomContourItem record in sourcezc)
                {
                    if (record.cnNumberRecord == contour.cnNumberRecord) isnew = true;
                }
                if (!isnew)
                {
                    // New contours are identified by a Definition attribute taken from
                    // cnNumberViewParcelFull, not by a record number.
                    var nodeContour = Doc.CreateElement("NewContour");
                    AddAttribute(Doc, nodeContour, "Definition", contour.cnNumberViewParcelFull, false);
                    #region Контур - Площадь контура

                    var nodeArea = Doc.CreateElement("Area");
                    var nodeArea2 = Doc.CreateElement("Area");
                    var nodeUnit = Doc.CreateElement("Unit");
                    nodeUnit.InnerText = "055";
                    var nodeInaccuracy = Doc.CreateElement("Inaccuracy");
                    nodeArea2.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');
                    // An empty inaccuracy aborts here before any coordinates are built for this
                    // contour.
                    nodeInaccuracy.InnerText = contour.cnInaccuracy.ToString("0").Replace(',', '.');
                    if (nodeInaccuracy.InnerText == String.Empty)
                    {
                        MessageBox.Show(@"Отсутствует погрешность контура ");
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    nodeArea.AppendChild(nodeArea2);
                    nodeArea.AppendChild(nodeUnit);
                    nodeArea.AppendChild(nodeInaccuracy);
                    nodeContour.AppendChild(nodeArea);

                    #endregion

                    #region Контур - Координаты

                    // New contours always get coordinates, with the border and new-contour flags
                    // set and the trailing true.
                    eEntity_Spatial6 klk = new eEntity_Spatial6(Doc, nodeContour, contour, GUID, changeXY, true, true, obj, true);

                    #endregion

                    #region Контур - Обеспечен проход

                    // Only the three number types are written here, in the order VellenixlNumber,
                    // Definition, Other. No Documents part is built in this constructor.
                    var nodeProvidingPassVellenixlNumbers = doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool haveChildren = false;
                    var f = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.EXIST);
                    if (f.Length != 0)
                    {
                        haveChildren = true;

                        #region Кадастровые номера объекта недвижимости

                        foreach (AllProvidingPassVellenixlNumber record in f)
                        {
                            AddNode(doc, nodeProvidingPassVellenixlNumbers, "VellenixlNumber", record.Number, true);
                        }

                        #endregion
                    }
                    var y = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.DEFINE);
                    if (y.Length != 0)
                    {
                        haveChildren = true;

                        #region Условные кадастровые номера объекта недвижимости

                        foreach (AllProvidingPassVellenixlNumber record in y)
                        {
                            AddNode(doc, nodeProvidingPassVellenixlNumbers, "Definition", record.Number, true);
                        }

                        #endregion
                    }
                    var t = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.TEMP);
                    if (t.Length != 0)
                    {
                        haveChildren = true;

                        #region Временные кадастровые номера объекта недвижимости

                        foreach (AllProvidingPassVellenixlNumber record in t)
                        {
                            AddNode(doc, nodeProvidingPassVellenixlNumbers, "Other", record.Number, true);
                        }

                        #endregion
                    }
                    // The section is attached only when at least one number of any type was added.
                    if (haveChildren) nodeContour.AppendChild(nodeProvidingPassVellenixlNumbers);
                    Node.AppendChild(nodeContour);

                    #endregion
                }
            }

            // The second pass over zc uses the same matching and picks the contours that are found
            // in sourcezc.
            foreach (geomContourItem contour in zc)
            {
                bool isnew = false;
                foreach (geomContourItem record in sourcezc)
                {
                    if (record.cnNumberRecord == contour.cnNumberRecord) isnew = true;
                }
                if (isnew)
                {
                    var nodeContour = Doc.CreateElement("ExistContour");
                    // Existing contours are identified by their record number instead of a
                    // Definition.
                    AddAttribute(Doc, nodeContour, "NumberRecord", contour.cnNumberRecord, false);

                    #region Контур - Площадь контура

                    var nodeArea = Doc.CreateElement("Area");
                    var nodeArea2 = Doc.CreateElement("Area");
                    var nodeUnit = Doc.CreateElement("Unit");
                    nodeUnit.InnerText = "055";
                    var nodeInaccuracy = Doc.CreateElement("Inaccuracy");
                    nodeArea2.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');
                    nodeInaccuracy.InnerText = contour.cnInaccuracy.ToString("0").Replace(',', '.');
                    if (nodeInaccuracy.InnerText == String.Empty)
                    {
                        MessageBox.Show("Отсутствует погрешность контура ");
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    nodeArea.AppendChild(nodeArea2);
                    nodeArea.AppendChild(nodeUnit);
                    nodeArea.AppendChild(nodeInaccuracy);
                    nodeContour.AppendChild(nodeArea);

                    #endregion

                    #region Контур - Координаты

                    // Coordinates for existing contours use the shorter overload, with the border
                    // flag set and the new-contour flag cleared.
                    eEntity_Spatial6 klk = new eEntity_Spatial6(Doc, nodeContour, contour, GUID, changeXY, true, false, obj);

                    #endregion

                    Node.AppendChild(nodeContour);
                }
            }

            #region DeleteAllBorder

            // The third pass matches in the other direction: a source contour with no counterpart
            // in zc counts as removed.
            if (sourcezc != null)
                foreach (geomContourItem record in sourcezc)
                {
                    bool isnew = false;
                    foreach (geomContourItem contour in zc)
                    {
                        if (contour.cnNumberRecord == record.cnNumberRecord) isnew = true;
                    }
                    if (!isnew)
                    {
                        // A record number of - is skipped, so such source contours never produce
                        // DeleteAllBorder.
                        if (record.cnNumberRecord != "-")
                        {
                            var nodeContour = Doc.CreateElement("DeleteAllBorder");
                            AddAttribute(Doc, nodeContour, "NumberRecord", record.cnNumberRecord, false);
                            // The removed contour's old points are listed as OldOrdinate elements
                            // with two-decimal, dot-separated values.
                            geomPointItem[] r = record.Points;
                            foreach (geomPointItem point in r)
                            {
                                var nodeOrdinate = Doc.CreateElement("OldOrdinate");
                                // changeXY swaps the axes on output. Example: pntX=100.5 and
                                // pntY=200.25 give X=200.25, Y=100.50; without changeXY they give
                                // X=100.50, Y=200.25.
                                if (changeXY)
                                {
                                    AddAttribute(Doc, nodeOrdinate, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, nodeOrdinate, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, nodeOrdinate, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, nodeOrdinate, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                // NumGeopoint carries the stored point number with no formatting.
                                AddAttribute(Doc, nodeOrdinate, "NumGeopoint", point.pntNum, false);
                                nodeContour.AppendChild(nodeOrdinate);
                            }
                            Node.AppendChild(nodeContour);
                        }
                    }
                }

            #endregion

            // Contours goes to Parent even when all three passes wrote nothing, for example when
            // zc and sourcezc are both empty.
            Parent.AppendChild(Node);

            #endregion
        }

        /// <summary>
        /// Создание Раздела Контура, если контуры только изменяются.
        /// </summary>
        /// <param name="doc">XML-документ, куда производится запись.</param>
        /// <param name="Parent">Родительский XML-элемент.</param>
        /// <param name="zc">Массив контуров.</param>
        /// <param name="sourcezc">Массив контуров до добавления контура в раздел.</param>
        /// <param name="GUID">GUID отношения.</param>
        /// <param name="changeXY">Порядок координат.</param>
        /// <param name="part">Часть контура.</param>
        /// <param name="obj">ОКС.</param>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID,
            bool changeXY, bool part, ALLObjectInfoItem obj)
        {
            #region eContours...

            // Every contour in zc becomes a Contour element, whether or not it is in sourcezc.
            // Only its Number attribute and the flag given to eEntity_Spatial6 depend on the
            // match. No DeleteAllBorder entries are written.
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem contour in zc)
            {
                var nodeContour = Doc.CreateElement("Contour");
                // js records whether the record number occurs in sourcezc, which must not be null.
                // The initial isnew value is replaced in both branches below.
                bool isnew = true;
                bool js = false;
                foreach (geomContourItem record in sourcezc)
                {
                    if (record.cnNumberRecord == contour.cnNumberRecord) js = true;
                }
                // A contour not found in sourcezc is numbered by cnNumberViewParcel and treated as
                // new. A contour that is found keeps its record number and is treated as existing.
                if (!js)
                {
                    AddAttribute(Doc, nodeContour, "Number", contour.cnNumberViewParcel, false);
                    isnew = true;
                }
                else
                {
                    AddAttribute(Doc, nodeContour, "Number", contour.cnNumberRecord, false);
                    isnew = false;

                }
                #region Контур - Площадь контура

                var nodeArea = Doc.CreateElement("Area");
                var nodeArea2 = Doc.CreateElement("Area");
                var nodeUnit = Doc.CreateElement("Unit");
                nodeUnit.InnerText = "055";
                var nodeInaccuracy = Doc.CreateElement("Inaccuracy");
                // The area and inaccuracy are formatted exactly as in the other constructors, with
                // dots as separators.
                nodeArea2.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');
                nodeInaccuracy.InnerText = contour.cnInaccuracy.ToString("0").Replace(',', '.');
                if (nodeInaccuracy.InnerText == String.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                nodeArea.AppendChild(nodeArea2);
                nodeArea.AppendChild(nodeUnit);
                nodeArea.AppendChild(nodeInaccuracy);
                nodeContour.AppendChild(nodeArea);

                #endregion

                #region Контур - Координаты

                // isnew goes into the new-contour position and the border flag is false.
                eEntity_Spatial6 klk = new eEntity_Spatial6(Doc, nodeContour, contour, GUID, changeXY, false, isnew, obj);

                #endregion

                Node.AppendChild(nodeContour);
            }

            // Parent receives the Contours element after all contours are built.
            Parent.AppendChild(Node);

            #endregion
        }

        /// <summary>
        /// Создание Раздела Контура, если контуры только изменяются.
        /// </summary>
        /// <param name="doc">XML-документ, куда производится запись.</param>
        /// <param name="Parent">Родительский XML-элемент.</param>
        /// <param name="zc">Массив контуров.</param>
        /// <param name="sourcezc">Массив контуров до добавления контура в раздел.</param>
        /// <param name="GUID">GUID отношения.</param>
        /// <param name="changeXY">Порядок координат.</param>
        /// <param name="part">Часть контура.</param>
        /// <param name="obj">ОКС.</param>
        /// <param name="newordinate">Новые координаты</param>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID,
            bool changeXY, bool part, ALLObjectInfoItem obj,bool newordinate)
        {
            #region eContours...

            // Matches the previous constructor except that eEntity_Spatial6 gets a trailing true.
            // Numbering, Area and matching are the same.
            Doc = doc;
            Node = Doc.CreateElement("Contours");

            foreach (geomContourItem contour in zc)
            {
                var nodeContour = Doc.CreateElement("Contour");
                bool isnew = true;
                bool js = false;
                foreach (geomContourItem record in sourcezc)
                {
                    if (record.cnNumberRecord == contour.cnNumberRecord) js = true;
                }
                // The same rule as above: an unmatched contour uses cnNumberViewParcel, a matched
                // one its record number.
                if (!js)
                {
                    AddAttribute(Doc, nodeContour, "Number", contour.cnNumberViewParcel, false);
                    isnew = true;
                }
                else
                {
                    AddAttribute(Doc, nodeContour, "Number", contour.cnNumberRecord, false);
                    isnew = false;

                }

                #region Контур - Площадь контура

                var nodeArea = Doc.CreateElement("Area");
                var nodeArea2 = Doc.CreateElement("Area");
                var nodeUnit = Doc.CreateElement("Unit");
                nodeUnit.InnerText = "055";
                var nodeInaccuracy = Doc.CreateElement("Inaccuracy");
                nodeArea2.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');
                nodeInaccuracy.InnerText = contour.cnInaccuracy.ToString("0").Replace(',', '.');
                if (nodeInaccuracy.InnerText == String.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                nodeArea.AppendChild(nodeArea2);
                nodeArea.AppendChild(nodeUnit);
                nodeArea.AppendChild(nodeInaccuracy);
                nodeContour.AppendChild(nodeArea);

                #endregion

                #region Контур - Координаты

                // The trailing true is a constant, and the border flag stays false as in the
                // previous constructor.
                eEntity_Spatial6 klk = new eEntity_Spatial6(Doc, nodeContour, contour, GUID, changeXY, false, isnew, obj, true);

                #endregion

                Node.AppendChild(nodeContour);
            }

            Parent.AppendChild(Node);

            #endregion
        }

        /// <summary>
        /// Создание Раздела Контура, если изменяется площадь контура.
        /// </summary>
        /// <param name="doc">XML-документ, куда производится запись.</param>
        /// <param name="Parent">Родительский XML-элемент.</param>
        /// <param name="zc">Массив контуров.</param>
        /// <param name="sourcezc">Массив контуров до добавления контура в раздел.</param>
        /// <param name="GUID">GUID отношения.</param>
        /// <param name="changeXY">Порядок координат.</param>
        /// <param name="obj">ОКС.</param>
        /// <param name="frmRub">Выбранные рубрики документов.</param>
        /// <param name="dest">директория с файлами электрон. образа заявления, помещаемая в пакет.</param>
        /// <param name="oks">ОКС.</param>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID,
            bool changeXY, ALLObjectInfoItem obj, xmlMP.frmRubric frmRub, string dest, bool oks)
        {
            #region eContours...

            // Works like the add-or-change constructor, writing NewContour, ExistContour and
            // DeleteAllBorder in that order. No Area or ProvidingPassVellenixlNumbers sections are
            // written, so everything under a contour comes from eEntity_Spatial6.
            Doc = doc;
            Node = Doc.CreateElement("Contours");

            foreach (geomContourItem contour in zc)
            {
                bool isnew = false;
                // As before, isnew ends true when a source contour has the same record number, and
                // sourcezc must not be null here.
                foreach (geomContourItem record in sourcezc)
                {
                    if (record.cnNumberRecord == contour.cnNumberRecord) isnew = true;
                }
                if (!isnew)
                {
                    var nodeContour = Doc.CreateElement("NewContour");
                    AddAttribute(Doc, nodeContour, "Definition", contour.cnNumberViewParcelFull, false);

                    #region Контур - Координаты

                    // New contours use the overload with two trailing true values after the border
                    // and new-contour flags.
                    eEntity_Spatial6 klk = new eEntity_Spatial6(Doc, nodeContour, contour, GUID, changeXY, true, true, obj, true, true);

                    #endregion

                    Node.AppendChild(nodeContour);
                }
            }
            foreach (geomContourItem contour in zc)
            {
                bool isnew = false;
                foreach (geomContourItem record in sourcezc)
                {
                    if (record.cnNumberRecord == contour.cnNumberRecord) isnew = true;
                }
                if (isnew)
                {
                    var nodeContour = Doc.CreateElement("ExistContour");
                    AddAttribute(Doc, nodeContour, "NumberRecord", contour.cnNumberRecord, false);

                    #region Контур - Координаты

                    // Existing contours use a different eEntity_Spatial6 overload that takes obj
                    // and a null ahead of GUID and changeXY, with both trailing flags false.
                    eEntity_Spatial6 klk = new eEntity_Spatial6(Doc, nodeContour, contour, obj, null,GUID,changeXY, false, false);

                    #endregion

                    Node.AppendChild(nodeContour);
                }
            }

            #region DeleteAllBorder

            // Removed contours are handled as in the add-or-change constructor: each source
            // contour missing from zc, except record number -, gives a DeleteAllBorder with its
            // old points.
            if (sourcezc != null)
                foreach (geomContourItem record in sourcezc)
                {
                    bool isnew = false;
                    foreach (geomContourItem contour in zc)
                    {
                        if (contour.cnNumberRecord == record.cnNumberRecord) isnew = true;
                    }
                    if (!isnew)
                    {
                        if (record.cnNumberRecord != "-")
                        {
                            var nodeContour = Doc.CreateElement("DeleteAllBorder");
                            AddAttribute(Doc, nodeContour, "NumberRecord", record.cnNumberRecord, false);
                            geomPointItem[] r = record.Points;
                            foreach (geomPointItem point in r)
                            {
                                var nodeOrdinate = Doc.CreateElement("OldOrdinate");
                                // The same axis swap as above: with changeXY, pntY is written as X
                                // and pntX as Y.
                                if (changeXY)
                                {
                                    AddAttribute(Doc, nodeOrdinate, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, nodeOrdinate, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, nodeOrdinate, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, nodeOrdinate, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                AddAttribute(Doc, nodeOrdinate, "NumGeopoint", point.pntNum, false);
                                nodeContour.AppendChild(nodeOrdinate);
                            }
                            Node.AppendChild(nodeContour);
                        }
                    }
                }

            #endregion

            // Parent receives Contours even when no element was added.
            Parent.AppendChild(Node);

            #endregion
        }
    }
}
