/*
 * Fills the inherited list with three forest-use codes, for protective, commercial and reserve
 * forests, each a twelve-digit key with its Russian name.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    public class dictForestUseCode : recArrayCODE
    {
        public dictForestUseCode()
        {
            Clear();
            Records.Add(new recRecordCODE("234001000000", "Защитные леса"));
            Records.Add(new recRecordCODE("234002000000", "Эксплуатационные леса"));
            Records.Add(new recRecordCODE("234003000000", "Резервные леса"));
        }
    }
}
