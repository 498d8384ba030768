/*
 * Supplies the shared setup grid with five point rows, keyed PT_TS to PT_GPS, each with colour and
 * line type ("pc"), so their thickness cells load read-only.
 */
namespace kiSetupTools
{
    /// <summary>
    /// Настройка графического отображения ОКС: пункты геодезической основы
    /// </summary>
    public class SetupGrafOKS : SetupGraf
    {
        public SetupGrafOKS()
        {
            SetItems(new GrafItem[] {
                new GrafItem("Пункт ГГС (тахеометр)", "PT_TS", "pc"),
                new GrafItem("Пункт ПСО", "PT_PSO", "pc"),
                new GrafItem("Пункт ОМС", "PT_OMS", "pc"),
                new GrafItem("Межевой знак", "PT_MZ", "pc"),
                new GrafItem("Пункт GPS", "PT_GPS", "pc")
            });
        }
    }
}
