/*
 * Builds SubParcels XML elements for the land parts of each object, attaches the documents ticked
 * for those parts and copies their files into a destination folder. All of the work runs in the
 * constructor. For each object it looks up the owning plot and splits the object's parts into
 * those whose record number the plot also has and those it lacks. It then writes an ExistSubParcel
 * or NewSubParcel entry for each part, with area, encumbrance, documents and geometry.
 * AddInputData writes each document entry and copies its file and any signature file into dest,
 * while eContours6 and eEntity_Spatial6 write geometry into the same part node, so Doc must be set
 * before any of them run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlKPT2
{
        /// <summary>
        /// Emits one SubParcels element per object, split into NewSubParcel entries for parts whose
        /// record number is not found among the parts of the plot matched by vellenixl number, and
        /// ExistSubParcel entries for those that are found.
        /// </summary>
        public class ePartionSubParcel6 : BaseXML6
        {
                /// <summary>
                /// Appends one Document entry under parent; startdate, Kind, Original_Sheet, scale,
                /// datecreate and dateupdate are accepted but not written.
                /// </summary>
                public void AddInputData(XmlDocument doc, XmlNode parent, String Code, String Name, String Series, String Number, String Date,
                    String startdate, string IssueOrgan, String Kind, String Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
                {
                        // Every child element is created here up front, but none is attached until
                        // the end of the method, so the order of the AppendChild calls below sets
                        // the output order, not the order of creation.
                        XmlNode xDocument = doc.CreateElement("Document");
                        XmlNode xCodeDocument = doc.CreateElement("CodeDocument");
                        // Both callers in this class pass the code of the document type selected
                        // in the rubric form.
                        xCodeDocument.InnerText = Code;
                        XmlNode xName = doc.CreateElement("Name");
                        // The constructor replaces empty or null name, series and number with
                        // placeholder text before calling, so these values arrive non-empty from
                        // there.
                        xName.InnerText = Name;
                        XmlNode xSeries = doc.CreateElement("Series");
                        xSeries.InnerText = Series;
                        XmlNode xNumber = doc.CreateElement("Number");
                        xNumber.InnerText = Number;
                        XmlNode xDate = doc.CreateElement("Date");
                        // Date arrives either as yyyy-MM-dd text or as an empty string when the
                        // source date was DateTime.MinValue; the empty case is dropped when
                        // appending below.
                        xDate.InnerText = Date;
                        XmlNode xIssueOrgan = doc.CreateElement("IssueOrgan");
                        // IssueOrgan, unlike Date, is always appended, so an empty value here
                        // gives an empty IssueOrgan element.
                        xIssueOrgan.InnerText = IssueOrgan;
                        // The element is created even when link is empty but is attached only when
                        // link is non-empty.
                        XmlNode xAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
                        // An empty link means no attached file, and the AppliedFilePDF element is
                        // then left out below; a link that does not exist on disk still adds an
                        // AppliedFilePDF element, but with no attributes.
                        if (link != string.Empty)
                        {
                                // File.Exists also returns false for a path it cannot check, such
                                // as one without access rights, so such links also land in the
                                // error branch; only a message is shown and the build carries on.
                                if (System.IO.File.Exists(link))
                                {
                                        // Takes the file name after the last backslash and its
                                        // last dot-separated piece as the extension, e.g.
                                        // "C:\\a\\scan.v2.pdf" gives "pfile42.pdf" for docid 42; a
                                        // name with no dot yields the whole name as the extension.
                                        string[] arrNameRim = link.Split('\\');
                                        // The extension comes from the last piece of the file name
                                        // only, so dots in folder names do not affect it.
                                        string[] arrExQu = arrNameRim[arrNameRim.Length - 1].Split('.');
                                        // With the renamed form, each document id gets one target
                                        // name whatever the source file is called, apart from its
                                        // extension.
                                        string filenew = "pfile" + docid.ToString() + "." + arrExQu[arrExQu.Length - 1];

                                        // When doECP is false the original file name is kept and a
                                        // neighbouring ".sig" file, if present, is copied next to
                                        // it; when true the renamed "pfile" name is used and no
                                        // signature is copied.
                                        if (!docum.doECP)
                                        {
                                                // Keeping the source name, a link ending in
                                                // "scan.pdf" targets dest + "\\scan.pdf".
                                                filenew = arrNameRim[arrNameRim.Length - 1];
                                                // If a different file already holds that name in
                                                // dest, the docid is prefixed, giving "42_scan.pdf"
                                                // for docid 42; when SameFile reports link and the
                                                // target as one file, the name is kept and the copy
                                                // step below finds it already present. The prefixed
                                                // name is not checked again here, so an existing
                                                // "42_scan.pdf" is reused as is.
                                                if (System.IO.File.Exists(dest + "\\" + filenew) && !SameFile(link, dest + "\\" + filenew)) filenew = docid.ToString() + "_" + filenew;
                                                // The signature is looked up at the source path plus
                                                // ".sig", e.g. "C:\\a\\scan.pdf.sig", and is stored
                                                // under the possibly prefixed new name plus ".sig",
                                                // so it stays paired with the copied file.
                                                if (System.IO.File.Exists(link + ".sig"))
                                                {
                                                        // An existing signature in the destination is never
                                                        // overwritten, so the first copy made in a run wins.
                                                        if (!System.IO.File.Exists(dest + "\\" + filenew + ".sig")) System.IO.File.Copy(link + ".sig", dest + "\\" + filenew + ".sig", true);
                                                }
                                        }

                                        // Files already in the destination are not copied again,
                                        // which keeps repeated references to one document from
                                        // recopying it; a stale file of the same name is kept as
                                        // is.
                                        if (!System.IO.File.Exists(dest + "\\" + filenew)) System.IO.File.Copy(link, dest + "\\" + filenew, true);
                                        // Kind is always the fixed value "01" for an attached
                                        // file; the Kind parameter of this method is not used for
                                        // it.
                                        AddAttribute(doc, xAppliedFilePDF, "Kind", "01", false);
                                        // The package path is relative to the package root and
                                        // must match the folder that dest points to.
                                        AddAttribute(doc, xAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + filenew, false);
                                }
                                else
                                        MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // CodeDocument, Name, Series and Number are appended even when their text
                        // is empty.
                        xDocument.AppendChild(xCodeDocument);
                        xDocument.AppendChild(xName);
                        xDocument.AppendChild(xSeries);
                        xDocument.AppendChild(xNumber);
                        // Date is written only when non-empty; the element order here is the order
                        // the schema section expects.
                        if (Date != String.Empty)
                                xDocument.AppendChild(xDate);
                        xDocument.AppendChild(xIssueOrgan);
                        if (link != string.Empty)
                                xDocument.AppendChild(xAppliedFilePDF);
                        // The finished Document becomes the last child of parent, so repeated
                        // calls list documents in call order.
                        parent.AppendChild(xDocument);
                }

                /// <summary>
                /// Each object in arrObj adds at most one SubParcels element to Parent.
                /// CoordSys_GUID and changeXY are only passed through to the geometry writers,
                /// frmRub decides which matched documents are written, and dest is the folder that
                /// attached files are copied into.
                /// </summary>
                public ePartionSubParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] arrObj, String CoordSys_GUID, bool changeXY, xmlMP.frmRubric frmRub, string dest, bool prcadnum)
                {
                        // Doc is assigned first because every element below, and every call to
                        // AddInputData, creates nodes through it; the doc parameter is not read
                        // again after this line.
                        this.Doc = doc;
                        // An empty arrObj adds nothing to Parent, and a null arrObj throws on
                        // entering the loop.
                        foreach (ALLObjectInfoItem obj in arrObj)
                        {
                                // One of the two branches below always assigns both arrays before
                                // the write loops use them.
                                ALLObjPartInfoItem[] partsObj = null;
                                ALLObjPartInfoItem[] excludepartsObj = null;

                                // lstpartsObj collects the parts to write as NewSubParcel and
                                // lstexcpartsObj those to write as ExistSubParcel.
                                List<ALLObjPartInfoItem> lstpartsObj = new List<ALLObjPartInfoItem>();
                                // The Clear calls on the new lists have no effect.
                                lstpartsObj.Clear();
                                List<ALLObjPartInfoItem> lstexcpartsObj = new List<ALLObjPartInfoItem>();
                                lstexcpartsObj.Clear();

                                // The object's own parts are the ones written; the plot's parts
                                // serve only to classify them.
                                ALLObjPartInfoItem[] partsall = obj.GetPartList();
                                // objzu is the plot this object belongs to; when it is not found
                                // every part is treated as new and none as existing.
                                ALLObjectInfoItem objzu = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

                                // Example: object parts with records "1", "2" and "3" and plot
                                // parts "2" and "3" give a NewSubParcel for "1" and ExistSubParcel
                                // entries for "2" and "3".
                                if (objzu != null)
                                {
                                        // The plot's part list is read once per object and reused
                                        // for every part of that object.
                                        ALLObjPartInfoItem[] partszu = objzu.GetPartList();

                                        // Each list keeps the order of partsall, so within each
                                        // group the output follows the object's part order.
                                        foreach (ALLObjPartInfoItem itemall in partsall)
                                        {
                                                // The flag is reset for each part, so one match
                                                // cannot carry over to the next part.
                                                bool isexist = false;
                                                foreach (ALLObjPartInfoItem itemzu in partszu)
                                                {
                                                        // The inner loop does not stop at the first match;
                                                        // any match marks the part as existing, and
                                                        // duplicates among the plot parts make no
                                                        // difference.
                                                        if (itemall.partNumberRecord == itemzu.partNumberRecord)
                                                        {
                                                                isexist = true;
                                                        }
                                                }
                                                // Each part goes into exactly one list, so no part
                                                // is written twice for one object.
                                                if (!isexist)
                                                        lstpartsObj.Add(itemall);
                                                else
                                                        lstexcpartsObj.Add(itemall);
                                        }

                                        partsObj = lstpartsObj.ToArray();
                                        excludepartsObj = lstexcpartsObj.ToArray();
                                }
                                else
                                {
                                        // The object's own array is used unchanged, and the empty
                                        // exclude array makes the existing-part loop do nothing.
                                        partsObj = partsall;
                                        excludepartsObj = new ALLObjPartInfoItem[0];
                                }

                                // A SubParcels element is created for every object, even one that
                                // is later dropped for having no parts.
                                XmlNode xSubParcels = Doc.CreateElement("SubParcels");
                                XmlNode xVellenixlNumberParcel = Doc.CreateElement("VellenixlNumberParcel");
                                // The text is set whether or not the element is appended, and with
                                // no parts the whole SubParcels is dropped, so the number is then
                                // not written either.
                                xVellenixlNumberParcel.InnerText = obj.zuVellenixlNumber;
                                // The plot vellenixl number is written only when prcadnum is set.
                                if (prcadnum) xSubParcels.AppendChild(xVellenixlNumberParcel);

                                // isok guards against appending an empty SubParcels element when
                                // an object has no parts.
                                bool isok = false;

                                // New parts are written first, so within one SubParcels every
                                // NewSubParcel comes before every ExistSubParcel.
                                foreach (ALLObjPartInfoItem item in partsObj)
                                {
                                        XmlNode xNewSubParcel = Doc.CreateElement("NewSubParcel");
                                        // Definition carries the record number for a new part; the
                                        // existing-part loop writes the same value as NumberRecord
                                        // instead.
                                        AddAttribute(Doc, xNewSubParcel, "Definition", item.partNumberRecord, false);

                                        // The outer Area is a container and the inner Area holds
                                        // the number, so the output nests an Area inside an Area.
                                        XmlNode xArea = Doc.CreateElement("Area");
                                        XmlNode xArea_Area = Doc.CreateElement("Area");
                                        // A null area aborts the whole package build with an
                                        // ArgumentException after the message; an empty string
                                        // instead means the part covers the whole plot and takes
                                        // the plot area.
                                        if (item.dopSquareStr == null)
                                        {
                                                // The message box is modal, so the exception is
                                                // thrown only after the user closes it. SubParcels
                                                // elements of earlier objects are already in Parent,
                                                // and files already copied stay in dest, but nothing
                                                // of the current object has been attached yet.
                                                MessageBox.Show("Отсутствует площадь ЧЗУ - " + item.partNumberRecord);
                                                throw new ArgumentException("Формирование пакета прервано.");
                                        }
                                        if (item.dopSquareStr == "")
                                        {
                                                // Commas become dots so that a decimal written with
                                                // a comma, e.g. "12,5", is emitted as "12.5".
                                                xArea_Area.InnerText = item.Object.zuSquareStr.Replace(',', '.');
                                        }
                                        else
                                        {
                                                // Only commas are replaced; spaces or other
                                                // characters in the text pass through unchanged.
                                                xArea_Area.InnerText = item.dopSquareStr.Replace(',', '.');
                                        }

                                        XmlNode xArea_Unit = Doc.CreateElement("Unit");
                                        // Unit is always written, even when Area or Inaccuracy are
                                        // left out for being empty.
                                        xArea_Unit.InnerText = "055";
                                        XmlNode xInaccuracy = Doc.CreateElement("Inaccuracy");
                                        // Inaccuracy follows the same source as the area: plot
                                        // values when dopSquareStr is empty, part values
                                        // otherwise.
                                        if (item.dopSquareStr == "")
                                        {
                                                // An empty plot error text leaves Inaccuracy out
                                                // below, while a null zuErrorSquareStr or
                                                // dopInaccuracyStr throws on Replace.
                                                xInaccuracy.InnerText = item.Object.zuErrorSquareStr.Replace(',', '.');
                                        }
                                        else
                                        {
                                                xInaccuracy.InnerText = item.dopInaccuracyStr.Replace(',', '.');
                                        }
                                        // Example: dopSquareStr "12,5" with an empty
                                        // dopInaccuracyStr gives an Area holding an Area of "12.5"
                                        // and a Unit, with no Inaccuracy.
                                        if (xArea_Area.InnerText != string.Empty)
                                                xArea.AppendChild(xArea_Area);
                                        xArea.AppendChild(xArea_Unit);
                                        if (xInaccuracy.InnerText != string.Empty)
                                                xArea.AppendChild(xInaccuracy);
                                        xNewSubParcel.AppendChild(xArea);

                                        // Encumbrance always holds Name and Type, written as given
                                        // even when they are empty.
                                        XmlNode xEncumbrance = Doc.CreateElement("Encumbrance");
                                        XmlNode xEncumbrance_Name = Doc.CreateElement("Name");
                                        xEncumbrance_Name.InnerText = item.partEncumbranceName;
                                        XmlNode xEncumbrance_Type = Doc.CreateElement("Type");
                                        xEncumbrance_Type.InnerText = item.partEncumbranceType;
                                        xEncumbrance.AppendChild(xEncumbrance_Name);
                                        xEncumbrance.AppendChild(xEncumbrance_Type);

                                        // AddInputData fills this node, and it stays detached
                                        // unless exdocs is set below.
                                        XmlNode xAppliedDocs = Doc.CreateElement("Documents");
                                        bool exdocs = false;

                                        // The file's full document list is read again for each
                                        // part, and each document is tested against this part's
                                        // dopDocument.
                                        ALLDocInfoItem[] docs = obj.FileParent.GetDocList();

                                        foreach (ALLDocInfoItem docItem in docs)
                                        {
                                                // The document is matched by text, built as name, ",
                                                // № number" when the number is non-null and " от
                                                // date" when the date is set; it must equal
                                                // dopDocument exactly, so any difference in spacing
                                                // or date text breaks the match.
                                                string docline = docItem.doDocName + (docItem.doDocNum != null ? ", № " + docItem.doDocNum : string.Empty) + (docItem.doDocDate != DateTime.MinValue ? " от " + docItem.dpDocDateStr : string.Empty);

                                                // Example: name "Act", number "5" and a set date
                                                // give "Act, № 5 от " followed by dpDocDateStr. A
                                                // null number drops the number piece, but an empty
                                                // number still adds ", № ", so that document then
                                                // matches only text that contains it.
                                                if (docline == item.dopDocument)
                                                {
                                                        string docname = docItem.doDocName;
                                                        // The placeholders affect only the written output;
                                                        // the match above has already used the raw values.
                                                        if (docname == string.Empty || docname == null)
                                                                docname = "б/н";

                                                        string docserial = docItem.doDocSeries;
                                                        if (docserial == string.Empty || docserial == null)
                                                                docserial = "б/н";

                                                        string docnumber = docItem.doDocNum;
                                                        if (docnumber == string.Empty || docnumber == null)
                                                                docnumber = "б/н";

                                                        // The issuing organ gets a different placeholder
                                                        // from the one used for name, series and number.
                                                        string docorg = docItem.doIssueOrgName;
                                                        if (docorg == string.Empty || docorg == null)
                                                                docorg = "н/н";

                                                        // Each date is written in yyyy-MM-dd form, and
                                                        // DateTime.MinValue marks an unset date that yields
                                                        // an empty string.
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

                                                        // An empty scale stays empty and a null scale
                                                        // becomes an empty string.
                                                        if (docscalestr == string.Empty || docscalestr == null)
                                                                docscalestr = string.Empty;

                                                        // A document is written only when it is also ticked
                                                        // in the rubric form; one matched in dopDocument but
                                                        // unticked is dropped, and a document that is ticked
                                                        // several times is written several times.
                                                        foreach (usListDocMulti selectDoc in frmRub.SelectListDoc)
                                                        {
                                                                // Entries with no document are skipped, and the
                                                                // selection is matched by document Id, not by the
                                                                // text used above.
                                                                if (selectDoc.Doc != null)
                                                                {
                                                                        if (selectDoc.SelectUse && selectDoc.Doc.Id == docItem.Id)
                                                                        {
                                                                                exdocs = true;
                                                                                // SelectCountPages fills the page-count slot and
                                                                                // SelectLink gives the source file path. The file is
                                                                                // copied into dest during this call, so a build that
                                                                                // fails later still leaves its copied files behind.
                                                                                AddInputData(Doc, xAppliedDocs, selectDoc.SelectItem.Code, docname, docserial, docnumber, docdate, docstartdate, docorg, "558403170000", selectDoc.SelectCountPages.ToString(), selectDoc.SelectLink, dest, docscalestr, docdateCreat, docdateupd, docItem.Id, docItem);
                                                                        }
                                                                }
                                                        }
                                                }
                                        }

                                        // Documents is nested inside Encumbrance and appended only
                                        // when at least one document was written.
                                        if (exdocs)
                                                xEncumbrance.AppendChild(xAppliedDocs);

                                        // Encumbrance comes after Area, and the geometry writers
                                        // below add after it, so a part node ends with Area,
                                        // Encumbrance and then geometry.
                                        xNewSubParcel.AppendChild(xEncumbrance);

                                        // An empty dopSquareStr takes geometry from the plot
                                        // itself, otherwise from the part's own contours; more
                                        // than one contour goes out as a contour list, and zero or
                                        // one contour as a single spatial element.
                                        if (item.dopSquareStr == "")
                                        {
                                                // For a part with an empty area, contours are looked
                                                // up by the plot's Id under the ZU type together
                                                // with the plot's vellenixl number.
                                                geomContourItem[] contours = geomContourItem.GetContourList(item.Object.Id, geomContourTypeObject.ZU, item.Object.zuVellenixlNumber);
                                                // Example: two plot contours give one eContours6
                                                // call, while a single contour or none falls through
                                                // to eEntity_Spatial6, which gets the plot object
                                                // and no part.
                                                if (contours.Length > 1)
                                                {
                                                        new eContours6(Doc, xNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, item.Object, null, "", true);
                                                }
                                                else
                                                {
                                                        new eEntity_Spatial6(Doc, xNewSubParcel, item.Object, null, CoordSys_GUID, changeXY, false, true, true);
                                                }
                                        }
                                        else
                                        {
                                                // For a part with its own area, contours are looked
                                                // up by the part Id under the ChZU type together
                                                // with the part's record number.
                                                geomContourItem[] contours = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ChZU, item.partNumberRecord);
                                                if (contours.Length > 1)
                                                {
                                                        // The contour writer is passed item.Object here too,
                                                        // the same as in the plot branch.
                                                        new eContours6(Doc, xNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, item.Object, null, "", true);
                                                }
                                                else
                                                {
                                                        // Here the part itself is passed and the object slot
                                                        // is null, the reverse of the plot branch.
                                                        new eEntity_Spatial6(Doc, xNewSubParcel, null, item, CoordSys_GUID, changeXY, false, true, true);
                                                }
                                        }

                                        // The part node joins SubParcels only after its area,
                                        // encumbrance and geometry are complete.
                                        xSubParcels.AppendChild(xNewSubParcel);
                                        // Setting the flag after a part is fully built means
                                        // SubParcels is appended once at least one part has been
                                        // written.
                                        isok = true;
                                }

                                // This loop mirrors the one above but writes ExistSubParcel with a
                                // NumberRecord attribute; both loops must be kept in step when the
                                // format changes.
                                foreach (ALLObjPartInfoItem item in excludepartsObj)
                                {
                                        // The variable keeps the name xNewSubParcel, but the
                                        // element created here is ExistSubParcel.
                                        XmlNode xNewSubParcel = Doc.CreateElement("ExistSubParcel");
                                        // NumberRecord takes the same partNumberRecord value that
                                        // Definition takes for new parts.
                                        AddAttribute(Doc, xNewSubParcel, "NumberRecord", item.partNumberRecord, false);

                                        XmlNode xArea = Doc.CreateElement("Area");
                                        XmlNode xArea_Area = Doc.CreateElement("Area");
                                        // Same rule as above: a null area stops the whole build.
                                        if (item.dopSquareStr == null)
                                        {
                                                // As with new parts, throwing here leaves the output
                                                // of earlier objects in Parent, while this object's
                                                // SubParcels, including any new parts already built,
                                                // is never attached.
                                                MessageBox.Show("Отсутствует площадь ЧЗУ - " + item.partNumberRecord);
                                                throw new ArgumentException("Формирование пакета прервано.");
                                        }
                                        if (item.dopSquareStr == "")
                                        {
                                                // A part with an empty area takes the plot's area
                                                // text here as well, with commas turned into dots.
                                                xArea_Area.InnerText = item.Object.zuSquareStr.Replace(',', '.');
                                        }
                                        else
                                        {
                                                xArea_Area.InnerText = item.dopSquareStr.Replace(',', '.');
                                        }

                                        XmlNode xArea_Unit = Doc.CreateElement("Unit");
                                        // The unit is the same fixed value as for new parts.
                                        xArea_Unit.InnerText = "055";
                                        XmlNode xInaccuracy = Doc.CreateElement("Inaccuracy");
                                        if (item.dopSquareStr == "")
                                        {
                                                xInaccuracy.InnerText = item.Object.zuErrorSquareStr.Replace(',', '.');
                                        }
                                        else
                                        {
                                                xInaccuracy.InnerText = item.dopInaccuracyStr.Replace(',', '.');
                                        }
                                        // Empty Area and Inaccuracy values are dropped, but Unit
                                        // is kept, so an Area can hold only a Unit.
                                        if (xArea_Area.InnerText != string.Empty)
                                                xArea.AppendChild(xArea_Area);
                                        xArea.AppendChild(xArea_Unit);
                                        if (xInaccuracy.InnerText != string.Empty)
                                                xArea.AppendChild(xInaccuracy);
                                        xNewSubParcel.AppendChild(xArea);

                                        // Encumbrance name and type are written as given, even
                                        // when they are empty.
                                        XmlNode xEncumbrance = Doc.CreateElement("Encumbrance");
                                        XmlNode xEncumbrance_Name = Doc.CreateElement("Name");
                                        xEncumbrance_Name.InnerText = item.partEncumbranceName;
                                        XmlNode xEncumbrance_Type = Doc.CreateElement("Type");
                                        xEncumbrance_Type.InnerText = item.partEncumbranceType;
                                        xEncumbrance.AppendChild(xEncumbrance_Name);
                                        xEncumbrance.AppendChild(xEncumbrance_Type);

                                        XmlNode xAppliedDocs = Doc.CreateElement("Documents");
                                        bool exdocs = false;

                                        // The document list is read again for every existing part,
                                        // as it is for new parts.
                                        ALLDocInfoItem[] docs = obj.FileParent.GetDocList();

                                        foreach (ALLDocInfoItem docItem in docs)
                                        {
                                                // The same exact text match as for new parts is used
                                                // to find the part's document.
                                                string docline = docItem.doDocName + (docItem.doDocNum != null ? ", № " + docItem.doDocNum : string.Empty) + (docItem.doDocDate != DateTime.MinValue ? " от " + docItem.dpDocDateStr : string.Empty);

                                                if (docline == item.dopDocument)
                                                {
                                                        // Empty or null fields get the same placeholders as
                                                        // for new parts, and only after the raw text has
                                                        // matched.
                                                        string docname = docItem.doDocName;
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

                                                        // Dates use yyyy-MM-dd, and DateTime.MinValue again
                                                        // yields an empty string.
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

                                                        if (docscalestr == string.Empty || docscalestr == null)
                                                                docscalestr = string.Empty;

                                                        // Only ticked entries with a document whose Id
                                                        // equals the matched document are written, once per
                                                        // matching entry.
                                                        foreach (usListDocMulti selectDoc in frmRub.SelectListDoc)
                                                        {
                                                                if (selectDoc.Doc != null)
                                                                {
                                                                        if (selectDoc.SelectUse && selectDoc.Doc.Id == docItem.Id)
                                                                        {
                                                                                exdocs = true;
                                                                                // Documents are attached to existing parts in the
                                                                                // same way, with docItem passed as the source of the
                                                                                // signature flag.
                                                                                AddInputData(Doc, xAppliedDocs, selectDoc.SelectItem.Code, docname, docserial, docnumber, docdate, docstartdate, docorg, "558403170000", selectDoc.SelectCountPages.ToString(), selectDoc.SelectLink, dest, docscalestr, docdateCreat, docdateupd, docItem.Id, docItem);
                                                                        }
                                                                }
                                                        }
                                                }
                                        }

                                        // Documents is nested in Encumbrance only when at least
                                        // one document was written for this existing part.
                                        if (exdocs)
                                                xEncumbrance.AppendChild(xAppliedDocs);

                                        // As for new parts, Encumbrance goes after Area and before
                                        // the geometry.
                                        xNewSubParcel.AppendChild(xEncumbrance);

                                        // Geometry is chosen exactly as for new parts: from the
                                        // plot when dopSquareStr is empty, from the part's own
                                        // contours otherwise.
                                        if (item.dopSquareStr == "")
                                        {
                                                // Whole-plot geometry is keyed by the plot's Id and
                                                // vellenixl number under the ZU type.
                                                geomContourItem[] contours = geomContourItem.GetContourList(item.Object.Id, geomContourTypeObject.ZU, item.Object.zuVellenixlNumber);
                                                // More than one contour goes to eContours6, while
                                                // zero or one goes to eEntity_Spatial6.
                                                if (contours.Length > 1)
                                                {
                                                        new eContours6(Doc, xNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, item.Object, null, "", true);
                                                }
                                                else
                                                {
                                                        new eEntity_Spatial6(Doc, xNewSubParcel, item.Object, null, CoordSys_GUID, changeXY, false, true, true);
                                                }
                                        }
                                        else
                                        {
                                                // Part geometry is keyed by the part Id and record
                                                // number under the ChZU type.
                                                geomContourItem[] contours = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ChZU, item.partNumberRecord);
                                                if (contours.Length > 1)
                                                {
                                                        new eContours6(Doc, xNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, item.Object, null, "", true);
                                                }
                                                else
                                                {
                                                        // The part is passed with a null object, as in the
                                                        // new-part branch.
                                                        new eEntity_Spatial6(Doc, xNewSubParcel, null, item, CoordSys_GUID, changeXY, false, true, true);
                                                }
                                        }

                                        // Existing parts join SubParcels after all new parts of
                                        // the same object.
                                        xSubParcels.AppendChild(xNewSubParcel);
                                        // One existing part alone is enough to have SubParcels
                                        // appended to Parent.
                                        isok = true;
                                }

                                // Parts are appended in this order, new ones then existing ones.
                                if (isok)
                                        Parent.AppendChild(xSubParcels);
                        }
                }
        }
}
