/*
 * Builds the list of work-purpose codes offered for one kind of document, chosen by the
 * ALLFileType passed to the constructor. The list is cleared, and then the Add calls of the
 * matching block run. Each if tests filetype for equality with a single enum value, so at most one
 * block matches, and a type with no block adds nothing. Codes are unique only inside one block:
 * 501 appears in both the ftKartaPlan and ftKPT blocks with different names. Those two blocks
 * never run in the same instance.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    public class dictTargetZUCode : recArrayCODE
    {
        /// <summary>
        /// filetype is read only in the equality tests below; nothing else about the instance
        /// depends on it.
        /// </summary>
        public dictTargetZUCode(ALLFileType filetype)
        {
            Clear();
            // Land-plot work covers codes 10 to 20, then 60, 61 and 601. Entries are added in this
            // written order. As text "601" sorts before "61", so sorting by the code string would
            // move it.
            if (filetype == ALLFileType.ftParcel)
            {
                Records.Add(new recRecordCODE("10", "Проектирование (формирование) новых ЗУ(ЧЗУ) путем объединения"));
                Records.Add(new recRecordCODE("11", "Проектирование (формирование) новых ЗУ(ЧЗУ) путем раздела"));
                Records.Add(new recRecordCODE("12", "Проектирование (формирование) новых  ЗУ(ЧЗУ) путем  перераспределения"));
                Records.Add(new recRecordCODE("13", "Проектирование (формирование) новых  ЗУ(ЧЗУ) путем  выдела"));
                Records.Add(new recRecordCODE("14", "Проектирование (формирование) новых ЧЗУ"));
                Records.Add(new recRecordCODE("15", "Проектирование границ существующих ЗУ(ЧЗУ) с целью их уточнения"));
                Records.Add(new recRecordCODE("16", "Проектирование (формирование) новых ЗУ образованием из ЕЗП"));
                Records.Add(new recRecordCODE("17", "Проектирование (формирование) новых ЗУ образованием из земель госсобственности"));
                // 18 is the only land-plot code for correcting an error in a boundary's location,
                // rather than designing new or existing boundaries.
                Records.Add(new recRecordCODE("18", "Исправление ошибки в местоположении границ земельного участка"));
                Records.Add(new recRecordCODE("19", "Проектирование границ существующих ЗУ с целью их уточнения"));
                Records.Add(new recRecordCODE("20", "Проектирование границ существующих ЧЗУ с целью их уточнения"));
                Records.Add(new recRecordCODE("60", "Проектирование (формирование) новых  ЗУ(ЧЗУ) путем  перераспределения с г/с"));
                Records.Add(new recRecordCODE("61", "Образование из земель бывшей к/с"));
                // Each of the land-plot, building, premises, structure and under-construction
                // blocks has its own code for creation under part 5.1 of article 69. These run 601
                // to 605, so the same name maps to a different code per file type.
                Records.Add(new recRecordCODE("601", "Образование в порядке, предусмотренном частью 5.1 статьи 69"));

            }
            // Building work runs 21 to 28 through create, create with part, form by conversion,
            // form with part, change details, change with part, form part and change part. The
            // premises, structure and under-construction blocks repeat this step for step in 31 to
            // 38, 41 to 48 and 51 to 58.
            if (filetype == ALLFileType.ftBuilding)
            {
                Records.Add(new recRecordCODE("21", "Создание здания"));
                Records.Add(new recRecordCODE("22", "Создание здания и образование части"));
                Records.Add(new recRecordCODE("23", "Образование здания (зданий) в результате преобразования"));
                Records.Add(new recRecordCODE("24", "Образование здания и образование части"));
                Records.Add(new recRecordCODE("25", "Изменение сведений о здании"));
                Records.Add(new recRecordCODE("26", "Изменение сведений о здании и образование либо изменение части"));
                Records.Add(new recRecordCODE("27", "Образование части (частей) здания"));
                Records.Add(new recRecordCODE("28", "Изменение сведений о части (частях) здания"));
                // 29, creation of an apartment building, has no counterpart in the other blocks.
                Records.Add(new recRecordCODE("29", "Создание многоквартирного дома"));
                Records.Add(new recRecordCODE("602", "Образование в порядке, предусмотренном частью 5.1 статьи 69"));

            }
            // Premises use 31 to 38 as in the building pattern, plus 71 to 73 for parking spaces,
            // which get their own create, convert and change codes.
            if (filetype == ALLFileType.ftFlat)
            {
                Records.Add(new recRecordCODE("31", "Создание помещения"));
                Records.Add(new recRecordCODE("32", "Создание помещения и образование части"));
                Records.Add(new recRecordCODE("33", "Образование помещения (помещений) в результате преобразования"));
                Records.Add(new recRecordCODE("34", "Образование помещения и образование части"));
                Records.Add(new recRecordCODE("35", "Изменение сведений о помещении"));
                Records.Add(new recRecordCODE("36", "Изменение сведений о помещении и образование либо изменение части"));
                Records.Add(new recRecordCODE("37", "Образование части (частей) помещения"));
                Records.Add(new recRecordCODE("38", "Изменение сведений о части (частях) помещения"));
                Records.Add(new recRecordCODE("71", "Создание машино-места"));
                Records.Add(new recRecordCODE("72", "Образование машино-места (машино-мест) в результате преобразования"));
                Records.Add(new recRecordCODE("73", "Изменение сведений о машино-месте"));
                Records.Add(new recRecordCODE("603", "Образование в порядке, предусмотренном частью 5.1 статьи 69"));

            }
            // Structures use 41 to 48, plus 101 and 102 for creating or changing a structure that
            // lies in several districts.
            if (filetype == ALLFileType.ftConstruction)
            {
                Records.Add(new recRecordCODE("41", "Создание сооружения"));
                Records.Add(new recRecordCODE("42", "Создание сооружения и образование части"));
                Records.Add(new recRecordCODE("43", "Образование сооружения (сооружений) в результате преобразования"));
                Records.Add(new recRecordCODE("44", "Образование сооружения и образование части"));
                Records.Add(new recRecordCODE("45", "Изменение сведений о сооружении"));
                Records.Add(new recRecordCODE("46", "Изменение сведений о сооружении и образование либо изменение части"));
                Records.Add(new recRecordCODE("47", "Образование части (частей) сооружения"));
                Records.Add(new recRecordCODE("48", "Изменение сведений о части (частях) сооружения"));
                Records.Add(new recRecordCODE("101", "Создание сооружения в нескольких округах"));
                Records.Add(new recRecordCODE("102", "Изменение сведений о сооружении в нескольких округах"));
                Records.Add(new recRecordCODE("604", "Образование в порядке, предусмотренном частью 5.1 статьи 69"));

            }
            // This block's 51 to 58 use the same digits as the non-zero set of dictOldNumberCode,
            // but the two lists are separate, so a code means something only together with its
            // list.
            if (filetype == ALLFileType.ftUnderConstruction)
            {
                Records.Add(new recRecordCODE("51", "Создание ОНС"));
                Records.Add(new recRecordCODE("52", "Создание ОНС и образование части"));
                Records.Add(new recRecordCODE("53", "Образование ОНС в результате преобразования"));
                Records.Add(new recRecordCODE("54", "Образование ОНС и образование части"));
                Records.Add(new recRecordCODE("55", "Изменение сведений о ОНС"));
                Records.Add(new recRecordCODE("56", "Изменение сведений о ОНС и образование либо изменение части"));
                Records.Add(new recRecordCODE("57", "Образование части (частей) ОНС"));
                Records.Add(new recRecordCODE("58", "Изменение сведений о части (частях) ОНС"));
                Records.Add(new recRecordCODE("605", "Образование в порядке, предусмотренном частью 5.1 статьи 69"));


            }
            // An inspection act has one purpose, code 100, so this block adds a single entry.
            if (filetype == ALLFileType.ftAct)
            {
                Records.Add(new recRecordCODE("100", "Акт обследования"));
            }
            // Map-plan codes are grouped by hundreds: 2xx for zones and boundary sections, 3xx for
            // their parts, and 5xx for the shoreline. Within each group creation codes are odd,
            // such as 201 and 203, and change codes are even, such as 202 and 204.
            if (filetype == ALLFileType.ftKartaPlan)
            {
                Records.Add(new recRecordCODE("201", "Создание территориальной зоны и зоны с особыми условиями использования территорий"));
                Records.Add(new recRecordCODE("202", "Изменение территориальной зоны и зоны с особыми условиями использования территорий"));
                Records.Add(new recRecordCODE("203", "Создание участков границ объекта землеустройства"));
                Records.Add(new recRecordCODE("204", "Изменение участков границ объекта землеустройства"));
                Records.Add(new recRecordCODE("301", "Создание части территориальной зоны и зоны с особыми условиями использования территорий"));
                Records.Add(new recRecordCODE("302", "Изменение части территориальной зоны и зоны с особыми условиями использования территорий"));
                Records.Add(new recRecordCODE("303", "Создание части участков границ объекта землеустройства"));
                Records.Add(new recRecordCODE("304", "Изменение части участков границ объекта землеустройства"));
                // 501 here means creating a shoreline; the ftKPT block below uses the same code
                // for forming a territory map-plan.
                Records.Add(new recRecordCODE("501", "Создание береговой линии"));
                Records.Add(new recRecordCODE("502", "Изменение береговой линии"));
            }
            // 401 to 408 mirror 21 to 28 of the building block step for step, with no code for the
            // article 69 case.
            if (filetype == ALLFileType.ftEON )
            {
                Records.Add(new recRecordCODE("401", "Создание единого недвижимого комплекса"));
                Records.Add(new recRecordCODE("402", "Создание единого недвижимого комплекса и части (частей)"));
                Records.Add(new recRecordCODE("403", "Образование единого недвижимого комплекса в результате преобразования"));
                Records.Add(new recRecordCODE("404", "Образование единого недвижимого комплекса и образование части"));
                Records.Add(new recRecordCODE("405", "Изменение сведений о едином недвижимом комплексе"));
                Records.Add(new recRecordCODE("406", "Изменение сведений о едином недвижимом комплексе и образование либо изменение части (частей)"));
                Records.Add(new recRecordCODE("407", "Образование части (частей) единого недвижимого комплекса"));
                Records.Add(new recRecordCODE("408", "Изменение сведений о части (частях) единого недвижимого комплекса"));
                
            }
            // This block adds one entry, reusing 501 with its own name.
            if (filetype == ALLFileType.ftKPT)
            {
                Records.Add(new recRecordCODE("501", "Формирование карта-плана территории"));

            }
        }
    }
}
