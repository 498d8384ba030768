/*
 * Drives the trainee register through its WinForms controls against a live database and checks
 * what was stored and shown. Each test makes its own records: trainees, supervisors, companies and
 * fees. It gives them unique surnames from Token, so surname filters and list lookups find only
 * that test's rows. A test opens the register with Open, selects a trainee and tab with Show, and
 * invokes the controls' private handlers. It then reads back through the data classes' static
 * getters, the grids (Shown, Rows) or the generated report files (Newest, Row). Every test deletes
 * what it added; xUnit's "db" collection keeps these tests from running in parallel with other
 * classes in that collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The trainee register of the SRO register (ucMain's menu → frmStag → stMain), against the database.</summary>
    [Collection("db")]
    public class SroTraineesTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and the
        /// culture applies to that test's thread.
        /// </summary>
        public SroTraineesTests()
        {
            Db.Use();
            // The program is made for Russian settings: its date fields write and read dd.MM.yyyy.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        /// <summary>
        /// Eight hex characters of a fresh GUID follow a fixed prefix, so each call yields a
        /// surname that no earlier run or other test has used.
        /// </summary>
        static string Token() { return "Стаж" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>frmStag as the register's menu opens it.</summary>
        static stMain Open()
        {
            // The form gets the "sro" user before it is shown; the embedded stMain is then looked
            // up by its designer name.
            var f = new frmStag();
            f.InitData(objUserItem.GetUser("sro"), true);
            f.Show();
            // Lets queued window messages run, so the form has finished loading before the caller
            // touches its controls.
            Application.DoEvents();
            return Ui.Get<stMain>(f, "stMain1");
        }

        static stSUBJECT Trainee(string f)
        {
            // Every trainee made here has the same fields except the surname, so tests tell
            // trainees apart only by the Token value passed in.
            return stSUBJECT.Add(tpSubject.tsReal, f, "Ольга", "Игоревна", "", "", "С-77", DateTime.Today, "5", DateTime.Today,
                DateTime.Today, DateTime.Today.AddMonths(12), "1 год", DateTime.MinValue, -1, 0, "");
        }

        /// <summary>Picks the trainee in the list and shows the tab.</summary>
        static void Show(stMain st, stSUBJECT s, string tab)
        {
            // Filters the list by the trainee's surname and asks for this ID to become current;
            // the next assert makes that selection a precondition for the tab checks.
            Ui.Call(st, "InitDataFilter", s.F_Subject, s.ID, true);
            Assert.Equal(s.ID, st.CurrentSubject.ID);
            // Switching the details tab is what makes the tab's controls show the current trainee,
            // so callers select another tab and come back to force a reload.
            Ui.Get<TabControl>(st, "tcDetails").SelectedTab = Ui.Get<TabPage>(st, tab);
            Application.DoEvents();
        }

        static long[] Shown(stMain st)
        {
            // Each grid row's Tag is a recRecord whose own Tag holds the stSUBJECT; rows lacking
            // either are skipped, so the result is the IDs in display order.
            var grid = Ui.Get<alvaVel.ucTextGrid>(st, "lstSUBJECT").dataGrid;
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((alvaVel.recRecord)r.Tag)?.Tag as stSUBJECT).Where(s => s != null).Select(s => s.ID).ToArray();
        }

        static int Rows(Control page, string grid)
        {
            // Counts the rows of the named ucTextGrid found inside the given control.
            return Ui.Get<alvaVel.ucTextGrid>(page, grid).dataGrid.Rows.Count;
        }

        [Fact]
        public void TraineeIsAddedFromTheMenuEditedFilteredByStageAndDeleted()
        {
            // Hosts the main control and gives it the "sro" user, which must leave the trainee
            // menu item enabled before its click handler is invoked.
            var uc = new ucMain();
            Ui.Host(uc);
            uc.SetUser(objUserItem.GetUser("sro"), true);
            Assert.True(Ui.Get<ToolStripMenuItem>(uc, "tsmiStajer").Enabled);
            Ui.Call(uc, "toolStripMenuItem58_Click_1", uc, EventArgs.Empty);
            // The handler opens a new frmStag; the last one in OpenForms is taken as the one just
            // opened.
            var form = Application.OpenForms.OfType<frmStag>().Last();
            var st = Ui.Get<stMain>(form, "stMain1");

            string f = Token();
            // Any window other than frmAddNewSt is answered with OK; the add form itself gets
            // surname, names, register number and e-mail before being accepted.
            Ui.Dialogs(() => Ui.Call(st, "lstSUBJECT_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                if (!(w is frmAddNewSt)) { Ui.Press(w, DialogResult.OK); return; }
                Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = f;
                Ui.Get<alvaVel.ucText>(w, "ucI").ucTextValue = "Павел";
                Ui.Get<alvaVel.ucText>(w, "ucO").ucTextValue = "Олегович";
                Ui.Get<alvaVel.ucText>(w, "ucNumReestr").ucTextValue = "С-12";
                Ui.Get<alvaVel.ucText>(w, "ucEmail1").ucTextValue = "st@sro.example";
                w.DialogResult = DialogResult.OK;
            });
            // After the add, stMain makes the new trainee current, so the stored rows are checked
            // through its ID.
            stSUBJECT added = st.CurrentSubject;
            Assert.Equal(f, added.F_Subject);
            Assert.Equal("st@sro.example", stSUBJECT_CONT.GetContBySub(added.ID).CONT_EMAIL_O);
            // A newly added trainee starts in the state whose text is "проводится".
            Assert.Equal("проводится", stSUBJECT.GetState(stSUBJECT.GetSUBJECT(added.ID).State_st));

            // Общая информация: the internship is suspended by protocol; the change mark is set.
            Ui.Dialogs(() => Ui.Call(st, "toolStripButton1_Click", st, EventArgs.Empty), w =>
            {
                // The protocol number, the rbState01 choice and the change mark are all set before
                // accepting.
                Ui.Get<alvaVel.ucText>(w, "ucNum_prot").ucTextValue = "П-3";
                Ui.Get<RadioButton>(w, "rbState01").Checked = true;
                Ui.Get<CheckBox>(w, "cbChange").Checked = true;
                w.DialogResult = DialogResult.OK;
            });
            stSUBJECT saved = stSUBJECT.GetSUBJECT(added.ID);
            // rbState01 is stored as State_st 1, which the filter checks below treat as suspended.
            Assert.Equal(1, saved.State_st);
            Assert.Equal("П-3", saved.Num_protokol);
            Assert.True(saved.prChange);

            // Stage filters: the suspended trainee is listed under Приостановлена, not under Проводится.
            Ui.Get<alvaVel.ucText>(st, "ucTextFilter").ucTextValue = "";
            // With the text filter emptied, only the stage buttons decide which trainees are
            // listed.
            Ui.Call(st, "tsFilterWait_Click", st, EventArgs.Empty);
            Assert.Contains(added.ID, Shown(st));
            Ui.Call(st, "tsFilterRun_Click", st, EventArgs.Empty);
            Assert.DoesNotContain(added.ID, Shown(st));
            Ui.Call(st, "tsFilterAll_Click", st, EventArgs.Empty);
            // The filter text is lower-cased, so the single match below shows the surname filter
            // ignores case.
            Ui.Get<alvaVel.ucText>(st, "ucTextFilter").ucTextValue = f.ToLower();
            Ui.Call(st, "ucTextFilter_TextEnterEvent", st, true, true);
            // Only this trainee's surname carries the Token, so exactly one ID is expected.
            Assert.Equal(new[] { added.ID }, Shown(st));

            // Reselects the trainee with the surname filter before the delete, so the delete acts
            // on it; the delete prompt is answered Yes.
            Ui.Call(st, "InitDataFilter", f, added.ID, false);
            Ui.Dialogs(() => Ui.Call(st, "lstSUBJECT_SprActionEvent", xmlControl.euActionType.atDel), w => Ui.Press(w, DialogResult.Yes));
            Assert.Null(stSUBJECT.GetSUBJECT(added.ID));
            // Both the register form and the host of ucMain are closed, so no window is left open
            // for later tests.
            form.Close();
            uc.FindForm().Close();
        }

        [Fact]
        public void GeneralInfoTabSavesContactsPassportAndEducation()
        {
            // This test and those below open frmStag directly rather than through the ucMain menu.
            var st = Open();
            stSUBJECT s = Trainee(Token());
            Show(st, s, "tpContact");
            var person = Ui.Get<stContactPerson>(st, "ucContactPerson1");
            // The contact person's other-data grid must list record Ids 1 to 9 in order; the
            // select events below rely on fixed Ids, for example Id 1 for the INN row.
            Assert.Equal(Enumerable.Range(1, 9), Ui.Get<alvaVel.ucTextGrid>(person, "lstOther").dataGrid.Rows.Cast<DataGridViewRow>().Select(r => (int)((alvaVel.recRecord)r.Tag).Id));
            // Selecting a row opens its edit dialog; the value typed into ucData is stored in the
            // matching contact or passport field.
            Ui.Dialogs(() => Ui.Call(person, "lstOther_SprSelectEvent", new alvaVel.recRecord(1, new[] { "ИНН", "" })),
                w => { Ui.Get<alvaVel.ucText>(w, "ucData").ucTextValue = "616100112233"; w.DialogResult = DialogResult.OK; });
            Ui.Dialogs(() => Ui.Call(person, "lstPass_SprSelectEvent", new alvaVel.recRecord(3, new[] { "Кем выдан", "" })),
                w => { Ui.Get<alvaVel.ucText>(w, "ucData").ucTextValue = "ОВД Кировского района"; w.DialogResult = DialogResult.OK; });
            // Adds one education record through the stEducate grid's add action.
            Ui.Dialogs(() => Ui.Call(Ui.Get<stEducate>(st, "ucEducate1"), "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucNum").ucTextValue = "ДГТУ";
                Ui.Get<alvaVel.ucText>(w, "ucSpec").ucTextValue = "Землеустройство";
                Ui.Get<alvaVel.ucText>(w, "ucDiplom").ucTextValue = "ВСГ 5555";
                w.DialogResult = DialogResult.OK;
            });

            // Each value is read back from the database, not from the controls, so this proves the
            // dialogs saved them.
            Assert.Equal("616100112233", stSUBJECT_CONT.GetContBySub(s.ID).CONT_INN);
            Assert.Equal("ОВД Кировского района", stSUBJECT_PASSPORT.GetPassportBySub(s.ID).ORG_PASS);
            // Single also asserts that exactly one education row exists for the trainee.
            stSUBJECT_EDUCATE e = stSUBJECT_EDUCATE.GetList(s.ID).Single();
            Assert.Equal(new[] { "ДГТУ", "Землеустройство", "ВСГ 5555" }, new[] { e.NAME_UZ, e.SPEC, e.DIPLOM });
            st.FindForm().Close();
            // The form is closed first so no control keeps showing the trainee while it is
            // deleted.
            s.Delete();
            // The trainee goes with what was kept about him.
            Assert.Empty(stSUBJECT_EDUCATE.GetList(s.ID));
        }

        [Fact]
        public void ListSortsByNumberAsNumbersAndMarksTraineesOfAnExcludedSupervisor()
        {
            var st = Open();
            string f = Token();
            // Register numbers "10" and "9" sort 9 before 10 as numbers but "10" before "9" as
            // text, so their order tells the two sorts apart.
            stSUBJECT ten = stSUBJECT.Add(tpSubject.tsReal, f, "Б", "Б", "", "", "10", DateTime.Today, "", DateTime.Today,
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "");
            // Apart from its names and number, this trainee differs from ten only in the argument
            // after -1 (1 here, 0 there).
            stSUBJECT nine = stSUBJECT.Add(tpSubject.tsReal, f, "А", "А", "", "", "9", DateTime.Today, "", DateTime.Today,
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 1, "");
            objSUBJECT m = Supervisor(Token());
            // ten gets m as supervisor; m is then set to tsDel, which should mark ten's row.
            stSUBJECT_RUK.Add(ten.ID, m.ID, "П-1", DateTime.Today, -1);
            m.Update(tpSubject.tsDel);

            // The sort is chosen before the filter is applied, so the filtered list comes out in
            // number order.
            Ui.Call(st, "tsSortNum_Click", st, EventArgs.Empty);
            Ui.Get<alvaVel.ucText>(st, "ucTextFilter").ucTextValue = f;
            Ui.Call(st, "ucTextFilter_TextEnterEvent", st, true, true);
            // The nine-then-ten order expected here would be reversed under a text sort.
            Assert.Equal(new[] { nine.ID, ten.ID }, Shown(st));

            // The excluded supervisor's trainee is blue; a suspended trainee is grey.
            var rows = Ui.Get<alvaVel.ucTextGrid>(st, "lstSUBJECT").dataGrid.Rows.Cast<DataGridViewRow>().ToArray();
            // Colours are read in display order, so the first belongs to nine and the second to
            // ten.
            Assert.Equal(new[] { System.Drawing.Color.LightGray, System.Drawing.Color.LightBlue }, rows.Select(r => r.DefaultCellStyle.BackColor).ToArray());
            st.FindForm().Close();
            // Both trainees are deleted before their supervisor.
            ten.Delete();
            nine.Delete();
            m.Delete();
        }

        static objSUBJECT Supervisor(string f)
        {
            // Supervisors are register members (objSUBJECT), unlike trainees (stSUBJECT); every
            // supervisor made here differs from the others only in the surname.
            return objSUBJECT.Add(tpSubject.tsReal, f, "Анна", "Сергеевна", "", "", "900077", DateTime.Today, "12", DateTime.Today,
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "", tpSex.Нет_данных);
        }

        [Fact]
        public void InternshipKeepsSuspensionResumptionSupervisorJobAndProgrammeChange()
        {
            var st = Open();
            stSUBJECT s = Trainee(Token());
            objSUBJECT m = Supervisor(Token());
            Show(st, s, "tpEducate");
            // A fixed day keeps the stored dates comparable; the resumption is placed three months
            // after the suspension.
            DateTime day = new DateTime(2026, 3, 2);

            // Each of the five sub-lists on the tpEducate tab gets one record through its own add
            // dialog, in this order: suspension, resumption, supervisor, job, programme change.
            Ui.Dialogs(() => Ui.Call(Ui.Get<stWait>(st, "stWait1"), "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucDate").ucDateValue = day;
                Ui.Get<alvaVel.ucText>(w, "ucSrok").ucTextValue = "3 месяца";
                Ui.Get<alvaVel.ucText>(w, "ucNum_Prot").ucTextValue = "П-8";
                Ui.Get<alvaVel.ucText>(w, "ucDate_Prot").ucDateValue = day;
                Ui.Get<alvaVel.ucText>(w, "ucOsn").ucTextValue = "заявление стажера";
                w.DialogResult = DialogResult.OK;
            });
            Ui.Dialogs(() => Ui.Call(Ui.Get<stRun>(st, "stRun1"), "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucDate").ucDateValue = day.AddMonths(3);
                Ui.Get<alvaVel.ucText>(w, "ucNum").ucTextValue = "П-9";
                Ui.Get<alvaVel.ucText>(w, "ucDateProt").ucDateValue = day.AddMonths(3);
                w.DialogResult = DialogResult.OK;
            });
            Ui.Dialogs(() => Ui.Call(Ui.Get<stRuk>(st, "stRuk1"), "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                var ruk = Ui.Get<alvaVel.ucTextSpr>(w, "ucRuk");
                // Both the ID and the display text are set, since the ID is what is stored and
                // compared below.
                ruk.ucValue = m.ID;
                ruk.ucTextValue = m.ToString(true);
                Ui.Get<alvaVel.ucText>(w, "ucNum_Prot").ucTextValue = "П-5";
                Ui.Get<alvaVel.ucText>(w, "ucDate_Prot").ucDateValue = day;
                w.DialogResult = DialogResult.OK;
            });
            Ui.Dialogs(() => Ui.Call(Ui.Get<stJob>(st, "stJob1"), "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucNumTD").ucTextValue = "ТД-41";
                Ui.Get<alvaVel.ucText>(w, "ucDateTD").ucDateValue = day;
                Ui.Get<alvaVel.ucText>(w, "ucNameJob").ucTextValue = "ООО Межевик";
                Ui.Get<alvaVel.ucText>(w, "ucAdresJob").ucTextValue = "Ростов-на-Дону";
                w.DialogResult = DialogResult.OK;
            });
            Ui.Dialogs(() => Ui.Call(Ui.Get<stChange>(st, "stChange1"), "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucNum_Prot").ucTextValue = "П-11";
                Ui.Get<alvaVel.ucText>(w, "ucDate_Prot").ucDateValue = day;
                w.DialogResult = DialogResult.OK;
            });

            var wait = stSUBJECT_WAIT.GetList(s.ID).Single();
            // Comparing object arrays checks date, term, protocol and reason at once; the day is
            // expected back unchanged.
            Assert.Equal(new object[] { day, "3 месяца", "П-8", "заявление стажера" }, new object[] { wait.DATE_WAIT, wait.SROK_WAIT, wait.NUM_PROT, wait.WAIT_OSN });
            Assert.Equal("П-9", stSUBJECT_RUN.GetList(s.ID).Single().NUM_PROT);
            Assert.Equal(m.ID, stSUBJECT_RUK.GetList(s.ID).Single().ID_SUBJECT_RUK);
            Assert.Equal("ООО Межевик", stSUBJECT_JOB.GetList(s.ID).Single().NAME_JOB);
            Assert.Equal("П-11", stSUBJECT_CHANGE.GetList(s.ID).Single().NUM_PROT);
            // The supervisor's register status comes with the trainee (an excluded supervisor's trainees are marked).
            Assert.Equal(tpSubject.tsReal, stSUBJECT.GetSUBJECT(s.ID).Type_Ruk);
            // IdIs compares by ID, so any stSUBJECT instance with the same ID counts as a match.
            Assert.Contains(s, stSUBJECT.GetSUBJECTListByRuk(m.ID), new IdIs());

            // Reopened, the tab shows what was kept.
            Show(st, s, "tpContact");
            Show(st, s, "tpEducate");
            // After the reload, every one of the five grids must show exactly its single record.
            foreach (string c in new[] { "stWait1", "stRun1", "stRuk1", "stJob1", "stChange1" })
                Assert.Equal(1, Rows(Ui.Get<Control>(st, c), "lstStrax"));
            st.FindForm().Close();
            s.Delete();
            m.Delete();
        }

        [Fact]
        public void JobEndDateIsSavedOnlyWhenItIsADate()
        {
            var st = Open();
            stSUBJECT s = Trainee(Token());
            Show(st, s, "tpEducate");
            // It starts true so the assertion fails if the invalid-date branch never ran.
            bool savesNoDate = true;
            Ui.Dialogs(() => Ui.Get<alvaVel.ucTextGrid>(Ui.Get<stJob>(st, "stJob1"), "lstStrax").btnAdd.PerformClick(), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucNameJob").ucTextValue = "ООО Межевик";
                // The masked box inside ucDateStop is set directly, as typing into it would.
                var end = Ui.Get<MaskedTextBox>(Ui.Get<alvaVel.ucText>(w, "ucDateStop"), "tbText");
                // The first value is a day past the month's end and must block saving; the second
                // is a valid date and is the one saved.
                foreach (string typed in new[] { "31.06.2026", "30.06.2026" })
                {
                    end.Text = typed;
                    // Marks the text as edited by the user, so the control reacts as it would to
                    // typing.
                    end.Modified = true;
                    // The enabled state of button1 is read while the invalid date is entered.
                    if (typed == "31.06.2026") savesNoDate = Ui.Get<Button>(w, "button1").Enabled;
                }
                // Saving goes through the button click, which commits only when the entered date
                // is valid.
                Ui.Get<Button>(w, "button1").PerformClick();
            });
            Assert.False(savesNoDate);
            // Only the valid date reaches the database.
            Assert.Equal(new DateTime(2026, 6, 30), stSUBJECT_JOB.GetList(s.ID).Single().DATE_STOP);
            st.FindForm().Close();
            s.Delete();
        }

        [Fact]
        public void SupervisorIsPickedFromTheMembersWithTheirSnilsTraineesAndPenalties()
        {
            var st = Open();
            // earlier is given m as supervisor, so the members list should show m with one
            // trainee.
            stSUBJECT s = Trainee(Token()), earlier = Trainee(Token());
            objSUBJECT m = Supervisor(Token());
            objSUBJECT_CONT c = objSUBJECT_CONT.GetContBySub(m.ID);
            // All contact fields are passed back unchanged except SNILS, which the members list is
            // expected to show.
            c.Update(m.ID, c.CONT_FO, c.CONT_SB, c.CONT_ADRHOME, c.CONT_ADRKORP, c.CONT_INN, "123-456-789 01", c.CONT_EMAIL, c.CONT_TEL, c.CONT_OPEN);
            stSUBJECT_RUK.Add(earlier.ID, m.ID, "П-1", DateTime.Today, -1);
            // A record is added for m through objSUBJECT_VZ; the members list is expected to
            // report it in its last column.
            objSUBJECT_VZ.Add(m.ID, -1, "3-в", DateTime.Today, DateTime.Today.AddDays(30), 0, DateTime.MinValue, "");
            // A company and a current job for m give the work-place picker a row to choose.
            objCOMPANY firm = objCOMPANY.Add("ООО " + Token(), "", "", "", "", "", "", "", "", DateTime.MinValue, "", false);
            objSUBJECT_WORK job = objSUBJECT_WORK.Add(m.ID, firm.ID, firm.NAME, "инженер", "", DateTime.Today.AddYears(-1), DateTime.MinValue,
                "Y", "", "", "", 0, "", DateTime.MinValue);
            Show(st, s, "tpEducate");
            string[] row = null;
            Ui.Dialogs(() => Ui.Call(Ui.Get<stRuk>(st, "stRuk1"), "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                // Three windows come through here: the members list (opened by the ucRuk select),
                // the job picker frmSprGrid (opened by ucWork) and the supervisor dialog itself.
                if (w is frmListSubjectSmallSt list)
                {
                    var grid = Ui.Get<ucSubjectSmallSt>(list, "ucList").lstStrax;
                    // Single fails the test unless exactly one row in the members list has m's ID;
                    // its values are kept for the assertion after cleanup.
                    grid.Current = grid.dataGrid.Rows.Cast<DataGridViewRow>().Select(r => (alvaVel.recRecord)r.Tag).Single(r => r.Id == m.ID);
                    row = grid.Current.Value;
                    w.DialogResult = DialogResult.OK;
                    return;
                }
                if (w is alvaVel.frmSprGrid) { SroTests.Choose(w, job.ID); return; }
                // «…» of Руководитель opens the list of acting members, «…» of Место работы the chosen one's jobs.
                Ui.PressSelect(w, "ucRuk");
                Ui.PressSelect(w, "ucWork");
                Ui.Get<alvaVel.ucText>(w, "ucNum_Prot").ucTextValue = "П-6";
                Ui.Get<alvaVel.ucText>(w, "ucDate_Prot").ucDateValue = DateTime.Today;
                Ui.Press(w, DialogResult.OK);
                // If the dialog is still visible after OK, it is closed so the test does not hang
                // on it.
                if (w.Visible) w.Close();
            });
            st.FindForm().Close();
            stSUBJECT_RUK kept = stSUBJECT_RUK.GetList(s.ID).SingleOrDefault();
            // A missing record turns into -1 values, so the assertion reports a mismatch instead
            // of a null reference.
            long chosen = kept?.ID_SUBJECT_RUK ?? -1, place = kept?.ID_WORK ?? -1;
            // Cleanup comes before the assertions, so the rows are removed even when an assertion
            // fails; the member's records and trainees go before the member.
            job.Delete();
            firm.Delete();
            foreach (objSUBJECT_VZ v in objSUBJECT_VZ.GetVznos(m.ID)) v.Delete();
            s.Delete();
            earlier.Delete();
            m.Delete();
            // Expected columns: surname, first name, patronymic, SNILS, the count of one earlier
            // trainee, and the mark for the added record.
            Assert.Equal(new[] { m.F_Subject, "Анна", "Сергеевна", "123-456-789 01", "1", "Есть" }, row);
            Assert.Equal(new[] { m.ID, job.ID }, new[] { chosen, place });
        }

        [Fact]
        public void StagesAreEditedInTheirDialogAndShownOnTheTab()
        {
            var st = Open();
            stSUBJECT s = Trainee(Token());
            Show(st, s, "tpEtap");
            var tab = Ui.Get<stEtap>(st, "stEtap1");
            DateTime day = new DateTime(2026, 1, 12);
            // The edit dialog has its own stEtap; its button1_Click is called before the dialog is
            // accepted, and the stored values checked below depend on that call.
            Ui.Dialogs(() => Ui.Call(tab, "tsmiEditInfo_Click", tab, EventArgs.Empty), w =>
            {
                var et = Ui.Get<stEtap>(w, "stEtap1");
                Ui.Get<alvaVel.ucText>(et, "ucE0_date_in").ucDateValue = day;
                Ui.Get<alvaVel.ucText>(et, "ucE0_date_out").ucDateValue = day.AddMonths(2);
                Ui.Get<CheckBox>(et, "cbE0_otmetka").Checked = true;
                Ui.Get<CheckBox>(et, "cbE0_otchet").Checked = true;
                Ui.Get<alvaVel.ucText>(et, "ucE1_date_in").ucDateValue = day.AddMonths(2);
                Ui.Get<alvaVel.ucTextMemo>(et, "ucEnd_zak").ucTextValue = "заключение руководителя";
                Ui.Call(et, "button1_Click", et, EventArgs.Empty);
                w.DialogResult = DialogResult.OK;
            });

            stSUBJECT_ETAP e = stSUBJECT_ETAP.GetFirst(s.ID);
            // The two checkboxes are stored as 1, and stage 1 starts on the day stage 0 ends.
            Assert.Equal(new object[] { day, day.AddMonths(2), 1, 1, day.AddMonths(2), "заключение руководителя" },
                new object[] { e.E0_date_in, e.E0_date_out, e.E0_otmetka, e.E0_otchet, e.E1_date_in, e.End_zak });
            // The tab itself shows the saved date in dd.MM.yyyy form, which the ru-RU culture set
            // in the constructor matches.
            Assert.Equal(day.ToString("dd.MM.yyyy"), Ui.Get<alvaVel.ucText>(tab, "ucE0_date_in").ucTextValue);
            Assert.True(Ui.Get<CheckBox>(tab, "cbE0_otmetka").Checked);
            st.FindForm().Close();
            s.Delete();
        }

        [Fact]
        public void FeeInvoiceIsDatedInTheYearOfTheInvoice()
        {
            var st = Open();
            stSUBJECT s = Trainee(Token());
            string num = Token();
            // The fee's date lies in an earlier year than today, so the year printed in the
            // invoice shows which date was used.
            stSUBJECT_VZNOS.Add(s.ID, num, new DateTime(2025, 5, 20), 6000, -1, DateTime.MinValue, false, 0);
            Show(st, s, "tpVznos");
            // toolStripButton1 on the fee tab writes the invoice file; the form and trainee are
            // removed before the file is read.
            Ui.Get<ToolStripButton>(Ui.Get<stVznos>(st, "stVznos1"), "toolStripButton1").PerformClick();
            st.FindForm().Close();
            s.Delete();

            // The file name is made from the fee number and its date with underscores, so the
            // Token number makes it unique.
            string file = System.IO.Path.Combine(Application.StartupPath, "TMP", "Счет_" + num + " от 20_05_2025.doc");
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(file, false))
                Assert.Contains("YEAR: 2025", doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
        }

        [Fact]
        public void FeeInvoiceTakesTheNumberAfterTheLargestAndIsShownOnTheTab()
        {
            var st = Open();
            stSUBJECT other = Trainee(Token()), s = Trainee(Token());
            // Takes the largest numeric fee number in the whole table; non-numeric numbers count
            // as 0, and an empty table gives 0.
            long max = stSUBJECT_VZNOS.GetVznos().Select(v => long.TryParse(v.NUM_PP, out long n) ? n : 0).DefaultIfEmpty(0).Max();
            // Puts a number 5 above that maximum on another trainee; for example a maximum of 120
            // makes this 125, and the new fee should get "00126".
            stSUBJECT_VZNOS.Add(other.ID, (max + 5).ToString(), DateTime.Today, 6000, -1, DateTime.MinValue, false, 0);
            // A non-numeric number is added too; the expected number shows it does not affect the
            // next one.
            stSUBJECT_VZNOS.Add(other.ID, "б/н", DateTime.Today, 6000, -1, DateTime.MinValue, false, 0);
            objCOMPANY c = objCOMPANY.Add(Token(), "", "", "", "", "", "", "", "", DateTime.MinValue, "", false);

            Show(st, s, "tpVznos");
            var tab = Ui.Get<stVznos>(st, "stVznos1");
            Ui.Dialogs(() => Ui.Call(tab, "tsmiEditInfo_Click", tab, EventArgs.Empty), w =>
            {
                var company = Ui.Get<alvaVel.ucTextSpr>(w, "ucCompany");
                // The company ID is what gets stored; the text is set to the name so the control
                // shows it.
                company.ucValue = c.ID;
                company.ucTextValue = c.NAME;
                Ui.Get<alvaVel.ucText>(w, "ucSumPay").ucDoubleValue = 6000;
                Ui.Get<alvaVel.ucText>(w, "ucDatePay").ucDateValue = DateTime.Today;
                // The dialog's button1_Click is called before accepting; the stored fee below
                // depends on it.
                Ui.Call(w, "button1_Click", w, EventArgs.Empty);
                w.DialogResult = DialogResult.OK;
            });

            stSUBJECT_VZNOS fee = stSUBJECT_VZNOS.GetVznos(s.ID);
            // The next number is one above the largest, left-padded with zeros to five characters.
            Assert.Equal((max + 6).ToString().PadLeft(5, '0'), fee.NUM_PP);
            // With only the sum entered, both SUM_PP and REAL_PP are expected to hold it.
            Assert.Equal(new object[] { 6000.0, 6000.0, c.ID }, new object[] { fee.SUM_PP, fee.REAL_PP, fee.ID_COMPANY });
            // The fee tab must show the new number and company without being reopened.
            Assert.Equal(fee.NUM_PP, Ui.Get<alvaVel.ucText>(tab, "ucNumPP").ucTextValue);
            Assert.Equal(c.NAME, Ui.Get<alvaVel.ucText>(tab, "ucCompany").ucTextValue);
            st.FindForm().Close();
            s.Delete();
            other.Delete();
            c.Delete();
        }

        [Fact]
        public void PersonalFileKeepsTheTraineesDocuments()
        {
            var st = Open();
            stSUBJECT s = Trainee(Token());
            Show(st, s, "tpDoc");
            var tab = Ui.Get<stDoc>(st, "stDoc1");
            Ui.Dialogs(() => Ui.Call(tab, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucNameDoc").ucTextValue = "Диплом инженера";
                Ui.Get<alvaVel.ucText>(w, "ucRekIn").ucTextValue = "ДВС 0123456";
                Ui.Get<alvaVel.ucText>(w, "ucDateIn").ucDateValue = new DateTime(2015, 6, 30);
                w.DialogResult = DialogResult.OK;
            });

            stSUBJECT_DOC d = stSUBJECT_DOC.GetDoc(s.ID).Single();
            // A document added from the tab is stored with TYPE_USE 0.
            Assert.Equal(new object[] { "Диплом инженера", "ДВС 0123456", new DateTime(2015, 6, 30), 0 }, new object[] { d.NAME_DOC, d.REK_IN, d.DATE_IN, d.TYPE_USE });
            // Leaving the tab and coming back reloads it from the database; the single stored
            // document must then be the one row shown.
            Show(st, s, "tpContact");
            Show(st, s, "tpDoc");
            Assert.Equal(1, Rows(tab, "lstStrax"));
            st.FindForm().Close();
            s.Delete();
        }

        /// <summary>
        /// Returns the most recently written file in TMP that matches the pattern and is not older
        /// than since; Last throws if none qualifies.
        /// </summary>
        static string Newest(string pattern, DateTime since)
        {
            return new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "TMP")).GetFiles(pattern)
                .Where(x => x.LastWriteTime >= since).OrderBy(x => x.LastWriteTime).Last().FullName;
        }

        static string[] Row(string file, stSUBJECT s)
        {
            // Reads the spreadsheet's rows through SroTests' "Sheet" method; the returned row is
            // the only one with a cell equal to the trainee's short name, or null when none has
            // it.
            var rows = (string[][])Ui.Call(typeof(SroTests), "Sheet", file);
            // SingleOrDefault throws if two rows hold the name, which the unique Token surnames
            // rule out.
            return rows.SingleOrDefault(r => r.Contains(s.ToString(false)));
        }

        [Fact]
        public void ReportsAndExtractListTheTraineeWithSupervisorAndOverdueStage()
        {
            var st = Open();
            // changed only serves the changed-trainees report; s carries the passport, supervisor
            // and overdue stage.
            stSUBJECT s = Trainee(Token()), changed = Trainee(Token());
            objSUBJECT m = Supervisor(Token());
            stSUBJECT_PASSPORT p = s.PassportReal;
            p.NUM_PASS = "6010 123456";
            p.Update();
            stSUBJECT_RUK.Add(s.ID, m.ID, "П-5", DateTime.Today, -1);
            // n stands in for every stage date left unset in the update below.
            DateTime d = DateTime.Today.AddMonths(-3), n = DateTime.MinValue;
            // Stage 0 ended a month ago without a mark: the running internship is overdue.
            stSUBJECT_ETAP.GetFirst(s.ID).Update(s.ID, d, d.AddMonths(2), 0, 0, n, n, 0, 0, n, n, 0, 0, n, n, 0, 0, n, n, 0, 0, "", "", 0);
            // Gives this trainee the change mark; the report below must list it, and the clearing
            // operation must reset prChange.
            changed.Update(true);
            // One second of slack lets a file written within the current second still count as
            // newer.
            DateTime start = DateTime.Now.AddSeconds(-1);

            // Отчеты → Полный реестр: every trainee, with passport, supervisor and the overdue mark.
            Ui.Call(st, "toolStripMenuItem2_Click_1", st, EventArgs.Empty);
            // The full register's file name pattern is matched from start, so a file from an
            // earlier run is not picked.
            string[] row = Row(Newest("СРО_Кадастровые_инженеры_юга_Реестр_лиц__принятых_на_стажировку_*.xls", start), s);
            Assert.Contains(m.ToString(false), row);
            Assert.Contains(row, c => c.Contains("6010 123456"));
            // The last column holds the overdue mark, expected "Да" for the stage that ended
            // unmarked.
            Assert.Equal("Да", row.Last());

            // Отчеты → Выгрузка на сайт: the same trainee and supervisor, without the passport.
            Ui.Call(st, "toolStripMenuItem7_Click_1", st, EventArgs.Empty);
            // The site export must name the supervisor but leave out the passport number.
            row = Row(Newest("Кадастровые_инженеры_юга_Реестр_лиц__принятых_на_стажировку_на_сайт_*.xls", start), s);
            Assert.Contains(m.ToString(false), row);
            Assert.DoesNotContain(row, c => c.Contains("6010 123456"));

            // Справка: the trainee's extract in Word.
            Show(st, s, "tpContact");
            // The extract is made for the current trainee, so s is selected first.
            Ui.Call(st, "toolStripButton1_Click_1", st, EventArgs.Empty);
            // The extract is read from the newest matching Word file, and both names must appear
            // somewhere in its body text.
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(Newest("Выписка_*.docx", start), false))
            {
                string text = doc.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains(s.ToString(false), text);
                Assert.Contains(m.ToString(false), text);
            }

            // Реестр измененных стажеров lists only the marked trainee; Операции clears the marks.
            DateTime again = DateTime.Now.AddSeconds(-1);
            // The changed-trainees report shares the full register's file name pattern; the new
            // timestamp keeps the earlier file from being picked.
            Ui.Call(st, "toolStripMenuItem4_Click_1", st, EventArgs.Empty);
            string file = Newest("СРО_Кадастровые_инженеры_юга_Реестр_лиц__принятых_на_стажировку_*.xls", again);
            Assert.NotNull(Row(file, changed));
            // s never got the change mark, so it must be missing from this report.
            Assert.Null(Row(file, s));
            // The clearing operation runs after the report, so the mark was still set when the
            // report read it.
            Ui.Call(st, "toolStripMenuItem6_Click_1", st, EventArgs.Empty);
            Assert.False(stSUBJECT.GetSUBJECT(changed.ID).prChange);

            st.FindForm().Close();
            s.Delete();
            changed.Delete();
            m.Delete();
        }

        /// <summary>
        /// Compares trainees by ID alone, so the Contains check does not depend on instance
        /// identity or on other fields.
        /// </summary>
        class IdIs : System.Collections.Generic.IEqualityComparer<stSUBJECT>
        {
            /// <summary>
            /// Two trainees count as equal when their IDs are equal.
            /// </summary>
            public bool Equals(stSUBJECT a, stSUBJECT b) { return a.ID == b.ID; }
            /// <summary>
            /// Hashes the ID only, to match Equals.
            /// </summary>
            public int GetHashCode(stSUBJECT a) { return a.ID.GetHashCode(); }
        }
    }
}
