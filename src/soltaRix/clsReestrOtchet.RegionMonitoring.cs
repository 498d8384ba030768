/*
 * Builds two report files in a TMP folder under the application start directory and returns each
 * file's path. SendMonitoringDataReg walks the monitoring records of each root subject. It keeps
 * those whose DATEOUT falls in the requested range and whose registrar is among the subjects
 * loaded for regcode, writing one spreadsheet line per kept record under a four-column header.
 * Reestr loads the member list and lays it out as a bordered six-column Word table, with a
 * numbered row per member and a hyperlink in the name column. Both show a progress window while
 * working and hide it before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using alvaVel;
using welsaNia;
using Novacode;
using BorderStyle = Novacode.BorderStyle;
using Orientation = Novacode.Orientation;
using soltaRix;


namespace soltaRix
{
    public partial class clsReestrOtchet
    {

        /// <summary>
        /// Выгрузка проблемных данных мониторинга регистратора в Excel
        /// </summary>
        public static string SendMonitoringDataReg(int regcode, System.DateTime min, System.DateTime max, bool all)
        {
            // Creates the TMP folder if it is absent; the report path built below points into it,
            // so saving would fail without it.
            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\TMP");

            string f_in = "";

            // With all set, the name carries the year of max and today's date. Otherwise it
            // carries the month and year of min, formatted by the current culture, so two runs for
            // the same month produce the same path.
            if (all)
                f_in = Application.StartupPath + "\\TMP\\" + regcode.ToString() + "_" + "Описание регистратора" + "_" + "Статистика ПК «Регистратор» за " + max.Year.ToString() + "_"+DateTime.Now.ToString("dd.MM.yyyy")+ ".xlsx";
            else
                f_in = Application.StartupPath + "\\TMP\\" + regcode.ToString() + "_" + "Описание регистратора" + "_" + "Статистика ПК «Регистратор» за " + min.ToString("MMMM yyyy") + ".xlsx";

           // An earlier report at the same path is removed before the workbook object is created
           // on that path.
           if (System.IO.File.Exists(f_in))
                System.IO.File.Delete(f_in);

            MSExcel f = new MSExcel(f_in, true, false);

            frmWait frW = new frmWait();

            List<webSUBJECTReg> Regs = new List<webSUBJECTReg>();

            // Subjects returned for regcode; a monitoring record is written only if its ID_REG
            // equals the ID of one of these.
            Regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls(regcode));

            List<webSRO> Filials = webSRO.GetFilials();

            webSRO filial = null;

            webSUBJECT[] roots = webSUBJECT.GetListMonByFilial(1);

            frW.ShowText("Обработка данных", roots.Length, 0);

            // row1 stays 1 for every write, while row starts at 1 for the header and is advanced
            // before each data line, so the first matching record lands on row 2.
            int row1 = 1;
            int row = 1;

            int index = 0;

            //Загаловки
            f.SetValue(row1, row, 4, new object[] { "Получатель (ФИО КИ)", "Номер КУВД", "Тип ошибки", "Описание проблемы" }, true, true);

            f.SetWidth(1, row, 30);
            f.SetWidth(2, row, 30);
            // The third and fourth columns, which receive the error type and the problem
            // description, get the wider setting.
            f.SetWidth(3, row, 50);
            f.SetWidth(4, row, 50);

            foreach (webSUBJECT sub in roots)
            {
                index++;

                List<webSUBJECTRegMonitor> Monitors = webSUBJECTRegMonitor.GetMonitors(sub.ID);
                foreach (webSUBJECTRegMonitor sstub in Monitors)
                {                    
                    // Half-open range on calendar dates. With min 1 March and max 1 April, a
                    // record dated 31 March is kept and one dated 1 April is not; time of day is
                    // ignored on both sides. If min is not earlier than max, no data line is
                    // written.
                    if ((sstub.DATEOUT.Date >= min.Date) && (sstub.DATEOUT.Date < max.Date))
                    {
                        // Linear search over Regs, repeated for each in-range record.
                        if (Regs.Find(z => z.ID == sstub.ID_REG) != null)
                        {
                            List<webSUBJECTRegMonitorStatus> Statuss = webSUBJECTRegMonitorStatus.GetStatus(sstub.ID);

                            List<string> ChekIns = new List<string>();

                            ChekIns.Add(sstub.CHECKIN);

                            //Найдем родителей
                            List<webSUBJECTRegMonitor> parentSubs = webSUBJECTRegMonitor.GetParentMonitors(sstub.ID);

                            foreach (webSUBJECTRegMonitor ssub in parentSubs)
                            {
                                ChekIns.Add(ssub.CHECKIN);
                            }

                            ChekIns = Concat(ChekIns);

                            row++;

                            filial = Filials.Find(xxx => xxx.ID_FILIAL == sub.ID_FILIAL);

                            // Columns, in order: the root subject's text form, the record number,
                            // and the full error type and description.
                            f.SetValue(row1, row, 4, new object[] { sub.ToString(false), sstub.NUM, sstub.PROBLEMA_CHECK_FULL, sstub.PROBLEMA_DESC_FULL }, true);
                        }
                    }
                }

                // Progress advances once per root subject, not per record, with index counting the
                // roots processed so far.
                frW.ShowText("Обработка данных", roots.Length, index);
            }

            frW.HideText();

            // Saves to the same path that is returned, then closes the workbook.
            f.Save(f_in);
            f.Close();


            return f_in;
        }

        /// <summary>
        /// Получение данных о реестре членов СРО
        /// </summary>
        public static string Reestr()
        {
            // Same TMP folder as the monitoring export; the file name here is fixed, so every run
            // targets the same document path.
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");

            string f_in = Application.StartupPath + "\\TMP\\Реестр членов СРО.docx";

            frmWait frW = new frmWait();

            frW.ShowText("Обработка данных", 0, 0);

            DocX doc = DocX.Create(f_in);   

                       

            doc.PageLayout.Orientation = Orientation.Landscape;

            doc.MarginLeft = 75.59055f;
            doc.MarginRight = 37.795277f;
            doc.MarginTop = 56.692917f;
            doc.MarginBottom = 37.795277f;
            

            // Title line with the current date, bold and centered.
            doc.InsertParagraph().Append("Реестр членов по состоянию на " + DateTime.Now.ToString("dd.MM.yyyy") + " с 15.06.2022").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;

            doc.InsertParagraph();

            objSUBJECT[] subjs = objSUBJECT.GetSUBJECTWebListReal();

            // One extra row for the header, and member i goes to row i+1. With an empty member
            // list, the table holds only the header row.
            Table t = doc.AddTable(subjs.Length+1, 6);
            t.Alignment = Alignment.left;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            Table table = doc.InsertTable(t);

            // Widths are set cell by cell on every row, the header included; the second and fifth
            // columns get the widest value.
            for (int i = 0; i < subjs.Length+1; i++)
            {
                table.Rows[i].Cells[0].Width = 75.59055f;
                table.Rows[i].Cells[1].Width = 302.36221f;
                table.Rows[i].Cells[2].Width = 113.3858f;
                table.Rows[i].Cells[3].Width = 113.3858f;
                table.Rows[i].Cells[4].Width = 302.36221f;
                table.Rows[i].Cells[5].Width = 75.59055f;
            }

            //Заголовки            
            table.Rows[0].Cells[0].Paragraphs.First().Append("№ п/п").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            table.Rows[0].Cells[1].Paragraphs.First().Append("Фамилия Имя Отчество").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            table.Rows[0].Cells[2].Paragraphs.First().Append("Номер в реестре СРО").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            table.Rows[0].Cells[3].Paragraphs.First().Append("Квалификационный аттестат").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            table.Rows[0].Cells[4].Paragraphs.First().Append("Субъект").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            table.Rows[0].Cells[5].Paragraphs.First().Append("Возможность брать стажеров").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;


            // Header cells get a single black border on all four sides. The data loop below
            // repeats the same borders for each cell, so the whole grid is outlined.
            for (int i=0; i < 6; i++)
            {
                table.Rows[0].Cells[i].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table.Rows[0].Cells[i].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table.Rows[0].Cells[i].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table.Rows[0].Cells[i].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            for (int i=0; i < subjs.Length; i++)
            {
                // The hyperlink text is the subject's ToString(false), and its target ends with
                // the subject ID.
                Hyperlink hyperlink = doc.AddHyperlink(subjs[i].ToString(false), new Uri("https://reestr.registry.example/GetData.aspx?userId=" + subjs[i].ID.ToString()));

                // Numbering is 1-based, matching the table row index.
                table.Rows[i+1].Cells[0].Paragraphs.First().Append((i+1).ToString()).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
                table.Rows[i+1].Cells[1].Paragraphs.First().AppendHyperlink(hyperlink).Font(new FontFamily("Times New Roman")).FontSize(11).Color(Color.Blue).Alignment = Alignment.right;
                table.Rows[i+1].Cells[2].Paragraphs.First().Append(subjs[i].Num_reestr).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.right;
                table.Rows[i+1].Cells[3].Paragraphs.First().Append(subjs[i].Num_spravka).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.right;
                table.Rows[i+1].Cells[4].Paragraphs.First().Append(subjs[i].RegionName).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.right;
                // isRuk is shown as Да or Нет.
                table.Rows[i+1].Cells[5].Paragraphs.First().Append(subjs[i].isRuk ? "Да" : "Нет").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.right;

                for (int j = 0; j < 6; j++)
                {
                    table.Rows[i + 1].Cells[j].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table.Rows[i + 1].Cells[j].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table.Rows[i + 1].Cells[j].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table.Rows[i + 1].Cells[j].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                }
            }

            doc.InsertParagraph();

            // Writes to the path given to DocX.Create, which is the path returned.
            doc.Save();

            frW.HideText();

            return f_in;
        }
    }

   
}
