/*
 * Fills the inherited list with three codes for kinds of forest-fund land: forest, water body and
 * other natural object, each keyed by a twelve-digit string.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    public class dictForestKindCode : recArrayCODE
    {
        public dictForestKindCode()
        {
            Clear();
            Records.Add(new recRecordCODE("233001000000", "Лес"));
            Records.Add(new recRecordCODE("233002000000", "Водный объект"));
            Records.Add(new recRecordCODE("233003000000", "Иной природный объект"));
        }
    }
}
