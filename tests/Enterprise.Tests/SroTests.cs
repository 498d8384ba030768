/*
 * Drives the SRO member register control through its handlers and the dialogs they open, then
 * checks the results in the database, in generated Word, Excel and PDF files, in the local mail
 * folder and in the SMS log. Each test builds its own register with Register and names the rows it
 * creates with Token, so filters and Single lookups hit only its own data. Shared helpers do the
 * common steps: Tab picks a member and opens a card tab, Pick and Choose select grid rows, Edit
 * and Save fill and confirm editors, and Sheet, Letters, Statement and MemberPdf read outputs
 * back. The xUnit collection "db" keeps these tests from running in parallel with the others in
 * that collection, since they all use one database. Most tests close the form and delete the
 * members they made before or after their asserts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The SRO register (soltaRix.ucMain) after a staff login, against the database.</summary>
    [Collection("db")]
    public class SroTests
    {
        static ucMain Register(objUserItem user)
        {
            // The program runs with LANG=ru_RU: its date fields read dd.MM.yyyy.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            // Db.Use runs before the control is built. The control is hosted with Ui.Host before
            // SetUser(user, true) is called, so uc.FindForm() later finds a form that the tests
            // can close.
            Db.Use();
            var uc = new ucMain();
            Ui.Host(uc);
            uc.SetUser(user, true);
            return uc;
        }

        /// <summary>
        /// Returns "Сро" plus the first 8 hex digits of a new GUID, 11 characters in all. Tests
        /// that need an email address take Substring(3), which drops the Cyrillic prefix and keeps
        /// the 8 hex characters.
        /// </summary>
        static string Token() { return "Сро" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        static objSUBJECT[] Shown(ucMain uc)
        {
            // Lists the members in the grid's display order. Each row's Tag should be a recRecord
            // whose own Tag is the objSUBJECT. A row with no record, or whose record holds
            // something else, is dropped by the null-conditional and the null filter rather than
            // failing the test.
            var grid = Ui.Get<alvaVel.ucTextGrid>(uc, "lstSUBJECT").dataGrid;
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((alvaVel.recRecord)r.Tag)?.Tag as objSUBJECT).Where(s => s != null).ToArray();
        }

        [Fact]
        public void RegisterAddsFiltersSortsCountsAndDeletesAMember()
        {
            // Takes one member through the whole round trip: add it in the add dialog, apply the
            // text filter, the state filters and the counts, the two sort orders, and then delete
            // it. Each step is checked against the grid or the database.
            var uc = Register(objUserItem.GetUser("sro"));
            string f = Token();
            // The callback gets every window opened while the add action runs. Any window that is
            // not frmAddNew is answered with OK so the action can go on. The add form gets the
            // token as surname, plus a name, a patronymic, a register number and an email, and is
            // then confirmed.
            Ui.Dialogs(() => Ui.Call(uc, "lstSUBJECT_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                if (!(w is frmAddNew)) { Ui.Press(w, DialogResult.OK); return; }
                Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = f;
                Ui.Get<alvaVel.ucText>(w, "ucI").ucTextValue = "Иван";
                Ui.Get<alvaVel.ucText>(w, "ucO").ucTextValue = "Петрович";
                Ui.Get<alvaVel.ucText>(w, "ucNumReestr").ucTextValue = "900001";
                Ui.Get<alvaVel.ucText>(w, "ucEmail1").ucTextValue = "ki@sro.example";
                w.DialogResult = DialogResult.OK;
            });
            // After the dialog closes, the register's current subject must be the new member. The
            // email is read from the contact record, which shows that the add form's email field
            // was stored with the member's contacts.
            objSUBJECT added = uc.CurrentSubject;
            Assert.Equal(f, added.F_Subject);
            Assert.Equal("ki@sro.example", objSUBJECT_CONT.GetContBySub(added.ID).CONT_EMAIL_O);

            // The text filter keeps only the matching member.
            Ui.Get<alvaVel.ucText>(uc, "ucTextFilter").ucTextValue = f.ToLower();
            // The filter gets the token in lower case, so the test passes only if matching ignores
            // case. The exact one-element ID array also shows that no other member matches the
            // token.
            Ui.Call(uc, "ucTextFilter_TextEnterEvent", uc, true, true);
            Assert.Equal(new[] { added.ID }, Shown(uc).Select(s => s.ID).ToArray());

            // Filters by state; the counts are those of the database.
            Ui.Get<alvaVel.ucText>(uc, "ucTextFilter").ucTextValue = "";
            // With the text filter emptied, the deleted-state filter may show only tsDel members.
            // The negated DoesNotContain also passes on an empty grid.
            Ui.Call(uc, "tsFilterDel_Click", uc, EventArgs.Empty);
            Assert.DoesNotContain(Shown(uc), s => s.TypeSubject != tpSubject.tsDel);
            Ui.Call(uc, "tsFilterReal_Click", uc, EventArgs.Empty);
            Assert.Contains(Shown(uc), s => s.ID == added.ID);
            // The label must hold the acting-member count taken straight from the database. The
            // trailing space in the expected text stops a shorter number matching inside a longer
            // one: without it, 12 would also match "Действующих - 123".
            int real = objSUBJECT.GetSUBJECTListWithNum(tpSubject.tsReal, false).Length;
            Assert.Contains("Действующих - " + real + " ", Ui.Get<ToolStripLabel>(uc, "tslblCount").Text);

            // Sort by number, then by name.
            Ui.Call(uc, "tsSortNum_Click", uc, EventArgs.Empty);
            // A register number that does not parse as a long counts as 0, so such members must
            // come first in the number sort. The sequence must equal its own ascending order.
            long[] nums = Shown(uc).Select(s => long.TryParse(s.Num_reestr, out long n) ? n : 0).ToArray();
            Assert.Equal(nums.OrderBy(n => n).ToArray(), nums);
            Ui.Call(uc, "tsSortFIO_Click", uc, EventArgs.Empty);
            // Name order is checked on surname, name and patronymic joined with spaces, compared
            // ordinally and ignoring case.
            string[] names = Shown(uc).Select(s => s.F_Subject + " " + s.I_Subject + " " + s.O_Subject).ToArray();
            Assert.Equal(names.OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray(), names);

            // Delete the member, answering Yes.
            Ui.Get<alvaVel.ucText>(uc, "ucTextFilter").ucTextValue = f;
            // InitDataFilter with the token, the member ID and false makes the member current
            // again, as the next assert shows. The delete confirmation is answered Yes. The member
            // must then be absent from the tsAll list read with true.
            Ui.Call(uc, "InitDataFilter", f, added.ID, false);
            Assert.Equal(added.ID, uc.CurrentSubject.ID);
            Ui.Dialogs(() => Ui.Call(uc, "lstSUBJECT_SprActionEvent", xmlControl.euActionType.atDel), w => Ui.Press(w, DialogResult.Yes));
            Assert.DoesNotContain(objSUBJECT.GetSUBJECTList(tpSubject.tsAll, true), s => s.ID == added.ID);
            uc.FindForm().Close();
        }

        [Fact]
        public void EmployerAndBranchFiltersListTheirActingAndSuspendedMembers()
        {
            // The employer filter and the branch filter must both list the acting and the
            // suspended member and leave out the third member.
            var uc = Register(objUserItem.GetUser("sro"));
            objCOMPANY firm = objCOMPANY.Add("ООО " + Token(), "", "", "", "", "", "", "", "", DateTime.MinValue, "", false);
            objFILIAL branch = objFILIAL.Add("Филиал " + Token(), "", "", "", "", "");
            // Acting and suspended members of the branch working there; one outside it whose job there ended yesterday.
            objSUBJECT[] ms = new[] { tpSubject.tsReal, tpSubject.tsWait, tpSubject.tsReal }.Select((t, i) => objSUBJECT.Add(t, Token(), "Анна", "Сергеевна",
                "", "", "900003", DateTime.Today, "12", DateTime.Today, DateTime.Today, DateTime.MinValue, "", DateTime.MinValue,
                i < 2 ? branch.ID_FILIAL : -1, 0, "", tpSex.Нет_данных)).ToArray();
            // Every job at the firm starts a year ago. Indexes 0 and 1 pass DateTime.MinValue as
            // the end, and index 2 passes yesterday. The third member is also the only one given
            // -1 instead of the branch ID.
            for (int i = 0; i < 3; i++)
                objSUBJECT_WORK.Add(ms[i].ID, firm.ID, firm.NAME, "инженер", "", DateTime.Today.AddYears(-1), i < 2 ? DateTime.MinValue : DateTime.Today.AddDays(-1),
                    "Y", "", "", "", 0, "", DateTime.MinValue);
            // The employer list is pointed at the firm with InitData and confirmed. The shown IDs
            // are sorted so the comparison does not depend on grid order.
            Ui.Dialogs(() => Ui.Call(uc, "tsFilterWork_Click", uc, EventArgs.Empty), w => { ((frmListCompany)w).InitData(firm.ID); w.DialogResult = DialogResult.OK; });
            long[] byFirm = Shown(uc).Select(s => s.ID).OrderBy(x => x).ToArray();
            Ui.Dialogs(() => Ui.Call(uc, "tsFilterFilial_Click", uc, EventArgs.Empty), w => { ((frmListFilial)w).InitData(branch.ID_FILIAL); w.DialogResult = DialogResult.OK; });
            long[] byBranch = Shown(uc).Select(s => s.ID).OrderBy(x => x).ToArray();
            // The form is closed and the members, firm and branch are deleted before the asserts,
            // so a failing assert does not leave these rows behind.
            uc.FindForm().Close();
            foreach (objSUBJECT m in ms) m.Delete();
            firm.Delete();
            branch.Delete();
            // ms[0] is listed before ms[1], so the sorted arrays match only when the member
            // created first has the smaller ID.
            Assert.Equal(new[] { ms[0].ID, ms[1].ID }, byFirm);
            Assert.Equal(new[] { ms[0].ID, ms[1].ID }, byBranch);
        }

        [Fact]
        public void ChangedDocumentsFilterListsAMemberWithTwoSentDocumentsOnce()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            // Adds two documents with identical arguments for the same member. The filter must
            // still show that member only once, which the one-element ID array checks.
            for (int i = 0; i < 2; i++) objSUBJECT_DOC.Add(m.ID, 1, 1, 0, "", "", DateTime.Today, DateTime.MinValue, "", "", "");
            Ui.Get<alvaVel.ucText>(uc, "ucTextFilter").ucTextValue = m.F_Subject;
            // The surname goes into the text filter before the drop-down item is clicked. The item
            // is found by its caption, and Single throws unless exactly one item has that caption.
            Ui.Get<alvaVel.ucTextGrid>(uc, "lstSUBJECT").btnFilter.DropDownItems.Cast<ToolStripItem>().Single(t => t.Text == "Изменения документов").PerformClick();
            long[] shown = Shown(uc).Select(s => s.ID).ToArray();
            uc.FindForm().Close();
            m.Delete();
            Assert.Equal(new[] { m.ID }, shown);
        }

        [Fact]
        public void AUserWithoutTheUsersRightDoesNotGetThatMenu()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            string login = Token();
            // Пользователи: a new staff user with every right but "Пользователи".
            Ui.Dialogs(() => Ui.Call(uc, "tsmiUsers_Click", uc, EventArgs.Empty), w =>
            {
                // When the users list appears, its add action is started and the list is then
                // closed. The user editor that the add opens is filled in and saved through
                // btnOK_Click.
                if (w is frmListUser)
                {
                    Ui.Call(w, "ucGrid_SprActionEvent", xmlControl.euActionType.atAdd);
                    w.Close();
                }
                else if (w is frmEditUser)
                {
                    Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = "Сотрудник";
                    Ui.Get<alvaVel.ucText>(w, "ucLogin").ucTextValue = login;
                    Ui.Get<alvaVel.ucText>(w, "ucPassword").ucTextValue = "pw";
                    var rights = Ui.Get<CheckedListBox>(w, "clRight");
                    // Ticks every right except the item whose text is "Пользователи". The cast
                    // assumes the list items are strings.
                    for (int i = 0; i < rights.Items.Count; i++) rights.SetItemChecked(i, (string)rights.Items[i] != "Пользователи");
                    Ui.Call(w, "btnOK_Click", w, EventArgs.Empty);
                }
            });
            uc.FindForm().Close();

            // The new user is read back by login, and its prViewUsers flag must be false. A
            // register built for that user must disable tsmiUsers while tsmiSpr stays enabled,
            // which shows the other ticked rights still apply.
            objUserItem user = objUserItem.GetUser(login);
            Assert.False(user.prViewUsers);
            var uc2 = Register(user);
            Assert.False(Ui.Get<ToolStripMenuItem>(uc2, "tsmiUsers").Enabled);
            Assert.True(Ui.Get<ToolStripMenuItem>(uc2, "tsmiSpr").Enabled);
            uc2.FindForm().Close();
            // Del removes the login created above. It runs only if the asserts before it pass.
            user.Del();
        }

        /// <summary>
        /// Adds an acting member with the given surname, register number 900002 and protocol number
        /// 12, no branch (-1) and no sex data. Several tests expect 900002 in generated file names
        /// and texts, and 12 in the protocol placeholders.
        /// </summary>
        static objSUBJECT Member(string f)
        {
            return objSUBJECT.Add(tpSubject.tsReal, f, "Анна", "Сергеевна", "", "", "900002", DateTime.Today, "12", DateTime.Today,
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "", tpSex.Нет_данных);
        }

        /// <summary>The card's row is picked in a grid and its edit dialog answered with the value.</summary>
        internal static void Edit(Control card, string grid, long row, string value)
        {
            // Raises the grid's select event with a recRecord holding the row ID and two empty
            // columns. Every window opened then is answered by writing the value into ucData and
            // pressing OK.
            Ui.Dialogs(() => Ui.Call(card, grid + "_SprSelectEvent", new alvaVel.recRecord(row, new[] { "", "" })), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucData").ucTextValue = value;
                w.DialogResult = DialogResult.OK;
            });
        }

        [Fact]
        public void MemberCardEditsAndSavesContactsAndPassport()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);
            Ui.Get<TabControl>(uc, "tcDetails").SelectedTab = Ui.Get<TabPage>(uc, "tpContact");
            // Replays the grid's change event with its current record after the contacts tab is
            // selected: the same steps Tab performs.
            Ui.Call(uc, "lstSUBJECT_SprChangedEvent", Ui.Get<alvaVel.ucTextGrid>(uc, "lstSUBJECT").Current);
            var card = Ui.Get<ucContactPerson>(uc, "ucContactPerson1");

            // The asserts below tie rows 1, 3 and 7 of lstOther to INN, mobile phone and email,
            // and row 1 of lstPass to the passport number. The database is read right after the
            // Edit calls, with no other save step.
            Edit(card, "lstOther", 1, "500100732259");
            Edit(card, "lstOther", 3, "+7 900 100-20-30");
            Edit(card, "lstOther", 7, "anna@sro.example");
            Edit(card, "lstPass", 1, "4509 123456");

            objSUBJECT_CONT c = objSUBJECT_CONT.GetContBySub(m.ID);
            Assert.Equal("500100732259", c.CONT_INN);
            Assert.Equal("+7 900 100-20-30", c.CONT_TEL_M_O);
            Assert.Equal("anna@sro.example", c.CONT_EMAIL_O);
            Assert.Equal("4509 123456", objSUBJECT_PASSPORT.GetPassportBySub(m.ID).NUM_PASS);
            uc.FindForm().Close();
            m.Delete();
        }

        [Fact]
        public void DocumentEditedOnTheCardKeepsItsNewCancellationDate()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            objSUBJECT_DOC.Add(m.ID, 0, 0, 0, "Диплом", "", DateTime.Today, DateTime.MinValue, "", "", "");
            // Tab opens the documents tab, Pick selects its only row, and the grid's edit button
            // opens the editor. The callback sets the use date 30 days ahead in dd.MM.yyyy form
            // and presses OK.
            var tab = Pick(Tab<ucDoc>(uc, m, "tpDoc", "ucDoc1"));
            Ui.Dialogs(() => Ui.Get<alvaVel.ucTextGrid>(tab, "lstStrax").btnEdit.PerformClick(), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucDateUse").ucTextValue = Day(30);
                Ui.Get<Button>(w, "btnOK").PerformClick();
            });
            // Single also checks that the edit did not create a second document.
            DateTime saved = objSUBJECT_DOC.GetDoc(m.ID).Single().DATE_USE;
            uc.FindForm().Close();
            m.Delete();
            Assert.Equal(DateTime.Today.AddDays(30), saved);
        }

        [Fact]
        public void MemberDataEditIsKeptInTheChangeHistory()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            // The new surname is the old one with one letter added, so both stay unique to this
            // run.
            string old = m.F_Subject, changed = m.F_Subject + "а";
            Ui.Call(uc, "InitDataFilter", old, m.ID, true);
            // tsCurrentHistory_Click opens the member's editor. Confirming it through btnOK_Click
            // must change the stored surname.
            Ui.Dialogs(() => Ui.Call(uc, "tsCurrentHistory_Click", uc, EventArgs.Empty), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = changed;
                Ui.Call(w, "btnOK_Click", w, EventArgs.Empty);
            });
            Assert.Equal(changed, objSUBJECT.GetSUBJECT(m.ID).F_Subject);

            string[][] rows = null;
            // The history rows are read while the dialog is open. Column 2 gives the row caption,
            // and the row record's Tag is an objSUBJECT_TMP holding that version's surname. The
            // expected two rows, original first, show that one edit gives one pair.
            Ui.Dialogs(() => Ui.Call(uc, "toolStripButton2_Click_1", uc, EventArgs.Empty), w =>
            {
                rows = ((frmListHistory)w).ucCompanyStrax1.lstStrax.dataGrid.Rows.Cast<DataGridViewRow>()
                    .Select(r => new[] { (string)r.Cells[2].Value, ((objSUBJECT_TMP)((alvaVel.recRecord)r.Tag).Tag).F_Subject }).ToArray();
                w.Close();
            });
            Assert.Equal(new[] { new[] { "Исходные сведения", old }, new[] { "Измененные сведения", changed } }, rows);
            uc.FindForm().Close();
            m.Delete();
        }

        /// <summary>The texts of a written workbook's first sheet, row by row.</summary>
        internal static string[][] Sheet(string file)
        {
            // Opens the workbook read-only and reads only the first worksheet part. A cell typed
            // as a shared string holds an index into the shared string table, so a value "3" reads
            // the fourth shared item. Any other cell yields its inner text. Cells missing from the
            // XML are not padded, so a position in a row array need not match a column letter.
            using (var doc = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(file, false))
            {
                var wb = doc.WorkbookPart;
                var shared = wb.SharedStringTablePart?.SharedStringTable.Elements<DocumentFormat.OpenXml.Spreadsheet.SharedStringItem>().Select(x => x.InnerText).ToArray();
                var sheet = wb.WorksheetParts.First().Worksheet;
                return sheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>().Select(r => r.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>()
                    .Select(c => c.DataType != null && c.DataType.Value == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString
                        ? shared[int.Parse(c.CellValue.Text)] : c.InnerText).ToArray()).ToArray();
            }
        }

        [Fact]
        public void WorkplaceReportIsWrittenToTmpAndReadable()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            // start is taken one second early so that a file written just after this point is not
            // dated before start, even with a coarse file timestamp.
            DateTime start = DateTime.Now.AddSeconds(-1);
            // The report is written while the member exists. The member is deleted only
            // afterwards, and the row is then read from the file already written.
            Ui.Call(uc, "toolStripMenuItem18_Click_1", uc, EventArgs.Empty);
            uc.FindForm().Close();
            m.Delete();

            // Takes the newest file in TMP, next to the program, whose name starts with the report
            // prefix and that was written since start. Last throws if no such file was written.
            string file = new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "TMP")).GetFiles("Место_работы_на_*")
                .Where(x => x.LastWriteTime >= start).OrderBy(x => x.LastWriteTime).Last().FullName;
            string[][] rows = Sheet(file);
            // Some row must hold both the member's ToString(false) text and the register number.
            Assert.Contains(rows, r => r.Contains(m.ToString(false)) && r.Contains("900002"));
        }

        [Fact]
        public void CertificateIsFilledInTmpAndQrCodeCarriesTheMembersLink()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);

            // tsPrint_Click fills the certificate in TMP under the register number. Its body text
            // must contain the member text and the current year.
            Ui.Call(uc, "tsPrint_Click", uc, EventArgs.Empty);
            string file = System.IO.Path.Combine(Application.StartupPath, "TMP", "Свидетельствво_900002.doc");
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(file, false))
            {
                string text = doc.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains(m.ToString(false), text);
                Assert.Contains(DateTime.Today.ToString("yyyy"), text);
            }

            string link = null;
            Ui.Dialogs(() => Ui.Call(uc, "tsQRcode_Click", uc, EventArgs.Empty), w =>
            {
                // ZXing's BarcodeReader decodes the QR dialog's image. Decode returns null when it
                // finds no code, so the Text access then throws and the test fails.
                var image = (System.Drawing.Bitmap)Ui.Get<PictureBox>(w, "pbQR").Image;
                link = new ZXing.BarcodeReader().Decode(image).Text;
                w.Close();
            });
            // Only the end of the link is fixed: the page name followed by the member's ID as
            // userId.
            Assert.EndsWith("GetData.aspx?userId=" + m.ID, link);
            uc.FindForm().Close();
            m.Delete();
        }

        [Fact]
        public void CertificateDatesTheProtocolByTheProtocolsDate()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            // The protocol date is a fixed past date, not today, so the day, month and year
            // placeholders in the certificate can only come from it.
            objSUBJECT m = objSUBJECT.Add(tpSubject.tsReal, Token(), "Анна", "Сергеевна", "", "", "900002", DateTime.Today, "12", new DateTime(2019, 3, 15),
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "", tpSex.Нет_данных);
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);
            // The menu item is clicked, then the form is closed and the member removed before the
            // file is read.
            Ui.Get<ToolStripMenuItem>(uc, "toolStripMenuItem32").PerformClick();
            uc.FindForm().Close();
            m.Delete();

            string file = System.IO.Path.Combine(Application.StartupPath, "TMP", "Свидетельствво_900002.doc");
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(file, false))
            {
                string[] lines = doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText).ToArray();
                // Only paragraphs containing "PROT: " are compared, sorted as strings. The month
                // is expected as its Russian genitive name, matching the ru-RU culture set in
                // Register.
                Assert.Equal(new[] { "DDPROT: 15", "MMMMPROT: марта", "NUMPROT: 12", "YYYYPROT: 2019" }, lines.Where(l => l.Contains("PROT: ")).OrderBy(l => l));
            }
        }

        [Fact]
        public void DictionaryRecordIsAddedAndEdited()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            string name = Token(), renamed = Token();
            Ui.Dialogs(() => Ui.Call(uc, "midictDocName_Click", uc, EventArgs.Empty), w =>
            {
                // When the dictionary form appears, it runs add and then edit, each opening an
                // editor that this same callback answers, and is then closed. The editor's text
                // decides the answer: a field not holding name gets name (the add), and a field
                // already holding name gets renamed (the edit of the new record).
                if (w is frmDictionary2)
                {
                    Ui.Call(w, "ucSpr_SprActionEvent", xmlControl.euActionType.atAdd);
                    Ui.Call(w, "ucSpr_SprActionEvent", xmlControl.euActionType.atEdit);
                    w.Close();
                    return;
                }
                var text = Ui.Get<alvaVel.ucText>(w, "ucData");
                text.ucTextValue = text.ucTextValue == name ? renamed : name;
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();

            // AllDictionary.Load refreshes the document-name records before the checks. The
            // renamed value must be there and the first name gone, which shows the edit changed
            // the added record instead of adding another.
            xmlControl.recArray docs = AllDictionary.GetDictionary().dictDocName;
            AllDictionary.Load(ref docs);
            Assert.Contains(docs.Records, r => r.Value[0] == renamed);
            Assert.DoesNotContain(docs.Records, r => r.Value[0] == name);
        }

        [Fact]
        public void SeminarHoursAreAddedToTheChosenMembers()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT chosen = Member(Token()), other = Member(Token());
            Ui.Dialogs(() => Ui.Call(uc, "tsmiHourSem_Click", uc, EventArgs.Empty), w =>
            {
                var list = Ui.Get<CheckedListBox>(w, "clSubjects");
                // Ticks only the chosen member among all listed members. The other member must
                // keep 0 hours, which shows unticked members are left alone.
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, ((objSUBJECT)list.Items[i]).ID == chosen.ID);
                Ui.Get<alvaVel.ucText>(w, "ucHS").ucTextValue = "16";
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();
            Assert.Equal(16, objSUBJECT.GetSUBJECT(chosen.ID).Hour_Seminar);
            Assert.Equal(0, objSUBJECT.GetSUBJECT(other.ID).Hour_Seminar);
            chosen.Delete();
            other.Delete();
        }

        [Fact]
        public void CertificateNumbersFollowTheLastOne()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT[] news = { Member(Token()), Member(Token()) };
            // Both new members are updated with empty strings where Member passed 900002 and 12,
            // and DateTime.MinValue for the dates next to them. Their state, names, entry and exit
            // dates and sex are kept.
            foreach (objSUBJECT n in news)
                n.Update(n.TypeSubject, n.F_Subject, n.I_Subject, n.O_Subject, "", "", "", DateTime.MinValue, "", DateTime.MinValue,
                    n.Date_input, n.Date_output, "", DateTime.MinValue, -1, 0, "", n.Sex);
            int last = 0;
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem12_Click", uc, EventArgs.Empty), w =>
            {
                var list = Ui.Get<CheckedListBox>(w, "clSubjects");
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, news.Any(n => n.ID == ((objSUBJECT)list.Items[i]).ID));
                // ucLastNum is read before OK and gives the last number in use. Both new members
                // are ticked, and the protocol is set to 77.
                last = Ui.Get<alvaVel.ucText>(w, "ucLastNum").ucIntValue;
                Ui.Get<alvaVel.ucText>(w, "ucNumProt").ucTextValue = "77";
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();
            // Numbers are read back as number/protocol and sorted, so which member got which
            // number is not checked. With last at 41, the expected values are НП000042/77 and
            // НП000043/77: the next two numbers, zero-padded to six digits by the "000000" format.
            string[] nums = news.Select(n => objSUBJECT.GetSUBJECT(n.ID)).Select(n => n.Num_reestr + "/" + n.Num_protokol).OrderBy(x => x).ToArray();
            Assert.Equal(new[] { "НП" + (last + 1).ToString("000000") + "/77", "НП" + (last + 2).ToString("000000") + "/77" }, nums);
            foreach (objSUBJECT n in news) n.Delete();
        }

        /// <summary>Fills the dialog's fields, re-checks it and presses its save button, or cancels when the check refuses
        /// (or a field is missing: a dialog left open would hang the test).</summary>
        internal static bool Save(Form w, string button, params string[] fieldValues)
        {
            try
            {
                // Names and values alternate: index 0 is a field name, index 1 its value, and so
                // on. With an odd count the last value index is out of range, and the catch turns
                // that into a cancel. A field that is neither ucTextMemo nor ucText fails the cast
                // and also cancels.
                for (int i = 0; i < fieldValues.Length; i += 2)
                {
                    object field = Ui.Get<object>(w, fieldValues[i]);
                    if (field is alvaVel.ucTextMemo memo) memo.ucTextValue = fieldValues[i + 1];
                    else ((alvaVel.ucText)field).ucTextValue = fieldValues[i + 1];
                }
                // The optional button's handler runs before CheckData, so the check sees whatever
                // that handler changed.
                if (button != null) Ui.Call(w, button + "_Click", w, EventArgs.Empty);
                Ui.Call(w, "CheckData");
            }
            catch (Exception e) { Console.WriteLine(e); w.DialogResult = DialogResult.Cancel; return false; }
            // The save button is button1. If the check leaves it disabled, the dialog is cancelled
            // rather than left open.
            var ok = Ui.Get<Button>(w, "button1");
            if (ok.Enabled) ok.PerformClick(); else w.DialogResult = DialogResult.Cancel;
            return ok.Enabled;
        }

        [Fact]
        public void EmployerIsAddedAndAMemberIsGivenAJobThere()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            string name = "ООО " + Token();
            bool saved = false, worked = false;
            // Справочники → employers: add one.
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem4_Click", uc, EventArgs.Empty), w =>
            {
                // In the employer list, the add action is started on its inner control and the
                // list is then closed. Any other window is taken to be the employer editor and is
                // saved through Save, which reports whether the save button was enabled.
                if (w is frmListCompany) { Ui.Call(((frmListCompany)w).ucCompanyStrax1, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd); w.Close(); }
                else saved = Save(w, null, "ucName", name, "ucShort", name, "ucAdres", "г. Пермь, ул. Ленина, 1", "ucUrAdres", "г. Пермь, ул. Ленина, 1",
                    "ucTelefon", "+7 342 200-00-00", "ucFaks", "-", "ucINN", "5902292470", "ucKPP", "590201001", "ucOGRN", "1025900508540");
            });
            // Single on the unique name fails if the employer was not stored, or was stored twice.
            objCOMPANY company = objCOMPANY.GetCOMPANY().Single(c => c.NAME == name);

            // Card tab Контакты, places of work: the member's job there.
            objSUBJECT m = Member(Token());
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);
            Ui.Get<TabControl>(uc, "tcDetails").SelectedTab = Ui.Get<TabPage>(uc, "tpContact");
            Ui.Call(uc, "lstSUBJECT_SprChangedEvent", Ui.Get<alvaVel.ucTextGrid>(uc, "lstSUBJECT").Current);
            // type starts at -1 and becomes the ID of the last row of the work-kind list. The
            // stored job must then carry that ID.
            long type = -1;
            Ui.Dialogs(() => Ui.Call(Ui.Get<ucWork>(uc, "ucWorkActual"), "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                // Компания «…» opens the employers, Тип работы «…» the kinds of work.
                if (w is frmListCompany) { ((frmListCompany)w).InitData(company.ID); w.DialogResult = DialogResult.OK; return; }
                if (w is frmDictionary2)
                {
                    var kinds = Ui.Get<alvaVel.ucTextGrid>(w, "ucSpr").dataGrid;
                    type = ((alvaVel.recRecord)kinds.Rows[kinds.Rows.Count - 1].Tag).Id;
                    Choose(w, type);
                    return;
                }
                // The selectors are pressed before Save, so both lists have been answered by the
                // time CheckData runs. The start date is a year back, in dd.MM.yyyy form.
                Ui.PressSelect(w, "ucSprCompany");
                Ui.PressSelect(w, "ucWorkType");
                worked = Save(w, null, "ucDolg", "Кадастровый инженер", "ucStartDate", DateTime.Today.AddYears(-1).ToString("dd.MM.yyyy"));
            });
            // Both saves must have gone through. The job is then looked for among the member's
            // current jobs by employer ID, stored employer name, work-kind ID and position.
            Assert.True(saved && worked);
            Assert.Contains(objSUBJECT_WORK.GetWorkListReal(m.ID), j => j.ID_COMPANY == company.ID && j.NAME_COMPANY == name && j.TYPE_WORK == type && j.DOLGNOST == "Кадастровый инженер");
            uc.FindForm().Close();
            m.Delete();
        }

        [Fact]
        public void MobilizationIsAddedEditedAndDeletedOnTheCard()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            var tab = Tab<ucMobilization>(uc, m, "tpContact", "ucMobilization1");
            bool added = false, edited = false;
            // The add form gets name parts, phone, email, address and a period from ten days back
            // to twenty days ahead. The edit then changes only the end date, to forty days ahead.
            Ui.Dialogs(() => Ui.Call(tab, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
                added = Save(w, null, "ucF", "Смирнов", "ucI", "Олег", "ucO", "Ильич", "ucTelephone", "+7(342)2000001",
                    "ucEmail", "smirnov@sro.example", "ucAddress", "г. Пермь, ул. Мира, 5", "ucStartDate", Day(-10), "ucEndDate", Day(20)));
            Assert.True(added);
            Ui.Dialogs(() => Ui.Call(Pick(tab), "lstStrax_SprActionEvent", xmlControl.euActionType.atEdit), w => edited = Save(w, null, "ucEndDate", Day(40)));
            Assert.True(edited);
            // Single shows that the edit replaced the record rather than adding one. Stored dates
            // are formatted as dd.MM.yyyy so they compare with the Day strings.
            objMobilization mob = objMobilization.GetSUBJECT(m.ID).Single();
            Assert.Equal(new[] { "Смирнов Олег Ильич", "+7(342)2000001", "smirnov@sro.example", "г. Пермь, ул. Мира, 5", Day(-10), Day(40) },
                new[] { mob.F_Subject + " " + mob.I_Subject + " " + mob.O_Subject, mob.Telephone, mob.Email, mob.Address,
                    mob.Date_Begin.ToString("dd.MM.yyyy"), mob.Date_End.ToString("dd.MM.yyyy") });

            // Pick reselects the first row before the delete. The Yes answer must leave the member
            // with no mobilization.
            Ui.Dialogs(() => Ui.Call(Pick(tab), "lstStrax_SprActionEvent", xmlControl.euActionType.atDel), w => Ui.Press(w, DialogResult.Yes));
            Assert.Empty(objMobilization.GetSUBJECT(m.ID));
            uc.FindForm().Close();
            m.Delete();
        }

        [Fact]
        public void EducationIsAddedAndEditedOnTheCard()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);
            Ui.Get<TabControl>(uc, "tcDetails").SelectedTab = Ui.Get<TabPage>(uc, "tpEducate");
            Ui.Call(uc, "lstSUBJECT_SprChangedEvent", Ui.Get<alvaVel.ucTextGrid>(uc, "lstSUBJECT").Current);
            var card = Ui.Get<ucEducate>(uc, "ucEducate1");
            bool added = false, edited = false;
            // The add editor runs button3 before its check. The edit is raised on the card without
            // Pick and changes only the specialty.
            Ui.Dialogs(() => Ui.Call(card, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
                added = Save(w, "button3", "ucNum", "Пермский государственный университет", "ucSpec", "Землеустройство", "ucKval", "Инженер",
                    "ucDiplom", "123456", "ucDateDiplom", "30.06.2010"));
            Ui.Dialogs(() => Ui.Call(card, "lstStrax_SprActionEvent", xmlControl.euActionType.atEdit), w => edited = Save(w, "button3", "ucSpec", "Кадастр"));
            Assert.True(added && edited);
            uc.FindForm().Close();

            // Read after the form closes. The specialty must be the edited one, while name,
            // diploma and date keep their added values.
            objSUBJECT_EDUCATE e = objSUBJECT_EDUCATE.GetList(m.ID).Single();
            Assert.Equal(new[] { "Пермский государственный университет", "Кадастр", "123456", "30.06.2010" },
                new[] { e.NAME_UZ, e.SPEC, e.DIPLOM, e.DATE_DIPLOM.ToString("dd.MM.yyyy") });
            m.Delete();
        }

        [Fact]
        public void NoteIsSavedOnTheCardAndShownAgain()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            var tab = Tab<ucDesc>(uc, m, "tpDesc", "ucDesc1");
            Ui.Get<TextBox>(tab, "tbDesc").Text = "Просит звонить после 18:00";
            // Typing into tbDesc must enable btnSave before the save handler is called directly.
            Assert.True(Ui.Get<Button>(tab, "btnSave").Enabled);
            Ui.Call(tab, "btnSave_Click", tab, EventArgs.Empty);
            // The next visit of the tab reads the note back.
            Ui.Get<TextBox>(tab, "tbDesc").Text = "";
            // The box is emptied first, so the text can only come back from storage when Tab
            // selects the member and the tab again.
            Assert.Equal("Просит звонить после 18:00", Ui.Get<TextBox>(Tab<ucDesc>(uc, m, "tpDesc", "ucDesc1"), "tbDesc").Text);
            uc.FindForm().Close();
            m.Delete();
        }
            /// <summary>The member chosen in the register with the card's tab open, as a click on the tab leaves it.</summary>
        static T Tab<T>(ucMain uc, objSUBJECT m, string page, string control)
        {
            // Selects the member with its surname, its ID and true, then the tab page, then
            // replays the grid's change event with the current record. The tab's control is
            // fetched last.
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);
            Ui.Get<TabControl>(uc, "tcDetails").SelectedTab = Ui.Get<TabPage>(uc, page);
            Ui.Call(uc, "lstSUBJECT_SprChangedEvent", Ui.Get<alvaVel.ucTextGrid>(uc, "lstSUBJECT").Current);
            return Ui.Get<T>(uc, control);
        }

        /// <summary>The tab's list with its first row clicked.</summary>
        static Control Pick(Control tab)
        {
            var grid = Ui.Get<alvaVel.ucTextGrid>(tab, "lstStrax");
            // The earlier selection is cleared so that row 0 is the only one selected. An empty
            // grid throws at Rows[0]. The tab is returned so the call can be nested inside
            // Ui.Call.
            grid.dataGrid.ClearSelection();
            grid.dataGrid.Rows[0].Selected = true;
            return tab;
        }

        /// <summary>
        /// Gives today plus the offset in dd.MM.yyyy: Day(-3) is three days before today. The same
        /// pattern is used when stored dates are formatted for comparison.
        /// </summary>
        static string Day(int days) { return DateTime.Today.AddDays(days).ToString("dd.MM.yyyy"); }

        [Fact]
        public void ComplaintIsAddedEditedAndDeletedOnTheCard()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            var tab = Tab<ucJaloba>(uc, m, "tpJaloba", "ucJaloba1");
            bool added = false, edited = false;
            // The complaint is added with a number, a receipt date three days back, a sender and a
            // description. The edit adds only the result text.
            Ui.Dialogs(() => Ui.Call(tab, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
                added = Save(w, null, "ucNumIn", "15-ж", "ucDateIn", Day(-3), "ucOwnerIn", "Петров П. П.", "ucDescIn", "Межевой план не сдан в срок"));
            Ui.Dialogs(() => Ui.Call(Pick(tab), "lstStrax_SprActionEvent", xmlControl.euActionType.atEdit), w =>
                edited = Save(w, null, "ucRez", "Назначена проверка"));
            Assert.True(added && edited);
            objSUBJECT_JALOB j = objSUBJECT_JALOB.GetList(m.ID).Single();
            // NUM_OUT is never typed, yet it must read "б/н" in the stored complaint.
            Assert.Equal(new[] { "15-ж", Day(-3), "Петров П. П.", "Назначена проверка", "б/н" },
                new[] { j.NUM_IN, j.DATE_IN.ToString("dd.MM.yyyy"), j.OWNER_IN, j.REZ_STR, j.NUM_OUT });

            Ui.Dialogs(() => Ui.Call(Pick(tab), "lstStrax_SprActionEvent", xmlControl.euActionType.atDel), w => Ui.Press(w, DialogResult.Yes));
            Assert.Empty(objSUBJECT_JALOB.GetList(m.ID));
            uc.FindForm().Close();
            m.Delete();
        }

        [Fact]
        public void ScanOfAMailedComplaintGoesToTheMemberWithADeadlineFiveWorkingDaysOn()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            // The address's local part is the 8 hex characters of the token. The contact update
            // keeps every field except the email.
            string mail = m.F_Subject.Substring(3) + "@sro.example";
            objSUBJECT_CONT c = objSUBJECT_CONT.GetContBySub(m.ID);
            c.Update(m.ID, c.CONT_FO, c.CONT_SB, c.CONT_ADRHOME, c.CONT_ADRKORP, c.CONT_INN, c.CONT_STR, mail, c.CONT_TEL, c.CONT_OPEN);
            // A complaint by mail (PR_TYPE 1, PR_MAIL 1) with its inspection, which has no date; the next three days are off.
            objSUBJECT_JALOB j = objSUBJECT_JALOB.Add(m.ID, "17-ж", DateTime.Today, "б/н", DateTime.MinValue, "Сидоров", "", DateTime.MinValue, "", 0, 1, 1);
            // The inspection is tied to the complaint through j.ID. Its type 2 is the value the
            // unscheduled inspection test asserts.
            objSUBJECT_CHECK.Add(m.ID, j.ID, 0, 2, 0, "Внеплановая проверка", "Приказ 8", DateTime.Today, DateTime.Today.AddDays(1), DateTime.MinValue, "", "");
            // Adds one holiday for each of the next three days. LkTests.Sql's return values are
            // kept and used as ids in the DELETE below.
            long[] off = new[] { 1, 2, 3 }.Select(d => LkTests.Sql("INSERT INTO tbHoliday (holyday, comment) VALUES (@p0, 'Праздник')", DateTime.Today.AddDays(d))).ToArray();
            string scan = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Token() + ".pdf");
            // The scan is a temp file holding only a PDF header.
            System.IO.File.WriteAllText(scan, "%PDF-1.4");
            var tab = Tab<ucJaloba>(uc, m, "tpJaloba", "ucJaloba1");
            // The complaint row is picked and its change event raised before the file control's
            // menu item opens the file dialog. XmlPackageTests.PickFile answers that dialog with
            // the scan.
            Ui.Call(Pick(tab), "lstStrax_SprChangedEvent", Ui.Get<alvaVel.ucTextGrid>(tab, "lstStrax").Current);
            Ui.Dialogs(() => Ui.Call(Ui.Get<ucFile>(tab, "ucFile1"), "toolStripMenuItem1_Click", tab, EventArgs.Empty), w => XmlPackageTests.PickFile(w, scan));
            // The holidays are removed right after the upload, before any assert can fail.
            LkTests.Sql("DELETE FROM tbHoliday WHERE id IN (" + string.Join(",", off) + ")");
            // The complaint's files are stored under j.ID + 5000000, and exactly one must be
            // there.
            Assert.Single(objFILE.GetFileDOC(j.ID + 5000000));
            uc.FindForm().Close();
            objFILE.DeleteDoc(j.ID + 5000000);
            m.Delete();
            // Exactly one mail must be addressed to the member. It must give a deadline of 12-00
            // on the seventh day from today, with days 1 to 3 made holidays above.
            string letter = Letters().Single(l => l.Contains("To: " + mail));
            Assert.Contains("в срок до 12-00 " + Day(7) + "г.", letter);
        }

        [Fact]
        public void ASuspensionCoveringTodaySuspendsTheMemberUntilItIsDeleted()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            var tab = Tab<ucExclude>(uc, m, "tpExclude", "ucExclude1");
            Ui.Dialogs(() => Ui.Call(tab, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                var type = Ui.Get<ComboBox>(w, "cbType");
                // The suspension type is picked by its item text. FindIndex returns -1 when the
                // text is missing, which leaves nothing selected.
                type.SelectedIndex = type.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Приостановление");
                Ui.Get<ComboBox>(w, "cbVid").SelectedIndex = 0;
                Ui.Get<alvaVel.ucText>(w, "ucProtokol").ucTextValue = "5";
                Ui.Get<alvaVel.ucText>(w, "ucDateEx").ucTextValue = Day(-1);
                Ui.Get<alvaVel.ucText>(w, "ucDateIn").ucTextValue = Day(30);
                w.DialogResult = DialogResult.OK;
            });
            // Right after saving a suspension from yesterday to 30 days ahead, the member is
            // tsWait and is still the register's current subject.
            Assert.Equal(tpSubject.tsWait, objSUBJECT.GetSUBJECT(m.ID).TypeSubject);
            Assert.Equal(m.ID, uc.CurrentSubject.ID);

            // Deleting the only suspension must leave no suspension records and return the member
            // to tsReal.
            Ui.Dialogs(() => Ui.Call(Pick(tab), "lstStrax_SprActionEvent", xmlControl.euActionType.atDel), w => Ui.Press(w, DialogResult.Yes));
            Assert.Empty(objSUBJECT_EXCLUDE.GetList(m.ID));
            Assert.Equal(tpSubject.tsReal, objSUBJECT.GetSUBJECT(m.ID).TypeSubject);
            uc.FindForm().Close();
            m.Delete();
        }

        [Fact]
        public void PenaltyIsKeptWithTheViolationsMarked()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            var tab = Tab<ucVZ>(uc, m, "tpVZ", "ucVZ1");
            long[] marked = null;
            Ui.Dialogs(() => Ui.Call(tab, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                var mera = Ui.Get<ComboBox>(w, "cbMera");
                // Picks the last measure. Items 0 and 2 of the violation list are ticked, and
                // GetMonitors is read before OK to get the IDs the form holds.
                mera.SelectedIndex = mera.Items.Count - 1;
                Ui.Get<alvaVel.ucText>(w, "ucNum").ucTextValue = "3-в";
                Ui.Get<alvaVel.ucText>(w, "ucDate").ucTextValue = Day(0);
                Ui.Get<alvaVel.ucText>(w, "ucEnd").ucTextValue = Day(30);
                var list = Ui.Get<CheckedListBox>(w, "clMonitor");
                list.SetItemChecked(0, true);
                list.SetItemChecked(2, true);
                marked = ((frmEditVZ)w).GetMonitors().ToArray();
                w.DialogResult = DialogResult.OK;
            });
            objSUBJECT_VZ vz = objSUBJECT_VZ.GetVznos(m.ID).Single();
            Assert.Equal("3-в", vz.NUM_VZ);
            Assert.Equal(DateTime.Today.AddDays(30), vz.DATE_END_VZ);
            // The status must be the first value of the last measure-type dictionary record, the
            // same one the combo box had selected. The two marked IDs must equal the stored ones
            // once those are sorted.
            Assert.Equal(AllDictionary.GetDictionary().dictTypeMera.Records.Last().Value[0], vz.GetStatus());
            Assert.Equal(2, marked.Length);
            Assert.Equal(marked, objSUBJECT_Monitor.Get(vz.ID).Select(x => x.ID_CLS).OrderBy(x => x).ToArray());
            uc.FindForm().Close();
            m.Delete();
        }
            [Fact]
        public void UnscheduledInspectionIsAddedForAComplaint()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            objSUBJECT_JALOB j = objSUBJECT_JALOB.Add(m.ID, "16-ж", DateTime.Today, "б/н", DateTime.MinValue, "Сидоров", "", DateTime.MinValue, "", 0, 1, 1);
            var tab = Tab<ucCheck>(uc, m, "tpCheck", "ucCheck1");
            bool saved = false;
            Ui.Dialogs(() => Ui.Call(tab, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                if (w is alvaVel.frmSprGrid)
                {
                    // The grid selector opened by ucJalob gets its first row, which is the
                    // member's only complaint.
                    Ui.Get<alvaVel.ucTextGrid>(w, "ucSpr").dataGrid.Rows[0].Selected = true;
                    w.DialogResult = DialogResult.OK;
                    return;
                }
                // The unscheduled option is chosen. The received and document dates are today, and
                // the start date is tomorrow.
                Ui.Get<RadioButton>(w, "rbNoPlan").Checked = true;
                Ui.PressSelect(w, "ucJalob");
                saved = Save(w, null, "ucName", "Внеплановая проверка", "ucRekIn", "Приказ 7", "ucDateIn", Day(0), "ucDateBegin", Day(1),
                    "ucDateDoc", Day(0), "ucDesc", "По жалобе", "ucMera", "Нет");
            });
            Assert.True(saved);
            objSUBJECT_CHECK c = objSUBJECT_CHECK.GetDoc(m.ID).Single();
            // The check must carry the complaint's ID, type 2, the request text and tomorrow's
            // start date. Looking it up by member and complaint must find the same check.
            Assert.Equal(new object[] { j.ID, 2, "Приказ 7", DateTime.Today.AddDays(1) }, new object[] { c.ID_JALOB, c.TYPE_CHECK, c.REK_IN, c.DATE_BEGIN });
            Assert.Equal(c.ID, objSUBJECT_CHECK.GetDoc(m.ID, j.ID).ID);
            uc.FindForm().Close();
            m.Delete();
        }

        static void Review(long member, int value)
        {
            // Inserts one rating row directly with parameters for member, value and the current
            // time, with status 0, contract number '1' and sender 'Клиент'. The object Db.Use
            // returns creates the command.
            var cmd = Db.Use().CreateCommand();
            cmd.CommandText = "INSERT INTO tbSUBJECT_RATING (ID_SUBJECT, NUM_DOG, VALUE_RATING, DATE_RATING, STATUS_RATING, SENDER) VALUES (@s, '1', @v, @d, 0, 'Клиент')";
            cmd.Parameters.AddWithValue("@s", member);
            cmd.Parameters.AddWithValue("@v", value);
            cmd.Parameters.AddWithValue("@d", DateTime.Now);
            cmd.ExecuteNonQuery();
        }

        [Fact]
        public void CountedReviewsMakeTheMembersRating()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            Review(m.ID, 4);
            Review(m.ID, 5);
            Review(m.ID, 1);
            var tab = Tab<ucRating>(uc, m, "tabPage4", "ucRating1");
            var grid = Ui.Get<alvaVel.ucTextGrid>(tab, "lstStrax").dataGrid;
            // For each value, only its row is selected and toolStripMenuItem1_Click is called with
            // a different sender: toolStripMenuItem3 for 1, toolStripMenuItem2 for 4 and 5. The
            // statuses asserted next show that the sender decides the outcome.
            foreach (int value in new[] { 4, 5, 1 })
            {
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().First(r => ((objSUBJECT_RATING)((alvaVel.recRecord)r.Tag).Tag).Value_Rating == value).Selected = true;
                Ui.Call(tab, "toolStripMenuItem1_Click", Ui.Get<ToolStripMenuItem>(tab, value == 1 ? "toolStripMenuItem3" : "toolStripMenuItem2"), EventArgs.Empty);
            }
            // Sorted by value, highest first, the statuses for 5, 4 and 1 read counted, counted,
            // rejected.
            Assert.Equal(new[] { Status_Rating.Учтен, Status_Rating.Учтен, Status_Rating.Отклонен },
                objSUBJECT_RATING.GetDoc(m.ID).OrderByDescending(r => r.Value_Rating).Select(r => r.Status_Rating).ToArray());
            // The rating is the mean of the counted reviews only: (4 + 5) / 2 = 4.5, checked to
            // two decimals. Had the 1 counted, it would be 10 / 3 ≈ 3.33. The label is compared
            // after its comma becomes a point, since ru-RU writes 4,5.
            Assert.Equal(4.5, objSUBJECT.GetSUBJECT(m.ID).Rating, 2);
            Assert.Equal("4.5", Ui.Get<Label>(tab, "lbRating").Text.Replace(',', '.'));
            uc.FindForm().Close();
            m.Delete();
        }
            /// <summary>Answers a list dialog (frmDictionary2, frmSprGrid) by choosing the row of the id.</summary>
        internal static void Choose(Form w, long id)
        {
            // Clears any earlier selection so only the row with the ID is picked. First throws
            // when no row carries the ID.
            var grid = Ui.Get<alvaVel.ucTextGrid>(w, "ucSpr").dataGrid;
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(r => ((alvaVel.recRecord)r.Tag).Id == id).Selected = true;
            w.DialogResult = DialogResult.OK;
        }

        [Fact]
        public void FeeInvoiceIsMadeForTheChosenBasisAndKeptAsPdf()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            // The period covers the current calendar year. The basis has amount 12000, which the
            // fee must take as its sum.
            objPERIOD year = objPERIOD.Add(Token(), new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31));
            objOSNOVANIE basis = objOSNOVANIE.Add("Членский взнос " + Token(), "ЧВ", 12000, false, 0, "");
            var tab = Tab<ucVznos>(uc, m, "tpVznos", "ucVznos1");
            bool saved = false, periodChosen = false;
            Ui.Dialogs(() => Ui.Call(tab, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                // The flag sends the two dictionary dialogs to the right answers: before it is set
                // the period is chosen, after it the basis. Windows other than these and the fee
                // editor are ignored.
                if (w is frmDictionary2) { Choose(w, periodChosen ? basis.ID : year.ID_PERIOD); return; }
                if (!(w is frmEditVznos)) return;
                // Both change events are raised with -1 and empty text, the period first and then
                // the basis, with the flag set between them.
                Ui.Call(w, "ucPeriodSpr_TextSprChangedEvent", w, -1L, "");
                periodChosen = true;
                Ui.Call(w, "ucOsnovanie_TextSprChangedEvent", w, -1L, "");
                saved = Save(w, null, "ucDatePay", Day(0));
            });
            Assert.True(saved);
            objSUBJECT_VZNOS fee = objSUBJECT_VZNOS.GetVznos(m.ID).Single();
            // The fee must carry the period, the basis, the sum 12000, today as the payment date
            // and PR_PAY true.
            Assert.Equal(new object[] { year.ID_PERIOD, basis.ID, 12000.0, DateTime.Today, true }, new object[] { fee.ID_PERIOD, fee.ID_OSNOVANIE, fee.SUM_PP, fee.DATE_PAY, fee.PR_PAY });
            // The PDF is stored under fee.ID + 14000000. Its first four bytes, read as ASCII, must
            // be %PDF.
            objFILE pdf = objFILE.GetFileDOC(fee.ID + 14000000).Single();
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf.GetFileByte(), 0, 4));
            uc.FindForm().Close();
            m.Delete();
        }

        /// <summary>Взносы → Добавить looks up the current period (objPERIOD.GetPeriodNow); its dialog shows period 28
        /// whatever it is given, so the lookup is run directly. End dates have no time of day.</summary>
        [Fact]
        public void PeriodEndingTodayIsTheCurrentOneAllDay()
        {
            Db.Use();
            // The period starts and ends today, and the lookup runs at the current time of day, so
            // it must still count today's end date. A null result turns into 0, so the assert
            // reports a mismatch instead of throwing, and the period is already deleted by then.
            objPERIOD today = objPERIOD.Add(Token(), DateTime.Today, DateTime.Today);
            objPERIOD now = objPERIOD.GetPeriodNow();
            today.Delete();
            Assert.Equal(today.ID_PERIOD, now == null ? 0 : now.ID_PERIOD);
        }
            [Fact]
        public void SroObjectionIsWrittenToARosreestrReport()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            webSUBJECTReg registrar = webSUBJECTReg.Add("Регистратор", "Ольга", "Ивановна", "", 59, "Пермский край", "");
            objSUBJECTRegMonitor.Add(m.ID, registrar.ID, "КУВД-001/2026-1", "59:01:0000000:1", "г. Пермь", "Не приложен акт согласования");
            var tab = Tab<ucMonitor>(uc, m, "tabPage3", "ucMonitor1");
            // Pick selects the member's only registrar record. Its edit dialog gets the objection
            // text and is confirmed.
            Ui.Dialogs(() => Ui.Call(Pick(tab), "lstStrax_SprActionEvent", xmlControl.euActionType.atEdit), w =>
            {
                Ui.Get<TextBox>(w, "tbMemo").Text = "Акт согласования приложен к плану";
                w.DialogResult = DialogResult.OK;
            });
            webSUBJECTRegMonitor report = webSUBJECTRegMonitor.GetMonitors(m.ID).Single();
            Assert.Equal(new[] { "КУВД-001/2026-1", "Акт согласования приложен к плану" }, new[] { report.NUM, report.SRO_VOZR_TEXT });
            // The objection date is compared by its Date part only, so any time of day passes.
            Assert.Equal(DateTime.Today, report.SRO_VOZR_DATE.Date);
            uc.FindForm().Close();
            m.Delete();
        }
            /// <summary>The letters the local SMTP server keeps (its Maildir), quoted-printable parts decoded.</summary>
        internal static string[] Letters()
        {
            string box = System.Configuration.ConfigurationManager.AppSettings["mailbox"];
            // Reads the "new" subfolder of the folder named by the "mailbox" setting. Soft line
            // breaks, an "=" at a line end, are removed first, which joins wrapped lines. Then "="
            // plus two hex digits becomes the byte those digits give, and any other character is
            // added as its UTF-8 bytes. The whole byte list is decoded as UTF-8 once, so
            // characters encoded across several escapes come out whole. An "=" without two hex
            // digits after it stays as it is.
            return System.IO.Directory.GetFiles(System.IO.Path.Combine(box, "new")).Select(f =>
            {
                string t = System.IO.File.ReadAllText(f).Replace("=\r\n", "").Replace("=\n", "");
                var bytes = new System.Collections.Generic.List<byte>();
                for (int i = 0; i < t.Length; i++)
                    if (t[i] == '=' && i + 2 < t.Length && Uri.IsHexDigit(t[i + 1]) && Uri.IsHexDigit(t[i + 2])) { bytes.Add(Convert.ToByte(t.Substring(i + 1, 2), 16)); i += 2; }
                    else bytes.AddRange(System.Text.Encoding.UTF8.GetBytes(t[i].ToString()));
                return System.Text.Encoding.UTF8.GetString(bytes.ToArray());
            }).ToArray();
        }

        [Fact]
        public void ScheduledInspectionReminderIsMailedToTheMember()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            string mail = m.F_Subject.Substring(3) + "@sro.example";
            objSUBJECT_CONT c = objSUBJECT_CONT.GetContBySub(m.ID);
            c.Update(m.ID, c.CONT_FO, c.CONT_SB, c.CONT_ADRHOME, c.CONT_ADRKORP, c.CONT_INN, c.CONT_STR, mail, c.CONT_TEL, c.CONT_OPEN);
            // Adds a planned inspection starting seven days ahead, with no complaint (-1), for the
            // member whose email was just set.
            objSUBJECT_CHECK.Add(m.ID, -1, 1, 1, 0, "Плановая проверка", "План 2026", DateTime.Today.AddDays(7), DateTime.MinValue, DateTime.MinValue, "", "");
            string said = null;
            // Only message boxes are answered; their text is kept to check the reported number of
            // letters.
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem92_Click", uc, EventArgs.Empty), w => { if (Ui.IsMessageBox(w)) { said = Ui.Text(w); Ui.Press(w, DialogResult.OK); } });
            Assert.Contains("Отправлено писем:", said);
            string letter = Letters().Single(l => l.Contains("To: " + mail));
            // Only the quoted-printable bytes are decoded, so the subject header keeps its
            // encoded-word markers around the readable text.
            Assert.Contains("Subject: =?utf-8?Q?Плановая проверка?", letter);
            Assert.Contains("на " + Day(7) + " назначена плановая проверка", letter);
            uc.FindForm().Close();
            m.Delete();
        }
            [Fact]
        public void SmsFromTheCardGoesToTheGateway()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);
            // The random middle part makes the phone differ between runs, so the log lines checked
            // belong to this run.
            string phone = "+7 (900) " + new Random().Next(100, 999) + "-20-30", reply = null;
            // The first send changes only the phone, leaving the message text as the dialog shows
            // it. A message box, when one opens, gives the gateway reply.
            Ui.Dialogs(() => Ui.Get<ToolStripButton>(uc, "toolStripButton1").PerformClick(), w =>
            {
                if (Ui.IsMessageBox(w)) { reply = Ui.Text(w); Ui.Press(w, DialogResult.OK); return; }
                ((frmEditAttribut3)w).ucData1.ucTextValue = phone;
                w.DialogResult = DialogResult.OK;
            });
            // The reply must carry status 1. The log named by the "smslog" setting must hold the
            // phone without '+', '(' and ')' but with its spaces, then a tab, SRO, a tab and the
            // text.
            Assert.Contains("<status>1</status>", reply);
            string log = System.Configuration.ConfigurationManager.AppSettings["smslog"];
            Assert.Contains(phone.Replace("+", "").Replace("(", "").Replace(")", "") + "\tSRO\tСРО не может до вас дозвониться. Свяжитесь с нами, +7 800 000 00 00",
                System.IO.File.ReadAllLines(log));
            // A text the user writes with markup characters arrives as written.
            reply = null;
            // The second send uses a text with angle brackets and an ampersand. The log must hold
            // it exactly as typed.
            Ui.Dialogs(() => Ui.Get<ToolStripButton>(uc, "toolStripButton1").PerformClick(), w =>
            {
                if (Ui.IsMessageBox(w)) { reply = Ui.Text(w); Ui.Press(w, DialogResult.OK); return; }
                ((frmEditAttribut3)w).ucData1.ucTextValue = phone;
                ((frmEditAttribut3)w).ucData2.ucTextValue = "Счёт <№ 5> & акт: 1 + 1 < 3";
                w.DialogResult = DialogResult.OK;
            });
            Assert.Contains("<status>1</status>", reply);
            Assert.Contains(phone.Replace("+", "").Replace("(", "").Replace(")", "") + "\tSRO\tСчёт <№ 5> & акт: 1 + 1 < 3", System.IO.File.ReadAllLines(log));
            uc.FindForm().Close();
            m.Delete();
        }
        /// <summary>The card's statement, written from its template into Заявления and read back.</summary>
        static string Statement(string handler, string prefix)
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            // The passport number is set first so the statement can show it. The handler writes
            // into Заявления, next to the program, under the given prefix followed by the member's
            // ToString(false) and ".doc". That text is then replaced with <ФИО>, so the expected
            // strings do not depend on the token.
            objSUBJECT_PASSPORT.GetPassportBySub(m.ID).Update(m.ID, "4509 123456", DateTime.Today, "ОВД", "500-100", DateTime.MinValue, "", "");
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);
            Ui.Call(uc, handler, uc, EventArgs.Empty);
            uc.FindForm().Close();
            m.Delete();
            string file = System.IO.Path.Combine(Application.StartupPath, "Заявления", prefix + m.ToString(false) + ".doc");
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(file, false))
                return doc.MainDocumentPart.Document.Body.InnerText.Replace(m.ToString(false), "<ФИО>");
        }

        [Fact]
        public void MembershipStatementCarriesTheMembersNameAndPassport()
        {
            // The statement must fill the FIO, PASSPORT and YYYY placeholders.
            string text = Statement("toolStripButton2_Click", "Заявление_");
            Assert.Contains("FIO: <ФИО>", text);
            Assert.Contains("PASSPORT: 4509 123456", text);
            Assert.Contains("YYYY: " + DateTime.Today.Year, text);
        }

        [Fact]
        public void NoRestrictionsStatementCarriesTheMembersNameTwice()
        {
            string text = Statement("toolStripButton3_Click", "Заявление_об_отсутствии_ограничений_");
            // Body.InnerText joins paragraph texts with no separator, which is why FIO and FIO2
            // appear side by side.
            Assert.Contains("FIO: <ФИО>FIO2: <ФИО>", text);
            Assert.Contains("PASSPORT: 4509 123456", text);
        }

        /// <summary>The member's PDF the card's handler saves in Отчеты, as text.</summary>
        static string MemberPdf(objSUBJECT m, string handler, string name)
        {
            var uc = Register(objUserItem.GetUser("sro"));
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);
            // The target file in Отчеты is deleted first, so a file left by an earlier run cannot
            // pass the checks. File.Delete does nothing when the file is missing. Ui.PdfText then
            // reads the new file.
            string file = System.IO.Path.Combine(Application.StartupPath, "Отчеты", name + ".pdf");
            System.IO.File.Delete(file);
            Ui.Call(uc, handler, uc, EventArgs.Empty);
            uc.FindForm().Close();
            return Ui.PdfText(file);
        }

        [Fact]
        public void CertificatePdfNamesTheMemberAndNumber()
        {
            objSUBJECT m = Member(Token());
            // The file name and the register line both carry the 900002 that Member sets.
            string text = MemberPdf(m, "toolStripButton4_Click", "Свидетельство_900002");
            m.Delete();
            Assert.Contains("СВИДЕТЕЛЬСТВО", text);
            Assert.Contains("кадастровому инженеру " + m.ToString(false), text);
            Assert.Contains("Регистрационный номер в реестре: 900002", text);
        }

        [Fact]
        public void ExtractPdfCarriesTheStampOnlyWhenAskedFor()
        {
            objSUBJECT m = Member(Token());
            string name = "Выписка_900002_" + DateTime.Now.ToString("dd_MM_yyyy");
            // Both handlers write the same file name, which includes today's date as dd_MM_yyyy.
            // MemberPdf deletes the file before each call, so each text comes from its own
            // handler.
            string stamp = MemberPdf(m, "toolStripButton5_Click", name), none = MemberPdf(m, "toolStripMenuItem65_Click", name);
            m.Delete();
            Assert.Contains(m.ToString(false), stamp);
            Assert.Contains(m.ToString(false), none);
            Assert.Contains("М.П.", stamp);
            Assert.DoesNotContain("М.П.", none);
        }

        [Fact]
        public void ExtendedExtractPdfAddsTheCertificateRowAndTheStampOnlyWhenAskedFor()
        {
            objSUBJECT m = Member(Token());
            string name = "Расширенная_выписка_900002_" + DateTime.Now.ToString("dd_MM_yyyy");
            // Same pattern as the plain extract. Only the stamped version is also checked for the
            // qualification certificate row.
            string stamp = MemberPdf(m, "toolStripMenuItem91_Click", name), none = MemberPdf(m, "toolStripMenuItem73_Click", name);
            m.Delete();
            Assert.Contains(m.ToString(false), stamp);
            Assert.Contains("Квалификационный аттестат", stamp);
            Assert.Contains("М.П.", stamp);
            Assert.Contains(m.ToString(false), none);
            Assert.DoesNotContain("М.П.", none);
        }

        [Fact]
        public void SpecialtyCheckGivesTheCodeOfAKnownSpecialtyAndADashOtherwise()
        {
            var uc = Register(objUserItem.GetUser("sro"));
            objSUBJECT m = Member(Token());
            var card = Tab<ucEducate>(uc, m, "tpEducate", "ucEducate1");
            var codes = new System.Collections.Generic.List<string>();
            Ui.Dialogs(() => Ui.Call(card, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                // One add editor checks two specialties through button3, and ucNumNewSpec is read
                // after each press. The known one is typed in lower case, so it must match
                // regardless of case. The unknown one must give "-". The dialog is then cancelled,
                // so nothing is saved.
                foreach (string spec in new[] { "землеустройство", "Кадастр" })
                {
                    Ui.Get<alvaVel.ucText>(w, "ucSpec").ucTextValue = spec;
                    Ui.Get<Button>(w, "button3").PerformClick();
                    codes.Add(Ui.Get<alvaVel.ucText>(w, "ucNumNewSpec").ucTextValue);
                }
                w.DialogResult = DialogResult.Cancel;
            });
            uc.FindForm().Close();
            m.Delete();
            Assert.Equal(new[] { "21.03.02", "-" }, codes);
        }
    }
}
