/*
 * Stores a named polygon as its own copy of the vertex coordinates and computes their arithmetic
 * mean. Both constructors build new PointD instances from the inputs. The three-point constructor
 * closes the triangle by repeating the first vertex as a fourth element. Point returns the
 * internal array itself, so assigning its elements changes the polygon.
 */
using kiCommonType;

namespace garveRo
{
    /// <summary>
    /// Класс, определяющий полигон
    /// </summary>
    public class SmallPolygon
    {
        private PointD[] _bpoint; //вершины полигона
        private string _name;

        #region Конструкторы
        public SmallPolygon(PointD[] _ppoint, string _name)
        {
            _bpoint = new PointD[_ppoint.Length];
            for (int i = 0; i < _ppoint.Length; i++)
            {
                _bpoint[i] = new PointD(_ppoint[i].X,
                                        _ppoint[i].Y);
            }
            this._name = _name;
        }

        public SmallPolygon(PointD a, PointD b, PointD c, string _name)
        {
            _bpoint = new PointD[4];
            _bpoint[0] = new PointD(a.X, a.Y);
            _bpoint[1] = new PointD(b.X, b.Y);
            _bpoint[2] = new PointD(c.X, c.Y);
            _bpoint[3] = new PointD(a.X, a.Y);
            this._name = _name;
        }
        #endregion

        /// <summary>
        /// Получить геометрический центр полигона. При вычислении среднего арифметического учитывается первая точка объекта
        /// </summary>
        /// <returns></returns>
        public PointD GetCenter()
        {
            double center_x = 0d;
            double center_y = 0d;

            // The closing vertex is summed too. For a triangle (0,0), (3,0), (0,3), the four
            // points give (3/4, 3/4) = (0.75, 0.75), not the centroid (1, 1).
            foreach (PointD point in Point)
            {
                center_x += point.X;
                center_y += point.Y;
            }

            // An empty vertex array yields (0, 0) and avoids a division by zero.
            if (Point.Length != 0)
            {
                center_x /= Point.Length;
                center_y /= Point.Length;
            }

            return new PointD(center_x, center_y);
        }

      

        #region Свойства

        /// <summary>
        /// Вершины фигуры (последняя вершина повторяет первую)
        /// </summary>
        public PointD[] Point{get {return this._bpoint;}}

        public string Name {get { return this._name;}}

        #endregion
    }
}
