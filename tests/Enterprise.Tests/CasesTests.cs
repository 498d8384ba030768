/*
 * Drives the ПК КИ register control, its case and object property pages and their dialogs against
 * the database, then checks what each action leaves stored. Each test creates its own cases with
 * unique numbers or name tags and opens the register, or a page inside a main window. It then
 * invokes private click and event handlers through Ui.Call and answers every dialog the action
 * raises in a Ui.Dialogs callback. Results are read back from the controls (tree nodes, grid row
 * counts, enabled states) and from fresh database reads such as GetFile and GetObjectByID. Tests
 * that create cases delete them at their end, so the shared database keeps none of this run's
 * data.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>ПК КИ: the register of cases and their objects, through velriTo's and kiCommonType's classes.</summary>
    [Collection("db")]
    public class CasesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every [Fact], so this setup runs before each test. The
        /// [Collection("db")] attribute keeps these tests from running in parallel with other tests
        /// in the same collection that share the database.
        /// </summary>
        public CasesTests()
        {
            Db.Use();
            // The engineer logged in, as frmLogin leaves it: new cases are locked by that user.
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            // Fixes the thread culture to Russian, so dates and numbers that the controls parse or
            // format (the period pickers, areas such as 12.5 or 7.42) behave the same on every
            // machine that runs the tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID ("N" format has no dashes), so numbers and
        /// name tags differ between runs and between tests in the shared database. For example,
        /// Unique("С-") gives С- followed by eight characters such as 3f9a0c12.
        /// </summary>
        static string Unique(string s) { return s + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Fetches the cases of one type whose number contains num. The pattern wraps num in %,
        /// which is why a copy numbered num + "(1)" is found as well. The date window runs from
        /// DateTime.MinValue to tomorrow, so cases saved today fall inside it. view is -1 in most
        /// calls and a status cast to int where the archive filter is checked.
        /// </summary>
        static ALLFileInfoItem[] ListOf(ALLFileType type, string num, int view)
        {
            return ALLFileInfoItem.GetList("%" + num + "%", "%", view, DateTime.MinValue, DateTime.Now.AddDays(1), DateTime.MinValue, 0, type);
        }

        /// <summary>
        /// Creates and saves a parcel case with only its number, name and end date set. Every other
        /// Save argument is -1, an empty string or DateTime.MinValue. The assert fails the test at
        /// once if Save returns false, before any window is opened on a case that was not stored.
        /// </summary>
        static ALLFileInfoItem NewCase(string num, string name, DateTime end)
        {
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, name);
            Assert.True(file.Save(num, name, -1, -1, -1, "", -1, end, "", "", "", "", DateTime.MinValue, ""));
            return file;
        }

        /// <summary>ПК КИ's window (not shown) with its register on the Участки tab, the text filter applied by Применить фильтр.</summary>
        static exeZU.MainForm Register(string text, out velriTo.ucMain uc)
        {
            // The caller owns the returned window and disposes it with using. The out control
            // lives inside it and is usable only until then.
            var main = new exeZU.MainForm();
            // Reaches the register through the window's own child named ucMain1, so the filter and
            // the clicks act on the instance the window holds rather than on a separate ucMain.
            uc = Ui.Get<velriTo.ucMain>(main, "ucMain1");
            Ui.Get<ToolStripTextBox>(uc, "tsTextFilter").Text = text;
            // Setting the text alone does not refilter the tree; the list changes only once
            // tsSetFilter_Click runs. Every register test therefore starts from a register
            // filtered to its own tag.
            Ui.Call(uc, "tsSetFilter_Click", uc, EventArgs.Empty);
            return main;
        }

        static string[] Listed(velriTo.ucMain uc)
        {
            // Reads only the top-level nodes, in display order, and maps each one to its case name
            // through the node's Tag. Order matters because the sort and date checks compare whole
            // arrays.
            return Ui.Get<TreeView>(uc, "tvFile").Nodes.Cast<TreeNode>().Select(n => ((ALLFileInfoItem)n.Tag).flName).ToArray();
        }

        /// <summary>
        /// Passes the register itself as sender and empty event args, which is all the click
        /// handlers called this way receive.
        /// </summary>
        static void Click(velriTo.ucMain uc, string handler) { Ui.Call(uc, handler, uc, EventArgs.Empty); }

        /// <summary>Runs a Период item and answers its period dialog with the given days.</summary>
        static void Period(velriTo.ucMain uc, string handler, DateTime begin, DateTime end)
        {
            // Ui.Dialogs runs the click and hands each form it opens to the callback. Forms other
            // than the period dialog are left alone. The period dialog is filled and then
            // confirmed through its own OK handler rather than by a button press.
            Ui.Dialogs(() => Click(uc, handler), f =>
            {
                if (!(f is velriTo.frmSelectTimePeriod)) return;
                // Both pickers take whole days from the caller. For example, today-9 to today-1 is
                // a window that ends before any case made today.
                Ui.Get<DateTimePicker>(f, "dtpBegin").Value = begin;
                Ui.Get<DateTimePicker>(f, "dtpEnd").Value = end;
                Ui.Call(f, "btnOk_Click", f, EventArgs.Empty);
            });
        }

        [Fact]
        public void RegisterDateFiltersListTheCasesMadeOrEndingInTheirWindow()
        {
            // The tag goes only into the names of this test's tagged cases, so the register's text
            // filter lists exactly those two and leaves the third case out.
            string tag = Unique("Срок");
            DateTime today = DateTime.Today;
            // All three are made today. now ends today and past ends 20 days back. other also ends
            // today, but its name lacks the tag, so it stays hidden until the text filter is
            // cleared.
            ALLFileInfoItem now = NewCase(Unique("С-"), tag + " сегодня", today), past = NewCase(Unique("С-"), tag + " прошлое", today.AddDays(-20)),
                other = NewCase(Unique("С-"), Unique("Чужое "), today);
            velriTo.ucMain uc;
            using (Register(tag, out uc))
            {
                // By the day made: both today.
                Click(uc, "tsNow_Click");
                // Creation-date filters: both tagged cases, made today, are expected under Now,
                // Week and Month, while ToDay is expected to list neither.
                Assert.Equal(2, Listed(uc).Length);
                Click(uc, "tsToDay_Click");
                Assert.Empty(Listed(uc));
                Click(uc, "tsWeek_Click");
                Assert.Equal(2, Listed(uc).Length);
                Click(uc, "tsMount_Click");
                Assert.Equal(2, Listed(uc).Length);
                // The chosen period, from 9 days ago to yesterday, ends before today, so neither
                // case made today is listed.
                Period(uc, "tsTimeCreatePeriod_Click", today.AddDays(-9), today.AddDays(-1));
                Assert.Empty(Listed(uc));
                // tsTimeAll lifts the creation-date filter before the end-date checks start, so
                // those checks see both tagged cases.
                Click(uc, "tsTimeAll_Click");
                Assert.Equal(2, Listed(uc).Length);

                // By the end date: today's or 20 days ago.
                Click(uc, "tsNowEnd_Click");
                // End-date filters: only now ends today, so it alone is listed, while past, ending
                // 20 days back, is left out.
                Assert.Equal(new[] { now.flName }, Listed(uc));
                Click(uc, "tsToDayEnd_Click");
                Assert.Empty(Listed(uc));
                // A week back from today still misses past's end date of 20 days ago. The month
                // window reaches it, so both cases are listed there.
                Click(uc, "tsWeekEnd_Click");
                Assert.Equal(new[] { now.flName }, Listed(uc));
                Click(uc, "tsMountEnd_Click");
                Assert.Equal(2, Listed(uc).Length);
                // The period from 25 to 15 days back brackets past's end date of today-20 and
                // excludes now's end date of today.
                Period(uc, "tsTimeEndPeriod_Click", today.AddDays(-25), today.AddDays(-15));
                Assert.Equal(new[] { past.flName }, Listed(uc));
                Click(uc, "tsTimeAllEnd_Click");
                Assert.Equal(2, Listed(uc).Length);

                // Очистить фильтр drops the text filter: another case comes back with ours.
                Click(uc, "tsDelTextFilter_Click");
                Assert.Equal("", Ui.Get<ToolStripTextBox>(uc, "tsTextFilter").Text);
                Assert.Equal(new[] { past.flName, now.flName, other.flName }, Listed(uc).Intersect(new[] { now.flName, other.flName, past.flName }));
            }
            // Cleanup runs after the window is disposed, and each of the three Del calls must
            // return true.
            Assert.True(now.Del() && past.Del() && other.Del());
        }

        [Fact]
        public void RegisterSortsByNameNumberOrEndDateEitherWay()
        {
            // b is a random six-digit prefix. It keeps the three numbers unique per run while
            // sharing their leading digits, so the numeric and text orders differ only in the
            // suffixes 2, 3 and 10.
            string tag = Unique("Сорт"), b = new Random().Next(100000, 999999).ToString();
            // Numbers b2 < b3 < b10 as numbers (the reverse of text order), names and end dates in other orders.
            ALLFileInfoItem[] files = { NewCase(b + "2", tag + " Бета", DateTime.Today.AddDays(-1)),
                NewCase(b + "10", tag + " Альфа", DateTime.Today.AddDays(-3)), NewCase(b + "3", tag + " Гамма", DateTime.Today.AddDays(-2)) };
            // Expected orders traced from the data. By number (2, 3, 10) the order is Бета, Гамма,
            // Альфа. By end date (-3, -2, -1 days) it is Альфа, Гамма, Бета. By name it is Альфа,
            // Бета, Гамма.
            string[] byName = { tag + " Альфа", tag + " Бета", tag + " Гамма" }, byNum = { byName[1], byName[2], byName[0] }, byEnd = { byName[0], byName[2], byName[1] };
            velriTo.ucMain uc;
            using (Register(tag, out uc))
            {
                // Each tuple holds a first handler, the handler expected to reverse it, and the
                // order the first one gives. For the name pair the descending item runs first, so
                // Item3 is the reversed name list and tsmiSortA must then give Альфа, Бета, Гамма.
                foreach (var sort in new[] { Tuple.Create("tsmiSortNA_Click", "tsmiSortND_Click", byNum), Tuple.Create("tsmiSortDA_Click", "tsmiSortDD_Click", byEnd),
                    Tuple.Create("tsmiSortD_Click", "tsmiSortA_Click", Enumerable.Reverse(byName).ToArray()) })
                {
                    Click(uc, sort.Item1);
                    Assert.Equal(sort.Item3, Listed(uc));
                    Click(uc, sort.Item2);
                    // The second handler of each pair must list exactly the reverse of what the
                    // first one listed.
                    Assert.Equal(Enumerable.Reverse(sort.Item3), Listed(uc));
                }
                // Leaves the register unfiltered before the window is disposed, as the other
                // register tests do.
                Click(uc, "tsDelTextFilter_Click");
            }
            // Deletes the three cases one by one; each Del must succeed.
            foreach (var f in files) Assert.True(f.Del());
        }

        [Fact]
        public void RegisterHidesTheHiddenCasesUntilShowAll()
        {
            string tag = Unique("Вид");
            // Both tagged cases are made with no end date. The second is then moved straight to
            // fsInHide through AlterStatusNoCheck, before the register opens.
            ALLFileInfoItem shown = NewCase(Unique("В-"), tag + " в работе", DateTime.MinValue), hidden = NewCase(Unique("В-"), tag + " скрытое", DateTime.MinValue);
            hidden.AlterStatusNoCheck(ALLFileStatus.fsInHide);
            // Made after the status change and without the tag, so the text filter keeps it out of
            // every check in this test.
            ALLFileInfoItem other = NewCase(Unique("В-"), Unique("Чужое "), DateTime.MinValue);
            velriTo.ucMain uc;
            using (Register(tag, out uc))
            {
                // Применить фильтр listed only the cases whose name holds the text.
                Assert.Equal(new[] { shown.flName, hidden.flName }, Listed(uc));
                var hide = Ui.Get<ToolStripMenuItem>(uc, "tsHideHiden");
                // The handler acts on the item's Checked state. Calling the handler does not
                // toggle that state, so the test sets it first.
                hide.Checked = true;
                Click(uc, "tsHideHiden_Click");
                // With the item checked, the case in fsInHide drops out and only the case in work
                // stays.
                Assert.Equal(new[] { shown.flName }, Listed(uc));
                // The hide choice is written to the register's config. Read back under the key
                // tsmiHideArch, its value is the text "True".
                Assert.Equal("True", velriTo.ucMain.GetConfigVal("tsmiHideArch"));
                Click(uc, "tsmiShowAll_Click");
                // Показать все unchecks the hide item, and both tagged cases are listed again.
                Assert.False(hide.Checked);
                Assert.Equal(2, Listed(uc).Length);
                Click(uc, "tsDelTextFilter_Click");
            }
            // All three cases are deleted together, and each Del must return true.
            Assert.True(shown.Del() && hidden.Del() && other.Del());
        }

        [Fact]
        public void RegisterHidesArchivedReadyOrRestoredCasesWhileTheirItemIsChecked()
        {
            string tag = Unique("Статус");
            ALLFileStatus[] statuses = { ALLFileStatus.fsArchive, ALLFileStatus.fsReady, ALLFileStatus.fsRestored };
            string[] items = { "tsmiHideArch", "tsmiHideReady", "tsmiHideRest" };
            ALLFileInfoItem inUse = NewCase(Unique("Ст-"), tag + " в работе", DateTime.MinValue);
            // One case per status, each named with the tag plus the status's enum name. The names
            // therefore differ from one another and show the status in a failing assert.
            ALLFileInfoItem[] files = statuses.Select(s => NewCase(Unique("Ст-"), tag + " " + s, DateTime.MinValue)).ToArray();
            // files[i] pairs with statuses[i] and items[i]: the archived case with tsmiHideArch,
            // the ready case with tsmiHideReady, and the restored case with tsmiHideRest.
            for (int i = 0; i < files.Length; i++) files[i].AlterStatusNoCheck(statuses[i]);
            // The expected names are sorted once here, and each check sorts the listed names too,
            // so the register's own order does not matter in this test.
            string[] all = files.Select(f => f.flName).Concat(new[] { inUse.flName }).OrderBy(n => n).ToArray();
            velriTo.ucMain uc;
            using (Register(tag, out uc))
            {
                // Before any hide item is applied, all four tagged cases are listed.
                Assert.Equal(all, Listed(uc).OrderBy(n => n));
                for (int i = 0; i < items.Length; i++)
                {
                    // Checked, the item hides the cases of its status only; unchecked (the second by Показать все) they come back.
                    var item = Ui.Get<ToolStripMenuItem>(uc, items[i]);
                    // Checked and applied, the item must remove exactly files[i] and leave the
                    // other three cases, the in-use one included.
                    item.Checked = true;
                    Click(uc, items[i] + "_Click");
                    Assert.Equal(all.Where(n => n != files[i].flName), Listed(uc).OrderBy(n => n));
                    // For i == 1 the item is left checked, and Показать все must clear it. For the
                    // other items, false plus the item's own handler undoes the hide. Either way
                    // the item ends unchecked and all four cases come back.
                    item.Checked = i == 1;
                    Click(uc, i == 1 ? "tsmiShowAll_Click" : items[i] + "_Click");
                    Assert.False(item.Checked);
                    Assert.Equal(all, Listed(uc).OrderBy(n => n));
                }
                Click(uc, "tsDelTextFilter_Click");
            }
            // Deletes the in-use case and then each status case; the assert needs every Del to
            // succeed.
            Assert.True(inUse.Del() && files.All(f => f.Del()));
        }

        [Fact]
        public void CasePageDeletesTheCasesMapLabelFileAndDisablesItsButton()
        {
            ALLFileInfoItem file = NewCase(Unique("К-"), "Конфигурация", DateTime.MinValue);
            // The label file sits in the case's document folder and is named by the case Id. For a
            // case with Id 1234, for example, that is dir\1234.xml.
            string dir = file.GetDocDir(true), name = dir + "\\" + file.Id + ".xml";
            // The object points' map keeps its labels there (_ctrlMapSmall.SaveXML through LabelSetup).
            Assert.True(ALLDocInfoItem.CheckDirectoryAuto(dir));
            // Writes a real label file for one layer under the case's name. The double.MinValue
            // and double.MaxValue pairs are passed as the last four bound arguments.
            new garveRo.LabelSetup(name).Save(new garveRo.grLayer(false, true, "$Data$"), 500, name, 1, 500, 0, 0, double.MinValue, double.MaxValue, double.MinValue, double.MaxValue);
            var page = new velriTo.ctrlFileReq();
            using (var main = new exeZU.MainForm())
            {
                // The page is placed in a main window before RefreshPage, as the other page tests
                // do.
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                var button = Ui.Get<Button>(page, "btnDelConfig");
                // The button starts enabled because the label file exists. After its handler runs,
                // the file is gone and the button is disabled.
                Assert.True(button.Enabled);
                Ui.Call(page, "btnDelConfig_Click", page, EventArgs.Empty);
                Assert.False(File.Exists(name));
                Assert.False(button.Enabled);
            }
            // Only the case itself is left to delete.
            Assert.True(file.Del());
        }

        [Fact]
        public void RegisterContextMenuAddsANewCaseAndDeletesTheChosenOneOnYes()
        {
            string tag = Unique("Меню");
            ALLFileInfoItem file = NewCase(Unique("М-"), tag + " дело", DateTime.MinValue);
            velriTo.ucMain uc;
            using (var main = Register(tag, out uc))
            {
                // Shown, as the list's selection runs only on a window: it opens with its backup reminder.
                Ui.Dialogs(() => Ui.Host(main), f => { if (Ui.IsMessageBox(f)) Ui.Press(f, DialogResult.OK); });
                var tree = Ui.Get<TreeView>(uc, "tvFile");
                // Добавить дело puts an unsaved case in the list and selects it.
                Click(uc, "tsmiAddFile_Click");
                // Two nodes: the tagged case plus the unsaved case that the handler added.
                Assert.Equal(2, tree.Nodes.Count);
                // The selected node's case is flagged New and carries the default name Новое дело.
                Assert.True(((ALLFileInfoItem)tree.SelectedNode.Tag).New);
                Assert.Equal("Новое дело", ((ALLFileInfoItem)tree.SelectedNode.Tag).flName);

                // Choosing another case drops the unsaved one; Удалить дело asks: No keeps it, Yes deletes it and its node.
                tree.SelectedNode = tree.Nodes[0];
                Assert.Equal(new[] { file.flName }, Listed(uc));
                // Every message box the delete raises is answered No, and the single node stays.
                Ui.Dialogs(() => Click(uc, "tsmiDelFile_Click"), f => { if (Ui.IsMessageBox(f)) Ui.Press(f, DialogResult.No); });
                Assert.Single(tree.Nodes);
                // Answered Yes, the delete removes the node, and the case is gone from the
                // database as well.
                Ui.Dialogs(() => Click(uc, "tsmiDelFile_Click"), f => { if (Ui.IsMessageBox(f)) Ui.Press(f, DialogResult.Yes); });
                Assert.Empty(tree.Nodes);
                Click(uc, "tsDelTextFilter_Click");
            }
            // GetFile returns null once the case is deleted, so no Del cleanup is needed here.
            Assert.Null(ALLFileInfoItem.GetFile(file.Id));
        }

        [Fact]
        public void RegisterDeletesTheCasesTickedInItsChoiceOfCases()
        {
            string tag = Unique("Выбор");
            ALLFileInfoItem gone = NewCase(Unique("У-"), tag + " удалить", DateTime.MinValue), kept = NewCase(Unique("У-"), tag + " оставить", DateTime.MinValue);
            velriTo.ucMain uc;
            using (Register(tag, out uc))
            {
                // Выборочное удаление дел lists the shown cases; the ticked one goes after Yes.
                int offered = 0;
                // The callback sees every form: message boxes get Yes, forms other than the choice
                // dialog are skipped, and the choice dialog is worked in place.
                Ui.Dialogs(() => Click(uc, "tsmiDelFiles_Click"), f =>
                {
                    if (Ui.IsMessageBox(f)) Ui.Press(f, DialogResult.Yes);
                    if (!(f is velriTo._frmDelFile)) return;
                    var items = Ui.Get<ListView>(f, "lvFiles").Items.Cast<ListViewItem>().ToArray();
                    offered = items.Length;
                    // Ticks only the row whose case matches gone by Id. First throws if gone was
                    // not offered, which fails the test.
                    items.First(i => ((ALLFileInfoItem)i.Tag).Id == gone.Id).Checked = true;
                    Ui.Call(f, "btnOk_Click", f, EventArgs.Empty);
                });
                // 2 means the dialog offered only the cases the text filter shows, not every case
                // in the database.
                Assert.Equal(2, offered);
                // Only the unticked case stays in the register after the delete.
                Assert.Equal(new[] { kept.flName }, Listed(uc));
                Click(uc, "tsDelTextFilter_Click");
            }
            // The ticked case is gone from the database, and the kept one is deleted by the test.
            Assert.Null(ALLFileInfoItem.GetFile(gone.Id));
            Assert.True(kept.Del());
        }

        [Fact]
        public void RegisterAddsListsArchivesCopiesThroughXmlAndDeletes()
        {
            // The Участки tab of the register lists the type its tag names.
            ALLFileType parcels;
            using (var uc = new velriTo.ucMain())
                parcels = (ALLFileType)Ui.Get<TabPage>(uc, "tpmParsel").Tag;
            string num = Unique("К-");
            var file = new ALLFileInfoItem(parcels, "Участок у реки");
            // Saves the case with its unique number and name; everything else is left at the
            // placeholder values.
            Assert.True(file.Save(num, "Участок у реки", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, ""));
            // A document numbered 15/2 is added to the case, so the XML copy can be checked for
            // carrying documents too.
            new ALLDocInfoItem(file, -1, "Договор подряда", -1, "", "15/2", "", DateTime.Today, DateTime.MinValue, 3, "",
                true, 1, "", DateTime.Today, DateTime.Today, false, false, false, false, false, false, false, false, false, false);

            // Exactly one case matches the unique number, and its type is ftParcel, the value the
            // tab's Tag holds.
            Assert.Equal(ALLFileType.ftParcel, ListOf(parcels, num, -1).Single().flType);
            // The same number under the building type finds nothing, so the list is filtered by
            // type as well as by number.
            Assert.Empty(ListOf(ALLFileType.ftBuilding, num, -1));

            // Archive: the filter that hides archived cases drops it; restore brings it back.
            file.AlterStatusNoCheck(ALLFileStatus.ALLStatusNormal);
            // With ALLStatusNormal set, the fsArchive view leaves the case out.
            Assert.Empty(ListOf(parcels, num, (int)ALLFileStatus.fsArchive));
            file.AlterStatusNoCheck(ALLFileStatus.ALLStatusNone);
            // With ALLStatusNone set, the same view lists it again.
            Assert.Single(ListOf(parcels, num, (int)ALLFileStatus.fsArchive));

            // Copy, as the register's Копировать does: to XML and back as a new case.
            string xml = Path.Combine(Path.GetTempPath(), Unique("case") + ".xml");
            Assert.True(file.CopyToXML(xml));
            ALLFileInfoItem copy = Archiver.GetArchiver().RestoreXML(xml, 1000);
            File.Delete(xml);
            // The restored copy gets a new number, num + "(1)". It keeps the name and brings back
            // the one document numbered 15/2.
            Assert.Equal(num + "(1)", copy.flNum);
            Assert.Equal("Участок у реки", copy.flName);
            Assert.Equal("15/2", copy.GetDocList().Single().doDocNum);
            // Both the original and the copy match the %num% pattern, so two cases are listed.
            Assert.Equal(2, ListOf(parcels, num, -1).Length);

            // The copy and the original are deleted. Afterwards neither GetFile nor the number
            // search finds anything.
            Assert.True(copy.Del());
            Assert.True(file.Del());
            Assert.Null(ALLFileInfoItem.GetFile(file.Id));
            Assert.Empty(ListOf(parcels, num, -1));
        }
        /// <summary>A case archived by an older version (ZUDFile with nTypeZud) whose parcel has three points and two segments:
        /// its outline cannot be read, and the restore says so instead of bringing the case back with part of the outline.</summary>
        [Fact]
        public void OldArchiveWithAnUnreadableOutlineIsAFailedRestore()
        {
            string num = Unique("С-");
            string xml = Path.Combine(Path.GetTempPath(), Unique("old") + ".xml");
            // Writes the archive by hand. It holds one object with points 1 to 3 at (0,0), (0,10)
            // and (10,10) and segments 1→2 and 2→3, so no segment leads from point 3 back to point
            // 1. Each point's id, number and order are all i+1, and X and Y are split from its
            // "x;y" string.
            File.WriteAllText(xml, "<ZUDFileBackUp><ZUDFile nTypeZud=\"1\" cNameZud=\"Старый архив\" cNumGosFond=\"" + num + "\"><FileObjects>"
                + "<Object nPlotZuId=\"1\" nOperation=\"1\" cCadastrNum=\"77:01:0001001:9\"><Points>"
                + string.Concat(new[] { "0;0", "0;10", "10;10" }.Select((p, i) => "<Point nPointId=\"" + (i + 1) + "\" cNumPoint=\"" + (i + 1) + "\" nOrder=\"" + (i + 1)
                    + "\" nCorX=\"" + p.Split(';')[0] + "\" nCorY=\"" + p.Split(';')[1] + "\" nInaccuracy=\"0.1\"/>"))
                + "</Points><Segments>" + string.Concat(new[] { 1, 2 }.Select(i => "<Segment nSegmentId=\"" + i + "\" nBegPointId=\"" + i + "\" nEndPointId=\"" + (i + 1)
                    + "\" nAngle=\"0\" nHzProlozh=\"10\" nInaccuracy=\"0.1\"/>"))
                + "</Segments></Object></FileObjects></ZUDFile></ZUDFileBackUp>");
            // Collects the text of every message box shown, so the check can find the error among
            // several messages.
            string said = "";
            string[] listed;
            velriTo.ucMain uc;
            // Filters on the archive's case name, so a restored case would be the entry listed.
            using (Register("Старый архив", out uc))
            {
                // The register's Загрузить дело из XML (its strip's ItemClicked, which Mono's PerformClick does not raise), answered with the file.
                var item = new ToolStripItemClickedEventArgs(Ui.Get<ToolStripButton>(uc, "tsXMLImport"));
                Ui.Dialogs(() => Ui.Call(uc, "tsReg_ItemClicked", uc, item), f =>
                {
                    // Message boxes add their text and are closed with OK. Any other form except
                    // the wait window is given the file path through XmlPackageTests.PickFile.
                    if (Ui.IsMessageBox(f)) { said += Ui.Text(f); Ui.Press(f, DialogResult.OK); }
                    else if (!(f is allWaitImport)) XmlPackageTests.PickFile(f, xml);
                });
                // Read before the window closes. The asserts come after cleanup, so a failure
                // still removes the file and any restored case.
                listed = Listed(uc);
            }
            // ToArray copies the forms first, because closing a form changes Application.OpenForms
            // while it is being enumerated.
            foreach (Form w in Application.OpenForms.OfType<allWaitImport>().ToArray()) w.Close();
            File.Delete(xml);
            // Deletes any case stored under the number despite the failure, ignoring Del's result.
            foreach (ALLFileInfoItem f in ListOf(ALLFileType.ftParcel, num, -1)) f.Del();
            Assert.Empty(listed);
            // The collected messages must include Произошла ошибка, and nothing may be listed.
            Assert.Contains("Произошла ошибка", said);
        }

            [Fact]
        public void BoundaryFromMifKeepsTheDemoPointLimitAndGivesAreaAndAccuracy()
        {
            // The register sets the demo limits as it starts: a contour holds at most 3 points.
            new velriTo.ucMain().Dispose();
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, "Граница");
            // A parcel case holding one new parcel object with a category code; the accuracy check
            // below reads the mt value stored for that object.
            file.Save(Unique("Г-"), "Граница", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            var obj = new ALLObjectInfoItem(file, aldeLia.ALLObjectType.otParcel);
            obj.Save(ALLZUOperation.ooNewObject, ":ЗУ1", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1,
                aldeLia.ALLObjectType.otParcel, "", "", "");

            // A 30 x 30 square: the demo keeps its first three corners, a triangle of 450 m².
            string mif = Path.Combine(Path.GetTempPath(), Unique("zu") + ".mif");
            // The MIF region lists 5 vertices, the fifth repeating (0,0) to close the 30 x 30
            // square.
            File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  5\n0 0\n0 30\n30 30\n30 0\n0 0\n");
            // Imports every region of the file into the object's points and segments.
            velriTo._ctrlObjectPoints.ImportMIFAll(obj, mif);
            File.Delete(mif);

            // Three points remain: (0,0), (0,30) and (30,30). Three segments close them into a
            // triangle.
            Assert.Equal(3, aldeLia.geomPointItem.GetObjectPoints(obj.Id).Length);
            Assert.Equal(3, geomSegmentItem.GetObjectSegments(obj.Id, true).Length);
            ALLObjectInfoItem stored = file.GetObjectByID(obj.Id);
            // Area traced: half of 30 × 30 is 450, stored as the adjusted area.
            Assert.Equal(450, stored.zuAdjustSquare);

            // Accuracy for a settlement parcel (mt = 0.1 m): 3.5 * 0.1 * √450.
            using (var dlg = new velriTo._frmSelectFormulaErrorSquare())
            {
                // Init gets the stored object, its adjusted and declared areas and its mt value.
                dlg.Init(stored, null, stored.zuAdjustSquare, stored.zuDeclaredSquare, stored.mtError, false, false);
                // With mt = 0.1, √450 ≈ 21.213 and 3.5 × 0.1 × 21.213 ≈ 7.425, which rounds to
                // 7.42 at 2 digits.
                Assert.Equal(7.42, dlg.Error(dlg.Square, 2));
            }
            Assert.True(file.Del());
            // Deleting the case also removes the object's points.
            Assert.Empty(aldeLia.geomPointItem.GetObjectPoints(obj.Id));
        }
            [Fact]
        public void ModulesMenuOpensTheAdministratorAsADialog()
        {
            // shown is set only when the administrator's main form opens modally. Every form is
            // closed, so the handler can return.
            Form shown = null;
            using (var uc = new velriTo.ucMain())
                Ui.Dialogs(() => Ui.Call(uc, "tsmiModAdmin_Click", uc, EventArgs.Empty), f =>
                {
                    if (f is kiSetupTools.MainForm && f.Modal) shown = f;
                    f.Close();
                });
            // Null here means the administrator form never opened modally.
            Assert.NotNull(shown);
        }
            [Fact]
        public void ParcelKeepsItsPartsWithEncumbrancesAndItsRightHolders()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, "Части");
            file.Save(Unique("Ч-"), "Части", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            var obj = new ALLObjectInfoItem(file, aldeLia.ALLObjectType.otParcel);
            // The area 1200 and an address are passed in, and the address is then read back from
            // the stored object.
            obj.Save(ALLZUOperation.ooNewObject, ":ЗУ1", "", "", double.MinValue, 1200, double.MinValue, false, "", "",
                "", "", "ул. Садовая, 5", -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1,
                aldeLia.ALLObjectType.otParcel, "", "", "");
            ALLObjectInfoItem stored = file.GetObjectByID(obj.Id);
            Assert.Equal("ул. Садовая, 5", stored.zuAddress);
            // The stored object reports an mt value of 0.1, though the test never passes one.
            Assert.Equal(0.1, stored.mtError);

            // A part under an easement, then its area corrected.
            var part = new ALLObjPartInfoItem(stored, "чзу1", 150, "Сервитут проезда", -1, 4.3, "", "", "", false, -1, "022001000000", "", "", true, false);
            part.AlterSquare(160);
            ALLObjPartInfoItem back = stored.GetPartList().Single();
            Assert.Equal("чзу1", back.partNumberRecord);
            Assert.Equal("Сервитут проезда", back.partEncumbranceName);
            Assert.Equal(160, back.partSquare);

            // A right holder with a half share, then the share changed.
            itSubjectItem owner = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Петров", "Пётр", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            // The constructor stores the holder with 2 as its last argument. Update puts 3 there,
            // and RightZnam in the fresh list reads 3.
            var holder = new ALLObjectSubject(stored, owner.nSubjectID, -1, -1, 1, 1, 2);
            holder.Update(owner.nSubjectID, -1, -1, 1, 1, 3);
            // GetListFull rebuilds the list from storage, so the holder's name and share are
            // checked as stored.
            ALLObjectSubject h = ALLObjectSubject.GetListFull(stored).Single();
            Assert.Contains("Петров", h.SubjectName);
            Assert.Equal(3, h.RightZnam);

            // The holder and then the part are deleted. The part list is empty before the case
            // itself goes.
            Assert.True(h.Del());
            Assert.True(back.Del());
            Assert.Empty(stored.GetPartList());
            Assert.True(file.Del());
        }
            [Fact]
        public void DocumentsPageListsTheCaseDocumentsAndMovesOneDown()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, "Документы");
            file.Save(Unique("Д-"), "Документы", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            // Two documents of the same type 7, both created with order 1.
            foreach (string num in new[] { "1/А", "2/Б" })
                new ALLDocInfoItem(file, -1, "Выписка", -1, "", num, "", DateTime.Today, DateTime.MinValue, 1, "",
                    true, 7, "", DateTime.Today, DateTime.Today, false, false, false, false, false, false, false, false, false, false);

            var page = new velriTo.ctrlFileDocuments();
            // The page sits in ПК КИ's main window, which shows its tips.
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                // Two documents of one type share an order: the page renumbers them 1, 2.
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgObjects");
                // After RefreshPage the stored orders read back as 1 and 2, and the grid shows
                // both documents.
                Assert.Equal(2, grid.DataRowsCount);
                Assert.Equal(new[] { 1, 2 }, file.GetDocList().Select(d => d.doOrder));
                // Row 1 holds 1/А. tsbDown moves it below 2/Б, and the stored order then gives
                // 2/Б, 1/А after the window is closed.
                grid.SelectRow(1);
                Ui.Call(page, "tsbDown_Click", page, EventArgs.Empty);
            }
            Assert.Equal(new[] { "2/Б", "1/А" }, file.GetDocList().Select(d => d.doDocNum));
            Assert.True(file.Del());
            // Deleting the case leaves no documents behind.
            Assert.Empty(file.GetDocList());
        }
            [Fact]
        public void CaseDetailsTakeTheCustomerAndKindOfWorkFromTheirPickers()
        {
            // The surname gets a unique suffix, but the dialog row is still picked by the
            // subject's id.
            itSubjectItem customer = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, Unique("Сидоров"), "Сидор", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, "Реквизиты");
            file.Save(Unique("Р-"), "Реквизиты", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            // The first record of dictTargetZUCode for parcels is the code the picker will return.
            alvaVel.recRecordCODE kind = new dictTargetZUCode(ALLFileType.ftParcel).Records[0];

            var page = new velriTo.ctrlFileReq();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                // Both pickers are opened inside one Ui.Dialogs call. The callback tells the two
                // dialogs apart by type, sets the selection, and confirms each with OK.
                Ui.Dialogs(() =>
                {
                    Ui.PressSelect(page, "ucCustomer");
                    // The kind-of-work handler is called with two empty strings, which opens its
                    // code dialog.
                    Ui.Call(page, "ucTarget_TextSprCODEChangedEvent", page, "", "");
                }, f =>
                {
                    if (f is velriTo.SelSubjectDlg)
                        Ui.Get<ListView>(f, "lvList").Items.Cast<ListViewItem>().Single(i => ((itSubjectItem)i.Tag).nSubjectID == customer.nSubjectID).Selected = true;
                    if (f is alvaVel.frmSprCODE)
                        Ui.Get<alvaVel.ucTextGridCODE>(f, "ucSpr").Current = kind;
                    Ui.Press(f, DialogResult.OK);
                });
                // The case is saved before view mode is chosen, so the later read sees the picked
                // values.
                Ui.Call(page, "btnFileSave_Click", page, EventArgs.Empty);
                // Просмотр: out of edit mode the case's pickers are locked.
                Ui.Get<RadioButton>(page, "rbModeView").PerformClick();
                // Out of edit mode, the customer picker's select button is disabled.
                Assert.False(Ui.Get<ToolStripButton>(Ui.Get<Control>(page, "ucCustomer"), "btnSelect").Enabled);
            }
            // A fresh read: the customer id and the target code are those the two dialogs
            // returned.
            ALLFileInfoItem back = ALLFileInfoItem.GetFile(file.Id);
            Assert.Equal(customer.nSubjectID, back.flCustomerId);
            Assert.Equal(kind.Code, back.flTargetCode);
            Assert.True(back.Del());
        }
            [Fact]
        public void AddressPageListsAnObjectsAddressesAndDeletesOneOnYes()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftBuilding, "Адреса");
            file.Save(Unique("А-"), "Адреса", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            var obj = new ALLObjectInfoItem(file, aldeLia.ALLObjectType.otBuilding);
            obj.Save(ALLZUOperation.ooNewObject, ":ЗД1", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, aldeLia.ALLObjectType.otBuilding, "", "", "");
            // The first address is flagged true. The second is made with false and then updated to
            // a new code.
            new ALLObjectAdressDop(obj.Id, "7700000000000", true);
            new ALLObjectAdressDop(obj.Id, "7700000000001", false).Update("7700000000002", false);

            var page = new velriTo._ctrlObjectAdress();
            using (Ui.Host(page))
            {
                // FillReqDB fills the grid from the object, one row per stored address.
                page.FillReqDB(obj);
                Assert.Equal(2, page.pgDostupCad.DataRowsCount);
                // Index 1 of the stored list is the updated address, as its code shows.
                ALLObjectAdressDop second = ALLObjectAdressDop.GetList(obj.Id)[1];
                Assert.Equal("7700000000002", second.refAdress);
                // A Del event on row 2 with the second address; Yes confirms it, and one row
                // remains.
                Ui.Dialogs(() => Ui.Call(page, "pgDostupCad_PropEvent", page, new ZUDPropControlEventsArg(2, second, ZUDPropActions.Del)),
                    f => Ui.Press(f, DialogResult.Yes));
                Assert.Equal(1, page.pgDostupCad.DataRowsCount);
            }
            // The address left over is the one flagged true.
            Assert.True(ALLObjectAdressDop.GetList(obj.Id).Single().prAdress);
            Assert.True(file.Del());
        }

        /// <summary>
        /// Saves a new object of the given type under parent, with only its number set. It returns
        /// the instance it saved, so callers reread it through GetObjectByID when they need stored
        /// values.
        /// </summary>
        static ALLObjectInfoItem NewObject(ALLBaseInfoItem parent, aldeLia.ALLObjectType type, string num)
        {
            var obj = new ALLObjectInfoItem(parent, type);
            obj.Save(ALLZUOperation.ooNewObject, num, "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, type, "", "", "");
            return obj;
        }

        [Fact]
        public void BuildingPageSavesItsAttributesAndAddsAPremise()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftBuilding, "Здание");
            file.Save(Unique("З-"), "Здание", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            // Reread, so the page is filled from the object as stored.
            ALLObjectInfoItem building = file.GetObjectByID(NewObject(file, aldeLia.ALLObjectType.otBuilding, ":ЗД1").Id);

            var page = new velriTo.ctrlBuilding();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(building, null);
                Ui.Get<alvaVel.ucText>(page, "ucName").ucTextValue = "Склад";
                Ui.Get<alvaVel.ucText>(page, "ucFloors").ucTextValue = "3";
                Ui.Get<alvaVel.ucText>(page, "ucYearBuilt").ucTextValue = "1990";
                // SaveData must return true. The typed values are checked after a fresh read once
                // the window is gone.
                Assert.True(((IALLDataChange)page).SaveData());
            }
            building = file.GetObjectByID(building.Id);
            Assert.Equal(new[] { "Склад", "3", "1990" }, new[] { building.oksName, building.oksFloors, building.oksYearBuilt });

            // The premises page adds a premise: it is stored under the building, then the dialog fills it.
            var flats = new velriTo._ctrlBuildingFlats();
            using (Ui.Host(flats))
            {
                ((IALLPropPage<ALLObjectInfoItem>)flats).RefreshPage(building, null);
                // A pcaAdd event with row -1 and no tag makes the page add a premise. Its dialog
                // is filled and saved through its own btnSave handler.
                Ui.Dialogs(() => Ui.Call(flats, "pgFlats_PropEvent", flats, new ZUDPropControlEventsArg(-1, null, ZUDPropActions.pcaAdd)), f =>
                {
                    Ui.Get<alvaVel.ucText>(f, "ucName").ucTextValue = "Кладовая";
                    Ui.Get<alvaVel.ucText>(f, "ucSquare").ucDoubleValue = 12.5;
                    Ui.Call(f, "btnSave_Click", f, EventArgs.Empty);
                });
                // The premises grid lists the new premise.
                Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(flats, "pgFlats").DataRowsCount);

                // A parking space is stored under the building too, but listed apart from the premises.
                Ui.Dialogs(() => Ui.Call(flats, "pgCarPlaces_PropEvent", flats, new ZUDPropControlEventsArg(-1, null, ZUDPropActions.pcaAdd)), f =>
                {
                    Ui.Get<alvaVel.ucText>(f, "ucSquare").ucDoubleValue = 13.2;
                    Ui.Call(f, "btnSave_Click", f, EventArgs.Empty);
                });
                // The parking grid lists the parking space, kept apart from the premises grid.
                Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(flats, "pgCarPlace").DataRowsCount);
            }
            // GetChildFlatList and GetChildParkList keep the two kinds apart: one premise with its
            // name and area, and one parking space with 13.2.
            ALLObjectInfoItem flat = building.GetChildFlatList(true).Single();
            Assert.Equal("Кладовая", flat.oksName);
            Assert.Equal(12.5, flat.oksSquare);
            Assert.Equal(13.2, building.GetChildParkList(true).Single().oksSquare);
            Assert.True(file.Del());
        }

        [Fact]
        public void PartOperationMakesAProjectVariantThatItsPagesListAndDelete()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftBuilding, "Проект");
            file.Save(Unique("П-"), "Проект", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            // The one building the list will show in row 1.
            NewObject(file, aldeLia.ALLObjectType.otBuilding, ":ЗД1");

            // The building list's "form a part" operation: a new project variant takes a copy of the building with one part.
            var list = new velriTo.ctrlFileBuildings();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(list);
                ((IALLPropPage<ALLFileInfoItem>)list).RefreshPage(file, null);
                // Row 1 is the only building in the case.
                Ui.Get<aldeLia.ZUDPropGrid>(list, "pgObjects").SelectRow(1);
                // Message boxes get OK and end the callback. The other form is the operation
                // dialog, where the project picker makes a new variant named Вариант 1 before OK.
                Ui.Dialogs(() => Ui.Call(list, "btnPartite_Click", list, EventArgs.Empty), f =>
                {
                    if (Ui.IsMessageBox(f)) { Ui.Press(f, DialogResult.OK); return; }
                    var sel = Ui.Get<velriTo._ctrlObjectProjectSelect>(f, "selObjProj");
                    Ui.Get<TextBox>(sel, "tbProjName").Text = "Вариант 1";
                    Ui.Call(sel, "btnNewProj_Click", sel, EventArgs.Empty);
                    Ui.Press(f, DialogResult.OK);
                });
            }
            ALLProjectInfoItem project = file.GetProjectList().Single();
            Assert.Equal("Вариант 1", project.prjName);
            // The variant holds one object, a copy carrying the building's number and a single
            // part numbered чз1.
            ALLObjectInfoItem copy = project.GetObjectList(true).Single();
            Assert.Equal(":ЗД1", copy.zuVellenixlNumber);
            Assert.Equal("чз1", copy.GetPartList().Single().partNumberRecord);

            // The variants page lists it, the project's buildings page lists its building, and deleting the variant asks first.
            var variants = new velriTo._ctrlProjectVariants();
            var buildings = new velriTo._ctrlProjectBuildings();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(variants);
                main.Controls.Add(buildings);
                // As it starts, the main window tells of a missing monthly database backup.
                Ui.Dialogs(() => Ui.Host(main), f => Ui.Press(f, DialogResult.OK));
                ((IALLPropPage<ALLProjectInfoItem>)buildings).RefreshPage(project, null);
                // The project's buildings page lists the copied building.
                Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(buildings, "pgObjects").DataRowsCount);
                ((IALLPropPage<ALLFileInfoItem>)variants).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(variants, "pgProjVar");
                // The variants page lists the one variant of the case.
                Assert.Equal(1, grid.DataRowsCount);
                // A Del event on row 1 with that row's tag; Yes confirms, and the page is
                // refreshed to show the result.
                Ui.Dialogs(() => Ui.Call(variants, "pgProjVar_PropEvent", variants, new ZUDPropControlEventsArg(1, grid.GetTag(1), ZUDPropActions.Del)),
                    f => Ui.Press(f, DialogResult.Yes));
                ((IALLPropPage<ALLFileInfoItem>)variants).RefreshPage(file, null);
                Assert.Equal(0, grid.DataRowsCount);
            }
            // The variant and its copied building are gone from the database, while the original
            // case remains to be deleted.
            Assert.Empty(file.GetProjectList());
            Assert.Null(file.GetObjectByID(copy.Id));
            Assert.True(file.Del());
        }

        [Fact]
        public void PlanPageSavesAZoneWithItsRestrictionsAndAnExplanationIsAdded()
        {
            ALLFileType plans;
            using (var uc = new velriTo.ucMain())
                plans = (ALLFileType)Ui.Get<TabPage>(uc, "tpmKartaPlan").Tag;
            var file = new ALLFileInfoItem(plans, "Зона");
            file.Save(Unique("Z-"), "Зона", -1, -1, -1, "", -1, DateTime.MinValue, "201", "", "", "", DateTime.MinValue, "");
            // A zone object with an empty number, reread as stored.
            ALLObjectInfoItem zone = file.GetObjectByID(NewObject(file, aldeLia.ALLObjectType.okPlanRaion, "").Id);

            var page = new velriTo.ctrlPlan();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(zone, null);
                Ui.Get<alvaVel.ucText>(page, "ucAllNumber").ucTextValue = "77.01.2.15";
                Ui.Get<alvaVel.ucTextCalc>(page, "ucZoneSquare").ucDoubleValue = 2500;
                Ui.Get<alvaVel.ucMemoSpr>(page, "ucZoneNote").ucTextValue = "Охранная зона ЛЭП";
                Ui.Get<alvaVel.ucMemoSpr>(page, "ucZoneRestrict").ucTextValue = "Запрет строительства";
                // Saved twice: the second save must not add the restriction again, which the
                // single GetOldNumber entry below checks.
                Assert.True(((IALLDataChange)page).SaveData());
                Assert.True(((IALLDataChange)page).SaveData());

                // Loaded again, the page shows what was saved; the restriction is kept once however often it is saved.
                zone = file.GetObjectByID(zone.Id);
                ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(zone, null);
                // A fresh read shows the number, area and note, and the reloaded page shows the
                // restriction text.
                Assert.Equal("77.01.2.15", zone.kpNumber);
                Assert.Equal(2500, zone.kpSquare);
                Assert.Equal("Охранная зона ЛЭП", zone.kpZoneNote);
                Assert.Equal("Запрет строительства", Ui.Get<alvaVel.ucMemoSpr>(page, "ucZoneRestrict").ucTextValue);
                // The restriction is kept as one entry under ALLICFileType.Protected for the
                // zone's Id.
                Assert.Single(AllOldNumber.GetOldNumber(zone.Id, ALLICFileType.Protected));
            }

            // Complex cadastral works: an object's explanations page adds one through the memo dialog.
            var notes = new velriTo._ctrlExplanation();
            using (Ui.Host(notes))
            {
                ((IALLPropPage<ALLObjectInfoItem>)notes).RefreshPage(zone, null);
                // ADD with row -1 opens the memo dialog. The typed text and OK produce one stored
                // explanation.
                Ui.Dialogs(() => Ui.Call(notes, "pgEZP_PropEvent", notes, new ZUDPropControlEventsArg(-1, null, ZUDPropActions.ADD)), f =>
                {
                    ((alvaVel.frmEditMemo)f).ucTextValue = "Границы уточнены";
                    Ui.Press(f, DialogResult.OK);
                });
            }
            // Reads the explanations of the zone from storage; one is expected, with the typed
            // text.
            Assert.Equal("Границы уточнены", ALLExplanation.GetList(zone).Single().TXT);
            Assert.True(file.Del());
        }

        [Fact]
        public void PlanPageOpenedAfreshShowsAndKeepsTheBoundarysDistrict()
        {
            ALLFileType plans;
            using (var uc = new velriTo.ucMain())
                plans = (ALLFileType)Ui.Get<TabPage>(uc, "tpmKartaPlan").Tag;
            var file = new ALLFileInfoItem(plans, "Граница");
            file.Save(Unique("G-"), "Граница", -1, -1, -1, "", -1, DateTime.MinValue, "203", "", "", "", DateTime.MinValue, "");
            ALLObjectInfoItem bound = file.GetObjectByID(NewObject(file, aldeLia.ALLObjectType.okPlanRaion, "").Id);

            using (var main = new exeZU.MainForm())
            {
                var page = new velriTo.ctrlPlan();
                main.Controls.Add(page);
                ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(bound, null);
                // Only the district field is set before the first save.
                Ui.Get<alvaVel.ucText>(page, "ucBoundKR").ucTextValue = "77:01";
                Assert.True(((IALLDataChange)page).SaveData());

                // Opened again on a new page and saved untouched, the boundary keeps its district.
                var again = new velriTo.ctrlPlan();
                // A second page instance, filled from a fresh read, must show 77:01 and save it
                // back unchanged.
                main.Controls.Add(again);
                ((IALLPropPage<ALLObjectInfoItem>)again).RefreshPage(file.GetObjectByID(bound.Id), null);
                Assert.Equal("77:01", Ui.Get<alvaVel.ucText>(again, "ucBoundKR").ucTextValue);
                Assert.True(((IALLDataChange)again).SaveData());
            }
            // The stored district is still 77:01 after the second page's save.
            Assert.Equal("77:01", file.GetObjectByID(bound.Id).kpBoundKR);
            Assert.True(file.Del());
        }

        /// <summary>
        /// Saves a new parcel with area 1000 and the given category code, and returns the stored
        /// object through a fresh read.
        /// </summary>
        static ALLObjectInfoItem NewParcel(ALLFileInfoItem file, string num, string category)
        {
            var obj = new ALLObjectInfoItem(file, aldeLia.ALLObjectType.otParcel);
            obj.Save(ALLZUOperation.ooNewObject, num, "", "", double.MinValue, 1000, double.MinValue, false, "", "",
                "", "", "", -1, category, -1, "", "", -1, double.MinValue, double.MinValue, "", -1,
                aldeLia.ALLObjectType.otParcel, "", "", "");
            return file.GetObjectByID(obj.Id);
        }

        [Fact]
        public void DivisionOfAParcelPutsTheNewParcelsIntoAProjectVariant()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, "Раздел");
            file.Save(Unique("Р-"), "Раздел", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            // One parcel with a full cadastral number, from which the new parcels are numbered.
            NewParcel(file, "77:01:0001001:15", "003002000000");

            // The parcel list's Раздел: two parcels are formed from the selected one in a new variant.
            var list = new velriTo.ctrlFileParcels();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(list);
                ((IALLPropPage<ALLFileInfoItem>)list).RefreshPage(file, null);
                Ui.Get<aldeLia.ZUDPropGrid>(list, "pgObjects").SelectRow(1);
                Ui.Dialogs(() => Ui.Call(list, "btnDivide_Click", list, EventArgs.Empty), f =>
                {
                    if (Ui.IsMessageBox(f)) { Ui.Press(f, DialogResult.OK); return; }
                    // Apart from message boxes, the division dialog is the only form expected
                    // here.
                    var dlg = (velriTo._ParcelOperationDlg1)f;
                    // Sets the count to 2 and calls the inheritance button's handler directly,
                    // with null sender and args.
                    dlg.nudCount.Value = 2;
                    dlg.btnSetInheritance_Click(null, null);
                    var sel = Ui.Get<velriTo._ctrlObjectProjectSelect>(f, "selObjProj");
                    Ui.Get<TextBox>(sel, "tbProjName").Text = "Раздел на два";
                    Ui.Call(sel, "btnNewProj_Click", sel, EventArgs.Empty);
                    Ui.Press(f, DialogResult.OK);
                });
            }
            ALLObjectInfoItem[] formed = file.GetProjectList().Single().GetObjectList(true);
            // Numbers traced: the parent number plus :ЗУ1 and :ЗУ2.
            Assert.Equal(new[] { "77:01:0001001:15:ЗУ1", "77:01:0001001:15:ЗУ2" }, formed.Select(o => o.zuVellenixlNumber).OrderBy(n => n));
            // Both new parcels carry the Division operation.
            Assert.All(formed, o => Assert.Equal(ALLZUOperation.Division, o.zuOperation));
            Assert.True(file.Del());
        }

        [Fact]
        public void ParcelsOfDifferentLandCategoriesAreNotUnited()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, "Объединение");
            file.Save(Unique("О-"), "Объединение", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            // Same block of numbers, two different category codes.
            NewParcel(file, "77:01:0001001:1", "003002000000");
            NewParcel(file, "77:01:0001001:2", "003001000000");

            var list = new velriTo.ctrlFileParcels();
            string said = null;
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(list);
                ((IALLPropPage<ALLFileInfoItem>)list).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(list, "pgObjects");
                // Selects both rows before Объединить runs.
                grid.SelectRow(1);
                grid.SelectRow(2);
                // Each form shown records its text in said, so only the last form's text is kept.
                Ui.Dialogs(() => Ui.Call(list, "btnUnite_Click", list, EventArgs.Empty), f =>
                {
                    said = Ui.Text(f);
                    Ui.Press(f, DialogResult.OK, DialogResult.Cancel);
                });
            }
            // The refusal mentions different categories, and no variant is created.
            Assert.Contains("различными категориями", said);
            Assert.Empty(file.GetProjectList());
            Assert.True(file.Del());
        }

        [Fact]
        public void BuildingsFormANewBuildingThatKeepsTheirNumbersAsItsSources()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftBuilding, "Образование");
            file.Save(Unique("О-"), "Образование", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            // Two buildings with full numbers, selected together below.
            NewObject(file, aldeLia.ALLObjectType.otBuilding, "77:01:0001001:101");
            NewObject(file, aldeLia.ALLObjectType.otBuilding, "77:01:0001001:102");

            // The building list's Образовать with both buildings selected: a new building :ОКС1 in a new variant.
            var list = new velriTo.ctrlFileBuildings();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(list);
                ((IALLPropPage<ALLFileInfoItem>)list).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(list, "pgObjects");
                grid.SelectRow(1);
                grid.SelectRow(2);
                Ui.Dialogs(() => Ui.Call(list, "btnUnite_Click", list, EventArgs.Empty), f =>
                {
                    if (Ui.IsMessageBox(f)) { Ui.Press(f, DialogResult.OK); return; }
                    var sel = Ui.Get<velriTo._ctrlObjectProjectSelect>(f, "selObjProj");
                    Ui.Get<TextBox>(sel, "tbProjName").Text = "Образование";
                    Ui.Call(sel, "btnNewProj_Click", sel, EventArgs.Empty);
                    Ui.Press(f, DialogResult.OK);
                });
            }
            ALLObjectInfoItem[] objects = file.GetProjectList().Single().GetObjectList(true);
            // Three objects end up in the variant, one of them numbered :ОКС1.
            Assert.Equal(3, objects.Length);
            ALLObjectInfoItem formed = objects.Single(o => o.oksVellenixlNumber == ":ОКС1");
            // The formed building keeps both source numbers as previous numbers; they are sorted
            // for comparison.
            Assert.Equal(new[] { "77:01:0001001:101", "77:01:0001001:102" },
                AllPrevVellenixlNumber.GetPrevVellenixlNumber(formed.Id, ALLICFileType.ifDef).Select(n => n.VellenixlNumber).OrderBy(n => n));
            Assert.True(file.Del());
        }

        [Fact]
        public void BuildingListOffersFormingWithTheSelectedBuildingsAsWellAsWithNone()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftBuilding, "Образовать");
            file.Save(Unique("О-"), "Образовать", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            NewObject(file, aldeLia.ALLObjectType.otBuilding, "77:01:0001001:103");

            // Образовать makes blank objects with no row selected, and forms from the selected buildings otherwise.
            var list = new velriTo.ctrlFileBuildings();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(list);
                ((IALLPropPage<ALLFileInfoItem>)list).RefreshPage(file, null);
                var unite = Ui.Get<ToolStripMenuItem>(list, "btnUnite");
                // Enabled with no row selected.
                Assert.True(unite.Enabled);
                Ui.Get<aldeLia.ZUDPropGrid>(list, "pgObjects").SelectRow(1);
                // Still enabled with one row selected.
                Assert.True(unite.Enabled);
            }
            Assert.True(file.Del());
        }

        [Fact]
        public void ComplexWorksBuildingPartIsKeptOnSaveAndDroppedOnCancel()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftKPT, "ККР");
            file.Save(Unique("К-"), "ККР", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            // A complex-works case holding one building, reread as stored.
            ALLObjectInfoItem building = file.GetObjectByID(NewObject(file, aldeLia.ALLObjectType.otBuilding, "77:01:0001001:101").Id);

            // The complex-works building's parts page: a new part is stored before its dialog opens.
            var parts = new velriTo._ctrlBuildingBParts();
            using (Ui.Host(parts))
            {
                ((IALLPropPage<ALLObjectInfoItem>)parts).RefreshPage(building, null);
                // The same add args are used for both attempts.
                var add = new ZUDPropControlEventsArg(-1, null, ZUDPropActions.Add);
                Ui.Dialogs(() => Ui.Call(parts, "pgParts_PropEvent", parts, add), f => Ui.Press(f, DialogResult.Cancel));
                // Cancel must leave the part list empty.
                Assert.Empty(building.GetPartList());
                Ui.Dialogs(() => Ui.Call(parts, "pgParts_PropEvent", parts, add), f =>
                {
                    Ui.Get<alvaVel.ucText>(f, "ucNum").ucTextValue = "1";
                    Ui.Get<alvaVel.ucText>(f, "ucDesc").ucTextValue = "Аренда";
                    Ui.Call(f, "btnSave_Click", f, EventArgs.Empty);
                });
                // Saved through its dialog, the part is shown in the grid and stored with its
                // number and encumbrance.
                Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(parts, "pgParts").DataRowsCount);
            }
            ALLObjPartInfoItem part = building.GetPartList().Single();
            Assert.Equal(new[] { "1", "Аренда" }, new[] { part.oksNumberRecord, part.oksEncumbrance });
            Assert.True(file.Del());
        }

        [Fact]
        public void VariantsPageOfATabListsAProjectThatAnOperationDialogMakes()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, "Варианты");
            file.Save(Unique("В-"), "Варианты", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            // The Проекты tab's variants page takes the type ucMain gives it; a parcel operation's project picker names its own.
            var variants = new velriTo._ctrlProjectVariants();
            // The page gets the Проекты tab's project type, while the picker below makes its
            // project as ALLProjectType.Parcel; the page still lists it.
            variants.SetProjectType(ALLProjectType.uvProjectPNPz);
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(variants);
                ((IALLPropPage<ALLFileInfoItem>)variants).RefreshPage(file, null);
                var sel = new velriTo._ctrlObjectProjectSelect { File = file, ProjectType = ALLProjectType.Parcel };
                Ui.Get<TextBox>(sel, "tbProjName").Text = "Вариант раздела";
                Ui.Call(sel, "btnNewProj_Click", sel, EventArgs.Empty);
                // One row: the variant the picker just made for this case.
                Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(variants, "pgProjVar").DataRowsCount);

                // A new variant's window of another case stays open while the page shows this case: saved, it is not listed here.
                var other = new ALLFileInfoItem(ALLFileType.ftParcel, "Другое");
                other.Save(Unique("В-"), "Другое", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
                ((IALLPropPage<ALLFileInfoItem>)variants).RefreshPage(other, null);
                // Edit on the other case's grid opens _frmEditProject without blocking, so the
                // test finds it in Application.OpenForms afterwards. Single needs exactly one
                // open.
                Ui.Get<aldeLia.ZUDPropGrid>(variants, "pgProjVar").DoPropEvent(ZUDPropActions.Edit);
                var form = Ui.Get<velriTo._ctrlProject>(Application.OpenForms.OfType<velriTo._frmEditProject>().Single(), "ctrlProject");
                ((IALLPropPage<ALLFileInfoItem>)variants).RefreshPage(file, null);
                Ui.Get<alvaVel.ucText>(form, "ucVarName").ucTextValue = "Вариант другого дела";
                Ui.Get<alvaVel.ucText>(form, "ucVarNumber").ucTextValue = "1";
                Ui.Get<Button>(form, "btnProjSave").PerformClick();
                // Saving the other case's variant leaves this page at one row, and the saved
                // variant belongs to the other case.
                Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(variants, "pgProjVar").DataRowsCount);
                Assert.Equal("Вариант другого дела", other.GetProjectList().Single().prjName);
                Assert.True(other.Del());
            }
            // The other case is deleted inside the window, and this case is deleted after it.
            Assert.True(file.Del());
        }

        [Fact]
        public void BuildingPageKeepsTheHeritageThatItsDialogFills()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftBuilding, "Наследие");
            file.Save(Unique("Н-"), "Наследие", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            ALLObjectInfoItem building = file.GetObjectByID(NewObject(file, aldeLia.ALLObjectType.otBuilding, ":ЗД1").Id);
            // A document the heritage dialog will reference by its Id.
            var doc = new ALLDocInfoItem(file, -1, "Охранное обязательство", -1, "", "12-ОКН", "", DateTime.Today, DateTime.MinValue, 1, "",
                true, 7, "", DateTime.Today, DateTime.Today, false, false, false, false, false, false, false, false, false, false);

            var page = new velriTo.ctrlBuilding();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(building, null);
                // The method field's change handler, called with -1 and an empty string, opens the
                // heritage dialog.
                Ui.Dialogs(() => Ui.Call(page, "ucMetod_TextSprChangedEvent", page, -1L, ""), f =>
                {
                    Ui.Get<RadioButton>(f, "rbEGROKN").Checked = true;
                    Ui.Get<alvaVel.ucText>(f, "ucRegNum").ucTextValue = "771410295540005";
                    Ui.Get<alvaVel.ucText>(f, "ucNameCultural").ucTextValue = "Дом купца Иванова";
                    var kind = Ui.Get<alvaVel.ucTextSprCODE>(f, "ucObjCultural");
                    // Code and text are set separately; the stored record keeps the code.
                    kind.ucCODE = "207001000000";
                    kind.ucTextValue = "Памятник";
                    var details = Ui.Get<alvaVel.ucTextSpr>(f, "ucDetailsDocument");
                    details.ucValue = doc.Id;
                    details.ucTextValue = "Охранное обязательство";
                    Ui.Call(f, "btnSave_Click", f, EventArgs.Empty);
                });
                // SaveData writes the dialog's result into the building's oksHeritage.
                Assert.True(((IALLDataChange)page).SaveData());
            }
            // AllCulturalHeritage reads the stored oksHeritage value. Its fields must match the
            // dialog's inputs, and DetailsDocument must hold the document's Id.
            var heritage = new AllCulturalHeritage(file.GetObjectByID(building.Id).oksHeritage);
            Assert.False(heritage.isEmpty);
            Assert.True(heritage.isEGROKN);
            Assert.Equal(new[] { "771410295540005", "207001000000", "Дом купца Иванова" }, new[] { heritage.RegNum, heritage.ObjCultural, heritage.NameCultural });
            Assert.Equal(doc.Id, heritage.DetailsDocument);
            Assert.True(file.Del());
        }

        [Fact]
        public void EnkFilePageOpensAndDeletesOnlyAStoredScheme()
        {
            var file = new ALLFileInfoItem(ALLFileType.ftBuilding, "ЕНК");
            file.Save(Unique("Е-"), "ЕНК", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            ALLObjectInfoItem building = file.GetObjectByID(NewObject(file, aldeLia.ALLObjectType.otBuilding, ":ЗД1").Id);
            var enk = new velriTo._ctrlENKFile();
            // Fills the scheme page for the building of this case.
            enk.InitData(file, building, true);
            var open = Ui.Get<ToolStripMenuItem>(enk, "miGeodesicOpen");
            var del = Ui.Get<ToolStripMenuItem>(enk, "miGeodesicDel");
            Ui.Call(enk, "miSchemeGeodesicPlotting_DropDownOpening", enk, EventArgs.Empty);
            // With no stored scheme, opening the menu enables Add only.
            Assert.Equal(new[] { true, false, false }, new[] { Ui.Get<ToolStripMenuItem>(enk, "miGeodesicAdd").Enabled, open.Enabled, del.Enabled });

            // Добавить copies the chosen PDF into the case's documents under the scheme's own name.
            string pdf = Path.Combine(Path.GetTempPath(), Unique("scheme") + ".pdf");
            // The file holds only a PDF header line.
            File.WriteAllText(pdf, "%PDF-1.4");
            string stored = null;
            // It asks first to make the documents folder.
            Ui.Dialogs(() => stored = ALLDocInfoItem.CopyImageToNewFile(file, pdf, "GeodesicObject" + building.Id + ".pdf"), f => Ui.Press(f, DialogResult.Yes));
            File.Delete(pdf);
            Ui.Call(enk, "miSchemeGeodesicPlotting_DropDownOpening", enk, EventArgs.Empty);
            // Now that the geodesic scheme is stored, Open and Delete are enabled.
            Assert.True(open.Enabled && del.Enabled);
            Ui.Call(enk, "miSchemeDisposition_DropDownOpening", enk, EventArgs.Empty);
            // The disposition menu's Open stays disabled, since only the geodesic scheme was
            // stored.
            Assert.False(Ui.Get<ToolStripMenuItem>(enk, "miDispositionOpen").Enabled);

            Ui.Call(enk, "toolStripMenuItem6_Click", enk, EventArgs.Empty);
            // After this handler runs, File.Exists on the stored path is false.
            Assert.False(File.Exists(stored));
            Assert.True(file.Del());
        }
    }
}
