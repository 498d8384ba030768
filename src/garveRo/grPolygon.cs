/*
 * Holds a polygon drawn on a PictureBox, together with an invisible-type label point carrying its
 * name. The constructors keep each vertex twice, as doubles in _bpoint and truncated to int in
 * _point. They also build a dashed or solid pen and an opaque fill brush, and place the label at
 * the centre of the integer bounding box. DrawPolygon fills, outlines, then draws the label when
 * vlab is set and either the text fits inside the polygon's horizontal extent with its centre on
 * the panel, or the label's Pointer flag is set.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using kiCommonType;

namespace garveRo
{
    public class grPolygon
    {
        private Point[] _point;
        private PointD[] _bpoint;
        private string _name;
        private Color _color;
        private PictureBox _panel;
        private bool _isDel; // true - удалять полигон при анализе, false - игнорировать 

        private SolidBrush _brush;
        /// <summary>
        /// True unless the constructor received -1 as the background color. The brush is built
        /// either way.
        /// </summary>
        private bool _isFill;

        public grPoint LabelPoint;

        /// <summary>
        /// Only stored here. DrawPolygon draws the outline with Pen whatever the type.
        /// </summary>
        public grLineType LineType;
        public Pen Pen;

        public grPolygon(PointD[] _ppoint, string _name, grLineType _lineType, bool _isDel, Color _color, PictureBox _control, int _ColBG)
        {
            // A null array throws on Length. An empty one is accepted, and CenterX/CenterY then
            // return 0 because double.MaxValue + double.MinValue is 0.
            _point = new Point[_ppoint.Length];
            _bpoint = new PointD[_ppoint.Length];

            for (int i = 0; i < _ppoint.Length; i++)
            {
                _bpoint[i] = new PointD(_ppoint[i].X, _ppoint[i].Y);
                _point[i] = new Point((int)(_ppoint[i].X), (int)(_ppoint[i].Y));
            }
            this._name = _name;
            LineType = _lineType;
            this._name = _name;
            this._color = _color;
            this._isDel = _isDel;
            _panel = _control;
            Pen = new Pen(Brushes.White);
            Pen.Color = _color;
           
            // _ColBG is read as a packed ARGB int and its alpha is replaced by 255, so the fill is
            // always opaque. For example, 0x0000FF00 becomes opaque green.
            _isFill = (_ColBG != -1);
            Color cl=Color.FromArgb(_ColBG);
            _brush = new SolidBrush(Color.FromArgb(255, (int)cl.R, (int)cl.G, (int)cl.B));
            
            // Every type other than ltSolid, ltInvisible included, gets the same 8-on 4-off dash.
            // ltDouble gets no extra width.
            if ( _lineType !=grLineType.ltSolid) { Pen.DashPattern = new float[] { 8, 4 }; };
            // The first two constructors draw the label text in black.
            LabelPoint = new grPoint(int.MinValue, CenterX, CenterY, _name, grPointType.ptInVisible, false, false, Color.Black, Color.Black, _control, int.MinValue, int.MinValue, double.MinValue, double.MinValue);
        }

        public grPolygon(PointD[] _ppoint, string _name, grLineType _lineType, int Width,  bool _isDel, Color _color, PictureBox _control, int _ColBG)
        {
            _point = new Point[_ppoint.Length];
            _bpoint = new PointD[_ppoint.Length];

            for (int i = 0; i < _ppoint.Length; i++)
            {
                _bpoint[i] = new PointD(_ppoint[i].X, _ppoint[i].Y);
                _point[i] = new Point((int)(_ppoint[i].X), (int)(_ppoint[i].Y));
            }
            this._name = _name;
            LineType = _lineType;
            this._name = _name;
            this._color = _color;
            this._isDel = _isDel;
            _panel = _control;
            Pen = new Pen(Brushes.White);
            Pen.Color = _color;
            // The width is set before the dash pattern is applied, and GDI+ scales the dash
            // lengths by it.
            Pen.Width = Width;

            _isFill = (_ColBG != -1);
            Color cl = Color.FromArgb(_ColBG);
            _brush = new SolidBrush(Color.FromArgb(255, (int)cl.R, (int)cl.G, (int)cl.B));

            if (_lineType != grLineType.ltSolid) { Pen.DashPattern = new float[] { 8, 4 }; };
            LabelPoint = new grPoint(int.MinValue, CenterX, CenterY, _name, grPointType.ptInVisible, false, false, Color.Black, Color.Black, _control, int.MinValue, int.MinValue, double.MinValue, double.MinValue);
        }

         //упрощение для надписей
        public grPolygon(PointD[] _ppoint, string _name, grLineType _lineType, bool _isDel, Color _color, Color _colortext, PictureBox _control, int _ColBG, float sizefont)
        {
            _point = new Point[_ppoint.Length];
            _bpoint = new PointD[_ppoint.Length];

            for (int i = 0; i < _ppoint.Length; i++)
            {
                _bpoint[i] = new PointD(_ppoint[i].X, _ppoint[i].Y);
                _point[i] = new Point((int)(_ppoint[i].X), (int)(_ppoint[i].Y));
            }
            this._name = _name;
            LineType = _lineType;
            this._name = _name;
            this._color = _color;
            this._isDel = _isDel;
            _panel = _control;
            Pen = new Pen(Brushes.White);
            Pen.Color = _color;

            _isFill = (_ColBG != -1);
            Color cl = Color.FromArgb(_ColBG);
            _brush = new SolidBrush(Color.FromArgb(255, (int)cl.R, (int)cl.G, (int)cl.B));

            if (_lineType != grLineType.ltSolid) { Pen.DashPattern = new float[] { 8, 4 }; };
            // Uses _colortext for the label and passes a font size. The outline still uses _color.
            LabelPoint = new grPoint(int.MinValue, CenterX, CenterY, _name, grPointType.ptInVisible, false, false, _colortext, _colortext, _control, int.MinValue, int.MinValue, double.MinValue, double.MinValue,false,sizefont);
        }

        //очистка памяти
        public void Release()
        {
            // After Release, CheckWidth and the draw methods throw on the cleared fields.
            _point = null;
            _bpoint = null;
            _name = null;
            _panel = null;
            LabelPoint = null;
            Pen = null;
            GC.Collect();
        }


        // проверка на помещение текста линии в окно
        public bool CheckWidth(int _x, int _y)
        {
            double minx = double.MaxValue;
            double maxx = double.MinValue;
            foreach(Point p in _point)
            {
                minx = Math.Min(minx, p.X);
                maxx = Math.Max(maxx, p.X);
            }
            double rz = maxx - minx;
            SizeF stext = TextRenderer.MeasureText(_name,LabelPoint.Label.TextFont);
            bool tec=(_x >= 0 & _x <= _panel.Width & _y >= 0 & _y <= _panel.Height);
            // True only when the label text, measured in pixels with the label font, is narrower
            // than the horizontal extent of the vertices, and (_x, _y) lies within the panel,
            // edges included. Example: vertices spanning x from 10 to 110 give 100, so a label 120
            // wide fails.
            return rz > stext.Width && tec;
        }

        // рисование
        public void DrawPolygon(Graphics g, bool vlab, bool preview,bool _smoot)
        {
            if (_smoot)
                g.SmoothingMode = SmoothingMode.AntiAlias;
            else
                g.SmoothingMode = SmoothingMode.None;  
            // The fill goes first so the outline is painted over its edge. The outline needs at
            // least two points.
            if(_isFill)
            {
                g.FillPolygon(_brush, _point);
            }
            if(_point.Length>1)
                g.DrawPolygon(Pen, _point);
           // Label.Pointer lets the label show even when the text does not fit. vlab false always
           // hides it.
           LabelPoint.DrawPoint(g, vlab & (CheckWidth(CenterX,CenterY) || LabelPoint.Label.Pointer), true, _smoot);
        }
        public void DrawPolygonFill(Graphics g, bool vlab, bool preview, bool _smoot)
        {
            // Fills with a fixed lime brush, ignoring _brush, the outline and the label.
            g.FillPolygon(Brushes.Lime, _point);
           
        }
        // make biginning property

        public Point[] Point { set { _point = value; } get {return _point; } }

        /// <summary>
        /// Point and bPoint are independent: replacing one array leaves the other as it was.
        /// CenterX/CenterY, CheckWidth and drawing read only Point.
        /// </summary>
        public PointD[] bPoint
        { set { _bpoint = value; }
            get{ return _bpoint; }
        }

        public string Name { set { _name = value; } get { return _name; } }

        /// <summary>
        /// Changing Color does not recolor Pen.
        /// </summary>
        public Color Color { set { _color = value; } get{ return _color;} }

        public bool IsDel { get { return _isDel; } }

        public int CenterX
        {
            get
            {
                // Centre of the bounding box, not the average of the vertices: (0, 0), (100, 0),
                // (0, 10) give CenterX 50 and CenterY 5.
                double minx = double.MaxValue;
                double maxx = double.MinValue;
                foreach (Point p in Point)
                {
                    minx = Math.Min(minx, p.X);
                    maxx = Math.Max(maxx, p.X);
                }
                return (int)((minx + maxx) / 2);
            }
        }
        public int CenterY
        {
            get
            {
                double miny = double.MaxValue;
                double maxy = double.MinValue;
                foreach(Point p in Point)
                {
                    miny = Math.Min(miny, p.Y);
                    maxy = Math.Max(maxy, p.Y);
                }
                // Truncates the sum before an integer division, so 3 and 8 give 11 / 2 = 5.
                return (int)(miny + maxy) / 2;
            }
        }
    }
}
