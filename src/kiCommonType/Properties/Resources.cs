using System.Drawing;

namespace kiCommonType.Properties
{
    /// <summary>
    /// Изображения кнопок списка свойств (пустые 16x16)
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Add { get { return new Bitmap(16, 16); } }
        internal static Bitmap Edit { get { return new Bitmap(16, 16); } }
        internal static Bitmap Delete { get { return new Bitmap(16, 16); } }
    }
}
