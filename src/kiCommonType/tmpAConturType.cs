namespace kiCommonType
{
    /// <summary>
    /// Вид импортируемого контура
    /// </summary>
    public enum tmpAConturType
    {
        ftPolygon = 0,   // полигон
        ctLine = 1,   // линия
        ctCircle = 2   // окружность
    }
}
