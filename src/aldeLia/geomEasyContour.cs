/*
 * Holds a contour of points and its type. The constructor computes three values once: the area by
 * the shoelace formula, the length of the polyline through the stored points, and pi times the
 * first point's radius. The second constructor appends the first point so that the length includes
 * the closing segment. The static calculators can also be called on their own.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using alvaVel;
using System.Windows;

namespace aldeLia
{
    public class geomEasyContour
    {
        geomEasyContourType _ContourType = geomEasyContourType.cotUnknown;
        geomPointItem[] _PointArray = null;
        double _Square = 0;
        double _Len = 0;
        double _Circle = 0;

        /// <summary>
        /// Keeps the array as given. The length therefore covers only segments between listed
        /// points and omits the closing one unless the caller repeated the first point.
        /// </summary>
        public geomEasyContour(geomEasyContourType aContourType, geomPointItem[] aPointArray)
        {
            _ContourType = aContourType;
            _PointArray = aPointArray;

            _Square = CalcConturSquare(_PointArray);
            _Len = CalcConturLenght(_PointArray);

            _Circle = CalcConturCircle(_PointArray);
        }

        // подправленный - линии контура всегда замкнуты
        public geomEasyContour(geomEasyContourType aContourType, geomPointItem[] aPointArray, bool addendpoint)
        {
            _ContourType = aContourType;

            List<geomPointItem> LpointArray = new List<geomPointItem>();
            LpointArray.AddRange(aPointArray);
            // For points A, B, C the stored array becomes A, B, C, A. An empty input stays empty.
            if (aPointArray.Length > 0)
                LpointArray.Add(aPointArray[0]);

            _PointArray = LpointArray.ToArray();

            // The area uses the original array because CalcConturSquare closes the ring itself. A
            // repeated first point would only add a zero term.
            _Square = CalcConturSquare(aPointArray);
            _Len = CalcConturLenght(_PointArray);

            _Circle = CalcConturCircle(_PointArray);
        }

        /// <summary>
        /// Shoelace formula on the ring closed by repeating point 0. For the square (0,0), (2,0),
        /// (2,2), (0,2) the terms sum to -8, and half the absolute value gives 4. The absolute
        /// value makes either point order give the same area. At least one point is needed, since
        /// index 0 is read.
        /// </summary>
        public static double CalcConturSquare(geomPointItem[] aPointArray)
        {
            double[] X = new double[aPointArray.Length + 1];
            double[] Y = new double[aPointArray.Length + 1];

            for (int i = 0; i < aPointArray.Length; i++)
            {
                X[i] = aPointArray[i].pntX;
                Y[i] = aPointArray[i].pntY;
            }
            X[aPointArray.Length] = aPointArray[0].pntX;
            Y[aPointArray.Length] = aPointArray[0].pntY;

            double S = 0;
            for (int i = 1; i < X.Length; i++)
            {
                S = S + (((X[i] * Y[i - 1]) - (X[i - 1] * Y[i])));
            }
            S = (Math.Abs(S) / 2);

            return S;
        }

        /// <summary>
        /// Sums the distances between consecutive points; fewer than two points give 0. For
        /// example, (0,0), (3,4), (3,0) gives 5 + 4 = 9.
        /// </summary>
        public static double CalcConturLenght(geomPointItem[] aPointArray)
        {
            double L = 0;
            double x1 = 0;
            double y1 = 0;
            double x2 = 0;
            double y2 = 0;

            if (aPointArray.Length > 1)
            {
                for (int i = 0; i < aPointArray.Length - 1; i++)
                {
                    x1 = aPointArray[i].pntX; y1 = aPointArray[i].pntY;
                    x2 = aPointArray[i + 1].pntX; y2 = aPointArray[i + 1].pntY;

                    L = L + Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
                }
            }

            return L;
        }

        /// <summary>
        /// Returns pi times the radius of the first point only, or 0 for an empty array. A radius
        /// of 2 gives about 6.283.
        /// </summary>
        public static double CalcConturCircle(geomPointItem[] aPointArray)
        {
            double res = 0;
            
            if (aPointArray.Length > 0)
            {
                res = Math.PI * aPointArray[0].pntRadius;
            }

            return res;
        }

        #region Properties
        public geomEasyContourType ContourType
        {
            get { return _ContourType; }
        }
        public geomPointItem[] PointArray
        {
            get { return _PointArray; }
        }
        public double Square
        {
            get { return _Square; }
        }
        public double Lenght
        {
            get { return _Len; }
        }
        public double Circle
        {
            get { return _Circle; }
        }
        #endregion
    }
}
