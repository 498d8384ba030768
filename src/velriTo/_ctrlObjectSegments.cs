/*
 * Shows the boundary contours and segments of one land plot or plot part in two grids and draws
 * them on a small map. RefreshPage sets exactly one of curObject or curObjPart and calls
 * FillSegmentsDB, which builds LSetup, prepares the map and fills the contour grid. Choosing a
 * contour in pgContours_PropEvent sets curContour and runs FillSegmentContour, which lists that
 * contour's segments through AddRow and redraws the map with mapDrawCurrentObject. LSetup must
 * exist before any drawing, because every map method reads label positions from it. Edits go from
 * pgSegments_PropEvent to EditSegments, and map toolbar events redraw through
 * ctrlMapSmall_PropEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;

using kiCommon = kiCommonType;
using kiGeom = garveRo;
using kiBase = alvaVel;

namespace velriTo
{
    public partial class _ctrlObjectSegments : UserControl, kiCommon.IALLPropPage<kiCommon.ALLObjectInfoItem>, kiCommon.IALLPropPage<kiCommon.ALLObjPartInfoItem>,
                                               kiCommon.IALLDataChangeAuto
    {
        /// <summary>
        /// The item being shown. RefreshPage sets either this or curObjPart and clears the other;
        /// code that picks the owning object tests both in turn, so the part's parent wins if both
        /// were ever set.
        /// </summary>
        private kiCommon.ALLObjectInfoItem curObject;
        private kiCommon.ALLObjPartInfoItem curObjPart;
        /// <summary>
        /// Created once in the constructor and reused by every EditSegments call, which overwrites
        /// its fields before each showing.
        /// </summary>
        private _frmEditSegments dlgEditSegment;
        private bool _prViewBack = false;
        /// <summary>
        /// Setting this also passes the value to the map control. mapDrawCurrentObject reads it to
        /// choose between drawing every object of the file and project in the background, or only
        /// the current object and its parts.
        /// </summary>
        public bool prViewBack
        {
            get { return _prViewBack; }
            set 
            {
                _prViewBack = value;
                ctrlMapSmall.SetViewBack(_prViewBack); 
            }
        }
            
        /// <summary>
        /// Passed as the viewmap flag to the drawing methods. When false, mapDrawCurrentObject only
        /// loads the _Other.xml layer, and the background methods draw nothing.
        /// </summary>
        public bool ViewMap = true;

        /// <summary>
        /// Chooses between the two SetupHeader calls and the two row layouts in GetSegmentRowValue.
        /// </summary>
        private bool bIsDelEnabled;
        /// <summary>
        /// When false, AddRow and UpdateRow count every segment as existing, so no row gets the red
        /// new-segment style.
        /// </summary>
        private bool bIsExistEnabled;

        /// <summary>
        /// Row styles: vCellNorm is regular, vContEndCell is bold, vNewCell is red and
        /// vContEndCellNew is bold red. EditSegments compares a row's view to these instances by
        /// reference to recover its contour-end flag, so they must stay the same objects for the
        /// control's lifetime.
        /// </summary>
        private SourceGrid.Cells.Views.Cell vContEndCell;
        private SourceGrid.Cells.Views.Cell vNewCell;
        private SourceGrid.Cells.Views.Cell vContEndCellNew;
        private SourceGrid.Cells.Views.Cell vCellNorm;

        private kiGeom.LabelSetup LSetup;
        /// <summary>
        /// The contour whose segments fill pgSegments. It is null until a contour row is selected,
        /// and the current object is drawn in colour only while it is set.
        /// </summary>
        private kiCommon.geomContourItem curContour;


        public _ctrlObjectSegments()
        {
            // Must come first: the cell views below take their fonts from pgSegments.Font, which
            // exists only after InitializeComponent.
            InitializeComponent();

            Dock = DockStyle.Fill;

            AutoScroll = false;

            curObject = null;
            curObjPart = null;
            bIsDelEnabled = true;
            bIsExistEnabled = false;
            // Existence styling starts off, so until IsExistEnabled is set every segment is shown
            // as existing.
            dlgEditSegment = new _frmEditSegments();

            vContEndCell = new SourceGrid.Cells.Views.Cell();
            vContEndCell.Font = new Font(pgSegments.Font, FontStyle.Bold);
            vContEndCell.WordWrap = true;

            vNewCell = new SourceGrid.Cells.Views.Cell();
            vNewCell.ForeColor = Color.Red;
            vNewCell.WordWrap = true;

            vContEndCellNew = new SourceGrid.Cells.Views.Cell();
            vContEndCellNew.Font = new Font(pgSegments.Font, FontStyle.Bold);
            vContEndCellNew.ForeColor = Color.Red;
            vContEndCellNew.WordWrap = true;

            vCellNorm = new SourceGrid.Cells.Views.Cell();
            vCellNorm.Font = new Font(pgSegments.Font, FontStyle.Regular);
            vCellNorm.WordWrap = true;

            curContour = null;
        }

        private void ObjectSegments_Load(object sender, EventArgs e)
        {
            // Load only configures the grid headers and actions. Data arrives later through
            // RefreshPage.
            SetupSegments();
        }

        public bool IsDelEnabled
        {
            get { return bIsDelEnabled; }
            set { bIsDelEnabled = value; }
        }
        public bool IsExistEnabled
        {
            get { return bIsExistEnabled; }
            set { bIsExistEnabled = value; }
        }
        kiCommon.ALLObjectInfoItem kiCommon.IALLPropPage<kiCommon.ALLObjectInfoItem>.CurZUDObject
        {
            get { return curObject; }
        }
        kiCommon.ALLObjPartInfoItem kiCommon.IALLPropPage<kiCommon.ALLObjPartInfoItem>.CurZUDObject
        {
            get { return curObjPart; }
        }
        /// <summary>
        /// Loads a whole object. prViewBack is reset through its setter, so the map also leaves
        /// background view and each newly shown item starts with only its own shapes.
        /// </summary>
        void kiCommon.IALLPropPage<kiCommon.ALLObjectInfoItem>.RefreshPage(kiCommon.ALLObjectInfoItem oii, Object tag)
        {
            curObject = oii;
            curObjPart = null;
            prViewBack = false;
            FillSegmentsDB();
            RefreshControlMode();
        }
        /// <summary>
        /// Same as the object variant, except that contours are queried by part id and numbering,
        /// and the map works from the part's parent object.
        /// </summary>
        void kiCommon.IALLPropPage<kiCommon.ALLObjPartInfoItem>.RefreshPage(kiCommon.ALLObjPartInfoItem opi, Object tag)
        {
            curObject = null;
            curObjPart = opi;
            prViewBack = false;
            FillSegmentsDB();
            RefreshControlMode();
        }
        /// <summary>
        /// Only frees the map layer and always reports success. mapDrawCurrentObject calls it with
        /// save set before rebuilding the map.
        /// </summary>
        bool kiCommon.IALLDataChangeAuto.SaveData(bool exit)
        {
            ctrlMapSmall.FreeLayer();
            return true;
        }

        /// <summary>
        /// Clears the map highlight, then highlights each selected row's segment by its end
        /// coordinates. The row tag is the geomSegmentItem stored by AddRow. ReInitMap and Refresh
        /// must follow so the new highlight is drawn.
        /// </summary>
        private void SelectSegment()
        {
            ctrlMapSmall.UnSelectSegment();
            if (pgSegments.SelectedRows.Length != 0)
                foreach (int i in pgSegments.SelectedRows)
                {
                    kiCommon.geomSegmentItem sg = (kiCommon.geomSegmentItem)pgSegments.GetTag(i);
                    ctrlMapSmall.SelectSegment(sg.BegX, sg.BegY, sg.EndX, sg.EndY);
                }
            ctrlMapSmall.ReInitMap();
            ctrlMapSmall.Refresh();
        }

        /// <summary>
        /// The segment grid allows edit on activate and multi-row edit and delete. The contour grid
        /// is read-only and single-select, and LeaveSelection keeps a contour chosen, so its
        /// segments stay listed.
        /// </summary>
        private void SetupSegments()
        {
            pgSegments.EnableFunctions(true, false);
            pgSegments.EnableEditOnActivate(true);
            pgSegments.EnableMultiEditDel(true);

            if (bIsDelEnabled)
            {
                // Two header rows: the second labels start and end under the point-number caption,
                // and the null in the first row sits over the end column.
                pgSegments.SetupHeader(
                    new string[] { "№", "№ точки", null, "Длина", "Правообладатели смежных ЗУ", "Описание прохождения" },
                    new string[] { null, "Начало", "Конец", null, null, null },
                    new int[] { 40, 55, 55, 150, -50, -50 }, -1);
            }
            else
            {
                pgSegments.SetupHeader(
                    new string[] { "№", "№ точки", null, "Длина", "Правообладатели смежных ЗУ", "Описание прохождения" },
                    new string[] { null, "Начало", "Конец", null, null, null },
                    new int[] { 40, 55, 55, 150, -50, -50 }, -1);
            }

            pgSegments.MultiSelect = true;
            pgSegments.AddActionText = "Добавление границы";
            pgSegments.EditActionText = "Свойства границ";
            pgSegments.DelActionText = "Удаление границ";

            pgContours.EnableFunctions(false, false);
            pgContours.EnableEditOnActivate(false);
            pgContours.EnableMultiEditDel(false);
            pgContours.EnableEditMode(false, false);

            pgContours.SetupHeader(new string[] { "Номер", "Площадь", "Погрешн." },
               new int[] { 50, -50, -50 }, -1, false);

            pgContours.MultiSelect = false;
            pgContours.AddActionText = "Добавление контура";
            pgContours.EditActionText = "Свойства контура";
            pgContours.DelActionText = "Удаление контура";
            pgContours.LeaveSelection = true;
        }
        /// <summary>
        /// Area and inaccuracy are formatted with two decimals in the current culture, e.g. 1234.5
        /// becomes "1234.50".
        /// </summary>
        private object[] GetContourRowValue(kiCommon.geomContourItem oii)
        {
            return new object[] { oii.cnNumberRecord,                            
                                  oii.cnArea.ToString("0.00"),
                                  oii.cnInaccuracy.ToString("0.00")};
        }
        /// <summary>
        /// Draws one item's segments and end points in silver, then puts the item's label at the
        /// mean of all segment end points. Labels are looked up in LSetup under the negated id,
        /// while points use their own point id.
        /// </summary>
        private void mapSetBackgroundPointObject(kiCommon.geomSegmentItem[] arrSG, String KN, long id)
        {
            double x = 0; double y = 0; double n = 0;
            x = 0;
            y = 0;
            n = 0;
            // A null array draws nothing, not even a label.
            if (arrSG != null)
            {
                foreach (kiCommon.geomSegmentItem sg in arrSG)
                {
                    ctrlMapSmall.AddSegment(sg.BegX, sg.BegY, sg.EndX, sg.EndY, "", Color.Silver, Color.Silver, kiGeom.grLineType.ltSolid);
                    // Point text here is the raw begin number, whereas mapDrawCurrentObject passes
                    // it through LSetup.GetText first.
                    ctrlMapSmall.AddPoint((int)sg.segBegPointId, sg.segBegPointId.ToString() + "pnt", sg.BegX, sg.BegY, sg.BegNum,
                        Color.Silver, Color.Silver,
                        LSetup.GetX((int)sg.segBegPointId),
                        LSetup.GetY((int)sg.segBegPointId),
                        double.MinValue,
                        double.MinValue,
                        LSetup.GetTypePoint((int)sg.segBegPointId, kiGeom.grPointType.ptSolid),
                        LSetup.GetPointer((int)sg.segBegPointId),
                        LSetup.GetAngle((int)sg.segBegPointId));
                    ctrlMapSmall.AddPoint((int)sg.segEndPointId, sg.segEndPointId.ToString() + "pnt", sg.EndX, sg.EndY, sg.EndNum,
                        Color.Silver, Color.Silver,
                        LSetup.GetX((int)sg.segEndPointId),
                        LSetup.GetY((int)sg.segEndPointId),
                        double.MinValue,
                        double.MinValue,
                        LSetup.GetTypePoint((int)sg.segEndPointId, kiGeom.grPointType.ptSolid),
                        LSetup.GetPointer((int)sg.segEndPointId),
                        LSetup.GetAngle((int)sg.segEndPointId));

                    // Each segment adds both end points, so a point shared by two segments counts
                    // twice. For (0,0)-(10,0) and (10,0)-(10,10): x = 30/4 = 7.5 and y = 10/4 =
                    // 2.5.
                    x += sg.BegX + sg.EndX;
                    y += sg.BegY + sg.EndY;
                    n++; n++;
                }
                // n stays zero for an empty array, which skips the label and the division.
                if (n != 0)
                {
                    x /= n;
                    y /= n;
                    // When id is int.MinValue, -1 * id is 2147483648 as a long, and the unchecked
                    // cast to int gives int.MinValue again, while the label key -id stays
                    // 2147483648.
                    ctrlMapSmall.AddLabel(-id, x, y, LSetup.GetText((int)(-1 * id), KN),
                         Color.Silver,
                         LSetup.GetX((int)(-1 * id)),
                         LSetup.GetY((int)(-1 * id)),
                         LSetup.GetBX((int)(-1 * id)),
                         LSetup.GetBY((int)(-1 * id)),
                         LSetup.GetTypePoint((int)(-1 * id), kiGeom.grPointType.ptInVisible),
                         LSetup.GetPointer((int)(-1 * id)),
                         LSetup.GetAngle((int)(-1 * id)));
                }
            }
        }
        /// <summary>
        /// Background for the "all objects" view. It draws, in silver, every object in the current
        /// item's file with its parts, children and children's parts, then the same again for the
        /// project's list when there is a project. For a part, it first draws the parent's
        /// referenced object with id int.MinValue.
        /// </summary>
        private void mapDrawBackgroundAllObject(bool viewmap)
        {
            if (viewmap)
            {
                kiCommon.ALLObjectInfoItem oi = null;
                kiCommon.ALLFileInfoItem fi = null;
                kiCommon.ALLProjectInfoItem pi = null;
                if (curObject != null)
                {
                    oi = curObject;
                    fi = oi.FileParent;
                    pi = oi.Project;
                }
                // Runs after the object branch, so a part overrides the object as the source of
                // file and project.
                if (curObjPart != null)
                {
                    oi = curObjPart.Object;
                    fi = oi.FileParent;
                    pi = oi.Project;

                    // int.MinValue marks a part with no referenced object, so nothing extra is
                    // drawn.
                    if (curObjPart.partObjectId != int.MinValue)
                    {
                        mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectSegments(curObjPart.partObjectId, true),
                            curObjPart.Object.zuVellenixlNumber,
                            int.MinValue);
                    }
                }
                // The current item's own object appears in this list too, so it is drawn in silver
                // here and again in colour by mapDrawCurrentObject.
                kiCommon.ALLObjectInfoItem[] oiAll = fi.GetObjectList(true);
                foreach (kiCommon.ALLObjectInfoItem oitAll in oiAll)
                {
                    mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectSegments(oitAll.Id, true),
                        oitAll.zuVellenixlNumber,
                        oitAll.Id);

                    kiCommon.ALLObjPartInfoItem[] oiPartAll = oitAll.GetPartList();
                    foreach (kiCommon.ALLObjPartInfoItem oipitPartAll in oiPartAll)
                    {
                        mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectPartSegments(oipitPartAll.Id, true),
                            oipitPartAll.partNumberRecord,
                            oipitPartAll.Id);
                    }

                    kiCommon.ALLObjectInfoItem[] oiChildAll = oitAll.GetChildList(true);
                    foreach (kiCommon.ALLObjectInfoItem oicitChildAll in oiChildAll)
                    {
                        mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectSegments(oicitChildAll.Id, true),
                            oicitChildAll.zuVellenixlNumber,
                            oicitChildAll.Id);

                        foreach (kiCommon.ALLObjPartInfoItem oipitChildAll in oicitChildAll.GetPartList())
                        {
                            mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectPartSegments(oipitChildAll.Id, true),
                                oipitChildAll.partNumberRecord,
                                oipitChildAll.Id);
                        }
                    }
                }

                // With no project, only the file-level objects are drawn.
                if (pi != null)
                {
                    kiCommon.ALLObjectInfoItem[] oiAllPr = pi.GetObjectList(true);
                    foreach (kiCommon.ALLObjectInfoItem oitAllPr in oiAllPr)
                    {
                        mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectSegments(oitAllPr.Id, true),
                            oitAllPr.zuVellenixlNumber,
                            oitAllPr.Id);

                        kiCommon.ALLObjPartInfoItem[] oiPartPrAll = oitAllPr.GetPartList();
                        foreach (kiCommon.ALLObjPartInfoItem oipitPartPrAll in oiPartPrAll)
                        {
                            mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectPartSegments(oipitPartPrAll.Id, true),
                                oipitPartPrAll.partNumberRecord,
                                oipitPartPrAll.Id);
                        }

                        kiCommon.ALLObjectInfoItem[] oiChildPrAll = oitAllPr.GetChildList(true);
                        foreach (kiCommon.ALLObjectInfoItem oicitChildPrAll in oiChildPrAll)
                        {
                            mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectSegments(oicitChildPrAll.Id, true),
                                oicitChildPrAll.zuVellenixlNumber,
                                oicitChildPrAll.Id);

                            foreach (kiCommon.ALLObjPartInfoItem oipitChildPrAll in oicitChildPrAll.GetPartList())
                            {
                                mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectPartSegments(oipitChildPrAll.Id, true),
                                    oipitChildPrAll.partNumberRecord,
                                    oipitChildPrAll.Id);
                            }
                        }
                    }
                    oiAllPr = null;
                }
                // Drops the large arrays and forces a collection after the many segment queries.
                oiAll = null;
                GC.Collect();
            }
        }
        /// <summary>
        /// Background for the normal view: the current item's object and each of its parts, in
        /// silver. Siblings in the file are not drawn.
        /// </summary>
        private void mapDrawBackgroundCurrentObject(bool viewmap)
        {
            if (viewmap)
            {
                kiCommon.ALLObjectInfoItem oi = null;
                kiCommon.ALLFileInfoItem fi = null;
                kiCommon.ALLProjectInfoItem pi = null;
                if (curObject != null)
                {
                    oi = curObject;
                    fi = oi.FileParent;
                    pi = oi.Project;
                }
                if (curObjPart != null)
                {
                    oi = curObjPart.Object;
                    fi = oi.FileParent;
                    pi = oi.Project;
                }
                mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectSegments(oi.Id, true),
                            oi.zuVellenixlNumber,
                            oi.Id);
                foreach (kiCommon.ALLObjPartInfoItem oipit in oi.GetPartList())
                {
                    mapSetBackgroundPointObject(kiCommon.geomSegmentItem.GetObjectPartSegments(oipit.Id, true),
                        oipit.partNumberRecord,
                        oipit.Id);
                }
                GC.Collect();
            }
        }
        /// <summary>
        /// Rebuilds the whole map. It optionally frees the layer, then opens InitMapBegin, loads
        /// _Other.xml, draws the background and then the selected contour in colour, adds the
        /// LSetup labels and closes with InitMapEnd. Only after that does it restore the per-object
        /// scale, offset and bounds stored in LSetup, so the restored view is not replaced by the
        /// rebuild.
        /// </summary>
        private void mapDrawCurrentObject(bool prscale, int scale, bool LoadLSetup, bool save, bool viewmap)
        {
            if (viewmap)
            {
                // Goes through the interface so the same layer release used on save runs before
                // the map is reinitialised.
                if (save) ((kiCommon.IALLDataChangeAuto)this).SaveData(false);

                kiCommon.ALLObjectInfoItem oi = null;
                if (curObject != null)
                {
                    oi = curObject;
                }
                if (curObjPart != null)
                {
                    oi = curObjPart.Object;
                }

                ctrlMapSmall.InitMapBegin();
                // Per-file overlay path, e.g. file id 42 gives "<doc dir>\42_Other.xml".
                String FileName = oi.FileParent.GetDocDir(true) + "\\" + oi.FileParent.Id.ToString() + "_Other.xml";
                ctrlMapSmall.LoadOtherXML(FileName);

                if (prViewBack)
                    this.mapDrawBackgroundAllObject(ViewMap);
                else
                    this.mapDrawBackgroundCurrentObject(ViewMap);

                kiCommon.geomSegmentItem[] arrSG = null;
                String strKN = "";
                // cl is used for new segments and non-existing points; it is red, or black once
                // the object has a File. cl1 is the second colour passed for every shape.
                Color cl = Color.Red;
                Color cl1 = Color.Blue;
                // Stays int.MinValue only if neither item is set; the label key is then derived as
                // in mapSetBackgroundPointObject.
                long id = int.MinValue;
                kiCommon.ALLObjectInfoItem oiPr = null;
                if (curObject != null)
                {
                    // Segments come only from the selected contour. With no contour, only the
                    // background is drawn and no coloured label is added.
                    if (curContour != null) arrSG = kiCommon.geomSegmentItem.GetContourSegments(curContour.Id, true);
                    strKN = curObject.zuVellenixlNumber;
                    id = curObject.Id;
                    if (curObject.File != null) cl = Color.Black;
                    oiPr = curObject;
                }
                if (curObjPart != null)
                {
                    if (curContour != null) arrSG = kiCommon.geomSegmentItem.GetContourSegments(curContour.Id, true);
                    strKN = curObjPart.partNumberRecord;
                    id = curObjPart.Id;
                    if (curObjPart.Object.File != null) cl = Color.Black;
                    oiPr = curObjPart.Object;
                }

                double x = 0;
                double y = 0;
                double n = 0;

                if (arrSG != null)
                {
                    foreach (kiCommon.geomSegmentItem sg in arrSG)
                    {
                        // Only segments with status stNew take cl; all others are black.
                        ctrlMapSmall.AddSegment(sg.BegX, sg.BegY, sg.EndX, sg.EndY, "",
                            ((sg.segStatus == kiCommon.geomSegmentStatus.stNew) ? cl : Color.Black), cl1, 
                            kiGeom.grLineType.ltSolid);
                        ctrlMapSmall.AddPoint((int)sg.segBegPointId, sg.segBegPointId.ToString() + "pnt", sg.BegX, sg.BegY,
                            LSetup.GetText((int)sg.segBegPointId, sg.BegNum),
                            (((int)sg.BegStatus & (int)kiCommon.geomPointStatus.ptExist) == (int)kiCommon.geomPointStatus.ptExist) ? Color.Black : cl, cl1,
                            LSetup.GetX((int)sg.segBegPointId),
                            LSetup.GetY((int)sg.segBegPointId),
                            double.MinValue,
                            double.MinValue,
                            LSetup.GetTypePoint((int)sg.segBegPointId, kiGeom.grPointType.ptSolid),
                            LSetup.GetPointer((int)sg.segBegPointId),
                            LSetup.GetAngle((int)sg.segBegPointId));
                        ctrlMapSmall.AddPoint((int)sg.segEndPointId, sg.segEndPointId.ToString() + "pnt", sg.EndX, sg.EndY,
                            LSetup.GetText((int)sg.segEndPointId, sg.EndNum),
                            (((int)sg.EndStatus & (int)kiCommon.geomPointStatus.ptExist) == (int)kiCommon.geomPointStatus.ptExist) ? Color.Black : cl, cl1,
                            LSetup.GetX((int)sg.segEndPointId),
                            LSetup.GetY((int)sg.segEndPointId),
                            double.MinValue,
                            double.MinValue,
                            LSetup.GetTypePoint((int)sg.segEndPointId, kiGeom.grPointType.ptSolid),
                            LSetup.GetPointer((int)sg.segEndPointId),
                            LSetup.GetAngle((int)sg.segEndPointId));

                        x += sg.BegX + sg.EndX;
                        y += sg.BegY + sg.EndY;
                        n++; n++;
                    }
                    if (n != 0)
                    {
                        x /= n;
                        y /= n;
                        // Same end-point average as in the background, but in dark grey and with
                        // the current item's number as default text.
                        ctrlMapSmall.AddLabel(-id, x, y, LSetup.GetText((int)(-1 * id), strKN),
                            Color.DimGray,
                            LSetup.GetX((int)(-1 * id)),
                            LSetup.GetY((int)(-1 * id)),
                            LSetup.GetBX((int)(-1 * id)),
                            LSetup.GetBY((int)(-1 * id)),
                            LSetup.GetTypePoint((int)(-1 * id), kiGeom.grPointType.ptInVisible),
                            LSetup.GetPointer((int)(-1 * id)),
                            LSetup.GetAngle((int)(-1 * id)));
                    }
                }
                LSetup.AddNewSmall(ctrlMapSmall);
                ctrlMapSmall.InitMapEnd();
                // Scale is restored only when LSetup has a stored value. The offset is always
                // assigned, and the stored bounds are applied only when that offset is non-zero.
                if (LSetup.Scale(oiPr.Id) != int.MinValue)
                    ctrlMapSmall.SetUserScale(LSetup.Scale(oiPr.Id));
                ctrlMapSmall.CurDX = LSetup.CurDx(oiPr.Id);
                ctrlMapSmall.CurDY = LSetup.CurDy(oiPr.Id);
                if (ctrlMapSmall.CurDX != 0 || ctrlMapSmall.CurDY != 0)
                {
                    ctrlMapSmall.xmax = LSetup.Xmax(oiPr.Id);
                    ctrlMapSmall.xmin = LSetup.Xmin(oiPr.Id);
                    ctrlMapSmall.ymax = LSetup.Ymax(oiPr.Id);
                    ctrlMapSmall.ymin = LSetup.Ymin(oiPr.Id);
                }
                ctrlMapSmall.Refresh();
                arrSG = null;
                GC.Collect();
            }
            else
            {
                // With the map view off, only the overlay file is loaded, so the map is cleared of
                // plot shapes.
                kiCommon.ALLObjectInfoItem oi = null;
                if (curObject != null)
                {
                    oi = curObject;
                }
                if (curObjPart != null)
                {
                    oi = curObjPart.Object;
                }

                String FileName = oi.FileParent.GetDocDir(true) + "\\" + oi.FileParent.Id.ToString() + "_Other.xml";
                ctrlMapSmall.InitMapBegin();
                ctrlMapSmall.LoadOtherXML(FileName);
                ctrlMapSmall.InitMapEnd();
                ctrlMapSmall.Refresh();
            }
        }
        /// <summary>
        /// Short form used by the map toolbar event. It always frees the layer first (save = true).
        /// </summary>
        private void mapDrawCurrentObject(bool prscale, int scale, bool viewmap)
        {
            mapDrawCurrentObject(prscale, scale, true, true, viewmap);
        }

        /// <summary>
        /// Prepares everything for the current item: builds LSetup, initialises the map with
        /// LSetup's next label id and the file directory, and fills the contour grid. It redraws
        /// itself only when there are no contours.
        /// </summary>
        private void FillSegmentsDB()
        {
            kiCommon.ALLObjectInfoItem oi = null;
            if (curObject != null)
            {
                oi = curObject;
            }
            if (curObjPart != null)
            {
                oi = curObjPart.Object;
            }

            LSetup = new kiGeom.LabelSetup(oi.FileParent.GetDocDir(true) + "\\" + oi.FileParent.Id.ToString() + ".xml", true);
            ctrlMapSmall.InitFirst(LSetup.GetNewLabelId(), oi.FileParent.flDir);
            // The map menu setup depends on whether the object has no File.
            ctrlMapSmall.InitMenu(oi.File == null);

            // The segment grid is hidden while both grids are cleared and refilled, and shown
            // again at the end.
            pgSegments.Visible = false;
            pgContours.ClearProp();
            pgSegments.ClearProp();

            kiCommon.geomContourItem[] coi = null;
            if (curObject != null)
                coi = kiCommon.geomContourItem.GetContourList(curObject.Id, kiCommon.geomContourTypeObject.Object, curObject.zuVellenixlNumber);
            if (curObjPart != null)
                coi = kiCommon.geomContourItem.GetContourList(curObjPart.Id, kiCommon.geomContourTypeObject.ObjPart, curObjPart.partNumberRecord);
            // Each contour row keeps its geomContourItem as tag, which arrives as e.Tag in
            // pgContours_PropEvent.
            foreach (kiCommon.geomContourItem ii in coi)
                pgContours.AddRow(-1, GetContourRowValue(ii), ii);  
            if (coi.Length != 0)
            {
                // Selecting the first contour row is what leads to its segments being listed and
                // drawn.
                pgContours.SelectRow(1);
            }
            else
            {
                HighlightCont();
                // No contour to select, so the map is drawn here with the background only and
                // without freeing the layer.
                mapDrawCurrentObject(false, 0, false, false, ViewMap);
            }
            pgSegments.Visible = true;

            ctrlMapSmall.SetUseObjectLand(false);
            // Three tab layers from the file directory are opened after drawing. Only the last one
            // is opened with both flags true.
            ctrlMapSmall.OpenTab(oi.FileParent.flDir + "\\ЧЗУ_учтенные.tab", false, false);
            ctrlMapSmall.OpenTab(oi.FileParent.flDir + "\\ЗУ_учтенные.tab", false, false);
            ctrlMapSmall.OpenTab(oi.FileParent.flDir + "\\KK.tab", true, true);
            // Applies the scale stored for this object, as mapDrawCurrentObject does after a
            // redraw.
            if (LSetup.Scale(oi.Id) != int.MinValue)
                ctrlMapSmall.SetUserScale(LSetup.Scale(oi.Id));
            ctrlMapSmall.Refresh();
        }
        /// <summary>
        /// Lists the selected contour's segments with a progress window, then redraws the map. i
        /// numbers the rows from 1 and also drives the progress count, e.g. "3 of 12".
        /// </summary>
        private void FillSegmentContour()
        {
            kiCommon.geomContourItem cont = curContour;
            kiBase.frmWait frm = new kiBase.frmWait();
            pgSegments.Visible = false;
            pgSegments.ClearProp();
            frm.ShowText("Загрузка данных", 0, 0);
            kiCommon.geomSegmentItem[] sgi = null;
            if (curObject != null)
                sgi = kiCommon.geomSegmentItem.GetContourSegments(cont.Id, true);
            if (curObjPart != null)
                sgi = kiCommon.geomSegmentItem.GetContourSegments(cont.Id, true);
            int i = 1;
            if (sgi != null)
            {
                foreach (kiCommon.geomSegmentItem ii in sgi)
                {
                    frm.ShowText("Загрузка данных", sgi.Length, i);
                    // The false passed for bEnd has no effect: AddRow derives the flag from the
                    // segment's begin point.
                    AddRow(-1, ii, false, i++);
                }
            }
            // Redraws without freeing the layer, because the map was just prepared by
            // FillSegmentsDB or a prior draw.
            mapDrawCurrentObject(false, 0, false, false, ViewMap);
            ctrlMapSmall.Refresh();
            pgSegments.Visible = true;
            frm.HideText();
        }
        /// <summary>
        /// Only selection is handled; all other grid actions are ignored.
        /// </summary>
        private void pgContours_PropEvent(object sender, kiCommon.ZUDPropControlEventsArg e)
        { 
            kiCommon.geomContourItem oii = (kiCommon.geomContourItem)e.Tag;
            switch (e.Action)
            {
                case kiCommon.ZUDPropActions.aFindEntity:
                    break;
                case kiCommon.ZUDPropActions.aNewEntity:
                    break;
                case kiCommon.ZUDPropActions.aEditEntity:
                    break;
                case kiCommon.ZUDPropActions.aDeQueueEntity:
                    break;
                case kiCommon.ZUDPropActions.aReCalcEntity:
                    break;
                case kiCommon.ZUDPropActions.aSelectEntity:
                    // prCont is true when the same contour is selected again, which skips
                    // reloading its segments. RefreshControlMode still runs in every case.
                    bool prCont = false;
                    if (curContour != null & oii != null)
                    {
                        if (curContour.Id == oii.Id) prCont = true;
                    }
                    curContour = oii;
                    if (curContour != null & !prCont)
                    {
                        FillSegmentContour();
                    }
                    // A selection with no tag clears the segment list, and the map keeps its last
                    // drawing.
                    if (curContour == null)
                    {
                        pgSegments.ClearProp();
                    }
                    RefreshControlMode();
                    break;
            }
        }

        /// <summary>
        /// Tooltip with agreement text, allowed discrepancy and description. The KPT wording is
        /// chosen only for a whole object whose file type is ftKPTForms; parts always use
        /// AgreeString. With "0.##", 0.10 shows as "0.1" and 2 as "2".
        /// </summary>
        private void SetToolTip(int row, kiCommon.geomSegmentItem sg)
        {
            bool kpt = false;
            if (curObject != null)
            {
                if (curObject.FileParent.flType == kiCommon.ALLFileType.ftKPTForms)
                {
                    kpt = true;
                }
            }
            pgSegments.SetToolTip(row, "Согласование: " + (kpt ? sg.AgreeStringKpt : sg.AgreeString) + Environment.NewLine +
                                                          "Допустимое расхождение: " + sg.segError.ToString("0.##") + Environment.NewLine +
                                                          "Описание: " + sg.segDescr);
        }
        /// <summary>
        /// Appends a segment row styled by two flags. isExist is true when the stExist bit is set
        /// or existence styling is off. bEnd is recomputed from the begin point's ptContour bit,
        /// replacing the argument. Bold marks a contour end, red marks a new segment, and both
        /// together give vContEndCellNew. CellView is set before the grid call so the new row uses
        /// it.
        /// </summary>
        private int AddRow(int row, kiCommon.geomSegmentItem sg, bool bEnd, int num)
        {
            bool isExist = (((int)sg.segStatus & (int)kiCommon.geomSegmentStatus.stExist) == (int)kiCommon.geomSegmentStatus.stExist) | !bIsExistEnabled;
            pgSegments.CellView = vCellNorm;
            bEnd = (((int)sg.BegStatus & (int)kiCommon.geomPointStatus.ptContour) == (int)kiCommon.geomPointStatus.ptContour);
            if (bEnd && !isExist) pgSegments.CellView = vContEndCellNew;
            else
            {
                if (bEnd) pgSegments.CellView = vContEndCell;
                if (!isExist) pgSegments.CellView = vNewCell;
            }
            // The returned row index is needed because the tooltip is attached by row.
            int rt = pgSegments.AddRow(row, GetSegmentRowValue(sg, num), sg);
            SetToolTip(rt, sg);
            return rt;
        }
        /// <summary>
        /// Same styling as AddRow, except that bEnd is taken as given. Callers must supply it,
        /// usually from the row's current view or from HighlightCont.
        /// </summary>
        private void UpdateRow(int row, kiCommon.geomSegmentItem sg, bool bEnd, int num)
        {
            bool isExist = (((int)sg.segStatus & (int)kiCommon.geomSegmentStatus.stExist) == (int)kiCommon.geomSegmentStatus.stExist) | !bIsExistEnabled;
            pgSegments.CellView = vCellNorm;
            if (bEnd && !isExist) pgSegments.CellView = vContEndCellNew;
            else
            {
                if (bEnd) pgSegments.CellView = vContEndCell;
                if (!isExist) pgSegments.CellView = vNewCell;
            }
            pgSegments.UpdateRow(row, GetSegmentRowValue(sg, num));
            SetToolTip(row, sg);
        }
        /// <summary>
        /// Renumbers and restyles rows by finding where each ring closes. It remembers a ring's
        /// first segment, and the row whose end point equals that segment's begin point is styled
        /// as a contour end; the next row then starts a new ring. E.g. rows 1→2, 2→3, 3→1, 4→5: the
        /// third row is bold and 4→5 becomes the new start.
        /// </summary>
        private void HighlightCont()
        {
            if (pgSegments.DataRowsCount > 0)
            {
                int numb = 1;
                kiCommon.geomSegmentItem sgBeg = (kiCommon.geomSegmentItem)pgSegments.GetTag(pgSegments.HeadRowsCount);
                UpdateRow(pgSegments.HeadRowsCount, sgBeg, false, numb++);
                for (int i = pgSegments.HeadRowsCount + 1; i < pgSegments.RowsCount; i++)
                {
                    kiCommon.geomSegmentItem sg = (kiCommon.geomSegmentItem)pgSegments.GetTag(i);
                    // Numbering goes on across rings, so numb is simply the running data-row
                    // number.
                    if (sgBeg.segBegPointId == sg.segEndPointId)
                    {
                        UpdateRow(i, sg, true, numb);
                        if (i + 1 < pgSegments.RowsCount) sgBeg = (kiCommon.geomSegmentItem)pgSegments.GetTag(i + 1);
                    }
                    else
                        UpdateRow(i, sg, false, numb);
                    numb++;               
                }
            }
        }
        /// <summary>
        /// Row cells: running number, begin and end point numbers, segHzProlozh, adjacent-plot text
        /// and description. Their order must match the columns set in SetupHeader.
        /// </summary>
        private object[] GetSegmentRowValue(kiCommon.geomSegmentItem sg, int nNum)
        {
            if (bIsDelEnabled)
            {
                return new object[] { nNum.ToString(),
                                      sg.BegNum,
                                      sg.EndNum,
                                      sg.segHzProlozh,
                                      sg.SmegZu,
                                      sg.segDescr};
            }
            else
            {
                return new object[] { nNum.ToString(), 
                                      sg.BegNum,
                                      sg.EndNum,
                                      sg.segHzProlozh,
                                      sg.SmegZu,
                                      sg.segDescr};
            }
        }
        /// <summary>
        /// Editing opens the dialog for the selected rows. Selection highlights segments on the map
        /// only while the map shows selected points.
        /// </summary>
        private void pgSegments_PropEvent(object sender, kiCommon.ZUDPropControlEventsArg e)
        {
            kiCommon.geomSegmentItem oit = (kiCommon.geomSegmentItem)e.Tag;
            switch (e.Action)
            {
                case kiCommon.ZUDPropActions.aNewEntity:
                    break;
                case kiCommon.ZUDPropActions.aEditEntity:
                    EditSegments();
                    break;
                case kiCommon.ZUDPropActions.aDeQueueEntity:
                    break;
                case kiCommon.ZUDPropActions.aReCalcEntity:
                    break;
                case kiCommon.ZUDPropActions.aSelectEntity:
                    if (ctrlMapSmall.ViewSelectPoint) SelectSegment();
                    break;
            }
        }
        /// <summary>
        /// Edits one or several selected segments through the shared dialog. The first selected row
        /// seeds the dialog. For several rows, Agree and Descr are overwritten by each later row,
        /// so the dialog opens with the last row's values, and the adjacent-plot list is cleared.
        /// </summary>
        private void EditSegments()
        {
            kiCommon.ALLObjectInfoItem oi = (curObject != null) ? curObject : curObjPart.Object;
            int[] rows = pgSegments.SelectedRows;
            kiCommon.geomSegmentItem sg = (kiCommon.geomSegmentItem)pgSegments.GetTag(rows[0]);

            dlgEditSegment.Object = oi;
            dlgEditSegment.Segment = sg;
            dlgEditSegment.MultiPoint = false;
            dlgEditSegment.Agree = (int)sg.segAgree;
            dlgEditSegment.Descr = sg.segDescr;
            dlgEditSegment.FillSmegZU(false);
            if (rows.Length > 1)
            {
                dlgEditSegment.Text = "Изменение границ";
                dlgEditSegment.MultiPoint = true;
                for (int i = 1; i < rows.Length; i++)
                {
                    sg = (kiCommon.geomSegmentItem)pgSegments.GetTag(rows[i]);
                    dlgEditSegment.Agree = (int)sg.segAgree;
                    dlgEditSegment.Descr = sg.segDescr;
                    dlgEditSegment.ClearSmegZU();
                }

                // On OK, if the dialog holds adjacent-plot entries, the user is asked whether
                // existing entries should be replaced, and that answer goes to UpdateSmegZUListAll
                // for every row.
                if (dlgEditSegment.ShowDialog() == DialogResult.OK)
                {
                    bool fl = false;
                    if (dlgEditSegment.CountSmegZU() > 0)
                    {
                        fl = (MessageBox.Show("Вы хотите удалить имеющуюся информацию о смежных участках?",
                                "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            == DialogResult.Yes);
                    }
                    for (int i = 0; i < rows.Length; i++)
                    {
                        sg = (kiCommon.geomSegmentItem)pgSegments.GetTag(rows[i]);
                        // Alter keeps each segment's own deletion flag and error and applies the
                        // dialog's agreement and description. The loop stops at the first failure,
                        // leaving the earlier rows changed.
                        if (sg.Alter(dlgEditSegment.Agree, dlgEditSegment.Descr, "", "", sg.segIsDel, sg.segError, false))
                        {
                            dlgEditSegment.UpdateSmegZUListAll((int)sg.segId, true, fl);         
                            // The contour-end flag is read back from column 0's view by reference.
                            // The number is derived from the row index, e.g. HeadRowsCount 2 and
                            // row 5 give 4.
                            UpdateRow(rows[i], sg,
                            (((ICellVirtual)pgSegments.PropGrid[rows[i], 0]).View == vContEndCell) ||
                            (((ICellVirtual)pgSegments.PropGrid[rows[i], 0]).View == vContEndCellNew),
                            rows[i] - pgSegments.HeadRowsCount + 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                dlgEditSegment.Text = "Изменение границы";
                if (dlgEditSegment.ShowDialog() == DialogResult.OK)
                    if (sg.Alter(dlgEditSegment.Agree, dlgEditSegment.Descr, "", "", sg.segIsDel, sg.segError, false))
                    {
                        dlgEditSegment.UpdateSmegZUList((int)sg.segId, false);
                        UpdateRow(rows[0], sg,
                            (((ICellVirtual)pgSegments.PropGrid[rows[0], 0]).View == vContEndCell) ||
                            (((ICellVirtual)pgSegments.PropGrid[rows[0], 0]).View == vContEndCellNew),
                            rows[0] - pgSegments.HeadRowsCount + 1);
                    }
            }
        }

        private void RefreshControlMode()
        {
            // Edit rights come from the object, or from the part's parent object; the contour grid
            // stays read-only either way.
            bool bEnabled = (curObject != null) ? curObject.CanEdit() : curObjPart.Object.CanEdit();
            pgSegments.EnableEditMode(bEnabled, false, false, false);
            pgContours.EnableEditMode(false, false);                        
        }

        /// <summary>
        /// The map reports its background and label toggles. Storing ViewBack first makes the
        /// redraw choose the matching background, and the redraw frees the layer before rebuilding.
        /// </summary>
        private void ctrlMapSmall_PropEvent(bool ViewBack, bool ViewLabel)
        {
            prViewBack = ViewBack;
            mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
        }
    }
}
