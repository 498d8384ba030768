/*
 * Builds an EntitySpatial XML element that describes the closed rings of an object's geometry, and
 * appends it to a given parent node. Each constructor gathers points and segments from an object,
 * an object part or a contour. Some constructors then splice in deleted points of the object that
 * GetObjectByCadNum finds by zuVellenixlNumber. The points are then walked, one SpelementUnit per
 * point, and a SpatialElement is closed whenever a point carries the Contour flag. The first ring
 * is built by prepending, so it comes out reversed, while later rings are appended in stored
 * order. The Borders list numbers its Point1 and Point2 to match that layout and is attached only
 * when asked for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

using kiCommonType;
using aldeLia;

namespace xmlMP8
{
    /// <summary>
    /// Класс описывает сущность Сведения о пространственных следах объекта
    /// </summary>
    public class eEntity_Spatial8 : BaseXML8
    {

        /// <summary>
        /// Writes current coordinates only, as one Ordinate per point. Points and segments come
        /// from obj, or from part when obj is null, so part must then be non-null.
        /// </summary>
        public eEntity_Spatial8(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, ALLObjPartInfoItem part, string GUID, Boolean changeXY, Boolean border, Boolean newcontur, bool nnew)
        {
            // Every element below is created from doc, because XmlDocument refuses to append a
            // node made by another document; Parent must belong to doc for the final append to
            // work.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            // The EntSys value is the GUID with "Id" in front, so a GUID of "abc" gives "Idabc".
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);
            // Holds the ring currently being filled; a fresh one replaces it each time a ring is
            // closed.
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");
            // obj wins whenever it is non-null; part is consulted only when obj is null.
            geomPointItem[] temppoints = obj != null ? geomPointItem.GetObjectPoints(obj.Id, true) : geomPointItem.GetObjectPartPoints(part.Id, true);
            List<geomPointItem> points = new List<geomPointItem>();
            // Clears the deleted flag on each fetched point object, so every point of the object
            // counts as live in the loop below.
            foreach (geomPointItem t in temppoints)
            {
                t.pntIsDel = false;
                points.Add(t);
            }
            // Indexes points 0, 1 and 2, so the object must have at least three points; with
            // fewer, List throws ArgumentOutOfRangeException here.
            bool clock = garveRo.RegConvert.RoundClock(points[1].pntX, points[1].pntY, points[0].pntX, points[0].pntY, points[2].pntX, points[2].pntY);

            ALLObjectInfoItem foundObj = null;
            // When obj is given, its FileParent must be non-null, since the lookup is called on
            // it.
            if (obj != null) foundObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            // first is true while the next point opens a ring. SpelementUnitFirst keeps an extra
            // unit for that opening point, which is written again when the ring closes. contor
            // turns true after the first ring closes. start receives the 1-based index of the
            // point that closed the first ring.
            bool first = true;
            XmlNode SpelementUnitFirst = null;
            Boolean contor = false;
            int start = 0;

            int pntIndex = 0;
            // Iterates over an array snapshot of the list rather than the list itself.
            foreach (geomPointItem p in points.ToArray())
            {
                pntIndex++;

                // The opening point of each ring is written twice: once here into
                // SpelementUnitFirst and once as its regular unit below. A ring A,B,C therefore
                // ends up with four units.
                if (first)
                {
                    SpelementUnitFirst = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, SpelementUnitFirst, "TypeUnit", "Точка", false);
                    XmlNode FirstOrdinate = Doc.CreateElement("Ordinate");

                    if (changeXY)
                    {
                        // With changeXY set, the X attribute takes pntY and the Y attribute takes
                        // pntX.
                        AddAttribute(Doc, FirstOrdinate, "X", p.pntY.ToString("0.00").Replace(",", "."), false);
                        AddAttribute(Doc, FirstOrdinate, "Y", p.pntX.ToString("0.00").Replace(",", "."), false);
                    }
                    else
                    {
                        // "0.00" rounds to two decimals, and Replace turns a comma separator into
                        // a dot. For example, 1234.567 prints as "1234,57" under a comma culture
                        // and is written as "1234.57".
                        AddAttribute(Doc, FirstOrdinate, "X", p.pntX.ToString("0.00").Replace(",", "."), false);
                        AddAttribute(Doc, FirstOrdinate, "Y", p.pntY.ToString("0.00").Replace(",", "."), false);
                    }
                    // NumGeopoint carries OldNum as it stands.
                    AddAttribute(Doc, FirstOrdinate, "NumGeopoint", p.OldNum, false);
                    AddAttribute(Doc, FirstOrdinate, "DeltaGeopoint", p.pntError.ToString("0.00").Replace(",", "."), false);
                    // OldNumView must be non-empty, because its first character is read. PointPref
                    // is "н" only when that character's code is 1085; otherwise the empty string
                    // is handed to AddAttributeIfNotEmpty.
                    AddAttributeIfNotEmpty(Doc, FirstOrdinate, "PointPref", p.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, FirstOrdinate, "GeopointZacrep", p.pntKindText);
                    SpelementUnitFirst.AppendChild(FirstOrdinate);

                    first = false;
                }

                // Every point, the opening one included, gets this regular unit.
                XmlNode SpelementUnit = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false);
                XmlNode Ordinate = Doc.CreateElement("Ordinate");

                if (changeXY)
                {
                    AddAttribute(Doc, Ordinate, "X", p.pntY.ToString("0.00").Replace(",", "."), false);
                    AddAttribute(Doc, Ordinate, "Y", p.pntX.ToString("0.00").Replace(",", "."), false);
                }
                else
                {
                    AddAttribute(Doc, Ordinate, "X", p.pntX.ToString("0.00").Replace(",", "."), false);
                    AddAttribute(Doc, Ordinate, "Y", p.pntY.ToString("0.00").Replace(",", "."), false);
                }
                AddAttribute(Doc, Ordinate, "NumGeopoint", p.OldNum, false);
                AddAttribute(Doc, Ordinate, "DeltaGeopoint", p.pntError.ToString("0.00").Replace(",", "."), false);
                AddAttributeIfNotEmpty(Doc, Ordinate, "PointPref", p.OldNumView[0] == 1085 ? "н" : "");
                AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointZacrep", p.pntKindText);

                // All points were reset to live above, so each Ordinate is attached in this
                // constructor.
                if (!p.pntIsDel)
                {
                    SpelementUnit.AppendChild(Ordinate);
                }

                // Before any ring has closed, units are prepended, which reverses the first ring.
                // For ring A,B,C the prepends give C,B,A. Later rings are appended in stored
                // order.
                if (contor)
                {
                    SpatialElement.AppendChild(SpelementUnit);
                }
                else
                {
                    SpatialElement.PrependChild(SpelementUnit);
                }

                // pntStatus is tested bitwise because it can combine flags, for example Contour
                // together with NewPointObject.
                if (((int)p.pntStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                {
                    // start is set only once, when the first ring closes. A first ring of four
                    // points gives start = 4.
                    if (start == 0) start = pntIndex;
                    // Closes the ring with the saved opening unit. For the first ring the prepend
                    // puts it at the front, so C,B,A becomes A,C,B,A. For a later ring D,E,F the
                    // append gives D,E,F,D.
                    if (SpelementUnitFirst != null)
                    {
                        if (contor)
                            SpatialElement.AppendChild(SpelementUnitFirst);
                        else
                        {
                            SpatialElement.PrependChild(SpelementUnitFirst);
                        }
                    }
                    // A SpatialElement reaches Node only here. The last point of every ring must
                    // therefore carry the Contour flag, or that run of points stays in an element
                    // that is never attached.
                    Node.AppendChild(SpatialElement);

                    // A new ring starts from an empty element, with the next point treated as its
                    // opening point and all later units appended.
                    SpatialElement = Doc.CreateElement("SpatialElement");
                    first = true;
                    contor = true;
                }
            }

            // Borders is built in every case but attached to Node only when border is true.
            XmlNode Borders = Doc.CreateElement("Borders");

            // Segments are read from the same source the points came from: obj when it is
            // non-null, part otherwise.
            geomSegmentItem[] segments = obj != null ? geomSegmentItem.GetObjectSegments(obj.Id, true) : geomSegmentItem.GetObjectPartSegments(part.Id, true);

            // BorderPoint1 is the 1-based position of the segment within its ring. BorderSpatial
            // is the 1-based ring number written as Spatial. firstSegment stays true while
            // segments of the first ring are being read.
            int BorderPoint1 = 1;
            int BorderSpatial = 1;

            bool firstSegment = true;

            foreach (geomSegmentItem s in segments)
            {
                XmlNode Border = Doc.CreateElement("Border");

                if (firstSegment)
                {
                    // The first ring's numbers run backwards to match its reversed points. With
                    // start = 4, segments give 4→1, 3→4, 2→3 and 1→2. The BorderPoint1 == 1 case
                    // closes on point 1 directly.
                    AddAttribute(Doc, Border, "Point1", (start - BorderPoint1 + 1).ToString(), false);
                    if (BorderPoint1 == 1)
                        AddAttribute(Doc, Border, "Point2", (1).ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (start - BorderPoint1 + 2).ToString(), false);
                }
                else
                {
                    // In later rings, numbering follows stored order. Point2 wraps to 1 on the
                    // segment whose BegStatus has Contour, so a three-segment ring gives 1→2, 2→3
                    // and 3→1.
                    AddAttribute(Doc, Border, "Point1", (BorderPoint1).ToString(), false);
                    if (((int)s.BegStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                        AddAttribute(Doc, Border, "Point2", (1).ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (BorderPoint1 + 1).ToString(), false);
                }

                // Spatial ties this border to the ring with the same 1-based number among the
                // SpatialElements.
                AddAttribute(Doc, Border, "Spatial", BorderSpatial.ToString(), false);
                XmlNode Edge = Doc.CreateElement("Edge");
                XmlNode Length = Doc.CreateElement("Length");
                // The length is written with the same two-decimal, dot-separated format as the
                // coordinates.
                Length.InnerText = s.segHzProlozh.ToString("0.00").Replace(",", ".");
                XmlNode Definition = Doc.CreateElement("Definition");
                Definition.InnerText = PB(s.segDescr);

                Edge.AppendChild(Length);
                // The test is against the empty string only. A null description still adds
                // Definition, with PB's "-"; an empty one adds no Definition.
                if (s.segDescr != string.Empty) Edge.AppendChild(Definition);
                Border.AppendChild(Edge);

                // Prepending the first ring's borders reverses them to follow the reversed points.
                // With start = 4, Borders reads 1→2, 2→3, 3→4, 4→1.
                if (firstSegment)
                    Borders.PrependChild(Border);
                else
                    Borders.AppendChild(Border);

                // Advances the position for the next segment within the same ring.
                BorderPoint1++;

                // A segment whose BegStatus has Contour ends its ring. The counters then move to
                // the next ring, and numbering switches to the forward scheme. Segments must split
                // into rings at the same places as the points for the numbers to line up.
                if (((int)s.BegStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                {
                    BorderSpatial++;
                    BorderPoint1 = 1;
                    firstSegment = false;
                }
            }
            // border only decides whether the prepared Borders element is attached.
            if (border) Node.AppendChild(Borders);

            // Parent is touched only here, so an exception earlier in the constructor leaves
            // Parent unchanged.
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Конструктор с прежними и новыми координатами точек
        /// </summary>
        public eEntity_Spatial8(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, ALLObjPartInfoItem part, string GUID, Boolean changeXY, Boolean border, Boolean newcontur)
        {
            // Writes an OldOrdinate/NewOrdinate pair per point. Before that, it splices the
            // deleted points of the object found through obj into the point list, so they appear
            // with old coordinates and no new ones.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");
            geomPointItem[] temppoints = obj != null ? geomPointItem.GetObjectPoints(obj.Id, true) : geomPointItem.GetObjectPartPoints(part.Id, true);
            List<geomPointItem> points = new List<geomPointItem>();
            foreach (geomPointItem t in temppoints)
            {
                t.pntIsDel = false;
                points.Add(t);
            }
            // As in the first constructor, the object needs at least three points.
            bool clock = garveRo.RegConvert.RoundClock(points[1].pntX, points[1].pntY, points[0].pntX, points[0].pntY, points[2].pntX, points[2].pntY);

            ALLObjectInfoItem foundObj = null;
            // foundObj is looked up by obj's vellenixl number in the same file. Deleted points are
            // merged only when that lookup succeeds.
            if (obj != null) foundObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            // The merge walks the found object's points in order and inserts each deleted one into
            // points after its anchor, the matching live point.
            if (foundObj != null)
            {
                List<geomPointItem> isdelpoints = new List<geomPointItem>();
                // pts is a separate array from points, whose own deleted flags were cleared above.
                // Only pts keeps its deleted flags, so only these points can arrive as deleted.
                geomPointItem[] pts = geomPointItem.GetObjectPoints(foundObj.Id, true);
                if (pts.Length > 0)
                {
                    // Reads pts[0] to pts[2], so a non-empty point set of the found object must
                    // hold at least three points.
                    Boolean clock2 = garveRo.RegConvert.RoundClock(pts[1].pntX, pts[1].pntY, pts[0].pntX, pts[0].pntY, pts[2].pntX, pts[2].pntY);
                    for (int i = 0; i < pts.Length; i++)
                    {
                        geomPointItem p = pts[i];
                        geomPointItem beforeDeletedpoint = null;

                        // Every point of foundObj is restamped as NewPointObject, and this changes the
                        // returned point objects themselves.
                        p.pntStatus = geomPointStatus.NewPointObject;

                        // Only deleted points of the found object are spliced in. They keep
                        // pntIsDel true, so below they get no per-point NewOrdinate and do not
                        // advance pntIndex.
                        if (p.pntIsDel)
                        {
                            // The scan keeps overwriting, so the anchor ends up as the nearest
                            // live point before i. For A, B, D(deleted) the anchor of D is B.
                            for (int j = 0; j < i; j++)
                            {
                                if (!pts[j].pntIsDel)
                                    beforeDeletedpoint = pts[j];
                            }
                            if (beforeDeletedpoint == null)
                            {
                                // With no live point before i, the scan from i to the end again
                                // keeps the last hit. This is the last live point of the array,
                                // not the next one: for D(deleted), A, B the anchor is B.
                                for (int j = i; j < pts.Length; j++)
                                {
                                    if (!pts[j].pntIsDel)
                                        beforeDeletedpoint = pts[j];
                                }
                            }
                            if (beforeDeletedpoint != null)
                            {
                                // points.Count is read on every pass, so the loop also visits the
                                // point just inserted. Every entry that matches the anchor gets
                                // its own insertion of p.
                                for (int j = 0; j < points.Count; j++)
                                {
                                    // An entry matches when its pntUtPointId equals the anchor's
                                    // Id or when EqualsXY reports the same coordinates.
                                    if (points[j].pntUtPointId == beforeDeletedpoint.Id || points[j].EqualsXY(beforeDeletedpoint))
                                    {
                                        // When the anchor does not close a ring, p simply follows
                                        // it. When it does, both branches overwrite the anchor's
                                        // whole status, not just the Contour bit. Any flag other
                                        // than NewPointObject is lost, and p takes over the ring
                                        // end.
                                        if (((int)points[j].pntStatus & (int)geomPointStatus.Contour) != (int)geomPointStatus.Contour)
                                        {
                                            points.Insert(j + 1, p);
                                        }
                                        else
                                        {
                                            //удаляем контур из предыдущей точки
                                            if (((int)points[j].pntStatus & (int)geomPointStatus.NewPointObject) != (int)geomPointStatus.NewPointObject)
                                                points[j].pntStatus = geomPointStatus.Available;
                                            else
                                                points[j].pntStatus = geomPointStatus.NewPointObject;

                                            //новую добавляем после, с контуром
                                            p.pntStatus = geomPointStatus.Contour | geomPointStatus.NewPointObject;
                                            // Example: for ring A,B,C with C closing and D deleted
                                            // after C, C loses Contour and the ring becomes
                                            // A,B,C,D with D closing it.
                                            points.Insert(j + 1, p);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A deleted point with no non-deleted point anywhere in foundObj is
                                // placed second in the list.
                                points.Insert(1, p);
                            }
                        }
                    }
                }
            }

            // Same ring-tracking state as in the first constructor, walked over the merged list.
            bool first = true;
            XmlNode SpelementUnitFirst = null;
            Boolean contor = false;
            int start = 0;

            int pntIndex = 0;

            foreach (geomPointItem p in points.ToArray())
            {
                // Spliced deleted points are skipped in the count. For a first ring
                // A,B,D(deleted),C, start becomes 3, the number of live points.
                if (!p.pntIsDel)
                    pntIndex++;

                if (first)
                {
                    SpelementUnitFirst = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, SpelementUnitFirst, "TypeUnit", "Точка", false);

                    // With newcontur set, no OldOrdinate is written anywhere in this constructor.
                    if (!newcontur)
                    {
                        // A point whose OldNumView starts with code 1085 gets a NewOrdinate but no
                        // OldOrdinate.
                        if (p.OldNumView[0] != 1085)
                        {
                            XmlNode FirstOldOrdinate = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                // Old coordinates come from OldX and OldY and follow the same
                                // changeXY swap as the new ones.
                                AddAttribute(Doc, FirstOldOrdinate, "X", p.OldY.ToString("0.00").Replace(",", "."), false);
                                AddAttribute(Doc, FirstOldOrdinate, "Y", p.OldX.ToString("0.00").Replace(",", "."), false);
                            }
                            else
                            {
                                AddAttribute(Doc, FirstOldOrdinate, "X", p.OldX.ToString("0.00").Replace(",", "."), false);
                                AddAttribute(Doc, FirstOldOrdinate, "Y", p.OldY.ToString("0.00").Replace(",", "."), false);
                            }
                            // The opening copy takes NumGeopoint from OldNumView, while the
                            // regular unit below uses OldNum.
                            AddAttribute(Doc, FirstOldOrdinate, "NumGeopoint", p.OldNumView, false);
                            SpelementUnitFirst.AppendChild(FirstOldOrdinate);
                        }
                    }

                    // The opening copy gets its NewOrdinate even when the opening point is a
                    // spliced deleted one; the regular unit below leaves it out for such a point.
                    XmlNode FirstNewOrdinate = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, FirstNewOrdinate, "X", p.pntY.ToString("0.00").Replace(",", "."), false);
                        AddAttribute(Doc, FirstNewOrdinate, "Y", p.pntX.ToString("0.00").Replace(",", "."), false);
                    }
                    else
                    {
                        AddAttribute(Doc, FirstNewOrdinate, "X", p.pntX.ToString("0.00").Replace(",", "."), false);
                        AddAttribute(Doc, FirstNewOrdinate, "Y", p.pntY.ToString("0.00").Replace(",", "."), false);
                    }
                    AddAttribute(Doc, FirstNewOrdinate, "NumGeopoint", p.OldNum, false);
                    AddAttribute(Doc, FirstNewOrdinate, "DeltaGeopoint", p.pntError.ToString("0.00").Replace(",", "."), false);
                    AddAttributeIfNotEmpty(Doc, FirstNewOrdinate, "PointPref", p.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, FirstNewOrdinate, "GeopointZacrep", p.pntKindText);
                    SpelementUnitFirst.AppendChild(FirstNewOrdinate);

                    first = false;
                }

                XmlNode SpelementUnit = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false);

                // Same old-coordinate rule for the regular unit of every point, deleted ones
                // included.
                if (!newcontur)
                {
                    if (p.OldNumView[0] != 1085)
                    {
                        XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, OldOrdinate, "X", p.OldY.ToString("0.00").Replace(",", "."), false);
                            AddAttribute(Doc, OldOrdinate, "Y", p.OldX.ToString("0.00").Replace(",", "."), false);
                        }
                        else
                        {
                            AddAttribute(Doc, OldOrdinate, "X", p.OldX.ToString("0.00").Replace(",", "."), false);
                            AddAttribute(Doc, OldOrdinate, "Y", p.OldY.ToString("0.00").Replace(",", "."), false);
                        }
                        AddAttribute(Doc, OldOrdinate, "NumGeopoint", p.OldNum, false);
                        SpelementUnit.AppendChild(OldOrdinate);
                    }
                }

                XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                if (changeXY)
                {
                    AddAttribute(Doc, NewOrdinate, "X", p.pntY.ToString("0.00").Replace(",", "."), false);
                    AddAttribute(Doc, NewOrdinate, "Y", p.pntX.ToString("0.00").Replace(",", "."), false);
                }
                else
                {
                    AddAttribute(Doc, NewOrdinate, "X", p.pntX.ToString("0.00").Replace(",", "."), false);
                    AddAttribute(Doc, NewOrdinate, "Y", p.pntY.ToString("0.00").Replace(",", "."), false);
                }
                AddAttribute(Doc, NewOrdinate, "NumGeopoint", p.OldNum, false);
                AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", p.pntError.ToString("0.00").Replace(",", "."), false);
                AddAttributeIfNotEmpty(Doc, NewOrdinate, "PointPref", p.OldNumView[0] == 1085 ? "н" : "");
                AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", p.pntKindText);

                // A deleted point keeps only its OldOrdinate. If newcontur is set or its
                // OldNumView starts with code 1085, the unit holds only the TypeUnit attribute.
                if (!p.pntIsDel)
                    SpelementUnit.AppendChild(NewOrdinate);

                // Prepend for the first ring, append afterwards, as in the first constructor.
                if (contor)
                {
                    SpatialElement.AppendChild(SpelementUnit);
                }
                else
                {
                    SpatialElement.PrependChild(SpelementUnit);
                }

                // After the merge, a spliced deleted point can carry Contour and so close its ring
                // in place of its anchor.
                if (((int)p.pntStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                {
                    if (start == 0) start = pntIndex;
                    if (SpelementUnitFirst != null)
                    {
                        if (contor)
                            SpatialElement.AppendChild(SpelementUnitFirst);
                        else
                        {
                            SpatialElement.PrependChild(SpelementUnitFirst);
                        }
                    }
                    Node.AppendChild(SpatialElement);

                    SpatialElement = Doc.CreateElement("SpatialElement");
                    first = true;
                    contor = true;
                }
            }

            XmlNode Borders = Doc.CreateElement("Borders");

            // Segments come straight from obj or part; the merge above leaves them as they are.
            geomSegmentItem[] segments = obj != null ? geomSegmentItem.GetObjectSegments(obj.Id, true) : geomSegmentItem.GetObjectPartSegments(part.Id, true);

            int BorderPoint1 = 1;
            int BorderSpatial = 1;

            bool firstSegment = true;

            foreach (geomSegmentItem s in segments)
            {
                XmlNode Border = Doc.CreateElement("Border");

                if (firstSegment)
                {
                    // With start = 3, the first ring's segments become 3→1, 2→3 and 1→2, and
                    // prepending turns them into 1→2, 2→3, 3→1.
                    AddAttribute(Doc, Border, "Point1", (start - BorderPoint1 + 1).ToString(), false);
                    if (BorderPoint1 == 1)
                        AddAttribute(Doc, Border, "Point2", (1).ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (start - BorderPoint1 + 2).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, Border, "Point1", (BorderPoint1).ToString(), false);
                    if (((int)s.BegStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                        AddAttribute(Doc, Border, "Point2", (1).ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (BorderPoint1 + 1).ToString(), false);
                }

                AddAttribute(Doc, Border, "Spatial", BorderSpatial.ToString(), false);
                XmlNode Edge = Doc.CreateElement("Edge");
                XmlNode Length = Doc.CreateElement("Length");
                Length.InnerText = s.segHzProlozh.ToString("0.00").Replace(",", ".");
                XmlNode Definition = Doc.CreateElement("Definition");
                Definition.InnerText = PB(s.segDescr);

                Edge.AppendChild(Length);
                if (s.segDescr != string.Empty) Edge.AppendChild(Definition);
                Border.AppendChild(Edge);

                if (firstSegment)
                    Borders.PrependChild(Border);
                else
                    Borders.AppendChild(Border);

                BorderPoint1++;

                if (((int)s.BegStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                {
                    BorderSpatial++;
                    BorderPoint1 = 1;
                    firstSegment = false;
                }
            }
            if (border) Node.AppendChild(Borders);

            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Maps null or the empty string to "-" and returns any other text unchanged, so "fence"
        /// stays "fence".
        /// </summary>
        public string PB(string value)
        {
            if (value == null) return "-";
            if (value == String.Empty) return "-";
            return value;
        }

        /// <summary>
        /// Конструктор для контура
        /// </summary>
        public eEntity_Spatial8(XmlDocument doc, XmlNode Parent, geomContourItem co, string GUID, Boolean changeXY, Boolean border, Boolean newcontur, ALLObjectInfoItem obj)
        {
            // Builds from the contour co rather than from stored object points, writing old and
            // new coordinates. Deleted points of the object found through obj are spliced in only
            // when obj is given and newcontur is false.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            List<geomPointItem> points = new List<geomPointItem>();
            List<geomSegmentItem> segments = new List<geomSegmentItem>();

            // Points and segments are copied into new lists, so the insertions below leave co's
            // own collections untouched; the point objects themselves are shared.
            foreach (geomPointItem t in co.Points)
            {
                t.pntIsDel = false;
                points.Add(t);
            }
            foreach (geomSegmentItem s in co.Segments)
                segments.Add(s);

            // The contour must hold at least three points, since points[2] is read.
            bool clock = garveRo.RegConvert.RoundClock(points[1].pntX, points[1].pntY, points[0].pntX, points[0].pntY, points[2].pntX, points[2].pntY);

            ALLObjectInfoItem foundObj = null;
            // obj may be null here; then foundObj stays null and no deleted points are merged.
            if (obj != null)
            {
                foundObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }

            // newcontur both skips the merge and, below, suppresses every OldOrdinate.
            if (foundObj != null && !newcontur)
            {
                List<geomPointItem> isdelpoints = new List<geomPointItem>();
                geomPointItem[] pts = geomPointItem.GetObjectPoints(foundObj.Id, true);
                if (pts.Length > 0)
                {
                    Boolean clock2 = garveRo.RegConvert.RoundClock(pts[1].pntX, pts[1].pntY, pts[0].pntX, pts[0].pntY, pts[2].pntX, pts[2].pntY);
                    for (int i = 0; i < pts.Length; i++)
                    {
                        geomPointItem p = pts[i];
                        geomPointItem beforeDeletedpoint = null;

                        p.pntStatus = geomPointStatus.NewPointObject;

                        // Anchor search as in the previous constructor. Here a deleted point with
                        // no live point anywhere in the found object is not inserted at all.
                        if (p.pntIsDel)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if (!pts[j].pntIsDel)
                                    beforeDeletedpoint = pts[j];
                            }
                            if (beforeDeletedpoint == null)
                            {
                                for (int j = i; j < pts.Length; j++)
                                {
                                    if (!pts[j].pntIsDel)
                                        beforeDeletedpoint = pts[j];
                                }
                            }
                            if (beforeDeletedpoint != null)
                            {
                                // pcount is taken once. After an insertion, the last original
                                // entries move past pcount and are not compared. For A,B,C with A
                                // matching, D goes to index 1, the list becomes A,D,B,C and C is
                                // never checked.
                                for (int pcount = points.Count, j = 0; j < pcount; j++)
                                {
                                    if (points[j].pntUtPointId == beforeDeletedpoint.Id || points[j].EqualsXY(beforeDeletedpoint))
                                    {
                                        if (((int)points[j].pntStatus & (int)geomPointStatus.Contour) != (int)geomPointStatus.Contour)
                                        {
                                            points.Insert(j + 1, p);
                                        }
                                        else
                                        {
                                            //удаляем контур из предыдущей точки
                                            if (((int)points[j].pntStatus & (int)geomPointStatus.NewPointObject) != (int)geomPointStatus.NewPointObject)
                                                points[j].pntStatus = geomPointStatus.Available;
                                            else
                                                points[j].pntStatus = geomPointStatus.NewPointObject;

                                            //новую добавляем после, с контуром
                                            p.pntStatus = geomPointStatus.Contour | geomPointStatus.NewPointObject;
                                            points.Insert(j + 1, p);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool first = true;
            XmlNode SpelementUnitFirst = null;
            Boolean contor = false;
            int start = 0;

            int pntIndex = 0;

            // The list is not changed during this walk, so it is enumerated directly.
            foreach (geomPointItem p in points)
            {
                // Unlike the previous constructor, every point counts, deleted ones included. A
                // first ring A,B,D(deleted),C gives start = 4.
                pntIndex++;

                if (first)
                {
                    SpelementUnitFirst = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, SpelementUnitFirst, "TypeUnit", "Точка", false);

                    if (!newcontur)
                    {
                        if (p.OldNumView[0] != 1085)
                        {
                            XmlNode FirstOldOrdinate = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, FirstOldOrdinate, "X", p.OldY.ToString("0.00").Replace(",", "."), false);
                                AddAttribute(Doc, FirstOldOrdinate, "Y", p.OldX.ToString("0.00").Replace(",", "."), false);
                            }
                            else
                            {
                                AddAttribute(Doc, FirstOldOrdinate, "X", p.OldX.ToString("0.00").Replace(",", "."), false);
                                AddAttribute(Doc, FirstOldOrdinate, "Y", p.OldY.ToString("0.00").Replace(",", "."), false);
                            }
                            // Here the opening copy takes NumGeopoint from OldNum, matching the
                            // regular units.
                            AddAttribute(Doc, FirstOldOrdinate, "NumGeopoint", p.OldNum, false);
                            SpelementUnitFirst.AppendChild(FirstOldOrdinate);
                        }
                    }

                    XmlNode FirstNewOrdinate = Doc.CreateElement("NewOrdinate");

                    if (changeXY)
                    {
                        AddAttribute(Doc, FirstNewOrdinate, "X", p.pntY.ToString("0.00").Replace(",", "."), false);
                        AddAttribute(Doc, FirstNewOrdinate, "Y", p.pntX.ToString("0.00").Replace(",", "."), false);
                    }
                    else
                    {
                        AddAttribute(Doc, FirstNewOrdinate, "X", p.pntX.ToString("0.00").Replace(",", "."), false);
                        AddAttribute(Doc, FirstNewOrdinate, "Y", p.pntY.ToString("0.00").Replace(",", "."), false);
                    }
                    AddAttribute(Doc, FirstNewOrdinate, "NumGeopoint", p.OldNum, false);
                    AddAttribute(Doc, FirstNewOrdinate, "DeltaGeopoint", p.pntError.ToString("0.00").Replace(",", "."), false);
                    AddAttributeIfNotEmpty(Doc, FirstNewOrdinate, "PointPref", p.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, FirstNewOrdinate, "GeopointZacrep", p.pntKindText);

                    SpelementUnitFirst.AppendChild(FirstNewOrdinate);

                    first = false;
                }

                XmlNode SpelementUnit = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false);

                if (!newcontur)
                {
                    if (p.OldNumView[0] != 1085)
                    {
                        XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, OldOrdinate, "X", p.OldY.ToString("0.00").Replace(",", "."), false);
                            AddAttribute(Doc, OldOrdinate, "Y", p.OldX.ToString("0.00").Replace(",", "."), false);
                        }
                        else
                        {
                            AddAttribute(Doc, OldOrdinate, "X", p.OldX.ToString("0.00").Replace(",", "."), false);
                            AddAttribute(Doc, OldOrdinate, "Y", p.OldY.ToString("0.00").Replace(",", "."), false);
                        }
                        AddAttribute(Doc, OldOrdinate, "NumGeopoint", p.OldNum, false);
                        SpelementUnit.AppendChild(OldOrdinate);
                    }
                }

                XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");

                if (changeXY)
                {
                    AddAttribute(Doc, NewOrdinate, "X", p.pntY.ToString("0.00").Replace(",", "."), false);
                    AddAttribute(Doc, NewOrdinate, "Y", p.pntX.ToString("0.00").Replace(",", "."), false);
                }
                else
                {
                    AddAttribute(Doc, NewOrdinate, "X", p.pntX.ToString("0.00").Replace(",", "."), false);
                    AddAttribute(Doc, NewOrdinate, "Y", p.pntY.ToString("0.00").Replace(",", "."), false);
                }

                AddAttribute(Doc, NewOrdinate, "NumGeopoint", p.OldNum, false);
                AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", p.pntError.ToString("0.00").Replace(",", "."), false);
                AddAttributeIfNotEmpty(Doc, NewOrdinate, "PointPref", p.OldNumView[0] == 1085 ? "н" : "");
                AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", p.pntKindText);

                // Spliced deleted points get no NewOrdinate; their unit holds the OldOrdinate if
                // one was written.
                if (!p.pntIsDel)
                    SpelementUnit.AppendChild(NewOrdinate);

                if (contor)
                {
                    SpatialElement.AppendChild(SpelementUnit);
                }
                else
                {
                    SpatialElement.PrependChild(SpelementUnit);
                }

                if (((int)p.pntStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                {
                    if (start == 0) start = pntIndex;
                    if (SpelementUnitFirst != null)
                    {
                        if (contor)
                            SpatialElement.AppendChild(SpelementUnitFirst);
                        else
                        {
                            SpatialElement.PrependChild(SpelementUnitFirst);
                        }
                    }
                    Node.AppendChild(SpatialElement);

                    SpatialElement = Doc.CreateElement("SpatialElement");
                    first = true;
                    contor = true;
                }
            }


            // Borders are numbered the same way as before, over the contour's own segments.
            XmlNode Borders = Doc.CreateElement("Borders");

            int BorderPoint1 = 1;
            int BorderSpatial = 1;

            bool firstSegment = true;

            // Segments come from co and are not adjusted for spliced points.
            foreach (geomSegmentItem s in segments)
            {
                XmlNode Border = Doc.CreateElement("Border");

                if (firstSegment)
                {
                    AddAttribute(Doc, Border, "Point1", (start - BorderPoint1 + 1).ToString(), false);
                    if (BorderPoint1 == 1)
                        AddAttribute(Doc, Border, "Point2", (1).ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (start - BorderPoint1 + 2).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, Border, "Point1", (BorderPoint1).ToString(), false);
                    if (((int)s.BegStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                        AddAttribute(Doc, Border, "Point2", (1).ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (BorderPoint1 + 1).ToString(), false);
                }

                AddAttribute(Doc, Border, "Spatial", BorderSpatial.ToString(), false);
                XmlNode Edge = Doc.CreateElement("Edge");
                XmlNode Length = Doc.CreateElement("Length");
                Length.InnerText = s.segHzProlozh.ToString("0.00").Replace(",", ".");
                XmlNode Definition = Doc.CreateElement("Definition");
                Definition.InnerText = PB(s.segDescr);

                Edge.AppendChild(Length);
                if (s.segDescr != string.Empty) Edge.AppendChild(Definition);
                Border.AppendChild(Edge);

                if (firstSegment)
                    Borders.PrependChild(Border);
                else
                    Borders.AppendChild(Border);

                BorderPoint1++;

                if (((int)s.BegStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                {
                    BorderSpatial++;
                    BorderPoint1 = 1;
                    firstSegment = false;
                }
            }
            // The contour's Borders are attached only when border is true.
            if (border) Node.AppendChild(Borders);

            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Конструктор для контура
        /// </summary>
        public eEntity_Spatial8(XmlDocument doc, XmlNode Parent, geomContourItem co, string GUID, Boolean changeXY, Boolean border, Boolean newcontur, ALLObjectInfoItem obj, bool onlyord)
        {
            // Gathers and merges points exactly like the previous contour constructor, but writes
            // them like the first constructor: one Ordinate per point with current coordinates
            // only.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            List<geomPointItem> points = new List<geomPointItem>();
            List<geomSegmentItem> segments = new List<geomSegmentItem>();

            foreach (geomPointItem t in co.Points)
            {
                t.pntIsDel = false;
                points.Add(t);
            }
            foreach (geomSegmentItem s in co.Segments)
                segments.Add(s);

            // The contour must hold at least three points here as well.
            bool clock = garveRo.RegConvert.RoundClock(points[1].pntX, points[1].pntY, points[0].pntX, points[0].pntY, points[2].pntX, points[2].pntY);

            ALLObjectInfoItem foundObj = null;
            if (obj != null)
            {
                foundObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }

            // Merge runs only with a found object and newcontur false; spliced points stay deleted
            // and so are written without an Ordinate.
            if (foundObj != null && !newcontur)
            {
                List<geomPointItem> isdelpoints = new List<geomPointItem>();
                geomPointItem[] pts = geomPointItem.GetObjectPoints(foundObj.Id, true);
                if (pts.Length > 0)
                {
                    Boolean clock2 = garveRo.RegConvert.RoundClock(pts[1].pntX, pts[1].pntY, pts[0].pntX, pts[0].pntY, pts[2].pntX, pts[2].pntY);
                    for (int i = 0; i < pts.Length; i++)
                    {
                        geomPointItem p = pts[i];
                        geomPointItem beforeDeletedpoint = null;

                        p.pntStatus = geomPointStatus.NewPointObject;

                        if (p.pntIsDel)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if (!pts[j].pntIsDel)
                                    beforeDeletedpoint = pts[j];
                            }
                            if (beforeDeletedpoint == null)
                            {
                                for (int j = i; j < pts.Length; j++)
                                {
                                    if (!pts[j].pntIsDel)
                                        beforeDeletedpoint = pts[j];
                                }
                            }
                            if (beforeDeletedpoint != null)
                            {
                                // Count is reread each pass here, so the point just inserted is
                                // also compared against the anchor.
                                for (int j = 0; j < points.Count; j++)
                                {
                                    if (points[j].pntUtPointId == beforeDeletedpoint.Id || points[j].EqualsXY(beforeDeletedpoint))
                                    {
                                        if (((int)points[j].pntStatus & (int)geomPointStatus.Contour) != (int)geomPointStatus.Contour)
                                        {
                                            points.Insert(j + 1, p);
                                        }
                                        else
                                        {
                                            //удаляем контур из предыдущей точки
                                            if (((int)points[j].pntStatus & (int)geomPointStatus.NewPointObject) != (int)geomPointStatus.NewPointObject)
                                                points[j].pntStatus = geomPointStatus.Available;
                                            else
                                                points[j].pntStatus = geomPointStatus.NewPointObject;

                                            //новую добавляем после, с контуром
                                            p.pntStatus = geomPointStatus.Contour | geomPointStatus.NewPointObject;
                                            points.Insert(j + 1, p);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool first = true;
            XmlNode SpelementUnitFirst = null;
            Boolean contor = false;
            int start = 0;

            int pntIndex = 0;

            foreach (geomPointItem p in points)
            {
                // Every point, deleted or not, advances pntIndex, so start counts spliced points
                // too.
                pntIndex++;

                if (first)
                {
                    SpelementUnitFirst = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, SpelementUnitFirst, "TypeUnit", "Точка", false);
                    XmlNode FirstOrdinate = Doc.CreateElement("Ordinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, FirstOrdinate, "X", p.pntY.ToString("0.00").Replace(",", "."), false);
                        AddAttribute(Doc, FirstOrdinate, "Y", p.pntX.ToString("0.00").Replace(",", "."), false);
                    }
                    else
                    {
                        AddAttribute(Doc, FirstOrdinate, "X", p.pntX.ToString("0.00").Replace(",", "."), false);
                        AddAttribute(Doc, FirstOrdinate, "Y", p.pntY.ToString("0.00").Replace(",", "."), false);
                    }
                    AddAttribute(Doc, FirstOrdinate, "NumGeopoint", p.OldNum, false);
                    AddAttribute(Doc, FirstOrdinate, "DeltaGeopoint", p.pntError.ToString("0.00").Replace(",", "."), false);
                    // PointPref goes through AddAttribute even when the value is empty, unlike the
                    // AddAttributeIfNotEmpty call the other constructors use.
                    AddAttribute(Doc, FirstOrdinate, "PointPref", p.OldNumView[0] == 1085 ? "н" : "", false);
                    AddAttributeIfNotEmpty(Doc, FirstOrdinate, "GeopointZacrep", p.pntKindText);
                    SpelementUnitFirst.AppendChild(FirstOrdinate);

                    first = false;
                }

                XmlNode SpelementUnit = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false);
                XmlNode Ordinate = Doc.CreateElement("Ordinate");
                if (changeXY)
                {
                    AddAttribute(Doc, Ordinate, "X", p.pntY.ToString("0.00").Replace(",", "."), false);
                    AddAttribute(Doc, Ordinate, "Y", p.pntX.ToString("0.00").Replace(",", "."), false);
                }
                else
                {
                    AddAttribute(Doc, Ordinate, "X", p.pntX.ToString("0.00").Replace(",", "."), false);
                    AddAttribute(Doc, Ordinate, "Y", p.pntY.ToString("0.00").Replace(",", "."), false);
                }

                AddAttribute(Doc, Ordinate, "NumGeopoint", p.OldNum, false);
                AddAttribute(Doc, Ordinate, "DeltaGeopoint", p.pntError.ToString("0.00").Replace(",", "."), false);
                AddAttribute(Doc, Ordinate, "PointPref", p.OldNumView[0] == 1085 ? "н" : "", false);
                AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointZacrep", p.pntKindText);
                // A spliced deleted point leaves its unit with only the TypeUnit attribute.
                if (!p.pntIsDel)
                    SpelementUnit.AppendChild(Ordinate);

                if (contor)
                {
                    SpatialElement.AppendChild(SpelementUnit);
                }
                else
                {
                    SpatialElement.PrependChild(SpelementUnit);
                }

                if (((int)p.pntStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                {
                    if (start == 0) start = pntIndex;
                    if (SpelementUnitFirst != null)
                    {
                        if (contor)
                            SpatialElement.AppendChild(SpelementUnitFirst);
                        else
                        {
                            SpatialElement.PrependChild(SpelementUnitFirst);
                        }
                    }
                    Node.AppendChild(SpatialElement);

                    SpatialElement = Doc.CreateElement("SpatialElement");
                    first = true;
                    contor = true;
                }
            }


            XmlNode Borders = Doc.CreateElement("Borders");

            int BorderPoint1 = 1;
            int BorderSpatial = 1;

            bool firstSegment = true;

            // Ring numbering for Point1, Point2 and Spatial follows the same scheme as the other
            // constructors.
            foreach (geomSegmentItem s in segments)
            {
                XmlNode Border = Doc.CreateElement("Border");

                if (firstSegment)
                {
                    AddAttribute(Doc, Border, "Point1", (start - BorderPoint1 + 1).ToString(), false);
                    if (BorderPoint1 == 1)
                        AddAttribute(Doc, Border, "Point2", (1).ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (start - BorderPoint1 + 2).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, Border, "Point1", (BorderPoint1).ToString(), false);
                    if (((int)s.BegStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                        AddAttribute(Doc, Border, "Point2", (1).ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (BorderPoint1 + 1).ToString(), false);
                }

                AddAttribute(Doc, Border, "Spatial", BorderSpatial.ToString(), false);
                XmlNode Edge = Doc.CreateElement("Edge");
                XmlNode Length = Doc.CreateElement("Length");
                Length.InnerText = s.segHzProlozh.ToString("0.00").Replace(",", ".");
                XmlNode Definition = Doc.CreateElement("Definition");
                Definition.InnerText = PB(s.segDescr);

                Edge.AppendChild(Length);
                if (s.segDescr != string.Empty) Edge.AppendChild(Definition);
                Border.AppendChild(Edge);

                if (firstSegment)
                    Borders.PrependChild(Border);
                else
                    Borders.AppendChild(Border);

                BorderPoint1++;

                if (((int)s.BegStatus & (int)geomPointStatus.Contour) == (int)geomPointStatus.Contour)
                {
                    BorderSpatial++;
                    BorderPoint1 = 1;
                    firstSegment = false;
                }
            }
            // Borders is attached only when border is true; otherwise only the SpatialElements
            // remain.
            if (border) Node.AppendChild(Borders);

            // The finished element is appended to Parent only at the end; nothing is attached
            // earlier.
            Parent.AppendChild(Node);
        }
        
    }
}
