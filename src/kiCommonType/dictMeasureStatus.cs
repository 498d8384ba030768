namespace kiCommonType
{
    /// <summary>
    /// Справочник статус объектов, с которыми устанавливаются зоны с особыми условиями использования территории
    /// </summary>
    public class dictMeasureStatus : xmlControl.recArrayCODE
    {
      
        /// <summary>
        /// Получить записи справочника
        /// </summary>
        public dictMeasureStatus()
        {
            // The list is cleared so it holds exactly four records, and codes "1" to "4" map
            // one-to-one onto dictMeasureStatusCode.
            Records.Clear();
            // Code "1" holds a dash as a placeholder name for the "no value" choice.
            Records.Add(new alvaVel.recRecordCODE("1", "-"));
            Records.Add(new alvaVel.recRecordCODE("2", "сохранился"));
            Records.Add(new alvaVel.recRecordCODE("3", "не обнаружен"));
            Records.Add(new alvaVel.recRecordCODE("4", "утрачен"));
        }
    }
}
