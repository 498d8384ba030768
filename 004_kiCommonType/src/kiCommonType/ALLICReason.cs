namespace kiCommonType
{
    /// <summary>
    /// Причина изменения элемента
    /// </summary>
    public enum ALLICReason
    {
        crNew = 0,
        crAdd = 1,
        crAlter = 2,
        crDel = 3,
        crQuery = 4,
        Added = 5,
        Altered = 6,
        Deleted = 7,
        fiDelete = 8,
        fiFISave = 9,
        fiName = 10
    }
}
