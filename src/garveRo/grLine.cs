/*
 * Holds a straight segment drawn on a PictureBox, together with a label point that carries its
 * name. Each constructor stores the endpoints twice, builds a Pen from the color and line type,
 * and creates an invisible-type grPoint at the segment's truncated midpoint. DrawLine paints the
 * segment, or a segment with an arrowhead for ltLineToPoint, then writes the segment's angle into
 * the label and draws the label when asked to and when the midpoint lies inside the panel.
 * SelectLine hit-tests by angle, and DoubleClick edits type, color, name, font and label side
 * through a dialog, then asks the owning control to redraw.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using kiCommonType;

namespace garveRo
{
    public class grLine
    {
        /// <summary>
        /// Optional owner. When it is non-null, DoubleClick calls its OtherDrawProcedure after a
        /// confirmed edit. The first constructor leaves it null.
        /// </summary>
        public _ctrlMapSmall _ctrl;

        /// <summary>
        /// Current endpoint coordinates, used for drawing, hit testing and CenterX/CenterY. The
        /// drawing code truncates them to int.
        /// </summary>
        private double _x1;
        private double _y1;
        private double _x2;
        private double _y2;
        /// <summary>
        /// Second copy of the endpoints. It equals _x1.._y2 right after construction and afterwards
        /// changes only through bX1..bY2.
        /// </summary>
        private double _bx1;
        private double _by1;
        private double _bx2;
        private double _by2;
        private string _name;
        private Color _color;
        /// <summary>
        /// The first constructor leaves ColorSelect and ColorUnSelect at the default empty Color.
        /// ColorUnSelect follows color edits made in DoubleClick but not the Color setter.
        /// </summary>
        public Color ColorSelect;
        public Color ColorUnSelect;
        private PictureBox _panel;

        /// <summary>
        /// Carries the line's name as its label text. While Label.fixangle is true, DrawLine
        /// rewrites the label angle on every draw.
        /// </summary>
        public grPoint LabelPoint;

        public grLineType _lineType;
        /// <summary>
        /// The pen is rebuilt from scratch whenever the color or type changes: in the constructors,
        /// DoubleClick, the Color setter and SetLineType. A width set through Width is therefore
        /// lost at the next rebuild. A new Pen starts 1 wide.
        /// </summary>
        public Pen _pen;



        /// <summary>
        /// Simplest form: ColorSelect, ColorUnSelect and _ctrl keep their defaults, and
        /// LabelPoint.Line is not set.
        /// </summary>
        public grLine(double _x1, double _y1, double _x2, double _y2, string _name, grLineType _lineType, Color _color, PictureBox _control)
        {
            this._x1 = _x1;
            this._y1 = _y1;
            this._x2 = _x2;
            this._y2 = _y2;
            _bx1 = _x1;
            _by1 = _y1;
            _bx2 = _x2;
            _by2 = _y2;
            this._name = _name;
            this._lineType = _lineType;
            this._color = _color;
            _panel = _control;
            _pen = new Pen(Brushes.White);
            _pen.Color = _color;

            // GDI+ dash arrays are measured in units of pen width, so {8, 4} at width 1 means an
            // 8-pixel dash and a 4-pixel gap. The four checks are independent. Any other type
            // keeps a solid pen 1 wide, and ltDouble only doubles the width.
            if (_lineType == grLineType.ltDot) { _pen.DashPattern = new float[] { 8, 4 }; };
            if (_lineType == grLineType.ltDotPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4 }; };
            if (_lineType == grLineType.ltDotPointPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4, 2, 4 }; };
            if (_lineType == grLineType.ltDouble) { _pen.Width = 2; };

            // The label starts at CenterX/CenterY, which read the endpoint fields. This line must
            // therefore stay after those fields are assigned. Setting fixangle lets DrawLine write
            // the segment's angle into the label.
            LabelPoint = new grPoint(int.MinValue, CenterX, CenterY, _name, grPointType.ptInVisible, false, false, _color, _color, _control, int.MinValue, int.MinValue, double.MinValue, double.MinValue);
            LabelPoint.Label.fixangle = true;
            LabelPoint.Label.fixenable = true;
        }

        
        /// <summary>
        /// Adds a select color and an optional owner. prParent decides whether the label links back
        /// to this line through LabelPoint.Line.
        /// </summary>
        public grLine(double _x1, double _y1, double _x2, double _y2, string _name, grLineType _lineType, Color _color, Color _colorSelect, PictureBox _control, bool prParent, _ctrlMapSmall ctrl = null)
        {
            this._x1 = _x1;
            this._y1 = _y1;
            this._x2 = _x2;
            this._y2 = _y2;
            _bx1 = _x1;
            _by1 = _y1;
            _bx2 = _x2;
            _by2 = _y2;
            this._name = _name;
            this._lineType = _lineType;
            this._color = _color;
            _ctrl = ctrl;
            _panel = _control;
            _pen = new Pen(Brushes.White);
            _pen.Color = _color;

            if (_lineType == grLineType.ltDot) { _pen.DashPattern = new float[] { 8, 4 }; };
            if (_lineType == grLineType.ltDotPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4 }; };
            if (_lineType == grLineType.ltDotPointPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4, 2, 4 }; };
            if (_lineType == grLineType.ltDouble) { _pen.Width = 2; };

            ColorSelect = _colorSelect;
            ColorUnSelect = _color;
            LabelPoint = new grPoint(int.MinValue, CenterX, CenterY, _name, grPointType.ptInVisible, false, false, _color, _colorSelect, _control, int.MinValue, int.MinValue, double.MinValue, double.MinValue);
            LabelPoint.Label.fixangle = true;
            LabelPoint.Label.fixenable = true;
            if (prParent == false) LabelPoint.Line = null;
            else LabelPoint.Line = this;
        }

        /// <summary>
        /// Same as the previous constructor, except that _ctrl has no default and the label's
        /// _IsDown flag is set from _isDown.
        /// </summary>
        public grLine(double _x1, double _y1, double _x2, double _y2, string _name, grLineType _lineType, Color _color, Color _colorSelect, PictureBox _control, bool prParent, _ctrlMapSmall ctrl, bool _isDown)
        {
            this._x1 = _x1;
            this._y1 = _y1;
            this._x2 = _x2;
            this._y2 = _y2;
            _bx1 = _x1;
            _by1 = _y1;
            _bx2 = _x2;
            _by2 = _y2;
            this._name = _name;
            this._lineType = _lineType;
            this._color = _color;
            _ctrl = ctrl;
            _panel = _control;
            _pen = new Pen(Brushes.White);
            _pen.Color = _color;

            if (_lineType == grLineType.ltDot) { _pen.DashPattern = new float[] { 8, 4 }; };
            if (_lineType == grLineType.ltDotPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4 }; };
            if (_lineType == grLineType.ltDotPointPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4, 2, 4 }; };
            if (_lineType == grLineType.ltDouble) { _pen.Width = 2; };

            ColorSelect = _colorSelect;
            ColorUnSelect = _color;
            LabelPoint = new grPoint(int.MinValue, CenterX, CenterY, _name, grPointType.ptInVisible, false, false, _color, _colorSelect, _control, int.MinValue, int.MinValue, double.MinValue, double.MinValue);
            LabelPoint.Label.fixangle = true;
            LabelPoint.Label.fixenable = true;
            if (prParent == false) LabelPoint.Line = null;
            else LabelPoint.Line = this;
            LabelPoint.Label._IsDown = _isDown;
        }

        //очистить память
        public void Release()
        {
            // Only drops references and forces a full collection. Afterwards DrawLine, CheckWidth
            // and DoubleClick dereference the cleared fields and throw NullReferenceException, so
            // the object must not be used again.
            LabelPoint = null;
            _pen = null;
            _name = null;
            _panel = null;
            GC.Collect();
        }

        // проверка на помещение текста линии в окно
        public bool CheckWidth(int _x, int _y)
        {
            double minx = double.MaxValue;
            double maxx = double.MinValue;
            minx = Math.Min(minx, X1); minx = Math.Min(minx, X2);
            maxx = Math.Max(maxx, X1); maxx = Math.Max(maxx, X2);
            double rz = maxx - minx;
            SizeF stext = TextRenderer.MeasureText(_name, LabelPoint.Label.TextFont);
            // Returns true when (_x, _y) lies within the panel, edges included. Example: on a
            // 200x100 panel, (200, 50) gives true and (201, 50) gives false.
            return (_x >= 0 & _x <= _panel.Width & _y >= 0 & _y <= _panel.Height);
        }

        // возвращает координаты перпендикуляря от линии
        public static PointD GetPerpendikulyar(double x1, double y1, double x2, double y2, double dest, bool left)
        {
            // Adds 90 degrees (left) or 270 degrees to the direction from (x1, y1) toward (x2,
            // y2), then steps dest from (x1, y1) along the result. Example: from (0, 0) toward
            // (10, 0) with dest 5, left gives (0, 5) and right gives about (0, -5).
            double m = Math.Atan2(y2 - y1, x2 - x1) + (left ? Math.PI / 2 : 3 * Math.PI / 2);
            
            double dx = Math.Cos(m) * dest;
            double dy = Math.Sin(m) * dest;

            return new PointD(x1 + dx, y1 + dy);
        }

        public double GetAngleFromLines(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3)
        {
            double cos = 0.0;
            // a is the dot product of the vectors from the vertex (x2, y2, z2) to the first and
            // third points. Dividing it by the product of their lengths gives the cosine, and Acos
            // turns that into the vertex angle in radians, from 0 to π. If the vertex coincides
            // with either point, both a and b are 0 and the result is NaN.
            double a = (x2 - x1) * (x2 - x3) + (y2 - y1) * (y2 - y3) + (z2 - z1) * (z2 - z3);
            double b = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1) + (z2 - z1) * (z2 - z1)) * Math.Sqrt((x2 - x3) * (x2 - x3) + (y2 - y3) * (y2 - y3) + (z2 - z3) * (z2 - z3));
            cos = Math.Acos(a / b);

            return cos;
        }

        public bool SelectLine(int x, int y)
        {
            // Converts the angle at the click point to degrees and accepts it within 5 degrees of
            // a straight angle, so the click must lie almost on the segment between its ends.
            // Example with ends (0, 0) and (100, 0): a click at (50, 2) gives about 175.4 degrees
            // and selects the line, while (50, 5) gives about 168.6 and does not. Because the
            // tolerance is an angle, the allowed distance narrows toward the ends. A click exactly
            // on an end gives NaN and therefore false.
            double angle = 180 * GetAngleFromLines(_x1, _y1, 0, x, y, 0, _x2, _y2, 0) / Math.PI;
            return (Math.Abs(Math.Abs(angle) - 180) < 5);
        }

        /// <summary>
        /// Matches the MouseEventHandler signature. Only the left button opens the dialog. The form
        /// is disposed whatever it returns, and any result other than OK changes nothing.
        /// </summary>
        public void DoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _formEditLine formEditLine = new _formEditLine();
                formEditLine.IsDown = LabelPoint.Label._IsDown;
                formEditLine.LLineType = _lineType;
                formEditLine.LLineColor = _color;
                formEditLine.Lname = _name;
                formEditLine.LabelFont = LabelPoint.Label.TextFont;
                if (formEditLine.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _lineType = formEditLine.LLineType;
                    _color = formEditLine.LLineColor;
                    // A new pen is built so that a dash pattern or width from the old type does
                    // not carry over, for example when switching to a solid type. This also drops
                    // any width set through Width. ColorSelect is not touched.
                    _pen = new Pen(Brushes.White);
                    _pen.Color = _color;

                    if (_lineType == grLineType.ltDot) { _pen.DashPattern = new float[] { 8, 4 }; };
                    if (_lineType == grLineType.ltDotPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4 }; };
                    if (_lineType == grLineType.ltDotPointPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4, 2, 4 }; };
                    if (_lineType == grLineType.ltDouble) { _pen.Width = 2; };
                    ColorUnSelect = _color;
                    _name = formEditLine.Lname;
                    LabelPoint.Label.Text = formEditLine.Lname;
                    LabelPoint.Label.TextFont = formEditLine.LabelFont;
                    LabelPoint.Label.TextColor = _color;
                    LabelPoint.Label._IsDown = formEditLine.IsDown;
                    // Without _ctrl, no redraw is requested here.
                    if (_ctrl != null)
                        _ctrl.OtherDrawProcedure();
                }
                formEditLine.Dispose();
            }
        }

        // рисование
        public void DrawLine(Graphics g, bool vlab, bool preview, bool _smoot)
        {
            // The smoothing mode is set on the caller's Graphics and left in place for whatever is
            // drawn next.
            if (_smoot)
                g.SmoothingMode = SmoothingMode.AntiAlias;
            else
                g.SmoothingMode = SmoothingMode.None; 
            // ltDouble draws the same single stroke as the default branch. It differs only by the
            // 2-wide pen set when the pen was built.
            if (_lineType == grLineType.ltDouble)
            {
                g.DrawLine(_pen, new Point((int)_x1, (int)_y1), new Point((int)_x2, (int)_y2));
            } else if (_lineType == grLineType.ltLineToPoint)
            {
                g.DrawLine(_pen, new Point((int)_x1, (int)_y1), new Point((int)_x2, (int)_y2));
                //начальная точка острия стрелки будет такой же как конечная точка линии
                //будем устанавливать точки так чтобы левая и правая точки 
                //были на том же расстоянии (длина_стрелки - ширина_стрелки) 
                //и семиметрах соответственно, от конца линии
                double _sx2 = Math.Sqrt((double)(((int)_x2 - (int)_x1) * ((int)_x2 - (int)_x1) + ((int)_y2 - (int)_y1) * ((int)_y2 - (int)_y1))) - 2;
                // Works from endpoints truncated to int. _sx5 is the segment length minus 12, and
                // (_x5c, _y5c) is the point that far from the start along the line; the barbs end
                // beside it. Example for (0, 0) to (100, 0): the length is 100 and the base is
                // (88, 0). The direction from the base back to the start is 180 degrees, so ptc1
                // lands at (88, 5) and ptc2 at (88, -3), and the barbs run from (100, 0) to those
                // points. On segments shorter than 12 the base falls behind the start.
                double _sx5 = Math.Sqrt((double)(((int)_x2 - (int)_x1) * ((int)_x2 - (int)_x1) + ((int)_y2 - (int)_y1) * ((int)_y2 - (int)_y1))) - 12;
                double _cs = Math.Atan2((double)((int)_y2 - (int)_y1), (double)((int)_x2 - (int)_x1));
                double _x2c = (int)_x1 + _sx2 * Math.Cos(_cs);
                double _y2c = (int)_y1 + _sx2 * Math.Sin(_cs);
                double _x5c = (int)_x1 + _sx5 * Math.Cos(_cs);
                double _y5c = (int)_y1 + _sx5 * Math.Sin(_cs);
                PointD ptc1 = GetPerpendikulyar((int)_x5c, (int)_y5c, (int)_x1, (int)_y1, 5, false);
                PointD ptc2 = GetPerpendikulyar((int)_x5c, (int)_y5c, (int)_x1, (int)_y1, 3, true);

                //не больше чем 10000 для корректного отображения на панели
                if (ptc1.X < -10000) ptc1.X = -10000; if (ptc2.X < -10000) ptc2.X = -10000;
                if (ptc1.Y < -10000) ptc1.Y = -10000; if (ptc2.Y < -10000) ptc2.Y = -10000;
                if (ptc1.X > 10000) ptc1.X = 10000; if (ptc2.X > 10000) ptc2.X = 10000;
                if (ptc1.Y > 10000) ptc1.Y = 10000; if (ptc2.Y > 10000) ptc2.Y = 10000;

                g.DrawLine(_pen, new Point((int)_x2, (int)_y2), new Point((int)ptc1.X, (int)ptc1.Y));
                g.DrawLine(_pen, new Point((int)_x2, (int)_y2), new Point((int)ptc2.X, (int)ptc2.Y));
            }
            else if (_lineType != grLineType.ltInvisible)
            {
                g.DrawLine(_pen, new Point((int)_x1, (int)_y1), new Point((int)_x2, (int)_y2));
            }


            // получить угол между линиями и записать в поля LabelPoint на поворот
            if (LabelPoint.Label.fixangle == true)
            {
                // Atan2 gives the angle in degrees, from -180 to 180, using the untruncated
                // endpoints: (0, 0) to (10, 10) gives 45. Screen y grows downward, so positive
                // angles turn clockwise on screen.
                double angle = Math.Atan2((_y2 - _y1), (_x2 - _x1)) * 180 / Math.PI;
                LabelPoint.Label.angle = Convert.ToSingle(angle);
            }
            
            // The label is drawn only when vlab is true and the midpoint lies inside the panel.
            // The non-short-circuit & still calls CheckWidth when vlab is false.
            LabelPoint.DrawPoint(g, vlab & CheckWidth(CenterX, CenterY), true, _smoot);
        }

        // make biginning property

        public double X1 { set { _x1 = value; } get { return _x1; } }

        /// <summary>
        /// The endpoint setters only store the value. They do not move LabelPoint or change the b*
        /// copies, while CenterX/CenterY follow the new values at once.
        /// </summary>
        public double Y1 { set { _y1 = value; } get { return _y1; } }

        public double X2 { set { _x2 = value; } get { return _x2; } }

        public double Y2 { set { _y2 = value; } get { return _y2; } }

        /// <summary>
        /// bX1..bY2 read and write the second coordinate set only.
        /// </summary>
        public double bX1 { set { _bx1 = value; } get { return _bx1; } }

        public double bY1 { set { _by1 = value; } get { return _by1; } }

        public double bX2 { set { _bx2 = value; } get { return _bx2; } }

        public double bY2 { set { _by2 = value; } get { return _by2; } }

        public string Name { set { _name = value; } get { return _name; } }

        /// <summary>
        /// Setting a color rebuilds the pen with the current line type and drops any width set
        /// through Width. ColorUnSelect and the label color are not updated.
        /// </summary>
        public Color Color
        {
            set
            {
                _color = value;
                _pen = new Pen(Brushes.White);
                _pen.Color = _color;

                if (_lineType == grLineType.ltDot) { _pen.DashPattern = new float[] { 8, 4 }; };
                if (_lineType == grLineType.ltDotPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4 }; };
                if (_lineType == grLineType.ltDotPointPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4, 2, 4 }; };
                if (_lineType == grLineType.ltDouble) { _pen.Width = 2; };
            }
            get { return _color; }
        }

        /// <summary>
        /// The type is assigned after the pen is recreated but before the checks, so the new type's
        /// pattern is the one applied.
        /// </summary>
        public void SetLineType(grLineType lnType)
        {
            _pen = new Pen(Brushes.White);
            _pen.Color = _color;
            _lineType = lnType;
            if (_lineType == grLineType.ltDot) { _pen.DashPattern = new float[] { 8, 4 }; };
            if (_lineType == grLineType.ltDotPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4 }; };
            if (_lineType == grLineType.ltDotPointPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4, 2, 4 }; };
            if (_lineType == grLineType.ltDouble) { _pen.Width = 2; };
        }
        public void SetLineType(grLineType lnType, Color color)
        {
            // The pen is rebuilt and restyled only when the color or the type differs from the
            // current one. When both match, the existing pen is kept, including any width set
            // through Width. Both flags hold the same value, so a change to either one redoes both
            // steps.
            bool prcol = (_color != color) | (_lineType != lnType);
            bool prtype = prcol;
            if (prcol)
            {
                _color = color;
                _pen = new Pen(Brushes.White);
                _pen.Color = _color;
            }
            if (prtype)
            {
                _lineType = lnType;
                if (_lineType == grLineType.ltDot) { _pen.DashPattern = new float[] { 8, 4 }; };
                if (_lineType == grLineType.ltDotPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4 }; };
                if (_lineType == grLineType.ltDotPointPoint) { _pen.DashPattern = new float[] { 8, 4, 2, 4, 2, 4 }; };
                if (_lineType == grLineType.ltDouble) { _pen.Width = 2; };
            }
        }

        

        /// <summary>
        /// Write-only. It sets the current pen width, which also scales the dash lengths. The value
        /// lasts only until the pen is next rebuilt.
        /// </summary>
        public int Width
        {
            set
            {
                _pen.Width = value;
            }
        }

        /// <summary>
        /// Halves before truncating toward zero: X1 = 3 and X2 = 6 give 4.5, then 4.
        /// </summary>
        public int CenterX { get { return (int)((X1 + X2) / 2); } }

        /// <summary>
        /// Truncates the sum before an integer division: Y1 = 3 and Y2 = 6.8 give (int)9.8 = 9,
        /// then 9 / 2 = 4.
        /// </summary>
        public int CenterY { get { return (int)(Y1 + Y2) / 2; } }
    }
}
