/*
 * Writes one SubParcels element per input object. Each holds a NewSubParcel only for the parts
 * whose record number is not among the parts of the object that the file parent returns for the
 * object's zuVellenixlNumber; when that lookup gives null, every part is written. Each
 * NewSubParcel gets an Area, an Encumbrance with the documents chosen on the rubric form, and
 * geometry from eContours6 or eEntity_Spatial6. AddInputData builds one Document element and
 * copies its attached file into dest. A SubParcels element is attached to Parent only after at
 * least one NewSubParcel has been added to it.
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
    /// Writes SubParcels with only the new parts of each object. Parts whose record number is
    /// already on the plot found by vellenixl number are skipped here, not written as existing.
    /// </summary>
    public class eNewSubParcel6 : BaseXML9

    {
        #region Idsv {D235BB20-1367-45a9-BCAC-729807A4D752}
        /// <summary>
        /// Same behaviour as the ePartionSubParcel6 version. An empty link leaves AppliedFilePDF
        /// out, and with doECP false the source file name and its .sig file are kept. An existing
        /// target file is never overwritten.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate,long docid,ALLDocInfoItem docum)
        {
            // All child elements are created first and appended in a fixed order at the end. Date
            // is added only when it is non-empty, and AppliedFilePDF only when link is non-empty.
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

            // When link is non-empty but the file is missing, only a message box is shown.
            // AppliedFilePDF is still appended further down, with no attributes.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {                    
                    // The file name is the text after the last backslash, and the extension is the
                    // text after its last dot. A name with no dot, such as scan, gives the whole
                    // name as extension: pfile12.scan.
                    string[] arrlin = link.Split('\\');
                    string[] arrend = arrlin[arrlin.Length - 1].Split('.');
                    // For example, docid 12 with file scan.tif gives pfile12.tif.
                    string fnd = "pfile" + docid.ToString() + "." + arrend[arrend.Length - 1];
                    if (!docum.doECP)
                    {
                        fnd = arrlin[arrlin.Length - 1];
                        // If dest already holds a file of the same name with different bytes, the
                        // docid is put in front, for example 12_scan.tif. If the bytes are
                        // identical, the name is reused and the copy below is skipped. Both files
                        // are read in full to compare them.
                        if (File.Exists(dest + "\\" + fnd) && !File.ReadAllBytes(dest + "\\" + fnd).SequenceEqual(File.ReadAllBytes(link))) fnd = docid.ToString() + "_" + fnd;
                        // The signature follows the name chosen above, prefixed or not, and is
                        // copied only when dest has no .sig under that name.
                        if (File.Exists(link + ".sig"))
                        { if (!File.Exists(dest + "\\" + fnd + ".sig")) File.Copy(link + ".sig", dest + "\\" + fnd + ".sig", true); }
                    }

                    // With doECP true, a pfile name already present in dest is reused as it is,
                    // with no content comparison.
                    if (!File.Exists(dest + "\\" + fnd)) File.Copy(link, dest + "\\" + fnd, true);
                    AddAttribute(doc, AppliedFilePDF, "Kind", "01");
                    // The Name attribute is a relative path into the Requests_GZK_Realty folder,
                    // built with the final file name.
                    AddAttribute(doc, AppliedFilePDF, "Name", "Requests_GZK_Realty\\" + fnd);
                }
                else { MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }


            Document.AppendChild(CodeDocument);
            Document.AppendChild(NameDoc);
            Document.AppendChild(SeriesDoc);
            Document.AppendChild(NumberDoc);
            if (Date != String.Empty) Document.AppendChild(DateDoc);
            Document.AppendChild(IssueOrganDoc);
            if (link != string.Empty) Document.AppendChild(AppliedFilePDF);
            parent.AppendChild(Document);
        }
        #endregion Idsv
        
        /// <summary>
        /// Output goes under Parent through the Doc member, which is set first because every
        /// element below is created from it. prcadnum decides whether the plot number is written,
        /// frmRub supplies the selected documents, and dest receives copied files.
        /// </summary>
        public eNewSubParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, Boolean changeXY, xmlMP.frmRubric frmRub, string dest, bool prcadnum)
        {

            Doc = doc;

           
             foreach (ALLObjectInfoItem arrObjitm in arrObj)
             {

                 ALLObjPartInfoItem[] arrOPI = null;

                 ALLObjPartInfoItem[] arrNewPartform = null;
                 List<ALLObjPartInfoItem> newpart = new List<ALLObjPartInfoItem>();
                 newpart.Clear();


                 arrOPI = arrObjitm.GetPartList();
                 // If the lookup returns this object itself, every part matches and nothing is
                 // written.
                 ALLObjectInfoItem zuobj = arrObjitm.FileParent.GetObjectByCadNum(arrObjitm.zuVellenixlNumber);
                 if (zuobj != null)
                 {
                     ALLObjPartInfoItem[] arrOPIzu = zuobj.GetPartList();
                     // Parts are compared by partNumberRecord against every plot part, and kept
                     // parts stay in their original order. For example, object parts 1, 2, 3
                     // against plot parts 2 give 1 and 3. Duplicates in the plot list change
                     // nothing.
                     foreach (ALLObjPartInfoItem objzu in arrOPI)
                     {
                         bool yesnot = false;
                         foreach (ALLObjPartInfoItem opizu in arrOPIzu)
                         {
                             if (objzu.partNumberRecord == opizu.partNumberRecord)
                             { yesnot = true; }
                         }
                         if (!yesnot)
                             newpart.Add(objzu);
                     }
                     // The result can be empty. Then no NewSubParcel is built and this object's
                     // SubParcels is not attached.
                     arrNewPartform = newpart.ToArray();
                 }
                 else
                 { arrNewPartform = arrOPI; }

                 XmlNode SubParcels = Doc.CreateElement("SubParcels");

                 XmlNode VellenixlNumberParcel = Doc.CreateElement("VellenixlNumberParcel");
                 VellenixlNumberParcel.InnerText = arrObjitm.zuVellenixlNumber;
                 // The plot number goes into SubParcels only when prcadnum is true, and it appears
                 // in the output only if SubParcels itself is attached.
                 if (prcadnum) SubParcels.AppendChild(VellenixlNumberParcel);

                 bool yessubLand = false;

                 foreach (ALLObjPartInfoItem objpartitem in arrNewPartform)
                 {
                     
                     XmlNode NewSubParcel = Doc.CreateElement("NewSubParcel");
                     // The Definition attribute carries the part's record number.
                     AddAttribute(Doc, NewSubParcel, "Definition", objpartitem.partNumberRecord);

                     XmlNode Area = Doc.CreateElement("Area");
                     XmlNode valArea = Doc.CreateElement("Area");
                     // A null area aborts the package, even when the part is flagged as full.
                     if (objpartitem.dopSquareStr == null)
                     {
                         MessageBox.Show("Отсутствует площадь ЧЗУ - " + objpartitem.partNumberRecord);
                         throw new ArgumentException("Формирование пакета прервано.");
                     }
                     // Unlike ePartionSubParcel6, the partIsFull flag decides here whether the
                     // plot's values or the part's values are used. An empty dopSquareStr on a
                     // part that is not full gives an empty Area, which is then left out.
                     if (objpartitem.partIsFull)
                         valArea.InnerText = objpartitem.Object.zuSquareStr.Replace(',', '.');
                     else
                         valArea.InnerText = objpartitem.dopSquareStr.Replace(',', '.');
                     XmlNode Unit = Doc.CreateElement("Unit");
                     // Area always contains Unit, with the fixed code 055, even when the value and
                     // the inaccuracy are both left out.
                     Unit.InnerText = "055";
                     XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                     if (objpartitem.partIsFull)
                         Inaccuracy.InnerText = objpartitem.Object.zuErrorSquareStr.Replace(',', '.');
                    else
                         Inaccuracy.InnerText = objpartitem.dopInaccuracyStr.Replace(',', '.');
                     if (valArea.InnerText != String.Empty) Area.AppendChild(valArea);
                     Area.AppendChild(Unit);
                     if (Inaccuracy.InnerText != String.Empty) Area.AppendChild(Inaccuracy);
                     NewSubParcel.AppendChild(Area);

                     // Name and Type are always appended, even when the part's values are empty.
                     XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                     XmlNode EncumbranceName = Doc.CreateElement("Name");
                     EncumbranceName.InnerText = objpartitem.partEncumbranceName;
                     XmlNode EncumbranceType = Doc.CreateElement("Type");
                     EncumbranceType.InnerText = objpartitem.partEncumbranceType;

                     Encumbrance.AppendChild(EncumbranceName);
                     Encumbrance.AppendChild(EncumbranceType);

                     XmlNode Documents = Doc.CreateElement("Documents");
                     bool docex = false;
                     // The document list is read from the object's file parent again for each
                     // part, and a label is built for every document to compare with the part.
                     ALLDocInfoItem[] docs = arrObjitm.FileParent.GetDocList();
                     foreach (ALLDocInfoItem docitem in docs)
                     {
                         // A document named Plan with number 7 and a MinValue date gives "Plan, №
                         // 7". A null number drops that part of the label, but an empty string
                         // still adds ", № ".
                         string fs = docitem.doDocName + (docitem.doDocNum != null ? ", № " + docitem.doDocNum : string.Empty) + (docitem.doDocDate != DateTime.MinValue ? " от " + docitem.dpDocDateStr : string.Empty);
                        // The match against dopDocument is an exact string comparison, the same as
                        // in ePartionSubParcel6.
                        if (fs == objpartitem.dopDocument)
                        {
                            string docsc, docseries, docnum, docissue, docdate, startdate, docdateupd, docdatecr, scale;

                            docsc = docitem.doDocName;
                            // Empty or null name, series and number are replaced with one fixed
                            // placeholder text, and the issuing organ with another.
                            if (docsc == string.Empty || docsc == null) docsc = "б/н";
                            docseries = docitem.doDocSeries;
                            if (docseries == string.Empty || docseries == null) docseries = "б/н";
                            docnum = docitem.doDocNum;
                            if (docnum == string.Empty || docnum == null) docnum = "б/н";
                            docissue = docitem.doIssueOrgName;
                            if (docissue == string.Empty || docissue == null) docissue = "н/н";
                            docdate = string.Empty;
                            // MinValue dates count as missing and become empty strings. All other
                            // dates are formatted yyyy-MM-dd.
                            if (docitem.doDocDate != DateTime.MinValue) docdate = docitem.doDocDate.ToString("yyyy-MM-dd");
                            startdate = string.Empty;
                            if (docitem.GetStartDate() != DateTime.MinValue) startdate = docitem.GetStartDate().ToString("yyyy-MM-dd");
                            docdatecr = string.Empty;
                            if(docitem.doDateCreate != DateTime.MinValue) docdatecr = docitem.doDateCreate.ToString("yyyy-MM-dd");
                            docdateupd = string.Empty;
                            if(docitem.doDateUpdate != DateTime.MinValue) docdateupd = docitem.doDateUpdate.ToString("yyyy-MM-dd");
                            scale = docitem.doScaleDoc;
                            // A null scale becomes an empty string.
                            if (scale == string.Empty || scale == null) scale = string.Empty;

                            // Each form row with a non-null Doc, SelectUse set and an Id equal to
                            // this document adds one Document element, so several matching rows
                            // add several. The fixed kind code and page count are passed in the
                            // Kind and Original_Sheet parameters.
                            foreach (usListDocMulti outRub in frmRub.SelectListDoc)
                            {
                                if (outRub.Doc != null)
                                {
                                    if (outRub.SelectUse & outRub.Doc.Id == docitem.Id)
                                    {
                                        docex = true;
                                        // The id and the document come from the form row,
                                        // outRub.Doc. They are equal to docitem by the Id check
                                        // just above.
                                        AddInputData(Doc, Documents, outRub.SelectItem.Code, docsc, docseries, docnum, docdate, startdate, docissue, "558403170000", outRub.SelectCountPages.ToString(), outRub.SelectLink,dest,scale,docdatecr,docdateupd,outRub.Doc.Id,outRub.Doc);
                                    }
                                }
                               
                            }
                        }
                     }
                     // Documents goes inside Encumbrance only when at least one Document was added
                     // to it.
                     if (docex) Encumbrance.AppendChild(Documents);
                     NewSubParcel.AppendChild(Encumbrance);
                     // Geometry follows partIsFull in the same way as the area values.
                     if (objpartitem.partIsFull)
                     {
                         // A full part takes the object's cArea contours, keyed by the object Id
                         // and its plot number. More than one contour goes to eContours6.
                         // Otherwise eEntity_Spatial6 is built from the object, with no part.
                         geomContourItem[] cnt = geomContourItem.GetContourList(objpartitem.Object.Id, geomContourTypeObject.cArea, objpartitem.Object.zuVellenixlNumber);
                         if (cnt.Length > 1) new eContours6(Doc, NewSubParcel, cnt, CoordSys_GUID, changeXY, false); else new eEntity_Spatial6(Doc, NewSubParcel, objpartitem.Object, null, CoordSys_GUID, changeXY);
                     }
                     else
                     {
                         // A partial part takes its own oArea contours, keyed by the part Id and
                         // record number. With one contour or none, eEntity_Spatial6 receives the
                         // part and a null object.
                         geomContourItem[] cnt = geomContourItem.GetContourList(objpartitem.Id, geomContourTypeObject.oArea, objpartitem.partNumberRecord);
                         if (cnt.Length > 1) new eContours6(Doc, NewSubParcel, cnt, CoordSys_GUID, changeXY, false); else new eEntity_Spatial6(Doc, NewSubParcel, null, objpartitem, CoordSys_GUID, changeXY);
                     }
                     SubParcels.AppendChild(NewSubParcel);
                     // The flag is set only after a NewSubParcel has been appended, so a part that
                     // throws on a null area never sets it.
                     yessubLand = true;
                 }

                 // SubParcels is attached only when this object produced at least one
                 // NewSubParcel. Objects whose parts all match the plot leave nothing in Parent.
                 if (yessubLand) Parent.AppendChild(SubParcels);
              
            }
        }

    }
}
