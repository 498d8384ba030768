/*
 * Fills the inherited list with seven parcel-type codes, the two-digit strings 01 through 07, each
 * with its Russian name.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    public class dictParcelCode : recArrayCODE
    {
        public dictParcelCode()
        {
            Clear();
            Records.Add(new recRecordCODE("01", "Землепользование"));
            Records.Add(new recRecordCODE("02", "Единое землепользование"));
            Records.Add(new recRecordCODE("03", "Обособленный участок"));
            Records.Add(new recRecordCODE("04", "Условный участок"));
            Records.Add(new recRecordCODE("05", "Многоконтурный участок"));
            // 06 is itself an entry, and its name says the value is absent.
            Records.Add(new recRecordCODE("06", "Значение отсутствует"));
            Records.Add(new recRecordCODE("07", "Муниципальная собственность"));
        }
    }
}
