/*
 * Builds, for each land object in arrObj, a SubParcels element under Parent that lists the
 * object's parts as NewSubParcel or ExistSubParcel entries. A part counts as existing when the
 * object found through zuVellenixlNumber in the same FileParent has a part with the same record
 * number. Each entry carries an area, an encumbrance with the matching documents chosen in frmRub,
 * and geometry written by eContours6 or eEntity_Spatial6. For each matched document, AddInputData
 * appends a Document element and copies its attached file into dest. All the work runs inside the
 * constructor, which stores doc in Doc first, and a part with a null area stops the whole run with
 * an exception.
 */
using System;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using kiCommonType;
using System.IO;
using kiCommonType;
using System.Windows.Forms;


namespace xmlMP9Old
{
    /// <summary>
    /// Writes one SubParcels element per land object, listing its parts as NewSubParcel or
    /// ExistSubParcel. The split depends on whether the parent plot, looked up by vellenixl number,
    /// already has a part with the same record number.
    /// </summary>
    public class ePartionSubParcel6 : BaseXML9
    {

        /// <summary>
        /// Appends one Document element to parent and, when link names an existing file, copies
        /// that file into dest and points AppliedFilePDF at the copy. CodeDocument, Name, Series,
        /// Number and IssueOrgan are always written, even when their text is empty, while Date is
        /// written only when non-empty.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;

            XmlNode NameDoc = doc.CreateElement("Name");
            NameDoc.InnerText = Name;
            XmlNode SeriesDoc = doc.CreateElement("Series");
            SeriesDoc.InnerText = Series;
            XmlNode NumberDoc = doc.CreateElement("Number");
            NumberDoc.InnerText = Number;
            XmlNode DateDoc = doc.CreateElement("Date");
            DateDoc.InnerText = Date;
            XmlNode IssueOrganDoc = doc.CreateElement("IssueOrgan");
            IssueOrganDoc.InnerText = IssueOrgan;

            XmlNode AppliedFilePDF = doc.CreateElement("AppliedFilePDF");

            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // Worked example: link "C:\scans\plan.v1.pdf" with docid 42 gives arrlin's
                    // last item "plan.v1.pdf", arrend ["plan","v1","pdf"] and fnd "pfile42.pdf". A
                    // name with no dot, such as "scan", keeps the whole name as the extension,
                    // giving "pfile42.scan".
                    string[] arrlin = link.Split('\\');
                    string[] arrend = arrlin[arrlin.Length - 1].Split('.');
                    string fnd = "pfile" + docid.ToString() + "." + arrend[arrend.Length - 1];
                    // When doECP is false, the source file name is kept, prefixed with the docid
                    // when other content already holds it in dest, and any detached .sig
                    // signature beside it is copied too. When doECP is true, the file is renamed
                    // to pfile{docid} and no .sig is copied.
                    if (!docum.doECP)
                    {
                        // Example: if dest already holds "plan.v1.pdf" with different bytes, fnd
                        // becomes "42_plan.v1.pdf". If the bytes are equal, the name is kept and
                        // the copy below is skipped.
                        fnd = arrlin[arrlin.Length - 1];
                        if (File.Exists(dest + "\\" + fnd) && !File.ReadAllBytes(dest + "\\" + fnd).SequenceEqual(File.ReadAllBytes(link))) fnd = docid.ToString() + "_" + fnd;
                        if (File.Exists(link + ".sig"))
                        { if (!File.Exists(dest + "\\" + fnd + ".sig")) File.Copy(link + ".sig", dest + "\\" + fnd + ".sig", true); }
                    }

                    // An existing target is never overwritten. This lets several parts refer to
                    // the same document without copying it more than once; other content under
                    // the same name was given the docid prefix above.
                    if (!File.Exists(dest + "\\" + fnd)) File.Copy(link, dest + "\\" + fnd, true);
                    // The Name attribute is a relative path under the Requests_GZK_Realty folder,
                    // built from the same fnd used for the copy, so the XML and the file on disk
                    // agree.
                    AddAttribute(doc, AppliedFilePDF, "Kind", "01");
                    AddAttribute(doc, AppliedFilePDF, "Name", "Requests_GZK_Realty\\" + fnd);
                }
                else { MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }


            // A missing file only shows a message. AppliedFilePDF is still appended below whenever
            // link is non-empty, but in that case it has no attributes.
            Document.AppendChild(CodeDocument);
            Document.AppendChild(NameDoc);
            Document.AppendChild(SeriesDoc);
            Document.AppendChild(NumberDoc);
            if (Date != String.Empty) Document.AppendChild(DateDoc);
            Document.AppendChild(IssueOrganDoc);
            if (link != string.Empty) Document.AppendChild(AppliedFilePDF);
            parent.AppendChild(Document);
        }


        /// <summary>
        /// All output is built here. arrObj gives the land objects, frmRub.SelectListDoc gives the
        /// documents the user picked, dest is the folder for copied files, and prcadnum decides
        /// whether the parent plot number is written.
        /// </summary>
        public ePartionSubParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, Boolean changeXY, xmlMP.frmRubric frmRub, string dest, bool prcadnum)
        {

            // Doc has to be set before the loop, because every element below is created through it
            // and AddAttribute is given it.
            Doc = doc;

            
             foreach (ALLObjectInfoItem arrObjitm in arrObj)
             {

                 // Each object's parts are split afresh. A part counts as existing when the object
                 // found by zuVellenixlNumber has a part with the same partNumberRecord; otherwise
                 // it counts as new.
                 ALLObjPartInfoItem[] arrOPI = null;

                 ALLObjPartInfoItem[] arrNewPartform = null;
                 ALLObjPartInfoItem[] arrExistPartform = null;
                 List<ALLObjPartInfoItem> newpart = new List<ALLObjPartInfoItem>();
                 newpart.Clear();
                 List<ALLObjPartInfoItem> existpart = new List<ALLObjPartInfoItem>();
                 existpart.Clear();

                 arrOPI = arrObjitm.GetPartList();
                 // The parent plot is looked up in the same FileParent as the object. When it is
                 // not found, every part is treated as new and the existing list is empty.
                 ALLObjectInfoItem zuobj = arrObjitm.FileParent.GetObjectByCadNum(arrObjitm.zuVellenixlNumber);
                 if (zuobj != null)
                 {
                     ALLObjPartInfoItem[] arrOPIzu = zuobj.GetPartList();
                     // Each part is compared against every part of the parent plot. Example: if
                     // the parts have records "1" and "2" and the parent has "2" and "3", "1" goes
                     // to newpart and "2" goes to existpart.
                     foreach (ALLObjPartInfoItem objzu in arrOPI)
                     {
                         bool yesnot = false;
                         foreach (ALLObjPartInfoItem opizu in arrOPIzu)
                         {
                            if (objzu.partNumberRecord == opizu.partNumberRecord)
                             {yesnot = true;}
                         }
                         if (!yesnot)
                            newpart.Add(objzu);
                        else
                            existpart.Add(objzu);
                     }

                    
                     // Both arrays keep the original order of GetPartList, so the parts come out
                     // in that order within each group, with all new parts written before all
                     // existing ones.
                     arrNewPartform = newpart.ToArray();
                     arrExistPartform = existpart.ToArray();
                 }
                 else
                 { arrNewPartform = arrOPI; arrExistPartform = new ALLObjPartInfoItem[0]; }

                 XmlNode SubParcels = Doc.CreateElement("SubParcels");

                 XmlNode VellenixlNumberParcel = Doc.CreateElement("VellenixlNumberParcel");
                 VellenixlNumberParcel.InnerText = arrObjitm.zuVellenixlNumber;
                 // VellenixlNumberParcel is written only when prcadnum is set. It still goes
                 // first, ahead of the parts, so that the element order is kept.
                 if (prcadnum) SubParcels.AppendChild(VellenixlNumberParcel);

                 bool yessubLand = false;

                 // New parts are identified by a Definition attribute holding partNumberRecord.
                 // Existing parts use NumberRecord instead.
                 foreach (ALLObjPartInfoItem objpartitem in arrNewPartform)
                 {

                     XmlNode NewSubParcel = Doc.CreateElement("NewSubParcel");
                     AddAttribute(Doc, NewSubParcel, "Definition", objpartitem.partNumberRecord);

                     XmlNode Area = Doc.CreateElement("Area");
                     XmlNode valArea = Doc.CreateElement("Area");
                     // A null area shows a message and throws an ArgumentException, which ends the
                     // constructor. SubParcels elements already appended to Parent for earlier
                     // objects stay in the document.
                     if (objpartitem.dopSquareStr == null)
                     {
                         MessageBox.Show("Отсутствует площадь ЧЗУ - " + objpartitem.partNumberRecord);
                         throw new ArgumentException("Формирование пакета прервано.");
                     }
                     // An empty dopSquareStr means the part has no area of its own, so it takes
                     // the area and error of its whole object, and its geometry too at the end.
                     // Commas become dots, for example "12,5" becomes "12.5".
                     if (objpartitem.dopSquareStr == "")
                         valArea.InnerText = objpartitem.Object.zuSquareStr.Replace(',', '.');
                     else
                         valArea.InnerText = objpartitem.dopSquareStr.Replace(',', '.');
                     XmlNode Unit = Doc.CreateElement("Unit");
                     Unit.InnerText = "055";
                     XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                     if (objpartitem.dopSquareStr == "")
                         Inaccuracy.InnerText = objpartitem.Object.zuErrorSquareStr.Replace(',', '.');
                     else
                         Inaccuracy.InnerText = objpartitem.dopInaccuracyStr.Replace(',', '.');
                    // Area and Inaccuracy are left out when their text is empty. Unit is always
                    // written.
                    if (valArea.InnerText != String.Empty) Area.AppendChild(valArea);
                     Area.AppendChild(Unit);
                    if (Inaccuracy.InnerText != String.Empty) Area.AppendChild(Inaccuracy);
                     NewSubParcel.AppendChild(Area);

                     XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                     XmlNode EncumbranceName = Doc.CreateElement("Name");
                     EncumbranceName.InnerText = objpartitem.partEncumbranceName;
                     XmlNode EncumbranceType = Doc.CreateElement("Type");
                     EncumbranceType.InnerText = objpartitem.partEncumbranceType;

                     Encumbrance.AppendChild(EncumbranceName);
                     Encumbrance.AppendChild(EncumbranceType);

                     XmlNode Documents = Doc.CreateElement("Documents");
                     bool docex = false;
                     ALLDocInfoItem[] docs = arrObjitm.FileParent.GetDocList();
                     foreach(ALLDocInfoItem docitem in docs)
                     {
                         // The key is rebuilt in the same form as the part's dopDocument text, so
                         // that the two can be compared. Example: name "Plan" with number "7" and
                         // no date gives "Plan, № 7". Only a null number drops the ", № " part, so
                         // an empty number gives "Plan, № ".
                         string fs = docitem.doDocName + (docitem.doDocNum != null ? ", № " + docitem.doDocNum : string.Empty) + (docitem.doDocDate != DateTime.MinValue ? " от " + docitem.dpDocDateStr : string.Empty);
                        if (fs == objpartitem.dopDocument)
                        {
                            string docsc, docseries, docnum, docissue, docdate, startdate, docdateupd, docdatecr, scale;

                            docsc = docitem.doDocName;
                            // Empty or null name, series, number and issuing body are replaced
                            // with placeholder strings, so these elements never go out empty.
                            if (docsc == string.Empty || docsc == null) docsc = "б/н";
                            docseries = docitem.doDocSeries;
                            if (docseries == string.Empty || docseries == null) docseries = "б/н";
                            docnum = docitem.doDocNum;
                            if (docnum == string.Empty || docnum == null) docnum = "б/н";
                            docissue = docitem.doIssueOrgName;
                            if (docissue == string.Empty || docissue == null) docissue = "н/н";
                            docdate = string.Empty;
                            // DateTime.MinValue marks an unset date, which stays as an empty
                            // string. AddInputData then leaves Date out. Set dates are written as
                            // yyyy-MM-dd.
                            if (docitem.doDocDate != DateTime.MinValue) docdate = docitem.doDocDate.ToString("yyyy-MM-dd");
                            startdate = string.Empty;
                            if (docitem.GetStartDate() != DateTime.MinValue) startdate = docitem.GetStartDate().ToString("yyyy-MM-dd");
                            docdatecr = string.Empty;
                            if (docitem.doDateCreate != DateTime.MinValue) docdatecr = docitem.doDateCreate.ToString("yyyy-MM-dd");
                            docdateupd = string.Empty;
                            if (docitem.doDateUpdate != DateTime.MinValue) docdateupd = docitem.doDateUpdate.ToString("yyyy-MM-dd");
                            scale = docitem.doScaleDoc;
                            if (scale == string.Empty || scale == null) scale = string.Empty;

                            // A Document is written once for every selected rubric entry whose Doc
                            // has the same Id, so two such entries give two Document elements. The
                            // entry supplies the code, the page count and the file link.
                            foreach (usListDocMulti outRub in frmRub.SelectListDoc)
                            {
                                if (outRub.Doc != null)
                                {
                                    if (outRub.SelectUse & outRub.Doc.Id == docitem.Id)
                                    {
                                        docex = true;
                                        AddInputData(Doc, Documents, outRub.SelectItem.Code, docsc, docseries, docnum, docdate, startdate, docissue, "558403170000", outRub.SelectCountPages.ToString(), outRub.SelectLink, dest, scale, docdatecr, docdateupd, docitem.Id, docitem);
                                    }
                                }
                               
                            }
                        }
                    }
                     // Documents is attached only when at least one Document was written, so an
                     // encumbrance never carries an empty Documents element.
                     if (docex) Encumbrance.AppendChild(Documents);
                     NewSubParcel.AppendChild(Encumbrance);
                     // Geometry follows the same choice as the area. A part without its own area
                     // uses the object's cArea contours, keyed by object Id and plot number. A
                     // part with its own area uses its oArea contours, keyed by part Id and record
                     // number. More than one contour goes to eContours6, and zero or one goes to
                     // eEntity_Spatial6.
                     if (objpartitem.dopSquareStr == "")
                     {
                         geomContourItem[] cnt = geomContourItem.GetContourList(objpartitem.Object.Id, geomContourTypeObject.cArea, objpartitem.Object.zuVellenixlNumber);
                         if (cnt.Length > 1) new eContours6(Doc, NewSubParcel, cnt, CoordSys_GUID, changeXY, false); else new eEntity_Spatial6(Doc, NewSubParcel, objpartitem.Object, null, CoordSys_GUID, changeXY);
                     }
                     else
                     {
                         geomContourItem[] cnt = geomContourItem.GetContourList(objpartitem.Id, geomContourTypeObject.oArea, objpartitem.partNumberRecord);
                         if (cnt.Length > 1) new eContours6(Doc, NewSubParcel, cnt, CoordSys_GUID, changeXY, false); else new eEntity_Spatial6(Doc, NewSubParcel, null, objpartitem, CoordSys_GUID, changeXY);
                     }
                     SubParcels.AppendChild(NewSubParcel);
                     yessubLand = true;
                 }

                 // Existing parts are built exactly like new ones, with the same area checks,
                 // document matching and geometry choice. They differ only in the element name and
                 // the NumberRecord attribute.
                 foreach (ALLObjPartInfoItem objpartitem in arrExistPartform)
                 {

                     XmlNode ExistSubParcel = Doc.CreateElement("ExistSubParcel");
                     AddAttribute(Doc, ExistSubParcel, "NumberRecord", objpartitem.partNumberRecord);

                     XmlNode Area = Doc.CreateElement("Area");
                     XmlNode valArea = Doc.CreateElement("Area");
                     if (objpartitem.dopSquareStr == null)
                     {
                         MessageBox.Show("Отсутствует площадь ЧЗУ - " + objpartitem.partNumberRecord);
                         throw new ArgumentException("Формирование пакета прервано.");
                     }
                     if (objpartitem.dopSquareStr == "")
                         valArea.InnerText = objpartitem.Object.zuSquareStr.Replace(',', '.');
                     else
                         valArea.InnerText = objpartitem.dopSquareStr.Replace(',', '.');
                     XmlNode Unit = Doc.CreateElement("Unit");
                     Unit.InnerText = "055";
                     XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                     if ((objpartitem.dopSquareStr == ""))
                         Inaccuracy.InnerText = objpartitem.Object.zuErrorSquareStr.Replace(',', '.');
                     else
                         Inaccuracy.InnerText = objpartitem.dopInaccuracyStr.Replace(',', '.');
                     if (valArea.InnerText != String.Empty) Area.AppendChild(valArea);
                     Area.AppendChild(Unit);
                     if (Inaccuracy.InnerText != String.Empty) Area.AppendChild(Inaccuracy);
                     ExistSubParcel.AppendChild(Area);

                     XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                     XmlNode EncumbranceName = Doc.CreateElement("Name");
                     EncumbranceName.InnerText = objpartitem.partEncumbranceName;
                     XmlNode EncumbranceType = Doc.CreateElement("Type");
                     EncumbranceType.InnerText = objpartitem.partEncumbranceType;

                     Encumbrance.AppendChild(EncumbranceName);
                     Encumbrance.AppendChild(EncumbranceType);

                     XmlNode Documents = Doc.CreateElement("Documents");
                     bool docex = false;
                     ALLDocInfoItem[] docs = arrObjitm.FileParent.GetDocList();
                     foreach (ALLDocInfoItem docitem in docs)
                     {
                         string fs = docitem.doDocName + (docitem.doDocNum != null ? ", № " + docitem.doDocNum : string.Empty) + (docitem.doDocDate != DateTime.MinValue ? " от " + docitem.dpDocDateStr : string.Empty);
                        if (fs == objpartitem.dopDocument)
                        {
                            string docsc, docseries, docnum, docissue, docdate, startdate, docdateupd, docdatecr, scale;

                            docsc = docitem.doDocName;
                            if (docsc == string.Empty || docsc == null) docsc = "б/н";
                            docseries = docitem.doDocSeries;
                            if (docseries == string.Empty || docseries == null) docseries = "б/н";
                            docnum = docitem.doDocNum;
                            if (docnum == string.Empty || docnum == null) docnum = "б/н";
                            docissue = docitem.doIssueOrgName;
                            if (docissue == string.Empty || docissue == null) docissue = "н/н";
                            docdate = string.Empty;
                            if (docitem.doDocDate != DateTime.MinValue) docdate = docitem.doDocDate.ToString("yyyy-MM-dd");
                            startdate = string.Empty;
                            if (docitem.GetStartDate() != DateTime.MinValue) startdate = docitem.GetStartDate().ToString("yyyy-MM-dd");
                            docdatecr = string.Empty;
                            if (docitem.doDateCreate != DateTime.MinValue) docdatecr = docitem.doDateCreate.ToString("yyyy-MM-dd");
                            docdateupd = string.Empty;
                            if (docitem.doDateUpdate != DateTime.MinValue) docdateupd = docitem.doDateUpdate.ToString("yyyy-MM-dd");
                            scale = docitem.doScaleDoc;
                            if (scale == string.Empty || scale == null) scale = string.Empty;

                            foreach (usListDocMulti outRub in frmRub.SelectListDoc)
                            {
                                if (outRub.Doc != null)
                                {
                                    if (outRub.SelectUse & outRub.Doc.Id == docitem.Id)
                                    {
                                        docex = true;
                                        AddInputData(Doc, Documents, outRub.SelectItem.Code, docsc, docseries, docnum, docdate, startdate, docissue, "558403170000", outRub.SelectCountPages.ToString(), outRub.SelectLink, dest, scale, docdatecr, docdateupd, docitem.Id, docitem);
                                    }
                                }
                               
                            }
                        }
                    }
                     if (docex) Encumbrance.AppendChild(Documents);
                     ExistSubParcel.AppendChild(Encumbrance);
                     if (objpartitem.dopSquareStr == "")
                     {
                         geomContourItem[] cnt = geomContourItem.GetContourList(objpartitem.Object.Id, geomContourTypeObject.cArea, objpartitem.Object.zuVellenixlNumber);
                         if (cnt.Length > 1) new eContours6(Doc, ExistSubParcel, cnt, CoordSys_GUID, changeXY, false); else new eEntity_Spatial6(Doc, ExistSubParcel, objpartitem.Object, null, CoordSys_GUID, changeXY);
                     }
                     else
                     {
                         geomContourItem[] cnt = geomContourItem.GetContourList(objpartitem.Id, geomContourTypeObject.oArea, objpartitem.partNumberRecord);
                         if (cnt.Length > 1) new eContours6(Doc, ExistSubParcel, cnt, CoordSys_GUID, changeXY, false); else new eEntity_Spatial6(Doc, ExistSubParcel, null, objpartitem, CoordSys_GUID, changeXY);
                     }
                     SubParcels.AppendChild(ExistSubParcel);
                     yessubLand = true;
                 }
                 // SubParcels goes into Parent only when at least one part was written. An object
                 // without parts adds nothing, even when prcadnum put the plot number into
                 // SubParcels.
                 if (yessubLand) Parent.AppendChild(SubParcels);
                
            }
        }
    }
}
