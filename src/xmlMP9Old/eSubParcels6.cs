/*
 * Writes the SubParcels element for a land plot by comparing each of its parts with the parts of
 * the registry copy found under the same vellenixl number. Three passes over the same part list
 * write every NewSubParcel first, then every ExistSubParcel, then every InvariableSubParcel. A
 * part is new when the registry has no part with its record number. It is invariable when all of
 * its points carry the Change status flag and its point count equals that of the registry part.
 * Otherwise it counts as existing but changed. Encumbrance documents are matched through a
 * composed document label and written by AddInputData, which also copies the attached file into
 * dest.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;

using kiCommonType;
using aldeLia;

namespace xmlMP9Old
{
    public class eSubParcels6 : BaseXML9
    {
        /// <summary>
        /// Appends one Document element to parent, with code, name, series, number, optional date,
        /// issuing body and, when link is non-empty, an AppliedFilePDF element. Only the arguments
        /// that feed those children affect the output.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            XmlNode nodeDocument = doc.CreateElement("Document");
            XmlNode nodeCode = doc.CreateElement("CodeDocument");
            nodeCode.InnerText = Code;
            XmlNode nodeName = doc.CreateElement("Name");
            nodeName.InnerText = Name;
            XmlNode nodeSeries = doc.CreateElement("Series");
            nodeSeries.InnerText = Series;
            XmlNode nodeNumber = doc.CreateElement("Number");
            nodeNumber.InnerText = Number;
            XmlNode nodeDate = doc.CreateElement("Date");
            nodeDate.InnerText = Date;
            XmlNode nodeIssueOrgan = doc.CreateElement("IssueOrgan");
            nodeIssueOrgan.InnerText = IssueOrgan;
            XmlNode nodeAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is the last segment after a backslash, and the extension is
                    // the last segment after a dot. Example: link C:\docs\plan.pdf with docid 42
                    // gives pfile42.pdf. A name with no dot, such as readme, gives pfile42.readme.
                    string[] spll1 = link.Split('\\');
                    string[] spll2 = spll1[spll1.Length - 1].Split('.');
                    string ff = "pfile" + docid.ToString() + "." + spll2[spll2.Length - 1];
                    if (!docum.doECP)
                    {
                        // Without doECP the original file name is kept; a source whose name
                        // already holds other content in dest gets the docid as a prefix.
                        ff = spll1[spll1.Length - 1];
                        if (File.Exists(dest + "\\" + ff) && !File.ReadAllBytes(dest + "\\" + ff).SequenceEqual(File.ReadAllBytes(link))) ff = docid.ToString() + "_" + ff;
                        // The signature file is copied only in this branch. It keeps the same
                        // final name as the copied document plus .sig, and an existing copy in
                        // dest is left alone.
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + ff + ".sig")) File.Copy(link + ".sig", dest + "\\" + ff + ".sig", true);
                        }
                    }
                    // An existing file in dest under the chosen name is not overwritten, so a
                    // repeated build reuses the first copy.
                    if (!File.Exists(dest + "\\" + ff)) File.Copy(link, dest + "\\" + ff, true);
                    AddAttribute(doc, nodeAppliedFilePDF, "Kind", "01", false);
                    // The Name attribute records the file's path under the Requests_GZK_Realty
                    // folder, not the path in dest.
                    AddAttribute(doc, nodeAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + ff, false);
                }
                else
                {
                    // A missing source file only shows a message and does not stop the build. The
                    // AppliedFilePDF element is still appended below, just without attributes.
                    MessageBox.Show("Файл " + link + " не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            
            nodeDocument.AppendChild(nodeCode);
            nodeDocument.AppendChild(nodeName);
            nodeDocument.AppendChild(nodeSeries);
            nodeDocument.AppendChild(nodeNumber);
            // Date is left out when empty, which is how callers pass a date that was never set.
            if (Date != string.Empty) nodeDocument.AppendChild(nodeDate);
            nodeDocument.AppendChild(nodeIssueOrgan);
            if (link != string.Empty) nodeDocument.AppendChild(nodeAppliedFilePDF);
            parent.AppendChild(nodeDocument);
        }

        /// <summary>
        /// The new SubParcels element is attached to Parent only if at least one part produced a
        /// child element. An empty part list or no matching parts leaves Parent unchanged.
        /// </summary>
        public eSubParcels6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("SubParcels");

            ALLObjPartInfoItem[] parts = obj.GetPartList();
            string[] numberParent = obj.zuVellenixlNumber.Split(':');
            // Keeps only the last block of the vellenixl number with a leading colon, e.g.
            // "50:21:0010101:15" gives ":15", which prefixes each new part's Definition.
            string vellenixlneighbour = ":" + numberParent[numberParent.Length - 1];

            // The registry copy of the plot is looked up by the same vellenixl number; when none
            // is found every part counts as new.
            ALLObjectInfoItem ParentObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            // With no registry copy, this stays empty. Every part then counts as new, and the
            // second and third passes write nothing.
            ALLObjPartInfoItem[] partsParent = new ALLObjPartInfoItem[0];
            if (ParentObj != null)
                partsParent = ParentObj.GetPartList();

            // Set by any of the three passes. It decides at the end whether Node is attached to
            // Parent at all.
            bool ExistAppend = false;
            foreach (ALLObjPartInfoItem prt in parts)
            {
                XmlNode NewSubParcel = Doc.CreateElement("NewSubParcel");
                bool Exist = false;
                foreach (ALLObjPartInfoItem prtPar in partsParent)
                {
                    // The match is by record number only. With duplicates in the registry list, a
                    // single match is enough.
                    if (prtPar.partNumberRecord == prt.partNumberRecord) Exist = true;
                }
                if (!Exist)
                {
                    ExistAppend = true;
                    // Example: with vellenixlneighbour :15 and part record 3, the attribute value
                    // is :15/3.
                    AddAttribute(Doc, NewSubParcel, "Definition", vellenixlneighbour + "/" + prt.partNumberRecord, false);
                    // Area
                    XmlNode nodeArea = Doc.CreateElement("Area");
                    XmlNode nodeAreaInner = Doc.CreateElement("Area");
                    // A missing area string aborts the whole package: the message is shown, and
                    // the thrown ArgumentException leaves this constructor without attaching
                    // anything.
                    if (prt.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + prt.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    // A part covering the whole plot takes the plot's own area and inaccuracy.
                    // Other parts use their own strings. Commas become dots, so 1234,5 is written
                    // as 1234.5.
                    if (prt.partIsFull)
                    {
                        nodeAreaInner.InnerText = prt.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nodeAreaInner.InnerText = prt.dopSquareStr.Replace(',', '.');
                    }
                    
                    XmlNode nodeUnit = Doc.CreateElement("Unit");
                    nodeUnit.InnerText = "055";
                    XmlNode nodeInaccuracy = Doc.CreateElement("Inaccuracy");
                    if (prt.partIsFull)
                    {
                        nodeInaccuracy.InnerText = prt.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nodeInaccuracy.InnerText = prt.dopInaccuracyStr.Replace(',', '.');
                    }

                    // Empty area and inaccuracy values are left out, while Unit is always written
                    // with the fixed value 055.
                    if (nodeAreaInner.InnerText != string.Empty) nodeArea.AppendChild(nodeAreaInner);
                    nodeArea.AppendChild(nodeUnit);
                    if (nodeInaccuracy.InnerText != string.Empty) nodeArea.AppendChild(nodeInaccuracy);

                    NewSubParcel.AppendChild(nodeArea);
                    // Encumbrance
                    XmlNode nodeEncumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode nodeEName = Doc.CreateElement("Name");
                    nodeEName.InnerText = prt.partEncumbranceName + (""!=string.Empty?", в пользу ":String.Empty);
                    XmlNode nodeEType = Doc.CreateElement("Type");
                    nodeEType.InnerText = prt.partEncumbranceType;
                    nodeEncumbrance.AppendChild(nodeEName);
                    nodeEncumbrance.AppendChild(nodeEType);
                    // Document
                    XmlNode nodeDocumentEncum = Doc.CreateElement("Documents");
                    bool DocExist = false;

                    // Documents are linked to the part by text, not by id. Each file document's
                    // label is rebuilt as its name, then ", № " plus its number when that is not
                    // null, then " от " plus its date string when the date is set. The result must
                    // equal the part's dopDocument exactly.
                    ALLDocInfoItem[] allDocs = obj.FileParent.GetDocList();
                    foreach (ALLDocInfoItem dc in allDocs)
                    {
                        string dopDocument = dc.doDocName + (dc.doDocNum != null ? ", № " + dc.doDocNum : string.Empty) + (dc.doDocDate != DateTime.MinValue ? " от " + dc.dpDocDateStr : string.Empty);
                        if (dopDocument == prt.dopDocument)
                        {
                            string doDocName = dc.doDocName;
                            // Empty or null name, series, number and issuing body are replaced by
                            // fixed placeholders so the written elements never stay blank.
                            if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                            string doDocSeries = dc.doDocSeries;
                            if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                            string doDocNum = dc.doDocNum;
                            if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                            string doIssueOrgName = dc.doIssueOrgName;
                            if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                            string doDocDate = string.Empty;
                            // Unset dates, marked by DateTime.MinValue, become empty strings; set
                            // dates are written as yyyy-MM-dd, for example 2020-03-05.
                            if (dc.doDocDate != DateTime.MinValue) doDocDate = dc.doDocDate.ToString("yyyy-MM-dd");
                            string doStartDocDateStr = string.Empty;
                            if (dc.GetStartDate() != DateTime.MinValue) doStartDocDateStr = dc.GetStartDate().ToString("yyyy-MM-dd");
                            string doDateCreate = string.Empty;
                            if (dc.doDateCreate != DateTime.MinValue) doDateCreate = dc.doDateCreate.ToString("yyyy-MM-dd");
                            string doDateUpdate = string.Empty;
                            if (dc.doDateUpdate != DateTime.MinValue) doDateUpdate = dc.doDateUpdate.ToString("yyyy-MM-dd");
                            string doScaleDoc = dc.doScaleDoc;
                            if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                            // A matched document is written only if the rubric form has an entry
                            // for the same document id with SelectUse on. The code and page count
                            // come from that entry, and several such entries each add their own
                            // Document.
                            foreach (kiCommonType.usListDocMulti sd in frmRub.SelectListDoc)
                            {
                                if (sd.Doc != null)
                                {
                                    if (sd.SelectUse & sd.Doc.Id == dc.Id)
                                    {
                                        DocExist = true;
                                        AddInputData(Doc, nodeDocumentEncum, sd.SelectItem.Code, doDocName, doDocSeries, doDocNum, doDocDate, doStartDocDateStr, doIssueOrgName, "558403170000", sd.SelectCountPages.ToString(), sd.SelectLink, dest, doScaleDoc, doDateCreate, doDateUpdate, sd.Doc.Id, sd.Doc);
                                    }
                                }
                            }
                        }
                    }

                    // Documents is attached only when at least one Document was added, so an
                    // unmatched encumbrance carries just Name and Type.
                    if (DocExist) nodeEncumbrance.AppendChild(nodeDocumentEncum);
                    NewSubParcel.AppendChild(nodeEncumbrance);
                    

                    // EntSpatial
                    if (prt.partIsFull)
                    {
                        // For a whole-plot part, the geometry is the plot's own contour list. More
                        // than one contour is written as Contours through eContours6; otherwise
                        // eEntity_Spatial6 draws from the plot object.
                        geomContourItem[] contoursPart = geomContourItem.GetContourList(prt.Object.Id, geomContourTypeObject.Part, prt.Object.zuVellenixlNumber);
                        if (contoursPart.Length > 1)
                            new eContours6(Doc, NewSubParcel, contoursPart, GUID, changeXY, false, true, "Contour", "Number", false, true, null, prt.Object, null, "", true);
                        else
                            new eEntity_Spatial6(Doc, NewSubParcel, prt.Object, null, GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        // For a partial part, the contours come from the part record itself. A
                        // single contour goes through eEntity_Spatial6 with the part instead of
                        // the object.
                        geomContourItem[] contoursPart = geomContourItem.GetContourList(prt.Id, geomContourTypeObject.ChildPart, prt.partNumberRecord);
                        if (contoursPart.Length > 1)
                            new eContours6(Doc, NewSubParcel, contoursPart, GUID, changeXY, false, true, "Contour", "Number", false, true, null, prt.Object, null, "", true);
                        else
                            new eEntity_Spatial6(Doc, NewSubParcel, null, prt, GUID, changeXY, false, true, true);

                    }

                    Node.AppendChild(NewSubParcel);
                }
            }


            // The second pass writes parts that exist in the registry but fail the no-change test
            // below.
            foreach (ALLObjPartInfoItem prt in parts)
            {
                bool Exist = false;
                int partpnts = 0;
                int pntparts = 0;
                foreach (ALLObjPartInfoItem prtPar in partsParent)
                {
                    if (prtPar.partNumberRecord == prt.partNumberRecord)
                    {
                        Exist = true;
                        // Stores the point count of the matching registry part. With several
                        // matches, the last one wins.
                        partpnts = geomPointItem.GetObjectPartPoints(prtPar.Id, true).Length;
                    }
                }
                bool NoChanged = true;
                // The part's points are fetched twice, once for the status scan and once for the
                // count compared below.
                geomPointItem[] pnts = geomPointItem.GetObjectPartPoints(prt.Id, true);
                pntparts = geomPointItem.GetObjectPartPoints(prt.Id, true).Length;
                foreach (geomPointItem pn in pnts)
                {
                    // One point without the Change flag marks the part as changed. A part with no
                    // points keeps NoChanged true and goes on to the count check.
                    if ((pn.pntStatus & geomPointStatusPoint.Change) != geomPointStatusPoint.Change)
                        NoChanged = false;
                }
                if (NoChanged)
                {
                    // Even when every point carries the flag, a point count that differs from the
                    // registry part marks it changed. Example: 5 current points against 4 registry
                    // points.
                    if (partpnts != pntparts)
                        NoChanged = false;
                }


                if ((Exist)&(!NoChanged))
                {
                    XmlNode ExistSubParcel = Doc.CreateElement("ExistSubParcel");
                    ExistAppend = true;
                    string partNumber = prt.partNumberRecord;
                    // A record number of - is replaced by the part's object id when that is set,
                    // and by 1 otherwise.
                    if (prt.partNumberRecord == "-")
                    {
                        if (prt.partObjectId != int.MinValue)
                            partNumber = prt.partObjectId.ToString();
                        else
                            partNumber = "1";
                    }
                    AddAttribute(Doc, ExistSubParcel, "NumberRecord", partNumber, false);
                    // Area
                    XmlNode nodeArea = Doc.CreateElement("Area");
                    XmlNode nodeAreaInner = Doc.CreateElement("Area");
                    if (prt.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + prt.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    // This pass chooses between plot and part values by an empty area string
                    // rather than by partIsFull. An empty dopSquareStr takes the plot's area and
                    // inaccuracy.
                    if (prt.dopSquareStr == "")
                    {
                        nodeAreaInner.InnerText = prt.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nodeAreaInner.InnerText = prt.dopSquareStr.Replace(',', '.');
                    }
                    XmlNode nodeUnit = Doc.CreateElement("Unit");
                    nodeUnit.InnerText = "055";
                    XmlNode nodeInaccuracy = Doc.CreateElement("Inaccuracy");
                    if (prt.dopSquareStr == "")
                    {
                        nodeInaccuracy.InnerText = prt.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nodeInaccuracy.InnerText = prt.dopInaccuracyStr.Replace(',', '.');
                    }

                    if (nodeAreaInner.InnerText != string.Empty) nodeArea.AppendChild(nodeAreaInner);
                    nodeArea.AppendChild(nodeUnit);
                    if (nodeInaccuracy.InnerText != string.Empty) nodeArea.AppendChild(nodeInaccuracy);

                    ExistSubParcel.AppendChild(nodeArea);

                    // Encumbrance
                    XmlNode nodeEncumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode nodeEName = Doc.CreateElement("Name");
                    nodeEName.InnerText = prt.partEncumbranceName + (""!=string.Empty?", в пользу ":String.Empty);
                    XmlNode nodeEType = Doc.CreateElement("Type");
                    nodeEType.InnerText = prt.partEncumbranceType;
                    nodeEncumbrance.AppendChild(nodeEName);
                    nodeEncumbrance.AppendChild(nodeEType);
                    // Document
                    XmlNode nodeDocumentEncum = Doc.CreateElement("Documents");
                    bool DocExist = false;

                    // Documents are matched and written exactly as in the first pass.
                    ALLDocInfoItem[] allDocs = obj.FileParent.GetDocList();
                    foreach (ALLDocInfoItem dc in allDocs)
                    {
                        string dopDocument = dc.doDocName + (dc.doDocNum != null ? ", № " + dc.doDocNum : string.Empty) + (dc.doDocDate != DateTime.MinValue ? " от " + dc.dpDocDateStr : string.Empty);
                        if (dopDocument == prt.dopDocument)
                        {
                            string doDocName = dc.doDocName;
                            if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                            string doDocSeries = dc.doDocSeries;
                            if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                            string doDocNum = dc.doDocNum;
                            if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                            string doIssueOrgName = dc.doIssueOrgName;
                            if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                            string doDocDate = string.Empty;
                            if (dc.doDocDate != DateTime.MinValue) doDocDate = dc.doDocDate.ToString("yyyy-MM-dd");
                            string doStartDocDateStr = string.Empty;
                            if (dc.GetStartDate() != DateTime.MinValue) doStartDocDateStr = dc.GetStartDate().ToString("yyyy-MM-dd");
                            string doDateCreate = string.Empty;
                            if (dc.doDateCreate != DateTime.MinValue) doDateCreate = dc.doDateCreate.ToString("yyyy-MM-dd");
                            string doDateUpdate = string.Empty;
                            if (dc.doDateUpdate != DateTime.MinValue) doDateUpdate = dc.doDateUpdate.ToString("yyyy-MM-dd");
                            string doScaleDoc = dc.doScaleDoc;
                            if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                            foreach (kiCommonType.usListDocMulti sd in frmRub.SelectListDoc)
                            {
                                if (sd.Doc != null)
                                {
                                    if (sd.SelectUse & sd.Doc.Id == dc.Id)
                                    {
                                        DocExist = true;
                                        AddInputData(Doc, nodeDocumentEncum, sd.SelectItem.Code, doDocName, doDocSeries, doDocNum, doDocDate, doStartDocDateStr, doIssueOrgName, "558403170000", sd.SelectCountPages.ToString(), sd.SelectLink, dest, doScaleDoc, doDateCreate, doDateUpdate, sd.Doc.Id, sd.Doc);
                                    }
                                }
                            }
                        }
                    }

                    if (DocExist) nodeEncumbrance.AppendChild(nodeDocumentEncum);
                    ExistSubParcel.AppendChild(nodeEncumbrance);

                    // Both the part's current contours and the contours of the registry part with
                    // the same record number are fetched. ParentEntSpatial stays null when nothing
                    // in the registry matches.
                    geomContourItem[] OldEntSpatial = geomContourItem.GetContourList(prt.Id, geomContourTypeObject.ChildPart, prt.partNumberRecord);
                    ALLObjectInfoItem ParentObj2 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                    geomContourItem[] ParentEntSpatial = null;
                    if (ParentObj2!= null)
                    {
                        ALLObjPartInfoItem[] allparts = ParentObj2.GetPartList();
                        foreach (ALLObjPartInfoItem prt2 in allparts)
                        {
                            if (prt2.partNumberRecord == prt.partNumberRecord)
                            {
                                ParentEntSpatial = geomContourItem.GetContourList(prt2.Id, geomContourTypeObject.ChildPart, prt2.partNumberRecord);
                            }
                        }
                    }

                    // An empty area string writes the plot's geometry. Otherwise, several contours
                    // are written by eContours6 from the current and registry contour lists, and a
                    // single contour by eEntity_Spatial6 from the part.
                    if (prt.dopSquareStr == "")
                    {
                        new eEntity_Spatial6(Doc, ExistSubParcel, prt.Object, null, GUID, changeXY, false, false, false);
                    }
                    else
                    {
                        if (OldEntSpatial.Length > 1)
                            new eContours6(Doc, ExistSubParcel, OldEntSpatial, ParentEntSpatial, GUID, changeXY, true, prt.Object, true);
                        else
                            new eEntity_Spatial6(Doc, ExistSubParcel, null, prt, GUID, changeXY, false, false, false);

                    }

                    Node.AppendChild(ExistSubParcel);

                }
            }




            // The third pass repeats the same change test and writes the parts that exist in the
            // registry and pass it.
            foreach (ALLObjPartInfoItem prt in parts)
            {
                bool Exist = false;
                int partpnts = 0;
                int pntparts = 0;
                foreach (ALLObjPartInfoItem prtPar in partsParent)
                {
                    if (prtPar.partNumberRecord == prt.partNumberRecord)
                    {
                        Exist = true;
                        partpnts = geomPointItem.GetObjectPartPoints(prtPar.Id, true).Length;
                    }
                }
                bool NoChanged = true;
                geomPointItem[] pnts = geomPointItem.GetObjectPartPoints(prt.Id, true);
                pntparts = geomPointItem.GetObjectPartPoints(prt.Id, true).Length;
                foreach (geomPointItem pn in pnts)
                {
                    if ((pn.pntStatus & geomPointStatusPoint.Change) != geomPointStatusPoint.Change)
                        NoChanged = false;
                }
                if (NoChanged)
                {
                    if (partpnts != pntparts)
                        NoChanged = false;
                }
                
                
                if ((Exist)&(NoChanged))
                {
                    ExistAppend = true;
                    // An invariable part gets only NumberRecord, Area without Inaccuracy, and
                    // optional contours; no encumbrance or documents are written.
                    XmlNode InvariableSubParcel = Doc.CreateElement("InvariableSubParcel");
                    string partNumber = prt.partNumberRecord;
                    if (prt.partNumberRecord == "-")
                    {
                        if (prt.partObjectId != int.MinValue)
                            partNumber = prt.partObjectId.ToString();
                        else
                            partNumber = "1";
                    }
                    AddAttribute(Doc, InvariableSubParcel, "NumberRecord", partNumber, false);
                    // Area
                    XmlNode nodeArea = Doc.CreateElement("Area");
                    XmlNode nodeAreaInner = Doc.CreateElement("Area");
                    if (prt.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + prt.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }
                    if (prt.dopSquareStr == "")
                    {
                        nodeAreaInner.InnerText = prt.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nodeAreaInner.InnerText = prt.dopSquareStr.Replace(',', '.');
                    }
                    XmlNode nodeUnit = Doc.CreateElement("Unit");
                    nodeUnit.InnerText = "055";

                    if (nodeAreaInner.InnerText != string.Empty) nodeArea.AppendChild(nodeAreaInner);
                    nodeArea.AppendChild(nodeUnit);
                    
                    InvariableSubParcel.AppendChild(nodeArea);
                    // Geometry is written only when there is more than one contour. A
                    // single-contour invariable part gets no spatial element.
                    if (prt.dopSquareStr == "")
                    {
                        geomContourItem[] contoursPart = geomContourItem.GetContourList(prt.Object.Id, geomContourTypeObject.Part, prt.Object.zuVellenixlNumber);
                        if (contoursPart.Length > 1)
                            new eContours6(Doc, InvariableSubParcel, contoursPart, GUID, changeXY, false, false, "Contour", "Number", true, false, null, prt.Object, null, "");
                    }
                    else
                    {
                        geomContourItem[] contoursPart = geomContourItem.GetContourList(prt.Id, geomContourTypeObject.ChildPart, prt.partNumberRecord);
                        if (contoursPart.Length > 1)
                            new eContours6(Doc, InvariableSubParcel, contoursPart, GUID, changeXY, false, false, "Contour", "Number", true, false, null, prt.Object, null, "");
                    }

                    Node.AppendChild(InvariableSubParcel);
                }
            }

            // Node is attached to Parent only after all three passes have run, and only if at
            // least one of them wrote a child.
            if (ExistAppend)
                Parent.AppendChild(Node);
        }

    }
}
