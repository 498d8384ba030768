/*
 * Provides the embedded report templates as byte arrays and the button icons as bitmaps. Every
 * template property reads its resource from the assembly again on each access, so nothing is
 * cached and each read returns a new array. Every icon property likewise returns a new blank 16 by
 * 16 bitmap. Callers own what they receive, so they can change it without affecting other callers.
 */
using System.Drawing;
using System.IO;

namespace soltaRix.Properties
{
    /// <summary>
    /// Ресурсы: шаблоны отчетов (файлы src/soltaRix/Resources, встроены в сборку) и значки кнопок.
    /// </summary>
    internal class Resources
    {
        static byte[] File(string name)
        {
            // The manifest name is the fixed namespace prefix plus the given name. The string
            // literal in each property must match the embedded resource exactly, including
            // Cyrillic letters and doubled underscores. The property's own identifier is never
            // used for the lookup.
            using (Stream s = typeof(Resources).Assembly.GetManifestResourceStream("soltaRix.Resources." + name))
            {
                // GetManifestResourceStream returns null when no resource has that name. The error
                // therefore appears only when the template property is read, not when the program
                // starts.
                if (s == null) throw new FileNotFoundException("Нет шаблона " + name);
                // The whole stream is copied into memory so the resource stream can be closed by
                // the using block before the bytes are returned.
                MemoryStream ms = new MemoryStream();
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }

        static Bitmap Icon()
        {
            // Every call allocates a separate bitmap, so two reads of the same icon property never
            // return the same object.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Each read loads the template from the assembly again, so a caller that needs the bytes
        /// more than once should keep its own copy.
        /// </summary>
        internal static byte[] dop_reestr { get { return File("dop_reestr"); } }
        internal static byte[] Форма_в_СРО { get { return File("Форма_в_СРО"); } }
        internal static byte[] check_doc { get { return File("check_doc"); } }
        internal static byte[] dolg { get { return File("dolg"); } }
        internal static byte[] Таблица_СРО_КИ_жалобы__проверки__меры { get { return File("Таблица_СРО_КИ_жалобы__проверки__меры"); } }
        internal static byte[] vznos { get { return File("vznos"); } }
        internal static byte[] vst { get { return File("vst"); } }
        internal static byte[] zayav { get { return File("zayav"); } }
        internal static byte[] ogranich { get { return File("ogranich"); } }
        internal static byte[] info_rosreestr { get { return File("info_rosreestr"); } }
        internal static byte[] Информация_о_членстве_в_СРО_КИ_проверка { get { return File("Информация_о_членстве_в_СРО_КИ_проверка"); } }
        internal static byte[] check_dipl { get { return File("check_dipl"); } }
        internal static byte[] top_edu { get { return File("top_edu"); } }
        internal static byte[] not_educate { get { return File("not_educate"); } }
        internal static byte[] ip { get { return File("ip"); } }
        internal static byte[] выписка { get { return File("выписка"); } }
        internal static byte[] check_lk { get { return File("check_lk"); } }
        internal static byte[] info_golos { get { return File("info_golos"); } }
        internal static byte[] СРО_Кадастровые_инженеры_юга_Реестр_лиц__принятых_на_стажировку { get { return File("СРО_Кадастровые_инженеры_юга_Реестр_лиц__принятых_на_стажировку"); } }
        internal static byte[] Реестр_лиц__принятых_на_стажировку_сайт { get { return File("Реестр_лиц__принятых_на_стажировку_сайт"); } }
        internal static byte[] Макет_счета1 { get { return File("Макет_счета1"); } }
        internal static byte[] Макет_счета { get { return File("Макет_счета"); } }
        internal static byte[] Свидетельство { get { return File("Свидетельство"); } }
        internal static byte[] uved { get { return File("uved"); } }
        internal static byte[] Приложение_1___форма_уведомления_об_изменении_сведений { get { return File("Приложение_1___форма_уведомления_об_изменении_сведений"); } }

        /// <summary>
        /// Every icon property shares one Icon helper, so all icons are the same blank 16 by 16
        /// image.
        /// </summary>
        internal static Bitmap edit { get { return Icon(); } }
        internal static Bitmap remove { get { return Icon(); } }
        internal static Bitmap open { get { return Icon(); } }
        internal static Bitmap zoom { get { return Icon(); } }
        internal static Bitmap add { get { return Icon(); } }
        internal static Bitmap close { get { return Icon(); } }
        internal static Bitmap save_as { get { return Icon(); } }
        internal static Bitmap print { get { return Icon(); } }
        internal static Bitmap about { get { return Icon(); } }
        internal static Bitmap save { get { return Icon(); } }
        internal static Bitmap copy { get { return Icon(); } }
    }
}
