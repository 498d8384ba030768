/*
 * Tests the administrator program's screens against a live database: settings, graphic styles,
 * name-list editors, instrument and formula dialogs, control-point import, the main organisation
 * tree, conclusion lists, the map-folder rewrite and the F1 key. Each test drives the program's
 * own controls and handlers by name. A callback answers any dialogs they raise. The test then
 * checks the stored rows through Scalar, or opens a fresh instance and reads back what the first
 * one saved. Unique suffixes keep each run's rows apart from rows left by earlier runs. The "db"
 * collection stops xUnit from running these tests in parallel with other tests in that collection.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using aldeLia;
using alvaVel;
using kiCommonType;
using kiSetupTools;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The Administrator's jobs, through its own classes, against the database.</summary>
    [Collection("db")]
    public class AdminTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one and every test
        /// starts with the ru-RU culture on the test thread.
        /// </summary>
        public AdminTests()
        {
            Db.Use();
            // The program is made for Russian settings: its date fields write and read dd.MM.yyyy.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        /// <summary>
        /// Appends a space and the first 8 characters of a GUID in "N" form, which has no hyphens.
        /// For example, "77:01" becomes "77:01" plus a space and 8 hex digits. Values that already
        /// exist in the shared database therefore cannot make an assertion pass by accident.
        /// </summary>
        static string Unique(string s) { return s + " " + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Runs one statement on the connection from MSSQLConnections.GetConnectionDATA and returns
        /// the first column of the first row. The tests use it for INSERT and DELETE as well and
        /// ignore the result. ExecuteScalar returns null when no row comes back, and the "was
        /// deleted" assertions depend on that.
        /// </summary>
        static object Scalar(string sql, params object[] args)
        {
            var cmd = new SqlCommand(sql, MSSQLConnections.GetConnectionDATA());
            // Parameters are positional: the first argument binds to @p0, the second to @p1, and
            // so on. The SQL text must number its placeholders from zero in argument order.
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd.ExecuteScalar();
        }

        [Fact]
        public void SettingsSaveAndReadBackAfterRestart()
        {
            // Both values are unique per run, so the read-back in the second instance proves this
            // run's save reached storage.
            string prefix = Unique("77:01"), upd = Unique("/srv/upd");
            bool numDoc, smeg, mi;
            using (Form f = Ui.Host(new Setup()))
            {
                Setup s = (Setup)f.Controls[0];
                Ui.Get<ucText>(s, "tbPrefix").ucTextValue = prefix;
                Ui.Get<ucTextSpr>(s, "tbPathToUpdate").ucTextValue = upd;
                // Each flag is set to the opposite of what the screen loaded. The save therefore
                // has to change stored state, and a value that was not persisted would show up as
                // the old one after the restart.
                numDoc = !Ui.Get<CheckBox>(s, "cbNumDoc").Checked;
                Ui.Get<CheckBox>(s, "cbNumDoc").Checked = numDoc;
                smeg = !Ui.Get<CheckBox>(s, "cbNewSubjSmeg").Checked;
                Ui.Get<CheckBox>(s, "cbNewSubjSmeg").Checked = smeg;
                mi = !Ui.Get<RadioButton>(s, "rbMI").Checked;
                // When mi is true, rbMI was unchecked and gets checked; otherwise rbNone is
                // checked. Either way the stored choice differs from what was loaded.
                Ui.Get<RadioButton>(s, mi ? "rbMI" : "rbNone").Checked = true;
                Ui.Get<RadioButton>(s, "rbInputNo").Checked = true;
                Ui.Get<RadioButton>(s, "rbOutputYes").Checked = true;
                // The handler is called directly with empty event args instead of a click.
                // Afterwards the save button is expected to be disabled, meaning the screen no
                // longer counts itself as changed.
                Ui.Call(s, "btnSetupSave_Click", s, EventArgs.Empty);
                Assert.False(Ui.Get<Button>(s, "btnSetupSave").Enabled);
            }
            // A new instance reads what the first saved: the program after a restart.
            using (Form f = Ui.Host(new Setup()))
            {
                Setup s = (Setup)f.Controls[0];
                Assert.Equal(prefix, Ui.Get<ucText>(s, "tbPrefix").ucTextValue);
                Assert.Equal(upd, Ui.Get<ucTextSpr>(s, "tbPathToUpdate").ucTextValue);
                Assert.Equal(numDoc, Ui.Get<CheckBox>(s, "cbNumDoc").Checked);
                Assert.Equal(smeg, Ui.Get<CheckBox>(s, "cbNewSubjSmeg").Checked);
                Assert.True(Ui.Get<RadioButton>(s, mi ? "rbMI" : "rbNone").Checked);
                Assert.True(Ui.Get<RadioButton>(s, "rbInputNo").Checked);
                Assert.True(Ui.Get<RadioButton>(s, "rbOutputYes").Checked);
                // A freshly loaded screen must also start with save disabled, so loading values
                // does not count as an edit.
                Assert.False(Ui.Get<Button>(s, "btnSetupSave").Enabled);
            }
        }

        [Fact]
        public void GraphicSettingsSaveAndReadBack()
        {
            var rnd = new Random();
            // The same round trip runs for each of the three SetupGraf kinds. A factory is used so
            // that each pass builds one instance to save and a second, fresh instance to read
            // back.
            foreach (Func<SetupGraf> make in new Func<SetupGraf>[] { () => new SetupGrafZU(), () => new SetupGrafOKS(), () => new SetupGrafKP() })
            {
                // Alpha is fixed at 255, so the colour read back can be compared exactly as an
                // ARGB integer.
                Color color = Color.FromArgb(255, rnd.Next(256), rnd.Next(256), rnd.Next(256));
                // rnd.Next(2) yields 0 or 1 and serves as an index into the combo column's items,
                // so the column needs at least two items.
                int line = rnd.Next(2);
                // The width is a string from "1" to "8", because the upper bound of Random.Next is
                // exclusive; it is compared as a string on read-back.
                string width = rnd.Next(1, 9).ToString();
                using (Form f = Ui.Host(make()))
                {
                    SetupGraf g = (SetupGraf)f.Controls[0];
                    DataGridView grid = Ui.Get<DataGridView>(g, "gridGraf");
                    DataGridViewRow row = grid.Rows[0];
                    row.Cells[1].Style.BackColor = color;
                    row.Cells[2].Value = ((DataGridViewComboBoxColumn)grid.Columns[2]).Items[line];
                    // Only rows whose size cell is editable take a width, and the last such row is
                    // used. When no row qualifies, the width step is skipped both here and in the
                    // check.
                    DataGridViewRow sized = grid.Rows.Cast<DataGridViewRow>().LastOrDefault(x => !x.Cells[3].ReadOnly);
                    if (sized != null) sized.Cells[3].Value = width;
                    Ui.Call(g, "btnSave_Click", g, EventArgs.Empty);
                }
                using (Form f = Ui.Host(make()))
                {
                    DataGridView grid = Ui.Get<DataGridView>(f.Controls[0], "gridGraf");
                    // Compared through ToArgb because Color equality also takes the colour's name
                    // state into account, not only its channel values.
                    Assert.Equal(color.ToArgb(), grid.Rows[0].Cells[1].Style.BackColor.ToArgb());
                    Assert.Equal(((DataGridViewComboBoxColumn)grid.Columns[2]).Items[line], grid.Rows[0].Cells[2].Value);
                    DataGridViewRow sized = grid.Rows.Cast<DataGridViewRow>().LastOrDefault(x => !x.Cells[3].ReadOnly);
                    if (sized != null) Assert.Equal(width, sized.Cells[3].Value);
                }
            }
        }

        /// <summary>Adds, renames and deletes through the list editor as the user does in place.</summary>
        static object Save(ZUDRefEdit r, ZUDRefActions action, string text)
        {
            // The editor is first put into Add or Edit mode, then tbEdit gets the text, then
            // SaveEdit(true) runs. The Tag of lviEdited comes back only when SaveEdit reports
            // true; a refused name gives null.
            Ui.Call(r, "PreprocessRefEvent", action);
            Ui.Get<TextBox>(r, "tbEdit").Text = text;
            return (bool)Ui.Call(r, "SaveEdit", true) ? Ui.Get<ListViewItem>(r, "lviEdited").Tag : null;
        }

        static ListViewItem Row(ZUDRefEdit r, string name)
        {
            // The list is reloaded before the search, so a match reflects stored rows rather than
            // an item kept only in memory. The name is compared exactly against the second column,
            // and the result is null when nothing matches.
            Ui.Call(r, "PreprocessRefEvent", ZUDRefActions.Refresh);
            return Ui.Get<ListView>(r, "lvRef").Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[1].Text == name);
        }

        [Fact]
        public void NameListsAddChangeDeleteAndRefuseEmptyNames()
        {
            // All seven list editors go through the same steps: refuse a blank name, add, rename,
            // delete.
            foreach (ZUDRefEdit r in new ZUDRefEdit[] { new refDocName(), new refOrganization(), new refVellenixlEnd(),
                new refSystemCoord(), new refAssignation(), new refLandUse(), new refSubjects() })
                using (Form f = Ui.Host(r))
                {
                    string name = r.GetType().Name;
                    int rows = Ui.Get<ListView>(r, "lvRef").Items.Count;
                    // A name of spaces only must be refused, and the row count must stay the same.
                    Assert.Null(Save(r, ZUDRefActions.Add, "   "));
                    Assert.Equal(rows, Ui.Get<ListView>(r, "lvRef").Items.Count);

                    // The editor's type name is the prefix, so a failure message shows which
                    // editor went wrong.
                    string first = Unique(name), second = Unique(name);
                    Assert.NotNull(Save(r, ZUDRefActions.Add, first));
                    ListViewItem row = Row(r, first);
                    Assert.NotNull(row);
                    // Edit and delete work on the selected row, which is why a row is selected
                    // before each of them.
                    row.Selected = true;
                    Save(r, ZUDRefActions.Edit, second);
                    // A rename has to replace the row, not add a second one: the old name must be
                    // gone after a reload.
                    Assert.True(Row(r, first) == null, name + ": renamed");
                    row = Row(r, second);
                    Assert.NotNull(row);

                    row.Selected = true;
                    // Deletion asks for confirmation, and Yes is the answer.
                    Ui.Dialogs(() => r.Del(), d => Ui.Press(d, DialogResult.Yes));
                    Assert.Null(Row(r, second));
                }
        }
    
        [Fact]
        public void InstrumentsAndFormulasThroughTheirDialogs()
        {
            string name = Unique("Тахеометр"), formula = Unique("Площадь"), number = "42";
            var said = new System.Collections.Generic.List<string>();
            // Answers every dialog raised below. Message boxes are recorded and closed with Yes or
            // OK. Any other dialog first gets a blank name and OK so the refusal message appears,
            // then gets real values and OK again. EditSredIzm takes a name and a number; the
            // formula dialog takes a name and a formula.
            Action<Form> answer = d =>
            {
                if (Ui.IsMessageBox(d)) { said.Add(Ui.Text(d)); Ui.Press(d, DialogResult.Yes, DialogResult.OK); return; }
                Ui.Get<TextBox>(d, "tbName").Text = " ";
                Ui.Call(d, "btnOk_Click", d, EventArgs.Empty);   // no name: refused
                var e = d as EditSredIzm;
                // number is read each time the callback runs, so setting it to "43" before the
                // Edit call is what puts "43" into the edit dialog.
                if (e != null) { Ui.Get<TextBox>(e, "tbName").Text = name; Ui.Get<TextBox>(e, "tbNumber").Text = number; }
                else { Ui.Get<TextBox>(d, "tbName").Text = formula; Ui.Get<TextBox>(d, "tbFormula").Text = "S = a * b"; }
                Ui.Call(d, "btnOk_Click", d, EventArgs.Empty);
            };
            var sred = new refSredIzm();
            using (Ui.Host(sred))
            {
                Ui.Dialogs(() => Ui.Call(sred, "OnRefEvent", null, ZUDRefActions.Add), answer);
                Assert.Contains(said, t => t.Contains("Укажите наименование средства измерения"));
                // The literal '42' matches the number the Add dialog received, which ties the new
                // id to this run's instrument.
                long id = Convert.ToInt64(Scalar("SELECT nID FROM sprSredIzm WHERE cName = @p0 AND cNumber = '42'", name));
                ListViewItem row = sred.RefView.Items.Cast<ListViewItem>().Single(i => i.Text == name);
                number = "43";
                Ui.Dialogs(() => Ui.Call(sred, "OnRefEvent", row, ZUDRefActions.Edit), answer);
                Assert.Equal("43", Scalar("SELECT cNumber FROM sprSredIzm WHERE nID = @p0", id));
                // The list column is expected to show the new number as well, so the edit updates
                // both storage and the view.
                Assert.Equal("43", row.SubItems[2].Text);

                // Used in a case: deleting offers the archive instead.
                Scalar("INSERT INTO lnkFileSredIzm (nFileID, nSredIzmID) VALUES (-1, @p0)", id);
                // The link row with nFileID -1 makes the instrument count as in use. Delete then
                // archives it: prNotUse becomes "Y" and the row stays.
                Ui.Dialogs(() => Ui.Call(sred, "OnRefEvent", row, ZUDRefActions.Del), answer);
                Assert.Equal("Y", Scalar("SELECT prNotUse FROM sprSredIzm WHERE nID = @p0", id));
                Scalar("DELETE FROM lnkFileSredIzm WHERE nFileID = -1");
                // Once the link is removed, the same delete removes the row from the table and its
                // item from the list.
                Ui.Dialogs(() => Ui.Call(sred, "OnRefEvent", row, ZUDRefActions.Del), answer);
                Assert.Null(Scalar("SELECT nID FROM sprSredIzm WHERE nID = @p0", id));
                Assert.DoesNotContain(row, sred.RefView.Items.Cast<ListViewItem>());
            }
            // The formula list goes through the same answer callback; here the else branch fills
            // tbFormula.
            var form = new refFormula();
            using (Ui.Host(form))
            {
                Ui.Dialogs(() => Ui.Call(form, "OnRefEvent", null, ZUDRefActions.Add), answer);
                Assert.Contains(said, t => t.Contains("Укажите наименование формулы"));
                Assert.Equal("S = a * b", Scalar("SELECT cFormula FROM sprFormula WHERE cName = @p0", formula));
                ListViewItem row = form.RefView.Items.Cast<ListViewItem>().Single(i => i.Text == formula);
                Ui.Dialogs(() => Ui.Call(form, "OnRefEvent", row, ZUDRefActions.Del), answer);
                Assert.Null(Scalar("SELECT nID FROM sprFormula WHERE cName = @p0", formula));
            }
        }

        [Fact]
        public void OmsPointsImportFromFileWithResultDialog()
        {
            // Two unique point numbers and a temporary file for the import source.
            string a = Unique("W2"), b = Unique("W2"), file = System.IO.Path.GetTempFileName();
            // The file has three lines. The first two have six semicolon-separated fields, and the
            // second line's description is in quotes. The last line has no separators and is
            // expected to be reported as an error. The file is written in code page 1251.
            System.IO.File.WriteAllText(file, a + ";Пункт один;100.5;200.25;1;ГГС\r\n" + b + ";\"Пункт два\";300;400;2;ОМС\r\nстрока без полей\r\n",
                System.Text.Encoding.GetEncoding(1251));
            var oms = new refOMS();
            string info = null;
            Ui.Host(oms);
            // Import dialogs are told apart by type. The import dialog gets the file path and OK.
            // The result dialog's Info is captured and the dialog closed. A message box is
            // answered No.
            Ui.Dialogs(() => Ui.Call(oms, "OnRefEvent", null, ZUDRefActions.Import), d =>
                {
                    var dlg = d as allImportOMSDlg;
                    if (dlg != null) { Ui.Get<TextBox>(dlg, "tbFile").Text = file; Ui.Call(dlg, "btnOk_Click", dlg, EventArgs.Empty); }
                    else if (d is allImportResultDlg) { info = ((allImportResultDlg)d).Info; d.Close(); }
                    else if (Ui.IsMessageBox(d)) Ui.Press(d, DialogResult.No);   // keep the points imported before
                });
            Assert.Contains("Считано из файла 2 пункта(ов) ОМС.", info);
            // The bad line is named in the result text, and the two good lines are still counted.
            Assert.Contains("Неверное число параметров в описании ОМС: строка без полей", info);
            // The surrounding quotes are removed, and the stored description ends with "||".
            Assert.Equal("Пункт два||", Scalar("SELECT cDescr FROM sprOMC WHERE cNumber = @p0", b));
            // "100.5" from the file comes back as 100.5 even though the thread culture uses a
            // comma as its decimal separator.
            Assert.Equal(100.5, Convert.ToDouble(Scalar("SELECT dX FROM sprOMC WHERE cNumber = @p0", a)));
            ListViewItem row = oms.RefView.Items.Cast<ListViewItem>().Single(i => i.Text == a);

            // Change a point: coordinates and the states of its sign, centre and mark.
            using (oms.FindForm())
            {
                Ui.Dialogs(() => Ui.Call(oms, "OnRefEvent", row, ZUDRefActions.Edit), d =>
                {
                    Ui.Get<TextBox>(d, "tbX").Text = "111,5";
                    Ui.Get<ucTextSprCODE>(d, "ucOuter").ucCODE = "2";
                    Ui.Get<ucTextSprCODE>(d, "ucInner").ucCODE = "1";
                    Ui.Get<ucTextSprCODE>(d, "ucMarka").ucCODE = "3";
                    Ui.Get<ucText>(d, "ucDateOMS").ucDateValue = new DateTime(2021, 3, 5);
                    Ui.Call(d, "btnOk_Click", d, EventArgs.Empty);
                });
                Assert.Equal(111.5, Convert.ToDouble(Scalar("SELECT dX FROM sprOMC WHERE cNumber = @p0", a)));
                Assert.Equal(213050321, Convert.ToInt32(Scalar("SELECT nTypeOMC FROM sprOMC WHERE cNumber = @p0", a)));
                // The list row's column 11 is expected to show the new date in dd.MM.yyyy form.
                Assert.Equal("05.03.2021", row.SubItems[11].Text);
                Ui.Dialogs(() => Ui.Call(oms, "OnRefEvent", row, ZUDRefActions.Del), d => Ui.Press(d, DialogResult.Yes));
                Assert.Null(Scalar("SELECT nId FROM sprOMC WHERE cNumber = @p0", a));
                ListViewItem other = oms.RefView.Items.Cast<ListViewItem>().Single(i => i.Text == b);
                // The second imported point is deleted too, so the run leaves neither point
                // behind.
                Ui.Dialogs(() => Ui.Call(oms, "OnRefEvent", other, ZUDRefActions.Del), d => Ui.Press(d, DialogResult.Yes));
            }
        }

        [Fact]
        public void MainOrganisationAddedWithItsChecksAndDeleted()
        {
            var r = new refMainOrganization();
            string name = Unique("ООО Изыскатель");
            using (Ui.Host(r))
            {
                TreeView tv = Ui.Get<TreeView>(r, "tvSubj");
                Button save = Ui.Get<Button>(r, "btnSubjSave");
                tv.SelectedNode = tv.Nodes[0];
                // Adds a new subject under the root node, which was selected just before.
                Ui.Call(r, "AddNewSubj", tv.Nodes[0]);
                // CheckData(true) recomputes whether save is allowed. With the name still empty,
                // save must stay disabled.
                Ui.Call(r, "CheckData", true);
                Assert.False(save.Enabled);   // no name yet
                Ui.Get<ucText>(r, "urFullName").ucTextValue = name;
                Ui.Get<ucText>(r, "urShortName").ucTextValue = name;
                Ui.Call(r, "CheckData", true);
                Assert.True(save.Enabled);
                Ui.Call(r, "btnSubjSave_Click", save, EventArgs.Empty);
                Assert.Equal(8, Convert.ToInt32(Scalar("SELECT nTypeSubject FROM sprSubject WHERE urFullName = @p0", name)));
                // After the save, the tree's selection is the new node, labelled with the name.
                Assert.Equal(name, tv.SelectedNode.Text);

                Ui.Dialogs(() => Ui.Call(r, "DelSubj", tv.SelectedNode), d => Ui.Press(d, DialogResult.Yes));
                Assert.Null(Scalar("SELECT nSubjectID FROM sprSubject WHERE urFullName = @p0", name));
            }
        }

        [Fact]
        public void SubjectsListRenamesAPersonByParts()
        {
            // Adds a physical person directly through itSubjectItem.Add, with empty strings,
            // DateTime.MinValue and Int32.MinValue for the fields the test does not need.
            itSubjectItem p = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Иванов", "Иван", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            var r = new refSubjects();
            using (Ui.Host(r))
            {
                ListViewItem row = Ui.Get<ListView>(r, "lvRef").Items.Cast<ListViewItem>().Single(i => i.Tag is itSubjectItem && ((itSubjectItem)i.Tag).nSubjectID == p.nSubjectID);
                row.Selected = true;
                // The whole name is typed as one line with a double space. It is expected to split
                // into separate parts, and the extra space must not produce an empty part.
                Save(r, ZUDRefActions.Edit, "Петров  Пётр Петрович");
                Assert.Equal("Петров", Scalar("SELECT fizLastName FROM sprSubject WHERE nSubjectID = @p0", p.nSubjectID));
                // The third word lands in fizPatronymic, which shows the split is by position.
                Assert.Equal("Петрович", Scalar("SELECT fizPatronymic FROM sprSubject WHERE nSubjectID = @p0", p.nSubjectID));
                Ui.Dialogs(() => r.Del(), d => Ui.Press(d, DialogResult.Yes));
                Assert.Null(Scalar("SELECT nSubjectID FROM sprSubject WHERE nSubjectID = @p0", p.nSubjectID));
            }
        }

        [Fact]
        public void ConclusionListsEditAndSave()
        {
            // Each pass initialises frmSprEnd for one conclusion kind, End_01 or End_02, and
            // checks that records are filed under that kind.
            foreach (string vid in new[] { "End_01", "End_02" })
            {
                var frm = new frmSprEnd();
                if (vid == "End_01") frm.Init_End_01("", false); else frm.Init_End_02("", false);
                string text = Unique("Возражений нет"), changed = Unique("Возражения сняты");
                using (Ui.Host(frm))
                {
                    // Add opens a frmEditMemo dialog; the text is set and OK pressed.
                    Ui.Dialogs(() => Ui.Call(frm, "ucSpr_SprActionEvent", xmlControl.euActionType.atAdd), d => { ((frmEditMemo)d).ucTextValue = text; Ui.Press(d, DialogResult.OK); });
                    // frm.Current is the new record, and its Code is the id used to look it up
                    // below.
                    long id = Convert.ToInt64(frm.Current.Code);
                    Assert.Equal(vid, ALLReference.GetReference(id).refVid);
                    Ui.Dialogs(() => Ui.Call(frm, "ucSpr_SprActionEvent", xmlControl.euActionType.atEdit), d => { ((frmEditMemo)d).ucTextValue = changed; Ui.Press(d, DialogResult.OK); });
                    Assert.Equal(changed, ALLReference.GetReference(id).refName);
                    Assert.Contains(ALLReference.GetList(vid), x => x.Id == id);
                    // Delete confirms with Yes, after which GetReference returns null for the id.
                    Ui.Dialogs(() => Ui.Call(frm, "ucSpr_SprActionEvent", xmlControl.euActionType.atDel), d => Ui.Press(d, DialogResult.Yes));
                    Assert.Null(ALLReference.GetReference(id));
                }
            }
        }

        [Fact]
        public void ConclusionListDeleteAndEditDoNothingWhileTheListIsEmpty()
        {
            var frm = new frmSprEnd();
            // An empty recArrayCODE and a unique kind give a list with no rows, so nothing is
            // current.
            frm.InitData(new xmlControl.recArrayCODE(), "", "Наименование", "name", Unique("End"), false);
            using (Ui.Host(frm))
            {
                var grid = Ui.Get<ucTextGridCODE>(frm, "ucSpr");
                Assert.Null(frm.Current);
                // The delete and edit buttons are clicked with nothing selected, and Current must
                // stay null.
                grid.btnDel.PerformClick();
                grid.btnEdit.PerformClick();
                Assert.Null(frm.Current);
            }
        }

        [Fact]
        public void MapPathChangeRewritesTheFolderOfEveryMapFile()
        {
            // The tag marks this run's rows, both in cNameZud and inside the folder path.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            foreach (string t in new[] { "ZU", "KP" })
                Scalar("INSERT INTO zudFile (nTypeZud, cNameZud, cDir) VALUES (@p0, @p1, @p2)", (int)Enum.Parse(typeof(ALLFileType), t), tag, @"D:\Maps\" + tag + @"\" + t);
            var said = new System.Collections.Generic.List<string>();
            using (var main = new MainForm())
                Ui.Dialogs(() => Ui.Call(main, "toolStripMenuItem1_Click", main, EventArgs.Empty), d =>
                {
                    // Message boxes are recorded and closed with OK. Other dialogs than
                    // allChangeMapDir are left alone.
                    if (Ui.IsMessageBox(d)) { said.Add(Ui.Text(d)); Ui.Press(d, DialogResult.OK); return; }
                    if (!(d is allChangeMapDir)) return;
                    Ui.Call(d, "btnOk_Click", d, EventArgs.Empty);   // nothing to replace yet: refused
                    // The old part is typed in lower case although the stored paths use upper-case
                    // letters, so the match has to ignore case.
                    Ui.Get<TextBox>(d, "tbOld").Text = @"d:\maps\" + tag;
                    Ui.Get<TextBox>(d, "tbNew").Text = @"E:\Data";
                    Ui.Call(d, "btnOk_Click", d, EventArgs.Empty);
                });
            Assert.Contains(said, t => t.Contains("Укажите заменяемую часть пути"));
            // The old prefix is replaced and the result is stored in upper case with a trailing
            // backslash. The query uses 1 for ZU and 3 for KP, the ALLFileType values used in the
            // insert.
            Assert.Equal(@"E:\DATA\ZU\", Scalar("SELECT cDir FROM zudFile WHERE cNameZud = @p0 AND nTypeZud = 1", tag));
            Assert.Equal(@"E:\DATA\KP\", Scalar("SELECT cDir FROM zudFile WHERE cNameZud = @p0 AND nTypeZud = 3", tag));
        }

        [Fact]
        public void F1StartsTheHelpFileAndAMissingOneThrowsToTheProgramsPrompt()
        {
            // The help file ships with no build here: Process.Start says so, and Program's
            // ThreadException handler asks whether to go on.
            Assert.False(System.IO.File.Exists(Application.StartupPath + "/Справка/Руководство администратора.chm"));
            using (var main = new MainForm())
            {
                // F1 reaches Process.Start for the missing help file, which throws a
                // Win32Exception. The message check expects the English system text.
                var e = Assert.Throws<System.ComponentModel.Win32Exception>(() => Ui.Call(main, "MainForm_KeyDown", main, new KeyEventArgs(Keys.F1)));
                Assert.Equal("Cannot find the specified file", e.Message);
                // Any other key must return without throwing.
                Ui.Call(main, "MainForm_KeyDown", main, new KeyEventArgs(Keys.F2));   // other keys do nothing
            }
        }
    }
}
