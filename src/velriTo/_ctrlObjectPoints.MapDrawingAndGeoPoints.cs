/*
 * Draws the current object's contours on the small map and runs the panel that shifts the
 * coordinates of chosen points. mapDrawCurrentObject rebuilds the map in a fixed order: save data,
 * start the map, load the file's _Other.xml, add background contours through
 * mapSetBackgroundPointObject, add LSetup, finish the map, then reapply the stored scale and
 * offsets. The geo panel controls feed CheckData, which decides whether Build is enabled.
 * btnBuild_Click snapshots the points and segments, moves the selected rows through
 * BuildGeoPoints, and redraws the map. btnCancel_Click replays that snapshot through Alter.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using kiCommonType;
using garveRo;
using aldeLia;

namespace velriTo
{
	/// <summary>
	/// Контрол для контуров.
	/// </summary>
    public partial class _ctrlObjectPoints : UserControl, IALLPropPage<ALLObjectInfoItem>, IALLPropPage<ALLObjPartInfoItem>, IALLDataChangeAuto
	{
        /// <summary>
        /// Adds every segment of each contour to the map, adds endpoint markers or a radius marker,
        /// and adds one number label per contour that drew anything. color applies to the labels;
        /// segment and point colors come from GetColorObject using back, _file and each item's
        /// status. KN is passed to ViewFullNumber to build the label text. id is not read here.
        /// </summary>
        private void mapSetBackgroundPointObject(geomContourItem[] contours, string KN, long id, Color color, bool back, bool _file, bool viewlabel)
        {
            double maxX = Double.MinValue, maxY = Double.MinValue;
            double minX = Double.MaxValue, minY = Double.MaxValue;
            double count = 0;

            Color colorApply = Color.Blue;

            ALLObjectInfoItem objchild = null;
            if (curObject != null) { objchild = curObject; }
            if (curObjPart != null) { objchild = curObjPart.Object; }

            // pr is false only for files of type CO_SXF. It is passed unchanged to every segment
            // and point added below.
            bool pr = !(objchild.FileParent.flType == ALLFileType.CO_SXF);

            foreach (geomContourItem Cont in contours)
            {
                bool fl = false;
                grLineType linetype = grLineType.ltSolid;
                // Border contours are drawn dotted and all other contour types solid.
                if (Cont.cnTypeContour == geomContourType.gctBorder) linetype = grLineType.ltDot;
                geomSegmentItem[] segments = geomSegmentItem.GetContourSegments(Cont.Id, Cont.cnVidContour);
                foreach (geomSegmentItem Segment in segments)
                {
                    ctrlMapSmall.AddSegmentFind(Segment.BegX, Segment.BegY, Segment.EndX, Segment.EndY, "",
                    GetColorObject(back, color, Segment.segStatus, _file), colorApply, linetype, pr);

                    // Radius contours get no endpoint markers; their single marker is added after
                    // the segment loop.
                    if (Cont.cnVidContour != geomContourVid.gctRadius)
                    {
                        // Endpoint markers are drawn when labels are switched on or the contour
                        // has fewer than 100 segments. For example, a 150-segment contour with
                        // viewlabel false shows only its lines.
                        if (viewlabel || segments.Length < 100)
                        {
                            // The point id, cast to int, is both the map key and the key for the
                            // per-point LSetup values. Adjacent segments share points, so the same
                            // id can be added more than once.
                            ctrlMapSmall.AddPointFind((int)Segment.segBegPointId, Segment.segBegPointId.ToString() + "pnt",
                            Segment.BegX, Segment.BegY, Segment.BegNum,
                            GetColorObject(back, color, Segment.BegStatus, _file), colorApply,
                            LSetup.GetX((int)Segment.segBegPointId), LSetup.GetY((int)Segment.segBegPointId), Double.MinValue, Double.MinValue,
                            LSetup.GetTypePoint((int)Segment.segBegPointId, grPointType.ptSolid), LSetup.GetPointer((int)Segment.segBegPointId), pr, LSetup.GetAngle((int)Segment.segBegPointId));

                            ctrlMapSmall.AddPointFind((int)Segment.segEndPointId, Segment.segEndPointId.ToString() + "pnt",
                            Segment.EndX, Segment.EndY, Segment.EndNum,
                            GetColorObject(back, color, Segment.EndStatus, _file), colorApply,
                            LSetup.GetX((int)Segment.segEndPointId), LSetup.GetY((int)Segment.segEndPointId), Double.MinValue, Double.MinValue,
                            LSetup.GetTypePoint((int)Segment.segEndPointId, grPointType.ptSolid), LSetup.GetPointer((int)Segment.segEndPointId), pr, LSetup.GetAngle((int)Segment.segEndPointId));
                        }
                    }
                        
                    // The extents below are updated for every segment, including those of radius
                    // contours.
                    minX = Math.Min(minX, Math.Min(Segment.BegX, Segment.EndX));
                    minY = Math.Min(minY, Math.Min(Segment.BegY, Segment.EndY));
                    maxX = Math.Max(maxX, Math.Max(Segment.BegX, Segment.EndX));
                    maxY = Math.Max(maxY, Math.Max(Segment.BegY, Segment.EndY));
                    count++;
                    // fl marks that this contour drew at least one segment, which means its label
                    // is added below.
                    fl = true;
                }
                // A radius contour is shown as one marker at its centre, colored by the status of
                // its first point.
                if (Cont.cnVidContour == geomContourVid.gctRadius)
                {
                    // If building this marker throws, for example when Points is empty, the
                    // exception is swallowed. The contour then keeps whatever fl the segment loop
                    // set.
                    try
                    {
                        ctrlMapSmall.AddPoint((int)Cont.RadiusPointId, Cont.RadiusPointId.ToString() + "pnt",
                            Cont.CenterX, Cont.CenterY, LSetup.GetText((int)Cont.RadiusPointId, Cont.RadiusPointNum),
                        GetColorObject(back, color, Cont.Points[0].pntStatus, _file), colorApply,
                        LSetup.GetX((int)Cont.RadiusPointId), LSetup.GetY((int)Cont.RadiusPointId), Double.MinValue, Double.MinValue,
                        1, false, LSetup.GetAngle((int)Cont.RadiusPointId));

                        fl = true;
                    }
                    catch
                    {
                    }
                }
                if (fl)
                {
                    // The label is keyed by the negated contour id, and its LSetup lookups use
                    // that same negated key.
                    ctrlMapSmall.AddLabelNoID(-Cont.Id, Cont.CenterX, Cont.CenterY, Cont.ViewFullNumber(KN), color,
                        LSetup.GetX(-(int)Cont.Id), LSetup.GetY(-(int)Cont.Id), Double.MinValue, Double.MinValue,
                        3, false, 7, LSetup.GetAngle(-(int)Cont.Id));
                }
            }
        }
        /// <summary>
        /// Adds background contours in colorOther, then the current object in colorCurrent. The
        /// order is: every object in the owning file with its parts, child objects and their parts;
        /// then the same tree for the project's objects; then the current item. File objects pass
        /// _file true and project objects pass false. When both curObject and curObjPart are set,
        /// curObjPart decides which object and file are used.
        /// </summary>
        private void mapDrawBackgroundAllObject(bool viewmap, bool viewlabel)
        {
            if (viewmap)
            {
                ALLObjectInfoItem obj = null;
                ALLFileInfoItem file = null;
                ALLProjectInfoItem project = null;
                if (curObject != null)
                {
                    obj = curObject;
                    file = obj.FileParent;
                    project = obj.Project;
                }
                if (curObjPart != null)
                {
                    obj = curObjPart.Object;
                    file = obj.FileParent;
                    project = obj.Project;
                }

                // The object list of the file is read with true. The project list below is read
                // the same way.
                ALLObjectInfoItem[] ArrAllObject = file.GetObjectList(true);

                foreach (ALLObjectInfoItem theObject in ArrAllObject)
                {
                    mapSetBackgroundPointObject(geomContourItem.GetContourList(theObject.Id, geomContourTypeObject.gctoObject,
                        theObject.zuVellenixlNumber), theObject.zuVellenixlNumber, theObject.Id, colorOther, true, true, viewlabel);

                    foreach (ALLObjPartInfoItem thePart in theObject.GetPartList())
                    {
                        mapSetBackgroundPointObject(geomContourItem.GetContourList(thePart.Id, geomContourTypeObject.gctoPart,
                            thePart.partNumberRecord), thePart.partNumberRecord, thePart.Id, colorOther, true, true, viewlabel);
                    }

                    ALLObjectInfoItem[] ArrSubObjectInfo = theObject.GetChildList(true);

                    foreach (ALLObjectInfoItem subObject in ArrSubObjectInfo)
                    {
                        mapSetBackgroundPointObject(geomContourItem.GetContourList(subObject.Id, geomContourTypeObject.gctoObject,
                            subObject.zuVellenixlNumber), subObject.zuVellenixlNumber, subObject.Id, colorOther, true, true, viewlabel);

                        foreach (ALLObjPartInfoItem thePart in subObject.GetPartList())
                        {
                            mapSetBackgroundPointObject(geomContourItem.GetContourList(thePart.Id, geomContourTypeObject.gctoPart,
                                thePart.partNumberRecord), thePart.partNumberRecord, thePart.Id, colorOther, true, true, viewlabel);
                        }
                    }
                }
                if (project != null)
                {
                    ArrAllObject = project.GetObjectList(true);

                    foreach (ALLObjectInfoItem theObject in ArrAllObject)
                    {
                        mapSetBackgroundPointObject(geomContourItem.GetContourList(theObject.Id, geomContourTypeObject.gctoObject,
                            theObject.zuVellenixlNumber), theObject.zuVellenixlNumber, theObject.Id, colorOther, true, false, viewlabel);

                        foreach (ALLObjPartInfoItem thePart in theObject.GetPartList())
                        {
                            mapSetBackgroundPointObject(geomContourItem.GetContourList(thePart.Id, geomContourTypeObject.gctoPart,
                                thePart.partNumberRecord), thePart.partNumberRecord, thePart.Id, colorOther, true, false, viewlabel);
                        }

                        ALLObjectInfoItem[] ArrSubObjectInfo = theObject.GetChildList(true);

                        foreach (ALLObjectInfoItem subObject in ArrSubObjectInfo)
                        {
                            mapSetBackgroundPointObject(geomContourItem.GetContourList(subObject.Id, geomContourTypeObject.gctoObject,
                                subObject.zuVellenixlNumber), subObject.zuVellenixlNumber, subObject.Id, colorOther, true, false, viewlabel);

                            foreach (ALLObjPartInfoItem thePart in subObject.GetPartList())
                            {
                                mapSetBackgroundPointObject(geomContourItem.GetContourList(thePart.Id, geomContourTypeObject.gctoPart,
                                    thePart.partNumberRecord), thePart.partNumberRecord, thePart.Id, colorOther, true, false, viewlabel);
                            }
                        }
                    }
                }

                // The current object is added again last with back false, so it gets the
                // current-object coloring instead of the background one.
                if (curObject != null)
                {
                    mapSetBackgroundPointObject(geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.gctoObject,
                        curObject.zuVellenixlNumber), curObject.zuVellenixlNumber, curObject.Id, colorCurrent, false, curObject.File != null, viewlabel);
                }

                if (curObjPart != null)
                {
                    // int.MinValue marks a part with no owning object id. In that case nothing
                    // more is drawn for the part.
                    if (curObjPart.partObjectId != int.MinValue)
                    {
                        mapSetBackgroundPointObject(geomContourItem.GetContourList(curObjPart.partObjectId, geomContourTypeObject.gctoObject,
                            curObjPart.partNumberRecord), curObjPart.Object.zuVellenixlNumber, curObjPart.Object.Id, colorCurrent, false, curObjPart.Object.File != null, viewlabel);
                    }
                }
                // A full collection runs after drawing, since the loops above create many
                // short-lived contour and segment arrays.
                GC.Collect();
            }
        }
        /// <summary>
        /// Draws only the object being edited and its parts, all in colorCurrent. back decides
        /// which layer is highlighted. Editing an object gives the object back false and its parts
        /// back true. Editing a part gives the object back true and its parts back false.
        /// </summary>
        private void mapDrawBackgroundCurrentObject(bool viewmap, bool viewlabel)
        {
            if (viewmap)
            {
                ALLObjectInfoItem obj = null;
                bool nochild = false;
                bool noparent = false;
                if (curObject != null)
                {
                    obj = curObject;
                    noparent = true;
                }
                if (curObjPart != null)
                {
                    obj = curObjPart.Object;
                    nochild = true;
                }

                // _file is true when obj.File is non-null, for both the object and its parts.
                mapSetBackgroundPointObject(geomContourItem.GetContourList(obj.Id, geomContourTypeObject.gctoObject, obj.zuVellenixlNumber),
                    obj.zuVellenixlNumber, obj.Id, colorCurrent, !noparent, obj.File != null, viewlabel);

                foreach (ALLObjPartInfoItem thePart in obj.GetPartList())
                {
                    mapSetBackgroundPointObject(geomContourItem.GetContourList(thePart.Id, geomContourTypeObject.gctoPart,
                        thePart.partNumberRecord), thePart.partNumberRecord, thePart.Id, colorCurrent, !nochild, obj.File != null, viewlabel);
                }
                GC.Collect();
            }
        }
        /// <summary>
        /// Shorthand that always loads LSetup and saves data before redrawing.
        /// </summary>
        private void mapDrawCurrentObject(bool prscale, int scale, bool viewmap, bool viewlabel)
        {
            mapDrawCurrentObject(prscale, scale, true, true, viewmap, viewlabel);
        }
        /// <summary>
        /// Rebuilds the small map. When viewmap is false, only the extra XML layer is loaded and no
        /// contours are drawn.
        /// </summary>
        private void mapDrawCurrentObject(bool prscale, int scale, bool LoadLSetup, bool save, bool viewmap, bool viewlabel)
        {
            if (viewmap)
            {
                // Pending edits are saved first, so the contours read back from storage match what
                // the user sees in the grid.
                if (save) ((IALLDataChangeAuto)this).SaveData(false);
                ALLObjectInfoItem obj = null;
                if (curObject != null)
                {
                    obj = curObject;
                }
                if (curObjPart != null)
                {
                    obj = curObjPart.Object;
                }

                // The extra layer file sits in the parent file's document folder and is named
                // after the file id, for example "<docdir>\42_Other.xml" for file id 42.
                string otherxml = obj.FileParent.GetDocDir(true) + @"\" + obj.FileParent.Id.ToString() + "_Other.xml";

                // Everything added to the map has to sit between InitMapBegin and InitMapEnd.
                ctrlMapSmall.InitMapBegin();
                ctrlMapSmall.LoadOtherXML(otherxml);
                // prViewBack chooses between the full background (all file and project objects)
                // and the edited object alone.
                if (prViewBack)
                    mapDrawBackgroundAllObject(ViewMap, viewlabel);
                else
                    mapDrawBackgroundCurrentObject(ViewMap, viewlabel);

                ALLObjectInfoItem theObject = null;
                if (curObject != null)
                {
                    theObject = curObject;
                }
                if (curObjPart != null)
                {
                    theObject = curObjPart.Object;
                }
                // LSetup is attached after the contours are added but before InitMapEnd.
                LSetup.AddNewSmall(ctrlMapSmall);
                ctrlMapSmall.InitMapEnd();
                // int.MinValue means no scale is stored for this object, so the map keeps the
                // scale InitMapEnd produced.
                if (LSetup.Scale(theObject.Id) != int.MinValue)
                    ctrlMapSmall.SetUserScale(LSetup.Scale(theObject.Id));

                ctrlMapSmall.CurDX = LSetup.CurDx(theObject.Id);
                ctrlMapSmall.CurDY = LSetup.CurDy(theObject.Id);
                // Stored extents are restored only when a stored offset is non-zero. With both
                // offsets at 0, the extents from InitMapEnd are kept.
                if ((ctrlMapSmall.CurDX != 0) || (ctrlMapSmall.CurDY != 0))
                {
                    ctrlMapSmall.xmax = LSetup.Xmax(theObject.Id);
                    ctrlMapSmall.xmin = LSetup.Xmin(theObject.Id);
                    ctrlMapSmall.ymax = LSetup.Ymax(theObject.Id);
                    ctrlMapSmall.ymin = LSetup.Ymin(theObject.Id);
                }
                ctrlMapSmall.Refresh();

                GC.Collect();
            }
            else
            {
                ALLObjectInfoItem obj = null;
                if (curObject != null)
                {
                    obj = curObject;
                }
                if (curObjPart != null)
                {
                    obj = curObjPart.Object;
                }

                string otherxml = obj.FileParent.GetDocDir(true) + @"\" + obj.FileParent.Id.ToString() + "_Other.xml";

                ctrlMapSmall.InitMapBegin();
                ctrlMapSmall.LoadOtherXML(otherxml);
                ctrlMapSmall.InitMapEnd();

                ctrlMapSmall.Refresh();
                
            }
        }
        /// <summary>
        /// Handles the map's display options. ViewLabel is stored in ViewLarge, which later redraws
        /// pass as viewlabel.
        /// </summary>
        private void map_PropEvent(bool ViewBack, bool ViewLabel)
        {
            prViewBack = ViewBack;
            ViewLarge = ViewLabel;

            // The current visible extents are saved so the redraw does not move the view. They are
            // written back after mapDrawCurrentObject has reset them.
            double xmin = ctrlMapSmall.xmin;
            double xmax = ctrlMapSmall.xmax;
            double ymin = ctrlMapSmall.ymin;
            double ymax = ctrlMapSmall.ymax;

            // The map panel is hidden during the redraw and shown again once the old extents are
            // restored.
            ctrlMapSmall.panMap.Visible = false;

            mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap, ViewLarge);

            ctrlMapSmall.xmin = xmin;
            ctrlMapSmall.xmax = xmax;
            ctrlMapSmall.ymin = ymin;
            ctrlMapSmall.ymax = ymax;

            ctrlMapSmall.Refresh();

            ctrlMapSmall.panMap.Visible = true;
        }

        /// <summary>
        /// Recomputes the segment choices and enables Build only when the selection and the numbers
        /// entered form a valid request.
        /// </summary>
        private void CheckData()
        {
            // The previously chosen segment is captured before the list is cleared, so the
            // single-point case can select it again.
            geomSegmentItem sg = (geomSegmentItem)cbSegment.SelectedItem;

            // The selection is acceptable only when one or two grid rows are selected. The
            // non-short-circuit & is harmless here because both sides are plain comparisons.
            bool ok = pgPoints.SelectedRows.Length >= 1 & pgPoints.SelectedRows.Length <= 2;

            cbSegment.Items.Clear();
            // Two selected points must be the two ends of one segment of the edited object or
            // part. That segment becomes the only choice in cbSegment.
            if (pgPoints.SelectedRows.Length == 2)
            {
                if (curObject != null)
                    ok &= geomSegmentItem.FindSegmentByIds(geomSegmentItem.GetObjectSegments(curObject.Id, true),
                        pgPoints.GetTagType<geomPointItem>(pgPoints.SelectedRows[0]), pgPoints.GetTagType<geomPointItem>(pgPoints.SelectedRows[1])) != null;
                else
                    ok &= geomSegmentItem.FindSegmentByIds(geomSegmentItem.GetObjectPartSegments(curObjPart.Id, true),
                        pgPoints.GetTagType<geomPointItem>(pgPoints.SelectedRows[0]), pgPoints.GetTagType<geomPointItem>(pgPoints.SelectedRows[1])) != null;
                if (!ok)
                {
                    // The message reads: "The selected points belong to different boundaries."
                    MessageBox.Show("Выбранные точки принадлежат разным границам.");
                    pgPoints.UnSelectAll();
                }
                else
                {
                    if (curObject != null)
                        cbSegment.Items.Add(geomSegmentItem.FindSegmentByIds(geomSegmentItem.GetObjectSegments(curObject.Id, true),
                            pgPoints.GetTagType<geomPointItem>(pgPoints.SelectedRows[0]), pgPoints.GetTagType<geomPointItem>(pgPoints.SelectedRows[1])));
                    else
                        cbSegment.Items.Add(geomSegmentItem.FindSegmentByIds(geomSegmentItem.GetObjectPartSegments(curObjPart.Id, true),
                            pgPoints.GetTagType<geomPointItem>(pgPoints.SelectedRows[0]), pgPoints.GetTagType<geomPointItem>(pgPoints.SelectedRows[1])));
                    cbSegment.SelectedIndex = 0;
                }
            }
            // With one point selected, every segment touching that point is offered, and the first
            // one is selected by default.
            if (pgPoints.SelectedRows.Length == 1)
            {
                geomSegmentItem[] SegmentList = null;
                if (curObject != null)
                    SegmentList = geomSegmentItem.FindSegmentByIds(geomSegmentItem.GetObjectSegments(curObject.Id, true),
                        pgPoints.GetTagType<geomPointItem>(pgPoints.SelectedRows[0]));
                else
                    SegmentList = geomSegmentItem.FindSegmentByIds(geomSegmentItem.GetObjectPartSegments(curObjPart.Id, true),
                       pgPoints.GetTagType<geomPointItem>(pgPoints.SelectedRows[0]));

                // Добавили только ссылки на отрезки
                foreach (geomSegmentItem sgi in SegmentList)
                {
                    cbSegment.Items.Add(sgi);
                }
                if (cbSegment.Items.Count > 0) cbSegment.SelectedIndex = 0;

                //Старый выбор
                for (int ii = 0; ii < cbSegment.Items.Count; ii++)
                {
                    // If the earlier choice is still in the list, found by segId, it wins over the
                    // default first entry.
                    if (sg != null)
                    {
                        if (((geomSegmentItem)cbSegment.Items[ii]).segId == sg.segId) cbSegment.SelectedIndex = ii;
                    }
                }
            }

            // In all-points mode the selection rules are dropped; only the number checks below
            // still apply.
            ok = ok || cbAllPoint.Checked;

            double n = 0;

            // Each box is checked only when it has text; empty boxes count as zero later in
            // BuildGeoPoints. The parsed value n is discarded.
            if (tbTop.Text.Length != 0)
            {
                ok &= kiCommonType.clsUsefunc.CheckNumber(tbTop, lbTop, out n);
            }
            if (tbBottom.Text.Length != 0)
            {
                ok &= kiCommonType.clsUsefunc.CheckNumber(tbBottom, lbBottom, out n);
            }
            if (tbLeft.Text.Length != 0)
            {
                ok &= kiCommonType.clsUsefunc.CheckNumber(tbLeft, lbLeft, out n);
            }
            if (tbRight.Text.Length != 0)
            {
                ok &= kiCommonType.clsUsefunc.CheckNumber(tbRight, lbRight, out n);
            }
            if (tbLine.Text.Length != 0)
            {
                ok &= kiCommonType.clsUsefunc.CheckNumber(tbLine, lbLine, out n);
            }

            // Line mode needs a distance. Shift mode needs at least one of the four offsets; the
            // expression is false only when all four boxes are empty.
            if (cbLine.Checked)
            {
                ok &= tbLine.Text.Length != 0;
            }
            else
            {
                ok &= !(tbTop.Text.Length == 0 && tbBottom.Text.Length == 0 && tbLeft.Text.Length == 0) || tbRight.Text.Length != 0;
            }

            btnBuild.Enabled = ok;
        }
        /// <summary>
        /// Opening or closing the geo panel resets all offsets and both buttons, then shows the
        /// current area with two decimals.
        /// </summary>
        private void cbGeo_CheckedChanged(object sender, EventArgs e)
        {
            cbAllPoint.Visible = cbGeo.Checked;
            panelGeo.Height = cbGeo.Checked ? 86 : 26;
            tbTop.Text = string.Empty;
            tbBottom.Text = string.Empty;
            tbLeft.Text = string.Empty;
            tbRight.Text = string.Empty;
            tbSquare.Text = string.Empty;
            btnBuild.Enabled = false;
            btnCancel.Enabled = false;
            CheckData();

            // GetSquareObj is given the id of the object, or of the part when no object is set,
            // with true in the second argument for a part.
            tbSquare.Text = ctrlParcel.GetSquareObj(curObject != null ? curObject.Id : curObjPart.Id, curObject != null ? false : true, false).ToString("0.00");
        }
        /// <summary>
        /// Top and Bottom are mutually exclusive: typing in one clears and disables the other.
        /// Clearing the other box fires its own handler, which re-enables this box.
        /// </summary>
        private void tbTop_TextChanged(object sender, EventArgs e)
        {
            if (tbTop.Text.Length > 0)
            {
                tbBottom.Text = string.Empty;
                tbBottom.Enabled = false;
            }
            else
            {
                tbBottom.Enabled = true;
            }
            CheckData();
        }
        /// <summary>
        /// Same pairing as Top, in the other direction.
        /// </summary>
        private void tbBottom_TextChanged(object sender, EventArgs e)
        {
            if (tbBottom.Text.Length > 0)
            {
                tbTop.Text = string.Empty;
                tbTop.Enabled = false;
            }
            else
            {
                tbTop.Enabled = true;
            }
            CheckData();
        }
        /// <summary>
        /// Left and Right are mutually exclusive in the same way as Top and Bottom.
        /// </summary>
        private void tbLeft_TextChanged(object sender, EventArgs e)
        {
            if (tbLeft.Text.Length > 0)
            {
                tbRight.Text = string.Empty;
                tbRight.Enabled = false;
            }
            else
            {
                tbRight.Enabled = true;
            }
            CheckData();
        }
        /// <summary>
        /// Same pairing as Left, in the other direction.
        /// </summary>
        private void tbRight_TextChanged(object sender, EventArgs e)
        {
            if (tbRight.Text.Length > 0)
            {
                tbLeft.Text = string.Empty;
                tbLeft.Enabled = false;
            }
            else
            {
                tbLeft.Enabled = true;
            }
            CheckData();
        }

        /// <summary>
        /// Points and segments are read before the move and kept in CurrentArrPoint and
        /// CurrentArrSegment. btnCancel_Click replays exactly this snapshot.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            CurrentArrPoint = curObject != null ? geomPointItem.GetObjectPoints(curObject.Id, true) : geomPointItem.GetObjectPartPoints(curObjPart.Id, true);
            CurrentArrSegment = curObject != null ? geomSegmentItem.GetObjectSegments(curObject.Id, true) : geomSegmentItem.GetObjectPartSegments(curObjPart.Id, true);
            BuildGeoPoints();
            btnCancel.Enabled = true;
            mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap, ViewLarge);
            tbSquare.Text = ctrlParcel.GetSquareObj(curObject != null ? curObject.Id : curObjPart.Id, curObject != null ? false : true, false).ToString("0.00");
            CheckData();
        }
        /// <summary>
        /// Undo of the last Build: each point and segment captured by btnBuild_Click is passed back
        /// to Alter with the values it holds. The grid is then refilled from storage.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            foreach (geomPointItem pnt in CurrentArrPoint)
            {
                // Unlike BuildGeoPoints, this call passes true in the thirteenth argument.
                pnt.Alter(pnt.pntNum, pnt.pntOrder, pnt.pntX, pnt.pntY, pnt.pntHDown, pnt.pntHUp, pnt.pntError, pnt.pntStatus, pnt.pntMethod, pnt.pntWay, pnt.pntKind, pnt.pntIsDel, true, pnt.pntFormula, pnt.pntUtPointId, false);
            }
            foreach (geomSegmentItem sg in CurrentArrSegment)
            {
                sg.Alter(sg.segStatus, true);
            }
            btnCancel.Enabled = false;
            tbSquare.Text = ctrlParcel.GetSquareObj(curObject != null ? curObject.Id : curObjPart.Id, curObject != null ? false : true, false).ToString("0.00");
            FillPointsDB(false);
        }

        /// <summary>
        /// Switches between line mode (move by a distance along a segment) and shift mode (offsets
        /// on the four sides).
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            cbSegment.Visible = cbLine.Checked;
            tbLine.Visible = cbLine.Checked;

            if (cbLine.Checked)
            {
                // The texts are cleared before the boxes are disabled. Each cleared box's
                // TextChanged handler re-enables its partner, and the later lines then disable all
                // four.
                tbTop.Text = string.Empty;
                tbBottom.Text = string.Empty;
                tbLeft.Text = string.Empty;
                tbRight.Text = string.Empty;
                tbTop.Enabled = false;
                tbBottom.Enabled = false;
                tbLeft.Enabled = false;
                tbRight.Enabled = false;
            }
            else
            {
                tbTop.Enabled = true;
                tbBottom.Enabled = true;
                tbLeft.Enabled = true;
                tbRight.Enabled = true;
                tbLine.Text = string.Empty;
            }
            CheckData();
        }
        private void tbLine_TextChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        /// <summary>
        /// Moves each selected row's point and writes the new coordinates through Alter. The first
        /// row that fails IsLastPoint is skipped.
        /// </summary>
        private void BuildGeoPoints()
        {
            ALLObjectInfoItem obj = curObject != null ? curObject : curObjPart.Object;
            int[] SelRows;
            if (!cbAllPoint.Checked)
                SelRows = pgPoints.SelectedRows;
            else
            {
                List<int> IDS = new List<int>();
                // In all-points mode every row from 1 upward is used; row 0 is not included.
                for (int jj = 1; jj < pgPoints.RowsCount; jj++)
                {
                    IDS.Add(jj);
                }
                SelRows = IDS.ToArray();
            }

            double dx, dy, ddx, ddy;
            // TryParse leaves 0 for an empty box. Left and Right combine into an x shift and Top
            // and Bottom into a y shift. For example, Left "2" gives shiftX = 0 - 2 = -2, and Top
            // "3" gives shiftY = 3 - 0 = 3.
            double.TryParse(tbLeft.Text, out dx);
            double.TryParse(tbRight.Text, out dy);
            double.TryParse(tbTop.Text, out ddx);
            double.TryParse(tbBottom.Text, out ddy);

            double shiftX = dy - dx;
            double shiftY = ddx - ddy;

            foreach (int ii in SelRows)
            {
                geomPointItem tp = (geomPointItem)pgPoints.GetTag(ii);

                if (!IsLastPoint(ii))
                {
                    // Of the point's old status, only the gspMovedByCalc flag is kept; every other
                    // flag is cleared by the move.
                    geomPointStatus ErrStatus = geomPointStatus.gspNone;
                    if ((tp.pntStatus & geomPointStatus.gspMovedByCalc) == geomPointStatus.gspMovedByCalc) ErrStatus = geomPointStatus.gspMovedByCalc;

                    double nx, ny;
                    if (cbLine.Checked)
                    {
                        // One selected point slides along the chosen segment with GetNewPoint.
                        // Several selected points are each placed on a parallel line with
                        // GetNewLine.
                        if (SelRows.Length == 1)
                        {
                            PointD pnt = GetNewPoint(tp, (geomSegmentItem)cbSegment.SelectedItem, Convert.ToDouble(tbLine.Text));
                            nx = pnt.X;
                            ny = pnt.Y;
                        }
                        else
                        {
                            PointD pnt = GetNewLine(tp, (geomSegmentItem)cbSegment.SelectedItem, Convert.ToDouble(tbLine.Text));
                            nx = pnt.X;
                            ny = pnt.Y;
                        }
                    }
                    else
                    {
                        nx = tp.pntX + shiftX;
                        ny = tp.pntY + shiftY;
                    }

                    // New coordinates are rounded to two decimals, for example 10.456 becomes
                    // 10.46.
                    nx = Math.Round(nx, 2);
                    ny = Math.Round(ny, 2);

                    if (tp.Alter(tp.pntNum, tp.pntOrder, nx, ny, tp.pntHDown, tp.pntHUp, tp.pntError,
                        ErrStatus, tp.pntMethod, tp.pntWay, tp.pntKind, tp.pntIsDel, false, tp.pntFormula, tp.pntUtPointId, false))
                    {
                        int pos, ipos;
                        bool fl = false;
                        // When FindContour pairs this row with another (ipos and listCont[pos]),
                        // the partner row is refreshed as well. fl is true when this row is
                        // listCont[pos] and is passed to this row's own refresh.
                        if (FindContour(ii, out pos, out ipos))
                        {
                            if (ii == ipos)
                                UpdateRow(listCont[pos], tp, true);
                            if (ii == listCont[pos])
                            {
                                UpdateRow(ipos, tp, false);
                                fl = true;
                            }
                        }
                        UpdateRow(ii, tp, fl);

                        // After the move, the stored status is reset to gspNone unless ErrStatus
                        // carries gspMovedByHand.
                        if ((ErrStatus & geomPointStatus.gspMovedByHand) != geomPointStatus.gspMovedByHand)
                        {
                            tp.Alter(geomPointStatus.gspNone, true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shifts the point by dist in the direction from the segment's start to its end. For
        /// example, a segment from (0,0) to (3,4) with dist 5 gives ddx = 3 and ddy = 4. A negative
        /// dist moves the point backwards.
        /// </summary>
        private PointD GetNewPoint(geomPointItem mp, geomSegmentItem sg, double dist)
        {
            double alpha = Math.Atan2(sg.EndY - sg.BegY, sg.EndX - sg.BegX);
            double ddx = dist * Math.Cos(alpha);
            double ddy = dist * Math.Sin(alpha);
            return new PointD(mp.pntX + ddx, mp.pntY + ddy);
        }
        /// <summary>
        /// Moves the segment's line sideways by dist and returns where that moved line crosses the
        /// line of another segment through mp. If several other segments touch mp, the last one
        /// found is used.
        /// </summary>
        private PointD GetNewLine(geomPointItem mp, geomSegmentItem sg, double dist)
        {
            geomSegmentItem[] sgList = null;
            if (curObject != null)
                sgList = geomSegmentItem.FindSegmentByIds(geomSegmentItem.GetObjectSegments(curObject.Id, true), mp);
            else
                sgList = geomSegmentItem.FindSegmentByIds(geomSegmentItem.GetObjectPartSegments(curObjPart.Id, true), mp);

            geomSegmentItem NewSegment = null;
            foreach (geomSegmentItem sec in sgList)
            {
                if (sec.segId != sg.segId)
                    NewSegment = sec;
            }

            // For a non-vertical segment, the line is y = kx + b. Adding dist / cos(alpha) to b
            // gives the parallel line at perpendicular distance dist. Since Atan keeps cos(alpha)
            // positive, a positive dist raises the line.
            if (sg.EndX - sg.BegX != 0)
            {
                double k = (sg.EndY - sg.BegY) / (sg.EndX - sg.BegX);
                double b = (sg.EndX * sg.BegY - sg.EndY * sg.BegX) / (sg.EndX - sg.BegX);

                double alpha = Math.Atan(k);
                double b2 = dist / Math.Cos(alpha);
                double b3 = b + b2;

                if (NewSegment != null && NewSegment.EndX - NewSegment.BegX != 0)
                {
                    double k1 = (NewSegment.EndY - NewSegment.BegY) / (NewSegment.EndX - NewSegment.BegX);
                    double b1 = (NewSegment.EndX * NewSegment.BegY - NewSegment.EndY * NewSegment.BegX) / (NewSegment.EndX - NewSegment.BegX);

                    // Intersection of y = kx + b3 and y = k1x + b1. For example, with sg from
                    // (0,0) to (10,0), dist 2, and a neighbour from (0,0) to (5,5), the result is
                    // x = (0 - 2) / (0 - 1) = 2 and y = 2.
                    return new PointD((b1 - b3) / (k - k1), k * ((b1 - b3) / (k - k1)) + b3);
                }
                else
                {
                    // With no usable neighbour, or a vertical one, the point moves straight up by
                    // the intercept shift b2.
                    return new PointD(mp.pntX, mp.pntY + b2);
                }
            }
            else
            {
                // For a vertical segment, the moved line is x = mp.pntX + dist. It is then
                // intersected with the neighbour's line when that neighbour is not vertical.
                double x = mp.pntX + dist;

                if (NewSegment == null) return new PointD(x, mp.pntY);

                if (NewSegment.EndX - NewSegment.BegX != 0)
                {
                    double k1 = (NewSegment.EndY - NewSegment.BegY) / (NewSegment.EndX - NewSegment.BegX);
                    double b1 = (NewSegment.EndX * NewSegment.BegY - NewSegment.EndY * NewSegment.BegX) / (NewSegment.EndX - NewSegment.BegX);

                    return new PointD(x, k1 * x + b1);
                }
                else
                {
                    // Two vertical lines do not cross, so the point is returned unchanged.
                    return new PointD(mp.pntX, mp.pntY);
                }
            }
        }

        /// <summary>
        /// All-points mode turns line mode off, which fires checkBox2_CheckedChanged, and locks
        /// cbLine until all-points mode is cleared.
        /// </summary>
        private void cbAllPoint_CheckedChanged(object sender, EventArgs e)
        {
            cbLine.Checked = false;
            cbLine.Enabled = !cbAllPoint.Checked;
            CheckData();
        }
        private void btnPrefix_Click(object sender, EventArgs e)
        {
            // The prefix dialog opens modally for the edited object, or for the object that owns
            // the edited part.
            frmZuPrefix frmPrefix = new frmZuPrefix();
            frmPrefix.Object = curObject != null ? curObject : curObjPart.Object;
            frmPrefix.ShowDialog();
        }
        /// <summary>
        /// The import and export menu items only forward to the matching routines.
        /// </summary>
        private void tsmiCSV_Click(object sender, EventArgs e)
        {
            ImportCSV();
        }
        private void tsmiMIF_Click(object sender, EventArgs e)
        {
            ImportMIF();
        }
        private void tsmeCSV_Click(object sender, EventArgs e)
        {
            ExportCSV();
        }
        private void tsmeMIF_Click(object sender, EventArgs e)
        {
            ExportMIF();
        }
    }
}
