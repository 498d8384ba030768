/*
 * Shows an object or an object part as a property page: a grid of its contours, a grid of the
 * boundary segments of the chosen contour, and a small map that draws those segments over grey
 * background geometry. A RefreshPage call stores the item (exactly one of curObject or curObjPart
 * is set) and calls FillSegmentsDB, which loads the label settings into LSetup, fills the contour
 * grid and opens the map layers. Choosing a contour goes through pgContours_PropEvent to
 * FillSegmentContour, which fills the segment grid and redraws the map through
 * mapDrawCurrentObject. LSetup must be loaded by FillSegmentsDB before any drawing, because every
 * point, label and scale lookup reads it. Selecting segment rows highlights them on the map, and
 * the Edit action opens a shared dialog that alters the selected segments.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using kiCommonType;
using alvaVel;
using garveRo;
using aldeLia;

namespace velriTo
{
    /// <summary>
    /// One control serves as a page for two item types through explicit interface implementations;
    /// the item it last received decides which of the object-level or part-level lookups the other
    /// methods use.
    /// </summary>
    public class _ctrlPlanSegments : System.Windows.Forms.UserControl,IALLPropPage<ALLObjectInfoItem>,IALLPropPage<ALLObjPartInfoItem>,IALLDataChangeAuto
    {
        /// <summary>
        /// Only one of these two holds a value after RefreshPage; the other is set to null. Methods
        /// that need the owning object take curObject itself or, for a part, curObjPart.Object.
        /// </summary>
        ALLObjectInfoItem curObject;
        ALLObjPartInfoItem curObjPart;

        /// <summary>
        /// One dialog instance, created once in the constructor, is reused by every EditSegments
        /// call; its fields are overwritten before each ShowDialog.
        /// </summary>
        _frmEditSegmentsPlan dlgEditSegment;
        
        /// <summary>
        /// Controls which column set GetSegmentRowValue returns and which header SetupSegments
        /// applies; both branches currently produce the same layout.
        /// </summary>
        bool bIsDelEnabled;
        /// <summary>
        /// When false, every segment counts as existing for styling, so the red "new" cell views
        /// are never chosen in AddRow and UpdateRow.
        /// </summary>
        bool bIsExistEnabled;

        /// <summary>
        /// Cell style for a row that closes a contour ring: bold, built from the segment grid's
        /// font.
        /// </summary>
        SourceGrid.Cells.Views.Cell vContEndCell;
        /// <summary>
        /// Red text marks a segment without the geomExist flag, used only while IsExistEnabled is
        /// true.
        /// </summary>
        SourceGrid.Cells.Views.Cell vNewCell;
        /// <summary>
        /// Bold and red together: a ring-closing row that is also not marked as existing.
        /// </summary>
        SourceGrid.Cells.Views.Cell vContEndCellNew;
        /// <summary>
        /// Regular style; AddRow and UpdateRow set it first so a row falls back to it when neither
        /// end nor new applies.
        /// </summary>
        SourceGrid.Cells.Views.Cell vCellNorm;

        /// <summary>
        /// Label and view settings read from the file's XML in FillSegmentsDB; it supplies label
        /// text, offsets, point types, pointers, angles, stored scale and stored map extents keyed
        /// by point id or by negated object id.
        /// </summary>
        LabelSetup LSetup;
        /// <summary>
        /// Contour whose segments are shown; null when no contour is selected or the item has none.
        /// </summary>
        geomContourItem curContour;
        private ZUDPropGrid pgSegments;
        private _ctrlMapSmall ctrlMapSmall;
        private GroupBox gbPlan;
        private Splitter splitter;
        private Panel panel1;
        private GroupBox groupBox2;
        private Panel panel2;
        private ZUDPropGrid pgContours;
        private GroupBox groupBox1;
        private Splitter splitter1;
        /// <summary>
        /// Setting this also pushes the value to the map, so the getter and the map stay in step.
        /// True draws the background of the whole file and project; false draws only the current
        /// object and its parts.
        /// </summary>
        public bool prViewBack
        {
            get
            {
                return _prViewBack;
            }
            set
            {
                _prViewBack = value;
                this.ctrlMapSmall.SetViewBack(_prViewBack);
            }
        }
        bool _prViewBack = false;
        /// <summary>
        /// Passed as the viewmap argument of every drawing call; when false the map is rebuilt with
        /// only the extra XML layer and no segments.
        /// </summary>
        public bool ViewMap = true;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// InitializeComponent must run first: the cell views below copy pgSegments.Font, which
        /// exists only after the designer code has created the grid.
        /// </summary>
        public _ctrlPlanSegments()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
            this.AutoScroll = false;

            curObject = null;
            curObjPart = null;

            bIsDelEnabled = true;
            bIsExistEnabled = false;

            dlgEditSegment = new _frmEditSegmentsPlan();

            vContEndCell = new SourceGrid.Cells.Views.Cell();
            vContEndCell.Font = new Font(this.pgSegments.Font, FontStyle.Bold);
            vContEndCell.WordWrap = true;

            vNewCell = new SourceGrid.Cells.Views.Cell();
            vNewCell.ForeColor = System.Drawing.Color.Red;
            vNewCell.WordWrap = true;

            vContEndCellNew = new SourceGrid.Cells.Views.Cell();
            vContEndCellNew.Font = new Font(this.pgSegments.Font, FontStyle.Bold);
            vContEndCellNew.ForeColor = System.Drawing.Color.Red;
            vContEndCellNew.WordWrap = true;

            vCellNorm = new SourceGrid.Cells.Views.Cell();
            vCellNorm.Font = new Font(this.pgSegments.Font, FontStyle.Regular);
            vCellNorm.WordWrap = true;

            curContour = null;
            
        }

        /// <summary>
        /// Grid headers and grid behaviour are set when the control loads, which comes before any
        /// RefreshPage data reaches the grids.
        /// </summary>
        void ObjectSegments_Load(object sender, EventArgs e)
        {
            SetupSegments();
        }

        #region Properties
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
        #endregion

        #region Implementation of interfaces
        /// <summary>
        /// Explicit implementations let the host ask for the current item under either page type;
        /// the one that does not apply returns null.
        /// </summary>
        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
        {
            get
            {
                return curObject;
            }
        }
        ALLObjPartInfoItem IALLPropPage<ALLObjPartInfoItem>.CurZUDObject
        {
            get
            {
                return curObjPart;
            }
        }
        /// <summary>
        /// Resets the map to drawing only the current object, then reloads everything for the new
        /// object. RefreshControlMode must come after FillSegmentsDB because it reads the item that
        /// was just stored.
        /// </summary>
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;
            curObjPart = null;
            prViewBack = false;
            FillSegmentsDB();
            RefreshControlMode();
        }
        /// <summary>
        /// Same sequence as the object overload, but for a part; curObject is cleared so later
        /// lookups go through curObjPart.Object.
        /// </summary>
        void IALLPropPage<ALLObjPartInfoItem>.RefreshPage(ALLObjPartInfoItem opi, object tag)
        {
            curObject = null;
            curObjPart = opi;
            prViewBack = false;
            FillSegmentsDB();
            RefreshControlMode();
        }
        /// <summary>
        /// Frees the map layer and reports success every time; the exit flag has no effect.
        /// mapDrawCurrentObject calls this before a redraw when asked to save.
        /// </summary>
        bool IALLDataChangeAuto.SaveData(bool exit)
        {
            this.ctrlMapSmall.FreeLayer();
            return true;
        }
        
        #endregion

        #region Control functions
        /// <summary>
        /// Clears the map selection, then selects each highlighted grid row's segment by its begin
        /// and end coordinates. With no rows selected, the map is still reinitialised and
        /// refreshed, which only clears the old highlight.
        /// </summary>
        private void SelectSegment()
        {
            this.ctrlMapSmall.UnSelectSegment();
            if (pgSegments.SelectedRows.Length != 0)
            {
                foreach (int i in pgSegments.SelectedRows)
                {
                    geomSegmentItem sg = (geomSegmentItem)(pgSegments.GetTag(i));
                    this.ctrlMapSmall.SelectSegment(sg.BegX, sg.BegY, sg.EndX, sg.EndY);
                }
            }
            this.ctrlMapSmall.ReInitMap();
            this.ctrlMapSmall.Refresh();
        }

        /// <summary>
        /// Segments allow multi-selection and edit-on-activate with Russian action captions.
        /// Contours are read-only and single-select, and LeaveSelection keeps the chosen contour
        /// highlighted when focus moves away.
        /// </summary>
        private void SetupSegments()
        {
            pgSegments.EnableFunctions(true, false);
            pgSegments.EnableEditOnActivate(true);
            pgSegments.EnableMultiEditDel(true);
            if (bIsDelEnabled)
            {
                pgSegments.SetupHeader(new string[] { "№", "№ точки", null, "Длина", "Описание прохождения" },
                                  new string[] { null, "Начало", "Конец", null, null },
                                  new int[] { 40, 55, 55, 80, -100 }, -1);
            }
            else
            {
                pgSegments.SetupHeader(new string[] { "№", "№ точки", null, "Длина", "Описание прохождения" },
                                  new string[] { null, "Начало", "Конец", null, null },
                                  new int[] { 40, 55, 55, 80, -100 }, -1);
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
        /// Produces the contour grid row: record number, then area and inaccuracy with two
        /// decimals, so an area of 1234.5 shows as "1234.50" in the current culture.
        /// </summary>
        private object[] GetContourRowValue(geomContourItem oii)
        {
            return new object[] {oii.cnNumberRecord, oii.cnArea.ToString("0.00"), oii.cnInaccuracy.ToString("0.00") };
        }

        /// <summary>
        /// Draws segments and their end points in silver as background, then puts a label at the
        /// mean of all endpoints. Each segment adds both endpoints to the sums and raises seg by
        /// two, so a shared vertex counts twice. For (0,0)-(10,0) and (10,0)-(10,10): dx = 30/4 =
        /// 7.5 and dy = 10/4 = 2.5. A null or empty array draws nothing and adds no label.
        /// </summary>
        private void mapSetBackgroundPointObject(geomSegmentItem[] arrSG, string KN, long id)
        {
            double dx = 0, dy = 0, seg = 0;
            dx = 0; dy = 0; seg = 0;
            if (arrSG != null)
            {
                foreach (geomSegmentItem sg in arrSG)
                {
                    ctrlMapSmall.AddSegment(sg.BegX, sg.BegY, sg.EndX, sg.EndY,
                                            string.Empty, Color.Silver, Color.Silver, grLineType.ltSolid);
                    ctrlMapSmall.AddPoint((int)sg.segBegPointId, sg.segBegPointId.ToString() + "pnt", sg.BegX, sg.BegY, sg.BegNum,
                                          Color.Silver, Color.Silver,
                                          LSetup.GetX((int)sg.segBegPointId), LSetup.GetY((int)sg.segBegPointId),
                                          double.MinValue, double.MinValue,
                                          LSetup.GetTypePoint((int)sg.segBegPointId, grPointType.ptSolid),
                                          LSetup.GetPointer((int)sg.segBegPointId),
                                          LSetup.GetAngle((int)sg.segBegPointId));
                    ctrlMapSmall.AddPoint((int)sg.segEndPointId, sg.segEndPointId.ToString() + "pnt", sg.EndX, sg.EndY, sg.EndNum,
                                          Color.Silver, Color.Silver,
                                          LSetup.GetX((int)sg.segEndPointId), LSetup.GetY((int)sg.segEndPointId),
                                          double.MinValue, double.MinValue,
                                          LSetup.GetTypePoint((int)sg.segEndPointId, grPointType.ptSolid),
                                          LSetup.GetPointer((int)sg.segEndPointId),
                                          LSetup.GetAngle((int)sg.segEndPointId));

                    dx += sg.BegX + sg.EndX;
                    dy += sg.BegY + sg.EndY;
                    seg++;
                    seg++;
                }
                if (seg != 0)
                {
                    dx = dx / seg;
                    dy = dy / seg;
                    // The label is keyed by the negated id, apart from the positive point ids used
                    // above. For id int.MinValue, which the part branch of
                    // mapDrawBackgroundAllObject passes, -id is 2147483648 as a long while the
                    // (int) casts wrap back to -2147483648.
                    ctrlMapSmall.AddLabel((long)(-id),
                                          dx, dy,
                                          LSetup.GetText((int)(-id), KN), Color.Silver,
                                          LSetup.GetX((int)(-id)), LSetup.GetY((int)(-id)),
                                          LSetup.GetBX((int)(-id)), LSetup.GetBY((int)(-id)),
                                          LSetup.GetTypePoint((int)(-id), grPointType.ptInVisible),
                                          LSetup.GetPointer((int)(-id)),
                                          LSetup.GetAngle((int)(-id)));
                }
            }
        }

        /// <summary>
        /// Draws as background every object of the current item's file with its parts and its child
        /// objects and their parts. When a project is present, it does the same for every project
        /// object. The current item is drawn again later in colour, on top of these silver shapes.
        /// </summary>
        private void mapDrawBackgroundAllObject(bool viewmap)
        {
            if (viewmap)
            {
                //Код фонового объекта
                ALLObjectInfoItem oi = null;
                ALLFileInfoItem fi = null;
                ALLProjectInfoItem pi = null;
                if (curObject != null)
                {
                    oi = this.curObject;
                    fi = oi.FileParent;
                    pi = oi.Project;
                }
                // For a part, the other part on the same object referenced by partObjectId is
                // drawn too, when it is set.
                if (curObjPart != null)
                {
                    oi = this.curObjPart.Object;
                    fi = oi.FileParent;
                    pi = oi.Project;
                    if (this.curObjPart.partObjectId != int.MinValue)
                    {
                        mapSetBackgroundPointObject(geomSegmentItem.GetObjectSegments(curObjPart.partObjectId, true),
                                                    this.curObjPart.Object.zuVellenixlNumber, int.MinValue);
                    }
                }
                ALLObjectInfoItem[] ois = fi.GetObjectList(true);
                ALLObjectInfoItem[] ooi, oiic;
                foreach (ALLObjectInfoItem oip in ois)
                {
                    mapSetBackgroundPointObject(geomSegmentItem.GetObjectSegments(oip.Id, true),
                                                    oip.zuVellenixlNumber, oip.Id);
                    foreach (ALLObjPartInfoItem opi in oip.GetPartList())
                    {
                        mapSetBackgroundPointObject(geomSegmentItem.GetObjectPartSegments(opi.Id, true),
                                                    opi.partNumberRecord, opi.Id);
                    }
                    ooi = oip.GetChildList(true);
                    foreach (ALLObjectInfoItem oix in ooi)
                    {
                        mapSetBackgroundPointObject(geomSegmentItem.GetObjectSegments(oix.Id, true),
                                                    oix.zuVellenixlNumber, oix.Id);
                        foreach (ALLObjPartInfoItem opi in oix.GetPartList())
                        {
                            mapSetBackgroundPointObject(geomSegmentItem.GetObjectPartSegments(opi.Id, true),
                                                    opi.partNumberRecord, opi.Id);
                        }
                    }
                }
                if (pi != null)
                {
                    ois = pi.GetObjectList(true);
                    foreach (ALLObjectInfoItem oip in ois)
                    {
                        mapSetBackgroundPointObject(geomSegmentItem.GetObjectSegments(oip.Id, true),
                                                    oip.zuVellenixlNumber, oip.Id);
                        foreach (ALLObjPartInfoItem opi in oip.GetPartList())
                        {
                            mapSetBackgroundPointObject(geomSegmentItem.GetObjectPartSegments(opi.Id, true),
                                                        opi.partNumberRecord, opi.Id);
                        }

                        oiic = oip.GetChildList(true);
                        foreach (ALLObjectInfoItem oixx in oiic)
                        {
                            mapSetBackgroundPointObject(geomSegmentItem.GetObjectSegments(oixx.Id, true),
                                                        oixx.zuVellenixlNumber, oixx.Id);
                            foreach (ALLObjPartInfoItem opi in oixx.GetPartList())
                            {
                                mapSetBackgroundPointObject(geomSegmentItem.GetObjectPartSegments(opi.Id, true),
                                                        opi.partNumberRecord, opi.Id);
                            }
                        }
                    }
                    ois = null;
                }
                ois = null;
                GC.Collect();
            }
        }
        /// <summary>
        /// Lighter background: only the owning object and all its parts, not the rest of the file
        /// or project.
        /// </summary>
        private void mapDrawBackgroundCurrentObject(bool viewmap)
        {
            if (viewmap)
            {
                //Код фонового объекта
                ALLObjectInfoItem oi = null;
                ALLFileInfoItem fi = null;
                ALLProjectInfoItem pi = null;
                if (curObject != null)
                {
                    oi = this.curObject;
                    fi = oi.FileParent;
                    pi = oi.Project;
                }
                if (curObjPart != null)
                {
                    oi = this.curObjPart.Object;
                    fi = oi.FileParent;
                    pi = oi.Project;
                }
                mapSetBackgroundPointObject(geomSegmentItem.GetObjectSegments(oi.Id, true),
                                                    oi.zuVellenixlNumber, oi.Id);
                foreach(ALLObjPartInfoItem opi in oi.GetPartList())
                {
                    mapSetBackgroundPointObject(geomSegmentItem.GetObjectPartSegments(opi.Id, true),
                                                        opi.partNumberRecord, opi.Id);
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// Rebuilds the whole map. It loads the file's extra XML layer, draws the background chosen
        /// by prViewBack, draws the current contour in colour, adds new labels from LSetup and then
        /// restores the stored scale and offset. Drawing needs curContour to be set; without it,
        /// only the background and labels appear.
        /// </summary>
        private void mapDrawCurrentObject(bool prscale, int scale, bool LoadLSetup, bool save, bool viewmap)
        {
            if (viewmap)
            {
                // Freeing the layer through SaveData before InitMapBegin is done only when the
                // caller asks to save, as the three-argument overload and the map's own event do.
                if (save) ((IALLDataChangeAuto)this).SaveData(false);
                //Основные объекты
                ALLObjectInfoItem oi = null;
                if (curObject != null)
                {
                    oi = this.curObject;
                }
                if (curObjPart != null)
                {
                    oi = this.curObjPart.Object;
                }

                this.ctrlMapSmall.InitMapBegin();
                // The extra layer path sits next to the label settings file, for example
                // "<docdir>\17_Other.xml" for file id 17.
                string OtherFile = oi.FileParent.GetDocDir(true) + "\\" +
                        (oi.FileParent.Id).ToString() + "_Other.xml";
                this.ctrlMapSmall.LoadOtherXML(OtherFile);
                
                if (prViewBack)
                    mapDrawBackgroundAllObject(ViewMap);
                else
                    mapDrawBackgroundCurrentObject(ViewMap); 
                //Рисуем СПО текущего объекта
                geomSegmentItem[] sgs = null;
                string ChR = string.Empty;
                // Defaults to red for segments and points of an item whose File is null; when File
                // is set, new geometry is drawn black.
                Color ccol = Color.Red;
                Color Labcol = Color.Blue;
                long ChId = int.MinValue;
                ALLObjectInfoItem oiitag = null;

                if (this.curObject != null)
                {
                    if (curContour != null) sgs = geomSegmentItem.GetContourSegments(this.curContour.Id, true);
                    ChR = curObject.zuVellenixlNumber;
                    ChId = this.curObject.Id;
                    if (!(this.curObject.File == null)) ccol = Color.Black;
                    oiitag = curObject;
                }
                if (this.curObjPart != null)
                {
                    if (curContour != null) sgs = geomSegmentItem.GetContourSegments(this.curContour.Id, true);
                    ChR = this.curObjPart.partNumberRecord;
                    ChId = this.curObjPart.Id;
                    if (!(this.curObjPart.Object.File == null)) ccol = Color.Black;
                    oiitag = curObjPart.Object;
                }

                double dx = 0, dy = 0, seg = 0;

                
                
                if (sgs != null)
                {
                    foreach (geomSegmentItem sg in sgs)
                    {
                        // A segment whose status equals geomNew gets the item colour; any other
                        // status is drawn black. The label colour is always blue.
                        this.ctrlMapSmall.AddSegment (sg.BegX, sg.BegY, sg.EndX, sg.EndY,
                                            string.Empty, (sg.segStatus == geomSegmentStatus.geomNew) ? ccol:Color.Black, Labcol, grLineType.ltSolid);
                        // Points flagged geomStear are always black; other points take the item
                        // colour. Label text comes from LSetup with the point number as fallback.
                        this.ctrlMapSmall.AddPoint((int)sg.segBegPointId, sg.segBegPointId.ToString() + "pnt", sg.BegX, sg.BegY,
                                              LSetup.GetText((int)sg.segBegPointId, sg.BegNum),
                                              (((sg.BegStatus & geomPointStatus.geomStear) == geomPointStatus.geomStear) ? Color.Black : ccol),
                                              Labcol,
                                              LSetup.GetX((int)sg.segBegPointId), LSetup.GetY((int)sg.segBegPointId),
                                              double.MinValue, double.MinValue,
                                              LSetup.GetTypePoint((int)sg.segBegPointId, grPointType.ptSolid),
                                              LSetup.GetPointer((int)sg.segBegPointId),
                                              LSetup.GetAngle((int)sg.segBegPointId));
                        this.ctrlMapSmall.AddPoint((int)sg.segEndPointId, sg.segEndPointId.ToString() + "pnt", sg.EndX, sg.EndY,
                                              LSetup.GetText((int)sg.segEndPointId, sg.EndNum),
                                              (((sg.EndStatus & geomPointStatus.geomStear) == geomPointStatus.geomStear) ? Color.Black : ccol),
                                              Labcol,
                                              LSetup.GetX((int)sg.segEndPointId), LSetup.GetY((int)sg.segEndPointId),
                                              double.MinValue, double.MinValue,
                                              LSetup.GetTypePoint((int)sg.segEndPointId, grPointType.ptSolid),
                                              LSetup.GetPointer((int)sg.segEndPointId),
                                              LSetup.GetAngle((int)sg.segEndPointId));

                        // The same endpoint averaging as in mapSetBackgroundPointObject places the
                        // item's label at the contour's centre, with two counts added per segment.
                        dx += sg.BegX + sg.EndX;
                        dy += sg.BegY + sg.EndY;
                        seg++;
                        seg++;
                    }
                    if (seg != 0)
                    {
                        dx = dx / seg;
                        dy = dy / seg;
                        ctrlMapSmall.AddLabel((long)(-ChId),
                                              dx, dy,
                                              LSetup.GetText((int)(-ChId), ChR), Color.DimGray,
                                              LSetup.GetX((int)(-ChId)), LSetup.GetY((int)(-ChId)),
                                              LSetup.GetBX((int)(-ChId)), LSetup.GetBY((int)(-ChId)),
                                              LSetup.GetTypePoint((int)(-ChId), grPointType.ptInVisible),
                                              LSetup.GetPointer((int)(-ChId)),
                                              LSetup.GetAngle((int)(-ChId)));

                    }
                
                }
                // New labels must be added before InitMapEnd so they are part of the finished map.
                LSetup.AddNewSmall (ctrlMapSmall);
                this.ctrlMapSmall.InitMapEnd();

                // int.MinValue from LSetup.Scale means no scale is stored, so the map keeps its
                // own scale.
                if (LSetup.Scale(oiitag.Id) != int.MinValue)
                    this.ctrlMapSmall.SetUserScale(LSetup.Scale(oiitag.Id));
                this.ctrlMapSmall.CurDX = LSetup.CurDx(oiitag.Id);
                this.ctrlMapSmall.CurDY = LSetup.CurDy(oiitag.Id);
                // The stored x and y limits are applied only when a non-zero offset was stored; at
                // offset 0,0 the map keeps the extents computed by InitMapEnd.
                if (this.ctrlMapSmall.CurDX != 0 || this.ctrlMapSmall.CurDY != 0)
                {
                    this.ctrlMapSmall.xmax = LSetup.Xmax(oiitag.Id);
                    this.ctrlMapSmall.xmin = LSetup.Xmin(oiitag.Id);
                    this.ctrlMapSmall.ymax = LSetup.Ymax(oiitag.Id);
                    this.ctrlMapSmall.ymin = LSetup.Ymin(oiitag.Id);
                }
                this.ctrlMapSmall.Refresh();

                sgs = null;
                GC.Collect();
            }
            else
            {
                //Основные объекты
                ALLObjectInfoItem oi = null;
                if (curObject != null)
                {
                    oi = this.curObject;
                }
                if (curObjPart != null)
                {
                    oi = this.curObjPart.Object;
                }
                string OtherFile = oi.FileParent.GetDocDir(true) + "\\" +
                        (oi.FileParent.Id).ToString() + "_Other.xml";
                this.ctrlMapSmall.InitMapBegin();
                this.ctrlMapSmall.LoadOtherXML(OtherFile);
                this.ctrlMapSmall.InitMapEnd();
                this.ctrlMapSmall.Refresh();
            }
        }
        /// <summary>
        /// Shortcut used by the map's own event: it loads label settings and frees the layer before
        /// drawing.
        /// </summary>
        private void mapDrawCurrentObject(bool prscale, int scale, bool viewmap)
        {
            mapDrawCurrentObject(prscale, scale, true, true, viewmap);
        }
        /// <summary>
        /// Entry point after every RefreshPage. It loads LSetup from
        /// "&lt;docdir&gt;\&lt;fileId&gt;.xml", prepares the map and its menu (a fuller menu when
        /// the object has no File), reloads the contour list and opens the map layers. Both grids
        /// are cleared and curContour is reset, so nothing from the earlier item remains.
        /// </summary>
        private void FillSegmentsDB()
        {
            ALLObjectInfoItem oi = null;
            if (curObject != null)
            {
                oi = this.curObject;
            }
            if (curObjPart != null)
            {
                oi = this.curObjPart.Object;
            }
            LSetup = new LabelSetup(oi.FileParent.GetDocDir(true) + "\\" +
                (oi.FileParent.Id).ToString() + ".xml", true);
            this.ctrlMapSmall.InitFirst(LSetup.GetNewLabelId(), oi.FileParent.flDir);
            this.ctrlMapSmall.InitMenu(oi.File == null);
            
            // The segment grid is hidden while it is rebuilt and shown again once the contours are
            // loaded.
            pgSegments.Visible = false;
            //Загрузка контуров
            pgContours.ClearProp();
            pgSegments.ClearProp();
            curContour = null;
            geomContourItem[] coni = null;
            if (curObject != null) coni = geomContourItem.GetContourList(this.curObject.Id, geomContourTypeObject.Object, this.curObject.zuVellenixlNumber);
            if (curObjPart != null) coni = geomContourItem.GetContourList(this.curObjPart.Id, geomContourTypeObject.ObjPart, this.curObjPart.partNumberRecord);
            // coni must not be null; the contour lookup is relied on to return an array, possibly
            // empty.
            foreach (geomContourItem coi in coni)
                pgContours.AddRow(-1, GetContourRowValue(coi), coi);
            // With contours present, the first data row is selected, and segment loading goes
            // through the contour grid's selection handling. With none, the map is drawn here with
            // an empty segment grid.
            if (coni.Length != 0)
            {
                pgContours.SelectRow(1);
            }
            else
            {
                HighlightCont();
                mapDrawCurrentObject(false, 0, false, false, ViewMap);
            }
            pgSegments.Visible = true;
            this.ctrlMapSmall.SetUseObjectLand(false);
            // The three .tab layers are opened from the file's directory after the contour step;
            // only the last one is opened with both flags true.
            this.ctrlMapSmall.OpenTab(oi.FileParent.flDir + "\\ЧЗУ_учтенные.tab", false, false);
            this.ctrlMapSmall.OpenTab(oi.FileParent.flDir + "\\ЗУ_учтенные.tab", false, false);
            this.ctrlMapSmall.OpenTab((oi.FileParent.flDir + "\\KK.tab"), true, true);
            // The stored scale for the owning object is applied again after the layers open, so
            // opening them does not leave a different scale.
            if (LSetup.Scale(oi.Id) != int.MinValue)
                this.ctrlMapSmall.SetUserScale(LSetup.Scale(oi.Id));
            this.ctrlMapSmall.Refresh();
        }

        /// <summary>
        /// Requires curContour to be set, since coi.Id is read without a check. It shows a wait
        /// window with per-row progress, fills the segment grid numbering rows from 1, then redraws
        /// the map without saving.
        /// </summary>
        void FillSegmentContour()
        {
            geomContourItem coi = curContour;

            frmWait WT = new frmWait();
            pgSegments.Visible = false;
            pgSegments.ClearProp();
            WT.ShowText("Загрузка данных", 0, 0);

            geomSegmentItem[] sgs = null;

            // Both branches run the same contour lookup; either item type reads segments by
            // contour id.
            if (curObject != null) sgs = geomSegmentItem.GetContourSegments(coi.Id, true);
            if (curObjPart != null) sgs = geomSegmentItem.GetContourSegments(coi.Id, true);
            int num = 1;
            if (sgs != null)
            {
                foreach (geomSegmentItem sg in sgs)
                {
                    WT.ShowText("Загрузка данных", sgs.Length, num);
                    AddRow(-1, sg, false, num++);
                }
            }
            mapDrawCurrentObject(false, 0, false, false, ViewMap);
            this.ctrlMapSmall.Refresh();
            pgSegments.Visible = true;
            WT.HideText();
        }

        /// <summary>
        /// Only ValueChange does work here; every other contour action is ignored. Choosing the
        /// same contour again does not reload the segments, and a null selection clears the segment
        /// grid.
        /// </summary>
        private void pgContours_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            
            geomContourItem coi = (geomContourItem)e.Tag;
            switch (e.Action)
            {
                case (ZUDPropActions.MultiDel):
                    break;
                case (ZUDPropActions.Add):
                    break;
                case (ZUDPropActions.Edit):
                    break;
                case (ZUDPropActions.Del):
                    break;
                case (ZUDPropActions.MultiEdit):
                    break;
                case (ZUDPropActions.ValueChange):
                    {
                        bool bEquals = false;
                        // The single & evaluates both null tests; the ids are compared only when
                        // both contours exist.
                        if (curContour != null & coi != null)
                        {
                            if (curContour.Id == coi.Id) bEquals = true;
                        }
                        this.curContour = coi;
                        if ((curContour != null) & (!bEquals))
                        {
                            FillSegmentContour();
                        }
                        if (curContour == null)
                        {
                            this.pgSegments.ClearProp();
                        }

                    }
                    // Edit rights are recomputed after every contour selection change.
                    this.RefreshControlMode();
                    break;
            }
        }

        /// <summary>
        /// Tooltip lines give agreement, allowed error and description; "0.##" drops trailing
        /// zeros, so 0.5 shows as "0.5" and 2 as "2".
        /// </summary>
        private void SetToolTip(int row, geomSegmentItem sg)
        {
            pgSegments.SetToolTip(row, "Согласование: " + sg.AgreeString +
                                    Environment.NewLine + "Допустимое расхождение: " + sg.segError.ToString("0.##") +
                                    Environment.NewLine + "Описание: " + sg.segDescr);
        }

        /// <summary>
        /// Appends or inserts a segment row with a style chosen from its flags and returns the grid
        /// row index. The bEnd argument is replaced by the geomEnd flag of the segment's begin
        /// point. The view choice is: end and not existing gives bold red, end alone gives bold,
        /// not existing alone gives red, and any other case gives regular.
        /// </summary>
        private int AddRow(int row, geomSegmentItem sg, bool bEnd, int num)
        {
            // bNew is true when the segment carries geomExist or when IsExistEnabled is off. A red
            // view is used only for a segment lacking geomExist while IsExistEnabled is on.
            bool bNew = ((sg.segStatus & geomSegmentStatus.geomExist) == geomSegmentStatus.geomExist) || !bIsExistEnabled;
            pgSegments.CellView = vCellNorm;
            bEnd = (((sg.BegStatus & geomPointStatus.geomEnd) == geomPointStatus.geomEnd));
            if (bEnd && !bNew)
                pgSegments.CellView = vContEndCellNew;
            else
            {
                if (bEnd)
                    pgSegments.CellView = vContEndCell;
                if (!bNew)
                    pgSegments.CellView = vNewCell;
            }
            int numrow = pgSegments.AddRow(row, GetSegmentRowValue(sg, num), sg);
            SetToolTip(numrow, sg);
            return numrow;
        }
        /// <summary>
        /// Unlike AddRow, this trusts the bEnd argument, so callers must work out whether the row
        /// closes a ring. HighlightCont and EditSegments do this.
        /// </summary>
        private void UpdateRow(int row, geomSegmentItem sg, bool bEnd, int num)
        {
            bool bNew = ((sg.segStatus & geomSegmentStatus.geomExist) == geomSegmentStatus.geomExist) || !bIsExistEnabled;
            pgSegments.CellView = vCellNorm;
            
            if (bEnd && !bNew)
                pgSegments.CellView = vContEndCellNew;
            else
            {
                if (bEnd)
                    pgSegments.CellView = vContEndCell;
                if (!bNew)
                    pgSegments.CellView = vNewCell;
            }
            pgSegments.UpdateRow(row, GetSegmentRowValue(sg, num));
            SetToolTip(row, sg);
        }
        /// <summary>
        /// Restyles and renumbers all segment rows by tracing rings. The first row of a ring is
        /// sgBase; a later row whose end point equals sgBase's begin point closes the ring and is
        /// drawn bold, and the row after it starts the next ring. For rows 1-2, 2-3, 3-1, 4-5: row
        /// three ends at 1, so it is bold and row four becomes the base.
        /// </summary>
        private void HighlightCont()
        {
            if (pgSegments.DataRowsCount > 0)
            {
                int i = 1;
                // The first data row sits at index HeadRowsCount, since header rows come first in
                // the grid.
                geomSegmentItem sgBase = (geomSegmentItem)pgSegments.GetTag(pgSegments.HeadRowsCount);
                UpdateRow(pgSegments.HeadRowsCount, sgBase, false, i++);
                for (int j = this.pgSegments.HeadRowsCount + 1; j < this.pgSegments.RowsCount; j++)
                {
                    geomSegmentItem sg = (geomSegmentItem)pgSegments.GetTag(j);
                    if (sgBase.segBegPointId == sg.segEndPointId)
                    {
                        UpdateRow(j, sg, true, i);
                        if (j + 1 < this.pgSegments.RowsCount)
                            sgBase = (geomSegmentItem)pgSegments.GetTag(j + 1);
                    }
                    else UpdateRow(j, sg, false, i);
                    i++;
                }
            }
        }

        /// <summary>
        /// Row values: sequence number, begin and end point numbers, horizontal length and
        /// description, in the five columns set by SetupSegments.
        /// </summary>
        private object[] GetSegmentRowValue(geomSegmentItem sg, int nNum)
        {
            if (bIsDelEnabled)
            {
                return new object[] { nNum.ToString(), sg.BegNum, sg.EndNum,
                                      sg.segHzProlozh,
                                      sg.segDescr };
            }
            else
            {
                return new object[] {nNum.ToString(), sg.BegNum, sg.EndNum,
                                      sg.segHzProlozh,
                                      sg.segDescr};
                                     
            }
        }
        /// <summary>
        /// Edit opens the edit dialog. ValueChange mirrors the row selection on the map only while
        /// the map has point selection turned on. Add, Del and MultiEdit do nothing here.
        /// </summary>
        private void pgSegments_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            geomSegmentItem sg = (geomSegmentItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    break;
                case ZUDPropActions.Edit:
                    EditSegments();
                    break;
                case ZUDPropActions.Del:
                    break;
                case ZUDPropActions.MultiEdit:
                    break;
                case ZUDPropActions.ValueChange:
                    if (this.ctrlMapSmall.ViewSelectPoint) SelectSegment();
                    break;
            }
        }

        /// <summary>
        /// Edits agreement and description of the selected segments through the shared dialog. At
        /// least one row must be selected, because ss[0] is read without a check.
        /// </summary>
        private void EditSegments()
        {
            ALLObjectInfoItem oii = (this.curObject != null ) ? this.curObject : curObjPart.Object;
            int[] ss = pgSegments.SelectedRows;
            geomSegmentItem sg = (geomSegmentItem)pgSegments.GetTag(ss[0]);
            dlgEditSegment.Object = oii;
            dlgEditSegment.Segment = sg;
            dlgEditSegment.MultiPoint = false;
            dlgEditSegment.Agree = (int)sg.segAgree;
            dlgEditSegment.Descr = sg.segDescr;
            // With several rows, the loop loads each further segment into the dialog in turn, so
            // it opens showing the values of the last selected row.
            if (ss.Length > 1)
            {
                dlgEditSegment.Text = "Изменение границ";
                dlgEditSegment.MultiPoint = true;
                for (int i = 1; i < ss.Length; i++)
                {
                    sg = (geomSegmentItem)pgSegments.GetTag(ss[i]);
                    dlgEditSegment.Agree = (int)sg.segAgree;
                    dlgEditSegment.Descr = sg.segDescr;
                }

                if (dlgEditSegment.ShowDialog() == DialogResult.OK)
                {
                    // The dialog values go to every selected segment, while each keeps its own
                    // deletion flag and allowed error. The first failing Alter stops the loop, and
                    // rows before it stay updated.
                    for (int i = 0; i < ss.Length; i++)
                    {
                        sg = (geomSegmentItem)pgSegments.GetTag(ss[i]);
                        if (sg.Alter(dlgEditSegment.Agree,
                                      dlgEditSegment.Descr,
                                      string.Empty,
                                      string.Empty,
                                      sg.segIsDel,
                                      sg.segError, false))
                        {
                            // Whether a row closes a ring is recovered from its current cell view
                            // in column 0. The displayed number is the grid index minus the header
                            // rows plus one; with two header rows, grid row 2 shows 1.
                            UpdateRow(ss[i], sg,
                                      (pgSegments.PropGrid[ss[i],0]).View == this.vContEndCell || (pgSegments.PropGrid[ss[i],0]).View == this.vContEndCellNew,
                                      ss[i]-pgSegments.HeadRowsCount+1);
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
                    if (sg.Alter(dlgEditSegment.Agree,
                                  dlgEditSegment.Descr,
                                  string.Empty, string.Empty,
                                  sg.segIsDel,
                                  sg.segError, false))
                    {
                        UpdateRow(ss[0], sg,
                                  (pgSegments.PropGrid[ss[0],0]).View == this.vContEndCell || (pgSegments.PropGrid[ss[0],0]).View == this.vContEndCellNew,
                                  ss[0] - pgSegments.HeadRowsCount + 1);
                    }
            }
        }


        /// <summary>
        /// Segment editing follows CanEdit of the object, or of the part's owning object. The
        /// contour grid is always read-only.
        /// </summary>
        private void RefreshControlMode()
        {
            bool bEditMode = (this.curObject != null) ? this.curObject.CanEdit() : this.curObjPart.Object.CanEdit();
            pgSegments.EnableEditMode(bEditMode, false, false, false);
            pgContours.EnableEditMode(false, false);
        }

        #endregion

        /// <summary>
        /// Raised by the map when the user changes its view options. It stores the background mode,
        /// which also updates the map, and rebuilds the map with a save first.
        /// </summary>
        private void ctrlMapSmall_PropEvent(bool ViewBack, bool ViewLabel)
        {
            prViewBack = ViewBack;
            mapDrawCurrentObject(true, Convert.ToInt32(this.ctrlMapSmall.MapScale), ViewMap);
            
        }

        /// <summary>
        /// Disposes the designer container along with the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the map group is docked at the top at 150 pixels high above a splitter.
        /// Below it, a panel holds the contour grid docked left at 232 pixels, a vertical splitter
        /// and the segment grid filling the rest. It also hooks the map's and both grids' events
        /// and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbPlan = new System.Windows.Forms.GroupBox();
            this.ctrlMapSmall = new _ctrlMapSmall();
            this.splitter = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pgSegments = new aldeLia.ZUDPropGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pgContours = new aldeLia.ZUDPropGrid();
            this.gbPlan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPlan
            // 
            this.gbPlan.BackColor = System.Drawing.SystemColors.Control;
            this.gbPlan.Controls.Add(this.ctrlMapSmall);
            this.gbPlan.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbPlan.Location = new System.Drawing.Point(0, 0);
            this.gbPlan.Name = "gbPlan";
            this.gbPlan.Size = new System.Drawing.Size(864, 150);
            this.gbPlan.TabIndex = 1;
            this.gbPlan.TabStop = false;
            this.gbPlan.Text = "Конфигурация земельного участка";
            // 
            // ctrlMapSmall
            // 
            this.ctrlMapSmall.CurDX = 0;
            this.ctrlMapSmall.CurDY = 0;
            this.ctrlMapSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMapSmall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlMapSmall.Location = new System.Drawing.Point(3, 16);
            this.ctrlMapSmall.Name = "ctrlMapSmall";
            this.ctrlMapSmall.Size = new System.Drawing.Size(858, 131);
            this.ctrlMapSmall.TabIndex = 0;
            this.ctrlMapSmall.PropEvent += new garveRo._ctrlMapSmall.MyEventHandler(this.ctrlMapSmall_PropEvent);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter.Location = new System.Drawing.Point(0, 150);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(864, 3);
            this.splitter.TabIndex = 3;
            this.splitter.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 235);
            this.panel1.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pgSegments);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(235, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(629, 235);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сведения об отрезках границ";
            // 
            // pgSegments
            // 
            this.pgSegments.AutoHeight = false;
            this.pgSegments.DataRowsCount = 0;
            this.pgSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgSegments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgSegments.Location = new System.Drawing.Point(3, 16);
            this.pgSegments.MultiSelect = true;
            this.pgSegments.Name = "pgSegments";
            this.pgSegments.Size = new System.Drawing.Size(623, 216);
            this.pgSegments.TabIndex = 0;
            this.pgSegments.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgSegments.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgSegments.TitleHeight = 24;
            this.pgSegments.TitleText = "";
            this.pgSegments.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgSegments_PropEvent);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(232, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 235);
            this.splitter1.TabIndex = 29;
            this.splitter1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 235);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Сведения о контурах";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pgContours);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(226, 216);
            this.panel2.TabIndex = 22;
            // 
            // pgContours
            // 
            this.pgContours.AutoHeight = false;
            this.pgContours.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.pgContours.DataRowsCount = 0;
            this.pgContours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgContours.Location = new System.Drawing.Point(0, 0);
            this.pgContours.MultiSelect = true;
            this.pgContours.Name = "pgContours";
            this.pgContours.Size = new System.Drawing.Size(226, 216);
            this.pgContours.TabIndex = 21;
            this.pgContours.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgContours.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgContours.TitleHeight = 24;
            this.pgContours.TitleText = "";
            this.pgContours.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgContours_PropEvent);
            // 
            // _ctrlObjectSegments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.gbPlan);
            this.Name = "_ctrlObjectSegments";
            this.Size = new System.Drawing.Size(864, 388);
            this.Load += new System.EventHandler(this.ObjectSegments_Load);
            this.gbPlan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
