namespace xmlControl
{
    public interface IDataParent
    {
        /// <summary>
        /// Сообщает об изменениях в данных
        /// </summary>
        bool IsDataChanged();

        /// <summary>
        /// Определяет действительность данных
        /// </summary>
        bool IsDataValid();
    }
}
