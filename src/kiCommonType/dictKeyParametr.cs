/*
 * Lists seven key parameter kinds with two-digit codes 01 to 07, among them length, depth, volume,
 * height and area. It also exposes a default code.
 */
using alvaVel;

namespace kiCommonType
{
    public class dictKeyParametr : xmlControl.recArrayCODE
    {
        /// <summary>
        /// "05" matches the area record added below. If this is set to a code that is not in the
        /// list, the default no longer matches any record.
        /// </summary>
        public string DefaultCode = "05";

        public dictKeyParametr()
        {
            // Records.Clear() empties the list before the seven records are added.
            Records.Clear();
            Records.Add(new recRecordCODE("01", "Протяженность"));
            Records.Add(new recRecordCODE("02", "Глубина"));
            Records.Add(new recRecordCODE("03", "Объем"));
            Records.Add(new recRecordCODE("04", "Высота"));
            Records.Add(new recRecordCODE("05", "Площадь"));
            Records.Add(new recRecordCODE("06", "Площадь застройки"));
            Records.Add(new recRecordCODE("07", "Глубина залегания"));
        }
    }
}
