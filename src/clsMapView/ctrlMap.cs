/*
 * Implements an interactive plan editor. InitMapLayer builds five grLayer objects: three grids at
 * steps 1, 10 and 100, a data layer and a temporary preview layer. Each layer holds shapes in
 * world coordinates, and each paint of panMap first projects them to pixels in RenderPoints before
 * the layers draw themselves. The visible window is the xmin..ymax extent plus the pixel pan
 * offset curdx/curdy; ZoomAll, ZoomLayer and the ZoomDinamicLayer methods fill _zoompoint for
 * Calc, while CalcScale, SetScale and SetUserScale change the extent directly. Mouse handlers act
 * on the toolbar mode (pan, click zoom, drawing snapped lines, dragging endpoints, selecting and
 * editing lines) and draw red previews in the temporary layer. Much of the code addresses layers
 * by position, so arrLayer must keep the order InitMapLayer creates (index 3 data, index 4
 * temporary).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsApplication1.Properties;

namespace clsMapView
{
    public partial class ctrlMap : UserControl
	{
        /// <summary>
        /// World points whose bounding box becomes the visible extent in CalcMinMax; filled by
        /// ZoomAll, ZoomLayer and the ZoomDinamicLayer methods.
        /// </summary>
        private PointD[] _zoompoint;
		/// <summary>
		/// Visible world extent. RenderPoints maps it onto the client area minus a 20-pixel margin
		/// on each side; CalcMinMax starts from double.MaxValue/MinValue as sentinels before
		/// reading any point.
		/// </summary>
		private double xmin;
		private double xmax;
		private double ymin;
		private double ymax;
        public Bitmap _btm;

		/// <summary>
		/// Multiplier applied to projected coordinates in RenderPoints; within this class it is
		/// only ever set to 1, which is why UnRenderPoints can leave it out.
		/// </summary>
		private double _scale = 1;
		/// <summary>
		/// Set on a left press only when the move tool is checked, and cleared on release; while it
		/// is set, MouseMove pans.
		/// </summary>
		private bool _move = false;

        private MyLabel _selectPoint = null;
        private grPoint _selectPointP = null;

        private grLine _selectLine = null;
        private grLine _selectLinePoint = null;

        /// <summary>
        /// World points of a line being drawn: the snapped start captured on press and the end that
        /// follows the cursor.
        /// </summary>
        private PointD _PointStart;
        private PointD _PointEnd;
        /// <summary>
        /// World endpoints used while an endpoint of an existing line is dragged; one of them stays
        /// fixed at the line's other end.
        /// </summary>
        private PointD _PointStartSelect;
        private PointD _PointEndSelect;

		/// <summary>
		/// These layers are also stored in arrLayer, which most of the code uses by index instead
		/// of these fields.
		/// </summary>
		public grLayer objDATA;
        public grLayer objDATATEMP;
		public grLayer objGRID1;
		public grLayer objGRID10;
        public grLayer objGRID100;

		/// <summary>
		/// Screen position of the cursor at the left press, read from Cursor.Position rather than
		/// the event's client coordinates; MouseMove subtracts it to get the drag distance.
		/// </summary>
		private int posX = 0;
		private int posY = 0;
		/// <summary>
		/// Pixel pan offset added to every projected point in RenderPoints and subtracted again in
		/// UnRenderPoints.
		/// </summary>
		private int curdx = 0;
		private int curdy = 0; 

		/// <summary>
		/// Pan offset saved at the press, so a drag adds to the offset it started from instead of
		/// replacing it.
		/// </summary>
		private int tcurdx = 0;
		private int tcurdy = 0;

		private int rcurdx = 0;
		private int rcurdy = 0;

		private int rtcurdx = 0;
		private int rtcurdy = 0;

		/// <summary>
		/// When false, panMap_Paint draws the layers without recomputing their screen coordinates
		/// in RenderPoints; RenderPoints itself clears it when the extent has zero width or height.
		/// </summary>
		public bool prPaint = true;

		/// <summary>
		/// Last scale denominator computed by RenderPoints, e.g. 100 for 1:100.
		/// </summary>
		private double _mapscale = 0;

        private bool _smoot = true;
        public int objectId = int.MinValue;

        /// <summary>
        /// Currently selected line of the data layer; the setter keeps the delete button enabled
        /// exactly while a line is selected.
        /// </summary>
        public grLine SelectCurrentLine
        {
            get
            {
                return _selectLine;
            }
            set
            {
                _selectLine = value;
                tsDelObject.Enabled = _selectLine != null;
            }
        }

        /// <summary>
        /// Drawing-mode flag; setting it also shows or hides the ucLine style panel and, when
        /// shown, titles it for a new object.
        /// </summary>
        public bool _prAddLine
        {
            get
            {
                return _pr_AddLine;
            }
            set
            {
                _pr_AddLine = value;
                ucLine.Visible = value;
                if (ucLine.Visible) ucLine.Text = "Новый объект";
            }
        }

        /// <summary>
        /// Scale denominator as an integer string, e.g. "100"; passed to SaveXML on save and to
        /// ReturnMap.AddFile on metafile export.
        /// </summary>
        public string MapScale
        {
            get
            {
                return Convert.ToInt32(_mapscale).ToString();
            }
        }

        /// <summary>
        /// Created on the first metafile export and receives the exported file together with its
        /// scale.
        /// </summary>
        public ImageMapFile ReturnMap = null;

        private bool _pr_AddLine = false;
        private bool _prPointStart = false;

        public bool HTML = true;
        public bool PrintUO = false;

		public ctrlMap()
		{
			InitializeComponent();
			// After InitializeComponent, panMap's parent is panelParent and that panel's parent is
			// this control, so the wheel handler is attached to the whole user control.
			panMap.Parent.Parent.MouseWheel += new MouseEventHandler(panMap_MouseWheel);
			openXML.InitialDirectory = Application.StartupPath;
			saveXML.InitialDirectory = Application.StartupPath;
		}

        /// <summary>
        /// Reads a colour stored as a signed ARGB integer string, or returns _default for null or
        /// empty text. `&amp;` evaluates both tests, and != on a null string is valid, so null does
        /// not throw; non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        private Color GetColorFromParam(string _color, Color _default)
        {
            if (_color != string.Empty & _color != null)
                return Color.FromArgb(Convert.ToInt32(_color));
            else
                return _default;
        }

        /// <summary>
        /// Maps "0" to a solid line and any other integer string to a dotted line; null or empty
        /// text gives _default.
        /// </summary>
        private grLineType GetTypeLineFromParam(string _param, grLineType _default)
        {
            if (_param != string.Empty & _param != null)
            {
                if (Convert.ToInt32(_param) == 0)
                    return grLineType.ltSolid;
                else
                    return grLineType.ltDot;
            }
            else return _default;
        }

        /// <summary>
        /// Parses a line width, falling back to _default for null or empty text; non-numeric text
        /// throws.
        /// </summary>
        private int GetLineWidthFromParam(string _param, int _default)
        {
            if (_param != string.Empty & _param != null)
            {
                return Convert.ToInt32(_param);
            }
            else return _default;
        }

        /// <summary>
        /// Returns the part after the last backslash, e.g. "plans\a\plan.xml" gives "plan.xml"; a
        /// name without backslashes comes back unchanged.
        /// </summary>
        private string GetLayerName(string _filename)
        {
            string c = "\\";
            string[] d = _filename.Split(c.ToCharArray());
            return d[d.Length - 1];
        }

		/// <summary>
		/// Converts with the current culture's number format, so the decimal separator depends on
		/// the machine settings.
		/// </summary>
		public double ST(string _val)
		{
			return Convert.ToDouble(_val);
		}

        public string PathServer = string.Empty;

        public LabelSetup LSetup = null;

        public List<grLayer> arrLayer = new List<grLayer>();
        /// <summary>
        /// Builds the layer stack and fits the view to the data layer. The control must sit
        /// directly on a Form, because Parent is cast to Form. Resulting order in arrLayer: 0 =
        /// 1-step grid, 1 = 10-step grid, 2 = 100-step grid, 3 = data, 4 = temporary preview. Grid
        /// toggles, drawing, saving and loading depend on these positions, and a second call
        /// appends another set after them while indices 3 and 4 still point to the first.
        /// </summary>
        public void InitMapLayer(string _path)
        {
            PathServer = _path;
            
		    (Parent as Form).MaximizeBox = true;

            objGRID1 = new grLayer(false, false, "Сетка");
            // Grid lines span world coordinates 0..5000 on both axes; with step 1 and an inclusive
            // bound this makes 5001 horizontal plus 5001 vertical lines, 10002 in all.
            for (int i = 0; i <= 5000; i++)
            {
                objGRID1._lstLine.Add(new grLine(0, i, 5000, i, false, false, "", grLineType.ltSolid, 1, Color.FromArgb(245, 245, 245), panMap));
                objGRID1._lstLine.Add(new grLine(i, 0, i, 5000, false, false, "", grLineType.ltSolid, 1, Color.FromArgb(245, 245, 245), panMap));
            }
            objGRID1.Preview = true;
            //Добавляю слой в массив
            arrLayer.Add(objGRID1);

            objGRID10 = new grLayer(false, false, "Сетка");
            // Step 10 gives 501 positions and so 1002 lines, in a darker grey than the 1-step
            // grid.
            for (int i = 0; i <= 5000; i += 10)
            {
                objGRID10._lstLine.Add(new grLine(0, i, 5000, i, false, false, "", grLineType.ltSolid, 1, Color.FromArgb(235, 235, 235), panMap));
                objGRID10._lstLine.Add(new grLine(i, 0, i, 5000, false, false, "", grLineType.ltSolid, 1, Color.FromArgb(235, 235, 235), panMap));
            }
            objGRID10.Preview = true;
            arrLayer.Add(objGRID10);

            // Only this grid passes true as the second constructor argument, and its checkbox
            // tsGRID100 is also the only grid checkbox that starts checked.
            objGRID100 = new grLayer(false, true, "Сетка");
            for (int i = 0; i <= 5000; i += 100)
            {
                objGRID100._lstLine.Add(new grLine(0, i, 5000, i, false, false, "", grLineType.ltSolid, 1, Color.FromArgb(215, 215, 215), panMap));
                objGRID100._lstLine.Add(new grLine(i, 0, i, 5000, false, false, "", grLineType.ltSolid, 1, Color.FromArgb(215, 215, 215), panMap));
            }
            objGRID100.Preview = true;
            //Добавляю слой в массив
            arrLayer.Add(objGRID100);

            // All three grids share the name "Сетка", which ZoomAll skips and ZoomLayer("Сетка")
            // matches all at once.
            objDATA = new grLayer(true, true, "Данные");
            objDATA.Preview = true;
            arrLayer.Add(objDATA);
            objDATATEMP = new grLayer(true, true, "TEMP");
            objDATATEMP.Preview = true;
            arrLayer.Add(objDATATEMP);
            // When the data layer is empty, _zoompoint is left as it was and Calc falls back to
            // ZoomAll, which yields the extent -1..1 if no visible non-grid layer holds any shape.
            ZoomDinamicLayerP();
            RefreshMap();
            _prAddLine = false;
        }

        /// <summary>
        /// Appends to the data layer at index 3. Label lines go through a different grLine
        /// constructor that takes a single true flag and ignores drawleft and drawright.
        /// </summary>
        public void AddLine(PointD P1, PointD P2, grLineType lineType, float width, Color lineColor, string text, bool drawleft, bool drawright)
        {
            if (lineType == grLineType.ltLabel)
            {
                arrLayer[3]._lstLine.Add(new grLine(P1.X, P1.Y, P2.X, P2.Y, true, text, lineType, width, lineColor, panMap));
            }
            else
            {
                arrLayer[3]._lstLine.Add(new grLine(P1.X, P1.Y, P2.X, P2.Y, drawleft, drawright, text, lineType, width, lineColor, panMap));
            }
        }

        /// <summary>
        /// Preview lines go to the temporary layer at index 4 and keep each point's Snap flag, so
        /// the preview can show whether the point snapped.
        /// </summary>
        public void AddLineTemp(PointD P1, PointD P2, grLineType lineType, float width, Color lineColor, string text)
        {
            arrLayer[4]._lstLine.Add(new grLine(P1.X, P1.Y, P1.Snap, P2.X, P2.Y, P2.Snap, text, lineType, width, lineColor, panMap));
        }

        public void ClearLineTemp()
        {
            arrLayer[4]._lstLine.Clear();
        }

        private void panMap_Resize(object sender, EventArgs e)
		{
			RefreshMap();
		}

        public bool prZoomIn = false;
        public bool prZoomOut = false;

        /// <summary>
        /// Tiles the hidden pictureBox1 image over panMap. Integer division drops partial tiles,
        /// e.g. a 1000-pixel-wide map with 97-pixel tiles gets 10 columns covering 0..970.
        /// </summary>
        private void DrawDemoBackground(Graphics g)
        {
            int tileWidth = pictureBox1.Image.Width;
            int tileHeight = pictureBox1.Image.Height;
            for (int col = 0; col < panMap.Width / tileWidth; col++)
                for (int row = 0; row < panMap.Height / tileHeight; row++)
                {
                    g.DrawImage(pictureBox1.Image, col * tileWidth, row * tileHeight);
                }
        }

        /// <summary>
        /// Paint order: project all shapes (only if some layer is visible and prPaint is set), the
        /// optional tiled background, every layer in arrLayer order so data and preview draw over
        /// the grids, then the red frame.
        /// </summary>
        private void panMap_Paint(object sender, PaintEventArgs e)
		{
            if (arrLayer.Count < 1) return;
            bool prLayer = false;
            foreach (grLayer layer in arrLayer.ToArray())
            {
                prLayer = prLayer || layer.LayerVisible;
            }
            if (prLayer & prPaint)
            {
                RenderPoints(arrLayer.ToArray());
            }
            // Drawn before the layers so the shapes stay on top of the background.
            if (xmlType.AllParamItem.dbLoginDemo)
            {
                DrawDemoBackground(e.Graphics);
            }
            foreach (grLayer layer in arrLayer.ToArray())
            {
                layer.Draw(e.Graphics, _smoot, true,false);
            }
            // The frame is nuWidth by nuHeight centimetres at 38.4 pixels each, centred on panMap.
            // With the defaults 18 and 17 the half sizes are (int)345.6 = 345 and (int)326.4 =
            // 326, so on a 1000x800 map the corners are (155,74) and (845,726).
            if (cbDrawBound.Checked)
            {
                Point massiveCenter = new Point(panMap.Width/2, panMap.Height/2);
                Pen p = new Pen(Color.Red, 3);
                e.Graphics.DrawLine(p, new Point(massiveCenter.X - (int)(((double)nuWidth.Value * 38.4)/2), massiveCenter.Y - (int)(((double)nuHeight.Value * 38.4)/2)), new Point(massiveCenter.X - (int)(((double)nuWidth.Value * 38.4)/2), massiveCenter.Y + (int)(((double)nuHeight.Value * 38.4)/2)));
                e.Graphics.DrawLine(p, new Point(massiveCenter.X - (int)(((double)nuWidth.Value * 38.4)/2), massiveCenter.Y + (int)(((double)nuHeight.Value * 38.4)/2)), new Point(massiveCenter.X + (int)(((double)nuWidth.Value * 38.4)/2), massiveCenter.Y + (int)(((double)nuHeight.Value * 38.4)/2)));
                e.Graphics.DrawLine(p, new Point(massiveCenter.X + (int)(((double)nuWidth.Value * 38.4)/2), massiveCenter.Y + (int)(((double)nuHeight.Value * 38.4)/2)), new Point(massiveCenter.X + (int)(((double)nuWidth.Value * 38.4)/2), massiveCenter.Y - (int)(((double)nuHeight.Value * 38.4)/2)));
                e.Graphics.DrawLine(p, new Point(massiveCenter.X + (int)(((double)nuWidth.Value * 38.4)/2), massiveCenter.Y - (int)(((double)nuHeight.Value * 38.4)/2)), new Point(massiveCenter.X - (int)(((double)nuWidth.Value * 38.4)/2), massiveCenter.Y - (int)(((double)nuHeight.Value * 38.4)/2)));
            }
		}

        /// <summary>
        /// Same sequence as panMap_Paint but with the other pair of flags to layer.Draw and without
        /// the red frame; the export methods call it with an off-screen Graphics.
        /// </summary>
        private void panMap_PaintBtm(object sender, PaintEventArgs e)
        {
            if (arrLayer.Count < 1) return;
            bool anyVisible = false;
            foreach (grLayer layer in arrLayer.ToArray())
            {
                anyVisible = anyVisible || layer.LayerVisible;
            }
            if (anyVisible & prPaint)
            {
                RenderPoints(arrLayer.ToArray());
            }
            if (xmlType.AllParamItem.dbLoginDemo)
            {
                DrawDemoBackground(e.Graphics);
            }
            foreach (grLayer layer in arrLayer.ToArray())
            {
                layer.Draw(e.Graphics, _smoot, false, true);
            }
        }
        
        /// <summary>
        /// Only queues a repaint; projection and drawing happen later in panMap_Paint.
        /// </summary>
        private void RefreshMap()
		{
			panMap.Invalidate();
		}


        /// <summary>
        /// Bounding box of _zoompoint. If it is null or empty, ZoomAll is called first, and ZoomAll
        /// itself calls Calc, so this method runs once re-entrantly before the outer loop reads the
        /// refilled points. When _zoompoint is null, arrLayer must already hold layers, because
        /// ZoomAll only fills _zoompoint when it has at least one.
        /// </summary>
        private void CalcMinMax(out double xmin, out double xmax, out double ymin, out double ymax)
		{
			ymin = xmin = double.MaxValue;
			ymax = xmax = double.MinValue;
            if (_zoompoint == null)
            {
                ZoomAll();
            }
            else
            {
                if (_zoompoint.Length == 0) ZoomAll();
            }
            foreach (PointD p in _zoompoint)
            {
                xmin = Math.Min(p.X, xmin);
                ymin = Math.Min(p.Y, ymin);
                xmax = Math.Max(p.X, xmax);
                ymax = Math.Max(p.Y, ymax);
            }
			// A zero-width or zero-height box is widened by one unit each way, e.g. a single point
			// (3,5) gives x 2..4 and y 4..6, so the projection never divides by a zero size.
			if (xmax == xmin)
			{
				xmax = xmax + 1;
				xmin = xmin - 1;
			}
			if (ymax == ymin)
			{
				ymax = ymax + 1;
				ymin = ymin - 1;
			}

		}

		/// <summary>
		/// The extent fields are passed as out arguments, so CalcMinMax writes them directly.
		/// </summary>
		public void Calc()
		{
			CalcMinMax(out xmin, out xmax, out ymin, out ymax);
		}

		/// <summary>
		/// Zoom about a clicked pixel. The new half sizes are 0.8 (zoom in) or 1.2 (zoom out) times
		/// the old ones, centred on the world point under the cursor; curdx and curdy cancel in the
		/// differences. Example: extent x 0..100 zoomed in at world x 30 gives half width 40 and x
		/// -10..70.
		/// </summary>
		private void CalcScale(int _px, int _py, bool _zoomIn)
		{
			double nxmin = xmin + curdx;
			double nxmax = xmax + curdx;

			double nymin = ymin + curdy;
			double nymax = ymax + curdy;

			double nxcx = ((nxmax - nxmin) / 2) * (_zoomIn ? 0.8 : 1.2);
			double nxcy = ((nymax - nymin) / 2) * (_zoomIn ? 0.8 : 1.2);

            // Must be unprojected before the extent and the pan offset change, because
            // UnRenderPoints reads both.
            PointD p = UnRenderPoints(_px, _py);

            xmin = p.X - nxcx;
            xmax = p.X + nxcx;

            ymin = p.Y - nxcy;
            ymax = p.Y + nxcy;
            // The pan is now part of the new extent, so the pixel offset restarts from zero.
            curdx = curdy = 0;
		}

        /// <summary>
        /// Inverse of the projection in RenderPoints: the same fit and centring, then pan, margin
        /// and pb are subtracted, the result is divided by pl, and the screen y axis is flipped.
        /// For the 440x340 example in RenderPoints, pixel (20,270) gives world (0,0). A zero-sized
        /// extent shows an error and cancels the host form, then continues with size 1.
        /// </summary>
        private PointD UnRenderPoints(int _px, int _py)
        {

            double ClWidth = panMap.ClientSize.Width - 40;
            double ClHeight = panMap.ClientSize.Height - 40;

            double ShowWidth = xmax - xmin;
            double ShowHeight = ymax - ymin;

            // double.MaxValue/MinValue are the sentinels CalcMinMax starts from, so the extent is
            // recomputed before use.
            if (xmax == double.MinValue)
            {
                Calc();
                ShowWidth = xmax - xmin;
                ShowHeight = ymax - ymin;
            }

            if (ShowHeight == 0)
            {
                ShowWidth = 1;
                ShowHeight = 1;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting DialogResult on a form shown with ShowDialog closes that form.
                ParentForm.DialogResult = DialogResult.Cancel;
            }
            if (ShowWidth == 0)
            {
                ShowWidth = 1;
                ShowHeight = 1;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ParentForm.DialogResult = DialogResult.Cancel;
            }

            double massWidth, massHeigth, onceHeigthHide, onceWidthHide, pl, pb;
            double massleft = 20;
            double masstop = 20;
            // Fits the relatively longer axis. If the extent is wider than the client area in
            // proportion, the width fills ClWidth and the height is centred with onceWidthHide
            // pixels of padding; otherwise the height fills and the width is centred with
            // onceHeigthHide.
            if (ShowWidth / ShowHeight > ClWidth / ClHeight)
            {
                massWidth = ClWidth;
                massHeigth = Convert.ToInt32(ShowHeight * ClWidth / ShowWidth);
                pl = ClWidth / ShowWidth;
                pb = -(pl * xmin);
                onceHeigthHide = 0;
                onceWidthHide = Convert.ToInt32((ClHeight - (ymax * pl - ymin * pl)) / 2);
                masstop = 20 - (ymin * pl) - pb + onceWidthHide;
            }
            else
            {
                massHeigth = ClHeight;
                massWidth = Convert.ToInt32(ShowWidth * ClHeight / ShowHeight);
                pl = ClHeight / ShowHeight;
                pb = -pl * (ymin);
                onceWidthHide = 0;
                onceHeigthHide = Convert.ToInt32((ClWidth - (xmax * pl - xmin * pl)) / 2);
                massleft = 20 - (xmin * pl) - pb + onceHeigthHide;
            }
            double mashx_i = 1;
            double mashx_j = 1;

            double Xi = (_px - curdx) / mashx_i - massleft - pb;
            double Yi = (panMap.ClientSize.Height - _py + curdy) / mashx_j - masstop - pb;

            PointD P = new PointD(((Xi) / pl), ((Yi) / pl));

            return P;
        }

        /// <summary>
        /// Projects world coordinates (the b-prefixed members) of every visible layer into the
        /// screen fields the layers draw with; hidden layers keep their old screen values. Example:
        /// client 440x340, so 400x300 after margins, and extent x 0..100, y 0..50. The ratio 2
        /// exceeds 1.333, so pl = 4 and pb = 0, the drawn height is 200 with 50 pixels of padding,
        /// and masstop is 70. World (0,0) lands at pixel (20,270) and world (100,50) at (420,70).
        /// </summary>
        private void RenderPoints(grLayer[] _arrLayer)
		{
			double ClWidth = panMap.ClientSize.Width - 40;
			double ClHeight = panMap.ClientSize.Height - 40;

			double ShowWidth = xmax - xmin;
			double ShowHeight = ymax - ymin;
			
            if (xmax == double.MinValue)
			{
				Calc();
				ShowWidth = xmax - xmin;
				ShowHeight = ymax - ymin;
			}

			double massWidth, massHeigth, onceHeigthHide, onceWidthHide, pl, pb;

			// With a zero-sized extent nothing is projected: prPaint is cleared so later paints
			// skip projection, the host form is cancelled and a warning is shown.
			if (ShowHeight == 0)
			{
				ShowWidth = 1;
				ShowHeight = 1;
                prPaint = false;
                ParentForm.DialogResult = DialogResult.Cancel;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (ShowWidth == 0)
			{
				ShowWidth = 1;
				ShowHeight = 1;
                prPaint = false;
                ParentForm.DialogResult = DialogResult.Cancel;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
            else
            {
                double massleft = 20;
                double masstop = 20;
                // Same fit as in UnRenderPoints; the two must stay in step or clicks map to the
                // wrong world point.
                if (ShowWidth / ShowHeight > ClWidth / ClHeight)
                {
                    massWidth = ClWidth;
                    massHeigth = Convert.ToInt32(ShowHeight * ClWidth / ShowWidth);
                    pl = ClWidth / ShowWidth;
                    pb = -(pl * xmin);
                    onceHeigthHide = 0;
                    onceWidthHide = Convert.ToInt32((ClHeight - (ymax * pl - ymin * pl)) / 2);
                    masstop = 20 - (ymin * pl) - pb + onceWidthHide;
                }
                else
                {
                    massHeigth = ClHeight;
                    massWidth = Convert.ToInt32(ShowWidth * ClHeight / ShowHeight);
                    pl = ClHeight / ShowHeight;
                    pb = -pl * (ymin);
                    onceWidthHide = 0;
                    onceHeigthHide = Convert.ToInt32((ClWidth - (xmax * pl - xmin * pl)) / 2);
                    massleft = 20 - (xmin * pl) - pb + onceHeigthHide;
                }

                double mashx_i = 1;
                double mashx_j = 1;

                // The scale comes from the projected length of 100 world units: mass1 =
                // 100·pl·_scale pixels, so _mapscale = round(38.4 / (pl·_scale)). With pl = 4 that
                // is round(9.6) = 10, shown as "1:10"; pl = 0.384 gives 1:100. The trailing
                // *100/100 leaves the value unchanged.
                double startx = 0;
                double endx = 100;
                double start1 = (mashx_i * (_scale * ((startx) * pl + pb)) + massleft + curdx);
                double end1 = (mashx_i * (_scale * ((endx) * pl + pb)) + massleft + curdx);
                double mass = endx - startx;
                double mass1 = end1 - start1;
                _mapscale = Math.Round(mass / (mass1 / 38.4) * 100 / 100);

                //Отображаю масштаб
                tscbScale.Text = "1:" + Convert.ToString((int)_mapscale);
                //Прохожусь по всем слоям
                foreach (grLayer layer in _arrLayer)
                {
                    //Если видимый слой
                    if (layer.LayerVisible)
                    {
                        // Screen vertices are written into lp.Point by index, so that array must
                        // be at least as long as bPoint; the int casts truncate toward zero.
                        foreach (grPolygon lp in layer._lstPolygon.ToArray())
                        {
                            int countPoint = lp.bPoint.Length;
                            if (countPoint > 0)
                            {
                                for (int i = 0; i < countPoint; i++)
                                {
                                    double x = mashx_i * (_scale * (lp.bPoint[i].X * pl + pb)) + massleft + curdx;
                                    double y = (panMap.ClientSize.Height) - (mashx_j * (_scale * (lp.bPoint[i].Y * pl + pb)) + masstop) + curdy;
                                    lp.Point[i].X = (int)x;
                                    lp.Point[i].Y = (int)y;
                                }
                                // The label anchor is projected the same way and then clamped to
                                // ±10000 pixels on both axes, so a label far outside the view
                                // still gets bounded coordinates.
                                double x1 = mashx_i * (_scale * ((lp.LabelPoint.bX) * pl + pb)) + massleft + curdx;
                                double y1 = (panMap.ClientSize.Height) - (mashx_j * (_scale * ((lp.LabelPoint.bY) * pl + pb)) + masstop) + curdy;
                                //Проверка для точки
                                if (x1 < -10000) x1 = -10000;
                                if (x1 > 10000) x1 = 10000;
                                if (y1 < -10000) y1 = -10000;
                                if (y1 > 10000) y1 = 10000;
                                lp.LabelPoint.X = x1;
                                lp.LabelPoint.Y = y1;
                            }
                        }

                        // Line endpoints are projected and truncated to int; the label anchor is
                        // clamped like the polygon labels.
                        foreach (grLine line in layer._lstLine.ToArray())
                        {
                            double xf = (line.bX1 * pl + pb);
                            double yf = (line.bY1 * pl + pb);
                            double x1 = mashx_i * (_scale * xf) + massleft + curdx;
                            double y1 = (panMap.ClientSize.Height) - (mashx_j * (_scale * yf) + masstop) + curdy;
                            line.X1 = (int)x1;
                            line.Y1 = (int)y1;

                            xf = (line.bX2 * pl + pb);
                            yf = (line.bY2 * pl + pb);
                            double x2 = mashx_i * (_scale * xf) + massleft + curdx;
                            double y2 = (panMap.ClientSize.Height) - (mashx_j * (_scale * yf) + masstop) + curdy;
                            line.X2 = (int)x2;
                            line.Y2 = (int)y2;

                            double x1f = mashx_i * (_scale * ((line.LabelPoint.bX) * pl + pb)) + massleft + curdx;
                            double y1f = (panMap.ClientSize.Height) - (mashx_j * (_scale * ((line.LabelPoint.bY) * pl + pb)) + masstop) + curdy;
                            //Проверка для точки
                            if (x1f < -10000) x1f = -10000;
                            if (x1f > 10000) x1f = 10000;
                            if (y1f < -10000) y1f = -10000;
                            if (y1f > 10000) y1f = 10000;
                            line.LabelPoint.X = x1f;
                            line.LabelPoint.Y = y1f;
                        }
                        // Point objects only get their screen X and Y.
                        foreach (grPoint line in layer._lstPoint.ToArray())
                        {
                            double xf = (line.bX * pl + pb);
                            double yf = (line.bY * pl + pb);
                            double x1 = mashx_i * (_scale * xf) + massleft + curdx;
                            double y1 = (panMap.ClientSize.Height) - (mashx_j * (_scale * yf) + masstop) + curdy;
                            line.X = (int)x1;
                            line.Y = (int)y1;
                        }
                    }
                }

            }
		}

		/// <summary>
		/// The tool buttons are made mutually exclusive here. Unchecking tsAdd, which uses
		/// CheckOnClick, raises tsAdd_CheckedChanged and leaves drawing mode.
		/// </summary>
		private void tsZoomIn_Click(object sender, EventArgs e)
		{
			tsMove.Checked = false;
			tsZoomOut.Checked = false;
			tsZoomIn.Checked = true;
            tsAdd.Checked = false;
		}

		private void tsZoomOut_Click(object sender, EventArgs e)
		{
			tsMove.Checked = false;
			tsZoomOut.Checked = true;
			tsZoomIn.Checked = false;
            tsAdd.Checked = false;
		}

		private void tsZoom_Click(object sender, EventArgs e)
		{

		}

		private void tsFontIn_Click(object sender, EventArgs e)
		{
			tsMove.Checked = false;
		}

		private void tsFontOut_Click(object sender, EventArgs e)
		{
			tsMove.Checked = false;
		}

        /// <summary>
        /// Renders the map twice through panMap_PaintBtm: once into a bitmap whose device context
        /// serves as the reference, and once into an EMF+ dual metafile written as "temp.wmf" in
        /// the folder given by MI.GetMapDirDefaultLocal(). The file is registered in ReturnMap with
        /// the current scale, and the host form gets DialogResult OK.
        /// </summary>
        private void tsExportImage_Click(object sender, EventArgs e)
        {
            tsMove.Checked = false;

            Bitmap bm = new Bitmap(panMap.Width, panMap.Height);
            Graphics g = Graphics.FromImage(bm);
            g.Clear(Color.White);
            PaintEventArgs ev = new PaintEventArgs(g, panMap.Bounds);
            panMap_PaintBtm(null, ev);

            if (ReturnMap == null) ReturnMap = new ImageMapFile();
            // Format 5 when PrintUO is set, otherwise 0.
            ReturnMap.Format = PrintUO ? 5 : 0;

            IntPtr hdc = g.GetHdc();
            System.Drawing.Imaging.EmfType type = System.Drawing.Imaging.EmfType.EmfPlusDual;
            System.Drawing.Imaging.Metafile metafile = new System.Drawing.Imaging.Metafile(MI.GetMapDirDefaultLocal() + "temp.wmf", hdc, new Rectangle(0, 0, panMap.Width, panMap.Height), System.Drawing.Imaging.MetafileFrameUnit.Pixel, type);
            Graphics gm = Graphics.FromImage(metafile);
            gm.Clear(Color.White);
            PaintEventArgs ev1 = new PaintEventArgs(gm, panMap.Bounds);
            panMap_PaintBtm(null, ev1);
            // The recording Graphics and the metafile are disposed before AddFile, so the metafile
            // is closed when it is handed over.
            gm.Dispose();
            metafile.Dispose();
            ReturnMap.AddFile(MI.GetMapDirDefaultLocal() + "temp.wmf", MapScale);

            g.Dispose();
            bm.Dispose();
            
            (Parent as Form).DialogResult = DialogResult.OK;
        }

		/// <summary>
		/// Shared CheckedChanged handler of the move, zoom-in and zoom-out buttons. It starts from
		/// the hand cursor and loads a cursor from the matching resource bytes; if several buttons
		/// are checked, the later test wins.
		/// </summary>
		private void tsMove_CheckedChanged(object sender, EventArgs e)
		{
			panMap.Cursor = Cursors.Hand;
			if (tsZoomIn.Checked)
			{
                System.IO.MemoryStream ms = new System.IO.MemoryStream(Resources.In);
				panMap.Cursor = new Cursor(ms);
			}
			if (tsZoomOut.Checked)
			{
                System.IO.MemoryStream ms = new System.IO.MemoryStream(Resources.Out);
				panMap.Cursor = new Cursor(ms);
            }
			if (tsMove.Checked)
			{
                System.IO.MemoryStream ms = new System.IO.MemoryStream(Resources.Move);
				panMap.Cursor = new Cursor(ms);
			}
		}

        private void tsMove_Click(object sender, EventArgs e)
        {
            tsMove.Checked = true;
            tsZoomOut.Checked = false;
            tsZoomIn.Checked = false;
            tsAdd.Checked = false;
        }

        private void tsSelect_Click(object sender, EventArgs e)
        {
            tsMove.Checked = false;
            tsZoomIn.Checked = false;
            tsZoomOut.Checked = false;
            tsAdd.Checked = false;
        }

        private void tsOpenTab_Click(object sender, EventArgs e)
        {
            if (openXML.ShowDialog() == DialogResult.OK)
            {
            }
        }

		private void tsFormat_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Finds the codec by format GUID among the installed image decoders, returning null if
        /// none matches; the JPEG save uses it.
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
		{
			System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
			foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
			{
				if (codec.FormatID == format.Guid)
				{ return codec; }
			}
			return null;
		}

		private void tsSave_Click(object sender, EventArgs e)
		{
        }

		/// <summary>
		/// Sets a square extent whose side, in world units, is _scale times the client length in
		/// centimetres (pixels minus the 40-pixel margin, divided by 38.4), centred on the current
		/// centre; int.MinValue means no change. The axis comes from the current extent's aspect.
		/// Example: a wide extent on a 440x340 client gives 400/38.4 = 10.42 cm, so scale 100 makes
		/// a side of 1041.7. RenderPoints then fits the height of that square, giving pl = 0.288
		/// and 1:133. A second call sees the square and uses 300/38.4 = 7.81 cm, giving a side of
		/// 781.25, pl = 0.384 and exactly 1:100.
		/// </summary>
		private void SetUserScale(int _scale)
		{
			if (_scale != int.MinValue)
			{
				double mass = Math.Max(panMap.ClientSize.Width / 38.4, panMap.ClientSize.Height / 38.4);

				double mashWidthScale = (xmax - xmin) * (100);
				double mashHeigthScale = (ymax - ymin) * (100);
				double evenScale = 0;

				double ClWidth = panMap.ClientSize.Width - 40;
				double ClHeight = panMap.ClientSize.Height - 40;

				double ShowWidth = xmax - xmin;
				double ShowHeight = ymax - ymin;

				if (ShowWidth / ShowHeight > ClWidth / ClHeight)
				{
					mass = (panMap.ClientSize.Width - 40) / 38.4;
				}
				else
				{
					mass = (panMap.ClientSize.Height - 40) / 38.4;
				}

				evenScale = _scale * mass / (100) * 100;


				double centrX = (xmax + xmin) / 2;
				double centrY = (ymax + ymin) / 2;

				xmin = centrX - evenScale / 2;
				xmax = centrX + evenScale / 2;

				ymin = centrY - evenScale / 2;
				ymax = centrY + evenScale / 2;
			}
		}

		/// <summary>
		/// Convert.ToInt32 throws on text that is not an integer after "1:" is removed; the Enter
		/// handler below uses TryParse and ignores such input.
		/// </summary>
		private void tscbScale_SelectedIndexChanged(object sender, EventArgs e)
		{
			string _scalemap = tscbScale.Text;
			_scalemap = _scalemap.Replace("1:", string.Empty);
			SetUserScale(Convert.ToInt32(_scalemap));
			RefreshMap();
		}
		/// <summary>
		/// Lets the user type any scale, e.g. "1:250" or just "250", and apply it with Enter.
		/// </summary>
		private void tscbScale_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				string _scalemap = tscbScale.Text;
				_scalemap = _scalemap.Replace("1:", string.Empty);
				int userScale;
				if (int.TryParse(_scalemap, out userScale))
				{
					SetUserScale(userScale);
					RefreshMap();
				}
			}
		}

		/// <summary>
		/// Fits everything: collects raster corners, polygon vertices, line endpoints and points of
		/// every visible layer except those named "Сетка". With nothing found it uses (-1,-1) and
		/// (1,1), giving the extent -1..1. With arrLayer empty it changes nothing.
		/// </summary>
		public void ZoomAll()
		{
			List<PointD> lstpnt = new List<PointD>();
			if (arrLayer.Count > 0)
			{
				foreach (grLayer layer in arrLayer.ToArray())
				{
                    if (layer.LayerVisible & layer.Name != "Сетка")
                    {
                        foreach (grRastr rastr in layer._lstRastr.ToArray())
                        {
                            lstpnt.Add(new PointD(rastr.bX1, rastr.bY1));
                            lstpnt.Add(new PointD(rastr.bX2, rastr.bY2));
                        }
                        foreach (grPolygon lp in layer._lstPolygon.ToArray())
                        {
                            foreach (PointD p in lp.bPoint)
                            {
                                lstpnt.Add(p);
                            }
                        }
                        foreach (grLine line in layer._lstLine.ToArray())
                        {
                            lstpnt.Add(new PointD(line.bX1, line.bY1));
                            lstpnt.Add(new PointD(line.bX2, line.bY2));
                        }
                        foreach (grPoint line in layer._lstPoint.ToArray())
                        {
                            lstpnt.Add(new PointD(line.bX, line.bY));
                        }
                    }
				}
                if (lstpnt.Count > 0) _zoompoint = lstpnt.ToArray();
                else
                {
                    lstpnt.Add(new PointD(-1, -1));
                    lstpnt.Add(new PointD(1, 1));
                    _zoompoint = lstpnt.ToArray();
                }
				Calc();
			}
		}

        /// <summary>
        /// Fits all layers with the given name, visible or not, and ignores rasters. "Сетка"
        /// matches the three grids together and gives 0..5000 on both axes. With no shapes found,
        /// _zoompoint becomes empty and Calc falls back to ZoomAll.
        /// </summary>
        public void ZoomLayer(string _name)
        {
            List<PointD> lstpnt = new List<PointD>();
            foreach (grLayer layer in arrLayer.ToArray())
            {
                if (layer.Name == _name)
                {
                    foreach (grPolygon lp in layer._lstPolygon.ToArray())
                    {
                        foreach (PointD p in lp.bPoint)
                        {
                            lstpnt.Add(p);
                        }
                    }
                    foreach (grLine line in layer._lstLine.ToArray())
                    {
                        lstpnt.Add(new PointD(line.bX1, line.bY1));
                        lstpnt.Add(new PointD(line.bX2, line.bY2));
                    }
                    foreach (grPoint line in layer._lstPoint.ToArray())
                    {
                        lstpnt.Add(new PointD(line.bX, line.bY));
                    }
                }
            }
            _zoompoint = lstpnt.ToArray();
            Calc();
        }

		/// <summary>
		/// Fits the visible layers that have one of five fixed names; if none of them contributes a
		/// point, the previous _zoompoint is kept.
		/// </summary>
		public void ZoomDinamicLayer()
		{
            List<PointD> lstpnt = new List<PointD>();
			if (arrLayer.Count > 0)
			{
				foreach (grLayer layer in arrLayer.ToArray())
				{
					if (layer.Name == "Построения" | layer.Name == "ЧЗУ_формируемые" | layer.Name == "ЧЗУ_исходные" | layer.Name == "ЗУ_формируемые" | layer.Name == "ЗУ_исходные")
					{
						if (layer.LayerVisible)
						{
							foreach (grPolygon lp in layer._lstPolygon.ToArray())
							{
								foreach (PointD p in lp.bPoint)
								{
									lstpnt.Add(p);
								}
							}
							foreach (grLine line in layer._lstLine.ToArray())
							{
                                lstpnt.Add(new PointD(line.bX1, line.bY1));
                                lstpnt.Add(new PointD(line.bX2, line.bY2));
							}
                            foreach (grPoint line in layer._lstPoint.ToArray())
                            {
                                lstpnt.Add(new PointD(line.bX, line.bY));
                            }
						}
					}
				}
                if (lstpnt.Count > 0) _zoompoint = lstpnt.ToArray();
				Calc();
			}
		}


        /// <summary>
        /// Same as ZoomDinamicLayer, for the visible data layer "Данные" only.
        /// </summary>
        public void ZoomDinamicLayerP()
        {
            List<PointD> lstpnt = new List<PointD>();
            if (arrLayer.Count > 0)
            {
                foreach (grLayer layer in arrLayer.ToArray())
                {
                    if (layer.Name == "Данные")
                    {
                        if (layer.LayerVisible)
                        {
                            foreach (grPolygon lp in layer._lstPolygon.ToArray())
                            {
                                foreach (PointD p in lp.bPoint)
                                {
                                    lstpnt.Add(p);
                                }
                            }
                            foreach (grLine line in layer._lstLine.ToArray())
                            {
                                lstpnt.Add(new PointD(line.bX1, line.bY1));
                                lstpnt.Add(new PointD(line.bX2, line.bY2));
                            }
                            foreach (grPoint line in layer._lstPoint.ToArray())
                            {
                                lstpnt.Add(new PointD(line.bX, line.bY));
                            }
                        }
                    }
                }
                if (lstpnt.Count > 0) _zoompoint = lstpnt.ToArray();
                Calc();
            }
        }

		/// <summary>
		/// Shrinks or grows the extent about its centre: the new width is (2 − _scale) times the
		/// old, so 1.2 zooms in (x 0..100 becomes 10..90) and 0.8 zooms out (0..100 becomes
		/// -10..110).
		/// </summary>
		public void SetScale(double _scale)
		{
			double mashWidthScale = xmax - xmin;
			double mashHeigthScale = ymax - ymin;
			double evenScaleWidth = mashWidthScale * _scale;
			double evenScaleHeigth = mashHeigthScale * _scale;

			xmax = xmax - (evenScaleWidth - mashWidthScale) / 2;
			ymax = ymax - (evenScaleHeigth - mashHeigthScale) / 2;

			xmin = xmin + (evenScaleWidth - mashWidthScale) / 2;
			ymin = ymin + (evenScaleHeigth - mashHeigthScale) / 2;
		}

		/// <summary>
		/// A left press starts whatever the current mode needs. The focus call comes first, and
		/// every press clears the preview layer and any endpoint drag.
		/// </summary>
		private void panMap_MouseDown(object sender, MouseEventArgs e)
		{
            panMap.Focus();
			if (e.Button == MouseButtons.Left)
			{
                _move = tsMove.Checked;
				posY = Cursor.Position.Y;
				posX = Cursor.Position.X;
                tcurdx = curdx;
                tcurdy = curdy;

                rtcurdx = rcurdx;
                rtcurdy = rcurdy;

                // MouseUp hides the selected line and draws a red copy of it, so the press shows
                // the line again before the copy is cleared.
                if (SelectCurrentLine != null) SelectCurrentLine.Visible = true;

                ClearLineTemp();
                _selectPoint = null;
                _selectLinePoint = null;
                _selectPointP = null;
                // With no navigation tool checked, the press is either selection/editing or the
                // start of a new line.
                if (!tsMove.Checked & !tsZoomIn.Checked & !tsZoomOut.Checked) 
                {
                    if (_prAddLine == false)
                    {
                        foreach (grLayer layer in arrLayer.ToArray())
                        {
                            if (layer.Name == "Данные")
                            {
                                // A hit on an endpoint of the selected line starts an endpoint
                                // drag and drops the selection.
                                if (layer.SelectLinePoint(e.X, e.Y, SelectCurrentLine) != null)
                                {
                                    _selectLinePoint = layer.SelectLinePoint(e.X, e.Y, SelectCurrentLine);
                                    SelectCurrentLine = null;
                                }
                                else
                                {
                                    bool prRightClick;
                                    grLine LLine;
                                    bool prSet;
                                    // The call with false only probes for a hit; the line is then
                                    // fetched again with true. If that call reports prSet, the hit
                                    // line is removed from the data layer instead of being
                                    // selected; prRightClick finishes the click at once through
                                    // panMap_MouseUp.
                                    LLine = layer.SelectLine(e.X, e.Y, false, out prRightClick, out prSet);
                                    if (LLine != null)
                                    {
                                        LLine = layer.SelectLine(e.X, e.Y, true, out prRightClick, out prSet);
                                        if (!prSet)
                                        {
                                            SelectCurrentLine = LLine;
                                            if (prRightClick) panMap_MouseUp(sender, e);
                                            RefreshMap();
                                        }
                                        else
                                        {
                                            SelectCurrentLine = null;
                                            arrLayer[3]._lstLine.Remove(LLine);
                                            RefreshMap();
                                        }
                                    }
                                    else
                                    {
                                        SelectCurrentLine = null;
                                    }
                                }
                            }
                        }
                    }
                    else
                     {
                         ClearLineTemp();
                         _prPointStart = true;
                         // Drawing: the press fixes the start point, snapped by the data layer's
                         // GetPointMinDistance from the pixel position, the value 10 and the grid
                         // checkbox states; its Snap flag is kept for the preview.
                         _PointStart = UnRenderPoints(e.X, e.Y);
                         bool prSnap = false;

                         _PointStart = arrLayer[3].GetPointMinDistance(_PointStart, new PointD(false), e.X, e.Y, 10, tsGRID1.Checked, tsGRID10.Checked, tsGRID100.Checked, out prSnap);
                         _PointStart.Snap = prSnap;
                     }
                }
                if (SelectCurrentLine != null)
                {

                }
                // For an endpoint drag the line is hidden and the fixed end is remembered:
                // dragging the end keeps (bX1,bY1), dragging the start keeps (bX2,bY2).
                if (_selectLinePoint != null)
                {
                    _selectLinePoint.Visible = false;
                    if (_selectLinePoint.selectend)
                    {
                        _PointStartSelect = new PointD(_selectLinePoint.bX1, _selectLinePoint.bY1);
                        _PointStartSelect.Snap = false;
                    }
                    if (_selectLinePoint.selectstart)
                    {
                        _PointEndSelect = new PointD(_selectLinePoint.bX2, _selectLinePoint.bY2);
                        _PointEndSelect.Snap = false;
                    }
                }
                if (_selectPoint != null)
                {
                    _selectPoint.MouseDown(sender, e);
                }
                if (_selectPointP != null)
                {
                    _selectPointP.MouseDown(sender, e);
                }
				
				// The zoom tools act on the press itself, centred on the clicked pixel.
				if (tsZoomIn.Checked)
				{
					CalcScale(e.X, e.Y, true);
					RefreshMap();
				}

				if (tsZoomOut.Checked)
				{
					CalcScale(e.X, e.Y, false);
					RefreshMap();
				}
			}
		}

        private void panMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_move == true)
                {
                    // New offset = offset at press plus screen distance moved, e.g. starting from
                    // 0 and dragging 30 pixels right and 10 down gives curdx 30 and curdy 10;
                    // RenderPoints adds both, so the drawing follows the cursor.
                    curdx = tcurdx + (Cursor.Position.X - posX);
                    curdy = tcurdy + (Cursor.Position.Y - posY);
                    RefreshMap();
                }
                if (_selectPoint != null)
                {
                    _selectPoint.MouseMove(sender, e, panMap);
                }
                if (_selectPointP != null)
                {
                    _selectPointP.MouseMove(sender, e, panMap);
                }
                // Rubber band: a preview line from the fixed start to the snapped cursor point
                // replaces the previous one in the temporary layer.
                if (_prAddLine & _prPointStart)
                {
                    bool prSnap = false;
                    _PointEnd = UnRenderPoints(e.X, e.Y);

                    _PointEnd = arrLayer[3].GetPointMinDistance(_PointEnd, _PointStart, e.X, e.Y, 10, tsGRID1.Checked, tsGRID10.Checked, tsGRID100.Checked, out prSnap);
                    _PointEnd.Snap = prSnap;
                    ClearLineTemp();
                    AddLineTemp(_PointStart, _PointEnd, grLineType.ltTemp, 1, Color.Red, "");
                    RefreshMap();
                }
                // Endpoint drag preview; the moving end is snapped against the fixed one.
                if (_selectLinePoint != null)
                {
                    if (_selectLinePoint.selectend)
                    {
                        bool prSnap = false;
                        _PointEndSelect = UnRenderPoints(e.X, e.Y);

                        _PointEndSelect = arrLayer[3].GetPointMinDistance(_PointEndSelect, _PointStartSelect, e.X, e.Y, 10, tsGRID1.Checked, tsGRID10.Checked, tsGRID100.Checked, out prSnap);
                        _PointEndSelect.Snap = prSnap;
                        ClearLineTemp();
                        AddLineTemp(_PointStartSelect, _PointEndSelect, grLineType.ltTemp, 1, Color.Red, "");
                        RefreshMap();
                    }
                    if (_selectLinePoint.selectstart)
                    {
                        bool prSnap = false;
                        _PointStartSelect = UnRenderPoints(e.X, e.Y);

                        _PointStartSelect = arrLayer[3].GetPointMinDistance(_PointStartSelect, _PointEndSelect, e.X, e.Y, 10, tsGRID1.Checked, tsGRID10.Checked, tsGRID100.Checked, out prSnap);
                        _PointStartSelect.Snap = prSnap;
                        ClearLineTemp();
                        AddLineTemp(_PointStartSelect, _PointEndSelect, grLineType.ltTemp, 1, Color.Red, "");
                        RefreshMap();
                    }
                }
            }
            else if (e.Button == MouseButtons.None)
            {
                // Hovering in drawing mode shows a zero-length preview at the snapped cursor
                // point, marking where a line would start.
                if (_prAddLine)
                {
                    bool prSnap = false;
                    _PointEnd = UnRenderPoints(e.X, e.Y);

                    _PointEnd = arrLayer[3].GetPointMinDistance(_PointEnd, new PointD(false), e.X, e.Y, 10, tsGRID1.Checked, tsGRID10.Checked, tsGRID100.Checked, out prSnap);
                    _PointEnd.Snap = prSnap;
                    ClearLineTemp();
                    AddLineTemp(_PointEnd, _PointEnd, grLineType.ltTemp, 1, Color.Red, "");
                    prPaint = false;
                    RefreshMap();
                    prPaint = true;
                }
            }

        }

        /// <summary>
        /// Removes the hover marker when the cursor leaves the map.
        /// </summary>
        private void panMap_MouseLeave(object sender, EventArgs e)
        {
            if (_prAddLine)
            {
                ClearLineTemp();
                prPaint = false;
                RefreshMap();
                prPaint = true;
            }
        }

        /// <summary>
        /// A left release finishes the current gesture: pan, new line, endpoint drag or selection.
        /// </summary>
        private void panMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _move = false;
                if (_selectPoint != null)
                {
                    _selectPoint.MouseUp(sender, e);
                    RefreshMap();
                }
                if (_selectPointP != null)
                {
                    _selectPointP.MouseUp(sender, e);
                    _selectPointP.SetNewCoord(UnRenderPoints((int)_selectPointP.Px, (int)_selectPointP.Py));
                    RefreshMap();
                }
                _selectPoint = null;
                _selectPointP = null;
                // The end is snapped against the start; the new line takes type, width and colour
                // from ucLine, with empty text and both side flags false.
                if (_prAddLine & _prPointStart)
                {
                    _PointEnd = UnRenderPoints(e.X, e.Y);
                    bool prSnap = false;
                    _PointEnd = arrLayer[3].GetPointMinDistance(_PointEnd, _PointStart, e.X, e.Y, 10, tsGRID1.Checked, tsGRID10.Checked, tsGRID100.Checked, out prSnap);
                    _PointEnd.Snap = prSnap;

                    ClearLineTemp();
                    //запрет пустых значений
                    if ((_PointStart.X - _PointEnd.X )*(_PointStart.X - _PointEnd.X)+ (_PointStart.Y - _PointEnd.Y) * (_PointStart.Y - _PointEnd.Y)>0)
                    AddLine(_PointStart, _PointEnd, ucLine.LineType, ucLine.LineWidth, ucLine.LineColor,"", false, false);
                    RefreshMap();
                    _prPointStart = false;
                }

                // Writes the snapped dragged end back into the line's world coordinates, shows the
                // line again and moves its label to the recomputed LabelPosition.
                if (_selectLinePoint != null)
                {
                    if (_selectLinePoint.selectend)
                    {
                        bool prSnap = false;
                        _PointEndSelect = UnRenderPoints(e.X, e.Y);
                        _PointEndSelect = arrLayer[3].GetPointMinDistance(_PointEndSelect, _selectLinePoint.BegPoint, e.X, e.Y, 10, tsGRID1.Checked, tsGRID10.Checked, tsGRID100.Checked, out prSnap);
                        _PointEndSelect.Snap = prSnap;
                        ClearLineTemp();
                        _selectLinePoint.bX2 = _PointEndSelect.X;
                        _selectLinePoint.bY2 = _PointEndSelect.Y;
                        _selectLinePoint.Visible = true;
                        _selectLinePoint.LabelPoint.SetNewCoord(_selectLinePoint.LabelPosition);
                        RefreshMap();
                        _selectLinePoint = null;
                    }
                    else if (_selectLinePoint.selectstart)
                    {
                        bool prSnap = false;
                        _PointStartSelect = UnRenderPoints(e.X, e.Y);
                        _PointStartSelect = arrLayer[3].GetPointMinDistance(_PointStartSelect, _selectLinePoint.EndPoint, e.X, e.Y, 10, tsGRID1.Checked, tsGRID10.Checked, tsGRID100.Checked, out prSnap);
                        _PointStartSelect.Snap = prSnap;
                        ClearLineTemp();
                        _selectLinePoint.bX1 = _PointStartSelect.X;
                        _selectLinePoint.bY1 = _PointStartSelect.Y;
                        _selectLinePoint.Visible = true;
                        _selectLinePoint.LabelPoint.SetNewCoord(_selectLinePoint.LabelPosition);
                        RefreshMap();
                        _selectLinePoint = null;
                    }
                }
                // A selected line is highlighted by hiding it and drawing a 1-pixel red copy in
                // the temporary layer, and ucLine shows its type for editing.
                if (SelectCurrentLine != null)
                {
                    ClearLineTemp();
                    SelectCurrentLine.Visible = false;
                    AddLineTemp(SelectCurrentLine.BegPoint, SelectCurrentLine.EndPoint, grLineType.ltTemp, 1, Color.Red, "");
                    ucLine.Visible = true;
                    ucLine.LineType = SelectCurrentLine.LineType;
                    ucLine.Text = "Выбранный объект";
                    RefreshMap();
                }
                else
                {
                    // Outside drawing mode the style panel is visible only while a line is
                    // selected.
                    if (!_prAddLine)ucLine.Visible = false;
                    RefreshMap();
                }
            }
        }

        /// <summary>
        /// Double-clicking a selected line opens frmLineStyle. On OK, prDel removes the line from
        /// the data layer, and newLine appends an extra line from tX1..tY2 with frm.Line's type,
        /// width and colour. The selection is cleared whatever the result.
        /// </summary>
        private void panMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_selectPoint != null)
            {
                _selectPoint.DoubleClick(sender, e);
                RefreshMap();
            }
            if (_selectPointP != null)
            {
                _selectPointP.Label.DoubleClick(sender, e);
                RefreshMap();
            }
            if (SelectCurrentLine != null)
            {
                SelectCurrentLine.Visible = true;
                ClearLineTemp();
                frmLineStyle frm = new frmLineStyle();
                frm.Init(SelectCurrentLine,true);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.prDel)
                    {
                        arrLayer[3]._lstLine.Remove(SelectCurrentLine);
                    }
                    else SelectCurrentLine = frm.Line;

                    if (frm.newLine)
                    {
                        arrLayer[3]._lstLine.Add(new grLine(frm.tX1, frm.tY1, frm.tX2, frm.tY2, false, false, "", frm.Line.LineType, frm.Line.Width, frm.Line.Color, frm.Line._panel));
                    }

                    RefreshMap();
                }
                frm.Dispose();
                SelectCurrentLine = null;
            }
        }

        /// <summary>
        /// Wheel up zooms in and wheel down zooms out through SetScale, about the extent centre
        /// rather than the cursor; the pan offset is kept.
        /// </summary>
        private void panMap_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                _scale = 1;
                SetScale(1.2);
            }
            if (e.Delta < 0)
            {
                _scale = 1;
                SetScale(.8);
            }
            RefreshMap();

        }

        public void FRGR()
        {
        }

		/// <summary>
		/// Saves a JPEG of the region inside the red frame. The whole map is rendered into a
		/// panMap-sized bitmap and drawn into a frame-sized one, shifted so both centres coincide.
		/// The defaults 18x17 cm give 691x652 pixels, and on a 1000x800 map the shift is
		/// (-154,-74). The render happens even if the dialog is cancelled.
		/// </summary>
		private void tsSaveCurrentImage_Click(object sender, EventArgs e)
		{
            Bitmap btm = new Bitmap((int)(((double)nuWidth.Value * 38.4)), (int)(((double)nuHeight.Value * 38.4)));
            Graphics graph = Graphics.FromImage(btm);
			graph.Clear(Color.White);
			// This local hides the public _btm field.
			Bitmap _btm = new Bitmap(panMap.Width, panMap.Height);
			Graphics graph1 = Graphics.FromImage(_btm);
			graph1.Clear(Color.White);
			PaintEventArgs ev1 = new PaintEventArgs(graph1, panMap.Bounds);
			panMap_PaintBtm(null, ev1);
			if (saveFileDlg.ShowDialog() == DialogResult.OK)
			{
				string[] mass = saveFileDlg.FileName.Split('.');
				string format = mass[mass.Length - 1];

                System.Drawing.Imaging.ImageCodecInfo jpegcodec = null;
                jpegcodec = GetEncoder(System.Drawing.Imaging.ImageFormat.Jpeg);
                System.Drawing.Imaging.Encoder encoder = System.Drawing.Imaging.Encoder.Quality;
                System.Drawing.Imaging.EncoderParameters encoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                // Quality 100 is the highest value of the JPEG quality parameter; the JPEG encoder
                // is used whatever extension the chosen name has.
                System.Drawing.Imaging.EncoderParameter encoderParameter = new System.Drawing.Imaging.EncoderParameter(encoder, 100L);
                encoderParameters.Param[0] = encoderParameter;
                graph.DrawImage(_btm, -(panMap.Width - (int)(((double)nuWidth.Value * 38.4))) / 2, -(panMap.Height - (int)(((double)nuHeight.Value * 38.4))) / 2);
                btm.Save(saveFileDlg.FileName, jpegcodec, encoderParameters);
			}
            graph1.Dispose();
            graph.Dispose();
			_btm.Dispose();
            btm.Dispose();
		}
        
        /// <summary>
        /// Resets the pan, fits all non-grid content and leaves the navigation tools.
        /// </summary>
        private void tsZoomAll_Click(object sender, EventArgs e)
        {
            _scale = 1;
            curdx = 0;
            curdy = 0;
            ZoomAll();
            RefreshMap();
            tsMove.Checked = false;
            tsZoomOut.Checked = false;
            tsZoomIn.Checked = false;

        }

        /// <summary>
        /// Each checkbox maps onto layer visibility by position: the 100-step grid is index 2, the
        /// 10-step grid index 1 and the 1-step grid index 0.
        /// </summary>
        private void tsGRID100_Click(object sender, EventArgs e)
        {
            arrLayer[2].LayerVisible = tsGRID100.Checked;

            RefreshMap();
        }

        private void tsGRID10_Click(object sender, EventArgs e)
        {
            arrLayer[1].LayerVisible = tsGRID10.Checked;
            RefreshMap();
        }

        private void tsGRID1_Click(object sender, EventArgs e)
        {
            arrLayer[0].LayerVisible = tsGRID1.Checked;
            RefreshMap();
        }

        /// <summary>
        /// Adds a line through frmLineStyle, starting from a black solid line from (0,0) to
        /// (100,100).
        /// </summary>
        private void tsAddObject_Click(object sender, EventArgs e)
        {
            frmLineStyle frm = new frmLineStyle();
            frm.Init(new grLine(0, 0, 100, 100, false, false, "",  grLineType.ltSolid, 1, Color.Black, panMap),false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                arrLayer[3]._lstLine.Add(frm.Line);
                RefreshMap();
            }
            frm.Dispose();
        }

        private void tsAddLine_Click(object sender, EventArgs e)
        {
            _prAddLine = true;
        }

        /// <summary>
        /// By Load the control has a parent, which InitMapLayer casts to Form. The following
        /// ZoomLayer("Сетка") replaces the data fit with the whole grid, 0..5000.
        /// </summary>
        private void ctrlMap_Load(object sender, EventArgs e)
        {
            InitMapLayer("");
            ZoomLayer("Сетка");
        }

        /// <summary>
        /// Drawing mode is cleared first, so the synthetic click at (-1,-1) runs the selection path
        /// of panMap_MouseDown and panMap_MouseUp and clears the preview layer and drag state.
        /// Afterwards the mode follows the button, which also shows the style panel when it is
        /// checked.
        /// </summary>
        private void tsAdd_CheckedChanged(object sender, EventArgs e)
        {
            _prAddLine = false;
            if (tsAdd.Checked)
            {
                tsZoomIn.Checked = false;
                tsZoomOut.Checked = false;
                panMap_MouseDown(null, new MouseEventArgs(MouseButtons.Left, 1, -1, -1 ,0));
                panMap_MouseUp(null, new MouseEventArgs(MouseButtons.Left, 1, -1, -1, 0));
            }
            _prAddLine = tsAdd.Checked;
        }

        private void tsAdd_Click(object sender, EventArgs e)
        {
            tsMove.Checked = false;
            tsZoomOut.Checked = false;
            tsZoomIn.Checked = false;
        }

        /// <summary>
        /// The nested ifs replace an existing file only if the user answers Yes (No is the
        /// default). In every other case SaveXML writes the data layer with the current scale.
        /// </summary>
        private void tsSave_Click_1(object sender, EventArgs e)
        {
            if (saveXML.ShowDialog() == DialogResult.OK)
            {
                if(System.IO.File.Exists(saveXML.FileName))
                    if (MessageBox.Show("Файл с таким именем уже существует. Заменить его?", "Сохранение файла", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
                    arrLayer[3].SaveXML(saveXML.FileName, MapScale);
            }
        }

        /// <summary>
        /// After a successful load into the data layer, the view fits everything and the stored
        /// scale is applied twice; the repeat lands on the exact scale, as traced in SetUserScale.
        /// A non-numeric stored scale makes Convert.ToInt32 throw. The map repaints even when
        /// LoadXML reports failure.
        /// </summary>
        private void tsOpen_Click(object sender, EventArgs e)
        {
            if (openXML.ShowDialog() == DialogResult.OK)
            {
                string _scale = "";
                if (arrLayer[3].LoadXML(panMap, openXML.FileName,out _scale))
                    {
                        ZoomAll();
                        if (_scale != string.Empty)
                        {
                            SetUserScale(Convert.ToInt32(_scale));
                            SetUserScale(Convert.ToInt32(_scale));
                        }
                    }
                RefreshMap();
            }
        }

        /// <summary>
        /// Clears only the lines of the data layer, then fits the whole grid.
        /// </summary>
        private void tsDelAll_Click(object sender, EventArgs e)
        {
                arrLayer[3]._lstLine.Clear();
                ZoomLayer("Сетка");
                RefreshMap();
        }

        /// <summary>
        /// Also handles panelParent resizes and frame size changes. With the frame on, panMap grows
        /// to 39 pixels per centimetre of frame, or to the visible panel size if that is larger,
        /// and the panel scrolls to reach it; e.g. 18 cm gives 702 pixels. With the frame off,
        /// panMap keeps its current size.
        /// </summary>
        private void cbDrawBound_CheckedChanged(object sender, EventArgs e)
        {
            if(cbDrawBound.Checked)
            {
                panelParent.AutoScroll = false;
                panMap.Width = Math.Max((int)((double)nuWidth.Value * 39), panelParent.Width);
                panMap.Height = Math.Max((int)((double)nuHeight.Value * 39), panelParent.Height);
                panelParent.AutoScroll = true;
            }
            RefreshMap();
        }

        private void tsDelObject_Click(object sender, EventArgs e)
        {
            // Removes the selected line from the data layer and drops its red highlight copy.
            if (SelectCurrentLine != null)
            {
                arrLayer[3]._lstLine.Remove(SelectCurrentLine);
                SelectCurrentLine = null;
                ClearLineTemp();
                RefreshMap();
            }
        }

        private void ucLine_StyleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The line type picked in ucLine is applied to the selected line at once.
        /// </summary>
        private void ucLine_ChangedEvent(object sender, grLineType lineType)
        {
            if (SelectCurrentLine != null)
            {
                SelectCurrentLine.LineType = lineType;
            }
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        private void tsAbout_Click(object sender, EventArgs e)
        {
            AboutDlg frm = new AboutDlg("");
            frm.ShowDialog();
        }
	}
}
