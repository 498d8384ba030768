/*
 * Models one segment of a plan drawing and paints it on a GDI+ Graphics in a style chosen by its
 * grLineType: walls, windows, doors, stairs, balcony, thin, dotted, temporary and label lines.
 * Each line keeps two endpoint pairs. The drawing pair is what the paint methods use; the base
 * pair gives lengths, the label anchor and the stair scale. Painting is split into
 * DrawLineFirstStep0, DrawLineFirstStep1, DrawLineFirstStep2, DrawLineLast and DrawLineLabel, each
 * handling only some types. The white fill from DrawLineFirstStep2 covers the middle of the stroke
 * from DrawLineFirstStep1, so those two must run in that order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using grPointType = garveRo.grPointType;

namespace clsMapView {
  public class grLine {
    /// <summary>
    /// Drawing coordinates of the start (_x1,_y1) and end (_x2,_y2). Every paint method reads
    /// these, and X1..Y2 expose them.
    /// </summary>
    private double _x1 = 0;
    private double _y1 = 0;
    private double _x2 = 0;
    private double _y2 = 0;
    /// <summary>
    /// Base coordinates. They equal the drawing ones at construction and change only through
    /// bX1..bY2. Length, LengthX, LengthY, BegPoint, EndPoint and LabelPosition use them, and the
    /// stair methods compare their span with the drawing span to scale the stair size.
    /// </summary>
    private double _bx1 = 0;
    private double _by1 = 0;
    private double _bx2 = 0;
    private double _by2 = 0;
    public double _lx1 = 0;
    public double _ly1 = 0;
    public double _lx2 = 0;
    public double _ly2 = 0;

    /// <summary>
    /// Line color behind the Color property. The constructors pass it to _pen, _penout and the
    /// label point, and the first two constructors also pass it to _lpen.
    /// </summary>
    private System.Drawing.Color _color;
    public PictureBox _panel;
    /// <summary>
    /// Two white dashed pens of width 2 for the inner-wall pattern in DrawLineFirstStep2. Both are
    /// built by InnerSetup.
    /// </summary>
    public System.Drawing.Pen innerBlack;
    public System.Drawing.Pen innerWhite;

    public System.Drawing.Color ColorSelect;
    public System.Drawing.Color ColorUnSelect;


    /// <summary>
    /// Label point created by every constructor at LabelPosition, with this line as its owner.
    /// DrawLineLabel and the Color setter dereference it, and Release nulls it.
    /// </summary>
    public grPoint LabelPoint;
    public grLineType _lineType;

    /// <summary>
    /// _pen is the main pen, with the constructor's width, used for thin, dotted, stair and detail
    /// strokes. _penout is the wide colored wall stroke. _penin is a narrower white stroke laid
    /// over _penout so only two colored edges remain. _lpen is a width-1 pen for label guide lines.
    /// </summary>
    public System.Drawing.Pen _pen;
    public System.Drawing.Pen _penout;
    public System.Drawing.Pen _penin;
    public System.Drawing.Pen _lpen;

    /// <summary>
    /// Pen widths per type group, read only when a constructor runs or LineType is set, so changing
    /// them later does not alter pens already built. For an outer wall, the 12-wide colored stroke
    /// under the 10-wide white one leaves a 1-unit colored edge on each side.
    /// </summary>
    public static float WidthOuterStep1 = 12;
    public static float WidthOuterStep2 = 10;
    public static float WidthInnerStep1 = 6;
    public static float WidthInnerStep2 = 4;
    public static float WidthLestnicaStep1 = 3;
    public static float WidthLestnicaStep2 = 1;
    public bool _snapLine = false;
    private bool _snapstart = false;
    private bool _snapend = false;


    private bool drawlengthleft = false;
    private bool drawlengthright = false;
    public bool selectstart = false;
    public bool selectend = false;
    public bool Visible = true;


    /// <summary>
    /// Per-side label settings (left/right, XY/X/Y). Within this class only the second constructor
    /// sets some of them, and DrawLineLabel reads LabelOtherLeftXY and LabelOtherRightXY through
    /// the label point's line.
    /// </summary>
    public bool LabelOtherLeftXY = false;
    public bool LabelOtherLeftX = false;
    public bool LabelOtherLeftY = false;
    public bool LabelOtherRightXY = false;
    public bool LabelOtherRightX = false;
    public bool LabelOtherRightY = false;

    public string LabelTextLeftXY = string.Empty;
    public string LabelTextLeftX = string.Empty;
    public string LabelTextLeftY = string.Empty;
    public string LabelTextRightXY = string.Empty;
    public string LabelTextRightX = string.Empty;
    public string LabelTextRightY = string.Empty;

    public int HeightLabelLeftXY = 10;
    public int HeightLabelLeftX = 10;
    public int HeightLabelLeftY = 10;
    public int HeightLabelRightXY = 10;
    public int HeightLabelRightX = 10;
    public int HeightLabelRightY = 10;

    public bool HeadDownLeftXY = false;
    public bool HeadDownLeftX = false;
    public bool HeadDownLeftY = false;
    public bool HeadDownRightXY = false;
    public bool HeadDownRightX = false;
    public bool HeadDownRightY = false;

    public bool XYOnlyLeft = false;
    public bool XOnlyLeft = false;
    public bool YOnlyLeft = false;
    public bool XYOnlyRight = false;
    public bool XOnlyRight = false;
    public bool YOnlyRight = false;

    /// <summary>
    /// Stair width and arrow inset in base units. DrawLestnica1 and DrawLestnica2 scale them by
    /// drawing length over base length.
    /// </summary>
    public int LestnicaWidth = 70;
    public int LestnicaHeight = 50;

    /// <summary>
    /// Smoothing mode that DrawLineLabel, DrawLineFirstStep0, DrawLineFirstStep1 and DrawLineLast
    /// set at their start. The stair methods switch to SmoothingMode.None for some strokes and set
    /// this value back afterwards; DrawLineFirstStep2 leaves None in place.
    /// </summary>
    public static SmoothingMode DrawMode = SmoothingMode.AntiAlias;

    /// <summary>
    /// Dashes and gaps are both 4 long. The DashOffset of 4 on innerWhite shifts its pattern by one
    /// dash, so where one pen has a dash the other has a gap.
    /// </summary>
    public void InnerSetup()
    {
      innerBlack = new Pen(Brushes.Black);
      innerBlack.Color = Color.White;
      innerBlack.DashPattern = new float[] { 4, 4 };
      innerBlack.Width = 2;

      innerWhite = new Pen(Brushes.Black);
      innerWhite.Color = Color.White;
      innerWhite.DashPattern = new float[] { 4, 4 };
      innerWhite.Width = 2;
      innerWhite.DashOffset = 4;
    }

    /// <summary>
    /// Constructor that takes the left and right length-label flags directly. Both coordinate pairs
    /// start at the given points, and the pen widths follow the type group.
    /// </summary>
    public grLine(double _x1, double _y1, double _x2, double _y2, bool _drawlenghtleft, bool _drawlenghtright, string _name, grLineType _lineType, float _width, Color _color, PictureBox _control)
    {
      Visible = true;
      drawlengthleft = _drawlenghtleft;
      drawlengthright = _drawlenghtright;
      this._x1 = _x1;
      this._y1 = _y1;
      this._x2 = _x2;
      this._y2 = _y2;
      this._bx1 = _x1;
      this._by1 = _y1;
      this._bx2 = _x2;
      this._by2 = _y2;
      this._lineType = _lineType;
      this._color = _color;
      _panel = _control;
      _lpen = new Pen(Brushes.White);
      _lpen.Color = _color;
      _lpen.Width = 1;
      _pen = new Pen(Brushes.White);
      _pen.Color = _color;
      _pen.Width = _width;
      _penout = new Pen(Brushes.White);
      _penout.Color = _color;
      _penin = new Pen(Brushes.White);
      _penin.Color = Color.White;
      // The three width checks cover disjoint groups. Any other type (thin, dot, label, balcony,
      // double stair, temp) leaves _penout and _penin at the Pen default width of 1.
      if (((this._lineType == grLineType.ltOuter) || (this._lineType == grLineType.ltOuterWindow) || (this._lineType == grLineType.ltOuterDoor) || (this._lineType == grLineType.ltOuterDoorWindow)))
      {
        _penout.Width = WidthOuterStep1;
        _penin.Width = WidthOuterStep2;
      }
      if (((this._lineType == grLineType.ltInner) || (this._lineType == grLineType.ltInnerWindow) || (this._lineType == grLineType.ltInnerDoor)))
      {
        _penout.Width = WidthInnerStep1;
        _penin.Width = WidthInnerStep2;
      }
      if (((this._lineType == grLineType.ltLestnicaLeft) || (this._lineType == grLineType.ltLestnicaRight)))
      {
        _penout.Width = WidthLestnicaStep1;
        _penin.Width = WidthLestnicaStep2;
      }
      // Only ltDot gets the 8-on, 4-off dash on _pen.
      if (_lineType == grLineType.ltDot)
      {
        _pen.DashPattern = new float[] { 8, 4 };
      }
      InnerSetup();

      // LabelPosition is read here, after the base coordinates are set, so the label point starts
      // at the base midpoint.
      LabelPoint = new grPoint(int.MinValue, LabelPosition.X, LabelPosition.Y, _name, grPointType.ptInVisible, false, _color, _color, _control, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false, this);
    }

    //линия
    public grLine(double _x1, double _y1, double _x2, double _y2, bool _label, string _name, grLineType _lineType, float _width, Color _color, PictureBox _control)
    {
      // Constructor for a line carrying two fixed label texts. Its settings end up with both
      // length flags true and the XY label enabled on both sides.
      Visible = true;
      drawlengthleft = true;
      drawlengthright = false;
      XYOnlyLeft = true;
      this._x1 = _x1;
      this._y1 = _y1;
      this._x2 = _x2;
      this._y2 = _y2;
      this._bx1 = _x1;
      this._by1 = _y1;
      this._bx2 = _x2;
      this._by2 = _y2;
      this._lineType = _lineType;
      this._color = _color;
      _panel = _control;
      _lpen = new Pen(Brushes.White);
      _lpen.Color = _color;
      _lpen.Width = 1;
      _pen = new Pen(Brushes.White);
      _pen.Color = _color;
      _pen.Width = _width;
      _penout = new Pen(Brushes.White);
      _penout.Color = _color;
      _penin = new Pen(Brushes.White);
      _penin.Color = Color.White;
      if (((this._lineType == grLineType.ltOuter) || (this._lineType == grLineType.ltOuterWindow) || (this._lineType == grLineType.ltOuterDoor) || (this._lineType == grLineType.ltOuterDoorWindow)))
      {
        _penout.Width = WidthOuterStep1;
        _penin.Width = WidthOuterStep2;
      }
      if (((this._lineType == grLineType.ltInner) || (this._lineType == grLineType.ltInnerWindow) || (this._lineType == grLineType.ltInnerDoor)))
      {
        _penout.Width = WidthInnerStep1;
        _penin.Width = WidthInnerStep2;
      }
      if (((this._lineType == grLineType.ltLestnicaLeft) || (this._lineType == grLineType.ltLestnicaRight)))
      {
        _penout.Width = WidthLestnicaStep1;
        _penin.Width = WidthLestnicaStep2;
      }
      if (_lineType == grLineType.ltDot)
      {
        _pen.DashPattern = new float[] { 8, 4 };
      }
      InnerSetup();
      // After the pens are built, each side is switched to its XY label only, with height 4 and
      // the fixed texts below. Setting DrawLengthLeft/Right true makes DrawLineLabel show the
      // label point.
      HeightLabelLeftXY = 4;
      HeightLabelRightXY = 4;
      XYOnlyLeft = true;
      XYOnlyRight = true;
      LabelOtherLeftXY = true;
      LabelOtherRightXY = true;
      DrawLengthLeft = true;
      DrawLengthRight = true;
      LabelTextLeftXY = "номер";
      LabelTextRightXY = "площадь";

      LabelPoint = new grPoint(int.MinValue, LabelPosition.X, LabelPosition.Y, _name, grPointType.ptInVisible, false, _color, _color, _control, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false, this);
    }

    /// <summary>
    /// Constructor with a snap flag per end, read by the ltTemp marker drawing in DrawLineLabel.
    /// The length flags stay false, and the label pen is blue rather than the line color.
    /// </summary>
    public grLine(double _x1, double _y1, bool snap1, double _x2, double _y2, bool snap2, string _name, grLineType _lineType, float _width, Color _color, PictureBox _control)
    {
      Visible = true;
      _snapstart = snap1;
      _snapend = snap2;
      this._x1 = _x1;
      this._y1 = _y1;
      this._x2 = _x2;
      this._y2 = _y2;
      this._bx1 = _x1;
      this._by1 = _y1;
      this._bx2 = _x2;
      this._by2 = _y2;
      this._lineType = _lineType;
      this._color = _color;
      _panel = _control;
      _lpen = new Pen(Brushes.Blue);
      _lpen.Color = Color.Blue;
      _lpen.Width = 1;
      _pen = new Pen(Brushes.White);
      _pen.Color = _color;
      _pen.Width = _width;
      _penout = new Pen(Brushes.White);
      _penout.Color = _color;
      _penin = new Pen(Brushes.White);
      _penin.Color = Color.White;
      if (((this._lineType == grLineType.ltOuter) || (this._lineType == grLineType.ltOuterWindow) || (this._lineType == grLineType.ltOuterDoor) || (this._lineType == grLineType.ltOuterDoorWindow)))
      {
        _penout.Width = WidthOuterStep1;
        _penin.Width = WidthOuterStep2;
      }
      if (((this._lineType == grLineType.ltInner) || (this._lineType == grLineType.ltInnerWindow) || (this._lineType == grLineType.ltInnerDoor)))
      {
        _penout.Width = WidthInnerStep1;
        _penin.Width = WidthInnerStep2;
      }
      if (((this._lineType == grLineType.ltLestnicaLeft) || (this._lineType == grLineType.ltLestnicaRight)))
      {
        _penout.Width = WidthLestnicaStep1;
        _penin.Width = WidthLestnicaStep2;
      }
      if (_lineType == grLineType.ltDot)
      {
        _pen.DashPattern = new float[] { 8, 4 };
      }
      InnerSetup();
      LabelPoint = new grPoint(int.MinValue, LabelPosition.X, LabelPosition.Y, _name, grPointType.ptInVisible, false, _color, _color, _control, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false, this);
    }

    /// <summary>
    /// Drops the label point, main pen and control reference, then forces a garbage collection.
    /// Afterwards DrawLineLabel, the Color setter, Width and any paint path using _pen dereference
    /// null, so the line must not be drawn or recolored again.
    /// </summary>
    public void Release()
    {
      LabelPoint = null;
      _pen = null;
      _panel = null;
      System.GC.Collect();
    }

    /// <summary>
    /// Draws the ltLabel guide line and the ltTemp end markers, turns the label to the line's
    /// angle, then draws the label point. The label is shown when either length flag is set or the
    /// type is ltLabel or ltTemp.
    /// </summary>
    public void DrawLineLabel(Graphics g, bool vlab, bool preview, bool _smoot, bool bmp)
    {
      if (Visible)
      {
        g.SmoothingMode = grLine.DrawMode;
        if (LineType == grLineType.ltLabel)
        {
          // On screen (bmp false) a label line's guide is always drawn. With bmp true it is drawn
          // only when both XY labels of the label point's line are enabled.
          if (!bmp)
            g.DrawLine(_lpen, new Point((int)_x1, (int)_y1), new Point((int)_x2, (int)_y2));
          else
          {

            if (LabelPoint.Line.LabelOtherLeftXY & LabelPoint.Line.LabelOtherRightXY)
              g.DrawLine(_lpen, new Point((int)_x1, (int)_y1), new Point((int)_x2, (int)_y2));
          }
        }
        if (LineType == grLineType.ltTemp)
        {
          // End markers are 6×6 circles centred on each end. Each is filled black if that end was
          // snapped and red otherwise, then outlined with _pen.
          g.FillEllipse(_snapstart ? Brushes.Black : Brushes.Red, (int)(_x1 - 3), (int)(_y1 - 3), 6, 6);
          g.DrawEllipse(_pen, (int)(_x1 - 3), (int)(_y1 - 3), 6, 6);
          g.FillEllipse(_snapend ? Brushes.Black : Brushes.Red, (int)(_x2 - 3), (int)(_y2 - 3), 6, 6);
          g.DrawEllipse(_pen, (int)(_x2 - 3), (int)(_y2 - 3), 6, 6);
        }
        // Angle in degrees from start to end. For example, start (0,0) and end (0,10) give 90, so
        // the label text runs along the line.
        double alpha = Math.Atan2((_y2 - _y1), (_x2 - _x1)) * 180.0 / Math.PI;
        LabelPoint.Label.angle = Convert.ToSingle(alpha);

        LabelPoint.DrawPoint(g, DrawLengthRight || DrawLengthLeft || LineType == grLineType.ltLabel || LineType == grLineType.ltTemp, true, _smoot);
      }
    }

    /// <summary>
    /// Draws a segment plus a square cap at each end, as wide as the pen and turned to the
    /// segment's direction. Each square is centred on an endpoint: with a 12-wide pen it spans
    /// -6..6 along and across the line, extending the stroke 6 units past each end.
    /// </summary>
    public void DrawLine(Graphics g, double ax1, double ay1, double ax2, double ay2, Pen apen, Brush abrush)
    {
       
        g.DrawLine(apen, new PointF((float)ax1, (float)ay1), new PointF((float)ax2, (float)ay2));
        float c = 180 * (float)(Math.Atan2((ay2 - ay1), (ax2 - ax1)) / Math.PI);
         // Each cap is drawn in a frame moved to the endpoint and turned by c degrees. Undoing the
         // rotation and translation in reverse order returns the Graphics transform to what it
         // was, so later drawing is not shifted.
         g.TranslateTransform((float)ax1, (float)ay1);
         g.RotateTransform(c);
        g.FillRectangle(abrush, (float)(-(apen.Width)/2f), (float)(-(apen.Width)/2f), (apen.Width), (apen.Width));
         g.RotateTransform(-c);
         g.TranslateTransform(-(float)ax1, -(float)ay1);

         g.TranslateTransform((float)ax2, (float)ay2);
         g.RotateTransform(c);
        g.FillRectangle(abrush, (float)(-(apen.Width)/2f), (float)(-(apen.Width)/2f), (apen.Width), (apen.Width));
         g.RotateTransform(-c);
         g.TranslateTransform(-(float)ax2, -(float)ay2);
     
    }

    /// <summary>
    /// Draws a single-flight stair along the line: a rail from the start out to the side and along
    /// the far side, rungs between the far side and the line, and a direction arrow. left picks the
    /// sign of the perpendicular offset, and so which side the stair lies on.
    /// </summary>
    public void DrawLestnica1(Graphics g,  bool left)
    {
      // The ratio of drawing length to base length scales the stair. For example, drawing length
      // 100 with base length 200 gives 0.5, so w = 35 and h = 25 with the default 70 and 50.
      double ass = grLayer.Distance(_x1, _y1, _x2, _y2);
      double asb = grLayer.Distance(bX1, bY1, bX2, bY2);
      double w = (left?1:-1)*LestnicaWidth * ass / asb;
      double h = LestnicaHeight * ass / asb;
      var ass1 = Math.Atan2(_y2 - _y1, _x2 - _x1);
      // ass2 is the line direction turned 90 degrees. (x11,y11) and (x22,y22) are the start and
      // end moved w along it, forming the far side.
      var ass2 = ass1 + Math.PI / 2;
      var x11 = _x1 + w * Math.Cos(ass2);
      var y11 = _y1 + w * Math.Sin(ass2);
      DrawLine(g, _x1, _y1, x11, y11, _penout, Brushes.Black);
      var x22 = _x2 + w * Math.Cos(ass2);
      var y22 = _y2 + w * Math.Sin(ass2);
      DrawLine(g, x11, y11, x22, y22, _penout, Brushes.Black);
      
      // Rungs are 5 units apart and cover the drawing length minus h. With the numbers above, 100
      // - 25 = 75 gives count 15, and the loop draws 17 rungs.
      double step = 5;
      ass -= h;
      int count = (int)(ass / step);

      // angle points from the far end back towards the far start, so rungs advance from the line's
      // end towards its start.
      double angle = Math.Atan2(y11 - y22, x11 - x22);

      for (int i = 0; i < count + 2; i++)
      {
        // Each rung is i*step from the end, shifted by 1 minus half the rail width. With the
        // default 3-wide rail the shift is -0.5, so the first rung sits 0.5 units beyond the end,
        // under the rail's cap.
        var xx1 = x22 + ((-_penout.Width / 2f) + 1+i * step) * Math.Cos(angle);
        var yy1 = y22 + ((-_penout.Width / 2f) + 1+ i * step) * Math.Sin(angle);
        var xx2 = _x2 + ((-_penout.Width / 2f) +1+ i * step) * Math.Cos(angle);
        var yy2 = _y2 + ((-_penout.Width / 2f) +1+ i * step) * Math.Sin(angle);
        g.DrawLine(_pen, new PointF((float)xx1, (float)yy1), new PointF((float)xx2, (float)yy2));
      }
       // The line itself runs from the start to half a rail width past the end.
       g.DrawLine(_pen, new PointF((float)_x1, (float)_y1), new PointF((float)(_x2 + (-_penout.Width / 2f) * Math.Cos(angle)), (float)(_y2 + (-_penout.Width / 2f) * Math.Sin(angle))));

      // White inner strokes, drawn with smoothing off, hollow out the two rail segments and leave
      // a colored outline. The smoothing mode is then restored.
      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
      DrawLine(g, _x1, _y1, x11, y11, _penin, Brushes.White);
      DrawLine(g, x11, y11, x22, y22, _penin, Brushes.White);
     g.SmoothingMode = DrawMode;
      
     
      // The arrow runs halfway across the stair, from h/2 inside the start to h/2 inside the end.
      // A 6-unit black dot marks its tail.
      double x01 = _x1 + (w / 2) * Math.Cos(ass2) - (h / 2) * Math.Cos(angle);
      double y01 = _y1 + (w / 2) * Math.Sin(ass2) - (h / 2) * Math.Sin(angle);
      double x02 = _x2 + (w / 2) * Math.Cos(ass2) + (h / 2) * Math.Cos(angle);
      double y02 = _y2 + (w / 2) * Math.Sin(ass2) + (h / 2) * Math.Sin(angle);
      g.FillEllipse(Brushes.Black, (float)x01 - 3, (float)y01 - 3, 6, 6);
      g.DrawLine(_pen, new PointF((float)x01, (float)y01), new PointF((float)x02, (float)y02));

      // The arrowhead is two 10-unit strokes from the tip, each turned 20 degrees to one side of
      // angle, which points back towards the tail.
      float ang = (float)(angle * 180 / Math.PI);
      ang -= 20;
      g.TranslateTransform((float)x02, (float)y02);
      g.RotateTransform(ang);
      g.DrawLine(_pen, 0, 0, 10, 0);
      g.RotateTransform(-ang);
      g.TranslateTransform(-(float)x02, -(float)y02);

      ang += 40;
      g.TranslateTransform((float)x02, (float)y02);
      g.RotateTransform(ang);
      g.DrawLine(_pen, 0, 0, 10, 0);
      g.RotateTransform(-ang);
      g.TranslateTransform(-(float)x02, -(float)y02);

    }
    
    /// <summary>
    /// Variant for ltLestnicaDouble. It always uses the positive perpendicular side, draws the
    /// rails with the main pen and black square caps, and starts the rungs about h from the end
    /// instead of at it.
    /// </summary>
    public void DrawLestnica2(Graphics g)
    {
  
      double ass = grLayer.Distance(_x1, _y1, _x2, _y2);
      double asb = grLayer.Distance(bX1, bY1, bX2, bY2);
      double w = LestnicaWidth * ass / asb;
      double h = LestnicaHeight * ass / asb;
      var ass1 = Math.Atan2(_y2 - _y1, _x2 - _x1);
      var ass2 = ass1 + Math.PI / 2;
      var x11 = _x1 + w * Math.Cos(ass2);
      var y11 = _y1 + w * Math.Sin(ass2);
      var x22 = _x2 + w * Math.Cos(ass2);
      var y22 = _y2 + w * Math.Sin(ass2);
      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
      DrawLine(g, _x1, _y1, x11, y11, _pen, Brushes.Black);
      DrawLine(g, x11, y11, x22, y22, _pen, Brushes.Black);
      g.SmoothingMode = DrawMode;
      double step = 5;
      ass -= h;
      int count = (int)(ass / step);
      // With drawing length 100 and h 25, count is 15 and count2 is 5, so rungs sit at 25, 30, …
      // 80 units from the end.
      int count2 = (int)(h / step);

      double angle = Math.Atan2(y11 - y22, x11 - x22);

      for (int i = count2; i < count + 2; i++)
      {
        var xx1 = x22 + (i * step) * Math.Cos(angle);
        var yy1 = y22 + (i * step) * Math.Sin(angle);
        var xx2 = _x2 + (i * step) * Math.Cos(angle);
        var yy2 = _y2 + (i * step) * Math.Sin(angle);
        g.DrawLine(_pen, new PointF((float)xx1, (float)yy1), new PointF((float)xx2, (float)yy2));
      }
      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
      // Closes the end with a segment from the far end to the line end, then draws the line
      // itself.
      g.DrawLine(_pen, new PointF((float)x22, (float)y22), new PointF((float)_x2, (float)_y2));
      g.DrawLine(_pen, new PointF((float)_x1, (float)_y1), new PointF((float)_x2, (float)_y2));

      g.SmoothingMode = DrawMode;

      double x01 = _x1 + (w / 2) * Math.Cos(ass2) - (h / 2) * Math.Cos(angle);
      double y01 = _y1 + (w / 2) * Math.Sin(ass2) - (h / 2) * Math.Sin(angle);
      double x02 = _x2 + (w / 2) * Math.Cos(ass2) + (h / 2) * Math.Cos(angle);
      double y02 = _y2 + (w / 2) * Math.Sin(ass2) + (h / 2) * Math.Sin(angle);
      g.FillEllipse(Brushes.Black, (float)x01 - 3, (float)y01 - 3, 6, 6);
      g.DrawLine(_pen, new PointF((float)x01, (float)y01), new PointF((float)x02, (float)y02));

      float ang = (float)(angle * 180 / Math.PI);
      ang -= 20;
      g.TranslateTransform((float)x02, (float)y02);
      g.RotateTransform(ang);
      g.DrawLine(_pen, 0, 0, 10, 0);
      g.RotateTransform(-ang);
      g.TranslateTransform(-(float)x02, -(float)y02);

      ang += 40;
      g.TranslateTransform((float)x02, (float)y02);
      g.RotateTransform(ang);
      g.DrawLine(_pen, 0, 0, 10, 0);
      g.RotateTransform(-ang);
      g.TranslateTransform(-(float)x02, -(float)y02);

    }

    /// <summary>
    /// First paint pass: balcony lines as plain _pen strokes, plus the three stair types. Every
    /// other type draws nothing here.
    /// </summary>
    public void DrawLineFirstStep0(Graphics g, bool vlab, bool preview, bool _smoot)
    {
      if (Visible)
      {
       
      g.SmoothingMode = grLine.DrawMode;

      if (LineType == grLineType.ltBalkon)
      {
        g.DrawLine(_pen, new PointF((float)_x1, (float)_y1), new PointF((float)_x2, (float)_y2));

      }

      if (LineType == grLineType.ltLestnicaLeft)
      {
        DrawLestnica1(g, true);
      }

      if (LineType == grLineType.ltLestnicaRight)
      {
        DrawLestnica1(g, false);

      }

      if (LineType == grLineType.ltLestnicaDouble)
      {
        DrawLestnica2(g);

      }
      }
    }

    /// <summary>
    /// Second pass: the colored wall stroke. Outer walls get black square caps turned to the line
    /// at each end; inner walls get black round caps of the stroke's diameter. The caps are black
    /// whatever the line color.
    /// </summary>
    public void DrawLineFirstStep1(Graphics g, bool vlab, bool preview, bool _smoot)
    {
      if (Visible)
      {
      g.SmoothingMode = grLine.DrawMode;

      if (LineType == grLineType.ltOuter)
      {
        g.DrawLine(_penout, new PointF((float)_x1, (float)_y1), new PointF((float)_x2, (float)_y2));
        float c = 180 * (float)(Math.Atan2((_y2 - _y1), (_x2 - _x1)) / Math.PI);
        g.TranslateTransform((float)_x1, (float)_y1);
        g.RotateTransform(c);
        g.FillRectangle(Brushes.Black, (float)(-(_penout.Width) / 2f), (float)(-(_penout.Width) / 2f), (_penout.Width), (_penout.Width));
        g.RotateTransform(-c);
        g.TranslateTransform(-(float)_x1, -(float)_y1);

        g.TranslateTransform((float)_x2, (float)_y2);
        g.RotateTransform(c);
        g.FillRectangle(Brushes.Black, (float)(-(_penout.Width) / 2f), (float)(-(_penout.Width) / 2f), (_penout.Width), (_penout.Width));
        g.RotateTransform(-c);
        g.TranslateTransform(-(float)_x2, -(float)_y2);
      }

      if (LineType == grLineType.ltInner)
      {
        g.DrawLine(_penout, new PointF((float)_x1, (float)_y1), new PointF((float)_x2, (float)_y2));
        g.FillEllipse(Brushes.Black, (float)(_x1 - _penout.Width / 2f), (float)(_y1 - _penout.Width / 2f), (_penout.Width), (_penout.Width));
        g.FillEllipse(Brushes.Black, (float)(_x2 - _penout.Width / 2f), (float)(_y2 - _penout.Width / 2f), (_penout.Width), (_penout.Width));
      }
      }
    }

    /// <summary>
    /// Third pass, with smoothing off. Outer walls get the white inner stroke and white square caps
    /// over the stroke from DrawLineFirstStep1. Inner walls get the two dashed white lines, one
    /// unit either side of the centre line.
    /// </summary>
    public void DrawLineFirstStep2(Graphics g, bool vlab, bool preview, bool _smoot)
    {
      if (Visible)
      {
      g.SmoothingMode = SmoothingMode.None;

      if (LineType == grLineType.ltOuter)
      {
        g.DrawLine(_penin, new PointF((float)_x1, (float)_y1), new PointF((float)_x2, (float)_y2));
        float c = 180 * (float)(Math.Atan2((_y2 - _y1), (_x2 - _x1)) / Math.PI);
        g.TranslateTransform((float)_x1, (float)_y1);
        g.RotateTransform(c);
        g.FillRectangle(Brushes.White, (float)(-(_penin.Width) / 2f), (float)(-(_penin.Width) / 2f), (_penin.Width), (_penin.Width));
        g.RotateTransform(-c);
        g.TranslateTransform(-(float)_x1, -(float)_y1);

        g.TranslateTransform((float)_x2, (float)_y2);
        g.RotateTransform(c);
        g.FillRectangle(Brushes.White, (float)(-(_penin.Width) / 2f), (float)(-(_penin.Width) / 2f), (_penin.Width), (_penin.Width));
        g.RotateTransform(-c);
        g.TranslateTransform(-(float)_x2, -(float)_y2);
      }

      if (LineType == grLineType.ltInner)
      {
        // alfa is the negated direction, so subtracting (sin alfa, cos alfa) moves a point one
        // unit to one side of the line and adding it moves the point to the other. For a line
        // along +x, y1 becomes _y1 - 1 and y3 becomes _y1 + 1.
        double alfa = -Math.Atan2((_y2 - _y1), (_x2 - _x1));
        double x1 = _x1 - 1 * Math.Sin(alfa);
        double y1 = _y1 - 1 * Math.Cos(alfa);
        double x2 = _x2 - 1 * Math.Sin(alfa);
        double y2 = _y2 - 1 * Math.Cos(alfa);
        double x3 = _x1 + 1 * Math.Sin(alfa);
        double y3 = _y1 + 1 * Math.Cos(alfa);
        double x4 = _x2 + 1 * Math.Sin(alfa);
        double y4 = _y2 + 1 * Math.Cos(alfa);
        g.DrawLine(innerBlack, new PointF((float)x1, (float)y1), new PointF((float)x2, (float)y2));
        g.DrawLine(innerWhite, new PointF((float)x3, (float)y3), new PointF((float)x4, (float)y4));
      }
      }
    }

    /// <summary>
    /// Last pass for every type except ltLabel. Dotted, thin and temp lines are drawn as plain _pen
    /// strokes with integer endpoints. Window and door types are drawn in full, each starting from
    /// its colored stroke and white inner stroke.
    /// </summary>
    public void DrawLineLast(Graphics g, bool vlab, bool preview, bool _smoot)
    {
      if (Visible)
      {
      g.SmoothingMode = grLine.DrawMode;

      if (LineType != grLineType.ltLabel)
      {
        if ((LineType == grLineType.ltDot) || (LineType == grLineType.ltThin) || (LineType == grLineType.ltTemp))
          g.DrawLine(_pen, new Point((int)_x1, (int)_y1), new Point((int)_x2, (int)_y2));


        if (LineType == grLineType.ltOuterWindow)
        {
          g.DrawLine(_penout, new PointF((float)_x1, (float)_y1), new PointF((float)_x2, (float)_y2));
          float c = 180 * (float)(Math.Atan2((_y2 - _y1), (_x2 - _x1)) / Math.PI);
          g.TranslateTransform((float)_x1, (float)_y1);
          g.RotateTransform(c);
          g.FillRectangle(Brushes.Black, (float)(-1), (float)(-(_penout.Width) / 2f), 2, (_penout.Width));
          g.RotateTransform(-c);
          g.TranslateTransform(-(float)_x1, -(float)_y1);

          g.TranslateTransform((float)_x2, (float)_y2);
          g.RotateTransform(c);
          g.FillRectangle(Brushes.Black, (float)(-2), (float)(-(_penout.Width) / 2f), 4, (_penout.Width));
          g.RotateTransform(-c);
          g.TranslateTransform(-(float)_x2, -(float)_y2);

          g.DrawLine(_penin, new PointF((float)_x1, (float)_y1), new PointF((float)_x2, (float)_y2));
          float cc = 180 * (float)(Math.Atan2((_y2 - _y1), (_x2 - _x1)) / Math.PI);
          g.TranslateTransform((float)_x1, (float)_y1);
          g.RotateTransform(cc);
          g.FillRectangle(Brushes.White, (float)(0), (float)(-(_penin.Width) / 2f), 2, (_penin.Width));
          g.RotateTransform(-cc);
          g.TranslateTransform(-(float)_x1, -(float)_y1);

          g.TranslateTransform((float)_x2, (float)_y2);
          g.RotateTransform(cc);
          g.FillRectangle(Brushes.White, (float)(-1), (float)(-(_penin.Width) / 2f), 2, (_penin.Width));
          g.RotateTransform(-cc);
          g.TranslateTransform(-(float)_x2, -(float)_y2);

          double alfa = -Math.Atan2((_y2 - _y1), (_x2 - _x1));
          double x1 = _x1 - 2 * Math.Sin(alfa);
          double y1 = _y1 - 2 * Math.Cos(alfa);
          double x2 = _x2 - 2 * Math.Sin(alfa);
          double y2 = _y2 - 2 * Math.Cos(alfa);
          double x3 = _x1 + 2 * Math.Sin(alfa);
          double y3 = _y1 + 2 * Math.Cos(alfa);
          double x4 = _x2 + 2 * Math.Sin(alfa);
          double y4 = _y2 + 2 * Math.Cos(alfa);
          g.DrawLine(_pen, new PointF((float)x1, (float)y1), new PointF((float)x2, (float)y2));
          g.DrawLine(_pen, new PointF((float)x3, (float)y3), new PointF((float)x4, (float)y4));          
        }

        // Inner window: the white inner stroke is shortened by 1.5 at each end so the colored
        // stroke shows there, then a _pen centre line is drawn over it.
        if (LineType == grLineType.ltInnerWindow)
        {
          g.DrawLine(_penout, new Point((int)_x1, (int)_y1), new Point((int)_x2, (int)_y2));

          double angle = Math.Atan2((_y2 - _y1), (_x2 - _x1));
          double x1 = _x1 + 1.5 * Math.Cos(angle);
          double x2 = _x2 - 1.5 * Math.Cos(angle);
          double y1 = _y1 + 1.5 * Math.Sin(angle);
          double y2 = _y2 - 1.5 * Math.Sin(angle);
          g.DrawLine(_penin, new Point((int)x1, (int)y1), new Point((int)x2, (int)y2));

          g.DrawLine(_pen, new Point((int)_x1, (int)_y1), new Point((int)_x2, (int)_y2));
        }

        // Outer door: the inner stroke is shortened by 1 at each end. A 20-unit _pen tick then
        // crosses the midpoint perpendicular to the line, drawn as two 10-unit halves.
        if (LineType == grLineType.ltOuterDoor)
        {
          g.DrawLine(_penout, new Point((int)_x1, (int)_y1), new Point((int)_x2, (int)_y2));

   
          double angle = Math.Atan2((_y2 - _y1), (_x2 - _x1));
          double x1 = _x1 + 1 * Math.Cos(angle);
          double x2 = _x2 - 1 * Math.Cos(angle);
          double y1 = _y1 + 1 * Math.Sin(angle);
          double y2 = _y2 - 1 * Math.Sin(angle);
          g.DrawLine(_penin, new Point((int)x1, (int)y1), new Point((int)x2, (int)y2));
          double ang = angle + Math.PI / 2;
          double cx = (_x1 + _x2) / 2;
          double cy = (_y1 + _y2) / 2;
          double xx1 = cx + 10 * Math.Cos(ang);
          double xx2 = cx - 10 * Math.Cos(ang);
          double yy1 = cy + 10 * Math.Sin(ang);
          double yy2 = cy - 10 * Math.Sin(ang);
          g.DrawLine(_pen, new Point((int)cx, (int)cy), new Point((int)xx1, (int)yy1));
          g.DrawLine(_pen, new Point((int)cx, (int)cy), new Point((int)xx2, (int)yy2));
        }

        // Inner door: same as the outer door, except the inner stroke is shortened by 1.5.
        if (LineType == grLineType.ltInnerDoor)
        {
          g.DrawLine(_penout, new Point((int)_x1, (int)_y1), new Point((int)_x2, (int)_y2));
          double angle = Math.Atan2((_y2 - _y1), (_x2 - _x1));
          double x1 = _x1 + 1.5 * Math.Cos(angle);
          double x2 = _x2 - 1.5 * Math.Cos(angle);
          double y1 = _y1 + 1.5 * Math.Sin(angle);
          double y2 = _y2 - 1.5 * Math.Sin(angle);       
          g.DrawLine(_penin, new Point((int)x1, (int)y1), new Point((int)x2, (int)y2));
          double ang = angle + Math.PI / 2;
          double cx = (_x1 + _x2) / 2;
          double cy = (_y1 + _y2) / 2;
          double xx1 = cx + 10 * Math.Cos(ang);
          double xx2 = cx - 10 * Math.Cos(ang);
          double yy1 = cy + 10 * Math.Sin(ang);
          double yy2 = cy - 10 * Math.Sin(ang);
          g.DrawLine(_pen, new Point((int)cx, (int)cy), new Point((int)xx1, (int)yy1));
          g.DrawLine(_pen, new Point((int)cx, (int)cy), new Point((int)xx2, (int)yy2));
        }

        // Outer door-window: the outer window drawing followed by the door's midpoint tick, using
        // float points rather than the integer points of the door cases.
        if (LineType == grLineType.ltOuterDoorWindow)
        {
          g.DrawLine(_penout, new PointF((float)_x1, (float)_y1), new PointF((float)_x2, (float)_y2));
          float c = 180 * (float)(Math.Atan2((_y2 - _y1), (_x2 - _x1)) / Math.PI);
          g.TranslateTransform((float)_x1, (float)_y1);
          g.RotateTransform(c);
          g.FillRectangle(Brushes.Black, (float)(-1), (float)(-(_penout.Width) / 2f), 2, (_penout.Width));
          g.RotateTransform(-c);
          g.TranslateTransform(-(float)_x1, -(float)_y1);

          g.TranslateTransform((float)_x2, (float)_y2);
          g.RotateTransform(c);
          g.FillRectangle(Brushes.Black, (float)(-2), (float)(-(_penout.Width) / 2f), 4, (_penout.Width));
          g.RotateTransform(-c);
          g.TranslateTransform(-(float)_x2, -(float)_y2);

          g.DrawLine(_penin, new PointF((float)_x1, (float)_y1), new PointF((float)_x2, (float)_y2));
          float cc = 180 * (float)(Math.Atan2((_y2 - _y1), (_x2 - _x1)) / Math.PI);
          g.TranslateTransform((float)_x1, (float)_y1);
          g.RotateTransform(cc);
          g.FillRectangle(Brushes.White, (float)(0), (float)(-(_penin.Width) / 2f), 2, (_penin.Width));
          g.RotateTransform(-cc);
          g.TranslateTransform(-(float)_x1, -(float)_y1);

          g.TranslateTransform((float)_x2, (float)_y2);
          g.RotateTransform(cc);
          g.FillRectangle(Brushes.White, (float)(-1), (float)(-(_penin.Width) / 2f), 2, (_penin.Width));
          g.RotateTransform(-cc);
          g.TranslateTransform(-(float)_x2, -(float)_y2);

          double alfa = -Math.Atan2((_y2 - _y1), (_x2 - _x1));
          double x1 = _x1 - 2 * Math.Sin(alfa);
          double y1 = _y1 - 2 * Math.Cos(alfa);
          double x2 = _x2 - 2 * Math.Sin(alfa);
          double y2 = _y2 - 2 * Math.Cos(alfa);
          double x3 = _x1 + 2 * Math.Sin(alfa);
          double y3 = _y1 + 2 * Math.Cos(alfa);
          double x4 = _x2 + 2 * Math.Sin(alfa);
          double y4 = _y2 + 2 * Math.Cos(alfa);
          g.DrawLine(_pen, new PointF((float)x1, (float)y1), new PointF((float)x2, (float)y2));
          g.DrawLine(_pen, new PointF((float)x3, (float)y3), new PointF((float)x4, (float)y4));

          double angle = Math.Atan2((_y2 - _y1), (_x2 - _x1));
          double ang = angle + Math.PI / 2;
          double cx = (_x1 + _x2) / 2;
          double cy = (_y1 + _y2) / 2;
          double xx1 = cx + 10 * Math.Cos(ang);
          double xx2 = cx - 10 * Math.Cos(ang);
          double yy1 = cy + 10 * Math.Sin(ang);
          double yy2 = cy - 10 * Math.Sin(ang);
          g.DrawLine(_pen, new PointF((float)cx, (float)cy), new PointF((float)xx1, (float)yy1));
          g.DrawLine(_pen, new PointF((float)cx, (float)cy), new PointF((float)xx2, (float)yy2));
        }
      }
      }
    }

    /// <summary>
    /// X1..Y2 read and write the drawing coordinates only. The base pair and the label point do not
    /// change.
    /// </summary>
    public double X1
    {
      get { return _x1; }
      set { _x1 = value; }
    }

    public double Y1
    {
      get { return _y1; }
      set { _y1 = value; }
    }

    public double X2
    {
      get { return _x2; }
      set { _x2 = value; }
    }

    public double Y2
    {
      get { return _y2; }
      set { _y2 = value; }
    }

    /// <summary>
    /// bX1..bY2 write the base coordinates. The label point was placed from them at construction,
    /// and these setters do not move it.
    /// </summary>
    public double bX1
    {
      get { return _bx1; }
      set { _bx1 = value; }
    }

    public double bY1
    {
      get { return _by1; }
      set { _by1 = value; }
    }

    public double bX2
    {
      get { return _bx2; }
      set { _bx2 = value; }
    }

    public double bY2
    {
      get { return _by2; }
      set { _by2 = value; }
    }

    /// <summary>
    /// Base-coordinate length divided by 100. For example, ends (0,0) and (300,400) give 500 / 100
    /// = 5, while LengthX and LengthY give 3 and 4.
    /// </summary>
    public double Length
    {
      get { return grLayer.Distance(bX1, bY1, bX2, bY2) / 100; }
    }

    public double LengthX
    {
      get { return Math.Abs(bX1 - bX2) / 100; }
    }

    public double LengthY
    {
      get { return Math.Abs(bY1 - bY2) / 100; }
    }

    /// <summary>
    /// Flags read by DrawLineLabel to decide whether the label point is shown.
    /// </summary>
    public bool DrawLengthLeft
    {
      get { return drawlengthleft; }
      set
      {
        drawlengthleft = value;
      }

    }

    public bool DrawLengthRight
    {
      get { return drawlengthright; }
      set
      {
        drawlengthright = value;
      }
    }

    /// <summary>
    /// Built fresh from the base coordinates on each read.
    /// </summary>
    public PointD BegPoint
    {
      get { return new PointD(bX1, bY1); }
    }

    public PointD EndPoint
    {
      get { return new PointD(bX2, bY2); }
    }

    /// <summary>
    /// Replaces _pen and _lpen with new pens in the new color. New pens start at width 1, so a
    /// width set earlier on _pen is replaced. _penout keeps its old color, and the ltDot dash is
    /// reapplied. This needs LabelPoint, so it fails after Release.
    /// </summary>
    public System.Drawing.Color Color
    {
      get { return _color; }
      set
      {
        _color = value;
        _pen = new Pen(Brushes.White);
        _pen.Color = _color;
        _lpen = new Pen(Brushes.White);
        _lpen.Color = _color;

        LabelPoint.Color = _color;
        LabelPoint.Label.TextColor = _color;
        if (_lineType == grLineType.ltDot)
        {
          _pen.DashPattern = new float[] { 8, 4 };
        }
      }
    }

    /// <summary>
    /// Reapplies the ltDot dash and recomputes the _penout/_penin widths for the outer and inner
    /// wall groups. Stair and other types keep the current widths.
    /// </summary>
    public grLineType LineType
    {
      get { return _lineType; }
      set
      {
        _lineType = value;
        if (_lineType == grLineType.ltDot)
        {
          _pen.DashPattern = new float[] { 8, 4 };
        }
        if (((this._lineType == grLineType.ltOuter) || (this._lineType == grLineType.ltOuterWindow) || (this._lineType == grLineType.ltOuterDoor) || (this._lineType == grLineType.ltOuterDoorWindow)))
        {
          _penout.Width = WidthOuterStep1;
          _penin.Width = WidthOuterStep2;
        }
        if (((this._lineType == grLineType.ltInner) || (this._lineType == grLineType.ltInnerWindow) || (this._lineType == grLineType.ltInnerDoor)))
        {
          _penout.Width = WidthInnerStep1;
          _penin.Width = WidthInnerStep2;
        }
      }
    }

    /// <summary>
    /// Reads and writes the width of _pen only; the wall pens are untouched.
    /// </summary>
    public float Width
    {
      get { return _pen.Width; }
      set
      {
        _pen.Width = value;
      }
    }

    /// <summary>
    /// Midpoint of the drawing coordinates, truncated toward zero by the int cast. For example, X1
    /// 3 and X2 6 give 4.
    /// </summary>
    public int CenterX
    {
      get { return (int)((X1 + X2) / 2); }
    }

    public int CenterY
    {
      get { return (int)((Y1 + Y2) / 2); }
    }

    /// <summary>
    /// Midpoint of the base coordinates, used by the constructors to place the label point.
    /// </summary>
    public PointD LabelPosition
    {
      get { return new PointD((bX1 + bX2) / 2, (bY1 + bY2) / 2); }
    }
  }
}
