/*
 * Describes one contour of an object: its vertex list, an area computed from those vertices,
 * display names and simple extents. Callers add vertices with AddPoint and then call CalcSquare,
 * which sets both the working Square and the RealSquare kept for error checks. Square can later be
 * overwritten while RealSquareForError keeps the computed value. The name properties depend on the
 * easy, ezp and one flags together with IndexContur.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using kiCommonType;

namespace garveRo
{
    public class OLConturObject
    {
        #region закрытые переменные

        private int objectId;

        private string objectName;
        
        private List<PointOL> point;

        private double square;

        private double realsquare;
        
        private int indexContur = 0;

        public int ParentId;
        
        public bool inside = false;
        public bool outside = false;
        
        public bool easy = false;

        private double error = 0;
        private bool ezp = false;
        private bool selected = false;

        private bool one = true;

        #endregion

        #region конструктор
        
        /// <summary>
        /// ParentId starts as int.MinValue. one starts true, so ParentConturName gives the plain
        /// name until One is set false.
        /// </summary>
        public OLConturObject(int Id, string Name, bool select)
        {
            objectId = Id;
            objectName = Name;
            point = new List<PointOL>();
            point.Clear();
            ParentId = int.MinValue;
            selected = select;
            error = 0;
            ezp = false;
            one = true;
        }

        public string isxname = "";

        public OLConturObject(int Id, string Name, bool select, string isxn)
        {
            objectId = Id;
            objectName = Name;
            point = new List<PointOL>();
            point.Clear();
            ParentId = int.MinValue;
            selected = select;
            error = 0;
            ezp = false;
            one = true;
            isxname = isxn;
        }

        #endregion
       
        #region открытые процедуры

        public void AddPoint(PointOL p)
        {
            point.Add(p);
        }

        public void CalcSquare()
        {
            square = CalcConturSquare(this);
            realsquare = square;
        }

        /// <summary>
        /// Uses the shoelace formula: the first vertex is copied to the end to close the ring, and
        /// the absolute value makes the result independent of vertex direction. Example:
        /// (0,0),(1,0),(1,1),(0,1) sums 0-1-1+0 = -2, giving an area of 1. An empty vertex list
        /// throws at Point[0].
        /// </summary>
        public static double CalcConturSquare(OLConturObject _contur)
        {

            double[] fx = new double[_contur.Point.Count + 1];
            double[] fy = new double[_contur.Point.Count + 1];

            for (int i = 0; i < _contur.Point.Count; i++)
            {
                fx[i] = _contur.Point[i].X;
                fy[i] = _contur.Point[i].Y;
            }
            fx[_contur.Point.Count] = _contur.Point[0].X;
            fy[_contur.Point.Count] = _contur.Point[0].Y;

            double H = 0;
            for (int i = 1; i < fx.Length; i++)
            {
                H += fx[i] * fy[i - 1] - fx[i - 1] * fy[i];
            }
            H = Math.Abs(H) * 0.5;

            return H;
        }

        #endregion

        #region свойства

        public int ObjectId
        {
            get { return objectId; }
            set { objectId = value; }
        }

        public int IndexContur
        {
            get { return indexContur; }
            set { indexContur = value; }
        }

        /// <summary>
        /// Empty when easy is set. Otherwise this is the plain name when ezp is set, else the name
        /// with the index, e.g. "A(2)" for name A and IndexContur 2.
        /// </summary>
        public string ConturName
        {
            get 
            {
                if (!easy)
                {
                    if (ezp)
                    {
                        return objectName;
                    }
                    else
                    {
                        return objectName + "(" + indexContur.ToString() + ")";
                    }
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unlike ConturName, this ignores easy and also returns the plain name while One is true.
        /// </summary>
        public string ParentConturName
        {
            get
            {
                if (ezp)
                {
                    return objectName;
                }
                else if (one)
                {
                    return objectName;
                }
                else
                    return objectName + "(" + indexContur.ToString() + ")";
            }
        }

        public List<PointOL> Point
        {
            get { return point; }
        }

        public double Square
        {
            get { return square; }
            set { square = value; }
        }

        public bool One
        {
            get { return one; }
            set { one = value; }
        }

        public bool Selected
        {
            get { return selected; }            
        }

        public string ObjectName
        {
            get { return objectName; }
        }

        public double RealSquareForError
        {
            get { return realsquare; }
        }

        /// <summary>
        /// Areas above 1 are rounded to whole units with Math.Round's banker's rounding, so 12.5
        /// gives 12 and 12.6 gives 13. Areas of 1 or less keep their fractions.
        /// </summary>
        public double RealSquare
        {
            get
            {
                if (realsquare > 1)
                    return Math.Round(realsquare, 0);
                else
                    return realsquare;
            }
            set { realsquare = value; }
        }
        public double Error
        {
            get { return error; }
            set { error = value; }
        }
        /// <summary>
        /// A plain average of the vertices, not the area centroid. With no vertices it divides 0 by
        /// 0 and returns NaN.
        /// </summary>
        public double CenterX
        {
            get
            {
                double x = 0;
                foreach (PointOL p in point)
                {
                    x += p.X;
                }
                return x / point.Count;
            }
        }

        public double CenterY
        {
            get
            {
                double y = 0;
                foreach (PointOL p in point)
                {
                    y += p.Y;
                }
                return y / point.Count;
            }
        }

        /// <summary>
        /// The extent of the vertex Y values. With no vertices it returns double.MinValue minus
        /// double.MaxValue, which is negative infinity. Width does the same with X.
        /// </summary>
        public double Height
        {
            get
            {
                double minY = double.MaxValue;
                double maxY = double.MinValue;

                foreach (PointOL p in point)
                {
                    minY = Math.Min(minY, p.Y);
                    maxY = Math.Max(maxY, p.Y);
                }
                return (maxY - minY);
            }
        }

        public double Width
        {
            get
            {
                double minX = double.MaxValue;
                double maxX = double.MinValue;

                foreach (PointOL p in point)
                {
                    minX = Math.Min(minX, p.X);
                    maxX = Math.Max(maxX, p.X);
                }
                return (maxX - minX);
            }
        }
        #endregion
    }   
}
