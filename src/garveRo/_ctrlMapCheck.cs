/*
 * Shows two polygon layers in a pannable, zoomable map and finds where their triangulated polygons
 * overlap. It lists the summed overlap area for each pair of polygon names and draws each overlap
 * triangle in a third layer. InitMapBegin triangulates both layers through clsGeodezy, intersects
 * the triangles pair by pair, and collects the results through AddIntersecInfo into objError and
 * the list box. InitMapEnd must come next: it installs the three layers and the view extent. On
 * every paint, RenderPoints turns each visible layer's map coordinates into pixels, and then each
 * layer draws itself. All of this shares the extent fields xmin..ymax and the pixel pan offsets
 * curdx/curdy, which the zoom, pan and mouse handlers change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace garveRo
{
    /// <summary>
    /// A user control with a toolbar, a map picture box and a list box of overlaps; its layout
    /// comes from InitializeComponent.
    /// </summary>
    public class _ctrlMapCheck : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// InitializeComponent must run first because it creates panMap. panMap's parent is
        /// panelParent, and panelParent's parent is this control, so the wheel handler is attached
        /// to the user control itself. The intersection list is created here so that
        /// AddIntersecInfo and InitMapBegin can use it straight away.
        /// </summary>
        public _ctrlMapCheck()
        {
            InitializeComponent();
            panMap.Parent.Parent.MouseWheel += new MouseEventHandler(panMap_MouseWheel);
            _preview = false;
            lstIntersecInfo = new List<IntersecInfo>();
            lstIntersecInfo.Clear();
        }

        #region ==================================Функции отображения карты==========
        /// <summary>
        /// _mapscale is set only inside RenderPoints, so this reads 0 until the first paint has
        /// computed screen coordinates. Convert.ToInt32 rounds the double to the nearest integer.
        /// </summary>
        public string MapScale
        {
            get
            {
                return Convert.ToInt32(_mapscale).ToString();
            }
        }
        /// <summary>
        /// Extra zoom factor that RenderPoints multiplies into every projected coordinate.
        /// UnRenderPoints does not apply it. The fit-all button, the wheel and InitMapEnd reset it
        /// to 1.
        /// </summary>
        private double _scale = 1;
        private bool _move = false;
        private bool _moverastr = false;
        /// <summary>
        /// Map points whose bounding box CalcMinMax turns into the extent. The Zoom* methods fill
        /// it.
        /// </summary>
        private PointD[] _zoompoint = null;
        private double xmin, xmax;
        private double ymin, ymax;
        private MyLabel _selectPoint = null;
        private grPoint _selectPointP = null;
        private int posX = 0;
        private int posY = 0;
        /// <summary>
        /// Pan offset in screen pixels. RenderPoints adds it after projection, so panning never
        /// changes the map extent.
        /// </summary>
        private int curdx = 0;
        private int curdy = 0;
        /// <summary>
        /// Snapshot of curdx/curdy taken on mouse down. A drag sets the offset to this snapshot
        /// plus the cursor delta, not to a running sum.
        /// </summary>
        private int tcurdx = 0;
        private int tcurdy = 0;
        /// <summary>
        /// Raster pan offsets with their own snapshots. They change only during a left drag while
        /// _moverastr is true.
        /// </summary>
        private int rcurdx = 0;
        private int rcurdy = 0;
        private int rtcurdx = 0;
        private int rtcurdy = 0;
        /// <summary>
        /// Cleared when RenderPoints meets a zero-width or zero-height extent. After that the paint
        /// handler stops recomputing screen coordinates, but the layers still draw.
        /// </summary>
        public bool prPaint = true;
        private double _mapscale = 0;
        private bool _smoot = false;
        /// <summary>
        /// When true, RenderPoints pulls the features of two layers with specific names back to 20
        /// pixels inside the panel edges.
        /// </summary>
        private bool _omsscale = false;

        /// <summary>
        /// Layers in drawing order. After InitMapEnd, tsbState_CheckedChanged relies on indexes 0
        /// to 2.
        /// </summary>
        public List<grLayer> arrLayer = new List<grLayer>();
        public DocMapRegion objMapData = new DocMapRegion();

        public bool _preview = false;

        private void panMap_Resize(object sender, EventArgs e)
        {
            RefreshMap();
        }
        /// <summary>
        /// Screen coordinates are recomputed only if at least one layer is visible and prPaint is
        /// still set. Draw is then called for every layer, visible or not, with the current
        /// smoothing flag. Iterating over copies of the list guards against the list changing
        /// during the loop.
        /// </summary>
        private void panMap_Paint(object sender, PaintEventArgs e)
        {
            Cursor _old_cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (arrLayer.Count < 1) return;
            bool prst = false;
            foreach (grLayer objgr in arrLayer.ToArray())
            {
                prst = prst || objgr.LayerVisible;
            }
            if (prst & prPaint)
            {
                RenderPoints(arrLayer.ToArray());
            }
            foreach (grLayer objgr in arrLayer.ToArray())
            {
                objgr.Draw(e.Graphics, _smoot);
            }
            Cursor.Current = _old_cursor;
        }
        private void RefreshMap()
        {
            panMap.Invalidate();
        }
        /// <summary>
        /// The bounds start at the opposite extremes so that the first valid point sets all four.
        /// With no zoom points, ZoomAll is called first to collect them.
        /// </summary>
        private void CalcMinMax(out double xmin, out double xmax, out double ymin, out double ymax)
        {
            double d;
            ymin = d = double.MaxValue;
            xmin = d;

            ymax = d = double.MinValue;
            xmax = d;
            if (_zoompoint == null) ZoomAll();
            else if (_zoompoint.Length == 0) ZoomAll();
            foreach (PointD p in _zoompoint)
            {
                // Skips points lying exactly on double.MinValue or double.MaxValue, and NaN
                // coordinates as well, since every comparison with NaN is false.
                if (p.X > double.MinValue && p.X < double.MaxValue && p.Y > double.MinValue && p.Y < double.MaxValue)
                {
                    xmin = Math.Min(p.X, xmin);
                    ymin = Math.Min(p.Y, ymin);

                    xmax = Math.Max(p.X, xmax);
                    ymax = Math.Max(p.Y, ymax);
                }
            }
            // A single point or a set of collinear points would give a zero span and a division by
            // zero in the projection. Each flat axis is widened by 1 on both sides. For example,
            // the lone point (5,5) becomes x 4..6, y 4..6.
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
        /// Recomputes the shared extent fields from _zoompoint. Every Zoom* method ends here.
        /// </summary>
        public void Calc()
        {
            CalcMinMax(out xmin, out xmax, out ymin, out ymax);
        }

        /// <summary>
        /// вычисление новой области отображения с центром в заданной точке экрана
        /// </summary>
        /// <param name="_px"> Координата точки на экране</param>
        /// <param name="_py"></param>
        /// <param name="_zoomIn">увеличение - true, уменьшение - false</param>
        private void CalcScale(int _px, int _py, bool _zoomIn)
        {
            // Only the extent's size is taken from these four values. The pan offset cancels out
            // in xr-xl. The new half size is 0.8 times the old one for zoom in and 1.2 times for
            // zoom out.
            double xl = xmin + curdx;
            double xr = xmax + curdx;
            double yt = ymin + curdy;
            double yb = ymax + curdy;

            double okx = ((xr - xl) / 2.0) * (_zoomIn ? 0.8 : 1.2);
            double oky = ((yb - yt) / 2.0) * (_zoomIn ? 0.8 : 1.2);

            //позиция центра

            PointD _curcent = UnRenderPoints(_px, _py);

            // The new extent is centred on the clicked map point. For example, with an extent
            // 0..100 and a zoom in at a point that maps to x=30, okx = 50*0.8 = 40, giving x
            // -10..70.
            xmin = _curcent.X - okx;
            xmax = _curcent.X + okx;

            ymin = _curcent.Y - oky;
            ymax = _curcent.Y + oky;

            // The pan is folded into the new extent, so the pixel offsets go back to zero.
            // Otherwise the next render would shift the view a second time.
            curdx = curdy = 0;
        }
        /// <summary>
        /// Вычисление координат карты по точке на экране
        /// </summary>
        /// <param name="_px"></param>
        /// <param name="_py"></param>
        /// <returns></returns>
        private PointD UnRenderPoints(int _px, int _py)
        {
            double w = panMap.ClientSize.Width;
            double h = panMap.ClientSize.Height;
            double dx = xmax - xmin;
            double dy = ymax - ymin;

            // A maximum still at double.MinValue means the extent has never been computed, so it
            // is computed now.
            if (xmax == double.MinValue)
            {
                Calc();
                dx = xmax - xmin;
                dy = ymax - ymin;
            }
            // A zero span cannot be projected. The span is forced to 1 to avoid dividing by zero,
            // and the hosting form's DialogResult is set to Cancel, which closes it when it is
            // shown modally.
            if (dy == 0)
            {
                dx = 1;
                dy = 1;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ParentForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            if (dx == 0)
            {
                dx = 1;
                dy = 1;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ParentForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            double w1, h1, lawx, lawy, ox, oy;
            double okx = 0;
            double oky = 0;

            // Keeps the aspect ratio. If the extent is relatively wider than the panel, the width
            // fills the panel and the height is centred by oy; otherwise the height fills the
            // panel and ox centres the width. lawx is pixels per map unit on both axes. lawy and
            // okx/oky combine so that a point projects to (x-xmin)*lawx+ox across and
            // (y-ymin)*lawx+oy up from the bottom.
            if ((dx / dy) > (w / h))
            {
                w1 = w;
                h1 = dy * w / dx;
                lawx = w / dx;
                lawy = -lawx * xmin;
                ox = 0;
                oy = (h - (ymax * lawx - ymin * lawx)) / 2.0;
                oky = -ymin * lawx - lawy + oy;
            }
            else
            {
                h1 = h;
                w1 = dx * h / dy;
                lawx = h / dy;
                lawy = -lawx * ymin;
                oy = 0;
                ox = (w - (xmax * lawx - xmin * lawx)) / 2.0;
                okx = -xmin * lawx - lawy + ox;
            }

            double _scalex = 1;
            double _scaley = 1;
            double xt, yt;

            // Undoes the pan, then the offsets, then the scale. Y is measured up from the panel
            // bottom because screen y grows downward.
            xt = (((_px - curdx) / _scalex) - okx - lawy)/lawx;
            yt = (((panMap.ClientSize.Height- _py + curdy) / _scaley) - oky - lawy)/lawx;
            return new PointD(xt, yt);
        }
        /// <summary>
        /// Обьекты в карию
        /// </summary>
        /// <param name="_arrLayer">слой</param>
        private void RenderPoints(grLayer[] _arrLayer)
        {
            // Projects every visible layer's stored map coordinates (the b-prefixed members) into
            // pixel fields that Draw uses. Example: a 400x200 panel showing x 0..100, y 0..100
            // takes the second branch with lawx=2 and ox=100, so map (50,50) lands at pixel
            // (200,100), the panel centre.
            double w = panMap.ClientSize.Width;
            double h = panMap.ClientSize.Height;
            double dx = xmax - xmin;
            double dy = ymax - ymin;

            if (xmax == double.MinValue)
            {
                Calc();
                dx = xmax - xmin;
                dy = ymax - ymin;
            }
            // Same degenerate-extent handling as UnRenderPoints, but it also clears prPaint. Paint
            // then stops calling this method, and the message is not shown on every repaint.
            if (dy == 0)
            {
                dx = 1;
                dy = 1;
                prPaint = false;
                ParentForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (dx == 0)
            {
                dx = 1;
                dy = 1;
                prPaint = false;
                ParentForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                double w1, h1, lawx, lawy, ox, oy;
                double okx = 0;
                double oky = 0;

                if ((dx / dy) > (w / h))
                {
                    w1 = w;
                    h1 = dy * w / dx;
                    lawx = w / dx;
                    lawy = -lawx * xmin;
                    ox = 0;
                    oy = (h - (ymax * lawx - ymin * lawx)) / 2.0;
                    oky = -ymin * lawx - lawy + oy;
                }
                else
                {
                    h1 = h;
                    w1 = dx * h / dy;
                    lawx = h / dy;
                    lawy = -lawx * ymin;
                    oy = 0;
                    ox = (w - (xmax * lawx - xmin * lawx)) / 2.0;
                    okx = -xmin * lawx - lawy + ox;
                }

                double _scalex = 1;
                double _scaley = 1;

                double xt, xt1, yt;

                // Projects a 100-unit span to find how many pixels it covers, and from that the
                // displayed scale. With lawx=2 and _scale=1, dx2=200 and _mapscale =
                // round(100/(200/37)*100) = 1850.
                xt = 0;
                xt1 = 100;

                double x1 = _scalex * (_scale * (xt * lawx + lawy)) + okx + curdx;
                double x2 = _scalex * (_scale * (xt1 * lawx + lawy)) + okx + curdx;
                double dx1 = xt1 - xt;
                double dx2 = x2 - x1;

                _mapscale = Math.Round(dx1 / (dx2 / 37) * 100, 0);
                foreach (grLayer objgr in _arrLayer)
                {
                    if (objgr.LayerVisible)
                    {

                        foreach (grPolygon p in objgr._lstPolygon.ToArray())
                        {
                            // Point must already be at least as long as bPoint. Vertex pixels are
                            // truncated to int and are not clamped.
                            int pc = p.bPoint.Length;
                            if (pc > 0)
                            {
                                for (int i = 0; i < pc; i++)
                                {
                                    xt = _scalex * (_scale * (p.bPoint[i].X * lawx + lawy)) + okx + curdx;
                                    yt = panMap.ClientSize.Height - (_scaley * (_scale * (p.bPoint[i].Y * lawx + lawy)) + oky) + curdy;

                                    p.Point[i].X = (int)xt;
                                    p.Point[i].Y = (int)yt;
                                }
                                xt = _scalex * (_scale * (p.LabelPoint.bX * lawx + lawy)) + okx + curdx;
                                yt = panMap.ClientSize.Height - (_scaley * (_scale * (p.LabelPoint.bY * lawx + lawy)) + oky) + curdy;
                                // Label positions are clamped to ±20000 pixels. Polygon and line
                                // vertices are left unclamped.
                                if (xt < -20000) xt = -20000;
                                if (xt > 20000) xt = 20000;
                                if (yt < -20000) yt = -20000;
                                if (yt > 20000) yt = 20000;
                                p.LabelPoint.X = xt;
                                p.LabelPoint.Y = yt;
                            }
                        }

                        foreach (grLine pl in objgr._lstLine.ToArray())
                        {
                            //pl.X1, pl.Y1
                            xt = (pl.bX1 * lawx + lawy);
                            yt = (pl.bY1 * lawx + lawy);
                            pl.X1 = (int)(_scalex * (_scale * xt) + okx + curdx);
                            pl.Y1 = (int)(panMap.ClientSize.Height - (_scaley * (_scale * yt) + oky) + curdy);

                            //pl.X2, pl.Y2
                            xt = (pl.bX2 * lawx + lawy);
                            yt = (pl.bY2 * lawx + lawy);
                            pl.X2 = (int)(_scalex * (_scale * xt) + okx + curdx);
                            pl.Y2 = (int)(panMap.ClientSize.Height - (_scaley * (_scale * yt) + oky) + curdy);


                            if (_omsscale)
                            {
                                // With _omsscale set, line endpoints of the layer with exactly
                                // this name stay at least 20 pixels inside every panel edge, even
                                // when that distorts the segment.
                                if (objgr.Name == "Проложения")
                                {
                                    if (pl.X1 < 20) pl.X1 = 20;
                                    if (pl.Y1 < 20) pl.Y1 = 20;
                                    if (pl.X1 > panMap.ClientSize.Width - 20) pl.X1 = panMap.ClientSize.Width - 20;
                                    if (pl.Y1 > panMap.ClientSize.Height - 20) pl.Y1 = panMap.ClientSize.Height - 20;

                                    if (pl.X2 < 20) pl.X2 = 20;
                                    if (pl.Y2 < 20) pl.Y2 = 20;
                                    if (pl.X2 > panMap.ClientSize.Width - 20) pl.X2 = panMap.ClientSize.Width - 20;
                                    if (pl.Y2 > panMap.ClientSize.Height - 20) pl.Y2 = panMap.ClientSize.Height - 20;
                                }
                            }
                            //pl.LabelPoint.X, pl.LabelPoint.Y
                            xt = _scalex * (_scale * (pl.LabelPoint.bX * lawx + lawy)) + okx + curdx;
                            yt = panMap.ClientSize.Height - (_scaley * (_scale * (pl.LabelPoint.bY * lawx + lawy)) + oky) + curdy;
                            if (xt < -20000) xt = -20000;
                            if (xt > 20000) xt = 20000;
                            if (yt < -20000) yt = -20000;
                            if (yt > 20000) yt = 20000;
                            pl.LabelPoint.X = xt;
                            pl.LabelPoint.Y = yt;
                        }

                        foreach (grPoint pt in objgr._lstPoint.ToArray())
                        {
                            // pt.X, pt.Y
                            xt = (pt.bX * lawx + lawy);
                            yt = (pt.bY * lawx + lawy);
                            pt.X = (int)(_scalex * (_scale * (xt)) + okx + curdx);
                            pt.Y = (int)(panMap.ClientSize.Height - (_scaley * (_scale * (yt)) + oky) + curdy);

                            if (_omsscale)
                            {
                                // Same 20-pixel inward clamp, applied to the points of the layer
                                // with exactly this name.
                                if (objgr.Name == "ОMС")
                                {
                                    if (pt.X < 20) pt.X = 20;
                                    if (pt.Y < 20) pt.Y = 20;
                                    if (pt.X > panMap.ClientSize.Width - 20) pt.X = panMap.ClientSize.Width - 20;
                                    if (pt.Y > panMap.ClientSize.Height - 20) pt.Y = panMap.ClientSize.Height - 20;
                                }
                            }
                        }

                        foreach (grRastr pr in objgr._lstRastr.ToArray())
                        {
                            // Only rasters whose Easy flag is false get screen corners here. The
                            // others keep whatever corner values they already hold.
                            if (!pr.Easy)
                            {
                                //pr.X1, pr.Y1
                                xt = pr.bX1 * lawx + lawy;
                                yt = pr.bY1 * lawx + lawy;
                                pr.X1 = (int)(_scalex * (_scale * xt) + okx + curdx);
                                pr.Y1 = (int)(panMap.ClientSize.Height - (_scaley * (_scale * yt) + oky) + curdy);

                                //pr.X2, pr.Y2
                                xt = pr.bX2 * lawx + lawy;
                                yt = pr.bY2 * lawx + lawy;
                                pr.X2 = (int)(_scalex * (_scale * xt) + okx + curdx);
                                pr.Y2 = (int)(panMap.ClientSize.Height - (_scaley * (_scale * yt) + oky) + curdy);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region ===============================Панель инструментов==================
        /// <summary>
        /// tsSelect and tsMove are created hidden. Select mode is simply the state in which neither
        /// zoom button is checked.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton tsZoomIn;
        private ToolStripButton tsZoomOut;
        private ToolStripButton tsZoom;
        private ToolStripButton tsSelect;

        private ToolStripButton tsMove;
        private OpenFileDialog openFileDlg;
        private Panel panelParent;
        public PictureBox panMap;
        private SaveFileDialog saveFileDlg;

        /// <summary>
        /// The mode buttons are kept mutually exclusive by hand. Each change of Checked fires
        /// tsMove_CheckedChanged, which picks the matching cursor.
        /// </summary>
        private void tsZoomIn_Click(object sender, EventArgs e)
        {
            tsMove.Checked = false;
            tsZoomOut.Checked = false;
            tsZoomIn.Checked = true;
        }

        private void tsZoomOut_Click(object sender, EventArgs e)
        {
            tsMove.Checked = false;
            tsZoomOut.Checked = true;
            tsZoomIn.Checked = false;
        }

        /// <summary>
        /// Resets zoom factor and pan, then refits the extent to all visible layers.
        /// </summary>
        private void tsZoom_Click(object sender, EventArgs e)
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
        /// Builds the cursor from resource bytes. When several buttons are checked, the last
        /// matching check in this order wins; with none checked the arrow stays.
        /// </summary>
        private void tsMove_CheckedChanged(object sender, EventArgs e)
        {
            panMap.Cursor = Cursors.Arrow;
            if (tsZoomIn.Checked)
            {
                Stream s = new MemoryStream(garveRo.Properties.Resources.curZoomIn);
                panMap.Cursor = new Cursor(s);
            }
            if (tsZoomOut.Checked)
            {
                Stream s = new MemoryStream(garveRo.Properties.Resources.curZoomOut);
                panMap.Cursor = new Cursor(s);
            }
            if (tsMove.Checked)
            {
                Stream s = new MemoryStream(garveRo.Properties.Resources.Move);
                panMap.Cursor = new Cursor(s);
            }
        }

        private void tsMove_Click(object sender, EventArgs e)
        {
            tsMove.Checked = true;
            tsZoomOut.Checked = false;
            tsZoomIn.Checked = false;
        }

        private void tsSelect_Click(object sender, EventArgs e)
        {
            tsMove.Checked = false;
            tsZoomIn.Checked = false;
            tsZoomOut.Checked = false;
        }

        /// <summary>
        /// Collects every coordinate of the visible layers, including raster corners. With no
        /// layers at all, nothing changes. If the visible layers hold no geometry, the box -1..1 is
        /// used so that the extent stays valid.
        /// </summary>
        public void ZoomAll()
        {
            List<PointD> lst = new List<PointD>();
            if (arrLayer.Count > 0)
            {
                foreach (grLayer objgr in arrLayer.ToArray())
                {
                    if (objgr.LayerVisible)
                    {
                        foreach (grRastr rst in objgr._lstRastr.ToArray())
                        {
                            lst.Add(new PointD(rst.bX1, rst.bY1));
                            lst.Add(new PointD(rst.bX2, rst.bY2));
                        }
                        foreach (grPolygon poly in objgr._lstPolygon.ToArray())
                        {
                            foreach (PointD p in poly.bPoint)
                            {
                                lst.Add(p);
                            }
                        }
                        foreach (grLine pl in objgr._lstLine.ToArray())
                        {
                            lst.Add(new PointD(pl.bX1, pl.bY1));
                            lst.Add(new PointD(pl.bX2, pl.bY2));
                        }
                        foreach (grPoint pt in objgr._lstPoint.ToArray())
                        {
                            lst.Add(new PointD(pt.bX, pt.bY));
                        }
                    }
                }
                if (lst.Count > 0) _zoompoint = lst.ToArray(); else
                {
                    lst.Add(new PointD(-1, -1));
                    lst.Add(new PointD(1, 1));
                    _zoompoint = lst.ToArray();
                }
                Calc();
            }
        }

        /// <summary>
        /// Fits the extent to one named layer, whether it is visible or not, and ignores its
        /// rasters. Every layer with a matching name contributes. If nothing matches, the empty
        /// array makes CalcMinMax fall back to ZoomAll.
        /// </summary>
        public void ZoomLayer(string _name)
        {
            List<PointD> lst = new List<PointD>();
            foreach (grLayer objgr in arrLayer.ToArray())
            {
                if (objgr.Name == _name)
                {
                    foreach (grPolygon poly in objgr._lstPolygon.ToArray())
                    {
                        foreach (PointD p in poly.bPoint)
                        {
                            lst.Add(p);
                        }
                    }
                    foreach (grLine pl in objgr._lstLine.ToArray())
                    {
                        lst.Add(new PointD(pl.bX1, pl.bY1));
                        lst.Add(new PointD(pl.bX2, pl.bY2));
                    }
                    foreach (grPoint pt in objgr._lstPoint.ToArray())
                    {
                        lst.Add(new PointD(pt.bX, pt.bY));
                    }
                }
            }
            _zoompoint = lst.ToArray();
            Calc();
        }

        /// <summary>
        /// Like ZoomAll, but it ignores rasters and keeps the previous _zoompoint when the visible
        /// layers have no geometry. ZoomDinamicLayerP has an identical body.
        /// </summary>
        public void ZoomDinamicLayer()
        {
            List<PointD> lst = new List<PointD>();
            if (arrLayer.Count > 0)
            {
                foreach (grLayer objgr in arrLayer.ToArray())
                {
                    if (objgr.LayerVisible)
                    {
                        foreach (grPolygon poly in objgr._lstPolygon.ToArray())
                        {
                            foreach (PointD p in poly.bPoint)
                            {
                                lst.Add(p);
                            }
                        }
                        foreach (grLine pl in objgr._lstLine.ToArray())
                        {
                            lst.Add(new PointD(pl.bX1, pl.bY1));
                            lst.Add(new PointD(pl.bX2, pl.bY2));
                        }
                        foreach (grPoint pt in objgr._lstPoint.ToArray())
                        {
                            lst.Add(new PointD(pt.bX, pt.bY));
                        }
                    }
                }
                if (lst.Count > 0) _zoompoint = lst.ToArray();
                Calc();
            }
        }

        public void ZoomDinamicLayerP()
        {
            List<PointD> lst = new List<PointD>();
            if (arrLayer.Count > 0)
            {
                foreach (grLayer objgr in arrLayer.ToArray())
                {
                    if (objgr.LayerVisible)
                    {
                        foreach (grPolygon poly in objgr._lstPolygon.ToArray())
                        {
                            foreach (PointD p in poly.bPoint)
                            {
                                lst.Add(p);
                            }
                        }
                        foreach (grLine pl in objgr._lstLine.ToArray())
                        {
                            lst.Add(new PointD(pl.bX1, pl.bY1));
                            lst.Add(new PointD(pl.bX2, pl.bY2));
                        }
                        foreach (grPoint pt in objgr._lstPoint.ToArray())
                        {
                            lst.Add(new PointD(pt.bX, pt.bY));
                        }
                    }
                }
                if (lst.Count > 0) _zoompoint = lst.ToArray();
                Calc();
            }
        }

        #endregion
        #region ==================================Рисование карты====================
        /// <summary>
        /// Scales the extent about its centre by 1/(2-factor)… more exactly, it narrows each span
        /// by (factor-1) times itself. A factor of 1.2 turns a width of 100 into 80 (zoom in), and
        /// 0.8 turns it into 120. A factor of 2 collapses the extent to a line, and larger factors
        /// invert it.
        /// </summary>
        public void SetScale(double _scale)
        {
            double xdt = xmax - xmin;
            double ydt = ymax - ymin;
            double xdt1 = xdt * _scale;
            double ydt1 = ydt * _scale;
            xmax = xmax - (xdt1 - xdt) / 2;
            ymax = ymax - (ydt1 - ydt) / 2;
            xmin = xmin + (xdt1 - xdt) / 2;
            ymin = ymin + (ydt1 - ydt) / 2;
        }
        /// <summary>
        /// Focus is taken so the picture box receives keyboard input. Screen cursor positions, not
        /// control-relative ones, are stored, so the drag delta stays correct even if the cursor
        /// leaves the panel.
        /// </summary>
        private void panMap_MouseDown(object sender, MouseEventArgs e)
        {
            panMap.Focus();
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                _moverastr = false;
                posY = System.Windows.Forms.Cursor.Position.Y;
                posX = System.Windows.Forms.Cursor.Position.X;
                tcurdx = curdx;
                tcurdy = curdy;
                rtcurdx = rcurdx;
                rtcurdy = rcurdy;
                //проверить а не кликнули ли мы на тексте
                _selectPoint = null;
                _selectPointP = null;
                // Hit testing runs only in select mode. Within a layer a text label is preferred
                // over a point, and later layers overwrite earlier matches, so the topmost hit
                // wins.
                if (!tsMove.Checked & !tsZoomIn.Checked & !tsZoomOut.Checked)
                {
                    foreach (grLayer objgr in arrLayer.ToArray())
                    {
                        if (objgr.SelectText(e.X, e.Y) != null)
                        {
                            _selectPoint = objgr.SelectText(e.X, e.Y);
                        }
                        else
                        {
                            if (objgr.SelectPoint(e.X, e.Y) != null)
                            {
                                _selectPointP = objgr.SelectPoint(e.X, e.Y);
                            }
                        }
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
                // A left click in a zoom mode re-centres on the click and scales by 0.8 or 1.2
                // through CalcScale.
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
            // The right button always pans, whatever mode is selected.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                _move = true;
                posY = System.Windows.Forms.Cursor.Position.Y;
                posX = System.Windows.Forms.Cursor.Position.X;
                tcurdx = curdx;
                tcurdy = curdy;
                rtcurdx = rcurdx;
                rtcurdy = rcurdy;
            }
        }
        private void panMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (_moverastr)
                {
                    // _moverastr is cleared on every left press and release, so this raster offset
                    // changes only if something else sets the flag during a drag.
                    rcurdx = rtcurdx + (System.Windows.Forms.Cursor.Position.X - posX);
                    rcurdy = rtcurdy + (System.Windows.Forms.Cursor.Position.Y - posY);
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
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (_move)
                {
                    // Screen y grows downward, and RenderPoints adds curdy to screen y, so the map
                    // follows the cursor on both axes.
                    curdx = tcurdx + (System.Windows.Forms.Cursor.Position.X - posX);
                    curdy = tcurdy + (System.Windows.Forms.Cursor.Position.Y - posY);
                    RefreshMap();
                }
            }
        }
        private void panMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                _moverastr = false;
                if (_selectPoint != null)
                {
                    _selectPoint.MouseUp(sender, e);
                    RefreshMap();
                }
                if (_selectPointP != null)
                {
                    _selectPointP.MouseUp(sender, e);
                    // The dragged point's final pixel position goes back through the inverse
                    // projection to update its map coordinates. The next RenderPoints then keeps
                    // it where it was dropped.
                    _selectPointP.SetNewCoord(UnRenderPoints((int)_selectPointP.Px, (int)_selectPointP.Py));
                    RefreshMap();
                }
                // Clearing both selections ends the drag. A later move without a new press does
                // nothing.
                _selectPoint = null;
                _selectPointP = null;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                _move = false;
            }
        }
        private void panMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// A positive delta (wheel away from the user) narrows the extent to 0.8 of its size, and a
        /// negative one widens it to 1.2. The pan offset is kept. A zero delta only repaints.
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

        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsSaveFile;
        private SaveFileDialog saveFileTxt;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;

        private Panel panel1;
        private ListBox tbError;

        private ToolStripButton tsbState;
        private ToolStripProgressBar tsbProgress;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel lbProgress;

        /// <summary>
        /// One entry per unordered pair of polygon names, holding their summed overlap area.
        /// </summary>
        List<IntersecInfo> lstIntersecInfo;
        public grLayer objData1;
        public grLayer objData2;
        /// <summary>
        /// Layer holding the green overlap triangles. InitMapBegin builds it anew on each run.
        /// </summary>
        public grLayer objError;


        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsSave;
        private void tsbState_CheckedChanged(object sender, EventArgs e)
        {
            // Relies on the order set by InitMapEnd: indexes 0 and 1 are the source layers and 2
            // holds the overlaps, so checking the button leaves only the overlaps visible. Before
            // InitMapEnd there are fewer than two layers and nothing is changed.
            if (arrLayer.Count < 2) return;
            arrLayer[0].LayerVisible = !tsbState.Checked;
            arrLayer[1].LayerVisible = !tsbState.Checked;
            RefreshMap();
        }


        /// <summary>
        /// Pairs are matched regardless of order. Adding (A,B,2) and then (B,A,3) leaves a single
        /// entry with SQ 5. The list box is rebuilt from the list after every call, so it shows
        /// entries in first-seen order.
        /// </summary>
        public void AddIntersecInfo(string name1, string name2, double sq)
        {
            tbError.Items.Clear();
           
            bool prget=false;
            for (int i = 0; i < lstIntersecInfo.Count; i++)
            {
                if ((lstIntersecInfo[i].Name1 == name1 & lstIntersecInfo[i].Name2 == name2) ||
                    (lstIntersecInfo[i].Name1 == name2 & lstIntersecInfo[i].Name2 == name1))
                {
                    prget = true;
                    lstIntersecInfo[i].SQ += sq;
                }
            }

            if (!prget)
            {
                IntersecInfo objInfo = new IntersecInfo(name1, name2, sq);
                lstIntersecInfo.Add(objInfo);
            }
            foreach (IntersecInfo obj in lstIntersecInfo)
            {
                tbError.Items.Add(obj);
            }
        }



        /// <summary>
        /// Resets the results and triangulates every polygon of both layers. The overlap search
        /// then compares triangles. InitMapEnd must follow to show the results.
        /// </summary>
        public void InitMapBegin(grLayer Layer1, grLayer Layer2)
        {
            arrLayer.Clear();
            lstIntersecInfo.Clear();
            objData1 = Layer1;
            objData2 = Layer2;

            objError = new grLayer(true, true, "Наложение");
            List<SmallPolygon> lst1 = new List<SmallPolygon>();
            lst1.Clear();
            List<SmallPolygon> lst2 = new List<SmallPolygon>();
            lst2.Clear();
            
            foreach (grPolygon p in objData1._lstPolygon)
            {
                var res = clsGeodezy.Triangulation(p);
                foreach (SmallPolygon s in res)
                {
                    lst1.Add(s);
                }
            }
            //предотвращение ошибки с нулевым слоем
            if(objData2==null) objData2 = new grLayer(false, false, "нет");
            foreach (grPolygon p in objData2._lstPolygon)
            {
                var res = clsGeodezy.Triangulation(p);
                foreach (SmallPolygon s in res)
                {
                    lst2.Add(s);
                }
            }
            tsbProgress.Maximum = lst1.Count;
            tsbProgress.Value = 0;
            tbError.Items.Clear();
            try
            {

                // Self-comparison visits each unordered pair i<j once, so a triangle is never
                // tested against itself. For n triangles that is n(n-1)/2 tests, against n*m tests
                // when two layers are compared.
                if (lst2.Count == 0)
                {
                    for (int i = 0; i < lst1.Count - 1; i++)
                    {
                        tsbProgress.Value++;
                        lbProgress.Text = "Расчет пересечений (" + i.ToString() + " из " + lst1.Count + ")";
                        // DoEvents lets the progress bar and label repaint during the long loop.
                        // It also lets toolbar and mouse handlers run before the search finishes.
                        Application.DoEvents();
                        for (int j = i + 1; j < lst1.Count; j++)
                        {
                            SmallPolygon resO = clsGeodezy.IntersecTriangle(lst1[i], lst1[j]);
                            if (resO != null)
                            {
                                double _sq = clsGeodezy.SquarePolygon(resO);
                                // Intersections with an area of 0.0001 square coordinate units or
                                // less are ignored. This drops touching edges and rounding
                                // slivers.
                                if (_sq > 0.0001)
                                {
                                    AddIntersecInfo(lst1[i].Name, lst1[j].Name, _sq);
                                    objError._lstPolygon.Add(new grPolygon(resO.Point, resO.Name, grLineType.ltSolid, false, Color.Green, panMap, 0xffffff));

                                }
                            }
                        }
                        Application.DoEvents();
                    }
                }
                else
                {
                    for (int i = 0; i < lst1.Count; i++)
                    {
                        tsbProgress.Value++;
                        lbProgress.Text = "Расчет пересечений (" + i.ToString() + " из " + lst1.Count + ")";
                        Application.DoEvents();
                        for (int j = 0; j < lst2.Count; j++)
                        {
                            SmallPolygon resO = clsGeodezy.IntersecTriangle(lst1[i], lst2[j]);
                            if (resO != null)
                            {
                                double _sq = clsGeodezy.SquarePolygon(resO);
                                if (_sq > 0.0001)
                                {
                                    AddIntersecInfo(lst1[i].Name, lst2[j].Name, _sq);
                                    objError._lstPolygon.Add(new grPolygon(resO.Point, resO.Name, grLineType.ltSolid, false, Color.Green, panMap, 0xffffff));
                                }
                            }
                        }
                        Application.DoEvents();
                    }
                }
            }
            catch
            {
                lbProgress.Text = "";
                tsbProgress.Value = 0;
                MessageBox.Show("Поиск пересечений завершен с ошибкой");
            }
            lbProgress.Text = "";
            tsbProgress.Value = 0;
            MessageBox.Show("Поиск пересечений завершен");
        }
        /// <summary>
        /// The parameters shadow the extent fields, hence the this. prefix. The view comes from the
        /// caller rather than from ZoomAll. Layers are appended in the order that
        /// tsbState_CheckedChanged expects. arrLayer is cleared only by InitMapBegin, so a second
        /// call without a new Begin adds the layers twice.
        /// </summary>
        public void InitMapEnd(int _curdx, int _curdy, double xmin, double xmax, double ymin, double ymax)
        {
            // The source layers follow the current state of the "overlaps only" button, and the
            // overlap layer is always shown.
            objData1.LayerVisible = !tsbState.Checked;
            objData1.Preview = true;
            objData2.LayerVisible = !tsbState.Checked;
            objData2.Preview = true;
            objError.LayerVisible = true;
            objError.Preview = true;

            _scale = 1;
            curdx = _curdx;
            curdy = _curdy;
            this.xmin = xmin;
            this.xmax = xmax;
            this.ymin = ymin;
            this.ymax = ymax;

            arrLayer.Add(objData1);
            arrLayer.Add(objData2);
            arrLayer.Add(objError);

            RefreshMap();

            tsMove.Checked = false;
            tsZoomOut.Checked = false;
            tsZoomIn.Checked = false;
        }

        public bool prZoomIn = false;
        public bool prZoomOut = false;
        public Color SelectPointColor = Color.Blue;
        public Color SelectSegmentColor = Color.Blue;

        /// <summary>
        /// Serves both the toolbar save button and the list box context menu. Each list box entry's
        /// ToString becomes one line, and an existing file is overwritten using code page 1251.
        /// </summary>
        private void tsSaveFile_Click(object sender, EventArgs e)
        {
            if (saveFileTxt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                StreamWriter fs = null;
                System.Globalization.CultureInfo Ci = new System.Globalization.CultureInfo("en-US");
                fs = new StreamWriter(saveFileTxt.FileName, false, Encoding.GetEncoding(1251));
                for (int i = 0; i < tbError.Items.Count; i++)
                {
                    fs.WriteLine(tbError.Items[i].ToString());
                }
                fs.Close();
            }
        }


        #region Component Designer generated code
                /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the context menu, before the
            // base control cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Область кода, созданного конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlMapCheck));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsZoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMove = new System.Windows.Forms.ToolStripButton();
            this.tsbState = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.lbProgress = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.panelParent = new System.Windows.Forms.Panel();
            this.panMap = new System.Windows.Forms.PictureBox();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbError = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileTxt = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.panelParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panMap)).BeginInit();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSelect,
            this.toolStripSeparator1,
            this.tsZoomIn,
            this.tsZoomOut,
            this.tsZoom,
            this.toolStripSeparator2,
            this.tsMove,
            this.tsbState,
            this.toolStripSeparator3,
            this.tsbProgress,
            this.lbProgress,
            this.toolStripSeparator4,
            this.tsSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(401, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "ts";
            // 
            // tsSelect
            // 
            this.tsSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsSelect.Image")));
            this.tsSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSelect.Name = "tsSelect";
            this.tsSelect.Size = new System.Drawing.Size(23, 22);
            this.tsSelect.Text = "Выбор";
            this.tsSelect.Visible = false;
            this.tsSelect.Click += new System.EventHandler(this.tsSelect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // tsZoomIn
            // 
            this.tsZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoomIn.Image = global::garveRo.Properties.Resources.ZoomIn;
            this.tsZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoomIn.Name = "tsZoomIn";
            this.tsZoomIn.Size = new System.Drawing.Size(23, 22);
            this.tsZoomIn.Tag = "ZoomIn";
            this.tsZoomIn.Text = "Увеличить";
            this.tsZoomIn.CheckedChanged += new System.EventHandler(this.tsMove_CheckedChanged);
            this.tsZoomIn.Click += new System.EventHandler(this.tsZoomIn_Click);
            // 
            // tsZoomOut
            // 
            this.tsZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoomOut.Image = global::garveRo.Properties.Resources.ZoomOut;
            this.tsZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoomOut.Name = "tsZoomOut";
            this.tsZoomOut.Size = new System.Drawing.Size(23, 22);
            this.tsZoomOut.Tag = "ZoomOut";
            this.tsZoomOut.Text = "Уменьшить";
            this.tsZoomOut.CheckedChanged += new System.EventHandler(this.tsMove_CheckedChanged);
            this.tsZoomOut.Click += new System.EventHandler(this.tsZoomOut_Click);
            // 
            // tsZoom
            // 
            this.tsZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoom.Image = global::garveRo.Properties.Resources.ZoomFit;
            this.tsZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoom.Name = "tsZoom";
            this.tsZoom.Size = new System.Drawing.Size(23, 22);
            this.tsZoom.Tag = "ZoomFit";
            this.tsZoom.Text = "Показать полностью";
            this.tsZoom.Click += new System.EventHandler(this.tsZoom_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsMove
            // 
            this.tsMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMove.Image = ((System.Drawing.Image)(resources.GetObject("tsMove.Image")));
            this.tsMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMove.Name = "tsMove";
            this.tsMove.Size = new System.Drawing.Size(23, 22);
            this.tsMove.Text = "Переместить";
            this.tsMove.Visible = false;
            this.tsMove.CheckedChanged += new System.EventHandler(this.tsMove_CheckedChanged);
            this.tsMove.Click += new System.EventHandler(this.tsMove_Click);
            // 
            // tsbState
            // 
            this.tsbState.CheckOnClick = true;
            this.tsbState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbState.Image = ((System.Drawing.Image)(resources.GetObject("tsbState.Image")));
            this.tsbState.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbState.Name = "tsbState";
            this.tsbState.Size = new System.Drawing.Size(23, 22);
            this.tsbState.Text = "Показать только пересечения";
            this.tsbState.CheckedChanged += new System.EventHandler(this.tsbState_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProgress
            // 
            this.tsbProgress.Name = "tsbProgress";
            this.tsbProgress.Size = new System.Drawing.Size(100, 22);
            // 
            // lbProgress
            // 
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "Сохранить список пересечений";
            this.tsSave.Click += new System.EventHandler(this.tsSaveFile_Click);
            // 
            // openFileDlg
            // 
            this.openFileDlg.Filter = "MapInfo Tab|*.tab";
            this.openFileDlg.Title = "Открыть слой MapInfo";
            // 
            // panelParent
            // 
            this.panelParent.AutoScroll = true;
            this.panelParent.Controls.Add(this.panMap);
            this.panelParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelParent.Location = new System.Drawing.Point(0, 25);
            this.panelParent.Name = "panelParent";
            this.panelParent.Size = new System.Drawing.Size(401, 237);
            this.panelParent.TabIndex = 7;
            // 
            // panMap
            // 
            this.panMap.BackColor = System.Drawing.Color.White;
            this.panMap.Cursor = System.Windows.Forms.Cursors.Default;
            this.panMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMap.Location = new System.Drawing.Point(0, 0);
            this.panMap.Name = "panMap";
            this.panMap.Size = new System.Drawing.Size(401, 237);
            this.panMap.TabIndex = 7;
            this.panMap.TabStop = false;
            this.panMap.Paint += new System.Windows.Forms.PaintEventHandler(this.panMap_Paint);
            this.panMap.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseDoubleClick);
            this.panMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseDown);
            this.panMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseMove);
            this.panMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseUp);
            this.panMap.Resize += new System.EventHandler(this.panMap_Resize);
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.DefaultExt = "*.bmp";
            this.saveFileDlg.FileName = "ImageMap.bmp";
            this.saveFileDlg.Filter = "BMP|*.bmp";
            this.saveFileDlg.Title = "Сохранить файл";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbError);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 262);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 81);
            this.panel1.TabIndex = 8;
            // 
            // tbError
            // 
            this.tbError.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tbError.ContextMenuStrip = this.contextMenuStrip1;
            this.tbError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbError.FormattingEnabled = true;
            this.tbError.Location = new System.Drawing.Point(0, 0);
            this.tbError.Name = "tbError";
            this.tbError.Size = new System.Drawing.Size(401, 81);
            this.tbError.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSaveFile});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(174, 26);
            // 
            // tsSaveFile
            // 
            this.tsSaveFile.Name = "tsSaveFile";
            this.tsSaveFile.Size = new System.Drawing.Size(173, 22);
            this.tsSaveFile.Text = "Сохранить в файл";
            this.tsSaveFile.Click += new System.EventHandler(this.tsSaveFile_Click);
            // 
            // saveFileTxt
            // 
            this.saveFileTxt.DefaultExt = "*.txt";
            this.saveFileTxt.FileName = "Список пересечений.txt";
            this.saveFileTxt.Filter = "TXT|*.txt";
            this.saveFileTxt.Title = "Сохранить файл";
            // 
            // _ctrlMapCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelParent);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "_ctrlMapCheck";
            this.Size = new System.Drawing.Size(401, 343);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panMap)).EndInit();
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion


    }
}
