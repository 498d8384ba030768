/*
 * Builds SubParcels elements of an XML package from land objects and their parts, and copies
 * attached document files into a destination folder. The constructor walks the objects and sorts
 * each object's parts into new and existing. It does this by comparing record numbers with the
 * parts of the object looked up by its vellenixl number. It then writes area, encumbrance,
 * documents and geometry for each part. For each document that matches a part's dopDocument text
 * and is ticked in frmRub.SelectListDoc, it calls AddInputData, which writes one Document element
 * and copies the file. Geometry is handed to eContours6 or eEntity_Spatial6 under the part node.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using System.IO;

namespace xmlKPT
{
    /// <summary>
    /// Формирует элемент-раздел формы XML
    /// </summary>
    public class ePartionSubParcel6 : BaseXML6
    {
        /// <summary>
        /// Writes one Document element under parent with code, name, series, number, date and issue
        /// organ. When link is given it also adds an AppliedFilePDF reference and copies the file
        /// at link into the folder dest. It is called once per ticked matching document per part,
        /// so the same file may be requested many times. The existence checks before each copy
        /// leave earlier copies in dest as they are. Elements are built first and attached in a
        /// fixed order at the end, skipping Date when empty and AppliedFilePDF when link is empty.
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
            // Nothing is attached to parent until the last step, so the order of the AppendChild
            // calls below, not the order of creation, fixes the child order in the output.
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

            // This element gets its Kind and Name attributes only when the file exists. When link
            // is non-empty but the file is missing, a message is shown and the element is still
            // attached at the end with no attributes.
            XmlNode eAppliedFile = doc.CreateElement("AppliedFilePDF");

            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The name is split on backslashes only, so the last segment is the file name.
                    // For "C:\\docs\\plan.v2.pdf", pathParts ends with "plan.v2.pdf" and nameParts ends with
                    // "pdf".
                    string[] pathParts = link.Split('\\');
                    string[] nameParts = pathParts[pathParts.Length - 1].Split('.');

                    // The default target name is "pfile" plus docid plus the text after the last
                    // dot. For docid 42 and "plan.v2.pdf" this gives "pfile42.pdf". A name with no
                    // dot, such as "plan", keeps its whole name as the extension and gives
                    // "pfile42.plan".
                    string newFileName = "pfile" + docid.ToString() + "." +
                                         nameParts[nameParts.Length - 1];

                    // When doECP is false the file keeps its own name, prefixed with docid only if
                    // a different file of that name is already in dest, and its detached ".sig"
                    // signature is copied beside it. When doECP is true the renamed file is used
                    // and no signature is copied.
                    if (!docum.doECP)
                    {
                        newFileName = pathParts[pathParts.Length-1];
                        // Example: link "C:\in\plan.pdf", docid 42, and dest already holds a
                        // "plan.pdf" that SameFile does not report as the same as link; the target
                        // becomes "42_plan.pdf". If SameFile reports them the same, the name stays
                        // "plan.pdf" and the copy below is skipped because the file already
                        // exists.
                        if (File.Exists(dest + "\\" + newFileName) && !SameFile(link, dest + "\\" + newFileName))
                            newFileName = docid.ToString() + "_" + newFileName;
                        if (File.Exists(link+ ".sig"))
                        {
                            // The check uses the final target name, so the signature follows any
                            // docid prefix, giving for example "42_plan.pdf.sig". A signature
                            // already in dest under that name is left untouched.
                            if (!File.Exists(dest + "\\" + newFileName + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + newFileName + ".sig" , true);

                        }
                    }

                    // A file already in dest under the target name is never replaced. With doECP
                    // set, a "pfile42.pdf" left from an earlier call keeps its content even if
                    // link now points to other data.
                    if (!File.Exists(dest + "\\" + newFileName))
                        File.Copy(link, dest + "\\" + newFileName , true);

                    AddAttribute(doc, eAppliedFile, "Kind", "01");
                    // The Name attribute is a fixed relative folder plus the target name and does
                    // not include dest.
                    AddAttribute(doc, eAppliedFile, "Name", "Requests_GZK_Realty\\" + newFileName);
                }
                else
                {
                    // A missing file only shows this message and building goes on, unlike a
                    // missing part area in the constructor, which throws.
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                }
            }

            Input_Data.AppendChild(eCode);
            Input_Data.AppendChild(eName);
            Input_Data.AppendChild(eSeries);
            Input_Data.AppendChild(eNumber);
            // Date is attached only when non-empty; the other text elements are attached even when
            // their text is empty.
            if (Date != string.Empty)
                Input_Data.AppendChild(eDate);
            Input_Data.AppendChild(eIssueOrgan);
            if (link != string.Empty)
                Input_Data.AppendChild(eAppliedFile);

            // The finished Document becomes the last child of parent, so repeated calls list
            // documents in call order.
            parent.AppendChild(Input_Data);
        }

        /// <summary>
        /// For each object, splits its parts into new ones and ones already present on the object
        /// of the same vellenixl number. It writes a SubParcels element per object, but only when
        /// the object has at least one part. Parts are written with area, encumbrance, matching
        /// documents and geometry. A part with a null dopSquareStr shows a message and throws
        /// ArgumentException, which aborts the whole package; SubParcels already appended to Parent
        /// stay there.
        /// </summary>
        public ePartionSubParcel6(
            XmlDocument doc, 
            XmlNode Parent,
            ALLObjectInfoItem[] arrObj, 
            string CoordSys_GUID, 
            bool changeXY,
            xmlMP.frmRubric frmRub,
            string dest,
            bool prcadnum)
        {
            // Doc must be set before the loop, since every element and attribute below is created
            // through Doc rather than through doc.
            Doc = doc;

            foreach (ALLObjectInfoItem oi in arrObj)
            {
                ALLObjPartInfoItem[] NewSubParcel = null;
                ALLObjPartInfoItem[] ExistSubParcel = null;

                // The lists are made afresh for each object, so parts sorted for one object never
                // carry over to the next.
                List<ALLObjPartInfoItem> lNewSubParcel = new List<ALLObjPartInfoItem>();
                lNewSubParcel.Clear();
                List<ALLObjPartInfoItem> lExistSubParcel = new List<ALLObjPartInfoItem>();
                lExistSubParcel.Clear();
                ALLObjPartInfoItem[] oItems = oi.GetPartList();

                // The object found by oi's vellenixl number supplies the baseline parts. A part of
                // oi counts as existing when its record number equals that of any baseline part.
                ALLObjectInfoItem pi = oi.FileParent.GetObjectByCadNum(oi.zuVellenixlNumber, true);
                if (pi != null)
	            {
                    ALLObjPartInfoItem[] bItems = pi.GetPartList();

                    // The order of oItems is kept in both lists, and a part is placed once however
                    // many baseline parts match it. Example: oi has parts "1", "2", "3" and the
                    // looked-up object has "2" and "5". The new parts are "1" and "3", the
                    // existing part is "2", and "5" is ignored.
                    foreach (ALLObjPartInfoItem oItem in oItems)
                    {
                        bool exist = false;
                        foreach (ALLObjPartInfoItem bItem in bItems)
                        {
                            
                            if (oItem.partNumberRecord == bItem.partNumberRecord)
                            {
                                exist = true;                                
                            }
                        }

                        if (!exist)
                            lNewSubParcel.Add(oItem);
                        else
                            lExistSubParcel.Add(oItem);
                    }
                    NewSubParcel = lNewSubParcel.ToArray();
                    ExistSubParcel = lExistSubParcel.ToArray();
	            }
                else
                {
                    // Without a matching object every part is new, and the empty array makes the
                    // existing-parts loop below run zero times.
                    NewSubParcel = oItems;
                    ExistSubParcel = new ALLObjPartInfoItem[0];
                }

                // One SubParcels node is built per object. It reaches Parent only at the end, and
                // only if a part loop wrote something.
                XmlNode SubParcels = Doc.CreateElement("SubParcels");
                XmlNode VellenixlNumberParcel = Doc.CreateElement("VellenixlNumberParcel");
                VellenixlNumberParcel.InnerText = oi.zuVellenixlNumber;

                // The vellenixl number goes in first, so it precedes every sub-part, but only when
                // prcadnum is set.
                if (prcadnum)
                    SubParcels.AppendChild(VellenixlNumberParcel);

                bool wr = false;

                foreach (ALLObjPartInfoItem item in NewSubParcel)
                {
                    XmlNode NewSubParcel_ = Doc.CreateElement("NewSubParcel");
                    // New parts carry their record number in the Definition attribute, whereas
                    // existing parts carry it in NumberRecord.
                    AddAttribute(Doc, NewSubParcel_, "Definition", item.partNumberRecord);

                    // The outer Area wraps an inner Area holding the value, the Unit and the
                    // Inaccuracy.
                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode _Area = Doc.CreateElement("Area");
                    
                    // This check runs before any other use of dopSquareStr, so a null value stops
                    // the package at the first such part. Nodes already built for earlier parts of
                    // this object are not attached, since SubParcels is added to Parent only after
                    // both loops.
                    if (item.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + item.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    
                    // An empty dopSquareStr means the part takes its area and inaccuracy from its
                    // whole object. Commas become dots in both cases, so "1234,5" is written as
                    // "1234.5".
                    if (item.dopSquareStr == string.Empty)
                    {
                        _Area.InnerText = item.Object.zuSquareStr.Replace(',', '.');
                    }
                    else 
                    {
                        _Area.InnerText = item.dopSquareStr.Replace(',', '.');
                    }

                    XmlNode Unit = Doc.CreateElement("Unit");
                    // The same fixed Unit value is written for every part, new or existing.
                    Unit.InnerText = "055";

                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    // The source is chosen by the same test as the area, so the value and its
                    // inaccuracy come from the same source, object or part.
                    if (item.dopSquareStr == string.Empty)
                    {
                        Inaccuracy.InnerText = item.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        Inaccuracy.InnerText = item.dopInaccuracyStr.Replace(',', '.');
                    }

                    // An empty area or inaccuracy text drops that child, while Unit is attached in
                    // every case. For example, area "" and inaccuracy "5" give an Area holding
                    // only Unit and Inaccuracy.
                    if (_Area.InnerText!=string.Empty)
                    Area.AppendChild(_Area);
                    Area.AppendChild(Unit);
                    if (Inaccuracy.InnerText!=string.Empty)
                    Area.AppendChild(Inaccuracy);
                    NewSubParcel_.AppendChild(Area);


                    // Encumbrance gets Name and Type even when their text is empty. Documents is
                    // added only if at least one document below is written.
                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");

                    XmlNode eEncumbranceName = Doc.CreateElement("Name");
                    eEncumbranceName.InnerText = item.partEncumbranceName;
                    XmlNode eEncumbranceType = Doc.CreateElement("Type");
                    eEncumbranceType.InnerText = item.partEncumbranceType;

                    Encumbrance.AppendChild(eEncumbranceName);
                    Encumbrance.AppendChild(eEncumbranceType);

                    XmlNode Documents = Doc.CreateElement("Documents");

                    bool appendDocs = false;

                    // The whole document list of the object's file is read again for every part.
                    ALLDocInfoItem[] dItems = oi.FileParent.GetDocList();
                    foreach (ALLDocInfoItem dItem in dItems)
                    {
                        // Rebuilds the document's display text and compares it with the part's
                        // dopDocument by exact string equality. Example: name "Act", number "5"
                        // and a set date give "Act, № 5 от " followed by dpDocDateStr. A null
                        // number drops the number part, but an empty number still adds ", № ", so
                        // the match depends on which of the two is stored.
                        string docnm = dItem.doDocName + (dItem.doDocNum != null ? ", № " + dItem.doDocNum : string.Empty) +
                            (dItem.doDocDate != DateTime.MinValue ? " от " + dItem.dpDocDateStr : string.Empty);

                        if (docnm == item.dopDocument)
                        {
                            string docName = dItem.doDocName;
                            // Empty or null name, series, number and issuing organ are replaced by
                            // placeholder strings before writing. The comparison above uses the
                            // raw values.
                            if (docName == string.Empty || docName == null) docName = "б/н";

                            string docSeries = dItem.doDocSeries;
                            if (docSeries == string.Empty || docSeries == null) docSeries = "б/н";

                            string docNum = dItem.doDocNum;
                            if (docNum == string.Empty || docNum == null) docNum = "б/н";

                            string issuOrgName = dItem.doIssueOrgName;
                            if (issuOrgName == string.Empty || issuOrgName == null) issuOrgName = "н/н";

                            // A date equal to DateTime.MinValue is treated as unset and becomes an
                            // empty string; other dates are written as yyyy-MM-dd.
                            string docDate = string.Empty;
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
                            // A null scale becomes the empty string, and an empty one stays empty.
                            if (scale == string.Empty || scale == null) scale = string.Empty;


                            // Every entry whose Doc is set, whose SelectUse is ticked and whose Id
                            // matches this document writes one Document, so a document listed
                            // twice is written twice. Both operands of & are evaluated, and
                            // lst.Doc has already been checked for null above.
                            foreach (usListDocMulti lst in frmRub.SelectListDoc)
                            {
                                if (lst.Doc != null)
                                {
                                    if (lst.SelectUse & lst.Doc.Id == dItem.Id)
                                    {
                                        appendDocs = true;
                                        // The code comes from the selected item and the page count
                                        // is passed as Original_Sheet. dItem.Id becomes the docid
                                        // used in the copied file name.
                                        AddInputData(Doc, Documents, lst.SelectItem.Code, docName, docSeries, docNum, docDate, docStartDate, issuOrgName,
                                                             "558403170000", lst.SelectCountPages.ToString(), lst.SelectLink, dest, scale, doDateCreate, doDateUpdate, dItem.Id, dItem);                   
                                    }
                                }
                            }
                        }
                    }

                    // Without a ticked matching document the Documents node is dropped, and
                    // Encumbrance holds just Name and Type.
                    if (appendDocs)
                        Encumbrance.AppendChild(Documents);

                    NewSubParcel_.AppendChild(Encumbrance);

                    // Geometry follows the same rule as area. An empty dopSquareStr uses the
                    // contours of the whole object (type 1, by vellenixl number), otherwise those
                    // of the part (type 2, by record number). More than one contour is written as
                    // Contours, and one or none as a single spatial entity.
                    if (item.dopSquareStr == string.Empty)
	                {
                        ALLObjectInfoItem roi = item.Object;

                        geomContourItem[] tmpContourList;
                        // In the single-entity case, the whole object and a null part are passed
                        // to eEntity_Spatial6. The part branch below passes a null object and the
                        // part itself instead.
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
                        // The assignment inside the condition keeps the fetched list for
                        // eContours6, so the contours are read only once per part.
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

                    // The part node is attached to SubParcels only after its area, encumbrance and
                    // geometry calls are done, so parts appear in the order of NewSubParcel.
                    SubParcels.AppendChild(NewSubParcel_);

                    // wr records that this object wrote at least one part, which decides below
                    // whether SubParcels reaches Parent.
                    wr = true;
                }

                // Existing parts are written after all new parts and follow the same steps. Only
                // the element name and the attribute for the record number differ, so a change to
                // one loop needs a matching change in the other to keep both kinds of parts alike.
                foreach (ALLObjPartInfoItem item in ExistSubParcel)
                {
                    XmlNode ExistSubParcel_ = Doc.CreateElement("ExistSubParcel");
                    AddAttribute(Doc, ExistSubParcel_, "NumberRecord", item.partNumberRecord);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode _Area = Doc.CreateElement("Area");

                    // This is the same null rule as for new parts. At this point the new parts of
                    // this object have been built, but SubParcels has not yet been attached.
                    if (item.dopSquareStr == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + item.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    
                   
                    if (item.dopSquareStr == string.Empty)
                    {
                        _Area.InnerText = item.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        _Area.InnerText = item.dopSquareStr.Replace(',', '.');
                    }

                    XmlNode Unit = Doc.CreateElement("Unit");
                    Unit.InnerText = "055";

                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (item.dopSquareStr == string.Empty)
                    {
                        Inaccuracy.InnerText = item.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        Inaccuracy.InnerText = item.dopInaccuracyStr.Replace(',', '.');
                    }

                    if (_Area.InnerText != string.Empty)
                        Area.AppendChild(_Area);
                    Area.AppendChild(Unit);
                    if (Inaccuracy.InnerText != string.Empty)
                    Area.AppendChild(Inaccuracy);
                    ExistSubParcel_.AppendChild(Area);


                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");

                    XmlNode eEncumbranceName = Doc.CreateElement("Name");
                    eEncumbranceName.InnerText = item.partEncumbranceName;
                    XmlNode eEncumbranceType = Doc.CreateElement("Type");
                    eEncumbranceType.InnerText = item.partEncumbranceType;

                    Encumbrance.AppendChild(eEncumbranceName);
                    Encumbrance.AppendChild(eEncumbranceType);

                    XmlNode Documents = Doc.CreateElement("Documents");

                    bool appendDocs = false;

                    ALLDocInfoItem[] dItems = oi.FileParent.GetDocList();
                    foreach (ALLDocInfoItem dItem in dItems)
                    {
                        string docnm = dItem.doDocName + (dItem.doDocNum != null ? ", № " + dItem.doDocNum : string.Empty) +
                            (dItem.doDocDate != DateTime.MinValue ? " от " + dItem.dpDocDateStr : string.Empty);

                        if (docnm == item.dopDocument)
                        {
                            string docName = dItem.doDocName;
                            if (docName == string.Empty || docName == null) docName = "б/н";

                            string docSeries = dItem.doDocSeries;
                            if (docSeries == string.Empty || docSeries == null) docSeries = "б/н";

                            string docNum = dItem.doDocNum;
                            if (docNum == string.Empty || docNum == null) docNum = "б/н";

                            string issuOrgName = dItem.doIssueOrgName;
                            if (issuOrgName == string.Empty || issuOrgName == null) issuOrgName = "н/н";

                            string docDate = string.Empty;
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
                            if (scale == string.Empty || scale == null) scale = string.Empty;

                            foreach (usListDocMulti lst in frmRub.SelectListDoc)
                            {
                                if (lst.Doc != null)
                                {
                                    if (lst.SelectUse & lst.Doc.Id == dItem.Id)
                                    {
                                        appendDocs = true;
                                        AddInputData(Doc, Documents, lst.SelectItem.Code, docName, docSeries, docNum, docDate,
                                                             docStartDate, issuOrgName,
                                                             "558403170000", lst.SelectCountPages.ToString(), lst.SelectLink, dest, scale, doDateCreate,
                                                             doDateUpdate, dItem.Id, dItem);
                                    }
                                }
                            }
                        }
                    }

                    if (appendDocs)
                        Encumbrance.AppendChild(Documents);

                    ExistSubParcel_.AppendChild(Encumbrance);

                    // The geometry choice repeats the rule used for new parts and is keyed on the
                    // same empty dopSquareStr test as the area.
                    if (item.dopSquareStr == string.Empty)
                    {
                        ALLObjectInfoItem roi = item.Object;

                        geomContourItem[] tmpContourList;
                        if ((tmpContourList = geomContourItem.GetContourList(roi.Id,
                            (geomContourTypeObject)1, roi.zuVellenixlNumber)).Length > 1)
                            new eContours6(
                                Doc,
                                ExistSubParcel_,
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
                            new eEntity_Spatial6(Doc, ExistSubParcel_, item.Object, (ALLObjPartInfoItem)null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        geomContourItem[] tmpContourList;
                        if ((tmpContourList = geomContourItem.GetContourList(item.Id,
                            (geomContourTypeObject)2, item.partNumberRecord)).Length > 1)
                            new eContours6(
                                Doc,
                                ExistSubParcel_,    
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
                            new eEntity_Spatial6(Doc, ExistSubParcel_, (ALLObjectInfoItem)null, item, CoordSys_GUID, changeXY, false, true, true);
                    }

                    // Existing parts follow the new parts inside the same SubParcels node.
                    SubParcels.AppendChild(ExistSubParcel_);

                    wr = true;
                }

                // An object without parts leaves nothing in Parent, not even its vellenixl number.
                if (wr)
                    Parent.AppendChild(SubParcels);
            }  
        }  
    }
}
