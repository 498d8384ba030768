/*
 * Holds one map layer's rasters, polygons, lines and points and draws them in that order. It also
 * finds the label, point or line under the mouse, and builds layers from drawing-region and
 * parcel-list data. MyLabel is a point's text: it is drawn at an offset from its parent point and
 * may be rotated. It keeps the four screen corners of its last drawing, and the mouse can drag or
 * edit it. Label hit-tests depend on an earlier draw, because Contains uses the corners that
 * DrawPoint stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garveRo
{
    // слой карты: растры, полигоны, линии и точки, рисуемые в этом порядке
    public class grLayer
    {
        /// <summary>
        /// The lists are public and are filled directly by the factory methods below.
        /// </summary>
        public List<grRastr> _lstRastr = new List<grRastr>();
        public List<grPolygon> _lstPolygon = new List<grPolygon>();
        public List<grLine> _lstLine = new List<grLine>();
        public List<grPoint> _lstPoint = new List<grPoint>();

        public string Name;             // имя слоя
        public string FullName;         // путь к файлу слоя
        public bool LayerVisible;       // слой отображается
        public bool LabelVisible = true;// подписи отображаются
        public bool Preview;            // режим чертежа
        /// <summary>
        /// _formLayerOtherDlg offers only layers with this flag for reopening.
        /// </summary>
        public bool Other;              // слой из меню слоев
        /// <summary>
        /// Set only by the constructor; when false, every Select method finds nothing.
        /// </summary>
        private bool _select;           // объекты слоя выбираются мышью

        public grLayer(bool select, bool visible, string name)
        {
            _select = select;
            LayerVisible = visible;
            Name = name;
        }

        public grLayer(bool select, bool visible, string name, bool other, string fullName) : this(select, visible, name)
        {
            Other = other;
            FullName = fullName;
        }

        public override string ToString() { return Name; }

        // освобождение ресурсов
        public void Release()
        {
            // Points, lines and polygons get Release before their lists are emptied; rasters are
            // only removed from the list.
            foreach (grPoint p in _lstPoint) p.Release();
            foreach (grLine l in _lstLine) l.Release();
            foreach (grPolygon p in _lstPolygon) p.Release();
            _lstPoint.Clear();
            _lstLine.Clear();
            _lstPolygon.Clear();
            _lstRastr.Clear();
        }

        private void DrawItems(Graphics g, bool vlab, bool smoot)
        {
            if (!LayerVisible) return;
            // Each list is copied with ToArray before the loop, so a change to the list during
            // drawing does not break the enumeration.
            foreach (grRastr r in _lstRastr.ToArray()) r.DrawRastr(g);
            foreach (grPolygon p in _lstPolygon.ToArray()) p.DrawPolygon(g, vlab, Preview, smoot);
            foreach (grLine l in _lstLine.ToArray()) l.DrawLine(g, vlab, Preview, smoot);
            foreach (grPoint p in _lstPoint.ToArray()) p.DrawPoint(g, vlab, Preview, smoot);
        }

        // рисование слоя с подписями, если они включены
        public void Draw(Graphics g, bool smoot) { DrawItems(g, LabelVisible, smoot); }

        // рисование для вывода в файл
        public void DrawAll(Graphics g, bool smoot) { DrawItems(g, LabelVisible, smoot); }

        // рисование без подписей
        public void DrawNoLabel(Graphics g, bool smoot) { DrawItems(g, false, smoot); }

        // подпись под курсором: сначала подписи точек, затем линий и полигонов
        public MyLabel SelectText(int x, int y)
        {
            // Labels are hit only while both the layer and its labels are shown, matching what was
            // drawn. The first hit wins, with points checked before lines and lines before
            // polygons.
            if (!_select || !LayerVisible || !LabelVisible) return null;
            foreach (grPoint p in _lstPoint.ToArray()) if (p.Label != null && p.Label.Contains(x, y)) return p.Label;
            foreach (grLine l in _lstLine.ToArray()) if (l.LabelPoint.Label != null && l.LabelPoint.Label.Contains(x, y)) return l.LabelPoint.Label;
            foreach (grPolygon p in _lstPolygon.ToArray()) if (p.LabelPoint.Label != null && p.LabelPoint.Label.Contains(x, y)) return p.LabelPoint.Label;
            return null;
        }

        public grPoint SelectPoint(int x, int y)
        {
            if (!_select || !LayerVisible) return null;
            // Returns the first point that reports a hit, in list order.
            foreach (grPoint p in _lstPoint.ToArray()) if (p.SelectPoint(x, y) != null) return p;
            return null;
        }

        public bool SelectLine(int x, int y) { return SelectLines(x, y) != null; }

        public grLine SelectLines(int x, int y)
        {
            if (!_select || !LayerVisible) return null;
            foreach (grLine l in _lstLine.ToArray()) if (l.SelectLine(x, y)) return l;
            return null;
        }

        /// <summary>
        /// Contour types not listed draw as solid lines.
        /// </summary>
        private static grLineType LineTypeOf(int solid)
        {
            switch (solid)
            {
                case TypeContur.NoSolid: return grLineType.ltDot;
                case TypeContur.DoubleLine: return grLineType.ltDouble;
                case TypeContur.LineToPoint: return grLineType.ltLineToPoint;
                case TypeContur.DotPoint: return grLineType.ltDotPoint;
                case TypeContur.DotPointPoint: return grLineType.ltDotPointPoint;
                default: return grLineType.ltSolid;
            }
        }

        private static grPointType PointTypeOf(int solid)
        {
            switch (solid)
            {
                case TypePoint.PointInvisible: return grPointType.ptInVisible;
                case TypePoint.PointNoSlolid: return grPointType.ptClear;
                case TypePoint.PointOMS: return grPointType.ptOMS;
                case TypePoint.PointSquared: return grPointType.ptSquaredSolid;
                // Both clear kinds map to the same marker, and so does PointNoSlolid.
                case TypePoint.PointClear: case TypePoint.PointClearSmall: return grPointType.ptClear;
                case TypePoint.PointMZ: return grPointType.ptMZ;
                case TypePoint.PointGPS: return grPointType.ptGPS;
                case TypePoint.PointPunktSO: return grPointType.ptPSO;
                case TypePoint.PointTS: return grPointType.ptGGS;
                default: return grPointType.ptSolid;
            }
        }

        /// <summary>
        /// Слой из объектов чертежа: тип 0 - полигон, 1 - ломаная, 100 - дуга угла (Angle в радианах,
        /// Distance - радиус в пикселях), прочие - точки. Подписи и промеры рисуются без значка.
        /// </summary>
        public static grLayer GetLayerDocMapRegion(DocMapRegion region, string name, PictureBox panel, bool visible)
        {
            grLayer layer = new grLayer(true, visible, name);
            if (region == null) return layer;
            // In layers named "Подписи" or "Промеры" every point gets the invisible marker, so
            // only their text shows.
            bool textOnly = (name == "Подписи") || (name == "Промеры");
            foreach (DocMapObject obj in region.objRegion)
            {
                // first puts the object name on the first non-empty contour only, so each object
                // is labelled once.
                bool first = true;
                foreach (ObjContur c in obj.objContur)
                {
                    // Empty contours are skipped and do not reset first.
                    if (c.CountPoint == 0) continue;
                    if (obj.TypeObject == 0)
                    {
                        PointD[] pts = new PointD[c.CountPoint];
                        for (int i = 0; i < pts.Length; i++) pts[i] = new PointD(c.X[i], c.Y[i]);
                        layer._lstPolygon.Add(new grPolygon(pts, first ? obj.Name : string.Empty, LineTypeOf(c.Solid), c.IsDel, c.Color, c.ColorLabel, panel, -1, 8));
                    }
                    else if (obj.TypeObject == 1)
                    {
                        // n points become n − 1 separate segments; e.g. 4 points give 3 grLine
                        // items, and only the first segment of the first contour gets the name.
                        for (int i = 0; i < c.CountPoint - 1; i++)
                            layer._lstLine.Add(new grLine(c.X[i], c.Y[i], c.X[i + 1], c.Y[i + 1], first && i == 0 ? obj.Name : string.Empty, LineTypeOf(c.Solid), c.Color, c.ColorLabel, panel, true));
                    }
                    else if (obj.TypeObject == 100)
                    {
                        // Angle and Distance may be shorter than the point list; missing entries
                        // become 0 and 15.
                        for (int i = 0; i < c.CountPoint; i++)
                            layer._lstPoint.Add(new grPoint(obj.ID, c.X[i], c.Y[i], obj.Name, grPointType.ptArcCenter, c.IsDel, c.IsItalic, c.Color, c.ColorLabel, panel,
                                c.Angle.Count > i ? c.Angle[i] : 0, c.Distance.Count > i ? c.Distance[i] : 15));
                    }
                    else
                    {
                        // Each point is labelled with its own entry from Num; points beyond the
                        // end of Num get the object name.
                        for (int i = 0; i < c.CountPoint; i++)
                            layer._lstPoint.Add(new grPoint(obj.ID, c.X[i], c.Y[i], c.Num.Count > i ? c.Num[i] : obj.Name, textOnly ? grPointType.ptInVisible : PointTypeOf(c.Solid),
                                c.IsDel, c.IsItalic, c.Color, c.ColorLabel, panel, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
                    }
                    first = false;
                }
            }
            return layer;
        }

        /// <summary>
        /// Слой из списка участков: каждый контур - полигон с номерами точек, окружность - точка с радиусом.
        /// </summary>
        public static grLayer GetLayerListRegion(allCommonTypeObmen.actListRegion region, string name, PictureBox panel, bool visible)
        {
            grLayer layer = new grLayer(true, visible, name);
            if (region == null) return layer;
            foreach (allCommonTypeObmen.actObjRegion obj in region.objRegion)
            {
                bool first = true;
                foreach (allCommonTypeObmen.actObjContur c in obj.objContur)
                {
                    if (c.CountPoint == 0) continue;
                    if (obj.prCircle)
                    {
                        // A circle uses only the contour's first point, with its radius from R[0],
                        // or 0 when R is empty.
                        grPoint p = new grPoint(obj.ID, c.X[0], c.Y[0], obj.Name, grPointType.ptSolid, false, false, Color.Black, Color.Red, panel, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false);
                        p.Radius = c.R.Count > 0 ? c.R[0] : 0;
                        layer._lstPoint.Add(p);
                        continue;
                    }
                    PointD[] pts = new PointD[c.CountPoint];
                    for (int i = 0; i < pts.Length; i++)
                    {
                        pts[i] = new PointD(c.X[i], c.Y[i]);
                        // Each vertex also becomes a point that carries its number, while the
                        // polygon carries only the object name.
                        layer._lstPoint.Add(new grPoint(obj.ID, c.X[i], c.Y[i], c.Num.Count > i ? c.Num[i] : string.Empty, grPointType.ptSolid, false, false,
                            Color.Black, Color.Red, panel, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
                    }
                    layer._lstPolygon.Add(new grPolygon(pts, first ? obj.Name : string.Empty, grLineType.ltSolid, false, Color.Black, Color.Black, panel, -1, 8));
                    first = false;
                }
            }
            return layer;
        }

        /// <summary>
        /// Слой построений: каждый контур - ломаная из отрезков.
        /// </summary>
        public static grLayer GetLayerListRegionL(allCommonTypeObmen.actListRegion region, string name, PictureBox panel, bool visible)
        {
            grLayer layer = new grLayer(true, visible, name);
            if (region == null) return layer;
            foreach (allCommonTypeObmen.actObjRegion obj in region.objRegion)
                foreach (allCommonTypeObmen.actObjContur c in obj.objContur)
                    for (int i = 0; i < c.CountPoint - 1; i++)
                        layer._lstLine.Add(new grLine(c.X[i], c.Y[i], c.X[i + 1], c.Y[i + 1], i == 0 ? obj.Name : string.Empty, grLineType.ltDot, Color.Blue, Color.Red, panel, true));
            return layer;
        }
    }

    // подпись точки: смещение lX, lY в пикселях от точки, поворот angle в градусах
    public class MyLabel
    {
        private grPoint _parent;
        public string Text;
        public Color TextColor;
        public Font TextFont;
        public int lX;
        public int lY;
        public float angle;
        public bool fixangle;           // угол задает линия
        public bool fixenable;          // подпись не перемещается мышью
        public bool Pointer;            // выноска от точки к подписи
        public bool _IsDown;            // подпись линии под линией

        private PointF[] _bounds;       // углы подписи при последнем выводе
        private bool _prMove;
        /// <summary>
        /// The cursor position and offsets saved at mouse down; a drag sets the offset to the start
        /// value plus the cursor's movement.
        /// </summary>
        private int _posX, _posY, _startX, _startY;

        public MyLabel(Color color, string text, bool isDel, bool isItalic, grPoint parent, int dx, int dy)
            : this(color, text, isDel, isItalic, parent, dx, dy, 8f) { }

        public MyLabel(Color color, string text, bool isDel, bool isItalic, grPoint parent, int dx, int dy, float sizefont)
        {
            _parent = parent;
            Text = text;
            TextColor = color;
            // The two flags combine by bit-or; Regular is zero and adds nothing.
            FontStyle style = (isItalic ? FontStyle.Italic : FontStyle.Regular) | (isDel ? FontStyle.Strikeout : FontStyle.Regular);
            TextFont = new Font("Arial", sizefont, style, GraphicsUnit.Point, 204);
            // int.MinValue means no offset and becomes 0.
            lX = dx == int.MinValue ? 0 : dx;
            lY = dy == int.MinValue ? 0 : dy;
        }

        public void DrawPoint(Graphics g, bool vlab, bool smoot)
        {
            // Cleared first, so a label that is not drawn this time cannot be hit by Contains.
            _bounds = null;
            if (!vlab || string.IsNullOrEmpty(Text)) return;
            double px = _parent.Lx, py = _parent.Ly;
            // A parent position outside the int range skips drawing, and the label then stays
            // unhittable.
            if (px <= int.MinValue || px >= int.MaxValue || py <= int.MinValue || py >= int.MaxValue) return;
            g.TextRenderingHint = smoot ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SystemDefault;
            SizeF size = g.MeasureString(Text, TextFont);
            float x = (float)px + lX, y = (float)py + lY;
            // подпись линии центрируется над линией (или под ней), подпись точки - справа сверху
            RectangleF rect = fixangle ? new RectangleF(-size.Width / 2, _IsDown ? 0 : -size.Height, size.Width, size.Height)
                                       : new RectangleF(3, -size.Height - 1, size.Width, size.Height);
            // The leader line is drawn only when the label has been moved off its point.
            if (Pointer && (lX != 0 || lY != 0))
                using (Pen pen = new Pen(TextColor)) g.DrawLine(pen, (float)px, (float)py, x, y);
            // The rotation turns about the anchor (x, y); the box corners go through the same
            // transform to get their screen positions, and Restore undoes both for the items drawn
            // later.
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            g.RotateTransform(angle);
            using (Brush brush = new SolidBrush(TextColor)) g.DrawString(Text, TextFont, brush, rect.Location);
            _bounds = new PointF[] { rect.Location, new PointF(rect.Right, rect.Top), new PointF(rect.Right, rect.Bottom), new PointF(rect.Left, rect.Bottom) };
            g.Transform.TransformPoints(_bounds);
            g.Restore(state);
        }

        // попадание точки экрана в подпись
        internal bool Contains(int x, int y)
        {
            if (_bounds == null) return false;
            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                // The rotated corners form the polygon, so hits follow a turned label exactly
                // rather than its upright box.
                path.AddPolygon(_bounds);
                return path.IsVisible(x, y);
            }
        }

        public void MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || fixenable) return;
            _prMove = true;
            // Screen coordinates from Cursor.Position are used for both the start and later moves,
            // so only their difference matters.
            _posX = Cursor.Position.X;
            _posY = Cursor.Position.Y;
            _startX = lX;
            _startY = lY;
        }

        public void MouseMove(object sender, MouseEventArgs e, PictureBox panel)
        {
            if (e.Button != MouseButtons.Left || !_prMove) return;
            // E.g. start lX = 5 and the cursor moved 10 px right gives lX = 15.
            lX = _startX + (Cursor.Position.X - _posX);
            lY = _startY + (Cursor.Position.Y - _posY);
            // The redraw recomputes the label's corners, so Contains follows the dragged label.
            panel.Invalidate();
        }

        public void MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) _prMove = false;
        }

        // правка текста подписи
        public void DoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            using (alvaVel.frmEditText frm = new alvaVel.frmEditText())
            {
                frm.Text = "Подпись";
                frm.ucTextValue = Text;
                // The text changes only when the editor closes with OK.
                if (frm.ShowDialog() == DialogResult.OK) Text = frm.ucTextValue;
            }
        }
    }
}
