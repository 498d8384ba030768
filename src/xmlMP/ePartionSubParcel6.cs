/*
 * Writes the SubParcels sections of the XML for split land parcels. The constructor handles each
 * object in arrObj. It sorts the object's parts into new and existing by comparing
 * partNumberRecord with the parts of the parcel returned by GetObjectByCadNum. Then it emits one
 * SubParcels element per object, holding NewSubParcel and ExistSubParcel children, each with Area,
 * Encumbrance and geometry. An encumbrance's documents come from the file's document list: a
 * document is kept when its composed title equals the part's dopDocument and it is ticked on
 * frmRub. AddInputData then writes it and copies its attached file into dest.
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
	/// (Реорганизация: разделение земельных участков).
    /// версия схемы - 06
	/// </summary>
	public class ePartionSubParcel6 : BaseXML6
	{
        /// <summary>
        /// Appends one Document element to parent with CodeDocument, Name, Series, Number and
        /// IssueOrgan. Date is added only when non-empty, and AppliedFilePDF only when link is
        /// non-empty. The file copy into dest happens here, as a side effect of building the XML.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate,
                                string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate,
                                long docid, ALLDocInfoItem docum)
        {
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
            // AppliedFilePDF receives its Kind and Name attributes only when the linked file
            // exists on disk.
            XmlNode nlAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The file name is the text after the last backslash and the extension is the
                    // text after its last dot. For example, link "C:\docs\plan.v2.pdf" with docid
                    // 42 gives "pfile42.pdf". A name with no dot, such as "scan", yields
                    // "pfile42.scan".
                    string[] lnk = link.Split('\\');
                    string[] ext = lnk[lnk.Length-1].Split('.');
                    string filename = "pfile" + docid.ToString() + "." + ext[ext.Length - 1];
                    // When doECP is false, the original file name is kept instead of the pfile
                    // name. A different file of the same name already in dest (by
                    // eSubParcels6.SameContent) makes it "42_plan.v2.pdf". Only in this branch is
                    // a neighbouring ".sig" file copied.
                    if (!docum.doECP)
                    {
                        filename = lnk[lnk.Length-1];
                        if (System.IO.File.Exists(dest + "\\" + filename) && !eSubParcels6.SameContent(link, dest + "\\" + filename)) filename = docid.ToString() + "_" + filename;

                        // The signature is copied under the chosen name plus ".sig", and only if
                        // dest does not hold one yet.
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            if (!System.IO.File.Exists(dest + "\\" + filename + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + filename + ".sig", true);
                        }
                    }
                    // A file already present in dest under the chosen name is left as it is, so
                    // the first copy written for a given name is kept.
                    if (!System.IO.File.Exists(dest + "\\" + filename))            
                        System.IO.File.Copy(link, dest + "\\" + filename, true);

                    AddAttribute(doc, nlAppliedFilePDF, "Kind", "01");
                    // The Name attribute records the file under the fixed "Requests_GZK_Realty\"
                    // prefix, not under the dest path.
                    AddAttribute(doc, nlAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + filename);
                }
                else
                {
                    // A missing file is only reported in a message box; the method goes on and
                    // still appends the Document element.
                    MessageBox.Show("Файл " + link + "не найден", 
                                    "Ошибка", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);                    
                }                
            }            	
            #endregion
			
            ////Формирование раздела <Document>	
            nlDocument.AppendChild(nlCode_Document);
			nlDocument.AppendChild(nlName);
			nlDocument.AppendChild(nlSeries);
			nlDocument.AppendChild(nlNumber);
            // Only Date is dropped when empty; Name, Series, Number and IssueOrgan are written
            // even when their text is empty.
            if (Date != string.Empty)
                nlDocument.AppendChild(nlDate);
            nlDocument.AppendChild(nlIssueOrgan);          
                if (link != string.Empty)
                    nlDocument.AppendChild(nlAppliedFilePDF);
            parent.AppendChild(nlDocument);
		}

        /// <summary>
        /// changeXY and CoordSys_GUID are passed unchanged to the geometry writers. dest receives
        /// the copied document files. When prcadnum is true, the parcel number is written at the
        /// top of each SubParcels element.
        /// </summary>
        public ePartionSubParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, frmRubric frmRub, string dest, bool prcadnum)
        {
            // Doc is assigned before anything else because every element below is created from it.
            Doc = doc;

            foreach (ALLObjectInfoItem obj in arrObj)
            {
                ALLObjPartInfoItem[] arrPartNewSubParcel = null;
                ALLObjPartInfoItem[] arrPartExistSubParcel = null;
                
                List<ALLObjPartInfoItem> lstNewSubParcel = new List<ALLObjPartInfoItem>();
                lstNewSubParcel.Clear();
                List<ALLObjPartInfoItem> lstExistSubParcel = new List<ALLObjPartInfoItem>();
                lstExistSubParcel.Clear();
                
                // arrPartAll holds every part of the current object; below it is split into the
                // new and existing arrays.
                ALLObjPartInfoItem[] arrPartAll = obj.GetPartList();
                // A parcel found by its own vellenixl number is taken as the registered source
                // parcel. Its parts are then compared with the parts being written.
                ALLObjectInfoItem selParcel = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

                // If no parcel matches the number, every part is treated as new and the existing
                // array stays empty.
                if (selParcel != null)
                {
                    //в случае делимого участка с частями, разбиваем их на существующие и новые
                    ALLObjPartInfoItem[] arrPartParcelSel = selParcel.GetPartList();
                    foreach (ALLObjPartInfoItem item in arrPartAll)
                    {
                        bool bExist = false;
                        // Parts are matched on partNumberRecord alone. For example, parts
                        // "1","2","3" against source parts "1","3" give existing {1,3} and new
                        // {2}, each in the order of arrPartAll.
                        foreach (ALLObjPartInfoItem itemcont in arrPartParcelSel)
                        {
                            if (item.partNumberRecord == itemcont.partNumberRecord)
                            {
                                bExist = true;                                
                            }
                        }

                        if (!bExist)
                            lstNewSubParcel.Add(item);
                        else
                            lstExistSubParcel.Add(item);
                    }
                    
                    arrPartNewSubParcel = lstNewSubParcel.ToArray();
                    arrPartExistSubParcel = lstExistSubParcel.ToArray();
                }
                else
                {
                    arrPartNewSubParcel = arrPartAll;
                    arrPartExistSubParcel = new ALLObjPartInfoItem[0];
                }

                // One SubParcels element is built per object. It is attached to Parent only at the
                // end, after at least one part has been written into it.
                XmlNode nlSubParcels = Doc.CreateElement("SubParcels");
                XmlNode nlVellenixlNumberParcel = Doc.CreateElement("VellenixlNumberParcel");
                nlVellenixlNumberParcel.InnerText = obj.zuVellenixlNumber;
                // VellenixlNumberParcel is created in every case, but it is attached only when
                // prcadnum is set.
                if (prcadnum)  
                    nlSubParcels.AppendChild(nlVellenixlNumberParcel);

                // fCreated becomes true as soon as any part is written; an object with no parts
                // leaves no SubParcels element behind.
                bool fCreated = false;
                //// Формы образуемых новых частей
                foreach (ALLObjPartInfoItem item in arrPartNewSubParcel)
                {
                    // New parts are written as NewSubParcel, with partNumberRecord stored in the
                    // Definition attribute.
                    XmlNode nlNewSubParcel = Doc.CreateElement("NewSubParcel");
                    AddAttribute(Doc, nlNewSubParcel, "Definition", item.partNumberRecord);

                    #region Area
                    XmlNode nlArea = Doc.CreateElement("Area");
                    // The outer Area element and the inner value element share the name "Area";
                    // the inner one carries the number.
                    XmlNode nlAreaCount = Doc.CreateElement("Area");
                    //Площадь
                    if (item.dopSquareStr == null)
                    {
                        // A null part area stops the whole build: the message box shows first,
                        // then the ArgumentException reaches the caller. SubParcels elements
                        // already attached for earlier objects stay in Parent.
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + item.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    // An empty dopSquareStr makes the part take the area, error and later the
                    // contour of its owning object; a non-empty one uses the part's own values.
                    // Commas become dots, so "1234,5" is written as "1234.5".
                    if (item.dopSquareStr == string.Empty)
                    {
                        nlAreaCount.InnerText = item.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nlAreaCount.InnerText = item.dopSquareStr.Replace(',', '.');
                    }
                    //Едениццы измерения
                    XmlNode nlUnit = Doc.CreateElement("Unit");
                    nlUnit.InnerText = "055";
                    //Допустимая погрешность
                    XmlNode nlInaccuracy = Doc.CreateElement("Inaccuracy");
                    if (item.dopSquareStr == string.Empty)
                    {
                        nlInaccuracy.InnerText = item.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nlInaccuracy.InnerText = item.dopInaccuracyStr.Replace(',', '.');
                    }

                    // Area and Inaccuracy are omitted when their text is empty, while Unit is
                    // always added, so the outer Area can contain Unit alone.
                    if (nlAreaCount.InnerText != string.Empty)
                        nlArea.AppendChild(nlAreaCount);
                    nlArea.AppendChild(nlUnit);
                    if (nlInaccuracy.InnerText != string.Empty)
                        nlArea.AppendChild(nlInaccuracy);
                    #endregion
                    nlNewSubParcel.AppendChild(nlArea);

                    #region Encumbrance
                    // The encumbrance Name and Type are always written, even when the part leaves
                    // them empty.
                    XmlNode nlEncumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode nlEncumbranceName = Doc.CreateElement("Name");
                    nlEncumbranceName.InnerText = item.partEncumbranceName;
                    XmlNode nlEncumbranceType = Doc.CreateElement("Type");
                    nlEncumbranceType.InnerText = item.partEncumbranceType;
                    
                    nlEncumbrance.AppendChild(nlEncumbranceName);
                    nlEncumbrance.AppendChild(nlEncumbranceType);
                    
                    XmlNode nlDocuments = Doc.CreateElement("Documents");
                    // fDoc ensures Documents is attached only when at least one document was
                    // actually written into it.
                    bool fDoc = false;
                    //////Проходим по списку документов
                    ALLDocInfoItem[] docs = obj.FileParent.GetDocList();
                    foreach (ALLDocInfoItem docItem in docs)
                    {
                        //Формируем строку документа
                        string strDoc = docItem.doDocName
                            + ((docItem.doDocNum == null) ? string.Empty : ", № " + docItem.doDocNum)
                            + ((docItem.doDocDate == DateTime.MinValue) ? string.Empty : " от " + docItem.dpDocDateStr);
                        //////Если в документе отмечено ограничение, то...
                        if (strDoc == item.dopDocument)
                        {
                            // Missing name, series and number are replaced with "б/н" and a
                            // missing organ with "н/н", so those elements are never empty.
                            string docName = docItem.doDocName;
                            if (docName == string.Empty || docName == null) docName = "б/н";
                            string docSeries = docItem.doDocSeries;
                            if (docSeries == string.Empty || docSeries == null) docSeries = "б/н";
                            string docNum = docItem.doDocNum;
                            if (docNum == string.Empty || docNum == null) docNum = "б/н";
                            string docOrgan = docItem.doIssueOrgName;
                            if (docOrgan == string.Empty || docOrgan == null) docOrgan = "н/н";

                            string docStrDate = string.Empty;
                            // Dates equal to DateTime.MinValue count as absent and stay empty; the
                            // others are written as yyyy-MM-dd.
                            if (docItem.doDocDate != DateTime.MinValue) docStrDate = docItem.doDocDate.ToString("yyyy-MM-dd");
                            
                            string docStrStartDate = string.Empty;
                            if (docItem.GetStartDate() != DateTime.MinValue) docStrStartDate = docItem.GetStartDate().ToString("yyyy-MM-dd");

                            string docStrDateCreate = string.Empty;
                            if (docItem.doDateCreate != DateTime.MinValue) docStrDateCreate = docItem.doDateCreate.ToString("yyyy-MM-dd");

                            string doc_StrDateUpdate = string.Empty;
                            if (docItem.doDateUpdate != DateTime.MinValue) doc_StrDateUpdate = docItem.doDateUpdate.ToString("yyyy-MM-dd");

                            string docScale = docItem.doScaleDoc;
                            if ((docScale == string.Empty) || (docScale == null)) docScale = string.Empty;

                            // A document matched by title is written only if frmRub lists it as
                            // selected with the same Id. The code, page count and file link are
                            // taken from that selection entry. Each matching entry writes its own
                            // Document element.
                            foreach (usListDocMulti lstDoc in frmRub.SelectListDoc)
                            {
                                if (lstDoc.Doc != null)
                                {
                                    if (lstDoc.SelectUse && lstDoc.Doc.Id == docItem.Id)
                                    {
                                        fDoc = true;
                                        // lstDoc.Doc.Id is used as docid; it equals docItem.Id
                                        // because of the condition above.
                                        AddInputData(Doc, nlDocuments, lstDoc.SelectItem.Code, docName, docSeries, docNum,
                                                        docStrDate, docStrStartDate, docOrgan, "558403170000",
                                                        lstDoc.SelectCountPages.ToString(), lstDoc.SelectLink, dest, docScale, docStrDateCreate, doc_StrDateUpdate,
                                                        lstDoc.Doc.Id, docItem);
                                    }
                                }
                            }
                        }
                    }
                    if (fDoc)                  
                        nlEncumbrance.AppendChild(nlDocuments);
                    nlNewSubParcel.AppendChild(nlEncumbrance);
                    #endregion
                    
                    #region Contour
                    /// КОНТУР 
                    if (item.dopSquareStr == string.Empty)
                    {
                        // When there is more than one contour, eContours6 writes a multi-contour
                        // geometry. Otherwise, including zero contours, eEntity_Spatial6 writes a
                        // single spatial entity, built from the object here and from the part in
                        // the else branch.
                        geomContourItem[] contours = geomContourItem.GetContourList(item.Object.Id, geomContourTypeObject.Parcel, item.Object.zuVellenixlNumber);
                        if (contours.Length > 1)
                            new eContours6(Doc, nlNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, item.Object, null, "", true);
                        else
                            new eEntity_Spatial6(Doc, nlNewSubParcel, item.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        // The part's contours are looked up by the part Id, the Part type and
                        // partNumberRecord, not by the parcel keys used above.
                        geomContourItem[] contours = geomContourItem.GetContourList(item.Id, geomContourTypeObject.Part, item.partNumberRecord);
                        if (contours.Length > 1)
                            new eContours6(Doc, nlNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, item.Object, null, "", true);
                        else
                            new eEntity_Spatial6(Doc, nlNewSubParcel, null, item, CoordSys_GUID, changeXY, false, true, true);
                    }                                      
                    #endregion
                    // Each finished part is attached in order, so NewSubParcel elements precede
                    // all ExistSubParcel elements within one SubParcels element.
                    nlSubParcels.AppendChild(nlNewSubParcel);                    
                    fCreated = true;
                }
                //// Формы уже существующих частей
                foreach (ALLObjPartInfoItem item in arrPartExistSubParcel)
                {
                    // Existing parts are built like new ones. The differences are the
                    // ExistSubParcel element name, the NumberRecord attribute and docItem.Id
                    // passed as docid.
                    XmlNode nlNewSubParcel = Doc.CreateElement("ExistSubParcel");
                    AddAttribute(Doc, nlNewSubParcel, "NumberRecord", item.partNumberRecord);

                    #region Area
                    XmlNode nlArea = Doc.CreateElement("Area");
                    XmlNode nlAreaCount = Doc.CreateElement("Area");
                    //Площадь
                    if (item.dopSquareStr == null)
                    {
                        // As with new parts, a null area aborts the whole build after the message
                        // box is shown.
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + item.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    if (item.dopSquareStr == string.Empty)
                    {
                        // An empty part area falls back to the owning object's area, error and
                        // contour, exactly as in the new-part loop.
                        nlAreaCount.InnerText = item.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nlAreaCount.InnerText = item.dopSquareStr.Replace(',', '.');
                    }
                    //Едениццы измерения
                    XmlNode nlUnit = Doc.CreateElement("Unit");
                    nlUnit.InnerText = "055";
                    //Допустимая погрешность
                    XmlNode nlInaccuracy = Doc.CreateElement("Inaccuracy");
                    if (item.dopSquareStr == string.Empty)
                    {
                        nlInaccuracy.InnerText = item.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        nlInaccuracy.InnerText = item.dopInaccuracyStr.Replace(',', '.');
                    }

                    // Empty area or inaccuracy text is omitted; Unit is always present.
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
                    nlEncumbranceName.InnerText = item.partEncumbranceName;
                    XmlNode nlEncumbranceType = Doc.CreateElement("Type");
                    nlEncumbranceType.InnerText = item.partEncumbranceType;

                    nlEncumbrance.AppendChild(nlEncumbranceName);
                    nlEncumbrance.AppendChild(nlEncumbranceType);
                    
                    XmlNode nlDocuments = Doc.CreateElement("Documents");
                    bool fDoc = false;
                    //////Проходим по списку документов
                    ALLDocInfoItem[] docs = obj.FileParent.GetDocList();
                    // The document list is read again for each existing part and matched by the
                    // same composed title.
                    foreach(ALLDocInfoItem docItem in docs)
                    {
                        //Формируем строку документа
                        string strDoc = docItem.doDocName
                            + ((docItem.doDocNum == null) ? string.Empty : ", № " + docItem.doDocNum) 
                            + ((docItem.doDocDate == DateTime.MinValue) ? string.Empty : " от " + docItem.dpDocDateStr);
                        //////Если в документе отмечено ограничение, то...
                        if (strDoc == item.dopDocument)
                        {
                            string docName = docItem.doDocName;
                            if (docName == string.Empty || docName == null) docName = "б/н";
                            string docSeries = docItem.doDocSeries;
                            if (docSeries == string.Empty || docSeries == null) docSeries = "б/н";
                            string docNum = docItem.doDocNum;
                            if (docNum == string.Empty || docNum == null) docNum = "б/н";
                            string docOrgan = docItem.doIssueOrgName;
                            if (docOrgan == string.Empty || docOrgan == null) docOrgan = "н/н";

                            string docStrDate = string.Empty;
                            if (docItem.doDocDate != DateTime.MinValue) docStrDate = docItem.doDocDate.ToString("yyyy-MM-dd");

                            string docStrStartDate = string.Empty;
                            if (docItem.GetStartDate() != DateTime.MinValue) docStrStartDate = docItem.GetStartDate().ToString("yyyy-MM-dd");

                            string docStrDateCreate = string.Empty;
                            if (docItem.doDateCreate != DateTime.MinValue) docStrDateCreate = docItem.doDateCreate.ToString("yyyy-MM-dd");

                            string doc_StrDateUpdate = string.Empty;
                            if (docItem.doDateUpdate != DateTime.MinValue) doc_StrDateUpdate = docItem.doDateUpdate.ToString("yyyy-MM-dd");

                            string docScale = docItem.doScaleDoc;
                            if ((docScale == string.Empty) || (docScale == null)) docScale = string.Empty;

                            // The selection on frmRub filters the title matches here too, and
                            // entries with no Doc are skipped.
                            foreach (usListDocMulti lstDoc in frmRub.SelectListDoc)
                            {
                                if (lstDoc.Doc != null)
                                {
                                    if (lstDoc.SelectUse && lstDoc.Doc.Id == docItem.Id)
                                    {
                                        fDoc = true;
                                        AddInputData(Doc, nlDocuments, lstDoc.SelectItem.Code, docName, docSeries, docNum,
                                                        docStrDate, docStrStartDate, docOrgan, "558403170000",
                                                        lstDoc.SelectCountPages.ToString(), lstDoc.SelectLink, dest, docScale, docStrDateCreate, doc_StrDateUpdate,
                                                        docItem.Id, docItem);
                                    }
                                }
                            }
                        }
                    }
                    if (fDoc)                    
                        nlEncumbrance.AppendChild(nlDocuments);
                    nlNewSubParcel.AppendChild(nlEncumbrance);
                    #endregion
                    
                    #region Contour
                    /// КОНТУР 
                    if (item.dopSquareStr == string.Empty)
                    {
                        // The contour choice mirrors the new-part loop: more than one contour goes
                        // to eContours6, otherwise to eEntity_Spatial6.
                        geomContourItem[] contours = geomContourItem.GetContourList(item.Object.Id, geomContourTypeObject.Parcel, item.Object.zuVellenixlNumber);
                        if (contours.Length > 1)
                            new eContours6(Doc, nlNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, item.Object, null, "", true);
                        else
                            new eEntity_Spatial6(Doc, nlNewSubParcel, item.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        geomContourItem[] contours = geomContourItem.GetContourList(item.Id, geomContourTypeObject.Part, item.partNumberRecord);
                        if (contours.Length > 1)
                            new eContours6(Doc, nlNewSubParcel, contours, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, item.Object, null, "", true);
                        else
                            new eEntity_Spatial6(Doc, nlNewSubParcel, null, item, CoordSys_GUID, changeXY, false, true, true);
                    }
                    #endregion
                    
                    nlSubParcels.AppendChild(nlNewSubParcel);
                    fCreated = true;

                }
                // An object whose parts produced nothing adds no element to Parent.
                if (fCreated)
                    Parent.AppendChild(nlSubParcels);
            }
        }
	}
}
