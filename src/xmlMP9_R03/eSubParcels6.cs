/*
 * Builds a SubParcels element that lists the parts of a plot, compared with the parts of the
 * source plot found under the same vellenixl number. Parts are matched by record number over three
 * passes. Unmatched parts become NewSubParcel, matched parts whose points changed become
 * ExistSubParcel, and matched unchanged parts become InvariableSubParcel. For each part, documents
 * whose composed description equals the part's document text are written through AddInputData,
 * which also copies the attached files into dest. The element is attached to Parent only when at
 * least one record was written, and a part with no area stops the whole build with an exception.
 */
using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using kiCommonType;
using aldeLia;
using xmlMP;

namespace xmlMP9_R03
{
    /// <summary>
    /// All records are produced inside the constructor. Node is kept and appended to the caller's
    /// Parent only when it ends up non-empty.
    /// </summary>
    public class eSubParcels6 : BaseXML9
    {
        /// <summary>
        /// Writes one Document element under parent. Only Code, Name, Series, Number, Date,
        /// IssueOrgan and the file in link make it into the XML.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate,
            string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            XmlNode xmlnodeInputData = doc.CreateElement("Document");
            XmlNode xmlnodeCodeDocument = doc.CreateElement("CodeDocument");
            xmlnodeCodeDocument.InnerText = Code;
            XmlNode xmlnodeName = doc.CreateElement("Name");
            xmlnodeName.InnerText = Name;
            XmlNode xmlnodeSeries_Doc = doc.CreateElement("Series");
            xmlnodeSeries_Doc.InnerText = Series;
            XmlNode xmlnodeNumber_Doc = doc.CreateElement("Number");
            xmlnodeNumber_Doc.InnerText = Number;
            XmlNode xmlnodeDate_Doc = doc.CreateElement("Date");
            xmlnodeDate_Doc.InnerText = Date;
            XmlNode xmlnodeIssueOrgan = doc.CreateElement("IssueOrgan");
            xmlnodeIssueOrgan.InnerText = IssueOrgan;
            XmlNode xmlnodeAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // An empty link means no AppliedFilePDF element. A missing file only shows a message
            // and does not stop the build.
            if (link != String.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is the last backslash-separated segment, and the extension is
                    // its last dot-separated segment. Example: "C:\docs\plan.v2.pdf" with docid 42
                    // gives "pfile42.pdf". A name without a dot, such as "scan", gives
                    // "pfile42.scan".
                    string[] link_ = link.Split('\\');
                    string[] link__ = link_[link_.Length - 1].Split('.');
                    string temp = "pfile" + docid.ToString() + "." + link__[link__.Length - 1];
                    // When doECP is false, the original file name is kept instead. If dest already
                    // holds a different file under that name, the name gets a docid prefix, for
                    // example "42_plan.v2.pdf". A byte-identical file keeps the bare name and is
                    // reused.
                    if (!docum.doECP)
                    {
                        temp = link_[link_.Length - 1];
                        if (File.Exists(dest + "\\" + temp) && !File.ReadAllBytes(dest + "\\" + temp).SequenceEqual(File.ReadAllBytes(link))) temp = docid.ToString() + "_" + temp;
                        // The signature file is copied only when the source has one and dest lacks
                        // it. It is named after temp, so it carries any docid prefix.
                        if (File.Exists(link + ".sig"))
                            if (!File.Exists(dest + "\\" + temp + ".sig")) File.Copy(link + ".sig", dest + "\\" + temp + ".sig", true);
                    }
                    // Copying only when the target is absent leaves an existing file under that
                    // name untouched.
                    if (!File.Exists(dest + "\\" + temp)) File.Copy(link, dest + "\\" + temp, true);
                    AddAttribute(doc, xmlnodeAppliedFilePDF, "Kind", "01", false);
                    AddAttribute(doc, xmlnodeAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + temp, false);
                }
                else
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            xmlnodeInputData.AppendChild(xmlnodeCodeDocument);
            xmlnodeInputData.AppendChild(xmlnodeName);
            xmlnodeInputData.AppendChild(xmlnodeSeries_Doc);
            xmlnodeInputData.AppendChild(xmlnodeNumber_Doc);
            // Date is left out when empty, while the other child elements are written even with
            // empty text. AppliedFilePDF is appended whenever link is non-empty.
            if (Date != String.Empty) xmlnodeInputData.AppendChild(xmlnodeDate_Doc);
            xmlnodeInputData.AppendChild(xmlnodeIssueOrgan);
            if (link != String.Empty) xmlnodeInputData.AppendChild(xmlnodeAppliedFilePDF);
            parent.AppendChild(xmlnodeInputData);
        }

        /// <summary>
        /// The source plot is looked up by the same vellenixl number. If none is found, objOldPart
        /// stays empty, every part counts as new, and only NewSubParcel entries are produced.
        /// </summary>
        public eSubParcels6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY, frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("SubParcels");

            // objParts drives all three passes below. With no parts, nothing is written and Parent
            // stays unchanged.
            ALLObjPartInfoItem[] objParts = obj.GetPartList();


            string[] cadnum = obj.zuVellenixlNumber.Split(':');
            // The definition prefix keeps only the last colon-separated block of the vellenixl
            // number. For "50:21:0010101:15" it is ":15", and part record 3 gives ":15/3".
            string prenumbercadnum = ":" + cadnum[cadnum.Length - 1];
            ALLObjectInfoItem obj_old = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true); //исходные ЗУ
            // Starting from an empty array keeps the matching loops valid when no source plot is
            // found.
            ALLObjPartInfoItem[] objOldPart = new ALLObjPartInfoItem[0];
            if (obj_old != null)
                objOldPart = obj_old.GetPartList();
            // Any of the three passes can set this flag, and it decides the final append to
            // Parent.
            bool Includes = false;
            foreach (ALLObjPartInfoItem objPart in objParts)
            {
                // This element is created for every part but appended only when no source part
                // shares the record number.
                XmlNode RecSubParcel = Doc.CreateElement("NewSubParcel");

                // The flag becomes true when a source part has the same partNumberRecord, so the
                // block below runs only for unmatched parts.
                bool New = false;
                foreach (ALLObjPartInfoItem objOld in objOldPart)
                {
                    if (objOld.partNumberRecord == objPart.partNumberRecord) New = true;
                }
                if (!New)
                {
                    Includes = true;

                    AddAttribute(Doc, RecSubParcel, "Definition", prenumbercadnum + "/" + objPart.partNumberRecord, false);
                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode AreaArea = Doc.CreateElement("Area");
                    // A null area aborts the whole package after the message. An empty string is
                    // allowed here and passes through.
                    if (objPart.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + objPart.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    // A part marked full takes the plot's own area and inaccuracy; otherwise the
                    // part's own values are used. Commas become dots, so "12,5" becomes "12.5".
                    if (objPart.partIsFull) AreaArea.InnerText = objPart.Object.zuSquareStr.Replace(',', '.');
                    else AreaArea.InnerText = objPart.dopSquareStr.Replace(',', '.');
                    XmlNode UnitArea = Doc.CreateElement("Unit"); UnitArea.InnerText = "055";
                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (objPart.partIsFull) Inaccuracy.InnerText = objPart.Object.zuErrorSquareStr.Replace(',', '.');
                    else Inaccuracy.InnerText = objPart.dopInaccuracyStr.Replace(',', '.');
                    // An empty area or inaccuracy is omitted, while Unit is always written.
                    if (AreaArea.InnerText != string.Empty) Area.AppendChild(AreaArea);
                    Area.AppendChild(UnitArea);
                    if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
                    RecSubParcel.AppendChild(Area);
                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode Name = Doc.CreateElement("Name");
                    // Concatenating String.Empty turns a null name into an empty string.
                    Name.InnerText = objPart.partEncumbranceName + String.Empty;
                    XmlNode Type = Doc.CreateElement("Type");
                    Type.InnerText = objPart.partEncumbranceType;
                    Encumbrance.AppendChild(Name);
                    Encumbrance.AppendChild(Type);
                    XmlNode Doc2 = Doc.CreateElement("Documents");
                    bool ExistDoc = false;
                    ALLDocInfoItem[] docums = obj.FileParent.GetDocList();
                    foreach (ALLDocInfoItem docum in docums)
                    {
                        // This string must equal dopDocument exactly. Example: name "Act", number
                        // "7" and a set date give "Act, № 7 от " followed by dpDocDateStr. A null
                        // number or a MinValue date drops that piece.
                        string docName = docum.doDocName +
                            ((docum.doDocNum != null) ? ", № " + docum.doDocNum : String.Empty) +
                            ((docum.doDocDate != DateTime.MinValue) ? " от " + docum.dpDocDateStr : String.Empty);
                        if (docName == objPart.dopDocument)
                        {
                            string DocName = "";
                            // Missing name, series, number or organ get fixed placeholder text,
                            // and dates stay empty when they are MinValue.
                            DocName = docum.doDocName; if (DocName == String.Empty || DocName == null) DocName = "б/н";
                            string DocSeries = "";
                            DocSeries = docum.doDocSeries; if (DocSeries == String.Empty || DocSeries == null) DocSeries = "б/н";
                            string DocNumber = "";
                            DocNumber = docum.doDocNum; if (DocNumber == String.Empty || DocNumber == null) DocNumber = "б/н";
                            string DocOrgan = "";
                            DocOrgan = docum.doIssueOrgName; if (DocOrgan == String.Empty || DocOrgan == null) DocOrgan = "н/н";
                            string DocDateEnd = "";
                            if (docum.doDocDate != DateTime.MinValue) DocDateEnd = docum.doDocDate.ToString("yyyy-MM-dd");
                            string DocDateStart = "";
                            if (docum.GetStartDate() != DateTime.MinValue) DocDateStart = docum.GetStartDate().ToString("yyyy-MM-dd");
                            string DocDateCreate = "";
                            if (docum.doDateCreate != DateTime.MinValue) DocDateCreate = docum.doDateCreate.ToString("yyyy-MM-dd");
                            string DocDateUpdate = "";
                            if (docum.doDateUpdate != DateTime.MinValue) DocDateUpdate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                            string DocScale = "";
                            DocScale = docum.doScaleDoc; if (DocScale == String.Empty || DocScale == null) DocScale = String.Empty;

                            // Only documents that are ticked in frmRub.SelectListDoc with the same
                            // Id are written. Several ticked entries with that Id each add their
                            // own Document element.
                            foreach (usListDocMulti docListItem in frmRub.SelectListDoc)
                                if (docListItem.Doc != null)
                                    if ((docListItem.SelectUse) && docListItem.Doc.Id == docum.Id)
                                    {
                                        ExistDoc = true;
                                        AddInputData(Doc, Doc2, docListItem.SelectItem.Code, DocName, DocSeries, DocNumber,
                                    DocDateEnd, DocDateStart, DocOrgan, "558403170000", docListItem.SelectCountPages.ToString(), docListItem.SelectLink, dest, DocScale, DocDateCreate, DocDateUpdate, docListItem.Doc.Id, docListItem.Doc);
                                    }
                        }
                    }
                    // Documents is attached only when at least one document was written.
                    if (ExistDoc) Encumbrance.AppendChild(Doc2);
                    RecSubParcel.AppendChild(Encumbrance);

                    // A full part uses the plot's NewZU contours, keyed by its vellenixl number.
                    // Any other part uses its own NewZUChast contours, keyed by record number.
                    // More than one contour goes to eContours6, and otherwise a single
                    // eEntity_Spatial6 is written.
                    if (objPart.partIsFull)
                    {
                        geomContourItem[] geomContourPart = geomContourItem.GetContourList(objPart.Object.Id, geomContourTypeObject.NewZU, objPart.Object.zuVellenixlNumber);
                        if (geomContourPart.Length > 1)
                            new eContours6(Doc, RecSubParcel, geomContourPart, GUID, changeXY, false, true, "Contour", "Number", false, true, null, objPart.Object, null, "", true);
                        else
                            new eEntity_Spatial6(Doc, RecSubParcel, objPart.Object, null, GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        geomContourItem[] geomContourPart = geomContourItem.GetContourList(objPart.Id, geomContourTypeObject.NewZUChast, objPart.partNumberRecord);
                        if (geomContourPart.Length > 1)
                            new eContours6(Doc, RecSubParcel, geomContourPart, GUID, changeXY, false, true, "Contour", "Number", false, true, null, objPart.Object, null, "", true);
                        else
                            new eEntity_Spatial6(Doc, RecSubParcel, null, objPart, GUID, changeXY, false, true, true);
                    }
                    Node.AppendChild(RecSubParcel);
                }

            }

            // Second pass: a part counts as existing when a source part has the same record
            // number. countAreaOld takes the point count of the last such source part.
            foreach (ALLObjPartInfoItem objPart in objParts)
            {
                bool ExistPart = false;
                int countAreaOld = 0;
                int countAreaNew = 0;
                foreach (ALLObjPartInfoItem objOld in objOldPart)
                {
                    if (objOld.partNumberRecord == objPart.partNumberRecord)
                    {
                        ExistPart = true;
                        countAreaOld = geomPointItem.GetObjectPartPoints(objOld.Id, true).Length;
                    }
                }

                // The part counts as unchanged only if every current point has the mpsExist bit
                // and the point counts match. Example: 4 points, all mpsExist, against 4 source
                // points is unchanged. Against 5 source points it is changed. A part with no
                // points passes the bit check, and only the count comparison decides.
                bool ExistOld = true;
                geomPointItem[] pnt = geomPointItem.GetObjectPartPoints(objPart.Id, true);
                countAreaNew = geomPointItem.GetObjectPartPoints(objPart.Id, true).Length;
                foreach (geomPointItem point in pnt)
                    if (geomPointStatus.mpsExist != (point.pntStatus & geomPointStatus.mpsExist)) ExistOld = false;
                if (ExistOld)
                {
                    if (countAreaOld != countAreaNew) ExistOld = false;
                }

                // Matched but changed parts become ExistSubParcel. Matched and unchanged parts are
                // handled in the third pass.
                if (ExistPart & !ExistOld)
                {
                    XmlNode RecSubParcel = Doc.CreateElement("ExistSubParcel");

                    Includes = true;
                    string RecordNew = objPart.partNumberRecord;
                    // A record number of "-" is replaced by partObjectId, or by "1" when
                    // partObjectId is Int32.MinValue.
                    if (objPart.partNumberRecord == "-")
                    {
                        if (objPart.partObjectId != Int32.MinValue)
                            RecordNew = objPart.partObjectId.ToString();
                        else
                            RecordNew = "1";
                    }

                    AddAttribute(Doc, RecSubParcel, "NumberRecord", RecordNew, false);
                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode AreaArea = Doc.CreateElement("Area");
                    if (objPart.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + objPart.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    // In this pass an empty dopSquareStr, not partIsFull, selects the plot's own
                    // area and inaccuracy.
                    if (objPart.dopSquareStr == "") AreaArea.InnerText = objPart.Object.zuSquareStr.Replace(',', '.');
                    else AreaArea.InnerText = objPart.dopSquareStr.Replace(',', '.');
                    XmlNode UnitArea = Doc.CreateElement("Unit"); UnitArea.InnerText = "055";
                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (objPart.dopSquareStr == "") Inaccuracy.InnerText = objPart.Object.zuErrorSquareStr.Replace(',', '.');
                    else Inaccuracy.InnerText = objPart.dopInaccuracyStr.Replace(',', '.');
                    if (AreaArea.InnerText != string.Empty) Area.AppendChild(AreaArea);
                    Area.AppendChild(UnitArea);
                    if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
                    RecSubParcel.AppendChild(Area);
                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode Name = Doc.CreateElement("Name");
                    Name.InnerText = objPart.partEncumbranceName + String.Empty;
                    XmlNode Type = Doc.CreateElement("Type");
                    Type.InnerText = objPart.partEncumbranceType;
                    Encumbrance.AppendChild(Name);
                    Encumbrance.AppendChild(Type);
                    XmlNode Doc2 = Doc.CreateElement("Documents");
                    bool ExistDoc = false;
                    ALLDocInfoItem[] docums = obj.FileParent.GetDocList();
                    foreach (ALLDocInfoItem docum in docums)
                    {
                        string docName = docum.doDocName +
                            ((docum.doDocNum != null) ? ", № " + docum.doDocNum : String.Empty) +
                            ((docum.doDocDate != DateTime.MinValue) ? " от " + docum.dpDocDateStr : String.Empty);
                        if (docName == objPart.dopDocument)
                        {
                            string DocName = "";
                            DocName = docum.doDocName; if (DocName == String.Empty || DocName == null) DocName = "б/н";
                            string DocSeries = "";
                            DocSeries = docum.doDocSeries; if (DocSeries == String.Empty || DocSeries == null) DocSeries = "б/н";
                            string DocNumber = "";
                            DocNumber = docum.doDocNum; if (DocNumber == String.Empty || DocNumber == null) DocNumber = "б/н";
                            string DocOrgan = "";
                            DocOrgan = docum.doIssueOrgName; if (DocOrgan == String.Empty || DocOrgan == null) DocOrgan = "н/н";
                            string DocDateEnd = "";
                            if (docum.doDocDate != DateTime.MinValue) DocDateEnd = docum.doDocDate.ToString("yyyy-MM-dd");
                            string DocDateStart = "";
                            if (docum.GetStartDate() != DateTime.MinValue) DocDateStart = docum.GetStartDate().ToString("yyyy-MM-dd");
                            string DocDateCreate = "";
                            if (docum.doDateCreate != DateTime.MinValue) DocDateCreate = docum.doDateCreate.ToString("yyyy-MM-dd");
                            string DocDateUpdate = "";
                            if (docum.doDateUpdate != DateTime.MinValue) DocDateUpdate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                            string DocScale = "";
                            DocScale = docum.doScaleDoc; if (DocScale == String.Empty || DocScale == null) DocScale = String.Empty;

                            foreach (usListDocMulti docListItem in frmRub.SelectListDoc)
                                if (docListItem.Doc != null)
                                    if ((docListItem.SelectUse) && docListItem.Doc.Id == docum.Id)
                                    {
                                        ExistDoc = true;
                                        AddInputData(Doc, Doc2, docListItem.SelectItem.Code, DocName, DocSeries, DocNumber,
                                    DocDateEnd, DocDateStart, DocOrgan, "558403170000", docListItem.SelectCountPages.ToString(), docListItem.SelectLink, dest, DocScale, DocDateCreate, DocDateUpdate, docListItem.Doc.Id, docListItem.Doc);
                                    }
                        }
                    }
                    if (ExistDoc) Encumbrance.AppendChild(Doc2);
                    RecSubParcel.AppendChild(Encumbrance);

                    geomContourItem[] geomContourPart = geomContourItem.GetContourList(objPart.Id, geomContourTypeObject.NewZUChast, objPart.partNumberRecord);
                    ALLObjectInfoItem obj_oldSource = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                    // geomContourPart_Old comes from the last source part with the same record
                    // number and stays null when there is no source plot.
                    geomContourItem[] geomContourPart_Old = null;
                    if (obj_oldSource != null)
                    {
                        ALLObjPartInfoItem[] objs_old = obj_oldSource.GetPartList();
                        foreach (ALLObjPartInfoItem partOld in objs_old)
                            if (partOld.partNumberRecord == objPart.partNumberRecord)
                            {
                                geomContourPart_Old = geomContourItem.GetContourList(partOld.Id, geomContourTypeObject.NewZUChast, partOld.partNumberRecord);
                            }
                    }

                    // An empty part area writes the whole plot's geometry. Otherwise, several
                    // contours go to eContours6 together with the source contours, and one contour
                    // goes to eEntity_Spatial6.
                    if (objPart.dopSquareStr == "")
                    {
                        new eEntity_Spatial6(Doc, RecSubParcel, objPart.Object, null, GUID, changeXY, false, false);
                    }
                    else
                    {
                        if (geomContourPart.Length > 1)
                            new eContours6(Doc, RecSubParcel, geomContourPart, geomContourPart_Old, GUID, changeXY, true, objPart.Object, true);
                        else
                            new eEntity_Spatial6(Doc, RecSubParcel, null, objPart, GUID, changeXY, false, false);
                    }
                    Node.AppendChild(RecSubParcel);
                }

            }

            // Third pass: the same matching and point checks as above, now keeping only parts that
            // are matched and unchanged.
            foreach (ALLObjPartInfoItem objPart in objParts)
            {
                bool ExistPart = false;
                int countAreaOld = 0;
                int countAreaNew = 0;
                foreach (ALLObjPartInfoItem objOld in objOldPart)
                {
                    if (objOld.partNumberRecord == objPart.partNumberRecord)
                    {
                        ExistPart = true;
                        countAreaOld = geomPointItem.GetObjectPartPoints(objOld.Id, true).Length;
                    }
                }

                bool ExistOld = true;
                geomPointItem[] pnt = geomPointItem.GetObjectPartPoints(objPart.Id, true);
                countAreaNew = geomPointItem.GetObjectPartPoints(objPart.Id, true).Length;
                foreach (geomPointItem point in pnt)
                    if (geomPointStatus.mpsExist != (point.pntStatus & geomPointStatus.mpsExist)) ExistOld = false;
                if (ExistOld)
                {
                    if (countAreaOld != countAreaNew) ExistOld = false;
                }

                if (ExistPart && ExistOld)
                {
                    Includes = true;
                    XmlNode RecSubParcel = Doc.CreateElement("InvariableSubParcel");

                    string RecordNew = objPart.partNumberRecord;
                    if (objPart.partNumberRecord == "-")
                    {
                        if (objPart.partObjectId != Int32.MinValue)
                            RecordNew = objPart.partObjectId.ToString();
                        else
                            RecordNew = "1";
                    }

                    AddAttribute(Doc, RecSubParcel, "NumberRecord", RecordNew, false);
                    // Invariable records carry only the area and unit, with no inaccuracy,
                    // encumbrance or documents.
                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode AreaArea = Doc.CreateElement("Area");
                    if (objPart.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + objPart.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    if (objPart.dopSquareStr == "") AreaArea.InnerText = objPart.Object.zuSquareStr.Replace(',', '.');
                    else AreaArea.InnerText = objPart.dopSquareStr.Replace(',', '.');
                    XmlNode UnitArea = Doc.CreateElement("Unit"); UnitArea.InnerText = "055";
                    if (AreaArea.InnerText != string.Empty) Area.AppendChild(AreaArea);
                    Area.AppendChild(UnitArea);
                    RecSubParcel.AppendChild(Area);
                    // Geometry is written here only when there are two or more contours. A
                    // single-contour part gets no spatial element.
                    if (objPart.dopSquareStr == "")
                    {
                        geomContourItem[] geomContourPart = geomContourItem.GetContourList(objPart.Object.Id, geomContourTypeObject.NewZU, objPart.Object.zuVellenixlNumber);
                        if (geomContourPart.Length > 1)
                            new eContours6(Doc, RecSubParcel, geomContourPart, GUID, changeXY, false, false, "Contour", "Number", true, false, null, objPart.Object, null, "");

                    }
                    else
                    {
                        geomContourItem[] geomContourPart = geomContourItem.GetContourList(objPart.Id, geomContourTypeObject.NewZUChast, objPart.partNumberRecord);
                        if (geomContourPart.Length > 1)
                            new eContours6(Doc, RecSubParcel, geomContourPart, GUID, changeXY, false, false, "Contour", "Number", true, false, null, objPart.Object, null, "");
                    }
                    Node.AppendChild(RecSubParcel);
                }

            }

            // With no record written, Parent is left unchanged, though Node still holds the empty
            // element.
            if (Includes) Parent.AppendChild(Node);
        }

    }
}
