namespace xmlControl
{
    public interface IDataChange
    {
        /// <summary>
        /// Сообщает об изменениях в данных
        /// </summary>
        bool IsDataChanged();

        /// <summary>
        /// Определяет действительность данных
        /// </summary>
        bool IsDataValid();

        /// <summary>
        /// Адрес родителя
        /// </summary>
        /// <param name="parent">родитель</param>
        /// <returns>да / нет</returns>
        bool isParent(IDataParent parent);
    }

}
