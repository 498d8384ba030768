/*
 * Supplies the shared setup grid with twenty-one rows: four groups of border, label, points and
 * point-number rows, then four size-only rows, then one colour-and-size row keyed Promer.
 */
namespace kiSetupTools
{
    /// <summary>
    /// Настройка графического отображения ЗУ
    /// </summary>
    public class SetupGrafZU : SetupGraf
    {
        public SetupGrafZU()
        {
            // The keys follow a suffix pattern: T for the label, P for points and PT for point
            // numbers, and only point and point-number rows include "t". For key "IsxZuP" with
            // "pct", Load reads and Save writes "pIsxZuP", "cbIsxZuP" and "tIsxZuP". For "IsxZu"
            // with "pc" only the first two are used.
            SetItems(new GrafItem[] {
                new GrafItem("Исходный ЗУ: граница", "IsxZu", "pc"),
                new GrafItem("Исходный ЗУ: подпись", "IsxZuT", "pc"),
                new GrafItem("Исходный ЗУ: точки", "IsxZuP", "pct"),
                new GrafItem("Исходный ЗУ: номера точек", "IsxZuPT", "pct"),
                new GrafItem("Исходный часть ЗУ: граница", "IsxCZu", "pc"),
                new GrafItem("Исходный часть ЗУ: подпись", "IsxCZuT", "pc"),
                new GrafItem("Исходный часть ЗУ: точки", "IsxCZuP", "pct"),
                new GrafItem("Исходный часть ЗУ: номера точек", "IsxCZuPT", "pct"),
                new GrafItem("Образуемый ЗУ: граница", "ProZu", "pc"),
                new GrafItem("Образуемый ЗУ: подпись", "ProZuT", "pc"),
                new GrafItem("Образуемый ЗУ: точки", "ProZuP", "pct"),
                new GrafItem("Образуемый ЗУ: номера точек", "ProZuPT", "pct"),
                new GrafItem("Образуемый часть ЗУ: граница", "ProCZu", "pc"),
                new GrafItem("Образуемый часть ЗУ: подпись", "ProCZuT", "pc"),
                new GrafItem("Образуемый часть ЗУ: точки", "ProCZuP", "pct"),
                new GrafItem("Образуемый часть ЗУ: номера точек", "ProCZuPT", "pct"),
                new GrafItem("Кадастровый номер ЗУ (размер)", "KNZU", "t"),
                new GrafItem("Кадастровый номер ЗУ на плане (размер)", "KNZUP", "t"),
                new GrafItem("Кадастровый номер части ЗУ (размер)", "KNCZU", "t"),
                new GrafItem("Кадастровый номер части ЗУ на плане (размер)", "KNCZUP", "t"),
                new GrafItem("Промеры", "Promer", "pt")
            });
        }
    }
}
