/*
 * Holds one drawable point of a picture and draws it on a GDI+ surface as a marker chosen by
 * PointType (triangles, squares, a cross, circles, a ring or an arc), together with its MyLabel
 * caption. Every constructor sets coordinates, colours, Pen, Brush and the label in the same
 * pattern; the variants differ only in label font size, label angle, ring radius and dash style,
 * or arc angle and radius. DrawPoint and DrawOnlyPoint cache the pixel position they drew at in
 * _pointX/_pointY. The mouse handlers move that cached position while a drag is active, and
 * SelectPoint hit-tests against it. A drag needs Moving to be true, then MouseDown, MouseMove and
 * MouseUp in that order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace garveRo
{
    // точка
    public class grPoint
    {
        //*****************************************************************************
        private long _id;               // уникальный ID точки автоматически = счетчику
        /// <summary>
        /// _x and _y are cast to int and drawn directly as pixel positions by DrawPoint and
        /// DrawOnlyPoint, so they must already be in surface coordinates when drawing happens.
        /// </summary>
        private double _x;              // координата x в метрах
        private double _y;              // координата y в метрах

        /// <summary>
        /// Every constructor first copies _x/_y into the base pair. Only a negative ID lets the
        /// bx/by arguments replace that copy, and SetNewCoord also rewrites them.
        /// </summary>
        private double _bx;              // координата bx в метрах(базовая)
        private double _by;              // координата by в метрах(базовая)

        private Color _color;           // цвет
       
 
        /// <summary>
        /// Set only by the constructors and exposed read-only through IsDel; it is also handed to
        /// the label.
        /// </summary>
        private bool _isDel = false;    // удаленная

        /// <summary>
        /// Gate for dragging: MouseDown starts a drag only while this is true.
        /// </summary>
        private bool _moving = false;   // перемещается
        // рисование перемещение
        private bool _prMove = false;   // перемещается
        /// <summary>
        /// _posPointX/_posPointY hold the cursor's screen position at the press, _dxPoint/_dyPoint
        /// hold the cached pixel position at the press, and _curPoint holds the working clamped
        /// result.
        /// </summary>
        private int _posPointY = 0;
        private int _posPointX = 0;
        private int _dxPoint = 0;
        private int _dyPoint = 0;
        private int _curPointX = 0;
        private int _curPointY = 0;
        /// <summary>
        /// Last pixel position the point was drawn or dragged to; SelectPoint, Px and Py read it.
        /// </summary>
        private int _pointX = 0;
        private int _pointY = 0;

        /// <summary>
        /// Added to every drawing coordinate and to Lx/Ly; SetNewCoord resets both to zero.
        /// </summary>
        private int _px = 0;            // смещение вывода точки относительно координат
        private int _py = 0;

        public grPointType PointType;

        public grLineType CircleType;

        /// <summary>
        /// _angle is in radians and is converted to degrees for DrawArc. Both values are set only
        /// by the arc constructor and used only when PointType is ptArcCenter.
        /// </summary>
        private double _angle = 0;      // угол для дуги
        private double _r = 0;          // радиус для дуги

        /// <summary>
        /// Radius is only tested for being above zero to select the ring branch; the circle is
        /// actually sized by _radiusreal.
        /// </summary>
        public double Radius = 0;       // радиус для кольца
        public int _radiusreal = 0;

        public grLine Line;     // линия на которой лежит точка
        //*****************************************************************************

        // подпись
        public MyLabel Label;

        // карандаш
        public Pen Pen;
        /// <summary>
        /// A SolidBrush of the point colour for ptSolid and ptSquaredSolid, otherwise white. The
        /// ring constructor uses Transparent and the arc constructor always uses white.
        /// </summary>
        public Brush Brush;


        // цвет когда точка выделена панелью лебел для перемещения
        public Color ColorSelect;
        // цвет нормальный
        public Color ColorUnSelect;


        public long ID              // ID точки
        {
            get { return _id; }
            set { _id = value; }
        }

        public double X             // координата x
        {
            get { return _x; }
            set { _x = value; }
        }
        public double Y             // координата y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// Lx/Ly add the drawing offset to the stored coordinates, while Px/Py return the cached
        /// pixel position from the last draw or drag.
        /// </summary>
        public double Lx            // координата смещения подписи
        {
            get { return _x + _px; }
        }

        public double Ly            // координата смещения подписи
        {
            get { return _y + _py; }
        }
        public double Px            // координата смещения подписи
        {
            get { return _pointX; }
        }

        public double Py            // координата смещения подписи
        {
            get { return _pointY; }
        }

        public double bX             // координата x
        {
            get { return _bx; }
            set { _bx = value; }
        }
        public double bY             // координата y
        {
            get { return _by; }
            set { _by = value; }
        }

        /// <summary>
        /// Replaces Pen with a new width-1 pen and rebuilds Brush from the current PointType.
        /// Change PointType before Color, or the brush keeps the old fill rule. The new pen also
        /// loses any dash pattern the ring constructor gave the old one.
        /// </summary>
        public Color Color          // цвет
        {
            get { return _color; }
            set
            {
                _color = value;
                Pen = new Pen(Brushes.White, 1);
                Pen.Color = _color;

                if ((PointType == grPointType.ptSolid) || (PointType == grPointType.ptSquaredSolid))
                {
                    Brush = new SolidBrush(_color);
                }
                else
                {
                    Brush = Brushes.White;
                }
            }
        }

        /// <summary>
        /// Writes the same _color field and rebuilds the same Pen and Brush as Color; it does not
        /// touch the label's colour.
        /// </summary>
        public Color TextColor          // цвет
        {
            get { return _color; }
            set
            {
                _color = value;
                Pen = new Pen(Brushes.White, 1);
                Pen.Color = _color;

                if ((PointType == grPointType.ptSolid) || (PointType == grPointType.ptSquaredSolid))
                {
                    Brush = new SolidBrush(_color);
                }
                else
                {
                    Brush = Brushes.White;
                }
            }
        }
        public bool IsDel             // удалена со слоя или нет
        {
            get { return _isDel; }
        }

        public bool Moving            // перемещается слой или нет
        {
            get { return _moving; }
            set { _moving = value; }
        }

        // конструктор
        public grPoint(long _id, double _x, double _y, string _name, grPointType _pointType, bool _isDel, bool _isItalic,
                        Color _color, Color _colorLabel, PictureBox _control, int dx, int dy, double bx, double by, bool pointer = false)
        {
            // _colorLabel is kept only as ColorSelect; the marker and the label are both created
            // in _color.
            Color _col = _color;
            this.ColorSelect = _colorLabel;

            this.ColorUnSelect = _color;

            this._id = _id;

            this._moving = false;


            this._x = _x;
            this._y = _y;
            this._bx = _x;
            this._by = _y;

            // double.MinValue marks "not given". Example: id = -3, bx = 10, by = double.MinValue
            // gives _bx = 10 and _by = _y. For non-negative ids the bx/by arguments are ignored.
            if (_id < 0)
            {
                if (bx != double.MinValue) this._bx = bx;
                if (by != double.MinValue) this._by = by;
            }

            this.PointType = _pointType;

            this._color = _col;

            this._isDel = _isDel;


            Pen = new Pen(Brushes.White, 1);
            Pen.Color = _col;

            // Only the two solid types get a fill in the point colour; the others are filled
            // white, so hollow markers still cover what lies beneath them.
            if ((_pointType == grPointType.ptSolid) || (_pointType == grPointType.ptSquaredSolid))
            {
                Brush = new SolidBrush(_col);
            }
            else

            {
                Brush = Brushes.White;
            }

            // выводим на екран подпись
            {
                // The label gets a back reference to this point and is offset by dx/dy, which are
                // passed unchanged to MyLabel.
                Label = new MyLabel(_color, _name, _isDel, _isItalic, this, dx, dy);


                Label.Pointer = pointer;
            }
        }

         //конструктор для дуги
        public grPoint(long _id, double _x, double _y, string _name, grPointType _pointType, bool _isDel, bool _isItalic,
                        Color _color, Color _colorLabel, PictureBox _control, double angle, double R)
        {
            // Arc variant: the base coordinates always equal _x/_y, and the fill is always white
            // whatever the type.
            Color _col = _color;
            this.ColorSelect = _colorLabel;

            this.ColorUnSelect = _color;

            this._id = _id;

            this._moving = false;

            this._x = _x;
            this._y = _y;
            this._bx = _x;
            this._by = _y;

           
            this.PointType = _pointType;

            this._color = _col;

            this._isDel = _isDel;


            Pen = new Pen(Brushes.White, 1);
            Pen.Color = _col;
            
            Brush = Brushes.White;
            
            // The label sits 20 px right and R + 15 px above the centre, clearing the arc's top.
            // Example: R = 40 gives a dy of -55.
            Label = new MyLabel(_color, _name, _isDel, _isItalic, this, 20, (int)-R - 15);
            Label.Pointer = false;


            // These two values are read only by the ptArcCenter branch of the draw methods.
            _angle = angle;
            _r = R;


        }
       
        // точка
        // конструктор увеличенного шрифта - для расчета
        public grPoint(long _id, double _x, double _y, string _name, grPointType _pointType, bool _isDel, bool _isItalic,
                        Color _color, Color _colorLabel, PictureBox _control, int dx, int dy, double bx, double by, bool pointer, float sizefont)
        {
            // Same as the first constructor except that sizefont is passed to MyLabel for a larger
            // caption.
            Color _col = _color;
            this.ColorSelect = _colorLabel;

            this.ColorUnSelect = _color;

            this._id = _id;

            this._moving = false;


            this._x = _x;
            this._y = _y;
            this._bx = _x;
            this._by = _y;

            if (_id < 0)
            {
                if (bx != double.MinValue) this._bx = bx;
                if (by != double.MinValue) this._by = by;
            }

            this.PointType = _pointType;

            this._color = _col;

            this._isDel = _isDel;

            Pen = new Pen(Brushes.White, 1);
            Pen.Color = _col;

            if ((_pointType == grPointType.ptSolid) || (_pointType == grPointType.ptSquaredSolid))
            {
                Brush = new SolidBrush(_col);
            }
            else
            {
                Brush = Brushes.White;
            }

            // выводим на екран подпись
            {
                Label = new MyLabel(_color, _name, _isDel, _isItalic, this, dx, dy, sizefont);

                Label.Pointer = pointer;
            }

        }

        // конструктор кольца
        public grPoint(long _id, double _x, double _y, string _name, grPointType _pointType, grLineType _linetype, bool _isDel, bool _isItalic,
                        Color _color, Color _colorLabel, PictureBox _control, int dx, int dy, double bx, double by, bool pointer, double radius)
        {
            // радиус в пикселах
            Radius = radius;

            // Ring variant: unlike the others, it stores the line type and styles the pen from it.
            Color _col = _color;
            this.ColorSelect = _colorLabel;

            this.ColorUnSelect = _color;

            this._id = _id;

            this._moving = false;

            this._x = _x;
            this._y = _y;
            this._bx = _x;
            this._by = _y;

            if (_id < 0)
            {
                if (bx != double.MinValue) this._bx = bx;
                if (by != double.MinValue) this._by = by;
            }

            this.PointType = _pointType;

            this._color = _col;

            this._isDel = _isDel;

            this.CircleType = _linetype;

            Pen = new Pen(Brushes.White, 1);
            Pen.Color = _col;
            // Dash values are in pen-width units, and the width is 1, so ltDot is 8 px drawn then
            // 4 px gap.
            if (CircleType == grLineType.ltDot)
            {
                Pen.DashPattern = new float[] { 8, 4 };
            }
            // Dash, gap, short dash, gap: 8, 4, 2, 4.
            if (CircleType == grLineType.ltDotPoint)
            {
                Pen.DashPattern = new float[] { 8, 4, 2, 4 };
            }
            // One long dash followed by two short ones, each separated by 4 px gaps. Any other
            // line type keeps a solid pen.
            if (CircleType == grLineType.ltDotPointPoint)
            {
                Pen.DashPattern = new float[] { 8, 4, 2, 4, 2, 4 };
            }
            // A transparent brush leaves the inside of the ring unpainted.
            Brush = Brushes.Transparent;

            // Only this constructor draws the label in _colorLabel rather than _color.
            Label = new MyLabel(_colorLabel, _name, _isDel, _isItalic, this, dx, dy);
            Label.Pointer = pointer;

        }

        // конструктор для повернутой подписи - при открытии старого файла

        // точка
        public grPoint(long _id, double _x, double _y, string _name, grPointType _pointType, bool _isDel, bool _isItalic,
                        Color _color, Color _colorLabel, PictureBox _control, int dx, int dy, double bx, double by, int angle, bool pointer)
        {
            // Same as the first constructor, plus a label rotation assigned after the label
            // exists.
            Color _col = _color;
            this.ColorSelect = _colorLabel;

            this.ColorUnSelect = _color;

            this._id = _id;

            this._moving = false;


            this._x = _x;
            this._y = _y;
            this._bx = _x;
            this._by = _y;

            if (_id < 0)
            {
                if (bx != double.MinValue) this._bx = bx;
                if (by != double.MinValue) this._by = by;
            }

            this.PointType = _pointType;

            this._color = _col;

            this._isDel = _isDel;


            Pen = new Pen(Brushes.White, 1);
            Pen.Color = _col;

            if ((_pointType == grPointType.ptSolid) || (_pointType == grPointType.ptSquaredSolid))
            {
                Brush = new SolidBrush(_col);
            }
            else
            {
                Brush = Brushes.White;
            }

            // выводим на екран подпись
            {
                Label = new MyLabel(_color, _name, _isDel, _isItalic, this, dx, dy);

                Label.Pointer = pointer;
                // Must come after the MyLabel constructor, which has no angle parameter here.
                Label.angle = angle;
            }
        }


        // конструктор увеличенного шрифта для расчета + поворот
        public grPoint(long _id, double _x, double _y, string _name, grPointType _pointType, bool _isDel, bool _isItalic,
                        Color _color, Color _colorLabel, PictureBox _control, int dx, int dy, double bx, double by, bool pointer, float sizefont, int angle)
        {
            // Combines the larger label font of the sizefont constructor with the label rotation
            // of the previous one.
            Color _col = _color;
            this.ColorSelect = _colorLabel;

            this.ColorUnSelect = _color;

            this._id = _id;

            this._moving = false;


            this._x = _x;
            this._y = _y;
            this._bx = _x;
            this._by = _y;

            if (_id < 0)
            {
                if (bx != double.MinValue) this._bx = bx;
                if (by != double.MinValue) this._by = by;
            }

            this.PointType = _pointType;

            this._color = _col;

            this._isDel = _isDel;

            Pen = new Pen(Brushes.White, 1);
            Pen.Color = _col;

            if ((_pointType == grPointType.ptSolid) || (_pointType == grPointType.ptSquaredSolid))
            {
                Brush = new SolidBrush(_col);
            }
            else
            {
                Brush = Brushes.White;
            }

            // выводим на екран подпись
            {
                Label = new MyLabel(_color, _name, _isDel, _isItalic, this, dx, dy, sizefont);


                Label.Pointer = pointer;
                Label.angle = angle;
            }
        }



        // освобождение ресурсов
        public void Release()
        {
            // After this, DrawPoint and DrawOnlyLabel dereference a null Label and throw
            // NullReferenceException, so call it only once the point will no longer be drawn.
            // GC.Collect forces a full collection.
            Label = null;
            GC.Collect();
        }

        // отрисовка
        public void DrawPoint(Graphics g, bool vlab, bool preview, bool _smoot)
        {
            // The label is drawn first, with the caller's smoothing choice. The marker is then
            // drawn without anti-aliasing, and that mode stays set on g after return.
            Label.DrawPoint(g, vlab, _smoot);

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            if (PointType != grPointType.ptArcCenter)
            {

                // Guards the int casts: a double outside int range has no defined cast result, and
                // NaN fails every comparison, so such points draw no marker.
                if (_x > int.MinValue && _x < int.MaxValue && _y > int.MinValue && _y < int.MaxValue)
                {
                    // Upward triangle 8 px wide with its apex 4 px above and its base 3 px below
                    // the centre. Example: a centre of (100,50) gives (100,46), (104,53) and
                    // (96,53). The 1×1 ellipse marks the exact centre.
                    if (PointType == grPointType.ptGGS)
                    {
                        g.FillPolygon(this.Brush, new Point[] {new Point((int)(_x + _px), (int)(_y + _py - 4)),
                                                           new Point((int)(_x + _px + 4), (int)(_y + _py + 3)),
                                                           new Point((int)(_x + _px - 4), (int)(_y + _py + 3))});
                        g.DrawPolygon(this.Pen, new Point[] {new Point((int)(_x + _px), (int)(_y + _py - 4)),
                                                           new Point((int)(_x + _px + 4), (int)(_y + _py + 3)),
                                                           new Point((int)(_x + _px - 4), (int)(_y + _py + 3))});
                        g.DrawEllipse(Pen, (int)(_x + _px), (int)(_y + _py), 1, 1);
                    }
                    else
                        if (PointType == grPointType.ptMZ)
                        {
                            // Mirror of the previous triangle: apex 4 px below the centre, base 3
                            // px above.
                            g.FillPolygon(this.Brush, new Point[] {new Point((int)(_x + _px), (int)(_y + _py + 4)),
                                                           new Point((int)(_x + _px + 4), (int)(_y + _py -3)),
                                                           new Point((int)(_x + _px - 4), (int)(_y + _py -3))});
                            g.DrawPolygon(Pen, new Point[] {new Point((int)(_x + _px), (int)(_y + _py + 4)),
                                                           new Point((int)(_x + _px + 4), (int)(_y + _py -3)),
                                                           new Point((int)(_x + _px - 4), (int)(_y + _py -3))});
                            g.DrawEllipse(Pen, (int)(_x + _px), (int)(_y + _py), 1, 1);
                        }
                        else
                            if (PointType == grPointType.ptOMS)
                            {
                                // A 9×9 square starting 4 px left of and above the centre;
                                // DrawRectangle's outline reaches one pixel further than the fill.
                                g.FillRectangle(this.Brush, (int)(_x - 4 + _px), (int)(_y - 4 + _py), 9, 9);
                                g.DrawRectangle(Pen, (int)(_x - 4 + _px), (int)(_y - 4 + _py), 9, 9);

                                g.DrawEllipse(Pen, (int)(_x + _px), (int)(_y + _py), 1, 1);
                            }
                            else
                                if (PointType == grPointType.ptGPS)
                                {
                                    // A cross with 10 px arms through the centre, overlaid with a
                                    // 4 px circle and the centre dot.
                                    g.DrawLine(this.Pen, (int)(_x + _px - 5), (int)(_y + _py), (int)(_x + _px + 5), (int)(_y + _py));
                                    g.DrawLine(this.Pen, (int)(_x + _px), (int)(_y - 5 + _py), (int)(_x + _px), (int)(_y + 5 + _py));
                                    g.FillEllipse(this.Brush, (int)(_x - 2 + _px), (int)(_y - 2 + _py), 4, 4);
                                    g.DrawEllipse(this.Pen, (int)(_x + _px - 2), (int)(_y - 2 + _py), 4, 4);

                                    g.DrawEllipse(Pen, (int)(_x + _px), (int)(_y + _py), 1, 1);
                                }
                                else
                                    if (PointType == grPointType.ptPSO)
                                    {
                                        // Small 4 px circle plus the centre dot, with no other
                                        // shape.
                                        g.FillEllipse(Brush, (int)(_x - 2 + _px), (int)(_y - 2 + _py), 4, 4);
                                        g.DrawEllipse(this.Pen, (int)(_x + _px - 2), (int)(_y - 2 + _py), 4, 4);
                                        g.DrawEllipse(Pen, (int)(_x + _px), (int)(_y + _py), 1, 1);
                                    }
                                    else
                                        if ((PointType == grPointType.ptSquaredSolid) || (PointType == grPointType.ptSquaredNoSolid))
                                        {
                                            // 8×8 square; for ptSquaredNoSolid the fill is the
                                            // white brush.
                                            g.FillRectangle(this.Brush, (int)(_x - 4 + _px), (int)(_y - 4 + _py), 8, 8);
                                            g.DrawRectangle(Pen, (int)(_x - 4 + _px), (int)(_y - 4 + _py), 8, 8);
                                        }
                                        else
                                            if (Radius > 0)
                                            {
                                                // Reached only when PointType matched none of the
                                                // shapes above. The bounding box spans the centre ±
                                                // _radiusreal, so _radiusreal = 12 draws a 24×24
                                                // circle.
                                                g.DrawEllipse(Pen, (int)(_x + _px - _radiusreal), (int)(_y - _radiusreal + _py), 2 * _radiusreal, 2 * _radiusreal);
                                            }
                                            else
                                            {
                                                // An invisible point draws no marker, but its label
                                                // is still drawn and its cached position is updated,
                                                // so SelectPoint can still find it.
                                                if (PointType != grPointType.ptInVisible)
                                                {

                                                    g.FillEllipse(Brush, (int)(_x - 2 + _px), (int)(_y - 2 + _py), 4, 4);
                                                    g.DrawEllipse(Pen, (int)(_x + _px - 2), (int)(_y - 2 + _py), 4, 4);
                                                }

                                            }
                }
            }
            else
            {
                // Draws a radius line from the centre straight up for _r + 5 px. The arc starts at
                // -90°, which is 12 o'clock because y grows downward, and sweeps clockwise by
                // _angle converted to degrees. Example: _angle = 1.5708 gives 90°, a quarter arc
                // from the top to the right side. This branch has no int-range guard.
                g.DrawLine(this.Pen, (int)(_x + _px), (int)(_y + _py), (int)(_x + _px), (int)(_y + _py - _r - 5));
                g.DrawArc(this.Pen, (int)(_x + _px - _r), (int)(_y + _py - _r), (float)(2 * _r), (float)(2 * _r), -90, (float)(_angle * 180 / Math.PI));
            }

            // This cache is what SelectPoint and the drag start use. It is skipped during a drag
            // so the dragged position is not overwritten.
            if (!_prMove)
            {
                if (_x > int.MinValue && _x < int.MaxValue && _y > int.MinValue && _y < int.MaxValue)
                {
                    _pointX = (int)(_x + _px);
                    _pointY = (int)(_y + _py);
                }
            }
        }

        /// <summary>
        /// Same marker logic and caching as DrawPoint but without drawing the label; a change to
        /// one marker shape must be repeated in both methods.
        /// </summary>
        public void DrawOnlyPoint(Graphics g, bool vlab, bool preview, bool _smoot)
        {

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            if (PointType != grPointType.ptArcCenter)
            {

                if (_x > int.MinValue && _x < int.MaxValue && _y > int.MinValue && _y < int.MaxValue)
                {
                    if (PointType == grPointType.ptGGS)
                    {
                        g.FillPolygon(this.Brush, new Point[] {new Point((int)(_x + _px), (int)(_y + _py - 4)),
                                                           new Point((int)(_x + _px + 4), (int)(_y + _py + 3)),
                                                           new Point((int)(_x + _px - 4), (int)(_y + _py + 3))});
                        g.DrawPolygon(this.Pen, new Point[] {new Point((int)(_x + _px), (int)(_y + _py - 4)),
                                                           new Point((int)(_x + _px + 4), (int)(_y + _py + 3)),
                                                           new Point((int)(_x + _px - 4), (int)(_y + _py + 3))});
                        g.DrawEllipse(Pen, (int)(_x + _px), (int)(_y + _py), 1, 1);
                    }
                    else
                        if (PointType == grPointType.ptMZ)
                        {
                            g.FillPolygon(this.Brush, new Point[] {new Point((int)(_x + _px), (int)(_y + _py + 4)),
                                                           new Point((int)(_x + _px + 4), (int)(_y + _py -3)),
                                                           new Point((int)(_x + _px - 4), (int)(_y + _py -3))});
                            g.DrawPolygon(Pen, new Point[] {new Point((int)(_x + _px), (int)(_y + _py + 4)),
                                                           new Point((int)(_x + _px + 4), (int)(_y + _py -3)),
                                                           new Point((int)(_x + _px - 4), (int)(_y + _py -3))});
                            g.DrawEllipse(Pen, (int)(_x + _px), (int)(_y + _py), 1, 1);
                        }
                        else
                            if (PointType == grPointType.ptOMS)
                            {
                                g.FillRectangle(this.Brush, (int)(_x - 4 + _px), (int)(_y - 4 + _py), 9, 9);
                                g.DrawRectangle(Pen, (int)(_x - 4 + _px), (int)(_y - 4 + _py), 9, 9);

                                g.DrawEllipse(Pen, (int)(_x + _px), (int)(_y + _py), 1, 1);
                            }
                            else
                                if (PointType == grPointType.ptGPS)
                                {
                                    g.DrawLine(this.Pen, (int)(_x + _px - 5), (int)(_y + _py), (int)(_x + _px + 5), (int)(_y + _py));
                                    g.DrawLine(this.Pen, (int)(_x + _px), (int)(_y - 5 + _py), (int)(_x + _px), (int)(_y + 5 + _py));
                                    g.FillEllipse(this.Brush, (int)(_x - 2 + _px), (int)(_y - 2 + _py), 4, 4);
                                    g.DrawEllipse(this.Pen, (int)(_x + _px - 2), (int)(_y - 2 + _py), 4, 4);

                                    g.DrawEllipse(Pen, (int)(_x + _px), (int)(_y + _py), 1, 1);
                                }
                                else
                                    if (PointType == grPointType.ptPSO)
                                    {
                                        g.FillEllipse(Brush, (int)(_x - 2 + _px), (int)(_y - 2 + _py), 4, 4);
                                        g.DrawEllipse(this.Pen, (int)(_x + _px - 2), (int)(_y - 2 + _py), 4, 4);
                                        g.DrawEllipse(Pen, (int)(_x + _px), (int)(_y + _py), 1, 1);
                                    }
                                    else
                                        if ((PointType == grPointType.ptSquaredSolid) || (PointType == grPointType.ptSquaredNoSolid))
                                        {
                                            g.FillRectangle(this.Brush, (int)(_x - 4 + _px), (int)(_y - 4 + _py), 8, 8);
                                            g.DrawRectangle(Pen, (int)(_x - 4 + _px), (int)(_y - 4 + _py), 8, 8);
                                        }
                                        else
                                            if (Radius > 0)
                                            {
                                                g.DrawEllipse(Pen, (int)(_x + _px - _radiusreal), (int)(_y - _radiusreal + _py), (int)(2 * _radiusreal), (int)(2 * _radiusreal));
                                            }
                                            else
                                            {
                                                if (PointType != grPointType.ptInVisible)
                                                {
                                                    g.FillEllipse(Brush, (int)(_x - 2 + _px), (int)(_y - 2 + _py), 4, 4);
                                                    g.DrawEllipse(Pen, (int)(_x + _px - 2), (int)(_y - 2 + _py), 4, 4);
                                                }

                                            }
                }
            }
            else
            {
                g.DrawLine(this.Pen, (int)(_x + _px), (int)(_y + _py), (int)(_x + _px), (int)(_y + _py - _r - 5));
                g.DrawArc(this.Pen, (int)(_x + _px - _r), (int)(_y + _py - _r), (float)(2 * _r), (float)(2 * _r), -90, (float)(_angle * 180 / Math.PI));
            }

            if (!_prMove)
            {
                if (_x > int.MinValue && _x < int.MaxValue && _y > int.MinValue && _y < int.MaxValue)
                {
                    _pointX = (int)(_x + _px);
                    _pointY = (int)(_y + _py);
                }
            }
        }

        // рисование label
        public void DrawOnlyLabel(Graphics g, bool vlab, bool preview, bool _smoot)
        {
            // Draws only the caption; the marker and the cached position are not touched.
            Label.DrawPoint(g, vlab, _smoot);
        }

        // обработчик мыши проверка не перемещение ли точки
        public void MouseDown(object sender, MouseEventArgs e)
        {

            // Records the screen cursor position and the current cached pixel position; MouseMove
            // measures from both. Nothing happens unless _moving is set.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (_moving)
                {
                    _prMove = true;
                    _posPointY = Cursor.Position.Y;
                    _posPointX = Cursor.Position.X;

                    _dxPoint = _pointX;
                    _dyPoint = _pointY;
                }
            }
        }

        // обработчик мыши проверка не перемещение ли точки
        public void MouseMove(object sender, MouseEventArgs e, PictureBox panel)
        {

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {

                if (_prMove)
                {


                    // New position = start position + cursor travel. Example: cached (120,80),
                    // press at screen (500,300), cursor now at (510,290) gives (130,70). Screen
                    // coordinates work here because only their difference is used.
                    _curPointX = (int)(_dxPoint + (Cursor.Position.X - _posPointX));
                    _curPointY = (int)(_dyPoint + (Cursor.Position.Y - _posPointY));

                    // Clamps to 0..panel.Width and 0..panel.Height inclusive, so the point can sit
                    // exactly on the right or bottom edge.
                    if (_curPointY < 0) _curPointY = 0;
                    if (_curPointX < 0) _curPointX = 0;
                    if (_curPointX > panel.Width) _curPointX = panel.Width;
                    if (_curPointY > panel.Height) _curPointY = panel.Height;

                    // Only the cached pixel position moves; _x/_y are untouched. The first draw
                    // after MouseUp recomputes the cache from _x + _px, so a caller must read
                    // Px/Py before then to keep the new place.
                    _pointY = _curPointY;
                    _pointX = _curPointX;
                }
            }
        }

        // обработчик мыши проверка не перемещение ли точки
        public void MouseUp(object sender, MouseEventArgs e)
        {

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {

                // Ends the drag on any left release, even if no drag was started.
                _prMove = false;
            }

        }

        // расчитать новое положение смещения point в мм
        public void SetNewCoord(PointD point)
        {

            // Clears the drawing offsets and stores the given point as the base coordinates; _x/_y
            // are left as they are.
            _px = 0;
            _py = 0;

            bX = point.X;
            bY = point.Y;
        }

        // возвращает найденную в радиусе поиска точку

        public grPoint SelectPoint(int x, int y)
        {
            grPoint pnt = null;
            // Hits when the distance is under 4 px on both axes, which is a 7×7 square around the
            // cached position. Example: cached (100,50) matches (103,47) but not (104,50). The
            // non-short-circuit & gives the same result here because both operands are plain
            // comparisons.
            if ((Math.Abs(x - _pointX) < 4) & (Math.Abs(y - _pointY) < 4)) pnt = this;

            return pnt;
        }

    }
}
