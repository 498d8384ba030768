/*
 * Builds, for each object, a SubParcels XML section that sorts the object's parts into new and
 * existing ones, then writes each part's area, encumbrance, matching documents and geometry. A
 * part counts as existing when the parcel looked up through zuVellenixlNumber has a part with the
 * same record number. Documents come from the object's file list and are matched to a part by a
 * composed name, number and date string. They are written only when the rubric form has a selected
 * entry with the same Id, and AddInputData then emits the Document element and copies its attached
 * file into dest. Geometry goes to eContours6 when there is more than one contour and to
 * eEntity_Spatial6 otherwise, all inside the XmlDocument stored in Doc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlMP9
{
    // Формирование новых и существующих частей земельного участка
    public class ePartionSubParcel6 : BaseXML9
    {
        // Добавление входящих документов
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code,
                                        string Name, string Series, string Number, string Date, string startdate,
                                        string IssueOrgan, string Kind, string Original_Sheet, string link,
                                        string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // Children are created first and attached only at the end, so the output order
            // CodeDocument, Name, Series, Number, Date, IssueOrgan, AppliedFilePDF comes from the
            // append sequence below, not from creation order.
            XmlNode subNode = doc.CreateElement("Document");

            XmlNode xmlCodeDocument = doc.CreateElement("CodeDocument");
            xmlCodeDocument.InnerText = Code;

            XmlNode xmlName = doc.CreateElement("Name");
            xmlName.InnerText = Name;

            XmlNode xmlSeries = doc.CreateElement("Series");
            xmlSeries.InnerText = Series;

            XmlNode xmlNumber = doc.CreateElement("Number");
            xmlNumber.InnerText = Number;

            XmlNode xmlDate = doc.CreateElement("Date");
            xmlDate.InnerText = Date;

            XmlNode xmlIssueOrgan = doc.CreateElement("IssueOrgan");
            xmlIssueOrgan.InnerText = IssueOrgan;

            XmlNode xmlAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // The file step runs only for a non-empty link. If the file is missing, an error box
            // is shown and AppliedFilePDF gets no attributes, but it is still appended below,
            // because that later check tests only for a non-empty link.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The file name is the text after the last backslash and the extension is the
                    // text after its last dot. For example, link C:\in\plan.v2.pdf with docid 17
                    // gives pfile17.pdf, while a name with no dot such as plan gives pfile17.plan.
                    string[] patharr = link.Split(new char[] { '\\' });
                    string[] extarr = patharr[patharr.Length - 1].Split(new char[] { '.' });
                    string fileName = "pfile" + docid.ToString() + "." + extarr[extarr.Length-1];
                    // When doECP is false, the original file name replaces the pfile name. A
                    // neighbouring file with the same path plus .sig is then copied alongside it.
                    if (!docum.doECP)
                    {                                        
                        fileName = patharr[patharr.Length - 1];
                        // A clash in dest is resolved only when the existing file's bytes differ;
                        // then docid and an underscore are prefixed, e.g. 17_plan.pdf. Identical
                        // bytes keep the plain name, so a document shared by several parts lands
                        // in dest once. Both files are read fully into memory for the comparison.
                        if (System.IO.File.Exists(dest + "\\" + fileName) && !System.IO.File.ReadAllBytes(dest + "\\" + fileName).SequenceEqual(System.IO.File.ReadAllBytes(link)))
                            fileName = docid.ToString() + "_" + fileName;
                        if (System.IO.File.Exists(link + ".sig"))
                        {                                                                   
                            // The signature is copied under the possibly prefixed name so it stays
                            // paired with its document, and an existing .sig in dest is left
                            // untouched.
                            if (!System.IO.File.Exists(dest + "\\" + fileName + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + fileName + ".sig", true);                            
                        }                        
                    }
                    // The copy is skipped whenever a file of that name already exists in dest.
                    // With the pfile name this means a later call for the same docid reuses the
                    // first copy without comparing contents.
                    if (!System.IO.File.Exists(dest + "\\" + fileName))
                        System.IO.File.Copy(link, dest + "\\" + fileName, true);                    
                    AddAttribute(doc, xmlAppliedFilePDF, "Kind", "01", false);
                    // The Name attribute records the chosen file name under the fixed prefix
                    // Requests_GZK_Realty, not under the dest path, and Kind is the fixed value
                    // 01.
                    AddAttribute(doc, xmlAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + fileName, false);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                
            }

            subNode.AppendChild(xmlCodeDocument);
            subNode.AppendChild(xmlName);
            subNode.AppendChild(xmlSeries);
            subNode.AppendChild(xmlNumber);
            // Date is left out when empty, while Series, Number and IssueOrgan are always
            // appended. The shown callers substitute б/н or н/н for empty values before calling.
            if (Date != string.Empty)
                subNode.AppendChild(xmlDate);
            subNode.AppendChild(xmlIssueOrgan);
            if (link != string.Empty)
                subNode.AppendChild(xmlAppliedFilePDF);

            parent.AppendChild(subNode);
        }
        
        /// <summary>
        /// For each object, its parts are split by partNumberRecord against the parts of the parcel
        /// found by zuVellenixlNumber. Parts that are not on that parcel become NewSubParcel, and
        /// parts that match become ExistSubParcel. Both go under one SubParcels element, which is
        /// appended to Parent only if at least one part was written.
        /// </summary>
        public ePartionSubParcel6(XmlDocument doc,XmlNode Parent, ALLObjectInfoItem[] arrObj,string CoordSys_GUID,
                                 bool changeXY,xmlMP.frmRubric frmRub, string dest, bool prcadnum)
        {                      
            // Doc must be set before anything else: every element below is created through it, and
            // the same document is handed to the geometry writers.
            Doc = doc;           

            foreach (ALLObjectInfoItem objX in arrObj)
            {
                // part_arr is assigned in both branches below. part_arr_zu starts empty, so the
                // ExistSubParcel loop writes nothing when no parcel is found.
                ALLObjPartInfoItem[] part_arr = null;
                ALLObjPartInfoItem[] part_arr_zu = new ALLObjPartInfoItem[0];

                List<ALLObjPartInfoItem> lst = new List<ALLObjPartInfoItem>();
                lst.Clear();
                List<ALLObjPartInfoItem> lst_zu = new List<ALLObjPartInfoItem>();
                lst_zu.Clear();

                ALLObjPartInfoItem[] partList = objX.GetPartList();

                // When no parcel is found by this vellenixl number, every part is treated as new
                // and part_arr_zu stays empty.
                ALLObjectInfoItem objZU_X = objX.FileParent.GetObjectByCadNum(objX.zuVellenixlNumber, true);

                if (objZU_X != null)
                {
                    ALLObjPartInfoItem[] partsZU = objZU_X.GetPartList();
                    foreach (ALLObjPartInfoItem partItem in partList)
                    {

                        bool bFULL = false;
                        foreach (ALLObjPartInfoItem part_zu_item in partsZU)
                        {
                            // A part is existing if any parcel part has the same partNumberRecord;
                            // several matches change nothing. Example: object parts 1, 2, 3 and
                            // parcel parts 2, 3 give part 1 as new and parts 2 and 3 as existing,
                            // each list keeping the order of partList.
                            if (partItem.partNumberRecord == part_zu_item.partNumberRecord)
                            {
                                bFULL = true;
                            }
                        }

                        if (!bFULL)
                            lst.Add(partItem);
                        else
                            lst_zu.Add(partItem);
                    }

                    part_arr = lst.ToArray();
                    part_arr_zu = lst_zu.ToArray();
                }
                else
                {
                    part_arr = partList;
                }                

                // A fresh SubParcels element is built for every object and attached to Parent only
                // after both loops, depending on bFirst.
                XmlNode subNodes = Doc.CreateElement("SubParcels");

                XmlNode subNode1 = Doc.CreateElement("VellenixlNumberParcel");
                subNode1.InnerText = objX.zuVellenixlNumber;
                // VellenixlNumberParcel is written only when prcadnum is set. It still does not by
                // itself cause SubParcels to be appended, because that depends on bFirst.
                if (prcadnum)
                   subNodes.AppendChild(subNode1);

                
                // bFirst becomes true once any NewSubParcel or ExistSubParcel has been added to
                // subNodes.
                bool bFirst = false;                
                

                foreach (ALLObjPartInfoItem part in part_arr)
                {                    
                    XmlNode subNode = Doc.CreateElement("NewSubParcel");
                    // New parts carry their record number in a Definition attribute, whereas
                    // existing parts below use NumberRecord.
                    AddAttribute(Doc, subNode, "Definition", part.partNumberRecord, false);

                    XmlNode subNode2 = Doc.CreateElement("Area");
                    XmlNode subNode3 = Doc.CreateElement("Area");

                    // A null area aborts the whole package: the ArgumentException leaves the
                    // constructor. SubParcels of earlier objects are already attached to Parent,
                    // but nothing from the current object is.
                    if (part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                        
                    // An empty dopSquareStr makes the part borrow area and inaccuracy from its
                    // owning object, and later its geometry too. Otherwise the part's own values
                    // are used. Commas become dots, so 1234,5 is written as 1234.5.
                    if (part.dopSquareStr == "")
                    {
                        subNode3.InnerText = part.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        subNode3.InnerText = part.dopSquareStr.Replace(',', '.');
                    }

                    XmlNode subNode4 = Doc.CreateElement("Unit");
                    // Unit is always written with the fixed code 055, whatever the area source.
                    subNode4.InnerText = "055";

                    XmlNode subNode5 = Doc.CreateElement("Inaccuracy");
                    if (part.dopSquareStr == "")
                    {
                        subNode5.InnerText = part.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        subNode5.InnerText = part.dopInaccuracyStr.Replace(',', '.');
                    }

                    // Empty area or inaccuracy text is omitted, but Unit is appended
                    // unconditionally, so every Area element holds at least Unit.
                    if (subNode3.InnerText != string.Empty)
                        subNode2.AppendChild(subNode3);
                    subNode2.AppendChild(subNode4);
                    if (subNode5.InnerText != string.Empty)
                        subNode2.AppendChild(subNode5);
                    subNode.AppendChild(subNode2);



                    XmlNode subNode6 = Doc.CreateElement("Encumbrance");
                    XmlNode subNode7 = Doc.CreateElement("Name");
                    // Encumbrance Name and Type are written even when the part's values are empty.
                    subNode7.InnerText = part.partEncumbranceName;
                    XmlNode subNode8 = Doc.CreateElement("Type");
                    subNode8.InnerText = part.partEncumbranceType;
                    subNode6.AppendChild(subNode7);
                    subNode6.AppendChild(subNode8);

                    #region Documents
                    // Documents is attached to Encumbrance only when bDoc shows at least one
                    // Document was written into it.
                    XmlNode subNode9 = Doc.CreateElement("Documents");

                    bool bDoc = false;
                    ALLDocInfoItem[] _arrDoc = objX.FileParent.GetDocList();
                    foreach (ALLDocInfoItem docItem in _arrDoc)
                    {
                        // This string must equal part.dopDocument exactly. It is the name, then ",
                        // № " and the number when the number is non-null, then " от " and
                        // dpDocDateStr when the date is set. A name Договор with number 5 and no
                        // date gives "Договор, № 5". An empty number still adds ", № ", since only
                        // null is tested.
                        string _doString = docItem.doDocName + (docItem.doDocNum != null ? ", № "+docItem.doDocNum : string.Empty) + 
                                            (docItem.doDocDate != DateTime.MinValue ? " от " + docItem.dpDocDateStr : string.Empty);
                        if (_doString == part.dopDocument)
                        {
                            // Empty or null name, series and number become б/н, and the issuing
                            // organ becomes н/н. Dates equal to DateTime.MinValue become empty
                            // strings; other dates are formatted yyyy-MM-dd.
                            string docName = docItem.doDocName; if (docName == string.Empty || docName == null) docName = "б/н";
                            string docSeria = docItem.doDocSeries; if (docSeria == string.Empty || docSeria == null) docSeria = "б/н";
                            string docNumb = docItem.doDocNum; if (docNumb == string.Empty || docNumb == null) docNumb = "б/н";
                            string issueorg = docItem.doIssueOrgName; if (issueorg == string.Empty || issueorg == null) issueorg = "н/н";
                            string _docdate = string.Empty; if (docItem.doDocDate != DateTime.MinValue) _docdate = docItem.doDocDate.ToString("yyyy-MM-dd");
                            string _startdate = string.Empty; if (docItem.GetStartDate() != DateTime.MinValue) _startdate = docItem.GetStartDate().ToString("yyyy-MM-dd");
                            string _cdate = string.Empty; if (docItem.doDateCreate != DateTime.MinValue) _cdate = docItem.doDateCreate.ToString("yyyy-MM-dd");
                            string _udate = string.Empty; if (docItem.doDateUpdate != DateTime.MinValue) _udate = docItem.doDateUpdate.ToString("yyyy-MM-dd");
                            string scaledoc = docItem.doScaleDoc; if (scaledoc == string.Empty || scaledoc == null) scaledoc = string.Empty;

                            // Every selected form entry whose Doc Id equals this document's Id
                            // writes its own Document, so two matching entries produce two
                            // elements. The entry supplies the code, page count and file link, and
                            // Kind is the fixed value 558403170000.
                            foreach (usListDocMulti i in frmRub.SelectListDoc)
                            {
                                if (i.Doc != null)
                                {
                                    if ((bool)i.SelectUse && (long)i.Doc.Id == (long)docItem.Id)
                                    {
                                        bDoc = true;
                                        AddInputData(Doc, subNode9, i.SelectItem.Code, docName, docSeria, docNumb,
                                                    _docdate, _startdate, 
                                                    issueorg, "558403170000", i.SelectCountPages.ToString(),
                                                    i.SelectLink, dest, scaledoc, _cdate, _udate, docItem.Id, docItem);
                                    }
                                }
                            }
                        }

                    }

                    if (bDoc) subNode6.AppendChild(subNode9);
                    #endregion

                    subNode.AppendChild(subNode6);

                    //---------------------------------------------
                    if (part.dopSquareStr == "")
                    {
                        // With the area borrowed from the object, contours are fetched for the
                        // object and its zuVellenixlNumber. More than one contour goes to
                        // eContours6. Zero or one goes to eEntity_Spatial6, which is given the
                        // object and no part.
                        geomContourItem[] cntrParts = geomContourItem.GetContourList(part.Object.Id, geomContourTypeObject.geomContourTypeObjectZU, ((ALLObjectInfoItem)part.Object).zuVellenixlNumber);
                        if (cntrParts.Length > 1)
                            new eContours6(Doc, subNode, cntrParts, CoordSys_GUID, changeXY,
                                                false, true, "Contour", "Number", false, true, null, part.Object, null, string.Empty, true);
                        else
                            new eEntity_Spatial6(Doc, subNode, part.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        // With the part's own area, contours are fetched by the part's Id and
                        // record number. In the single-contour case eEntity_Spatial6 is given the
                        // part instead of the object.
                        geomContourItem[] cntrParts = geomContourItem.GetContourList(part.Id, geomContourTypeObject.geomContourTypeObjectZUChZU, part.partNumberRecord);
                        if (cntrParts.Length > 1)
                            new eContours6(Doc, subNode, cntrParts, CoordSys_GUID, changeXY,
                                                false, true, "Contour", "Number", false, true, null, part.Object, null, string.Empty, true);
                        else
                            new eEntity_Spatial6(Doc, subNode, null, part, CoordSys_GUID, changeXY, false, true, true);
                    }                    

                    //---------------------------------------------

                    subNodes.AppendChild(subNode);                    

                    bFirst = true;
                }

                // Existing parts repeat the new-part steps. They differ only in the element name,
                // the NumberRecord attribute and the trailing flags passed to eEntity_Spatial6.
                foreach (ALLObjPartInfoItem part in part_arr_zu)
                {
                    XmlNode subNode = Doc.CreateElement("ExistSubParcel");
                    AddAttribute(Doc, subNode, "NumberRecord", part.partNumberRecord, false);

                    XmlNode subNode2 = Doc.CreateElement("Area");
                    XmlNode subNode3 = Doc.CreateElement("Area");

                    if (part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }

                    if (part.dopSquareStr == "")
                    {
                        subNode3.InnerText = part.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        subNode3.InnerText = part.dopSquareStr.Replace(',', '.');
                    }

                    XmlNode subNode4 = Doc.CreateElement("Unit");
                    subNode4.InnerText = "055";

                    XmlNode subNode5 = Doc.CreateElement("Inaccuracy");
                    if (part.dopSquareStr == "")
                    {
                        subNode5.InnerText = part.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        subNode5.InnerText = part.dopInaccuracyStr.Replace(',', '.');
                    }

                    if (subNode3.InnerText != string.Empty)
                        subNode2.AppendChild(subNode3);
                    subNode2.AppendChild(subNode4);
                    if (subNode5.InnerText != string.Empty)
                        subNode2.AppendChild(subNode5);
                    subNode.AppendChild(subNode2);



                    XmlNode subNode6 = Doc.CreateElement("Encumbrance");
                    XmlNode subNode7 = Doc.CreateElement("Name");
                    subNode7.InnerText = part.partEncumbranceName;
                    XmlNode subNode8 = Doc.CreateElement("Type");
                    subNode8.InnerText = part.partEncumbranceType;
                    subNode6.AppendChild(subNode7);
                    subNode6.AppendChild(subNode8);

                    #region Documents
                    XmlNode subNode9 = Doc.CreateElement("Documents");

                    bool bDoc = false;
                    ALLDocInfoItem[] _arrDoc = objX.FileParent.GetDocList();
                    foreach (ALLDocInfoItem docItem in _arrDoc)
                    {
                        string _doString = docItem.doDocName + (docItem.doDocNum != null ? ", № " + docItem.doDocNum : string.Empty) +
                                            (docItem.doDocDate != DateTime.MinValue ? " от " + docItem.dpDocDateStr : string.Empty);
                        if (_doString == part.dopDocument)
                        {
                            string docName = docItem.doDocName; if (docName == string.Empty || docName == null) docName = "б/н";
                            string docSeria = docItem.doDocSeries; if (docSeria == string.Empty || docSeria == null) docSeria = "б/н";
                            string docNumb = docItem.doDocNum; if (docNumb == string.Empty || docNumb == null) docNumb = "б/н";
                            string issueorg = docItem.doIssueOrgName; if (issueorg == string.Empty || issueorg == null) issueorg = "н/н";
                            string _docdate = string.Empty; if (docItem.doDocDate != DateTime.MinValue) _docdate = docItem.doDocDate.ToString("yyyy-MM-dd");
                            string _startdate = string.Empty; if (docItem.GetStartDate() != DateTime.MinValue) _startdate = docItem.GetStartDate().ToString("yyyy-MM-dd");
                            string _cdate = string.Empty; if (docItem.doDateCreate != DateTime.MinValue) _cdate = docItem.doDateCreate.ToString("yyyy-MM-dd");
                            string _udate = string.Empty; if (docItem.doDateUpdate != DateTime.MinValue) _udate = docItem.doDateUpdate.ToString("yyyy-MM-dd");
                            string scaledoc = docItem.doScaleDoc; if (scaledoc == string.Empty || scaledoc == null) scaledoc = string.Empty;

                            foreach (usListDocMulti i in frmRub.SelectListDoc)
                            {
                                if (i.Doc != null)
                                {
                                    if ((bool)i.SelectUse && (long)i.Doc.Id == (long)docItem.Id)
                                    {
                                        bDoc = true;
                                        AddInputData(Doc, subNode9, i.SelectItem.Code, docName, docSeria, docNumb,
                                                    _docdate, _startdate,
                                                    issueorg, "558403170000", i.SelectCountPages.ToString(),
                                                    i.SelectLink, dest, scaledoc, _cdate, _udate, docItem.Id, docItem);
                                    }
                                }
                            }
                        }

                    }

                    if (bDoc) subNode6.AppendChild(subNode9);
                    #endregion

                    subNode.AppendChild(subNode6);

                    //---------------------------------------------
                    if (part.dopSquareStr == "")
                    {
                        geomContourItem[] cntrParts = geomContourItem.GetContourList(part.Object.Id, geomContourTypeObject.geomContourTypeObjectZU, ((ALLObjectInfoItem)part.Object).zuVellenixlNumber);
                        if (cntrParts.Length > 1)
                            new eContours6(Doc, subNode, cntrParts, CoordSys_GUID, changeXY,
                                                false, true, "Contour", "Number", false, true, null, part.Object, null, string.Empty, true);
                        else
                        {
                            // The single-contour writer gets the trailing flags false, false here,
                            // where new parts pass false, true, true. The multi-contour call is
                            // the same for both loops.
                            new eEntity_Spatial6(Doc, subNode, part.Object, null, CoordSys_GUID, changeXY, false, false);
                        }
                    }
                    else
                    {
                        geomContourItem[] cntrParts = geomContourItem.GetContourList(part.Id, geomContourTypeObject.geomContourTypeObjectZUChZU, part.partNumberRecord);
                        if (cntrParts.Length > 1)
                            new eContours6(Doc, subNode, cntrParts, CoordSys_GUID, changeXY,
                                                false, true, "Contour", "Number", false, true, null, part.Object, null, string.Empty, true);
                        else
                            new eEntity_Spatial6(Doc, subNode, null, part, CoordSys_GUID, changeXY, false, false);                        
                    }                    

                    //---------------------------------------------

                    subNodes.AppendChild(subNode);

                    bFirst = true;
                }

                // If the object yielded no parts in either list, Parent gains no SubParcels, not
                // even a VellenixlNumberParcel.
                if (bFirst)
                    Parent.AppendChild(subNodes);                
            }                                       
        }                      
    }
}
