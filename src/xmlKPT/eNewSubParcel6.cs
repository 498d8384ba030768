/*
 * Builds the XML for the new sub-parts of each object, leaving out every part whose record number
 * is already on the object that GetObjectByCadNum returns for the same vellenixl number. The
 * constructor walks the objects in arrObj and writes each remaining part as a NewSubParcel
 * element. Each one holds an Area, an Encumbrance carrying the documents ticked in frmRub, and
 * geometry written through eContours6 or eEntity_Spatial6. The NewSubParcel elements sit inside
 * one SubParcels element per object, which goes under Parent. For each matched document,
 * AddInputData appends a Document element and copies the linked file into dest. Doc must be
 * assigned before any element is created, because every node below comes from it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using System.IO;

namespace xmlKPT
{
    /// <summary>
    /// Формирует элемент-новый раздел формы XML
    /// </summary>
    public class eNewSubParcel6 : BaseXML6
    {
        /// <summary>
        /// Same output and file handling as the method of the same name in the partition builder.
        /// Kind, Original_Sheet, startdate, scale, datecreate and dateupdate are ignored.
        /// </summary>
        public void AddInputData(
            XmlDocument doc,
            XmlNode parent,
            string Code,
            string Name,
            string Series,
            string Number,
            string Date,
            string startdate,
            string IssueOrgan,
            string Kind,
            string Original_Sheet,
            string link,
            string dest,
            string scale,
            string datecreate,
            string dateupdate,
            long docid,
            ALLDocInfoItem docum)
        {
            // The child elements are created first and appended at the end in a fixed order:
            // CodeDocument, Name, Series, Number, optional Date, IssueOrgan, then the optional
            // AppliedFilePDF.
            XmlNode Input_Data = doc.CreateElement("Document");

            XmlNode eCode = doc.CreateElement("CodeDocument");
            eCode.InnerText = Code;

            XmlNode eName = doc.CreateElement("Name");
            eName.InnerText = Name;

            XmlNode eSeries = doc.CreateElement("Series");
            eSeries.InnerText = Series;

            XmlNode eNumber = doc.CreateElement("Number");
            eNumber.InnerText = Number;

            XmlNode eDate = doc.CreateElement("Date");
            eDate.InnerText = Date;

            XmlNode eIssueOrgan = doc.CreateElement("IssueOrgan");
            eIssueOrgan.InnerText = IssueOrgan;

            XmlNode eAppliedFile = doc.CreateElement("AppliedFilePDF");

            // A null link is not equal to string.Empty, so it reaches File.Exists, which returns
            // false, and the error box is shown.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // Only backslashes separate the path, so the last segment is the file name.
                    // For "D:\in\act.pdf", pathParts ends with "act.pdf" and nameParts ends with
                    // "pdf".
                    string[] pathParts = link.Split('\\');
                    string[] nameParts = pathParts[pathParts.Length - 1].Split('.');

                    // For example, docid 7 and extension "pdf" give "pfile7.pdf". A name without a
                    // dot yields the whole name as its extension.
                    string newFileName = "pfile" + docid.ToString() + "." + nameParts[nameParts.Length - 1];

                    if (!docum.doECP)
                    {
                        // Without doECP the original file name is kept and a ".sig" next to the
                        // source is copied as well. With doECP the file is renamed to pfile plus
                        // docid and no signature is copied.
                        newFileName = pathParts[pathParts.Length - 1];
                        // The docid prefix is added only when dest already holds a file of that
                        // name and SameFile reports that it differs from link. For example, docid
                        // 7 turns "act.pdf" into "7_act.pdf".
                        if (File.Exists(dest + "\\" + newFileName) && !SameFile(link, dest + "\\" + newFileName)) newFileName = docid.ToString() + "_" + newFileName;
                        if (File.Exists(link + ".sig"))
                        {
                            // The signature takes the final target name plus ".sig", so it stays
                            // paired with the copied file, even after the docid prefix is added.
                            if (!File.Exists(dest + "\\" + newFileName + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + newFileName + ".sig", true);

                        }
                    }


                    // The file is copied only if the target is absent, so repeated references to
                    // the same document do not copy it again.
                    if (!File.Exists(dest + "\\" + newFileName))
                        File.Copy(link, dest + "\\" + newFileName, true);

                    // The Name attribute must match the name used for the copy above, or the
                    // package reference points at no file.
                    AddAttribute(doc, eAppliedFile, "Kind", "01");
                    AddAttribute(doc, eAppliedFile, "Name", "Requests_GZK_Realty\\" + newFileName);
                }
                else
                {
                    // A missing file only shows a message. No exception is thrown, the Document
                    // element is still written, and AppliedFilePDF is appended without attributes.
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            Input_Data.AppendChild(eCode);
            Input_Data.AppendChild(eName);
            Input_Data.AppendChild(eSeries);
            Input_Data.AppendChild(eNumber);
            // The callers pass an empty Date when the document date is DateTime.MinValue, so that
            // case writes no Date element.
            if (Date != string.Empty)
                Input_Data.AppendChild(eDate);
            Input_Data.AppendChild(eIssueOrgan);
            if (link != string.Empty)
                Input_Data.AppendChild(eAppliedFile);

            parent.AppendChild(Input_Data);
        }

        /// <summary>
        /// Writes only parts whose record number is not already on the object with the same
        /// vellenixl number. Existing parts are skipped rather than written. A null dopSquareStr
        /// aborts the package with ArgumentException after a message.
        /// </summary>
        public eNewSubParcel6(
            XmlDocument doc,
            XmlNode Parent,
            ALLObjectInfoItem[] arrObj,
            string CoordSys_GUID,
            bool changeXY,
            xmlMP.frmRubric frmRub, 
            string dest,
            bool prcadnum)
        {
            // Every element in the loop below is created through Doc, so this assignment has to
            // come first.
            Doc = doc;

            foreach (ALLObjectInfoItem oi in arrObj)
            {
                ALLObjPartInfoItem[] NewSubParcel = null;

                // The list is created fresh for each object, so parts kept for one object never
                // carry over to the next.
                List<ALLObjPartInfoItem> lNewSubParcel = new List<ALLObjPartInfoItem>();
                lNewSubParcel.Clear();
                ALLObjPartInfoItem[] oItems = oi.GetPartList();
                
                // When no object is found for the vellenixl number, every part of oi is treated as
                // new.
                ALLObjectInfoItem pi = oi.FileParent.GetObjectByCadNum(oi.zuVellenixlNumber, true);
                if (pi != null)
                {
                    ALLObjPartInfoItem[] bItems = pi.GetPartList();

                    foreach (ALLObjPartInfoItem oItem in oItems)
                    {
                        bool exist = false;
                        foreach (ALLObjPartInfoItem bItem in bItems)
                        {

                            // The inner loop does not stop at the first match. Duplicate record
                            // numbers in bItems change nothing.
                            if (oItem.partNumberRecord == bItem.partNumberRecord)
                            {
                                exist = true;
                            }
                        }
                        // Parts found on pi are silently dropped here.
                        if (!exist)
                            lNewSubParcel.Add(oItem);
                    }
                    // The filtered array can be empty, and in that case the object writes nothing
                    // at all.
                    NewSubParcel = lNewSubParcel.ToArray();
                }
                else
                {
                    NewSubParcel = oItems;
                }


                // SubParcels is built for every object but reaches Parent only if at least one
                // part is written.
                XmlNode SubParcels = Doc.CreateElement("SubParcels");
                XmlNode VellenixlNumberParcel = Doc.CreateElement("VellenixlNumberParcel");
                VellenixlNumberParcel.InnerText = oi.zuVellenixlNumber;

                // When prcadnum is set, the vellenixl number is the first child, so it precedes
                // every NewSubParcel.
                if (prcadnum)
                    SubParcels.AppendChild(VellenixlNumberParcel);

                // wr becomes true after the first part is written. An object whose parts all exist
                // on pi leaves no trace in Parent.
                bool wr = false;

                foreach (ALLObjPartInfoItem item in NewSubParcel)
                {
                    XmlNode NewSubParcel_ = Doc.CreateElement("NewSubParcel");
                    // The record number goes into the Definition attribute, which is how each new
                    // part is identified in the output.
                    AddAttribute(Doc, NewSubParcel_, "Definition", item.partNumberRecord);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode _Area = Doc.CreateElement("Area");

                    // Null means the area is missing and stops the whole package. SubParcels
                    // already appended to Parent for earlier objects stay there.
                    if (item.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + item.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }

                    // Unlike the partition builder, the whole-object area and geometry are chosen
                    // by partIsFull and not by an empty dopSquareStr. An empty dopSquareStr on a
                    // part that is not full writes no area value.
                    if (item.partIsFull)
                    {
                        // Decimal commas become points, e.g. "1250,5" is written as "1250.5". The
                        // object's zuSquareStr must not be null here, or Replace throws.
                        _Area.InnerText = item.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        _Area.InnerText = item.dopSquareStr.Replace(',', '.');
                    }

                    XmlNode Unit = Doc.CreateElement("Unit");
                    // Unit is always appended, so the Area element is never empty, even when both
                    // the area and the inaccuracy are empty.
                    Unit.InnerText = "055";

                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (item.partIsFull)
                    {
                        Inaccuracy.InnerText = item.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        // The part's own inaccuracy goes with its own area. dopInaccuracyStr must
                        // not be null here, or Replace throws.
                        Inaccuracy.InnerText = item.dopInaccuracyStr.Replace(',', '.');
                    }

                    // Empty area or inaccuracy text omits that element instead of writing an empty
                    // one.
                    if (_Area.InnerText != string.Empty)
                    Area.AppendChild(_Area);
                    Area.AppendChild(Unit);
                    if (Inaccuracy.InnerText != string.Empty)
                    Area.AppendChild(Inaccuracy);
                    NewSubParcel_.AppendChild(Area);


                    // The encumbrance name and type are written even when they are empty.
                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");

                    XmlNode eEncumbranceName = Doc.CreateElement("Name");
                    eEncumbranceName.InnerText = item.partEncumbranceName;
                    XmlNode eEncumbranceType = Doc.CreateElement("Type");
                    eEncumbranceType.InnerText = item.partEncumbranceType;

                    Encumbrance.AppendChild(eEncumbranceName);
                    Encumbrance.AppendChild(eEncumbranceType);


                    XmlNode Documents = Doc.CreateElement("Documents");

                    bool appendDocs = false;

                    // The document list is fetched again for each part, and all documents are
                    // matched by text against this part's dopDocument.
                    ALLDocInfoItem[] dItems = oi.FileParent.GetDocList();
                    foreach (ALLDocInfoItem dItem in dItems)
                    {
                        // The match key must be built exactly like the dopDocument text: name, ",
                        // № " plus number when not null, " от " plus the date when set.
                        string docnm = dItem.doDocName + (dItem.doDocNum != null ? ", № " + dItem.doDocNum : string.Empty) +
                            (dItem.doDocDate != DateTime.MinValue ? " от " + dItem.dpDocDateStr : string.Empty);
         

                        if (docnm == item.dopDocument)
                        {
                            string docName = dItem.doDocName;
                            // Empty or null name, series and number are written as "б/н", and the
                            // issuing body as "н/н", so those elements always carry text.
                            if (docName == string.Empty || docName == null) docName = "б/н";

                            string docSeries = dItem.doDocSeries;
                            if (docSeries == string.Empty || docSeries == null) docSeries = "б/н";

                            string docNum = dItem.doDocNum;
                            if (docNum == string.Empty || docNum == null) docNum = "б/н";

                            string issuOrgName = dItem.doIssueOrgName;
                            if (issuOrgName == string.Empty || issuOrgName == null) issuOrgName = "н/н";

                            string docDate = string.Empty;
                            // DateTime.MinValue marks an unset date and gives an empty string. The
                            // same rule applies to the start, creation and update dates.
                            if (dItem.doDocDate != DateTime.MinValue)
                                docDate = dItem.doDocDate.ToString("yyyy-MM-dd");

                            string docStartDate = string.Empty;
                            if (dItem.GetStartDate() != DateTime.MinValue)
                                docStartDate = dItem.GetStartDate().ToString("yyyy-MM-dd");
                            string doDateCreate = string.Empty;
                            if (dItem.doDateCreate != DateTime.MinValue)
                                doDateCreate = dItem.doDateCreate.ToString("yyyy-MM-dd");
                            string doDateUpdate = string.Empty;
                            if (dItem.doDateUpdate != DateTime.MinValue)
                                doDateUpdate = dItem.doDateUpdate.ToString("yyyy-MM-dd");

                            string scale = dItem.doScaleDoc;
                            // A null scale becomes an empty string, while a non-empty scale passes
                            // through unchanged.
                            if (scale == string.Empty || scale == null) scale = string.Empty;
                            

                            // Every ticked row bound to this document writes its own Document
                            // element. If the same document is ticked in several rows, the element
                            // repeats, but its file is copied only once.
                            foreach (usListDocMulti lst in frmRub.SelectListDoc)
                            {
                                if (lst.Doc != null)
                                {
                                    if (lst.SelectUse & lst.Doc.Id == dItem.Id)
                                    {
                                        appendDocs = true;
                                        // lst.Doc is passed here; its Id equals dItem.Id under the
                                        // condition above.
                                        AddInputData(Doc, Documents, lst.SelectItem.Code, docName, docSeries, docNum, docDate, docStartDate, issuOrgName,
                                                             "558403170000", lst.SelectCountPages.ToString(), lst.SelectLink, dest, scale, doDateCreate, doDateUpdate, lst.Doc.Id, lst.Doc);
                                    }
                                }
                            }
                        }
                    }

                    // Documents is attached only when at least one entry was added, so no empty
                    // Documents element appears.
                    if (appendDocs)
                        Encumbrance.AppendChild(Documents);

                    NewSubParcel_.AppendChild(Encumbrance);


                    // Full parts take the object's contours (type 1), others take their own (type
                    // 2). More than one contour writes Contours, otherwise a single entity.
                    if (item.partIsFull)
                    {
                        ALLObjectInfoItem roi = item.Object;

                        geomContourItem[] tmpContourList;
                        // The contour list is fetched once and kept in tmpContourList. More than
                        // one contour is written as Contours; one or none goes to eEntity_Spatial6
                        // with the whole object.
                        if ((tmpContourList = geomContourItem.GetContourList(roi.Id,
                            (geomContourTypeObject)1, roi.zuVellenixlNumber)).Length > 1)
                            new eContours6(
                                Doc,
                                NewSubParcel_,   
                                tmpContourList,    
                                CoordSys_GUID,
                                changeXY,
                                false,
                                true,
                                "Contour",
                                "Number",
                                false,
                                true,
                                (ALLObjectInfoItem)null,
                                (frmRubric)null,
                                string.Empty, 
                                true); 
                        else
                            new eEntity_Spatial6(Doc, NewSubParcel_, item.Object, (ALLObjPartInfoItem)null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        geomContourItem[] tmpContourList;
                        // A part that is not full looks up its own contours by its Id and record
                        // number. With one contour or none, the part itself is passed to
                        // eEntity_Spatial6.
                        if ((tmpContourList = geomContourItem.GetContourList(item.Id,
                            (geomContourTypeObject)2, item.partNumberRecord)).Length > 1)
                            new eContours6(
                                Doc,
                                NewSubParcel_,     
                                tmpContourList,
                                CoordSys_GUID,
                                changeXY,
                                false,
                                true,
                                "Contour",
                                "Number",
                                false,
                                true,
                                (ALLObjectInfoItem)null,
                                (frmRubric)null,
                                string.Empty,
                                true);
                        else
                            new eEntity_Spatial6(Doc, NewSubParcel_, (ALLObjectInfoItem)null, item, CoordSys_GUID, changeXY, false, true, true);
                    }

                    // The part is appended only after its area, encumbrance and geometry are
                    // complete, so the child order inside NewSubParcel is fixed.
                    SubParcels.AppendChild(NewSubParcel_);

                    wr = true;
                }

                // The object's number is written only together with at least one new part.
                if (wr)
                    Parent.AppendChild(SubParcels);
            }  
        }  
    }
}
