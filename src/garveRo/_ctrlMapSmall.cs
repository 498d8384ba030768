/*
 * Draws a set of grLayer collections (polygons, lines, points, rasters) onto the PictureBox
 * panMap, projecting model coordinates to pixels by fitting the model extent xmin..ymax into the
 * client area, then adding the pan offsets curdx/curdy. Callers first create the built-in layers
 * with InitMapBegin and fill them through the Add* methods. InitMapEnd (or InitMapEndProjection)
 * then registers those layers in arrLayer and fits the view. Every paint calls RenderPoints to
 * recompute all screen coordinates before each layer draws itself, so every change to the extent
 * or offsets only needs an Invalidate. Mouse handlers act according to which toolbar mode button
 * is checked: selecting and dragging labels, zooming at a point, panning, drawing a polyline into
 * the user layer, or measuring a distance in the temporary layer. Further layers come from MapInfo
 * TAB files or a raster description file, and their visibility is switched from the tsLayer menu.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using MapInfo;
#endregion
namespace garveRo {
	/// <summary>Контрол работы с картами</summary>
	public partial class _ctrlMapSmall:System.Windows.Forms.UserControl {

		#region Declaration
		/// <summary>
		/// Raised through tsViewBack_CheckStateChanged with the checked states of tsViewBack and
		/// tsViewLabel; the designer wires both buttons' CheckStateChanged to that handler, so
		/// toggling either one reports both values together.
		/// </summary>
		public delegate void MyEventHandler(bool ViewBack, bool ViewLabel);
        public event MyEventHandler PropEvent;
        protected virtual void OnPropEvent(bool ViewBack, bool ViewLabel) {
            if (PropEvent != null) PropEvent(ViewBack, ViewLabel);
		}

		/// <summary>
		/// Raised with objMyData after a drawn segment is committed, after a double-click closes a
		/// polyline, and from OtherDrawProcedure, so a subscriber can react to changes in the user
		/// layer.
		/// </summary>
		public delegate void OtherDrawHandler(grLayer layer);
		public event OtherDrawHandler OtherDrawEvent;
		protected virtual void OnOtherDrawEvent(grLayer layer) {
			if (OtherDrawEvent != null) OtherDrawEvent(layer);
		}

		/// <summary>
		/// Model points whose bounding box CalcMinMax turns into xmin..ymax; filled by ZoomAll,
		/// ZoomLayer and the ZoomDinamicLayer methods, and set to null by FreeLayer.
		/// </summary>
		private PointD[] _zoompoint;
		/// <summary>
		/// Horizontal pan offset in pixels, added to every projected x in RenderPoints and
		/// subtracted in UnRenderPoints; CalcScale, tsZoom_Click and InitMapEnd reset it to zero.
		/// </summary>
		public int CurDX {
			get { return curdx; }
			set { curdx = value; }
		}
		public int CurDY {
			get { return curdy; }
			set { curdy = value; }
		}
		/// <summary>
		/// Visible model extent. The projection maps this box into the client area with a 20-pixel
		/// margin on each side; xmax equal to double.MinValue (or NaN in RenderPoints) means the
		/// extent has not been computed yet and triggers Calc.
		/// </summary>
		public double xmin, xmax, ymin, ymax;
		/// <summary>
		/// Extra zoom factor applied after the fit in RenderPoints; the code shown only ever sets
		/// it to 1.
		/// </summary>
		private double _scale = 1;
		/// <summary>
		/// Set by mouse down in pan mode and cleared by mouse up; while true, mouse moves update
		/// curdx/curdy.
		/// </summary>
		private bool _move = false;
		/// <summary>
		/// Set on left-button release in draw mode and cleared on press, so the red rubber-band
		/// segment follows the cursor only between clicks.
		/// </summary>
		private bool _draw = false;
		private bool _calc = false;
		/// <summary>
		/// Model coordinates of the last click in draw or measure mode; they are the fixed start of
		/// the rubber-band or measuring segment.
		/// </summary>
		private double _drawXFirst = 0;
		private double _drawYFirst = 0;
		/// <summary>
		/// Model start of the first segment of the polyline being drawn; zero means not yet set. A
		/// double-click uses it to add the closing segment, and right-click or a double-click
		/// resets it.
		/// </summary>
		private double _drawXFirstLine = 0;
		private double _drawYFirstLine = 0;
		/// <summary>
		/// While true, dragging with the left button in select mode moves the raster through
		/// rcurdx/rcurdy.
		/// </summary>
		private bool _moverastr = false;
		/// <summary>
		/// Objects hit by the last mouse press; MouseMove, MouseUp and MouseDoubleClick forward
		/// events to them.
		/// </summary>
		private MyLabel _selectPoint = null;
		private grPoint _selectPointP = null;
		private grLine _selectLine = null;
		/// <summary>
		/// Screen cursor position at the last press; every drag is measured as the current
		/// Cursor.Position minus this value.
		/// </summary>
		private int posX = 0;
		private int posY = 0;
		private int curdx = 0;
		private int curdy = 0;
		/// <summary>
		/// Pan offsets saved at the press, so a drag sets the offset to the saved value plus the
		/// cursor delta instead of adding up increments.
		/// </summary>
		private int tcurdx = 0;
		private int tcurdy = 0;
		/// <summary>
		/// Pixel offset for rasters in Easy mode, rotated by the raster angle in RenderPoints.
		/// </summary>
		private int rcurdx = 0;
		private int rcurdy = 0;
		private int rtcurdx = 0;
		private int rtcurdy = 0;
		/// <summary>
		/// Cleared when the extent has zero width or height, so later paints stop recomputing
		/// coordinates and do not show the warning again.
		/// </summary>
		public bool prPaint = true;
		/// <summary>
		/// Scale denominator derived in each RenderPoints pass and shown in tscbScale; MapScale,
		/// SaveXML and panMap_Resize read it.
		/// </summary>
		private double _mapscale = 1000.0;
		/// <summary>
		/// Passed to every layer's Draw and DrawNoLabel call.
		/// </summary>
		private bool _smoot = true;
		/// <summary>
		/// When true, RenderPoints pins points of layer "ОMС" and line ends of layer "Проложения"
		/// to within 20 pixels of the client edges.
		/// </summary>
		private bool _omsscale = false;
		private bool visibleR = false;
		/// <summary>
		/// ID given to the next label created by tsAdd; incremented after each use and reset by
		/// InitFirst.
		/// </summary>
		private int addlabelid = -2147483647;
		/// <summary>
		/// Prefix that tsMenuItem_CheckedChanged puts before a layer name to build the TAB path
		/// when it loads that layer on first display.
		/// </summary>
		private string PathServer = string.Empty;
		/// <summary>
		/// Size in pixels of the print frame drawn centred on panMap; set by
		/// tsFormat_SelectedIndexChanged.
		/// </summary>
		private int WidthR, HeightR;
		public bool ViewSelectPoint {
			get { return tsSelectPoint.Checked; }
		}
		/// <summary>
		/// MapInfo layer, open only while GetLayerMapInfoTab reads its features.
		/// </summary>
		private Layer layer;
		/// <summary>
		/// All registered layers. Paint draws them in list order, so a layer later in the list is
		/// drawn after the ones before it; ReFill* methods append and SetCurrentLayerMenu inserts
		/// at the front.
		/// </summary>
		public List<grLayer> arrLayer = new List<grLayer>();
		/// <summary>
		/// Layer most recently loaded on demand by tsMenuItem_CheckedChanged.
		/// </summary>
		private grLayer _ll;
		/// <summary>Возвращает масштаб карты</summary>
		public string MapScale {
			// Convert.ToInt64 rounds to the nearest integer, so a stored 1000.0 is reported as
			// "1000".
			get { return Convert.ToInt64(_mapscale).ToString(); }
		}
		/// <summary>Объекты отображаемые на маленькой карте</summary>
		public grLayer objDataSmall;
		/// <summary>Объекты отображаемые на заднем плане</summary>
		public grLayer objDataBack;
		/// <summary>Слой для отображения объектов добавленных пользователем</summary>
		public grLayer objMyData;
		/// <summary>Слой для отображения временных объектов</summary>
		public grLayer objMyDataTemp;
		/// <summary>Режим предварительного просмотра на печати</summary>
		public bool _preview = false;
		/// <summary>Признак необходимости перерасчета области отображения</summary>
		public bool prZoomIn = false;
		/// <summary>Признак необходимости перерасчета области отображения</summary>
		public bool prZoomOut = false;
		/// <summary>Цвет выделения 'Точек'</summary>
		public Color SelectPointColor = Color.Blue;
		/// <summary>Цвет выделения 'Сегментов'</summary>
		public Color SelectSegmentColor = Color.Blue;
		#endregion

		#region Construct/Destruct
		/// <summary>
		/// The wheel handler is attached to panMap.Parent.Parent, which is this control (panMap
		/// sits in panelParent). The default frame size is the one tsFormat assigns for index 0.
		/// </summary>
		public _ctrlMapSmall() {
			InitializeComponent();
			WidthR = 666;
			HeightR = 629;
			visibleR = false;
			panMap.Parent.Parent.MouseWheel += new MouseEventHandler(panMap_MouseWheel);
			_preview = false;
		}
		#endregion

		/// <summary>
		/// Calls Release on every layer but leaves them in arrLayer; InitFirst clears the list
		/// right after calling this.
		/// </summary>
		public void FreeLayer() {
			foreach (var x in arrLayer) {
				x.Release();
			}
			_zoompoint = null;
			_ll = null;
			layer = null;
			GC.Collect();
		}
		/// <summary>Первоначальная инициализация</summary>
		public void InitFirst(int newlabelid, string path) {
			// Clearing DropDownItems also removes the designer's "Открыть слой" item and any menu
			// entries added by SetCurrentLayerMenu; AddMenu puts the open item back.
			PathServer = path;
			// Setting the index runs tsFormat_SelectedIndexChanged only when the index actually
			// changes, which resets the frame to the first format's size.
			tsFormat.SelectedIndex = 0;
			tsLayer.DropDownItems.Clear();
			FreeLayer();
			arrLayer.Clear();
			addlabelid = newlabelid;
		}

		/// <summary>Инициализация меню</summary>
		public void InitMenu(bool visiblebtn) {
			// The format combo, frame toggle, separator and add-label button are shown or hidden
			// together.
			tsFormat.Visible = tsVisibleR.Visible = tssAdd.Visible = tsAdd.Visible = visiblebtn;
		}
		/// <summary>Инициализация карт</summary>
		public void InitMapBegin() {
			// Creates new, empty built-in layers under fixed names; they are not in arrLayer until
			// InitMapEnd or a ReFill* call adds them. The names are what ReFill*, ZoomLayer and
			// GetDataLayer search for.
			objDataBack = new grLayer(true, true, ("$DataBack$"));
			objDataSmall = new grLayer(true, true, ("$Data$"));
			objMyData = new grLayer(true, true, ("$MyData$"));
			objMyDataTemp = new grLayer(true, true, ("$MyDataTemp$"));
		}
		/// <summary>Закончить инициализацию карт</summary>
		public void InitMapEnd() {
			// Resets the zoom factor and pan and registers the data layer and then the background
			// layer, so the background is drawn after the data. It then fits the view to $Data$,
			// leaving out Silver lines and polygons and Silver or DimGray points. Unchecking the
			// mode buttons returns to select mode and, through tsMove_CheckedChanged, restores the
			// arrow cursor.
			objDataSmall.LayerVisible = true;
			objDataSmall.Preview = true;
			objDataBack.LayerVisible = true;
			objDataBack.Preview = true;
			_scale = 1;
			curdx = 0;
			curdy = 0;
			ReFillLayer(objDataSmall);
			ReFillLayerBack(objDataBack);
			ZoomLayer("$Data$", Color.Silver, Color.DimGray);
			
			tsZoomOut.Checked = false;
			tsZoomIn.Checked = false;
			tsMove.Checked = false;
			tsDraw.Checked = false;
			tsCalc.Checked = false;
		}
		/// <summary>Перезаполнить карты</summary>
		public void ReInitMap() {
			// Registers the two layers again at the end of arrLayer without changing the view.
			ReFillLayer(objDataSmall);
			ReFillLayerBack(objDataBack);
		}
		/// <summary>Закончить инициализацию карт</summary>
		public void InitMapEndProjection() {
			// Same as InitMapEnd except that the background layer is registered first, so the data
			// layer is drawn last, on top of it.
			objDataSmall.LayerVisible = true;
			objDataSmall.Preview = true;
			objDataBack.LayerVisible = true;
			objDataBack.Preview = true;
			_scale = 1;
			curdx = 0;
			curdy = 0;
			ReFillLayerBack(objDataBack);
			ReFillLayer(objDataSmall);
			ZoomLayer("$Data$", Color.Silver, Color.DimGray);
			tsZoomOut.Checked = false;
			tsZoomIn.Checked = false;
			tsMove.Checked = false;
			tsDraw.Checked = false;
			tsCalc.Checked = false;
		}
		/// <summary>Перезаполнить карты</summary>
		public void ReInitMapProjection() {
			// Registers the layers in the same order as InitMapEndProjection without changing the
			// view.
			ReFillLayerBack(objDataBack);
			ReFillLayer(objDataSmall);
		}
		/// <summary>Перезаполнить слой</summary>
		public void ReFillLayer(grLayer aLayer) {
			// Any entry whose name is $Data$ is removed, whatever object it is, and aLayer is
			// appended, which moves it to the end of the drawing order.
			for (int i = 0; i < arrLayer.Count; i++) {
				if (arrLayer[i].Name == "$Data$")
					arrLayer.RemoveAt(i);
				}
			arrLayer.Add(aLayer);
		}
		/// <summary>>Перезаполнить слой</summary>
		public void ReFillLayerBack(grLayer aLayer) {
			// Same replace-by-name step for $DataBack$.
			for (int i = 0; i < arrLayer.Count; i++) {
				if (arrLayer[i].Name == "$DataBack$")
					arrLayer.RemoveAt(i);
			}
			arrLayer.Add(aLayer);
		}
		/// <summary>Перезаполнить слой с временными объектами</summary>
		public void ReFillLayerTemp() {
			// Puts objMyDataTemp at the end of arrLayer, so rubber-band and measuring lines are
			// drawn after every other layer.
			for (int i = 0; i < arrLayer.Count; i++) {
				if (arrLayer[i].Name == "$MyDataTemp$")
					arrLayer.RemoveAt(i);
			}
			arrLayer.Add(objMyDataTemp);
		}

		/// <summary>Перезаполнить слой с объектами добавленных пользователем</summary>
		public void ReFillLayerMy() {
			// Same replace-by-name step for objMyData; it is called after each change to the user
			// layer.
			for (int i = 0; i < arrLayer.Count; i++) {
				if (arrLayer[i].Name == "$MyData$")
					arrLayer.RemoveAt(i);
			}
			arrLayer.Add(objMyData);
		}

		/// <summary>Загрузка добавленных вручную объектов</summary>
		public void LoadOtherXML(string file) {
			// Reads saved user lines from an XML file of "Line" elements. Each element must carry
			// x1, y1, x2, y2, isdown, name, linetype and color attributes, or the indexer returns
			// null and reading .Value throws. Numbers are parsed with the current culture and
			// colours as ARGB integers. The new lines are appended to objMyData. When the file
			// does not exist nothing changes.
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, the XmlDocument does not fetch external DTDs or entities while
			// loading.
			xmlDoc.XmlResolver = null;
			if (File.Exists(file)) {
				xmlDoc.Load(file);
				XmlNodeList elements = xmlDoc.GetElementsByTagName("Line");
				foreach (XmlNode item in elements) {
					double x1 = Convert.ToDouble(item.Attributes["x1"].Value);
					double y1 = Convert.ToDouble(item.Attributes["y1"].Value);
					double x2 = Convert.ToDouble(item.Attributes["x2"].Value);
					double y2 = Convert.ToDouble(item.Attributes["y2"].Value);
					bool isdown = Convert.ToBoolean(item.Attributes["isdown"].Value);
					string name = item.Attributes["name"].Value;
					grLineType linetype = (grLineType)Convert.ToInt32(item.Attributes["linetype"].Value);
					Color color = Color.FromArgb(Convert.ToInt32(item.Attributes["color"].Value));
					Color selectcolor = Color.FromArgb(Convert.ToInt32(item.Attributes["color"].Value));
					objMyData._lstLine.Add(new grLine(x1, y1, x2, y2, name, linetype, color, selectcolor, panMap, true, this, isdown));
				}
				ReFillLayerMy();
			}

		}

		/// <summary>
		/// Keeps the displayed scale when the box is resized. RefreshMap only invalidates, so s1 is
		/// the denominator from the last paint; SetUserScale then resizes the extent so that
		/// denominator fits the new client size.
		/// </summary>
		private void panMap_Resize(object sender, EventArgs e) {
			int s1 = (int)(_mapscale);
			RefreshMap();
			SetUserScale(s1);
			RefreshMap();
		}
		/// <summary>
		/// Coordinates are recomputed only if at least one layer is visible and prPaint is still
		/// set; the frame and all layers are drawn in any case, in arrLayer order, with the cursor
		/// saved before and restored after.
		/// </summary>
		private void panMap_Paint(object sender, PaintEventArgs e) {

			Cursor old = System.Windows.Forms.Cursor.Current;
			// With no layers registered nothing is drawn, not even the print frame.
			if (arrLayer.Count < 1) return;
			bool isDest = false;
			foreach (var item in arrLayer.ToArray()) {
				isDest = isDest || item.LayerVisible;
			}
			if (isDest && prPaint) {
				RenderPoints(arrLayer.ToArray());
			}
			// The frame is centred with integer division: a 800x700 box and the 666x629 frame give
			// a rectangle at (67, 36).
			if (visibleR) {
				e.Graphics.DrawRectangle(Pens.DarkGray, panMap.Width / 2 - WidthR / 2, panMap.Height / 2 - HeightR / 2, WidthR, HeightR);
			}
			foreach (var item in arrLayer.ToArray()) {
				item.Draw(e.Graphics, _smoot);
			}
			Cursor.Current = old;
		}
		/// <summary>Отрисовка контрола</summary>
		private void panMap_PaintBtm(object sender, PaintEventArgs e) {
			if (arrLayer.Count < 1) return;
			bool isDest = false;
			foreach (var item in arrLayer.ToArray()) {
				isDest = isDest || item.LayerVisible;
			}
			if (isDest) {
				RenderPoints(arrLayer.ToArray());
			}
			foreach (var item in arrLayer.ToArray()) {
				item.DrawNoLabel(e.Graphics, _smoot);
			}
		}
		/// <summary>Получение картинки из карты</summary>
		private Bitmap GetImage() {
			// Renders the map without labels onto a white bitmap the size of panMap by calling
			// panMap_PaintBtm with a Graphics on that bitmap; the caller owns the returned bitmap.
			Bitmap panBit;
			panBit = new Bitmap(panMap.Width, panMap.Height);
			Graphics bitGraphics;
			bitGraphics = Graphics.FromImage(panBit);
			bitGraphics.Clear(Color.White);
			PaintEventArgs pea1 = new PaintEventArgs(bitGraphics, panMap.Bounds);
			panMap_PaintBtm(null, pea1);
			bitGraphics.Dispose();
			return panBit;
		}
		/// <summary>Обновить карту</summary>
		private void RefreshMap() {
			// Only invalidates; RenderPoints and the drawing run in the next Paint, so several
			// changes made before it are shown together.
			panMap.Invalidate();
		}
		/// <summary>Рассчитать координаты отображения для контрола</summary>
		/// <param name="xmin">Минимальное значение X</param>
		/// <param name="xmax">Максимальное значение X</param>
		/// <param name="ymin">Минимальное значение Y</param>
		/// <param name="ymax">Максимальное значение Y</param>
		private void CalcMinMax(out double xmin, out double xmax, out double ymin, out double ymax) {
			// Starting from the opposite extremes means the first accepted point sets both the
			// minimum and the maximum. The out parameters are the public extent fields when called
			// through Calc.
			ymin = xmin = double.MaxValue;
			ymax = xmax = double.MinValue;
			// With no zoom points ZoomAll collects them, and it calls Calc in turn; the loop below
			// then computes the extent again from the collected points.
			if (_zoompoint == null)
			{
				ZoomAll();
			}
			else if (_zoompoint.Length == 0) ZoomAll();
			foreach (var item in _zoompoint) {
				// The strict comparisons leave out points at double.MinValue or double.MaxValue,
				// and NaN fails all of them too.
				if (item.X > double.MinValue && item.X < double.MaxValue && item.Y > double.MinValue && item.Y < double.MaxValue) {
					xmin = Math.Min(item.X, xmin);
					ymin = Math.Min(item.Y, ymin);
					xmax = Math.Max(item.X, xmax);
					ymax = Math.Max(item.Y, ymax);
				}
			}
			// A flat extent is widened by one unit each way: if every x is 5, the range becomes
			// 4..6, so later divisions by the width cannot be by zero.
			if (xmax == xmin) { xmax = xmax + 1; xmin = xmin - 1; }
			if (ymax == ymin) { ymax = ymax + 1; ymin = ymin - 1; }
		}
		/// <summary>Рассчитать соответствие коордиат</summary>
		public void Calc() {
			// Writes the result straight into xmin, xmax, ymin and ymax.
			CalcMinMax(out xmin, out xmax, out ymin, out ymax);
		}
		/// <summary>Определить соответствие координат модели и контрола</summary>
		private void CalcScale(int _px, int _py, bool _zoomIn) {
			// Zooms around the clicked pixel. The half-extent is multiplied by 0.8 for zoom in or
			// 1.2 for zoom out and centred on the model point under the click. With x from 0 to
			// 100 and a click at model x 30, zoom in gives -10..70. The pan is then reset because
			// the clicked point, found with the old offsets, is now the centre.
			double _dxmin = xmin + curdx;
			double _dxmax = xmax + curdx;
			double _dymin = ymin + curdy;
			double _dymax = ymax + curdy;
			double dx = (_dxmax - _dxmin) / 2 * (_zoomIn ? 0.8 : 1.2);
			double dy = (_dymax - _dymin) / 2 * (_zoomIn ? 0.8 : 1.2);
			PointD newres = UnRenderPoints(_px, _py);
			xmin = newres.X - dx;
			xmax = newres.X + dx;
			ymin = newres.Y - dy;
			ymax = newres.Y + dy;
			curdx = curdy = 0;

		}

		/// <summary>
		/// Inverse of the RenderPoints projection: turns a pixel position into model coordinates.
		/// It subtracts the pan and margins and divides by the pixels-per-unit factor modelKoef.
		/// The extent is computed first if it has not been.
		/// </summary>
		private PointD UnRenderPoints(int _px, int _py) {
			double PicW = panMap.ClientSize.Width - 40;
			double PicH = panMap.ClientSize.Height - 40;
			double dx = xmax - xmin;
			double dy = ymax - ymin;
			if (xmax == double.MinValue) {
				Calc();
				dx = xmax - xmin;
				dy = ymax - ymin;
			}
			// A zero-height or zero-width extent shows a warning and sets the parent form's
			// DialogResult to Cancel, which closes it if it is shown modally; the division is then
			// done with 1 instead of 0.
			if (dy == 0) {
				dx = 1;
				dy = 1;
				MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ParentForm.DialogResult = DialogResult.Cancel;
			}
			if (dx == 0) {
				dx = 1;
				dy = 1;
				MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ParentForm.DialogResult = DialogResult.Cancel;
			}
			double gridPicW, gridPicH;
			double gridPicX, gridPicY;
			double modelKoef, wgX;
			double border = 20;
			double pBorder = 20;
			// Fits whichever axis is relatively longer. If the model is wider than the box,
			// modelKoef fits the width and the vertical offset centres the data; otherwise the
			// height is fitted and the horizontal offset centres it. wgX is shared by both axes,
			// and border or pBorder absorbs the difference, so each axis still starts at its own
			// minimum.
			if (dx / dy > PicW / PicH) {
				gridPicW = PicW;
				gridPicH = Convert.ToInt32(dy * PicW / dx);
				modelKoef = PicW / dx;
				wgX = -modelKoef * xmin;
				gridPicX = 0;
				gridPicY = Convert.ToInt32((PicH - ((ymax * modelKoef) - (ymin * modelKoef))) / 2);
				pBorder = border - ymin * modelKoef - wgX + gridPicY;
			} else {
				gridPicH = PicH;
				gridPicW = Convert.ToInt32(dx * PicH / dy);
				modelKoef = PicH / dy;
				wgX = -modelKoef * ymin;
				gridPicY = 0;
				gridPicX = Convert.ToInt32((PicW - ((xmax * modelKoef) - (xmin * modelKoef))) / 2);
				border = border - xmin * modelKoef - wgX + gridPicX;
			}
			double zoomX = 1;
			double zoomY = 1;
			// Example with a 440x240 client, x 0..100, y 0..20 and no pan: modelKoef is 4 and
			// pBorder is 80, so pixel (220, 120) returns model (50, 10).
			double wX = ((_px - curdx) / zoomX - border - wgX) / modelKoef;
			double wY = ((panMap.ClientSize.Height - _py + curdy) / zoomY - pBorder - wgX) / modelKoef;
			return new PointD(wX, wY);
		}
		/// <summary>Просчет всех объектов контрола по координатам</summary>
		private void RenderPoints(grLayer[] _arrLayer) {
			double PicW = panMap.ClientSize.Width - 40;
			double PicH = panMap.ClientSize.Height - 40;
			double dx = xmax - xmin;
			double dy = ymax - ymin;
			if (xmax == double.MinValue || double.IsNaN(xmax)) {
				Calc();
				dx = xmax - xmin;
				dy = ymax - ymin;
			}
			// On a degenerate extent this shows the warning once, cancels the parent form's dialog
			// and clears prPaint, leaving every object's previous screen coordinates untouched.
			if (dy == 0) {
				dx = 1;
				dy = 1;
				prPaint = false;
				ParentForm.DialogResult = DialogResult.Cancel;
				MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} else if (dx == 0) {
				dx = 1;
				dy = 1;
				prPaint = false;
				ParentForm.DialogResult = DialogResult.Cancel;
				MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} else {
				double gridPicW, gridPicH;
				double gridPicX, gridPicY;
				double modelKoef, wgX;
				double border = 20;
				double pBorder = 20;
				// Example: client 440x240 gives PicW 400 and PicH 200; x 0..100 and y 0..20 fit
				// the width with modelKoef 4, wgX 0 and pBorder 80, so model (50, 10) lands at
				// pixel (220, 120), the centre of the box.
				if (dx / dy > PicW / PicH) {
					gridPicW = PicW;
					gridPicH = Convert.ToInt32(dy * PicW / dx);
					modelKoef = PicW / dx;
					wgX = -modelKoef * xmin;
					gridPicX = 0;
					gridPicY = Convert.ToInt32((PicH - ((ymax * modelKoef) - (ymin * modelKoef))) / 2);
					pBorder = border - ymin * modelKoef - wgX + gridPicY;
				} else {
					gridPicH = PicH;
					gridPicW = Convert.ToInt32(dx * PicH / dy);
					modelKoef = PicH / dy;
					wgX = -modelKoef * ymin;
					gridPicY = 0;
					gridPicX = Convert.ToInt32((PicW - ((xmax * modelKoef) - (xmin * modelKoef))) / 2);
					border = border - xmin * modelKoef - wgX + gridPicX;
				}
				double zoomX = 1;
				double zoomY = 1;
				double apx, apy, aux, auy, apx1, apx2;
				apx = 0;
				apy = 1;
				// Projects model x 0 and x 1 to get the pixel length of one model unit. With
				// modelKoef 4 and _scale 1 that length is 4, so _mapscale = round(1 / (4 / 37.8) *
				// 100) = 945.
				apx1 = zoomX * (_scale * ((apx) * modelKoef + wgX)) + border + curdx;
				apx2 = zoomX * (_scale * ((apy) * modelKoef + wgX)) + border + curdx;
				aux = apy - apx;
				auy = apx2 - apx1;
				try {
					_mapscale = Math.Round(aux / ((auy) / 37.8) * 100, 0);
				} catch {
					_mapscale = 100;
				}
				tscbScale.Text = "1:" + Convert.ToString((int)_mapscale);
				foreach (grLayer i in _arrLayer) {
					if (i.LayerVisible) {
						foreach (var item in i._lstPolygon.ToArray()) {
							int pointsCount = item.bPoint.Length;
							// Polygons with no points are skipped; otherwise every vertex and the
							// label anchor are projected.
							if (pointsCount > 0) {
								for (int g = 0; g < pointsCount; g++) {
									double x = zoomX * (_scale * ((item.bPoint[g].X) * modelKoef + wgX)) + border + curdx;
									double y = panMap.ClientSize.Height - (zoomY * (_scale * ((item.bPoint[g].Y) * modelKoef + wgX)) + pBorder) + curdy;
									// Limits values to ±214748364 so the cast to int below stays
									// in range for objects far outside the view.
									if (x < -214748364) x = -214748364;
									if (x > 214748364) x = 214748364;
									if (y < -214748364) y = -214748364;
									if (y > 214748364) y = 214748364;
									item.Point[g].X = (int)x;
									item.Point[g].Y = (int)y;

								}
								double lx = zoomX * (_scale * ((item.LabelPoint.bX) * modelKoef + wgX)) + border + curdx;
								double ly = panMap.ClientSize.Height - (zoomY * (_scale * ((item.LabelPoint.bY) * modelKoef + wgX)) + pBorder) + curdy;
								if (lx < -214748364) lx = -214748364;
								if (lx > 214748364) lx = 214748364;
								if (ly < -214748364) ly = -214748364;
								if (ly > 214748364) ly = 214748364;
								item.LabelPoint.X = lx; item.LabelPoint.Y = ly;
							}
						}
						foreach (var item in i._lstLine.ToArray()) {
							double mbx = item.bX1 * modelKoef + wgX;
							double mby = item.bY1 * modelKoef + wgX;
							double bx = zoomX * (_scale * (mbx)) + border + curdx;
							double by = panMap.ClientSize.Height - (zoomY * (_scale * (mby)) + pBorder) + curdy;
							if (bx < -214748364) bx = -214748364;
							if (bx > 214748364) bx = 214748364;
							if (by < -214748364) by = -214748364;
							if (by > 214748364) by = 214748364;
							item.X1 = (int)bx;
							item.Y1 = (int)by;
							mbx = item.bX2 * modelKoef + wgX;
							mby = item.bY2 * modelKoef + wgX;
							bx = zoomX * (_scale * (mbx)) + border + curdx;
							by = panMap.ClientSize.Height - (zoomY * (_scale * (mby)) + pBorder) + curdy;
							if (bx < -214748364) bx = -214748364;
							if (bx > 214748364) bx = 214748364;
							if (by < -214748364) by = -214748364;
							if (by > 214748364) by = 214748364;
							item.X2 = (int)bx;
							item.Y2 = (int)by;
							// In this mode the line ends of layer "Проложения" are held inside a
							// 20-pixel band along the client edges, so they stay visible.
							if (_omsscale) {
								if (i.Name == "Проложения") {
									if (item.X1 < 20) item.X1 = 20;
									if (item.Y1 < 20) item.Y1 = 20;
									if (item.X1 > panMap.ClientSize.Width - 20) item.X1 = panMap.ClientSize.Width - 20;
									if (item.Y1 > panMap.ClientSize.Height - 20) item.Y1 = panMap.ClientSize.Height - 20;
									if (item.X2 < 20) item.X2 = 20;
									if (item.Y2 < 20) item.Y2 = 20;
									if (item.X2 > panMap.ClientSize.Width - 20) item.X2 = panMap.ClientSize.Width - 20;
									if (item.Y2 > panMap.ClientSize.Height - 20) item.Y2 = panMap.ClientSize.Height - 20;
								}
							}
							double lx = zoomX * (_scale * ((item.LabelPoint.bX) * modelKoef + wgX)) + border + curdx;
							double ly = panMap.ClientSize.Height - (zoomY * (_scale * ((item.LabelPoint.bY) * modelKoef + wgX)) + pBorder) + curdy;
							if (lx < -214748364) lx = -214748364;
							if (lx > 214748364) lx = 214748364;
							if (ly < -214748364) ly = -214748364;
							if (ly > 214748364) ly = 214748364;
							item.LabelPoint.X = lx;
							item.LabelPoint.Y = ly;
						}

						// Each raster first gets the model region that the corners of panMap
						// cover. Without Easy it is stretched between its projected corners; with
						// Easy it keeps its own pixel size and is shifted by rcurdx/rcurdy.
						foreach (var item in i._lstRastr.ToArray()) {
							PointD pp = UnRenderPoints(0, 0);
							PointD pp2 = UnRenderPoints(panMap.Width, panMap.Height);
							item.SetRegionRastr(pp.X, pp.Y, pp2.X, pp2.Y);
							if (!item.Easy) {
								double mbx = item.bX1 * modelKoef + wgX;
								double mby = item.bY1 * modelKoef + wgX;
								item.X1 = (int)(zoomX * (_scale * (mbx)) + border + curdx);
								item.Y1 = (int)(panMap.ClientSize.Height - (zoomY * (_scale * (mby)) + pBorder) + curdy);
								mbx = item.bX2 * modelKoef + wgX;
								mby = item.bY2 * modelKoef + wgX;
								item.X2 = (int)(zoomX * (_scale * (mbx)) + border + curdx);
								item.Y2 = (int)(panMap.ClientSize.Height - (zoomY * (_scale * (mby)) + pBorder) + curdy);
							} else {
								// The pan offset is rotated by the raster's Angle. For angle 0,
								// rad is π/2 minus atan2(dx, dy), which gives bbx = dx and bby =
								// dy, so the offset passes through unchanged.
								double ang = item.Angle;
								double hyp = Math.Sqrt(rcurdx * rcurdx + rcurdy * rcurdy);
								double arg = (Math.Atan2(rcurdx, rcurdy));
								double rad = Math.PI / 2 - arg - (ang * Math.PI / 180);
								int bbx = (int)(hyp * Math.Cos(rad));
								int bby = (int)(hyp * Math.Sin(rad));
								item.X1 = (int)(item.DX + bbx);
								item.Y1 = (int)(item.DY + bby);
								item.X2 = (int)(item.DX + item._rastr.Width + bbx);
								item.Y2 = (int)(item.DY + item._rastr.Height + bby);
							}
						}

						foreach (var item in i._lstPoint.ToArray()) {
							double bx = item.bX * modelKoef + wgX;
							double by = item.bY * modelKoef + wgX;

							bx = zoomX * (_scale * (bx)) + border + curdx;
							by = panMap.ClientSize.Height - (zoomY * (_scale * (by)) + pBorder) + curdy;
							if (bx < -214748364) bx = -214748364;
							if (bx > 214748364) bx = 214748364;
							if (by < -214748364) by = -214748364;
							if (by > 214748364) by = 214748364;
							item.X = (int)bx;
							item.Y = (int)by;
							// In this mode points of layer "ОMС" are held inside a 20-pixel band
							// along the client edges.
							if (_omsscale) {
								if (i.Name == "ОMС") {
									if (item.X < 20) item.X = 20;
									if (item.Y < 20) item.Y = 20;
									if (item.X > panMap.ClientSize.Width - 20) item.X = panMap.ClientSize.Width - 20;
									if (item.Y > panMap.ClientSize.Height - 20) item.Y = panMap.ClientSize.Height - 20;
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Projects one model point with the same layout as the layer pass and returns its pixel
		/// position, clamped like the others; on a degenerate extent it warns, cancels the parent
		/// dialog and returns (0, 0).
		/// </summary>
		public Point RenderPoints(double nx, double ny) {

			double PicW = panMap.ClientSize.Width - 40;
			double PicH = panMap.ClientSize.Height - 40;
			double dx = xmax - xmin;
			double dy = ymax - ymin;
			if (xmax == double.MinValue || double.IsNaN(xmax)) {
				Calc();
				dx = xmax - xmin;
				dy = ymax - ymin;
			}
			if (dy == 0) {
				dx = 1;
				dy = 1;
				prPaint = false;
				ParentForm.DialogResult = DialogResult.Cancel;
				MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return new Point(0, 0);
			}
			if (dx == 0) {
				dx = 1;
				dy = 1;
				prPaint = false;
				ParentForm.DialogResult = DialogResult.Cancel;
				MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return new Point(0, 0);
			}
			
				double gridPicW, gridPicH;
				double gridPicX, gridPicY;
				double modelKoef, wgX;
				double border = 20;
				double pBorder = 20;
				if (dx / dy > PicW / PicH) {
					gridPicW = PicW;
					gridPicH = Convert.ToInt32(dy * PicW / dx);
					modelKoef = PicW / dx;
					wgX = -modelKoef * xmin;
					gridPicX = 0;
					gridPicY = Convert.ToInt32((PicH - ((ymax * modelKoef) - (ymin * modelKoef))) / 2);
					pBorder = border - ymin * modelKoef - wgX + gridPicY;
				} else {
					gridPicH = PicH;
					gridPicW = Convert.ToInt32(dx * PicH / dy);
					modelKoef = PicH / dy;
					wgX = -modelKoef * ymin;
					gridPicY = 0;
					gridPicX = Convert.ToInt32((PicW - ((xmax * modelKoef) - (xmin * modelKoef))) / 2);
					border = border - xmin * modelKoef - wgX + gridPicX;
				}
				double zoomX = 1;
				double zoomY = 1;
				double apx, apy;
				apx = zoomX * (_scale * ((nx) * modelKoef + wgX)) + border + curdx;
				apy = panMap.ClientSize.Height - (zoomY * (_scale * ((ny) * modelKoef + wgX)) + pBorder) + curdy;
				if (apx < -214748364) apx = -214748364;
				if (apx > 214748364) apx = 214748364;
				if (apy < -214748364) apy = -214748364;
				if (apy > 214748364) apy = 214748364;
				return new Point((int)apx, (int)apy);
		}

		/// <summary>Событие увеличения рисунка</summary>
		private void tsZoomIn_Click(object sender, System.EventArgs e) {
			// Only one of the five mode buttons is checked at a time; each change to Checked runs
			// tsMove_CheckedChanged, which picks the cursor.
			tsZoomOut.Checked = false;
			tsZoomIn.Checked = true;
			tsMove.Checked = false;
			tsDraw.Checked = false;
			tsCalc.Checked = false;
		}
		/// <summary>Событие уменьшения рисунка</summary>
		private void tsZoomOut_Click(object sender, System.EventArgs e) {
			tsZoomOut.Checked = true;
			tsZoomIn.Checked = false;
			tsMove.Checked = false;
			tsDraw.Checked = false;
			tsCalc.Checked = false;
		}
		/// <summary>Событие отображения всей карты</summary>
		private void tsZoom_Click(object sender, System.EventArgs e) {
			// Resets the zoom factor and pan, then fits the extent to $Data$ without the
			// Silver/DimGray objects, the same fit InitMapEnd uses.
			_scale = 1;
			curdx = 0;
			curdy = 0;
			ZoomLayer("$Data$", Color.Silver, Color.DimGray);
			RefreshMap();
			tsZoomOut.Checked = false;
			tsZoomIn.Checked = false;
			tsMove.Checked = false;
			tsDraw.Checked = false;
			tsCalc.Checked = false;
		}
		/// <summary>Событие изменения курсора</summary>
		private void tsMove_CheckedChanged(object sender, System.EventArgs e) {
			// Shared handler for the mode buttons. The cursor is rebuilt from all their states; a
			// later check replaces the cursor set by an earlier one, and the custom cursors are
			// built from resource bytes.
			panMap.Cursor = Cursors.Arrow;
			if (tsZoomIn.Checked) {
				var s = new MemoryStream(global::garveRo.Properties.Resources.curZoomIn);
				panMap.Cursor = new System.Windows.Forms.Cursor(s);
			}
			if (tsZoomOut.Checked) {
				var s = new MemoryStream(global::garveRo.Properties.Resources.curZoomOut);
				panMap.Cursor = new System.Windows.Forms.Cursor(s);
			}
			if (tsMove.Checked) {
				var s = new MemoryStream(global::garveRo.Properties.Resources.Move);
				panMap.Cursor = new System.Windows.Forms.Cursor(s);
			}
			if (tsDraw.Checked) panMap.Cursor = Cursors.Cross;
			if (tsCalc.Checked) {
				var s = new MemoryStream(global::garveRo.Properties.Resources.Calc2);
				panMap.Cursor = new System.Windows.Forms.Cursor(s);
			}
		}
		/// <summary>Событие выбора</summary>
		private void tsSelect_Click(object sender, System.EventArgs e) {
			// Select mode is the state where none of the mode buttons is checked; right-click and
			// double-click in draw or measure mode come back here by calling this handler.
			tsZoomIn.Checked = false;
			tsZoomOut.Checked = false;
			tsMove.Checked = false;
			tsDraw.Checked = false;
			tsCalc.Checked = false;
		}
		/// <summary>Событие рисования</summary>
		private void tsDraw_Click(object sender, System.EventArgs e) {
			tsZoomOut.Checked = false;
			tsZoomIn.Checked = false;
			tsMove.Checked = false;
			tsDraw.Checked = true;
			tsCalc.Checked = false;
		}
		/// <summary>Выбор вычислений</summary>
		private void tsCalc_Click(object sender, EventArgs e) {
			tsZoomOut.Checked = false;
			tsZoomIn.Checked = false;
			tsMove.Checked = false;
			tsDraw.Checked = false;
			tsCalc.Checked = true;
		}
		/// <summary>Заполнить границы всех объектов</summary>
		public void ZoomAll() {
			// Collects the corners of rasters and every point of polygons, lines and points in
			// visible layers. If there are none, a box from (-1,-1) to (1,1) is used, so the
			// extent is never empty. With no layers at all, _zoompoint and the extent stay
			// unchanged.
			List<PointD> lp = new List<PointD>();
			if (arrLayer.Count > 0) {
				foreach (grLayer item in arrLayer.ToArray()) {
					if (item.LayerVisible) {
						foreach (var r in item._lstRastr.ToArray()) {
							lp.Add(new PointD(r.bX1, r.bY1));
							lp.Add(new PointD(r.bX2, r.bY2));
						}
						foreach (grPolygon a in item._lstPolygon.ToArray()) {
							foreach (var e in a.bPoint) {
								lp.Add(e);
							}
						}
						foreach (grLine a in item._lstLine.ToArray()) {
							lp.Add(new PointD(a.bX1, a.bY1));
							lp.Add(new PointD(a.bX2, a.bY2));
						}
						foreach (grPoint a in item._lstPoint.ToArray()) {
							lp.Add(new PointD(a.bX, a.bY));
						}
					}
				}
				if (lp.Count > 0) _zoompoint = lp.ToArray();
				else {
					lp.Add(new PointD(-1.0, -1.0));
					lp.Add(new PointD(1.0, 1.0));
					_zoompoint = lp.ToArray();
				}
				Calc();
			}
			lp = null;
		}
		/// <summary>Заполнить границы всех объектов определенного слоя</summary>
		public void ZoomLayer(String _name, Color SkipColor, Color SkipTextColor) {
			// Collects points of the named layer only, whether or not it is visible. Polygons and
			// lines in SkipColor are left out, and points in SkipColor or SkipTextColor. If
			// nothing matches, _zoompoint is empty and Calc falls back to ZoomAll.
			List<PointD> lp = new List<PointD>();
			foreach (grLayer li in arrLayer.ToArray()) {
				if (li.Name == _name) {
					foreach (grPolygon item in li._lstPolygon.ToArray()) {
						foreach (var sitem in item.bPoint) {
							if (item.Color != SkipColor)
								lp.Add(sitem);
						}
					}
					foreach (grLine item in li._lstLine.ToArray()) {
						if (item.Color != SkipColor) {
							lp.Add(new PointD(item.bX1, item.bY1));
							lp.Add(new PointD(item.bX2, item.bY2));
						}
					}
					foreach (grPoint item in li._lstPoint.ToArray()) {
						if (item.Color != SkipColor)
							if (item.Color != SkipTextColor) lp.Add(new PointD(item.bX, item.bY));
					}
				}
			}
			_zoompoint = lp.ToArray();
			Calc();
			lp = null;
		}
		/// <summary>Заполнить границы всех объектов определенного слоя</summary>
		public void ZoomDinamicLayer() {
			// Like ZoomAll but without raster corners; if no visible object is found, the previous
			// zoom points are kept.
			List<PointD> lp = new List<PointD>();
			if (arrLayer.Count > 0) {
				foreach (grLayer item in arrLayer.ToArray()) {
					if (item.LayerVisible) {
						foreach (grPolygon a in item._lstPolygon.ToArray()) {
							foreach (var e in a.bPoint) {
								lp.Add(e);
							}
						}
						foreach (grLine a in item._lstLine.ToArray()) {
							lp.Add(new PointD(a.bX1, a.bY1));
							lp.Add(new PointD(a.bX2, a.bY2));
						}

						foreach (grPoint a in item._lstPoint.ToArray()) {
							lp.Add(new PointD(a.bX, a.bY));
						}

					}
				}
				if (lp.Count > 0) _zoompoint = lp.ToArray();

				Calc();
			}
			lp = null;
		}
		/// <summary>Заполнить границы видимых объектов</summary>
		public void ZoomDinamicLayerP() {
			// Same computation as ZoomDinamicLayer.
			List<PointD> lp = new List<PointD>();
			if (arrLayer.Count > 0) {
				foreach (grLayer item in arrLayer.ToArray()) {
					if (item.LayerVisible) {

						foreach (grPolygon a in item._lstPolygon.ToArray()) {
							foreach (var e in a.bPoint) {
								lp.Add(e);
							}
						}
						foreach (grLine a in item._lstLine.ToArray()) {
							lp.Add(new PointD(a.bX1, a.bY1));
							lp.Add(new PointD(a.bX2, a.bY2));
						}



						foreach (grPoint a in item._lstPoint.ToArray()) {
							lp.Add(new PointD(a.bX, a.bY));
						}
					}
				}
				if (lp.Count > 0) _zoompoint = lp.ToArray();
				Calc();
			}
			lp = null;
		}
		/// <summary>Вызов дополнительной отрисовки пользовательского слоя</summary>
		public void OtherDrawProcedure() {
			OnOtherDrawEvent(objMyData);
		}
		/// <summary>
		/// Resizes the extent around its centre so the new width is width × (2 − factor). With x
		/// 0..100, factor 1.2 gives 10..90 (zoom in) and 0.8 gives -10..110 (zoom out).
		/// </summary>
		private void SetScale(double _scale) {
			double lDiffX = xmax - xmin;
			double lDiffY = ymax - ymin;
			double dx = lDiffX * _scale;
			double dy = lDiffY * _scale;
			xmax -= (dx - lDiffX) / 2;
			ymax -= (dy - lDiffY) / 2;
			xmin += (dx - lDiffX) / 2;
			ymin += (dy - lDiffY) / 2;
		}
		private void panMap_MouseDown(object sender, MouseEventArgs e) {

			// Selections are reset on every press. MouseDoubleClick fires after the second press
			// and before its release, so it sees what that press found.
			_selectPoint = null;
			_selectPointP = null;
			_selectLine = null;

			// In draw mode a left press commits the rubber-band segment shown in the temporary
			// layer: it is recoloured black, given this control, moved into objMyData and reported
			// through OtherDrawEvent. The clicked point then becomes the start of the next
			// segment.
			if (e.Button == MouseButtons.Left & tsDraw.Checked) {
				_draw = false;
				if (objMyDataTemp._lstLine.Count > 0) {
					objMyDataTemp._lstLine[0].Color = Color.Black;
					objMyDataTemp._lstLine[0].ColorSelect = Color.Blue;
					objMyDataTemp._lstLine[0].ColorUnSelect = Color.Black;
					objMyDataTemp._lstLine[0]._ctrl = this;
					objMyData._lstLine.Add(objMyDataTemp._lstLine[0]);
					// Only the first committed segment sets the polyline's first vertex; zero
					// means unset until right-click or double-click clears it.
					if (_drawXFirstLine == 0) _drawXFirstLine = objMyDataTemp._lstLine[0].bX1;
					if (_drawYFirstLine == 0) _drawYFirstLine = objMyDataTemp._lstLine[0].bY1;
					OnOtherDrawEvent(objMyData);
					ReFillLayerMy();
					RefreshMap();
				}
				PointD p = UnRenderPoints(e.X, e.Y);
				_drawXFirst = p.X; _drawYFirst = p.Y;
				posY = System.Windows.Forms.Cursor.Position.Y;
				posX = System.Windows.Forms.Cursor.Position.X;
				tcurdx = curdx;
				tcurdy = curdy;
				rtcurdx = rcurdx;
				rtcurdy = rcurdy;
			}
			// In measure mode a left press fixes the start point of the distance; the measuring
			// segment appears only after release sets _calc.
			if (e.Button == MouseButtons.Left & tsCalc.Checked) {
				_calc = false;
				PointD p = UnRenderPoints(e.X, e.Y);

				_drawXFirst = p.X;
				_drawYFirst = p.Y;
				posY = System.Windows.Forms.Cursor.Position.Y;
				posX = System.Windows.Forms.Cursor.Position.X;
				tcurdx = curdx;
				tcurdy = curdy;
				rtcurdx = rcurdx;
				rtcurdy = rcurdy;
			}
			// Clears the temporary layer on every press in every mode, so the previous rubber-band
			// or measuring line disappears, and puts that layer back at the end of the drawing
			// order.
			objMyDataTemp._lstLine.Clear();
			objMyDataTemp._lstPoint.Clear();
			ReFillLayerTemp();
			if (tsDraw.Checked) {
				RefreshMap();
			}
			if (tsCalc.Checked) {
				RefreshMap();
			}
			panMap.Focus();
			// Select or zoom mode: records the drag start, then either hit-tests the layers or
			// zooms at the click.
			if (e.Button == MouseButtons.Left & !tsMove.Checked & !tsDraw.Checked & !tsCalc.Checked) {
				_moverastr = false;
				posY = System.Windows.Forms.Cursor.Position.Y;
				posX = System.Windows.Forms.Cursor.Position.X;
				tcurdx = curdx;
				tcurdy = curdy;
				rtcurdx = rcurdx;
				rtcurdy = rcurdy;

				if (!tsZoomIn.Checked && !tsZoomOut.Checked) {
					// Every layer is tested in arrLayer order, and a hit in a later layer replaces
					// an earlier one of the same kind. In $MyData$ a line wins over text and text
					// over a point; in other layers text comes first, then a point, then a line.
					foreach (grLayer item in arrLayer.ToArray()) {
						if (item.Name == "$MyData$") {
							if (item.SelectLine(e.X, e.Y)) {
								_selectLine = item.SelectLines(e.X, e.Y);
							}
							else if (item.SelectText(e.X, e.Y) != null) {
								_selectPoint = item.SelectText(e.X, e.Y);
							} else if (item.SelectPoint(e.X, e.Y)!=null) {
								_selectPointP = item.SelectPoint(e.X, e.Y);

							}
						} else {
							if (item.SelectText(e.X, e.Y) != null) {
								_selectPoint = item.SelectText(e.X, e.Y);
							} else if (item.SelectPoint(e.X, e.Y) != null) {
								_selectPointP = item.SelectPoint(e.X, e.Y);
							}
							else if (item.SelectLine(e.X, e.Y)) {
								_selectLine = item.SelectLines(e.X, e.Y);
							}
						}
					}
				}
				if (_selectPoint != null) {
					_selectPoint.MouseDown(sender, e);
				}
				if (_selectPointP != null) {
					_selectPointP.MouseDown(sender, e);
				}
				// Zoom happens at each press while a zoom button is checked, centred on the
				// clicked model point.
				if (tsZoomIn.Checked) {
					CalcScale(e.X, e.Y, true);
					RefreshMap();
				}
				if (tsZoomOut.Checked) {
					CalcScale(e.X, e.Y, false);
					RefreshMap();
				}
			}
			// Starts a pan; the offsets at the press are saved so MouseMove can add the cursor
			// delta to them.
			if (e.Button == MouseButtons.Left & tsMove.Checked) {
				_move = true;
				posY = System.Windows.Forms.Cursor.Position.Y;
				posX = System.Windows.Forms.Cursor.Position.X;
				tcurdx = curdx;
				tcurdy = curdy;
				rtcurdx = rcurdx;
				rtcurdy = rcurdy;
			}
			// Right-click ends drawing or measuring without committing the current rubber-band
			// segment and forgets the polyline's first vertex.
			if (e.Button == MouseButtons.Right & tsDraw.Checked) {
				_draw = false;
				tsSelect_Click(null, null);
				_drawXFirstLine = 0;
				_drawYFirstLine = 0;
			}
			if (e.Button == MouseButtons.Right & tsCalc.Checked) {
				_calc = false;
				tsSelect_Click(null, null);
				_drawXFirstLine = 0;
				_drawYFirstLine = 0;
			}
		}
		private void panMap_MouseMove(object sender, MouseEventArgs e) {

			if (e.Button == MouseButtons.Left & !tsMove.Checked & !tsDraw.Checked & !tsCalc.Checked) {
				// Moves the raster by the cursor delta from the press and forwards the drag to the
				// selected label or point.
				if (_moverastr) {
					rcurdx = rtcurdx + (System.Windows.Forms.Cursor.Position.X - posX);
					rcurdy = rtcurdy + (System.Windows.Forms.Cursor.Position.Y - posY);
					RefreshMap();
				}
				if (_selectPoint != null) {
					_selectPoint.MouseMove(sender, e, panMap);
				}
				if (_selectPointP != null) {
					_selectPointP.MouseMove(sender, e,panMap);
				}
			}
			// Pan uses the screen cursor position, so the offset follows the mouse even when it
			// leaves panMap. Dragging 30 pixels right from curdx 10 gives 40.
			if (e.Button == MouseButtons.Left & tsMove.Checked) {
				if (_move) {
					curdx = tcurdx + (System.Windows.Forms.Cursor.Position.X - posX);
					curdy = tcurdy + (System.Windows.Forms.Cursor.Position.Y - posY);
					RefreshMap();
				}
			}
			// Redraws a single red segment from the last click to the cursor, replacing the
			// previous one.
			if (tsDraw.Checked) {
				if (_draw) {
					objMyDataTemp._lstLine.Clear();
					PointD p = UnRenderPoints(e.X, e.Y);
					AddMyTempSegment(_drawXFirst, _drawYFirst, p.X, p.Y, "", Color.Red, Color.Red);
					ReFillLayerTemp();
					RefreshMap();
				}
			}
			// Shows a blue segment and its model length, formatted with two decimals and the
			// literal " м": from (0, 0) to (3, 4) the label reads 5.00 м, with the current
			// culture's decimal separator.
			if (tsCalc.Checked) {
				if (_calc) {
					objMyDataTemp._lstLine.Clear();
					objMyDataTemp._lstPoint.Clear();
					PointD p = UnRenderPoints(e.X, e.Y);
					string ppppp = Math.Sqrt((_drawXFirst - p.X) * (_drawXFirst - p.X) + (_drawYFirst - p.Y) * (_drawYFirst - p.Y)).ToString("0.00 м");
					AddMyTempCalcSegment(_drawXFirst, _drawYFirst, p.X, p.Y, ppppp, Color.Blue, Color.Blue);
					ReFillLayerTemp();
					RefreshMap();
				}
			}
			// The status labels show the cursor's model coordinates on every move, in every mode.
			PointD fff = UnRenderPoints(e.X, e.Y);
			lbX.Text = fff.X.ToString("0.00");
			lbY.Text = fff.Y.ToString("0.00");
		}
		private void panMap_MouseUp(object sender, MouseEventArgs e) {
			// Ends a drag in select mode. A dragged point gets new model coordinates from its
			// final pixel position through UnRenderPoints; both selection references are cleared
			// afterwards.
			if (e.Button == MouseButtons.Left & !tsMove.Checked & !tsDraw.Checked & !tsCalc.Checked) {
				_moverastr = false;
				if (_selectPoint != null) {
					_selectPoint.MouseUp(sender, e);
					RefreshMap();
				}
				if (_selectPointP != null) {
					_selectPointP.MouseUp(sender, e);
					_selectPointP.SetNewCoord(UnRenderPoints((int)_selectPointP.Px, (int)_selectPointP.Py));
					RefreshMap();
				}
				_selectPoint = null;
				_selectPointP = null;
				
			}
			if (e.Button == MouseButtons.Left & tsMove.Checked) {
				_move = false;
			}
			// Releasing the button arms the rubber band, so the next moves draw from the last
			// click.
			if (e.Button == MouseButtons.Left & tsDraw.Checked) {
				_draw = true;
			}
			if (e.Button == MouseButtons.Left & tsCalc.Checked) {
				_calc = true;
			}
		}
		/// <summary>
		/// Forwards the double-click to the object hit by the second press: a label, the label of a
		/// point, or a line.
		/// </summary>
		private void panMap_MouseDoubleClick(object sender, MouseEventArgs e) {
			if (_selectPoint != null) {
				_selectPoint.DoubleClick(sender, e);
				RefreshMap();
			}
			if (_selectPointP != null) {
				_selectPointP.Label.DoubleClick(sender, e);
				RefreshMap();
			}
			if (_selectLine != null) {
				_selectLine.DoubleClick(sender, e);
				RefreshMap();
			}
			// Closes the polyline. It adds a black segment from the end of the last line in
			// objMyData back to the first vertex, reports the change, and returns to select mode.
			if (e.Button == MouseButtons.Left & tsDraw.Checked) {
				_draw = false;

				if (objMyData._lstLine.Count > 0)
					objMyData._lstLine.Add(new grLine(objMyData._lstLine[objMyData._lstLine.Count - 1].bX2, objMyData._lstLine[objMyData._lstLine.Count - 1].bY2, _drawXFirstLine, _drawYFirstLine, "", grLineType.ltSolid, Color.Black, Color.Black, panMap, true, this));

				OnOtherDrawEvent(objMyData);
				ReFillLayerMy();
				RefreshMap();
				tsSelect_Click(null, null);
				_drawXFirstLine = 0;
				_drawYFirstLine = 0;
			}
		}
		/// <summary>
		/// Zooms about the extent's centre: wheel up (positive Delta) shrinks the extent with
		/// factor 1.2, wheel down enlarges it with 0.8.
		/// </summary>
		private void panMap_MouseWheel(object sender, MouseEventArgs e) {
			if (e.Delta > 0) {
				_scale = 1;
				SetScale(1.2);
			}
			if (e.Delta< 0) {
				_scale = 1;
				SetScale(0.8);
			}
			RefreshMap();
		}

		/// <summary>Добавление полигона к контролу</summary>
		public void AddPolygon(PointD[] points, string name, Color color, float sizefont) {
			// Appended to the data layer without checking for duplicates; the fill key -1 is
			// passed to every polygon.
			objDataSmall._lstPolygon.Add(new grPolygon(points, name, grLineType.ltSolid, false, color, color, panMap, -1, sizefont));
		}
		/// <summary>Добавление точки к контролу</summary>
		public void AddPoint(int id, string idstr, double x, double y, string name, Color color, Color colorselect, int dx, int dy, double bx, double by, int typepoint, bool pointer, int angle) {
			// Always searches for an existing point before adding.
			AddPointFind(id, idstr, x, y, name, color, colorselect, dx, dy, bx, by, typepoint, pointer, true, angle);
		}
		/// <summary>Добавление точки к контролу</summary>
		public void AddPointFind(int id, string idstr, double x, double y, string name, Color color, Color colorselect, int dx, int dy, double bx, double by, int typepoint, bool pointer, bool find, int angle) {
			// The first point that has the same model position and type, or the same ID, is
			// updated in place: label text and colour, offsets (int.MinValue becomes 0), and bX/bY
			// unless given as double.MinValue. Without a match a new solid point is appended.
			bool b = false;
			for (int i = 0; i < objDataSmall._lstPoint.Count; i++) {
				if ((objDataSmall._lstPoint[i].bX == x && objDataSmall._lstPoint[i].bY == y && objDataSmall._lstPoint[i].PointType == (grPointType)typepoint) || objDataSmall._lstPoint[i].ID == id) {
					b = true; objDataSmall._lstPoint[i].Label.TextColor = color; objDataSmall._lstPoint[i].Label.Text = name; objDataSmall._lstPoint[i].Label.lX = dx == int.MinValue ? 0 : dx; objDataSmall._lstPoint[i].Label.lY = dy == int.MinValue ? 0 : dy; if (bx != double.MinValue) objDataSmall._lstPoint[i].bX = bx; if (by != double.MinValue) objDataSmall._lstPoint[i].bY = by; objDataSmall._lstPoint[i].PointType = (grPointType)typepoint; objDataSmall._lstPoint[i].Label.Pointer = pointer; objDataSmall._lstPoint[i].Label.angle = angle; objDataSmall._lstPoint[i].ID = id; objDataSmall._lstPoint[i].Color = color; objDataSmall._lstPoint[i].ColorSelect = colorselect; objDataSmall._lstPoint[i].ColorUnSelect = color;
					break;
				}
			}
			if (!b)
				objDataSmall._lstPoint.Add(new grPoint(id, x, y, name, grPointType.ptSolid, false, false, color, colorselect, panMap, dx, dy, bx, by, angle, pointer));
		}
		/// <summary>Добавление сегмента к контролу</summary>
		public void AddSegment(double x1, double y1, double x2, double y2, string name, Color color, Color colorselect, grLineType lntype) {
			// Always looks for an existing segment before adding one.
			AddSegmentFind(x1, y1, x2, y2, name, color, colorselect, lntype, true);
		}
		/// <summary>Добавление сегмента к контролу</summary>
		public void AddSegmentFind(double x1, double y1, double x2, double y2, string name, Color color, Color colorselect, grLineType lntype, bool find) {
			// A match is an existing line with the same endpoints in either direction. Its colours
			// and line type are updated and its name is kept. With find false, a new line is
			// always appended.
			bool b = false;
			if (find) {
				grLine lin = objDataSmall._lstLine.Find(x => (x.bX1 == x1 && x.bY1 == y1 && x.bX2 == x2 && x.bY2 == y2));
				if (lin == null) lin = objDataSmall._lstLine.Find(x => (x.bX1 == x2 && x.bY1 == y2 && x.bX2 == x1 && x.bY2 == y1));
				if (lin != null) {
					b = true;
					lin.ColorSelect = colorselect; lin.ColorUnSelect = color; lin.SetLineType(lntype, color);
				}
			}
			if(!b)
				objDataSmall._lstLine.Add(new grLine(x1, y1, x2, y2, name, lntype, color, colorselect, panMap, false));
		}
		/// <summary>
		/// Loop form of the same lookup. It sets Color directly and calls the one-argument
		/// SetLineType, then stops at the first match.
		/// </summary>
		public void AddSegmentFindOld(double x1, double y1, double x2, double y2, string name, Color color, Color colorselect, grLineType lntype, bool find) {
			bool b = false;
			if (find) {
				for (int i = 0; i < objDataSmall._lstLine.Count; i++) {
					if ((objDataSmall._lstLine[i].bX1 == x1 && objDataSmall._lstLine[i].bY1 == y1 && objDataSmall._lstLine[i].bX2 == x2 && objDataSmall._lstLine[i].bY2 == y2) ||
						(objDataSmall._lstLine[i].bX1 == x2 && objDataSmall._lstLine[i].bY1 == y2 && objDataSmall._lstLine[i].bX2 == x1 && objDataSmall._lstLine[i].bY2 == y1)) {
						b = true; objDataSmall._lstLine[i].Color = color; objDataSmall._lstLine[i].ColorSelect = colorselect; objDataSmall._lstLine[i].ColorUnSelect = color; objDataSmall._lstLine[i].SetLineType(lntype);
						break;
					}
				}
			}
			if (!b)
				objDataSmall._lstLine.Add(new grLine(x1, y1, x2, y2, name, lntype, color, colorselect, panMap, false));
		}
		/// <summary>Добавление подписи к контролу</summary>
		public void AddLabel(long id, double x, double y, string name, Color color, int dx, int dy, double bx, double by, int typepoint, bool pointer, int angle) {
			// A point at the same position with the same label text, or with the same ID, is
			// replaced by a new grPoint, so everything stored on the old object is dropped.
			bool b = false;
			for (int i = 0; i < objDataSmall._lstPoint.Count; i++) {
				if ((objDataSmall._lstPoint[i].bX == x && objDataSmall._lstPoint[i].bY == y && objDataSmall._lstPoint[i].Label.Text == name) || objDataSmall._lstPoint[i].ID == id) {
					b = true; objDataSmall._lstPoint[i] = new grPoint(id, x, y, name, (grPointType)typepoint, false, false, color, color, panMap, dx, dy, bx, by, angle, pointer);
					break;
				}
			}
			if (!b)
				objDataSmall._lstPoint.Add(new grPoint(id, x, y, name, (grPointType)typepoint, false, false, color, color, panMap, dx, dy, bx, by, angle, pointer));
		}
		/// <summary>Добавление подписи к контролу</summary>
		public void AddLabelNoID(long id, double x, double y, string name, Color color, int dx, int dy, double bx, double by, int typepoint, bool pointer, float sizefont, int angle) {
			// Matches on label text alone and only when id is positive; with id 0 or less a new
			// point is always appended.
			bool b = false;
			for (int i = 0; i < objDataSmall._lstPoint.Count; i++) {
				if (objDataSmall._lstPoint[i].Label.Text == name && id > 0) {
					b = true; objDataSmall._lstPoint[i] = new grPoint(id, x, y, name, (grPointType)typepoint, false, false, color, color, panMap, dx, dy, bx, by, pointer, sizefont, angle);
					break;
				}
			}
			if (!b)
				objDataSmall._lstPoint.Add(new grPoint(id, x, y, name, (grPointType)typepoint, false, false, color, color, panMap, dx, dy, bx, by, pointer, sizefont, angle));
		}
		/// <summary>Добавление точки к контролу для заднего плана</summary>
		public void AddPointBack(int id, double x, double y, string name, Color color, Color colorselect, int dx, int dy, double bx, double by, int typepoint, bool pointer, int angle) {
			// Like AddPointFind on the background layer, but the match ignores point type.
			bool b = false;
			for (int i = 0; i < objDataBack._lstPoint.Count; i++) {
				if ((objDataBack._lstPoint[i].bX == x && objDataBack._lstPoint[i].bY == y) || objDataBack._lstPoint[i].ID == id) {
					b = true; objDataBack._lstPoint[i].Label.TextColor = color; objDataBack._lstPoint[i].Label.Text = name; objDataBack._lstPoint[i].Label.lX = dx == int.MinValue ? 0 : dx; objDataBack._lstPoint[i].Label.lY = dy == int.MinValue ? 0 : dy; if (bx != double.MinValue) objDataBack._lstPoint[i].bX = bx; if (by != double.MinValue) objDataBack._lstPoint[i].bY = by; objDataBack._lstPoint[i].PointType = (grPointType)typepoint; objDataBack._lstPoint[i].Label.Pointer = pointer; objDataBack._lstPoint[i].Label.angle = angle; objDataBack._lstPoint[i].ID = id; objDataBack._lstPoint[i].Color = color; objDataBack._lstPoint[i].ColorSelect = colorselect; objDataBack._lstPoint[i].ColorUnSelect = color;
					break;
				}
			}
			if (!b)
				objDataBack._lstPoint.Add(new grPoint(id, x, y, name, grPointType.ptSolid, false, false, color, colorselect, panMap, dx, dy, bx, by, angle, pointer));
		}
		/// <summary>Добавление сегмента к контролу</summary>
		public void AddSegmentBack(double x1, double y1, double x2, double y2, string name, Color color, Color colorselect) {
			// Updates only the colours of a line matching in either direction; otherwise appends a
			// solid line.
			bool b = false;
			for (int i = 0; i < objDataBack._lstLine.Count; i++) {
				if ((objDataBack._lstLine[i].bX1 == x1 && objDataBack._lstLine[i].bY1 == y1 && objDataBack._lstLine[i].bX2 == x2 && objDataBack._lstLine[i].bY2 == y2) ||
					(objDataBack._lstLine[i].bX1 == x2 && objDataBack._lstLine[i].bY1 == y2 && objDataBack._lstLine[i].bX2 == x1 && objDataBack._lstLine[i].bY2 == y1)) {
					b = true; objDataBack._lstLine[i].Color = color; objDataBack._lstLine[i].ColorSelect = colorselect; objDataBack._lstLine[i].ColorUnSelect = color;
					break;
				}
			}
			if (!b)
				objDataBack._lstLine.Add(new grLine(x1, y1, x2, y2, name, grLineType.ltSolid, color, colorselect, panMap, false));
		}
		/// <summary>Добавление подписи к контролу для заднего плана</summary>
		public void AddLabelBack(long id, double x, double y, string name, Color color, int dx, int dy, double bx, double by, int typepoint, bool pointer, int angle) {
			// Same replace-or-append rule as AddLabel, on the background layer.
			bool b = false;
			for (int i = 0; i < objDataBack._lstPoint.Count; i++) {
				if ((objDataBack._lstPoint[i].bX == x && objDataBack._lstPoint[i].bY == y && objDataBack._lstPoint[i].Label.Text == name) || objDataBack._lstPoint[i].ID == id) {
					b = true; objDataBack._lstPoint[i] = new grPoint(id, x, y, name, (grPointType)typepoint, false, false, color, color, panMap, dx, dy, bx, by, angle, pointer);
					break;
				}
			}
			if (!b)
				objDataBack._lstPoint.Add(new grPoint(id, x, y, name, (grPointType)typepoint, false, false, color, color, panMap, dx, dy, bx, by, angle, pointer));
		}
		/// <summary>Добавление подписи к контролу для заднего плана</summary>
		public void AddLabelBackNoId(long id, double x, double y, string name, Color color, int dx, int dy, double bx, double by, int typepoint, bool pointer, float sizefont, int angle) {
				// Always appends, without any lookup.
				objDataBack._lstPoint.Add(new grPoint(id, x, y, name, (grPointType)typepoint, false, false, color, color, panMap, dx, dy, bx, by, pointer, sizefont, angle));
		}
		/// <summary>Набор света на сегмент</summary>
		public void SelectSegment(double x1, double y1, double x2, double y2) {
			// Every line matching the endpoints in either direction gets its select colour and
			// width 2, not just the first.
			if (objDataSmall != null) {
				for (int i = 0; i < objDataSmall._lstLine.Count; i++) {
					if ((objDataSmall._lstLine[i].bX1 == x1 && objDataSmall._lstLine[i].bY1 == y1 & objDataSmall._lstLine[i].bX2 == x2 && objDataSmall._lstLine[i].bY2 == y2) ||
						(objDataSmall._lstLine[i].bX1 == x2 && objDataSmall._lstLine[i].bY1 == y2 && objDataSmall._lstLine[i].bX2 == x1 && objDataSmall._lstLine[i].bY2 == y1)) {
						objDataSmall._lstLine[i].Color = objDataSmall._lstLine[i].ColorSelect;
						objDataSmall._lstLine[i].Width = 2;
					}
				}
			}
		}
		/// <summary>Набор света на точку</summary>
		public void SelectPoint(double x, double y, string name) {
			// Requires exact equality of both coordinates and of the label text; matching points
			// get the select colour on marker and label.
			if (objDataSmall != null) {
				for (int i = 0; i < objDataSmall._lstPoint.Count; i++) {
					if ((objDataSmall._lstPoint[i].bX == x && objDataSmall._lstPoint[i].bY == y && objDataSmall._lstPoint[i].Label.Text == name)) {
						objDataSmall._lstPoint[i].Color = objDataSmall._lstPoint[i].ColorSelect;
						objDataSmall._lstPoint[i].Label.TextColor = objDataSmall._lstPoint[i].ColorSelect;
					}
				}
			}
		}
		/// <summary>Снять свет с точки</summary>
		public void UnSelectPoint() {
			// Restores the unselected colour on every point of the data layer, whether it was
			// selected or not.
			if (objDataSmall != null) {
				for (int i = 0; i < objDataSmall._lstPoint.Count; i++) {
					objDataSmall._lstPoint[i].Color = objDataSmall._lstPoint[i].ColorUnSelect;
					objDataSmall._lstPoint[i].Label.TextColor = objDataSmall._lstPoint[i].ColorUnSelect;
				}
			}
		}
		/// <summary>Снять свет с сегмента</summary>
		public void UnSelectSegment() {
			// Restores colour and width 1 on every line of the data layer.
			if (objDataSmall != null) {
				for (int i = 0; i < objDataSmall._lstLine.Count; i++) {
					objDataSmall._lstLine[i].Color = objDataSmall._lstLine[i].ColorUnSelect;
					objDataSmall._lstLine[i].Width = 1;
				}
			}
		}
		/// <summary>Установка масштаба пользователем</summary>
		/// <param name="_scale">Масштаб</param>
		public void SetUserScale(int _scale) {
			// Sets a square extent, dd model units on each side, around the current centre. dd is
			// derived from the requested denominator and the size of the fitted axis. With a width
			// fit and PicW 400, scale 1000 gives coff ≈ 10.58 and dd ≈ 105.8.
			double coff = Math.Max(panMap.Width / 37.8, panMap.Height / 37.8);
			double dd = 0;
			double PicW = panMap.ClientSize.Width - 40;
			double PicH = panMap.ClientSize.Height - 40;
			double dx = xmax - xmin;
			double dy = ymax - ymin;
			if (dx / dy > PicW / PicH) {
				coff = PicW / 37.8;
			} else coff = PicH / 37.8;
			dd = _scale * coff / 100;
			double middlex = (xmax + xmin) / 2;
			double middley = (ymax + ymin) / 2;
			xmin = middlex - dd / 2;
			xmax = middlex + dd / 2;
			ymin = middley - dd / 2;
			ymax = middley + dd / 2;
		}
		/// <summary>Событие изменения масштаба</summary>
		private void tscbScale_SelectedIndexChanged(object sender, EventArgs e) {
			// The listed items all have the form "1:N", so stripping "1:" leaves an integer for
			// Convert.ToInt32.
			string dxdxdx = tscbScale.Text;
			dxdxdx = dxdxdx.Replace("1:", string.Empty);
			SetUserScale(Convert.ToInt32(dxdxdx));
			RefreshMap();
		}
		/// <summary>Событие изменения масштаба</summary>
		private void tscbScale_KeyDown(object sender, KeyEventArgs e) {
			// Text typed in the box is applied on Enter; both "1:2500" and "2500" give 2500, and
			// text that does not parse is ignored.
			if (e.KeyCode == Keys.Return) {
				string dxdxdx = tscbScale.Text;
				dxdxdx = dxdxdx.Replace("1:", string.Empty);
				int userScale;
				if (int.TryParse(dxdxdx, out userScale)) {
					SetUserScale(userScale);
					RefreshMap();
				}
			}
		}
		/// <summary>
		/// Returns the part after the last backslash: "C:\maps\roads" gives "roads".
		/// </summary>
		private string GetLayerName(string _filename) {
			string pp = "\\";
			string[] _files = _filename.Split(pp.ToCharArray());
			string _file = _files[_files.Length - 1];
			return _file;
		}

		/// <summary>Извлечение и отображение слоя TAB</summary>
		/// <param name="_name">Имя файла</param>
		/// <param name="_prOpen">Признак отображения</param>
		/// <param name="_other">Добавить ли к меню выбора отображения слоев</param>
		/// <param name="visible">Тип отображения</param>
		public grLayer GetLayerMapInfoTab(string _name, bool _prOpen, bool _other, bool visible) {
			// Loads a MapInfo layer from _name with ".tab" appended and converts its features into
			// a new grLayer named after the file. With _prOpen false the layer stays empty so it
			// can be filled later. Any exception shows an error box and returns what was read so
			// far. With _other set, the layer gets a menu entry and goes to the front of arrLayer;
			// otherwise the caller must place it.
			List<PointD> lp = new List<PointD>();
			grLayer _layer = new grLayer(false, visible, GetLayerName(_name), _other, _name);
			try {
				if (_prOpen) {

					layer = Layer.GetByName(_name + ".tab");

					foreach (Feature feature in layer.Features) {
						// Only the first part or vertex of each feature gets the value of its "KN"
						// field as label; later ones get an empty string.
						bool firstitem = true;
						foreach (Part part in feature.Parts) {
							if (feature.Type == FeatureType.TABFC_Region || feature.Type == FeatureType.TABFC_Rectangle) {
								lp.Clear();
								foreach (Vertex vertex in part.Vertices) {
									// Rounds each coordinate to two decimals through a string,
									// using the current culture both ways: 123.456 becomes 123.46.
									double x = Convert.ToDouble(vertex.X.ToString("0.00"));
									double y = Convert.ToDouble(vertex.Y.ToString("0.00"));
									lp.Add(new PointD(x,y));
								}
								int fill = feature.GetFillBG();
								int fillkey = 0;
								// A background fill value of 1 gives fill key -1; any other value
								// uses the feature's background colour.
								if (fill != 1) fillkey = feature.GetColorBG(); else fillkey = -1;
								_layer._lstPolygon.Add(new grPolygon(lp.ToArray(), firstitem ? feature.GetValueField("KN") : string.Empty, grLineType.ltSolid,false ,Color.Black, panMap, fillkey));
								firstitem = false;
								lp.Clear();
							}
							if (feature.Type == FeatureType.TABFC_Point) {
								foreach (Vertex vertex in part.Vertices) {
									double x = Convert.ToDouble(vertex.X.ToString("0.00"));
									double y = Convert.ToDouble(vertex.Y.ToString("0.00"));
								
									_layer._lstPoint.Add(new grPoint(int.MinValue, x, y, firstitem ? feature.GetValueField("KN") : string.Empty, grPointType.ptSolid, false, false, Color.Black, Color.Black, panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
									firstitem = false;
								}
							}
							if (feature.Type == FeatureType.TABFC_Text) {
								foreach (Vertex vertex in part.Vertices) {
									double x = Convert.ToDouble(vertex.X.ToString("0.00"));
									double y = Convert.ToDouble(vertex.Y.ToString("0.00"));

									// Text features become points with an invisible marker, each
									// carrying the feature's text.
									_layer._lstPoint.Add(new grPoint(int.MinValue, x, y, feature.Text, grPointType.ptInVisible, false, false, Color.Black, Color.Black, panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
									firstitem = false;
								}
							}
							if (feature.Type == FeatureType.TABFC_Polyline) {

								// A part with n vertices becomes n − 1 segments between
								// neighbouring vertices.
								for (int _i = 0; _i < part.Vertices.Count - 1; _i++) {

									double ax1 = Convert.ToDouble(part.Vertices[_i].X.ToString("0.00"));
									double ay1 = Convert.ToDouble(part.Vertices[_i].Y.ToString("0.00"));
									double ax2 = Convert.ToDouble(part.Vertices[_i + 1].X.ToString("0.00"));
									double ay2 = Convert.ToDouble(part.Vertices[_i + 1].Y.ToString("0.00"));

									_layer._lstLine.Add(new grLine(ax1, ay1, ax2, ay2, firstitem ? feature.GetValueField("KN") : string.Empty, grLineType.ltSolid, Color.Black, panMap));
									firstitem = false;
								}
							}
						}
					}
					layer.Close();
					layer = null;
					GC.Collect();
				}
				if (_other)
					SetCurrentLayerMenu(_layer);
			} catch (Exception) {
				MessageBox.Show("Ошибка при открытии слоя!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			lp = null;
			GC.Collect();
			return _layer;
		}
		/// <summary>Заполнение начального меню</summary>
		public void SetCurrentLayerMenu(grLayer _layer) {
			// Adds a checkable menu entry for the layer, with a "Подписи" sub-entry for its
			// labels; both keep the layer in Tag. The layer is inserted at the front of arrLayer,
			// so it is drawn before the others.
			ToolStripMenuItem mi = new ToolStripMenuItem();
			mi.Text = _layer.Name;
			mi.CheckOnClick = true;
			mi.Tag = _layer;
			mi.Checked = _layer.LayerVisible;

			mi.CheckedChanged += new EventHandler(tsMenuItem_CheckedChanged);
			tsLayer.DropDownItems.Add(mi);
			ToolStripMenuItem miSub = new ToolStripMenuItem();
			miSub.Text = "Подписи";
			miSub.CheckOnClick = true;
			miSub.Tag = _layer;
			miSub.Checked = _layer.LabelVisible;
			miSub.CheckedChanged += new EventHandler(tsMenuItem_LabelCheckedChanged);
			mi.DropDownItems.Add(miSub);
			arrLayer.Insert(0, _layer);
		}
		/// <summary>Событие изменения видимости слоя</summary>
		private void tsMenuItem_CheckedChanged(object sender, EventArgs e) {
			// When one of the four named layers is checked and still has no polygons, it is loaded
			// from PathServer plus its name. The new layer replaces every arrLayer entry of that
			// name and becomes the item's Tag. The _other argument is false, so no second menu
			// entry is created. Visibility then follows the check mark.
			string _name = ((grLayer)(sender as ToolStripMenuItem).Tag).Name;
			if ((sender as ToolStripMenuItem).Checked) {
				if (_name == "KK" || _name == "ЗУ_учтенные" || _name == "ОКС" || _name == "ЧЗУ_учтенные") {
					if (((grLayer)(sender as ToolStripMenuItem).Tag)._lstPolygon.Count == 0) {
						_ll = GetLayerMapInfoTab(PathServer + _name, true, false, true);
						for (int i = 0; i < arrLayer.Count; i++) {
							if (arrLayer[i].Name == _name) {
								arrLayer[i] = _ll;
								(sender as ToolStripMenuItem).Tag = arrLayer[i];
							}
						}
					}
				}
			}
			((grLayer)(sender as ToolStripMenuItem).Tag).LayerVisible = (sender as ToolStripMenuItem).Checked;
			RefreshMap();
		}
		/// <summary>Событие изменения видимости подписей слоев</summary>
		private void tsMenuItem_LabelCheckedChanged(object sender, EventArgs e) {
			((grLayer)(sender as ToolStripMenuItem).OwnerItem.Tag).LabelVisible = (sender as ToolStripMenuItem).Checked;
			RefreshMap();
		}
		/// <summary>Событие открытия TAB слоя</summary>
		public void OpenTab(string filename, bool open, bool visible) {
			// The last four characters are cut off as the extension: "C:\a\roads.tab" becomes
			// "C:\a\roads", and GetLayerMapInfoTab adds ".tab" again.
			GetLayerMapInfoTab(filename.Substring(0, filename.Length - 4), open, true, visible);
		}
		private void tsOpenTab_Click(object sender, EventArgs e) {
			// Layers opened from the dialog are always read, shown and added to the layer menu.
			if (openFileDlg.ShowDialog() == DialogResult.OK) {
				GetLayerMapInfoTab(openFileDlg.FileName.Substring(0, openFileDlg.FileName.Length - 4), true, true, true);
			}

		}
		/// <summary>Конвератция стрингового значения в дабл</summary>
		public double ST(string _val) {
			// Parses with the current culture and throws on text that is not a number.
			return Convert.ToDouble(_val);
		}
		/// <summary>Извлечение и отображение слоя RASTR</summary>
		/// <param name="_filename">Имя файла</param>
		/// <param name="_prOpen">Признак отображения</param>
		public grLayer GetLayerRastr(string _filename, bool _prOpen) {
			// Reads a raster description file as code page 1251 into a layer named "Топоснова"
			// holding one grRastr. If the file is missing, opening the empty path throws and the
			// layer comes back empty and unnamed. Any parsing error is caught the same way and
			// leaves the layer without a raster.
			FileInfo file = new FileInfo(_filename);
			string _tempFile = string.Empty, _file = string.Empty, _layerName = string.Empty;
			if (File.Exists(_filename)) {
				_file = _filename;
				_tempFile = file.DirectoryName + "\\";
				_layerName = "Топоснова";
			}
			grLayer _layer = new grLayer(false, _prOpen, _layerName); StreamReader _stream = null;
			try {
				_stream = new StreamReader(_file, Encoding.GetEncoding(1251), false);
				string _tempName = string.Empty;
				double minDX = double.MaxValue; double maxDX = double.MinValue; double maxDY = double.MinValue; double minDY = double.MaxValue;
				double minBX = double.MinValue; double maxBX = double.MinValue; double maxBY = double.MinValue; double minBY = double.MinValue;
				while (!_stream.EndOfStream) {
					string _value = _stream.ReadLine();
					_value = _value.ToUpper();
					// A line containing FILE gives the image name, after the keyword, spaces and
					// quotes are removed; every later line is parsed for numbers.
					if (_value.Contains("FILE")) {
						_value = _value.Replace("FILE", string.Empty);
						_value = _value.Replace(" ", string.Empty);
						_value = _value.Replace("\"", string.Empty);
						_tempName = _value;
					}
					if (_tempName != string.Empty) {
						// Brackets are turned into a comma list up to the first ")": "(100,200)
						// (0,0) X" becomes "100,200,0,0"; only lines with exactly four values are
						// used.
						_value = _value.Replace(" ", string.Empty);
						_value = _value.Replace(")(", ",");
						_value = _value.Replace("(", string.Empty);
						if (_value.Contains(")")) {
							bool pr = true;
							string ppp = string.Empty;
							for (int i = 0; i < _value.Length; i++) {
								pr = pr && (_value[i] != ")".ToCharArray()[0]);
								if (pr)
									ppp = ppp + _value[i].ToString();
							}
							string[] as1 = ppp.Split(",".ToCharArray()[0]);
							if (as1.Length == 4) {
								// Tracks the smallest and largest first value and the smallest and
								// largest second value; for each extreme it keeps the third or
								// fourth value from the same line.
								if (ST(as1[0]) < minDX) {
									minDX = ST(as1[0]);
									minBY = ST(as1[2]);
								}
								if (ST(as1[1]) > maxDY) {
									maxDY = ST(as1[1]);
									maxBY = ST(as1[3]);
								}
								if (ST(as1[0]) > maxDX) {
									maxDX = ST(as1[0]);
									maxBX = ST(as1[2]);
								}
								if (ST(as1[1]) < minDY) {
									minDY = ST(as1[1]);
									minBX = ST(as1[3]);
								}
							}
						}
					}
				}
				_stream.Close();
				_layer._lstRastr.Add(new grRastr(minDX, maxDY, maxDX, minDY, minBY, maxBY, maxBX, minBX, _tempName, _tempFile));
			} catch {
			}
			return _layer;
		}
		/// <summary>Получить слой с именем $Data$</summary>
		public grLayer GetDataLayer() {
			// Returns the last layer named $Data$, or null if none is registered.
			grLayer _result = null;
			foreach (grLayer i in arrLayer) {
				if (i.Name == "$Data$")
					_result = i;
			}
			return _result;
		}
		/// <summary>Сохранить отображение карты в Xml</summary>
		public void SaveXML(LabelSetup LS, string filename, long objectId) {
			// Passes the data layer, the view extent, the pan and the scale to LS; the second
			// argument is the scale only when objectId equals int.MinValue. With a null LS nothing
			// is saved.
			if (LS != null)
				LS.Save(GetDataLayer(), objectId == int.MinValue ? (int)_mapscale : int.MinValue, filename, objectId, (int)_mapscale, curdx, curdy, xmax, xmin, ymax, ymin);
		}
		/// <summary>Добавление сегмента к контролу</summary>
		public void AddMySegment(double x1, double y1, double x2, double y2, string name, Color color, Color colorselect) {
			// Every user line matching in either direction gets the new colours, with no break
			// after the first; otherwise a new line linked to this control is appended.
			bool b = false;
			for (int i = 0; i < objMyData._lstLine.Count; i++) {
				if ((objMyData._lstLine[i].bX1 == x1 && objMyData._lstLine[i].bY1 == y1 && objMyData._lstLine[i].bX2 == x2 && objMyData._lstLine[i].bY2 == y2) ||
					(objMyData._lstLine[i].bX1 == x2 && objMyData._lstLine[i].bY1 == y2 && objMyData._lstLine[i].bX2 == x1 && objMyData._lstLine[i].bY2 == y1)) {
					b = true; objMyData._lstLine[i].Color = color; objMyData._lstLine[i].ColorSelect = colorselect; objMyData._lstLine[i].ColorUnSelect = color;
				}
			}
			if (!b)
				objMyData._lstLine.Add(new grLine(x1, y1, x2, y2, name, grLineType.ltSolid, color, colorselect, panMap, true, this));
		}
		/// <summary>Добавление сегмента к контролу</summary>
		public void AddMyTempSegment(double x1, double y1, double x2, double y2, string name, Color color, Color colorselect) {
			// Same update-or-append rule for the temporary layer; callers clear the layer first,
			// so it normally appends.
			bool b = false;
			for (int i = 0; i < objMyDataTemp._lstLine.Count; i++) {
				if ((objMyDataTemp._lstLine[i].bX1 == x1 && objMyDataTemp._lstLine[i].bY1 == y1 && objMyDataTemp._lstLine[i].bX2 == x2 && objMyDataTemp._lstLine[i].bY2 == y2) ||
					(objMyDataTemp._lstLine[i].bX1 == x2 && objMyDataTemp._lstLine[i].bY1 == y2 && objMyDataTemp._lstLine[i].bX2 == x1 && objMyDataTemp._lstLine[i].bY2 == y1)) {
					b = true; objMyDataTemp._lstLine[i].Color = color; objMyDataTemp._lstLine[i].ColorSelect = colorselect; objMyDataTemp._lstLine[i].ColorUnSelect = color;
				}
			}
			if (!b)
				objMyDataTemp._lstLine.Add(new grLine(x1, y1, x2, y2, name, grLineType.ltSolid, color, colorselect, panMap, true));
		}
		/// <summary>Добавление сегмента к контролу</summary>
		public void AddMyTempCalcSegment(double x1, double y1, double x2, double y2, string name, Color color, Color colorselect) {
			// Always appends the measuring line and a small solid marker with ID -1 at its start
			// point.
			objMyDataTemp._lstLine.Add(new grLine(x1, y1, x2, y2, name, grLineType.ltSolid, color, colorselect, panMap, true));
			objMyDataTemp._lstPoint.Add(new grPoint(-1, x1, y1, "", grPointType.ptSolid, false, false, color, colorselect, panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false, 8f));
		}
		/// <summary>Событие изменения вида рамки печати на экране</summary>
		private void tsFormat_SelectedIndexChanged(object sender, EventArgs e) {
			// Indexes 2 and 3 set the same frame size. The resize handler then enlarges panMap if
			// the frame is shown.
			if (tsFormat.SelectedIndex == 0) { WidthR = 666; HeightR = 629; }
			if (tsFormat.SelectedIndex == 1) { WidthR = 1036; HeightR = 296; }
			if (tsFormat.SelectedIndex == 2) { WidthR = 962; HeightR = 1073; }
			if (tsFormat.SelectedIndex == 3) { WidthR = 962; HeightR = 1073; }
			ctrlMapSmall_Resize(null, null);
			RefreshMap();
		}
		/// <summary>Событие изменения вида рамки печати на экранеы</summary>
		private void tsVisibleR_CheckedChanged(object sender, EventArgs e) {
			// Showing the frame enables scrolling and can enlarge panMap; hiding it fits panMap
			// back to the panel.
			visibleR = tsVisibleR.Checked;
			ctrlMapSmall_Resize(null, null);
			RefreshMap();
		}
		private void tsAdd_Click(object sender, EventArgs e) {
			// Places the new label at the centre of the current extent with the next free ID and
			// an invisible marker.
			objDataSmall._lstPoint.Add(new grPoint(addlabelid++, (xmax + xmin) / 2, (ymax + ymin) / 2, "Новая надпись", grPointType.ptInVisible, false, false, Color.Black, Color.Black, panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
			panMap.Invalidate();
		}
		private void panelParent_Resize(object sender, EventArgs e) {

		}
		/// <summary>Добавление началького меню</summary>
		public void AddMenu() {
			// Puts back an "Открыть слой" entry after InitFirst has cleared the menu.
			ToolStripMenuItem mi = new ToolStripMenuItem();
			mi.Text = "Открыть слой";
			mi.Click += new EventHandler(tsOpenTab_Click);
			tsLayer.DropDownItems.Add(mi);
		}
		/// <summary>Признак того используются ли сведения из ГКН</summary>
		public void SetUseObjectLand(bool value) {
			// When true, the whole layer menu is disabled.
			tsLayer.Enabled = !value;
		}
		/// <summary>Событие изменения размера контрола</summary>
		private void ctrlMapSmall_Resize(object sender, EventArgs e) {
			// Sizes panMap to the panel. With the frame shown and the panel too small, panMap
			// grows to the frame plus 10 and the panel scrolls: a 600x400 panel with the 666x629
			// frame gives 676x639.
			panMap.Top = 0;
			panMap.Left = 0;
			panMap.Width = panelParent.Width;
			panMap.Height = panelParent.Height;
			if (visibleR) {
				panelParent.AutoScroll = true;
				if (panMap.Width < WidthR)
					panMap.Width = WidthR + 10;
				if (panMap.Height < HeightR)
					panMap.Height = HeightR + 10;
			} else {
				panelParent.AutoScroll = false;
				panMap.Top = 0;
				panMap.Left = 0;
				panMap.Width = panelParent.Width;
				panMap.Height = panelParent.Height;
				panMap.Focus();
			}
		}
		/// <summary>Событие изменения состояния отображения соседних участков</summary>
		private void tsViewBack_CheckStateChanged(object sender, EventArgs e) {
			// Handler for both tsViewBack and tsViewLabel; it reports both states whichever one
			// changed.
			OnPropEvent(tsViewBack.Checked, tsViewLabel.Checked);
		}
		private void toolStripButton1_Click(object sender, EventArgs e) {
		}
		/// <summary>Установить или получить состояние отображения соседних участков</summary>
		public void SetViewBack(bool Value) {
			// Setting Checked raises PropEvent only when the value actually changes.
			tsViewBack.Checked = Value;
		}
		/// <summary>Событие изменения режима просмотра</summary>
		private void tsMove_Click(object sender, EventArgs e) {
			// Enters pan mode; the other mode buttons are cleared so only one mode is active.
			tsZoomOut.Checked = false;
			tsZoomIn.Checked = false;
			tsMove.Checked = true;
			tsDraw.Checked = false;
			tsCalc.Checked = false;
		}
		private void panMap_MouseLeave(object sender, EventArgs e) {
			// Status labels reset to zero when the cursor leaves the map.
			lbX.Text = "0";
			lbY.Text = "0";
		}
	}
}
