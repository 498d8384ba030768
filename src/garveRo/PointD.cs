/*
 * Defines a mutable value-type pair of double X and Y coordinates.
 */
namespace garveRo
{
    /// <summary>
    /// Because this is a struct, assigning a PointD copies both coordinates, so setting X on a copy
    /// leaves the original unchanged.
    /// </summary>
    public struct PointD
    {
        private double _x;
        private double _y;

        public PointD(double x, double y)
        {
            _x = x;
            _y = y;
        }

        public double X
        {
            get
            {
                return (_x);
            }
            set
            {
                _x = value;
            }

        }

        public double Y
        {
            get
            {
                return (_y);
            }
            set
            {
                _y = value;
            }

        }
    }

}
