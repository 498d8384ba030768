/*
 * Builds an EntitySpatial XML element that lists a land object's contour points and, when asked,
 * the borders between them, then appends it to the given parent node. Each constructor sets the
 * zone and coordinate-system attributes and gathers points and segments, either from an object or
 * part or from a geomContourItem. Most variants also merge the deleted points of a registered
 * object, found by its vellenixl number, into the current point list. One pass over the points
 * builds a SpatialElement per contour, closing each at a point flagged blpsContourEnd, and records
 * the point count of the first contour. A pass over the segments follows and needs that count to
 * number the first contour's borders, so the point pass must come first. The constructors write
 * pntIsDel and pntStatus on the point instances they are given, and they share Doc and Node with
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using garveRo;
using aldeLia;

namespace xmlMP9_R03
{
    /// <summary>
    /// Every constructor does all its work in one call. It creates Node from Doc, fills it and
    /// appends it to Parent as its last step, so afterwards the instance only holds the finished
    /// element in Node. PB is the class's own helper, while Doc, Node, AddAttribute and
    /// AddAttributeIfNotEmpty come from BaseXML9.
    /// </summary>
    public class eEntity_Spatial6 : BaseXML9
    {
        /// <summary>
        /// This variant writes one Ordinate element per point and no old coordinates. It reads
        /// points and segments from obj when obj is given and from part otherwise. It does not
        /// merge deleted points of a registered object.
        /// </summary>
        public eEntity_Spatial6(
            XmlDocument doc, XmlNode Parent,
            ALLObjectInfoItem obj, ALLObjPartInfoItem part, string GUID,
            bool changeXY,
            bool border, bool newcontur, bool nnew)
        {
            // Doc must be set first because every element below is created through it.
            Doc = doc;
            // Node stays detached from the document tree until the final AppendChild on Parent.
            Node = Doc.CreateElement("EntitySpatial");

            // When obj is null, the part's owning object supplies the zone and coordinate system.
            // In that case part must not be null.
            ALLObjectInfoItem obj2use = null == obj ? part.Object : obj;

            AddAttribute(Doc, Node, "CsCode", obj2use.zuNoteZON, false);
            // The zone goes into CsCode and the coordinate-system name into Name, both read from
            // obj2use, so both come from the part's owning object when obj is null.
            AddAttributeIfNotEmpty(Doc, Node, "Name", obj2use.zuSystemCoord);

            //Элемент пространственного объекта, состоит из одной или более составной частей с пространственными реквизитами (SpelementUnit) и отдельной частью точек границ (Takes)
            XmlNode nSpatial_Element = Doc.CreateElement("SpatialElement");

            // Урлы точек контура или части земельного участка
            geomPointItem[] pts = null == obj
                                  ? geomPointItem.GetObjectPartPoints(part.Id, true)
                                  : geomPointItem.GetObjectPoints(obj.Id, true);

            // The list holds the same point instances that the query returned, so the flag cleared
            // in the loop below is cleared on those instances.
            List<geomPointItem> pts2 = new List<geomPointItem>();
            foreach (geomPointItem pt in pts)
            {
                // The deleted flag is cleared on the current points themselves. Because of this,
                // only points inserted from the registered object can lack a NewOrdinate or
                // Ordinate.
                pt.pntIsDel = false;
                pts2.Add(pt);
            }
            // This call needs at least three points. With fewer, the indexing throws.
            bool cw = RegConvert.RoundClock(pts2[1].pntX, pts2[1].pntY, pts2[0].pntX, pts2[0].pntY, pts2[2].pntX,
                                            pts2[2].pntY);

            ALLObjectInfoItem ziObj1 = null;
            if (obj != null)
            {
                // This looks up the registered object with the same vellenixl number. Its deleted
                // points are inserted among the current points.
                ziObj1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }
            // first marks that the next point opens a contour. spelement keeps that point's
            // closing copy until the contour's end point is reached.
            bool first = true;
            XmlNode spelement = null;
            // outContur turns true after the first contour ends. From then on, point nodes are
            // appended instead of prepended.
            bool outContur = false;
            // pointCountMainContor stays 0 until the first contour-end point and then keeps the
            // running count reached there.
            int pointCountMainContor = 0;
            // pointCountObshiy is the running count over all contours, not reset at contour ends.
            int pointCountObshiy = 0;
            // Example: points A, B, C, D with only D flagged blpsContourEnd give one
            // SpatialElement reading A-copy, D, C, B, A, and pointCountMainContor becomes 4.
            foreach (geomPointItem _p1 in pts2.ToArray())
            {
                // In this variant every point raises the count, including one flagged pntIsDel.
                pointCountObshiy++;

                if (first)
                {
                    // This extra unit repeats the contour's first point. It is attached when the
                    // contour end is reached, so that the ring closes.
                    spelement = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, spelement, "TypeUnit", "Точка");

                    // The closing copy carries the same attributes as the point's own Ordinate
                    // built further down.
                    XmlNode nOrdinate = Doc.CreateElement("Ordinate");
                    if (changeXY)
                    {
                        // With changeXY set, the stored Y is written as X and the stored X as Y.
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                    }
                    else
                    {
                        // ToString("0.00") rounds to two decimals in the current culture, and
                        // Replace turns a comma decimal separator into a dot. Under a comma
                        // culture, 1234.5 becomes "1234,50" and then "1234.50".
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                    }
                    // NumGeopoint takes OldNum both in the closing copy and in the point's own
                    // Ordinate.
                    AddAttribute(Doc, nOrdinate, "NumGeopoint", _p1.OldNum);
                    // DeltaGeopoint gets pntError with the same two-decimal, dot-separated
                    // formatting as the coordinates.
                    AddAttribute(Doc, nOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                    // OldNumView must be non-empty, or indexing [0] throws. The prefix "н" is
                    // written only when the first character's code equals 1085.
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointOpred", _p1.pntMethod);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "Formula", _p1.pntFormula);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointZacrep", _p1.pntKindText);
                    // spelement is not attached here. It waits for the contour-end branch below.
                    spelement.AppendChild(nOrdinate);
                    first = false;
                }
                // Every point, the first one included, gets its own SpelementUnit. Once its
                // closing copy is attached, a contour's first point appears twice.
                XmlNode point = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, point, "TypeUnit", "Точка");

                // This ordinate is built for every point. Only the pntIsDel test below decides
                // whether it is attached.
                XmlNode normalOrdinate = Doc.CreateElement("Ordinate");
                if (changeXY)
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                }
                else
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                }
                AddAttribute(Doc, normalOrdinate, "NumGeopoint", _p1.OldNum);
                AddAttribute(Doc, normalOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "");
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointOpred", _p1.pntMethod);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "Formula", _p1.pntFormula);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointZacrep", _p1.pntKindText);
                // A point flagged as deleted keeps its SpelementUnit but gets no current ordinate.
                if (!_p1.pntIsDel) point.AppendChild(normalOrdinate);

                if (outContur)
                {
                    nSpatial_Element.AppendChild(point);
                }
                else
                {
                    // The first contour's points are prepended, so they come out in reverse order.
                    // Later contours are appended and keep their order. The border numbering below
                    // relies on this difference.
                    nSpatial_Element.PrependChild(point);
                }
                // A point carrying blpsContourEnd closes the current SpatialElement. The next
                // point starts a new element, and from then on elements are appended.
                if ((_p1.pntStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    // With points A to D and D flagged, the count is 4 when D is reached. Later
                    // contour ends find the value non-zero and leave it as it is.
                    if (pointCountMainContor == 0)
                    {
                        // This captures the point count at the first contour end only. The
                        // Point1/Point2 arithmetic for the first contour's borders depends on it.
                        pointCountMainContor = pointCountObshiy;
                    }
                    // The else binds to the inner if. When spelement is null, neither branch
                    // attaches anything.
                    if (null != spelement)
                        if (outContur)
                        {
                            nSpatial_Element.AppendChild(spelement);
                        }
                        else
                        {
                            // The copy of the contour's first point is prepended last, so it
                            // becomes the first child of the reversed first contour. In later
                            // contours it is appended, where it closes the ring at the end.
                            nSpatial_Element.PrependChild(spelement);
                        }
                    // A SpatialElement reaches Node only here. Points after the last contour-end
                    // point go into a fresh element that is not attached, so the list must end on
                    // a flagged point for its last contour to appear.
                    Node.AppendChild(nSpatial_Element);
                    nSpatial_Element = Doc.CreateElement("SpatialElement");
                    // Resetting first makes the next point build a fresh closing copy for the next
                    // contour.
                    first = true;
                    // After the first contour, outContur never turns back to false, so every later
                    // contour keeps its natural order.
                    outContur = true;
                }
            }

            // Сформировать Границы
            XmlNode takes = Doc.CreateElement("Borders");
            // Segments come from the same source as the points: from part when obj is null and
            // from obj otherwise.
            geomSegmentItem[] segm = null == obj
                                     ? geomSegmentItem.GetObjectPartSegments(part.Id, true)
                                     : geomSegmentItem.GetObjectSegments(obj.Id, true);
            // take_count numbers the borders inside one contour from 1 and is reset at each
            // contour end.
            int take_count = 1;
            // ent_count is the contour index written as Spatial. It starts at 1 and grows by one
            // per flagged segment.
            int ent_count = 1;
            // onePointInContur stays true for the first contour's segments, up to and including
            // the one that starts on the contour-end point.
            bool onePointInContur = true;
            foreach (geomSegmentItem _s1 in segm)
            {
                XmlNode take = Doc.CreateElement("Border");
                // If no point carried blpsContourEnd, pointCountMainContor is still 0, and this
                // branch writes Point1 values 0, -1, -2 and so on.
                if (onePointInContur)
                {
                    // The first contour's borders are numbered backwards because they are
                    // prepended. With 4 points in the first contour, k = 1..4 gives (4,1), (3,4),
                    // (2,3), (1,2), and after prepending they read (1,2), (2,3), (3,4), (4,1).
                    AddAttribute(Doc, take, "Point1", (pointCountMainContor - take_count + 1).ToString());
                    if (take_count == 1)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (pointCountMainContor - take_count + 2).ToString());
                }
                else
                {
                    // Borders after the first contour count from 1 in point order. A segment that
                    // starts on the contour-end point wraps back to point 1.
                    AddAttribute(Doc, take, "Point1", take_count.ToString());
                    // Example: a second contour of 3 points gives borders (1,2), (2,3) and, for
                    // the segment starting on the flagged point, (3,1).
                    if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (take_count + 1).ToString());
                }
                // Spatial holds the 1-based index of the contour this border belongs to.
                AddAttribute(Doc, take, "Spatial", ent_count.ToString());
                XmlNode ntake = Doc.CreateElement("Edge");
                XmlNode nlength = Doc.CreateElement("Length");
                // Length is segHzProlozh with the same two-decimal, dot-separated formatting as
                // the coordinates.
                nlength.InnerText = _s1.segHzProlozh.ToString("0.00").Replace(",", ".");
                XmlNode ndef = Doc.CreateElement("Definition");
                // Definition is built before the test below decides whether it is attached.
                ndef.InnerText = PB(_s1.segDescr);
                ntake.AppendChild(nlength);
                // The Definition element is left out only when the description is exactly empty. A
                // null description still produces a Definition with "-".
                if (_s1.segDescr != string.Empty)
                    ntake.AppendChild(ndef);
                // Each Border holds one Edge, which holds Length and, unless the description is
                // empty, Definition.
                take.AppendChild(ntake);
                if (onePointInContur)
                    takes.PrependChild(take);
                else
                    takes.AppendChild(take);

                // take_count rises before the contour-end test, so the reset to 1 below decides
                // the next segment's number.
                take_count++;
                // A segment whose start point carries blpsContourEnd ends the current contour.
                // Spatial then moves to the next contour and numbering restarts at 1.
                if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    ent_count++;
                    take_count = 1;
                    onePointInContur = false;
                }
            }
            // Borders are built in every case, but they are attached only when border is set.
            if (border)
                Node.AppendChild(takes);
            // Node is appended only after Borders has been attached or left out, so the element is
            // complete when it joins Parent.
            Parent.AppendChild(Node);
        }


        /// <summary>
        /// This variant writes OldOrdinate and NewOrdinate for each point. It merges the registered
        /// object's deleted points whenever such an object is found. newcontur only suppresses
        /// OldOrdinate and does not stop the merge.
        /// </summary>
        public eEntity_Spatial6(
            XmlDocument doc, XmlNode Parent,
            ALLObjectInfoItem obj, ALLObjPartInfoItem part, string GUID,
            bool changeXY,
            bool border, bool newcontur)
        {
            // Doc and Node are set in the same order as in the first variant, for the same reason.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            string endId = "Id" + GUID;

            ALLObjectInfoItem obj2use = null == obj ? part.Object : obj;
            AddAttribute(Doc, Node, "CsCode", obj2use.zuNoteZON, false);
            AddAttributeIfNotEmpty(Doc, Node, "Name", obj2use.zuSystemCoord);

            //Элемент пространственного объекта, состоит из одной или более составной частей с пространственными реквизитами (SpelementUnit) и отдельной частью точек границ (Takes)
            XmlNode nSpatial_Element = Doc.CreateElement("SpatialElement");

            // Урлы точек контура или части земельного участка
            geomPointItem[] pts = null == obj
                                  ? geomPointItem.GetObjectPartPoints(part.Id, true)
                                  : geomPointItem.GetObjectPoints(obj.Id, true);
            // As in the first variant, the current points' deleted flags are cleared before the
            // merge. Any pntIsDel seen in the walk therefore belongs to an inserted registered
            // point.
            List<geomPointItem> pts2 = new List<geomPointItem>();
            foreach (geomPointItem pt in pts)
            {
                pt.pntIsDel = false;
                pts2.Add(pt);
            }
            bool cw = RegConvert.RoundClock(pts2[1].pntX, pts2[1].pntY, pts2[0].pntX, pts2[0].pntY, pts2[2].pntX,
                                            pts2[2].pntY);

            // The registered object is looked up in obj's own FileParent, by obj's
            // zuVellenixlNumber.
            ALLObjectInfoItem ziObj1 = null;
            if (obj != null)
            {
                ziObj1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }
            // The deleted-point merge happens only when a registered object with this vellenixl
            // number is found.
            if (ziObj1 != null)
            {
                List<geomPointItem> ziPts = new List<geomPointItem>();
                // The registered object's points are read in their stored order. That order
                // decides which anchor each deleted point gets.
                geomPointItem[] ziPts1 = geomPointItem.GetObjectPoints(ziObj1.Id, true);
                if (ziPts1.Length > 0)
                {
                    // This call needs at least three registered points. Only Length > 0 is
                    // checked.
                    var ziCw = RegConvert.RoundClock(ziPts1[1].pntX, ziPts1[1].pntY, ziPts1[0].pntX, ziPts1[0].pntY, ziPts1[2].pntX,
                                                     ziPts1[2].pntY);
                    // Each pass sets pin's status before testing pntIsDel. The deleted flag of
                    // registered points is not cleared, unlike that of the current points.
                    for (int i = 0; i < ziPts1.Length; i++)
                    {
                        // pin is the registered point instance itself, so inserting it places that
                        // same instance into pts2.
                        geomPointItem pin = ziPts1[i];
                        geomPointItem prevPin = null;
                        // This sets the status on the registered object's point instances
                        // themselves, for every point, whether or not it is deleted.
                        pin.pntStatus = geomPointStatus.blpsHasNew;
                        if (pin.pntIsDel)
                        {
                            // The previous anchor is the last non-deleted registered point before
                            // i. If none exists, the anchor is the last non-deleted point from i
                            // to the end. The deleted point is then inserted right after the
                            // current point that matches this anchor.
                            for (int j = 0; j < i; j++)
                            {
                                // Scanning j from 0 to i-1 keeps overwriting prevPin, so the last
                                // non-deleted point before i wins. Example: registered R0, R1, R2
                                // with R2 deleted give R1 as the anchor for R2.
                                if (!ziPts1[j].pntIsDel) prevPin = ziPts1[j];
                            }
                            if (prevPin == null)
                            {
                                // Example of the fallback: registered R0, R1, R2 with R0 deleted
                                // give R2 as the anchor for R0, because the scan from i keeps the
                                // last non-deleted point it meets.
                                for (int j = i; j < ziPts1.Length; j++)
                                {
                                    if (!ziPts1[j].pntIsDel) prevPin = ziPts1[j];
                                }
                            }
                            // When every registered point is deleted, each one goes in at index 1,
                            // so later ones land before earlier ones. Deleted D0 and D1 turn P0,
                            // P1 into P0, D1, D0, P1.
                            if (prevPin != null)
                            {
                                // The bound is re-read on each pass, so points inserted by this
                                // loop are visited too.
                                for (int j = 0; j < pts2.Count; j++)
                                {
                                    // A current point matches the anchor either by its
                                    // pntUtPointId link or by equal coordinates. Every match gets
                                    // its own copy of the insertion, so an anchor that appears
                                    // twice produces the deleted point twice.
                                    if (pts2[j].pntUtPointId == prevPin.Id || pts2[j].EqualsXY(prevPin))
                                    {
                                        // A match on a point without blpsContourEnd inserts the
                                        // deleted point right after it, and pin keeps the
                                        // blpsHasNew set at the top of the loop.
                                        if ((pts2[j].pntStatus & geomPointStatus.blpsContourEnd) !=
                                            geomPointStatus.blpsContourEnd)
                                        {
                                            // Because the bound is re-read, the next pass compares
                                            // the inserted point itself with the anchor.
                                            pts2.Insert(j + 1, pin);
                                        }
                                        else
                                        {
                                            if ((pts2[j].pntStatus & geomPointStatus.blpsHasNew) !=
                                                geomPointStatus.blpsHasNew)
                                            {
                                                // This assignment replaces the whole status value of
                                                // the matched contour-end point. No other flag it
                                                // held is kept.
                                                pts2[j].pntStatus = geomPointStatus.blpsByAW;
                                            }
                                            else
                                            {
                                                pts2[j].pntStatus = geomPointStatus.blpsHasNew;
                                            }
                                            // The inserted point's status is replaced outright by
                                            // blpsIsDel.
                                            pin.pntStatus = geomPointStatus.blpsIsDel;
                                            // Placed after the contour-end point, the deleted
                                            // point is reached in the walk only after that contour
                                            // has closed.
                                            pts2.Insert(j + 1, pin);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // If no non-deleted anchor exists, the deleted point goes right
                                // after the first current point.
                                pts2.Insert(1, pin);
                            }
                        }
                    }
                }
            }

            // The walk below reads the merged list, so deleted points appear at the positions the
            // merge gave them.
            bool first = true;
            XmlNode spelement = null;
            bool outContur = false;
            int pointCountMainContor = 0;
            int pointCountObshiy = 0;
            // Example: current A, B, C, D, with D flagged and a deleted X anchored at B, become A,
            // B, X, C, D. The first contour then reads A-copy, D, C, X, B, A, and
            // pointCountMainContor is 4.
            foreach (geomPointItem _p1 in pts2.ToArray())
            {
                // Only points not flagged as deleted are counted here. Deleted points inserted
                // from the registered object still produce an element, but they do not shift the
                // border numbering.
                if (!_p1.pntIsDel) pointCountObshiy++;
                // The closing copy is built from the first point of each contour, even when that
                // point is an inserted deleted one.
                if (first)
                {
                    // Inside the closing copy, OldOrdinate, when written, comes before
                    // NewOrdinate.
                    spelement = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, spelement, "TypeUnit", "Точка");
                    // OldOrdinate is written only when the contour is not new.
                    if (!newcontur)
                    {
                        // Points whose first OldNumView character code is 1085 get no OldOrdinate.
                        // The same test elsewhere marks them with the "н" prefix.
                        if(_p1.OldNumView[0] != 1085) { 
                            XmlNode oldordinate = Doc.CreateElement("OldOrdinate");
                            // changeXY swaps OldX and OldY in the same way it swaps pntX and pntY.
                            if (changeXY)
                            {
                                AddAttribute(Doc, oldordinate, "X", _p1.OldY.ToString("0.00").Replace(",", "."));
                                AddAttribute(Doc, oldordinate, "Y", _p1.OldX.ToString("0.00").Replace(",", "."));
                            }
                            else
                            {
                                AddAttribute(Doc, oldordinate, "X", _p1.OldX.ToString("0.00").Replace(",", "."));
                                AddAttribute(Doc, oldordinate, "Y", _p1.OldY.ToString("0.00").Replace(",", "."));
                            }
                            // In the first point's copy, NumGeopoint takes OldNumView, while the
                            // per-point OldOrdinate below uses OldNum.
                            AddAttribute(Doc, oldordinate, "NumGeopoint", _p1.OldNumView);
                            spelement.AppendChild(oldordinate);
                        }
                    }
                    // The closing copy's NewOrdinate is attached without a pntIsDel test. Only the
                    // per-point node leaves it out for deleted points.
                    XmlNode nOrdinate = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                    }
                    else
                    {
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                    }
                    // NumGeopoint on NewOrdinate uses OldNum, as in the per-point nodes.
                    AddAttribute(Doc, nOrdinate, "NumGeopoint", _p1.OldNum);
                    AddAttribute(Doc, nOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointOpred", _p1.pntMethod);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "Formula", _p1.pntFormula);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointZacrep", _p1.pntKindText);
                    spelement.AppendChild(nOrdinate);
                    first = false;
                }
                // Inside each per-point SpelementUnit, OldOrdinate comes before NewOrdinate.
                XmlNode point = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, point, "TypeUnit", "Точка");
                // The same two conditions as in the closing copy decide here: newcontur must be
                // false and the 1085 test must not exclude the point.
                if (!newcontur)
                {
                    if(_p1.OldNumView[0] != 1085) { 
                        XmlNode oldordinate = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, oldordinate, "X", _p1.OldY.ToString("0.00").Replace(",", "."));
                            AddAttribute(Doc, oldordinate, "Y", _p1.OldX.ToString("0.00").Replace(",", "."));
                        }
                        else
                        {
                            AddAttribute(Doc, oldordinate, "X", _p1.OldX.ToString("0.00").Replace(",", "."));
                            AddAttribute(Doc, oldordinate, "Y", _p1.OldY.ToString("0.00").Replace(",", "."));
                        }
                        // Unlike the closing copy above, the per-point OldOrdinate takes
                        // NumGeopoint from OldNum.
                        AddAttribute(Doc, oldordinate, "NumGeopoint", _p1.OldNum);
                        point.AppendChild(oldordinate);
                    }
                }
                XmlNode normalOrdinate = Doc.CreateElement("NewOrdinate");
                if (changeXY)
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                }
                else
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                }
                AddAttribute(Doc, normalOrdinate, "NumGeopoint", _p1.OldNum);
                AddAttribute(Doc, normalOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "");
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointOpred", _p1.pntMethod);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "Formula", _p1.pntFormula);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointZacrep", _p1.pntKindText);
                // An inserted deleted point keeps only its OldOrdinate, provided newcontur is
                // false and the 1085 test lets it through. Otherwise its SpelementUnit carries
                // nothing but TypeUnit.
                if (!_p1.pntIsDel) point.AppendChild(normalOrdinate);

                // The reversal of the first contour covers inserted deleted points too, so X from
                // the example lands between C and B.
                if (outContur)
                {
                    nSpatial_Element.AppendChild(point);
                }
                else
                {
                    nSpatial_Element.PrependChild(point);
                }
                // The contour-end test reads pntStatus after the merge, which may have replaced
                // the status of contour-end points that matched an anchor.
                if ((_p1.pntStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    if (pointCountMainContor == 0)
                    {
                        // Because deleted points were not counted, this count covers current
                        // points only. The border numbers below therefore skip inserted points.
                        pointCountMainContor = pointCountObshiy;
                    }
                    if (null != spelement)
                        if (outContur)
                        {
                            nSpatial_Element.AppendChild(spelement);
                        }
                        else
                        {
                            nSpatial_Element.PrependChild(spelement);
                        }
                    Node.AppendChild(nSpatial_Element);
                    nSpatial_Element = Doc.CreateElement("SpatialElement");
                    first = true;
                    outContur = true;
                }
            }

            // Сформировать Границы
            XmlNode takes = Doc.CreateElement("Borders");
            // Borders come only from the current object's or part's segments. The merged deleted
            // points add no borders.
            geomSegmentItem[] segm = null == obj
                                     ? geomSegmentItem.GetObjectPartSegments(part.Id, true)
                                     : geomSegmentItem.GetObjectSegments(obj.Id, true);
            // Border state is reset here and plays the same roles as in the first variant.
            int take_count = 1;
            int ent_count = 1;
            bool onePointInContur = true;
            foreach (geomSegmentItem _s1 in segm)
            {
                XmlNode take = Doc.CreateElement("Border");
                if (onePointInContur)
                {
                    // With the merge example A, B, X, C, D, pointCountMainContor is 4, so the
                    // first contour's borders read (1,2), (2,3), (3,4), (4,1) after prepending.
                    AddAttribute(Doc, take, "Point1", (pointCountMainContor - take_count + 1).ToString());
                    if (take_count == 1)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (pointCountMainContor - take_count + 2).ToString());
                }
                else
                {
                    AddAttribute(Doc, take, "Point1", take_count.ToString());
                    // A later contour's last border wraps to 1 when its segment's BegStatus
                    // carries blpsContourEnd. This reads the segment's own flag, not the merged
                    // point statuses.
                    if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (take_count + 1).ToString());
                }
                AddAttribute(Doc, take, "Spatial", ent_count.ToString());

                // The Edge layout matches the first variant: Length always, Definition only for a
                // non-empty description.
                XmlNode ntake = Doc.CreateElement("Edge");
                XmlNode nlength = Doc.CreateElement("Length");
                nlength.InnerText = _s1.segHzProlozh.ToString("0.00").Replace(",", ".");
                XmlNode ndef = Doc.CreateElement("Definition");
                ndef.InnerText = PB(_s1.segDescr);
                ntake.AppendChild(nlength);
                if (_s1.segDescr != string.Empty)
                    ntake.AppendChild(ndef);
                take.AppendChild(ntake);
                // The first contour's borders are prepended and later contours' borders appended,
                // mirroring the point order.
                if (onePointInContur)
                    takes.PrependChild(take);
                else
                    takes.AppendChild(take);

                take_count++;
                // When the flagged segment is the first contour's last one, onePointInContur turns
                // false and every later border is appended.
                if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    ent_count++;
                    take_count = 1;
                    onePointInContur = false;
                }
            }
            // Without border set, Node holds only its attributes and SpatialElement children.
            if (border)
                Node.AppendChild(takes);
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Returns "-" for null or empty text and otherwise returns the text unchanged.
        /// </summary>
        public string PB(string value)
        {
            // Both tests return "-", so null and empty text are treated alike. Any other text,
            // whitespace included, passes through unchanged.
            if (value == null) return "-";
            if (value == string.Empty) return "-";
            return value;
        }


        /// <summary>
        /// This variant reads points and segments from the contour co. It takes zone and coordinate
        /// system from co, with objcoord as the fallback. It merges deleted points from obj's
        /// registered object unless newcontur is set.
        /// </summary>
        public eEntity_Spatial6(
            XmlDocument doc, XmlNode Parent,
            geomContourItem co, string GUID,
            bool changeXY,
            bool border, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objcoord)
        {
            // Doc and Node are set before any element is created, as in the other variants.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // The contour's own zone and coordinate system take priority. Values from objcoord are
            // used only when the contour's values are null or empty.
            string numZone = co.cnNumZone;
            // IsNullOrEmpty treats null and "" alike, so either falls back. If objcoord is null as
            // well, numZone stays as co gave it.
            if (string.IsNullOrEmpty(numZone))
            {
                if (objcoord != null)
                {
                    numZone = objcoord.zuNoteZON;
                }
            }

            string systemCoord = co.cnSystemCoordinat;
            // The coordinate-system name follows the same fallback rule as the zone, checked
            // separately, so the two values may come from different objects.
            if (string.IsNullOrEmpty(systemCoord))
            {
                if (objcoord != null)
                {
                    systemCoord = objcoord.zuSystemCoord;
                }
            }


            AddAttribute(Doc, Node, "CsCode", numZone, false);
            AddAttributeIfNotEmpty(Doc, Node, "Name", systemCoord);

            // The first SpatialElement is created before the walk. Later ones are created at each
            // contour end.
            XmlNode nSpatial_Element = Doc.CreateElement("SpatialElement");

            // Урлы точек контура или части части земельного участка
            var pts2 = new List<geomPointItem>();
            // The merge inserts into pts2. co.Points itself gets no insertions, only changes to
            // its point instances.
            var segs2 = new List<geomSegmentItem>();
            foreach (var pt in co.Points)
            {
                // Clearing pntIsDel here writes to the contour's own point instances.
                pt.pntIsDel = false;
                pts2.Add(pt);
            }
            // Segments are taken from the contour in their stored order. Border numbering assumes
            // they follow the point order.
            foreach (var seg in co.Segments) segs2.Add(seg);

            bool cw = RegConvert.RoundClock(pts2[1].pntX, pts2[1].pntY, pts2[0].pntX, pts2[0].pntY, pts2[2].pntX,
                                            pts2[2].pntY);

            ALLObjectInfoItem ziObj1 = null;
            if (obj != null)
            {
                // The registered object is found through obj, even though zone values come from
                // objcoord. The two parameters may be different objects.
                ziObj1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }
            // The merge is skipped for a new contour. With newcontur set, no OldOrdinate is
            // written either.
            if ((ziObj1 != null)&(!newcontur))
            {
                List<geomPointItem> ziPts = new List<geomPointItem>();
                // Registered points are read by the registered object's Id. Current points come
                // from co, not from an object query.
                geomPointItem[] ziPts1 = geomPointItem.GetObjectPoints(ziObj1.Id, true);
                if (ziPts1.Length > 0)
                {
                    var ziCw = RegConvert.RoundClock(ziPts1[1].pntX, ziPts1[1].pntY, ziPts1[0].pntX, ziPts1[0].pntY, ziPts1[2].pntX,
                                                     ziPts1[2].pntY);
                    for (int i = 0; i < ziPts1.Length; i++)
                    {
                        // pin is the registered point instance, so the status write below changes
                        // that instance wherever else it is held.
                        geomPointItem pin = ziPts1[i];
                        geomPointItem prevPin = null;
                        pin.pntStatus = geomPointStatus.blpsHasNew;
                        // Unlike the second variant, a deleted point with no non-deleted anchor is
                        // skipped here instead of being inserted after the first point.
                        if (pin.pntIsDel)
                        {
                            // The last non-deleted registered point before i becomes the anchor.
                            // Example: R0, R1, R2 with R2 deleted give R1.
                            for (int j = 0; j < i; j++)
                            {
                                if (!ziPts1[j].pntIsDel) prevPin = ziPts1[j];
                            }
                            if (prevPin == null)
                            {
                                // The fallback scan runs from i to the end and keeps the last
                                // non-deleted point, so R0 deleted among R0, R1, R2 is anchored on
                                // R2.
                                for (int j = i; j < ziPts1.Length; j++)
                                {
                                    if (!ziPts1[j].pntIsDel) prevPin = ziPts1[j];
                                }
                            }
                            if (prevPin != null)
                            {
                                // The bound is fixed at the starting count. After an insertion,
                                // the last points of the list are no longer visited for this
                                // deleted point.
                                int ptsCount = pts2.Count;
                                // Example: with 5 points and a match at index 1, the insertion
                                // makes 6 points while j stops at 4, so the point now at index 5
                                // is not compared.
                                for (int j = 0; j < ptsCount; j++)
                                {
                                    // Either test is enough for a match: the pntUtPointId link to
                                    // the anchor's Id, or EqualsXY against the anchor.
                                    if (pts2[j].pntUtPointId == prevPin.Id || pts2[j].EqualsXY(prevPin))
                                    {
                                        if ((pts2[j].pntStatus & geomPointStatus.blpsContourEnd) !=
                                            geomPointStatus.blpsContourEnd)
                                        {
                                            // A match on a point without the contour-end flag
                                            // leaves pin's status at blpsHasNew.
                                            pts2.Insert(j + 1, pin);
                                        }
                                        else
                                        {
                                            if ((pts2[j].pntStatus & geomPointStatus.blpsHasNew) !=
                                                geomPointStatus.blpsHasNew)
                                            {
                                                pts2[j].pntStatus = geomPointStatus.blpsByAW;
                                            }
                                            else
                                            {
                                                pts2[j].pntStatus = geomPointStatus.blpsHasNew;
                                            }
                                            pin.pntStatus = geomPointStatus.blpsIsDel;
                                            // Inserting after a contour-end point puts the deleted
                                            // point after that contour's last point in the list.
                                            pts2.Insert(j + 1, pin);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            bool first = true;
            XmlNode spelement = null;
            bool outContur = false;
            int pointCountMainContor = 0;
            int pointCountObshiy = 0;
            // This iterates the list directly. That works because nothing is added to pts2 during
            // the loop.
            foreach (geomPointItem _p1 in pts2)
            {
                // Unlike the second variant, every point counts here, deleted ones included. With
                // A, B, X, C, D and D flagged, the first contour's count is 5, and its border
                // numbers are computed from 5.
                pointCountObshiy++;
                if (first)
                {
                    // A closing copy is built for each contour's first point, whatever that
                    // point's pntIsDel flag is.
                    spelement = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, spelement, "TypeUnit", "Точка");
                    if (!newcontur)
                    {
                        if (_p1.OldNumView[0] != 1085)
                        {
                            XmlNode oldordinate = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, oldordinate, "X", _p1.OldY.ToString("0.00").Replace(",", "."));
                                AddAttribute(Doc, oldordinate, "Y", _p1.OldX.ToString("0.00").Replace(",", "."));
                            }
                            else
                            {
                                AddAttribute(Doc, oldordinate, "X", _p1.OldX.ToString("0.00").Replace(",", "."));
                                AddAttribute(Doc, oldordinate, "Y", _p1.OldY.ToString("0.00").Replace(",", "."));
                            }
                            // Here the closing copy's OldOrdinate takes NumGeopoint from OldNum,
                            // like the per-point nodes. The second variant uses OldNumView for it.
                            AddAttribute(Doc, oldordinate, "NumGeopoint", _p1.OldNum);
                            spelement.AppendChild(oldordinate);
                        }
                    }
                    // The closing copy's NewOrdinate is attached unconditionally. Only per-point
                    // nodes depend on pntIsDel.
                    XmlNode nOrdinate = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                    }
                    else
                    {
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                    }
                    AddAttribute(Doc, nOrdinate, "NumGeopoint", _p1.OldNum);
                    AddAttribute(Doc, nOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointOpred", _p1.pntMethod);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "Formula", _p1.pntFormula);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointZacrep", _p1.pntKindText);
                    spelement.AppendChild(nOrdinate);
                    first = false;
                }
                XmlNode point = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, point, "TypeUnit", "Точка");
                // newcontur and the 1085 test gate the per-point OldOrdinate, just as they gate
                // the closing copy's.
                if (!newcontur)
                {
                    if (_p1.OldNumView[0] != 1085)
                    {
                        XmlNode oldordinate = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, oldordinate, "X", _p1.OldY.ToString("0.00").Replace(",", "."));
                            AddAttribute(Doc, oldordinate, "Y", _p1.OldX.ToString("0.00").Replace(",", "."));
                        }
                        else
                        {
                            AddAttribute(Doc, oldordinate, "X", _p1.OldX.ToString("0.00").Replace(",", "."));
                            AddAttribute(Doc, oldordinate, "Y", _p1.OldY.ToString("0.00").Replace(",", "."));
                        }
                        AddAttribute(Doc, oldordinate, "NumGeopoint", _p1.OldNum);
                        point.AppendChild(oldordinate);
                    }
                }
                // NewOrdinate carries the current coordinates, error, prefix and point details. It
                // is attached below only for points not flagged pntIsDel.
                XmlNode normalOrdinate = Doc.CreateElement("NewOrdinate");
                if (changeXY)
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                }
                else
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                }
                AddAttribute(Doc, normalOrdinate, "NumGeopoint", _p1.OldNum);
                AddAttribute(Doc, normalOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "");
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointOpred", _p1.pntMethod);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "Formula", _p1.pntFormula);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointZacrep", _p1.pntKindText);
                if (!_p1.pntIsDel) point.AppendChild(normalOrdinate);

                // Prepending keeps the first contour reversed. Later contours are appended in list
                // order.
                if (outContur)
                {
                    nSpatial_Element.AppendChild(point);
                }
                else
                {
                    nSpatial_Element.PrependChild(point);
                }
                if ((_p1.pntStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    // This captures the count, deleted points included, at the first contour end
                    // only.
                    if (pointCountMainContor == 0)
                    {
                        pointCountMainContor = pointCountObshiy;
                    }
                    // As elsewhere, the else belongs to the inner if, and a null spelement
                    // attaches nothing.
                    if (null != spelement)
                        if (outContur)
                        {
                            nSpatial_Element.AppendChild(spelement);
                        }
                        else
                        {
                            nSpatial_Element.PrependChild(spelement);
                        }
                    Node.AppendChild(nSpatial_Element);
                    nSpatial_Element = Doc.CreateElement("SpatialElement");
                    first = true;
                    outContur = true;
                }
            }

            // Сформировать Границы
            XmlNode takes = Doc.CreateElement("Borders");
            // Border numbering restarts here and does not depend on the merge, except through
            // pointCountMainContor.
            int take_count = 1;
            int ent_count = 1;
            bool onePointInContur = true;
            // Segments are walked in co's order. No segments are added for merged deleted points.
            foreach (geomSegmentItem _s1 in segs2)
            {
                XmlNode take = Doc.CreateElement("Border");
                if (onePointInContur)
                {
                    AddAttribute(Doc, take, "Point1", (pointCountMainContor - take_count + 1).ToString());
                    if (take_count == 1)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (pointCountMainContor - take_count + 2).ToString());
                }
                else
                {
                    // For later contours, numbering runs from 1 within each contour and wraps to 1
                    // on the flagged segment.
                    AddAttribute(Doc, take, "Point1", take_count.ToString());
                    if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (take_count + 1).ToString());
                }
                // Spatial is 1 for the first contour and grows by one at each segment whose
                // BegStatus carries blpsContourEnd.
                AddAttribute(Doc, take, "Spatial", ent_count.ToString());

                XmlNode ntake = Doc.CreateElement("Edge");
                XmlNode nlength = Doc.CreateElement("Length");
                nlength.InnerText = _s1.segHzProlozh.ToString("0.00").Replace(",", ".");
                XmlNode ndef = Doc.CreateElement("Definition");
                ndef.InnerText = PB(_s1.segDescr);
                ntake.AppendChild(nlength);
                // A null description still gets a Definition, filled with "-" by PB.
                if (_s1.segDescr != string.Empty)
                    ntake.AppendChild(ndef);
                take.AppendChild(ntake);
                if (onePointInContur)
                    takes.PrependChild(take);
                else
                    takes.AppendChild(take);

                take_count++;
                // A flagged start status ends the contour, so the next segment starts at
                // take_count 1 and is appended.
                if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    ent_count++;
                    take_count = 1;
                    onePointInContur = false;
                }
            }
            if (border)
                Node.AppendChild(takes);
            Parent.AppendChild(Node);
        }


        /// <summary>
        /// This constructor has no newcontur flag. It always merges deleted points and always
        /// writes OldOrdinate for points not marked by the 1085 test.
        /// </summary>
        public eEntity_Spatial6(
            XmlDocument doc, XmlNode Parent,
            geomContourItem co, string GUID,
            bool changeXY,
            bool border, ALLObjectInfoItem obj)
        {
            // Zone and coordinate system fall back to obj's values here. The same obj also leads
            // to the registered object that supplies deleted points.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            string numZone = co.cnNumZone;
            if (string.IsNullOrEmpty(numZone))
            {
                if (obj != null)
                {
                    numZone = obj.zuNoteZON;
                }
            }

            string systemCoord = co.cnSystemCoordinat;
            if (string.IsNullOrEmpty(systemCoord))
            {
                if (obj != null)
                {
                    systemCoord = obj.zuSystemCoord;
                }
            }
            
            // CsCode is written through the three-argument AddAttribute here, where the first
            // three variants pass false as a fourth argument.
            AddAttribute(Doc, Node, "CsCode", numZone);
            AddAttributeIfNotEmpty(Doc, Node, "Name", systemCoord);

            // The first SpatialElement is created before the walk and replaced at each contour
            // end.
            XmlNode nSpatial_Element = Doc.CreateElement("SpatialElement");

      // Урлы точек контура или части части земельного участка

            
            var pts2 = new List<geomPointItem>();
            var segs2 = new List<geomSegmentItem>();
            foreach (var pt in co.Points)
            {
                pt.pntIsDel = false;
                pts2.Add(pt);
            }
            // This variant makes no RoundClock call, so no indices 1 and 2 are read from pts2.
            // OldNumView[0] is still read for each point.
            foreach (var seg in co.Segments) segs2.Add(seg);

            // Without obj, ziObj1 stays null and the merge below is skipped.
            ALLObjectInfoItem ziObj1 = null;
            if (obj != null)
            {
                ziObj1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }
            if (ziObj1 != null)
            {
                // Registered points are read in stored order, and that order decides each deleted
                // point's anchor.
                geomPointItem[] ziPts1 = geomPointItem.GetObjectPoints(ziObj1.Id, true);
                if (ziPts1.Length > 0)
                {
                    for (int i = 0; i < ziPts1.Length; i++)
                    {
                        geomPointItem pin = ziPts1[i];
                        geomPointItem prevPin = null;
                        // This status write reaches the registered object's point instances. pin
                        // keeps blpsHasNew unless it is inserted after a contour-end point.
                        pin.pntStatus = geomPointStatus.blpsHasNew;
                        if (pin.pntIsDel)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if (!ziPts1[j].pntIsDel) prevPin = ziPts1[j];
                            }
                            if (prevPin == null)
                            {
                                for (int j = i; j < ziPts1.Length; j++)
                                {
                                    if (!ziPts1[j].pntIsDel) prevPin = ziPts1[j];
                                }
                            }
                            // As in the other contour variants, a deleted point without any
                            // non-deleted anchor is not inserted.
                            if (prevPin != null)
                            {
                                // The bound is fixed at the starting count. After an insertion,
                                // the last points of the list are no longer visited for this
                                // deleted point.
                                int ptsCount = pts2.Count;
                                for (int j = 0; j < ptsCount; j++)
                                {
                                    // Each match inserts the same pin instance again, so an anchor
                                    // that matches twice places one instance at two positions in
                                    // pts2.
                                    if (pts2[j].pntUtPointId == prevPin.Id || pts2[j].EqualsXY(prevPin))
                                    {
                                        if ((pts2[j].pntStatus & geomPointStatus.blpsContourEnd) !=
                                            geomPointStatus.blpsContourEnd)
                                        {
                                            pts2.Insert(j + 1, pin);
                                        }
                                        else
                                        {
                                            if ((pts2[j].pntStatus & geomPointStatus.blpsHasNew) !=
                                                geomPointStatus.blpsHasNew)
                                            {
                                                pts2[j].pntStatus = geomPointStatus.blpsByAW;
                                            }
                                            else
                                            {
                                                pts2[j].pntStatus = geomPointStatus.blpsHasNew;
                                            }
                                            // Only a pin inserted after a contour-end point gets
                                            // blpsIsDel. Pins inserted elsewhere keep blpsHasNew.
                                            pin.pntStatus = geomPointStatus.blpsIsDel;
                                            pts2.Insert(j + 1, pin);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            // Walk state starts fresh: no contour open, first contour not yet closed, both
            // counters at 0.
            bool first = true;
            XmlNode spelement = null;
            bool outContur = false;
            int pointCountMainContor = 0;
            int pointCountObshiy = 0;
            foreach (geomPointItem _p1 in pts2)
            {
                // All points count here, deleted ones included, as in the contour variant with
                // newcontur.
                pointCountObshiy++;
                if (first)
                {
                    // The closing copy gets OldOrdinate before NewOrdinate, limited only by the
                    // 1085 test.
                    spelement = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, spelement, "TypeUnit", "Точка");
                    // OldOrdinate is written here without a newcontur check.
                    if(_p1.OldNumView[0] != 1085)
                    {
                        XmlNode oldordinate = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, oldordinate, "X", _p1.OldY.ToString("0.00").Replace(",", "."));
                            AddAttribute(Doc, oldordinate, "Y", _p1.OldX.ToString("0.00").Replace(",", "."));
                        }
                        else
                        {
                            AddAttribute(Doc, oldordinate, "X", _p1.OldX.ToString("0.00").Replace(",", "."));
                            AddAttribute(Doc, oldordinate, "Y", _p1.OldY.ToString("0.00").Replace(",", "."));
                        }
                        // NumGeopoint for the closing copy's OldOrdinate comes from OldNum in this
                        // variant.
                        AddAttribute(Doc, oldordinate, "NumGeopoint", _p1.OldNum);
                        spelement.AppendChild(oldordinate);
                    }
                    XmlNode nOrdinate = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                    }
                    else
                    {
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                    }
                    AddAttribute(Doc, nOrdinate, "NumGeopoint", _p1.OldNum);
                    AddAttribute(Doc, nOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointOpred", _p1.pntMethod);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "Formula", _p1.pntFormula);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointZacrep", _p1.pntKindText);
                    spelement.AppendChild(nOrdinate);
                    first = false;
                }
                XmlNode point = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, point, "TypeUnit", "Точка");
                // Per-point OldOrdinate uses the same 1085 test as PointPref, so a point never
                // gets both an OldOrdinate and the "н" PointPref.
                if (_p1.OldNumView[0] != 1085)
                {
                    // changeXY swaps the old coordinates just as it swaps the current ones below.
                    XmlNode oldordinate = Doc.CreateElement("OldOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, oldordinate, "X", _p1.OldY.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, oldordinate, "Y", _p1.OldX.ToString("0.00").Replace(",", "."));
                    }
                    else
                    {
                        AddAttribute(Doc, oldordinate, "X", _p1.OldX.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, oldordinate, "Y", _p1.OldY.ToString("0.00").Replace(",", "."));
                    }
                    AddAttribute(Doc, oldordinate, "NumGeopoint", _p1.OldNum);
                    point.AppendChild(oldordinate);
                }
                // NewOrdinate holds the current coordinates and is attached only for points not
                // flagged pntIsDel.
                XmlNode normalOrdinate = Doc.CreateElement("NewOrdinate");
                if (changeXY)
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                }
                else
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                }
                AddAttribute(Doc, normalOrdinate, "NumGeopoint", _p1.OldNum);
                AddAttribute(Doc, normalOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "");
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointOpred", _p1.pntMethod);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "Formula", _p1.pntFormula);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointZacrep", _p1.pntKindText);
                // A deleted point's SpelementUnit holds OldOrdinate only, or nothing beyond
                // TypeUnit when the 1085 test excludes it.
                if (!_p1.pntIsDel) point.AppendChild(normalOrdinate);

                // The first contour is prepended and so reversed. Later contours keep list order.
                if (outContur)
                {
                    nSpatial_Element.AppendChild(point);
                }
                else
                {
                    nSpatial_Element.PrependChild(point);
                }
                if ((_p1.pntStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                        // The count captured at the first contour end includes every point before
                        // it, deleted ones too.
                        if (pointCountMainContor == 0)
                        {
                            pointCountMainContor = pointCountObshiy;
                        }
                        if (null != spelement)
                            if (outContur)
                            {
                                nSpatial_Element.AppendChild(spelement);
                            }
                            else
                            {
                                nSpatial_Element.PrependChild(spelement);
                            }
                    // Only a flagged point attaches its SpatialElement to Node. Trailing points
                    // after the last flag stay detached.
                    Node.AppendChild(nSpatial_Element);
                    nSpatial_Element = Doc.CreateElement("SpatialElement");
                    first = true;
                    outContur = true;
                }
            }

            // Сформировать Границы
            XmlNode takes = Doc.CreateElement("Borders");
            int take_count = 1;
            int ent_count = 1;
            bool onePointInContur = true;
            // Borders follow co's segments. The first contour's top number comes from
            // pointCountMainContor set during the walk.
            foreach (geomSegmentItem _s1 in segs2)
            {
                XmlNode take = Doc.CreateElement("Border");
                if (onePointInContur)
                {
                    // Example: 4 points counted in the first contour give Point1 values 4, 3, 2, 1
                    // for k = 1 to 4.
                    AddAttribute(Doc, take, "Point1", (pointCountMainContor - take_count + 1).ToString());
                    if (take_count == 1)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (pointCountMainContor - take_count + 2).ToString());
                }
                else
                {
                    // Later contours count up from 1 within each contour.
                    AddAttribute(Doc, take, "Point1", take_count.ToString());
                    if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (take_count + 1).ToString());
                }
                // Spatial carries the 1-based contour index reached so far.
                AddAttribute(Doc, take, "Spatial", ent_count.ToString());

                XmlNode ntake = Doc.CreateElement("Edge");
                XmlNode nlength = Doc.CreateElement("Length");
                // Length uses the two-decimal, dot-separated formatting used throughout.
                nlength.InnerText = _s1.segHzProlozh.ToString("0.00").Replace(",", ".");
                XmlNode ndef = Doc.CreateElement("Definition");
                ndef.InnerText = PB(_s1.segDescr);
                ntake.AppendChild(nlength);
                if (_s1.segDescr != string.Empty)
                    ntake.AppendChild(ndef);
                take.AppendChild(ntake);
                // Prepending the first contour's borders puts them in ascending order at the start
                // of Borders.
                if (onePointInContur)
                    takes.PrependChild(take);
                else
                    takes.AppendChild(take);

                // The increment comes before the flag test, so a reset to 1 takes effect for the
                // next segment.
                take_count++;
                if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    ent_count++;
                    take_count = 1;
                    onePointInContur = false;
                }
            }
            if (border)
                Node.AppendChild(takes);
            // Parent receives the finished Node last.
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// This constructor writes only current Ordinate elements, with no old coordinates. Deleted
        /// points are still merged unless newcontur is set.
        /// </summary>
        public eEntity_Spatial6(
            XmlDocument doc, XmlNode Parent,
            geomContourItem co, string GUID,
            bool changeXY,
            bool border, bool newcontur, ALLObjectInfoItem obj, bool onlyord)
        {
            // Doc must be set before Node, because Node is created through it.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // co's zone is used first. obj supplies it only when co's value is null or empty and
            // obj is given.
            string numZone = co.cnNumZone;
            if (string.IsNullOrEmpty(numZone))
            {
                if (obj != null)
                {
                    numZone = obj.zuNoteZON;
                }
            }

            string systemCoord = co.cnSystemCoordinat;
            if (string.IsNullOrEmpty(systemCoord))
            {
                if (obj != null)
                {
                    systemCoord = obj.zuSystemCoord;
                }
            }

            // CsCode is written through the three-argument AddAttribute, as in the variant without
            // newcontur.
            AddAttribute(Doc, Node, "CsCode", numZone);
            AddAttributeIfNotEmpty(Doc, Node, "Name", systemCoord);

            // The first SpatialElement is created up front and replaced at each contour end.
            XmlNode nSpatial_Element = Doc.CreateElement("SpatialElement");

            // Урлы точек контура или части части земельного участка


            var pts2 = new List<geomPointItem>();
            var segs2 = new List<geomSegmentItem>();
            // Clearing pntIsDel on co's points leaves inserted registered points as the only
            // deleted ones.
            foreach (var pt in co.Points)
            {
                pt.pntIsDel = false;
                pts2.Add(pt);
            }
            // segs2 keeps co's segment order for the border pass.
            foreach (var seg in co.Segments) segs2.Add(seg);

            bool cw = false;
            // The count is checked first, so a contour with fewer than three points does not throw
            // here.
            if (pts2.Count > 2)
                cw = RegConvert.RoundClock(pts2[1].pntX, pts2[1].pntY, pts2[0].pntX, pts2[0].pntY, pts2[2].pntX,
                                                pts2[2].pntY);

            // The registered object is looked up only when obj is given.
            ALLObjectInfoItem ziObj1 = null;
            if (obj != null)
            {
                ziObj1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }
            // The merge runs only when a registered object is found and newcontur is false.
            if ((ziObj1 != null) & (!newcontur))
            {
                List<geomPointItem> ziPts = new List<geomPointItem>();
                geomPointItem[] ziPts1 = geomPointItem.GetObjectPoints(ziObj1.Id, true);
                // Length > 0 lets the merge start. The Length > 2 guard below then lets a
                // registered object with one or two points through without reading indices 1 and
                // 2.
                if (ziPts1.Length > 0)
                {
                    bool ziCw = false;
                    if (ziPts1.Length > 2)
                        ziCw = RegConvert.RoundClock(ziPts1[1].pntX, ziPts1[1].pntY, ziPts1[0].pntX, ziPts1[0].pntY, ziPts1[2].pntX,
                                                         ziPts1[2].pntY);
                    // The merge loop matches the second variant's, except that a deleted point
                    // with no anchor is skipped instead of being inserted at index 1.
                    for (int i = 0; i < ziPts1.Length; i++)
                    {
                        geomPointItem pin = ziPts1[i];
                        geomPointItem prevPin = null;
                        // Every registered point gets blpsHasNew on its own instance, deleted or
                        // not.
                        pin.pntStatus = geomPointStatus.blpsHasNew;
                        if (pin.pntIsDel)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if (!ziPts1[j].pntIsDel) prevPin = ziPts1[j];
                            }
                            if (prevPin == null)
                            {
                                for (int j = i; j < ziPts1.Length; j++)
                                {
                                    if (!ziPts1[j].pntIsDel) prevPin = ziPts1[j];
                                }
                            }
                            // Without a non-deleted anchor, nothing is inserted for this point.
                            if (prevPin != null)
                            {
                                // The bound re-reads pts2.Count, so a pin inserted on this pass is
                                // compared with the anchor on the next one.
                                for (int j = 0; j < pts2.Count; j++)
                                {
                                    if (pts2[j].pntUtPointId == prevPin.Id || pts2[j].EqualsXY(prevPin))
                                    {
                                        if ((pts2[j].pntStatus & geomPointStatus.blpsContourEnd) !=
                                            geomPointStatus.blpsContourEnd)
                                        {
                                            // A pin inserted after a point without the end flag
                                            // keeps blpsHasNew.
                                            pts2.Insert(j + 1, pin);
                                        }
                                        else
                                        {
                                            if ((pts2[j].pntStatus & geomPointStatus.blpsHasNew) !=
                                                geomPointStatus.blpsHasNew)
                                            {
                                                pts2[j].pntStatus = geomPointStatus.blpsByAW;
                                            }
                                            else
                                            {
                                                pts2[j].pntStatus = geomPointStatus.blpsHasNew;
                                            }
                                            // A pin inserted after a contour-end point gets
                                            // blpsIsDel in place of blpsHasNew.
                                            pin.pntStatus = geomPointStatus.blpsIsDel;
                                            pts2.Insert(j + 1, pin);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Walk state starts fresh, with the same roles as in the other variants.
            bool first = true;
            XmlNode spelement = null;
            bool outContur = false;
            int pointCountMainContor = 0;
            int pointCountObshiy = 0;
            foreach (geomPointItem _p1 in pts2)
            {
                // Every point counts here, inserted deleted points included.
                pointCountObshiy++;
                if (first)
                {
                    spelement = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, spelement, "TypeUnit", "Точка");

                    // The closing copy uses Ordinate, not NewOrdinate, and carries no OldOrdinate
                    // in this variant.
                    XmlNode nOrdinate = Doc.CreateElement("Ordinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                    }
                    else
                    {
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                    }
                    // NumGeopoint takes OldNum, as in every other ordinate of this class.
                    AddAttribute(Doc, nOrdinate, "NumGeopoint", _p1.OldNum);
                    AddAttribute(Doc, nOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                    // PointPref goes through AddAttribute with false here, where most variants use
                    // AddAttributeIfNotEmpty. Its value is "н" or "" by the 1085 test.
                    AddAttribute(Doc, nOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "", false);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointOpred", _p1.pntMethod);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "Formula", _p1.pntFormula);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointZacrep", _p1.pntKindText);
                    spelement.AppendChild(nOrdinate);
                    first = false;
                }
                // Each point gets its own SpelementUnit, holding at most one Ordinate.
                XmlNode point = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, point, "TypeUnit", "Точка");
                XmlNode normalOrdinate = Doc.CreateElement("Ordinate");
                if (changeXY)
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                }
                else
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                }
                AddAttribute(Doc, normalOrdinate, "NumGeopoint", _p1.OldNum);
                AddAttribute(Doc, normalOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                AddAttribute(Doc, normalOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "", false);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointOpred", _p1.pntMethod);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "Formula", _p1.pntFormula);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointZacrep", _p1.pntKindText);
                // A deleted point's SpelementUnit ends up with TypeUnit only, since this variant
                // writes no OldOrdinate.
                if (!_p1.pntIsDel) point.AppendChild(normalOrdinate);

                // The first contour is prepended and reversed. Later contours are appended.
                if (outContur)
                {
                    nSpatial_Element.AppendChild(point);
                }
                else
                {
                    nSpatial_Element.PrependChild(point);
                }
                if ((_p1.pntStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    // This captures the count at the first contour end. Later ends leave it
                    // unchanged.
                    if (pointCountMainContor == 0)
                    {
                        pointCountMainContor = pointCountObshiy;
                    }
                    if (null != spelement)
                        if (outContur)
                        {
                            nSpatial_Element.AppendChild(spelement);
                        }
                        else
                        {
                            nSpatial_Element.PrependChild(spelement);
                        }
                    // The closed SpatialElement joins Node, and a new one collects the next
                    // contour.
                    Node.AppendChild(nSpatial_Element);
                    nSpatial_Element = Doc.CreateElement("SpatialElement");
                    first = true;
                    outContur = true;
                }
            }

            // Сформировать Границы
            XmlNode takes = Doc.CreateElement("Borders");
            // Border state restarts: numbering from 1, contour index 1, first-contour mode on.
            int take_count = 1;
            int ent_count = 1;
            bool onePointInContur = true;
            // Border numbering follows the other contour variants and depends on
            // pointCountMainContor from the walk above.
            foreach (geomSegmentItem _s1 in segs2)
            {
                XmlNode take = Doc.CreateElement("Border");
                if (onePointInContur)
                {
                    // Example: 3 points counted give Point1 values 3, 2, 1 for k = 1 to 3 in this
                    // mode.
                    AddAttribute(Doc, take, "Point1", (pointCountMainContor - take_count + 1).ToString());
                    if (take_count == 1)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (pointCountMainContor - take_count + 2).ToString());
                }
                else
                {
                    // For later contours, take_count gives Point1 directly, starting from 1.
                    AddAttribute(Doc, take, "Point1", take_count.ToString());
                    if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (take_count + 1).ToString());
                }
                // Spatial is 1 for the first contour and grows at each segment whose BegStatus has
                // the end flag.
                AddAttribute(Doc, take, "Spatial", ent_count.ToString());

                XmlNode ntake = Doc.CreateElement("Edge");
                XmlNode nlength = Doc.CreateElement("Length");
                nlength.InnerText = _s1.segHzProlozh.ToString("0.00").Replace(",", ".");
                XmlNode ndef = Doc.CreateElement("Definition");
                ndef.InnerText = PB(_s1.segDescr);
                ntake.AppendChild(nlength);
                // Only an exactly empty description leaves Definition out.
                if (_s1.segDescr != string.Empty)
                    ntake.AppendChild(ndef);
                take.AppendChild(ntake);
                // Prepending reverses the first contour's borders into ascending order, and later
                // ones are appended.
                if (onePointInContur)
                    takes.PrependChild(take);
                else
                    takes.AppendChild(take);

                // The increment comes before the flag test, so the reset below decides the next
                // number.
                take_count++;
                if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    ent_count++;
                    take_count = 1;
                    onePointInContur = false;
                }
            }
            // border decides only whether the built Borders node is attached.
            if (border)
                Node.AppendChild(takes);
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// This works like the onlyord constructor, but the zone and coordinate system fall back to
        /// objForZone, while deleted points come from obj's registered twin.
        /// </summary>
        public eEntity_Spatial6(
            XmlDocument doc, XmlNode Parent,
            geomContourItem co, string GUID,
            bool changeXY,
            bool border, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objForZone, bool onlyord)
        {
            // Doc is set before Node so that Node can be created through it.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            string numZone = co.cnNumZone;
            if (string.IsNullOrEmpty(numZone))
            {
                // objForZone supplies the zone and the system name only and plays no part in the
                // merge.
                if (objForZone != null)
                {
                    numZone = objForZone.zuNoteZON;
                }
            }

            // The system name falls back separately from the zone, both to objForZone.
            string systemCoord = co.cnSystemCoordinat;
            if (string.IsNullOrEmpty(systemCoord))
            {
                if (objForZone != null)
                {
                    systemCoord = objForZone.zuSystemCoord;
                }
            }

            // CsCode uses the three-argument AddAttribute, as in the other onlyord variant.
            AddAttribute(Doc, Node, "CsCode", numZone);
            AddAttributeIfNotEmpty(Doc, Node, "Name", systemCoord);

            // The first SpatialElement exists before the walk and is replaced at each contour end.
            XmlNode nSpatial_Element = Doc.CreateElement("SpatialElement");

            // Урлы точек контура или части части земельного участка


            var pts2 = new List<geomPointItem>();
            var segs2 = new List<geomSegmentItem>();
            // Clearing pntIsDel on co's points leaves inserted registered points as the only
            // deleted ones in the walk.
            foreach (var pt in co.Points)
            {
                pt.pntIsDel = false;
                pts2.Add(pt);
            }
            // segs2 keeps co's segment order for the border pass.
            foreach (var seg in co.Segments) segs2.Add(seg);

            // This call needs at least three contour points. Unlike the onlyord constructor
            // without objForZone, it does not check the count.
            bool cw = RegConvert.RoundClock(pts2[1].pntX, pts2[1].pntY, pts2[0].pntX, pts2[0].pntY, pts2[2].pntX,
                                            pts2[2].pntY);

            // The registered object is found through obj, not through objForZone.
            ALLObjectInfoItem ziObj1 = null;
            if (obj != null)
            {
                ziObj1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }
            // The merge runs only when obj's registered object is found and newcontur is false.
            if ((ziObj1 != null) & (!newcontur))
            {
                List<geomPointItem> ziPts = new List<geomPointItem>();
                geomPointItem[] ziPts1 = geomPointItem.GetObjectPoints(ziObj1.Id, true);
                // Only Length > 0 guards the RoundClock read of indices 0 to 2, whereas the
                // onlyord variant without objForZone checks Length > 2.
                if (ziPts1.Length > 0)
                {
                    var ziCw = RegConvert.RoundClock(ziPts1[1].pntX, ziPts1[1].pntY, ziPts1[0].pntX, ziPts1[0].pntY, ziPts1[2].pntX,
                                                     ziPts1[2].pntY);
                    // Each registered point gets blpsHasNew, and only deleted ones are placed into
                    // pts2.
                    for (int i = 0; i < ziPts1.Length; i++)
                    {
                        geomPointItem pin = ziPts1[i];
                        geomPointItem prevPin = null;
                        pin.pntStatus = geomPointStatus.blpsHasNew;
                        // Deleted points look for the last non-deleted point before them, then
                        // fall back to the last non-deleted point from their own index on.
                        if (pin.pntIsDel)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if (!ziPts1[j].pntIsDel) prevPin = ziPts1[j];
                            }
                            if (prevPin == null)
                            {
                                for (int j = i; j < ziPts1.Length; j++)
                                {
                                    if (!ziPts1[j].pntIsDel) prevPin = ziPts1[j];
                                }
                            }
                            // Without a non-deleted anchor, the deleted point is not inserted.
                            if (prevPin != null)
                            {
                                // The bound re-reads pts2.Count, so a pin inserted on this pass is
                                // compared with the anchor on the next pass.
                                for (int j = 0; j < pts2.Count; j++)
                                {
                                    // A match needs either the pntUtPointId link to the anchor's
                                    // Id or equal coordinates through EqualsXY.
                                    if (pts2[j].pntUtPointId == prevPin.Id || pts2[j].EqualsXY(prevPin))
                                    {
                                        if ((pts2[j].pntStatus & geomPointStatus.blpsContourEnd) !=
                                            geomPointStatus.blpsContourEnd)
                                        {
                                            pts2.Insert(j + 1, pin);
                                        }
                                        else
                                        {
                                            if ((pts2[j].pntStatus & geomPointStatus.blpsHasNew) !=
                                                geomPointStatus.blpsHasNew)
                                            {
                                                pts2[j].pntStatus = geomPointStatus.blpsByAW;
                                            }
                                            else
                                            {
                                                pts2[j].pntStatus = geomPointStatus.blpsHasNew;
                                            }
                                            // pin's status becomes blpsIsDel here, overwriting the
                                            // blpsHasNew set when the loop reached it.
                                            pin.pntStatus = geomPointStatus.blpsIsDel;
                                            pts2.Insert(j + 1, pin);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Walk state starts fresh: first contour open, nothing counted, nodes prepended.
            bool first = true;
            XmlNode spelement = null;
            bool outContur = false;
            int pointCountMainContor = 0;
            int pointCountObshiy = 0;
            foreach (geomPointItem _p1 in pts2)
            {
                // All points count, inserted deleted ones included.
                pointCountObshiy++;
                if (first)
                {
                    spelement = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, spelement, "TypeUnit", "Точка");

                    // The closing copy uses Ordinate and no OldOrdinate, as in the other onlyord
                    // variant.
                    XmlNode nOrdinate = Doc.CreateElement("Ordinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                    }
                    else
                    {
                        AddAttribute(Doc, nOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                        AddAttribute(Doc, nOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                    }
                    AddAttribute(Doc, nOrdinate, "NumGeopoint", _p1.OldNum);
                    AddAttribute(Doc, nOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                    // PointPref goes through AddAttribute with false, with "н" or "" chosen by the
                    // 1085 test.
                    AddAttribute(Doc, nOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "", false);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointOpred", _p1.pntMethod);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "Formula", _p1.pntFormula);
                    AddAttributeIfNotEmpty(Doc, nOrdinate, "GeopointZacrep", _p1.pntKindText);
                    spelement.AppendChild(nOrdinate);
                    first = false;
                }
                // Each point gets its own SpelementUnit, holding at most one Ordinate.
                XmlNode point = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, point, "TypeUnit", "Точка");
                XmlNode normalOrdinate = Doc.CreateElement("Ordinate");
                if (changeXY)
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntY.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntX.ToString("0.00").Replace(",", "."));
                }
                else
                {
                    AddAttribute(Doc, normalOrdinate, "X", _p1.pntX.ToString("0.00").Replace(",", "."));
                    AddAttribute(Doc, normalOrdinate, "Y", _p1.pntY.ToString("0.00").Replace(",", "."));
                }
                AddAttribute(Doc, normalOrdinate, "NumGeopoint", _p1.OldNum);
                AddAttribute(Doc, normalOrdinate, "DeltaGeopoint", _p1.pntError.ToString("0.00").Replace(",", "."));
                // The same PointPref rule applies to the per-point ordinate as to the closing
                // copy.
                AddAttribute(Doc, normalOrdinate, "PointPref", _p1.OldNumView[0] == 1085 ? "н" : "", false);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointOpred", _p1.pntMethod);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "Formula", _p1.pntFormula);
                AddAttributeIfNotEmpty(Doc, normalOrdinate, "GeopointZacrep", _p1.pntKindText);
                // With no OldOrdinate in this variant, an inserted deleted point yields a
                // SpelementUnit holding only TypeUnit.
                if (!_p1.pntIsDel) point.AppendChild(normalOrdinate);

                // The first contour is prepended and reversed, and later contours keep list order.
                if (outContur)
                {
                    nSpatial_Element.AppendChild(point);
                }
                else
                {
                    nSpatial_Element.PrependChild(point);
                }
                // Contour ends are read from the merged statuses, so a contour-end point that
                // matched an anchor is judged by its replaced status.
                if ((_p1.pntStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    if (pointCountMainContor == 0)
                    {
                        // The count at the first contour end includes inserted deleted points.
                        pointCountMainContor = pointCountObshiy;
                    }
                    if (null != spelement)
                        if (outContur)
                        {
                            nSpatial_Element.AppendChild(spelement);
                        }
                        else
                        {
                            nSpatial_Element.PrependChild(spelement);
                        }
                    // The closed SpatialElement joins Node, and a fresh one starts for the next
                    // contour.
                    Node.AppendChild(nSpatial_Element);
                    nSpatial_Element = Doc.CreateElement("SpatialElement");
                    first = true;
                    outContur = true;
                }
            }

            // Сформировать Границы
            XmlNode takes = Doc.CreateElement("Borders");
            // Border state restarts for the segment pass.
            int take_count = 1;
            int ent_count = 1;
            bool onePointInContur = true;
            // Segments are walked in co's order, and merged deleted points add none.
            foreach (geomSegmentItem _s1 in segs2)
            {
                XmlNode take = Doc.CreateElement("Border");
                if (onePointInContur)
                {
                    // Example: 3 points in the first contour give borders (3,1), (2,3), (1,2) in
                    // segment order, and (1,2), (2,3), (3,1) once prepended.
                    AddAttribute(Doc, take, "Point1", (pointCountMainContor - take_count + 1).ToString());
                    if (take_count == 1)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (pointCountMainContor - take_count + 2).ToString());
                }
                else
                {
                    // Later contours number their borders from 1 in segment order.
                    AddAttribute(Doc, take, "Point1", take_count.ToString());
                    if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                        AddAttribute(Doc, take, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, take, "Point2", (take_count + 1).ToString());
                }
                // Spatial is 1 for the first contour and grows by one at each segment whose
                // BegStatus carries blpsContourEnd.
                AddAttribute(Doc, take, "Spatial", ent_count.ToString());

                XmlNode ntake = Doc.CreateElement("Edge");
                XmlNode nlength = Doc.CreateElement("Length");
                // Length uses the two-decimal, dot-separated formatting.
                nlength.InnerText = _s1.segHzProlozh.ToString("0.00").Replace(",", ".");
                XmlNode ndef = Doc.CreateElement("Definition");
                ndef.InnerText = PB(_s1.segDescr);
                ntake.AppendChild(nlength);
                if (_s1.segDescr != string.Empty)
                    ntake.AppendChild(ndef);
                take.AppendChild(ntake);
                // First-contour borders are prepended, and later ones appended.
                if (onePointInContur)
                    takes.PrependChild(take);
                else
                    takes.AppendChild(take);

                // The increment comes before the contour-end test, so a reset to 1 applies to the
                // next segment.
                take_count++;
                if ((_s1.BegStatus & geomPointStatus.blpsContourEnd) == geomPointStatus.blpsContourEnd)
                {
                    ent_count++;
                    take_count = 1;
                    onePointInContur = false;
                }
            }
            if (border)
                Node.AppendChild(takes);
            // Node is appended to Parent last, after Borders has been attached or left out.
            Parent.AppendChild(Node);
        }
    }
}
