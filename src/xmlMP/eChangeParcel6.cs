/*
 * Turns one ALLObjectInfoItem into a ChangeParcel XML element inside the caller's XmlDocument. All
 * the work happens in the constructor, which fills the inherited Doc and Node and appends the
 * sections in a fixed order. Each section is first built as a detached element, with a flag or
 * child count to decide whether it is attached. Numbers, realty entries, contours and the note
 * come from queries on obj and obj.FileParent. Document details come from stored records, but a
 * Document is emitted only for entries the user ticked in frmRub.SelectListDoc, so that form state
 * is shared input for every documents section.
 */
using kiCommonType;
using System;
using System.Collections.Generic;
using System.Xml;
using alvaVel;

namespace xmlMP
{
    /// <summary>
    /// Doc, Node and the AddAttribute, AddNode and AddDocument helpers are used here without being
    /// declared, so they come from BaseXML6. The constructor leaves its whole result in those two
    /// fields.
    /// </summary>
    public class eChangeParcel6 : BaseXML6
    {
        /// <summary>
        /// Builds one ChangeParcel element for obj in this order: VellenixlBlock, source numbers,
        /// ObjectRealty, sub-parcels, deleted and transformed entries, contours and Note. Every
        /// optional section is left out when it would be empty. Documents are taken from the
        /// records that the user ticked in frmRub.
        /// </summary>
        public eChangeParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, frmRubric frmRub, string dest)
        {
            // Doc must be set first, because every CreateElement below goes through it; elements
            // created by another document could not be appended to Node.
            Doc = doc;
            Node = Doc.CreateElement("ChangeParcel");

            // Sets the number as an attribute of ChangeParcel itself, not as a child element.
            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

            // VellenixlBlock is always written, even when obj.zuVellenixlBlock is empty.
            XmlNode nodeZuVellenixlBlock = Doc.CreateElement("VellenixlBlock");
            nodeZuVellenixlBlock.InnerText = obj.zuVellenixlBlock;
            Node.AppendChild(nodeZuVellenixlBlock);

            // Collects entries from four separate queries on the same record; addPPZ records
            // whether any of them produced content, so the container can be dropped when all are
            // empty.
            XmlNode nodePPZ = Doc.CreateElement("ProvidingPassVellenixlNumbers");
            bool addPPZ = false;

            //Исходные номера ЗУ
            AllProvidingPassVellenixlNumber[] allPPZ1 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.Base);
            // A zero-length result adds nothing. Each of the four blocks raises addPPZ on its own,
            // so any one non-empty list is enough to keep the container.
            if (allPPZ1.Length != 0)
            {
                addPPZ = true;
                foreach (AllProvidingPassVellenixlNumber item in allPPZ1)
                {
                    AddNode(Doc, nodePPZ, "VellenixlNumber", item.Number, true);
                }
            }

            //Условные номера предшествующих ЗУ
            AllProvidingPassVellenixlNumber[] allPPZ2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.Definition);
            if (allPPZ2.Length != 0)
            {
                addPPZ = true;
                foreach (AllProvidingPassVellenixlNumber item in allPPZ2)
                {
                    AddNode(Doc, nodePPZ, "Definition", item.Number, true);
                }
            }

            //Существующих номеров ЗУ
            AllProvidingPassVellenixlNumber[] allPPZ3 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.Other);
            if (allPPZ3.Length != 0)
            {
                addPPZ = true;
                foreach (AllProvidingPassVellenixlNumber item in allPPZ3)
                {
                    AddNode(Doc, nodePPZ, "Other", item.Number, true);
                }
            }

            //Кадастровых номеров ЗУ, указанных в документах
            AllProvidingPassVellenixlNumber[] allPPZ4 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.DocNumber);
            if (allPPZ4.Length != 0)
            {
                XmlNode nodePD = Doc.CreateElement("Documents");
                bool addDocument = false;
                foreach (AllProvidingPassVellenixlNumber item in allPPZ4)
                {
                    // Entries whose document cannot be resolved in obj.FileParent are skipped
                    // without any output.
                    ALLDocInfoItem docInfo = ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);
                    if (docInfo != null)
                    {
                        // addPPZ is raised as soon as a document record resolves. This does not
                        // depend on whether any ticked form entry matches it in the loop below.
                        addPPZ = true;
                        string nazdoc = docInfo.doDocName;
                        // A missing name, series or number falls back to one fixed placeholder,
                        // and a missing issuing organisation to a different one; null and empty
                        // are treated alike.
                        if (nazdoc == string.Empty || nazdoc == null) nazdoc = "б/н";                        
                        string ser = docInfo.doDocSeries;
                        if (ser == string.Empty || ser == null) ser = "б/н";
                        string num = docInfo.doDocNum;
                        if (num == string.Empty || num == null) num = "б/н";                        
                        string nazorg = docInfo.doIssueOrgName;
                        if (nazorg == string.Empty || nazorg == null) nazorg = "н/н";
                        string vid = string.Empty;
                        // DateTime.MinValue marks an unset date and gives an empty string. Any
                        // other date is written as four-digit year, two-digit month and two-digit
                        // day joined by hyphens, and the same rule is used for the start, creation
                        // and update dates.
                        if (docInfo.doDocDate != DateTime.MinValue) vid = docInfo.doDocDate.ToString("yyyy-MM-dd");
                        string dataVid = string.Empty;
                        if (docInfo.GetStartDate() != DateTime.MinValue) dataVid = docInfo.GetStartDate().ToString("yyyy-MM-dd");
                        string creatDate = string.Empty;
                        if (docInfo.doDateCreate != DateTime.MinValue) creatDate = docInfo.doDateCreate.ToString("yyyy-MM-dd");
                        string UpDate = string.Empty;
                        if (docInfo.doDateUpdate != DateTime.MinValue) UpDate = docInfo.doDateUpdate.ToString("yyyy-MM-dd");
                        string scale = docInfo.doScaleDoc;
                        // The only effect is that null becomes an empty string; a non-empty scale
                        // is passed through unchanged.
                        if (scale == string.Empty || scale == null) scale = string.Empty;
                        // The whole selection list is scanned for each DocNumber entry. A document
                        // referenced by two entries, or matched by two ticked entries, therefore
                        // yields one Document element per match.
                        foreach (usListDocMulti CheckDoc in frmRub.SelectListDoc)
                        {
                            // Selection entries with no attached document are passed over before
                            // their Id is read.
                            if (CheckDoc.Doc != null)
                            {
                                if (CheckDoc.SelectUse && CheckDoc.Doc.Id == docInfo.Id)
                                {
                                    addDocument = true;
                                    // Mixes the user's choices from the form (selected code, page
                                    // count, link and the Doc object) with the normalised fields
                                    // of the stored record.
                                    AddDocument(doc, nodePD, "Document", CheckDoc.SelectItem.Code, nazdoc, ser, num, vid, dataVid, nazorg, "558403170000", CheckDoc.SelectCountPages.ToString(), CheckDoc.SelectLink, dest, scale, creatDate, UpDate, CheckDoc.Doc.Id, CheckDoc.Doc);
                                }
                            }
                        }
                    }
                }
                // Documents is attached inside ProvidingPassVellenixlNumbers, after any
                // VellenixlNumber, Definition and Other entries. The element order therefore
                // follows the order of the four queries.
                if (addDocument) nodePPZ.AppendChild(nodePD);
            }
            // Added right after VellenixlBlock, so when present it is the second child of
            // ChangeParcel.
            if (addPPZ) Node.AppendChild(nodePPZ);


            // addIece and addIe track the two subsections separately, because each is attached on
            // its own and ObjectRealty depends on either.
            XmlNode nodeObjectRealty = Doc.CreateElement("ObjectRealty");
            bool addIece = false;
            bool addIe = false;
            //Кадастровых номеров ОКС, в пределах которых расположен ЗУ
            AllInnerVellenixlNumber[] najICN = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.Definition);
            // Both containers are created up front and attached only if filled, so empty
            // InnerVellenixlNumbers or OldNumbers never appear.
            XmlNode nodeIececNumbers = Doc.CreateElement("InnerVellenixlNumbers");
            if (najICN.Length != 0)
            {
                foreach (AllInnerVellenixlNumber item in najICN)
                {
                    addIece = true;
                    XmlNode nodeCN = Doc.CreateElement("VellenixlNumber");
                    nodeCN.InnerText = item.VellenixlNumber;
                    nodeIececNumbers.AppendChild(nodeCN);
                }
            }

            //Условные номера помещений, номера помещений в пределах ОКС, в котором расположен ЗУ
            AllOldNumber[] ASN2 = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Other);
            XmlNode nodeOldNumber = Doc.CreateElement("OldNumbers");
            if (ASN2.Length != 0)
            {
                foreach (AllOldNumber item in ASN2)
                {
                    addIe = true;
                    XmlNode nodeON = Doc.CreateElement("OldNumber");
                    // Each OldNumber carries its type and number as attributes rather than text.
                    AddAttribute(Doc, nodeON, "Type", item.Type_Number, true);
                    AddAttribute(Doc, nodeON, "Number", item.Number, true);
                    nodeOldNumber.AppendChild(nodeON);
                }
            }

            // InnerVellenixlNumbers always precedes OldNumbers inside ObjectRealty, and
            // ObjectRealty itself is written only if at least one of them has entries.
            if (addIece) nodeObjectRealty.AppendChild(nodeIececNumbers);
            if (addIe) nodeObjectRealty.AppendChild(nodeOldNumber);
            // Both flags are already computed, so the non-short-circuit | gives the same result as
            // ||.
            if (addIe | addIece) Node.AppendChild(nodeObjectRealty);


            // eSubParcels
            eSubParcels6 nodeeSubParcels = new eSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);


            // Deleted entries: children of the record found by this parcel's vellenixl number that
            // are absent, by vellenixl number, from this parcel's own children. For example, if
            // that record has children :1, :2, :3 and this parcel has :1 and :3, then only :2 is
            // written.
            if (obj.zuName == ALLZUName.Deleted)
            {
                // This parcel's children, compared below against the children of the record found
                // by number.
                ALLObjectInfoItem[] ul_child = obj.GetChildList(true);
                //DeletedParcels
                ALLObjectInfoItem UL_Del = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                // When no record with this vellenixl number is found, neither entry list is
                // written.
                if (UL_Del != null)
                {
                    ALLObjectInfoItem[] GL_Del_child = UL_Del.GetChildList(true);
                    // Holds only looked-up children with no namesake in ul_child. When every one
                    // of them is matched, the list stays empty and no DeleteEntryParcels element
                    // is created.
                    System.Collections.Generic.List<ALLObjectInfoItem> del_zu = new System.Collections.Generic.List<ALLObjectInfoItem>();
                    foreach (ALLObjectInfoItem gl_delchild in GL_Del_child)
                    {
                        bool hasull = false;
                        foreach (ALLObjectInfoItem ul_delchild in ul_child)
                        {
                            // The match uses plain string equality on vellenixl numbers, so case
                            // or whitespace differences count as different parcels.
                            if (gl_delchild.zuVellenixlNumber == ul_delchild.zuVellenixlNumber)
                                hasull = true;
                        }
                        if (!hasull)
                            del_zu.Add(gl_delchild);
                    }
                    if (del_zu.Count > 0)
                    {
                        XmlNode nodeDP = Doc.CreateElement("DeleteEntryParcels");
                        foreach (ALLObjectInfoItem item in del_zu)
                        {
                            XmlNode nodeCPI = Doc.CreateElement("DeleteEntryParcel");
                            AddAttribute(Doc, nodeCPI, "VellenixlNumber", item.zuVellenixlNumber, false);
                            nodeDP.AppendChild(nodeCPI);
                        }
                        Node.AppendChild(nodeDP);
                    }
                }
            }
            // Transformed entries work the other way round. A child of this parcel is listed
            // unless the looked-up record has a child with the same vellenixl number and an equal
            // zuSquare. For example, :1 at 500 against :1 at 480 is listed. This block needs both
            // lists of children, so it repeats the lookup of the block above.
            if (obj.zuName == ALLZUName.Deleted)
            {
                // Same inputs as the block above. The comparison runs in the other direction and
                // also checks zuSquare.
                ALLObjectInfoItem[] ul_child = obj.GetChildList(true);
                //TransformationParcels
                ALLObjectInfoItem UL_Del = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                if (UL_Del != null)
                {
                    ALLObjectInfoItem[] GL_Del_child = UL_Del.GetChildList(true);
                    System.Collections.Generic.List<ALLObjectInfoItem> del_zu = new System.Collections.Generic.List<ALLObjectInfoItem>();
                    foreach (ALLObjectInfoItem ul_delchild in ul_child)
                    {
                        bool hasull = false;
                        foreach (ALLObjectInfoItem gl_delchild in GL_Del_child)
                        {
                            // The numbers must match before the areas are compared. A child with
                            // no namesake among the looked-up children is always listed, whatever
                            // its area.
                            if (gl_delchild.zuVellenixlNumber == ul_delchild.zuVellenixlNumber)
                                if (gl_delchild.zuSquare == ul_delchild.zuSquare)
                                    hasull = true;
                        }
                        if (!hasull)
                            del_zu.Add(ul_delchild);
                    }
                    if (del_zu.Count > 0)
                    {
                        // Built only when at least one child was listed. When both blocks produce
                        // output, it follows DeleteEntryParcels.
                        XmlNode nodeDP = Doc.CreateElement("TransformationEntryParcels");
                        foreach (ALLObjectInfoItem item in del_zu)
                        {
                            XmlNode nodeCPI = Doc.CreateElement("TransformationEntryParcel");
                            AddAttribute(Doc, nodeCPI, "VellenixlNumber", item.zuVellenixlNumber, false);
                            nodeDP.AppendChild(nodeCPI);
                        }
                        Node.AppendChild(nodeDP);
                    }
                }
            }

            // Contours are fetched for obj.Id with the SourceOrigin type and obj's number. The
            // order of this array sets the order of the TransformationContour elements.
            geomContourItem[] gci = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.SourceOrigin, obj.zuVellenixlNumber);

            XmlNode nodeCON = Doc.CreateElement("TransformationContours");
            foreach (var item in gci)
            {
                // A record whose number is "-" or empty is skipped entirely and adds no contour
                // element.
                if (item.cnNumberRecord != "-" && item.cnNumberRecord != "")
                {
                    XmlNode TC = Doc.CreateElement("TransformationContour");
                    AddAttribute(Doc, TC, "NumberRecord", item.cnNumberRecord, false);
                    XmlNode nodePPZTC = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool addPPZNC = false;
                    //Исходные номера ЗУ
                    AllProvidingPassVellenixlNumber[] allPPZC1 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.Base);
                    if (allPPZC1.Length != 0)
                    {
                        addPPZNC = true;
                        foreach (AllProvidingPassVellenixlNumber itemzu in allPPZC1)
                        {
                            AddNode(Doc, nodePPZTC, "VellenixlNumber", itemzu.Number, true);
                        }
                    }

                    //Условные номера предшествующих ЗУ
                    AllProvidingPassVellenixlNumber[] allPPZC2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.Definition);
                    if (allPPZC2.Length != 0)
                    {
                        addPPZNC = true;
                        foreach (AllProvidingPassVellenixlNumber itemzu in allPPZC2)
                        {
                            AddNode(Doc, nodePPZTC, "Definition", itemzu.Number, true);
                        }
                    }

                    //Существующих номеров ЗУ
                    AllProvidingPassVellenixlNumber[] allPPZC3 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.Other);
                    if (allPPZC3.Length != 0)
                    {
                        addPPZNC = true;
                        foreach (AllProvidingPassVellenixlNumber itemzu in allPPZC3)
                        {
                            AddNode(Doc, nodePPZTC, "Other", itemzu.Number, true);
                        }
                    }

                    //Кадастровых номеров ЗУ, указанных в документах
                    AllProvidingPassVellenixlNumber[] allPPZC4 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.DocNumber);
                    if (allPPZC4.Length != 0)
                    {
                        XmlNode nodePDNC = Doc.CreateElement("Documents");
                        bool addDocumentNC = false;
                        foreach (AllProvidingPassVellenixlNumber itemzu in allPPZC4)
                        {
                            ALLDocInfoItem docInfo = ALLDocInfoItem.GetDoc(obj.FileParent, itemzu.Id_Doc);
                            if (docInfo != null)
                            {

                                // As at parcel level, the container flag is raised when the record
                                // resolves, whether or not a ticked entry later matches it.
                                addPPZNC = true;
                                string nazdoc = docInfo.doDocName;
                                if (nazdoc == string.Empty || nazdoc == null) nazdoc = "б/н";
                                string ser = docInfo.doDocSeries;
                                if (ser == string.Empty || ser == null) ser = "б/н";
                                string num = docInfo.doDocNum;
                                if (num == string.Empty || num == null) num = "б/н";
                                string nazorg = docInfo.doIssueOrgName;
                                if (nazorg == string.Empty || nazorg == null) nazorg = "н/н";
                                string vid = string.Empty;
                                if (docInfo.doDocDate != DateTime.MinValue) vid = docInfo.doDocDate.ToString("yyyy-MM-dd");
                                string dataVid = string.Empty;
                                if (docInfo.GetStartDate() != DateTime.MinValue) dataVid = docInfo.GetStartDate().ToString("yyyy-MM-dd");
                                string creatDate = string.Empty;
                                if (docInfo.doDateCreate != DateTime.MinValue) creatDate = docInfo.doDateCreate.ToString("yyyy-MM-dd");
                                string UpDate = string.Empty;
                                if (docInfo.doDateUpdate != DateTime.MinValue) UpDate = docInfo.doDateUpdate.ToString("yyyy-MM-dd");
                                string scale = docInfo.doScaleDoc;
                                if (scale == string.Empty || scale == null) scale = string.Empty;
                                foreach (usListDocMulti CheckDoc in frmRub.SelectListDoc)
                                {
                                    if (CheckDoc.Doc != null)
                                    {
                                        if (CheckDoc.SelectUse && CheckDoc.Doc.Id == docInfo.Id)
                                        {
                                            // As in the parcel-level block, this flag is raised
                                            // only when a ticked entry matches, so Documents is
                                            // attached only if it holds at least one Document.
                                            addDocumentNC = true;
                                            AddDocument(doc, nodePDNC, "Document", CheckDoc.SelectItem.Code, nazdoc, ser, num, vid, dataVid, nazorg, "558403170000", CheckDoc.SelectCountPages.ToString(), CheckDoc.SelectLink, dest, scale, creatDate, UpDate, CheckDoc.Doc.Id, CheckDoc.Doc);
                                        }
                                    }
                                }
                            }
                        }
                        if (addDocumentNC) nodePPZTC.AppendChild(nodePDNC);
                    }
                    if (addPPZNC) TC.AppendChild(nodePPZTC);
                    // Attributes do not count in ChildNodes, so a contour carrying only its
                    // NumberRecord attribute is dropped. It is kept only when the nested
                    // ProvidingPassVellenixlNumbers was attached.
                    if (TC.ChildNodes.Count > 0) nodeCON.AppendChild(TC);
                }
            }
            // The same ChildNodes test leaves out TransformationContours when every contour was
            // skipped or dropped.
            if (nodeCON.ChildNodes.Count > 0) Node.AppendChild(nodeCON);

            XmlNode nodeNote = Doc.CreateElement("Note");
            string note = obj.zuNoteTXT;
            nodeNote.InnerText = note;
            // Note is always the last child when written. An empty zuNoteTXT leaves the element
            // created but never attached.
            if (note != string.Empty) Node.AppendChild(nodeNote);
        }
    }
}
