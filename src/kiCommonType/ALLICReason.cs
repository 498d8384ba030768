/*
 * Lists why an item changed; Added, Altered, Deleted and fiDelete are aliases equal to crAdd,
 * crAlter and crDel.
 */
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
        Added = crAdd,
        Altered = crAlter,
        Deleted = crDel,
        fiDelete = crDel,
        fiFISave = 9,
        fiName = 10
    }
}
