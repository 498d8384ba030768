namespace norviVo
{
    /// <summary>
    /// Основа печати КПТ 8: печать КПТ (PrintObjKPT) со стилями объектов из настроек (SetObjectStyleFromBase)
    /// </summary>
    public class PrintObjKPT7 : PrintObjKPT
    {
    }
}
