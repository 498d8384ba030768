namespace kiCommonType
{
    /// <summary>
    /// Статус проекта (значения идут через 2, см. GetStatusesString)
    /// </summary>
    public enum ALLProjectStatus
    {
        psInUse = 1,   // В работе
        psAgreed = 2,   // Согласован
        psApproved = 3,   // Утвержден
        CPS_MODIFIED = 4,
        Work = 5,
        prjStatusNEW = 6,
        ptApproved = 7
    }
}
