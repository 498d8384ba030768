/*
 * Holds the geometry behind drawn contours and regions: integer code tables for line styles, point
 * markers and map sizes, a region that finds its map objects' extreme points, and a polyline
 * contour stored as parallel lists. A contour keeps each vertex both as X/Y coordinates and as an
 * azimuth and distance from the previous vertex. SetAngle_Distance derives the polar form from the
 * coordinates, and SetX_Y rebuilds the coordinates from the polar form, so whichever form was
 * edited last must be converted before the other is read. A point contour gets a label direction
 * in degrees from the segments that meet at the point, and GetPosition turns that direction into a
 * placement string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClipperLib;
using System.Drawing;
using kiCommonType;
using aldeLia;
using garveRo;

namespace garveRo
{
    public class ClassObmen
    {
        public ClassObmen()
        {
        }
    }

    /// <summary>
    /// Line style codes as plain int constants rather than an enum; the values are not contiguous
    /// (1 to 5, then 84 and 85).
    /// </summary>
    public class TypeContur
    {
        public const int Solid = 1;
        public const int NoSolid = 2;
        public const int LinePoint = 3;
        public const int DoubleLine = 4;
        public const int LineToPoint = 5;
        public const int DotPointPoint = 84;
        public const int DotPoint = 85;
    }

    /// <summary>
    /// Point marker codes, also plain ints, listed out of numeric order; the values run from 2 to
    /// 16 with 1 and 5 absent.
    /// </summary>
    public class TypePoint
    {
        public const int PointCircleBig = 6;
        public const int PointCircleSmall = 7;
        public const int PointInvisible = 2;
        public const int PointNoSlolid = 3;
        public const int PointSquared = 8;
        public const int PointClear = 9;
        public const int PointClearSmall = 10;
        public const int PointOMS = 4;
        public const int PointMZ = 11;
        public const int PointGPS = 12;
        public const int PointPunktSO = 13;
        public const int PointTS = 14;
        public const int PointTMP = 16;
        public const int PointEnd = 15;
    }

    public class TypeMapSize
    {
        public const int Size_18_14 = 1;
        public const int Size_25_17 = 2;
        public const int Size_25_12 = 3;
        public const int Size_18_18 = 4;
    }

    /// <summary>
    /// Groups map objects and answers bounding queries over them; every extreme is recomputed by a
    /// full scan on each access, and nothing is cached.
    /// </summary>
    public class DocMapRegion
    {
        /// <summary>
        /// Created in the constructor and read directly by every extreme and center getter, so
        /// setting it to null makes those getters throw.
        /// </summary>
        public List<DocMapObject> objRegion;
        public bool Visible;

        public int CountRegion
        {
            get 
            { 
                return this.objRegion.Count; 
            }
        }
        public double CenterX
        {
            get
            {
                return GetCenterX();
            }
        }
        public double CenterY
        {
            get
            {
                return GetCenterY();
            }
        }
        /// <summary>
        /// Each extreme property returns a new two-element array [x, y] for the point that holds
        /// that extreme, not just the single coordinate.
        /// </summary>
        public double[] minX
        {
            get
            {
                return GetMinX();
            }
        }
        public double[] minY
        {
            get
            {
                return GetMinY();
            }
        }
        public double[] maxX
        {
            get
            {
                return GetMaxX();
            }
        }
        public double[] maxY
        {
            get
            {
                return GetMaxY();
            }
        }

        public DocMapRegion()
        {
            this.objRegion = new List<DocMapObject>();
            this.Visible = true;
        }

        /// <summary>
        /// Keeps the minX point of the object with the smallest x; on a tie the first object wins
        /// because the comparison is strict. With objects whose minX points are (5, 2) and (3, 7),
        /// the result is [3, 7]. An empty region yields [MaxValue, MaxValue].
        /// </summary>
        public double[] GetMinX()
        {
            double[] res = new double[2];
            res[0] = 100000000000000000;
            if (this.objRegion.Count > 0)
            {
                for (int i = 1; i <= this.objRegion.Count; i++)
                {
                    if (this.objRegion[i - 1].minX[0] < res[0])
                    {
                        res[0] = this.objRegion[i - 1].minX[0];
                        res[1] = this.objRegion[i - 1].minX[1];
                    }
                }
            }
            else
            {
                res[0] = double.MaxValue;
                res[1] = double.MaxValue;
            }
            return res;
        }
        /// <summary>
        /// Same scan as GetMinX, but it compares the y component (index 1) of each object's minY
        /// point and copies that point's x alongside.
        /// </summary>
        public double[] GetMinY()
        {
            double[] res = new double[2];
            res[1] = 100000000000000000;
            if (this.objRegion.Count > 0)
            {
                for (int i = 1; i <= this.objRegion.Count; i++)
                {
                    if (this.objRegion[i - 1].minY[1] < res[1])
                    {
                        res[1] = this.objRegion[i - 1].minY[1];
                        res[0] = this.objRegion[i - 1].minY[0];
                    }
                }
            }
            else
            {
                res[0] = double.MaxValue;
                res[1] = double.MaxValue;
            }
            return res;
        }
        /// <summary>
        /// Mirror of GetMinX for the largest x. An empty region yields [MinValue, MinValue], so its
        /// min and max sit at opposite ends of the double range.
        /// </summary>
        public double[] GetMaxX()
        {
            double[] res = new double[2];
            res[0] = -100000000000000000;
            if (this.objRegion.Count > 0)
            {
                for (int i = 1; i <= this.objRegion.Count; i++)
                {
                    if (this.objRegion[i - 1].maxX[0] > res[0])
                    {
                        res[0] = this.objRegion[i - 1].maxX[0];
                        res[1] = this.objRegion[i - 1].maxX[1];
                    }
                }
            }
            else
            {
                res[0] = double.MinValue;
                res[1] = double.MinValue;
            }
            return res;
        }
        public double[] GetMaxY()
        {
            double[] res = new double[2];
            res[1] = -100000000000000000;
            if (this.objRegion.Count > 0)
            {
                for (int i = 1; i <= this.objRegion.Count; i++)
                {
                    if (this.objRegion[i - 1].maxY[1] > res[1])
                    {
                        res[1] = this.objRegion[i - 1].maxY[1];
                        res[0] = this.objRegion[i - 1].maxY[0];
                    }
                }
            }
            else
            {
                res[0] = double.MinValue;
                res[1] = double.MinValue;
            }
            return res;
        }

        /// <summary>
        /// Midpoint of the x extents; each call runs two full scans. For an empty region,
        /// double.MaxValue and double.MinValue cancel exactly and give 0.
        /// </summary>
        public double GetCenterX()
        {
            return ((this.minX[0] + this.maxX[0]) / 2);
        }
        /// <summary>
        /// Midpoint of the y extents, taken from index 1 of the minY and maxY points; it has the
        /// same two-scan cost and the same empty-region result of 0 as GetCenterX.
        /// </summary>
        public double GetCenterY()
        {
            return ((this.minY[1] + this.maxY[1]) / 2);
        }

    }

    /// <summary>
    /// Polyline or point contour with drawing attributes; its vertex data lives in parallel lists
    /// that must stay aligned by index.
    /// </summary>
    public class ObjContur
    {
        /// <summary>Стили линий и знаков точек чертежа (подземный и надземный контуры)</summary>
        public enum LineTypeNames { Undefined = 0, PointTochkaRaspol = 17, UgSpatial0 = 86, UgSpatial1 = 87, PointPikets0 = 88 }

        /// <summary>
        /// X and Y are the vertex coordinates; CountPoint reports only the length of X.
        /// </summary>
        public List<double> X;
        public List<double> Y;
        /// <summary>
        /// Angle holds each vertex's azimuth in degrees (0 toward +Y, 90 toward +X) from the
        /// previous vertex, and Distance holds the length of that step; entry 0 is 0 in both.
        /// SetAngle_Distance and SetX_Y assign by index, so these lists need at least as many
        /// entries as X.
        /// </summary>
        public List<double> Angle;
        public List<double> Distance;
        public List<string> Num;
        public System.Drawing.Color Color;
        public System.Drawing.Color ColorLabel;
        public int Solid;
        public bool IsDel;
        public bool IsItalic;
        public bool ParentPos;
        public bool IsPoint;
        /// <summary>
        /// Label direction in degrees, using the same azimuth convention; the point constructor
        /// sets it from GetAngleLabel, and every other constructor sets 0.
        /// </summary>
        public int LabelPosition;

        public int CountPoint
        {
            get 
            { 
                return this.X.Count; 
            }
        }

        /// <summary>
        /// Maps a label direction to a placement string by compass sector; for example, 95 falls in
        /// 70 to 110 and gives " Position Right". Values below 0 or from 380 up keep the default "
        /// Position Above Right". For a non-point contour, ParentPos false gives that same default
        /// and ParentPos true gives an empty string.
        /// </summary>
        public static string GetPosition(bool parentpos, bool ispoint, int labelposition)
        {
            string res = string.Empty;
            if (ispoint)
            {
                res = " Position Above Right";
                if (labelposition >= 0 & labelposition < 20)
                    res = " Position Above";
                if (labelposition >= 20 & labelposition < 70)
                    res = " Position Above Right";
                if (labelposition >= 70 & labelposition < 110)
                    res = " Position Right";
                if (labelposition >= 110 & labelposition < 160)
                    res = " Position Below Right";
                if (labelposition >= 160 & labelposition < 200)
                    res = " Position Below";
                if (labelposition >= 200 & labelposition < 250)
                    res = " Position Below Left";
                if (labelposition >= 250 & labelposition < 290)
                    res = " Position Left";
                if (labelposition >= 290 & labelposition < 340)
                    res = " Position Above Left";
                if (labelposition >= 340 & labelposition < 380)
                    res = " Position Above";
            }
            else if (parentpos == false)
                res = " Position Above Right";
            return res;
        }

        public double Dist(PointD p1, PointD p2)
        {
            return Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }
        /// <summary>
        /// Squared distance, which the law of cosines below needs for its side lengths without
        /// taking a square root.
        /// </summary>
        public double Dist2(PointD p1, PointD p2)
        {
            return ((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }
        /// <summary>
        /// Chooses a label direction that points away from the corner formed by the first two
        /// segments returned for the point; it stays at 45 when fewer than two come back.
        /// </summary>
        private int GetAngleLabel(geomPointItem mp)
        {
            geomSegmentItem[] segmentArray = geomSegmentItem.GetSegmentPoint(mp.Id, true);
            int angle = 45;
            if (segmentArray.Length >= 2)
            {
                geomSegmentItem objContur1 = segmentArray[0];
                geomSegmentItem objContur2 = segmentArray[1];

                // Reference point 100 units straight up (+Y) from the point, which fixes the zero
                // direction for the azimuths below.
                PointD p0 = new PointD(mp.pntX, (mp.pntY + 100));
                PointD p1, p2, p3;
                // When the first segment ends at this point, its end is the corner p1, its start
                // is p2 and the second segment's end is p3; otherwise the first segment's start is
                // taken as the corner.
                if (objContur1.segEndPointId == mp.Id)
                {
                    p1 = new PointD(objContur1.EndX, objContur1.EndY);
                    p2 = new PointD(objContur1.BegX, objContur1.BegY);
                    p3 = new PointD(objContur2.EndX, objContur2.EndY);
                }
                else
                {
                    p1 = new PointD(objContur1.BegX, objContur1.BegY);
                    p2 = new PointD(objContur2.BegX, objContur2.BegY);
                    p3 = new PointD(objContur1.EndX, objContur1.EndY);
                }
                // The law of cosines gives the unsigned angle (0 to 180) between the up direction
                // and p1→p3. When p3 lies left of p1, that angle becomes 360 minus itself, which
                // turns it into a clockwise azimuth from 0 to 360; a point due east gives 90 and a
                // point due west gives 270.
                double angle1 = (p3.X < p1.X ? 360 : 0) + (p3.X < p1.X ? -1 : 1) * 180 * Math.Acos((Dist2(p1, p0) + Dist2(p1, p3) - Dist2(p0, p3)) / (2 * Dist(p1, p0) * Dist(p1, p3))) / Math.PI;
                double angle2 = (p2.X < p1.X ? 360 : 0) + (p2.X < p1.X ? -1 : 1) * 180 * Math.Acos((Dist2(p1, p0) + Dist2(p1, p2) - Dist2(p0, p2)) / (2 * Dist(p1, p0) * Dist(p1, p2))) / Math.PI;
                // Bisects the two azimuths and, when their gap is at most 180, adds 180 so the
                // label sits in the wider opening. For example, 90 and 180 give 90 + 45 + 180 =
                // 315, while 10 and 300 give 10 + 145 = 155.
                double angle3 = Math.Min(angle2, angle1) + (Math.Max(angle2, angle1) - Math.Min(angle2, angle1)) / 2 + (Math.Max(angle2, angle1) - Math.Min(angle2, angle1) > 180 ? 0 : 180);
                // Wraps values above 360 back into range while 360 itself is kept; the int cast
                // then truncates the fraction.
                angle3 = angle3 > 360 ? angle3 - 360 : angle3;
                angle = (int)angle3;
            }
            return angle;
        }

        /// <summary>
        /// Line contour whose label color matches the line color; the other constructors differ
        /// only in which colors and flags they take.
        /// </summary>
        public ObjContur(System.Drawing.Color aColor, int aSolid)
        {
            this.X = new List<double>();
            this.Y = new List<double>();
            this.Angle = new List<double>();
            this.Distance = new List<double>();
            this.Num = new List<string>();

            this.Color = aColor;
            this.Solid = aSolid;
            this.ColorLabel = aColor;
            this.IsDel = false;
            this.IsItalic = false;
            this.ParentPos = true;
            this.IsPoint = false;
            this.LabelPosition = 0;
        }
        public ObjContur(System.Drawing.Color aColor, int aSolid, System.Drawing.Color aColorLabel)
        {
            this.X = new List<double>();
            this.Y = new List<double>();
            this.Angle = new List<double>();
            this.Distance = new List<double>();
            this.Num = new List<string>();

            this.Color = aColor;
            this.Solid = aSolid;
            this.ColorLabel = aColorLabel;
            this.IsDel = false;
            this.IsItalic = false;
            this.ParentPos = true;
            this.IsPoint = false;
            this.LabelPosition = 0;
        }
        /// <summary>
        /// Point contour: it sets IsPoint and computes the label direction at once from the
        /// segments around mp.
        /// </summary>
        public ObjContur(System.Drawing.Color aColor, int aSolid, System.Drawing.Color aColorLabel, geomPointItem mp)
        {
            this.X = new List<double>();
            this.Y = new List<double>();
            this.Angle = new List<double>();
            this.Distance = new List<double>();
            this.Num = new List<string>();

            this.Color = aColor;
            this.Solid = aSolid;
            this.ColorLabel = aColorLabel;
            this.IsDel = false;
            this.IsItalic = false;
            this.ParentPos = true;
            this.IsPoint = true;
            this.LabelPosition = GetAngleLabel(mp);
        }
        public ObjContur(System.Drawing.Color aColor, int aSolid, System.Drawing.Color aColorLabel, bool IsDel, bool ParentPos)
        {
            this.X = new List<double>();
            this.Y = new List<double>();
            this.Angle = new List<double>();
            this.Distance = new List<double>();
            this.Num = new List<string>();

            this.Color = aColor;
            this.Solid = aSolid;
            this.ColorLabel = aColorLabel;
            this.IsDel = IsDel;
            this.IsItalic = false;
            this.ParentPos = ParentPos;
            this.IsPoint = false;
            this.LabelPosition = 0;
        }
        public ObjContur(System.Drawing.Color aColor, int aSolid, System.Drawing.Color aColorLabel, bool IsDel, bool IsItalic, bool ParentPos)
        {
            this.X = new List<double>();
            this.Y = new List<double>();
            this.Angle = new List<double>();
            this.Distance = new List<double>();
            this.Num = new List<string>();

            this.Color = aColor;
            this.Solid = aSolid;
            this.ColorLabel = aColorLabel;
            this.IsDel = IsDel;
            this.IsItalic = IsItalic;
            this.ParentPos = ParentPos;
            this.IsPoint = false;
            this.LabelPosition = 0;
        }

        /// <summary>
        /// Azimuth in degrees of the step from the previous vertex, computed with Atan2(dX, dY) so
        /// that 0 is +Y and 90 is +X. The constant converts radians to degrees, and negative
        /// results are shifted into 0 to 360; for example, dX = -1 and dY = 0 gives -90, stored as
        /// 270. Returns 0 when the contour has no vertices.
        /// </summary>
        private double GetAngle(double aX, double aY, double Xprev, double Yprev)
        {
            double res;
            if (this.X.Count > 0)
            {
                double dX = aX - Xprev;
                double dY = aY - Yprev;
                double ArcTg = System.Convert.ToDouble((57.29577951308232 * System.Math.Atan2(System.Convert.ToDouble(dX), System.Convert.ToDouble(dY))));
                res = ArcTg;
                if (res < 0)
                    res = 360 + res;
                return res;
            }
            else
            {
                res = 0;
                return res;
            }
        }

        private double GetDistance(double aX, double aY, double Xprev, double Yprev)
        {
            double res;
            if (this.X.Count > 0)
            {
                double dX = aX - Xprev;
                double dY = aY - Yprev;
                double R = System.Math.Sqrt(dX * dX + dY * dY);
                res = R;
                return res;
            }
            else
            {
                res = 0;
                return res;
            }
        }

        /// <summary>
        /// Inverse of GetAngle and GetDistance: the sine of the azimuth gives the x step, so angle
        /// 90 with distance 5 moves x by 5, and GetPointY uses the cosine for y. Both return 0 when
        /// the contour is empty.
        /// </summary>
        private double GetPointX(double Angle, double Distance, double Xprev)
        {
            double res;
            if (this.X.Count > 0)
            {
                double x = System.Math.Sin(Angle / 180 * System.Math.PI) * Distance;
                double X = x + Xprev;
                res = X;
            }
            else
            {
                res = 0;
            }
            return res;
        }

        private double GetPointY(double Angle, double Distance, double Yprev)
        {
            double res;
            if (this.Y.Count > 0)
            {
                double y = System.Math.Cos(Angle / 180 * System.Math.PI) * Distance;
                double Y = y + Yprev;
                res = Y;
            }
            else
            {
                res = 0;
            }
            return res;
        }

        /// <summary>
        /// Recomputes the polar form from the coordinates, and does nothing if X and Y differ in
        /// length or are empty. Each vertex is measured from the one before it; for example, (0,0)
        /// followed by (3,4) gives an azimuth of about 36.87 and a distance of 5.
        /// </summary>
        public void SetAngle_Distance()
        {
            if ((this.X.Count == this.Y.Count) & (this.X.Count > 0))
            {
                for (int i = 1; i <= this.X.Count; i++)
                {
                    if (i == 1)
                    {
                        this.Angle[i - 1] = 0;
                        this.Distance[i - 1] = 0;
                    }
                    else
                    {
                        this.Angle[i - 1] = GetAngle(this.X[i - 1], this.Y[i - 1], this.X[i - 2], this.Y[i - 2]);
                        this.Distance[i - 1] = GetDistance(this.X[i - 1], this.Y[i - 1], this.X[i - 2], this.Y[i - 2]);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the coordinates from the first vertex plus the stored chain of azimuths and
        /// distances. Each vertex uses the already rebuilt previous one, so changing one step
        /// shifts every later vertex. The first vertex is kept as it is, and its angle and distance
        /// are reset to 0.
        /// </summary>
        public void SetX_Y()
        {
            if ((this.X.Count == this.Y.Count) & (this.X.Count > 0))
            {
                for (int i = 1; i <= this.X.Count; i++)
                {
                    if (i == 1)
                    {
                        this.X[i - 1] = this.X[i - 1];
                        this.Y[i - 1] = this.Y[i - 1];
                        this.Angle[i - 1] = 0;
                        this.Distance[i - 1] = 0;
                    }
                    else
                    {
                        this.X[i - 1] = GetPointX(this.Angle[i - 1], this.Distance[i - 1], this.X[i - 2]);
                        this.Y[i - 1] = GetPointY(this.Angle[i - 1], this.Distance[i - 1], this.Y[i - 2]);
                    }
                }
            }
        }
    }
}
