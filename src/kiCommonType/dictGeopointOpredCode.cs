/*
 * Lists six methods for determining point coordinates, each under a 692-prefixed code. The methods
 * are geodetic, photogrammetric, cartometric, other description, satellite geodetic measurement
 * and analytical.
 */
using alvaVel;

namespace kiCommonType
{
    /// <summary>
    /// Словарь. Метод опрделения координат
    /// </summary>
    public class dictGeopointOpredCode : xmlControl.recArrayCODE
    {
        public dictGeopointOpredCode()
        {
            Clear();
            Records.Add(new recRecordCODE("692001000000", "Геодезический метод"));
            Records.Add(new recRecordCODE("692002000000", "Фотограмметрический метод"));
            Records.Add(new recRecordCODE("692003000000", "Картометрический метод"));
            Records.Add(new recRecordCODE("692004000000", "Иное описание"));
            // The satellite method 692005000000 comes before the analytical method 692006000000,
            // so the codes stay in ascending order.
            Records.Add(new recRecordCODE("692005000000", "Метод спутниковых геодезических измерений (определений)"));
            Records.Add(new recRecordCODE("692006000000", "Аналитический метод"));
        }

    }
}
