/*
 * One layer of a plan. It holds raster, polygon, line and point lists and draws them in ordered
 * passes. It also finds the line or line end under the cursor, snaps points to line ends, to
 * orthogonals and to the grid, and saves its lines to XML and loads them back. Selection honours
 * the layer's select flag and visibility, and every loop works on an array copy of its list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace clsMapView
{
    /// <summary>
    /// Слой плана: растры, полигоны, линии и точки. Линии рисуются проходами (сплошные, лестницы и
    /// балконы, черное тело стен, белая середина стен, окна и двери, подписи), чтобы стены, сходящиеся
    /// в углу, не перекрывали друг друга.
    /// </summary>
    public class grLayer
    {
        public List<grRastr> _lstRastr = new List<grRastr>();
        public List<grPolygon> _lstPolygon = new List<grPolygon>();
        public List<grLine> _lstLine = new List<grLine>();
        public List<grPoint> _lstPoint = new List<grPoint>();

        public string Name;             // имя слоя
        public bool LayerVisible;       // слой отображается
        public bool Preview;            // режим чертежа
        /// <summary>
        /// When false, SelectLinePoint and SelectLine always return null.
        /// </summary>
        private bool _select;           // объекты слоя выбираются мышью

        /// <summary>
        /// Saving and loading both use the invariant culture, so decimal points in files do not
        /// depend on system settings.
        /// </summary>
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public grLayer(bool select, bool visible, string name)
        {
            _select = select;
            LayerVisible = visible;
            Name = name;
        }

        public static double Distance(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }

        // расстояние от точки до отрезка
        private static double DistanceToSegment(double x, double y, double x1, double y1, double x2, double y2)
        {
            double l2 = (x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1);
            if (l2 == 0) return Distance(x, y, x1, y1);
            // t is the projection of the point onto the segment, clamped to 0..1. Example: segment
            // (0,0)-(10,0) and point (15,3) give t = 1.5, clamped to 1, so the distance is to
            // (10,0): sqrt(25+9) ≈ 5.83.
            double t = Math.Max(0, Math.Min(1, ((x - x1) * (x2 - x1) + (y - y1) * (y2 - y1)) / l2));
            return Distance(x, y, x1 + t * (x2 - x1), y1 + t * (y2 - y1));
        }

        /// <summary>
        /// vlab - экран (подписи), bmp - вывод в файл: линии-выноски рисуются только с подписями.
        /// </summary>
        public void Draw(Graphics g, bool smoot, bool vlab, bool bmp)
        {
            if (!LayerVisible) return;
            // Every pass walks this one snapshot, so the passes see the same lines in the same
            // order.
            grLine[] lines = _lstLine.ToArray();
            g.SmoothingMode = grLine.DrawMode;
            foreach (grLine l in lines)
                if (l.Visible && l.LineType == grLineType.ltSolid) g.DrawLine(l._pen, (float)l.X1, (float)l.Y1, (float)l.X2, (float)l.Y2);
            // Each pass finishes over all lines before the next starts, so later layers of any
            // line cover earlier layers of every other line.
            foreach (grLine l in lines) l.DrawLineFirstStep0(g, vlab, Preview, smoot);
            foreach (grLine l in lines) l.DrawLineFirstStep1(g, vlab, Preview, smoot);
            foreach (grLine l in lines) l.DrawLineFirstStep2(g, vlab, Preview, smoot);
            foreach (grLine l in lines) l.DrawLineLast(g, vlab, Preview, smoot);
            foreach (grLine l in lines) l.DrawLineLabel(g, vlab, Preview, smoot, bmp);
            // Points are drawn last, above all lines.
            foreach (grPoint p in _lstPoint.ToArray()) p.DrawPoint(g, vlab, Preview, smoot);
        }

        /// <summary>
        /// Конец выбранной линии под курсором (5 пикселей): отмечает selectstart или selectend.
        /// </summary>
        public grLine SelectLinePoint(int x, int y, grLine current)
        {
            if (!_select || !LayerVisible || current == null) return null;
            current.selectstart = Distance(x, y, current.X1, current.Y1) <= 5;
            // The start end is tested first, so on a line shorter than the radius a click near
            // both ends marks only the start.
            current.selectend = !current.selectstart && Distance(x, y, current.X2, current.Y2) <= 5;
            return current.selectstart || current.selectend ? current : null;
        }

        /// <summary>
        /// Ближайшая линия слоя в 5 пикселях от курсора. prRightClick - при нажатой правой кнопке,
        /// prSet - линия нулевой длины (ее выбор удаляет ее со слоя). select - снять отметки концов.
        /// </summary>
        public grLine SelectLine(int x, int y, bool select, out bool prRightClick, out bool prSet)
        {
            prRightClick = false;
            prSet = false;
            grLine found = null;
            if (!_select || !LayerVisible) return null;
            // Starts at the 5-pixel radius; with <=, a later line at an equal distance replaces an
            // earlier one.
            double min = 5;
            foreach (grLine l in _lstLine.ToArray())
            {
                double d = DistanceToSegment(x, y, l.X1, l.Y1, l.X2, l.Y2);
                if (l.Visible && d <= min) { min = d; found = l; }
            }
            if (found != null && select)
            {
                // Picking the line body clears any end marked by SelectLinePoint.
                found.selectstart = found.selectend = false;
                // Reads the live button state rather than a value from an event.
                prRightClick = (Control.MouseButtons & MouseButtons.Right) != 0;
                prSet = found.bX1 == found.bX2 && found.bY1 == found.bY2;
            }
            return found;
        }

        /// <summary>
        /// Привязка точки point (в координатах плана; x, y - она же на экране) к концам линий слоя в
        /// радиусе dist пикселей, иначе к ортогонали от anchor (если anchor.Use) и к узлу самой
        /// мелкой включенной сетки.
        /// </summary>
        public PointD GetPointMinDistance(PointD point, PointD anchor, int x, int y, int dist, bool grid1, bool grid10, bool grid100, out bool snap)
        {
            snap = false;
            // min narrows as closer ends are found, so the nearest end wins.
            double min = dist;
            double pl = 0;
            PointD res = point;
            foreach (grLine l in _lstLine.ToArray())
            {
                if (!l.Visible) continue;
                double lb = Distance(l.bX1, l.bY1, l.bX2, l.bY2);
                // pl is the ratio of a line's X/Y length to its bX/bY length, taken from the last
                // visible line whose bX/bY length is nonzero; it scales coordinate gaps into the
                // pixel radius.
                if (lb > 0) pl = Distance(l.X1, l.Y1, l.X2, l.Y2) / lb;
                double d1 = Distance(x, y, l.X1, l.Y1);
                double d2 = Distance(x, y, l.X2, l.Y2);
                if (d1 <= min) { min = d1; res = l.BegPoint; res.SnapLine = l; snap = true; }
                // The end is tested after the start with <=, so it wins a tie.
                if (d2 <= min) { min = d2; res = l.EndPoint; res.SnapLine = l; snap = true; }
            }
            // Snapping to a line end skips the orthogonal and grid steps.
            if (snap) return res;
            if (anchor.Use && pl > 0)
            {
                if (Math.Abs(point.X - anchor.X) * pl <= dist) res.X = anchor.X;
                // Example: pl 0.5 and dist 5 give a snap to the anchor's X when |point.X -
                // anchor.X| <= 10.
                if (Math.Abs(point.Y - anchor.Y) * pl <= dist) res.Y = anchor.Y;
            }
            // The finest grid that is on wins: 1 before 10 before 100; 0 means no grid.
            double step = grid1 ? 1 : grid10 ? 10 : grid100 ? 100 : 0;
            if (step > 0)
            {
                // Only coordinates not already taken from the anchor are rounded. Example: X
                // 1234.6 with the 10-step grid becomes 1230.
                if (res.X == point.X) res.X = Math.Round(point.X / step) * step;
                if (res.Y == point.Y) res.Y = Math.Round(point.Y / step) * step;
                snap = true;
            }
            return res;
        }

        // настройки подписей линии, сохраняемые в файле
        private static readonly string[] LabelFields = {
            "LabelOtherLeftXY", "LabelOtherLeftX", "LabelOtherLeftY", "LabelOtherRightXY", "LabelOtherRightX", "LabelOtherRightY",
            "LabelTextLeftXY", "LabelTextLeftX", "LabelTextLeftY", "LabelTextRightXY", "LabelTextRightX", "LabelTextRightY",
            "HeightLabelLeftXY", "HeightLabelLeftX", "HeightLabelLeftY", "HeightLabelRightXY", "HeightLabelRightX", "HeightLabelRightY",
            "HeadDownLeftXY", "HeadDownLeftX", "HeadDownLeftY", "HeadDownRightXY", "HeadDownRightX", "HeadDownRightY",
            "XYOnlyLeft", "XOnlyLeft", "YOnlyLeft", "XYOnlyRight", "XOnlyRight", "YOnlyRight", "LestnicaWidth", "LestnicaHeight" };

        private void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xa.Value = value;
        }

        /// <summary>
        /// Сохраняет линии слоя и масштаб плана в XML.
        /// </summary>
        public void SaveXML(string filename, string mapscale)
        {
            XmlDocument xmlFile = new XmlDocument();
            xmlFile.AppendChild(xmlFile.CreateXmlDeclaration("1.0", "utf-8", null));
            // The root's name is checked by LoadXML, which rejects any other root.
            XmlNode Root = xmlFile.AppendChild(xmlFile.CreateElement("Plan"));
            AddAttribute(xmlFile, Root, "Name", Name);
            AddAttribute(xmlFile, Root, "MapScale", mapscale);
            foreach (grLine l in _lstLine.ToArray())
            {
                XmlNode xl = Root.AppendChild(xmlFile.CreateElement("Line"));
                AddAttribute(xmlFile, xl, "X1", l.bX1.ToString(Inv));
                AddAttribute(xmlFile, xl, "Y1", l.bY1.ToString(Inv));
                AddAttribute(xmlFile, xl, "X2", l.bX2.ToString(Inv));
                AddAttribute(xmlFile, xl, "Y2", l.bY2.ToString(Inv));
                AddAttribute(xmlFile, xl, "LineType", l.LineType.ToString());
                AddAttribute(xmlFile, xl, "Width", l.Width.ToString(Inv));
                // The colour is stored as its ARGB integer, which Color.FromArgb turns back into
                // the colour on load.
                AddAttribute(xmlFile, xl, "Color", l.Color.ToArgb().ToString());
                AddAttribute(xmlFile, xl, "Text", l.LabelPoint.Label.Text);
                AddAttribute(xmlFile, xl, "DrawLengthLeft", l.DrawLengthLeft.ToString());
                AddAttribute(xmlFile, xl, "DrawLengthRight", l.DrawLengthRight.ToString());
                foreach (string f in LabelFields)
                    AddAttribute(xmlFile, xl, f, Convert.ToString(typeof(grLine).GetField(f).GetValue(l), Inv));
            }
            xmlFile.Save(filename);
        }

        /// <summary>
        /// Заменяет линии слоя линиями из файла SaveXML; mapscale - сохраненный масштаб.
        /// </summary>
        public bool LoadXML(PictureBox panel, string filename, out string mapscale)
        {
            mapscale = string.Empty;
            XmlDocument xmlFile = new XmlDocument();
            try
            {
                xmlFile.Load(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Открытие файла", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            XmlElement Root = xmlFile.DocumentElement;
            // A wrong root returns before the existing lines are cleared, so the layer keeps them.
            if (Root == null || Root.Name != "Plan") return false;
            mapscale = Root.GetAttribute("MapScale");
            _lstLine.Clear();
            // GetElementsByTagName also finds Line elements nested at any depth below the root.
            foreach (XmlElement xl in Root.GetElementsByTagName("Line"))
            {
                // Parses the enum name that SaveXML wrote with ToString.
                grLineType lt = (grLineType)Enum.Parse(typeof(grLineType), xl.GetAttribute("LineType"));
                // These attributes must hold values in the form SaveXML writes; only the load
                // above is inside the try, so a bad value throws out of this method.
                grLine l = new grLine(double.Parse(xl.GetAttribute("X1"), Inv), double.Parse(xl.GetAttribute("Y1"), Inv),
                    double.Parse(xl.GetAttribute("X2"), Inv), double.Parse(xl.GetAttribute("Y2"), Inv),
                    bool.Parse(xl.GetAttribute("DrawLengthLeft")), bool.Parse(xl.GetAttribute("DrawLengthRight")), xl.GetAttribute("Text"),
                    lt, float.Parse(xl.GetAttribute("Width"), Inv), Color.FromArgb(int.Parse(xl.GetAttribute("Color"))), panel);
                foreach (string f in LabelFields)
                {
                    System.Reflection.FieldInfo fi = typeof(grLine).GetField(f);
                    // Missing label fields are skipped, leaving the values the grLine constructor
                    // set.
                    if (xl.HasAttribute(f)) fi.SetValue(l, Convert.ChangeType(xl.GetAttribute(f), fi.FieldType, Inv));
                }
                _lstLine.Add(l);
            }
            return true;
        }
    }
}
