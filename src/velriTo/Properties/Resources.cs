/*
 * Supplies images and document templates as properties computed on every read. Each image property
 * returns a new blank 16×16 bitmap, and each template property reads a .docx from a templates
 * folder under the application's base directory.
 */
using System;
using System.Drawing;
using System.IO;

namespace velriTo.Properties
{
    /// <summary>
    /// Images of the register's pages (blank placeholders) and the notification templates, read
    /// from the templates folder beside the program.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            // A new Bitmap is made on every call and nothing is cached, so each caller gets its
            // own image.
            return new Bitmap(16, 16);
        }

        private static byte[] Template(string name)
        {
            // The whole file is read on every access; a missing file or folder makes
            // File.ReadAllBytes throw, such as FileNotFoundException or
            // DirectoryNotFoundException, to the caller.
            return File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templates", name + ".docx"));
        }

        internal static Bitmap AddFile { get { return Blank(); } }
        internal static Bitmap CalcBit { get { return Blank(); } }
        internal static Bitmap Check { get { return Blank(); } }
        internal static Bitmap DelFile { get { return Blank(); } }
        internal static Bitmap Delete { get { return Blank(); } }
        internal static Bitmap Empty { get { return Blank(); } }
        internal static Bitmap FindFile { get { return Blank(); } }
        internal static Bitmap Image { get { return Blank(); } }
        internal static Bitmap Import { get { return Blank(); } }
        internal static Bitmap RefSel { get { return Blank(); } }
        internal static Bitmap RefrFile { get { return Blank(); } }
        internal static Bitmap Search { get { return Blank(); } }

        /// <summary>
        /// Each file name is the string passed to Template, which repeats the property name;
        /// renaming the property alone leaves the file name unchanged.
        /// </summary>
        internal static byte[] Уведомление_о_планируемом_строительстве_или_реконструкции { get { return Template("Уведомление_о_планируемом_строительстве_или_реконструкции"); } }
        internal static byte[] Уведомление_об_изменении_параметров_планируемого_строительства { get { return Template("Уведомление_об_изменении_параметров_планируемого_строительства"); } }
        internal static byte[] Уведомление_об_окончании_строительства_или_реконструкции { get { return Template("Уведомление_об_окончании_строительства_или_реконструкции"); } }
        internal static byte[] Уведомление_о_планируемом_сносе_объекта_капитального_строительства { get { return Template("Уведомление_о_планируемом_сносе_объекта_капитального_строительства"); } }
        internal static byte[] Уведомления_о_завершении_сноса_объекта_капитального_строительства { get { return Template("Уведомления_о_завершении_сноса_объекта_капитального_строительства"); } }
    }
}
