namespace kiCommonType
{
    /// <summary>
    /// Тип точки местоположения машино-места
    /// </summary>
    public enum CarPositionTypePoint
    {
        METKA = 1,   // метка
        POINT = 2,   // точка
        Basis = 3,
        KV = 4,
        MarkersPoints = 5,
        MassOfPart = 6,
        Metka = 7,
        Point = 8,
        Segment = 9
    }
}
