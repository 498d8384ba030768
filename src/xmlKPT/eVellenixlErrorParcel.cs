/*
 * Builds XML sections for an error-correction package about a land holding or a structure, using
 * XmlDocument nodes and the Doc and Node members inherited from BaseXML6. eVellenixlErrorParcel
 * wraps the result in an element whose name the caller gives. For a holding whose zuName is
 * ALLZUName.ийПредусмотренныйПроект, it first compares the member parcels in the current file with
 * those of the registered copy found through FileParent, and splits them into three arrays.
 * eVellenixlErrorExistParcel turns those arrays into an ExistEZ section with composition,
 * neighbour and area data; for any other zuName it builds a single VellenixlErrorExistParcel with
 * area and contours. eVellenixlErrorOKS is built separately, and every constructor assigns Doc
 * before creating elements, while child builders such as eEntity_Spatial6 and eContours6 receive
 * the parent node to fill.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using kiCommonType;
using aldeLia;
using ellaLix;
using System.Windows.Forms;
using xmlType;

namespace xmlKPT
{
    /// <summary>
    /// Outer wrapper: its Node is an element named by the caller that holds exactly one child, the
    /// Node of an eVellenixlErrorExistParcel built from obj.
    /// </summary>
    public class eVellenixlErrorParcel : BaseXML6
    {
        /// <summary>
        /// obj is the edited holding or parcel. CoordSys_GUID, changeXY, frm and dest go straight
        /// to the inner builder. An ArgumentException thrown there for a missing area tolerance
        /// ends this constructor early and reaches the caller.
        /// </summary>
        public eVellenixlErrorParcel(XmlDocument doc, string Name, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool related, xmlMP.frmRubric frm, string dest)
        {
            // Doc has to be set first because Node and every later element are created from it.
            Doc = doc;
            Node = Doc.CreateElement(Name);
            // The list names do not match their roles. ExistBorder gathers members found only in
            // the new file and becomes newObj; existSapExist gathers members found in both files
            // and becomes existObj; NewZU gathers members found only in the registered copy and
            // becomes delObj. For registered members A, B, C and new members B, C, D the lists end
            // as ExistBorder = [D], existSapExist = [B, C], NewZU = [A].
            List<ALLObjectInfoItem> ExistBorder = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> existSapExist = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> NewZU = new List<ALLObjectInfoItem>();

            XmlNode existEZ;

            // For any other zuName the three lists stay empty, so the inner builder receives
            // zero-length arrays and takes its single-parcel branch, which does not read them.
            if (obj.zuName == ALLZUName.ийПредусмотренныйПроект)
            {
                // Members are read from the edited holding in the current file.
                ALLObjectInfoItem[] newChilds = obj.GetChildList(true);
                // The registered copy of the same holding is looked up by vellenixl number in the
                // parent file, and its member parcels are compared with the members of the edited
                // holding in the new file; without it the old member list is empty.
                ALLObjectInfoItem oldParcel = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                ALLObjectInfoItem[] existChilds = oldParcel != null ? oldParcel.GetChildList(true) : new ALLObjectInfoItem[0];

                // Matching is by vellenixl number only. The flag named deleted is true when the
                // member is still present, so only members missing from the new file land in
                // NewZU, the removal list.
                foreach (ALLObjectInfoItem existChild in existChilds)
                {
                    //если учаактов в составе нет в новом файле - они будут удалены
                    bool deleted = false;
                    // Every pair is compared without stopping at the first match, so the cost
                    // grows with the product of the two list sizes; each registered member is
                    // still added to NewZU at most once.
                    foreach (ALLObjectInfoItem newChild in newChilds)
                    {
                        if (existChild.zuVellenixlNumber == newChild.zuVellenixlNumber) deleted = true;
                    }

                    if (!deleted) NewZU.Add(existChild);
                }

                // Second pass over the new members: the flag again means a registered member with
                // the same number exists, and it sends each new member to exactly one of the two
                // lists.
                foreach (ALLObjectInfoItem newChild in newChilds)
                {
                    bool deleted = false;
                    foreach (ALLObjectInfoItem existChild in existChilds)
                    {
                        if (existChild.zuVellenixlNumber == newChild.zuVellenixlNumber) deleted = true;
                    }

                    if (deleted)
                    {
                        existSapExist.Add(newChild);
                    }
                    else
                    {
                        ExistBorder.Add(newChild);
                    }
                }
            }
            // The argument order maps existSapExist to existObj, ExistBorder to newObj and NewZU
            // to delObj. The inner builder chooses between ExistEZ and VellenixlErrorExistParcel
            // by the same zuName test used above.
            existEZ = new eVellenixlErrorExistParcel(Doc, obj, CoordSys_GUID, changeXY, existSapExist.ToArray(), ExistBorder.ToArray(), NewZU.ToArray(), frm, dest).Node;

            Node.AppendChild(existEZ);
         }
    }
    /// <summary>
    /// Builds either an ExistEZ section for a composite holding or a VellenixlErrorExistParcel
    /// section for a single parcel. A missing area tolerance on any parcel stops the whole package
    /// with an ArgumentException after a message box.
    /// </summary>
    public class eVellenixlErrorExistParcel : BaseXML6
    {
        /// <summary>
        /// Writes one Document element under parent. When link names an existing file, it copies
        /// the file into dest and records the copy's name, prefixed with the Requests_GZK_Realty
        /// folder, on AppliedFilePDF.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");

            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;

            XmlNode DocName = doc.CreateElement("Name");
            DocName.InnerText = Name;

            XmlNode DocSeries = doc.CreateElement("Series");
            DocSeries.InnerText = Series;

            XmlNode DocNumber = doc.CreateElement("Number");
            DocNumber.InnerText = Number;

            XmlNode DataDateCreate = doc.CreateElement("Date");
            DataDateCreate.InnerText = Date;//дата создания

            XmlNode IssueOrganization = doc.CreateElement("IssueOrgan");
            IssueOrganization.InnerText = IssueOrgan;

            XmlNode AppliedFilePDF = doc.CreateElement("AppliedFilePDF");

            // An empty link skips all file handling and leaves AppliedFilePDF out of the Document.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The last backslash-separated segment is taken as the file name and its last
                    // dot-separated piece as the extension. A name without a dot gives the whole
                    // name as extension, so readme with docid 7 becomes pfile7.readme.
                    string[] f = link.Split('\\');
                    string[] ff = f[f.Length - 1].Split('.');

                    // The default name is built from docid: link docs\plan.pdf with docid 7 gives
                    // pfile7.pdf.
                    string nname = "pfile" + docid.ToString() + "." + (ff[ff.Length - 1]);
                    // When doECP is false, the original file name is kept instead, and a companion
                    // .sig file beside link is copied as well.
                    if (!docum.doECP)
                    {
                        nname = f[f.Length - 1];
                        // A clash with a different file already in dest, as judged by SameFile, is
                        // resolved by prefixing docid, so plan.pdf becomes 7_plan.pdf. A clash
                        // with the same file keeps the name, so the copy step below is skipped.
                        if (System.IO.File.Exists(dest + @"\" + nname) && !SameFile(link, dest + @"\" + nname)) nname = docid.ToString() + "_" + nname;
                        // The signature copy uses the possibly prefixed name plus .sig and is
                        // skipped when that target already exists.
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            if (!System.IO.File.Exists(dest + @"\" + nname + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + @"\" + nname + ".sig", true);
                        }

                    }

                    // A file that already exists in dest is not overwritten, so two documents with
                    // the same name and content share one copy.
                    if (!System.IO.File.Exists(dest + @"\" + nname))
                        System.IO.File.Copy(link, dest + @"\" + nname, true);

                    AddAttribute(doc, AppliedFilePDF, "Kind", "01", false);
                    // Kind is always 01 here, and Name records the folder prefix plus nname rather
                    // than the full dest path.
                    AddAttribute(doc, AppliedFilePDF, "Name", @"Requests_GZK_Realty\" + nname, false);
                }
                else
                {
                    // A missing file is reported but does not stop the build. Because link is
                    // non-empty, the AppliedFilePDF element is still appended, without attributes.
                    MessageBox.Show("Файл " + link + " не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            Document.AppendChild(CodeDocument);
            Document.AppendChild(DocName);
            Document.AppendChild(DocSeries);
            Document.AppendChild(DocNumber);
            // Only Date and AppliedFilePDF are optional; the other children are always written,
            // even with empty text.
            if (Date != string.Empty) Document.AppendChild(DataDateCreate);
            Document.AppendChild(IssueOrganization);
            if (link != string.Empty) Document.AppendChild(AppliedFilePDF);

            parent.AppendChild(Document);
        }
        /// <summary>
        /// Writes one Document element for a neighbour's supporting document, with no file copying.
        /// CodeDocument and Number are always written, the rest only when non-empty. The callers
        /// below replace an empty name, series, number or issuing organ with fixed placeholder
        /// texts, so in practice only Date can be left out.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, long docid, ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");

            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;

            XmlNode DocName = doc.CreateElement("Name");
            DocName.InnerText = Name;

            XmlNode DocSeries = doc.CreateElement("Series");
            DocSeries.InnerText = Series;

            XmlNode DocNumber = doc.CreateElement("Number");
            DocNumber.InnerText = Number;

            XmlNode DataDateCreate = doc.CreateElement("Date");
            DataDateCreate.InnerText = Date;

            XmlNode IssueOrganization = doc.CreateElement("IssueOrgan");
            IssueOrganization.InnerText = IssueOrgan;

            Document.AppendChild(CodeDocument);
            if (Name != string.Empty) Document.AppendChild(DocName);
            if (Series != string.Empty) Document.AppendChild(DocSeries);
            Document.AppendChild(DocNumber);
            if (Date != string.Empty) Document.AppendChild(DataDateCreate);
            if (IssueOrgan != string.Empty) Document.AppendChild(IssueOrganization);

            parent.AppendChild(Document);
        }
        /// <summary>
        /// Branches on the same zuName test as eVellenixlErrorParcel. The composite branch sets
        /// Node to ExistEZ and fills it with ExistEZParcels and, when existObj is non-empty,
        /// ExistEZEntryParcels. Every other case sets Node to VellenixlErrorExistParcel and does
        /// not read the three arrays. Doc is assigned inside each branch before its first element
        /// is created.
        /// </summary>
        public eVellenixlErrorExistParcel(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, ALLObjectInfoItem[] existObj, ALLObjectInfoItem[] newObj, ALLObjectInfoItem[] delObj, xmlMP.frmRubric frm, string dest)
        {
            eCadNumPlot6 cad = eCadNumPlot6.Parse(obj.zuVellenixlNumber);

            if (obj.zuName == ALLZUName.ийПредусмотренныйПроект)
            {
                Doc = doc;
                Node = Doc.CreateElement("ExistEZ");

                // The holding's own number goes on ExistEZParcels as an attribute, while its block
                // is a child element.
                XmlNode ExistEZParcels = Doc.CreateElement("ExistEZParcels");
                AddAttribute(Doc, ExistEZParcels, "VellenixlNumber", obj.zuVellenixlNumber, false);

                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                VellenixlBlock.InnerText = obj.zuVellenixlBlock;
                ExistEZParcels.AppendChild(VellenixlBlock);

                XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");

                // These flags record whether inner or old numbers were found, so ObjectRealty and
                // its lists are appended only when they have content.
                bool have_innerCN = false;
                bool have_CN = false;

                //внутренние номера
                AllInnerVellenixlNumber[] innerNums = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.typeZU);
                XmlNode InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                if (innerNums.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber number in innerNums)
                    {
                        have_innerCN = true;

                        XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        VellenixlNumber.InnerText = number.VellenixlNumber;

                        InnerVellenixlNumbers.AppendChild(VellenixlNumber);
                    }
                }

                //старые номера
                AllOldNumber[] oldNums = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.typeParcel);
                // Although the variable is named VellenixlNumbers, this node is the OldNumbers
                // element.
                XmlNode VellenixlNumbers = Doc.CreateElement("OldNumbers");
                if (oldNums.Length != 0)
                {
                    foreach (AllOldNumber num in oldNums)
                    {
                        have_CN = true;

                        XmlNode OldNumber = Doc.CreateElement("OldNumber");

                        AddAttribute(Doc, OldNumber, "Type", num.Type_Number, true);
                        AddAttribute(Doc, OldNumber, "Number", num.Number, true);

                        VellenixlNumbers.AppendChild(OldNumber);
                    }
                }

                if (have_innerCN) ObjectRealty.AppendChild(InnerVellenixlNumbers);
                if (have_CN) ObjectRealty.AppendChild(VellenixlNumbers);

                // With neither kind of number, ObjectRealty is dropped entirely instead of being
                // written empty.
                if (have_CN | have_innerCN) ExistEZParcels.AppendChild(ObjectRealty);

                XmlNode Area = Doc.CreateElement("Area");

                XmlNode ExAreaParcels = Doc.CreateElement("Area");
                // Commas become dots, so every decimal separator in the output is a point: 1234,5
                // becomes 1234.5.
                ExAreaParcels.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                
                XmlNode UnitExAreaParcels = Doc.CreateElement("Unit");
                UnitExAreaParcels.InnerText = "055";

                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');

                // The check runs on the text after the comma swap and before anything is appended
                // to Area, so the holding's Area is never written without a tolerance. The user
                // sees a message box naming the number, and then the ArgumentException ends the
                // whole package build.
                if(Inaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }


                // An empty area value drops the inner Area element, but Unit with its fixed code
                // is always written.
                if (ExAreaParcels.InnerText != string.Empty) Area.AppendChild(ExAreaParcels);
                Area.AppendChild(UnitExAreaParcels);
                if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);

                ExistEZParcels.AppendChild(Area);

                #region Координаты
                // eSubParcels6 is built here with ExistEZParcels as parent, after Area is appended
                // and before CompositionEZ is.
                new eSubParcels6(Doc, ExistEZParcels, obj, CoordSys_GUID, changeXY, frm, dest);
                #endregion

                #region СоставЕЗ новых и изменяемых участков
                
                // CompositionEZ is appended even when newObj and delObj are both empty, in which
                // case it has no children.
                XmlNode CompositionEZ = Doc.CreateElement("CompositionEZ");

                // Existing parcels are written first, then new ones. Any vellenixl number
                // containing the marker "ЗУ" in any case counts as a new parcel and gets a full
                // description.
                if (newObj.Length != 0)
                {
                    // Example: newObj [A, ЗУ1, B] is written as A, B, ЗУ1, all inside a single
                    // InsertEntryParcels.
                    XmlNode InsertEntryParcels = Doc.CreateElement("InsertEntryParcels");
                    foreach (ALLObjectInfoItem parcel in newObj)
                    {
                        if (!parcel.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode InsertEntryParcel = Doc.CreateElement("InsertEntryParcel");

                            XmlNode ExistEntryParcel = Doc.CreateElement("ExistEntryParcel");
                            AddAttribute(Doc, ExistEntryParcel, "VellenixlNumber", parcel.zuVellenixlNumber, false);

                            InsertEntryParcel.AppendChild(ExistEntryParcel);
                            InsertEntryParcels.AppendChild(InsertEntryParcel);
                        }
                    }

                    foreach (ALLObjectInfoItem parcel in newObj)
                    {
                        if (parcel.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode InsertEntryParcel = Doc.CreateElement("InsertEntryParcel");

                            XmlNode NewEntryParcel = Doc.CreateElement("NewEntryParcel");

                            // Name is 03 when the parcel's zuName is
                            // ийПотребуетсяУстановлениеЧастиГраницы and 04 otherwise. The parcel's
                            // own number goes into Definition.
                            AddAttribute(Doc, NewEntryParcel, "Name", (parcel.zuName == ALLZUName.ийПотребуетсяУстановлениеЧастиГраницы) ? "03" : "04", false);
                            AddAttribute(Doc, NewEntryParcel, "Definition", parcel.zuVellenixlNumber, false);

                            XmlNode VellenixlBlockNewEntryParcel = Doc.CreateElement("VellenixlBlock");
                            VellenixlBlockNewEntryParcel.InnerText = parcel.zuVellenixlBlock;

                            NewEntryParcel.AppendChild(VellenixlBlockNewEntryParcel);

                            XmlNode AreaNewEntryParcel = Doc.CreateElement("Area");

                            XmlNode ExAreaNewEntryParcel = Doc.CreateElement("Area");
                            ExAreaNewEntryParcel.InnerText = parcel.zuAdjustSquareStr.Replace(',', '.');
                            XmlNode UnitExAreaNewEntryParcel = Doc.CreateElement("Unit");
                            UnitExAreaNewEntryParcel.InnerText = "055";
                            XmlNode InaccuracyNewEntryParcel = Doc.CreateElement("Inaccuracy");
                            InaccuracyNewEntryParcel.InnerText = parcel.zuErrorSquareStr.Replace(',', '.');

                            // Same tolerance rule as for the holding: one new member without a
                            // tolerance aborts the package, even if earlier members were already
                            // written into the tree.
                            if (InaccuracyNewEntryParcel.InnerText == string.Empty)
                            {
                                MessageBox.Show("Отсутствует погрешность участка - " + parcel.zuVellenixlNumber);
                                throw new ArgumentException("Формирование пакета прервано.");
                            }


                            if (ExAreaNewEntryParcel.InnerText != string.Empty) AreaNewEntryParcel.AppendChild(ExAreaNewEntryParcel);
                            AreaNewEntryParcel.AppendChild(UnitExAreaNewEntryParcel);
                            if (InaccuracyNewEntryParcel.InnerText != string.Empty) AreaNewEntryParcel.AppendChild(InaccuracyNewEntryParcel);
                            NewEntryParcel.AppendChild(AreaNewEntryParcel);
                            
                            // Contour data for a new member is built under NewEntryParcel before
                            // NewEntryParcel is placed in its InsertEntryParcel.
                            new eEntity_Spatial6(Doc, NewEntryParcel, parcel, null, CoordSys_GUID, changeXY, true, true, true);

                            InsertEntryParcel.AppendChild(NewEntryParcel);
                            InsertEntryParcels.AppendChild(InsertEntryParcel);
                        }
                    }
                    CompositionEZ.AppendChild(InsertEntryParcels);
                }

                // delObj holds registered members missing from the new file; each is written only
                // as a DeleteEntryParcel carrying its number.
                if (delObj.Length != 0)
                {
                    XmlNode DeleteEntryParcels = Doc.CreateElement("DeleteEntryParcels");

                    foreach (ALLObjectInfoItem parcel in delObj)
                    {
                        XmlNode DeleteEntryParcel = Doc.CreateElement("DeleteEntryParcel");
                        AddAttribute(Doc, DeleteEntryParcel, "VellenixlNumber", parcel.zuVellenixlNumber, false);

                        DeleteEntryParcels.AppendChild(DeleteEntryParcel);
                    }
                    CompositionEZ.AppendChild(DeleteEntryParcels);
                }
                ExistEZParcels.AppendChild(CompositionEZ);
                #endregion

                #region AreaInGKN

                XmlNode AreaInGKN = Doc.CreateElement("AreaInGKN");
                // Without a registered holding AreaInGKN stays empty and is left out.
                ALLObjectInfoItem oldHolding = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                // AreaInGKN takes zuSquareStr, the registered holding's plain area, not the
                // adjusted area used for Area above.
                AreaInGKN.InnerText = oldHolding != null ? oldHolding.zuSquareStr : string.Empty;
                if (AreaInGKN.InnerText != string.Empty) ExistEZParcels.AppendChild(AreaInGKN);

                #region DeltaArea

                XmlNode DeltaArea = Doc.CreateElement("DeltaArea");
                double ddd = AreaInGKN.InnerText != string.Empty ? Convert.ToDouble(AreaInGKN.InnerText) : 0;
                double ttt = Convert.ToDouble(obj.zuSquareStr);
                DeltaArea.InnerText = AreaInGKN.InnerText != string.Empty ? Math.Abs(ttt - ddd).ToString("0") : string.Empty;

                // A gap that formats as 0, including any gap under half a unit, is not written.
                if (DeltaArea.InnerText != string.Empty & DeltaArea.InnerText != "0") ExistEZParcels.AppendChild(DeltaArea);

                #endregion

                #endregion

                #region Минимальная площадь участка

                XmlNode MinArea = Doc.CreateElement("MinArea");

                XmlNode Min = Doc.CreateElement("Area");
                // The minimum is formatted with no decimals, so 600.6 becomes 601. Double.MinValue
                // marks an absent value, and in that case MinArea is built but not appended.
                Min.InnerText = obj.zuMinSize.ToString("0");

                XmlNode unitmin = Doc.CreateElement("Unit");
                unitmin.InnerText = "055";

                MinArea.AppendChild(Min);
                MinArea.AppendChild(unitmin);

                if (obj.zuMinSize != Double.MinValue) ExistEZParcels.AppendChild(MinArea);

                #endregion

                #region Максимальная площадь участка

                XmlNode MaxArea = Doc.CreateElement("MaxArea");

                XmlNode Max = Doc.CreateElement("Area");
                // Same pattern as MinArea, with Double.MinValue as the absent marker for
                // zuMaxSize.
                Max.InnerText = obj.zuMaxSize.ToString("0");

                XmlNode unitmax = Doc.CreateElement("Unit");
                unitmax.InnerText = "055";

                MaxArea.AppendChild(Max);
                MaxArea.AppendChild(unitmax);

                if (obj.zuMaxSize != Double.MinValue) ExistEZParcels.AppendChild(MaxArea);

                #endregion

                #region Прмечание

                XmlNode Note = Doc.CreateElement("Note");
                string note = obj.zuNoteTXT;
                Note.InnerText = note;
                // Notes are written only when non-empty.
                if (note != string.Empty) ExistEZParcels.AppendChild(Note);

                #endregion

                #region  СмежныеУчастки

                // RelatedParcels collects neighbour blocks for every member parcel of the holding,
                // first by point and then by segment for each member. have turns true once any
                // record gives a number or an owner, and only then is RelatedParcels appended.
                XmlNode RelatedParcels = Doc.CreateElement("RelatedParcels");

                bool have = false;

                // Members are read again from obj here, independently of the three arrays, so
                // members that exist only in the registered copy never contribute neighbours.
                ALLObjectInfoItem[] childs = obj.GetChildList(true);
                foreach (ALLObjectInfoItem child in childs)
                {
                    string owner = String.Empty;
                    string contac = String.Empty;
                    string document = String.Empty;

                    bool addNeighbour = false;

                    #region по точкам

                    // The child's points are loaded once and reused by the segment pass to name
                    // each segment's end points.
                    geomPointItem[] points = geomPointItem.GetObjectPoints(child.Id, true);

                    foreach (geomPointItem point in points)
                    {
                        owner = string.Empty;
                        contac = string.Empty;
                        document = string.Empty;

                        // Neighbour records are looked up in obj's file by point id with the Point
                        // parent type; the segment pass uses segId with the Segment type.
                        ALLSmegZUInfoItem[] smegs = ALLSmegZUInfoItem.GetList(obj.FileParent, (Int32)point.Id, ALLSmegZUParentType.Point);

                        // A point block is added only if at least one neighbour record gives a
                        // vellenixl number or an owner. An empty ParcelNeighbour element is still
                        // appended for records that give neither.
                        addNeighbour = false;

                        XmlNode ParcelNeighbours = Doc.CreateElement("ParcelNeighbours");

                        XmlNode PointPlotNeighbour = Doc.CreateElement("Definition");
                        // Each point block is labelled with the point's OldNumView.
                        PointPlotNeighbour.InnerText = point.OldNumView;
                        ParcelNeighbours.AppendChild(PointPlotNeighbour);

                        foreach (ALLSmegZUInfoItem smeg in smegs)
                        {
                            XmlNode PlotNeighbours = Doc.CreateElement("ParcelNeighbour");

                            if (smeg.smegKn != string.Empty)
                            {
                                #region  КадастровыйНомер
                                XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                                VellenixlNumber.InnerText = smeg.smegKn;
                                PlotNeighbours.AppendChild(VellenixlNumber);
                                addNeighbour = true;
                                have = true;
                                #endregion  КадастровыйНомер
                            }

                            // The owner block is gated on dopOwner, but its contents come from
                            // smegRigth, OwnerName and OwnerAdres.
                            if (smeg.dopOwner != string.Empty)
                            {
                                #region  Правообладатель
                                XmlNode OwnerNeighbours = Doc.CreateElement("OwnerNeighbours");

                                XmlNode NameRight = Doc.CreateElement("NameRight");
                                NameRight.InnerText = smeg.smegRigth;
                                OwnerNeighbours.AppendChild(NameRight);

                                XmlNode OwnerNeighbour = Doc.CreateElement("OwnerNeighbour");

                                XmlNode NameOwner = Doc.CreateElement("NameOwner");
                                NameOwner.InnerText = smeg.OwnerName;

                                OwnerNeighbour.AppendChild(NameOwner);

                                XmlNode ContactAddress = Doc.CreateElement("ContactAddress");
                                // A fixed label text is stripped from the stored address, so only
                                // the address itself is written.
                                ContactAddress.InnerText = smeg.OwnerAdres.Replace(", контактный адрес - ", "");
                                OwnerNeighbour.AppendChild(ContactAddress);

                                XmlNode Documents = Doc.CreateElement("Documents");

                                bool havedoc = false;
                                // Supporting documents are found by rebuilding each document's
                                // display text and comparing it with the text stored on the
                                // neighbour record. Every match adds a Document, so two documents
                                // with identical text both appear.
                                ALLDocInfoItem[] innerdocs = child.FileParent.GetDocList();
                                foreach (ALLDocInfoItem innerdoc in innerdocs)
                                {
                                    // The display text is the name, then , № and the number when
                                    // the number is not null, then от and the date string when a
                                    // date is set. An empty but non-null number still adds the
                                    // separator. Name Act with number 5 and no date gives Act, №
                                    // 5.
                                    string docName = innerdoc.doDocName + (innerdoc.doDocNum != null ? ", № " + innerdoc.doDocNum : string.Empty)
                                         + ((innerdoc.doDocDate != DateTime.MinValue) ? " от " + innerdoc.dpDocDateStr : string.Empty);

                                    if (docName == smeg.Doc)
                                    {
                                        string docname = innerdoc.doDocName;
                                        // An empty or null name, series or number gets one
                                        // placeholder, and an empty issuing organ gets a different
                                        // one, so AddSmegData always writes those elements.
                                        if (docname == string.Empty || docname == null) docname = "б/н";

                                        string docseries = innerdoc.doDocSeries;
                                        if (docseries == string.Empty || docseries == null) docseries = "б/н";

                                        string docnumber = innerdoc.doDocNum;
                                        if (docnumber == string.Empty || docnumber == null) docnumber = "б/н";


                                        string IssueOrgan = innerdoc.doIssueOrgName;
                                        if (IssueOrgan == string.Empty || IssueOrgan == null) IssueOrgan = "н/н";

                                        string date = string.Empty;
                                        // DateTime.MinValue marks an absent date; the text then
                                        // stays empty and AddSmegData leaves Date out. Dates are
                                        // written as yyyy-MM-dd.
                                        if (innerdoc.doDocDate != DateTime.MinValue) date = innerdoc.doDocDate.ToString("yyyy-MM-dd");

                                        string startdate = string.Empty;
                                        if (innerdoc.GetStartDate() != DateTime.MinValue) startdate = innerdoc.GetStartDate().ToString("yyyy-MM-dd");

                                        string datecreate = string.Empty;
                                        if (innerdoc.doDateCreate != DateTime.MinValue) datecreate = innerdoc.doDateCreate.ToString("yyyy-MM-dd");

                                        string dateupdate = string.Empty;
                                        if (innerdoc.doDateUpdate != DateTime.MinValue) dateupdate = innerdoc.doDateUpdate.ToString("yyyy-MM-dd");



                                        string scale = innerdoc.doScaleDoc;
                                        if (scale == string.Empty || scale == null) scale = string.Empty;

                                        havedoc = true;

                                        // this.Doc is the document set at the start of the branch,
                                        // so the Document element belongs to the same tree as
                                        // Documents.
                                        AddSmegData(this.Doc, Documents, innerdoc.dpDocTypeCODE, docname, docseries, docnumber, date, IssueOrgan, innerdoc.Id, innerdoc);
                                    }
                                }
                                // Documents is left out when no document matched.
                                if (havedoc) OwnerNeighbour.AppendChild(Documents);
                                
                                OwnerNeighbours.AppendChild(OwnerNeighbour);
                                PlotNeighbours.AppendChild(OwnerNeighbours);
                                addNeighbour = true;
                                have = true;
                                #endregion  Правообладатель
                            }

                            ParcelNeighbours.AppendChild(PlotNeighbours);
                        }
                        // If none of its records gives a number or an owner, the point's block,
                        // Definition included, is discarded.
                        if (addNeighbour) RelatedParcels.AppendChild(ParcelNeighbours);

                    }
                    #endregion по точкам

                    #region по сегментам

                    // The segment pass mirrors the point pass, with blocks built per segment
                    // instead of per point.
                    geomSegmentItem[] segments = geomSegmentItem.GetObjectSegments(child.Id, true);

                    foreach (geomSegmentItem segment in segments)
                    {
                        owner = string.Empty;
                        contac = string.Empty;
                        document = string.Empty;

                        ALLSmegZUInfoItem[] smegs = ALLSmegZUInfoItem.GetList(obj.FileParent, (Int32)segment.segId, ALLSmegZUParentType.Segment);

                        addNeighbour = false;

                        XmlNode ParcelNeighbours = Doc.CreateElement("ParcelNeighbours");

                        XmlNode rdDefinition = Doc.CreateElement("Definition");
                        // The label joins the OldNumView of the begin and end points, found by id
                        // in the child's own point array.
                        rdDefinition.InnerText = "от т." + geomPointItem.FindPoint(points, segment.segBegPointId).OldNumView
                            + " до т." + geomPointItem.FindPoint(points, segment.segEndPointId).OldNumView;

                        ParcelNeighbours.AppendChild(rdDefinition);

                        foreach (ALLSmegZUInfoItem smeg in smegs)
                        {
                            XmlNode PlotNeighbours = Doc.CreateElement("ParcelNeighbour");

                            #region  КадастровыйНомер
                            if (smeg.smegKn != string.Empty)
                            {
                                XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");

                                if (smeg.smegKn != string.Empty) VellenixlNumber.InnerText = smeg.smegKn;

                                PlotNeighbours.AppendChild(VellenixlNumber);
                                addNeighbour = true;
                                have = true;
                            }
                            #endregion  КадастровыйНомер

                            #region  Правообладатель
                            if (smeg.dopOwner != string.Empty)
                            {

                                XmlNode OwnerNeighbours = Doc.CreateElement("OwnerNeighbours");

                                XmlNode NameRight = Doc.CreateElement("NameRight");

                                NameRight.InnerText = smeg.smegRigth;

                                OwnerNeighbours.AppendChild(NameRight);

                                XmlNode OwnerNeighbour = Doc.CreateElement("OwnerNeighbour");

                                XmlNode NameOwner = Doc.CreateElement("NameOwner");
                                NameOwner.InnerText = smeg.OwnerName;

                                OwnerNeighbour.AppendChild(NameOwner);

                                XmlNode ContactAddress = Doc.CreateElement("ContactAddress");
                                ContactAddress.InnerText = smeg.OwnerAdres.Replace(", контактный адрес - ", "");
                                OwnerNeighbour.AppendChild(ContactAddress);
                                XmlNode Documents = Doc.CreateElement("Documents");
                                bool havedoc = false;

                                ALLDocInfoItem[] innerdocs = child.FileParent.GetDocList();
                                foreach (ALLDocInfoItem innerdoc in innerdocs)
                                {
                                    string docName = innerdoc.doDocName + (innerdoc.doDocNum != null ? ", № " + innerdoc.doDocNum : string.Empty)
                                         + ((innerdoc.doDocDate != DateTime.MinValue) ? " от " + innerdoc.dpDocDateStr : string.Empty);

                                    if (docName == smeg.Doc)
                                    {
                                        string docname = innerdoc.doDocName;
                                        if (docname == string.Empty || docname == null) docname = "б/н";

                                        string docseries = innerdoc.doDocSeries;
                                        if (docseries == string.Empty || docseries == null) docseries = "б/н";

                                        string docnumber = innerdoc.doDocNum;
                                        if (docnumber == string.Empty || docnumber == null) docnumber = "б/н";


                                        string IssueOrgan = innerdoc.doIssueOrgName;
                                        if (IssueOrgan == string.Empty || IssueOrgan == null) IssueOrgan = "н/н";

                                        string date = string.Empty;
                                        if (innerdoc.doDocDate != DateTime.MinValue) date = innerdoc.doDocDate.ToString("yyyy-MM-dd");

                                        string startdate = string.Empty;
                                        if (innerdoc.GetStartDate() != DateTime.MinValue) startdate = innerdoc.GetStartDate().ToString("yyyy-MM-dd");

                                        string datecreate = string.Empty;
                                        if (innerdoc.doDateCreate != DateTime.MinValue) datecreate = innerdoc.doDateCreate.ToString("yyyy-MM-dd");

                                        string dateupdate = string.Empty;
                                        if (innerdoc.doDateUpdate != DateTime.MinValue) dateupdate = innerdoc.doDateUpdate.ToString("yyyy-MM-dd");



                                        string scale = innerdoc.doScaleDoc;
                                        if (scale == string.Empty || scale == null) scale = string.Empty;

                                        havedoc = true;

                                        AddSmegData(this.Doc, Documents, innerdoc.dpDocTypeCODE, docname, docseries, docnumber, date, IssueOrgan, innerdoc.Id, innerdoc);
                                    }
                                }
                                if(havedoc) OwnerNeighbour.AppendChild(Documents);

                                OwnerNeighbours.AppendChild(OwnerNeighbour);
                                PlotNeighbours.AppendChild(OwnerNeighbours);
                                addNeighbour = true;
                                have = true;
                            }
                            #endregion  Правообладатель

                            ParcelNeighbours.AppendChild(PlotNeighbours);
                        }
                        // As in the point pass, a segment block is kept only when some record set
                        // addNeighbour.
                        if (addNeighbour) RelatedParcels.AppendChild(ParcelNeighbours);

                    }
                    #endregion по сегментам
                }
                if (have) ExistEZParcels.AppendChild(RelatedParcels);

                #endregion Конец Смежных участков


                // ExistEZParcels goes into Node only after all its children are built;
                // ExistEZEntryParcels, when present, follows it as a sibling.
                Node.AppendChild(ExistEZParcels);

                #region  СуществующиеКоординаты
                // existObj holds members present in both files; each gets its area, contour and
                // note under its own ExistEZEntryParcel.
                if (existObj.Length != 0)
                {
                    XmlNode ExistEZEntryParcels = Doc.CreateElement("ExistEZEntryParcels");

                    foreach (ALLObjectInfoItem parcel in existObj)
                    {
                        XmlNode ExistEZEntryParcel = Doc.CreateElement("ExistEZEntryParcel");
                        AddAttribute(Doc, ExistEZEntryParcel, "VellenixlNumber", parcel.zuVellenixlNumber, false);

                        XmlNode AreaExistEZEntryParcel = Doc.CreateElement("Area");

                        XmlNode ExAreaExistEZEntryParcel = Doc.CreateElement("Area");
                        ExAreaExistEZEntryParcel.InnerText = parcel.zuAdjustSquareStr.Replace(',', '.');
                        XmlNode UnitExAreaExistEZEntryParcel = Doc.CreateElement("Unit");
                        UnitExAreaExistEZEntryParcel.InnerText = "055";
                        XmlNode InaccuracyExistEZEntryParcel = Doc.CreateElement("Inaccuracy");
                        InaccuracyExistEZEntryParcel.InnerText = parcel.zuErrorSquareStr.Replace(',', '.');

                        // The tolerance check here can abort after ExistEZParcels is already in
                        // Node, leaving a partly built section behind the exception.
                        if (InaccuracyExistEZEntryParcel.InnerText == string.Empty)
                        {
                            MessageBox.Show("Отсутствует погрешность участка - " + parcel.zuVellenixlNumber);
                            throw new ArgumentException("Формирование пакета прервано.");
                        }

                        if (ExAreaExistEZEntryParcel.InnerText != string.Empty) AreaExistEZEntryParcel.AppendChild(ExAreaExistEZEntryParcel);
                        AreaExistEZEntryParcel.AppendChild(UnitExAreaExistEZEntryParcel);
                        if (InaccuracyExistEZEntryParcel.InnerText != string.Empty) AreaExistEZEntryParcel.AppendChild(InaccuracyExistEZEntryParcel);

                        ExistEZEntryParcel.AppendChild(AreaExistEZEntryParcel);

                        // Existing members pass two flags to eEntity_Spatial6, one fewer than the
                        // new members above.
                        new eEntity_Spatial6(Doc, ExistEZEntryParcel, parcel, null, CoordSys_GUID, changeXY, true, false);

                        
                        XmlNode Note = Doc.CreateElement("Note");
                        string note = parcel.zuNoteTXT;
                        Note.InnerText = note;
                        if (note != string.Empty) ExistEZEntryParcel.AppendChild(Note);
                        
                        ExistEZEntryParcels.AppendChild(ExistEZEntryParcel);
                    }
                    Node.AppendChild(ExistEZEntryParcels);
                }
                #endregion СуществующиеКоординаты
            }
            else
            {
                // In the single-parcel branch, Node itself carries the number attribute, followed
                // by block, area, spatial data and note in that order.
                Doc = doc;
                Node = Doc.CreateElement("VellenixlErrorExistParcel");

                geomContourItem[] contours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.typeEntSpatial, obj.zuVellenixlNumber);

                AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                VellenixlBlock.InnerText = obj.zuVellenixlBlock;
                Node.AppendChild(VellenixlBlock);

                XmlNode Area = Doc.CreateElement("Area");

                XmlNode Area1 = Doc.CreateElement("Area");
                Area1.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode UnitExAreaParcels = Doc.CreateElement("Unit");
                UnitExAreaParcels.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                // Formula is optional: it is written only when zuFormula is non-empty, and it
                // follows Inaccuracy inside Area.
                XmlNode Formula = Doc.CreateElement("Formula");
                Formula.InnerText = obj.zuFormula;


                // The check comes before any child is appended to Area, so an abort leaves Node
                // with only its attribute and block.
                if (Inaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }




                if (Area1.InnerText != string.Empty) Area.AppendChild(Area1);
                Area.AppendChild(UnitExAreaParcels);
                if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
                if (Formula.InnerText != string.Empty) Area.AppendChild(Formula);
                Node.AppendChild(Area);

                // Both arms request the same list, so existcontours is obj's own contour list
                // whatever its zuName.
                geomContourItem[] existcontours = obj.zuName == ALLZUName.ийПредусмотренныйПроект
                ? geomContourItem.GetContourList(obj.Id, geomContourTypeObject.typeEntSpatial, obj.zuVellenixlNumber) :
                geomContourItem.GetContourList(obj.Id, geomContourTypeObject.typeEntSpatial, obj.zuVellenixlNumber);

                // oldcontours stays null when no registered parcel with the same number exists,
                // and it is passed on as null.
                ALLObjectInfoItem exobj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                geomContourItem[] oldcontours = null;
                if (exobj != null)
                {
                    oldcontours = geomContourItem.GetContourList(exobj.Id, geomContourTypeObject.typeEntSpatial, exobj.zuVellenixlNumber);
                }
                // More than one contour selects eContours6; one or zero contours fall back to
                // eEntity_Spatial6 built from obj itself.
                if (existcontours.Length > 1) new eContours6(Doc, Node, existcontours, oldcontours, CoordSys_GUID, changeXY, obj, frm, dest);
                else new eEntity_Spatial6(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, false);

                #region Прмечание

                XmlNode Note = Doc.CreateElement("Note");
                string note = obj.zuNoteTXT;
                Note.InnerText = note;
                if (note != string.Empty) Node.AppendChild(Note);

                #endregion
            }
        }
    }

    /// <summary>
    /// Builds a VellenixlErrorOKS section for a capital structure: the vellenixl number, any
    /// earlier vellenixl blocks, and the contours.
    /// </summary>
    public class eVellenixlErrorOKS : BaseXML6
    {
        /// <summary>
        /// Writes the number attribute, earlier blocks and spatial data, in that order, under a
        /// VellenixlErrorOKS Node. Unlike the parcel builders, it writes no area and has no abort
        /// check.
        /// </summary>
        public eVellenixlErrorOKS(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY,xmlMP.frmRubric frm, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("VellenixlErrorOKS");

            geomContourItem[] contours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.typeEntSpatial, obj.zuVellenixlNumber);


            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

            // Earlier blocks are read for obj.Id with the
            // typeDogsPrevVellenixlNumbersOrVellenixlBlocks kind, and each entry's VellenixlNumber
            // becomes one VellenixlBlock.
            AllPrevVellenixlNumber[] PrevVellenixlBlocks = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.typeDogsPrevVellenixlNumbersOrVellenixlBlocks);

            // The VellenixlBlocks element is left out entirely when no earlier blocks are
            // recorded.
            if (PrevVellenixlBlocks.Length != 0)
            {
                XmlNode PrevVellenixlBlock = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber i in PrevVellenixlBlocks)
                {
                    XmlNode blockitem = Doc.CreateElement("VellenixlBlock");
                    blockitem.InnerText = i.VellenixlNumber;
                    PrevVellenixlBlock.AppendChild(blockitem);
                }
                Node.AppendChild(PrevVellenixlBlock);
            }

            geomContourItem[] existcontours = obj.zuName == ALLZUName.ийПредусмотренныйПроект
            ? geomContourItem.GetContourList(obj.Id, geomContourTypeObject.typeEntSpatial, obj.zuVellenixlNumber) :
            geomContourItem.GetContourList(obj.Id, geomContourTypeObject.typeEntSpatial, obj.zuVellenixlNumber);

            // The registered copy is looked up as in the parcel branch, and oldcontours stays null
            // without it.
            ALLObjectInfoItem exobj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            geomContourItem[] oldcontours = null;
            if (exobj != null)
            {
                oldcontours = geomContourItem.GetContourList(exobj.Id, geomContourTypeObject.typeEntSpatial, exobj.zuVellenixlNumber);
            }
            // The selection is the same as for a parcel, but eContours6 gets an extra true flag.
            if (existcontours.Length > 1) new eContours6(Doc, Node, existcontours, oldcontours, CoordSys_GUID, changeXY, obj, frm, dest, true);
            else
            {
                // With exactly one contour, that contour is passed to eEntity_Spatial6 along with
                // obj. With none, no spatial element is written, unlike the parcel branch.
                if (existcontours.Length != 0) new eEntity_Spatial6(Doc, Node, existcontours[0], obj, null, CoordSys_GUID, changeXY, false, false);
            }


        }
    }

}
