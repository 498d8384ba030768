/*
 * Edits the boundary points of the land parcels that belong to one object, using three linked
 * grids (parcels, the contours of the current parcel, the points of the current contour) above a
 * small map. RefreshPage stores the object and calls FillPointsDB, which lists the parcels and
 * their child parcels and selects the first row; the parcel Select event loads that parcel's
 * contours, and the contour Select event loads the contour's points through FillPointsContour. The
 * point grid and listCont share state: each closed contour ends with a bold row that repeats its
 * first point, and listCont holds those closing row indices in ascending order. Insert, delete,
 * edit, ordering and close-button logic all locate contours through FindContour over that list,
 * and each change redraws the map through mapDrawCurrentParcel. Imports from CSV, MIF, SHP and DXF
 * either replace the current contour's points or rebuild every contour of the current parcel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using SourceGrid;

using allCommonTypeObmen;

using kiCommonType;
using alvaVel;
using xmlControl;
using garveRo;
using aldeLia;

namespace velriTo
{
	/// <summary>
	/// Implements IALLPropPage so the host can push an object in through RefreshPage and read it
	/// back through CurZUDObject.
	/// </summary>
	public class _ctrlBuildingParcelPoints : UserControl, IALLPropPage<ALLObjectInfoItem>
	{
		#region private поля
		///<summary>Текущий объект</summary>
		private ALLObjectInfoItem curObject;
		///<summary>Текущий участок</summary>
		private ALLParcelInfoItem curParcel;
		///<summary>Текущий контур</summary>
		private geomContourItem curContour;
		///<summary>Диалог ввода/редактирования точки контура</summary>
		private _frmEditPoints dlgEditPoints;
		///<summary>Индексы строк точек, закрывающих контура</summary>
		private List<int> listCont;
		///<summary>Ячейка для отображения точки конца контура</summary>
		private SourceGrid.Cells.Views.Cell vContEndCell;
		///<summary>Ячейка для отображения точки конца контура версии НОВОЕ</summary>
		private SourceGrid.Cells.Views.Cell vContEndCellNew;
		///<summary>Ячейка для отображения точки версии НОВОЕ</summary>
		private SourceGrid.Cells.Views.Cell vNewCell;
		///<summary>Ячейка для отображения точки</summary>
		private SourceGrid.Cells.Views.Cell vNormCell;
		///<summary>Список точек для отображения на карте</summary>
		private List<Point> listPoint;
		///<summary>Список вспомогательных точек для быстрого доступа к точке</summary>
		private List<Point> listPointAux;
		/// <summary>
		/// The four region lists are filled only by AddObjectsReg: source or project objects and
		/// their parts, chosen by its bSrc flag.
		/// </summary>
		private actListRegion listSrcObj;
		private actListRegion listSrcPart;
		private actListRegion listPrjObj;
		private actListRegion listPrjPart;
		public static int lmPoint;
		public string cEZPNum;
		///<summary>Ячейка для отображения дочернего участка</summary>
		private SourceGrid.Cells.Views.Cell vEZPCell;
		/// <summary>
		/// Kept from the constructor and handed to SetupPoints when the control loads.
		/// </summary>
		private bool _delta;
		/// <summary>
		/// Number-entry dialog, recreated for each parcel insert or edit in pgParcel_PropEvent.
		/// </summary>
		private EditOldNumberItem frm;
		/// <summary>
		/// Backing field of prViewBack; assigning it directly changes the flag without informing
		/// the map control.
		/// </summary>
		private bool _prViewBack = false;
		/// <summary>
		/// Passed as viewmap to every map redraw; when false, only the other-XML layer is loaded
		/// and no contours are drawn.
		/// </summary>
		public bool ViewMap = true;
		/// <summary>
		/// colorCurrent draws the current parcel and its children, colorOther draws every parcel
		/// when the background view is on, and colorObject draws the object's own land and parts.
		/// </summary>
		private Color colorCurrent = Color.Gray;
		private Color colorOther = Color.Gray;
		private Color colorObject = Color.Blue;
		public static string lmMask = "<MASK_PLACEHOLDER>";
		#endregion

		#region элементы управления
		private System.ComponentModel.IContainer components = null;
		private GroupBox gbPlan;
		private Splitter splitter;
		private ZUDPropGrid pgPoints;
		private garveRo._ctrlMapSmall ctrlMapSmall;
		private Panel panel1;
		private ToolStrip panBot;
		private ToolStripButton btnCloseCont;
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
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripDropDownButton tsmiOperation;
		private ToolStripMenuItem tsmiImportAll;
		private ToolStripMenuItem tsmiExportAll;
		private GroupBox groupBox3;
		private Panel panel4;
		private ZUDPropGrid pgParcel;
		private ToolStrip panBotParcel;
		private ToolStripDropDownButton toolStripDropDownButton1;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem2;
		private OpenFileDialog openXML;
		private ToolStripMenuItem tsmiDelParcel;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem tsXY;
		private ToolStripMenuItem tsmiSHP;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripMenuItem toolStripMenuItem5;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		#endregion

		#region public методы
		///<summary>Отображение фоновых участков</summary>
		public bool prViewBack
		{
			get { return _prViewBack; }
			set
			{
				_prViewBack = value;
				// The map control is told about every assignment, so reading the property always
				// matches what the map shows.
				ctrlMapSmall.SetViewBack(_prViewBack);
			}
		} //prViewBack

		///<summary>Конструктор</summary>
		public _ctrlBuildingParcelPoints(bool delta)
		{
			// Must run first, because the cell views below build their fonts from pgPoints.Font.
			InitializeComponent();
			this.Dock = DockStyle.Fill;
			this.AutoScroll = false;

			// One edit dialog is reused for every add and edit, so its settings persist between
			// calls and each caller resets the fields it relies on.
			dlgEditPoints = new _frmEditPoints();
			curObject = null;

			listPoint = new List<Point>();
			listCont = new List<int>();
			listPointAux = new List<Point>();

			// The four point styles are chosen per row by AddRow and UpdateRow: closing rows are
			// bold, and rows whose point lacks the isOld status are red.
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
			// Shows the map's drawing and calculation toolbars.
			ctrlMapSmall.tsDraw.Visible = true;
			ctrlMapSmall.tsCalc.Visible = true;
			_delta = delta;
			// Gray style that FillPointsDB applies to child parcel rows.
			vEZPCell = new SourceGrid.Cells.Views.Cell();
			vEZPCell.ForeColor = Color.Gray;
		} //_ctrlBuildingParcelPoints

		private void ObjectPoints_Load(object sender, EventArgs e)
		{          
			// The grids are configured on Load rather than in the constructor.
			SetupPoints(_delta);
			// The deleted-point option stays hidden in the edit dialog until a caller enables it.
			dlgEditPoints.EnableIsDel = false;
			_prViewBack = false;
		} //ObjectPoints_Load

		#region IALLPropPage Members
		ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
		{
			// Returns the object last given to RefreshPage; it is null before the first call.
			get { return curObject; }
		} //ALLObjectInfoItem

		/// <summary>
		/// The order matters: curObject must be set before FillPointsDB, which dereferences
		/// curObject.FileParent, and RefreshControlMode runs last because it reads curParcel and
		/// curContour.
		/// </summary>
		void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
		{
			this.curObject = oii;
			// The field is cleared without a map call; after the reload the property is assigned
			// so the map control also receives false.
			_prViewBack = false;
			FillPointsDB();
			prViewBack = false;
			this.RefreshControlMode();
		} //RefreshPage

		#endregion
		#endregion

		#region private методы
		///<summary>Настройка PropGrid</summary>
		private void SetupPoints(bool delta)
		{
			// The point grid has a map toolbar and three columns (number, X, Y), and activating a
			// row opens the edit action.
			pgPoints.bViewMap = true;
			pgPoints.tsMap.Visible = true;

			pgPoints.EnableFunctions(true, false);
			pgPoints.EnableEditOnActivate(true);
			pgPoints.EnableMultiEditDel(true);
			pgPoints.SetupHeader(new string[] { "№", "X", "Y" }, new int[] { 40, -50, -50 }, -1, false);
			// Only the point grid is multi-select, because point edit and delete act on every
			// selected row; the contour and parcel grids take one row at a time.
			pgPoints.MultiSelect = true;
			pgPoints.AddActionText = "Добавление точки";
			pgPoints.EditActionText = "Свойства точек";
			pgPoints.DelActionText = "Удаление точек";
			pgPoints.LeaveSelection = true;


			// Contours and parcels do not open their editor on activation; editing goes through
			// the explicit Edit action.
			pgContours.EnableFunctions(true, false);
			pgContours.EnableEditOnActivate(false);
			pgContours.EnableMultiEditDel(false);
			pgContours.SetupHeader(new string[] { "Номер" }, new int[] { -100 }, -1, false);
			pgContours.MultiSelect = false;
			pgContours.AddActionText = "Добавление контура";
			pgContours.EditActionText = "Свойства контура";
			pgContours.DelActionText = "Удаление контура";
			pgContours.LeaveSelection = true;


			pgParcel.EnableFunctions(true, false);
			pgParcel.EnableEditOnActivate(false);
			pgParcel.EnableMultiEditDel(false);
			pgParcel.SetupHeader(new string[] { "Номер" }, new int[] { -100 }, -1, false);
			pgParcel.MultiSelect = false;
			pgParcel.AddActionText = "Добавление участка";
			pgParcel.EditActionText = "Свойства участка";
			pgParcel.DelActionText = "Удаление участка";
			pgParcel.LeaveSelection = true;
		} //SetupPoints

		/// <summary>
		/// Mirrors the grid selection onto the map: it clears the map selection, selects each
		/// chosen point by its coordinates and displayed number, then rebuilds and repaints the map
		/// once.
		/// </summary>
		private void SelectPoint()
		{
			ctrlMapSmall.UnSelectPoint();
			if (pgPoints.SelectedRows.Length != 0)
			{
				foreach (int row in pgPoints.SelectedRows)
				{
					geomPointItem mp = (geomPointItem)pgPoints.GetTag(row);
					ctrlMapSmall.SelectPoint(mp.pntX, mp.pntY, mp.pntNumView);
					// Lets the UI process messages between points when many rows are selected.
					Application.DoEvents();
				}
			}
			ctrlMapSmall.ReInitMap();
			ctrlMapSmall.Refresh();
		} //SelectPoint

		///<summary>Загрузка списка точек текущего контура</summary>
		/// <param name="loadsetup">Нужно ли перечитать настройки и границы</param>
		private void FillPointsContour(bool loadsetup)
		{
			geomContourItem tmp = this.curContour;
			// The grid is hidden while rows are added and shown again at the end.
			pgPoints.Visible = false;

			listPoint.Clear();
			listPointAux.Clear();
			// listCont is cleared together with the grid because its entries are grid row indices.
			listCont.Clear();
			pgPoints.ClearProp();
			dlgEditPoints.EnableIsDel = false;

			geomPointItem[] arrMP = null;
			GC.Collect();

			if (curObject != null)
			{
				arrMP = geomPointItem.GetContourPoints(curContour.Id);
			}   //if

			// The point-error field in the dialog is enabled only for objects that have no File.
			dlgEditPoints.ErrorEnable = curObject.File == null;

			if (arrMP != null)
			{
				if (arrMP.Length > 0)
				{
					int begInd = 0;
					geomPointItem mpBeg;
					int i;

					// begInd always advances to the row after the last point consumed, so the
					// while loop ends once the inner loop reaches the end of the array.
					while (begInd < arrMP.Length)
					{
						Application.DoEvents();
						mpBeg = arrMP[begInd];
						AddRow(-1, mpBeg, false);
						for (i = begInd + 1; i < arrMP.Length; )
						{
							geomPointItem mp = arrMP[i];
							AddRow(-1, mp, false);
							i++;
							// A point carrying EndOfCont closes the run: the run's first point is
							// re-added in bold, and its row is recorded in listCont.
							if ((mp.pntStatus & geomPointStatus.EndOfCont) == geomPointStatus.EndOfCont)
							{
								int row = AddRow(-1, mpBeg, true);
								listCont.Add(row);
								break;
							}   //if
						}   //for i
						begInd = i;
					}   //while
				}   //if
			}   //if

			EnableCloseCont();

			// Redraws the map without rescaling.
			mapDrawCurrentParcel(false, 0, false, false, ViewMap);

			ctrlMapSmall.Refresh();

			pgPoints.Visible = true;

		} //FillPointsContour

		///<summary>Формирование элемента списка для контура</summary>
		private object[] GetContourRowValue(geomContourItem oii)
		{
			return new object[] { oii.cnNumberRecord };
		} //GetContourRowValue

		private object[] GetParcelRowValue(ALLParcelInfoItem oii)
		{
			return new object[] { oii.zuVellenixlNumber };
		} //GetParcelRowValue

		/// <summary>
		/// Full reload from the parcel level down. The map is reset for the parent file's folder,
		/// the parcel grid is refilled with each parcel followed by its child parcels in gray, the
		/// first data row is selected (or only the background is drawn when there are no parcels),
		/// and three tab layers from the same folder are opened on the map.
		/// </summary>
		private void FillPointsDB()
		{
			ctrlMapSmall.InitFirst(-1, curObject.FileParent.flDir);
			ctrlMapSmall.InitMenu((this.curObject.File == null));

			pgPoints.Visible = false;
			pgContours.Visible = false;

			pgParcel.ClearProp();
			pgContours.ClearProp();
			pgPoints.ClearProp();

			ALLParcelInfoItem[] arrParcel = null;
			if (curObject != null)
			{
				arrParcel = curObject.GetParcelList();
			}//if

			foreach (ALLParcelInfoItem oii in arrParcel)
			{
				this.pgParcel.AddRow(-1, GetParcelRowValue(oii), oii);
				// CellView is the grid's current style for rows added afterwards, so it is
				// switched to gray for the child rows and then restored.
				SourceGrid.Cells.Views.Cell vc = pgParcel.CellView;
				pgParcel.CellView = vEZPCell;
				ALLParcelInfoItem[] chil = oii.GetChildList();
				if (chil != null)
				{
					foreach (ALLParcelInfoItem oii1 in chil)
						this.pgParcel.AddRow(-1, GetParcelRowValue(oii1), oii1);
				}
				pgParcel.CellView = vc;
			} //foreach

			if (arrParcel.Length != 0)
			{
				// Row 1 is the first data row; selecting it leads to that parcel's contours and
				// points.
				pgParcel.SelectRow(1);
			}
			else
				mapDrawCurrentParcel(false, 0, false, false, ViewMap);

			pgContours.Visible = true;

			ctrlMapSmall.SetUseObjectLand(false);
			ctrlMapSmall.AddMenu();

			// The first two layers are opened with both flags false, while the third is opened
			// with both flags true.
			ctrlMapSmall.OpenTab(curObject.FileParent.flDir + @"\ЧЗУ_учтенные.tab", false, false);
			ctrlMapSmall.OpenTab(curObject.FileParent.flDir + @"\ЗУ_учтенные.tab", false, false);
			ctrlMapSmall.OpenTab(curObject.FileParent.flDir + @"\KK.tab", true, true);

			ctrlMapSmall.Refresh();
		} //FillPointsDB

		///<summary>Загрузка списка контура текущего участка</summary>
		private void FillParcelContour(ALLParcelInfoItem parcel)
		{
			pgPoints.Visible = false;
			pgContours.ClearProp();
			pgPoints.ClearProp();

			geomContourItem[] arrcont = null;
			if (parcel != null)
			{
				// With a null parcel the array stays null.
				arrcont = geomContourItem.GetContourList(parcel.Id, geomContourTypeObject.ObjectArea, parcel.zuVellenixlNumber);
			}   //if

			foreach (geomContourItem oii in arrcont)
				this.pgContours.AddRow(-1, GetContourRowValue(oii), oii);

			if (arrcont.Length != 0)
			{
				this.pgContours.SelectRow(1);
			}
			else
				mapDrawCurrentParcel(false, 0, false, false, ViewMap);

			pgPoints.Visible = true;
			ctrlMapSmall.Refresh();
		} //FillParcelContour

		/// <summary>
		/// Handles the point grid's actions. Every action that changes points redraws the map at
		/// the current scale afterwards.
		/// </summary>
		private void pgPoints_PropEvent(object sender, ZUDPropControlEventsArg e)
		{
			geomPointItem mp = (geomPointItem)e.Tag;
			switch (e.Action)
			{
				case ZUDPropActions.SelectRow:
					// Centres the map on the chosen point by shifting the offset by the distance
					// between the map centre and the rendered point. Example: a map 800 wide with
					// the point rendered at x=500 changes CurDX by 400-500 = -100.
					Point pnt = ctrlMapSmall.RenderPoints(mp.pntX, mp.pntY);
					ctrlMapSmall.CurDX = ctrlMapSmall.CurDX + ctrlMapSmall.Width / 2 - pnt.X;
					ctrlMapSmall.CurDY = ctrlMapSmall.CurDY + ctrlMapSmall.Height / 2 - pnt.Y;

					ctrlMapSmall.Refresh();
					break;
				case ZUDPropActions.Insert:
					// e.Row is the row before which the new point goes; the dialog and the save
					// happen inside AddPoint.
					AddPoint(e.Row);
					mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
					break;
				case ZUDPropActions.Edit:
					EditPoints();
					mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
					break;
				case ZUDPropActions.Check:
					// Closing rows are skipped because they only mirror the contour's first point;
					// otherwise the check box value is written through Alter and the row is
					// restyled when Alter reports success.
					if (!IsLastPoint(e.Row))
						if (mp.Alter(pgPoints.GetCheck(e.Row), true))
						{
							UpdateRow(e.Row, mp, false);
						}   //if
					mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
					break;
				case ZUDPropActions.Remove:
					// The confirmation text uses the singular wording for one selected row and the
					// plural for several.
					string scholDel = pgPoints.SelectedRows.Length == 1 ? "точку" : "точки";
					if (MessageBox.Show("Вы действительно хотите удалить " + scholDel + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						DelPoints();
						mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
						if (ctrlMapSmall.ViewSelectPoint)
							SelectPoint();
					}//if
					break;
				case ZUDPropActions.Select:
					// The map selection follows the grid only while the map's ViewSelectPoint
					// option is on.
					if (ctrlMapSmall.ViewSelectPoint)
						SelectPoint();
					// The view button is enabled only while at least one row is selected.
					this.pgPoints.ViewEnable = false;
					int selrow = pgPoints.SelectedRows.Length;
					if (selrow > 0)
						pgPoints.ViewEnable = true;
					break;
			}   //switch
		} //pgPoints_PropEvent

		///<summary>Формирование элемента списка</summary>

		private object[] GetPointRowValue(geomPointItem mp)
		{
			// The "0.##" format keeps up to two decimals and drops trailing zeros: 12.50 shows as
			// "12.5" and 3.0 shows as "3".
			return new object[] { mp.pntNumView, mp.pntX.ToString("0.##"), mp.pntY.ToString("0.##") };
		} //GetPointRowValue

		///<summary>Добавление новой строки в список точек</summary>
		/// <returns>Индекс новой строки</returns>
		private int AddRow(int row, geomPointItem mp, bool bEnd)
		{
			bool bNotNew = (mp.pntStatus & geomPointStatus.isOld) == geomPointStatus.isOld;
			object[] val = GetPointRowValue(mp);
			if (bEnd)
			{
				if (bNotNew)
					pgPoints.CellView = vContEndCell;
				else
					pgPoints.CellView = vContEndCellNew;

				if (curObject != null)
				{
					if (curObject.File != null)
						if (val.Length == 6)
							val[5] = null;
				}
			}//if
			else
			{
				if (!bNotNew)
					pgPoints.CellView = vNewCell;
				else
					pgPoints.CellView = vNormCell;
			}//else

			return pgPoints.AddRow(row, val, mp);
		} //AddRow

		///<summary>Обновление строки в списке точек</summary>
		private void UpdateRow(int row, geomPointItem mp, bool bEnd)
		{			
			bool bNotNew = (mp.pntStatus & geomPointStatus.isOld) == geomPointStatus.isOld;
			object[] val = GetPointRowValue(mp);
			if (bEnd)
			{
				if (bNotNew)
					pgPoints.CellView = vContEndCell;
				else
					pgPoints.CellView = vContEndCellNew;

				if (val.Length == 7)
					val[6] = null;
			}//if
			else
			{
				if (!bNotNew)
					pgPoints.CellView = vNewCell;
				else
					pgPoints.CellView = vNormCell;
			}

			pgPoints.UpdateRow(row, val);
		} //UpdateRow

		///<summary>Добавление точки</summary>
		/// <param name="row"></param>
		public void AddPoint(int row)
		{
			dlgEditPoints.MultiPoint = false;
			dlgEditPoints.X = double.MinValue;
			dlgEditPoints.Y = double.MinValue;
			ALLObjectInfoItem oii = this.curObject;
			if (oii.File != null)
				dlgEditPoints.PointStatus = geomPointStatus.isOld;
			else
				dlgEditPoints.PointStatus = 0;
			dlgEditPoints.Error = 0;
			dlgEditPoints.IsDel = false;
			dlgEditPoints.Num = String.Empty;
			dlgEditPoints.Method = String.Empty;
			dlgEditPoints.Kind = String.Empty;
			dlgEditPoints.Formula = String.Empty;
			dlgEditPoints.Object = oii;
			dlgEditPoints.FillIsxPoint(); ;
			dlgEditPoints.UtPointId = -1;
			dlgEditPoints.Radius = 0;
			dlgEditPoints.RadiusVisible = this.curContour.cnVidContour == geomContourVid.Circle;
			dlgEditPoints.AutoInsert = true;
			dlgEditPoints.RowAdd = row;
			dlgEditPoints.Text = "Добавление точки";
			dlgEditPoints.Point = null;
			dlgEditPoints.FillSmegZU(false);
			if (dlgEditPoints.ShowDialog() == DialogResult.OK)
						
				SaveAddPoint(row, dlgEditPoints.PointStatus);
		} //AddPoint

		///<summary>Добавление точки</summary>
		/// <param name="row">Индекс строки перед которой добавляется точка</param>
		/// <param name="mpc">Параметры точки</param>
		public void SaveAddPoint(int row, geomPointStatus mpc)
		{
			geomPointItem mpPrev, mpNext;
			geomPointStatus posPrev = geomPointStatus.NotPosition;
			geomPointStatus posNext = geomPointStatus.NotPosition;
			// Nothing is added once the data rows reach one less than the point limit of
			// _ctrlObjectPoints.
			if (!(pgPoints.DataRowsCount < _ctrlObjectPoints.lmTPPoint - 1)) return;
			bool fl = GetBegEndPointAdd(row, out mpPrev, out mpNext);
			// fl is true when inserting at a contour's closing row, which means after its last
			// point. The old last point hands EndOfCont over to the new point, and the previous
			// point's position status is passed without that flag.
			if (fl)
			{
				if ((mpPrev.pntStatus & geomPointStatus.EndOfCont) == geomPointStatus.EndOfCont)
				{
					posPrev = mpPrev.pntStatus & ~geomPointStatus.EndOfCont;
					mpc |= geomPointStatus.EndOfCont;
				}
				else
				{
					posPrev = mpPrev.pntStatus;
				}//else
			}
			else if (mpPrev != null)
				posPrev = mpPrev.pntStatus;
			if (mpNext != null)
				posNext = mpNext.pntStatus;

			// stold is false only when exactly three data rows are present; the value is passed to
			// the point constructor.
			bool stold = pgPoints.DataRowsCount != 3;
				
			// A new point's order lies between its neighbours' orders (see GetOrder); an append
			// measures from past the last row.
			double order = GetOrder(row < 0 ? pgPoints.RowsCount : row);
			// For circle contours the order slot carries the radius instead, which is why
			// EditPoints reads Radius back from pntOrder.
			if (this.curContour.cnVidContour == geomContourVid.Circle)
				order = dlgEditPoints.Radius;
			geomPointItem newmp = new geomPointItem(this.curContour.Id, mpPrev, mpNext,
								posPrev, posNext, dlgEditPoints.Num,
								order, dlgEditPoints.X, dlgEditPoints.Y, double.MinValue, double.MinValue,
								dlgEditPoints.Error, mpc, dlgEditPoints.Method, string.Empty,
								dlgEditPoints.Kind, dlgEditPoints.IsDel.Value, true,
								dlgEditPoints.Formula, dlgEditPoints.UtPointId, false, stold, false);
			// An Id of int.MinValue means the point was not created, and the grid is left as it
			// is.
			if (newmp.Id != int.MinValue)
			{
				dlgEditPoints.UpdateSmegZUList((int)newmp.Id, true);
				int controw, firstrow;
				if (FindContour(row, out controw, out firstrow))
				{
					// Closing rows from this contour onward move down one place before the row is
					// inserted, so listCont[controw] still points at this contour's closing row
					// afterwards.
					ShiftContour(controw, 1);

					AddRow(row, newmp, false);
					// Inserting at the first row makes the new point the contour's first point, so
					// the closing row must take it as its tag and text.
					if (row == firstrow)
					{
						pgPoints.SetTag(listCont[controw], newmp);
						UpdateRow(listCont[controw], newmp, false);
					}   //if
					mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
				}   //if
				else
				{
					AddRow(row, newmp, false);
					mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
					// A point added to the open tail can make three points available for closing,
					// so the button state is re-evaluated.
					EnableCloseCont();
				}//else
				ALLObjectInfoItem curOI = this.curObject;
				// For objects without a File, each project segment is compared with each source
				// segment by both end numbers and coordinates, and every exact match sets IsNew on
				// the source segment; AlterSegment repeats this after deletions.
				if (curOI.File == null)
				{
					geomSegmentItem[] segPr = geomSegmentItem.GetProjectSegments(curOI.Project, true);
					geomSegmentItem[] segIz = ALLFileInfoItem.GetSourceSegments(curOI.Project.File.Id, true);
					foreach (geomSegmentItem sPr in segPr)
					{
						foreach (geomSegmentItem sIz in segIz)
						{
							if (sIz.BegNum == sPr.BegNum & sIz.BegX == sPr.BegX & sIz.BegY == sPr.BegY &
							    sIz.EndNum == sPr.EndNum & sIz.EndX == sPr.EndX & sIz.EndY == sPr.EndY)
							{
								sIz.Alter(geomSegmentStatus.IsNew, true);
							}
						}
					}
				}
			}
		} //SaveAddPoint

		/// <summary>
		/// Finds the neighbours a new point at row will link to. Example with closing row 4 over
		/// rows A1, B2, C3, A4: inserting at 1 gives prev C (row 3, wrapping round) and next A1;
		/// inserting at 4 gives prev C, next A1 and returns true. When prev and next are the same
		/// point, next is dropped so a one-point contour does not link to itself.
		/// </summary>
		private bool GetBegEndPointAdd(int row, out geomPointItem mpPrev, out geomPointItem mpNext)
		{
			bool fl = false;
			if (row < 0)
			{
				// ind is the last closing row, or the last header row when there is none; a
				// previous row counts only if it lies after ind, that is, inside the open tail.
				int ind = listCont.Count > 0 ? listCont[listCont.Count - 1] : pgPoints.HeadRowsCount - 1;
				int prevRow = pgPoints.RowsCount - 1;
				if (prevRow > ind) mpPrev = (geomPointItem)pgPoints.GetTag(prevRow);
				else mpPrev = null;
				mpNext = null;
			}   //if
			else
			{
				int controw, firstrow;
				if (FindContour(row, out controw, out firstrow))
				{
					int prevRow;
					if (row > firstrow)
						prevRow = row - 1;
					else
						prevRow = listCont[controw] - 1;
					int nextRow;
					if (row < listCont[controw])
						nextRow = row;
					else
					{
						nextRow = firstrow;
						fl = true;
					}
					mpPrev = (geomPointItem)pgPoints.GetTag(prevRow);
					mpNext = (geomPointItem)pgPoints.GetTag(nextRow);
					// Equals on the two tags; a contour that holds only one real point yields the
					// same point on both sides.
					if (mpPrev.Equals(mpNext)) mpNext = null;
				}   //if
				else
				{ 
					int ind = listCont.Count > 0 ? listCont[listCont.Count - 1] : pgPoints.HeadRowsCount - 1;
					int prevRow = row - 1;
					if (prevRow > ind) mpPrev = (geomPointItem)pgPoints.GetTag(prevRow);
					else mpPrev = null;
					int nextRow = row;
					if (nextRow < pgPoints.RowsCount) mpNext = (geomPointItem)pgPoints.GetTag(nextRow);
					else mpNext = null;
					if (mpPrev != null)
						if (mpPrev.Equals(mpNext)) mpNext = null;
				}//else

			}//else
			return fl;
		} //GetBegEndPointAdd

		/// <summary>
		/// Deletes the selected rows from the highest index down, so removing one row does not
		/// shift rows still waiting to be deleted. Example: with rows 2 and 5 selected, row 5 goes
		/// first and row 2 keeps its index. Segment statuses and the close button are updated once
		/// at the end.
		/// </summary>
		private void DelPoints()
		{
			listPoint.Clear();
			List<int> lstSel = new List<int>(pgPoints.SelectedRows);
			lstSel.Sort();
			for (int i = lstSel.Count - 1; i >= 0; i--)
				DelPoint(lstSel[i]);
			AlterSegment();
			EnableCloseCont();
		} //DelPoints

		/// <summary>
		/// Removes one row and its point while keeping listCont consistent. The case depends on
		/// whether the row is the closing row, the first row of its contour, a middle row, or a row
		/// in the open tail.
		/// </summary>
		private void DelPoint(int row)
		{
			geomPointItem mp = (geomPointItem)pgPoints.GetTag(row);
			geomPointItem mpPrev, mpNext;
			int controw, firstrow;
			if (FindContour(row, out controw, out firstrow))
			{
				int rowlast = listCont[controw];
				// Deleting the closing row reopens the contour: the last-to-first segment is
				// deleted, Alter is called on the previous point with isOld, and everything
				// reloads from the parcel level, since rows and listCont must be rebuilt.
				if (row == rowlast)
				{
					GetBegEndPointDel(row, out mpPrev, out mpNext);
					geomSegmentItem.Del(mpPrev, mp, true);
					mpPrev.Alter(geomPointStatus.isOld, true);

					FillPointsDB();
				}   //if
				else if (row == firstrow)
				{
					// A contour that holds only its first point and its closing row loses both
					// rows; later closing indices move up by two.
					if (rowlast - firstrow == 1)
					{
						if (mp.Del(null, null, 0, 0, false))
						{

							pgPoints.RemRow(row);
							pgPoints.RemRow(row);
							listCont.RemoveAt(controw);
							ShiftContour(controw, -2);
						}   //if
					}   //if
					else
					{
						// Otherwise the first point is removed, and the row below becomes the
						// contour's first row. The closing row, already shifted up by one, takes
						// that point as its tag and text.
						GetBegEndPointDel(row, out mpPrev, out mpNext);
						if (mp.Del(mpPrev, mpNext, mpPrev != null ? mpPrev.pntStatus : 0, mpNext != null ? mpNext.pntStatus : 0, false))
						{
							pgPoints.RemRow(row);
							ShiftContour(controw, -1);
							mp = (geomPointItem)pgPoints.GetTag(row);
							pgPoints.SetTag(listCont[controw], mp);
							UpdateRow(listCont[controw], mp, true);
						}   //if
					}   //else
				}   //else if
				else
				{
					geomPointStatus posPrev = 0;
					// When the row after the deleted one is the closing row, the previous point
					// becomes the contour's last point, so EndOfCont is added to the status passed
					// for it.
					if (GetBegEndPointDel(row, out mpPrev, out mpNext))
						posPrev = mpPrev.pntStatus | geomPointStatus.EndOfCont;
					else if (mpPrev != null)
						posPrev = mpPrev.pntStatus;

					if (mp.Del(mpPrev, mpNext, posPrev, mpNext != null ? mpNext.pntStatus : 0, false))
					{
						pgPoints.RemRow(row);
						ShiftContour(controw, -1);
					}   //if
				}   //else if
			}   //if
			else
			{
				// Open-tail points use NotPosition for a missing neighbour.
				GetBegEndPointDel(row, out mpPrev, out mpNext);
				if (mp.Del(mpPrev, mpNext, mpPrev != null ? mpPrev.pntStatus : geomPointStatus.NotPosition, mpNext != null ? mpNext.pntStatus : geomPointStatus.NotPosition, false))
				{
					pgPoints.RemRow(row);
				}//if
			}//else

		} //DelPoint

		/// <summary>
		/// Re-marks as IsNew every source segment that exactly matches a project segment; this
		/// applies only to objects without a File and runs after deletions.
		/// </summary>
		private void AlterSegment()
		{
			ALLObjectInfoItem curOI = this.curObject;
			if (curOI.File == null)
			{
				geomSegmentItem[] segPr = geomSegmentItem.GetProjectSegments(curOI.Project, true);
				geomSegmentItem[] segIz = ALLFileInfoItem.GetSourceSegments(curOI.Project.File.Id, true);
				foreach (geomSegmentItem sPr in segPr)
				{
					foreach (geomSegmentItem sIz in segIz)
					{
						if (sIz.BegNum == sPr.BegNum & sIz.BegX == sPr.BegX & sIz.BegY == sPr.BegY &
						    sIz.EndNum == sPr.EndNum & sIz.EndX == sPr.EndX & sIz.EndY == sPr.EndY)
						{
							sIz.Alter(geomSegmentStatus.IsNew, true);
						}
					}
				}
			}
		} //AlterSegment

		/// <summary>
		/// Finds the neighbours that must be joined once row is removed. Rows wrap inside a
		/// contour: the first row takes its prev from just above the closing row, and the closing
		/// row takes the first row as next. It returns true when next is the closing row. Example
		/// with A1, B2, C3, A4 (closing 4): deleting row 3 gives prev B, next A4 and returns true.
		/// </summary>
		private bool GetBegEndPointDel(int row, out geomPointItem mpPrev, out geomPointItem mpNext)
		{
			bool fl = false;
			int controw, firstrow;
			if (FindContour(row, out controw, out firstrow))
			{
				int prevRow;
				if (row > firstrow)
					prevRow = row - 1;
				else
					prevRow = listCont[controw] - 1;
				int nextRow;
				if (row < listCont[controw])
					nextRow = row + 1;
				else
					nextRow = firstrow;
				fl = nextRow == listCont[controw];
				mpPrev = (geomPointItem)pgPoints.GetTag(prevRow);
				mpNext = (geomPointItem)pgPoints.GetTag(nextRow);
				if (mpPrev.Equals(mpNext)) mpNext = null;
			}   //if
			else
			{
				int ind = listCont.Count > 0 ? listCont[listCont.Count - 1] : pgPoints.HeadRowsCount - 1;
				int prevRow = row - 1;
				if (prevRow > ind) mpPrev = (geomPointItem)pgPoints.GetTag(prevRow);
				else mpPrev = null;
				int nextRow = row + 1;
				if (nextRow < pgPoints.RowsCount) mpNext = (geomPointItem)pgPoints.GetTag(nextRow);
				else mpNext = null;
			}//else
			return fl;
		} //GetBegEndPointDel

		///<summary>Редактирование точки</summary>
		private void EditPoints()
		{
			ALLObjectInfoItem oii = this.curObject;
			int[] lstSel = pgPoints.SelectedRows;
			// The first selected point preloads the dialog, including its radius taken from
			// pntOrder.
			geomPointItem mp = (geomPointItem)pgPoints.GetTag(lstSel[0]);
				  
			dlgEditPoints.Object = oii;
			dlgEditPoints.Point = mp;
			dlgEditPoints.ObjPoints = null;
			dlgEditPoints.MultiPoint = false;
			dlgEditPoints.Method = mp.pntMethod;
			dlgEditPoints.Kind = mp.pntKind;
			dlgEditPoints.IsDel = mp.pntIsDel;
			dlgEditPoints.Formula = mp.pntFormula;
			dlgEditPoints.Radius = mp.pntOrder;
			dlgEditPoints.RadiusVisible = this.curContour.cnVidContour == geomContourVid.Circle;
			dlgEditPoints.FillIsxPoint(); ;
			dlgEditPoints.UtPointId = mp.pntUtPointId;
			dlgEditPoints.Error = mp.pntError;
			dlgEditPoints.AutoInsert = false;
			dlgEditPoints.FillSmegZU(false);

			if (lstSel.Length > 1)
			{
				dlgEditPoints.MultiPoint = true;
				dlgEditPoints.Text = "Изменение выделенных точек";
				// The attributes of each further selected point are loaded in turn, so the dialog
				// opens with the last selected point's values and an emptied adjacent-parcel list.
				for (int i = 1; i < lstSel.Length; i++)
				{
					mp = (geomPointItem)pgPoints.GetTag(lstSel[i]);
					dlgEditPoints.Method = mp.pntMethod;
					dlgEditPoints.Kind = mp.pntKind;
					dlgEditPoints.IsDel = mp.pntIsDel;
					dlgEditPoints.Formula = mp.pntFormula;
					dlgEditPoints.UtPointId = mp.pntUtPointId;
					dlgEditPoints.Error = mp.pntError;
					dlgEditPoints.ClearSmegZU();
				} //for i
				if (dlgEditPoints.ShowDialog() == DialogResult.OK)
				{
					bool ldel = false;
					// When adjacent-parcel entries were given, the user chooses whether existing
					// adjacent information is removed before they are written.
					if (dlgEditPoints.CountSmegZU() > 0)
					{
						ldel = MessageBox.Show("Вы хотите удалить имеющуюся информацию о смежных участках?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
					}   //if
					for (int i = 0; i < lstSel.Length; i++)
					{
						mp = (geomPointItem)pgPoints.GetTag(lstSel[i]);

						// If Alter fails on any point the loop stops, and the remaining selected
						// points stay unchanged.
						if (mp.Alter(dlgEditPoints.Method, string.Empty, dlgEditPoints.Kind, dlgEditPoints.IsDel, dlgEditPoints.Error, false, dlgEditPoints.Formula, mp.pntUtPointId, false))
						{
							dlgEditPoints.UpdateSmegZUListAll((int)mp.Id, true, ldel);
							UpdateRow(lstSel[i], mp, IsLastPoint(lstSel[i]));
							int controw, firstrow;
							if (FindContour(lstSel[i], out controw, out firstrow))
							{
								// An edited first row is copied onto its contour's closing row.
								if (lstSel[i] == firstrow)
									UpdateRow(listCont[controw], mp, true);
							}   //if
						}   //if
						else
							break;
					} //for i
				}//if
			}//if
			else
			{
				// The closing row cannot be edited directly; its point is edited through the
				// contour's first row.
				if (IsLastPoint(lstSel[0])) return;
				dlgEditPoints.X = mp.pntX;
				dlgEditPoints.Y = mp.pntY;
				if (mp.pntError != 0) dlgEditPoints.Error = mp.pntError;
				else dlgEditPoints.Error = 0;
				dlgEditPoints.Num = mp.pntNum;
				dlgEditPoints.Text = "Изменение выделенной точки";
				dlgEditPoints.PointStatus = mp.pntStatus;
				if (dlgEditPoints.ShowDialog() == DialogResult.OK)
				{
					if (mp.Alter(
						dlgEditPoints.Num,
						dlgEditPoints.Radius,
						dlgEditPoints.X,
						dlgEditPoints.Y,
						Double.MinValue,
						Double.MinValue,
						dlgEditPoints.Error,
						dlgEditPoints.PointStatus,
						dlgEditPoints.Method,
						String.Empty,
						dlgEditPoints.Kind,
						dlgEditPoints.IsDel.GetValueOrDefault(),
						false, dlgEditPoints.Formula,
						dlgEditPoints.UtPointId, false))
					{
						dlgEditPoints.UpdateSmegZUList((int)mp.Id, false);

						int controw, firstrow;
						bool bLast = false;
						if (FindContour(lstSel[0], out controw, out firstrow))
						{
							// The contour's closing row repeats the first point, so it is restyled
							// and refilled from the edited point.
							if (lstSel[0] == firstrow)
								UpdateRow(listCont[controw], mp, true);
							if (lstSel[0] == listCont[controw])
							{
								UpdateRow(firstrow, mp, false);
								bLast = true;
							}   //if
						}   //if
						UpdateRow(lstSel[0], mp, bLast);

						// A point that does not carry isOld after the edit is also passed to Alter
						// with NotPosition.
						if (!((mp.pntStatus & geomPointStatus.isOld) == geomPointStatus.isOld))
						{
							mp.Alter(geomPointStatus.NotPosition, true);
						}
					}   //if
				} //if

			}//else			
		} //EditPoints

		///<summary>Поиск номера строки с границей контура, в котором находится точка</summary>
		/// <param name="row">Индекс строки для которой выполняется поиск</param>
		/// <param name="index">Индекс контура в списке listCont</param>
		/// <param name="firstrow">Индекс строки для первой точки контура</param>
		/// <returns></returns>
		private bool FindContour(int row, out int index, out int firstrow)
		{
			if ((row < 0) || (listCont.Count == 0))
			{
				index = -1;
				firstrow = -1;
				return false;
			}
			else
			{
				int fir = pgPoints.HeadRowsCount;
				for (int i = 0; i < listCont.Count; i++)
				{
					if (row <= listCont[i])
					{
						firstrow = fir;
						index = i;
						return true;
					}//if
					else
						fir = listCont[i] + 1;
				}
				index = -1;
				firstrow = -1;
				return false;
			}
		} //FindContour

		///<summary>Корректировка позиций контуров</summary>
		/// <param name="c">Индекс контура начиная с которого выполняется корректировка</param>
		/// <param name="dc">Смещение позиций контуров</param>
		private void ShiftContour(int c, int dc)
		{
			for (int i = c; i < listCont.Count; i++)
				listCont[i] += dc;
		} //ShiftContour

		///<summary>Нахождение порядкового номера новой точки</summary>
		private double GetOrder(int row)
		{
			if (pgPoints.DataRowsCount == 0) return 1;
			int controw, firstrow;
			int mpBeg = row - 1;
			double fprevstep;
			if (mpBeg >= pgPoints.HeadRowsCount)
			{
				if (FindContour(mpBeg, out controw, out firstrow))
				{
					// When the row above is a closing row, the real last point above it is used
					// instead.
					if (listCont[controw] == mpBeg) mpBeg--;
				}   //if
				fprevstep = ((geomPointItem)pgPoints.GetTag(mpBeg)).pntOrder;
			}   //if
			else
				fprevstep = 0;
			double fnextstep;
			if (row < pgPoints.RowsCount)
			{
				if (FindContour(row, out controw, out firstrow))
				{
					// When row is itself a closing row, the next order comes from the row after
					// it, the following contour's first point, or prev+1 if there is none.
					if (listCont[controw] == row) row++;
				}   //if
				if (row < pgPoints.RowsCount)
					fnextstep = ((geomPointItem)pgPoints.GetTag(row)).pntOrder;
				else
					return fprevstep + 1;
			}   //if
			else
				return fprevstep + 1;

			return (fprevstep + fnextstep) * 0.50;

		} //GetOrder

		/// <summary>
		/// True only for rows recorded in listCont, the duplicate closing rows.
		/// </summary>
		private bool IsLastPoint(int row)
		{
			foreach (int r in listCont)
				if (row == r) return true;
			return false;
		} //IsLastPoint

		///<summary>Активация кнопки замыкания контура</summary>
		private void EnableCloseCont()
		{
			if (pgPoints.DataRowsCount < 3)
			{
				btnCloseCont.Enabled = false;
				return;
			}   //if
			if (listCont.Count > 0)
			{
				if (!(pgPoints.RowsCount - listCont[listCont.Count - 1] > 3))
				{
					btnCloseCont.Enabled = false;
					return;
				}   //if
			}   //if
			btnCloseCont.Enabled = true;
		} //EnableCloseCont

		///<summary>Разбор строки на значения полей разделенных заданным символом div</summary>
		/// <param name="line">Строка для разбора</param>		
		/// <param name="div">Разделительный символ</param>
		/// <returns></returns>
		private string[] ParseLine(string line, char div)
		{
			string[] l = line.Split(div);
			for (int i = 0; i < l.Length; i++)
				l[i] = l[i].Trim(' ', '"');
			return l;
		} //ParseLine

		/// <summary>
		/// Editing needs CanEdit on the object; in addition, points need a current contour and
		/// contours need a current parcel. The parcel grid depends on CanEdit alone.
		/// </summary>
		private void RefreshControlMode()
		{
			ALLObjectInfoItem oii = this.curObject;
			bool bEnable = oii.CanEdit();

			pgPoints.EnableEditMode(bEnable & (this.curContour != null), false);
			panBot.Enabled = bEnable & (this.curContour != null);

			pgContours.EnableEditMode(bEnable & (this.curParcel != null), false);
			panBtnContour.Enabled = bEnable & (this.curParcel != null);

			pgParcel.EnableEditMode(bEnable, false);
			panBotParcel.Enabled = bEnable;
		} //RefreshControlMode

		/// <summary>
		/// Returns the point of mpSrc nearest to currentpoint by Euclidean distance. A point whose
		/// pntCadNum equals a non-empty parent replaces it only at the same minimum distance.
		/// Example: nearest p1 at 2.0 and parent-numbered p2 at 2.0 gives p2; with p2 at 2.5 it
		/// gives p1. An empty list returns null.
		/// </summary>
		private static geomPointItem GetPointParent(List<geomPointItem> mpSrc, string parent, geomPointItem currentpoint)
		{
			geomPointItem pnt = null;
			double len = double.MaxValue;
			foreach (geomPointItem p in mpSrc)
			{
				double dd = Math.Sqrt((p.pntX - currentpoint.pntX) * (p.pntX - currentpoint.pntX) + (p.pntY - currentpoint.pntY) * (p.pntY - currentpoint.pntY));
				if (dd < len)
				{
					len = dd;
					pnt = p;
				}
			}

			if (parent != string.Empty & parent != "")
				foreach (geomPointItem p in mpSrc)
				{
					if (p.pntCadNum == parent)
					{
						double dd = Math.Sqrt((p.pntX - currentpoint.pntX) * (p.pntX - currentpoint.pntX) + (p.pntY - currentpoint.pntY) * (p.pntY - currentpoint.pntY));
						if (dd <= len)
						{
							len = dd;
							pnt = p;
						}
					}
				}
			return pnt;
		} //GetPointParent

		/// <summary>
		/// Builds map regions for each object, each of its parts and, for Raion objects, each child
		/// object, adding them to the source or project lists according to bSrc. Selected regions
		/// are appended at the end and unselected ones inserted at the front, so the selected ones
		/// come last. arrMPSrc returns the points of the last selected object or part found.
		/// </summary>
		private void AddObjectsReg(ALLObjectInfoItem[] arrObj, ALLObjectInfoItem objSel, ALLObjPartInfoItem partSel, out geomPointItem[] arrMPSrc, bool bSrc)
		{
			arrMPSrc = null;
			long partSelID;
			// A part can mark its owner as selected only when no object is selected and the point
			// grid is empty; for a Raion part the id comes from partObjectId, otherwise from the
			// part's owning object.
			if (partSel != null && objSel == null && pgPoints.DataRowsCount == 0)
			{
				if (partSel.Object.zuName == ALLZUName.Raion)
					partSelID = partSel.partObjectId;
				else
					partSelID = partSel.Object.Id;
			}   //if
			else
				partSelID = int.MinValue;

			if (arrObj != null)
			{
				foreach (ALLObjectInfoItem oii in arrObj)
				{
					geomPointItem[] arrMP = geomPointItem.GetObjectPoints(oii.Id, false);
					actObjRegion reg = kiCommonType.GeoMapWrapper.GetRegion(arrMP, oii.Id, oii.zuVellenixlNumber);
					if (oii.Equals(objSel))
					{
						reg.Selected = true;
						arrMPSrc = arrMP;
					}   //if
					if (oii.Id == partSelID)
						reg.Selected = true;
					if (bSrc)
					{
						if (reg.Selected) listSrcObj.objRegion.Add(reg);
						else listSrcObj.objRegion.Insert(0, reg);
					}
					else
					{
						if (reg.Selected) listPrjObj.objRegion.Add(reg);
						else listPrjObj.objRegion.Insert(0, reg);
					}
					ALLObjPartInfoItem[] arrPart = oii.GetPartList();
					if (arrPart != null)
					{
						foreach (ALLObjPartInfoItem p in arrPart)
						{
							arrMP = geomPointItem.GetObjectPartPoints(p.Id, false);
							reg = kiCommonType.GeoMapWrapper.GetRegion(arrMP, p.Id, p.partNumberRecord);
							if (p.Equals(partSel))
							{
								reg.Selected = true;
								arrMPSrc = arrMP;
							}   //if
							if (bSrc)
							{
								if (reg.Selected) listSrcPart.objRegion.Add(reg);
								else listSrcPart.objRegion.Insert(0, reg);
							}
							else
							{
								if (reg.Selected) listPrjPart.objRegion.Add(reg);
								else listPrjPart.objRegion.Insert(0, reg);
							}
						}   //foreach
					}   //if
					if (oii.zuName == ALLZUName.Raion)
					{
						ALLObjectInfoItem[] arrChild = oii.GetChildList(false);
						if (arrChild != null)
						{
							foreach (ALLObjectInfoItem p in arrChild)
							{
								arrMP = geomPointItem.GetObjectPoints(p.Id, false);
								reg = kiCommonType.GeoMapWrapper.GetRegion(arrMP, p.Id, p.zuVellenixlNumber);
								if (p.Equals(objSel))
								{
									reg.Selected = true;
									arrMPSrc = arrMP;
								}   //if
								if (p.Id == partSelID)
									reg.Selected = true;
								if (bSrc)
								{
									if (reg.Selected) listSrcObj.objRegion.Add(reg);
									else listSrcObj.objRegion.Insert(0, reg);
								}
								else
								{
									if (reg.Selected) listPrjObj.objRegion.Add(reg);
									else listPrjObj.objRegion.Insert(0, reg);
								}
							}   //foreach
						}   //if
					}   //if
				}//foreach
			}   //if
		} //AddObjectsReg

		/// <summary>
		/// "1" maps to true, "0" to false, and any other text, including an empty one, returns
		/// _default.
		/// </summary>
		private bool GetParam(string _value, bool _default)
		{
			if (_value == "1") return true;
			else if (_value == "0") return false;
			else return _default;
		} //GetParam

		/// <summary>
		/// Rounds every contour coordinate to two decimals by formatting with "0.00" and parsing
		/// back; both steps use the current culture, so they agree. Example: 10.456 becomes 10.46.
		/// </summary>
		private void RoundRegion(actObjRegion reg)
		{
			for (int i = 0; i < reg.CountContur; i++)
			{
				for (int j = 0; j < reg.objContur[i].X.Count; j++)
				{
					reg.objContur[i].X[j] = Convert.ToDouble(reg.objContur[i].X[j].ToString("0.00"));
				}   //for j
				for (int j = 0; j < reg.objContur[i].Y.Count; j++)
				{
					reg.objContur[i].Y[j] = Convert.ToDouble(reg.objContur[i].Y[j].ToString("0.00"));
				}   //for j
			}   //for i
		} //RoundRegion

		///<summary>Загрузка импортированного региона в список точек текущего контура</summary>
		private void RegionToList(actObjRegion reg, geomPointItem[] arrMPOld, bool only_this, geomContourItem tmpContour)
		{
			// Rounding comes first so imported coordinates are compared and stored at two
			// decimals.
			RoundRegion(reg);

			List<geomPointItem> lstOldGeoPoint;
			if (arrMPOld != null)
				lstOldGeoPoint = new List<geomPointItem>(arrMPOld);
			else
				lstOldGeoPoint = new List<geomPointItem>();

			// The grid-related lists are cleared here; the callers have already cleared pgPoints.
			listPoint.Clear();
			listPointAux.Clear();
			listCont.Clear();
			long prOId = int.MinValue;
			geomSegmentItem[] arrSg = null;
			int num = 1;
			if (this.curObject != null)
			{
				prOId = this.curObject.Id;
				arrSg = geomSegmentItem.GetObjectSegments(prOId, false);
			}
			ALLObjectInfoItem oiThis = this.curObject;
			geomPointStatus NotAltStatus;
			geomSegmentStatus segNotAlt;
			geomPointItem[] arrOldPointSrc = null, arrOldPointPrj = null;
			geomSegmentItem[] segOldPrj = null, segOldSrc = null;
			// For an object with a File, source points are filtered by the object's number, new
			// points get isOld, and reused source segments get NotPosition added to their status.
			if (oiThis.File != null)
			{
				arrOldPointSrc = ALLFileInfoItem.GetSourcePoints(oiThis.File.Id, false, oiThis.zuVellenixlNumber);
				num = 1;
				segOldSrc = ALLFileInfoItem.GetSourceSegments(oiThis.File.Id, false);
				NotAltStatus = geomPointStatus.isOld;
				segNotAlt = geomSegmentStatus.NotPosition;
			}   //if
			else
			{
				segOldPrj = geomSegmentItem.GetProjectSegments(oiThis.Project, false);
				// Otherwise the cbOrder setting decides the source set: "1" restricts source
				// points to the first previous number and takes the numbering start from NextNum,
				// while anything else takes all source points and numbers from 1. New points get
				// status 0, and reused source segments gain IsNew.
				if (!GetParam(SetupParams.GetValue("cbOrder", true), false))
				{
					arrOldPointSrc = ALLFileInfoItem.GetSourcePoints(oiThis.Project.File.Id, false);
					num = 1;
				}
				else
				{
					arrOldPointSrc = ALLFileInfoItem.GetSourcePoints(oiThis.Project.File.Id, false, oiThis.zuPrevNumbers[0]);
					num = geomPointItem.NextNum(arrOldPointPrj, 0);
				}
				segOldSrc = ALLFileInfoItem.GetSourceSegments(oiThis.Project.File.Id, false);
				NotAltStatus = 0;
				segNotAlt = geomSegmentStatus.IsNew;
			}//else

			// Orders continue after the old points: with five old points the first imported point
			// gets order 6.
			double order = (lstOldGeoPoint.Count + 1);
			for (int ic = 0; ic < reg.CountContur; ic++)
			{
				actObjContur cont = reg.objContur[ic];
				// A contour with fewer than two points cannot form a segment and is skipped.
				if (cont.CountPoint < 2) continue;

				// The grid row where this contour starts; its tag is repeated later as the closing
				// row.
				int controw = pgPoints.RowsCount;
				// At most one less than the point limit is taken; extra points are dropped.
				int count = System.Math.Min(cont.CountPoint, _ctrlObjectPoints.lmTPPoint - 1);
				geomPointItem mp = null;
				geomPointItem mpBeg = null, mpPrev = null, mpMem = null, mpFirst = null;
				for (int ip = 0; ip < count; ip++)
				{
					// Only the last point taken gets EndOfCont; reused points have any stored
					// EndOfCont cleared first.
					geomPointStatus end = (ip + 1 == count) ? geomPointStatus.EndOfCont : geomPointStatus.NotPosition;

					string mpNum = String.Empty;
					if (cont.Num.Count > 0)
						mpNum = cont.Num[ip];
					mp = geomPointItem.FindPoint(arrOldPointPrj, cont.X[ip], cont.Y[ip]);
					if (only_this)
						mp = null;
					if (mp != null)
					{
						mp = new geomPointItem(tmpContour.Id,
											   null,
											   null,
											   geomPointStatus.NotPosition,
											   geomPointStatus.NotPosition,
											   mpNum == string.Empty ? mp.pntNum : mpNum,
											   order,
											   mp.pntX,
											   mp.pntY,
											   mp.pntHDown,
											   mp.pntHUp,
											   mp.pntError,
											   mp.pntStatus & ~geomPointStatus.EndOfCont | end,
											   mp.pntMethod,
											   mp.pntWay,
											   mp.pntKind,
											   mp.pntIsDel,
											   false,
											   mp.pntFormula,
											   mp.pntUtPointId, false, true, false);
					}//if
					else
					{
						mp = geomPointItem.FindPoint(arrOldPointSrc, cont.X[ip], cont.Y[ip]);
						if (only_this) mp = null;
						if (mp != null)
						{
							mp = new geomPointItem(tmpContour.Id,
												null,
												null,
												geomPointStatus.NotPosition,
												geomPointStatus.NotPosition,
												mpNum == string.Empty ? mp.pntNum : mpNum,
												order,
												mp.pntX,
												mp.pntY,
												mp.pntHDown,
												mp.pntHUp,
												mp.pntError,
												mp.pntStatus & ~geomPointStatus.EndOfCont | end,
												mp.pntMethod,
												mp.pntWay,
												mp.pntKind,
												mp.pntIsDel,
												false,
												mp.pntFormula,
												mp.pntUtPointId, false, true, false);
						}   //if
						else
						{
							geomPointStatus posPrev = (mpMem != null) ? mpMem.pntStatus : geomPointStatus.NotPosition;

							// A new point is created with the previous point mpMem and that
							// point's status; reused points are created without neighbours.
							mp = new geomPointItem(tmpContour.Id,
												   mpMem,
												   null,
												   posPrev,
												   geomPointStatus.NotPosition,
												   mpNum == string.Empty ? (num++).ToString() : mpNum,
												   order,
												   cont.X[ip],
												   cont.Y[ip],
												   double.MinValue,
												   double.MinValue,
												   0,
												   NotAltStatus | end,
												   string.Empty,
												   string.Empty,
												   string.Empty,
												   false,
												   false,
												   string.Empty,
												   -1,
												   false, true, false);
							// Clearing mpMem skips the segment block below for a new point, since
							// its constructor already received the previous point.
							mpMem = null;
						}//if
					}//if
					mpPrev = null;
					// A point that failed to save (Id long.MinValue) stops this contour.
					if (mp.Id == long.MinValue)
					{
						break;
					}   //if
					if (ip == 0)
					{
						mpBeg = null;
						mpFirst = mp;
					}   //if
					// Segment attributes are copied from a matching project segment; failing that,
					// from a matching source segment with segNotAlt added; failing both, they
					// start empty.
					if (mpMem != null)
					{
						geomSegmentItem s = geomSegmentItem.FindSegmentByCoords(segOldPrj, mp, mpMem);
						if (s != null)
						{
							s = new geomSegmentItem(mpMem, mp,
								s.segAgree,
								s.segStatus,
								s.segError,
								s.segDescr,
								s.segNear,
								s.segNote, s.segIsDel, false);
						}   //if
						else
						{
							s = geomSegmentItem.FindSegmentByCoords(segOldSrc, mp, mpMem);
							
							if (s != null)
							{
								s = new geomSegmentItem(mpMem, mp,
									s.segAgree,
									s.segStatus |
									segNotAlt,
									s.segError,
									s.segDescr,
									s.segNear,
									s.segNote, s.segIsDel, false);
							}   //if
							else
							{
								double error = 0;
								// The new segment's error is the sum of both point errors only
								// when both are nonzero: 0.1 and 0.2 give 0.3, while 0.1 and 0
								// give 0.
								if (mpMem.pntError != 0 & mp.pntError != 0)
								{
									error = mpMem.pntError + mp.pntError;
								}   //if
								s = new geomSegmentItem(mpMem, mp,
									0,
									0,
									error,
									string.Empty,
									string.Empty,
									string.Empty, false, false);

							}   //if

						}   //if
					}   //if
					mpMem = mp;
					AddRow(-1, mp, false);
					order++;
				}   //if
				// A closing segment and closing row are added only when this contour added rows.
				if (controw < pgPoints.RowsCount)
				{
					if (mpBeg != null && mpPrev != null)
					{
						if (geomSegmentItem.FindSegmentByIds(arrSg, mpBeg, mpPrev) != null)
						{
							mpMem = null;
						}   //if
					}   //if
					// The closing segment from the last point back to the first follows the same
					// attribute rules as the other segments.
					if (mpMem != null)
					{
						geomSegmentItem s = geomSegmentItem.FindSegmentByCoords(segOldPrj, mpFirst, mpMem);
						if (s != null)
						{
							s = new geomSegmentItem(mpMem, mpFirst,
								s.segAgree,
								s.segStatus,
								s.segError,
								s.segDescr,
								s.segNear,
								s.segNote, s.segIsDel, false);
						}   //if
						else
						{
							s = geomSegmentItem.FindSegmentByCoords(segOldSrc, mpFirst, mpMem);
							if (s != null)
							{
								s = new geomSegmentItem(mpMem, mpFirst,
									s.segAgree,
									s.segStatus |
									segNotAlt,
									s.segError,
									s.segDescr,
									s.segNear,
									s.segNote, s.segIsDel, false);
							}   //if
							else
							{
								double error = 0;
								if (mpMem.pntError != 0 & mpFirst.pntError != 0)
								{
									error = mpMem.pntError + mpFirst.pntError;
								}   //if
								s = new geomSegmentItem(mpMem, mpFirst,
									0,
									0,
									error,
									string.Empty,
									string.Empty,
									string.Empty, false, false);

							}   //if

						}   //if
					}   //if
					// The closing row repeats the tag of the contour's first row in bold, and its
					// index is recorded in listCont.
					int row = AddRow(-1, pgPoints.GetTagType<geomPointItem>(controw), true);
					listCont.Add(row);
				}   //if
			}   //for ic
			// A missing area (0 or MinValue) is computed and rounded to two decimals away from
			// zero: 12.125 becomes 12.13.
			if (reg.Square == 0 || reg.Square == Double.MinValue)
				reg.Square = Math.Round(ALLObjectInfoItem.CalcSquareRegion(reg), 2, MidpointRounding.AwayFromZero);
			// The contour is saved with the new area and an inaccuracy of 0; its other fields are
			// kept.
			tmpContour.Alter(tmpContour.cnIsNew, tmpContour.cnObjectId, tmpContour.cnNumberRecord, reg.Square, 0, tmpContour.cnTypeObject,
				tmpContour.cnTypeContour, tmpContour.cnVidContour, tmpContour.cnNumZone, tmpContour.cnSystemCoordinat, tmpContour.cnFormula);
			// The selected contour row takes the updated contour as its tag and text.
			pgContours.SetTag(pgContours.SelectedRows[0], tmpContour);
			pgContours.UpdateRow(pgContours.SelectedRows[0], this.GetContourRowValue(tmpContour));
			mapDrawCurrentParcel(false, 0, ViewMap);
			EnableCloseCont();
		} //RegionToList
		
		
		///<summary>Сохранение импортированного региона в заданный контур</summary>
		private void RegionToListImport(actObjRegion reg, geomPointItem[] arrMPOld, bool only_this, geomContourItem tmpContour)
		{
			RoundRegion(reg);

			long prOId = int.MinValue;
			geomSegmentItem[] arrSg = null;
			int num = 1;
			if (this.curObject != null)
			{
				prOId = this.curObject.Id;
				arrSg = geomSegmentItem.GetObjectSegments(prOId, false);
			}
			ALLObjectInfoItem oiThis = this.curObject;
			geomPointStatus NotAltStatus;
			geomSegmentStatus segNotAlt;
			geomPointItem[] arrOldPointSrc = null, arrOldPointPrj = null;
			geomSegmentItem[] segOldPrj = null, segOldSrc = null;
			if (oiThis.File != null)
			{
				arrOldPointSrc = ALLFileInfoItem.GetSourcePoints(oiThis.File.Id, false, oiThis.zuVellenixlNumber);
				num = 1;
				segOldSrc = ALLFileInfoItem.GetSourceSegments(oiThis.File.Id, false);
				NotAltStatus = geomPointStatus.isOld;
				segNotAlt = geomSegmentStatus.NotPosition;
			}   //if
			else
			{
				segOldPrj = geomSegmentItem.GetProjectSegments(oiThis.Project, false);
				if (!GetParam(SetupParams.GetValue("cbOrder", true), false))
				{
					arrOldPointSrc = ALLFileInfoItem.GetSourcePoints(oiThis.Project.File.Id, false);
					num = 1;
				}
				else
				{
					arrOldPointSrc = ALLFileInfoItem.GetSourcePoints(oiThis.Project.File.Id, false, oiThis.zuPrevNumbers[0]);
					num = geomPointItem.NextNum(arrOldPointPrj, 0);
				}
				segOldSrc = ALLFileInfoItem.GetSourceSegments(oiThis.Project.File.Id, false);
				NotAltStatus = 0;
				segNotAlt = geomSegmentStatus.IsNew;
			}//else

			double order = 1;
			for (int ic = 0; ic < reg.CountContur; ic++)
			{
				actObjContur cont = reg.objContur[ic];
				if (cont.CountPoint < 2) continue;

				int controw = pgPoints.RowsCount;
				int count = System.Math.Min(cont.CountPoint, _ctrlObjectPoints.lmTPPoint - 1);
				geomPointItem mp = null;
				geomPointItem mpBeg = null, mpMem = null;
				for (int ip = 0; ip < count; ip++)
				{
					geomPointStatus end = (ip + 1 == count) ? geomPointStatus.EndOfCont : geomPointStatus.NotPosition;

					string mpNum = String.Empty;
					if (cont.Num.Count > 0)
						mpNum = cont.Num[ip];
					mp = geomPointItem.FindPoint(arrOldPointPrj, cont.X[ip], cont.Y[ip]);
					if (only_this)
						mp = null;
					if (mp != null)
					{
						mp = new geomPointItem(tmpContour.Id,
											   null,
											   null,
											   geomPointStatus.NotPosition,
											   geomPointStatus.NotPosition,
											   mpNum == string.Empty ? mp.pntNum : mpNum,
											   order,
											   mp.pntX,
											   mp.pntY,
											   mp.pntHDown,
											   mp.pntHUp,
											   mp.pntError,
											   mp.pntStatus & ~geomPointStatus.EndOfCont | end,
											   mp.pntMethod,
											   mp.pntWay,
											   mp.pntKind,
											   mp.pntIsDel,
											   false,
											   mp.pntFormula,
											   mp.pntUtPointId, false, true, false);
					}//if
					else
					{
						mp = geomPointItem.FindPoint(arrOldPointSrc, cont.X[ip], cont.Y[ip]);
						if (only_this) mp = null;
						if (mp != null)
						{
							mp = new geomPointItem(tmpContour.Id,
												null,
												null,
												geomPointStatus.NotPosition,
												geomPointStatus.NotPosition,
												mpNum == string.Empty ? mp.pntNum : mpNum,
												order,
												mp.pntX,
												mp.pntY,
												mp.pntHDown,
												mp.pntHUp,
												mp.pntError,
												mp.pntStatus & ~geomPointStatus.EndOfCont | end,
												mp.pntMethod,
												mp.pntWay,
												mp.pntKind,
												mp.pntIsDel,
												false,
												mp.pntFormula,
												mp.pntUtPointId, false, true, false);
						}   //if
						else
						{
							geomPointStatus posPrev = (mpMem != null) ? mpMem.pntStatus : geomPointStatus.NotPosition;

							mp = new geomPointItem(tmpContour.Id,
												   mpMem,
												   null,
												   posPrev,
												   geomPointStatus.NotPosition,
												   mpNum == string.Empty ? (num++).ToString() : mpNum,
												   order,
												   cont.X[ip],
												   cont.Y[ip],
												   double.MinValue,
												   double.MinValue,
												   0,
												   NotAltStatus | end,
												   string.Empty,
												   string.Empty,
												   string.Empty,
												   false,
												   false,
												   string.Empty,
												   -1,
												   false, true, false);
							mpMem = null;
						}//if
					}//if
					if (mp.Id == long.MinValue)
					{
						break;
					}   //if
					// mpBeg keeps the contour's first point for the closing segment.
					if (ip == 0)
					{
						mpBeg = mp;
					}   //if
					if (mpMem != null)
					{
						geomSegmentItem s = geomSegmentItem.FindSegmentByCoords(segOldPrj, mp, mpMem);
						if (s != null)
						{
							s = new geomSegmentItem(mpMem, mp,
								s.segAgree,
								s.segStatus,
								s.segError,
								s.segDescr,
								s.segNear,
								s.segNote, s.segIsDel, false);
						}   //if
						else
						{
							s = geomSegmentItem.FindSegmentByCoords(segOldSrc, mp, mpMem);
							
							if (s != null)
							{
								s = new geomSegmentItem(mpMem, mp,
									s.segAgree,
									s.segStatus |
									segNotAlt,
									s.segError,
									s.segDescr,
									s.segNear,
									s.segNote, s.segIsDel, false);
							}   //if
							else
							{
								double error = 0;
								if (mpMem.pntError != 0 & mp.pntError != 0)
								{
									error = mpMem.pntError + mp.pntError;
								}   //if
								s = new geomSegmentItem(mpMem, mp,
									0,
									0,
									error,
									string.Empty,
									string.Empty,
									string.Empty, false, false);

							}   //if

						}   //if
					}   //if
					mpMem = mp;
					order++;
				}   //if
				// The closing error is the sum of the last and first point errors, and only when
				// both are nonzero.
				double errorClose = 0;
				if (mpMem.pntError != 0 & mpBeg.pntError != 0)
				{
					errorClose = mpMem.pntError + mpBeg.pntError;
				}   //if
				new geomSegmentItem(mpMem, mpBeg,
					0,
					0,
					errorClose,
					string.Empty,
					string.Empty,
					string.Empty, false, false);
			}   //for ic
			if (reg.Square == 0 || reg.Square == Double.MinValue)
				reg.Square = Math.Round(ALLObjectInfoItem.CalcSquareRegion(reg), 2, MidpointRounding.AwayFromZero);
			tmpContour.Alter(tmpContour.cnIsNew, tmpContour.cnObjectId, tmpContour.cnNumberRecord, reg.Square, 0, tmpContour.cnTypeObject,
				tmpContour.cnTypeContour, tmpContour.cnVidContour, tmpContour.cnNumZone, tmpContour.cnSystemCoordinat, tmpContour.cnFormula);
		} //RegionToListImport

		/// <summary>
		/// Draws background contours by kind: Outline contours become one polygon per simple
		/// contour after FillContours, TrueLine contours become segments plus a label at the
		/// contour centre, and Circle contours become a point at the centre. Only TrueLine contours
		/// set the label flag.
		/// </summary>
		private void mapSetBackgroundPointParcel(geomContourItem[] contours, string KN, long id, Color color)
		{
			double xmax = Double.MinValue;
			double ymax = Double.MinValue;
			double xmin = Double.MaxValue;
			double ymin = Double.MaxValue;
			double count = 0;

			foreach (geomContourItem cont in contours)
			{
				bool b = false;
				
				if (cont.cnVidContour == geomContourVid.Outline)
				{
					cont.FillContours();
					geomEasyContour[] listeasy = cont.cnEasyContours.ToArray();
					foreach (geomEasyContour easy in listeasy)
					{
						List<garveRo.PointD> listp = new List<PointD>();
						foreach (geomPointItem gpi in easy.PointArray)
						{
							listp.Add(new PointD(gpi.pntX, gpi.pntY));
							
						}
						ctrlMapSmall.AddPolygon(listp.ToArray(), cont.ViewFullNumber(KN), color, 7);
					}
				}
				else if (cont.cnVidContour == geomContourVid.TrueLine)
				{
					geomSegmentItem[] gsis = geomSegmentItem.GetContourSegments(cont.Id, cont.cnVidContour);
					foreach (geomSegmentItem gsi in gsis)
					{
						ctrlMapSmall.AddSegment(gsi.BegX, gsi.BegY, gsi.EndX, gsi.EndY, "",
													color, color, grLineType.ltSolid);
						xmin = Math.Min(xmin, Math.Min(gsi.BegX, gsi.EndX));
						ymin = Math.Min(ymin, Math.Min(gsi.BegY, gsi.EndY));
						xmax = Math.Max(xmax, Math.Max(gsi.BegX, gsi.EndX));
						ymax = Math.Max(ymax, Math.Max(gsi.BegY, gsi.EndY));
						count++;
						b = true;
					}
				}
				else if (cont.cnVidContour == geomContourVid.Circle)
				{
					ctrlMapSmall.AddPoint((int)cont.RadiusPointId, cont.RadiusPointId.ToString() + "pnt",
							cont.CenterX, cont.CenterY, cont.RadiusPointNum, color, color,
							int.MinValue, int.MinValue, double.MinValue, double.MinValue, 1, false, 0);
				}
				if (b)
				{
					// The label's id is the owner's id negated.
					ctrlMapSmall.AddLabelNoID(-id, cont.CenterX, cont.CenterY, cont.ViewFullNumber(KN), color, int.MinValue, int.MinValue, double.MinValue, double.MinValue, 3, false, 7f, 0);
				}
			}
		} //mapSetBackgroundPointParcel

		/// <summary>
		/// Draws every contour as back-layer segments, with both end points marked except on
		/// circles; a circle adds its centre point instead. A label is added whenever anything was
		/// drawn.
		/// </summary>
		private void mapSetBackgroundPointParcelBack(geomContourItem[] contours, string KN, long id, Color color)
		{
			double xmax = Double.MinValue;
			double ymax = Double.MinValue;
			double xmin = Double.MaxValue;
			double ymin = Double.MaxValue;
			double count = 0;

			foreach (geomContourItem cont in contours)
			{

				bool b = false;
				geomSegmentItem[] gsis = geomSegmentItem.GetContourSegments(cont.Id, cont.cnVidContour);
				foreach (geomSegmentItem gsi in gsis)
				{
					ctrlMapSmall.AddSegmentBack(gsi.BegX, gsi.BegY, gsi.EndX, gsi.EndY, "",
												color, color);
					if (cont.cnVidContour != geomContourVid.Circle)
					{
						ctrlMapSmall.AddPointBack((int)gsi.segBegPointId, gsi.BegX, gsi.BegY, gsi.BegNum,
						                          color, color,
						                          int.MinValue, int.MinValue, double.MinValue, double.MinValue,
						                          1, false, 0);
						ctrlMapSmall.AddPointBack((int)gsi.segEndPointId, gsi.EndX, gsi.EndY, gsi.EndNum,
						                          color, color,
						                          int.MinValue, int.MinValue, double.MinValue, double.MinValue,
						                          1, false, 0);
					}
					xmin = Math.Min(xmin, Math.Min(gsi.BegX, gsi.EndX));
					ymin = Math.Min(ymin, Math.Min(gsi.BegY, gsi.EndY));
					xmax = Math.Max(xmax, Math.Max(gsi.BegX, gsi.EndX));
					ymax = Math.Max(ymax, Math.Max(gsi.BegY, gsi.EndY));
					count++;
					b = true;
				}
				if (cont.cnVidContour == geomContourVid.Circle)
				{
					ctrlMapSmall.AddPointBack((int)cont.RadiusPointId, cont.CenterX, cont.CenterY, cont.RadiusPointNum, color, color, int.MinValue, int.MinValue, double.MinValue, double.MinValue, 1, false, 0);
					b = true;
				}
				if (b)
				{
					ctrlMapSmall.AddLabelBackNoId(-id, cont.CenterX, cont.CenterY, cont.ViewFullNumber(KN), color, int.MinValue, int.MinValue, double.MinValue, double.MinValue, 3, false, 7f, 0);
				}
			}
		} //mapSetBackgroundPointParcelBack

		/// <summary>
		/// With viewmap on, draws every parcel and its child parcels in colorOther; in every case
		/// it then goes on to the object layer.
		/// </summary>
		private void mapDrawBackgroundAllParcel(bool viewmap)
		{
			if (viewmap)
			{
				ALLParcelInfoItem[] arrParcel = curObject.GetParcelList();
				foreach (ALLParcelInfoItem parcel in arrParcel)
				{
					mapSetBackgroundPointParcel(geomContourItem.GetContourList(parcel.Id, geomContourTypeObject.ObjectArea, parcel.zuVellenixlNumber), parcel.zuVellenixlNumber, parcel.Id, colorOther);
					ALLParcelInfoItem[] part = parcel.GetChildList();
					foreach (ALLParcelInfoItem parcelpart in part)
					{
						mapSetBackgroundPointParcel(geomContourItem.GetContourList(parcelpart.Id, geomContourTypeObject.ObjectArea, parcelpart.zuVellenixlNumber), parcelpart.zuVellenixlNumber, parcelpart.Id, colorOther);
					}
				}
				GC.Collect();
			}//if
			mapDrawBackgroundCurrentObject(viewmap);
		} //mapDrawBackgroundAllParcel

		/// <summary>
		/// Draws only the current parcel and its children, in colorCurrent, then the object layer.
		/// </summary>
		private void mapDrawBackgroundCurrentParcel(bool viewmap)
		{
			if (viewmap)
			{
				if (curParcel != null)
				{
					mapSetBackgroundPointParcel(geomContourItem.GetContourList(curParcel.Id,
																			   geomContourTypeObject.ObjectArea, curParcel.zuVellenixlNumber),
												curParcel.zuVellenixlNumber,
												curParcel.Id, colorCurrent);
					foreach (ALLParcelInfoItem parcelpart in curParcel.GetChildList())
					{
						mapSetBackgroundPointParcel(geomContourItem.GetContourList(parcelpart.Id, geomContourTypeObject.ObjectArea, parcelpart.zuVellenixlNumber), parcelpart.zuVellenixlNumber, parcelpart.Id, colorCurrent);
					}
				}//if
				GC.Collect();
			}//if
			mapDrawBackgroundCurrentObject(viewmap);
		} //mapDrawBackgroundCurrentParcel

		/// <summary>
		/// Draws the object's ObjectLand contours and its parts' ObjectPart contours on the back
		/// layer in colorObject.
		/// </summary>
		private void mapDrawBackgroundCurrentObject(bool viewmap)
		{
			if (viewmap)
			{
				mapSetBackgroundPointParcelBack(geomContourItem.GetContourList(this.curObject.Id, geomContourTypeObject.ObjectLand, this.curObject.zuVellenixlNumber), this.curObject.zuVellenixlNumber, this.curObject.Id, this.colorObject);
				foreach (ALLObjPartInfoItem parcelpart in this.curObject.GetPartList())
				{
					mapSetBackgroundPointParcelBack(geomContourItem.GetContourList(parcelpart.Id, geomContourTypeObject.ObjectPart, parcelpart.partNumberRecord), parcelpart.partNumberRecord, parcelpart.Id, colorObject);
				}
				GC.Collect();
			}//if
		} //mapDrawBackgroundCurrentObject

		/// <summary>
		/// Shorthand that passes true for LoadLSetup and save.
		/// </summary>
		private void mapDrawCurrentParcel(bool prscale, int scale, bool viewmap)
		{
			mapDrawCurrentParcel(prscale, scale, true, true, viewmap);
		} //mapDrawCurrentParcel

		private void mapDrawCurrentParcel(bool prscale, int scale, bool LoadLSetup, bool save, bool viewmap)
		{
			// The other-XML layer lives in the parent file's document folder, named after the
			// file's Id with "_Other.xml".
			string fileInfo = this.curObject.FileParent.GetDocDir(true) + "\\" + this.curObject.FileParent.Id.ToString() + "_Other.xml";

			if (viewmap)
			{
				// Everything is drawn between InitMapBegin and InitMapEnd: the other-XML layer,
				// then the background (all parcels or the current one, by prViewBack), then the
				// current contour.
				ctrlMapSmall.InitMapBegin();
				ctrlMapSmall.LoadOtherXML(fileInfo);
				if (prViewBack)
					mapDrawBackgroundAllParcel(ViewMap);
				else
					mapDrawBackgroundCurrentParcel(ViewMap);

				geomSegmentItem[] arrSegment = null;
				string number = String.Empty;
				Color color1 = Color.Red, color2 = Color.Blue;
				long Id = int.MinValue;
				// With a current parcel, the current contour's segments are drawn in black and
				// blue; without one no segments are loaded.
				if (curParcel != null)
				{
					if (curContour != null)
						arrSegment = geomSegmentItem.GetContourSegments(curContour.Id, curContour.cnVidContour);
					number = curParcel.zuVellenixlNumber;
					Id = curParcel.Id;
					color1 = System.Drawing.Color.Black;
				}//if
				double xmean = 0;
				double ymean = 0;
				double nsegxy = 0;
				
				if (arrSegment != null)
				{					
					foreach (geomSegmentItem s in arrSegment)
					{
						ctrlMapSmall.AddSegment(s.BegX, s.BegY, s.EndX, s.EndY, "", color1, color2, grLineType.ltSolid);
						
						// Circle contours show no end-point markers and add only their centre
						// point after the loop.
						if (curContour.cnVidContour != geomContourVid.Circle)
						{
							ctrlMapSmall.AddPoint((int)s.segBegPointId, s.segBegPointId.ToString() + "pnt", s.BegX, s.BegY, s.BegNum, color1, color2, int.MinValue, int.MinValue, double.MinValue, double.MinValue, 1, false, 0);
							ctrlMapSmall.AddPoint((int)s.segEndPointId, s.segEndPointId.ToString() + "pnt", s.EndX, s.EndY, s.EndNum, color1, color2, int.MinValue, int.MinValue, double.MinValue, double.MinValue, 1, false, 0);
						}
						xmean += s.BegX + s.EndX;
						ymean += s.BegY + s.EndY;
						nsegxy++;
						nsegxy++;
						
					}   //foreach
					if (curContour.cnVidContour == geomContourVid.Circle)
					{
						ctrlMapSmall.AddPoint((int)curContour.RadiusPointId, curContour.RadiusPointId.ToString() + "pnt", curContour.CenterX, curContour.CenterY, curContour.RadiusPointNum, color1, color2, int.MinValue, int.MinValue, double.MinValue, double.MinValue, 1, false, 0);
					}
				}   //if

				ctrlMapSmall.InitMapEnd();
				ctrlMapSmall.Refresh();
				arrSegment = null;
				GC.Collect();
			}//if
			else
			{
				// With the map view off, only the other-XML layer is loaded.
				ctrlMapSmall.InitMapBegin();
				ctrlMapSmall.LoadOtherXML(fileInfo);
				ctrlMapSmall.InitMapEnd();
				ctrlMapSmall.Refresh();
			}//else

		} //mapDrawCurrentParcel

		/// <summary>
		/// Raised by the map toolbar: the property setter passes the background flag back to the
		/// map, and the map is redrawn at the current scale.
		/// </summary>
		private void map_PropEvent(bool ViewBack, bool ViewLabel)
		{
			prViewBack = ViewBack;
			mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
		} //map_PropEvent

		private void tsmiCSV_Click(object sender, EventArgs e)
		{
			ImportCSV();
		} //tsmiCSV_Click

		private void tsmiMIF_Click(object sender, EventArgs e)
		{
			ImportMIF();
		} //tsmiMIF_Click

		private void tsmeCSV_Click(object sender, EventArgs e)
		{
			ExportCSV();
		} //tsmeCSV_Click

		private void tsmeMIF_Click(object sender, EventArgs e)
		{
			ExportMIF();
		} //tsmeMIF_Click

		/// <summary>
		/// Replaces the current contour's points with the first region read from a CSV file. The
		/// old object points are collected first, and oldIsx from the import becomes only_this. The
		/// stored points are deleted before the grid is rebuilt, so curContour must be set.
		/// </summary>
		private void ImportCSV()
		{
			geomPointItem[] mpOld = null;
			if (curObject != null)
				mpOld = geomPointItem.GetObjectPoints(curObject.Id, true);
			bool oldIsx;
			actListRegion l = garveRo.RegConvert.ImportPointFromCSV(true, true, out oldIsx);
			if (l.CountRegion > 0)
			{
				curContour.DelPoints();
				pgPoints.ClearProp();
				RegionToList(l.objRegion[0], mpOld, oldIsx, curContour);
			}   //if
		} //ImportCSV

		/// <summary>
		/// Same flow as ImportCSV, reading MIF.
		/// </summary>
		private void ImportMIF()
		{
			geomPointItem[] mpOld = null;
			if (curObject != null)
				mpOld = geomPointItem.GetObjectPoints(curObject.Id, true);
			bool oldIsx;
			actListRegion l = garveRo.RegConvert.ImportPointFromMIF(true, out oldIsx);
			if (l.CountRegion > 0)
			{
				curContour.DelPoints();
				pgPoints.ClearProp();
				RegionToList(l.objRegion[0], mpOld, oldIsx, curContour);
			}   //if
		} //ImportMIF

		
		/// <summary>
		/// Same flow as ImportCSV, reading SHP.
		/// </summary>
		private void ImportSHP()
		{
			geomPointItem[] mpOld = null;
			if (curObject != null)
				mpOld = geomPointItem.GetObjectPoints(curObject.Id, true);
			bool oldIsx;
			allCommonTypeObmen.actListRegion l = garveRo.RegConvert.ImportPointFromSHP(true, out oldIsx);
			if (l.CountRegion > 0)
			{
				curContour.DelPoints();
				pgPoints.ClearProp();
				RegionToList(l.objRegion[0], mpOld, oldIsx, curContour);
			}   //if
		} //ImportSHP

		/// <summary>
		/// Replaces every contour of the current parcel. Existing contours are deleted, then each
		/// imported region becomes a new Outline contour numbered 1..n, or "-" when only one region
		/// is read. Points go in through RegionToListImport, and the whole view reloads. No
		/// old-point list is passed.
		/// </summary>
		private void ImportMIFAll()
		{
			geomPointItem[] mpOld = null;
			bool oldIsx;
			actListRegion l = garveRo.RegConvert.ImportPointFromMIF(true, out oldIsx);
			if (l.CountRegion > 0)
			{
				geomContourItem[] arrCont = null;
				if (curParcel != null)
					arrCont = geomContourItem.GetContourList(curParcel.Id, geomContourTypeObject.ObjectArea, curParcel.zuVellenixlNumber);
				foreach (geomContourItem c in arrCont)
				{
					c.Del();
				}//foreach
				for (int i = 0; i < l.CountRegion; i++)
				{
					string num = (i + 1).ToString();
					if (l.CountRegion == 1) num = "-";
					geomContourItem newc = new geomContourItem(true, curParcel.Id, num, 
					          0, 0, geomContourTypeObject.ObjectArea, geomContourType.Base, geomContourVid.Outline,"", "", "");
					RegionToListImport(l.objRegion[i], mpOld, oldIsx, newc);
				}//for i
				FillPointsDB();
			}   //if
		} //ImportMIFAll

		/// <summary>
		/// Same flow as ImportMIFAll, reading SHP.
		/// </summary>
		private void ImportSHPAll()
		{
			geomPointItem[] mpOld = null;
			bool oldIsx;
			allCommonTypeObmen.actListRegion l = garveRo.RegConvert.ImportPointFromSHP(true, out oldIsx);
			if (l.CountRegion > 0)
			{
				geomContourItem[] arrCont = null;
				if (curParcel != null)
					arrCont = geomContourItem.GetContourList(curParcel.Id, geomContourTypeObject.ObjectArea, curParcel.zuVellenixlNumber);
				foreach (geomContourItem c in arrCont)
				{
					c.Del();
				}//foreach
				for (int i = 0; i < l.CountRegion; i++)
				{
					string num = (i + 1).ToString();
					if (l.CountRegion == 1) num = "-";
					geomContourItem newc = new geomContourItem(true, curParcel.Id, num, 
					          0, 0, geomContourTypeObject.ObjectArea, geomContourType.Base, geomContourVid.Outline,"", "", "");

					RegionToListImport(l.objRegion[i], mpOld, oldIsx, newc);
				}//for i
				FillPointsDB();
			}   //if
		} //ImportSHPAll


		/// <summary>
		/// Collects the grid points into one region for CSV export and leaves out closing rows.
		/// Example: rows A, B, C(EndOfCont), A*, D: A starts contour 1; C sets nContinue because of
		/// its flag; A* is skipped because the row above it ends a contour; D then starts contour
		/// 2. Angle and distance are written as 0 for every point.
		/// </summary>
		private void ExportCSV()
		{
			actListRegion reg = new actListRegion();
			bool nContinue = true;
			reg.objRegion.Add(new actObjRegion("", -1));
			int ic = 0;
			for (int ip = 1; ip < pgPoints.RowsCount; ip++)
			{
				if (ip == 1)
				{
					if (nContinue)
					{
						ic++;
						reg.objRegion[0].objContur.Add(new actObjContur());
						nContinue = false;
					}//if
					else
						nContinue = (((geomPointItem)pgPoints.GetTag(ip)).pntStatus & geomPointStatus.EndOfCont) == geomPointStatus.EndOfCont;
					geomPointItem mp = (geomPointItem)pgPoints.GetTag(ip);
					reg.objRegion[0].objContur[ic - 1].X.Add(mp.pntX);
					reg.objRegion[0].objContur[ic - 1].Y.Add(mp.pntY);
					reg.objRegion[0].objContur[ic - 1].Angle.Add(0);
					reg.objRegion[0].objContur[ic - 1].Distance.Add(0);
				}//if
				else
				{
					if ((((geomPointItem)pgPoints.GetTag(ip - 1)).pntStatus & geomPointStatus.EndOfCont) != geomPointStatus.EndOfCont)
					{
						if (nContinue)
						{
							ic++;
							reg.objRegion[0].objContur.Add(new actObjContur());
							nContinue = false;
						}//if
						else
							nContinue = (((geomPointItem)pgPoints.GetTag(ip)).pntStatus & geomPointStatus.EndOfCont) == geomPointStatus.EndOfCont;
						geomPointItem mp = (geomPointItem)pgPoints.GetTag(ip);
						reg.objRegion[0].objContur[ic - 1].X.Add(mp.pntX);
						reg.objRegion[0].objContur[ic - 1].Y.Add(mp.pntY);
						reg.objRegion[0].objContur[ic - 1].Angle.Add(0);
						reg.objRegion[0].objContur[ic - 1].Distance.Add(0);
					}//if
				}//else
			}//for
			if (reg.CountRegion > 0)
				garveRo.RegConvert.ExportPointToCSV(reg);
		} //ExportCSV

		/// <summary>
		/// Same collection as ExportCSV, written as MIF.
		/// </summary>
		private void ExportMIF()
		{
			actListRegion reg = new actListRegion();
			bool nContinue = true;
			reg.objRegion.Add(new actObjRegion("", -1));
			int ic = 0;
			for (int ip = 1; ip < pgPoints.RowsCount; ip++)
			{
				if (ip == 1)
				{
					if (nContinue)
					{
						ic++;
						reg.objRegion[0].objContur.Add(new actObjContur());
						nContinue = false;
					}//if
					else
						nContinue = (((geomPointItem)pgPoints.GetTag(ip)).pntStatus & geomPointStatus.EndOfCont) == geomPointStatus.EndOfCont;
					geomPointItem mp = (geomPointItem)pgPoints.GetTag(ip);
					reg.objRegion[0].objContur[ic - 1].X.Add(mp.pntX);
					reg.objRegion[0].objContur[ic - 1].Y.Add(mp.pntY);
					reg.objRegion[0].objContur[ic - 1].Angle.Add(0);
					reg.objRegion[0].objContur[ic - 1].Distance.Add(0);
				}//if
				else
				{
					if ((((geomPointItem)pgPoints.GetTag(ip - 1)).pntStatus & geomPointStatus.EndOfCont) != geomPointStatus.EndOfCont)
					{
						if (nContinue)
						{
							ic++;
							reg.objRegion[0].objContur.Add(new actObjContur());
							nContinue = false;
						}//if
						else
							nContinue = (((geomPointItem)pgPoints.GetTag(ip)).pntStatus & geomPointStatus.EndOfCont) == geomPointStatus.EndOfCont;
						geomPointItem mp = (geomPointItem)pgPoints.GetTag(ip);
						reg.objRegion[0].objContur[ic - 1].X.Add(mp.pntX);
						reg.objRegion[0].objContur[ic - 1].Y.Add(mp.pntY);
						reg.objRegion[0].objContur[ic - 1].Angle.Add(0);
						reg.objRegion[0].objContur[ic - 1].Distance.Add(0);
					}//if
				}//else
			}//for
			if (reg.CountRegion > 0)
				garveRo.RegConvert.ExportPointToMIF(reg);
		} //ExportMIF

		/// <summary>
		/// Swaps X and Y of every point of the current parcel by passing pntY as X and pntX as Y to
		/// Alter, then reloads; running it twice restores the original coordinates.
		/// </summary>
		private void btnXY_Click(object sender, EventArgs e)
		{
			List<geomPointItem> mpOld = new List<geomPointItem>();
			mpOld.Clear();
			geomPointItem[] mpOldArr = null;
			if (curObject != null)
			{
				mpOldArr = geomPointItem.GetParcelPoints(curParcel.Id, false);
				foreach (geomPointItem i in mpOldArr)
				{
					mpOld.Add(i);
				}
			}
			foreach (geomPointItem mp in mpOld.ToArray())
			{
				mp.Alter(mp.pntNum, mp.pntOrder, mp.pntY, mp.pntX, mp.pntHDown, mp.pntHUp, mp.pntError, mp.pntStatus, mp.pntMethod, mp.pntWay, mp.pntKind, mp.pntIsDel, true, mp.pntFormula, mp.pntUtPointId, false);
			}
			FillPointsDB();

		} //btnXY_Click

		/// <summary>
		/// After a confirmation that defaults to No, deletes the current contour's points and
		/// reloads from the parcel level.
		/// </summary>
		private void btnDelAll_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Все данные будут удалены. Продолжить?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				if (curContour != null)
					curContour.DelPoints();
				FillPointsDB();
			}   //if
		} //btnDelAll_Click

		/// <summary>
		/// Selects every row after the header one by one, closing rows included.
		/// </summary>
		private void btnSelectAllPoint_Click(object sender, EventArgs e)
		{
			int all = pgPoints.RowsCount;
			for (int ip = 1; ip < all; ip++)
			{
				pgPoints.SelectRow(ip);
			}   //for
		} //btnSelectAllPoint_Click

		/// <summary>
		/// Closes the open tail under the same rule as EnableCloseCont. The first point is the
		/// first data row, or the row after the last closing row. The last row gains EndOfCont, a
		/// segment from it back to the first point is created, and the new closing row is recorded
		/// in listCont.
		/// </summary>
		private void btnCloseCont_Click(object sender, EventArgs e)
		{
			if (pgPoints.DataRowsCount < 3) return;
			geomPointItem mpBeg;
			if (listCont.Count == 0)
			{
				mpBeg = (geomPointItem)pgPoints.GetTag(pgPoints.HeadRowsCount);
			}   //if
			else
			{
				if (pgPoints.RowsCount - listCont[listCont.Count - 1] > 3)
					mpBeg = (geomPointItem)pgPoints.GetTag(listCont[listCont.Count - 1] + 1);
				else
					return;
			}   //else
			geomPointItem mpEnd = (geomPointItem)pgPoints.GetTag(pgPoints.RowsCount - 1);
			if (mpEnd.Alter(mpEnd.pntStatus | geomPointStatus.EndOfCont, true))
			{
				long fileId = int.MinValue;
				if (curObject != null)
				{
					fileId = curObject.FileParent.Id;
				}
				// The closing segment gets IsNew when the parent file's source segments already
				// hold one with the same coordinates.
				geomSegmentItem[] arr = ALLFileInfoItem.GetSourceSegments(fileId, true);
				geomSegmentStatus stolnw = geomSegmentStatus.NotPosition;
				geomSegmentItem s = geomSegmentItem.FindSegmentByCoords(arr, mpEnd, mpBeg);
				if (s != null)
				{
					stolnw = geomSegmentStatus.IsNew;
				}   //if
				geomSegmentItem newS = new geomSegmentItem(mpEnd, mpBeg,
					0,
					stolnw,
					double.MinValue, String.Empty, String.Empty, String.Empty, false, true);
				int row = AddRow(-1, mpBeg, true);
				listCont.Add(row);
			}   //if
			mapDrawCurrentParcel(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap);
		} //btnCloseCont_Click

		/// <summary>
		/// Handles the contour grid's actions; Select loads the chosen contour's points only when
		/// its Id differs from the current one.
		/// </summary>
		private void pgContours_PropEvent(object sender, ZUDPropControlEventsArg e)
		{
			geomContourItem cur = (geomContourItem)e.Tag;
			geomContourItem oii;
			_frmEditContur dlgContour;
			bool equ = false;
			switch (e.Action)
			{
				case ZUDPropActions.SelectRow:
					break;
				case ZUDPropActions.Insert:
					// A new Outline contour is numbered by the row count before it is added.
					oii = new geomContourItem(true, curParcel.Id,
						this.pgContours.RowsCount.ToString(),
						0, 0, geomContourTypeObject.ObjectArea, geomContourType.Base, geomContourVid.Outline,"", "", "");
					this.pgContours.AddRow(-1, this.GetContourRowValue(oii), oii);
					// Once a second contour appears (RowsCount 3), the one in row 1 is renumbered
					// "1"; on removal down to RowsCount 2 the remaining one becomes "-", matching
					// single-contour imports.
					if (this.pgContours.RowsCount == 3)
					{
						geomContourItem cnt = (geomContourItem)this.pgContours.GetTag(1);
						cnt.Alter(cnt.cnIsNew, cnt.cnObjectId, "1", cnt.cnArea,
											 cnt.cnInaccuracy, cnt.cnTypeObject,
											 cnt.cnTypeContour, cnt.cnVidContour, cnt.cnNumZone, cnt.cnSystemCoordinat, cnt.cnFormula);
						this.pgContours.UpdateRow(1, this.GetContourRowValue(cnt));
						this.pgContours.SetTag(1, cnt);
					}
					break;
				case ZUDPropActions.Edit:
					dlgContour = new _frmEditContur();
					dlgContour.curContour = cur;
					dlgContour.curObject = curObject;
					dlgContour.FillBD(curObject.FileParent.flType);
					if (dlgContour.ShowDialog() == DialogResult.OK)
					{
						this.pgContours.UpdateRow(e.Row, this.GetContourRowValue(dlgContour.curContour));
						this.pgContours.SetTag(e.Row, dlgContour.curContour);
					}//if
					break;
				case ZUDPropActions.Check:
					break;
				case ZUDPropActions.Remove:
					if (this.pgContours.RowsCount > 1)
					{
						if (MessageBox.Show("Вы действительно хотите удалить контур " + cur.cnNumberRecord + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							cur.Del();
							this.pgContours.RemRow(e.Row);

							if (this.pgContours.RowsCount == 2)
							{
								geomContourItem cnt = (geomContourItem)this.pgContours.GetTag(1);
								cnt.Alter(cnt.cnIsNew, cnt.cnObjectId, "-", cnt.cnArea,
													 cnt.cnInaccuracy, cnt.cnTypeObject,
													 cnt.cnTypeContour, cnt.cnVidContour, cnt.cnNumZone, cnt.cnSystemCoordinat, cnt.cnFormula);
								this.pgContours.UpdateRow(1, this.GetContourRowValue(cnt));
								this.pgContours.SetTag(1, cnt);
							}
							// Raising Select afterwards makes the grid report its new selection,
							// which updates curContour and the points.
							this.pgContours.DoPropEvent(ZUDPropActions.Select);
						}   //if
					}//if
					break;
				case ZUDPropActions.Select:
					if ((this.curContour != null) & (cur != null))
					{
						if (this.curContour.Id == cur.Id) equ = true;
					}
					this.curContour = cur;
					if ((this.curContour != null) & (!equ))
					{
						FillPointsContour(false);
					}
					// Without a contour, the point grid is emptied.
					if (this.curContour == null)
					{
						this.pgPoints.ClearProp();
					}
					this.RefreshControlMode();
					break;
			}   //switch			
		} //pgContours_PropEvent

		private void tsmiImportAll_Click(object sender, EventArgs e)
		{
			ImportMIFAll();
		} //tsmiImportAll_Click

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			if (openXML.ShowDialog() == DialogResult.OK)
			{
				// Imports parcel data from the chosen XML file for the current object with the
				// same point limit, then reloads.
				XMLImport._GetXMLImport().XMLImportParcel(openXML.FileName, _ctrlObjectPoints.lmTPPoint, curObject);
				FillPointsDB();
			}   //if
		} //toolStripMenuItem1_Click

		/// <summary>
		/// Handles the parcel grid's actions; Select loads the chosen parcel's contours only when
		/// its Id differs from curParcel.
		/// </summary>
		private void pgParcel_PropEvent(object sender, ZUDPropControlEventsArg e)
		{
			ALLParcelInfoItem cur = (ALLParcelInfoItem)e.Tag;
			bool equ = false;
			switch (e.Action)
			{
				case ZUDPropActions.SelectRow:
					break;
				case ZUDPropActions.Insert:
					frm = new EditOldNumberItem(0);
					frm.Init(string.Empty, "03", DateTime.MinValue, string.Empty, false, false, euDataType.dtInt);
					if (frm.ShowDialog() == DialogResult.OK)
					{
						// A new parcel starts with Id int.MinValue and is stored by Save with the
						// number typed into the dialog.
						ALLParcelInfoItem oii = new ALLParcelInfoItem(curObject, int.MinValue);
						oii.Save(frm.valNumber);
						pgParcel.AddRow(-1, GetParcelRowValue(oii), oii);
					}   //if
					break;
				case ZUDPropActions.Edit:
					frm = new EditOldNumberItem(0);
					frm.Init(cur.zuVellenixlNumber, "03", DateTime.MinValue, string.Empty, false, false, euDataType.dtInt);
					if (frm.ShowDialog() == DialogResult.OK)
					{
						cur.Save(frm.valNumber);
						this.pgParcel.UpdateRow(e.Row, this.GetParcelRowValue(cur));
						this.pgParcel.SetTag(e.Row, cur);
					}//if
					break;
				case ZUDPropActions.Check:
					break;
				case ZUDPropActions.Remove:
					if (MessageBox.Show("Вы действительно хотите удалить участок " + cur.zuVellenixlNumber + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						cur.Del();
						this.pgParcel.RemRow(e.Row);
						// Raising Select after removal lets the grid move the current parcel to
						// its new selection.
						this.pgParcel.DoPropEvent(ZUDPropActions.Select);
					}   //if
					break;
				case ZUDPropActions.Select:
					if ((this.curParcel != null) & (cur != null))
					{
						if (this.curParcel.Id == cur.Id) equ = true;
					}
					this.curParcel = cur;
					if ((this.curParcel != null) & (!equ))
					{
						FillParcelContour(curParcel);
					}
					if (this.curParcel == null)
					{
						this.pgContours.ClearProp();
					}
					this.RefreshControlMode();
					break;
			}   //switch			
		} //pgParcel_PropEvent

		/// <summary>
		/// Lets the user pick parcels to delete, shows each parcel number in a wait window while
		/// deleting, then reloads.
		/// </summary>
		private void tsmiDelParcel_Click(object sender, EventArgs e)
		{
			ALLParcelInfoItem[] prt = curObject.GetParcelList();
			clsRegister._frmDelKPT frm = new clsRegister._frmDelKPT();
			frm.InitData(prt);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				allWaitNoBorder wn = new allWaitNoBorder();

				ALLParcelInfoItem[] parcel = frm.GetParcelLst();

				foreach (ALLParcelInfoItem parc in parcel)
				{
					wn.ShowText("Удаление объекта " + parc.zuVellenixlNumber, "Выполнение операции");
					parc.Del();
					// Keeps the wait window painting between deletions.
					Application.DoEvents();
				}
				wn.Hide();
				FillPointsDB();
			}   //if
		} //tsmiDelParcel_Click

		/// <summary>
		/// Gives the contour group half of the width left after the points group. Example: panel
		/// 811 and points group 405 give (811-405)/2 = 203.
		/// </summary>
		private void panel1_Resize(object sender, EventArgs e)
		{
			groupBox2.Width = (panel1.Width - groupBox1.Width) / 2;
		} //panel1_Resize

		private void tsmiSHP_Click(object sender, EventArgs e)
		{
			ImportSHP();
		} //tsmiSHP_Click

		private void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			ImportSHPAll();
		} //toolStripMenuItem4_Click

		/// <summary>
		/// Handler of the parent import item; the format items beneath it do the work.
		/// </summary>
		private void tsmiImportAll_Click_1(object sender, EventArgs e)
		{

		} //tsmiImportAll_Click_1

		/// <summary>
		/// Shows the contour list dialog over every contour tag, then reloads whatever its result.
		/// </summary>
		private void toolStripMenuItem5_Click(object sender, EventArgs e)
		{
			frmListContourParcel dlg = new frmListContourParcel();
			dlg.InitData((object[])pgContours.GetTags());
			dlg.ShowDialog();
			FillPointsDB();
		} //toolStripMenuItem5_Click

		/// <summary>
		/// Same flow as ImportMIFAll, reading DXF.
		/// </summary>
		private void toolStripMenuItem6_Click(object sender, EventArgs e)
		{
			geomPointItem[] mpOld = null;
			bool oldIsx;
			allCommonTypeObmen.actListRegion l = garveRo.RegConvert.ImportPointFromDXF(true, out oldIsx);
			if (l.CountRegion > 0)
			{
				geomContourItem[] arrCont = null;
				if (curParcel != null)
					arrCont = geomContourItem.GetContourList(curParcel.Id, geomContourTypeObject.ObjectArea, curParcel.zuVellenixlNumber);
				foreach (geomContourItem c in arrCont)
				{
					c.Del();
				}//foreach
				for (int i = 0; i < l.CountRegion; i++)
				{
					string num = (i + 1).ToString();
					if (l.CountRegion == 1) num = "-";
					geomContourItem newc = new geomContourItem(true, curParcel.Id, num,
																					 0, 0, geomContourTypeObject.ObjectArea, geomContourType.Base, geomContourVid.Outline,"", "", "");
					RegionToListImport(l.objRegion[i], mpOld, oldIsx, newc);
				}//for i
				FillPointsDB();
			}   //if
		} //toolStripMenuItem6_Click

		/// <summary>
		/// Same flow as ImportCSV, reading DXF.
		/// </summary>
		private void toolStripMenuItem7_Click(object sender, EventArgs e)
		{
			geomPointItem[] mpOld = null;
			if (curObject != null)
				mpOld = geomPointItem.GetObjectPoints(curObject.Id, true);
			bool oldIsx;
			actListRegion l = garveRo.RegConvert.ImportPointFromDXF(true, out oldIsx);
			if (l.CountRegion > 0)
			{
				curContour.DelPoints();
				pgPoints.ClearProp();
				RegionToList(l.objRegion[0], mpOld, oldIsx, curContour);
			}   //if
		} //toolStripMenuItem7_Click
		#endregion

		#region Код конструктора формы
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		} //Dispose

		/// <summary>
		/// Builds the layout: the map in a 150-pixel panel at the top, a splitter, then the parcel,
		/// contour and point groups from left to right. It wires Load to ObjectPoints_Load, each
		/// grid's PropEvent to its handler and the map's PropEvent to map_PropEvent. The DXF item
		/// under point import (toolStripMenuItem7) replaces the current contour, while the MID/MIF,
		/// SHP and DXF items under contour import replace all contours; the export items in the
		/// contour and parcel menus are hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlBuildingParcelPoints));
			this.gbPlan = new System.Windows.Forms.GroupBox();
			this.ctrlMapSmall = new garveRo._ctrlMapSmall();
			this.splitter = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pgPoints = new aldeLia.ZUDPropGrid();
			this.panBot = new System.Windows.Forms.ToolStrip();
			this.btnImport = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmiCSV = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMIF = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSHP = new System.Windows.Forms.ToolStripMenuItem();
			this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmeCSV = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmeMIF = new System.Windows.Forms.ToolStripMenuItem();
			this.btnCloseCont = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsOperation = new System.Windows.Forms.ToolStripDropDownButton();
			this.btnSelectAllPoint = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDelAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.pgContours = new aldeLia.ZUDPropGrid();
			this.panBtnContour = new System.Windows.Forms.ToolStrip();
			this.tsmiOperation = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmiImportAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiExportAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.pgParcel = new aldeLia.ZUDPropGrid();
			this.panBotParcel = new System.Windows.Forms.ToolStrip();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDelParcel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsXY = new System.Windows.Forms.ToolStripMenuItem();
			this.openXML = new System.Windows.Forms.OpenFileDialog();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.gbPlan.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panBot.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panBtnContour.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panBotParcel.SuspendLayout();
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
			this.gbPlan.Size = new System.Drawing.Size(811, 150);
			this.gbPlan.TabIndex = 0;
			this.gbPlan.TabStop = false;
			this.gbPlan.Text = "Конфигурация";
			// 
			// ctrlMapSmall
			// 
			this.ctrlMapSmall.CurDX = 0;
			this.ctrlMapSmall.CurDY = 0;
			this.ctrlMapSmall.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlMapSmall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ctrlMapSmall.Location = new System.Drawing.Point(3, 16);
			this.ctrlMapSmall.Name = "ctrlMapSmall";
			this.ctrlMapSmall.Size = new System.Drawing.Size(805, 131);
			this.ctrlMapSmall.TabIndex = 1;
			this.ctrlMapSmall.PropEvent += new garveRo._ctrlMapSmall.MyEventHandler(this.map_PropEvent);
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter.Location = new System.Drawing.Point(0, 150);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(811, 3);
			this.splitter.TabIndex = 2;
			this.splitter.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 153);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(811, 293);
			this.panel1.TabIndex = 21;
			this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox1.Location = new System.Drawing.Point(406, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(405, 293);
			this.groupBox1.TabIndex = 25;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Сведения о межевых точках";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.pgPoints);
			this.panel3.Controls.Add(this.panBot);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.panel3.Location = new System.Drawing.Point(3, 16);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(399, 274);
			this.panel3.TabIndex = 23;
			// 
			// pgPoints
			// 
			this.pgPoints.AutoHeight = false;
			this.pgPoints.AutoSizeRow = true;
			this.pgPoints.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.pgPoints.DataRowsCount = 0;
			this.pgPoints.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgPoints.Location = new System.Drawing.Point(0, 0);
			this.pgPoints.MultiSelect = true;
			this.pgPoints.Name = "pgPoints";
			this.pgPoints.Size = new System.Drawing.Size(399, 249);
			this.pgPoints.TabIndex = 20;
			this.pgPoints.TitleColor = System.Drawing.SystemColors.ControlText;
			this.pgPoints.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pgPoints.TitleHeight = 24;
			this.pgPoints.TitleText = "";
			this.pgPoints.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgPoints_PropEvent);
			// 
			// panBot
			// 
			this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBot.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.panBot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnImport,
			this.btnExport,
			this.btnCloseCont,
			this.toolStripSeparator4,
			this.tsOperation,
			this.toolStripSeparator6});
			this.panBot.Location = new System.Drawing.Point(0, 249);
			this.panBot.Name = "panBot";
			this.panBot.Size = new System.Drawing.Size(399, 25);
			this.panBot.TabIndex = 12;
			this.panBot.Text = "toolStrip1";
			// 
			// btnImport
			// 
			this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiCSV,
			this.tsmiMIF,
			this.tsmiSHP,
			this.toolStripMenuItem7});
			this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
			this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(64, 22);
			this.btnImport.Text = "Импорт";
			// 
			// tsmiCSV
			// 
			this.tsmiCSV.Name = "tsmiCSV";
			this.tsmiCSV.Size = new System.Drawing.Size(180, 22);
			this.tsmiCSV.Text = "CSV/TXT";
			this.tsmiCSV.Click += new System.EventHandler(this.tsmiCSV_Click);
			// 
			// tsmiMIF
			// 
			this.tsmiMIF.Name = "tsmiMIF";
			this.tsmiMIF.Size = new System.Drawing.Size(180, 22);
			this.tsmiMIF.Text = "MID/MIF";
			this.tsmiMIF.Click += new System.EventHandler(this.tsmiMIF_Click);
			// 
			// tsmiSHP
			// 
			this.tsmiSHP.Name = "tsmiSHP";
			this.tsmiSHP.Size = new System.Drawing.Size(180, 22);
			this.tsmiSHP.Text = "SHP";
			this.tsmiSHP.Click += new System.EventHandler(this.tsmiSHP_Click);
			// 
			// btnExport
			// 
			this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmeCSV,
			this.tsmeMIF});
			this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
			this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(65, 22);
			this.btnExport.Text = "Экспорт";
			// 
			// tsmeCSV
			// 
			this.tsmeCSV.Name = "tsmeCSV";
			this.tsmeCSV.Size = new System.Drawing.Size(180, 22);
			this.tsmeCSV.Text = "CSV/TXT";
			this.tsmeCSV.Click += new System.EventHandler(this.tsmeCSV_Click);
			// 
			// tsmeMIF
			// 
			this.tsmeMIF.Name = "tsmeMIF";
			this.tsmeMIF.Size = new System.Drawing.Size(180, 22);
			this.tsmeMIF.Text = "MID/MIF";
			this.tsmeMIF.Click += new System.EventHandler(this.tsmeMIF_Click);
			// 
			// btnCloseCont
			// 
			this.btnCloseCont.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnCloseCont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnCloseCont.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseCont.Image")));
			this.btnCloseCont.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCloseCont.Name = "btnCloseCont";
			this.btnCloseCont.Size = new System.Drawing.Size(63, 22);
			this.btnCloseCont.Text = "Замкнуть";
			this.btnCloseCont.Click += new System.EventHandler(this.btnCloseCont_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tsOperation
			// 
			this.tsOperation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnSelectAllPoint,
			this.btnDelAll});
			this.tsOperation.Image = ((System.Drawing.Image)(resources.GetObject("tsOperation.Image")));
			this.tsOperation.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsOperation.Name = "tsOperation";
			this.tsOperation.Size = new System.Drawing.Size(76, 22);
			this.tsOperation.Text = "Операции";
			// 
			// btnSelectAllPoint
			// 
			this.btnSelectAllPoint.Name = "btnSelectAllPoint";
			this.btnSelectAllPoint.Size = new System.Drawing.Size(148, 22);
			this.btnSelectAllPoint.Text = "Выделить все";
			this.btnSelectAllPoint.Click += new System.EventHandler(this.btnSelectAllPoint_Click);
			// 
			// btnDelAll
			// 
			this.btnDelAll.Name = "btnDelAll";
			this.btnDelAll.Size = new System.Drawing.Size(148, 22);
			this.btnDelAll.Text = "Удалить все";
			this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel2);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox2.Location = new System.Drawing.Point(229, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(177, 293);
			this.groupBox2.TabIndex = 26;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Сведения о контурах";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.pgContours);
			this.panel2.Controls.Add(this.panBtnContour);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.panel2.Location = new System.Drawing.Point(3, 16);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(171, 274);
			this.panel2.TabIndex = 22;
			// 
			// pgContours
			// 
			this.pgContours.AutoHeight = false;
			this.pgContours.AutoSizeRow = true;
			this.pgContours.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.pgContours.DataRowsCount = 0;
			this.pgContours.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgContours.Location = new System.Drawing.Point(0, 0);
			this.pgContours.MultiSelect = true;
			this.pgContours.Name = "pgContours";
			this.pgContours.Size = new System.Drawing.Size(171, 249);
			this.pgContours.TabIndex = 21;
			this.pgContours.TitleColor = System.Drawing.SystemColors.ControlText;
			this.pgContours.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pgContours.TitleHeight = 24;
			this.pgContours.TitleText = "";
			this.pgContours.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgContours_PropEvent);
			// 
			// panBtnContour
			// 
			this.panBtnContour.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBtnContour.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.panBtnContour.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiOperation});
			this.panBtnContour.Location = new System.Drawing.Point(0, 249);
			this.panBtnContour.Name = "panBtnContour";
			this.panBtnContour.Size = new System.Drawing.Size(171, 25);
			this.panBtnContour.TabIndex = 22;
			this.panBtnContour.Text = "toolStrip1";
			// 
			// tsmiOperation
			// 
			this.tsmiOperation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsmiOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiImportAll,
			this.tsmiExportAll,
			this.toolStripMenuItem5});
			this.tsmiOperation.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOperation.Image")));
			this.tsmiOperation.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsmiOperation.Name = "tsmiOperation";
			this.tsmiOperation.Size = new System.Drawing.Size(76, 22);
			this.tsmiOperation.Text = "Операции";
			// 
			// tsmiImportAll
			// 
			this.tsmiImportAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem3,
			this.toolStripMenuItem4,
			this.toolStripMenuItem6});
			this.tsmiImportAll.Name = "tsmiImportAll";
			this.tsmiImportAll.Size = new System.Drawing.Size(180, 22);
			this.tsmiImportAll.Text = "Импорт";
			this.tsmiImportAll.Click += new System.EventHandler(this.tsmiImportAll_Click_1);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem3.Text = "MID/MIF";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.tsmiImportAll_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem4.Text = "SHP";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
			// 
			// tsmiExportAll
			// 
			this.tsmiExportAll.ForeColor = System.Drawing.Color.Red;
			this.tsmiExportAll.Name = "tsmiExportAll";
			this.tsmiExportAll.Size = new System.Drawing.Size(180, 22);
			this.tsmiExportAll.Text = "Экспорт";
			this.tsmiExportAll.Visible = false;
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem5.Text = "Удалить";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.panel4);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(229, 293);
			this.groupBox3.TabIndex = 27;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Сведения о земельных участках";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.pgParcel);
			this.panel4.Controls.Add(this.panBotParcel);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.panel4.Location = new System.Drawing.Point(3, 16);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(223, 274);
			this.panel4.TabIndex = 22;
			// 
			// pgParcel
			// 
			this.pgParcel.AutoHeight = false;
			this.pgParcel.AutoSizeRow = true;
			this.pgParcel.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.pgParcel.DataRowsCount = 0;
			this.pgParcel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgParcel.Location = new System.Drawing.Point(0, 0);
			this.pgParcel.MultiSelect = true;
			this.pgParcel.Name = "pgParcel";
			this.pgParcel.Size = new System.Drawing.Size(223, 249);
			this.pgParcel.TabIndex = 21;
			this.pgParcel.TitleColor = System.Drawing.SystemColors.ControlText;
			this.pgParcel.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pgParcel.TitleHeight = 24;
			this.pgParcel.TitleText = "";
			this.pgParcel.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgParcel_PropEvent);
			// 
			// panBotParcel
			// 
			this.panBotParcel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBotParcel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.panBotParcel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripDropDownButton1});
			this.panBotParcel.Location = new System.Drawing.Point(0, 249);
			this.panBotParcel.Name = "panBotParcel";
			this.panBotParcel.Size = new System.Drawing.Size(223, 25);
			this.panBotParcel.TabIndex = 22;
			this.panBotParcel.Text = "toolStrip1";
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1,
			this.toolStripMenuItem2,
			this.tsmiDelParcel,
			this.toolStripSeparator1,
			this.tsXY});
			this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(76, 22);
			this.toolStripDropDownButton1.Text = "Операции";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem1.Text = "Импорт";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.ForeColor = System.Drawing.Color.Red;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem2.Text = "Экспорт";
			this.toolStripMenuItem2.Visible = false;
			// 
			// tsmiDelParcel
			// 
			this.tsmiDelParcel.Name = "tsmiDelParcel";
			this.tsmiDelParcel.Size = new System.Drawing.Size(180, 22);
			this.tsmiDelParcel.Text = "Удалить";
			this.tsmiDelParcel.Click += new System.EventHandler(this.tsmiDelParcel_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
			// 
			// tsXY
			// 
			this.tsXY.Name = "tsXY";
			this.tsXY.Size = new System.Drawing.Size(180, 22);
			this.tsXY.Text = "Поменять XY";
			this.tsXY.Click += new System.EventHandler(this.btnXY_Click);
			// 
			// openXML
			// 
			this.openXML.Filter = "XML|*.xml";
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem6.Text = "DXF";
			this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem7.Text = "DXF";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
			// 
			// _ctrlBuildingParcelPoints
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.gbPlan);
			this.Name = "_ctrlBuildingParcelPoints";
			this.Size = new System.Drawing.Size(811, 446);
			this.Load += new System.EventHandler(this.ObjectPoints_Load);
			this.gbPlan.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panBot.ResumeLayout(false);
			this.panBot.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panBtnContour.ResumeLayout(false);
			this.panBtnContour.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panBotParcel.ResumeLayout(false);
			this.panBotParcel.PerformLayout();
			this.ResumeLayout(false);
		} //InitializeComponent
		#endregion
	} //_ctrlBuildingParcelPoints
} //velriTo
