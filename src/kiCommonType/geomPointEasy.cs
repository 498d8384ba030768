/*
 * Holds a read-only point: X and Y coordinates, a Num label, an Error value, a Kind string and a
 * Radius; none of these can change after construction.
 */
namespace kiCommonType
{
    public class geomPointEasy
    {
        private string cNum;
        private string cKind;
        private double dX, dY, dError;
        private double dRadius;

        /// <summary>
        /// Leaves Radius at zero for points created without one.
        /// </summary>
        public geomPointEasy(double x, double y, string num, double error, string kind)
        {
            cNum = num;
            dX = x; dY = y;
            dError = error;
            cKind = kind;
            dRadius = 0;
        }

        /// <summary>
        /// Same as the other constructor, but stores the given radius.
        /// </summary>
        public geomPointEasy(double x, double y, string num, double error, string kind, double radius)
        {
            cNum = num;
            dX = x; dY = y;
            dError = error;
            cKind = kind;
            dRadius = radius;
        }

        public string Num
        {
            get { return cNum; }
        }
        public string Kind
        {
            get { return cKind; }
        }
        public double X
        {
            get { return dX; }
        }
        public double Y
        {
            get { return dY; }
        }
        public double Error
        {
            get { return dError; }
        }
        public double Radius
        {
            get { return dRadius; }
        }
    }
}
