/*
 * Holds one contour of a land plot as an ordered list of marked points and a list of segments,
 * with identifiers that tie it to a plot record and to a parent contour. Callers add vertices with
 * AddPoint and AddSegment, then call CalcSquare. CalcSquare computes the polygon area from the
 * points alone and stores it both as Square and as the real area; either can later be overwritten
 * through its setter. Display names depend on the easy and ezp flags and on IndexContur. The
 * bounding-box and centre properties recompute from the points on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using aldeLia;

namespace kiCommonType
{
    public class tmpConturObject
    {
        private long objectId;
        private string objectName;
        private List<tmpMarkPoint> point;
        private List<tmpSegment> segment;
        private double square;
        private double realsquare;
        /// <summary>
        /// Appended in brackets to the name by ConturName and ParentConturName unless ezp is set;
        /// it stays zero until IndexContur is assigned.
        /// </summary>
        private int indexContur=0;

        public long ZuID;
        public int Number_record;
        public int Number_record_parent;
        public tmpConturType ConturType;

        public string typenamecountur;

        /// <summary>
        /// Родительское значение для внутреннего контура
        /// </summary>
        public long ParentId;
        public bool inside=false;
        public bool outside = false;
        /// <summary>
        /// When true, ConturName and therefore ToString yield an empty string.
        /// </summary>
        public bool easy=false;

        private double error = 0;

        /// <summary>
        /// Set only through the third constructor; when true, both name properties return the bare
        /// name without the bracketed index.
        /// </summary>
        private bool ezp;

        /// <summary>
        /// Расчет для части земельного участка
        /// </summary>
        public bool prPart = false;

        public tmpConturObject(long Id, string Name, long _IdZu)
        {
            // ParentId, Number_record and Number_record_parent start at int.MinValue as an unset
            // marker, and RealSquare compares ParentId against that value; ezp starts false, so
            // names carry the index.
            objectId = Id;
            objectName = Name;
            point = new List<tmpMarkPoint>();
            segment = new List<tmpSegment>();
            point.Clear();
            segment.Clear();
            ParentId = int.MinValue;
            error = 0;
            ezp = false;
            ZuID = _IdZu;
            Number_record = int.MinValue;
            Number_record_parent = int.MinValue;
            ConturType = tmpConturType.ctNone;
        }

        /// <summary>
        /// Конструктор для дополнительных контуров
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Name"></param>
        /// <param name="sysname"></param>
        /// <param name="usedown"></param>
        public tmpConturObject(int Id, string Name, string sysname, bool usedown)
        {
            // Unlike the other constructors, this one leaves ZuID, Number_record,
            // Number_record_parent and ConturType at their type defaults, so Number_record reads 0
            // rather than int.MinValue; it records the system name and the UseDown flag instead.
            objectId = Id;
            objectName = Name;
            point = new List<tmpMarkPoint>();
            segment = new List<tmpSegment>();
            point.Clear();
            segment.Clear();
            ParentId = int.MinValue;
            error = 0;
            ezp = false;
            typenamecountur = sysname;
            UseDown = usedown;
        }

        public override string ToString()
        {
            return ConturName;
        }

        public tmpConturObject(long Id, string Name, bool ezp, long _IdZu)
        {
            // Same as the first constructor except that the caller chooses ezp.
            objectId = Id;
            objectName = Name;
            point = new List<tmpMarkPoint>();
            segment = new List<tmpSegment>();
            point.Clear();
            segment.Clear();
            ParentId = int.MinValue;
            error = 0;
            this.ezp = ezp;
            ZuID = _IdZu;
            Number_record = int.MinValue;
            Number_record_parent = int.MinValue;
            ConturType = tmpConturType.ctNone;
        }

        public void AddPoint(tmpMarkPoint p)
        {
            // The order of additions is the vertex order that CalcConturSquare walks.
            point.Add(p);
        }

        public void AddSegment(tmpSegment s)
        {
            segment.Add(s);
        }


        public tmpAConturType CConturType = tmpAConturType.ftPolygon;

        /// <summary>
        /// Считать данный контур для расчета
        /// </summary>
        public bool  UseDown=false;

        public void CalcSquare()
        {
            // The working area and the real area get the same result; RealSquare and
            // RealSquareForError later read or replace the real one, while Square can be set on
            // its own.
            square = CalcConturSquare(this);
            realsquare = square;
        }

        public static double CalcConturSquare(tmpConturObject _contur)
        {
            // Shoelace formula over the vertices in list order; the segment list plays no part.
            // Points must run around the boundary in order, and Math.Abs drops the sign that comes
            // from the winding direction. An empty point list throws when the first point is read.
            double[] x = new double[_contur.Point.Count + 1];
            double[] y = new double[_contur.Point.Count + 1];

            for (int i = 0; i < _contur.Point.Count; i++)
            {
                x[i] = _contur.Point[i].X;
                y[i] = _contur.Point[i].Y;
            }
            // Copies the first vertex to the end so that the last pair closes the polygon.
            // Example: (0,0),(2,0),(2,1),(0,1) give terms 0, -2, -2 and 0; the sum -4 becomes an
            // area of 2.
            x[_contur.Point.Count] = _contur.Point[0].X;
            y[_contur.Point.Count] = _contur.Point[0].Y;

            double sq=0;
            for (int i = 1; i < x.Length; i++)
            {
                sq += (x[i] * y[i - 1]) - (x[i - 1] * y[i]);
            }
            sq = Math.Abs(sq) * 0.5;

            return sq;
        }

        /// <summary>
        /// Общее кол-во контуров. Инициализируется при парсинге
        /// </summary>
        public int AllContur=0;

        public long ObjectId
        {
            get
            {
                return objectId;
            }
            set
            {
                objectId = value;
            }
        }

        public int IndexContur
        {
            get
            {
                return indexContur;
            }
            set
            {
                indexContur = value;
            }
        }

        public string ConturName
        {
            get
            {
                // easy suppresses the name entirely; otherwise ezp selects the bare name, and
                // without it the index is appended, so name A with IndexContur 2 gives A(2).
                if (!easy)
                {
                    if (ezp == true)
                        return objectName;
                    else
                        return objectName + "(" + indexContur.ToString() + ")";
                }
                else
                    return string.Empty;
            }
        }

        public string ParentConturName
        {
            get
            {
                // Same naming as ConturName but without the easy check.
                if (ezp == true)
                    return objectName;
                else
                    return objectName + "(" + indexContur.ToString() + ")";
            }
        }


        public List<tmpMarkPoint> Point
        {
            get
            {
                return point;
            }
        }

        public List<tmpSegment> Segment
        {
            get
            {
                return segment;
            }
        }

        public double Square
        {
            get
            {
                return square;
            }
            set
            {
                square = value;
            }
        }

        public double RealSquareForError
        {
            // Reads and writes the same stored value as RealSquare, without its rounding.
            get
            {
                return realsquare;
            }
            set
            {
                realsquare = value;
            }
        }

        /// <summary>
        /// Площадь в кв.м.
        /// </summary>
        public double RealSquare
        {
            get
            {
                // Whatever prPart holds, the result is the same. While ParentId still holds
                // int.MinValue, an area above 1 is rounded to two decimals (12.3456 gives 12.35)
                // and an area of 1 or less is returned as stored (0.98765 stays). Any other
                // ParentId returns the stored value unrounded.
                if (this.prPart == false)
                {
                    if (this.ParentId != -2147483648)
                        return realsquare;
                    else
                        if (realsquare > 1)
                            return Math.Round(realsquare, 2);
                        else
                            return realsquare;
                }
                else
                {
                    if (this.ParentId != -2147483648)
                        return realsquare;
                    else
                        if (realsquare > 1)
                            return Math.Round(realsquare, 2);
                        else
                            return realsquare;
                }
            }
            set
            {
                realsquare = value;
            }
        }

        public double Error
        {
            get
            {
                // Returns the stored error whatever prPart holds.
                if (!prPart)
                {
                    return error;
                }
                else
                {
                    return error;
                }
            }
            set
            {
                error = value;
            }
        }

        /// <summary>
        /// Максимальная ширина/высота контура
        /// </summary>
        public double MaxWidthHeight
        {
            get
            {
                // The bounds start at the opposite extremes, so the first point sets all four.
                // Example: (0,0),(4,1),(1,3) give width 4 and height 3, so 4 is returned. With no
                // points the subtraction overflows to negative infinity.
                double minx = double.MaxValue;
                double miny = double.MaxValue;
                double maxx = double.MinValue;
                double maxy = double.MinValue;

                foreach (tmpMarkPoint curp in point)
                {
                    if (curp.X < minx)
                        minx = curp.X;
                    if (curp.Y < miny)
                        miny = curp.Y;
                    if (curp.X > maxx)
                        maxx = curp.X;
                    if (curp.Y > maxy)
                        maxy = curp.Y;
                }

                return Math.Max(maxx - minx,maxy-miny);
            }
        }
        
        /// <summary>
        /// Максимальная ширина контура
        /// </summary>
        public double MaxWidth
        {
            get
            {
                // Bounding-box width along X only; with no points it also comes out as negative
                // infinity.
                double minx = double.MaxValue;
                double maxx = double.MinValue;

                foreach (tmpMarkPoint curp in point)
                {
                    if (curp.X < minx)
                        minx = curp.X;
                    if (curp.X > maxx)
                        maxx = curp.X;
                }

                return maxx - minx;
            }
        }

        /// <summary>
        /// Максимальная высота контура
        /// </summary>
        public double MaxHeight
        {
            get
            {
                // Bounding-box height along Y only; an empty contour gives negative infinity, as
                // in MaxWidth.
                double miny = double.MaxValue;
                double maxy = double.MinValue;

                foreach (tmpMarkPoint curp in point)
                {
                    if (curp.Y < miny)
                        miny = curp.Y;
                    if (curp.Y > maxy)
                        maxy = curp.Y;
                }

                return maxy - miny;
            }
        }

        /// <summary>
        /// Максимальное значение по оси X
        /// </summary>
        public double MaxX
        {
            get
            {
                // With no points, double.MinValue is returned unchanged.
                double maxx = double.MinValue;

                foreach (tmpMarkPoint curp in point)
                {
                    if (curp.X > maxx)
                        maxx = curp.X;
                }

                return maxx;
            }
        }

        /// <summary>
        /// Максимальное значение по оси Y
        /// </summary>
        public double MaxY
        {
            get
            {

                double maxy = double.MinValue;

                foreach (tmpMarkPoint curp in point)
                {
                    if (curp.Y > maxy)
                        maxy = curp.Y;
                }

                return maxy;
            }
        }

        /// <summary>
        /// Минимальное значение по оси X
        /// </summary>
        public double MinX
        {
            get
            {
                // With no points, double.MaxValue is returned unchanged.
                double minx = double.MaxValue;

                foreach (tmpMarkPoint curp in point)
                {
                    if (curp.X < minx)
                        minx = curp.X;
                }

                return minx;
            }
        }

        /// <summary>
        /// Минимальное значение по оси Y
        /// </summary>
        public double MinY
        {
            get
            {
                double miny = double.MaxValue;

                foreach (tmpMarkPoint curp in point)
                {
                    if (curp.Y < miny)
                        miny = curp.Y;

                }
                return miny;
            }
        }


        /// <summary>
        /// Координата центра по X
        /// </summary>
        public double CenterX
        {
            get
            {
                // Arithmetic mean of the vertex X values, not the area centroid, so repeated or
                // dense vertices pull it. Example: X values 0, 2, 2, 0 give 1. An empty contour
                // divides zero by zero and yields NaN.
                double minx = 0;

                foreach (tmpMarkPoint curp in point)
                {
                    minx += curp.X;
                }
                return minx / point.Count;
            }
        }
        /// <summary>
        /// Координата центра по Y
        /// </summary>
        public double CenterY
        {
            get
            {
                // Mean of the vertex Y values, computed the same way as CenterX, with NaN for an
                // empty contour.
                double miny = 0;

                foreach (tmpMarkPoint curp in point)
                {
                    miny += curp.Y;
                }
                return miny / point.Count;
            }
        }
    }

}
