/*
 * Lists three results of boundary approval. They are: approved, objections submitted, and
 * boundaries deemed approved under part 3 of article 40 of the federal law on cadastral activity.
 */
using alvaVel;

namespace kiCommonType
{
    /// <summary>
    /// Словарь. Результат согласования
    /// </summary>
    public class dictRezSoglasCode : xmlControl.recArrayCODE
    {
        public dictRezSoglasCode()
        {
            Clear();
            Records.Add(new recRecordCODE("692001000000", "Согласовано"));
            Records.Add(new recRecordCODE("692002000000", "Представлены возражения"));
            // The label escapes the double quotes around the law's title, so the stored text
            // includes the quotation marks.
            Records.Add(new recRecordCODE("692003000000", "Местоположение границ считается согласованным на основании части 3 статьи 40 Федерального закона от 24.07.2007 N 221-ФЗ \"О кадастровой деятельности\""));
        }

    }
}
