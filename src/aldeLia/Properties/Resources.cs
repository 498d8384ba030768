/*
 * Button images for reference-book controls. Each getter builds a new blank 16x16 bitmap on every
 * read, so repeated reads never share an instance and each caller owns the bitmap it gets.
 */
using System.Drawing;

namespace aldeLia.Properties
{
    /// <summary>
    /// Изображения кнопок справочников (пустые 16x16)
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Add { get { return new Bitmap(16, 16); } }
        internal static Bitmap Edit { get { return new Bitmap(16, 16); } }
        internal static Bitmap Delete { get { return new Bitmap(16, 16); } }
        internal static Bitmap Refresh { get { return new Bitmap(16, 16); } }
        internal static Bitmap Down { get { return new Bitmap(16, 16); } }
        internal static Bitmap Up { get { return new Bitmap(16, 16); } }
    }
}
