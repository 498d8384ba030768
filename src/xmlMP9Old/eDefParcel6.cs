/*
 * Builds SpecifyRelatedParcel XML elements under a given parent node for one parcel object,
 * describing how its border changed against a counterpart object that shares its vellenixl number.
 * The constructor loads the parcel's current contours and the counterpart's contours, then picks
 * one output shape. It writes per-easy-contour point changes when the Dyrka parameter is "true",
 * one multi-contour element through eContours6 when the parcel has several contours and the
 * counterpart fewer than two, per-point ChangeBorder lists when no object point carries the ufNew
 * flag, and whole-contour AllBorder and DeleteAllBorder elements otherwise. Coordinates are
 * written with two decimals and a dot separator, with X and Y swapped when changeXY is set. The
 * inherited Doc and Node fields hold the target document and the element being built, and Node is
 * reassigned for each new SpecifyRelatedParcel element.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using System.Windows.Forms;

using Ionic.Zip;
using xmlType;

using Application = System.Windows.Forms.Application;

using kiCommonType;
using aldeLia;
namespace xmlMP9Old
{
    /// <summary>
    /// Does all its work in the constructor: each instance appends one or more SpecifyRelatedParcel
    /// elements to the Parent node passed in, and nothing after construction reads the instance.
    /// </summary>
    public class eDefParcel6 : BaseXML9
    {
        /// <summary>
        /// Reads the Dyrka switch from kiParamItem.param_Dyrka. The constructor uses the result to
        /// pick between the per-easy-contour output and the other branches.
        /// </summary>
        public bool GetDyrkaParam() {

            bool result = false;
            // This is an exact, case-sensitive string comparison, so "True", "1" or a null value
            // all give false and select the non-Dyrka branches.
            result = kiParamItem.param_Dyrka == "true";

            return result;
        }

        /// <summary>
        /// The constructor both builds and attaches the output. It reads the current and
        /// counterpart contours, sets the isArea and Dyrka flags, and then runs exactly one
        /// top-level branch, so the flags must be computed before any element is created. changeXY
        /// swaps the X and Y attributes of every written ordinate, and CoordSys_GUID, frmRub and
        /// dest are passed through unchanged to the helper element builders.
        /// </summary>
        public eDefParcel6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent,
                        ALLObjectInfoItem obj, bool changeXY, string CoordSys_GUID, xmlMP.frmRubric frmRub, string dest)
        {
            // Doc must be set first because every CreateElement and AddAttribute call below goes
            // through it.
            Doc = doc;
            // isArea marks a parcel that now has several contours while the counterpart has at
            // most one. Such a parcel is written as one element holding all its contours.
            bool isArea = false;

            // cons holds the parcel's current contours. cons2 holds the contours of the object
            // found by the same vellenixl number, and it stays null when no such object exists.
            geomContourItem[] cons,cons2 = null;
            //Получаем контура
            cons = geomContourItem.GetContourList(obj.Id,geomContourTypeObject.cntEZ, obj.zuVellenixlNumber);

            // This is the counterpart object with the same vellenixl number. Its contours supply
            // the old geometry, so the points marked as removed come from here.
            ALLObjectInfoItem obj1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            // pntsOld collects every point of every counterpart contour into one flat array. It
            // stays null when there is no counterpart or the counterpart has no contours, and the
            // single-element branch then writes no removed points.
            geomPointItem[] pntsOld = null;
            // iss is the counterpart's contour count, and it stays 0 when no counterpart object
            // was found. It feeds both the isArea test and the Dyrka branch's pairing check.
            int iss = 0;
            if (obj1 != null)
            {
                // The counterpart's contours are requested with its own id and vellenixl number,
                // not the current parcel's.
                cons2 = geomContourItem.GetContourList(obj1.Id, geomContourTypeObject.cntEZ, obj1.zuVellenixlNumber);
                iss = cons2.Length;
                List<geomPointItem> oldPoints = new List<geomPointItem>();
                if (iss > 0)
                {
                    foreach (geomContourItem c in cons2)
                        oldPoints.AddRange(c.Points);
                    // Points are concatenated in contour order, so the flattened array has no
                    // contour boundaries. Only the pntIsDel flag of each point is used later.
                    pntsOld = oldPoints.ToArray();
                }
            }

            // This is a non-short-circuit '&', so both sides are always evaluated; they are cheap
            // comparisons. Example: 3 current contours and no counterpart (iss 0) gives isArea
            // true, while 3 current against 2 counterpart contours gives false.
            if (cons.Length > 1 & iss < 2)
            {
                isArea = true;
            }
            // The counterpart contours get the same FillEndPointContours call that the Dyrka
            // branch makes on each current contour before walking its cnEasyContours. This way
            // both sides are prepared before the positional pairing reads them.
            if (cons2 != null)
            {
                foreach (geomContourItem co in cons2)
                {
                    co.FillEndPointContours();
                }
            }

            // The Dyrka branch is chosen before isArea is looked at, so when the parameter is
            // "true" the isArea result has no effect on the output.
            bool isDyrka = GetDyrkaParam();
            if (isDyrka)
            {


                // conSourceItem is a 1-based position of the current contour. After subtracting
                // one it indexes cons and cons2 in parallel to pair a current contour with the
                // counterpart contour at the same position.
                int conSourceItem = 0;
                foreach (geomContourItem con in cons)
                {
                    conSourceItem++;
                    int j = 0;
                    con.FillEndPointContours();
                    // The source points are fetched again on every contour pass with the same
                    // arguments. They supply the old coordinates for points that link to a source
                    // point through pntUtPointId.
                    geomPointItem[] pntsSource = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);

                    // conEazyItem is the 1-based position of the easy contour inside the current
                    // contour. It picks the easy contour at the same position in the paired
                    // counterpart contour.
                    int conEazyItem = 0;
                    foreach (geomEasyContour ec in con.cnEasyContours)
                    {
                        conEazyItem++;
                        // A new SpecifyRelatedParcel element is made for each easy contour, so a
                        // contour with two easy contours produces two sibling elements with the
                        // same vellenixl number.
                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);
                        // напишем в новое
                        if (obj.zuName == ALLZUName.zuOcenka) {
                            geomContourItem[] cons1111 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.cntEZ, obj.zuVellenixlNumber);
                            if (cons1111.Length > 0) {
                                AddAttribute(Doc, Node, "NumberRecord", cons1111[0].cnNumberRecord);
                            }
                        }


                        // Each point becomes one ChangeBorder element. OldOrdinate is added only
                        // when the point links to a source point that is found, and NewOrdinate is
                        // always added.
                        foreach (geomPointItem pnt in ec.PointArray)
                        {
                            j++;
                            System.Xml.XmlNode N = Doc.CreateElement("ChangeBorder");
                            AddAttribute(Doc, N, "TypeUnit", "Точка", true);

                            // A pntUtPointId of zero or below means the point has no source point,
                            // so no old ordinate can be written and the point is emitted with its
                            // new ordinate only.
                            if (pnt.pntUtPointId > 0)
                            {
                                geomPointItem opsnt = null;
                                // The search has no break, so when several source points share the
                                // id the last one in pntsSource is used.
                                foreach (geomPointItem pnt1 in pntsSource)
                                {
                                    if (pnt1.Id == pnt.pntUtPointId)
                                    {
                                        opsnt = pnt1;
                                    }
                                }
                                if (opsnt != null)
                                {
                                    // The old ordinate takes its coordinates from the source
                                    // point, but its NumGeopoint comes from the current point, so
                                    // old and new ordinates carry the same point number.
                                    System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        // With changeXY set, the X attribute gets pntY and the Y
                                        // attribute gets pntX. Formatting with "0.00" rounds to
                                        // two decimals, and the comma replacement keeps a dot
                                        // separator under cultures that use a comma, so 1234.567
                                        // is written as "1234.57".
                                        AddAttribute(Doc, N1, "X", opsnt.pntY.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N1, "Y", opsnt.pntX.ToString("0.00").Replace(',', '.'));
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, N1, "X", opsnt.pntX.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N1, "Y", opsnt.pntY.ToString("0.00").Replace(',', '.'));
                                    }
                                    AddAttribute(Doc, N1, "NumGeopoint", pnt.pntNum);
                                    N.AppendChild(N1);
                                }

                            }

                            System.Xml.XmlNode N2 = Doc.CreateElement("NewOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, N2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, N2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                            }
                            else
                            {
                                AddAttribute(Doc, N2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, N2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                            }
                            AddAttribute(Doc, N2, "NumGeopoint", pnt.pntNum);
                            // DeltaGeopoint uses the same two-decimal, dot-separated formatting as
                            // the coordinates.
                            AddAttribute(Doc, N2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'));
                            // PointPref is the string "н" when the first element of OldNumView
                            // equals 1085, and an empty string otherwise. The attribute is written
                            // in both cases.
                            AddAttribute(Doc, N2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
                            AddAttributeIfNotEmpty(Doc, N2, "GeopointZacrep", pnt.pntKindText);
                            N.AppendChild(N2);

                            Node.AppendChild(N);
                        }

                        // Removed points are added only when the counterpart has exactly as many
                        // contours as the current parcel and the paired contours have equally many
                        // easy contours. Pairing is purely by position: with 2 and 2 contours,
                        // each holding 3 easy contours, current easy contour k of contour i is
                        // matched with counterpart easy contour k of contour i.
                        if (iss == cons.Length)
                        {
                            if (cons[conSourceItem-1].cnEasyContours.Count == cons2[conSourceItem - 1].cnEasyContours.Count)
                            {

                                foreach (geomPointItem pp in cons2[conSourceItem - 1].cnEasyContours[conEazyItem - 1].PointArray)
                                {
                                    // Only counterpart points flagged pntIsDel are written. Each
                                    // gets an OldOrdinate only, with no NewOrdinate, describing a
                                    // point that left the border.
                                    if (pp.pntIsDel)
                                    {
                                        System.Xml.XmlNode N = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, N, "TypeUnit", "Точка", true);

                                        System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, N1, "X", pp.pntY.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'));
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, N1, "X", pp.pntX.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'));
                                        }
                                        AddAttribute(Doc, N1, "NumGeopoint", pp.pntNum);
                                        N.AppendChild(N1);
                                        // InsertBefore with LastChild places each removed point
                                        // just before the last ChangeBorder already in Node. With
                                        // points A, B, C written and a removed point D, the order
                                        // becomes A, B, D, C, and a second removed point E gives
                                        // A, B, D, E, C. If Node had no child, a null reference
                                        // node makes XmlNode insert at the end.
                                        Node.InsertBefore(N, Node.LastChild);
                                    }
                                }

                            }
                        }

                        // The element is attached only after all its ChangeBorder children,
                        // including removed points, have been added.
                        Parent.AppendChild(Node);
                    }

                
                }
               



            }
            else
            {
                // The non-Dyrka, single-or-matching-contour case. Here the output depends on
                // whether any object point is new.
                if (!isArea)
                {
                    bool ispnt = false;
                    // points1 holds all points of the object across its contours. It is used for
                    // the new-point test and, in the single-element branch, as the list of points
                    // to write.
                    geomPointItem[] points1 = geomPointItem.GetObjectPoints(obj.Id, true);
                    foreach (geomPointItem pp in points1)
                    {
                        // This is a bit-flag test: a point counts as new when the ufNew bit is set
                        // in pntStatus, whatever other status bits it also carries. One new point
                        // anywhere is enough to switch to the whole-border output.
                        if ((pp.pntStatus & geomPointItemStatus.ufNew) == geomPointItemStatus.ufNew) ispnt = true;
                    }

                    bool isContourDel = false;
                    if (!ispnt)
                    {
                        // A zuOcenka object without new points is written as one
                        // SpecifyRelatedParcel per contour, each tagged with that contour's own
                        // NumberRecord.
                        if (obj.zuName == ALLZUName.zuOcenka)
                        {
                            geomContourItem[] cons1111 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.cntEZ, obj.zuVellenixlNumber);
                            if (cons1111.Length > 0)
                            {
                                foreach (geomContourItem co in cons1111)
                                {

                                    // Node is reassigned for each contour. Each element is
                                    // finished and appended to Parent at the end of its own loop
                                    // pass.
                                    Node = Doc.CreateElement("SpecifyRelatedParcel");
                                    AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);
                                    // напишем в новое
                                   
                                        AddAttribute(Doc, Node, "NumberRecord", co.cnNumberRecord);
                                    

                                    geomPointItem[] pntsSource = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);
                                    // Only this contour's points are written here, unlike the
                                    // single-element branch that writes all object points.
                                    geomPointItem[] pnts = co.Points;

                                    int j = 0;
                                    foreach (geomPointItem pnt in pnts)
                                    {
                                        j++;
                                        System.Xml.XmlNode N = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, N, "TypeUnit", "Точка", true);

                                        // For a point with the ufMove bit, both OldOrdinate and
                                        // NewOrdinate are built from the point's own pntX and
                                        // pntY, so the two carry the same coordinates and point
                                        // number.
                                        if ((pnt.pntStatus & geomPointItemStatus.ufMove) == geomPointItemStatus.ufMove)
                                        {
                                            System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, N1, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, N1, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, N1, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, N1, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                            }
                                            AddAttribute(Doc, N1, "NumGeopoint", pnt.pntNum);
                                            N.AppendChild(N1);

                                            System.Xml.XmlNode N2 = Doc.CreateElement("NewOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, N2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, N2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, N2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, N2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                            }
                                            AddAttribute(Doc, N2, "NumGeopoint", pnt.pntNum);
                                            AddAttribute(Doc, N2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
                                            AddAttributeIfNotEmpty(Doc, N2, "GeopointZacrep", pnt.pntKindText);
                                            N.AppendChild(N2);
                                        }
                                        else
                                        {
                                            // A point that is neither moved nor linked to a source
                                            // point is written with a NewOrdinate only.
                                            if (pnt.pntUtPointId <= 0)
                                            {
                                                System.Xml.XmlNode N2 = Doc.CreateElement("NewOrdinate");
                                                if (changeXY)
                                                {
                                                    AddAttribute(Doc, N2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, N2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                                }
                                                else
                                                {
                                                    AddAttribute(Doc, N2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, N2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                                }
                                                AddAttribute(Doc, N2, "NumGeopoint", pnt.pntNum);
                                                AddAttribute(Doc, N2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, N2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
                                                AddAttributeIfNotEmpty(Doc, N2, "GeopointZacrep", pnt.pntKindText);
                                                N.AppendChild(N2);


                                            }
                                            else
                                            {
                                                // For a linked point, the old coordinates come from
                                                // the source point with the matching Id. When none
                                                // matches, the ChangeBorder gets only a NewOrdinate.
                                                geomPointItem opsnt = null;
                                                foreach (geomPointItem pnt1 in pntsSource)
                                                {
                                                    if (pnt1.Id == pnt.pntUtPointId)
                                                    {
                                                        opsnt = pnt1;
                                                    }
                                                }
                                                if (opsnt != null)
                                                {
                                                    System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                                    if (changeXY)
                                                    {
                                                        AddAttribute(Doc, N1, "X", opsnt.pntY.ToString("0.00").Replace(',', '.'));
                                                        AddAttribute(Doc, N1, "Y", opsnt.pntX.ToString("0.00").Replace(',', '.'));
                                                    }
                                                    else
                                                    {
                                                        AddAttribute(Doc, N1, "X", opsnt.pntX.ToString("0.00").Replace(',', '.'));
                                                        AddAttribute(Doc, N1, "Y", opsnt.pntY.ToString("0.00").Replace(',', '.'));
                                                    }
                                                    AddAttribute(Doc, N1, "NumGeopoint", pnt.pntNum);
                                                    N.AppendChild(N1);

                                                }

                                                System.Xml.XmlNode N2 = Doc.CreateElement("NewOrdinate");
                                                if (changeXY)
                                                {
                                                    AddAttribute(Doc, N2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, N2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                                }
                                                else
                                                {
                                                    AddAttribute(Doc, N2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, N2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                                }
                                                AddAttribute(Doc, N2, "NumGeopoint", pnt.pntNum);
                                                AddAttribute(Doc, N2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, N2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
                                                AddAttributeIfNotEmpty(Doc, N2, "GeopointZacrep", pnt.pntKindText);
                                                N.AppendChild(N2);


                                            }
                                        }

                                        Node.AppendChild(N);
                                    }



                                    // The removed points for this contour are gathered from the
                                    // counterpart contours whose NumberRecord equals this
                                    // contour's. Several matching contours contribute all their
                                    // points, and no match leaves an empty array.
                                    geomPointItem[] cnspntArr = null;
                                    geomContourItem[] cons12 = null;
                                    int iss1 = 0;
                                    if (obj1 != null)
                                    {
                                        cons12 = geomContourItem.GetContourList(obj1.Id, geomContourTypeObject.cntEZ, obj1.zuVellenixlNumber);
                                        // iss1 is taken from cons2, which is the counterpart list
                                        // loaded before the branch began. cons2 is also the list
                                        // searched below.
                                        iss1 = cons2.Length;
                                        List<geomPointItem> ipoints = new List<geomPointItem>();

                                        if (iss1 > 0)
                                        {
                                            foreach (geomContourItem c in cons2)
                                            {
                                                if (c.cnNumberRecord == co.cnNumberRecord)
                                                    ipoints.AddRange(c.Points);
                                            }
                                            cnspntArr = ipoints.ToArray();
                                        }
                                    }

                                    // Unlike the Dyrka branch, removed points are appended after
                                    // the contour's own points rather than inserted before the
                                    // last one.
                                    if (cnspntArr != null)
                                    {
                                        foreach (geomPointItem pp in cnspntArr)
                                        {
                                            if (pp.pntIsDel)
                                            {
                                                System.Xml.XmlNode N = Doc.CreateElement("ChangeBorder");
                                                AddAttribute(Doc, N, "TypeUnit", "Точка", true);

                                                System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                                if (changeXY)
                                                {
                                                    AddAttribute(Doc, N1, "X", pp.pntY.ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, N1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'));
                                                }
                                                else
                                                {
                                                    AddAttribute(Doc, N1, "X", pp.pntX.ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, N1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'));
                                                }
                                                AddAttribute(Doc, N1, "NumGeopoint", pp.pntNum);
                                                N.AppendChild(N1);

                                                Node.AppendChild(N);
                                            }
                                        }
                                    }
                                    // Each per-contour element is attached to Parent as soon as
                                    // its points and removed points are written.
                                    Parent.AppendChild(Node);
                                }

                            }
                        }
                        else
                        {
                            // The remaining no-new-point case writes one SpecifyRelatedParcel for
                            // the whole object without a NumberRecord. It lists every object point
                            // followed by every removed counterpart point.
                            Node = Doc.CreateElement("SpecifyRelatedParcel");
                            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);

                            // The source points resolve pntUtPointId links to old coordinates, the
                            // same lookup the per-contour branch uses.
                            geomPointItem[] pntsSource = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);
                         
                            int j = 0;
                            foreach (geomPointItem pnt in points1)
                            {
                                j++;
                                System.Xml.XmlNode N = Doc.CreateElement("ChangeBorder");
                                AddAttribute(Doc, N, "TypeUnit", "Точка", true);

                                // The per-point rules match the zuOcenka branch: a moved point
                                // repeats its own coordinates as old and new, an unlinked point
                                // gets only a new ordinate, and a linked point gets its source
                                // point's coordinates as the old ordinate when found.
                                if ((pnt.pntStatus & geomPointItemStatus.ufMove) == geomPointItemStatus.ufMove)
                                {
                                    System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, N1, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N1, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, N1, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N1, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                    }
                                    AddAttribute(Doc, N1, "NumGeopoint", pnt.pntNum);
                                    N.AppendChild(N1);

                                    System.Xml.XmlNode N2 = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, N2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, N2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                    }
                                    AddAttribute(Doc, N2, "NumGeopoint", pnt.pntNum);
                                    AddAttribute(Doc, N2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, N2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
                                    AddAttributeIfNotEmpty(Doc, N2, "GeopointZacrep", pnt.pntKindText);
                                    N.AppendChild(N2);
                                }
                                else
                                {
                                    if (pnt.pntUtPointId <= 0)
                                    {
                                        System.Xml.XmlNode N2 = Doc.CreateElement("NewOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, N2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, N2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                        }
                                        AddAttribute(Doc, N2, "NumGeopoint", pnt.pntNum);
                                        AddAttribute(Doc, N2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
                                        AddAttributeIfNotEmpty(Doc, N2, "GeopointZacrep", pnt.pntKindText);
                                        N.AppendChild(N2);


                                    }
                                    else
                                    {
                                        geomPointItem opsnt = null;
                                        foreach (geomPointItem pnt1 in pntsSource)
                                        {
                                            if (pnt1.Id == pnt.pntUtPointId)
                                            {
                                                opsnt = pnt1;
                                            }
                                        }
                                        if (opsnt != null)
                                        {
                                            System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, N1, "X", opsnt.pntY.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, N1, "Y", opsnt.pntX.ToString("0.00").Replace(',', '.'));
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, N1, "X", opsnt.pntX.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, N1, "Y", opsnt.pntY.ToString("0.00").Replace(',', '.'));
                                            }
                                            AddAttribute(Doc, N1, "NumGeopoint", pnt.pntNum);
                                            N.AppendChild(N1);

                                        }

                                        System.Xml.XmlNode N2 = Doc.CreateElement("NewOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, N2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, N2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                        }
                                        AddAttribute(Doc, N2, "NumGeopoint", pnt.pntNum);
                                        AddAttribute(Doc, N2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
                                        AddAttributeIfNotEmpty(Doc, N2, "GeopointZacrep", pnt.pntKindText);
                                        N.AppendChild(N2);


                                    }
                                }

                                Node.AppendChild(N);
                            }
                            // Removed points come from the flattened pntsOld of all counterpart
                            // contours, so they are not matched to any particular current contour.
                            if (pntsOld != null)
                            {
                                foreach (geomPointItem pp in pntsOld)
                                {
                                    if (pp.pntIsDel)
                                    {
                                        System.Xml.XmlNode N = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, N, "TypeUnit", "Точка", true);

                                        System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, N1, "X", pp.pntY.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N1, "Y", pp.pntX.ToString("0.00").Replace(',', '.'));
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, N1, "X", pp.pntX.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N1, "Y", pp.pntY.ToString("0.00").Replace(',', '.'));
                                        }
                                        AddAttribute(Doc, N1, "NumGeopoint", pp.pntNum);
                                        N.AppendChild(N1);

                                        Node.AppendChild(N);
                                    }
                                }
                            }

                            // The sub-parcel builder receives Node as its parent node before Node
                            // is attached to Parent. The instance itself is not kept.
                            eExistSubParcels6 itemExSubP = new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                            Parent.AppendChild(Node);

                        }
                    }
                    else if(isContourDel)
                    {
                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);

                        geomPointItem[] pntsSource = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);

                        int j = 0;
                        foreach (geomPointItem pnt in points1)
                        {
                            j++;
                            System.Xml.XmlNode N = Doc.CreateElement("ChangeBorder");
                            AddAttribute(Doc, N, "TypeUnit", "Точка", true);

                            if ((pnt.pntStatus & geomPointItemStatus.ufMove) == geomPointItemStatus.ufMove)
                            {
                                System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, N1, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, N1, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                }
                                else
                                {
                                    AddAttribute(Doc, N1, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, N1, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                }
                                AddAttribute(Doc, N1, "NumGeopoint", pnt.pntNum);
                                N.AppendChild(N1);

                                System.Xml.XmlNode N2 = Doc.CreateElement("NewOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, N2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, N2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                }
                                else
                                {
                                    AddAttribute(Doc, N2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, N2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                }
                                AddAttribute(Doc, N2, "NumGeopoint", pnt.pntNum);
                                AddAttribute(Doc, N2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, N2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
                                AddAttributeIfNotEmpty(Doc, N2, "GeopointZacrep", pnt.pntKindText);
                                N.AppendChild(N2);
                            }
                            else
                            {
                                if (pnt.pntUtPointId <= 0)
                                {
                                    System.Xml.XmlNode N2 = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, N2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, N2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                    }
                                    AddAttribute(Doc, N2, "NumGeopoint", pnt.pntNum);
                                    AddAttribute(Doc, N2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, N2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
                                    AddAttributeIfNotEmpty(Doc, N2, "GeopointZacrep", pnt.pntKindText);
                                    N.AppendChild(N2);


                                }
                                else
                                {
                                    geomPointItem opsnt = null;
                                    foreach (geomPointItem pnt1 in pntsSource)
                                    {
                                        if (pnt1.Id == pnt.pntUtPointId)
                                        {
                                            opsnt = pnt1;
                                        }
                                    }
                                    if (opsnt != null)
                                    {
                                        System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, N1, "X", opsnt.pntY.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N1, "Y", opsnt.pntX.ToString("0.00").Replace(',', '.'));
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, N1, "X", opsnt.pntX.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, N1, "Y", opsnt.pntY.ToString("0.00").Replace(',', '.'));
                                        }
                                        AddAttribute(Doc, N1, "NumGeopoint", pnt.pntNum);
                                        N.AppendChild(N1);

                                    }

                                    System.Xml.XmlNode N2 = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, N2, "X", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N2, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, N2, "X", pnt.pntX.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, N2, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'));
                                    }
                                    AddAttribute(Doc, N2, "NumGeopoint", pnt.pntNum);
                                    AddAttribute(Doc, N2, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, N2, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
                                    AddAttributeIfNotEmpty(Doc, N2, "GeopointZacrep", pnt.pntKindText);
                                    N.AppendChild(N2);


                                }
                            }

                            Node.AppendChild(N);
                        }
                        eExistSubParcels6 itemExSubP = new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                        Parent.AppendChild(Node);

                    }
                    else
                    {
                        // The whole-border case runs when at least one point is new. Each current
                        // contour becomes its own SpecifyRelatedParcel with an AllBorder child,
                        // followed by DeleteAllBorder elements for counterpart contours that no
                        // longer exist. jj is incremented but not read.
                        int jj = 1;
                        foreach (geomContourItem con in cons)
                        {


                            // Node is reassigned for each contour, and each element is appended to
                            // Parent at the end of its pass, so the output order follows the order
                            // of cons.
                            Node = Doc.CreateElement("SpecifyRelatedParcel");
                            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);
                            // NumberRecord is written only when there are several current
                            // contours. A single contour is identified by the vellenixl number
                            // alone.
                            if (cons.Length > 1)
                            {
                                AddAttribute(Doc, Node, "NumberRecord", con.cnNumberRecord);
                                jj++;
                            }

                            System.Xml.XmlNode N = Doc.CreateElement("AllBorder");
                            // The AllBorder element is handed to eEntity_Spatial6 together with
                            // this contour before being attached, so the contour's geometry is
                            // built under N.
                            eEntity_Spatial6 itemSP = new eEntity_Spatial6(Doc, N, con, CoordSys_GUID, changeXY, true, obj);
                            Node.AppendChild(N);

                            // Existing sub-parcels are written once, under the first contour's
                            // element.
                            if (con == cons[0])
                            {
                                eExistSubParcels6 itemExSubP = new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                            }
                            Parent.AppendChild(Node);
                        }
                        // A counterpart contour is treated as removed when no current contour has
                        // its NumberRecord. Example: current records "1" and "2" against
                        // counterpart records "1", "2" and "3" give a DeleteAllBorder for "3"
                        // only.
                        if (cons2 != null)
                        {
                            foreach (geomContourItem co in cons2)
                            {
                                bool isOp = false;
                                foreach (geomContourItem op in cons)
                                {
                                    if (op.cnNumberRecord == co.cnNumberRecord) isOp = true;
                                }
                                if (!isOp)
                                {
                                    // Counterpart contours whose NumberRecord is "-" are skipped
                                    // even when unmatched, so they never produce a
                                    // DeleteAllBorder.
                                    if (co.cnNumberRecord != "-")
                                    {
                                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);
                                        // The removed contour's NumberRecord is written only when
                                        // the current parcel has more than one contour, the same
                                        // condition used for the current contours above. With a
                                        // single current contour the removed element carries just
                                        // the vellenixl number.
                                        if (cons.Length > 1)
                                        {
                                            AddAttribute(Doc, Node, "NumberRecord", co.cnNumberRecord);
                                            jj++;
                                        }

                                        // DeleteAllBorder lists all points of the removed contour
                                        // as OldOrdinate children in contour order, with no
                                        // NewOrdinate.
                                        System.Xml.XmlNode N = Doc.CreateElement("DeleteAllBorder");
                                        geomPointItem[] pp = co.Points;
                                        foreach (geomPointItem p in pp)
                                        {
                                            System.Xml.XmlNode N1 = Doc.CreateElement("OldOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, N1, "X", p.pntY.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, N1, "Y", p.pntX.ToString("0.00").Replace(',', '.'));
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, N1, "X", p.pntX.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, N1, "Y", p.pntY.ToString("0.00").Replace(',', '.'));
                                            }
                                            AddAttribute(Doc, N1, "NumGeopoint", p.pntNum);
                                            N.AppendChild(N1);
                                        }
                                        Node.AppendChild(N);


                                        Parent.AppendChild(Node);
                                    }
                                }
                            }
                        }

                    }
                }
                else
                {
                    // In the isArea case, one SpecifyRelatedParcel carries all current contours
                    // through eContours6 as "NewContour" entries with the "Definition" tag. No
                    // ChangeBorder or removed-point elements are written here.
                    Node = Doc.CreateElement("SpecifyRelatedParcel");
                    AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);
                    // The parcel object is passed twice, in both object argument positions, and
                    // the flag arguments are fixed for this call.
                    eContours6 itemContous = new eContours6(Doc, Node, cons, CoordSys_GUID, 
                        changeXY,true, true,"NewContour", "Definition", false,true,
                        obj, obj, frmRub, dest);

                    // Existing sub-parcels are attached under the same single element, before it
                    // is added to Parent.
                    eExistSubParcels6 itemExSubP = new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                    Parent.AppendChild(Node);
                }
            }
        }


    }
}
