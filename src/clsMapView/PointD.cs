/*
 * A mutable 2D point with X and Y coordinates and some extra state. Snap and SnapLine record that
 * the point came from snapping to a grLine. Use tells whether the point holds a meaningful value.
 * Because it is a struct, assigning it copies the coordinates and flags. Changing X on a copy, for
 * example one read from a list, leaves the original unchanged.
 */
namespace clsMapView
{
    /// <summary>
    /// Структура для описания двухмерного вектора
    /// </summary>
    public struct PointD
    {
        double _x;
        double _y;
        bool _snap;
		bool _use;
        /// <summary>
        /// Because null is assigned here, grLine is a reference type, so copies of the point share
        /// the same line object.
        /// </summary>
        grLine _snapLine;

        /// <summary>
        /// Конструктор векторной структуры
        /// </summary>
        /// <param name="x">Координата Х</param>
        /// <param name="y">Координата Y</param>
        public PointD(double x, double y)
        {
            _x = x;
            _y = y;
            _snap = false;
			// The coordinate constructor marks the point as used and not snapped.
			_use = true;
            _snapLine = null;
        }
		/// <summary>
		/// Конструктор векторной структуры
		/// </summary>		
		/// <param name="use">Параметр для присваивания use_value</param>
		public PointD(bool use)
		{
			_x = 0;
			_y = 0;
			_snap = false;
			// This constructor always gives the point (0, 0) with Use false, the same state as
			// default(PointD).
			_use = false;
            _snapLine = null;
		}
        /// <summary>
        /// Координата вектора по Х
        /// </summary>
        public double X
        {
            get { return _x; }
            set { _x = value; }
        }
        /// <summary>
        /// Координата вектора по Y
        /// </summary>
        public double Y 
        {
            get { return _y; }
            set { _y = value; }
        }
        /// <summary>
        /// Признак, что точка образовалась под влиянием привязки к примитиву
        /// </summary>
        public bool Snap 
        {
            get { return _snap; }
            set { _snap = value; }
        }
        /// <summary>
        /// Линия с привязкой
        /// </summary>
        public grLine SnapLine
        {
            get { return _snapLine; }
            set { _snapLine = value; }
        }

        /// <summary>
        /// Признак использования точки
        /// </summary>
        public bool Use
        {
            get { return _use; }
            set { _use = value; }
        }
    }
}
