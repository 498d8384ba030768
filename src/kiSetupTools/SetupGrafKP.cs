/*
 * Supplies the shared setup grid with three zone rows, keyed KK, TZ and ZOUIT, each offering
 * colour, line type and thickness.
 */
namespace kiSetupTools
{
    /// <summary>
    /// Настройка графического отображения КП
    /// </summary>
    public class SetupGrafKP : SetupGraf
    {
        public SetupGrafKP()
        {
            SetItems(new GrafItem[] {
                new GrafItem("Кадастровый квартал", "KK", "pct"),
                new GrafItem("Территориальная зона", "TZ", "pct"),
                new GrafItem("Зона с особыми условиями использования территории", "ZOUIT", "pct")
            });
        }
    }
}
