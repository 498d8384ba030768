namespace kiCommonType
{
    /// <summary>
    /// Формат файла импорта
    /// </summary>
    public enum FormatGraphic
    {
        CSV = 0,
        MID = 1,
        DXF = 2,
        SHP = 3,
        ASCII = 4
    }
}
