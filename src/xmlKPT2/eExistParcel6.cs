using System;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using kiCommonType;
using aldeLia;

namespace xmlKPT2
{
    /// <summary>
    /// Заявление об осуществлении учетных действий в отношении земельного участка
    /// </summary>
    public class eExistParcel6 : BaseXML6
    {
        /// <summary>
        /// Writes one Document element under parent with CodeDocument, Name, Series, Number, an
        /// optional Date, IssueOrgan and, when link is not empty, an AppliedFilePDF that names a
        /// copy of the linked file placed in the dest folder. The docid value goes into the copy's
        /// file name, and docum.doECP picks which naming rule is used.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code,
            string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind,
            string Original_Sheet, string link, string dest, string scale,
            string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // The Document element is assembled detached and added to parent only as the last
            // step, so parent receives nothing if one of the File.Copy calls below throws an
            // IOException.
            XmlNode nDoc = doc.CreateElement("Document");
            
            XmlNode nDocCode = doc.CreateElement("CodeDocument");
            nDocCode.InnerText = Code;

            XmlNode nDocNAME = doc.CreateElement("Name");
            nDocNAME.InnerText = Name;

            XmlNode nDocSERIES = doc.CreateElement("Series");
            nDocSERIES.InnerText = Series;

            XmlNode nDocNUMBER = doc.CreateElement("Number");
            nDocNUMBER.InnerText = Number;

            XmlNode nDocDATE = doc.CreateElement("Date");
            nDocDATE.InnerText = Date;

            XmlNode nDocIssueOrgan = doc.CreateElement("IssueOrgan");
            nDocIssueOrgan.InnerText = IssueOrgan;



            // The file element is created up front but appended only at the very end, and only
            // when link is not empty. The existence checks and copies below therefore all run
            // before any child reaches the document.
            XmlNode nAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            if (link != string.Empty)
            {
                // When link names no existing file, the else branch shows an error box and carries
                // on without throwing. No copy is made and no Kind or Name attributes are set on
                // AppliedFilePDF.
                if (File.Exists(link))
                {
                    // The path is split on backslashes to take the bare file name, and that name
                    // is split on dots to take its last piece as the extension. Example: link
                    // C:\in\plan.v2.pdf with docid 17 gives plan.v2.pdf as the last item of
                    // MassLink, pdf as the extension, and pfile17.pdf as the default target name.
                    // A name without a dot, such as scan, yields scan as its own extension, giving
                    // pfile17.scan.
                    string[] MassLink = link.Split('\\');
                    string[] MassFormat = MassLink[MassLink.Length - 1].Split('.');
                    string destinationFileName = "pfile" + docid.ToString() + "." + MassFormat[MassFormat.Length - 1];
                    // With doECP false, the default pfile name is replaced by the source file's
                    // own name. If dest already holds a file of that name and SameFile does not
                    // match it with the source, docid is put in front: plan.pdf with docid 17
                    // becomes 17_plan.pdf. With doECP true the pfile name stays and no .sig file
                    // is looked at.
                    if (!docum.doECP)
                    {
                        destinationFileName = MassLink[MassLink.Length - 1];
                        if (File.Exists(dest + "\\" + destinationFileName) && !SameFile(link, dest + "\\" + destinationFileName)) destinationFileName = docid.ToString() + "_" + destinationFileName;
                        // A detached signature stored next to the source as link plus .sig is
                        // copied beside the target under the target name plus .sig, for example
                        // 17_plan.pdf.sig. A signature already present at that path is left in
                        // place.
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + destinationFileName + ".sig")) File.Copy(link + ".sig", dest + "\\" + destinationFileName + ".sig", true);
                        }
                    }
                    // The copy is skipped whenever the target path already exists, so the
                    // overwrite flag has no effect here and a file left by an earlier run keeps
                    // its content. With doECP true, two calls with the same docid and extension
                    // end up sharing one pfile copy.
                    if (!File.Exists(dest + "\\" + destinationFileName)) File.Copy(link, dest + "\\" + destinationFileName, true);
                    // Kind is fixed at 01. Name is the target file name under the folder prefix
                    // Requests_GZK_Realty\, which is the path recorded in the package, not the
                    // dest path on disk.
                    AddAttribute(doc, nAppliedFilePDF, "Kind", "01", false);
                    AddAttribute(doc, nAppliedFilePDF, "Name", @"Requests_GZK_Realty\" + destinationFileName, false);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Children follow a fixed order. Name, Series, Number and IssueOrgan are appended even
            // when their text is empty. Only Date is dropped when empty, and AppliedFilePDF is
            // dropped when link is empty.
            nDoc.AppendChild(nDocCode);
            nDoc.AppendChild(nDocNAME);
            nDoc.AppendChild(nDocSERIES);
            nDoc.AppendChild(nDocNUMBER);
            if (Date != String.Empty) nDoc.AppendChild(nDocDATE);
            nDoc.AppendChild(nDocIssueOrgan);
            if (link != String.Empty) nDoc.AppendChild(nAppliedFilePDF);
            parent.AppendChild(nDoc);
        }

        /// <summary>
        /// Writes a neighbour owner's Document element under parent, with no file handling. Name,
        /// Series, Date and IssueOrgan are dropped when empty, while CodeDocument and Number are
        /// always written. The neighbour loops in the constructor replace an empty name, series or
        /// number with б/н and an empty organ with н/н before calling, so from there only Date can
        /// actually be missing.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent, string Code,
        string Name, string Series, string Number, string Date, string IssueOrgan, long docid, ALLDocInfoItem docum)
        {
            XmlNode nDoc = doc.CreateElement("Document");

            XmlNode nDocCode = doc.CreateElement("CodeDocument");
            nDocCode.InnerText = Code;

            XmlNode nDocNAME = doc.CreateElement("Name");
            nDocNAME.InnerText = Name;

            XmlNode nDocSERIES = doc.CreateElement("Series");
            nDocSERIES.InnerText = Series;

            XmlNode nDocNUMBER = doc.CreateElement("Number");
            nDocNUMBER.InnerText = Number;

            XmlNode nDocDATE = doc.CreateElement("Date");
            nDocDATE.InnerText = Date;

            XmlNode nDocIssueOrgan = doc.CreateElement("IssueOrgan");
            nDocIssueOrgan.InnerText = IssueOrgan;

            nDoc.AppendChild(nDocCode);
            if (Name != String.Empty) nDoc.AppendChild(nDocNAME);
            if (Series != String.Empty) nDoc.AppendChild(nDocSERIES);
            nDoc.AppendChild(nDocNUMBER);
            if (Date != String.Empty) nDoc.AppendChild(nDocDATE);
            
            if (IssueOrgan != String.Empty) nDoc.AppendChild(nDocIssueOrgan);
            parent.AppendChild(nDoc);
        }

            /// <summary>
            /// Инициализирует новый экземпляр класса eExistParcel6.
            /// </summary>
            /// <param name="doc">XML-документ</param>
        public eExistParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, ALLObjectInfoItem[] existObj, ALLObjectInfoItem[] newObj, ALLObjectInfoItem[] delObj, xmlMP.frmRubric frm, string dest)
        {
            eCadNumPlot6 cn = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
            // The path splits on obj.zuName: ВПЕРВЫЕВОБРАЗУЕМЫЙ builds an ExistEZ element for the
            // holding and its entry parcels, and every other value builds a single ExistParcel.
            // Both paths set Doc and Node before anything else, because helpers such as
            // eSubParcels6 and eEntity_Spatial6 receive this.Doc and build into the same document.
            if (obj.zuName == ALLZUName.ВПЕРВЫЕВОБРАЗУЕМЫЙ)
            {
                this.Doc = doc;
                this.Node = doc.CreateElement("ExistEZ");

                // ExistEZParcels collects the holding's own description. Its children are appended
                // in the order the blocks below run, so moving a block changes the element order
                // in the output.
                XmlNode nExistEZParcels = doc.CreateElement("ExistEZParcels");
                // The holding's own number goes into an attribute, while its block number becomes
                // the first child element.
                AddAttribute(doc, nExistEZParcels, "VellenixlNumber", obj.zuVellenixlNumber, false);

                XmlNode nEZVellenixlBlock = doc.CreateElement("VellenixlBlock");
                nEZVellenixlBlock.InnerText = obj.zuVellenixlBlock;

                nExistEZParcels.AppendChild(nEZVellenixlBlock);

                XmlNode nEZObjectRealty = doc.CreateElement("ObjectRealty");

                #region НК

                // These flags record whether each list produced at least one child, so that an
                // empty InnerVellenixlNumbers or OldNumbers container is left out at the append
                // step further down.
                bool bInnerVellenixlNumber = false;
                bool bOldNumber = false;

                // Inner numbers are read with the zemPovtoriv file type, and old numbers below
                // with zemVidimi. Both lists are keyed by obj.Id, the holding itself.
                AllInnerVellenixlNumber[] TabInnerCN = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id,
                    ALLICFileType.zemPovtoriv);
                XmlNode nEZInnerVellenixlNumbers = doc.CreateElement("InnerVellenixlNumbers");

                if (TabInnerCN.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber rec in TabInnerCN)
                    {
                        bInnerVellenixlNumber = true;
                        XmlNode nEZVellenixlNumber = doc.CreateElement("VellenixlNumber");
                        nEZVellenixlNumber.InnerText = rec.VellenixlNumber;

                        nEZInnerVellenixlNumbers.AppendChild(nEZVellenixlNumber);
                    }
                }

                #endregion

                #region СН

                AllOldNumber[] TabOldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.zemVidimi);
                XmlNode nEZOldNumbers = doc.CreateElement("OldNumbers");

                if (TabOldNumber.Length != 0)
                {
                    foreach (AllOldNumber rec in TabOldNumber)
                    {
                        bOldNumber = true;
                        XmlNode nEZOldNumber = doc.CreateElement("OldNumber");
                        // Each old number becomes an empty OldNumber element whose Type and Number
                        // are carried only as attributes.
                        AddAttribute(doc, nEZOldNumber, "Type", rec.Type_Number, true);
                        AddAttribute(doc, nEZOldNumber, "Number", rec.Number, true);
                        nEZOldNumbers.AppendChild(nEZOldNumber);
                    }
                }

                #endregion

                // Inside ObjectRealty, the inner numbers come before the old numbers.
                if (bInnerVellenixlNumber) nEZObjectRealty.AppendChild(nEZInnerVellenixlNumbers);
                if (bOldNumber) nEZObjectRealty.AppendChild(nEZOldNumbers);

                // ObjectRealty is added only when it holds at least one inner vellenixl number or
                // old number, so an empty element is never emitted.
                if (bOldNumber | bInnerVellenixlNumber) nExistEZParcels.AppendChild(nEZObjectRealty);

                // The area block nests an inner Area inside the outer Area, with Unit fixed at
                // 055. Decimal commas become dots, so 1234,5 is written as 1234.5. The inner Area
                // is optional, but an empty inaccuracy aborts the whole build: the user sees the
                // parcel number in a message box, and an ArgumentException unwinds out of the
                // constructor.
                XmlNode nEZArea = doc.CreateElement("Area");
                XmlNode nEZareaArea = doc.CreateElement("Area");
                nEZareaArea.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode nEZareaUnit = doc.CreateElement("Unit");
                nEZareaUnit.InnerText = "055";
                XmlNode nEZareaInaccuracy = doc.CreateElement("Inaccuracy");
                nEZareaInaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                if (nEZareaInaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                if (nEZareaArea.InnerText != String.Empty) nEZArea.AppendChild(nEZareaArea);
                nEZArea.AppendChild(nEZareaUnit);
                if (nEZareaInaccuracy.InnerText != String.Empty) nEZArea.AppendChild(nEZareaInaccuracy);
                                
                nExistEZParcels.AppendChild(nEZArea);


                //New sub
                eSubParcels6 pcs = new eSubParcels6(this.Doc, nExistEZParcels, obj, CoordSys_GUID, changeXY, frm, dest);
                
                //Состав обьединяемых участков
                XmlNode nCompositionEZ = doc.CreateElement("CompositionEZ");
                
                //Отнести участки в состав
                if (newObj.Length != 0)
                {
                    // Entries are written in two passes over newObj. The first pass takes every
                    // parcel whose number lacks ЗУ, as an ExistEntryParcel reference; the second
                    // takes every parcel whose number contains ЗУ, as a full NewEntryParcel.
                    // References therefore precede new parcels whatever the input order: :ЗУ1
                    // followed by 12:34 is written as 12:34 first. Each item falls into exactly
                    // one pass, so the container is never empty when appended.
                    XmlNode nInsertEntryParcels = doc.CreateElement("InsertEntryParcels");
                    foreach (ALLObjectInfoItem o in newObj)
                    {
                        // The test runs on the upper-cased number, so a lower-case зу also marks a
                        // parcel as new.
                        if (!o.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode nInsertEntryParcel = doc.CreateElement("InsertEntryParcel");
                            XmlNode nExistEntryParcel = doc.CreateElement("ExistEntryParcel");
                            AddAttribute(doc, nExistEntryParcel, "VellenixlNumber", o.zuVellenixlNumber, false);
                            nInsertEntryParcel.AppendChild(nExistEntryParcel);
                            nInsertEntryParcels.AppendChild(nInsertEntryParcel);
                        }
                    }
                    foreach (ALLObjectInfoItem o in newObj)
                    {
                        if (o.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode nInsertEntryParcel = doc.CreateElement("InsertEntryParcel");
                            XmlNode nNewEntryParcel = doc.CreateElement("NewEntryParcel");
                            // Name is 03 when the entry parcel's zuName is НОВЫЙ and 04 for any
                            // other value.
                            AddAttribute(doc, nNewEntryParcel, "Name", o.zuName == ALLZUName.НОВЫЙ ? "03" : "04", false);
                            // For a new parcel the temporary number with "ЗУ" goes into
                            // Definition, not VellenixlNumber, because it has no registered number
                            // yet.
                            AddAttribute(doc, nNewEntryParcel, "Definition", o.zuVellenixlNumber, false);

                            XmlNode nNewVellenixlBlock = doc.CreateElement("VellenixlBlock");
                            nNewVellenixlBlock.InnerText = o.zuVellenixlBlock;

                            nNewEntryParcel.AppendChild(nNewVellenixlBlock);


                            // A new entry parcel carries its own area block, built by the same
                            // rules as the holding's: comma to dot, Unit 055, and an empty
                            // inaccuracy aborting the build with this parcel's number in the
                            // message.
                            XmlNode nNewArea = doc.CreateElement("Area");
                            XmlNode nNewareaArea = doc.CreateElement("Area");
                            nNewareaArea.InnerText = o.zuAdjustSquareStr.Replace(',', '.');
                            XmlNode nNewareaUnit = doc.CreateElement("Unit");
                            nNewareaUnit.InnerText = "055";
                            XmlNode nNewareaInaccuracy = doc.CreateElement("Inaccuracy");
                            nNewareaInaccuracy.InnerText = o.zuErrorSquareStr.Replace(',', '.');
                            if (nNewareaInaccuracy.InnerText == string.Empty)
                            {
                                MessageBox.Show("Отсутствует погрешность участка - " + o.zuVellenixlNumber);
                                throw new ArgumentException("Формирование пакета прервано.");
                            }
                            if (nNewareaArea.InnerText != String.Empty) nNewArea.AppendChild(nNewareaArea);
                            nNewArea.AppendChild(nNewareaUnit);
                            if (nNewareaInaccuracy.InnerText != String.Empty) nNewArea.AppendChild(nNewareaInaccuracy);
                            nNewEntryParcel.AppendChild(nNewArea);
                            // eEntity_Spatial6 appends the geometry for the new entry parcel
                            // directly into nNewEntryParcel, after its Area. The constructed
                            // object itself is not kept.
                            new eEntity_Spatial6(this.Doc, nNewEntryParcel, o, null, CoordSys_GUID, changeXY, true, true, true);
                            
                            nInsertEntryParcel.AppendChild(nNewEntryParcel);
                            nInsertEntryParcels.AppendChild(nInsertEntryParcel);
                        }
                    }
                    nCompositionEZ.AppendChild(nInsertEntryParcels);
                }
                //Исключить участки из состава
                if (delObj.Length != 0)
                {
                    // Parcels leaving the holding are listed by number only, in delObj order, with
                    // no area or geometry.
                    XmlNode nDeleteEntryParcels = doc.CreateElement("DeleteEntryParcels");
                    foreach (ALLObjectInfoItem o in delObj)
                    {
                        XmlNode nDeleteEntryParcel = doc.CreateElement("DeleteEntryParcel");
                        AddAttribute(doc, nDeleteEntryParcel, "VellenixlNumber", o.zuVellenixlNumber, false);
                        nDeleteEntryParcels.AppendChild(nDeleteEntryParcel);
                    }
                    nCompositionEZ.AppendChild(nDeleteEntryParcels);
                }
                // CompositionEZ goes in after the area block, holding InsertEntryParcels before
                // DeleteEntryParcels when both are present.
                nExistEZParcels.AppendChild(nCompositionEZ);

                XmlNode nAreaInGKN = doc.CreateElement("AreaInGKN");
                // The area on record is read from the object with the same vellenixl number, found
                // through GetObjectByCadNum with true. It is written only when that text is not
                // empty.
                ALLObjectInfoItem objInGKN = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                nAreaInGKN.InnerText = objInGKN != null ? objInGKN.zuSquareStr : String.Empty;
                if (nAreaInGKN.InnerText != String.Empty) nExistEZParcels.AppendChild(nAreaInGKN);

                XmlNode nDeltaArea = doc.CreateElement("DeltaArea");
                double P1 = objInGKN != null ? Convert.ToDouble(objInGKN.zuSquareStr) : 0;
                double P2 = Convert.ToDouble(obj.zuSquareStr);
                nDeltaArea.InnerText = Math.Abs(P2 - P1).ToString("0");
                // DeltaArea needs a record to compare with and a nonzero rounded difference.
                // Without a record, P1 is 0 and the difference would just repeat the current area,
                // which is why objInGKN is checked again here.
                if (objInGKN != null & nDeltaArea.InnerText != String.Empty & nDeltaArea.InnerText != "0") nExistEZParcels.AppendChild(nDeltaArea);

                // MinArea and MaxArea are built in full but attached only when the size differs
                // from Double.MinValue, which serves as the not-set marker. The size is rounded to
                // a whole number, so 600.6 is written as 601.
                XmlNode nMinArea = doc.CreateElement("MinArea");
                XmlNode nMinareaArea = doc.CreateElement("Area");
                nMinareaArea.InnerText = obj.zuMinSize.ToString("0");
                XmlNode nMinareaUnit = doc.CreateElement("Unit");
                nMinareaUnit.InnerText = "055";
                nMinArea.AppendChild(nMinareaArea);
                nMinArea.AppendChild(nMinareaUnit);
                if (obj.zuMinSize != Double.MinValue) nExistEZParcels.AppendChild(nMinArea);

                XmlNode nMaxArea = doc.CreateElement("MaxArea");
                XmlNode nMaxareaArea = doc.CreateElement("Area");
                nMaxareaArea.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode nMaxareaUnit = doc.CreateElement("Unit");
                nMaxareaUnit.InnerText = "055";
                nMaxArea.AppendChild(nMaxareaArea);
                nMaxArea.AppendChild(nMaxareaUnit);
                if (obj.zuMaxSize != Double.MinValue) nExistEZParcels.AppendChild(nMaxArea);

                // The note text is written as is, with no comma replacement, and skipped when it
                // is empty.
                XmlNode nNote = doc.CreateElement("Note");
                string strPrice = obj.zuNoteTXT;
                nNote.InnerText = strPrice;
                if (strPrice != String.Empty) nExistEZParcels.AppendChild(nNote);

                //смежные земельные участки
                XmlNode nRelatedParcels = doc.CreateElement("RelatedParcels");
                bool bRelated = false;
                // Neighbours are gathered over every child part returned by GetChildList(true):
                // first for each boundary point of the part, then for each segment. Each point or
                // segment yields one ParcelNeighbours block headed by a Definition. bRelated
                // records whether any block was kept across all the parts.
                ALLObjectInfoItem[] TabParts = obj.GetChildList(true);
                foreach (ALLObjectInfoItem part in TabParts)
                {
                    string strKN = "";
                    string strFIO = "";
                    string isIndi = "";
                    bool bRel = false;
                    // TabPoint is still needed after the point loop, because the segment labels
                    // below look up their end points in this same array.
                    geomPointItem[] TabPoint = geomPointItem.GetObjectPoints(part.Id, true);
                    foreach (geomPointItem rec in TabPoint)
                    {
                        strKN = "";
                        strFIO = "";
                        isIndi = "";
                        // Neighbour records are read from the parcel's file, obj.FileParent, keyed
                        // by the point id with parent type Точка. The segment loop uses the
                        // segment id with Отрезок instead.
                        ALLSmegZUInfoItem[] TabZU = ALLSmegZUInfoItem.GetList(obj.FileParent, rec.Id, ALLSmegZUParentType.Точка);
                        // bRel decides whether this point's block is kept. It turns true only when
                        // at least one neighbour record has a vellenixl number or an owner, so
                        // points without neighbours leave no trace in the output.
                        bRel = false;
                        // A fresh ParcelNeighbours is created for every point, so blocks are never
                        // shared between points.
                        XmlNode nParcelNeighbours = doc.CreateElement("ParcelNeighbours");
                        XmlNode nDefinition = doc.CreateElement("Definition");
                        // The block is labelled with the point's OldNumView text.
                        nDefinition.InnerText = rec.OldNumView;

                        nParcelNeighbours.AppendChild(nDefinition);

                        foreach (ALLSmegZUInfoItem record in TabZU)
                        {
                            XmlNode nParcelNeighbour = doc.CreateElement("ParcelNeighbour");
                            // A neighbour may be given by vellenixl number, by owner details, or
                            // by both. Each present part is added to the same ParcelNeighbour.
                            if (record.smegKn != String.Empty)
                            {
                                XmlNode nVellenixlNumber = doc.CreateElement("VellenixlNumber");
                                nVellenixlNumber.InnerText = record.smegKn;
                                nParcelNeighbour.AppendChild(nVellenixlNumber);
                                bRel = true;
                                bRelated = true;
                            }
                            // The owner part is entered only when dopOwner is not empty, but what
                            // it writes comes from other fields: smegRigth as NameRight, OwnerName
                            // as NameOwner and OwnerAdres as ContactAddress. NameRight sits
                            // directly in OwnerNeighbours, next to a single OwnerNeighbour.
                            if (record.dopOwner != String.Empty)
                            {
                                XmlNode nOwnerNeighbours = doc.CreateElement("OwnerNeighbours");
                                XmlNode nNamerRight = doc.CreateElement("NameRight");
                                nNamerRight.InnerText = record.smegRigth;
                                nOwnerNeighbours.AppendChild(nNamerRight);

                                XmlNode nOwnerNeighbour = doc.CreateElement("OwnerNeighbour");
                                XmlNode nNameOwner = doc.CreateElement("NameOwner");
                                nNameOwner.InnerText = record.OwnerName;
                                nOwnerNeighbour.AppendChild(nNameOwner);

                                XmlNode nContactAddress = doc.CreateElement("ContactAddress");
                                // The fragment ", контактный адрес - " is cut out wherever it
                                // appears, so А, контактный адрес - Б becomes АБ.
                                nContactAddress.InnerText = record.OwnerAdres.Replace(", контактный адрес - ", "");
                                nOwnerNeighbour.AppendChild(nContactAddress);

                                XmlNode nDocuments2 = doc.CreateElement("Documents");
                                bool bHaveDocum2=false;
                                //Сам документ

                                ALLDocInfoItem[] Docs = part.FileParent.GetDocList();

                                // Owner documents are found by rebuilding each document's display
                                // text from the part's file and comparing it exactly with
                                // record.Doc. The text is doDocName, then ", № " and doDocNum when
                                // the number is not null, then " от " and dpDocDateStr when
                                // doDocDate is set. A document named Акт with number 5 and no date
                                // gives Акт, № 5, while an empty but non-null number still leaves
                                // "Акт, № ". Every matching document is written.
                                foreach (ALLDocInfoItem doc2 in Docs)
                                {
                                    string doStr = doc2.doDocName +
                                    (doc2.doDocNum != null ? ", № " + doc2.doDocNum : String.Empty) +
                (doc2.doDocDate != DateTime.MinValue ? " от " + doc2.dpDocDateStr : String.Empty);
                                    if (doStr == record.Doc)
                                    {
                                        // An empty or null name, series or number becomes б/н, and
                                        // an empty issuing organ becomes н/н. Dates are formatted
                                        // yyyy-MM-dd and stay empty when they equal
                                        // DateTime.MinValue, the not-set marker.
                                        string DocName = doc2.doDocName;
                                        if (DocName == String.Empty || DocName == null) DocName = "б/н";
                                        string DocSeries = doc2.doDocSeries;
                                        if (DocSeries == String.Empty || DocSeries == null) DocSeries = "б/н";
                                        string DocNum = doc2.doDocNum;
                                        if (DocNum == String.Empty || DocNum == null) DocNum = "б/н";
                                        string DocIssueOrgan = doc2.doIssueOrgName;
                                        if (DocIssueOrgan == String.Empty || DocIssueOrgan == null) DocIssueOrgan = "н/н";
                                        string DocDate = String.Empty;
                                        if (doc2.doDocDate != DateTime.MinValue) DocDate = doc2.doDocDate.ToString("yyyy-MM-dd");
                                        string DocDateEndDate = String.Empty;
                                        if (doc2.GetStartDate() != DateTime.MinValue) DocDateEndDate = doc2.GetStartDate().ToString("yyyy-MM-dd");
                                        string DocdateCreate = String.Empty;
                                        if (doc2.doDateCreate != DateTime.MinValue) DocdateCreate = doc2.doDateCreate.ToString("yyyy-MM-dd");
                                        string DocDateUpdate = String.Empty;
                                        if (doc2.doDateUpdate != DateTime.MinValue) DocDateUpdate = doc2.doDateUpdate.ToString("yyyy-MM-dd");
                                        
                                        string scale = doc2.doScaleDoc;
                                        if (scale == String.Empty || scale == null) scale = String.Empty;
                                        // AddSmegData receives the type code dpDocTypeCODE
                                        // together with the name, series, number, date and organ
                                        // prepared above. The flag lets Documents be attached just
                                        // once, after the loop.
                                        bHaveDocum2 = true;
                                        AddSmegData(doc, nDocuments2, doc2.dpDocTypeCODE, DocName, DocSeries, DocNum, DocDate,DocIssueOrgan, doc2.Id, doc2);
                                    }
                                }

                                // Documents is attached only when at least one display text
                                // matched record.Doc.
                                if (bHaveDocum2) nOwnerNeighbour.AppendChild(nDocuments2);

                                    // The owner block is added even when no document matched, so
                                    // an owner with only a name and an address is enough to keep
                                    // the point's block.
                                    nOwnerNeighbours.AppendChild(nOwnerNeighbour);

                                nParcelNeighbour.AppendChild(nOwnerNeighbours);
                                bRel = true;
                                bRelated = true;

                            }

                            nParcelNeighbours.AppendChild(nParcelNeighbour);
                        }

                        if (bRel) nRelatedParcels.AppendChild(nParcelNeighbours);
                    }

                    // Segments are handled the same way as points; only the source of the records
                    // and the Definition text differ.
                    geomSegmentItem[] TabSeg = geomSegmentItem.GetObjectSegments(part.Id, true);

                    foreach (geomSegmentItem rec in TabSeg)
                    {
                        strKN = "";
                        strFIO = "";
                        isIndi = "";
                        ALLSmegZUInfoItem[] TabZU = ALLSmegZUInfoItem.GetList(obj.FileParent, rec.segId, ALLSmegZUParentType.Отрезок);
                        bRel = false;
                        XmlNode nParcelNeighbours = doc.CreateElement("ParcelNeighbours");
                        XmlNode nDefinition = doc.CreateElement("Definition");
                        // The label names both ends by the OldNumView of the points found in
                        // TabPoint through segBegPointId and segEndPointId. A segment from point 3
                        // to point 4 is written as от т.3 до т.4.
                        nDefinition.InnerText = "от т." + geomPointItem.FindPoint(TabPoint, rec.segBegPointId).OldNumView + " до т." + geomPointItem.FindPoint(TabPoint, rec.segEndPointId).OldNumView;

                        nParcelNeighbours.AppendChild(nDefinition);

                        foreach (ALLSmegZUInfoItem record in TabZU)
                        {
                            XmlNode nParcelNeighbour = doc.CreateElement("ParcelNeighbour");
                            if (record.smegKn != String.Empty)
                            {
                                XmlNode nVellenixlNumber = doc.CreateElement("VellenixlNumber");
                                nVellenixlNumber.InnerText = record.smegKn;
                                nParcelNeighbour.AppendChild(nVellenixlNumber);
                                bRel = true;
                                bRelated = true;
                            }
                            // The owner branch repeats the point branch field for field, including
                            // the document matching by display text, so a change to one of them
                            // has to be mirrored in the other to keep both kinds of block alike.
                            if (record.dopOwner != String.Empty)
                            {
                                XmlNode nOwnerNeighbours = doc.CreateElement("OwnerNeighbours");
                                XmlNode nNamerRight = doc.CreateElement("NameRight");
                                nNamerRight.InnerText = record.smegRigth;
                                nOwnerNeighbours.AppendChild(nNamerRight);

                                XmlNode nOwnerNeighbour = doc.CreateElement("OwnerNeighbour");
                                XmlNode nNameOwner = doc.CreateElement("NameOwner");
                                nNameOwner.InnerText = record.OwnerName;
                                nOwnerNeighbour.AppendChild(nNameOwner);

                                XmlNode nContactAddress = doc.CreateElement("ContactAddress");
                                nContactAddress.InnerText = record.OwnerAdres.Replace(", контактный адрес - ", "");
                                nOwnerNeighbour.AppendChild(nContactAddress);

                                XmlNode nDocuments2 = doc.CreateElement("Documents");
                                bool bHaveDocum2 = false;
                                //Сам документ

                                ALLDocInfoItem[] Docs = part.FileParent.GetDocList();

                                foreach (ALLDocInfoItem doc2 in Docs)
                                {
                                    string doStr = doc2.doDocName +
                                    (doc2.doDocNum != null ? ", № " + doc2.doDocNum : String.Empty) +
                (doc2.doDocDate != DateTime.MinValue ? " от " + doc2.dpDocDateStr : String.Empty);
                                    if (doStr == record.Doc)
                                    {
                                        string DocName = doc2.doDocName;
                                        if (DocName == String.Empty || DocName == null) DocName = "б/н";
                                        string DocSeries = doc2.doDocSeries;
                                        if (DocSeries == String.Empty || DocSeries == null) DocSeries = "б/н";
                                        string DocNum = doc2.doDocNum;
                                        if (DocNum == String.Empty || DocNum == null) DocNum = "б/н";
                                        string DocIssueOrgan = doc2.doIssueOrgName;
                                        if (DocIssueOrgan == String.Empty || DocIssueOrgan == null) DocIssueOrgan = "н/н";
                                        string DocDate = String.Empty;
                                        if (doc2.doDocDate != DateTime.MinValue) DocDate = doc2.doDocDate.ToString("yyyy-MM-dd");
                                        string DocDateEndDate = String.Empty;
                                        if (doc2.GetStartDate() != DateTime.MinValue) DocDateEndDate = doc2.GetStartDate().ToString("yyyy-MM-dd");
                                        string DocdateCreate = String.Empty;
                                        if (doc2.doDateCreate != DateTime.MinValue) DocdateCreate = doc2.doDateCreate.ToString("yyyy-MM-dd");
                                        string DocDateUpdate = String.Empty;
                                        if (doc2.doDateUpdate != DateTime.MinValue) DocDateUpdate = doc2.doDateUpdate.ToString("yyyy-MM-dd");
                                        string scale = doc2.doScaleDoc;
                                        if (scale == String.Empty || scale == null) scale = String.Empty;
                                        bHaveDocum2 = true;
                                        AddSmegData(doc, nDocuments2, doc2.dpDocTypeCODE, DocName, DocSeries, DocNum, DocDate, DocIssueOrgan, doc2.Id, doc2);
                                    }
                                }

                                if (bHaveDocum2) nOwnerNeighbour.AppendChild(nDocuments2);

                                nOwnerNeighbours.AppendChild(nOwnerNeighbour);

                                nParcelNeighbour.AppendChild(nOwnerNeighbours);
                                bRel = true;
                                bRelated = true;

                            }

                            nParcelNeighbours.AppendChild(nParcelNeighbour);
                        }

                        // A segment block is kept under the same rule as a point block: at least
                        // one record with a number or an owner.
                        if (bRel) nRelatedParcels.AppendChild(nParcelNeighbours);
                    }
                }
                // RelatedParcels is attached only if some point or segment of some part kept a
                // block. It ends up after Note, as the last child of ExistEZParcels.
                if (bRelated) nExistEZParcels.AppendChild(nRelatedParcels);

                // ExistEZParcels is attached to Node only once all its children are in place.
                // ExistEZEntryParcels, when present, is appended after it as a sibling.
                this.Node.AppendChild(nExistEZParcels);
                #region ExistEZParcels

                //Существующие вновь образованные участки
                if (existObj.Length != 0)
                {
                    // Each existing entry parcel gets its number, an area block under the same
                    // rules, geometry and an optional note, in that order. An empty inaccuracy on
                    // any one of them aborts the build with that parcel's number, even though the
                    // holding is already in Node.
                    XmlNode nExistEZEntryParcels = doc.CreateElement("ExistEZEntryParcels");
                    foreach (ALLObjectInfoItem o in existObj)
                    {
                        XmlNode nExistEZEntryParcel = doc.CreateElement("ExistEZEntryParcel");
                        AddAttribute(doc, nExistEZEntryParcel, "VellenixlNumber", o.zuVellenixlNumber, false);

                        XmlNode nExistEZArea = doc.CreateElement("Area");
                        XmlNode nExistEZareaArea = doc.CreateElement("Area");
                        nExistEZareaArea.InnerText = o.zuAdjustSquareStr.Replace(',', '.');
                        XmlNode nExistEZareaUnit = doc.CreateElement("Unit");
                        nExistEZareaUnit.InnerText = "055";
                        XmlNode nExistEZareaInaccuracy = doc.CreateElement("Inaccuracy");
                        nExistEZareaInaccuracy.InnerText = o.zuErrorSquareStr.Replace(',', '.');
                        if (nExistEZareaInaccuracy.InnerText == string.Empty)
                        {
                            MessageBox.Show("Отсутствует погрешность участка - " + o.zuVellenixlNumber);
                            throw new ArgumentException("Формирование пакета прервано.");
                        }
                        if (nExistEZareaArea.InnerText != String.Empty) nExistEZArea.AppendChild(nExistEZareaArea);
                        nExistEZArea.AppendChild(nExistEZareaUnit);
                        if (nExistEZareaInaccuracy.InnerText != String.Empty) nExistEZArea.AppendChild(nExistEZareaInaccuracy);

                        nExistEZEntryParcel.AppendChild(nExistEZArea);

                        // Geometry goes in after Area and before Note, because Note is appended to
                        // the same element only afterwards.
                        new eEntity_Spatial6(this.Doc, nExistEZEntryParcel, o, null, CoordSys_GUID, changeXY, true, false);

                        XmlNode nExistEZNote = doc.CreateElement("Note");
                        string strPrice1 = o.zuNoteTXT;
                        nExistEZNote.InnerText = strPrice1;
                        if (strPrice1 != String.Empty) nExistEZEntryParcel.AppendChild(nExistEZNote);
                        
                        nExistEZEntryParcels.AppendChild(nExistEZEntryParcel);
                    }

                    // ExistEZEntryParcels is omitted entirely when existObj is empty.
                    this.Node.AppendChild(nExistEZEntryParcels);
                }
                #endregion ExistEZEntryParcels
            }
            else
            {
                this.Doc = doc;
                // A single parcel is written as ExistParcel, with its number as an attribute of
                // Node itself and VellenixlBlock as the first child.
                this.Node = doc.CreateElement("ExistParcel");

                // A single parcel is described by its contours of type Уточняемый3 for its own
                // vellenixl number.
                geomContourItem[] ContourItem = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Уточняемый3, obj.zuVellenixlNumber);

                AddAttribute(this.Doc, this.Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                XmlNode nVellenixlBlock = doc.CreateElement("VellenixlBlock");
                nVellenixlBlock.InnerText = obj.zuVellenixlBlock;
                this.Node.AppendChild(nVellenixlBlock);

                #region VellenixlNumbers

                // The container is filled from four queries on obj.Id, one per ALLICNumberType,
                // and children appear in query order: VellenixlNumber for КадастровыйНомер,
                // Definition for УсловныйКадастровыйНомер, Other for ДругойНомер, then Documents
                // for ДокументСвязанный. bVellenixlNumbers records whether any query gave
                // something.
                XmlNode nProvidingPassVellenixlNumbers = doc.CreateElement("ProvidingPassVellenixlNumbers");
                Boolean bVellenixlNumbers = false;

                AllProvidingPassVellenixlNumber[] TabVellenixlNumbers = AllProvidingPassVellenixlNumber.
                    GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.КадастровыйНомер);
                if (TabVellenixlNumbers.Length != 0)
                {
                    bVellenixlNumbers = true;
                    foreach (AllProvidingPassVellenixlNumber rec in TabVellenixlNumbers)
                    {
                        AddNode(doc, nProvidingPassVellenixlNumbers, "VellenixlNumber", rec.Number, true);
                    }
                }

                TabVellenixlNumbers = AllProvidingPassVellenixlNumber.
                    GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.УсловныйКадастровыйНомер);
                if (TabVellenixlNumbers.Length != 0)
                {
                    bVellenixlNumbers = true;
                    foreach (AllProvidingPassVellenixlNumber rec in TabVellenixlNumbers)
                    {
                        AddNode(doc, nProvidingPassVellenixlNumbers, "Definition", rec.Number, true);
                    }
                }

                TabVellenixlNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue,
                    ALLICNumberType.ДругойНомер);
                if (TabVellenixlNumbers.Length != 0)
                {
                    bVellenixlNumbers = true;
                    foreach (AllProvidingPassVellenixlNumber rec in TabVellenixlNumbers)
                    {
                        AddNode(doc, nProvidingPassVellenixlNumbers, "Other", rec.Number, true);
                    }
                }

                TabVellenixlNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue,
                    ALLICNumberType.ДокументСвязанный);

                if (TabVellenixlNumbers.Length != 0)
                {
                    // One Documents element gathers every selected linked document, so several
                    // matches end up side by side inside it.
                    XmlNode nDocuments = doc.CreateElement("Documents");
                    bool bHaveDocum = false; 
                    foreach (AllProvidingPassVellenixlNumber rec in TabVellenixlNumbers)
                    {
                        // Each linked record names a document by Id_Doc, and one missing from the
                        // file is skipped. Any document that is found sets bVellenixlNumbers,
                        // whether or not the form selected it.
                        ALLDocInfoItem doc2 = ALLDocInfoItem.GetDoc(obj.FileParent, rec.Id_Doc);
                        if (doc2 != null)
                        {
                            bVellenixlNumbers = true;
                            string DocName = doc2.doDocName;
                            if (DocName == String.Empty || DocName == null) DocName = "б/н";
                            string DocSeries = doc2.doDocSeries;
                            if (DocSeries == String.Empty || DocSeries == null) DocSeries = "б/н";
                            string DocNum = doc2.doDocNum;
                            if (DocNum == String.Empty || DocNum == null) DocNum = "б/н";
                            string DocIssueOrgan = doc2.doIssueOrgName;
                            if (DocIssueOrgan == String.Empty || DocIssueOrgan == null) DocIssueOrgan = "н/н";
                            string DocDate = String.Empty;
                            if (doc2.doDocDate != DateTime.MinValue) DocDate = doc2.doDocDate.ToString("yyyy-MM-dd");
                            string DocDateEndDate = String.Empty;
                            if (doc2.GetStartDate() != DateTime.MinValue) DocDateEndDate = doc2.GetStartDate().ToString("yyyy-MM-dd");
                            string DocdateCreate = String.Empty;
                            if (doc2.doDateCreate != DateTime.MinValue) DocdateCreate = doc2.doDateCreate.ToString("yyyy-MM-dd");
                            string DocDateUpdate = String.Empty;
                            if (doc2.doDateUpdate != DateTime.MinValue) DocDateUpdate = doc2.doDateUpdate.ToString("yyyy-MM-dd");
                            
                            string scale = doc2.doScaleDoc;
                            if (scale == String.Empty || scale == null) scale = String.Empty;
                            // A document reaches the output only through the form's selection
                            // list. Each entry with a Doc, SelectUse set and the same Id produces
                            // one Document via AddDocument. The code, page count and file link
                            // come from the form entry, and the text fields come from doc2. Two
                            // matching entries therefore produce two elements.
                            foreach (var d in frm.SelectListDoc)
                            {
                                if (d.Doc != null)
                                {
                                    if (d.SelectUse && d.Doc.Id == doc2.Id)
                                    {
                                        bHaveDocum = true;
                                        AddDocument(doc, nDocuments, "Document", d.SelectItem.Code, DocName, DocSeries, 
                                            DocNum, DocDate, DocDateEndDate, DocIssueOrgan, "558403170000",
                                            d.SelectCountPages.ToString(), d.SelectLink, dest, scale,
                                            DocdateCreate, DocDateUpdate, d.Doc.Id, d.Doc);
                                    }
                                }
                            }
                        }
                    }

                    // Documents is attached only when at least one linked document found in the
                    // file was selected in the form.
                    if (bHaveDocum) nProvidingPassVellenixlNumbers.AppendChild(nDocuments);
                }

                if (bVellenixlNumbers)  this.Node.AppendChild(nProvidingPassVellenixlNumbers);

                #endregion

                #region НК и КН

                // ObjectsRealty is attached only when at least one inner or old number was found.
                // The ObjectRealty elements for inner numbers come before the one that groups the
                // old numbers.
                XmlNode nObjectsRealty = doc.CreateElement("ObjectsRealty");

                bool bInnerVellenixlNumber = false;
                bool bOldNumber = false;

                AllInnerVellenixlNumber[] TabInnerCN = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.zemPovtoriv);
                
                if (TabInnerCN.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber rec in TabInnerCN)
                    {
                        // Each inner vellenixl number gets its own ObjectRealty element. All old
                        // numbers share a single ObjectRealty.
                        bInnerVellenixlNumber = true;

                        XmlNode nObjectRealty = doc.CreateElement("ObjectRealty");
                        XmlNode nInnerVellenixlNumbers = doc.CreateElement("InnerVellenixlNumbers");
                        XmlNode nVellenixlNumber = doc.CreateElement("VellenixlNumber");

                        nVellenixlNumber.InnerText = rec.VellenixlNumber;
                        nInnerVellenixlNumbers.AppendChild(nVellenixlNumber);
                        nObjectRealty.AppendChild(nInnerVellenixlNumbers);
                        nObjectsRealty.AppendChild(nObjectRealty);
                    }
                }

                AllOldNumber[] TabOldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.zemVidimi);

                if (TabOldNumber.Length != 0)
                {
                    XmlNode nObjectRealty = doc.CreateElement("ObjectRealty");
                    XmlNode nOldNumbers = doc.CreateElement("OldNumbers");
                    foreach (AllOldNumber rec in TabOldNumber)
                    {
                        bOldNumber = true;
                        XmlNode nOldNumber = doc.CreateElement("OldNumber");
                        AddAttribute(doc, nOldNumber, "Type", rec.Type_Number, true);
                        AddAttribute(doc, nOldNumber, "Number", rec.Number, true);
                        nOldNumbers.AppendChild(nOldNumber);
                    }
                    if (bOldNumber)
                    {
                        nObjectRealty.AppendChild(nOldNumbers);
                        nObjectsRealty.AppendChild(nObjectRealty);
                    }
                }

                if (bOldNumber | bInnerVellenixlNumber)
                {
                    this.Node.AppendChild(nObjectsRealty);
                }
                #endregion

                #region Area

                // This is the same area block as for the holding, plus a Formula child holding
                // zuFormula when it is not empty. Children come in the order Area, Unit,
                // Inaccuracy, Formula, and an empty inaccuracy aborts the build.
                XmlNode nArea = doc.CreateElement("Area");
                XmlNode nareaArea = doc.CreateElement("Area");
                nareaArea.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode nareaUnit = doc.CreateElement("Unit");
                nareaUnit.InnerText = "055";
                XmlNode nareaInaccuracy = doc.CreateElement("Inaccuracy");
                nareaInaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                XmlNode nareaFormula = doc.CreateElement("Formula");
                nareaFormula.InnerText = obj.zuFormula;
                if (nareaInaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                if (nareaArea.InnerText != String.Empty) nArea.AppendChild(nareaArea);
                nArea.AppendChild(nareaUnit);
                if (nareaInaccuracy.InnerText != String.Empty) nArea.AppendChild(nareaInaccuracy);
                if (nareaFormula.InnerText != String.Empty) nArea.AppendChild(nareaFormula);

                this.Node.AppendChild(nArea);

                #endregion

                #region Address

                // Address is built from obj.zuAddress through refKLADR: PostalCode and Region
                // first, then each non-empty level in the fixed order District, City,
                // UrbanDistrict, SovietVillage, Locality, Street, Level1, Level2, Level3,
                // Apartment, then Other and an optional Document. The administrative levels carry
                // Name and Type attributes, while Level1 to Level3 and Apartment carry Value and
                // Type.
                XmlNode nAddress = doc.CreateElement("Address");
                // Адрес или местоположение
                AddAttribute(doc, nAddress, "AddressOrLocation", obj.zuOrient ? "0" : "1", true);

                // AddressOrLocation above is 0 when zuOrient is set and 1 otherwise. Region is the
                // only value that also uses the parcel number, which is passed to
                // XMLRegionCodeKPT2 together with the address text.
                string rs = refKLADR.XMLIndex(obj.zuAddress);
                AddNode(doc, nAddress, "PostalCode", rs, false);
                rs = refKLADR.XMLRegionCodeKPT2(obj.zuAddress, obj.zuVellenixlNumber);
                AddNode(doc, nAddress, "Region", rs, false);

                // Each level helper returns a KLADRLevel, and isEmptyName decides whether its
                // element appears at all, so missing levels leave no empty placeholders.
                KLADRLevel nLevel = refKLADR.XMLDistrict(obj.zuAddress);
                if (!nLevel.isEmptyName)
                {
                    XmlNode nDistrict = doc.CreateElement("District");
                    AddAttribute(doc, nDistrict, "Name", nLevel.NameLevel, false);
                    AddAttribute(doc, nDistrict, "Type", nLevel.TypeLevel, false);
                    nAddress.AppendChild(nDistrict);
                }

                nLevel = refKLADR.XMLCity(obj.zuAddress);
                if (!nLevel.isEmptyName)
                {
                    XmlNode nCity = doc.CreateElement("City");
                    AddAttribute(doc, nCity, "Name", nLevel.NameLevel, false);
                    AddAttribute(doc, nCity, "Type", nLevel.TypeLevel, false);
                    nAddress.AppendChild(nCity);
                }

                nLevel = refKLADR.XMLUrbanDistrict(obj.zuAddress);
                if (!nLevel.isEmptyName)
                {
                    XmlNode nUrbanDistrict = doc.CreateElement("UrbanDistrict");
                    AddAttribute(doc, nUrbanDistrict , "Name", nLevel.NameLevel, false);
                    AddAttribute(doc, nUrbanDistrict, "Type", nLevel.TypeLevel, false);
                    nAddress.AppendChild(nUrbanDistrict);
                }

                nLevel = refKLADR.XMLSoviet(obj.zuAddress);
                if (!nLevel.isEmptyName)
                {
                    XmlNode nSovietVillage = doc.CreateElement("SovietVillage");
                    AddAttribute(doc, nSovietVillage, "Name", nLevel.NameLevel, false);
                    AddAttribute(doc, nSovietVillage, "Type", nLevel.TypeLevel, false);
                    nAddress.AppendChild(nSovietVillage);
                }

                nLevel = refKLADR.XMLLocation(obj.zuAddress);
                if (!nLevel.isEmptyName)
                {
                    XmlNode nLocality = doc.CreateElement("Locality");
                    AddAttribute(doc, nLocality, "Name", nLevel.NameLevel, false);
                    AddAttribute(doc, nLocality, "Type", nLevel.TypeLevel, false);
                    nAddress.AppendChild(nLocality);
                }

                nLevel = refKLADR.XMLStreet(obj.zuAddress);
                if (!nLevel.isEmptyName)
                {
                    XmlNode nStreet = doc.CreateElement("Street");
                    AddAttribute(doc, nStreet, "Name", nLevel.NameLevel, false);
                    AddAttribute(doc, nStreet, "Type", nLevel.TypeLevel, false);
                    nAddress.AppendChild(nStreet);
                }

                nLevel = refKLADR.XMLLevel1(obj.zuAddress);
                if (!nLevel.isEmptyName)
                {
                    XmlNode nLevel1 = doc.CreateElement("Level1");
                    AddAttribute(doc, nLevel1, "Value", nLevel.NameLevel, false);
                    AddAttribute(doc, nLevel1, "Type", nLevel.TypeLevel, false);
                    nAddress.AppendChild(nLevel1);
                }

                nLevel = refKLADR.XMLLevel2(obj.zuAddress);
                if (!nLevel.isEmptyName)
                {
                    XmlNode nLevel2 = doc.CreateElement("Level2");
                    AddAttribute(doc, nLevel2, "Value", nLevel.NameLevel, false);
                    AddAttribute(doc, nLevel2, "Type", nLevel.TypeLevel, false);
                    nAddress.AppendChild(nLevel2);
                }

                nLevel = refKLADR.XMLLevel3(obj.zuAddress);
                if (!nLevel.isEmptyName)
                {
                    XmlNode nLevel3 = doc.CreateElement("Level3");
                    AddAttribute(doc, nLevel3, "Value", nLevel.NameLevel, false);
                    AddAttribute(doc, nLevel3, "Type", nLevel.TypeLevel, false);
                    nAddress.AppendChild(nLevel3);
                }

                nLevel = refKLADR.XMLApartment(obj.zuAddress);
                if (!nLevel.isEmptyName)
                {
                    XmlNode nApartment = doc.CreateElement("Apartment");
                    AddAttribute(doc, nApartment, "Value", nLevel.NameLevel, false);
                    AddAttribute(doc, nApartment, "Type", nLevel.TypeLevel, false);
                    nAddress.AppendChild(nApartment);
                }

                rs = refKLADR.XMLOther(obj.zuAddress);
                AddNode(doc, nAddress, "Other", rs, false);
                // A zuAddressDocId equal to Int32.MinValue means no document is tied to the
                // address; the long id is compared with the widened int marker. A document that is
                // found and selected in the form is written straight into Address, after Other.
                long id_doc = obj.zuAddressDocId;

                if (id_doc != Int32.MinValue)
                {
                    ALLDocInfoItem doc2 = ALLDocInfoItem.GetDoc(obj.FileParent, id_doc);
                    if (doc2 != null)
                    {
                        string DocName = doc2.doDocName;
                        if (DocName == String.Empty || DocName == null) DocName = "б/н";
                        string DocSeries = doc2.doDocSeries;
                        if (DocSeries == String.Empty || DocSeries == null) DocSeries = "б/н";
                        string DocNum = doc2.doDocNum;
                        if (DocNum == String.Empty || DocNum == null) DocNum = "б/н";
                        string DocIssueOrgan = doc2.doIssueOrgName;
                        if (DocIssueOrgan == String.Empty || DocIssueOrgan == null) DocIssueOrgan = "н/н";
                        string DocDate = String.Empty;
                        if (doc2.doDocDate != DateTime.MinValue) DocDate = doc2.doDocDate.ToString("yyyy-MM-dd");
                        string DocDateEndDate = String.Empty;
                        if (doc2.GetStartDate() != DateTime.MinValue) DocDateEndDate = doc2.GetStartDate().ToString("yyyy-MM-dd");
                        string DocdateCreate = String.Empty;
                        if (doc2.doDateCreate != DateTime.MinValue) DocdateCreate = doc2.doDateCreate.ToString("yyyy-MM-dd");
                        string DocDateUpdate = String.Empty;
                        if (doc2.doDateUpdate != DateTime.MinValue) DocDateUpdate = doc2.doDateUpdate.ToString("yyyy-MM-dd");
                        string scale = doc2.doScaleDoc;
                        if (scale == String.Empty || scale == null) scale = String.Empty;
                        foreach (var d in frm.SelectListDoc)
                        {
                            if (d.Doc != null)
                            {
                                if (d.SelectUse && d.Doc.Id == doc2.Id)
                                {
                                    AddDocument(doc, nAddress, "Document", d.SelectItem.Code, DocName, DocSeries, DocNum, DocDate, DocDateEndDate, DocIssueOrgan, "558403170000", d.SelectCountPages.ToString(), d.SelectLink, dest, scale, DocdateCreate, DocDateUpdate, d.Doc.Id, d.Doc);
                                }
                            }
                        }
                    }
                }
                // Attributes are not counted in ChildNodes, so an Address holding only the
                // AddressOrLocation attribute is dropped. Any child element added above keeps it.
                if (nAddress.ChildNodes.Count > 0) this.Node.AppendChild(nAddress);

                #endregion

                #region LandPermittedUses
                XmlNode nLandPermittedUses = doc.CreateElement("LandPermittedUses");
                bool Oformlen=false;
                // An empty zuUtilizationByDoc selects the PermittedUsesOther form, with
                // PermittedUseText and LandUse attributes and an optional document element named
                // DocLandUse. A filled one selects PermittedUseEstablished, carrying it as a
                // ByDocument attribute. nDocLandUse holds whichever of the two elements tip2
                // names.
                if (string.IsNullOrEmpty(obj.zuUtilizationByDoc)) Oformlen = true;
                string tip = "DocLandUse";
                string tip2 = "PermittedUseEstablished";
                if (Oformlen) tip2 = "PermittedUsesOther";
                XmlNode nDocLandUse = doc.CreateElement(tip2);
                if (Oformlen)
                {
                    AddAttributeIfNotEmpty(doc, nDocLandUse, "PermittedUseText", obj.zuPermisUse);
                    AddAttributeIfNotEmpty(doc, nDocLandUse, "LandUse", obj.zuUtilizationCode);
                    // The supporting document follows the same rules as the address document:
                    // Int32.MinValue means none, and only a form-selected entry is written, here
                    // as a DocLandUse child.
                    long id_doc2 = obj.zuUtilizationDocId;
                    if (id_doc2 != Int32.MinValue)
                    {
                        ALLDocInfoItem doc2 = ALLDocInfoItem.GetDoc(obj.FileParent, id_doc2);
                        if (doc2 != null)
                        {
                            string DocName = doc2.doDocName;
                            if (DocName == String.Empty || DocName == null) DocName = "б/н";
                            string DocSeries = doc2.doDocSeries;
                            if (DocSeries == String.Empty || DocSeries == null) DocSeries = "б/н";
                            string DocNum = doc2.doDocNum;
                            if (DocNum == String.Empty || DocNum == null) DocNum = "б/н";
                            string DocIssueOrgan = doc2.doIssueOrgName;
                            if (DocIssueOrgan == String.Empty || DocIssueOrgan == null) DocIssueOrgan = "н/н";
                            string DocDate = String.Empty;
                            if (doc2.doDocDate != DateTime.MinValue) DocDate = doc2.doDocDate.ToString("yyyy-MM-dd");
                            string DocDateEndDate = String.Empty;
                            if (doc2.GetStartDate() != DateTime.MinValue) DocDateEndDate = doc2.GetStartDate().ToString("yyyy-MM-dd");
                            string DocdateCreate = String.Empty;
                            if (doc2.doDateCreate != DateTime.MinValue) DocdateCreate = doc2.doDateCreate.ToString("yyyy-MM-dd");
                            string DocDateUpdate = String.Empty;
                            if (doc2.doDateUpdate != DateTime.MinValue) DocDateUpdate = doc2.doDateUpdate.ToString("yyyy-MM-dd");
                            string scale = doc2.doScaleDoc;
                            if (scale == String.Empty || scale == null) scale = String.Empty;
                            foreach (var d in frm.SelectListDoc)
                            {
                                if (d.Doc != null)
                                {
                                    if (d.SelectUse && d.Doc.Id == doc2.Id)
                                    {
                                        AddDocument(doc, nDocLandUse, tip, d.SelectItem.Code, DocName, DocSeries, DocNum, DocDate, DocDateEndDate, DocIssueOrgan, "558403170000", d.SelectCountPages.ToString(), d.SelectLink, dest, scale, DocdateCreate, DocDateUpdate, d.Doc.Id, d.Doc);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    AddAttributeIfNotEmpty(doc, nDocLandUse, "ByDocument",
                        obj.zuUtilizationByDoc);
                }
                nLandPermittedUses.AppendChild(nDocLandUse);

                // LandPermittedUses is attached only when ByDocument text or PermittedUseText is
                // present. A parcel with only zuUtilizationCode set, for example, writes nothing
                // here.
                if (!string.IsNullOrEmpty(obj.zuUtilizationByDoc) || !string.IsNullOrEmpty(obj.zuPermisUse))
                    this.Node.AppendChild(nLandPermittedUses);
                #endregion

                geomContourItem[] ContourItem2;
                if (obj.zuName != ALLZUName.ВПЕРВЫЕВОБРАЗУЕМЫЙ)
                {
                    ContourItem2 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Уточняемый3, obj.zuVellenixlNumber);
                }
                else 
                {
                    ContourItem2 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Уточняемый3, obj.zuVellenixlNumber);
                }

                // Contours of the parcel as it is on record, found by the same vellenixl number,
                // are passed along so eContours6 can compare them with the current ones. They stay
                // null when no such object exists.
                ALLObjectInfoItem KtOut = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                geomContourItem[] ContourItemOut = null;
                if (KtOut != null)
                {
                    ContourItemOut = geomContourItem.GetContourList(KtOut.Id, geomContourTypeObject.Уточняемый3, KtOut.zuVellenixlNumber);
                }
                   
                // More than one contour sends the geometry to eContours6 together with the
                // recorded contours for comparison. One contour or none writes a single spatial
                // element for obj through eEntity_Spatial6, which gets no comparison data.
                if (ContourItem2.Length > 1)
                    new eContours6(this.Doc, this.Node, ContourItem2, ContourItemOut, CoordSys_GUID, changeXY, obj, frm, dest);
                else
                    new eEntity_Spatial6(this.Doc, this.Node, obj, null, CoordSys_GUID, changeXY, true, false);

                #region Площади
                //1
                XmlNode nParcelAreaInGKN = doc.CreateElement("AreaInGKN");
                // AreaInGKN takes the recorded area text as is, without the comma-to-dot
                // replacement applied to Area, and is skipped when no recorded object exists.
                nParcelAreaInGKN.InnerText = KtOut != null ? KtOut.zuSquareStr : String.Empty;
                if (nParcelAreaInGKN.InnerText != String.Empty) this.Node.AppendChild(nParcelAreaInGKN);
                //2
                XmlNode nParcelDeltaArea = doc.CreateElement("DeltaArea");
                double P1 = KtOut != null ? Convert.ToDouble(KtOut.zuSquareStr) : 0;
                double P2 = Convert.ToDouble(obj.zuSquareStr);
                // Same rule as for the holding: the absolute difference between the current area
                // and the area on record, omitted when it is zero.
                nParcelDeltaArea.InnerText = Math.Abs(P2 - P1).ToString("0");
                if (KtOut != null & nParcelDeltaArea.InnerText != String.Empty & nParcelDeltaArea.InnerText != "0") this.Node.AppendChild(nParcelDeltaArea);

                //3
                XmlNode nParcelMinArea = doc.CreateElement("MinArea");
                XmlNode nparcelminareaArea = doc.CreateElement("Area");
                // The MinArea and MaxArea blocks repeat the holding's rule: rounded to a whole
                // number, Unit 055, and written only when the size is not Double.MinValue.
                nparcelminareaArea.InnerText = obj.zuMinSize.ToString("0");
                XmlNode nparcelminareaUnit = doc.CreateElement("Unit");
                nparcelminareaUnit.InnerText = "055";
                nParcelMinArea.AppendChild(nparcelminareaArea);
                nParcelMinArea.AppendChild(nparcelminareaUnit);
                if (obj.zuMinSize != Double.MinValue) this.Node.AppendChild(nParcelMinArea);
                //4
                XmlNode nParcelMaxArea = doc.CreateElement("MaxArea");
                XmlNode nparcelmaxareaArea = doc.CreateElement("Area");
                nparcelmaxareaArea.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode nparcelmaxareaUnit = doc.CreateElement("Unit");
                nparcelmaxareaUnit.InnerText = "055";
                nParcelMaxArea.AppendChild(nparcelmaxareaArea);
                nParcelMaxArea.AppendChild(nparcelmaxareaUnit);
                if (obj.zuMaxSize != Double.MinValue) this.Node.AppendChild(nParcelMaxArea);
                #endregion

                #region Note
                XmlNode nParcelNote = doc.CreateElement("Note");
                // The note text goes in unchanged, and only when it is not empty.
                string Price = obj.zuNoteTXT;
                nParcelNote.InnerText = Price;
                if (Price != String.Empty) this.Node.AppendChild(nParcelNote);
                #endregion

                // Each explanation from ALLExplanation.GetList with non-empty text becomes its own
                // Explanation element, in list order, after every other child of ExistParcel.
                List<ALLExplanation> TabEX= kiCommonType.ALLExplanation.GetList(obj);
                foreach (kiCommonType.ALLExplanation exp in TabEX)
                {
                    if (!String.IsNullOrEmpty(exp.TXT))
                    {
                        XmlNode nExplanation = doc.CreateElement("Explanation");
                        nExplanation.InnerText = exp.TXT;
                        this.Node.AppendChild(nExplanation);
                    }
                }
            }
        }

    }
}
