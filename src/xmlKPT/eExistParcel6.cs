/*
 * Builds the XML description of one land parcel for a package document, choosing one of two
 * layouts from the parcel's zuName. The constructor stores doc in the inherited Doc and creates
 * the root in Node: ExistEZ with an ExistEZParcels child for ЕЗ parcels, or a flat ExistParcel
 * otherwise. It then appends, in a fixed order, the parcel's numbers, area with inaccuracy,
 * geometry, register area and difference, size limits and note. The ЕЗ layout adds entry-parcel
 * composition, neighbour groups and existing entry parcels. AddSmegData writes neighbour owners'
 * documents; AddInputData writes a Document element and copies its attached file into dest. A
 * missing area inaccuracy shows a message box and throws ArgumentException, and the constructor
 * never attaches Node to the document tree itself.
 */
using System;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;
using System.Windows.Forms;
using System.IO;

namespace xmlKPT
{
    /// <summary>
    /// Земельный участок
    /// </summary>
    [Serializable]
    public class eExistParcel6 : BaseXML6
    {
        /// <summary>
        /// Добавляет сведения о документе
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="parent"></param>
        /// <param name="Code"></param>
        /// <param name="Name"></param>
        /// <param name="Series"></param>
        /// <param name="Number"></param>
        /// <param name="Date"></param>
        /// <param name="IssueOrgan"></param>
        /// <param name="Original_Sheet"></param>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan,
            string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // The Document element gets six text children built from the matching arguments. Of
            // the remaining arguments, only link, dest, docid and docum are read below, and they
            // drive the attached-file handling.
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDoc = doc.CreateElement("CodeDocument");
            CodeDoc.InnerText = Code;
            XmlNode NameDoc = doc.CreateElement("Name");
            NameDoc.InnerText = Name;
            XmlNode SeriesDoc = doc.CreateElement("Series");
            SeriesDoc.InnerText = Series;
            XmlNode NumberDoc = doc.CreateElement("Number");
            NumberDoc.InnerText = Number;
            XmlNode DateDoc = doc.CreateElement("Date");
            DateDoc.InnerText = Date;
            XmlNode IssueOrg = doc.CreateElement("IssueOrgan");
            IssueOrg.InnerText = IssueOrgan;
            XmlNode AppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // An empty link means no AppliedFilePDF element; the same test decides below whether
            // the element is appended at all.
            if (link != string.Empty)
            {
                // When link is set but the file is absent, only an error box is shown, and
                // AppliedFilePDF is still appended later without attributes.
                if (File.Exists(link))
                {
                    // The file name is the text after the last backslash, and the extension is the
                    // text after its last dot. For example, link "C:\docs\plan.pdf" with docid 12
                    // gives "pfile12.pdf"; a name with no dot such as "plan" gives "pfile12.plan".
                    string[] s = link.Split('\\');
                    string[] e = s[s.Length - 1].Split('.');
                    string nm = "pfile" + docid.ToString() + "." + e[e.Length - 1];
                    // When doECP is set, the generated pfile name is kept and no signature file is
                    // copied. Otherwise the original file name is used.
                    if (!docum.doECP)
                    {
                        nm = s[s.Length - 1];
                        // A file of the same name already in dest that SameFile reports as
                        // different gets the docid prefix, so "plan.pdf" with docid 12 becomes
                        // "12_plan.pdf". The prefix is added only once and is not rechecked.
                        if (File.Exists(dest + "\\" + nm) && !SameFile(link, dest + "\\" + nm)) nm = docid.ToString() + "_" + nm;
                        // A signature lying next to the source as link + ".sig" is copied under
                        // the final name plus ".sig", so it stays paired with a renamed copy.
                        if (File.Exists(link + ".sig"))
                        {
                            // An existing target file is never overwritten, even though Copy is
                            // called with overwrite true. A second document with other content
                            // under the same name took the docid prefix above.
                            if (!File.Exists(dest + "\\" + nm + ".sig")) File.Copy(link + ".sig", dest + "\\" + nm + ".sig", true);
                        }
                    }
                    // The main file is copied only when no file of the final name exists in dest.
                    // A previous copy, or the identical file found by SameFile, is reused.
                    if (!File.Exists(dest + "\\" + nm)) File.Copy(link, dest + "\\" + nm, true);
                    AddAttribute(doc, AppliedFilePDF, "Kind", "01", false);
                    // The Name attribute holds a relative path under the fixed folder prefix plus
                    // the final file name. The dest folder itself is not written into the XML.
                    AddAttribute(doc, AppliedFilePDF, "Name", "Requests_GZK_Realty\\" + nm, false);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Файл " + link + " не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

            }
            // The child order is fixed. Only Date is dropped when empty, so Series, Number and
            // IssueOrgan appear even as empty elements.
            Document.AppendChild(CodeDoc);
            Document.AppendChild(NameDoc);
            Document.AppendChild(SeriesDoc);
            Document.AppendChild(NumberDoc);
            if (Date != string.Empty) Document.AppendChild(DateDoc);
            Document.AppendChild(IssueOrg);
            if (link != string.Empty) Document.AppendChild(AppliedFilePDF);
            parent.AppendChild(Document);

        }
        /// <summary>
        /// Builds the same Document layout without any file. CodeDocument and Number are always
        /// written, while Name, Series, Date and IssueOrgan are dropped when empty. The callers in
        /// this constructor replace empty names, series, numbers and issuers with placeholder text
        /// first, so from them only Date can actually be omitted.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan,
            long docid, ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDoc = doc.CreateElement("CodeDocument");
            CodeDoc.InnerText = Code;
            XmlNode NameDoc = doc.CreateElement("Name");
            NameDoc.InnerText = Name;
            XmlNode SeriesDoc = doc.CreateElement("Series");
            SeriesDoc.InnerText = Series;
            XmlNode NumberDoc = doc.CreateElement("Number");
            NumberDoc.InnerText = Number;
            XmlNode DateDoc = doc.CreateElement("Date");
            DateDoc.InnerText = Date;
            XmlNode IssueOrg = doc.CreateElement("IssueOrgan");
            IssueOrg.InnerText = IssueOrgan;
            Document.AppendChild(CodeDoc);
            if (Name != string.Empty) Document.AppendChild(NameDoc);
            if (Series != string.Empty) Document.AppendChild(SeriesDoc);
            Document.AppendChild(NumberDoc);
            if (Date != string.Empty) Document.AppendChild(DateDoc);
            if (IssueOrgan != string.Empty) Document.AppendChild(IssueOrg);
            parent.AppendChild(Document);

        }
        /// <summary>
        /// Формирует узел земельного участка
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="obj"></param>
        /// <param name="CoordSys_GUID"></param>
        /// <param name="existObj"></param>
        /// <param name="newObj"></param>
        /// <param name="frm"></param>
        /// <param name="dest"></param>
        public eExistParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, ALLObjectInfoItem[] existObj, ALLObjectInfoItem[] newObj, ALLObjectInfoItem[] delObj, xmlMP.frmRubric frm, string dest)
        {
            eCadNumPlot6 p = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
            // Only the ЕЗ branch reads existObj, newObj and delObj. The other branch builds a
            // single flat ExistParcel node from obj alone.
            if (obj.zuName == ALLZUName.ЕЗ)
            {
                // Doc and Node are set before any element is created, because every element below
                // is made through Doc and the result is left in Node.
                Doc = doc;
                Node = Doc.CreateElement("ExistEZ");
                XmlNode ExistEZParcels = Doc.CreateElement("ExistEZParcels");
                AddAttribute(Doc, ExistEZParcels, "VellenixlNumber", obj.zuVellenixlNumber, false);
                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                VellenixlBlock.InnerText = obj.zuVellenixlBlock;
                ExistEZParcels.AppendChild(VellenixlBlock);
                XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                // These flags record whether any inner or old number was added, so that empty
                // wrapper elements stay out of the output.
                bool InnT = false;
                bool OldT = false;
                // In the ЕЗ form, all inner numbers share one InnerVellenixlNumbers element. The
                // other branch wraps each number in its own ObjectRealty.
                AllInnerVellenixlNumber[] num = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ZU);
                XmlNode Ins = Doc.CreateElement("InnerVellenixlNumbers");
                if (num.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber item in num)
                    {
                        InnT = true;
                        XmlNode c = Doc.CreateElement("VellenixlNumber");
                        c.InnerText = item.VellenixlNumber;
                        Ins.AppendChild(c);
                    }
                }
                // Old numbers come from the ZUOldNumber file type, and each one is written as an
                // element with Type and Number attributes.
                AllOldNumber[] oldnum = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ZUOldNumber);
                XmlNode Olds = Doc.CreateElement("OldNumbers");
                if (oldnum.Length != 0)
                {
                    foreach (AllOldNumber item in oldnum)
                    {
                        OldT = true;
                        XmlNode c = Doc.CreateElement("OldNumber");
                        AddAttribute(Doc, c, "Type", item.Type_Number, true);
                        AddAttribute(Doc, c, "Number", item.Number, true);
                        Olds.AppendChild(c);
                    }
                }
                if (InnT) ObjectRealty.AppendChild(Ins);
                if (OldT) ObjectRealty.AppendChild(Olds);
                // ObjectRealty is appended only when at least one of the two lists produced an
                // element; the non-short-circuit | gives the same result as || here.
                if (OldT | InnT) ExistEZParcels.AppendChild(ObjectRealty);
                XmlNode Area = Doc.CreateElement("Area");
                XmlNode zuSquare = Doc.CreateElement("Area");
                // Commas become dots so that the decimal separator in the XML does not depend on
                // locale: "1234,5" becomes "1234.5".
                zuSquare.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode zuSquareUnit = Doc.CreateElement("Unit");
                zuSquareUnit.InnerText = "055";
                XmlNode zuSquareErr = Doc.CreateElement("Inaccuracy");
                zuSquareErr.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                // The inaccuracy is checked before anything is appended to Node, so an abort here
                // leaves Node with no children.
                if (zuSquareErr.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // Area can lack its inner Area element when the adjusted square string is empty,
                // but Unit is always present with the fixed code "055".
                if (zuSquare.InnerText != string.Empty) Area.AppendChild(zuSquare);
                Area.AppendChild(zuSquareUnit);
                if (zuSquareErr.InnerText != string.Empty) Area.AppendChild(zuSquareErr);
                ExistEZParcels.AppendChild(Area);
                // Sub-parcels are handed ExistEZParcels as parent right after Area, so whatever
                // they add comes before CompositionEZ in document order.
                new eSubParcels6(Doc, ExistEZParcels, obj, CoordSys_GUID, changeXY, frm, dest);
                XmlNode CompositionEZ = Doc.CreateElement("CompositionEZ");
                // newObj is walked twice and split on whether the upper-cased number contains
                // "ЗУ". Numbers without it become ExistEntryParcel references first, and numbers
                // with it become NewEntryParcel entries afterwards. For example, [A, :ЗУ1, B] is
                // written as A, B, :ЗУ1. Every item matches exactly one pass, so
                // InsertEntryParcels is never empty once appended.
                if (newObj.Length != 0)
                {
                    XmlNode newObjs = Doc.CreateElement("InsertEntryParcels");
                    foreach (ALLObjectInfoItem item in newObj)
                    {
                        if (!item.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode newObj1 = Doc.CreateElement("InsertEntryParcel");
                            XmlNode ExistEntryParcel = Doc.CreateElement("ExistEntryParcel");
                            AddAttribute(Doc, ExistEntryParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
                            newObj1.AppendChild(ExistEntryParcel);
                            newObjs.AppendChild(newObj1);
                        }
                    }
                    foreach (ALLObjectInfoItem item in newObj)
                    {
                        if (item.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode newObj1 = Doc.CreateElement("InsertEntryParcel");
                            XmlNode NewEntryParcel = Doc.CreateElement("NewEntryParcel");
                            // The Name attribute is "03" for an Обычный parcel and "04" for any
                            // other zuName. Definition carries the parcel's number text.
                            AddAttribute(Doc, NewEntryParcel, "Name", item.zuName == ALLZUName.Обычный ? "03" : "04", false);
                            AddAttribute(Doc, NewEntryParcel, "Definition", item.zuVellenixlNumber, false);
                            XmlNode VellenixlBlockPart = Doc.CreateElement("VellenixlBlock");
                            VellenixlBlockPart.InnerText = item.zuVellenixlBlock;
                            NewEntryParcel.AppendChild(VellenixlBlockPart);
                            XmlNode AreaPart = Doc.CreateElement("Area");
                            XmlNode zuSquarePart = Doc.CreateElement("Area");
                            zuSquarePart.InnerText = item.zuAdjustSquareStr.Replace(',', '.');
                            XmlNode zuSquareUnitPart = Doc.CreateElement("Unit");
                            zuSquareUnitPart.InnerText = "055";
                            XmlNode zuSquareErrPart = Doc.CreateElement("Inaccuracy");
                            zuSquareErrPart.InnerText = item.zuErrorSquareStr.Replace(',', '.');
                            // A new entry without inaccuracy aborts the same way, but by now
                            // nothing has been attached to Node.
                            if (zuSquareErrPart.InnerText == string.Empty)
                            {
                                MessageBox.Show("Отсутствует погрешность участка - " + item.zuVellenixlNumber);
                                throw new ArgumentException("Формирование пакета прервано.");
                            }
                            if (zuSquarePart.InnerText != string.Empty) AreaPart.AppendChild(zuSquarePart);
                            AreaPart.AppendChild(zuSquareUnitPart);
                            if (zuSquareErrPart.InnerText != string.Empty) AreaPart.AppendChild(zuSquareErrPart);
                            NewEntryParcel.AppendChild(AreaPart);
                            // Geometry for the new entry is built with NewEntryParcel as parent,
                            // after its block and Area, and before the entry is added to the list.
                            new eEntity_Spatial6(Doc, NewEntryParcel, item, null, CoordSys_GUID, changeXY, true, true, true);
                            newObj1.AppendChild(NewEntryParcel);
                            newObjs.AppendChild(newObj1);
                        }
                    }
                    CompositionEZ.AppendChild(newObjs);
                }
                // Each deleted entry is written by number only. CompositionEZ is appended even
                // when newObj and delObj are both empty, and is then an empty element.
                if (delObj.Length != 0)
                {
                    XmlNode delObjs = Doc.CreateElement("DeleteEntryParcels");
                    foreach (ALLObjectInfoItem item in delObj)
                    {
                        XmlNode delObj1 = Doc.CreateElement("DeleteEntryParcel");
                        AddAttribute(Doc, delObj1, "VellenixlNumber", item.zuVellenixlNumber, false);
                        delObjs.AppendChild(delObj1);
                    }
                    CompositionEZ.AppendChild(delObjs);
                }
                ExistEZParcels.AppendChild(CompositionEZ);

                //2
                XmlNode AreaInGKN = Doc.CreateElement("AreaInGKN");
                // The state-register copy of the same vellenixl number gives AreaInGKN; without
                // it AreaInGKN and DeltaArea are left out.
                ALLObjectInfoItem objInGKN = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                AreaInGKN.InnerText = objInGKN != null ? objInGKN.zuSquareStr : string.Empty;
                if (AreaInGKN.InnerText != string.Empty) ExistEZParcels.AppendChild(AreaInGKN);

                //3
                XmlNode DeltaArea = Doc.CreateElement("DeltaArea");
                double sqgkn = objInGKN != null ? System.Convert.ToDouble(objInGKN.zuSquareStr) : 0;
                double sqobj = System.Convert.ToDouble(obj.zuSquareStr);
                // The "0" format rounds to a whole number, so 1000.4 against 1000 gives "0", and
                // DeltaArea is then left out.
                DeltaArea.InnerText = Math.Abs(sqobj - sqgkn).ToString("0");
                // ToString("0") never yields an empty string, so DeltaArea depends only on a
                // register copy existing and the rounded difference being nonzero.
                if (objInGKN != null & DeltaArea.InnerText != string.Empty & DeltaArea.InnerText != "0") ExistEZParcels.AppendChild(DeltaArea);
                //4
                XmlNode MinArea = Doc.CreateElement("MinArea");
                XmlNode MinSquare = Doc.CreateElement("Area");
                // double.MinValue marks an unset limit. The text is formatted first and the
                // element is dropped afterwards, so 600.6 becomes "601", but an unset value is
                // never written.
                MinSquare.InnerText = obj.zuMinSize.ToString("0");
                XmlNode MinSquareUnit = Doc.CreateElement("Unit");
                MinSquareUnit.InnerText = "055";
                MinArea.AppendChild(MinSquare);
                MinArea.AppendChild(MinSquareUnit);
                if (obj.zuMinSize != double.MinValue) ExistEZParcels.AppendChild(MinArea);
                //5
                XmlNode MaxArea = Doc.CreateElement("MaxArea");
                XmlNode MaxSquare = Doc.CreateElement("Area");
                // MaxArea follows the same rule as MinArea and is always placed after it when both
                // are set.
                MaxSquare.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode MaxSquareUnit = Doc.CreateElement("Unit");
                MaxSquareUnit.InnerText = "055";
                MaxArea.AppendChild(MaxSquare);
                MaxArea.AppendChild(MaxSquareUnit);
                if (obj.zuMaxSize != double.MinValue) ExistEZParcels.AppendChild(MaxArea);
                //6
                XmlNode Note = Doc.CreateElement("Note");
                string str = obj.zuNoteTXT;
                Note.InnerText = str;
                // The note is appended only when its text is not empty.
                if (str != string.Empty) ExistEZParcels.AppendChild(Note);

                //7
                XmlNode RelatedParcels = Doc.CreateElement("RelatedParcels");
                // NeighT turns true as soon as any neighbour entry carries a vellenixl number or
                // an owner, and it decides whether RelatedParcels is appended at all.
                bool NeighT = false;
                // Each child block of obj gives its own points and segments. Every point and every
                // segment becomes a candidate ParcelNeighbours group headed by a Definition.
                ALLObjectInfoItem[] blocks1 = obj.GetChildList(true);
                foreach (ALLObjectInfoItem block1 in blocks1)
                {
                    string OrgName1 = string.Empty;
                    string SmegKn1 = string.Empty;
                    string DopOwner1 = string.Empty;
                    bool IsSm = false;
                    geomPointItem[] pointlist = geomPointItem.GetObjectPoints(block1.Id, true);
                    geomSegmentItem[] segmlist = geomSegmentItem.GetObjectSegments(block1.Id, true);
                    foreach (geomPointItem item in pointlist)
                    {
                        OrgName1 = string.Empty;
                        SmegKn1 = string.Empty;
                        DopOwner1 = string.Empty;
                        // Neighbour entries for a point are looked up through obj.FileParent by
                        // the point's Id with the Point parent type.
                        ALLSmegZUInfoItem[] SmegList = ALLSmegZUInfoItem.GetList(obj.FileParent, item.Id, ALLSmegZUParentType.Point);
                        IsSm = false;
                        XmlNode ParcelNeighbours = Doc.CreateElement("ParcelNeighbours");
                        XmlNode ParcelNeighboursid = Doc.CreateElement("Definition");
                        // A point group's Definition is the point's OldNumView.
                        ParcelNeighboursid.InnerText = item.OldNumView;
                        ParcelNeighbours.AppendChild(ParcelNeighboursid);
                        foreach (ALLSmegZUInfoItem Smeg in SmegList)
                        {

                            // A ParcelNeighbour is appended for every list entry, even one with
                            // neither a vellenixl number nor an owner. Such entries only stay out
                            // of the output when no entry in the group set IsSm.
                            XmlNode ParcelNeighbour = Doc.CreateElement("ParcelNeighbour");
                            //SmegKn
                            if (Smeg.smegKn != string.Empty)
                            {
                                XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                                VellenixlNumber.InnerText = Smeg.smegKn;
                                ParcelNeighbour.AppendChild(VellenixlNumber);
                                IsSm = true;
                                NeighT = true;
                            }
                            //DopinOwner
                            if (Smeg.dopOwner != string.Empty)
                            {
                                XmlNode OwnerNeighbours = Doc.CreateElement("OwnerNeighbours");
                                XmlNode NameRight = Doc.CreateElement("NameRight");
                                NameRight.InnerText = Smeg.smegRigth;
                                OwnerNeighbours.AppendChild(NameRight);
                                XmlNode OwnerNeighbour = Doc.CreateElement("OwnerNeighbour");
                                XmlNode NameOwner = Doc.CreateElement("NameOwner");
                                NameOwner.InnerText = Smeg.OwnerName;
                                OwnerNeighbour.AppendChild(NameOwner);
                                XmlNode ContactAddress = Doc.CreateElement("ContactAddress");
                                // The fixed separator text is removed from the stored address, so
                                // "A, контактный адрес - B" becomes "AB".
                                ContactAddress.InnerText = Smeg.OwnerAdres.Replace(", контактный адрес - ", "");
                                OwnerNeighbour.AppendChild(ContactAddress);
                                XmlNode Documents = Doc.CreateElement("Documents");
                                bool Docs = false;
                                // Documents are matched to Smeg.Doc by rebuilding a display
                                // string: name, then ", № " and the number when it is not null,
                                // then " от " and dpDocDateStr when a date is set. An empty number
                                // still adds the separator, so name "Акт" with number "" and no
                                // date gives "Акт, № ". Every match is written, so duplicates give
                                // several Document elements.
                                ALLDocInfoItem[] docmt = block1.FileParent.GetDocList();
                                foreach (ALLDocInfoItem docs in docmt)
                                {
                                    string Name = (docs.doDocName) + (docs.doDocNum != null ? ", № " + docs.doDocNum : string.Empty) + (docs.doDocDate != DateTime.MinValue ? " от " + docs.dpDocDateStr : string.Empty);
                                    if (Name == Smeg.Doc)
                                    {
                                        string Code = docs.dpDocTypeCODE;
                                        string Name_ = docs.doDocName;
                                        // Empty or null fields get placeholder text, so
                                        // AddSmegData keeps Name, Series, Number and IssueOrgan,
                                        // and only drops Date.
                                        if (Name_ == string.Empty || Name_ == null) Name_ = "б/н";
                                        string Series_ = docs.doDocSeries;
                                        if (Series_ == string.Empty || Series_ == null) Series_ = "б/н";
                                        string Number_ = docs.doDocNum;
                                        if (Number_ == string.Empty || Number_ == null) Number_ = "б/н";
                                        string IssueOrgan = docs.doIssueOrgName;
                                        if (IssueOrgan == string.Empty || IssueOrgan == null) IssueOrgan = "н/н";
                                        string Date = string.Empty;
                                        // Dates are written as yyyy-MM-dd; DateTime.MinValue means
                                        // no date and leaves the field empty.
                                        if (docs.doDocDate != DateTime.MinValue) Date = docs.doDocDate.ToString("yyyy-MM-dd");
                                        string StartDate = string.Empty;
                                        if (docs.GetStartDate() != DateTime.MinValue) StartDate = docs.GetStartDate().ToString("yyyy-MM-dd");
                                        string DateCreate = string.Empty;
                                        if (docs.doDateCreate != DateTime.MinValue) DateCreate = docs.doDateCreate.ToString("yyyy-MM-dd");
                                        string DateUpdate = string.Empty;
                                        if (docs.doDateUpdate != DateTime.MinValue) DateUpdate = docs.doDateUpdate.ToString("yyyy-MM-dd");
                                        string Scale = docs.doScaleDoc;
                                        if (Scale == string.Empty || Scale == null) Scale = string.Empty;
                                        Docs = true;
                                        // Documents, not OwnerNeighbour, is the parent. Documents
                                        // is attached only when at least one match set Docs.
                                        AddSmegData(Doc, Documents, Code, Name_, Series_, Number_, Date, IssueOrgan, docs.Id, docs);
                                    }
                                }
                                if (Docs) OwnerNeighbour.AppendChild(Documents);
                                OwnerNeighbours.AppendChild(OwnerNeighbour);
                                ParcelNeighbour.AppendChild(OwnerNeighbours);
                                IsSm = true;
                                NeighT = true;
                            }
                            ParcelNeighbours.AppendChild(ParcelNeighbour);
                        }
                        // A point group is kept only when at least one of its entries set IsSm.
                        if (IsSm) RelatedParcels.AppendChild(ParcelNeighbours);

                    }
                    foreach (geomSegmentItem item in segmlist)
                    {
                        OrgName1 = string.Empty;
                        SmegKn1 = string.Empty;
                        DopOwner1 = string.Empty;
                        // Segments follow the same steps as points, but entries are looked up by
                        // segId with the Segment parent type.
                        ALLSmegZUInfoItem[] SmegList = ALLSmegZUInfoItem.GetList(obj.FileParent, item.segId, ALLSmegZUParentType.Segment);
                        IsSm = false;
                        XmlNode ParcelNeighbours = Doc.CreateElement("ParcelNeighbours");
                        XmlNode ParcelNeighboursid = Doc.CreateElement("Definition");
                        // A segment's Definition names its end points by OldNumView, for example
                        // "от т.3 до т.4". FindPoint searches only the points of the same block.
                        ParcelNeighboursid.InnerText = "от т." + geomPointItem.FindPoint(pointlist, item.segBegPointId).OldNumView + " до т."
                        + geomPointItem.FindPoint(pointlist, item.segEndPointId).OldNumView;
                        ParcelNeighbours.AppendChild(ParcelNeighboursid);
                        foreach (ALLSmegZUInfoItem Smeg in SmegList)
                        {

                            XmlNode ParcelNeighbour = Doc.CreateElement("ParcelNeighbour");
                            //SmegKn
                            if (Smeg.smegKn != string.Empty)
                            {
                                XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                                VellenixlNumber.InnerText = Smeg.smegKn;
                                ParcelNeighbour.AppendChild(VellenixlNumber);
                                IsSm = true;
                                NeighT = true;
                            }
                            //DopinOwner
                            if (Smeg.dopOwner != string.Empty)
                            {
                                XmlNode OwnerNeighbours = Doc.CreateElement("OwnerNeighbours");
                                XmlNode NameRight = Doc.CreateElement("NameRight");
                                NameRight.InnerText = Smeg.smegRigth;
                                OwnerNeighbours.AppendChild(NameRight);
                                XmlNode OwnerNeighbour = Doc.CreateElement("OwnerNeighbour");
                                XmlNode NameOwner = Doc.CreateElement("NameOwner");
                                NameOwner.InnerText = Smeg.OwnerName;
                                OwnerNeighbour.AppendChild(NameOwner);
                                XmlNode ContactAddress = Doc.CreateElement("ContactAddress");
                                ContactAddress.InnerText = Smeg.OwnerAdres.Replace(", контактный адрес - ", "");
                                OwnerNeighbour.AppendChild(ContactAddress);
                                XmlNode Documents = Doc.CreateElement("Documents");
                                bool Docs = false;
                                ALLDocInfoItem[] docmt = block1.FileParent.GetDocList();
                                foreach (ALLDocInfoItem docs in docmt)
                                {
                                    string Name = (docs.doDocName) + (docs.doDocNum != null ? ", № " + docs.doDocNum : string.Empty) + (docs.doDocDate != DateTime.MinValue ? " от " + docs.dpDocDateStr : string.Empty);
                                    if (Name == Smeg.Doc)
                                    {
                                        string Code = docs.dpDocTypeCODE;
                                        string Name_ = docs.doDocName;
                                        if (Name_ == string.Empty || Name_ == null) Name_ = "б/н";
                                        string Series_ = docs.doDocSeries;
                                        if (Series_ == string.Empty || Series_ == null) Series_ = "б/н";
                                        string Number_ = docs.doDocNum;
                                        if (Number_ == string.Empty || Number_ == null) Number_ = "б/н";
                                        string IssueOrgan = docs.doIssueOrgName;
                                        if (IssueOrgan == string.Empty || IssueOrgan == null) IssueOrgan = "н/н";
                                        string Date = string.Empty;
                                        if (docs.doDocDate != DateTime.MinValue) Date = docs.doDocDate.ToString("yyyy-MM-dd");
                                        string StartDate = string.Empty;
                                        if (docs.GetStartDate() != DateTime.MinValue) StartDate = docs.GetStartDate().ToString("yyyy-MM-dd");
                                        string DateCreate = string.Empty;
                                        if (docs.doDateCreate != DateTime.MinValue) DateCreate = docs.doDateCreate.ToString("yyyy-MM-dd");
                                        string DateUpdate = string.Empty;
                                        if (docs.doDateUpdate != DateTime.MinValue) DateUpdate = docs.doDateUpdate.ToString("yyyy-MM-dd");
                                        string Scale = docs.doScaleDoc;
                                        if (Scale == string.Empty || Scale == null) Scale = string.Empty;
                                        Docs = true;
                                        AddSmegData(Doc, Documents, Code, Name_, Series_, Number_, Date, IssueOrgan, docs.Id, docs);
                                    }
                                }
                                if (Docs) OwnerNeighbour.AppendChild(Documents);
                                OwnerNeighbours.AppendChild(OwnerNeighbour);
                                ParcelNeighbour.AppendChild(OwnerNeighbours);
                                IsSm = true;
                                NeighT = true;
                            }
                            // Every entry is appended to the group, and the group itself stays
                            // only if IsSm was set.
                            ParcelNeighbours.AppendChild(ParcelNeighbour);
                        }
                        if (IsSm) RelatedParcels.AppendChild(ParcelNeighbours);
                    }
                }
                // ExistEZParcels is attached to Node only after all of its children are built, so
                // an abort earlier in this branch leaves Node empty.
                if (NeighT) ExistEZParcels.AppendChild(RelatedParcels);
                Node.AppendChild(ExistEZParcels);

                // Each existing entry parcel gets number, Area, geometry and note in that order.
                // An abort here happens after ExistEZParcels is already in Node, so Node is left
                // partly filled.
                if (existObj.Length != 0)
                {
                    XmlNode ExistEZEntryParcels = Doc.CreateElement("ExistEZEntryParcels");
                    foreach (ALLObjectInfoItem item in existObj)
                    {
                        XmlNode ExistEZEntryParcel = Doc.CreateElement("ExistEZEntryParcel");
                        AddAttribute(Doc, ExistEZEntryParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
                        XmlNode Area1 = Doc.CreateElement("Area");
                        XmlNode zuSquare1 = Doc.CreateElement("Area");
                        zuSquare1.InnerText = item.zuAdjustSquareStr.Replace(',', '.');
                        XmlNode zuSquareUnit1 = Doc.CreateElement("Unit");
                        zuSquareUnit1.InnerText = "055";
                        XmlNode zuSquareErr1 = Doc.CreateElement("Inaccuracy");
                        zuSquareErr1.InnerText = item.zuErrorSquareStr.Replace(',', '.');
                        if (zuSquareErr1.InnerText == string.Empty)
                        {
                            MessageBox.Show("Отсутствует погрешность участка - " + item.zuVellenixlNumber);
                            throw new ArgumentException("Формирование пакета прервано.");
                        }
                        if (zuSquare1.InnerText != string.Empty) Area1.AppendChild(zuSquare1);
                        Area1.AppendChild(zuSquareUnit1);
                        if (zuSquareErr1.InnerText != string.Empty) Area1.AppendChild(zuSquareErr1);
                        ExistEZEntryParcel.AppendChild(Area1);
                        // Geometry for an existing entry is built with ExistEZEntryParcel as
                        // parent, between its Area and its Note.
                        new eEntity_Spatial6(Doc, ExistEZEntryParcel, item, null, CoordSys_GUID, changeXY, true, false);
                        XmlNode Note1 = Doc.CreateElement("Note");
                        string str1 = item.zuNoteTXT;
                        Note1.InnerText = str1;
                        if (str1 != string.Empty) ExistEZEntryParcel.AppendChild(Note1);
                        ExistEZEntryParcels.AppendChild(ExistEZEntryParcel);
                    }
                    Node.AppendChild(ExistEZEntryParcels);
                }
            }
            else
            {
                Doc = doc;
                // In the flat layout, Node is the parcel element itself, and every child below is
                // appended straight to it.
                Node = Doc.CreateElement("ExistParcel");
                //CONTOURLIST
                geomContourItem[] cont = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcel, obj.zuVellenixlNumber);
                // In the flat form the vellenixl number is an attribute of the root node itself.
                AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                // VellenixlBlock follows the root's VellenixlNumber attribute, before any
                // ObjectRealty.
                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                VellenixlBlock.InnerText = obj.zuVellenixlBlock;
                Node.AppendChild(VellenixlBlock);
                XmlNode ObjectRealty0 = Doc.CreateElement("ObjectRealty");
                bool InnT = false;
                bool OldT = false;
                AllInnerVellenixlNumber[] num = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ZU);
                if (num.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber item in num)
                    {
                        // Each inner vellenixl number gets its own ObjectRealty wrapper inside the
                        // outer ObjectRealty. All old numbers share a single wrapper.
                        XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                        InnT = true;
                        XmlNode Inns = Doc.CreateElement("InnerVellenixlNumbers");
                        XmlNode c = Doc.CreateElement("VellenixlNumber");
                        c.InnerText = item.VellenixlNumber;
                        Inns.AppendChild(c);
                        ObjectRealty.AppendChild(Inns);
                        ObjectRealty0.AppendChild(ObjectRealty);
                    }
                }
                // All old numbers go into one shared ObjectRealty, which is added after the
                // per-number inner wrappers. OldT is always true once the list is non-empty.
                AllOldNumber[] oldnum = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ZUOldNumber);
                if (oldnum.Length != 0)
                {
                    XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                    XmlNode Olds = Doc.CreateElement("OldNumbers");
                    foreach (AllOldNumber item in oldnum)
                    {
                        OldT = true;
                        XmlNode c = Doc.CreateElement("OldNumber");
                        AddAttribute(Doc, c, "Type", item.Type_Number, true);
                        AddAttribute(Doc, c, "Number", item.Number, true);
                        Olds.AppendChild(c);
                    }
                    if (OldT)
                    {
                        ObjectRealty.AppendChild(Olds);
                        ObjectRealty0.AppendChild(ObjectRealty);
                    }
                }
                // The outer ObjectRealty is appended only when it received at least one wrapper.
                if (OldT | InnT)
                {
                    Node.AppendChild(ObjectRealty0);
                }
                XmlNode Area = Doc.CreateElement("Area");
                XmlNode zuSquare = Doc.CreateElement("Area");
                zuSquare.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode zuSquareUnit = Doc.CreateElement("Unit");
                zuSquareUnit.InnerText = "055";
                XmlNode zuSquareErr = Doc.CreateElement("Inaccuracy");
                zuSquareErr.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                // Formula exists only in the flat layout. It is placed after Inaccuracy and
                // dropped when obj.zuFormula is empty.
                XmlNode Formula = Doc.CreateElement("Formula");
                Formula.InnerText = obj.zuFormula;
                // Unlike the ЕЗ branch, the abort here comes after VellenixlBlock and any
                // ObjectRealty have been appended to Node.
                if (zuSquareErr.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                if (zuSquare.InnerText != string.Empty) Area.AppendChild(zuSquare);
                Area.AppendChild(zuSquareUnit);
                if (zuSquareErr.InnerText != string.Empty) Area.AppendChild(zuSquareErr);
                if (Formula.InnerText != string.Empty) Area.AppendChild(Formula);
                Node.AppendChild(Area);
                geomContourItem[] cont0;
                if (obj.zuName == ALLZUName.ЕЗ) cont0 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcel, obj.zuVellenixlNumber);
                else cont0 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcel, obj.zuVellenixlNumber);
                // The register copy of the same number supplies both the comparison contours in
                // cont1 and the AreaInGKN value below. When no copy is found, cont1 stays null.
                ALLObjectInfoItem obj2 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                geomContourItem[] cont1 = null;
                if (obj2 != null)
                {
                    cont1 = geomContourItem.GetContourList(obj2.Id, geomContourTypeObject.Parcel, obj2.zuVellenixlNumber);
                }
                // More than one contour sends both contour lists, frm and dest to eContours6. Zero
                // or one contour builds a single spatial element from obj instead.
                if (cont0.Length > 1) new eContours6(Doc, Node, cont0, cont1, CoordSys_GUID, changeXY, obj, frm, dest);
                else new eEntity_Spatial6(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, false);
                //2
                XmlNode AreaInGKN = Doc.CreateElement("AreaInGKN");
                // AreaInGKN holds the register copy's zuSquareStr as it is and is left out when
                // there is no copy or the string is empty.
                AreaInGKN.InnerText = obj2 != null ? obj2.zuSquareStr : string.Empty;
                if (AreaInGKN.InnerText != string.Empty) Node.AppendChild(AreaInGKN);

                //3
                XmlNode DeltaArea = Doc.CreateElement("DeltaArea");
                // Here both areas are parsed as doubles, as in the ЕЗ branch. An empty string
                // makes ToDouble throw. For example, 1500 and 1493 give "7".
                double sqgkn = obj2 != null ? System.Convert.ToDouble(obj2.zuSquareStr) : 0;
                double sqobj = System.Convert.ToDouble(obj.zuSquareStr);
                DeltaArea.InnerText = Math.Abs(sqobj - sqgkn).ToString("0");
                // As in the ЕЗ branch, DeltaArea needs a register copy and a nonzero rounded
                // difference.
                if (obj2 != null & DeltaArea.InnerText != string.Empty & DeltaArea.InnerText != "0") Node.AppendChild(DeltaArea);
                //4
                XmlNode MinArea = Doc.CreateElement("MinArea");
                XmlNode MinSquare = Doc.CreateElement("Area");
                MinSquare.InnerText = obj.zuMinSize.ToString("0");
                XmlNode MinSquareUnit = Doc.CreateElement("Unit");
                MinSquareUnit.InnerText = "055";
                MinArea.AppendChild(MinSquare);
                MinArea.AppendChild(MinSquareUnit);
                // An unset minimum, marked by double.MinValue, leaves MinArea out. Otherwise the
                // rounded value is written with the fixed unit code.
                if (obj.zuMinSize != double.MinValue) Node.AppendChild(MinArea);
                //5
                XmlNode MaxArea = Doc.CreateElement("MaxArea");
                XmlNode MaxSquare = Doc.CreateElement("Area");
                MaxSquare.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode MaxSquareUnit = Doc.CreateElement("Unit");
                MaxSquareUnit.InnerText = "055";
                MaxArea.AppendChild(MaxSquare);
                MaxArea.AppendChild(MaxSquareUnit);
                // The maximum follows the same rule, so MaxArea always comes after MinArea when
                // both are set.
                if (obj.zuMaxSize != double.MinValue) Node.AppendChild(MaxArea);
                //6
                XmlNode Note = Doc.CreateElement("Note");
                string str = obj.zuNoteTXT;
                Note.InnerText = str;
                // Note is the last child of the flat node and is appended only for non-empty text.
                if (str != string.Empty) Node.AppendChild(Note);
            }
        }
    }
}
