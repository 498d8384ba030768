namespace kiCommonType
{
    /// <summary>
    /// Справочник статус объектов, с которыми устанавливаются зоны с особыми условиями использования территории
    /// </summary>
    public class dictMeasureStatusCode : xmlControl.recArrayCODE
    {
      
        /// <summary>
        /// Получить записи справочника
        /// </summary>
        public dictMeasureStatusCode()
        {
            // These codes "1" to "4" match dictMeasureStatus. Each name holds a 12-digit
            // classifier code in place of display text.
            Records.Clear();
            // Code "1" keeps the dash placeholder, so it has no classifier code.
            Records.Add(new alvaVel.recRecordCODE("1", "-"));
            // A code is looked up here by the same key used in dictMeasureStatus. For example, key
            // "2" gives "627001000000".
            Records.Add(new alvaVel.recRecordCODE("2", "627001000000"));
            Records.Add(new alvaVel.recRecordCODE("3", "627002000000"));
            Records.Add(new alvaVel.recRecordCODE("4", "627003000000"));
        }
    }
}
