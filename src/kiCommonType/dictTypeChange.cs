/*
 * Builds lists of object attributes that can be marked as changed, keyed by two-digit string
 * codes, with the set chosen by the ALLFileType given to the constructor. dictTypeChange holds the
 * labels in nominative form. dictTypeChangeText holds the same codes, branch by branch, with the
 * labels in genitive form, for example "площадь" and "площади" for building code 11. The four
 * branches cover buildings, constructions, unfinished constructions and flats, and any other file
 * type gets no records from the constructor. A code change in one class needs the matching change
 * in the other to keep the pair aligned.
 */
namespace kiCommonType
{
    /// <summary>
    /// Справочник признак изменения объекта
    /// </summary>
    public class dictTypeChange : xmlControl.recArrayCODE
    {
      
        /// <summary>
        /// Получить запись справочника
        /// </summary>
        public dictTypeChange(ALLFileType fltype)
        {
            // The branches are separate if statements rather than else-if, but each tests a
            // different value of the same parameter for equality, so at most one of them adds
            // records.
            Records.Clear();

            //объект недвижимости вида здание
            if (fltype == ALLFileType.ftBuilding)
            {
                // Codes are only unique within one object type. For example, "06" means building
                // purpose here but flat vellenixl number in the flat branch.
                Records.Add(new alvaVel.recRecordCODE("01", "местоположение на ЗУ (координаты)"));
                Records.Add(new alvaVel.recRecordCODE("02", "ранее присвоенный номер"));
                Records.Add(new alvaVel.recRecordCODE("03", "кадастровый номер ЗУ"));
                Records.Add(new alvaVel.recRecordCODE("04", "номер кадастрового квартала"));
                Records.Add(new alvaVel.recRecordCODE("05", "адрес (местоположение)"));
                Records.Add(new alvaVel.recRecordCODE("06", "назначение здания"));
                Records.Add(new alvaVel.recRecordCODE("07", "количество этажей"));
                Records.Add(new alvaVel.recRecordCODE("08", "материал наружных стен"));
                Records.Add(new alvaVel.recRecordCODE("09", "год ввода в эксплуатацию"));
                Records.Add(new alvaVel.recRecordCODE("10", "год завершения строительства"));
                // Building is the only branch that uses every code from 01 to 11 with no gaps.
                Records.Add(new alvaVel.recRecordCODE("11", "площадь"));
            }

            //объект недвижимости вида сооружение
            if (fltype == ALLFileType.ftConstruction)
            {
                // Construction skips code 08, so its codes run 01 to 07 and then 09 to 11. Here
                // code 07 is the construction's name, while in the building branch it is the
                // number of floors.
                Records.Add(new alvaVel.recRecordCODE("01", "местоположение на ЗУ (координаты)"));
                Records.Add(new alvaVel.recRecordCODE("02", "ранее присвоенный номер"));
                Records.Add(new alvaVel.recRecordCODE("03", "кадастровый номер ЗУ"));
                Records.Add(new alvaVel.recRecordCODE("04", "номер кадастрового квартала"));
                Records.Add(new alvaVel.recRecordCODE("05", "адрес (местоположение)"));
                Records.Add(new alvaVel.recRecordCODE("06", "назначение сооружения"));
                Records.Add(new alvaVel.recRecordCODE("07", "наименование сооружения"));
                Records.Add(new alvaVel.recRecordCODE("09", "год ввода в эксплуатацию"));
                Records.Add(new alvaVel.recRecordCODE("10", "год завершения строительства"));
                Records.Add(new alvaVel.recRecordCODE("11", "основная характеристика"));
            }

            //объект недвижимости вида объект незавершенного строительства
            if (fltype == ALLFileType.ftUnderConstruction)
            {
                // Unfinished construction keeps only codes 01 to 07 and 11. Code 06 is the planned
                // purpose, 07 is the degree of readiness, and the year codes 09 and 10 are absent.
                Records.Add(new alvaVel.recRecordCODE("01", "местоположение на ЗУ (координаты)"));
                Records.Add(new alvaVel.recRecordCODE("02", "ранее присвоенный номер"));
                Records.Add(new alvaVel.recRecordCODE("03", "кадастровый номер ЗУ"));
                Records.Add(new alvaVel.recRecordCODE("04", "номер кадастрового квартала"));
                Records.Add(new alvaVel.recRecordCODE("05", "адрес (местоположение)"));
                Records.Add(new alvaVel.recRecordCODE("06", "проектируемое назначение"));
                Records.Add(new alvaVel.recRecordCODE("07", "степень готовности"));
                Records.Add(new alvaVel.recRecordCODE("11", "основная характеристика"));
            }

            //объект недвижимости вида квартира
            if (fltype == ALLFileType.ftFlat)
            {
                // Flat runs from code 02 to 10, with no coordinates entry 01 and no 11. Code 03
                // refers to the cadastral number of the enclosing building or construction rather
                // than of the land plot.
                Records.Add(new alvaVel.recRecordCODE("02", "ранее присвоенный номер"));
                Records.Add(new alvaVel.recRecordCODE("03", "кадастровый номер здания (сооружения)"));
                Records.Add(new alvaVel.recRecordCODE("04", "номер кадастрового квартала"));
                Records.Add(new alvaVel.recRecordCODE("05", "адрес (местоположение)"));
                Records.Add(new alvaVel.recRecordCODE("06", "кадастровый номер квартиры"));
                Records.Add(new alvaVel.recRecordCODE("07", "номер (обозначение) этажа"));
                Records.Add(new alvaVel.recRecordCODE("08", "назначение помещения"));
                Records.Add(new alvaVel.recRecordCODE("09", "вид жилого помещения"));
                Records.Add(new alvaVel.recRecordCODE("10", "площадь помещения"));
            }
        }

    }

     /// <summary>
     /// Matches dictTypeChange code for code in each branch but stores the labels in the genitive
     /// case, for example "назначения здания" where dictTypeChange has "назначение здания".
     /// </summary>
     public class dictTypeChangeText : xmlControl.recArrayCODE
    {
      
        /// <summary>
        /// Получить запись справочника
        /// </summary>
        public dictTypeChangeText(ALLFileType fltype)
        {
            // As in dictTypeChange, at most one branch runs, and a file type outside the four
            // tested values gives no records from this constructor.
            Records.Clear();

            //объект недвижимости вида здание
            if (fltype == ALLFileType.ftBuilding)
            {
                Records.Add(new alvaVel.recRecordCODE("01", "местоположения на ЗУ (координаты)"));
                Records.Add(new alvaVel.recRecordCODE("02", "ранее присвоенного номера"));
                Records.Add(new alvaVel.recRecordCODE("03", "кадастрового номера ЗУ"));
                Records.Add(new alvaVel.recRecordCODE("04", "номера кадастрового квартала"));
                Records.Add(new alvaVel.recRecordCODE("05", "адреса (местоположения)"));
                Records.Add(new alvaVel.recRecordCODE("06", "назначения здания"));
                Records.Add(new alvaVel.recRecordCODE("07", "количества этажей"));
                Records.Add(new alvaVel.recRecordCODE("08", "материала наружных стен"));
                Records.Add(new alvaVel.recRecordCODE("09", "года ввода в эксплуатацию"));
                Records.Add(new alvaVel.recRecordCODE("10", "года завершения строительства"));
                Records.Add(new alvaVel.recRecordCODE("11", "площади"));
            }

            //объект недвижимости вида сооружение
            if (fltype == ALLFileType.ftConstruction)
            {
                // Construction labels here skip code 08 as well, keeping the same gap as the
                // nominative list.
                Records.Add(new alvaVel.recRecordCODE("01", "местоположения на ЗУ (координаты)"));
                Records.Add(new alvaVel.recRecordCODE("02", "ранее присвоенного номера"));
                Records.Add(new alvaVel.recRecordCODE("03", "кадастрового номера ЗУ"));
                Records.Add(new alvaVel.recRecordCODE("04", "номера кадастрового квартала"));
                Records.Add(new alvaVel.recRecordCODE("05", "адреса (местоположения)"));
                Records.Add(new alvaVel.recRecordCODE("06", "назначения сооружения"));
                Records.Add(new alvaVel.recRecordCODE("07", "наименования сооружения"));
                Records.Add(new alvaVel.recRecordCODE("09", "года ввода в эксплуатацию"));
                Records.Add(new alvaVel.recRecordCODE("10", "года завершения строительства"));
                Records.Add(new alvaVel.recRecordCODE("11", "основной характеристики"));
            }

            //объект недвижимости вида объект незавершенного строительства
            if (fltype == ALLFileType.ftUnderConstruction)
            {
                Records.Add(new alvaVel.recRecordCODE("01", "местоположения на ЗУ (координаты)"));
                Records.Add(new alvaVel.recRecordCODE("02", "ранее присвоенного номера"));
                Records.Add(new alvaVel.recRecordCODE("03", "кадастрового номера ЗУ"));
                Records.Add(new alvaVel.recRecordCODE("04", "номера кадастрового квартала"));
                Records.Add(new alvaVel.recRecordCODE("05", "адреса (местоположения)"));
                Records.Add(new alvaVel.recRecordCODE("06", "проектируемого назначения"));
                Records.Add(new alvaVel.recRecordCODE("07", "степени готовности"));
                Records.Add(new alvaVel.recRecordCODE("11", "основной характеристики"));
            }

            //объект недвижимости вида квартира
            if (fltype == ALLFileType.ftFlat)
            {
                // Flat codes 02 to 10 line up with dictTypeChange, so code 10 is "площадь
                // помещения" there and "площади помещения" here.
                Records.Add(new alvaVel.recRecordCODE("02", "ранее присвоенного номера"));
                Records.Add(new alvaVel.recRecordCODE("03", "кадастрового номера здания (сооружения)"));
                Records.Add(new alvaVel.recRecordCODE("04", "номера кадастрового квартала"));
                Records.Add(new alvaVel.recRecordCODE("05", "адреса (местоположения)"));
                Records.Add(new alvaVel.recRecordCODE("06", "кадастрового номера квартиры"));
                Records.Add(new alvaVel.recRecordCODE("07", "номера (обозначения) этажа"));
                Records.Add(new alvaVel.recRecordCODE("08", "назначения помещения"));
                Records.Add(new alvaVel.recRecordCODE("09", "вида жилого помещения"));
                Records.Add(new alvaVel.recRecordCODE("10", "площади помещения"));
            }
        }

    }
}
