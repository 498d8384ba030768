/*
 * Turns a region, a set of contours with coordinate lists, into geometry points and segments for
 * the object or object part being edited. For each coordinate the code reuses a matching project
 * new point or source point when one exists, and otherwise creates a fresh point numbered from a
 * counter. Segments between neighbouring points likewise reuse a matching new or source segment
 * before a fresh one is made. RegionToList also fills the points grid, records closing rows,
 * writes the area into the selected contour row and redraws the map. RegionToListImport resolves
 * points and segments in a similar way but touches no grid or map, and both need curObject or
 * curObjPart set beforehand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using kiCommonType;
using allCommonTypeObmen;
using aldeLia;

namespace velriTo
{
    /// <summary>
    /// Описание геометрии и площадей.
    /// </summary>
    public partial class _ctrlObjectPoints : System.Windows.Forms.UserControl, IALLPropPage<ALLObjectInfoItem>, IALLPropPage<ALLObjPartInfoItem>, IALLDataChangeAuto
    {
        /// <summary>
        /// Rounds the region, empties the point and contour lists, then walks each contour of reg,
        /// adding one points-grid row per coordinate up to the file-type limit and building
        /// segments between neighbours. arrMPOld only sets the starting order value, only_this
        /// forces every point to be created fresh, and tmpContour supplies the Id given to each
        /// point and receives the final area. Either curObject or curObjPart must be non-null, and
        /// pgContours must have a selected row.
        /// </summary>
        private void RegionToList(actObjRegion reg, geomPointItem[] arrMPOld, bool only_this, geomContourItem tmpContour)
        {
            // Rounding happens before any lookup, so every coordinate search below works on the
            // rounded values.
            RoundRegion(reg);

            List<geomPointItem> pl;
            // pl is used only for its count: with three old points the order value nnr starts at
            // 4.
            if (arrMPOld != null)
                pl = new List<geomPointItem>(arrMPOld);
            else
                pl = new List<geomPointItem>();

            // The three lists are emptied before refilling; listCont later receives the grid index
            // of each closing row added for a Before contour.
            listPoint.Clear();
            listPointAux.Clear();
            listCont.Clear();

            long curObjectId = Int32.MinValue, curObjectPartId = Int32.MinValue;
            geomSegmentItem[] arrSegment = null;
            int nc = 1;

            // существующие отрезки объекта
            if (curObject != null)
            {
                curObjectId = curObject.Id;
                arrSegment = geomSegmentItem.GetObjectSegments(curObjectId, false);
            }
            // When both curObject and curObjPart are set, the part's segments replace the object's
            // in arrSegment.
            if (curObjPart != null)
            {
                curObjectPartId = curObjPart.Id;
                arrSegment = geomSegmentItem.GetObjectPartSegments(curObjectPartId, false);
            }
            // Falls back to the part's owning object; if both curObject and curObjPart are null
            // this dereference throws.
            ALLObjectInfoItem obj = (curObject != null) ? curObject : curObjPart.Object;
            geomPointStatus pntStatus;
            geomSegmentStatus segStatus;
            geomPointItem[] arrNewPoints = null;
            geomPointItem[] arrSourcePoints = null;
            geomSegmentItem[] arrNewSegments = null;
            geomSegmentItem[] arrSourceSegments = null;
            // An object with its own file takes source points filtered by zuVellenixlNumber and
            // source segments from that file, and tags fresh points and reused source segments as
            // FromFile; arrNewPoints and arrNewSegments stay null on this path.
            if (obj.File != null)
            {
                arrSourcePoints = ALLFileInfoItem.GetSourcePoints(obj.File.Id, false, obj.zuVellenixlNumber);
                arrSourceSegments = ALLFileInfoItem.GetSourceSegments(obj.File.Id, false);
                pntStatus = geomPointStatus.FromFile;
                segStatus = geomSegmentStatus.FromFile;
            }
            else
            { // новые и исходные
                // Without its own file, the project's new points and segments are loaded, so
                // coordinates already used elsewhere in the project are matched before source
                // ones.
                arrNewPoints = ALLFileInfoItem.GetProjectAllNewPoints(obj.Project);
                arrNewSegments = geomSegmentItem.GetProjectSegments(obj.Project, false);
                // The cbOrder setting picks the source set; in the previous-numbers branch the
                // fresh-point counter nc also starts from NextNum over the project's new points
                // instead of 1.
                if (!GetParam(SetupParams.GetValue("cbOrder", true), false))
                { // все исх.
                    arrSourcePoints = ALLFileInfoItem.GetSourcePoints(obj.Project.File.Id, false);
                }
                else
                { // предыд. номера
                    arrSourcePoints = ALLFileInfoItem.GetSourcePoints(obj.Project.File.Id, false, obj.zuPrevNumbers[0]);
                    nc = geomPointItem.NextNum(arrNewPoints, 0);
                }
                arrSourceSegments = ALLFileInfoItem.GetSourceSegments(obj.Project.File.Id, false);
                pntStatus = geomPointStatus.New;
                segStatus = geomSegmentStatus.New;
            }


            // из регионов в коллекцию геом. точек
            double nnr = pl.Count + 1;
            // prevGeomPoint and the other trackers are declared inside the loop, so no segment
            // links the last point of one contour to the first point of the next.
            for (int cn = 0; cn < reg.CountContur; cn++)
            {
                actObjContur r = reg.objContur[cn];
                // Contours with fewer than two coordinates are skipped entirely and add no rows.
                if (r.CountPoint < 2)
                    continue;

                // last holds the row count before this contour, so later it both tells whether any
                // row was added and indexes this contour's first row.
                int last = this.pgPoints.RowsCount;
                int max = lmTPPoint;
                if (obj.FileParent.flType == ALLFileType.MapPlan)
                    max = lmMPPoint;
                if (obj.FileParent.flType == ALLFileType.KP)
                    max = lmKPPoint;
                // At most max - 1 coordinates are taken, e.g. 10 coordinates with max 8 gives cnt
                // 7; the seventh becomes the closing point and the rest are dropped.
                int cnt = Math.Min(r.CountPoint, max - 1);
                geomPointItem prevGeomPoint = null;
                geomPointItem curGeomPoint = null;
                geomPointItem startContGeomPoint = null;
                geomPointItem lastGeomPoint = null;
                geomPointItem firstGeomPoint = null;
                for (int i = 0; i < cnt; i++)
                {
                    // признак конца контура
                    geomPointStatus closeCont = geomPointStatus.HaveAfter;
                    // Only the last taken point carries CloseCont and the rest carry HaveAfter; a
                    // Line contour never gets CloseCont.
                    if (i + 1 == cnt)
                        closeCont = geomPointStatus.CloseCont;
                    if (curContour.cnVidContour == geomContourVid.Line)
                        closeCont = geomPointStatus.HaveAfter;
                    string pn = String.Empty;
                    // When names exist, r.Num must hold at least cnt entries, since it is indexed
                    // by i.
                    if (r.Num.Count > 0)
                        pn = r.Num[i];
                    //********************* создать geomPointItem
                    curGeomPoint = geomPointItem.FindPoint(arrNewPoints, r.X[i], r.Y[i]);
                    if (only_this)
                        curGeomPoint = null;
                    // A matched point is rebuilt for tmpContour with no neighbours and takes the
                    // stored coordinates, heights, error and attributes rather than the region's
                    // X/Y; a region name wins over the stored number. The status expression clears
                    // the stored closing flag, then adds this position's flag, so a point that
                    // closed another contour is HaveAfter here unless it is this contour's last.
                    if (curGeomPoint != null)
                    { // найден
                        // добавляем признак конца контура (status+=closeContour)
                        curGeomPoint = new geomPointItem(tmpContour.Id,
                            null, null,
                            geomPointStatus.NoStatus, geomPointStatus.NoStatus,
                            (pn == String.Empty) ? curGeomPoint.pntNum : pn,
                            nnr,
                            curGeomPoint.pntX, curGeomPoint.pntY,
                            curGeomPoint.pntHDown, curGeomPoint.pntHUp,
                            curGeomPoint.pntError,
                            curGeomPoint.pntStatus & ~geomPointStatus.CloseCont | closeCont,
                            curGeomPoint.pntMethod,
                            curGeomPoint.pntWay,
                            curGeomPoint.pntKind,
                            curGeomPoint.pntIsDel,
                            false,
                            curGeomPoint.pntFormula,
                            curGeomPoint.pntUtPointId,
                            false, true, false
                            );
                    } // if
                    else
                    {
                        // при нанесении участка проверяем наличие точки за его пределами
                        curGeomPoint = geomPointItem.FindPoint(arrSourcePoints, r.X[i], r.Y[i]);
                        if (only_this)
                            curGeomPoint = null;
                        if (curGeomPoint != null)
                        {
                            // A source point is reused the same way, so a coordinate lying outside
                            // the edited object keeps its stored number and attributes.
                            curGeomPoint = new geomPointItem(tmpContour.Id,
                                null, null,
                                geomPointStatus.NoStatus, geomPointStatus.NoStatus,
                                (pn == String.Empty) ? curGeomPoint.pntNum : pn,
                                nnr,
                                curGeomPoint.pntX, curGeomPoint.pntY,
                                curGeomPoint.pntHDown, curGeomPoint.pntHUp,
                                curGeomPoint.pntError,
                                curGeomPoint.pntStatus & ~geomPointStatus.CloseCont | closeCont,
                                curGeomPoint.pntMethod,
                                curGeomPoint.pntWay,
                                curGeomPoint.pntKind,
                                curGeomPoint.pntIsDel,
                                false,
                                curGeomPoint.pntFormula,
                                curGeomPoint.pntUtPointId,
                                false, true, false
                                );
                        }
                        else
                        {
                            // A fresh point is linked to prevGeomPoint and takes its status as the
                            // previous status. It gets no heights (Double.MinValue), the category
                            // error, and pntStatus plus the closing flag. An unnamed point takes
                            // nc, e.g. nc 5 gives "5" and leaves nc at 6.
                            curGeomPoint = new geomPointItem(tmpContour.Id,
                                prevGeomPoint, null,
                                (prevGeomPoint != null) ? prevGeomPoint.pntStatus : geomPointStatus.NoStatus,
                                geomPointStatus.NoStatus,
                                (pn == String.Empty) ? (nc++).ToString() : pn,
                                nnr,
                                r.X[i], r.Y[i],
                                Double.MinValue, Double.MinValue,
                                GetErrorByCategory(),
                                pntStatus | closeCont,
                                String.Empty, // method по умолчанию
                                String.Empty, // way по умолчанию
                                String.Empty, // kind по умолчанию
                                false,
                                false,
                                String.Empty, //formula по умолчанию
                                -1 // utPointId по умолчанию
                                , false, true, false
                                );
                            // Clearing prevGeomPoint makes the segment step below skip this point,
                            // because the link to the previous point was already handed to the
                            // constructor; the assignment after that step makes this point the
                            // previous one for the next coordinate.
                            prevGeomPoint = null;
                        }
                    }

                    lastGeomPoint = null;
                    // An Id of Int64.MinValue marks a failed creation; the loop stops, rows
                    // already added for this contour stay, and the closing steps still run if any
                    // row exists.
                    if (curGeomPoint.Id == Int64.MinValue)
                    {
                        // Ошибка при создании точки
                        break;
                    }

                    // startContGeomPoint keeps the contour's first point as the end of the closing
                    // segment.
                    if (i == 0)
                    {
                        firstGeomPoint = null;
                        startContGeomPoint = curGeomPoint;// если первая точка является замыкающей, то при построении отрезка будет ошибка
                    }
                    // Reached only when the current point was reused and a previous point exists.
                    // Segment lookup order is project new segments, then source segments, then a
                    // fresh one.
                    if (prevGeomPoint != null)
                    { // создание отрезков
                        geomSegmentItem gsi = geomSegmentItem.FindSegmentByCoords(arrNewSegments, curGeomPoint, prevGeomPoint);
                        // A matching project segment keeps every attribute, its status included,
                        // and is re-created between the two current points.
                        if (gsi != null) //  у границ сохраняем существующий отрезок между точками
                            gsi = new geomSegmentItem(prevGeomPoint, curGeomPoint,
                               gsi.segAgree, gsi.segStatus,
                               gsi.segError, gsi.segDescr, gsi.segNear,
                               gsi.segNote, gsi.segIsDel, false);
                        else
                        { // оставляем исходный
                            // A matching source segment keeps its attributes, but its status gains
                            // segStatus (New or FromFile).
                            gsi = geomSegmentItem.FindSegmentByCoords(arrSourceSegments, curGeomPoint, prevGeomPoint);
                            if (gsi != null)
                                gsi = new geomSegmentItem(prevGeomPoint, curGeomPoint,
                                    gsi.segAgree, gsi.segStatus | segStatus,
                                    gsi.segError, gsi.segDescr, gsi.segNear,
                                    gsi.segNote, gsi.segIsDel, false);
                            else
                            { // оставляем новый 
                                // A fresh segment's error is the sum of both point errors only
                                // when both are non-zero: 0.1 and 0.2 give 0.3, while 0.1 and 0
                                // give 0.
                                double se = 0.0;
                                if (prevGeomPoint.pntError != 0.0 &
                                    curGeomPoint.pntError != 0.0)
                                {
                                    se = prevGeomPoint.pntError +
                                        curGeomPoint.pntError;
                                }
                                gsi = new geomSegmentItem(prevGeomPoint, curGeomPoint,
                                    geomSegmentAgreeInfo.NoAgreement, geomSegmentStatus.NoStatus, se,
                                    String.Empty, String.Empty, String.Empty, false, false);
                            }
                        }
                    }

                    prevGeomPoint = curGeomPoint;
                    // The row goes to pgPoints with the false flag; nnr then advances, so each row
                    // gets the next order value.
                    AddRow(-1, curGeomPoint, false);
                    nnr++;
                } // for cnt

                // The closing work runs only if this contour added at least one row.
                if (last < this.pgPoints.RowsCount)
                {
                    if (firstGeomPoint != null && lastGeomPoint != null)
                        if (geomSegmentItem.FindSegmentByIds(arrSegment, firstGeomPoint, lastGeomPoint) != null)
                            prevGeomPoint = null;
                    // For a Before contour, the closing segment from the last point back to
                    // startContGeomPoint goes through the same three-step lookup as inner
                    // segments.
                    if (curContour.cnVidContour == geomContourVid.Before)
                    {
                        if (prevGeomPoint != null)
                        {
                            geomSegmentItem gsi = geomSegmentItem.FindSegmentByCoords(arrNewSegments, startContGeomPoint, prevGeomPoint);
                            if (gsi != null) //  у границ сохраняем существующий отрезок между точками
                                gsi = new geomSegmentItem(prevGeomPoint, startContGeomPoint,
                                   gsi.segAgree, gsi.segStatus,
                                   gsi.segError, gsi.segDescr, gsi.segNear,
                                   gsi.segNote, gsi.segIsDel, false);
                            else
                            { // оставляем исходный
                                gsi = geomSegmentItem.FindSegmentByCoords(arrSourceSegments, startContGeomPoint, prevGeomPoint);
                                if (gsi != null)
                                    gsi = new geomSegmentItem(prevGeomPoint, startContGeomPoint,
                                        gsi.segAgree, gsi.segStatus | segStatus,
                                        gsi.segError, gsi.segDescr, gsi.segNear,
                                        gsi.segNote, gsi.segIsDel, false);
                                else
                                { // оставляем новый 
                                    double se = 0.0;
                                    if (prevGeomPoint.pntError != 0.0 &
                                        startContGeomPoint.pntError != 0.0)
                                    {
                                        se = prevGeomPoint.pntError +
                                            startContGeomPoint.pntError;
                                    }
                                    gsi = new geomSegmentItem(prevGeomPoint, startContGeomPoint,
                                        geomSegmentAgreeInfo.NoAgreement, geomSegmentStatus.NoStatus, se,
                                        String.Empty, String.Empty, String.Empty, false, false);
                                }
                            }
                        }
                    }
                    // A Before contour also gets an extra row repeating its first point (row last)
                    // with the true flag, and the returned index goes to listCont; e.g. points in
                    // rows 10–13 add a fifth row showing the row-10 point.
                    if (curContour.cnVidContour == geomContourVid.Before)
                    {
                        int idx = AddRow(-1, pgPoints.GetTagType<geomPointItem>(last), true);
                        listCont.Add(idx);
                    }
                }
            } // foreach region
            // The area is computed only when unset (0 or Double.MinValue) and is rounded to two
            // decimals away from zero, e.g. 12.125 becomes 12.13.
            if (reg.Square == 0.0 || reg.Square == Double.MinValue)
                reg.Square = Math.Round(ALLObjectInfoItem.CalcSquareRegion(reg), 2, MidpointRounding.AwayFromZero);
            // tmpContour is altered with the new area, and its other fields are passed back
            // unchanged.
            tmpContour.Alter(tmpContour.cnIsNew, tmpContour.cnObjectId, tmpContour.cnNumberRecord,
                reg.Square, 0, tmpContour.cnTypeObject, tmpContour.cnTypeContour,
                tmpContour.cnVidContour, tmpContour.cnNumZone,
                tmpContour.cnSystemCoordinat, tmpContour.cnFormula);
            // The selected contour row receives the altered contour and its display values, so
            // SelectedRows must have an entry here.
            pgContours.SetTag(pgContours.SelectedRows[0], tmpContour);
            pgContours.UpdateRow(pgContours.SelectedRows[0], GetContourRowValue(tmpContour));
            // The map redraw and the close-contour control state come only after all grid rows for
            // the region exist.
            mapDrawCurrentObject(false, 0, ViewMap, ViewLarge);
            EnableCloseCont();
        }

        /// <summary>
        /// Import variant: the source selection and point and segment resolution follow
        /// RegionToList, but no lists are cleared, no grid rows are added, the contour grid and map
        /// are left untouched, and the order value starts at 1.
        /// </summary>
        private void RegionToListImport(actObjRegion reg, geomPointItem[] arrMPOld, bool only_this, geomContourItem tmpContour)
        {
            RoundRegion(reg);

            // Object and part segments are chosen the same way as in RegionToList.
            long curObjectId = Int32.MinValue, curObjectPartId = Int32.MinValue;
            geomSegmentItem[] arrSegment = null;
            int nc = 1;

            // существующие отрезки объекта
            if (curObject != null)
            {
                curObjectId = curObject.Id;
                arrSegment = geomSegmentItem.GetObjectSegments(curObjectId, false);
            }
            if (curObjPart != null)
            {
                curObjectPartId = curObjPart.Id;
                arrSegment = geomSegmentItem.GetObjectPartSegments(curObjectPartId, false);
            }
            // Either curObject or curObjPart must be set, or this line throws.
            ALLObjectInfoItem obj = (curObject != null) ? curObject : curObjPart.Object;
            geomPointStatus pntStatus;
            geomSegmentStatus segStatus;
            geomPointItem[] arrNewPoints = null;
            geomPointItem[] arrSourcePoints = null;
            geomSegmentItem[] arrNewSegments = null;
            geomSegmentItem[] arrSourceSegments = null;
            if (obj.File != null)
            {
                arrSourcePoints = ALLFileInfoItem.GetSourcePoints(obj.File.Id, false, obj.zuVellenixlNumber);
                arrSourceSegments = ALLFileInfoItem.GetSourceSegments(obj.File.Id, false);
                pntStatus = geomPointStatus.FromFile;
                segStatus = geomSegmentStatus.FromFile;
            }
            else
            { // новые и исходные
                arrNewPoints = ALLFileInfoItem.GetProjectAllNewPoints(obj.Project);
                arrNewSegments = geomSegmentItem.GetProjectSegments(obj.Project, false);
                // As in RegionToList, the previous-numbers branch also moves the fresh-point
                // counter to NextNum over the project's new points.
                if (!GetParam(SetupParams.GetValue("cbOrder", true), false))
                { // все исх.
                    arrSourcePoints = ALLFileInfoItem.GetSourcePoints(obj.Project.File.Id, false);
                }
                else
                { // предыд. номера
                    arrSourcePoints = ALLFileInfoItem.GetSourcePoints(obj.Project.File.Id, false, obj.zuPrevNumbers[0]);
                    nc = geomPointItem.NextNum(arrNewPoints, 0);
                }
                arrSourceSegments = ALLFileInfoItem.GetSourceSegments(obj.Project.File.Id, false);
                pntStatus = geomPointStatus.New;
                segStatus = geomSegmentStatus.New;
            }
            // из регионов в коллекцию геом. точек
            double nnr = 1;
            // For each contour, a circle region first resolves only its first coordinate, passing
            // r.R[0] where other points get the order value.
            for (int cn = 0; cn < reg.CountContur; cn++)
            {
                actObjContur r = reg.objContur[cn];
                geomPointItem prevGeomPoint = null;
                geomPointItem curGeomPoint = null;
                geomPointItem lastGeomPoint = null;
                // A reused circle point keeps its stored status without any closing-flag change; a
                // fresh one gets pntStatus alone.
                if (reg.prCircle)
                { // круг (как полилиния из одной точки)
                    string pn = String.Empty;
                    if (r.Num.Count > 0)
                        pn = r.Num[0];
                    // The same lookup order applies: project new points, then source points, then
                    // a fresh point, with only_this discarding matches.
                    curGeomPoint = geomPointItem.FindPoint(arrNewPoints, r.X[0], r.Y[0]);
                    if (only_this)
                        curGeomPoint = null;
                    if (curGeomPoint != null)
                    { // найден
                        curGeomPoint = new geomPointItem(tmpContour.Id,
                            null, null,
                            geomPointStatus.NoStatus, geomPointStatus.NoStatus,
                            (pn == String.Empty) ? curGeomPoint.pntNum : pn,
                            r.R[0],
                            curGeomPoint.pntX, curGeomPoint.pntY,
                            curGeomPoint.pntHDown, curGeomPoint.pntHUp,
                            curGeomPoint.pntError,
                            curGeomPoint.pntStatus,
                            curGeomPoint.pntMethod,
                            curGeomPoint.pntWay,
                            curGeomPoint.pntKind,
                            curGeomPoint.pntIsDel,
                            false,
                            curGeomPoint.pntFormula,
                            curGeomPoint.pntUtPointId,
                            false, true, false
                            );
                    } // if
                    else
                    {
                        curGeomPoint = geomPointItem.FindPoint(arrSourcePoints, r.X[0], r.Y[0]);
                        if (only_this)
                            curGeomPoint = null;
                        if (curGeomPoint != null)
                        { // найден
                            curGeomPoint = new geomPointItem(tmpContour.Id,
                                null, null, geomPointStatus.NoStatus, geomPointStatus.NoStatus,
                                (pn == String.Empty) ? curGeomPoint.pntNum : pn,
                                r.R[0],
                                curGeomPoint.pntX, curGeomPoint.pntY,
                                curGeomPoint.pntHDown, curGeomPoint.pntHUp,
                                curGeomPoint.pntError,
                                curGeomPoint.pntStatus,
                                curGeomPoint.pntMethod,
                                curGeomPoint.pntWay,
                                curGeomPoint.pntKind,
                                curGeomPoint.pntIsDel,
                                false,
                                curGeomPoint.pntFormula,
                                curGeomPoint.pntUtPointId,
                                false, true, false
                                );
                        }
                        else
                        { // новый
                            // The fresh circle point takes a name from nc when r.Num is empty, and
                            // its heights are left at Double.MinValue.
                            curGeomPoint = new geomPointItem(tmpContour.Id,
                                prevGeomPoint, null,
                                (prevGeomPoint != null) ? prevGeomPoint.pntStatus : geomPointStatus.NoStatus,
                                geomPointStatus.NoStatus,
                                (pn == String.Empty) ? (nc++).ToString() : pn,
                                r.R[0],
                                r.X[0], r.Y[0],
                                Double.MinValue, Double.MinValue,
                                GetErrorByCategory(),
                                pntStatus,
                                String.Empty, // method по умолчанию
                                String.Empty, // way по умолчанию
                                String.Empty, // kind по умолчанию
                                false,
                                false,
                                String.Empty, //formula по умолчанию
                                -1 // utPointId по умолчанию
                                , false, true, false
                                );
                            prevGeomPoint = null;
                        }
                    }
                }
                // A circle with one coordinate stops here after its single point; any contour with
                // under two points builds no segments.
                if (r.CountPoint < 2)
                    continue;

                int last = this.pgPoints.RowsCount;
                int max = lmTPPoint;
                if (obj.FileParent.flType == ALLFileType.MapPlan)
                    max = lmMPPoint;
                if (obj.FileParent.flType == ALLFileType.KP)
                    max = lmKPPoint;
                // The same file-type cap applies: at most max - 1 coordinates are taken, and the
                // last one taken gets the closing flag.
                int cnt = Math.Min(r.CountPoint, max - 1);
                for (int i = 0; i < cnt; i++)
                {
                    // признак конца контура
                    geomPointStatus closeCont = geomPointStatus.HaveAfter;
                    if (i + 1 == cnt)
                        closeCont = geomPointStatus.CloseCont;
                    // A Line contour never marks its last point as closing; here the check reads
                    // tmpContour.
                    if (tmpContour.cnVidContour == geomContourVid.Line)
                        closeCont = geomPointStatus.HaveAfter;
                    string pn = String.Empty;
                    if (r.Num.Count > 0)
                        pn = r.Num[i];
                    //******************* создать geomPointItem
                    curGeomPoint = geomPointItem.FindPoint(arrNewPoints, r.X[i], r.Y[i]);
                    if (only_this)
                        curGeomPoint = null;
                    if (curGeomPoint != null)
                    { // найден
                        // добавляем признак конца контура (status+=closeContour)
                        curGeomPoint = new geomPointItem(tmpContour.Id,
                            null, null,
                            geomPointStatus.NoStatus, geomPointStatus.NoStatus,
                            (pn == String.Empty) ? curGeomPoint.pntNum : pn,
                            nnr,
                            curGeomPoint.pntX, curGeomPoint.pntY,
                            curGeomPoint.pntHDown, curGeomPoint.pntHUp,
                            curGeomPoint.pntError,
                            curGeomPoint.pntStatus & ~geomPointStatus.CloseCont | closeCont,
                            curGeomPoint.pntMethod,
                            curGeomPoint.pntWay,
                            curGeomPoint.pntKind,
                            curGeomPoint.pntIsDel,
                            false,
                            curGeomPoint.pntFormula,
                            curGeomPoint.pntUtPointId
                            , false, true, false
                            );
                    } // if
                    else
                    {
                        curGeomPoint = geomPointItem.FindPoint(arrSourcePoints, r.X[i], r.Y[i]);
                        if (only_this)
                            curGeomPoint = null;
                        if (curGeomPoint != null)
                        {
                            curGeomPoint = new geomPointItem(tmpContour.Id,
                                null, null,
                                geomPointStatus.NoStatus, geomPointStatus.NoStatus,
                                (pn == String.Empty) ? curGeomPoint.pntNum : pn,
                                nnr,
                                curGeomPoint.pntX, curGeomPoint.pntY,
                                curGeomPoint.pntHDown, curGeomPoint.pntHUp,
                                curGeomPoint.pntError,
                                curGeomPoint.pntStatus & ~geomPointStatus.CloseCont | closeCont,
                                curGeomPoint.pntMethod,
                                curGeomPoint.pntWay,
                                curGeomPoint.pntKind,
                                curGeomPoint.pntIsDel,
                                false,
                                curGeomPoint.pntFormula,
                                curGeomPoint.pntUtPointId
                                , false, true, false
                                );
                        }
                        else
                        {
                            curGeomPoint = new geomPointItem(tmpContour.Id,
                                prevGeomPoint, null,
                                (prevGeomPoint != null) ? prevGeomPoint.pntStatus : geomPointStatus.NoStatus,
                                geomPointStatus.NoStatus,
                                (pn == String.Empty) ? (nc++).ToString() : pn,
                                nnr,
                                r.X[i], r.Y[i],
                                Double.MinValue, Double.MinValue,
                                GetErrorByCategory(),
                                pntStatus | closeCont,
                                String.Empty, // method по умолчанию
                                String.Empty, // way по умолчанию
                                String.Empty, // kind по умолчанию
                                false,
                                false,
                                String.Empty, //formula по умолчанию
                                -1 // utPointId по умолчанию
                                , false, true, false
                                );
                            prevGeomPoint = null;
                        }
                    }

                    // A failed creation stops this contour; the closing segment below still uses
                    // whatever points were resolved.
                    if (curGeomPoint.Id == Int64.MinValue)
                    {
                        // Ошибка при создании точки
                        break;
                    }
                    // lastGeomPoint holds the contour's first point, which serves as the end of
                    // the closing segment.
                    if (i == 0)
                        lastGeomPoint = curGeomPoint;
                    // This runs only when the current point was reused after a previous point,
                    // because a fresh point clears prevGeomPoint.
                    if (prevGeomPoint != null)
                    { // создание отрезков
                        geomSegmentItem gsi = geomSegmentItem.FindSegmentByCoords(arrNewSegments, curGeomPoint, prevGeomPoint);
                        if (gsi != null) //  у границ сохраняем существующий отрезок между точками
                            gsi = new geomSegmentItem(prevGeomPoint, curGeomPoint,
                               gsi.segAgree, gsi.segStatus,
                               gsi.segError, gsi.segDescr, gsi.segNear,
                               gsi.segNote, gsi.segIsDel, false);
                        else
                        { // оставляем исходный
                            gsi = geomSegmentItem.FindSegmentByCoords(arrSourceSegments, curGeomPoint, prevGeomPoint);
                            if (gsi != null)
                                gsi = new geomSegmentItem(prevGeomPoint, curGeomPoint,
                                    gsi.segAgree, gsi.segStatus | segStatus,
                                    gsi.segError, gsi.segDescr, gsi.segNear,
                                    gsi.segNote, gsi.segIsDel, false);
                            else
                            { // оставляем новый 
                                // As above, the error is summed only when both point errors are
                                // non-zero.
                                double se = 0.0;
                                if (prevGeomPoint.pntError != 0.0 & curGeomPoint.pntError != 0.0)
                                    se = prevGeomPoint.pntError + curGeomPoint.pntError;
                                gsi = new geomSegmentItem(prevGeomPoint, curGeomPoint,
                                    geomSegmentAgreeInfo.NoAgreement, geomSegmentStatus.NoStatus, se,
                                    String.Empty, String.Empty, String.Empty, false, false);
                            }
                        }
                    }
                    prevGeomPoint = curGeomPoint;

                    nnr++;
                } // for cnt

                // For a Before contour, the closing segment from the last point to the first is
                // always built fresh, with no lookup of existing segments; its error follows the
                // same two-non-zero rule.
                if (tmpContour.cnVidContour == geomContourVid.Before && prevGeomPoint != null && lastGeomPoint != null)
                {
                    double se = 0.0;
                    if (prevGeomPoint.pntError != 0.0 & lastGeomPoint.pntError != 0.0)
                        se = prevGeomPoint.pntError + lastGeomPoint.pntError;
                    new geomSegmentItem(prevGeomPoint, lastGeomPoint,
                            geomSegmentAgreeInfo.NoAgreement, geomSegmentStatus.NoStatus, se,
                            String.Empty, String.Empty, String.Empty, false, false);
                }
            } // foreach region

            // The area is filled in only when unset, rounded to two decimals away from zero.
            if (reg.Square == 0.0 || reg.Square == Double.MinValue)
                reg.Square = Math.Round(ALLObjectInfoItem.CalcSquareRegion(reg), 2, MidpointRounding.AwayFromZero);
            // Only tmpContour is updated with the area; no grid row or map is touched here.
            tmpContour.Alter(tmpContour.cnIsNew, tmpContour.cnObjectId, tmpContour.cnNumberRecord,
                reg.Square, 0, tmpContour.cnTypeObject, tmpContour.cnTypeContour,
                tmpContour.cnVidContour, tmpContour.cnNumZone,
                tmpContour.cnSystemCoordinat, tmpContour.cnFormula);
        }
    }
}
