/*
 * Builds the XML element for one land parcel that is being changed, using System.Xml. The
 * eExistParcel6 constructor chooses between two layouts by obj.zuName. For
 * ALLZUName.оbраз_ЗУ_путем_раздела it builds an ExistEZ element holding ExistEZParcels and, when
 * existObj is non-empty, ExistEZEntryParcels. Every other value gives a single ExistParcel
 * element. Both layouts append the block, object realty numbers, area, sub-parcel and spatial
 * data, recorded area and difference, size limits, note and neighbour data in a fixed order, and
 * leave the result in the inherited Node without attaching it to doc. A parcel with an empty
 * inaccuracy shows a message box and ends construction with ArgumentException; AddSmegData writes
 * the Document entries for neighbour owners, and AddInputData copies an attached file into dest
 * and writes its Document entry.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlMP
{
    /// <summary>
    /// Derives from BaseXML6. The constructor fills that base's Doc and Node members, and the
    /// unqualified AddAttribute calls used throughout resolve to the base.
    /// </summary>
    public class eExistParcel6 : BaseXML6
    {
        /// <summary>
        /// Appends one Document element under parent. When link names an existing file, it also
        /// copies that file into the dest folder and points the AppliedFilePDF element at the copy.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent,
            string Code, string Name, string Series, string Number, string Date, string startdate,
            string IssueOrgan, string Kind, string Original_Sheet, string link,string dest, string scale,
            string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // All child elements are created first and only appended at the end, so the order of
            // creation does not matter but the order of appending sets the element order in the
            // output.
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;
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
            // AppliedFilePDF gets its Kind and Name attributes only in the branch below where the
            // file at link exists.
            XmlNode xmlAppliedFilePDF = doc.CreateElement("AppliedFilePDF");

            // An empty link means no attached file: nothing is copied and AppliedFilePDF is left
            // out of the Document.
            if (link != string.Empty)
            {
                if (File.Exists(link) == true) 
                {
                    // The file name is the text after the last backslash and the extension is the
                    // text after the last dot. For link C:\in\plan.pdf and docid 7 this gives
                    // plan.pdf and pdf, so codeFile starts as pfile7.pdf. A name without a dot,
                    // such as scan, yields pfile7.scan.
                    string[] Lastlink = link.Split('\\');
                    string[] type = Lastlink[Lastlink.Length - 1].Split('.');
                    string codeFile="pfile" + docid.ToString() + "." + type[type.Length - 1];
                    // When docum.doECP is true the copy keeps the generated pfile name. Otherwise
                    // it keeps the source file name, and a .sig file lying beside the source is
                    // copied along with it.
                    if (docum.doECP == false)
                    {
                        codeFile = Lastlink[Lastlink.Length - 1];
                        // If dest already holds a file of that name with different content, the
                        // docid prefix is added, so plan.pdf becomes 7_plan.pdf. If the contents
                        // match, the name stays and the copy below is skipped, so the existing
                        // file is reused. SameContent is the static helper on eSubParcels6.
                        if (File.Exists(dest + "\\" + codeFile) && !eSubParcels6.SameContent(link, dest + "\\" + codeFile)) codeFile = docid.ToString() + "_" + codeFile;
                        if (File.Exists(link + ".sig") == true)
                        {
                            // The signature takes the final file name plus .sig, for example
                            // 7_plan.pdf.sig. It is copied only if dest has no such file yet, so a
                            // signature already there is kept.
                            if (File.Exists(dest + "\\" + codeFile + ".sig") == false) File.Copy(link + ".sig", dest + "\\" + codeFile + ".sig", true);
                        }
                    }
                    // This copy is skipped when a file of that name already exists in dest. A
                    // different source with the same file name was given the docid prefix above.
                    if (File.Exists(dest + "\\" + codeFile) == false) File.Copy(link, dest + "\\" + codeFile, true);
                    // Kind is the fixed code 01. Name joins the fixed folder prefix
                    // Requests_GZK_Realty with the final codeFile, for example
                    // Requests_GZK_Realty\7_plan.pdf.
                    AddAttribute(doc, xmlAppliedFilePDF, "Kind", "01", false);
                    AddAttribute(doc, xmlAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + codeFile, false);
                }
                else
                {
                    // A missing file is reported in a message box and the method carries on.
                    // AppliedFilePDF is then still appended at the end, without attributes,
                    // because the append check tests only that link is non-empty.
                    MessageBox.Show("Файл " + link + " не найден", "Ошибка",
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Children go in this fixed order. Date is dropped when empty, and the other elements
            // are always written even when their text is empty.
            Document.AppendChild(CodeDocument);
            Document.AppendChild(xmlName);
            Document.AppendChild(xmlSeries);
            Document.AppendChild(xmlNumber);
            if (Date != string.Empty) Document.AppendChild(xmlDate);
            Document.AppendChild(xmlIssueOrgan);
            if (link != string.Empty)  Document.AppendChild(xmlAppliedFilePDF);

            // The finished Document becomes the last child of parent, so repeated calls keep call
            // order.
            parent.AppendChild(Document);
        }

        /// <summary>
        /// Appends one Document element under parent for a document that belongs to a neighbour
        /// owner. CodeDocument and Number are always written. Name, Series, Date and IssueOrgan are
        /// left out when they equal the empty string.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent,
            string Code, string Name, string Series, string Number, string Date,
            string IssueOrgan, long docid, ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;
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

            // Append order fixes the child order: CodeDocument, Name, Series, Number, Date,
            // IssueOrgan. The callers in this file replace empty name, series, number and issuing
            // body with placeholder text first, so in their calls only Date can end up omitted.
            Document.AppendChild(CodeDocument);
            if (Name != string.Empty) Document.AppendChild(xmlName);
            if (Series != string.Empty) Document.AppendChild(xmlSeries);
            Document.AppendChild(xmlNumber);
            if (Date != string.Empty) Document.AppendChild(xmlDate);
            if (IssueOrgan != string.Empty) Document.AppendChild(xmlIssueOrgan);

            parent.AppendChild(Document);
        }

        /// <summary>
        /// Builds the parcel element into Node. obj is the parcel being changed. existObj, newObj
        /// and delObj are read only by the ExistEZ layout. CoordSys_GUID and changeXY are handed to
        /// the spatial builders, and frm and dest to eSubParcels6 and eContours6.
        /// </summary>
        public eExistParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, ALLObjectInfoItem[] existObj, ALLObjectInfoItem[] newObj, ALLObjectInfoItem[] delObj, frmRubric frm,string dest)
        {
            eCadNumPlot6 CadPlot = eCadNumPlot6.Parse(obj.zuVellenixlNumber);

            // ALLZUName.оbраз_ЗУ_путем_раздела selects the ExistEZ layout with entry parcels.
            // Every other zuName value goes to the single ExistParcel layout in the else branch.
            if (obj.zuName == ALLZUName.оbраз_ЗУ_путем_раздела)
            {
                // Node becomes the ExistEZ root. ExistEZParcels is built in full as a detached
                // element and is attached to Node only near the end of this branch.
                Doc = doc;
                Node = Doc.CreateElement("ExistEZ");
                XmlNode ExEZparcel = Doc.CreateElement("ExistEZParcels");
                AddAttribute(this.Doc, ExEZparcel, "VellenixlNumber", obj.zuVellenixlNumber, false);
                XmlNode xmlCadBlock = Doc.CreateElement("VellenixlBlock");
                xmlCadBlock.InnerText = obj.zuVellenixlBlock;
                ExEZparcel.AppendChild(xmlCadBlock);
                XmlNode ObjRealty = Doc.CreateElement("ObjectRealty");
                // flag1 and hasOldNumbers record whether any building numbers or old numbers were found.
                // ObjectRealty is appended only when at least one of them is set, so an empty
                // wrapper is never written.
                bool flag1 = false;
                bool hasOldNumbers = false;

                // Получение списка КН зданий и сооружений, находящихся на ЗУ
                AllInnerVellenixlNumber[] icn = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ALLZU);
                // The wrapper is created even when icn is empty. The flags decide later whether it
                // is attached.
                XmlNode subInnerCadastNum = Doc.CreateElement("InnerVellenixlNumbers");
                if (icn.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber item in icn)
                    {
                        flag1 = true;
                        XmlNode subCadastNum = Doc.CreateElement("VellenixlNumber");
                        subCadastNum.InnerText = item.VellenixlNumber;
                        subInnerCadastNum.AppendChild(subCadastNum);
                    }
                }
                // Old numbers are looked up with the building-or-structure file type, whereas the
                // inner vellenixl numbers above use the parcel type.
                AllOldNumber[] ondn = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ALLZDorSO);
                XmlNode subOldNum = Doc.CreateElement("OldNumbers");
                if (ondn.Length != 0)
                {
                    foreach (AllOldNumber item in ondn)
                    {
                        hasOldNumbers = true;
                        XmlNode subondn = Doc.CreateElement("OldNumber");
                        AddAttribute(this.Doc, subondn, "Type", item.Type_Number, true);
                        AddAttribute(this.Doc, subondn, "Number", item.Number, true);
                        subOldNum.AppendChild(subondn);
                    }
                }
                // Inside ObjectRealty, inner numbers always come before old numbers.
                if (flag1) ObjRealty.AppendChild(subInnerCadastNum);
                if (hasOldNumbers) ObjRealty.AppendChild(subOldNum);
                if (flag1 || hasOldNumbers) ExEZparcel.AppendChild(ObjRealty);

                //Площадь ЗУ
                XmlNode xmlFullArea = Doc.CreateElement("Area");
                // The adjusted area is written with a dot as the decimal separator, so 1500,5
                // becomes 1500.5. Unit is the fixed code 055 in every area block of this file.
                XmlNode xmlArea = Doc.CreateElement("Area");
                xmlArea.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode xmlUnit = Doc.CreateElement("Unit");
                xmlUnit.InnerText = "055";
                XmlNode xmlError = Doc.CreateElement("Inaccuracy");
                xmlError.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                // A parcel without an inaccuracy value stops the whole build. The user is shown
                // the parcel's number, then ArgumentException leaves the constructor, and Node has
                // no children yet in this layout.
                if (xmlError.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // An empty adjusted area leaves out the inner Area element, but Unit is always
                // written.
                if (xmlArea.InnerText != string.Empty) xmlFullArea.AppendChild(xmlArea);
                xmlFullArea.AppendChild(xmlUnit);
                if (xmlError.InnerText != string.Empty) xmlFullArea.AppendChild(xmlError);
                ExEZparcel.AppendChild(xmlFullArea);

                //Добавляем контуры пространственных данных
                new eSubParcels6(Doc, ExEZparcel, obj, CoordSys_GUID, changeXY, frm,dest);

                // CompositionEZ is always appended below, even when newObj and delObj are both
                // empty, in which case it has no children.
                XmlNode Composition = Doc.CreateElement("CompositionEZ");

                //Вставка новых ЗУ
                if (newObj.Length != 0)
                {
                    XmlNode InsertParcels = Doc.CreateElement("InsertEntryParcels");
                    foreach (ALLObjectInfoItem item1 in newObj)
                    {
                        // Entries without "ЗУ" in their vellenixl number count as existing parcels
                        // and are referenced only by number. They are all written first, before
                        // every new one, so the output order does not follow the order of newObj.
                        if (item1.zuVellenixlNumber.ToUpper().Contains("ЗУ") == false)
                        {
                            XmlNode Insert = Doc.CreateElement("InsertEntryParcel");
                            XmlNode ExistEntryParcel = Doc.CreateElement("ExistEntryParcel");
                            AddAttribute(this.Doc, ExistEntryParcel, "VellenixlNumber", item1.zuVellenixlNumber, false);
                            Insert.AppendChild(ExistEntryParcel);
                            InsertParcels.AppendChild(Insert);
                        }
                    }
                    foreach (ALLObjectInfoItem item1 in newObj)
                    {
                        if (item1.zuVellenixlNumber.ToUpper().Contains("ЗУ") == true)
                        {
                            XmlNode Insert = Doc.CreateElement("InsertEntryParcel");
                            XmlNode NewEntryParcel = Doc.CreateElement("NewEntryParcel");
                            // Name is 03 when the entry's zuName is ALLZUName.оbр_ЗУ_пут_разд and
                            // 04 for every other value. Definition carries the entry's own number,
                            // the one that contains ЗУ.
                            AddAttribute(this.Doc, NewEntryParcel, "Name", item1.zuName==ALLZUName.оbр_ЗУ_пут_разд ? "03" : "04", false);
                            AddAttribute(this.Doc, NewEntryParcel, "Definition", item1.zuVellenixlNumber, false);
                            XmlNode xmlCadBlock1 = Doc.CreateElement("VellenixlBlock");
                            xmlCadBlock1.InnerText = item1.zuVellenixlBlock;
                            NewEntryParcel.AppendChild(xmlCadBlock1);
                            //Площадь ЗУ
                            XmlNode xmlFullArea1 = Doc.CreateElement("Area");
                            XmlNode xmlArea1 = Doc.CreateElement("Area");
                            xmlArea1.InnerText = item1.zuAdjustSquareStr.Replace(',', '.');
                            XmlNode xmlUnit1 = Doc.CreateElement("Unit");
                            xmlUnit1.InnerText = "055";
                            XmlNode xmlError1 = Doc.CreateElement("Inaccuracy");
                            xmlError1.InnerText = item1.zuErrorSquareStr.Replace(',', '.');
                            if (xmlError1.InnerText == string.Empty)
                            {
                                System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + item1.zuVellenixlNumber);
                                throw new ArgumentException("Формирование пакета прервано.");
                            }
                            if (xmlArea1.InnerText != string.Empty) xmlFullArea1.AppendChild(xmlArea1);
                            xmlFullArea1.AppendChild(xmlUnit1);
                            if (xmlError1.InnerText != string.Empty) xmlFullArea1.AppendChild(xmlError1);
                            NewEntryParcel.AppendChild(xmlFullArea1);
                            // The new entry's spatial data goes in after its area block. This call
                            // passes three true flags, whereas the call for existing entries
                            // further down passes true, false.
                            new eEntity_Spatial6(Doc, NewEntryParcel, item1, null, CoordSys_GUID, changeXY, true, true, true);

                            Insert.AppendChild(NewEntryParcel);
                            InsertParcels.AppendChild(Insert);
                        }
                    }
                    // InsertEntryParcels is attached even if every entry was handled by the first
                    // pass only.
                    Composition.AppendChild(InsertParcels);
                }

                //Удаление разделенных ЗУ
                if (delObj.Length != 0)
                {
                    // Each deleted parcel is referenced only by its vellenixl number, in delObj
                    // order.
                    XmlNode DeleteParcels = Doc.CreateElement("DeleteEntryParcels");
                    foreach (ALLObjectInfoItem item in delObj)
                    {
                        XmlNode DeleteParcel = Doc.CreateElement("DeleteEntryParcel");
                        AddAttribute(this.Doc, DeleteParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
                        DeleteParcels.AppendChild(DeleteParcel);
                    }
                    Composition.AppendChild(DeleteParcels);
                }

                // Composition is placed after anything eSubParcels6 added and before AreaInGKN.
                ExEZparcel.AppendChild(Composition);

                XmlNode xmlAreaInGKN = Doc.CreateElement("AreaInGKN");
                // The recorded area comes from the vellenixl parent file's object with the same
                // number. That lookup must find a match, because its result is dereferenced here
                // without a null check.
                xmlAreaInGKN.InnerText = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).zuSquareStr;
                if (xmlAreaInGKN.InnerText != string.Empty) ExEZparcel.AppendChild(xmlAreaInGKN);
                XmlNode xmlDeltaArea = Doc.CreateElement("DeltaArea");
                double areaGKN = Convert.ToDouble(obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).zuSquareStr);
                double areaOCM = Convert.ToDouble(obj.zuSquareStr);
                double DeltaArea = Math.Abs(areaOCM-areaGKN);
                xmlDeltaArea.InnerText = DeltaArea.ToString("0");
                if (xmlDeltaArea.InnerText != string.Empty & xmlDeltaArea.InnerText != "0") ExEZparcel.AppendChild(xmlDeltaArea);

                // MinArea and MaxArea are always built but appended only when the size differs
                // from double.MinValue. ToString("0") rounds, so a size of 299.6 is written as
                // 300.
                XmlNode xmlMinArea = Doc.CreateElement("MinArea");
                XmlNode xmlMinArea1 = Doc.CreateElement("Area");
                xmlMinArea1.InnerText = obj.zuMinSize.ToString("0");
                XmlNode xmlUnit2 = Doc.CreateElement("Unit");
                xmlUnit2.InnerText = "055";
                xmlMinArea.AppendChild(xmlMinArea1);
                xmlMinArea.AppendChild(xmlUnit2);
                if (obj.zuMinSize != double.MinValue) ExEZparcel.AppendChild(xmlMinArea);

                XmlNode xmlMaxArea = Doc.CreateElement("MaxArea");
                XmlNode xmlMaxArea1 = Doc.CreateElement("Area");
                xmlMaxArea1.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode xmlUnit3 = Doc.CreateElement("Unit");
                xmlUnit3.InnerText = "055";
                xmlMaxArea.AppendChild(xmlMaxArea1);
                xmlMaxArea.AppendChild(xmlUnit3);
                if (obj.zuMaxSize != double.MinValue) ExEZparcel.AppendChild(xmlMaxArea);

                XmlNode xmlNote = Doc.CreateElement("Note");
                String text = obj.zuNoteTXT;
                xmlNote.InnerText = text;
                if (text != string.Empty) ExEZparcel.AppendChild(xmlNote);

                // In this layout the neighbour data comes from obj's children, not from obj
                // itself. Each child's boundary points and then its segments are scanned, and
                // every group they produce goes into the one RelatedParcels element.
                XmlNode xmlRelatedParcels = this.Doc.CreateElement("RelatedParcels");
                // anyNeighbour becomes true if any point or segment of any child contour yields a
                // neighbour. RelatedParcels is appended only in that case.
                bool anyNeighbour = false;
                string text1 = string.Empty;
                string text2 = string.Empty;
                string text3 = string.Empty;
                // flag1 is reused from here on as the marker for the current neighbour group, and
                // it is reset for each point and each segment.
                flag1 = false;
                ALLObjectInfoItem[] child = obj.GetChildList(true);
                foreach (ALLObjectInfoItem objother in child)
                {
                    text1 = string.Empty;
                    text2 = string.Empty;
                    text3 = string.Empty;

                    //Получение точек на границах изменяемого ЗУ
                    geomPointItem[] gpi = geomPointItem.GetObjectPoints(objother.Id, true);
                    foreach (geomPointItem item in gpi)
                    {
                        text1 = string.Empty;
                        text2 = string.Empty;
                        text3 = string.Empty;
                        // Neighbour records are read from obj.FileParent with the point id cast to
                        // int, while the owner documents further down are matched in
                        // objother.FileParent.
                        ALLSmegZUInfoItem[] ZUList = ALLSmegZUInfoItem.GetList(obj.FileParent, (int)item.Id, ALLSmegZUParentType.Point); //Связанные участки
                        //Если есть связанные участки - добавляем узел
                        flag1 = false;
                        // One ParcelNeighbours group per point, labelled with the point's
                        // OldNumView. The group is attached only if some entry sets flag1.
                        XmlNode RelatedParcel = Doc.CreateElement("ParcelNeighbours");
                        XmlNode xmlDefinition = Doc.CreateElement("Definition");
                        xmlDefinition.InnerText = item.OldNumView;
                        RelatedParcel.AppendChild(xmlDefinition);
                        foreach (ALLSmegZUInfoItem zu in ZUList)
                        {   
                            XmlNode ParcelNeighbour = Doc.CreateElement("ParcelNeighbour");
                            // A neighbour with a vellenixl number and a neighbour with an owner
                            // are both kept. An entry with neither is still appended as an empty
                            // ParcelNeighbour inside the group, which is discarded unless some
                            // other entry sets flag1.
                            if (zu.smegKn != string.Empty)
                            {
                                XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                                VellenixlNumber.InnerText = zu.smegKn;
                                ParcelNeighbour.AppendChild(VellenixlNumber);
                                flag1 = true;
                                anyNeighbour = true;
                            }
                            if (zu.dopOwner != string.Empty)
                            {
                                XmlNode Owners = Doc.CreateElement("OwnerNeighbours");
                                XmlNode NameRight = Doc.CreateElement("NameRight");
                                NameRight.InnerText = zu.smegRigth;
                                Owners.AppendChild(NameRight);
                                XmlNode subOwner = Doc.CreateElement("OwnerNeighbour");
                                XmlNode NameOwner = Doc.CreateElement("NameOwner");
                                NameOwner.InnerText = zu.OwnerName;
                                subOwner.AppendChild(NameOwner);
                                XmlNode ContactAddress = Doc.CreateElement("ContactAddress");
                                // The fixed text ", контактный адрес - " is removed wherever it
                                // occurs in OwnerAdres before it is written as ContactAddress.
                                ContactAddress.InnerText = zu.OwnerAdres.Replace(", контактный адрес - ", "");
                                subOwner.AppendChild(ContactAddress);
                                XmlNode Documents = Doc.CreateElement("Documents");
                                bool findDoc = false;
                                ALLDocInfoItem[] list = objother.FileParent.GetDocList();
                                // The owner's documents are found by rebuilding each document's
                                // display text and comparing it exactly with zu.Doc. For a
                                // document named Act with number 12 the text is "Act, № 12",
                                // followed by " от " and dpDocDateStr when the date is set. A null
                                // number drops the number part, while an empty one leaves ", № "
                                // in place. Every matching document adds its own Document entry.
                                foreach (ALLDocInfoItem docum in list)
                                {
                                    string _doc = docum.doDocName + (docum.doDocNum != null ? ", № " + docum.doDocNum : string.Empty) + (docum.doDocDate != DateTime.MinValue ? " от " + docum.dpDocDateStr : string.Empty);
                                    if (_doc == zu.Doc)
                                    {
                                        // Empty or null name, series and number become б/н, and an
                                        // empty issuing body becomes н/н. AddSmegData therefore
                                        // always writes those elements, and only the date can
                                        // still be dropped there.
                                        string Name = docum.doDocName; if (Name == string.Empty || Name == null) Name = "б/н";
                                        string Series = docum.doDocSeries; if (Series == string.Empty || Series == null) Series = "б/н";
                                        string Number = docum.doDocNum; if (Number == string.Empty || Number == null) Number = "б/н";
                                        string OrganName = docum.doIssueOrgName; if (OrganName == string.Empty || OrganName == null) OrganName = "н/н";
                                        string Date = string.Empty; if (docum.doDocDate != DateTime.MinValue) Date = docum.doDocDate.ToString("yyyy-MM-dd");
                                        string StartDate = string.Empty; if (docum.GetStartDate() != DateTime.MinValue) StartDate = docum.GetStartDate().ToString("yyyy-MM-dd");
                                        string datecreate = string.Empty; if (docum.doDateCreate != DateTime.MinValue) datecreate = docum.doDateCreate.ToString("yyyy-MM-dd");
                                        string dateupdate = string.Empty; if (docum.doDateUpdate != DateTime.MinValue) dateupdate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                                        string scale = docum.doScaleDoc; if (scale == string.Empty || scale == null) scale = string.Empty;
                                        findDoc = true;
                                        AddSmegData(this.Doc, Documents, docum.dpDocTypeCODE,
                                            Name, Series, Number, Date, OrganName,
                                            docum.Id, docum);
                                    }
                                }
                                // Documents is attached only when at least one document matched.
                                // OwnerNeighbours and OwnerNeighbour are attached in either case.
                                if (findDoc) subOwner.AppendChild(Documents);
                                Owners.AppendChild(subOwner);
                                ParcelNeighbour.AppendChild(Owners);
                                flag1 = true;
                                anyNeighbour = true;
                            }
                            RelatedParcel.AppendChild(ParcelNeighbour);
                        }
                        if (flag1) xmlRelatedParcels.AppendChild(RelatedParcel);
                    }

                    //Получение сегментов на границах изменяемого ЗУ
                    geomSegmentItem[] gsi = geomSegmentItem.GetObjectSegments(objother.Id, true);
                    foreach (geomSegmentItem item in gsi)
                    {
                        text1 = string.Empty;
                        text2 = string.Empty;
                        text3 = string.Empty;
                        ALLSmegZUInfoItem[] ZUList = ALLSmegZUInfoItem.GetList(obj.FileParent, (int)item.segId, ALLSmegZUParentType.vector); //Связанные участки
                        //Если есть связанные участки - добавляем узел
                        flag1 = false;
                        XmlNode RelatedParcel = Doc.CreateElement("ParcelNeighbours");
                        XmlNode xmlDefinition = Doc.CreateElement("Definition");
                        // The label joins the OldNumView of the segment's start and end points,
                        // looked up in gpi, the point list of the same child. For points labelled
                        // 3 and 4 it reads "от т.3 до т.4".
                        xmlDefinition.InnerText = "от т." + geomPointItem.FindPoint(gpi, item.segBegPointId).OldNumView + " до т." + geomPointItem.FindPoint(gpi, item.segEndPointId).OldNumView;
                        RelatedParcel.AppendChild(xmlDefinition);
                        foreach (ALLSmegZUInfoItem zu in ZUList)
                        {   
                            XmlNode ParcelNeighbour = Doc.CreateElement("ParcelNeighbour");
                            // Same rules as for points: a vellenixl number or an owner sets both
                            // flag1 and anyNeighbour for this group.
                            if (zu.smegKn != string.Empty)
                            {
                                XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                                VellenixlNumber.InnerText = zu.smegKn;
                                ParcelNeighbour.AppendChild(VellenixlNumber);
                                flag1 = true;
                                anyNeighbour = true;
                            }
                            if (zu.dopOwner != string.Empty)
                            {
                                XmlNode Owners = Doc.CreateElement("OwnerNeighbours");
                                XmlNode NameRight = Doc.CreateElement("NameRight");
                                NameRight.InnerText = zu.smegRigth;
                                Owners.AppendChild(NameRight);
                                XmlNode subOwner = Doc.CreateElement("OwnerNeighbour");
                                XmlNode NameOwner = Doc.CreateElement("NameOwner");
                                NameOwner.InnerText = zu.OwnerName;
                                subOwner.AppendChild(NameOwner);
                                XmlNode ContactAddress = Doc.CreateElement("ContactAddress");
                                ContactAddress.InnerText = zu.OwnerAdres.Replace(", контактный адрес - ", "");
                                subOwner.AppendChild(ContactAddress);
                                XmlNode Documents = Doc.CreateElement("Documents");
                                bool findDoc = false;
                                // Documents are again taken from the child's FileParent and
                                // matched on the same rebuilt display text.
                                ALLDocInfoItem[] list = objother.FileParent.GetDocList();
                                foreach (ALLDocInfoItem docum in list)
                                {
                                    string _doc = docum.doDocName + (docum.doDocNum != null ? ", № " + docum.doDocNum : string.Empty) + (docum.doDocDate != DateTime.MinValue ? " от " + docum.dpDocDateStr : string.Empty);
                                    if (_doc == zu.Doc)
                                    {
                                        string Name = docum.doDocName; if (Name == string.Empty || Name == null) Name = "б/н";
                                        string Series = docum.doDocSeries; if (Series == string.Empty || Series == null) Series = "б/н";
                                        string Number = docum.doDocNum; if (Number == string.Empty || Number == null) Number = "б/н";
                                        string OrganName = docum.doIssueOrgName; if (OrganName == string.Empty || OrganName == null) OrganName = "н/н";
                                        string Date = string.Empty; if (docum.doDocDate != DateTime.MinValue) Date = docum.doDocDate.ToString("yyyy-MM-dd");
                                        string StartDate = string.Empty; if (docum.GetStartDate() != DateTime.MinValue) StartDate = docum.GetStartDate().ToString("yyyy-MM-dd");
                                        string datecreate = string.Empty; if (docum.doDateCreate != DateTime.MinValue) datecreate = docum.doDateCreate.ToString("yyyy-MM-dd");
                                        string dateupdate = string.Empty; if (docum.doDateUpdate != DateTime.MinValue) dateupdate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                                        string scale = docum.doScaleDoc; if (scale == string.Empty || scale == null) scale = string.Empty;
                                        findDoc = true;
                                        AddSmegData(this.Doc, Documents, docum.dpDocTypeCODE,
                                            Name, Series, Number, Date, OrganName,
                                            docum.Id, docum);
                                    }
                                }
                                if (findDoc) subOwner.AppendChild(Documents);
                                Owners.AppendChild(subOwner);
                                ParcelNeighbour.AppendChild(Owners);
                                flag1 = true;
                                anyNeighbour = true;
                            }
                            RelatedParcel.AppendChild(ParcelNeighbour);
                        }
                        if (flag1) xmlRelatedParcels.AppendChild(RelatedParcel);
                    }
                }
                if (anyNeighbour) ExEZparcel.AppendChild(xmlRelatedParcels);

                // ExistEZParcels is attached only now, after all of its parts are built, so an
                // exception earlier in this branch leaves Node empty.
                Node.AppendChild(ExEZparcel);

                // Existing entry parcels form a sibling of ExistEZParcels under ExistEZ. They are
                // written only when existObj is non-empty, and in existObj order.
                if (existObj.Length != 0)
                {
                    XmlNode ExistParcels = Doc.CreateElement("ExistEZEntryParcels");
                    foreach (ALLObjectInfoItem item in existObj)
                    {
                        XmlNode ExistParcel = Doc.CreateElement("ExistEZEntryParcel");
                        AddAttribute(this.Doc, ExistParcel, "VellenixlNumber", item.zuVellenixlNumber, false);

                        // Each entry gets the same area block and the same abort on an empty
                        // inaccuracy as the main parcel, followed by its spatial data and an
                        // optional note.
                        XmlNode xmlFullArea1 = Doc.CreateElement("Area");
                        XmlNode xmlArea1 = Doc.CreateElement("Area");
                        xmlArea1.InnerText = item.zuAdjustSquareStr.Replace(',', '.');
                        XmlNode xmlUnit1 = Doc.CreateElement("Unit");
                        xmlUnit1.InnerText = "055";
                        XmlNode xmlError1 = Doc.CreateElement("Inaccuracy");
                        xmlError1.InnerText = item.zuErrorSquareStr.Replace(',', '.');
                        if (xmlError1.InnerText == string.Empty)
                        {
                            System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + item.zuVellenixlNumber);
                            throw new ArgumentException("Формирование пакета прервано.");
                        }
                        if (xmlArea1.InnerText != string.Empty) xmlFullArea1.AppendChild(xmlArea1);
                        xmlFullArea1.AppendChild(xmlUnit1);
                        if (xmlError1.InnerText != string.Empty) xmlFullArea1.AppendChild(xmlError1);
                        ExistParcel.AppendChild(xmlFullArea1);
                        // No sub-parcel, composition or neighbour data is written for these
                        // entries, only area, spatial data and note.
                        new eEntity_Spatial6(Doc, ExistParcel, item, null, CoordSys_GUID, changeXY, true, false);

                        XmlNode xmlNote1 = Doc.CreateElement("Note");
                        String noteText = item.zuNoteTXT;
                        xmlNote1.InnerText = noteText;
                        if (noteText != string.Empty) ExistParcel.AppendChild(xmlNote1);

                        ExistParcels.AppendChild(ExistParcel);
                    }
                    Node.AppendChild(ExistParcels);
                }
            }
            else
            {
                // Single-parcel layout. The vellenixl number goes as an attribute directly on
                // Node, and each child element is appended to Node as soon as it is built.
                Doc = doc;
                Node = Doc.CreateElement("ExistParcel");

                //Получение таблицы пространственных данных для изменяемого ЗУ
                geomContourItem[] gciObj = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcels,obj.zuVellenixlNumber);

                AddAttribute(this.Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                XmlNode xmlCadBlock = Doc.CreateElement("VellenixlBlock");
                xmlCadBlock.InnerText = obj.zuVellenixlBlock;
                Node.AppendChild(xmlCadBlock);
                XmlNode ObjRealty = Doc.CreateElement("ObjectRealty");
                // Same pattern as in the other layout: ObjectRealty is attached only when inner
                // numbers or old numbers were found.
                bool hasInnerNumbers = false;
                bool hasOldNumbers = false;

                // Получение списка КН зданий и сооружений, находящихся на ЗУ
                AllInnerVellenixlNumber[] icn = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ALLZU);
                XmlNode subInnerCadastNum = Doc.CreateElement("InnerVellenixlNumbers");
                if (icn.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber item in icn)
                    {
                        hasInnerNumbers = true;
                        XmlNode subCadastNum = Doc.CreateElement("VellenixlNumber");
                        subCadastNum.InnerText = item.VellenixlNumber;
                        subInnerCadastNum.AppendChild(subCadastNum);
                    }
                }
                AllOldNumber[] ondn = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ALLZDorSO);
                XmlNode subOldNum = Doc.CreateElement("OldNumbers");
                if (ondn.Length != 0)
                {
                    foreach (AllOldNumber item in ondn)
                    {
                        hasOldNumbers = true;
                        XmlNode subondn = Doc.CreateElement("OldNumber");
                        AddAttribute(this.Doc, subondn, "Type", item.Type_Number, true);
                        AddAttribute(this.Doc, subondn, "Number", item.Number, true);
                        subOldNum.AppendChild(subondn);
                    }
                }
                if (hasInnerNumbers) ObjRealty.AppendChild(subInnerCadastNum);
                if (hasOldNumbers) ObjRealty.AppendChild(subOldNum);
                if (hasInnerNumbers || hasOldNumbers) Node.AppendChild(ObjRealty);

                //Площадь ЗУ
                XmlNode xmlFullArea = Doc.CreateElement("Area");
                XmlNode xmlArea = Doc.CreateElement("Area");
                xmlArea.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode xmlUnit = Doc.CreateElement("Unit");
                xmlUnit.InnerText = "055";
                XmlNode xmlError = Doc.CreateElement("Inaccuracy");
                xmlError.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                // The abort here leaves Node already carrying the number attribute, the block and
                // possibly ObjectRealty.
                if (xmlError.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // As before, an empty adjusted area drops only the inner Area element, while Unit
                // is always written.
                if (xmlArea.InnerText != string.Empty) xmlFullArea.AppendChild(xmlArea);
                xmlFullArea.AppendChild(xmlUnit);
                if (xmlError.InnerText != string.Empty) xmlFullArea.AppendChild(xmlError);
                Node.AppendChild(xmlFullArea);

                //Добавляем контуры пространственных данных
                new eSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frm,dest);

                //Записать пространственные данные
                geomContourItem[] gci = obj.zuName == ALLZUName.оbраз_ЗУ_путем_раздела ? geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcels, obj.zuVellenixlNumber) : geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcels,obj.zuVellenixlNumber);
                // Получим ссылку на ГКН родитель КПТ
                ALLObjectInfoItem objChild = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                // Unlike the other layout, this one allows the parent lookup to find nothing.
                // objChild is checked for null, and parent contours are loaded only when it
                // exists, so gciChild otherwise stays null.
                geomContourItem[] gciChild = null;
                if (objChild != null)
                {
                    gciChild = geomContourItem.GetContourList(objChild.Id, geomContourTypeObject.Parcels,objChild.zuVellenixlNumber);
                }
                // More than one parcel contour, or a zuName of ALLZUName.Уточнение_границ_ЗУ,
                // hands the data to eContours6 together with gciChild, which may be null. In every
                // other case eEntity_Spatial6 writes a single spatial block for obj.
                if (gci.Length > 1 || obj.zuName == ALLZUName.Уточнение_границ_ЗУ)
                    new eContours6(Doc, Node, gci, gciChild, CoordSys_GUID, changeXY, obj, obj,frm,dest);
                else new eEntity_Spatial6(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, false);

                XmlNode xmlAreaInGKN = Doc.CreateElement("AreaInGKN");
                // With no parent object, AreaInGKN gets empty text and is left out.
                xmlAreaInGKN.InnerText = objChild != null ? objChild.zuSquareStr : string.Empty;
                if (xmlAreaInGKN.InnerText != string.Empty) Node.AppendChild(xmlAreaInGKN);
                XmlNode xmlDeltaArea = Doc.CreateElement("DeltaArea");
                // The areas are parsed as decimals and the difference is rounded to a whole
                // number. For example, 1500 and 1512 give "12".
                double areaGKN = objChild != null ? Convert.ToDouble(objChild.zuSquareStr) : 0;
                // With no parent, areaGKN is 0 and the difference equals obj's own area. The
                // objChild test below still keeps DeltaArea out, so an area of 1500 with no parent
                // writes nothing.
                double areaOCM = Convert.ToDouble(obj.zuSquareStr);
                double DeltaArea = Math.Abs(areaOCM - areaGKN);
                xmlDeltaArea.InnerText = DeltaArea.ToString("0");
                if (objChild != null & xmlDeltaArea.InnerText != string.Empty & xmlDeltaArea.InnerText != "0") Node.AppendChild(xmlDeltaArea);

                // MinArea and MaxArea follow the same double.MinValue rule and rounding as in the
                // other layout.
                XmlNode xmlMinArea = Doc.CreateElement("MinArea");
                XmlNode xmlMinArea1 = Doc.CreateElement("Area");
                xmlMinArea1.InnerText = obj.zuMinSize.ToString("0");
                XmlNode xmlUnit2 = Doc.CreateElement("Unit");
                xmlUnit2.InnerText = "055";
                xmlMinArea.AppendChild(xmlMinArea1);
                xmlMinArea.AppendChild(xmlUnit2);
                if (obj.zuMinSize != double.MinValue) Node.AppendChild(xmlMinArea);

                XmlNode xmlMaxArea = Doc.CreateElement("MaxArea");
                XmlNode xmlMaxArea1 = Doc.CreateElement("Area");
                xmlMaxArea1.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode xmlUnit3 = Doc.CreateElement("Unit");
                xmlUnit3.InnerText = "055";
                xmlMaxArea.AppendChild(xmlMaxArea1);
                xmlMaxArea.AppendChild(xmlUnit3);
                if (obj.zuMaxSize != double.MinValue) Node.AppendChild(xmlMaxArea);

                XmlNode xmlNote = Doc.CreateElement("Note");
                String text = obj.zuNoteTXT;
                xmlNote.InnerText = text;
                if (text != string.Empty) Node.AppendChild(xmlNote);

                // Here the neighbour data comes from obj's own points and segments, not from its
                // children, and owner documents are matched in obj.FileParent.
                XmlNode xmlRelatedParcels = this.Doc.CreateElement("RelatedParcels");
                bool anyNeighbour = false;

                string text1 = string.Empty;
                string text2 = string.Empty;
                string text3 = string.Empty;
                // groupHasNeighbour marks whether the current point or segment group produced a neighbour.
                // anyNeighbour collects the result over all of them.
                bool groupHasNeighbour = false;

                //Получение точек на границах изменяемого ЗУ
                geomPointItem[] gpi = geomPointItem.GetObjectPoints(obj.Id, true);
                // Each boundary point of obj gives one ParcelNeighbours group labelled with its
                // OldNumView. The group is kept only when groupHasNeighbour ends up set.
                foreach (geomPointItem item in gpi)
                {
                    text1 = string.Empty;
                    text2 = string.Empty;
                    text3 = string.Empty;
                    // Neighbour records for the point are read from obj.FileParent by the point id
                    // cast to int.
                    ALLSmegZUInfoItem[] ZUList = ALLSmegZUInfoItem.GetList(obj.FileParent, (int)item.Id, ALLSmegZUParentType.Point); //Связанные участки
                    //Если есть связанные участки - добавляем узел
                    groupHasNeighbour = false;
                    XmlNode RelatedParcel = Doc.CreateElement("ParcelNeighbours");
                    XmlNode xmlDefinition = Doc.CreateElement("Definition");
                    xmlDefinition.InnerText = item.OldNumView;
                    RelatedParcel.AppendChild(xmlDefinition);
                    foreach (ALLSmegZUInfoItem zu in ZUList)
                    {
                        XmlNode ParcelNeighbour = Doc.CreateElement("ParcelNeighbour");
                        if (zu.smegKn != string.Empty)
                        {
                            XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                            VellenixlNumber.InnerText = zu.smegKn;
                            ParcelNeighbour.AppendChild(VellenixlNumber);
                            groupHasNeighbour = true;
                            anyNeighbour = true;
                        }
                        if (zu.dopOwner != string.Empty)
                        {
                            XmlNode Owners = Doc.CreateElement("OwnerNeighbours");
                            XmlNode NameRight = Doc.CreateElement("NameRight");
                            NameRight.InnerText = zu.smegRigth;
                            Owners.AppendChild(NameRight);
                            XmlNode subOwner = Doc.CreateElement("OwnerNeighbour");
                            XmlNode NameOwner = Doc.CreateElement("NameOwner");
                            NameOwner.InnerText = zu.OwnerName;
                            subOwner.AppendChild(NameOwner);
                            XmlNode ContactAddress = Doc.CreateElement("ContactAddress");
                            ContactAddress.InnerText = zu.OwnerAdres.Replace(", контактный адрес - ", "");
                            subOwner.AppendChild(ContactAddress);
                            XmlNode Documents = Doc.CreateElement("Documents");
                            bool findDoc = false;
                            // The document list is fetched again for every owner entry and matched
                            // on the same rebuilt display text, so several matching documents give
                            // several Document entries.
                            ALLDocInfoItem[] list = obj.FileParent.GetDocList();
                            foreach (ALLDocInfoItem docum in list)
                            {
                                string _doc = docum.doDocName + (docum.doDocNum != null ? ", № " + docum.doDocNum : string.Empty) + (docum.doDocDate != DateTime.MinValue ? " от " + docum.dpDocDateStr : string.Empty);
                                if (_doc == zu.Doc)
                                {
                                    string Name = docum.doDocName; if (Name == string.Empty || Name == null) Name = "б/н";
                                    string Series = docum.doDocSeries; if (Series == string.Empty || Series == null) Series = "б/н";
                                    string Number = docum.doDocNum; if (Number == string.Empty || Number == null) Number = "б/н";
                                    string OrganName = docum.doIssueOrgName; if (OrganName == string.Empty || OrganName == null) OrganName = "н/н";
                                    string Date = string.Empty; if (docum.doDocDate != DateTime.MinValue) Date = docum.doDocDate.ToString("yyyy-MM-dd");
                                    string StartDate = string.Empty; if (docum.GetStartDate() != DateTime.MinValue) StartDate = docum.GetStartDate().ToString("yyyy-MM-dd");
                                    string datecreate = string.Empty; if (docum.doDateCreate != DateTime.MinValue) datecreate = docum.doDateCreate.ToString("yyyy-MM-dd");
                                    string dateupdate = string.Empty; if (docum.doDateUpdate != DateTime.MinValue) dateupdate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                                    string scale = docum.doScaleDoc; if (scale == string.Empty || scale == null) scale = string.Empty;
                                    findDoc = true;
                                    AddSmegData(this.Doc, Documents, docum.dpDocTypeCODE,
                                        Name, Series, Number, Date, OrganName,
                                        docum.Id, docum);
                                }
                            }
                            if (findDoc) subOwner.AppendChild(Documents);
                            Owners.AppendChild(subOwner);
                            ParcelNeighbour.AppendChild(Owners);
                            groupHasNeighbour = true;
                            anyNeighbour = true;
                        }
                        RelatedParcel.AppendChild(ParcelNeighbour);
                    }
                    if (groupHasNeighbour) xmlRelatedParcels.AppendChild(RelatedParcel);
                }

                //Получение сегментов на границах изменяемого ЗУ
                geomSegmentItem[] gsi = geomSegmentItem.GetObjectSegments(obj.Id, true);
                // Segments are processed after all points, so in RelatedParcels every point group
                // comes before every segment group.
                foreach (geomSegmentItem item in gsi)
                {
                    text1 = string.Empty;
                    text2 = string.Empty;
                    text3 = string.Empty;
                    // Segment neighbours are looked up by segId with the vector parent type,
                    // whereas the points used their own ids with the Point type.
                    ALLSmegZUInfoItem[] ZUList = ALLSmegZUInfoItem.GetList(obj.FileParent, (int)item.segId, ALLSmegZUParentType.vector); //Связанные участки
                    //Если есть связанные участки - добавляем узел
                    groupHasNeighbour = false;
                    XmlNode RelatedParcel = Doc.CreateElement("ParcelNeighbours");
                    XmlNode xmlDefinition = Doc.CreateElement("Definition");
                    // The end-point labels come from gpi, loaded above for obj, so this loop
                    // depends on the point list having been fetched first.
                    xmlDefinition.InnerText = "от т." + geomPointItem.FindPoint(gpi, item.segBegPointId).OldNumView + " до т." + geomPointItem.FindPoint(gpi, item.segEndPointId).OldNumView;
                    RelatedParcel.AppendChild(xmlDefinition);
                    foreach (ALLSmegZUInfoItem zu in ZUList)
                    {
                        XmlNode ParcelNeighbour = Doc.CreateElement("ParcelNeighbour");
                        // A vellenixl number and an owner are handled independently. An entry that
                        // has both gets a VellenixlNumber and an OwnerNeighbours element in the
                        // same ParcelNeighbour.
                        if (zu.smegKn != string.Empty)
                        {
                            XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                            VellenixlNumber.InnerText = zu.smegKn;
                            ParcelNeighbour.AppendChild(VellenixlNumber);
                            groupHasNeighbour = true;
                            anyNeighbour = true;
                        }
                        if (zu.dopOwner != string.Empty)
                        {
                            XmlNode Owners = Doc.CreateElement("OwnerNeighbours");
                            XmlNode NameRight = Doc.CreateElement("NameRight");
                            NameRight.InnerText = zu.smegRigth;
                            Owners.AppendChild(NameRight);
                            XmlNode subOwner = Doc.CreateElement("OwnerNeighbour");
                            XmlNode NameOwner = Doc.CreateElement("NameOwner");
                            NameOwner.InnerText = zu.OwnerName;
                            subOwner.AppendChild(NameOwner);
                            XmlNode ContactAddress = Doc.CreateElement("ContactAddress");
                            ContactAddress.InnerText = zu.OwnerAdres.Replace(", контактный адрес - ", "");
                            subOwner.AppendChild(ContactAddress);
                            XmlNode Documents = Doc.CreateElement("Documents");
                            bool findDoc = false;
                            ALLDocInfoItem[] list = obj.FileParent.GetDocList();
                            foreach (ALLDocInfoItem docum in list)
                            {
                                string _doc = docum.doDocName + (docum.doDocNum != null ? ", № " + docum.doDocNum : string.Empty) + (docum.doDocDate != DateTime.MinValue ? " от " + docum.dpDocDateStr : string.Empty);
                                if (_doc == zu.Doc)
                                {
                                    string Name = docum.doDocName; if (Name == string.Empty || Name == null) Name = "б/н";
                                    string Series = docum.doDocSeries; if (Series == string.Empty || Series == null) Series = "б/н";
                                    string Number = docum.doDocNum; if (Number == string.Empty || Number == null) Number = "б/н";
                                    string OrganName = docum.doIssueOrgName; if (OrganName == string.Empty || OrganName == null) OrganName = "н/н";
                                    string Date = string.Empty; if (docum.doDocDate != DateTime.MinValue) Date = docum.doDocDate.ToString("yyyy-MM-dd");
                                    string StartDate = string.Empty; if (docum.GetStartDate() != DateTime.MinValue) StartDate = docum.GetStartDate().ToString("yyyy-MM-dd");
                                    string datecreate = string.Empty; if (docum.doDateCreate != DateTime.MinValue) datecreate = docum.doDateCreate.ToString("yyyy-MM-dd");
                                    string dateupdate = string.Empty; if (docum.doDateUpdate != DateTime.MinValue) dateupdate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                                    string scale = docum.doScaleDoc; if (scale == string.Empty || scale == null) scale = string.Empty;
                                    findDoc = true;
                                    AddSmegData(this.Doc, Documents, docum.dpDocTypeCODE,
                                        Name, Series, Number, Date, OrganName,
                                        docum.Id, docum);
                                }
                            }
                            if (findDoc) subOwner.AppendChild(Documents);
                            Owners.AppendChild(subOwner);
                            ParcelNeighbour.AppendChild(Owners);
                            groupHasNeighbour = true;
                            anyNeighbour = true;
                        }
                        RelatedParcel.AppendChild(ParcelNeighbour);
                    }
                    if (groupHasNeighbour) xmlRelatedParcels.AppendChild(RelatedParcel);
                }

                // RelatedParcels is written only if at least one point or segment had a neighbour
                // with a vellenixl number or an owner.
                if (anyNeighbour) Node.AppendChild(xmlRelatedParcels);
            }
        }
    }
}
