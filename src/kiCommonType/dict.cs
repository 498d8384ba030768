/*
 * Builds fixed code-to-name dictionaries for cadastral filings: document types, visit purposes,
 * regional offices, subjects and zone types. Each class derives from recArrayCODE and does all its
 * work in its constructor, which empties Records and refills it with recRecordCODE pairs of code
 * string and display name, in the order listed. The classes share no state and need no call order;
 * constructing one is enough to use it. They link only through their code values: dictOwner codes
 * embed the dictSubject08 numbers, and the land-plot and capital-construction pairs mirror each
 * other's layout.
 */
using alvaVel;
using xmlControl;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Document types for land-plot filings. The sibling class dictRequestDocOKS holds the
    /// capital-construction variants, which use a different code range (5581030...).
    /// </summary>
    public class dictRequestDoc : recArrayCODE
    {
        /// <summary>
        /// Records is cleared first so that only the entries listed here remain, whatever the base
        /// constructor may have put there. Each constructor call builds its own fresh list.
        /// </summary>
        public dictRequestDoc()
        {
            Records.Clear();
            // Digits 7 and 8 hold the action: 02 here for registration, against 01 for the same
            // action in dictRequestDocOKS. The same split shows up between dictVisit_Purpose (002)
            // and dictVisit_PurposeOKS (001), so mapping one dictionary onto another has to go by
            // this table rather than by copying digits.
            Records.Add(new recRecordCODE("558101020000", "Заявление о постановке на кадастровый учет объекта недвижимости"));
            // Registration is added before change, so they sit at positions 0 and 1. Anything that
            // picks an entry by position rather than by code depends on this order.
            Records.Add(new recRecordCODE("558101030000", "Заявление о государственном учете изменений объекта недвижимости"));
        }
    }

    /// <summary>
    /// Capital-construction counterpart of dictRequestDoc. Its codes differ in digits 5 and 6 (03
    /// instead of 01).
    /// </summary>
    public class dictRequestDocOKS : recArrayCODE
    {
        /// <summary>
        /// Clears Records and adds two entries, as dictRequestDoc does, so callers can swap one
        /// class for the other and get the same shape with capital-construction codes.
        /// </summary>
        public dictRequestDocOKS()
        {
            Records.Clear();
            // Digits 7 and 8 are 01 for registration. The land-plot twin, 558101020000, has 02
            // there, so the two codes differ in two places, not one.
            Records.Add(new recRecordCODE("558103010000", "Заявление о постановке на государственный учет объекта капитального строительства"));
            // The change filing keeps 03 in digits 7 and 8, the same as 558101030000. Only digits
            // 5 and 6 (01 against 03) tell the two apart.
            Records.Add(new recRecordCODE("558103030000", "Заявление о государственном учете изменений объекта капитального строительства"));
        }
    }

    /// <summary>
    /// Visit purposes for land plots. The codes share the prefix 659001.
    /// </summary>
    public class dictVisit_Purpose : recArrayCODE
    {
        /// <summary>
        /// Same clear-then-add pattern. The result holds exactly two purposes, registration first.
        /// </summary>
        public dictVisit_Purpose()
        {
            Records.Clear();

            // The last three digits are 000 in every purpose code. The meaningful part is digit 9:
            // 2 for registration here.
            Records.Add(new recRecordCODE("659001002000", "Кадастровый учет земельного участка"));
            // Digit 9 is 3 for a change of record. This is the only digit that differs from the
            // registration code above.
            Records.Add(new recRecordCODE("659001003000", "Кадастровый учет изменений земельного участка"));
        }
    }

    /// <summary>
    /// Visit purposes for capital construction, under prefix 659009. Its codes are not parallel to
    /// those in dictVisit_Purpose: "change" is 003 in both, but registration is 001 here and 002
    /// there.
    /// </summary>
    public class dictVisit_PurposeOKS : recArrayCODE
    {
        /// <summary>
        /// Builds the two capital-construction purposes in the same order as dictVisit_Purpose:
        /// registration, then change.
        /// </summary>
        public dictVisit_PurposeOKS()
        {
            Records.Clear();

            // Prefix 659009 marks capital construction. Digit 9 is 1 here, while the land-plot
            // registration purpose uses 2.
            Records.Add(new recRecordCODE("659009001000", "Постановка на государственный учет объекта капитального строительства"));
            // Digit 9 is 3, the same as the land-plot change purpose 659001003000. The two differ
            // only in digits 4 to 6 (001 against 009).
            Records.Add(new recRecordCODE("659009003000", "Государственный учет изменений объекта капитального строительства"));
        }
    }

    /// <summary>
    /// Regional vellenixl offices. Every code has the form 05xx01nnn000, where nnn matches the
    /// two-digit subject code in dictSubject08, zero-padded to three digits. For example,
    /// 051301001000 is subject 01, 051101077000 is subject 77 (Moscow), and 051501089000 is subject
    /// 89. Only subjects 01 to 79, 86 and 89 have an office here. Offices that also serve a second
    /// subject, such as 29 with the Nenets district and 49 with Chukotka, carry only the first
    /// subject's number.
    /// </summary>
    public class dictOwner : recArrayCODE
    {
        /// <summary>
        /// The list is in ascending subject order (001 to 079, then 086 and 089), not grouped by
        /// digits 3 and 4. Anything that groups offices has to read those digits, not rely on
        /// adjacency.
        /// </summary>
        public dictOwner()
        {
            Records.Clear();
            // Digits 3 and 4 of the code (13, 14, 16, 17, 18, 12, 11, 15) differ between offices
            // and split them into groups. The subject number sits in digits 7 to 9, not in this
            // pair.
            Records.Add(new recRecordCODE("051301001000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Адыгея"));
            // To get the subject code from an office code, take two characters from zero-based
            // index 7. For 051401002000 that gives "02", which matches a dictSubject08 code
            // exactly.
            Records.Add(new recRecordCODE("051401002000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Башкортостан"));
            // Names come in two wordings, the short "Федеральное бюджетное учреждение" form and
            // the longer "Филиал федерального государственного бюджетного учреждения" form. A
            // search on name text has to allow for both.
            Records.Add(new recRecordCODE("051601003000", "Филиал федерального государственного бюджетного учреждения \"Федеральная кадастровая палата Федеральной службы государственной регистрации, кадастра и картографии\" по Республике Бурятия"));
            // Subject 04 shares group 16 with subject 03 above. Digits 3 and 4 repeat across many
            // offices and do not identify one on their own.
            Records.Add(new recRecordCODE("051601004000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Алтай"));
            Records.Add(new recRecordCODE("051801005000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Дагестан"));
            Records.Add(new recRecordCODE("051801006000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Ингушетия"));
            Records.Add(new recRecordCODE("051801007000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Кабардино-Балкарской Республике"));
            Records.Add(new recRecordCODE("051301008000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Калмыкия"));
            Records.Add(new recRecordCODE("051801009000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Карачаево-Черкесской республике"));
            Records.Add(new recRecordCODE("051201010000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Карелия"));
            Records.Add(new recRecordCODE("051201011000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Коми"));
            Records.Add(new recRecordCODE("051401012000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Марий Эл"));
            Records.Add(new recRecordCODE("051401013000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Мордовия"));
            Records.Add(new recRecordCODE("051701014000", "Филиал федерального государственного бюджетного учреждения \"Федеральная кадастровая палата Федеральной службы государственной регистрации, кадастра и картографии\" по Республике Саха (Якутия)"));
            Records.Add(new recRecordCODE("051801015000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Северная Осетия - Алания"));
            Records.Add(new recRecordCODE("051401016000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Татарстан"));
            Records.Add(new recRecordCODE("051601017000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Тыва"));
            Records.Add(new recRecordCODE("051401018000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Удмуртской Республике"));
            Records.Add(new recRecordCODE("051601019000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Республике Хакасия"));
            Records.Add(new recRecordCODE("051801020000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Чеченской Республике"));
            Records.Add(new recRecordCODE("051401021000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Чувашской Республике-Чувашии"));
            Records.Add(new recRecordCODE("051601022000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Алтайскому краю"));
            Records.Add(new recRecordCODE("051301023000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Краснодарскому краю"));
            Records.Add(new recRecordCODE("051601024000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Красноярскому краю"));
            Records.Add(new recRecordCODE("051701025000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Приморскому краю"));
            Records.Add(new recRecordCODE("051801026000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Ставропольскому краю"));
            Records.Add(new recRecordCODE("051701027000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Хабаровскому краю"));
            Records.Add(new recRecordCODE("051701028000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Амурской области"));
            // The name covers subject 29 and the Nenets district. No separate 083 office code
            // exists, so subject 83 from dictSubject08 finds no office here.
            Records.Add(new recRecordCODE("051201029000", "Филиал федерального государственного бюджетного учреждения \"Федеральная кадастровая палата Федеральной службы государственной регистрации, кадастра и картографии\" по Архангельской области и Ненецкому автономному округу"));
            Records.Add(new recRecordCODE("051301030000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Астраханской области"));
            Records.Add(new recRecordCODE("051101031000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Белгородской области"));
            Records.Add(new recRecordCODE("051101032000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Брянской области"));
            Records.Add(new recRecordCODE("051101033000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Владимирской области"));
            Records.Add(new recRecordCODE("051301034000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Волгоградской области"));
            Records.Add(new recRecordCODE("051201035000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Вологодской области"));
            Records.Add(new recRecordCODE("051101036000", "Филиал федерального государственного бюджетного учреждения \"Федеральная кадастровая палата Федеральной службы государственной регистрации, кадастра и картографии\" по Воронежской области"));
            Records.Add(new recRecordCODE("051101037000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Ивановской области"));
            Records.Add(new recRecordCODE("051601038000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Иркутской области"));
            Records.Add(new recRecordCODE("051201039000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Калининградской области"));
            Records.Add(new recRecordCODE("051101040000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Калужской области"));
            Records.Add(new recRecordCODE("051701041000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Камчатскому краю"));
            Records.Add(new recRecordCODE("051601042000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Кемеровской области"));
            Records.Add(new recRecordCODE("051401043000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Кировской области"));
            Records.Add(new recRecordCODE("051101044000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Костромской области"));
            // Group 15 appears first here, at subject 45. The same group holds 66, 72, 74, 86 and
            // 89.
            Records.Add(new recRecordCODE("051501045000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Курганской области"));
            Records.Add(new recRecordCODE("051101046000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Курской области"));
            Records.Add(new recRecordCODE("051201047000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Ленинградской области"));
            Records.Add(new recRecordCODE("051101048000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Липецкой области"));
            // Subject 49 also names Chukotka, but the list has no 087 code. A lookup for subject
            // 87 finds nothing.
            Records.Add(new recRecordCODE("051701049000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Магаданской области и Чукотскому автономному округу"));
            Records.Add(new recRecordCODE("051101050000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Московской области"));
            Records.Add(new recRecordCODE("051201051000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Мурманской области"));
            Records.Add(new recRecordCODE("051401052000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Нижегородской области"));
            Records.Add(new recRecordCODE("051201053000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Новгородской области"));
            Records.Add(new recRecordCODE("051601054000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Новосибирской области"));
            Records.Add(new recRecordCODE("051601055000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Омской области"));
            Records.Add(new recRecordCODE("051401056000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Оренбургской области"));
            Records.Add(new recRecordCODE("051101057000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Орловской области"));
            Records.Add(new recRecordCODE("051401058000", "Филиал федерального государственного бюджетного учреждения \"Федеральная кадастровая палата Федеральной службы государственной регистрации, кадастра и картографии\" по Пензенской области"));
            Records.Add(new recRecordCODE("051401059000", "Филиал федерального государственного бюджетного учреждения \"Федеральная кадастровая палата Федеральной службы государственной регистрации, кадастра и картографии\" по Пермскому краю"));
            Records.Add(new recRecordCODE("051201060000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Псковской области"));
            Records.Add(new recRecordCODE("051301061000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Ростовской области"));
            Records.Add(new recRecordCODE("051101062000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Рязанской области"));
            Records.Add(new recRecordCODE("051401063000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Самарской области"));
            Records.Add(new recRecordCODE("051401064000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Саратовской области"));
            Records.Add(new recRecordCODE("051701065000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Сахалинской области"));
            Records.Add(new recRecordCODE("051501066000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Свердловской области"));
            Records.Add(new recRecordCODE("051101067000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Смоленской области"));
            Records.Add(new recRecordCODE("051101068000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Тамбовской области"));
            Records.Add(new recRecordCODE("051101069000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Тверской области"));
            Records.Add(new recRecordCODE("051601070000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Томской области"));
            Records.Add(new recRecordCODE("051101071000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Тульской области"));
            Records.Add(new recRecordCODE("051501072000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Тюменской области"));
            Records.Add(new recRecordCODE("051401073000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Ульяновской области"));
            Records.Add(new recRecordCODE("051501074000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Челябинской области"));
            Records.Add(new recRecordCODE("051601075000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Забайкальскому краю"));
            Records.Add(new recRecordCODE("051101076000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Ярославской области"));
            // Subject 77 sits in group 11 with the central regions. Its name uses a third wording,
            // with "Федеральное государственное бюджетное учреждение" and no "Филиал" prefix.
            Records.Add(new recRecordCODE("051101077000", "Федеральное государственное бюджетное учреждение \"Федеральная кадастровая палата Федеральной службы государственной регистрации, кадастра и картографии\" по г.Москва"));
            // Subject 78 is in group 12, so the two federal cities fall in different groups even
            // though both have their own office.
            Records.Add(new recRecordCODE("051201078000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Санкт-Петербургу"));
            Records.Add(new recRecordCODE("051701079000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Еврейской автономной области"));
            // The numbering jumps from 079 to 086. Subjects 80, 83, 85, 87 and every code from 91
            // to 99 in dictSubject08 have no office in this list.
            Records.Add(new recRecordCODE("051501086000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Ханты-Мансийскому автономному округу - Югре"));
            // This is the last office. The list holds 81 records, one per subject code, with no
            // code repeated.
            Records.Add(new recRecordCODE("051501089000", "Федеральное бюджетное учреждение \"Кадастровая палата\" по Ямало-Ненецкому автономному округу"));
        }
    }

    /// <summary>
    /// Subject (region) codes as two-digit strings, with leading zeros kept ("01" to "09"). Keeping
    /// them as strings keeps values like "01" intact for matching. Numbering has gaps: 81, 82, 84,
    /// 88 and 90 are absent, and 99 is present.
    /// </summary>
    public class dictSubject08 : recArrayCODE
    {
        /// <summary>
        /// The entries are grouped in blocks of six only for readability. The blank lines carry no
        /// meaning.
        /// </summary>
        public dictSubject08()
        {
            // The list ends with 93 records but only 92 distinct codes, because 80 appears twice.
            // A count of records and a count of codes will differ by one.
            Records.Clear();
            // Each name holds the proper name and its type abbreviation split by '%', as in
            // "Адыгея%Респ". Code 21 is the exception: the split falls inside the name, leaving
            // "Чувашия" as the part after '%'. Code and name are separate values, so the '%' never
            // appears in the code.
            Records.Add(new recRecordCODE("01", "Адыгея%Респ"));
            // Splitting the name on '%' gives two parts: "Башкортостан" and the type "Респ".
            // Joining them with a space gives the display form.
            Records.Add(new recRecordCODE("02", "Башкортостан%Респ"));
            Records.Add(new recRecordCODE("03", "Бурятия%Респ"));
            Records.Add(new recRecordCODE("04", "Алтай%Респ"));
            Records.Add(new recRecordCODE("05", "Дагестан%Респ"));
            Records.Add(new recRecordCODE("06", "Ингушетия%Респ"));
            Records.Add(new recRecordCODE("07", "Кабардино-Балкарская%Респ"));
            Records.Add(new recRecordCODE("08", "Калмыкия%Респ"));
            Records.Add(new recRecordCODE("09", "Карачаево-Черкесская%Респ"));
            Records.Add(new recRecordCODE("10", "Карелия%Респ"));
            Records.Add(new recRecordCODE("11", "Коми%Респ"));

            Records.Add(new recRecordCODE("12", "Марий Эл%Респ"));
            Records.Add(new recRecordCODE("13", "Мордовия%Респ"));
            // The slashes in "Саха /Якутия/" are part of the stored name and stay after the split
            // on '%'.
            Records.Add(new recRecordCODE("14", "Саха /Якутия/%Респ"));
            Records.Add(new recRecordCODE("15", "Северная Осетия - Алания%Респ"));
            Records.Add(new recRecordCODE("16", "Татарстан%Респ"));
            Records.Add(new recRecordCODE("17", "Тыва%Респ"));

            Records.Add(new recRecordCODE("18", "Удмуртская%Респ"));
            Records.Add(new recRecordCODE("19", "Хакасия%Респ"));
            Records.Add(new recRecordCODE("20", "Чеченская%Респ"));
            Records.Add(new recRecordCODE("21", "Чувашская Республика -%Чувашия"));
            // The type after '%' varies: "Респ", "край", "обл", "г", "Аобл" and "АО" all occur, as
            // well as "округ" and the odd "Чувашия" at code 21.
            Records.Add(new recRecordCODE("22", "Алтайский%край"));
            Records.Add(new recRecordCODE("23", "Краснодарский%край"));

            Records.Add(new recRecordCODE("24", "Красноярский%край"));
            Records.Add(new recRecordCODE("25", "Приморский%край"));
            Records.Add(new recRecordCODE("26", "Ставропольский%край"));
            Records.Add(new recRecordCODE("27", "Хабаровский%край"));
            Records.Add(new recRecordCODE("28", "Амурская%обл"));
            Records.Add(new recRecordCODE("29", "Архангельская%обл"));

            Records.Add(new recRecordCODE("30", "Астраханская%обл"));
            Records.Add(new recRecordCODE("31", "Белгородская%обл"));
            Records.Add(new recRecordCODE("32", "Брянская%обл"));
            Records.Add(new recRecordCODE("33", "Владимирская%обл"));
            Records.Add(new recRecordCODE("34", "Волгоградская%обл"));
            Records.Add(new recRecordCODE("35", "Вологодская%обл"));

            Records.Add(new recRecordCODE("36", "Воронежская%обл"));
            Records.Add(new recRecordCODE("37", "Ивановская%обл"));
            Records.Add(new recRecordCODE("38", "Иркутская%обл"));
            Records.Add(new recRecordCODE("39", "Калининградская%обл"));
            Records.Add(new recRecordCODE("40", "Калужская%обл"));
            Records.Add(new recRecordCODE("41", "Камчатский%край"));    

            Records.Add(new recRecordCODE("42", "Кемеровская%обл"));
            Records.Add(new recRecordCODE("43", "Кировская%обл"));
            Records.Add(new recRecordCODE("44", "Костромская%обл"));
            Records.Add(new recRecordCODE("45", "Курганская%обл"));
            Records.Add(new recRecordCODE("46", "Курская%обл"));
            Records.Add(new recRecordCODE("47", "Ленинградская%обл"));

            Records.Add(new recRecordCODE("48", "Липецкая%обл"));
            Records.Add(new recRecordCODE("49", "Магаданская%обл"));
            Records.Add(new recRecordCODE("50", "Московская%обл"));
            Records.Add(new recRecordCODE("51", "Мурманская%обл"));
            Records.Add(new recRecordCODE("52", "Нижегородская%обл"));
            Records.Add(new recRecordCODE("53", "Новгородская%обл"));

            Records.Add(new recRecordCODE("54", "Новосибирская%обл"));
            Records.Add(new recRecordCODE("55", "Омская%обл"));
            Records.Add(new recRecordCODE("56", "Оренбургская%обл"));
            Records.Add(new recRecordCODE("57", "Орловская%обл"));
            Records.Add(new recRecordCODE("58", "Пензенская%обл"));
            Records.Add(new recRecordCODE("59", "Пермский%край"));

            Records.Add(new recRecordCODE("60", "Псковская%обл"));
            Records.Add(new recRecordCODE("61", "Ростовская%обл"));
            Records.Add(new recRecordCODE("62", "Рязанская%обл"));
            Records.Add(new recRecordCODE("63", "Самарская%обл"));
            Records.Add(new recRecordCODE("64", "Саратовская%обл"));
            Records.Add(new recRecordCODE("65", "Сахалинская%обл"));

            Records.Add(new recRecordCODE("66", "Свердловская%обл"));
            Records.Add(new recRecordCODE("67", "Смоленская%обл"));
            Records.Add(new recRecordCODE("68", "Тамбовская%обл"));
            Records.Add(new recRecordCODE("69", "Тверская%обл"));
            Records.Add(new recRecordCODE("70", "Томская%обл"));
            Records.Add(new recRecordCODE("71", "Тульская%обл"));

            Records.Add(new recRecordCODE("72", "Тюменская%обл"));
            Records.Add(new recRecordCODE("73", "Ульяновская%обл"));
            Records.Add(new recRecordCODE("74", "Челябинская%обл"));
            Records.Add(new recRecordCODE("75", "Забайкальский%край"));
            Records.Add(new recRecordCODE("76", "Ярославская%обл"));
            // Here the type part is "г". A split on '%' gives "Москва" and "г".
            Records.Add(new recRecordCODE("77", "Москва%г"));

            Records.Add(new recRecordCODE("78", "Санкт-Петербург%г"));
            // The type "Аобл" is used only by this entry.
            Records.Add(new recRecordCODE("79", "Еврейская%Аобл"));
            // Code 80 is added twice, here and on the next line, with different names, so the list
            // has two records for that code. Any lookup by code meets both, and a name-to-code
            // lookup gives 80 for either name.
            Records.Add(new recRecordCODE("80", "Забайкальский край Агинский Бурятский%округ"));
            Records.Add(new recRecordCODE("80", "Агинский Бурятский%АО"));
            // Code 83 has no office entry in dictOwner. That office is listed under 29.
            Records.Add(new recRecordCODE("83", "Ненецкий%АО"));
            // The part before '%' holds a whole phrase with the parent region, "Иркутская обл
            // ...", so it is not a single proper name like most entries.
            Records.Add(new recRecordCODE("85", "Иркутская обл Усть-Ордынский Бурятский%округ"));
            // "Автономный округ" is in the name part and "АО" is the type, so joining the two
            // repeats the district type.
            Records.Add(new recRecordCODE("86", "Ханты-Мансийский Автономный округ - Югра%АО"));
            Records.Add(new recRecordCODE("87", "Чукотский%АО"));
            // This is the last code in the 80s range. 81, 82, 84 and 88 never appear.
            Records.Add(new recRecordCODE("89", "Ямало-Ненецкий%АО"));
            // From here the list is not in code order: 99 comes before 91 to 96. Anything that
            // expects the records sorted by code has to sort them itself.
            Records.Add(new recRecordCODE("99", "Байконур%г"));
            // Codes 91 to 96 follow in ascending order after 99. None of them has a matching
            // office in dictOwner.
            Records.Add(new recRecordCODE("91", "Крым%Респ"));
            Records.Add(new recRecordCODE("92", "Севастополь%г"));
            Records.Add(new recRecordCODE("93", "Донецкая Народная%Респ"));
            Records.Add(new recRecordCODE("94", "Херсонская%обл"));
            Records.Add(new recRecordCODE("95", "Луганская Народная%Респ"));
            // This is the last record. Codes 97 and 98 are absent, like 90.
            Records.Add(new recRecordCODE("96", "Запорожская%обл"));

        }
    }

    /// <summary>
    /// Zone types use a hierarchical 12-digit code. The form is 218 + group (digits 4 to 5) +
    /// subgroup (digits 6 to 7) + item (last 4 digits), and trailing zeros mark a heading. For
    /// example, 218020000000 is the group of restricted-use zones, 218020010000 is its first
    /// subgroup, and 218020010003 is an item within that subgroup. A parent's code is the child's
    /// code with its lower digits set to zero.
    /// </summary>
    public class dictVidZone : recArrayCODE
    {
        /// <summary>
        /// The records are in ascending code order, and each heading comes before its children. A
        /// reader that builds a tree in list order always finds the parent already added.
        /// </summary>
        public dictVidZone()
        {
            Records.Clear();
            // Group 01 has headings and subgroups only, with no four-digit items below them.
            Records.Add(new recRecordCODE("218010000000", "Территориальные зоны"));
            // A subgroup of group 01. Its last four digits are 0000, so it is a heading even
            // though nothing sits under it.
            Records.Add(new recRecordCODE("218010010000", "Жилая зона"));
            Records.Add(new recRecordCODE("218010020000", "Общественно-деловая зона"));
            Records.Add(new recRecordCODE("218010030000", "Производственная зона, зона инженерной и транспортной инфраструктур"));
            Records.Add(new recRecordCODE("218010040000", "Зона сельскохозяйственного использования"));
            Records.Add(new recRecordCODE("218010050000", "Зона рекреационного назначения"));
            Records.Add(new recRecordCODE("218010060000", "Зона особо охраняемых территорий"));
            Records.Add(new recRecordCODE("218010070000", "Зона специального назначения"));
            Records.Add(new recRecordCODE("218010080000", "Зона размещения военных объектов"));
            Records.Add(new recRecordCODE("218010090000", "Иная зона"));
            // The group heading for 02. Its subgroups 01 to 05 follow, each with its own items.
            Records.Add(new recRecordCODE("218020000000", "Зоны с особыми условиями использования территории"));
            Records.Add(new recRecordCODE("218020010000", "Зоны охраны природных объектов"));
            // The first item of subgroup 02.01. Zeroing its last four digits gives 218020010000,
            // and zeroing digits 6 to 7 as well gives 218020000000.
            Records.Add(new recRecordCODE("218020010001", "Территория особо охраняемого природного объекта"));
            Records.Add(new recRecordCODE("218020010002", "Охранная зона особо охраняемого природного объекта"));
            Records.Add(new recRecordCODE("218020010003", "Водоохранная зона"));
            Records.Add(new recRecordCODE("218020010004", "Прибрежная защитная полоса"));
            Records.Add(new recRecordCODE("218020010005", "Зона санитарной охраны источников водоснабжения и водопроводов питьевого назначения"));
            Records.Add(new recRecordCODE("218020010006", "Особо ценные земли"));
            // Subgroup 02.02 holds eight items, 0001 to 0008. Subgroup 02.01 above has six.
            Records.Add(new recRecordCODE("218020020000", "Зоны охраны искусственных объектов"));
            Records.Add(new recRecordCODE("218020020001", "Территория объекта культурного наследия"));
            Records.Add(new recRecordCODE("218020020002", "Зона охраны объекта культурного наследия"));
            Records.Add(new recRecordCODE("218020020003", "Охранная зона геодезического пункта"));
            Records.Add(new recRecordCODE("218020020004", "Охранная зона стационарного пункта наблюдений за состоянием окружающей природной среды"));
            Records.Add(new recRecordCODE("218020020005", "Охранная зона транспорта"));
            Records.Add(new recRecordCODE("218020020006", "Охранная зона инженерных коммуникаций"));
            Records.Add(new recRecordCODE("218020020007", "Охранная зона линий и сооружений связи и линий и сооружений радиофикации"));
            Records.Add(new recRecordCODE("218020020008", "Придорожная полоса"));
            // Subgroup 02.03 also holds eight items. For example, 218020030005 has parent
            // 218020030000 and grandparent 218020000000.
            Records.Add(new recRecordCODE("218020030000", "Зоны защиты населения"));
            Records.Add(new recRecordCODE("218020030001", "Запретная зона при военном складе"));
            Records.Add(new recRecordCODE("218020030002", "Запретный район при военном складе"));
            Records.Add(new recRecordCODE("218020030003", "Загрязненные земли"));
            Records.Add(new recRecordCODE("218020030004", "Охранная зона загрязненных земель"));
            Records.Add(new recRecordCODE("218020030005", "Санитарно-защитная зона предприятий, сооружений и иных объектов"));
            Records.Add(new recRecordCODE("218020030006", "Санитарный разрыв (санитарная полоса отчуждения)"));
            Records.Add(new recRecordCODE("218020030007", "Зона ограничения от передающего радиотехнического объекта"));
            Records.Add(new recRecordCODE("218020030008", "Район падения отделяющихся частей ракет"));
            // This name has two spaces between "Прочие" and "зоны". Matching by exact name has to
            // keep both spaces.
            Records.Add(new recRecordCODE("218020040000", "Прочие  зоны с особыми условиями использования территории"));
            // The first of eight items under 218020040000. That heading's name carries the double
            // space, so an exact name match must keep it.
            Records.Add(new recRecordCODE("218020040001", "Зона публичного сервитута"));
            Records.Add(new recRecordCODE("218020040002", "Зона резервирования земель"));
            Records.Add(new recRecordCODE("218020040003", "Горный отвод"));
            Records.Add(new recRecordCODE("218020040004", "Пригородная зона"));
            Records.Add(new recRecordCODE("218020040005", "Зеленая зона"));
            // This name is identical to the one at group 218040000000. A lookup by name cannot
            // tell which code is meant, so lookups should go by code.
            Records.Add(new recRecordCODE("218020040006", "Особая экономическая зона"));
            Records.Add(new recRecordCODE("218020040007", "Пограничная зона"));
            Records.Add(new recRecordCODE("218020040008", "Территория традиционного природопользования"));
            // Subgroup 02.05 has a single item, 0001, whose name is the singular form of this
            // heading's name.
            Records.Add(new recRecordCODE("218020050000", "Иные зоны с особыми условиями использования территории"));
            Records.Add(new recRecordCODE("218020050001", "Иная зона с особыми условиями использования территории"));
            // Groups 03 and 04 are direct children of the 218 root, not subgroups of 02.
            Records.Add(new recRecordCODE("218030000000", "Территория объекта культурного наследия (памятников истории и культуры) народов Российской Федерации"));
            // This group shares its name with item 218020040006. A name lookup may return either
            // code, but this one is the heading with children.
            Records.Add(new recRecordCODE("218040000000", "Особая экономическая зона"));
            // The first of four subgroups under group 04. Each has 0000 as its last four digits
            // and no items below it.
            Records.Add(new recRecordCODE("218040010000", "Промышленно-производственные особые экономические зоны"));
            Records.Add(new recRecordCODE("218040020000", "Технико-внедренческие особые экономические зоны"));
            Records.Add(new recRecordCODE("218040030000", "Туристско-рекреационные особые экономические зоны"));
            // This is the last entry. Group 04 has subgroups 01 to 04, and group 03 above has
            // none.
            Records.Add(new recRecordCODE("218040040000", "Портовые особые экономические зоны"));
        }
    }
}
