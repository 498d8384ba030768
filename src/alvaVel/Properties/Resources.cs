/*
 * Serves the images the alvaVel controls ask for by name, such as the edit image on the address
 * view's button. Every property goes through Blank, so all of them yield the same kind of empty
 * 16x16 bitmap, and a new one on every read. Nothing is cached, and each caller owns the bitmap it
 * receives.
 */
using System.Drawing;

namespace alvaVel.Properties
{
    /// <summary>
    /// Images of the alvaVel controls, under the names the controls read; each a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The single place that sets the size; changing it here changes every image in the class.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap CalcBit { get { return Blank(); } }
        internal static Bitmap DeleteBit { get { return Blank(); } }
        internal static Bitmap ImageBit { get { return Blank(); } }
        internal static Bitmap RefSelBit { get { return Blank(); } }
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap att2 { get { return Blank(); } }
        internal static Bitmap cl_gray { get { return Blank(); } }
        internal static Bitmap cl_gray_dark { get { return Blank(); } }
        internal static Bitmap close { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap fax { get { return Blank(); } }
        internal static Bitmap open { get { return Blank(); } }
        internal static Bitmap refresh { get { return Blank(); } }
        internal static Bitmap remove { get { return Blank(); } }
        internal static Bitmap save { get { return Blank(); } }
        internal static Bitmap undo { get { return Blank(); } }
        internal static Bitmap up { get { return Blank(); } }
        internal static Bitmap zoom { get { return Blank(); } }
    }
}
