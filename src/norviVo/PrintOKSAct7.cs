/*
 * Builds a survey act as a Word .docx file with the DocX library, in either a two-column layout or
 * a three-column layout, and then opens it. A caller invokes PrintActOslDOCX or PrintActOslDOCXNew
 * with a job object, the executing user and the act date. Each of these creates the document in
 * the job's folder, sets the margins, and passes the document through a public wrapper to a
 * private builder. The builder inserts one bordered table and fills it row by row, after which the
 * caller saves and launches the file. The builders read customer, engineer, contract and
 * document-list data from the job object, and format each value through PB and the date getters,
 * which turn empty inputs into a space, a dash or an underscore blank. Those getters share the
 * Day, Month and Year fields, and the flow on one instance must run in the order create, build,
 * save, open.
 */
using System;
using System.Linq;
using System.Drawing;

namespace norviVo
{
    /// <summary>
    /// Keeps no per-document state apart from the three date fields, so one instance can print
    /// several acts in turn. Each print call creates its own DocX object and its own wait form. The
    /// two builders are private, so within this class they are reached through the two public
    /// wrapper methods, which the two Print methods call.
    /// </summary>
    public class PrintOKSAct7
    {
        string _basepath;

        /// <summary>
        /// Day, Month and Year are written only on the non-MinValue branch of their getters. After
        /// a MinValue call, each field still holds what an earlier call stored, or 0 on a fresh
        /// instance.
        /// </summary>
        int Day;
        int Month;
        int Year;
        /// <summary>
        /// Genitive month names in calendar order, as written after a day number. GetMonthFromDate
        /// indexes this array with Month - 1, so it must keep exactly twelve entries in this order.
        /// Because it is a public field, an array a caller assigns here is the one read on the next
        /// call.
        /// </summary>
        public String[] NameMonth = new String[] { "января", "февраля", "марта", "апреля", "мая", "июня", "июля", "августа", "сентября", "октября", "ноября", "декабря" };

        public PrintOKSAct7()
        {
            // Templates are looked up in the DOT folder beside the running executable. _basepath
            // is only set here and is not read by the code shown.
            System.IO.FileInfo fInfoRunFile = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
            // The DirectoryInfo returned by FileInfo.Directory is turned into text by the string
            // concatenation, and a backslash plus DOT is appended to that text.
            _basepath = fInfoRunFile.Directory + "\\DOT";
        }

        /// <summary>
        /// An empty value is replaced by one space, so the underlined run that follows still has a
        /// character to underline. A null value is passed through unchanged.
        /// </summary>
        public string PB(string val)
        {
            // The == operator compares string values, so only a zero-length string matches. A
            // value made only of spaces, such as three spaces, is returned unchanged and is not
            // reduced to one space.
            if (val == string.Empty)
                return " ";
            else
                return val;
        }

        /// <summary>
        /// An empty value becomes a single space first, so even an empty field is centered as one
        /// visible character.
        /// </summary>
        public string PB(string val, int len)
        {
            // retVal starts empty and is then set either to one space or to val, so the padding
            // below always works on at least one character. A null val fails the empty test and is
            // copied into retVal, so the Length read below throws NullReferenceException.
            string retVal = string.Empty;
            if (val == string.Empty)
                retVal = " ";
            else
                retVal = val;

            // Centers val in a field of len characters by padding it with spaces. When the gap is
            // odd, the extra space goes on the right. For example, val "1990" with len 43 gives a
            // gap of 39, so 19 spaces go on the left and 20 on the right. If val is already len
            // characters or longer, it is returned unpadded and never cut.
            int ln = retVal.Length;
            // p is the left padding and p1 the right padding. Both stay 0 when no padding is
            // needed. This is how a value as long as len or longer, or a len of zero or below,
            // comes back with no spaces added.
            int p = 0;
            int p1 = 0;

            if (len > ln)
            {
                // Integer division drops the remainder. For example, with a gap of 5, p is 2 and
                // p1 is 3, so the extra space falls on the right.
                p = (len - ln) / 2;
                p1 = (len - ln) - p;
                // p1 is the gap minus its rounded-down half, so it is never below p. The check
                // against zero cannot trigger inside this branch.
                if (p1 < 0)
                    p1 = 0;
            }

            // PadLeft and PadRight on an empty string yield exactly p and p1 spaces, so the result
            // is exactly len characters whenever len exceeds the value's length. For example, "ab"
            // with len 6 has a gap of 4, so it gets two spaces on each side.
            return string.Empty.PadLeft(p, ' ') + retVal + string.Empty.PadRight(p1, ' ');
        }

        /// <summary>
        /// Подставляет прочерк, если значение пустое
        /// </summary>
        /// <param name="val">Исходное значение</param>
        /// <returns>Выходное значение</returns>
        public string PBP(string val)
        {
            // Each Replace call halves runs of doubled spaces. After four passes, a run of up to
            // 16 spaces has become one space, and longer runs may survive as more than one. A
            // value of only spaces therefore comes out as " " and is printed as "-".
            val = val.Replace("  ", " ").Replace("  ", " ").Replace("  ", " ").Replace("  ", " ");
            // A value with real content keeps single spaces at its ends. For example, "  ab  "
            // collapses to " ab " and is returned as it is. A null val never reaches this test,
            // because Replace is called on it first and throws NullReferenceException.
            if (val == string.Empty || val == " ")
                return "-";
            else
                return val;

        }

        /// <summary>
        /// A DateTime.MinValue date stands for "no date" and prints as a blank to be filled in by
        /// hand. The same rule holds for month and year. As a side effect, each getter stores the
        /// value it extracts in a field, so the Day, Month and Year fields reflect the last call
        /// made.
        /// </summary>
        public string GetDayFromDate(DateTime aDateTime)
        {
            // Only the exact DateTime.MinValue counts as missing. Any other date, even one tick
            // later, prints its day. The two underscores leave room for a two-digit day to be
            // written in by hand.
            if (aDateTime == DateTime.MinValue)
                return "__";
            else
            {
                // The field is written only here, so a MinValue call leaves Day as it was.
                Day = aDateTime.Day;
                // The day is written without a leading zero, so the 5th gives "5" and the 15th
                // gives "15". The printed width therefore changes from one date to another.
                return System.Convert.ToString(Day);
            }
        }

        public string GetYearFromDate(DateTime aDateTime)
        {
            // The four underscores give room for a four-digit year.
            if (aDateTime == DateTime.MinValue)
                return "____";
            else
            {
                // Like Day, Year is written only when a real date arrives.
                Year = aDateTime.Year;
                // The year is written as a plain integer, with no padding and no digit grouping.
                return System.Convert.ToString(Year);
            }
        }

        public string GetMonthFromDate(DateTime aDateTime)
        {
            // Eight underscores stand in for the month name, which is written as a word and is
            // wider than the numeric fields.
            if (aDateTime == DateTime.MinValue)
                return "________";
            else
            {
                // Month comes from the DateTime, so it is always between 1 and 12. The index below
                // therefore stays in range as long as NameMonth keeps twelve entries.
                Month = aDateTime.Month;
                // DateTime.Month runs from 1 to 12, so subtracting 1 indexes the genitive month
                // names starting at zero. For example, March (3) gives "марта".
                return NameMonth[Month - 1];
            }
        }

        /// <summary>
        /// Builds the old-layout act in the job's document folder, saves it and opens it with the
        /// default handler for .docx. Any failure after the null check is shown to the user in a
        /// message box and is not rethrown. A null arrObj throws before the wait form is created.
        /// </summary>
        public void PrintActOslDOCX(kiCommonType.ALLFileInfoItem arrObj, kiCommonType.itUserItem exec, DateTime dateend)
        {
            // The check runs before the wait form exists and outside the try block, so a null job
            // reaches the caller as an exception instead of a message box. ArgumentNullException
            // takes its single string argument as ParamName.
            if (arrObj == null)
                throw new ArgumentNullException("Список объектов для печати не может быть null.");

            // The form is created before the try block so that both the catch and the finally can
            // reach it. It appears only when ShowText is called.
            kiCommonType.allWaitNoBorder wf = new kiCommonType.allWaitNoBorder();

            try
            {
                // The same folder string is used to build the path passed to DocX.Create and the
                // path passed to Process.Start, so the file that opens is the one just saved.
                string fDirTup = arrObj.GetDocDir(false);
                // The job folder has to exist before DocX.Create writes the file. An existing "Акт
                // обследования.docx" in it is overwritten when the document is saved.
                kiCommonType.ALLDocInfoItem.CheckDirectory(fDirTup);

                #region Тест
                Novacode.DocX doc;
                // Create starts a new, empty document bound to this path. Nothing is written to
                // disk until Save is called further down, so a failure during the build leaves any
                // earlier file at this path untouched.
                doc = Novacode.DocX.Create(fDirTup + "\\Акт обследования.docx");

                // The margins are given in centimetres and converted at 37.795 units per cm (96
                // per inch). For example, 1.6 cm gives about 60.5.
                doc.MarginLeft = 1.6f * 37.795275590551f;
                // The right, top and bottom margins of 1.0, 1.5 and 0.6 cm come to about 37.8,
                // 56.7 and 22.7 units.
                doc.MarginRight = 1.0f * 37.795275590551f;
                doc.MarginTop = 1.5f * 37.795275590551f;
                doc.MarginBottom = 0.6f * 37.795275590551f;

                Novacode.Paragraph npTUP = null;

                // The wait text is visible only while the table is being built. It is hidden as
                // soon as the builder returns, before the file is saved.
                wf.ShowText("Титульный лист");
                // The builder appends its table to doc. The margins set just above are already in
                // place while the rows are added.
                npTUP = DOCX_ActPrintTitulMP(doc, arrObj, exec, dateend);

                wf.Hide();

                // The margins are applied again after the table has been inserted, immediately
                // before saving.
                doc.MarginLeft = 1.6f * 37.795275590551f;
                doc.MarginRight = 1.0f * 37.795275590551f;
                doc.MarginTop = 1.5f * 37.795275590551f;
                doc.MarginBottom = 0.6f * 37.795275590551f;

                // The document is saved before Process.Start, because the opened file must already
                // contain the table.
                doc.Save();
                // Process.Start runs only after Save has succeeded. If it fails, for example
                // because no program is registered for .docx, the saved file stays on disk and the
                // error still reaches the message box below.
                System.Diagnostics.Process.Start(fDirTup + "\\Акт обследования.docx");
                // On the success path the form is closed here, and the finally block closes it
                // again.
                wf.Close();

                #endregion Тест
            }
            catch (Exception e)
            {
                // On failure the wait form is hidden before the error dialog appears, so that it
                // does not cover the dialog. The finally block closes it in every case, even after
                // the Close call already made on success.
                wf.Hide();
                // Only e.Message is shown, after a fixed heading. The exception is not rethrown,
                // so the caller gets no sign that the act was not produced.
                System.Windows.Forms.MessageBox.Show("Ошибка при формировании Акта обследования." + Environment.NewLine + e.Message, "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                wf.Close();
            }
        }

        /// <summary>
        /// Same flow as PrintActOslDOCX, but with the new layout. Both methods write to the same
        /// file name, so running either one replaces the output of the other.
        /// </summary>
        public void PrintActOslDOCXNew(kiCommonType.ALLFileInfoItem arrObj, kiCommonType.itUserItem exec, DateTime dateend)
        {
            // Same null rule as in PrintActOslDOCX: a null job throws before any form, folder or
            // file is created.
            if (arrObj == null)
                throw new ArgumentNullException("Список объектов для печати не может быть null.");

            // The wait form plays the same role as in the old-layout flow: it is shown while the
            // table is built, hidden on failure and closed in finally.
            kiCommonType.allWaitNoBorder wf = new kiCommonType.allWaitNoBorder();

            try
            {
                string fDirTup = arrObj.GetDocDir(false);
                // The folder is checked before Create for the same reason as in the old-layout
                // flow. The file name written below is the same as well.
                kiCommonType.ALLDocInfoItem.CheckDirectory(fDirTup);

                #region Тест
                Novacode.DocX doc;
                // Only the builder call differs from PrintActOslDOCX. The margin, save and launch
                // steps are repeated here as they are there, so a change to one flow needs the
                // same change in the other if the two acts are to stay alike.
                doc = Novacode.DocX.Create(fDirTup + "\\Акт обследования.docx");

                // The margins are the same 1.6, 1.0, 1.5 and 0.6 cm as in the old layout,
                // converted at 37.795 units per cm.
                doc.MarginLeft = 1.6f * 37.795275590551f;
                doc.MarginRight = 1.0f * 37.795275590551f;
                doc.MarginTop = 1.5f * 37.795275590551f;
                doc.MarginBottom = 0.6f * 37.795275590551f;

                Novacode.Paragraph npTUP = null;

                wf.ShowText("Титульный лист");
                // The new-layout table has one row per document in the job, so the time spent
                // behind the wait text grows with the size of the document list.
                npTUP = DOCX_ActPrintTitulMPNew(doc, arrObj, exec, dateend);

                wf.Hide();

                // The margins are set a second time after the table, as in the old-layout flow.
                doc.MarginLeft = 1.6f * 37.795275590551f;
                doc.MarginRight = 1.0f * 37.795275590551f;
                doc.MarginTop = 1.5f * 37.795275590551f;
                doc.MarginBottom = 0.6f * 37.795275590551f;

                doc.Save();
                // The launch comes after Save, so the viewer receives the finished file.
                System.Diagnostics.Process.Start(fDirTup + "\\Акт обследования.docx");
                wf.Close();

                #endregion Тест
            }
            catch (Exception e)
            {
                // Hiding the form before the dialog keeps the dialog from being covered by it.
                wf.Hide();
                System.Windows.Forms.MessageBox.Show("Ошибка при формировании Акта обследования." + Environment.NewLine + e.Message, "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                wf.Close();
            }
        }

        /// <summary>
        /// Public pass-through to the old-layout builder. The document must already exist, and the
        /// table is added to its body after any content already there.
        /// </summary>
        public Novacode.Paragraph DOCX_ActPrintTitulMP(Novacode.DocX document, kiCommonType.ALLFileInfoItem arrObjSel, kiCommonType.itUserItem exec, DateTime dateend)
        {
            // The wrapper adds nothing of its own, so any caller outside this class gets exactly
            // the builder's behaviour.
            return DOCX_ActTitul(document, arrObjSel, exec, dateend);
        }

        /// <summary>
        /// Public pass-through to the new-layout builder. As with the old one, the document must
        /// already exist and the table is added to its body.
        /// </summary>
        public Novacode.Paragraph DOCX_ActPrintTitulMPNew(Novacode.DocX document, kiCommonType.ALLFileInfoItem arrObjSel, kiCommonType.itUserItem exec, DateTime dateend)
        {
            // Forwards all four arguments unchanged and returns the builder's result.
            return DOCX_ActTitulNew(document, arrObjSel, exec, dateend);
        }

        /// <summary>
        /// Old layout: a fixed 20-row, 2-column table in which every row merges both cells into
        /// one. The returned paragraph is always null.
        /// </summary>
        private Novacode.Paragraph DOCX_ActTitul(Novacode.DocX document, kiCommonType.ALLFileInfoItem arrObjSel, kiCommonType.itUserItem exec, DateTime dateend)
        {
            // Both branches below call GetSubject with flCustomerId. The customer row therefore
            // depends on that lookup returning an object, and its descTitulFiz or descTitulUr text
            // is what appears, centered and underlined, in row 3.
            string descfiz = arrObjSel.dpFileCustomer;
            //наименование заказчика
            int descfiz1 = arrObjSel.dpFileCustomerType;
            // A customer type of 1 takes the individual's title text. Every other value takes the
            // legal entity's text, and the dpFileCustomer value read just above is always
            // overwritten.
            if (descfiz1 == 1)
                descfiz = kiCommonType.itSubjectItem.GetSubject(arrObjSel.flCustomerId).descTitulFiz;
            else
                descfiz = kiCommonType.itSubjectItem.GetSubject(arrObjSel.flCustomerId).descTitulUr;


            // GetDocList is read once. In this layout, only the doInclude flag on each entry
            // decides whether its name reaches the list.
            kiCommonType.ALLDocInfoItem[] arrDocs = arrObjSel.GetDocList();
            string docspiskst = "";
            // Only documents marked doInclude are listed, one per line, each ending with a line
            // break. If none are marked, the list is empty and PB prints it as a single space.
            foreach (kiCommonType.ALLDocInfoItem doc in arrDocs)
            {
                // Entries with doInclude false are skipped entirely. They leave no blank line and
                // take no position in the list.
                if (doc.doInclude)
                {
                    // Every name is followed by a line break, so the list text ends with one
                    // trailing break. For example, two included documents give name one, a break,
                    // name two, and another break.
                    docspiskst = docspiskst + doc.dpFillDocNameAct + Environment.NewLine;
                }
            }
            string docspiskst1 = PB(docspiskst);


            Novacode.Paragraph np10 = null;

            // The table has twenty rows and two columns. Every hard-coded row index below, from 0
            // to 19, relies on this count.
            Novacode.Table t = document.AddTable(20, 2);
            // The table is right-aligned on the page and uses the plain TableNormal style. Every
            // visible line in it comes from the SetBorder calls on each cell.
            t.Alignment = Novacode.Alignment.right;
            t.Design = Novacode.TableDesign.TableNormal;
            // ColumnWidth autofit keeps the explicit cell widths set in the loop below, instead of
            // sizing the columns to their content.
            t.AutoFit = Novacode.AutoFit.ColumnWidth;

            // All rows are filled through tab, the table that InsertTable returns, and not through
            // t.
            Novacode.Table tab = document.InsertTable(t);

            for (int i = 0; i < 20; i++)
            {
                // BreakAcrossPages lets a tall row, such as the document list or the conclusion,
                // split over a page break instead of moving whole to the next page.
                tab.Rows[i].BreakAcrossPages = true;
                // The two widths add up to about 680 units, which is 18 cm at 37.795 units per cm.
                // After each row is merged, all of this goes to cell 0.
                tab.Rows[i].Cells[0].Width = 340.1575012207031;
                tab.Rows[i].Cells[1].Width = 340.1575012207031;
            }
            // The last row, index 19, is kept about 0.1 cm high and is left empty.
            tab.Rows[19].Height = 0.1f * 37.795275590551f;

            //1-я строка
            tab.Rows[0].MergeCellsEmpty(0, 1);
            // Each Append returns the paragraph, and the Font, FontSize and Bold calls that follow
            // apply to the text just appended. The Alignment set at the end of the chain applies
            // to the whole paragraph. The title is the only 11-point text in this layout.
            tab.Rows[0].Cells[0].Paragraphs.First().Append("АКТ ОБСЛЕДОВАНИЯ").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            // Row 0 gets top, left and right borders but no bottom one. The line under the title
            // comes from the top border that row 1 draws.
            tab.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // Rows that carry a single heading or sentence are centered vertically. Rows 3 and 4
            // use bottom and top alignment so that the customer line and its caption meet.
            tab.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //2-я строка
            tab.Rows[1].MergeCellsEmpty(0, 1);
            // The first sentence of section 1 is built from several runs in one paragraph: fixed
            // text, the object kind, more fixed text, the underlined flActKn value, and the
            // registration clause.
            tab.Rows[1].Cells[0].Paragraphs.First().Append("1. Акт обследования подготовлен в результате выполнения кадастровых работ в целях предоставления в орган регистрации прав заявления о снятии с учета ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            // The object kind is looked up by the code flActVid in a dictVidObjectValue created
            // for this call and used through the recArrayCODE cast. PB turns an empty result into
            // one space, so the sentence keeps its spacing.
            tab.Rows[1].Cells[0].Paragraphs.First().Append(PB(((xmlControl.recArrayCODE)(new kiCommonType.dictVidObjectValue())).GetValueByCode(arrObjSel.flActVid))).Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            tab.Rows[1].Cells[0].Paragraphs.First().Append(" с кадастровым №").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            // flActKn is the only underlined run in this row. Because of PB, at least one
            // underlined character remains when the value is empty.
            tab.Rows[1].Cells[0].Paragraphs.First().Append(PB(arrObjSel.flActKn)).Font(new FontFamily("Times New Roman")).FontSize(10).Bold().UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            // Only the target code "check" produces the "registered" wording. Any other code,
            // including an empty one, produces "not registered".
            if (arrObjSel.flTargetCode == "check")
                tab.Rows[1].Cells[0].Paragraphs.First().Append(", права   на   который   зарегистрированы  в  Едином государственном реестре недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            else
                tab.Rows[1].Cells[0].Paragraphs.First().Append(", права   на   который   не зарегистрированы  в  Едином государственном реестре недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;

            // Row 1 is boxed on all four sides. This closes the title box above it and the start
            // of section 2 below it.
            tab.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //3-я строка
            tab.Rows[2].MergeCellsEmpty(0, 1);
            // Row 2 has no bottom border, so the heading, the customer line in row 3 and its
            // caption in row 4 read as one box. Rows 3 and 4 draw only their left and right sides.
            tab.Rows[2].Cells[0].Paragraphs.First().Append("2. Сведения о заказчике кадастровых работ: ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            tab.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[2].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //4-я строка
            tab.Rows[3].MergeCellsEmpty(0, 1);
            // The customer text is centered and bottom-aligned, while the caption in row 4 is
            // top-aligned. This keeps the two close together across the row boundary.
            tab.Rows[3].Cells[0].Paragraphs.First().Append(PB(descfiz)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.center;
            tab.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[3].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Bottom;

            //5-я строка
            tab.Rows[4].MergeCellsEmpty(0, 1);
            // The 7-point caption under the customer line is the smallest text in the old layout.
            tab.Rows[4].Cells[0].Paragraphs.First().Append("(фамилия, имя, отчество (последнее - при наличии) физического лица, страховой номер индивидуального лицевого счета (при наличии), полное наименование юридического лица, органа государственной власти, органа местного самоуправления, иностранного юридического лица с указанием страны его регистрации (инкорпорации))").Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.center;
            tab.Rows[4].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[4].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[4].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Top;

            //6-я строка
            tab.Rows[5].MergeCellsEmpty(0, 1);
            // The section 3 heading is boxed on all sides. Each engineer field below starts a new
            // box with its own top border.
            tab.Rows[5].Cells[0].Paragraphs.First().Append("3. Сведения о кадастровом инженере и дате подготовки акта обследования:").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            tab.Rows[5].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[5].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[5].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[5].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[5].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //7-я строка
            tab.Rows[6].MergeCellsEmpty(0, 1);
            tab.Rows[6].Cells[0].Paragraphs.First().Append("Фамилия, имя, отчество (последнее - при наличии) ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            // The engineer's data comes through arrObjSel for the exec user. The full name, phone,
            // address and email take exec itself. GetKISRONUMDATE, GetKISNILS, GetKISRONAME and
            // GetKIZAK take exec.Id, and the employer row takes exec.ParentSubject.
            tab.Rows[6].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKIFullNameAct(exec))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[6].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[6].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[6].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[6].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[6].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //8-я строка
            tab.Rows[7].MergeCellsEmpty(0, 1);
            // As in every engineer row, a plain label is followed by an underlined value. The
            // value goes through PB, so an empty lookup still leaves one underlined space.
            tab.Rows[7].Cells[0].Paragraphs.First().Append("Уникальный регистрационный номер члена саморегулируемой организации кадастровых инженеров в реестре членов саморегулируемой организации кадастровых инженеров и дата внесения сведений о физическом лице в такой реестр ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[7].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKISRONUMDATE(exec.Id))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[7].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[7].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[7].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[7].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //9-я строка
            tab.Rows[8].MergeCellsEmpty(0, 1);
            tab.Rows[8].Cells[0].Paragraphs.First().Append("Страховой номер индивидуального лицевого счета в системе обязательного пенсионного страхования Российской Федерации (СНИЛС) ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[8].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKISNILS(exec.Id))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[8].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[8].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[8].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[8].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //10-я строка
            tab.Rows[9].MergeCellsEmpty(0, 1);
            // The phone is read with the whole exec object, like the full name.
            tab.Rows[9].Cells[0].Paragraphs.First().Append("Контактный телефон ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[9].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKITelefonAct(exec))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[9].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[9].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[9].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[9].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //11-я строка
            tab.Rows[10].MergeCellsEmpty(0, 1);
            tab.Rows[10].Cells[0].Paragraphs.First().Append("Почтовый адрес и адрес электронной почты, по которым осуществляется связь с кадастровым инженером ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            // The address and email are joined with ", " before PB sees them, so the text passed
            // to PB is never empty: with both parts empty, the underlined run is just ", ". The
            // value starts on a new line after the label.
            tab.Rows[10].Cells[0].Paragraphs.First().Append(Environment.NewLine + PB(arrObjSel.GetKIAdresAct(exec) + ", " + arrObjSel.GetKIEmailAct(exec))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[10].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[10].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[10].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[10].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //12-я строка
            tab.Rows[11].MergeCellsEmpty(0, 1);
            tab.Rows[11].Cells[0].Paragraphs.First().Append("Наименование саморегулируемой организации кадастровых инженеров, членом которой является кадастровый инженер ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[11].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKISRONAME(exec.Id))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[11].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[11].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[11].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[11].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //13-я строка
            tab.Rows[12].MergeCellsEmpty(0, 1);
            // The label ends with a space, and the value follows it in the same paragraph with no
            // line break.
            tab.Rows[12].Cells[0].Paragraphs.First().Append("Полное или (в случае, если имеется) сокращенное наименование юридического лица, если кадастровый инженер является работником юридического  лица, адрес юридического лица ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            // This row is keyed by exec.ParentSubject, not by the job or the customer, so its
            // content follows the subject that the user belongs to.
            tab.Rows[12].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKIUrName(exec.ParentSubject))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[12].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[12].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[12].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[12].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //14-я строка
            string strTxt71 = "Наименование, номер и дата документа, на основании которого выполняются кадастровые работы ";
            // All three getters run even when the template below replaces this string, so the Day,
            // Month and Year fields are updated from flDateDog either way. For a date on the 7th
            // of March, the fragment reads " от «7»  марта  ", followed by the year and "г.".
            string strTxt72 = " от «" + GetDayFromDate(arrObjSel.flDateDog) + "»  " + GetMonthFromDate(arrObjSel.flDateDog) + "  " + GetYearFromDate(arrObjSel.flDateDog) + "г.";
            // An empty date string is checked for instead of MinValue here. When it is empty, the
            // whole "от «..» .. г." fragment is replaced by a blank template that has the "20"
            // century prefix preprinted.
            if (kiCommonType.NullConvertorMS.DTtoSTR(arrObjSel.flDateDog) == string.Empty)
                strTxt72 = " от «  »                      20   г.";

            // A null flNumDog is joined as nothing, which gives "Договор №". It also does not
            // match string.Empty, so it gets no blank placeholder.
            string strTxt73 = "Договор №" + arrObjSel.flNumDog;
            // An empty contract number leaves an underlined blank after "№" so it can be filled in
            // by hand.
            if (arrObjSel.flNumDog == string.Empty)
                strTxt73 = "Договор №         ";

            tab.Rows[13].MergeCellsEmpty(0, 1);
            // The label run is plain. Only the contract run that follows is underlined.
            tab.Rows[13].Cells[0].Paragraphs.First().Append(strTxt71).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            // The number fragment comes first and the date fragment second, joined into one
            // underlined run. The whole contract reference is underlined as one piece, even when
            // one half is a blank template.
            tab.Rows[13].Cells[0].Paragraphs.First().Append(strTxt73 + strTxt72).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[13].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[13].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[13].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[13].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //15-я строка
            tab.Rows[14].MergeCellsEmpty(0, 1);
            tab.Rows[14].Cells[0].Paragraphs.First().Append("Дата подготовки акта обследования (число, месяц, год) ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            // Here MinValue is the only empty case. A missing dateend prints "__ ________ ____
            // г.", with each part blank. Single spaces separate the parts, unlike the double
            // spaces used in the contract date.
            tab.Rows[14].Cells[0].Paragraphs.First().Append(GetDayFromDate(dateend) + " " + GetMonthFromDate(dateend) + " " + GetYearFromDate(dateend) + " г.").Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[14].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[14].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[14].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[14].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //16-я строка
            tab.Rows[15].MergeCellsEmpty(0, 1);
            // The section 4 heading and its caption share one paragraph. The list itself goes into
            // the next row.
            tab.Rows[15].Cells[0].Paragraphs.First().Append("4. Перечень документов, использованных при подготовке акта обследования").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            // The caption is appended after a line break and without Bold, so it sits on its own
            // line in regular weight under the bold heading.
            tab.Rows[15].Cells[0].Paragraphs.First().Append(Environment.NewLine + "(наименование и реквизиты документа)").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[15].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[15].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[15].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[15].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[15].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //17-я строка
            tab.Rows[16].MergeCellsEmpty(0, 1);
            // docspiskst1 has already been through PB, and PB is applied to it again here. The
            // result is the same, because a single space is not empty.
            tab.Rows[16].Cells[0].Paragraphs.First().Append(PB(docspiskst1)).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[16].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[16].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[16].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[16].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[16].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //18-я строка
            tab.Rows[17].MergeCellsEmpty(0, 1);
            // The section 5 heading. The conclusion text itself goes into row 18.
            tab.Rows[17].Cells[0].Paragraphs.First().Append("5. Заключение кадастрового инженера").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            tab.Rows[17].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[17].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[17].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[17].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[17].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //19-я строка
            tab.Rows[18].MergeCellsEmpty(0, 1);

            // The act's own conclusion comes first. The engineer's conclusion text is appended on
            // a new line only when it is not empty, so that no trailing blank line is left.
            string strKIZAK = arrObjSel.GetKIZAK(exec.Id);
            // flActZak is always placed first. The engineer text is added after it and never
            // replaces it.
            string strKIZAK1 = arrObjSel.flActZak;
            // A null strKIZAK is not equal to string.Empty, so it still adds a line break, with
            // nothing after it.
            if (strKIZAK != string.Empty)
                strKIZAK1 = strKIZAK1 + Environment.NewLine + strKIZAK;

            // When both flActZak and the engineer text are empty, PB turns the empty result into
            // one space, so the cell is never left without a run.
            tab.Rows[18].Cells[0].Paragraphs.First().Append(PB(strKIZAK1)).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[18].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[18].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[18].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[18].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[18].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            return np10;
        }

        /// <summary>
        /// New layout: three columns with a variable number of rows. Rows 0..26 merge all three
        /// cells. Rows 27 and later keep separate cells for the document table. The returned
        /// paragraph is always null.
        /// </summary>
        private Novacode.Paragraph DOCX_ActTitulNew(Novacode.DocX document, kiCommonType.ALLFileInfoItem arrObjSel, kiCommonType.itUserItem exec, DateTime dateend)
        {
            string descfiz = arrObjSel.dpFileCustomer;
            //наименование заказчика
            int descfiz1 = arrObjSel.dpFileCustomerType;
            // In this layout the individual's text comes from descTitulFizAct, not from
            // descTitulFiz.
            if (descfiz1 == 1)
                descfiz = kiCommonType.itSubjectItem.GetSubject(arrObjSel.flCustomerId).descTitulFizAct;
            else
                descfiz = kiCommonType.itSubjectItem.GetSubject(arrObjSel.flCustomerId).descTitulUr;


            // The list is read once. Its Length sizes the table, and the loop at the end walks the
            // same array, so the number of rows and the rows filled stay in step.
            kiCommonType.ALLDocInfoItem[] arrDocs = arrObjSel.GetDocList();

            Novacode.Paragraph np10 = null;

            // One row per entry of the document list is reserved after the 29 fixed rows (indices
            // 0..28), plus one extra row at the end. With 3 documents the table has 33 rows:
            // documents fill rows 29..31 and row 32 is the thin closing row. The full list is
            // counted here, not only entries marked for inclusion, because the loop below writes
            // every entry.
            int rows_count = 30 + arrDocs.Length;

            // Three columns are needed only for the document list at the end. Every row above it
            // merges them back into one cell.
            Novacode.Table t = document.AddTable(rows_count, 3);
            // The alignment, style and autofit settings are the same as in the old layout, so
            // again the only lines come from SetBorder.
            t.Alignment = Novacode.Alignment.right;
            t.Design = Novacode.TableDesign.TableNormal;
            t.AutoFit = Novacode.AutoFit.ColumnWidth;

            // All later edits go through tab, the table returned by InsertTable.
            Novacode.Table tab = document.InsertTable(t);

            // The loop covers every row up to rows_count - 1, so the widths and page-break setting
            // apply to the header rows, the document rows and the closing row alike.
            for (int i = 0; i < rows_count; i++)
            {
                tab.Rows[i].BreakAcrossPages = true;
                // The column widths of about 68, 491 and 121 units correspond to 1.8, 13 and 3.2
                // cm. Together they make the same 18 cm as in the old layout.
                tab.Rows[i].Cells[0].Width = 68.031494140625;
                tab.Rows[i].Cells[1].Width = 491.3385925292969;
                tab.Rows[i].Cells[2].Width = 120.94488525390625;
            }
            // The last row is set to about 3.8 units high (0.1 cm at 37.795 units per cm). It
            // stays empty, since the document loop stops at row 28 + arrDocs.Length, which is one
            // below it.
            tab.Rows[rows_count - 1].Height = 0.1f * 37.795275590551f;

            //1-я строка
            tab.Rows[0].MergeCellsEmpty(0, 2);
            // MergeCellsEmpty(0, 2) joins columns 0 to 2, so each merged row's text and borders go
            // on Cells[0].
            tab.Rows[0].Cells[0].Paragraphs.First().Append("АКТ ОБСЛЕДОВАНИЯ").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            tab.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //2-я строка
            tab.Rows[1].MergeCellsEmpty(0, 2);
            // Section headings in this layout are 11-point bold, one step above the 10-point body
            // text.
            tab.Rows[1].Cells[0].Paragraphs.First().Append("1. Общие сведения о выполненных кадастровых работах:").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.left;
            //2-я строка продолжение
            tab.Rows[1].Cells[0].Paragraphs.First().Append(Environment.NewLine).Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Novacode.Alignment.left;
            // The line break before this sentence was appended in 14-point bold, so the gap below
            // the heading is taller than a 10-point break would make it.
            tab.Rows[1].Cells[0].Paragraphs.First().Append("Настоящим актом обследования в результате осмотра места нахождения объекта недвижимости подтверждаю прекращение существования").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            tab.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //3-я строка
            tab.Rows[2].MergeCellsEmpty(0, 2);
            // The object kind sits alone on this row, centered, bold and underlined, with the
            // 8-point hint of allowed kinds in row 3 directly below it. PB keeps an underlined
            // space when the lookup by flActVid returns nothing.
            tab.Rows[2].Cells[0].Paragraphs.First().Append(PB(((xmlControl.recArrayCODE)(new kiCommonType.dictVidObjectValue())).GetValueByCode(arrObjSel.flActVid))).Font(new FontFamily("Times New Roman")).FontSize(10).Bold().UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.center;
            // Rows 2 to 9 draw only left and right borders, except row 7, which also draws a top.
            // Sections 1 and 2 therefore read as boxes with no lines between their inner rows.
            tab.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[2].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //4-я строка
            tab.Rows[3].MergeCellsEmpty(0, 2);
            // The 8-point hint is centered to match the centered object kind above it.
            tab.Rows[3].Cells[0].Paragraphs.First().Append("указывается вид объекта недвижимости: здание, сооружение, помещение, машино-место, объект незавершенного строительства").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.center;
            tab.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[3].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //5-я строка
            tab.Rows[4].MergeCellsEmpty(0, 2);
            tab.Rows[4].Cells[0].Paragraphs.First().Append("с кадастровым номером ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            // The eight spaces on each side lengthen the underline around the vellenixl number.
            tab.Rows[4].Cells[0].Paragraphs.First().Append("        " + PB(arrObjSel.flActKn) + "        ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            // The line break ends the fixed text, so the registration status starts on its own
            // line.
            tab.Rows[4].Cells[0].Paragraphs.First().Append(", права на который" + Environment.NewLine).Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            // Both status strings are padded to 23 characters. "зарегистрированы" has 16 letters
            // plus 4 leading and 3 trailing spaces. "не зарегистрированы" has 19 characters plus 2
            // spaces on each side. The underline is therefore the same length either way.
            if (arrObjSel.flTargetCode == "check")
                tab.Rows[4].Cells[0].Paragraphs.First().Append("    зарегистрированы   ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            else
                tab.Rows[4].Cells[0].Paragraphs.First().Append("  не зарегистрированы  ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            // The sentence resumes after the underlined status in plain bold, with no space added
            // in the code. The padding inside the status string supplies the spacing.
            tab.Rows[4].Cells[0].Paragraphs.First().Append("в Едином государственном реестре недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
            tab.Rows[4].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[4].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[4].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //6-я строка
            tab.Rows[5].MergeCellsEmpty(0, 2);
            // The hint listing both allowed statuses is split over rows 5 and 6. Row 6 indents the
            // second option with leading spaces.
            tab.Rows[5].Cells[0].Paragraphs.First().Append("(указать нужное: зарегистрированы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
            tab.Rows[5].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[5].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[5].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //7-я строка
            tab.Rows[6].MergeCellsEmpty(0, 2);
            // The indent and the closing parenthesis belong to the same hint text that row 5
            // starts.
            tab.Rows[6].Cells[0].Paragraphs.First().Append("     не зарегистрированы)").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
            tab.Rows[6].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[6].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[6].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //8-я строка
            tab.Rows[7].MergeCellsEmpty(0, 2);
            // The section 2 heading and the date of cessation share one paragraph: the bold
            // heading, the underlined 43-character field, and then a closing period.
            tab.Rows[7].Cells[0].Paragraphs.First().Append("2. Дата (число, месяц, год) или год прекращения существования объекта недвижимости (гибели, уничтожения, сноса) ").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.left;
            // The date the object ceased to exist is centered in a field 43 characters wide. An
            // empty value still produces an underlined blank 43 characters long.
            tab.Rows[7].Cells[0].Paragraphs.First().Append(PB(arrObjSel.flDead, 43)).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[7].Cells[0].Paragraphs.First().Append(".").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.left;
            // Row 7 draws a top border, which separates section 2 from the status hint above it.
            tab.Rows[7].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[7].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[7].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[7].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //9-я строка
            tab.Rows[8].MergeCellsEmpty(0, 2);
            // The leading spaces push this small-print hint under the underlined field on the row
            // above. Changing the font size or the width of the field moves it out of line.
            tab.Rows[8].Cells[0].Paragraphs.First().Append("                                                            указывается при наличии у заказчика").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
            // Rows 8 and 9 carry no value. They only hold the small-print hint under the cessation
            // field.
            tab.Rows[8].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[8].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[8].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //10-я строка
            tab.Rows[9].MergeCellsEmpty(0, 2);
            // The second hint line has more leading spaces than the first, so it depends on the
            // same font size and field width to stay aligned.
            tab.Rows[9].Cells[0].Paragraphs.First().Append("                                                                   соответствующих сведений").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
            tab.Rows[9].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[9].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[9].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //11-я строка
            tab.Rows[10].MergeCellsEmpty(0, 2);
            // The section 3 heading, boxed on all four sides. Each engineer row below opens with
            // its own top border.
            tab.Rows[10].Cells[0].Paragraphs.First().Append("3. Сведения о кадастровом инженере:").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.left;
            tab.Rows[10].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[10].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[10].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[10].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[10].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //12-я строка
            tab.Rows[11].MergeCellsEmpty(0, 2);
            tab.Rows[11].Cells[0].Paragraphs.First().Append("Фамилия, имя, отчество (последнее - при наличии) ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            // The full name uses the same call as in the old layout. Here the row also draws a
            // bottom border, so the name row is fully boxed.
            tab.Rows[11].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKIFullNameAct(exec))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[11].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[11].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[11].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[11].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[11].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //13-я строка
            tab.Rows[12].MergeCellsEmpty(0, 2);
            tab.Rows[12].Cells[0].Paragraphs.First().Append("Уникальный регистрационный номер члена саморегулируемой организации кадастровых инженеров в реестре членов саморегулируемой организации кадастровых инженеров и дата внесения сведений о физическом лице в такой реестр ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            // Rows 12 to 17 each pair a plain label with an underlined value from arrObjSel,
            // passed through PB so that an empty value still leaves one underlined space.
            tab.Rows[12].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKISRONUMDATE(exec.Id))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[12].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[12].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[12].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[12].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //14-я строка
            tab.Rows[13].MergeCellsEmpty(0, 2);
            tab.Rows[13].Cells[0].Paragraphs.First().Append("Страховой номер индивидуального лицевого счета в системе обязательного пенсионного страхования Российской Федерации (СНИЛС) ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[13].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKISNILS(exec.Id))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[13].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[13].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[13].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[13].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //15-я строка
            tab.Rows[14].MergeCellsEmpty(0, 2);
            tab.Rows[14].Cells[0].Paragraphs.First().Append("Контактный телефон ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[14].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKITelefonAct(exec))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[14].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[14].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[14].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[14].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //16-я строка
            tab.Rows[15].MergeCellsEmpty(0, 2);
            tab.Rows[15].Cells[0].Paragraphs.First().Append("Почтовый адрес и адрес электронной почты, по которым осуществляется связь с кадастровым инженером ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            // As in the old layout, the joined address and email are never empty when they reach
            // PB, so with no data the underlined run is ", ".
            tab.Rows[15].Cells[0].Paragraphs.First().Append(Environment.NewLine + PB(arrObjSel.GetKIAdresAct(exec) + ", " + arrObjSel.GetKIEmailAct(exec))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[15].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[15].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[15].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[15].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //17-я строка
            tab.Rows[16].MergeCellsEmpty(0, 2);
            tab.Rows[16].Cells[0].Paragraphs.First().Append("Наименование саморегулируемой организации кадастровых инженеров, членом которой является кадастровый инженер ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[16].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKISRONAME(exec.Id))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[16].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[16].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[16].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[16].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //18-я строка
            tab.Rows[17].MergeCellsEmpty(0, 2);
            tab.Rows[17].Cells[0].Paragraphs.First().Append("Полное или (в случае, если имеется) сокращенное наименование юридического лица, если кадастровый инженер является работником юридического  лица, адрес юридического лица ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            // The employer row is keyed by exec.ParentSubject here too.
            tab.Rows[17].Cells[0].Paragraphs.First().Append(PB(arrObjSel.GetKIUrName(exec.ParentSubject))).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[17].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[17].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[17].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[17].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            //19-я строка
            string strTxt71 = "Наименование, номер и дата документа, на основании которого выполняются кадастровые работы ";
            // The contract fragment follows the same rule as in the old layout: an empty date
            // string or an empty number is replaced by a blank template.
            string strTxt72 = " от «" + GetDayFromDate(arrObjSel.flDateDog) + "»  " + GetMonthFromDate(arrObjSel.flDateDog) + "  " + GetYearFromDate(arrObjSel.flDateDog) + "г.";
            if (kiCommonType.NullConvertorMS.DTtoSTR(arrObjSel.flDateDog) == string.Empty)
                strTxt72 = " от «  »                      20   г.";

            string strTxt73 = "Договор №" + arrObjSel.flNumDog;
            if (arrObjSel.flNumDog == string.Empty)
                strTxt73 = "Договор №         ";

            // The contract row takes its text from strTxt73 and strTxt72 as built just above. The
            // label stays plain and the contract reference is underlined.
            tab.Rows[18].MergeCellsEmpty(0, 2);
            tab.Rows[18].Cells[0].Paragraphs.First().Append(strTxt71).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            // The number fragment comes before the date fragment, as in the old layout.
            tab.Rows[18].Cells[0].Paragraphs.First().Append(strTxt73 + strTxt72).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[18].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[18].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[18].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[18].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //20-я строка
            tab.Rows[19].MergeCellsEmpty(0, 2);
            // In this layout the customer section is numbered 4 and comes after the engineer and
            // contract data.
            tab.Rows[19].Cells[0].Paragraphs.First().Append("4. Сведения о заказчике кадастровых работ: ").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.left;
            tab.Rows[19].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[19].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[19].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[19].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //21-я строка
            tab.Rows[20].MergeCellsEmpty(0, 2);
            // descfiz here is either descTitulFizAct or descTitulUr. It is centered, underlined
            // and bottom-aligned so that it meets the 8-point caption in row 21.
            tab.Rows[20].Cells[0].Paragraphs.First().Append(PB(descfiz)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.center;
            tab.Rows[20].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[20].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[20].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Bottom;

            //22-я строка
            tab.Rows[21].MergeCellsEmpty(0, 2);
            // The caption is top-aligned and the row above is bottom-aligned, so the value and its
            // caption meet at the row boundary.
            tab.Rows[21].Cells[0].Paragraphs.First().Append("(фамилия, имя, отчество (последнее - при наличии) физического лица, страховой номер индивидуального лицевого счета (при наличии), полное наименование юридического лица, органа государственной власти, органа местного самоуправления, иностранного юридического лица с указанием страны его регистрации (инкорпорации))").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.center;
            tab.Rows[21].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[21].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[21].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Top;

            //23-я строка
            tab.Rows[22].MergeCellsEmpty(0, 2);
            // The section 5 heading, boxed on all sides, followed by the conclusion text in row
            // 23.
            tab.Rows[22].Cells[0].Paragraphs.First().Append("5. Заключение кадастрового инженера").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.left;
            tab.Rows[22].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[22].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[22].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[22].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[22].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //24-я строка
            tab.Rows[23].MergeCellsEmpty(0, 2);

            // The engineer's conclusion is appended to the act's conclusion only when it is not
            // empty.
            string strKIZAK = arrObjSel.GetKIZAK(exec.Id) ;
            string strKIZAK1 = arrObjSel.flActZak;
            // A null engineer text still passes this test and adds an empty line after flActZak.
            if (strKIZAK != string.Empty)
                strKIZAK1 = strKIZAK1 + Environment.NewLine + strKIZAK;

            // PB gives one space when both conclusion parts are empty, so the boxed row still
            // holds a run.
            tab.Rows[23].Cells[0].Paragraphs.First().Append(PB(strKIZAK1)).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[23].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[23].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[23].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[23].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[23].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //25-я строка
            tab.Rows[24].MergeCellsEmpty(0, 2);
            tab.Rows[24].Cells[0].Paragraphs.First().Append("6. Дата подготовки акта обследования (число, месяц, год) ").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.left;
            // The preparation date comes from dateend. Unless it is MinValue, these are the last
            // getter calls in the builder, so Day, Month and Year end up holding its parts.
            tab.Rows[24].Cells[0].Paragraphs.First().Append(GetDayFromDate(dateend) + " " + GetMonthFromDate(dateend) + " " + GetYearFromDate(dateend) + " г.").Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
            tab.Rows[24].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[24].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[24].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[24].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[24].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //26-я строка
            tab.Rows[25].MergeCellsEmpty(0, 2);
            // The signature label is followed by a line break, a run of underscores and another
            // line break, which leaves blank space above and below the line inside the boxed row.
            tab.Rows[25].Cells[0].Paragraphs.First().Append("Подпись и печать кадастрового инженера (при подготовке акта обследования в форме бумажного документа)").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[25].Cells[0].Paragraphs.First().Append(Environment.NewLine).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[25].Cells[0].Paragraphs.First().Append("______________________________________________________________________").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[25].Cells[0].Paragraphs.First().Append(Environment.NewLine).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            tab.Rows[25].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[25].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[25].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[25].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[25].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //27-я строка
            tab.Rows[26].MergeCellsEmpty(0, 2);
            // The section 7 heading. The documents follow as a three-column table from row 27
            // onward.
            tab.Rows[26].Cells[0].Paragraphs.First().Append("7. Перечень документов, использованных при подготовке акта обследования").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.left;
            tab.Rows[26].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[26].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[26].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[26].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[26].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //28-я строка
            tab.Rows[27].Cells[0].Paragraphs.First().Append("№ п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.center;
            // Row 27 is not merged, so each of its three cells gets its own header text and a full
            // box of four borders.
            tab.Rows[27].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            tab.Rows[27].Cells[1].Paragraphs.First().Append("Наименование и реквизиты документа").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.center;
            tab.Rows[27].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            tab.Rows[27].Cells[2].Paragraphs.First().Append("Отметка о включении в приложение").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.center;
            tab.Rows[27].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[27].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //29-я строка
            tab.Rows[28].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.center;
            // Row 28 numbers the columns 1, 2 and 3, each boxed and centered, before any document
            // row.
            tab.Rows[28].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            tab.Rows[28].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.center;
            tab.Rows[28].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            tab.Rows[28].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.center;
            tab.Rows[28].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tab.Rows[28].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //30-я строка
            int n = 0;
            // Row 28 holds the column numbers 1, 2 and 3, so the first document goes to row 29 and
            // is numbered 1. Every entry of arrDocs is written here, whatever its doInclude flag.
            // The third column shows "Прилагается" only when doInMPlan is true and shows "-"
            // otherwise.
            foreach (kiCommonType.ALLDocInfoItem doc in arrDocs)
            {
                // n counts from 1, so it is both the printed position and the offset from row 28.
                // The last document lands at row 28 + arrDocs.Length, one above the thin closing
                // row. With no documents the loop is skipped and row 29 is the closing row.
                n++;
                tab.Rows[28+n].Cells[0].Paragraphs.First().Append(n.ToString()).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.center;
                tab.Rows[28+n].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
                // Document names pass through PB, so an empty name still leaves a space in the
                // cell. Names are left-aligned, while the number and mark columns are centered.
                tab.Rows[28+n].Cells[1].Paragraphs.First().Append(PB(doc.dpFillDocNameAct)).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
                tab.Rows[28+n].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
                // The mark cell depends only on doInMPlan. doInclude, which filters the old-layout
                // list, is not read in this layout.
                tab.Rows[28+n].Cells[2].Paragraphs.First().Append((doc.doInMPlan == false ? "-" : "Прилагается")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.center;
                tab.Rows[28+n].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tab.Rows[28+n].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
            }

            return np10;
        }
    }
}
