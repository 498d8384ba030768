/*
 * Builds the list of purpose codes and names for a real estate object. The constructor picks the
 * set of records from the object type it is given. Buildings get five records and flats get
 * sixteen. Any other ALLObjectType value adds no records.
 */
using alvaVel;
using aldeLia;

namespace kiCommonType
{
    public class dictAssignationCode : xmlControl.recArrayCODE
    {
        public dictAssignationCode(ALLObjectType objtype)
        {
            // Clear() is called before either branch runs. The two if blocks test different enum
            // values, so at most one of them adds records to a given instance.
            Clear();
            if (objtype == ALLObjectType.otBuilding)
            {
                //another
                Records.Add(new recRecordCODE("204001000000", "Нежилое"));
                //building
                Records.Add(new recRecordCODE("204002000000", "Жилой дом"));
                // For otBuilding the records are, in order: non-residential, residential house,
                // apartment building, garden house and garage.
                Records.Add(new recRecordCODE("204003000000", "Многоквартирный дом"));
                Records.Add(new recRecordCODE("204004000000", "Садовый дом"));
                Records.Add(new recRecordCODE("204005000000", "Гараж"));
            };

            if (objtype == ALLObjectType.otFlat)
            {
                //flat
                Records.Add(new recRecordCODE("206002000000", "Жилое помещение"));
                // The flat list starts with the general residential premises code 206002000000.
                // The twelve 205-prefixed residential kinds follow in ascending order, from
                // 205001000000 to 205012000000.
                Records.Add(new recRecordCODE("205001000000", "Жилое помещение (Квартира)"));
                Records.Add(new recRecordCODE("205002000000", "Жилое помещение (Комната)"));
                Records.Add(new recRecordCODE("205003000000", "Служебное жилое помещение"));
                Records.Add(new recRecordCODE("205004000000", "Жилое помещение в общежитии"));
                Records.Add(new recRecordCODE("205005000000", "Жилое помещение маневренного фонда"));
                Records.Add(new recRecordCODE("205006000000", "Жилое помещение в доме системы социального обслуживания населения"));
                Records.Add(new recRecordCODE("205007000000", "Жилое помещение фонда для временного поселения вынужденных переселенцев"));
                Records.Add(new recRecordCODE("205008000000", "Жилое помещение фонда для временного поселения лиц, признанных беженцами"));
                Records.Add(new recRecordCODE("205009000000", "Жилое помещение для социальной защиты отдельных категорий граждан"));
                Records.Add(new recRecordCODE("205010000000", "Жилое помещение для детей-сирот и детей, оставшихся без попечения родителей"));
                Records.Add(new recRecordCODE("205011000000", "Жилое помещение наемного дома социального использования"));
                Records.Add(new recRecordCODE("205012000000", "Жилое помещение наемного дома коммерческого использования"));

                //another
                Records.Add(new recRecordCODE("206001000000", "Нежилое помещение"));
                Records.Add(new recRecordCODE("2060010000001", "Нежилое помещение (является общим имуществом)"));
                Records.Add(new recRecordCODE("2060010000000", "Нежилое помещение (не является общим имуществом)"));
            };
        }
    }
}
