/*
 * Builds three documents in the application's TMP folder: a spreadsheet of per-member statistics,
 * a Word voting ballot and a Word consent form. All three follow the same path. Each ensures TMP
 * exists, builds a path, shows an alvaVel.frmWait progress window, writes the content, saves, and
 * hides the window. The two Word methods use the Novacode DocX library and return the saved path
 * to the caller. The spreadsheet method instead saves and opens its workbook through MSExcel. The
 * methods share no state; every value comes from the arguments, passport lookups or the objSUBJECT
 * statistics query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using welsaNia;
using Novacode;
using BorderStyle = Novacode.BorderStyle;

namespace soltaRix
{
    public partial class clsReestrOtchet
    {
        /// <summary>
        /// Writes one spreadsheet row per record returned by objSUBJECT.GetStatMELLETO(), under a
        /// fixed header of eleven columns. It resolves district and region ids to names through the
        /// xmlControl dictionaries. It then shows the saved file to the user by making the workbook
        /// visible.
        /// </summary>
        public static void InformationCheckMELLETO()
        {
            // CreateDirectory does nothing if TMP already exists, so repeated calls are fine.
            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            // The timestamp runs down to seconds, so calls made in different seconds get distinct
            // names. "hh" is the 12-hour clock, so the name carries no AM/PM marker.
            String NameFile = Application.StartupPath + "\\TMP\\Отчет_по_личным_кабинетам_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            MSExcel xls = new MSExcel(NameFile, true, false);

            alvaVel.frmWait winw = new alvaVel.frmWait();
            xmlControl.dictSubjectRF SUBJECT_RF = new xmlControl.dictSubjectRF();
            xmlControl.dictFederalOkrug FederalOkrug = new xmlControl.dictFederalOkrug();

            // Each inner list is read by index 0 to 9 below. Any record with fewer than ten
            // strings throws ArgumentOutOfRangeException in the loop.
            List<List<String>> Otchet = objSUBJECT.GetStatMELLETO();
            winw.ShowText("Обработка данных", Otchet.Count, 0);
            // i2 is the only counter that advances. It starts at 1 for the header and is
            // incremented before each record is written.
            Int32 i1 = 1;
            Int32 i2 = 1;
            Int32 i3 = 2;

            // Writes the header through the same SetValue call as the data rows, with i2 still 1,
            // so the first record lands at i2 = 2.
            xls.SetValue(1,i2, 11, new Object [] {"№п/п", "ФИО", "Номер", "Округ", "Субъект", "Период", "МП", "ТП", "КП", "Акт", "ККР" });
            
            foreach (var sv in Otchet)
            {
                // Incrementing first means the record's sequence number is i2-1. The first record
                // is numbered 1, the second 2, and so on.
                i2++; 
                // sv[2] and sv[3] must parse as integers or Convert.ToInt32 throws. The region
                // name is element 1 of the record's Value. The period is left-padded to six digits
                // and a dot is inserted after the first two: "52017" becomes "052017", then
                // "05.2017". Strings shorter than two characters after padding cannot occur, since
                // padding guarantees six.
                xls.SetValue(i1, i2, 11, new Object[] { (i2-1).ToString(), sv[0], sv[1], FederalOkrug.GetNameById(Convert.ToInt32(sv[2])), SUBJECT_RF.GetRecById(Convert.ToInt32(sv[3])).Value[1], sv[4].PadLeft(6, '0').Insert(2, "."), sv[5],sv[6],sv[7],sv[8],sv[9] });
                winw.ShowText("Обработка данных", Otchet.Count, i3-1);
            }
            winw.HideText();
            // Saving before setting Visible means the file on disk already holds every row when
            // the user sees it.
            xls.Save(NameFile);
            xls.Visible = true; 
        }

        /// <summary>
        /// Builds an absentee-voting ballot as a .docx and returns its path. For each question in
        /// _vops it writes the question text, the proposed decision and the three answer options.
        /// The option matching the recorded answer is underlined. The golos argument is not read.
        /// </summary>
        public static String GolosSheet(objGOLOS golos, objVOPROS[] _vops, objSUBJECT subj, objOTVET res)
        {
            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            // The name is built from the register number and the voting date only. Two ballots for
            // the same subject and date therefore get the same path.
            String NameFile = Application.StartupPath + "\\TMP\\БЮЛЛЕТЕНЬ_" + subj.Num_reestr + " от " + res.DATE_GOLOS.ToString("dd_MM_yyyy") + ".docx";

            alvaVel.frmWait winw = new alvaVel.frmWait();
            winw.ShowText("Обработка данных", 0, 0);

            // Recorded answers are one '#'-separated string, matched to questions by position. The
            // first piece belongs to the first element of _vops, whatever its NUM_VOPROS. If there
            // are fewer pieces than questions, RES_GOLOS[ii] throws IndexOutOfRangeException.
            String[] RES_GOLOS = res.RES_GOLOS.Split('#'); 
                        
            DocX PTW = DocX.Create(NameFile);
            // Margins are computed values passed to DocX. Left is 2.5·96/2.54 ≈ 94.5, right and
            // top are 2·72/2.54 ≈ 56.7, and bottom is 96/2.54 ≈ 37.8.
            PTW.MarginLeft = 2.5f * 96f / 2.54f;
            PTW.MarginRight = 2f * 72f / 2.54f;
            PTW.MarginTop = 2f * 72f / 2.54f;
            PTW.MarginBottom = 96f / 2.54f;

            PTW.InsertParagraph().Append("БЮЛЛЕТЕНЬ № " + subj.Num_reestr + " от " + res.DATE_GOLOS.ToString("dd.MM.yyyy")).Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
            PTW.InsertParagraph().Append("для заочного голосования").Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
            PTW.InsertParagraph();

            // ii tracks the position in RES_GOLOS independently of NUM_VOPROS, so the answer order
            // must follow the array order of _vops.
            int ii = 0;
            foreach (var v in _vops)
            {
                String golos_vop = RES_GOLOS[ii];
                ii++;
                
                // Genitive ordinal for "Formulation of the Nth question". A NUM_VOPROS outside 1
                // to 10 leaves it empty, and the heading then lacks the ordinal.
                String num = "";
                if (v.NUM_VOPROS == 1) num = "первого";
                if (v.NUM_VOPROS == 2) num = "второго";
                if (v.NUM_VOPROS == 3) num = "третьего";
                if (v.NUM_VOPROS == 4) num = "четвертого";
                if (v.NUM_VOPROS == 5) num = "пятого";
                if (v.NUM_VOPROS == 6) num = "шестого";
                if (v.NUM_VOPROS == 7) num = "седьмого";
                if (v.NUM_VOPROS == 8) num = "восьмого";
                if (v.NUM_VOPROS == 9) num = "девятого";
                if (v.NUM_VOPROS == 10) num = "десятого";

                // Dative ordinal used in the decision and voting headings. It is chosen by the
                // same 1 to 10 rule as num, with the same empty result outside that range.
                String questionOrdinal = "";
                if (v.NUM_VOPROS == 1) questionOrdinal = "первому";
                if (v.NUM_VOPROS == 2) questionOrdinal = "второму";
                if (v.NUM_VOPROS == 3) questionOrdinal = "третьему";
                if (v.NUM_VOPROS == 4) questionOrdinal = "четвертому";
                if (v.NUM_VOPROS == 5) questionOrdinal = "пятому";
                if (v.NUM_VOPROS == 6) questionOrdinal = "шестому";
                if (v.NUM_VOPROS == 7) questionOrdinal = "седьмому";
                if (v.NUM_VOPROS == 8) questionOrdinal = "восьмому";
                if (v.NUM_VOPROS == 9) questionOrdinal = "девятому";
                if (v.NUM_VOPROS == 10) questionOrdinal = "десятому";

                PTW.InsertParagraph().Append("Формулировка " + num + " вопроса:").Font(new FontFamily("Times New Roman")).FontSize(14).Italic().Alignment = Alignment.left;
                // Each CRLF becomes its own justified paragraph. Because the split is on '#', any
                // '#' already in the question text also starts a new paragraph.
                String[] m2 = v.NAME_VOPROS.Replace("\r\n", "#").Split('#');
                foreach (var m3 in m2)
                {
                    PTW.InsertParagraph().Append(m3).Font(new FontFamily("Times New Roman")).FontSize(14).Alignment = Alignment.both;    
                }
                                 
                PTW.InsertParagraph().Append("Формулировка решения по " + questionOrdinal + " вопросу:").Font(new FontFamily("Times New Roman")).FontSize(14).Italic().Alignment = Alignment.left;
                // Same line-splitting rule, applied to the decision text. It reuses m2, since the
                // question lines are already written.
                m2 = v.RES_VOPROS.Replace("\r\n", "#").Split('#');
                foreach (var m3 in m2)
                {
                    PTW.InsertParagraph().Append(m3).Font(new FontFamily("Times New Roman")).FontSize(14).Alignment = Alignment.both;
                }

                PTW.InsertParagraph();
                PTW.InsertParagraph().Append("Голосование по " + questionOrdinal + " вопросу:").Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
                PTW.InsertParagraph();
                // The three if lines differ only in which option carries the single underline: "1"
                // underlines VARIANT1, "2" VARIANT2, "3" VARIANT3. Any other answer value,
                // including an empty piece, writes no options paragraph at all, and only the
                // instruction line follows.
                if (golos_vop == "1") PTW.InsertParagraph().Append("    " + v.VARIANT1 + "    ").Font(new FontFamily("Times New Roman")).FontSize(12).UnderlineStyle(UnderlineStyle.singleLine).Bold().Append("    " + v.VARIANT2 + "    ").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Append("    " + v.VARIANT3 + "    ").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
                if (golos_vop == "2") PTW.InsertParagraph().Append("    " + v.VARIANT1 + "    ").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Append("    " + v.VARIANT2 + "    ").Font(new FontFamily("Times New Roman")).FontSize(12).UnderlineStyle(UnderlineStyle.singleLine).Bold().Append("    " + v.VARIANT3 + "    ").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
                if (golos_vop == "3") PTW.InsertParagraph().Append("    " + v.VARIANT1 + "    ").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Append("    " + v.VARIANT2 + "    ").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Append("    " + v.VARIANT3 + "    ").Font(new FontFamily("Times New Roman")).FontSize(12).UnderlineStyle(UnderlineStyle.singleLine).Bold().Alignment = Alignment.center;
                PTW.InsertParagraph();
                PTW.InsertParagraph().Append("(ваш вариант необходимо подчеркнуть)").Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
                PTW.InsertParagraph();
            }
            // The blank paragraphs and the rule line separate the questions from the fixed
            // explanatory footer, which is written once after all questions.
            PTW.InsertParagraph();
            PTW.InsertParagraph();
            PTW.InsertParagraph();
            PTW.InsertParagraph().Append("_______________________________________________________________").Font(new FontFamily("Times New Roman")).FontSize(14).Alignment = Alignment.center;
            PTW.InsertParagraph().Append("Разъяснения по вопросам голосования:").Font(new FontFamily("Times New Roman")).FontSize(14).Alignment = Alignment.both;
            PTW.InsertParagraph().Append("Голосующий вправе выбрать только один вариант голосования по каждому вопросу.").Font(new FontFamily("Times New Roman")).FontSize(14).Alignment = Alignment.both;
            PTW.InsertParagraph().Append("Бюллетень с результатами голосования должен быть прикреплен в личном кабинете члена СРО «Ассоциация Образец» в сроки, позволяющие   обеспечить соблюдение   сроков,    установленных уведомлением о проведении собрания.").Font(new FontFamily("Times New Roman")).FontSize(14).Alignment = Alignment.both;

            // Save writes to the path given to DocX.Create. The path is returned only after
            // saving, so callers can open it at once.
            PTW.Save();
            winw.HideText();
            return NameFile;
        }

        /// <summary>
        /// Builds a personal-data consent form as a .docx for one subject and returns its path. It
        /// fills in the name, the address and the identity-document text from the subject's
        /// passport record. Then come the fixed consent text and two dated signature blocks.
        /// </summary>
        public static String SoglasieSheet(objSUBJECT subj)
        {
            // The address and identity-document text come from the passport record;
            // GetPassportBySub's result is dereferenced at once, with no null check.
            objSUBJECT_PASSPORT passport = objSUBJECT_PASSPORT.GetPassportBySub(subj.ID);

            String TEXTSOGL = passport.TEXTSOGL;
            // An empty string is replaced by one space, so the underlined cell still gets a run of
            // text. A null value is not equal to string.Empty and passes through unchanged.
            if (TEXTSOGL == string.Empty) TEXTSOGL = " ";
            String ADRES = passport.ADRES;
            if (ADRES == string.Empty) ADRES = " ";


            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            // The path is fixed, so each call targets the same file regardless of the subject.
            String NameFile = Application.StartupPath + "\\TMP\\Согласие_2017.docx";

            alvaVel.frmWait winw = new alvaVel.frmWait();
            winw.ShowText("Обработка данных", 0, 0);

            // Genitive month name for the date line, picked from the two-digit month: "03" gives
            // "марта". Every value of "MM" from 01 to 12 is covered, so sMonth is never left
            // empty.
            String sMonth = String.Empty;
            String v = DateTime.Now.ToString("MM");
            if (v == "01") sMonth = "января";
            if (v == "02") sMonth = "февраля";
            if (v == "03") sMonth = "марта";
            if (v == "04") sMonth = "апреля";
            if (v == "05") sMonth = "мая";
            if (v == "06") sMonth = "июня";
            if (v == "07") sMonth = "июля";
            if (v == "08") sMonth = "августа";
            if (v == "09") sMonth = "сентября";
            if (v == "10") sMonth = "октября";
            if (v == "11") sMonth = "ноября";
            if (v == "12") sMonth = "декабря";
            
            DocX PTW = DocX.Create(NameFile);
            PTW.MarginLeft = 2.5f * 96f / 2.54f;
            PTW.MarginRight = 2f * 72f / 2.54f;
            PTW.MarginTop = 2f * 72f / 2.54f;
            PTW.MarginBottom = 96f / 2.54f;

            PTW.InsertParagraph().Append("Заявление на согласие на обработку персональных данных").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            PTW.InsertParagraph();
            PTW.InsertParagraph();
            
            // The header block is a 7×2 table. Rows 0 and 1 keep two cells: a narrow label cell
            // and a wide underlined value cell with its caption below. Rows 2 to 6 are merged into
            // one full-width cell each.
            Table t = PTW.AddTable(7, 2);
            t.Alignment = Alignment.left;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            Table tx = PTW.InsertTable(t);
            // Widths are set only for rows 0 and 1, because the later rows are merged. 37.795… is
            // 96/2.54, so the widths are 1 and 16 of that unit.
            for (int mn = 0; mn < 2; mn++)
            {
                tx.Rows[mn].Cells[0].Width = 1 * 37.79527664184570;
                tx.Rows[mn].Cells[1].Width = 16 * 37.79527664184570;
            }
            tx.Rows[0].Cells[0].Paragraphs.First().Append("Я,").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            tx.Rows[0].Cells[1].Paragraphs.First().Append(subj.ToString(false)).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            // A bottom border on the value cell draws the fill-in line under the name. The next
            // row carries the caption that sits beneath it.
            tx.Rows[0].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tx.Rows[1].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx.Rows[1].Cells[1].Paragraphs.First().Append("(Ф.И.О. субъекта персональных данных)").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            // MergeCellsEmpty(0, 1) joins both cells of the row, so later Cells[0] calls address
            // the merged full-width cell.
            tx.Rows[2].MergeCellsEmpty(0, 1);
            tx.Rows[2].Cells[0].Paragraphs.First().Append("проживающий по адресу ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            tx.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Top;
            // 30.236… is 0.8 × 37.795…, giving this label row a fixed height with its text aligned
            // to the top.
            tx.Rows[2].Height = 30.23622131347656;
            tx.Rows[3].MergeCellsEmpty(0, 1);
            tx.Rows[3].Cells[0].Paragraphs.First().Append(ADRES).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx.Rows[3].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tx.Rows[4].MergeCellsEmpty(0, 1);
            tx.Rows[4].Cells[0].Paragraphs.First().Append("(адрес, где зарегистрирован субъект персональных данных)").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx.Rows[4].Cells[0].VerticalAlignment = VerticalAlignment.Top;
            tx.Rows[4].Height = 30.23622131347656;
            tx.Rows[5].MergeCellsEmpty(0, 1);
            // The identity-document text goes above its caption row, with the same bottom-border
            // underline used for the name and address.
            tx.Rows[5].Cells[0].Paragraphs.First().Append(TEXTSOGL).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx.Rows[5].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tx.Rows[6].MergeCellsEmpty(0, 1);
            tx.Rows[6].Cells[0].Paragraphs.First().Append("(Вид документа, удостоверяющего личность, серия, номер, когда и кем выдан)").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;

            PTW.InsertParagraph();
            // Justified fixed consent paragraph. The numbered list below gives the categories of
            // data covered.
            PTW.InsertParagraph().Append("даю свое согласие СРО «Ассоциация Образец», юридический адрес: 000000, Примерная область, г. Примерск, ул. Образцовая, 1, оф.1, ИНН/КПП: 0000000000/000000000 на обработку, то есть совершение, в том числе, следующих действий: сбор, систематизацию, накопление, хранение, уточнение(обновление, изменение), использование, распространение(в том числе передачу третьим лицам), обезличивание, блокирование, уничтожение персональных данных, при этом общее описание вышеуказанных способов обработки данных приведено в ФЗ № 152 от 27.07.2006 г., моей волей и в моем интересе, следующих персональных данных:").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.both;
            PTW.InsertParagraph();
            PTW.InsertParagraph().Append("   1.  фамилия, имя, отчество (последнее – при наличии);").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   2.  дата рождения;").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   3.  место рождения;").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   4.  паспортные данные;").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   5.  ИНН;").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   6.  СНИЛС;").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   7.  квалификационный аттестат кадастрового инженера (при наличии);").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   8.  информацию о работодателе по основному месту работы/совместительству;").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   9.  информацию о наличии образования, профессиональной переподготовке, повышению квалификации;").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   10. контактные данные, в том числе адрес электронной почты, номер телефона;").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   11. адрес проживания (адрес регистрации);").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph().Append("   12. прочие.").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph();
            PTW.InsertParagraph().Append("для обеспечения реализации СРО «Ассоциация Образец» положений законодательства Российской Федерации.").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.both;
            PTW.InsertParagraph();
            PTW.InsertParagraph();
            PTW.InsertParagraph().Append("Настоящее согласие действует бессрочно с момента его подписания.").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            PTW.InsertParagraph();

            // Signature block as a 2×4 table. Row 0 holds the date, an underlined blank for the
            // signature, a spacer and the underlined name from subj.Podpis(). Row 1 holds captions
            // under the two underlined cells.
            Table t2 = PTW.AddTable(2, 4);
            t2.Alignment = Alignment.left;
            t2.Design = TableDesign.TableNormal;
            t2.AutoFit = AutoFit.ColumnWidth;
            Table tx2 = PTW.InsertTable(t2);
            // Column widths are 4, 4, 0.5 and 8 of the 37.795… unit, set on both rows so the
            // captions line up under the lines.
            for (int mn = 0; mn < 2; mn++)
            {
                tx2.Rows[mn].Cells[0].Width = 4 * 37.79527664184570;
                tx2.Rows[mn].Cells[1].Width = 4 * 37.79527664184570;
                tx2.Rows[mn].Cells[2].Width = 0.5f * 37.79527664184570;
                tx2.Rows[mn].Cells[3].Width = 8 * 37.79527664184570;
            }

            // Date written as «dd» month 20yy г. The century is fixed as "20" followed by the
            // two-digit year.
            tx2.Rows[0].Cells[0].Paragraphs.First().Append("«" + DateTime.Now.ToString("dd") + "» " + sMonth + " 20" + DateTime.Now.ToString("yy") + " г.").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx2.Rows[0].Cells[1].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx2.Rows[0].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tx2.Rows[0].Cells[2].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx2.Rows[0].Cells[3].Paragraphs.First().Append(subj.Podpis()).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx2.Rows[0].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tx2.Rows[1].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx2.Rows[1].Cells[1].Paragraphs.First().Append("(подпись)").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx2.Rows[1].Cells[2].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx2.Rows[1].Cells[3].Paragraphs.First().Append("(расшифровка подписи)").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            PTW.InsertParagraph();
            PTW.InsertParagraph().Append("Подтверждаю, что ознакомлен (а) с положением Федерального закона от 27.07.2006 № 152-ФЗ «О персональных данных», права и обязанности в области защиты персональных данных мне разъяснены.").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.both;
            PTW.InsertParagraph();

            // A second signature block with the same layout as the first, placed after the
            // acknowledgement paragraph so that statement is signed and dated separately.
            Table t3 = PTW.AddTable(2, 4);
            t3.Alignment = Alignment.left;
            t3.Design = TableDesign.TableNormal;
            t3.AutoFit = AutoFit.ColumnWidth;
            Table tx3 = PTW.InsertTable(t3);
            for (int mn = 0; mn < 2; mn++)
            {
                tx3.Rows[mn].Cells[0].Width = 4 * 37.79527664184570;
                tx3.Rows[mn].Cells[1].Width = 4 * 37.79527664184570;
                tx3.Rows[mn].Cells[2].Width = 0.5f * 37.79527664184570;
                tx3.Rows[mn].Cells[3].Width = 8 * 37.79527664184570;
            }

            tx3.Rows[0].Cells[0].Paragraphs.First().Append("«" + DateTime.Now.ToString("dd") + "» " + sMonth + " 20" + DateTime.Now.ToString("yy") + " г.").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx3.Rows[0].Cells[1].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx3.Rows[0].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tx3.Rows[0].Cells[2].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx3.Rows[0].Cells[3].Paragraphs.First().Append(subj.Podpis()).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx3.Rows[0].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tx3.Rows[1].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx3.Rows[1].Cells[1].Paragraphs.First().Append("(подпись)").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx3.Rows[1].Cells[2].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            tx3.Rows[1].Cells[3].Paragraphs.First().Append("(расшифровка подписи)").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            PTW.InsertParagraph();

            // Saves to the fixed path and returns it. The wait window is hidden only after the
            // save completes.
            PTW.Save();
            winw.HideText();
            return NameFile;
        }
    }
}
