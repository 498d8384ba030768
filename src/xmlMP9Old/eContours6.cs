/*
 * Builds the Contours element of an XML package from arrays of geomContourItem. Each constructor
 * sets the inherited Doc and Node, creates one child element per contour with a number attribute
 * and usually an Area block, and hands the contour to eEntity_Spatial6 to write its coordinates
 * under that child. The finished Contours node is appended to the given parent as the last step.
 * Overloads that take a second array, sourcezc, compare cnNumberRecord values to split new
 * contours from existing ones, and one of them also lists removed contours. For NewContour
 * elements, linked vellenixl numbers and documents are read by object id and contour id, and each
 * selected document is written through AddDocument.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using aldeLia;
using xmlMP;

namespace xmlMP9Old
{
    /// <summary>
    /// Each constructor builds and attaches the whole Contours element in a single call, so an
    /// instance has no further setup. Doc and Node are inherited, and they are set first because
    /// the helper calls (AddAttribute, AddNode, AddDocument) and every CreateElement go through
    /// them.
    /// </summary>
    public class eContours6 : BaseXML9
    {
        /// <summary>
        /// Writes one document element under parent with CodeDocument, Name, Series, Number, an
        /// optional Date, IssueOrgan and, when link is non-empty, an AppliedFilePDF element that
        /// refers to a copy of the scan placed in dest.
        /// </summary>
        public void AddInputData(XmlDocument doc,
                                XmlNode parent,
                           string TAGName,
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
                                string datecreate,string dateupdate,long docid, ALLDocInfoItem docum)
        {
            // The element name comes from the caller through TAGName, so the same builder can
            // serve any tag.
            XmlNode inputdata = doc.CreateElement(TAGName);

            XmlNode inputCode = doc.CreateElement("CodeDocument");
            inputCode.InnerText = Code;
            XmlNode inputName = doc.CreateElement("Name");
            inputName.InnerText = Name;
            XmlNode inputSeries = doc.CreateElement("Series");
            inputSeries.InnerText = Series;
            XmlNode inputNumber = doc.CreateElement("Number");
            inputNumber.InnerText = Number;
            
            XmlNode inputDate = doc.CreateElement("Date");
            inputDate.InnerText = Date;
                            
            XmlNode inputIssueOrgan = doc.CreateElement("IssueOrgan");
            inputIssueOrgan.InnerText = IssueOrgan;

            //Скан
            XmlNode inputAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // An empty link skips both the file copy and the AppliedFilePDF element; the check at
            // the append step below uses the same test.
            if (link != string.Empty)
            {
                // If the file is absent, an error box is shown and AppliedFilePDF gets no
                // attributes. It is still appended further down, because that step tests only that
                // link is non-empty.
                if (System.IO.File.Exists(link))
                {
                    // The file name is the part after the last backslash, and the extension is the
                    // part after its last dot. For example, "C:\scans\act.pdf" gives "act.pdf" and
                    // the extension "pdf".
                    string[] lin = link.Split(new char[] { '\\' });
                    string[] und = lin[lin.Length - 1].Split(new char[] { '.' });
                    #region UnitRefactoring
                    // By default the target name is rebuilt from docid, so docid 42 with "act.pdf"
                    // gives "pfile42.pdf". This name is kept only when docum.doECP is true.
                    string linename = "pfile" + docid.ToString() + "." + und[und.Length - 1];
                    // When doECP is false, the source file name is kept and a ".sig" file beside
                    // the source is carried over to dest as well.
                    if (!docum.doECP)
                    {
                        linename = lin[lin.Length - 1];
                        // A name clash with different content adds the docid prefix. If dest
                        // already has "act.pdf" with other bytes and docid is 42, the name becomes
                        // "42_act.pdf". Identical bytes keep the plain name and reuse the existing
                        // file. Both files are read whole for the comparison.
                        if (System.IO.File.Exists(dest + "\\" + linename) && !System.IO.File.ReadAllBytes(dest + "\\" + linename).SequenceEqual(System.IO.File.ReadAllBytes(link))) linename = docid.ToString() + "_" + linename;
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            // An existing signature in dest is left as it is, so the overwrite
                            // flag on the copy below never takes effect. A second document with
                            // other content under the same name was given the docid prefix above.
                            if (!System.IO.File.Exists(dest + "\\" + linename + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + linename + ".sig", true);
                        }
                    }
                    // The copy runs only when no file with the final name exists in dest, so an
                    // existing target is never replaced.
                    if (!System.IO.File.Exists(dest + "\\" + linename))
                        System.IO.File.Copy(link, dest + "\\" + linename, true);
                    #endregion
                    AddAttribute(doc, inputAppliedFilePDF, "Kind", "01", false);
                    // The Name attribute is a relative path under Requests_GZK_Realty built from
                    // the final linename, so it points at the file copied above, or at the one
                    // that was already there.
                    AddAttribute(doc, inputAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + linename, false);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            // The child order is fixed: CodeDocument, Name, Series, Number, Date, IssueOrgan,
            // AppliedFilePDF. Date is left out when its text is empty.
            inputdata.AppendChild(inputCode);
            inputdata.AppendChild(inputName);
            inputdata.AppendChild(inputSeries);
            inputdata.AppendChild(inputNumber);
            if (Date != string.Empty)
                inputdata.AppendChild(inputDate);

            inputdata.AppendChild(inputIssueOrgan);
            if (link != string.Empty)
                inputdata.AppendChild(inputAppliedFilePDF);

            // The document element is attached to parent only after all of its children are in
            // place.
            parent.AppendChild(inputdata);
        }

        /// <summary>
        /// For each contour, writes an element named caption. Its attribute attrib holds
        /// cnNumberRecord when numpp is true, or cnNumberViewParcel otherwise. An Area block
        /// follows, and when point is true, spatial data is written through the eEntity_Spatial6
        /// overload that takes both obj and objForZone.
        /// </summary>
        public eContours6(XmlDocument doc,
                                XmlNode Parent,
                                geomContourItem[] zc,
                                string GUID,
                                bool changeXY,
                                bool border,
                                bool point, 
                                string caption,
                                string attrib,
                                bool numpp,
                                bool newcontur,
                                ALLObjectInfoItem obj,
                                ALLObjectInfoItem objForZone,
                                frmRubric frmRub, 
                                string dest, 
                                bool nnew)
        {
            // Doc must be assigned before any element is created, since every CreateElement and
            // AddAttribute below uses it. Node holds the Contours element being filled.
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            int numberPoint = 1;
            // An empty zc still produces an empty Contours element, which is appended to Parent.
            foreach (geomContourItem contour in zc)
            {
                XmlNode obNode = Doc.CreateElement(caption);
                if (numpp == true)
                {
                    AddAttribute(Doc, obNode, attrib, contour.cnNumberRecord, false);
                }
                else
                {
                    AddAttribute(Doc, obNode, attrib, contour.cnNumberViewParcel, false);
                }
                
                numberPoint++;
                // The outer Area element wraps an inner Area, a Unit and an Inaccuracy, so two
                // nested elements share the name Area.
                XmlNode innerNode = Doc.CreateElement("Area");

                XmlNode areaNode = Doc.CreateElement("Area");
                XmlNode unitNode = Doc.CreateElement("Unit");
                // The unit code is the same fixed value for every contour in all overloads.
                unitNode.InnerText = "055";
                XmlNode InaccuracyNode = Doc.CreateElement("Inaccuracy");
                // The area is formatted with two decimals and any comma is turned into a dot, so
                // that a culture with a comma separator gives the same text. For example, 1234.5
                // becomes "1234.50".
                areaNode.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');

                InaccuracyNode.InnerText = contour.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (InaccuracyNode.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    // Throwing here stops the whole constructor. The Contours node is not attached
                    // to Parent, because that append runs only after the loop.
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                innerNode.AppendChild(areaNode);
                innerNode.AppendChild(unitNode);
                innerNode.AppendChild(InaccuracyNode);
                obNode.AppendChild(innerNode);
                // When point is false, the contour element holds only its number attribute and the
                // Area block.
                if (point)
                {
                    new eEntity_Spatial6(Doc, obNode, contour, GUID, changeXY, border, newcontur, obj, objForZone, true);
                }
                // Contours are appended in the order of zc.
                Node.AppendChild(obNode);
            }
            
            Parent.AppendChild(Node);
        }
       
        /// <summary>
        /// Like the previous overload, but it uses the full displayed number and passes objcoord.
        /// For NewContour elements it also lists linked vellenixl numbers and documents.
        /// </summary>
        public eContours6(XmlDocument doc,
                               XmlNode Parent,
                               geomContourItem[] zc, 
                               string GUID,
                               bool changeXY,
                               bool border,
                               bool point,
                               string caption,
                               string attrib,
                               bool numpp,
                               bool newcontur,
                               ALLObjectInfoItem obj,
                               ALLObjectInfoItem objcoord,
                             frmRubric frmRub, 
                             string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            int numberPoint = 1;
            foreach (geomContourItem contour in zc)
            {
                XmlNode obNode = Doc.CreateElement(caption);
                if (numpp == true)
                {
                    AddAttribute(Doc, obNode, attrib, contour.cnNumberRecord, false);
                }
                else
                {
                    // Unlike the previous overload, the non-numpp attribute takes
                    // cnNumberViewParcelFull rather than cnNumberViewParcel.
                    AddAttribute(Doc, obNode, attrib, contour.cnNumberViewParcelFull, false);
                }

                numberPoint++;
                XmlNode innerNode = Doc.CreateElement("Area");

                XmlNode areaNode = Doc.CreateElement("Area");
                XmlNode unitNode = Doc.CreateElement("Unit");
                unitNode.InnerText = "055";
                XmlNode InaccuracyNode = Doc.CreateElement("Inaccuracy");
                areaNode.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');

                InaccuracyNode.InnerText = contour.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (InaccuracyNode.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                innerNode.AppendChild(areaNode);
                innerNode.AppendChild(unitNode);
                innerNode.AppendChild(InaccuracyNode);
                obNode.AppendChild(innerNode);
                if (point)
                {
                    // NewContour elements use the spatial overload with obj and a trailing true.
                    // All other captions pass obj and objcoord.
                    if (caption == "NewContour")
                    {
                        new eEntity_Spatial6(Doc, obNode, contour, GUID, changeXY, border, newcontur, obj, true);
                    }
                    else
                    {
                        new eEntity_Spatial6(Doc, obNode, contour, GUID, changeXY, border, newcontur, obj, objcoord);
                    }
                }

                // Linked vellenixl numbers are written only for NewContour elements. The element
                // is appended only when at least one entry was produced.
                if (caption == "NewContour")
                {
                    XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool anyPass = false;
                    // Each category is queried by object id and contour id. The query order fixes
                    // the child order: VellenixlNumber, then Definition, then Other, then
                    // Documents.
                    AllProvidingPassVellenixlNumber[] ppList = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Planes);
                    // Each of the three number categories sets anyPass only when its query
                    // returned at least one entry.
                    if (ppList.Length > 0)
                    {
                        anyPass = true;
                        foreach (var item in ppList)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", item.Number, true);
                        }
                    }
                    ppList = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Stratum);
                    if (ppList.Length > 0)
                    {
                        anyPass = true;
                        foreach (var item in ppList)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", item.Number, true);
                        }
                    }
                    ppList = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Other);
                    if (ppList.Length > 0)
                    {
                        anyPass = true;
                        foreach (var item in ppList)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", item.Number, true);
                        }
                    }
                    ppList = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Document);
                    // The Documents category sets anyPass only for entries whose document record
                    // resolves. An empty list here adds nothing.
                    if (ppList.Length > 0)
                    {
                        XmlNode documents = Doc.CreateElement("Documents");
                        bool isDocuments = false;
                        foreach (var item in ppList)
                        {
                            // The document is looked up by obj.FileParent and item.Id_Doc. A null
                            // result skips the entry without touching either flag, so Documents is
                            // left out if none resolves.
                            ALLDocInfoItem docInfo = ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);
                            if(docInfo != null)
                            {
                                anyPass = true;
                                isDocuments = true;

                                string doDocName = docInfo.doDocName;
                                // Empty or null name, series and number are replaced by the
                                // placeholder "б/н", and the issuing organ by "н/н", so these
                                // fields are never written as empty text.
                                if (doDocName == String.Empty || doDocName == null)
                                    doDocName = "б/н";
                                string doDocSeries = docInfo.doDocSeries;
                                if (doDocSeries == String.Empty || doDocSeries == null)
                                    doDocSeries = "б/н";
                                string doDocNum = docInfo.doDocNum;
                                if (doDocNum == String.Empty || doDocNum == null)
                                    doDocNum = "б/н";
                                string doIssueOrgName = docInfo.doIssueOrgName;
                                if (doIssueOrgName == String.Empty || doIssueOrgName == null)
                                    doIssueOrgName = "н/н";
                                string doDocDate = string.Empty;
                                // DateTime.MinValue is treated as "no date" and becomes an empty
                                // string. Any other value is written in yyyy-MM-dd form. The same
                                // rule applies to the start, create and update dates below.
                                if (docInfo.doDocDate != DateTime.MinValue)
                                    doDocDate = docInfo.doDocDate.ToString("yyyy-MM-dd");
                                string getStartDate = string.Empty;
                                if (docInfo.GetStartDate() != DateTime.MinValue)
                                    getStartDate = docInfo.GetStartDate().ToString("yyyy-MM-dd");
                                string doDateCreate = string.Empty;
                                if (docInfo.doDateCreate != DateTime.MinValue)
                                    doDateCreate = docInfo.doDateCreate.ToString("yyyy-MM-dd");
                                string doDateUpdate = string.Empty;
                                if (docInfo.doDateUpdate != DateTime.MinValue)
                                    doDateUpdate = docInfo.doDateUpdate.ToString("yyyy-MM-dd");


                                // A null scale becomes an empty string. An empty one stays empty.
                                string scale = docInfo.doScaleDoc;
                                if (scale == String.Empty || scale == null)
                                    scale = string.Empty;

                                // A document is written once for each entry of
                                // frmRub.SelectListDoc that is in use and whose Doc has the same
                                // Id. Entries with a null Doc are skipped. If nothing matches,
                                // isDocuments is already true, so an empty Documents element is
                                // still appended.
                                foreach (usListDocMulti m in frmRub.SelectListDoc)
                                {
                                    if (m.Doc != null)
                                    {
                                        if (m.SelectUse && m.Doc.Id == docInfo.Id)
                                        {
                                            // The document code, page count and file link come
                                            // from the selected list entry. The texts and dates
                                            // come from the looked-up record, and dest and the
                                            // entry's Doc go along for the file copy.
                                            AddDocument(doc, documents, "Document", m.SelectItem.Code, doDocName, doDocSeries, doDocNum,
                                                doDocDate, getStartDate, doIssueOrgName, "558403170000", m.SelectCountPages.ToString(),
                                                m.SelectLink, dest, scale, doDateCreate, doDateUpdate, m.Doc.Id, m.Doc);
                                        }
                                    }
                                }
                            }
                        }
                        // Documents goes after the vellenixl, Definition and Other entries,
                        // because it is appended only once all queries are done.
                        if(isDocuments)
                            ProvidingPassVellenixlNumbers.AppendChild(documents);
                    }
                    // ProvidingPassVellenixlNumbers is attached only when at least one category
                    // produced content, so contours without links get no such element.
                    if (anyPass)
                        obNode.AppendChild(ProvidingPassVellenixlNumbers);
                }
                Node.AppendChild(obNode);
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Makes three passes in this order: NewContour for zc entries whose cnNumberRecord is
        /// missing from sourcezc, then ExistContour for those found in it, then DeleteAllBorder for
        /// sourcezc entries missing from zc. All new contours therefore come before all existing
        /// ones, whatever their order in zc.
        /// </summary>
        public eContours6(XmlDocument doc,
            XmlNode Parent,
            geomContourItem[] zc,
            geomContourItem[] sourcezc,
            string GUID,
            bool changeXY,
            ALLObjectInfoItem obj,
            ALLObjectInfoItem objcoord, 
            frmRubric frmRub, 
            string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem contour in zc)
            {
                bool any = false;
                // A null sourcezc is treated as empty, so every contour in zc becomes a
                // NewContour. The match uses string equality of cnNumberRecord, and the scan does
                // not stop at the first hit.
                foreach (geomContourItem item in sourcezc ?? new geomContourItem[0])
                {
                    if (item.cnNumberRecord == contour.cnNumberRecord)
                        any = true;
                }

                if (!any)
                {
                    XmlNode zouCoord = Doc.CreateElement("NewContour");

                    // New contours are identified by the Definition attribute, taken from
                    // cnNumberViewParcelFull.
                    AddAttribute(Doc, zouCoord, "Definition", contour.cnNumberViewParcelFull, false);
                    XmlNode innerNode = Doc.CreateElement("Area");

                    XmlNode areaNode = Doc.CreateElement("Area");
                    XmlNode unitNode = Doc.CreateElement("Unit");
                    unitNode.InnerText = "055";
                    XmlNode InaccuracyNode = Doc.CreateElement("Inaccuracy");
                    areaNode.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');

                    InaccuracyNode.InnerText = contour.cnInaccuracy.ToString("0.00").Replace(',', '.');
                    if (InaccuracyNode.InnerText == string.Empty)
                    {
                        MessageBox.Show("Отсутствует погрешность контура ");
                        throw new ArgumentException("Формирование пакета прервано.");
                    }

                    innerNode.AppendChild(areaNode);
                    innerNode.AppendChild(unitNode);
                    innerNode.AppendChild(InaccuracyNode);
                    zouCoord.AppendChild(innerNode);
                    // Spatial data for a new contour is written with border and newcontur both
                    // true and without objcoord.
                    new eEntity_Spatial6(Doc, zouCoord, contour, GUID, changeXY, true, true, obj, true);

                    // The linked numbers and documents are gathered exactly as in the previous
                    // overload: three number categories in fixed order, then the resolved
                    // documents.
                    XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool anyPass = false;
                    AllProvidingPassVellenixlNumber[] ppList = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Planes);
                    if (ppList.Length > 0)
                    {
                        anyPass = true;
                        foreach (var item in ppList)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", item.Number, true);
                        }
                    }
                    ppList = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Stratum);
                    if (ppList.Length > 0)
                    {
                        anyPass = true;
                        foreach (var item in ppList)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", item.Number, true);
                        }
                    }
                    ppList = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Other);
                    if (ppList.Length > 0)
                    {
                        anyPass = true;
                        foreach (var item in ppList)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", item.Number, true);
                        }
                    }
                    ppList = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Document);
                    if (ppList.Length > 0)
                    {
                        XmlNode documents = Doc.CreateElement("Documents");
                        bool isDocuments = false;
                        foreach (var item in ppList)
                        {
                            ALLDocInfoItem docInfo = ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);
                            if (docInfo != null)
                            {
                                isDocuments = true;
                                anyPass = true;
                                string doDocName = docInfo.doDocName;
                                if (doDocName == String.Empty || doDocName == null)
                                    doDocName = "б/н";
                                string doDocSeries = docInfo.doDocSeries;
                                if (doDocSeries == String.Empty || doDocSeries == null)
                                    doDocSeries = "б/н";
                                string doDocNum = docInfo.doDocNum;
                                if (doDocNum == String.Empty || doDocNum == null)
                                    doDocNum = "б/н";
                                string doIssueOrgName = docInfo.doIssueOrgName;
                                if (doIssueOrgName == String.Empty || doIssueOrgName == null)
                                    doIssueOrgName = "н/н";
                                string doDocDate = string.Empty;
                                if (docInfo.doDocDate != DateTime.MinValue)
                                    doDocDate = docInfo.doDocDate.ToString("yyyy-MM-dd");
                                string getStartDate = string.Empty;
                                if (docInfo.GetStartDate() != DateTime.MinValue)
                                    getStartDate = docInfo.GetStartDate().ToString("yyyy-MM-dd");
                                string doDateCreate = string.Empty;
                                if (docInfo.doDateCreate != DateTime.MinValue)
                                    doDateCreate = docInfo.doDateCreate.ToString("yyyy-MM-dd");
                                string doDateUpdate = string.Empty;
                                if (docInfo.doDateUpdate != DateTime.MinValue)
                                    doDateUpdate = docInfo.doDateUpdate.ToString("yyyy-MM-dd");


                                string scale = docInfo.doScaleDoc;
                                if (scale == String.Empty || scale == null)
                                    scale = string.Empty;

                                foreach (usListDocMulti m in frmRub.SelectListDoc)
                                {
                                    if (m.Doc != null)
                                    {
                                        if (m.SelectUse && m.Doc.Id == docInfo.Id)
                                        {
                                            AddDocument(doc, documents, "Document", m.SelectItem.Code, doDocName, doDocSeries, doDocNum,
                                                doDocDate, getStartDate, doIssueOrgName, "558403170000", m.SelectCountPages.ToString(),
                                                m.SelectLink, dest, scale, doDateCreate, doDateUpdate, m.Doc.Id, m.Doc);
                                        }
                                    }
                                }
                            }
                        }
                        if(isDocuments)
                            ProvidingPassVellenixlNumbers.AppendChild(documents);
                    }
                    // The block is attached after the spatial data, so it is the last child of the
                    // NewContour element.
                    if (anyPass)
                        zouCoord.AppendChild(ProvidingPassVellenixlNumbers);

                    Node.AppendChild(zouCoord);
                }
            }

            // The second pass repeats the same membership test, and it emits only the contours
            // that were matched in sourcezc.
            foreach (geomContourItem contour in zc)
            {
                bool any = false;
                foreach (geomContourItem item in sourcezc ?? new geomContourItem[0])
                {
                    if (item.cnNumberRecord == contour.cnNumberRecord)
                        any = true;
                }

                if (any)
                {
                    XmlNode zouCoord = Doc.CreateElement("ExistContour");

                    // Existing contours are keyed by NumberRecord instead of the displayed number.
                    AddAttribute(Doc, zouCoord, "NumberRecord", contour.cnNumberRecord, false);
                    XmlNode innerNode = Doc.CreateElement("Area");

                    XmlNode areaNode = Doc.CreateElement("Area");
                    XmlNode unitNode = Doc.CreateElement("Unit");
                    unitNode.InnerText = "055";
                    XmlNode InaccuracyNode = Doc.CreateElement("Inaccuracy");
                    areaNode.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');

                    InaccuracyNode.InnerText = contour.cnInaccuracy.ToString("0.00").Replace(',', '.');
                    if (InaccuracyNode.InnerText == string.Empty)
                    {
                        MessageBox.Show("Отсутствует погрешность контура ");
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    innerNode.AppendChild(areaNode);
                    innerNode.AppendChild(unitNode);
                    innerNode.AppendChild(InaccuracyNode);
                    zouCoord.AppendChild(innerNode);
                    // Existing contours are written with border true, newcontur false, and with
                    // both obj and objcoord.
                    new eEntity_Spatial6(Doc, zouCoord, contour, GUID, changeXY, true, false, obj, objcoord);
                    Node.AppendChild(zouCoord);
                }
            }
            // Removals are listed only when sourcezc is given. zc itself is iterated without a
            // null check throughout, so it must not be null.
            if (sourcezc != null)
            {
                foreach (geomContourItem contour in sourcezc)
                {
                    bool any = false;
                    // A source contour counts as kept if any contour in zc has the same
                    // cnNumberRecord. Otherwise it becomes a DeleteAllBorder entry.
                    foreach (geomContourItem item in zc)
                    {
                        if (item.cnNumberRecord == contour.cnNumberRecord)
                            any = true;
                    }

                    if (!any)
                    {
                        // A source contour whose record number is "-" is never listed for
                        // deletion.
                        if (contour.cnNumberRecord != "-")
                        {
                            XmlNode zouCoord = Doc.CreateElement("DeleteAllBorder");
                            AddAttribute(Doc, zouCoord, "NumberRecord", contour.cnNumberRecord, false);
                            // Each point is written as an OldOrdinate, in the stored order of
                            // contour.Points.
                            geomPointItem[] points = contour.Points;
                            foreach (var point in points)
                            {
                                XmlNode ordinate = Doc.CreateElement("OldOrdinate");
                                // changeXY swaps the axes. A point with pntX 100.5 and pntY 200
                                // gives X="200.00" and Y="100.50" here, while without the swap it
                                // gives X="100.50" and Y="200.00".
                                if (changeXY)
                                {
                                    AddAttribute(Doc, ordinate, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, ordinate, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, ordinate, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, ordinate, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                // NumGeopoint is copied as it stands from pntNum.
                                AddAttribute(Doc, ordinate, "NumGeopoint", point.pntNum, false);
                                zouCoord.AppendChild(ordinate);
                            }
                            Node.AppendChild(zouCoord);
                        }
                    }
                }
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Writes a Contour element per zc entry. For a contour with no match in sourcezc, the
        /// Number attribute holds cnNumberViewParcel and pred is true. For a matched contour,
        /// Number holds cnNumberRecord and pred is false. pred is then passed to eEntity_Spatial6
        /// as its new-contour flag.
        /// </summary>
        public eContours6(XmlDocument doc,
              XmlNode Parent,
              geomContourItem[] zc,
              geomContourItem[] sourcezc,
              string GUID,
              bool changeXY,
              bool part, ALLObjectInfoItem obj,
            ALLObjectInfoItem objcoord)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem contour in zc)
            {
                XmlNode zouCoord = Doc.CreateElement("Contour");

                bool pred = true;
                bool any = false;
                // This overload iterates sourcezc directly, so sourcezc must not be null.
                foreach (geomContourItem item in sourcezc)
                {
                    if (item.cnNumberRecord == contour.cnNumberRecord)
                        any = true;
                }
                if (!any)
                {
                    AddAttribute(Doc, zouCoord, "Number", contour.cnNumberViewParcel, false);
                    pred = true;
                }
                else
                {
                    AddAttribute(Doc, zouCoord, "Number", contour.cnNumberRecord, false);
                    pred = false;
                }

                XmlNode innerNode = Doc.CreateElement("Area");
                XmlNode areaNode = Doc.CreateElement("Area");
                XmlNode unitNode = Doc.CreateElement("Unit");
                unitNode.InnerText = "055";
                XmlNode InaccuracyNode = Doc.CreateElement("Inaccuracy");
                areaNode.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');

                InaccuracyNode.InnerText = contour.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (InaccuracyNode.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                innerNode.AppendChild(areaNode);
                innerNode.AppendChild(unitNode);
                innerNode.AppendChild(InaccuracyNode);
                zouCoord.AppendChild(innerNode);

                // Spatial data is written with border false and pred as the new-contour flag,
                // together with obj and objcoord.
                new eEntity_Spatial6(Doc, zouCoord, contour, GUID, changeXY, false, pred, obj, objcoord);

                Node.AppendChild(zouCoord);
            }

            

            Parent.AppendChild(Node);
        }
        /// <summary>
        /// Same structure as the previous overload, with Number and pred chosen the same way. The
        /// spatial writer gets obj and a trailing true instead of objcoord.
        /// </summary>
        public eContours6(XmlDocument doc,
                              XmlNode Parent,
                              geomContourItem[] zc,
                              geomContourItem[] sourcezc,
                              string GUID,
                              bool changeXY,
                              bool part, ALLObjectInfoItem obj, bool newordinate)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem contour in zc)
            {
                XmlNode zouCoord = Doc.CreateElement("Contour");
                bool pred = true;
                bool any = false;
                // sourcezc is iterated without a guard here too, so a null array cannot be passed.
                foreach (geomContourItem item in sourcezc)
                {
                    if (item.cnNumberRecord == contour.cnNumberRecord)
                        any = true;
                }
                if (!any)
                {
                    AddAttribute(Doc, zouCoord, "Number", contour.cnNumberViewParcel, false);
                    pred = true;
                }
                else
                {
                    AddAttribute(Doc, zouCoord, "Number", contour.cnNumberRecord, false);
                    pred = false;
                }

                XmlNode innerNode = Doc.CreateElement("Area");

                XmlNode areaNode = Doc.CreateElement("Area");
                XmlNode unitNode = Doc.CreateElement("Unit");
                unitNode.InnerText = "055";
                XmlNode InaccuracyNode = Doc.CreateElement("Inaccuracy");
                areaNode.InnerText = contour.cnArea.ToString("0.00").Replace(',', '.');

                InaccuracyNode.InnerText = contour.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (InaccuracyNode.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                innerNode.AppendChild(areaNode);
                innerNode.AppendChild(unitNode);
                innerNode.AppendChild(InaccuracyNode);
                zouCoord.AppendChild(innerNode);

                // With pred false for matched contours, only the unmatched ones are written as new
                // by the spatial writer.
                new eEntity_Spatial6(Doc, zouCoord, contour, GUID, changeXY, false, pred, obj, true);
                Node.AppendChild(zouCoord);
            }
           
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Writes Contour elements with a Number attribute and spatial data, but no Area block. The
        /// number is chosen as in the two previous overloads, and sourcezc must not be null.
        /// </summary>
        public eContours6(XmlDocument doc,
                     XmlNode Parent,
                     geomContourItem[] zc,
                     geomContourItem[] sourcezc,
                     string GUID,
                     bool changeXY,
                     bool part,
                     ALLObjectInfoItem obj,
                     ALLObjectInfoItem objcoord,
                     bool exparcel)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem contour in zc)
            {
                XmlNode zouCoord = Doc.CreateElement("Contour");
                bool pred = true;
                bool any = false;
                foreach (geomContourItem item in sourcezc)
                {
                    if (item.cnNumberRecord == contour.cnNumberRecord)
                        any = true;
                }
                if (!any)
                {
                    AddAttribute(Doc, zouCoord, "Number", contour.cnNumberViewParcel, false);
                    pred = true;
                }
                else
                {
                    AddAttribute(Doc, zouCoord, "Number", contour.cnNumberRecord, false);
                    pred = false;
                }
                
                // Spatial data is written with border and newcontur both false, using obj,
                // objcoord and a trailing true, whatever the result of the sourcezc match.
                new eEntity_Spatial6(Doc, zouCoord, contour, GUID, changeXY, false, false, obj, objcoord, true);
                Node.AppendChild(zouCoord);
            }

            Parent.AppendChild(Node);
        }
    }
}
