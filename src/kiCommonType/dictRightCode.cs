/*
 * Lists seven kinds of right: ownership, shared ownership, joint ownership, state ownership,
 * lease, permanent use and lifetime inheritable possession.
 */
using alvaVel;

namespace kiCommonType
{
    /// <summary>
    /// Словарь. Вид права
    /// </summary>
    public class dictRightCode : xmlControl.recArrayCODE
    {
        public dictRightCode()
        {
            Clear();
            Records.Add(new recRecordCODE("692001000000", "Собственность"));
            Records.Add(new recRecordCODE("692002000000", "Общая долевая собственность"));
            // Joint ownership (692007000000) is added third, next to shared ownership. The order
            // of Add calls sets the sequence of records, not the code values.
            Records.Add(new recRecordCODE("692007000000", "Общая совместная собственность"));
            Records.Add(new recRecordCODE("692003000000", "Государственная собственность"));
            Records.Add(new recRecordCODE("692004000000", "Аренда"));
            Records.Add(new recRecordCODE("692005000000", "Постоянное (бессрочное) пользование"));
            Records.Add(new recRecordCODE("692006000000", "Пожизненное наследуемое владение"));
        }

    }
}
