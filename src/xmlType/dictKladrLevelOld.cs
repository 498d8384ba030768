/*
 * Maps older address-part spellings for each level to abbreviations that all appear as codes in
 * dictKladrLevel. Each of the levels "1" to "4" has its own set, and any other level adds nothing
 * after Clear().
 */
using System.Xml.Serialization;
using xmlControl;
using alvaVel;

namespace xmlType
{
    public class dictKladrLevelOld : recArrayCODE
    {
        public dictKladrLevelOld(string level)
        {
            Clear();

            if (level == "1")
            {
                // The first string is the older spelling and the second is the code it maps to:
                // "уч" gives "уч-к" and "вл" gives "влд". Identical pairs such as "д" keep the
                // spelling unchanged.
                Records.Add(new recRecordCODE("д", "д"));
                Records.Add(new recRecordCODE("ГСК", "ГСК"));
                Records.Add(new recRecordCODE("казарма", "казарма"));
                Records.Add(new recRecordCODE("уч", "уч-к"));
                Records.Add(new recRecordCODE("вл", "влд"));
                Records.Add(new recRecordCODE("бокс", "бокс"));
                Records.Add(new recRecordCODE("в/ч", "в/ч"));
                Records.Add(new recRecordCODE("сооружение", "срж"));
            }
            if (level == "2")
            {
                Records.Add(new recRecordCODE("д", "д"));
                Records.Add(new recRecordCODE("корп", "к"));
                Records.Add(new recRecordCODE("уч", "уч-к"));
                Records.Add(new recRecordCODE("вл", "влд"));
                Records.Add(new recRecordCODE("гараж", "гараж"));
                Records.Add(new recRecordCODE("бокс", "бокс"));
                Records.Add(new recRecordCODE("строение", "стр"));
                Records.Add(new recRecordCODE("сооружение", "срж"));
            }
            if (level == "3")
            {
                // Level 3 uses "строен" where level 2 uses "строение"; both map to "стр".
                Records.Add(new recRecordCODE("строен", "стр"));
                Records.Add(new recRecordCODE("корп", "к"));
                Records.Add(new recRecordCODE("блок", "блок"));
                Records.Add(new recRecordCODE("литера", "литера"));
            }
            if (level == "4")
            {
                Records.Add(new recRecordCODE("кв", "кв"));
                Records.Add(new recRecordCODE("бокс", "бокс"));
                // Here "к" maps to "ком", while at levels 2 and 3 "корп" maps to "к", so the
                // meaning of "к" depends on the level given.
                Records.Add(new recRecordCODE("к", "ком"));
                Records.Add(new recRecordCODE("пом", "пом"));
            }
        }
    }
}
