/*
 * Builds SpecifyRelatedParcel XML elements that describe how an adjacent parcel's border changed.
 * It compares the object's current contours and points with those of the source object that has
 * the same vellenixl number in the parent file. The constructor does all the work: it first
 * gathers the earlier contours and their points, then derives the multi-contour flag changeXXY,
 * then picks a layout. The layouts are per easy contour when the Dyrka parameter is on, per-point
 * ChangeBorder lists, whole AllBorder and DeleteAllBorder contours, or a single eContours6
 * rendering. Every branch creates elements through the shared Doc and Node fields and appends each
 * finished Node to Parent. Coordinates written by this class itself always have two decimals and a
 * dot separator, with X and Y swapped when changeXY is set.
 */
using System;
using System.Xml;
using kiCommonType;
using aldeLia;
using xmlType;
using System.Collections.Generic;
using System.Linq;

namespace xmlMP9
{
    /// <summary>
    /// Writes one or more SpecifyRelatedParcel elements under the given parent for an adjacent
    /// parcel whose borders are refined. Which layout is written depends on the Dyrka parameter,
    /// the number of current contours and the number of contours of the source object with the same
    /// vellenixl number.
    /// </summary>
    public class eDefParcel6 : BaseXML9
    {
        /// <summary>
        /// Reads the Dyrka switch with an exact, case-sensitive string comparison, so only the text
        /// "true" turns it on; "True", "1" or null all give false. The result selects the
        /// per-easy-contour layout in the constructor.
        /// </summary>
        public bool GetDyrkaParam()
        {
            bool result = false;            
            result = (kiParamItem.param_Dyrka == "true");
            return result;
        }

        /// <summary>
        /// All output is written while the object is being constructed, and after return Node
        /// refers to the last SpecifyRelatedParcel created, if any. changeXY swaps X and Y in every
        /// OldOrdinate and NewOrdinate written here and is also passed on to the helper writers.
        /// CoordSys_GUID goes only to eContours6, eEntity_Spatial6 and eExistSubParcels6, and
        /// frmRub and dest go only to eContours6 and eExistSubParcels6.
        /// </summary>
        public eDefParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, bool changeXY, string CoordSys_GUID, xmlMP.frmRubric frmRub, string dest)
        {
            // Doc must be set before anything else, because every element below is created through
            // Doc.CreateElement on this field rather than on the doc argument.
            Doc = doc;

            // Stays false unless the check after the source contours are counted sets it. Outside
            // the Dyrka path, a true value sends the object to the single eContours6 rendering at
            // the end.
            bool changeXXY = false;
            // The current contours of the object, looked up by its own id and vellenixl number.
            // The Dyrka path and the multi-contour path both walk this array by index.
            geomContourItem[] cons = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Object, obj.zuVellenixlNumber);
            // The source object with the same vellenixl number in the parent file. It supplies the
            // earlier contours and points used to find deleted points and deleted contours, and it
            // may be null.
            ALLObjectInfoItem sor = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            // These stay null, null and 0 when there is no source object. sorPoints also stays
            // null when the source has no contours, and that makes the non-zuName186 per-point
            // layout skip its deleted-point pass.
            geomPointItem[] sorPoints = null;
            geomContourItem[] earlyunionObjList = null;
            int earlyuCon = 0;

            if (sor != null)
            {
                // The earlier contours are read with the source's own id and number, so earlyuCon
                // is the number of contours the parcel had before.
                earlyunionObjList = geomContourItem.GetContourList(sor.Id, geomContourTypeObject.Object, sor.zuVellenixlNumber);
                earlyuCon = earlyunionObjList.Length;

                // The points of every earlier contour are joined in contour order into one flat
                // array. The per-contour grouping is lost here, which is why the zuName186 layout
                // later regroups earlier points by NumberRecord instead of using sorPoints.
                List<geomPointItem> earlypoints = new List<geomPointItem>();
                if (earlyuCon > 0)
                {
                    foreach (geomContourItem item in earlyunionObjList)
                        earlypoints.AddRange(item.Points);
                    sorPoints = earlypoints.ToArray();
                }
            }

            // Example: three current contours and a source with one contour gives true; three and
            // three gives false. With no source object earlyuCon is 0, so any multi-contour object
            // gives true. A single current contour always leaves the flag false.
            if (cons.Length > 1 && earlyuCon < 2)
                changeXXY = true;

            // The earlier contours get FillEndPointContours before the Dyrka loop reads their
            // cnEasyContours by position. The call also runs when the Dyrka layout is not used.
            if (earlyunionObjList != null)
            {
                foreach (geomContourItem tempcon in earlyunionObjList)
                {
                    tempcon.FillEndPointContours();
                }
            }

            // The Dyrka parameter is checked ahead of changeXXY, so when it is on the
            // multi-contour flag has no effect and this class writes no sub-parcels.
            bool WithDyrka = GetDyrkaParam();

            if (WithDyrka)
            {
                // ccount and ccccount are 1-based counters. The deleted-point pass subtracts one
                // from each to reach the earlier contour and easy contour at the same positions as
                // the current ones.
                int ccount = 0;
                foreach (geomContourItem cont in cons)
                {
                    ccount++;
                    int cpcount = 0;
                    // Runs on each current contour right before its cnEasyContours is enumerated,
                    // the same call the earlier contours got above. Both sides are therefore in
                    // the same state when their easy contours are compared by count and index.
                    cont.FillEndPointContours();

                    // The source points are fetched again for every contour with the same
                    // arguments, from the parent file rather than from the source object. They are
                    // only used here to find the old position of linked points.
                    geomPointItem[] sorp = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);

                    int ccccount = 0;
                    // One SpecifyRelatedParcel is written per easy contour, so a contour with
                    // three easy contours yields three elements, each with the same
                    // VellenixlNumber.
                    foreach (geomEasyContour ccs in cont.cnEasyContours)
                    {
                        ccccount++;
                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                        // For zuName186 objects a NumberRecord comes from the first contour of a
                        // fresh lookup, cont2[0]. Every element in this loop therefore gets that
                        // first contour's record number, whichever contour is being written. With
                        // no contours the attribute is left out.
                        if (obj.zuName == ALLZUName.zuName186)
                        {
                            // The vellenixl number here is the field value, as in the
                            // non-Dyrka path below.
                            geomContourItem[] cont2 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Object, obj.zuVellenixlNumber);
                            if (cont2.Length > 0)
                            {
                                AddAttribute(Doc, Node, "NumberRecord", cont2[0].cnNumberRecord, false);
                            }
                        }


                        // Each point of the easy contour becomes one ChangeBorder, in PointArray
                        // order, holding an optional OldOrdinate followed by a NewOrdinate.
                        foreach (geomPointItem point in ccs.PointArray)
                        {
                            cpcount++;
                            XmlNode boder = Doc.CreateElement("ChangeBorder");
                            AddAttribute(Doc, boder, "TypeUnit", "Точка", true);

                            // A positive pntUtPointId links the point to a source point, while
                            // zero or a negative value means only a NewOrdinate is written. The
                            // scan below is linear and keeps the last match. A link that matches
                            // no source point also leaves out the OldOrdinate.
                            if (point.pntUtPointId > 0)
                            {
                                geomPointItem oldPoint = null;
                                foreach (geomPointItem p in sorp)
                                {
                                    if (p.Id == point.pntUtPointId)
                                        oldPoint = p;
                                }

                                if (oldPoint != null)
                                {
                                    XmlNode oldCoord = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        // With changeXY the stored Y goes to the X attribute and X
                                        // goes to Y. The value is formatted to two decimals in the
                                        // current culture and any comma becomes a dot, so 5423.456
                                        // gives "5423.46" on a comma-decimal system too.
                                        AddAttribute(Doc, oldCoord, "X", oldPoint.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, oldCoord, "Y", oldPoint.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, oldCoord, "X", oldPoint.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, oldCoord, "Y", oldPoint.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    // NumGeopoint is the current point's number even inside
                                    // OldOrdinate, so the old and new coordinates of a point share
                                    // one number.
                                    AddAttribute(Doc, oldCoord, "NumGeopoint", point.pntNum, false);
                                    boder.AppendChild(oldCoord);
                                }
                            }

                            // A NewOrdinate is written for every current point, whether or not an
                            // OldOrdinate was added before it.
                            XmlNode newCoord = Doc.CreateElement("NewOrdinate");

                            if (changeXY)
                            {
                                AddAttribute(Doc, newCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, newCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                            }
                            else
                            {
                                AddAttribute(Doc, newCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                AddAttribute(Doc, newCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                            }

                            AddAttribute(Doc, newCoord, "NumGeopoint", point.pntNum, false);
                            // DeltaGeopoint comes from pntError and is formatted the same way as
                            // the coordinates.
                            AddAttribute(Doc, newCoord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                            // PointPref is "н" only when the first element of OldNumView equals
                            // 1085, and empty otherwise. OldNumView needs at least one element for
                            // this index to succeed.
                            AddAttribute(Doc, newCoord, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false);
                            // GeopointZacrep is added only when pntKindText is not empty, unlike
                            // the other attributes, which are always written.
                            AddAttributeIfNotEmpty(Doc, newCoord, "GeopointZacrep", point.pntKindText);

                            boder.AppendChild(newCoord);

                            Node.AppendChild(boder);
                        }

                        // Deleted points are listed only when the object has exactly as many
                        // contours as the source and the paired contours have the same number of
                        // easy contours. This keeps both index lookups below in range. Otherwise
                        // no deleted points are written for this element. Without a source
                        // earlyuCon is 0, and the loop only runs with at least one contour, so
                        // earlyunionObjList is set whenever this test passes.
                        if (earlyuCon == cons.Length)
                        {

                            // Example: if current contour 2 has easy contours a and b, earlier
                            // contour 2 must also have two. While b is written, deleted points
                            // come from the earlier contour's second easy contour.
                            if (cons[ccount - 1].cnEasyContours.Count == earlyunionObjList[ccount - 1].cnEasyContours.Count)
                            {
                                foreach (geomPointItem point in earlyunionObjList[ccount - 1].cnEasyContours[ccccount - 1].PointArray)
                                {
                                    // Only points flagged pntIsDel in the earlier easy contour are
                                    // written. Each becomes a ChangeBorder holding just an
                                    // OldOrdinate with the earlier coordinates and no NewOrdinate.
                                    if (point.pntIsDel)
                                    {
                                        XmlNode boder = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, boder, "TypeUnit", "Точка", true);

                                        XmlNode oldCoord = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, oldCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, oldCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, oldCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, oldCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        AddAttribute(Doc, oldCoord, "NumGeopoint", point.pntNum, false);
                                        boder.AppendChild(oldCoord);

                                        // Each deleted point is inserted in front of the element's
                                        // current last child, which stays the same node
                                        // throughout. Deleted points therefore keep their source
                                        // order and land before the last point: children A, B, C
                                        // plus deleted D1, D2 become A, B, D1, D2, C. With no
                                        // children yet, XmlNode.InsertBefore with a null reference
                                        // appends at the end.
                                        Node.InsertBefore(boder, Node.LastChild);
                                    }
                                }
                            }
                        }

                        // The element is appended to Parent only after all its ChangeBorder
                        // children are in place.
                        Parent.AppendChild(Node);
                    }
                }
            }
            else
            {
                // A single-contour object, or one whose source already had two or more contours,
                // gets a per-point or whole-contour layout. Otherwise the else branch below hands
                // the whole contour set to eContours6 in one element.
                if (!changeXXY)
                {
                    bool editout = false;
                    // corns2 holds every point of the object. It decides the layout and, for
                    // objects other than zuName186, is the flat point list written into one
                    // element.
                    geomPointItem[] corns2 = geomPointItem.GetObjectPoints(obj.Id, true);
                    
                    foreach (geomPointItem ccc in corns2)
                    {
                        // Any point with the New status bit switches to the whole-contour
                        // AllBorder layout. The bit is tested with a mask, so other status bits on
                        // the point do not matter.
                        if ((ccc.pntStatus & pointStatus.New) == pointStatus.New)
                            editout = true;
                    }

                    // A zuName186 object with no contours is also sent to the whole-contour
                    // layout, so the per-contour branch below only runs when at least one contour
                    // exists.
                    if (obj.zuName == ALLZUName.zuName186)
                    {
                        geomContourItem[] cont = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Object, obj.zuVellenixlNumber);
                        if (cont.Length == 0)
                        {
                            editout = true;
                        }
                    }


                    // With no new points, the change is described point by point as ChangeBorder
                    // entries.
                    if (!editout)
                    {
                        // zuName186 objects get one element per contour with its NumberRecord.
                        // Other objects get a single element covering all their points.
                        if (obj.zuName == ALLZUName.zuName186)
                        {
                            geomContourItem[] cont = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Object, obj.zuVellenixlNumber);
                            if (cont.Length > 0)
                            {
                                foreach (geomContourItem i in cont)
                                {
                                    Node = Doc.CreateElement("SpecifyRelatedParcel");
                                    AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                                    AddAttribute(Doc, Node, "NumberRecord", i.cnNumberRecord, false);

                                    // As in the Dyrka path, the source points come from the parent
                                    // file and are fetched again for each contour.
                                    geomPointItem[] sorp = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);
                                    // The contour's points are written in its own order, one
                                    // ChangeBorder each.
                                    geomPointItem[] tempCorn = i.Points;

                                    int cpcount = 0;


                                    foreach (geomPointItem point in tempCorn)
                                    {
                                        cpcount++;
                                        XmlNode boder = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, boder, "TypeUnit", "Точка", true);
                                        // A moved point gets an OldOrdinate from its linked source
                                        // point, or from the point itself when no link is found,
                                        // and a NewOrdinate from the point.
                                        if ((point.pntStatus & pointStatus.WasMoved) == pointStatus.WasMoved)
                                        {
                                            // The scan over sorp is linear and keeps the last
                                            // source point whose Id matches pntUtPointId.
                                            geomPointItem oldPos = point;
                                            foreach (geomPointItem p in sorp)
                                            {
                                                if (p.Id == point.pntUtPointId)
                                                    oldPos = p;
                                            }
                                            XmlNode oldCoord = Doc.CreateElement("OldOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, oldCoord, "X", oldPos.pntY.ToString("0.00").Replace(',', '.'), false);
                                                AddAttribute(Doc, oldCoord, "Y", oldPos.pntX.ToString("0.00").Replace(',', '.'), false);
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, oldCoord, "X", oldPos.pntX.ToString("0.00").Replace(',', '.'), false);
                                                AddAttribute(Doc, oldCoord, "Y", oldPos.pntY.ToString("0.00").Replace(',', '.'), false);
                                            }
                                            AddAttribute(Doc, oldCoord, "NumGeopoint", point.pntNum, false);
                                            boder.AppendChild(oldCoord);


                                            XmlNode newCoord = Doc.CreateElement("NewOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, newCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                                AddAttribute(Doc, newCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, newCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                                AddAttribute(Doc, newCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                            }
                                            AddAttribute(Doc, newCoord, "NumGeopoint", point.pntNum, false);
                                            AddAttribute(Doc, newCoord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, newCoord, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false);
                                            AddAttributeIfNotEmpty(Doc, newCoord, "GeopointZacrep", point.pntKindText);
                                            boder.AppendChild(newCoord);
                                        }
                                        else
                                        {
                                            // A point that is neither moved nor linked gets only a
                                            // NewOrdinate.
                                            if (point.pntUtPointId <= 0)
                                            {
                                                XmlNode newCoord = Doc.CreateElement("NewOrdinate");
                                                if (changeXY)
                                                {
                                                    AddAttribute(Doc, newCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                                    AddAttribute(Doc, newCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                                }
                                                else
                                                {
                                                    AddAttribute(Doc, newCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                                    AddAttribute(Doc, newCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                                }
                                                AddAttribute(Doc, newCoord, "NumGeopoint", point.pntNum, false);
                                                AddAttribute(Doc, newCoord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                                                AddAttribute(Doc, newCoord, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false);
                                                AddAttributeIfNotEmpty(Doc, newCoord, "GeopointZacrep", point.pntKindText);
                                                boder.AppendChild(newCoord);
                                            }
                                            else
                                            {
                                                // A linked but unmoved point gets an OldOrdinate
                                                // from its source point only when that point is
                                                // found, then a NewOrdinate from its own
                                                // coordinates.
                                                geomPointItem oldPoint = null;
                                                foreach (geomPointItem p in sorp)
                                                {
                                                    if (p.Id == point.pntUtPointId)
                                                        oldPoint = p;
                                                }
                                                if (oldPoint != null)
                                                {
                                                    XmlNode oldCoord = Doc.CreateElement("OldOrdinate");
                                                    if (changeXY)
                                                    {
                                                        AddAttribute(Doc, oldCoord, "X", oldPoint.pntY.ToString("0.00").Replace(',', '.'), false);
                                                        AddAttribute(Doc, oldCoord, "Y", oldPoint.pntX.ToString("0.00").Replace(',', '.'), false);
                                                    }
                                                    else
                                                    {
                                                        AddAttribute(Doc, oldCoord, "X", oldPoint.pntX.ToString("0.00").Replace(',', '.'), false);
                                                        AddAttribute(Doc, oldCoord, "Y", oldPoint.pntY.ToString("0.00").Replace(',', '.'), false);
                                                    }
                                                    AddAttribute(Doc, oldCoord, "NumGeopoint", point.pntNum, false);
                                                    boder.AppendChild(oldCoord);
                                                }

                                                XmlNode newCoord = Doc.CreateElement("NewOrdinate");
                                                if (changeXY)
                                                {
                                                    AddAttribute(Doc, newCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                                    AddAttribute(Doc, newCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                                }
                                                else
                                                {
                                                    AddAttribute(Doc, newCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                                    AddAttribute(Doc, newCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                                }
                                                AddAttribute(Doc, newCoord, "NumGeopoint", point.pntNum, false);
                                                AddAttribute(Doc, newCoord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                                                AddAttribute(Doc, newCoord, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false);
                                                AddAttributeIfNotEmpty(Doc, newCoord, "GeopointZacrep", point.pntKindText);
                                                boder.AppendChild(newCoord);
                                            }
                                        }
                                        Node.AppendChild(boder);
                                    }





                                    // After the current points, deleted points of earlier contours
                                    // with the same NumberRecord are appended, each as a
                                    // ChangeBorder with only an OldOrdinate.
                                    geomPointItem[] tempCorn22 = null;
                                    geomContourItem[] earlyunionObjList2 = null;
                                    int earlyuCon2 = 0;

                                    if (sor != null)
                                    {
                                        earlyunionObjList2 = geomContourItem.GetContourList(sor.Id, geomContourTypeObject.Object, sor.zuVellenixlNumber);
                                        earlyuCon2 = earlyunionObjList.Length;

                                        List<geomPointItem> earlypoints = new List<geomPointItem>();
                                        if (earlyuCon2 > 0)
                                        {
                                            // Only earlier contours whose cnNumberRecord equals
                                            // this contour's are gathered. With earlier records
                                            // "1" and "2", the element for record "2" lists only
                                            // deleted points that were on record "2". If several
                                            // earlier contours share the record, their points are
                                            // joined in order.
                                            foreach (geomContourItem item in earlyunionObjList)
                                                if (item.cnNumberRecord == i.cnNumberRecord)
                                                    earlypoints.AddRange(item.Points);
                                            tempCorn22 = earlypoints.ToArray();
                                        }
                                    }

                                    // tempCorn22 stays null without a source object or with no
                                    // earlier contours. It is an empty array when no earlier
                                    // contour has this record, and in both cases nothing is added.
                                    if (tempCorn22 != null)
                                    {
                                        foreach (geomPointItem point in tempCorn22)
                                        {
                                            // Unlike the Dyrka path, deleted points here are
                                            // appended at the end of the element rather than
                                            // inserted before its last child.
                                            if (point.pntIsDel)
                                            {
                                                XmlNode boder = Doc.CreateElement("ChangeBorder");
                                                AddAttribute(Doc, boder, "TypeUnit", "Точка", true);

                                                XmlNode oldCoord = Doc.CreateElement("OldOrdinate");
                                                if (changeXY)
                                                {
                                                    AddAttribute(Doc, oldCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                                    AddAttribute(Doc, oldCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                                }
                                                else
                                                {
                                                    AddAttribute(Doc, oldCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                                    AddAttribute(Doc, oldCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                                }
                                                AddAttribute(Doc, oldCoord, "NumGeopoint", point.pntNum, false);
                                                boder.AppendChild(oldCoord);

                                                Node.AppendChild(boder);
                                            }
                                        }
                                    }



                                    // Each contour's element is appended to Parent as soon as it
                                    // is complete, so elements appear in contour order. This
                                    // layout writes no sub-parcels.
                                    Parent.AppendChild(Node);
                                }
                            }
                        }
                        else
                        {
                            // For objects other than zuName186, all points go into one
                            // SpecifyRelatedParcel without a NumberRecord, followed by the deleted
                            // points and the sub-parcels.
                            Node = Doc.CreateElement("SpecifyRelatedParcel");
                            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
                            geomPointItem[] sorp = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);

                            int cpcount = 0;


                            // corns2 is not split by contour, so this element lists points in the
                            // order GetObjectPoints returns them.
                            foreach (geomPointItem point in corns2)
                            {
                                cpcount++;
                                XmlNode boder = Doc.CreateElement("ChangeBorder");
                                // The same three cases as in the zuName186 layout apply: moved,
                                // unlinked, and linked but unmoved. TypeUnit is set inside each
                                // branch, so every ChangeBorder still gets it.
                                if ((point.pntStatus & pointStatus.WasMoved) == pointStatus.WasMoved)
                                {
                                    AddAttribute(Doc, boder, "TypeUnit", "Точка", true);
                                    geomPointItem oldPos = point;
                                    foreach (geomPointItem p in sorp)
                                    {
                                        if (p.Id == point.pntUtPointId)
                                            oldPos = p;
                                    }
                                    XmlNode oldCoord = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, oldCoord, "X", oldPos.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, oldCoord, "Y", oldPos.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, oldCoord, "X", oldPos.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, oldCoord, "Y", oldPos.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    AddAttribute(Doc, oldCoord, "NumGeopoint", point.pntNum, false);
                                    boder.AppendChild(oldCoord);


                                    XmlNode newCoord = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, newCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, newCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, newCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, newCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    AddAttribute(Doc, newCoord, "NumGeopoint", point.pntNum, false);
                                    AddAttribute(Doc, newCoord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, newCoord, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false);
                                    AddAttributeIfNotEmpty(Doc, newCoord, "GeopointZacrep", point.pntKindText);
                                    boder.AppendChild(newCoord);
                                }
                                else
                                {
                                    // An unlinked, unmoved point gets only a NewOrdinate.
                                    if (point.pntUtPointId <= 0)
                                    {
                                        AddAttribute(Doc, boder, "TypeUnit", "Точка", true);

                                        XmlNode newCoord = Doc.CreateElement("NewOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, newCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, newCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, newCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, newCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        AddAttribute(Doc, newCoord, "NumGeopoint", point.pntNum, false);
                                        AddAttribute(Doc, newCoord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, newCoord, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false);
                                        AddAttributeIfNotEmpty(Doc, newCoord, "GeopointZacrep", point.pntKindText);
                                        boder.AppendChild(newCoord);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, boder, "TypeUnit", "Точка", true);
                                        // The last source point with a matching Id wins. Without a
                                        // match the OldOrdinate is left out and only the
                                        // NewOrdinate is written.
                                        geomPointItem oldPoint = null;
                                        foreach (geomPointItem p in sorp)
                                        {
                                            if (p.Id == point.pntUtPointId)
                                                oldPoint = p;
                                        }



                                        if (oldPoint != null)
                                        {
                                            XmlNode oldCoord = Doc.CreateElement("OldOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, oldCoord, "X", oldPoint.pntY.ToString("0.00").Replace(',', '.'), false);
                                                AddAttribute(Doc, oldCoord, "Y", oldPoint.pntX.ToString("0.00").Replace(',', '.'), false);
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, oldCoord, "X", oldPoint.pntX.ToString("0.00").Replace(',', '.'), false);
                                                AddAttribute(Doc, oldCoord, "Y", oldPoint.pntY.ToString("0.00").Replace(',', '.'), false);
                                            }
                                            AddAttribute(Doc, oldCoord, "NumGeopoint", point.pntNum, false);
                                            boder.AppendChild(oldCoord);
                                        }


                                        XmlNode newCoord = Doc.CreateElement("NewOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, newCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, newCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, newCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, newCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        AddAttribute(Doc, newCoord, "NumGeopoint", point.pntNum, false);
                                        AddAttribute(Doc, newCoord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, newCoord, "PointPref", (point.OldNumView[0] == 1085) ? "н" : "", false);
                                        AddAttributeIfNotEmpty(Doc, newCoord, "GeopointZacrep", point.pntKindText);
                                        boder.AppendChild(newCoord);
                                    }
                                }
                                Node.AppendChild(boder);
                            }



                            // Deleted points are drawn from the points of all earlier contours
                            // together, so every source point flagged pntIsDel is listed at the
                            // end, after all current points.
                            if (sorPoints != null)
                            {
                                foreach (geomPointItem point in sorPoints)
                                {
                                    if (point.pntIsDel)
                                    {
                                        XmlNode boder = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, boder, "TypeUnit", "Точка", true);

                                        XmlNode oldCoord = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, oldCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, oldCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, oldCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, oldCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        AddAttribute(Doc, oldCoord, "NumGeopoint", point.pntNum, false);
                                        boder.AppendChild(oldCoord);

                                        Node.AppendChild(boder);
                                    }
                                }
                            }

                            // Sub-parcels are written into the same element after the border
                            // changes, and only then is the element appended to Parent.
                            new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                            Parent.AppendChild(Node);
                        }
                    }
                    else
                    {
                        // When any point is new, the change is written as a full redefinition.
                        // Each current contour goes whole into an AllBorder, and then earlier
                        // contours that no longer exist get a DeleteAllBorder element.
                        int counter = 1;


                        foreach (geomContourItem cont in cons)
                        {

                            Node = Doc.CreateElement("SpecifyRelatedParcel");
                            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

                            // A NumberRecord is added only when the object has more than one
                            // current contour; a single contour is written without one.
                            if (cons.Length > 1)
                            {
                                AddAttribute(Doc, Node, "NumberRecord", cont.cnNumberRecord, false);
                                counter++;
                            }

                            XmlNode all_spat = Doc.CreateElement("AllBorder");
                            // eEntity_Spatial6 fills the AllBorder node from this one contour,
                            // with the same coordinate-swap flag.
                            new eEntity_Spatial6(Doc, all_spat, cont, CoordSys_GUID, changeXY, true, obj);

                            Node.AppendChild(all_spat);

                            // Sub-parcels are written once, into the first contour's element.
                            if (cont == cons[0])
                                new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                            Parent.AppendChild(Node);
                        }

                        // An earlier contour counts as removed when no current contour has its
                        // cnNumberRecord. Example: earlier records "1", "2" and "3" with current
                        // records "1" and "3" give one extra element for record "2".
                        if (earlyunionObjList != null)
                        {
                            foreach (geomContourItem tempcon in earlyunionObjList)
                            {
                                bool isHave = false;
                                foreach (geomContourItem con in cons)
                                {
                                    if (con.cnNumberRecord == tempcon.cnNumberRecord)
                                        isHave = true;
                                }

                                if (!isHave)
                                {
                                    // Earlier contours whose record is "-" are never written as
                                    // deleted, even when no current contour matches them.
                                    if (tempcon.cnNumberRecord != "-")
                                    {
                                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

                                        // Records that reach this point are never "-", so the
                                        // condition holds and every deleted-contour element
                                        // carries its NumberRecord.
                                        if (earlyunionObjList.Length > 1 || tempcon.cnNumberRecord != "-")
                                        {
                                            AddAttribute(Doc, Node, "NumberRecord", tempcon.cnNumberRecord, false);
                                            counter++;
                                        }


                                        // DeleteAllBorder holds one OldOrdinate per point of the
                                        // earlier contour, in its order. The OldOrdinates sit
                                        // directly inside it, without ChangeBorder wrappers,
                                        // NewOrdinate or DeltaGeopoint.
                                        XmlNode del_spat = Doc.CreateElement("DeleteAllBorder");
                                        geomPointItem[] points_temp = tempcon.Points;

                                        foreach (geomPointItem point in points_temp)
                                        {
                                            XmlNode oldCoord = Doc.CreateElement("OldOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, oldCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                                AddAttribute(Doc, oldCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, oldCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'), false);
                                                AddAttribute(Doc, oldCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'), false);
                                            }
                                            AddAttribute(Doc, oldCoord, "NumGeopoint", point.pntNum, false);
                                            del_spat.AppendChild(oldCoord);
                                        }

                                        Node.AppendChild(del_spat);

                                        // Deleted-contour elements come after all current-contour
                                        // elements, and none of them gets sub-parcels.
                                        Parent.AppendChild(Node);
                                    }
                                }
                            }
                        }
                    }





                }
                else
                { 
                    // Here the object has several current contours while its source had at most
                    // one. A single element without a NumberRecord is written, and the whole
                    // current contour set is handed to eContours6.
                    Node = Doc.CreateElement("SpecifyRelatedParcel");
                    AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

                    // All current contours go in one call together with changeXY and
                    // CoordSys_GUID; obj fills two argument positions.
                    new eContours6(Doc, Node, cons, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, obj, frmRub, dest);

                    // Sub-parcels follow the contours inside the same element, and the element is
                    // appended to Parent last.
                    new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);

                    Parent.AppendChild(Node);
                }
            }
        }
    }
}
