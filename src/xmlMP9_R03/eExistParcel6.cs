/*
 * Builds the XML description of one existing land parcel for a submission package, writing into a
 * caller-supplied XmlDocument from the parcel object, its linked numbers, its documents and its
 * area records. The constructor picks one of two shapes: an ExistEZ root with an ExistEZParcels
 * child, composition lists and entry parcels when zuName is _NedraEZ, or otherwise a flat
 * ExistParcel root that also carries the parcel's own geometry. Both shapes append their parts in
 * a fixed order, and that order fixes the element order in the output. AddInputData and
 * AddSmegData each build one Document element under a given parent; the first also copies an
 * attached file into the package folder dest. A parcel with no area tolerance stops the whole
 * build with a message box and an ArgumentException.
 */
using System;
using System.Linq;
using System.Xml;
using kiCommonType;
using System.Windows.Forms;
using System.IO;
namespace xmlMP9_R03
{
    /// <summary>
    /// Doc and Node are not declared in this class. The constructor assigns both before building
    /// anything, and every element below is created through Doc.
    /// </summary>
    public class eExistParcel6 : BaseXML9
    {
        /// <summary>
        /// Appends one Document element to parent. It holds code, name, series, number, an optional
        /// date and the issuing organ, plus an AppliedFilePDF element when link is non-empty. That
        /// element names a copy of the linked file placed under dest. All children are created
        /// first and appended at the end, so their order stays the same whatever the input.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {

            XmlNode Node = doc.CreateElement("Document");

            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;
            XmlNode Name1 = doc.CreateElement("Name");
            Name1.InnerText = Name;

            XmlNode Series1 = doc.CreateElement("Series");
            Series1.InnerText = Series;
            XmlNode Number1 = doc.CreateElement("Number");
            Number1.InnerText = Number;

            XmlNode Date1 = doc.CreateElement("Date");
            Date1.InnerText = Date;
            XmlNode IssueOrgan1 = doc.CreateElement("IssueOrgan");
            IssueOrgan1.InnerText = IssueOrgan;

            // Created even when there is no file; it is appended at the end only when link is
            // non-empty.
            XmlNode AppliedFilePDF = doc.CreateElement("AppliedFilePDF");

            // An empty link means no attached file, so no copy is made and no AppliedFilePDF is
            // written.
            if (link != String.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is the text after the last backslash, and the extension is the
                    // text after its last dot. For link docs\plan.pdf and docid 42 the default
                    // name is pfile42.pdf. A name with no dot, such as scan, gives pfile42.scan.
                    string[] pathsplit = link.Split('\\');
                    string[] extsplit = pathsplit[pathsplit.Length - 1].Split('.');
                    string newfilename = "pfile" + docid.ToString() + "." + extsplit[extsplit.Length - 1];
                    // When doECP is false, the original file name replaces the docid-based one and
                    // a sibling .sig file is carried along. When doECP is true, the pfile name
                    // stands and no .sig is copied.
                    if (!docum.doECP)
                    {
                        newfilename = pathsplit[pathsplit.Length - 1];
                        // A clash with a file of different bytes in dest gets the document id as a
                        // prefix, so plan.pdf becomes 42_plan.pdf. A file with identical bytes
                        // keeps its name and is not copied again below. Both files are read fully
                        // into memory for the comparison.
                        if (File.Exists(dest + "\\" + newfilename) && !File.ReadAllBytes(dest + "\\" + newfilename).SequenceEqual(File.ReadAllBytes(link))) newfilename = docid.ToString() + "_" + newfilename;
                        if (File.Exists(link + ".sig")) // добвляем сигнатуру если есть от печатной формы или от шаблона
                        {
                            // An existing .sig in dest is never overwritten, so the first copy
                            // wins when several documents share a file of the same content.
                            if (!File.Exists(dest + "\\" + newfilename + ".sig")) File.Copy(link + ".sig", dest + "\\" + newfilename + ".sig", true);
                        }                        
                    }
                    // The file is copied only when dest does not already hold that name. A
                    // document used by several parcels is therefore copied once, and a different
                    // file with the same name was given the document id as a prefix above.
                    if (!File.Exists(dest + "\\" + newfilename)) File.Copy(link, dest + "\\" + newfilename, true);
                    // Kind is fixed at 01. Name is the copied file's path relative to the package,
                    // under Requests_GZK_Realty, with a backslash separator.
                    AddAttribute(doc, AppliedFilePDF, "Kind", "01", false);
                    AddAttribute(doc, AppliedFilePDF, "Name", "Requests_GZK_Realty\\" + newfilename, false);
                }
                else
                {
                    // A missing file is reported to the user but does not stop the build; the
                    // method goes on to write the other elements.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Node.AppendChild(CodeDocument);
            Node.AppendChild(Name1);
            Node.AppendChild(Series1);
            Node.AppendChild(Number1);
            // Date is left out when empty, while CodeDocument, Name, Series, Number and IssueOrgan
            // are written even when their text is empty.
            if (Date != String.Empty) Node.AppendChild(Date1);
            Node.AppendChild(IssueOrgan1);
            // The test is on link alone, not on whether the file was found.
            if (link != String.Empty) Node.AppendChild(AppliedFilePDF);
            // The Document element joins parent only after all its children are in place.
            parent.AppendChild(Node);
        }
        /// <summary>
        /// Appends a shorter Document element to parent with no file handling. CodeDocument and
        /// Number are always written; Name, Series, Date and IssueOrgan appear only when non-empty.
        /// For example, with Series and Date empty, the element holds CodeDocument, Name, Number
        /// and IssueOrgan in that order.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan,long docid,ALLDocInfoItem docum)
        {

            XmlNode Node = doc.CreateElement("Document");

            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;
            XmlNode Name1 = doc.CreateElement("Name");
            Name1.InnerText = Name;

            XmlNode Series1 = doc.CreateElement("Series");
            Series1.InnerText = Series;
            XmlNode Number1 = doc.CreateElement("Number");
            Number1.InnerText = Number;

            XmlNode Date1 = doc.CreateElement("Date");
            Date1.InnerText = Date;
            XmlNode IssueOrgan1 = doc.CreateElement("IssueOrgan");
            IssueOrgan1.InnerText = IssueOrgan;

            Node.AppendChild(CodeDocument);
            if (Name != string.Empty) Node.AppendChild(Name1);
            if (Series != string.Empty)  Node.AppendChild(Series1);
            Node.AppendChild(Number1);
            
            if (Date != String.Empty) Node.AppendChild(Date1);
            if (IssueOrgan != string.Empty) Node.AppendChild(IssueOrgan1);
            parent.AppendChild(Node);
        }
        /// <summary>
        /// Builds this.Node for the parcel obj. existObj, newObj and delObj are read only in the
        /// ExistEZ form, where they feed ExistEZEntryParcels, InsertEntryParcels and
        /// DeleteEntryParcels respectively. frm supplies the user's ticked document list, and dest
        /// is the folder handed on for attached files. The build aborts with an ArgumentException,
        /// after a message box, when the parcel or any entry parcel whose Area is written lacks a
        /// tolerance.
        /// </summary>
        public eExistParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, ALLObjectInfoItem[] existObj, ALLObjectInfoItem[] newObj, ALLObjectInfoItem[] delObj, xmlMP.frmRubric frm, string dest)
        {
            eCadNumPlot6 ParcelItem = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
            // Only _NedraEZ takes the ExistEZ form. Any other zuName, MultiContour included, gets
            // the flat ExistParcel form in the else branch.
            if (obj.zuName == ALLZUName._NedraEZ)
            {
                // Doc must be set before the first CreateElement call below, and Node before
                // anything is appended to it.
                Doc = doc;
                this.Node = Doc.CreateElement("ExistEZ");
                // ExistEZParcels collects the unit's own data. It is appended to Node only near
                // the end, once all its children are in place.
                XmlNode ExistEZParcels = Doc.CreateElement("ExistEZParcels");

                AddAttribute(Doc, ExistEZParcels, "VellenixlNumber", obj.zuVellenixlNumber, false);

                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                VellenixlBlock.InnerText = obj.zuVellenixlBlock;
                ExistEZParcels.AppendChild(VellenixlBlock);

                XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                // ProvidingPassVellenixlNumbers is attached only when at least one old,
                // conditional or other number, or at least one document, was found. This avoids
                // emitting an empty element.
                bool change = false;
                // выбираем старые номера
                AllProvidingPassVellenixlNumber[] passs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType._OldNumer);
                if (passs.Length != 0)
                {
                    change = true;
                    foreach (AllProvidingPassVellenixlNumber pas in passs)
                    {
                        // Each old number becomes a VellenixlNumber child. The later queries add
                        // Definition and then Other children, so the children follow the query
                        // order rather than any order inside the data.
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", pas.Number, true);
                    }
                }
                // выбираем условные номера
                passs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType._UsingNumber);
                if (passs.Length != 0)
                {
                    change = true;
                    foreach (AllProvidingPassVellenixlNumber pas in passs)
                    {
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", pas.Number, true);
                    }
                }
                // выбираем иные
                passs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType._OtherNumber);
                if (passs.Length != 0)
                {
                    change = true;
                    foreach (AllProvidingPassVellenixlNumber pas in passs)
                    {
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", pas.Number, true);
                    }
                }

                // выбираем документы
                passs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType._Doc);
                if (passs.Length != 0)
                {
                    // Documents is filled only from document records that the user also ticked in
                    // frm.SelectListDoc.
                    XmlNode Documents = Doc.CreateElement("Documents");
                    bool present = false;
                    foreach (AllProvidingPassVellenixlNumber pas in passs)
                    {
                        // A record whose document cannot be loaded is skipped and sets neither
                        // change nor present.
                        ALLDocInfoItem docum = ALLDocInfoItem.GetDoc(obj.FileParent, pas.Id_Doc);
                        if (docum != null)
                        {
                            // change is set as soon as the document record exists, even if no
                            // selected list entry matches it below; present only when one does,
                            // so Documents is never attached with no children.
                            change = true;
                            // An empty or null name, series or number becomes б/н, and an empty or
                            // null issuing organ becomes н/н, so none of these values is blank
                            // when passed to AddDocument.
                            string DocName = docum.doDocName;
                            if (DocName == String.Empty || DocName == null) DocName = "б/н";
                            string DocSeries = docum.doDocSeries;
                            if (DocSeries == String.Empty || DocSeries == null) DocSeries = "б/н";
                            string DocNum = docum.doDocNum;
                            if (DocNum == String.Empty || DocNum == null) DocNum = "б/н";
                            string IssueOrgName = docum.doIssueOrgName;
                            if (IssueOrgName == String.Empty || IssueOrgName == null) IssueOrgName = "н/н";
                            // DateTime.MinValue marks a missing date and leaves the string empty.
                            // A set date is written as yyyy-MM-dd. The start, creation and update
                            // dates below follow the same rule.
                            string DocDate = String.Empty;
                            if (docum.doDocDate != DateTime.MinValue) DocDate = docum.doDocDate.ToString("yyyy-MM-dd");

                            string StartDate = String.Empty;
                            if (docum.GetStartDate() != DateTime.MinValue) StartDate = docum.GetStartDate().ToString("yyyy-MM-dd");

                            string datecreate = String.Empty;
                            if (docum.doDateCreate != DateTime.MinValue) datecreate = docum.doDateCreate.ToString("yyyy-MM-dd");

                            string dateupdate = String.Empty;
                            if (docum.doDateUpdate != DateTime.MinValue) dateupdate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                            string scale = docum.doScaleDoc;
                            // A null scale is turned into an empty string; an empty one stays
                            // empty.
                            if (scale == String.Empty || scale == null) scale = String.Empty;

                            // Every ticked entry whose Doc id matches the record yields its own
                            // Document. A document ticked twice, or linked by two records, is
                            // therefore written more than once. Entries with no Doc are passed
                            // over. The code, page count and file link come from the list entry,
                            // and the remaining text comes from the record.
                            foreach (usListDocMulti it in frm.SelectListDoc)
                            {
                                if (it.Doc != null) if (it.SelectUse & it.Doc.Id == docum.Id)
                                 {
                                     present = true;
                                     AddDocument(doc,Documents, "Document", it.SelectItem.Code, DocName, DocSeries, DocNum, DocDate, StartDate, IssueOrgName, "558403170000", it.SelectCountPages.ToString(), it.SelectLink, dest, scale, datecreate, dateupdate, it.Doc.Id, it.Doc);
                                 }
                            }

                        }
                    }

                    if (present) ProvidingPassVellenixlNumbers.AppendChild(Documents);
                }

                if (change) ExistEZParcels.AppendChild(ProvidingPassVellenixlNumbers);

                XmlNode ObjectsRealty = Doc.CreateElement("ObjectsRealty");
                // present1 tracks included numbers and present2 tracks old numbers. ObjectsRealty
                // is attached when either flag is set.
                bool present1 = false;
                bool present2 = false;
                // выбираем включаемые
                AllInnerVellenixlNumber[] innerCadNums = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType._Default);
                // Each included vellenixl number gets its own ObjectRealty. Old numbers, by
                // contrast, are gathered under a single ObjectRealty.
                if (innerCadNums.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber innerVellenixl in innerCadNums)
                    {
                        present1 = true;
                        XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                        XmlNode InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                        XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        VellenixlNumber.InnerText = innerVellenixl.VellenixlNumber;
                        InnerVellenixlNumbers.AppendChild(VellenixlNumber);
                        ObjectRealty.AppendChild(InnerVellenixlNumbers);
                        ObjectsRealty.AppendChild(ObjectRealty);
                    }
                }
                // выбираем старые номера
                AllOldNumber[] oldNums = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType._OldNumer);
                if (oldNums.Length != 0)
                {
                    XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                    XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                    foreach (AllOldNumber innerVellenixl in oldNums)
                    {
                        present2 = true;
                        XmlNode ObjectRealty1 = Doc.CreateElement("OldNumber");
                        // Type and Number go on each OldNumber as attributes, not as child
                        // elements.
                        AddAttribute(Doc, ObjectRealty1, "Type", innerVellenixl.Type_Number, true);
                        AddAttribute(Doc, ObjectRealty1, "Number", innerVellenixl.Number, true);
                        OldNumbers.AppendChild(ObjectRealty1);
                    }
                    ObjectRealty.AppendChild(OldNumbers);
                    ObjectsRealty.AppendChild(ObjectRealty);
                }

                if (present2 | present1) { ExistEZParcels.AppendChild(ObjectsRealty); }

                // тут площадь ЗУ

                XmlNode Area = Doc.CreateElement("Area");
                XmlNode Area1 = Doc.CreateElement("Area");
                // Decimal commas are swapped for dots, so 1234,5 is written as 1234.5. The text is
                // otherwise copied as stored.
                Area1.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode Unit = Doc.CreateElement("Unit");
                // The unit code is fixed at 055 for every Unit element this class writes.
                Unit.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                // An empty tolerance shows the parcel number and throws. That ends the
                // constructor, so the partly built Node never reaches the caller.
                if (Inaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }

                // An empty area value is left out, but Unit is always written.
                if (Area1.InnerText != String.Empty) Area.AppendChild(Area1);
                Area.AppendChild(Unit);
                if (Inaccuracy.InnerText != String.Empty) Area.AppendChild(Inaccuracy);

                XmlNode Formula = Doc.CreateElement("Formula");
                Formula.InnerText = obj.zuFormula;

                // Formula is appended even when zuFormula is empty, unlike in the existing entry
                // parcels below, where it is skipped.
                Area.AppendChild(Formula);


                // Sub-parcels are built next with ExistEZParcels as their parent, so they follow
                // Area in the output.
                ExistEZParcels.AppendChild(Area);
                // end площадь ЗУ
                // тут части ЗУ
                new eSubParcels6(Doc, ExistEZParcels, obj, CoordSys_GUID, changeXY, frm, dest);
                
                // CompositionEZ is appended even when newObj and delObj are both empty; in that
                // case it has no children.
                XmlNode CompositionEZ = Doc.CreateElement("CompositionEZ");
                if (newObj.Length != 0)
                {
                    XmlNode InsertEntryParcels = Doc.CreateElement("InsertEntryParcels");

                    // newObj is walked twice. The first pass takes numbers without ЗУ as
                    // references to existing parcels, and the second takes numbers containing ЗУ
                    // as new parcels with their own area and geometry. All existing entries
                    // therefore precede all new ones, whatever the input order. ToUpper makes the
                    // match case-insensitive.
                    foreach (ALLObjectInfoItem child in newObj)
                    {
                        if (!child.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode InsertEntryParcel = Doc.CreateElement("InsertEntryParcel");
                            XmlNode ExistEntryParcel = Doc.CreateElement("ExistEntryParcel");

                            AddAttribute(Doc, ExistEntryParcel, "VellenixlNumber", child.zuVellenixlNumber, false);

                            InsertEntryParcel.AppendChild(ExistEntryParcel);
                            InsertEntryParcels.AppendChild(InsertEntryParcel);
                        }
                    }
                    foreach (ALLObjectInfoItem child in newObj)
                    {
                        if (child.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode InsertEntryParcel = Doc.CreateElement("InsertEntryParcel");
                            XmlNode NewEntryParcel = Doc.CreateElement("NewEntryParcel");

                            // Name is 03 for a SoldierEZ child and 04 for any other; Definition
                            // carries the child's number.
                            AddAttribute(Doc, NewEntryParcel, "Name", child.zuName== ALLZUName.SoldierEZ ? "03" : "04", false);
                            AddAttribute(Doc, NewEntryParcel, "Definition", child.zuVellenixlNumber, false);

                            XmlNode VellenixlBlock1 = Doc.CreateElement("VellenixlBlock");
                            VellenixlBlock1.InnerText = child.zuVellenixlBlock;

                            XmlNode Area2 = Doc.CreateElement("Area");
                            XmlNode Area3 = Doc.CreateElement("Area");
                            Area3.InnerText = child.zuAdjustSquareStr.Replace(',', '.');
                            XmlNode Unit21 = Doc.CreateElement("Unit");
                            Unit21.InnerText = "055";
                            XmlNode Inaccuracy3 = Doc.CreateElement("Inaccuracy");
                            Inaccuracy3.InnerText = child.zuErrorSquareStr.Replace(',', '.');
                            // The parent's tolerance rule applies here too: a single new entry
                            // without a tolerance aborts the whole package.
                            if (Inaccuracy3.InnerText == string.Empty)
                            {
                                MessageBox.Show("Отсутствует погрешность участка - " + child.zuVellenixlNumber);
                                throw new ArgumentException("Формирование пакета прервано.");
                            }

                            if (Area3.InnerText != String.Empty) Area2.AppendChild(Area3);
                            Area2.AppendChild(Unit21);
                            if (Inaccuracy3.InnerText != String.Empty) Area2.AppendChild(Inaccuracy3);

                            NewEntryParcel.AppendChild(VellenixlBlock1);
                            NewEntryParcel.AppendChild(Area2);

                            // Geometry goes inside NewEntryParcel after its Area. The three
                            // trailing flags are all true here, while the call for existing
                            // entries passes true and false.
                            new eEntity_Spatial6(Doc, NewEntryParcel, child, null, CoordSys_GUID, changeXY, true, true, true);

                            InsertEntryParcel.AppendChild(NewEntryParcel);
                            InsertEntryParcels.AppendChild(InsertEntryParcel);
                        }
                    }
                    CompositionEZ.AppendChild(InsertEntryParcels);
                }
                // Removed entries carry only their number, in delObj order.
                if (delObj.Length != 0)
                {
                    XmlNode DeleteEntryParcels = Doc.CreateElement("DeleteEntryParcels");

                    foreach (ALLObjectInfoItem child in delObj)
                    {
                        XmlNode DeleteEntryParcel = Doc.CreateElement("DeleteEntryParcel");
                        AddAttribute(Doc, DeleteEntryParcel, "VellenixlNumber", child.zuVellenixlNumber, false);
                        DeleteEntryParcels.AppendChild(DeleteEntryParcel);
                    }
                    CompositionEZ.AppendChild(DeleteEntryParcels);
                }
                ExistEZParcels.AppendChild(CompositionEZ);

                XmlNode AreaInGKN = Doc.CreateElement("AreaInGKN");
                // The area recorded in the registry is taken from the registry copy of the same
                // vellenixl number. It is written only when it is not empty.
                AreaInGKN.InnerText = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true) != null ? obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).zuSquareStr : string.Empty;
                if (AreaInGKN.InnerText != string.Empty) ExistEZParcels.AppendChild(AreaInGKN);
                // delta area
                XmlNode DeltaArea = Doc.CreateElement("DeltaArea");
                // The registry copy is looked up again. If it is missing or its area is empty,
                // DeltaArea is left out.
                ALLObjectInfoItem objInGKN = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                if ((objInGKN != null )&& (objInGKN.zuSquareStr!=string.Empty))
                {
                    // Both areas are parsed as double, so a fractional area still parses. For
                    // example, 1500 in the registry against 1480 now gives a DeltaArea of 20. The
                    // sign is dropped, so a gain and a loss look the same.
                    double square1 = Convert.ToDouble(objInGKN.zuSquareStr);
                    double square2 = Convert.ToDouble(obj.zuSquareStr);

                    // The 0 format rounds to a whole number, so a difference of 20.6 is written as
                    // 21.
                    DeltaArea.InnerText = Math.Abs(square2 - square1).ToString("0");
                    if (DeltaArea.InnerText != String.Empty) ExistEZParcels.AppendChild(DeltaArea);
                }

                XmlNode MinArea = Doc.CreateElement("MinArea");
                XmlNode Area11 = Doc.CreateElement("Area");
                Area11.InnerText = obj.zuMinSize.ToString("0");
                XmlNode Unit1 = Doc.CreateElement("Unit");
                Unit1.InnerText = "055";
                MinArea.AppendChild(Area11);
                MinArea.AppendChild(Unit1);
                // double.MinValue marks an unset limit. The element is built regardless but
                // attached only when a value is set; a limit of 600.4 is written as 600.
                if (obj.zuMinSize != double.MinValue) ExistEZParcels.AppendChild(MinArea);

                XmlNode MaxArea = Doc.CreateElement("MaxArea");
                XmlNode Area12 = Doc.CreateElement("Area");
                Area12.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode Unit2 = Doc.CreateElement("Unit");
                Unit2.InnerText = "055";
                MaxArea.AppendChild(Area12);
                MaxArea.AppendChild(Unit2);
                // Same rule as MinArea: an unset maximum leaves MaxArea out.
                if (obj.zuMaxSize != double.MinValue) ExistEZParcels.AppendChild(MaxArea);

                XmlNode note = Doc.CreateElement("Note");
                string strnote = obj.zuNoteTXT;
                note.InnerText = strnote;

                // A note is written only when its text is non-empty.
                if (strnote != string.Empty)
                    ExistEZParcels.AppendChild(note);

                // ExistEZParcels joins Node only now, so it precedes ExistEZEntryParcels.
                Node.AppendChild(ExistEZParcels);

                // Each entry in existObj gets its number, its area with tolerance and optional
                // formula, its geometry and an optional note. The wrapper is written only when the
                // array has entries.
                if (existObj.Length != 0)
                {
                    XmlNode ExistEZEntryParcels = Doc.CreateElement("ExistEZEntryParcels");
                    foreach (ALLObjectInfoItem itemobj in existObj)
                    {
                        XmlNode ExistEZEntryParcel = Doc.CreateElement("ExistEZEntryParcel");

                        AddAttribute(Doc, ExistEZEntryParcel, "VellenixlNumber", itemobj.zuVellenixlNumber, false);

                        XmlNode Areas = Doc.CreateElement("Area");
                        XmlNode Area1s = Doc.CreateElement("Area");
                        Area1s.InnerText = itemobj.zuAdjustSquareStr.Replace(',', '.');
                        XmlNode Units = Doc.CreateElement("Unit");
                        Units.InnerText = "055";
                        XmlNode Inaccuracys = Doc.CreateElement("Inaccuracy");
                        Inaccuracys.InnerText = itemobj.zuErrorSquareStr.Replace(',', '.');
                        // A missing tolerance on any existing entry aborts the package, just as it
                        // does for the unit itself.
                        if (Inaccuracys.InnerText == string.Empty)
                        {
                            MessageBox.Show("Отсутствует погрешность участка - " + itemobj.zuVellenixlNumber);
                            throw new ArgumentException("Формирование пакета прервано.");
                        }

                        if (Area1s.InnerText != String.Empty) Areas.AppendChild(Area1s);
                        Areas.AppendChild(Units);
                        if (Inaccuracys.InnerText != String.Empty) Areas.AppendChild(Inaccuracys);
                        XmlNode Formulas = Doc.CreateElement("Formula");
                        Formulas.InnerText = itemobj.zuFormula;
                        // Unlike the unit's own Area, an empty formula is skipped here.
                        if (Formulas.InnerText != String.Empty) 
                        Areas.AppendChild(Formulas);

                        ExistEZEntryParcel.AppendChild(Areas);

                        // The entry's geometry follows its Area and precedes its Note.
                        new eEntity_Spatial6(Doc, ExistEZEntryParcel, itemobj, null, CoordSys_GUID, changeXY, true,false);

                        XmlNode note1 = Doc.CreateElement("Note");
                        string strnote1 = itemobj.zuNoteTXT;
                        note1.InnerText = strnote1;
                        if (strnote1 != string.Empty)
                            ExistEZEntryParcel.AppendChild(note1);

                        ExistEZEntryParcels.AppendChild(ExistEZEntryParcel);
                    }
                    Node.AppendChild(ExistEZEntryParcels);
                }
            }

            else
            {
                // Here too Doc and Node are set first, since every element below is created
                // through Doc and appended to Node.
                Doc = doc;
                // Single parcel form. The vellenixl number goes on the root element as an
                // attribute, and VellenixlBlock follows as its first child.
                this.Node = Doc.CreateElement("ExistParcel");
                
                // добавим - 3) для ИЗ сокращенный формат
                geomContourItem[] contArr = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.zu, obj.zuVellenixlNumber);  // для ИЗ сокращенный формат
                // end 3
                AddAttribute(Doc, this.Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                VellenixlBlock.InnerText = obj.zuVellenixlBlock;

                Node.AppendChild(VellenixlBlock);

                // The rules for numbers and documents match the ExistEZ branch.
                // ProvidingPassVellenixlNumbers is attached only when something was found.
                XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                bool change = false;
                // выбираем старые номера
                AllProvidingPassVellenixlNumber[] passs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType._OldNumer);
                if (passs.Length != 0)
                {
                    change = true;
                    foreach (AllProvidingPassVellenixlNumber pas in passs)
                    {
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", pas.Number,true);
                    }
                }
                // выбираем условные номера
                passs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType._UsingNumber);
                if (passs.Length != 0)
                {
                    change = true;
                    foreach (AllProvidingPassVellenixlNumber pas in passs)
                    {
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", pas.Number,true);
                    }
                }
                // выбираем иные
                passs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType._OtherNumber);
                if (passs.Length != 0)
                {
                    change = true;
                    foreach (AllProvidingPassVellenixlNumber pas in passs)
                    {
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", pas.Number,true);
                    }
                }
                // выбираем документы

                passs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType._Doc);
                // Documents follows the same ticked-entry matching as the ExistEZ form, with the
                // same б/н and н/н defaults and the same date formatting.
                if (passs.Length != 0)
                {
                    XmlNode Documents = Doc.CreateElement("Documents");
                    bool present = false;
                    foreach (AllProvidingPassVellenixlNumber pas in passs)
                    {
                        // A record that cannot be loaded is skipped and adds nothing.
                        ALLDocInfoItem docum = ALLDocInfoItem.GetDoc(obj.FileParent, pas.Id_Doc);
                        if (docum != null)
                        {
                            change = true;
                            string DocName = docum.doDocName;
                            if (DocName == String.Empty || DocName == null) DocName = "б/н";
                            string DocSeries = docum.doDocSeries;
                            if (DocSeries == String.Empty || DocSeries == null) DocSeries = "б/н";
                            string DocNum = docum.doDocNum;
                            if (DocNum == String.Empty || DocNum == null) DocNum = "б/н";
                            string IssueOrgName = docum.doIssueOrgName;
                            if (IssueOrgName == String.Empty || IssueOrgName == null) IssueOrgName = "н/н";
                            string DocDate = String.Empty;
                            if (docum.doDocDate != DateTime.MinValue) DocDate = docum.doDocDate.ToString("yyyy-MM-dd");

                            string StartDate = String.Empty;
                            if (docum.GetStartDate() != DateTime.MinValue) StartDate = docum.GetStartDate().ToString("yyyy-MM-dd");

                            string datecreate = String.Empty;
                            if (docum.doDateCreate != DateTime.MinValue) datecreate = docum.doDateCreate.ToString("yyyy-MM-dd");

                            string dateupdate = String.Empty;
                            if (docum.doDateUpdate != DateTime.MinValue) dateupdate = docum.doDateUpdate.ToString("yyyy-MM-dd");

                            string scale = docum.doScaleDoc;
                            if (scale == String.Empty || scale == null) scale = string.Empty;

                            foreach (usListDocMulti it in frm.SelectListDoc)
                            {

                                // Both tests run for each ticked entry, so every match adds one
                                // more Document.
                                if (it.Doc != null) if (it.SelectUse & it.Doc.Id == docum.Id)
                                    {
                                        present = true;
                                        AddDocument(doc, Documents, "Document", it.SelectItem.Code, DocName, DocSeries, DocNum, DocDate, StartDate, IssueOrgName, "558403170000", it.SelectCountPages.ToString(), it.SelectLink, dest, scale, datecreate, dateupdate, it.Doc.Id, it.Doc);
                                    }
                                
                            }

                        }
                    }
                    if (present)
                    ProvidingPassVellenixlNumbers.AppendChild(Documents);
                }

                if (change) Node.AppendChild(ProvidingPassVellenixlNumbers);

                // ObjectsRealty is built as in the ExistEZ form: one ObjectRealty for each
                // included number, and one shared ObjectRealty for all old numbers.
                XmlNode ObjectsRealty = Doc.CreateElement("ObjectsRealty");
                bool present1 = false;
                bool present2 = false;
                // выбираем включаемые
                AllInnerVellenixlNumber[] innerCadNums = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType._Default);
                if (innerCadNums.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber innerVellenixl in innerCadNums)
                    {
                        present1 = true;
                        XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                        XmlNode InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                        XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        VellenixlNumber.InnerText = innerVellenixl.VellenixlNumber;
                        InnerVellenixlNumbers.AppendChild(VellenixlNumber);
                        ObjectRealty.AppendChild(InnerVellenixlNumbers);
                        ObjectsRealty.AppendChild(ObjectRealty);
                    }
                }
                // выбираем старые номера
                AllOldNumber[] oldNums = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType._OldNumer);
                if (oldNums.Length != 0)
                {
                    XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                    XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                    foreach (AllOldNumber innerVellenixl in oldNums)
                    {
                        present2 = true;
                        XmlNode ObjectRealty1 = Doc.CreateElement("OldNumber");
                        AddAttribute(Doc, ObjectRealty1, "Type", innerVellenixl.Type_Number,true);
                        AddAttribute(Doc, ObjectRealty1, "Number", innerVellenixl.Number,true);                        
                        OldNumbers.AppendChild(ObjectRealty1);
                    }
                    ObjectRealty.AppendChild(OldNumbers);
                    ObjectsRealty.AppendChild(ObjectRealty);
                }

                if (present2 | present1) { Node.AppendChild(ObjectsRealty); }

                XmlNode Area = Doc.CreateElement("Area");
                XmlNode Area1 = Doc.CreateElement("Area");
                // Decimal commas become dots, as in the ExistEZ form.
                Area1.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode Unit = Doc.CreateElement("Unit");
                Unit.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                // A missing tolerance aborts the package with the parcel's vellenixl number shown
                // to the user.
                if (Inaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }

                // An empty area value is left out, while Unit and Formula are always written.
                if (Area1.InnerText != String.Empty) Area.AppendChild(Area1);
                Area.AppendChild(Unit);
                if (Inaccuracy.InnerText != String.Empty) Area.AppendChild(Inaccuracy);

                XmlNode Formula = Doc.CreateElement("Formula");
                Formula.InnerText = obj.zuFormula;

                Area.AppendChild(Formula);

                // Area precedes the sub-parcels and the geometry in the output.
                Node.AppendChild(Area);

                // Sub-parcels come straight after Area, with this.Node as their parent.
                new eSubParcels6(Doc, this.Node, obj, CoordSys_GUID, changeXY, frm, dest);

                // добавим - 3) для ИЗ сокращенный формат
                geomContourItem[] contArr1 = obj.zuName== ALLZUName._NedraEZ ? 
                    geomContourItem.GetContourList(obj.Id, geomContourTypeObject.zu, obj.zuVellenixlNumber) :
                    geomContourItem.GetContourList(obj.Id, geomContourTypeObject.zu, obj.zuVellenixlNumber);
                
                // The registry copy is fetched once here and reused for AreaInGKN. Its contours go
                // to eContours6 alongside the parcel's own.
                ALLObjectInfoItem objInGKN = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                geomContourItem[] contArrGKN = null;
                // With no registry copy, contArrGKN stays null and is passed on as null.
                if (objInGKN != null) {
                    contArrGKN = geomContourItem.GetContourList(objInGKN.Id, geomContourTypeObject.zu, objInGKN.zuVellenixlNumber);  // для ИЗ сокращенный формат
                }
                // а для объекта , который находится в ГКН

                if (contArr1.Length > 1 || obj.zuName==ALLZUName.MultiContour) new eContours6(Doc, Node, contArr1, contArrGKN, CoordSys_GUID, changeXY, obj, obj, frm, dest);
                else new eEntity_Spatial6(Doc, this.Node, obj, null, CoordSys_GUID, changeXY,true,false);
                // end добавление 3
                
                XmlNode AreaInGKN = Doc.CreateElement("AreaInGKN");
                // A missing registry copy, or an empty registry area, leaves AreaInGKN out.
                AreaInGKN.InnerText = objInGKN != null ? objInGKN.zuSquareStr : string.Empty;
                if (AreaInGKN.InnerText != string.Empty) Node.AppendChild(AreaInGKN);
                // delta area
                XmlNode DeltaArea = Doc.CreateElement("DeltaArea");
                ALLObjectInfoItem objInGKN1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                // Both areas are parsed as double. For example, 800 in the registry against 812
                // now gives a DeltaArea of 12.
                if ((objInGKN1 != null) && (objInGKN1.zuSquareStr != string.Empty))
                {
                    double square1 = Convert.ToDouble(objInGKN1.zuSquareStr);
                    double square2 = Convert.ToDouble(obj.zuSquareStr);

                    // The 0 format rounds to a whole number, and Math.Abs drops the sign.
                    DeltaArea.InnerText = Math.Abs(square2 - square1).ToString("0");
                    if (DeltaArea.InnerText != String.Empty) Node.AppendChild(DeltaArea);
                }
                
                XmlNode MinArea = Doc.CreateElement("MinArea");
                XmlNode Area11 = Doc.CreateElement("Area");
                Area11.InnerText = obj.zuMinSize.ToString("0");
                XmlNode Unit1 = Doc.CreateElement("Unit");
                Unit1.InnerText = "055";
                MinArea.AppendChild(Area11);
                MinArea.AppendChild(Unit1);
                // double.MinValue marks an unset minimum, so MinArea is attached only when a value
                // is set.
                if (obj.zuMinSize != double.MinValue) Node.AppendChild(MinArea);

                XmlNode MaxArea = Doc.CreateElement("MaxArea");
                XmlNode Area12 = Doc.CreateElement("Area");
                Area12.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode Unit2 = Doc.CreateElement("Unit");
                Unit2.InnerText = "055";
                MaxArea.AppendChild(Area12);
                MaxArea.AppendChild(Unit2);
                // Same rule for the maximum: an unset value leaves MaxArea out.
                if (obj.zuMaxSize != double.MinValue) Node.AppendChild(MaxArea);

                XmlNode note = Doc.CreateElement("Note");
                string strnote = obj.zuNoteTXT;
                note.InnerText = strnote;

                // The note is the last child and is written only when non-empty.
                if (strnote != string.Empty) Node.AppendChild(note);
            }
        }
    }
}
