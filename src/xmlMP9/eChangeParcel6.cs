/*
 * Turns one parcel object into an XML fragment that describes how it changes. The fragment holds
 * the parcel's identifiers, its access numbers and documents, its realty numbers and its
 * sub-parcels. For construction objects it also lists deleted and transformed entry parcels, and
 * it ends with contour-level access data and a note. Every section is looked up from the object's
 * Id, built detached from the tree and appended to Node only when it turned out non-empty.
 * Documents pass through the rubric form's selection list before they are written. The shared Doc
 * and Node members are set first, and every later helper call works through them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using kiCommonType;
using alvaVel;

namespace xmlMP9
{
    /// <summary>
    /// Builds one ChangeParcel element for a parcel object; the constructor does all the work and
    /// leaves the result in Node, which it creates but never attaches, so the caller must place it.
    /// Child elements are appended in a fixed order: VellenixlBlock, ProvidingPassVellenixlNumbers,
    /// ObjectsRealty, sub-parcels, DeleteEntryParcels, TransformationEntryParcels,
    /// TransformationContours, Note.
    /// </summary>
    public class eChangeParcel6 : BaseXML9
    {
        /// <summary>
        /// CoordSys_GUID and changeXY are only forwarded to eSubParcels6 here. frmRub supplies the
        /// selection list that decides which documents are written, and dest is passed through to
        /// every AddDocument call.
        /// </summary>
        public eChangeParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, xmlMP.frmRubric frmRub, string dest)
        {
            // Doc must be set before anything else, because every CreateElement call and helper
            // below uses it. After this line doc and Doc refer to the same document, so the later
            // AddDocument calls that pass doc build nodes in that same document.
            this.Doc = doc;
            Node = Doc.CreateElement("ChangeParcel");
            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
            XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
            VellenixlBlock.InnerText = obj.zuVellenixlBlock;
            Node.AppendChild(VellenixlBlock);

            // The container is created up front but attached only at the end of the access-number
            // block, when SetPass is true.
            XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
            bool SetPass = false;

            // Parcel-level queries pass int.MinValue where the contour-level queries further down
            // pass contour.Id; otherwise the two sets of calls are identical. Entry kinds are
            // written in query order: VellenixlNumber entries first, then Definition, then Other,
            // then Documents.
            AllProvidingPassVellenixlNumber[] ListPass_1 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Pass);
            // Each of the three number kinds only marks the container as used when it has rows, so
            // a parcel with no access data emits no empty ProvidingPassVellenixlNumbers element.
            if (ListPass_1.Length != 0)
            {
                SetPass = true;
                foreach (AllProvidingPassVellenixlNumber pass in ListPass_1)
                {
                    AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", pass.Number, true);
                }
            }

            // Definition rows go into the same container as the numbers above, after them.
            AllProvidingPassVellenixlNumber[] ListPass_2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Def);
            if (ListPass_2.Length != 0)
            {
                SetPass = true;
                foreach (AllProvidingPassVellenixlNumber pass in ListPass_2)
                {
                    AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", pass.Number, true);
                }
            }

            // Other rows follow the Definition rows; each of these three kinds raises SetPass on
            // its own.
            AllProvidingPassVellenixlNumber[] ListPass_3 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Other);
            if (ListPass_3.Length != 0)
            {
                SetPass = true;
                foreach (AllProvidingPassVellenixlNumber pass in ListPass_3)
                {
                    AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", pass.Number, true);
                }
            }




            // Doc-type rows carry only Id_Doc, which is resolved against the object's FileParent;
            // a row whose document isn't found is skipped silently.
            AllProvidingPassVellenixlNumber[] ListPass_4 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Doc);
            if (ListPass_4.Length != 0)
            {
                XmlNode DocList = Doc.CreateElement("Documents");
                bool SetDoc = false;
                foreach (AllProvidingPassVellenixlNumber pass in ListPass_4)
                {
                    ALLDocInfoItem info = ALLDocInfoItem.GetDoc(obj.FileParent, pass.Id_Doc);
                    if (info != null)
                    {
                        // SetPass is raised as soon as the document record exists, before any
                        // check against the rubric selection.
                        SetPass = true;
                        string name = info.doDocName;
                        // A null or empty name, series or number is replaced by a fixed
                        // placeholder, so these fields are never written empty; the issuing
                        // organisation gets a different placeholder.
                        if (name == string.Empty || name == null) name = "б/н";
                        string ser = info.doDocSeries;
                        if (ser == string.Empty || ser == null) ser = "б/н";
                        string num = info.doDocNum;
                        if (num == string.Empty || num == null) num = "б/н";
                        string issOrg = info.doIssueOrgName;
                        if (issOrg == string.Empty || issOrg == null) issOrg = "н/н";
                        string date = "";
                        // DateTime.MinValue means no date and leaves an empty string; any other
                        // value is formatted as year-month-day with a four-digit year.
                        if (info.doDocDate != DateTime.MinValue) date = info.doDocDate.ToString("yyyy-MM-dd");
                        string startDate = "";
                        if (info.GetStartDate() != DateTime.MinValue) startDate = info.GetStartDate().ToString("yyyy-MM-dd");
                        string dateCreate = "";
                        if (info.doDateCreate != DateTime.MinValue) dateCreate = info.doDateCreate.ToString("yyyy-MM-dd");
                        string dateUpdate = "";
                        if (info.doDateUpdate != DateTime.MinValue) dateUpdate = info.doDateUpdate.ToString("yyyy-MM-dd");

                        // Scale is normalised so that null becomes an empty string, unlike the
                        // fields above, which get placeholders.
                        string scale = info.doScaleDoc; if (scale == string.Empty || scale == null) scale = string.Empty;

                        // One Document element is written per selected rubric entry whose Doc.Id
                        // equals this document's Id. If the same document is selected in two
                        // entries, or appears in two pass rows, it is written more than once.
                        // Entries with a null Doc or with SelectUse off are ignored.
                        foreach (kiCommonType.usListDocMulti DocForRub in frmRub.SelectListDoc)
                        {
                            if (DocForRub.Doc != null)
                            {
                                if (DocForRub.SelectUse && DocForRub.Doc.Id == info.Id)
                                {
                                    SetDoc = true;
                                    // The document code, page count and link come from the rubric
                                    // entry, not from the stored record; the remaining text fields
                                    // come from the normalised values above.
                                    AddDocument(doc, DocList, "Document", DocForRub.SelectItem.Code, name, ser, num, date, startDate, issOrg, "558403170000",
                                        DocForRub.SelectCountPages.ToString(), DocForRub.SelectLink, dest, scale, dateCreate, dateUpdate, DocForRub.Doc.Id, DocForRub.Doc);
                                }
                            }
                        }

                    }
                }
                // The Documents list is attached only when at least one document was written into
                // it.
                if (SetDoc == true) ProvidingPassVellenixlNumbers.AppendChild(DocList);
            }

            // The container lands directly after VellenixlBlock, so it must be appended before
            // ObjectsRealty.
            if (SetPass == true) Node.AppendChild(ProvidingPassVellenixlNumbers);


            XmlNode ObjectsRealty = Doc.CreateElement("ObjectsRealty");
            bool SetRealty = false;
            bool SetOld = false;
            // Inner numbers are read with ALLICFileType.OpenFile, while the old numbers below use
            // ALLICFileType.DataBase.
            AllInnerVellenixlNumber[] ListRealty = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.OpenFile);
            if (ListRealty.Length != 0)
            {
                foreach (AllInnerVellenixlNumber num in ListRealty)
                {
                    // Every inner vellenixl number gets its own ObjectRealty wrapper, whereas all
                    // old numbers share a single ObjectRealty.
                    SetRealty = true;
                    XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                    XmlNode InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                    XmlNode InnerVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    InnerVellenixlNumber.InnerText = num.VellenixlNumber;
                    InnerVellenixlNumbers.AppendChild(InnerVellenixlNumber);
                    ObjectRealty.AppendChild(InnerVellenixlNumbers);
                    ObjectsRealty.AppendChild(ObjectRealty);
                }
            }
            // All old numbers are gathered under one OldNumbers element inside a single
            // ObjectRealty, placed after the per-number wrappers above.
            AllOldNumber[] ListOldNum = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.DataBase);
            if (ListOldNum.Length != 0)
            {
                XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber num in ListOldNum)
                {
                    SetOld = true;
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Type", num.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Number", num.Number, true);
                    OldNumbers.AppendChild(OldNumber);
                }
                ObjectRealty.AppendChild(OldNumbers);
                ObjectsRealty.AppendChild(ObjectRealty);
            }
            // ObjectsRealty is attached when either source produced entries, so it may hold only
            // inner numbers, only old numbers or both.
            if (SetOld == true || SetRealty == true)
            {
                Node.AppendChild(ObjectsRealty);
            }


            // The sub-parcel builder receives Node itself, so anything it appends lands after
            // ObjectsRealty and before the deletion and transformation lists built below.
            eSubParcels6 t = new eSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);

            //удаленные участки
            if (obj.zuName == ALLZUName.Construction)
            {
                // These are the current object's own children, the reference set for the
                // comparison below.
                ALLObjectInfoItem[] ListParcel = obj.GetChildList(true);// id родителя, ищем среди участков
                // The object is looked up again in the same file by its own vellenixl number; the
                // children of that match are compared with this object's children. If no match is
                // found, both the deletion and the transformation sections are skipped.
                ALLObjectInfoItem parentBuilding = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true); // ищем родителя(здание) по КН
                // A null lookup result skips the whole deletion section without error.
                if (parentBuilding != null)
                {
                    ALLObjectInfoItem[] ListDeleteParcel = parentBuilding.GetChildList(true);// ищем дочерние участки для КН здания
                    List<ALLObjectInfoItem> Delete = new List<ALLObjectInfoItem>();
                    // A child of the matched object whose vellenixl number is absent from this
                    // object's children is listed as deleted. For example, matched children {:1,
                    // :2, :3} against current {:1, :3} give DeleteEntryParcel :2.
                    foreach (ALLObjectInfoItem subParcel in ListDeleteParcel)
                    {
                        bool bResult = false;
                        foreach (ALLObjectInfoItem builingsSubParcel in ListParcel)
                        {
                            // The match is exact string equality on the vellenixl number. The
                            // inner loop doesn't stop at the first hit, which leaves the result
                            // unchanged.
                            if (subParcel.zuVellenixlNumber == builingsSubParcel.zuVellenixlNumber) bResult = true;
                        }
                        if (bResult == false) Delete.Add(subParcel);
                    }

                    // An empty result list leaves out the DeleteEntryParcels element entirely.
                    if (Delete.Count > 0)
                    {
                        XmlNode DeleteEntryParcels = Doc.CreateElement("DeleteEntryParcels");
                        foreach (ALLObjectInfoItem del in Delete)
                        {
                            XmlNode DeleteEntryParcel = Doc.CreateElement("DeleteEntryParcel");
                            AddAttribute(Doc, DeleteEntryParcel, "VellenixlNumber", del.zuVellenixlNumber, false);
                            DeleteEntryParcels.AppendChild(DeleteEntryParcel);
                        }
                        Node.AppendChild(DeleteEntryParcels);
                    }
                }
            }

            // The comparison runs in the opposite direction from the deletion block. A current
            // child is listed when no child of the matched object has both the same vellenixl
            // number and the same zuSquare. For example, current {:1 area 100, :4} against matched
            // {:1 area 120, :2} lists :1 (the area differs) and :4 (it is absent).
            if (obj.zuName == ALLZUName.Construction)
            {
                //частичное замещение
                ALLObjectInfoItem[] ListParcel = obj.GetChildList(true);// id родителя, ищем среди участков
                // This repeats the same lookup as the deletion block; a null result likewise skips
                // the section.
                ALLObjectInfoItem parentBuilding = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true); // ищем родителя(здание) по КН
                if (parentBuilding != null)
                {
                    ALLObjectInfoItem[] ListChangeParcel = parentBuilding.GetChildList(true);// ищем дочерние участки для КН здания
                    List<ALLObjectInfoItem> Change = new List<ALLObjectInfoItem>();
                    foreach (ALLObjectInfoItem subParcel in ListParcel)
                    {
                        bool bResult = false;
                        foreach (ALLObjectInfoItem changeSubParcel in ListChangeParcel)
                        {
                            // Both conditions must hold on the same matched child; a number match
                            // with a different area doesn't count.
                            if ((changeSubParcel.zuVellenixlNumber == subParcel.zuVellenixlNumber) && (changeSubParcel.zuSquare == subParcel.zuSquare))
                                bResult = true;
                        }
                        if (bResult == false) Change.Add(subParcel);
                    }

                    // As with deletions, no element is emitted when nothing differs.
                    if (Change.Count > 0)
                    {
                        XmlNode TransformationEntryParcels = Doc.CreateElement("TransformationEntryParcels");
                        foreach (ALLObjectInfoItem chan in Change)
                        {
                            XmlNode TransformationEntryParcel = Doc.CreateElement("TransformationEntryParcel");
                            AddAttribute(Doc, TransformationEntryParcel, "VellenixlNumber", chan.zuVellenixlNumber, false);
                            TransformationEntryParcels.AppendChild(TransformationEntryParcel);
                        }
                        Node.AppendChild(TransformationEntryParcels);
                    }
                }
            }


            //перемещаемый/уточняемый контур (на замену уже согласованного)
            geomContourItem[] ContourItemList = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.zuDataGeom, obj.zuVellenixlNumber);
            // Contours come from the object's geometry, filtered by its own vellenixl number. Each
            // one with a record number other than "-" or empty becomes a candidate
            // TransformationContour.
            XmlNode TransformationContours = Doc.CreateElement("TransformationContours");
            foreach (geomContourItem contour in ContourItemList)
            {
                if (contour.cnNumberRecord != "-" && contour.cnNumberRecord != "")
                {
                    XmlNode TransformationContour = Doc.CreateElement("TransformationContour");
                    AddAttribute(Doc, TransformationContour, "NumberRecord", contour.cnNumberRecord, false);

                    XmlNode ProvidingPassVellenixlNumbers_2 = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool SetPass_2 = false;

                    // The contour-level queries repeat the parcel-level pattern but pass
                    // contour.Id, so each contour carries its own numbers and documents.
                    AllProvidingPassVellenixlNumber[] ListPass_5 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Pass);
                    if (ListPass_5.Length != 0)
                    {
                        SetPass_2 = true;
                        foreach (AllProvidingPassVellenixlNumber pass in ListPass_5)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers_2, "VellenixlNumber", pass.Number, true);
                        }
                    }

                    AllProvidingPassVellenixlNumber[] ListPass_6 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Def);
                    if (ListPass_6.Length != 0)
                    {
                        SetPass_2 = true;
                        foreach (AllProvidingPassVellenixlNumber pass in ListPass_6)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers_2, "Definition", pass.Number, true);
                        }
                    }

                    AllProvidingPassVellenixlNumber[] ListPass_7 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Other);
                    if (ListPass_7.Length != 0)
                    {
                        SetPass_2 = true;
                        foreach (AllProvidingPassVellenixlNumber pass in ListPass_7)
                        {
                            AddNode(Doc, ProvidingPassVellenixlNumbers_2, "Other", pass.Number, true);
                        }
                    }




                    // Document handling mirrors the parcel-level block, including the
                    // placeholders, date formatting and rubric filtering.
                    AllProvidingPassVellenixlNumber[] ListPass_8 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contour.Id, ALLICNumberType.Doc);
                    if (ListPass_8.Length != 0)
                    {
                        XmlNode DocList = Doc.CreateElement("Documents");
                        bool SetDoc_2 = false;
                        foreach (AllProvidingPassVellenixlNumber pass in ListPass_8)
                        {
                            ALLDocInfoItem info = ALLDocInfoItem.GetDoc(obj.FileParent, pass.Id_Doc);
                            if (info != null)
                            {
                                // As in the parcel-level block, only SetPass_2 is raised here;
                                // SetDoc_2 waits for an actual rubric match, so an unmatched
                                // Documents list is never attached at contour level.
                                SetPass_2 = true;
                                string name = info.doDocName;
                                if (name == string.Empty || name == null) name = "б/н";
                                string ser = info.doDocSeries;
                                if (ser == string.Empty || ser == null) ser = "б/н";
                                string num = info.doDocNum;
                                if (num == string.Empty || num == null) num = "б/н";
                                string issOrg = info.doIssueOrgName;
                                if (issOrg == string.Empty || issOrg == null) issOrg = "н/н";
                                string date = "";
                                if (info.doDocDate != DateTime.MinValue) date = info.doDocDate.ToString("yyyy-MM-dd");
                                string startDate = "";
                                if (info.GetStartDate() != DateTime.MinValue) startDate = info.GetStartDate().ToString("yyyy-MM-dd");
                                string dateCreate = "";
                                if (info.doDateCreate != DateTime.MinValue) dateCreate = info.doDateCreate.ToString("yyyy-MM-dd");
                                string dateUpdate = "";
                                if (info.doDateUpdate != DateTime.MinValue) dateUpdate = info.doDateUpdate.ToString("yyyy-MM-dd");

                                string scale = info.doScaleDoc; if (scale == string.Empty || scale == null) scale = string.Empty;

                                foreach (kiCommonType.usListDocMulti DocForRub in frmRub.SelectListDoc)
                                {
                                    if (DocForRub.Doc != null)
                                    {
                                        if (DocForRub.SelectUse && DocForRub.Doc.Id == info.Id)
                                        {
                                            SetDoc_2 = true;
                                            AddDocument(doc, DocList, "Document", DocForRub.SelectItem.Code, name, ser, num, date, startDate, issOrg, "558403170000",
                                                DocForRub.SelectCountPages.ToString(), DocForRub.SelectLink, dest, scale, dateCreate, dateUpdate, DocForRub.Doc.Id, DocForRub.Doc);
                                        }
                                    }
                                }

                            }
                        }
                        // The Documents list is attached only when at least one rubric entry
                        // matched.
                        if (SetDoc_2 == true) ProvidingPassVellenixlNumbers_2.AppendChild(DocList);
                    }

                    // In the shown steps this is the only child node appended to the contour.
                    if (SetPass_2 == true) TransformationContour.AppendChild(ProvidingPassVellenixlNumbers_2);

                    // ChildNodes doesn't include attributes, so a contour with only a NumberRecord
                    // and no access data is dropped.
                    if (TransformationContour.ChildNodes.Count > 0) TransformationContours.AppendChild(TransformationContour);
                }
            }
            // TransformationContours is attached only when at least one contour survived the check
            // above.
            if (TransformationContours.ChildNodes.Count > 0) Node.AppendChild(TransformationContours);


            //примечания
            XmlNode Notes = Doc.CreateElement("Note");
            // The Note element is appended only when the text differs from string.Empty, which
            // makes it the last child of Node.
            string str = obj.zuNoteTXT;
            Notes.InnerText = str;
            if (str != string.Empty) Node.AppendChild(Notes);
            
        }


    }
}
