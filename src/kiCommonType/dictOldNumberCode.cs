/*
 * Builds a list of previous-number types whose content depends on oks, loading one of two
 * four-entry sets per instance.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    public class dictOldNumberCode : recArrayCODE
    {
        public dictOldNumberCode(int oks)
        {
            Clear();
            // Only zero picks the inventory, conditional, cadastral and other-number set; any
            // other value, such as 1 or -1, falls to the 51 to 54 set.
            if (oks == 0)
            {
                Records.Add(new recRecordCODE("01", "Инвентарный номер"));
                Records.Add(new recRecordCODE("02", "Условный номер"));
                Records.Add(new recRecordCODE("03", "Кадастровый номер"));
                Records.Add(new recRecordCODE("99", "Иной номер"));
            }
            else
            {
                Records.Add(new recRecordCODE("51", "Условный номер"));
                Records.Add(new recRecordCODE("52", "Учетный номер проекта межевания территории"));
                Records.Add(new recRecordCODE("53", "Реестровый номер границ"));
                Records.Add(new recRecordCODE("54", "Индивидуальное обозначение территориальной зоны"));
            }
        }
    }
}
