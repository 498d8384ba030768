namespace soltaRix
{
    /// <summary>Состояние члена СРО в реестре</summary>
    public enum tpSubject
    {
        None = -1,
        tsWait = 0,     // приостановлен
        tsReal = 1,     // действующий
        tsDel = 2,      // исключен
        tsAll = 3       // все (фильтр)
    }

    /// <summary>Пол</summary>
    public enum tpSex
    {
        Null = 0,
        Мужской = 1,
        Женский = 2,
        Нет_данных = 3
    }

    /// <summary>Состояние стажировки (совпадает с кодом State_st), tsAll - фильтр</summary>
    public enum tpStageState
    {
        tsAll = -1,
        tsRun = 0,      // проводится
        tsWait = 1,     // приостановлена
        tsStop = 2,     // прекращена
        tsEnd = 3,      // завершена
        tsNoTrack = 4   // не отслеживается
    }

    /// <summary>Статус голосования</summary>
    public enum VoteStatus
    {
        Новое = 0,
        Ожидание = 1,
        Регистрация = 2,
        Открыто = 3
    }

    /// <summary>Статус вопроса голосования</summary>
    public enum QuestStatus
    {
        Новый = 0,
        Открыт = 1,
        Закрыт = 2
    }

    /// <summary>Итог вопроса голосования (за, против, воздержался)</summary>
    public enum QuestResult
    {
        Воздержался = 2
    }

    /// <summary>Голос члена по вопросу</summary>
    public struct questresult
    {
        public bool _new;
        public bool _yes;
        public bool _no;
        public bool _v;
        public bool _user;
    }

    /// <summary>Статус завершения обработки (коды webStatusEndDict)</summary>
    public enum webStatusEnd
    {
        Work = 0,
        Close = 2,
        Zayav_Close = 3,
        Fail_Close = 4,
        Reg_Stop = 5,
        Zayav_Stop = 6,
        Return = 7
    }

    /// <summary>Статус отзыва (Tag пунктов меню ucRating)</summary>
    public enum Status_Rating
    {
        Новый = 0,
        Учтен = 1,
        Отклонен = 2,
        Удален = 3
    }

    /// <summary>Статус СРО</summary>
    public enum StatusSro
    {
        Active = 0,
        NoActive = 1,
        Off = 2,
        Mine = 3
    }

    /// <summary>Кодировка файла</summary>
    public enum TypeCoder
    {
        tcDER = 0,
        tcBASE64 = 1
    }

    /// <summary>Вид документа реестра (Id словаря в frmEditDocReestr)</summary>
    public enum objReestrTypeDoc
    {
        Аудиолекция = 1,
        Прямой_эфир = 2,
        Вебинар = 3
    }

    public delegate void SelectEvent(object sender);

    /// <summary>Статус тэга работ члена СРО (Tag пунктов меню ucTagListLK)</summary>
    public enum WorkKIStatus
    {
        Неактивно = 0,
        Активно = 1
    }

    /// <summary>Право голосования (значение, сравниваемое в ucOnlineVote)</summary>
    public enum EnabledGridVote
    {
        Нет = 0,
        Разрешено = 1,
        Доверенность = 2
    }

    /// <summary>Номера телефонов и адресов почты в контактах (GetTel, GetEmail)</summary>
    public static class SubjectEnums
    {
        public const int TEL2 = 1;
        public const int TEL3 = 2;
        public const int EmailPERSONAL = 0;
        public const int EmailSRO = 1;
    }

    /// <summary>Номера значений записи словаря субъектов РФ</summary>
    public static class DictSubjectRF
    {
        public const int pNAIMENOVANIE = 1;
    }
}
