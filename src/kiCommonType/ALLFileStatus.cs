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
        ALLStatusArchive = 5,
        ALLStatusArchiveORG = 4,
        ALLStatusNone = 1,
        ALLStatusNormal = 3,
        ALLStatusOnClose = 2,
        FS_ARGUMENT = 11,
        Work = 12,
        fileDOING = 13,
        uvStatusArchived = 3
    }
}
