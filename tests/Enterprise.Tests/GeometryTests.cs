/*
 * Checks that geomSegmentItem.GetDistAngle returns, through out parameters, a segment's length,
 * bearing and error for two points, each with a third value.
 */
using System;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void SegmentLengthBearingAndError()
        {
            geomSegmentItem.GetDistAngle(0, 0, 0.1, 3, -4, 0.2, out double dist, out double angle, out double error);
            Assert.Equal(5, dist, 9);
            Assert.Equal(Math.PI - Math.Asin(0.6), angle, 9);
            Assert.Equal(0.4, error, 9);

            // The reversed segment's bearing is π larger and still below 2π, and an end value of 0
            // gives error 0.
            geomSegmentItem.GetDistAngle(0, 0, 0.1, -3, 4, 0, out dist, out angle, out error);
            Assert.Equal(2 * Math.PI - Math.Asin(0.6), angle, 9);
            Assert.Equal(0, error);

            geomSegmentItem.GetDistAngle(1, 1, 0, 1, 1, 0, out dist, out angle, out error);
            Assert.Equal(0, dist);
            Assert.Equal(0, angle);
        }
    }
}
