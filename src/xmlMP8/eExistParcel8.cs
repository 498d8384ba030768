/*
 * Builds the XML element for one existing land plot, in one of two layouts chosen by the plot's
 * zuName. For Common_Property the constructor builds an ExistEZ node. Its ExistEZParcels child
 * holds the block, realty numbers, area, sub-parcels, a CompositionEZ of added and removed
 * members, stored and delta areas, limits, note and neighbour data gathered from the child
 * objects, and an ExistEZEntryParcels sibling lists the members in existObj. Any other plot
 * becomes an ExistParcel node with the same kind of data, contours or a single spatial entity, and
 * neighbours taken from its own points and segments. AddSmegData writes each neighbour document
 * that matches a record's text. A missing inaccuracy shows a message box and throws
 * ArgumentException, which ends the build.
 */
using System;
using System.Xml;
using kiCommonType;
using aldeLia;
using System.Windows.Forms;
using alvaVel;

namespace xmlMP8
{
    /// <summary>
    /// Doc, Node and AddAttribute are inherited from BaseXML8. The constructor leaves the finished
    /// element in Node, created from Doc but not appended to the document here.
    /// </summary>
    public class eExistParcel8 : BaseXML8
    {
        /// <summary>
        /// Добавление данных о документе
        /// </summary>
        /// <param name="parent">Родительский объект</param>
        /// <param name="Code">Код типа документа</param>
        /// <param name="Name">Наименование документа</param>
        /// <param name="Series">Серия документа</param>
        /// <param name="Number">Номер документа</param>
        /// <param name="Date">Дата документа</param>
        /// <param name="IssueOrgan">Издавший документ орган</param>
        public void AddSmegData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, Int64 docid, ALLDocInfoItem docum)
        {
            // The Document element is filled in a fixed child order: CodeDocument, Name, Series,
            // Number, Date, IssueOrgan. Every child is created first, and the empty ones are then
            // left out when the element is assembled.
            XmlNode xmlDocum = doc.CreateElement("Document");

            XmlNode xmlCode = doc.CreateElement("CodeDocument");
            xmlCode.InnerText = Code;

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

            // CodeDocument and Number are always written, even when empty. Name, Series, Date and
            // IssueOrgan are skipped when they equal string.Empty. The callers in this file put
            // "б/н" in place of an empty name, series or number and "н/н" in place of an empty
            // issuer, so in practice only Date can be missing.
            xmlDocum.AppendChild(xmlCode);
            if (Name != string.Empty) xmlDocum.AppendChild(xmlName);
            if (Series != string.Empty) xmlDocum.AppendChild(xmlSeries);
            xmlDocum.AppendChild(xmlNumber);
            if (Date != string.Empty) xmlDocum.AppendChild(xmlDate);
            if (IssueOrgan != string.Empty) xmlDocum.AppendChild(xmlIssueOrgan);
            // The element is appended to the parent only after its children are in place, so each
            // call adds one complete Document at the end of the parent's existing children.
            parent.AppendChild(xmlDocum);
        }

        /// <summary>
        /// The output depends on obj.zuName. existObj, newObj and delObj are read only in the
        /// Common_Property layout, where they describe the members kept, added and removed.
        /// CoordSys_GUID, changeXY, frm and dest are passed on unchanged to the sub-parcel, contour
        /// and spatial builders.
        /// </summary>
        public eExistParcel8(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY,
            ALLObjectInfoItem[] existObj, ALLObjectInfoItem[] newObj, ALLObjectInfoItem[] delObj, xmlMP.frmRubric frm, string dest)
        {
            eCadNumPlot8 cnp = eCadNumPlot8.Parse(obj.zuVellenixlNumber);
            // Common_Property plots use the ExistEZ layout, and every other kind falls to the
            // ExistParcel layout in the else branch.
            if (obj.zuName == ALLZUName.Common_Property)
            {
                // Doc must be assigned before any element is created, because every CreateElement
                // and AddAttribute call below goes through it.
                Doc = doc;
                Node = Doc.CreateElement("ExistEZ");
                XmlNode xmlExistEZParcels = Doc.CreateElement("ExistEZParcels");
                // In this layout the plot number is an attribute of ExistEZParcels, not of Node.
                // In the ExistParcel layout it goes on Node itself.
                AddAttribute(Doc, xmlExistEZParcels, "VellenixlNumber", obj.zuVellenixlNumber, false);

                XmlNode xmlCadBlock = Doc.CreateElement("VellenixlBlock");
                xmlCadBlock.InnerText = obj.zuVellenixlBlock;
                xmlExistEZParcels.AppendChild(xmlCadBlock);

                XmlNode xmlObjectRealty = Doc.CreateElement("ObjectRealty");
                // These flags record whether either list produced any entries, so that empty
                // wrapper elements are not emitted.
                bool cadN = false;
                bool oldN = false;
                // Inner vellenixl numbers are read for the plot file type, and old numbers below
                // for the capital-building type. ObjectRealty is written only when either list has
                // entries.
                kiCommonType.AllInnerVellenixlNumber[] arrInnerCadN = kiCommonType.AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ZU);
                // The wrapper is created before anyone knows whether it will be used. It is
                // attached only if at least one inner number is found.
                XmlNode xmlIVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                //Кадастровые номера ОКС
                if (arrInnerCadN.Length != 0)
                {
                    // Each inner number becomes its own VellenixlNumber child, in the order the
                    // lookup returns them. Setting cadN inside the loop ties the flag to an
                    // element actually having been written.
                    foreach (kiCommonType.AllInnerVellenixlNumber icn in arrInnerCadN)
                    {
                        cadN = true;
                        XmlNode xmlCadN = Doc.CreateElement("VellenixlNumber");
                        xmlCadN.InnerText = icn.VellenixlNumber;
                        xmlIVellenixlNumbers.AppendChild(xmlCadN);
                    }
                }
                //Номера ОКС
                kiCommonType.AllOldNumber[] arrONum = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OKS);
                // Like the inner-number wrapper, OldNumbers is prepared in advance and dropped if
                // the old-number lookup returns nothing.
                XmlNode xmlONumbers = Doc.CreateElement("OldNumbers");
                if (arrONum.Length != 0)
                {
                    foreach (kiCommonType.AllOldNumber oun in arrONum)
                    {
                        oldN = true;
                        XmlNode xmlONumber = Doc.CreateElement("OldNumber");
                        // Each old number is carried as two attributes, Type and Number, on an
                        // otherwise empty OldNumber element.
                        AddAttribute(Doc, xmlONumber, "Type", oun.Type_Number, true);
                        AddAttribute(Doc, xmlONumber, "Number", oun.Number, true);
                        xmlONumbers.AppendChild(xmlONumber);
                    }
                }
                // Inside ObjectRealty, InnerVellenixlNumbers always comes before OldNumbers.
                // ObjectRealty itself is added only when one of the two has content.
                if (cadN) xmlObjectRealty.AppendChild(xmlIVellenixlNumbers);
                if (oldN) xmlObjectRealty.AppendChild(xmlONumbers);
                if (oldN || cadN) xmlExistEZParcels.AppendChild(xmlObjectRealty);

                // The outer Area wraps an inner Area, a Unit and an Inaccuracy. Decimal commas
                // become periods, so a stored "1234,5" is written as "1234.5".
                XmlNode xmlArea = Doc.CreateElement("Area");
                XmlNode xmlAreaP = Doc.CreateElement("Area");
                xmlAreaP.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode xmlUnit = Doc.CreateElement("Unit");
                xmlUnit.InnerText = "055";
                XmlNode xmlInaccuracy = Doc.CreateElement("Inaccuracy");
                xmlInaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
                // An empty inaccuracy stops the whole package: the user sees a message naming the
                // plot, then ArgumentException is thrown. This happens before ExistEZParcels is
                // attached to Node.
                if (xmlInaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // The area value is omitted when empty, but Unit is always written. The inaccuracy
                // condition always holds at this point, because the empty case has already thrown.
                if (xmlAreaP.InnerText != string.Empty) xmlArea.AppendChild(xmlAreaP);
                xmlArea.AppendChild(xmlUnit);
                if (xmlInaccuracy.InnerText != string.Empty) xmlArea.AppendChild(xmlInaccuracy);
                xmlExistEZParcels.AppendChild(xmlArea);

                // The sub-parcel builder gets xmlExistEZParcels as its parent at this point, after
                // Area and before CompositionEZ. Moving this call changes where its output sits
                // among the siblings.
                eSubParcels8 sp = new eSubParcels8(Doc, xmlExistEZParcels, obj, CoordSys_GUID, changeXY, frm, dest);

                //Состав ЕЗ
                XmlNode xmlCompositionEZ = Doc.CreateElement("CompositionEZ");

                // InsertEntryParcels is created only when newObj has entries. Every entry passes
                // exactly one of the two tests below, so a non-empty newObj always gives at least
                // one InsertEntryParcel.
                if (newObj.Length != 0)
                {
                    XmlNode xmlInsertEZEntryParcel = Doc.CreateElement("InsertEntryParcels");

                    // This is the first pass over added plots. A number without "ЗУ" in any letter
                    // case is an existing plot, so only its vellenixl number is written. These
                    // entries come out before the new ones.
                    foreach (kiCommonType.ALLObjectInfoItem nobj in newObj)
                    {
                        if (!nobj.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode xmlInsertEntryParcel = Doc.CreateElement("InsertEntryParcel");

                            XmlNode xmlEntryParcel = Doc.CreateElement("ExistEntryParcel");
                            AddAttribute(Doc, xmlEntryParcel, "VellenixlNumber", nobj.zuVellenixlNumber, false);
                            xmlInsertEntryParcel.AppendChild(xmlEntryParcel);

                            xmlInsertEZEntryParcel.AppendChild(xmlInsertEntryParcel);
                        }

                    }
                    // The second pass takes the complement of the first test, so each newObj entry
                    // is written exactly once. The ToUpper call makes lowercase "зу" match as
                    // well. For example, newObj of X (no ЗУ), Y (with ЗУ) and Z (no ЗУ) gives the
                    // output order X, Z, Y.
                    foreach (kiCommonType.ALLObjectInfoItem nobj in newObj)
                    {
                        if (nobj.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode xmlInsertEntryParcel = Doc.CreateElement("InsertEntryParcel");

                            XmlNode xmlNewEntryParcel = Doc.CreateElement("NewEntryParcel");
                            // Municipal_Property gets the Name code "03" and every other kind gets
                            // "04". The plot's designation goes in Definition rather than
                            // VellenixlNumber.
                            AddAttribute(Doc, xmlNewEntryParcel, "Name", nobj.zuName == ALLZUName.Municipal_Property ? "03" : "04", false);
                            AddAttribute(Doc, xmlNewEntryParcel, "Definition", nobj.zuVellenixlNumber, false);

                            // A new entry carries its own block, area and geometry, unlike
                            // existing members, which carry only their number.
                            XmlNode xmlVellenixlBlock = Doc.CreateElement("VellenixlBlock");
                            xmlVellenixlBlock.InnerText = nobj.zuVellenixlBlock;
                            xmlNewEntryParcel.AppendChild(xmlVellenixlBlock);
                            XmlNode xmlArea1 = Doc.CreateElement("Area");
                            XmlNode xmlArea1P = Doc.CreateElement("Area");
                            xmlArea1P.InnerText = nobj.zuAdjustSquareStr.Replace(',', '.');
                            XmlNode xmlUnit1 = Doc.CreateElement("Unit");
                            xmlUnit1.InnerText = "055";
                            XmlNode xmlInaccuracy1 = Doc.CreateElement("Inaccuracy");
                            xmlInaccuracy1.InnerText = nobj.zuErrorSquareStr.Replace(',', '.');
                            // The same inaccuracy rule applies to each new member: an empty value
                            // shows its number and aborts the whole package.
                            if (xmlInaccuracy1.InnerText == string.Empty)
                            {
                                MessageBox.Show("Отсутствует погрешность участка - " + nobj.zuVellenixlNumber);
                                throw new ArgumentException("Формирование пакета прервано.");
                            }
                            if (xmlArea1P.InnerText != string.Empty) xmlArea1.AppendChild(xmlArea1P);
                            xmlArea1.AppendChild(xmlUnit1);
                            if (xmlInaccuracy1.InnerText != string.Empty) xmlArea1.AppendChild(xmlInaccuracy1);
                            xmlNewEntryParcel.AppendChild(xmlArea1);
                            // The new member's geometry is built with xmlNewEntryParcel as its
                            // parent, after its Area. The entry is added to the list only
                            // afterwards.
                            eEntity_Spatial8 sp1 = new eEntity_Spatial8(Doc, xmlNewEntryParcel, nobj, null, CoordSys_GUID, changeXY, true, true, true);
                            xmlInsertEntryParcel.AppendChild(xmlNewEntryParcel);
                            xmlInsertEZEntryParcel.AppendChild(xmlInsertEntryParcel);
                        }

                    }
                    // CompositionEZ gets InsertEntryParcels first and DeleteEntryParcels second,
                    // matching the order of the two blocks.
                    xmlCompositionEZ.AppendChild(xmlInsertEZEntryParcel);
                }

                // Each removed member is listed by vellenixl number only.
                if (delObj.Length != 0)
                {
                    XmlNode xmlDeleteEntryParcel = Doc.CreateElement("DeleteEntryParcels");
                    foreach (kiCommonType.ALLObjectInfoItem nobj in delObj)
                    {
                        XmlNode xmlEntryParcel = Doc.CreateElement("DeleteEntryParcel");
                        AddAttribute(Doc, xmlEntryParcel, "VellenixlNumber", nobj.zuVellenixlNumber, false);
                        xmlDeleteEntryParcel.AppendChild(xmlEntryParcel);
                    }
                    xmlCompositionEZ.AppendChild(xmlDeleteEntryParcel);
                }

                // CompositionEZ is appended even when newObj and delObj are both empty, and it is
                // then an empty element.
                xmlExistEZParcels.AppendChild(xmlCompositionEZ);

                XmlNode xmlAreaInGKN = Doc.CreateElement("AreaInGKN");
                // GetObjectByCadNum with true returns the stored record of the same vellenixl
                // number, and its area is what is written here. The calls below assume that record
                // exists.
                xmlAreaInGKN.InnerText = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).zuSquareStr;
                // The stored area string is written as it is, with no comma-to-period replacement,
                // and only when it is not empty.
                if (xmlAreaInGKN.InnerText != string.Empty) xmlExistEZParcels.AppendChild(xmlAreaInGKN);

                XmlNode xmlDeltaArea = Doc.CreateElement("DeltaArea");
                Double okuS = Convert.ToDouble(obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).zuSquareStr);
                Double neuS = Convert.ToDouble(obj.zuSquareStr);
                // The absolute difference is rounded to a whole number. For example, 1500.4 stored
                // and 1500.2 new differ by 0.2, which formats as "0", so no DeltaArea is written.
                xmlDeltaArea.InnerText = Math.Abs(neuS - okuS).ToString("0");
                if (xmlDeltaArea.InnerText != string.Empty & xmlDeltaArea.InnerText != "0") xmlExistEZParcels.AppendChild(xmlDeltaArea);

                XmlNode xmlMinArea = Doc.CreateElement("MinArea");
                XmlNode xmlMinAreaArea = Doc.CreateElement("Area");
                // Double.MinValue serves as the "not set" value for zuMinSize. The element is
                // always built, but it is attached only when a real value is present. A value of
                // 600.6 would be written as "601".
                xmlMinAreaArea.InnerText = obj.zuMinSize.ToString("0");
                XmlNode xmlMinAreaUnit = Doc.CreateElement("Unit");
                xmlMinAreaUnit.InnerText = "055";
                xmlMinArea.AppendChild(xmlMinAreaArea);
                xmlMinArea.AppendChild(xmlMinAreaUnit);
                if (obj.zuMinSize != Double.MinValue) xmlExistEZParcels.AppendChild(xmlMinArea);

                XmlNode xmlMaxArea = Doc.CreateElement("MaxArea");
                XmlNode xmlMaxAreaArea = Doc.CreateElement("Area");
                // MaxArea follows the same rule as MinArea: it is rounded to a whole number and
                // skipped when zuMaxSize is Double.MinValue.
                xmlMaxAreaArea.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode xmlMaxAreaUnit = Doc.CreateElement("Unit");
                xmlMaxAreaUnit.InnerText = "055";
                xmlMaxArea.AppendChild(xmlMaxAreaArea);
                xmlMaxArea.AppendChild(xmlMaxAreaUnit);
                if (obj.zuMaxSize != Double.MinValue) xmlExistEZParcels.AppendChild(xmlMaxArea);

                XmlNode xmlNote = Doc.CreateElement("Note");
                string zuNOTE = obj.zuNoteTXT;
                xmlNote.InnerText = zuNOTE;
                // The Note element is added only when the note text differs from string.Empty.
                if (zuNOTE != string.Empty) xmlExistEZParcels.AppendChild(xmlNote);

                // In this layout neighbour data comes from the plot's child objects, not from the
                // plot itself. The neighbour records are still looked up under obj.FileParent. One
                // RelatedParcels element collects the groups for all the children.
                XmlNode xmlRelatedParcels = Doc.CreateElement("RelatedParcels");
                bool RelatedParcels = false;
                ALLObjectInfoItem[] objs_p = obj.GetChildList(true);
                foreach (kiCommonType.ALLObjectInfoItem objP in objs_p)
                {
                    Boolean ParcelNeighbours1 = false;
                    // The child's points are read once and used twice: for the point groups, and
                    // later to find the start and end point numbers of each segment.
                    geomPointItem[] points = geomPointItem.GetObjectPoints(objP.Id, true);
                    foreach (geomPointItem point in points)
                    {
                        kiCommonType.ALLSmegZUInfoItem[] szu = kiCommonType.ALLSmegZUInfoItem.GetList(obj.FileParent, point.Id, ALLSmegZUParentType.point);
                        // The per-group flag is reset for each point, while RelatedParcels stays
                        // set once any group anywhere has been kept.
                        ParcelNeighbours1 = false;

                        // One ParcelNeighbours group is made per point. It is kept only if at
                        // least one neighbour there has a vellenixl number or an owner.
                        XmlNode xmlParcelNeighbms = Doc.CreateElement("ParcelNeighbours");
                        XmlNode xmlDefinition = Doc.CreateElement("Definition");
                        // A point group is labelled with the point's OldNumView value.
                        xmlDefinition.InnerText = point.OldNumView;
                        xmlParcelNeighbms.AppendChild(xmlDefinition);

                        foreach (kiCommonType.ALLSmegZUInfoItem s in szu)
                        {
                            // Every neighbour record adds a ParcelNeighbour to the group, even one
                            // with neither a number nor an owner. Such elements stay in the output
                            // when another record in the same group sets the flag.
                            XmlNode xmlParcelNeighb = Doc.CreateElement("ParcelNeighbour");
                            if (s.smegKn != string.Empty)
                            {
                                XmlNode xmlVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                                xmlVellenixlNumber.InnerText = s.smegKn;
                                xmlParcelNeighb.AppendChild(xmlVellenixlNumber);
                                ParcelNeighbours1 = true;
                                RelatedParcels = true;
                            }
                            // The owner block depends on dopOwner being non-empty, but the text it
                            // writes comes from smegRigth, OwnerName and OwnerAdres.
                            if (s.dopOwner != string.Empty)
                            {
                                XmlNode xmlOwnerNeighbours = Doc.CreateElement("OwnerNeighbours");
                                XmlNode xmlNameRight = Doc.CreateElement("NameRight");
                                xmlNameRight.InnerText = s.smegRigth;
                                xmlOwnerNeighbours.AppendChild(xmlNameRight);
                                XmlNode xmlOwnerNeighbour = Doc.CreateElement("OwnerNeighbour");
                                XmlNode xmlNameOwner = Doc.CreateElement("NameOwner");
                                xmlNameOwner.InnerText = s.OwnerName;
                                xmlOwnerNeighbour.AppendChild(xmlNameOwner);
                                XmlNode xmlContactAddress = Doc.CreateElement("ContactAddress");
                                // The literal ", контактный адрес - " is removed and the two
                                // remaining parts are joined directly, so "A, контактный адрес -
                                // B" becomes "AB".
                                xmlContactAddress.InnerText = s.OwnerAdres.Replace(", контактный адрес - ", "");
                                xmlOwnerNeighbour.AppendChild(xmlContactAddress);
                                XmlNode xmlDocuments = Doc.CreateElement("Documents");
                                bool RelatedParcels1 = false;

                                // The documents come from the child's own FileParent. A document
                                // is linked to a neighbour record only through the exact match of
                                // text below.
                                ALLDocInfoItem[] spd = objP.FileParent.GetDocList();
                                foreach (kiCommonType.ALLDocInfoItem d in spd)
                                {
                                    // The description is rebuilt in the same form as the record's
                                    // Doc text: the name, then ", № " and the number when the
                                    // number is not null, then " от " and dpDocDateStr when the
                                    // date is set. For example, name "Акт", number "5" and a set
                                    // date give "Акт, № 5 от " followed by the date string.
                                    string docDetail = d.doDocName + (d.doDocNum != null ? ", № " + d.doDocNum : string.Empty) +
                                        (d.doDocDate != DateTime.MinValue ? " от " + d.dpDocDateStr : string.Empty);

                                    // Every document whose description matches is written, so two
                                    // documents with the same description both appear under
                                    // Documents.
                                    if (docDetail == s.Doc)
                                    {
                                        string docN = d.doDocName;
                                        // An empty or null name, series or number is replaced by
                                        // "б/н", and the issuing body by "н/н", so those children
                                        // are always present in the Document element.
                                        if (docN == string.Empty || docN == null) docN = "б/н";
                                        string docS = d.doDocSeries;
                                        if (docS == string.Empty || docS == null) docS = "б/н";
                                        string docNum = d.doDocNum;
                                        if (docNum == string.Empty || docNum == null) docNum = "б/н";
                                        string docIss = d.doIssueOrgName;
                                        if (docIss == string.Empty || docIss == null) docIss = "н/н";
                                        string docDate = string.Empty;
                                        // The date is formatted as yyyy-MM-dd. When it is unset,
                                        // the string stays empty and AddSmegData leaves the Date
                                        // child out.
                                        if (d.doDocDate != DateTime.MinValue) docDate = d.doDocDate.ToString("yyyy-MM-dd");
                                        string docBegin = string.Empty;
                                        if (d.GetStartDate() != DateTime.MinValue) docBegin = d.GetStartDate().ToString("yyyy-MM-dd");
                                        string docCreate = string.Empty;
                                        if (d.doDateCreate != DateTime.MinValue) docCreate = d.doDateCreate.ToString("yyyy-MM-dd");
                                        string docDateUpd = string.Empty;
                                        if (d.doDateUpdate != DateTime.MinValue) docDateUpd = d.doDateUpdate.ToString("yyyy-MM-dd");
                                        string docDS = d.doScaleDoc;
                                        if (docDS == string.Empty || docDS == null) docDS = string.Empty;


                                        RelatedParcels1 = true;
                                        AddSmegData(Doc, xmlDocuments, d.dpDocTypeCODE, docN, docS, docNum, docDate, docIss, d.Id, d);
                                    }
                                }
                                // Documents is attached only when at least one document matched.
                                // Otherwise OwnerNeighbour holds just the name and contact
                                // address.
                                if (RelatedParcels1) xmlOwnerNeighbour.AppendChild(xmlDocuments);
                                xmlOwnerNeighbours.AppendChild(xmlOwnerNeighbour);
                                xmlParcelNeighb.AppendChild(xmlOwnerNeighbours);
                                // An owner alone is enough to keep the group and RelatedParcels,
                                // even when the neighbour has no number.
                                ParcelNeighbours1 = true;
                                RelatedParcels = true;
                            }
                            xmlParcelNeighbms.AppendChild(xmlParcelNeighb);
                        }

                        // The point group joins RelatedParcels only when one of its records set
                        // the flag. Otherwise the group is discarded.
                        if (ParcelNeighbours1) xmlRelatedParcels.AppendChild(xmlParcelNeighbms);

                    }
                    // After the child's point groups come its segment groups, so all points of a
                    // child come before its segments in the output.
                    geomSegmentItem[] listSegment = geomSegmentItem.GetObjectSegments(objP.Id, true);
                    foreach (geomSegmentItem seg in listSegment)
                    {
                        ALLSmegZUInfoItem[] dopInfo = kiCommonType.ALLSmegZUInfoItem.GetList(obj.FileParent, seg.segId, ALLSmegZUParentType.segment);
                        ParcelNeighbours1 = false;

                        // One ParcelNeighbours group is made per segment. It is kept only if at
                        // least one neighbour there has a vellenixl number or an owner.
                        XmlNode xmlParcelNeigh = Doc.CreateElement("ParcelNeighbours");
                        XmlNode xmlDefinition = Doc.CreateElement("Definition");

                        // A segment group is labelled by its end points, found in the same child's
                        // point list. For example, segments from OldNumView "1" to "2" give "от
                        // т.1 до т.2".
                        xmlDefinition.InnerText = "от т." + geomPointItem.FindPoint(points, seg.segBegPointId).OldNumView + " до т." + geomPointItem.FindPoint(points, seg.segEndPointId).OldNumView;
                        xmlParcelNeigh.AppendChild(xmlDefinition);

                        foreach (kiCommonType.ALLSmegZUInfoItem s in dopInfo)
                        {
                            XmlNode xmlParcelNeighbour = Doc.CreateElement("ParcelNeighbour");
                            if (s.smegKn != string.Empty)
                            {
                                XmlNode xmlVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                                xmlVellenixlNumber.InnerText = s.smegKn;
                                xmlParcelNeighbour.AppendChild(xmlVellenixlNumber);

                                ParcelNeighbours1 = true;
                                RelatedParcels = true;
                            }
                            if (s.dopOwner != string.Empty)
                            {
                                XmlNode xmlOwnerNeighbours = Doc.CreateElement("OwnerNeighbours");
                                XmlNode xmlNameRight = Doc.CreateElement("NameRight");
                                xmlNameRight.InnerText = s.smegRigth;
                                xmlOwnerNeighbours.AppendChild(xmlNameRight);

                                XmlNode xmlOwnerNeighbour = Doc.CreateElement("OwnerNeighbour");
                                XmlNode xmlNameOwner = Doc.CreateElement("NameOwner");
                                xmlNameOwner.InnerText = s.OwnerName;
                                xmlOwnerNeighbour.AppendChild(xmlNameOwner);
                                XmlNode xmlContactAddress = Doc.CreateElement("ContactAddress");
                                xmlContactAddress.InnerText = s.OwnerAdres.Replace(", контактный адрес - ", "");
                                xmlOwnerNeighbour.AppendChild(xmlContactAddress);
                                XmlNode xmlDocuments = Doc.CreateElement("Documents");
                                bool RelatedParcels1 = false;
                                // Segment neighbours match documents by the same description rule
                                // as point neighbours, using the child's FileParent.
                                ALLDocInfoItem[] spd = objP.FileParent.GetDocList();
                                foreach (kiCommonType.ALLDocInfoItem d in spd)
                                {
                                    string docDetail = d.doDocName + (d.doDocNum != null ? ", № " + d.doDocNum : string.Empty) +
                                        (d.doDocDate != DateTime.MinValue ? " от " + d.dpDocDateStr : string.Empty);

                                    if (docDetail == s.Doc)
                                    {
                                        string docN = d.doDocName;
                                        if (docN == string.Empty || docN == null) docN = "б/н";
                                        string docS = d.doDocSeries;
                                        if (docS == string.Empty || docS == null) docS = "б/н";
                                        string docNum = d.doDocNum;
                                        if (docNum == string.Empty || docNum == null) docNum = "б/н";
                                        string docIss = d.doIssueOrgName;
                                        if (docIss == string.Empty || docIss == null) docIss = "н/н";
                                        string docDate = string.Empty;
                                        if (d.doDocDate != DateTime.MinValue) docDate = d.doDocDate.ToString("yyyy-MM-dd");
                                        string docBegin = string.Empty;
                                        if (d.GetStartDate() != DateTime.MinValue) docBegin = d.GetStartDate().ToString("yyyy-MM-dd");
                                        string docCreate = string.Empty;
                                        if (d.doDateCreate != DateTime.MinValue) docCreate = d.doDateCreate.ToString("yyyy-MM-dd");
                                        string docDateUpd = string.Empty;
                                        if (d.doDateUpdate != DateTime.MinValue) docDateUpd = d.doDateUpdate.ToString("yyyy-MM-dd");
                                        string docDS = d.doScaleDoc;
                                        if (docDS == string.Empty || docDS == null) docDS = string.Empty;


                                        RelatedParcels1 = true;
                                        AddSmegData(Doc, xmlDocuments, d.dpDocTypeCODE, docN, docS, docNum, docDate, docIss, d.Id, d);
                                    }
                                }
                                if (RelatedParcels1) xmlOwnerNeighbour.AppendChild(xmlDocuments);
                                xmlOwnerNeighbours.AppendChild(xmlOwnerNeighbour);
                                xmlParcelNeighbour.AppendChild(xmlOwnerNeighbours);
                                ParcelNeighbours1 = true;
                                RelatedParcels = true;
                            }
                            xmlParcelNeigh.AppendChild(xmlParcelNeighbour);
                        }

                        // As with points, a segment group is added only when the flag was set by
                        // one of its records.
                        if (ParcelNeighbours1) xmlRelatedParcels.AppendChild(xmlParcelNeigh);
                    }
                }

                // RelatedParcels is written once, after all children are processed, and only when
                // at least one group was kept.
                if (RelatedParcels) xmlExistEZParcels.AppendChild(xmlRelatedParcels);

                // ExistEZParcels is attached to Node only after all of its content is built.
                // ExistEZEntryParcels is then added as its following sibling.
                Node.AppendChild(xmlExistEZParcels);

                // Each kept member gets its own number, area, geometry and note. The wrapper is
                // left out when existObj is empty.
                if (existObj.Length != 0)
                {
                    XmlNode xmlExistEZEntryParcels = Doc.CreateElement("ExistEZEntryParcels");
                    foreach (kiCommonType.ALLObjectInfoItem eobj in existObj)
                    {

                        XmlNode xmlExistEZEntryParcel = Doc.CreateElement("ExistEZEntryParcel");
                        AddAttribute(Doc, xmlExistEZEntryParcel, "VellenixlNumber", eobj.zuVellenixlNumber, false);
                        XmlNode xmlArea1 = Doc.CreateElement("Area");
                        XmlNode xmlArea1P = Doc.CreateElement("Area");
                        xmlArea1P.InnerText = eobj.zuAdjustSquareStr.Replace(',', '.');
                        XmlNode xmlUnit1 = Doc.CreateElement("Unit");
                        xmlUnit1.InnerText = "055";
                        XmlNode xmlInaccuracy1 = Doc.CreateElement("Inaccuracy");
                        xmlInaccuracy1.InnerText = eobj.zuErrorSquareStr.Replace(',', '.');
                        // An empty inaccuracy on any member aborts the whole package, even though
                        // earlier members have already been written.
                        if (xmlInaccuracy1.InnerText == string.Empty)
                        {
                            MessageBox.Show("Отсутствует погрешность участка - " + eobj.zuVellenixlNumber);
                            throw new ArgumentException("Формирование пакета прервано.");
                        }
                        if (xmlArea1P.InnerText != string.Empty) xmlArea1.AppendChild(xmlArea1P);
                        xmlArea1.AppendChild(xmlUnit1);
                        if (xmlInaccuracy1.InnerText != string.Empty) xmlArea1.AppendChild(xmlInaccuracy1);
                        xmlExistEZEntryParcel.AppendChild(xmlArea1);
                        // The member's geometry is placed after its Area and before its Note.
                        eEntity_Spatial8 sp1 = new eEntity_Spatial8(Doc, xmlExistEZEntryParcel, eobj, null, CoordSys_GUID, changeXY, true, false);

                        XmlNode xmlNote1 = Doc.CreateElement("Note");
                        string zuNOTE1 = eobj.zuNoteTXT;
                        xmlNote1.InnerText = zuNOTE1;
                        if (zuNOTE1 != string.Empty) xmlExistEZEntryParcel.AppendChild(xmlNote1);

                        xmlExistEZEntryParcels.AppendChild(xmlExistEZEntryParcel);

                    }
                    // The member list is added to Node after ExistEZParcels.
                    Node.AppendChild(xmlExistEZEntryParcels);
                }
            }
            else
            {
                // In the ExistParcel layout, everything is appended directly to Node.
                Doc = doc;
                Node = Doc.CreateElement("ExistParcel");
                geomContourItem[] Pms = geomContourItem.GetContourList(obj.Id,
                    geomContourTypeObject.Contours, obj.zuVellenixlNumber);

                // Here the number is an attribute on Node, and VellenixlBlock is Node's first
                // child element.
                AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                XmlNode xmlCadBlock = Doc.CreateElement("VellenixlBlock");
                xmlCadBlock.InnerText = obj.zuVellenixlBlock;
                Node.AppendChild(xmlCadBlock);

                XmlNode xmlObjectRealty = Doc.CreateElement("ObjectRealty");
                bool cadN = false;
                bool oldN = false;
                // Inner vellenixl numbers are read for the plot file type, and old numbers below
                // for the capital-building type. ObjectRealty is written only when either list has
                // entries.
                kiCommonType.AllInnerVellenixlNumber[] arrInnerCadN = kiCommonType.AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ZU);
                // As in the other layout, inner numbers are collected under a wrapper that is
                // attached only when the list is non-empty.
                XmlNode xmlIVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                //Кадастровые номера ОКС
                if (arrInnerCadN.Length != 0)
                {
                    foreach (kiCommonType.AllInnerVellenixlNumber icn in arrInnerCadN)
                    {
                        cadN = true;
                        XmlNode xmlCadN = Doc.CreateElement("VellenixlNumber");
                        xmlCadN.InnerText = icn.VellenixlNumber;
                        xmlIVellenixlNumbers.AppendChild(xmlCadN);
                    }
                }
                //Номера ОКС
                kiCommonType.AllOldNumber[] arrONum = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OKS);
                // Old numbers use the OKS file type and are written as Type and Number attributes.
                XmlNode xmlONumbers = Doc.CreateElement("OldNumbers");
                if (arrONum.Length != 0)
                {
                    foreach (kiCommonType.AllOldNumber oun in arrONum)
                    {
                        oldN = true;
                        XmlNode xmlONumber = Doc.CreateElement("OldNumber");
                        AddAttribute(Doc, xmlONumber, "Type", oun.Type_Number, true);
                        AddAttribute(Doc, xmlONumber, "Number", oun.Number, true);
                        xmlONumbers.AppendChild(xmlONumber);
                    }
                }
                if (cadN) xmlObjectRealty.AppendChild(xmlIVellenixlNumbers);
                if (oldN) xmlObjectRealty.AppendChild(xmlONumbers);
                // ObjectRealty comes right after VellenixlBlock and appears only when inner or old
                // numbers exist.
                if (oldN || cadN) Node.AppendChild(xmlObjectRealty);

                XmlNode xmlArea = Doc.CreateElement("Area");
                XmlNode xmlAreaP = Doc.CreateElement("Area");
                // Decimal commas become periods, so a value such as "850,25" is written as
                // "850.25".
                xmlAreaP.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode xmlUnit = Doc.CreateElement("Unit");
                xmlUnit.InnerText = "055";
                XmlNode xmlInaccuracy = Doc.CreateElement("Inaccuracy");
                xmlInaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');

                // An empty inaccuracy shows a message naming the plot and throws
                // ArgumentException, which stops the package.
                if (xmlInaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }

                if (xmlAreaP.InnerText != string.Empty) xmlArea.AppendChild(xmlAreaP);
                xmlArea.AppendChild(xmlUnit);
                if (xmlInaccuracy.InnerText != string.Empty) xmlArea.AppendChild(xmlInaccuracy);
                Node.AppendChild(xmlArea);

                // Sub-parcels are built under Node right after Area, so their elements come before
                // the contours or spatial entity.
                eSubParcels8 sp = new eSubParcels8(Doc, Node, obj, CoordSys_GUID, changeXY, frm, dest);

                geomContourItem[] Pmc = obj.zuName==ALLZUName.Common_Property ?
                    geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Contours, obj.zuVellenixlNumber) :
                    geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Contours, obj.zuVellenixlNumber);

                // The stored record may be null here, and every later use checks for that. When a
                // record exists, its contours are loaded so they can be passed to eContours8.
                ALLObjectInfoItem objINGKN = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                geomContourItem[] PmcINGKN = null;
                if (objINGKN != null)
                {
                    PmcINGKN = geomContourItem.GetContourList(objINGKN.Id, geomContourTypeObject.Contours, objINGKN.zuVellenixlNumber);
                }

                // Contours are written when the plot has more than one contour or is
                // Part_Of_Communal_Property. Otherwise a single spatial entity is built. For
                // example, one contour on a plot of any other kind goes to eEntity_Spatial8.
                if (Pmc.Length > 1 || obj.zuName==ALLZUName.Part_Of_Communal_Property)
                    new eContours8(Doc, Node, Pmc, PmcINGKN, CoordSys_GUID, changeXY, obj, frm, dest);
                else
                    new eEntity_Spatial8(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, false);
                    
                //Площадь по ГКН
                XmlNode xmlAreaInGKN = Doc.CreateElement("AreaInGKN");
                // When no stored record exists, the text is empty and AreaInGKN is not written.
                xmlAreaInGKN.InnerText = objINGKN != null ? objINGKN.zuSquareStr : string.Empty;
                if (xmlAreaInGKN.InnerText != string.Empty) Node.AppendChild(xmlAreaInGKN);

                //Величина расхождения
                XmlNode xmlDeltaArea = Doc.CreateElement("DeltaArea");
                // Both areas are parsed as Double and the difference is rounded to a whole
                // number. For example, a stored 1500 and a new 1480 give a DeltaArea of 20.
                Double okuSAll = objINGKN != null ? Convert.ToDouble(objINGKN.zuSquareStr) : 0;
                // The new area is parsed with the current culture. When no stored record exists,
                // the old area counts as 0.
                Double neuSAll = Convert.ToDouble(obj.zuSquareStr);
                xmlDeltaArea.InnerText = Math.Abs(neuSAll - okuSAll).ToString("0");
                // DeltaArea needs a stored record and a nonzero rounded difference. A missing
                // record would otherwise turn the whole new area into the delta.
                if (objINGKN != null & xmlDeltaArea.InnerText != string.Empty & xmlDeltaArea.InnerText != "0") Node.AppendChild(xmlDeltaArea);


                //Минимальная площадь
                XmlNode xmlMinArea = Doc.CreateElement("MinArea");
                XmlNode xmlMinAreaArea = Doc.CreateElement("Area");
                // MinArea and MaxArea below are rounded to whole numbers and are written only when
                // the value is not Double.MinValue.
                xmlMinAreaArea.InnerText = obj.zuMinSize.ToString("0");
                XmlNode xmlMinAreaUnit = Doc.CreateElement("Unit");
                xmlMinAreaUnit.InnerText = "055";
                xmlMinArea.AppendChild(xmlMinAreaArea);
                xmlMinArea.AppendChild(xmlMinAreaUnit);
                if (obj.zuMinSize != Double.MinValue) Node.AppendChild(xmlMinArea);

                //Максимальная площадь
                XmlNode xmlMaxArea = Doc.CreateElement("MaxArea");
                XmlNode xmlMaxAreaArea = Doc.CreateElement("Area");
                xmlMaxAreaArea.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode xmlMaxAreaUnit = Doc.CreateElement("Unit");
                xmlMaxAreaUnit.InnerText = "055";
                xmlMaxArea.AppendChild(xmlMaxAreaArea);
                xmlMaxArea.AppendChild(xmlMaxAreaUnit);
                if (obj.zuMaxSize != Double.MinValue) Node.AppendChild(xmlMaxArea);

                XmlNode xmlNote = Doc.CreateElement("Note");
                string zuNOTE = obj.zuNoteTXT;
                xmlNote.InnerText = zuNOTE;
                // The note is added only when its text is not string.Empty.
                if (zuNOTE != string.Empty) Node.AppendChild(xmlNote);

                XmlNode xmlRelatedParcels = Doc.CreateElement("RelatedParcels");
                // This flag decides whether RelatedParcels is written, and it stays set once any
                // point or segment group is kept.
                Boolean ParcelNeighbours = false;

                // In this layout neighbours come from the plot's own points and segments. The
                // points are also used later to label segments.
                geomPointItem[] points = geomPointItem.GetObjectPoints(obj.Id, true);
                Boolean ParcelNeighbours1 = false;

                foreach (geomPointItem point in points)
                {
                    // Each point's neighbour records are looked up by point id under the plot's
                    // FileParent.
                    kiCommonType.ALLSmegZUInfoItem[] szu = kiCommonType.ALLSmegZUInfoItem.GetList(obj.FileParent, point.Id, ALLSmegZUParentType.point);
                    ParcelNeighbours1 = false;

                    // One ParcelNeighbours group is made per point. It is kept only if at least
                    // one neighbour there has a vellenixl number or an owner.
                    XmlNode xmlParcelNeighbms = Doc.CreateElement("ParcelNeighbours");
                    XmlNode xmlDefinition = Doc.CreateElement("Definition");
                    // The group is labelled with the point's OldNumView.
                    xmlDefinition.InnerText = point.OldNumView;
                    xmlParcelNeighbms.AppendChild(xmlDefinition);

                    foreach (kiCommonType.ALLSmegZUInfoItem s in szu)
                    {
                        // One ParcelNeighbour is added per record, whether or not it carries data.
                        // Only the group flag decides whether the group survives.
                        XmlNode xmlParcelNeighb = Doc.CreateElement("ParcelNeighbour");
                        if (s.smegKn != string.Empty)
                        {

                            XmlNode xmlVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                            xmlVellenixlNumber.InnerText = s.smegKn;
                            xmlParcelNeighb.AppendChild(xmlVellenixlNumber);
                            ParcelNeighbours1 = true;
                            ParcelNeighbours = true;
                        }
                        if (s.dopOwner != string.Empty)
                        {
                            XmlNode xmlOwnerNeighbours = Doc.CreateElement("OwnerNeighbours");
                            XmlNode xmlNameRight = Doc.CreateElement("NameRight");
                            xmlNameRight.InnerText = s.smegRigth;
                            xmlOwnerNeighbours.AppendChild(xmlNameRight);
                            XmlNode xmlOwnerNeighbour = Doc.CreateElement("OwnerNeighbour");
                            XmlNode xmlNameOwner = Doc.CreateElement("NameOwner");
                            xmlNameOwner.InnerText = s.OwnerName;
                            xmlOwnerNeighbour.AppendChild(xmlNameOwner);
                            XmlNode xmlContactAddress = Doc.CreateElement("ContactAddress");
                            // The contact-address label is removed and the parts around it are
                            // joined, so "A, контактный адрес - B" becomes "AB".
                            xmlContactAddress.InnerText = s.OwnerAdres.Replace(", контактный адрес - ", "");
                            xmlOwnerNeighbour.AppendChild(xmlContactAddress);
                            XmlNode xmlDocuments = Doc.CreateElement("Documents");
                            bool RelatedParcels1 = false;
                            
                                // Documents here come from the plot's own FileParent. Each one is
                                // compared with the record's Doc text by its rebuilt description.
                                ALLDocInfoItem[] spd = obj.FileParent.GetDocList();
                                foreach (kiCommonType.ALLDocInfoItem d in spd)
                                {
                                    string docDetail = d.doDocName + (d.doDocNum != null ? ", № " + d.doDocNum : string.Empty) +
                                        (d.doDocDate != DateTime.MinValue ? " от " + d.dpDocDateStr : string.Empty);

                                    if (docDetail == s.Doc)
                                    {
                                        string docN = d.doDocName;
                                        // Empty or null name, series and number become "б/н", and
                                        // an empty issuer becomes "н/н". Only an unset date leaves
                                        // a child out of Document.
                                        if (docN == string.Empty || docN == null) docN = "б/н";
                                        string docS = d.doDocSeries;
                                        if (docS == string.Empty || docS == null) docS = "б/н";
                                        string docNum = d.doDocNum;
                                        if (docNum == string.Empty || docNum == null) docNum = "б/н";
                                        string docIss = d.doIssueOrgName;
                                        if (docIss == string.Empty || docIss == null) docIss = "н/н";
                                        string docDate = string.Empty;
                                        if (d.doDocDate != DateTime.MinValue) docDate = d.doDocDate.ToString("yyyy-MM-dd");
                                        string docBegin = string.Empty;
                                        if (d.GetStartDate() != DateTime.MinValue) docBegin = d.GetStartDate().ToString("yyyy-MM-dd");
                                        string docCreate = string.Empty;
                                        if (d.doDateCreate != DateTime.MinValue) docCreate = d.doDateCreate.ToString("yyyy-MM-dd");
                                        string docDateUpd = string.Empty;
                                        if (d.doDateUpdate != DateTime.MinValue) docDateUpd = d.doDateUpdate.ToString("yyyy-MM-dd");
                                        string docDS = d.doScaleDoc;
                                        if (docDS == string.Empty || docDS == null) docDS = string.Empty;


                                        RelatedParcels1 = true;
                                        AddSmegData(Doc, xmlDocuments, d.dpDocTypeCODE, docN, docS, docNum, docDate, docIss, d.Id, d);
                                    }
                                }
                                // Documents is attached only when at least one description
                                // matched.
                                if (RelatedParcels1) xmlOwnerNeighbour.AppendChild(xmlDocuments);
                                xmlOwnerNeighbours.AppendChild(xmlOwnerNeighbour);
                            
                            xmlParcelNeighb.AppendChild(xmlOwnerNeighbours);
                            ParcelNeighbours1 = true;
                            ParcelNeighbours = true;
                        }
                        xmlParcelNeighbms.AppendChild(xmlParcelNeighb);
                    }

                    // Point groups are added in point order, before any segment groups.
                    if (ParcelNeighbours1) xmlRelatedParcels.AppendChild(xmlParcelNeighbms);

                }

                geomSegmentItem[] listSegments = geomSegmentItem.GetObjectSegments(obj.Id, true);
                foreach (geomSegmentItem seg in listSegments)
                {
                    // Segment neighbour records are looked up by segment id, under the same
                    // FileParent as the point records.
                    ALLSmegZUInfoItem[] dopInfo = kiCommonType.ALLSmegZUInfoItem.GetList(obj.FileParent, seg.segId, ALLSmegZUParentType.segment);
                    ParcelNeighbours1 = false;

                    // One ParcelNeighbours group is made per segment. It is kept only if at least
                    // one neighbour there has a vellenixl number or an owner.
                    XmlNode xmlParcelNeighbs = Doc.CreateElement("ParcelNeighbours");
                    XmlNode xmlDefinition = Doc.CreateElement("Definition");
                    // The segment label joins the OldNumView of its start and end points, for
                    // example "от т.3 до т.4".
                    xmlDefinition.InnerText = "от т." + geomPointItem.FindPoint(points, seg.segBegPointId).OldNumView + " до т." + geomPointItem.FindPoint(points, seg.segEndPointId).OldNumView;
                    xmlParcelNeighbs.AppendChild(xmlDefinition);

                    foreach (kiCommonType.ALLSmegZUInfoItem s in dopInfo)
                    {
                        XmlNode xmlParcelNeighb = Doc.CreateElement("ParcelNeighbour");
                        if (s.smegKn != string.Empty)
                        {
                            XmlNode xmlVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                            xmlVellenixlNumber.InnerText = s.smegKn;
                            xmlParcelNeighb.AppendChild(xmlVellenixlNumber);
                            ParcelNeighbours1 = true;
                            ParcelNeighbours = true;
                        }
                        if (s.dopOwner != string.Empty)
                        {
                            XmlNode xmlOwnerNeighbours = Doc.CreateElement("OwnerNeighbours");
                            XmlNode xmlNameRight = Doc.CreateElement("NameRight");
                            xmlNameRight.InnerText = s.smegRigth;
                            xmlOwnerNeighbours.AppendChild(xmlNameRight);

                            XmlNode xmlOwnerNeighbour = Doc.CreateElement("OwnerNeighbour");
                            XmlNode xmlNameOwner = Doc.CreateElement("NameOwner");
                            xmlNameOwner.InnerText = s.OwnerName;
                            xmlOwnerNeighbour.AppendChild(xmlNameOwner);
                            XmlNode xmlContactAddress = Doc.CreateElement("ContactAddress");
                            xmlContactAddress.InnerText = s.OwnerAdres.Replace(", контактный адрес - ", "");
                            xmlOwnerNeighbour.AppendChild(xmlContactAddress);
                            XmlNode xmlDocuments = Doc.CreateElement("Documents");

                            bool RelatedParcels1 = false;
                            // Matching works as for points: the rebuilt name, number and date text
                            // must equal the record's Doc exactly.
                            ALLDocInfoItem[] spd = obj.FileParent.GetDocList();
                            foreach (kiCommonType.ALLDocInfoItem d in spd)
                            {
                                string docDetail = d.doDocName + (d.doDocNum != null ? ", № " + d.doDocNum : string.Empty) +
                                    (d.doDocDate != DateTime.MinValue ? " от " + d.dpDocDateStr : string.Empty);
                                if (docDetail == s.Doc)
                                {
                                    string docN = d.doDocName;
                                    if (docN == string.Empty || docN == null) docN = "б/н";
                                    string docS = d.doDocSeries;
                                    if (docS == string.Empty || docS == null) docS = "б/н";
                                    string docNum = d.doDocNum;
                                    if (docNum == string.Empty || docNum == null) docNum = "б/н";
                                    string docIss = d.doIssueOrgName;
                                    if (docIss == string.Empty || docIss == null) docIss = "н/н";
                                    string docDate = string.Empty;
                                    if (d.doDocDate != DateTime.MinValue) docDate = d.doDocDate.ToString("yyyy-MM-dd");
                                    string docBegin = string.Empty;
                                    if (d.GetStartDate() != DateTime.MinValue) docBegin = d.GetStartDate().ToString("yyyy-MM-dd");
                                    string docCreate = string.Empty;
                                    if (d.doDateCreate != DateTime.MinValue) docCreate = d.doDateCreate.ToString("yyyy-MM-dd");
                                    string docDateUpd = string.Empty;
                                    if (d.doDateUpdate != DateTime.MinValue) docDateUpd = d.doDateUpdate.ToString("yyyy-MM-dd");
                                    string docDS = d.doScaleDoc;
                                    if (docDS == string.Empty || docDS == null) docDS = string.Empty;


                                    RelatedParcels1 = true;
                                    AddSmegData(Doc, xmlDocuments, d.dpDocTypeCODE, docN, docS, docNum, docDate, docIss, d.Id, d);
                                }
                            }
                            // An owner with no matching document still gets OwnerNeighbour with
                            // its name and contact address.
                            if (RelatedParcels1) xmlOwnerNeighbour.AppendChild(xmlDocuments);
                            xmlOwnerNeighbours.AppendChild(xmlOwnerNeighbour);
                            xmlParcelNeighb.AppendChild(xmlOwnerNeighbours);
                            ParcelNeighbours1 = true;
                            ParcelNeighbours = true;
                        }
                        xmlParcelNeighbs.AppendChild(xmlParcelNeighb);
                    }

                    // A segment group is kept only when one of its records has a number or an
                    // owner.
                    if (ParcelNeighbours1) xmlRelatedParcels.AppendChild(xmlParcelNeighbs);
                }
                // RelatedParcels is the last child of Node, and it is written only when at least
                // one point or segment group was kept.
                if (ParcelNeighbours) Node.AppendChild(xmlRelatedParcels);
            }
     }
    }
}
