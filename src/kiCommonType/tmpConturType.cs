namespace kiCommonType
{
    /// <summary>
    /// Тип импортируемого контура
    /// </summary>
    public enum tmpConturType
    {
        ctNone = 0
    }
}
