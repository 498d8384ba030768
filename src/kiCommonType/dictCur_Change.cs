/*
 * Fills a fixed list of ten codes that name which section of real estate data changed. The
 * sections run from general details (area, category, permitted use, address and other) to land
 * plot boundaries and parts of the object.
 */
using alvaVel;

namespace kiCommonType
{
    public class dictCur_Change : xmlControl.recArrayCODE
    {
        public dictCur_Change()
        {
            // The Records list is cleared directly here rather than through Clear(). It is then
            // refilled in the order shown, which is the order callers see.
            Records.Clear();
            Records.Add(new recRecordCODE("284001000000", "Общие сведения (площадь)"));
            Records.Add(new recRecordCODE("284002000000", "Общие сведения (категория)"));
            Records.Add(new recRecordCODE("284003000000", "Общие сведения (разрешенное использование)"));
            Records.Add(new recRecordCODE("284004000000", "Общие сведения (адрес, при отсутствии адреса - описание местоположения)"));
            Records.Add(new recRecordCODE("284006000000", "Общие сведения (иное)"));
            Records.Add(new recRecordCODE("284007000000", "Сведения о местоположении границ земельного участка"));
            Records.Add(new recRecordCODE("284010000000", "Сведения о частях объекта недвижимости"));
            // The three records after 284010000000 cover creating, changing and ending a part of
            // the object. They sit directly after the general parts entry.
            Records.Add(new recRecordCODE("284010001000", "Образование (создание) части объекта недвижимости"));
            Records.Add(new recRecordCODE("284010002000", "Изменение части объекта недвижимости"));
            Records.Add(new recRecordCODE("284010003000", "Прекращение существования части объекта недвижимости"));
        }

    }
}
