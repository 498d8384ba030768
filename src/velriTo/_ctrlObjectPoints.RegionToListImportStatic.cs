/*
 * Turns the contours of an actObjRegion into geometry points and segments and fills in the
 * region's square. Each vertex is matched by coordinates against existing geometry before a new
 * numbered point is created. The two static methods serve imports: they attach points to a
 * geomContourItem passed in by the caller and finish by writing the square into it; the DXF one
 * stamps the caller's method, kind and formula even on matched points. RegionToListMI reuses the
 * current object's own points, fills the pgPoints grid, deletes old points left unmatched and then
 * calls mapDrawCurrentObject. The GetColorObject overloads pick a drawing colour from a segment or
 * point status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using kiCommonType;
using allCommonTypeObmen;
using xmlType;
using aldeLia;

namespace velriTo
{
    public partial class _ctrlObjectPoints : UserControl,
        IALLPropPage<ALLObjectInfoItem>,
        IALLPropPage<ALLObjPartInfoItem>,
        IALLDataChangeAuto
    {
        /// <summary>
        /// Builds points for every contour of reg into tmpContour for the object impobj. For each
        /// vertex the lookup order is: project new points, then source-file points, then a new
        /// point. only_this skips both lookups. Points and segments are made only through their
        /// constructors and nothing is returned. What the caller sees directly is reg as
        /// RoundRegion leaves it, a possibly filled reg.Square, and the Alter call on tmpContour.
        /// impobj's File, Project and FileParent are read further down, so impobj must not be null.
        /// </summary>
        public static void RegionToListImportStatic(ALLObjectInfoItem impobj, actObjRegion reg, geomPointItem[] arrMPOld, bool only_this, geomContourItem tmpContour, string kind = "", string formula = "", string metod = "")
        {
            // Runs before any lookup, so every coordinate comparison below works on the region as
            // RoundRegion leaves it.
            RoundRegion(reg);

            // Int32.MinValue is the no-object marker, kept until impobj supplies a real id.
            long impobj_id = Int32.MinValue;
            geomSegmentItem[] segs = null;

            // Starting number for fresh points whenever numbering does not continue after existing
            // new points.
            int num = 1;

            if (impobj != null)
            {
                impobj_id = impobj.Id;
                segs = geomSegmentItem.GetObjectSegments(impobj_id, false);
            }

            ALLObjectInfoItem cur_obj = impobj;
            // ignoreGR is OR'd into every freshly created point. ignoreGRseg is OR'd into segments
            // copied from source geometry. Both depend on whether the object belongs to a file or
            // to a project.
            geomPointStatus ignoreGR;
            geomSegmentStatus ignoreGRseg;

            geomPointItem[] newMP = null;
            geomPointItem[] sourceMP = null;
            geomSegmentItem[] newSegs = null;
            geomSegmentItem[] sourceSegs = null;
            int nxt;
            // File-bound object: vertices are matched only against that file's source points,
            // filtered by zuVellenixlNumber, and its source segments. newMP and newSegs stay null
            // in this branch.
            if (cur_obj.File != null)
            {
                sourceMP = ALLFileInfoItem.GetSourcePoints(cur_obj.File.Id, false, cur_obj.zuVellenixlNumber);
                nxt = num;
                sourceSegs = ALLFileInfoItem.GetSourceSegments(cur_obj.File.Id, false);
                // Fresh points of a file object are flagged Defined; source segments get
                // ignoreGRseg set to No.
                ignoreGR = geomPointStatus.Defined;
                ignoreGRseg = geomSegmentStatus.No;
            }
            else
            {
                // Project object: vertices are matched first against all new points and segments
                // of the project, then against the source geometry of the project's file.
                newMP = ALLFileInfoItem.GetProjectAllNewPoints(cur_obj.Project);
                newSegs = geomSegmentItem.GetProjectSegments(cur_obj.Project, false);
                // When cbOrder evaluates false, source points are read unfiltered and fresh
                // numbering starts at 1. When true, they are filtered by the first zuPrevNumbers
                // entry, so that array needs at least one element, and numbering continues after
                // the project's new points via NextNum.
                if (!GetParam(SetupParams.GetValue("cbOrder", true), false))
                {
                    sourceMP = ALLFileInfoItem.GetSourcePoints(cur_obj.Project.File.Id, false);
                    nxt = num;
                }
                else
                {
                    sourceMP = ALLFileInfoItem.GetSourcePoints(cur_obj.Project.File.Id, false, cur_obj.zuPrevNumbers[0]);
                    nxt = geomPointItem.NextNum(newMP, 0);
                }
                sourceSegs = ALLFileInfoItem.GetSourceSegments(cur_obj.Project.File.Id, false);
                // In a project, fresh points get no extra flag, while segments matched in source
                // geometry have Ignore added.
                ignoreGR = geomPointStatus.No;
                ignoreGRseg = geomSegmentStatus.Ignore;
            }

            // Running order value handed to each point. It is not reset per contour: if contour
            // one has 4 processed points using 1–4, contour two starts at 5.
            double vid_point = 1;
            for (int indCont = 0; indCont < reg.CountContur; indCont++)
            {
                actObjContur contur = reg.objContur[indCont];

                // A contour with fewer than two vertices cannot form a segment. It is skipped
                // entirely and does not advance vid_point.
                if (contur.CountPoint < 2) continue;
                // The per-contour point limit depends on the parent file type: lmTPPoint by
                // default, lmMPPoint for MP, lmKPPoint for KP.
                int lm = lmTPPoint;
                if (cur_obj.FileParent.flType == ALLFileType.MP) lm = lmMPPoint;
                if (cur_obj.FileParent.flType == ALLFileType.KP) lm = lmKPPoint;
                // At most lm − 1 vertices are taken. With 600 vertices and lm = 500, only the
                // first 499 are processed and the rest are dropped silently.
                int countColl = Math.Min(contur.CountPoint, lm - 1);
                // lastPoint starts null for every contour, so no segment ever joins two contours.
                geomPointItem point = null,
                    lastPoint = null, firstPoint = null;
                for (int indPoint = 0; indPoint < countColl; indPoint++)
                {
                    // Only the last processed vertex gets Close: with countColl = 4, only index 3
                    // is flagged. Internal contours get no flag on any vertex.
                    geomPointStatus status = indPoint + 1 == countColl ? geomPointStatus.Close : geomPointStatus.No;
                    // если точки для контуров которые в геометри не нужны часть общего геометрита
                    // описываемого объекта, то пометить как не общую (не общая граница)
                    if (tmpContour.cnVidContour == geomContourVid.Internal)
                        status = geomPointStatus.No;

                    // An explicit number from contur.Num overrides both the matched point's number
                    // and a generated one. When Num is non-empty it must hold an entry for every
                    // processed index.
                    string num_str = String.Empty;
                    if (contur.Num.Count > 0)
                        num_str = contur.Num[indPoint];

                    // есть ли точки с такими координатами в таблице геометрии
                    point = geomPointItem.FindPoint(newMP, contur.X[indPoint], contur.Y[indPoint]);
                    // only_this sends every vertex to the new-point branch, even if geometry
                    // already exists at those coordinates.
                    if (only_this) point = null;
                    if (point != null)
                    {
                        // A match becomes a fresh point on tmpContour that copies coordinates,
                        // heights, error, method, way, kind and formula from the found point. Its
                        // status drops New and adds the flag computed above, so New|Defined on the
                        // last vertex becomes Defined|Close.
                        point = new geomPointItem(tmpContour.Id, null, null,
                            geomPointStatus.No, geomPointStatus.No,
                            num_str == String.Empty ? point.pntNum : num_str,
                            vid_point, point.pntX, point.pntY, point.pntHDown, point.pntHUp,
                            point.pntError,
                            (point.pntStatus & ~geomPointStatus.New) | status,
                            point.pntMethod, point.pntWay, point.pntKind, point.pntIsDel, false, point.pntFormula,
                            point.pntUtPointId, false, true, false);
                    }
                    else
                    {

                        // есть ли точки с такими координатами в исходной геометрии
                        point = geomPointItem.FindPoint(sourceMP, contur.X[indPoint], contur.Y[indPoint]);
                        if (only_this) point = null;
                        if (point != null)
                        {
                            point = new geomPointItem(tmpContour.Id, null, null,
                                geomPointStatus.No, geomPointStatus.No,
                                num_str == String.Empty ? point.pntNum : num_str,
                                vid_point, point.pntX, point.pntY, point.pntHDown, point.pntHUp,
                                point.pntError,
                                (point.pntStatus & ~geomPointStatus.New) | status,
                                point.pntMethod, point.pntWay, point.pntKind, point.pntIsDel, false, point.pntFormula,
                                point.pntUtPointId, false, true, false);
                        }
                        else
                        {
                            // An unmatched vertex becomes a new point. Its number comes from nxt
                            // by post-increment (nxt = 7 yields "7" and leaves 8). Both heights
                            // are Double.MinValue, the error comes from impobj's category, and
                            // method, kind and formula are the caller's.
                            point = new geomPointItem(tmpContour.Id, lastPoint, null,
                                lastPoint == null ? geomPointStatus.No : lastPoint.pntStatus,
                                geomPointStatus.No,
                                num_str == String.Empty ? nxt++.ToString() : num_str,
                                vid_point, contur.X[indPoint], contur.Y[indPoint], Double.MinValue, Double.MinValue,
                                GetErrorByCategoryStatic(impobj),
                                ignoreGR | status, metod, string.Empty, kind, false, false, formula,
                                -1, false, true, false);
                            // lastPoint is handed to the constructor above and then cleared, so
                            // the segment step below builds nothing into this point. The next
                            // vertex still links back to it, because lastPoint is reassigned after
                            // that step.
                            lastPoint = null;
                        }
                    }
                    // A point with Id Int64.MinValue stops the current contour. Later vertices are
                    // skipped, but an external contour is still closed with the points built so
                    // far.
                    if (point.Id == Int64.MinValue)
                    {
                        break;
                    }
                    // запомнить первую точку
                    if (indPoint == 0)
                    {
                        firstPoint = point;
                    }

                    // проверить, есть ли соответств. сегмент
                    if (lastPoint != null)
                    {
                        // Segments between the previous and current point follow the same lookup
                        // order as points: project segments first, then source segments with
                        // ignoreGRseg added, then a new segment.
                        geomSegmentItem itm = geomSegmentItem.FindSegmentByCoords(newSegs, point, lastPoint);
                        if (itm != null)
                        {
                            itm = new geomSegmentItem(lastPoint, point,
                                itm.segAgree, itm.segStatus, itm.segError,
                                itm.segDescr, itm.segNear, itm.segNote, itm.segIsDel, false);
                        }
                        else
                        {
                            itm = geomSegmentItem.FindSegmentByCoords(sourceSegs, point, lastPoint);
                            if (itm != null)
                            {
                                itm = new geomSegmentItem(lastPoint, point,
                                    itm.segAgree, itm.segStatus | ignoreGRseg, itm.segError,
                                    itm.segDescr, itm.segNear, itm.segNote, itm.segIsDel, false);
                            }
                            else
                            {
                                // A new segment's error is the sum of its endpoints' errors only
                                // if both are non-zero: 0.1 and 0.2 give 0.3, but 0.1 and 0 give
                                // 0.
                                double error = 0;
                                if (lastPoint.pntError != 0 && point.pntError != 0)
                                {
                                    error = lastPoint.pntError + point.pntError;
                                }
                                itm = new geomSegmentItem(lastPoint, point,
                                    geomSegmentAgreeInfo.No, geomSegmentStatus.No, error,
                                    String.Empty, String.Empty, String.Empty, false, false);
                            }
                        }
                    }
                    lastPoint = point;
                    vid_point++;
                }
                // Only external contours are closed. The closing segment from last to first point
                // is always new, with no lookup, and its error follows the same both-non-zero
                // rule.
                if (tmpContour.cnVidContour == geomContourVid.External && lastPoint != null && firstPoint != null)
                {
                    // замкнуть контур, если это внешний контур
                    geomSegmentItem itm;
                    double error = 0;
                    if (lastPoint.pntError != 0 && firstPoint.pntError != 0)
                    {
                        error = lastPoint.pntError + firstPoint.pntError;
                    }
                    itm = new geomSegmentItem(lastPoint, firstPoint,
                        geomSegmentAgreeInfo.No, geomSegmentStatus.No, error,
                        String.Empty, String.Empty, String.Empty, false, false);
                }
            }
            // The square is computed only when unset (0 or Double.MinValue) and is rounded to two
            // decimals away from zero, so 12.3456 becomes 12.35. A preset square is kept as is.
            if (reg.Square == 0 || reg.Square == double.MinValue)
                reg.Square = Math.Round(ALLObjectInfoItem.CalcSquareRegion(reg), 2, MidpointRounding.AwayFromZero);

            // Passes every other contour field back unchanged, so only the square changes here.
            tmpContour.Alter(tmpContour.cnIsNew, tmpContour.cnObjectId, tmpContour.cnNumberRecord,
                reg.Square, 0f,
                tmpContour.cnTypeObject, tmpContour.cnTypeContour, tmpContour.cnVidContour,
                tmpContour.cnNumZone, tmpContour.cnSystemCoordinat, tmpContour.cnFormula);
        }

        /// <summary>
        /// Same flow as RegionToListImportStatic, for DXF imports. The difference is in the two
        /// branches that reuse a matched point: they take the caller's metod, kind and formula
        /// rather than the found point's. The imported attributes therefore override stored ones on
        /// every vertex, matched or new.
        /// </summary>
        public static void RegionToListImportStaticDXF(ALLObjectInfoItem impobj, actObjRegion reg, geomPointItem[] arrMPOld, bool only_this, geomContourItem tmpContour, string kind = "", string formula = "", string metod = "")
        {
            // Everything below works on the region as RoundRegion leaves it, exactly as in the
            // non-DXF import.
            RoundRegion(reg);

            long impobj_id = Int32.MinValue;
            geomSegmentItem[] segs = null;

            int num = 1;

            if (impobj != null)
            {
                impobj_id = impobj.Id;
                segs = geomSegmentItem.GetObjectSegments(impobj_id, false);
            }

            ALLObjectInfoItem cur_obj = impobj;
            geomPointStatus ignoreGR;
            geomSegmentStatus ignoreGRseg;

            geomPointItem[] newMP = null;
            geomPointItem[] sourceMP = null;
            geomSegmentItem[] newSegs = null;
            geomSegmentItem[] sourceSegs = null;
            int nxt;
            // A file object matches only its own source geometry, filtered by zuVellenixlNumber. A
            // project object also matches project new points first.
            if (cur_obj.File != null)
            {
                sourceMP = ALLFileInfoItem.GetSourcePoints(cur_obj.File.Id, false, cur_obj.zuVellenixlNumber);
                nxt = num;
                sourceSegs = ALLFileInfoItem.GetSourceSegments(cur_obj.File.Id, false);
                ignoreGR = geomPointStatus.Defined;
                ignoreGRseg = geomSegmentStatus.No;
            }
            else
            {
                newMP = ALLFileInfoItem.GetProjectAllNewPoints(cur_obj.Project);
                newSegs = geomSegmentItem.GetProjectSegments(cur_obj.Project, false);
                // As in the non-DXF import: cbOrder false reads source points unfiltered and
                // numbers from 1; true filters by zuPrevNumbers[0] and continues after newMP.
                if (!GetParam(SetupParams.GetValue("cbOrder", true), false))
                {
                    sourceMP = ALLFileInfoItem.GetSourcePoints(cur_obj.Project.File.Id, false);
                    nxt = num;
                }
                else
                {
                    sourceMP = ALLFileInfoItem.GetSourcePoints(cur_obj.Project.File.Id, false, cur_obj.zuPrevNumbers[0]);
                    nxt = geomPointItem.NextNum(newMP, 0);
                }
                sourceSegs = ALLFileInfoItem.GetSourceSegments(cur_obj.Project.File.Id, false);
                ignoreGR = geomPointStatus.No;
                ignoreGRseg = geomSegmentStatus.Ignore;
            }

            // Order values continue across contours, not restarting at 1 for each one.
            double vid_point = 1;
            for (int indCont = 0; indCont < reg.CountContur; indCont++)
            {
                actObjContur contur = reg.objContur[indCont];

                if (contur.CountPoint < 2) continue;
                int lm = lmTPPoint;
                if (cur_obj.FileParent.flType == ALLFileType.MP) lm = lmMPPoint;
                if (cur_obj.FileParent.flType == ALLFileType.KP) lm = lmKPPoint;
                // Vertices beyond lm − 1 are dropped, where lm depends on the parent file type.
                int countColl = Math.Min(contur.CountPoint, lm - 1);
                geomPointItem point = null,
                    lastPoint = null, firstPoint = null;
                for (int indPoint = 0; indPoint < countColl; indPoint++)
                {
                    geomPointStatus status = indPoint + 1 == countColl ? geomPointStatus.Close : geomPointStatus.No;
                    // если точки для контуров которые в геометри не нужны часть общего геометрита
                    // описываемого объекта, то пометить как не общую (не общая граница)
                    if (tmpContour.cnVidContour == geomContourVid.Internal)
                        status = geomPointStatus.No;

                    string num_str = String.Empty;
                    if (contur.Num.Count > 0)
                        num_str = contur.Num[indPoint];

                    // есть ли точки с такими координатами в таблице геометрии
                    point = geomPointItem.FindPoint(newMP, contur.X[indPoint], contur.Y[indPoint]);
                    if (only_this) point = null;
                    if (point != null)
                    {
                        // Reused project point: coordinates, heights, error and way come from the
                        // found point, but method, kind and formula come from the caller.
                        point = new geomPointItem(tmpContour.Id, null, null,
                            geomPointStatus.No, geomPointStatus.No,
                            num_str == String.Empty ? point.pntNum : num_str,
                            vid_point, point.pntX, point.pntY, point.pntHDown, point.pntHUp,
                            point.pntError,
                            (point.pntStatus & ~geomPointStatus.New) | status,
                            metod, point.pntWay, kind, point.pntIsDel, false, formula,
                            point.pntUtPointId, false, true, false);
                    }
                    else
                    {

                        // есть ли точки с такими координатами в исходной геометрии
                        point = geomPointItem.FindPoint(sourceMP, contur.X[indPoint], contur.Y[indPoint]);
                        if (only_this) point = null;
                        if (point != null)
                        {
                            // Reused source point, with the same override of method, kind and
                            // formula.
                            point = new geomPointItem(tmpContour.Id, null, null,
                                geomPointStatus.No, geomPointStatus.No,
                                num_str == String.Empty ? point.pntNum : num_str,
                                vid_point, point.pntX, point.pntY, point.pntHDown, point.pntHUp,
                                point.pntError,
                                (point.pntStatus & ~geomPointStatus.New) | status,
                                metod, point.pntWay, kind, point.pntIsDel, false, formula,
                                point.pntUtPointId, false, true, false);
                        }
                        else
                        {
                            // New point numbered from nxt unless contur.Num supplies a number.
                            // Afterwards lastPoint is cleared so no segment is built into it here.
                            point = new geomPointItem(tmpContour.Id, lastPoint, null,
                                lastPoint == null ? geomPointStatus.No : lastPoint.pntStatus,
                                geomPointStatus.No,
                                num_str == String.Empty ? nxt++.ToString() : num_str,
                                vid_point, contur.X[indPoint], contur.Y[indPoint], Double.MinValue, Double.MinValue,
                                GetErrorByCategoryStatic(impobj),
                                ignoreGR | status, metod, string.Empty, kind, false, false, formula,
                                -1, false, true, false);
                            lastPoint = null;
                        }
                    }
                    // An invalid Id ends this contour early; closing still uses the points built
                    // so far.
                    if (point.Id == Int64.MinValue)
                    {
                        break;
                    }
                    // запомнить первую точку
                    if (indPoint == 0)
                    {
                        firstPoint = point;
                    }

                    // проверить, есть ли соответств. сегмент
                    if (lastPoint != null)
                    {
                        geomSegmentItem itm = geomSegmentItem.FindSegmentByCoords(newSegs, point, lastPoint);
                        if (itm != null)
                        {
                            itm = new geomSegmentItem(lastPoint, point,
                                itm.segAgree, itm.segStatus, itm.segError,
                                itm.segDescr, itm.segNear, itm.segNote, itm.segIsDel, false);
                        }
                        else
                        {
                            itm = geomSegmentItem.FindSegmentByCoords(sourceSegs, point, lastPoint);
                            if (itm != null)
                            {
                                itm = new geomSegmentItem(lastPoint, point,
                                    itm.segAgree, itm.segStatus | ignoreGRseg, itm.segError,
                                    itm.segDescr, itm.segNear, itm.segNote, itm.segIsDel, false);
                            }
                            else
                            {
                                double error = 0;
                                // Error is summed only when both endpoint errors are non-zero;
                                // otherwise it is 0.
                                if (lastPoint.pntError != 0 && point.pntError != 0)
                                {
                                    error = lastPoint.pntError + point.pntError;
                                }
                                itm = new geomSegmentItem(lastPoint, point,
                                    geomSegmentAgreeInfo.No, geomSegmentStatus.No, error,
                                    String.Empty, String.Empty, String.Empty, false, false);
                            }
                        }
                    }
                    lastPoint = point;
                    vid_point++;
                }
                // External contours are closed with a new last-to-first segment built without
                // lookup.
                if (tmpContour.cnVidContour == geomContourVid.External && lastPoint != null && firstPoint != null)
                {
                    // замкнуть контур, если это внешний контур
                    geomSegmentItem itm;
                    double error = 0;
                    if (lastPoint.pntError != 0 && firstPoint.pntError != 0)
                    {
                        error = lastPoint.pntError + firstPoint.pntError;
                    }
                    itm = new geomSegmentItem(lastPoint, firstPoint,
                        geomSegmentAgreeInfo.No, geomSegmentStatus.No, error,
                        String.Empty, String.Empty, String.Empty, false, false);
                }
            }
            // An unset square is computed and rounded to two decimals away from zero, then written
            // into tmpContour.
            if (reg.Square == 0 || reg.Square == double.MinValue)
                reg.Square = Math.Round(ALLObjectInfoItem.CalcSquareRegion(reg), 2, MidpointRounding.AwayFromZero);

            tmpContour.Alter(tmpContour.cnIsNew, tmpContour.cnObjectId, tmpContour.cnNumberRecord,
                reg.Square, 0f,
                tmpContour.cnTypeObject, tmpContour.cnTypeContour, tmpContour.cnVidContour,
                tmpContour.cnNumZone, tmpContour.cnSystemCoordinat, tmpContour.cnFormula);
        }

        /// <summary>
        /// Refills the editor for the current object or object part from reg. Old points from
        /// arrMPOld are matched by coordinates and altered in place. Other vertices are matched
        /// against project new points and source points, or created fresh. Every processed vertex
        /// becomes a pgPoints row, and each contour ends with a closing row repeating its first
        /// point, whose index goes into listCont. Old points left unmatched are deleted at the end.
        /// </summary>
        private void RegionToListMI(actObjRegion reg, geomPointItem[] arrMPOld)
        {
            RoundRegion(reg);

            List<geomPointItem> listMP;

            // Working copy of the old points. Matched ones are removed from it, so whatever is
            // left after the loop is exactly what gets deleted, and each old point can be reused
            // only once.
            if (arrMPOld != null)
                listMP = new List<geomPointItem>(arrMPOld);
            else
                listMP = new List<geomPointItem>();

            // Grid and helper lists are emptied first, so the rows reflect this region alone.
            listPoint.Clear();
            listPointAux.Clear();
            listCont.Clear();

            pgPoints.ClearProp();


            long objid = Int32.MinValue;
            long objpartid = Int32.MinValue;
            geomSegmentItem[] segs = null;

            if (curObject != null)
            {
                objid = curObject.Id;
                segs = geomSegmentItem.GetObjectSegments(objid, false);
            }

            // When an object part is set, its segments replace the object's. segs is used only for
            // id-based checks between reused points.
            if (curObjPart != null)
            {
                objpartid = curObjPart.Id;
                segs = geomSegmentItem.GetObjectPartSegments(objpartid, false);
            }

            // Falls back to the part's owning object, so at least one of curObject and curObjPart
            // must be set.
            ALLObjectInfoItem cur_obj = (curObject != null) ? curObject : curObjPart.Object;
            geomPointStatus ignoreGR;
            geomSegmentStatus ignoreGRseg;
            geomPointItem[] newMP = null, sourceMP = null;
            geomSegmentItem[] newSegs = null, sourceSegs = null;
            int nxt;
            if (cur_obj.File != null)
            {
                // для объектов исходной геометрии указывать находится ли объект в кадастровом квартале объекта мз
                if (!GetParam(SetupParams.GetValue("cbOrder", true), false))
                    sourceMP = ALLFileInfoItem.GetSourcePoints(cur_obj.File.Id, false, cur_obj.zuVellenixlNumber);
                else
                    sourceMP = ALLFileInfoItem.GetSourcePoints(cur_obj.File.Id, false);
                sourceSegs = ALLFileInfoItem.GetSourceSegments(cur_obj.File.Id, false);
                nxt = geomPointItem.NextNum(sourceMP, 0);
                ignoreGR = geomPointStatus.Defined;
                ignoreGRseg = geomSegmentStatus.No;
            }
            else
            {
                newMP = ALLFileInfoItem.GetProjectAllNewPoints(cur_obj.Project);
                newSegs = geomSegmentItem.GetProjectSegments(cur_obj.Project, false);
                // In a project, cbOrder false filters source points by zuPrevNumbers[0] and true
                // reads them all. Fresh numbers always continue after the project's new points.
                if (!GetParam(SetupParams.GetValue("cbOrder", true), false))
                    sourceMP = ALLFileInfoItem.GetSourcePoints(cur_obj.Project.File.Id, false, cur_obj.zuPrevNumbers[0]);
                else
                    sourceMP = ALLFileInfoItem.GetSourcePoints(cur_obj.Project.File.Id, false);
                sourceSegs = ALLFileInfoItem.GetSourceSegments(cur_obj.Project.File.Id, false);
                nxt = geomPointItem.NextNum(newMP, 0);
                ignoreGR = geomPointStatus.No;
                ignoreGRseg = geomSegmentStatus.Ignore;
            }

            double vid_point = 1;
            for (int indCont = 0; indCont < reg.CountContur; indCont++)
            {
                // A new external Main contour of type ZemUchastok, numbered indCont + 1, is made
                // for each contour. Copied and fresh points attach to its Id.
                geomContourItem contour = new geomContourItem(false, cur_obj.Id,
                    (indCont + 1).ToString(), 0, 0, geomContourTypeObject.ZemUchastok,
                    geomContourType.Main, geomContourVid.External, "", "", "");

                actObjContur contur = reg.objContur[indCont];

                if (contur.CountPoint < 2) continue;
                // Row count before this contour. It lets the code detect whether any rows were
                // added and find the first row for the closing row.
                int startCont = pgPoints.RowsCount;
                int lm = lmTPPoint;
                if (cur_obj.FileParent.flType == ALLFileType.MP) lm = lmMPPoint;
                if (cur_obj.FileParent.flType == ALLFileType.KP) lm = lmKPPoint;
                int countColl = Math.Min(contur.CountPoint, lm - 1);
                // firstPointReal is set only when the first vertex is a reused old point.
                // nextPoint holds the previous vertex only while that vertex was a reused old
                // point, otherwise null.
                geomPointItem point = null,
                    lastPoint = null, firstPoint = null, firstPointReal = null, nextPoint = null;
                int indPoint;
                for (indPoint = 0; indPoint < countColl; indPoint++)
                {
                    geomPointStatus status = indPoint + 1 == countColl ? geomPointStatus.Close : geomPointStatus.No;
                    // есть ли точки с такими координатами в таблице геометрии
                    int inListMP = geomPointItem.FindPoint(listMP, contur.X[indPoint], contur.Y[indPoint]);
                    if (inListMP >= 0)
                    {
                        // Removal keeps this point from the final deletion and stops a second
                        // vertex with the same coordinates from claiming it.
                        point = listMP[inListMP];
                        listMP.RemoveAt(inListMP);

                        // Keeps the old point's identity and data while updating its order value
                        // and status (New cleared, Close on the last vertex). If Alter returns
                        // false, the contour stops here.
                        if (!point.Alter(point.pntNum, vid_point,
                            point.pntX, point.pntY, point.pntHDown, point.pntHUp,
                            point.pntError,
                            (point.pntStatus & ~geomPointStatus.New) | status,
                            point.pntMethod, point.pntWay, point.pntKind, point.pntIsDel, false, point.pntFormula,
                            point.pntUtPointId, false))
                        {
                            break;
                        }

                        // проверить, есть ли соответств. сегмент, если это одна и та же точка, то сегмента нет
                        if (nextPoint != null)
                            if (geomSegmentItem.FindSegmentByIds(segs, point, nextPoint) != null)
                                lastPoint = null;

                        nextPoint = point;

                        // запомнить первую точку
                        if (indPoint == 0)
                        {
                            firstPointReal = point;
                            firstPoint = point;
                        }
                    }
                    else
                    {
                        // есть ли точки с такими координатами в таблице геометрии для пространственных данных
                        point = geomPointItem.FindPoint(newMP, contur.X[indPoint], contur.Y[indPoint]);
                        if (point != null)
                        {
                            point = new geomPointItem(contour.Id, null, null,
                                geomPointStatus.No, geomPointStatus.No,
                                point.pntNum, vid_point, point.pntX, point.pntY, point.pntHDown, point.pntHUp,
                                point.pntError,
                                (point.pntStatus & ~geomPointStatus.New) | status,
                                point.pntMethod, point.pntWay, point.pntKind, point.pntIsDel, false, point.pntFormula,
                                point.pntUtPointId, false, true, false);
                        }
                        else
                        {

                            // есть ли точки с такими координатами в исходной геометрии
                            point = geomPointItem.FindPoint(sourceMP, contur.X[indPoint], contur.Y[indPoint]);
                            if (point != null)
                            {
                                point = new geomPointItem(contour.Id, null, null,
                                    geomPointStatus.No, geomPointStatus.No,
                                    point.pntNum, vid_point, point.pntX, point.pntY, point.pntHDown, point.pntHUp,
                                    point.pntError,
                                    (point.pntStatus & ~geomPointStatus.New) | status,
                                    point.pntMethod, point.pntWay, point.pntKind, point.pntIsDel, false, point.pntFormula,
                                    point.pntUtPointId, false, true, false);

                            }
                            else
                            {
                                // Fresh points here always take their number from nxt, ignoring
                                // contur.Num. They carry empty method, kind and formula and an
                                // error from GetErrorByCategory.
                                point = new geomPointItem(contour.Id, lastPoint, null,
                                    lastPoint == null ? geomPointStatus.No : lastPoint.pntStatus, geomPointStatus.No, (nxt++).ToString(),
                                    vid_point, contur.X[indPoint], contur.Y[indPoint], Double.MinValue, Double.MinValue,
                                    GetErrorByCategory(),
                                    ignoreGR | status, string.Empty, string.Empty, string.Empty, false, false, string.Empty,
                                    -1, false, true, false);
                                lastPoint = null;
                            }
                        }
                        // A non-reused vertex breaks the chain of reused points, so the next
                        // vertex skips the id check.
                        nextPoint = null;
                        if (point.Id == Int64.MinValue)
                        {
                            break;
                        }
                        // запомнить первую точку
                        if (indPoint == 0)
                        {
                            firstPointReal = null;
                            firstPoint = point;
                        }
                    }
                    // проверить, есть ли соответств. сегмент
                    if (lastPoint != null)
                    {
                        geomSegmentItem itm = geomSegmentItem.FindSegmentByCoords(newSegs, point, lastPoint);
                        if (itm != null)
                        {
                            itm = new geomSegmentItem(lastPoint, point,
                                itm.segAgree, itm.segStatus, itm.segError,
                                itm.segDescr, itm.segNear, itm.segNote, itm.segIsDel, false);
                        }
                        else
                        {
                            itm = geomSegmentItem.FindSegmentByCoords(sourceSegs, point, lastPoint);
                            if (itm != null)
                            {
                                itm = new geomSegmentItem(lastPoint, point,
                                    itm.segAgree, itm.segStatus | ignoreGRseg, itm.segError,
                                    itm.segDescr, itm.segNear, itm.segNote, itm.segIsDel, false);
                            }
                            else
                            {
                                // New segments here start with zero error, unlike in the import
                                // methods.
                                itm = new geomSegmentItem(lastPoint, point,
                                    geomSegmentAgreeInfo.No, geomSegmentStatus.No, 0,
                                    String.Empty, String.Empty, String.Empty, false, false);
                            }
                        }
                    }
                    lastPoint = point;
                    // Appends the point as a grid row before vid_point advances; the order value
                    // keeps counting across contours.
                    AddRow(-1, point, false);
                    vid_point++;
                }

                // Closing runs only if this contour added rows. It uses the same id check and
                // three-step lookup between last and first point, then adds a closing row for the
                // point at startCont and records that row's index in listCont.
                if (startCont < pgPoints.RowsCount)
                {
                    // замкнуть контур
                    // проверить, есть ли соответств. сегмент между последней и первой точкой
                    if (firstPointReal != null && nextPoint != null)
                        if (geomSegmentItem.FindSegmentByIds(segs, firstPointReal, nextPoint) != null)
                            lastPoint = null;

                    if (lastPoint != null)
                    {
                        geomSegmentItem itm = geomSegmentItem.FindSegmentByCoords(newSegs, firstPoint, lastPoint);
                        if (itm != null)
                        {
                            itm = new geomSegmentItem(lastPoint, firstPoint,
                                itm.segAgree, itm.segStatus, itm.segError,
                                itm.segDescr, itm.segNear, itm.segNote, itm.segIsDel, false);
                        }
                        else
                        {
                            itm = geomSegmentItem.FindSegmentByCoords(sourceSegs, firstPoint, lastPoint);
                            if (itm != null)
                            {
                                itm = new geomSegmentItem(lastPoint, firstPoint,
                                    itm.segAgree, itm.segStatus | ignoreGRseg, itm.segError,
                                    itm.segDescr, itm.segNear, itm.segNote, itm.segIsDel, false);
                            }
                            else
                            {
                                itm = new geomSegmentItem(lastPoint, firstPoint,
                                    geomSegmentAgreeInfo.No, geomSegmentStatus.No, 0,
                                    String.Empty, String.Empty, String.Empty, false, false);
                            }
                        }
                    }
                    int row = AddRow(-1, pgPoints.GetTagType<geomPointItem>(startCont), true);
                    listCont.Add(row);
                }
            }
            // удалить лишние точки и сегменты (если это не новый объект)
            foreach (geomPointItem itmp in listMP)
                itmp.Del(null, null, geomPointStatus.No, geomPointStatus.No, false);
            // Unlike the import methods, the computed square is stored without rounding.
            if (reg.Square == 0 || reg.Square == double.MinValue)
                reg.Square = ALLObjectInfoItem.CalcSquareRegion(reg);
            // Drawing and enabling contour closing happen only after the grid is complete.
            mapDrawCurrentObject(false, 0, ViewMap, ViewLarge);
            EnableCloseCont();
        }
        
        /// <summary>
        /// Segment colour: when _default is set, _defColor is returned. Otherwise the colour is red
        /// only for status No outside a file (_file false) and black in every other case; the else
        /// binds to the inner if.
        /// </summary>
        public Color GetColorObject(bool _default, Color _defColor, geomSegmentStatus status, bool _file)
        {
            Color col = _defColor;
            if (!_default)
            if (status == geomSegmentStatus.No & !_file) col = Color.Red;
            else col = Color.Black;

            return col;
        }
        /// <summary>
        /// Point colour: when _default is set, _defColor is returned. Otherwise it is black when
        /// the Defined flag is present, red when that flag is absent and _file is false, and black
        /// when it is absent and _file is true.
        /// </summary>
        public Color GetColorObject(bool _default, Color _defColor, geomPointStatus status, bool _file)
        {
            Color col = _defColor;
            if (!_default)
            if ((status & geomPointStatus.Defined) == geomPointStatus.Defined) col = Color.Black;
            else if (!_file) col = Color.Red;
            else col = Color.Black;

            return col;
        }
    }
}
