/*
 * Builds a fixed three-entry list of contour shapes keyed 1 to 3: closed, open and circle, each
 * record carrying one label string.
 */
namespace kiCommonType
{
    /// <summary>
    /// Справочник вид контура
    /// </summary>
    public class dictContourVid: xmlControl.recArray
    {
      
        /// <summary>
        /// Получить записи справочника
        /// </summary>
        public dictContourVid()
        {
            Clear();
            Records.Add(new alvaVel.recRecord(1, new string[] { "Замкнутый" }));
            Records.Add(new alvaVel.recRecord(2, new string[] { "Незамкнутый" }));
            Records.Add(new alvaVel.recRecord(3, new string[] { "Окружность" }));
        }

    }
}
