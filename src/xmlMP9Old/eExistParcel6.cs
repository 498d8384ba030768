/*
 * Builds the XML element that describes one existing land parcel, either as a composite holding or
 * as a single parcel. The constructor does all the work and leaves the result in Node.
 * ALLZUName.ZK produces an ExistEZ element that wraps ExistEZParcels and, optionally,
 * ExistEZEntryParcels; any other kind produces a flat ExistParcel element. Both branches run the
 * same lookups keyed by obj.Id for prior numbers, source numbers, linked documents, inner numbers
 * and old numbers. They then write the area, sub-parcels, geometry, registry area and its
 * difference, size limits and the note, handing nested parts to eSubParcels6, eEntity_Spatial6 and
 * eContours6. AddInputData and AddSmegData each append a standalone Document element to a given
 * parent, and AddInputData also copies the attached file into dest.
 */
using alvaVel;
using kiCommonType;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace xmlMP9Old
{
    /// <summary>
    /// When the constructor returns, Node holds the finished ExistEZ or ExistParcel element. It is
    /// created in Doc but is not attached to any parent by this class, so the caller must append
    /// it.
    /// </summary>
    public class eExistParcel6 : BaseXML9
    {
        // Сведения о документе
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan,
           string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // Builds one Document element under parent. CodeDocument, Name, Series, Number and
            // IssueOrgan are always written, even when empty. Date is written only when it is
            // non-empty, and AppliedFilePDF only when link is non-empty. The children are appended
            // after the file handling, so their order does not depend on whether the copy
            // succeeds.
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;
            XmlNode xmlname = doc.CreateElement("Name");
            xmlname.InnerText = Name;
            XmlNode xmlseries = doc.CreateElement("Series");
            xmlseries.InnerText = Series;
            XmlNode Numbering = doc.CreateElement("Number");
            Numbering.InnerText = Number;
            XmlNode xmldate = doc.CreateElement("Date");
            xmldate.InnerText = Date;
            XmlNode xmlIssueOrgan = doc.CreateElement("IssueOrgan");
            xmlIssueOrgan.InnerText = IssueOrgan;
            // AppliedFilePDF gets its Kind and Name attributes only when the source file exists.
            // If link names a missing file, a message box is shown and the element is still
            // appended at the end, with no attributes.
            XmlNode xmlDocumentFile = doc.CreateElement("AppliedFilePDF");
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is the last backslash-separated segment of link, and the
                    // extension is the text after that segment's last dot. Example: link
                    // C:\in\plan.pdf with docid 42 gives the default name pfile42.pdf.
                    string[] path = link.Split('\\');
                    string[] _type = path[path.Length - 1].Split('.');
                    string filename = "pfile" + docid.ToString() + "." + _type[_type.Length - 1];
                    // When doECP is false, the original name is kept instead of the pfile form. If
                    // dest already holds a file with that name but different bytes, docid is
                    // prefixed: for docid 42 the name becomes 42_plan.pdf. If the bytes are
                    // identical, plan.pdf is kept and the existing copy is reused.
                    if (!docum.doECP)
                    {
                        filename = path[path.Length - 1];
                        if (File.Exists(dest + "\\" + filename) && !File.ReadAllBytes(dest + "\\" + filename).SequenceEqual(File.ReadAllBytes(link))) filename = docid.ToString() + "_" + filename;
                        // A detached .sig file next to the source is copied only in this branch,
                        // under the final name plus .sig, so it matches a prefixed file name.
                        if (File.Exists(link + ".sig"))
                        {
                            // A file that already exists at the destination is never overwritten,
                            // so the overwrite flag has no effect. A file with other content under
                            // the same name was given the docid prefix above.
                            if (!File.Exists(dest + "\\" + filename + ".sig")) File.Copy(link + ".sig", dest + "\\" + filename + ".sig", true);
                        }
                    }
                    // The main file is copied only when nothing with the final name exists in
                    // dest. With the pfile name, an existing pfile42.pdf is kept whatever it
                    // contains.
                    if (!File.Exists(dest + "\\" + filename)) File.Copy(link, dest + "\\" + filename, true);
                    AddAttribute(doc, xmlDocumentFile, "Kind", "01", false);
                    // Name is a relative path under the fixed Requests_GZK_Realty folder, joined
                    // with a literal backslash. It does not include dest.
                    AddAttribute(doc, xmlDocumentFile, "Name", "Requests_GZK_Realty\\" + filename, false);
                }
                else
                {
                    // No exception is raised here. Processing continues and the Document element
                    // is still built and appended to parent.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Document.AppendChild(CodeDocument);
            Document.AppendChild(xmlname);
            Document.AppendChild(xmlseries);
            Document.AppendChild(Numbering);
            if (Date != string.Empty) Document.AppendChild(xmldate);
            Document.AppendChild(xmlIssueOrgan);
            if (link != string.Empty) Document.AppendChild(xmlDocumentFile);
            parent.AppendChild(Document);
        }

        /// <summary>
        /// Uses the same Document layout as AddInputData but does no file handling. CodeDocument
        /// and Number are always written. Name, Series, Date and IssueOrgan are left out entirely
        /// when empty, whereas AddInputData writes Name, Series and IssueOrgan even when they are
        /// empty.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date,
                                string IssueOrgan, long docid, ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;
            XmlNode xmlname = doc.CreateElement("Name");
            xmlname.InnerText = Name;
            XmlNode xmlseries = doc.CreateElement("Series");
            xmlseries.InnerText = Series;
            XmlNode Numbering = doc.CreateElement("Number");
            Numbering.InnerText = Number;
            XmlNode xmldate = doc.CreateElement("Date");
            xmldate.InnerText = Date;
            XmlNode xmlIssueOrgan = doc.CreateElement("IssueOrgan");
            xmlIssueOrgan.InnerText = IssueOrgan;

            // Children go in a fixed order: CodeDocument, Name, Series, Number, Date, IssueOrgan.
            // Leaving out an empty field does not reorder the rest.
            Document.AppendChild(CodeDocument);
            if (Name != string.Empty) Document.AppendChild(xmlname);
            if (Series != string.Empty) Document.AppendChild(xmlseries);
            Document.AppendChild(Numbering);
            if (Date != string.Empty) Document.AppendChild(xmldate);
            if (IssueOrgan != string.Empty) Document.AppendChild(xmlIssueOrgan);
            parent.AppendChild(Document);
        }

        /// <summary>
        /// obj is the parcel being described, and obj.Id keys every number and document lookup.
        /// existObj, newObj and delObj are read only in the ZK branch; the other branch ignores
        /// them. frm supplies the document selection, and dest is the folder for copied
        /// attachments. Both are passed on to the helpers that write documents.
        /// </summary>
        public eExistParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY,
                             ALLObjectInfoItem[] existObj, ALLObjectInfoItem[] newObj, ALLObjectInfoItem[] delObj, xmlMP.frmRubric frm, string dest)
        {
            eCadNumPlot6 num = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
            // ALLZUName.ZK selects the composite layout. Every other value, including ZU and ZUOP,
            // takes the single-parcel else branch.
            if (obj.zuName == ALLZUName.ZK)
            {
                Doc = doc;
                // In this branch Node is the ExistEZ wrapper, and the parcel's own data goes into
                // ExistEZParcel. ExistEZParcel is appended to Node only near the end, so
                // ProvidingPassVellenixlNumbers and ObjectsRealty come before it inside ExistEZ.
                Node = Doc.CreateElement("ExistEZ");
                XmlNode ExistEZParcel = Doc.CreateElement("ExistEZParcels");
                AddAttribute(Doc, ExistEZParcel, "VellenixlNumber", obj.zuVellenixlNumber, false);
                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                VellenixlBlock.InnerText = obj.zuVellenixlBlock;
                ExistEZParcel.AppendChild(VellenixlBlock);

                // The order of the groups is fixed: prior numbers (VellenixlNumber), source
                // parcels (Definition), the source holding (Other), then Documents. The block is
                // written only if at least one group added something.
                XmlNode PassCadNums = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                bool InnNode = false;
                // 0 Номер предшествующего передаче в собственность участка
                AllProvidingPassVellenixlNumber[] PassCadNumPesh = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Gean);
                if (PassCadNumPesh.Length != 0)
                {
                    InnNode = true;
                    foreach (AllProvidingPassVellenixlNumber obj1 in PassCadNumPesh)
                    {
                        AddNode(Doc, PassCadNums, "VellenixlNumber", obj1.Number, true);
                    }
                }
                // 1 Номер исходного участка (исходных участков). Предоставляется в случае раздела, объединения участков
                AllProvidingPassVellenixlNumber[] PassCadNumRazd = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.FromSeparationOrUnion);
                if (PassCadNumRazd.Length != 0)
                {
                    InnNode = true;
                    foreach (AllProvidingPassVellenixlNumber obj1 in PassCadNumRazd)
                    {
                        AddNode(Doc, PassCadNums, "Definition", obj1.Number, true);
                    }
                }
                // 2 Номер участка – источника (Номер ЕЗ)
                AllProvidingPassVellenixlNumber[] PassCadNumIst = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.SourceParcel);
                if (PassCadNumIst.Length != 0)
                {
                    InnNode = true;
                    foreach (AllProvidingPassVellenixlNumber obj1 in PassCadNumIst)
                    {
                        AddNode(Doc, PassCadNums, "Other", obj1.Number, true);
                    }
                }
                // 3 Документ, предоставленный в соответствии с п. 3 ст. 32, п. 3 ст. 33  Федерального закона от 24.07.2007 № 221-ФЗ
                AllProvidingPassVellenixlNumber[] PassCadNumDoc = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Document);
                if (PassCadNumDoc.Length != 0)
                {
                    // Documents is nested inside ProvidingPassVellenixlNumbers, after the three
                    // number groups. It is attached only when at least one linked document is
                    // found.
                    XmlNode docs = Doc.CreateElement("Documents");
                    bool DocNodeIn = false;
                    foreach (AllProvidingPassVellenixlNumber obj1 in PassCadNumDoc)
                    {
                        // The document is looked up by the linked Id_Doc within obj.FileParent. A
                        // link whose document is not found is skipped without any message.
                        ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, obj1.Id_Doc);
                        if (doc1 != null)
                        {
                            // Both flags become true as soon as the document is found, before the
                            // form selection is checked. Whether they are set therefore does not
                            // depend on AddDocument being called for it.
                            DocNodeIn = true;
                            InnNode = true;
                            string NAME = doc1.doDocName;
                            // An empty or null name, series or number falls back to б/н, and an
                            // empty issuing body to н/н. As a result, the values passed to
                            // AddDocument are never empty.
                            if (NAME == string.Empty || NAME == null) NAME = "б/н";
                            string Series = doc1.doDocSeries;
                            if (Series == string.Empty || Series == null) Series = "б/н";
                            string NOMER = doc1.doDocNum;
                            if (NOMER == string.Empty || NOMER == null) NOMER = "б/н";
                            string ORGKEM = doc1.doIssueOrgName;
                            if (ORGKEM == string.Empty || ORGKEM == null) ORGKEM = "н/н";
                            string DATE = string.Empty;
                            // DateTime.MinValue marks an unset date and becomes an empty string.
                            // Any other date is formatted as yyyy-MM-dd. The same rule applies to
                            // the start, creation and update dates below.
                            if (doc1.doDocDate != DateTime.MinValue) DATE = doc1.doDocDate.ToString("yyyy-MM-dd");
                            string startdate = string.Empty;
                            if (doc1.GetStartDate() != DateTime.MinValue) startdate = doc1.GetStartDate().ToString("yyyy-MM-dd");
                            string datecreate1 = string.Empty;
                            if (doc1.doDateCreate != DateTime.MinValue) datecreate1 = doc1.doDateCreate.ToString("yyyy-MM-dd");
                            string dateupdate1 = string.Empty;
                            if (doc1.doDateUpdate != DateTime.MinValue) dateupdate1 = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                            string scale = doc1.doScaleDoc;
                            // This only turns a null scale into an empty string; a non-empty scale
                            // passes through unchanged.
                            if (scale == string.Empty || scale == null) scale = string.Empty;
                            // A document is written only if a form entry with a non-null Doc is
                            // marked SelectUse and has the same Id. If several such entries match,
                            // it is written once per entry. The code, page count and file link
                            // come from the form entry; name, series, number, date and issuing
                            // body come from doc1.
                            foreach (usListDocMulti usl in frm.SelectListDoc)
                            {
                                if (usl.Doc != null)
                                {
                                    if (usl.SelectUse && usl.Doc.Id == doc1.Id)
                                    {
                                        // Receives the parameter doc rather than Doc; they are the
                                        // same document, because Doc was assigned from doc at the
                                        // start of this branch.
                                        AddDocument(doc,
                                                    docs, "Document", usl.SelectItem.Code,
                                                    NAME, Series, NOMER, DATE, startdate, ORGKEM, "558403170000", usl.SelectCountPages.ToString(), usl.SelectLink, dest, scale, datecreate1, dateupdate1, usl.Doc.Id, usl.Doc);
                                    }
                                }
                            }
                        }
                    }
                    if (DocNodeIn) PassCadNums.AppendChild(docs);
                }
                if (InnNode) Node.AppendChild(PassCadNums);
                XmlNode ObjectsRealty = Doc.CreateElement("ObjectsRealty");
                bool In1Node = false;
                bool In2Node = false;
                // 0 Номер исходного ОКС (исходных ОКС)
                AllInnerVellenixlNumber[] OldObj = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.Undefined);
                // Each inner vellenixl number gets its own ObjectRealty element, whereas all old
                // numbers share one ObjectRealty holding a single OldNumbers list.
                if (OldObj.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber obj1 in OldObj)
                    {
                        In1Node = true;
                        XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                        XmlNode InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                        XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        VellenixlNumber.InnerText = obj1.VellenixlNumber;
                        InnerVellenixlNumbers.AppendChild(VellenixlNumber);
                        ObjectRealty.AppendChild(InnerVellenixlNumbers);
                        ObjectsRealty.AppendChild(ObjectRealty);
                    }
                }
                AllOldNumber[] OldNum = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.CadastrovieNomeraInventar);
                if (OldNum.Length != 0)
                {
                    XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                    XmlNode OldNumbers = Doc.CreateElement("OldNumbers");

                    foreach (AllOldNumber obj1 in OldNum)
                    {
                        In2Node = true;
                        XmlNode OldNumber = Doc.CreateElement("OldNumber");
                        // Type and Number are written as attributes of each OldNumber, in that
                        // order, one OldNumber per lookup entry.
                        AddAttribute(Doc, OldNumber, "Type", obj1.Type_Number, true);
                        AddAttribute(Doc, OldNumber, "Number", obj1.Number, true);
                        OldNumbers.AppendChild(OldNumber);
                    }
                    ObjectRealty.AppendChild(OldNumbers);
                    ObjectsRealty.AppendChild(ObjectRealty);
                }
                // ObjectsRealty is attached only when either list produced an element. If both
                // lookups are empty, it is left out entirely.
                if (In2Node || In1Node)
                {
                    Node.AppendChild(ObjectsRealty);
                }
                XmlNode Area = Doc.CreateElement("Area");
                // The outer Area is a container, and the inner element, also named Area, holds the
                // value. Commas become dots, so an adjusted area of 1234,5 is written as 1234.5.
                XmlNode AreaValue = Doc.CreateElement("Area");
                AreaValue.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode UnitSquare = Doc.CreateElement("Unit");
                // Every Area, MinArea and MaxArea in this file uses this same fixed unit code.
                UnitSquare.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                // The inaccuracy is mandatory. The check runs before anything is appended to Area.
                // The ArgumentException ends the constructor and leaves Node partly filled with
                // the parts already appended.
                if (Inaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // An empty adjusted area leaves out the value element but keeps Unit, so Area can
                // end up holding only Unit, Inaccuracy and Formula.
                if (AreaValue.InnerText != string.Empty) Area.AppendChild(AreaValue);
                Area.AppendChild(UnitSquare);
                if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);

                XmlNode Formula = Doc.CreateElement("Formula");
                // Formula is appended even when zuFormula is empty. In ExistEZEntryParcel further
                // down, an empty formula is dropped instead.
                Formula.InnerText = obj.zuFormula;
                Area.AppendChild(Formula);

                ExistEZParcel.AppendChild(Area);
                // eSubParcels6 is given ExistEZParcel as its parent and is constructed after Area
                // is appended and before CompositionEZ.
                eSubParcels6 con = new eSubParcels6(Doc, ExistEZParcel, obj, CoordSys_GUID, changeXY, frm, dest);
                // CompositionEZ is always appended to ExistEZParcel. When newObj and delObj are
                // both empty, it has no children.
                XmlNode CompositionEZ = Doc.CreateElement("CompositionEZ");
                if (newObj.Length != 0)
                {
                    XmlNode InsertEntryParcels = Doc.CreateElement("InsertEntryParcels");
                    // Two passes over newObj put every existing entry before every new one. A
                    // number counts as new when its uppercase form contains ЗУ, so a lowercase зу
                    // also matches. Example: :12, :ЗУ1, :15 yields ExistEntryParcel :12, then
                    // ExistEntryParcel :15, then NewEntryParcel :ЗУ1.
                    foreach (ALLObjectInfoItem obj2 in newObj)
                    {
                        if (!obj2.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode InsertEntryParcel = Doc.CreateElement("InsertEntryParcel");
                            XmlNode ExistEntryParcel = Doc.CreateElement("ExistEntryParcel");
                            AddAttribute(Doc, ExistEntryParcel, "VellenixlNumber", obj2.zuVellenixlNumber, false);
                            InsertEntryParcel.AppendChild(ExistEntryParcel);
                            InsertEntryParcels.AppendChild(InsertEntryParcel);
                        }
                    }
                    foreach (ALLObjectInfoItem obj2 in newObj)
                    {
                        if (obj2.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode InsertEntryParcel = Doc.CreateElement("InsertEntryParcel");
                            XmlNode NewEntryParcel = Doc.CreateElement("NewEntryParcel");
                            // Name is 03 for a ZU object and 04 for any other zuName. The number
                            // is stored in the Definition attribute, not in VellenixlNumber.
                            AddAttribute(Doc, NewEntryParcel, "Name", obj2.zuName == ALLZUName.ZU ? "03" : "04", false);
                            AddAttribute(Doc, NewEntryParcel, "Definition", obj2.zuVellenixlNumber, false);
                            XmlNode VellenixlBlock1 = Doc.CreateElement("VellenixlBlock");
                            VellenixlBlock1.InnerText = obj2.zuVellenixlBlock;
                            NewEntryParcel.AppendChild(VellenixlBlock1);
                            XmlNode Area1 = Doc.CreateElement("Area");
                            XmlNode AreaValue1 = Doc.CreateElement("Area");
                            AreaValue1.InnerText = obj2.zuAdjustSquareStr.Replace(',', '.');
                            XmlNode UnitSquare1 = Doc.CreateElement("Unit");
                            UnitSquare1.InnerText = "055";
                            XmlNode Inaccuracy1 = Doc.CreateElement("Inaccuracy");
                            Inaccuracy1.InnerText = obj2.zuErrorSquareStr.Replace(',', '.');
                            // New entries follow the same mandatory-inaccuracy rule as the holding
                            // itself: a single new entry without it aborts the whole package.
                            if (Inaccuracy1.InnerText == string.Empty)
                            {
                                MessageBox.Show("Отсутствует погрешность участка - " + obj2.zuVellenixlNumber);
                                throw new ArgumentException("Формирование пакета прервано.");
                            }
                            if (AreaValue1.InnerText != string.Empty) Area1.AppendChild(AreaValue1);
                            Area1.AppendChild(UnitSquare1);
                            if (Inaccuracy1.InnerText != string.Empty) Area1.AppendChild(Inaccuracy1);
                            NewEntryParcel.AppendChild(Area1);

                            // New entries use the nine-argument eEntity_Spatial6 call with three
                            // true flags. Existing entries further down use the eight-argument
                            // call ending with true, false.
                            new eEntity_Spatial6(Doc, NewEntryParcel, obj2, null, CoordSys_GUID, changeXY, true, true, true);

                            InsertEntryParcel.AppendChild(NewEntryParcel);
                            InsertEntryParcels.AppendChild(InsertEntryParcel);
                        }
                    }
                    CompositionEZ.AppendChild(InsertEntryParcels);
                }
                if (delObj.Length != 0)
                {
                    // Each removed part is written only as a reference by its number, with no area
                    // or geometry.
                    XmlNode DeleteEntryParcels = Doc.CreateElement("DeleteEntryParcels");
                    foreach (ALLObjectInfoItem obj2 in delObj)
                    {
                        XmlNode DeleteEntryParcel = Doc.CreateElement("DeleteEntryParcel");
                        AddAttribute(Doc, DeleteEntryParcel, "VellenixlNumber", obj2.zuVellenixlNumber, false);
                        DeleteEntryParcels.AppendChild(DeleteEntryParcel);
                    }
                    CompositionEZ.AppendChild(DeleteEntryParcels);
                }
                ExistEZParcel.AppendChild(CompositionEZ);

                XmlNode AreaInGKN = Doc.CreateElement("AreaInGKN");
                // GetObjectByCadNum is called with true and is expected to return the registry
                // copy of this same parcel. If it returns null, AreaInGKN stays empty. Its area is
                // reused below for DeltaArea.
                ALLObjectInfoItem objInGKN = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                // The registry copy's zuSquareStr is taken as text, unchanged, without the
                // comma-to-dot replacement used for Area.
                if (objInGKN != null) AreaInGKN.InnerText = objInGKN.zuSquareStr;
                if (AreaInGKN.InnerText != string.Empty) ExistEZParcel.AppendChild(AreaInGKN);
                XmlNode DeltaArea = Doc.CreateElement("DeltaArea");
                // Example: a registry area of 1497.6 and a surveyed zuSquareStr of 1500 give an
                // absolute difference of 2.4, written as 2. The surveyed side uses zuSquareStr,
                // not the adjusted area written under Area.
                if (AreaInGKN.InnerText != string.Empty)
                {
                    double inGKN = Convert.ToDouble(AreaInGKN.InnerText);
                    double inMP = Convert.ToDouble(obj.zuSquareStr);
                    DeltaArea.InnerText = Math.Abs(inMP - inGKN).ToString("0");
                }
                if (DeltaArea.InnerText != string.Empty) ExistEZParcel.AppendChild(DeltaArea);
                XmlNode MinArea = Doc.CreateElement("MinArea");
                XmlNode MinAreaValue = Doc.CreateElement("Area");
                // double.MinValue marks an unset size. MinArea and MaxArea are always built, but
                // they are attached only when the size is set. The size is written rounded to a
                // whole number, so 600.4 becomes 600.
                MinAreaValue.InnerText = obj.zuMinSize.ToString("0");
                XmlNode MinAreaUnit = Doc.CreateElement("Unit");
                MinAreaUnit.InnerText = "055";
                MinArea.AppendChild(MinAreaValue);
                MinArea.AppendChild(MinAreaUnit);
                if (obj.zuMinSize != double.MinValue) ExistEZParcel.AppendChild(MinArea);
                XmlNode MaxArea = Doc.CreateElement("MaxArea");
                XmlNode MaxAreaValue = Doc.CreateElement("Area");
                MaxAreaValue.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode MaxAreaUnit = Doc.CreateElement("Unit");
                MaxAreaUnit.InnerText = "055";
                MaxArea.AppendChild(MaxAreaValue);
                MaxArea.AppendChild(MaxAreaUnit);
                if (obj.zuMaxSize != double.MinValue) ExistEZParcel.AppendChild(MaxArea);
                XmlNode Note = Doc.CreateElement("Note");
                string s = obj.zuNoteTXT;
                Note.InnerText = s;
                // Note is dropped only when the text equals the empty string.
                if (s != string.Empty) ExistEZParcel.AppendChild(Note);

                // ExistEZParcel goes into ExistEZ after any ProvidingPassVellenixlNumbers and
                // ObjectsRealty already placed there.
                Node.AppendChild(ExistEZParcel);

                // Each existObj item becomes a full ExistEZEntryParcel with its own area, geometry
                // and note, listed after ExistEZParcels. Nothing is written when existObj is
                // empty.
                if (existObj.Length != 0)
                {
                    XmlNode ExistEZEntryParcels = Doc.CreateElement("ExistEZEntryParcels");
                    foreach (ALLObjectInfoItem obj1 in existObj)
                    {
                        XmlNode ExistEZEntryParcel = Doc.CreateElement("ExistEZEntryParcel");
                        AddAttribute(Doc, ExistEZEntryParcel, "VellenixlNumber", obj1.zuVellenixlNumber, false);
                        XmlNode Area1 = Doc.CreateElement("Area");
                        XmlNode AreaValue = Doc.CreateElement("Area");
                        AreaValue.InnerText = obj1.zuAdjustSquareStr.Replace(',', '.');
                        XmlNode UnitSquare = Doc.CreateElement("Unit");
                        UnitSquare.InnerText = "055";
                        XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                        Inaccuracy.InnerText = obj1.zuErrorSquareStr.Replace(',', '.');
                        // One entry without an inaccuracy aborts the whole package, as with the
                        // holding and its new parts.
                        if (Inaccuracy.InnerText == string.Empty)
                        {
                            MessageBox.Show("Отсутствует погрешность участка - " + obj1.zuVellenixlNumber);
                            throw new ArgumentException("Формирование пакета прервано.");
                        }
                        if (AreaValue.InnerText != string.Empty) Area1.AppendChild(AreaValue);
                        Area1.AppendChild(UnitSquare);
                        if (Inaccuracy.InnerText != string.Empty) Area1.AppendChild(Inaccuracy);
                        XmlNode Formula = Doc.CreateElement("Formula");
                        Formula.InnerText = obj1.zuFormula;
                        // Here Formula is optional, unlike the holding's own Area, which always
                        // carries Formula.
                        if (Formula.InnerText != string.Empty)
                            Area1.AppendChild(Formula);
                        ExistEZEntryParcel.AppendChild(Area1);
                        // Geometry is added after Area and before Note, which fixes the child
                        // order of each entry.
                        new eEntity_Spatial6(Doc, ExistEZEntryParcel, obj1, null, CoordSys_GUID, changeXY, true, false);
                        XmlNode Note1 = Doc.CreateElement("Note");
                        string s1 = obj1.zuNoteTXT;
                        Note1.InnerText = s1;
                        if (s1 != string.Empty) ExistEZEntryParcel.AppendChild(Note1);

                        ExistEZEntryParcels.AppendChild(ExistEZEntryParcel);
                    }
                    Node.AppendChild(ExistEZEntryParcels);
                }
            }
            else
            {
                // Here Node itself is ExistParcel, and every part is appended directly to it,
                // including prior numbers and ObjectsRealty. The parcel number is an attribute on
                // Node rather than on a child element.
                Doc = doc;
                Node = Doc.CreateElement("ExistParcel");
                geomContourItem[] Cont = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ZU, obj.zuVellenixlNumber);

                AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                VellenixlBlock.InnerText = obj.zuVellenixlBlock;
                Node.AppendChild(VellenixlBlock);

                // The four lookups, the Documents handling and the flag rules below follow the
                // composite branch, but the result is attached directly to ExistParcel.
                XmlNode PassCadNums = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                bool InnNode = false;
                // 0 Номер предшествующего передаче в собственность участка
                AllProvidingPassVellenixlNumber[] PassCadNumPesh = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Gean);
                if (PassCadNumPesh.Length != 0)
                {
                    InnNode = true;
                    foreach (AllProvidingPassVellenixlNumber obj1 in PassCadNumPesh)
                    {
                        AddNode(Doc, PassCadNums, "VellenixlNumber", obj1.Number, true);
                    }
                }
                // 1 Номер исходного участка (исходных участков). Предоставляется в случае раздела, объединения участков
                AllProvidingPassVellenixlNumber[] PassCadNumRazd = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.FromSeparationOrUnion);
                if (PassCadNumRazd.Length != 0)
                {
                    InnNode = true;
                    foreach (AllProvidingPassVellenixlNumber obj1 in PassCadNumRazd)
                    {
                        AddNode(Doc, PassCadNums, "Definition", obj1.Number, true);
                    }
                }
                // 2 Номер участка – источника (Номер ЕЗ)
                AllProvidingPassVellenixlNumber[] PassCadNumIst = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.SourceParcel);
                if (PassCadNumIst.Length != 0)
                {
                    InnNode = true;
                    foreach (AllProvidingPassVellenixlNumber obj1 in PassCadNumIst)
                    {
                        AddNode(Doc, PassCadNums, "Other", obj1.Number, true);
                    }
                }
                // 3 Документ, предоставленный в соответствии с п. 3 ст. 32, п. 3 ст. 33  Федерального закона от 24.07.2007 № 221-ФЗ
                AllProvidingPassVellenixlNumber[] PassCadNumDoc = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Document);
                // As in the composite branch, only documents that are found and selected in the
                // form reach AddDocument.
                if (PassCadNumDoc.Length != 0)
                {
                    XmlNode docs = Doc.CreateElement("Documents");
                    bool DocNodeIn = false;
                    foreach (AllProvidingPassVellenixlNumber obj1 in PassCadNumDoc)
                    {
                        ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, obj1.Id_Doc);
                        if (doc1 != null)
                        {
                            DocNodeIn = true;
                            InnNode = true;
                            string NAME = doc1.doDocName;
                            if (NAME == string.Empty || NAME == null) NAME = "б/н";
                            string Series = doc1.doDocSeries;
                            if (Series == string.Empty || Series == null) Series = "б/н";
                            string NOMER = doc1.doDocNum;
                            if (NOMER == string.Empty || NOMER == null) NOMER = "б/н";
                            string ORGKEM = doc1.doIssueOrgName;
                            if (ORGKEM == string.Empty || ORGKEM == null) ORGKEM = "н/н";
                            string DATE = string.Empty;
                            if (doc1.doDocDate != DateTime.MinValue) DATE = doc1.doDocDate.ToString("yyyy-MM-dd");
                            string startdate = string.Empty;
                            if (doc1.GetStartDate() != DateTime.MinValue) startdate = doc1.GetStartDate().ToString("yyyy-MM-dd");
                            string datecreate1 = string.Empty;
                            if (doc1.doDateCreate != DateTime.MinValue) datecreate1 = doc1.doDateCreate.ToString("yyyy-MM-dd");
                            string dateupdate1 = string.Empty;
                            if (doc1.doDateUpdate != DateTime.MinValue) dateupdate1 = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                            string scale = doc1.doScaleDoc;
                            if (scale == string.Empty || scale == null) scale = string.Empty;
                            foreach (usListDocMulti usl in frm.SelectListDoc)
                            {
                                if (usl.Doc != null)
                                {
                                    if (usl.SelectUse && usl.Doc.Id == doc1.Id)
                                    {
                                        AddDocument(doc,
                                                    docs, "Document", usl.SelectItem.Code,
                                                    NAME, Series, NOMER, DATE, startdate, ORGKEM, "558403170000", usl.SelectCountPages.ToString(), usl.SelectLink, dest, scale, datecreate1, dateupdate1, usl.Doc.Id, usl.Doc);
                                    }
                                }
                            }
                        }
                    }
                    if (DocNodeIn) PassCadNums.AppendChild(docs);
                }
                if (InnNode) Node.AppendChild(PassCadNums);
                XmlNode ObjectsRealty = Doc.CreateElement("ObjectsRealty");
                bool In1Node = false;
                bool In2Node = false;
                // 0 Номер исходного ОКС (исходных ОКС)
                AllInnerVellenixlNumber[] OldObj = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.Undefined);
                // Each inner number gets its own ObjectRealty element, while all old numbers below
                // share one.
                if (OldObj.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber obj1 in OldObj)
                    {
                        In1Node = true;
                        XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                        XmlNode InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                        XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        VellenixlNumber.InnerText = obj1.VellenixlNumber;
                        InnerVellenixlNumbers.AppendChild(VellenixlNumber);
                        ObjectRealty.AppendChild(InnerVellenixlNumbers);
                        ObjectsRealty.AppendChild(ObjectRealty);
                    }
                }
                AllOldNumber[] OldNum = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.CadastrovieNomeraInventar);
                if (OldNum.Length != 0)
                {
                    XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                    XmlNode OldNumbers = Doc.CreateElement("OldNumbers");

                    foreach (AllOldNumber obj1 in OldNum)
                    {
                        In2Node = true;
                        XmlNode OldNumber = Doc.CreateElement("OldNumber");
                        AddAttribute(Doc, OldNumber, "Type", obj1.Type_Number, true);
                        AddAttribute(Doc, OldNumber, "Number", obj1.Number, true);
                        OldNumbers.AppendChild(OldNumber);
                    }
                    ObjectRealty.AppendChild(OldNumbers);
                    ObjectsRealty.AppendChild(ObjectRealty);
                }
                // ObjectsRealty is attached only when either list produced an element.
                if (In2Node || In1Node)
                {
                    Node.AppendChild(ObjectsRealty);
                }
                // The Area layout and the mandatory-inaccuracy rule match the composite branch,
                // but here Area sits directly under ExistParcel.
                XmlNode Area = Doc.CreateElement("Area");
                XmlNode AreaValue = Doc.CreateElement("Area");
                AreaValue.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode UnitSquare = Doc.CreateElement("Unit");
                UnitSquare.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                if (Inaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                if (AreaValue.InnerText != string.Empty) Area.AppendChild(AreaValue);
                Area.AppendChild(UnitSquare);
                if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);

                XmlNode Formula = Doc.CreateElement("Formula");
                Formula.InnerText = obj.zuFormula;
                Area.AppendChild(Formula);

                Node.AppendChild(Area);
                // eSubParcels6 is given Node as its parent and is constructed after Area and
                // before the geometry.
                eSubParcels6 con = new eSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frm, dest);
                geomContourItem[] Cont1 = (obj.zuName == ALLZUName.ZK) ? geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ZU, obj.zuVellenixlNumber) : geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ZU, obj.zuVellenixlNumber);
                // obj2 is the registry copy of the parcel, and its contours are passed as Cont2 so
                // that eContours6 receives both the registry contour set and the surveyed one. If
                // obj2 is null, Cont2 stays null and AreaInGKN further down stays empty.
                ALLObjectInfoItem obj2 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                geomContourItem[] Cont2 = null;
                if (obj2 != null)
                {
                    Cont2 = geomContourItem.GetContourList(obj2.Id, geomContourTypeObject.ZU, obj2.zuVellenixlNumber);
                }

                // More than one contour, or a ZUOP object, writes the multi-contour form through
                // eContours6, passing obj twice and the registry contours Cont2. Otherwise a
                // single eEntity_Spatial6 is written. Example: a ZU parcel with two contours goes
                // to eContours6, and one with a single contour goes to eEntity_Spatial6.
                if (Cont1.Length > 1 || obj.zuName == ALLZUName.ZUOP)
                    new eContours6(Doc, Node, Cont1, Cont2, CoordSys_GUID, changeXY, obj, obj, frm, dest);
                else
                    new eEntity_Spatial6(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, false);

                // Сведения об изменениях
                XmlNode AreaInGKN = Doc.CreateElement("AreaInGKN");
                // Reuses obj2, fetched earlier for Cont2, instead of looking the parcel up a
                // second time.
                if (obj2 != null) AreaInGKN.InnerText = obj2.zuSquareStr;
                if (AreaInGKN.InnerText != string.Empty) Node.AppendChild(AreaInGKN);
                XmlNode DeltaArea = Doc.CreateElement("DeltaArea");
                // In the single-parcel branch both areas are parsed as double, as in the composite
                // branch, and DeltaArea is skipped when the registry area is empty. Parsing uses
                // the current culture, unlike the Area text above, where commas are replaced with
                // dots.
                if (AreaInGKN.InnerText != string.Empty)
                {
                    double inGKN = Convert.ToDouble(AreaInGKN.InnerText);
                    double inMP = Convert.ToDouble(obj.zuSquareStr);
                    DeltaArea.InnerText = Math.Abs(inMP - inGKN).ToString("0");
                }
                if (DeltaArea.InnerText != string.Empty) Node.AppendChild(DeltaArea);
                // The same rules as the composite branch apply: a size of double.MinValue leaves
                // out the element, and any other size is written rounded to a whole number.
                XmlNode MinArea = Doc.CreateElement("MinArea");
                XmlNode MinAreaValue = Doc.CreateElement("Area");
                MinAreaValue.InnerText = obj.zuMinSize.ToString("0");
                XmlNode MinAreaUnit = Doc.CreateElement("Unit");
                MinAreaUnit.InnerText = "055";
                MinArea.AppendChild(MinAreaValue);
                MinArea.AppendChild(MinAreaUnit);
                if (obj.zuMinSize != double.MinValue) Node.AppendChild(MinArea);
                XmlNode MaxArea = Doc.CreateElement("MaxArea");
                XmlNode MaxAreaValue = Doc.CreateElement("Area");
                MaxAreaValue.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode MaxAreaUnit = Doc.CreateElement("Unit");
                MaxAreaUnit.InnerText = "055";
                MaxArea.AppendChild(MaxAreaValue);
                MaxArea.AppendChild(MaxAreaUnit);
                if (obj.zuMaxSize != double.MinValue) Node.AppendChild(MaxArea);
                XmlNode Note = Doc.CreateElement("Note");
                string s = obj.zuNoteTXT;
                Note.InnerText = s;
                // Note is the last child of ExistParcel. Node is not attached to any parent here.
                if (s != string.Empty) Node.AppendChild(Note);

            }
        }
    }
}
