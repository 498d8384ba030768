/*
 * Fills a recArrayCODE with Russian federal subjects. Each entry is a recRecordCODE that pairs a
 * two-digit region code with a short name ending in a type such as "Респ", "обл", "край", "г" or
 * "АО". All the work happens in the constructor, so every new instance starts with the same 89
 * records and reads nothing from outside. The list lives in the inherited Records collection,
 * which the constructor replaces rather than extends.
 */
using xmlControl;
using alvaVel;
using System.Xml.Serialization;

namespace xmlType
{
    /// <summary>
    /// Fixed list of federal subjects keyed by two-digit region code, filled in the constructor;
    /// the order kept is the order of addition.
    /// </summary>
    public class dictSubject : recArrayCODE
    {
        /// <summary>
        /// Entries are added one at a time in a fixed order. Records is cleared before the first
        /// Add, so anything placed there before this body runs is dropped.
        /// </summary>
        public dictSubject()
        {
            // Cleared first so the list holds exactly these entries.
            Records.Clear();
            // Codes are two-digit strings with a leading zero, so they compare as text, not
            // numbers: "01" differs from "1".
            Records.Add(new recRecordCODE("01", "Адыгея Респ"));
            Records.Add(new recRecordCODE("02", "Башкортостан Респ"));
            Records.Add(new recRecordCODE("03", "Бурятия Респ"));
            // "04" Алтай Респ and "22" Алтайский край are different subjects with similar names,
            // so matching on name text instead of code can pick the wrong one.
            Records.Add(new recRecordCODE("04", "Алтай Респ"));
            Records.Add(new recRecordCODE("05", "Дагестан Респ"));
            Records.Add(new recRecordCODE("06", "Ингушетия Респ"));
            Records.Add(new recRecordCODE("07", "Кабардино-Балкарская Респ"));
            Records.Add(new recRecordCODE("08", "Калмыкия Респ"));
            Records.Add(new recRecordCODE("09", "Карачаево-Черкесская Респ"));
            Records.Add(new recRecordCODE("10", "Карелия Респ"));
            Records.Add(new recRecordCODE("11", "Коми Респ"));
            Records.Add(new recRecordCODE("12", "Марий Эл Респ"));
            Records.Add(new recRecordCODE("13", "Мордовия Респ"));
            // The name "Саха /Якутия/ Респ" keeps its slashes as part of the stored text, exactly
            // as written.
            Records.Add(new recRecordCODE("14", "Саха /Якутия/ Респ"));
            Records.Add(new recRecordCODE("15", "Северная Осетия - Алания Респ"));
            Records.Add(new recRecordCODE("16", "Татарстан Респ"));
            Records.Add(new recRecordCODE("17", "Тыва Респ"));
            Records.Add(new recRecordCODE("18", "Удмуртская Респ"));
            Records.Add(new recRecordCODE("19", "Хакасия Респ"));
            Records.Add(new recRecordCODE("20", "Чеченская Респ"));
            Records.Add(new recRecordCODE("21", "Чувашская Республика - Чувашия"));
            Records.Add(new recRecordCODE("22", "Алтайский край"));
            Records.Add(new recRecordCODE("23", "Краснодарский край"));
            Records.Add(new recRecordCODE("24", "Красноярский край"));
            Records.Add(new recRecordCODE("25", "Приморский край"));
            Records.Add(new recRecordCODE("26", "Ставропольский край"));
            Records.Add(new recRecordCODE("27", "Хабаровский край"));
            Records.Add(new recRecordCODE("28", "Амурская обл"));
            Records.Add(new recRecordCODE("29", "Архангельская обл"));
            Records.Add(new recRecordCODE("30", "Астраханская обл"));
            Records.Add(new recRecordCODE("31", "Белгородская обл"));
            Records.Add(new recRecordCODE("32", "Брянская обл"));
            Records.Add(new recRecordCODE("33", "Владимирская обл"));
            Records.Add(new recRecordCODE("34", "Волгоградская обл"));
            Records.Add(new recRecordCODE("35", "Вологодская обл"));
            Records.Add(new recRecordCODE("36", "Воронежская обл"));
            Records.Add(new recRecordCODE("37", "Ивановская обл"));
            // "Иркутская обл" is the leading text of the "85" name, so a prefix or substring
            // search on names returns both 38 and 85.
            Records.Add(new recRecordCODE("38", "Иркутская обл"));
            Records.Add(new recRecordCODE("39", "Калининградская обл"));
            Records.Add(new recRecordCODE("40", "Калужская обл"));
            Records.Add(new recRecordCODE("41", "Камчатский край"));
            Records.Add(new recRecordCODE("42", "Кемеровская обл"));
            Records.Add(new recRecordCODE("43", "Кировская обл"));
            Records.Add(new recRecordCODE("44", "Костромская обл"));
            Records.Add(new recRecordCODE("45", "Курганская обл"));
            Records.Add(new recRecordCODE("46", "Курская обл"));
            Records.Add(new recRecordCODE("47", "Ленинградская обл"));
            Records.Add(new recRecordCODE("48", "Липецкая обл"));
            Records.Add(new recRecordCODE("49", "Магаданская обл"));
            Records.Add(new recRecordCODE("50", "Московская обл"));
            Records.Add(new recRecordCODE("51", "Мурманская обл"));
            Records.Add(new recRecordCODE("52", "Нижегородская обл"));
            Records.Add(new recRecordCODE("53", "Новгородская обл"));
            Records.Add(new recRecordCODE("54", "Новосибирская обл"));
            Records.Add(new recRecordCODE("55", "Омская обл"));
            Records.Add(new recRecordCODE("56", "Оренбургская обл"));
            Records.Add(new recRecordCODE("57", "Орловская обл"));
            Records.Add(new recRecordCODE("58", "Пензенская обл"));
            Records.Add(new recRecordCODE("59", "Пермский край"));
            Records.Add(new recRecordCODE("60", "Псковская обл"));
            Records.Add(new recRecordCODE("61", "Ростовская обл"));
            Records.Add(new recRecordCODE("62", "Рязанская обл"));
            Records.Add(new recRecordCODE("63", "Самарская обл"));
            Records.Add(new recRecordCODE("64", "Саратовская обл"));
            Records.Add(new recRecordCODE("65", "Сахалинская обл"));
            Records.Add(new recRecordCODE("66", "Свердловская обл"));
            Records.Add(new recRecordCODE("67", "Смоленская обл"));
            Records.Add(new recRecordCODE("68", "Тамбовская обл"));
            Records.Add(new recRecordCODE("69", "Тверская обл"));
            Records.Add(new recRecordCODE("70", "Томская обл"));
            Records.Add(new recRecordCODE("71", "Тульская обл"));
            Records.Add(new recRecordCODE("72", "Тюменская обл"));
            Records.Add(new recRecordCODE("73", "Ульяновская обл"));
            Records.Add(new recRecordCODE("74", "Челябинская обл"));
            // Likewise "Забайкальский край" begins the first "80" name, so a name search for it
            // matches both 75 and 80.
            Records.Add(new recRecordCODE("75", "Забайкальский край"));
            Records.Add(new recRecordCODE("76", "Ярославская обл"));
            // Cities such as Москва, Санкт-Петербург, Байконур and Севастополь carry the suffix "
            // г" instead of a region type.
            Records.Add(new recRecordCODE("77", "Москва г"));
            Records.Add(new recRecordCODE("78", "Санкт-Петербург г"));
            // Codes 01 through 79 run in order with no gaps, 79 records in all; the irregular
            // entries start after this one.
            Records.Add(new recRecordCODE("79", "Еврейская Аобл"));
            // Code "80" is added twice with different names, so a lookup by code that takes the
            // first match returns this entry and never the next one.
            Records.Add(new recRecordCODE("80", "Забайкальский край Агинский Бурятский округ"));
            // With this duplicate the list holds 89 records but only 88 distinct codes, so the
            // record count is one higher than the number of codes.
            Records.Add(new recRecordCODE("80", "Агинский Бурятский АО"));
            Records.Add(new recRecordCODE("83", "Ненецкий АО"));
            // Codes 81, 82, 84, 88 and 90 are absent, so a search for them finds nothing.
            Records.Add(new recRecordCODE("85", "Иркутская обл Усть-Ордынский Бурятский округ"));
            // The name contains both "Автономный округ" and the suffix "АО", and is kept exactly
            // as written.
            Records.Add(new recRecordCODE("86", "Ханты-Мансийский Автономный округ - Югра АО"));
            Records.Add(new recRecordCODE("87", "Чукотский АО"));
            Records.Add(new recRecordCODE("89", "Ямало-Ненецкий АО"));
            // Entries after this point are out of numeric order: 99 comes before 91 and 92, so the
            // list is not sorted by code.
            Records.Add(new recRecordCODE("99", "Байконур г"));
            // These two codes are added after 99, so they appear last in any list built in
            // addition order.
            Records.Add(new recRecordCODE("91", "Крым Респ"));
            // As the last Add, "92" is the final record, so the last entry is neither the highest
            // code ("99") nor part of the ordered 01–79 run.
            Records.Add(new recRecordCODE("92", "Севастополь г"));
        }
    }
}
