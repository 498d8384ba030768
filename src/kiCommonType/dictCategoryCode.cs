/*
 * Builds a fixed code-to-name list of the eight land categories, each keyed by a twelve-digit
 * string; the constructor fills the inherited list, so a new instance is ready for lookup.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    public class dictCategoryCode : recArrayCODE
    {
        public dictCategoryCode()
        {
            Clear();
            Records.Add(new recRecordCODE("003001000000", "Земли сельскохозяйственного назначения"));
            Records.Add(new recRecordCODE("003002000000", "Земли населённых пунктов"));
            // Short name for this category; dictCategoryCodeFull keeps the full wording under the
            // same code.
            Records.Add(new recRecordCODE("003003000000", "Земли промышленности, энергетики, транспорта, связи"));
            Records.Add(new recRecordCODE("003004000000", "Земли особо охраняемых территорий и объектов"));
            Records.Add(new recRecordCODE("003005000000", "Земли лесного фонда"));
            Records.Add(new recRecordCODE("003006000000", "Земли водного фонда"));
            Records.Add(new recRecordCODE("003007000000", "Земли запаса"));
            Records.Add(new recRecordCODE("003008000000", "Категория не установлена"));
        }
    }
}
