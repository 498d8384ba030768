/*
 * Builds the "Contours" part of an XML package from arrays of parcel contours, with one
 * constructor for each way a parcel can be formed or changed. Each constructor stores the target
 * XmlDocument in Doc and creates a fresh "Contours" element in Node. It then adds one child
 * element per contour, with its number attribute and usually an Area block, and hands the
 * contour's geometry to eEntity_Spatial6. Node is appended to Parent only after every contour is
 * built, so an exception part-way leaves Parent untouched. Where a contour carries linked numbers
 * and documents, their records are looked up and written out. AddInputData writes a document
 * description and copies its attached file, plus any signature file, into the output folder.
 */
using System;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlMP9_R03
{
    public class eContours6: BaseXML9
    {
        /// <summary>
        /// Builds one element named TAGName with the document's fields as child elements and
        /// appends it to parent. Children go in a fixed order: CodeDocument, Name, Series, Number,
        /// Date, IssueOrgan, AppliedFilePDF. Date is omitted when empty, and AppliedFilePDF is
        /// omitted when link is empty. When link names an existing file, that file is copied into
        /// the dest folder, and the XML refers to it by a name built below.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string TAGName, string Code, string Name, string Series, string Number,
       string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            //вставляем данные по входящему документу
            XmlNode inputDate = doc.CreateElement(TAGName);
            //код документа
            XmlNode InCodeNode = doc.CreateElement("CodeDocument");
            InCodeNode.InnerText = Code;
            XmlNode InNameNode = doc.CreateElement("Name");
            InNameNode.InnerText = Name;
            XmlNode InSeriesNode = doc.CreateElement("Series");
            InSeriesNode.InnerText = Series;
            XmlNode InNumberNode = doc.CreateElement("Number");
            InNumberNode.InnerText = Number;
            XmlNode InDateNode = doc.CreateElement("Date");
            InDateNode.InnerText = Date;
            XmlNode InIssueOrganNode = doc.CreateElement("IssueOrgan");
            InIssueOrganNode.InnerText = IssueOrgan;
            XmlNode AppliedFilePDFNode = doc.CreateElement("AppliedFilePDF");
            // An empty link skips all file handling, and AppliedFilePDF is not appended further
            // down.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The path is split on backslashes to get the bare file name, and the name is
                    // split on dots to get the extension. For example, link "C:\docs\plan.pdf"
                    // with docid 42 gives ln's last item "plan.pdf", le's last item "pdf", and
                    // Filname "pfile42.pdf". A name with no dot, such as "scan", keeps the whole
                    // name as the extension: "pfile42.scan".
                    string[] ln = link.Split(new char[] { '\\' });
                    string[] le = ln[ln.Length - 1].Split(new char[] { '.' });
                    string Filname = "pfile" + docid.ToString() + "." + le[le.Length - 1];
                    // When doECP is false, the original file name is kept in place of the pfile
                    // name. Only in this branch is a sibling ".sig" file carried along.
                    if (!docum.doECP)
                    {
                        Filname = ln[ln.Length - 1];
                        // Both files are read in full and compared byte by byte. With "plan.pdf"
                        // already in dest holding other content and docid 42, the name becomes
                        // "42_plan.pdf". If the content is identical, the name stays, so later the
                        // copy is skipped and both entries share one file.
                        if (System.IO.File.Exists(dest + "\\" + Filname) && !System.IO.File.ReadAllBytes(dest + "\\" + Filname).SequenceEqual(System.IO.File.ReadAllBytes(link)))
                            Filname = docid.ToString() + "_" + Filname;
                        // The signature is copied under the final Filname plus ".sig", so it
                        // follows any docid prefix. A signature already in dest under that name is
                        // left as it is.
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            if (!System.IO.File.Exists(dest + "\\" + Filname + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + Filname + ".sig", true);
                        }
                    }
                    // A file of the same name and content already in dest is not copied again.
                    // When other content holds that name, the document id was put in front of
                    // the name above, so each XML entry points to its own file.
                    if (!System.IO.File.Exists(dest + "\\" + Filname))
                        System.IO.File.Copy(link, dest + "\\" + Filname, true);
                    // Kind is set to the fixed value "01". Name records the copied file relative
                    // to the package, as the Requests_GZK_Realty folder joined with the final
                    // Filname.
                    AddAttribute(doc, AppliedFilePDFNode, "Kind", "01", false);
                    AddAttribute(doc, AppliedFilePDFNode, "Name", "Requests_GZK_Realty\\" + Filname, false);
                }
                else
                {
                    // A missing source file only shows an error box and does not stop processing.
                    // Because link is not empty, the AppliedFilePDF element is still appended
                    // below, without attributes.
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

            }
            // Code, Name, Series, Number and IssueOrgan are appended even when their text is
            // empty.
            inputDate.AppendChild(InCodeNode);
            inputDate.AppendChild(InNameNode);
            inputDate.AppendChild(InSeriesNode);
            inputDate.AppendChild(InNumberNode);
            if (Date != string.Empty)
                inputDate.AppendChild(InDateNode);
            inputDate.AppendChild(InIssueOrganNode);
            if (link != string.Empty)
                inputDate.AppendChild(AppliedFilePDFNode);
            parent.AppendChild(inputDate);

        }
        /// <summary>
        /// Создание реквизита Контур в случае создания ЗУ из новых контуров
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc,string GUID, bool changeXY,
            bool border, bool point, string caption, string attrib, bool numpp, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objForZone,
            xmlMP.frmRubric frmRub, string dest, bool nnew)
        {
            // Used when a parcel is made from new contours. Each contour becomes an element named
            // caption, whose attribute attrib holds its number. It gets an Area block and, when
            // point is set, its geometry.
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            int i = 1;
            foreach (geomContourItem item in zc)
            {
                XmlNode Contour = Doc.CreateElement(caption);
                // numpp selects the contour's record number; otherwise its short parcel view
                // number is used.
                if (numpp)
                {
                    AddAttribute(Doc, Contour, attrib, item.cnNumberRecord, false);
                }
                else
                {
                    AddAttribute(Doc, Contour, attrib, item.cnNumberViewParcel, false);
                }
                i++;

                XmlNode Area = Doc.CreateElement("Area");
                XmlNode AreaValue = Doc.CreateElement("Area");
                XmlNode Unit = Doc.CreateElement("Unit");
                // Every Area block in this class writes the fixed unit code 055 next to the value.
                Unit.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                // Values are formatted with two decimals, and any comma decimal separator from the
                // current culture is turned into a dot. For example, an area of 1234.567 becomes
                // "1234.57" whatever the culture.
                AreaValue.InnerText = item.cnArea.ToString("0.00").Replace(',', '.');
                Inaccuracy.InnerText = item.cnInaccuracy.ToString("0.00").Replace(',', '.');
                // If the inaccuracy text is empty, the user is told and an ArgumentException stops
                // the whole package. Node has not yet been attached to Parent at this point.
                if (Inaccuracy.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                    
                Area.AppendChild(AreaValue);
                Area.AppendChild(Unit);
                Area.AppendChild(Inaccuracy);
                Contour.AppendChild(Area);
                
                // When point is false, the contour element carries only its number and Area, with
                // no spatial description.
                if (point)
                {
                    // This call passes objForZone and a trailing true, unlike the other overloads.
                    new eEntity_Spatial6(Doc, Contour, item, GUID, changeXY, border, newcontur, obj, objForZone,true);
                }
                Node.AppendChild(Contour);
            }

            // An empty zc still appends an empty Contours element to Parent.
            Parent.AppendChild(Node);
        }
       /// <summary>
       /// Создание реквизитов "Записи о частях земельного участка" введенного участка
       /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY,
            bool border, bool point, string caption, string attrib, bool numpp, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objcoord,
            xmlMP.frmRubric frmRub, string dest)
        {
            // Used for the contours of an entered parcel. It builds the same per-contour elements
            // as the first overload, but the non-numpp number comes from cnNumberViewParcelFull.
            // NewContour elements also get a block of linked numbers and documents.
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            int i = 1;
            foreach (geomContourItem item in zc)
            {
                XmlNode Contour = Doc.CreateElement(caption);
                if (numpp)
                {
                    AddAttribute(Doc, Contour, attrib, item.cnNumberRecord, false);
                }
                else
                {
                    AddAttribute(Doc, Contour, attrib, item.cnNumberViewParcelFull, false);
                }
                i++;

                XmlNode Area = Doc.CreateElement("Area");
                XmlNode AreaValue = Doc.CreateElement("Area");
                XmlNode Unit = Doc.CreateElement("Unit");
                Unit.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                AreaValue.InnerText = item.cnArea.ToString("0.00").Replace(',', '.');
                Inaccuracy.InnerText = item.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (Inaccuracy.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                    
                Area.AppendChild(AreaValue);
                Area.AppendChild(Unit);
                Area.AppendChild(Inaccuracy);
                Contour.AppendChild(Area);
                if (point)
                {
                    // Only NewContour captions use the overload ending in true. Other captions
                    // pass objcoord instead, and only NewContour gets the
                    // ProvidingPassVellenixlNumbers block below.
                    if (caption == "NewContour")
                    {
                        new eEntity_Spatial6(Doc, Contour, item, GUID, changeXY, border, newcontur, obj, true);
                    }
                    else
                    {
                        new eEntity_Spatial6(Doc, Contour, item, GUID, changeXY, border, newcontur, obj, objcoord);
                    }
                    
                }

                if (caption == "NewContour")
                {
                    // This element is filled from database records for the pair obj.Id and
                    // item.Id. It is attached to the contour only if at least one record was
                    // found.
                    XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool addNodePPCN = false;
                    // Vellenixl numbers, other definitions and other designations are written in
                    // this fixed order, each as its own element type.
                    var PPCN_KN = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.KN);
                    // KN records become VellenixlNumber children, VU records become Definition,
                    // and ODD records become Other. Any non-empty group marks the block for
                    // attaching.
                    if (PPCN_KN.Length != 0)
                    {
                        addNodePPCN = true;
                        foreach (var dd in PPCN_KN)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", dd.Number, true);
                        }
                    }
                    var PPCN_VU = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.VU);
                    if (PPCN_VU.Length != 0)
                    {
                        addNodePPCN = true;
                        foreach (var dd in PPCN_VU)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", dd.Number, true);
                        }
                    }
                    var PPCN_ODD = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.ODD);
                    if (PPCN_ODD.Length != 0)
                    {
                        addNodePPCN = true;
                        foreach (var dd in PPCN_ODD)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", dd.Number, true);
                        }
                    }
                    // Document records point to documents by Id_Doc. A Documents element is
                    // written only for those the user selected in frmRub.
                    var PPCN_Doc = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.Document);
                    if (PPCN_Doc.Length != 0)
                    {
                        XmlNode Documents = Doc.CreateElement("Documents");
                        bool addNodeDocs = false;
                        foreach (var dd in PPCN_Doc)
                        {
                            // Documents are looked up within obj.FileParent. An id with no
                            // matching document is skipped without error.
                            ALLDocInfoItem docc = ALLDocInfoItem.GetDoc(obj.FileParent, dd.Id_Doc);
                            if (docc != null)
                            {
                                // A found document marks the linked-numbers block for attaching
                                // even when it is not selected below. In that case the block is
                                // attached without a Documents child.
                                addNodePPCN = true;
                                string Name = docc.doDocName;
                                // Empty or null name, series and number are written as the
                                // placeholder "б/н", and an empty or null issuing body as "н/н".
                                if (Name == string.Empty || Name == null) Name = "б/н";
                                string Series = docc.doDocSeries;
                                if (Series == string.Empty || Series == null) Series = "б/н";
                                string Number = docc.doDocNum;
                                if (Number == string.Empty || Number == null) Number = "б/н";
                                string IssueOrgan = docc.doIssueOrgName;
                                if (IssueOrgan == string.Empty || IssueOrgan == null) IssueOrgan = "н/н";
                                string datedoc = string.Empty;
                                // DateTime.MinValue stands for "no date" and becomes an empty
                                // string. Other dates are written as yyyy-MM-dd, for example
                                // 2015-03-07.
                                if (docc.doDocDate != DateTime.MinValue) datedoc = docc.doDocDate.ToString("yyyy-MM-dd");
                                string datestart = string.Empty;
                                if (docc.GetStartDate() != DateTime.MinValue) datestart = docc.GetStartDate().ToString("yyyy-MM-dd");
                                string datecreate = string.Empty;
                                if (docc.doDateCreate != DateTime.MinValue) datecreate = docc.doDateCreate.ToString("yyyy-MM-dd");
                                string dateupdate = string.Empty;
                                if (docc.doDateUpdate != DateTime.MinValue) dateupdate = docc.doDateUpdate.ToString("yyyy-MM-dd");
                                string doScaleDoc = docc.doScaleDoc;
                                if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;
                                // Each selection entry with a document, SelectUse set and the same
                                // Id adds one Document element. If two entries match the same
                                // document, two elements are written.
                                foreach (var dl in frmRub.SelectListDoc)
                                {
                                    if (dl.Doc != null)
                                    {
                                        if (dl.SelectUse && dl.Doc.Id == docc.Id)
                                        {
                                            addNodeDocs = true;
                                            // The arguments follow the same order as
                                            // AddInputData's parameters. They pass the user's
                                            // chosen code, page count and file link, the output
                                            // folder and the document itself.
                                            AddDocument(doc, Documents, "Document", dl.SelectItem.Code, Name, Series, Number, datedoc, datestart, IssueOrgan,
                                        "558403170000", dl.SelectCountPages.ToString(), dl.SelectLink, dest, doScaleDoc, datecreate, dateupdate, dl.Doc.Id, dl.Doc);

                                        }
                                    }
                                }
                            }
                        }
                        // Documents is attached only when at least one selected document matched.
                        if (addNodeDocs) ProvidingPassVellenixlNumbers.AppendChild(Documents);
                    }
                    if (addNodePPCN) Contour.AppendChild(ProvidingPassVellenixlNumbers);
                }
                Node.AppendChild(Contour);
            }

            Parent.AppendChild(Node);
        }
        
        /// <summary>
        /// Создание реквизитов "Записи о частях земельного участка" измененного участка
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY,
            ALLObjectInfoItem obj, ALLObjectInfoItem objcoord, xmlMP.frmRubric frmRub, string dest)
        {
            // Used for a changed parcel, comparing current contours zc with the source contours
            // sourcezc by cnNumberRecord. The output comes in three groups in this order:
            // NewContour for contours absent from the source, ExistContour for those present in
            // both, and DeleteAllBorder for source contours no longer present. Example: zc records
            // {1, 3} and source records {1, 2} give NewContour 3, ExistContour 1, then
            // DeleteAllBorder 2.
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem item in zc)
            {
                bool newcontur = false;
                // A null sourcezc is treated as empty. Every contour then becomes a NewContour and
                // nothing is deleted.
                foreach (geomContourItem sitem in sourcezc ?? new geomContourItem[0])
                {
                    if (sitem.cnNumberRecord == item.cnNumberRecord) newcontur = true;
                }
                // The flag is set when a source contour has the same record number, so this branch
                // handles contours with no match.
                if (!newcontur)
                {
                    XmlNode Contour = Doc.CreateElement("NewContour");
                    // New contours are identified by the full parcel view number in a Definition
                    // attribute, not by record number.
                    AddAttribute(Doc, Contour, "Definition", item.cnNumberViewParcelFull, false);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode AreaValue = Doc.CreateElement("Area");
                    XmlNode Unit = Doc.CreateElement("Unit");
                    Unit.InnerText = "055";
                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    AreaValue.InnerText = item.cnArea.ToString("0.00").Replace(',', '.');
                    Inaccuracy.InnerText = item.cnInaccuracy.ToString("0.00").Replace(',', '.');
                    if (Inaccuracy.InnerText == string.Empty)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                        throw new ArgumentException("Формирование пакета прервано.");
                    }

                    Area.AppendChild(AreaValue);
                    Area.AppendChild(Unit);
                    Area.AppendChild(Inaccuracy);
                    Contour.AppendChild(Area);
                    // Geometry for a new contour is written with both border and new-contour flags
                    // set.
                    new eEntity_Spatial6(Doc, Contour, item, GUID, changeXY, true, true, obj, true);
                    // This linked-numbers and documents block works the same way as in the
                    // previous overload.
                    XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool addNodePPCN = false;
                    var PPCN_KN = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.KN);
                    if (PPCN_KN.Length != 0)
                    {
                        addNodePPCN = true;
                        foreach (var dd in PPCN_KN)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", dd.Number, true);
                        }
                    }
                    var PPCN_VU = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.VU);
                    if (PPCN_VU.Length != 0)
                    {
                        addNodePPCN = true;
                        foreach (var dd in PPCN_VU)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", dd.Number, true);
                        }
                    }
                    var PPCN_ODD = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.ODD);
                    if (PPCN_ODD.Length != 0)
                    {
                        addNodePPCN = true;
                        foreach (var dd in PPCN_ODD)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", dd.Number, true);
                        }
                    }
                    var PPCN_Doc = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.Document);
                    if (PPCN_Doc.Length != 0)
                    {
                        XmlNode Documents = Doc.CreateElement("Documents");
                        bool addNodeDocs = false;
                        foreach (var dd in PPCN_Doc)
                        {
                            // A document id that does not resolve in obj.FileParent is skipped.
                            ALLDocInfoItem docc = ALLDocInfoItem.GetDoc(obj.FileParent, dd.Id_Doc);
                            if (docc != null)
                            {
                                addNodePPCN = true;
                                string Name = docc.doDocName;
                                if (Name == string.Empty || Name == null) Name = "б/н";
                                string Series = docc.doDocSeries;
                                if (Series == string.Empty || Series == null) Series = "б/н";
                                string Number = docc.doDocNum;
                                if (Number == string.Empty || Number == null) Number = "б/н";
                                string IssueOrgan = docc.doIssueOrgName;
                                if (IssueOrgan == string.Empty || IssueOrgan == null) IssueOrgan = "н/н";
                                string datedoc = string.Empty;
                                if (docc.doDocDate != DateTime.MinValue) datedoc = docc.doDocDate.ToString("yyyy-MM-dd");
                                string datestart = string.Empty;
                                if (docc.GetStartDate() != DateTime.MinValue) datestart = docc.GetStartDate().ToString("yyyy-MM-dd");
                                string datecreate = string.Empty;
                                if (docc.doDateCreate != DateTime.MinValue) datecreate = docc.doDateCreate.ToString("yyyy-MM-dd");
                                string dateupdate = string.Empty;
                                if (docc.doDateUpdate != DateTime.MinValue) dateupdate = docc.doDateUpdate.ToString("yyyy-MM-dd");
                                string doScaleDoc = docc.doScaleDoc;
                                if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;
                                // Only selected entries whose document Id matches add a Document
                                // element.
                                foreach (var dl in frmRub.SelectListDoc)
                                {
                                    if (dl.Doc != null)
                                    {
                                        if (dl.SelectUse && dl.Doc.Id == docc.Id)
                                        {
                                            addNodeDocs = true;
                                            AddDocument(doc, Documents, "Document", dl.SelectItem.Code, Name, Series, Number, datedoc, datestart, IssueOrgan,
                                        "558403170000", dl.SelectCountPages.ToString(), dl.SelectLink, dest, doScaleDoc, datecreate, dateupdate, dl.Doc.Id, dl.Doc);

                                        }
                                    }
                                }
                            }
                        }
                        if (addNodeDocs) ProvidingPassVellenixlNumbers.AppendChild(Documents);
                    }
                    // The NewContour element is appended here, inside the branch, so matched
                    // contours add nothing in this pass.
                    if (addNodePPCN) Contour.AppendChild(ProvidingPassVellenixlNumbers);
                    Node.AppendChild(Contour);
                }
            }
            // This second pass over zc writes matched contours after all new ones, which keeps the
            // group order.
            foreach (geomContourItem item in zc)
            {
                bool existcontur = false;
                foreach (geomContourItem sitem in sourcezc ?? new geomContourItem[0])
                {
                    if (sitem.cnNumberRecord == item.cnNumberRecord) existcontur = true;
                }
                if (existcontur)
                {
                    XmlNode Contour = Doc.CreateElement("ExistContour");
                    // Existing contours are identified by record number. Their geometry uses
                    // objcoord with the new-contour flag cleared.
                    AddAttribute(Doc, Contour, "NumberRecord", item.cnNumberRecord, false);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode AreaValue = Doc.CreateElement("Area");
                    XmlNode Unit = Doc.CreateElement("Unit");
                    Unit.InnerText = "055";
                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    AreaValue.InnerText = item.cnArea.ToString("0.00").Replace(',', '.');
                    Inaccuracy.InnerText = item.cnInaccuracy.ToString("0.00").Replace(',', '.');
                    if (Inaccuracy.InnerText == string.Empty)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                        throw new ArgumentException("Формирование пакета прервано.");
                    }

                    Area.AppendChild(AreaValue);
                    Area.AppendChild(Unit);
                    Area.AppendChild(Inaccuracy);
                    Contour.AppendChild(Area);
                    new eEntity_Spatial6(Doc, Contour, item, GUID, changeXY, true, false, obj, objcoord);
                    Node.AppendChild(Contour);
                }
            }
            // Source contours missing from zc are written as deletions. This pass runs only when
            // sourcezc is not null.
            if (sourcezc != null)
            {
                foreach (geomContourItem item in sourcezc)
                {
                    bool deletecontur = false;
                    foreach (geomContourItem zitem in zc)
                    {
                        if (zitem.cnNumberRecord == item.cnNumberRecord) deletecontur = true;
                    }
                    if (!deletecontur)
                    {
                        // Source contours whose record number is "-" are never written as
                        // deletions.
                        if (item.cnNumberRecord != "-")
                        {
                            XmlNode Contour = Doc.CreateElement("DeleteAllBorder");
                            AddAttribute(Doc, Contour, "NumberRecord", item.cnNumberRecord, false);
                            // Each deleted contour lists its old points as OldOrdinate elements
                            // with their geopoint numbers, and no spatial description is built.
                            geomPointItem[] itps = item.Points;

                            //удаляем контур с таким номером записи
                            foreach (geomPointItem itp in itps)
                            {
                                XmlNode opElement = Doc.CreateElement("OldOrdinate");
                                // changeXY swaps the axes on output. For example, pntX 100.5 and
                                // pntY 200.25 give X="200.25" and Y="100.50".
                                if (changeXY)
                                {
                                    AddAttribute(Doc, opElement, "X", itp.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, opElement, "Y", itp.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, opElement, "X", itp.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, opElement, "Y", itp.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                AddAttribute(Doc, opElement, "NumGeopoint", itp.pntNum, false);
                                Contour.AppendChild(opElement);
                            }
                            Node.AppendChild(Contour);
                        }
                    }
                }
            }


            // All three groups have been added at this point, so Contours is attached last.
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Создание реквизитов "Записи о частях земельного участка" для вновь созданного или измененного объекта  (Корректировка,Раздел, Объединение,перераспределение)
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, bool part,
            ALLObjectInfoItem obj, ALLObjectInfoItem objcoord)
        {
            // Writes every contour of zc as a "Contour" element with a Number attribute, an Area
            // block and geometry taken from objcoord. sourcezc must not be null here, because the
            // loop over it throws NullReferenceException.
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem item in zc)
            {
                XmlNode Contour = Doc.CreateElement("Contour");
                bool isCoord = true;
                bool newcontur = false;
                foreach (geomContourItem sitem in sourcezc)
                {
                    if (sitem.cnNumberRecord == item.cnNumberRecord) newcontur = true;
                }
                // With no source match, the contour takes its parcel view number and geometry is
                // written with the coordinate flag set. A matched contour keeps its record number
                // and has the flag cleared.
                if (!newcontur)
                {
                    AddAttribute(Doc, Contour, "Number", item.cnNumberViewParcel, false);
                    isCoord = true;
                }
                else
                {
                    AddAttribute(Doc, Contour, "Number", item.cnNumberRecord, false);
                    isCoord = false;
                }

                XmlNode Area = Doc.CreateElement("Area");
                XmlNode AreaValue = Doc.CreateElement("Area");
                XmlNode Unit = Doc.CreateElement("Unit");
                Unit.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                AreaValue.InnerText = item.cnArea.ToString("0.00").Replace(',', '.');
                Inaccuracy.InnerText = item.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (Inaccuracy.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }

                Area.AppendChild(AreaValue);
                Area.AppendChild(Unit);
                Area.AppendChild(Inaccuracy);
                Contour.AppendChild(Area);
                // The border flag is always false in this overload, and isCoord passes on the
                // match result.
                new eEntity_Spatial6(Doc, Contour, item, GUID, changeXY, false, isCoord, obj, objcoord);
               
                
                Node.AppendChild(Contour);
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Создание реквизитов "Записи о частях земельного участка" для вновь созданного или измененного объекта  (Корректировка,Раздел, Объединение,перераспределение,Образование)
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, bool part,
            ALLObjectInfoItem obj, bool newordinate)
        {
            // Same as the previous overload, except that geometry is built with the overload that
            // takes obj and a trailing true instead of objcoord. sourcezc must not be null.
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem item in zc)
            {
                XmlNode Contour = Doc.CreateElement("Contour");
                bool isCoord = true;
                bool newcontur = false;
                foreach (geomContourItem sitem in sourcezc)
                {
                    if (sitem.cnNumberRecord == item.cnNumberRecord) newcontur = true;
                }
                if (!newcontur)
                {
                    AddAttribute(Doc, Contour, "Number", item.cnNumberViewParcel, false);
                    isCoord = true;
                }
                else
                {
                    AddAttribute(Doc, Contour, "Number", item.cnNumberRecord, false);
                    isCoord = false;
                }

                XmlNode Area = Doc.CreateElement("Area");
                XmlNode AreaValue = Doc.CreateElement("Area");
                XmlNode Unit = Doc.CreateElement("Unit");
                Unit.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                AreaValue.InnerText = item.cnArea.ToString("0.00").Replace(',', '.');
                Inaccuracy.InnerText = item.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (Inaccuracy.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }

                Area.AppendChild(AreaValue);
                Area.AppendChild(Unit);
                Area.AppendChild(Inaccuracy);
                Contour.AppendChild(Area);
                // isCoord reaches eEntity_Spatial6 here, so a matched contour gets its geometry
                // with the coordinate flag cleared.
                new eEntity_Spatial6(Doc, Contour, item, GUID, changeXY, false, isCoord, obj, true);
                
                

                Node.AppendChild(Contour);
            }
            Parent.AppendChild(Node);
        }
        /// <summary>
        /// Создание реквизитов "Записи о частях земельного участка" для вновь созданного или измененного объекта  (Образование из ЗУ)
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, bool part,
            ALLObjectInfoItem obj, ALLObjectInfoItem objcoord, bool exparcel)
        {
            // Used for a parcel formed from another parcel. Each contour gets only its Number
            // attribute and geometry, with no Area block. sourcezc must not be null.
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem item in zc)
            {
                XmlNode Contour = Doc.CreateElement("Contour");
                bool isCoord = true;
                bool oldcontur = false;
                foreach (geomContourItem sitem in sourcezc)
                {
                    if (sitem.cnNumberRecord == item.cnNumberRecord) oldcontur = true;
                }
                // Contours absent from sourcezc are numbered by parcel view number, and matched
                // ones keep their record number.
                if (!oldcontur)
                {
                    AddAttribute(Doc, Contour, "Number", item.cnNumberViewParcel, false);
                    isCoord = true;
                }
                else
                {
                    AddAttribute(Doc, Contour, "Number", item.cnNumberRecord, false);
                    isCoord = false;
                }
                // Geometry is always built with both flags false, objcoord and a trailing true,
                // whichever number was chosen above.
                new eEntity_Spatial6(Doc, Contour, item, GUID, changeXY, false, false, obj, objcoord,true);
               
                Node.AppendChild(Contour);
            }
            Parent.AppendChild(Node);
        }
    }
}
