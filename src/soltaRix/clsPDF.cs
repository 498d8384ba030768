/*
 * Builds simple PDF documents with PdfSharp by drawing text lines and bordered table rows from top
 * to bottom, starting a new page when the vertical cursor _y nears the bottom. An instance holds
 * one document at a time. Begin sets the file path and the first page, the drawing helpers move _y
 * down, and End saves the file, clears the state and can open the result. Single-document methods
 * call Begin, draw the content and call End in one go. Combined invoices need InitPdf, then
 * OPENPDFMultiSchet calls, then ClosePdf, all on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Документы СРО в PDF: счета, свидетельство, выписки, списки реестра. Реквизиты СРО -
    /// настройки sroname, srorekv (строки через "|").
    /// </summary>
    public class clsPDF
    {
        #region Шрифт
        class FontResolver : IFontResolver
        {
            /// <summary>
            /// The paths are tried in order and the first existing file is used, which covers
            /// Windows and several Linux font locations.
            /// </summary>
            static readonly string[] regular = { @"C:\Windows\Fonts\arial.ttf", "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf", "/usr/share/fonts/truetype/liberation2/LiberationSans-Regular.ttf" };
            static readonly string[] bold = { @"C:\Windows\Fonts\arialbd.ttf", "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Bold.ttf", "/usr/share/fonts/truetype/liberation2/LiberationSans-Bold.ttf" };

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                // Every family name maps to one of two faces, and the italic flag is ignored. Any
                // font family therefore renders with whichever regular or bold file is found.
                return new FontResolverInfo(isBold ? "b" : "r");
            }

            public byte[] GetFont(string faceName)
            {
                foreach (string f in faceName == "b" ? bold : regular)
                    if (File.Exists(f)) return File.ReadAllBytes(f);
                // This is thrown when none of the listed font files exists on the machine.
                throw new FileNotFoundException("Нет шрифта TrueType для PDF");
            }
        }

        static clsPDF()
        {
            // A resolver is set only if none is installed yet, so one registered earlier in the
            // process takes precedence. The fonts are created afterwards so that they resolve
            // through the installed resolver.
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FontResolver();
            fText = new XFont("Arial", 10);
            fBold = new XFont("Arial", 12, XFontStyleEx.Bold);
        }
        #endregion

        private PdfDocument _doc = null;
        private string _file = null;
        private XGraphics _gfx = null;
        private double _y;
        static readonly XFont fText;
        static readonly XFont fBold;

        #region Страница
        private void NewPage()
        {
            // Only one XGraphics is kept at a time. The previous page's graphics is disposed
            // before drawing moves to a new page.
            if (_gfx != null) _gfx.Dispose();
            PdfPage page = _doc.AddPage();
            _gfx = XGraphics.FromPdfPage(page);
            // Drawing on each page starts 50 points from the top, and the left edge used
            // throughout is also x = 50.
            _y = 50;
        }

        private void Line(string text, XFont font)
        {
            XTextFormatterEx(text ?? string.Empty, font);
        }

        // перенос длинной строки по словам
        private void XTextFormatterEx(string text, XFont font)
        {
            // The usable width is the page width minus 50 points on each side. Words are added
            // greedily. For example, if "A B C" is too wide but "A B" fits, the method writes "A
            // B" and then starts a new line with "C".
            double width = _gfx.PageSize.Width - 100;
            string line = string.Empty;
            foreach (string w in text.Split(' '))
            {
                string test = line.Length == 0 ? w : line + " " + w;
                // The check on line.Length keeps a single word that is wider than the page on its
                // own line. Such a word is drawn whole and runs past the right margin instead of
                // being split.
                if (_gfx.MeasureString(test, font).Width > width && line.Length > 0)
                {
                    Put(line, font);
                    line = w;
                }
                else line = test;
            }
            Put(line, font);
        }

        private void Put(string line, XFont font)
        {
            // The page-break check runs before each line is drawn, so a line can start at most 50
            // points above the bottom edge.
            if (_y > _gfx.PageSize.Height - 50) NewPage();
            _gfx.DrawString(line, font, XBrushes.Black, new XPoint(50, _y));
            // Line spacing is 1.3 times the font height.
            _y += font.Height * 1.3;
        }

        private void Row(string[] cells, double[] widths, XFont font)
        {
            if (_y > _gfx.PageSize.Height - 50) NewPage();
            double x = 50;
            // The number of cells drawn is the smaller of the two array lengths, so extra cells or
            // extra widths are ignored.
            for (int i = 0; i < cells.Length && i < widths.Length; i++)
            {
                // Each box starts one font height above the baseline and is 1.4 font heights tall.
                // Because _y advances by the same 1.4, neighbouring rows share their borders.
                _gfx.DrawRectangle(XPens.Black, x, _y - font.Height, widths[i], font.Height * 1.4);
                string s = cells[i] ?? string.Empty;
                while (s.Length > 1 && _gfx.MeasureString(s, font).Width > widths[i] - 4) s = s.Substring(0, s.Length - 1);
                _gfx.DrawString(s, font, XBrushes.Black, new XPoint(x + 2, _y));
                x += widths[i];
            }
            _y += font.Height * 1.4;
        }

        private string Begin(string folder, string name)
        {
            // The output folder sits under the application's startup folder. CreateDirectory does
            // nothing if the folder already exists.
            string dir = Path.Combine(Application.StartupPath, folder);
            Directory.CreateDirectory(dir);
            // Splitting on the invalid file-name characters and joining with "_" replaces each
            // such character with an underscore. For example, "a/b" becomes "a_b" on Windows.
            _file = Path.Combine(dir, string.Join("_", name.Split(Path.GetInvalidFileNameChars())) + ".pdf");
            _doc = new PdfDocument();
            NewPage();
            return _file;
        }

        private string End(bool open)
        {
            if (_gfx != null) _gfx.Dispose();
            _gfx = null;
            // Save overwrites any existing file with the same name. Setting _doc to null lets the
            // instance start another document with Begin.
            _doc.Save(_file);
            _doc = null;
            if (open)
            {
                // If the viewer cannot be started, the error is swallowed and the path is still
                // returned.
                try { Process.Start(new ProcessStartInfo(_file) { UseShellExecute = true }); }
                catch (Exception) { }
            }
            return _file;
        }
        #endregion

        /// <summary>
        /// Назначение платежа: основание и год
        /// </summary>
        public static string getOsnov(string osnovanie, string year)
        {
            // Trim removes the leading space that appears when osnovanie is empty, so the result
            // then begins directly with "за".
            return (osnovanie + " за " + year + " год").Trim();
        }

        #region Счета
        private void Schet(objSUBJECT_VZNOS vz, objSUBJECT subj, string payer, objCOMPANY comp)
        {
            Line(clsBase.GetSetupValue("sroname", "Саморегулируемая организация кадастровых инженеров"), fBold);
            // The srorekv setting is split on '|' and empty pieces are skipped, so "a||b" prints
            // two lines.
            foreach (string r in clsBase.GetSetupValue("srorekv", string.Empty).Split('|'))
                if (r != string.Empty) Line(r, fText);
            _y += 10;
            Line("Счет на оплату № " + vz.NUM_PP + " от " + NullConvertor.DTtoSTR(vz.DATE_PP), fBold);
            _y += 10;
            // When comp is given, the payer text is rebuilt from the company, and it overrides
            // whatever payer was passed in. INN and KPP are added only when they are not empty.
            if (comp != null) payer = comp.NAME + (comp.INN != string.Empty ? ", ИНН " + comp.INN : string.Empty) + (comp.KPP != string.Empty ? ", КПП " + comp.KPP : string.Empty);
            // An empty payer falls back to the member's own name in the ToString(false) form.
            Line("Плательщик: " + (string.IsNullOrEmpty(payer) ? subj.ToString(false) : payer), fText);
            Line("Член СРО: " + subj.ToString(true), fText);
            _y += 10;
            // The widths 30, 360 and 105 add up to 495, the same total width used by every table
            // in this class.
            Row(new[] { "№", "Наименование", "Сумма, руб." }, new double[] { 30, 360, 105 }, fText);
            Row(new[] { "1", getOsnov(vz.OSNOVANIE, vz.YEAR), vz.SUM_PP.ToString("0.00") }, new double[] { 30, 360, 105 }, fText);
            _y += 10;
            Line("Итого к оплате: " + vz.SUM_PP.ToString("0.00") + " руб. (" + Сумма.Пропись(vz.SUM_PP, Валюта.Рубли, Заглавные.Первая, true) + ")", fText);
            Line("НДС не облагается.", fText);
        }

        /// <summary>
        /// Счет по взносу в папке folder; schet - номер счета; возвращает путь к файлу
        /// </summary>
        public string OPENPDFSchet(objSUBJECT_VZNOS vz, objSUBJECT subj, string folder, string text, string payer, out string schet)
        {
            return OPENPDFSchet(vz, subj, folder, text, payer, out schet, null, false);
        }

        public string OPENPDFSchet(objSUBJECT_VZNOS vz, objSUBJECT subj, string folder, string text, string payer, out string schet, objCOMPANY comp, bool open)
        {
            // The invoice number goes back to the caller through the out parameter. The same
            // number is also used in the file name.
            schet = vz.NUM_PP;
            Begin(folder, "Счет_" + vz.NUM_PP + " от " + vz.DATE_PP.ToString("dd_MM_yyyy") + text);
            Schet(vz, subj, payer, comp);
            return End(open);
        }

        /// <summary>
        /// Счет юридическому лицу, оплачивающему взнос
        /// </summary>
        public string OPENPDFSchetUR(objSUBJECT_VZNOS vz, objSUBJECT subj, string folder, string text, string payer, out string schet)
        {
            return OPENPDFSchet(vz, subj, folder, text, payer, out schet, null, false);
        }

        /// <summary>
        /// Начинает общий файл счетов для печати
        /// </summary>
        public string InitPdf(string folder, string suffix)
        {
            // Begin always creates a first page. That page's graphics is disposed and the page is
            // removed, so the first invoice's NewPage becomes page one and the file does not open
            // with a blank page. Setting _gfx to null stops NewPage from disposing it a second
            // time.
            string file = Begin(folder, folder + suffix);
            _gfx.Dispose();
            _gfx = null;
            _doc.Pages.RemoveAt(0);
            return file;
        }

        /// <summary>
        /// Добавляет счет на новую страницу общего файла
        /// </summary>
        public void OPENPDFMultiSchet(int num, objSUBJECT_VZNOS vz, objSUBJECT subj, string compname, objCOMPANY comp, bool stamp)
        {
            // Each invoice starts on a fresh page. A long invoice can still spill onto further
            // pages through Put and Row.
            NewPage();
            Schet(vz, subj, compname, comp);
        }

        public void ClosePdf()
        {
            // ClosePdf saves the combined file without opening it.
            End(false);
        }
        #endregion

        #region Свидетельство и выписки
        /// <summary>
        /// Свидетельство о членстве в СРО
        /// </summary>
        public string OPENPDFSV(objSUBJECT subj)
        {
            // The file name depends only on the registry number, so issuing a new certificate
            // overwrites the earlier file.
            Begin("Отчеты", "Свидетельство_" + subj.Num_reestr);
            Line("СВИДЕТЕЛЬСТВО", fBold);
            Line("о членстве в " + clsBase.GetSetupValue("sroname", "саморегулируемой организации кадастровых инженеров"), fText);
            _y += 10;
            Line("Настоящее свидетельство выдано кадастровому инженеру " + subj.ToString(false) + " в том, что он(а) является членом СРО.", fText);
            Line("Регистрационный номер в реестре: " + subj.Num_reestr + " от " + NullConvertor.DTtoSTR(subj.Date_reestr), fText);
            Line("Дата выдачи: " + NullConvertor.DTtoSTR(DateTime.Now), fText);
            return End(true);
        }

        private void Vypiska(objSUBJECT subj, bool extended, bool noStamp)
        {
            Line("ВЫПИСКА", fBold);
            Line("из реестра членов " + clsBase.GetSetupValue("sroname", "саморегулируемой организации кадастровых инженеров"), fText);
            Line("на " + NullConvertor.DTtoSTR(DateTime.Now), fText);
            _y += 10;
            double[] w = { 220, 275 };
            Row(new[] { "Фамилия, имя, отчество", subj.ToString(false) }, w, fText);
            Row(new[] { "Номер в реестре", subj.Num_reestr }, w, fText);
            Row(new[] { "Дата включения в реестр", NullConvertor.DTtoSTR(subj.Date_reestr) }, w, fText);
            Row(new[] { "Статус", objSUBJECT.GetStatus(subj.TypeSubject) }, w, fText);
            if (extended)
            {
                Row(new[] { "Квалификационный аттестат", subj.Num_spravka + " от " + NullConvertor.DTtoSTR(subj.Date_spravka) }, w, fText);
                Row(new[] { "Номер в реестре Росреестра", subj.Num_Ros }, w, fText);
                // When no contact record is found, the address, phone and email rows are left out.
                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
                if (cont != null)
                {
                    Row(new[] { "Почтовый адрес", cont.CONT_ADRKORP }, w, fText);
                    Row(new[] { "Телефон", cont.CONT_TEL_PRINT }, w, fText);
                    Row(new[] { "Электронная почта", cont.CONT_EMAIL_PRINT }, w, fText);
                }
            }
            _y += 20;
            Line("Руководитель ____________________", fText);
            // The noStamp flag removes only the "М.П." line; the signature line is always printed.
            if (!noStamp) Line("М.П.", fText);
        }

        /// <summary>
        /// Выписка из реестра; noStamp - без печати
        /// </summary>
        public string OPENPDFVP(objSUBJECT subj, bool noStamp)
        {
            // The file name includes the current day, so a second extract for the same member on
            // the same day overwrites the first.
            Begin("Отчеты", "Выписка_" + subj.Num_reestr + "_" + DateTime.Now.ToString("dd_MM_yyyy"));
            Vypiska(subj, false, noStamp);
            return End(true);
        }

        /// <summary>
        /// Расширенная выписка из реестра; noStamp - без печати
        /// </summary>
        public string OPENPDFV2(objSUBJECT subj, bool noStamp)
        {
            Begin("Отчеты", "Расширенная_выписка_" + subj.Num_reestr + "_" + DateTime.Now.ToString("dd_MM_yyyy"));
            Vypiska(subj, true, noStamp);
            return End(true);
        }
        #endregion

        #region Списки реестра
        private string List(string name, string caption, DateTime date, recArray lis, bool basis = false)
        {
            Begin("Отчеты", name + "_" + date.ToString("dd_MM_yyyy"));
            Line(caption + " на " + NullConvertor.DTtoSTR(date), fBold);
            _y += 10;
            // With basis set, there are six widths and all six headers are drawn. Otherwise Row
            // draws only the first five headers and cells, so the "Основание" column is left out.
            // Both width sets add up to 495.
            double[] w = basis ? new double[] { 105, 62, 50, 62, 55, 161 } : new double[] { 165, 70, 80, 70, 110 };
            Row(new[] { "ФИО", "Дата", "Номер в реестре", "Дата включения", "Аттестат", "Основание" }, w, fText);
            // Each record's Value array becomes one table row, with its cells in the same order as
            // the header.
            foreach (alvaVel.recRecord r in lis.Records) Row(r.Value, w, fText);
            return End(true);
        }

        /// <summary>
        /// Реестр членов СРО на дату
        /// </summary>
        public string OPENPDF(DateTime date, recArray lis)
        {
            return List("Реестр", "Реестр членов СРО", date, lis);
        }

        /// <summary>
        /// Список исключенных из СРО на дату
        /// </summary>
        public string OPENPDFDel(DateTime date, recArray lis)
        {
            return List("Реестр_исключенных", "Список лиц, исключенных из СРО,", date, lis, true);
        }
        #endregion
    }
}
