using System.Windows.Forms;
using kiCommonType;

namespace norviVo
{
    # region NewCZuData_NMP
    /// <summary>
    /// Data for one page listing parts of a plot. Text fields start empty, never null.
    /// </summary>
    public class NewCZuData_NMP
    {
        /// <summary>
        /// Номер страницы
        /// </summary>
        public string N_Page = "";
        /// <summary>
        /// Список объектов
        /// </summary>
        public ListTable PartList;
        /// <summary>
        /// Таблица только для списка учётных кварталов
        /// </summary>
        public ListTable GrList;
        /// <summary>
        /// Часть ЗУ
        /// </summary>
        public string Part_Zu = "";

        public string Zu = "";

        /// <summary>
        /// Both tables are built with the same argument, 5, and exist as soon as the object is
        /// created.
        /// </summary>
        public NewCZuData_NMP()
        {
            PartList = new ListTable(5);
            GrList = new ListTable(5);
        }
    }
    #endregion
}
