/*
 * Holds a planar point with an error value and a number label, plus a test of whether a point lies
 * inside a polygon by counting edge crossings.
 */
using kiCommonType;

namespace garveRo
{
    #region структуры
    public struct PointOL
    {
        private double _x;
        private double _y;
        private double _error;
        private string _num;

        public PointOL(double x, double y)
        {
            _x = x;
            _y = y;
            _error = 0;
            _num = "";
        }

        public PointOL(double x, double y, double error, string num)
        {
            _x = x;
            _y = y;
            _error = error;
            _num = num;
        }

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public double Error
        {
            get { return _error; }
            set { _error = value; }
        }

        public string Num
        {
            get { return _num; }
            set { _num = value; }
        }
    }
    #endregion

    public class OLGeodezy
    {
        #region InPolygon
        /// <summary>
        /// Проверяет входит ли точка в полигон.
        /// </summary>
        public static bool InPolygon(PointOL[] mp, double x, double y)
        {
            bool f = false;
            // j trails i, starting at the last vertex, so each edge, including the closing one, is
            // tested once. The half-open Y test rejects horizontal edges, so the division never
            // sees a zero denominator. Example: for the square (0,0),(2,0),(2,2),(0,2) and point
            // (1,1), only the left edge's crossing lies left of x=1, so the result is true.
            for (int i=0, j=mp.Length-1;i<mp.Length;j=i++)
            {
                if (
                    ((mp[i].Y <= y && y < mp[j].Y) ||
                    (mp[j].Y <= y && y < mp[i].Y)) &&
                    (x > (mp[j].X - mp[i].X)*(y-mp[i].Y)/(mp[j].Y-mp[i].Y)+mp[i].X)
                    )
                    f = !f;
            }
            return f;
        }
        #endregion
    }
}
