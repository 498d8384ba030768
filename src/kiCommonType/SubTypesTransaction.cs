/*
 * Defines three fixed code lists: kinds of cultural heritage objects, kinds of rights, and kinds
 * of storeys. Each is a recArrayCODE subclass whose constructor fills Records with code and title
 * pairs. The lists touch no database and hold nothing beyond these records.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    public class dictCulturaleHeritage : recArrayCODE
    {
        public dictCulturaleHeritage()
        {
            // The base constructor runs before this body, so clearing first leaves only the
            // entries added below, whatever the base may have put there.
            Records.Clear();
            this.Records.Add(new recRecordCODE("207001000000", "Памятник"));
            this.Records.Add(new recRecordCODE("207002000000", "Ансамбль"));
            this.Records.Add(new recRecordCODE("207003000000", "Достопримечательное место"));
            this.Records.Add(new recRecordCODE("207004000000", "Объект археологического наследия"));
        }
    }

    public class dictRightType : recArrayCODE
    {
        public dictRightType()
        {
            Records.Clear();
            // Short codes 1 to 4 (a dash, private, municipal, state) sit beside ten-digit right
            // codes from 1001000000 to 1099000000, so both sets live in the same Records.
            this.Records.Add(new recRecordCODE("1", "-"));
            this.Records.Add(new recRecordCODE("2", "Частная"));
            this.Records.Add(new recRecordCODE("3", "Муниципальная"));
            this.Records.Add(new recRecordCODE("4", "Государственная"));
            this.Records.Add(new recRecordCODE("1001000000", "Собственность"));
            this.Records.Add(new recRecordCODE("1002000000", "Общая долевая собственность"));
            this.Records.Add(new recRecordCODE("1003000000", "Общая совместная собственность"));
            this.Records.Add(new recRecordCODE("1004000000", "Хозяйственное ведение"));
            this.Records.Add(new recRecordCODE("1005000000", "Оперативное управление"));
            this.Records.Add(new recRecordCODE("1006000000", "Пожизненное наследуемое владение"));
            this.Records.Add(new recRecordCODE("1007000000", "Постоянное (бессрочное) пользование"));
            this.Records.Add(new recRecordCODE("1008000000", "Сервитут (право)"));
            this.Records.Add(new recRecordCODE("1099000000", "Иные права"));
        }
    }

    public class dictTypeStorey : recArrayCODE
    {
        public dictTypeStorey()
        {
            // Codes are two-digit text with a leading zero, so "01" and "1" are different strings.
            Records.Clear();
            Records.Add(new recRecordCODE("01", "Этаж"));
            Records.Add(new recRecordCODE("02", "Мансарда"));
            Records.Add(new recRecordCODE("03", "Мезонин"));
            Records.Add(new recRecordCODE("04", "Подвал"));
            Records.Add(new recRecordCODE("05", "Техническое подполье"));
            Records.Add(new recRecordCODE("06", "Цокольный этаж"));
            Records.Add(new recRecordCODE("07", "Надстроенный этаж"));
            Records.Add(new recRecordCODE("08", "Технический этаж"));
            Records.Add(new recRecordCODE("09", "Чердак"));
            Records.Add(new recRecordCODE("10", "Антресоль"));
            Records.Add(new recRecordCODE("11", "Светелка"));
            Records.Add(new recRecordCODE("12", "Полуподвал"));
            Records.Add(new recRecordCODE("13", "Антресоль подвала"));
            Records.Add(new recRecordCODE("14", "Антресоль цокольного этажа"));
            Records.Add(new recRecordCODE("15", "Чердачная надстройка"));
            Records.Add(new recRecordCODE("16", "Подземный этаж"));
            // Code 17 carries the value-absent title, so absence is represented by its own code
            // rather than by a missing entry.
            Records.Add(new recRecordCODE("17", "Значение  отсутствует"));
        }
    }
}
