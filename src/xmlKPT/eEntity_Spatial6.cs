/*
 * Builds the EntitySpatial part of a cadastral XML document from point and segment records. Each
 * constructor creates the element, fills it and attaches it to the given parent, so constructing
 * the object is the whole operation. Points are walked in list order and cut into rings at points
 * whose status carries LastPoint. Each ring becomes a SpatialElement of SpelementUnit entries, and
 * most constructors also write a Borders block whose Point1/Point2 numbers come from per-ring
 * counters. Several constructors first merge in the points marked deleted on an owner object,
 * found by the object's vellenixl number, and write them with old coordinates only. The last
 * constructor instead emits one element per contour and lists vanished contours under
 * DeleteAllBorder.
 */
using System;
using System.Linq;

namespace xmlKPT
{
    /// <summary>
    /// Declares no state of its own beyond the inherited Doc and Node. Every constructor assigns
    /// Doc first, because each AddAttribute call takes it, then builds Node and appends Node to
    /// Parent at the end. The contour-list constructor appends only when it wrote at least one
    /// ring.
    /// </summary>
    public class eEntity_Spatial6 : BaseXML6
    {
        //Пространственный элемент для объекта - НОВЫЙ БЛОК
        public eEntity_Spatial6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.ALLObjectInfoItem obj, kiCommonType.ALLObjPartInfoItem part, string GUID,
            Boolean changeXY, Boolean border, Boolean newcontur, Boolean nnew)
        {
            // Writes plain Ordinate elements for the points of obj, or of part when obj is null.
            // It closes every ring with a repeated first point and, when border is true, adds
            // Borders from the same source's segments. Either obj or part must be non-null, and
            // with obj null, part.Object must be non-null too for the two attributes below.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // obj ?? part.Object uses the object itself or the part's owning object, so a part is
            // written with its parent's zone code and coordinate system name.
            AddAttribute(Doc, Node, "CsCode", (obj ?? part.Object).oksKeyCodeZON);
            AddAttribute(Doc, Node, "Name", (obj ?? part.Object).zuSystemCoord);

            System.Xml.XmlNode Spatial = Doc.CreateElement("SpatialElement");

            aldeLia.geomPointItem[] pnt;
            if (obj != null)
            {
                // The object's own points take precedence over the part's. Their list order is the
                // ring order used for output and must agree with the order of the segments read
                // further down, because Border numbers are counted rather than looked up.
                pnt = aldeLia.geomPointItem.GetObjectPoints(obj.Id, true);
            }
            else
            {
                pnt = aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
            }

            //Существующие точки
            System.Collections.Generic.List<aldeLia.geomPointItem> PNT = new System.Collections.Generic.List<aldeLia.geomPointItem>();
            foreach (aldeLia.geomPointItem pnti in pnt)
            {
                // Clearing pntIsDel on the fetched point objects marks each of them as present, so
                // each gets its Ordinate attached below. The flag is set on the point objects
                // themselves.
                pnti.pntIsDel = false;
                PNT.Add(pnti);
            }

            kiCommonType.ALLObjectInfoItem OwnerObject = null;
            if (obj != null)
                OwnerObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true) as kiCommonType.ALLObjectInfoItem;

            // firstpoint asks for a held-back copy of the next point, and SpelementUnit keeps that
            // copy until the ring ends. fsu stays false until the first ring is closed, and while
            // it is false every unit is prepended, so the first ring is written in reverse.
            Boolean firstpoint = true;
            System.Xml.XmlNode SpelementUnit = null;
            Boolean fsu = false;

            //Новые точки
            int firstnum = 0;
            // sunum counts points read so far. firstnum freezes that count at the first LastPoint,
            // which gives the size of the first ring. The Borders loop needs it to mirror the
            // numbering of the reversed ring.
            int sunum = 0;
            foreach (aldeLia.geomPointItem pnti in PNT.ToArray())
            {
                sunum++;
                if (firstpoint)
                {
                    // The first point of each ring is written twice. Here it goes into a unit held
                    // back until the ring ends, where it closes the ring; below it is written
                    // again as an ordinary unit.
                    SpelementUnit = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка");

                    System.Xml.XmlNode ordinate = Doc.CreateElement("Ordinate");

                    if (changeXY)
                    {
                        // changeXY swaps the axes, so attribute X takes pntY and Y takes pntX.
                        // ToString("0.00") rounds to two decimals in the current culture and
                        // Replace forces a dot. For example, 1234.567 becomes "1234.57" even where
                        // the culture would print "1234,57".
                        AddAttribute(Doc, ordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    }
                    else
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    }

                    // NumGeopoint is OldNum as stored; no numbering is computed for the ordinates.
                    AddAttribute(Doc, ordinate, "NumGeopoint", pnti.OldNum);
                    AddAttribute(Doc, ordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                    // PointPref is "н" only when the first character of OldNumView equals 1085.
                    // Otherwise an empty value is passed to AddAttributeIfNotEmpty. Because of the
                    // [0] index, OldNumView must hold at least one character or this line throws.
                    AddAttributeIfNotEmpty(Doc, ordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                    AddAttribute(Doc, ordinate, "GeopointOpred", pnti.pntMethod);
                    AddAttributeIfNotEmpty(Doc, ordinate, "Formula", pnti.pntFormula);

                    SpelementUnit.AppendChild(ordinate);

                    firstpoint = false;
                }

                // Every point, the ring's first point included, also gets its own ordinary unit
                // here.
                System.Xml.XmlNode spelementUnit = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, spelementUnit, "TypeUnit", "Точка");

                System.Xml.XmlNode newordinate = Doc.CreateElement("Ordinate");

                if (changeXY)
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                }
                else
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                }

                AddAttribute(Doc, newordinate, "NumGeopoint", pnti.OldNum);
                AddAttribute(Doc, newordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                AddAttributeIfNotEmpty(Doc, newordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                AddAttribute(Doc, newordinate, "GeopointOpred", pnti.pntMethod);
                AddAttributeIfNotEmpty(Doc, newordinate, "Formula", pnti.pntFormula);

                // pntIsDel was cleared for every point above, so in this constructor the Ordinate
                // is always attached.
                if (!pnti.pntIsDel) spelementUnit.AppendChild(newordinate);

                // Trace for a first ring A, B, C, D: prepending gives D, C, B, A. The closing copy
                // of A is then prepended at the LastPoint, giving A, D, C, B, A. Later rings are
                // appended as A, B, C, D, A.
                if (fsu) Spatial.AppendChild(spelementUnit);
                else Spatial.PrependChild(spelementUnit);

                // The LastPoint bit is tested with a mask, so other status bits on the same point
                // do not stop it from ending the ring.
                if ((pnti.pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                {
                    // firstnum is set only once, since it is non-zero afterwards; with four points
                    // in the first ring it becomes 4. If no point carries LastPoint, firstnum
                    // stays 0, no SpatialElement is attached, and the Borders loop then writes
                    // Point1 values 0, -1 and so on.
                    if (firstnum == 0) firstnum = sunum;
                    if (SpelementUnit != null)
                    {
                        if (fsu) Spatial.AppendChild(SpelementUnit);
                        else Spatial.PrependChild(SpelementUnit);
                    }

                    // A ring is attached to Node only when it closes. Points after the last
                    // LastPoint stay in a SpatialElement that is never attached.
                    Node.AppendChild(Spatial);
                    Spatial = Doc.CreateElement("SpatialElement");
                    // Resetting firstpoint makes the next point start a new held-back closing
                    // copy. Setting fsu switches every later unit and closing copy to append
                    // order.
                    firstpoint = true;
                    fsu = true;
                }
            }

            //Границы точек
            System.Xml.XmlNode Borders = Doc.CreateElement("Borders");

            // Segments come from the same source as the points: the object first, the part
            // otherwise.
            kiCommonType.geomSegmentItem[] Segment;
            if (obj != null)
            {
                Segment = kiCommonType.geomSegmentItem.GetObjectSegments(obj.Id, true);
            }
            else
            {
                Segment = kiCommonType.geomSegmentItem.GetObjectPartSegments(part.Id, true);
            }

            // point1 is the segment's position inside its ring, starting at 1. spatial is the
            // 1-based ring number written into each Border.
            int point1 = 1;
            int spatial = 1;
            Boolean spatialIsBegin = true;
            foreach (kiCommonType.geomSegmentItem geomsegment in Segment)
            {
                System.Xml.XmlNode border = Doc.CreateElement("Border");

                if (spatialIsBegin)
                {
                    // For the reversed first ring the numbers are mirrored. With firstnum = 4,
                    // segment 1 gives 4→1, segment 2 gives 3→4, segment 3 gives 2→3 and segment 4
                    // gives 1→2. Because these Borders are prepended, they end up listed as 1→2,
                    // 2→3, 3→4, 4→1.
                    AddAttribute(Doc, border, "Point1", (firstnum - point1 + 1).ToString());
                    if (point1 == 1) AddAttribute(Doc, border, "Point2", (1).ToString());
                    else AddAttribute(Doc, border, "Point2", (firstnum - point1 + 2).ToString());
                }
                else
                {
                    // Later rings are numbered forwards, with Point2 = point1 + 1. The segment
                    // starting at the ring's LastPoint wraps back to 1, so a three-segment ring
                    // gives 1→2, 2→3, 3→1.
                    AddAttribute(Doc, border, "Point1", point1.ToString());
                    if ((geomsegment.BegStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                        AddAttribute(Doc, border, "Point2", 1.ToString());
                    else AddAttribute(Doc, border, "Point2", (point1 + 1).ToString());
                }
                AddAttribute(Doc, border, "Spatial", spatial.ToString());
                System.Xml.XmlNode edge = Doc.CreateElement("Edge");
                System.Xml.XmlNode length = Doc.CreateElement("Length");
                // Length is segHzProlozh, formatted with the same two-decimal, dot-separated rule
                // as the coordinates.
                length.InnerText = geomsegment.segHzProlozh.ToString("0.00").Replace(',', '.');
                System.Xml.XmlNode definiton = Doc.CreateElement("Definition");
                // PB turns null or empty into "-". Definition is attached only when segDescr
                // differs from the empty string, so an empty description writes no Definition
                // while a null one writes "-".
                definiton.InnerText = PB(geomsegment.segDescr);

                edge.AppendChild(length);
                if (geomsegment.segDescr != string.Empty) edge.AppendChild(definiton);

                border.AppendChild(edge);
                // First-ring Borders are prepended to match the reversed point order; later rings'
                // Borders are appended.
                if (spatialIsBegin) Borders.PrependChild(border);
                else Borders.AppendChild(border);


                point1++;

                // A segment whose BegStatus carries LastPoint leaves the ring's last point and is
                // the ring's final edge. After it, point1 restarts at 1, spatial moves to the next
                // ring, and numbering switches to forward order.
                if ((geomsegment.BegStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                {
                    spatial++;
                    point1 = 1;
                    spatialIsBegin = false;
                }
            }

            // Borders is built in every case but attached only when border is true.
            if (border)
                Node.AppendChild(Borders);
            // Node is attached to Parent even when no SpatialElement was added to it.
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Same as the variant above, but it writes OldOrdinate and NewOrdinate and first merges in
        /// the owner object's deleted points. The owner is found by the object's vellenixl number.
        /// </summary>
        public eEntity_Spatial6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.ALLObjectInfoItem obj, kiCommonType.ALLObjPartInfoItem part, string GUID,
            Boolean changeXY, Boolean border, Boolean newcontur)
        {
            // Unlike the first constructor, the owner's deleted points are interleaved before
            // output. They get an OldOrdinate and no NewOrdinate, and they are left out of the
            // count that drives Border numbering. When newcontur is true, no OldOrdinate is
            // written for any point.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            AddAttribute(Doc, Node, "CsCode", (obj ?? part.Object).oksKeyCodeZON);
            AddAttribute(Doc, Node, "Name", (obj ?? part.Object).zuSystemCoord);

            System.Xml.XmlNode Spatial = Doc.CreateElement("SpatialElement");

            aldeLia.geomPointItem[] pnt;
            if (obj != null)
            {
                pnt = aldeLia.geomPointItem.GetObjectPoints(obj.Id, true);
            }
            else
            {
                pnt = aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
            }

            //Существующие точки
            System.Collections.Generic.List<aldeLia.geomPointItem> PNT = new System.Collections.Generic.List<aldeLia.geomPointItem>();
            foreach (aldeLia.geomPointItem pnti in pnt)
            {
                pnti.pntIsDel = false;
                PNT.Add(pnti);
            }

            //Заполняем существующие точки
            kiCommonType.ALLObjectInfoItem OwnerObject = null;
            // The owner is looked up only through obj, so when only a part is given no points are
            // merged.
            if (obj != null)
                OwnerObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true) as kiCommonType.ALLObjectInfoItem;

            //Если есть родительский объект (точки берём из него)
            if (OwnerObject != null)
            {
                System.Collections.Generic.List<aldeLia.geomPointItem> existsgeompoints = new System.Collections.Generic.List<aldeLia.geomPointItem>();
                // Owner points are read in owner order. Only those with pntIsDel set are merged,
                // each placed right after the matching entry for a nearby present owner point.
                aldeLia.geomPointItem[] points = aldeLia.geomPointItem.GetObjectPoints(OwnerObject.Id, true);
                if (points.Length > 0)
                {
                    for (int i = 0; i < points.Length; i++)
                    {
                        aldeLia.geomPointItem point = points[i];
                        aldeLia.geomPointItem linkedpoint = null;
                        // Every owner point's pntStatus is overwritten with New before the deleted
                        // check, so any LastPoint flag it had is dropped. Ring ends on merged
                        // points come only from the reassignment further down.
                        point.pntStatus = kiCommonType.geomPointStatus.New;
                        if (point.pntIsDel)
                        {
                            //Ищем обычную точку ДО нашей
                            for (int j = 0; j < i; j++) { if (!points[j].pntIsDel) linkedpoint = points[j]; }
                            //Если нет, то ищем обычную ПОСЛЕ
                            if (linkedpoint == null) { for (int j = i; j < points.Length; j++) { if (!points[j].pntIsDel) linkedpoint = points[j]; } }

                            //Если есть любая обычная рядом, то добавляем после неё
                            if (linkedpoint != null)
                            {
                                // linkedpoint is the nearest present owner point before i. If
                                // there is none, it is the last present owner point at or after i,
                                // because the second scan keeps overwriting. PNT.Count is reread
                                // on every pass, so entries inserted during this scan are compared
                                // too.
                                for (int j = 0; j < PNT.Count; j++)
                                {
                                    // An entry matches the linked point either by pntUtPointId
                                    // equal to its Id or by EqualsXY. Every matching entry gets
                                    // the deleted point inserted right after it.
                                    if (PNT[j].pntUtPointId == linkedpoint.Id || PNT[j].EqualsXY(linkedpoint))
                                    {
                                        if (!((PNT[j].pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint))
                                        {
                                            // Inserting at j + 1 keeps the deleted point next to
                                            // its neighbour in ring order, so it is written inside
                                            // the same ring.
                                            PNT.Insert(j + 1, point);
                                        }
                                        else
                                        {
                                            // When the neighbour closed its ring, the LastPoint
                                            // flag moves to the inserted point so the ring still
                                            // ends after both. For example, a neighbour with
                                            // Exist|LastPoint becomes Exist, and the inserted
                                            // point becomes New|LastPoint.
                                            if (!((PNT[j].pntStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New))
                                                PNT[j].pntStatus = kiCommonType.geomPointStatus.Exist;
                                            else
                                                PNT[j].pntStatus = kiCommonType.geomPointStatus.New;
                                            // Because the inserted point now carries LastPoint,
                                            // the output loop closes the ring on it, and the
                                            // held-back copy of the first point follows it.
                                            point.pntStatus = kiCommonType.geomPointStatus.New | kiCommonType.geomPointStatus.LastPoint;
                                            PNT.Insert(j + 1, point);
                                        }
                                    }
                                }
                            }
                            else //Если нет точек ДО и ПОСЛЕ, то вставка после первой устойчивой
                            {
                                // With no present owner point at all, the deleted point goes to
                                // index 1, right after this object's first point. List.Insert(1,
                                // …) throws on an empty list, so PNT must hold at least one point
                                // here.
                                PNT.Insert(1, point);
                            }
                        }
                    }
                }
            }

            Boolean firstpoint = true;
            System.Xml.XmlNode SpelementUnit = null;
            Boolean fsu = false;

            //Новые точки
            int firstnum = 0;
            int sunum = 0;
            foreach (aldeLia.geomPointItem pnti in PNT.ToArray())
            {
                // Only present points are counted, so firstnum is the number of non-deleted points
                // in the first ring. A ring of four present points with one merged deleted point
                // still gives firstnum = 4 for Borders.
                if (!pnti.pntIsDel) sunum++;
                if (firstpoint)
                {
                    SpelementUnit = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка");

                    // OldOrdinate, built from OldX/OldY, is written only when newcontur is false
                    // and OldNumView does not start with character 1085. That is the same test
                    // that sets PointPref "н" on the NewOrdinate, so no point gets both.
                    if (!newcontur)
                    {
                        if (pnti.OldNumView[0] != 1085)
                        {
                            System.Xml.XmlNode oldinate = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, oldinate, "X", pnti.OldY.ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, oldinate, "Y", pnti.OldX.ToString("0.00").Replace(',', '.'));
                            }
                            else
                            {
                                AddAttribute(Doc, oldinate, "X", pnti.OldX.ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, oldinate, "Y", pnti.OldY.ToString("0.00").Replace(',', '.'));
                            }
                            // The closing copy's OldOrdinate is numbered with OldNumView, while
                            // the per-point OldOrdinate below uses OldNum.
                            AddAttribute(Doc, oldinate, "NumGeopoint", pnti.OldNumView);
                            SpelementUnit.AppendChild(oldinate);
                        }
                    }


                    // NewOrdinate carries the current pntX/pntY with the same attributes that the
                    // first constructor puts on Ordinate.
                    System.Xml.XmlNode ordinate = Doc.CreateElement("NewOrdinate");

                    if (changeXY)
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    }
                    else
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    }

                    AddAttribute(Doc, ordinate, "NumGeopoint", pnti.OldNum);
                    AddAttribute(Doc, ordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                    AddAttributeIfNotEmpty(Doc, ordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                    AddAttribute(Doc, ordinate, "GeopointOpred", pnti.pntMethod);
                    AddAttributeIfNotEmpty(Doc, ordinate, "Formula", pnti.pntFormula);

                    SpelementUnit.AppendChild(ordinate);

                    firstpoint = false;
                }

                System.Xml.XmlNode spelementUnit = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, spelementUnit, "TypeUnit", "Точка");

                // Each ordinary unit applies the same OldOrdinate rule as the closing copy, with
                // changeXY swapping OldX and OldY the same way.
                if (!newcontur)
                {
                    if (pnti.OldNumView[0] != 1085)
                    {
                        System.Xml.XmlNode oldinate = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, oldinate, "X", pnti.OldY.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, oldinate, "Y", pnti.OldX.ToString("0.00").Replace(',', '.'));
                        }
                        else
                        {
                            AddAttribute(Doc, oldinate, "X", pnti.OldX.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, oldinate, "Y", pnti.OldY.ToString("0.00").Replace(',', '.'));
                        }
                        AddAttribute(Doc, oldinate, "NumGeopoint", pnti.OldNum);
                        spelementUnit.AppendChild(oldinate);
                    }
                }


                System.Xml.XmlNode newordinate = Doc.CreateElement("NewOrdinate");

                if (changeXY)
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                }
                else
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                }

                AddAttribute(Doc, newordinate, "NumGeopoint", pnti.OldNum);
                AddAttribute(Doc, newordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                AddAttributeIfNotEmpty(Doc, newordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                AddAttribute(Doc, newordinate, "GeopointOpred", pnti.pntMethod);
                AddAttributeIfNotEmpty(Doc, newordinate, "Formula", pnti.pntFormula);

                // A merged deleted point keeps only its OldOrdinate. If newcontur is set or its
                // OldNumView starts with 1085, its unit has no ordinate child at all.
                if (!pnti.pntIsDel) spelementUnit.AppendChild(newordinate);

                if (fsu) Spatial.AppendChild(spelementUnit);
                else Spatial.PrependChild(spelementUnit);

                // Ring splitting, reversal of the first ring and attachment on LastPoint follow
                // the first constructor. A merged deleted point flagged New | LastPoint closes its
                // ring here.
                if ((pnti.pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                {
                    if (firstnum == 0) firstnum = sunum;
                    if (SpelementUnit != null)
                    {
                        if (fsu) Spatial.AppendChild(SpelementUnit);
                        else Spatial.PrependChild(SpelementUnit);
                    }

                    Node.AppendChild(Spatial);
                    Spatial = Doc.CreateElement("SpatialElement");
                    firstpoint = true;
                    fsu = true;
                }
            }

            //Границы точек
            System.Xml.XmlNode Borders = Doc.CreateElement("Borders");

            // Borders are numbered as in the first constructor, using the firstnum that counted
            // only present points.
            kiCommonType.geomSegmentItem[] Segment;
            if (obj != null)
            {
                Segment = kiCommonType.geomSegmentItem.GetObjectSegments(obj.Id, true);
            }
            else
            {
                Segment = kiCommonType.geomSegmentItem.GetObjectPartSegments(part.Id, true);
            }

            int point1 = 1;
            int spatial = 1;
            Boolean spatialIsBegin = true;
            foreach (kiCommonType.geomSegmentItem geomsegment in Segment)
            {
                System.Xml.XmlNode border = Doc.CreateElement("Border");

                if (spatialIsBegin)
                {
                    AddAttribute(Doc, border, "Point1", (firstnum - point1 + 1).ToString());
                    if (point1 == 1) AddAttribute(Doc, border, "Point2", (1).ToString());
                    else AddAttribute(Doc, border, "Point2", (firstnum - point1 + 2).ToString());
                }
                else
                {
                    AddAttribute(Doc, border, "Point1", point1.ToString());
                    if ((geomsegment.BegStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                        AddAttribute(Doc, border, "Point2", 1.ToString());
                    else AddAttribute(Doc, border, "Point2", (point1 + 1).ToString());
                }
                AddAttribute(Doc, border, "Spatial", spatial.ToString());
                System.Xml.XmlNode edge = Doc.CreateElement("Edge");
                System.Xml.XmlNode length = Doc.CreateElement("Length");
                length.InnerText = geomsegment.segHzProlozh.ToString("0.00").Replace(',', '.');
                System.Xml.XmlNode definiton = Doc.CreateElement("Definition");
                definiton.InnerText = PB(geomsegment.segDescr);

                edge.AppendChild(length);
                if (geomsegment.segDescr != string.Empty) edge.AppendChild(definiton);

                border.AppendChild(edge);
                if (spatialIsBegin) Borders.PrependChild(border);
                else Borders.AppendChild(border);


                // point1 advances for every segment and drives both the mirrored first-ring
                // numbers and the forward numbers of later rings.
                point1++;

                if ((geomsegment.BegStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                {
                    spatial++;
                    point1 = 1;
                    spatialIsBegin = false;
                }
            }

            if (border)
                Node.AppendChild(Borders);
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Returns "-" for null or empty text and the value unchanged otherwise. For example,
        /// PB("") is "-" and PB("fence") is "fence". Every Borders loop uses it for the Definition
        /// text.
        /// </summary>
        public string PB(string value)
        {
            if (value == null) return "-";
            else if (value == string.Empty) return "-";
            else return value;
        }


        //Пространственный элемент для объекта - для межевых планов
        public eEntity_Spatial6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.geomContourItem co, string GUID, Boolean changeXY, Boolean border, Boolean newcontur, kiCommonType.ALLObjectInfoItem obj)
        {
            // Takes points and segments from a contour object instead of loading them by id. The
            // owner's deleted points are merged only when newcontur is false. obj is dereferenced
            // for CsCode and Name before any null check, so it must be non-null.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // The zone code and system name always come from obj here; the contour's own zone
            // fields are not consulted in this constructor.
            AddAttribute(Doc, Node, "CsCode", obj.oksKeyCodeZON);
            AddAttribute(Doc, Node, "Name", obj.zuSystemCoord);

            System.Xml.XmlNode Spatial = Doc.CreateElement("SpatialElement");

            //Существующие точки
            System.Collections.Generic.List<aldeLia.geomPointItem> PNT = new System.Collections.Generic.List<aldeLia.geomPointItem>();
            //Существующие линии
            System.Collections.Generic.List<kiCommonType.geomSegmentItem> LINE = new System.Collections.Generic.List<kiCommonType.geomSegmentItem>();


            // The contour's points are collected into a separate list, so inserting owner points
            // never changes co.Points. The point objects are shared, though, and have pntIsDel
            // cleared on them.
            foreach (aldeLia.geomPointItem pnti in co.Points)
            {
                pnti.pntIsDel = false;
                PNT.Add(pnti);
            }


            // Segments are copied unchanged and drive Borders in their given order.
            foreach (kiCommonType.geomSegmentItem line in co.Segments)
                LINE.Add(line);

            //Заполняем существующие точки
            kiCommonType.ALLObjectInfoItem OwnerObject = null;
            if (obj != null)
            {
                // The owner is found through obj's FileParent by the vellenixl number; a null
                // result skips the merge.
                OwnerObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true) as kiCommonType.ALLObjectInfoItem;
            }


            //Если есть родительский объект (точки берём из него)
            if ((OwnerObject != null) & (!newcontur))
            {
                System.Collections.Generic.List<aldeLia.geomPointItem> existsgeompoints = new System.Collections.Generic.List<aldeLia.geomPointItem>();
                // The merge condition uses the non-short-circuit &. Both operands are plain reads,
                // so it behaves like &&. For a new contour, merging is skipped and no OldOrdinate
                // is written either.
                aldeLia.geomPointItem[] points = aldeLia.geomPointItem.GetObjectPoints(OwnerObject.Id, true);
                if (points.Length > 0)
                {
                    for (int i = 0; i < points.Length; i++)
                    {
                        aldeLia.geomPointItem point = points[i];
                        aldeLia.geomPointItem linkedpoint = null;
                        // As in the second constructor, every owner point is reset to New before
                        // its deleted flag is checked.
                        point.pntStatus = kiCommonType.geomPointStatus.New;
                        if (point.pntIsDel)
                        {
                            //Ищем обычную точку ДО нашей
                            for (int j = 0; j < i; j++) { if (!points[j].pntIsDel) linkedpoint = points[j]; }
                            //Если нет, то ищем обычную ПОСЛЕ
                            if (linkedpoint == null) { for (int j = i; j < points.Length; j++) { if (!points[j].pntIsDel) linkedpoint = points[j]; } }

                            //Если есть любая обычная рядом, то добавляем после неё
                            if (linkedpoint != null)
                            {
                                // PntCount is taken once, so only the first PntCount positions are
                                // compared. After an insert, entries shifted past that bound are
                                // not checked. This constructor has no fallback insert, so a
                                // deleted owner point with no present owner point is not merged.
                                int PntCount = PNT.Count;
                                for (int j = 0; j < PntCount; j++)
                                {
                                    if (PNT[j].pntUtPointId == linkedpoint.Id || PNT[j].EqualsXY(linkedpoint))
                                    {
                                        if (!((PNT[j].pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint))
                                        {
                                            PNT.Insert(j + 1, point);
                                        }
                                        else
                                        {
                                            if (!((PNT[j].pntStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New))
                                                PNT[j].pntStatus = kiCommonType.geomPointStatus.Exist;
                                            else
                                                PNT[j].pntStatus = kiCommonType.geomPointStatus.New;
                                            point.pntStatus = kiCommonType.geomPointStatus.New | kiCommonType.geomPointStatus.LastPoint;
                                            PNT.Insert(j + 1, point);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Начинаем формирование новых точек
            Boolean firstpoint = true;
            System.Xml.XmlNode SpelementUnit = null;
            Boolean fsu = false;

            //Новые точки
            int firstnum = 0;
            int sunum = 0;
            // PNT is not changed inside this loop, so it is enumerated directly rather than
            // through a snapshot.
            foreach (aldeLia.geomPointItem pnti in PNT)
            {
                // Here every point is counted, deleted ones included. A merged deleted point in
                // the first ring therefore raises firstnum, and with it the mirrored Border
                // numbers.
                sunum++;
                if (firstpoint)
                {
                    SpelementUnit = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка");

                    // The closing copy gets an OldOrdinate under the same newcontur and OldNumView
                    // test as the ordinary units.
                    if (!newcontur)
                    {
                        if (pnti.OldNumView[0] != 1085)
                        {
                            System.Xml.XmlNode oldinate = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, oldinate, "X", pnti.OldY.ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, oldinate, "Y", pnti.OldX.ToString("0.00").Replace(',', '.'));
                            }
                            else
                            {
                                AddAttribute(Doc, oldinate, "X", pnti.OldX.ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, oldinate, "Y", pnti.OldY.ToString("0.00").Replace(',', '.'));
                            }
                            // Unlike the second constructor, the closing copy's OldOrdinate is
                            // numbered with OldNum, the same as the per-point one.
                            AddAttribute(Doc, oldinate, "NumGeopoint", pnti.OldNum);
                            SpelementUnit.AppendChild(oldinate);
                        }
                    }


                    System.Xml.XmlNode ordinate = Doc.CreateElement("NewOrdinate");

                    if (changeXY)
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    }
                    else
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    }

                    AddAttribute(Doc, ordinate, "NumGeopoint", pnti.OldNum);
                    AddAttribute(Doc, ordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                    AddAttributeIfNotEmpty(Doc, ordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                    AddAttribute(Doc, ordinate, "GeopointOpred", pnti.pntMethod);
                    AddAttributeIfNotEmpty(Doc, ordinate, "Formula", pnti.pntFormula);

                    SpelementUnit.AppendChild(ordinate);

                    firstpoint = false;
                }

                System.Xml.XmlNode spelementUnit = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, spelementUnit, "TypeUnit", "Точка");

                // Ordinary units repeat the same OldOrdinate rule before the NewOrdinate is added.
                if (!newcontur)
                {
                    if (pnti.OldNumView[0] != 1085)
                    {
                        System.Xml.XmlNode oldinate = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, oldinate, "X", pnti.OldY.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, oldinate, "Y", pnti.OldX.ToString("0.00").Replace(',', '.'));
                        }
                        else
                        {
                            AddAttribute(Doc, oldinate, "X", pnti.OldX.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, oldinate, "Y", pnti.OldY.ToString("0.00").Replace(',', '.'));
                        }
                        AddAttribute(Doc, oldinate, "NumGeopoint", pnti.OldNum);
                        spelementUnit.AppendChild(oldinate);
                    }
                }


                System.Xml.XmlNode newordinate = Doc.CreateElement("NewOrdinate");

                if (changeXY)
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                }
                else
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                }

                AddAttribute(Doc, newordinate, "NumGeopoint", pnti.OldNum);
                AddAttribute(Doc, newordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                AddAttributeIfNotEmpty(Doc, newordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                AddAttribute(Doc, newordinate, "GeopointOpred", pnti.pntMethod);
                AddAttributeIfNotEmpty(Doc, newordinate, "Formula", pnti.pntFormula);

                // Merged deleted points again keep only their OldOrdinate.
                if (!pnti.pntIsDel) spelementUnit.AppendChild(newordinate);

                if (fsu) Spatial.AppendChild(spelementUnit);
                else Spatial.PrependChild(spelementUnit);

                // A merged point carrying New | LastPoint ends the ring, and the held-back
                // first-point copy is written after it.
                if ((pnti.pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                {
                    if (firstnum == 0) firstnum = sunum;
                    if (SpelementUnit != null)
                    {
                        if (fsu) Spatial.AppendChild(SpelementUnit);
                        else Spatial.PrependChild(SpelementUnit);
                    }

                    Node.AppendChild(Spatial);
                    Spatial = Doc.CreateElement("SpatialElement");
                    firstpoint = true;
                    fsu = true;
                }
            }

            //Границы точек
            System.Xml.XmlNode Borders = Doc.CreateElement("Borders");
            int point1 = 1;
            int spatial = 1;
            Boolean spatialIsBegin = true;
            // Borders come from the contour's own segments, numbered as in the first constructor.
            foreach (kiCommonType.geomSegmentItem geomsegment in LINE)
            {
                System.Xml.XmlNode border = Doc.CreateElement("Border");

                if (spatialIsBegin)
                {
                    AddAttribute(Doc, border, "Point1", (firstnum - point1 + 1).ToString());
                    if (point1 == 1) AddAttribute(Doc, border, "Point2", (1).ToString());
                    else AddAttribute(Doc, border, "Point2", (firstnum - point1 + 2).ToString());
                }
                else
                {
                    AddAttribute(Doc, border, "Point1", point1.ToString());
                    if ((geomsegment.BegStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                        AddAttribute(Doc, border, "Point2", 1.ToString());
                    else AddAttribute(Doc, border, "Point2", (point1 + 1).ToString());
                }
                AddAttribute(Doc, border, "Spatial", spatial.ToString());
                System.Xml.XmlNode edge = Doc.CreateElement("Edge");
                System.Xml.XmlNode length = Doc.CreateElement("Length");
                length.InnerText = geomsegment.segHzProlozh.ToString("0.00").Replace(',', '.');
                System.Xml.XmlNode definiton = Doc.CreateElement("Definition");
                definiton.InnerText = PB(geomsegment.segDescr);

                edge.AppendChild(length);
                if (geomsegment.segDescr != string.Empty) edge.AppendChild(definiton);

                border.AppendChild(edge);
                if (spatialIsBegin) Borders.PrependChild(border);
                else Borders.AppendChild(border);


                point1++;

                if ((geomsegment.BegStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                {
                    spatial++;
                    point1 = 1;
                    spatialIsBegin = false;
                }
            }

            if (border)
                Node.AppendChild(Borders);
            Parent.AppendChild(Node);
        }

        //Пространственный элемент для объекта - для межевых планов
        public eEntity_Spatial6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.geomContourItem co, string GUID, Boolean changeXY, Boolean border, Boolean newcontur,
            kiCommonType.ALLObjectInfoItem obj, Boolean onlyord)
        {
            // Uses the same contour input and owner merge as the previous constructor, but writes
            // every point as a plain Ordinate with no old coordinates. A merged deleted point
            // therefore yields a SpelementUnit with only its TypeUnit attribute. obj must be
            // non-null because it is read before any check.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            AddAttribute(Doc, Node, "CsCode", obj.oksKeyCodeZON);
            AddAttribute(Doc, Node, "Name", obj.zuSystemCoord);

            System.Xml.XmlNode Spatial = Doc.CreateElement("SpatialElement");

            //Существующие точки
            System.Collections.Generic.List<aldeLia.geomPointItem> PNT = new System.Collections.Generic.List<aldeLia.geomPointItem>();
            //Существующие линии
            System.Collections.Generic.List<kiCommonType.geomSegmentItem> LINE = new System.Collections.Generic.List<kiCommonType.geomSegmentItem>();

            // Contour points are gathered into a private list with pntIsDel cleared, as in the
            // previous constructor.
            foreach (aldeLia.geomPointItem pnti in co.Points)
            {
                pnti.pntIsDel = false;
                PNT.Add(pnti);
            }


            foreach (kiCommonType.geomSegmentItem line in co.Segments)
                LINE.Add(line);

            //Заполняем существующие точки
            kiCommonType.ALLObjectInfoItem OwnerObject = null;
            if (obj != null)
            {
                OwnerObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true) as kiCommonType.ALLObjectInfoItem;
            }


            //Если есть родительский объект (точки берём из него)
            if ((OwnerObject != null) & (!newcontur))
            {
                System.Collections.Generic.List<aldeLia.geomPointItem> existsgeompoints = new System.Collections.Generic.List<aldeLia.geomPointItem>();
                // Owner points are fetched only when an owner exists and newcontur is false.
                aldeLia.geomPointItem[] points = aldeLia.geomPointItem.GetObjectPoints(OwnerObject.Id, true);
                if (points.Length > 0)
                {
                    for (int i = 0; i < points.Length; i++)
                    {
                        aldeLia.geomPointItem point = points[i];
                        aldeLia.geomPointItem linkedpoint = null;
                        point.pntStatus = kiCommonType.geomPointStatus.New;
                        if (point.pntIsDel)
                        {
                            //Ищем обычную точку ДО нашей
                            for (int j = 0; j < i; j++) { if (!points[j].pntIsDel) linkedpoint = points[j]; }
                            //Если нет, то ищем обычную ПОСЛЕ
                            if (linkedpoint == null) { for (int j = i; j < points.Length; j++) { if (!points[j].pntIsDel) linkedpoint = points[j]; } }

                            //Если есть любая обычная рядом, то добавляем после неё
                            if (linkedpoint != null)
                            {
                                // Unlike the previous constructor, PNT.Count is reread on every
                                // pass, so entries inserted during the scan are compared as well.
                                for (int j = 0; j < PNT.Count; j++)
                                {
                                    if (PNT[j].pntUtPointId == linkedpoint.Id || PNT[j].EqualsXY(linkedpoint))
                                    {
                                        if (!((PNT[j].pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint))
                                        {
                                            PNT.Insert(j + 1, point);
                                        }
                                        else
                                        {
                                            if (!((PNT[j].pntStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New))
                                                PNT[j].pntStatus = kiCommonType.geomPointStatus.Exist;
                                            else
                                                PNT[j].pntStatus = kiCommonType.geomPointStatus.New;
                                            point.pntStatus = kiCommonType.geomPointStatus.New | kiCommonType.geomPointStatus.LastPoint;
                                            PNT.Insert(j + 1, point);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Начинаем формирование новых точек
            Boolean firstpoint = true;
            System.Xml.XmlNode SpelementUnit = null;
            Boolean fsu = false;

            //Новые точки
            int firstnum = 0;
            int sunum = 0;
            foreach (aldeLia.geomPointItem pnti in PNT)
            {
                // Every point is counted toward firstnum, merged deleted ones included.
                sunum++;
                if (firstpoint)
                {
                    SpelementUnit = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка");

                    // The closing copy is a plain Ordinate; neither it nor the ordinary units
                    // receive an OldOrdinate.
                    System.Xml.XmlNode ordinate = Doc.CreateElement("Ordinate");

                    if (changeXY)
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    }
                    else
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    }

                    AddAttribute(Doc, ordinate, "NumGeopoint", pnti.OldNum);
                    AddAttribute(Doc, ordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                    AddAttributeIfNotEmpty(Doc, ordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                    AddAttribute(Doc, ordinate, "GeopointOpred", pnti.pntMethod);
                    AddAttributeIfNotEmpty(Doc, ordinate, "Formula", pnti.pntFormula);

                    SpelementUnit.AppendChild(ordinate);

                    firstpoint = false;
                }

                System.Xml.XmlNode spelementUnit = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, spelementUnit, "TypeUnit", "Точка");


                // The per-point element is Ordinate as well, carrying current coordinates only.
                System.Xml.XmlNode newordinate = Doc.CreateElement("Ordinate");

                if (changeXY)
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                }
                else
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                }

                AddAttribute(Doc, newordinate, "NumGeopoint", pnti.OldNum);
                AddAttribute(Doc, newordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                AddAttributeIfNotEmpty(Doc, newordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                AddAttribute(Doc, newordinate, "GeopointOpred", pnti.pntMethod);
                AddAttributeIfNotEmpty(Doc, newordinate, "Formula", pnti.pntFormula);

                // The Ordinate is attached only for present points, so a merged deleted point
                // leaves an empty unit.
                if (!pnti.pntIsDel) spelementUnit.AppendChild(newordinate);

                if (fsu) Spatial.AppendChild(spelementUnit);
                else Spatial.PrependChild(spelementUnit);

                // Rings end only on the LastPoint bit here; trailing unflagged points are not
                // attached.
                if ((pnti.pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                {
                    if (firstnum == 0) firstnum = sunum;
                    if (SpelementUnit != null)
                    {
                        if (fsu) Spatial.AppendChild(SpelementUnit);
                        else Spatial.PrependChild(SpelementUnit);
                    }

                    Node.AppendChild(Spatial);
                    Spatial = Doc.CreateElement("SpatialElement");
                    firstpoint = true;
                    fsu = true;
                }
            }

            //Границы точек
            System.Xml.XmlNode Borders = Doc.CreateElement("Borders");
            int point1 = 1;
            int spatial = 1;
            Boolean spatialIsBegin = true;
            // Borders use the contour's segments and the firstnum counted above.
            foreach (kiCommonType.geomSegmentItem geomsegment in LINE)
            {
                System.Xml.XmlNode border = Doc.CreateElement("Border");

                if (spatialIsBegin)
                {
                    AddAttribute(Doc, border, "Point1", (firstnum - point1 + 1).ToString());
                    if (point1 == 1) AddAttribute(Doc, border, "Point2", (1).ToString());
                    else AddAttribute(Doc, border, "Point2", (firstnum - point1 + 2).ToString());
                }
                else
                {
                    AddAttribute(Doc, border, "Point1", point1.ToString());
                    if ((geomsegment.BegStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                        AddAttribute(Doc, border, "Point2", 1.ToString());
                    else AddAttribute(Doc, border, "Point2", (point1 + 1).ToString());
                }
                AddAttribute(Doc, border, "Spatial", spatial.ToString());
                System.Xml.XmlNode edge = Doc.CreateElement("Edge");
                System.Xml.XmlNode length = Doc.CreateElement("Length");
                length.InnerText = geomsegment.segHzProlozh.ToString("0.00").Replace(',', '.');
                System.Xml.XmlNode definiton = Doc.CreateElement("Definition");
                definiton.InnerText = PB(geomsegment.segDescr);

                edge.AppendChild(length);
                if (geomsegment.segDescr != string.Empty) edge.AppendChild(definiton);

                border.AppendChild(edge);
                if (spatialIsBegin) Borders.PrependChild(border);
                else Borders.AppendChild(border);


                point1++;

                if ((geomsegment.BegStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                {
                    spatial++;
                    point1 = 1;
                    spatialIsBegin = false;
                }
            }

            if (border)
                Node.AppendChild(Borders);
            Parent.AppendChild(Node);
        }

        //Пространственный элемент для объекта - КПТ
        public eEntity_Spatial6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.geomContourItem co, string GUID, Boolean changeXY, Boolean border, Boolean newcontur,
            kiCommonType.ALLObjectInfoItem obj, Boolean onlyord, Boolean oks)
        {
            // Writes a contour for KPT output. Units are numbered with SuNmb, circles are marked
            // with TypeUnit "Окружность" and a radius, and every SpatialElement carries an
            // Underground code. No Borders block is written, whatever border is.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // The zone code and system name come from the contour when they differ from the empty
            // string and fall back to obj otherwise. A null contour value is not equal to the
            // empty string, so it would be passed on as is.
            AddAttribute(Doc, Node, "CsCode", co.cnNumZone != string.Empty ? co.cnNumZone : obj.oksKeyCodeZON);
            AddAttribute(Doc, Node, "Name", co.cnSystemCoordinat != string.Empty ? co.cnSystemCoordinat : obj.zuSystemCoord);

            System.Xml.XmlNode Spatial = Doc.CreateElement("SpatialElement");
            // Underground is "1" for contour type Границы, "2" for Part_Границы and "0" for any
            // other type. The same code is set again on each fresh SpatialElement.
            string typeun = "0";
            if (co.cnTypeContour == kiCommonType.geomContourType.Границы) typeun = "1";
            if (co.cnTypeContour == kiCommonType.geomContourType.Part_Границы) typeun = "2";
            // The attribute is set on the first SpatialElement here; later ones get it when they
            // are created at each ring end.
            AddAttribute(Doc, Spatial, "Underground", typeun);
            //Существующие точки
            System.Collections.Generic.List<aldeLia.geomPointItem> PNT = new System.Collections.Generic.List<aldeLia.geomPointItem>();
            //Существующие линии
            System.Collections.Generic.List<kiCommonType.geomSegmentItem> LINE = new System.Collections.Generic.List<kiCommonType.geomSegmentItem>();

            foreach (aldeLia.geomPointItem pnti in co.Points)
            {
                pnti.pntIsDel = false;
                PNT.Add(pnti);
            }


            foreach (kiCommonType.geomSegmentItem line in co.Segments)
                LINE.Add(line);

            //Заполняем существующие точки
            kiCommonType.ALLObjectInfoItem OwnerObject = null;
            if (obj != null)
            {
                OwnerObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true) as kiCommonType.ALLObjectInfoItem;
            }


            //Если есть родительский объект (точки берём из него)
            if ((OwnerObject != null) & (!newcontur))
            {
                System.Collections.Generic.List<aldeLia.geomPointItem> existsgeompoints = new System.Collections.Generic.List<aldeLia.geomPointItem>();
                // The owner merge matches the previous constructor: deleted points are inserted
                // after matching entries and take over LastPoint when needed.
                aldeLia.geomPointItem[] points = aldeLia.geomPointItem.GetObjectPoints(OwnerObject.Id, true);
                if (points.Length > 0)
                {
                    for (int i = 0; i < points.Length; i++)
                    {
                        aldeLia.geomPointItem point = points[i];
                        aldeLia.geomPointItem linkedpoint = null;
                        point.pntStatus = kiCommonType.geomPointStatus.New;
                        if (point.pntIsDel)
                        {
                            //Ищем обычную точку ДО нашей
                            for (int j = 0; j < i; j++) { if (!points[j].pntIsDel) linkedpoint = points[j]; }
                            //Если нет, то ищем обычную ПОСЛЕ
                            if (linkedpoint == null) { for (int j = i; j < points.Length; j++) { if (!points[j].pntIsDel) linkedpoint = points[j]; } }

                            //Если есть любая обычная рядом, то добавляем после неё
                            if (linkedpoint != null)
                            {
                                for (int j = 0; j < PNT.Count; j++)
                                {
                                    if (PNT[j].pntUtPointId == linkedpoint.Id || PNT[j].EqualsXY(linkedpoint))
                                    {
                                        if (!((PNT[j].pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint))
                                        {
                                            PNT.Insert(j + 1, point);
                                        }
                                        else
                                        {
                                            if (!((PNT[j].pntStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New))
                                                PNT[j].pntStatus = kiCommonType.geomPointStatus.Exist;
                                            else
                                                PNT[j].pntStatus = kiCommonType.geomPointStatus.New;
                                            point.pntStatus = kiCommonType.geomPointStatus.New | kiCommonType.geomPointStatus.LastPoint;
                                            PNT.Insert(j + 1, point);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Начинаем формирование новых точек
            Boolean firstpoint = true;
            System.Xml.XmlNode SpelementUnit = null;
            Boolean fsu = false;
            int firstnum = 0;
            int sunum = 0;
            // spunit counts every unit and is never reset between rings, so SuNmb runs on across
            // the whole contour. For example, it runs 1–4 in the first ring and 5–7 in the second.
            int spunit = 0;
            foreach (aldeLia.geomPointItem pnti in PNT)
            {
                sunum++;
                spunit++;
                // The first point of each ring again starts a held-back unit, which is written
                // only for one contour kind below.
                if (firstpoint)
                {
                    SpelementUnit = Doc.CreateElement("SpelementUnit");

                    // Every unit of a circle contour is typed "Окружность"; any other contour kind
                    // gives "Точка".
                    if (co.cnVidContour == kiCommonType.geomContourVid.Окружность)
                    {
                        AddAttribute(Doc, SpelementUnit, "TypeUnit", "Окружность");
                    }
                    else AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка");

                    // The held-back copy takes the SuNmb of the ring's first point, so in a ring
                    // starting at number 5 the closing unit is also numbered 5.
                    AddAttribute(Doc, SpelementUnit, "SuNmb", spunit.ToString());

                    System.Xml.XmlNode ordinate = Doc.CreateElement("NewOrdinate");

                    if (changeXY)
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    }
                    else
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    }

                    AddAttribute(Doc, ordinate, "NumGeopoint", pnti.OldNum);
                    AddAttribute(Doc, ordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                    AddAttributeIfNotEmpty(Doc, ordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                    AddAttribute(Doc, ordinate, "GeopointOpred", pnti.pntMethod);
                    AddAttributeIfNotEmpty(Doc, ordinate, "Formula", pnti.pntFormula);
                    if (co.cnVidContour == kiCommonType.geomContourVid.Окружность)
                    {
                        // R is added only for circles, from pntRadius, formatted with two decimals
                        // and a dot.
                        AddAttributeIfNotEmpty(Doc, ordinate, "R", pnti.pntRadius.ToString("0.00").Replace(',', '.'));
                    }
                    SpelementUnit.AppendChild(ordinate);

                    firstpoint = false;
                }

                System.Xml.XmlNode spelementUnit = Doc.CreateElement("SpelementUnit");
                if (co.cnVidContour == kiCommonType.geomContourVid.Окружность)
                {
                    AddAttribute(Doc, spelementUnit, "TypeUnit", "Окружность");
                }
                else AddAttribute(Doc, spelementUnit, "TypeUnit", "Точка");

                // Ordinary units carry the same SuNmb counter value as their point's position in
                // the whole list.
                AddAttribute(Doc, spelementUnit, "SuNmb", spunit.ToString());

                System.Xml.XmlNode newordinate = Doc.CreateElement("NewOrdinate");

                if (changeXY)
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                }
                else
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                }

                AddAttribute(Doc, newordinate, "NumGeopoint", pnti.OldNum);
                AddAttribute(Doc, newordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                AddAttributeIfNotEmpty(Doc, newordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                AddAttribute(Doc, newordinate, "GeopointOpred", pnti.pntMethod);
                AddAttributeIfNotEmpty(Doc, newordinate, "Formula", pnti.pntFormula);

                if (co.cnVidContour == kiCommonType.geomContourVid.Окружность)
                {
                    AddAttributeIfNotEmpty(Doc, newordinate, "R", pnti.pntRadius.ToString("0.00").Replace(',', '.'));
                }
                // Merged deleted points get a unit with TypeUnit and SuNmb but no NewOrdinate.
                if (!pnti.pntIsDel) spelementUnit.AppendChild(newordinate);

                if (fsu) Spatial.AppendChild(spelementUnit);
                else Spatial.PrependChild(spelementUnit);

                // A ring also ends at the element equal to PNT.Last(), even without the LastPoint
                // bit. That keeps points after the last flagged one from being lost. The loop runs
                // only when PNT has elements, so Last() has one to return.
                if (((pnti.pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint) || (pnti == PNT.Last()))
                {
                    if (firstnum == 0) firstnum = sunum;
                    // The held-back copy of the first point is written only when cnVidContour
                    // equals enum value 1. For any other contour kind, the ring is written without
                    // a repeated first point.
                    if (SpelementUnit != null && co.cnVidContour == (kiCommonType.geomContourVid)1)
                    {
                        if (fsu) Spatial.AppendChild(SpelementUnit);
                        else Spatial.PrependChild(SpelementUnit);
                    }

                    // Each closed ring is attached at once. The fresh SpatialElement created after
                    // the final ring is never attached.
                    Node.AppendChild(Spatial);
                    Spatial = Doc.CreateElement("SpatialElement");
                    // Each new SpatialElement repeats the Underground code so every ring carries
                    // it.
                    AddAttribute(Doc, Spatial, "Underground", typeun);
                    firstpoint = true;
                    fsu = true;
                }
            }

            // No Borders are built here, so Node holds only the SpatialElement rings.
            Parent.AppendChild(Node);
        }

        //Пространственный элемент для участка - КПТ
        public eEntity_Spatial6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.geomContourItem co, kiCommonType.ALLObjectInfoItem obj, kiCommonType.ALLObjPartInfoItem part, string GUID,
            Boolean changeXY, Boolean border, Boolean newcontur)
        {
            // Combines the KPT output of the previous constructor (Underground, SuNmb, circle
            // units) with the owner merge and Borders of the id-based constructors. Points and
            // segments are loaded for obj or part, not taken from co, which supplies only the
            // zone, system name, contour type and contour kind.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // obj is read here when the contour's zone or system name is the empty string. With
            // obj null, co must supply both.
            AddAttribute(Doc, Node, "CsCode", co.cnNumZone != string.Empty ? co.cnNumZone : obj.oksKeyCodeZON);
            AddAttribute(Doc, Node, "Name", co.cnSystemCoordinat != string.Empty ? co.cnSystemCoordinat : obj.zuSystemCoord);

            System.Xml.XmlNode Spatial = Doc.CreateElement("SpatialElement");

            string typeun = "0";
            if (co.cnTypeContour == kiCommonType.geomContourType.Границы) typeun = "1";
            if (co.cnTypeContour == kiCommonType.geomContourType.Part_Границы) typeun = "2";
            AddAttribute(Doc, Spatial, "Underground", typeun);


            // The object's points take precedence; part is used only when obj is null.
            aldeLia.geomPointItem[] pnt;
            if (obj != null)
            {
                pnt = aldeLia.geomPointItem.GetObjectPoints(obj.Id, true);
            }
            else
            {
                pnt = aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
            }

            //Существующие точки
            System.Collections.Generic.List<aldeLia.geomPointItem> PNT = new System.Collections.Generic.List<aldeLia.geomPointItem>();
            // Clearing pntIsDel makes every loaded point count as present in sunum and attach its
            // NewOrdinate.
            foreach (aldeLia.geomPointItem pnti in pnt)
            {
                pnti.pntIsDel = false;
                PNT.Add(pnti);
            }

            //Заполняем существующие точки
            kiCommonType.ALLObjectInfoItem OwnerObject = null;
            if (obj != null)
                OwnerObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true) as kiCommonType.ALLObjectInfoItem;

            //Если есть родительский объект (точки берём из него)
            if (OwnerObject != null)
            {
                System.Collections.Generic.List<aldeLia.geomPointItem> existsgeompoints = new System.Collections.Generic.List<aldeLia.geomPointItem>();
                // The owner is fetched by obj's vellenixl number, so a part given without obj
                // never merges deleted points.
                aldeLia.geomPointItem[] points = aldeLia.geomPointItem.GetObjectPoints(OwnerObject.Id, true);
                if (points.Length > 0)
                {
                    for (int i = 0; i < points.Length; i++)
                    {
                        aldeLia.geomPointItem point = points[i];
                        aldeLia.geomPointItem linkedpoint = null;
                        // As in the second constructor, every owner point becomes New first.
                        // Deleted ones with no present owner point fall back to index 1 below.
                        point.pntStatus = kiCommonType.geomPointStatus.New;
                        if (point.pntIsDel)
                        {
                            //Ищем обычную точку ДО нашей
                            for (int j = 0; j < i; j++) { if (!points[j].pntIsDel) linkedpoint = points[j]; }
                            //Если нет, то ищем обычную ПОСЛЕ
                            if (linkedpoint == null) { for (int j = i; j < points.Length; j++) { if (!points[j].pntIsDel) linkedpoint = points[j]; } }

                            //Если есть любая обычная рядом, то добавляем после неё
                            if (linkedpoint != null)
                            {
                                for (int j = 0; j < PNT.Count; j++)
                                {
                                    if (PNT[j].pntUtPointId == linkedpoint.Id || PNT[j].EqualsXY(linkedpoint))
                                    {
                                        if (!((PNT[j].pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint))
                                        {
                                            PNT.Insert(j + 1, point);
                                        }
                                        else
                                        {
                                            if (!((PNT[j].pntStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New))
                                                PNT[j].pntStatus = kiCommonType.geomPointStatus.Exist;
                                            else
                                                PNT[j].pntStatus = kiCommonType.geomPointStatus.New;
                                            point.pntStatus = kiCommonType.geomPointStatus.New | kiCommonType.geomPointStatus.LastPoint;
                                            PNT.Insert(j + 1, point);
                                        }
                                    }
                                }
                            }
                            else //Если нет точек ДО и ПОСЛЕ, то вставка после первой устойчивой
                            {
                                // This fallback needs PNT to hold at least one point; on an empty
                                // list Insert(1, …) throws.
                                PNT.Insert(1, point);
                            }
                        }
                    }
                }
            }

            Boolean firstpoint = true;
            System.Xml.XmlNode SpelementUnit = null;
            Boolean fsu = false;

            //Новые точки
            int firstnum = 0;
            int sunum = 0;
            int spunit = 0;
            foreach (aldeLia.geomPointItem pnti in PNT.ToArray())
            {
                // sunum counts only present points and feeds firstnum for Borders, while spunit
                // counts every unit for SuNmb. With one merged deleted point in a ring of four
                // present points, sunum reaches 4 and spunit 5.
                if (!pnti.pntIsDel)
                { sunum++; }
                spunit++;
                if (firstpoint)
                {
                    SpelementUnit = Doc.CreateElement("SpelementUnit");

                    if (co.cnVidContour == kiCommonType.geomContourVid.Окружность)
                    {
                        AddAttribute(Doc, SpelementUnit, "TypeUnit", "Окружность");
                    }
                    else AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка");

                    AddAttribute(Doc, SpelementUnit, "SuNmb", spunit.ToString());

                    // OldOrdinate on the closing copy follows the newcontur and OldNumView rule
                    // and also carries R for circles.
                    if (!newcontur)
                    {
                        if (pnti.OldNumView[0] != 1085)
                        {
                            System.Xml.XmlNode oldinate = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, oldinate, "X", pnti.OldY.ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, oldinate, "Y", pnti.OldX.ToString("0.00").Replace(',', '.'));
                            }
                            else
                            {
                                AddAttribute(Doc, oldinate, "X", pnti.OldX.ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, oldinate, "Y", pnti.OldY.ToString("0.00").Replace(',', '.'));
                            }
                            // The closing copy's OldOrdinate is numbered with OldNumView, while
                            // the ordinary units use OldNum.
                            AddAttribute(Doc, oldinate, "NumGeopoint", pnti.OldNumView);

                            if (co.cnVidContour == kiCommonType.geomContourVid.Окружность)
                            {
                                AddAttributeIfNotEmpty(Doc, oldinate, "R", pnti.pntRadius.ToString("0.00").Replace(',', '.'));
                            }
                            SpelementUnit.AppendChild(oldinate);
                        }
                    }


                    System.Xml.XmlNode ordinate = Doc.CreateElement("NewOrdinate");

                    if (changeXY)
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    }
                    else
                    {
                        AddAttribute(Doc, ordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, ordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    }

                    AddAttribute(Doc, ordinate, "NumGeopoint", pnti.OldNum);
                    AddAttribute(Doc, ordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                    AddAttributeIfNotEmpty(Doc, ordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                    AddAttribute(Doc, ordinate, "GeopointOpred", pnti.pntMethod);
                    AddAttributeIfNotEmpty(Doc, ordinate, "Formula", pnti.pntFormula);

                    // R on the NewOrdinate is written only for circle contours, with two-decimal
                    // dot formatting.
                    if (co.cnVidContour == kiCommonType.geomContourVid.Окружность)
                    {
                        AddAttributeIfNotEmpty(Doc, ordinate, "R", pnti.pntRadius.ToString("0.00").Replace(',', '.'));
                    }
                    SpelementUnit.AppendChild(ordinate);

                    firstpoint = false;
                }

                System.Xml.XmlNode spelementUnit = Doc.CreateElement("SpelementUnit");
                if (co.cnVidContour == kiCommonType.geomContourVid.Окружность)
                {
                    AddAttribute(Doc, spelementUnit, "TypeUnit", "Окружность");
                }
                else AddAttribute(Doc, spelementUnit, "TypeUnit", "Точка");

                AddAttribute(Doc, spelementUnit, "SuNmb", spunit.ToString());

                if (!newcontur)
                {
                    if (pnti.OldNumView[0] != 1085)
                    {
                        System.Xml.XmlNode oldinate = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, oldinate, "X", pnti.OldY.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, oldinate, "Y", pnti.OldX.ToString("0.00").Replace(',', '.'));
                        }
                        else
                        {
                            AddAttribute(Doc, oldinate, "X", pnti.OldX.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, oldinate, "Y", pnti.OldY.ToString("0.00").Replace(',', '.'));
                        }
                        // The per-point OldOrdinate uses OldNum and adds R for circles.
                        AddAttribute(Doc, oldinate, "NumGeopoint", pnti.OldNum);
                        if (co.cnVidContour == kiCommonType.geomContourVid.Окружность)
                        {
                            AddAttributeIfNotEmpty(Doc, oldinate, "R", pnti.pntRadius.ToString("0.00").Replace(',', '.'));
                        }
                        spelementUnit.AppendChild(oldinate);
                    }
                }


                System.Xml.XmlNode newordinate = Doc.CreateElement("NewOrdinate");

                if (changeXY)
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                }
                else
                {
                    AddAttribute(Doc, newordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                }

                AddAttribute(Doc, newordinate, "NumGeopoint", pnti.OldNum);
                AddAttribute(Doc, newordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                AddAttributeIfNotEmpty(Doc, newordinate, "PointPref", pnti.OldNumView[0] == 1085 ? "н" : "");
                AddAttribute(Doc, newordinate, "GeopointOpred", pnti.pntMethod);
                AddAttributeIfNotEmpty(Doc, newordinate, "Formula", pnti.pntFormula);

                if (co.cnVidContour == kiCommonType.geomContourVid.Окружность)
                {
                    AddAttributeIfNotEmpty(Doc, newordinate, "R", pnti.pntRadius.ToString("0.00").Replace(',', '.'));
                }
                // A merged deleted point keeps only its OldOrdinate, or no ordinate if that was
                // suppressed.
                if (!pnti.pntIsDel) spelementUnit.AppendChild(newordinate);

                if (fsu) Spatial.AppendChild(spelementUnit);
                else Spatial.PrependChild(spelementUnit);

                // A ring ends on the LastPoint bit or at the final list element, as in the
                // previous constructor.
                if (((pnti.pntStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                    || (pnti == PNT.Last()))
                {
                    if (firstnum == 0) firstnum = sunum;
                    // The held-back first-point copy is added only for contour kind value 1.
                    if (SpelementUnit != null && co.cnVidContour == (kiCommonType.geomContourVid)1)
                    {
                        if (fsu) Spatial.AppendChild(SpelementUnit);
                        else Spatial.PrependChild(SpelementUnit);
                    }

                    Node.AppendChild(Spatial);
                    Spatial = Doc.CreateElement("SpatialElement");
                    AddAttribute(Doc, Spatial, "Underground", typeun);
                    firstpoint = true;
                    fsu = true;
                }

            }

            //Границы точек
            System.Xml.XmlNode Borders = Doc.CreateElement("Borders");

            // Borders come from the same object or part as the points, not from co.
            kiCommonType.geomSegmentItem[] Segment;
            if (obj != null)
            {
                Segment = kiCommonType.geomSegmentItem.GetObjectSegments(obj.Id, true);
            }
            else
            {
                Segment = kiCommonType.geomSegmentItem.GetObjectPartSegments(part.Id, true);
            }

            int point1 = 1;
            int spatial = 1;
            Boolean spatialIsBegin = true;
            foreach (kiCommonType.geomSegmentItem geomsegment in Segment)
            {
                System.Xml.XmlNode border = Doc.CreateElement("Border");

                // For the first ring, Point1/Point2 are mirrored from firstnum; with firstnum = 4
                // they run 4→1, 3→4, 2→3, 1→2 before prepending reverses their order.
                if (spatialIsBegin)
                {
                    AddAttribute(Doc, border, "Point1", (firstnum - point1 + 1).ToString());
                    if (point1 == 1) AddAttribute(Doc, border, "Point2", (1).ToString());
                    else AddAttribute(Doc, border, "Point2", (firstnum - point1 + 2).ToString());
                }
                else
                {
                    AddAttribute(Doc, border, "Point1", point1.ToString());
                    if ((geomsegment.BegStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                        AddAttribute(Doc, border, "Point2", 1.ToString());
                    else AddAttribute(Doc, border, "Point2", (point1 + 1).ToString());
                }
                AddAttribute(Doc, border, "Spatial", spatial.ToString());
                System.Xml.XmlNode edge = Doc.CreateElement("Edge");
                System.Xml.XmlNode length = Doc.CreateElement("Length");
                length.InnerText = geomsegment.segHzProlozh.ToString("0.00").Replace(',', '.');
                System.Xml.XmlNode definiton = Doc.CreateElement("Definition");
                definiton.InnerText = PB(geomsegment.segDescr);

                edge.AppendChild(length);
                if (geomsegment.segDescr != string.Empty) edge.AppendChild(definiton);

                border.AppendChild(edge);
                if (spatialIsBegin) Borders.PrependChild(border);
                else Borders.AppendChild(border);


                point1++;

                if ((geomsegment.BegStatus & kiCommonType.geomPointStatus.LastPoint) == kiCommonType.geomPointStatus.LastPoint)
                {
                    spatial++;
                    point1 = 1;
                    spatialIsBegin = false;
                }
            }

            // The Borders block is attached only when border is true.
            if (border)
                Node.AppendChild(Borders);

            // Node goes to Parent whether or not any ring was written.
            Parent.AppendChild(Node);
        }

        public eEntity_Spatial6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.geomContourItem[] conts,
            kiCommonType.geomContourItem[] oldconts, string GUID, string coordname, string CsCode, Boolean changeXY, out Boolean Ok)
        {
            // Writes a whole set of contours. With at most one contour, the rings go straight into
            // an EntitySpatial; otherwise each contour becomes an ExistContour or NewContour
            // inside Contours, and old contours missing from the new set are listed under
            // DeleteAllBorder. Ok reports whether any ring was written, and Node is attached to
            // Parent only then.
            Doc = doc;

            // Old record numbers are collected only when there are several old contours. With one
            // or none the list stays empty, so every new contour is written as NewContour.
            System.Collections.Generic.List<string> blocksoutcontour = new System.Collections.Generic.List<string>();
            if (oldconts.Length > 1)
            {
                foreach (kiCommonType.geomContourItem contouroldii in oldconts)
                {
                    blocksoutcontour.Add(contouroldii.cnNumberRecord);
                }
            }

            // New record numbers are collected only when there are several new contours. They
            // decide below which old contours count as deleted, and the deleted check runs only in
            // that multi-contour case.
            System.Collections.Generic.List<string> blocksguidinnergeompoints =
                new System.Collections.Generic.List<string>();
            if (conts.Length > 1)
            {
                foreach (kiCommonType.geomContourItem contouroldii in conts)
                {
                    blocksguidinnergeompoints.Add(contouroldii.cnNumberRecord);
                }
            }


            // oneContour covers both zero and one contour. The root then takes CsCode and Name
            // itself, while a Contours root gets no attributes.
            Boolean oneContour = (conts.Length <= 1);
            if (oneContour) Node = Doc.CreateElement("EntitySpatial");
            else Node = Doc.CreateElement("Contours");

            if (oneContour)
            {
                // With no contours at all, the root still takes CsCode and coordname from the
                // arguments, but Ok stays false and nothing is attached.
                if (conts.Length > 0)
                {
                    // The contour's own zone and system name override the CsCode and coordname
                    // arguments when they are not the empty string.
                    AddAttribute(Doc, Node, "CsCode", conts[0].cnNumZone != string.Empty ? conts[0].cnNumZone : CsCode);
                    AddAttribute(Doc, Node, "Name", conts[0].cnSystemCoordinat != string.Empty ? conts[0].cnSystemCoordinat : coordname, true);
                }
                else
                {
                    AddAttribute(Doc, Node, "CsCode", CsCode);
                    AddAttribute(Doc, Node, "Name", coordname, true);
                }
            }



            //Существующие точки
            System.Collections.Generic.List<aldeLia.geomPointItem> PNT = new System.Collections.Generic.List<aldeLia.geomPointItem>();
            //Существующие линии
            System.Collections.Generic.List<kiCommonType.geomSegmentItem> LINE = new System.Collections.Generic.List<kiCommonType.geomSegmentItem>();

            // Ok starts false and becomes true at the first ring of any contour. An empty conts,
            // or contours with no rings, leaves it false.
            Ok = false;
            foreach (kiCommonType.geomContourItem conturi in conts)
            {
                // A contour whose cnNumberRecord is among the old ones is written as ExistContour
                // with a NumberRecord attribute. Any other contour is written as NewContour, with
                // the record number placed in a Definition attribute.
                Boolean existcontour = blocksoutcontour.Contains(conturi.cnNumberRecord);
                System.Xml.XmlNode Contour = Doc.CreateElement(existcontour ? "ExistContour" : "NewContour");
                AddAttribute(Doc, Contour, existcontour ? "NumberRecord" : "Definition", conturi.cnNumberRecord, true);

                // Each contour gets its own EntitySpatial. With oneContour, this element and the
                // Contour element are built but not attached, and only the rings go into Node.
                System.Xml.XmlNode Spatial = Doc.CreateElement("EntitySpatial");
                AddAttribute(Doc, Spatial, "CsCode", conturi.cnNumZone != string.Empty ? conturi.cnNumZone : CsCode);
                AddAttribute(Doc, Spatial, "Name", conturi.cnSystemCoordinat != string.Empty ? conturi.cnSystemCoordinat : coordname, true);

                // FillContours runs before cnEasyContours is read; the old contours below follow
                // the same order.
                conturi.FillContours();
                //Обрабатываем все массивы
                foreach (aldeLia.geomEasyContour geasyc in conturi.cnEasyContours)
                {
                    Ok = true;

                    System.Xml.XmlNode SpatialElement = Doc.CreateElement("SpatialElement");
                    // Underground is "1" for Границы, "2" for Part_Границы and "0" otherwise,
                    // computed per ring from the contour's type.
                    string typeun = "0";
                    if (conturi.cnTypeContour == kiCommonType.geomContourType.Границы) typeun = "1";
                    if (conturi.cnTypeContour == kiCommonType.geomContourType.Part_Границы) typeun = "2";
                    AddAttribute(Doc, SpatialElement, "Underground", typeun);
                    // PNT is reused for every ring and cleared first, so it holds only the current
                    // ring's points.
                    PNT.Clear();
                    foreach (aldeLia.geomPointItem point in geasyc.PointArray)
                        PNT.Add(point);
                    // For contour kind value 1, the first point is appended again to close the
                    // ring. PointArray must then be non-empty, or the [0] index throws.
                    if (conturi.cnVidContour == (kiCommonType.geomContourVid)1)
                    {
                        PNT.Add(geasyc.PointArray[0]);
                    }
                    // SuNmb restarts at 1 for every ring here, unlike the KPT constructors. For
                    // example, a four-point ring of kind 1 is numbered 1–5, with the repeated
                    // first point as 5.
                    int sunum = 1;
                    foreach (aldeLia.geomPointItem pnti in PNT)
                    {
                        System.Xml.XmlNode SpelementUnit = Doc.CreateElement("SpelementUnit");
                        if (conturi.cnVidContour == kiCommonType.geomContourVid.Окружность)
                        {
                            AddAttribute(Doc, SpelementUnit, "TypeUnit", "Окружность");
                        }
                        else AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка");
                        AddAttribute(Doc, SpelementUnit, "SuNmb", sunum.ToString());

                        System.Xml.XmlNode ordinate = Doc.CreateElement("Ordinate");
                        // NumGeopoint comes from pntNum, not OldNum, and no PointPref, method or
                        // formula is written.
                        AddAttribute(Doc, ordinate, "NumGeopoint", pnti.pntNum);
                        if (!changeXY)
                        {
                            AddAttribute(Doc, ordinate, "X", pnti.pntX.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, ordinate, "Y", pnti.pntY.ToString("0.00").Replace(',', '.'));
                        }
                        else
                        {
                            AddAttribute(Doc, ordinate, "X", pnti.pntY.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, ordinate, "Y", pnti.pntX.ToString("0.00").Replace(',', '.'));
                        }

                        // DeltaGeopoint is pntError with two decimals and a dot, as in the other
                        // constructors.
                        AddAttribute(Doc, ordinate, "DeltaGeopoint", pnti.pntError.ToString("0.00").Replace(',', '.'));
                        SpelementUnit.AppendChild(ordinate);

                        if (conturi.cnVidContour == kiCommonType.geomContourVid.Окружность)
                        {
                            // For circles the radius is a separate R child of the unit, not an
                            // attribute of Ordinate.
                            System.Xml.XmlNode radius = Doc.CreateElement("R");
                            radius.InnerText = pnti.pntRadius.ToString("0.00").Replace(',', '.');
                            SpelementUnit.AppendChild(radius);
                        }
                        sunum++;
                        SpatialElement.AppendChild(SpelementUnit);
                    }


                    // With a single contour the rings sit directly under the root; with several,
                    // they sit under that contour's EntitySpatial.
                    if (oneContour)
                    {
                        Node.AppendChild(SpatialElement);
                    }
                    else
                    {
                        Spatial.AppendChild(SpatialElement);
                    }
                    sunum = 1;
                }
                // Each contour is attached to Contours with its EntitySpatial, even if it produced
                // no rings.
                if (!oneContour)
                {
                    Contour.AppendChild(Spatial);
                    Node.AppendChild(Contour);
                }
            }
            // Deleted contours are written only in the multi-contour form; with oneContour, old
            // contours are not compared.
            if (!oneContour)
            {
                foreach (kiCommonType.geomContourItem oldcii in oldconts)
                {
                    // An old contour whose record number is absent from the new set is treated as
                    // deleted. For example, old records 1, 2, 3 against new records 1, 3 yield one
                    // DeleteAllBorder, for 2.
                    Boolean DeleteContour = !blocksguidinnergeompoints.Contains(oldcii.cnNumberRecord);
                    if (DeleteContour)
                    {
                        System.Xml.XmlNode DeleteContours = Doc.CreateElement("DeleteAllBorder");
                        AddAttribute(Doc, DeleteContours, "NumberRecord", oldcii.cnNumberRecord, true);
                        // The old contour's rings are filled the same way as the new ones before
                        // its points are read.
                        oldcii.FillContours();
                        // kick records whether any old point was written, so a deleted contour
                        // with no points produces no DeleteAllBorder.
                        Boolean kick = false;
                        foreach (aldeLia.geomEasyContour geasyc in oldcii.cnEasyContours)
                        {
                            foreach (aldeLia.geomPointItem geompointold in geasyc.PointArray)
                            {
                                // Every point of every ring of the old contour becomes a direct
                                // OldOrdinate child of DeleteAllBorder, with no per-ring grouping.
                                System.Xml.XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                kick = true;
                                if (!changeXY)
                                {
                                    AddAttribute(Doc, OldOrdinate, "X", geompointold.pntX.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, OldOrdinate, "Y", geompointold.pntY.ToString("0.00").Replace(',', '.'));
                                }
                                else
                                {
                                    AddAttribute(Doc, OldOrdinate, "X", geompointold.pntY.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, OldOrdinate, "Y", geompointold.pntX.ToString("0.00").Replace(',', '.'));
                                }
                                // Old points are numbered with pntNum, and for circles their
                                // radius is an R child of the OldOrdinate.
                                AddAttribute(Doc, OldOrdinate, "NumGeopoint", geompointold.pntNum);

                                if (oldcii.cnVidContour == kiCommonType.geomContourVid.Окружность)
                                {
                                    System.Xml.XmlNode radius = Doc.CreateElement("R");
                                    radius.InnerText = geompointold.pntRadius.ToString("0.00").Replace(',', '.');
                                    OldOrdinate.AppendChild(radius);
                                }
                                DeleteContours.AppendChild(OldOrdinate);
                            }
                        }
                        // DeleteAllBorder entries follow all the contour entries under Contours.
                        if (kick) Node.AppendChild(DeleteContours);
                    }
                }
            }
            // Parent receives Node only when at least one ring was written; the caller learns this
            // through Ok.
            if (Ok) Parent.AppendChild(Node);




        }
    }
}
