/*
 * Holds the same eight land-category codes as dictCategoryCode, in the same order, with the
 * constructor filling the inherited list. Only the entry for 003003000000 differs.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    public class dictCategoryCodeFull : recArrayCODE
    {
        public dictCategoryCodeFull()
        {
            Clear();
            Records.Add(new recRecordCODE("003001000000", "Земли сельскохозяйственного назначения"));
            Records.Add(new recRecordCODE("003002000000", "Земли населённых пунктов"));
            // This is the full-length name; a lookup of the same code gives this text here and the
            // short form in dictCategoryCode.
            Records.Add(new recRecordCODE("003003000000", "Земли промышленности, энергетики, транспорта, связи, радиовещания, телевидения, информатики, земли для обеспечения космической деятельности, земли обороны, безопасности и земли иного специального назначения"));
            Records.Add(new recRecordCODE("003004000000", "Земли особо охраняемых территорий и объектов"));
            Records.Add(new recRecordCODE("003005000000", "Земли лесного фонда"));
            Records.Add(new recRecordCODE("003006000000", "Земли водного фонда"));
            Records.Add(new recRecordCODE("003007000000", "Земли запаса"));
            Records.Add(new recRecordCODE("003008000000", "Категория не установлена"));
        }
    }
}
