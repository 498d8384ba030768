/*
 * Pairs each of the eight land-category codes from dictCategoryCode with a number stored as text,
 * so one category key reaches both its name and its number.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    public class dictCategoryError : recArrayCODE
    {
        public dictCategoryError()
        {
            Clear();
            Records.Add(new recRecordCODE("003001000000", "2.5"));
            Records.Add(new recRecordCODE("003002000000", "0.1"));
            Records.Add(new recRecordCODE("003003000000", "0.5"));
            Records.Add(new recRecordCODE("003004000000", "2.5"));
            Records.Add(new recRecordCODE("003005000000", "5"));
            Records.Add(new recRecordCODE("003006000000", "5"));
            Records.Add(new recRecordCODE("003007000000", "5"));
            // The unset category maps to "0".
            Records.Add(new recRecordCODE("003008000000", "0"));
        }
    }
}
