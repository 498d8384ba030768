/*
 * Builds the classifier of permitted land use kinds as records keyed by twelve-digit string codes.
 * Each code is 214 followed by a three-digit group, a three-digit subgroup and a three-digit item,
 * with zeros where a level is unused. For example, 214001000000 is agricultural use, 214001001000
 * is crop growing within it, and 214001001001 is grain growing within that. Records are mostly
 * added group by group with the head record first, and a single 214099000000 entry for missing
 * data closes the list.
 */
namespace kiCommonType
{
    /// <summary>
    /// Справочник классификатор видов разрешенного использования
    /// </summary>
    public class dictUseZoneNew: xmlControl.recArrayCODE
    {

        /// <summary>
        /// Получить записи справочника
        /// </summary>
        public dictUseZoneNew()
        {
            Records.Clear();
            // Group 001, agricultural use: subgroups 001 and 002 have items of their own, for
            // example 214001002003 poultry farming under 214001002000 livestock, while subgroups
            // 003 to 009 have no items.
            Records.Add(new alvaVel.recRecordCODE("214001000000", "Сельскохозяйственное использование"));
            Records.Add(new alvaVel.recRecordCODE("214001001000", "Растениеводство"));
            Records.Add(new alvaVel.recRecordCODE("214001001001", "Выращивание зерновых и иных сельскохозяйственных культур"));
            Records.Add(new alvaVel.recRecordCODE("214001001002", "Овощеводство"));
            Records.Add(new alvaVel.recRecordCODE("214001001003", "Выращивание тонизирующих, лекарственных, цветочных культур"));
            Records.Add(new alvaVel.recRecordCODE("214001001004", "Садоводство"));
            Records.Add(new alvaVel.recRecordCODE("214001001005", "Выращивание льна и конопли"));
            Records.Add(new alvaVel.recRecordCODE("214001002000", "Животноводство"));
            Records.Add(new alvaVel.recRecordCODE("214001002001", "Скотоводство"));
            Records.Add(new alvaVel.recRecordCODE("214001002002", "Звероводство"));
            Records.Add(new alvaVel.recRecordCODE("214001002003", "Птицеводство"));
            Records.Add(new alvaVel.recRecordCODE("214001002004", "Свиноводство"));
            Records.Add(new alvaVel.recRecordCODE("214001003000", "Пчеловодство"));
            Records.Add(new alvaVel.recRecordCODE("214001004000", "Рыбоводство"));
            Records.Add(new alvaVel.recRecordCODE("214001005000", "Научное обеспечение сельского хозяйства"));
            Records.Add(new alvaVel.recRecordCODE("214001006000", "Хранение и переработка сельскохозяйственной продукции"));
            Records.Add(new alvaVel.recRecordCODE("214001007000", "Ведение личного подсобного хозяйства на полевых участках"));
            Records.Add(new alvaVel.recRecordCODE("214001008000", "Питомники"));
            Records.Add(new alvaVel.recRecordCODE("214001009000", "Обеспечение сельскохозяйственного производства"));
            // Group 002, residential development: 214002001001 low-rise apartment building is an
            // item under individual housing 214002001000, and 214002007001 garages is an item
            // under servicing residential development.
            Records.Add(new alvaVel.recRecordCODE("214002000000", "Жилая застройка"));
            Records.Add(new alvaVel.recRecordCODE("214002001000", "Для индивидуального жилищного строительства"));
            Records.Add(new alvaVel.recRecordCODE("214002001001", "Малоэтажная многоквартирная жилая застройка"));
            Records.Add(new alvaVel.recRecordCODE("214002002000", "Для ведения личного подсобного хозяйства"));
            Records.Add(new alvaVel.recRecordCODE("214002003000", "Блокированная жилая застройка"));
            Records.Add(new alvaVel.recRecordCODE("214002004000", "Передвижное жилье"));
            Records.Add(new alvaVel.recRecordCODE("214002005000", "Среднеэтажная жилая застройка"));
            Records.Add(new alvaVel.recRecordCODE("214002006000", "Многоэтажная жилая застройка (высотная застройка)"));
            Records.Add(new alvaVel.recRecordCODE("214002007000", "Обслуживание жилой застройки"));
            Records.Add(new alvaVel.recRecordCODE("214002007001", "Объекты гаражного назначения"));
            // Group 003, public use of capital construction, runs subgroups 001 to 010. Only
            // health care 004, education 005, science 009 and veterinary care 010 have items below
            // them.
            Records.Add(new alvaVel.recRecordCODE("214003000000", "Общественное использование объектов капитального строительства"));
            Records.Add(new alvaVel.recRecordCODE("214003001000", "Коммунальное обслуживание"));
            Records.Add(new alvaVel.recRecordCODE("214003002000", "Социальное обслуживание"));
            Records.Add(new alvaVel.recRecordCODE("214003003000", "Бытовое обслуживание"));
            Records.Add(new alvaVel.recRecordCODE("214003004000", "Здравоохранение"));
            Records.Add(new alvaVel.recRecordCODE("214003004001", "Амбулаторно-поликлиническое обслуживание"));
            Records.Add(new alvaVel.recRecordCODE("214003004002", "Стационарное медицинское обслуживание"));
            Records.Add(new alvaVel.recRecordCODE("214003005000", "Образование и просвещение"));
            Records.Add(new alvaVel.recRecordCODE("214003005001", "Дошкольное, начальное и среднее общее образование"));
            Records.Add(new alvaVel.recRecordCODE("214003005002", "Среднее и высшее профессиональное образование"));
            Records.Add(new alvaVel.recRecordCODE("214003006000", "Культурное развитие"));
            Records.Add(new alvaVel.recRecordCODE("214003007000", "Религиозное использование"));
            Records.Add(new alvaVel.recRecordCODE("214003008000", "Общественное управление"));
            Records.Add(new alvaVel.recRecordCODE("214003009000", "Обеспечение научной деятельности"));
            Records.Add(new alvaVel.recRecordCODE("214003009001", "Обеспечение деятельности в области гидрометеорологии и смежных с ней областях"));
            Records.Add(new alvaVel.recRecordCODE("214003010000", "Ветеринарное обслуживание"));
            Records.Add(new alvaVel.recRecordCODE("214003010001", "Амбулаторное ветеринарное обслуживание"));
            Records.Add(new alvaVel.recRecordCODE("214003010002", "Приюты для животных"));
            // Group 004, entrepreneurship, runs subgroups 001 to 010. Only vehicle servicing
            // 214004009000 has an item, roadside service 214004009001.
            Records.Add(new alvaVel.recRecordCODE("214004000000", "Предпринимательство"));
            Records.Add(new alvaVel.recRecordCODE("214004001000", "Деловое управление"));
            Records.Add(new alvaVel.recRecordCODE("214004002000", "Объекты торговли (торговые центры, торгово-развлекательные центры (комплексы)"));
            Records.Add(new alvaVel.recRecordCODE("214004003000", "Рынки"));
            Records.Add(new alvaVel.recRecordCODE("214004004000", "Магазины"));
            Records.Add(new alvaVel.recRecordCODE("214004005000", "Банковская и страховая деятельность"));
            Records.Add(new alvaVel.recRecordCODE("214004006000", "Общественное питание"));
            Records.Add(new alvaVel.recRecordCODE("214004007000", "Гостиничное обслуживание"));
            Records.Add(new alvaVel.recRecordCODE("214004008000", "Развлечения"));
            Records.Add(new alvaVel.recRecordCODE("214004009000", "Обслуживание автотранспорта"));
            Records.Add(new alvaVel.recRecordCODE("214004009001", "Объекты придорожного сервиса"));
            Records.Add(new alvaVel.recRecordCODE("214004010000", "Выставочно-ярмарочная деятельность"));
            // Group 005, recreation: tourist servicing 214005002001 is its only item, placed under
            // nature tourism 214005002000.
            Records.Add(new alvaVel.recRecordCODE("214005000000", "Отдых (рекреация)"));
            Records.Add(new alvaVel.recRecordCODE("214005001000", "Спорт"));
            Records.Add(new alvaVel.recRecordCODE("214005002000", "Природно-познавательный туризм"));
            Records.Add(new alvaVel.recRecordCODE("214005002001", "Туристическое обслуживание"));
            Records.Add(new alvaVel.recRecordCODE("214005003000", "Охота и рыбалка"));
            Records.Add(new alvaVel.recRecordCODE("214005004000", "Причалы для маломерных судов"));
            Records.Add(new alvaVel.recRecordCODE("214005005000", "Поля для гольфа или конных прогулок"));
            // Group 006, production activity, lists subgroups 001 to 009 and then 011, with no
            // 214006010000 record added. Items appear only under heavy industry, light industry
            // and energy.
            Records.Add(new alvaVel.recRecordCODE("214006000000", "Производственная деятельность"));
            Records.Add(new alvaVel.recRecordCODE("214006001000", "Недропользование"));
            Records.Add(new alvaVel.recRecordCODE("214006002000", "Тяжелая промышленность"));
            Records.Add(new alvaVel.recRecordCODE("214006002001", "Автомобилестроительная промышленность"));
            Records.Add(new alvaVel.recRecordCODE("214006003000", "Легкая промышленность"));
            Records.Add(new alvaVel.recRecordCODE("214006003001", "Фармацевтическая промышленность"));
            Records.Add(new alvaVel.recRecordCODE("214006004000", "Пищевая промышленность"));
            Records.Add(new alvaVel.recRecordCODE("214006005000", "Нефтехимическая промышленность"));
            Records.Add(new alvaVel.recRecordCODE("214006006000", "Строительная промышленность"));
            Records.Add(new alvaVel.recRecordCODE("214006007000", "Энергетика"));
            Records.Add(new alvaVel.recRecordCODE("214006007001", "Атомная энергетика"));
            Records.Add(new alvaVel.recRecordCODE("214006008000", "Связь"));
            Records.Add(new alvaVel.recRecordCODE("214006009000", "Склады"));
            // This group 007 head is added between the 214006009000 and 214006011000 records. The
            // sequence of Add calls is therefore not strictly ascending by code, and the group 006
            // code 214006011000 comes after a group 007 record.
            Records.Add(new alvaVel.recRecordCODE("214007000000", "Обеспечение космической деятельности"));
            Records.Add(new alvaVel.recRecordCODE("214006011000", "Целлюлозно-бумажная промышленность"));
            // Group 008, transport, has five subgroups, from 001 railway to 005 pipeline, with no
            // items below them.
            Records.Add(new alvaVel.recRecordCODE("214008000000", "Транспорт"));
            Records.Add(new alvaVel.recRecordCODE("214008001000", "Железнодорожный транспорт"));
            Records.Add(new alvaVel.recRecordCODE("214008002000", "Автомобильный транспорт"));
            Records.Add(new alvaVel.recRecordCODE("214008003000", "Водный транспорт"));
            Records.Add(new alvaVel.recRecordCODE("214008004000", "Воздушный транспорт"));
            Records.Add(new alvaVel.recRecordCODE("214008005000", "Трубопроводный транспорт"));
            // From here through group 026, most groups are a single head record. Only resort
            // activity 016 and forest use 018 have subgroups.
            Records.Add(new alvaVel.recRecordCODE("214009000000", "Обеспечение обороны и безопасности"));
            Records.Add(new alvaVel.recRecordCODE("214010000000", "Обеспечение вооруженных сил"));
            Records.Add(new alvaVel.recRecordCODE("214011000000", "Охрана Государственной границы Российской Федерации"));
            Records.Add(new alvaVel.recRecordCODE("214012000000", "Обеспечение внутреннего правопорядка"));
            Records.Add(new alvaVel.recRecordCODE("214013000000", "Обеспечение деятельности по исполнению наказаний"));
            Records.Add(new alvaVel.recRecordCODE("214014000000", "Деятельность по особой охране и изучению природы"));
            Records.Add(new alvaVel.recRecordCODE("214015000000", "Охрана природных территорий"));
            Records.Add(new alvaVel.recRecordCODE("214016000000", "Курортная деятельность"));
            // Sanatorium activity 214016001000 is the only subgroup of group 016.
            Records.Add(new alvaVel.recRecordCODE("214016001000", "Санаторная деятельность"));
            Records.Add(new alvaVel.recRecordCODE("214017000000", "Историко-культурная деятельность"));
            Records.Add(new alvaVel.recRecordCODE("214018000000", "Использование лесов"));
            // Forest use group 018 has four subgroups, from 001 timber harvesting to 004 reserve
            // forests.
            Records.Add(new alvaVel.recRecordCODE("214018001000", "Заготовка древесины"));
            Records.Add(new alvaVel.recRecordCODE("214018002000", "Лесные плантации"));
            Records.Add(new alvaVel.recRecordCODE("214018003000", "Заготовка лесных ресурсов"));
            Records.Add(new alvaVel.recRecordCODE("214018004000", "Резервные леса"));
            // Groups 019 to 026 cover water bodies, their use, hydraulic structures, public land,
            // ritual and special activity, and reserve land. Each is a single head record with
            // zeros after the group digits.
            Records.Add(new alvaVel.recRecordCODE("214019000000", "Водные объекты"));
            Records.Add(new alvaVel.recRecordCODE("214020000000", "Общее пользование водными объектами"));
            Records.Add(new alvaVel.recRecordCODE("214021000000", "Специальное пользование водными объектами"));
            Records.Add(new alvaVel.recRecordCODE("214022000000", "Гидротехнические сооружения"));
            Records.Add(new alvaVel.recRecordCODE("214023000000", "Земельные участки (территории) общего пользования"));
            Records.Add(new alvaVel.recRecordCODE("214024000000", "Ритуальная деятельность"));
            Records.Add(new alvaVel.recRecordCODE("214025000000", "Специальная деятельность"));
            Records.Add(new alvaVel.recRecordCODE("214026000000", "Запас"));
            // Group 027 is entered only through its subgroups 001 to 003. Unlike every earlier
            // group, it has no 214027000000 head record.
            Records.Add(new alvaVel.recRecordCODE("214027001000", "Ведение огородничества"));
            Records.Add(new alvaVel.recRecordCODE("214027002000", "Ведение садоводства"));
            Records.Add(new alvaVel.recRecordCODE("214027003000", "Ведение дачного хозяйства"));
            // Group 099 is added last and stands for absent data rather than a kind of use. Placed
            // after group 027, it keeps the group digits ascending at the end of the list.
            Records.Add(new alvaVel.recRecordCODE("214099000000", "Сведения отсутствуют"));
        }
    }
}
