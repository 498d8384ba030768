namespace aldeLia
{
    /// <summary>
    /// Тип простого контура
    /// </summary>
    public enum geomEasyContourType
    {
        cotUnknown = 0,
        ectOuter = 1,   // внешний
        ectInner = 2,   // внутренний
        gecElevation = 3,
        gecInner = 4
    }
}
