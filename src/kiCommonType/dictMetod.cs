/*
 * Holds three method codes in order: "1" for division, "2" for separation and "9" for other.
 */
using alvaVel;

namespace kiCommonType
{
    /// <summary>Словарь. METOD</summary>
    public class dictMetod : xmlControl.recArrayCODE
    {
        /// <summary>Конструктор. Заполняет записи словаря</summary>
        public dictMetod()
        {
            // Clear() runs before the three records are added.
            Clear();
            Records.Add(new recRecordCODE("1", "Раздел"));
            Records.Add(new recRecordCODE("2", "Выдел"));
            Records.Add(new recRecordCODE("9", "Иное"));
        }
    }
}
