/*
 * Builds XML elements named SpecifyRelatedParcel that describe how a related parcel's border
 * changes, and appends them to a given parent node. The constructor loads the object's contours,
 * plus the contours of a source object looked up in the owning file by the same zuVellenixlNumber.
 * It then picks one output shape. When param_Dyrka is "true" it writes a point-by-point listing
 * per easy contour. When the object has no new points it writes a single point-by-point element.
 * When it has new points it writes one AllBorder element per contour. When the object has several
 * contours and the source fewer than two it writes an eContours6 block. Each ChangeBorder pairs an
 * optional OldOrdinate, resolved from source points, with a NewOrdinate, and points flagged
 * deleted in the source become OldOrdinate-only entries. Existing sub-parcels go through
 * eExistSubParcels6 in every path except the param_Dyrka one.
 */
using System;
using System.Xml;
using xmlType;
using kiCommonType;
using aldeLia;
using alvaVel;
using ellaLix;
using System.Security.Cryptography.X509Certificates;

namespace xmlKPT
{
    /// <summary>
    /// Doc, Node, AddAttribute and AddAttributeIfNotEmpty are used unqualified here and come from
    /// BaseXML6. Node is reassigned for every SpecifyRelatedParcel element built, so after
    /// construction it refers to the last one.
    /// </summary>
    public class eDefParcel6 : BaseXML6
    {
        /// <summary>
        /// Reads the global param_Dyrka setting. It returns true only for the exact, case-sensitive
        /// string "true", so "True", "1", an empty string or null all give false.
        /// </summary>
        public bool GetDyrkaParam()
        {
            bool blnResult = false;
            if (kiCommonType.kiParamItem.param_Dyrka == "true") blnResult = true;
            return blnResult;
        }

        /// <summary>
        /// All output is produced by the constructor itself, and nothing is returned. changeXY
        /// swaps the axes in every X/Y attribute written. CoordSys_GUID, frmRub and dest are not
        /// read here; they are only passed on to eExistSubParcels6, eEntity_Spatial6 and
        /// eContours6.
        /// </summary>
        public eDefParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, bool changeXY,
            String CoordSys_GUID, xmlMP.frmRubric frmRub, String dest)
        {
            // Doc is stored in the inherited field first because Doc.CreateElement is called
            // through it for every element below.
            Doc = doc;
            bool isSdiel = false;

            // These are the object's own parcel contours. Their count decides both the isSdiel
            // test and how many passes the param_Dyrka branch makes.
            geomContourItem[] SubCont = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.toZU, obj.zuVellenixlNumber);
            // The source object is looked up by the object's own number. When none is found,
            // SourceCont and SourcePnts stay null and SourceContCount stays 0, and every later use
            // of them is guarded by those values.
            ALLObjectInfoItem SourceObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            geomPointItem[] SourcePnts = null; // источник
            geomContourItem[] SourceCont = null;
            Int32 SourceContCount = 0;

            if (SourceObject != null)
            {
                // The source contours are fetched the same way as SubCont, but with the source
                // object's Id and number.
                SourceCont = geomContourItem.GetContourList(SourceObject.Id, geomContourTypeObject.toZU, SourceObject.zuVellenixlNumber);
                SourceContCount = SourceCont.Length;
                System.Collections.Generic.List<geomPointItem> SourcePntsList = new System.Collections.Generic.List<geomPointItem>();
                // A source with zero contours leaves SourcePnts null rather than an empty array.
                // The deleted-point loop further down checks for null before reading it.
                if (SourceContCount > 0)
                {
                    // Points of all source contours are flattened into one array in contour order.
                    // The merge branch scans it for points flagged pntIsDel.
                    foreach (geomContourItem Cont in SourceCont)
                        SourcePntsList.AddRange(Cont.Points);
                    SourcePnts = SourcePntsList.ToArray();
                }
            }
            // Example: the object has 2 contours and the source has 1, so isSdiel becomes true and
            // the eContours6 branch is used. With 2 and 2, or with a single object contour,
            // isSdiel stays false and the merge branch runs.
            if ((SubCont.Length > 1) & (SourceContCount < 2)) // при новом объединении здесь всегда истина                       
            {
                isSdiel = true; // раздельно
            }

            // This runs for every source contour whatever branch follows, and before the
            // param_Dyrka branch reads SourceCont[...].cnEasyContours.
            if (SourceCont != null)
                foreach (geomContourItem TempCont in SourceCont)
                {
                    TempCont.FillEndPointContours();
                }
            // The setting is checked before isSdiel, so when it is on, the other three output
            // shapes are never used.
            bool isDyrka = GetDyrkaParam();
            if (isDyrka) // только для "Пилотного проекта по созданию системы электронного документооборота в электронном картографировании"        
            {
                // iCont is incremented at the top of each pass, so inside the loop it is the
                // 1-based position of the current contour. Subtracting one later gives the
                // matching index into SubCont and SourceCont.
                Int32 iCont = 0;
                foreach (geomContourItem cont in SubCont)  //подходит только для одноконтурных участков
                {
                    iCont++;
                    Int32 iPoint = 0;
                    // This is called on each contour just before its cnEasyContours collection is
                    // iterated.
                    cont.FillEndPointContours();
                    // PrevPnts holds the file's source points for this number and is used to
                    // resolve each point's pntUtPointId into old coordinates. It is fetched again
                    // on every contour pass.
                    geomPointItem[] PrevPnts = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);
                    Int32 iSubCont = 0;
                    // Each easy contour of the current contour produces its own
                    // SpecifyRelatedParcel element. iSubCont is its 1-based position, used to pick
                    // the source easy contour at the same place.
                    foreach (aldeLia.geomEasyContour ContPoint in cont.cnEasyContours)
                    {
                        iSubCont++;

                        // A fresh element is assigned to the inherited Node field here. Everything
                        // down to Parent.AppendChild attaches to this element.
                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

                        if (obj.zuName == ALLZUName.ВнесениеСведенийОНовомУчастке)
                        {
                            // The lookup uses the parcel's vellenixl
                            // number. NumberRecord is written only when that lookup returns at
                            // least one contour, and then it is taken from the first one.
                            geomContourItem[] conts = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.toZU, obj.zuVellenixlNumber);
                            if (conts.Length > 0)
                                AddAttribute(Doc, Node, "NumberRecord", conts[0].cnNumberRecord, false);
                        }

                        // Each point becomes one ChangeBorder with TypeUnit "Точка". An
                        // OldOrdinate is added only when the point is linked to a source point
                        // that can be found.
                        foreach (geomPointItem pnt in ContPoint.PointArray)
                        {
                            iPoint++;
                            XmlNode Node2 = Doc.CreateElement("ChangeBorder");
                            AddAttribute(Doc, Node2, "TypeUnit", "Точка", true);

                            // A pntUtPointId of zero or less means no link, and the ChangeBorder
                            // then carries only a NewOrdinate.
                            if (pnt.pntUtPointId > 0)
                            {
                                geomPointItem PrevPnt = null;
                                // The scan does not stop at the first match, so if several source
                                // points share the Id, the last one wins. With no match, PrevPnt
                                // stays null and no OldOrdinate is written.
                                foreach (geomPointItem pntItem in PrevPnts)
                                {
                                    if (pntItem.Id == pnt.pntUtPointId)
                                    {
                                        PrevPnt = pntItem;
                                    }
                                }
                                if (PrevPnt != null)
                                {
                                    XmlNode Node2_1 = Doc.CreateElement("OldOrdinate");
                                    // With changeXY set, the X attribute takes pntY and the Y
                                    // attribute takes pntX. The same swap is applied to every
                                    // coordinate pair in this file.
                                    if (changeXY)
                                    {
                                        // The value is formatted to two decimals and any comma is
                                        // turned into a dot, so the output does not depend on the
                                        // culture's decimal separator. Example: 1234.567 becomes
                                        // "1234.57" in either culture.
                                        AddAttribute(Doc, Node2_1, "X", PrevPnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_1, "Y", PrevPnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, Node2_1, "X", PrevPnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_1, "Y", PrevPnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    // NumGeopoint in OldOrdinate comes from the current point's
                                    // pntNum, not from the matched source point.
                                    AddAttribute(Doc, Node2_1, "NumGeopoint", pnt.pntNum, false);
                                    Node2.AppendChild(Node2_1);
                                }
                            }

                            // NewOrdinate is always written, whether or not an OldOrdinate was
                            // found. It holds the point's current coordinates.
                            XmlNode Node2_2 = Doc.CreateElement("NewOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, Node2_2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, Node2_2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                            }
                            else
                            {
                                AddAttribute(Doc, Node2_2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, Node2_2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                            }

                            AddAttribute(Doc, Node2_2, "NumGeopoint", pnt.pntNum, false);
                            // DeltaGeopoint is pntError, formatted like the coordinates: 0.1
                            // becomes "0.10".
                            AddAttribute(Doc, Node2_2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                            // PointPref is "н" only when the first element of OldNumView equals
                            // 1085; otherwise it is written as an empty attribute. This indexing
                            // expects OldNumView to have at least one element.
                            AddAttribute(Doc, Node2_2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "", false);
                            // Unlike the other attributes, GeopointZacrep goes through
                            // AddAttributeIfNotEmpty rather than AddAttribute.
                            AddAttributeIfNotEmpty(Doc, Node2_2, "GeopointZacrep", pnt.pntKindText);
                            Node2.AppendChild(Node2_2);
                            // The ChangeBorder is appended only after both of its ordinates are
                            // complete, so the children of Node follow the point order of
                            // PointArray.
                            Node.AppendChild(Node2);
                        }

                        // если подзаполнили контуры, то пишем недостающие точки удаления      
                        if (SourceContCount == SubCont.Length)
                        {
                            // The indexes are safe only because the counts match: equal contour
                            // counts make SourceCont[iCont - 1] exist, and equal easy-contour
                            // counts make cnEasyContours[iSubCont - 1] exist. Example: the 2nd
                            // contour's 3rd easy contour is compared with
                            // SourceCont[1].cnEasyContours[2]. If either count differs, no deleted
                            // points are written for this element.
                            if (SubCont[iCont - 1].cnEasyContours.Count == SourceCont[iCont - 1].cnEasyContours.Count)
                            {
                                // Only source points flagged pntIsDel produce output. Each one
                                // becomes a ChangeBorder holding an OldOrdinate with the source
                                // point's own coordinates and number.
                                foreach (geomPointItem pnt in SourceCont[iCont - 1].cnEasyContours[iSubCont - 1].PointArray)
                                {
                                    if (pnt.pntIsDel)
                                    {
                                        XmlNode P_Node2 = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, P_Node2, "TypeUnit", "Точка", true);

                                        XmlNode P_Node2_1 = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, P_Node2_1, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, P_Node2_1, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, P_Node2_1, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, P_Node2_1, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        AddAttribute(Doc, P_Node2_1, "NumGeopoint", pnt.pntNum, false);

                                        P_Node2.AppendChild(P_Node2_1);
                                        // Each deleted entry is inserted before whatever is last
                                        // in Node at that moment. Example: with children A, B, C,
                                        // deleted points D and E give A, B, D, E, C, so they keep
                                        // their order and C stays last. If Node has no children,
                                        // LastChild is null and InsertBefore appends at the end.
                                        Node.InsertBefore(P_Node2, Node.LastChild);
                                    }
                                }
                            }
                        }

                        // Example: two contours with one and two easy contours yield three
                        // SpecifyRelatedParcel elements under Parent.
                        Parent.AppendChild(Node);
                    }
                }
            }
            else
            {
                // isSdiel is false here, meaning the object has at most one contour or the source
                // has two or more.
                if (!isSdiel) // объединение
                {
                    bool haveNewPoints = false;
                    // All of the object's points are loaded in one array, independent of contours.
                    // This array decides haveNewPoints and supplies the ChangeBorder entries
                    // below.
                    geomPointItem[] pntArr = geomPointItem.GetObjectPoints(obj.Id, true);
                    foreach (geomPointItem pnt in pntArr)
                    {
                        // pntStatus is tested as a bit flag, so a point that carries New together
                        // with other flags still counts.
                        if ((pnt.pntStatus & pointStatus.New) == pointStatus.New)
                            haveNewPoints = true;
                    }
                    Boolean Over = false;
                    // With no New points, one element lists every point as a ChangeBorder,
                    // followed by the source's deleted points.
                    if (!haveNewPoints)
                    {
                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                        if (obj.zuName == ALLZUName.ВнесениеСведенийОНовомУчастке)
                        {
                            geomContourItem[] conts = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.toZU, obj.zuVellenixlNumber);
                            if (conts.Length > 0)
                                AddAttribute(Doc, Node, "NumberRecord", conts[0].cnNumberRecord, false);
                        }
                        // PrevPnts is loaded once here for the whole point loop and is used only
                        // to resolve linked points.
                        geomPointItem[] PrevPnts = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);
                        Int32 iPnt = 0;

                        // Every point yields exactly one ChangeBorder with a NewOrdinate, so the
                        // number of ChangeBorder entries before the deleted ones equals
                        // pntArr.Length.
                        foreach (geomPointItem pnt in pntArr)
                        {
                            iPnt++;
                            XmlNode Node2 = Doc.CreateElement("ChangeBorder");
                            AddAttribute(Doc, Node2, "TypeUnit", "Точка", true);
                            // A point flagged Move gets both ordinates, and both are taken from
                            // this point's own pntX and pntY. Only NewOrdinate carries
                            // DeltaGeopoint, PointPref and GeopointZacrep.
                            if ((pnt.pntStatus & pointStatus.Move) == pointStatus.Move)
                            {
                                XmlNode Node2_1 = Doc.CreateElement("OldOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, Node2_1, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_1, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, Node2_1, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_1, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                AddAttribute(Doc, Node2_1, "NumGeopoint", pnt.pntNum, false);
                                Node2.AppendChild(Node2_1);

                                XmlNode Node2_2 = Doc.CreateElement("NewOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, Node2_2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, Node2_2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                }

                                AddAttribute(Doc, Node2_2, "NumGeopoint", pnt.pntNum, false);
                                AddAttribute(Doc, Node2_2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, Node2_2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "", false);
                                AddAttributeIfNotEmpty(Doc, Node2_2, "GeopointZacrep", pnt.pntKindText);
                                Node2.AppendChild(Node2_2);
                            }
                            else
                            {
                                // A point that is neither moved nor linked to a source point gets
                                // only a NewOrdinate.
                                if (pnt.pntUtPointId <= 0)
                                {
                                    XmlNode Node2_2 = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, Node2_2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, Node2_2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    AddAttribute(Doc, Node2_2, "NumGeopoint", pnt.pntNum, false);
                                    AddAttribute(Doc, Node2_2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "", false);
                                    AddAttributeIfNotEmpty(Doc, Node2_2, "GeopointZacrep", pnt.pntKindText);
                                    Node2.AppendChild(Node2_2);
                                }
                                else
                                {
                                    // A linked point is resolved in PrevPnts the same way as in
                                    // the param_Dyrka branch. When no source point has that Id,
                                    // this ChangeBorder ends up with only a NewOrdinate.
                                    geomPointItem PrevPnt = null;
                                    foreach (geomPointItem pntItem in PrevPnts)
                                    {
                                        if (pntItem.Id == pnt.pntUtPointId)
                                        {
                                            PrevPnt = pntItem;
                                        }
                                    }
                                    if (PrevPnt != null)
                                    {
                                        XmlNode Node2_1 = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, Node2_1, "X", PrevPnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, Node2_1, "Y", PrevPnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, Node2_1, "X", PrevPnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, Node2_1, "Y", PrevPnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        AddAttribute(Doc, Node2_1, "NumGeopoint", pnt.pntNum, false);
                                        Node2.AppendChild(Node2_1);
                                    }

                                    XmlNode Node2_2 = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, Node2_2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, Node2_2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }

                                    AddAttribute(Doc, Node2_2, "NumGeopoint", pnt.pntNum, false);
                                    AddAttribute(Doc, Node2_2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "", false);
                                    AddAttributeIfNotEmpty(Doc, Node2_2, "GeopointZacrep", pnt.pntKindText);
                                    Node2.AppendChild(Node2_2);
                                }
                            }
                            // The ChangeBorder is appended here, after whichever branch filled it,
                            // so Node keeps the order of pntArr.
                            Node.AppendChild(Node2);
                        }
                        // Deleted source points are appended after all of the object's points, in
                        // SourcePnts order. When there is no source object or it has no contours,
                        // nothing is added.
                        if (SourcePnts != null)
                        {
                            foreach (geomPointItem pnt in SourcePnts)  //цикл по точкам удаления        
                            {
                                if (pnt.pntIsDel)
                                {
                                    XmlNode Node2 = Doc.CreateElement("ChangeBorder");
                                    AddAttribute(Doc, Node2, "TypeUnit", "Точка", true);
                                    XmlNode Node2_1 = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, Node2_1, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_1, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, Node2_1, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_1, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    AddAttribute(Doc, Node2_1, "NumGeopoint", pnt.pntNum, false);
                                    Node2.AppendChild(Node2_1);
                                    Node.AppendChild(Node2);
                                }
                            }
                        }

                        // eExistSubParcels6 receives Node only after all ChangeBorder entries are
                        // in place. The instance itself is not kept.
                        new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                        // Node is attached to Parent only once it is fully built.
                        Parent.AppendChild(Node);
                    }
                    else
                        if (Over)
                    {
                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

                        geomPointItem[] PrevPnts = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);
                        Int32 iPnt = 0;

                        foreach (geomPointItem pnt in pntArr)
                        {
                            iPnt++;

                            XmlNode Node2 = Doc.CreateElement("ChangeBorder");
                            AddAttribute(Doc, Node2, "TypeUnit", "Точка", true);
                            if ((pnt.pntStatus & pointStatus.Move) == pointStatus.Move)
                            {
                                XmlNode Node2_1 = Doc.CreateElement("OldOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, Node2_1, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_1, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, Node2_1, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_1, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                AddAttribute(Doc, Node2_1, "NumGeopoint", pnt.pntNum, false);
                                Node2.AppendChild(Node2_1);

                                XmlNode Node2_2 = Doc.CreateElement("NewOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, Node2_2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, Node2_2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                }

                                AddAttribute(Doc, Node2_2, "NumGeopoint", pnt.pntNum, false);
                                AddAttribute(Doc, Node2_2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, Node2_2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "", false);
                                AddAttributeIfNotEmpty(Doc, Node2_2, "GeopointZacrep", pnt.pntKindText);
                                Node2.AppendChild(Node2_2);
                            }
                            else
                            {
                                if (pnt.pntUtPointId <= 0)
                                {
                                    XmlNode Node2_2 = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, Node2_2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, Node2_2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    AddAttribute(Doc, Node2_2, "NumGeopoint", pnt.pntNum, false);
                                    AddAttribute(Doc, Node2_2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "", false);
                                    AddAttributeIfNotEmpty(Doc, Node2_2, "GeopointZacrep", pnt.pntKindText);
                                    Node2.AppendChild(Node2_2);
                                }
                                else
                                {
                                    geomPointItem PrevPnt = null;
                                    foreach (geomPointItem pntItem in PrevPnts)
                                    {
                                        if (pntItem.Id == pnt.pntUtPointId)
                                        {
                                            PrevPnt = pntItem;
                                        }
                                    }
                                    if (PrevPnt != null)
                                    {
                                        XmlNode Node2_1 = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, Node2_1, "X", PrevPnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, Node2_1, "Y", PrevPnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, Node2_1, "X", PrevPnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, Node2_1, "Y", PrevPnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        AddAttribute(Doc, Node2_1, "NumGeopoint", pnt.pntNum, false);
                                        Node2.AppendChild(Node2_1);
                                    }

                                    XmlNode Node2_2 = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, Node2_2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, Node2_2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, Node2_2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }

                                    AddAttribute(Doc, Node2_2, "NumGeopoint", pnt.pntNum, false);
                                    AddAttribute(Doc, Node2_2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, Node2_2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "", false);
                                    AddAttributeIfNotEmpty(Doc, Node2_2, "GeopointZacrep", pnt.pntKindText);
                                    Node2.AppendChild(Node2_2);
                                }
                            }
                            Node.AppendChild(Node2);
                        }
                        new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);

                        Parent.AppendChild(Node);
                    }
                    else // при объединении нужно сравнивать с исходником 
                    {

                        int iContour = 1;

                        // With new points, every contour is written as a complete "AllBorder" in
                        // its own element. NumberRecord is added only when there is more than one
                        // contour. Existing sub-parcels are written once, in the first element.
                        foreach (geomContourItem oCont in SubCont)
                        {                            
                            // Each contour gets a new SpecifyRelatedParcel, and Node is reassigned
                            // on every pass.
                            Node = Doc.CreateElement("SpecifyRelatedParcel");
                            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                            if (SubCont.Length > 1)
                            {
                                AddAttribute(Doc, Node, "NumberRecord", oCont.cnNumberRecord, false);
                                iContour++;
                            }
                            XmlNode ANode = Doc.CreateElement("AllBorder");
                            // eEntity_Spatial6 is given ANode, the current contour and obj to
                            // build the AllBorder content. ANode is then attached to Node.
                            new eEntity_Spatial6(Doc, ANode, oCont, CoordSys_GUID, changeXY, true, false, obj);
                            Node.AppendChild(ANode);

                            // Contours are compared by reference, so only the object in the first
                            // slot of SubCont triggers eExistSubParcels6.
                            if (oCont == SubCont[0])
                                new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);

                            Parent.AppendChild(Node);
                        }
                    }
                }
                else
                {
                    // When several object contours face a source with fewer than two, one element
                    // covers all of them. The contour content comes from eContours6, which
                    // receives the whole SubCont array.
                    Node = Doc.CreateElement("SpecifyRelatedParcel");
                    AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                    new eContours6(Doc, Node, SubCont, CoordSys_GUID, changeXY, true,
                        true, "NewContour", "Definition", false, true, obj, frmRub, dest);

                    // Existing sub-parcels are written into the same element, after the eContours6
                    // output.
                    new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);

                    // Exactly one SpecifyRelatedParcel is appended to Parent in this branch,
                    // whatever the number of contours.
                    Parent.AppendChild(Node);
                }
            }
        }
    }
}
