
/*
 * Holds the column captions and matching column names for the main register table and the
 * internship register table.
 */
namespace soltaRix
{
    public class TableReestrDescription
    {
        public TableReestrDescription()
        {
        }

        public static string[] MainTableCaption = new string[] { "№ ", "Фамилия", "Имя", "Отчество", "Статус" };
        public static string[] StTableCaption = new string[] { "№ ", "Фамилия", "Имя", "Отчество", "Стажировка", " " };
        /// <summary>
        /// Each name array lines up by index with its caption array, so the two must always change
        /// together.
        /// </summary>
        public static string[] MainTableName = new string[] { "name1", "name3", "name4", "name5", "name6" };
        public static string[] StMainTableName = new string[] { "name1", "name3", "name4", "name5", "name6", "name7" };

    }
}
