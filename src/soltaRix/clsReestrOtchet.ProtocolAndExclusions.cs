/*
 * Produces registry reports as files in folders beside the executable. The meeting protocol is a
 * new .docx built with DocX. The spreadsheets and Word forms each start as a copy of an embedded
 * template resource, which is then filled through the MSExcel and clsWord helpers. Each
 * spreadsheet report loads subjects with objSUBJECT.GetSUBJECTList, walks them while advancing a
 * frmWait progress display, writes one row per selected subject and then makes the workbook
 * visible. The template bytes are always written to disk and the stream closed before the helper
 * opens that path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using welsaNia;
using alvaVel;
using xmlControl;
using System.IO;
using System.Diagnostics;
using Novacode;

namespace soltaRix
{
    /// <summary>
    /// Класс отчетов по СРО
    /// </summary>
    public partial class clsReestrOtchet
    {
        /// <summary>
        /// Builds the protocol for one meeting in four parts: fixed header and agenda text; one
        /// block per active subject whose intake protocol number and date equal the meeting's; one
        /// block per deleted subject holding an exclusion record with that number and date; and a
        /// signature block. It then saves the file and opens it with the program associated with
        /// .docx.
        /// </summary>
        public static void InformationProtokol(objProtokol protokol)
        {
            // CreateDirectory succeeds when the folder already exists, so repeated runs reuse the
            // same TMP folder.
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            // The name carries only the protocol number and date. For example, number 12 held on
            // the fifth of March gives "Протокол_12 от 05_03_<year>.docx", so rebuilding the same
            // protocol targets the same path.
            string fn = Application.StartupPath + "\\TMP\\Протокол_" + protokol.NUM + " от " + protokol.DATE.ToString("dd_MM_yyyy") + ".docx";

            frmWait w = new frmWait();
            // Only active subjects are loaded here; they drive the intake section and the first
            // pass of the progress display. Deleted subjects are fetched later for the second
            // section.
            objSUBJECT[] allsubrf = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            w.ShowText("Обработка данных", allsubrf.Length, 0);

            // DocX.Create prepares the document in memory; nothing reaches fn until Save near the
            // end.
            DocX myDoc = DocX.Create(fn);
            myDoc.MarginLeft = 94.48819f;
            myDoc.MarginRight = 56.692917f;
            myDoc.MarginTop = 56.692917f;
            myDoc.MarginBottom = 37.795277f;

            // Each paragraph sets its font family and size itself rather than through a shared
            // style, so a change of typeface has to be made in every Append chain.
            myDoc.InsertParagraph().Append("ПРОТОКОЛ №" + protokol.NUM).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(16).Bold().Alignment = Alignment.center;
            myDoc.InsertParagraph().Append("заседания президиума СРО  «Межевая гильдия Севера»").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            myDoc.InsertParagraph();
            myDoc.InsertParagraph().Append(protokol.DATE.ToLongDateString() + "                                                                    г. Ростов-на-Дону").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            myDoc.InsertParagraph();
            // par keeps the paragraph so that the first-line indent and justification can be set
            // after the formatting chain. Lines that need only alignment assign it at the end of
            // the same statement.
            Paragraph par = myDoc.InsertParagraph().Append(" Численность членов президиума СРО  «Межевая гильдия Севера» – 7 (семь) человек.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12);
            par.IndentationFirstLine = 1.25f;
            par.Alignment = Alignment.both;
            par = myDoc.InsertParagraph().Append(" Заседание президиума СРО  «Межевая гильдия Севера» считается правомочным, если на нем присутствует 4 (четыре) и более его членов.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12);
            par.IndentationFirstLine = 1.25f;
            par.Alignment = Alignment.both;
            par = myDoc.InsertParagraph().Append(" Количество членов президиума СРО  «Межевая гильдия Севера» присутствующих на заседании –  7 (семь).").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12);
            par.IndentationFirstLine = 1.25f;
            par.Alignment = Alignment.both;
            par = myDoc.InsertParagraph().Append(" Члены президиума СРО  «Межевая гильдия Севера» присутствующие на заседании:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold();
            par.IndentationFirstLine = 1.25f;
            par.Alignment = Alignment.both;
            // The list of those present, like the vote counts further down, is fixed text and is
            // not taken from protokol or the subject data.
            myDoc.InsertParagraph().Append("Иванов А.А., Петров Б.Б., Сидоров В.В., Кузнецов Г.Г., Смирнов Д.Д., Попов Е.Е., Васильев Ж.Ж.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
            myDoc.InsertParagraph();
            par = myDoc.InsertParagraph().Append(" Число голосов членов президиума СРО  «Межевая гильдия Севера», необходимое для принятия решения – не менее 4 (четырех).").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12);
            par.IndentationFirstLine = 1.25f;
            par.Alignment = Alignment.both;
            myDoc.InsertParagraph();
            myDoc.InsertParagraph().Append("Председательствующий:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
            myDoc.InsertParagraph().Append("Секретарь: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
            myDoc.InsertParagraph().Append("Ответственный за подсчет голосов: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
            myDoc.InsertParagraph();
            myDoc.InsertParagraph().Append("Слушали:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
            par = myDoc.InsertParagraph().Append(" Члена президиума СРО  «Межевая гильдия Севера» ________________  о повестке заседания президиума СРО  «Межевая гильдия Севера»:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12);
            par.IndentationFirstLine = 1.25f;
            par.Alignment = Alignment.both;
            myDoc.InsertParagraph();
            myDoc.InsertParagraph().Append("1.Вступление в СРО «Межевая гильдия Севера».").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
            myDoc.InsertParagraph().Append("2.Исключение из СРО «Межевая гильдия Севера».").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
            myDoc.InsertParagraph().Append("").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
            myDoc.InsertParagraph().Append("").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
            myDoc.InsertParagraph().Append("Решили:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
            par = myDoc.InsertParagraph().Append(" Принять предложенную повестку заседания президиума СРО  «Межевая гильдия Севера».").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12);
            par.IndentationFirstLine = 1.25f;
            par.Alignment = Alignment.both;
            // The paragraph has two runs. Bold applies to the first Append only, because
            // formatting calls act on the most recent run, so the vote tally after it is plain
            // text with its own font and size.
            myDoc.InsertParagraph().Append("Голосовали:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Append("«за» - 7; «против» - нет; «воздержались» - нет.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
            myDoc.InsertParagraph();

            myDoc.InsertParagraph();
            myDoc.InsertParagraph().Append("По первому  вопросу повестки:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.both;
            par = myDoc.InsertParagraph().Append(" Вступление в СРО «Межевая гильдия Севера».").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12);
            par.IndentationFirstLine = 1.25f;
            par.Alignment = Alignment.both;
            myDoc.InsertParagraph();
            // cntint counts every active subject, matched or not, so the progress display reaches
            // the list length even when few subjects belong to this protocol.
            int cntint = 0;
            foreach (objSUBJECT subj in allsubrf)
            {
                cntint++;
                w.ShowText("Обработка данных", allsubrf.Length, cntint);
                // A subject is included only when both its protocol number and its protocol
                // DateTime equal the meeting's. The comparison is exact, so a stored value
                // carrying a time of day does not equal a date-only meeting date.
                if (subj.Num_protokol == protokol.NUM & subj.DT_protokol == protokol.DATE)
                {
                    myDoc.InsertParagraph().Append("Слушали:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
                    // subj.ToString(false) supplies the subject's name in both the heard and
                    // decided lines; the underscore run is printed as is in place of a speaker's
                    // name.
                    myDoc.InsertParagraph().Append("_____________________  о поступившем от " + subj.ToString(false) + "  заявлении о приеме в члены СРО «Межевая гильдия Севера».").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
                    myDoc.InsertParagraph().Append("Решили:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
                    myDoc.InsertParagraph().Append("Принять " + subj.ToString(false) + " в члены СРО «Межевая гильдия Севера».").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
                    myDoc.InsertParagraph().Append("Голосовали:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Append("«за» - 7; «против» - нет; «воздержались» - нет.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
                    myDoc.InsertParagraph();
                }
            }
            myDoc.InsertParagraph();
            myDoc.InsertParagraph().Append("По второму  вопросу повестки:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.both;
            par = myDoc.InsertParagraph().Append("Исключение из СРО «Межевая гильдия Севера».").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12);
            par.IndentationFirstLine = 1.25f;
            par.Alignment = Alignment.both;
            myDoc.InsertParagraph();
            // The counter restarts because the progress display now measures the deleted list,
            // whose length is passed as the new total.
            cntint = 0;
            // Deleted subjects are loaded separately, and each one triggers its own
            // objSUBJECT_EXCLUDE.GetList call below.
            objSUBJECT[] allsubdel = objSUBJECT.GetSUBJECTList(tpSubject.tsDel, true);
            foreach (objSUBJECT subj in allsubdel)
            {
                cntint++;
                w.ShowText("Обработка данных", allsubdel.Length, cntint);
                objSUBJECT_EXCLUDE[] excl = objSUBJECT_EXCLUDE.GetList(subj.ID);
                // bnotFind becomes true once any exclusion record of this subject matches the
                // meeting number and date. vid keeps the printable reason of the last matching
                // record, so with two matches the later one in the list is printed.
                bool bnotFind = false;
                string vid = "";
                foreach (objSUBJECT_EXCLUDE ecl in excl)
                {
                    if (ecl.PROTOKOL == protokol.NUM & ecl.DATE_EX == protokol.DATE)
                    {
                        bnotFind = true;
                        vid = objSUBJECT_EXCLUDE.GetStatusVidPrint(ecl.VID_EXCLUDE);
                    }
                }
                if (bnotFind)
                {
                    myDoc.InsertParagraph().Append("Слушали:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
                    // vid is appended right after "в соответствии с", so the text from
                    // GetStatusVidPrint completes that phrase.
                    myDoc.InsertParagraph().Append("_____________________  об исключении " + subj.ToString(false) + "  из членов СРО «Межевая гильдия Севера» в соответствии с " + vid).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
                    myDoc.InsertParagraph().Append("Решили:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
                    myDoc.InsertParagraph().Append("Исключить " + subj.ToString(false) + " из членов СРО «Межевая гильдия Севера».").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
                    myDoc.InsertParagraph().Append("Голосовали:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Append("«за» - 7; «против» - нет; «воздержались» - нет.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.both;
                    myDoc.InsertParagraph();
                }
            }
            myDoc.InsertParagraph();
            myDoc.InsertParagraph();
            myDoc.InsertParagraph();
            myDoc.InsertParagraph();
            myDoc.InsertParagraph().Append("Председатель:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
            myDoc.InsertParagraph();
            myDoc.InsertParagraph().Append("Секретарь: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
            myDoc.InsertParagraph();
            myDoc.InsertParagraph().Append("Ответственный за подсчет голосов: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.both;
            myDoc.InsertParagraph();
            // Save writes the document to fn. Process.Start then opens it with the associated
            // program, and only after that is the progress window hidden.
            myDoc.Save();
            System.Diagnostics.Process.Start(fn);
            w.HideText();
        }

        /// <summary>
        /// Lists active subjects whose registry entry date falls in the given range, writing them
        /// into a copy of the vst template workbook. A stop date before a fixed early threshold
        /// means no upper bound. Start and stop dates after the threshold also appear in the file
        /// name.
        /// </summary>
        public static void InformationKI(DateTime datestart,DateTime datestop)
        {
            string ds = "";
            string de = "";
            DateTime dts = datestart;
            DateTime dte = datestop;
            // When the stop date is before the threshold, for example default(DateTime), dte
            // becomes DateTime.MaxValue and the range has no end. dts needs no such step, because
            // a start of default(DateTime) already admits every date.
            if (dte < Convert.ToDateTime("01.01.1950")) dte = DateTime.MaxValue;
            // The name fragments use the caller's values, not dts and dte. A stop date exactly
            // equal to the threshold neither turns into MaxValue nor appears in the name.
            if (datestop > Convert.ToDateTime("01.01.1950")) de = " по " + datestop.ToString("dd_MM_yyyy");
            if (datestart > Convert.ToDateTime("01.01.1950")) ds = " с " + datestart.ToString("dd_MM_yyyy");
            Directory.CreateDirectory(Application.StartupPath + "\\TMP"); 
            // With both bounds given the name reads "Отчет_по_вступлению_ с <start> по
            // <stop>_на_<timestamp>.xls"; with neither, only the timestamp follows the prefix. The
            // seconds in the timestamp keep repeated exports apart.
            string fileNameSave = Application.StartupPath + "\\TMP\\Отчет_по_вступлению_" + ds + de + "_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";

            // The using block closes the FileShare.None stream before MSExcel opens the same path;
            // while that stream is open, other opens of the file are refused.
            byte[] buff = Properties.Resources.vst;
            using (BinaryWriter bw = new BinaryWriter(new FileStream(fileNameSave, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
            {
                bw.Write(buff);
            }
            MSExcel MS = new MSExcel(fileNameSave, false, false);

            frmWait w = new frmWait();
            dictSubjectRF mectsub = new dictSubjectRF();
            dictFederalOkrug mectokr = new dictFederalOkrug();
            objSUBJECT[] allsubrf = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            w.ShowText("Обработка данных", allsubrf.Length, 0);
            // irow starts at 2 and is incremented before each write. The first listed member
            // therefore lands in row 3 with serial number irow-2 = 1, and the rows above keep the
            // template's contents.
            int icol = 1, irow = 2;
            int cntint = 0;
            foreach (objSUBJECT subj in allsubrf)
            {
                cntint++;
                // Subjects without a registry number are skipped even if their dates fit.
                // Inclusion depends only on Date_reestr, with both ends inclusive. Comparing .Date
                // values ignores the time of day, so a stop date on a given day still admits
                // entries made later that day.
                if (subj.Num_reestr != string.Empty)
                {
                    if (subj.Date_reestr.Date >= dts.Date & subj.Date_reestr.Date<=dte.Date)
                    {
                        irow++;
                        // The five values per row are: serial, name, registry number, registry
                        // date, and Date_input converted to text by NullConvertor.DTtoSTR.
                        MS.SetValue(icol, irow, 5, new object[5] { irow-2,subj.ToString(false), subj.Num_reestr, subj.Date_reestr, NullConvertor.DTtoSTR(subj.Date_input) });
                    }
                }
                w.ShowText("Обработка данных", allsubrf.Length, cntint);
            }
            w.HideText();
            // Showing the workbook is the last step; this method leaves it open and does not save
            // it.
            MS.Visible = true;
        }


        /// <summary>
        /// генерация формы документов на ки 
        /// </summary>
        /// <param name="subj"></param>
        /// <param name="close"></param>
        public static void Zayav(objSUBJECT subj,bool close)
        {
            // The zayav template is copied into the "Заявления" folder under a name built from
            // subj.ToString(false). FileMode.Create truncates an existing file, so regenerating
            // for the same subject replaces the earlier form.
            byte[] buff = Properties.Resources.zayav;
            Directory.CreateDirectory(Application.StartupPath + "\\Заявления");
            string fileNameSave = Application.StartupPath + "\\Заявления\\Заявление_" + subj.ToString(false) + ".doc";
            using (BinaryWriter bw = new BinaryWriter(new FileStream(fileNameSave, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
            {
                bw.Write(buff);
            }
            clsWord clW= new clsWord();
            clW.OpenWordFile(fileNameSave, true);
            clW.SetBookMarkTextE("FIO", subj.ToString(false), false,false,false);
            // The contact record is read once and reused for the ADRES, MTEL and EMAIL bookmarks.
            objSUBJECT_CONT subjc = objSUBJECT_CONT.GetContBySub(subj.ID);
            clW.SetBookMarkTextE("PASSPORT", subj.PassportReal.NUM_PASS, false, false, false);
            clW.SetBookMarkTextE("VIDAN", subj.PassportReal.TEXTSMALL, false, false, false);
            clW.SetBookMarkTextE("ADRES", subjc.CONT_ADRKORP, false, false, false);
            // Only the first entry of the work list is used. When the list is empty, the WORK,
            // DOLG and RTEL bookmarks are not set at all.
            objSUBJECT_WORK[] subjw = objSUBJECT_WORK.GetWorkList(subj.ID, DateTime.Now, 0);
            if (subjw.Length != 0)
            {
                clW.SetBookMarkTextE("WORK", subjw[0].NAME_COMPANY + ", " + subjw[0].COMPANY.ADRES, true, false, false);
                clW.SetBookMarkTextE("DOLG", subjw[0].DOLGNOST, true, false, false);
                clW.SetBookMarkTextE("RTEL", subjw[0].TELEFON, true, false, false);
            }
            clW.SetBookMarkTextE("MTEL", subjc.CONT_TEL_PRINT, true, false, false);
            clW.SetBookMarkTextE("EMAIL", subjc.CONT_EMAIL_PRINT, true, false, false);
            clW.SetBookMarkTextE("DD", subj.Date_input.ToString("dd"), false, false, false);
            clW.SetBookMarkTextE("YYYY", subj.Date_input.ToString("yyyy"), false, false, false);
            // The month number is turned into the genitive month name; for example, Date_input in
            // month "03" gives "марта", so the form reads "DD марта YYYY". The chain has no
            // fallback, but "MM" on a DateTime always yields 01 to 12, so one branch always
            // matches.
            string mm=string.Empty;
            string str=subj.Date_input.ToString("MM");
            if(str=="01")mm= "января";
            if(str=="02")mm= "февраля";
            if(str=="03")mm= "марта";
            if(str=="04")mm= "апреля";
            if(str=="05")mm= "мая";
            if (str == "06") mm = "июня";
            if (str == "07") mm = "июля";
            if (str == "08") mm = "августа";
            if (str == "09") mm = "сентября";
            if (str == "10") mm = "октября";
            if (str == "11") mm = "ноября";
            if (str == "12") mm = "декабря";
            clW.SetBookMarkTextE("MMMM", mm, false, false, false);
            // With close false the method returns leaving the clsWord document open; with close
            // true it is handed to CloseFile(true, true).
            if(close)clW.CloseFile(true,true);
        }
        /// <summary>
        /// Follows the same steps as Zayav but uses the ogranich template. The subject's name goes
        /// into both FIO and FIO2, together with passport, address and entry-date bookmarks; no
        /// work, phone or email data is filled.
        /// </summary>
        public static void Ogranich(objSUBJECT subj, bool close)
        {
            byte[] buff = Properties.Resources.ogranich;
            Directory.CreateDirectory(Application.StartupPath + "\\Заявления");
            string fileNameSave = Application.StartupPath + "\\Заявления\\Заявление_об_отсутствии_ограничений_" + subj.ToString(false) + ".doc";
            using (BinaryWriter bw = new BinaryWriter(new FileStream(fileNameSave, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
            {
                bw.Write(buff);
            }
            clsWord clW = new clsWord();
            clW.OpenWordFile(fileNameSave, true);
            clW.SetBookMarkTextE("FIO", subj.ToString(false), false, false, false);
            clW.SetBookMarkTextE("FIO2", subj.ToString(false), false, false, false);
            objSUBJECT_CONT subjc = objSUBJECT_CONT.GetContBySub(subj.ID);
            clW.SetBookMarkTextE("PASSPORT", subj.PassportReal.NUM_PASS, false, false, false);
            clW.SetBookMarkTextE("VIDAN", subj.PassportReal.TEXTSMALL, false, false, false);
            clW.SetBookMarkTextE("ADRES", subjc.CONT_ADRKORP, false, false, false);
            clW.SetBookMarkTextE("DD", subj.Date_input.ToString("dd"), false, false, false);
            clW.SetBookMarkTextE("YYYY", subj.Date_input.ToString("yyyy"), false, false, false);
            string mm = string.Empty;
            string str = subj.Date_input.ToString("MM");
            if (str == "01") mm = "января";
            if (str == "02") mm = "февраля";
            if (str == "03") mm = "марта";
            if (str == "04") mm = "апреля";
            if (str == "05") mm = "мая";
            if (str == "06") mm = "июня";
            if (str == "07") mm = "июля";
            if (str == "08") mm = "августа";
            if (str == "09") mm = "сентября";
            if (str == "10") mm = "октября";
            if (str == "11") mm = "ноября";
            if (str == "12") mm = "декабря";
            clW.SetBookMarkTextE("MMMM", mm, false, false, false);
            if (close) clW.CloseFile(true, true);
        }
        /// <summary>
        /// Exports, into the info_rosreestr template, every subject with a registry number that is
        /// either active, or deleted with its latest exclusion on or after a fixed cutoff. Each row
        /// holds the F_, I_ and O_Subject fields, birth date, contact text, registry data and the
        /// intake protocol. Rows for deleted subjects also carry the exclusion date, protocol and
        /// basis.
        /// </summary>
        public static void ExcludeKItoRosreestr()
        {
            // dtnow is a fixed cutoff, not today's date; it decides which deleted subjects still
            // appear.
            DateTime dtnow = new DateTime(2016, 7, 1);
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string fileNameSave = Application.StartupPath + "\\TMP\\Членство_в_СРО_КИ_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] buff = Properties.Resources.info_rosreestr;
            using (BinaryWriter bw = new BinaryWriter(new FileStream(fileNameSave, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
            {
                bw.Write(buff);
            }
            MSExcel MS = new MSExcel(fileNameSave, false, false);

            frmWait w = new frmWait();
            // tsAll is requested so that both tsReal and tsDel subjects can be tested below. A
            // subject whose type is neither passes no branch and is not written.
            objSUBJECT[] allsubrf = objSUBJECT.GetSUBJECTList(tpSubject.tsAll, true);
            w.ShowText("Обработка данных", allsubrf.Length, 0);
            // irow starts at 3, so the first row written is row 4, with serial irow-3 = 1.
            int icol = 1, irow = 3;
            int cntint = 0;
            foreach (objSUBJECT subj in allsubrf)
            {
                cntint++;
                if (subj.Num_reestr != string.Empty)
                {
                    DateTime dtex = DateTime.MinValue;
                    string sexsp = string.Empty;
                    string sexpr = string.Empty;
                    // The contact record is fetched for every registered subject, including
                    // deleted ones that the cutoff later excludes.
                    objSUBJECT_CONT subjc = objSUBJECT_CONT.GetContBySub(subj.ID);
                    if (subj.TypeSubject == tpSubject.tsDel)
                    {
                        objSUBJECT_EXCLUDE[] ex = objSUBJECT_EXCLUDE.GetList(subj.ID);
                        // Keeps the exclusion with the latest DATE_EX; because the test is a
                        // strict >, the earlier record in the list wins on equal dates. A deleted
                        // subject with no exclusion records keeps dtex at DateTime.MinValue and so
                        // fails the cutoff test.
                        foreach (objSUBJECT_EXCLUDE sex in ex)
                        {
                            if (sex.DATE_EX > dtex)
                            {
                                dtex = sex.DATE_EX;
                                // sexsp takes Value[1] of the record that dictVidExcludeFull holds
                                // for the exclusion type, prefixed with "На основании ".
                                sexsp = "На основании " + AllDictionary.GetDictionary().dictVidExcludeFull.GetRecById(sex.VID_EXCLUDE).Value[1];
                                sexpr = "Протокол №" + sex.PROTOKOL + " от " + dtex.ToString("dd.MM.yyyy") + "г.";
                            }
                        }
                        
                    }
                    // Active subjects are always listed; deleted ones only when dtex >= dtnow. The
                    // & and | evaluate both sides, which gives the same result here as && and ||,
                    // since no operand has side effects.
                    if ((subj.TypeSubject == tpSubject.tsDel & dtex >= dtnow) | subj.TypeSubject == tpSubject.tsReal)
                    {
                        irow++;
                        // Both row forms have thirteen values in the same order. Active rows put
                        // string.Empty in the three exclusion columns, while deleted rows carry
                        // dtex, the exclusion protocol text and the basis. The intake protocol
                        // text comes from Num_protokol and Date_protokol in both.
                        if (subj.TypeSubject == tpSubject.tsReal) MS.SetValue(icol, irow, 13, new object[13] { irow - 3, subj.F_Subject, subj.I_Subject, subj.O_Subject, subj.PassportReal.BIRD_DAY, subjc.CONT_STR, subj.Num_reestr, subj.Date_reestr, "Протокол №" + subj.Num_protokol + " от " + subj.Date_protokol.ToString("dd.MM.yyyy") + "г.", string.Empty, string.Empty, string.Empty, subj.Num_spravka });
                        if (subj.TypeSubject == tpSubject.tsDel) MS.SetValue(icol, irow, 13, new object[13] { irow - 3, subj.F_Subject, subj.I_Subject, subj.O_Subject, subj.PassportReal.BIRD_DAY, subjc.CONT_STR, subj.Num_reestr, subj.Date_reestr, "Протокол №" + subj.Num_protokol + " от " + subj.Date_protokol.ToString("dd.MM.yyyy") + "г.", dtex, sexpr, sexsp, subj.Num_spravka });

                    }
                }
                w.ShowText("Обработка данных", allsubrf.Length, cntint);
            }
            w.HideText();
            MS.Visible = true;
        }
        /// <summary>
        /// Lists subjects from the three-argument GetSUBJECTList call that have a registry number.
        /// Each row has seven values: serial, registry number, the F_, I_ and O_Subject fields,
        /// Num_spravka and registry date.
        /// </summary>
        public static void ExcludeKItoCheck()
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            // The file name follows the same pattern as ExcludeKItoRosreestr, so the two exports
            // differ in name only by their timestamps.
            string fileNameSave = Application.StartupPath + "\\TMP\\Членство_в_СРО_КИ_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] buff = Properties.Resources.Информация_о_членстве_в_СРО_КИ_проверка;
            using (BinaryWriter bw = new BinaryWriter(new FileStream(fileNameSave, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
            {
                bw.Write(buff);
            }
            MSExcel MS = new MSExcel(fileNameSave, false, false);

            frmWait w = new frmWait();
            objSUBJECT[] allsubrf = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true, true);
            w.ShowText("Обработка данных", allsubrf.Length, 0);
            int icol = 1, irow = 2;
            int cntint = 0;
            foreach (objSUBJECT subj in allsubrf)
            {
                cntint++;
                if (subj.Num_reestr != string.Empty)
                {
                    // irow advances only for subjects with a registry number, and the serial
                    // written is irow-2.
                    irow++;
                    if (subj.TypeSubject == tpSubject.tsReal) MS.SetValue(icol, irow, 7, new object[7] { irow - 2,subj.Num_reestr, subj.F_Subject, subj.I_Subject, subj.O_Subject, subj.Num_spravka, subj.Date_reestr });

                }
                w.ShowText("Обработка данных", allsubrf.Length, cntint);
            }
            w.HideText();
            MS.Visible = true;
        }

        /// <summary>
        /// Lists active subjects whose RegionSubjectCode equals sb, or every active subject when sb
        /// is -1, together with their education records. Each subject gets one main row plus one
        /// extra row per further record. Columns 6 to 8 show each record on its own row, while the
        /// per-subject columns are merged across that subject's rows.
        /// </summary>
        public static void InformationCheckDiplom(long sb)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string fileNameSave = Application.StartupPath + "\\TMP\\Отчет_о_наличии_образования_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] buff = Properties.Resources.check_dipl;
            using (BinaryWriter bw = new BinaryWriter(new FileStream(fileNameSave, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
            {
                bw.Write(buff);
            }

            MSExcel MS = new MSExcel(fileNameSave, false, false);

            frmWait w = new frmWait();
            // The education-type dictionary is loaded once and maps each record's TYPE_EDUCATION
            // id to its printed name.
            recArray dictTypedip = AllDictionary.GetDictionary().dictTypeEducation;
            objSUBJECT[] allsubrf = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            w.ShowText("Обработка данных", allsubrf.Length, 0);
            int icol = 1, irow = 2;
            int tcnt = 0;
            int cntint = 0;
            foreach (objSUBJECT subj in allsubrf)
            {
                cntint++;
                if (sb == subj.RegionSubjectCode | sb == -1)
                {
                    irow++;
                    tcnt++;
                    // The character at index 7 of Password_Subject sets the "Да"/"Нет" column. For
                    // example, "00000001" has '1' there and gives "Да"; a string of seven
                    // characters or fewer gives "Нет".
                    string s = subj.Password_Subject;
                    bool bil = false;
                    if (s.Length > 7) bil = s[7] == '1';
                    string sil = bil ? "Да" : "Нет";
                    objSUBJECT_EDUCATE[] subje = objSUBJECT_EDUCATE.GetList(subj.ID);
                    // With no education records, the type and specialty stay empty and dtiss stays
                    // DateTime.MinValue, which is still passed through NullConvertor.DTtoSTR.
                    DateTime dtiss = DateTime.MinValue;
                    string svosnobr = string.Empty;
                    string svosnspec = string.Empty;
                    string svosnkvalif = string.Empty;
                    // bop ends true if any record of the subject has bPRYES set. The first record
                    // is checked together with filling the main row, and the loop from index 1
                    // checks the rest.
                    bool bop = false;
                    if (subje.Length != 0)
                    {
                        dtiss = subje[0].DATE_DIPLOM;
                        svosnobr = dictTypedip.GetNameById(subje[0].TYPE_EDUCATION);
                        svosnspec = subje[0].SPEC;
                        if (subje[0].bPRYES) bop = true;
                    }
                    for (int i = 1; i < subje.Length; i++)
                    {
                        if (subje[i].bPRYES)bop=true;
                    }
                    objSUBJECT_CONT cnt= objSUBJECT_CONT.GetContBySub(subj.ID);
                    // The main row's serial is tcnt, which counts only subjects matching the
                    // region, while cntint counts every subject for progress. The row also holds
                    // registry number, name, email, the flag, the first record's type, specialty
                    // and date, and bop.
                    MS.SetValue(icol, irow, 9, new object[9] { tcnt, subj.Num_reestr, subj.ToString(false),cnt.CONT_EMAIL_PRINT, sil, svosnobr, svosnspec, NullConvertor.DTtoSTR(dtiss),bop?"Да":"Нет" });
                    // Each further record gets its own row with three values starting at column 6.
                    // These fill columns 6 to 8, directly under the first record's education
                    // columns.
                    for (int dop = 1; dop < subje.Length; dop++)
                    {
                        irow++;
                        MS.SetValue(6, irow, 3, new object[3] { dictTypedip.GetNameById(subje[dop].TYPE_EDUCATION), subje[dop].SPEC, NullConvertor.DTtoSTR(subje[dop].DATE_DIPLOM) });
                    }
                    // For example, with 3 records and the main row at r, the loop leaves irow at
                    // r+2, and irow-3+1 = r. Columns 1 to 5 and 9 are therefore merged over rows r
                    // to r+2, while columns 6 to 8 stay separate per record. A single record needs
                    // no merge, hence the guard.
                    if (subje.Length > 1)
                    {
                        MS.Merge(1, irow - subje.Length + 1, irow);
                        MS.Merge(2, irow - subje.Length + 1, irow);
                        MS.Merge(3, irow - subje.Length + 1, irow);
                        MS.Merge(4, irow - subje.Length + 1, irow);
                        MS.Merge(5, irow - subje.Length + 1, irow);
                        MS.Merge(9, irow - subje.Length + 1, irow);

                    }
                }
                w.ShowText("Обработка данных", allsubrf.Length, cntint);
            }


            w.HideText();
            MS.Visible = true;
        }
        public static void InformationCheckTopEducate()
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string fileNameSave = Application.StartupPath + "\\TMP\\Отчет_по_высшему_образованию_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] buff = Properties.Resources.top_edu;
            using (BinaryWriter bw = new BinaryWriter(new FileStream(fileNameSave, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
            {
                bw.Write(buff);
            }

            // The top_edu template copy is opened and, after the progress display is hidden, made
            // visible, just as in the other spreadsheet reports.
            MSExcel MS = new MSExcel(fileNameSave, false, false);

            frmWait w = new frmWait();
            recArray dictTypedip = AllDictionary.GetDictionary().dictTypeEducation;
            objSUBJECT[] allsubrf = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            w.ShowText("Обработка данных", allsubrf.Length, 0);

            w.HideText();
            MS.Visible = true;
        }
    
    }

}
