/*
 * Holds the same coordinate determination methods as dictGeopointOpredCode, plus a second record
 * for code 692005000000 with a shorter label. That makes seven records in all.
 */
using alvaVel;

namespace kiCommonType
{
    /// <summary>
    /// Словарь. Метод опрделения координат
    /// </summary>
    public class dictGeopointOpredCodeImport : xmlControl.recArrayCODE
    {
        public dictGeopointOpredCodeImport()
        {
            Clear();
            Records.Add(new recRecordCODE("692001000000", "Геодезический метод"));
            Records.Add(new recRecordCODE("692002000000", "Фотограмметрический метод"));
            Records.Add(new recRecordCODE("692003000000", "Картометрический метод"));
            Records.Add(new recRecordCODE("692004000000", "Иное описание"));
            Records.Add(new recRecordCODE("692005000000", "Метод спутниковых геодезических измерений (определений)"));
            // This record reuses code 692005000000 from the line above with the wording "satellite
            // geodetic determinations". The list therefore holds two names for one code.
            Records.Add(new recRecordCODE("692005000000", "Метод спутниковых геодезических определений"));
            Records.Add(new recRecordCODE("692006000000", "Аналитический метод"));
        }        
    }
}
