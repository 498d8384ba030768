/*
 * Builds "SpecifyRelatedParcel" XML elements describing how a parcel object's border points relate
 * to an existing object with the same zuVellenixlNumber, and appends them to Parent. The path is
 * chosen up front. When the Dyrka parameter is set, one element is written per easy contour, with
 * a ChangeBorder per point. Otherwise, a multi-contour object paired with at most one existing
 * contour goes through eContours6. Any other case writes either a point-by-point element or one
 * AllBorder element per contour. Every coordinate is printed with two decimals and a dot
 * separator, and X and Y are swapped when changeXY is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;


namespace xmlKPT2
{
    public class eDefParcel6 : BaseXML6
    {
        /// <summary>
        /// Compares kiParamItem.param_Dyrka with the exact string "true"; string equality is
        /// ordinal and case-sensitive, so "True" or " true" gives false.
        /// </summary>
        public bool GetDyrkaParam()
        {
            bool res = false;
            res = kiParamItem.param_Dyrka == "true";
            return res;
        }


        /// <summary>
        /// Elements are created through doc and attached to Parent; CoordSys_GUID, frmRub and dest
        /// are only passed on to the nested builders.
        /// </summary>
        public eDefParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, bool changeXY, string CoordSys_GUID, xmlMP.frmRubric frmRub, string dest)
        {
            // Doc has to be assigned before anything else, because every CreateElement and
            // AddAttribute call below goes through it.
            Doc = doc;
            bool changeExisting = false;
            // The length of this contour list drives both the changeExisting decision and the
            // outer loop of the Dyrka path.
            geomContourItem[] objcontours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Own, obj.zuVellenixlNumber);
            // When this lookup returns null, no existing contours or points are gathered, and
            // every step that depends on them is skipped.
            ALLObjectInfoItem ExistingRelationObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            geomPointItem[] ExistingPoints = null;
            geomContourItem[] existingrelationcontours = null;
            // Stays 0 without a related object, so changeExisting then depends only on whether obj
            // has more than one contour.
            int existingrelationcontourscount = 0;
            //
            bool dyrka;
            //
            if (ExistingRelationObject != null)
            {
                existingrelationcontours = geomContourItem.GetContourList(ExistingRelationObject.Id, geomContourTypeObject.Own,ExistingRelationObject.zuVellenixlNumber);
                existingrelationcontourscount = existingrelationcontours.Length;
                // Points of all existing contours are flattened in contour order; ExistingPoints
                // stays null when there are no contours, which disables the deleted-point pass in
                // the point-by-point branch.
                List<geomPointItem> tempList = new List<geomPointItem>();
                if (existingrelationcontourscount > 0)
                {
                    foreach (geomContourItem item in existingrelationcontours)
                        tempList.AddRange(item.Points);
                    ExistingPoints = tempList.ToArray();
                }
            }
            // Both conditions must hold, for example 3 own contours against 1 or 0 existing
            // contours; 2 against 2 leaves changeExisting false.
            if ((objcontours.Length > 1) & (existingrelationcontourscount < 2))
            {
                changeExisting = true;
            }
            
            // Existing contours get their cnEasyContours filled here, before the Dyrka path
            // indexes into them by position.
            if (existingrelationcontours != null)
            {
                foreach (geomContourItem item in existingrelationcontours)
                {
                    item.FillEndPointContours();
                }
            }
            //
            dyrka = GetDyrkaParam();
            // Dyrka path: each easy contour of each own contour becomes a separate
            // SpecifyRelatedParcel element.
            if (dyrka)
            {
                // After the increment, countcnt is the 1-based position of the current contour,
                // used to pair it with the existing contour at the same position.
                int countcnt = 0;
                foreach (geomContourItem cnt in objcontours)
                {
                    countcnt++;
                    int cntpointscount = 0;
                    // Fills cnEasyContours for this contour, which the inner loop reads next.
                    cnt.FillEndPointContours();
                    // Source points of the parent file, used to resolve pntUtPointId into the
                    // point's earlier coordinates; fetched again for every contour.
                    geomPointItem[] srcpoints = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true,obj.zuVellenixlNumber);
                    // 1-based position of the easy contour, used to pick the existing easy contour
                    // at the same index.
                    int subcount=0;
                    foreach (geomEasyContour item2 in cnt.cnEasyContours)
                    {
                        subcount++;
                        // Node is replaced on each pass, so after the constructor it holds only
                        // the last element created.
                        this.Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                        // Repeats the same contour query as objcontours and always takes the first
                        // contour's cnNumberRecord, so every element gets that value whichever
                        // contour is being written.
                        if (obj.zuName == ALLZUName.Waterself) //для Многоконтурных НГ добавляем атрибут NumberRecord
                        {
                            geomContourItem[] grigCountours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Own, obj.zuVellenixlNumber);
                            if (grigCountours.Length > 0)
                            {
                                AddAttribute(Doc, Node, "NumberRecord", grigCountours[0].cnNumberRecord, false);
                            }
                        }
                 
                        foreach (geomPointItem point in item2.PointArray)
                        {
                            cntpointscount++;
                            XmlNode ChangeBorder = Doc.CreateElement("ChangeBorder");
                            AddAttribute(Doc, ChangeBorder, "TypeUnit", "Точка", true);
                            // A positive pntUtPointId links the point to a source point. The
                            // OldOrdinate takes the source point's coordinates but the current
                            // point's number. If the Id occurs twice, the last match wins; with no
                            // match, only the NewOrdinate is written.
                            if (point.pntUtPointId > 0)
                            {
                                geomPointItem OldPoint = null;
                                foreach (geomPointItem oldpnt in srcpoints)
                                {
                                    if (oldpnt.Id == point.pntUtPointId)
                                    {
                                        OldPoint = oldpnt;
                                    }
                                }
                                if (OldPoint != null)
                                {
                                    XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        // With changeXY the stored Y goes into attribute X and the
                                        // stored X into attribute Y; for example pntX 12.345 and
                                        // pntY 7.1 give X="7.10" Y="12.35" (rounded half away from
                                        // zero, assuming the default format rounding).
                                        AddAttribute(Doc, OldOrdinate, "X", OldPoint.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, OldOrdinate, "Y", OldPoint.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, OldOrdinate, "X", OldPoint.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, OldOrdinate, "Y", OldPoint.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    AddAttribute(Doc, OldOrdinate, "NumGeopoint", point.pntNum, false);
                                    ChangeBorder.AppendChild(OldOrdinate);
                                }
                            }
                            //
                            XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, NewOrdinate, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, NewOrdinate, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                            }
                            else
                            {
                                AddAttribute(Doc, NewOrdinate, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, NewOrdinate, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                            }
                            AddAttribute(Doc, NewOrdinate, "NumGeopoint", point.pntNum, false);
                            // Replace(',', '.') forces a dot separator when the current culture
                            // formats decimals with a comma.
                            AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                            // Reads the first character of OldNumView, so an empty string would
                            // throw IndexOutOfRangeException; PointPref gets "н" only when that
                            // first character is 'н', and an empty value otherwise.
                            AddAttribute(Doc, NewOrdinate, "PointPref", point.OldNumView[0] == 'н' ? "н" : "", false);
                            AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", point.pntKindText);
                            ChangeBorder.AppendChild(NewOrdinate);
                            //
                            Node.AppendChild(ChangeBorder);
                        }
                        // Deleted existing points are added only when the two objects have the
                        // same number of contours and the paired contours have the same number of
                        // easy contours; this keeps countcnt-1 and subcount-1 valid indexes into
                        // the existing lists.
                        if (existingrelationcontourscount == objcontours.Length)
                        {
                            if (
                                (objcontours[countcnt - 1].cnEasyContours.Count) 
                                == (existingrelationcontours[countcnt - 1].cnEasyContours.Count)
                                )
                            {
                                //
                                foreach (geomPointItem oldpnt in existingrelationcontours[countcnt - 1].cnEasyContours[subcount-1].PointArray)
                                {
                                    // A point flagged pntIsDel is written with an OldOrdinate only
                                    // and no NewOrdinate.
                                    if (oldpnt.pntIsDel) //outPointdel
                                    {
                                        XmlNode ChangeBorder = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, ChangeBorder, "TypeUnit", "Точка", true);
                                        XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, OldOrdinate, "X", oldpnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, OldOrdinate, "Y", oldpnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, OldOrdinate, "X", oldpnt.pntX.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, OldOrdinate, "Y", oldpnt.pntY.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        AddAttribute(Doc, OldOrdinate, "NumGeopoint", oldpnt.pntNum, false);
                                        ChangeBorder.AppendChild(OldOrdinate);
                                        //
                                        Node.InsertBefore(ChangeBorder, Node.LastChild);
                                    }
                                }
                            }
                           
                        }
                        // Attached only after its deleted-point entries are inserted, once per
                        // easy contour.
                        Parent.AppendChild(Node);
                    }
                }
            }
            else if (!changeExisting)
            {
                // Becomes true if any point has bit 1 of pntStatus set; status 3 sets it, status 2
                // does not.
                bool IsOuterChanges=false;
                geomPointItem[] objpoints = geomPointItem.GetObjectPoints(obj.Id, true);
                foreach (geomPointItem point in objpoints)
                {
                    if (((int)point.pntStatus & 1) == 1)
                        IsOuterChanges = true;
                }

                // With no bit-1 point, a single element lists every point of obj in the order
                // GetObjectPoints returns them.
                if (!IsOuterChanges)
                {
                    this.Node = Doc.CreateElement("SpecifyRelatedParcel");
                    AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                    if (obj.zuName == ALLZUName.Waterself)
                    {
                        geomContourItem[] grigCountours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Own, obj.zuVellenixlNumber);
                        if (grigCountours.Length > 0)
                        {
                            AddAttribute(Doc, Node, "NumberRecord", grigCountours[0].cnNumberRecord, false);
                        }
                    }
                    // Used in the else branch below to look up the earlier coordinates of points
                    // that carry a pntUtPointId.
                    geomPointItem[] srcpoints = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id,true, obj.zuVellenixlNumber);
                    for (int i = 0; i < objpoints.Length; i++ )
                    {
                        XmlNode Border = Doc.CreateElement("ChangeBorder");
                        AddAttribute(Doc, Border, "TypeUnit", "Точка", true);
                        geomPointItem point = objpoints[i];

                        // Bit 2 set: OldOrdinate and NewOrdinate both come from this same point,
                        // so they carry identical coordinates; only statuses without bit 1, such
                        // as 2, can reach this branch.
                        if (((int)point.pntStatus & 2) == 2)
                        {
                            XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, OldOrdinate, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, OldOrdinate, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                            }
                            else
                            {
                                AddAttribute(Doc, OldOrdinate, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, OldOrdinate, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                            }
                            AddAttribute(Doc, OldOrdinate, "NumGeopoint", point.pntNum, false);
                            Border.AppendChild(OldOrdinate);

                            //
                            XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, NewOrdinate, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, NewOrdinate, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                            }
                            else
                            {
                                AddAttribute(Doc, NewOrdinate, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, NewOrdinate, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                            }
                            AddAttribute(Doc, NewOrdinate, "NumGeopoint", point.pntNum, false);
                            AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, NewOrdinate, "PointPref", point.OldNumView[0] == 'н' ? "н" : "", false);
                            AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", point.pntKindText);
                            Border.AppendChild(NewOrdinate);
                        }
                        else
                        {
                            // No source link (0 or negative): the point is written with a
                            // NewOrdinate only.
                            if (objpoints[i].pntUtPointId <= 0)
                            {
                                XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, NewOrdinate, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, NewOrdinate, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, NewOrdinate, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, NewOrdinate, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                AddAttribute(Doc, NewOrdinate, "NumGeopoint", point.pntNum, false);
                                AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, NewOrdinate, "PointPref", point.OldNumView[0] == 'н' ? "н" : "", false);
                                AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", point.pntKindText);
                                Border.AppendChild(NewOrdinate);
                            }
                            else
                            {                                 
                                // Same lookup as in the Dyrka path: the last source point whose Id
                                // matches supplies the OldOrdinate, and with no match only the
                                // NewOrdinate is written.
                                geomPointItem OldPoint = null;
                                foreach (geomPointItem oldpnt in srcpoints)
                                {
                                    if (oldpnt.Id == point.pntUtPointId)
                                    {
                                        OldPoint = oldpnt;
                                    }
                                }
                                if (OldPoint != null)
                                {
                                    XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, OldOrdinate, "X", OldPoint.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, OldOrdinate, "Y", OldPoint.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, OldOrdinate, "X", OldPoint.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, OldOrdinate, "Y", OldPoint.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    AddAttribute(Doc, OldOrdinate, "NumGeopoint", point.pntNum, false);
                                    Border.AppendChild(OldOrdinate);
                                }
                                //
                                XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, NewOrdinate, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, NewOrdinate, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, NewOrdinate, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, NewOrdinate, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                AddAttribute(Doc, NewOrdinate, "NumGeopoint", point.pntNum, false);
                                AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, NewOrdinate, "PointPref", point.OldNumView[0] == 'н' ? "н" : "", false);
                                AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", point.pntKindText);
                                Border.AppendChild(NewOrdinate);
                            }
                            
                        }
                        // Every point of obj produces exactly one ChangeBorder, even if it ends up
                        // with only a NewOrdinate.
                        Node.AppendChild(Border);
                    }
                    // After all of obj's points, every existing point flagged pntIsDel from all
                    // existing contours is appended with an OldOrdinate only.
                    if (ExistingPoints != null)
                    {
                        foreach (geomPointItem item3 in ExistingPoints)
                        {
                            if (item3.pntIsDel)
                            {
                                XmlNode ChangeBorder = Doc.CreateElement("ChangeBorder");

                                AddAttribute(Doc, ChangeBorder, "TypeUnit", "Точка", true);
                                XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, OldOrdinate, "X", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, OldOrdinate, "Y", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, OldOrdinate, "X", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, OldOrdinate, "Y", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                AddAttribute(Doc, OldOrdinate, "NumGeopoint", item3.pntNum, false);
                                ChangeBorder.AppendChild(OldOrdinate);
                                //
                                Node.AppendChild(ChangeBorder);
                            }
                        }
                    }
                    // Sub-parcels are added to Node before it is attached, so they follow all
                    // ChangeBorder entries.
                    new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest); 
                    Parent.AppendChild(Node);
                }
                else
                {
                    // Fallback when some point has bit 1 of pntStatus set: one
                    // SpecifyRelatedParcel element is written per own contour.
                    int countcnt = 1;
                    foreach (geomContourItem cnt in objcontours)
                    {
                        this.Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                        // NumberRecord is added only when obj has more than one contour, taken
                        // from the contour being written.
                        if (objcontours.Length > 1)
                        {
                            AddAttribute(Doc, Node, "NumberRecord", cnt.cnNumberRecord, false);
                            countcnt++;
                        }
                        XmlNode AllBorder = Doc.CreateElement("AllBorder");

                        // Each contour is written as a whole in its own AllBorder; the sub-parcel
                        // list goes only into the first contour's element.
                        new eEntity_Spatial6(Doc, AllBorder, cnt, CoordSys_GUID, changeXY, true, false, obj);
                        Node.AppendChild(AllBorder);
                        if (cnt == objcontours[0])
                            new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                        Parent.AppendChild(Node);
                    }
                }
            }
            else
            {
                // Writes one element for all of obj's contours through eContours6, then its
                // sub-parcels; existing points and the Dyrka setting play no part here.
                this.Node = Doc.CreateElement("SpecifyRelatedParcel");
                AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                new eContours6(Doc, Node, objcontours, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, frmRub, dest);
                new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                Parent.AppendChild(Node);
            }
             
        }
    }
}
