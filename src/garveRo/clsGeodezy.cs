/*
 * Does plane geometry on contours. Every polygon is first turned into a counter-clockwise ring
 * without a closing point, then cut into triangles by ear clipping. Two triangles are intersected
 * by clipping one against each edge of the other. GetSKP triangulates every contour and passes all
 * the triangles to clsTriangle.GetSKP. GetCenterIntersect triangulates two parcels, intersects
 * every pair of triangles and adds up the pieces' areas and area-weighted centroids, so the
 * overlap of two non-convex parcels never has to be clipped directly.
 */
using System;
using System.Collections.Generic;
using kiCommonType;
using aldeLia;

namespace garveRo
{
    /// <summary>
    /// Геодезические расчеты по контурам: разбиение на треугольники, пересечения, площади, СКП.
    /// </summary>
    public class clsGeodezy
    {
        // удвоенная ориентированная площадь треугольника abc
        private static double Cross(PointD a, PointD b, PointD c)
        {
            // Positive when a, b, c turn counter-clockwise, zero when they are collinear; e.g.
            // a=(0,0), b=(1,0), c=(0,1) gives 1·1 − 0·0 = 1.
            return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
        }

        // вершины без замыкающей точки, против часовой стрелки
        private static List<PointD> Ring(PointD[] points)
        {
            // Works on a copy, so the caller's array is never reordered.
            List<PointD> ring = new List<PointD>(points);
            // A closing point equal to the first one is dropped, so the wrap-around index (i + 1)
            // % Count never makes a zero-length edge.
            if (ring.Count > 1 && ring[0].X == ring[ring.Count - 1].X && ring[0].Y == ring[ring.Count - 1].Y) ring.RemoveAt(ring.Count - 1);
            double s = 0;
            // Shoelace sum gives twice the signed area, negative for clockwise order; e.g.
            // (0,0),(0,1),(1,0) gives −1, and the ring is then reversed so every caller can rely
            // on counter-clockwise order.
            for (int i = 0; i < ring.Count; i++) s += ring[i].X * ring[(i + 1) % ring.Count].Y - ring[(i + 1) % ring.Count].X * ring[i].Y;
            if (s < 0) ring.Reverse();
            return ring;
        }

        private static bool Inside(PointD p, PointD a, PointD b, PointD c)
        {
            // Because of >=, a point on an edge counts as inside, so a vertex lying on a candidate
            // ear's border blocks that ear.
            return Cross(a, b, p) >= 0 && Cross(b, c, p) >= 0 && Cross(c, a, p) >= 0;
        }

        /// <summary>
        /// Разбиение многоугольника на треугольники отсечением ушей; каждый треугольник несет имя многоугольника.
        /// </summary>
        public static List<SmallPolygon> Triangulation(PointD[] points, string name)
        {
            List<SmallPolygon> res = new List<SmallPolygon>();
            List<PointD> ring = Ring(points);
            // Caps the outer loop at n² passes, so a ring where no ear is ever found ends the
            // loop; any vertices still left beyond three then get no triangles.
            int guard = ring.Count * ring.Count;
            while (ring.Count > 3 && guard-- > 0)
            {
                for (int i = 0; i < ring.Count; i++)
                {
                    PointD a = ring[(i + ring.Count - 1) % ring.Count], b = ring[i], c = ring[(i + 1) % ring.Count];
                    // A clockwise or straight turn at b is a reflex or degenerate corner and
                    // cannot be an ear of a counter-clockwise ring.
                    if (Cross(a, b, c) <= 0) continue;
                    bool ear = true;
                    foreach (PointD p in ring)
                        if (!p.Equals(a) && !p.Equals(b) && !p.Equals(c) && Inside(p, a, b, c)) { ear = false; break; }
                    if (!ear) continue;
                    res.Add(new SmallPolygon(a, b, c, name));
                    // Removing b cuts the ear off; the break restarts the scan at index 0 because
                    // the indices after i have shifted.
                    ring.RemoveAt(i);
                    break;
                }
            }
            // The last three vertices form the final triangle; input with fewer than three
            // distinct vertices gives an empty list.
            if (ring.Count == 3) res.Add(new SmallPolygon(ring[0], ring[1], ring[2], name));
            return res;
        }

        public static List<SmallPolygon> Triangulation(grPolygon polygon)
        {
            return Triangulation(polygon.bPoint, polygon.Name);
        }

        /// <summary>
        /// Пересечение двух треугольников (отсечение Сазерленда-Ходжмана); null, если его нет.
        /// Имя результата - имена обоих треугольников через " / ".
        /// </summary>
        public static SmallPolygon IntersecTriangle(SmallPolygon t1, SmallPolygon t2)
        {
            // t1 is clipped against each edge of t2 in turn; both are counter-clockwise, so left
            // of an edge means inside the clip triangle.
            List<PointD> output = Ring(t1.Point);
            List<PointD> clip = Ring(t2.Point);
            for (int i = 0; i < clip.Count && output.Count > 0; i++)
            {
                PointD a = clip[i], b = clip[(i + 1) % clip.Count];
                List<PointD> input = output;
                output = new List<PointD>();
                for (int j = 0; j < input.Count; j++)
                {
                    PointD p = input[j], q = input[(j + 1) % input.Count];
                    double cp = Cross(a, b, p), cq = Cross(a, b, q);
                    // Points on or left of the edge are kept; where p→q crosses the edge line, the
                    // crossing is added at t = cp/(cp − cq), e.g. cp = 2, cq = −2 gives t = 0.5,
                    // the midpoint. The signs differ there, so cp − cq is never zero.
                    if (cp >= 0) output.Add(p);
                    if ((cp >= 0) != (cq >= 0))
                    {
                        double t = cp / (cp - cq);
                        output.Add(new PointD(p.X + t * (q.X - p.X), p.Y + t * (q.Y - p.Y)));
                    }
                }
            }
            // Disjoint or merely touching triangles leave fewer than three points and give null.
            if (output.Count < 3) return null;
            // The first point is repeated to close the contour; Ring drops it again whenever the
            // result is measured.
            output.Add(output[0]);
            return new SmallPolygon(output.ToArray(), t1.Name + " / " + t2.Name);
        }

        // площадь многоугольника по формуле Гаусса
        public static double SquarePolygon(SmallPolygon polygon)
        {
            List<PointD> ring = Ring(polygon.Point);
            double s = 0;
            // Sum over edges of xi·yi+1 − xi+1·yi; e.g. the unit square gives 2, so the area is 1.
            for (int i = 0; i < ring.Count; i++) s += ring[i].X * ring[(i + 1) % ring.Count].Y - ring[(i + 1) % ring.Count].X * ring[i].Y;
            return Math.Abs(s) / 2;
        }

        // центр тяжести многоугольника
        private static PointD Centroid(SmallPolygon polygon)
        {
            List<PointD> ring = Ring(polygon.Point);
            double a = 0, cx = 0, cy = 0;
            for (int i = 0; i < ring.Count; i++)
            {
                PointD p = ring[i], q = ring[(i + 1) % ring.Count];
                double f = p.X * q.Y - q.X * p.Y;
                a += f;
                cx += (p.X + q.X) * f;
                cy += (p.Y + q.Y) * f;
            }
            // Cx = Σ(xi + xi+1)·fi / (3·Σfi), where Σfi is twice the signed area; a zero area
            // falls back to GetCenter so nothing is divided by zero.
            return a == 0 ? polygon.GetCenter() : new PointD(cx / (3 * a), cy / (3 * a));
        }

        private static PointD[] ToPoints(geomPointItem[] pnts)
        {
            PointD[] res = new PointD[pnts.Length];
            for (int i = 0; i < pnts.Length; i++) res[i] = new PointD(pnts[i].pntX, pnts[i].pntY);
            return res;
        }

        /// <summary>
        /// СКП площади по контурам: каждый контур разбивается на треугольники.
        /// </summary>
        public static bool GetSKP(geomContourItem[] contours, CalcSKP param, out double d, out double s, out string formula_d, out string formula_s)
        {
            List<SmallPolygon> triangles = new List<SmallPolygon>();
            foreach (geomContourItem c in contours)
                triangles.AddRange(Triangulation(ToPoints(c.Points), c.ToString()));
            return clsTriangle.GetSKP(triangles.ToArray(), param, out d, out s, out formula_d, out formula_s);
        }

        /// <summary>
        /// Центр и площадь части участка obj, лежащей в участке с кадастровым номером cadnum того же файла.
        /// </summary>
        public static PointD GetCenterIntersect(ALLObjectInfoItem obj, ALLReallocation rel, string cadnum, out double sq)
        {
            sq = 0;
            // If no object carries the number as given, it is looked up again with the prefix "KK
            // ".
            ALLObjectInfoItem other = obj.FileParent.GetObjectByCadNum(cadnum, true) ?? obj.FileParent.GetObjectByCadNum("KK " + cadnum, true);
            // A missing parcel gives (0,0) with sq = 0, the same as parcels that do not overlap.
            if (other == null) return new PointD(0, 0);
            List<SmallPolygon> t1 = Triangulation(ToPoints(geomPointItem.GetObjectPoints(obj.Id, true)), string.Empty);
            List<SmallPolygon> t2 = Triangulation(ToPoints(geomPointItem.GetObjectPoints(other.Id, true)), cadnum);
            double cx = 0, cy = 0;
            // Every pair is tested, so the cost is the product of the two triangle counts.
            foreach (SmallPolygon a in t1)
                foreach (SmallPolygon b in t2)
                {
                    SmallPolygon p = IntersecTriangle(a, b);
                    if (p == null) continue;
                    double s = SquarePolygon(p);
                    PointD c = Centroid(p);
                    // Pieces are weighted by area; e.g. an area of 2 centred at (0,0) and an area
                    // of 1 at (3,0) give centre (1,0) and sq = 3.
                    cx += c.X * s;
                    cy += c.Y * s;
                    sq += s;
                }
            return sq > 0 ? new PointD(cx / sq, cy / sq) : new PointD(0, 0);
        }
    }
}
