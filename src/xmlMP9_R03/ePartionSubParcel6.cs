/*
 * Builds the SubParcels XML section for a set of objects and their parts. For each object it looks
 * up the object with the same vellenixl number in its file and splits the object's parts into new
 * and existing ones by comparing part record numbers. Each part becomes a NewSubParcel or
 * ExistSubParcel element with area, encumbrance, the documents the user selected in frmRub, and
 * geometry written by eContours6 or eEntity_Spatial6. Documents are written through AddInputData,
 * which also copies the linked file into dest and may compare it with a file already there through
 * SameFileContent. All the work runs in the constructor, which sets Doc first because every node
 * is created through it. A part whose area string is null stops the whole build with a message and
 * an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using alvaVel;
using xmlMP;

namespace xmlMP9_R03
{
    public class ePartionSubParcel6 : BaseXML9
    {
        #region AddDocument

        /// <summary>
        /// Builds one Document element under parent. When link names an existing file, it copies
        /// that file into dest and records the copied name in an AppliedFilePDF element. The
        /// children always come in this order: CodeDocument, Name, Series, Number, the optional
        /// Date, IssueOrgan, then the optional AppliedFilePDF.
        /// </summary>
        public void AddInputData
            (XmlDocument doc, XmlNode parent, string Code, string Name,
            string Series, string Number, string Date, string startdate, string IssueOrgan,
            string Kind, string Original_Sheet, string link, string dest, string scale,
            string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;
            XmlNode NameNode = doc.CreateElement("Name");
            NameNode.InnerText = Name;
            XmlNode SeriesNode = doc.CreateElement("Series");
            SeriesNode.InnerText = Series;
            XmlNode NumberNode = doc.CreateElement("Number");
            NumberNode.InnerText = Number;
            XmlNode DateNode = doc.CreateElement("Date");
            DateNode.InnerText = Date;
            XmlNode IssueOrganNode = doc.CreateElement("IssueOrgan");
            IssueOrganNode.InnerText = IssueOrgan;
            XmlNode AppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // An empty link skips the copy and leaves out AppliedFilePDF. A non-empty link that
            // names no file only shows an error box, and because link is still non-empty,
            // AppliedFilePDF is appended at the end without attributes.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The file name is the text after the last backslash, and the extension is the
                    // text after that name's last dot. Example: link "C:\in\plan.v1.pdf" with
                    // docid 42 gives "plan.v1.pdf", extension "pdf" and link4 "pfile42.pdf". A
                    // name without a dot, such as "scan", gives "pfile42.scan".
                    string[] link2 = link.Split(new char[] { '\\' });
                    string[] link3 = link2[link2.Length - 1].Split(new char[] { '.' });
                    string link4 = "pfile" + docid.ToString() + "." + link3[link3.Length - 1];
                    // If the document is not signed through doECP, the source file name is kept as
                    // it is (prefixed with the document id when that name already holds other
                    // content), and a neighbouring ".sig" file is copied along with it. Otherwise the
                    // renamed "pfile<id>.<ext>" is used, so each document id gets its own file
                    // name.
                    if (!docum.doECP)
                    {
                        link4 = link2[link2.Length - 1];
                        // Example: with docid 42, source "plan.pdf", and a "plan.pdf" with
                        // different bytes already in dest, link4 becomes "42_plan.pdf". If the
                        // file in dest is byte-identical, the name stays "plan.pdf" and that copy
                        // is reused.
                        if (System.IO.File.Exists(dest + "\\" + link4) && !SameFileContent(link, dest + "\\" + link4)) link4 = docid.ToString() + "_" + link4;
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            // The signature takes the copied file's final name plus ".sig", so
                            // after a rename it is "42_plan.pdf.sig". A .sig already present in
                            // dest under that name is not replaced.
                            if (!System.IO.File.Exists(dest + "\\" + link4 + ".sig")) System.IO.File.Copy(link + ".sig", dest + "\\" + link4 + ".sig", true);
                        }
                    }
                    // A file of the same name already in dest is left as it is. Unsigned sources
                    // whose name already holds other content were given a distinct name above.
                    if (!System.IO.File.Exists(dest + "\\" + link4)) System.IO.File.Copy(link, dest + "\\" + link4, true);
                    // The Name attribute always pairs the fixed "Requests_GZK_Realty\" prefix with
                    // link4, whatever path dest holds.
                    AddAttribute(doc, AppliedFilePDF, "Kind", "01", false);
                    AddAttribute(doc, AppliedFilePDF, "Name", "Requests_GZK_Realty\\" + link4, false);
                }
                else
                {
                    // The error box does not stop the build; the caller goes on with its next
                    // document and part.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            Document.AppendChild(CodeDocument);
            Document.AppendChild(NameNode);
            Document.AppendChild(SeriesNode);
            Document.AppendChild(NumberNode);
            // Date is left out when empty, while Series, Number and IssueOrgan are written even
            // when they are empty.
            if (Date != string.Empty) Document.AppendChild(DateNode);
            Document.AppendChild(IssueOrganNode);
            if (link != string.Empty) Document.AppendChild(AppliedFilePDF);
            parent.AppendChild(Document);
        }

        /// <summary>
        /// Reads both files fully into memory and compares them byte by byte. Different lengths
        /// return false before any byte is compared. A missing or unreadable file surfaces as the
        /// exception thrown by File.ReadAllBytes.
        /// </summary>
        internal static bool SameFileContent(string a, string b)
        {
            byte[] x = System.IO.File.ReadAllBytes(a);
            byte[] y = System.IO.File.ReadAllBytes(b);
            if (x.Length != y.Length) return false;
            for (int i = 0; i < x.Length; i++) if (x[i] != y[i]) return false;
            return true;
        }
        #endregion

        /// <summary>
        /// паковка земельных участков для VellenixlBlocks
        /// </summary>
        public ePartionSubParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] arrObj,
            string CoordSys_GUID, bool changeXY, frmRubric frmRub, string dest, bool prcadnum)
        {
            // Doc must be set before the loop because every element below, and the helper classes
            // that receive Doc, create their nodes in this document. Parent must belong to the
            // same document, since XmlNode.AppendChild rejects nodes created by another document.
            Doc = doc;

            // Each object gets at most one SubParcels element of its own. An exception raised for
            // a later object leaves the elements already appended to Parent for earlier objects in
            // place.
            foreach (ALLObjectInfoItem Obj in arrObj)//цикл по arrObj
            {
                ALLObjPartInfoItem[] partlist = null;
                ALLObjPartInfoItem[] partlist_ex = null;
                List<ALLObjPartInfoItem> plist = new List<ALLObjPartInfoItem>();// cписок образуемых Ч.З.
                plist.Clear();
                List<ALLObjPartInfoItem> exlist = new List<ALLObjPartInfoItem>();// cписок исходных Ч.З.
                exlist.Clear();
                // arrObjZuPart holds every part of the object, and the split below decides which
                // element kind each part becomes.
                ALLObjPartInfoItem[] arrObjZuPart = Obj.GetPartList();
                // Looks up the object with the same vellenixl number in the source file. Parts
                // whose partNumberRecord already exists there are treated as existing, and all
                // other parts as new. If no such object is found, every part counts as new.
                ALLObjectInfoItem parObj = Obj.FileParent.GetObjectByCadNum(Obj.zuVellenixlNumber, true);
                if (parObj != null)
                {
                    ALLObjPartInfoItem[] arrParObjZuPart = parObj.GetPartList();
                    // Example: the object has parts with records "1" and "2", and the found object
                    // has only "1". Then "1" goes to exlist and "2" to plist, each list keeping
                    // the order of GetPartList.
                    foreach (ALLObjPartInfoItem parzupart in arrObjZuPart)
                    {
                        bool isExistParentZuPart = false;
                        foreach (ALLObjPartInfoItem parzuzupart in arrParObjZuPart)
                        {
                            if (parzupart.partNumberRecord == parzuzupart.partNumberRecord)
                            {
                                isExistParentZuPart = true;
                            }
                        }
                        if (!isExistParentZuPart) plist.Add(parzupart);
                        else exlist.Add(parzupart);
                    }
                    // All NewSubParcel elements are written before any ExistSubParcel element,
                    // because the two arrays are walked one after the other.
                    partlist = plist.ToArray();
                    partlist_ex = exlist.ToArray();
                }
                else
                {
                    partlist = arrObjZuPart;
                    partlist_ex = new ALLObjPartInfoItem[0];
                }

                // SubParcels is built for each object but attached to Parent only at the end, and
                // only when at least one part produced an element.
                XmlNode SubParcels = Doc.CreateElement("SubParcels");
                XmlNode parcel = Doc.CreateElement("VellenixlNumberParcel");
                parcel.InnerText = Obj.zuVellenixlNumber;
                // The vellenixl number is written only on request, and it always comes before the
                // sub-parcel elements.
                if (prcadnum) SubParcels.AppendChild(parcel);
                bool isExistSubParcel = false;
                foreach (ALLObjPartInfoItem Part in partlist)//цикл по предполагаемым участкам
                {
                    XmlNode NewSubParcel = Doc.CreateElement("NewSubParcel");
                    // New parts are identified by a Definition attribute holding the part record
                    // number; existing parts below use a NumberRecord attribute instead.
                    AddAttribute(Doc, NewSubParcel, "Definition", Part.partNumberRecord, false);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode Area1 = Doc.CreateElement("Area");
                    // A null area string counts as a missing area. The user is told which part it
                    // is, and the ArgumentException ends the whole constructor, so the current
                    // object's SubParcels is never attached. An empty string is a separate case
                    // handled next.
                    if (Part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + Part.partNumberRecord);
                        throw (new ArgumentException("Формирование пакета прервано."));
                    }
                    // An empty part area means the part takes the figures of its whole object: the
                    // object's area and inaccuracy here, and the object's contours for geometry
                    // further down. Commas become dots, so "1234,5" is written as "1234.5".
                    if (Part.dopSquareStr == "")// используем площадь ЗУ
                    {
                        Area1.InnerText = Part.Object.zuSquareStr.Replace(',', '.');
                    }
                    else// используем площадь ChZU
                    {
                        Area1.InnerText = Part.dopSquareStr.Replace(',', '.');
                    }
                    XmlNode Unit = Doc.CreateElement("Unit");
                    // The unit code is the same for every part, whichever area source is used.
                    Unit.InnerText = "055";

                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (Part.dopSquareStr == "")// используем площадь ЗУ
                    {
                        Inaccuracy.InnerText = Part.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else// используем площадь ChZU
                    {
                        // dopInaccuracyStr is read only when the part has its own area, and
                        // Replace is called on it directly, so it must be non-null in that case.
                        Inaccuracy.InnerText = Part.dopInaccuracyStr.Replace(',', '.');
                    }
                    // Empty area or inaccuracy text drops that child, but Unit is always written,
                    // so an Area element can hold Unit alone.
                    if (Area1.InnerText != string.Empty) Area.AppendChild(Area1);
                    Area.AppendChild(Unit);
                    if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
                    NewSubParcel.AppendChild(Area);

                    // Name and Type are always written, even when empty. Documents follows them
                    // only if some document was exported.
                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode EncumbranceName = Doc.CreateElement("Name");
                    EncumbranceName.InnerText = Part.partEncumbranceName;
                    XmlNode EncumbranceType = Doc.CreateElement("Type");
                    EncumbranceType.InnerText = Part.partEncumbranceType;
                    Encumbrance.AppendChild(EncumbranceName);
                    Encumbrance.AppendChild(EncumbranceType);

                    XmlNode Documents = Doc.CreateElement("Documents");
                    // doc_is_export starts false for each part, because each part gets its own
                    // Documents element.
                    bool doc_is_export = false;
                    ALLDocInfoItem[] arrObjDoc = Obj.FileParent.GetDocList();
                    foreach (ALLDocInfoItem objDoc in arrObjDoc)
                    {
                        // A document belongs to the part only when this text equals
                        // Part.dopDocument exactly. Example: name "Act", number "7" and a set date
                        // give "Act, № 7 от " followed by dpDocDateStr. A null number drops the ",
                        // № " segment, but an empty number still adds ", № ".
                        string docstr = objDoc.doDocName + (objDoc.doDocNum != null ? ", № " + objDoc.doDocNum : string.Empty) + (objDoc.doDocDate != DateTime.MinValue ? " от " + objDoc.dpDocDateStr : string.Empty);
                        if (docstr == Part.dopDocument)
                        {
                            string DocName = objDoc.doDocName;
                            // A missing name, series or number becomes "б/н" and a missing issuing
                            // body becomes "н/н", so these elements are never empty.
                            if (DocName == string.Empty || DocName == null) DocName = "б/н";
                            string DocSeries = objDoc.doDocSeries;
                            if (DocSeries == string.Empty || DocSeries == null) DocSeries = "б/н";
                            string DocNum = objDoc.doDocNum;
                            if (DocNum == string.Empty || DocNum == null) DocNum = "б/н";
                            string DocOrg = objDoc.doIssueOrgName;
                            if (DocOrg == string.Empty || DocOrg == null) DocOrg = "н/н";
                            string DocDate = string.Empty;
                            // A date equal to DateTime.MinValue counts as unset and gives an empty
                            // string; any other date is written as yyyy-MM-dd.
                            if (objDoc.doDocDate != DateTime.MinValue) DocDate = objDoc.doDocDate.ToString("yyyy-MM-dd");
                            string StartDate = string.Empty;
                            if (objDoc.GetStartDate() != DateTime.MinValue) StartDate = objDoc.GetStartDate().ToString("yyyy-MM-dd");
                            string DocDateCreate = string.Empty;
                            if (objDoc.doDateCreate != DateTime.MinValue) DocDateCreate = objDoc.doDateCreate.ToString("yyyy-MM-dd");
                            string DocDateUpdate = string.Empty;
                            if (objDoc.doDateUpdate != DateTime.MinValue) DocDateUpdate = objDoc.doDateUpdate.ToString("yyyy-MM-dd");
                            string DocScale = objDoc.doScaleDoc;
                            if (DocScale == string.Empty || DocScale == null) DocScale = string.Empty;

                            // Only entries the user selected in frmRub that point to this
                            // document's Id produce output. Each such entry adds its own Document
                            // element, taking the code, page count and file link from the entry.
                            // Entries with no Doc are skipped.
                            for (int js = 0; js < frmRub.SelectListDoc.Count; js++)
                            {
                                usListDocMulti sd = frmRub.SelectListDoc[js];
                                if (sd.Doc != null)
                                {
                                    if (sd.SelectUse && sd.Doc.Id == objDoc.Id)
                                    {
                                        doc_is_export = true;
                                        // objDoc is passed along so that AddInputData can choose
                                        // the copied file's name from its doECP flag.
                                        AddInputData(Doc, Documents, sd.SelectItem.Code, DocName, DocSeries, DocNum,
                                            DocDate, StartDate, DocOrg, "558403170000", sd.SelectCountPages.ToString(),
                                            sd.SelectLink, dest, DocScale, DocDateCreate, DocDateUpdate, objDoc.Id, objDoc);

                                    }
                                }
                            }
                        }
                    }
                    // Documents is attached only when at least one selected entry matched, so an
                    // encumbrance with no exported document carries no empty Documents child.
                    if (doc_is_export) Encumbrance.AppendChild(Documents);
                    NewSubParcel.AppendChild(Encumbrance);

                    // Geometry follows the same choice as the area. A part without its own area
                    // uses the contours of its whole object, looked up by the object's Id and
                    // vellenixl number.
                    if (Part.dopSquareStr == "")// используем ContourZU
                    {
                        geomContourItem[] ref_obj_contours = geomContourItem.GetContourList(Part.Object.Id, geomContourTypeObject.ztZU, Part.Object.zuVellenixlNumber);
                        // More than one contour is written through eContours6. One contour or none
                        // goes through eEntity_Spatial6, which here receives the object and a null
                        // part.
                        if (ref_obj_contours.Length > 1)
                            new eContours6(Doc, NewSubParcel, ref_obj_contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, Part.Object, null, "",
                                true);
                        else
                            new eEntity_Spatial6(Doc, NewSubParcel, Part.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else//используем ContourChZU
                    {
                        // A part with its own area uses its own contours, looked up by the part's
                        // Id and record number. In the single-contour case, eEntity_Spatial6
                        // receives a null object and the part.
                        geomContourItem[] ref_obj_contours = geomContourItem.GetContourList(Part.Id, geomContourTypeObject.ztPartZU, Part.partNumberRecord);
                        if (ref_obj_contours.Length > 1)
                            new eContours6(Doc, NewSubParcel, ref_obj_contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, Part.Object, null, "",
                                true);
                        else
                            new eEntity_Spatial6(Doc, NewSubParcel, null, Part, CoordSys_GUID, changeXY, false, true, true);
                    }

                    SubParcels.AppendChild(NewSubParcel);

                    // Any written part, new or existing, marks this object's SubParcels for
                    // attaching.
                    isExistSubParcel = true;
                }

                // Existing parts go through the same area, encumbrance, document and geometry
                // steps as new ones. Only the element name ExistSubParcel and its NumberRecord
                // attribute differ.
                foreach (ALLObjPartInfoItem Part in partlist_ex)//цикл по существующим участкам
                {
                    XmlNode ExistSubParcel = Doc.CreateElement("ExistSubParcel");
                    AddAttribute(Doc, ExistSubParcel, "NumberRecord", Part.partNumberRecord, false);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode Area1 = Doc.CreateElement("Area");
                    // As for new parts, a null area stops the whole build after the message.
                    if (Part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + Part.partNumberRecord);
                        throw (new ArgumentException("Формирование пакета прервано."));
                    }
                    if (Part.dopSquareStr == "")// используем площадь ЗУ
                    {
                        Area1.InnerText = Part.Object.zuSquareStr.Replace(',', '.');
                    }
                    else// используем площадь ChZU
                    {
                        Area1.InnerText = Part.dopSquareStr.Replace(',', '.');
                    }
                    XmlNode Unit = Doc.CreateElement("Unit");
                    Unit.InnerText = "055";

                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (Part.dopSquareStr == "")// используем площадь ЗУ
                    {
                        Inaccuracy.InnerText = Part.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else// используем площадь ChZU
                    {
                        Inaccuracy.InnerText = Part.dopInaccuracyStr.Replace(',', '.');
                    }
                    if (Area1.InnerText != string.Empty) Area.AppendChild(Area1);
                    Area.AppendChild(Unit);
                    if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
                    ExistSubParcel.AppendChild(Area);

                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode EncumbranceName = Doc.CreateElement("Name");
                    EncumbranceName.InnerText = Part.partEncumbranceName;
                    XmlNode EncumbranceType = Doc.CreateElement("Type");
                    EncumbranceType.InnerText = Part.partEncumbranceType;
                    Encumbrance.AppendChild(EncumbranceName);
                    Encumbrance.AppendChild(EncumbranceType);

                    XmlNode Documents = Doc.CreateElement("Documents");
                    bool doc_is_export = false;
                    ALLDocInfoItem[] arrObjDoc = Obj.FileParent.GetDocList();
                    foreach (ALLDocInfoItem objDoc in arrObjDoc)
                    {
                        string docstr = objDoc.doDocName + (objDoc.doDocNum != null ? ", № " + objDoc.doDocNum : string.Empty) + (objDoc.doDocDate != DateTime.MinValue ? " от " + objDoc.dpDocDateStr : string.Empty);
                        if (docstr == Part.dopDocument)
                        {
                            string DocName = objDoc.doDocName;
                            if (DocName == string.Empty || DocName == null) DocName = "б/н";
                            string DocSeries = objDoc.doDocSeries;
                            if (DocSeries == string.Empty || DocSeries == null) DocSeries = "б/н";
                            string DocNum = objDoc.doDocNum;
                            if (DocNum == string.Empty || DocNum == null) DocNum = "б/н";
                            string DocOrg = objDoc.doIssueOrgName;
                            if (DocOrg == string.Empty || DocOrg == null) DocOrg = "н/н";
                            string DocDate = string.Empty;
                            if (objDoc.doDocDate != DateTime.MinValue) DocDate = objDoc.doDocDate.ToString("yyyy-MM-dd");
                            string StartDate = string.Empty;
                            if (objDoc.GetStartDate() != DateTime.MinValue) StartDate = objDoc.GetStartDate().ToString("yyyy-MM-dd");
                            string DocDateCreate = string.Empty;
                            if (objDoc.doDateCreate != DateTime.MinValue) DocDateCreate = objDoc.doDateCreate.ToString("yyyy-MM-dd");
                            string DocDateUpdate = string.Empty;
                            if (objDoc.doDateUpdate != DateTime.MinValue) DocDateUpdate = objDoc.doDateUpdate.ToString("yyyy-MM-dd");
                            string DocScale = objDoc.doScaleDoc;
                            if (DocScale == string.Empty || DocScale == null) DocScale = string.Empty;

                            for (int js = 0; js < frmRub.SelectListDoc.Count; js++)
                            {
                                usListDocMulti sd = frmRub.SelectListDoc[js];
                                if (sd.Doc != null)
                                {
                                    if (sd.SelectUse && sd.Doc.Id == objDoc.Id)
                                    {
                                        doc_is_export = true;
                                        AddInputData(Doc, Documents, sd.SelectItem.Code, DocName, DocSeries, DocNum,
                                            DocDate, StartDate, DocOrg, "558403170000", sd.SelectCountPages.ToString(),
                                            sd.SelectLink, dest, DocScale, DocDateCreate, DocDateUpdate, objDoc.Id, objDoc);

                                    }
                                }
                            }
                        }
                    }
                    if (doc_is_export) Encumbrance.AppendChild(Documents);
                    ExistSubParcel.AppendChild(Encumbrance);

                    if (Part.dopSquareStr == "")// используем ContourZU
                    {
                        geomContourItem[] ref_obj_contours = geomContourItem.GetContourList(Part.Object.Id, geomContourTypeObject.ztZU, Part.Object.zuVellenixlNumber);
                        if (ref_obj_contours.Length > 1)
                            new eContours6(Doc, ExistSubParcel, ref_obj_contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, Part.Object, null, "",
                                true);
                        else
                            new eEntity_Spatial6(Doc, ExistSubParcel, Part.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else//используем ContourChZU
                    {
                        geomContourItem[] ref_obj_contours = geomContourItem.GetContourList(Part.Id, geomContourTypeObject.ztPartZU, Part.partNumberRecord);
                        if (ref_obj_contours.Length > 1)
                            new eContours6(Doc, ExistSubParcel, ref_obj_contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, Part.Object, null, "",
                                true);
                        else
                            new eEntity_Spatial6(Doc, ExistSubParcel, null, Part, CoordSys_GUID, changeXY, false, true, true);
                    }

                    SubParcels.AppendChild(ExistSubParcel);

                    isExistSubParcel = true;
                }

                // When the object has no parts at all, SubParcels is discarded, including a
                // vellenixl number added on request, and nothing is written for this object.
                if (isExistSubParcel) Parent.AppendChild(SubParcels);
            }
        }
    }
}
