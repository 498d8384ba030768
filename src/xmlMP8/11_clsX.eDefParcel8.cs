/*
 * Builds SpecifyRelatedParcel elements that describe how a plot's border changes, and attaches
 * them under a given parent node. The related plot is the one whose cadastral number equals this
 * plot's vellenixl number. The constructor first reads the plot's contours and points and the
 * related plot's contours. When the Dyrka parameter is on, it writes one element per simple
 * contour, listing each point. Otherwise it writes either point-by-point ChangeBorder entries,
 * whole AllBorder contours, or all contours through eContours8 when the geometry is flagged as
 * erroneous. Deleted related points are added as old-only entries, and eExistSubParcels8 writes
 * sub-parcel changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlMP8
{
    /// <summary>
    /// All work happens in the constructor. Doc and Node are members inherited from BaseXML8 that
    /// the constructor sets, and Node is reassigned for each element it creates.
    /// </summary>
    public class eDefParcel8:BaseXML8
    {
        /// <summary>
        /// Compares the parameter text exactly and case-sensitively with "true", so "True" or "
        /// true" also select the non-direction route.
        /// </summary>
        public bool GetDyrkaParam()
        {
            bool res = false;
            res = kiParamItem.param_Dyrka == "true";
            return res;
        }

        public eDefParcel8(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj,
            bool changeXY, string CoordSys_GUID, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            bool IsErrGeometry = false;
            // Contours of the plot itself. Their count drives the error-geometry check, the
            // per-contour loops and the contour-count match against the related plot.
            geomContourItem[] cna = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcel, obj.zuVellenixlNumber);
            // Looks up the related plot in the same file by treating this plot's vellenixl number
            // as a cadastral number. When nothing is found, ParentConts and ParentPts stay null
            // and lengthParentConts stays 0.
            ALLObjectInfoItem ParentZuObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            geomPointItem[] ParentPts = null;
            geomContourItem[] ParentConts = null;
            int lengthParentConts = 0;
            if (ParentZuObject != null)
            {
                ParentConts = geomContourItem.GetContourList(ParentZuObject.Id, geomContourTypeObject.Parcel, ParentZuObject.zuVellenixlNumber);
                lengthParentConts = ParentConts.Length;
                List<geomPointItem> ParentPtsList = new List<geomPointItem>();
                // ParentPts is set only when the related plot has at least one contour, so later
                // code still checks it for null.
                if (lengthParentConts > 0)
                {
                    foreach (geomContourItem geomCont in ParentConts)
                        ParentPtsList.AddRange(geomCont.Points);
                    // Points of all related contours, flattened in contour order. Only the
                    // point-by-point non-direction route reads them, to add deleted points.
                    ParentPts = ParentPtsList.ToArray();
                }
            }
            // Error geometry means the plot has several contours while the related plot found by
            // the same vellenixl number has fewer than two (none found counts as zero). This flag
            // only affects the non-direction path. The direction path ignores it.
            if (cna.Length > 1 & lengthParentConts < 2)
            {
                IsErrGeometry = true;
            }

            // The related contours are prepared here, before the direction route compares and
            // reads their cnEasyContours. The plot's own contours get the same call at the top of
            // each loop pass.
            if (ParentConts != null)
                foreach (geomContourItem geomCont in ParentConts)
                {
                    geomCont.FillEndPointContours();
                }

            bool IsDirection = false;
            IsDirection = GetDyrkaParam();
            if (IsDirection)
            {
                // numCont is a 1-based position of the current contour. It is used later as
                // numCont-1 to pick the related contour at the same position.
                int numCont = 0;
                foreach (geomContourItem cont in cna)
                {
                    numCont++;
                    int pointOrder = 0;

                    cont.FillEndPointContours();
                    // Source points of the file for this vellenixl number. A plot point links to
                    // one of them through pntUtPointId. The query repeats with the same arguments
                    // for every contour.
                    geomPointItem[] parControlPts = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);

                    // numCoEp is the 1-based position of the simple contour. It is used as
                    // numCoEp-1 to pick the related simple contour at the same position.
                    int numCoEp = 0;
                    foreach (geomEasyContour geomCoEp in cont.cnEasyContours)
                    {
                        numCoEp++;
                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

                        // For the Pravoobladatel kind, NumberRecord comes from the first contour
                        // of the same query that produced cna. Every element of the plot therefore
                        // carries that first contour's record, not the current contour's.
                        if (obj.zuName == ALLZUName.Pravoobladatel)
                        {
                            geomContourItem[] contjpr = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcel, obj.zuVellenixlNumber);
                            if (contjpr.Length > 0)
                                AddAttribute(Doc, Node, "NumberRecord", contjpr[0].cnNumberRecord, false);
                        }
                        foreach (geomPointItem point in geomCoEp.PointArray)
                        {
                            pointOrder++;
                            XmlNode Node1 = Doc.CreateElement("ChangeBorder");
                            AddAttribute(Doc, Node1, "TypeUnit", "Точка", true);

                            // Only points linked to a source point (id above zero) can get an
                            // OldOrdinate. The search scans every source point without stopping,
                            // so if ids repeat the last match wins. With no match, the
                            // ChangeBorder has only a NewOrdinate.
                            if (point.pntUtPointId > 0)
                            {
                                geomPointItem parPoint = null;
                                foreach (geomPointItem parPartPoint in parControlPts)
                                {
                                    if (parPartPoint.Id == point.pntUtPointId)
                                    {
                                        parPoint = parPartPoint;
                                    }

                                }
                                if (parPoint != null)
                                {
                                    XmlNode Node2 = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        // With changeXY the stored Y goes to the X attribute and
                                        // the stored X to Y. Values are formatted with two
                                        // decimals, and a decimal comma from the current culture
                                        // becomes a dot. For example, 12.346 formats as "12,35"
                                        // under a comma culture and is written as "12.35".
                                        AddAttribute(Doc, Node2, "X", parPoint.pntY.ToString("0.00").Replace(",", "."), false);
                                        AddAttribute(Doc, Node2, "Y", parPoint.pntX.ToString("0.00").Replace(",", "."), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, Node2, "X", parPoint.pntX.ToString("0.00").Replace(",", "."), false);
                                        AddAttribute(Doc, Node2, "Y", parPoint.pntY.ToString("0.00").Replace(",", "."), false);
                                    }
                                    // Coordinates come from the source point, but NumGeopoint
                                    // comes from the current point, so the old and new entries
                                    // share one number.
                                    AddAttribute(Doc, Node2, "NumGeopoint", point.pntNum, false);
                                    Node1.AppendChild(Node2);
                                }

                            }
                            XmlNode Node3 = Doc.CreateElement("NewOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, Node3, "X", point.pntY.ToString("0.00").Replace(",", "."), false);
                                AddAttribute(Doc, Node3, "Y", point.pntX.ToString("0.00").Replace(",", "."), false);
                            }
                            else
                            {
                                AddAttribute(Doc, Node3, "X", point.pntX.ToString("0.00").Replace(",", "."), false);
                                AddAttribute(Doc, Node3, "Y", point.pntY.ToString("0.00").Replace(",", "."), false);
                            }
                            AddAttribute(Doc, Node3, "NumGeopoint", point.pntNum, false);
                            // pntError is written with the same two-decimal, dot-separated format
                            // as the coordinates.
                            AddAttribute(Doc, Node3, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(",", "."), false);
                            AddAttribute(Doc, Node3, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false);
                            // GeopointZacrep is left out when the point's kind text is empty.
                            AddAttributeIfNotEmpty(Doc, Node3, "GeopointZacrep", point.pntKindText);

                            Node1.AppendChild(Node3);
                            Node.AppendChild(Node1);
                        }

                        // Deleted related points are merged only when both plots have the same
                        // contour count and the contours at this position have the same
                        // simple-contour count. That is what lets numCont-1 and numCoEp-1 pair
                        // contours purely by position.
                        if (lengthParentConts == cna.Length)
                        {
                            if (cna[numCont-1].cnEasyContours.Count == ParentConts[numCont-1].cnEasyContours.Count)
                            {
                                foreach (geomPointItem point in ParentConts[numCont - 1].cnEasyContours[numCoEp - 1].PointArray)
                                {
                                    if (point.pntIsDel)
                                    {
                                        XmlNode Node1 = Doc.CreateElement("ChangeBorder");//Создаем ChangeBorders нашего Parcels
                                        AddAttribute(Doc, Node1, "TypeUnit", "Точка", true);
                                        XmlNode Node2 = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, Node2, "X", point.pntY.ToString("0.00").Replace(",", "."), false);
                                            AddAttribute(Doc, Node2, "Y", point.pntX.ToString("0.00").Replace(",", "."), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, Node2, "X", point.pntX.ToString("0.00").Replace(",", "."), false);
                                            AddAttribute(Doc, Node2, "Y", point.pntY.ToString("0.00").Replace(",", "."), false);
                                        }
                                        AddAttribute(Doc, Node2, "NumGeopoint", point.pntNum, false);
                                        
                                        Node1.AppendChild(Node2);
                                        // Each deleted point goes before the element's current
                                        // last child, which stays the same during this loop. With
                                        // new points A, B, C and deleted points D, E, the order
                                        // becomes A, B, D, E, C. If no point was written,
                                        // LastChild is null and InsertBefore appends at the end.
                                        Node.InsertBefore(Node1, Node.LastChild);
                                    }
                                }
                            }
                        }

                        // Each simple contour gets its own SpecifyRelatedParcel with the same
                        // vellenixl number. No sub-parcels are written in this path.
                        Parent.AppendChild(Node);
                    }
                }

            }
            else
            {
                // When the error-geometry flag is set, this route skips point changes and writes
                // contours through eContours8 instead.
                if (!IsErrGeometry)
                {
                    bool isPntSets = false;
                    // isPntSets becomes true when any point of the plot has status bit 1 set. In
                    // that case the plot is written as whole AllBorder contours instead of point
                    // changes.
                    geomPointItem[] par_pntCnt = geomPointItem.GetObjectPoints(obj.Id, true);
                    foreach (geomPointItem point in par_pntCnt)
                        if (((ushort)point.pntStatus & 1) == 1) isPntSets = true;
                    if (!isPntSets)
                    {
                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

                        // isNoAllBorder is set only for a Pravoobladatel plot with no contours.
                        // Its element then keeps just VellenixlNumber and the sub-parcel output,
                        // with no ChangeBorder entries.
                        bool isNoAllBorder = false;

                        if (obj.zuName == ALLZUName.Pravoobladatel)
                        {
                            geomContourItem[] contjpr = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcel, obj.zuVellenixlNumber);
                            if (contjpr.Length > 0)
                                AddAttribute(Doc, Node, "NumberRecord", contjpr[0].cnNumberRecord, false);
                            else
                                isNoAllBorder = true;
                        }
                        if (!isNoAllBorder)
                        {
                            // The same source-point set the direction route uses, read once here
                            // for all points of the plot.
                            geomPointItem[] parControlPts = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);

                            int pointOrder = 0;
                            foreach (geomPointItem point in par_pntCnt)
                            {
                                pointOrder++;
                                XmlNode Node1 = Doc.CreateElement("ChangeBorder");
                                AddAttribute(Doc, Node1, "TypeUnit", "Точка", true);
                                // Status bit 2 writes both OldOrdinate and NewOrdinate from this
                                // same point, so they carry identical coordinates and numbers. The
                                // source-point lookup is skipped for such points.
                                if (((ushort)point.pntStatus & 2) == 2)
                                {
                                    XmlNode Node2 = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, Node2, "X", point.pntY.ToString("0.00").Replace(",", "."), false);
                                        AddAttribute(Doc, Node2, "Y", point.pntX.ToString("0.00").Replace(",", "."), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, Node2, "X", point.pntX.ToString("0.00").Replace(",", "."), false);
                                        AddAttribute(Doc, Node2, "Y", point.pntY.ToString("0.00").Replace(",", "."), false);
                                    }
                                    AddAttribute(Doc, Node2, "NumGeopoint", point.pntNum, false);
                                    Node1.AppendChild(Node2);
                                    XmlNode Node3 = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, Node3, "X", point.pntY.ToString("0.00").Replace(",", "."), false);
                                        AddAttribute(Doc, Node3, "Y", point.pntX.ToString("0.00").Replace(",", "."), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, Node3, "X", point.pntX.ToString("0.00").Replace(",", "."), false);
                                        AddAttribute(Doc, Node3, "Y", point.pntY.ToString("0.00").Replace(",", "."), false);
                                    }
                                    AddAttribute(Doc, Node3, "NumGeopoint", point.pntNum, false);
                                    AddAttribute(Doc, Node3, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(",", "."), false);
                                    AddAttribute(Doc, Node3, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false); // 1085 - "н"
                                    AddAttributeIfNotEmpty(Doc, Node3, "GeopointZacrep", point.pntKindText);
                                    Node1.AppendChild(Node3);
                                }
                                else
                                {
                                    // Linked points follow the direction route's rule: old
                                    // coordinates from the matched source point when one exists,
                                    // new coordinates from the point itself.
                                    if (point.pntUtPointId > 0)
                                    {
                                        geomPointItem parPoint = null;
                                        foreach (geomPointItem parPartPoint in parControlPts)
                                        {
                                            if (parPartPoint.Id == point.pntUtPointId)
                                            {
                                                parPoint = parPartPoint;
                                            }
                                        }
                                        if (parPoint != null)
                                        {
                                            XmlNode Node2 = Doc.CreateElement("OldOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, Node2, "X", parPoint.pntY.ToString("0.00").Replace(",", "."), false);
                                                AddAttribute(Doc, Node2, "Y", parPoint.pntX.ToString("0.00").Replace(",", "."), false);
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, Node2, "X", parPoint.pntX.ToString("0.00").Replace(",", "."), false);
                                                AddAttribute(Doc, Node2, "Y", parPoint.pntY.ToString("0.00").Replace(",", "."), false);
                                            }
                                            AddAttribute(Doc, Node2, "NumGeopoint", point.pntNum, false);
                                            Node1.AppendChild(Node2);
                                        }
                                        XmlNode Node3 = Doc.CreateElement("NewOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, Node3, "X", point.pntY.ToString("0.00").Replace(",", "."), false);
                                            AddAttribute(Doc, Node3, "Y", point.pntX.ToString("0.00").Replace(",", "."), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, Node3, "X", point.pntX.ToString("0.00").Replace(",", "."), false);
                                            AddAttribute(Doc, Node3, "Y", point.pntY.ToString("0.00").Replace(",", "."), false);
                                        }
                                        AddAttribute(Doc, Node3, "NumGeopoint", point.pntNum, false);
                                        AddAttribute(Doc, Node3, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(",", "."), false);
                                        AddAttribute(Doc, Node3, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false);
                                        AddAttributeIfNotEmpty(Doc, Node3, "GeopointZacrep", point.pntKindText);
                                        Node1.AppendChild(Node3);
                                    }
                                    else
                                    {
                                        // A point with neither status bit 2 nor a source link gets
                                        // only a NewOrdinate.
                                        XmlNode Node3 = Doc.CreateElement("NewOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, Node3, "X", point.pntY.ToString("0.00").Replace(",", "."), false);
                                            AddAttribute(Doc, Node3, "Y", point.pntX.ToString("0.00").Replace(",", "."), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, Node3, "X", point.pntX.ToString("0.00").Replace(",", "."), false);
                                            AddAttribute(Doc, Node3, "Y", point.pntY.ToString("0.00").Replace(",", "."), false);
                                        }
                                        AddAttribute(Doc, Node3, "NumGeopoint", point.pntNum, false);
                                        AddAttribute(Doc, Node3, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(",", "."), false);
                                        AddAttribute(Doc, Node3, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false);
                                        AddAttributeIfNotEmpty(Doc, Node3, "GeopointZacrep", point.pntKindText);
                                        Node1.AppendChild(Node3);
                                    }
                                }
                                Node.AppendChild(Node1);
                            }
                            // Deleted points of the related plot, from all its contours in order,
                            // are appended after every plot point. The direction route instead
                            // inserts them before the last point of each simple contour.
                            if (ParentPts != null)
                            {
                                foreach (geomPointItem point in ParentPts)
                                {
                                    if (point.pntIsDel)
                                    {
                                        XmlNode Node1 = Doc.CreateElement("ChangeBorder");//Создаем ChangeBorders нашего Parcels
                                        AddAttribute(Doc, Node1, "TypeUnit", "Точка", true);
                                        XmlNode Node2 = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, Node2, "X", point.pntY.ToString("0.00").Replace(",", "."), false);
                                            AddAttribute(Doc, Node2, "Y", point.pntX.ToString("0.00").Replace(",", "."), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, Node2, "X", point.pntX.ToString("0.00").Replace(",", "."), false);
                                            AddAttribute(Doc, Node2, "Y", point.pntY.ToString("0.00").Replace(",", "."), false);
                                        }
                                        AddAttribute(Doc, Node2, "NumGeopoint", point.pntNum, false);
                                        Node1.AppendChild(Node2);
                                        Node.AppendChild(Node1);
                                    }
                                }
                            }
                        }
                        // Runs even when isNoAllBorder skipped the points, so sub-parcel changes
                        // are written into the element before it is attached to Parent.
                        new eExistSubParcels8(doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);//Создаем изменение для части земельного участка
                        Parent.AppendChild(Node);
                    }
                    else
                    {
                        int m = 1;
                        // One element per contour, each holding that contour's full border under
                        // AllBorder. eExistSubParcels8 runs on each of these elements with the
                        // same plot. An empty cna writes nothing.
                        foreach (geomContourItem cont in cna)
                        {
                            Node = Doc.CreateElement("SpecifyRelatedParcel");
                            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                            // NumberRecord is written only when the plot has more than one
                            // contour. A single-contour plot is identified by its vellenixl number
                            // alone.
                            if (cna.Length > 1)
                            {
                                AddAttribute(Doc, Node, "NumberRecord", cont.cnNumberRecord, false);
                                m++;
                            }

                            XmlNode nodeAllBorder = Doc.CreateElement("AllBorder");
                            // The contour's border geometry is built inside nodeAllBorder, which
                            // is then attached to the element.
                            new eEntity_Spatial8(Doc, nodeAllBorder, cont, CoordSys_GUID, changeXY, true, false, obj);
                            Node.AppendChild(nodeAllBorder);
                            new eExistSubParcels8(doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);//Создаем изменение для части земельного участка
                            Parent.AppendChild(Node);
                            
                        }
                    }
                }
                else
                {
                    // For error geometry, a single element receives every contour through
                    // eContours8. No ChangeBorder or deleted-point entries are written.
                    Node = Doc.CreateElement("SpecifyRelatedParcel");
                    AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                    new eContours8(doc, Node, cna, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, frmRub, dest);
                    new eExistSubParcels8(doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                    Parent.AppendChild(Node);
                }

            }
        }
    }
}
