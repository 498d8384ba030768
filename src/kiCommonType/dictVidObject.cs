/*
 * Builds the list of real estate object kinds keyed by two-digit string codes "01" to "05", from
 * building to parking space, with nominative labels that match dictVidObjectValue code for code.
 */
namespace kiCommonType
{
    /// <summary>
    /// Вид объекта недвижимости
    /// </summary>
    public class dictVidObject : xmlControl.recArrayCODE
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public dictVidObject()
        {
             Records.Clear();
             Records.Add(new alvaVel.recRecordCODE("01", "Здание"));
             Records.Add(new alvaVel.recRecordCODE("02", "Помещение"));
             Records.Add(new alvaVel.recRecordCODE("03", "Сооружение"));
             Records.Add(new alvaVel.recRecordCODE("04", "Объект незавершенного строительства"));
             Records.Add(new alvaVel.recRecordCODE("05", "Машино-место"));
        }

    }
}
