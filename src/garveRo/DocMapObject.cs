/*
 * Holds a named, typed map object whose geometry is a list of contours, each with parallel X and Y
 * coordinate lists, and derives extent values from all of their points. The center properties
 * return the midpoint of the bounding box over every point of every contour. The min/max
 * properties return the [X, Y] pair of the extreme point along one axis. Each getter rescans all
 * points on every read and caches nothing, so changes to objContur show up at once.
 */
using System;
using System.Collections.Generic;

namespace garveRo
{
    /// <summary>
    /// Контрольный объект 
    /// </summary>
    public class DocMapObject
    {
        /// <summary>
        /// Each contour has its own X and Y lists. The extent methods read one list at the index
        /// found in the other, so both lists of a contour must be at least as long as the one being
        /// searched.
        /// </summary>
        public List<ObjContur> objContur; // координаты
        public bool Selected = false;
        public string Name;
        public int TypeObject;
        public long ID;

        public double Radius = 0;

        public string FTYPEforOL = String.Empty;
        public string TTYPEforOL = String.Empty;

        /// <summary>
        /// Кол-во контуров
        /// </summary>
        public int CountContur
        {
            get { return this.objContur.Count; }
        }

        /// <summary>
        /// Координата X центра
        /// </summary>
        public double CenterX
        {
            // Recomputed on every read by scanning all contours. For points (0,0), (4,2) and (2,6)
            // it gives (4 + 0) / 2 = 2.
            get { return this.GetCenterX(); }
        }

        /// <summary>
        /// Координата Y центра
        /// </summary>
        public double CenterY
        {
            // This is the bounding-box midpoint on Y. For the points above it gives (6 + 0) / 2 =
            // 3, not the mean of the Y values.
            get { return this.GetCenterY(); }
        }

        /// <summary>
        /// Координата X левой точки
        /// </summary>
        public double[] minX
        {
            // Returns a new two-element array [X, Y] of the leftmost point, not only its X value.
            get { return this.GetMinX(); }
        }

        /// <summary>
        /// Координата Y нижней точки
        /// </summary>
        public double[] minY
        {
            // Returns [X, Y] of the lowest point, so the searched value is at index 1, unlike minX
            // where it is at index 0.
            get { return this.GetMinY(); }
        }

        /// <summary>
        /// Координата X правой точки
        /// </summary>
        public double[] maxX
        {
            get { return this.GetMaxX(); }
        }

        /// <summary>
        /// Координата Y верхней точки
        /// </summary>
        public double[] maxY
        {
            get { return this.GetMaxY(); }
        }

        public DocMapObject(string Name, long ID, int TypeObject)
        {
            // The object starts with no contours, so both center properties return 0 until
            // contours are added.
            this.objContur = new List<ObjContur>();
            this.TypeObject = TypeObject;
            this.Name = Name;
            this.ID = ID;
            this.Selected = false;
        }

        /// <summary>
        /// координата X центра
        /// </summary>
        /// <returns></returns>
        public double GetCenterX()
        {
            // Sentinels start on opposite sides of any expected coordinate, so the first point
            // examined replaces both.
            double maxX = -1e17; // минимально возможная координата X
            double minX = 1e17; // максимально возможная координата X
            double centerX = 0;

            // With no contours the result is 0. With contours but no points, the sentinels stay
            // and average to (-1e17 + 1e17) / 2 = 0 as well.
            if (this.objContur.Count > 0)
            {
                // The loops are one-based and index with i - 1 and j - 1, which visits every
                // contour and every point once.
                for (int i = 1; i <= this.objContur.Count; i++)
                {
                    if (this.objContur[i - 1].X.Count > 0)
                    {
                        for (int j = 1; j <= this.objContur[i - 1].X.Count; j++)
                        {
                            if (this.objContur[i - 1].X[j - 1] > maxX) maxX = this.objContur[i - 1].X[j - 1]; // наибольшая координата X
                            if (this.objContur[i - 1].X[j - 1] < minX) minX = this.objContur[i - 1].X[j - 1]; // наименьшая координата X
                        }
                    }
                }
                // Only the two extreme X values matter here, not how many points lie between them.
                centerX = (maxX + minX) / 2;
            }

            return centerX;
        }

        /// <summary>
        /// координата Y центра
        /// </summary>
        /// <returns></returns>
        public double GetCenterY()
        {
            double maxY = -1e17; // минимально возможная координата Y
            double minY = 1e17; // максимально возможная координата Y
            double centerY = 0;

            // Mirrors GetCenterX on the Y lists and gives the same 0 result when there are no
            // contours or no points.
            if (this.objContur.Count > 0)
            {
                for (int i = 1; i <= this.objContur.Count; i++)
                {
                    if (this.objContur[i - 1].Y.Count > 0)
                    {
                        for (int j = 1; j <= this.objContur[i - 1].Y.Count; j++)
                        {
                            if (this.objContur[i - 1].Y[j - 1] > maxY) maxY = this.objContur[i - 1].Y[j - 1]; // наибольшая координата Y
                            if (this.objContur[i - 1].Y[j - 1] < minY) minY = this.objContur[i - 1].Y[j - 1]; // наименьшая координата Y
                        }
                    }
                }
                centerY = (maxY + minY) / 2;
            }

            return centerY;
        }

        /// <summary>
        /// координата X левой точки
        /// </summary>
        /// <returns></returns>
        public double[] GetMinX()
        {
            double[] minX = new double[2];
            // Only index 0 gets a sentinel and index 1 stays 0, so with no points the result is
            // [1e17, 0].
            minX[0] = 1e17; // максимально возможная координата X

            if (this.objContur.Count > 0)
            {
                for (int i = 1; i <= this.objContur.Count; i++)
                {
                    if (this.objContur[i - 1].X.Count > 0)
                    {
                        for (int j = 1; j <= this.objContur[i - 1].X.Count; j++)
                        {
                            // The strict comparison keeps the first point met among ties, in
                            // contour order then point order. For (0,5) followed by (0,1) the
                            // result is [0, 5].
                            if (this.objContur[i - 1].X[j - 1] < minX[0])
                            {
                                minX[0] = this.objContur[i - 1].X[j - 1]; // наименьшая координата X
                                // Y is read at the X index, so both values come from the same
                                // vertex.
                                minX[1] = this.objContur[i - 1].Y[j - 1];
                            }
                        }
                    }
                }
            }

            return minX;
        }

        /// <summary>
        /// координаты Х и У правой точки
        /// </summary>
        /// <returns></returns>
        public double[] GetMaxX()
        {
            double[] maxX = new double[2];
            // With no points the result stays [-1e17, 0].
            maxX[0] = -1e17; // минимально возможная координата X

            if (this.objContur.Count > 0)
            {
                for (int i = 1; i <= this.objContur.Count; i++)
                {
                    if (this.objContur[i - 1].X.Count > 0)
                    {
                        for (int j = 1; j <= this.objContur[i - 1].X.Count; j++)
                        {
                            // The strict > keeps the earliest of several equally rightmost points.
                            if (this.objContur[i - 1].X[j - 1] > maxX[0])
                            {
                                maxX[0] = this.objContur[i - 1].X[j - 1]; // наибольшая координата X
                                maxX[1] = this.objContur[i - 1].Y[j - 1];
                            }
                        }
                    }
                }
            }

            return maxX;
        }

        /// <summary>
        /// координаты Х и У нижней точки
        /// </summary>
        /// <returns></returns>
        public double[] GetMinY()
        {
            double[] minY = new double[2];
            // The sentinel goes into index 1 because Y is the value searched. With no points the
            // result is [0, 1e17].
            minY[1] = 1e17; // максимально возможная координата Y

            if (this.objContur.Count > 0)
            {
                for (int i = 1; i <= this.objContur.Count; i++)
                {
                    // These loops run over the Y list and read X at the same index, so the X list
                    // must be at least as long as Y.
                    if (this.objContur[i - 1].Y.Count > 0)
                    {
                        for (int j = 1; j <= this.objContur[i - 1].Y.Count; j++)
                        {
                            if (this.objContur[i - 1].Y[j - 1] < minY[1])
                            {
                                minY[1] = this.objContur[i - 1].Y[j - 1]; // наименьшая координата Y
                                minY[0] = this.objContur[i - 1].X[j - 1];
                            }
                        }
                    }
                }
            }

            return minY;
        }

        /// <summary>
        /// координаты Х и У верхней точки
        /// </summary>
        /// <returns></returns>
        public double[] GetMaxY()
        {
            double[] maxY = new double[2];
            // With no points the result stays [0, -1e17]. For (0,0), (4,2) and (2,6) it is [2, 6].
            maxY[1] = -1e17; // минимально возможная координата Y

            if (this.objContur.Count > 0)
            {
                for (int i = 1; i <= this.objContur.Count; i++)
                {
                    if (this.objContur[i - 1].Y.Count > 0)
                    {
                        for (int j = 1; j <= this.objContur[i - 1].Y.Count; j++)
                        {
                            if (this.objContur[i - 1].Y[j - 1] > maxY[1])
                            {
                                maxY[1] = this.objContur[i - 1].Y[j - 1]; // наибольшая координата Y
                                maxY[0] = this.objContur[i - 1].X[j - 1];
                            }
                        }
                    }
                }
            }

            return maxY;
        }
    }
}
