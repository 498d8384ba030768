/*
 * Builds one EntitySpatial XML element from geometry points and segments and appends it under the
 * parent node the caller passes in. Each constructor overload takes its points either from an
 * object or part id or from a given contour, and sets EntSys from a zuNoteZON value. It then walks
 * the points in order, closing a SpatialElement ring at every point flagged Change, and finally
 * numbers the segments into a Borders list that is attached when border is true. Most overloads
 * first merge points flagged pntIsDel from an earlier object version into the current list, and
 * some write OldOrdinate next to NewOrdinate. The point walk must run before the segment pass,
 * because the Borders numbering reads the first ring's size, cf, which only the walk sets.
 */
using System;
using System.Linq;
using System.Xml;
using kiCommonType;
using garveRo;
using aldeLia;
using System.Collections.Generic;

namespace xmlMP
{
    /// <summary>
    /// Each constructor does its whole job during construction. By the time it returns, Node holds
    /// the finished EntitySpatial element and has been appended to Parent, so callers pass the
    /// parent node in rather than attaching the result themselves. PB is the only other member, and
    /// every overload uses it for Definition text.
    /// </summary>
    public class eEntity_Spatial6 : BaseXML6
    {
        /// <summary>
        /// Writes one EntitySpatial element for an object or, when obj is null, for its part, and
        /// appends it to Parent. Points are written as plain Ordinate elements; this overload reads
        /// no old coordinates and restores no removed points. The nnew flag is not read.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, ALLObjPartInfoItem part, string GUID, bool changeXY, bool border, bool newcontur, bool nnew)
        {
            // Doc is assigned first because every CreateElement call below goes through it. Node
            // then holds the EntitySpatial element that every closed ring and the optional Borders
            // list are attached to.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            // This is the fallback EntSys value. For example, GUID "42" gives "Id42" unless the
            // zuNoteZON test below replaces it.
            string id = "Id" + GUID;
            // The coordinate-system id comes from the object itself, or from the owning object
            // when only a part is given. Either way part must not be null when obj is null.
            ALLObjectInfoItem i = obj == null ? part.Object : obj;
            if (!string.IsNullOrEmpty(i.zuNoteZON))
            {
                // Only the second dot-separated piece of zuNoteZON is used. For example, "a.7.b"
                // gives "Id7". A value without a dot keeps the GUID-based id.
                var ars = i.zuNoteZON.Split('.');
                if (ars.Length > 1)
                    id = "Id" + ars[1];
            }

            AddAttribute(Doc, Node, "EntSys", id, false);

            // This first SpatialElement receives the first ring. Each time a ring closes, a fresh
            // element replaces it, so every ring ends up in its own SpatialElement under Node.
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            // The contour needs at least three points, because RoundClock reads indices 0, 1 and
            // 2. Fewer points throw IndexOutOfRangeException.
            geomPointItem[] allpoints = obj != null ? geomPointItem.GetObjectPoints(obj.Id, true) :
            geomPointItem.GetObjectPartPoints(part.Id, true);

            // The walk below iterates this list rather than allpoints. Here the list only receives
            // the fetched points in their original order, with no insertions.
            List<geomPointItem> points = new List<geomPointItem>();

            foreach (geomPointItem p in allpoints)
            {
                // This clears pntIsDel on the fetched point objects themselves. In this overload,
                // no point is therefore ever treated as deleted below.
                p.pntIsDel = false;
                points.Add(p);
            }

            // The result is not used further in this constructor.
            bool br = RegConvert.RoundClock(points[1].pntX, points[1].pntY, points[0].pntX, points[0].pntY, points[2].pntX, points[2].pntY);

            ALLObjectInfoItem obji = null;
            if (obj != null)
                obji = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            // start marks the first point of a ring. That point is kept in Ordinate so it can be
            // written again at the ring's end, which closes the contour.
            bool start = true;
            XmlNode Ordinate = null;
            // c stays false while the first ring is built. Units of the first ring are prepended,
            // so that ring comes out in reverse order. Later rings are appended in order.
            bool c = false;
            // cf2 counts points as they are visited. cf keeps the count reached at the first point
            // flagged Change, which is the size of the first ring. The Borders numbering relies on
            // it.
            int cf = 0, cf2 = 0;

            // Each pass handles one point. At a ring start it first builds the closing copy, then
            // always builds the point's own unit, places it, and closes the ring if the point is
            // flagged Change. Trace with A, B, C, D where only D has Change: the first
            // SpatialElement ends as A copy, D, C, B, A, so it starts and ends on A, and cf
            // becomes 4.
            foreach (geomPointItem pp in points.ToArray())
            {
                // cf2 counts every point here, so cf ends up equal to the first ring's point
                // count, with its Change point included.
                cf2++;
                {
                    if (start)
                    {
                        // Ordinate holds a second, separate element for the ring's first point.
                        // The point's own unit is still built further down on this same pass,
                        // which is why that point appears twice in the ring.
                        Ordinate = Doc.CreateElement("SpelementUnit");
                        AddAttribute(Doc, Ordinate, "TypeUnit", "Точка", false);
                        XmlNode nn1 = Doc.CreateElement("Ordinate");
                        if (changeXY)
                        {
                            // With changeXY, the X and Y values are swapped on output.
                            AddAttribute(Doc, nn1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            // The "0.00" format has no group separator, so the only comma the
                            // current culture can produce is the decimal one. For example, 1234.5
                            // becomes "1234.50" under either a comma or a dot culture.
                            AddAttribute(Doc, nn1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        // NumGeopoint takes OldNum as it stands, with no formatting, while
                        // DeltaGeopoint is pntError rounded to two decimals in the same way as the
                        // coordinates.
                        AddAttribute(Doc, nn1, "NumGeopoint", pp.OldNum, false);
                        AddAttribute(Doc, nn1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                        // PointPref is "н" only when the first character code of OldNumView is
                        // 1085. An empty OldNumView throws IndexOutOfRangeException here.
                        AddAttributeIfNotEmpty(Doc, nn1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "");

                        AddAttributeIfNotEmpty(Doc, nn1, "GeopointZacrep", pp.pntKindText);

                        Ordinate.AppendChild(nn1);
                        // Clearing start means the rest of the ring's points skip this block,
                        // until a Change point sets start again.
                        start = false;
                    }

                    // n2 is built for every point, the ring's first point included. That first
                    // point therefore appears both here and in the closing copy held in Ordinate.
                    XmlNode n2 = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, n2, "TypeUnit", "Точка", false);

                    XmlNode n1 = Doc.CreateElement("Ordinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, n1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, n1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, n1, "NumGeopoint", pp.OldNum, false);
                    AddAttribute(Doc, n1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                    AddAttributeIfNotEmpty(Doc, n1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, n1, "GeopointZacrep", pp.pntKindText);

                    // A point with pntIsDel set still gets a SpelementUnit, but without its
                    // coordinate child.
                    if (!pp.pntIsDel)
                        n2.AppendChild(n1);

                    // c is false only until the first Change point, so prepending reverses exactly
                    // the first ring and no later one.
                    if (c)
                        SpatialElement.AppendChild(n2);
                    else
                        SpatialElement.PrependChild(n2);

                    // A point flagged Change ends the current ring. The stored start point is
                    // added to close the ring, the ring is attached to Node, and a new
                    // SpatialElement is begun.
                    if ((pp.pntStatus & geomPointStatus.Change) == geomPointStatus.Change)
                    {
                        // The cf == 0 test keeps the count from the first Change point. Later
                        // Change points leave cf unchanged, so later rings never affect the
                        // reversed numbering.
                        if (cf == 0)
                            cf = cf2;

                        // When the Change point is also the ring's first point, Ordinate is that
                        // same point's copy, so a one-point ring is written as that point twice.
                        if (Ordinate != null)
                        {
                            // For the first ring the start copy is prepended, which places it at
                            // the head of the reversed sequence.
                            if (c)
                                SpatialElement.AppendChild(Ordinate);
                            else
                                SpatialElement.PrependChild(Ordinate);
                        }

                        // Only rings closed by a Change point are attached. Points after the last
                        // Change point are never added to Node.
                        Node.AppendChild(SpatialElement);

                        SpatialElement = Doc.CreateElement("SpatialElement");

                        // Setting start makes the next point open a new ring with its own closing
                        // copy. Setting c makes that ring and every later ring keep their point
                        // order.
                        start = true;
                        c = true;
                    }
                }
            }

            // _Borders collects one Border per segment. It is built from the segment list rather
            // than from the point list above, and the only value it shares with the point walk is
            // cf.
            XmlNode _Borders = Doc.CreateElement("Borders");

            // Segments come from the same object or part id as the points. The numbering below
            // lines up with the rings only when the segment order follows the point order and each
            // ring's closing segment starts at its Change point.
            geomSegmentItem[] allsegs = obj != null ? geomSegmentItem.GetObjectSegments(obj.Id, true) :
            geomSegmentItem.GetObjectPartSegments(part.Id, true);

            // n numbers segments within the current ring, starting at 1. f is the 1-based ring
            // index written as Spatial.
            int n = 1;
            int f = 1;

            // first stays true while the first ring's segments are handled. Those segments are
            // numbered from cf downwards and prepended.
            bool first = true;

            foreach (geomSegmentItem seg in allsegs)
            {
                XmlNode _Border = Doc.CreateElement("Border");

                // First-ring numbering counts down from cf, because the first ring's points were
                // written in reverse order. With cf = 4, the segments give 4-1, 3-4, 2-3 and 1-2.
                // Each one is prepended, so the final order is 1-2, 2-3, 3-4, 4-1.
                if (first)
                {
                    // If no point had Change, cf is still 0, and for n = 1, 2, 3 Point1 runs 0,
                    // -1, -2.
                    AddAttribute(Doc, _Border, "Point1", ((cf - n + 1)).ToString(), false);
                    if (n == 1)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((cf - n + 2)).ToString(), false);
                }
                else
                {
                    // After the first ring, numbering is direct (n to n+1). The segment whose
                    // start point is flagged Change closes the ring back to point 1.
                    AddAttribute(Doc, _Border, "Point1", (n).ToString(), false);
                    // Trace for a second ring E, F, G with only G flagged Change: the segments
                    // give 1-2, 2-3 and 3-1, all with Spatial 2.
                    if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((n + 1)).ToString(), false);
                }

                // f counts rings in the same order in which the point walk attached them to Node.
                // It advances only after a segment whose start point has Change.
                AddAttribute(Doc, _Border, "Spatial", f.ToString(), false);

                XmlNode _Edge = Doc.CreateElement("Edge");

                XmlNode _Len = Doc.CreateElement("Length");
                // "0.00" rounds to two decimals, and the comma replacement forces a dot under
                // cultures that use a decimal comma. For example, 12.345 is written as "12.35".
                _Len.InnerText = seg.segHzProlozh.ToString("0.00").Replace(',', '.');
                // _Def is created even when it is not attached later, so PB runs for every
                // segment.
                XmlNode _Def = Doc.CreateElement("Definition");
                _Def.InnerText = PB(seg.segDescr);

                _Edge.AppendChild(_Len);
                // Definition is added only when segDescr is not the empty string. A null
                // description still gets a Definition, which PB turns into "-".
                if (seg.segDescr != string.Empty)
                    _Edge.AppendChild(_Def);
                _Border.AppendChild(_Edge);



                if (first)
                    _Borders.PrependChild(_Border);
                else
                    _Borders.AppendChild(_Border);

                // n advances after the attributes are written, so a ring's closing segment keeps
                // the ring's last index before the reset.
                n++;

                // A segment whose start point is flagged Change ends its ring. The next segment
                // begins a new ring with numbering restarted at 1.
                if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                {
                    // Only one ring ever uses the reversed numbering, because first never returns
                    // to true.
                    f++;
                    n = 1;
                    first = false;
                }
            }

            // Borders is built in every case but is attached only when border is true.
            if (border)
                Node.AppendChild(_Borders);

            // Node is attached to Parent only after its content is complete.
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Writes EntitySpatial with NewOrdinate and OldOrdinate elements, and re-inserts points of
        /// the earlier object version that were removed. When newcontur is true, old ordinates are
        /// omitted.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, ALLObjPartInfoItem part, string GUID, bool changeXY, bool border, bool newcontur)
        {
            // The steps up to the point fetch match the first overload. The differences are the
            // removed-points merge, cf2 counting only points without pntIsDel, and OldOrdinate
            // output.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            string id = "Id" + GUID;
            // As in the first overload, a null obj makes part.Object the source of zuNoteZON, so
            // part must then be non-null.
            ALLObjectInfoItem item = obj == null ? part.Object : obj;
            if (!string.IsNullOrEmpty(item.zuNoteZON))
            {
                var ars = item.zuNoteZON.Split('.');
                if (ars.Length > 1)
                    id = "Id" + ars[1];
            }

            AddAttribute(Doc, Node, "EntSys", id, false);

            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            // The RoundClock call below reads indices 0, 1 and 2 of this list, so the object or
            // part needs at least three points.
            geomPointItem[] allpoints = obj != null ? geomPointItem.GetObjectPoints(obj.Id, true) :
            geomPointItem.GetObjectPartPoints(part.Id, true);

            List<geomPointItem> points = new List<geomPointItem>();

            foreach (geomPointItem p in allpoints)
            {
                // Clearing pntIsDel here matters for the merge. Afterwards, any point in the list
                // with pntIsDel set was inserted from the earlier version. That flag is what drops
                // its NewOrdinate and keeps it out of cf2 in the walk.
                p.pntIsDel = false;
                points.Add(p);
            }

            bool br = RegConvert.RoundClock(points[1].pntX, points[1].pntY, points[0].pntX, points[0].pntY, points[2].pntX, points[2].pntY);

            ALLObjectInfoItem obji = null;
            // The earlier version of the object is looked up by its vellenixl number. It exists
            // only when obj is given.
            if (obj != null)
                obji = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            #region Removed points

            // The removed-points pass runs only when an earlier version was found. Unlike the
            // contour overloads, this pass is not switched off by newcontur.
            if (obji != null)
            {
                List<geomPointItem> pointsInOldContur = new List<geomPointItem>();
                // Each old point is visited once. An old point with pntIsDel set is inserted into
                // points right after its anchor.
                geomPointItem[] oldPoints = geomPointItem.GetObjectPoints(obji.Id, true);
                // The earlier version must have at least three points, or the RoundClock call
                // below throws.
                if (oldPoints.Length != 0)
                {
                    bool rr = RegConvert.RoundClock(oldPoints[1].pntX, oldPoints[1].pntY,
                        oldPoints[0].pntX, oldPoints[0].pntY, oldPoints[2].pntX, oldPoints[2].pntY);
                    // Trace: old points P, Q, R with only Q removed. At a = 1 the backward scan
                    // picks P, P is found in points by id or coordinates, and Q is inserted right
                    // after it, so the walk sees P, Q and then P's former successor.
                    for (int a = 0; a < oldPoints.Length; a++)
                    {
                        geomPointItem ppo = oldPoints[a];
                        // backppo is reset for each old point, so an anchor never carries over
                        // from an earlier index.
                        geomPointItem backppo = null;

                        // Every old point is marked Delete, so a re-inserted point carries that
                        // status. This status is set on the fetched objects themselves.
                        ppo.pntStatus = geomPointStatus.Delete;

                        // Only old points with pntIsDel set are re-inserted.
                        if (ppo.pntIsDel)
                        {
                            // The anchor is the last non-removed old point before the removed one.
                            for (int i = 0; i < a; i++)
                            {
                                if (!oldPoints[i].pntIsDel)
                                    backppo = oldPoints[i];
                            }
                            // This fallback runs only when every earlier old point is removed.
                            // oldPoints[a] is itself removed, so in effect the scan starts at a +
                            // 1. Example: removed, kept K1, kept K2 at a = 0 gives K2 as the
                            // anchor, because the loop keeps overwriting backppo.
                            if (backppo == null)
                            {
                                // If no earlier point qualifies, the scan falls back to the last
                                // non-removed point from this index onward.
                                for (int i = a; i < oldPoints.Length; i++)
                                {
                                    if (!oldPoints[i].pntIsDel)
                                        backppo = oldPoints[i];
                                }
                            }

                            if (backppo != null)
                            {
                                // The bound is points.Count, read again on each pass, so the point
                                // just inserted at i + 1 is itself tested against the same anchor
                                // on the next pass.
                                for (int i = 0; i < points.Count; i++)
                                {
                                    // The anchor is matched in the current contour either by point
                                    // id or by equal coordinates. The removed point is inserted
                                    // right after each match.
                                    if (points[i].pntUtPointId == backppo.Id || points[i].EqualsXY(backppo))
                                    {
                                        if ((points[i].pntStatus & geomPointStatus.Change) != geomPointStatus.Change)
                                        {
                                            // Inserting at i + 1 places the restored point between
                                            // the anchor and whatever followed it in the current
                                            // contour.
                                            points.Insert(i + 1, ppo);
                                        }
                                        else
                                        {
                                            // When the matched point ends a ring, its Change flag
                                            // is dropped and the inserted point is given Remove
                                            // instead. A matched point that carries Delete keeps
                                            // only Delete.
                                            if ((points[i].pntStatus & geomPointStatus.Delete) != geomPointStatus.Delete)
                                                points[i].pntStatus = geomPointStatus.None;
                                            else
                                                points[i].pntStatus = geomPointStatus.Delete;
                                            // The walk below closes a ring only at a point whose
                                            // status includes the Change bit. The statuses set
                                            // here therefore decide where this ring now ends.
                                            ppo.pntStatus = geomPointStatus.Remove;
                                            points.Insert(i + 1, ppo);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A removed point with no surviving neighbour at all is placed
                                // second in the contour.
                                points.Insert(1, ppo);
                            }
                        }
                    }
                }
            }

            #endregion

            bool start = true;
            XmlNode Ordinate = null;
            bool c = false;
            int cf = 0, cf2 = 0;

            // The loop runs over a snapshot (ToArray) of the list.
            foreach (geomPointItem pp in points.ToArray())
            {
                // In this overload cf2 counts only points without pntIsDel. Re-inserted removed
                // points therefore do not shift cf or the border numbers.
                if (!pp.pntIsDel)
                    cf2++;
                {
                    if (start)
                    {
                        // The closing copy gets its OldOrdinate first, when one is written, and
                        // then NewOrdinate. Regular units use the same child order.
                        Ordinate = Doc.CreateElement("SpelementUnit");
                        AddAttribute(Doc, Ordinate, "TypeUnit", "Точка", false);

                        #region 
                        // The first-point copy writes OldOrdinate with OldNumView as its number.
                        // Regular units use OldNum.
                        if (!newcontur)
                        {
                            // OldOrdinate is skipped when the first character code of OldNumView
                            // is 1085. This is the same test that sets PointPref to "н".
                            if (pp.OldNumView[0] != 1085)
                            {
                                // OldOrdinate takes OldX and OldY, and changeXY swaps them in the
                                // same way as the current coordinates.
                                XmlNode n1old = Doc.CreateElement("OldOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, n1old, "X", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, n1old, "Y", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, n1old, "X", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, n1old, "Y", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                                }
                                AddAttribute(Doc, n1old, "NumGeopoint", pp.OldNumView, false);

                                Ordinate.AppendChild(n1old);
                            }
                        }
                        #endregion

                        // NewOrdinate carries the current pntX and pntY plus the same point
                        // attributes that the first overload writes on Ordinate.
                        XmlNode nn1 = Doc.CreateElement("NewOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, nn1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, nn1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, nn1, "NumGeopoint", pp.OldNum, false);
                        AddAttribute(Doc, nn1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                        AddAttributeIfNotEmpty(Doc, nn1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "");

                        AddAttributeIfNotEmpty(Doc, nn1, "GeopointZacrep", pp.pntKindText);

                        Ordinate.AppendChild(nn1);
                        start = false;
                    }

                    XmlNode n2 = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, n2, "TypeUnit", "Точка", false);

                    #region 
                    if (!newcontur)
                    {
                        if (pp.OldNumView[0] != 1085)
                        {
                            // For a restored point, this OldOrdinate is the only coordinate child,
                            // because its NewOrdinate is dropped below. With newcontur set, the
                            // same restored point is written as a SpelementUnit with no coordinate
                            // child at all.
                            XmlNode n1old = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, n1old, "X", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, n1old, "Y", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                            }
                            else
                            {
                                AddAttribute(Doc, n1old, "X", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, n1old, "Y", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                            }
                            AddAttribute(Doc, n1old, "NumGeopoint", pp.OldNum, false);

                            n2.AppendChild(n1old);
                        }
                    }
                    #endregion

                    XmlNode n1 = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, n1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, n1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, n1, "NumGeopoint", pp.OldNum, false);
                    AddAttribute(Doc, n1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                    AddAttributeIfNotEmpty(Doc, n1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, n1, "GeopointZacrep", pp.pntKindText);

                    // A removed point is written with its OldOrdinate only, without a NewOrdinate.
                    if (!pp.pntIsDel)
                        n2.AppendChild(n1);

                    // Restored points are placed like any other point, so a restored point inside
                    // the first ring is reversed along with it.
                    if (c)
                        SpatialElement.AppendChild(n2);
                    else
                        SpatialElement.PrependChild(n2);

                    if ((pp.pntStatus & geomPointStatus.Change) == geomPointStatus.Change)
                    {
                        // Because cf2 skips restored points, cf counts only the first ring's
                        // current points. Four current points and one restored point give cf = 4.
                        // If the first ring holds only restored points, cf2 is still 0 at its
                        // Change point, so cf is taken at a later ring instead.
                        if (cf == 0)
                            cf = cf2;

                        if (Ordinate != null)
                        {
                            if (c)
                                SpatialElement.AppendChild(Ordinate);
                            else
                                SpatialElement.PrependChild(Ordinate);
                        }

                        Node.AppendChild(SpatialElement);

                        SpatialElement = Doc.CreateElement("SpatialElement");

                        start = true;
                        c = true;
                    }
                }
            }

            XmlNode _Borders = Doc.CreateElement("Borders");

            // Segments come from the current object or part only, so restored points get no Border
            // of their own.
            geomSegmentItem[] allsegs = obj != null ? geomSegmentItem.GetObjectSegments(obj.Id, true) :
            geomSegmentItem.GetObjectPartSegments(part.Id, true);

            int n = 1;
            int f = 1;

            bool first = true;

            foreach (geomSegmentItem seg in allsegs)
            {
                XmlNode _Border = Doc.CreateElement("Border");

                if (first)
                {
                    AddAttribute(Doc, _Border, "Point1", ((cf - n + 1)).ToString(), false);
                    if (n == 1)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((cf - n + 2)).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, _Border, "Point1", (n).ToString(), false);
                    if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((n + 1)).ToString(), false);
                }

                AddAttribute(Doc, _Border, "Spatial", f.ToString(), false);

                XmlNode _Edge = Doc.CreateElement("Edge");

                XmlNode _Len = Doc.CreateElement("Length");
                _Len.InnerText = seg.segHzProlozh.ToString("0.00").Replace(',', '.');
                XmlNode _Def = Doc.CreateElement("Definition");
                _Def.InnerText = PB(seg.segDescr);

                _Edge.AppendChild(_Len);
                if (seg.segDescr != string.Empty)
                    _Edge.AppendChild(_Def);
                _Border.AppendChild(_Edge);

                

                if (first)
                    _Borders.PrependChild(_Border);
                else
                    _Borders.AppendChild(_Border);

                n++;

                if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                {
                    f++;
                    n = 1;
                    first = false;
                }
            }

            if (border)
                Node.AppendChild(_Borders);

            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Returns "-" for null or empty text; any other text is returned unchanged.
        /// </summary>
        public string PB(string value)
        {
            // Together the two tests amount to string.IsNullOrEmpty. Whitespace-only text is not
            // caught, so " " is returned as " ".
            if (value == null)
                return "-";
            else
                if (value == string.Empty)
                    return "-";
                else
                    return value;
        }

        /// <summary>
        /// Writes EntitySpatial for one contour with new and old ordinates. The coordinate-system
        /// id is taken from objcoord, and removed points are restored from obj's earlier version
        /// unless newcontur is true.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, geomContourItem co, 
            string GUID, bool changeXY, bool border, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objcoord)
        {
            // This overload reads points and segments straight from co. obj may be null, and in
            // that case no earlier version is looked up and no merge runs.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // Without objcoord, the EntSys value is built from GUID alone. obj is never consulted
            // for it here.
            string id = "Id" + GUID;
                // With no objcoord, or no dot in its zuNoteZON, the id stays "Id" plus GUID.
                if (objcoord != null)
                {
                    if (!string.IsNullOrEmpty(objcoord.zuNoteZON))
                    {
                        var ars = objcoord.zuNoteZON.Split('.');
                        if (ars.Length > 1)
                            id = "Id" + ars[1];
                    }
                }
            AddAttribute(Doc, Node, "EntSys", id, false);

            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            // points and segs are new lists, so inserting restored points leaves co.Points and
            // co.Segments as they were. The point objects themselves are shared with co, though,
            // and the flag changes below reach them.
            List<geomPointItem> points = new List<geomPointItem>();
            List<geomSegmentItem> segs = new List<geomSegmentItem>();

            // Points and segments come from the contour itself, not from a lookup by id.
            foreach (geomPointItem p in co.Points)
            {
                p.pntIsDel = false;
                points.Add(p);
            }
            foreach (geomSegmentItem s in co.Segments)
                segs.Add(s);

            // co must hold at least three points for this call.
            bool br = RegConvert.RoundClock(points[1].pntX, points[1].pntY, points[0].pntX, points[0].pntY, points[2].pntX, points[2].pntY);

            ALLObjectInfoItem obji = null;
            if (obj != null)
            {
                // obji is found through obj rather than objcoord, so the two parameters can name
                // different objects.
                obji = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }

            // The non-short-circuit & evaluates both sides. That is harmless here, because neither
            // side has side effects.
            if (obji != null & !newcontur)
            {
                List<geomPointItem> pointsInOldContur = new List<geomPointItem>();
                // Old points are fetched from obji by id, even though the current points come from
                // co.
                geomPointItem[] oldPoints = geomPointItem.GetObjectPoints(obji.Id, true);
                if (oldPoints.Length != 0)
                {
                    bool rr = RegConvert.RoundClock(oldPoints[1].pntX, oldPoints[1].pntY,
                        oldPoints[0].pntX, oldPoints[0].pntY, oldPoints[2].pntX, oldPoints[2].pntY);
                    for (int a = 0; a < oldPoints.Length; a++)
                    {
                        geomPointItem ppo = oldPoints[a];
                        geomPointItem backppo = null;

                        ppo.pntStatus = geomPointStatus.Delete;

                        if (ppo.pntIsDel)
                        {
                            for (int i = 0; i < a; i++)
                            {
                                if (!oldPoints[i].pntIsDel)
                                    backppo = oldPoints[i];
                            }
                            if (backppo == null)
                            {
                                for (int i = a; i < oldPoints.Length; i++)
                                {
                                    if (!oldPoints[i].pntIsDel)
                                        backppo = oldPoints[i];
                                }
                            }

                            // There is no else branch here. An old removed point with no kept
                            // neighbour is dropped, unlike in the object-based overload, which
                            // places it second.
                            if (backppo != null)
                            {
                                // The loop bound is fixed at the starting count, so points
                                // inserted during the scan push later entries past the bound.
                                // Those entries are not examined in this pass.
                                for (int i = 0, count = points.Count; i < count; i++)
                                {
                                    if (points[i].pntUtPointId == backppo.Id || points[i].EqualsXY(backppo))
                                    {
                                        if ((points[i].pntStatus & geomPointStatus.Change) != geomPointStatus.Change)
                                        {
                                            // Trace with count fixed at 5: an insert at index 2
                                            // moves the entry that was at index 4 to index 5,
                                            // which this loop never reaches.
                                            points.Insert(i + 1, ppo);
                                        }
                                        else
                                        {
                                            if ((points[i].pntStatus & geomPointStatus.Delete) != geomPointStatus.Delete)
                                                points[i].pntStatus = geomPointStatus.None;
                                            else
                                                points[i].pntStatus = geomPointStatus.Delete;
                                            ppo.pntStatus = geomPointStatus.Remove;
                                            points.Insert(i + 1, ppo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool start = true;
            XmlNode Ordinate = null;
            bool c = false;
            int cf = 0, cf2 = 0;

            // Enumerates the list directly. That works because the list is not changed inside this
            // loop.
            foreach (geomPointItem pp in points)
            {
                // Here cf2 counts every point, removed ones included.
                cf2++;
                {
                    // Restored points count toward cf2 here. A first ring of four current points
                    // and one restored point gives cf = 5, so the first ring's Borders run from
                    // 5-1 downwards.
                    if (start)
                    {
                        Ordinate = Doc.CreateElement("SpelementUnit");
                        AddAttribute(Doc, Ordinate, "TypeUnit", "Точка", false);

                        // With newcontur true the merge above was skipped as well, so no restored
                        // point reaches this walk, and only current points are written.
                        if (!newcontur)
                        {
                            if (pp.OldNumView[0] != 1085)
                            {
                                XmlNode n1old = Doc.CreateElement("OldOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, n1old, "X", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, n1old, "Y", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, n1old, "X", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, n1old, "Y", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                                }
                                // Here the closing copy numbers OldOrdinate with OldNum, while the
                                // object-based overload with old ordinates uses OldNumView for it.
                                AddAttribute(Doc, n1old, "NumGeopoint", pp.OldNum, false);

                                Ordinate.AppendChild(n1old);
                            }
                        }


                        XmlNode nn1 = Doc.CreateElement("NewOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, nn1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, nn1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, nn1, "NumGeopoint", pp.OldNum, false);
                        AddAttribute(Doc, nn1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                        AddAttributeIfNotEmpty(Doc, nn1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "");

                        AddAttributeIfNotEmpty(Doc, nn1, "GeopointZacrep", pp.pntKindText);

                        Ordinate.AppendChild(nn1);
                        start = false;
                    }

                    XmlNode n2 = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, n2, "TypeUnit", "Точка", false);

                    if (!newcontur)
                    {
                        // A restored point whose OldNumView starts with code 1085 ends up with no
                        // coordinate child, because OldOrdinate is skipped here and NewOrdinate is
                        // dropped below.
                        if (pp.OldNumView[0] != 1085)
                        {
                            XmlNode n1old = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, n1old, "X", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, n1old, "Y", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                            }
                            else
                            {
                                AddAttribute(Doc, n1old, "X", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, n1old, "Y", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                            }
                            AddAttribute(Doc, n1old, "NumGeopoint", pp.OldNum, false);

                            n2.AppendChild(n1old);
                        }
                    }

                    XmlNode n1 = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, n1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, n1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, n1, "NumGeopoint", pp.OldNum, false);
                    AddAttribute(Doc, n1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                    AddAttributeIfNotEmpty(Doc, n1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, n1, "GeopointZacrep", pp.pntKindText);

                    if (!pp.pntIsDel)
                        n2.AppendChild(n1);

                    if (c)
                        SpatialElement.AppendChild(n2);
                    else
                        SpatialElement.PrependChild(n2);

                    if ((pp.pntStatus & geomPointStatus.Change) == geomPointStatus.Change)
                    {
                        if (cf == 0)
                            cf = cf2;

                        if (Ordinate != null)
                        {
                            if (c)
                                SpatialElement.AppendChild(Ordinate);
                            else
                                SpatialElement.PrependChild(Ordinate);
                        }

                        Node.AppendChild(SpatialElement);

                        SpatialElement = Doc.CreateElement("SpatialElement");
                        start = true;
                        c = true;
                    }
                }
            }

            // The numbering below is the same as in the first overload, but it runs over the
            // segments copied from co.
            XmlNode _Borders = Doc.CreateElement("Borders");

            int n = 1;
            int f = 1;

            bool first = true;

            foreach (geomSegmentItem seg in segs)
            {
                XmlNode _Border = Doc.CreateElement("Border");

                if (first)
                {
                    AddAttribute(Doc, _Border, "Point1", ((cf - n + 1)).ToString(), false);
                    if (n == 1)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((cf - n + 2)).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, _Border, "Point1", (n).ToString(), false);
                    if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((n + 1)).ToString(), false);
                }

                AddAttribute(Doc, _Border, "Spatial", f.ToString(), false);

                XmlNode _Edge = Doc.CreateElement("Edge");

                XmlNode _Len = Doc.CreateElement("Length");
                _Len.InnerText = seg.segHzProlozh.ToString("0.00").Replace(',', '.');
                XmlNode _Def = Doc.CreateElement("Definition");
                _Def.InnerText = PB(seg.segDescr);

                _Edge.AppendChild(_Len);
                if (seg.segDescr != string.Empty)
                    _Edge.AppendChild(_Def);
                _Border.AppendChild(_Edge);

                if (first)
                    _Borders.PrependChild(_Border);
                else
                    _Borders.AppendChild(_Border);

                n++;

                if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                {
                    f++;
                    n = 1;
                    first = false;
                }
            }

            if (border)
                Node.AppendChild(_Borders);

            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Writes EntitySpatial for one contour, always with old and new ordinates. Removed points
        /// are restored from obj's earlier version with no newcontur switch. The coordinate-system
        /// id also comes from obj.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, geomContourItem co,
            string GUID, bool changeXY, bool border, ALLObjectInfoItem obj)
        {
            // There is no newcontur parameter, so OldOrdinate output depends only on OldNumView,
            // and the merge depends only on obj.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            string id = "Id" + GUID;
                // obj supplies both the EntSys id and the earlier version. A null obj leaves the
                // id as "Id" plus GUID and skips the merge.
                if (obj != null)
                {
                    if (!string.IsNullOrEmpty(obj.zuNoteZON))
                    {
                        var ars = obj.zuNoteZON.Split('.');
                        if (ars.Length > 1)
                            id = "Id" + ars[1];
                    }
                }
            AddAttribute(Doc, Node, "EntSys", id, false);

            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            List<geomPointItem> points = new List<geomPointItem>();
            List<geomSegmentItem> segs = new List<geomSegmentItem>();

            // Without a RoundClock call, even an empty contour reaches the walk. That walk then
            // writes no ring, and cf stays 0.
            foreach (geomPointItem p in co.Points)
            {
                p.pntIsDel = false;
                points.Add(p);
            }
            foreach (geomSegmentItem s in co.Segments)
                segs.Add(s);

            ALLObjectInfoItem obji = null;
            if (obj != null)
            {
                obji = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }

            // This overload makes no RoundClock call, so old and current contours with fewer than
            // three points do not throw on that account.
            if (obji != null)
            {
                // Old points are read with no three-point requirement here, so an earlier version
                // with one or two points is accepted.
                geomPointItem[] oldPoints = geomPointItem.GetObjectPoints(obji.Id, true);
                if (oldPoints.Length != 0)
                {
                    for (int a = 0; a < oldPoints.Length; a++)
                    {
                        geomPointItem ppo = oldPoints[a];
                        geomPointItem backppo = null;

                        ppo.pntStatus = geomPointStatus.Delete;

                        if (ppo.pntIsDel)
                        {
                            for (int i = 0; i < a; i++)
                            {
                                if (!oldPoints[i].pntIsDel)
                                    backppo = oldPoints[i];
                            }
                            if (backppo == null)
                            {
                                for (int i = a; i < oldPoints.Length; i++)
                                {
                                    if (!oldPoints[i].pntIsDel)
                                        backppo = oldPoints[i];
                                }
                            }

                            // As in the previous overload, an old removed point with no kept
                            // neighbour is not inserted.
                            if (backppo != null)
                            {
                                // count is captured once. Entries pushed past it by inserts are
                                // not scanned again for this old point.
                                for (int i = 0, count = points.Count; i < count; i++)
                                {
                                    if (points[i].pntUtPointId == backppo.Id || points[i].EqualsXY(backppo))
                                    {
                                        if ((points[i].pntStatus & geomPointStatus.Change) != geomPointStatus.Change)
                                        {
                                            points.Insert(i + 1, ppo);
                                        }
                                        else
                                        {
                                            if ((points[i].pntStatus & geomPointStatus.Delete) != geomPointStatus.Delete)
                                                points[i].pntStatus = geomPointStatus.None;
                                            else
                                                points[i].pntStatus = geomPointStatus.Delete;
                                            ppo.pntStatus = geomPointStatus.Remove;
                                            points.Insert(i + 1, ppo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool start = true;
            XmlNode Ordinate = null;
            bool c = false;
            int cf = 0, cf2 = 0;

            // cf2 counts restored points too, so they shift cf and the first ring's Borders
            // numbers.
            foreach (geomPointItem pp in points)
            {
                cf2++;
                {
                    if (start)
                    {
                        Ordinate = Doc.CreateElement("SpelementUnit");
                        AddAttribute(Doc, Ordinate, "TypeUnit", "Точка", false);


                        // OldOrdinate is written for every point whose OldNumView does not start
                        // with character code 1085, because this overload has no newcontur test.
                        if (pp.OldNumView[0] != 1085)
                        {
                            XmlNode n1old = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, n1old, "X", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, n1old, "Y", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                            }
                            else
                            {
                                AddAttribute(Doc, n1old, "X", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, n1old, "Y", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                            }
                            AddAttribute(Doc, n1old, "NumGeopoint", pp.OldNum, false);

                            Ordinate.AppendChild(n1old);
                        }

                        XmlNode nn1 = Doc.CreateElement("NewOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, nn1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, nn1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, nn1, "NumGeopoint", pp.OldNum, false);
                        AddAttribute(Doc, nn1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                        AddAttributeIfNotEmpty(Doc, nn1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "");

                        AddAttributeIfNotEmpty(Doc, nn1, "GeopointZacrep", pp.pntKindText);

                        Ordinate.AppendChild(nn1);
                        start = false;
                    }

                    XmlNode n2 = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, n2, "TypeUnit", "Точка", false);

                    // Regular units follow the same rule as the closing copy. A restored point
                    // whose OldNumView starts with code 1085 is written as a unit with no
                    // coordinate child.
                    if (pp.OldNumView[0] != 1085)
                    {
                        XmlNode n1old = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, n1old, "X", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, n1old, "Y", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, n1old, "X", pp.OldX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, n1old, "Y", pp.OldY.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, n1old, "NumGeopoint", pp.OldNum, false);

                        n2.AppendChild(n1old);
                    }

                    XmlNode n1 = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, n1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, n1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, n1, "NumGeopoint", pp.OldNum, false);
                    AddAttribute(Doc, n1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                    AddAttributeIfNotEmpty(Doc, n1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, n1, "GeopointZacrep", pp.pntKindText);

                    if (!pp.pntIsDel)
                        n2.AppendChild(n1);

                    if (c)
                        SpatialElement.AppendChild(n2);
                    else
                        SpatialElement.PrependChild(n2);

                    if ((pp.pntStatus & geomPointStatus.Change) == geomPointStatus.Change)
                    {
                        if (cf == 0)
                            cf = cf2;

                        if (Ordinate != null)
                        {
                            if (c)
                                SpatialElement.AppendChild(Ordinate);
                            else
                                SpatialElement.PrependChild(Ordinate);
                        }

                        Node.AppendChild(SpatialElement);

                        SpatialElement = Doc.CreateElement("SpatialElement");
                        start = true;
                        c = true;
                    }
                }
            }

            XmlNode _Borders = Doc.CreateElement("Borders");

            int n = 1;
            int f = 1;

            bool first = true;

            // Segments here come from co, so restored points add no Border.
            foreach (geomSegmentItem seg in segs)
            {
                XmlNode _Border = Doc.CreateElement("Border");

                if (first)
                {
                    AddAttribute(Doc, _Border, "Point1", ((cf - n + 1)).ToString(), false);
                    if (n == 1)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((cf - n + 2)).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, _Border, "Point1", (n).ToString(), false);
                    if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((n + 1)).ToString(), false);
                }

                AddAttribute(Doc, _Border, "Spatial", f.ToString(), false);

                XmlNode _Edge = Doc.CreateElement("Edge");

                XmlNode _Len = Doc.CreateElement("Length");
                _Len.InnerText = seg.segHzProlozh.ToString("0.00").Replace(',', '.');
                XmlNode _Def = Doc.CreateElement("Definition");
                _Def.InnerText = PB(seg.segDescr);

                _Edge.AppendChild(_Len);
                if (seg.segDescr != string.Empty)
                    _Edge.AppendChild(_Def);
                _Border.AppendChild(_Edge);

                if (first)
                    _Borders.PrependChild(_Border);
                else
                    _Borders.AppendChild(_Border);

                n++;

                if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                {
                    f++;
                    n = 1;
                    first = false;
                }
            }

            if (border)
                Node.AppendChild(_Borders);

            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Writes EntitySpatial for one contour as plain Ordinate elements. Removed points are
        /// still merged in unless newcontur is true. The onlyord flag is not read.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, geomContourItem co,
            string GUID, bool changeXY, bool border, bool newcontur, ALLObjectInfoItem obj, bool onlyord)
        {
            // Output uses plain Ordinate elements like the first overload, yet the merge still
            // runs unless newcontur is set. Restored points then appear as SpelementUnit elements
            // with no Ordinate child.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            string id = "Id" + GUID;
            // obj alone supplies both the EntSys id and the earlier version.
            if (obj != null)
                {
                    if (!string.IsNullOrEmpty(obj.zuNoteZON))
                    {
                        var ars = obj.zuNoteZON.Split('.');
                        if (ars.Length > 1)
                            id = "Id" + ars[1];
                    }
                }
            AddAttribute(Doc, Node, "EntSys", id, false);

            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            List<geomPointItem> points = new List<geomPointItem>();
            List<geomSegmentItem> segs = new List<geomSegmentItem>();

            foreach (geomPointItem p in co.Points)
            {
                p.pntIsDel = false;
                points.Add(p);
            }
            foreach (geomSegmentItem s in co.Segments)
                segs.Add(s);

            // co must hold at least three points for this call.
            bool br = RegConvert.RoundClock(points[1].pntX, points[1].pntY, points[0].pntX, points[0].pntY, points[2].pntX, points[2].pntY);

            ALLObjectInfoItem obji = null;
            if (obj != null)
            {
                obji = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }

            // Both operands are evaluated here, as in the earlier contour overload with old
            // ordinates.
            if (obji != null & !newcontur)
            {
                List<geomPointItem> pointsInOldContur = new List<geomPointItem>();
                // Old points keep their own pntIsDel values. Only the points taken from co were
                // cleared above.
                geomPointItem[] oldPoints = geomPointItem.GetObjectPoints(obji.Id, true);
                if (oldPoints.Length != 0)
                {
                    bool rr = RegConvert.RoundClock(oldPoints[1].pntX, oldPoints[1].pntY,
                        oldPoints[0].pntX, oldPoints[0].pntY, oldPoints[2].pntX, oldPoints[2].pntY);
                    for (int a = 0; a < oldPoints.Length; a++)
                    {
                        geomPointItem ppo = oldPoints[a];
                        geomPointItem backppo = null;

                        ppo.pntStatus = geomPointStatus.Delete;

                        if (ppo.pntIsDel)
                        {
                            for (int i = 0; i < a; i++)
                            {
                                if (!oldPoints[i].pntIsDel)
                                    backppo = oldPoints[i];
                            }
                            if (backppo == null)
                            {
                                // As in the other merge overloads, this fallback starts in effect
                                // at a + 1, and it keeps the last kept point it finds.
                                for (int i = a; i < oldPoints.Length; i++)
                                {
                                    if (!oldPoints[i].pntIsDel)
                                        backppo = oldPoints[i];
                                }
                            }

                            if (backppo != null)
                            {
                                // The bound is re-read on each pass, so points inserted during
                                // this scan are also examined.
                                for (int i = 0; i < points.Count; i++)
                                {
                                    if (points[i].pntUtPointId == backppo.Id || points[i].EqualsXY(backppo))
                                    {
                                        if ((points[i].pntStatus & geomPointStatus.Change) != geomPointStatus.Change)
                                        {
                                            // Because the bound is re-read, the inserted point at
                                            // i + 1 is also tested against the anchor on the next
                                            // pass.
                                            points.Insert(i + 1, ppo);
                                        }
                                        else
                                        {
                                            if ((points[i].pntStatus & geomPointStatus.Delete) != geomPointStatus.Delete)
                                                points[i].pntStatus = geomPointStatus.None;
                                            else
                                                points[i].pntStatus = geomPointStatus.Delete;
                                            ppo.pntStatus = geomPointStatus.Remove;
                                            points.Insert(i + 1, ppo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool start = true;
            XmlNode Ordinate = null;
            bool c = false;
            int cf = 0, cf2 = 0;

            // The walk enumerates points directly, and no inserts happen from here on.
            foreach (geomPointItem pp in points)
            {
                cf2++;
                {
                    if (start)
                    {
                        Ordinate = Doc.CreateElement("SpelementUnit");
                        AddAttribute(Doc, Ordinate, "TypeUnit", "Точка", false);

                        // The closing copy has Ordinate only. This overload writes no old
                        // coordinates even when the merge ran.
                        XmlNode nn1 = Doc.CreateElement("Ordinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, nn1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, nn1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, nn1, "NumGeopoint", pp.OldNum, false);
                        AddAttribute(Doc, nn1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                        // PointPref is always written here, even as an empty value, whereas other
                        // overloads omit it when empty.
                        AddAttribute(Doc, nn1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "", false);

                        AddAttributeIfNotEmpty(Doc, nn1, "GeopointZacrep", pp.pntKindText);

                        Ordinate.AppendChild(nn1);
                        start = false;
                    }

                    XmlNode n2 = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, n2, "TypeUnit", "Точка", false);

                    XmlNode n1 = Doc.CreateElement("Ordinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, n1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, n1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, n1, "NumGeopoint", pp.OldNum, false);
                    AddAttribute(Doc, n1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, n1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "", false);
                    AddAttributeIfNotEmpty(Doc, n1, "GeopointZacrep", pp.pntKindText);

                    // A restored point's unit gets no Ordinate child, so only its TypeUnit
                    // attribute marks its place in the ring.
                    if (!pp.pntIsDel)
                        n2.AppendChild(n1);

                    if (c)
                        SpatialElement.AppendChild(n2);
                    else
                        SpatialElement.PrependChild(n2);

                    if ((pp.pntStatus & geomPointStatus.Change) == geomPointStatus.Change)
                    {
                        // cf includes the restored points of the first ring, so the Borders
                        // numbering counts them too.
                        if (cf == 0)
                            cf = cf2;

                        if (Ordinate != null)
                        {
                            if (c)
                                SpatialElement.AppendChild(Ordinate);
                            else
                                SpatialElement.PrependChild(Ordinate);
                        }

                        Node.AppendChild(SpatialElement);

                        SpatialElement = Doc.CreateElement("SpatialElement");
                        start = true;
                        c = true;
                    }
                }
            }

            XmlNode _Borders = Doc.CreateElement("Borders");

            int n = 1;
            int f = 1;

            bool first = true;

            // The segments come from co, with the same first-ring and later-ring numbering as
            // every other overload.
            foreach (geomSegmentItem seg in segs)
            {
                XmlNode _Border = Doc.CreateElement("Border");

                if (first)
                {
                    AddAttribute(Doc, _Border, "Point1", ((cf - n + 1)).ToString(), false);
                    if (n == 1)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((cf - n + 2)).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, _Border, "Point1", (n).ToString(), false);
                    if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((n + 1)).ToString(), false);
                }

                AddAttribute(Doc, _Border, "Spatial", f.ToString(), false);

                XmlNode _Edge = Doc.CreateElement("Edge");

                XmlNode _Len = Doc.CreateElement("Length");
                _Len.InnerText = seg.segHzProlozh.ToString("0.00").Replace(',', '.');
                XmlNode _Def = Doc.CreateElement("Definition");
                _Def.InnerText = PB(seg.segDescr);

                _Edge.AppendChild(_Len);
                if (seg.segDescr != string.Empty)
                    _Edge.AppendChild(_Def);
                _Border.AppendChild(_Edge);

                if (first)
                    _Borders.PrependChild(_Border);
                else
                    _Borders.AppendChild(_Border);

                n++;

                if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                {
                    f++;
                    n = 1;
                    first = false;
                }
            }

            if (border)
                Node.AppendChild(_Borders);

            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Same as the previous overload, except that the coordinate-system id comes from
        /// objForZone, while removed points are looked up through obj.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, geomContourItem co, string GUID,
            bool changeXY, bool border, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objForZone,  bool onlyord)
        {
            // The body matches the previous overload step by step. Only the source of the EntSys
            // id differs.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            string id = "Id" + GUID;
            // With no objForZone, the id stays "Id" plus GUID, even when obj is given.
            if (objForZone != null)
            {
                if (!string.IsNullOrEmpty(objForZone.zuNoteZON))
                {
                    var ars = objForZone.zuNoteZON.Split('.');
                    if (ars.Length > 1)
                        id = "Id" + ars[1];
                }
            }
            AddAttribute(Doc, Node, "EntSys", id, false);

            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            List<geomPointItem> points = new List<geomPointItem>();
            List<geomSegmentItem> segs = new List<geomSegmentItem>();

            foreach (geomPointItem p in co.Points)
            {
                p.pntIsDel = false;
                points.Add(p);
            }
            foreach (geomSegmentItem s in co.Segments)
                segs.Add(s);

            // co must hold at least three points for this call.
            bool br = RegConvert.RoundClock(points[1].pntX, points[1].pntY, points[0].pntX, points[0].pntY, points[2].pntX, points[2].pntY);

            ALLObjectInfoItem obji = null;
            if (obj != null)
            {
                // Passing the same object as both obj and objForZone gives the same output as the
                // previous overload.
                obji = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }
            
            // newcontur only gates the merge here, since this overload writes no old ordinates.
            if (obji != null & !newcontur)
            {
                List<geomPointItem> pointsInOldContur = new List<geomPointItem>();
                geomPointItem[] oldPoints = geomPointItem.GetObjectPoints(obji.Id, true);
                if (oldPoints.Length != 0)
                {
                    bool rr = RegConvert.RoundClock(oldPoints[1].pntX, oldPoints[1].pntY,
                        oldPoints[0].pntX, oldPoints[0].pntY, oldPoints[2].pntX, oldPoints[2].pntY);
                    for (int a = 0; a < oldPoints.Length; a++)
                    {
                        geomPointItem ppo = oldPoints[a];
                        geomPointItem backppo = null;

                        ppo.pntStatus = geomPointStatus.Delete;

                        if (ppo.pntIsDel)
                        {
                            for (int i = 0; i < a; i++)
                            {
                                if (!oldPoints[i].pntIsDel)
                                    backppo = oldPoints[i];
                            }
                            if (backppo == null)
                            {
                                for (int i = a; i < oldPoints.Length; i++)
                                {
                                    if (!oldPoints[i].pntIsDel)
                                        backppo = oldPoints[i];
                                }
                            }

                            if (backppo != null)
                            {
                                // The bound is re-read as in the previous overload, so inserted
                                // points are examined in the same pass.
                                for (int i = 0; i < points.Count; i++)
                                {
                                    if (points[i].pntUtPointId == backppo.Id || points[i].EqualsXY(backppo))
                                    {
                                        if ((points[i].pntStatus & geomPointStatus.Change) != geomPointStatus.Change)
                                        {
                                            points.Insert(i + 1, ppo);
                                        }
                                        else
                                        {
                                            if ((points[i].pntStatus & geomPointStatus.Delete) != geomPointStatus.Delete)
                                                points[i].pntStatus = geomPointStatus.None;
                                            else
                                                points[i].pntStatus = geomPointStatus.Delete;
                                            ppo.pntStatus = geomPointStatus.Remove;
                                            points.Insert(i + 1, ppo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool start = true;
            XmlNode Ordinate = null;
            bool c = false;
            int cf = 0, cf2 = 0;

            // Restored points are counted by cf2 here as well, so they raise cf when they fall in
            // the first ring.
            foreach (geomPointItem pp in points)
            {
                cf2++;
                {
                    if (start)
                    {
                        Ordinate = Doc.CreateElement("SpelementUnit");
                        AddAttribute(Doc, Ordinate, "TypeUnit", "Точка", false);

                        XmlNode nn1 = Doc.CreateElement("Ordinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, nn1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, nn1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nn1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, nn1, "NumGeopoint", pp.OldNum, false);
                        AddAttribute(Doc, nn1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                        // PointPref is written even when it is empty, matching the previous
                        // overload.
                        AddAttribute(Doc, nn1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "", false);

                        AddAttributeIfNotEmpty(Doc, nn1, "GeopointZacrep", pp.pntKindText);

                        Ordinate.AppendChild(nn1);
                        start = false;
                    }

                    XmlNode n2 = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, n2, "TypeUnit", "Точка", false);

                    XmlNode n1 = Doc.CreateElement("Ordinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, n1, "X", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, n1, "X", pp.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, n1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, n1, "NumGeopoint", pp.OldNum, false);
                    AddAttribute(Doc, n1, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, n1, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "", false);
                    AddAttributeIfNotEmpty(Doc, n1, "GeopointZacrep", pp.pntKindText);

                    // A restored point leaves a SpelementUnit that carries only TypeUnit.
                    if (!pp.pntIsDel)
                        n2.AppendChild(n1);

                    if (c)
                        SpatialElement.AppendChild(n2);
                    else
                        SpatialElement.PrependChild(n2);

                    if ((pp.pntStatus & geomPointStatus.Change) == geomPointStatus.Change)
                    {
                        if (cf == 0)
                            cf = cf2;

                        if (Ordinate != null)
                        {
                            if (c)
                                SpatialElement.AppendChild(Ordinate);
                            else
                                SpatialElement.PrependChild(Ordinate);
                        }

                        Node.AppendChild(SpatialElement);

                        SpatialElement = Doc.CreateElement("SpatialElement");
                        start = true;
                        c = true;
                    }
                }
            }

            XmlNode _Borders = Doc.CreateElement("Borders");

            int n = 1;
            int f = 1;

            bool first = true;

            foreach (geomSegmentItem seg in segs)
            {
                XmlNode _Border = Doc.CreateElement("Border");

                if (first)
                {
                    AddAttribute(Doc, _Border, "Point1", ((cf - n + 1)).ToString(), false);
                    if (n == 1)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((cf - n + 2)).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, _Border, "Point1", (n).ToString(), false);
                    if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                        AddAttribute(Doc, _Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, _Border, "Point2", ((n + 1)).ToString(), false);
                }

                AddAttribute(Doc, _Border, "Spatial", f.ToString(), false);

                XmlNode _Edge = Doc.CreateElement("Edge");

                XmlNode _Len = Doc.CreateElement("Length");
                _Len.InnerText = seg.segHzProlozh.ToString("0.00").Replace(',', '.');
                XmlNode _Def = Doc.CreateElement("Definition");
                _Def.InnerText = PB(seg.segDescr);

                _Edge.AppendChild(_Len);
                if (seg.segDescr != string.Empty)
                    _Edge.AppendChild(_Def);
                _Border.AppendChild(_Edge);

                if (first)
                    _Borders.PrependChild(_Border);
                else
                    _Borders.AppendChild(_Border);

                n++;

                if ((seg.BegStatus & geomPointStatus.Change) == geomPointStatus.Change)
                {
                    f++;
                    n = 1;
                    first = false;
                }
            }

            // As in every overload, _Borders is built first and attached only when border is true.
            if (border)
                Node.AppendChild(_Borders);

            Parent.AppendChild(Node);
        }

    }
}
