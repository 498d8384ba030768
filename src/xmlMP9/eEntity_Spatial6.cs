/*
 * Builds an EntitySpatial element for an object, an object part or a contour, and appends it to
 * Parent once it is complete. Each constructor walks the points in order and starts a new
 * SpatialElement after every point whose status has bit 1 set. Every ring ends with a copy of its
 * first point. The first ring is written in reverse, and later rings run forward. Five of the six
 * constructors first splice deleted points from the object returned by GetObjectByCadNum into the
 * sequence. Borders are built from segments, with mirrored numbers for the first ring, and are
 * attached only when border is set.
 */
using System;
using System.Xml;
using kiCommonType;
using garveRo;
using aldeLia;
using System.Collections.Generic;

namespace xmlMP9
{
/// <summary>
    /// EntitySpatial
    /// </summary>
    public class eEntity_Spatial6 : BaseXML9
    {
        /// <summary>
        /// for parpart
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="Parent"></param>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj,
            ALLObjPartInfoItem part, String GUID, bool changeXY, bool border, bool newcontur, bool nnew)
            : base()
        {
            // Doc is set before anything else because every element here, Node included, is
            // created from it. XmlNode.AppendChild throws an ArgumentException when the child was
            // created by a different XmlDocument, so Parent must belong to doc as well.
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            // When obj is null, the part's owning object supplies zone and coordinate system,
            // while the points and segments below still come from the part. Passing null for both
            // obj and part throws here, before any XML is built.
            ALLObjectInfoItem o = (obj == null) ? part.Object : obj;
            // CsCode always goes through AddAttribute, whatever zuNoteZON holds, while Name goes
            // through the IfNotEmpty helper. A blank zone and a blank coordinate system are
            // therefore handled differently.
            this.AddAttribute(Doc, Node, "CsCode", o.zuNoteZON, false);
            this.AddAttributeIfNotEmpty(Doc, Node, "Name", o.zuSystemCoord);

            //Пространственный элемент
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");
            //Пространственная единица
            // единица пространственной компоненты (на каждую точку)            
            geomPointItem[] mP = obj != null ? geomPointItem.GetObjectPoints(obj.Id, true)
                     : geomPointItem.GetObjectPartPoints(part.Id, true);

            // mPoints holds the same geomPointItem objects that the lookup returned. The type is a
            // reference type, so pntIsDel is cleared on those objects themselves, not on copies.
            List<geomPointItem> mPoints = new List<geomPointItem>();
            foreach (geomPointItem g in mP)
            {
                g.pntIsDel = false;//попытка коррекции 20-05-2016 11:10:45
                mPoints.Add(g);          
            }
                 
            // Indexes 0, 1 and 2 are read, so the object or part must have at least three points,
            // or this throws.
            bool cross221 = RegConvert.RoundClock(mPoints[1].pntX, mPoints[1].pntY, mPoints[0].pntX, mPoints[0].pntY,
               mPoints[2].pntX, mPoints[2].pntY);

            ALLObjectInfoItem pik = null;
            if (obj != null)
                pik = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            // These locals carry the ring state through the point loop. isFirst asks for a closing
            // copy, unit holds that copy until the ring closes, isInside switches later rings from
            // prepend to append, and num2 is the running count that num1 freezes.
            bool isFirst = true;
            XmlNode unit = null;
            bool isInside = false;
            int num1 = 0;
            int num2 = 0;
            // The loop runs over a copy of the list. Points with bit 1 set in pntStatus close a
            // contour, and each contour becomes one SpatialElement. Points after the last closing
            // point are never attached to Node.
            foreach (geomPointItem mP_ in mPoints.ToArray())
            {
                // Every point is counted here, so num1 ends up as the 1-based position of the
                // first closing point. For A, B, C, D with C closing, num1 is 3 and D starts the
                // second ring.
                num2++;
                // At the start of each contour, a second SpelementUnit is made for its first
                // point. It is added when the contour closes, so the ring ends on the point it
                // began with.
                if (isFirst)
                {
                    // The copy must be a separate element. An XmlNode has only one parent, so
                    // appending xxx a second time would move it rather than add another unit.
                    unit = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, unit, "TypeUnit", "Точка", false);
                    XmlNode xxxx1 = Doc.CreateElement("Ordinate");
                    if (changeXY)
                    {
                        // changeXY swaps the axes, so the document's X gets pntY and its Y gets
                        // pntX.
                        AddAttribute(Doc, xxxx1, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx1, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        // ToString("0.00") rounds to two decimals in the current culture, and
                        // Replace turns a comma decimal separator into a point. So 1234.5 is
                        // written as "1234.50" under either convention. The pattern has no group
                        // separator, so no other comma can appear.
                        AddAttribute(Doc, xxxx1, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx1, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    // NumGeopoint takes OldNum for the copy as well as for the point's own unit.
                    // The ring's closing unit therefore repeats the number of the point that
                    // opened it.
                    AddAttribute(Doc, xxxx1, "NumGeopoint", mP_.OldNum, false);
                    // DeltaGeopoint is pntError in the same two-decimal, point-separated format as
                    // the coordinates. For example, 0.1 is written as "0.10".
                    AddAttribute(Doc, xxxx1, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                    // The prefix is written only for points whose OldNumView starts with
                    // GEOP_PREF_N. OldNumView must be non-empty, or the [0] index throws.
                    AddAttributeIfNotEmpty(Doc, xxxx1, "PointPref",
                        (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                        ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, xxxx1, "GeopointOpred", mP_.pntMethod);
                    AddAttributeIfNotEmpty(Doc, xxxx1, "Formula", mP_.pntFormula);
                    AddAttributeIfNotEmpty(Doc, xxxx1, "GeopointZacrep", mP_.pntKindText);


                    // Only the Ordinate is attached to unit at this stage. unit itself stays
                    // outside the tree until the ring's closing point adds it.
                    unit.AppendChild(xxxx1);

                    // Only a closing point resets isFirst, so exactly one closing copy is made for
                    // each ring that is started.
                    isFirst = false;
                }


                // Every point, including the ring's first, also gets its own SpelementUnit. A ring
                // of n points therefore yields n + 1 units once the copy is added.
                XmlNode xxx = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, xxx, "TypeUnit", "Точка", false);//only point

                XmlNode xx2 = Doc.CreateElement("Ordinate");
                if (changeXY)
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                }
                else
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                }
                AddAttribute(Doc, xx2, "NumGeopoint", mP_.OldNum, false);
                AddAttribute(Doc, xx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                AddAttributeIfNotEmpty(Doc, xx2, "PointPref",
                    (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                    ? "н" : "");
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointOpred", mP_.pntMethod);
                AddAttributeIfNotEmpty(Doc, xx2, "Formula", mP_.pntFormula);
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointZacrep", mP_.pntKindText);


                // A point flagged pntIsDel still gets its SpelementUnit, but without coordinates.
                if (!mP_.pntIsDel)
                    xxx.AppendChild(xx2);
                // The first contour is prepended, so its points come out in reverse order. Later
                // contours are appended in input order. For A, B, C with C closing, the result is
                // A', C, B, A, where A' is the copy made at contour start.
                if (isInside)
                    SpatialElement.AppendChild(xxx);
                else
                    SpatialElement.PrependChild(xxx);

                // pntStatus is cast to int and only its lowest bit is tested. Any status value
                // with that bit set ends the ring, whatever its other bits are.
                if ((((int)mP_.pntStatus) & 1) == 1)
                {
                    // num1 keeps the number of points in the first contour: the running count when
                    // the first closing point is reached. The borders use it to number the
                    // reversed first ring.
                    if (num1 == 0)
                        num1 = num2;
                    // The copy is created in the same pass that opens a ring. By the time any
                    // closing point is reached, unit already holds that ring's copy.
                    if (unit != null)
                    {
                        // The closing copy follows the same side as the rest of its contour. For
                        // the first contour it is prepended, so it ends up at the head of the
                        // reversed ring.
                        if (isInside)
                            SpatialElement.AppendChild(unit);
                        else
                            SpatialElement.PrependChild(unit);
                    }
                    // This contour is finished and attached to Node. A fresh element collects the
                    // next one, and all later contours are appended.
                    Node.AppendChild(SpatialElement);
                    SpatialElement = Doc.CreateElement("SpatialElement");
                    isFirst = true;
                    isInside = true;
                }
            }

            //границы
            XmlNode Borders = Doc.CreateElement("Borders");

            // все сегменты объекта
            geomSegmentItem[] mL = obj != null ? geomSegmentItem.GetObjectSegments(obj.Id, true)
                   : geomSegmentItem.GetObjectPartSegments(part.Id, true);

            // sgmNum is the 1-based index of a segment within its contour, and num is the contour
            // number written to "Spatial". Both reset or advance when a segment has bit 1 set in
            // BegStatus.
            int sgmNum = 1;
            int num = 1;
            // isfirstSegment plays the role of isInside for segments. It stays true until the
            // first segment with bit 1 in BegStatus has been written, and it decides both the
            // mirrored numbering and the prepending.
            bool isfirstSegment = true;
            // Segments are tied to rings only through their order and their BegStatus flags.
            // Point1, Point2 and Spatial refer to the right SpatialElement only when the segment
            // list closes its rings at the same places as the point list.
            foreach (geomSegmentItem mL_ in mL)
            {
                XmlNode Border = Doc.CreateElement("Border");
                if (isfirstSegment)
                {
                    // The first contour's points were written in reverse, so its segment ends are
                    // mirrored from num1. With num1 = 3: segment 1 gives (3,1), segment 2 gives
                    // (2,3), segment 3 gives (1,2). Prepending then yields (1,2), (2,3), (3,1).
                    AddAttribute(Doc, Border, "Point1", (num1 - sgmNum + 1).ToString(), false);
                    // In the first ring, the first segment in input order becomes the ring's last
                    // edge after mirroring. That is why its Point2 is fixed at 1 instead of num1 +
                    // 1.
                    if (sgmNum == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (num1 - sgmNum + 2).ToString(), false);
                }
                else
                {
                    // Later contours keep input order. Each segment links point sgmNum to sgmNum +
                    // 1, and the closing segment links back to point 1.
                    AddAttribute(Doc, Border, "Point1", (sgmNum).ToString(), false);
                    if ((((int)mL_.BegStatus) & 1) == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (sgmNum + 1).ToString(), false);
                }
                // Spatial links a border to its SpatialElement by position. With two rings, the
                // first ring's borders carry 1 and the second ring's carry 2, in the order the
                // elements were appended to Node.
                AddAttribute(Doc, Border, "Spatial", num.ToString(), false);

                XmlNode Edge = Doc.CreateElement("Edge");
                XmlNode Length = Doc.CreateElement("Length");
                // Length is segHzProlozh in the same two-decimal, point-separated form, so a
                // length of 12.3 is written as "12.30". changeXY has no effect on it.
                Length.InnerText = mL_.segHzProlozh.ToString("0.00").Replace(',', '.');
                XmlNode Definition = Doc.CreateElement("Definition");
                // PB turns null or empty into "-". Definition is added only when segDescr differs
                // from string.Empty, so a null description still comes out as "-".
                Definition.InnerText = PB(mL_.segDescr);

                // Length is always the first child of Edge, and Definition, when present, follows
                // it.
                Edge.AppendChild(Length);

                if (mL_.segDescr != string.Empty)
                    Edge.AppendChild(Definition);
                Border.AppendChild(Edge);
                // The first contour's borders are prepended to match the reversed point order.
                // Later contours are appended.
                if (isfirstSegment)
                    Borders.PrependChild(Border);
                else
                    Borders.AppendChild(Border);
                // sgmNum is raised for every segment and then set back to 1 by a closing segment.
                // The second ring's segments are therefore numbered 1, 2, 3 and onward again.
                sgmNum++;

                // The contour counters advance only after the closing segment has been written, so
                // that segment still carries the old contour number.
                if ((((int)mL_.BegStatus) & 1) == 1)
                {
                    num++;
                    sgmNum = 1;
                    isfirstSegment = false;
                }
            }

            // Borders is always built, but it goes into the document only when border is set.
            if (border)
                Node.AppendChild(Borders);

            // Node is attached to Parent only after all contours and borders are complete.
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// This builds EntitySpatial with OldOrdinate and NewOrdinate pairs for an object or a
        /// part. Deleted points of the object found under the same vellenixl number are spliced
        /// into the sequence.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj,
            ALLObjPartInfoItem part, String GUID, bool changeXY, bool border, bool newcontur)
            : base()
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            String Id = "Id" + GUID;

            // единица пространственной компоненты (на каждую точку)            
            ALLObjectInfoItem o = (obj == null) ? part.Object : obj;
            // There is no fallback chain here. The zone code and coordinate system come straight
            // from obj or, for a part, from its owning object.
            this.AddAttribute(Doc, Node, "CsCode",o.zuNoteZON, false);
            this.AddAttributeIfNotEmpty(Doc, Node, "Name", o.zuSystemCoord);

            //Пространственный элемент
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            // Own points are looked up by Id, from the object when obj is given and from the part
            // otherwise.
            geomPointItem[] mP = obj != null ? geomPointItem.GetObjectPoints(obj.Id, true)
                     : geomPointItem.GetObjectPartPoints(part.Id, true);

            // mPoints is the working sequence for this overload. It starts with the own points,
            // grows as deleted points from pik are spliced in, and is then written out in its
            // final order.
            List<geomPointItem> mPoints = new List<geomPointItem>();
            foreach (geomPointItem g in mP)
            {
                g.pntIsDel = false;//попытка коррекции 20-05-2016 11:10:45
                // Every own point is cleared of pntIsDel here. Only points inserted from pik below
                // can therefore be deleted and lose their NewOrdinate.
                mPoints.Add(g);
            }

            // mPoints[2] is read before merging. Fewer than three own points therefore throw here,
            // even if the merge would have added more.
            bool cross221 = RegConvert.RoundClock(mPoints[1].pntX, mPoints[1].pntY, mPoints[0].pntX, mPoints[0].pntY,
               mPoints[2].pntX, mPoints[2].pntY);
                     

            ALLObjectInfoItem pik = null;
            // The lookup goes through obj.FileParent with obj.zuVellenixlNumber, so FileParent
            // must be set whenever obj is given. A call for a part only never reaches it.
            if (obj != null)
                pik = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            // pik is looked up only for a whole object. For a part, no deleted points are merged.
            if (pik != null)
            {

                List<geomPointItem> mPoints1 = new List<geomPointItem>();
                // These points belong to the matching object and are fetched separately from
                // mPoints. Their pntIsDel flags, not those of the own points, decide what is
                // spliced.
                geomPointItem[] mPP = geomPointItem.GetObjectPoints(pik.Id, true);
                // An empty result skips the merge. A non-empty one must hold at least three
                // points, because the next statement reads indexes 0, 1 and 2.
                if (mPP.Length != 0)
                {
                    bool cross221_1 = RegConvert.RoundClock(mPP[1].pntX, mPP[1].pntY, mPP[0].pntX,
                        mPP[0].pntY, mPP[2].pntX, mPP[2].pntY);
                    // Every pik point is visited in array order, but only those with pntIsDel set
                    // are spliced. Live ones only have their status overwritten and serve as
                    // anchors.
                    for (int mPpnt = 0; mPpnt < mPP.Length; mPpnt++)
                    {
                        // mP_4 is the pik item itself, so the status written below and the later
                        // Insert put that very object into mPoints.
                        var mP_4 = mPP[mPpnt];
                        geomPointItem mP_4prev = null;
                        // Every pik point has its status overwritten to GEO_BEG_FOR_AUTO before
                        // the checks that follow.
                        mP_4.pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO;
                        // Only a point flagged deleted in pik is spliced. The own points never
                        // qualify, because their flag was cleared above.
                        if (mP_4.pntIsDel)
                        {
                            // This picks the last non-deleted point before the deleted one, which
                            // is its nearest live predecessor.
                            for (int mP_4prevcount = 0; mP_4prevcount < mPpnt; mP_4prevcount++)
                            {
                                if (!mPP[mP_4prevcount].pntIsDel)
                                    mP_4prev = mPP[mP_4prevcount];
                            }
                            if (mP_4prev == null)
                            {
                                // If there is no live point before it, the last live point from
                                // here to the end is taken instead. This wraps around to the
                                // ring's tail.
                                for (int mP_5count = mPpnt; mP_5count < mPP.Length; mP_5count++)
                                {
                                    if (!mPP[mP_5count].pntIsDel) mP_4prev = mPP[mP_5count];
                                }
                            }

                            // An anchor is missing only when no pik point is live. The else branch
                            // then puts each deleted point right after the first own point, so
                            // deleted D1 and D2 on A, B, C give A, D2, D1, B, C.
                            if (mP_4prev != null)
                            {
                                // The loop bound is re-read after each Insert, so the list grows
                                // while it is being scanned.
                                for (int mPcount = 0; mPcount < mPoints.Count; mPcount++)
                                {
                                    // A point matches the anchor either by its stored pntUtPointId
                                    // or by equal coordinates. The deleted point goes right after
                                    // every match.
                                    if (mPoints[mPcount].pntUtPointId == mP_4prev.Id
                                        || mPoints[mPcount].EqualsXY(mP_4prev))
                                    {
                                        // If the anchor does not close a contour, the deleted
                                        // point is simply inserted after it.
                                        if (!((((int)mPoints[mPcount].pntStatus) & 1) == 1))
                                            mPoints.Insert(mPcount + 1, mP_4);
                                        else
                                        {
                                            // If the anchor closes a contour, the closing role
                                            // moves to the inserted point. The anchor is cleared
                                            // to 0, or to GEO_BEG_FOR_AUTO when it has bit 2 set.
                                            // This keeps the deleted point inside the same ring.
                                            if (!((((int)mPoints[mPcount].pntStatus) & 2) == 2))
                                                mPoints[mPcount].pntStatus = 0;
                                            else
                                                mPoints[mPcount].pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO;
                                            mP_4.pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO_END_CONTUR;
                                            // The point goes directly after its anchor. For A, B,
                                            // C with C closing, a deleted D anchored on C gives A,
                                            // B, C, D, and D now ends the ring.
                                            mPoints.Insert(mPcount + 1, mP_4);
                                        }
                                    }
                                }
                            }
                            else
                                mPoints.Insert(1, mP_4);
                        }
                    }
                    
                }
            }

            bool isFirst = true;
            XmlNode unit = null;
            bool isInside = false;
            int num1 = 0;
            int num2 = 0;
            foreach (geomPointItem mP_ in mPoints.ToArray())
            {
                // In this overload only live points are counted. num1, and so the first contour's
                // border numbers, skip the deleted points.
                if (!mP_.pntIsDel)
                    num2++;
                // Each ring's closing copy is built from whichever point opens that ring after the
                // merge. Its OldOrdinate and NewOrdinate follow that point's prefix and the
                // newcontur flag.
                if (isFirst)
                {
                    unit = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, unit, "TypeUnit", "Точка", false);
                    // When newcontur is set, no former coordinates are written at all.
                    if (!newcontur)
                    {
                        // Points with the GEOP_PREF_N prefix get no OldOrdinate. For all others,
                        // the former coordinates come from OldX and OldY.
                        if (mP_.OldNumView[0] != (int)geomNumPrefixType.GEOP_PREF_N)
                        {
                            // OldOrdinate is filled from OldX and OldY, while NewOrdinate below
                            // uses pntX and pntY. Each unit therefore pairs the former and the
                            // current position of one point.
                            XmlNode xxxx1 = Doc.CreateElement("OldOrdinate");
                            // changeXY swaps OldX and OldY just as it swaps the current
                            // coordinates, so both children of a unit follow the same axis order.
                            if (changeXY)
                            {
                                AddAttribute(Doc, xxxx1, "X", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, xxxx1, "Y", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                            }
                            else
                            {
                                AddAttribute(Doc, xxxx1, "X", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, xxxx1, "Y", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                            }
                            // The closing copy takes OldNum as its number, like the per-point
                            // OldOrdinate below.
                            AddAttribute(Doc, xxxx1, "NumGeopoint", mP_.OldNum, false);

                            // OldOrdinate is appended before NewOrdinate, so where both exist the
                            // former position is always the unit's first child.
                            unit.AppendChild(xxxx1);
                        }
                    }
                    
                    XmlNode xxxx2 = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, xxxx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, xxxx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    // NewOrdinate repeats OldNum as NumGeopoint, so both children of a unit carry
                    // the same number.
                    AddAttribute(Doc, xxxx2, "NumGeopoint", mP_.OldNum, false);
                    AddAttribute(Doc, xxxx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                    // A point with the GEOP_PREF_N prefix gets PointPref here but no OldOrdinate
                    // above, so it carries only its current position.
                    AddAttributeIfNotEmpty(Doc, xxxx2, "PointPref",
                        (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                        ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, xxxx2, "GeopointOpred", mP_.pntMethod);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "Formula", mP_.pntFormula);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "GeopointZacrep", mP_.pntKindText);

                    // The copy always receives its NewOrdinate, because the pntIsDel check applies
                    // only to per-point units. A deleted first point therefore still closes its
                    // ring with a current position.
                    unit.AppendChild(xxxx2);

                    isFirst = false;
                }

                XmlNode xxx = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, xxx, "TypeUnit", "Точка", false);//only point
                // newcontur is tested again for every point. With it set, each unit holds at most
                // a NewOrdinate, and a deleted point becomes an empty SpelementUnit.
                if (!newcontur)
                {
                    if (mP_.OldNumView[0] != (int)geomNumPrefixType.GEOP_PREF_N)
                    {
                        XmlNode xx1 = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, xx1, "X", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, xx1, "Y", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, xx1, "X", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, xx1, "Y", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, xx1, "NumGeopoint", mP_.OldNum, false);

                        xxx.AppendChild(xx1);
                    }
                }               

                XmlNode xx2 = Doc.CreateElement("NewOrdinate");
                if (changeXY)
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                }
                else
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                }
                AddAttribute(Doc, xx2, "NumGeopoint", mP_.OldNum, false);
                AddAttribute(Doc, xx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                AddAttributeIfNotEmpty(Doc, xx2, "PointPref",
                    (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                    ? "н" : "");
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointOpred", mP_.pntMethod);
                AddAttributeIfNotEmpty(Doc, xx2, "Formula", mP_.pntFormula);
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointZacrep", mP_.pntKindText);

                // A deleted point is left with only its OldOrdinate.
                if (!mP_.pntIsDel)
                    xxx.AppendChild(xx2);
                // The same prepend rule applies after merging. Deleted points spliced into the
                // first ring are reversed together with their neighbours.
                if (isInside)
                    SpatialElement.AppendChild(xxx);
                else
                    SpatialElement.PrependChild(xxx);

                // Contour splitting, numbering and closing work as in the first constructor.
                // Statuses moved by the merge above decide where each contour now ends.
                if ((((int)mP_.pntStatus) & 1) == 1)
                {
                    // num1 comes from the live count. For A, D, B, C with D deleted and C closing,
                    // num2 is 3 at C, so num1 is 3, not 4.
                    if (num1 == 0)
                        num1 = num2;
                    if (unit != null)
                    {
                        if (isInside)
                            SpatialElement.AppendChild(unit);
                        else
                            SpatialElement.PrependChild(unit);
                    }
                    Node.AppendChild(SpatialElement);
                    SpatialElement = Doc.CreateElement("SpatialElement");
                    isFirst = true;
                    isInside = true;
                }
            }

            //границы
            XmlNode Borders = Doc.CreateElement("Borders");

            // все сегменты объекта
            geomSegmentItem[] mL = obj != null ? geomSegmentItem.GetObjectSegments(obj.Id, true)
                   : geomSegmentItem.GetObjectPartSegments(part.Id, true);

            int sgmNum = 1;
            // These counters start a fresh walk over the segments. The only value they share with
            // the point loop is num1.
            int num = 1;
            bool isfirstSegment = true;
            foreach (geomSegmentItem mL_ in mL)
            {
                XmlNode Border = Doc.CreateElement("Border");
                // Segments come from the object itself and not from pik. Inserted deleted points
                // add no Border entries.
                if (isfirstSegment)
                {
                    // The first ring is mirrored from num1. Because num1 leaves out deleted
                    // points, the highest Point1 here equals the number of live points in that
                    // ring.
                    AddAttribute(Doc, Border, "Point1", (num1 - sgmNum + 1).ToString(), false);
                    if (sgmNum == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (num1 - sgmNum + 2).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, Border, "Point1", (sgmNum).ToString(), false);
                    if ((((int)mL_.BegStatus) & 1) == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (sgmNum + 1).ToString(), false);
                }

                AddAttribute(Doc, Border, "Spatial", num.ToString(), false);

                XmlNode Edge = Doc.CreateElement("Edge");
                XmlNode Length = Doc.CreateElement("Length");                
                Length.InnerText = mL_.segHzProlozh.ToString("0.00").Replace(',', '.');
                XmlNode Definition = Doc.CreateElement("Definition");
                Definition.InnerText = PB(mL_.segDescr);

                Edge.AppendChild(Length);
                if (mL_.segDescr != string.Empty)
                    Edge.AppendChild(Definition);

                Border.AppendChild(Edge);
                if (isfirstSegment)
                    Borders.PrependChild(Border);
                else
                    Borders.AppendChild(Border);
                sgmNum++;

                if ((((int)mL_.BegStatus) & 1) == 1)
                {
                    num++;
                    sgmNum = 1;
                    isfirstSegment = false;
                }


            }

            if (border)
                Node.AppendChild(Borders);

            Parent.AppendChild(Node);

        }

        /// <summary>
        /// This substitutes "-" for a null or empty text, and returns any other value unchanged.
        /// </summary>
        public string PB(string value)
        {
            // Only null and the exact empty string are replaced. Whitespace is returned unchanged,
            // so " " stays " " and becomes the Definition text.
            if (value == null) return "-";
            if (value == string.Empty) return "-";
            return value;
        }

        /// <summary>
        /// This builds EntitySpatial from one contour, with old and new coordinates. Zone and
        /// coordinate system come from the contour, falling back to objcoord.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, geomContourItem co, String GUID, bool changeXY,
            bool border, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objcoord)
            : base()
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // единица пространственной компоненты (на каждую точку)

            // важно

            string csCode= co.cnNumZone;
            // When the contour has no zone code, objcoord.zuNoteZON is used. If objcoord is null
            // as well, the empty or null value is written as it stands.
            if (string.IsNullOrEmpty(csCode))
            {
                if (objcoord != null)
                {
                    csCode = objcoord.zuNoteZON;
                }
            }
            // The coordinate system name falls back the same way. It is written only when
            // non-empty.
            string name = co.cnSystemCoordinat;
            if (string.IsNullOrEmpty(name))
            {
                if (objcoord != null)
                {
                    name = objcoord.zuSystemCoord;
                }
            }

            this.AddAttribute(Doc, Node, "CsCode", csCode, false);
            this.AddAttributeIfNotEmpty(Doc, Node, "Name", name);




            //Пространственный элемент
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            // Points and segments both come from the contour itself rather than from an Id lookup,
            // so the contour decides the ring order of the whole output.
            List<geomPointItem> mPoints = new List<geomPointItem>();
            List<geomSegmentItem> mSegments = new List<geomSegmentItem>();
            // pntIsDel is cleared on the contour's own point objects, so once this runs, co.Points
            // holds items with the flag reset.
            foreach (geomPointItem g in co.Points)
            {
                g.pntIsDel = false;//попытка коррекции 20-05-2016 11:10:45
                mPoints.Add(g);
            }
            // Segments are copied in contour order. Their BegStatus bit 1 splits them into
            // contours, the same way pntStatus splits the points.
            foreach (geomSegmentItem g in co.Segments)
                mSegments.Add(g);
            
            // The contour must hold at least three points, or indexing here throws.
            bool cross221 = RegConvert.RoundClock(mPoints[1].pntX, mPoints[1].pntY, mPoints[0].pntX, mPoints[0].pntY,
               mPoints[2].pntX, mPoints[2].pntY);

            ALLObjectInfoItem pik = null;
            if (obj != null)
            {
                // obj serves only this lookup, while objcoord supplies zone and name. The two may
                // be different objects, and either may be null.
                pik = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }

            // Deleted points are merged only for an existing contour, that is, when newcontur is
            // false. The & evaluates both sides, but both are plain bool checks.
            if (pik != null & !newcontur)
            {
                List<geomPointItem> mPoints1 = new List<geomPointItem>();
                // The deleted points are read from the matching object by Id. The contour supplies
                // only the own points they are spliced into.
                geomPointItem[] mPP = geomPointItem.GetObjectPoints(pik.Id, true);
                if (mPP.Length != 0)
                {
                    // As in the object overload, a non-empty pik point list needs at least three
                    // entries for these index reads.
                    bool cross221_1 = RegConvert.RoundClock(mPP[1].pntX, mPP[1].pntY, mPP[0].pntX,
                        mPP[0].pntY, mPP[2].pntX, mPP[2].pntY);
                    for (int mPpnt = 0; mPpnt < mPP.Length; mPpnt++)
                    {
                        var mP_4 = mPP[mPpnt];
                        geomPointItem mP_4prev = null;
                        mP_4.pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO;
                        if (mP_4.pntIsDel)
                        {
                            for (int mP_4prevcount = 0; mP_4prevcount < mPpnt; mP_4prevcount++)
                            {
                                if (!mPP[mP_4prevcount].pntIsDel)
                                    mP_4prev = mPP[mP_4prevcount];
                            }
                            if (mP_4prev == null)
                            {
                                for (int mP_5count = mPpnt; mP_5count < mPP.Length; mP_5count++)
                                {
                                    if (!mPP[mP_5count].pntIsDel) mP_4prev = mPP[mP_5count];
                                }
                            }

                            // This overload has no fallback insert. A deleted point whose pik
                            // array holds no live point is never added to mPoints and never
                            // written.
                            if (mP_4prev != null)
                            {
                                // The bound is taken once before the scan. Points inserted during
                                // it shift later entries without extending the range.
                                for (int mPcount = 0, mPcount_d1 = mPoints.Count; mPcount < mPcount_d1; mPcount++)
                                {
                                    // With the bound fixed at 3 on A, B, C, a match at A turns the
                                    // list into A, D, B, C. The scan then ends after B, so C is
                                    // not compared for this deleted point.
                                    if (mPoints[mPcount].pntUtPointId == mP_4prev.Id
                                        || mPoints[mPcount].EqualsXY(mP_4prev))
                                    {
                                        // Same splice rule as above. An anchor that closes a
                                        // contour hands the closing role to the inserted deleted
                                        // point.
                                        if (!((((int)mPoints[mPcount].pntStatus) & 1) == 1))
                                            mPoints.Insert(mPcount + 1, mP_4);
                                        else
                                        {
                                            if (!((((int)mPoints[mPcount].pntStatus) & 2) == 2))
                                                mPoints[mPcount].pntStatus = 0;
                                            else
                                                mPoints[mPcount].pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO;
                                            mP_4.pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO_END_CONTUR;
                                            mPoints.Insert(mPcount + 1, mP_4);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            bool isFirst = true;
            XmlNode unit = null;
            bool isInside = false;
            int num1 = 0;
            int num2 = 0;
            // Unlike the object overload, num2 counts deleted points too, so they take part in the
            // first contour's border numbering.
            foreach (geomPointItem mP_ in mPoints)
            {
                num2++;
                // Each ring's first point is built twice, once as the closing copy and once as its
                // own unit. An attribute added to one block must be added to the other to keep
                // them alike.
                if (isFirst)
                {
                    unit = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, unit, "TypeUnit", "Точка", false);

                    // Former coordinates are skipped when newcontur is set, and for points
                    // prefixed GEOP_PREF_N.
                    if (!newcontur)
                    {


                        if (mP_.OldNumView[0] != (int)geomNumPrefixType.GEOP_PREF_N)
                        {
                            XmlNode xxxx1 = Doc.CreateElement("OldOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, xxxx1, "X", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, xxxx1, "Y", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                            }
                            else
                            {
                                AddAttribute(Doc, xxxx1, "X", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, xxxx1, "Y", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                            }
                            AddAttribute(Doc, xxxx1, "NumGeopoint", mP_.OldNum, false);

                            unit.AppendChild(xxxx1);
                        }
                    }

                    // NewOrdinate is built for the copy in every case. Only OldOrdinate depends on
                    // newcontur and the prefix.
                    XmlNode xxxx2 = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, xxxx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, xxxx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, xxxx2, "NumGeopoint", mP_.OldNum, false);
                    AddAttribute(Doc, xxxx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "PointPref",
                        (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                        ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, xxxx2, "GeopointOpred", mP_.pntMethod);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "Formula", mP_.pntFormula);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "GeopointZacrep", mP_.pntKindText);

                    unit.AppendChild(xxxx2);

                    isFirst = false;
                }

                // With newcontur set, no OldOrdinate is written for any point, copy or not,
                // whatever its prefix.
                XmlNode xxx = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, xxx, "TypeUnit", "Точка", false);//only point
                if (!newcontur)
                {
                    if (mP_.OldNumView[0] != (int)geomNumPrefixType.GEOP_PREF_N)
                    {
                        XmlNode xx1 = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, xx1, "X", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, xx1, "Y", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, xx1, "X", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, xx1, "Y", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, xx1, "NumGeopoint", mP_.OldNum, false);

                        xxx.AppendChild(xx1);
                    }

                }
                XmlNode xx2 = Doc.CreateElement("NewOrdinate");
                if (changeXY)
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                }
                else
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                }
                AddAttribute(Doc, xx2, "NumGeopoint", mP_.OldNum, false);
                AddAttribute(Doc, xx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                AddAttributeIfNotEmpty(Doc, xx2, "PointPref",
                    (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                    ? "н" : "");
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointOpred", mP_.pntMethod);
                AddAttributeIfNotEmpty(Doc, xx2, "Formula", mP_.pntFormula);
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointZacrep", mP_.pntKindText);

                // A deleted point ends with only its OldOrdinate, or with nothing when newcontur
                // is set or the point carries the GEOP_PREF_N prefix.
                if (!mP_.pntIsDel)
                    xxx.AppendChild(xx2);
                if (isInside)
                    SpatialElement.AppendChild(xxx);
                else
                    SpatialElement.PrependChild(xxx);

                if ((((int)mP_.pntStatus) & 1) == 1)
                {
                    // Here every point counts. A, D, B, C with D deleted and C closing gives num1
                    // = 4, so the first ring's mirrored numbers start from 4.
                    if (num1 == 0)
                        num1 = num2;
                    if (unit != null)
                    {
                        if (isInside)
                            SpatialElement.AppendChild(unit);
                        else
                            SpatialElement.PrependChild(unit);
                    }
                    Node.AppendChild(SpatialElement);
                    SpatialElement = Doc.CreateElement("SpatialElement");
                    isFirst = true;
                    isInside = true;
                }
            }

            //границы
            XmlNode Borders = Doc.CreateElement("Borders");

            // все сегменты объекта

            int sgmNum = 1;
            // Border numbering restarts here and shares no state with the point loop apart from
            // num1. Segments are read from mSegments in contour order.
            int num = 1;
            bool isfirstSegment = true;
            // Borders follow the contour's own segments. The first ring is mirrored from num1, and
            // the others run forward.
            foreach (geomSegmentItem mL_ in mSegments)
            {
                XmlNode Border = Doc.CreateElement("Border");
                if (isfirstSegment)
                {
                    AddAttribute(Doc, Border, "Point1", (num1 - sgmNum + 1).ToString(), false);
                    if (sgmNum == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (num1 - sgmNum + 2).ToString(), false);
                }
                else
                {
                    // For later rings, Point1 is the position in the ring. A four-segment second
                    // ring gives (1,2), (2,3), (3,4) and, for the closing segment, (4,1).
                    AddAttribute(Doc, Border, "Point1", (sgmNum).ToString(), false);
                    if ((((int)mL_.BegStatus) & 1) == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (sgmNum + 1).ToString(), false);
                }

                AddAttribute(Doc, Border, "Spatial", num.ToString(), false);


                XmlNode Edge = Doc.CreateElement("Edge");
                XmlNode Length = Doc.CreateElement("Length");                
                Length.InnerText = mL_.segHzProlozh.ToString("0.00").Replace(',', '.');
                XmlNode Definition = Doc.CreateElement("Definition");
                Definition.InnerText = PB(mL_.segDescr);

                Edge.AppendChild(Length);
                if (mL_.segDescr != string.Empty)
                    Edge.AppendChild(Definition);
                Border.AppendChild(Edge);
                if (isfirstSegment)
                    Borders.PrependChild(Border);
                else
                    Borders.AppendChild(Border);
                sgmNum++;

                if ((((int)mL_.BegStatus) & 1) == 1)
                {
                    num++;
                    sgmNum = 1;
                    isfirstSegment = false;
                }


            }

            if (border)
                Node.AppendChild(Borders);

            Parent.AppendChild(Node);
        }

        /// <summary>
        /// This overload always writes OldOrdinate for points not prefixed GEOP_PREF_N. Zone and
        /// coordinate system fall back to obj.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, geomContourItem co, String GUID, bool changeXY,
            bool border, ALLObjectInfoItem obj)
            : base()
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // единица пространственной компоненты (на каждую точку)

            // важно

            string csCode = co.cnNumZone;
            // obj plays two roles here: it supplies the fallback zone and name, and it identifies
            // the object whose deleted points are merged.
            if (string.IsNullOrEmpty(csCode))
            {
                if (obj != null)
                {
                    csCode = obj.zuNoteZON;
                }
            }
            string name = co.cnSystemCoordinat;
            if (string.IsNullOrEmpty(name))
            {
                if (obj != null)
                {
                    name = obj.zuSystemCoord;
                }
            }

            this.AddAttribute(Doc, Node, "CsCode", csCode, false);
            this.AddAttributeIfNotEmpty(Doc, Node, "Name", name);

            //Пространственный элемент
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            // Points and segments come from co. The flag reset below leaves only points spliced
            // from pik1 able to count as deleted.
            List<geomPointItem> mPoints = new List<geomPointItem>();
            List<geomSegmentItem> mSegments = new List<geomSegmentItem>();
            foreach (geomPointItem g in co.Points)
            {
                g.pntIsDel = false;//попытка коррекции 20-05-2016 11:10:45
                mPoints.Add(g);
            }
            // Nothing here reads three points ahead, so a contour with fewer points does not fail
            // at this stage.
            foreach (geomSegmentItem g in co.Segments)
                mSegments.Add(g);

            ALLObjectInfoItem pik1 = null;
            if (obj != null)
            {
                pik1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }
            // Deleted points of the object with the same vellenixl number are merged whenever it
            // is found. No newcontur flag gates this.
            if (pik1 != null)
            {
                
                // No RoundClock call reads mPP[2] here, so a pik point list of any length is
                // accepted.
                geomPointItem[] mPP = geomPointItem.GetObjectPoints(pik1.Id, true);
                if (mPP.Length != 0)
                {
                    for (int mPpnt = 0; mPpnt < mPP.Length; mPpnt++)
                    {
                        var mP_4 = mPP[mPpnt];
                        geomPointItem mP_4prev = null;
                        mP_4.pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO;
                        if (mP_4.pntIsDel)
                        {
                            for (int mP_4prevcount = 0; mP_4prevcount < mPpnt; mP_4prevcount++)
                            {
                                if (!mPP[mP_4prevcount].pntIsDel)
                                    mP_4prev = mPP[mP_4prevcount];
                            }
                            if (mP_4prev == null)
                            {
                                for (int mP_5count = mPpnt; mP_5count < mPP.Length; mP_5count++)
                                {
                                    if (!mPP[mP_5count].pntIsDel) mP_4prev = mPP[mP_5count];
                                }
                            }

                            if (mP_4prev != null)
                            {
                                // The bound is fixed before the scan, as in the contour overload
                                // above.
                                for (int mPcount = 0, mPcount_d1 = mPoints.Count; mPcount < mPcount_d1; mPcount++)
                                {
                                    // A point qualifies by stored Id or by equal X and Y, so
                                    // several own points can match one anchor. The same deleted
                                    // object is then inserted after each of them, and the list may
                                    // hold it more than once.
                                    if (mPoints[mPcount].pntUtPointId == mP_4prev.Id
                                        || mPoints[mPcount].EqualsXY(mP_4prev))
                                    {
                                        if (!((((int)mPoints[mPcount].pntStatus) & 1) == 1))
                                            mPoints.Insert(mPcount + 1, mP_4);
                                        else
                                        {
                                            if (!((((int)mPoints[mPcount].pntStatus) & 2) == 2))
                                                mPoints[mPcount].pntStatus = 0;
                                            else
                                                mPoints[mPcount].pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO;
                                            mP_4.pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO_END_CONTUR;
                                            mPoints.Insert(mPcount + 1, mP_4);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool isFirst = true;
            XmlNode unit = null;
            bool isInside = false;
            int num1 = 0;
            int num2 = 0;
            foreach (geomPointItem mP_ in mPoints)
            {
                num2++;
                if (isFirst)
                {
                    unit = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, unit, "TypeUnit", "Точка", false);
                    
                    // Former coordinates are written whenever the point is not prefixed
                    // GEOP_PREF_N.
                    if (mP_.OldNumView[0] != (int)geomNumPrefixType.GEOP_PREF_N)
                    {
                        XmlNode xxxx1 = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                            AddAttribute(Doc, xxxx1, "X", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, xxxx1, "Y", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, xxxx1, "X", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, xxxx1, "Y", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, xxxx1, "NumGeopoint", mP_.OldNum, false);

                        unit.AppendChild(xxxx1);
                    }
                    

                    XmlNode xxxx2 = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, xxxx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, xxxx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, xxxx2, "NumGeopoint", mP_.OldNum, false);
                    AddAttribute(Doc, xxxx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "PointPref",
                        (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                        ? "н" : "");
                    AddAttributeIfNotEmpty(Doc, xxxx2, "GeopointOpred", mP_.pntMethod);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "Formula", mP_.pntFormula);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "GeopointZacrep", mP_.pntKindText);

                    unit.AppendChild(xxxx2);

                    isFirst = false;
                }

                XmlNode xxx = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, xxx, "TypeUnit", "Точка", false);//only point
                // The prefix test runs for each point. A contour that mixes prefixed and
                // unprefixed points therefore mixes units with and without OldOrdinate.
                if (mP_.OldNumView[0] != (int)geomNumPrefixType.GEOP_PREF_N)
                {
                    XmlNode xx1 = Doc.CreateElement("OldOrdinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, xx1, "X", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xx1, "Y", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, xx1, "X", mP_.OldX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xx1, "Y", mP_.OldY.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, xx1, "NumGeopoint", mP_.OldNum, false);

                    xxx.AppendChild(xx1);
                }


                XmlNode xx2 = Doc.CreateElement("NewOrdinate");
                if (changeXY)
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                }
                else
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                }
                AddAttribute(Doc, xx2, "NumGeopoint", mP_.OldNum, false);
                AddAttribute(Doc, xx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                AddAttributeIfNotEmpty(Doc, xx2, "PointPref",
                    (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                    ? "н" : "");
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointOpred", mP_.pntMethod);
                AddAttributeIfNotEmpty(Doc, xx2, "Formula", mP_.pntFormula);
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointZacrep", mP_.pntKindText);

                // A deleted point ends with OldOrdinate alone, or with an empty unit when it also
                // carries the GEOP_PREF_N prefix.
                if (!mP_.pntIsDel)
                    xxx.AppendChild(xx2);
                if (isInside)
                    SpatialElement.AppendChild(xxx);
                else
                    SpatialElement.PrependChild(xxx);

                // Contour splitting and num1 work as in the other overloads. Here num2 counts
                // every point, including deleted ones.
                if ((((int)mP_.pntStatus) & 1) == 1)
                {
                    if (num1 == 0)
                        num1 = num2;
                    if (unit != null)
                    {
                        if (isInside)
                            SpatialElement.AppendChild(unit);
                        else
                            SpatialElement.PrependChild(unit);
                    }
                    Node.AppendChild(SpatialElement);
                    SpatialElement = Doc.CreateElement("SpatialElement");
                    isFirst = true;
                    isInside = true;
                }
            }

            //границы
            XmlNode Borders = Doc.CreateElement("Borders");

            // все сегменты объекта
            int sgmNum = 1;
            int num = 1;
            bool isfirstSegment = true;
            // Borders use only co.Segments. Spliced deleted points raise num2, and so num1, but
            // add no segments, so the first ring's mirrored numbers start from a count that
            // includes them.
            foreach (geomSegmentItem mL_ in mSegments)
            {
                XmlNode Border = Doc.CreateElement("Border");
                if (isfirstSegment)
                {
                    AddAttribute(Doc, Border, "Point1", (num1 - sgmNum + 1).ToString(), false);
                    if (sgmNum == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (num1 - sgmNum + 2).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, Border, "Point1", (sgmNum).ToString(), false);
                    if ((((int)mL_.BegStatus) & 1) == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (sgmNum + 1).ToString(), false);
                }

                AddAttribute(Doc, Border, "Spatial", num.ToString(), false);


                XmlNode Edge = Doc.CreateElement("Edge");
                XmlNode Length = Doc.CreateElement("Length");               
                Length.InnerText = mL_.segHzProlozh.ToString("0.00").Replace(',', '.');

                XmlNode Definition = Doc.CreateElement("Definition");
                Definition.InnerText = PB(mL_.segDescr);

                Edge.AppendChild(Length);
                if (mL_.segDescr != string.Empty)
                    Edge.AppendChild(Definition);
                Border.AppendChild(Edge);
                if (isfirstSegment)
                    Borders.PrependChild(Border);
                else
                    Borders.AppendChild(Border);
                sgmNum++;

                if ((((int)mL_.BegStatus) & 1) == 1)
                {
                    num++;
                    sgmNum = 1;
                    isfirstSegment = false;
                }


            }

            if (border)
                Node.AppendChild(Borders);

            Parent.AppendChild(Node);
        }


        /// <summary>
        /// This writes a single Ordinate per point, without former coordinates. Zone, coordinate
        /// system and the deleted-point merge all use obj.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, geomContourItem co, String GUID, bool changeXY,
    bool border, bool newcontur, ALLObjectInfoItem obj, bool onlyord)
            : base()
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // единица пространственной компоненты (на каждую точку)

            // важно

            string csCode = co.cnNumZone;
            // Zone and name fall back to obj, the same object used below to find the deleted
            // points.
            if (string.IsNullOrEmpty(csCode))
            {
                if (obj != null)
                {
                    csCode = obj.zuNoteZON;
                }
            }
            string name = co.cnSystemCoordinat;
            if (string.IsNullOrEmpty(name))
            {
                if (obj != null)
                {
                    name = obj.zuSystemCoord;
                }
            }

            this.AddAttribute(Doc, Node, "CsCode", csCode, false);
            this.AddAttributeIfNotEmpty(Doc, Node, "Name", name);

            //Пространственный элемент
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            // Points are taken from the contour with pntIsDel cleared, so in this overload only
            // points spliced from pik can lose their Ordinate.
            List<geomPointItem> mPoints = new List<geomPointItem>();
            List<geomSegmentItem> mSegments = new List<geomSegmentItem>();
            foreach (geomPointItem g in co.Points)
            {
                g.pntIsDel = false;//попытка коррекции 20-05-2016 11:10:45
                mPoints.Add(g);
            }
            foreach (geomSegmentItem g in co.Segments)
                mSegments.Add(g);

            // The contour must hold at least three points, or this throws.
            bool cross221 = RegConvert.RoundClock(mPoints[1].pntX, mPoints[1].pntY, mPoints[0].pntX, mPoints[0].pntY,
               mPoints[2].pntX, mPoints[2].pntY);

            ALLObjectInfoItem pik = null;
            if (obj != null)
            {
                pik = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }
            // The merge runs only for an existing contour, when newcontur is false.
            if (pik != null & !newcontur)
            {
                List<geomPointItem> mPoints1 = new List<geomPointItem>();
                // The matching object's points are fetched by Id. Their status is overwritten in
                // the loop below even when none of them is deleted.
                geomPointItem[] mPP = geomPointItem.GetObjectPoints(pik.Id, true);
                if (mPP.Length != 0)
                {
                    bool cross221_1 = RegConvert.RoundClock(mPP[1].pntX, mPP[1].pntY, mPP[0].pntX,
                        mPP[0].pntY, mPP[2].pntX, mPP[2].pntY);
                    for (int mPpnt = 0; mPpnt < mPP.Length; mPpnt++)
                    {
                        var mP_4 = mPP[mPpnt];
                        geomPointItem mP_4prev = null;
                        mP_4.pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO;
                        if (mP_4.pntIsDel)
                        {
                            for (int mP_4prevcount = 0; mP_4prevcount < mPpnt; mP_4prevcount++)
                            {
                                if (!mPP[mP_4prevcount].pntIsDel)
                                    mP_4prev = mPP[mP_4prevcount];
                            }
                            if (mP_4prev == null)
                            {
                                for (int mP_5count = mPpnt; mP_5count < mPP.Length; mP_5count++)
                                {
                                    if (!mPP[mP_5count].pntIsDel) mP_4prev = mPP[mP_5count];
                                }
                            }

                            if (mP_4prev != null)
                            {
                                // The bound is re-read on each pass, so newly inserted points are
                                // scanned as well.
                                for (int mPcount = 0; mPcount < mPoints.Count; mPcount++)
                                {
                                    // Because the bound is re-read, a point inserted at mPcount +
                                    // 1 is itself compared on the next pass, and entries pushed
                                    // toward the end are still reached.
                                    if (mPoints[mPcount].pntUtPointId == mP_4prev.Id
                                        || mPoints[mPcount].EqualsXY(mP_4prev))
                                    {
                                        if (!((((int)mPoints[mPcount].pntStatus) & 1) == 1))
                                            mPoints.Insert(mPcount + 1, mP_4);
                                        else
                                        {
                                            if (!((((int)mPoints[mPcount].pntStatus) & 2) == 2))
                                                mPoints[mPcount].pntStatus = 0;
                                            else
                                                mPoints[mPcount].pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO;
                                            mP_4.pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO_END_CONTUR;
                                            mPoints.Insert(mPcount + 1, mP_4);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool isFirst = true;
            XmlNode unit = null;
            bool isInside = false;
            int num1 = 0;
            int num2 = 0;
            // Each unit gets a single Ordinate from pntX and pntY. OldX and OldY are never
            // written, and newcontur matters only for the merge above.
            foreach (geomPointItem mP_ in mPoints)
            {
                num2++;
                if (isFirst)
                {
                    unit = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, unit, "TypeUnit", "Точка", false);

                    // The copy's Ordinate is filled from the same fields as the per-point Ordinate
                    // below, so the closing unit repeats the ring's first position.
                    XmlNode xxxx2 = Doc.CreateElement("Ordinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, xxxx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, xxxx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, xxxx2, "NumGeopoint", mP_.OldNum, false);
                    AddAttribute(Doc, xxxx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                    // PointPref is always written here, as an empty attribute when there is no
                    // GEOP_PREF_N prefix. Other overloads omit it in that case.
                    AddAttribute(Doc, xxxx2, "PointPref",
                        (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                        ? "н" : "", false);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "GeopointOpred", mP_.pntMethod);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "Formula", mP_.pntFormula);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "GeopointZacrep", mP_.pntKindText);

                    unit.AppendChild(xxxx2);

                    isFirst = false;
                }

                XmlNode xxx = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, xxx, "TypeUnit", "Точка", false);//only point
                XmlNode xx2 = Doc.CreateElement("Ordinate");
                if (changeXY)
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                }
                else
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                }
                AddAttribute(Doc, xx2, "NumGeopoint", mP_.OldNum, false);
                AddAttribute(Doc, xx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                AddAttribute(Doc, xx2, "PointPref",
                    (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                    ? "н" : "", false);
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointOpred", mP_.pntMethod);
                AddAttributeIfNotEmpty(Doc, xx2, "Formula", mP_.pntFormula);
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointZacrep", mP_.pntKindText);

                // A deleted point becomes an SpelementUnit with no Ordinate.
                if (!mP_.pntIsDel)
                    xxx.AppendChild(xx2);
                if (isInside)
                    SpatialElement.AppendChild(xxx);
                else
                    SpatialElement.PrependChild(xxx);

                if ((((int)mP_.pntStatus) & 1) == 1)
                {
                    // num1 takes num2 at the first closing point. For five points with the third
                    // closing, num1 is 3, and points four and five are collected in the next
                    // SpatialElement.
                    if (num1 == 0)
                        num1 = num2;
                    if (unit != null)
                    {
                        if (isInside)
                            SpatialElement.AppendChild(unit);
                        else
                            SpatialElement.PrependChild(unit);
                    }
                    Node.AppendChild(SpatialElement);
                    SpatialElement = Doc.CreateElement("SpatialElement");
                    isFirst = true;
                    isInside = true;
                }
            }

            //границы
            XmlNode Borders = Doc.CreateElement("Borders");

            // все сегменты объекта
            int sgmNum = 1;
            int num = 1;
            bool isfirstSegment = true;
            foreach (geomSegmentItem mL_ in mSegments)
            {
                XmlNode Border = Doc.CreateElement("Border");
                if (isfirstSegment)
                {
                    AddAttribute(Doc, Border, "Point1", (num1 - sgmNum + 1).ToString(), false);
                    if (sgmNum == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (num1 - sgmNum + 2).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, Border, "Point1", (sgmNum).ToString(), false);
                    if ((((int)mL_.BegStatus) & 1) == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (sgmNum + 1).ToString(), false);
                }

                // Spatial carries num, so every border of ring k says k. A ring whose closing
                // segment lacks bit 1 runs on into the next ring's numbering.
                AddAttribute(Doc, Border, "Spatial", num.ToString(), false);


                XmlNode Edge = Doc.CreateElement("Edge");
                XmlNode Length = Doc.CreateElement("Length");                
                Length.InnerText = mL_.segHzProlozh.ToString("0.00").Replace(',', '.');

                XmlNode Definition = Doc.CreateElement("Definition");
                Definition.InnerText = PB(mL_.segDescr);

                Edge.AppendChild(Length);

                if (mL_.segDescr != string.Empty)
                    Edge.AppendChild(Definition);
                Border.AppendChild(Edge);
                // The first ring's borders are prepended one at a time, so their document order is
                // the reverse of the input order.
                if (isfirstSegment)
                    Borders.PrependChild(Border);
                else
                    Borders.AppendChild(Border);
                sgmNum++;

                if ((((int)mL_.BegStatus) & 1) == 1)
                {
                    num++;
                    sgmNum = 1;
                    isfirstSegment = false;
                }


            }

            // With border false, the Borders element is built but never attached, so the output
            // holds only the SpatialElement children.
            if (border)
                Node.AppendChild(Borders);

            Parent.AppendChild(Node);
        }


        /// <summary>
        /// This is the same as the Ordinate-only overload, except that zone and coordinate system
        /// fall back to objForZone. obj is used only to find the object whose deleted points are
        /// merged.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, geomContourItem co, String GUID, bool changeXY,
            bool border, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objForZone, bool onlyord)
            : base()
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // единица пространственной компоненты (на каждую точку)

            // важно

            string csCode = co.cnNumZone;
            // objForZone supplies the zone code only when the contour has none.
            if (string.IsNullOrEmpty(csCode))
            {
                if (objForZone != null)
                {
                    csCode = objForZone.zuNoteZON;
                }
            }
            string name = co.cnSystemCoordinat;
            if (string.IsNullOrEmpty(name))
            {
                if (objForZone != null)
                {
                    name = objForZone.zuSystemCoord;
                }
            }


            this.AddAttribute(Doc, Node, "CsCode", csCode, false);
            this.AddAttributeIfNotEmpty(Doc, Node, "Name", name);

            //Пространственный элемент
            XmlNode SpatialElement = Doc.CreateElement("SpatialElement");

            List<geomPointItem> mPoints = new List<geomPointItem>();
            List<geomSegmentItem> mSegments = new List<geomSegmentItem>();
            foreach (geomPointItem g in co.Points)
            {
                g.pntIsDel = false;//попытка коррекции 20-05-2016 11:10:45
                mPoints.Add(g);
            }
            foreach (geomSegmentItem g in co.Segments)
                mSegments.Add(g);

            bool cross221 = RegConvert.RoundClock(mPoints[1].pntX, mPoints[1].pntY, mPoints[0].pntX, mPoints[0].pntY,
               mPoints[2].pntX, mPoints[2].pntY);

            ALLObjectInfoItem pik = null;
            // obj, not objForZone, drives the lookup. With obj null no deleted points are merged,
            // while zone and name can still fall back to objForZone.
            if (obj != null)
            {
                pik = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            }
            // The merge requires a matching object and newcontur to be false.
            if (pik != null & !newcontur)
            {
                List<geomPointItem> mPoints1 = new List<geomPointItem>();
                geomPointItem[] mPP = geomPointItem.GetObjectPoints(pik.Id, true);
                if (mPP.Length != 0)
                {
                    bool cross221_1 = RegConvert.RoundClock(mPP[1].pntX, mPP[1].pntY, mPP[0].pntX,
                        mPP[0].pntY, mPP[2].pntX, mPP[2].pntY);
                    for (int mPpnt = 0; mPpnt < mPP.Length; mPpnt++)
                    {
                        var mP_4 = mPP[mPpnt];
                        geomPointItem mP_4prev = null;
                        mP_4.pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO;
                        if (mP_4.pntIsDel)
                        {
                            for (int mP_4prevcount = 0; mP_4prevcount < mPpnt; mP_4prevcount++)
                            {
                                if (!mPP[mP_4prevcount].pntIsDel)
                                    mP_4prev = mPP[mP_4prevcount];
                            }
                            if (mP_4prev == null)
                            {
                                for (int mP_5count = mPpnt; mP_5count < mPP.Length; mP_5count++)
                                {
                                    if (!mPP[mP_5count].pntIsDel) mP_4prev = mPP[mP_5count];
                                }
                            }

                            if (mP_4prev != null)
                            {
                                for (int mPcount = 0; mPcount < mPoints.Count; mPcount++)
                                {
                                    if (mPoints[mPcount].pntUtPointId == mP_4prev.Id
                                        || mPoints[mPcount].EqualsXY(mP_4prev))
                                    {
                                        if (!((((int)mPoints[mPcount].pntStatus) & 1) == 1))
                                            mPoints.Insert(mPcount + 1, mP_4);
                                        else
                                        {
                                            // The anchor's status is rewritten on the object held
                                            // in mPoints. If that object is one of co.Points, the
                                            // contour sees the changed status after the
                                            // constructor returns.
                                            if (!((((int)mPoints[mPcount].pntStatus) & 2) == 2))
                                                mPoints[mPcount].pntStatus = 0;
                                            else
                                                mPoints[mPcount].pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO;
                                            mP_4.pntStatus = geomPointStatus.GEO_BEG_FOR_AUTO_END_CONTUR;
                                            mPoints.Insert(mPcount + 1, mP_4);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool isFirst = true;
            XmlNode unit = null;
            bool isInside = false;
            int num1 = 0;
            int num2 = 0;
            // As in the other Ordinate-only overload, a deleted point's unit stays empty, because
            // its Ordinate is the only child it can have.
            foreach (geomPointItem mP_ in mPoints)
            {
                num2++;
                if (isFirst)
                {
                    unit = Doc.CreateElement("SpelementUnit");
                    AddAttribute(Doc, unit, "TypeUnit", "Точка", false);

                    XmlNode xxxx2 = Doc.CreateElement("Ordinate");
                    if (changeXY)
                    {
                        AddAttribute(Doc, xxxx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, xxxx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, xxxx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    // NumGeopoint is OldNum here too, even though this overload writes no former
                    // coordinates.
                    AddAttribute(Doc, xxxx2, "NumGeopoint", mP_.OldNum, false);
                    AddAttribute(Doc, xxxx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                    // PointPref is written even when empty, as in the other Ordinate-only
                    // overload.
                    AddAttribute(Doc, xxxx2, "PointPref",
                        (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                        ? "н" : "", false);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "GeopointOpred", mP_.pntMethod);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "Formula", mP_.pntFormula);
                    AddAttributeIfNotEmpty(Doc, xxxx2, "GeopointZacrep", mP_.pntKindText);

                    unit.AppendChild(xxxx2);

                    isFirst = false;
                }

                XmlNode xxx = Doc.CreateElement("SpelementUnit");
                AddAttribute(Doc, xxx, "TypeUnit", "Точка", false);//only point
                XmlNode xx2 = Doc.CreateElement("Ordinate");
                if (changeXY)
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                }
                else
                {
                    AddAttribute(Doc, xx2, "X", mP_.pntX.ToString("0.00").Replace(',', '.'), false);
                    AddAttribute(Doc, xx2, "Y", mP_.pntY.ToString("0.00").Replace(',', '.'), false);
                }
                AddAttribute(Doc, xx2, "NumGeopoint", mP_.OldNum, false);
                AddAttribute(Doc, xx2, "DeltaGeopoint",
                        mP_.pntError.ToString("0.00").Replace(',', '.'), false);
                AddAttribute(Doc, xx2, "PointPref",
                    (mP_.OldNumView[0] == (int)geomNumPrefixType.GEOP_PREF_N)
                    ? "н" : "", false);
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointOpred", mP_.pntMethod);
                AddAttributeIfNotEmpty(Doc, xx2, "Formula", mP_.pntFormula);
                AddAttributeIfNotEmpty(Doc, xx2, "GeopointZacrep", mP_.pntKindText);

                if (!mP_.pntIsDel)
                    xxx.AppendChild(xx2);
                if (isInside)
                    SpatialElement.AppendChild(xxx);
                else
                    SpatialElement.PrependChild(xxx);

                // The first closing point fixes num1 and ends the first, reversed, SpatialElement.
                if ((((int)mP_.pntStatus) & 1) == 1)
                {
                    if (num1 == 0)
                        num1 = num2;
                    if (unit != null)
                    {
                        if (isInside)
                            SpatialElement.AppendChild(unit);
                        else
                            SpatialElement.PrependChild(unit);
                    }
                    Node.AppendChild(SpatialElement);
                    SpatialElement = Doc.CreateElement("SpatialElement");
                    isFirst = true;
                    isInside = true;
                }
            }

            //границы
            XmlNode Borders = Doc.CreateElement("Borders");

            // все сегменты объекта
            int sgmNum = 1;
            int num = 1;
            bool isfirstSegment = true;
            foreach (geomSegmentItem mL_ in mSegments)
            {
                XmlNode Border = Doc.CreateElement("Border");
                if (isfirstSegment)
                {
                    // First-ring borders are mirrored from num1 to match the reversed points. For
                    // example, num1 = 4 gives (4,1), (3,4), (2,3), (1,2) before prepending.
                    AddAttribute(Doc, Border, "Point1", (num1 - sgmNum + 1).ToString(), false);
                    if (sgmNum == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (num1 - sgmNum + 2).ToString(), false);
                }
                else
                {
                    AddAttribute(Doc, Border, "Point1", (sgmNum).ToString(), false);
                    if ((((int)mL_.BegStatus) & 1) == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (sgmNum + 1).ToString(), false);
                }

                // Spatial numbers start at 1 and rise by one per closing segment, in the order the
                // SpatialElements were appended to Node.
                AddAttribute(Doc, Border, "Spatial", num.ToString(), false);


                XmlNode Edge = Doc.CreateElement("Edge");
                XmlNode Length = Doc.CreateElement("Length");               
                Length.InnerText = mL_.segHzProlozh.ToString("0.00").Replace(',', '.');

                XmlNode Definition = Doc.CreateElement("Definition");
                Definition.InnerText = PB(mL_.segDescr);

                Edge.AppendChild(Length);
                if (mL_.segDescr != string.Empty)
                    Edge.AppendChild(Definition);

                Border.AppendChild(Edge);
                if (isfirstSegment)
                    Borders.PrependChild(Border);
                else
                    Borders.AppendChild(Border);
                sgmNum++;

                if ((((int)mL_.BegStatus) & 1) == 1)
                {
                    num++;
                    sgmNum = 1;
                    isfirstSegment = false;
                }


            }

            if (border)
                Node.AppendChild(Borders);

            Parent.AppendChild(Node);
        }

    }
}
