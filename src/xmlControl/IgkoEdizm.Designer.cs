namespace xmlControl
{
    /// <summary>
    /// Единица измерения
    /// </summary>
    public interface IЕдиницаИзмерения
    {
        /// <summary>
        /// исходное написание
        /// </summary>
        string ИменЕдин { get; }

        /// <summary>
        /// единственное число
        /// </summary>
        string РодЕдин { get; }

        /// <summary>
        /// множественное число
        /// </summary>
        string РодМнож { get; }

        /// <summary>
        /// число
        /// </summary>
        РодЧисло РодЧисло { get; }
    }

    /// <summary>
    /// число: единственное или множественное
    /// </summary>
    public enum РодЧисло { Единственное, Множественное }

    interface IИзменяетсяПоРодам
    {
        /// <summary>
        /// мужской род
        /// </summary>
        string Мужской { get; }

        /// <summary>
        /// женский род
        /// </summary>
        string Женский { get; }

        /// <summary>
        /// средний род            
        /// </summary>
        string Средний { get; }

        /// <summary>
        /// множественное число        
        /// </summary>
        string Множественное { get; }
    }    
}
