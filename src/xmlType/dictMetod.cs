/*
 * Lists six ways of forming a land plot, such as division, redistribution or merging, under codes
 * "1" to "6".
 */
using System.Xml.Serialization;
using xmlControl;
using alvaVel;

namespace xmlType
{
    public class dictMetod : recArrayCODE
    {
        public dictMetod()
        {
            Clear();
            // The codes are single-digit strings added in ascending order after Clear() empties
            // the list.
            Records.Add(new recRecordCODE("1", "Выдел"));
            Records.Add(new recRecordCODE("2", "Раздел"));
            Records.Add(new recRecordCODE("3", "Раздел с измененным земельным участком"));
            Records.Add(new recRecordCODE("4", "Перераспределение"));
            Records.Add(new recRecordCODE("5", "Образование из земель"));
            Records.Add(new recRecordCODE("6", "Объединение"));
        }
    }
}
