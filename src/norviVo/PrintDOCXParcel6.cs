namespace norviVo
{
    /// <summary>
    /// Основа печати межевого плана 7 (PrintDOCXParcel7 наследует ее и ничего из нее не вызывает)
    /// </summary>
    public class PrintDOCXParcel6
    {
    }
}
