/*
 * Drives the register's invoice, notice and journal operations through a hosted ucMain logged in
 * as the sro staff user, then checks the workbooks, Word notices, PDFs and letters those
 * operations leave behind. Each test builds its own members, periods and fee bases with Token
 * names. It fires the menu handler, answering the forms it opens in a lambda, and closes the
 * register form. It deletes what it created before asserting, so a failing assertion leaves no
 * rows behind. Answer is shared with SroOperationsTests for the period, basis and member pickers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The SRO register's Операции: invoices, notices, journals (soltaRix.ucMain) after a staff login.</summary>
    [Collection("db")]
    public class SroInvoiceTests
    {
        /// <summary>
        /// Every test gets a fresh ucMain logged in as sro, and closes the form hosting it through
        /// FindForm().Close() once its operation has run.
        /// </summary>
        static ucMain Register()
        {
            // The program runs with LANG=ru_RU: its date fields read dd.MM.yyyy.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            Db.Use();
            var uc = new ucMain();
            Ui.Host(uc);
            uc.SetUser(objUserItem.GetUser("sro"), true);
            return uc;
        }

        /// <summary>
        /// Eight hex digits of a new GUID after a two-character prefix, so the names one run makes
        /// can be found again exactly among other rows of the shared database; Mail depends on the
        /// prefix being two characters long.
        /// </summary>
        static string Token() { return "Сч" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Adds a real member with the given surname and register number, dated today, with
        /// DateTime.MinValue where no exit or other date applies; callers delete the member
        /// themselves.
        /// </summary>
        static objSUBJECT Member(string f, string num)
        {
            return objSUBJECT.Add(tpSubject.tsReal, f, "Инна", "Павловна", "", "", num, DateTime.Today, "12", DateTime.Today,
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "", tpSex.Нет_данных);
        }

        [Fact]
        public void ChangeJournalListsTheRenamedMembersOldAndNewName()
        {
            var uc = Register();
            // A random six-digit register number, because the journal is searched by the number in
            // its second column rather than by name.
            string num = new Random().Next(970000, 979999).ToString();
            objSUBJECT m = Member(Token(), num);
            string old = m.F_Subject, changed = m.F_Subject + "ова";
            // Makes the new member current in the register, so the current-history dialog opened
            // next edits this member.
            Ui.Call(uc, "InitDataFilter", old, m.ID, true);
            // The surname field of the history dialog gets the changed surname and OK saves it,
            // which should leave exactly one surname change for today.
            Ui.Dialogs(() => Ui.Call(uc, "tsCurrentHistory_Click", uc, EventArgs.Empty), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = changed;
                Ui.Call(w, "btnOK_Click", w, EventArgs.Empty);
            });

            // One second back, so a file written in the same second as this line still passes the
            // LastWriteTime filter below.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem86_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();
            // Cleanup runs before any assertion, so the member is removed even when an assertion
            // fails.
            m.Delete();

            // The newest Изменения_на_ workbook written since start; Last throws when none was
            // written, which fails the test instead of reading an old file.
            string file = new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "TMP")).GetFiles("Изменения_на_*")
                .Where(x => x.LastWriteTime >= start).OrderBy(x => x.LastWriteTime).Last().FullName;
            string[][] rows = SroTests.Sheet(file);
            Assert.Equal(new[] { "№", "Номер в реестре", "ФИО", "Дата изменения", "Тип данных", "Прежнее значение", "Новое значение" }, rows[0]);
            // Rows whose second cell is this member's number; Assert.Single then shows the single
            // surname edit gave one line, not one per field.
            string[][] mine = rows.Where(r => r.Length > 1 && r[1] == num).ToArray();
            Assert.Single(mine);
            // Skip(3) drops the row number, register number and full name, leaving the change
            // date, the field, the old value and the new value.
            Assert.Equal(new[] { DateTime.Today.ToString("dd.MM.yyyy"), "Фамилия", old, changed }, mine[0].Skip(3).ToArray());
        }

        [Fact]
        public void RosreestrNoticeHoldsTheOldAndNewDataOfEachMemberChangedThatDay()
        {
            var uc = Register();
            // The upper bound keeps n + 2 within the same six-digit range, so all three members
            // get consecutive numbers.
            int n = new Random().Next(970000, 979990);
            // renamed gets a surname change, moved a patronymic and contact changes, and kept
            // nothing, so kept must get no notice at all.
            objSUBJECT renamed = Member(Token(), n.ToString()), moved = Member(Token(), (n + 1).ToString()), kept = Member(Token(), (n + 2).ToString());
            Ui.Call(uc, "InitDataFilter", renamed.F_Subject, renamed.ID, true);
            Ui.Dialogs(() => Ui.Call(uc, "tsCurrentHistory_Click", uc, EventArgs.Empty), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = renamed.F_Subject + "ова";
                Ui.Call(w, "btnOK_Click", w, EventArgs.Empty);
            });
            // moved: the patronymic in the cabinet, phone and e-mail on the card
            using (Form f = Ui.Host(new ucMainLK()))
            {
                // The patronymic is changed from the member's cabinet page rather than the
                // register, so the notice has to pick up cabinet edits too.
                ucAppraiserInfoLK page = LkTests.MemberPage(f, moved);
                Ui.Dialogs(() => Ui.Call(page, "toolStripButton1_Click", f, EventArgs.Empty), w =>
                {
                    Ui.Get<alvaVel.ucText>(w, "ucO").ucTextValue = "Петровна";
                    Ui.Call(w, "btnOK_Click", w, EventArgs.Empty);
                });
            }
            // The old phone and e-mail are written straight to the contact row first, so the later
            // edit through the card has earlier values to report.
            objSUBJECT_CONT c = objSUBJECT_CONT.GetContBySub(moved.ID);
            c.Update(moved.ID, c.CONT_FO, c.CONT_SB, "", "", "", "", "old@sro.example", "+7 900 000-00-01", "");
            Ui.Call(uc, "InitDataFilter", moved.F_Subject, moved.ID, true);
            // The contact tab is selected and the list's selection event replayed, so
            // ucContactPerson1 holds moved's contacts before it is edited.
            Ui.Get<TabControl>(uc, "tcDetails").SelectedTab = Ui.Get<TabPage>(uc, "tpContact");
            Ui.Call(uc, "lstSUBJECT_SprChangedEvent", Ui.Get<alvaVel.ucTextGrid>(uc, "lstSUBJECT").Current);
            var card = Ui.Get<ucContactPerson>(uc, "ucContactPerson1");
            // Rows 3 and 7 of lstOther are the ones whose new values the assertions read back as
            // ki_tel_new and ki_email_new.
            SroTests.Edit(card, "lstOther", 3, "+7 900 000-00-02");
            SroTests.Edit(card, "lstOther", 7, "new@sro.example");

            // The day folder is opened with Process.Start once written: under Mono it fails (no shell association).
            Assert.Throws<System.ComponentModel.Win32Exception>(() => Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem88_Click", uc, EventArgs.Empty), w =>
            {
                // Only the date dialog is answered; any other form passed to this lambda is left
                // as it is.
                if (!(w is frmViewDate)) return;
                // Today's date selects the day whose changes are turned into notices.
                Ui.Get<alvaVel.ucText>(w, "ucDate").ucDateValue = DateTime.Today;
                w.DialogResult = DialogResult.OK;
            }));
            // The register form is closed and the members deleted before the notices are read, so
            // cleanup does not depend on the assertions.
            uc.FindForm().Close();
            foreach (objSUBJECT m in new[] { renamed, moved, kept }) m.Delete();

            // Notices go into a folder per day named dd_MM_yyyy, with a subfolder per register
            // number holding Уведомление.doc.
            string day = System.IO.Path.Combine(Application.StartupPath, "MailToRosreestr", DateTime.Today.ToString("dd_MM_yyyy"));
            // Opens a member's notice read-only and turns every paragraph of the form key: value
            // into a dictionary entry. Split with a count of 2 keeps any later ": " inside the
            // value, paragraphs without the separator are skipped, and ToDictionary throws on a
            // repeated key.
            Func<objSUBJECT, System.Collections.Generic.Dictionary<string, string>> notice = m =>
            {
                using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(System.IO.Path.Combine(day, m.Num_reestr, "Уведомление.doc"), false))
                    return doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>()
                        .Select(p => p.InnerText.Split(new[] { ": " }, 2, StringSplitOptions.None)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
            };
            var r = notice(renamed);
            // renamed never had a phone, so both phone fields are empty, and ki_full is built from
            // the new surname with name and patronymic.
            Assert.Equal(new[] { renamed.F_Subject, renamed.F_Subject + "ова", "", "", renamed.F_Subject + "ова Инна Павловна" },
                new[] { r["ki_f_old"], r["ki_f_new"], r["ki_tel_old"], r["ki_tel_new"], r["ki_full"] });
            var v = notice(moved);
            // moved kept its surname, so ki_f_new stays empty, while ki_small gives the unchanged
            // surname with two initials.
            Assert.Equal(new[] { "Павловна", "Петровна", "+7 900 000-00-01", "+7 900 000-00-02", "old@sro.example", "new@sro.example", "", moved.F_Subject + " И.П." },
                new[] { v["ki_o_old"], v["ki_o_new"], v["ki_tel_old"], v["ki_tel_new"], v["ki_email_old"], v["ki_email_new"], v["ki_f_new"], v["ki_small"] });
            // A member with no change that day gets no folder at all, not an empty notice.
            Assert.False(System.IO.Directory.Exists(System.IO.Path.Combine(day, kept.Num_reestr)));
        }

        /// <summary>
        /// Gives the member an address unique to this run, built from the surname without its
        /// two-character prefix, and keeps every other contact field as read. Letters are then
        /// picked out by their To: line.
        /// </summary>
        static string Mail(objSUBJECT m)
        {
            string mail = m.F_Subject.Substring(2) + "@sro.example";
            objSUBJECT_CONT c = objSUBJECT_CONT.GetContBySub(m.ID);
            c.Update(m.ID, c.CONT_FO, c.CONT_SB, c.CONT_ADRHOME, c.CONT_ADRKORP, c.CONT_INN, c.CONT_STR, mail, c.CONT_TEL, c.CONT_OPEN);
            return mail;
        }

        [Fact]
        public void AdmissionNoticeIsMailedToTheMembersOfTheChosenProtocol()
        {
            var uc = Register();
            string prot = Token();
            objSUBJECT m = Member(Token(), "971000");
            // The protocol number is set to a fresh token, so exactly this member belongs to the
            // protocol checked below.
            m.Update(m.TypeSubject, m.F_Subject, m.I_Subject, m.O_Subject, "", "", m.Num_reestr, m.Date_reestr,
                prot, new DateTime(2026, 3, 4), m.Date_input, m.Date_output, "", DateTime.MinValue, -1, 0, "", m.Sex);
            string mail = Mail(m);
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem13_Click", uc, EventArgs.Empty), w =>
            {
                var list = Ui.Get<CheckedListBox>(w, "clProtokol");
                // Only the item whose NUM is this protocol is checked; every other protocol in the
                // list is unchecked.
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, ((objProtokol)list.Items[i]).NUM == prot);
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();
            m.Delete();
            // Single fails the test unless exactly one letter names this address.
            string letter = SroTests.Letters().Single(l => l.Contains("To: " + mail));
            // The protocol date appears as dd.MM.yyyy followed by г., matching the ru-RU culture
            // set in Register.
            Assert.Contains("Протоколом №" + prot + " от 04.03.2026г.", letter);
        }

        [Fact]
        public void MissingDocumentsNoticeListsOnlyTheDocumentsNotMarked()
        {
            var uc = Register();
            objSUBJECT m = Member(Token(), "971001");
            // Flags of the eight documents: the second (СНИЛС) and the eighth (education) are missing.
            m.Update(m.TypeSubject, m.F_Subject, m.I_Subject, m.O_Subject, "", "1011111", m.Num_reestr, m.Date_reestr,
                m.Num_protokol, m.Date_protokol, m.Date_input, m.Date_output, "", DateTime.MinValue, -1, 0, "", m.Sex);
            string mail = Mail(m);
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem22_Click", uc, EventArgs.Empty), w =>
            {
                var list = Ui.Get<CheckedListBox>(w, "clSubjects");
                // Only this member is checked, so the notice lists exactly the documents flagged 0
                // in its record.
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, ((objSUBJECT)list.Items[i]).ID == m.ID);
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();
            m.Delete();
            string letter = SroTests.Letters().Single(l => l.Contains("To: " + mail));
            // The two documents flagged 0 appear as dash lines; the passport, flagged 1, must not
            // be listed.
            Assert.Contains("- Копии СНИЛС гражданина РФ", letter);
            Assert.Contains("- Документа об образовании (высшем или среднем профессиональном)", letter);
            Assert.DoesNotContain("- Копии паспорта", letter);
        }

        /// <summary>The period dialog answered with the basis and period, each picked with its «…» (the basis first: the
        /// cabinet's dialog lists the bases of this year, then the periods that the basis names), the members' dialog with
        /// only the given member checked.</summary>
        internal static void Answer(Form w, objPERIOD period, objOSNOVANIE basis, objSUBJECT m)
        {
            // frmDictionary2 is the picker opened by each «…»; it serves the basis first and the
            // period second, so the row whose first value matches either name is the one this
            // opening lists.
            if (w is frmDictionary2)
            {
                var grid = Ui.Get<alvaVel.ucTextGrid>(w, "ucSpr").dataGrid;
                grid.ClearSelection();
                // First throws when neither name is in the grid, which fails the test instead of
                // confirming an empty choice.
                grid.Rows.Cast<DataGridViewRow>().First(r => new[] { period.PERIOD, basis.OSNOVANIE }.Contains(((alvaVel.recRecord)r.Tag).Value[0])).Selected = true;
                w.DialogResult = DialogResult.OK;
                return;
            }
            // The basis is picked before the period, because the period list depends on the basis;
            // each press opens frmDictionary2, which the next call of this method answers.
            if (w is frmSelectVznosPeriod)
            {
                Ui.PressSelect(w, "ucOsnovanie");
                Ui.PressSelect(w, "ucPeriodSpr");
            }
            else
            {
                // Any other form is taken to be the member list: only m is checked, and
                // Assert.Single fails when m was not listed at all.
                var list = Ui.Get<CheckedListBox>(w, "clSubjects");
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, ((objSUBJECT)list.Items[i]).ID == m.ID);
                Assert.Single(list.CheckedItems);
            }
            w.DialogResult = DialogResult.OK;
        }

        [Fact]
        public void DebtorsGetTheirFormedInvoiceByMailWithThePdf()
        {
            var uc = Register();
            objSUBJECT m = Member(Token(), "971002");
            string mail = Mail(m);
            // A period covering the current year and a basis of 12000 with no discount, both named
            // with Token so the pickers can find them.
            objPERIOD year = objPERIOD.Add(Token(), new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31));
            objOSNOVANIE basis = objOSNOVANIE.Add("Членский взнос " + year.PERIOD + " за " + DateTime.Today.Year, "ЧВ", 12000, false, 0, "");
            // The invoice is formed beforehand, so the debtor mailing has an unpaid invoice of
            // this member to send.
            ucMain.AddNewVznos(m, basis.ID, year.ID_PERIOD, out string company);
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem31_Click_1", uc, EventArgs.Empty), w => Answer(w, year, basis, m));
            uc.FindForm().Close();
            // The fee is read before it is deleted, so its NUM_PP is still at hand for the letter
            // check.
            objSUBJECT_VZNOS fee = objSUBJECT_VZNOS.GetVznos(m.ID).Single();
            fee.Delete(); basis.Delete(); year.Delete(); m.Delete();
            string letter = SroTests.Letters().Single(l => l.Contains("To: " + mail));
            Assert.Contains("Направляем Вам на оплату счет " + fee.NUM_PP, letter);
            // The PDF invoice travels as an attachment, recognised by its content-type header in
            // the raw letter.
            Assert.Contains("content-type: application/pdf", letter);
        }

        /// <summary>Формирование счетов adds each fee through AddNewVznos (its certificate picker is missing under Mono).</summary>
        [Fact]
        public void FeeIsDiscountedByTheMembersWorkingAtTheMainEmployerNow()
        {
            // Only the database is needed: AddNewVznos is called directly, without a register
            // form.
            Db.Use();
            // The firm is the only employer of all six members.
            objCOMPANY firm = objCOMPANY.Add("ООО " + Token(), "", "", "", "", "", "", "", "", DateTime.MinValue, "", false);
            // Five members work there now; the sixth's job there ended yesterday.
            objSUBJECT[] ms = Enumerable.Range(0, 6).Select(i => Member(Token(), "97201" + i)).ToArray();
            for (int i = 0; i < 6; i++)
                objSUBJECT_WORK.Add(ms[i].ID, firm.ID, firm.NAME, "инженер", "", DateTime.Today.AddYears(-1), i < 5 ? DateTime.MinValue : DateTime.Today.AddDays(-1),
                    "Y", "", "", "", 0, "", DateTime.MinValue);
            objPERIOD year = objPERIOD.Add(Token(), new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31));
            // A basis of 10000 with the discount flag set and 6000 as the discounted part, so 4000
            // is never discounted.
            objOSNOVANIE basis = objOSNOVANIE.Add("Членский взнос " + Token(), "ЧВ", 10000, true, 6000, "");
            // ms[0] has this firm as its one current job, and AddNewVznos hands back the firm's
            // name in company.
            ucMain.AddNewVznos(ms[0], basis.ID, year.ID_PERIOD, out string company);
            objSUBJECT_VZNOS fee = objSUBJECT_VZNOS.GetVznos(ms[0].ID).Single();
            fee.Delete(); basis.Delete(); year.Delete(); firm.Delete();
            foreach (objSUBJECT m in ms) m.Delete();
            // Had the sixth member's ended job still counted, six workers would take a quarter:
            // 6000 × 0.75 + 4000 = 8500 rather than 9400.
            Assert.Equal(firm.NAME, company);
            // 3 to 5 workers take a tenth off the discounted part: 6000 × 0.9 + 4000 (six would take a quarter).
            Assert.Equal(9400.0, fee.SUM_PP);
        }

        [Fact]
        public void OverpaymentLetterGoesOnlyToAMemberWhoPaidMoreThanCharged()
        {
            var uc = Register();
            objSUBJECT over = Member(Token(), "971005"), exact = Member(Token(), "971006");
            string mailOver = Mail(over), mailExact = Mail(exact);
            string name = Token();
            objPERIOD year = objPERIOD.Add(name, new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31));
            objOSNOVANIE basis = objOSNOVANIE.Add("Членский взнос " + Token(), "ЧВ", 1000, false, 0, "");
            // Both fees charge 1000 for the same basis and period; over's records 1250 and exact's
            // 1000, so only over has 250 beyond the charge.
            objSUBJECT_VZNOS[] fees = {
                objSUBJECT_VZNOS.Add(over.ID, year.ID_PERIOD, "", "", "1", DateTime.Today, 1000, basis.ID, 0, 0, DateTime.Today, true, 1250),
                objSUBJECT_VZNOS.Add(exact.ID, year.ID_PERIOD, "", "", "2", DateTime.Today, 1000, basis.ID, 0, 0, DateTime.Today, true, 1000) };
            // Операции → Отправка Email
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem58_Click", uc, EventArgs.Empty), w => w.Close());
            // The Email dialog is closed as soon as it opens, so the letters checked below come
            // from the handler's work alone.
            uc.FindForm().Close();
            foreach (objSUBJECT_VZNOS v in fees) v.Delete();
            basis.Delete(); year.Delete(); over.Delete(); exact.Delete();
            string letter = SroTests.Letters().Single(l => l.Contains("To: " + mailOver));
            // The surplus is printed with two decimals and a decimal comma, 1250 − 1000 giving
            // 250,00, after the basis and the period name.
            Assert.Contains(basis.OSNOVANIE + " " + name + ": переплата 250,00 руб.", letter);
            // A member who paid the charge exactly gets no letter at all.
            Assert.DoesNotContain(SroTests.Letters(), l => l.Contains("To: " + mailExact));
        }

        [Fact]
        public void PaperInvoiceIsWrittenOnlyForAMemberWhoWantsPaper()
        {
            var uc = Register();
            objSUBJECT paper = Member(Token(), "971003"), digital = Member(Token(), "971004");
            // The eleventh flag: the invoice on paper.
            paper.Update(paper.TypeSubject, paper.F_Subject, paper.I_Subject, paper.O_Subject, "", "00000000001", paper.Num_reestr, paper.Date_reestr,
                paper.Num_protokol, paper.Date_protokol, paper.Date_input, paper.Date_output, "", DateTime.MinValue, -1, 0, "", paper.Sex);
            objPERIOD year = objPERIOD.Add(Token(), new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31));
            objOSNOVANIE basis = objOSNOVANIE.Add("Членский взнос " + Token(), "ЧВ", 12000, false, 0, "");
            // Both members get an invoice, so only the paper flag can keep digital out of the
            // list.
            foreach (objSUBJECT m in new[] { paper, digital }) ucMain.AddNewVznos(m, basis.ID, year.ID_PERIOD, out string company);
            // One second back, so a PDF written in the same second still counts as new.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Dialogs(() => Ui.Call(uc, "PrintSchet_Click", uc, EventArgs.Empty), w =>
            {
                // The member list must not offer digital at all; Answer then checks only paper.
                if (w is frmSelectVznosSubject)
                    Assert.DoesNotContain(Ui.Get<CheckedListBox>(w, "clSubjects").Items.Cast<objSUBJECT>(), s => s.ID == digital.ID);
                Answer(w, year, basis, paper);
            });
            uc.FindForm().Close();
            objSUBJECT_VZNOS fee = objSUBJECT_VZNOS.GetVznos(paper.ID).Single();
            // The PDF lands in a per-day folder under the program directory, named after the
            // invoice number and its date in dd_MM_yyyy form.
            string file = System.IO.Path.Combine(Application.StartupPath, "Счета для печати " + DateTime.Today.ToString("dd_MM_yyyy"),
                "Счет_" + fee.NUM_PP + " от " + fee.DATE_PP.ToString("dd_MM_yyyy") + ".pdf");
            foreach (objSUBJECT m in new[] { paper, digital }) { foreach (objSUBJECT_VZNOS v in objSUBJECT_VZNOS.GetVznos(m.ID)) v.Delete(); m.Delete(); }
            basis.Delete(); year.Delete();
            // The write time rules out a file left by an earlier run, and %PDF is the header every
            // PDF file begins with.
            Assert.True(System.IO.File.GetLastWriteTime(file) >= start);
            Assert.StartsWith("%PDF", System.IO.File.ReadAllText(file));
        }
    }
}
