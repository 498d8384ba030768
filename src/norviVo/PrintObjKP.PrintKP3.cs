/*
 * Builds a Word (.docx) map-plan document for the objects of one project with the Novacode DocX
 * library, then saves it and opens it. _PrintKP3DOCX drives the run: it checks the input, loads
 * the project's graphic data into class fields, and then calls the section writers in a fixed
 * order. That order is title page, object data, new boundary data, changed boundary data and text
 * description, with a wait window captioned for each step. The two boundary writers return their
 * row data through out parameters, and one of those results, chosen by the parent file's target
 * code, feeds DOCX_StateLine3. PB and the two area formatters turn values into printable strings
 * for the tables.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Entry point for the whole document. Failures after the input checks are caught below and
        /// reported in a message box rather than rethrown, so the caller gets no exception for
        /// them.
        /// </summary>
        public void _PrintKP3DOCX(ALLObjectInfoItem[] arrObj, OKSSostavKP _mp)
        {
            if (arrObj == null) throw new ArgumentNullException("Список объектов для печати не может быть null.");
            // Only the first object is checked. The project, the document folder and the target
            // code used below are all read from arrObj[0].
            if (arrObj.Length > 0 && arrObj[0].Project == null) throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");

            // An empty array passes both checks and returns here, before any field is changed or
            // any file is created.
            if (arrObj.Length == 0) return;

            // Проект добавляем (графические данные)
            _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);
            // mpfile is reloaded from the project file on every run, so each document is built
            // from the current point data of that file.
            mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
            // Both collections are cleared before any section is written, so points and segments
            // from an earlier print do not carry over into this document.
            _points.Clear();
            _segments.Clear();

            // The wait window is created before the try so that catch and finally can hide and
            // close it on every path.
            allWaitNoBorder fwait = new allWaitNoBorder();
            try
            {

                // The document folder comes from the first object's project file, and
                // CheckDirectory is called on it before the file path is built.
                string sDir = arrObj[0].Project.File.GetDocDir(false);
                ALLDocInfoItem.CheckDirectory(sDir);

                // The file name is fixed, so each run writes over the document saved by the
                // previous run in the same folder.
                Novacode.DocX doc = Novacode.DocX.Create(sDir + @"\Карта-план.docx");

                int intDoc = 1;
                int intReg = 1;
                if (_mp.Tabl1)
                {
                    intDoc += 3;
                }
                if (_mp.Tabl2)
                {
                    intDoc += 1;
                }

                // Page margins are set before any content is added, and the same four values are
                // applied again just before saving.
                doc.MarginLeft = 60.472443F;
                doc.MarginRight = 37.795277F;
                doc.MarginTop = 56.692917f;
                doc.MarginBottom = 22.677166f;


                // Each step follows the same pattern: show its caption in the wait window, write
                // the part, then hide the window before the next caption.
                fwait.ShowText("Титульный лист");
                DOCX_PrintTitulKP3(doc, arrObj, _mp);

                fwait.Hide();
                fwait.ShowText("Сведения об объекте землеустройства");
                // Each part after the title page starts after a section break.
                doc.InsertSectionBreak(true, true);
                DOCX_PrintCalcData2(doc, arrObj);
                fwait.Hide();
                // Both start as null and are filled only through the out parameters of the two
                // boundary writers below. Those writers must therefore run before DOCX_StateLine3
                // reads one of them.
                NewZuData_NMP aNewKP = null;
                NewZuData_NMP aChangeKP = null;
                fwait.ShowText("Сведения о местоположении границ объекта землеустройства");
                doc.InsertSectionBreak(true, true);
                // The wait window is passed on so the writer can report its own progress. aNewKP
                // receives the new boundary rows.
                DOCX_PrintNewZuData2(doc, arrObj, _mp, fwait, out aNewKP);
                fwait.Hide();
                fwait.ShowText("Сведения о местоположении измененных (уточненных) границ объекта землеустройства");
                doc.InsertSectionBreak(true, true);
                // aChangeKP receives the changed (refined) boundary rows in the same form.
                DOCX_PrintChangeZuData2(doc, arrObj, _mp, fwait, out aChangeKP);
                fwait.Hide();

                doc.InsertSectionBreak(true, true);
                // Parent files with target code 201, 203, 301 or 303 get their text description
                // from the new-boundary data; any other code, null included, uses the
                // changed-boundary data. For example, code 201 prints aNewKP and code 202 prints
                // aChangeKP.
                if (arrObj[0].FileParent.flTargetCode == "201" || arrObj[0].FileParent.flTargetCode == "203" || arrObj[0].FileParent.flTargetCode == "301" || arrObj[0].FileParent.flTargetCode == "303")
                    DOCX_StateLine3(doc, aNewKP);
                else
                    DOCX_StateLine3(doc, aChangeKP);

                doc.MarginLeft = 60.472443F;
                doc.MarginRight = 37.795277F;
                doc.MarginTop = 56.692917f;
                doc.MarginBottom = 22.677166f;

                // Save writes the document to the path given to Create, and Process.Start then
                // asks the system to open that file.
                doc.Save();
                System.Diagnostics.Process.Start(sDir + @"\Карта-план.docx");

                fwait.Close();

            }
            catch (Exception ex)
            {
                // Errors from any step end up here, including saving or opening the file. If a
                // step before Save fails, nothing is written to disk.
                fwait.Hide();
                MessageBox.Show("Ошибка при формировании плана." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // finally closes the wait window whether the run succeeded or failed.
                fwait.Close();
            }

        }

        /// <summary>
        /// Collects the title page values into a Titul_NMP and passes it to DOCX_TitulKP3. It
        /// always returns true; any failure surfaces as an exception to the caller.
        /// </summary>
        public bool DOCX_PrintTitulKP3(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, OKSSostavKP _mp)
        {
            Titul_NMP aTitul = new Titul_NMP();
            DateTime dtNow = DateTime.Now;
            aTitul.Date1 = dtNow;
            aTitul.Date2 = dtNow;
            aTitul.Date3 = dtNow;

            // This line of underscores is the archive name used when the parent file has no link
            // records.
            string stitlNameArchive = "_________________________________________________________";
            string stitlNumberReg = string.Empty;
            DateTime dtDateReg = DateTime.MinValue;

            // Link records are looked up only for the parent file of the first selected object.
            ALLLinkInformationKarta[] arrZone = ALLLinkInformationKarta.GetList(arrObjSel[0].FileParent);
            // Each record overwrites all three values, so with several records the last one in the
            // list wins. With no records the defaults above stay.
            foreach (ALLLinkInformationKarta item in arrZone)
            {
                stitlNameArchive = item.NameArchive;
                stitlNumberReg = item.NumberReg;
                dtDateReg = item.DateReg;
            }

            aTitul.ISP_NAME = stitlNameArchive;
            // Date3 ends up as the registration date when a record supplied one and as
            // DateTime.MinValue otherwise; the current time set above is discarded for it.
            aTitul.Date3 = DateTime.MinValue;
            if (dtDateReg != DateTime.MinValue) aTitul.Date3 = dtDateReg;
            aTitul.ISP_DOV = stitlNumberReg;

            // REG_NOM is filled from the first object's kpDescription, not from the link records.
            aTitul.REG_NOM = arrObjSel[0].kpDescription;

            DOCX_TitulKP3(document, aTitul);
            return true;
        }
        /// <summary>
        /// Writes the title block as a right-aligned, one-column table of 12 rows. Only rows 0 to 8
        /// get text: four heading lines, a blank line, aTitul.REG_NOM, an underline and two caption
        /// lines. Rows 9 to 11 stay empty, and of the Titul_NMP fields only REG_NOM is printed
        /// here.
        /// </summary>
        public void DOCX_TitulKP3(Novacode.DocX document, Titul_NMP aTitul)
        {
            // Create a table.
            int rows = 12;

            // AddTable builds the table in memory and its formatting is set on t. InsertTable then
            // adds it to the document and returns the inserted table, which is the one edited
            // afterwards.
            Novacode.Table t = document.AddTable(rows, 1);
            t.Alignment = Novacode.Alignment.right;
            t.Design = Novacode.TableDesign.TableNormal;
            t.AutoFit = Novacode.AutoFit.ColumnWidth;

            Novacode.Table htab = document.InsertTable(t);

            for (int r = 0; r < rows; r++)
            {
                // Rows are kept from breaking across pages, and the single cell of each row gets
                // the same fixed width.
                htab.Rows[r].BreakAcrossPages = false;
                htab.Rows[r].Cells[0].Width = 680.315f;
            }

            int row = 0;
            // Append returns the paragraph, so Font and FontSize apply to the text just appended.
            // The final assignment sets the alignment of the whole paragraph.
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append(PB("ГРАФИЧЕСКОЕ ОПИСАНИЕ")).
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            row++;
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append(PB("местоположения границ населенных пунктов, территориальных")).
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            row++;
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append(PB("зон, особо охраняемых природных территорий, зон с особыми")).
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            row++;
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append(PB("условиями использования территории")).
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            row++;
            // PB(" ") adds an empty-looking line as spacing between the heading and the object
            // text.
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append(PB(" ")).
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            row++;
            // PB turns a null or empty REG_NOM into a single space, so the row still gets a text
            // run.
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append(PB(aTitul.REG_NOM)).
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            row++;
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append(PB("________________________________________________")).
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            row++;
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append(PB("(наименование объекта, местоположение границ")).
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            row++;
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append(PB("которого описано (далее - объект)")).
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            row++;
        }

        /// <summary>
        /// Печать описания местоположения объекта
        /// </summary>
        /// <param name="document"></param>
        /// <param name="aNewZuData"></param>
        public void DOCX_StateLine3(Novacode.DocX document, NewZuData_NMP aNewZuData)
        {
            // Create a table.
            int row = 2; // Строка в которой мы добавляем данные
            int col = 0; // Столбик в который мы добавляем данные
            // The table has three columns and 10 + N rows, where N is the row count of the first
            // lstZU item. Rows 0 to 3 hold the title lines, rows 4 and 5 the column headings, row
            // 6 the column numbers, and rows 7 to 6 + N the boundary rows. With N = 5 the table
            // has 15 rows, data fills rows 7 to 11, and rows 12 to 14 stay empty. lstZU must hold
            // at least one item, and only that first item is printed.
            int rows = 10 + aNewZuData.lstZU[0].GrList.Row.Count;

            Novacode.Table t = document.AddTable(rows, 3);
            t.Alignment = Novacode.Alignment.right;
            t.Design = Novacode.TableDesign.TableNormal;
            t.AutoFit = Novacode.AutoFit.ColumnWidth;

            Novacode.Table htab = document.InsertTable(t);

            for (int r = 0; r < rows; r++)
            {
                htab.Rows[r].BreakAcrossPages = false;
                // The first two columns share one width and the third column is wider.
                htab.Rows[r].Cells[0].Width = 151.1811065673828;
                htab.Rows[r].Cells[1].Width = 151.1811065673828;
                htab.Rows[r].Cells[2].Width = 377.9527587890625;
            }
            // The last of the empty trailing rows is given a small height.
            htab.Rows[rows - 1].Height = 3.7795276641845703;

            row = 0;
            // Cells 0 to 2 of each title row are merged, so the text placed in cell 0 spans the
            // table width.
            htab.Rows[row].MergeCellsEmpty(0, 2);
            // Fixed heading text is appended directly; PB is used only for values that come from
            // data.
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append("ТЕКСТОВОЕ ОПИСАНИЕ").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            row++;
            htab.Rows[row].MergeCellsEmpty(0, 2);
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append("местоположения границ населенных пунктов,").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            row++;
            htab.Rows[row].MergeCellsEmpty(0, 2);
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append("территориальных зон").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            row++;
            htab.Rows[row].MergeCellsEmpty(0, 2);
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append(" ").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(12).
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            row++;

            // Column 2 of rows 4 and 5 is merged vertically into one heading cell. Columns 0 and 1
            // are split differently: row 4 merges them under one shared heading, and row 5 labels
            // them separately as the start and end point.
            htab.MergeCellsInColumn(2, row, row + 1);
            htab.Rows[row].Cells[2].Paragraphs.First().
            Append("Описание прохождения границы").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(11).
            Bold().
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // Row 5 of column 2 is part of the merged heading cell, so only its left and right
            // borders are set here.
            htab.Rows[row + 1].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row + 1].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // Cells 0 and 1 of row 4 are merged for the shared heading above the from and to
            // columns.
            htab.Rows[row].MergeCellsEmpty(0, 1);
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append("Прохождение границы").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(11).
            Bold().
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            row++;
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append("от точки").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(11).
            Bold().
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            htab.Rows[row].Cells[1].Paragraphs.First().
            Append("до точки").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(11).
            Bold().
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            row++;
            // Row 6 numbers the three columns 1, 2 and 3 in bold, 11 point.
            htab.Rows[row].Cells[0].Paragraphs.First().
            Append("1").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(11).
            Bold().
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            htab.Rows[row].Cells[1].Paragraphs.First().
            Append("2").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(11).
            Bold().
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            htab.Rows[row].Cells[2].Paragraphs.First().
            Append("3").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(11).
            Bold().
            Alignment = Novacode.Alignment.center;
            htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            htab.Rows[row].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
            row++;

            // Row 6, the column-number row, is flagged as a table header row.
            htab.Rows[6].TableHeader = true;
            // Copies each boundary row of the first lstZU item: Col[0] goes to the from column,
            // Col[1] to the to column and Col[2] to the description column. Each source row
            // therefore needs at least three Col entries. Data text is 11 point and not bold,
            // unlike the headings.
            for (int i = 0; i < aNewZuData.lstZU[0].GrList.Row.Count; i++)
            {
                htab.Rows[row].Cells[0].Paragraphs.First().
                Append(PB(aNewZuData.lstZU[0].GrList.Row[i].Col[0])).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(11).
                Alignment = Novacode.Alignment.center;
                htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
                htab.Rows[row].Cells[1].Paragraphs.First().
                Append(PB(aNewZuData.lstZU[0].GrList.Row[i].Col[1])).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(11).
                Alignment = Novacode.Alignment.center;
                htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
                htab.Rows[row].Cells[2].Paragraphs.First().
                Append(PB(aNewZuData.lstZU[0].GrList.Row[i].Col[2])).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(11).
                Alignment = Novacode.Alignment.center;
                htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                htab.Rows[row].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
                row++;
            }
        }

        /// <summary>
        /// Returns a single space for null or empty input and the value unchanged otherwise, so a
        /// table cell always receives some text. For example, PB(null) and PB("") both give " ",
        /// and PB("12") gives "12".
        /// </summary>
        public string PB(string val)
        {
            if (val == string.Empty) return " ";
            if (val == null) return " ";
            return val;
        }
        /// <summary>
        /// Секция реализующая значения площади. Добавляем значения если площадь меньше 1, то мы отображаем значение 
        /// с точнодстью до 2х знаков. Если нет, то округляем до целого.
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        public string GetPMSquare(double ts)
        {
            string strReturn = string.Empty;

            // Values under 1, including zero and negatives, keep two decimals, so 0.456 gives
            // 0.46. Larger values are rounded to a whole number with Math.Round's default
            // round-half-to-even rule, so 12.5 gives 12 and 13.5 gives 14. ToString uses the
            // current culture, so the decimal separator follows the system settings.
            if (ts < 1)
                strReturn = Math.Round(ts, 2).ToString();
            else
                strReturn = Math.Round(ts, 0).ToString();

            return strReturn;
        }

        /// <summary>
        /// Секция реализующая значения площади. Добавляем значения если площадь меньше 1, то мы отображаем значение 
        /// с точнодстью до 2х знаков. Если нет, то округляем до целого. Здесь значения передаются как строка.
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        public string GetPMSquareS(string s, double ts)
        {
            string strReturn = string.Empty;

            // The markers "-" and "весь" mean the area is taken from ts. Any other string is
            // parsed as the area itself, and ts is then ignored.
            if (s == "-" || s == "весь")
            {
                strReturn = GetPMSquare(ts);
            }
            else
            {
                strReturn = GetPMSquare(Convert.ToDouble(s));
            }

            return strReturn;
        }
    }
}
