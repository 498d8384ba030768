/*
 * Edits the boundary points of one object's new-parcel contours in a user control that has a
 * contour list, a point grid and a small map. RefreshPage sets the object and FillPointsDB loads
 * its contours; selecting a contour raises SelectChanged, which fills the point grid through
 * FillPointsContour and redraws the map through mapDrawCurrentParcel. The point grid lists each
 * closed contour as its points followed by a closing row that repeats the first point, and
 * listCont holds the grid row of every closing row, so FindContour, GetOrder and the add and
 * delete helpers all depend on listCont staying in step with the grid. Adding, editing and
 * deleting go through geomPointItem and geomSegmentItem calls, after which the affected rows are
 * patched in place or the whole page is reloaded. Import menus turn a CSV, MIF or SHP region into
 * points for the current contour or replace all contours, and export rebuilds contours from the
 * grid rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using kiCommonType;
using garveRo;
using allCommonTypeObmen;
using aldeLia;


namespace velriTo
{
    public partial class _ctrlBuildingProjectionPoints : UserControl, IALLPropPage<ALLObjectInfoItem>
    {
        public static string lmMask = "LM_MASK_PLACEHOLDER";
        /// <summary>
        /// Object being edited, set only by RefreshPage; whether its File is null decides if new
        /// points start as ExistPoint (file-based object) or Empty (project object) and whether
        /// segment flags are recalculated.
        /// </summary>
        ALLObjectInfoItem curObject = null;
        /// <summary>
        /// Contour selected in pgContours; its points fill pgPoints and only it is drawn in the
        /// foreground of the map. Set in the SelectChanged branch of pgContours_PropEvent, and
        /// reset to null by FillPointsDB before it reselects the first row.
        /// </summary>
        geomContourItem curContour = null;

        /// <summary>
        /// A single dialog instance serves both adding and editing, so AddPoint and EditPoints each
        /// reassign every field they rely on before showing it.
        /// </summary>
        _frmEditPoints dlgEditPoints;

        /// <summary>
        /// Массив со строками
        /// </summary>
        List<int> listCont = null;
        /// <summary>
        /// Cell views applied by AddRow and UpdateRow: bold for closing rows, red text for points
        /// without ExistPoint, both for a closing row of such a point, regular otherwise.
        /// </summary>
        SourceGrid.Cells.Views.Cell vContEndCell;
        SourceGrid.Cells.Views.Cell vContEndCellNew;
        SourceGrid.Cells.Views.Cell vNewCell;
        SourceGrid.Cells.Views.Cell vNormCell;

        List<Point> listPoint;
        List<Point> listPointAux;

        actListRegion listSrcObj;
        actListRegion listSrcPart;

        actListRegion listPrjObj;
        actListRegion listPrjPart;

        public static int lmPoint;

        public string cEZPNum;

        SourceGrid.Cells.Views.Cell vEZPCell;

        /// <summary>
        /// Constructor argument kept until the Load event, where it is handed to SetupPoints.
        /// </summary>
        bool _delta;

        EditOldNumberItem frm;

        // Этот контрол
        public _ctrlBuildingProjectionPoints(bool delta)
        {
            // Must run before the cell views below, because they copy pgPoints.Font and the grid
            // exists only after InitializeComponent.
            InitializeComponent();

            Dock = DockStyle.Fill;
            AutoScroll =false;
            // Диалоги
            dlgEditPoints = new _frmEditPoints();

            // Переменные
            curObject = null;
            // These lists are created once and only cleared afterwards, so later methods may call
            // Clear on them without null checks.
            listPoint = new List<Point>();
            // listCont holds, in ascending order, the grid row of each contour's closing row;
            // every insertion or removal of a row in front of a closing row has to be mirrored
            // through ShiftContour.
            listCont = new List<int>();
            listPointAux = new List<Point>();

            // Bold view for the closing row of a contour whose first point is an existing point.
            vContEndCell = new SourceGrid.Cells.Views.Cell()
                               {
                                   Font = new Font(pgPoints.Font, FontStyle.Bold),
                                   WordWrap = true
                               };

            // Red view for an ordinary row whose point has no ExistPoint flag.
            vNewCell = new SourceGrid.Cells.Views.Cell()
            {
                ForeColor = Color.Red,
                WordWrap = true
            };

            // Bold red view for the closing row of a contour whose first point has no ExistPoint
            // flag.
            vContEndCellNew = new SourceGrid.Cells.Views.Cell()
            {
                Font = new Font(pgPoints.Font, FontStyle.Bold),
                ForeColor = Color.Red,
                WordWrap = true
            };

            // Regular view for ordinary rows of existing points; a separate view is needed because
            // the grid keeps the last assigned CellView.
            vNormCell = new SourceGrid.Cells.Views.Cell()
            {
                Font = new Font(pgPoints.Font, FontStyle.Regular),
                WordWrap = true
            };

            listSrcObj = new actListRegion();
            listSrcPart = new actListRegion();

            listPrjObj = new actListRegion();
            listPrjPart = new actListRegion();

            curContour = null;
            // Shows the drawing and calculation toolbars of the embedded map.
            ctrlMapSmall.tsDraw.Visible = true;
            ctrlMapSmall.tsCalc.Visible = true;
            // Only stored here; the flag is used when the control is loaded.
            _delta = delta;

            // Gray view kept in vEZPCell.
            vEZPCell = new SourceGrid.Cells.Views.Cell()
            {
                ForeColor = Color.Gray
            };
        }

        /// <summary>
        /// Показывать объекты фона.
        /// </summary>
        public bool prViewBack
        {
            // Assigning the property also passes the value to the map through SetViewBack, whereas
            // writing the backing field directly changes only what mapDrawCurrentParcel chooses to
            // draw.
            set
            {
                _prViewBack = value;
                ctrlMapSmall.SetViewBack(_prViewBack);
            }
            // Returns the backing field, which can differ from the map's own setting when code
            // assigns _prViewBack directly.
            get
            {
                return _prViewBack;
            }
        }
        /// <summary>
        /// ViewBack для отображения объектов фона.
        /// </summary>
        bool _prViewBack = false;

        /// <summary>
        /// When false, mapDrawCurrentParcel rebuilds the map with only the layer read from the
        /// _Other.xml file and skips the background and contour points.
        /// </summary>
        public bool ViewMap = true;

        /// <summary>
        /// colorObject is the color mapDrawBackgroundCurrentObject uses for the object's old
        /// contours and its parts.
        /// </summary>
        Color colorCurrent = Color.Gray;
        Color colorOther = Color.Gray;
        Color colorObject = Color.LightGray;

        #region Инициализация и Зоны
        /// <summary>
        /// Grids are configured here rather than in the constructor, so header and action texts
        /// exist before the first RefreshPage fills any rows.
        /// </summary>
        private void ObjectPoints_Load(object sender, EventArgs e)
        {
            // Hands the stored constructor flag to the grid setup.
            SetupPoints(_delta);

            // Для нового доб смежный
            dlgEditPoints.EnableIsDel = false;

            // Starts with background objects hidden; only the field is reset, so the map keeps its
            // own setting until the property setter runs.
            _prViewBack = false;
        }


        // Интерфейс
        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
        {
            // Returns the object last passed to RefreshPage, or null before the first call.
            get
            {
                return curObject;
            }
        }

        // Интерфейс
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            // The object must be set before FillPointsDB, which reads curObject.FileParent and
            // curObject.Id straight away.
            curObject = oii;
            // The field is cleared first so the redraws inside FillPointsDB draw only the current
            // object's background.
            _prViewBack = false;
            FillPointsDB();
            // The property setter then sends the same false value to the map through SetViewBack.
            prViewBack = false;

            // Runs last because the enable state depends on curContour, which the contour
            // selection inside FillPointsDB has just set.
            RefreshControlMode();
        }

        #region Установка PropGrid
        /// <summary>
        /// Configures the two grids: the point grid allows multi-selection, edit on activation and
        /// multi-row edit and delete, while the contour grid is single-select with these features
        /// off.
        /// </summary>
        void SetupPoints(bool delta)
        {
            // Shows the map toolbar of the point grid.
            pgPoints.bViewMap = true;
            pgPoints.tsMap.Visible = true;
            pgPoints.EnableFunctions(true, false);
            pgPoints.EnableEditOnActivate(true);
            pgPoints.EnableMultiEditDel(true);
            // Three columns: the point number shown, then X and Y as formatted by
            // GetPointRowValue; the widths are passed to SetupHeader as given.
            pgPoints.SetupHeader(new string[] { "№", "X", "Y" }, new int[] { 40, -50, -50 }, -1, false);
            pgPoints.MultiSelect = true;
            pgPoints.AddActionText = "Добавление точки";
            pgPoints.EditActionText = "Свойства точек";
            pgPoints.DelActionText = "Удаление точек";
            pgPoints.LeaveSelection = true;

            // The contour grid has one column, filled from the contour's cnNumberRecord by
            // GetContourRowValue.
            pgContours.EnableFunctions(true, false);
            pgContours.EnableEditOnActivate(false);
            pgContours.EnableMultiEditDel(false);
            pgContours.SetupHeader(new string[] { "Номер" }, new int[] { -100 }, -1, false);
            pgContours.MultiSelect = false;
            pgContours.AddActionText = "Добавление контура";
            pgContours.EditActionText = "Свойства контура";
            pgContours.DelActionText = "Удаление контура";
            pgContours.LeaveSelection = true;
        }
        #endregion

        #region Prop
        /// <summary>
        /// Mirrors the grid selection on the map: the old highlight is cleared, each selected row's
        /// point is highlighted by coordinates and number, and the projection is rebuilt so the
        /// highlights are drawn.
        /// </summary>
        void SelectPoint()
        {
            ctrlMapSmall.UnSelectPoint();
            if (pgPoints.SelectedRows.Length != 0)
            {
                // Row tags are geomPointItem objects, so a closing row highlights its contour's
                // first point a second time.
                foreach (int k in pgPoints.SelectedRows)
                {
                    geomPointItem mp = (geomPointItem)pgPoints.GetTag(k);
                    ctrlMapSmall.SelectPoint(mp.pntX, mp.pntY, mp.pntNumView);
                    // Lets the UI process pending messages between points while many rows are
                    // highlighted.
                    Application.DoEvents();
                }
            }
            // Without rebuilding the projection and refreshing, the new highlights would not
            // appear until the next full redraw.
            ctrlMapSmall.ReInitMapProjection();
            ctrlMapSmall.Refresh();
        }

        #region Работа с PropGrid
        /// <summary>
        /// Rebuilds pgPoints for curContour: every run of points up to one flagged IsEnd becomes a
        /// closed contour followed by a closing row, and the closing rows are recorded in listCont.
        /// </summary>
        void FillPointsContour(bool loadsetup)
        {
            geomContourItem oii = curContour;

            // The grid is hidden while rows are added and shown again at the end.
            pgPoints.Visible = false;

            // Список точек контура
            listPoint.Clear();
            listPointAux.Clear();

            // listCont must be emptied together with the grid, since its row numbers refer to the
            // rows being removed.
            listCont.Clear();

            pgPoints.ClearProp();

            dlgEditPoints.EnableIsDel = false;

            geomPointItem[] mps = null;

            GC.Collect();

            // Точки
            if (curObject != null)
            {
                // Points come in stored order; the IsEnd flag marks the last point of each closed
                // contour.
                mps = geomPointItem.GetContourPoints(curContour.Id);
            }

            ALLObjectInfoItem oi = curObject;
            // The dialog's error field is enabled only for project objects, which have no File.
            dlgEditPoints.ErrorEnable = (oi.File == null);

            // Добавление точек

            if ((mps != null) && (mps.Length > 0))
            {

                // Example with HeadRowsCount 1 and points A, B, C(IsEnd), D, E(IsEnd): rows 1 to 4
                // hold A, B, C and a closing A, rows 5 to 7 hold D, E and a closing D, and
                // listCont becomes [4, 7].
                for (int j = 0; j < mps.Length; )
                {
                    System.Windows.Forms.Application.DoEvents();

                    geomPointItem mp = mps[j];
                    AddRow(-1, mp, false);

                    for (int k = j + 1; k < mps.Length; k++)
                    {
                        geomPointItem pmp = mps[k];
                        AddRow(-1, pmp, false);
                        if ((pmp.pntStatus & geomPointStatus.IsEnd) == geomPointStatus.IsEnd)
                        {
                            // The closing row carries the first point of the contour as its tag,
                            // so deleting or editing it affects that point.
                            int r = AddRow(-1, mp, true);
                            listCont.Add(r);
                            break;
                        }
                    }

                    // Moves j past the IsEnd point that closed this contour, so the next pass
                    // starts on the first point of the next contour.
                    j++;
                    while ((j < mps.Length) && ((mps[j].pntStatus & geomPointStatus.IsEnd) != geomPointStatus.IsEnd))
                    {
                        j++;
                    }
                    j++;
                }
            }

            // Redraws the map without changing the scale, so the new contour is shown at once.
            mapDrawCurrentParcel(false, 0, false, false, ViewMap);


            ctrlMapSmall.Refresh();

            // Shows the grid again after all rows and closing rows are in place.
            pgPoints.Visible = true;
        }

        /// <summary>
        /// Row text for the contour grid is just the contour's record number, such as "1", "2" or
        /// "-".
        /// </summary>
        object[] GetContourRowValue(geomContourItem oii)
        {

            string value = oii.cnNumberRecord;

            return new object[] { value };
        }

        /// <summary>
        /// Заполнение точек с БД.
        /// </summary>
        void FillPointsDB()
        {
            // Reloads the whole page from the database: the map is reset to the parent file's
            // folder, both grids are emptied, the object's NewZU contours are listed and the first
            // one is selected, which in turn fills the point grid.
            ctrlMapSmall.InitFirst(-1, curObject.FileParent.flDir);

            // The map menu is initialised with a flag that is true only for project objects, which
            // have no File.
            ctrlMapSmall.InitMenu(curObject.File == null);

            pgPoints.Visible = false;

            pgContours.ClearProp();
            pgPoints.ClearProp();

            geomContourItem[] cis = null;
            if (curObject != null)
            {
                // Only contours of type NewZU for the object's number are loaded; old contours and
                // parts are drawn as background instead.
                cis = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.NewZU, curObject.zuVellenixlNumber);
            }

            foreach (geomContourItem oii in cis)
                pgContours.AddRow(-1, GetContourRowValue(oii), oii);

            // curContour is set to null before selecting row 1 so that the SelectChanged handler
            // sees a different contour and refills the point grid, even when that contour was
            // already current.
            if (cis.Length > 0)
            {
                curContour = null;
                pgContours.SelectRow(1);
            }
            else
                mapDrawCurrentParcel(false, 0, false, false, ViewMap);

            pgPoints.Visible = true;

            ctrlMapSmall.SetUseObjectLand(false);

            ctrlMapSmall.AddMenu();

            // Opens three .tab layers from the parent file's folder; the last one is opened with
            // both flags true, unlike the first two.
            ctrlMapSmall.OpenTab(curObject.FileParent.flDir + "\\ЧЗУ_учтенные.tab", false, false);
            ctrlMapSmall.OpenTab(curObject.FileParent.flDir + "\\ЗУ_учтенные.tab", false, false);

            ctrlMapSmall.OpenTab(curObject.FileParent.flDir + "\\KK.tab",true,true);

            ctrlMapSmall.Refresh();
        }

        /// <summary>
        /// Событие от контрола изменения PropGrid.
        /// </summary>
        void pgPoints_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // Handles point-grid actions; e.Tag is the geomPointItem stored with the row.
            geomPointItem oii = (geomPointItem)e.Tag;
            switch (e.Action)
            {
                #region Hot row
                // Hovering a row recentres the map on that point by shifting the offsets by the
                // distance between the map's centre and the point's screen position.
                case ZUDPropActions.HotRow:
                    // Примагничивание к выделенной точке
                    Point p = ctrlMapSmall.RenderPoints(oii.pntX, oii.pntY);
                    // Example: a map 800 pixels wide with the point rendered at X 500 gives CurDX
                    // += 400 - 500, which moves the view 100 pixels so the point lands in the
                    // middle.
                    ctrlMapSmall.CurDX += ctrlMapSmall.Width / 2 - p.X;
                    ctrlMapSmall.CurDY += ctrlMapSmall.Height / 2 - p.Y;

                    ctrlMapSmall.Refresh();
                    break;
                #endregion
                #region AddRow
                // After each change the map is redrawn at the current scale, converted to an
                // integer.
                case ZUDPropActions.AddRow:
                    // Добавление
                    AddPoint(e.Row);
                    mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
                    break;
                #endregion
                #region EditRow
                case ZUDPropActions.EditRow:
                    // Редактирование
                    EditPoints();
                    mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
                    break;
                #endregion
                #region CheckRow
                // Closing rows are skipped, since they repeat the contour's first point; otherwise
                // the row's check state is passed to the point's Alter and, on success, the row is
                // redrawn.
                case ZUDPropActions.CheckRow:
                    // Сменить тип точки
                    if (!IsLastPoint(e.Row))
                        if (oii.Alter(pgPoints.GetCheck(e.Row), true))
                        {
                            UpdateRow(e.Row, oii, false);
                        }
                    mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
                    break;
                #endregion
                #region RemRow
                case ZUDPropActions.RemRow:
                    // The confirmation text uses the singular form when exactly one row is
                    // selected.
                    string stype = pgPoints.SelectedRows.Length == 1 ? "точку" : "точки";
                    if (MessageBox.Show("Вы действительно хотите удалить " + stype + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Удаление
                        DelPoints();
                        mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
                        if (ctrlMapSmall.ViewSelectPoint)
                            SelectPoint();
                    }
                    
                    break;
                #endregion
                #region SelectChanged
                case ZUDPropActions.SelectChanged:
                    // Была выделена другая точка
                    if (ctrlMapSmall.ViewSelectPoint)
                        SelectPoint();

                    // ViewEnable ends up true only when at least one row is selected.
                    pgPoints.ViewEnable = false;

                    int countselect = pgPoints.SelectedRows.Length;
                    if ((countselect) > 0)
                        pgPoints.ViewEnable = true;
                    break;

                #endregion
            }
        }

        #region Добавления выделенной точки
        /// <summary>
        /// Formats X and Y with at most two decimals and no trailing zeros, e.g. 123.456 shows as
        /// "123.46" and 5.0 as "5".
        /// </summary>
        object[] GetPointRowValue(geomPointItem mp)
        {
            return new object[]{mp.pntNumView,
                mp.pntX.ToString("0.##"),
                mp.pntY.ToString("0.##")};
        }

        /// <summary>
        /// Adds a point row and returns its grid row; bEnd marks a closing row. CellView is
        /// assigned just before the grid's AddRow, so the row is created with the view that fits
        /// its status.
        /// </summary>
        int AddRow(int row, geomPointItem mp, bool bEnd)
        {
            // A point counts as existing when its ExistPoint flag is set; otherwise its row is
            // drawn in red.
            bool exists = (mp.pntStatus & geomPointStatus.ExistPoint) == geomPointStatus.ExistPoint;

            object[] values = GetPointRowValue(mp);

            // Closing rows are bold, regardless of status.
            if (bEnd)
            {
                if (exists)
                    pgPoints.CellView = vContEndCell;
                else
                    pgPoints.CellView = vContEndCellNew;

                if (curObject != null)
                {
                    if (curObject.File != null)
                        if (values.Length == 6)
                            values[5] = null;
                }
            }
            else
            {
                if (!exists)
                    pgPoints.CellView = vNewCell;
                else
                    pgPoints.CellView = vNormCell;
            }


            // Passing -1 as row appends to the end; otherwise the row is inserted at that position
            // and later rows move down.
            int rowr = pgPoints.AddRow(row, values, mp);

            return rowr;
        }

        /// <summary>
        /// Rewrites the text and view of an existing row, choosing views with the same rules as
        /// AddRow; the row's tag is left as it is.
        /// </summary>
        void UpdateRow(int row, geomPointItem mp, bool bEnd)
        {
            bool exists = (mp.pntStatus & geomPointStatus.ExistPoint) == geomPointStatus.ExistPoint;

            object[] values = GetPointRowValue(mp);

            if (bEnd)
            {
                if (exists)
                    pgPoints.CellView = vContEndCell;
                else
                    pgPoints.CellView = vContEndCellNew;

                if (values.Length == 7)
                    values[6] = null;
            }
            else
            {
                if (!exists)
                    pgPoints.CellView = vNewCell;
                else
                    pgPoints.CellView = vNormCell;
            }


            pgPoints.UpdateRow(row, values);
        }

        // Добавить точку
        public void AddPoint(int row)
        {
            // Prepares the shared dialog for a single new point; when the user confirms,
            // SaveAddPoint creates it at the requested row, or at the end when row is -1.
            dlgEditPoints.MultiPoint = false;
            // Coordinates start at double.MinValue, the same value this code passes for heights it
            // does not set.
            dlgEditPoints.X = double.MinValue;
            dlgEditPoints.Y = double.MinValue;
            ALLObjectInfoItem oi = curObject;
            // File-based objects get ExistPoint for new points, project objects get Empty.
            if (oi.File != null)
                dlgEditPoints.PointStatus = geomPointStatus.ExistPoint;
            else
                dlgEditPoints.PointStatus = geomPointStatus.Empty;

            dlgEditPoints.Error = 0.0;

            dlgEditPoints.IsDel = false;
            dlgEditPoints.Num = string.Empty;
            dlgEditPoints.Method = string.Empty;
            dlgEditPoints.Kind = string.Empty;
            dlgEditPoints.Formula = string.Empty;
            dlgEditPoints.Object = oi;
            dlgEditPoints.FillIsxPoint();
            dlgEditPoints.UtPointId = -1;

            dlgEditPoints.Radius = 0.0;
            // The radius field is shown only for radius contours, where the point's order value
            // holds the radius.
            dlgEditPoints.RadiusVisible = (curContour.cnVidContour == geomContourVid.radius);
            dlgEditPoints.AutoInsert = true;

            // The target row is handed to the dialog as well.
            dlgEditPoints.RowAdd = row;

            dlgEditPoints.Text = "Добавление точки";
            dlgEditPoints.Point = null;

            dlgEditPoints.FillSmegZU(false);
            
            // Nothing is stored when the dialog is cancelled.
            if (dlgEditPoints.ShowDialog() == DialogResult.OK)
                SaveAddPoint(row, dlgEditPoints.PointStatus);
        }

        /// <summary>
        /// Сохранение текущей точки.
        /// </summary>
        /// <param name="row">Строка, в которую надо вставить точку. Чтоб добавить в конец strow=-1</param>
        public void SaveAddPoint(int row, geomPointStatus mpc)
        {
            geomPointItem mp_prev;
            geomPointItem mp_next;

            // Statuses to write back to the neighbouring points; they stay Empty when there is no
            // neighbour.
            geomPointStatus mpc_prev = geomPointStatus.Empty;
            geomPointStatus mpc_next = geomPointStatus.Empty;

            // Больше не добавляем
            if (pgPoints.DataRowsCount >= _ctrlObjectPoints.lmTPPoint - 1)
                return;

            // Начало и конец точек
            if (GetBegEndPointAdd(row, out mp_prev, out mp_next))
            {
                // Предыдущая точка
                if ((mp_prev.pntStatus & geomPointStatus.IsEnd) == geomPointStatus.IsEnd)
                {
                    // Последняя, надо сменить тип на новый контур
                    mpc_prev = mp_prev.pntStatus & (~geomPointStatus.IsEnd);
                    // Adding after the last point of a closed contour moves the IsEnd flag: the
                    // previous point loses it and the new point takes it, so the new point becomes
                    // the contour's last point.
                    mpc |= geomPointStatus.IsEnd;
                }
                else
                    mpc_prev = mp_prev.pntStatus;
            }
            else
            {   // Такой тип надо поставить
                // Without a wrap to the contour start, the previous point keeps its status
                // unchanged.
                if (mp_prev != null)
                    mpc_prev = mp_prev.pntStatus;
            }
            if (mp_next != null)
                mpc_next = mp_next.pntStatus;

            // Округление
            bool round13 = (pgPoints.DataRowsCount != 3);

            // В любом случае - порядковый номер ставим
            double order = GetOrder(row < 0 ? pgPoints.RowsCount : row);

            // For radius contours the order field stores the radius from the dialog instead of a
            // sort position.
            if (curContour.cnVidContour == geomContourVid.radius)
                order = dlgEditPoints.Radius;


            // The constructor receives both neighbours and their new statuses, and the round13
            // flag, which is false only when the grid has exactly three data rows.
            geomPointItem pmp = new geomPointItem(
                curContour.Id, mp_prev, mp_next, mpc_prev, mpc_next,
                dlgEditPoints.Num,
                order,
                dlgEditPoints.X, dlgEditPoints.Y,
                double.MinValue, double.MinValue,
                dlgEditPoints.Error, mpc,
                dlgEditPoints.Method,
                string.Empty,
                dlgEditPoints.Kind,
                dlgEditPoints.IsDel.Value,
                true,
                dlgEditPoints.Formula,
                dlgEditPoints.UtPointId,
                false, // Привязка к точкам траектории
                round13,  // Округление
                false
                );
            // An Id of int.MinValue stops here, before the grid, the dialog's SmegZU list or the
            // segment flags are touched.
            if (pmp.Id == int.MinValue)
                return;

            dlgEditPoints.UpdateSmegZUList((int)pmp.Id, true);
            
            // FindContour's second out value lands in firstrow and is the contour's index in
            // listCont; the third lands in crow and is the contour's first grid row, so
            // listCont[firstrow] is its closing row.
            int firstrow, crow;
            // Inside a closed contour, the contour's closing row and every later one move down by
            // one before the new row is inserted.
            if (FindContour(row, out firstrow, out crow))
            {
                // Находится в контуре
                ShiftContour(firstrow, 1);
                AddRow(row, pmp, false);
                // Inserting at the contour's first row makes the new point the first one, so the
                // closing row, which repeats the first point, gets the new point as tag and text.
                if (row == crow)
                {
                    // Новая последняя точка контура
                    pgPoints.SetTag(listCont[firstrow], pmp);
                    UpdateRow(listCont[firstrow], pmp, false);
                }

                mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);

            }
            else
            {
                // Добавление в конец
                AddRow(row, pmp, false);
                mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
            }

            // Точки с каталогами
            ALLObjectInfoItem oi = curObject;
            // For project objects, each source segment that matches a project segment by both end
            // numbers and exact coordinates gets Alter called with NewSegment; the search compares
            // every pair, so its cost grows with the product of both counts.
            if (oi.File == null)
            {
                // Both lists are read from the database again after the point has been stored.
                geomSegmentItem[] Prjsegs = geomSegmentItem.GetProjectSegments(oi.Project, true);
                geomSegmentItem[] Srcsegs = ALLFileInfoItem.GetSourceSegments(oi.Project.File.Id, true);

                foreach (geomSegmentItem pseg in Prjsegs)
                {
                    foreach (geomSegmentItem sseg in Srcsegs)
                    {
                        if ((sseg.BegNum == pseg.BegNum) &&
                            (sseg.BegX == pseg.BegX) &&
                            (sseg.BegY == pseg.BegY) &&
                            (sseg.EndNum == pseg.EndNum) &&
                            (sseg.EndX == pseg.EndX) &&
                            (sseg.EndY == pseg.EndY))
                        {
                            sseg.Alter(geomSegmentStatus.NewSegment, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the points before and after an insert at row. Inside a closed contour the
        /// neighbours wrap around: inserting at the first row takes the last real point as
        /// previous, and inserting at the closing row takes the first point as next and returns
        /// true.
        /// </summary>
        bool GetBegEndPointAdd(int row, out geomPointItem mpPrev, out geomPointItem mpNext)
        {
            // Stays false except when the insert goes at a contour's closing row, i.e. after its
            // last point.
            bool begin = false;

            // Начало и конец точек
            if (row < 0)
            {
                // В конец
                int minrow = (listCont.Count > 0) ? listCont[listCont.Count - 1] : pgPoints.HeadRowsCount - 1;

                // Appending with row -1 links to the last grid row only when it lies after the
                // last closing row, i.e. in the open tail; otherwise there is no previous point.
                int maxrow = pgPoints.RowsCount - 1;
                if (maxrow > minrow)
                    mpPrev = (geomPointItem)pgPoints.GetTag(maxrow);
                else
                    mpPrev = null;
                mpNext = null;
            }
            else
            {
                int firstrow, crow;

                if (FindContour(row, out firstrow, out crow))
                {
                    // В контур
                    int minrow;
                    int maxrow;
                    // Example with closing row 4 and first row 1: inserting at row 1 gives
                    // previous row 3 and next row 1; at row 3, previous 2 and next 3; at row 4,
                    // previous 3 and next 1 with the result true.
                    if (row > crow)
                        minrow = row - 1;
                    else
                        minrow = listCont[firstrow] - 1;
                    // Below the closing row, the point currently at the insertion row will follow
                    // the new point.
                    if (row < listCont[firstrow])
                        maxrow = row;
                    else
                    {
                        maxrow = crow;
                        begin = true;
                    }

                    mpPrev = (geomPointItem)pgPoints.GetTag(minrow);
                    mpNext = (geomPointItem)pgPoints.GetTag(maxrow);
                    
                    // When both neighbours are the same point, as in a contour with one point,
                    // only the previous one is kept.
                    if (mpPrev.Equals(mpNext))
                        mpNext = null;
                }
                else
                {
                    // В конец
                    int minrow = (listCont.Count > 0) ? listCont[listCont.Count - 1] : pgPoints.HeadRowsCount - 1;
                    // Outside all closed contours, neighbours are plain grid rows, but never reach
                    // back into the last closed contour.
                    int rowprev = row - 1;
                    if (rowprev > minrow)
                        mpPrev = (geomPointItem)pgPoints.GetTag(rowprev);
                    else
                        mpPrev = null;
                    // The row now at the insertion position becomes the next point, if the grid
                    // has such a row.
                    int rownext = row;
                    if (rownext < pgPoints.RowsCount)
                        mpNext = (geomPointItem)pgPoints.GetTag(rownext);
                    else
                        mpNext = null;
                    if (mpPrev != null)

                        if (mpPrev.Equals(mpNext))
                            mpNext = null;
                }
            }
            return begin;
        }
        #endregion

        #region Удалить выделенные точки
        /// <summary>
        /// Удалить выделенные точки.
        /// </summary>
        void DelPoints()
        {
            // Deletes every selected row and then recalculates the segment flags once for all
            // deletions.
            listPoint.Clear();

            // Indices are copied and sorted so they can be processed from the bottom up.
            List<int> rows = new List<int>(pgPoints.SelectedRows);
            rows.Sort();

            // Deleting from the highest row down keeps the lower row numbers valid, since each
            // removal moves only the rows below it.
            for (int i = rows.Count - 1; i >= 0; i--)
                DelPoint(rows[i]);

            // Run once after all deletions, because it rereads all project and source segments.
            AlterSegment();

        }
        /// <summary>
        /// Удалить текущую точку.
        /// </summary>
        /// <param name="row">Номер строки</param>
        void DelPoint(int row)
        {
            // Deletes the point of one row, choosing among four cases: the contour's closing row,
            // its first point, a point inside it, or a point in the open tail after the last
            // closed contour.
            geomPointItem mp = (geomPointItem)pgPoints.GetTag(row);
            geomPointItem mpPrev;
            geomPointItem mpNext;
            int firstrow, crow;

            // As in SaveAddPoint, firstrow receives the contour's index in listCont and crow its
            // first grid row.
            if (FindContour(row, out firstrow, out crow))
            {
                // Удаление внутреннего и последней точки контура
                int endrow = listCont[firstrow];

                // Deleting the closing row deletes only the segment from the last real point back
                // to the first one.
                if (row == endrow)
                {
                    // Удаление последней точки (две линии)
                    GetBegEndPointDel(row, out mpPrev, out mpNext);

                    // Here mpPrev is the last real point and mp is the first point, the tag of the
                    // closing row.
                    geomSegmentItem.Del(mpPrev, mp, true);

                    mpPrev.Alter(geomPointStatus.ExistPoint, true);

                    // The grid is not patched in this case; the whole page is reloaded from the
                    // database.
                    FillPointsDB();

                }
                else if (row == crow)
                {
                    // Наачала контура
                    if ((endrow - crow) == 1)
                    {
                        // Точка без линии - простая точка
                        if (mp.Del(null, null, geomPointStatus.Empty, geomPointStatus.Empty, false))
                        {
                            // A contour with one point occupies two rows, the point and its
                            // closing row, so the same row index is removed twice.
                            pgPoints.RemRow(row);
                            pgPoints.RemRow(row);
                            // After its entry is removed, index firstrow refers to the next
                            // contour, which moves up together with all later ones by the two
                            // removed rows.
                            listCont.RemoveAt(firstrow);
                            ShiftContour(firstrow, -2);
                        }
                    }
                    else
                    {
                        // Neighbours wrap here: the previous point is the contour's last real
                        // point and the next point is the second one.
                        GetBegEndPointDel(row, out mpPrev, out mpNext);
                        if (mp.Del(mpPrev, mpNext, (mpPrev != null) ? mpPrev.pntStatus : geomPointStatus.Empty, (mpNext != null) ? mpNext.pntStatus : geomPointStatus.Empty, false))
                        {
                            // After removal, the former second point sits at row, and the closing
                            // row, one row higher now, takes it as tag and text so it still
                            // repeats the first point.
                            pgPoints.RemRow(row);
                            ShiftContour(firstrow, -1);
                            mp = (geomPointItem)pgPoints.GetTag(row);
                            pgPoints.SetTag(listCont[firstrow], mp);
                            UpdateRow(listCont[firstrow], mp, true);
                        }
                    }
                    
                }
                else
                {
                    // Внутри контура
                    geomPointStatus mpc = geomPointStatus.Empty;
                    // Deleting the last real point gives its predecessor the IsEnd flag, so the
                    // contour still has a last point.
                    if (GetBegEndPointDel(row, out mpPrev, out mpNext))
                        mpc = mpPrev.pntStatus | geomPointStatus.IsEnd;
                    else if (mpPrev != null)
                        mpc = mpPrev.pntStatus;

                    // Rows are removed only when the point's Del call succeeds.
                    if (mp.Del(mpPrev, mpNext, mpc, (mpNext != null) ? mpNext.pntStatus : geomPointStatus.Empty, false))
                    {
                        pgPoints.RemRow(row);
                        ShiftContour(firstrow, -1);
                    }
                }
            }
            else
            {
                // Вне контура
                GetBegEndPointDel(row, out mpPrev, out mpNext);

                // In the open tail the neighbours are simply the rows above and below.
                if (mp.Del(mpPrev, mpNext,
                    (mpPrev != null) ? mpPrev.pntStatus : geomPointStatus.Empty,
                    (mpNext != null) ? mpNext.pntStatus : geomPointStatus.Empty,
                    false))
                {
                    pgPoints.RemRow(row);
                }
            }
        }

        /// <summary>
        /// For project objects, calls Alter with NewSegment on each source segment whose end
        /// numbers and exact coordinates match a project segment; file-based objects are left
        /// alone.
        /// </summary>
        void AlterSegment()
        {
            ALLObjectInfoItem oi = curObject;
            if (oi.File == null)
            {
                geomSegmentItem[] Prjsegs = geomSegmentItem.GetProjectSegments(oi.Project, true);
                geomSegmentItem[] Srcsegs = ALLFileInfoItem.GetSourceSegments(oi.Project.File.Id, true);

                foreach (geomSegmentItem pseg in Prjsegs)
                {
                    foreach (geomSegmentItem sseg in Srcsegs)
                    {
                        if ((sseg.BegNum == pseg.BegNum) &&
                            (sseg.BegX == pseg.BegX) &&
                            (sseg.BegY == pseg.BegY) &&
                            (sseg.EndNum == pseg.EndNum) &&
                            (sseg.EndX == pseg.EndX) &&
                            (sseg.EndY == pseg.EndY))
                        {
                            sseg.Alter(geomSegmentStatus.NewSegment, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the neighbours of a point being deleted. Inside a closed contour they wrap around
        /// its ends, and the result is true only when the deleted point is the last real point,
        /// whose next row is the closing row.
        /// </summary>
        bool GetBegEndPointDel(int row, out geomPointItem mpPrev, out geomPointItem mpNext)
        {
            bool begin = false;

            int firstrow, crow;
            int minrow, maxrow;

            if (FindContour(row, out firstrow, out crow))
            {
                // Example with first row 1 and closing row 4: deleting row 1 gives neighbours 3
                // and 2; row 2 gives 1 and 3; row 3 gives 2 and 4 with true, and row 4 gives 3 and
                // 1.
                if (row > crow)
                    minrow = row - 1;
                else
                    minrow = listCont[firstrow] - 1;
                // Row+1 can be the closing row, whose tag is the first point, so the last point's
                // next neighbour is the first point.
                if (row < (listCont[firstrow]))
                    maxrow = row + 1;
                else
                    maxrow = crow;
                // True when the next row is the closing row, i.e. row is the last real point.
                begin = (maxrow == listCont[firstrow]);

                mpPrev = (geomPointItem)pgPoints.GetTag(minrow);
                mpNext = (geomPointItem)pgPoints.GetTag(maxrow);
                if(mpPrev.Equals(mpNext))
                    mpNext = null;
            }
            else
            {
                // The previous neighbour must lie after the last closing row, so a point in the
                // open tail never links into a closed contour.
                int firstcrow = (listCont.Count > 0) ? listCont[listCont.Count - 1] : pgPoints.HeadRowsCount - 1;
                int rowprev = row - 1;
                if (rowprev > firstcrow)
                    mpPrev = (geomPointItem)pgPoints.GetTag(rowprev);
                else
                    mpPrev = null;
                int rownext = row + 1;
                if (rownext < pgPoints.RowsCount)
                    mpNext = (geomPointItem)pgPoints.GetTag(rownext);
                else
                    mpNext = null;
            }
            return begin;
        }
        #endregion

        #region Редактирование выделенных точек
        /// <summary>
        /// Редактирование выделенных точек.
        /// </summary>
        void EditPoints()
        {
            // Opens the shared dialog for the selected points. With one point every field is
            // editable; with several, only common attributes are changed and coordinates, number
            // and status stay as they are.
            ALLObjectInfoItem oi = curObject;

            int[] rows = pgPoints.SelectedRows;

            // The first selected row fills the dialog; this relies on at least one row being
            // selected.
            geomPointItem mp = (geomPointItem)pgPoints.GetTag(rows[0]);

            dlgEditPoints.Object = oi;
            dlgEditPoints.Point = mp;
            dlgEditPoints.ObjPoints = null;
            dlgEditPoints.MultiPoint = false;
            dlgEditPoints.Method = mp.pntMethod;
            dlgEditPoints.Kind = mp.pntKind;
            dlgEditPoints.IsDel = mp.pntIsDel;
            dlgEditPoints.Formula = mp.pntFormula;
            dlgEditPoints.Radius = mp.pntOrder;
            dlgEditPoints.RadiusVisible = (curContour.cnVidContour == geomContourVid.radius);
            dlgEditPoints.FillIsxPoint();
            dlgEditPoints.UtPointId =  mp.pntUtPointId;
            dlgEditPoints.Error = mp.pntError;
            dlgEditPoints.AutoInsert = false;

            dlgEditPoints.FillSmegZU(false);

            // With several rows the dialog is refilled from each further point in turn, so it
            // opens showing the values of the last selected point and with its SmegZU list
            // cleared.
            if (rows.Length > 1)
            {

                dlgEditPoints.MultiPoint = true;
                dlgEditPoints.Text = "Изменение выделенных точек";
                for (int i = 1; i < rows.Length; i++)
                {
                    mp = (geomPointItem)pgPoints.GetTag(rows[i]);

                    dlgEditPoints.Method = mp.pntMethod;
                    dlgEditPoints.Kind = mp.pntKind;
                    dlgEditPoints.IsDel = mp.pntIsDel;
                    dlgEditPoints.Formula = mp.pntFormula;
                    dlgEditPoints.UtPointId = mp.pntUtPointId;
                    dlgEditPoints.Error = mp.pntError;
                    dlgEditPoints.ClearSmegZU();
                }
                if (dlgEditPoints.ShowDialog() == DialogResult.OK)
                {
                    bool fDel = false;
                    // When the dialog holds SmegZU entries, the user chooses whether existing
                    // adjacent-parcel data of every point is removed.
                    if (dlgEditPoints.CountSmegZU() > 0)
                    {
                        fDel = (MessageBox.Show("Вы хотите удалить имеющуюся информацию о смежных участках?", "Выбор",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                    }
                    
                    // Changes are applied row by row; the first failing Alter ends the loop and
                    // leaves the remaining rows unchanged.
                    for (int i = 0; i < rows.Length; i++)
                    {
                        mp = (geomPointItem)pgPoints.GetTag(rows[i]);

                        // Each point keeps its own pntUtPointId, so only the attributes shown in
                        // the dialog are shared.
                        if (mp.Alter(dlgEditPoints.Method, string.Empty, dlgEditPoints.Kind, dlgEditPoints.IsDel, dlgEditPoints.Error, false,
                            dlgEditPoints.Formula, mp.pntUtPointId, false))
                        {
                            dlgEditPoints.UpdateSmegZUListAll((int)mp.Id, true, fDel);
                            // A closing row is redrawn as a closing row, and a contour's first
                            // point also refreshes its closing row.
                            UpdateRow(rows[i], mp, IsLastPoint(rows[i]));
                            int firstrow, row;
                            if (FindContour(rows[i], out firstrow, out row))
                            {
                                if (rows[i] == row)
                                    UpdateRow(listCont[firstrow], mp, true);
                            }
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
                // A closing row cannot be edited on its own; the first point of its contour is
                // edited instead.
                if (IsLastPoint(rows[0]))
                    return;

                dlgEditPoints.X = mp.pntX;
                dlgEditPoints.Y = mp.pntY;

                if (mp.pntError != 0.0)
                    dlgEditPoints.Error = mp.pntError;
                else
                    dlgEditPoints.Error = 0.0;

                dlgEditPoints.Num = mp.pntNum;
                dlgEditPoints.Text = "Изменение выделенной точки";
                dlgEditPoints.PointStatus = mp.pntStatus;
                if (dlgEditPoints.ShowDialog() == DialogResult.OK)
                {
                    // On success the dialog's SmegZU list is saved, the point's row is redrawn,
                    // and when the point starts a contour, its closing row is redrawn as well.
                    if (mp.Alter(dlgEditPoints.Num, dlgEditPoints.Radius, dlgEditPoints.X, dlgEditPoints.Y, double.MinValue, double.MinValue,
                        dlgEditPoints.Error, dlgEditPoints.PointStatus, dlgEditPoints.Method, string.Empty, dlgEditPoints.Kind, dlgEditPoints.IsDel.GetValueOrDefault(),
                        false/*Обновление в файле*/, dlgEditPoints.Formula, dlgEditPoints.UtPointId, false/*привязка к точкам траектории*/
                        ))
                    {

                        dlgEditPoints.UpdateSmegZUList((int)mp.Id, false);

                        int firstrow, row;
                        bool fLine = false;
                        // Here row is the contour's first grid row; when the edited point sits
                        // there, the closing row that repeats it is redrawn in bold.
                        if (FindContour(rows[0], out firstrow, out row))
                        {
                            if (rows[0] == row)
                                UpdateRow(listCont[firstrow], mp, true);
                            if (rows[0] == listCont[firstrow])
                            {
                                UpdateRow(row, mp, false);
                                fLine = true;
                            }
                        }

                        UpdateRow(rows[0], mp, fLine);
                        // For points without ExistPoint the point is saved once more with Empty,
                        // so the map draws the changed position.
                        if (!((mp.pntStatus & geomPointStatus.ExistPoint) == geomPointStatus.ExistPoint))
                        {
                            // Для несуществующих еще раз надо сохранить, чтоб перерисовать на карте
                            mp.Alter(geomPointStatus.Empty, true);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Поиск контура к точке в PropGrid.
        /// </summary>
        /// <param name="row">Строка точки</param>
        /// <param name="index">Индекс контура</param>
        /// <param name="firstrow">Первая строка контура</param>
        /// <returns>Находиться контур или нет</returns>
        bool FindContour(int row, out int index, out int firstrow)
        {
            // Negative rows, used for appending, and an empty listCont are never inside a closed
            // contour.
            if ((row < 0) || (listCont.Count == 0))
            {
                index = -1;
                firstrow = -1;
                return false;
            }

            // The first contour starts right after the header rows; every later one starts one row
            // after the previous closing row.
            int prevrow = pgPoints.HeadRowsCount;

            // Example with HeadRowsCount 1 and listCont [4, 7]: row 5 fails 5 <= 4, prevrow
            // becomes 5, then 5 <= 7 succeeds, giving index 1 and first row 5; row 8 matches
            // nothing and returns false.
            for (int i = 0; i < listCont.Count; i++)
            {
                if (row <= listCont[i])
                {
                    firstrow = prevrow;
                    index = i;
                    return true;
                }
                prevrow = listCont[i] + 1;
            }
            index = -1; 
            firstrow = -1;
            return false;
        }

        /// <summary>
        /// Adds dc to the closing rows of contour fromContour and all later ones; +1 after an
        /// insert, -1 or -2 after removals.
        /// </summary>
        void ShiftContour(int fromContour, int dc)
        {
            for (int i = fromContour; i < listCont.Count; i++)
                listCont[i] = listCont[i] + dc;
        }
        #endregion

        #region Порядковый номер
        /// <summary>
        /// Определение порядкового номера в PropGrid.
        /// </summary>
        /// <param name="row">Строка, где находится точка либо строка, куда будет вставляться точка</param>
        double GetOrder(int row)
        {
            // Works out a sort order for a point placed at row: halfway between the orders of the
            // points before and after, or one more than the previous point when nothing follows.
            // An empty grid starts at 1.
            if (pgPoints.DataRowsCount == 0)
                return 1.0;

            int index, firstrow;
            double order1;

            // Example: inserting between orders 2 and 3 gives 2.5; appending after order 2 gives
            // 3.
            int rowprev = row - 1;
            if (rowprev >= pgPoints.HeadRowsCount)
            {
                // В пределах контура
                if (FindContour(rowprev, out index, out firstrow))
                {
                    // A closing row repeats the first point, so when it sits just above the insert
                    // row, the last real point above it is used instead.
                    if (listCont[index] == rowprev)
                        rowprev--;
                }
                order1 = ((geomPointItem)pgPoints.GetTag(rowprev)).pntOrder;
            }
            else
            {
                order1 = 0.0;
            }

            double order2;
            int nextrow = row;
            if (nextrow < pgPoints.RowsCount)
            {
                if (FindContour(nextrow, out index, out firstrow))
                {
                    // A closing row just below the insert position is skipped, and the point after
                    // it, if any, gives the upper order.
                    if (listCont[index] == nextrow)
                        nextrow++;
                }
                if (nextrow < pgPoints.RowsCount)
                    order2 = ((geomPointItem)pgPoints.GetTag(nextrow)).pntOrder;
                else
                    return order1 + 1.0;
            }
            else
            {
                // With no row after the insert position, the new order is the previous one plus 1.
                return order1 + 1.0;
            }

            // Each insert between two points halves the gap between their orders, so repeated
            // inserts at the same place get closer orders.
            return (order1 + order2) * 0.5;
        }
        #endregion

        #region Прочее
        /// <summary>
        /// Является ли данная точка последней в контуре.
        /// </summary>
        /// <param name="row">Строка точки в PropGrid</param>
        bool IsLastPoint(int row)
        {
            // A row is a closing row exactly when listCont contains it.
            foreach (int i in listCont)
                if (row == i)
                    return true;
            return false;
        }
        #endregion
        #endregion
        #endregion

        #region Режим Редактировани
        //Установка режимов
        /// <summary>
        /// Установка режимов контрола при входе.
        /// </summary>
        void RefreshControlMode()
        { 
            // Points can be edited only when the object is editable and a contour is selected;
            // contours only need an editable object.
            ALLObjectInfoItem oi = curObject;
            bool canEdit = oi.CanEdit();

            // The point toolbar with import, export and operations follows the same rule as point
            // editing.
            pgPoints.EnableEditMode(canEdit && (curContour != null), false);
            panBot.Enabled = canEdit && (curContour != null);

            // The curObject check comes after curObject.CanEdit() has already been called.
            pgContours.EnableEditMode( canEdit && (curObject != null), false);
            panBtnContour.Enabled = canEdit && (curObject != null);
        }

        /// <summary>
        /// Считывание параметра числа
        /// </summary>
        /// <param name="_value">Параметр</param>
        /// <param name="_default">Значение по умалчанию</param>
        /// <returns></returns>
        bool GetParam(string _value, bool _default)
        {
            // Only the exact strings "1" and "0" are read; any other value, including null,
            // returns the given default, e.g. "yes" gives _default.
            if (_value == "1")
                return true;
            else if (_value == "0")
                return false;
            return _default;
        }
        #endregion

        #region Импорт/Экспорт из списка

        #region Импорт/экспорт регионов в список
        /// <summary>
        /// Rounds every coordinate of every contour to two decimals by formatting and parsing
        /// again, e.g. 10.456 becomes "10.46" and then 10.46; both steps use the current culture,
        /// so the text parses back.
        /// </summary>
        void RoundRegion(actObjRegion reg)
        {
            for (int i = 0; i < reg.CountContur; i++)
            {
                // Each contour's X and Y lists are rounded in place, so the caller's region is
                // changed.
                for (int j = 0; j < reg.objContur[i].X.Count; j++)
                    reg.objContur[i].X[j] = Convert.ToDouble(reg.objContur[i].X[j].ToString("0.00"));
                for (int j = 0; j < reg.objContur[i].Y.Count; j++)
                    reg.objContur[i].Y[j] = Convert.ToDouble(reg.objContur[i].Y[j].ToString("0.00"));
            }
        }

        /// <summary>
        /// Turns the first contour list of an imported region into points for tmpContour and
        /// appends them to pgPoints, reusing attributes of points found at the same coordinates,
        /// then stores the region's area on the contour and redraws the map.
        /// </summary>
        void RegionToList(actObjRegion reg, geomPointItem[] arrMPOld, bool only_this, geomContourItem tmpContour)
        {
            // Coordinates are rounded first, so lookups by coordinates compare values with two
            // decimals.
            RoundRegion(reg);

            int k = 0;

            List<geomPointItem> arrMP;
            // arrMPOld is used only for its count, which sets the first order value.
            if (arrMPOld != null)
                arrMP = new List<geomPointItem>(arrMPOld);
            else
                arrMP = new List<geomPointItem>();

            listPoint.Clear();
            listPointAux.Clear();
            listCont.Clear();

            // int.MinValue stays as the id when no object is set.
            long id_object = int.MinValue;

            geomSegmentItem[] segs = null;

            // Из БД

            if (curObject != null)
            {
                id_object = curObject.Id;
                // Segment list read from the object's stored segments.
                segs = geomSegmentItem.GetObjectSegments(id_object, false);
            }


            ALLObjectInfoItem oi = curObject;

            geomPointStatus mpc;
            geomSegmentStatus ssc;
            geomPointItem[] mps_file = null;
            geomPointItem[] mps_sum = null;
            geomSegmentItem[] segs_file = null;
            geomSegmentItem[] segs_sum = null;
            int num;

            // Из исходных данных
            if (oi.File != null)
            {
                // For file-based objects, points and segments come from the object's file source,
                // new points are marked ExistPoint and reused segments keep their status.
                mps_file = ALLFileInfoItem.GetSourcePoints(oi.File.Id, false, oi.zuVellenixlNumber);
                num = k + 1;
                segs_file = ALLFileInfoItem.GetSourceSegments(oi.File.Id, false);
                mpc = geomPointStatus.ExistPoint;
                ssc = geomSegmentStatus.Empty;
            }
            else
            {
                // Из проекта
                segs_sum = geomSegmentItem.GetProjectSegments(oi.Project, false);

                // For project objects the "cbOrder" setting decides the source: when it is not
                // "1", all source points of the project file are used and numbering starts at 1;
                // when it is, points are limited to the first previous number and numbering
                // continues from NextNum.
                if (!GetParam(SetupParams.GetValue("cbOrder", true), false))
                {
                    // Нет настройки

                    mps_file = ALLFileInfoItem.GetSourcePoints(oi.Project.File.Id, false);
                    num = k + 1;
                }
                else
                {
                    // Настройка учитывается
                    mps_file = ALLFileInfoItem.GetSourcePoints(oi.Project.File.Id, false, oi.zuPrevNumbers[0]);
                    // New segments of project objects get NewSegment added to their status through
                    // ssc.
                    num = geomPointItem.NextNum(mps_sum, 0);
                }

                segs_file = ALLFileInfoItem.GetSourceSegments(oi.Project.File.Id, false);

                mpc = geomPointStatus.Empty;
                ssc = geomSegmentStatus.NewSegment;
            }


            // Example: with 10 existing points the imported ones get orders 11, 12 and so on, one
            // per point across all contours.
            double order = (double)arrMP.Count + 1.0;
            
            for (int j = 0; j < reg.CountContur; j++)
            {
                actObjContur acont = reg.objContur[j];
                // A contour with fewer than two points is skipped.
                if (acont.CountPoint < 2)
                {
                    continue;
                }

                // Each contour is cut to lmTPPoint - 1 points of _ctrlObjectPoints.
                int cr = System.Math.Min(acont.CountPoint, _ctrlObjectPoints.lmTPPoint - 1);

                geomPointItem mp_prev = null;
                geomPointItem mp = null;
                for (int i = 0; i < cr; i++)
                {
                    geomPointStatus numclr = geomPointStatus.Empty;

                    string pnum = string.Empty;
                    if (acont.Num.Count > 0)
                        pnum = acont.Num[i];

                    // An imported point is matched by coordinates first in mps_sum, then in
                    // mps_file; a match is copied with its attributes but without IsEnd, and with
                    // the imported number when the import has one.
                    mp = geomPointItem.FindPoint(mps_sum, acont.X[i], acont.Y[i]);
                    // only_this, returned by the import, forces every point to be created as new.
                    if (only_this)
                        mp = null;

                    if (mp != null)
                    {
                        // Copies get no neighbours in their constructor; their segment to the
                        // previous point is created in the segment step below.
                        mp = new geomPointItem(tmpContour.Id, null, null, 0, 0,
                                                (pnum == string.Empty) ? mp.pntNum : pnum,
                                                order, mp.pntX, mp.pntY, mp.pntHDown, mp.pntHUp, mp.pntError, (mp.pntStatus & (~geomPointStatus.IsEnd)) | numclr,
                                                mp.pntMethod, mp.pntWay, mp.pntKind, mp.pntIsDel, false, mp.pntFormula, mp.pntUtPointId,
                                                false /*привязка к точкам траектории*/, true, false);
                    }
                    else
                    {
                        mp = geomPointItem.FindPoint(mps_file, acont.X[i], acont.Y[i]);
                        if (only_this)
                            mp = null;

                        if (mp != null)
                            mp = new geomPointItem(tmpContour.Id, null, null, 0, 0,
                                                (pnum == string.Empty) ? mp.pntNum : pnum,
                                                order, mp.pntX, mp.pntY, mp.pntHDown, mp.pntHUp, mp.pntError, (mp.pntStatus & (~geomPointStatus.IsEnd)) | numclr,
                                                mp.pntMethod, mp.pntWay, mp.pntKind, mp.pntIsDel, false,
                                                mp.pntFormula, mp.pntUtPointId,
                                                false /*привязка к точкам траектории*/, true, false);
                        else
                        {
                            #region New Point
                            // Новая точка
                            mp = new geomPointItem(tmpContour.Id, mp_prev, null,
                                (mp_prev != null) ? mp_prev.pntStatus : geomPointStatus.Empty,
                                geomPointStatus.Empty,
                                (pnum == string.Empty) ? (num++).ToString() : pnum,
                                order, acont.X[i], acont.Y[i],
                                double.MinValue, double.MinValue,
                                0.0, mpc | numclr,
                                string.Empty, string.Empty, string.Empty,
                                false, false, string.Empty, -1,
                                false /*привязка к точкам траектории*/, true, false);

                            // A new point receives the previous point in its constructor; clearing
                            // mp_prev here skips the explicit segment step below for it, and the
                            // loop end sets mp_prev to this point again.
                            mp_prev = null;

                            #endregion
                        }
                    }

                    // A point that comes back with Id long.MinValue ends the current contour;
                    // later contours still run.
                    if (mp.Id == long.MinValue)
                        break;

                    if (mp_prev != null)
                    {
                        // A segment between the same coordinates is reused from segs_sum as it is,
                        // from segs_file with ssc added, or else created with no agreement info.
                        geomSegmentItem seg = geomSegmentItem.FindSegmentByCoords(segs_sum, mp, mp_prev);
                        if (seg != null)
                            seg = new geomSegmentItem(mp_prev, mp, seg.segAgree, seg.segStatus, seg.segError,
                                        seg.segDescr, seg.segNear, seg.segNote,
                                        seg.segIsDel, false);
                        else
                        {
                            seg = geomSegmentItem.FindSegmentByCoords(segs_file, mp, mp_prev);
                            if (seg != null)
                                seg = new geomSegmentItem(mp_prev, mp,
                                    seg.segAgree,
                                    seg.segStatus | ssc,
                                    seg.segError,
                                    seg.segDescr, seg.segNear, seg.segNote,
                                    seg.segIsDel, false);
                            else
                            {
                                // The error is the sum of both point errors only when both are
                                // non-zero, e.g. 0.1 and 0.2 give 0.3, while 0.1 and 0 give 0.
                                double err = 0.0;
                                if ((mp_prev.pntError != 0.0) & (mp.pntError != 0.0))
                                {
                                    err = mp_prev.pntError + mp.pntError;
                                }

                                seg = new geomSegmentItem(mp_prev, mp, geomSegmentAgreeInfo.zuNone,
                                    geomSegmentStatus.Empty, err, string.Empty, string.Empty, string.Empty, false, false);
                            }
                        }
                    }

                    // The next point of the contour is linked to this one.
                    mp_prev = mp;

                    AddRow(-1, mp, false);

                    // Order keeps growing across contours, so points of later contours follow
                    // those of earlier ones.
                    order++;
                }
            }

            #region площадь
            // A zero or double.MinValue area is replaced by the computed area of the region,
            // rounded to two decimals away from zero, e.g. 12.345 becomes 12.35.
            if (reg.Square == 0.0 || reg.Square == double.MinValue)
                reg.Square = Math.Round(ALLObjectInfoItem.CalcSquareRegion(reg), 2, MidpointRounding.AwayFromZero);

            // Only the area changes; the other contour fields are passed back as they are and the
            // inaccuracy is set to 0.
            tmpContour.Alter(
                tmpContour.cnIsNew, tmpContour.cnObjectId, tmpContour.cnNumberRecord,
                reg.Square,
                0.0, tmpContour.cnTypeObject, tmpContour.cnTypeContour, tmpContour.cnVidContour, tmpContour.cnNumZone, tmpContour.cnSystemCoordinat, tmpContour.cnFormula);
            // The selected contour row gets the updated contour as tag and text.
            pgContours.SetTag(pgContours.SelectedRows[0], tmpContour);
            pgContours.UpdateRow(pgContours.SelectedRows[0], GetContourRowValue(tmpContour));
            #endregion

            // Redraws the map at the current scale so the imported points appear.
            mapDrawCurrentParcel(false, 0, ViewMap);
        }

        /// <summary>
        /// Занесение в список точек, с их типом: межевой знак или начало контура
        /// </summary>
        /// <param name="reg">Объект</param>
        /// <param name="arrMPOld">Массив межевых знаков</param>
        /// <param name="only_this">Только совпадение текущего кадастр.</param>
        void RegionToListImport(actObjRegion reg, geomPointItem[] arrMPOld, bool only_this, geomContourItem tmpContour)
        {
            // Same conversion as RegionToList but used when all contours are replaced: no grid
            // rows are added, order starts at 1 for each call, and the contour grid is not
            // touched, since the caller reloads the page afterwards.
            RoundRegion(reg);

            int k = 0;

            long id_object = int.MinValue;

            geomSegmentItem[] segs = null;

            // Из БД

            if (curObject != null)
            {
                id_object = curObject.Id;
                segs = geomSegmentItem.GetObjectSegments(id_object, false);
            }


            ALLObjectInfoItem oi = curObject;

            geomPointStatus mpc;
            geomSegmentStatus ssc;
            geomPointItem[] mps_file = null;
            geomPointItem[] mps_sum = null;
            geomSegmentItem[] segs_file = null;
            geomSegmentItem[] segs_sum = null;
            int num;

            // Из исходных данных
            if (oi.File != null)
            {
                mps_file = ALLFileInfoItem.GetSourcePoints(oi.File.Id, false, oi.zuVellenixlNumber);

                num = k + 1;
                segs_file = ALLFileInfoItem.GetSourceSegments(oi.File.Id, false);
                mpc = geomPointStatus.ExistPoint;
                ssc = geomSegmentStatus.Empty;
            }
            else
            {
                // Из проекта
                segs_sum = geomSegmentItem.GetProjectSegments(oi.Project, false);

                if (!GetParam(SetupParams.GetValue("cbOrder", true), false))
                {
                    // Нет настройки

                    mps_file = ALLFileInfoItem.GetSourcePoints(oi.Project.File.Id, false);
                    num = k + 1;
                }
                else
                {
                    // Настройка учитывается
                    mps_file = ALLFileInfoItem.GetSourcePoints(oi.Project.File.Id, false, oi.zuPrevNumbers[0]);
                    num = geomPointItem.NextNum(mps_sum, 0);
                }

                segs_file = ALLFileInfoItem.GetSourceSegments(oi.Project.File.Id, false);

                mpc = geomPointStatus.Empty;
                ssc = geomSegmentStatus.NewSegment;
            }


            // Unlike RegionToList, order does not depend on the existing points.
            double order = 1.0;

            for (int j = 0; j < reg.CountContur; j++)
            {
                #region Полигон
                actObjContur acont =  reg.objContur[j];
                if (acont.CountPoint < 2)
                {
                    continue;
                }

                {
                    // The same per-contour limit of lmTPPoint - 1 points applies.
                    int cr = System.Math.Min(acont.CountPoint, _ctrlObjectPoints.lmTPPoint - 1);

                    geomPointItem mp_prev = null;
                    geomPointItem mp = null;
                    for (int i = 0; i < cr; i++)
                    {
                        geomPointStatus numclr = geomPointStatus.Empty;

                        string pnum = string.Empty;
                        if (acont.Num.Count > 0)
                            pnum = acont.Num[i];

                        mp = geomPointItem.FindPoint(mps_sum, acont.X[i], acont.Y[i]);
                        if (only_this)
                            mp = null;

                        if (mp != null)
                        {
                            mp = new geomPointItem(tmpContour.Id, null, null, 0, 0,
                                                        (pnum == string.Empty) ? mp.pntNum : pnum,
                                                        order, mp.pntX, mp.pntY, mp.pntHDown, mp.pntHUp, mp.pntError, (mp.pntStatus & (~geomPointStatus.IsEnd)) | numclr,
                                                        mp.pntMethod, mp.pntWay, mp.pntKind, mp.pntIsDel, false, mp.pntFormula, mp.pntUtPointId,
                                                        false /*привязка к точкам траектории*/, true, false);
                        }
                        else
                        {
                            mp = geomPointItem.FindPoint(mps_file, acont.X[i], acont.Y[i]);
                            if (only_this)
                                mp = null;

                            if (mp != null)
                                mp = new geomPointItem(tmpContour.Id, null, null, 0, 0,
                                                    (pnum == string.Empty) ? mp.pntNum : pnum,
                                                    order, mp.pntX, mp.pntY, mp.pntHDown, mp.pntHUp, mp.pntError, (mp.pntStatus & (~geomPointStatus.IsEnd)) | numclr,
                                                    mp.pntMethod, mp.pntWay, mp.pntKind, mp.pntIsDel, false,
                                                    mp.pntFormula, mp.pntUtPointId,
                                                    false /*привязка к точкам траектории*/, true, false);
                            else
                            {
                                #region New Point
                                // Новая точка
                                mp = new geomPointItem(tmpContour.Id, mp_prev, null,
                                    (mp_prev != null) ? mp_prev.pntStatus : geomPointStatus.Empty,
                                    geomPointStatus.Empty,
                                    (pnum == string.Empty) ? (num++).ToString() : pnum,
                                    order, acont.X[i], acont.Y[i],
                                    double.MinValue, double.MinValue,
                                    0.0, mpc | numclr,
                                    string.Empty, string.Empty, string.Empty,
                                    false, false, string.Empty, -1,
                                    false /*привязка к точкам траектории*/, true, false);

                                mp_prev = null;

                                #endregion
                            }
                        }
                        // A point that comes back with Id long.MinValue ends the current contour
                        // only.
                        if (mp.Id == long.MinValue)
                            break;

                        if (mp_prev != null)
                        {
                            geomSegmentItem seg = geomSegmentItem.FindSegmentByCoords(segs_sum, mp, mp_prev);
                            if (seg != null)
                                seg = new geomSegmentItem(mp_prev, mp, seg.segAgree, seg.segStatus, seg.segError,
                                            seg.segDescr, seg.segNear, seg.segNote,
                                            seg.segIsDel, false);
                            else
                            {
                                seg = geomSegmentItem.FindSegmentByCoords(segs_file, mp, mp_prev);
                                if (seg != null)
                                    seg = new geomSegmentItem(mp_prev, mp,
                                        seg.segAgree,
                                        seg.segStatus | ssc,
                                        seg.segError,
                                        seg.segDescr, seg.segNear, seg.segNote,
                                        seg.segIsDel, false);
                                else
                                {
                                    double err = 0.0;
                                    if ((mp_prev.pntError != 0.0) & (mp.pntError != 0.0))
                                    {
                                        err = mp_prev.pntError + mp.pntError;
                                    }

                                    seg = new geomSegmentItem(mp_prev, mp, geomSegmentAgreeInfo.zuNone,
                                        geomSegmentStatus.Empty, err, string.Empty, string.Empty, string.Empty, false, false);
                                }
                            }
                        }

                        mp_prev = mp;

                        order++;
                    }
                }
                #endregion
            }

            #region площадь
            // The area is filled in the same way as in RegionToList and saved with the contour.
            if (reg.Square == 0.0 || reg.Square == double.MinValue)
                reg.Square = Math.Round(ALLObjectInfoItem.CalcSquareRegion(reg), 2, MidpointRounding.AwayFromZero);

            tmpContour.Alter(
                tmpContour.cnIsNew, tmpContour.cnObjectId, tmpContour.cnNumberRecord,
                reg.Square,
                0.0, tmpContour.cnTypeObject, tmpContour.cnTypeContour, tmpContour.cnVidContour,tmpContour.cnNumZone, tmpContour.cnSystemCoordinat, tmpContour.cnFormula);
            #endregion
        }

        #endregion

        #region Отображение карты
        /// <summary>
        /// Отображение всех контуров объекта.
        /// </summary>
        /// <param name="contours">Список контуров</param>
        /// <param name="KN">Кадастровый номер объекта</param>
        void mapSetBackgroundPointParcelBack(geomContourItem[] contours, string KN, long id, Color color)
        {
            // Draws every given contour in one color as a background layer and labels each one
            // with its full number at its centre; the id is passed negated to the label.
            double xMax = double.MinValue;
            double yMax = double.MinValue;
            double xMin = double.MaxValue;
            double yMin = double.MaxValue;
            double countTmp = 0.0;

            foreach (geomContourItem con in contours)
            {
                bool IsPoint = false;
                
                // Segments are read per contour, with the contour's kind passed along.
                geomSegmentItem[] segs = geomSegmentItem.GetContourSegments(con.Id, con.cnVidContour);

                foreach (geomSegmentItem seg in segs)
                {
                    ctrlMapSmall.AddSegmentBack(seg.BegX, seg.BegY, seg.EndX, seg.EndY, "", color, color);
                    xMin = System.Math.Min(xMin, System.Math.Min(seg.BegX, seg.EndX));
                    yMin = System.Math.Min(yMin, System.Math.Min(seg.BegY, seg.EndY));
                    xMax = System.Math.Max(xMax, System.Math.Max(seg.BegX, seg.EndX));
                    yMax = System.Math.Max(yMax, System.Math.Max(seg.BegY, seg.EndY));
                    countTmp++;
                    IsPoint = true;
                }
                
                // Окружность
                if (con.cnVidContour == geomContourVid.radius)
                {
                    // A radius contour also gets its centre point drawn, even when it has no
                    // segments.
                    ctrlMapSmall.AddPointBack((int)con.RadiusPointId, con.CenterX, con.CenterY, con.RadiusPointNum,
                        color, color, 
                        int.MinValue, int.MinValue, double.MinValue, double.MinValue, 1, false, 0);

                    IsPoint = true;
                }

                // Only contours that drew at least one segment or centre point get a label.
                if (IsPoint)
                {
                    // Кадастровый номер
                    ctrlMapSmall.AddLabelBackNoId(-id,
                        con.CenterX,
                        con.CenterY,
                        con.ViewFullNumber(KN), color, int.MinValue, int.MinValue,
                        double.MinValue, double.MinValue, 3, false, 7.0f, 0);
                }
            }
        }

        /// <summary>
        /// Both entry points draw the same background.
        /// </summary>
        void mapDrawBackgroundAllParcel(bool viewmap)
        {
            mapDrawBackgroundCurrentObject(viewmap);
        }

        void mapDrawBackgroundCurrentParcel(bool viewmap)
        {
            mapDrawBackgroundCurrentObject(viewmap);
        }
        
        /// <summary>
        /// When viewmap is true, draws the object's OldZU contours and the PartZU contours of each
        /// of its parts as background in colorObject.
        /// </summary>
        void mapDrawBackgroundCurrentObject(bool viewmap)
        {
            if (viewmap)
            {
                // Old contours are labelled with the object's number, parts with their own record
                // numbers.
                mapSetBackgroundPointParcelBack(geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.OldZU, curObject.zuVellenixlNumber), curObject.zuVellenixlNumber, curObject.Id, colorObject);

                // GetPartList is read from the database each time the map is redrawn.
                foreach (ALLObjPartInfoItem part in curObject.GetPartList())
                {
                    mapSetBackgroundPointParcelBack(geomContourItem.GetContourList(part.Id, geomContourTypeObject.PartZU, part.partNumberRecord), part.partNumberRecord, part.Id, colorObject);
                }

                GC.Collect();
            }
        }
        
        /// <summary>
        /// Forwards with the two extra flags set to true.
        /// </summary>
        void mapDrawCurrentParcel(bool prscale, int scale, bool viewmap)
        {
            mapDrawCurrentParcel(prscale, scale, true, true, viewmap);
        }

        /// <summary>
        /// Rebuilds the whole map: starts a new map, loads the parent file's _Other.xml layer,
        /// draws the background and then the current contour's points, and finishes the projection.
        /// </summary>
        void mapDrawCurrentParcel(bool prscale, int scale, bool LoadLSetup, bool save, bool viewmap)
        {
            if (viewmap)
            {
                // The layer file sits in the parent file's document folder and is named after the
                // parent's Id, e.g. 12_Other.xml.
                string wtoolfile = curObject.FileParent.GetDocDir(true) + "\\" + curObject.FileParent.Id.ToString() + "_Other.xml";
                ctrlMapSmall.InitMapBegin();
                ctrlMapSmall.LoadOtherXML(wtoolfile);
                // With prViewBack false the current-object background is drawn, otherwise the full
                // background.
                if (prViewBack)
                    mapDrawBackgroundAllParcel(ViewMap);
                else
                    mapDrawBackgroundCurrentParcel(ViewMap);

                geomSegmentItem[] segs = null;
                string KN = string.Empty;
                Color pcolor = Color.Red;
                Color lcolor = Color.Blue;
                long id_object = int.MinValue;

                if (curObject != null)
                {
                    // Without a selected contour only the background is drawn.
                    if (curContour != null)
                        segs = geomSegmentItem.GetContourSegments(curContour.Id, curContour.cnVidContour);

                    KN = curObject.zuVellenixlNumber;
                    id_object = curObject.Id;
                    pcolor = Color.Black;
                }

                double mapX = 0;
                double mapY = 0;
                double k = 0;
                if (segs != null)
                {
                    foreach (geomSegmentItem seg in segs)
                    {
                        // For line and area contours both ends of every segment are added, with
                        // map keys built from the point id and "pnt".
                        if (curContour.cnVidContour != geomContourVid.radius)
                        {
                            ctrlMapSmall.AddPoint((int)seg.segBegPointId, seg.segBegPointId + "pnt",
                                seg.BegX, seg.BegY,
                                seg.BegNum, pcolor, lcolor, int.MinValue, int.MinValue, double.MinValue, double.MinValue, 1, false, 0);
                            ctrlMapSmall.AddPoint((int)seg.segEndPointId, seg.segEndPointId + "pnt",
                                seg.EndX, seg.EndY,
                                seg.EndNum, pcolor, lcolor, int.MinValue, int.MinValue, double.MinValue, double.MinValue, 1, false, 0);
                        }
                        mapX += seg.BegX + seg.EndX;
                        mapY += seg.BegY + seg.EndY;
                        k = k + 2.0;
                    }

                    // Окружность
                    if (curContour.cnVidContour == geomContourVid.radius)
                    {
                        // For a radius contour only its centre point is drawn in the foreground.
                        ctrlMapSmall.AddPoint((int)curContour.RadiusPointId, curContour.RadiusPointId + "pnt", curContour.CenterX, curContour.CenterY,
                            curContour.RadiusPointNum, pcolor, lcolor, int.MinValue, int.MinValue, double.MinValue, double.MinValue, 1, false, 0);
                    }
                }

                // InitMapEndProjection closes the drawing begun by InitMapBegin; both run in
                // either branch.
                ctrlMapSmall.InitMapEndProjection();

                ctrlMapSmall.Refresh();

                segs = null;

                GC.Collect();
            }
            else
            {
                // With the map view off, only the _Other.xml layer is loaded.
                string wtoolfile = curObject.FileParent.GetDocDir(true) + "\\" + curObject.FileParent.Id.ToString() + "_Other.xml";
                
                ctrlMapSmall.InitMapBegin();
                ctrlMapSmall.LoadOtherXML(wtoolfile);
                ctrlMapSmall.InitMapEndProjection();
                ctrlMapSmall.Refresh();
            }
        }

        /// <summary>
        /// Установка настройки отображения фоновых объектов.
        /// </summary>
        /// <param name="ViewBack">Показать объекты</param>
        /// <param name="ViewLabel">Подписывать обьекты</param>
        void map_PropEvent(bool ViewBack, bool ViewLabel)
        {
            // The property setter passes the value to the map, then the map is redrawn at its
            // current scale.
            prViewBack = ViewBack;

            mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
        }
        #endregion
        #region Импорт экспорт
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

        #region Импорт из CSV
        // Импорт из CSV
        void ImportCSV()
        {
            // Replaces the current contour's points with the first region read from a CSV or TXT
            // file; if nothing is read, the contour is left untouched.
            geomPointItem[] mps_sum = null;
            if (curObject != null)
                mps_sum = geomPointItem.GetObjectPoints(curObject.Id, true);

            bool only_this = false;
            // only_this comes back from the import dialog and makes RegionToList create every
            // point as new.
            actListRegion reg = RegConvert.ImportPointFromCSV(true, true, out only_this);

            if (reg.CountRegion > 0)
            {
                // Old points are deleted from the database and the grid is cleared before the new
                // ones are built.
                curContour.DelPoints();
                pgPoints.ClearProp();
                RegionToList(reg.objRegion[0], mps_sum, only_this, curContour);
            }
        }

        // Импорт из MIF
        void ImportMIF()
        {
            // Same as ImportCSV, reading the first region of a MIF file.
            geomPointItem[] mps_sum = null;
            if (curObject != null)
                mps_sum = geomPointItem.GetObjectPoints(curObject.Id, true);

            bool only_this = false;
            actListRegion reg = RegConvert.ImportPointFromMIF(true, out only_this);
            if (reg.CountRegion > 0)
            {
                curContour.DelPoints();
                pgPoints.ClearProp();
                RegionToList(reg.objRegion[0], mps_sum, only_this, curContour);
            }
        }
        /// <summary>
        /// Импорт контурных точек из формата SHP
        /// </summary>
        void ImportSHP()
        {
            // Same as ImportCSV, reading the first region of a SHP file.
            geomPointItem[] mps_sum = null;
            if (curObject != null)
                mps_sum = geomPointItem.GetObjectPoints(curObject.Id, true);

            bool only_this = false;
            actListRegion reg = RegConvert.ImportPointFromSHP(true, out only_this);
            if (reg.CountRegion > 0)
            {
                curContour.DelPoints();
                pgPoints.ClearProp();
                RegionToList(reg.objRegion[0], mps_sum, only_this, curContour);
            }
        }
        /// <summary>
        /// Replaces all NewZU contours of the object with one contour per region of a MIF file,
        /// then reloads the page.
        /// </summary>
        void ImportMIFAll()
        {
            geomPointItem[] mps_sum = null;

            bool only_this = false;
            actListRegion reg = RegConvert.ImportPointFromMIF(true, out only_this);
            if (reg.CountRegion > 0)
            {
                // удаляем предыдущие контура
                geomContourItem[] cis = null;
                // Existing contours are deleted only after the file has produced at least one
                // region.
                if (curObject != null)
                    cis = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.NewZU, curObject.zuVellenixlNumber);

                foreach (geomContourItem con in cis)
                {
                    con.Del();
                }

                for (int i = 0; i < reg.CountRegion; i++)
                {
                    // Contours are numbered 1, 2, 3 in file order; a single region gets "-", as a
                    // lone contour does after deletions in the contour grid.
                    string numcon = (i + 1).ToString();
                    if (reg.CountRegion == 1)
                        numcon = "-";

                    // MIF regions become contours of kind line.
                    geomContourItem tmpContour = new geomContourItem(true, curObject.Id,
                        numcon, 0.0, 0.0,
                        geomContourTypeObject.NewZU, geomContourType.out1, geomContourVid.line,
                        string.Empty, string.Empty, string.Empty);

                    // No existing points are passed, so matching relies only on the points
                    // RegionToListImport reads itself.
                    RegionToListImport(reg.objRegion[i], mps_sum, only_this, tmpContour);
                }
                // Reloading rebuilds both grids and selects the first new contour.
                FillPointsDB();
            }
        }
        /// <summary>
        /// Same as ImportMIFAll, reading a SHP file.
        /// </summary>
        void ImportSHPAll()
        {
            geomPointItem[] mps_sum = null;

            bool only_this = false;
            actListRegion reg = RegConvert.ImportPointFromSHP(true, out only_this);
            if (reg.CountRegion > 0)
            {
                // удаляем предыдущие контура
                geomContourItem[] cis = null;
                if (curObject != null)
                    cis = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.NewZU, curObject.zuVellenixlNumber);

                foreach (geomContourItem con in cis)
                {
                    con.Del();
                }

                for (int i = 0; i < reg.CountRegion; i++)
                {
                    string numcon = (i + 1).ToString();
                    if (reg.CountRegion == 1)
                        numcon = "-";

                    // SHP regions become contours of kind area.
                    geomContourItem tmpContour = new geomContourItem(true, curObject.Id,
                        numcon, 0.0, 0.0,
                        geomContourTypeObject.NewZU, geomContourType.out1, geomContourVid.area,
                        string.Empty, string.Empty, string.Empty);

                    RegionToListImport(reg.objRegion[i], mps_sum, only_this, tmpContour);
                }
                FillPointsDB();
            }
        }
        #endregion
          
        #region Экспорт в CSV и MIF 
        // Экспорт в CSV
        void ExportCSV()
        {
            // Rebuilds contours from the point grid into one region and hands it to the CSV
            // export.
            actListRegion reg = new actListRegion();
            bool begin = true;

            reg.objRegion.Add(new actObjRegion(string.Empty, -1));

            // Контуры
            int con_count = 0;
            // Example rows A, B, C(IsEnd), closing A, D, E(IsEnd), closing D give contours [A, B,
            // C] and [D, E]: a row below an IsEnd point is a closing row and is skipped, and
            // begin, set when an IsEnd point is added, opens a new contour at the next added
            // point.
            for (int idx = 1; idx < pgPoints.RowsCount; idx++)
            {
                
                // The first data row is always taken as row 1 and starts the first contour.
                if (idx == 1)   //если первая точка
                {
                    if (begin)
                    {
                        con_count++;
                        reg.objRegion[0].objContur.Add(new actObjContur());
                        begin = false;
                    }
                    else
                    {
                        begin = ((((geomPointItem)pgPoints.GetTag(idx)).pntStatus & geomPointStatus.IsEnd) == geomPointStatus.IsEnd);
                    }

                    geomPointItem mp = (geomPointItem)pgPoints.GetTag(idx);
                    reg.objRegion[0].objContur[con_count - 1].X.Add(mp.pntX);
                    reg.objRegion[0].objContur[con_count - 1].Y.Add(mp.pntY);
                    reg.objRegion[0].objContur[con_count - 1].Angle.Add(0.0);
                    reg.objRegion[0].objContur[con_count - 1].Distance.Add(0.0);
                    continue;
                }
                    // A row whose previous point carries IsEnd is a closing row and is not
                    // exported.
                    if (!((((geomPointItem)pgPoints.GetTag(idx - 1)).pntStatus & geomPointStatus.IsEnd) == geomPointStatus.IsEnd))
                    {
                        if (begin)
                        {
                            con_count++;
                            reg.objRegion[0].objContur.Add(new actObjContur());
                         
                            begin = false;
                        }
                        else
                        {
                            // begin becomes true once this row's point carries IsEnd, so the next
                            // exported point starts a new contour.
                            begin = ((((geomPointItem)pgPoints.GetTag(idx)).pntStatus & geomPointStatus.IsEnd) == geomPointStatus.IsEnd);
                        }
                       
                        geomPointItem mp = (geomPointItem)pgPoints.GetTag(idx);
                        reg.objRegion[0].objContur[con_count - 1].X.Add(mp.pntX);
                        reg.objRegion[0].objContur[con_count - 1].Y.Add(mp.pntY);
                        reg.objRegion[0].objContur[con_count - 1].Angle.Add(0.0);
                        reg.objRegion[0].objContur[con_count - 1].Distance.Add(0.0);
                    }
            }
            if (reg.CountRegion > 0)
                RegConvert.ExportPointToCSV(reg);
        }
        // Экспорт в MIF
        void ExportMIF()
        {
            // Same walk over the grid as ExportCSV, ending in the MIF export.
            actListRegion reg = new actListRegion();
            bool begin = true;

            reg.objRegion.Add(new actObjRegion(string.Empty, -1));
            
            // Контуры
            int con_count = 0;
            for (int idx = 1; idx < pgPoints.RowsCount; idx++)
            {
                if (idx == 1)
                {
                    if (begin)
                    {
                        con_count++;
                        reg.objRegion[0].objContur.Add(new actObjContur());
                        begin = false;
                    }
                    else
                    {
                        begin = ((((geomPointItem)pgPoints.GetTag(idx)).pntStatus & geomPointStatus.IsEnd) == geomPointStatus.IsEnd);
                    }

                    geomPointItem mp = (geomPointItem)pgPoints.GetTag(idx);
                    reg.objRegion[0].objContur[con_count - 1].X.Add(mp.pntX);
                    reg.objRegion[0].objContur[con_count - 1].Y.Add(mp.pntY);
                    reg.objRegion[0].objContur[con_count - 1].Angle.Add(0.0);
                    reg.objRegion[0].objContur[con_count - 1].Distance.Add(0.0);

                    continue;

                }
                    if (!((((geomPointItem)pgPoints.GetTag(idx - 1)).pntStatus & geomPointStatus.IsEnd) == geomPointStatus.IsEnd))
                    {
                        if (begin)
                    {
                        con_count++;
                        reg.objRegion[0].objContur.Add(new actObjContur());
                        begin = false;
                    }
                    else
                    {
                        begin = ((((geomPointItem)pgPoints.GetTag(idx)).pntStatus & geomPointStatus.IsEnd) == geomPointStatus.IsEnd);
                    }

                    geomPointItem mp = (geomPointItem)pgPoints.GetTag(idx);
                    reg.objRegion[0].objContur[con_count - 1].X.Add(mp.pntX);
                    reg.objRegion[0].objContur[con_count - 1].Y.Add(mp.pntY);
                    reg.objRegion[0].objContur[con_count - 1].Angle.Add(0.0);
                    reg.objRegion[0].objContur[con_count - 1].Distance.Add(0.0);
                    }
            }

            if (reg.CountRegion > 0)
                RegConvert.ExportPointToMIF(reg);
        }

        #endregion
        #endregion

        #region Действия и операции
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            // The confirmation defaults to No, so pressing Enter keeps the data.
            if (MessageBox.Show("Все данные будут удалены. Продолжить?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (curContour != null)
                {
                    // Only the current contour's points are deleted; the contour itself stays.
                    curContour.DelPoints();//просто удалить все точки, а не ставить приведенным
                }
                FillPointsDB();
            }
        }

        private void btnSelectAllPoint_Click(object sender, EventArgs e)
        {
            // Calls SelectRow for every row after row 0.
            int rowcount = pgPoints.RowsCount;
            for (int p = 1; p < rowcount; p++)
            {
                pgPoints.SelectRow(p);
            }
        }

        #region Контуры
        void pgContours_PropEvent(object sender, ZUDPropControlEventsArg e)
        {

            // e.Tag is the geomContourItem stored with the row, or null.
            geomContourItem oii = (geomContourItem)e.Tag;

            switch (e.Action)
            {
                case ZUDPropActions.HotRow:
                    break;

                #region добавить контур

                // The new contour's number is the row count before it is added; with a header row
                // and one contour the count is 2, so the new contour becomes "2".
                case ZUDPropActions.AddRow:
                    // Добавить контур
                    // создаем новый контур со следующим порядковым номером и нулевой площадью
                     geomContourItem cn_new = new geomContourItem(true, curObject.Id, pgContours.RowsCount.ToString(), 0.0, 0.0, geomContourTypeObject.NewZU, geomContourType.out1, geomContourVid.area, "", "", "");

                    // добавляем в контроллер
                    pgContours.AddRow(-1, GetContourRowValue(cn_new), cn_new);

                    // Three rows mean a header and two contours, so the first contour, shown as
                    // "-" while it was alone, is renamed "1".
                    if (pgContours.RowsCount == 3)
                    {
                        // Изменился с единственного контура на обычный, а не контур на контур
                        // Меняет единственный контур (убирает пустоту)
                        geomContourItem cn = (geomContourItem)pgContours.GetTag(1);

                        cn.Alter(cn.cnIsNew, cn.cnObjectId, "1", cn.cnArea, cn.cnInaccuracy, cn.cnTypeObject, cn.cnTypeContour, cn.cnVidContour, cn.cnNumZone, cn.cnSystemCoordinat, cn.cnFormula);
                        pgContours.UpdateRow(1, GetContourRowValue(cn));
                        pgContours.SetTag(1, cn);
                    }
                    break;

                #endregion
                #region EditRow контуров
                // The edit dialog receives the contour and the object, and its lists are filled by
                // the parent file's type.
                case ZUDPropActions.EditRow:
                    // Редактировать контур
                    _frmEditContur DEStandart = new _frmEditContur();
                    DEStandart.curContour = oii;
                    DEStandart.curObject = curObject;
                    // On OK the row shows the dialog's contour and keeps it as tag.
                    DEStandart.FillBD(curObject.FileParent.flType);

                    if (DEStandart.ShowDialog() == DialogResult.OK)
                    {
                        pgContours.UpdateRow(e.Row, GetContourRowValue(DEStandart.curContour));
                        pgContours.SetTag(e.Row, DEStandart.curContour);
                    }

                    break;

                #endregion

                #region ? 
                case ZUDPropActions.CheckRow:
                    break;
                #endregion
                #region delete row
                case ZUDPropActions.RemRow:
                    // Deleting requires more than one grid row, i.e. at least one contour besides
                    // the header.
                    if (pgContours.RowsCount > 1)
                    {
                            if (MessageBox.Show("Вы действительно хотите удалить контур " + oii.cnNumberRecord + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // The contour is deleted from the database before its row is
                                // removed.
                                oii.Del();
                                pgContours.RemRow(e.Row);

                                // When a single contour remains it is renamed "-", undoing the
                                // numbering applied when a second contour was added.
                                if (pgContours.RowsCount == 2)
                                {
                                    geomContourItem cn = (geomContourItem)pgContours.GetTag(1);
                                    cn.Alter(cn.cnIsNew, cn.cnObjectId, "-", cn.cnArea, cn.cnInaccuracy, cn.cnTypeObject, cn.cnTypeContour, cn.cnVidContour, cn.cnNumZone, cn.cnSystemCoordinat, cn.cnFormula);
                                    pgContours.UpdateRow(1, GetContourRowValue(cn));
                                    pgContours.SetTag(1, cn);
                                }

                                // A SelectChanged event is raised by hand so the point grid
                                // follows the new selection.
                                pgContours.DoPropEvent(ZUDPropActions.SelectChanged);
                            }
                        
                    }
                    break;
                #endregion
                #region selected row в PropGrid
                case ZUDPropActions.SelectChanged:
                    // sf is true when the selected contour has the same Id as the current one;
                    // then the point grid is not rebuilt.
                    bool sf = false;
                    if (curContour != null & oii != null)
                    {
                        if (curContour.Id == oii.Id) sf = true;
                    }

                    // curContour is replaced even when the Id is unchanged, so it holds the row's
                    // latest tag.
                    curContour = oii;

                    // Both operands of & are always evaluated, so the point grid is refilled only
                    // for a new, non-null contour.
                    if (curContour != null & !sf)
                    {
                        FillPointsContour(false);
                    }
                    // With no contour selected the point grid is emptied.
                    if (curContour == null)
                    {
                        pgPoints.ClearProp();
                    }

                    // Editing rights change with the selection, since point editing needs a
                    // current contour.
                    RefreshControlMode();
                    break;
                    #endregion
            }
        }

        
        #endregion

        #endregion

        #region клики по кнопкам
        /// <summary>
        /// Linked to the MID/MIF item under the contour import menu.
        /// </summary>
        private void tsmiImportAll_Click(object sender, System.EventArgs e)
        {
            ImportMIFAll();
        }
        #endregion

        #region ConfigChange
        private void panel1_Resize(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion

        /// <summary>
        /// Linked to the SHP item of the point import menu.
        /// </summary>
        private void tsmiSHP_Click(object sender, EventArgs e)
        {
            ImportSHP();
        }

        /// <summary>
        /// Linked to the SHP item under the contour import menu.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            ImportSHPAll();
        }

        private void tsmiImportAll_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the contour list dialog with the tags of all contour rows, then reloads the page
        /// whatever the dialog returns.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            frmListContourParcel frm = new frmListContourParcel();
            frm.InitData((object[])pgContours.GetTags());
            frm.ShowDialog();
            // Reloading rereads the contours from the database, so changes made in the dialog show
            // up in both grids.
            FillPointsDB();
        }
    }
}
