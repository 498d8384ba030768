namespace kiCommonType
{
    /// <summary>
    /// Справочник видов разрешенного использования земельного участка:
    /// новый классификатор (коды 214...) или старый (коды 141...)
    /// </summary>
    public class dictUtilizationCode : xmlControl.recArrayCODE
    {
        public dictUtilizationCode(bool isnew)
        {
            Records = isnew ? new dictUseZoneNew().Records : new dictUseZoneOld().Records;
        }

        /// <summary>
        /// Классификатор, к которому относится код
        /// </summary>
        public dictUtilizationCode(string code) : this(code != null && code.StartsWith("214"))
        {
        }
    }
}
