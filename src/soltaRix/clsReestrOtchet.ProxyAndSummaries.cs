/*
 * Builds registry reports: a Word proxy form for one member, and Excel workbooks with vote results
 * and with statistics on penalties, inspections and complaints. Each report writes its file into a
 * TMP folder under the application's startup path. While it walks the subject list, it shows a
 * frmWait progress window and hides it before showing the result. The Excel reports place rows
 * through MSExcel.SetValue with a running row counter y1, so each row lands just below the rows
 * written before it. The summary reports first collect data into objSvodVZ or objSvodCheck and
 * then print that object's SortItems; only the proxy method returns a value, the path of the saved
 * .docx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocX = Novacode.DocX;
using alvaVel;
using xmlControl;
using Novacode;
using welsaNia;
using System.IO;

namespace soltaRix
{
    public partial class clsReestrOtchet
    {
        
        #region Отчеты
        /// <summary>
        /// Creates the proxy form for subject subj and returns the path of the saved file. adres
        /// goes in the top-left cell, fio is the person given authority, and snils is written under
        /// that person. The file name is fixed, so each call overwrites the document from the
        /// previous call.
        /// </summary>
        public static string DoverenostSheet(objSUBJECT subj, string fio, string adres, string snils)
        {
            // CreateDirectory does nothing if TMP already exists, so every call can run it without
            // a check.
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            
            string _file = Application.StartupPath + "\\TMP\\Доверенность_на_общее_собрание.docx";
            
            // The wait window is shown with zero totals because this method has no per-item
            // progress to report; it is hidden only after Save succeeds.
            frmWait wait = new frmWait();
            wait.ShowText("Обработка данных", 0, 0);
            
            string m = string.Empty;
            // The "MM" format never contains '.', ',' or ' ', so the split leaves one element
            // holding the two-digit month. The twelve checks turn it into the genitive month name
            // used in the date line, for example "03" becomes "марта".
            string[] _m = System.DateTime.Now.ToString("MM").Split(new char[] { '.', ',', ' ' });
            if (_m[0] == "01") m = "января";
            if (_m[0] == "02") m = "февраля";
            if (_m[0] == "03") m = "марта";
            if (_m[0] == "04") m = "апреля";
            if (_m[0] == "05") m = "мая";
            if (_m[0] == "06") m = "июня";
            if (_m[0] == "07") m = "июля";
            if (_m[0] == "08") m = "августа";
            if (_m[0] == "09") m = "сентября";
            if (_m[0] == "10") m = "октября";
            if (_m[0] == "11") m = "ноября";
            if (_m[0] == "12") m = "декабря";

            // Создаем документ
            DocX doc = DocX.Create(_file);
            // Page margins are set in points on the new document before any content is inserted.
            doc.MarginLeft = 94.48819F;
            doc.MarginRight = 56.692917F;
            doc.MarginTop = 56.692917F;
            doc.MarginBottom = 37.795277F;

            //Загаловок
            doc.InsertParagraph().Append("ДОВЕРЕННОСТЬ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            doc.InsertParagraph();
            doc.InsertParagraph();
           
            //таблица 2*10
            Novacode.Table T_first_page = doc.AddTable(10, 2);
            // A 10×2 borderless table lays out the heading block. Most rows merge both cells into
            // one line, and underlines are drawn as bottom cell borders instead of text
            // underscores.
            T_first_page.Alignment= Novacode.Alignment.left;
            T_first_page.Design = TableDesign.TableNormal; 
            T_first_page.AutoFit = AutoFit.ColumnWidth;
            
            Novacode.Table Table_first_page = doc.InsertTable(T_first_page);
            // Column widths are assigned for rows 0 and 1 only; the remaining rows keep the widths
            // that the library and AutoFit give them.
            for(int i = 0; i <2; i++)
            {
               Table_first_page.Rows[i].Cells[0].Width = 188.97637939453125D;
               Table_first_page.Rows[i].Cells[1].Width = 453.5433349609375D;
            }
            Table_first_page.Rows[0].Cells[0].Paragraphs.First().Append(adres).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.left;
            // The date is assembled as «dd» month 20yy г., for example «07» марта 2024 г. The
            // century is written as a literal "20" in front of the two-digit year.
            Table_first_page.Rows[0].Cells[1].Paragraphs.First().Append("«" + System.DateTime.Now.ToString("dd") + "» " + m + " 20" + System.DateTime.Now.ToString("yy") + " г.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.right;

            // MergeCellsEmpty joins cells 0 and 1 of the row, and text is then appended to the
            // first paragraph of the merged cell.
            Table_first_page.Rows[1].MergeCellsEmpty(0, 1);
            Table_first_page.Rows[1].Cells[0].Paragraphs.First().Append(Environment.NewLine).Append("Я, член Саморегулируемой организации Ассоциации «Некоммерческое партнерство «Землемеры Приречья», кадастровый инженер ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.both;
            Table_first_page.Rows[2].MergeCellsEmpty(0, 1);
            // ToString(false) renders the subject's name; a bottom border on the merged cell makes
            // it look like a filled-in blank, with the italic caption in the next row.
            Table_first_page.Rows[2].Cells[0].Paragraphs.First().Append(subj.ToString(false)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
            Table_first_page.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            Table_first_page.Rows[3].MergeCellsEmpty(0, 1);
            Table_first_page.Rows[3].Cells[0].Paragraphs.First().Append("фамилия, имя, отчество").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Novacode.Alignment.center;
            
            Table_first_page.Rows[4].MergeCellsEmpty(0, 1);
            Table_first_page.Rows[4].Cells[0].Paragraphs.First().Append("Номер свидетельства о членстве в СРО «Землемеры Приречья» ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.both;
            // The register number is appended to the same paragraph as the label, with a single
            // underline.
            Table_first_page.Rows[4].Cells[0].Paragraphs.First().Append(subj.Num_reestr).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.both;
            Table_first_page.Rows[5].MergeCellsEmpty(0, 1);
            Table_first_page.Rows[5].Cells[0].Paragraphs.First().Append(Environment.NewLine + "УПОЛНОМОЧИВАЮ : " + Environment.NewLine).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.left;
            Table_first_page.Rows[6].Cells[0].Paragraphs.First().Append("гражданина РФ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.left;
            // Row 6 is not merged: cell 0 holds the fixed prefix and cell 1 holds fio over a
            // bottom border, with the caption aligned under it in row 7.
            Table_first_page.Rows[6].Cells[1].Paragraphs.First().Append(fio).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
            Table_first_page.Rows[6].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single , BorderSize.one,0 , System.Drawing.Color.Black));
            Table_first_page.Rows[7].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.left;
            Table_first_page.Rows[7].Cells[1].Paragraphs.First().Append("фамилия, имя, отчество").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Novacode.Alignment.center;
            Table_first_page.Rows[7].Cells[1].VerticalAlignment = VerticalAlignment.Top;
            Table_first_page.Rows[8].MergeCellsEmpty(0, 1);
            Table_first_page.Rows[8].Cells[0].Paragraphs.First().Append(snils).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
            Table_first_page.Rows[8].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            Table_first_page.Rows[9].MergeCellsEmpty(0, 1);
            Table_first_page.Rows[9].Cells[0].Paragraphs.First().Append("СНИЛС").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Novacode.Alignment.center;
            Table_first_page.Rows[9].Cells[0].VerticalAlignment = VerticalAlignment.Top;

            doc.InsertParagraph();            
            // Three Append calls chain into one paragraph so that only the middle phrase is bold;
            // each run sets its own font because formatting applies to the run just appended.
            doc.InsertParagraph().Append("представлять мои интересы на общих собраниях членов СРО «Землемеры Приречья», ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Append("в случае моего отсутствия").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Append(".").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.both;
            doc.InsertParagraph();
            doc.InsertParagraph().Append("Участвовать в обсуждении, принимать решения и голосовать по всем вопросам, указанным в повестке дня общего собрания от моего имени.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.both;
            doc.InsertParagraph();
            doc.InsertParagraph().Append("Доверенность выдана сроком на 5 (пять) лет.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.both;
            doc.InsertParagraph();
            doc.InsertParagraph();
            doc.InsertParagraph().Append("Член СРО «Землемеры Приречья»").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.left;
            doc.InsertParagraph();
            //таблица 2*3
            Novacode.Table T_second_page = doc.AddTable(2, 3);
            // A 2×3 table forms the signature block: the name over a bottom border on the left, an
            // empty spacer column, and a bordered blank for signature and seal on the right.
            T_second_page.Alignment = Novacode.Alignment.left;
            T_second_page.Design = TableDesign.TableNormal;
            T_second_page.AutoFit = AutoFit.ColumnWidth;
            
            Novacode.Table Table_second_page = doc.InsertTable(T_second_page);
            // The loop covers both rows, so all three column widths are set throughout this table.
            for (int i = 0; i < 2; i++)
            {
               Table_second_page.Rows[i].Cells[0].Width = 302.3622131347656D;
               Table_second_page.Rows[i].Cells[1].Width = 113.38583374023438D;
               Table_second_page.Rows[i].Cells[2].Width = 226.77166748046875D;
            }
            Table_second_page.Rows[0].Cells[0].Paragraphs.First().Append(subj.ToString(false)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
            Table_second_page.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // A single space is appended to the spacer cells, giving them a formatted paragraph
            // like the other cells.
            Table_second_page.Rows[0].Cells[1].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
            Table_second_page.Rows[0].Cells[2].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
            Table_second_page.Rows[0].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            Table_second_page.Rows[1].Cells[0].Paragraphs.First().Append("фамилия, имя, отчество").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Novacode.Alignment.center;
            Table_second_page.Rows[1].Cells[1].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
            Table_second_page.Rows[1].Cells[2].Paragraphs.First().Append("подпись и печать").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Novacode.Alignment.center;
            doc.InsertParagraph();

            // Save writes to the path given to DocX.Create, and that same path is returned.
            doc.Save();
            wait.HideText();
            return _file;
        }
        /// <summary>
        /// Writes an Excel report for vote id_golos: one row per member with contacts, whether they
        /// answered, and the text of each of six answers, followed by a totals block. A copy of the
        /// embedded info_golos template is filled in and then opened to the user without being
        /// saved by this method.
        /// </summary>
        public static void InformationOtvet(long id_golos)
        {
            objGOLOS golos = objGOLOS.GetGolos(id_golos);

            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            // The name carries the current time down to seconds, so repeated runs normally produce
            // separate files. The "hh" format is a 12-hour clock.
            string fn = Application.StartupPath + "\\TMP\\Отчет_по_голосованию_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] _FRM = Properties.Resources.info_golos;
            // The template bytes are written to disk first, and the using block closes the stream
            // before MSExcel opens the file.
            using (BinaryWriter Writer = new BinaryWriter(new FileStream(fn, FileMode.Create, FileAccess.Write, FileShare.None))) 
            {
                Writer.Write(_FRM);
            }
            MSExcel x = new MSExcel(fn, false, false);

            frmWait wait = new frmWait();
            dictSubjectRF srf = new dictSubjectRF();

            // Row 1, column 1 of the template receives the vote's text representation as the
            // title.
            x.SetValue(1, 1, golos.ToString());

            objSUBJECT[] subj = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            wait.ShowText("Обработка данных", subj.Length, 0);

            // y1 is the last row written; it starts at 3 and is incremented before each write, so
            // the first member row is row 4. i counts every subject in the list, including those
            // skipped below.
            int x1 = 1;
            int y1 = 3;
            int i = 3;
            // ColSub counts members listed in the report and ColYS counts those who answered; both
            // are doubles so the percentage below is computed without integer division.
            double ColSub = 0D;
            double ColYS = 0D;
            // r, d and z hold per-question totals for the six questions, filled by Result_Yes,
            // Result_No and Result_S. They are printed in the rows labelled За, Против and
            // Воздержалось.
            int r1 = 0;
            int r2 = 0;
            int r3 = 0;
            int r4 = 0;
            int r5 = 0;
            int r6 = 0;
            int d1 = 0;
            int d2 = 0;
            int d3 = 0;
            int d4 = 0;
            int d5 = 0;
            int d6 = 0;
            int z1 = 0;
            int z2 = 0;
            int z3 = 0;
            int z4 = 0;
            int z5 = 0;
            int z6 = 0;
            foreach (objSUBJECT _subj in subj)
            {
                i++;
                // Subjects without a register number get no row, but i still advances. The №п/п
                // value i-3 is therefore the subject's position in the full list; for example, if
                // the second subject is skipped, the third one is numbered 3.
                if (_subj.Num_reestr != string.Empty)
                {
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(_subj.ID);
                    // Value[1] of the dictionary record for the contact's CONT_SB is used as the
                    // region text.
                    string SRF = srf.GetRecById(cont.CONT_SB).Value[1];
                    string Otvet_YS = "Нет";
                    
                    
                    string res_1, res_2, res_3, res_4, res_5, res_6;
                    res_6 = res_5 = res_4 = res_3 = res_2 = res_1 = string.Empty;

                    objOTVET otvet = objOTVET.GetOTVET(id_golos, _subj.ID);
                    // A member without a stored answer keeps "Нет" and six empty answer cells and
                    // adds nothing to the totals.
                    if (otvet != null)
                    {
                        ColYS++;
                        Otvet_YS = "Да";
                        // RES_GOLOS is split on '#', and the first six parts are read as the
                        // answers to questions 1 to 6 in order.
                        string[] _res = otvet.RES_GOLOS.Split(new char[] { '#' });
                        res_1 = otvet.Result_Text(_res[0]);
                        res_2 = otvet.Result_Text(_res[1]);
                        res_3 = otvet.Result_Text(_res[2]);
                        res_4 = otvet.Result_Text(_res[3]);
                        res_5 = otvet.Result_Text(_res[4]);
                        res_6 = otvet.Result_Text(_res[5]);

                        r1 = r1 + otvet.Result_Yes(_res[0]);
                        r2 = r2 + otvet.Result_Yes(_res[1]);
                        r3 = r3 + otvet.Result_Yes(_res[2]);
                        r4 = r4 + otvet.Result_Yes(_res[3]);
                        r5 = r5 + otvet.Result_Yes(_res[4]);
                        r6 = r6 + otvet.Result_Yes(_res[5]);

                        d1 = d1 + otvet.Result_No(_res[0]);
                        d2 = d2 + otvet.Result_No(_res[1]);
                        d3 = d3 + otvet.Result_No(_res[2]);
                        d4 = d4 + otvet.Result_No(_res[3]);
                        d5 = d5 + otvet.Result_No(_res[4]);
                        d6 = d6 + otvet.Result_No(_res[5]);

                        z1 = z1 + otvet.Result_S(_res[0]);
                        z2 = z2 + otvet.Result_S(_res[1]);
                        z3 = z3 + otvet.Result_S(_res[2]);
                        z4 = z4 + otvet.Result_S(_res[3]);
                        z5 = z5 + otvet.Result_S(_res[4]);
                        z6 = z6 + otvet.Result_S(_res[5]);

                    }
                    // The 13 values fill columns 1–13: number, register number, name, region,
                    // phone, e-mail, answered flag, then the six answers in columns 8–13.
                    object[] vals = new object[] 
                    {(i-3).ToString(), _subj.Num_reestr, _subj.ToString(false),  
                    SRF, cont.CONT_TEL_PRINT, cont.CONT_EMAIL_PRINT, Otvet_YS,
                    res_1,res_2,res_3,res_4,res_5,res_6};                    
                    ColSub++;
                    y1++;
                    x.SetValue(x1, y1, 13, vals);
                }
                // Progress is reported for every subject, listed or skipped, so the bar reaches
                // subj.Length.
                wait.ShowText("Обработка данных", subj.Length, i - 3);
            }
            object[] ss1 = new object[] { "Всего", ColSub, "За", r1, r2, r3, r4,r5,r6 };
            // Each totals row starts at column 5: label, count, then a row label in column 7,
            // which puts the six per-question totals in columns 8–13 under the answer columns. The
            // block begins two rows below the last member row.
            x.SetValue(5, y1 + 2, 9, ss1);
            object[] ss2 = new object[] { "Проголосовало", ColYS, "Против", d1, d2, d3, d4, d5, d6 };
            x.SetValue(5, y1 + 3, 9, ss2);
            // Turnout as a percentage rounded to two places; for example, 37 answers out of 50
            // listed gives 74. With no listed members both operands are 0.0 and the result is NaN.
            double ss3_d = ((100 * ColYS) / ColSub);
            object[] ss3 = new object[] { "%", Math.Round(ss3_d, 2), "Воздержалось", z1, z2, z3, z4, z5, z6 };
            x.SetValue(5, y1 + 4, 9, ss3);
            // For each question, the static Result_Text turns the yes and no totals into the
            // decision text written in the final row.
            object[] ss4 = new object[]{
                            "Решение",
                            objOTVET.Result_Text(r1, d1), 
                            objOTVET.Result_Text(r2, d2),
                            objOTVET.Result_Text(r3, d3), 
                            objOTVET.Result_Text(r4, d4),
                            objOTVET.Result_Text(r5, d5), 
                            objOTVET.Result_Text(r6, d6)};
            // Starting at column 7 puts the "Решение" label in column 7 and the six decisions in
            // columns 8–13, matching the totals rows above.
            x.SetValue(7, y1 + 5, 7, ss4);
            
            wait.HideText();
            // The workbook is only made visible here; saving it is left to the user.
            x.Visible= true;

        }
        /// <summary>
        /// Lists every penalty of current members: one row per penalty with name, region,
        /// certificate, register number, penalty type and its three dates. The workbook is saved to
        /// a timestamped file in TMP and then shown.
        /// </summary>
        public static void InformationVZ()
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string fn = Application.StartupPath + "\\TMP\\Статистика_по_взысканиям_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";

            MSExcel x = new MSExcel(fn, true, false);
            frmWait wait = new frmWait();

            // Only tsReal subjects are listed; subjects without a register number or without a
            // contact record are skipped entirely.
            objSUBJECT[] subj = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            int cnt = 0;

            dictSubjectRF srf = new dictSubjectRF();

            int x1 = 1, y1 = 1;
            object[] vals = new object[] {
                "№п/п",
                "ФИО",
                "Субъект",
                "Аттестат", 
                "Номер в реестре", 
                "Мера взыскания",
                "Дата взыскания", 
                "Дата действия", 
                "Дата устранения"};
            // Row 1 is the header with nine columns; data starts on row 2.
            x.SetValue(x1, y1, 9, vals);
            y1++;
            foreach (objSUBJECT _subj in subj)
            {
                if (_subj.Num_reestr != string.Empty)
                {
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(_subj.ID);
                    if (cont != null)
                    {
                        string SRF = srf.GetRecById(cont.CONT_SB).Value[1];
                        objSUBJECT_VZ[] vz = objSUBJECT_VZ.GetVznos(_subj.ID);
                        /// Проходим по всем взысканиям
                        foreach (objSUBJECT_VZ _vz in vz)
                        {
                            // One row is written per penalty, so a subject with three penalties
                            // appears on three rows with the same name and register data.
                            string FIO = _subj.ToString(false);
                            // y1-1 numbers rows consecutively from 1, counting penalties rather
                            // than subjects. Spaces are removed from Num_spravka before the "№"
                            // prefix is added.
                            object[] _vals = new object[]
                        {
                            y1-1, 
                            FIO, 
                            SRF, 
                            "№" + _subj.Num_spravka.Replace(" ", ""), 
                            _subj.Num_reestr,
                            _vz.GetStatus(),
                            NullConvertor.DTtoSTR(_vz.DATE_VZ),
                            NullConvertor.DTtoSTR(_vz.DATE_END_VZ),
                            NullConvertor.DTtoSTR(_vz.DATE_UST_VZ)
                        };
                            x.SetValue(x1, y1, 9, _vals);
                            y1++;
                        }
                    }
                }
                cnt++;
                // cnt counts every subject visited, so progress covers the whole list including
                // skipped subjects.
                wait.ShowText("Обработка данных", subj.Length, cnt - 1);
            }

            wait.HideText();
            x.Save(fn);
            x.Visible = true;
        }
        /// <summary>
        /// Counts penalties by type for each person whose penalty date falls within start..stop. It
        /// prints them grouped under region heading rows, with numbering restarting in each group.
        /// </summary>
        public static void InformationVZSvod(DateTime start, DateTime stop)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string fn = Application.StartupPath + "\\TMP\\Сводная_статистика_по_взысканиям_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";

            MSExcel x = new MSExcel(fn, true, false);
            frmWait wait = new frmWait();

            // tsAll includes subjects of every type, so people no longer current are still counted
            // if their penalty falls in the period.
            objSUBJECT[] subj = objSUBJECT.GetSUBJECTList(tpSubject.tsAll, true);
            int cnt = 0;

            dictSubjectRF srf = new dictSubjectRF();
            objSvodVZ svodVZ = new objSvodVZ();
            int x1 = 1, y1 = 1;
            /// Пишем заголовок
            object[] vals = new object[] {
                "Период с " + NullConvertor.DTtoSTR(start)+" по "+ NullConvertor.DTtoSTR(stop),
                "",
                "",
                "",
                ""};
            // Row 1 holds the period title and is merged across the five report columns; row 2
            // holds the column headings.
            x.SetValue(x1, y1, 5, vals);
            x.MergeX(x1, y1, x1 + 4, true, true);
            y1++;

            object[] vals1 = new object[] {
                "№п/п",
                "ФИО",
                "Предписание",
                "Предупреждение", 
                "Замечание"};
            x.SetValue(x1, y1, 5, vals1);
            y1++;
            
            foreach (objSUBJECT _subj in subj)
            {
                if (_subj.Num_reestr != string.Empty)
                {
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(_subj.ID);
                    if (cont != null)
                    {
                        string SRF = srf.GetRecById(cont.CONT_SB).Value[1];
                        objSUBJECT_VZ[] vz = objSUBJECT_VZ.GetVznos(_subj.ID);
                        /// Проходим по всем взысканиям
                        foreach (objSUBJECT_VZ _vz in vz)
                        {
                            // Only the Date parts are compared, so both bounds are inclusive
                            // whatever time of day start, stop or DATE_VZ carry.
                            if (_vz.DATE_VZ.Date >= start.Date && _vz.DATE_VZ.Date <= stop.Date)
                            {
                                string FIO = _subj.ToString(false);
                                // Each penalty adds a 1 to exactly one of the three counters when
                                // its GetStatus text matches that column's name; any other status
                                // adds zeros to all three.
                                svodVZ.Add(_subj.ID, SRF, FIO,
                                    _vz.GetStatus() == "Предписание" ? 1 : 0,
                                    _vz.GetStatus() == "Предупреждение" ? 1 : 0,
                                    _vz.GetStatus() == "Замечание" ? 1 : 0);
                            }
                        }
                    }
                }
                cnt++;
                wait.ShowText("Обработка данных", subj.Length, cnt - 1);
            }
            /// Теперь печатаем сводку
            string cSRF = string.Empty;
            // cSRF holds the region of the previous printed item, and a heading row is written
            // whenever the current item's region differs from it.
            List<objSvodVZItem> _svod = svodVZ.SortItems;
            int _nEl = 1;
            foreach (objSvodVZItem _el in _svod)
            {
                // Same region as the previous item: write the person's row and advance the group
                // number.
                if (cSRF == _el.SRF)
                {
                    object[] vals2 = new object[] {
                        _nEl,
                        _el.FIO, 
                        _el.countPREDPISANIE,
                        _el.countPREDUPREJDENIE, 
                        _el.countZAM};
                    x.SetValue(x1, y1, 5, vals2);
                    y1++;
                    _nEl++;
                }
                else
                {
                    // A new region starts: numbering resets and a merged region heading row is
                    // written before the person's row. For items in regions A, A, B this prints
                    // heading A, rows 1 and 2, heading B, row 1. A region that reappears after a
                    // different one would get a second heading.
                    _nEl = 1;
                    object[] vals2 = new object[] {
                        "",
                        _el.SRF,
                        "",
                        "",
                        ""};
                    x.SetValue(x1, y1, 5, vals2);
                    x.MergeX(x1, y1, x1 + 4, true, false);
                    y1++;
                    object[] val3 = new object[] {
                        _nEl,
                        _el.FIO, 
                        _el.countPREDPISANIE,
                        _el.countPREDUPREJDENIE, 
                        _el.countZAM};
                    x.SetValue(x1, y1, 5, val3);
                    y1++;
                    _nEl++;
                    cSRF = _el.SRF;
                }

            }




            wait.HideText();
            x.Save(fn);
            x.Visible = true;
        }
        /// <summary>
        /// Counts planned and unplanned inspections by region for inspections whose DATE_IN falls
        /// within start..stop, and prints one numbered row per item of the summary.
        /// </summary>
        public static void InformationCheckSvod(DateTime start, DateTime stop)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string fn = Application.StartupPath + "\\TMP\\Сводная_статистика_по_проверкам_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";

            MSExcel x = new MSExcel(fn, true, false);
            frmWait wait = new frmWait();

            objSUBJECT[] subj = objSUBJECT.GetSUBJECTList(tpSubject.tsAll, true);
            int cnt = 0;

            dictSubjectRF srf = new dictSubjectRF();
            objSvodCheck svodVZ = new objSvodCheck();
            int x1 = 1, y1 = 1;
            /// Пишем заголовок
            object[] vals = new object[] {
                "Период с " + NullConvertor.DTtoSTR(start)+" по "+ NullConvertor.DTtoSTR(stop),
                "",
                "",
                ""};
            x.SetValue(x1, y1, 4, vals);
            x.MergeX(x1, y1, x1 + 3, true, true);
            y1++;

            object[] vals1 = new object[] {
                "№п/п",
                "Субъект",
                "Плановая",
                "Внеплановая"};
            x.SetValue(x1, y1, 4, vals1);
            y1++;
            foreach (objSUBJECT _subj in subj)
            {
                if (_subj.Num_reestr != string.Empty)
                {
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(_subj.ID);
                    if (cont != null)
                    {
                        string SRF = srf.GetRecById(cont.CONT_SB).Value[1];
                        // The variable names vz and svodVZ are reused here for inspections and
                        // their summary.
                        objSUBJECT_CHECK[] vz = objSUBJECT_CHECK.GetDoc(_subj.ID);
                        /// Проходим по всем проверкам
                        foreach (objSUBJECT_CHECK _vz in vz)
                        {
                            // The inclusive date check matches the penalty summary; a TYPE_CHECK
                            // of 1 counts as planned, 2 counts as unplanned, and any other value
                            // adds zeros to both.
                            if (_vz.DATE_IN.Date >= start.Date && _vz.DATE_IN.Date <= stop.Date)
                            {
                                svodVZ.Add(SRF,
                                    _vz.TYPE_CHECK == 1 ? 1 : 0,
                                    _vz.TYPE_CHECK == 2 ? 1 : 0);
                            }
                        }
                    }
                }
                cnt++;
                wait.ShowText("Обработка данных", subj.Length, cnt - 1);
            }
            /// Теперь печатаем сводку
            List<objSvodCheckItem> _svod = svodVZ.SortItems;
            // Rows are written in SortItems order and numbered from 1 without any grouping, with
            // one row per item.
            int _nEl = 1;
            foreach (objSvodCheckItem _el in _svod)
            {
                object[] vals2 = new object[] {
                        _nEl,
                        _el.SRF, 
                        _el.countPlan,
                        _el.countNoPlan};
                x.SetValue(x1, y1, 4, vals2);
                y1++;
                _nEl++;
            }

            wait.HideText();
            x.Save(fn);
            x.Visible = true;
        }
        /// <summary>
        /// For each region, reports how many engineers were members during start..stop and how many
        /// complaints they received in that period. It reuses objSvodCheck, whose countPlan column
        /// holds the engineer count and countNoPlan the complaint count.
        /// </summary>
        public static void InformationJalobSvod(DateTime start, DateTime stop)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string fn = Application.StartupPath + "\\TMP\\Сводная_статистика_по_жалобам_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";

            MSExcel x = new MSExcel(fn, true, false);
            frmWait wait = new frmWait();

            objSUBJECT[] subj = objSUBJECT.GetSUBJECTList(tpSubject.tsAll, true);
            int cnt = 0;

            dictSubjectRF srf = new dictSubjectRF();
            objSvodCheck svodVZ = new objSvodCheck();
            int x1 = 1, y1 = 1;
            /// Пишем заголовок
            object[] vals = new object[] {
                "Период с " + NullConvertor.DTtoSTR(start)+" по "+ NullConvertor.DTtoSTR(stop),
                "",
                "",
                ""};
            x.SetValue(x1, y1, 4, vals);
            x.MergeX(x1, y1, x1 + 3, true, true);
            y1++;

            object[] vals1 = new object[] {
                "№п/п",
                "Субъект",
                "Кол-во КИ",
                "Кол-во жалоб"};
            x.SetValue(x1, y1, 4, vals1);
            y1++;
            foreach (objSUBJECT _subj in subj)
            {
                if (_subj.Num_reestr != string.Empty)
                {
                    // A current member counts if entered in the register on or before stop. A
                    // deleted member counts if any exclusion date lies within the period. Subjects
                    // of any other type are never looked at.
                    bool _isLook = false;
                    /// Если субъект не исключен
                    if (_subj.TypeSubject == tpSubject.tsReal)
                    {
                        if (_subj.Date_reestr.Date <= stop.Date)
                            _isLook = true;
                    }
                    if (_subj.TypeSubject == tpSubject.tsDel)
                    {
                        objSUBJECT_EXCLUDE[] _ex = objSUBJECT_EXCLUDE.GetList(_subj.ID);
                        foreach (objSUBJECT_EXCLUDE ex in _ex)
                        {
                            if (ex.DATE_EX.Date >= start.Date && ex.DATE_EX.Date <= stop.Date)
                            {
                                _isLook = true;
                            }
                        }
                    }

                    if (_isLook)
                    {
                        objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(_subj.ID);
                        if (cont != null)
                        {
                            // The complaint count is taken only after the subject passes the
                            // membership test, and it counts only complaints whose DATE_IN is
                            // within the period.
                            string SRF = srf.GetRecById(cont.CONT_SB).Value[1];
                            /// Смотрим жалобы по данному субъекту
                            objSUBJECT_JALOB[] vz = objSUBJECT_JALOB.GetList(_subj.ID);
                            /// Проходим по всем жалобам
                            int _n = 0;
                            foreach (objSUBJECT_JALOB _vz in vz)
                            {
                                if (_vz.DATE_IN.Date >= start.Date && _vz.DATE_IN.Date <= stop.Date)
                                {
                                    _n++;
                                }
                            }
                            // Adding 1 counts the engineer even when _n is 0, so a region whose
                            // members had no complaints still appears with a zero complaint count.
                            svodVZ.Add(SRF, 1, _n);
                        }
                    }
                }
                cnt++;
                wait.ShowText("Обработка данных", subj.Length, cnt - 1);
            }
            /// Теперь печатаем сводку
            List<objSvodCheckItem> _svod = svodVZ.SortItems;
            // Each summary item becomes one numbered row of region, engineers and complaints, in
            // SortItems order.
            int _nEl = 1;
            foreach (objSvodCheckItem _el in _svod)
            {
                object[] vals2 = new object[] {
                        _nEl,
                        _el.SRF, 
                        _el.countPlan,
                        _el.countNoPlan};
                x.SetValue(x1, y1, 4, vals2);
                y1++;
                _nEl++;
            }

            wait.HideText();
            // Unlike the vote report, the summary reports are saved to fn before the workbook is
            // shown.
            x.Save(fn);
            x.Visible = true;
        }
        #endregion
    }
}
