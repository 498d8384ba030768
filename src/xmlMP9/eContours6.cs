/*
 * Builds the "Contours" part of an XML package: each constructor walks an array of
 * geomContourItem, writes one element per contour with its area and inaccuracy, and attaches the
 * result to the given parent node. The constructors differ in how contours are named, in whether
 * they compare the current contours against a source set by cnNumberRecord, and in which
 * eEntity_Spatial6 overload writes the coordinates. For new contours some constructors also fetch
 * related numbers and documents from the database and write the documents that are ticked in
 * frmRubric. AddInputData writes one document record and copies its attached file, and its .sig
 * file if present, into the dest folder.
 */
using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using kiCommonType;
using aldeLia;

namespace xmlMP9
{
    /// <summary>
    /// Every constructor sets the inherited Doc and Node, fills Node, and attaches Node to Parent
    /// only as its last step, so an exception thrown partway leaves Parent without a partial
    /// Contours element.
    /// </summary>
    public class eContours6: BaseXML9
    {
        /// <summary>
        /// Builds the TAGName element with the fields CodeDocument, Name, Series, Number, Date and
        /// IssueOrgan and appends it to parent. If link is not empty, it also copies the file into
        /// dest and adds an AppliedFilePDF reference. Of the remaining parameters, only dest, docid
        /// and docum are read.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string TAGName, string Code, string Name, string Series, string Number, string Date,
            string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // All child elements are created first and appended in a fixed order further down, so
            // the order of the output does not depend on which branches ran.
            XmlNode newnode = doc.CreateElement(TAGName);
            XmlNode xCode = doc.CreateElement("CodeDocument");
            xCode.InnerText = Code;
            XmlNode xName = doc.CreateElement("Name");
            xName.InnerText = Name;
            XmlNode xSeries = doc.CreateElement("Series");
            xSeries.InnerText = Series;
            XmlNode xNumber = doc.CreateElement("Number");
            xNumber.InnerText = Number;
            XmlNode xDate = doc.CreateElement("Date");
            xDate.InnerText = Date;
            XmlNode xIssue = doc.CreateElement("IssueOrgan");
            xIssue.InnerText = IssueOrgan;
            XmlNode xFile = doc.CreateElement("AppliedFilePDF");
            // An empty link means no attached file, and the AppliedFilePDF element is left out
            // below.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is the part after the last backslash, and the extension is the
                    // part after its last dot; a name without a dot gives the whole name as the
                    // "extension".
                    string[] arr = (link).Split('\\');
                    string[] arr1 = arr[arr.Length - 1].Split('.');
                    // Default target name for the copy. For example, link "C:\docs\plan.pdf" with
                    // docid 42 gives "pfile42.pdf".
                    string s = "pfile" + docid.ToString() + "." + arr1[arr1.Length - 1];
                    // When doECP is false, the original file name is kept instead, so "plan.pdf"
                    // stays "plan.pdf". It gets the prefix "42_plan.pdf" only if dest already
                    // holds a plan.pdf whose bytes differ from the source.
                    if (!docum.doECP)
                    {
                        s = arr[arr.Length - 1];
                        // Both files are read fully into memory for the byte comparison, which
                        // costs time and memory for large files.
                        if (File.Exists(dest + @"\" + s) && !File.ReadAllBytes(dest + @"\" + s).SequenceEqual(File.ReadAllBytes(link)))
                            s = docid.ToString() + "_" + s;
                        // The signature file next to the source is copied under the final name
                        // plus ".sig". The copy is skipped if dest already has one. This is done
                        // only in the branch that keeps original names.
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + @"\" + s + ".sig")) File.Copy(link + ".sig", dest + @"\" + s + ".sig", true);
                        }
                    }
                    // The file is copied only when no file of that name exists in dest yet. A
                    // different source with the same name was given the docid prefix above.
                    if (!File.Exists(dest + @"\" + s)) File.Copy(link, dest + @"\" + s, true);
                    // The reference written into the XML is the folder "Requests_GZK_Realty" plus
                    // the name chosen above, so dest is expected to be that folder of the package.
                    AddAttribute(doc, xFile, "Kind", "01", false);
                    AddAttribute(doc, xFile, "Name", "Requests_GZK_Realty\\" + s, false);
                }
                else
                {
                    // A missing source file is reported to the user and is not an exception, so
                    // building goes on. AppliedFilePDF is still appended below without attributes,
                    // because link is not empty.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            newnode.AppendChild(xCode);
            newnode.AppendChild(xName);
            newnode.AppendChild(xSeries);
            newnode.AppendChild(xNumber);
            // Date is optional: with an empty string the element is left out altogether instead of
            // being written empty.
            if (Date != string.Empty)
                newnode.AppendChild(xDate);
            newnode.AppendChild(xIssue);
            if (link != string.Empty)
                newnode.AppendChild(xFile);
            parent.AppendChild(newnode);
        }

        /// <summary>
        /// Writes one element per contour, named by caption, with the number attribute named by
        /// attrib. Coordinates are written through eEntity_Spatial6 only when point is true. The
        /// frmRub, dest and nnew parameters are not read here.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY, bool border,
            bool point, string caption, string attrib, bool numpp, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objForZone, xmlMP.frmRubric frmRub, string dest,bool nnew)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            int i = 1;
            foreach (geomContourItem con in zc)
            {
                XmlNode Contour = Doc.CreateElement(caption);
                
                // numpp selects the record number as the contour's identifier; otherwise the
                // parcel's view number is used.
                if (numpp)
                {
                    AddAttribute(Doc, Contour, attrib, con.cnNumberRecord, false);
                }
                else
                {
                    AddAttribute(Doc, Contour, attrib, con.cnNumberViewParcel, false);
                }
                i = i + 1;
                XmlNode Area = Doc.CreateElement("Area");
                XmlNode AreaV = Doc.CreateElement("Area");
                XmlNode AreaU = Doc.CreateElement("Unit");
                AreaU.InnerText = "055";
                XmlNode AreaD = Doc.CreateElement("Inaccuracy");
                // Area and inaccuracy are written with two decimals, and a comma is replaced by a
                // dot. This makes output from cultures with a decimal comma read as, for example,
                // "1234.50". Unit is always "055".
                AreaV.InnerText = con.cnArea.ToString("0.00").Replace(',', '.');
                AreaD.InnerText = con.cnInaccuracy.ToString("0.00").Replace(',', '.');
                // An empty inaccuracy stops building the whole package. The user sees a message,
                // and the ArgumentException leaves the loop before Node is attached to Parent.
                if (AreaD.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                Area.AppendChild(AreaV);
                Area.AppendChild(AreaU);
                Area.AppendChild(AreaD);
                Contour.AppendChild(Area);
                // eEntity_Spatial6 receives Contour as its parent, so any spatial data it writes
                // goes after the Area element of the same contour.
                if (point)
                {
                    new eEntity_Spatial6(Doc, Contour, con, GUID, changeXY, border, newcontur, obj, objForZone,true);
                }
                Node.AppendChild(Contour);
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Like the constructor above, but without point the number uses cnNumberViewParcelFull.
        /// When caption is "NewContour", each contour also gets its related numbers and the
        /// documents selected in frmRub. dest is passed on for the copying of attached files.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY, bool border,
            bool point, string caption, string attrib, bool numpp, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objcoord, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            int i = 1;
            foreach (geomContourItem con in zc)
            {
                XmlNode Contour = Doc.CreateElement(caption);
                // With numpp false the full view number is used here, not cnNumberViewParcel as in
                // the constructor with the extra nnew flag.
                if (numpp)
                {
                    AddAttribute(Doc, Contour, attrib, con.cnNumberRecord, false);
                }
                else
                {
                    AddAttribute(Doc, Contour, attrib, con.cnNumberViewParcelFull, false);
                }
                i = i + 1;
                XmlNode Area = Doc.CreateElement("Area");
                XmlNode AreaV = Doc.CreateElement("Area");
                XmlNode AreaU = Doc.CreateElement("Unit");
                AreaU.InnerText = "055";
                XmlNode AreaD = Doc.CreateElement("Inaccuracy");
                AreaV.InnerText = con.cnArea.ToString("0.00").Replace(',', '.');
                AreaD.InnerText = con.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (AreaD.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                Area.AppendChild(AreaV);
                Area.AppendChild(AreaU);
                Area.AppendChild(AreaD);
                Contour.AppendChild(Area);
                if (point)
                {
                    // New contours use the eEntity_Spatial6 overload without objcoord. Other
                    // captions pass objcoord as the second object.
                    if (caption == "NewContour")
                    {
                        new eEntity_Spatial6(Doc, Contour, con, GUID, changeXY, border, newcontur, obj,true);
                    }
                    else
                    {
                        new eEntity_Spatial6(Doc, Contour, con, GUID, changeXY, border, newcontur, obj, objcoord);
                    }
                }
                //если контура новые, то заполняем информацию о предоставленных документах
                if (caption == "NewContour")
                {
                    // Built in advance and attached only if bl ends up true, so contours without
                    // related data get no empty element.
                    XmlNode node = Doc.CreateElement("ProvidingPassVellenixlNumbers");//узел документов
                    bool bl = false;
                    // Related numbers are fetched for this object and contour in four kinds:
                    // vellenixl numbers, definitions, other numbers and documents. Each kind that
                    // returns entries adds its children under ProvidingPassVellenixlNumbers.
                    AllProvidingPassVellenixlNumber[] all = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(((ALLBaseInfoItem)obj).Id, ((ALLBaseInfoItem)con).Id, ALLICNumberType.VellenixlNumber);
                    if (all.Length != 0)
                    {
                        bl = true;
                        foreach (AllProvidingPassVellenixlNumber item in all)
                        {
                            AddNode(doc, node, "VellenixlNumber", item.Number, true);
                        }
                    }
                    AllProvidingPassVellenixlNumber[] all1 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(((ALLBaseInfoItem)obj).Id, ((ALLBaseInfoItem)con).Id, ALLICNumberType.Definition);
                    if (all1.Length != 0)
                    {
                        bl = true;
                        foreach (AllProvidingPassVellenixlNumber item in all1)
                        {
                            AddNode(doc, node, "Definition", item.Number, true);
                        }
                    }
                    AllProvidingPassVellenixlNumber[] all2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(((ALLBaseInfoItem)obj).Id, ((ALLBaseInfoItem)con).Id, ALLICNumberType.Other);
                    if (all2.Length != 0)
                    {
                        bl = true;
                        foreach (AllProvidingPassVellenixlNumber item in all2)
                        {
                            AddNode(doc, node, "Other", item.Number, true);
                        }
                    }
                    AllProvidingPassVellenixlNumber[] all3 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(((ALLBaseInfoItem)obj).Id, ((ALLBaseInfoItem)con).Id, ALLICNumberType.Document);
                    if (all3.Length != 0)
                    {
                        XmlNode node1 = Doc.CreateElement("Documents");
                        bool bl1 = false;

                        foreach (AllProvidingPassVellenixlNumber item in all3)
                        {
                            // Documents are looked up in the file parent of obj by the Id_Doc of
                            // each entry. An id that finds nothing is skipped silently.
                            ALLDocInfoItem docum = ALLDocInfoItem.GetDoc(((ALLBaseInfoItem)obj.FileParent), item.Id_Doc);
                            if (docum != null)
                            {
                                // bl is set as soon as a document exists in the database, whether
                                // or not it is selected in frmRub. ProvidingPassVellenixlNumbers
                                // can therefore be attached even when Documents was left out.
                                bl = true;
                                string name = docum.doDocName;
                                // An empty or null name, series or number is written as "б/н", and
                                // an empty issuing organ as "н/н", so these elements are never
                                // empty.
                                if ((name == string.Empty) || (name == null)) name = "б/н";
                                string series = docum.doDocSeries;
                                if ((series == string.Empty) || (series == null)) series = "б/н";
                                string num = docum.doDocNum;
                                if ((num == string.Empty) || (num == null)) num = "б/н";
                                string issue = docum.doIssueOrgName;
                                if ((issue == string.Empty) || (issue == null)) issue = "н/н";
                                string date = string.Empty;
                                // DateTime.MinValue stands for "no date" and becomes an empty
                                // string. Other dates are written as yyyy-MM-dd, for example
                                // 2015-03-07.
                                if (docum.doDocDate != DateTime.MinValue) date = docum.doDocDate.ToString("yyyy-MM-dd");
                                string startdate = string.Empty;

                                if (docum.GetStartDate() != DateTime.MinValue) startdate = docum.GetStartDate().ToString("yyyy-MM-dd");
                                string createdate = string.Empty;

                                if (docum.doDateCreate != DateTime.MinValue) createdate = docum.doDateCreate.ToString("yyyy-MM-dd");
                                string updatedate = string.Empty;

                                if (docum.doDateUpdate != DateTime.MinValue) updatedate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                                string scale = docum.doScaleDoc;

                                if ((scale == string.Empty) || (scale == null)) scale = string.Empty;
                                // Only documents ticked in the rubric form are written, and the
                                // match is by Id. Each matching entry in SelectListDoc adds its
                                // own Document, so a document listed twice is written twice. The
                                // document code, page count and file link come from the form
                                // entry, not from the database record.
                                foreach (usListDocMulti doc1 in frmRub.SelectListDoc)
                                {
                                    // doc1.Doc is checked for null before the cast, because
                                    // entries without a document can occur in SelectListDoc.
                                    if ((doc1.Doc != null) && (doc1.SelectUse) && (((ALLBaseInfoItem)doc1.Doc).Id == ((ALLBaseInfoItem)docum).Id))
                                    {
                                        bl1 = true;
                                        AddDocument(doc, node1, "Document", doc1.SelectItem.Code, name, series, num, date, startdate, issue, "558403170000", doc1.SelectCountPages.ToString(),doc1.SelectLink, dest, scale, createdate, updatedate, ((ALLBaseInfoItem)doc1.Doc).Id, doc1.Doc);
                                    }
                                }
                            }
                        }
                        // The Documents element is attached when at least one document record of
                        // the contour was written into it.
                        if (bl1) node.AppendChild(node1);
                    }
                    // ProvidingPassVellenixlNumbers is attached only when at least one kind
                    // returned something. A contour with no related data gets no such element.
                    if (bl) Contour.AppendChild(node);
                }
                Node.AppendChild(Contour);
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Compares the current contours zc with the source contours sourcezc by cnNumberRecord.
        /// Output comes in three passes: NewContour for contours without a match, ExistContour for
        /// contours with a match, and DeleteAllBorder for source contours that are gone. For
        /// example, zc records "1","3" and source records "1","2" give NewContour for 3,
        /// ExistContour for 1 and DeleteAllBorder for 2, always in that order.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, ALLObjectInfoItem obj, ALLObjectInfoItem objcoord, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            //новые контура
            foreach (geomContourItem con in zc)
            {
                bool bl = false;
                // A null sourcezc is treated as empty. Every contour is then new, and the delete
                // pass below does nothing. zc itself must not be null.
                foreach (geomContourItem scon in sourcezc ?? new geomContourItem[0])
                {
                    if (scon.cnNumberRecord == con.cnNumberRecord) bl = true;
                }
                if (bl == false)
                {

                    // A new contour has no record number yet and is identified by its full view
                    // number in the Definition attribute.
                    XmlNode Contour = Doc.CreateElement("NewContour");
                    AddAttribute(Doc, Contour, "Definition", con.cnNumberViewParcelFull, false);
                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode AreaV = Doc.CreateElement("Area");
                    XmlNode AreaU = Doc.CreateElement("Unit");
                    AreaU.InnerText = "055";
                    XmlNode AreaD = Doc.CreateElement("Inaccuracy");
                    AreaV.InnerText = con.cnArea.ToString("0.00").Replace(',', '.');
                    AreaD.InnerText = con.cnInaccuracy.ToString("0.00").Replace(',', '.');
                    if (AreaD.InnerText == string.Empty)
                    {
                        MessageBox.Show("Отсутствует погрешность контура ");
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    Area.AppendChild(AreaV);
                    Area.AppendChild(AreaU);
                    Area.AppendChild(AreaD);
                    Contour.AppendChild(Area);
                    // New contours always get border and new-contour set to true and use the
                    // overload without objcoord.
                    new eEntity_Spatial6(Doc, Contour, con, GUID, changeXY, true, true, obj,true);

                    //документы и округ.числ.
                    XmlNode node = Doc.CreateElement("ProvidingPassVellenixlNumbers");//узел документов
                    // bl2 plays the same part as bl in the constructor above. The outer bl holds
                    // the match result and must not be reused here.
                    bool bl2 = false;
                    AllProvidingPassVellenixlNumber[] all = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(((ALLBaseInfoItem)obj).Id, ((ALLBaseInfoItem)con).Id, ALLICNumberType.VellenixlNumber);
                    if (all.Length != 0)
                    {
                        bl2 = true;
                        foreach (AllProvidingPassVellenixlNumber item in all)
                        {
                            AddNode(doc, node, "VellenixlNumber", item.Number, true);
                        }
                    }
                    AllProvidingPassVellenixlNumber[] all1 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(((ALLBaseInfoItem)obj).Id, ((ALLBaseInfoItem)con).Id, ALLICNumberType.Definition);
                    if (all1.Length != 0)
                    {
                        bl2 = true;
                        foreach (AllProvidingPassVellenixlNumber item in all1)
                        {
                            AddNode(doc, node, "Definition", item.Number, true);
                        }
                    }
                    AllProvidingPassVellenixlNumber[] all2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(((ALLBaseInfoItem)obj).Id, ((ALLBaseInfoItem)con).Id, ALLICNumberType.Other);
                    if (all2.Length != 0)
                    {
                        bl2 = true;
                        foreach (AllProvidingPassVellenixlNumber item in all2)
                        {
                            AddNode(doc, node, "Other", item.Number, true);
                        }
                    }
                    AllProvidingPassVellenixlNumber[] all3 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(((ALLBaseInfoItem)obj).Id, ((ALLBaseInfoItem)con).Id, ALLICNumberType.Document);
                    if (all3.Length != 0)
                    {
                        XmlNode node1 = Doc.CreateElement("Documents");
                        bool bl1 = false;

                        foreach (AllProvidingPassVellenixlNumber item in all3)
                        {
                            ALLDocInfoItem docum = ALLDocInfoItem.GetDoc(((ALLBaseInfoItem)obj.FileParent), item.Id_Doc);
                            if (docum != null)
                            {
                                // As above, a document found in the database is enough to attach
                                // ProvidingPassVellenixlNumbers.
                                bl2 = true;
                                string name = docum.doDocName;
                                if ((name == string.Empty) || (name == null)) name = "б/н";
                                string series = docum.doDocSeries;
                                if ((series == string.Empty) || (series == null)) series = "б/н";
                                string num = docum.doDocNum;
                                if ((num == string.Empty) || (num == null)) num = "б/н";
                                string issue = docum.doIssueOrgName;
                                if ((issue == string.Empty) || (issue == null)) issue = "н/н";
                                string date = string.Empty;
                                if (docum.doDocDate != DateTime.MinValue) date = docum.doDocDate.ToString("yyyy-MM-dd");
                                string startdate = string.Empty;

                                if (docum.GetStartDate() != DateTime.MinValue) startdate = docum.GetStartDate().ToString("yyyy-MM-dd");
                                string createdate = string.Empty;

                                if (docum.doDateCreate != DateTime.MinValue) createdate = docum.doDateCreate.ToString("yyyy-MM-dd");
                                string updatedate = string.Empty;

                                if (docum.doDateUpdate != DateTime.MinValue) updatedate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                                string scale = docum.doScaleDoc;

                                if ((scale == string.Empty) || (scale == null)) scale = string.Empty;

                                // Only documents ticked in frmRub are written, matched by Id, and
                                // each matching entry writes its own Document.
                                foreach (usListDocMulti doc1 in frmRub.SelectListDoc)
                                {
                                    if ((doc1.Doc != null) && (doc1.SelectUse) && (((ALLBaseInfoItem)doc1.Doc).Id == ((ALLBaseInfoItem)docum).Id))
                                    {
                                        bl1 = true;
                                        AddDocument(doc, node1, "Document", doc1.SelectItem.Code, name, series, num, date, startdate, issue, "558403170000", doc1.SelectCountPages.ToString(), doc1.SelectLink, dest, scale, createdate, updatedate, ((ALLBaseInfoItem)doc1.Doc).Id, doc1.Doc);
                                    }
                                }
                            }
                        }
                        if (bl1) node.AppendChild(node1);
                    }
                    if (bl2) Contour.AppendChild(node);


                    Node.AppendChild(Contour);
                }
            }
            //те которые изменились
            foreach (geomContourItem con in zc)
            {
                // The match is computed a second time, so that all ExistContour elements follow
                // all NewContour elements in the output.
                bool bl = false;
                foreach (geomContourItem scon in sourcezc ?? new geomContourItem[0])
                {
                    if (scon.cnNumberRecord == con.cnNumberRecord) bl = true;
                }
                if (bl == true)
                {

                    // An existing contour keeps its record number as its identifier, and its
                    // coordinates are written with objcoord as the second object and with the
                    // new-contour flag false.
                    XmlNode Contour = Doc.CreateElement("ExistContour");
                    AddAttribute(Doc, Contour, "NumberRecord", con.cnNumberRecord, false);
                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode AreaV = Doc.CreateElement("Area");
                    XmlNode AreaU = Doc.CreateElement("Unit");
                    AreaU.InnerText = "055";
                    XmlNode AreaD = Doc.CreateElement("Inaccuracy");
                    AreaV.InnerText = con.cnArea.ToString("0.00").Replace(',', '.');
                    AreaD.InnerText = con.cnInaccuracy.ToString("0.00").Replace(',', '.');
                    if (AreaD.InnerText == string.Empty)
                    {
                        MessageBox.Show("Отсутствует погрешность контура ");
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    Area.AppendChild(AreaV);
                    Area.AppendChild(AreaU);
                    Area.AppendChild(AreaD);
                    Contour.AppendChild(Area);
                    new eEntity_Spatial6(Doc, Contour, con, GUID, changeXY, true, false, obj, objcoord);

                    Node.AppendChild(Contour);
                }
            }
            //заполняем все границы для удаления
            if (sourcezc != null)
            {
                // Reverse check: a source contour counts as removed when no current contour has
                // its record number.
                foreach (geomContourItem con in sourcezc)
                {
                    bool bl = false;
                    foreach (geomContourItem scon in zc)
                    {
                        if (scon.cnNumberRecord == con.cnNumberRecord) bl = true;
                    }
                    if (bl == false)
                    {
                        // A source contour whose record number is "-" is never written for
                        // deletion.
                        if (con.cnNumberRecord != "-")
                        {
                            XmlNode Contour = Doc.CreateElement("DeleteAllBorder");
                            AddAttribute(Doc, Contour, "NumberRecord", con.cnNumberRecord, false);
                            // The old coordinates come straight from the source points, not from
                            // eEntity_Spatial6. Each point is written as OldOrdinate with two
                            // decimals and a dot as separator.
                            geomPointItem[] pnts = con.Points;
                            foreach (geomPointItem pnt in pnts)
                            {
                                XmlNode ord = Doc.CreateElement("OldOrdinate");
                                // changeXY swaps the axes: the X attribute gets pntY and the Y
                                // attribute gets pntX, matching the swap flag passed to
                                // eEntity_Spatial6 for the other contours.
                                if (changeXY)
                                {
                                    AddAttribute(Doc, ord, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, ord, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, ord, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, ord, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                }

                                // Each point keeps its own point number, so the receiver can
                                // relate old ordinates to geopoints.
                                AddAttribute(Doc, ord, "NumGeopoint", pnt.pntNum, false);
                                Contour.AppendChild(ord);
                            }
                            Node.AppendChild(Contour);
                        }
                    }
                }
            }
            // Node is attached only after all three passes, so an exception in any pass leaves
            // Parent unchanged.
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Writes every contour as "Contour". A contour found in sourcezc (by cnNumberRecord) is
        /// numbered by its record number, and any other by its view number. sourcezc must not be
        /// null, because it is walked without a null check. The part parameter is not read.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc,
            string GUID, bool changeXY, bool part, ALLObjectInfoItem obj, ALLObjectInfoItem objcoord)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem con in zc)
            {
                XmlNode Contour = Doc.CreateElement("Contour");
                bool newcontour = true;
                bool bl = false;
                // The inner loop walks all of sourcezc even after a match, so if a record number
                // is duplicated, the result is the same as with a single match.
                foreach (geomContourItem sorcon in sourcezc)
                {
                    if (sorcon.cnNumberRecord == con.cnNumberRecord) bl = true;
                }
                // bl false means the contour is new. That decides both the Number attribute and
                // the new-contour flag passed to eEntity_Spatial6.
                if (bl == false)
                {
                    AddAttribute(Doc, Contour, "Number", con.cnNumberViewParcel, false);
                    newcontour = true;
                }
                else
                {
                    AddAttribute(Doc, Contour, "Number", con.cnNumberRecord, false);
                    newcontour = false;

                }
                XmlNode Area = Doc.CreateElement("Area");
                XmlNode AreaV = Doc.CreateElement("Area");
                XmlNode AreaU = Doc.CreateElement("Unit");
                AreaU.InnerText = "055";
                XmlNode AreaD = Doc.CreateElement("Inaccuracy");
                AreaV.InnerText = con.cnArea.ToString("0.00").Replace(',', '.');
                AreaD.InnerText = con.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (AreaD.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                Area.AppendChild(AreaV);
                Area.AppendChild(AreaU);
                Area.AppendChild(AreaD);
                Contour.AppendChild(Area);
                // Border is false here, and objcoord is passed as the second object.
                new eEntity_Spatial6(Doc, Contour, con, GUID, changeXY, false, newcontour, obj, objcoord);
                Node.AppendChild(Contour);
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Same as the constructor above, except that coordinates are written through the
        /// eEntity_Spatial6 overload that takes obj and a trailing true in place of objcoord.
        /// newordinate and part are not read.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc,
       string GUID, bool changeXY, bool part, ALLObjectInfoItem obj, bool newordinate)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem con in zc)
            {
                XmlNode Contour = Doc.CreateElement("Contour");
                bool newcontour = true;
                bool bl = false;
                foreach (geomContourItem sorcon in sourcezc)
                {
                    if (sorcon.cnNumberRecord == con.cnNumberRecord) bl = true;
                }
                if (bl == false)
                {
                    AddAttribute(Doc, Contour, "Number", con.cnNumberViewParcel, false);
                    newcontour = true;
                }
                else
                {
                    AddAttribute(Doc, Contour, "Number", con.cnNumberRecord, false);
                    newcontour = false;

                }
                XmlNode Area = Doc.CreateElement("Area");
                XmlNode AreaV = Doc.CreateElement("Area");
                XmlNode AreaU = Doc.CreateElement("Unit");
                AreaU.InnerText = "055";
                XmlNode AreaD = Doc.CreateElement("Inaccuracy");
                AreaV.InnerText = con.cnArea.ToString("0.00").Replace(',', '.');
                AreaD.InnerText = con.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (AreaD.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                Area.AppendChild(AreaV);
                Area.AppendChild(AreaU);
                Area.AppendChild(AreaD);
                Contour.AppendChild(Area);
                // newcontour from the match decides the new-contour flag, as in the constructor
                // above.
                new eEntity_Spatial6(Doc, Contour, con, GUID, changeXY, false, newcontour, obj, true);
                Node.AppendChild(Contour);
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Writes only the Number attribute and the coordinates: no Area element is created, so no
        /// check on inaccuracy is made. sourcezc must not be null. part and exparcel are not read.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc,
          string GUID, bool changeXY, bool part, ALLObjectInfoItem obj, ALLObjectInfoItem objcoord, bool exparcel)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem con in zc)
            {
                XmlNode Contour = Doc.CreateElement("Contour");
                bool newcontour = true;
                bool bl = false;
                foreach (geomContourItem sorcon in sourcezc)
                {
                    if (sorcon.cnNumberRecord == con.cnNumberRecord) bl = true;
                }
                if (bl == false)
                {
                    AddAttribute(Doc, Contour, "Number", con.cnNumberViewParcel, false);
                    newcontour = true;
                }
                else
                {
                    AddAttribute(Doc, Contour, "Number", con.cnNumberRecord, false);
                    newcontour = false;

                }
                // Only the Number attribute depends on the match. The spatial builder is called
                // with border and new-contour set to false for every contour, together with
                // objcoord and a trailing true.
                new eEntity_Spatial6(Doc, Contour, con, GUID, changeXY, false, false, obj, objcoord, true);

                Node.AppendChild(Contour);
            }
            Parent.AppendChild(Node);
        }
    }
}
