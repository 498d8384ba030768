namespace kiCommonType
{
    /// <summary>
    /// Статус дела
    /// </summary>
    public enum ALLFileStatus
    {
        fsInUse = 1,   // В работе
        fsReady = 2,   // Сформировано
        fsArchive = 3,   // Архивное
        fsRestored = 4,   // Восстановлено
        fsInHide = 5,   // В работе, скрыто
        ALLStatusArchive = 6,
        ALLStatusArchiveORG = 7,
        ALLStatusNone = 8,
        ALLStatusNormal = 9,
        ALLStatusOnClose = 10,
        FS_ARGUMENT = 11,
        Work = 12,
        fileDOING = 13,
        uvStatusArchived = 14
    }
}
