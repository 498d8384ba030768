/*
 * Builds the XML elements for new parts of a land parcel. For each object, the constructor keeps
 * only the parts that the parent parcel does not already list. It writes each kept part as a
 * NewSubParcel holding area, encumbrance, linked documents and geometry. Documents are matched
 * from the file's document list against the part's dopDocument text and against rows ticked in the
 * rubric form. AddInputData then writes each matched document as a Document element and copies its
 * attached file into dest. Geometry goes to eContours6 when there are several contours and to
 * eEntity_Spatial6 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlMP9
{
    // Формирование новых частей земельного участка
    public class eNewSubParcel6 : BaseXML9
    {
        // Добавление входящих документов
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code,
                                        string Name, string Series, string Number, string Date, string startdate,
                                        string IssueOrgan, string Kind, string Original_Sheet, string link,
                                        string dest, string scale, string datecreate, string dateupdate,long docid, ALLDocInfoItem docum)
        {
            // Builds one Document element and appends it to parent. When link names an existing
            // file, that file is copied into dest and referenced from AppliedFilePDF. Date and
            // AppliedFilePDF are left out when Date or link is empty. A missing file only shows a
            // message.
            XmlNode subNode = doc.CreateElement("Document");

            // CodeDocument, Name, Series, Number and IssueOrgan are always appended, even when
            // their text is empty; only Date and AppliedFilePDF are conditional.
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
            // The same non-empty test guards the append below. So when the file is missing, an
            // AppliedFilePDF element without attributes is still written after the message.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // Splitting is on backslash only, and the last piece is taken as the file
                    // name. For C:\docs\plan.v2.pdf the name is plan.v2.pdf and extarr's last
                    // piece is pdf; a name with no dot yields the whole name as its extension.
                    string[] patharr = link.Split(new char[] { '\\' });
                    string[] extarr = patharr[patharr.Length - 1].Split(new char[] { '.' });
                    // The default name is "pfile" plus docid plus the last dot-separated piece of
                    // the file name. For example, plan.pdf with docid 7 gives pfile7.pdf. When
                    // doECP is false, the original name is used instead and its .sig file is
                    // copied.
                    string fileName = "pfile" + docid.ToString() + "." + extarr[extarr.Length-1];
                    // When doECP is true, the generated pfile name stays and no signature file is
                    // looked for.
                    if (!docum.doECP)
                    {                                        
                        fileName = patharr[patharr.Length - 1];
                        // A same-named file in dest with different bytes gets docid and an
                        // underscore prefixed, so docid 7 turns plan.pdf into 7_plan.pdf.
                        // Identical content keeps the plain name and reuses the file already
                        // there.
                        if (System.IO.File.Exists(dest + "\\" + fileName) && !System.IO.File.ReadAllBytes(dest + "\\" + fileName).SequenceEqual(System.IO.File.ReadAllBytes(link)))
                            fileName = docid.ToString() + "_" + fileName;
                        if (System.IO.File.Exists(link + ".sig"))
                        {                                                                   
                            // An existing signature in dest is kept as is; the copy happens only
                            // when none is present.
                            if (!System.IO.File.Exists(dest + "\\" + fileName + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + fileName + ".sig", true);                            
                        }                        
                    }
                    // The file is not copied again when dest already holds it, because several
                    // parts may link the same document.
                    if (!System.IO.File.Exists(dest + "\\" + fileName))
                        System.IO.File.Copy(link, dest + "\\" + fileName, true);                    
                    // The Name attribute uses the same fileName chosen above, so the reference
                    // matches the file copied into dest, behind a fixed folder prefix.
                    AddAttribute(doc, xmlAppliedFilePDF, "Kind", "01", false);
                    AddAttribute(doc, xmlAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + fileName, false);
                }
                else
                {
                    // Processing continues after the message; nothing is thrown, and the Document
                    // element is still built.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                
            }

            // The child order is fixed: CodeDocument, Name, Series, Number, Date, IssueOrgan,
            // AppliedFilePDF.
            subNode.AppendChild(xmlCodeDocument);
            subNode.AppendChild(xmlName);
            subNode.AppendChild(xmlSeries);
            subNode.AppendChild(xmlNumber);
            if (Date != string.Empty)
                subNode.AppendChild(xmlDate);
            subNode.AppendChild(xmlIssueOrgan);
            if (link != string.Empty)
                subNode.AppendChild(xmlAppliedFilePDF);

            parent.AppendChild(subNode);
        }
        
        /// <summary>
        /// For each object, only parts whose partNumberRecord is not among the parcel's parts are
        /// written, each as a NewSubParcel. If the parcel is not found, all parts are written.
        /// SubParcels is appended to Parent only when at least one part was written.
        /// </summary>
        public eNewSubParcel6(XmlDocument doc,XmlNode Parent, ALLObjectInfoItem[] arrObj,string CoordSys_GUID,
                                 bool changeXY,xmlMP.frmRubric frmRub, string dest, bool prcadnum)
        {                      
            // Every CreateElement call below goes through the inherited Doc, so it has to be set
            // before the loop.
            Doc = doc;           

            foreach (ALLObjectInfoItem objX in arrObj)
            {
                ALLObjPartInfoItem[] part_arr = null;

                List<ALLObjPartInfoItem> lst = new List<ALLObjPartInfoItem>();                
                lst.Clear();

                ALLObjPartInfoItem[] partList = objX.GetPartList();

                // The parent parcel is looked up in the same file as the object, by the object's
                // zuVellenixlNumber.
                ALLObjectInfoItem objZU_X = objX.FileParent.GetObjectByCadNum(objX.zuVellenixlNumber, true);

                if (objZU_X != null)
                {
                    ALLObjPartInfoItem[] partsZU = objZU_X.GetPartList();
                    foreach (ALLObjPartInfoItem partItem in partList)
                    {

                        bool bFULL = false;
                        // A part counts as already recorded when any parcel part has an equal
                        // partNumberRecord; the scan has no break. For example, object parts 1, 2
                        // and 3 against parcel parts 2 and 4 leave 1 and 3 to be written.
                        foreach (ALLObjPartInfoItem part_zu_item in partsZU)
                        {
                            if (partItem.partNumberRecord == part_zu_item.partNumberRecord)
                            {
                                bFULL = true;
                            }
                        }

                        if (!bFULL)
                            lst.Add(partItem);                        
                    }

                    part_arr = lst.ToArray();                    
                }
                else
                {
                    part_arr = partList;
                }                

                // Each object gets its own SubParcels element under Parent.
                XmlNode subNodes = Doc.CreateElement("SubParcels");

                XmlNode subNode1 = Doc.CreateElement("VellenixlNumberParcel");
                subNode1.InnerText = objX.zuVellenixlNumber;
                // With prcadnum false, the parcel number element is built but never attached.
                if (prcadnum)
                    subNodes.AppendChild(subNode1);

                
                // bFirst becomes true once a part has been written, and it gates attaching
                // SubParcels.
                bool bFirst = false;                
                

                foreach (ALLObjPartInfoItem part in part_arr)
                {                    
                    XmlNode subNode = Doc.CreateElement("NewSubParcel");
                    AddAttribute(Doc, subNode, "Definition", part.partNumberRecord, false);

                    // subNode2 is the outer Area container and subNode3 the inner Area value, so
                    // the output nests Area inside Area.
                    XmlNode subNode2 = Doc.CreateElement("Area");
                    XmlNode subNode3 = Doc.CreateElement("Area");

                    // A null area aborts package building with an exception after the message is
                    // shown.
                    if (part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                        
                    // Here partIsFull, not an empty dopSquareStr, decides whether the parcel's
                    // area, inaccuracy and contours are used instead of the part's own.
                    if (part.partIsFull)
                    {
                        // Replacing commas turns a decimal like 12,5 into 12.5 in the output.
                        subNode3.InnerText = part.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        subNode3.InnerText = part.dopSquareStr.Replace(',', '.');
                    }

                    XmlNode subNode4 = Doc.CreateElement("Unit");
                    // Unit always carries this fixed text and is the one child of the Area
                    // container that is never skipped.
                    subNode4.InnerText = "055";

                    XmlNode subNode5 = Doc.CreateElement("Inaccuracy");
                    if (part.partIsFull)
                    {
                        subNode5.InnerText = part.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        subNode5.InnerText = part.dopInaccuracyStr.Replace(',', '.');
                    }

                    // An empty value or inaccuracy is left out, while Unit is always appended.
                    if (subNode3.InnerText != string.Empty)
                        subNode2.AppendChild(subNode3);
                    subNode2.AppendChild(subNode4);
                    if (subNode5.InnerText != string.Empty)
                        subNode2.AppendChild(subNode5);
                    subNode.AppendChild(subNode2);



                    // Encumbrance is always written with Name and Type, even when the part's
                    // encumbrance fields are empty.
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
                    // The document list is fetched again for every part, from the object's file.
                    ALLDocInfoItem[] _arrDoc = objX.FileParent.GetDocList();
                    foreach (ALLDocInfoItem docItem in _arrDoc)
                    {
                        // The match string is the name, then ", № " and the number when doDocNum
                        // is not null, then " от " and dpDocDateStr when a date is set. For
                        // example, name Plan and number 12 with no date give "Plan, № 12". An
                        // empty number still adds ", № ".
                        string _doString = docItem.doDocName + (docItem.doDocNum != null ? ", № " + docItem.doDocNum : string.Empty) +
                                            (docItem.doDocDate != DateTime.MinValue ? " от " + docItem.dpDocDateStr : string.Empty);
                        // A document is linked by exact equality of its name, number and date text
                        // with dopDocument. Only documents ticked in the form with the same Id are
                        // written.
                        if (_doString == part.dopDocument)
                        {
                            // Missing name, series or number fall back to one placeholder text and
                            // a missing issuing organ to another, so those elements are never
                            // empty.
                            string docName = docItem.doDocName; if (docName == string.Empty || docName == null) docName = "б/н";
                            string docSeria = docItem.doDocSeries; if (docSeria == string.Empty || docSeria == null) docSeria = "б/н";
                            string docNumb = docItem.doDocNum; if (docNumb == string.Empty || docNumb == null) docNumb = "б/н";
                            string issueorg = docItem.doIssueOrgName; if (issueorg == string.Empty || issueorg == null) issueorg = "н/н";
                            // DateTime.MinValue marks an unset date and gives an empty string;
                            // AddInputData then leaves Date out.
                            string _docdate = string.Empty; if (docItem.doDocDate != DateTime.MinValue) _docdate = docItem.doDocDate.ToString("yyyy-MM-dd");
                            string _startdate = string.Empty; if (docItem.GetStartDate() != DateTime.MinValue) _startdate = docItem.GetStartDate().ToString("yyyy-MM-dd");
                            string _cdate = string.Empty; if (docItem.doDateCreate != DateTime.MinValue) _cdate = docItem.doDateCreate.ToString("yyyy-MM-dd");
                            string _udate = string.Empty; if (docItem.doDateUpdate != DateTime.MinValue) _udate = docItem.doDateUpdate.ToString("yyyy-MM-dd");
                            string scaledoc = docItem.doScaleDoc; if (scaledoc == string.Empty || scaledoc == null) scaledoc = string.Empty;

                            // Every ticked row whose Id equals docItem.Id writes its own Document,
                            // so two such rows give two Document elements.
                            foreach (usListDocMulti i in frmRub.SelectListDoc)
                            {
                                if (i.Doc != null)
                                {
                                    if ((bool)i.SelectUse && (long)i.Doc.Id == (long)docItem.Id)
                                    {
                                        bDoc = true;
                                        // Here the id and item passed come from the form row. The
                                        // Id matches docItem.Id because of the check above.
                                        AddInputData(Doc, subNode9, i.SelectItem.Code, docName, docSeria, docNumb,
                                                    _docdate, _startdate,
                                                    issueorg, "558403170000", i.SelectCountPages.ToString(),
                                                    i.SelectLink, dest, scaledoc, _cdate, _udate, i.Doc.Id, i.Doc);
                                    }
                                }
                            }
                        }

                    }

                    // Documents is attached only when at least one document was written.
                    if (bDoc) subNode6.AppendChild(subNode9);
                    #endregion


                    subNode.AppendChild(subNode6);


                    //---------------------------------------------
                    if (part.partIsFull)
                    {
                        // For a full part, the contours come from the parcel object itself, by its
                        // Id and its zuVellenixlNumber.
                        geomContourItem[] cntrParts = geomContourItem.GetContourList(part.Object.Id, geomContourTypeObject.geomContourTypeObjectZU, ((ALLObjectInfoItem)part.Object).zuVellenixlNumber);
                        // More than one contour uses eContours6, and a single contour or none uses
                        // eEntity_Spatial6 with the parcel object.
                        if (cntrParts.Length > 1)
                            new eContours6(Doc, subNode, cntrParts, CoordSys_GUID, changeXY,
                                                false, true, "Contour", "Number", false, true, null, part.Object, null, string.Empty, true);
                        else
                            new eEntity_Spatial6(Doc, subNode, part.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        // For a partial part, the contours come from the part's own record, by
                        // part.Id and partNumberRecord, and eEntity_Spatial6 gets the part instead
                        // of the object.
                        geomContourItem[] cntrParts = geomContourItem.GetContourList(part.Id, geomContourTypeObject.geomContourTypeObjectZUChZU, part.partNumberRecord);
                        if (cntrParts.Length > 1)
                            new eContours6(Doc, subNode, cntrParts, CoordSys_GUID, changeXY,
                                                false, true, "Contour", "Number", false, true, null, part.Object, null, string.Empty, true);
                        else
                            new eEntity_Spatial6(Doc, subNode, null, part, CoordSys_GUID, changeXY, false, true, true);
                    }
                    
                    //---------------------------------------------

                    subNodes.AppendChild(subNode);
                    
                    

                    // Each NewSubParcel has already been appended to this object's SubParcels just
                    // above.
                    bFirst = true;
                }

                // An object with no parts left to write adds nothing to Parent, not even its
                // VellenixlNumberParcel.
                if (bFirst)
                    Parent.AppendChild(subNodes);                
            }                                       
        }       
        
    }
}
