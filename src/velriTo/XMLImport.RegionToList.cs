/*
 * Reads contour geometry from XML into region lists and turns those lists into point, segment and
 * contour items attached to a parcel or an object. The two _GetPointObjectContours methods walk
 * Contour elements in record-number order down to their Ordinate nodes. They fill one actObjRegion
 * per contour with parallel X, Y, Angle and Num lists; one matches camel-case names ignoring case,
 * the other underscore names with exact case. The _RegionToList methods cap the point count, chain
 * each new point to the previous one and recompute contour area. They change the lists they are
 * given, so each list should be converted once. Normalize regroups the rings of each region by
 * containment, using the vertex test in CheckInPolygon.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Xml.Serialization;
using System.Xml.Schema;

using System.Xml;

using allCommonTypeObmen;
using xmlType;

using kiCommonType;
using System.Collections.Generic;
using System.Linq;
using aldeLia;


namespace velriTo
{
    public partial class XMLImport
    {
        /// <summary>
        /// Builds one actObjRegion per Contour child of xn, with one actObjContur per
        /// SpatialElement inside that contour's EntitySpatial. SpatialElement and SpelementUnit are
        /// matched by substring, so any child whose name contains them qualifies, but the Ordinate
        /// check below is case-sensitive. Returns an empty list when xn has no Contour children.
        /// </summary>
        public actListRegion _GetPointObjectContours2015(XmlNode xn)
        {
            actListRegion objlist = new actListRegion();
            objlist.objRegion.Clear();

            SortedDictionary<int, XmlNode> np = new SortedDictionary<int, XmlNode>();
            np.Clear();
            // iii keeps the last key seen, so a contour without NumberRecord follows its
            // predecessor; starting at 0, a leading unnumbered contour gets key 1.
            int iii = 0;
            // num is the 1-based position among Contour children. Example: record 3 as the second
            // contour gives 3*1000000+2 = 3000002, record 2 as the fifth gives 2000005, so record
            // 2 comes first. Ordering holds while fewer than a million contours are read and
            // record numbers stay at or below 2147, beyond which the product leaves int range.
            int num = 0;
            foreach (XmlNode xp in xn.ChildNodes)
            {
                if (xp.Name.ToUpper() == "Contour".ToUpper())
                {
                    num++;
                    // NumberRecord, when present, must be integer text; Convert.ToInt32 throws on
                    // anything else and nothing here catches it.
                    if (xp.Attributes["NumberRecord"] != null)
                        iii = Convert.ToInt32(xp.Attributes["NumberRecord"].Value);
                    else
                    {
                        iii++;
                    }
                    // Contours are keyed by record number so they come out in ascending order
                    // whatever their order in the file. A contour without NumberRecord takes the
                    // previous key plus one. The position in the file is added to the key, so a
                    // repeated record number keeps both contours in file order.
                    np.Add(iii*1000000+num, xp);
                }
            }

            // np.Values yields contours in ascending key order; the name test below repeats the
            // filter above, so every node passes.
            foreach (XmlNode xp in np.Values)
            {
                if (xp.Name.ToUpper() == "Contour".ToUpper())
                {
                    // The region is named by the NumberRecord text, or "-" when absent, even
                    // though such a contour still got a numeric sort key.
                    string cnnum = "-";
                    if (xp.Attributes["NumberRecord"] != null) cnnum = xp.Attributes["NumberRecord"].Value;
                    // A region is added for every Contour, even one without EntitySpatial or
                    // points, so the region count equals the Contour count.
                    objlist.objRegion.Add(new actObjRegion(cnnum, "", -1));
                    foreach (XmlNode xn1 in xp.ChildNodes)
                    {
                        if (xn1.Name.ToUpper() == "EntitySpatial".ToUpper())
                        {
                            // posnum counts Ordinate units across all SpatialElements of one
                            // EntitySpatial, not per ring: two unnumbered rings of five points get
                            // numbers 1 to 5 and 6 to 10.
                            int posnum = 0;
                            foreach (XmlNode xn2 in xn1.ChildNodes)
                            {
                                if (xn2.Name.ToUpper().Contains("SpatialElement".ToUpper()))
                                {
                                    // Each SpatialElement opens a new ring; every point read below
                                    // goes into the last ring of the last region, which is this
                                    // one.
                                    objlist.objRegion[objlist.CountRegion - 1].objContur.Add(new actObjContur());
                                    foreach (XmlNode xn3 in xn2.ChildNodes)
                                    {
                                        if (xn3.Name.ToUpper().Contains("SpelementUnit".ToUpper()))
                                        {
                                            // Only the first child of the unit is read; any
                                            // further children are ignored.
                                            XmlNode xn4 = xn3.ChildNodes[0];

                                            string NumGeopoint = "";
                                            // A missing SuNmb makes the indexer return null, and
                                            // the exception from .Value is caught, leaving the
                                            // number empty so the fallbacks below apply.
                                            try
                                            {
                                                NumGeopoint = xn3.Attributes["SuNmb"].Value;
                                            }
                                            catch
                                            {
                                                NumGeopoint = "";
                                            }

                                            if (xn4.Name.Contains("Ordinate"))
                                            {
                                                posnum++;
                                                double x;
                                                double y;
                                                double ang = 0;
                                                // Parsing uses invariant culture, so the decimal
                                                // separator must be a point; text that fails to
                                                // parse leaves the coordinate at 0. The X and Y
                                                // attributes themselves must exist.
                                                Double.TryParse(xn4.Attributes["X"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x);
                                                Double.TryParse(xn4.Attributes["Y"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out y);
                                                // DeltaGeopoint is optional; when absent or
                                                // unparsable the angle stays 0.
                                                if (xn4.Attributes["DeltaGeopoint"] != null)
                                                {
                                                    try
                                                    {
                                                        Double.TryParse(xn4.Attributes["DeltaGeopoint"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out ang);
                                                    }
                                                    catch
                                                    {
                                                        ang = 0;
                                                    }
                                                }

                                                // Point number fallback order: SuNmb on the unit,
                                                // then OrdNmb on the ordinate, then the running
                                                // posnum as text.
                                                if (NumGeopoint == "")
                                                {
                                                    if (xn4.Attributes["OrdNmb"] != null)
                                                    {
                                                        try
                                                        {
                                                            NumGeopoint = xn4.Attributes["OrdNmb"].Value;
                                                        }
                                                        catch
                                                        {
                                                            NumGeopoint = posnum.ToString();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        NumGeopoint = posnum.ToString();
                                                    }
                                                }


                                                // The four lists are appended together, so index i
                                                // in X, Y, Angle and Num always describes the same
                                                // point; the conversion methods rely on this.
                                                objlist.objRegion[objlist.CountRegion - 1].objContur[objlist.objRegion[objlist.CountRegion - 1].CountContur - 1].X.Add(x);
                                                objlist.objRegion[objlist.CountRegion - 1].objContur[objlist.objRegion[objlist.CountRegion - 1].CountContur - 1].Y.Add(y);
                                                objlist.objRegion[objlist.CountRegion - 1].objContur[objlist.objRegion[objlist.CountRegion - 1].CountContur - 1].Angle.Add(ang);
                                                objlist.objRegion[objlist.CountRegion - 1].objContur[objlist.objRegion[objlist.CountRegion - 1].CountContur - 1].Num.Add(NumGeopoint);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return objlist;
        }

        /// <summary>
        /// Same walk as the 2015 reader for underscore element names compared with exact case.
        /// Number_Record is required here: a missing attribute fails at .Value and non-numeric text
        /// fails in Convert.ToInt32, and neither is caught.
        /// </summary>
        public actListRegion _GetPointObjectContours2014(XmlNode xn)
        {
            actListRegion objlist = new actListRegion();

            objlist.objRegion.Clear();

            SortedDictionary<int, XmlNode> np = new SortedDictionary<int, XmlNode>();
            np.Clear();
            int num = 0;
            foreach (XmlNode xp in xn.ChildNodes)
            {
                if (xp.Name == "Contour")
                {
                    num++;
                    // Key is record*1000000 + position, so record 4 at position 1 gives 4000001;
                    // repeated record numbers keep file order.
                    int i1 = Convert.ToInt32(xp.Attributes["Number_Record"].Value);
                    np.Add(i1*1000000+num, xp);
                }
            }

            foreach (XmlNode xp in np.Values)
            {
                if (xp.Name == "Contour")
                {
                    objlist.objRegion.Add(new actObjRegion(xp.Attributes["Number_Record"].Value, "", -1));
                    foreach (XmlNode xn1 in xp.ChildNodes)
                    {
                        if (xn1.Name == "Entity_Spatial")
                        {
                            // As in the 2015 reader, posnum runs across all rings of one
                            // Entity_Spatial.
                            int posnum = 0;
                            foreach (XmlNode xn2 in xn1.ChildNodes)
                            {
                                if (xn2.Name.Contains("Spatial_Element"))
                                {
                                    objlist.objRegion[objlist.CountRegion - 1].objContur.Add(new actObjContur());
                                    foreach (XmlNode xn3 in xn2.ChildNodes)
                                    {
                                        if (xn3.Name.Contains("Spelement_Unit"))
                                        {
                                            XmlNode xn4 = xn3.ChildNodes[0];

                                            string NumGeopoint = "";
                                            try
                                            {
                                                NumGeopoint = xn3.Attributes["Su_Nmb"].Value;
                                            }
                                            catch
                                            {
                                                NumGeopoint = "";
                                            }

                                            if (xn4.Name.Contains("Ordinate"))
                                            {
                                                posnum++;
                                                double x;
                                                double y;
                                                double ang = 0;
                                                Double.TryParse(xn4.Attributes["X"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x);
                                                Double.TryParse(xn4.Attributes["Y"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out y);
                                                // A missing Delta_Geopoint throws on .Value; the
                                                // catch leaves the angle at 0.
                                                try
                                                {
                                                    Double.TryParse(xn4.Attributes["Delta_Geopoint"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out ang);
                                                }
                                                catch
                                                {
                                                    ang = 0;
                                                }

                                                // Ord_Nmb is read through the exception path: when
                                                // absent, the catch falls back to the running
                                                // posnum.
                                                if (NumGeopoint == "")
                                                {
                                                    try
                                                    {
                                                        NumGeopoint = xn4.Attributes["Ord_Nmb"].Value;
                                                    }
                                                    catch
                                                    {
                                                        NumGeopoint = posnum.ToString();
                                                    }
                                                }


                                                objlist.objRegion[objlist.CountRegion - 1].objContur[objlist.objRegion[objlist.CountRegion - 1].CountContur - 1].X.Add(x);
                                                objlist.objRegion[objlist.CountRegion - 1].objContur[objlist.objRegion[objlist.CountRegion - 1].CountContur - 1].Y.Add(y);
                                                objlist.objRegion[objlist.CountRegion - 1].objContur[objlist.objRegion[objlist.CountRegion - 1].CountContur - 1].Angle.Add(ang);
                                                objlist.objRegion[objlist.CountRegion - 1].objContur[objlist.objRegion[objlist.CountRegion - 1].CountContur - 1].Num.Add(NumGeopoint);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return objlist;
        }

        /// <summary>
        /// Converts regions into land contours of a parcel: one geomContourItem per region, so
        /// every ring of a region shares that contour's Id. Each ring's last vertex is removed, the
        /// remaining points are created in order, and a segment is built from the last created
        /// point back to the first.
        /// </summary>
        private void _RegionToListParcel2015(List<actObjRegion> regs, ALLParcelInfoItem _obj, bool replaceXY)
        {

            geomPointStatus GeomPointStatus = geomPointStatus.pntStatusUO_КР;



            // numTp runs across all rings and regions of one call: rings of 4 and 3 points get 1
            // to 4 and 5 to 7.
            double numTp = 1;
            foreach (actObjRegion ore in regs)
            {
                geomContourItem _objcn = new geomContourItem(false, _obj.Id, ore.Name, 0, 0, geomContourTypeObject.cnType_Land, geomContourType.cnType_External, geomContourVid.cnVid_Contour, "", "", "");


                for (var ipp = 0; ipp < ore.CountContur; ipp++)
                {
                    var objzz = ore.objContur[ipp];

                    // The last vertex is removed from all four lists in place, without checking
                    // that it repeats the first. A second call on the same list removes another
                    // point, and a ring with no points makes RemoveAt(-1) throw.
                    objzz.X.RemoveAt(objzz.X.Count - 1);
                    objzz.Y.RemoveAt(objzz.Y.Count - 1);
                    objzz.Angle.RemoveAt(objzz.Angle.Count - 1);
                    objzz.Num.RemoveAt(objzz.Num.Count - 1);
                    // A ring left with fewer than two points is skipped, but its last point has
                    // already been removed.
                    if (objzz.CountPoint < 2) continue;

                    var MaxPointCount = _ctrlObjectPoints.lmTPPoint;
                    // At most lmTPPoint - 1 points are created: with 10 points and a limit of 8,
                    // ip runs 0 to 6 and points 8 to 10 are dropped.
                    var minPoint = Math.Min(objzz.CountPoint, MaxPointCount - 1);

                    geomPointItem pnt = null;
                    geomPointItem npnt = null;
                    geomPointItem firstPoint = null;

                    for (int ip = 0; ip < minPoint; ip++)
                    {
                        // Only the last point actually created in the ring gets the contour-end
                        // status.
                        geomPointStatus pntStatus = ip + 1 == minPoint ? geomPointStatus.pntType_Contur_End : geomPointStatus.pntType_Default;
                        // Each point gets the previous point of the same ring and that point's
                        // status; replaceXY swaps X and Y, and the numTp counter is passed for
                        // every point.
                        pnt = new geomPointItem(_objcn.Id, npnt, null, npnt != null ? npnt.pntStatus : geomPointStatus.pntType_Default, geomPointStatus.pntType_Default, objzz.Num[ip], numTp, (replaceXY) ? objzz.Y[ip] : objzz.X[ip], (replaceXY) ? objzz.X[ip] : objzz.Y[ip], double.MinValue, double.MinValue, objzz.Angle[ip], GeomPointStatus | pntStatus, string.Empty, string.Empty, string.Empty, false, false, string.Empty, -1L, false, true, false);
                        npnt = null;
                        // An Id of long.MinValue stops the ring early. The points made so far
                        // remain, and the ring is left open.
                        if (pnt.Id == long.MinValue)
                            break;


                        if (ip == 0) firstPoint = pnt;
                        npnt = pnt;
                        numTp++;
                    }
                    // If creation stopped on the first point, nothing links the ring back to its
                    // start.
                    if (npnt == null || firstPoint == null) continue;
                    geomSegmentItem segment = null;
                    var pntiperror = 0D;
                    // The two errors are summed only when both are non-zero: 0.1 and 0.2 give 0.3,
                    // while 0.1 and 0 give 0.
                    if (npnt.pntError != 0 & firstPoint.pntError != 0)
                    {
                        pntiperror = npnt.pntError + firstPoint.pntError;
                    }

                    // The segment runs from the last created point back to the first.
                    segment = new geomSegmentItem(npnt, firstPoint, geomSegmentAgreeInfo.Unagreed, geomSegmentStatus.seType_Default, pntiperror, string.Empty, string.Empty, string.Empty, false, false);




                }


                // Area is computed only after all rings of the region are built; Alter rewrites
                // the contour with its own values except the new area.
                _objcn.FillContours();

                var newsquare = _objcn.CalcSquare();
                _objcn.Alter(_objcn.cnIsNew, _objcn.cnObjectId, _objcn.cnNumberRecord, newsquare,
                       _objcn.cnInaccuracy, _objcn.cnTypeObject, _objcn.cnTypeContour, _objcn.cnVidContour, _objcn.cnNumZone, _objcn.cnSystemCoordinat, _objcn.cnFormula);


            }
        }

        /// <summary>
        /// Object variant of the parcel conversion. Differences: the point limit depends on the
        /// parent file type, a region marked prCircle uses the circle kind and passes each point's
        /// R instead of numTp. When existtype is true, non-final points, the segment and the last
        /// point argument take the CN variants.
        /// </summary>
        private void _RegionToListObject2015(List<actObjRegion> regs, ALLObjectInfoItem _obj, bool replaceXY, bool existtype)
        {

            geomPointStatus GeomPointStatus = geomPointStatus.pntStatusUO_КР;

            var numTp = 1D;
            foreach (actObjRegion ore in regs)
            {
                var vcont = geomContourVid.cnVid_Contour;
                if (ore.prCircle) vcont = geomContourVid.cnVidCircle;
                geomContourItem _objcn = new geomContourItem(false, _obj.Id, ore.Name, 0, 0, geomContourTypeObject.cnTypeUO_ОКС, geomContourType.cnType_External, vcont, "", "", "");

                for (var ipp = 0; ipp < ore.CountContur; ipp++)
                {
                    var objzz = ore.objContur[ipp];

                    objzz.X.RemoveAt(objzz.X.Count - 1);
                    objzz.Y.RemoveAt(objzz.Y.Count - 1);
                    objzz.Angle.RemoveAt(objzz.Angle.Count - 1);
                    objzz.Num.RemoveAt(objzz.Num.Count - 1);
                    if (objzz.CountPoint < 2) continue;

                    var MaxPointCount = _ctrlObjectPoints.lmTPPoint;
                    // The limit is lmMPPoint for flMP files, lmKPPoint for flKP files and
                    // lmTPPoint otherwise.
                    if (_obj.FileParent.flType == ALLFileType.flMP) MaxPointCount = _ctrlObjectPoints.lmMPPoint;
                    if (_obj.FileParent.flType == ALLFileType.flKP) MaxPointCount = _ctrlObjectPoints.lmKPPoint;
                    var minPoint = Math.Min(objzz.CountPoint, MaxPointCount - 1);

                    geomPointItem pnt = null;
                    geomPointItem npnt = null;
                    geomPointItem firstPoint = null;

                    for (int ip = 0; ip < minPoint; ip++)
                    {
                        // With existtype the ring's last point still gets the contour-end status;
                        // only the other points switch to pntStatus_CN.
                        geomPointStatus pntStatus = ip + 1 == minPoint ? geomPointStatus.pntType_Contur_End : existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default;
                        // Metod is read only when the list is long enough for this index;
                        // otherwise an empty string is passed. The R list is not trimmed above, so
                        // R[ip] still lines up with the first points.
                        pnt = new geomPointItem(_objcn.Id, npnt, null, npnt != null ? npnt.pntStatus : existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default, existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default, objzz.Num[ip], ore.prCircle ? objzz.R[ip] : numTp, (replaceXY) ? objzz.Y[ip] : objzz.X[ip], (replaceXY) ? objzz.X[ip] : objzz.Y[ip], double.MinValue, double.MinValue, objzz.Angle[ip], GeomPointStatus | pntStatus, (objzz.Metod.Count > ip) ? objzz.Metod[ip] : string.Empty, string.Empty, string.Empty, false, false, string.Empty, -1, false, true, existtype);
                        npnt = null;
                        if (pnt.Id == long.MinValue)
                            break;

                        if (ip == 0) firstPoint = pnt;
                        npnt = pnt;
                        numTp++;
                    }
                    if (npnt == null || firstPoint == null) continue;
                    geomSegmentItem segment = null;
                    var pntiperror = 0D;
                    if (npnt.pntError != 0 & firstPoint.pntError != 0)
                    {
                        pntiperror = npnt.pntError + firstPoint.pntError;
                    }

                    segment = new geomSegmentItem(npnt, firstPoint, geomSegmentAgreeInfo.Unagreed, existtype ? geomSegmentStatus.seTypeCN : geomSegmentStatus.seType_Default, pntiperror, string.Empty, string.Empty, string.Empty, false, false);




                }


                _objcn.FillContours();

                var newsquare = _objcn.CalcSquare();
                _objcn.Alter(_objcn.cnIsNew, _objcn.cnObjectId, _objcn.cnNumberRecord, newsquare,
                       _objcn.cnInaccuracy, _objcn.cnTypeObject, _objcn.cnTypeContour, _objcn.cnVidContour, _objcn.cnNumZone, _objcn.cnSystemCoordinat, _objcn.cnFormula);

            }
        }

        /// <summary>
        /// KP variant that splits each region's rings by closure. A ring whose first and last
        /// coordinates are exactly equal becomes its own closed contour with the ring's Zone and
        /// SK. Any other ring becomes a separate cnVid_Local_THING contour whose points are created
        /// untrimmed, with no end status and no closing segment.
        /// </summary>
        private void _RegionToListObject2015KP(List<actObjRegion> regs, ALLObjectInfoItem _obj, bool replaceXY, bool existtype)
        {

            geomPointStatus GeomPointStatus = geomPointStatus.pntStatusUO_КР;

            var numTp = 1D;
            foreach (actObjRegion ore in regs)
            {
                var vcont = geomContourVid.cnVid_Contour;
                if (ore.prCircle) vcont = geomContourVid.cnVidCircle;

                var lstconR = new List<int>();
                var lstconNoR = new List<int>();
                for (var ipp = 0; ipp < ore.CountContur; ipp++)
                {
                    var objzz = ore.objContur[ipp];

                    // Closure is an exact double comparison, which holds when both ends were
                    // parsed from identical text; a ring with no points throws here.
                    if (objzz.X[0] == objzz.X.Last() && objzz.Y[0] == objzz.Y.Last())
                        lstconR.Add(ipp);
                    else lstconNoR.Add(ipp);
                }

                if (lstconR.Count > 0)
                {
                    foreach (var iipp in lstconR)
                    {
                        actObjContur objzz = ore.objContur[iipp];
                        // Each closed ring gets its own geomContourItem, so its area is computed
                        // separately from the other rings of the region.
                        geomContourItem _objcn = new geomContourItem(false, _obj.Id, ore.Name, 0, 0, geomContourTypeObject.cnTypeUO_ОКС, geomContourType.cnType_External, geomContourVid.cnVid_Contour, objzz.Zone, objzz.SK, "");


                        objzz.X.RemoveAt(objzz.X.Count - 1);
                        objzz.Y.RemoveAt(objzz.Y.Count - 1);
                        objzz.Angle.RemoveAt(objzz.Angle.Count - 1);
                        objzz.Num.RemoveAt(objzz.Num.Count - 1);
                        // The contour item has already been made when a short ring is skipped, so
                        // it keeps no points and no area update.
                        if (objzz.CountPoint < 2) continue;

                        var MaxPointCount = _ctrlObjectPoints.lmTPPoint;
                        if (_obj.FileParent.flType == ALLFileType.flMP) MaxPointCount = _ctrlObjectPoints.lmMPPoint;
                        if (_obj.FileParent.flType == ALLFileType.flKP) MaxPointCount = _ctrlObjectPoints.lmKPPoint;
                        var minPoint = Math.Min(objzz.CountPoint, MaxPointCount - 1);

                        geomPointItem pnt = null;
                        geomPointItem npnt = null;
                        geomPointItem firstPoint = null;

                        for (int ip = 0; ip < minPoint; ip++)
                        {
                            geomPointStatus pntStatus = ip + 1 == minPoint ? geomPointStatus.pntType_Contur_End : existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default;
                            pnt = new geomPointItem(_objcn.Id, npnt, null, npnt != null ? npnt.pntStatus : existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default, existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default, objzz.Num[ip], ore.prCircle ? objzz.R[ip] : numTp, (replaceXY) ? objzz.Y[ip] : objzz.X[ip], (replaceXY) ? objzz.X[ip] : objzz.Y[ip], double.MinValue, double.MinValue, objzz.Angle[ip], GeomPointStatus | pntStatus, (objzz.Metod.Count > ip) ? objzz.Metod[ip] : string.Empty, string.Empty, string.Empty, false, false, string.Empty, -1L, false, true, existtype);
                            npnt = null;
                            if (pnt.Id == long.MinValue)
                                break;

                            if (ip == 0) firstPoint = pnt;
                            npnt = pnt;
                            numTp++;
                        }
                        if (npnt == null || firstPoint == null) continue;
                        geomSegmentItem segment = null;
                        var pntiperror = 0D;
                        if (npnt.pntError != 0 & firstPoint.pntError != 0)
                        {
                            pntiperror = npnt.pntError + firstPoint.pntError;
                        }

                        segment = new geomSegmentItem(npnt, firstPoint, geomSegmentAgreeInfo.Unagreed, existtype ? geomSegmentStatus.seTypeCN : geomSegmentStatus.seType_Default, pntiperror, string.Empty, string.Empty, string.Empty, false, false);




                        // Area is recalculated per closed ring right after its segment is built.
                        _objcn.FillContours();

                        var newsquare = _objcn.CalcSquare();
                        _objcn.Alter(_objcn.cnIsNew, _objcn.cnObjectId, _objcn.cnNumberRecord, newsquare,
                               _objcn.cnInaccuracy, _objcn.cnTypeObject, _objcn.cnTypeContour, _objcn.cnVidContour, _objcn.cnNumZone, _objcn.cnSystemCoordinat, _objcn.cnFormula);

                    }
                }

                if (lstconNoR.Count > 0)
                {

                    foreach (var iipp in lstconNoR)
                    {
                        actObjContur objzz = ore.objContur[iipp];
                        // Open rings keep every point, including the last, because nothing is
                        // removed for them.
                        geomContourItem _objcn = new geomContourItem(false, _obj.Id, ore.Name, 0, 0, geomContourTypeObject.cnTypeUO_ОКС, geomContourType.cnType_External, geomContourVid.cnVid_Local_THING, objzz.Zone, objzz.SK, "");

                        if (objzz.CountPoint < 2) continue;

                        var MaxPointCount = _ctrlObjectPoints.lmTPPoint;
                        if (_obj.FileParent.flType == ALLFileType.flMP) MaxPointCount = _ctrlObjectPoints.lmMPPoint;
                        if (_obj.FileParent.flType == ALLFileType.flKP) MaxPointCount = _ctrlObjectPoints.lmKPPoint;
                        var minPoint = Math.Min(objzz.CountPoint, MaxPointCount - 1);

                        geomPointItem pnt = null;
                        geomPointItem npnt = null;
                        geomPointItem firstPoint = null;

                        for (int ip = 0; ip < minPoint; ip++)
                        {
                            // All points of an open ring share one status, so none is marked as
                            // the contour end; no segment is built and no area is computed for
                            // these contours.
                            geomPointStatus pntStatus = existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default;
                            pnt = new geomPointItem(_objcn.Id, npnt, null, npnt != null ? npnt.pntStatus : existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default, existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default, objzz.Num[ip], ore.prCircle ? objzz.R[ip] : numTp, (replaceXY) ? objzz.Y[ip] : objzz.X[ip], (replaceXY) ? objzz.X[ip] : objzz.Y[ip], double.MinValue, double.MinValue, objzz.Angle[ip], GeomPointStatus | pntStatus, (objzz.Metod.Count > ip) ? objzz.Metod[ip] : string.Empty, string.Empty, string.Empty, false, false, string.Empty, -1L, false, true, existtype);
                            npnt = null;
                            if (pnt.Id == long.MinValue)
                                break;

                            if (ip == 0) firstPoint = pnt;
                            npnt = pnt;
                            numTp++;
                        }

                    }
                }

            }
        }

        /// <summary>
        /// OKS variant that decides closure for the whole region from its first ring and builds one
        /// contour per region. If that ring ends on its first point, every ring is trimmed and
        /// closed with a segment; otherwise all rings are kept open. This requires the region to
        /// have at least one ring with at least one point.
        /// </summary>
        private void _RegionToListObjectOKS2015(List<actObjRegion> regs, ALLObjectInfoItem _obj, bool replaceXY, bool existtype)
        {
            geomPointStatus GeomPointStatus = geomPointStatus.pntStatusUO_КР;

            var numTp = 1D;
            foreach (actObjRegion ore in regs)
            {
                // forceFirst stays true, and the kind stays cnVid_Local_THING, unless the first
                // ring is closed.
                bool forceFirst = true;
                var vcont = geomContourVid.cnVid_Local_THING;
                if (ore.objContur[0].X[ore.objContur[0].X.Count - 1] == ore.objContur[0].X[0] & ore.objContur[0].Y[ore.objContur[0].Y.Count - 1] == ore.objContur[0].Y[0])
                {
                    forceFirst = false;
                    vcont = geomContourVid.cnVid_Contour;
                }
                // prCircle overrides the kind chosen by closure.
                if (ore.prCircle) vcont = geomContourVid.cnVidCircle;
                geomContourItem _objcn = new geomContourItem(false, _obj.Id, ore.Name, 0, 0, geomContourTypeObject.cnTypeUO_ОКС, geomContourType.cnType_External, vcont, "", "", "");



                for (var ipp = 0; ipp < ore.CountContur; ipp++)
                {
                    var objzz = ore.objContur[ipp];
                    // Trimming happens only for closed, non-circle regions; a circle keeps all its
                    // points.
                    if (!forceFirst & !ore.prCircle)
                    {
                        objzz.X.RemoveAt(objzz.X.Count - 1);
                        objzz.Y.RemoveAt(objzz.Y.Count - 1);
                        objzz.Angle.RemoveAt(objzz.Angle.Count - 1);
                        objzz.Num.RemoveAt(objzz.Num.Count - 1);
                    }
                    // A circle is kept even with a single point, since its R value is passed with
                    // the point.
                    if (objzz.CountPoint < 2 & !ore.prCircle) continue;

                    var MaxPointCount = _ctrlObjectPoints.lmTPPoint;
                    if (_obj.FileParent.flType == ALLFileType.flMP) MaxPointCount = _ctrlObjectPoints.lmMPPoint;
                    if (_obj.FileParent.flType == ALLFileType.flKP) MaxPointCount = _ctrlObjectPoints.lmKPPoint;
                    var minPoint = Math.Min(objzz.CountPoint, MaxPointCount - 1);

                    geomPointItem pnt = null;
                    geomPointItem npnt = null;
                    geomPointItem firstPoint = null;

                    for (int ip = 0; ip < minPoint; ip++)
                    {
                        geomPointStatus pntStatus = ip + 1 == minPoint ? geomPointStatus.pntType_Contur_End : existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default;
                        // In an open region even the last point loses the contour-end status.
                        if (forceFirst) pntStatus = existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default;
                        pnt = new geomPointItem(_objcn.Id, npnt, null, npnt != null ? npnt.pntStatus : existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default, existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default, objzz.Num[ip], ore.prCircle ? objzz.R[ip] : numTp, (replaceXY) ? objzz.Y[ip] : objzz.X[ip], (replaceXY) ? objzz.X[ip] : objzz.Y[ip], double.MinValue, double.MinValue, objzz.Angle[ip], GeomPointStatus | pntStatus, string.Empty, string.Empty, string.Empty, false, false, string.Empty, -1L, false, true, existtype);
                        npnt = null;
                        if (pnt.Id == long.MinValue)
                            break;

                        if (ip == 0) firstPoint = pnt;
                        npnt = pnt;
                        numTp++;
                    }
                    if (npnt == null || firstPoint == null) continue;
                    // Only closed regions get the segment from the last point back to the first.
                    if (!forceFirst)
                    {
                        geomSegmentItem segment = null;
                        var pntiperror = 0D;
                        if (npnt.pntError != 0 & firstPoint.pntError != 0)
                        {
                            pntiperror = npnt.pntError + firstPoint.pntError;
                        }

                        segment = new geomSegmentItem(npnt, firstPoint, geomSegmentAgreeInfo.Unagreed, existtype ? geomSegmentStatus.seTypeCN : geomSegmentStatus.seType_Default, pntiperror, string.Empty, string.Empty, string.Empty, false, false);
                    }
                }


                // Area is computed once per region, after all its rings are built.
                _objcn.FillContours();

                var newsquare = _objcn.CalcSquare();
                _objcn.Alter(_objcn.cnIsNew, _objcn.cnObjectId, _objcn.cnNumberRecord, newsquare,
                       _objcn.cnInaccuracy, _objcn.cnTypeObject, _objcn.cnTypeContour, _objcn.cnVidContour, _objcn.cnNumZone, _objcn.cnSystemCoordinat, _objcn.cnFormula);
            }
        }

        /// <summary>
        /// Linear variant: every ring becomes its own open cnVid_Local_THING contour carrying the
        /// given zone and coordinate-system text. Points get no end status and no closing segment.
        /// </summary>
        private void _RegionToListObjectLinear2015(List<actObjRegion> regs, ALLObjectInfoItem _obj, bool replaceXY, bool existtype, string sk, string zone)
        {
            geomPointStatus GeomPointStatus = geomPointStatus.pntStatusUO_КР;

            var numTp = 1D;
            foreach (actObjRegion ore in regs)
            {

                for (var ipp = 0; ipp < ore.CountContur; ipp++)
                {
                    var vcont = geomContourVid.cnVid_Local_THING;
                    geomContourItem _objcn = new geomContourItem(false, _obj.Id, ore.Name, 0, 0, geomContourTypeObject.cnTypeUO_ОКС, geomContourType.cnType_External, vcont, zone, sk, "");

                    var objzz = ore.objContur[ipp];

                    // The last vertex is removed here too, even though the ring is treated as
                    // open.
                    objzz.X.RemoveAt(objzz.X.Count - 1);
                    objzz.Y.RemoveAt(objzz.Y.Count - 1);
                    objzz.Angle.RemoveAt(objzz.Angle.Count - 1);
                    objzz.Num.RemoveAt(objzz.Num.Count - 1);
                    // A skipped ring gets no FillContours or area update, but its contour item was
                    // already created.
                    if (objzz.CountPoint < 2) continue;

                    var MaxPointCount = _ctrlObjectPoints.lmTPPoint;
                    if (_obj.FileParent.flType == ALLFileType.flMP) MaxPointCount = _ctrlObjectPoints.lmMPPoint;
                    if (_obj.FileParent.flType == ALLFileType.flKP) MaxPointCount = _ctrlObjectPoints.lmKPPoint;
                    var minPoint = Math.Min(objzz.CountPoint, MaxPointCount - 1);

                    geomPointItem pnt = null;
                    geomPointItem npnt = null;
                    geomPointItem firstPoint = null;

                    for (int ip = 0; ip < minPoint; ip++)
                    {
                        geomPointStatus pntStatus = existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default;
                        pnt = new geomPointItem(_objcn.Id, npnt, null, npnt != null ? npnt.pntStatus : existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default, existtype ? geomPointStatus.pntStatus_CN : geomPointStatus.pntType_Default, objzz.Num[ip], ore.prCircle ? objzz.R[ip] : numTp, (replaceXY) ? objzz.Y[ip] : objzz.X[ip], (replaceXY) ? objzz.X[ip] : objzz.Y[ip], double.MinValue, double.MinValue, objzz.Angle[ip], GeomPointStatus | pntStatus, string.Empty, string.Empty, string.Empty, false, false, string.Empty, -1L, false, true, existtype);
                        npnt = null;
                        if (pnt.Id == long.MinValue)
                            break;

                        if (ip == 0) firstPoint = pnt;
                        npnt = pnt;
                        numTp++;
                    }
                    // Area is recalculated per ring, since each ring has its own contour item.
                    _objcn.FillContours();

                    var newsquare = _objcn.CalcSquare();
                    _objcn.Alter(_objcn.cnIsNew, _objcn.cnObjectId, _objcn.cnNumberRecord, newsquare,
                           _objcn.cnInaccuracy, _objcn.cnTypeObject, _objcn.cnTypeContour, _objcn.cnVidContour, _objcn.cnNumZone, _objcn.cnSystemCoordinat, _objcn.cnFormula);


                }
            }
        }



        /// <summary>
        /// Regroups rings by containment. Inside each region, a ring that neither contains another
        /// ring nor lies inside one is moved into a new region of its own with the same name.
        /// Example: outer A, hole B inside A and separate C give [C] and then [A, B]; a region with
        /// only one ring is always moved. The input regions are changed in place, and regions left
        /// empty are dropped.
        /// </summary>
        public List<actObjRegion> Normalize(List<actObjRegion> objRegion)
        {
            List<actObjRegion> newobjRegion = new List<actObjRegion>();
            bool isContinue = true;
            for (var ikk = 0; ikk < objRegion.Count; ikk++)
            {
                isContinue = true;
                // After each move the scan restarts from the first ring, because RemoveAt shifts
                // the indexes of the remaining rings.
                while (isContinue)
                {
                    isContinue = false;
                    for (var isk = 0; isk < objRegion[ikk].CountContur; isk++)
                    {
                        bool check = false;
                        bool check1 = false;
                        for (var isj = 0; isj < objRegion[ikk].CountContur; isj++)
                        {
                            if (isk != isj)
                            {
                                // check is true when ring isk lies inside some other ring; check1
                                // is true when some other ring lies inside ring isk.
                                check = check || CheckInPolygon(objRegion[ikk].objContur[isj], objRegion[ikk].objContur[isk]);
                                check1 = check1 || CheckInPolygon(objRegion[ikk].objContur[isk], objRegion[ikk].objContur[isj]);
                            }
                        }
                        if (!check && !check1)
                        {
                            actObjRegion newregion = new actObjRegion(objRegion[ikk].Name, -1);
                            newregion.objContur.Add(objRegion[ikk].objContur[isk]);
                            newobjRegion.Add(newregion);
                            // The ring is removed from the caller's region, so the input list ends
                            // up holding only the rings that stayed grouped.
                            objRegion[ikk].objContur.RemoveAt(isk);
                            isContinue = true;
                            break;
                        }
                    }
                }
            }

            // Regions that still hold rings come after all single-ring regions, in their original
            // order.
            if (objRegion.Count > 0)
            {
                for (var isk = 0; isk < objRegion.Count; isk++)
                {
                    if (objRegion[isk].objContur.Count > 0)
                        newobjRegion.Add(objRegion[isk]);
                }
            }

            return newobjRegion;
        }

        /// <summary>
        /// Returns true only when every vertex of mpdest is inside polygon mp by the even-odd
        /// crossing rule; edges of mpdest are not tested, and a vertex on mp's boundary may count
        /// either way. An mpdest with no points gives true. Example: for square
        /// (0,0),(10,0),(10,10),(0,10) and point (5,5), only the left edge lies left of the point,
        /// so the count is odd and the point is inside.
        /// </summary>
        public static bool CheckInPolygon(actObjContur mp, actObjContur mpdest)
        {
            bool valideteProj = true;

            for (var i = 0; i < mpdest.CountPoint; i++)
            {
                double x = mpdest.X[i];
                double y = mpdest.Y[i];
                bool j = false;
                // iii trails ii by one vertex and starts at the last one, so the edge from the
                // last vertex to the first is tested too.
                for (int ii = 0, iii = mp.CountPoint - 1; ii < mp.CountPoint; iii = ii++)
                {
                    // The half-open test lo <= y < hi counts a vertex shared by two edges once and
                    // never matches a horizontal edge, so the division always has a non-zero
                    // denominator. The crossing counts only when the edge lies left of the point.
                    if ((mp.Y[ii] <= y && y < mp.Y[iii] || mp.Y[iii] <= y && y < mp.Y[ii]) &&
                    (x > (mp.X[iii] - mp.X[ii]) * (y - mp.Y[ii]) / (mp.Y[iii] - mp.Y[ii]) + mp.X[ii]))
                        { j = !j; }
                }

                // A single vertex outside mp makes the whole result false.
                valideteProj &= j;
            }
            return valideteProj;
        }
    }
}
