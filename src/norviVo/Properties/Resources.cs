using System.Drawing;

namespace norviVo.Properties
{
    /// <summary>
    /// Изображения формул средней квадратической погрешности для таблиц расчета точности (пустые)
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Формула1 { get { return new Bitmap(240, 24); } }
        internal static Bitmap Формула2 { get { return new Bitmap(240, 24); } }
        internal static Bitmap Формула3 { get { return new Bitmap(240, 24); } }
        internal static Bitmap Формула4 { get { return new Bitmap(240, 24); } }
        internal static Bitmap Формула5 { get { return new Bitmap(240, 24); } }
    }
}
