/*
 * Numeric codes for structure parameter kinds; numbering starts at 1, so 0 matches no member.
 */
namespace kiCommonType
{
    /// <summary>
    /// Тип параметра сооружения
    /// </summary>
    public enum dTypeParametr
    {
        Протяженность = 1,
        Глубина = 2,
        Объем = 3,
        Высота = 4,
        Площадь = 5,
        Площадь_застройки = 6,
        Глубина_залегания = 7
    }
}
