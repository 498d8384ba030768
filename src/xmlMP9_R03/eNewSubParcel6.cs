/*
 * Builds XML SubParcels blocks for a list of land objects, one block per object, keeping only the
 * parts whose record number is absent from the same-numbered object in the source file. For each
 * kept part, the constructor writes a NewSubParcel element with its area, encumbrance, linked
 * documents and geometry. Linked documents are written by AddInputData, which also copies their
 * files into the dest folder. Geometry is delegated to eContours6 or eEntity_Spatial6. All nodes
 * are created through the Doc field, which the constructor sets before it does anything else.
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
    /// <summary>
    /// Writes only the parts being formed. Parts already present in the source object of the same
    /// vellenixl number are skipped here, unlike in ePartionSubParcel6.
    /// </summary>
    public class eNewSubParcel6 : BaseXML9
    {
        #region AddDocument

        /// <summary>
        /// Writes one Document node under parent for each selected document entry that matches a
        /// part. docum is read only for its doECP flag, which decides how the copied file is named.
        /// </summary>
        public void AddInputData
            (XmlDocument doc, XmlNode parent, string Code, string Name,
            string Series, string Number, string Date, string startdate, string IssueOrgan,
            string Kind, string Original_Sheet, string link, string dest, string scale,
            string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // All child nodes are created first and attached in one fixed sequence at the end, so
            // the conditional file handling in between cannot change their order.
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
            // The copy and naming rules are the same as in ePartionSubParcel6.AddInputData. Signed
            // documents get "pfile<id>.<ext>", and others keep their own name plus any ".sig",
            // prefixed with the document id when a file with different content already holds
            // that name in dest.
            XmlNode AppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // With an empty link no file is copied and no AppliedFilePDF node is added.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // Example: link "D:\docs\act.pdf" with docid 42 gives link2's last item
                    // "act.pdf", link3 ["act","pdf"], and link4 "pfile42.pdf".
                    string[] link2 = link.Split(new char[] { '\\' });
                    string[] link3 = link2[link2.Length - 1].Split(new char[] { '.' });
                    string link4 = "pfile" + docid.ToString() + "." + link3[link3.Length - 1];
                    // For an unsigned document the plain file name replaces link4. If dest already
                    // holds "act.pdf" with different bytes, the name becomes "42_act.pdf". With
                    // identical bytes the name is reused, and the copy below is skipped.
                    if (!docum.doECP)
                    {
                        link4 = link2[link2.Length - 1];
                        // SameFileContent reads both files fully and compares their lengths, then
                        // each byte.
                        if (System.IO.File.Exists(dest + "\\" + link4) && !ePartionSubParcel6.SameFileContent(link, dest + "\\" + link4))
                            link4 = docid.ToString() + "_" + link4;
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            // The signature is stored under the final data-file name plus ".sig",
                            // such as "42_act.pdf.sig", so it stays paired with the renamed file.
                            if (!System.IO.File.Exists(dest + "\\" + link4 + ".sig")) System.IO.File.Copy(link + ".sig", dest + "\\" + link4 + ".sig", true);
                        }
                    }
                    // Existing files in dest are never overwritten, because of this check.
                    if (!System.IO.File.Exists(dest + "\\" + link4)) System.IO.File.Copy(link, dest + "\\" + link4, true);
                    // Every attached file is written with the same Kind value, "01".
                    AddAttribute(doc, AppliedFilePDF, "Kind", "01", false);
                    // The stored name must equal the file name actually placed in dest, including
                    // any docid prefix.
                    AddAttribute(doc, AppliedFilePDF, "Name", "Requests_GZK_Realty\\" + link4, false);
                }
                else
                {
                    // A missing file only shows a message. Packaging continues, and an
                    // AppliedFilePDF node without attributes is still appended, because link is
                    // non-empty.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            // The children are appended in a fixed order. Only Date and AppliedFilePDF are
            // optional.
            Document.AppendChild(CodeDocument);
            Document.AppendChild(NameNode);
            Document.AppendChild(SeriesNode);
            Document.AppendChild(NumberNode);
            // The caller passes an empty Date when the document date is DateTime.MinValue, so
            // undated documents have no Date element.
            if (Date != string.Empty) Document.AppendChild(DateNode);
            Document.AppendChild(IssueOrganNode);
            if (link != string.Empty) Document.AppendChild(AppliedFilePDF);
            parent.AppendChild(Document);
        }

        #endregion

        /// <summary>
        /// паковка земельных участков для VellenixlBlocks
        /// </summary>
        public eNewSubParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] arrObj,
            string CoordSys_GUID, bool changeXY, frmRubric frmRub, string dest, bool prcadnum)
        {
            // Doc must be assigned first, because every CreateElement and AddAttribute call below
            // uses it.
            Doc = doc;

            foreach (ALLObjectInfoItem Obj in arrObj)//цикл по arrObj
            {
                ALLObjPartInfoItem[] partlist = null;
                List<ALLObjPartInfoItem> plist = new List<ALLObjPartInfoItem>();// cписок образуемых Ч.З.
                plist.Clear();
                ALLObjPartInfoItem[] arrObjZuPart = Obj.GetPartList();
                // Without a matching object in the source file, all parts are treated as new.
                ALLObjectInfoItem parObj = Obj.FileParent.GetObjectByCadNum(Obj.zuVellenixlNumber, true);
                // parObj is looked up in the same source file that the object belongs to
                // (Obj.FileParent).
                if (parObj != null)
                {
                    ALLObjPartInfoItem[] arrParObjZuPart = parObj.GetPartList();
                    foreach (ALLObjPartInfoItem parzupart in arrObjZuPart)
                    {
                        bool isExistParentZuPart = false;
                        // The inner loop has no break, so a record number listed twice in the
                        // parent still just marks the part as existing. Example: parts "1","2","3"
                        // against parent parts "1","3" leave a partlist of "2".
                        foreach (ALLObjPartInfoItem parzuzupart in arrParObjZuPart)
                        {
                            if (parzupart.partNumberRecord == parzuzupart.partNumberRecord)
                            {
                                isExistParentZuPart = true;
                            }
                        }
                        // Only parts missing from the source object are kept.
                        if (!isExistParentZuPart) plist.Add(parzupart);
                    }
                    // partlist may end up empty. Then no NewSubParcel is written, and the object's
                    // SubParcels block is dropped.
                    partlist = plist.ToArray();
                }
                else
                {
                    // The object's own array is used directly, not copied into plist.
                    partlist = arrObjZuPart;
                }

                // A new SubParcels element is built for each object, even though it may never be
                // attached.
                XmlNode SubParcels = Doc.CreateElement("SubParcels");
                XmlNode parcel = Doc.CreateElement("VellenixlNumberParcel");
                parcel.InnerText = Obj.zuVellenixlNumber;
                // When prcadnum is set, the parcel number is the first child, ahead of all
                // NewSubParcel elements.
                if (prcadnum) SubParcels.AppendChild(parcel);
                bool isExistSubParcel = false;
                foreach (ALLObjPartInfoItem Part in partlist)//цикл по предполагаемым участкам
                {
                    XmlNode NewSubParcel = Doc.CreateElement("NewSubParcel");
                    // Definition carries the part's record number, the same value used in the
                    // filtering above.
                    AddAttribute(Doc, NewSubParcel, "Definition", Part.partNumberRecord, false);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode Area1 = Doc.CreateElement("Area");
                    // A null area aborts packaging even for full parts, whose own area is not
                    // used.
                    if (Part.dopSquareStr == null)
                    {
                        // The exception ends the whole constructor. SubParcels blocks already
                        // appended to Parent for earlier objects stay in place.
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + Part.partNumberRecord);
                        throw (new ArgumentException("Формирование пакета прервано."));
                    }
                    // Here the choice is driven by partIsFull, not by an empty dopSquareStr. A
                    // full part takes the parcel's area, inaccuracy and contours.
                    if (Part.partIsFull)// используем площадь ЗУ
                    {
                        // The decimal comma becomes a point. For example, the parcel area "56,7"
                        // is written as "56.7".
                        Area1.InnerText = Part.Object.zuSquareStr.Replace(',', '.');
                    }
                    else// используем площадь ChZU
                    {
                        // Used for parts that are not full. dopSquareStr is known to be non-null
                        // at this point, but it may be empty, which leaves Area1 out.
                        Area1.InnerText = Part.dopSquareStr.Replace(',', '.');
                    }
                    XmlNode Unit = Doc.CreateElement("Unit");
                    // The unit code is the same for every part.
                    Unit.InnerText = "055";

                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (Part.partIsFull)// используем площадь ЗУ
                    {
                        // The parcel's inaccuracy goes with the parcel's area, so both values
                        // describe the same outline.
                        Inaccuracy.InnerText = Part.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else// используем площадь ChZU
                    {
                        // For a partial part, the part's own inaccuracy goes with the part's own
                        // area.
                        Inaccuracy.InnerText = Part.dopInaccuracyStr.Replace(',', '.');
                    }
                    // Empty area or inaccuracy text is left out, but Unit is always present.
                    if (Area1.InnerText != string.Empty) Area.AppendChild(Area1);
                    Area.AppendChild(Unit);
                    if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
                    NewSubParcel.AppendChild(Area);

                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode EncumbranceName = Doc.CreateElement("Name");
                    // Name and Type are always written, in this order. Documents, if any, is
                    // appended after them.
                    EncumbranceName.InnerText = Part.partEncumbranceName;
                    XmlNode EncumbranceType = Doc.CreateElement("Type");
                    EncumbranceType.InnerText = Part.partEncumbranceType;
                    Encumbrance.AppendChild(EncumbranceName);
                    Encumbrance.AppendChild(EncumbranceType);

                    XmlNode Documents = Doc.CreateElement("Documents");
                    // This is set only when at least one selected entry matched, so an empty
                    // Documents element is never attached.
                    bool doc_is_export = false;
                    // The document list belongs to the whole source file and is fetched again for
                    // each part.
                    ALLDocInfoItem[] arrObjDoc = Obj.FileParent.GetDocList();
                    foreach (ALLDocInfoItem objDoc in arrObjDoc)
                    {
                        // Example: name "Act", number "7" and a set date give "Act, № 7 от "
                        // followed by dpDocDateStr. The number part is left out only when it is
                        // null, not when it is empty.
                        string docstr = objDoc.doDocName + (objDoc.doDocNum != null ? ", № " + objDoc.doDocNum : string.Empty) + (objDoc.doDocDate != DateTime.MinValue ? " от " + objDoc.dpDocDateStr : string.Empty);
                        // The match is against the formatted name, number and date string held in
                        // dopDocument.
                        if (docstr == Part.dopDocument)
                        {
                            string DocName = objDoc.doDocName;
                            // Blank or null name, series and number become "б/н", and a blank
                            // issuing organ becomes "н/н", so these elements are never empty.
                            if (DocName == string.Empty || DocName == null) DocName = "б/н";
                            string DocSeries = objDoc.doDocSeries;
                            if (DocSeries == string.Empty || DocSeries == null) DocSeries = "б/н";
                            string DocNum = objDoc.doDocNum;
                            if (DocNum == string.Empty || DocNum == null) DocNum = "б/н";
                            string DocOrg = objDoc.doIssueOrgName;
                            if (DocOrg == string.Empty || DocOrg == null) DocOrg = "н/н";
                            string DocDate = string.Empty;
                            // An unset date is DateTime.MinValue. It stays an empty string, and
                            // AddInputData then drops the Date element.
                            if (objDoc.doDocDate != DateTime.MinValue) DocDate = objDoc.doDocDate.ToString("yyyy-MM-dd");
                            string StartDate = string.Empty;
                            if (objDoc.GetStartDate() != DateTime.MinValue) StartDate = objDoc.GetStartDate().ToString("yyyy-MM-dd");
                            string DocDateCreate = string.Empty;
                            if (objDoc.doDateCreate != DateTime.MinValue) DocDateCreate = objDoc.doDateCreate.ToString("yyyy-MM-dd");
                            string DocDateUpdate = string.Empty;
                            if (objDoc.doDateUpdate != DateTime.MinValue) DocDateUpdate = objDoc.doDateUpdate.ToString("yyyy-MM-dd");
                            string DocScale = objDoc.doScaleDoc;
                            // A null scale is normalised to an empty string.
                            if (DocScale == string.Empty || DocScale == null) DocScale = string.Empty;

                            // Every selected entry that points to this document adds its own
                            // Document node, so duplicate selections give duplicate nodes.
                            for (int j = 0; j < frmRub.SelectListDoc.Count; j++)
                            {
                                usListDocMulti sd = frmRub.SelectListDoc[j];
                                if (sd.Doc != null)
                                {
                                    // Unselected entries and entries with no Doc are ignored, even
                                    // when their Id would match.
                                    if (sd.SelectUse && sd.Doc.Id == objDoc.Id)
                                    {
                                        doc_is_export = true;
                                        // The id and doECP flag are taken from the selected
                                        // entry's Doc. Its Id equals objDoc.Id by the check above.
                                        AddInputData(Doc, Documents, sd.SelectItem.Code, DocName, DocSeries, DocNum,
                                            DocDate, StartDate, DocOrg, "558403170000", sd.SelectCountPages.ToString(),
                                            sd.SelectLink, dest, DocScale, DocDateCreate, DocDateUpdate, sd.Doc.Id, sd.Doc);

                                    }
                                }
                            }
                        }
                    }
                    // Documents is placed inside Encumbrance, not directly inside NewSubParcel.
                    if (doc_is_export) Encumbrance.AppendChild(Documents);
                    NewSubParcel.AppendChild(Encumbrance);

                    // Must stay consistent with the area branch, so that area and geometry
                    // describe the same outline.
                    if (Part.partIsFull)// используем ContourZU
                    {
                        // The parcel's contours are fetched by its Id and number. More than one
                        // contour goes through eContours6. A single contour, or none, goes through
                        // eEntity_Spatial6 with the object.
                        geomContourItem[] ref_obj_contours = geomContourItem.GetContourList(Part.Object.Id, geomContourTypeObject.ztZU, Part.Object.zuVellenixlNumber);
                        if (ref_obj_contours.Length > 1)
                            new eContours6(Doc, NewSubParcel, ref_obj_contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, Part.Object, null, "",
                                true);
                        else
                            new eEntity_Spatial6(Doc, NewSubParcel, Part.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else//используем ContourChZU
                    {
                        // The part's own contours are fetched by the part's Id and record number.
                        // A single contour, or none, goes through eEntity_Spatial6 with the part
                        // in place of the object.
                        geomContourItem[] ref_obj_contours = geomContourItem.GetContourList(Part.Id, geomContourTypeObject.ztPartZU, Part.partNumberRecord);
                        if (ref_obj_contours.Length > 1)
                            new eContours6(Doc, NewSubParcel, ref_obj_contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, Part.Object, null, "",
                                true);
                        else
                            new eEntity_Spatial6(Doc, NewSubParcel, null, Part, CoordSys_GUID, changeXY, false, true, true);
                    }

                    SubParcels.AppendChild(NewSubParcel);

                    // This is reached only after a part has been fully written, so a thrown
                    // exception never leaves the flag set.
                    isExistSubParcel = true;
                }
                // A SubParcels block is appended only when it holds at least one part.
                if (isExistSubParcel) Parent.AppendChild(SubParcels);
            }
        }
    }
}
