/*
 * Builds a fixed list of contour object kinds keyed by integers 1 to 6, each record holding one
 * label string. Each odd key names a whole object and the even key after it names a part of that
 * object, for example 3 "Здание" and 4 "Часть здания".
 */
namespace kiCommonType
{
    /// <summary>
    /// Справочник Объект, на который представлен контур
    /// </summary>
    public class dictContourObject : xmlControl.recArray
    {
      
        /// <summary>
        /// Получить записи справочника
        /// </summary>
        public dictContourObject()
        {
            Clear();
            Records.Add(new alvaVel.recRecord(1, new string[] { "Участок" }));
            Records.Add(new alvaVel.recRecord(2, new string[] {"Часть участка"}));
            Records.Add(new alvaVel.recRecord(3, new string[] { "Здание" }));
            Records.Add(new alvaVel.recRecord(4, new string[] {"Часть здания"}));
            Records.Add(new alvaVel.recRecord(5, new string[] { "Строение" }));
            Records.Add(new alvaVel.recRecord(6, new string[] { "Часть строения" }));
        }
    }
}
