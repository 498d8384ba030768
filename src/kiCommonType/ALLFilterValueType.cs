namespace kiCommonType
{
    /// <summary>
    /// Тип значения фильтра
    /// </summary>
    public enum ALLFilterValueType
    {
        fvtString = 0,
        fvtDateTime = 1
    }
}
