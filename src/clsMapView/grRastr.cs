namespace clsMapView
{
    /// <summary>
    /// Растр слоя: углы в координатах плана.
    /// </summary>
    public class grRastr
    {
        public double bX1;
        public double bY1;
        public double bX2;
        public double bY2;
    }
}
