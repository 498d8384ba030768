/*
 * Drives the operations on a case's parcel and building lists through the same menu items and
 * dialogs a user would use: union, refinement, parts, redistribution, forming from existing or
 * state land, isolation and deletion. It then checks the objects each operation leaves in the
 * database. Each test makes a case with NewFile, adds objects with NewParcel or NewBuilding, and
 * runs the operation with Press, whose answer callback fills in each window. NewVariant ends most
 * operations by creating a new variant. The result is read from the case's single variant, and the
 * case is removed with file.Del, which must succeed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>ПК КИ: parcel and building operations of a case's object lists, as a user starts them.</summary>
    [Collection("db")]
    public class OperationsTests
    {
        /// <summary>
        /// xUnit runs the constructor before every test. It attaches the database, logs in as admin
        /// and sets ru-RU on the test thread, so culture-dependent text is formatted and parsed as
        /// ru-RU.
        /// </summary>
        public OperationsTests()
        {
            Db.Use();
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        static ALLFileInfoItem NewFile(ALLFileType type, string name)
        {
            var file = new ALLFileInfoItem(type, name);
            // The case name gets 8 hex digits of a new Guid so cases from repeated runs do not
            // clash.
            file.Save(name + Guid.NewGuid().ToString("N").Substring(0, 8), name, -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            return file;
        }

        static void NewParcel(ALLFileInfoItem file, string num, double square)
        {
            var obj = new ALLObjectInfoItem(file, aldeLia.ALLObjectType.otParcel);
            // square is stored as the declared area, which the union and refinement tests compare
            // against.
            obj.Save(ALLZUOperation.ooNewObject, num, "", "", double.MinValue, square, double.MinValue, false, "", "",
                "", "", "", -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1,
                aldeLia.ALLObjectType.otParcel, "", "", "");
        }

        static void NewBuilding(ALLFileInfoItem file, string num)
        {
            // The same save as NewParcel, but with the building type and no area.
            new ALLObjectInfoItem(file, aldeLia.ALLObjectType.otBuilding).Save(ALLZUOperation.ooNewObject, num, "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, aldeLia.ALLObjectType.otBuilding, "", "", "");
        }

        /// <summary>Shows the list of the file on the main window, selects the rows and presses the button (a handler, or a menu item as the user can); each window is answered (a message box with the given result).</summary>
        static void Press(UserControl list, ALLFileInfoItem file, string button, int[] rows, Action<Form> answer, DialogResult box = DialogResult.OK)
        {
            // The list is placed on a fresh main window and loaded with the case before any row is
            // selected. Disposing the window ends the run.
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(list);
                ((IALLPropPage<ALLFileInfoItem>)list).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(list, "pgObjects");
                // rows are grid row indexes; the tests use 1 and 2 for the first two objects.
                foreach (int r in rows) grid.SelectRow(r);
                // button is first looked up as a private field. A ToolStripItem found there is
                // clicked; otherwise button is taken as the name of a handler method and called
                // with EventArgs.Empty.
                var item = list.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(list) as ToolStripItem;
                Ui.Dialogs(() =>
                {
                    // An item that is hidden or disabled throws, so the test fails when the list
                    // does not offer the operation instead of running it anyway.
                    if (item == null) Ui.Call(list, button, list, EventArgs.Empty);
                    else if (item.Available && item.Enabled) item.PerformClick();
                    else throw new InvalidOperationException(item.Text + " is not offered");
                }, f =>
                {
                    // Message boxes get the box result, and every other window is handed to
                    // answer.
                    if (Ui.IsMessageBox(f)) Ui.Press(f, box);
                    else answer(f);
                });
            }
        }

        /// <summary>
        /// Creates a variant with the given name in the dialog's selection control, then confirms
        /// the operation dialog with OK.
        /// </summary>
        static void NewVariant(Form f, string name)
        {
            var sel = Ui.Get<velriTo._ctrlObjectProjectSelect>(f, "selObjProj");
            Ui.Get<TextBox>(sel, "tbProjName").Text = name;
            Ui.Call(sel, "btnNewProj_Click", sel, EventArgs.Empty);
            Ui.Press(f, DialogResult.OK);
        }

        /// <summary>Clicks a cell of an operation dialog's grid, as the mouse does.</summary>
        static void ClickCell(Control grid, int row, int col)
        {
            // Builds a SourceGrid.Position for (row, col) from the grid's own assembly and raises
            // the grid's Click cell event on it through RaiseCell.
            var asm = grid.GetType().Assembly;
            object at = Activator.CreateInstance(asm.GetType("SourceGrid.Position"), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { row, col }, null);
            Ui.Call(grid, "RaiseCell", at, Enum.Parse(asm.GetType("SourceGrid.Cells.Controllers.CellEvent"), "Click"), EventArgs.Empty);
        }

        [Fact]
        public void UnionOfParcelsOfOneCategoryFormsOneParcelWithTheirSummedArea()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftParcel, "Объединение");
            NewParcel(file, "77:01:0001001:1", 600);
            NewParcel(file, "77:01:0001001:2", 400);

            // Объединить with both parcels selected: the characteristics are taken from the first one.
            Press(new velriTo.ctrlFileParcels(), file, "btnUnite_Click", new[] { 1, 2 }, f =>
            {
                // The first window asks which parcel the characteristics are taken from. Its first
                // item is selected and confirmed.
                if (f is velriTo.SelObjectDlg)
                {
                    Ui.Get<ListView>(f, "lvList").Items[0].Selected = true;
                    Ui.Get<Button>(f, "btnOk").PerformClick();
                    return;
                }
                // The cell at row 2, column 2 of gridLand is clicked before the variant is
                // created.
                ClickCell(Ui.Get<Control>(f, "gridLand"), 2, 2);
                NewVariant(f, "Объединение");
            });

            // The new variant must hold exactly one object, the united parcel.
            ALLObjectInfoItem united = file.GetProjectList().Single().GetObjectList(true).Single();
            Assert.Equal(ALLZUOperation.Union, united.zuOperation);
            // The declared areas add up: 600 + 400 = 1000.
            Assert.Equal(1000, united.zuDeclaredSquare);
            // Both source numbers are recorded as the previous numbers of the united parcel.
            Assert.Equal(new[] { "77:01:0001001:1", "77:01:0001001:2" },
                AllPrevVellenixlNumber.GetPrevVellenixlNumber(united.Id, ALLICFileType.ftZU).Select(n => n.VellenixlNumber).OrderBy(n => n));
            Assert.True(file.Del());
        }

        [Fact]
        public void RefiningAParcelCarriesItIntoANewVariantWithTheRefinedArea()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftParcel, "Уточнение");
            NewParcel(file, "77:01:0001001:3", 500);

            // Уточнить: the parcel, its number kept, goes into a new variant with the area the dialog gives.
            Press(new velriTo.ctrlFileParcels(), file, "btnDefinite_Click", new[] { 1 }, f =>
            {
                // The dialog gets a refined area of 512 and an error of 8. The declared area keeps
                // the original 500.
                Ui.Get<TextBox>(f, "tbSquareCorrected").Text = "512";
                Ui.Get<TextBox>(f, "tbSquareError").Text = "8";
                NewVariant(f, "Уточнение");
            });

            ALLObjectInfoItem refined = file.GetProjectList().Single().GetObjectList(true).Single();
            Assert.Equal(ALLZUOperation.zuoUpdate, refined.zuOperation);
            // The refined parcel keeps its number.
            Assert.Equal("77:01:0001001:3", refined.zuVellenixlNumber);
            Assert.Equal(new[] { 512.0, 500, 8 }, new[] { refined.zuAdjustSquare, refined.zuDeclaredSquare, refined.zuErrorSquare });
            Assert.True(file.Del());
        }

        [Fact]
        public void FormingAPartPutsTheParcelWithItsNewPartIntoANewVariant()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftParcel, "ЧЗУ");
            NewParcel(file, "77:01:0001001:4", 900);

            // Сформировать ЧЗУ: the parcel goes into a new variant with the part the dialog describes.
            Press(new velriTo.ctrlFileParcels(), file, "btnPartite_Click", new[] { 1 }, f =>
            {
                // The part gets number 1, area 45 and the Сервитут description.
                Ui.Get<alvaVel.ucText>(f, "ucNum").ucTextValue = "1";
                Ui.Get<alvaVel.ucText>(f, "ucSquare").ucDoubleValue = 45;
                Ui.Get<alvaVel.ucText>(f, "ucDesc").ucTextValue = "Сервитут";
                NewVariant(f, "ЧЗУ");
            });

            ALLObjectInfoItem parcel = file.GetProjectList().Single().GetObjectList(true).Single();
            Assert.Equal(ALLZUOperation.AddRaz, parcel.zuOperation);
            ALLObjPartInfoItem part = parcel.GetPartList().Single();
            Assert.Equal(new[] { "1", "Сервитут" }, new[] { part.partNumberRecord, part.partEncumbranceName });
            // The part's area is the 45 typed into ucSquare.
            Assert.Equal(45, part.partSquare);
            Assert.True(part.partIsNew);
            Assert.True(file.Del());
        }

        [Fact]
        public void RefiningABuildingWithAllObjectsCarriesTheFileIntoANewVariant()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftBuilding, "Уточнение ОКС");
            NewBuilding(file, "77:01:0001001:101");
            NewBuilding(file, "77:01:0001001:102");

            // The building list's Уточнить with "all objects" checked: both go into the variant, only the selected one refined.
            Press(new velriTo.ctrlFileBuildings(), file, "btnDefinite_Click", new[] { 1 }, f =>
            {
                // With cbAll checked, both buildings go into the variant.
                Ui.Get<CheckBox>(f, "cbAll").Checked = true;
                NewVariant(f, "Уточнение ОКС");
            });

            ALLObjectInfoItem[] objects = file.GetProjectList().Single().GetObjectList(true);
            Assert.Equal(new[] { "77:01:0001001:101", "77:01:0001001:102" }, objects.Select(o => o.oksVellenixlNumber).OrderBy(n => n));
            Assert.Equal(ALLZUOperation.OC_ZU_ADD, objects.Single(o => o.oksVellenixlNumber == "77:01:0001001:101").zuOperation);
            // Only the selected building, 101, is marked OC_ZU_ADD.
            Assert.NotEqual(ALLZUOperation.OC_ZU_ADD, objects.Single(o => o.oksVellenixlNumber == "77:01:0001001:102").zuOperation);
            Assert.True(file.Del());
        }

        [Fact]
        public void FormingPartsOfABuildingNumbersThemInTheNewVariant()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftBuilding, "Часть ОКС");
            NewBuilding(file, "77:01:0001001:103");

            // The building list's Сформировать часть, two parts: the building goes into a new variant with parts чз1, чз2.
            Press(new velriTo.ctrlFileBuildings(), file, "btnPartite_Click", new[] { 1 }, f =>
            {
                // Two parts are requested, and they come back numbered чз1 and чз2.
                Ui.Get<NumericUpDown>(f, "nuCountPart").Value = 2;
                NewVariant(f, "Часть ОКС");
            });

            ALLObjectInfoItem building = file.GetProjectList().Single().GetObjectList(true).Single();
            Assert.Equal(ALLZUOperation.ObjectPartMake, building.zuOperation);
            Assert.Equal(new[] { "чз1", "чз2" }, building.GetPartList().Select(p => p.partNumberRecord).OrderBy(n => n));
            Assert.True(file.Del());
        }
    

        [Fact]
        public void RedistributionOfParcelsPutsTheNewParcelsWithTheirSourcesIntoANewVariant()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftParcel, "Перераспределение");
            NewParcel(file, "77:01:0001001:5", 600);
            NewParcel(file, "77:01:0001001:6", 400);

            // Перераспределить both: each of the two new parcels has both as its sources and one as its characteristics.
            Press(new velriTo.ctrlFileParcels(), file, "btnReallocate_Click", new[] { 1, 2 }, f =>
            {
                // A top-level SelObjectDlg needs no answer here. The sources are chosen through
                // the dialog's own dlgSelSource below.
                if (f is velriTo.SelObjectDlg) return;
                var pick = Ui.Get<velriTo.SelObjectDlg>(f, "dlgSelSource");
                int chosen = 0;
                // The picker answers itself each time it becomes visible. BeginInvoke queues the
                // work until the picker's message loop runs; then it selects every item when
                // MultiSelect is on, otherwise only the item at index chosen, and presses OK.
                pick.VisibleChanged += (s, e) =>
                {
                    if (!pick.Visible) return;
                    pick.BeginInvoke(new Action(() =>
                    {
                        ListView lv = Ui.Get<ListView>(pick, "lvList");
                        foreach (ListViewItem i in lv.Items) i.Selected = pick.MultiSelect || i.Index == chosen;
                        Ui.Get<Button>(pick, "btnOk").PerformClick();
                    }));
                };
                ((velriTo._ParcelOperationDlg1)f).btnSetInheritance_Click(null, null);
                // The handler reads chosen at the time it runs, so the clicks on row 2 pick item 0
                // and those on row 3 pick item 1. The picker is opened from columns 3 and 5 of
                // each new parcel's row.
                for (chosen = 0; chosen < 2; chosen++)
                {
                    ClickCell(Ui.Get<Control>(f, "gridLand"), 2 + chosen, 3);
                    ClickCell(Ui.Get<Control>(f, "gridLand"), 2 + chosen, 5);
                }
                NewVariant(f, "Перераспределение");
            });

            ALLObjectInfoItem[] formed = file.GetProjectList().Single().GetObjectList(true);
            // The two new parcels are numbered :ЗУ1 and :ЗУ2.
            Assert.Equal(new[] { ":ЗУ1", ":ЗУ2" }, formed.Select(o => o.zuVellenixlNumber).OrderBy(n => n));
            Assert.All(formed, o =>
            {
                Assert.Equal(ALLZUOperation.Reallocation, o.zuOperation);
                // Each new parcel lists both original parcels as its redistribution sources.
                Assert.Equal(new[] { "77:01:0001001:5", "77:01:0001001:6" }, ALLReallocation.GetList(o).Select(r => r.Number).OrderBy(n => n));
            });
            Assert.True(file.Del());
        }
    

        [Fact]
        public void FormingABuildingFromExistingOnesCopiesThemWithTheNewBuildingIntoANewVariant()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftBuilding, "Из существующих");
            NewBuilding(file, "77:01:0001001:104");
            NewBuilding(file, "77:01:0001001:105");

            // Образовать из существующих (_BuildingOperationDlg3): :ОКС1 with their numbers as sources, and copies of both.
            Press(new velriTo.ctrlFileBuildings(), file, "btnUnitExist", new[] { 1, 2 }, f => NewVariant(f, "Из существующих"));

            ALLObjectInfoItem[] objects = file.GetProjectList().Single().GetObjectList(true);
            // The copies keep their own numbers next to the new :ОКС1.
            Assert.Equal(new[] { ":ОКС1", "77:01:0001001:104", "77:01:0001001:105" }, objects.Select(o => o.oksVellenixlNumber).OrderBy(n => n));
            ALLObjectInfoItem formed = objects.Single(o => o.oksVellenixlNumber == ":ОКС1");
            // The new building's previous numbers are the two buildings it was formed from.
            Assert.Equal(new[] { "77:01:0001001:104", "77:01:0001001:105" },
                AllPrevVellenixlNumber.GetPrevVellenixlNumber(formed.Id, ALLICFileType.ftCutting).Select(n => n.VellenixlNumber).OrderBy(n => n));
            Assert.True(file.Del());
        }

        [Fact]
        public void IsolationPutsTheParcelWithTheIsolatedOneIntoANewVariant()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftParcel, "Выдел");
            NewParcel(file, "77:01:0001001:7", 700);

            // Выделить, one row: the parcel (operation Выдел) and the isolated parcel with it as its source.
            Press(new velriTo.ctrlFileParcels(), file, "btnIsolate_Click", new[] { 1 }, f =>
            {
                ((velriTo._ParcelOperationDlg1)f).btnSetInheritance_Click(null, null);
                NewVariant(f, "Выдел");
            });

            ALLObjectInfoItem[] objects = file.GetProjectList().Single().GetObjectList(true);
            // The case's variant holds the parcel and the isolated one, both marked Isolation.
            Assert.Equal(2, objects.Length);
            Assert.All(objects, o => Assert.Equal(ALLZUOperation.Isolation, o.zuOperation));
            // The isolated parcel is the one whose number differs from its source's.
            ALLObjectInfoItem isolated = objects.Single(o => o.zuVellenixlNumber != "77:01:0001001:7");
            Assert.Equal(new[] { "77:01:0001001:7" },
                AllPrevVellenixlNumber.GetPrevVellenixlNumber(isolated.Id, ALLICFileType.ftZU).Select(n => n.VellenixlNumber));
            Assert.True(file.Del());
        }

        [Fact]
        public void FormingFromStateLandPutsTheFormedParcelIntoANewVariant()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftParcel, "Госсобственность");
            NewParcel(file, "77:01:0001001:8", 3000);

            // Сформировать из гос. собственности, one row: a parcel formed from the selected one in a new variant.
            Press(new velriTo.ctrlFileParcels(), file, "btnGS_Click", new[] { 1 }, f =>
            {
                ((velriTo._ParcelOperationDlg1)f).btnSetInheritance_Click(null, null);
                NewVariant(f, "Госсобственность");
            });

            ALLObjectInfoItem formed = file.GetProjectList().Single().GetObjectList(true).Single();
            Assert.Equal(ALLZUOperation.GpFormingZU, formed.zuOperation);
            // The formed parcel has a number of its own, with the selected parcel as its only
            // previous number.
            Assert.NotEqual("77:01:0001001:8", formed.zuVellenixlNumber);
            Assert.Equal(new[] { "77:01:0001001:8" },
                AllPrevVellenixlNumber.GetPrevVellenixlNumber(formed.Id, ALLICFileType.ftZU).Select(n => n.VellenixlNumber));
            Assert.True(file.Del());
        }

        /// <summary>Удаление: ticks the object in the deletion dialog, confirms, and returns the numbers left in the file.</summary>
        static string[] Delete(UserControl list, ALLFileInfoItem file, string number)
        {
            // No rows are selected. Windows other than _frmDelKPT are ignored, and message boxes
            // are answered Yes.
            Press(list, file, "btnDelZU_Click", new int[0], f =>
            {
                if (!(f is clsRegister._frmDelKPT)) return;
                // Only the item whose text equals number is ticked, and every other item is
                // unticked.
                foreach (ListViewItem i in Ui.Get<ListView>(f, "lvObjects").Items) i.Checked = i.Text == number;
                Ui.Get<Button>(f, "btnOk").PerformClick();
            }, DialogResult.Yes);
            // Returns the numbers of the objects still in the case after the deletion.
            return file.GetObjectList(false).Select(o => o.zuVellenixlNumber).ToArray();
        }

        [Fact]
        public void DeletingFromTheParcelListRemovesOnlyTheTickedParcel()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftParcel, "Удаление");
            NewParcel(file, "77:01:0001001:9", 100);
            NewParcel(file, "77:01:0001001:10", 200);
            // With 9 ticked, only 10 remains.
            Assert.Equal(new[] { "77:01:0001001:10" }, Delete(new velriTo.ctrlFileParcels(), file, "77:01:0001001:9"));
            Assert.True(file.Del());
        }

        [Fact]
        public void DeletingFromTheBuildingListRemovesOnlyTheTickedBuilding()
        {
            ALLFileInfoItem file = NewFile(ALLFileType.ftBuilding, "Удаление ОКС");
            NewBuilding(file, "77:01:0001001:106");
            NewBuilding(file, "77:01:0001001:107");
            // With 106 ticked, only 107 remains.
            Assert.Equal(new[] { "77:01:0001001:107" }, Delete(new velriTo.ctrlFileBuildings(), file, "77:01:0001001:106"));
            Assert.True(file.Del());
        }
    }
}
