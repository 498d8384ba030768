/*
 * Tests two geometry routines against hand-computed figures: the length, direction and error of a
 * segment, and the area of a region whose outer ring has a hole.
 */
using System;
using System.Linq;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void SegmentLengthBearingAndError()
        {
            // (0,0) to (3,−4) is a 3-4-5 triangle, so the length is 5. Each call's third and sixth
            // arguments feed the error, which is 0.4 here.
            geomSegmentItem.GetDistAngle(0, 0, 0.1, 3, -4, 0.2, out double dist, out double angle, out double error);
            Assert.Equal(5, dist, 9);
            Assert.Equal(Math.PI - Math.Asin(0.6), angle, 9);
            Assert.Equal(0.4, error, 9);

            // The reverse direction is expected at 2π − asin(0.6). That is exactly π more than the
            // first angle, so both land inside [0, 2π).
            geomSegmentItem.GetDistAngle(0, 0, 0.1, -3, 4, 0, out dist, out angle, out error);
            Assert.Equal(2 * Math.PI - Math.Asin(0.6), angle, 9);
            Assert.Equal(0, error);

            // Coincident points must give a length and an angle of 0, not NaN.
            geomSegmentItem.GetDistAngle(1, 1, 0, 1, 1, 0, out dist, out angle, out error);
            Assert.Equal(0, dist);
            Assert.Equal(0, angle);
        }

        [Fact]
        public void HoleIsTakenFromTheOuterRingsUnroundedArea()
        {
            // An outer ring of 10 x 10.06 = 100.6 with a hole of 2 x 5.2 = 10.4 leaves 90.2.
            var reg = new allCommonTypeObmen.actObjRegion("1", 1);
            // Each array is x1, y1, x2, y2 of a rectangle. The first is the outer ring and the
            // second lies inside it.
            foreach (double[] r in new[] { new double[] { 0, 0, 10, 10.06 }, new double[] { 2, 2, 4, 7.2 } })
            {
                // The four corners are added in order (x1,y1), (x2,y1), (x2,y2), (x1,y2).
                var c = new allCommonTypeObmen.actObjContur();
                c.X.AddRange(new[] { r[0], r[2], r[2], r[0] });
                c.Y.AddRange(new[] { r[1], r[1], r[3], r[3] });
                reg.objContur.Add(c);
            }
            // Single also asserts that exactly one ring is marked outside.
            var outer = new garveRo.OLContursObject(reg).Conturs.Single(x => x.outside);
            // The check at six decimals tells 90.2 apart from 101 − 10.4 = 90.6, the result of a
            // rounded outer area.
            Assert.Equal(90.2, outer.RealSquareForError, 6);
            Assert.Equal(90, outer.RealSquare);
        }
    }
}
