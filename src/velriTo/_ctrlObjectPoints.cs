/*
 * Shows and edits the boundary points and contours of either a whole object or one object part,
 * with a small map beside the grids. The host calls one of the two RefreshPage implementations,
 * which makes exactly one of curObject and curObjPart current and calls FillPointsDB. FillPointsDB
 * loads the label setup, lists contours in pgContours and opens the map layers. FillPointsContour
 * rebuilds pgPoints for curContour, and pgPoints_PropEvent routes the grid's add, edit, check,
 * delete and selection actions to helpers, then redraws the map. SaveData writes the map labels
 * back to the XML file that FillPointsDB read them from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;
using garveRo;
using System.IO;
using allCommonTypeObmen;
using aldeLia;

namespace velriTo
{
    public partial class _ctrlObjectPoints: UserControl, IALLPropPage<ALLObjectInfoItem>, IALLPropPage<ALLObjPartInfoItem>, IALLDataChangeAuto
    {
        #region Поля
        /// <summary>
        /// RefreshPage sets one of these two and nulls the other. Most methods pick the working
        /// object as curObject, or else curObjPart.Object.
        /// </summary>
        ALLObjectInfoItem curObject;
        ALLObjPartInfoItem curObjPart;
        /// <summary>
        /// FillPointsContour and AddPoint dereference this, so a contour must be current before
        /// they run.
        /// </summary>
        geomContourItem curContour;

        /// <summary>
        /// Both dialogs are created once in the constructor and reused for every add and edit.
        /// </summary>
        SelContainerDlg dlgSelEZP;
        _frmEditPoints dlgEditPoints;
        /// <summary>
        /// Chooses the sixth point column: the deletion flag when true, a "refined" yes/no when
        /// false. It is also copied to the edit dialog.
        /// </summary>
        private bool bIsDelEnabled;
        /// <summary>
        /// Grid row numbers of the closing rows that FillPointsContour adds, one per ring.
        /// </summary>
        private List<int> listCont;
        /// <summary>
        /// The four cell views combine two traits: bold for a ring's closing row and red for a
        /// point without the IsOpredel status flag.
        /// </summary>
        private SourceGrid.Cells.Views.Cell vContEndCell;
        private SourceGrid.Cells.Views.Cell vContEndCellNew;
        private SourceGrid.Cells.Views.Cell vNewCell;
        private SourceGrid.Cells.Views.Cell vNormCell;
        /// <summary>
        /// These lists are cleared on every FillPointsContour rebuild.
        /// </summary>
        private List<Point> listPoint;
        private List<Point> listPointAux;
        actListRegion listSrcObj;
        actListRegion listSrcPart;
        actListRegion listPrjObj;
        actListRegion listPrjPart;

        /// <summary>
        /// Writing this field directly skips the map. The prViewBack setter also forwards the value
        /// to ctrlMapSmall.
        /// </summary>
        private bool _prViewBack = false;
        /// <summary>
        /// FillPointsDB sets this to false when the object has more than 50000 points. It is passed
        /// on to every map redraw.
        /// </summary>
        public bool ViewMap = true;
        private bool _prViewLarge = false;

        public bool prViewBack
        {
            get { return _prViewBack; }
            set
            {
                // The field is stored first, so the map receives the new value.
                _prViewBack = value;
                ctrlMapSmall.SetViewBack(_prViewBack);
            }
        }


        /// <summary>
        /// true - районный масштаб
        /// </summary>
        public bool ViewLarge
        {
            get { return _prViewLarge; }
            set
            {
                _prViewLarge = value; 
            }
        }


        public static int lmMPPoint;
        public static int lmTPPoint;
        public static int lmPTPoint;
        public static int lmKPPoint;

        public string cEZPNum;         // кадастровый номер ЕЗП "удаляезого" L-слоя

        /// <summary>
        /// Loaded by FillPointsDB when loadsetup is true and passed to SaveXML in SaveData.
        /// SaveData clears it on exit, so a later save needs a fresh FillPointsDB(true) first.
        /// </summary>
        LabelSetup LSetup;
        geomPointItem[] CurrentArrPoint;
        geomSegmentItem[] CurrentArrSegment;

        /// <summary>
        /// Taken from the constructor. When true, the third contour column shows inaccuracy instead
        /// of contour type.
        /// </summary>
        private bool _delta;

        /// <summary>
        /// Designer-bound controls; they exist only after InitializeComponent, which the
        /// constructor calls before reading pgPoints.Font.
        /// </summary>
        private GroupBox gbPlan;
        private Splitter splitter;
        private ZUDPropGrid pgPoints;
        private _ctrlMapSmall ctrlMapSmall;
        private Panel panel1;
        private Panel panelGeo;
        private CheckBox cbGeo;
        private CheckBox cbLine;
        private Label lbRight;
        private TextBox tbRight;
        private Label lbLeft;
        private TextBox tbLeft;
        private Label lbBottom;
        private TextBox tbBottom;
        private Label lbTop;
        private TextBox tbTop;
        private Label label6;
        private TextBox tbSquare;
        private Button btnCancel;
        private Button btnBuild;
        private ComboBox cbSegment;
        private TextBox tbLine;
        private Label lbLine;
        private CheckBox cbAllPoint;
        private ToolStrip panBot;
        private ToolStripButton btnPrefix;
        private ToolStripButton btnMap;
        private ToolStripButton btnCloseCont;
        private Splitter splitter1;
        private Panel panel3;
        private Panel panel2;
        private ZUDPropGrid pgContours;
        private ToolStrip panBtnContour;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ToolStripDropDownButton btnImport;
        private ToolStripMenuItem tsmiCSV;
        private ToolStripMenuItem tsmiMIF;
        private ToolStripDropDownButton btnExport;
        private ToolStripMenuItem tsmeCSV;
        private ToolStripMenuItem tsmeMIF;
        private ToolStripDropDownButton tsOperation;
        private ToolStripMenuItem btnSelectAllPoint;
        private ToolStripMenuItem btnDelAll;
        private ToolStripMenuItem btnXY;
        private ToolStripMenuItem btnRename;
        private ToolStripMenuItem btnComp;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripDropDownButton tsmiOperation;
        private ToolStripMenuItem tsmiCalcAll;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tsmiRefreshAll;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem tsmiImportAll;
        private ToolStripMenuItem tsmiExportAll;
        private ToolStripSeparator toolStripSeparator9;
        private GroupBox groupBox3;
        private ucLabel ucLabelVidContour;
        private ucLabel ucLabelTypeContour;
        private ToolStripMenuItem tsDXF;
        private OpenFileDialog openDXF;
        private ProgressBar pgPointBar;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem tsRenamePoint;
        private ToolStripMenuItem tsmiRefreshContour;
        private ToolStripMenuItem tsmiSHP;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem tsmiDxfExport;
        private ToolStripMenuItem tsmiShpExport;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;

        Color colorCurrent = Color.Gray;
        Color colorOther = Color.Gray;

        private IContainer components = null;

        #endregion
        #region Конструтор

        /// <summary>
        /// InitializeComponent must run first because the cell views below derive their fonts from
        /// pgPoints.Font. The delta flag is only stored here; SetupPoints uses it later in the Load
        /// handler.
        /// </summary>
        public _ctrlObjectPoints(bool delta)
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            AutoScroll = false;

            dlgSelEZP = new SelContainerDlg();
            dlgEditPoints = new _frmEditPoints();

            curObject = null;
            curObjPart = null;
            bIsDelEnabled = true;

            listPoint = new List<Point>();
            listCont = new List<int>();
            listPointAux = new List<Point>();

            // The bold closing-row views keep the grid's font family and size and change only the
            // style.
            vContEndCell = new SourceGrid.Cells.Views.Cell();
            vContEndCell.Font = new Font(pgPoints.Font, FontStyle.Bold);
            vContEndCell.WordWrap = true;

            vNewCell = new SourceGrid.Cells.Views.Cell();
            vNewCell.ForeColor = Color.Red;
            vNewCell.WordWrap = true;

            vContEndCellNew = new SourceGrid.Cells.Views.Cell();
            vContEndCellNew.Font = new Font(pgPoints.Font, FontStyle.Bold);
            vContEndCellNew.ForeColor = Color.Red;
            vContEndCellNew.WordWrap = true;

            vNormCell = new SourceGrid.Cells.Views.Cell();
            vNormCell.Font = new Font(pgPoints.Font, FontStyle.Regular);
            vNormCell.WordWrap = true;
            
            listSrcObj = new actListRegion();
            listSrcPart = new actListRegion();
            listPrjObj = new actListRegion();
            listPrjPart = new actListRegion();

            

            curContour = null;

            // Makes the map's draw and calc toolstrips visible for this page.
            ctrlMapSmall.tsDraw.Visible = true;
            ctrlMapSmall.tsCalc.Visible = true;
            _delta = delta;
        }
        #endregion


        /// <summary>
        /// Grid headers are set up once here, so IsDelEnabled must be set before the control loads
        /// for the headers to match the row values.
        /// </summary>
        private void ObjectPoints_Load(object sender, EventArgs e)
        {

            SetupPoints(_delta);
            dlgEditPoints.EnableIsDel = bIsDelEnabled;
            _prViewBack = false;
        }

        public bool IsDelEnabled
        {
            get { return bIsDelEnabled; }
            set { bIsDelEnabled = value; }
        }
        #region IALLPropPage<ALLObjectInfoItem>
        /// <summary>
        /// The explicit interface getters return whichever of the two current items is set; the
        /// other one is null.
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
        /// The field is reset before FillPointsDB, and the property is set afterwards so the map
        /// also receives false. Setting Checked to false raises no CheckedChanged event when it is
        /// already false, so the handler is called directly to apply the unchecked state.
        /// </summary>
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;
            curObjPart = null;
            _prViewBack = false;
            FillPointsDB(true);
            prViewBack = false;
            RefreshControlMode();
            cbGeo.Checked = false;
            cbGeo_CheckedChanged(null, null);
        }

        /// <summary>
        /// Unlike the object overload, this one resets only the backing field and not the map's
        /// view-back mode. partChange records whether the page was refilled.
        /// </summary>
        void IALLPropPage<ALLObjPartInfoItem>.RefreshPage(ALLObjPartInfoItem opi, object tag)
        {
           
            curObject = null;
            curObjPart = opi;
            _prViewBack = false;
            if (CheckEZP() != 0)
            {
                FillPointsDB(true);
                RefreshControlMode();
                cbGeo.Checked = false;
                cbGeo_CheckedChanged(null, null);
                opi.partChange = true;
            }
            else {               
                opi.partChange = false;
            }
        }
        #endregion

        #region IALLDataChangeAuto

        /// <summary>
        /// The part's owning object overrides curObject when both are set. The XML path
        /// &lt;docdir&gt;\&lt;FileParent.Id&gt;.xml is the same one FillPointsDB loads LSetup from.
        /// </summary>
        bool IALLDataChangeAuto.SaveData(bool exit)
        {

            ALLObjectInfoItem oii = null;
            if (curObject != null)
            {
                oii = curObject;
            }
            if (curObjPart != null)
            {
                oii = curObjPart.Object;
            }

            // Any exception from the directory check or the save, including one from a null
            // object, is swallowed, and the method still returns true.
            try
            {
                if (ALLDocInfoItem.CheckDirectoryAuto(oii.FileParent.GetDocDir(true)))
                {
                    ctrlMapSmall.Refresh();
                    ctrlMapSmall.SaveXML(LSetup, oii.FileParent.GetDocDir(true) + "\\" + oii.FileParent.Id.ToString() + ".xml", (oii.zuName == ALLZUName.ZUDelta || oii.zuName == ALLZUName.OKSDelta) ? (oii.Id) : (oii.Id));
                }
            }
            catch { }


            // On exit the map layers are released and LSetup is dropped. On a non-exit save both
            // stay live for further editing.
            if (exit)
            {
                ctrlMapSmall.FreeLayer();
                LSetup = null;
            }
            GC.Collect();

           

            return true;
        }
        #endregion

        private int CheckEZP()
        {
            
            int iErr = 1;
            return iErr;
        }
        #region Работа с ZUDPropGrid

        /// <summary>
        /// The two point header layouts differ only in the last column, matching the two arrays
        /// built by GetPointRowValue. Points allow multi-select with bulk edit and delete; contours
        /// are single-select.
        /// </summary>
        private void SetupPoints(bool delta)
        {
            pgPoints.bViewMap = true;
            pgPoints.tsMap.Visible = true;
            pgPoints.EnableFunctions(true, false);
            pgPoints.EnableEditOnActivate(true);
            pgPoints.EnableMultiEditDel(true);

            if (bIsDelEnabled)
                pgPoints.SetupHeader(new string[] { "№", "X", "Y", "Погрешн.", "Описание закрепления", "п/c" },
                    new int[] { 60, 90, 90, 90, -100, 40 }, 5, false);
            else
                pgPoints.SetupHeader(new string[] { "№", "X", "Y", "Погрешн.", "Описание закрепления", "Уточнена" },
                    new int[] { 60, 90, 90, 90, -100, 70 }, -1, false);
            

            pgPoints.MultiSelect = true;
            

            pgPoints.AddActionText = "Добавление точки";
            pgPoints.EditActionText = "Свойства точек";
            pgPoints.DelActionText = "Удаление точек";
            pgPoints.LeaveSelection = true;

            pgContours.EnableFunctions(true, false);
            pgContours.EnableEditOnActivate(true);
            pgContours.EnableMultiEditDel(false);
            // The third contour column mirrors GetContourRowValue: inaccuracy when _delta is set,
            // contour type text otherwise.
            pgContours.SetupHeader(new string[] { "Номер", "Площадь", _delta ? "Погрешн." : "Тип" },
                new int[] { 50, -50, -50 }, -1, false);

            pgContours.MultiSelect = false;

            pgContours.AddActionText = "Добавление контура";
            pgContours.EditActionText = "Свойства контура";
            pgContours.DelActionText = "Удаление контура";
            pgContours.LeaveSelection = true;

        }

        /// <summary>
        /// Each selected row's tag is the geomPointItem stored by AddRow, so its coordinates and
        /// display number are marked on the map. DoEvents runs after each point to keep the UI
        /// responsive on large selections.
        /// </summary>
        private void SelectPoint()
        {
            ctrlMapSmall.UnSelectPoint();
            if (pgPoints.SelectedRows.Length != 0)
            {
                foreach (int iRow in pgPoints.SelectedRows)
                {
                    geomPointItem gpi = (geomPointItem)pgPoints.GetTag(iRow);
                    ctrlMapSmall.SelectPoint(gpi.pntX, gpi.pntY, gpi.pntNumView);
                    Application.DoEvents();
                }
            }
            // The map is reinitialised and repainted only once, after all points are marked.
            ctrlMapSmall.ReInitMap();
            ctrlMapSmall.Refresh();
        }

        /// <summary>
        /// Hiding the grid while it is cleared and refilled avoids a repaint for every added row.
        /// The edit dialog gets the candidate source points: the whole file's points for an object,
        /// or for a parcel part with a linked object, that object's points.
        /// </summary>
        private void FillPointsContour(bool loadsetup)
        {
            geomContourItem curCont = curContour;

            pgPoints.Visible = false;
            listPoint.Clear();
            listPointAux.Clear();
            listCont.Clear();
            pgPoints.ClearProp();
            dlgEditPoints.EnableIsDel = bIsDelEnabled;

            geomPointItem[] gpi = null;
            GC.Collect();
            if (curObject != null)
            {
                gpi = geomPointItem.GetContourPoints(curContour.Id);
                dlgEditPoints.FillSourcePoints(curObject.FileParent, false);
            }

            if (curObjPart != null)
            {
                gpi = geomPointItem.GetContourPoints(curContour.Id);

                geomPointItem[] gpiAllObject;

                gpiAllObject = geomPointItem.GetObjectPoints(curObjPart.Object.Id, false);

                ALLObjPartInfoItem[] subparts = curObjPart.Object.GetPartList();
                if (subparts != null)
                    foreach (ALLObjPartInfoItem suboi in subparts)
                    {
                        geomPointItem[] suboip = geomPointItem.GetObjectPartPoints(suboi.Id, false);
                        if (suboip == null)
                            break;
                    }

                // int.MinValue marks an unset partObjectId. Such parts fall back to the file's
                // source points.
                if (curObjPart.Object.zuName == ALLZUName.ParcelPart && curObjPart.partObjectId != int.MinValue)
                {
                    gpiAllObject = geomPointItem.GetObjectPoints(curObjPart.partObjectId, false);
                    if (gpiAllObject != null)
                    {
                        dlgEditPoints.FillObjectPoints(gpiAllObject);
                    }
                }
                else
                    dlgEditPoints.FillSourcePoints(curObjPart.FileParent, false);
            }

            ALLObjectInfoItem impOI = (curObject != null) ? curObject : curObjPart.Object;
            // Error entry in the dialog is enabled only when the object has no File.
            dlgEditPoints.ErrorEnable = (impOI.File == null);

            // Points come in ring order. Rows are added until a point flagged IsEnd, then the
            // ring's first point is added again as a bold closing row and that row goes into
            // listCont. For example A,B,C(IsEnd),D,E,F(IsEnd) gives rows A,B,C,A',D,E,F,D'. Row
            // tooltips are added only when there are fewer than 300 points.
            if (gpi != null)
                if (gpi.Length != 0)
                {
                    pgPointBar.Maximum = gpi.Length + 1;
                    pgPointBar.Value = 0;
                    for (int i = 0; i < gpi.Length; )
                    {
                        geomPointItem mp;
                        mp = gpi[i];
                        AddRow(-1, mp, false, gpi.Length < 300);
                        int j = i + 1;
                        while (j < gpi.Length)
                        {
                            geomPointItem mp2;
                            mp2 = gpi[j];
                            AddRow(-1, mp2, false, gpi.Length < 300);
                            ++j;
                            // The progress bar and the message pump update every 10 points.
                            // Maximum is the point count plus one, so j never exceeds it.
                            if (j % 10 == 0) { pgPointBar.Value = j; Application.DoEvents(); }
                            if ((mp2.pntStatus & geomPointStatus.IsEnd) == geomPointStatus.IsEnd)
                            {
                                int row = AddRow(-1, mp, true, gpi.Length < 300); //результат=номер строки где добавлена точка замыкания контура
                                listCont.Add(row);
                                break;
                            }
                        }
                        // The next ring starts after the IsEnd point. If the last ring has no
                        // IsEnd, its rows are added without a closing row and the loop ends at the
                        // array's end.
                        i = j;
                    }
                    pgPointBar.Value = 0;
                }



            EnableCloseCont();
            mapDrawCurrentObject(false, 0, false, false, ViewMap, ViewLarge);
            ctrlMapSmall.Refresh();

            pgPoints.Visible = true;

        }


        /// <summary>
        /// Area is formatted to two decimals; for example, 1234.567 becomes "1234.57".
        /// </summary>
        private object[] GetContourRowValue(geomContourItem oii)
        {
            return new object[]
                {
                oii.cnNumberRecord,
                oii.cnArea.ToString("0.00"),
                _delta? oii.cnInaccuracy.ToString("0.00"): oii.GetContourText()
                };
        }

        /// <summary>
        /// When loadsetup is true, label settings are reloaded from the same XML file that SaveData
        /// writes. The second argument is false only for files of type ALLcadPostanovlenie.
        /// </summary>
        private void FillPointsDB(bool loadsetup)
        {
            ALLObjectInfoItem impOI = null;
            if (curObject != null)
            {
                impOI = curObject;
            }
            if (curObjPart != null)
            {
                impOI = curObjPart.Object;
            }

            if (loadsetup)
                LSetup = new LabelSetup(impOI.FileParent.GetDocDir(true) + "\\" + impOI.FileParent.Id.ToString() + ".xml",
                    (impOI.FileParent.flType != ALLFileType.ALLcadPostanovlenie));

            ctrlMapSmall.InitFirst(LSetup.GetNewLabelId(), impOI.FileParent.flDir);
            ctrlMapSmall.InitMenu((impOI.File == null));


            // The point count across the whole object decides map drawing: 50000 points keeps
            // ViewMap true, 50001 turns it off.
            geomPointItem[] gpiAll = geomPointItem.GetObjectPoints(impOI.Id, true);
            if (gpiAll.Length > 50000)
                ViewMap = false;
            else 
                ViewMap = true;

            pgPoints.Visible = false;
            pgContours.ClearProp();
            pgPoints.ClearProp();

            geomContourItem[] arrGci = null;

            if (curObject != null)
            {
                arrGci = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.Object, curObject.zuVellenixlNumber);
            }
            if (curObjPart != null)
            {
                arrGci = geomContourItem.GetContourList(curObjPart.Id, geomContourTypeObject.ObjectPart, curObjPart.partNumberRecord);
            }
            // Each contour row carries its geomContourItem as the tag. Row 1 is selected when any
            // contour exists; with none, the object is drawn on the map directly.
            foreach (geomContourItem gci in arrGci)
                pgContours.AddRow(-1, GetContourRowValue(gci), gci);
            if (arrGci.Length != 0)
            {
                pgContours.SelectRow(1);
            }
            else
            {
                mapDrawCurrentObject(false, 0, false, false, ViewMap, ViewLarge);
            }
            pgPoints.Visible = true;

            ctrlMapSmall.SetUseObjectLand(false);

            ctrlMapSmall.AddMenu();
            // Reference layers are opened from .tab files in the file's directory. Only the KK
            // layer is opened with both flags set.
            ctrlMapSmall.OpenTab(impOI.FileParent.flDir + "\\ОКС.tab", false, false);
            ctrlMapSmall.OpenTab(impOI.FileParent.flDir + "\\ЧЗУ_учтенные.tab", false, false);
            ctrlMapSmall.OpenTab(impOI.FileParent.flDir + "\\ЗУ_учтенные.tab", false, false);
            ctrlMapSmall.OpenTab(impOI.FileParent.flDir + "\\KK.tab", true, true);
            // int.MinValue means no stored scale for this object, so the map keeps its own scale.
            if (LSetup.Scale(impOI.Id) != int.MinValue) ctrlMapSmall.SetUserScale(LSetup.Scale(impOI.Id));
            ctrlMapSmall.Refresh();
        }

        private void pgPoints_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // Every point row is tagged with its geomPointItem, so e.Tag is cast without a check.
            geomPointItem mp = (geomPointItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.SelectCritery:
                    // The point is centred on the map by shifting the offsets by the gap between
                    // the view centre and the point's screen position. With a width of 400 and
                    // point.X of 150, CurDX grows by 50.
                    Point point;
                    point = ctrlMapSmall.RenderPoints(mp.pntX, mp.pntY);
                    ctrlMapSmall.CurDX += ctrlMapSmall.Width / 2 - point.X;
                    ctrlMapSmall.CurDY += ctrlMapSmall.Height / 2 - point.Y;
                    ctrlMapSmall.Refresh();
                    break;
                case ZUDPropActions.Add:
                    AddPoint(e.Row);
                    mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap, ViewLarge);
                    break;
                case ZUDPropActions.Edit:
                    EditPoints();
                    mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap, ViewLarge);
                    break;
                // Rows that IsLastPoint reports are skipped. The row is redrawn only when Alter
                // reports a change, but the map is redrawn in every case.
                case ZUDPropActions.EditCheck:
                    if (!IsLastPoint(e.Row))
                        if (mp.Alter(pgPoints.GetCheck(e.Row), true))
                        {
                            UpdateRow(e.Row, mp, false);
                        }
                    mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap, ViewLarge);
                    break;
                case ZUDPropActions.Delete:
                    {
                        // The prompt word is singular for one selected row and plural otherwise.
                        // The map's selection marks are refreshed only if deletion went ahead.
                        string str = (pgPoints.SelectedRows.Length == 1) ? "точку" : "точки";
                        if (MessageBox.Show("Вы действительно хотите удалить " + str + "?", "Выбор",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            DelPoints();
                            mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap, ViewLarge);
                            if (ctrlMapSmall.ViewSelectPoint) SelectPoint();
                        }

                    }
                    break;
                // Renaming is enabled only for a single selected row that FindContour places in a
                // contour. With cbGeo checked and three or more rows selected, only the second and
                // third selected rows stay selected before CheckData runs.
                case ZUDPropActions.Cell:
                    if (ctrlMapSmall.ViewSelectPoint) SelectPoint();
                    pgPoints.ViewEnable = false;
                    int ir, ic;
                    int row_count = pgPoints.SelectedRows.Length;
                    if (row_count == 1)
                    {
                        btnRename.Enabled = FindContour(pgPoints.SelectedRows[0], out ir, out ic);
                    }
                    else
                        btnRename.Enabled = false;
                    if (row_count > 0) pgPoints.ViewEnable = true;
                    if (row_count > 2 && cbGeo.Checked)
                    {
                        int secondRow = pgPoints.SelectedRows[1];
                        int thirdRow = pgPoints.SelectedRows[2];
                        pgPoints.UnSelectAll();
                        pgPoints.SelectRow(secondRow);
                        pgPoints.SelectRow(thirdRow);
                    }
                    if (cbGeo.Checked)
                        CheckData();
                    break;
            }
        }

        /// <summary>
        /// Coordinates and error use "0.##", so 12.3456 shows as "12.35" and 12.0 as "12". The
        /// sixth value is either the deletion flag or "Да"/"Нет" for pntUtPointId greater than
        /// zero, matching the header chosen in SetupPoints.
        /// </summary>
        private object[] GetPointRowValue(geomPointItem mp)
        {
            if (bIsDelEnabled)
                return new object[]
                {
                mp.pntNumView,
                mp.pntX.ToString("0.##"),
                mp.pntY.ToString("0.##"),
                mp.pntError.ToString("0.##"),
                mp.pntKindText,
                mp.pntIsDel
                };
            else
                return new object[]
                {
                mp.pntNumView,
                mp.pntX.ToString("0.##"),
                mp.pntY.ToString("0.##"),
                mp.pntError.ToString("0.##"),
                mp.pntKindText,
                mp.pntUtPointId>0?"Да":"Нет"
                };
        }
        /// <summary>
        /// This convenience overload always adds the tooltip.
        /// </summary>
        private int AddRow(int row, geomPointItem mp, bool bEnd)
        {
            return AddRow(row, mp, bEnd, true);

        }

        /// <summary>
        /// CellView is set on the grid before the row is added, so the chosen style applies to the
        /// new row. The returned row index is what FillPointsContour records in listCont for
        /// closing rows.
        /// </summary>
        private int AddRow(int row, geomPointItem mp, bool bEnd, bool tips)
        {
            bool isOpredel = ((mp.pntStatus & geomPointStatus.IsOpredel) == geomPointStatus.IsOpredel);

            object[] gri = GetPointRowValue(mp);

            if (bEnd)
            {
                if (isOpredel) pgPoints.CellView = vContEndCell;
                else pgPoints.CellView = vContEndCellNew;

                // For objects with a File, the closing row's sixth value is blanked so the
                // duplicated first point does not repeat the flag.
                if (curObject != null)
                {
                    if (curObject.File != null)
                        if (gri.Length == 6) gri[5] = null;

                }
                else
                {
                    if (curObjPart.Object.File != null)
                        if (gri.Length == 6) gri[5] = null;
                }
            }
            else
            {
                if (!isOpredel) pgPoints.CellView = vNewCell;
                else pgPoints.CellView = vNormCell;
            }

            int newrow = pgPoints.AddRowAutoHeight(row, gri, mp, false);
            if (tips)
            {
                pgPoints.SetToolTip(newrow,
    "Метод определения: " + mp.pntMethodText + Environment.NewLine +
    "Описание закрепления: " + mp.pntKindText + Environment.NewLine +
    "Формула: " + mp.pntFormula);
            }

            return newrow;
       }

        /// <summary>
        /// The row is restyled and refilled in place. Its tooltip adds the determination way and,
        /// when the deletion column is off, a "refined" line.
        /// </summary>
        private void UpdateRow(int row, geomPointItem mp, bool bEnd)
        {
            bool isOpredel = ((mp.pntStatus & geomPointStatus.IsOpredel) == geomPointStatus.IsOpredel);

            object[] gri = GetPointRowValue(mp);

            if (bEnd)
            {
                if (isOpredel)
                    pgPoints.CellView = vContEndCell;
                else
                    pgPoints.CellView = vContEndCellNew;
                if (gri.Length == 7) gri[6] = null;

            }
            else
            {
                if (!isOpredel)
                    pgPoints.CellView = vNewCell;
                else
                    pgPoints.CellView = vNormCell;
            }

            pgPoints.UpdateRowAutoHeight(row, gri, false);

            pgPoints.SetToolTip(row,
                "Метод определения: " + mp.pntMethodText + Environment.NewLine +
                "Способ определения: " + mp.pntWay + Environment.NewLine +
                "Описание закрепления: " + mp.pntKindText + Environment.NewLine +
                "Формула: " + mp.pntFormula + Environment.NewLine + (bIsDelEnabled ? string.Empty : Environment.NewLine + "Уточнена: " + (mp.pntUtPointId > 0 ? "Да" : "Нет")));
        }

        /// <summary>
        /// Objects with a File get zero. For all others the error comes from the object's mtError.
        /// </summary>
        private double GetErrorByCategory()
        {
            ALLObjectInfoItem impOI = (curObject != null) ? curObject : curObjPart.Object;
            if (impOI.File != null)
            {
                return 0;
            }
            // получаем информацию о категории
            return impOI.mtError;
            
            
        }

        /// <summary>
        /// Same rule as GetErrorByCategory, applied to a given object rather than the current one.
        /// </summary>
        private static double GetErrorByCategoryStatic(ALLObjectInfoItem impobj)
        {
            ALLObjectInfoItem impOI = impobj;
            if (impOI.File != null)
            {
                return 0;
            }
            // получаем информацию о категории
            return impOI.mtError;


        }

        /// <summary>
        /// Every dialog field is reset before opening, because the same dialog instance is reused
        /// across adds and edits. Points of an object with a File start with IsOpredel status,
        /// others with NONE.
        /// </summary>
        public void AddPoint(int row)
        {
            dlgEditPoints.MultiPoint = false;
            dlgEditPoints.X = double.MinValue;
            dlgEditPoints.Y = double.MinValue;

            ALLObjectInfoItem impOI = (curObject != null) ? curObject : curObjPart.Object;
            if (impOI.File != null)
                dlgEditPoints.PointStatus = geomPointStatus.IsOpredel;
            else
                dlgEditPoints.PointStatus = geomPointStatus.NONE;

            dlgEditPoints.Error = GetErrorByCategory();
            dlgEditPoints.H1 = double.MinValue;
            dlgEditPoints.H2 = double.MinValue;
            dlgEditPoints.IsDel = false;
            dlgEditPoints.Num = string.Empty;
            dlgEditPoints.Method = string.Empty;
            dlgEditPoints.Kind = string.Empty;
            dlgEditPoints.Formula = string.Empty;
            dlgEditPoints.Object = impOI;
            dlgEditPoints.FillIsxPoint();
            dlgEditPoints.UtPointId = -1;
            dlgEditPoints.Radius = 0;
            // The radius field is shown only for round contours, so curContour must be set.
            dlgEditPoints.RadiusVisible = (curContour.cnVidContour == geomContourVid.Round);
            dlgEditPoints.AutoInsert = true;
            // The dialog gets this control and the insert row, and AutoInsert is enabled for it.
            dlgEditPoints.ObjPoints = this;
            dlgEditPoints.RowAdd = row;

            dlgEditPoints.Text = "Добавление точки";

            dlgEditPoints.Point = null;
            dlgEditPoints.FillSmegZU(false);
            // The point is saved only when the dialog returns OK. Cancel leaves the grid
            // unchanged.
            if (dlgEditPoints.ShowDialog() == DialogResult.OK)
                SaveAddPoint(row, dlgEditPoints.PointStatus);
        }

       

        #endregion
    }
}
