/*
 * Displays layers of polygons, lines and points in a picture box. Each object's base coordinates
 * are fitted from a world extent (xmin..ymax) into pixel coordinates, which the layers then draw
 * themselves, and clicks are converted back the other way. Callers create the "$Data$" layer with
 * InitMapBegin, fill it through AddPoint, AddSegment and AddLabel, then call InitMapEnd to
 * register it and fit the view; extra layers can be read from MapInfo TAB files and go underneath.
 * The extent comes from the Zoom methods via _zoompoint and CalcMinMax, is narrowed or widened by
 * the zoom tools, wheel and scale box, and is shifted by right-drag pixel offsets. Changes only
 * invalidate panMap; the Paint handler reruns RenderPoints, which also recomputes the displayed
 * 1:N scale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MapInfo;
using System.IO;
using MapInfo;

namespace garveRo
{
    public partial class _ctrlMapSmallNoMenu : UserControl
    {
        #region Fields

        /// <summary>
        /// Base coordinates gathered by the Zoom methods; CalcMinMax turns them into the extent, so
        /// they decide what a fit shows.
        /// </summary>
        private PointD[] _zoompoint;
        /// <summary>
        /// World extent mapped onto the panel. While xmax still equals double.MinValue,
        /// RenderPoints and UnRenderPoints call Calc before using it.
        /// </summary>
        private double xmin, xmax, ymin, ymax;
        /// <summary>
        /// Extra zoom factor applied in RenderPoints. Every assignment in this control sets it to
        /// 1.
        /// </summary>
        private double _scale = 1;

        /// <summary>
        /// True while the right button is held; MouseMove then pans.
        /// </summary>
        private bool _move = false;
        /// <summary>
        /// When true, left-drag moves the rcurdx/rcurdy offsets. Only MouseDown and MouseUp write
        /// it, and both set it to false.
        /// </summary>
        private bool _moverastr = false;
        private MyLabel _selectPoint = null;
        private grPoint _selectPointP = null;
        /// <summary>
        /// Screen cursor position at the last button press; drag deltas are measured from it.
        /// </summary>
        private int posX = 0, posY = 0;
        /// <summary>
        /// curdx/curdy are the pan offsets in pixels added to every rendered point; tcurdx/tcurdy
        /// hold their values at the press that started the drag.
        /// </summary>
        private int curdx = 0, curdy = 0, tcurdx = 0, tcurdy = 0;
        /// <summary>
        /// Same press-snapshot pattern as curdx/tcurdx, for the offsets moved by a left-drag while
        /// _moverastr is set.
        /// </summary>
        private int rcurdx = 0, rcurdy = 0, rtcurdx = 0, rtcurdy = 0;
        /// <summary>
        /// RenderPoints sets this to false on a zero-size extent, after which Paint stops
        /// recomputing screen coordinates until it is set back to true.
        /// </summary>
        public bool prPaint = true;
        /// <summary>
        /// Size of the grey frame Paint draws centred on panMap when visibleR is true; the
        /// constructor sets 666 by 629.
        /// </summary>
        private int WidthR, HeightR;
        /// <summary>
        /// Denominator of the displayed 1:N ratio, rewritten on each RenderPoints pass and read by
        /// panMap_Resize to keep the ratio across a resize.
        /// </summary>
        private double _mapscale = 1000;
        private bool _smoot = true;
        /// <summary>
        /// When true, lines of the layer named "Проложения" and points of the layer named "ОMС" are
        /// held at least 20 px inside the panel.
        /// </summary>
        private bool _omsscale = false;
        /// <summary>
        /// The editable layer built by InitMapBegin. AddPoint, AddSegment, AddLabel and the select
        /// methods dereference it, so InitMapBegin must run first.
        /// </summary>
        public grLayer objDataSmall;
        /// <summary>
        /// Drawing order: Paint draws from index 0 upward, so later layers paint over earlier ones;
        /// OpenTab inserts at 0 to put TAB layers underneath.
        /// </summary>
        public List<grLayer> arrLayer = new List<grLayer>();
        public DocMapRegion objMapDataSmall = new DocMapRegion();
        private bool visibleR = false;
        public bool _preview = false;
        public bool prZoomIn = false;
        public bool prZoomOut = false;
        public Color SelectPointColor = Color.Blue;
        public Color SelectSegmentColor = Color.Blue;
        private int addlabelid = -2147483647;
        #endregion
        #region Properties
        /// <summary>
        /// The last computed ratio as a whole number; 1000 until the first render with a
        /// non-degenerate extent.
        /// </summary>
        public string MapScale
        {
            get
            {
                return Convert.ToInt32(_mapscale).ToString();
            }
        }
        #endregion
        public _ctrlMapSmallNoMenu()
        {
            InitializeComponent();
            this.WidthR = 666;
            this.HeightR = 629;
            this.visibleR = false;
            // panMap's parent is panelParent, whose parent is this control, so wheel events are
            // taken from the user control itself.
            this.panMap.Parent.Parent.MouseWheel += new MouseEventHandler(this.panMap_MouseWheel);
            _preview = false;
        }
        /// <summary>
        /// Clears all layers, including any registered "$Data$", and stores the given id.
        /// </summary>
        public void InitFirst(int newlabelid)
        {
            arrLayer.Clear();
            addlabelid = newlabelid;
        }
        /// <summary>
        /// Starts a fresh "$Data$" layer that is not yet in arrLayer, so nothing added to it shows
        /// until InitMapEnd registers it.
        /// </summary>
        public void InitMapBegin()
        {
            objDataSmall = new grLayer(true, true, "$Data$");
        }
        /// <summary>
        /// Makes the layer visible, drops any pan and extra zoom, swaps it into arrLayer, fits the
        /// view to it and leaves the select tool active.
        /// </summary>
        public void InitMapEnd()
        {
            objDataSmall.LayerVisible = true;
            objDataSmall.Preview = true;
            _scale = 1;
            curdx = 0; curdy = 0;
            ReFillLayer(objDataSmall);
            // Fits to the layer just registered; if it holds no objects, _zoompoint ends up empty
            // and CalcMinMax falls back to ZoomAll.
            ZoomLayer("$Data$");
            this.tsZoomOut.Checked = false;
            this.tsZoomIn.Checked = false;
        }
        public void ReInitMap()
        {            
            ReFillLayer(objDataSmall);
        }
        /// <summary>
        /// Only entries named "$Data$" are removed, whatever name aLayer has, and aLayer is then
        /// appended, so it draws over every other layer.
        /// </summary>
        public void ReFillLayer(grLayer aLayer)
        {
            // удаляем слои с одинаковым именем
            for (int l = 0; l < arrLayer.Count; l++)
            {
                if (arrLayer[l].Name == "$Data$")
                    arrLayer.RemoveAt(l);
            }
            // добавляем новый слой с тем именем
            arrLayer.Add(aLayer);
        }

        #region EventForm
        /// <summary>
        /// Keeps the shown ratio across a size change: the ratio displayed before the resize is
        /// reapplied through SetUserScale, which rebuilds the extent for the new client size.
        /// </summary>
        private void panMap_Resize(object sender, EventArgs e)
        {
            int x = (int)_mapscale;
            this.RefreshMap();
            this.SetUserScale(x);
            this.RefreshMap();
        }
        /// <summary>
        /// Screen positions are recomputed from base coordinates on every paint, and each layer
        /// then draws from those stored positions.
        /// </summary>
        private void panMap_Paint(object sender, PaintEventArgs e)
        {
            Cursor cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // With no layers nothing is drawn and the panel keeps its white background.
            if (arrLayer.Count < 1) return;
            Boolean pr = false;
            foreach (grLayer p in arrLayer.ToArray())
            {
                pr = pr || p.LayerVisible;
            }

            // RenderPoints runs only when some layer is visible; otherwise layers draw with the
            // positions left by the previous pass.
            if (pr & prPaint)
            {
                RenderPoints(arrLayer.ToArray());
            }

            if (visibleR)
            {
                // Integer halves centre the frame; for example a 624 px wide panel puts the 666 px
                // frame's left edge at 312 - 333 = -21.
                e.Graphics.DrawRectangle(Pens.DarkGray, panMap.Width / 2 - WidthR / 2, panMap.Height / 2 - HeightR / 2, WidthR, HeightR);
            }

            // Called for every layer; each layer's own visibility handling is not in this class.
            foreach (grLayer p in arrLayer.ToArray())
            {
                p.Draw(e.Graphics, _smoot);
            }
            Cursor.Current = cur;
        }
        private void RefreshMap()
        {
            panMap.Invalidate();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Called by Calc with the fields themselves, so the extent fields are reset to the
        /// opposite extremes before the scan.
        /// </summary>
        private void CalcMinMax(out double xmin, out double xmax, out double ymin, out double ymax)
        {
            ymin = xmin = double.MaxValue;
            ymax = xmax = double.MinValue;

            // ZoomAll fills _zoompoint only when arrLayer has layers, and it ends in Calc, so the
            // extent is computed inside that call and again after it returns.
            if (_zoompoint == null)
            {
                ZoomAll();
            }
            else
            {
                if (_zoompoint.Length == 0)
                    ZoomAll();
            }

            foreach (PointD p in _zoompoint)
            {
                // Points holding double.MinValue or double.MaxValue coordinates are left out of
                // the box.
                if (p.X > double.MinValue && p.X < double.MaxValue && p.Y > double.MinValue && p.Y < double.MaxValue)
                {
                    xmin = Math.Min(p.X, xmin);
                    ymin = Math.Min(p.Y, ymin);
                    xmax = Math.Max(p.X, xmax);
                    ymax = Math.Max(p.Y, ymax);
                }
            }

            // A zero-width or zero-height box is widened by one unit each way; a single point at
            // (5, 7) gives x 4..6 and y 6..8, so the renderer never divides by zero from a fit.
            if (xmax == xmin)
            {
                xmax = xmax + 1.0;
                xmin = xmin - 1.0;
            }
            if (ymax == ymin)
            {
                ymax = ymax + 1.0;
                ymin = ymin - 1.0;
            }
        }
        public void Calc()
        {
            CalcMinMax(out xmin, out xmax, out ymin, out ymax);
        }
        /// <summary>
        /// Click zoom: a half-size of 0.8 or 1.2 times the old one is kept, and the extent is
        /// recentred on the world point under the click. For example, a width of 100 becomes 80
        /// when zooming in and 120 when zooming out.
        /// </summary>
        private void CalcScale(int _px, int _py, bool _zoomIn)
        {
            double xmina = xmin + curdx;
            double xmaxa = xmax + curdx;
            double ymina = ymin + curdy;
            double ymaxa = ymax + curdy;

            double dx = (xmaxa - xmina) / 2 * (_zoomIn ? .8 : 1.2);
            double dy = (ymaxa - ymina) / 2 * (_zoomIn ? .8 : 1.2);

            // Converted before the extent and pan change, because UnRenderPoints reads the old
            // xmin..ymax and curdx/curdy.
            PointD point = UnRenderPoints(_px, _py);

            xmin = point.X - dx;
            xmax = point.X + dx;
            ymin = point.Y - dy;
            ymax = point.Y + dy;
            // The pan is dropped because the recentred extent already contains the clicked point
            // at the centre.
            curdx = curdy = 0;
        }
        /// <summary>
        /// Inverse of RenderPoints' mapping with the extra _scale factor left out. On the 400 by
        /// 300 fit worked under RenderPoints, pixel (220, 170) gives back (100, 50).
        /// </summary>
        private PointD UnRenderPoints(int _px, int _py)
        {
            double w = panMap.ClientSize.Width - 40;
            double h = panMap.ClientSize.Height - 40;

            double dx = xmax - xmin;
            double dy = ymax - ymin;

            // The extent has not been computed yet, so it is filled in before use.
            if (xmax == double.MinValue)
            {
                Calc();
                dx = xmax - xmin;
                dy = ymax - ymin;
            }

            // A zero size cannot be fitted. The user is told, and the parent form's DialogResult
            // is set to Cancel, which closes a form shown with ShowDialog; the mapping then
            // continues with a size of 1.
            if (dy == 0)
            {
                dx = dy = 1;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ParentForm.DialogResult = DialogResult.Cancel;
            }
            if (dx == 0)
            {
                dx = dy = 1;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ParentForm.DialogResult = DialogResult.Cancel;
            }
            double W, H, _tx, _ty, _scalex, _angle;
            double bbounds = 20, rect = 20;
            // The side that fills first limits the fit: a relatively wider extent is sized to the
            // full width and centred vertically by _ty, otherwise to the full height and centred
            // horizontally by _tx.
            if (dx / dy > w / h)
            {
                W = w;
                H = Convert.ToInt32(dy * w / dx);
                _scalex = w / dx;
                _angle = -_scalex * xmin;
                _tx = 0;
                _ty = Convert.ToInt32((h - (ymax * _scalex - ymin * _scalex)) / 2);

                rect = 20 - ymin * _scalex - _angle + _ty;
            }
            else
            {
                H = h;
                W = Convert.ToInt32(dx * h / dy);
                _scalex = h / dy;
                _angle = -_scalex * ymin;
                _ty = 0;
                _tx = Convert.ToInt32((w - (xmax * _scalex - xmin * _scalex)) / 2);

                bbounds = 20 - xmin * _scalex - _angle + _tx;
            }

            Double scaleX = 1, scaleY = 1;
            // Undoes x = X*_scalex + _angle + bbounds + curdx and y = Height - (Y*_scalex + _angle
            // + rect) + curdy.
            Double X = ((_px - curdx) / scaleX - bbounds - _angle) / _scalex;
            Double Y = ((panMap.ClientSize.Height - _py + curdy) / scaleY - rect - _angle) / _scalex;

            return new PointD(X, Y);
        }
        /// <summary>
        /// Writes pixel positions into the objects of every visible layer. Example: client 440 by
        /// 340 gives w 400 and h 300; an extent of x 0..200, y 0..100 has ratio 2 &gt; 1.33, so
        /// _scalex = 2, _angle = 0, _ty = 50, rect = 70, and world (100, 50) lands on pixel (220,
        /// 170), the panel centre.
        /// </summary>
        private void RenderPoints(grLayer[] _arrLayer)
        {
            double w = panMap.ClientSize.Width - 40;
            double h = panMap.ClientSize.Height - 40;
            double dx = xmax - xmin;
            double dy = ymax - ymin;

            // Same lazy computation of the extent as in UnRenderPoints.
            if (xmax == double.MinValue)
            {
                Calc();
                dx = xmax - xmin;
                dy = ymax - ymin;
            }
            double W, H, _tx, _ty, _scalex, _angle, _x, _y, bbounds, rect, Xm, Ym, ScaleX, ScaleXa;
            // Unlike UnRenderPoints, a zero size also sets prPaint to false, so later paints skip
            // this method. A scale of 0 typed into the scale box produces this case.
            if (dy == 0)
            {
                dx = dy = 1;
                prPaint = false;
                this.ParentForm.DialogResult = DialogResult.Cancel;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (dx == 0)
                {
                    dx = dy = 1;
                    prPaint = false;
                    this.ParentForm.DialogResult = DialogResult.Cancel;
                    MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {

                    bbounds = 20; rect = 20;
                    // The margins bbounds and rect fold in the centring offset, so a single affine
                    // step per axis maps world to pixels.
                    if (dx / dy > w / h)
                    {
                        W = w;
                        H = Convert.ToInt32(dy * w / dx);
                        _scalex = w / dx;
                        _angle = -_scalex * xmin;
                        _tx = 0;
                        _ty = Convert.ToInt32((h - (ymax * _scalex - ymin * _scalex)) / 2);

                        rect = 20 - ymin * _scalex - _angle + _ty;
                    }
                    else
                    {
                        H = h;
                        W = Convert.ToInt32(dx * h / dy);
                        _scalex = h / dy;
                        _angle = -_scalex * ymin;
                        _ty = 0;
                        _tx = Convert.ToInt32((w - (xmax * _scalex - xmin * _scalex)) / 2);

                        bbounds = 20 - xmin * _scalex - _angle + _tx;
                    }

                    Double scaleX = 1, scaleY = 1;
                    Xm = 0; Ym = 100;
                    // Pixel x of world x 0 and world x 100; their difference is the pixel length
                    // of 100 world units at the current zoom.
                    ScaleX = scaleX * (_scale * (Xm * _scalex + _angle)) + bbounds + curdx;
                    ScaleXa = scaleX * (_scale * (Ym * _scalex + _angle)) + bbounds + curdx;

                    double DdX = Ym - Xm;
                    double DdY = ScaleXa - ScaleX;

                    // With 2 px per unit, 100 units span 200 px, so the ratio is round(100 / (200
                    // / 37) * 100) = 1850, shown as "1:1850".
                    this._mapscale = Math.Round(DdX / (DdY / 37) * 100, 0);
                    tscbScale.Text = "1:" + Convert.ToString((int)_mapscale);


                    foreach (grLayer p in _arrLayer)
                    {
                        if (p.LayerVisible)
                        {
                            foreach (grPolygon pl in p._lstPolygon.ToArray())
                            {
                                int pc = pl.bPoint.Length;
                                if (pc > 0)
                                {
                                    for (int i = 0; i < pc; i++)
                                    {
                                        // The y axis is flipped against the client height, because
                                        // world y grows upward while pixel y grows downward.
                                        _x = scaleX * (_scale * (pl.bPoint[i].X * _scalex + _angle)) + bbounds + curdx;
                                        _y = panMap.ClientSize.Height - (scaleY *
                                        (_scale * (pl.bPoint[i].Y * _scalex + _angle)) + rect) + curdy;

                                        // Polygon vertices and label points are clamped to ±20000
                                        // px before the int casts, keeping far-off geometry within
                                        // a bounded range.
                                        if (_x < -20000) _x = -20000;
                                        if (_x > 20000) _x = 20000;
                                        if (_y < -20000) _y = -20000;
                                        if (_y > 20000) _y = 20000;

                                        pl.Point[i].X = (int)_x;
                                        pl.Point[i].Y = (int)_y;
                                    }
                                    _x = scaleX * (_scale * (pl.LabelPoint.bX * _scalex + _angle)) + bbounds + curdx;
                                    _y = panMap.ClientSize.Height - (scaleY *
                                    (_scale * (pl.LabelPoint.bY * _scalex + _angle)) + rect) + curdy;

                                    if (_x < -20000) _x = -20000;
                                    if (_x > 20000) _x = 20000;
                                    if (_y < -20000) _y = -20000;
                                    if (_y > 20000) _y = 20000;

                                    pl.LabelPoint.X = _x;
                                    pl.LabelPoint.Y = _y;
                                }
                            }
                            // Line ends are not clamped to ±20000; only their label points are.
                            foreach (grLine l in p._lstLine.ToArray())
                            {
                                _x = l.bX1 * _scalex + _angle;
                                _y = l.bY1 * _scalex + _angle;

                                l.X1 = (int)(scaleX * (_scale * _x) + bbounds + curdx);
                                l.Y1 = (int)(panMap.ClientSize.Height - (scaleY * (_scale * _y) + rect) + curdy);

                                _x = l.bX2 * _scalex + _angle;
                                _y = l.bY2 * _scalex + _angle;

                                l.X2 = (int)(scaleX * (_scale * _x) + bbounds + curdx);
                                l.Y2 = (int)(panMap.ClientSize.Height - (scaleY * (_scale * _y) + rect) + curdy);

                                // When _omsscale is set, segments of this layer are kept 20 px
                                // inside the panel even if the extent puts them outside.
                                if (this._omsscale)
                                {
                                    if (p.Name == "Проложения")
                                    {
                                        if (l.X1 < 20) l.X1 = 20;
                                        if (l.Y1 < 20) l.Y1 = 20;

                                        if (l.X1 > panMap.ClientSize.Width - 20) l.X1 = panMap.ClientSize.Width - 20;
                                        if (l.Y1 > panMap.ClientSize.Height - 20) l.Y1 = panMap.ClientSize.Height - 20;

                                        if (l.X2 < 20) l.X2 = 20;
                                        if (l.Y2 < 20) l.Y2 = 20;

                                        if (l.X2 > panMap.ClientSize.Width - 20) l.X2 = panMap.ClientSize.Width - 20;
                                        if (l.Y2 > panMap.ClientSize.Height - 20) l.Y2 = panMap.ClientSize.Height - 20;
                                    }
                                }


                                _x = scaleX * (_scale * (l.LabelPoint.bX * _scalex + _angle)) + bbounds + curdx;
                                _y = panMap.ClientSize.Height - (scaleY *
                                (_scale * (l.LabelPoint.bY * _scalex + _angle)) + rect) + curdy;

                                if (_x < -20000) _x = -20000;
                                if (_x > 20000) _x = 20000;
                                if (_y < -20000) _y = -20000;
                                if (_y > 20000) _y = 20000;

                                l.LabelPoint.X = _x;
                                l.LabelPoint.Y = _y;
                            }
                            // Points are not clamped unless _omsscale applies to their layer
                            // below.
                            foreach (grPoint l in p._lstPoint.ToArray())
                            {
                                _x = l.bX * _scalex + _angle;
                                _y = l.bY * _scalex + _angle;

                                l.X = (int)(scaleX * (_scale * _x) + bbounds + curdx);
                                l.Y = (int)(panMap.ClientSize.Height - (scaleY * (_scale * _y) + rect) + curdy);

                                if (this._omsscale)
                                {
                                    if (p.Name == "ОMС")
                                    {
                                        if (l.X < 20) l.X = 20;
                                        if (l.Y < 20) l.Y = 20;

                                        if (l.X > panMap.ClientSize.Width - 20) l.X = panMap.ClientSize.Width - 20;
                                        if (l.Y > panMap.ClientSize.Height - 20) l.Y = panMap.ClientSize.Height - 20;
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }
        #endregion

        #region EventToolStrip
        /// <summary>
        /// Checking one zoom button clears the other. Their CheckedChanged handler swaps the
        /// cursor, and MouseDown treats a left click as a zoom while either is checked.
        /// </summary>
        private void tsZoomIn_Click(object sender, EventArgs e)
        {
            this.tsZoomOut.Checked = false;
            this.tsZoomIn.Checked = true;
        }
        private void tsZoomOut_Click(object sender, EventArgs e)
        {
            this.tsZoomOut.Checked = true;
            this.tsZoomIn.Checked = false;
        }
        /// <summary>
        /// Fits the view to the "$Data$" layer again and leaves the select tool active.
        /// </summary>
        private void tsZoom_Click(object sender, EventArgs e)
        {
            _scale = 1;

            curdx = 0; curdy = 0;

            this.ZoomLayer("$Data$");
            this.RefreshMap();

            this.tsZoomOut.Checked = false;
            this.tsZoomIn.Checked = false;
        }
        /// <summary>
        /// A new cursor is built from the resource bytes on each change; Arrow is set first so
        /// unchecking both tools returns to it.
        /// </summary>
        private void tsMove_CheckedChanged(object sender, EventArgs e)
        {
            panMap.Cursor = Cursors.Arrow;
            if (tsZoomIn.Checked) { System.IO.MemoryStream cur = new System.IO.MemoryStream(Properties.Resources.curZoomIn); panMap.Cursor = new Cursor(cur); }
            if (tsZoomOut.Checked) { System.IO.MemoryStream cur = new System.IO.MemoryStream(Properties.Resources.curZoomOut); panMap.Cursor = new Cursor(cur); }
        }
        private void tsSelect_Click(object sender, EventArgs e)
        {
            this.tsZoomIn.Checked = false;
            this.tsZoomOut.Checked = false;
        }
        #endregion

        #region Zoom

        /// <summary>
        /// Collects base coordinates of every visible layer, including raster corners, and
        /// recomputes the extent. With no layers it does nothing.
        /// </summary>
        public void ZoomAll()
        {
            List<PointD> lstPoint = new List<PointD>();
            if (arrLayer.Count > 0)
            {
                foreach (grLayer p in arrLayer.ToArray())
                {
                    if (p.LayerVisible)
                    {
                        // Растр
                        foreach (grRastr pl in p._lstRastr.ToArray())
                        {
                            lstPoint.Add(new PointD(pl.bX1, pl.bY1));
                            lstPoint.Add(new PointD(pl.bX2, pl.bY2));
                        }
                        // Поли
                        foreach (grPolygon pl in p._lstPolygon.ToArray())
                        {
                            foreach (PointD ps in pl.bPoint)
                            {
                                lstPoint.Add(ps);
                            }
                        }
                        // Линии
                        foreach (grLine l in p._lstLine.ToArray())
                        {
                            lstPoint.Add(new PointD(l.bX1, l.bY1));
                            lstPoint.Add(new PointD(l.bX2, l.bY2));
                        }
                        // Точки
                        foreach (grPoint l in p._lstPoint.ToArray())
                        {
                            lstPoint.Add(new PointD(l.bX, l.bY));
                        }
                    }
                }
                // If visible layers hold no objects, the fallback points (-1, -1) and (1, 1) give
                // a 2 by 2 extent around the origin.
                if (lstPoint.Count > 0)
                    _zoompoint = lstPoint.ToArray();
                else { lstPoint.Add(new PointD(-1, -1)); lstPoint.Add(new PointD(1, 1)); _zoompoint = lstPoint.ToArray(); }
                Calc();
            }
        }
        /// <summary>
        /// Fits to every layer with this name, whether visible or not. Rasters are not included.
        /// </summary>
        public void ZoomLayer(string _name)
        {
            List<PointD> lstPoint = new List<PointD>();
            foreach (grLayer p in arrLayer.ToArray())
            {
                if (p.Name == _name)
                {
                    // Поли
                    foreach (grPolygon pl in p._lstPolygon.ToArray())
                    {
                        foreach (PointD ps in pl.bPoint)
                        {
                            lstPoint.Add(ps);
                        }
                    }
                    // Линии
                    foreach (grLine l in p._lstLine.ToArray())
                    {
                        lstPoint.Add(new PointD(l.bX1, l.bY1));
                        lstPoint.Add(new PointD(l.bX2, l.bY2));
                    }
                    // Точки
                    foreach (grPoint l in p._lstPoint.ToArray())
                    {
                        lstPoint.Add(new PointD(l.bX, l.bY));
                    }
                }
            }
            // An empty result is stored as an empty array, which makes CalcMinMax fall back to
            // ZoomAll.
            _zoompoint = lstPoint.ToArray();
            Calc();
        }
        /// <summary>
        /// Fits to all visible layers, without rasters.
        /// </summary>
        public void ZoomDinamicLayer()
        {
            List<PointD> lstPoint = new List<PointD>();
            if (arrLayer.Count > 0)
            {
                foreach (grLayer p in arrLayer.ToArray())
                {
                    if (p.LayerVisible)
                    {
                        // Поли
                        foreach (grPolygon pl in p._lstPolygon.ToArray())
                        {
                            foreach (PointD ps in pl.bPoint)
                            {
                                lstPoint.Add(ps);
                            }
                        }
                        // Линии
                        foreach (grLine l in p._lstLine.ToArray())
                        {
                            lstPoint.Add(new PointD(l.bX1, l.bY1));
                            lstPoint.Add(new PointD(l.bX2, l.bY2));
                        }
                        // Точки
                        foreach (grPoint l in p._lstPoint.ToArray())
                        {
                            lstPoint.Add(new PointD(l.bX, l.bY));
                        }
                    }
                }
                // If nothing was found, the previous _zoompoint is kept, so Calc refits to the
                // last set of points.
                if (lstPoint.Count > 0)
                    _zoompoint = lstPoint.ToArray();
                Calc();
            }
        }
        /// <summary>
        /// Same body as ZoomDinamicLayer.
        /// </summary>
        public void ZoomDinamicLayerP()
        {
            List<PointD> lstPoint = new List<PointD>();
            if (arrLayer.Count > 0)
            {
                foreach (grLayer p in arrLayer.ToArray())
                {
                    if (p.LayerVisible)
                    {
                        // Поли
                        foreach (grPolygon pl in p._lstPolygon.ToArray())
                        {
                            foreach (PointD ps in pl.bPoint)
                            {
                                lstPoint.Add(ps);
                            }
                        }
                        // Линии
                        foreach (grLine l in p._lstLine.ToArray())
                        {
                            lstPoint.Add(new PointD(l.bX1, l.bY1));
                            lstPoint.Add(new PointD(l.bX2, l.bY2));
                        }
                        // Точки
                        foreach (grPoint l in p._lstPoint.ToArray())
                        {
                            lstPoint.Add(new PointD(l.bX, l.bY));
                        }
                    }
                }
                if (lstPoint.Count > 0)
                    _zoompoint = lstPoint.ToArray();
                Calc();
            }
        }
        #endregion

        /// <summary>
        /// Positions come from Cursor.Position in screen coordinates and are compared with the
        /// press position, so each move sets the offset from the press rather than adding to it.
        /// </summary>
        private void panMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if ((_moverastr))
                {
                    // Press at screen x 500 with a stored offset of 30, then move to 540: the
                    // offset becomes 30 + 40 = 70.
                    rcurdx = rtcurdx + (Cursor.Position.X - posX);
                    rcurdy = rtcurdy + (Cursor.Position.Y - posY);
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
            if (e.Button == MouseButtons.Right)
            {
                if ((_move))
                {
                    // A positive curdy moves the map down on the screen, because it is added after
                    // the y flip in RenderPoints.
                    curdx = tcurdx + (Cursor.Position.X - posX);
                    curdy = tcurdy + (Cursor.Position.Y - posY);
                    RefreshMap();
                }
            }
        }
        /// <summary>
        /// Ends any left-button drag of a label or point, and ends right-button panning.
        /// </summary>
        private void panMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this._moverastr = false;
                if (_selectPoint != null)
                {
                    _selectPoint.MouseUp(sender, e);
                    RefreshMap();
                }
                if (_selectPointP != null)
                {
                    _selectPointP.MouseUp(sender, e);
                    // The dragged point's new pixel position is converted back into map
                    // coordinates with the current extent and pan, so the move persists through
                    // later re-renders.
                    _selectPointP.SetNewCoord(UnRenderPoints((int)_selectPointP.Px, (int)_selectPointP.Py));
                    RefreshMap();
                }
                // The selection lives only for one press-to-release cycle.
                _selectPoint = null;
                _selectPointP = null;
            }
            if (e.Button == MouseButtons.Right)
            {
                _move = false;
            }
        }
        /// <summary>
        /// WinForms raises MouseDoubleClick after the second MouseDown and before its MouseUp, so
        /// the selection made by that MouseDown is still set here.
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
        }
        /// <summary>
        /// Zooms about the extent centre and leaves the pan offsets as they are.
        /// </summary>
        private void panMap_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                _scale = 1.0;
                // Factor 1.2 narrows the extent to 80% (zoom in); 0.8 widens it to 120% (zoom
                // out). See SetScale.
                this.SetScale(1.2);
            }
            if (e.Delta < 0)
            {
                _scale = 1.0;
                this.SetScale(0.8);
            }
            RefreshMap();
        }
        /// <summary>
        /// A left press either picks a label or point to drag, or zooms at the click when a zoom
        /// tool is checked; a right press starts panning.
        /// </summary>
        private void panMap_MouseDown(object sender, MouseEventArgs e)
        {
            this.panMap.Focus();
            if (e.Button == MouseButtons.Left)
            {
                this._moverastr = false;
                posY = Cursor.Position.Y;
                posX = Cursor.Position.X;
                tcurdx = curdx;
                tcurdy = curdy;
                rtcurdx = rcurdx;
                rtcurdy = rcurdy;
                _selectPoint = null;
                _selectPointP = null;
                // Hit-testing runs only in select mode, so a zoom click never picks up a label or
                // point.
                if (!tsZoomIn.Checked && !tsZoomOut.Checked)
                {
                    foreach (grLayer p in arrLayer.ToArray())
                    {
                        // Every layer is tested and later layers overwrite earlier matches, so the
                        // last layer in drawing order (the topmost) wins. Within a layer a label
                        // takes precedence over a point.
                        if (p.SelectText(e.X, e.Y) != null)
                        {
                            _selectPoint = p.SelectText(e.X, e.Y);
                        }
                        else
                        {
                            if (p.SelectPoint(e.X, e.Y) != null)
                            {
                                _selectPointP = p.SelectPoint(e.X, e.Y);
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
                // The zoom runs after the press snapshot, so the stored pan values are the
                // pre-zoom ones.
                if (this.tsZoomIn.Checked)
                {
                    this.CalcScale(e.X, e.Y, true);
                    this.RefreshMap();
                }
                if (this.tsZoomOut.Checked)
                {
                    this.CalcScale(e.X, e.Y, false);
                    this.RefreshMap();
                }
            }
            // Records the press position and offsets that MouseMove measures the pan from.
            if (e.Button == MouseButtons.Right)
            {
                _move = true;
                posY = Cursor.Position.Y;
                posX = Cursor.Position.X;
                tcurdx = curdx;
                tcurdy = curdy;
                rtcurdx = rcurdx;
                rtcurdy = rcurdy;
            }
        }

        #region Function
        /// <summary>
        /// Keeps the centre and changes each side by (factor - 1) times its size: a width of 100
        /// with factor 1.2 loses 10 at each end and becomes 80. A factor of 2 would leave a zero
        /// extent.
        /// </summary>
        private void SetScale(double _scale)
        {
            double _scalex = xmax - xmin;
            double _scaley = ymax - ymin;

            double _scalexa = _scalex * _scale;
            double _scaleya = _scaley * _scale;

            // The parameter shadows the _scale field, which stays unchanged here.
            xmax -= (_scalexa - _scalex) / 2;
            ymax -= (_scaleya - _scaley) / 2;

            xmin += (_scalexa - _scalex) / 2;
            ymin += (_scaleya - _scaley) / 2;
        }
        /// <summary>
        /// Updates every existing point with the same base coordinates or the same id, otherwise
        /// appends a new point. A new point always starts as ptSolid; typepoint applies only on
        /// update.
        /// </summary>
        public void AddPoint(int id, double x, double y, string name, System.Drawing.Color color, System.Drawing.Color colorselect, int dx, int dy, double bx, double by, int typepoint, bool pointer)
        {
            bool fnd = false;
            for (int i = 0; i < objDataSmall._lstPoint.Count; i++)
            {
                // The test compares stored bX/bY with x and y, and the loop does not stop at the
                // first match, so several points can be updated by one call.
                if (((objDataSmall._lstPoint[i].bX == x) && (objDataSmall._lstPoint[i].bY == y))
                    || ((objDataSmall._lstPoint[i].ID == id)))
                {
                    fnd = true;
                    objDataSmall._lstPoint[i].Color = color;
                    objDataSmall._lstPoint[i].ColorSelect = colorselect;
                    objDataSmall._lstPoint[i].ColorUnSelect = color;
                    objDataSmall._lstPoint[i].Label.TextColor = color;
                    objDataSmall._lstPoint[i].Label.Text = name;
                    // int.MinValue offsets mean "none" and are stored as 0.
                    objDataSmall._lstPoint[i].Label.lX = dx == int.MinValue ? 0 : dx;
                    objDataSmall._lstPoint[i].Label.lY = dy == int.MinValue ? 0 : dy;
                    // double.MinValue for bx or by leaves that base coordinate unchanged.
                    if (!(bx == double.MinValue)) objDataSmall._lstPoint[i].bX = bx;
                    if (!(by == double.MinValue)) objDataSmall._lstPoint[i].bY = by;
                    objDataSmall._lstPoint[i].PointType = (grPointType)typepoint;
                    objDataSmall._lstPoint[i].Label.Pointer = pointer;
                    objDataSmall._lstPoint[i].ID = id;
                }
            }
            // The new point is tied to panMap, like every object this control creates.
            if (!fnd) objDataSmall._lstPoint.Add(new grPoint(id, x, y,
            name, grPointType.ptSolid, false, false, color, colorselect, this.panMap, dx, dy, bx, by, pointer));
        }
        /// <summary>
        /// A segment matches an existing one with the same ends in either direction; a match
        /// changes only its colours and keeps its name.
        /// </summary>
        public void AddSegment(double x1, double y1, double x2, double y2, string name, System.Drawing.Color color, System.Drawing.Color colorselect)
        {
            bool fnd = false;            
            for (int i = 0; i < objDataSmall._lstLine.Count; i++)
            {
                // Exact double comparison, so ends must be passed as the same values that were
                // stored.
                if (((objDataSmall._lstLine[i].bX1 == x1) && (objDataSmall._lstLine[i].bY1 == y1)
                && (objDataSmall._lstLine[i].bX2 == x2) && (objDataSmall._lstLine[i].bY2 == y2))
                || ((objDataSmall._lstLine[i].bX1 == x2) && (objDataSmall._lstLine[i].bY1 == y2)
                && (objDataSmall._lstLine[i].bX2 == x1) && (objDataSmall._lstLine[i].bY2 == y1)))
                {
                    fnd = true;
                    objDataSmall._lstLine[i].Color = color;
                    objDataSmall._lstLine[i].ColorSelect = colorselect;
                    objDataSmall._lstLine[i].ColorUnSelect = color;
                }                
            }
            if (!fnd) objDataSmall._lstLine.Add(new grLine(x1, y1, x2, y2, name,
            grLineType.ltSolid, color, colorselect, this.panMap, false, null));
        }
        /// <summary>
        /// Like AddPoint, except that a coordinate match also needs the same label text, and a
        /// match is replaced by a new point with the given type rather than edited in place.
        /// </summary>
        public void AddLabel(long id, double x, double y, string name,
            System.Drawing.Color color, int dx, int dy, double bx, double by, int typepoint, bool pointer)
        {
            bool fnd = false;
            for (int i = 0; i < objDataSmall._lstPoint.Count; i++)
            {
                if (((objDataSmall._lstPoint[i].bX == x) && (objDataSmall._lstPoint[i].bY == y)
                && (objDataSmall._lstPoint[i].Label.Text == name))
                || ((objDataSmall._lstPoint[i].ID == id)))
                {
                    fnd = true;
                    // Replacing the object drops any state set earlier, such as a selected colour.
                    objDataSmall._lstPoint[i] = new grPoint(id, x, y,
                    name, (grPointType)typepoint, false, false, color, color, this.panMap, dx, dy, bx, by, pointer);                    
                }
            }
            if (!fnd) objDataSmall._lstPoint.Add(new grPoint(id, x, y,
            name, (grPointType)typepoint, false, false, color, color, this.panMap, dx, dy, bx, by, pointer));
        }
        /// <summary>
        /// Highlights every segment with these ends in either direction, with its select colour and
        /// a 2 px width, until UnSelectSegment runs.
        /// </summary>
        public void SelectSegment(double x1, double y1, double x2, double y2)
        {
            for (int i = 0; i < objDataSmall._lstLine.Count; i++)
            {
                if (((objDataSmall._lstLine[i].bX1 == x1) && (objDataSmall._lstLine[i].bY1 == y1)
                && (objDataSmall._lstLine[i].bX2 == x2) && (objDataSmall._lstLine[i].bY2 == y2))
                || ((objDataSmall._lstLine[i].bX1 == x2) && (objDataSmall._lstLine[i].bY1 == y2)
                && (objDataSmall._lstLine[i].bX2 == x1) && (objDataSmall._lstLine[i].bY2 == y1)))
                {
                    objDataSmall._lstLine[i].Color = objDataSmall._lstLine[i].ColorSelect;
                    objDataSmall._lstLine[i].Width = 2;
                }
            }
        }
        /// <summary>
        /// Needs exact base coordinates and label text; the point and its label take the select
        /// colour.
        /// </summary>
        public void SelectPoint(double x, double y, string name)
        {
            for (int i = 0; i < objDataSmall._lstPoint.Count; i++)
            {
                if ((objDataSmall._lstPoint[i].bX == x) && (objDataSmall._lstPoint[i].bY == y)
                && (objDataSmall._lstPoint[i].Label.Text == name))
                {
                    objDataSmall._lstPoint[i].Color = objDataSmall._lstPoint[i].ColorSelect;
                    objDataSmall._lstPoint[i].Label.TextColor = objDataSmall._lstPoint[i].ColorSelect;
                }
            }
        }
        /// <summary>
        /// Resets every point in the data layer, not only those selected through SelectPoint.
        /// </summary>
        public void UnSelectPoint()
        {
            for (int i = 0; i < objDataSmall._lstPoint.Count; i++)
            {
                objDataSmall._lstPoint[i].Color = objDataSmall._lstPoint[i].ColorUnSelect;
                objDataSmall._lstPoint[i].Label.TextColor = objDataSmall._lstPoint[i].ColorUnSelect;
            }
        }
        /// <summary>
        /// Resets colour and width for every segment in the data layer.
        /// </summary>
        public void UnSelectSegment()
        {
            for (int i = 0; i < objDataSmall._lstLine.Count; i++)
            {
                objDataSmall._lstLine[i].Color = objDataSmall._lstLine[i].ColorUnSelect;
                objDataSmall._lstLine[i].Width = 1;
            }
        }
        /// <summary>
        /// Makes the extent a square around its current centre whose side is the ratio times the
        /// limiting side over 37, divided by 100. RenderPoints reads back the same ratio: a 400 px
        /// limiting side and 1850 give a side of 200 units, 2 px per unit, and "1:1850".
        /// </summary>
        public void SetUserScale(int _scale)
        {
            double _dx;
            _dx = Math.Max(panMap.Width / 37, panMap.Height / 37);

            double DdX = (xmax - xmin) * 100;
            double DdY = (ymax - ymin) * 100;

            double Scale = 0;

            double w = panMap.ClientSize.Width - 40;
            double h = panMap.ClientSize.Height - 40;
            double _dx_ = xmax - xmin;
            double _dy_ = ymax - ymin;
            // The same aspect test as RenderPoints, applied to the square extent set below, decides
            // which panel side limits the fit, so the new extent is sized along that side.
            if (1.0 > w / h)
            {
                _dx = w / 37;
            }
            else
            {
                _dx = h / 37;
            }

            // _dx uses the same client size minus margins as RenderPoints, without truncation.
            // Example: a limiting side of 370 px gives 10, and a scale of 1000 gives an extent
            // 100 units wide and 100 tall around the current centre.
            Scale = _scale * _dx / 100;

            double X_ = (xmax + xmin) / 2;
            double Y_ = (ymax + ymin) / 2;

            xmin = X_ - Scale / 2;
            xmax = X_ + Scale / 2;
            ymin = Y_ - Scale / 2;
            ymax = Y_ + Scale / 2;
        }
        /// <summary>
        /// Convert.ToInt32 throws on text that is not a whole number, which none of the list items
        /// is; typed text is handled in the KeyDown handler.
        /// </summary>
        private void tscbScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            string xc = this.tscbScale.Text;
            xc = xc.Replace("1:", string.Empty);
            this.SetUserScale(Convert.ToInt32(xc));
            this.RefreshMap();
        }
        /// <summary>
        /// Typed text is applied only on Enter, and text that does not parse is ignored.
        /// </summary>
        private void tscbScale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string xc = this.tscbScale.Text;
                xc = xc.Replace("1:", string.Empty);
                int userScale;
                if (!int.TryParse(xc, out userScale)) return;
                this.SetUserScale(userScale);
                this.RefreshMap();
            }
        }
        /// <summary>
        /// Keeps the part after the last backslash: "C:\maps\roads" gives "roads".
        /// </summary>
        private string GetLayerName(string _filename)
        {
            string charC = "\\";
            string[] filen = _filename.Split(charC.ToCharArray());
            return filen[filen.Length - 1];
        }
        /// <summary>
        /// Builds a layer named after the file and, when _prOpen is true, fills it from the TAB
        /// file's features. On any exception a message is shown and whatever was read so far is
        /// returned.
        /// </summary>
        public grLayer GetLayerMapInfoTab(string _name, bool _prOpen, bool _other)
        {
            grLayer xx = new grLayer(false, true, GetLayerName(_name), _other, _name);
            try
            {
                if (_prOpen)
                {
                    // _name is the path without extension; ".tab" is appended back here.
                    MapInfo.Layer MifLayer = MapInfo.Layer.GetByName(_name + ".tab");
                    int NumFC = 0;
                    foreach (MapInfo.Feature Fc in MifLayer.Features)
                    {
                        NumFC++;
                        bool prlab = true;
                        foreach (MapInfo.Part part in Fc.Parts)
                        {
                            if (Fc.Type == FeatureType.TABFC_Region || Fc.Type == FeatureType.TABFC_Rectangle)
                            {
                                List<PointD> xp = new List<PointD>();

                                foreach (Vertex Vert in part.Vertices)
                                {
                                    // Coordinates are rounded to two decimals by formatting and
                                    // parsing in the current culture: 3.14159 becomes 3.14.
                                    double x = Convert.ToDouble(Vert.X.ToString("0.00"));
                                    double y = Convert.ToDouble(Vert.Y.ToString("0.00"));
                                    xp.Add(new PointD(x, y));
                                }
                                // Each part of a region becomes its own polygon; only the first
                                // object created for a feature gets its "KN" field as label.
                                xx._lstPolygon.Add(new grPolygon(xp.ToArray(), prlab ? Fc.GetValueField("KN") : string.Empty, grLineType.ltSolid, false, Color.Black, this.panMap, Fc.GetColorBG()));
                                prlab = false;
                            }
                            if (Fc.Type == FeatureType.TABFC_Point)
                            {
                                foreach (Vertex Vert in part.Vertices)
                                {
                                    double x = Convert.ToDouble(Vert.X.ToString("0.00"));
                                    double y = Convert.ToDouble(Vert.Y.ToString("0.00"));
                                    xx._lstPoint.Add(new grPoint(int.MinValue, x, y, prlab ? Fc.GetValueField("KN") : string.Empty, grPointType.ptSolid, false, false, Color.Black, Color.Black, this.panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
                                    prlab = false;
                                }
                            }
                            if (Fc.Type == FeatureType.TABFC_Text)
                            {
                                foreach (Vertex Vert in part.Vertices)
                                {
                                    double x = Convert.ToDouble(Vert.X.ToString("0.00"));
                                    double y = Convert.ToDouble(Vert.Y.ToString("0.00"));
                                    // Text features become points of type ptInVisible labelled
                                    // with the feature's text.
                                    xx._lstPoint.Add(new grPoint(int.MinValue, x, y, Fc.Text, grPointType.ptInVisible, false, false, Color.Black, Color.Black, this.panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
                                    prlab = false;
                                }
                            }
                            if (Fc.Type == FeatureType.TABFC_Polyline)
                            {
                                // A part with n vertices yields n - 1 segments; with fewer than
                                // two vertices it yields none.
                                for (int k = 0; k < part.Vertices.Count - 1; k++)
                                {
                                    double x = Convert.ToDouble(part.Vertices[k].X.ToString("0.00"));
                                    double y = Convert.ToDouble(part.Vertices[k].Y.ToString("0.00"));

                                    double x1 = Convert.ToDouble(part.Vertices[k + 1].X.ToString("0.00"));
                                    double y1 = Convert.ToDouble(part.Vertices[k + 1].Y.ToString("0.00"));

                                    xx._lstLine.Add(new grLine(x, y, x1, y1, prlab ? Fc.GetValueField("KN") : string.Empty, grLineType.ltSolid, Color.Black, this.panMap));
                                    prlab = false;
                                }
                            }
                        }
                    }
                    // The layer is closed only on success; an exception skips straight to the
                    // message.
                    MifLayer.Close();
                    MifLayer = null;
                    GC.Collect();
                }
            }
            catch
            {
                MessageBox.Show("Ошибка при открытии слоя!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return xx;
        }
        private void tsMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The menu item's Tag holds the layer it toggles.
            grLayer p = (grLayer)(((ToolStripMenuItem)sender).Tag);
            string name = p.Name;
            p.LayerVisible = ((ToolStripMenuItem)sender).Checked;
            RefreshMap();
        }
        private void tsMenuItem_LabelCheckedChanged(object sender, EventArgs e)
        {
            // Label items sit under a layer item, whose Tag holds the layer.
            grLayer p = (grLayer)(((ToolStripMenuItem)sender).OwnerItem.Tag);
            p.LabelVisible = ((ToolStripMenuItem)sender).Checked;
            RefreshMap();
        }
        /// <summary>
        /// Drops the last four characters, expecting a ".tab" extension, and puts the layer at
        /// index 0 so it draws beneath all others.
        /// </summary>
        public void OpenTab(string filename)
        {
            arrLayer.Insert(0, this.GetLayerMapInfoTab(filename.Substring(0, filename.Length - 4), true, true));
            this.RefreshMap();
        }
        private void tsOpenTab_Click(object sender, EventArgs e)
        {
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                arrLayer.Insert(0, this.GetLayerMapInfoTab(openFileDlg.FileName.Substring(0, openFileDlg.FileName.Length - 4), true, true));
                this.RefreshMap();
            }
        }
        #endregion
    }
}
