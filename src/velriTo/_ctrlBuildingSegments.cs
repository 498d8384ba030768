/*
 * Shows the boundary contours of either an object or an object part in one grid, lists the
 * segments of the chosen contour in a second grid, and draws them on a small map over grey
 * background geometry. Each RefreshPage call sets exactly one of curObject or curObjPart and then
 * runs FillSegmentsDB. That method builds LSetup, prepares the map and loads the contour rows.
 * Clicking a contour row sets curContour and runs FillSegmentContour, which fills the segment rows
 * and redraws the map through mapDrawCurrentObject. Every map drawing path reads LSetup, so a
 * RefreshPage call has to come before any redraw, including one started from the map's own event.
 * Editing goes through a shared dialog that only changes segment descriptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using kiCommonType;
using alvaVel;
using garveRo;
using aldeLia;
using Views = SourceGrid.Cells.Views;

namespace velriTo
{
    public partial class _ctrlBuildingSegments : UserControl,
                                                 IALLPropPage<ALLObjectInfoItem>,
                                                 IALLPropPage<ALLObjPartInfoItem>,
                                                 IALLDataChangeAuto
    {
        //-------------------------------------------------------------------------
        private ALLObjectInfoItem curObject = null;
        /// <summary>
        /// Set only when the page is refreshed with an object part; RefreshPage clears curObject in
        /// that case, so the code treats the two as exclusive.
        /// </summary>
        private ALLObjPartInfoItem curObjPart = null;
        /// <summary>
        /// One dialog instance is created in the constructor and reused for every edit;
        /// EditSegments sets its properties again before each ShowDialog.
        /// </summary>
        private _frmEditSegmentsBuild dlgEditSegment = null;
        //-------------------------------------------------------------------------
        public bool prViewBack
        {
            // Whether the map background holds the whole file and project or only the current
            // object; see mapDrawCurrentObject.
            get { return _prViewBack; }
            // The setter also pushes the flag to the map control, so every assignment keeps the
            // map's own view-back state in step with this field.
            set { _prViewBack = value; ctrlMapSmall.SetViewBack(_prViewBack); }
        }
        /// <summary>
        /// Backing field for prViewBack; assign through the property so the map control is updated
        /// as well.
        /// </summary>
        private bool _prViewBack = false;
        /// <summary>
        /// When false, mapDrawCurrentObject skips all segment drawing and the map shows only the
        /// file's "_Other.xml" layer.
        /// </summary>
        public bool ViewMap = true;

        //-------------------------------------------------------------------------
        private bool bIsDelEnabled = true;          // разрешение на удаление отрезков
        /// <summary>
        /// When false, AddRow and UpdateRow treat every segment as new, so no row ever gets the red
        /// styles.
        /// </summary>
        private bool bIsExistEnabled = false;       // разрешение на объединение сведений о ЗУ
        //-------------------------------------------------------------------------
        private Views.Cell vContEndCell = new Views.Cell();  // конец контура 
        /// <summary>
        /// Red text, used when a segment row is not treated as new (see AddRow).
        /// </summary>
        private Views.Cell vNewCell = new Views.Cell();      // новый контур
        /// <summary>
        /// Bold red text, used when a row both closes a contour and is not treated as new.
        /// </summary>
        private Views.Cell vContEndCellNew = new Views.Cell(); // конец контура для нового контура 
        /// <summary>
        /// Default style; AddRow and UpdateRow reset the grid's CellView to it before picking a
        /// more specific style.
        /// </summary>
        private Views.Cell vCellNorm = new Views.Cell();     // отрезок в контуре
        //-------------------------------------------------------------------------
        LabelSetup LSetup = null;
        //-------------------------------------------------------------------------
        public _ctrlBuildingSegments()
        {
            // Must run first: the cell views below derive their fonts from pgSegments.Font, and
            // pgSegments is created here.
            InitializeComponent();
            // Fills the parent container; the map and grids inside resize through their own
            // docking.
            this.Dock = DockStyle.Fill;
            this.AutoScroll = false;
            curObject = null;
            curObjPart = null;
            bIsDelEnabled = true;
            bIsExistEnabled = false;
            // Created once here and reused by EditSegments, so its fields carry over between edits
            // until they are reassigned.
            dlgEditSegment = new _frmEditSegmentsBuild();
            // A new Font is built from the grid's font so that only the style changes, not the
            // family or size.
            vContEndCell.Font = new Font(pgSegments.Font, FontStyle.Bold);
            vContEndCell.WordWrap = true;

            vNewCell.ForeColor = Color.Red;
            vNewCell.WordWrap = true;

            vContEndCellNew.Font = new Font(pgSegments.Font, FontStyle.Bold);
            vContEndCellNew.ForeColor = Color.Red;
            vContEndCellNew.WordWrap = true;

            vCellNorm.Font = new Font(pgSegments.Font, FontStyle.Regular);
            vCellNorm.WordWrap = true;

            // No contour is chosen until a contour row is clicked; FillSegmentsDB also clears this
            // on every refresh.
            curContour = null;
        }
        //-------------------------------------------------------------------------
        private void ObjectSegments_Load(object sender, EventArgs e)
        {
            // Grid headers and edit modes are set up when the control loads, separately from the
            // data fill done in RefreshPage.
            SetupSegments();
        }
        //-------------------------------------------------------------------------
        public bool IsDelEnabled
        {
            // Read by SetupSegments and GetSegmentRowValue; changing it after load does not
            // rebuild the grid header.
            get { return bIsDelEnabled; }
            set { bIsDelEnabled = value; }
        }
        //-------------------------------------------------------------------------
        public bool IsExistEnabled
        {
            // Changes only take effect on rows that are added or updated afterwards, through
            // AddRow or UpdateRow.
            get { return bIsExistEnabled; }
            set { bIsExistEnabled = value; }
        }
        //-------------------------------------------------------------------------
        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
        {
            // Null while the page shows an object part.
            get { return curObject; }
        }
        //-------------------------------------------------------------------------
        ALLObjPartInfoItem IALLPropPage<ALLObjPartInfoItem>.CurZUDObject
        {
            // Null while the page shows a whole object.
            get { return curObjPart; }
        }
        //-------------------------------------------------------------------------
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, Object tag)
        {
            // Only one source is kept: setting the object clears the part, so later code that
            // resolves the owner object from curObject or curObjPart finds exactly one.
            curObject = oii;
            curObjPart = null;
            // The background is reset to the current-object-only view on each page refresh.
            prViewBack = false;
            // FillSegmentsDB must run before RefreshControlMode, because it rebuilds LSetup and
            // the grids that the mode switch acts on.
            FillSegmentsDB();
            RefreshControlMode();
        }
        //-------------------------------------------------------------------------
        void IALLPropPage<ALLObjPartInfoItem>.RefreshPage(ALLObjPartInfoItem opi, Object tag)
        {
            // Mirror of the object overload: the object is cleared so that curObjPart.Object is
            // used as the owner everywhere else.
            curObject = null;
            curObjPart = opi;
            prViewBack = false;
            FillSegmentsDB();
            RefreshControlMode();
        }
        //-------------------------------------------------------------------------
        bool IALLDataChangeAuto.SaveData(bool exit)
        {
            // Releases the map's working layer; mapDrawCurrentObject calls this first when it is
            // asked to save before rebuilding the map.
            ctrlMapSmall.FreeLayer();

            // Always reports success, so a caller that checks the result never stops on this page.
            return true;
        }
        //-------------------------------------------------------------------------
        private void SelectSegment()
        {
            // Clears earlier highlights first, so the map shows exactly the rows that are selected
            // now.
            ctrlMapSmall.UnSelectSegment();
            // With no selected rows the map is only redrawn, with nothing highlighted.
            if (pgSegments.SelectedRows.Length != 0)
            {
                foreach (int iRow in pgSegments.SelectedRows)
                {
                    // Each grid row's tag is the geomSegmentItem that AddRow stored, so the cast
                    // holds for data rows.
                    geomSegmentItem sg = (geomSegmentItem)pgSegments.GetTag(iRow);
                    // Segments are matched on the map by their end coordinates rather than by id.
                    ctrlMapSmall.SelectSegment(sg.BegX, sg.BegY, sg.EndX, sg.EndY);
                }
            }
            // Reinitialises and repaints so the new selection becomes visible.
            ctrlMapSmall.ReInitMap();
            ctrlMapSmall.Refresh();
        }
        //-------------------------------------------------------------------------
        private void SetupSegments()
        {
            // Sets up the segment grid for multi-row editing, which pgSegments_PropEvent routes to
            // EditSegments through ActionMultiEdit.
            pgSegments.EnableFunctions(true, false);
            pgSegments.EnableEditOnActivate(true);
            pgSegments.EnableMultiEditDel(true);

            if (bIsDelEnabled)
            {
                // Two header rows: the first gives the column captions, and the second splits the
                // point-number columns into start and end.
                pgSegments.SetupHeader(
                    new string[] { "№", "№ точки", null, "Длина", "Толщина" },
                    new string[] { null, "Начало", "Конец", null, null },
                    new int[] { 40, 55, 55, 150, -100 },
                    -1);
            }
            else
            {
                // Used when deletion is not enabled.
                pgSegments.SetupHeader(
                    new string[] { "№", "№ точки", null, "Длина", "Толщина" },
                    new string[] { null, "Начало", "Конец", null, null },
                    new int[] { 40, 55, 55, 150, -100 },
                    -1);
            }

            // Multi-select lets EditSegments change the description of several segments in one
            // dialog.
            pgSegments.MultiSelect = true;
            pgSegments.AddActionText = "Добавление границы";
            pgSegments.EditActionText = "Свойства границ";
            pgSegments.DelActionText = "Удаление границ";

            //--------
            pgContours.EnableFunctions(false, false);
            // The contour grid is read-only; it is only used to choose which contour's segments
            // are shown.
            pgContours.EnableEditOnActivate(false);
            pgContours.EnableMultiEditDel(false);
            pgContours.EnableEditMode(false, false);
            // Three columns: record number, area and inaccuracy, filled by GetContourRowValue.
            pgContours.SetupHeader(new string[] { "Номер", "Площадь", "Погрешн." },
                                    new int[] { 50, -50, -50 }, -1, false);

            // Only one contour can be chosen at a time, which matches the single curContour field.
            pgContours.MultiSelect = false;

            pgContours.AddActionText = "Добавление контура";
            pgContours.EditActionText = "Свойства контура";
            pgContours.DelActionText = "Удаление контура";
            // Keeps the chosen contour row highlighted after focus moves to the segment grid.
            pgContours.LeaveSelection = true;
        }
        //-------------------------------------------------------------------------
        private object[] GetContourRowValue(geomContourItem oii)
        {
            // Area and inaccuracy are shown with two decimals; an area of 1234.5 shows as
            // "1234.50".
            return new object[] { oii.cnNumberRecord, oii.cnArea.ToString("0.00"), 
                                oii.cnInaccuracy.ToString("0.00") };
        }
        //------------------------------------------------------------------------
        geomContourItem curContour = null;
        //--------------------------------------------------------------------------
        private ZUDPropGrid pgSegments;
        /// <summary>
        /// Same controls that InitializeComponent creates and lays out.
        /// </summary>
        private _ctrlMapSmall ctrlMapSmall;
        private GroupBox gbPlan;
        private Splitter splitter;
        private Panel panel1;
        private GroupBox groupBox2;
        private Panel panel2;
        private ZUDPropGrid pgContours;
        private GroupBox groupBox1;
        private Splitter splitter1;

        //------------------------------------------------------------------
        // Рисование на миникарте заднего фона
        private void mapSetBackgroundPointObject(geomSegmentItem[] arrSG, string KN, long id)
        {
            // Running sums of all segment end coordinates; they are used to place the object's
            // label at their mean.
            double x = 0;
            double y = 0;
            double nt = 0;

            // Everything here is drawn in silver, so background objects stand apart from the
            // coloured current contour.
            x = 0.0; y = 0.0; nt = 0.0;
            // A null segment array draws nothing and adds no label.
            if (arrSG != null)
            {
                foreach (geomSegmentItem sg in arrSG)
                {
                    // Each segment is drawn as a solid line with an empty caption.
                    ctrlMapSmall.AddSegment(sg.BegX, sg.BegY,
                                        sg.EndX, sg.EndY, "",
                                        Color.Silver, Color.Silver, grLineType.ltSolid);
                    // Point ids double as map keys ("<id>pnt"); label offsets, type, pointer and
                    // angle are looked up in LSetup by the same id, with solid as the default
                    // type.
                    ctrlMapSmall.AddPoint((int)sg.segBegPointId, sg.segBegPointId.ToString() + "pnt", sg.BegX, sg.BegY, sg.BegNum,
                                            Color.Silver, Color.Silver,
                        LSetup.GetX((int)sg.segBegPointId), LSetup.GetY((int)sg.segBegPointId), double.MinValue, double.MinValue,
                        LSetup.GetTypePoint((int)sg.segBegPointId, grPointType.ptSolid),
                        LSetup.GetPointer((int)sg.segBegPointId),
                        LSetup.GetAngle((int)sg.segBegPointId));

                    // The end point is added as well; a point shared by two segments is passed to
                    // AddPoint once per segment.
                    ctrlMapSmall.AddPoint((int)sg.segEndPointId, sg.segEndPointId.ToString() + "pnt", sg.EndX, sg.EndY, sg.EndNum,
                                            Color.Silver, Color.Silver,
                        LSetup.GetX((int)sg.segEndPointId), LSetup.GetY((int)sg.segEndPointId), double.MinValue, double.MinValue, 
                        LSetup.GetTypePoint((int)sg.segEndPointId, grPointType.ptSolid),
                        LSetup.GetPointer((int)sg.segEndPointId),
                        LSetup.GetAngle((int)sg.segEndPointId));

                    // Each segment adds two points to the sum. For segments (0,0)-(2,0) and
                    // (2,0)-(2,2): x sums to 6 and y to 2 over nt = 4, giving a label at (1.5,
                    // 0.5).
                    x += sg.BegX + sg.EndX;
                    y += sg.BegY + sg.EndY;
                    nt++;
                    nt++;

                }

                // Only reached with at least one segment, so the division cannot be by zero.
                if (nt != 0)
                {
                    x = x / nt; y = y / nt;
                    // Labels are keyed by the negated owner id, which keeps their LSetup entries
                    // apart from the point entries that use the point id; the default point type
                    // here is invisible.
                    ctrlMapSmall.AddLabel(-id, x, y,
                                                LSetup.GetText((int)(-id), KN),
                                            Color.Silver,
                        LSetup.GetX((int)(-id)), LSetup.GetY((int)(-id)),
                        LSetup.GetBX((int)(-id)), LSetup.GetBY((int)(-id)),
                        LSetup.GetTypePoint((int)(-id), grPointType.ptInVisible),
                        LSetup.GetPointer((int)(-id)),
                        LSetup.GetAngle((int)(-id)));
                }
            }
        }
        //--------------------------------------------------------------
        private void mapDrawBackgroundAllObject(bool viewmap)
        {
            // When viewmap is false nothing is drawn.
            if (viewmap)
            {
                // Resolves the owner object, its file and its project from whichever of curObject
                // or curObjPart is set; fl is dereferenced below, so one of them must be set.
                ALLObjectInfoItem x1 = null;
                ALLFileInfoItem fl = null;
                ALLProjectInfoItem pr = null;

                if (curObject != null)
                {
                    x1 = curObject;
                    fl = x1.FileParent;
                    pr = x1.Project;
                }
                if (curObjPart != null)
                {
                    x1 = curObjPart.Object;
                    fl = x1.FileParent;
                    pr = x1.Project;

                    // For a part, the segments of the object named by partObjectId are drawn
                    // first, labelled with the owner object's number and keyed with
                    // Int32.MinValue.
                    if (curObjPart.partObjectId != Int32.MinValue)
                    {
                        geomSegmentItem[] arrSG = geomSegmentItem.GetObjectSegments(curObjPart.partObjectId, true);
                        mapSetBackgroundPointObject(arrSG, curObjPart.Object.zuVellenixlNumber, Int32.MinValue);
                    }
                }

                // Draws every object of the file, then each object's parts, then its child objects
                // and their parts. The current object is included too, in grey under its coloured
                // contour.
                ALLObjectInfoItem[] oii = fl.GetObjectList(true);
                foreach (ALLObjectInfoItem oo in oii)
                {
                    geomSegmentItem[] arrSG1 = geomSegmentItem.GetObjectSegments(oo.Id, true);
                    mapSetBackgroundPointObject(arrSG1, oo.zuVellenixlNumber, oo.Id);
                    ALLObjPartInfoItem[] pii = oo.GetPartList();
                    foreach (ALLObjPartInfoItem po in pii)
                    {
                        geomSegmentItem[] arrSG11 = geomSegmentItem.GetObjectPartSegments(po.Id, true);
                        mapSetBackgroundPointObject(arrSG11, po.partNumberRecord, po.Id);
                    }
                    ALLObjectInfoItem[] oi1 = oo.GetChildList(true);
                    foreach (ALLObjectInfoItem oo1 in oi1)
                    {
                        geomSegmentItem[] arrSG2 = geomSegmentItem.GetObjectSegments(oo1.Id, true);
                        mapSetBackgroundPointObject(arrSG2, oo1.zuVellenixlNumber, oo1.Id);
                        foreach (ALLObjPartInfoItem po in oo1.GetPartList())
                        {
                            geomSegmentItem[] arrSG21 = geomSegmentItem.GetObjectPartSegments(po.Id, true);
                            mapSetBackgroundPointObject(arrSG21, po.partNumberRecord, po.Id);
                        }
                    }
                }

                // Repeats the same walk over the project's object list when a project is present;
                // objects in both lists are drawn twice.
                if (pr != null)
                {
                    ALLObjectInfoItem[] oii1 = pr.GetObjectList(true);
                    foreach (ALLObjectInfoItem oo in oii1)
                    {
                        geomSegmentItem[] arrSG1 = geomSegmentItem.GetObjectSegments(oo.Id, true);
                        mapSetBackgroundPointObject(arrSG1, oo.zuVellenixlNumber, oo.Id);
                        ALLObjPartInfoItem[] pii = oo.GetPartList();
                        foreach (ALLObjPartInfoItem po in pii)
                        {
                            geomSegmentItem[] arrSG11 = geomSegmentItem.GetObjectPartSegments(po.Id, true);
                            mapSetBackgroundPointObject(arrSG11, po.partNumberRecord, po.Id);
                        }

                        ALLObjectInfoItem[] oi11 = oo.GetChildList(true);
                        foreach (ALLObjectInfoItem oo1 in oi11)
                        {
                            geomSegmentItem[] arrSG2 = geomSegmentItem.GetObjectSegments(oo1.Id, true);
                            mapSetBackgroundPointObject(arrSG2, oo1.zuVellenixlNumber, oo1.Id);
                            foreach (ALLObjPartInfoItem po in oo1.GetPartList())
                            {
                                geomSegmentItem[] arrSG21 = geomSegmentItem.GetObjectPartSegments(po.Id, true);
                                mapSetBackgroundPointObject(arrSG21, po.partNumberRecord, po.Id);
                            }
                        }
                    }
                    oii1 = null;
                }
                // Drops the array references and forces a garbage collection after loading many
                // segment arrays.
                oii = null; System.GC.Collect();
            }
        }
        //--------------------------------------------------------------
        private void mapDrawBackgroundCurrentObject(bool viewmap)
        {
            // Lighter background: only the owner object and its own parts, drawn in grey.
            if (viewmap)
            {
                // Resolves the owner as mapDrawBackgroundAllObject does; x1 is dereferenced below,
                // so one of curObject or curObjPart must be set.
                ALLObjectInfoItem x1 = null;
                ALLFileInfoItem fl = null;
                ALLProjectInfoItem pr = null;

                if (curObject != null)
                {
                    x1 = curObject;
                    fl = x1.FileParent;
                    pr = x1.Project;
                }
                if (curObjPart != null)
                {
                    x1 = curObjPart.Object;
                    fl = x1.FileParent;
                    pr = x1.Project;
                }

                geomSegmentItem[] arrSG1 = geomSegmentItem.GetObjectSegments(x1.Id, true);
                mapSetBackgroundPointObject(arrSG1, x1.zuVellenixlNumber, x1.Id);
                ALLObjPartInfoItem[] pii = x1.GetPartList();
                foreach (ALLObjPartInfoItem po in pii)
                {
                    geomSegmentItem[] arrSG11 = geomSegmentItem.GetObjectPartSegments(po.Id, true);
                    mapSetBackgroundPointObject(arrSG11, po.partNumberRecord, po.Id);
                }

                // Forces a collection once the segment arrays go out of scope.
                System.GC.Collect();
            }
        }
        //--------------------------------------------------------------

        private void mapDrawCurrentObject(bool prscale, Int32 scale,
                                            bool LoadLSetup, bool save, bool viewmap)
        {
            // When viewmap is true, the full map is built: the other layer, the background, the
            // current contour and the stored label and view settings. When false, only the other
            // layer is shown.
            if (viewmap)
            {
                // Runs the page's SaveData, which frees the map layer before it is rebuilt.
                if (save) ((IALLDataChangeAuto)this).SaveData(false);
                //----------------------------------------
                ALLObjectInfoItem x = null;
                // Owner object, taken from the part when a part is shown; later lines dereference
                // x, so one source must be set.
                if (curObject != null)
                {
                    x = curObject;
                }
                if (curObjPart != null)
                {
                    x = curObjPart.Object;
                }

                // Map content has to be added between InitMapBegin and InitMapEnd; the order below
                // is other layer, background, current contour, then the label setup.
                ctrlMapSmall.InitMapBegin();
                string fOTH = x.FileParent.GetDocDir(true) + "\\" + x.FileParent.Id.ToString() + "_Other.xml";
                ctrlMapSmall.LoadOtherXML(fOTH);

                // prViewBack picks the whole file and project as background; otherwise only the
                // current object and its parts are used.
                if (prViewBack) mapDrawBackgroundAllObject(ViewMap); else mapDrawBackgroundCurrentObject(ViewMap);

                geomSegmentItem[] arrSG = null;
                string KN = string.Empty;
                // c1 colours segments and points that are not yet agreed: red by default, black
                // when the owner has a File. c2 is passed as the second colour of every item.
                Color c1 = Color.Red;
                Color c2 = Color.Blue;
                // Label key; stays Int32.MinValue when neither source is set.
                long id = Int32.MinValue;
                ALLObjectInfoItem ox = null;
                if (curObject != null)
                {
                    // Segments are drawn only when a contour is chosen; with no contour arrSG
                    // stays null and only the background is shown.
                    if (curContour != null) arrSG = geomSegmentItem.GetContourSegments(curContour.Id, true);
                    KN = curObject.zuVellenixlNumber;
                    id = curObject.Id;
                    if (curObject.File != null) c1 = Color.Black;
                    ox = curObject;
                }
                if (curObjPart != null)
                {
                    if (curContour != null) arrSG = geomSegmentItem.GetContourSegments(curContour.Id, true);
                    KN = curObjPart.partNumberRecord;
                    id = curObjPart.Id;
                    if (curObjPart.Object.File != null) c1 = Color.Black;
                    ox = curObjPart.Object;
                }
                double x0 = 0;
                double y0 = 0;
                double p0 = 0;
                if (arrSG != null)
                {
                    foreach (geomSegmentItem sg in arrSG)
                    {
                        // A segment whose status is sgsNone takes c1; any other status is drawn
                        // black.
                        ctrlMapSmall.AddSegment(sg.BegX, sg.BegY,
                                            sg.EndX, sg.EndY, "",
                                            (sg.segStatus == geomSegmentStatus.sgsNone) ? c1 : Color.Black, c2, grLineType.ltSolid);
                        // A point with the psAgree flag set is drawn black and any other point
                        // takes c1; the caption may be replaced through LSetup.GetText.
                        ctrlMapSmall.AddPoint((int)sg.segBegPointId, sg.segBegPointId.ToString() + "pnt", sg.BegX, sg.BegY,
                                                LSetup.GetText((int)sg.segBegPointId, sg.BegNum),
                                                (((Int32)sg.BegStatus & (Int32)geomPointStatus.psAgree) == (Int32)geomPointStatus.psAgree) ? Color.Black : c1, c2,
                            LSetup.GetX((int)sg.segBegPointId), LSetup.GetY((int)sg.segBegPointId), double.MinValue, double.MinValue,
                            LSetup.GetTypePoint((int)sg.segBegPointId, grPointType.ptSolid),
                            LSetup.GetPointer((int)sg.segBegPointId),
                            LSetup.GetAngle((int)sg.segBegPointId));

                        ctrlMapSmall.AddPoint((int)sg.segEndPointId, sg.segEndPointId.ToString() + "pnt", sg.EndX, sg.EndY,
                                                LSetup.GetText((int)sg.segEndPointId, sg.EndNum),
                                                (((Int32)sg.EndStatus & (Int32)geomPointStatus.psAgree) == (Int32)geomPointStatus.psAgree) ? Color.Black : c1, c2,
                            LSetup.GetX((int)sg.segEndPointId), LSetup.GetY((int)sg.segEndPointId), double.MinValue, double.MinValue,
                            LSetup.GetTypePoint((int)sg.segEndPointId, grPointType.ptSolid),
                            LSetup.GetPointer((int)sg.segEndPointId),
                            LSetup.GetAngle((int)sg.segEndPointId));

                        // Same centroid scheme as in mapSetBackgroundPointObject: the mean of all
                        // segment end coordinates, with each segment counting two points.
                        x0 += sg.BegX + sg.EndX;
                        y0 += sg.BegY + sg.EndY;
                        p0++;
                        p0++;
                    }

                    if (p0 != 0)
                    {
                        x0 /= p0; y0 /= p0;
                        // The current object's label is dim grey, so it stands out from the silver
                        // background labels.
                        ctrlMapSmall.AddLabel(-id, x0, y0,
                                                LSetup.GetText((int)(-id), KN),
                                                Color.DimGray,
                            LSetup.GetX((int)(-id)), LSetup.GetY((int)(-id)), 
                            LSetup.GetBX((int)(-id)), LSetup.GetBY((int)(-id)),
                            LSetup.GetTypePoint((int)(-id), grPointType.ptInVisible),
                            LSetup.GetPointer((int)(-id)),
                            LSetup.GetAngle((int)(-id)));
                    }
                }
                {
                    // Hands LSetup's stored label entries to the map before the map is finalised.
                    LSetup.AddNewSmall(ctrlMapSmall);
                    ctrlMapSmall.InitMapEnd();
                }
                // Int32.MinValue from LSetup means no stored scale for this object, and the map's
                // own scale is kept.
                if (LSetup.Scale(ox.Id) != int.MinValue)
                    ctrlMapSmall.SetUserScale(LSetup.Scale(ox.Id));

                // Restores the stored pan offsets of the owner object.
                ctrlMapSmall.CurDX = LSetup.CurDx(ox.Id);
                ctrlMapSmall.CurDY = LSetup.CurDy(ox.Id);
                // The stored extent is applied only when the view was panned; with zero offsets
                // the map keeps the extent that InitMapEnd computed.
                if (ctrlMapSmall.CurDX != 0 || ctrlMapSmall.CurDY != 0)
                {
                    ctrlMapSmall.xmax = LSetup.Xmax(ox.Id);
                    ctrlMapSmall.xmin = LSetup.Xmin(ox.Id);
                    ctrlMapSmall.ymax = LSetup.Ymax(ox.Id);
                    ctrlMapSmall.ymin = LSetup.Ymin(ox.Id);
                }
                ctrlMapSmall.Refresh();
                // Drops the segment array and forces a collection, as the background methods do.
                arrSG = null;
                System.GC.Collect();
            }
            else
            {
                // Map view turned off: the owner is still resolved, because the other layer's path
                // depends on its file.
                ALLObjectInfoItem x = null;
                if (curObject != null)
                {
                    x = curObject;
                }
                if (curObjPart != null)
                {
                    x = curObjPart.Object;
                }
                //----------------------------------------
                string fOTH = x.FileParent.GetDocDir(true) + "\\" + x.FileParent.Id.ToString() + "_Other.xml";

                ctrlMapSmall.InitMapBegin();
                ctrlMapSmall.LoadOtherXML(fOTH);
                ctrlMapSmall.InitMapEnd();
                ctrlMapSmall.Refresh();
            }
        }
        //-------------------------------------------------------------------------
        private void mapDrawCurrentObject(bool prscale, Int32 scale, bool viewmap)
        {
            // Short form that reloads the label setup flag and saves before drawing; it is used
            // when the map itself raises its event.
            mapDrawCurrentObject(prscale, scale, true, true, viewmap);
        }
        //-------------------------------------------------------------------------
        private void FillSegmentsDB()
        {
            // Owner object of whatever is shown, taken from the part when a part is set; later
            // lines dereference x, so one source must be set.
            ALLObjectInfoItem x = null;
            if (curObject != null)
            {
                x = curObject;
            }
            if (curObjPart != null)
            {
                x = curObjPart.Object;
            }
            LSetup = new LabelSetup(x.FileParent.GetDocDir(true) + "\\" + x.FileParent.Id.ToString() + ".xml", true);
            // Starts the map with LSetup's next free label id and the file's directory.
            ctrlMapSmall.InitFirst(LSetup.GetNewLabelId(), x.FileParent.flDir);
            // The map menu mode depends on whether the owner object has a File.
            ctrlMapSmall.InitMenu(x.File == null);

            // The segment grid is hidden while it is cleared and refilled, and shown again below.
            pgSegments.Visible = false;
            pgContours.ClearProp(); 
            pgSegments.ClearProp();
            // Any earlier contour choice is dropped, so the next contour row click always counts
            // as a change and reloads segments.
            curContour = null;
            geomContourItem[] arrCI = null;
            if (curObject != null)
            {
                // Contours are looked up by the object or part id, with the matching owner type
                // and number.
                arrCI = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.Object, curObject.zuVellenixlNumber);
            }
            if (curObjPart != null)
            {
                arrCI = geomContourItem.GetContourList(curObjPart.Id, geomContourTypeObject.ObjPart, curObjPart.partNumberRecord);
            }

            // The contour item is stored as the row tag, which pgContours_PropEvent casts back on
            // a click.
            foreach (geomContourItem ci in arrCI)
                pgContours.AddRow(-1, GetContourRowValue(ci), (object)ci);
            // With contours present, row 1 is selected. With none, the segment rows are restyled
            // and the map is drawn here without a contour.
            if (arrCI.Length != 0) pgContours.SelectRow(1);
            else
            {
                HighlightCont();
                mapDrawCurrentObject(false, 0, false, false, ViewMap);
            }
            pgSegments.Visible = true;

            ctrlMapSmall.SetUseObjectLand(false);
            // Opens three map layers from the file's directory; only the last one is opened with
            // both flags set.
            ctrlMapSmall.OpenTab(x.FileParent.flDir + "\\" + @"ЧЗУ_учтенные.tab", false, false);
            ctrlMapSmall.OpenTab(x.FileParent.flDir + "\\" + @"ЗУ_учтенные.tab", false, false);
            ctrlMapSmall.OpenTab(x.FileParent.flDir + "\\" + @"KK.tab", true, true);

            // Int32.MinValue means no stored scale for the owner, and the map keeps its current
            // scale.
            if (LSetup.Scale(x.Id) != int.MinValue)
                ctrlMapSmall.SetUserScale(LSetup.Scale(x.Id));
            ctrlMapSmall.Refresh();
        }
        //-------------------------------------------------------------------------
        private void FillSegmentContour()
        {
            // Needs curContour to be set; pgContours_PropEvent only calls this after assigning a
            // non-null contour.
            geomContourItem ci = curContour;
            // A wait window shows loading progress while rows are added.
            frmWait dlg = new frmWait();
            pgSegments.Visible = false;
            pgSegments.ClearProp();
            dlg.ShowText("Загрузка данных", 0, 0);

            geomSegmentItem[] segments = null;
            if (curObject != null)
                segments = geomSegmentItem.GetContourSegments(ci.Id, true);
            if (curObjPart != null)
                segments = geomSegmentItem.GetContourSegments(ci.Id, true);

            // Rows are numbered from 1 in load order; the same counter drives the progress text,
            // for example 3 of 12.
            Int32 ptA = 1;
            if (segments != null)
            {
                foreach (geomSegmentItem sg in segments)
                {
                    dlg.ShowText("Загрузка данных", segments.Length, ptA);

                    // AddRow takes the contour-end flag from the segment's own start point status,
                    // not from this argument.
                    AddRow(-1, sg, false, ptA++);
                }
            }
            // Redraws the map so it shows the newly loaded contour's segments.
            mapDrawCurrentObject(false, 0, false, false, ViewMap);
            ctrlMapSmall.Refresh();
            pgSegments.Visible = true;
            dlg.HideText();
        }
        //-------------------------------------------------------------------------
        private void pgContours_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // The clicked row's tag is the geomContourItem stored by FillSegmentsDB, or null if
            // the row has none.
            geomContourItem ci = (geomContourItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.ActionDelOne:
                    break;

                case ZUDPropActions.ActionAddOne:
                    break;

                case ZUDPropActions.ActionMultiEditOne:
                    break;

                case ZUDPropActions.ActionEditOne:
                    break;

                case ZUDPropActions.ActionClickRow:
                    // bChange is true when the same contour is clicked again, which skips a reload
                    // of its segments.
                    bool bChange = false;
                    if (curContour != null & ci != null)
                    {
                        if (curContour.Id == ci.Id) bChange = true;
                    }
                    // The clicked contour becomes current even when it is unchanged.
                    curContour = ci;
                    if (curContour != null & !bChange)
                    {
                        FillSegmentContour();
                    }
                    // A null tag leaves no contour chosen, so the segment rows are cleared.
                    if (curContour == null)
                    {
                        pgSegments.ClearProp();
                    }
                    // Edit permissions are recomputed after every contour click.
                    RefreshControlMode();
                    break;
            }
        }
        //-------------------------------------------------------------------------
        private void SetToolTip(Int32 row, geomSegmentItem sg)
        {
            // Tooltip shows the allowed discrepancy to two decimals without trailing zeros (0.1
            // shows "0.1", 0.125 shows "0.13") and the segment's description.
            pgSegments.SetToolTip(row,
                "Допустимое расхождение: " + sg.segError.ToString("0.##") + System.Environment.NewLine +
                "Описание: " + sg.segDescr);
        }
        //-------------------------------------------------------------------------
        private Int32 AddRow(Int32 row, geomSegmentItem sg, bool bEnd, Int32 num)
        {
            // isNew is true when the segment carries sgsNew, or when IsExistEnabled is off, which
            // makes every segment count as new.
            bool isNew = ((sg.segStatus & geomSegmentStatus.sgsNew) == geomSegmentStatus.sgsNew) ||
                            !bIsExistEnabled;

            // Style choice: end and not new gives vContEndCellNew; end only gives vContEndCell;
            // not new only gives vNewCell; otherwise vCellNorm.
            pgSegments.CellView = vCellNorm;
            // The row counts as a contour end when the segment's start point has the psEnd flag
            // set.
            bEnd = ((Int32)sg.BegStatus & (Int32)geomPointStatus.psEnd) == (Int32)geomPointStatus.psEnd;
            if (bEnd && !isNew) pgSegments.CellView = vContEndCellNew;
            else
            {
                if (bEnd) pgSegments.CellView = vContEndCell;
                if (!isNew) pgSegments.CellView = vNewCell;
            }

            // The grid returns the index of the added row, which is then used for the tooltip and
            // returned to the caller.
            Int32 ptA = pgSegments.AddRow(row, GetSegmentRowValue(sg, num), (object)sg);
            SetToolTip(ptA, sg);

            return ptA;
        }
        //-------------------------------------------------------------------------
        private void UpdateRow(Int32 row, geomSegmentItem sg, bool bEnd, Int32 num)
        {
            // Same style rule as AddRow, except that the end flag comes from the caller, for
            // example from HighlightCont or from the row's current style in EditSegments.
            bool isNew = ((sg.segStatus & geomSegmentStatus.sgsNew) == geomSegmentStatus.sgsNew) ||
                            !bIsExistEnabled;

            pgSegments.CellView = vCellNorm;

            if (bEnd && !isNew) pgSegments.CellView = vContEndCellNew;
            else
            {
                if (bEnd) pgSegments.CellView = vContEndCell;
                if (!isNew) pgSegments.CellView = vNewCell;
            }

            // Only values and style change; the row tag stays the same segment object.
            pgSegments.UpdateRow(row, GetSegmentRowValue(sg, num));
            SetToolTip(row, sg);
        }
        //-------------------------------------------------------------------------
        private void HighlightCont()
        {
            // Renumbers and restyles the rows by tracing closed rings: a row closes a ring when
            // its end point is the start point of the ring's first row, and the next row then
            // starts a new ring.
            int num = 1;
            if (pgSegments.DataRowsCount > 0)
            {
                // sg00 holds the first segment of the ring being traced, starting at the first
                // data row after the header rows.
                geomSegmentItem sg00 = (geomSegmentItem)pgSegments.GetTag(pgSegments.HeadRowsCount);
                UpdateRow(pgSegments.HeadRowsCount, sg00, false, num++);
                for (Int32 incrow = pgSegments.HeadRowsCount + 1; incrow < pgSegments.RowsCount; incrow++)
                {
                    geomSegmentItem sg0 = (geomSegmentItem)pgSegments.GetTag(incrow);
                    // Example: A(1→2), B(2→3), C(3→1), D(4→5); C ends at A's start, so C is marked
                    // as an end and D becomes the new ring's first segment.
                    if (sg00.segBegPointId == sg0.segEndPointId)
                    {
                        UpdateRow(incrow, sg0, true, num);
                        if (incrow + 1 < pgSegments.RowsCount)
                            sg00 = (geomSegmentItem)pgSegments.GetTag(incrow + 1);
                    }
                    else UpdateRow(incrow, sg0, false, num);
                    // Numbering runs across all rows without restarting at each ring.
                    num++;
                }
            }
        }
        //-------------------------------------------------------------------------
        private object[] GetSegmentRowValue(geomSegmentItem sg, Int32 nNum)
        {
            // Columns: row number, start and end point numbers, length value (segHzProlozh) and
            // description, matching the five header columns.
            if (bIsDelEnabled)
            {
                return new object[] { nNum.ToString(), sg.BegNum, sg.EndNum,
                                sg.segHzProlozh, sg.segDescr
                };
            }
            else
            {
                return new object[] { nNum.ToString(), sg.BegNum, sg.EndNum,
                                sg.segHzProlozh, sg.segDescr
                };
            }
        }
        //-------------------------------------------------------------------------
        private void pgSegments_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            switch (e.Action)
            {
                case ZUDPropActions.ActionMultiEditOne:
                    break;
                // Multi-edit opens the description dialog for every selected row; the other
                // actions do nothing here.
                case ZUDPropActions.ActionMultiEdit:
                    EditSegments();
                    break;
                case ZUDPropActions.ActionClickRow:
                    {
                        // The map highlights the clicked segments only while its point-selection
                        // view is on.
                        if (ctrlMapSmall.ViewSelectPoint) SelectSegment();
                    }
                    break;
                case ZUDPropActions.ActionEditOne:
                    break;
                case ZUDPropActions.ActionDelOne:
                    break;
            }
        }
        //--------------------------------------------------------------------------
        private void EditSegments()
        {
            // Owner object passed to the dialog; one of curObject or curObjPart must be set.
            ALLObjectInfoItem x = (curObject != null) ? curObject : curObjPart.Object;

            // At least one row must be selected, since rows[0] is read right away.
            Int32[] rows = pgSegments.SelectedRows;
            // The first selected segment seeds the dialog in both the single and the multi-row
            // case.
            geomSegmentItem sg = (geomSegmentItem)pgSegments.GetTag(rows[0]);

            dlgEditSegment.Object = x;
            dlgEditSegment.Segment = sg;
            dlgEditSegment.MultiPoint = false;
            dlgEditSegment.Descr = sg.segDescr;

            // With several rows, the dialog is switched to multi-point mode.
            if (rows.Length > 1)
            {
                dlgEditSegment.Text = "Изменение границ";
                dlgEditSegment.MultiPoint = true;
                // Descr is assigned once per row, so the dialog opens showing the description of
                // the last selected row.
                for (int i = 1; i < rows.Length; i++)
                {
                    sg = (geomSegmentItem)pgSegments.GetTag(rows[i]);
                    dlgEditSegment.Descr = sg.segDescr;
                }

                if (dlgEditSegment.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's description is written to each selected segment; agreement,
                    // delete flag and error are passed back unchanged.
                    for (int i = 0; i < rows.Length; i++)
                    {
                        sg = (geomSegmentItem)pgSegments.GetTag(rows[i]);
                        string dd = dlgEditSegment.Descr;
                        if (sg.Alter((int)sg.segAgree,
                                     dd, string.Empty, string.Empty,
                                     sg.segIsDel,
                                     sg.segError, false))
                        {
                            // The end style is kept by reading the row's current view in column 0.
                            // The row number is rebuilt from the grid index: with 2 header rows,
                            // index 2 becomes row 1.
                            UpdateRow(rows[i], sg,
                                (pgSegments.PropGrid[rows[i], 0].View == vContEndCell) || (pgSegments.PropGrid[rows[i], 0].View == vContEndCellNew),
                                rows[i] - pgSegments.HeadRowsCount + 1);
                        }
                        else
                        {
                            // Stops at the first segment whose Alter fails; later selected rows
                            // keep their old values.
                            break;
                        }
                    }
                }
            }
            else
            {
                // Single row: the dialog is shown in single-point mode with the row's own
                // description.
                dlgEditSegment.Text = "Изменение границы";
                if (dlgEditSegment.ShowDialog() == DialogResult.OK)
                    if (sg.Alter((int)sg.segAgree,
                                    dlgEditSegment.Descr,
                                    string.Empty,
                                    string.Empty,
                                    sg.segIsDel,
                                    sg.segError,
                                    false))
                    {
                        UpdateRow(rows[0], sg,
                                (pgSegments.PropGrid[rows[0], 0].View == vContEndCell) || (pgSegments.PropGrid[rows[0], 0].View == vContEndCellNew),
                                rows[0] - pgSegments.HeadRowsCount + 1);
                    }
            }
        }
        //-------------------------------------------------------------------------
        private void RefreshControlMode()
        {
            // Segment editing follows the owner object's CanEdit. One of curObject or curObjPart
            // must be set.
            bool pr = curObject != null ? curObject.CanEdit() : curObjPart.Object.CanEdit();

            pgSegments.EnableEditMode(pr, false, false, false);
            // The contour grid always stays read-only.
            pgContours.EnableEditMode(false, false);
        }
        //-------------------------------------------------------------------------
        private void ctrlMapSmall_PropEvent(bool ViewBack, bool ViewLabel)
        {
            // The map reports its background toggle; the setter sends it back to the map and the
            // next redraw follows the new choice.
            prViewBack = ViewBack;
            // Redraws with the map's current scale, saving first through SaveData.
            mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
        }
    }
}
