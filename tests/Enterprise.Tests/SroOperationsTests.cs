/*
 * Exercises the register's dictionaries, reports and bulk operations through a hosted ucMain
 * logged in as sro, checking the outcome in the database, the web base or files the handlers
 * write. Each test names its records with Token so they can be told apart from other data. It
 * answers the forms a handler opens in one lambda that branches on the form type, then deletes
 * what it created. Where one dialog serves both add and edit, the lambda tells the steps apart by
 * what a field or the database already holds. AddEditDelete and Report are shared by several
 * tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The SRO register's Справочники, Отчеты and Операции menus (soltaRix.ucMain) after a staff login.</summary>
    [Collection("db")]
    public class SroOperationsTests
    {
        /// <summary>
        /// Unlike the invoice tests' Register, this one keeps the current culture;
        /// ResourceIsAddedEditedAndDeleted sets ru-RU itself and restores it afterwards.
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
        /// A different prefix from the invoice tests, so names made by the two classes never
        /// collide.
        /// </summary>
        static string Token() { return "Оп" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Most tests leave the number at 910001, so their members are found by ID or surname
        /// rather than by register number.
        /// </summary>
        static objSUBJECT Member(string f, string num = "910001")
        {
            return objSUBJECT.Add(tpSubject.tsReal, f, "Олег", "Ильич", "", "", num, DateTime.Today, "12", DateTime.Today,
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "", tpSex.Нет_данных);
        }

        [Fact]
        public void EmployerWithWorkersIsNotDeleted()
        {
            var uc = Register();
            // busy will have a worker when deletion is tried; free will have none.
            string busy = Token(), free = Token();
            objSUBJECT m = Member(Token());
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem4_Click", uc, EventArgs.Empty), w =>
            {
                // The company list adds both companies through its add action, gives m a current
                // job at busy, and then makes each company current and tries to delete it.
                if (w is frmListCompany list)
                {
                    foreach (string name in new[] { busy, free })
                        Ui.Call(list.ucCompanyStrax1, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                    objCOMPANY b = objCOMPANY.GetCOMPANY().Single(c => c.NAME == busy);
                    objSUBJECT_WORK.Add(m.ID, b.ID, busy, "инженер", "", DateTime.Today, DateTime.MinValue, "Y", "", "", "", 0, "", DateTime.MinValue);
                    foreach (string name in new[] { busy, free })
                    {
                        list.InitData(objCOMPANY.GetCOMPANY().Single(c => c.NAME == name).ID);
                        Ui.Call(list.ucCompanyStrax1, "lstStrax_SprActionEvent", xmlControl.euActionType.atDel);
                    }
                    list.Close();
                }
                else if (w is frmEditCompany)
                {
                    // The first edit form gets busy; by the second, busy exists, so it gets free.
                    Ui.Get<alvaVel.ucText>(w, "ucName").ucTextValue = objCOMPANY.GetCOMPANY().Any(c => c.NAME == busy) ? free : busy;
                    w.DialogResult = DialogResult.OK;
                }
                else Ui.Press(w, DialogResult.Yes, DialogResult.OK);
            });
            uc.FindForm().Close();
            // busy must survive because m still works there, while free, with no workers, must be
            // gone.
            string[] left = objCOMPANY.GetCOMPANY().Select(c => c.NAME).ToArray();
            Assert.Contains(busy, left);
            Assert.DoesNotContain(free, left);
            m.Delete();
        }

        /// <summary>A list dictionary of the Справочники menu: adds a record, renames it, deletes it; the names the database held after each step.</summary>
        static void AddEditDelete(ucMain uc, string menu, Func<string[]> names, Action<Form> more)
        {
            // Two fresh names: the add uses name, and the edit switches it to renamed.
            string name = Token(), renamed = Token();
            var seen = new System.Collections.Generic.List<string[]>();
            Ui.Dialogs(() => Ui.Call(uc, menu, uc, EventArgs.Empty), w =>
            {
                // The list form runs add, edit and delete in that order; any other form is the
                // edit form or a confirmation.
                if (w is frmListFilial || w is frmListOsnovanie)
                {
                    Control list = Ui.Get<Control>(w, "ucCompanyStrax1");
                    foreach (var a in new[] { xmlControl.euActionType.atAdd, xmlControl.euActionType.atEdit, xmlControl.euActionType.atDel })
                    {
                        // Before each action, this helper's record is looked up in the grid by
                        // either name and made current with InitData, so edit and delete act on
                        // it. On the first pass nothing matches and id stays 0.
                        var rows = Ui.Get<alvaVel.ucTextGrid>(list, "lstStrax").dataGrid.Rows.Cast<DataGridViewRow>();
                        long id = rows.Select(r => (alvaVel.recRecord)r.Tag).Where(r => r.Value[0] == name || r.Value[0] == renamed).Select(r => r.Id).FirstOrDefault();
                        if (id > 0) Ui.Call(w, "InitData", id);
                        Ui.Call(list, "lstStrax_SprActionEvent", a);
                        // After each action the matching names in the database are recorded, to be
                        // compared with name, then renamed, then none.
                        seen.Add(names().Where(n => n == name || n == renamed).ToArray());
                    }
                    w.Close();
                }
                else if (Ui.IsMessageBox(w)) Ui.Press(w, DialogResult.Yes);
                else
                {
                    // The edit form toggles: on add the field is empty and gets name, on edit it
                    // holds name and gets renamed.
                    var text = Ui.Get<alvaVel.ucText>(w, "ucName");
                    text.ucTextValue = text.ucTextValue == name ? renamed : name;
                    // Each dictionary fills its own extra fields here before OK.
                    more(w);
                    w.DialogResult = DialogResult.OK;
                }
            });
            Assert.Equal(new[] { new[] { name }, new[] { renamed }, new string[0] }, seen.ToArray());
        }

        [Fact]
        public void BranchAndFeeBasisAreAddedEditedAndDeleted()
        {
            var uc = Register();
            // Branches need no field besides the name.
            AddEditDelete(uc, "toolStripMenuItem21_Click", () => objFILIAL.GetFilials().Select(f => f.Name_filial).ToArray(), w => { });
            // A fee basis is listed only with the sum it was given.
            AddEditDelete(uc, "toolStripMenuItem1_Click", () => objOSNOVANIE.GetList().Select(o => o.SUM == 1500.5 ? o.OSNOVANIE : "").ToArray(),
                w => Ui.Get<alvaVel.ucText>(w, "ucSumm").ucDoubleValue = 1500.5);
            uc.FindForm().Close();
        }

        [Fact]
        public void FeeBasisAddedOrDeletedKeepsToTheNameFilter()
        {
            var uc = Register();
            string name = Token();
            var seen = new System.Collections.Generic.List<int>();
            // The menu item is clicked itself rather than its handler being called, so the filter
            // wiring of the real list is used.
            Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(uc, "toolStripMenuItem1").PerformClick(), w =>
            {
                if (w is frmListOsnovanie list)
                {
                    var grid = list.ucCompanyStrax1.lstStrax;
                    var filter = Ui.Get<alvaVel.ucText>(list.ucCompanyStrax1, "ucText1");
                    Func<int> mine = () => grid.dataGrid.Rows.Cast<DataGridViewRow>().Count(r => ((alvaVel.recRecord)r.Tag).Value[0] == name);
                    // Add opens the edit form that the last branch fills in with name.
                    grid.btnAdd.PerformClick();
                    // With the filter set to the name, the grid should show exactly the one new
                    // row; after the delete and a cleared filter, no row should carry it.
                    filter.ucTextValue = name;
                    seen.Add(mine());
                    grid.btnDel.PerformClick();
                    filter.ucTextValue = "";
                    seen.Add(mine());
                    list.Close();
                }
                else if (Ui.IsMessageBox(w)) Ui.Press(w, DialogResult.Yes);
                else
                {
                    Ui.Get<alvaVel.ucText>(w, "ucName").ucTextValue = name;
                    w.DialogResult = DialogResult.OK;
                }
            });
            uc.FindForm().Close();
            // 1 then 0: the added record passes the filter, and the deleted one is gone from the
            // unfiltered grid.
            Assert.Equal(new[] { 1, 0 }, seen);
        }

        [Fact]
        public void NoticeTextIsKeptForTheNextEdit()
        {
            var uc = Register();
            // A two-line text with a CRLF, so the kept notice has to keep its line break as well.
            string text = Token() + "\r\nПриняты в члены СРО", shown = null;
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem46_Click", uc, EventArgs.Empty), w =>
            {
                Ui.Get<TextBox>(w, "tbMemo").Text = text;
                w.DialogResult = DialogResult.OK;
            });
            // The second opening only reads the memo and is cancelled, so the text shown must be
            // the one saved by the first opening.
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem46_Click", uc, EventArgs.Empty), w =>
            {
                shown = Ui.Get<TextBox>(w, "tbMemo").Text;
                w.DialogResult = DialogResult.Cancel;
            });
            uc.FindForm().Close();
            Assert.Equal(text, shown);
            Assert.NotEqual(text, objParam.GetParam(2).TXT);
        }


        /// <summary>A member with the contacts, cabinet password and SMS phone the export reads.</summary>
        static objSUBJECT WebMember(string num)
        {
            objSUBJECT m = Member(Token(), num);
            // Both ids are -1. The e-mail carries a trailing ##, which the export is asserted to
            // leave out.
            objSUBJECT_CONT.GetContBySub(m.ID).Update(m.ID, -1, -1, "", "", "", "123-456-789 01", "ki@sro.example##", "", "");
            // The cabinet password is pw followed by the register number, later compared with
            // Pass_subject.
            new objSUBJECT_PASSWORD(0, m.ID, "").Update("pw" + num);
            // The SMS phone is the value the export writes as Tel.
            objSUBJECT_SMS.Add(m.ID, "79001112233", "", DateTime.MinValue, "");
            return m;
        }

        [Fact]
        public void MembersAreExportedToWebXmlAndImportedByIdOrNumber()
        {
            var uc = Register();
            // A random seven-digit number and the next one, so the two members are found by number
            // in the web base as well.
            int n = new Random().Next(9000000, 9999990);
            objSUBJECT byId = WebMember(n.ToString()), byNum = WebMember((n + 1).ToString());
            // The export writes Web/UserListForWeb.xml under the program directory.
            Ui.Call(uc, "toolStripMenuItem110_Click", uc, EventArgs.Empty);
            string file = System.IO.Path.Combine(Application.StartupPath, "Web", "UserListForWeb.xml");
            var xml = System.Xml.Linq.XDocument.Load(file);
            // The two users are found by Id; the number check below also relies on byId coming
            // before byNum in the file.
            var mine = xml.Root.Elements("User").Where(u => (string)u.Element("Id") == byId.ID.ToString() || (string)u.Element("Id") == byNum.ID.ToString()).ToArray();
            Assert.Equal(new[] { byId.Num_reestr, byNum.Num_reestr }, mine.Select(u => (string)u.Element("Num_Reestr")));
            Assert.Equal("ki@sro.example", (string)mine[0].Element("Email"));
            Assert.Equal("79001112233", (string)mine[0].Element("Tel"));
            Assert.Equal("pw" + byId.Num_reestr, (string)mine[0].Element("Pass_subject"));

            // The web base has the two, one under the register's id, the other by his number in SRO 1; the file, now
            // with only these two: one renamed and suspended, the other without its id, found by number.
            LkTests.Sql("INSERT INTO enterprise_web.tbSUBJECT (ID_SUBJECT, ID_FILIAL, NUM_REESTR) VALUES (@p0, 1, @p1)", byId.ID, byId.Num_reestr);
            // The second insert gives no ID_SUBJECT, and the returned value is used below as the
            // web row to read back.
            long web = LkTests.Sql("INSERT INTO enterprise_web.tbSUBJECT (ID_FILIAL, NUM_REESTR) VALUES (1, @p0)", byNum.Num_reestr);
            // Every other user is removed from the loaded document, so the import touches only
            // these two.
            System.Xml.Linq.Extensions.Remove(xml.Root.Elements("User").Except(mine));
            mine[0].Element("F_Subject").Value = byId.F_Subject + "а";
            // The 0 written here is read back as tsWait below.
            mine[0].Element("Type_Subject").Value = "0";
            mine[0].Element("Email").Value = "a@sro.example,b@sro.example";
            // With Id 0 the second user can only be matched by register number.
            mine[1].Element("Id").Value = "0";
            mine[1].Element("Tel").Value = "79005556677";
            string import = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Token() + ".xml");
            xml.Save(import);
            // The import runs with the saved temp file as the chosen file.
            MapTests.FileDialog(() => Ui.Call(uc, "toolStripMenuItem111_Click", uc, EventArgs.Empty), import);
            uc.FindForm().Close();

            // a is read by the register id and b by the web row id, showing which row each user
            // was matched to.
            webSUBJECT a = webSUBJECT.GetSUBJECT(byId.ID), b = webSUBJECT.GetSUBJECT(web);
            Assert.Equal(new[] { byId.F_Subject + "а", "a@sro.example,b@sro.example", "pw" + byId.Num_reestr }, new[] { a.F_Subject, a.Email_Subject, a.Password_Subject });
            Assert.Equal(tpSubject.tsWait, a.TypeSubject);
            Assert.Equal(new[] { byNum.F_Subject, "79005556677" }, new[] { b.F_Subject, b.Tel_Subject });
            // The import changes the web base only: the register still holds the old surname.
            Assert.Equal(byId.F_Subject, objSUBJECT.GetSUBJECT(byId.ID).F_Subject);
            a.Delete();
            b.Delete();
            byId.Delete();
            byNum.Delete();
        }

        [Fact]
        public void CopiedMemberGetsPassportContactsAndWorkButNoRegisterNumber()
        {
            var uc = Register();
            objSUBJECT m = WebMember("910002");
            // A passport and a current job are added, so the copy can be checked for both.
            m.PassportReal.Update(m.ID, "4510 654321", new DateTime(2010, 5, 1), "ОВД", "770-001", new DateTime(1980, 1, 2), "Москва", "Москва");
            objCOMPANY firm = objCOMPANY.Add(Token(), "", "", "", "", "", "", "", "", DateTime.MinValue, "", false);
            objSUBJECT_WORK.Add(m.ID, firm.ID, firm.NAME, "инженер", "", new DateTime(2020, 1, 1), DateTime.MinValue, "Y", "", "", "", 0, "", DateTime.MinValue);
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);
            // The copy becomes the register's current subject, which is read back as copy.
            Ui.Call(uc, "toolStripMenuItem20_Click", uc, EventArgs.Empty);
            objSUBJECT copy = uc.CurrentSubject;
            uc.FindForm().Close();

            Assert.NotEqual(m.ID, copy.ID);
            // ToString(false) gives the full name, which the copy keeps unchanged.
            Assert.Equal(m.ToString(false), copy.ToString(false));
            Assert.Equal("", copy.Num_reestr);
            Assert.Equal("4510 654321", objSUBJECT_PASSPORT.GetPassportBySub(copy.ID).NUM_PASS);
            Assert.Equal("ki@sro.example", objSUBJECT_CONT.GetContBySub(copy.ID).CONT_EMAIL_O);
            // Only jobs current at DateTime.Now are listed; the copy should hold exactly the job
            // at firm.
            Assert.Equal(new[] { firm.ID }, objSUBJECT_WORK.GetWorkList(copy.ID, DateTime.Now, 0).Select(w => w.ID_COMPANY));
            copy.Delete();
            m.Delete();
            firm.Delete();
        }

        [Fact]
        public void ProtocolEditChangesOnlyTheMembersOfTheChosenProtocol()
        {
            var uc = Register();
            string prot = Token(), other = Token();
            objSUBJECT[] ms = { Member(Token()), Member(Token()), Member(Token()) };
            // The first two members get prot, the third gets other, all with the same old protocol
            // date.
            for (int i = 0; i < ms.Length; i++)
                ms[i].Update(ms[i].TypeSubject, ms[i].F_Subject, ms[i].I_Subject, ms[i].O_Subject, "", "", ms[i].Num_reestr, ms[i].Date_reestr,
                    i < 2 ? prot : other, new DateTime(2021, 3, 4), ms[i].Date_input, ms[i].Date_output, "", DateTime.MinValue, -1, 0, "", ms[i].Sex);
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem16_Click", uc, EventArgs.Empty), w =>
            {
                // The update form gets the new number and date; the other form is the protocol
                // list.
                if (w is frmSelectUpdateSubject)
                {
                    Ui.Get<alvaVel.ucText>(w, "ucNumProt").ucTextValue = prot + "-1";
                    Ui.Get<alvaVel.ucText>(w, "ucDateProt").ucDateValue = new DateTime(2021, 5, 5);
                }
                else
                {
                    // Only prot is checked, so the third member, under other, must keep its number
                    // and date.
                    var list = Ui.Get<CheckedListBox>(w, "clProtokol");
                    for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, ((objProtokol)list.Items[i]).NUM == prot);
                }
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();
            string[] now = ms.Select(m => objSUBJECT.GetSUBJECT(m.ID)).Select(m => m.Num_protokol + " " + m.DT_protokol.ToString("dd.MM.yyyy")).ToArray();
            // Number and date as dd.MM.yyyy: the first two carry the new pair, the third the old
            // one.
            Assert.Equal(new[] { prot + "-1 05.05.2021", prot + "-1 05.05.2021", other + " 04.03.2021" }, now);
            foreach (objSUBJECT m in ms) m.Delete();
        }

        [Fact]
        public void WorkChangesListOnlyMembersWithUnconfirmedJobs()
        {
            var uc = Register();
            objSUBJECT pending = Member(Token()), confirmed = Member(Token());
            objCOMPANY firm = objCOMPANY.Add(Token(), "", "", "", "", "", "", "", "", DateTime.MinValue, "", false);
            // The two jobs differ only in the N versus Y value, and only the N member may be
            // listed.
            objSUBJECT_WORK.Add(pending.ID, firm.ID, firm.NAME, "инженер", "", new DateTime(2020, 1, 1), DateTime.MinValue, "N", "", "", "", 0, "", DateTime.MinValue);
            objSUBJECT_WORK.Add(confirmed.ID, firm.ID, firm.NAME, "инженер", "", new DateTime(2020, 1, 1), DateTime.MinValue, "Y", "", "", "", 0, "", DateTime.MinValue);
            long[] listed = null;
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem49_Click", uc, EventArgs.Empty), w =>
            {
                // Other forms are left alone; the list is read and closed without saving.
                if (!(w is frmEditUpdateWork)) return;
                listed = Ui.Get<ListBox>(w, "lbSubjects").Items.Cast<objSUBJECT>().Select(x => x.ID).ToArray();
                w.Close();
            });
            uc.FindForm().Close();
            Assert.Contains(pending.ID, listed);
            Assert.DoesNotContain(confirmed.ID, listed);
            pending.Delete();
            confirmed.Delete();
            firm.Delete();
        }

        /// <summary>The rows of the newest workbook in TMP\ whose name starts so, written since start.</summary>
        static string[][] Report(string name, DateTime start)
        {
            // Last throws when no such workbook was written since start, which fails the test
            // instead of reading an old report.
            string file = new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "TMP")).GetFiles(name + "*")
                .Where(x => x.LastWriteTime >= start).OrderBy(x => x.LastWriteTime).Last().FullName;
            return SroTests.Sheet(file);
        }

        static void Educate(objSUBJECT m, int type)
        {
            // Only the type argument varies between calls; everything else is the same education
            // record.
            objSUBJECT_EDUCATE.Add(m.ID, "Университет", "Кадастр", "", "", "инженер", 2005, "ДВС 1", new DateTime(2005, 6, 30), type, false, "", "", 0, "");
        }

        [Fact]
        public void MissingEducationReportNamesTheKindOfEducation()
        {
            var uc = Register();
            objSUBJECT both = Member(Token()), high = Member(Token()), none = Member(Token());
            Educate(both, 0);
            Educate(both, 3);
            Educate(high, 0);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem26_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();
            string[][] rows = Report("Отчет_об_отсутствии_образования_", start);
            // The member's row is found by full name, and column 5 holds the kind of education.
            Func<objSUBJECT, string> edu = m => rows.Single(r => r.Contains(m.ToString(false)))[5];
            // both has records of two types, high one type, and none no record, giving three
            // different texts.
            Assert.Equal(new[] { "Высшее и среднее", "Высшее", "Отсутствует" }, new[] { both, high, none }.Select(edu));
            foreach (objSUBJECT m in new[] { both, high, none }) m.Delete();
        }

        [Fact]
        public void PersonalAccountReportMarksPendingChanges()
        {
            var uc = Register();
            objSUBJECT changed = Member(Token()), plain = Member(Token());
            objCOMPANY firm = objCOMPANY.Add(Token(), "", "", "", "", "", "", "", "", DateTime.MinValue, "", false);
            objSUBJECT_WORK.Add(changed.ID, firm.ID, firm.NAME, "инженер", "", new DateTime(2020, 1, 1), DateTime.MinValue, "N", "", "", "", 0, "", DateTime.MinValue);
            // changed gets an unconfirmed job and is marked through SetUpdateLK; plain gets
            // neither.
            frmEditLK.SetUpdateLK(changed);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem94_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();
            string[][] rows = Report("Отчет_по_личным_кабинетам_", start);
            // Counts the Да cells of the member's row: two for changed, none for plain.
            Func<objSUBJECT, int> marks = m => rows.Single(r => r.Any(c => c.Contains(m.F_Subject))).Count(c => c == "Да");
            Assert.Equal(2, marks(changed));
            Assert.Equal(0, marks(plain));
            changed.Delete();
            plain.Delete();
            firm.Delete();
        }

        [Fact]
        public void CabinetReleaseNoteAndNewsAreAddedAndEdited()
        {
            var uc = Register();
            string num = Token(), text = Token();
            // Shared by both list forms: add, then edit, then close.
            Action<Form> list = w =>
            {
                // frmListNews exposes its list control, while the versions form holds a single
                // ucVersion among its controls.
                Control l = w is frmListNews ? (Control)((frmListNews)w).ucCompanyStrax1 : w.Controls.OfType<ucVersion>().Single();
                Ui.Call(l, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                Ui.Call(l, "lstStrax_SprActionEvent", xmlControl.euActionType.atEdit);
                w.Close();
            };
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem90_Click", uc, EventArgs.Empty), w =>
            {
                if (w is frmListVersion) { list(w); return; }
                var n = Ui.Get<alvaVel.ucText>(w, "ucNum");
                // On add the number is empty and gets num; on edit it holds num and gets num.1.
                n.ucTextValue = n.ucTextValue == "" ? num : num + ".1";
                Ui.Get<TextBox>(w, "tbText").Text = text;
                w.DialogResult = DialogResult.OK;
            });
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem48_Click", uc, EventArgs.Empty), w =>
            {
                if (w is frmListNews) { list(w); return; }
                var t = Ui.Get<TextBox>(w, "tbText");
                // On add the text is empty and gets text; on edit it gains the (исправлено)
                // suffix, which the news assertion expects.
                t.Text = t.Text == "" ? text : text + " (исправлено)";
                Ui.Get<alvaVel.ucText>(w, "ucStart").ucDateValue = new DateTime(2026, 1, 1);
                Ui.Get<alvaVel.ucText>(w, "ucStop").ucDateValue = new DateTime(2026, 12, 12);
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();
            objVersion v = objVersion.GetVersions().Single(x => x.TEXT_VERSION == text);
            Assert.Equal(num + ".1", v.NUM_VERSION);
            objNews news = objNews.GetNews().Single(x => x.TEXT_NEWS.StartsWith(text));
            Assert.Equal(text + " (исправлено)", news.TEXT_NEWS);
            Assert.Equal(new[] { new DateTime(2026, 1, 1), new DateTime(2026, 12, 12) }, new[] { news.START_NEWS, news.STOP_NEWS });
            v.Delete();
            news.Delete();
        }

        [Fact]
        public void EnteredInspectionGoesToEachChosenMember()
        {
            var uc = Register();
            objSUBJECT[] ms = { Member(Token()), Member(Token()), Member(Token()) };
            string name = Token();
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem3_Click_2", uc, EventArgs.Empty), w =>
            {
                // The inspection form gets its name; the other form is the member list.
                if (w is frmEditCheckNew) Ui.Get<alvaVel.ucText>(w, "ucName").ucTextValue = name;
                else
                {
                    var list = Ui.Get<CheckedListBox>(w, "clSubjects");
                    // Only the first two members are checked; the third must get no inspection.
                    for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, ms.Take(2).Any(m => m.ID == ((objSUBJECT)list.Items[i]).ID));
                }
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();
            // Each member's checks as name and TYPE_CHECK; the unchosen third member must have
            // none.
            string[][] checks = ms.Select(m => objSUBJECT_CHECK.GetDoc(m.ID).Select(c => c.NAME_DOC + " " + c.TYPE_CHECK).ToArray()).ToArray();
            Assert.Equal(new[] { new[] { name + " 2" }, new[] { name + " 2" }, new string[0] }, checks);
            foreach (objSUBJECT m in ms) m.Delete();
        }

        [Fact]
        public void AcceptAllChangesCopiesActingMembersDataForTheCabinets()
        {
            var uc = Register();
            objSUBJECT acting = Member(Token()), excluded = Member(Token());
            // excluded is set to tsDel, so accepting all changes has to pass it over.
            excluded.Update(tpSubject.tsDel);
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem44_Click", uc, EventArgs.Empty), w =>
            {
                if (!(w is frmSelectUpdate)) return;
                ((frmSelectUpdate)w).cbLK.Checked = true;
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();
            // acting has exactly one copy with STATUS_PRAV 2, carrying its surname.
            Assert.Equal(new[] { acting.F_Subject }, objSUBJECT_TMP.GetSUBJECTList(acting.ID).Where(t => t.STATUS_PRAV == 2).Select(t => t.F_Subject));
            // The excluded member gets no copy at all.
            Assert.Empty(objSUBJECT_TMP.GetSUBJECTList(excluded.ID));
            acting.Delete();
            excluded.Delete();
        }

        [Fact]
        public void OnlineVoteIsAddedWithItsQuestionAsNew()
        {
            var uc = Register();
            string name = Token(), quest = Token();
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem76_Click", uc, EventArgs.Empty), w =>
            {
                // The vote list runs add, then edit, then closes.
                if (w is frmListGolosOnline)
                {
                    Control list = Ui.Get<Control>(w, "ucCompanyStrax1");
                    Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                    Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atEdit);
                    w.Close();
                }
                else if (w is frmEditGolosOnline vote && vote.vote == null)
                {
                    // Adding: vote is still null, the fields are filled, button1_Click runs, and
                    // OK saves the vote.
                    Ui.Get<alvaVel.ucText>(w, "ucName").ucTextValue = name;
                    Ui.Get<alvaVel.ucText>(w, "ucNum").ucTextValue = "1";
                    Ui.Get<alvaVel.ucText>(w, "ucDate").ucDateValue = new DateTime(2026, 12, 12);
                    Ui.Get<alvaVel.ucTextMemo>(w, "ucWaitText").ucTextValue = "Ожидание";
                    Ui.Get<alvaVel.ucTextMemo>(w, "ucRegText").ucTextValue = "Регистрация";
                    Ui.Call(w, "button1_Click", w, EventArgs.Empty);
                    w.DialogResult = DialogResult.OK;
                }
                else if (w is frmEditGolosOnline)
                {
                    // Editing the saved vote adds one question and then cancels the vote form; the
                    // question must still be kept.
                    Ui.Call(Ui.Get<ucQuest>(w, "ucVopros1"), "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                    w.DialogResult = DialogResult.Cancel;
                }
                else if (w is frmEditQuest)
                {
                    // The question gets its text and number 1.
                    Ui.Get<alvaVel.ucTextMemo>(w, "ucName").ucTextValue = quest;
                    Ui.Get<alvaVel.ucText>(w, "ucNum").ucIntValue = 1;
                    w.DialogResult = DialogResult.OK;
                }
            });
            uc.FindForm().Close();
            dgVote v = dgVote.GetVotes().Single(x => x.NAME_VOTE == name);
            // A new vote and its question both start with their new status.
            Assert.Equal(VoteStatus.Новое, v.STATUS);
            Assert.Equal(new DateTime(2026, 12, 12), v.DATE_VOTE);
            Assert.Equal(new[] { quest + " " + QuestStatus.Новый }, dgQuest.GetQuests(v.ID_VOTE).Select(q => q.NAME_QUEST + " " + q.STATUS));
            v.Delete();
        }

        [Fact]
        public void TagCountsTheMembersWhoMarkedItActive()
        {
            var uc = Register();
            string tag = Token(), renamed = Token();
            // Opens the tag list and returns the rows carrying either name. The first call adds
            // the tag and renames it; later calls only read, told apart by whether renamed already
            // exists.
            Func<string[][]> open = () =>
            {
                string[][] rows = null;
                Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem107_Click", uc, EventArgs.Empty), w =>
                {
                    if (w is frmListTag)
                    {
                        Control list = Ui.Get<Control>(w, "ucCompanyStrax1");
                        if (!objWorkKI.GetList().Any(k => k.TAG_NAME == renamed))
                        {
                            Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                            Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atEdit);
                        }
                        // The first cell is the name; the assertions expect an empty second cell
                        // and the count as the third.
                        rows = Ui.Get<alvaVel.ucTextGrid>(list, "lstStrax").dataGrid.Rows.Cast<DataGridViewRow>()
                            .Select(r => ((alvaVel.recRecord)r.Tag).Value).Where(v => v[0] == tag || v[0] == renamed).ToArray();
                        w.Close();
                        return;
                    }
                    var name = Ui.Get<alvaVel.ucText>(w, "ucName");
                    // On add the name is empty and becomes tag; on edit it holds tag and becomes
                    // renamed.
                    name.ucTextValue = name.ucTextValue == "" ? tag : renamed;
                    w.DialogResult = DialogResult.OK;
                });
                return rows;
            };
            // Right after creation the tag is counted for nobody.
            Assert.Equal(new[] { new[] { renamed, "", "0" } }, open());
            objSUBJECT on = Member(Token()), off = Member(Token());
            // Members added after the tag have their own entry for it, found by name; one is set
            // Активно, the other Неактивно.
            objWorkKIsub.GetList(on.ID).Single(k => k.TAG_NAME == renamed).Update(WorkKIStatus.Активно);
            objWorkKIsub.GetList(off.ID).Single(k => k.TAG_NAME == renamed).Update(WorkKIStatus.Неактивно);
            // Only the active member is counted, so the count rises to 1 and not 2.
            Assert.Equal(new[] { new[] { renamed, "", "1" } }, open());
            uc.FindForm().Close();
            on.Delete();
            off.Delete();
        }

        [Fact]
        public void CabinetPasswordEditedInTheRegisterLetsTheMemberIntoTheCabinet()
        {
            var uc = Register();
            string login = Token(), shown = null;
            // The fifth argument is the login used below to enter the cabinet.
            objSUBJECT m = objSUBJECT.Add(tpSubject.tsReal, Token(), "Олег", "Ильич", login, "", "910003", DateTime.Today, "12", DateTime.Today,
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "", tpSex.Нет_данных);
            new objSUBJECT_PASSWORD(0, m.ID, "").Update("Old1");
            Ui.Call(uc, "InitDataFilter", m.F_Subject, m.ID, true);
            // The attribute form shows the current password and takes the new one.
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem81_Click", uc, EventArgs.Empty), w =>
            {
                alvaVel.ucText data = ((frmEditAttribut)w).ucData;
                shown = data.ucTextValue;
                data.ucTextValue = "New2";
                w.DialogResult = DialogResult.OK;
            });
            uc.FindForm().Close();
            // The dialog showed the stored password and saved the new one; logging in with it must
            // return this member.
            Assert.Equal("Old1", shown);
            Assert.Equal("New2", objSUBJECT_PASSWORD.GetPasswordBySub(m.ID).PASSWORD);
            Assert.Equal(m.ID, LkTests.LogIn(login, "New2").ID);
            Db.Use();
            m.Delete();
        }

        [Fact]
        public void MultiInvoicePdfHasAPageForEachChosenMembersFormedInvoice()
        {
            var uc = Register();
            objSUBJECT[] ms = { Member(Token(), "910004"), Member(Token(), "910005") };
            objPERIOD year = objPERIOD.Add(Token(), new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31));
            objOSNOVANIE basis = objOSNOVANIE.Add("Членский взнос " + Token(), "ЧВ", 12000, false, 0, "");
            foreach (objSUBJECT m in ms)
            {
                // The eleventh flag: the invoice on paper.
                m.Update(m.TypeSubject, m.F_Subject, m.I_Subject, m.O_Subject, "", "00000000001", m.Num_reestr, m.Date_reestr,
                    m.Num_protokol, m.Date_protokol, m.Date_input, m.Date_output, "", DateTime.MinValue, -1, 0, "", m.Sex);
                ucMain.AddNewVznos(m, basis.ID, year.ID_PERIOD, out string company);
            }
            // The folder and file are named after today's date from DateTime.Now.
            string name = "Счета для печати " + DateTime.Now.ToString("dd_MM_yyyy");
            string file = System.IO.Path.Combine(Application.StartupPath, name, name + "_1.pdf");
            // A file left by an earlier run is removed, so the PDF read below can only be this
            // run's.
            System.IO.File.Delete(file);
            // Операции → Счета → Формирование бумажных счетов (множ): its menu item is not on the menu; the handler runs.
            // The file is opened with Process.Start once written: under Mono "Access denied" (no shell association).
            Ui.Dialogs(() => Assert.Throws<System.ComponentModel.Win32Exception>(() => Ui.Call(uc, "toolStripMenuItem3_Click_1", uc, EventArgs.Empty)),
                w => SroInvoiceTests.Answer(w, year, basis, ms[0]));
            // Wait forms still open after the handler's exception are closed before the register
            // form.
            foreach (Form f in Application.OpenForms.OfType<alvaVel.frmWait>().ToArray()) f.Close();
            uc.FindForm().Close();
            // Both members have a formed paper invoice, but only ms[0] was checked, so only its
            // invoice may be in the PDF.
            string text = Ui.PdfText(file);
            string[] nums = ms.Select(m => objSUBJECT_VZNOS.GetVznos(m.ID).Single().NUM_PP).ToArray();
            foreach (objSUBJECT m in ms) { foreach (objSUBJECT_VZNOS v in objSUBJECT_VZNOS.GetVznos(m.ID)) v.Delete(); m.Delete(); }
            basis.Delete(); year.Delete();
            Assert.Contains("Счет на оплату № " + nums[0], text);
            Assert.DoesNotContain("Счет на оплату № " + nums[1], text);
        }

        [Fact]
        public void ResourceIsAddedEditedAndDeleted()
        {
            // The program runs with LANG=ru_RU: its date fields read dd.MM.yyyy.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The previous culture is kept in culture and restored after the form is closed.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            var uc = Register();
            string name = Token(), renamed = Token();
            var seen = new System.Collections.Generic.List<string>();
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem105_Click", uc, EventArgs.Empty), w =>
            {
                if (w is frmListReestrDoc)
                {
                    Control list = Ui.Get<Control>(w, "ucCompanyStrax1");
                    // The list form runs add, edit and delete, and after each one records the
                    // matching documents as one joined string.
                    foreach (var a in new[] { xmlControl.euActionType.atAdd, xmlControl.euActionType.atEdit, xmlControl.euActionType.atDel })
                    {
                        Ui.Call(list, "lstStrax_SprActionEvent", a);
                        seen.Add(string.Join(";", objReestr_DOC.GetList().Where(d => d.NAME_DOC == name || d.NAME_DOC == renamed)
                            .Select(d => d.TYPE_DOC + " " + d.NAME_DOC + " " + d.DATE_DOC.ToString("dd.MM.yyyy") + " " + d.SPEEKER)));
                    }
                    w.Close();
                }
                else if (Ui.IsMessageBox(w)) Ui.Press(w, DialogResult.Yes);
                else
                {
                    var n = Ui.Get<alvaVel.ucText>(w, "ucName");
                    // An empty name means add: all fields are filled. Otherwise it is the edit and
                    // only the name changes.
                    if (n.ucTextValue == "")
                    {
                        n.ucTextValue = name;
                        Ui.Get<alvaVel.ucText>(w, "ucSpeek").ucTextValue = "Иванов И.И.";
                        Ui.Get<alvaVel.ucText>(w, "ucDate").ucDateValue = new DateTime(2026, 3, 4);
                        Ui.Get<alvaVel.ucTextSpr>(w, "ucType").ucValue = (long)objReestrTypeDoc.Вебинар;
                    }
                    else n.ucTextValue = renamed;
                    w.DialogResult = DialogResult.OK;
                }
            });
            uc.FindForm().Close();
            // The culture is restored before asserting, so a failure does not leave ru-RU set for
            // other tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            // Type, name, date and speaker after add and after edit, then an empty string once the
            // document is deleted.
            Assert.Equal(new[] { "Вебинар " + name + " 04.03.2026 Иванов И.И.", "Вебинар " + renamed + " 04.03.2026 Иванов И.И.", "" }, seen);
        }

        [Fact]
        public void PhotoLogListsTheLoggedMembersWhoAllowedTheirStoredPhoto()
        {
            var uc = Register();
            int n = new Random().Next(9100000, 9199990);
            // Flags: 11th the invoice on paper (2: no), 12th the photo allowed for the certificate, 13th the certificate ready.
            var flags = new[] { "0000000000211", "0000000000210", "0000000000201" };
            // Three members with consecutive random numbers, one per flags string.
            objSUBJECT[] ms = flags.Select((f, i) => Member(Token(), (n + i).ToString())).ToArray();
            string photo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Token() + ".jpg");
            // A small file written to a temp path with a .jpg extension serves as the stored
            // photo.
            System.IO.File.WriteAllText(photo, "фото");
            for (int i = 0; i < ms.Length; i++)
            {
                objSUBJECT m = ms[i];
                m.Update(m.TypeSubject, m.F_Subject, m.I_Subject, m.O_Subject, "", flags[i], m.Num_reestr, m.Date_reestr,
                    m.Num_protokol, m.Date_protokol, m.Date_input, m.Date_output, "", DateTime.MinValue, -1, 0, "", m.Sex);
                // Each photo is stored under the member's ID plus 8000000, the same key the
                // cleanup deletes.
                objFILE.AddFile(m.ID + 8000000, photo);
                // LogCheck is called on the reloaded member, so it sees the flags just saved.
                objSUBJECT.GetSUBJECT(m.ID).LogCheck();
            }
            // The register is refilled with an empty filter and -1 before the log is opened.
            Ui.Call(uc, "InitDataFilter", "", -1L, true);
            Ui.Call(uc, "toolStripMenuItem85_Click", uc, EventArgs.Empty);
            Form w = Application.OpenForms.OfType<frmListLogPhoto>().Single();
            alvaVel.ucTextGrid list = Ui.Get<ucLogPhoto>(w, "ucList").lstStrax;
            // The log rows of these members are found by the register number in their fourth cell.
            alvaVel.recRecord[] rows = list.dataGrid.Rows.Cast<DataGridViewRow>().Select(r => (alvaVel.recRecord)r.Tag)
                .Where(r => ms.Any(m => m.Num_reestr == r.Value[3])).ToArray();
            // ms[2], with 0 as its twelfth flag, is absent; the thirteenth flag shows as Готово or
            // Не готово, and ms[1] is listed before ms[0].
            Assert.Equal(new[] { ms[1].F_Subject + " Не готово", ms[0].F_Subject + " Готово" }, rows.Select(r => r.Value[0] + " " + r.Value[5]));
            // Choosing a row selects the member in the register's list.
            list.Current = rows[1];
            Ui.Call(Ui.Get<ucLogPhoto>(w, "ucList"), "lstStrax_SprSelectEvent", rows[1]);
            long chosen = uc.CurrentSubject.ID;
            w.Close();
            uc.FindForm().Close();
            foreach (objSUBJECT m in ms) { objFILE.DeleteDoc(m.ID + 8000000); m.Delete(); }
            // The selection event made ms[0], the member of rows[1], current in the register.
            Assert.Equal(ms[0].ID, chosen);
        }

        [Fact]
        public void PersonWhoseSnilsIsRegisteredIsNotAddedAgain()
        {
            var uc = Register();
            // Nine random digits plus 01 or 02, so the two eleven-character numbers always differ.
            string taken = new Random().Next(100000000, 999999999) + "01", free = new Random().Next(100000000, 999999999) + "02", f = Token();
            // taken is registered beforehand, so the first save must be refused.
            objSUBJECTSmall.Add(Token(), "Анна", "Петровна", taken);
            string said = null;
            DialogResult afterTaken = DialogResult.OK;
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem78_Click", uc, EventArgs.Empty), w =>
            {
                // The list only opens the add form; the edit form then tries both numbers in turn.
                if (w is frmListSubjectSmallDov) { Ui.Call(Ui.Get<Control>(w, "ucCompanyStrax1"), "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd); w.Close(); }
                else if (Ui.IsMessageBox(w)) { said = Ui.Text(w); Ui.Press(w, DialogResult.OK); }
                else
                {
                    Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = f;
                    Ui.Get<alvaVel.ucText>(w, "ucI").ucTextValue = "Ян";
                    Ui.Get<alvaVel.ucText>(w, "ucO").ucTextValue = "Ильич";
                    // The same form is saved with taken and then with free; a refused save leaves
                    // DialogResult at None and the form open for the second try.
                    foreach (string snils in new[] { taken, free })
                    {
                        Ui.Get<alvaVel.ucText>(w, "ucSNILS").ucTextValue = snils;
                        Ui.Call(w, "button1_Click", w, EventArgs.Empty);
                        if (snils == taken) afterTaken = w.DialogResult;
                    }
                }
            });
            uc.FindForm().Close();
            objSUBJECTSmall added = objSUBJECTSmall.GetSUBJECTSmallSnils(free);
            // Both rows are removed by SNILS, since added is the only object the test holds for
            // them.
            LkTests.Sql("DELETE FROM tbSUBJECT_SMALL WHERE SNILS_SUBJECT IN (@p0, @p1)", taken, free);
            Assert.Contains("Такой СНИЛС уже зарегистрирован", said);
            // None shows the form was not closed after the refusal.
            Assert.Equal(DialogResult.None, afterTaken);
            Assert.Equal(f + " Ян Ильич", added.ToString(false));
        }

        [Fact]
        public void PowerOfAttorneyOfAnAddedPersonIsGivenToTheChosenMember()
        {
            var uc = Register();
            objSUBJECT m = Member(Token(), "910007");
            string f = Token();
            long[] holders = null;
            // Opens the list and returns the rows of f and of m. On the first call (holders still
            // null) it adds the person and views it, and the member chosen in the holders list is
            // recorded; the second call only reads.
            Func<string[][]> open = () =>
            {
                string[][] rows = null;
                Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem78_Click", uc, EventArgs.Empty), w =>
                {
                    if (w is frmListSubjectSmallDov)
                    {
                        Control list = Ui.Get<Control>(w, "ucCompanyStrax1");
                        // holders is still null only on the first call, so the add and view run
                        // once.
                        if (holders == null)
                        {
                            Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                            Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atView);
                        }
                        rows = Ui.Get<alvaVel.ucTextGrid>(list, "lstStrax").dataGrid.Rows.Cast<DataGridViewRow>()
                            .Select(r => ((alvaVel.recRecord)r.Tag).Value).Where(v => v[0] == f || v[0] == m.F_Subject).ToArray();
                        w.Close();
                    }
                    else if (w is frmEditSubjectSmall)
                    {
                        Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = f;
                        Ui.Get<alvaVel.ucText>(w, "ucI").ucTextValue = "Анна";
                        Ui.Get<alvaVel.ucText>(w, "ucO").ucTextValue = "Петровна";
                        w.DialogResult = DialogResult.OK;
                    }
                    else if (w is frmListSubjectSmallList)
                    {
                        Control list = Ui.Get<Control>(w, "ucCompanyStrax1");
                        // Adding in the holders list opens the member picker, where m is chosen;
                        // the holders' ids are then read from the grid.
                        Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                        holders = Ui.Get<alvaVel.ucTextGrid>(list, "lstStrax").dataGrid.Rows.Cast<DataGridViewRow>().Select(r => ((alvaVel.recRecord)r.Tag).Id).ToArray();
                        w.Close();
                    }
                    else if (w is frmListSubjectSmall)
                    {
                        var grid = Ui.Get<alvaVel.ucTextGrid>(Ui.Get<Control>(w, "ucCompanyStrax1"), "lstStrax");
                        // Single throws unless m is in the picker, and making its row current is
                        // the choice OK confirms.
                        grid.Current = grid.dataGrid.Rows.Cast<DataGridViewRow>().Select(r => (alvaVel.recRecord)r.Tag).Single(r => r.Id == m.ID);
                        w.DialogResult = DialogResult.OK;
                    }
                });
                return rows;
            };
            // The first call creates the power of attorney; the second reads the list it left.
            open();
            string[][] listed = open();
            uc.FindForm().Close();
            m.Delete();
            Assert.Equal(new[] { m.ID }, holders);
            // Sorted by the fifth cell, Да before Нет, so m's row comes first and f's second.
            Assert.Equal(new[] { new[] { m.F_Subject, "Олег", "Ильич", "", "Да", "0" }, new[] { f, "Анна", "Петровна", "", "Нет", "1" } },
                listed.OrderBy(r => r[4]).ToArray());
        }
    }
}
