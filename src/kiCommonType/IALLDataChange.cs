namespace kiCommonType
{
    /// <summary>
    /// Страница с изменяемыми данными
    /// </summary>
    public interface IALLDataChange
    {
        bool IsDataChanged();

        bool IsDataComplete();

        bool SaveData();

        void CancelDataChange();

        string GetDataPageName();
    }

    /// <summary>
    /// Страница, сохраняющая данные сама
    /// </summary>
    public interface IALLDataChangeAuto
    {
        bool SaveData(bool exit);
    }
}
