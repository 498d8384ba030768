namespace garveRo
{
    /// <summary>
    /// Contour geometry the boundary-plan writers ask about.
    /// </summary>
    public static class RegConvert
    {
        /// <summary>
        /// True when, seen from (x0, y0), the direction to (x2, y2) lies clockwise of the
        /// direction to (x1, y1). X is north and Y east, as in survey coordinates.
        /// </summary>
        public static bool RoundClock(double x1, double y1, double x0, double y0, double x2, double y2)
        {
            return (x1 - x0) * (y2 - y0) - (y1 - y0) * (x2 - x0) > 0;
        }
    }
}
