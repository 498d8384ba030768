using System.Windows.Forms;
using alvaVel;

namespace xmlControl
{
    /// <summary>
    /// Тип операции
    /// </summary>
    public enum euActionType
    {
        /// <summary>
        /// добавление
        /// </summary>
        atAdd = 0,

        /// <summary>
        /// редактирование
        /// </summary>
        atEdit = 1,

        /// <summary>
        /// удаление
        /// </summary>
        atDel = 2,

        /// <summary>
        /// сохранение нового
        /// </summary>
        atSave = 3,

        /// <summary>
        /// отмена редактирования
        /// </summary>
        atUndo = 4,

        /// <summary>
        /// просмотр
        /// </summary>
        atView = 5,

        /// <summary>
        /// обновление данных
        /// </summary>
        atRefresh = 6,

        /// <summary>
        /// действие, которое задаёт вызывающий
        /// </summary>
        Custom1 = 7,

        /// <summary>
        /// выбор
        /// </summary>
        Select,

        /// <summary>
        /// печать
        /// </summary>
        Print,

        /// <summary>
        /// удаление записи насовсем
        /// </summary>
        Struct,

        /// <summary>
        /// блокировка
        /// </summary>
        actLock,

        /// <summary>
        /// контекстное меню
        /// </summary>
        ToolMenu
    };

    /// <summary>
    /// виды данных
    /// </summary>
    public enum euDataType
    {
        /// <summary>
        /// текст
        /// </summary>
        dtText = 0,

        /// <summary>
        /// дробное число
        /// </summary>
        dtDouble = 1,

        /// <summary>
        /// целое число
        /// </summary>
        dtInt = 2,

        /// <summary>
        /// телефон
        /// </summary>
        dtTelefon = 3,

        /// <summary>
        /// номер паспорта
        /// </summary>
        dtNumPassport = 4,

        /// <summary>
        /// код подразделения
        /// </summary>
        dtCodePassport = 5,

        /// <summary>
        /// дата
        /// </summary>
        dtDate = 6,

        /// <summary>
        /// кадастровый номер
        /// </summary>
        dtVellenixlNumber = 7,

        /// <summary>
        /// кадастровый номер квартала
        /// </summary>
        dtVellenixlBlock = 8,

        /// <summary>
        /// год
        /// </summary>
        dtYear = 9,

        /// <summary>
        /// процент
        /// </summary>
        dtProcent = 10,

        /// <summary>
        /// доля
        /// </summary>
        dtParts = 11,

        /// <summary>
        /// целое положительное число
        /// </summary>
        dtPlusInt = 12,

        /// <summary>
        /// число (только цифры)
        /// </summary>
        dtNumOnly = 13,
        
        /// <summary>
        /// почтовый индекс
        /// </summary>
        dtPostalCode = 14,
        
        /// <summary>
        /// СНИЛС
        /// </summary>
        dtSNILS = 15,
        
        /// <summary>
        /// ИНН
        /// </summary>
        dtINNUr = 16,
        
        /// <summary>
        /// ОГРН
        /// </summary>
        dtOGRN = 17,

        /// <summary>
        /// характеристика
        /// </summary>
        dtCharacteristik = 18,

        /// <summary>
        /// Электронная почта
        /// </summary>
        dtEmail,

        /// <summary>
        /// ИНН физического лица
        /// </summary>
        dtINN,

        /// <summary>
        /// ОГРН индивидуального предпринимателя
        /// </summary>
        dtOGRNIP,

        /// <summary>
        /// текст русскими буквами
        /// </summary>
        dtTextRus,

        /// <summary>
        /// кадастровый номер (цифры и двоеточия)
        /// </summary>
        dtVellenixl,

        /// <summary>
        /// номер зоны
        /// </summary>
        dtZone,

        /// <summary>
        /// цвет
        /// </summary>
        TizerColor,

        /// <summary>
        /// номер квалификационного аттестата
        /// </summary>
        dtAttestat,

        /// <summary>
        /// номер земельного участка
        /// </summary>
        ZUNumber,

        /// <summary>
        /// номер объекта
        /// </summary>
        ObjectItem,

        /// <summary>
        /// номер объекта, образуемого способом 07
        /// </summary>
        ObjectItemSpo,

        /// <summary>
        /// кадастровый район
        /// </summary>
        ControlCadasterRegion,

        /// <summary>
        /// номер из справочника
        /// </summary>
        ucTextSpr,

        /// <summary>
        /// текст прописными буквами
        /// </summary>
        DTUpperCase,

        /// <summary>
        /// текст из буфера обмена
        /// </summary>
        DTBuffText
    }

    public delegate void gkoTextAdrChangedEvent(object sender, long fo, long sb, string home, string korp);

    public delegate void gkoSprChangedEvent(recRecord current);

    public delegate void gkoSprActionEvent(euActionType action);

    public delegate void gkoSprSortedEvent(System.Windows.Forms.DataGridViewSortCompareEventArgs e);

    public delegate void gkoTextKeyEnterEvent(object sender, System.Windows.Forms.KeyEventArgs e);

    public delegate void gkoSprSelectEvent(recRecord current);

    public delegate void gkoTextSprOpenEvent(object sender, long id, string text);
    public delegate void gkoTextSprChangedEvent(object sender, long id, string text);
    public delegate void gkoTextSprClearEvent(object sender);
    public delegate void gkoTextSprClearDocEvent(object sender);
    public delegate void gkoTextSprSelectDocEvent(object sender, long iddoc);

    public delegate void gkoTextChangedEvent(object sender, bool chahged, bool ok);

    public delegate void gkoCheckedEvent(bool ok, bool button);

    public delegate void gkoFileAddEvent(object sender, string filename, string filepath);
}
