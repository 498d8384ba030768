/*
 * Writes the SubParcels element of a plot and the Document entries tied to each part's
 * encumbrance. The constructor makes three passes over the same part list. Parts with no stored
 * part of the same record number become NewSubParcel. A matched part becomes ExistSubParcel unless
 * every current point has the Spatial flag and the point count equals the stored part's, in which
 * case it becomes InvariableSubParcel. All passes set one shared flag that decides the final
 * attach. AddInputData writes each Document and copies its attached file, plus any .sig file
 * beside it, into the dest folder.
 */
using System;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;
using System.Windows.Forms;
using xmlMP;
using System.IO;
using Ionic.Zip;

namespace xmlMP9
{
    /// <summary>
    /// Builds the SubParcels element for one plot by sorting its parts into new, changed and
    /// unchanged ones against the stored record with the same vellenixl number; the element is
    /// attached to Parent only if at least one part was written.
    /// </summary>
    public class eSubParcels6 : BaseXML9
    {
       #region AddInputData
        /// <summary>
        /// Writes CodeDocument, Name, Series, Number, optional Date, IssueOrgan and optional
        /// AppliedFilePDF in this fixed order into a new Document element appended to parent. It is
        /// called once per matching selected document.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            XmlNode docParent = doc.CreateElement("Document");
            XmlNode nameElement = doc.CreateElement("CodeDocument");
            nameElement.InnerText = Code;
            XmlNode nameElement1 = doc.CreateElement("Name");
            nameElement1.InnerText = Name;
            XmlNode nameElement2 = doc.CreateElement("Series");
            nameElement2.InnerText = Series;
            XmlNode nameElement3 = doc.CreateElement("Number");
            nameElement3.InnerText = Number;
            XmlNode nameElement4 = doc.CreateElement("Date");
            nameElement4.InnerText = Date;
            XmlNode nameElement5 = doc.CreateElement("IssueOrgan");
            nameElement5.InnerText = IssueOrgan;
            // Created before the link check but appended only when link is non-empty. When the
            // file is missing, it is still appended after the error message, just without
            // attributes.
            XmlNode nameElement6 = doc.CreateElement("AppliedFilePDF");
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is the text after the last backslash, and the extension is the
                    // text after its last dot. For example, link C:\in\act.pdf with docid 17 gives
                    // pfile17.pdf. A name with no dot yields the whole name as the extension, so
                    // act gives pfile17.act.
                    string[] Arr = link.Split('\\');
                    string[] ArrEXT = Arr[Arr.Length - 1].Split('.');
                    string namefile = "pfile" + docid.ToString() + "." + ArrEXT[ArrEXT.Length - 1];
                    // Without doECP the original name is kept. If dest already holds a file of
                    // that name with different bytes, the docid prefix is added, so act.pdf
                    // becomes 17_act.pdf. A .sig next to the source is copied under the chosen
                    // name only in this branch, and only when not yet present.
                    if (!docum.doECP)
                    {
                        namefile = Arr[Arr.Length - 1];
                        if (File.Exists(dest + @"\" + namefile) && !File.ReadAllBytes(dest + @"\" + namefile).SequenceEqual(File.ReadAllBytes(link)))
                            namefile = docid.ToString() + "_" + namefile;
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + @"\" + namefile + ".sig")) File.Copy(link + ".sig", dest + @"\" + namefile + ".sig", true);
                        }
                    }
                    // The copy is skipped when the target exists, so a document referenced by
                    // several parts is copied once. With the pfile name, an existing file of that
                    // name is left as is.
                    if (!File.Exists(dest + @"\" + namefile)) File.Copy(link, dest + @"\" + namefile, true);
                    AddAttribute(doc, nameElement6, "Kind", "01", false);
                    AddAttribute(doc, nameElement6, "Name", @"Requests_GZK_Realty\" + namefile, false);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            docParent.AppendChild(nameElement);
            docParent.AppendChild(nameElement1);
            docParent.AppendChild(nameElement2);
            docParent.AppendChild(nameElement3);
            // Date is omitted when empty; callers pass an empty string for a MinValue date.
            if (Date != string.Empty) docParent.AppendChild(nameElement4);
            docParent.AppendChild(nameElement5);
            if (link != string.Empty) docParent.AppendChild(nameElement6);
            parent.AppendChild(docParent);
        }
        #endregion
        //Part
        public eSubParcels6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY, frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("SubParcels");
            // All three passes walk this array in its order. Elements are therefore grouped as
            // new, then existing, then invariable, each group in part-list order.
            ALLObjPartInfoItem[] partlist = obj.GetPartList();
            // Only the last colon-separated segment of the vellenixl number is kept, so
            // "50:12:0101:345" gives ":345" and new parts are defined as ":345/<record number>".
            string[] Arr = obj.zuVellenixlNumber.Split(':');
            string oldVellenixlNumber = ":" + Arr[Arr.Length - 1];

            // The stored record for the same vellenixl number supplies the old parts; when none is
            // found every part counts as new.
            ALLObjectInfoItem oldEZ = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            // An empty default lets the matching loops run zero times when no stored record is
            // found.
            ALLObjPartInfoItem[] oldpartlist = new ALLObjPartInfoItem[0];
            if (oldEZ != null) oldpartlist = oldEZ.GetPartList();
            // Set by all three passes, not only for new parts; it is the only condition for
            // attaching Node to Parent at the end.
            bool HaveNewSubParcel = false;
            foreach (ALLObjPartInfoItem newpart in partlist)
            {
                // Created for every part, but filled and appended only when no stored part has the
                // same partNumberRecord. The match is plain string equality.
                XmlNode subelement = Doc.CreateElement("NewSubParcel");
                bool existPart = false;
                foreach (ALLObjPartInfoItem oldpart in oldpartlist)
                {
                    if (oldpart.partNumberRecord == newpart.partNumberRecord) existPart = true;
                }
                if (!existPart)
                {
                    HaveNewSubParcel = true;
                    AddAttribute(Doc, subelement, "Definition", oldVellenixlNumber + "/" + newpart.partNumberRecord, false);
                    XmlNode nameElement3 = Doc.CreateElement("Area");
                    XmlNode nameElementNumber2 = Doc.CreateElement("Area");
                    // A null area aborts the whole package: the message is shown, the exception
                    // leaves the constructor, and nothing reaches Parent. The check also runs for
                    // full parts, whose area comes from the plot.
                    if (newpart.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + newpart.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    // A full part takes area and inaccuracy from the whole plot; otherwise the
                    // part's own strings are used. Commas become dots, so 1234,5 is written as
                    // 1234.5.
                    if (newpart.partIsFull)
                    {
                        nameElementNumber2.InnerText = newpart.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nameElementNumber2.InnerText = newpart.dopSquareStr.Replace(',', '.');
                    }
                    XmlNode nameElementNumber3 = Doc.CreateElement("Unit");
                    nameElementNumber3.InnerText = "055";
                    XmlNode nameElementNumber4 = Doc.CreateElement("Inaccuracy");
                    if (newpart.partIsFull)
                    {
                        nameElementNumber4.InnerText = newpart.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nameElementNumber4.InnerText = newpart.dopInaccuracyStr.Replace(',', '.');
                    }

                    // Area and Inaccuracy are omitted when their text is empty. Unit is always
                    // written, so the outer Area element is never empty.
                    if (nameElementNumber2.InnerText != string.Empty) nameElement3.AppendChild(nameElementNumber2);
                    nameElement3.AppendChild(nameElementNumber3);
                    if (nameElementNumber4.InnerText != string.Empty) nameElement3.AppendChild(nameElementNumber4);

                    subelement.AppendChild(nameElement3);

                    XmlNode EncumbranceElement = Doc.CreateElement("Encumbrance");
                    XmlNode EncumbranceNameElement = Doc.CreateElement("Name");
                    EncumbranceNameElement.InnerText = newpart.partEncumbranceName + ((string.Empty) != string.Empty ? ", в пользу " : string.Empty);
                    XmlNode EncumbranceTypeElement = Doc.CreateElement("Type");
                    EncumbranceTypeElement.InnerText = newpart.partEncumbranceType;
                    EncumbranceElement.AppendChild(EncumbranceNameElement);
                    EncumbranceElement.AppendChild(EncumbranceTypeElement);
                    XmlNode EncumbranceDocsElement = Doc.CreateElement("Documents");

                    bool ExistDocsNode = false;
                    // Every document of the file is scanned. A document is used only when its
                    // label, rebuilt below, equals the part's dopDocument text exactly.
                    foreach (ALLDocInfoItem nextDoc in obj.FileParent.GetDocList())
                    {
                        // The label is the name, then ', № ' plus the number when it is not null,
                        // then ' от ' plus the date string when the date is not MinValue. Example:
                        // name Act, number 12, no date gives 'Act, № 12'. An empty but non-null
                        // number still adds ', № '.
                        string newdoc = nextDoc.doDocName + (nextDoc.doDocNum != null ? ", № " + nextDoc.doDocNum : string.Empty) + (nextDoc.doDocDate != DateTime.MinValue ? " от " + nextDoc.dpDocDateStr : string.Empty);
                        if (newdoc == newpart.dopDocument)
                        {
                            // A missing name, series or number falls back to the placeholder б/н,
                            // and a missing issuer to н/н, so those elements always carry text.
                            string doDocName = nextDoc.doDocName; if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                            string doDocSeries = nextDoc.doDocSeries; if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                            string doDocNum = nextDoc.doDocNum; if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                            string doIssueOrgName = nextDoc.doIssueOrgName; if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                            // MinValue dates become empty strings and other dates yyyy-MM-dd;
                            // AddInputData then drops an empty Date.
                            string doDocDate = string.Empty; if (nextDoc.doDocDate != DateTime.MinValue) doDocDate = nextDoc.doDocDate.ToString("yyyy-MM-dd");
                            string startdate = string.Empty; if (nextDoc.GetStartDate() != DateTime.MinValue) startdate = nextDoc.GetStartDate().ToString("yyyy-MM-dd");
                            string docCreate = string.Empty; if (nextDoc.doDateCreate != DateTime.MinValue) docCreate = nextDoc.doDateCreate.ToString("yyyy-MM-dd");
                            string docUpdate = string.Empty; if (nextDoc.doDateUpdate != DateTime.MinValue) docUpdate = nextDoc.doDateUpdate.ToString("yyyy-MM-dd");
                            string doScaleDoc = nextDoc.doScaleDoc; if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                            // The document is written once for each selection entry with SelectUse
                            // set and the same Doc.Id. Because == binds tighter than &, both must
                            // hold, and two such entries give two Document elements.
                            foreach (usListDocMulti selectdoc in frmRub.SelectListDoc)
                            {
                                if (selectdoc.Doc != null)
                                {
                                    if (selectdoc.SelectUse & selectdoc.Doc.Id == nextDoc.Id)
                                    {
                                        ExistDocsNode = true;
                                        AddInputData(Doc, EncumbranceDocsElement, selectdoc.SelectItem.Code, doDocName, doDocSeries, doDocNum, doDocDate, startdate, doIssueOrgName, "558403170000", selectdoc.SelectCountPages.ToString(), selectdoc.SelectLink, dest, doScaleDoc, docCreate, docUpdate, selectdoc.Doc.Id, selectdoc.Doc);
                                    }
                                }
                            }
                        }
                    }
                    // Documents is attached only if at least one Document was written, while
                    // Encumbrance with its Name and Type is always attached.
                    if (ExistDocsNode) EncumbranceElement.AppendChild(EncumbranceDocsElement);
                    subelement.AppendChild(EncumbranceElement);
                    // A full part uses the plot's contours, looked up by its vellenixl number;
                    // otherwise the part's contours are looked up by its record number. More than
                    // one contour goes through eContours6, and one or none through a single
                    // eEntity_Spatial6.
                    if (newpart.partIsFull)
                    {
                        geomContourItem[] ContourList = geomContourItem.GetContourList(newpart.Object.Id, geomContourTypeObject.Parcel, newpart.Object.zuVellenixlNumber);
                        if (ContourList.Length > 1)
                            new eContours6(Doc, subelement, ContourList, GUID, changeXY, false, true, "Contour", "Number", false, true, null, newpart.Object, null, "", true);
                        else new eEntity_Spatial6(Doc, subelement, newpart.Object, null, GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        geomContourItem[] ContourList = geomContourItem.GetContourList(newpart.Id, geomContourTypeObject.Part, newpart.partNumberRecord);
                        if (ContourList.Length > 1)
                            new eContours6(Doc, subelement, ContourList, GUID, changeXY, false, true, "Contour", "Number", false, true, null, newpart.Object, null, "", true);
                        else new eEntity_Spatial6(Doc, subelement, null, newpart, GUID, changeXY, false, true, true);
                    }
                    Node.AppendChild(subelement);
                }
            }
            // Second pass, for parts that match a stored part but fail the unchanged test. New
            // parts never reach it. If several stored parts share the record number, the last one
            // sets oldCountNodes.
            foreach (ALLObjPartInfoItem existpart in partlist)
            {
                bool existPart = false;
                int oldCountNodes = 0;
                int newCountNodes = 0;

                foreach (ALLObjPartInfoItem oldpart in oldpartlist)
                {

                    if (oldpart.partNumberRecord == existpart.partNumberRecord)
                    {
                        existPart = true;
                        oldCountNodes = geomPointItem.GetObjectPartPoints(oldpart.Id, true).Length;
                    }
                }
                // A part is unchanged only if every current point has the Spatial flag and the
                // point count equals the stored part's. For example, five flagged points against
                // five stored points is unchanged, while four stored points or one unflagged point
                // is changed. With no current points the flag stays true, so zero against zero
                // counts as unchanged.
                bool allPointsPartExspos = true;
                geomPointItem[] partPointList = geomPointItem.GetObjectPartPoints(existpart.Id, true);
                newCountNodes = geomPointItem.GetObjectPartPoints(existpart.Id, true).Length;

                foreach (geomPointItem nextcoord in partPointList)
                {
                    if (!((nextcoord.pntStatus & geomPointStatus.Spatial) == geomPointStatus.Spatial)) allPointsPartExspos = false;
                }
                if (allPointsPartExspos)
                {
                    if (!(oldCountNodes == newCountNodes)) allPointsPartExspos = false;
                }

                // The third pass repeats the same test and takes the matched parts that pass it,
                // so each matched part is written under one of the two element names.
                if (existPart & !allPointsPartExspos)
                {
                    XmlNode subelement = Doc.CreateElement("ExistSubParcel");
                    HaveNewSubParcel = true;
                    string numrec = existpart.partNumberRecord;
                    // A record number of '-' is replaced by partObjectId, or by 1 when that id is
                    // int.MinValue.
                    if (existpart.partNumberRecord == "-")
                    {
                        if (existpart.partObjectId != int.MinValue) numrec = existpart.partObjectId.ToString();
                        else numrec = "1";
                    }
                    AddAttribute(Doc, subelement, "NumberRecord", numrec, false);
                    XmlNode nameElement1Number = Doc.CreateElement("Area");
                    XmlNode nameElement1Number2 = Doc.CreateElement("Area");
                    if (existpart.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + existpart.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    // Unlike the first pass, the choice between plot and part values here depends
                    // on an empty dopSquareStr, not on partIsFull.
                    if (existpart.dopSquareStr == string.Empty)
                    {
                        nameElement1Number2.InnerText = existpart.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nameElement1Number2.InnerText = existpart.dopSquareStr.Replace(',', '.');
                    }
                    XmlNode nameElement1Number3 = Doc.CreateElement("Unit");
                    nameElement1Number3.InnerText = "055";
                    XmlNode nameElement1Number4 = Doc.CreateElement("Inaccuracy");
                    if (existpart.dopSquareStr == string.Empty)
                    {
                        nameElement1Number4.InnerText = existpart.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nameElement1Number4.InnerText = existpart.dopInaccuracyStr.Replace(',', '.');
                    }
                    if (nameElement1Number2.InnerText != string.Empty) nameElement1Number.AppendChild(nameElement1Number2);
                    nameElement1Number.AppendChild(nameElement1Number3);
                    if (nameElement1Number4.InnerText != string.Empty) nameElement1Number.AppendChild(nameElement1Number4);

                    subelement.AppendChild(nameElement1Number);

                    XmlNode EncumbranceElement = Doc.CreateElement("Encumbrance");
                    XmlNode EncumbranceNameElement = Doc.CreateElement("Name");
                    EncumbranceNameElement.InnerText = existpart.partEncumbranceName + ((string.Empty) != string.Empty ? ", в пользу " : string.Empty);
                    XmlNode EncumbranceTypeElement = Doc.CreateElement("Type");
                    EncumbranceTypeElement.InnerText = existpart.partEncumbranceType;
                    EncumbranceElement.AppendChild(EncumbranceNameElement);
                    EncumbranceElement.AppendChild(EncumbranceTypeElement);
                    XmlNode EncumbranceDocsElement = Doc.CreateElement("Documents");

                    bool ExistDocsNode = false;
                    foreach (ALLDocInfoItem nextDoc in obj.FileParent.GetDocList())
                    {
                        string newdoc = nextDoc.doDocName + (nextDoc.doDocNum != null ? ", № " + nextDoc.doDocNum : string.Empty) + (nextDoc.doDocDate != DateTime.MinValue ? " от " + nextDoc.dpDocDateStr : string.Empty);
                        if (newdoc == existpart.dopDocument)
                        {
                            string doDocName = nextDoc.doDocName; if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                            string doDocSeries = nextDoc.doDocSeries; if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                            string doDocNum = nextDoc.doDocNum; if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                            string doIssueOrgName = nextDoc.doIssueOrgName; if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                            string doDocDate = string.Empty; if (nextDoc.doDocDate != DateTime.MinValue) doDocDate = nextDoc.doDocDate.ToString("yyyy-MM-dd");
                            string startdate = string.Empty; if (nextDoc.GetStartDate() != DateTime.MinValue) startdate = nextDoc.GetStartDate().ToString("yyyy-MM-dd");
                            string docCreate = string.Empty; if (nextDoc.doDateCreate != DateTime.MinValue) docCreate = nextDoc.doDateCreate.ToString("yyyy-MM-dd");
                            string docUpdate = string.Empty; if (nextDoc.doDateUpdate != DateTime.MinValue) docUpdate = nextDoc.doDateUpdate.ToString("yyyy-MM-dd");
                            string doScaleDoc = nextDoc.doScaleDoc; if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;
                            foreach (usListDocMulti selectdoc in frmRub.SelectListDoc)
                            {
                                if (selectdoc.Doc != null)
                                {
                                    // Same selection rule as in the first pass.
                                    if (selectdoc.SelectUse & selectdoc.Doc.Id == nextDoc.Id)
                                    {
                                        ExistDocsNode = true;
                                        AddInputData(Doc, EncumbranceDocsElement, selectdoc.SelectItem.Code, doDocName, doDocSeries, doDocNum, doDocDate, startdate, doIssueOrgName, "558403170000", selectdoc.SelectCountPages.ToString(), selectdoc.SelectLink, dest, doScaleDoc, docCreate, docUpdate, selectdoc.Doc.Id, selectdoc.Doc);
                                    }
                                }
                            }
                        }
                    }
                    if (ExistDocsNode) EncumbranceElement.AppendChild(EncumbranceDocsElement);
                    subelement.AppendChild(EncumbranceElement);
                    //Запись контуров обязательна
                    geomContourItem[] ContourList = geomContourItem.GetContourList(existpart.Id, geomContourTypeObject.Part, existpart.partNumberRecord);
                    // The stored record is fetched again to get the old contours of the part with
                    // the same record number, with the last match winning. ContourListExist stays
                    // null when nothing matches.
                    ALLObjectInfoItem oldVellenixlNumberEXIST = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                    geomContourItem[] ContourListExist = null;
                    if (oldVellenixlNumberEXIST != null)
                    {
                        ALLObjPartInfoItem[] oparts = oldVellenixlNumberEXIST.GetPartList();
                        foreach (ALLObjPartInfoItem oldpart in oparts)
                        {
                            if (oldpart.partNumberRecord == existpart.partNumberRecord)
                            {
                                ContourListExist = geomContourItem.GetContourList(oldpart.Id, geomContourTypeObject.Part, oldpart.partNumberRecord);
                            }
                        }
                    }
                    // An empty part area means the geometry is written from the plot object.
                    // Otherwise several contours go to eContours6 together with the stored
                    // contours, and one or none to eEntity_Spatial6 built from the part.
                    if (existpart.dopSquareStr == string.Empty)
                    {
                        new eEntity_Spatial6(Doc, subelement, existpart.Object, null, GUID, changeXY, false, false);
                    }
                    else
                    {
                        if (ContourList.Length > 1)
                            new eContours6(Doc, subelement, ContourList, ContourListExist, GUID, changeXY, true, existpart.Object, true);
                        else new eEntity_Spatial6(Doc, subelement, null, existpart, GUID, changeXY, false, false);
                    }
                    Node.AppendChild(subelement);
                }
            }
            //Не измененные части для значимых объектов
            foreach (ALLObjPartInfoItem invpart in partlist)
            {
                // Third pass, for matched parts that pass the unchanged test. Their entry carries
                // only NumberRecord and an area with its unit, with no Inaccuracy, Encumbrance or
                // documents.
                bool existPart = false;
                int oldCountNodes = 0;
                int newCountNodes = 0;
                foreach (ALLObjPartInfoItem oldpart in oldpartlist)
                {
                    if (oldpart.partNumberRecord == invpart.partNumberRecord)
                    {
                        existPart = true;
                        oldCountNodes = geomPointItem.GetObjectPartPoints(oldpart.Id, true).Length;
                    }
                }
                bool allPointsPartExspos = true;
                geomPointItem[] partPointList = geomPointItem.GetObjectPartPoints(invpart.Id, true);
                newCountNodes = geomPointItem.GetObjectPartPoints(invpart.Id, true).Length;

                foreach (geomPointItem nextcoord in partPointList)
                {
                    if (!((nextcoord.pntStatus & geomPointStatus.Spatial) == geomPointStatus.Spatial)) allPointsPartExspos = false;
                }
                if (allPointsPartExspos)
                {
                    if (!(oldCountNodes == newCountNodes)) allPointsPartExspos = false;
                }
                if (existPart & allPointsPartExspos)
                {
                    HaveNewSubParcel = true;
                    XmlNode subelement = Doc.CreateElement("InvariableSubParcel");
                    string numrec = invpart.partNumberRecord;
                    if (invpart.partNumberRecord == "-")
                    {
                        if (invpart.partObjectId != int.MinValue) numrec = invpart.partObjectId.ToString();
                        else numrec = "1";
                    }
                    AddAttribute(Doc, subelement, "NumberRecord", numrec, false);
                    XmlNode nameElement1Number = Doc.CreateElement("Area");
                    XmlNode nameElement1Number2 = Doc.CreateElement("Area");
                    if (invpart.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + invpart.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    if (invpart.dopSquareStr == string.Empty)
                    {
                        nameElement1Number2.InnerText = invpart.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nameElement1Number2.InnerText = invpart.dopSquareStr.Replace(',', '.');
                    }
                    XmlNode nameElement1Number3 = Doc.CreateElement("Unit");
                    nameElement1Number3.InnerText = "055";
                    if (nameElement1Number2.InnerText != string.Empty) nameElement1Number.AppendChild(nameElement1Number2);
                    nameElement1Number.AppendChild(nameElement1Number3);
                    subelement.AppendChild(nameElement1Number);
                    // Geometry is written only when there is more than one contour; a part with a
                    // single contour gets no geometry element here.
                    if (invpart.dopSquareStr == string.Empty)
                    {
                        geomContourItem[] ContourList = geomContourItem.GetContourList(invpart.Object.Id, geomContourTypeObject.Parcel, invpart.Object.zuVellenixlNumber);
                        if (ContourList.Length > 1)
                            new eContours6(Doc, subelement, ContourList, GUID, changeXY, false, false, "Contour", "Number", true, false, null, invpart.Object, null, "");
                    }
                    else
                    {
                        geomContourItem[] ContourList = geomContourItem.GetContourList(invpart.Id, geomContourTypeObject.Part, invpart.partNumberRecord);
                        if (ContourList.Length > 1)
                            new eContours6(Doc, subelement, ContourList, GUID, changeXY, false, false, "Contour", "Number", true, false, null, invpart.Object, null, "");
                    }
                    Node.AppendChild(subelement);
                }
            }
            // Parent receives Node only when some pass wrote an element; otherwise Node stays
            // detached but is still reachable through Node.
            if (HaveNewSubParcel) Parent.AppendChild(Node);

        }
        
    }
}
