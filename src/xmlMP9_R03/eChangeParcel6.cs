/*
 * Builds one ChangeParcel XML element for a single object from its stored records, working through
 * the inherited Doc and Node fields. The constructor does all the work in a fixed sequence: the
 * block number, object-level justification, realty objects, subparcels through eSubParcels6, the
 * two entry-parcel lists, per-contour justification and the note. Justification entries are read
 * with four queries per owner, one for each number type. Document entries among them are written
 * only when they also appear as selected rows in the frmRubric document list. Most sections are
 * built detached and attached only once they hold content, so empty sections are left out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using kiCommonType;

using xmlType;
using xmlMP;

namespace xmlMP9_R03
{
    /// <summary>
    /// Writes one ChangeParcel element for the given object into Doc. It holds the vellenixl block,
    /// the justification, the realty objects, the subparcels, removed and transformed entry
    /// parcels, per-contour justification and the note, in that order.
    /// </summary>
    public class eChangeParcel6 : BaseXML9
    {
        /// <summary>
        /// doc becomes Doc and is also the document later passed to AddDocument. CoordSys_GUID and
        /// changeXY are used only by handing them on to eSubParcels6. frmRub and dest are used both
        /// here for document output and in eSubParcels6.
        /// </summary>
        public eChangeParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, frmRubric frmRub, string dest)
        {
            Doc = doc;
            // This constructor fills Node but never attaches it to Doc itself.
            Node = Doc.CreateElement("ChangeParcel");
            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

            // VellenixlBlock is appended without any check, so it appears even when
            // zuVellenixlBlock is empty.
            XmlNode n1 = Doc.CreateElement("VellenixlBlock");
            n1.InnerText = obj.zuVellenixlBlock;
            Node.AppendChild(n1);

            #region Обоснованиe
            // Обоснование
            {
                // n3 collects children from up to four queries, and Find records whether any of
                // them contributed.
                XmlNode n3 = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                // Кадастровые номера
                bool Find = false;
                // The second argument is int.MinValue here, while the contour section below passes
                // con.Id. The four queries are otherwise the same as the per-contour ones.
                AllProvidingPassVellenixlNumber[] all = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.VellenixlNumber);
                if (all.Length != 0)
                {
                    Find = true;
                    // Numbers are written in query order, one child per entry, named
                    // VellenixlNumber, Definition or Other after the query type.
                    foreach (AllProvidingPassVellenixlNumber p in all)
                    {
                        AddNode(Doc, n3, "VellenixlNumber", p.Number, true);
                    }
                }
                // Условные номера
                all = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Definition);
                if (all.Length != 0)
                {
                    Find = true;
                    foreach (AllProvidingPassVellenixlNumber p in all)
                    {
                        AddNode(Doc, n3, "Definition", p.Number, true);
                    }
                }

                // Кадастровые квартал
                all = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Other);
                if (all.Length != 0)
                {
                    Find = true;
                    foreach (AllProvidingPassVellenixlNumber p in all)
                    {
                        AddNode(Doc, n3, "Other", p.Number, true);
                    }
                }
                // Документы
                all = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Document);
                if (all.Length != 0)
                {
                    // Documents is built detached and attached only if at least one document was
                    // written into it.
                    XmlNode n3P = Doc.CreateElement("Documents");
                    bool FindODoc = false;
                    foreach (AllProvidingPassVellenixlNumber p in all)
                    {
                        // Each Document-type entry carries Id_Doc, which GetDoc resolves within
                        // obj.FileParent. A null result skips the entry without setting Find.
                        ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, p.Id_Doc);
                        if (doc1 != null)
                        {
                            // Find turns true as soon as the document record exists, even if no
                            // selected row below matches it. ProvidingPassVellenixlNumbers can
                            // therefore be appended without a Documents child.
                            Find = true;

                            // An empty or null name, series or number is replaced with a fixed
                            // placeholder, and the issuing organisation with a different one, so
                            // these values are never blank in the output.
                            string doDocName = doc1.doDocName;
                            if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";

                            string doDocSeries = doc1.doDocSeries;
                            if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";

                            string doDocNum = doc1.doDocNum;
                            if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";

                            string doIssueOrgName = doc1.doIssueOrgName;
                            if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";

                            // DateTime.MinValue is treated as unset and becomes an empty string.
                            // Other dates are formatted as four-digit year, month and day joined
                            // by hyphens.
                            string doDocDate = string.Empty;
                            if (doc1.doDocDate != DateTime.MinValue)
                                doDocDate = doc1.doDocDate.ToString("yyyy-MM-dd");

                            string doDateValid = string.Empty;
                            // The validity date comes from GetStartDate() rather than from a
                            // field, and it is passed on as doDateValid.
                            if (doc1.GetStartDate() != DateTime.MinValue)
                                doDateValid = doc1.GetStartDate().ToString("yyyy-MM-dd");

                            string doDateCreate = string.Empty;
                            if (doc1.doDateCreate != DateTime.MinValue)
                                doDateCreate = doc1.doDateCreate.ToString("yyyy-MM-dd");

                            string doDateUpdate = string.Empty;
                            if (doc1.doDateUpdate != DateTime.MinValue)
                                doDateUpdate = doc1.doDateUpdate.ToString("yyyy-MM-dd");

                            string doScaleDoc = doc1.doScaleDoc;
                            // Only a null value changes here, and it becomes an empty string. Any
                            // non-empty scale passes through unchanged.
                            if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                            // A document is written only when a row in frmRub.SelectListDoc has
                            // SelectUse set and a Doc with the same Id. Each such row writes its
                            // own Document, so two selected rows pointing at one Id give two
                            // entries. The type code, page count and link come from the row, and
                            // the other values come from doc1.
                            foreach (usListDocMulti tmp1 in frmRub.SelectListDoc)
                            {
                                // Rows without a Doc are skipped before their Id is read.
                                if (tmp1.Doc != null)
                                {
                                    if ((tmp1.SelectUse & (tmp1.Doc.Id == doc1.Id)))
                                    {
                                        FindODoc = true;
                                        // doc is the constructor argument, the same object stored
                                        // in Doc.
                                        AddDocument(doc, n3P, "Document", tmp1.SelectItem.Code, doDocName, doDocSeries, doDocNum, doDocDate, doDateValid, doIssueOrgName, "558403170000", tmp1.SelectCountPages.ToString(), tmp1.SelectLink, dest, doScaleDoc, doDateCreate, doDateUpdate, tmp1.Doc.Id, tmp1.Doc);

                                    }
                                }
                            }
                        }
                    }
                    // Documents sits inside ProvidingPassVellenixlNumbers, after any number
                    // children added above.
                    if (FindODoc) n3.AppendChild(n3P);
                }
                // ProvidingPassVellenixlNumbers is appended only when at least one number or found
                // document contributed. An object with no justification entries gets no such
                // element.
                if (Find) Node.AppendChild(n3);
            }
            #endregion

            #region Объекты недвижимости
            // n4 collects two kinds of ObjectRealty children, and NotNull1 and NotNull2 record
            // whether each kind added anything.
            XmlNode n4 = Doc.CreateElement("ObjectsRealty");
            bool NotNull1 = false;
            bool NotNull2 = false;



            // Вложенный кадастровый номер
            AllInnerVellenixlNumber[] all2 = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ALLFileType);
            if (all2.Length != 0)
            {
                // Each inner vellenixl number gets its own ObjectRealty wrapper.
                foreach (AllInnerVellenixlNumber inner in all2)
                {
                    // For example, two inner numbers give n4 two ObjectRealty elements, each
                    // holding one InnerVellenixlNumbers with a single VellenixlNumber.
                    NotNull1 = true;
                    XmlNode n5 = Doc.CreateElement("ObjectRealty");
                    XmlNode n6 = Doc.CreateElement("InnerVellenixlNumbers");
                    XmlNode n7 = Doc.CreateElement("VellenixlNumber");
                    n7.InnerText = inner.VellenixlNumber;
                    n6.AppendChild(n7);

                    n5.AppendChild(n6);
                    n4.AppendChild(n5);
                }
            }

            // Старый номер
            AllOldNumber[] AllOldNum = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ALLObjectType);
            if (AllOldNum.Length != 0)
            {
                // All old numbers share a single ObjectRealty/OldNumbers pair, unlike the inner
                // vellenixl numbers above.
                XmlNode n5 = Doc.CreateElement("ObjectRealty");
                XmlNode n9 = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber oldNum in AllOldNum)
                {
                    // NotNull2 is set inside the loop, so it is true exactly when AllOldNum has at
                    // least one entry.
                    NotNull2 = true;
                    XmlNode n10 = Doc.CreateElement("OldNumber");
                    // Each OldNumber carries its type and number as attributes, not as child
                    // elements.
                    AddAttribute(Doc, n10, "Type", oldNum.Type_Number, true);
                    AddAttribute(Doc, n10, "Number", oldNum.Number, true);

                    n9.AppendChild(n10);
                }
                n5.AppendChild(n9);
                n4.AppendChild(n5);
            }
            
            // ObjectsRealty is left out when both queries return empty arrays.
            if (NotNull1 | NotNull2)
            {
                Node.AppendChild(n4);
            }

            #endregion

            // eSubParcels6 receives the same Doc and Node along with all the pass-through
            // arguments. Anything it writes into Node lands after ObjectsRealty and before the
            // entry-parcel lists.
            eSubParcels6 child = new eSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);

            #region Удалить
            // Only objects whose zuName is SubParcel get the entry-parcel comparison. Any other
            // object gets neither list.
            if (obj.zuName == ALLZUName.SubParcel)
            {
                // GetChildList(true) on this object supplies one side of the comparison, and
                // foundObj's children supply the other.
                ALLObjectInfoItem[] child0 = obj.GetChildList(true);
                // Looks up the object in the same file that carries this parcel's vellenixl
                // number. Its children are the entry parcels the result is compared against. When
                // nothing is found, neither DeleteEntryParcels nor TransformationEntryParcels is
                // written.
                ALLObjectInfoItem foundObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                if (foundObj != null)
                {
                    ALLObjectInfoItem[] foundChildren = foundObj.GetChildList(true);
                    List<ALLObjectInfoItem> del_childs = new List<ALLObjectInfoItem>();

                    // An entry parcel of the found object goes into DeleteEntryParcels when none
                    // of this object's children has the same vellenixl number. Only the number is
                    // compared here, not the area.
                    foreach (ALLObjectInfoItem c2 in foundChildren)
                    {
                        bool delFind = false;
                        foreach (ALLObjectInfoItem c1 in child0)
                        {
                            // Example: the found object has children A and B, and this object has
                            // children A and C. B has no match, so DeleteEntryParcels lists only
                            // B. If two found children have the same unmatched number, each gets
                            // its own entry.
                            if (c2.zuVellenixlNumber == c1.zuVellenixlNumber)
                                delFind = true;
                        }
                        if (!delFind)
                            del_childs.Add(c2);
                    }

                    // An empty list writes nothing, so DeleteEntryParcels never appears without
                    // children.
                    if (del_childs.Count > 0)
                    {
                        XmlNode del_CC = Doc.CreateElement("DeleteEntryParcels");

                        foreach (ALLObjectInfoItem c2 in del_childs)
                        {
                            XmlNode del_C = Doc.CreateElement("DeleteEntryParcel");
                            AddAttribute(Doc, del_C, "VellenixlNumber", c2.zuVellenixlNumber, false);
                            del_CC.AppendChild(del_C);
                        }
                        Node.AppendChild(del_CC);
                    }
                }
            }

            // The condition and the lookups repeat those of the block above. Because this block
            // runs second, DeleteEntryParcels always comes before TransformationEntryParcels in
            // Node.
            if (obj.zuName == ALLZUName.SubParcel)
            {
                ALLObjectInfoItem[] child0 = obj.GetChildList(true);
                ALLObjectInfoItem foundObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                if (foundObj != null)
                {
                    ALLObjectInfoItem[] foundChildren = foundObj.GetChildList(true);
                    List<ALLObjectInfoItem> del_childs = new List<ALLObjectInfoItem>();

                    // This is the reverse comparison. A child of this object goes into
                    // TransformationEntryParcels unless the found object has a child matching it
                    // on both vellenixl number and zuSquare. A child with an unchanged number but
                    // a different area is therefore listed.
                    foreach (ALLObjectInfoItem c2 in child0)
                    {
                        bool delFind = false;
                        foreach (ALLObjectInfoItem c1 in foundChildren)
                        {
                            // Example: the found object has children A (area 10) and B (20), and
                            // this object has A (10), B (25) and C (5). A matches on both fields,
                            // B differs in area and C has no counterpart, so
                            // TransformationEntryParcels lists B and C.
                            if (c1.zuVellenixlNumber == c2.zuVellenixlNumber & c1.zuSquare == c2.zuSquare)
                                delFind = true;
                        }
                        if (!delFind)
                            del_childs.Add(c2);
                    }

                    if (del_childs.Count > 0)
                    {
                        XmlNode del_CC = Doc.CreateElement("TransformationEntryParcels");

                        foreach (ALLObjectInfoItem c2 in del_childs)
                        {
                            XmlNode del_C = Doc.CreateElement("TransformationEntryParcel");
                            // Only the vellenixl number is written. The area difference that may
                            // have caused the entry is not recorded.
                            AddAttribute(Doc, del_C, "VellenixlNumber", c2.zuVellenixlNumber, false);
                            del_CC.AppendChild(del_C);
                        }
                        Node.AppendChild(del_CC);
                    }
                }
            }
            #endregion

            #region TransformationContours
            // Contours are fetched by object id and vellenixl number, and each one is handled on
            // its own in the loop.
            geomContourItem[] contours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ALLObject, obj.zuVellenixlNumber);

            XmlNode ContoursNode = Doc.CreateElement("TransformationContours");
            foreach (geomContourItem con in contours)
            {
                // Contours whose record number is "-" or empty are skipped entirely and contribute
                // nothing.
                if (con.cnNumberRecord != "-" && con.cnNumberRecord != "")
                {
                    XmlNode ContourNode = Doc.CreateElement("TransformationContour");
                    AddAttribute(Doc, ContourNode, "NumberRecord", con.cnNumberRecord, false);

                    // Обоснование
                    {
                        // This repeats the object-level justification block, with con.Id in place
                        // of int.MinValue in every query.
                        XmlNode n3 = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                        // Кадастровые номера
                        bool Find = false;
                        AllProvidingPassVellenixlNumber[] all = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, con.Id, ALLICNumberType.VellenixlNumber);
                        if (all.Length != 0)
                        {
                            Find = true;
                            foreach (AllProvidingPassVellenixlNumber p in all)
                            {
                                AddNode(Doc, n3, "VellenixlNumber", p.Number, true);
                            }
                        }
                        // Условные номера
                        all = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, con.Id, ALLICNumberType.Definition);
                        if (all.Length != 0)
                        {
                            Find = true;
                            foreach (AllProvidingPassVellenixlNumber p in all)
                            {
                                AddNode(Doc, n3, "Definition", p.Number, true);
                            }
                        }

                        // Кадастровые квартал
                        all = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, con.Id, ALLICNumberType.Other);
                        if (all.Length != 0)
                        {
                            Find = true;
                            foreach (AllProvidingPassVellenixlNumber p in all)
                            {
                                AddNode(Doc, n3, "Other", p.Number, true);
                            }
                        }
                        // Документы
                        all = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, con.Id, ALLICNumberType.Document);
                        if (all.Length != 0)
                        {
                            XmlNode n3P = Doc.CreateElement("Documents");
                            bool FindODoc = false;
                            foreach (AllProvidingPassVellenixlNumber p in all)
                            {
                                ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, p.Id_Doc);
                                if (doc1 != null)
                                {
                                    // As above, Find turns true for any resolved document. A
                                    // document reaches the output only through a selected row in
                                    // frmRub.SelectListDoc with a matching Id.
                                    Find = true;

                                    string doDocName = doc1.doDocName;
                                    if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";

                                    string doDocSeries = doc1.doDocSeries;
                                    if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";

                                    string doDocNum = doc1.doDocNum;
                                    if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";

                                    string doIssueOrgName = doc1.doIssueOrgName;
                                    if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";

                                    string doDocDate = string.Empty;
                                    if (doc1.doDocDate != DateTime.MinValue)
                                        doDocDate = doc1.doDocDate.ToString("yyyy-MM-dd");

                                    string doDateValid = string.Empty;
                                    if (doc1.GetStartDate() != DateTime.MinValue)
                                        doDateValid = doc1.GetStartDate().ToString("yyyy-MM-dd");

                                    string doDateCreate = string.Empty;
                                    if (doc1.doDateCreate != DateTime.MinValue)
                                        doDateCreate = doc1.doDateCreate.ToString("yyyy-MM-dd");

                                    string doDateUpdate = string.Empty;
                                    if (doc1.doDateUpdate != DateTime.MinValue)
                                        doDateUpdate = doc1.doDateUpdate.ToString("yyyy-MM-dd");

                                    string doScaleDoc = doc1.doScaleDoc;
                                    // As at the object level, null becomes an empty string and any
                                    // other value is kept.
                                    if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                                    foreach (usListDocMulti tmp1 in frmRub.SelectListDoc)
                                    {
                                        if (tmp1.Doc != null)
                                        {
                                            if ((tmp1.SelectUse & (tmp1.Doc.Id == doc1.Id)))
                                            {
                                                FindODoc = true;
                                                AddDocument(doc, n3P, "Document", tmp1.SelectItem.Code, doDocName, doDocSeries, doDocNum, doDocDate, doDateValid, doIssueOrgName, "558403170000", tmp1.SelectCountPages.ToString(), tmp1.SelectLink, dest, doScaleDoc, doDateCreate, doDateUpdate, tmp1.Doc.Id, tmp1.Doc);

                                            }
                                        }
                                    }
                                }
                            }
                            if (FindODoc) n3.AppendChild(n3P);
                        }
                        if (Find) ContourNode.AppendChild(n3);
                    }

                    // NumberRecord is an attribute and does not count among ChildNodes. A contour
                    // without justification therefore has zero children and is dropped.
                    if (ContourNode.ChildNodes.Count > 0) ContoursNode.AppendChild(ContourNode);
                }
            }
            // TransformationContours is attached only when at least one contour kept its
            // justification element.
            if (ContoursNode.ChildNodes.Count > 0)
                Node.AppendChild(ContoursNode);

            #endregion

            // Заметка
            XmlNode nNote = Doc.CreateElement("Note");
            // Note is created first but attached only when the text is not an empty string.
            // ChangeParcel then ends with the Note after every other section.
            string Note = obj.zuNoteTXT;
            nNote.InnerText = Note;
            if(Note != string.Empty)
                Node.AppendChild(nNote);
        }
    }
}
