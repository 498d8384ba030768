using System.Drawing;

namespace clsMapView
{
    /// <summary>
    /// Полигон слоя: bPoint - вершины в координатах плана, Point - они же на экране.
    /// </summary>
    public class grPolygon
    {
        public PointD[] bPoint = new PointD[0];
        public Point[] Point = new Point[0];
        public grPoint LabelPoint;
    }
}
