using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;

namespace norviVo
{
    # region RenewZuData_NMP
    /// <summary>
    /// Data for one page of the plan section on plot records. Fields are public and read directly,
    /// so renaming any of them breaks every caller that fills or prints the page.
    /// </summary>
    public class RenewZuData_NMP
    {
        /// <summary>
        /// Номер страницы
        /// </summary>
        public string N_Page = "";
        /// <summary>
        /// Таблица характерных точек (3,4 раздел)
        /// </summary>
        public ListTable PointList;
        /// <summary>
        /// Таблица границ учётных кварталов
        /// </summary>
        public ListTable GrList;
        /// <summary>
        /// Таблица земельных участков
        /// </summary>
        public List<CZU_NMP> lstCZU;
        /// <summary>
        /// Права на ЗУ
        /// </summary>
        public ListTable PartZuList;
        /// <summary>
        /// Приаваемое ЗУ
        /// </summary>
        public ListTable SmegZuList;
        /// <summary>
        /// Часть ЗУ
        /// </summary>
        public string Part_Zu = "";
        /// <summary>
        /// Номер ЗУ
        /// </summary>
        public string Zu = "";
        /// <summary>
        /// Часть зоны действия ЗУ
        /// </summary>
        public string Zu_Zone = "";
        /// <summary>
        /// Часть ОКС
        /// </summary>
        public string Zu_Sk = "";
        /// <summary>
        /// Формула
        /// </summary>
        public string FORMULA = "";
        /// <summary>
        /// Адрес
        /// </summary>
        public string ADRESS = "";
        /// <summary>
        /// Имя объекта РОС
        /// </summary>
        public string PLACE = "";
        /// <summary>
        /// Другие объекты РОС
        /// </summary>
        public string OTHERPLACE = "";
        /// <summary>
        /// Площадь
        /// </summary>
        public string SQ = "";
        /// <summary>
        /// Площадь по ГКУ
        /// </summary>
        public string SQ_GKU = "";
        /// <summary>
        /// Формула: Дельта
        /// </summary>
        public string Delta = "";
        /// <summary>
        /// Формула: размер
        /// </summary>
        public string Size = "";
        /// <summary>
        /// Формула: N_ON
        /// </summary>
        public string N_ON = "";
        /// <summary>
        /// Формула: Прочее
        /// </summary>
        public string Other = "";
        /// <summary>
        /// No summary is given here. The field starts empty like the other text fields, unlike
        /// ZU_SMEG and the KNUS fields, which start as "-".
        /// </summary>
        public string SMEG = "";
        /// <summary>
        /// Доступ
        /// </summary>
        public string DOST = "";
        /// <summary>
        /// Категория
        /// </summary>
        public string VID = "";
        /// <summary>
        /// Вид разрешенного использования
        /// </summary>
        public string VIDDOP = "";
        /// <summary>
        /// Кадастровый номер
        /// </summary>
        public string KNUS1 = "-";
        /// <summary>
        /// Кадастровый номер
        /// </summary>
        public string KNUS2 = "-";
        /// <summary>
        /// Кадастровый номер
        /// </summary>
        public string KNUS3 = "-";
        /// <summary>
        /// Кадастровый номер
        /// </summary>
        public string ZU_SMEG = "-";
        /// <summary>
        /// Every table and the plot list are created here, so callers can add rows without null
        /// checks.
        /// </summary>
        public RenewZuData_NMP()
        {
            // The numbers passed to ListTable differ per table: 8 for points, 5 for quarters and
            // plot parts, 3 for joined plots. Keep each one matched to the table it builds.
            PointList = new ListTable(8);
            GrList = new ListTable(5);
            // The list starts empty rather than null. An empty list means the page has no plots.
            lstCZU = new List<CZU_NMP>();
            PartZuList = new ListTable(5);
            SmegZuList = new ListTable(3);
        }
    }
    #endregion
}
