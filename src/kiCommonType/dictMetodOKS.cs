/*
 * Holds the same three codes and labels as dictMetod, in the same order: "1" division, "2"
 * separation and "9" other.
 */
using alvaVel;

namespace kiCommonType
{
    /// <summary>Словарь. METOD</summary>
    public class dictMetodOKS : xmlControl.recArrayCODE
    {
        /// <summary>Конструктор. Заполняет записи словаря</summary>
        public dictMetodOKS()
        {
            // Clear() runs before the three records are added.
            Clear();
            Records.Add(new recRecordCODE("1", "Раздел"));
            Records.Add(new recRecordCODE("2", "Выдел"));
            Records.Add(new recRecordCODE("9", "Иное"));
        }
    }
}
