/*
 * Builds one SubParcels XML section for each land object, holding only its new parts, each with
 * area, encumbrance, attached documents and geometry. The constructor does all the work. For each
 * object it looks up the plot by zuVellenixlNumber, drops parts whose partNumberRecord also
 * appears on that plot, and writes a NewSubParcel for each part that is left. Documents are tied
 * to a part by comparing a text built from each file document with the part's dopDocument, and
 * then only when that document is ticked in frmRub.SelectListDoc. AddInputData then writes the
 * Document element and copies the document's file into dest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using System.Windows.Forms;

namespace xmlKPT2
{
        /// <summary>
        /// Writes only the new parts of each object; parts whose record number is found among the
        /// plot parts are skipped rather than written as existing.
        /// </summary>
        public class eNewSubParcel6 : BaseXML6
        {
                /// <summary>
                /// Works the same way as the document writer in ePartionSubParcel6; both are copies
                /// and are kept separately.
                /// </summary>
                public void AddInputData(XmlDocument doc, XmlNode parent, String Code, String Name, String Series, String Number, String Date,
                    String startdate, string IssueOrgan, String Kind, String Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
                {
                        // Every child element is created up front but appended below in a fixed
                        // order: CodeDocument, Name, Series, Number, Date, IssueOrgan,
                        // AppliedFilePDF. Date is left out when it is empty, and AppliedFilePDF is
                        // left out when link is empty.
                        XmlNode xDocument = doc.CreateElement("Document");
                        XmlNode xCodeDocument = doc.CreateElement("CodeDocument");
                        xCodeDocument.InnerText = Code;
                        XmlNode xName = doc.CreateElement("Name");
                        xName.InnerText = Name;
                        XmlNode xSeries = doc.CreateElement("Series");
                        xSeries.InnerText = Series;
                        XmlNode xNumber = doc.CreateElement("Number");
                        xNumber.InnerText = Number;
                        XmlNode xDate = doc.CreateElement("Date");
                        xDate.InnerText = Date;
                        XmlNode xIssueOrgan = doc.CreateElement("IssueOrgan");
                        xIssueOrgan.InnerText = IssueOrgan;
                        XmlNode xAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
                        // An empty link leaves out the attachment; a missing file only shows a
                        // message and leaves the element without attributes.
                        if (link != string.Empty)
                        {
                                if (System.IO.File.Exists(link))
                                {
                                        // The path is split on backslashes only, so the last piece
                                        // is the file name. For example, "C:\docs\plan.scan.pdf"
                                        // gives "plan.scan.pdf", and splitting that on '.' leaves
                                        // "pdf" as the last piece, so docid 42 yields
                                        // "pfile42.pdf".
                                        string[] arrNameRim = link.Split('\\');
                                        string[] arrExQu = arrNameRim[arrNameRim.Length - 1].Split('.');
                                        // Renames to "pfile" plus the id and the last extension;
                                        // doECP being false keeps the original name and copies a
                                        // ".sig" beside it.
                                        string filenew = "pfile" + docid.ToString() + "." + arrExQu[arrExQu.Length - 1];

                                        if (!docum.doECP)
                                        {
                                                filenew = arrNameRim[arrNameRim.Length - 1];
                                                // With the original name kept, a different file
                                                // already in dest under that name, as judged by
                                                // SameFile, makes the id a prefix: "plan.scan.pdf"
                                                // becomes "42_plan.scan.pdf". The check runs only
                                                // once, so the prefixed name is not tested again.
                                                if (System.IO.File.Exists(dest + "\\" + filenew) && !SameFile(link, dest + "\\" + filenew)) filenew = docid.ToString() + "_" + filenew;
                                                if (System.IO.File.Exists(link + ".sig"))
                                                {
                                                        // The signature is copied under the possibly
                                                        // prefixed name, so it lands next to the copied
                                                        // file, and a signature already in dest is left as
                                                        // it is.
                                                        if (!System.IO.File.Exists(dest + "\\" + filenew + ".sig")) System.IO.File.Copy(link + ".sig", dest + "\\" + filenew + ".sig", true);
                                                }
                                        }

                                        // Existing destination files are kept, so one document
                                        // cited by several parts is copied once.
                                        if (!System.IO.File.Exists(dest + "\\" + filenew)) System.IO.File.Copy(link, dest + "\\" + filenew, true);
                                        AddAttribute(doc, xAppliedFilePDF, "Kind", "01", false);
                                        // The Name attribute joins the fixed folder name
                                        // Requests_GZK_Realty with the final file name chosen
                                        // above, not with the source path, so it matches the name
                                        // written into dest.
                                        AddAttribute(doc, xAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + filenew, false);
                                }
                                else
                                        MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        xDocument.AppendChild(xCodeDocument);
                        xDocument.AppendChild(xName);
                        xDocument.AppendChild(xSeries);
                        xDocument.AppendChild(xNumber);
                        if (Date != String.Empty)
                                xDocument.AppendChild(xDate);
                        xDocument.AppendChild(xIssueOrgan);
                        if (link != string.Empty)
                                xDocument.AppendChild(xAppliedFilePDF);
                        parent.AppendChild(xDocument);
                }

                /// <summary>
                /// Writes straight into Parent while it runs. CoordSys_GUID and changeXY are only
                /// passed on to the geometry writers, dest only to AddInputData, and frmRub only
                /// supplies the ticked document list.
                /// </summary>
                public eNewSubParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] arrObj, String CoordSys_GUID, bool changeXY, xmlMP.frmRubric frmRub, string dest, bool prcadnum)
                {
                        // Doc is the shared document used by every CreateElement and AddAttribute
                        // call below. It is set before the loop so that all new nodes belong to
                        // doc and can be appended under Parent.
                        this.Doc = doc;
                        foreach (ALLObjectInfoItem obj in arrObj)
                        {
                                ALLObjPartInfoItem[] partsObj = null;
                                // The list is recreated for each object, so parts filtered for one
                                // object never carry over to the next.
                                List<ALLObjPartInfoItem> lstpartsObj = new List<ALLObjPartInfoItem>();
                                lstpartsObj.Clear();

                                ALLObjPartInfoItem[] partsall = obj.GetPartList();
                                // When the plot is not found, all parts of the object count as
                                // new.
                                ALLObjectInfoItem objzu = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

                                if (objzu != null)
                                {
                                        ALLObjPartInfoItem[] partszu = objzu.GetPartList();

                                        // Each part of the object is compared against every plot
                                        // part by partNumberRecord, without stopping at the first
                                        // match. A part is kept only if no plot part shares its
                                        // record number. For example, object parts 1, 2 and 3
                                        // against plot part 2 leave parts 1 and 3. Duplicates
                                        // within the object's own list are each kept.
                                        foreach (ALLObjPartInfoItem itemall in partsall)
                                        {
                                                bool isexist = false;
                                                foreach (ALLObjPartInfoItem itemzu in partszu)
                                                {
                                                        if (itemall.partNumberRecord == itemzu.partNumberRecord)
                                                        {
                                                                isexist = true;
                                                        }
                                                }
                                                // Parts that match are dropped here.
                                                if (!isexist)
                                                        lstpartsObj.Add(itemall);
                                        }

                                        partsObj = lstpartsObj.ToArray();
                                }
                                else
                                {
                                        // Without a plot, the array returned by GetPartList is
                                        // used as is, unfiltered.
                                        partsObj = partsall;
                                }

                                XmlNode xSubParcels = Doc.CreateElement("SubParcels");
                                XmlNode xVellenixlNumberParcel = Doc.CreateElement("VellenixlNumberParcel");
                                xVellenixlNumberParcel.InnerText = obj.zuVellenixlNumber;
                                // VellenixlNumberParcel is created for every object but attached
                                // only when prcadnum is true, in which case it becomes the first
                                // child of SubParcels.
                                if (prcadnum) xSubParcels.AppendChild(xVellenixlNumberParcel);

                                // isok turns true once a NewSubParcel is appended. An object whose
                                // parts were all filtered out, or that has no parts, adds no
                                // SubParcels element at all.
                                bool isok = false;

                                foreach (ALLObjPartInfoItem item in partsObj)
                                {
                                        XmlNode xNewSubParcel = Doc.CreateElement("NewSubParcel");
                                        // Definition carries the part's record number as an
                                        // attribute of NewSubParcel.
                                        AddAttribute(Doc, xNewSubParcel, "Definition", item.partNumberRecord, false);

                                        XmlNode xArea = Doc.CreateElement("Area");
                                        XmlNode xArea_Area = Doc.CreateElement("Area");
                                        // A null area aborts the build; unlike ePartionSubParcel6,
                                        // the choice between plot and part values is made by
                                        // partIsFull and not by an empty dopSquareStr.
                                        if (item.dopSquareStr == null)
                                        {
                                                MessageBox.Show("Отсутствует площадь ЧЗУ - " + item.partNumberRecord);
                                                // The exception stops the whole loop. SubParcels
                                                // already appended for earlier objects stay in
                                                // Parent, while the current object's section, not
                                                // yet attached, is dropped.
                                                throw new ArgumentException("Формирование пакета прервано.");
                                        }
                                        // When partIsFull is set the plot area and inaccuracy are
                                        // used even if dopSquareStr is not empty.
                                        if (item.partIsFull)
                                        {
                                                // Decimal commas become points, so "1234,5" is
                                                // written as "1234.5"; the same conversion is
                                                // applied to the part's own area below.
                                                xArea_Area.InnerText = item.Object.zuSquareStr.Replace(',', '.');
                                        }
                                        else
                                        {
                                                xArea_Area.InnerText = item.dopSquareStr.Replace(',', '.');
                                        }

                                        XmlNode xArea_Unit = Doc.CreateElement("Unit");
                                        xArea_Unit.InnerText = "055";
                                        XmlNode xInaccuracy = Doc.CreateElement("Inaccuracy");
                                        if (item.partIsFull)
                                        {
                                                // For a full part the inaccuracy also comes from the
                                                // plot, so area and inaccuracy always come from the
                                                // same source.
                                                xInaccuracy.InnerText = item.Object.zuErrorSquareStr.Replace(',', '.');
                                        }
                                        else
                                        {
                                                xInaccuracy.InnerText = item.dopInaccuracyStr.Replace(',', '.');
                                        }
                                        // Area and Inaccuracy values are written only when they
                                        // are non-empty, while Unit is always written, so an Area
                                        // element can hold just a Unit.
                                        if (xArea_Area.InnerText != string.Empty)
                                                xArea.AppendChild(xArea_Area);
                                        xArea.AppendChild(xArea_Unit);
                                        if (xInaccuracy.InnerText != string.Empty)
                                                xArea.AppendChild(xInaccuracy);
                                        xNewSubParcel.AppendChild(xArea);

                                        // Encumbrance is appended to every part, with Name and
                                        // Type copied from the part as they are; only its
                                        // Documents child is conditional.
                                        XmlNode xEncumbrance = Doc.CreateElement("Encumbrance");
                                        XmlNode xEncumbrance_Name = Doc.CreateElement("Name");
                                        xEncumbrance_Name.InnerText = item.partEncumbranceName;
                                        XmlNode xEncumbrance_Type = Doc.CreateElement("Type");
                                        xEncumbrance_Type.InnerText = item.partEncumbranceType;
                                        xEncumbrance.AppendChild(xEncumbrance_Name);
                                        xEncumbrance.AppendChild(xEncumbrance_Type);

                                        XmlNode xAppliedDocs = Doc.CreateElement("Documents");
                                        bool exdocs = false;

                                        // The full document list of the object's file is fetched
                                        // again for each part. Matching is done by text, not by
                                        // id.
                                        ALLDocInfoItem[] docs = obj.FileParent.GetDocList();

                                        foreach (ALLDocInfoItem docItem in docs)
                                        {
                                                // The text built here must exactly equal dopDocument
                                                // for the document to match.
                                                string docline = docItem.doDocName + (docItem.doDocNum != null ? ", № " + docItem.doDocNum : string.Empty) + (docItem.doDocDate != DateTime.MinValue ? " от " + docItem.dpDocDateStr : string.Empty);

                                                // For example, name "Plan", number "7" and a set
                                                // date give "Plan, № 7 от " followed by
                                                // dpDocDateStr. A number that is empty but not null
                                                // still adds ", № ", and a date equal to
                                                // DateTime.MinValue drops the date part entirely.
                                                if (docline == item.dopDocument)
                                                {
                                                        string docname = docItem.doDocName;
                                                        // An empty or null name, series or number falls back
                                                        // to one fixed placeholder text, and an empty
                                                        // issuing organ to another, so these elements are
                                                        // never blank.
                                                        if (docname == string.Empty || docname == null)
                                                                docname = "б/н";

                                                        string docserial = docItem.doDocSeries;
                                                        if (docserial == string.Empty || docserial == null)
                                                                docserial = "б/н";

                                                        string docnumber = docItem.doDocNum;
                                                        if (docnumber == string.Empty || docnumber == null)
                                                                docnumber = "б/н";

                                                        string docorg = docItem.doIssueOrgName;
                                                        if (docorg == string.Empty || docorg == null)
                                                                docorg = "н/н";

                                                        // Dates equal to DateTime.MinValue are treated as
                                                        // unset and become empty strings; other dates are
                                                        // formatted as yyyy-MM-dd.
                                                        string docdate = string.Empty;
                                                        if (docItem.doDocDate != DateTime.MinValue)
                                                                docdate = docItem.doDocDate.ToString("yyyy-MM-dd");

                                                        string docstartdate = string.Empty;
                                                        if (docItem.GetStartDate() != DateTime.MinValue)
                                                                docstartdate = docItem.GetStartDate().ToString("yyyy-MM-dd");

                                                        string docdateCreat = string.Empty;
                                                        if (docItem.doDateCreate != DateTime.MinValue)
                                                                docdateCreat = docItem.doDateCreate.ToString("yyyy-MM-dd");

                                                        string docdateupd = string.Empty;
                                                        if (docItem.doDateUpdate != DateTime.MinValue)
                                                                docdateupd = docItem.doDateUpdate.ToString("yyyy-MM-dd");

                                                        string docscalestr = docItem.doScaleDoc;

                                                        // This check only turns null into an empty string;
                                                        // any other value is passed on unchanged.
                                                        if (docscalestr == string.Empty || docscalestr == null)
                                                                docscalestr = string.Empty;

                                                        // A matched file document is written once for each
                                                        // ticked selection entry with the same Id, so
                                                        // duplicate ticked entries produce duplicate
                                                        // Document elements. Entries whose Doc is null are
                                                        // skipped, and a document that matches by text but
                                                        // is not ticked is not written at all.
                                                        foreach (usListDocMulti selectDoc in frmRub.SelectListDoc)
                                                        {
                                                                if (selectDoc.Doc != null)
                                                                {
                                                                        if (selectDoc.SelectUse && selectDoc.Doc.Id == docItem.Id)
                                                                        {
                                                                                exdocs = true;
                                                                                // Here the id and signature flag come from the
                                                                                // ticked entry, which is equal by Id to docItem.
                                                                                AddInputData(Doc, xAppliedDocs, selectDoc.SelectItem.Code, docname, docserial, docnumber, docdate, docstartdate, docorg, "558403170000", selectDoc.SelectCountPages.ToString(), selectDoc.SelectLink, dest, docscalestr, docdateCreat, docdateupd, selectDoc.Doc.Id, selectDoc.Doc);
                                                                        }
                                                                }
                                                        }
                                                }
                                        }

                                        // Documents is attached only when at least one document
                                        // was written, so an encumbrance without ticked documents
                                        // has no empty Documents element.
                                        if (exdocs)
                                                xEncumbrance.AppendChild(xAppliedDocs);

                                        xNewSubParcel.AppendChild(xEncumbrance);

                                        // Geometry follows partIsFull: the plot contours for a
                                        // full part, otherwise the part's own; more than one
                                        // contour goes out as a contour list.
                                        if (item.partIsFull)
                                        {
                                                // Full-part contours are read as plot (ZU) contours
                                                // by the object's Id and plot number, while part
                                                // contours below are read as ChZU by the part's Id
                                                // and record number.
                                                geomContourItem[] contours = geomContourItem.GetContourList(item.Object.Id, geomContourTypeObject.ZU, item.Object.zuVellenixlNumber);
                                                if (contours.Length > 1)
                                                {
                                                        new eContours6(Doc, xNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, item.Object, null, "", true);
                                                }
                                                else
                                                {
                                                        // A single contour or none leads here. The spatial
                                                        // writer gets the object for a full part, and the
                                                        // part itself in the branch below.
                                                        new eEntity_Spatial6(Doc, xNewSubParcel, item.Object, null, CoordSys_GUID, changeXY, false, true, true);
                                                }
                                        }
                                        else
                                        {
                                                geomContourItem[] contours = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ChZU, item.partNumberRecord);
                                                if (contours.Length > 1)
                                                {
                                                        // The contour writer is given item.Object in both
                                                        // branches; only the contour list it receives
                                                        // differs.
                                                        new eContours6(Doc, xNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, item.Object, null, "", true);
                                                }
                                                else
                                                {
                                                        new eEntity_Spatial6(Doc, xNewSubParcel, null, item, CoordSys_GUID, changeXY, false, true, true);
                                                }
                                        }

                                        // A part is added to SubParcels only after its area,
                                        // encumbrance and geometry are complete, so a thrown
                                        // exception never leaves a half-built part attached.
                                        xSubParcels.AppendChild(xNewSubParcel);
                                        isok = true;
                                }

                                if (isok)
                                        Parent.AppendChild(xSubParcels);
                        }
                }
        }
}
