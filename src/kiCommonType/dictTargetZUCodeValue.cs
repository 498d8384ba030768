/*
 * Builds, for one file type, a list of code-to-text records whose text is report wording rather
 * than a short name. The constructor empties the inherited Records, then a chain of independent
 * if-blocks compares the given ALLFileType with each supported value and appends that type's
 * records in a fixed order. Every block checks a different enum value, so one call fills at most
 * one group. Codes that recur across groups, such as 501, therefore never collide inside one list.
 * The parcel, building, premises, structure and unfinished-object groups each end with a 60x
 * record that takes an address.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    /// <summary>
    /// Report wording for each work-purpose code, keyed by the same strings as dictTargetZUCode so
    /// a code picked from that list finds its template here.
    /// </summary>
    public class dictTargetZUCodeValue : recArrayCODE
    {
        /// <summary>
        /// Templates may hold placeholders in square brackets, such as [ISX_KN] for one source
        /// number, [ISX_KNS] for several, [ISX_ADRES], [NEW_COUNT] and [ISX_CKN]; the code that
        /// fills them is not in these files, so placeholder names must stay spelled exactly as they
        /// are.
        /// </summary>
        public dictTargetZUCodeValue(ALLFileType filetype)
        {
            // Starts from an empty list so only the templates for this file type remain; a type
            // with no branch gives an empty list.
            Clear();
            // Parcel templates are the only group where most entries hold placeholders. [ISX_KN]
            // and [ISX_ADRES] usually appear together, while the plural [ISX_KNS] appears without
            // an address, as in 10, 12 and 60.
            if (filetype == ALLFileType.ftParcel)
            {
                // Merging yields one parcel, so code 10 has no [NEW_COUNT]; splitting,
                // redistribution and allocation (11-13, 16, 60, 61) do.
                Records.Add(new recRecordCODE("10", "Образованием земельного участка путем объединения земельных участков с кадастровыми номерами [ISX_KNS]"));
                // Example: for code 11 with three new parcels, the filled text reads "Образованием
                // 3 земельных участков..." with one source number in place of [ISX_KN], because a
                // split has a single source parcel.
                Records.Add(new recRecordCODE("11", "Образованием [NEW_COUNT] земельных участков путем раздела земельного участка с кадастровым номером [ISX_KN], расположенного [ISX_ADRES]"));
                Records.Add(new recRecordCODE("12", "Образованием [NEW_COUNT] земельных участков путем перераспределения земельных участков с кадастровыми номерами [ISX_KNS]"));
                // Code 13 also takes a single source number, because the allocation against a
                // share is made from one jointly owned parcel.
                Records.Add(new recRecordCODE("13", "Образованием [NEW_COUNT] земельных участков путем выдела в счет доли (долей) в праве общей собственности на земельный участок с кадастровым номером [ISX_KN] , расположенный [ISX_ADRES]"));
                // The runs of repeated spaces are part of the stored text and are carried into the
                // output as written.
                Records.Add(new recRecordCODE("14", "Образованием   части   (частей)   земельного   участка   с   кадастровым номером [ISX_KN], расположенного [ISX_ADRES]"));
                // The texts of 15 and 19 differ only in their first letter, so the two codes give
                // the same sentence apart from capitalisation.
                Records.Add(new recRecordCODE("15", "Уточнением местоположения границы и (или) площади земельного участка с кадастровым номером [ISX_KN], расположенного [ISX_ADRES]"));
                // Code 16 names one source number, the unified land use being divided, plus a
                // count of the parcels formed from it, but no address.
                Records.Add(new recRecordCODE("16", "Образованием [NEW_COUNT] земельных участков из состава единого землепользования с кадастровым номером [ISX_KN]"));
                // Code 17 has no source number at all, since the parcel is formed from state or
                // municipal land rather than from an existing parcel; only the address identifies
                // it.
                Records.Add(new recRecordCODE("17", "Образованием земельного участка из земель, находящихся в государственной или муниципальной собственности, расположенного [ISX_ADRES]"));
                // Codes 18-20 start in lower case while the others start with a capital, so the
                // wording reads differently depending on how it is joined to the surrounding text.
                Records.Add(new recRecordCODE("18", "исправлением ошибки в местоположении границ земельного участка с кадастровым номером [ISX_KN], расположенного [ISX_ADRES]"));
                Records.Add(new recRecordCODE("19", "уточнением местоположения границы и (или) площади земельного участка с кадастровым номером [ISX_KN], расположенного [ISX_ADRES]"));
                // Code 20 is the only template that uses [ISX_CKN], which comes before the parent
                // parcel's [ISX_KN] in the sentence.
                Records.Add(new recRecordCODE("20", "уточнением части (частей) с учетным номером [ISX_CKN] земельного участка с кадастровым номером [ISX_KN], расположенного [ISX_ADRES]"));
                // The text of 60 is the text of 12 with a clause on state or municipal land
                // appended after [ISX_KNS].
                Records.Add(new recRecordCODE("60", "Образованием [NEW_COUNT] земельных участков путем перераспределения земельных участков с кадастровыми номерами [ISX_KNS]  и земель, находящихся в государственной или муниципальной собственности"));
                // Code 61 needs only [NEW_COUNT], because it names neither a source parcel nor an
                // address.
                Records.Add(new recRecordCODE("61", "Образованием [NEW_COUNT] земельных участков из земель бывшей коллективной собственности"));
                // Unlike most parcel templates, 601 has no [ISX_KN] and names only an address.
                Records.Add(new recRecordCODE("601", "Образованием земельного в порядке, предусмотренном частью 5.1 статьи 69 Федерального закона от 13.07.2015 № 218-ФЗ «О государственной регистрации недвижимости», расположенного [ISX_ADRES]"));


            }

            // The building keys are the same set as in dictTargetZUCode, 21-29 plus 602, so every
            // building code offered there has a template here.
            if (filetype == ALLFileType.ftBuilding)
            {
                // Most building templates hold no placeholders and are output as fixed text; only
                // 602 takes [ISX_ADRES].
                Records.Add(new recRecordCODE("21", "Создание здания"));
                // Apart from 602, these texts equal the short names in dictTargetZUCode word for
                // word, so the report repeats the phrase the user picked.
                Records.Add(new recRecordCODE("22", "Создание здания и образование части"));
                Records.Add(new recRecordCODE("23", "Образование здания (зданий) в результате преобразования"));
                Records.Add(new recRecordCODE("24", "Образование здания и образование части"));
                Records.Add(new recRecordCODE("25", "Изменение сведений о здании"));
                Records.Add(new recRecordCODE("26", "Изменение сведений о здании и образование либо изменение части"));
                Records.Add(new recRecordCODE("27", "Образование части (частей) здания"));
                Records.Add(new recRecordCODE("28", "Изменение сведений о части (частях) здания"));
                Records.Add(new recRecordCODE("29", "Создание многоквартирного дома"));
                // The opening guillemet in this text has no closing one; the same holds for 603,
                // 604 and 605.
                Records.Add(new recRecordCODE("602", "Cозданием здания, расположенного по адресу: [ISX_ADRES] в порядке, предусмотренном частью 5.1 статьи 69 Федерального закона от 13.07.2015 № 218-ФЗ «О государственной регистрации недвижимости"));

            }
            // Premises keep all twelve keys of their short list, namely 31-38, parking spaces
            // 71-73 and 603. Only 603 holds a placeholder.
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
                // The parking-space templates belong to the premises group, so they are present
                // only in a list built for ftFlat.
                Records.Add(new recRecordCODE("71", "Создание машино-места"));
                Records.Add(new recRecordCODE("72", "Образование машино-места (машино-мест) в результате преобразования"));
                Records.Add(new recRecordCODE("73", "Изменение сведений о машино-месте"));
                // In 602-605 the address placeholder follows "по адресу:", while in 601 it follows
                // "расположенного" alone. The substituted address has to read correctly after
                // either form.
                Records.Add(new recRecordCODE("603", "Cозданием помещения, расположенного по адресу: [ISX_ADRES] в порядке, предусмотренном частью 5.1 статьи 69 Федерального закона от 13.07.2015 № 218-ФЗ «О государственной регистрации недвижимости"));

            }
            // Structure templates include 101 and 102 for objects in several districts. No other
            // group holds these keys, so a list built for another file type never contains them.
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
                // Code 604 follows the same sentence pattern as 602 and 603 and differs only in
                // the noun naming the object.
                Records.Add(new recRecordCODE("604", "Cозданием сооружения, расположенного по адресу: [ISX_ADRES] в порядке, предусмотренном частью 5.1 статьи 69 Федерального закона от 13.07.2015 № 218-ФЗ «О государственной регистрации недвижимости"));

            }
            // Keys 51-58 here cannot be confused with 501-508 of ftKPT, because keys are compared
            // as whole strings and the two groups never share one list.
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
                // Code 605 names the object in full, while 51-58 use the abbreviation ОНС.
                Records.Add(new recRecordCODE("605", "Cозданием объекта незавершенного строительства, расположенного по адресу: [ISX_ADRES] в порядке, предусмотренном частью 5.1 статьи 69 Федерального закона от 13.07.2015 № 218-ФЗ «О государственной регистрации недвижимости"));




            }
            // The act type has a single code, 100, whose template equals its name, so an act
            // report always states the same purpose.
            if (filetype == ALLFileType.ftAct)
            {
                Records.Add(new recRecordCODE("100", "Акт обследования"));
            }
            // Map-plan and complex templates hold no placeholders and match the names in
            // dictTargetZUCode word for word.
            if (filetype == ALLFileType.ftKartaPlan)
            {
                // Suffixes 01-04 repeat in the 2xx and 3xx ranges. Each 3xx entry names the part
                // of the 2xx object with the same suffix, for example 301 for part of what 201
                // creates.
                Records.Add(new recRecordCODE("201", "Создание территориальной зоны и зоны с особыми условиями использования территорий"));
                Records.Add(new recRecordCODE("202", "Изменение территориальной зоны и зоны с особыми условиями использования территорий"));
                Records.Add(new recRecordCODE("203", "Создание участков границ объекта землеустройства"));
                Records.Add(new recRecordCODE("204", "Изменение участков границ объекта землеустройства"));
                Records.Add(new recRecordCODE("301", "Создание части территориальной зоны и зоны с особыми условиями использования территорий"));
                Records.Add(new recRecordCODE("302", "Изменение части территориальной зоны и зоны с особыми условиями использования территорий"));
                Records.Add(new recRecordCODE("303", "Создание части участков границ объекта землеустройства"));
                Records.Add(new recRecordCODE("304", "Изменение части участков границ объекта землеустройства"));
                // Here 501 and 502 are shoreline templates, while in an ftKPT list the same keys
                // carry complex wording, so the text found for a code depends on the file type
                // passed in.
                Records.Add(new recRecordCODE("501", "Создание береговой линии"));
                Records.Add(new recRecordCODE("502", "Изменение береговой линии"));
            }
            // Templates 401-408 follow the same step order as the building series 21-28: create,
            // create with part, form by transformation, form with part, change, change with part,
            // form part, change part.
            if (filetype == ALLFileType.ftEON)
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
            // The ftKPT templates use codes 501-508 with complex wording, while dictTargetZUCode
            // gives ftKPT only "501" with other wording, so for ftKPT the two lists do not line
            // up.
            if (filetype == ALLFileType.ftKPT)
            {
                // Each ftKPT template repeats the 401-408 text with the same last digit; for
                // example, 503 reads exactly as 403.
                Records.Add(new recRecordCODE("501", "Создание единого недвижимого комплекса"));
                Records.Add(new recRecordCODE("502", "Создание единого недвижимого комплекса и части (частей)"));
                Records.Add(new recRecordCODE("503", "Образование единого недвижимого комплекса в результате преобразования"));
                Records.Add(new recRecordCODE("504", "Образование единого недвижимого комплекса и образование части"));
                Records.Add(new recRecordCODE("505", "Изменение сведений о едином недвижимом комплексе"));
                Records.Add(new recRecordCODE("506", "Изменение сведений о едином недвижимом комплексе и образование либо изменение части (частей)"));
                Records.Add(new recRecordCODE("507", "Образование части (частей) единого недвижимого комплекса"));
                Records.Add(new recRecordCODE("508", "Изменение сведений о части (частях) единого недвижимого комплекса"));
            }
        }
    }
}
