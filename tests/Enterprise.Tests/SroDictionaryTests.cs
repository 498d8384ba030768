/*
 * Drives the SRO register's dictionary and report screens end to end against the database, acting
 * as a logged-in staff user. Each test builds a register control through Register and opens a
 * screen by invoking a menu handler. A handler then answers every window that appears, branching
 * on the window's type: list forms run their add, edit or delete actions, edit forms get their
 * fields filled and are closed with OK, and message boxes are confirmed. Token values keep the
 * rows each test creates apart from existing data, and most tests delete what they created. Report
 * tests read the newest file with the report's name prefix written to the TMP folder since the
 * test began, through SroTests.Sheet.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The SRO register's Справочники (votes, НПА, SRO documents) and Отчеты (debts, voting) after a staff login.</summary>
    [Collection("db")]
    public class SroDictionaryTests
    {
        /// <summary>
        /// Builds the control every test starts from: the main register control, hosted and set to
        /// the user fetched by the login "sro".
        /// </summary>
        static ucMain Register()
        {
            Db.Use();
            var uc = new ucMain();
            Ui.Host(uc);
            uc.SetUser(objUserItem.GetUser("sro"), true);
            return uc;
        }

        /// <summary>
        /// Returns "Сп" plus the first 8 of the 32 hex digits that the "N" GUID format gives, e.g.
        /// "Сп3f9a1c07", so names created by one test never match rows from another test or run.
        /// </summary>
        static string Token() { return "Сп" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>An acting member with a register number and region code -1 (none).</summary>
        static objSUBJECT Member(string num)
        {
            objSUBJECT m = objSUBJECT.Add(tpSubject.tsReal, Token(), "Лев", "Ильич", "", "", num, DateTime.Today, "12", DateTime.Today,
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "", tpSex.Нет_данных);
            // Writes an e-mail into the contact record that GetContBySub returns for the new
            // member; the other text fields stay empty and both numeric arguments are -1.
            objSUBJECT_CONT.GetContBySub(m.ID).Update(m.ID, -1, -1, "", "", "", "", "lev@sro.example##", "", "");
            return m;
        }

        /// <summary>
        /// Reads the rows shown in the lstStrax grid inside the given list control as strings. Each
        /// row's recRecord tag values are joined with "|", and rows without a tag are skipped, so
        /// assertions can compare whole rows such as "name||Иванов|||Свои".
        /// </summary>
        static string[] Rows(Control list)
        {
            return Ui.Get<alvaVel.ucTextGrid>(list, "lstStrax").dataGrid.Rows.Cast<DataGridViewRow>()
                .Select(r => (alvaVel.recRecord)r.Tag).Where(r => r != null).Select(r => string.Join("|", r.Value)).ToArray();
        }

        [Fact]
        public void ExclusionReasonAddedToTheDictionaryIsFoundWithItsPrintText()
        {
            var uc = Register();
            string name = Token(), print = Token();
            string[] found = null;
            // The lambda branches on the window it is given: either the dictionary list, or the
            // entry form that the list's Add button opens.
            Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(uc, "midictVidExclude").PerformClick(), w =>
            {
                if (w is frmDictionary2 dict)
                {
                    var grid = Ui.Get<alvaVel.ucTextGrid>(dict, "ucSpr");
                    grid.btnAdd.PerformClick();
                    // Filtering by the unique name narrows the grid to the new entry, so found
                    // should hold exactly one row.
                    dict.ucFilter.ucTextValue = name;
                    // Each row becomes its record's Value joined with "|", so the assertion
                    // expects "name|print", with the name and print text as two columns.
                    found = grid.dataGrid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", ((alvaVel.recRecord)r.Tag).Value)).ToArray();
                    dict.Close();
                    return;
                }
                // Entry form: ucData1 takes the reason's name, ucData2 takes its print text, and
                // button1 saves it.
                Ui.Get<alvaVel.ucText>(w, "ucData1").ucTextValue = name;
                Ui.Get<alvaVel.ucText>(w, "ucData2").ucTextValue = print;
                Ui.Get<Button>(w, "button1").PerformClick();
            });
            uc.FindForm().Close();
            // Cleanup runs before the assertion, so the entry is removed even when the assertion
            // fails; the stored value is the name and print text joined by "$".
            LkTests.Sql("DELETE FROM tbDICTIONARY WHERE ID_DICTIONARY = 3 AND VAL_RECORD = @p0", name + "$" + print);
            Assert.Equal(new[] { name + "|" + print }, found);
        }

        [Fact]
        public void VoteIsAddedEditedAndDeleted()
        {
            var uc = Register();
            string name = Token(), renamed = Token();
            var seen = new System.Collections.Generic.List<string>();
            // Every window opened during the add, edit and delete actions comes through this
            // handler: the vote list, a message box answered Yes, or the vote edit form.
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem50_Click", uc, EventArgs.Empty), w =>
            {
                if (w is frmListGolos list)
                {
                    Control golos = list.ucCompanyStrax1;
                    // The three actions run in this order on the same vote. After each one, seen
                    // records the matching votes as "number name actual", so the expected trace is
                    // added, then renamed and inactive, then gone.
                    foreach (var a in new[] { xmlControl.euActionType.atAdd, xmlControl.euActionType.atEdit, xmlControl.euActionType.atDel })
                    {
                        // On the first pass no vote exists yet and g is null. After that, InitData
                        // points the list at the created vote, so edit and delete act on it rather
                        // than on whatever row is current.
                        objGOLOS g = objGOLOS.GetGolos().FirstOrDefault(x => x.NAME_GOLOS == name || x.NAME_GOLOS == renamed);
                        if (g != null) list.InitData(g.ID_GOLOS, false, true);
                        Ui.Call(golos, "lstStrax_SprActionEvent", a);
                        seen.Add(string.Join(";", objGOLOS.GetGolos().Where(x => x.NAME_GOLOS == name || x.NAME_GOLOS == renamed)
                            .Select(x => x.NUM_GOLOS + " " + x.NAME_GOLOS + " " + x.ACTUAL_GOLOS)));
                    }
                    list.Close();
                }
                else if (Ui.IsMessageBox(w)) Ui.Press(w, DialogResult.Yes);
                else
                {
                    var text = Ui.Get<alvaVel.ucText>(w, "ucName");
                    // An empty name means the form opened for a new vote; on edit it already holds
                    // the name. Adding checks cbActual and editing clears it, which gives True and
                    // then False in seen.
                    bool add = text.ucTextValue == "";
                    text.ucTextValue = add ? name : renamed;
                    Ui.Get<alvaVel.ucText>(w, "ucNum").ucTextValue = "7";
                    Ui.Get<CheckBox>(w, "cbActual").Checked = add;
                    // The OK button must be enabled once the name and number are filled.
                    Assert.True(Ui.Get<Button>(w, "btnOK").Enabled);
                    w.DialogResult = DialogResult.OK;
                }
            });
            uc.FindForm().Close();
            // After deletion the filter finds no vote and string.Join yields "", which is the
            // third expected entry.
            Assert.Equal(new[] { "7 " + name + " True", "7 " + renamed + " False", "" }, seen.ToArray());
        }

        [Fact]
        public void VoteOpensWithItsQuestionsInOrderAndTheirDecisions()
        {
            var uc = Register();
            objGOLOS g = objGOLOS.Add(false, "9", Token());
            // Questions are inserted out of order (2 before 1), so the view must sort by
            // NUM_VOPROS. Only question 1 has a result text, so only it should get a "Решение"
            // line.
            foreach (var q in new[] { new object[] { 2, "Утвердить смету", "" }, new object[] { 1, "Избрать председателя", "Избран Иванов И.И." } })
                LkTests.Sql("INSERT INTO tbVopros (ID_GOLOS, NUM_VOPROS, NAME_VOPROS, RES_VOPROS, VARIANT1, VARIANT2, VARIANT3) " +
                    "VALUES (@p0, @p1, @p2, @p3, 'За', 'Против', 'Воздержался')", g.ID_GOLOS, q[0], q[1], q[2]);
            string shown = null;
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem50_Click", uc, EventArgs.Empty), w =>
            {
                if (w is frmListGolos list)
                {
                    // The atView action on the list opens a text window, and its tbText contents
                    // are kept in shown.
                    list.InitData(g.ID_GOLOS, false, true);
                    Ui.Call(list.ucCompanyStrax1, "lstStrax_SprActionEvent", xmlControl.euActionType.atView);
                    list.Close();
                }
                else { shown = Ui.Get<TextBox>(w, "tbText").Text; w.Close(); }
            });
            uc.FindForm().Close();
            g.Delete();
            // Expected text: each question as "number. name", with a decision line indented three
            // spaces under the question that has one.
            Assert.Equal(string.Join(Environment.NewLine, "1. Избрать председателя", "   Решение: Избран Иванов И.И.", "2. Утвердить смету"), shown);
            // Deleting the vote must also remove its questions.
            Assert.Empty(objVOPROS.GetVOPROSS(g.ID_GOLOS));
        }

        [Fact]
        public void EmployerIsEdited()
        {
            var uc = Register();
            // The address "г. Пермь" is not touched in the edit form, so the assertion checks that
            // it survives the save.
            objCOMPANY firm = objCOMPANY.Add("ООО " + Token(), "", "г. Пермь", "", "", "", "", "", "", DateTime.MinValue, "", false);
            string renamed = "ООО " + Token();
            bool saved = false;
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem4_Click", uc, EventArgs.Empty), w =>
            {
                if (w is frmListCompany list)
                {
                    list.InitData(firm.ID);
                    Ui.Call(list.ucCompanyStrax1, "lstStrax_SprActionEvent", xmlControl.euActionType.atEdit);
                    list.Close();
                }
                else saved = SroTests.Save(w, null, "ucName", renamed, "ucINN", "5902292470", "ucTelefon", "+7 342 200-00-00");
            });
            uc.FindForm().Close();
            // The company is read back before it is deleted, so its values can still be asserted
            // after cleanup, and cleanup runs even when an assertion fails.
            objCOMPANY kept = objCOMPANY.GetCOMPANYByID(firm.ID);
            firm.Delete();
            Assert.True(saved);
            Assert.Equal(new[] { renamed, "г. Пермь", "5902292470", "+7 342 200-00-00" }, new[] { kept.NAME, kept.ADRES, kept.INN, kept.TELEFON });
        }

        /// <summary>НПА and документы СРО share one list control: an SRO document (type 4246) shows only in the second.</summary>
        [Fact]
        public void NormativeAndSroDocumentsKeepToTheirOwnLists()
        {
            var uc = Register();
            string npa = Token(), sro = Token();
            string[] npaRows = null, sroRows = null;
            // Both menu handlers open the same frmListNPA form, so the loop tells them apart by
            // the handler name.
            foreach (string menu in new[] { "toolStripMenuItem28_Click", "toolStripMenuItem54_Click" })
                Ui.Dialogs(() => Ui.Call(uc, menu, uc, EventArgs.Empty), w =>
                {
                    if (w is frmListNPA list)
                    {
                        Ui.Call(list.ucCompanyStrax1, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                        if (menu == "toolStripMenuItem28_Click") npaRows = Rows(list.ucCompanyStrax1); else sroRows = Rows(list.ucCompanyStrax1);
                        list.Close();
                    }
                    else
                    {
                        bool isSro = menu == "toolStripMenuItem54_Click";
                        Ui.Get<alvaVel.ucText>(w, "ucDocName").ucTextValue = isSro ? sro : npa;
                        Ui.Get<alvaVel.ucText>(w, "ucRekIn").ucTextValue = "№ 5";
                        // Only the НПА form gets a document use value (1); the SRO document's
                        // expected type is not set here.
                        if (!isSro) Ui.Get<alvaVel.ucTextSpr>(w, "ucDocUse").ucValue = 1;
                        w.DialogResult = DialogResult.OK;
                    }
                });
            uc.FindForm().Close();

            objSUBJECT_DOC[] docs = objSUBJECT_DOC.GetDoc(0).Where(d => d.NAME_DOC == npa || d.NAME_DOC == sro).ToArray();
            // Sorting puts the НПА entry first, so the comparison does not depend on the order
            // GetDoc returns.
            Assert.Equal(new[] { npa + ":1", sro + ":4246" }, docs.Select(d => d.NAME_DOC + ":" + d.TYPE_USE).OrderBy(x => x == npa + ":1" ? 0 : 1).ToArray());
            // Each list must show its own document with "№ 5" in the next column and must not show
            // the other list's document.
            Assert.Contains(npaRows, r => r.Contains(npa + "|№ 5"));
            Assert.DoesNotContain(npaRows, r => r.Contains(sro));
            Assert.Contains(sroRows, r => r.Contains(sro + "|№ 5"));
            Assert.DoesNotContain(sroRows, r => r.Contains(npa));
            foreach (objSUBJECT_DOC d in docs) d.Delete();
        }

        /// <summary>
        /// Returns the path of the most recently written file in the TMP folder under the
        /// application's startup path whose name starts with prefix and which was written at or
        /// after start. Last throws if no such file exists, which fails the test.
        /// </summary>
        static string Newest(string prefix, DateTime start)
        {
            return new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "TMP")).GetFiles(prefix + "*")
                .Where(x => x.LastWriteTime >= start).OrderBy(x => x.LastWriteTime).Last().FullName;
        }

        /// <summary>Only underpaid fees of the chosen bases count; a member without a region is listed with a blank one.</summary>
        [Fact]
        public void DebtReportSumsTheUnderpaidFeesOfTheChosenBases()
        {
            var uc = Register();
            objSUBJECT m = Member("920001");
            // Two bases are created, but only chosen is ticked in the report dialog, so the fee on
            // other must not count.
            objOSNOVANIE chosen = objOSNOVANIE.Add(Token(), "Ч", 1000, false, 0, ""), other = objOSNOVANIE.Add(Token(), "Д", 500, false, 0, "");
            objPERIOD period = objPERIOD.Add("2031", new DateTime(2031, 1, 1), new DateTime(2031, 12, 31));
            // Fee 1 on chosen is 1000 with 400 paid, leaving 600 owed; fee 2 is 300, fully paid;
            // fee 3 is on the unticked base. Only fee 1 should reach the report.
            objSUBJECT_VZNOS[] fees = {
                objSUBJECT_VZNOS.Add(m.ID, period.ID_PERIOD, "", "", "1", DateTime.Today, 1000, chosen.ID, 0, 0, DateTime.MinValue, false, 400),
                objSUBJECT_VZNOS.Add(m.ID, period.ID_PERIOD, "", "", "2", DateTime.Today, 300, chosen.ID, 0, 0, DateTime.Today, true, 300),
                objSUBJECT_VZNOS.Add(m.ID, period.ID_PERIOD, "", "", "3", DateTime.Today, 500, other.ID, 0, 0, DateTime.MinValue, false, 0) };
            // Taken one second early, so a report file with a coarse timestamp still passes the
            // LastWriteTime filter in Newest.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem8_Click", uc, EventArgs.Empty), w =>
            {
                var list = Ui.Get<CheckedListBox>(w, "clOsn");
                // Ticks exactly the chosen base and unticks every other item, including bases left
                // by other data.
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, ((objOSNOVANIE)list.Items[i]).ID == chosen.ID);
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();

            string[][] rows = SroTests.Sheet(Newest("Отчет_о_задолженностях_на_", start));
            string[] row = rows.Single(r => r.Contains(m.ToString(false)));
            // Columns 1, 2 and 4 are skipped. The remaining cells are the member, the blank
            // region, 1000 due, 400 paid, 600 owed, and the basis followed by the period name
            // "2031".
            Assert.Equal(new[] { m.ToString(false), "", "1000", "400", "600", chosen.OSNOVANIE + " 2031" }, row.Where((c, i) => i != 1 && i != 2 && i != 4).ToArray());
            foreach (objSUBJECT_VZNOS v in fees) v.Delete();
            chosen.Delete();
            other.Delete();
            period.Delete();
            m.Delete();
        }

        [Fact]
        public void VotingReportShowsEachMembersAnswersAndTheTotals()
        {
            var uc = Register();
            // voter gets a stored answer and silent gets none, so the report must show both cases.
            objSUBJECT voter = Member("920002"), silent = Member("920003");
            objGOLOS g = objGOLOS.Add(true, "9", Token());
            // The answer string stored here must appear in the report as the six labels asserted
            // below after "Да".
            objOTVET.Add(g.ID_GOLOS, voter.ID, DateTime.Now, "1#2#3#1#1#1");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem51_Click", uc, EventArgs.Empty), w =>
            {
                ((frmListGolos)w).InitData(g.ID_GOLOS, true, false);
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();

            string[][] rows = SroTests.Sheet(Newest("Отчет_по_голосованию_", start));
            // The first cell of the sheet must be the vote's own text.
            Assert.Equal(g.ToString(), rows[0][0]);
            // Takes seven cells from column 6 on: first whether the member voted, then six
            // answers. A member without an answer gets "Нет" and six blanks.
            Assert.Equal(new[] { "Да", "За", "Против", "Воздержался", "За", "За", "За" }, rows.Single(r => r.Contains("920002")).Skip(6).Take(7).ToArray());
            Assert.Equal(new[] { "Нет", "", "", "", "", "", "" }, rows.Single(r => r.Contains("920003")).Skip(6).Take(7).ToArray());
            g.Delete();
            voter.Delete();
            silent.Delete();
        }

        [Fact]
        public void SroIsAddedEditedAndDeletedWithItsStatus()
        {
            var uc = Register();
            string name = Token(), renamed = Token();
            var seen = new System.Collections.Generic.List<string>();
            // As in the vote test, the handler covers the SRO list, message boxes answered Yes,
            // and the edit form.
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem108_Click", uc, EventArgs.Empty), w =>
            {
                if (w is frmListSro list)
                {
                    foreach (var a in new[] { xmlControl.euActionType.atAdd, xmlControl.euActionType.atEdit, xmlControl.euActionType.atDel })
                    {
                        Ui.Call(list.ucCompanyStrax1, "lstStrax_SprActionEvent", a);
                        // Only rows starting with one of the two names are kept, so the trace
                        // ignores other SROs.
                        seen.Add(string.Join(";", Rows(list.ucCompanyStrax1).Where(r => r.StartsWith(name) || r.StartsWith(renamed))));
                    }
                    // After deletion the SRO must also be gone from webSRO.GetFilials.
                    Assert.DoesNotContain(webSRO.GetFilials(), f => f.Name_filial == name || f.Name_filial == renamed);
                    list.Close();
                }
                else if (Ui.IsMessageBox(w)) Ui.Press(w, DialogResult.Yes);
                else
                {
                    var text = Ui.Get<alvaVel.ucText>(w, "ucName");
                    bool add = text.ucTextValue == "";
                    text.ucTextValue = add ? name : renamed;
                    Ui.Get<alvaVel.ucText>(w, "ucContact").ucTextValue = "Иванов";
                    // Adding picks rbMine and editing picks rbNoActive, which the list shows in
                    // its last column as "Свои" and then "Неактивное".
                    Ui.Get<RadioButton>(w, add ? "rbMine" : "rbNoActive").Checked = true;
                    w.DialogResult = DialogResult.OK;
                }
            });
            uc.FindForm().Close();
            Assert.Equal(new[] { name + "||Иванов|||Свои", renamed + "||Иванов|||Неактивное", "" }, seen.ToArray());
        }

        /// <summary>Члены других СРО: the web base's members of the SRO chosen above the list; one is added, changed (do-not-disturb too) and deleted with the list's Добавить, Изменить and Удалить.</summary>
        [Fact]
        public void MemberOfAnotherSroIsAddedChangedAndDeleted()
        {
            var uc = Register();
            // The SRO whose members are listed is created in the web base first, selected in
            // frmListSro below, and deleted at the end.
            webSRO sro = webSRO.Add(Token(), "", "Иванов", "", "", "", "", "", StatusSro.Active);
            string name = Token(), renamed = Token();
            var seen = new System.Collections.Generic.List<string>();
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem109_Click", uc, EventArgs.Empty), w =>
            {
                if (w is frmListSroUser list)
                {
                    // If btnSelect on ucListSro is enabled, pressing it opens the SRO picker,
                    // which is handled in the frmListSro branch.
                    ToolStripButton pick = Ui.Get<ToolStripButton>(Ui.Get<Control>(list, "ucListSro"), "btnSelect");
                    if (pick.Enabled) pick.PerformClick();
                    var grid = Ui.Get<alvaVel.ucTextGrid>(list.ucCompanyStrax1, "lstStrax");
                    // After each button press, the trace records the list rows and the web base's
                    // members for the SRO, separated by " / ".
                    foreach (ToolStripButton b in new[] { grid.btnAdd, grid.btnEdit, grid.btnDel })
                    {
                        b.PerformClick();
                        seen.Add(string.Join(";", Rows(list.ucCompanyStrax1)) + " / " + string.Join(";",
                            webSUBJECT.GetSUBJECTListFilial(sro.ID_FILIAL).Select(m => m + " " + m.Login_Subject + " " + m.Tel_Subject + " " + m.DontDisturb)));
                    }
                    list.Close();
                }
                else if (w is frmListSro sros)
                {
                    DataGridView grid = sros.ucCompanyStrax1.lstStrax.dataGrid;
                    grid.ClearSelection();
                    // Selects exactly the row whose record Id equals the new SRO's ID_FILIAL;
                    // Single throws if that row is missing, which fails the test.
                    grid.Rows.Cast<DataGridViewRow>().Single(r => ((alvaVel.recRecord)r.Tag).Id == sro.ID_FILIAL).Selected = true;
                    sros.DialogResult = DialogResult.OK;
                }
                else if (Ui.IsMessageBox(w)) Ui.Press(w, DialogResult.Yes);
                else
                {
                    var f = Ui.Get<alvaVel.ucText>(w, "ucF");
                    // An empty surname means the form opened for adding.
                    bool add = f.ucTextValue == "";
                    if (add)
                        foreach (var field in new[] { "ucI", "ucO", "ucLogin", "ucPass", "ucNum", "ucNumRos", "ucMail", "ucTel" })
                            Ui.Get<alvaVel.ucText>(w, field).ucTextValue = field == "ucMail" ? "web@sro.example" : field.Substring(2);
                    else Ui.Get<CheckBox>(w, "cbDontDisturb").Checked = true;
                    f.ucTextValue = add ? name : renamed;
                    Button save = Ui.Get<Button>(w, "button1");
                    // If the save button is disabled, the form is cancelled instead of being left
                    // open.
                    if (save.Enabled) save.PerformClick(); else w.DialogResult = DialogResult.Cancel;
                }
            });
            uc.FindForm().Close();
            sro.Delete();
            Assert.Equal(new[] { "Num|" + name + "|I|O|web@sro.example / " + name + " I O (№Num) Login Tel False",
                "Num|" + renamed + "|I|O|web@sro.example / " + renamed + " I O (№Num) Login Tel True", " / " }, seen.ToArray());
        }

        /// <summary>A registrator's login (SNILS) is not registered twice; an edit keeps the record.</summary>
        [Fact]
        public void RegistratorLoginIsNotTakenTwice()
        {
            var uc = Register();
            // The SNILS is 11 hex characters of a new GUID, so it is unique per run.
            string f = Token(), snils = Guid.NewGuid().ToString("N").Substring(0, 11);
            int form = 0;
            string message = null;
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem69_Click_1", uc, EventArgs.Empty), w =>
            {
                if (w is frmListSubjectReg)
                {
                    Control list = Ui.Get<Control>(w, "ucList");
                    // Two adds with the same SNILS are followed by an edit. The second add must be
                    // refused with a message box, and that box's text is kept in message.
                    foreach (var a in new[] { xmlControl.euActionType.atAdd, xmlControl.euActionType.atAdd, xmlControl.euActionType.atEdit })
                        Ui.Call(list, "lstStrax_SprActionEvent", a);
                    w.Close();
                }
                else if (Ui.IsMessageBox(w)) { message = Ui.Text(w); Ui.Press(w, DialogResult.OK); }
                else
                {
                    // form counts the edit forms: 1 and 2 are the adds, and 3 is the edit, which
                    // appends "а" to the surname.
                    form++;
                    Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = form == 3 ? f + "а" : f;
                    Ui.Get<alvaVel.ucText>(w, "ucI").ucTextValue = "Ян";
                    Ui.Get<alvaVel.ucText>(w, "ucO").ucTextValue = "Ильич";
                    Ui.Get<alvaVel.ucText>(w, "ucSNILS").ucTextValue = snils;
                    Ui.Get<alvaVel.ucText>(w, "ucPass").ucTextValue = "pw";
                    Ui.Get<alvaVel.ucTextSpr>(w, "ucRegion").ucValue = 77;
                    // button1_Click is called directly. If it did not set OK, as happens for the
                    // refused duplicate, the form is cancelled so that it closes.
                    Ui.Call(w, "button1_Click", w, EventArgs.Empty);
                    if (w.DialogResult != DialogResult.OK) w.DialogResult = DialogResult.Cancel;
                }
            });
            uc.FindForm().Close();
            Assert.Contains("Такой логин уже зарегистрирован", message);
            webSUBJECTReg[] regs = webSUBJECTReg.GetSUBJECTSmalls().Where(r => r.SNILS == snils).ToArray();
            // Exactly one registration must exist for the SNILS, and it must carry the edited
            // surname and region 77.
            Assert.Equal(new[] { f + "а Ян Ильич 77" }, regs.Select(r => r.ToString(false) + " " + r.ID_REG).ToArray());
        }
    }
}
