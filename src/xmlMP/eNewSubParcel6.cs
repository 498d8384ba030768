/*
 * Builds one SubParcels XML section per land parcel, listing only the parts that the registered
 * parcel with the same number does not already have. Each of those parts becomes a NewSubParcel
 * element with its area, its encumbrance and the documents that back it, and its geometry. The
 * constructor does all the work. It sets the inherited Doc first, then for each parcel compares
 * its parts with the registered parcel's parts and writes the new ones. AddInputData writes each
 * cited document and copies the document's file into dest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlMP
{
	/// <summary>
	/// Создание раздела <SubParcel> XML договора о комплексном развитии территори
	/// (Образовании: образование земельных участков, в том числе из земель,
    /// находящихся в государственной или муниципальной собственности,
    /// образование земельных участков без перераспределения земель).
    /// версия схемы - 06
	/// </summary>
	public class eNewSubParcel6 : BaseXML6
	{
        /// <summary>
        /// Appends one &lt;Document&gt; element under parent, with the same file copying and
        /// signature copying rules as the document method for divided parcels. Scale, dates, start
        /// date and Kind are not written.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate,
                                string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate,
                                long docid, ALLDocInfoItem docum)
        {
            // Each child is created first and attached only at the end. The order of the
            // AppendChild calls below, not the order of creation, fixes the element order in the
            // output: CodeDocument, Name, Series, Number, Date, IssueOrgan, AppliedFilePDF.
            XmlNode nlDocument = doc.CreateElement("Document");
            XmlNode nlCode_Document = doc.CreateElement("CodeDocument");
            nlCode_Document.InnerText = Code;
            XmlNode nlName = doc.CreateElement("Name");
            nlName.InnerText = Name;
            XmlNode nlSeries = doc.CreateElement("Series");
            nlSeries.InnerText = Series;
            XmlNode nlNumber = doc.CreateElement("Number");
			nlNumber.InnerText = Number;
            //
            XmlNode nlDate = doc.CreateElement("Date");
            nlDate.InnerText = Date;
            //
            XmlNode nlIssueOrgan = doc.CreateElement("IssueOrgan");
			nlIssueOrgan.InnerText = IssueOrgan;

            #region AppliedFiles для AppliedFilePDF
            XmlNode nlAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // An empty link copies nothing and attaches no AppliedFilePDF. A link to a file that
            // does not exist only shows a message and goes on. The element is still attached,
            // because the check further down tests only that link is not empty, but it carries no
            // attributes.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The file name is the text after the last backslash, and the extension is the
                    // text after its last dot. For example, "D:\docs\plan.v2.pdf" with docid 42
                    // gives "pfile42.pdf". A name with no dot uses the whole name as the
                    // extension, so "scan" gives "pfile42.scan".
                    string[] lnk = link.Split('\\');
                    string[] ext = lnk[lnk.Length - 1].Split('.');
                    string filename = "pfile" + docid.ToString() + "." + ext[ext.Length - 1];
                    // The doECP flag here is read from the document the user selected in the form,
                    // so it decides whether the file keeps its own name and whether the ".sig"
                    // file is copied.
                    if (!docum.doECP)
                    {
                        filename = lnk[lnk.Length - 1];
                        // A file of the same name in dest whose content differs (as judged by
                        // eSubParcels6.SameContent) makes the copy take a docid prefix. For
                        // example, "plan.pdf" becomes "42_plan.pdf". When the content is the same,
                        // the name is kept and the existing file is used.
                        if (System.IO.File.Exists(dest + "\\" + filename) && !eSubParcels6.SameContent(link, dest + "\\" + filename)) filename = docid.ToString() + "_" + filename;

                        // The signature is looked for next to the source as link plus ".sig". It
                        // is stored under the final name plus ".sig", so a renamed "42_plan.pdf"
                        // gets "42_plan.pdf.sig" and the pair stays together.
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            if (!System.IO.File.Exists(dest + "\\" + filename + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + filename + ".sig", true);
                        }
                    }
                    // An existing copy in dest is kept. A later document that ends up with the
                    // same file name (same content) reuses that file instead of overwriting it.
                    if (!System.IO.File.Exists(dest + "\\" + filename))
                        System.IO.File.Copy(link, dest + "\\" + filename, true);

                    // The Name attribute always points under the fixed "Requests_GZK_Realty"
                    // folder, whatever dest holds. The copies made above must end up in a folder
                    // of that name inside the package.
                    AddAttribute(doc, nlAppliedFilePDF, "Kind", "01");
                    AddAttribute(doc, nlAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + filename);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден",
                                    "Ошибка",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
            #endregion

            ////Формирование раздела <Document>
            #region <Document>
            nlDocument.AppendChild(nlCode_Document);
            nlDocument.AppendChild(nlName);
            nlDocument.AppendChild(nlSeries);
            nlDocument.AppendChild(nlNumber);
            // Date and AppliedFilePDF are the only optional children. Name, Series, Number and
            // IssueOrgan are attached even when their text is empty.
            if (Date != string.Empty)
                nlDocument.AppendChild(nlDate);
            nlDocument.AppendChild(nlIssueOrgan);
            if (link != string.Empty)
                nlDocument.AppendChild(nlAppliedFilePDF);
            // Each call adds one Document to parent. The constructor can call this several times
            // for the same Documents node.
            parent.AppendChild(nlDocument);            
            #endregion
		}        

        /// <summary>
        /// Создание собственного узла 
        /// </summary>
        /// <param name="doc">XML-документ</param>
        /// <param name="Parent">Узел XML к которому будет следовать добавить новый узел</param>
        /// <param name="arrObj">Земельные участки</param>
        public eNewSubParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, frmRubric frmRub, string dest, bool prcadnum)
        {
            // Doc must be set before the loop, because every element below is created from it and
            // it is passed to AddAttribute and to the geometry builders.
            Doc = doc;

            foreach (ALLObjectInfoItem obj in arrObj)
            {
                ALLObjPartInfoItem[] arrPartNewSubParcel = null;
                
                List<ALLObjPartInfoItem> lstNewSubParcel = new List<ALLObjPartInfoItem>();
                lstNewSubParcel.Clear();
                
                ALLObjPartInfoItem[] arrPartAll = obj.GetPartList();
                // The lookup uses the parcel's own number with the flag set to true. A parcel
                // found this way supplies the part numbers that count as already registered. When
                // nothing is found, every part is written.
                ALLObjectInfoItem selParcel = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

                if (selParcel != null)
                {
                    //в случае делимого участка с частями, отбираем только новые
                    ALLObjPartInfoItem[] arrPartParcelSel = selParcel.GetPartList();
                    foreach (ALLObjPartInfoItem item in arrPartAll)
                    {
                        bool bExist = false;
                        foreach (ALLObjPartInfoItem itemcont in arrPartParcelSel)
                        {
                            // Parts are matched only by partNumberRecord, and the loop does not
                            // stop at the first match. For example, if obj has parts "1", "2" and
                            // "3" and the found parcel has "1" and "2", only part "3" is written.
                            if (item.partNumberRecord == itemcont.partNumberRecord)
                            {
                                bExist = true;
                            }
                        }

                        // Parts that already exist are dropped here. This class writes
                        // NewSubParcel only and never writes ExistSubParcel.
                        if (!bExist)
                            lstNewSubParcel.Add(item);                        
                    }
                    
                    arrPartNewSubParcel = lstNewSubParcel.ToArray();                    
                }
                else
                {
                    // The part array is used as it is, so every part of the parcel gets a
                    // NewSubParcel.
                    arrPartNewSubParcel = arrPartAll;
                }

                XmlNode nlSubParcels = Doc.CreateElement("SubParcels");
                XmlNode nlVellenixlNumberParcel = Doc.CreateElement("VellenixlNumberParcel");
                // The element is always created, but it is attached only when prcadnum is set.
                // Because it is appended before any part, it is then the first child of
                // SubParcels.
                nlVellenixlNumberParcel.InnerText = obj.zuVellenixlNumber;
                if (prcadnum)
                    nlSubParcels.AppendChild(nlVellenixlNumberParcel);

                bool fCreated = false;
                //// Формы образуемых новых частей
                foreach (ALLObjPartInfoItem item in arrPartNewSubParcel)
                {
                    XmlNode nlNewSubParcel = Doc.CreateElement("NewSubParcel");
                    // Definition carries the part's record number, the same value that was used
                    // above to decide whether the part is new.
                    AddAttribute(Doc, nlNewSubParcel, "Definition", item.partNumberRecord);

                    #region Area
                    XmlNode nlArea = Doc.CreateElement("Area");
                    // The outer and the inner elements are both named Area. The inner one holds
                    // the number, so the result is Area containing Area, Unit and Inaccuracy.
                    XmlNode nlAreaCount = Doc.CreateElement("Area");
                    //Площадь
                    if (item.dopSquareStr == null)
                    {
                        // Throwing here ends the constructor. SubParcels elements already attached
                        // to Parent for earlier parcels stay there.
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + item.partNumberRecord);
                        // A null area stops generation here too. Unlike in the division case,
                        // partIsFull and not an empty area decides where the values come from.
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    // A part marked as full takes the parcel's area and inaccuracy, and later the
                    // parcel's contours, even when its own area is filled in.
                    if (item.partIsFull)
                    {
                        // Commas become dots, so "1250,5" is written as "1250.5" whatever the
                        // local decimal separator is.
                        nlAreaCount.InnerText = item.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nlAreaCount.InnerText = item.dopSquareStr.Replace(',', '.');
                    }
                    //Едениццы измерения
                    XmlNode nlUnit = Doc.CreateElement("Unit");
                    // Unit is always attached, even when both the area and the inaccuracy come out
                    // empty, so the outer Area element is never empty.
                    nlUnit.InnerText = "055";
                    //Допустимая погрешность
                    XmlNode nlInaccuracy = Doc.CreateElement("Inaccuracy");
                    if (item.partIsFull)
                    {
                        nlInaccuracy.InnerText = item.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nlInaccuracy.InnerText = item.dopInaccuracyStr.Replace(',', '.');
                    }

                    // Empty values are left out instead of written as empty elements. For example,
                    // a full part whose parcel has an empty error string gets Area and Unit but no
                    // Inaccuracy.
                    if (nlAreaCount.InnerText != string.Empty)
                        nlArea.AppendChild(nlAreaCount);
                    nlArea.AppendChild(nlUnit);
                    if (nlInaccuracy.InnerText != string.Empty)
                        nlArea.AppendChild(nlInaccuracy);
                    #endregion
                    nlNewSubParcel.AppendChild(nlArea);

                    #region Encumbrance
                    XmlNode nlEncumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode nlEncumbranceName = Doc.CreateElement("Name");
                    // Name and Type are attached even when the part's encumbrance fields are
                    // empty.
                    nlEncumbranceName.InnerText = item.partEncumbranceName;
                    XmlNode nlEncumbranceType = Doc.CreateElement("Type");
                    nlEncumbranceType.InnerText = item.partEncumbranceType;

                    nlEncumbrance.AppendChild(nlEncumbranceName);
                    nlEncumbrance.AppendChild(nlEncumbranceType);

                    XmlNode nlDocuments = Doc.CreateElement("Documents");
                    bool fDoc = false;
                    //////Проходим по списку документов
                    ALLDocInfoItem[] docs = obj.FileParent.GetDocList();
                    // The cited document is found by text. Name, then ", № " and the number unless
                    // the number is null, then " от " and the date text unless the date is
                    // MinValue, must equal dopDocument exactly. An empty number still adds ", № ".
                    foreach (ALLDocInfoItem docItem in docs)
                    {
                        //Формируем строку документа
                        string strDoc = docItem.doDocName
                            + ((docItem.doDocNum == null) ? string.Empty : ", № " + docItem.doDocNum)
                            + ((docItem.doDocDate == DateTime.MinValue) ? string.Empty : " от " + docItem.dpDocDateStr);
                        //////Если в документе отмечено ограничение, то...
                        if (strDoc == item.dopDocument)
                        {
                            string docName = docItem.doDocName;
                            // The placeholders are put in only after the text match, so the match
                            // above uses the raw values and only the written elements get "б/н" or
                            // "н/н".
                            if (docName == string.Empty || docName == null) docName = "б/н";
                            string docSeries = docItem.doDocSeries;
                            if (docSeries == string.Empty || docSeries == null) docSeries = "б/н";
                            string docNum = docItem.doDocNum;
                            if (docNum == string.Empty || docNum == null) docNum = "б/н";
                            string docOrgan = docItem.doIssueOrgName;
                            if (docOrgan == string.Empty || docOrgan == null) docOrgan = "н/н";

                            string docStrDate = string.Empty;
                            // Dates are written as yyyy-MM-dd, and MinValue becomes an empty
                            // string. An empty Date is then left out by AddInputData. The start,
                            // creation and update dates are passed along, but AddInputData does
                            // not write them.
                            if (docItem.doDocDate != DateTime.MinValue) docStrDate = docItem.doDocDate.ToString("yyyy-MM-dd");

                            string docStrStartDate = string.Empty;
                            if (docItem.GetStartDate() != DateTime.MinValue) docStrStartDate = docItem.GetStartDate().ToString("yyyy-MM-dd");

                            string docStrDateCreate = string.Empty;
                            if (docItem.doDateCreate != DateTime.MinValue) docStrDateCreate = docItem.doDateCreate.ToString("yyyy-MM-dd");

                            string doc_StrDateUpdate = string.Empty;
                            if (docItem.doDateUpdate != DateTime.MinValue) doc_StrDateUpdate = docItem.doDateUpdate.ToString("yyyy-MM-dd");

                            string docScale = docItem.doScaleDoc;
                            // A null scale becomes an empty string. Like the dates, it is passed
                            // on but not written.
                            if ((docScale == string.Empty) || (docScale == null)) docScale = string.Empty;

                            // For one matched document, each ticked form row with the same Id adds
                            // its own Document, so two such rows give two Document elements.
                            foreach (usListDocMulti lstDoc in frmRub.SelectListDoc)
                            {
                                if (lstDoc.Doc != null)
                                {
                                    // Only documents the user ticked in the form and whose Id
                                    // matches are written.
                                    if (lstDoc.SelectUse && lstDoc.Doc.Id == docItem.Id)
                                    {
                                        fDoc = true;
                                        // The file name prefix comes from docItem.Id. The doECP
                                        // flag comes from lstDoc.Doc, the form's own document
                                        // object. The page count goes in as Original_Sheet, which
                                        // AddInputData does not write.
                                        AddInputData(Doc, nlDocuments, lstDoc.SelectItem.Code, docName, docSeries, docNum,
                                                        docStrDate, docStrStartDate, docOrgan, "558403170000",
                                                        lstDoc.SelectCountPages.ToString(), lstDoc.SelectLink, dest, docScale, docStrDateCreate, doc_StrDateUpdate,
                                                        docItem.Id, lstDoc.Doc);
                                    }
                                }
                            }
                        }
                    }
                    // Documents is attached only when at least one Document was written, so
                    // Encumbrance never holds an empty list.
                    if (fDoc)
                        nlEncumbrance.AppendChild(nlDocuments);
                    nlNewSubParcel.AppendChild(nlEncumbrance);
                    #endregion

                    #region Contour
                    /// КОНТУР 
                    if (item.partIsFull)
                    {
                        // A full part takes its contours from the parcel: the parcel's Id, the
                        // Parcel type and the parcel's number.
                        geomContourItem[] contours = geomContourItem.GetContourList(item.Object.Id, geomContourTypeObject.Parcel, item.Object.zuVellenixlNumber);
                        // Two or more contours are written as separate Contour elements, and
                        // otherwise a single spatial element is written.
                        if (contours.Length > 1)
                            new eContours6(Doc, nlNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, item.Object, null, "", true);
                        else
                            new eEntity_Spatial6(Doc, nlNewSubParcel, item.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        // A part that is not full looks up its contours by its own Id, the Part
                        // type and its record number.
                        geomContourItem[] contours = geomContourItem.GetContourList(item.Id, geomContourTypeObject.Part, item.partNumberRecord);
                        if (contours.Length > 1)
                            new eContours6(Doc, nlNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, item.Object, null, "", true);
                        else
                            new eEntity_Spatial6(Doc, nlNewSubParcel, null, item, CoordSys_GUID, changeXY, false, true, true);
                    }
                    #endregion

                    // Parts are appended in the order the part array holds them. fCreated is then
                    // set, so the SubParcels element is attached after at least one part.
                    nlSubParcels.AppendChild(nlNewSubParcel);
                    fCreated = true;
                }                
                // A parcel with no new parts adds no SubParcels element.
                if (fCreated)
                    Parent.AppendChild(nlSubParcels);
            }
        }
	}
}
