/*
 * Builds a three-entry list of contour attributes whose labels depend on the file type passed in.
 * Keys 1 to 3 are the same in both branches; only the label of key 2 changes.
 */
namespace kiCommonType
{
    /// <summary>
    /// Справочник признака контура
    /// </summary>
    public class dictContourType: xmlControl.recArray
    {
      
        /// <summary>
        /// Получить записи справочника
        /// </summary>
        public dictContourType(ALLFileType filetype)
        {
            Clear();
            // Only ftParcel takes this branch. Every other ALLFileType value falls to the else
            // branch, where key 2 is "Наземный" instead of "Основной".
            if (filetype == ALLFileType.ftParcel)
            {
                Records.Add(new alvaVel.recRecord(1, new string[] { "Подземный" }));
                Records.Add(new alvaVel.recRecord(2, new string[] { "Основной" }));
                Records.Add(new alvaVel.recRecord(3, new string[] { "Надземный" }));
            }
            else
            {
                Records.Add(new alvaVel.recRecord(1, new string[] { "Подземный" }));
                Records.Add(new alvaVel.recRecord(2, new string[] { "Наземный" }));
                Records.Add(new alvaVel.recRecord(3, new string[] { "Надземный" }));   
            }
        }
    }
}
