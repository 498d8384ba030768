/*
 * Drives the register control's report menu items end to end and checks the files they write. Each
 * test calls Register for a freshly hosted control signed in as "sro". It creates members in one
 * region, adding penalties, checks, complaints, exclusions, fees or documents as the report needs.
 * It then fires a menu handler by name, answering any dialog it opens, and closes the host form.
 * Last, it reads the newest matching report from the TMP folder as a grid of strings and asserts
 * on the rows. All created records carry register numbers starting with 9300, so Register can
 * sweep what an interrupted run left behind before the next test builds its own data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The SRO register's Отчеты: complaints/inspections/penalties summaries, registrators' remarks, the register forms.</summary>
    [Collection("db")]
    public class SroReportsTests
    {
        /// <summary>
        /// Every report that groups by region is asserted against this region's totals, so those
        /// totals hold only what the running test created; a second test adding members here would
        /// change the counts.
        /// </summary>
        const int Region = 67; // Тамбовская область: no other test puts a member there

        /// <summary>
        /// Prepares the database, removes leftovers, and returns a hosted control signed in as the
        /// "sro" user; every test calls it first.
        /// </summary>
        static ucMain Register()
        {
            Db.Use();
            // Deletes every subject, of any kind, whose register number starts with 9300, which is
            // the prefix all members built here use. A test that failed before its own Delete
            // calls would otherwise leave rows that break the next run's Single lookups and region
            // counts. A member made with an empty number is not swept here.
            foreach (objSUBJECT left in objSUBJECT.GetSUBJECTList(tpSubject.tsAll, true).Where(x => x.Num_reestr.StartsWith("9300"))) left.Delete();
            // The control is created and hosted before SetUser is called, so the user is applied
            // to a control that already sits on a form; the tests later reach that form through
            // uc.FindForm.
            var uc = new ucMain();
            Ui.Host(uc);
            uc.SetUser(objUserItem.GetUser("sro"), true);
            return uc;
        }

        /// <summary>
        /// Gives a unique surname-like text of "От" plus eight hex digits, so a member's row can be
        /// found by exact cell match even when the shared database holds many others.
        /// </summary>
        static string Token() { return "От" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>A member of the region with a register number, registered on the given day.</summary>
        static objSUBJECT Member(tpSubject type, string num, DateTime registered, string docs = "", string ros = "", string protocol = "12")
        {
            // The fresh Token is the surname, later read back as F_Subject. "А-" plus the number
            // is a text the register, inspection and general reports echo, and the registration
            // day fills three date slots. The protocol defaults to "12"; the Росреестр test
            // expects "Протокол №12" with the registration day.
            objSUBJECT m = objSUBJECT.Add(type, Token(), "Лев", "Ильич", "", docs, num, registered, protocol, registered,
                registered, DateTime.MinValue, "А-" + num, DateTime.MinValue, -1, 0, ros, tpSex.Нет_данных);
            // Puts the member into the test region through its contact record; without this the
            // member would fall into no region and the region-grouped reports would not count it.
            objSUBJECT_CONT.GetContBySub(m.ID).Update(m.ID, -1, Region, "", "", "", "", "", "", "");
            return m;
        }

        /// <summary>
        /// Looks up a penalty measure's id by its first dictionary value. Single throws when the
        /// name is missing or appears twice, which fails the test early instead of adding a penalty
        /// of the wrong kind.
        /// </summary>
        static long Mera(string name)
        {
            return AllDictionary.GetDictionary().dictTypeMera.Records.Single(r => r.Value[0] == name).Id;
        }

        /// <summary>Runs a menu item whose report asks for a period first.</summary>
        static void Period(ucMain uc, string handler, DateTime start, DateTime stop)
        {
            // The handler runs inside Ui.Dialogs, whose callback receives the dialog window. It
            // writes the two period dates into the named date controls and accepts with OK, so the
            // report is built for exactly this period.
            Ui.Dialogs(() => Ui.Call(uc, handler, uc, EventArgs.Empty), w =>
            {
                Ui.Get<alvaVel.ucTextDate>(w, "ucDateStart").ucDateValue = start;
                Ui.Get<alvaVel.ucTextDate>(w, "ucDateEnd").ucDateValue = stop;
                w.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// Picks the latest file in the TMP folder under the application's startup path whose name
        /// starts with the prefix and which was written at or after start. Report names end in a
        /// stamp of the run, so the prefix alone is matched. Last throws when no file qualifies,
        /// which fails a test whose report was never written.
        /// </summary>
        static string Newest(string prefix, DateTime start)
        {
            // Tests take start one second before the call, so a file stamped within the same
            // second as the handler still passes the LastWriteTime filter.
            return new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "TMP")).GetFiles(prefix + "*")
                .Where(x => x.LastWriteTime >= start).OrderBy(x => x.LastWriteTime).Last().FullName;
        }

        /// <summary>
        /// Array Contains compares whole cells, so the text must equal a cell exactly; a substring
        /// does not match. Single throws on no match and on two rows, so each looked-up text must
        /// be unique in the sheet.
        /// </summary>
        static string[] Row(string[][] rows, string text) { return rows.Single(r => r.Contains(text)); }

        /// <summary>The first sheet's texts by the cells' columns (empty where nothing is written).</summary>
        static string[][] Grid(string file)
        {
            // Opens the workbook read-only with the OpenXml SDK, so reading never changes the
            // report on disk.
            using (var doc = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(file, false))
            {
                // Shared strings are collected once by index. The null-conditional gives null when
                // the workbook has no shared string table, in which case every cell is read from
                // its own text.
                var shared = doc.WorkbookPart.SharedStringTablePart?.SharedStringTable.Elements<DocumentFormat.OpenXml.Spreadsheet.SharedStringItem>().Select(x => x.InnerText).ToArray();
                // Only rows written to the sheet are returned, in order, so rows[0] is the first
                // written row and not necessarily sheet row 1; indices below count written rows.
                return doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>().Select(r =>
                {
                    // Each row is spread into 60 slots by column letter, so a cell beyond column
                    // BH has no slot. Gaps stay null until the final Select turns them into empty
                    // strings, which lets assertions expect "" for blank columns.
                    var row = new string[60];
                    // The column letters of the cell reference convert base 26 with A as 1: "AB"
                    // gives 1·26+2 = 28, minus 1 is slot 27. A shared-string cell is looked up in
                    // the table; any other cell yields its inner text. A date stored as a number
                    // therefore comes back as its OLE Automation serial, which is why tests
                    // compare dates with ToOADate().ToString().
                    foreach (var c in r.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>())
                        row[c.CellReference.Value.TakeWhile(char.IsLetter).Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1) - 1] =
                            c.DataType != null && c.DataType.Value == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString ? shared[int.Parse(c.CellValue.Text)] : c.InnerText;
                    return row.Select(x => x ?? "").ToArray();
                }).ToArray();
            }
        }

        /// <summary>
        /// Adds two penalties for an acting member and one for an excluded member, then checks that
        /// only the acting member's two appear, ordered by date, with region, register number,
        /// measure and date in cells 2, 4, 5 and 6.
        /// </summary>
        [Fact]
        public void PenaltyListHasARowForEachPenaltyOfActingMembersOnly()
        {
            // This report asks for no period, so the handler is called directly rather than
            // through Period.
            var uc = Register();
            objSUBJECT m = Member(tpSubject.tsReal, "930001", DateTime.Today), gone = Member(tpSubject.tsDel, "930002", DateTime.Today);
            objSUBJECT_VZ.Add(m.ID, -1, "1", new DateTime(2041, 3, 1), DateTime.MinValue, Mera("Предупреждение"), DateTime.MinValue, "");
            objSUBJECT_VZ.Add(m.ID, -1, "2", new DateTime(2041, 4, 1), DateTime.MinValue, Mera("Штраф"), DateTime.MinValue, "");
            objSUBJECT_VZ.Add(gone.ID, -1, "3", new DateTime(2041, 4, 1), DateTime.MinValue, Mera("Штраф"), DateTime.MinValue, "");
            // Taken after the data is written and just before the handler runs, so Newest cannot
            // pick a report written by an earlier test.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "tsInfoVz_Click", uc, EventArgs.Empty);
            // The host form is closed before any assertion, so a failing assertion does not leave
            // a form open for later tests.
            uc.FindForm().Close();

            string[][] rows = SroTests.Sheet(Newest("Статистика_по_взысканиям_на_", start));
            Assert.Equal(new[] { "Тамбовская область|930001|Предупреждение|01.03.2041", "Тамбовская область|930001|Штраф|01.04.2041" },
                rows.Where(r => r.Contains(m.ToString(false))).Select(r => string.Join("|", r[2], r[4], r[5], r[6])).ToArray());
            Assert.DoesNotContain(rows, r => r.Contains(gone.ToString(false)));
            m.Delete();
            gone.Delete();
        }

        /// <summary>
        /// The member is excluded, yet its warnings are still summed. The warnings on the period's
        /// first and last days make the 2, so both ends count. The warning a day after the end is
        /// left out, and the fine inside the period shows in none of the three counts.
        /// </summary>
        [Fact]
        public void PenaltySummaryCountsTheWarningsOfThePeriodUnderTheRegion()
        {
            var uc = Register();
            objSUBJECT m = Member(tpSubject.tsDel, "930003", DateTime.Today);
            objSUBJECT_VZ.Add(m.ID, -1, "1", new DateTime(2042, 3, 1), DateTime.MinValue, Mera("Предупреждение"), DateTime.MinValue, "");
            objSUBJECT_VZ.Add(m.ID, -1, "2", new DateTime(2042, 3, 31), DateTime.MinValue, Mera("Предупреждение"), DateTime.MinValue, "");
            objSUBJECT_VZ.Add(m.ID, -1, "3", new DateTime(2042, 3, 5), DateTime.MinValue, Mera("Штраф"), DateTime.MinValue, "");
            objSUBJECT_VZ.Add(m.ID, -1, "4", new DateTime(2042, 4, 1), DateTime.MinValue, Mera("Предупреждение"), DateTime.MinValue, "");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Period(uc, "toolStripMenuItem3_Click", new DateTime(2042, 3, 1), new DateTime(2042, 3, 31));
            uc.FindForm().Close();

            string[][] rows = SroTests.Sheet(Newest("Сводная_статистика_по_взысканиям_на_", start));
            Assert.Equal("Период с 01.03.2042 по 31.03.2042", rows[0][0]);
            // The row just above the member's row must start with an empty cell and the region
            // name. That places the member under the region's heading row rather than only
            // somewhere in the sheet.
            Assert.Equal(new[] { "", "Тамбовская область" }, rows[rows.ToList().FindIndex(r => r.Contains(m.ToString(false))) - 1].Take(2).ToArray());
            // Row returns the full 60-slot row padded with empty strings, so the expected array
            // must match the row's full length and not just its first cells.
            Assert.Equal(new[] { "1", m.ToString(false), "0", "2", "0" }, Row(rows, m.ToString(false)));
            m.Delete();
        }

        /// <summary>
        /// Four checks go in with the type value 1 or 2 as the fourth argument. In the chosen year
        /// there are two checks of type 1, one for the acting member and one for the excluded
        /// member, and one of type 2; the next year's check is outside. The region row therefore
        /// expects 2 and 1. The excluded member's check is counted.
        /// </summary>
        [Fact]
        public void InspectionSummaryCountsPlannedAndUnscheduledOfThePeriodByRegion()
        {
            var uc = Register();
            objSUBJECT m = Member(tpSubject.tsReal, "930004", DateTime.Today), gone = Member(tpSubject.tsDel, "930005", DateTime.Today);
            // Each tuple is member, check type and year; every check is dated 1 June of its year,
            // so the period of a whole year holds exactly the three dated in that year.
            foreach (var c in new[] { Tuple.Create(m, 1, 2043), Tuple.Create(m, 2, 2043), Tuple.Create(gone, 1, 2043), Tuple.Create(m, 1, 2044) })
                objSUBJECT_CHECK.Add(c.Item1.ID, -1, 1, c.Item2, 0, "Проверка", "", new DateTime(c.Item3, 6, 1), DateTime.MinValue, DateTime.MinValue, "", "");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Period(uc, "toolStripMenuItem11_Click", new DateTime(2043, 1, 1), new DateTime(2043, 12, 31));
            uc.FindForm().Close();

            string[][] rows = SroTests.Sheet(Newest("Сводная_статистика_по_проверкам_на_", start));
            // Skip(1) drops the region name cell and compares the two counts that follow with the
            // empty cells after them, so any extra non-empty cell fails the test.
            Assert.Equal(new[] { "Тамбовская область", "2", "1" }, Row(rows, "Тамбовская область").Skip(1).ToArray());
            m.Delete();
            gone.Delete();
        }

        /// <summary>
        /// Members in scope are the acting one registered before the period and the one excluded
        /// inside it. The one excluded the day before the period starts and the one registered
        /// after it are left out. The member count is therefore 2. Of the four complaints dated
        /// within the period, only the two of those in-scope members count, so the complaint count
        /// is also 2; the acting member's complaint of the previous year is outside.
        /// </summary>
        [Fact]
        public void ComplaintSummaryCountsMembersInScopeAndComplaintsOfThePeriod()
        {
            var uc = Register();
            objSUBJECT acting = Member(tpSubject.tsReal, "930006", DateTime.Today), later = Member(tpSubject.tsReal, "930007", new DateTime(2046, 1, 1)),
                gone = Member(tpSubject.tsDel, "930008", DateTime.Today), goneBefore = Member(tpSubject.tsDel, "930009", DateTime.Today);
            // The exclusion date is the sixth argument. The goneBefore exclusion falls on the last
            // day before the period, which checks that the lower bound compares against the period
            // start exactly.
            objSUBJECT_EXCLUDE.Add(gone.ID, 1, 1, "", "5", new DateTime(2045, 2, 1), DateTime.Today);
            objSUBJECT_EXCLUDE.Add(goneBefore.ID, 1, 1, "", "6", new DateTime(2044, 12, 31), DateTime.Today);
            foreach (var j in new[] { Tuple.Create(acting, 2045), Tuple.Create(acting, 2044), Tuple.Create(gone, 2045), Tuple.Create(goneBefore, 2045), Tuple.Create(later, 2045) })
                objSUBJECT_JALOB.Add(j.Item1.ID, "ж", new DateTime(j.Item2, 3, 1), "", DateTime.MinValue, "Иванов", "", DateTime.MinValue, "", 0, 1, 1);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Period(uc, "toolStripMenuItem69_Click", new DateTime(2045, 1, 1), new DateTime(2045, 12, 31));
            uc.FindForm().Close();

            string[][] rows = SroTests.Sheet(Newest("Сводная_статистика_по_жалобам_на_", start));
            Assert.Equal(new[] { "Тамбовская область", "2", "2" }, Row(rows, "Тамбовская область").Skip(1).ToArray());
            foreach (objSUBJECT s in new[] { acting, later, gone, goneBefore }) s.Delete();
        }
        /// <summary>A complaint with its unscheduled check and the check's penalty share a row; a penalty of no check has its own.</summary>
        [Fact]
        public void ComplaintsChecksAndPenaltiesOfThePeriodShareTheirRows()
        {
            // One complaint starts an unscheduled check whose penalty follows. A second complaint
            // falls in the next year, outside the period. A warning with no check stands alone.
            // The report should therefore show exactly two rows for the member.
            var uc = Register();
            objSUBJECT m = Member(tpSubject.tsReal, "930010", DateTime.Today);
            objSUBJECT_JALOB j = objSUBJECT_JALOB.Add(m.ID, "7-ж", new DateTime(2047, 2, 1), "", DateTime.MinValue, "Управление Росреестра", "Граница", DateTime.MinValue, "Обоснована", 0, 1, 1);
            objSUBJECT_JALOB.Add(m.ID, "8-ж", new DateTime(2048, 2, 1), "", DateTime.MinValue, "Иванов", "", DateTime.MinValue, "", 0, 1, 1);
            // The check is linked to the complaint by passing j.ID as the second argument, and the
            // penalty below to the check by c.ID. These links are what put complaint, check and
            // penalty on one row.
            objSUBJECT_CHECK c = objSUBJECT_CHECK.Add(m.ID, j.ID, 1, 2, 0, "Проверка", "", new DateTime(2047, 3, 1), new DateTime(2047, 2, 20), DateTime.MinValue, "", "");
            objSUBJECT_VZ.Add(m.ID, c.ID, "9", new DateTime(2047, 3, 2), DateTime.MinValue, Mera("Штраф"), DateTime.MinValue, "по проверке");
            // The -1 in place of a check id leaves this warning unlinked, so it gets a row of its
            // own with the check cells empty.
            objSUBJECT_VZ.Add(m.ID, -1, "10", new DateTime(2047, 5, 1), DateTime.MinValue, Mera("Предупреждение"), DateTime.MinValue, "без проверки");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Period(uc, "toolStripMenuItem74_Click", new DateTime(2047, 1, 1), new DateTime(2047, 12, 31));
            uc.FindForm().Close();

            // Rows are filtered to those holding the member's name. Their order is taken as the
            // report's: the complaint row first, then the lone warning.
            string[][] rows = SroTests.Sheet(Newest("Отчет_о_жалобах_на_", start)).Where(r => r.Contains(m.ToString(false))).ToArray();
            Assert.Equal(2, rows.Length);
            // Cells 1 to 9 hold the complaint number with its date, subject, source, an empty
            // column, the outcome, "Нет" and "Да" answers, then the check's second and first dates
            // as given to Add. Cell 10 is not compared.
            Assert.Equal(new[] { "7-ж от 01.02.2047", "Граница", "Управление Росреестра", "", "Обоснована", "Нет", "Да", "20.02.2047", "01.03.2047" }, rows[0].Skip(1).Take(9).ToArray());
            Assert.Equal(new[] { "Штраф", "по проверке" }, new[] { rows[0][11], rows[0][13] });
            Assert.Equal(new[] { "Предупреждение", "без проверки" }, new[] { rows[1][11], rows[1][13] });
            m.Delete();
        }

        /// <summary>Each error type marked in a remark is a row; the date is that of its closing status, which goes before a return.</summary>
        [Fact]
        public void RegistratorsReportHasARowForEachMarkedErrorOfARemark()
        {
            // The remark's CHECKIN is set to "101". Positions one and three are marked, so rows
            // for error types 0 and 2 of GetListError are expected, and nothing for type 1.
            var uc = Register();
            objSUBJECT m = Member(tpSubject.tsReal, "930011", DateTime.Today);
            webSUBJECTReg registrar = webSUBJECTReg.Add("Регистратор", "Ольга", "Ивановна", "", 59, "Пермский край", "");
            objSUBJECTRegMonitor mon = objSUBJECTRegMonitor.Add(m.ID, registrar.ID, "КУВД-930011", "59:01:0000000:1", "г. Пермь", "ошибки");
            // Written by SQL since no shown API sets CHECKIN or the closing status; the row is
            // found by its ID_MON.
            LkTests.Sql("UPDATE tbSUBJECT_REGMONITOR SET CHECKIN = '101', STATUS_END = 2 WHERE ID_MON = @p0", mon.ID);
            // Two status rows: status 7 first, then status 2 a month later. The report's date
            // column must show the later status 2 date, as the closing status is the one dated.
            LkTests.Sql("INSERT INTO enterprise_web.tbSUBJECT_REGMONITOR_STATUS (ID_MON, DATE_END, STATUS_END) VALUES (@p0, '2026-01-10', 7), (@p0, '2026-02-10', 2)", mon.ID);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem106_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = SroTests.Sheet(Newest("Мониторинг_на_", start)).Where(r => r.Contains("КУВД-930011")).ToArray();
            var errors = webMonitoringError.GetListError();
            // The error text is compared by value with the list's own entries, so the test does
            // not depend on the list's wording.
            Assert.Equal(new[] { errors[0], errors[2] }, rows.Select(r => r[2]).ToArray());
            // Every error row repeats the member, the registrar, today's date, which is the
            // remark's creation day, and the closing status date; Assert.All applies this to both
            // rows.
            Assert.All(rows, r => Assert.Equal(new[] { m.ToString(false), registrar.ToString(false), DateTime.Today.ToString("dd.MM.yyyy"), "10.02.2026" },
                new[] { r[0], r[3], r[4], r[5] }));
            m.Delete();
        }

        /// <summary>
        /// Builds the fixed file name the handler writes, with "_исключенных_" for one handler and
        /// "_" for the rest, plus today's date. Because the name has no time, an earlier run the
        /// same day leaves a file of the same name; deleting it first makes sure the text read is
        /// this run's output. File.Delete does nothing when the file is absent.
        /// </summary>
        static string Pdf(ucMain uc, string handler)
        {
            string file = System.IO.Path.Combine(Application.StartupPath, "Отчеты", "Реестр" + (handler == "toolStripMenuItem30_Click" ? "_исключенных_" : "_") + DateTime.Now.ToString("dd_MM_yyyy") + ".pdf");
            System.IO.File.Delete(file);
            Ui.Call(uc, handler, uc, EventArgs.Empty);
            // The layout option is passed so that each table row stays on one line; the tests
            // split on newlines and expect a member's columns on the line with its surname.
            return Ui.PdfText(file, "-layout ");
        }

        /// <summary>The register of all, acting or excluded members; an excluded one carries the date of his last exclusion.</summary>
        [Fact]
        public void RegisterFormsListAllActingOrExcludedMembers()
        {
            var uc = Register();
            // The excluded member has two exclusions, and the register must show the later one.
            // The acting member shows "-" in that column.
            objSUBJECT acting = Member(tpSubject.tsReal, "930012", new DateTime(2020, 5, 6)), gone = Member(tpSubject.tsDel, "930013", new DateTime(2019, 1, 2));
            objSUBJECT_EXCLUDE.Add(gone.ID, 1, 1, "", "3", new DateTime(2020, 1, 1), DateTime.Today);
            objSUBJECT_EXCLUDE.Add(gone.ID, 1, 1, "", "4", new DateTime(2021, 3, 4), DateTime.Today);
            // All three register forms are written before the form closes, each under its own
            // name, so the texts can be compared with each other.
            string all = Pdf(uc, "tsReestrPDF_Click"), real = Pdf(uc, "tsReestrPDFReal_Click"), del = Pdf(uc, "tsReestrPDFDel_Click");
            uc.FindForm().Close();

            // Finds the one line containing the surname and collapses runs of spaces, so column
            // padding from the layout does not matter. SingleOrDefault gives null when the member
            // is absent, and the ?? turns that into an empty string, which the "not listed"
            // assertions compare against. A surname on two lines would throw.
            Func<string, objSUBJECT, string> line = (text, s) => string.Join(" ", text.Split('\n').SingleOrDefault(l => l.Contains(s.F_Subject))?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) ?? new string[0]);
            Assert.Equal(acting.ToString(false) + " - 930012 06.05.2020 А-930012", line(all, acting));
            Assert.Equal(gone.ToString(false) + " 04.03.2021 930013 02.01.2019 А-930013", line(all, gone));
            // Each filtered form must print the member's line exactly as the full register does,
            // so the forms differ only in which members they hold.
            Assert.Equal(line(all, acting), line(real, acting));
            Assert.Equal("", line(real, gone));
            Assert.Equal(line(all, gone), line(del, gone));
            Assert.Equal("", line(del, acting));
            acting.Delete();
            gone.Delete();
        }

        /// <summary>Excluded since 01.07.2016: the last exclusion decides, with its basis.</summary>
        [Fact]
        public void ExcludedSince2016ListsOnlyMembersWhoseLastExclusionIsLater()
        {
            // Both members are excluded. The late member's last exclusion falls on the cut-off day
            // itself, with an earlier one before it, so the last exclusion decides and the cut-off
            // day is included. The early member's only exclusion is the day before, so it is left
            // out.
            var uc = Register();
            objSUBJECT late = Member(tpSubject.tsDel, "930014", new DateTime(2012, 1, 2)), early = Member(tpSubject.tsDel, "930015", new DateTime(2012, 1, 2));
            objSUBJECT_EXCLUDE.Add(late.ID, 1, 1, "", "3", new DateTime(2015, 1, 1), DateTime.Today);
            // The third argument 2 is the basis value that yields the "На основании по решению"
            // wording asserted below; the register test uses 1.
            objSUBJECT_EXCLUDE.Add(late.ID, 1, 2, "", "4", new DateTime(2016, 7, 1), DateTime.Today);
            objSUBJECT_EXCLUDE.Add(early.ID, 1, 2, "", "5", new DateTime(2016, 6, 30), DateTime.Today);
            string text = Pdf(uc, "toolStripMenuItem30_Click");
            uc.FindForm().Close();

            // Single demands exactly one line with the late member's surname, so the member must
            // be printed once even though it has two exclusions.
            string row = text.Split('\n').Single(l => l.Contains(late.F_Subject));
            Assert.Contains("01.07.2016", row);
            Assert.Contains("На основании по решению", row);
            Assert.DoesNotContain(early.F_Subject, text);
            late.Delete();
            early.Delete();
        }

        /// <summary>Отчет для Росреестра: acting members and those excluded since 01.07.2016 with the protocol and basis of the exclusion.</summary>
        [Fact]
        public void RosreestrFormHasActingMembersAndThoseExcludedSince2016()
        {
            // One acting member and two excluded ones either side of the cut-off; only the acting
            // one and the one excluded after the cut-off may appear.
            var uc = Register();
            objSUBJECT acting = Member(tpSubject.tsReal, "930016", new DateTime(2020, 5, 6)), late = Member(tpSubject.tsDel, "930017", new DateTime(2012, 1, 2)),
                early = Member(tpSubject.tsDel, "930018", new DateTime(2012, 1, 2));
            objSUBJECT_EXCLUDE.Add(late.ID, 1, 2, "", "4", new DateTime(2017, 2, 3), DateTime.Today);
            objSUBJECT_EXCLUDE.Add(early.ID, 1, 2, "", "5", new DateTime(2016, 6, 30), DateTime.Today);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem67_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = SroTests.Sheet(Newest("Членство_в_СРО_КИ_на_", start));
            // The index filter keeps cells 1, 6 and 8 to 11: surname, register number, admission
            // protocol text built from the default protocol "12" and the registration day, and
            // three empty exclusion cells.
            Assert.Equal(new[] { acting.F_Subject, "930016", "Протокол №12 от 06.05.2020г.", "", "", "" }, Row(rows, acting.F_Subject).Where((c, i) => i == 1 || i == 6 || i >= 8 && i <= 11).ToArray());
            // For the excluded member, cell 10 holds the exclusion protocol built from its number
            // and date, and cell 11 the basis wording for basis value 2.
            Assert.Equal(new[] { late.F_Subject, "930017", "Протокол №4 от 03.02.2017г.", "На основании по решению Совета" }, Row(rows, late.F_Subject).Where((c, i) => i == 1 || i == 6 || i == 10 || i == 11).ToArray());
            Assert.DoesNotContain(rows, r => r.Contains(early.F_Subject));
            acting.Delete();
            late.Delete();
            early.Delete();
        }

        /// <summary>
        /// Only acting members are listed. The registration date comes back as an OLE Automation
        /// serial because the report writes it as a number, not a text.
        /// </summary>
        [Fact]
        public void InspectionFormListsOnlyActingMembers()
        {
            var uc = Register();
            objSUBJECT acting = Member(tpSubject.tsReal, "930019", new DateTime(2020, 5, 6)), gone = Member(tpSubject.tsDel, "930020", new DateTime(2012, 1, 2));
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem77_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = SroTests.Sheet(Newest("Членство_в_СРО_КИ_на_", start));
            // Skip(1) drops the first cell and the rest is compared whole: number, surname, name
            // parts, the "А-" text and the date serial. Any other non-empty cell in the row fails
            // the test.
            Assert.Equal(new[] { "930019", acting.F_Subject, "Лев", "Ильич", "А-930019", new DateTime(2020, 5, 6).ToOADate().ToString() }, Row(rows, acting.F_Subject).Skip(1).ToArray());
            Assert.DoesNotContain(rows, r => r.Contains(gone.F_Subject));
            acting.Delete();
            gone.Delete();
        }

        /// <summary>Дополнительная форма реестра: an acting member's passport and СНИЛС.</summary>
        [Fact]
        public void AdditionalRegisterFormHasTheActingMembersPassport()
        {
            // The passport and SNILS-like text are set only on the acting member; the excluded one
            // must be absent from the form altogether.
            var uc = Register();
            objSUBJECT acting = Member(tpSubject.tsReal, "930021", DateTime.Today), gone = Member(tpSubject.tsDel, "930022", DateTime.Today);
            // The passport number is given with a space, and the report splits it at that space
            // into two cells, as the expected row shows.
            acting.PassportReal.Update(acting.ID, "4510 654321", new DateTime(2010, 5, 1), "ОВД", "770-001", new DateTime(1980, 1, 2), "Тамбов", "Тамбов");
            // Region is passed again because Update rewrites the contact record; the other
            // arguments fill the contact's text fields.
            objSUBJECT_CONT.GetContBySub(acting.ID).Update(acting.ID, -1, Region, "", "", "", "123-456-789 01", "", "", "");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem6_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = SroTests.Sheet(Newest("Дополнительная_форма_реестра_членов_СРО_на_", start));
            // Expected after the first cell: surname, name parts, birth date, birthplace, the two
            // passport parts, issue date, issuer, the contact text and the "А-" text.
            Assert.Equal(new[] { acting.F_Subject, "Лев", "Ильич", "02.01.1980", "Тамбов", "4510", "654321", "01.05.2010", "ОВД", "123-456-789 01", "А-930021" },
                Row(rows, acting.F_Subject).Skip(1).ToArray());
            Assert.DoesNotContain(rows, r => r.Contains(gone.F_Subject));
            acting.Delete();
            gone.Delete();
        }
        /// <summary>Only overpaid fees of the chosen bases count.</summary>
        [Fact]
        public void OverpaymentReportSumsTheOverpaidFeesOfTheChosenBases()
        {
            // A fee counts as overpaid when the last Add argument exceeds the amount. The first
            // fee on the chosen basis has 1300 against 1000, an overpayment of 300. The second on
            // the chosen basis has 200 against 300, so it is not overpaid. The third is on the
            // other basis. Only the first appears.
            var uc = Register();
            objSUBJECT m = Member(tpSubject.tsReal, "930023", DateTime.Today);
            objOSNOVANIE chosen = objOSNOVANIE.Add(Token(), "Ч", 1000, false, 0, ""), other = objOSNOVANIE.Add(Token(), "Д", 500, false, 0, "");
            objPERIOD period = objPERIOD.Add("2049", new DateTime(2049, 1, 1), new DateTime(2049, 12, 31));
            objSUBJECT_VZNOS[] fees = {
                objSUBJECT_VZNOS.Add(m.ID, period.ID_PERIOD, "", "", "1", DateTime.Today, 1000, chosen.ID, 0, 0, DateTime.Today, true, 1300),
                objSUBJECT_VZNOS.Add(m.ID, period.ID_PERIOD, "", "", "2", DateTime.Today, 300, chosen.ID, 0, 0, DateTime.Today, true, 200),
                objSUBJECT_VZNOS.Add(m.ID, period.ID_PERIOD, "", "", "3", DateTime.Today, 500, other.ID, 0, 0, DateTime.Today, true, 900) };
            DateTime start = DateTime.Now.AddSeconds(-1);
            // The dialog's checked list holds the bases; every item is checked only if it is the
            // chosen basis, which also unchecks any basis checked by default.
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem58_Click_2", uc, EventArgs.Empty), w =>
            {
                var list = Ui.Get<CheckedListBox>(w, "clOsn");
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, ((objOSNOVANIE)list.Items[i]).ID == chosen.ID);
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();

            string[] row = Row(Grid(Newest("Отчет_о_переплата_на_", start)), m.ToString(false));
            // Cell 3 holds the region, and cells 5 to 8 the amount, the payment, the difference
            // 1300−1000 = 300, and the basis name followed by the period name.
            Assert.Equal(new[] { "Тамбовская область", "1000", "1300", "300", chosen.OSNOVANIE + " 2049" }, row.Skip(3).Take(1).Concat(row.Skip(5).Take(4)).ToArray());
            foreach (objSUBJECT_VZNOS v in fees) v.Delete();
            chosen.Delete();
            other.Delete();
            period.Delete();
            m.Delete();
        }

        /// <summary>Отчет о наличии документов (все субъекты): a document is "Есть" where its flag is 1.</summary>
        [Fact]
        public void DocumentReportMarksTheDocumentsFlaggedPresent()
        {
            var uc = Register();
            // The flag string "10100001" sets flags 1, 3 and 8. In the slice taken below, flag k
            // lands at position k+1, so "Есть" appears at positions 2, 4 and 9 and the rest stay
            // empty.
            objSUBJECT m = Member(tpSubject.tsReal, "930024", DateTime.Today, "10100001");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem25_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[] row = Row(Grid(Newest("Отчет_о_наличии_документов_", start)), m.ToString(false));
            Assert.Equal(new[] { "930024", "", "Есть", "", "Есть", "", "", "", "", "Есть" }, row.Skip(2).Take(10).ToArray());
            m.Delete();
        }

        [Fact]
        public void RegisterNumbersReportListsActingMembersWithTheirRosreestrNumber()
        {
            // Both members get a Росреестр number as the fifth argument, so the acting member's
            // shows in the report and the excluded member's row must be absent, not just blank.
            var uc = Register();
            objSUBJECT acting = Member(tpSubject.tsReal, "930025", DateTime.Today, "", "Р-25"), gone = Member(tpSubject.tsDel, "930026", DateTime.Today, "", "Р-26");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem55_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Реестровые_номера_членов_СРО_на_", start));
            // Skip(1).Take(4) compares the surname, the two name parts and the number given at
            // creation.
            Assert.Equal(new[] { acting.F_Subject, "Лев", "Ильич", "Р-25" }, Row(rows, acting.F_Subject).Skip(1).Take(4).ToArray());
            Assert.DoesNotContain(rows, r => r.Contains(gone.F_Subject));
            acting.Delete();
            gone.Delete();
        }

        /// <summary>Отчет по вступлению: members registered within the period, both days included.</summary>
        [Fact]
        public void AdmissionReportListsMembersRegisteredWithinThePeriod()
        {
            // Three members registered on the period's first day, last day, and the day after;
            // both ends are included, so the first two must appear.
            var uc = Register();
            objSUBJECT first = Member(tpSubject.tsReal, "930027", new DateTime(2050, 3, 1)), last = Member(tpSubject.tsReal, "930028", new DateTime(2050, 3, 31)),
                after = Member(tpSubject.tsReal, "930029", new DateTime(2050, 4, 1));
            DateTime start = DateTime.Now.AddSeconds(-1);
            Period(uc, "toolStripMenuItem17_Click", new DateTime(2050, 3, 1), new DateTime(2050, 3, 31));
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Отчет_по_вступлению_", start));
            // Only register numbers with the test prefix are compared, sorted, so members of the
            // shared database registered in the same period do not disturb the list.
            Assert.Equal(new[] { "930027", "930028" }, rows.Select(r => r[2]).Where(n => n.StartsWith("9300")).OrderBy(n => n).ToArray());
            // The registration date appears twice: once as a stored number, read back as its
            // serial, and once as text.
            Assert.Equal(new[] { last.ToString(false), "930028", new DateTime(2050, 3, 31).ToOADate().ToString(), "31.03.2050" }, Row(rows, last.ToString(false)).Skip(1).Take(4).ToArray());
            foreach (objSUBJECT s in new[] { first, last, after }) s.Delete();
        }

        /// <summary>Индивидуальные предприниматели: a member with a current job of type 2 (ИП), one row each.</summary>
        [Fact]
        public void SoleProprietorReportListsMembersWorkingAsSoleProprietors()
        {
            // Both members work at the same fresh company. Only the one whose job has the type
            // value 2 in the twelfth argument is listed; the other, with type 0, must not appear.
            var uc = Register();
            objSUBJECT ip = Member(tpSubject.tsReal, "930030", DateTime.Today), hired = Member(tpSubject.tsReal, "930031", DateTime.Today);
            // The company name is a Token, so the firm cell can be matched exactly.
            objCOMPANY firm = objCOMPANY.Add(Token(), "", "", "", "", "", "", "", "", DateTime.MinValue, "", false);
            objSUBJECT_WORK.Add(ip.ID, firm.ID, firm.NAME, "", "", new DateTime(2020, 1, 1), DateTime.MinValue, "", "", "", "", 2, "", DateTime.MinValue);
            objSUBJECT_WORK.Add(hired.ID, firm.ID, firm.NAME, "инженер", "", new DateTime(2020, 1, 1), DateTime.MinValue, "", "", "", "", 0, "", DateTime.MinValue);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem37_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Отчет_об_ИП_", start));
            string[] row = Row(rows, ip.ToString(false));
            // Cells 1, 6 and 7 of the proprietor's row hold the register number, the company name
            // and the region.
            Assert.Equal(new[] { "930030", firm.NAME, "Тамбовская область" }, new[] { row[1], row[6], row[7] });
            Assert.DoesNotContain(rows, r => r.Contains(hired.ToString(false)));
            ip.Delete();
            hired.Delete();
        }
        /// <summary>Без повышения квалификации: acting members whose last completed training is over three years old, with the days past.</summary>
        [Fact]
        public void NoFurtherTrainingReportListsMembersWhoseTrainingIsOverThreeYearsOld()
        {
            // Training dated a year ago is recent. Training dated four years ago is overdue. The
            // third member is excluded and has none. Only the overdue one is listed.
            var uc = Register();
            objSUBJECT trained = Member(tpSubject.tsReal, "930032", DateTime.Today), overdue = Member(tpSubject.tsReal, "930033", DateTime.Today),
                gone = Member(tpSubject.tsDel, "930034", DateTime.Today);
            // Kept in a variable because the expected date serial and the days column below are
            // both derived from it.
            DateTime old = DateTime.Today.AddYears(-4);
            objSUBJECT_EDUCATE.Add(trained.ID, "Институт", "ПК", "", "", "", 1, "1", DateTime.Today.AddYears(-1), 2, false, "", "", 72, "");
            objSUBJECT_EDUCATE.Add(overdue.ID, "Институт", "ПК", "", "", "", 1, "2", old, 2, false, "", "", 72, "");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem79_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Без_повышения_квалификации_на_", start));
            string[] row = Row(rows, overdue.ToString(false));
            // The days column is (old + 3 years − now).Days. Old plus three years is about a year
            // ago, so the value is about −365. DateTime.Now is used and TimeSpan.Days drops the
            // partial day, which matches a figure computed from the current moment.
            Assert.Equal(new[] { "930033", "Тамбовская область", old.ToOADate().ToString(), (old.AddYears(3) - DateTime.Now).Days.ToString() }, new[] { row[1], row[4], row[7], row[9] });
            Assert.DoesNotContain(rows, r => r.Contains(trained.ToString(false)) || r.Contains(gone.ToString(false)));
            foreach (objSUBJECT s in new[] { trained, overdue, gone }) s.Delete();
        }

        /// <summary>Льготники: members whose benefit lasts until today or later.</summary>
        [Fact]
        public void BenefitReportListsMembersWhoseBenefitHasNotEnded()
        {
            // A benefit ending today must be listed, and one that ended yesterday must not, which
            // pins the comparison to include today.
            var uc = Register();
            objSUBJECT still = Member(tpSubject.tsReal, "930035", DateTime.Today), ended = Member(tpSubject.tsReal, "930036", DateTime.Today);
            objSUBJECT_SMS.Add(still.ID, "", "", DateTime.Today, "");
            objSUBJECT_SMS.Add(ended.ID, "", "", DateTime.Today.AddDays(-1), "");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem11_Click_1", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Льготники_на_", start));
            // Skip(1).Take(3) compares the register number, the member's name and the benefit's
            // end date as text.
            Assert.Equal(new[] { "930035", still.ToString(false), DateTime.Today.ToString("dd.MM.yyyy") }, Row(rows, still.ToString(false)).Skip(1).Take(3).ToArray());
            Assert.DoesNotContain(rows, r => r.Contains(ended.ToString(false)));
            still.Delete();
            ended.Delete();
        }
        /// <summary>Для Google: a contacts table of acting members (name parts, register number as nickname, birthday, mobile without brackets, e-mail).</summary>
        [Fact]
        public void GoogleContactsHaveTheActingMembersNamesNumbersAndPhones()
        {
            // Birth date, contact and phone are set only on the acting member, whose row must
            // carry them reshaped for the contacts table.
            var uc = Register();
            objSUBJECT acting = Member(tpSubject.tsReal, "930037", DateTime.Today), gone = Member(tpSubject.tsDel, "930038", DateTime.Today);
            acting.PassportReal.Update(acting.ID, "4510 654321", new DateTime(2010, 5, 1), "ОВД", "770-001", new DateTime(1980, 1, 2), "Тамбов", "Тамбов");
            // The e-mail field holds addresses separated by '#', so trailing "##" means a single
            // address; the report must write it without the separators.
            objSUBJECT_CONT.GetContBySub(acting.ID).Update(acting.ID, -1, Region, "", "г. Тамбов", "", "", "lev@sro.example##", "", "");
            // The phone has brackets around the code, and the report must write it as one run of
            // digits after the plus.
            objSUBJECT_SMS.Add(acting.ID, "+7(912)3456789", "", DateTime.MinValue, "");
            Ui.Call(uc, "toolStripMenuItem74_Click_1", uc, EventArgs.Empty);
            uc.FindForm().Close();

            // This report writes a file with a fixed name and no time stamp, so it is read by path
            // instead of through Newest; an earlier run's file of the same name is overwritten by
            // this run.
            string[][] rows = Grid(System.IO.Path.Combine(Application.StartupPath, "TMP", "Google по субъекту_.xls"));
            string[] row = Row(rows, acting.ToString(false));
            Assert.Equal(new[] { "Лев", "Ильич", acting.F_Subject, "930037", "02.01.1980", "+79123456789", "lev@sro.example", "+79123456789", "г. Тамбов" },
                new[] { row[1], row[2], row[3], row[11], row[14], row[17], row[30], row[32], row[36] });
            // Two columns of the contacts table must carry the same value, whatever it is.
            Assert.Equal(row[25], row[38]);
            Assert.DoesNotContain(rows, r => r.Contains(gone.ToString(false)));
            acting.Delete();
            gone.Delete();
        }
        /// <summary>Статистика по субъектам: acting members with a register number, counted by region.</summary>
        [Fact]
        public void RegionStatisticsCountsActingRegisteredMembersOfTheRegion()
        {
            var uc = Register();
            // Two acting members with numbers, one excluded, and one acting with an empty number;
            // only the first two count, so the region shows 2.
            objSUBJECT[] ms = { Member(tpSubject.tsReal, "930039", DateTime.Today), Member(tpSubject.tsReal, "930040", DateTime.Today),
                Member(tpSubject.tsDel, "930041", DateTime.Today), Member(tpSubject.tsReal, "", DateTime.Today) };
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "tsSubjectRF_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            // Take(2) compares just the region name and its count, leaving the rest of the row
            // unchecked.
            Assert.Equal(new[] { "Тамбовская область", "2" }, Row(Grid(Newest("Статистика_по_субъектам_на_", start)), "Тамбовская область").Take(2).ToArray());
            foreach (objSUBJECT m in ms) m.Delete();
        }

        /// <summary>Список получателей бумажных счетов: members whose 11th flag asks for paper.</summary>
        [Fact]
        public void PaperInvoiceRecipientsAreTheMembersFlaggedForPaper()
        {
            var uc = Register();
            // The eleventh flag is the last character of "00000000001"; the other member's
            // ten-character string has no eleventh flag at all.
            objSUBJECT paper = Member(tpSubject.tsReal, "930042", DateTime.Today, "00000000001"), mail = Member(tpSubject.tsReal, "930043", DateTime.Today, "0000000000");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem66_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Бумажные_счета_на_", start));
            // The region appears after an empty cell, checked through Take(5) after skipping the
            // first cell.
            Assert.Equal(new[] { paper.F_Subject, "Лев", "Ильич", "", "Тамбовская область" }, Row(rows, paper.F_Subject).Skip(1).Take(5).ToArray());
            Assert.DoesNotContain(rows, r => r.Contains(mail.F_Subject));
            paper.Delete();
            mail.Delete();
        }

        /// <summary>Отчет по удостоверениям (все субъекты): the 13th flag says the certificate is ready; no photo file is kept.</summary>
        [Fact]
        public void CertificateReportTellsReadyFromTheFlagAndLinksTheMember()
        {
            var uc = Register();
            // The thirteenth flag is the last character of the first member's string; the second
            // member keeps the default empty flags and must read "Не готово".
            objSUBJECT ready = Member(tpSubject.tsReal, "930044", DateTime.Today, "0000000000001", "Р-44"), not = Member(tpSubject.tsReal, "930045", DateTime.Today);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem84_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Удостоверения_на_", start));
            // Skip(4).Take(9) checks the register number, the Росреестр number and region, a ready
            // mark from the flag, "Нет" for the photo file, and a link ending with the member's
            // ID.
            Assert.Equal(new[] { "930044", "", "Р-44", "Тамбовская область", "", "", "Готово", "Нет", "http://reestr.registry.example/GetData.aspx?userId=" + ready.ID },
                Row(rows, ready.F_Subject).Skip(4).Take(9).ToArray());
            // Cell 10 is the same ready column as the seventh value compared above, since 4 + 6 =
            // 10.
            Assert.Equal("Не готово", Row(rows, not.F_Subject)[10]);
            ready.Delete();
            not.Delete();
        }

        /// <summary>Отчет по доверенностям: a member with a document of type 3736 (the power of attorney) gets Да, its date and to whom.</summary>
        [Fact]
        public void PowerOfAttorneyReportShowsTheMembersDocument()
        {
            var uc = Register();
            objSUBJECT with = Member(tpSubject.tsReal, "930046", DateTime.Today), without = Member(tpSubject.tsReal, "930047", DateTime.Today);
            // Only the document type value 3736 counts; its date and recipient are what the report
            // copies.
            objSUBJECT_DOC.Add(with.ID, 0, 0, 3736, "Доверенность", "", new DateTime(2026, 2, 3), DateTime.MinValue, "Петрову П.П.", "", "");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem57_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Доверенность_информация_на_", start));
            // Cells 10 to 12: "Да", the document date as a serial, and the recipient. A member
            // without the document gets "Нет" and two dashes instead.
            Assert.Equal(new[] { "Да", new DateTime(2026, 2, 3).ToOADate().ToString(), "Петрову П.П." }, Row(rows, with.F_Subject).Skip(10).Take(3).ToArray());
            Assert.Equal(new[] { "Нет", "-", "-" }, Row(rows, without.F_Subject).Skip(10).Take(3).ToArray());
            with.Delete();
            without.Delete();
        }

        /// <summary>Общая информация and Паспортные данные → Все: acting registered members with their data and passport text.</summary>
        [Fact]
        public void GeneralInformationAndPassportReportsListActingMembers()
        {
            // The acting member has a passport and contact data; the excluded member must appear
            // in neither report.
            var uc = Register();
            objSUBJECT acting = Member(tpSubject.tsReal, "930048", new DateTime(2020, 5, 6)), gone = Member(tpSubject.tsDel, "930049", DateTime.Today);
            acting.PassportReal.Update(acting.ID, "4510 654321", new DateTime(2010, 5, 1), "ОВД", "770-001", new DateTime(1980, 1, 2), "Тамбов", "Тамбов");
            objSUBJECT_CONT.GetContBySub(acting.ID).Update(acting.ID, -1, Region, "", "г. Тамбов", "6801", "123-456-789 01", "", "", "");
            DateTime start = DateTime.Now.AddSeconds(-1);
            // Both reports are written before the form closes; the second writes a file whose name
            // starts with the generic "Отчет_", so no other report starting with that prefix may
            // run in between.
            Ui.Call(uc, "tsInformation_Click", uc, EventArgs.Empty);
            Ui.Call(uc, "toolStripMenuItem14_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            // The passport text as both reports write it: number, issue date, code and issuer
            // after their labels.
            const string text = "номер: 4510 654321 дата выдачи: 01.05.2010 код подразделения: 770-001 кем выдан: ОВД";
            string[][] info = Grid(Newest("Общая_информация_на_", start)), pass = Grid(Newest("Отчет_", start));
            // Skip(4).Take(13) covers the register number, the registration day twice, "№" with
            // the "А-" text, the region, the two contact texts, the SNILS-like text, and the
            // passport text.
            Assert.Equal(new[] { "930048", "06.05.2020", "06.05.2020", "№А-930048", "", "", "Тамбовская область", "г. Тамбов", "", "", "6801", "123-456-789 01", text },
                Row(info, acting.F_Subject).Skip(4).Take(13).ToArray());
            Assert.Equal(new[] { acting.ToString(false), text }, Row(pass, acting.ToString(false)).Take(2).ToArray());
            // Checked by substring over every cell of both grids, so the excluded member's surname
            // must not occur anywhere, even inside a longer text.
            Assert.DoesNotContain(info.Concat(pass), r => r.Any(c => c.Contains(gone.F_Subject)));
            acting.Delete();
            gone.Delete();
        }
        /// <summary>Соответствие образования: Да when an education has a new specialty code, the 600-hour retraining recognised, specialties of higher education joined.</summary>
        [Fact]
        public void EducationConformityReportJudgesEachMembersEducation()
        {
            // The first member has a higher education with a specialty code, and a 600-hour
            // retraining. The second has an education without a code. The third has none. These
            // produce Да, Нет and "-" respectively.
            var uc = Register();
            objSUBJECT fit = Member(tpSubject.tsReal, "930050", DateTime.Today, "", "Р-50"), unfit = Member(tpSubject.tsReal, "930051", DateTime.Today), none = Member(tpSubject.tsReal, "930052", DateTime.Today);
            objSUBJECT_EDUCATE.Add(fit.ID, "Университет", "Землеустройство", "", "21.03.02", "", 0, "1", new DateTime(2010, 6, 1), 0, false, "", "", 0, "");
            objSUBJECT_EDUCATE.Add(fit.ID, "Институт", "Кадастровая деятельность (600 часов)", "", "", "", 1, "2", new DateTime(2012, 6, 1), 1, false, "", "", 600, "");
            objSUBJECT_EDUCATE.Add(unfit.ID, "Институт", "Экономика", "", "", "", 0, "3", new DateTime(2010, 6, 1), 0, false, "", "", 0, "");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem75_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Соответствие_образования_", start));
            // The rows are found with ToString(true), which is the name form this report writes.
            // The specialty list ends with ";" because each higher-education specialty is followed
            // by one.
            Assert.Equal(new[] { fit.ToString(true), "Тамбовская область", "Да", "Землеустройство;", "Да" }, Row(rows, fit.ToString(true)).Skip(1).Take(5).ToArray());
            Assert.Equal(new[] { "Нет", "Экономика;", "Нет" }, Row(rows, unfit.ToString(true)).Skip(3).Take(3).ToArray());
            // A member with no education gets "-", an empty specialty list and "Нет".
            Assert.Equal(new[] { "-", "", "Нет" }, Row(rows, none.ToString(true)).Skip(3).Take(3).ToArray());
            foreach (objSUBJECT m in new[] { fit, unfit, none }) m.Delete();
        }

        /// <summary>Отчет по использованию ПК КИ: each month's counts of documents an engineer made, the period written as MM.yyyy.</summary>
        [Fact]
        public void ProgramUseReportShowsTheMonthlyDocumentCounts()
        {
            var uc = Register();
            objSUBJECT m = Member(tpSubject.tsReal, "930053", DateTime.Today);
            // The period value 32017 comes out as "03.2017" in the report; the five counts after
            // it fill the five count columns in order.
            objSUBJECT_MELLETO.Add(m.ID, 32017, 1, 2, 3, 4, 5, 0);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem95_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();

            // The row is found by the register number. Skip(1) then the index filter drops the
            // cell at position 3 of the row, and Take(9) compares name, number, region, period and
            // the five counts.
            Assert.Equal(new[] { m.ToString(false), "930053", "Тамбовская область", "03.2017", "1", "2", "3", "4", "5" },
                Row(Grid(Newest("Отчет_по_личным_кабинетам_", start)), "930053").Skip(1).Where((c, i) => i != 2).Take(9).ToArray());
            m.Delete();
        }
        /// <summary>Выбранный субъект of Отчет о наличии документов, Общий отчет (education) and Отчет по удостоверениям: the chosen region's members only; a member's further educations go on rows of their own.</summary>
        [Fact]
        public void ReportsForAChosenRegionLeaveOtherRegionsOut()
        {
            var uc = Register();
            // The "00000001" flags give the document report something to show. The second member
            // is moved to the next region, so choosing Region must leave it out of all three
            // reports.
            objSUBJECT here = Member(tpSubject.tsReal, "930054", DateTime.Today, "00000001"), there = Member(tpSubject.tsReal, "930055", DateTime.Today);
            objSUBJECT_CONT.GetContBySub(there.ID).Update(there.ID, -1, Region + 1, "", "", "", "", "", "", "");
            objSUBJECT_EDUCATE.Add(here.ID, "Университет", "Землеустройство", "", "21.03.02", "", 0, "1", new DateTime(2010, 6, 1), 0, false, "", "", 0, "");
            objSUBJECT_EDUCATE.Add(here.ID, "Институт", "Кадастр", "", "", "", 0, "2", new DateTime(2012, 6, 1), 1, false, "", "", 0, "");
            DateTime start = DateTime.Now.AddSeconds(-1);
            // Each handler opens a region chooser, and SroTests.Choose picks the test region in
            // it; the three reports are written one after another before the form closes.
            foreach (string h in new[] { "toolStripMenuItem24_Click", "toolStripMenuItem52_Click", "toolStripMenuItem83_Click" })
                Ui.Dialogs(() => Ui.Call(uc, h, uc, EventArgs.Empty), w => SroTests.Choose(w, Region));
            uc.FindForm().Close();

            string[][] docs = Grid(Newest("Отчет_о_наличии_документов_", start)), edu = Grid(Newest("Отчет_о_наличии_образования_", start)), udo = Grid(Newest("Удостоверения_на_", start));
            foreach (string[][] rows in new[] { docs, edu, udo })
            {
                // The three reports write the member either by full name or by surname, so each
                // grid is searched for both forms.
                Assert.Contains(rows, r => r.Contains(here.ToString(false)) || r.Contains(here.F_Subject));
                Assert.DoesNotContain(rows, r => r.Contains(there.ToString(false)) || r.Contains(there.F_Subject));
            }
            int at = edu.ToList().FindIndex(r => r.Contains(here.ToString(false)));
            // Skip(1) then dropping position 4 compares the number, name, an empty cell, "Да", the
            // higher education's specialty and date, and a final "Да".
            Assert.Equal(new[] { "930054", here.ToString(false), "", "Да", "Землеустройство", "01.06.2010", "Да" }, edu[at].Skip(1).Where((c, i) => i != 4).Take(7).ToArray());
            // The member's second education is written on the next row, with its specialty and
            // date in cells 6 and 7.
            Assert.Equal(new[] { "Кадастр", "01.06.2012" }, edu[at + 1].Skip(6).Take(2).ToArray());
            here.Delete();
            there.Delete();
        }
        /// <summary>Паспортные данные → По протоколам and Формирование протоколов: the members admitted or excluded by the chosen protocol (its number and date).</summary>
        [Fact]
        public void ProtocolReportsTakeTheMembersOfTheChosenProtocol()
        {
            var uc = Register();
            DateTime day = new DateTime(2051, 1, 2);
            // Both members have protocol "П930056" as the sixth argument, but only the first's
            // registration day matches the protocol date. The second is registered a day later, so
            // it belongs to a different protocol with the same number and must not be taken.
            objSUBJECT admitted = Member(tpSubject.tsReal, "930056", day, "", "", "П930056"), other = Member(tpSubject.tsReal, "930057", day.AddDays(1), "", "", "П930056"),
                excluded = Member(tpSubject.tsDel, "930058", new DateTime(2020, 1, 1));
            // The exclusion carries the same protocol number and date, so the same protocol must
            // also list this member to be excluded.
            objSUBJECT_EXCLUDE.Add(excluded.ID, 1, 2, "", "П930056", day, DateTime.Today);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Action<string> run = h => Ui.Dialogs(() => Ui.Call(uc, h, uc, EventArgs.Empty), w =>
            {
                var list = Ui.Get<CheckedListBox>(w, "clProtokol");
                // An item is checked only when both its number and its date match, so a protocol
                // with the same number but another date stays unchecked.
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, ((objProtokol)list.Items[i]).NUM == "П930056" && ((objProtokol)list.Items[i]).DATE == day);
                w.DialogResult = DialogResult.OK;
            });
            run("toolStripMenuItem15_Click");
            // The protocol is opened with Process.Start once written: under Mono "Access denied" (no shell association).
            Assert.Throws<System.ComponentModel.Win32Exception>(() => run("toolStripMenuItem10_Click"));
            uc.FindForm().Close();

            // The passport report by protocol writes a file starting with "Отчет_"; Newest takes
            // the latest such file written after start.
            string[][] pass = Grid(Newest("Отчет_", start));
            Assert.Contains(pass, r => r[0] == admitted.ToString(false));
            Assert.DoesNotContain(pass, r => r[0] == other.ToString(false));
            // The protocol document is written before the process start throws, so it can be read
            // even though the handler failed; its name is built from the protocol's number and
            // date.
            string file = System.IO.Path.Combine(Application.StartupPath, "TMP", "Протокол_П930056 от 02_01_2051.docx");
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(file, false))
            {
                string text = doc.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains("Принять " + admitted.ToString(false) + " в члены", text);
                Assert.Contains("Исключить " + excluded.ToString(false) + " из членов", text);
                Assert.DoesNotContain(other.ToString(false), text);
            }
            foreach (objSUBJECT m in new[] { admitted, other, excluded }) m.Delete();
        }
        /// <summary>Список по субъекту: members of the region registered within the period; Все writes one file a region that has any, under a folder of the day.</summary>
        [Fact]
        public void RegionListsHoldTheRegionsMembersRegisteredWithinThePeriod()
        {
            // One member registered within the period and one a year after; the contact gets an
            // e-mail and a phone, each followed by the "##" separators the report must strip.
            var uc = Register();
            objSUBJECT inside = Member(tpSubject.tsReal, "930059", new DateTime(2052, 6, 1)), later = Member(tpSubject.tsReal, "930060", new DateTime(2053, 1, 1));
            objSUBJECT_CONT.GetContBySub(inside.ID).Update(inside.ID, -1, Region, "", "", "", "", "lev@sro.example##", "+79123456789##", "");
            // This handler opens two dialogs: a region grid, answered by choosing the test region,
            // and a period dialog, answered with the dates and OK.
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem2_Click", uc, EventArgs.Empty), w =>
            {
                if (w is alvaVel.frmSprGrid) SroTests.Choose(w, Region);
                else
                {
                    Ui.Get<alvaVel.ucTextDate>(w, "ucDateStart").ucDateValue = new DateTime(2052, 1, 1);
                    Ui.Get<alvaVel.ucTextDate>(w, "ucDateEnd").ucDateValue = new DateTime(2052, 12, 31);
                    w.DialogResult = DialogResult.OK;
                }
            });
            // The path is built before the all-regions run from today's date folder and the test
            // region's name; the same pattern with another region name is used below to check a
            // file that must not exist.
            string all = System.IO.Path.Combine(Application.StartupPath, "Список по субъектам", DateTime.Now.ToString("dd_MM_yyyy"), "Список по субъекту_ с 01_01_2052 по 31_12_2052_Тамбовская область.xlsx");
            Period(uc, "toolStripMenuItem5_Click", new DateTime(2052, 1, 1), new DateTime(2052, 12, 31));
            uc.FindForm().Close();

            foreach (string file in new[] { System.IO.Path.Combine(Application.StartupPath, "TMP", "Список по субъекту_ с 01_01_2052 по 31_12_2052_Тамбовская область.xls"), all })
            {
                // Both the single-region file and the all-regions file must hold the same title
                // and the same member row.
                string[][] rows = Grid(file);
                Assert.Equal("Список по субъекту - Тамбовская область", rows[0][0]);
                // Skip(1).Take(6) compares name, number, phone, two empty cells and the e-mail
                // without separators.
                Assert.Equal(new[] { inside.ToString(false), "930059", "+79123456789", "", "", "lev@sro.example" }, Row(rows, inside.ToString(false)).Skip(1).Take(6).ToArray());
                Assert.DoesNotContain(rows, r => r.Contains(later.ToString(false)));
            }
            Assert.False(System.IO.File.Exists(all.Replace("Тамбовская область", "Тверская область")));
            inside.Delete();
            later.Delete();
        }
        /// <summary>Паспортные данные → Изменения: an accepted (status 10) passport version of the period that differs from the current one.</summary>
        [Fact]
        public void PassportChangesListAcceptedNewPassportsOfThePeriod()
        {
            var uc = Register();
            // All three members get the same current passport. Then each gets a temporary version
            // with a status and a number: one accepted with a new number, one accepted with the
            // same data, and one not accepted. Only the first must be reported.
            objSUBJECT changed = Member(tpSubject.tsReal, "930061", DateTime.Today), same = Member(tpSubject.tsReal, "930062", DateTime.Today), pending = Member(tpSubject.tsReal, "930063", DateTime.Today);
            foreach (objSUBJECT m in new[] { changed, same, pending })
                m.PassportReal.Update(m.ID, "4510 654321", new DateTime(2010, 5, 1), "ОВД", "770-001", new DateTime(1980, 1, 2), "Тамбов", "Тамбов");
            foreach (var v in new[] { Tuple.Create(changed, 10, "4520 111111"), Tuple.Create(same, 10, "4510 654321"), Tuple.Create(pending, 0, "4520 222222") })
                LkTests.Sql("INSERT INTO tbSUBJECT_TMP_PASSPORT (DATE_PRAV, STATUS_PRAV, ID_SUBJECT, NUM_PASS, DATE_PASS, ORG_PASS, CODE_PASS) VALUES (CURDATE(), @p0, @p1, @p2, @p3, 'ОВД', '770-001')",
                    v.Item2, v.Item1.ID, v.Item3, v.Item3 == "4510 654321" ? new DateTime(2010, 5, 1) : new DateTime(2025, 5, 1));
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem45_Click", uc, EventArgs.Empty), w =>
            {
                // Only the start date is set, one day back, so the versions dated today fall
                // within the period.
                Ui.Get<alvaVel.ucTextDate>(w, "ucDateStart").ucDateValue = DateTime.Today.AddDays(-1);
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Отчет_", start));
            // The row holds the name, the current passport text, and the new version's text, in
            // that order.
            Assert.Equal(new[] { changed.ToString(false), "номер: 4510 654321 дата выдачи: 01.05.2010 код подразделения: 770-001 кем выдан: ОВД",
                "номер: 4520 111111 дата выдачи: 01.05.2025 код подразделения: 770-001 кем выдан: ОВД" }, Row(rows, changed.ToString(false)).Take(3).ToArray());
            Assert.DoesNotContain(rows, r => r[0] == same.ToString(false) || r[0] == pending.ToString(false));
            foreach (objSUBJECT m in new[] { changed, same, pending }) m.Delete();
        }
        /// <summary>Отчет по взносам в 2016 году: members registered within the period; one without fees is marked "-" in every sum.</summary>
        [Fact]
        public void FeeReportOf2016ListsMembersRegisteredWithinThePeriod()
        {
            var uc = Register();
            // One member registered within the period and one after it. The member within has no
            // fees, so its sums must all be "-".
            objSUBJECT inside = Member(tpSubject.tsReal, "930064", new DateTime(2054, 2, 1)), later = Member(tpSubject.tsReal, "930065", new DateTime(2055, 1, 1));
            objSUBJECT_CONT.GetContBySub(inside.ID).Update(inside.ID, -1, Region, "", "", "", "123-456-789 01", "", "", "");
            DateTime start = DateTime.Now.AddSeconds(-1);
            // The file name includes the period, as the prefix given to Newest below shows.
            Period(uc, "toolStripMenuItem9_Click", new DateTime(2054, 1, 1), new DateTime(2054, 12, 31));
            uc.FindForm().Close();

            string[][] rows = Grid(Newest("Отчет_по_взносам_ с 01_01_2054 по 31_12_2054_на_", start));
            // After the name and the contact text, the sum columns alternate, some holding "-" and
            // some empty, as the expected array shows.
            Assert.Equal(new[] { inside.ToString(false), "123-456-789 01", "-", "-", "-", "", "-", "", "-", "", "-", "" }, Row(rows, inside.ToString(false)).Skip(1).Take(12).ToArray());
            Assert.DoesNotContain(rows, r => r.Contains(later.ToString(false)));
            inside.Delete();
            later.Delete();
        }

        /// <summary>Сверка по Email: each address of the chosen workbook gets the acting member that has it, whatever its case.</summary>
        [Fact]
        public void EmailCheckWritesTheActingMemberOfEachAddressIntoTheWorkbook()
        {
            // The acting member's second address is the one looked up; the excluded member's only
            // address must find nobody.
            var uc = Register();
            objSUBJECT m = Member(tpSubject.tsReal, "930071", DateTime.Today), gone = Member(tpSubject.tsDel, "930072", DateTime.Today);
            string mail = Token().ToLower() + "@sro.example", goneMail = Token().ToLower() + "@sro.example";
            // Addresses are stored separated by '#', so the looked-up address is the second in the
            // list, which checks that the report searches every address and not only the first.
            objSUBJECT_CONT.GetContBySub(m.ID).Update(m.ID, -1, Region, "", "", "", "", "main@sro.example#" + mail + "#", "", "");
            objSUBJECT_CONT.GetContBySub(gone.ID).Update(gone.ID, -1, Region, "", "", "", "", goneMail + "##", "", "");
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Token() + ".xlsx");
            // The input workbook is built in the system temp folder. Judging by the assertions,
            // SetValue takes the column first, so column A holds the header and the two addresses,
            // and column F row 3 holds an earlier value.
            var input = new welsaNia.MSExcel(file, true, false);
            input.SetValue(1, 1, "Email");
            // The address is written in upper case while the stored one is lower case, so a match
            // proves the lookup ignores case.
            input.SetValue(1, 2, mail.ToUpper());
            input.SetValue(1, 3, goneMail);
            input.SetValue(6, 3, "прежний");
            input.Save(file);
            // MapTests.FileDialog answers the handler's file dialog with this path; the report
            // writes its results into the same workbook.
            MapTests.FileDialog(() => Ui.Call(uc, "toolStripMenuItem89_Click", uc, EventArgs.Empty), file);
            uc.FindForm().Close();

            string[][] rows = Grid(file);
            // Column F after the run: the header "Член СРО", the member found for the upper-case
            // address, and an empty cell for the excluded member's address, replacing the earlier
            // value there.
            Assert.Equal(new[] { "Член СРО", m.ToString(true), "" }, rows.Select(r => r[5]).ToArray());
            m.Delete();
            gone.Delete();
        }

        /// <summary>НО ДО: each sheet of the chosen workbook becomes a questions file beside it; a sheet of fewer than 7 columns is skipped.</summary>
        [Fact]
        public void QuestionSheetsAreWrittenAsTextFilesAndAShortSheetIsSkipped()
        {
            // The workbook has two sheets: "4.1" with three columns, which must be skipped, and
            // "3.1" with seven columns and one question.
            var uc = Register();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Token() + ".xlsx");
            var input = new welsaNia.MSExcel(file, true, false);
            input.SetNameWorksheet(1, "4.1");
            input.SetValue(1, 1, 1, 3, new object[] { "№", "Название", "Вопрос" }, false, false);
            input.SetValue(1, 1, 2, 3, new object[] { "В0", "Короткий", "?" }, false, false);
            input.SetNameWorksheet(2, "3.1");
            input.SetValue(2, 1, 1, 7, new object[] { "№", "Название", "Вопрос", "О1", "О2", "О3", "Пояснение" }, false, false);
            // The option marked with a leading '#' becomes the correct answer, written with '=';
            // the others are written with '~'. The empty third option is left out, and the
            // explanation is written after "####".
            input.SetValue(2, 1, 2, 7, new object[] { "В1", "Вопрос один", "Сколько?", "#Да", "Нет", "", "Так" }, false, false);
            input.Save(file);
            MapTests.FileDialog(() => Ui.Call(uc, "toolStripMenuItem93_Click", uc, EventArgs.Empty), file);
            uc.FindForm().Close();

            // The output file name is the workbook path plus "_" and the sheet name plus ".txt",
            // so a skipped sheet leaves no such file.
            Assert.False(System.IO.File.Exists(file + "_4.1.txt"));
            // The whole output is compared line by line: a category switch ending in the sheet
            // name, then the question with its answers in braces and the trailing empty lines.
            Assert.Equal(new[] { "// question: 0  name: Switch category to $module$/По умолчанию для Тестирования — Часть 3/3.1",
                "$CATEGORY: $module$/По умолчанию для Тестирования — Часть 3/3.1", "", "", "// question: В1  name: Вопрос один",
                "::Вопрос один::[html]<p>Сколько?</p><p></p>{", "\t=<p>Да<br></p>", "\t~<p>Нет<br></p>", "\t####<p>Так<br></p>", "}", "", "" },
                System.IO.File.ReadAllLines(file + "_3.1.txt"));
        }
    }
}
