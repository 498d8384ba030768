/*
 * Holds one plan point with two coordinate pairs: the screen position used for drawing and the
 * position in plan units. DrawPoint paints either a small marker and its label, or, for a point
 * that belongs to a line, that line's length captions. MouseDown, MouseMove and MouseUp must be
 * called in that order to drag the point. Dragging changes only an integer screen position kept in
 * Px and Py, clamped to the panel. SetNewCoord separately writes the plan coordinates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using grPointType = garveRo.grPointType;

namespace clsMapView
{
    /// <summary>
    /// Точка плана. X, Y - положение на экране (пересчитывает ctrlMap.RenderPoints), bX, bY - в
    /// координатах плана. Точка линии (Line) несет ее подписи: длины и выноски.
    /// </summary>
    public class grPoint
    {
        private double _x;
        private double _y;
        private double _bx;
        private double _by;
        private Color _color;
        private bool _isDel;

        // перемещение мышью
        private bool _prMove = false;
        private int _posX, _posY, _startX, _startY;
        private int _pointX = 0;
        private int _pointY = 0;

        public int ID;
        public grPointType PointType;
        public grLine Line;             // линия, которой принадлежит точка
        public MyLabel Label;           // подпись
        public Color ColorSelect;
        public Color ColorUnSelect;

        public grPoint(long _id, double _x, double _y, string _name, grPointType _pointType, bool _isDel,
                       Color _color, Color _colorLabel, PictureBox _control, int dx, int dy, double bx, double by, bool pointer, grLine line)
        {
            ID = (int)_id;
            this._x = _x;
            this._y = _y;
            // double.MinValue means no plan coordinate was given, so the screen value is used
            // instead; bx = double.MinValue with _x = 120 gives bX = 120.
            this._bx = bx != double.MinValue ? bx : _x;
            this._by = by != double.MinValue ? by : _y;
            PointType = _pointType;
            this._isDel = _isDel;
            this._color = _color;
            ColorSelect = _colorLabel;
            ColorUnSelect = _color;
            Line = line;
            Label = new MyLabel(_colorLabel, _name, this, dx, dy);
            Label.Pointer = pointer;
        }

        public double X
        {
            get { return _x; }
            // The drag position is reset to the truncated value, so 12.7 gives Px = 12. The
            // constructor writes _x directly, which leaves Px at 0 until X is set.
            set { _x = value; _pointX = (int)value; }
        }

        public double Y
        {
            get { return _y; }
            set { _y = value; _pointY = (int)value; }
        }

        public double bX
        {
            get { return _bx; }
            set { _bx = value; }
        }

        public double bY
        {
            get { return _by; }
            set { _by = value; }
        }

        // положение на экране при последнем выводе или перемещении
        public double Px { get { return _pointX; } }

        public double Py { get { return _pointY; } }

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Подпись точки или, для точки линии, длины слева (над линией) и справа (под линией);
        /// LabelOther... заменяют длину своим текстом. Значок рисуется для видимых типов.
        /// </summary>
        public void DrawPoint(Graphics g, bool vlab, bool preview, bool _smoot)
        {
            // With vlab false nothing is drawn, not even the marker. Coordinates outside the int
            // range are also skipped.
            if (!vlab || _x <= int.MinValue || _x >= int.MaxValue || _y <= int.MinValue || _y >= int.MaxValue) return;
            g.SmoothingMode = _smoot ? System.Drawing.Drawing2D.SmoothingMode.AntiAlias : System.Drawing.Drawing2D.SmoothingMode.None;
            if (Line == null)
            {
                if (PointType != grPointType.ptInVisible)
                    using (Brush b = new SolidBrush(_color)) g.FillEllipse(b, (float)_x - 2, (float)_y - 2, 4, 4);
                Label.DrawPoint(g, vlab, _smoot);
                return;
            }
            string length = Line.Length.ToString("0.00");
            // A temporary line shows only its length, at size 8, and only when the length is
            // positive. No point label is drawn for it.
            if (Line.LineType == grLineType.ltTemp)
            {
                if (Line.Length > 0) Label.DrawText(g, length, 8, false);
                return;
            }
            if (Line.DrawLengthLeft || Line.LineType == grLineType.ltLabel)
                Label.DrawText(g, Line.LabelOtherLeftXY ? Line.LabelTextLeftXY : length, Line.HeightLabelLeftXY, Line.HeadDownLeftXY);
            if (Line.DrawLengthRight)
                Label.DrawText(g, Line.LabelOtherRightXY ? Line.LabelTextRightXY : length, Line.HeightLabelRightXY, !Line.HeadDownRightXY);
            Label.DrawPoint(g, vlab, _smoot);
        }

        public void MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            _prMove = true;
            // Cursor.Position is in screen coordinates, so the drag offset does not depend on
            // which control raised the event.
            _posX = Cursor.Position.X;
            _posY = Cursor.Position.Y;
            _startX = _pointX;
            _startY = _pointY;
        }

        public void MouseMove(object sender, MouseEventArgs e, PictureBox panel)
        {
            if (e.Button != MouseButtons.Left || !_prMove) return;
            // The start plus the cursor offset is clamped to the panel. With _startX = 50 and a
            // move of −80, the result is 0; with width 400 and a result of 450, it is 400.
            _pointX = Math.Max(0, Math.Min(panel.Width, _startX + (Cursor.Position.X - _posX)));
            _pointY = Math.Max(0, Math.Min(panel.Height, _startY + (Cursor.Position.Y - _posY)));
            // Only the screen position moves here; bX and bY change only through SetNewCoord.
            panel.Invalidate();
        }

        public void MouseUp(object sender, MouseEventArgs e)
        {
            // After release, MouseMove ignores moves until the next left-button MouseDown.
            if (e.Button == MouseButtons.Left) _prMove = false;
        }

        // новое положение в координатах плана
        public void SetNewCoord(PointD point)
        {
            bX = point.X;
            bY = point.Y;
        }
    }
}
