namespace kiCommonType
{
    /// <summary>
    /// Уточнение причины изменения дела
    /// </summary>
    public enum ALLFCReason
    {
        fcrNone = 0,
        fcrStatusChanged = 1,   // изменен статус
        hcFISaveEnd = 2
    }
}
