/*
 * Builds a lookup list of address-part abbreviations and their full names for one level, chosen by
 * the string passed to the constructor. The constructor empties the list, then adds entries only
 * for the level that matches exactly. Levels "1", "2" and "3" get the same fourteen building-type
 * entries, and "4" gets four entries for units inside a building.
 */
using System.Xml.Serialization;
using xmlControl;
using alvaVel;

namespace xmlType
{
    public class dictKladrLevel : recArrayCODE
    {
        public dictKladrLevel(string level)
        {
            // Runs before the level checks, so the entries added below are the only ones this
            // constructor puts in.
            Clear();

            // The comparison is an exact string match: "1" matches, but " 1" or "01" does not. A
            // null level matches no branch and throws nothing, and any unmatched level adds
            // nothing after Clear(). The checks are separate ifs, yet at most one of them can
            // match a given string.
            if (level == "1")
            {
                // Each entry pairs a short abbreviation with its full name, for example "д" with
                // "Дом". The same fourteen pairs repeat, in the same order, under levels 2 and 3.
                Records.Add(new recRecordCODE("д", "Дом"));
                Records.Add(new recRecordCODE("к", "Корпус"));
                Records.Add(new recRecordCODE("стр", "Строение"));
                Records.Add(new recRecordCODE("срж", "Сооружение"));
                Records.Add(new recRecordCODE("влд", "Владение"));
                Records.Add(new recRecordCODE("двлд", "Домовладение"));
                Records.Add(new recRecordCODE("ГСК", "Гаражно-строительный кооператив"));
                Records.Add(new recRecordCODE("гараж", "Гараж"));
                Records.Add(new recRecordCODE("казарма", "Казарма"));
                Records.Add(new recRecordCODE("уч-к", "Участок"));
                Records.Add(new recRecordCODE("бокс", "Бокс"));
                Records.Add(new recRecordCODE("в/ч", "Военная часть"));
                Records.Add(new recRecordCODE("блок", "Блок"));
                Records.Add(new recRecordCODE("литера", "Литера"));
            }
            if (level == "2")
            {
                Records.Add(new recRecordCODE("д", "Дом"));
                Records.Add(new recRecordCODE("к", "Корпус"));
                Records.Add(new recRecordCODE("стр", "Строение"));
                Records.Add(new recRecordCODE("срж", "Сооружение"));
                Records.Add(new recRecordCODE("влд", "Владение"));
                Records.Add(new recRecordCODE("двлд", "Домовладение"));
                Records.Add(new recRecordCODE("ГСК", "Гаражно-строительный кооператив"));
                Records.Add(new recRecordCODE("гараж", "Гараж"));
                Records.Add(new recRecordCODE("казарма", "Казарма"));
                Records.Add(new recRecordCODE("уч-к", "Участок"));
                Records.Add(new recRecordCODE("бокс", "Бокс"));
                Records.Add(new recRecordCODE("в/ч", "Военная часть"));
                Records.Add(new recRecordCODE("блок", "Блок"));
                Records.Add(new recRecordCODE("литера", "Литера"));
            }
            if (level == "3")
            {
                Records.Add(new recRecordCODE("д", "Дом"));
                Records.Add(new recRecordCODE("к", "Корпус"));
                Records.Add(new recRecordCODE("стр", "Строение"));
                Records.Add(new recRecordCODE("срж", "Сооружение"));
                Records.Add(new recRecordCODE("влд", "Владение"));
                Records.Add(new recRecordCODE("двлд", "Домовладение"));
                Records.Add(new recRecordCODE("ГСК", "Гаражно-строительный кооператив"));
                Records.Add(new recRecordCODE("гараж", "Гараж"));
                Records.Add(new recRecordCODE("казарма", "Казарма"));
                Records.Add(new recRecordCODE("уч-к", "Участок"));
                Records.Add(new recRecordCODE("бокс", "Бокс"));
                Records.Add(new recRecordCODE("в/ч", "Военная часть"));
                Records.Add(new recRecordCODE("блок", "Блок"));
                Records.Add(new recRecordCODE("литера", "Литера"));
            }
            if (level == "4")
            {
                // Level 4 holds units within a building. "бокс" appears here too, so a code is
                // unique only within one level's list.
                Records.Add(new recRecordCODE("кв", "Квартира"));
                Records.Add(new recRecordCODE("бокс", "Бокс"));
                Records.Add(new recRecordCODE("ком", "Комната"));
                Records.Add(new recRecordCODE("пом", "Помещение"));
            }
        }
    }
}
