/*
 * Writes the SubParcels element for a parcel by comparing each of its parts with the parts of the
 * object found under the same vellenixl number, matched by partNumberRecord. Three passes over the
 * parts run in order. Unmatched parts become NewSubParcel. Matched parts whose geometry changed
 * become ExistSubParcel. Matched parts whose points all carry the Old status, and whose point
 * count equals the registered part's, become InvariableSubParcel. Each element gets an area, an
 * encumbrance with the supporting documents ticked in frmRubric (copied into dest by
 * AddInputData), and contour geometry. The SubParcels node is attached to the parent only if at
 * least one element was written.
 */
using System;
using System.IO;
using System.Xml;
using xmlMP;
using kiCommonType;
using aldeLia;
using System.Windows.Forms;

namespace xmlMP8
{
    public class eSubParcels8 : BaseXML8
    {
        /// <summary>
        /// Appends one Document element to parent. For an existing link, it also copies the file
        /// into dest and points the AppliedFilePDF Name attribute at it. Child order is
        /// CodeDocument, Name, Series, Number, Date, IssueOrgan, AppliedFilePDF; Date is left out
        /// when empty and AppliedFilePDF when link is empty. Values go into InnerText unchanged, so
        /// the callers in this class substitute placeholders for empty fields beforehand.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan,
            string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDocument = doc.CreateElement("CodeDocument"); CodeDocument.InnerText = Code;
            XmlNode Name_ = doc.CreateElement("Name"); Name_.InnerText = Name;
            XmlNode Series_ = doc.CreateElement("Series"); Series_.InnerText = Series;
            XmlNode Number_ = doc.CreateElement("Number"); Number_.InnerText = Number;
            XmlNode Date_ = doc.CreateElement("Date"); Date_.InnerText = Date;
            XmlNode IssueOrgan_ = doc.CreateElement("IssueOrgan"); IssueOrgan_.InnerText = IssueOrgan;
            XmlNode AppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // An empty link writes no file reference at all. A non-empty link to a missing file
            // only shows a message, and the AppliedFilePDF element is still appended below,
            // without attributes.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is the text after the last backslash and the extension is the
                    // text after its last dot; for docs\scan.v2.pdf these are scan.v2.pdf and pdf.
                    // A name without a dot yields the whole name as its extension.
                    string[] vs = link.Split(new char[] { '\\' });
                    string[] rs = vs[vs.Length - 1].Split(new char[] { '.' });
                    // A signed document is renamed to "pfile<docid>.<ext>". For docid 7 and
                    // "scan.pdf", this gives "pfile7.pdf". An unsigned document keeps its own name,
                    // unless a different file already holds it in dest, in which case the docid is
                    // prefixed, and brings along a ".sig" file if one exists next to it.
                    string file = "pfile" + docid.ToString() + "." + rs[rs.Length - 1];
                    if (!docum.doECP)
                    {
                        file = vs[vs.Length - 1];
                        if (File.Exists(dest + "\\" + file) && !MP8.SameFile(link, dest + "\\" + file))
                            file = docid.ToString() + "_" + file;
                        if (File.Exists(link + ".sig"))
                        {
                            // Existing copies are never overwritten; a different source file whose
                            // name is already taken in dest gets the docid prefixed above.
                            if (!File.Exists(dest + "\\" + file + ".sig")) File.Copy(link + ".sig", dest + "\\" + file + ".sig",true);
                        }
                    }
                    // The main file, like its signature, is copied only if absent from dest, so an
                    // earlier copy under the same name is reused and the overwrite flag has no
                    // effect here.
                    if (!File.Exists(dest + "\\" + file)) File.Copy(link, dest + "\\" + file, true);
                    AddAttribute(doc, AppliedFilePDF, "Kind", "01", false);
                    // The Name attribute records a path under Requests_GZK_Realty built from the
                    // final file name, not the dest path the file was copied to.
                    AddAttribute(doc, AppliedFilePDF, "Name", "Requests_GZK_Realty\\" + file, false);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            Document.AppendChild(CodeDocument);
            Document.AppendChild(Name_);
            Document.AppendChild(Series_);
            Document.AppendChild(Number_);
            if (Date != string.Empty) Document.AppendChild(Date_);
            Document.AppendChild(IssueOrgan_);
            if (link != string.Empty) Document.AppendChild(AppliedFilePDF);
            parent.AppendChild(Document);

        }

        /// <summary>
        /// Builds the SubParcels node across three passes over obj.GetPartList(), and Parent
        /// receives it only at the very end. Because Node stays detached until then, the
        /// ArgumentException thrown for a part without dopSquareStr leaves Parent unchanged, though
        /// files already copied by AddInputData stay in dest.
        /// </summary>
        public eSubParcels8(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY, frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("SubParcels");
            ALLObjPartInfoItem[] NewParts = obj.GetPartList();

            // Definition uses only the last colon-separated block of the vellenixl number. For
            // example, "50:21:0010101:123" gives ":123", and part "2" becomes ":123/2".
            string[] tr = obj.zuVellenixlNumber.Split(new char[] { ':' });
            string kv = ":"+tr[tr.Length-1];
            // The registered state of the parcel is looked up by the same vellenixl number. When
            // none is found, OldParts stays empty, so every part is written as a new subpart.
            ALLObjectInfoItem znob = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber,true);
            ALLObjPartInfoItem[] OldParts = new ALLObjPartInfoItem[0];
            if (znob != null) OldParts = znob.GetPartList();

            // Set by any pass that writes an element; this flag alone decides whether Node is
            // attached to Parent at the end.
            bool fht = false;
            foreach (ALLObjPartInfoItem part in NewParts)
            {
                XmlNode NewSubParcel = Doc.CreateElement("NewSubParcel");
                bool istr = false;
                // A part counts as registered when any registered part has the same
                // partNumberRecord; no other field is compared.
                foreach (ALLObjPartInfoItem oldpt in OldParts)
                {
                    if (oldpt.partNumberRecord == part.partNumberRecord) istr = true; 
                }
                if (!istr)
                {
                    fht = true;
                    // Only new subparts carry a Definition; existing and unchanged ones are
                    // identified by NumberRecord instead.
                    AddAttribute(Doc, NewSubParcel, "Definition", kv + "/" + part.partNumberRecord, false);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode Area_ = Doc.CreateElement("Area");
                    // A null dopSquareStr aborts the whole package after a message box, even when
                    // partIsFull would take the area from the parcel instead.
                    if (part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
                        throw (new System.ArgumentException("Формирование пакета прервано."));
                    }
                    // A part covering the whole parcel takes its area and inaccuracy from its
                    // parcel object; other parts use their own dop values. Decimal commas become
                    // dots, so 1234,5 is written as 1234.5.
                    if (part.partIsFull)
                    {
                        Area_.InnerText = part.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        Area_.InnerText = part.dopSquareStr.Replace(',', '.');
                    }
                    XmlNode Unit = Doc.CreateElement("Unit"); Unit.InnerText = "055";
                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (part.partIsFull)
                    {
                        Inaccuracy.InnerText = part.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        Inaccuracy.InnerText = part.dopInaccuracyStr.Replace(',', '.');
                    }
                    // Empty area or inaccuracy text omits that child, while Unit is always
                    // written, so Area can hold Unit alone.
                    if (Area_.InnerText != string.Empty) Area.AppendChild(Area_);
                    Area.AppendChild(Unit);
                    if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
                    NewSubParcel.AppendChild(Area);

                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode Name = Doc.CreateElement("Name"); Name.InnerText = part.partEncumbranceName + (""!=string.Empty?", в пользу ":string.Empty);
                    XmlNode Type = Doc.CreateElement("Type"); Type.InnerText = part.partEncumbranceType;
                    Encumbrance.AppendChild(Name);
                    Encumbrance.AppendChild(Type);

                    XmlNode Documents = Doc.CreateElement("Documents");
                    bool isAddDocs = false;
                    ALLDocInfoItem[] Docs = obj.FileParent.GetDocList();
                    foreach (ALLDocInfoItem doc_ in Docs)
                    {
                        // Documents are matched by display text: doDocName, then ", № " and the
                        // number when it is not null, then " от " and dpDocDateStr when doDocDate
                        // is set. A document named Act with number 5 and no date must appear in
                        // dopDocument exactly as "Act, № 5".
                        string dpName = doc_.doDocName + (doc_.doDocNum != null ? ", № " + doc_.doDocNum : string.Empty) + (doc_.doDocDate != DateTime.MinValue ? " от " + doc_.dpDocDateStr : string.Empty);
                        if (dpName == part.dopDocument)
                        {
                            // Empty or null name, series and number become "б/н", and an empty
                            // issuer becomes "н/н", so AddInputData never writes an empty one.
                            // Dates equal to DateTime.MinValue become empty strings, which makes
                            // AddInputData omit the Date element.
                            string Name_doc = doc_.doDocName; if (Name_doc == string.Empty || Name_doc == null) Name_doc = "б/н";
                            string Series_doc = doc_.doDocSeries; if (Series_doc == string.Empty || Series_doc == null) Series_doc = "б/н";
                            string Number_doc = doc_.doDocNum; if (Number_doc == string.Empty || Number_doc == null) Number_doc = "б/н";
                            string IssueOrgan_doc = doc_.doIssueOrgName; if (IssueOrgan_doc == string.Empty || IssueOrgan_doc == null) IssueOrgan_doc = "н/н";
                            string Date_doc = string.Empty; if (doc_.doDocDate != DateTime.MinValue) Date_doc = doc_.doDocDate.ToString("yyyy-MM-dd");
                            string startdate = string.Empty; if (doc_.GetStartDate() != DateTime.MinValue) startdate = doc_.GetStartDate().ToString("yyyy-MM-dd");
                            string datecreate = string.Empty; if (doc_.doDateCreate != DateTime.MinValue) datecreate = doc_.doDateCreate.ToString("yyyy-MM-dd");
                            string dateupdate = string.Empty; if (doc_.doDateUpdate != DateTime.MinValue) dateupdate = doc_.doDateUpdate.ToString("yyyy-MM-dd");
                            string Scale_doc = doc_.doScaleDoc; if (Scale_doc == string.Empty || Scale_doc == null) Scale_doc = string.Empty;
                            // A matched document is written only if it is also ticked in the
                            // rubric form, compared by Id. Several ticked entries for the same Id
                            // each produce their own Document element.
                            foreach (usListDocMulti lstDoc in frmRub.SelectListDoc)
                            {
                                if (lstDoc.Doc != null)
                                {
                                    if (lstDoc.SelectUse & lstDoc.Doc.Id == doc_.Id)
                                    {
                                        isAddDocs = true;
                                        AddInputData(Doc, Documents, lstDoc.SelectItem.Code, Name_doc, Series_doc, Number_doc, Date_doc, startdate, IssueOrgan_doc, "558403170000", lstDoc.SelectCountPages.ToString(), lstDoc.SelectLink, dest, Scale_doc, datecreate, dateupdate, lstDoc.Doc.Id, lstDoc.Doc);
                                    }
                                }
                            }
                        }
                    }
                    // Documents is attached only when at least one entry was written, so an
                    // encumbrance without chosen documents has no empty Documents child.
                    if (isAddDocs) Encumbrance.AppendChild(Documents);
                    NewSubParcel.AppendChild(Encumbrance);
                    // A whole-parcel part uses the parcel's own contours; any other part uses its
                    // own. More than one contour goes to eContours8, and a single contour or none
                    // goes to eEntity_Spatial8.
                    if (part.partIsFull)
                    {
                        geomContourItem[] contL = geomContourItem.GetContourList(part.Object.Id, geomContourTypeObject.zu, part.Object.zuVellenixlNumber);
                        if (contL.Length > 1)
                            new eContours8(Doc, NewSubParcel, contL, GUID, changeXY, false, true, "Contour",
                     "Number", false, true, null, null, "", true);
                        else new eEntity_Spatial8(Doc, NewSubParcel, part.Object, null, GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        geomContourItem[] contL = geomContourItem.GetContourList(part.Id, geomContourTypeObject.zuPart, part.partNumberRecord);
                        if (contL.Length > 1)
                            new eContours8(Doc, NewSubParcel, contL, GUID, changeXY, false, true, "Contour",
                     "Number", false, true, null, null, "", true);
                        else new eEntity_Spatial8(Doc, NewSubParcel, null, part, GUID, changeXY, false, true, true);
                    }
                    Node.AppendChild(NewSubParcel);
                }
            }

            // Second pass: registered parts whose geometry differs. isnew ends true only when
            // every current point carries the Old status flag and the current point count equals
            // the registered part's. A part with 5 Old points against 4 registered points counts
            // as changed and is written here.
            foreach (ALLObjPartInfoItem part in NewParts)
            {
                bool isold = false;
                int ir=0;
                int ir2=0;
                // ir holds the point count of the last registered part with the same number and
                // stays 0 when there is none.
                foreach (ALLObjPartInfoItem oldpt in OldParts)
                {
                    if (oldpt.partNumberRecord == part.partNumberRecord) { isold = true; ir=geomPointItem.GetObjectPartPoints(oldpt.Id, true).Length; }
                }
                bool isnew = true;
                geomPointItem[] gpts=geomPointItem.GetObjectPartPoints(part.Id, true);
                ir2 = geomPointItem.GetObjectPartPoints(part.Id, true).Length;
                foreach (geomPointItem gpt in gpts)
                {
                    // With no current points, the flag test leaves isnew true and only the count
                    // comparison decides.
                    if ((gpt.pntStatus & geomPointStatus.Old) != geomPointStatus.Old) isnew = false;
                }
                if (isnew)
                {
                    if (ir != ir2) isnew = false;
                }
                if (isold & !isnew)
                {
                    XmlNode ExistParcel = Doc.CreateElement("ExistSubParcel");
                    fht = true;
                    string numrec=part.partNumberRecord;
                    // A NumberRecord of "-" is replaced by partObjectId, or by "1" when that is
                    // int.MinValue.
                    if (part.partNumberRecord == "-")
                    {
                        if (part.partObjectId != int.MinValue) numrec=part.partObjectId.ToString();
                        else numrec = "1";
                    }
                    AddAttribute(Doc, ExistParcel, "NumberRecord", numrec, false);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode Area_ = Doc.CreateElement("Area");
                    if (part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
                        throw (new System.ArgumentException("Формирование пакета прервано."));
                    }
                    // Here an empty dopSquareStr, rather than partIsFull, selects the parcel's own
                    // area and inaccuracy, and further down it also selects the parcel's geometry.
                    if (part.dopSquareStr == "")
                    {
                        Area_.InnerText = part.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        Area_.InnerText = part.dopSquareStr.Replace(',', '.');
                    }
                    XmlNode Unit = Doc.CreateElement("Unit"); Unit.InnerText = "055";
                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (part.dopSquareStr == "")
                    {
                        Inaccuracy.InnerText = part.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        Inaccuracy.InnerText = part.dopInaccuracyStr.Replace(',', '.');
                    }
                    if (Area_.InnerText != string.Empty) Area.AppendChild(Area_);
                    Area.AppendChild(Unit);
                    if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
                    ExistParcel.AppendChild(Area);

                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode Name = Doc.CreateElement("Name"); Name.InnerText = part.partEncumbranceName + (""!=string.Empty?", в пользу ":string.Empty);
                    XmlNode Type = Doc.CreateElement("Type"); Type.InnerText = part.partEncumbranceType;
                    Encumbrance.AppendChild(Name);
                    Encumbrance.AppendChild(Type);

                    XmlNode Documents = Doc.CreateElement("Documents");
                    bool isAddDocs = false;
                    ALLDocInfoItem[] Docs = obj.FileParent.GetDocList();

                    foreach (ALLDocInfoItem doc_ in Docs)
                    {
                        string dpName = doc_.doDocName + (doc_.doDocNum != null ? ", № " + doc_.doDocNum : string.Empty) + (doc_.doDocDate != DateTime.MinValue ? " от " + doc_.dpDocDateStr : string.Empty);
                        if (dpName == part.dopDocument)
                        {
                            string Name_doc = doc_.doDocName; if (Name_doc == string.Empty || Name_doc == null) Name_doc = "б/н";
                            string Series_doc = doc_.doDocSeries; if (Series_doc == string.Empty || Series_doc == null) Series_doc = "б/н";
                            string Number_doc = doc_.doDocNum; if (Number_doc == string.Empty || Number_doc == null) Number_doc = "б/н";
                            string IssueOrgan_doc = doc_.doIssueOrgName; if (IssueOrgan_doc == string.Empty || IssueOrgan_doc == null) IssueOrgan_doc = "н/н";
                            string Date_doc = string.Empty; if (doc_.doDocDate != DateTime.MinValue) Date_doc = doc_.doDocDate.ToString("yyyy-MM-dd");
                            string startdate = string.Empty; if (doc_.GetStartDate() != DateTime.MinValue) startdate = doc_.GetStartDate().ToString("yyyy-MM-dd");
                            string datecreate = string.Empty; if (doc_.doDateCreate != DateTime.MinValue) datecreate = doc_.doDateCreate.ToString("yyyy-MM-dd");
                            string dateupdate = string.Empty; if (doc_.doDateUpdate != DateTime.MinValue) dateupdate = doc_.doDateUpdate.ToString("yyyy-MM-dd");
                            string Scale_doc = doc_.doScaleDoc; if (Scale_doc == string.Empty || Scale_doc == null) Scale_doc = string.Empty;
                            foreach (usListDocMulti lstDoc in frmRub.SelectListDoc)
                            {
                                if (lstDoc.Doc != null)
                                {
                                    if (lstDoc.SelectUse & lstDoc.Doc.Id == doc_.Id)
                                    {
                                        isAddDocs = true;
                                        AddInputData(Doc, Documents, lstDoc.SelectItem.Code, Name_doc, Series_doc, Number_doc, Date_doc, startdate, IssueOrgan_doc, "558403170000", lstDoc.SelectCountPages.ToString(), lstDoc.SelectLink, dest, Scale_doc, datecreate, dateupdate, lstDoc.Doc.Id, lstDoc.Doc);
                                    }
                                }
                            }
                        }
                    }

                    if (isAddDocs) Encumbrance.AppendChild(Documents);
                    ExistParcel.AppendChild(Encumbrance);

                    // The registered part's contours are looked up again by number and handed to
                    // eContours8 together with the current ones. contLOld stays null when no
                    // registered parcel or matching part is found, and the last match wins if
                    // several share the number.
                    geomContourItem[] contL = geomContourItem.GetContourList(part.Id, geomContourTypeObject.zuPart, part.partNumberRecord);
                    ALLObjectInfoItem znob1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                    geomContourItem[] contLOld = null;
                    if (znob1 != null)
                    {
                        ALLObjPartInfoItem[] OldParts1 = znob1.GetPartList();
                        foreach (ALLObjPartInfoItem opt in OldParts1)
                        {
                            if (opt.partNumberRecord == part.partNumberRecord)
                            {
                                contLOld = geomContourItem.GetContourList(opt.Id, geomContourTypeObject.zuPart, opt.partNumberRecord);
                            }
                        }
                    }
                    // An empty dopSquareStr writes the whole parcel through eEntity_Spatial8,
                    // however many contours it has.
                    if (part.dopSquareStr == "")
                        new eEntity_Spatial8(Doc, ExistParcel, part.Object, null, GUID, changeXY, false, false, false);
                    else
                    {
                        if (contL.Length > 1)
                            new eContours8(Doc, ExistParcel, contL, contLOld, GUID, changeXY, true, null, true);
                        else new eEntity_Spatial8(Doc, ExistParcel, null, part, GUID, changeXY, false, false, false);
                    }
                    Node.AppendChild(ExistParcel);
                }
            }

            // Third pass: registered parts whose points all keep the Old status and match the
            // registered point count. The test is the same as in the second pass, so each part
            // lands in exactly one of the three elements.
            foreach (ALLObjPartInfoItem part in NewParts)
            {
                bool isold = false;
                int ir = 0;
                int ir2 = 0;
                foreach (ALLObjPartInfoItem oldpt in OldParts)
                {
                    if (oldpt.partNumberRecord == part.partNumberRecord) { isold = true; ir = geomPointItem.GetObjectPartPoints(oldpt.Id, true).Length; }
                }
                bool isnew = true;
                geomPointItem[] gpts = geomPointItem.GetObjectPartPoints(part.Id, true);
                ir2 = geomPointItem.GetObjectPartPoints(part.Id, true).Length;
                foreach (geomPointItem gpt in gpts)
                {
                    if ((gpt.pntStatus & geomPointStatus.Old) != geomPointStatus.Old) isnew = false;
                }
                if (isnew)
                {
                    if (ir != ir2) isnew = false;
                }
                if (isold & isnew)
                {
                    fht = true;
                    XmlNode InvariableSubParcel = Doc.CreateElement("InvariableSubParcel");
                    string numrec = part.partNumberRecord;
                    if (part.partNumberRecord == "-")
                    {
                        if (part.partObjectId != int.MinValue) numrec = part.partObjectId.ToString();
                        else numrec = "1";
                    }
                    AddAttribute(Doc, InvariableSubParcel, "NumberRecord", numrec, false);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode Area_ = Doc.CreateElement("Area");
                    if (part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
                        throw (new System.ArgumentException("Формирование пакета прервано."));
                    }
                    if (part.dopSquareStr == "")
                    {
                        Area_.InnerText = part.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        Area_.InnerText = part.dopSquareStr.Replace(',', '.');
                    }
                    // Unlike the other two elements, Area here carries no Inaccuracy.
                    XmlNode Unit = Doc.CreateElement("Unit"); Unit.InnerText = "055";
                    if (Area_.InnerText != string.Empty) Area.AppendChild(Area_);
                    Area.AppendChild(Unit);
                    InvariableSubParcel.AppendChild(Area);

                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode Name = Doc.CreateElement("Name"); Name.InnerText = part.partEncumbranceName + (""!=string.Empty?", в пользу ":string.Empty);
                    XmlNode Type = Doc.CreateElement("Type"); Type.InnerText = part.partEncumbranceType;
                    Encumbrance.AppendChild(Name);
                    Encumbrance.AppendChild(Type);

                    XmlNode Documents = Doc.CreateElement("Documents");
                    bool isAddDocs = false;
                    ALLDocInfoItem[] Docs = obj.FileParent.GetDocList();
                    foreach (ALLDocInfoItem doc_ in Docs)
                    {
                        string dpName = doc_.doDocName + (doc_.doDocNum != null ? ", № " + doc_.doDocNum : string.Empty) + (doc_.doDocDate != DateTime.MinValue ? " от " + doc_.dpDocDateStr : string.Empty);
                        if (dpName == part.dopDocument)
                        {
                            string Name_doc = doc_.doDocName; if (Name_doc == string.Empty || Name_doc == null) Name_doc = "б/н";
                            string Series_doc = doc_.doDocSeries; if (Series_doc == string.Empty || Series_doc == null) Series_doc = "б/н";
                            string Number_doc = doc_.doDocNum; if (Number_doc == string.Empty || Number_doc == null) Number_doc = "б/н";
                            string IssueOrgan_doc = doc_.doIssueOrgName; if (IssueOrgan_doc == string.Empty || IssueOrgan_doc == null) IssueOrgan_doc = "н/н";
                            string Date_doc = string.Empty; if (doc_.doDocDate != DateTime.MinValue) Date_doc = doc_.doDocDate.ToString("yyyy-MM-dd");
                            string startdate = string.Empty; if (doc_.GetStartDate() != DateTime.MinValue) startdate = doc_.GetStartDate().ToString("yyyy-MM-dd");
                            string datecreate = string.Empty; if (doc_.doDateCreate != DateTime.MinValue) datecreate = doc_.doDateCreate.ToString("yyyy-MM-dd");
                            string dateupdate = string.Empty; if (doc_.doDateUpdate != DateTime.MinValue) dateupdate = doc_.doDateUpdate.ToString("yyyy-MM-dd");
                            string Scale_doc = doc_.doScaleDoc; if (Scale_doc == string.Empty || Scale_doc == null) Scale_doc = string.Empty;
                            foreach (usListDocMulti lstDoc in frmRub.SelectListDoc)
                            {
                                if (lstDoc.Doc != null)
                                {
                                    if (lstDoc.SelectUse & lstDoc.Doc.Id == doc_.Id)
                                    {
                                        isAddDocs = true;
                                        AddInputData(Doc, Documents, lstDoc.SelectItem.Code, Name_doc, Series_doc, Number_doc, Date_doc,  startdate, IssueOrgan_doc, "558403170000", lstDoc.SelectCountPages.ToString(), lstDoc.SelectLink, dest, Scale_doc, datecreate, dateupdate, lstDoc.Doc.Id, lstDoc.Doc);
                                    }
                                }
                            }
                        }
                    }
                    if (isAddDocs) Encumbrance.AppendChild(Documents);
                    InvariableSubParcel.AppendChild(Encumbrance);
                    // Geometry is written only when there is more than one contour; a part or
                    // parcel with a single contour gets no geometry element in
                    // InvariableSubParcel.
                    if (part.dopSquareStr == "")
                    {
                        geomContourItem[] contL = geomContourItem.GetContourList(part.Object.Id, geomContourTypeObject.zu, part.Object.zuVellenixlNumber);
                        if (contL.Length > 1)
                            new eContours8(Doc, InvariableSubParcel, contL, GUID, changeXY, false, false, "Contour",
"Number", true, false, null, null, "");
                    }
                    else
                    {
                        geomContourItem[] contL = geomContourItem.GetContourList(part.Id, geomContourTypeObject.zuPart, part.partNumberRecord);
                        if (contL.Length > 1)
                            new eContours8(Doc, InvariableSubParcel, contL, GUID, changeXY, false, false, "Contour",
"Number", true, false, null, null, "");
                    }
                    Node.AppendChild(InvariableSubParcel);
                }
            }

            // With no parts at all, fht stays false and no SubParcels element is added.
            if (fht) Parent.AppendChild(Node);
        }
    }
}
