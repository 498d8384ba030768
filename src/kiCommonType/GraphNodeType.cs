namespace kiCommonType
{
    /// <summary>
    /// Вид графического объекта плана (линия, условный знак точки)
    /// </summary>
    public enum GraphNodeType
    {
        gntLine = 1,
        gntOpornFour = 17,
        gntSnizuRaboty = 86,
        gntSverhuRaboty = 87,
        gntOtvetUslRaboty = 88
    }
}
