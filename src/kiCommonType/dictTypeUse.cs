namespace kiCommonType
{
    /// <summary>
    /// Справочник вид разрешенного использования
    /// </summary>
    public class dictTypeUse : xmlControl.recArrayCODE
    {

        /// <summary>
        /// Получить записи справочника
        /// </summary>
        public dictTypeUse()
        {
            // The list is cleared first so it holds exactly these two codes.
            Records.Clear();
            // Codes are two-digit strings with a leading zero, so compare them as text, not as
            // numbers.
            Records.Add(new alvaVel.recRecordCODE("01", "Основной"));
            Records.Add(new alvaVel.recRecordCODE("02", "Условно разрешенный"));
        }

    }
}
