/*
 * Builds a fixed list of document kinds keyed by integers 0 to 7, each record holding one label
 * string. Key 0 carries the dash placeholder "-" and key 1 the catch-all "Иное".
 */
namespace kiCommonType
{
    /// <summary>
    /// Вид докумета
    /// </summary>
    public class dictVidDoc: xmlControl.recArray
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public dictVidDoc()
        {
            Records.Clear();
            // Key 0 is a real record, so the list has eight entries and key 0 resolves to "-".
            Records.Add(new alvaVel.recRecord(0, new string[] { "-" }));
            Records.Add(new alvaVel.recRecord(1, new string[] { "Иное" }));
            Records.Add(new alvaVel.recRecord(2, new string[] { "Приказ" }));
            Records.Add(new alvaVel.recRecord(3, new string[] { "Постановление" }));
            Records.Add(new alvaVel.recRecord(4, new string[] { "Договор" }));
            Records.Add(new alvaVel.recRecord(5, new string[] { "Проектная документация" }));
            Records.Add(new alvaVel.recRecord(6, new string[] { "Разрешение на строительство" }));
            Records.Add(new alvaVel.recRecord(7, new string[] { "Технический паспорт" }));
            
        }

    }
}
