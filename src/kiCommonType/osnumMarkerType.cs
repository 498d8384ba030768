namespace kiCommonType
{
    /// <summary>
    /// Условный знак точки на чертеже (значения - типы точек garveRo.TypePoint)
    /// </summary>
    public enum osnumMarkerType
    {
        DefPoint = 6,
        OrdinaryMDT = 7
    }
}
