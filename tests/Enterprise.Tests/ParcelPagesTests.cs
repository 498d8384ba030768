/*
 * Drives a parcel's property pages and dialogs through their own controls against the test
 * database and checks what each saved action stores. A test builds a case file and a parcel with
 * NewCase and NewParcel and opens a page, either hosted alone, under its toolbar tab (Toolbar) or
 * on the main window (ParcelPage). The test then acts on a grid or button, answers the dialog
 * forms with a handler, and reads the stored items back. The triangle helpers import one closed
 * MIF region first, so the point, contour and segment tests share one known geometry. Every test
 * deletes its case at the end and asserts the deletion succeeded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>ПК КИ: a parcel's pages (composition, parts, points) driven through their dialogs.</summary>
    [Collection("db")]
    public class ParcelPagesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs before each one. The "db"
        /// collection keeps these tests from running in parallel with one another on the shared
        /// database.
        /// </summary>
        public ParcelPagesTests()
        {
            Db.Use();
            // Every test runs under the same logged user, read from the user list.
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            // Fixes the thread culture so formatted and parsed values follow one culture whatever
            // machine runs the tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        /// <summary>
        /// Appends the first 8 of the 32 hex digits of a fresh GUID, e.g. "П-" becomes "П-" plus
        /// eight hex characters, so case numbers and names do not clash across runs.
        /// </summary>
        static string Unique(string s) { return s + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Creates a parcel in the file with the given number and block and returns it as stored;
        /// the AreaError test relies on the 1200 passed here as the declared area.
        /// </summary>
        static ALLObjectInfoItem NewParcel(ALLFileInfoItem file, string num, string block = "")
        {
            var obj = new ALLObjectInfoItem(file, aldeLia.ALLObjectType.otParcel);
            obj.Save(ALLZUOperation.ooNewObject, num, block, "02", double.MinValue, 1200, double.MinValue, false, "", "",
                "", "", "", -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1,
                aldeLia.ALLObjectType.otParcel, "", "", "");
            // Reads the object back from the file, so the test starts from what Save stored rather
            // than from the in-memory item.
            return file.GetObjectByID(obj.Id);
        }

        /// <summary>
        /// Creates and saves a parcel-type case with a unique number; each test ends by deleting it
        /// with Del.
        /// </summary>
        static ALLFileInfoItem NewCase(string name)
        {
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, name);
            file.Save(Unique("П-"), name, -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            return file;
        }

        /// <summary>
        /// Fetches a named property grid from a page or form.
        /// </summary>
        static aldeLia.ZUDPropGrid Grid(Control page, string name) { return Ui.Get<aldeLia.ZUDPropGrid>(page, name); }

        /// <summary>
        /// Hosts the page before refreshing it. This matters because the tests later close the page
        /// with FindForm().Close(), which needs a containing form.
        /// </summary>
        static void Refresh(Control page, ALLObjectInfoItem obj)
        {
            Ui.Host(page);
            ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(obj, null);
        }

        /// <summary>A parcel whose 30 x 40 triangle is imported from MIF (demo limits set as the register starts), on its Точки page.</summary>
        static Control PointsPageOfATriangle(out ALLFileInfoItem file, out ALLObjectInfoItem parcel)
        {
            // The summary's demo limits are set by building the main control; it is disposed at
            // once and only that side effect is kept.
            new velriTo.ucMain().Dispose();
            file = NewCase("Точки");
            parcel = NewParcel(file, ":ЗУ1");
            // A unique temp file name, so parallel or repeated runs do not overwrite each other's
            // MIF.
            string mif = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Unique("p") + ".mif");
            // One region of four vertices whose last repeats the first: the points (0,0), (30,0)
            // and (30,40) give legs 30 and 40, so the area is 30*40/2 = 600.
            System.IO.File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  4\n0 0\n30 0\n30 40\n0 0\n");
            // The import writes the points for the parcel directly; the temp file is removed right
            // after, as nothing reads it later.
            velriTo._ctrlObjectPoints.ImportMIFAll(parcel, mif);
            System.IO.File.Delete(mif);
            var page = new velriTo._ctrlObjectPoints(true);
            Ui.Host(page);
            // Lambdas cannot capture out parameters in C#, so the parcel is copied to a local
            // before RefreshPage is wrapped in one.
            ALLObjectInfoItem p = parcel;
            // The refresh may raise forms; every one of them is answered OK.
            Ui.Dialogs(() => ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(p, null), f => Ui.Press(f, DialogResult.OK));
            return page;
        }

        /// <summary>
        /// The composition page's Add dialog creates a child parcel whose number, name code and
        /// declared area are stored.
        /// </summary>
        [Fact]
        public void CompositionPageAddsAParcelOfTheSingleHoldingThroughItsDialog()
        {
            ALLFileInfoItem file = NewCase("ЕЗП");
            ALLObjectInfoItem ezp = NewParcel(file, "77:01:0001001:10");
            var page = new velriTo._ctrlParcelChilds();
            Refresh(page, ezp);
            var grid = Grid(page, "pgEZP");
            // A new parcel has no children, so the grid starts with no data rows; after the dialog
            // it must hold exactly one.
            Assert.Equal(0, grid.DataRowsCount);

            // The handler fills the add dialog's fields by control name and saves.
            Ui.Dialogs(() => grid.DoPropEvent(ZUDPropActions.Add), f =>
            {
                Ui.Get<alvaVel.ucText>(f, "ucZUNumber").ucTextValue = "77:01:0001001:11";
                Ui.Get<alvaVel.ucText>(f, "ucKvartal").ucTextValue = "77:01:0001001";
                var name = Ui.Get<alvaVel.ucTextSprCODE>(f, "ucName");
                // The code and the shown text of the name picker are set separately; the stored
                // name code asserted below comes from ucCODE.
                name.ucCODE = "03";
                name.ucTextValue = "Обособленный участок";
                Ui.Get<alvaVel.ucText>(f, "ucSquareAvowed").ucDoubleValue = 500;
                Ui.Get<Button>(f, "btnSave").PerformClick();
            });
            Assert.Equal(1, grid.DataRowsCount);
            // The page is closed before reading the child back.
            page.FindForm().Close();

            // Single fails if the save made no child or more than one.
            ALLObjectInfoItem child = ezp.GetChildList(true).Single();
            Assert.Equal("77:01:0001001:11", child.zuVellenixlNumber);
            Assert.Equal("03", child.zuNameCode);
            Assert.Equal(500, child.zuDeclaredSquare);
            Assert.True(file.Del());
        }

        /// <summary>
        /// The parts page's Add dialog stores every field of a part. Its Edit dialog then shows the
        /// same part and changes only the area.
        /// </summary>
        [Fact]
        public void PartsPageAddsAnEncumberedPartAndChangesItsAreaThroughItsDialog()
        {
            ALLFileInfoItem file = NewCase("Части");
            ALLObjectInfoItem parcel = NewParcel(file, ":ЗУ1");
            var page = new velriTo._ctrlParcelParts();
            Refresh(page, parcel);
            var grid = Grid(page, "pgParts");

            // The Add dialog for a part: number, area, inaccuracy, encumbrance text and its
            // classifier code, then Сохранить.
            Ui.Dialogs(() => grid.DoPropEvent(ZUDPropActions.Add), f =>
            {
                Ui.Get<alvaVel.ucText>(f, "ucNum").ucTextValue = "чзу1";
                Ui.Get<alvaVel.ucTextCalc>(f, "ucSquare").ucDoubleValue = 150;
                Ui.Get<alvaVel.ucTextCalc>(f, "ucDelta").ucDoubleValue = 4.3;
                Ui.Get<alvaVel.ucText>(f, "ucDesc").ucTextValue = "Сервитут проезда";
                var code = Ui.Get<alvaVel.ucTextSprCODE>(f, "ucDescCode");
                code.ucCODE = "022001000000";
                code.ucTextValue = "Сервитут";
                Ui.Get<Button>(f, "btnSave").PerformClick();
            });
            Assert.Equal(1, grid.DataRowsCount);
            ALLObjPartInfoItem part = parcel.GetPartList().Single();
            Assert.Equal("чзу1", part.partNumberRecord);
            Assert.Equal(150, part.partSquare);
            Assert.Equal(4.3, part.partInaccuracy);
            Assert.Equal("Сервитут проезда", part.partEncumbranceName);
            Assert.Equal("022001000000", part.partEncumbranceType);

            // Свойства: the same dialog shows the part; a new area is kept and shown in its row.
            grid.SelectRow(grid.HeadRowsCount);
            // Captured inside the handler and checked after the dialog closes, showing the edit
            // dialog was loaded with the stored part.
            string shown = null;
            Ui.Dialogs(() => grid.DoPropEvent(ZUDPropActions.Edit), f =>
            {
                shown = Ui.Get<alvaVel.ucText>(f, "ucDesc").ucTextValue;
                Ui.Get<alvaVel.ucTextCalc>(f, "ucSquare").ucDoubleValue = 160;
                Ui.Get<Button>(f, "btnSave").PerformClick();
            });
            Assert.Equal("Сервитут проезда", shown);
            Assert.Equal(160, parcel.GetPartList().Single().partSquare);
            // The inaccuracy is still 4.3 after changing only the area, so the edit keeps fields
            // it did not touch.
            Assert.Equal(4.3, parcel.GetPartList().Single().partInaccuracy);
            page.FindForm().Close();
            Assert.True(file.Del());
        }

        /// <summary>
        /// An adjacent parcel added from inside the point dialog is stored against that point.
        /// </summary>
        [Fact]
        public void PointDialogOfThePointsPageKeepsAnAdjacentParcelThatItsOwnDialogGives()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem parcel;
            // Answers any other form with OK.
            Action<Form> ok = f => Ui.Press(f, DialogResult.OK);
            Control page = PointsPageOfATriangle(out file, out parcel);
            // A natural-person subject to act as the adjacent parcel's owner; its id is what the
            // adjacent record must keep.
            itSubjectItem owner = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Сидоров", "Иван", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            var grid = Grid(page, "pgPoints");
            // Selects the first point row; its tag is the point the adjacent record will be
            // attached to.
            grid.SelectRow(grid.HeadRowsCount);
            var point = (aldeLia.geomPointItem)grid.GetTag(grid.HeadRowsCount);

            // Свойства of the first point; in its dialog Смежные участки → Добавить, then Сохранить in both.
            Ui.Dialogs(() => grid.DoPropEvent(ZUDPropActions.Edit), f =>
            {
                if (f is velriTo._frmEditSmegZu)
                {
                    Ui.Get<alvaVel.ucText>(f, "ucKN").ucTextValue = "77:01:0001001:7";
                    var who = Ui.Get<alvaVel.ucTextSpr>(f, "ucOwner");
                    who.ucValue = owner.nSubjectID;
                    who.ucTextValue = "Сидоров Иван";
                    Ui.Get<alvaVel.ucTextSprCODE>(f, "ucRigth").ucTextValue = "Собственность";
                    // Confirms the adjacent-parcel dialog; the ucValue set above is the owner id
                    // checked after the page closes.
                    Ui.Get<Button>(f, "btnOk").PerformClick();
                }
                else if (f is velriTo._frmEditPoints)
                {
                    Ui.Get<aldeLia.ZUDPropGrid>(f, "pgSmegZU").DoPropEvent(ZUDPropActions.Add);
                    // By this line the nested dialog has been saved, so its grid holds exactly one
                    // row.
                    Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(f, "pgSmegZU").DataRowsCount);
                    Ui.Press(f, DialogResult.OK);
                }
                else ok(f);
            });
            page.FindForm().Close();

            // Adjacent records are looked up by the point's id with the ObjectPoint parent type.
            ALLSmegZUInfoItem adjacent = ALLSmegZUInfoItem.GetList(file, point.Id, ALLSmegZUParentType.ObjectPoint).Single();
            Assert.Equal("77:01:0001001:7", adjacent.smegKn);
            Assert.Equal(owner.nSubjectID, adjacent.smegIdOwner);
            Assert.Equal("Собственность", adjacent.smegRigth);
            Assert.True(file.Del());
        }

        /// <summary>The Границы page of the triangle imported on its Точки page.</summary>
        static Control SegmentsPageOfATriangle(out ALLFileInfoItem file, out ALLObjectInfoItem parcel)
        {
            // Builds the points page, which imports the triangle and stores its points, and closes
            // it. The segments page then works on that stored geometry.
            PointsPageOfATriangle(out file, out parcel).FindForm().Close();
            var page = new velriTo._ctrlObjectSegments();
            Ui.Host(page);
            // Same copy of the out parameter as in PointsPageOfATriangle, for capture by the
            // lambda.
            ALLObjectInfoItem p = parcel;
            Ui.Dialogs(() => ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(p, null), f => Ui.Press(f, DialogResult.OK));
            return page;
        }

        /// <summary>Свойства of the selected sides; in the segment dialog the adjacent parcels' grid does one action
        /// (its dialog filled by adjacent), then Сохранить; message boxes are answered Да.</summary>
        static void SideDialog(aldeLia.ZUDPropGrid sides, ZUDPropActions action, Action<Form> adjacent)
        {
            // Edit always opens the segment dialog for the selected sides; the action parameter
            // only decides what its adjacent grid does.
            Ui.Dialogs(() => sides.DoPropEvent(ZUDPropActions.Edit), f =>
            {
                // For the adjacent-parcel dialog the caller's filler runs and the dialog is
                // confirmed; Del never opens it, so null is passed there.
                if (f is velriTo._frmEditSmegZu) { adjacent(f); Ui.Get<Button>(f, "btnOk").PerformClick(); }
                else if (f is velriTo._frmEditSegments)
                {
                    var smeg = Grid(f, "pgSmegZU");
                    // Selects the first existing adjacent row so Edit and Del act on it; with no
                    // rows, Add needs no selection.
                    if (smeg.DataRowsCount > 0) smeg.SelectRow(smeg.HeadRowsCount);
                    smeg.DoPropEvent(action);
                    Ui.Press(f, DialogResult.OK);
                }
                else Ui.Press(f, DialogResult.Yes, DialogResult.OK);
            });
        }

        /// <summary>
        /// Returns a filler for the adjacent-parcel dialog. The owner's shown text comes from
        /// GetSubjectName so it matches what the boundary grid later displays.
        /// </summary>
        static Action<Form> Adjacent(string kn, itSubjectItem owner)
        {
            return f =>
            {
                Ui.Get<alvaVel.ucText>(f, "ucKN").ucTextValue = kn;
                var who = Ui.Get<alvaVel.ucTextSpr>(f, "ucOwner");
                who.ucValue = owner.nSubjectID;
                who.ucTextValue = itSubjectItem.GetSubjectName(owner.nSubjectID);
                Ui.Get<alvaVel.ucTextSprCODE>(f, "ucRigth").ucTextValue = "Собственность";
            };
        }

        /// <summary>
        /// Adds a fresh natural-person subject for each test that needs an owner.
        /// </summary>
        static itSubjectItem Owner()
        {
            return itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Петров", "Пётр", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
        }

        /// <summary>
        /// Adjacent records of a side are keyed by the segment id with the ctSegment parent type.
        /// </summary>
        static ALLSmegZUInfoItem[] AdjacentOf(ALLFileInfoItem file, geomSegmentItem side)
        {
            return ALLSmegZUInfoItem.GetList(file, side.segId, ALLSmegZUParentType.ctSegment);
        }

        /// <summary>
        /// One side's adjacent parcel is added, edited and deleted through the segment dialog. Both
        /// the stored records and the grid's fifth column are checked after each step.
        /// </summary>
        [Fact]
        public void SegmentDialogOfTheBoundaryPageAddsEditsAndDeletesAnAdjacentParcel()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem parcel;
            Control page = SegmentsPageOfATriangle(out file, out parcel);
            itSubjectItem owner = Owner();
            var grid = Grid(page, "pgSegments");
            // First data row, i.e. the first side of the triangle.
            int row = grid.HeadRowsCount;
            grid.SelectRow(row);
            var side = (geomSegmentItem)grid.GetTag(row);

            SideDialog(grid, ZUDPropActions.Add, Adjacent("77:01:0001001:8", owner));
            ALLSmegZUInfoItem kept = AdjacentOf(file, side).Single();
            Assert.Equal("77:01:0001001:8", kept.smegKn);
            Assert.Equal(owner.nSubjectID, kept.smegIdOwner);
            // Column 4 shows the adjacent parcel as its number, " - " and the owner's name.
            Assert.Equal("77:01:0001001:8 - " + itSubjectItem.GetSubjectName(owner.nSubjectID), grid.GetValue(row, 4));

            SideDialog(grid, ZUDPropActions.Edit, f => Ui.Get<alvaVel.ucTextSprCODE>(f, "ucRigth").ucTextValue = "Аренда");
            Assert.Equal("Аренда", AdjacentOf(file, side).Single().smegRigth);
            // Same id after the edit: the record was changed in place, not replaced.
            Assert.Equal(kept.Id, AdjacentOf(file, side).Single().Id);

            SideDialog(grid, ZUDPropActions.Del, null);
            Assert.Empty(AdjacentOf(file, side));
            // With the record deleted the side's adjacent column is an empty string.
            Assert.Equal("", grid.GetValue(row, 4));
            page.FindForm().Close();
            Assert.True(file.Del());
        }

        /// <summary>
        /// Two sides get the same new adjacent parcel. Answering Да drops the parcel the first side
        /// already had.
        /// </summary>
        [Fact]
        public void SegmentDialogOfTwoSidesGivesBothTheNewAdjacentParcelAndDropsTheOldOneWhenAnsweredYes()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem parcel;
            Control page = SegmentsPageOfATriangle(out file, out parcel);
            itSubjectItem owner = Owner();
            var grid = Grid(page, "pgSegments");
            // The tags of the first two data rows are read before any selection changes, so each
            // side can be checked on its own afterwards.
            var sides = new[] { (geomSegmentItem)grid.GetTag(grid.HeadRowsCount), (geomSegmentItem)grid.GetTag(grid.HeadRowsCount + 1) };
            grid.SelectRow(grid.HeadRowsCount);
            // First only the first side gets an adjacent parcel, the one that must later be
            // dropped.
            SideDialog(grid, ZUDPropActions.Add, Adjacent("77:01:0001001:5", owner));

            // Both sides selected: the parcel added goes to both; asked, Да drops the first's old one.
            grid.SelectRow(grid.HeadRowsCount + 1);
            SideDialog(grid, ZUDPropActions.Add, Adjacent("77:01:0001001:9", owner));
            // Exactly one number on each side: the old one on the first side is gone and the new
            // one is on both.
            Assert.Equal(new[] { "77:01:0001001:9" }, AdjacentOf(file, sides[0]).Select(x => x.smegKn));
            Assert.Equal(new[] { "77:01:0001001:9" }, AdjacentOf(file, sides[1]).Select(x => x.smegKn));
            page.FindForm().Close();
            Assert.True(file.Del());
        }

        /// <summary>
        /// The contour dialog's calculator buttons fill the area and its error, and Сохранить
        /// stores them.
        /// </summary>
        [Fact]
        public void ContourDialogOfThePointsPageKeepsTheAreaAndAccuracyItsCalculatorsGive()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem parcel;
            Control page = PointsPageOfATriangle(out file, out parcel);
            var contours = Grid(page, "pgContours");
            var contour = (geomContourItem)contours.GetTag(contours.HeadRowsCount);
            // Three stored points plus the closing row that repeats the first give 4 rows.
            Assert.Equal(4, Grid(page, "pgPoints").DataRowsCount);

            // Свойства of the contour: the area's and the error's calculator buttons, the error dialog's OK, Сохранить.
            Ui.Dialogs(() => contours.DoPropEvent(ZUDPropActions.Edit), f =>
            {
                if (f is velriTo._frmEditContur)
                {
                    Ui.Get<alvaVel.ucText>(f, "ucNum").ucTextValue = "1";
                    // Pressing each calculator's select button fills its field; the test then
                    // expects the computed 600 and its error rather than typed values.
                    Ui.Get<ToolStripButton>(Ui.Get<alvaVel.ucTextCalc>(f, "ucSquare"), "btnSelect").PerformClick();
                    Ui.Get<ToolStripButton>(Ui.Get<alvaVel.ucTextCalc>(f, "ucError"), "btnSelect").PerformClick();
                    // Saves the contour dialog; other forms raised meanwhile are answered by the
                    // else branch.
                    Ui.Get<Button>(f, "button1").PerformClick();
                }
                else Ui.Press(f, DialogResult.Yes, DialogResult.OK);
            });
            page.FindForm().Close();

            // 600 m² of the triangle; for a settlement parcel (mt = 0.1 m) 3.5 * 0.1 * √600.
            geomContourItem kept = geomContourItem.GetContourList(parcel.Id, geomContourTypeObject.Object, parcel.zuVellenixlNumber)
                .Single(c => c.Id == contour.Id);
            Assert.Equal(600, kept.cnArea);
            // √600 ≈ 24.495, times 0.35 ≈ 8.573, kept as 8.57.
            Assert.Equal(8.57, kept.cnInaccuracy);
            Assert.Equal("1", kept.cnNumberRecord);
            Assert.True(file.Del());
        }
            /// <summary>
            /// The coordinate prefix saved in its dialog shows again when the dialog reopens. A
            /// point added under the demo limit does not reach storage.
            /// </summary>
            [Fact]
        public void PointsPageKeepsThePrefixOfItsDialogAndTheDemoLimitRefusesAFourthPoint()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem parcel;
            Control page = PointsPageOfATriangle(out file, out parcel);
            var prefix = Ui.Get<ToolStripButton>(page, "btnPrefix");

            // Префикс: the coordinates' leading digits typed and saved, shown again when it opens next.
            Ui.Dialogs(() => prefix.PerformClick(), f =>
            {
                var x = Ui.Get<TextBox>(f, "tbPrefX");
                x.Text = "5400";
                // Setting Text from code leaves TextBox.Modified false, as user typing would not,
                // so it is set by hand for code that checks Modified.
                x.Modified = true;
                Ui.Get<TextBox>(f, "tbPrefY").Text = "2100";
                Ui.Get<Button>(f, "btnSave").PerformClick();
            });
            string[] shown = null;
            Ui.Dialogs(() => prefix.PerformClick(), f =>
            {
                shown = new[] { Ui.Get<TextBox>(f, "tbPrefX").Text, Ui.Get<TextBox>(f, "tbPrefY").Text };
                // Cancel closes the second opening without changing the prefix it was read from.
                Ui.Press(f, DialogResult.Cancel);
            });
            Assert.Equal(new[] { "5400", "2100" }, shown);

            // Добавить: a fourth point given in the point dialog is not stored under the demo login.
            var grid = Grid(page, "pgPoints");
            Ui.Dialogs(() => grid.DoPropEvent(ZUDPropActions.Add), f =>
            {
                if (!(f is velriTo._frmEditPoints)) { Ui.Press(f, DialogResult.OK); return; }
                // Сохранить is for an existing point; a new one goes in with Добавить, then Отменить.
                var dlg = (velriTo._frmEditPoints)f;
                // The point dialog's Num, X and Y properties are set directly; tbY is then marked
                // modified as a user edit would.
                dlg.Num = "4";
                dlg.X = 5400010;
                dlg.Y = 2100020;
                Ui.Get<TextBox>(f, "tbY").Modified = true;
                Ui.Get<Button>(f, "btnAdd").PerformClick();
                Ui.Press(f, DialogResult.Cancel);
            });
            // Still 4 rows: the three points and the closing row, the same count as before
            // Добавить.
            Assert.Equal(4, grid.DataRowsCount);
            page.FindForm().Close();
            // Three stored points after the attempt, so the fourth was not kept.
            Assert.Equal(3, aldeLia.geomPointItem.GetObjectPoints(parcel.Id).Length);
            Assert.True(file.Del());
        }

        /// <summary>The parcel's tab page as the register builds it: its toolbar over the named page, in edit mode.</summary>
        static velriTo.ctrlParcelTopButtons Toolbar(ALLObjectInfoItem parcel, string name, UserControl page)
        {
            // Two controls share one tab: the toolbar registered as ObjectTopButtons and the page
            // under the given name. ChangeZUDControl then shows both.
            var tab = new ctrlTabPage("ЗУ");
            var top = new velriTo.ctrlParcelTopButtons();
            tab.AddZUDControl("ObjectTopButtons", top);
            tab.AddZUDControl(name, page);
            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(tab);
            // Hosts the tab control so the page can later be closed through FindForm.
            Ui.Host(tabs);
            tab.ChangeZUDControl(name, "ObjectTopButtons");
            // Loads the parcel into the shown controls before edit mode is chosen.
            tab.RefreshControl(parcel, null, null);
            Ui.Get<RadioButton>(top, "rbModeEdit").PerformClick();
            return top;
        }

        /// <summary>
        /// Writes a MIF with the standard header and the given regions. When mid is given, it also
        /// writes a same-named .mid holding one data row per region for the single KN column.
        /// </summary>
        static string Mif(string regions, string mid)
        {
            string mif = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Unique("r") + ".mif");
            System.IO.File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\n" + regions);
            // The .mid is written in Windows-1251, the Cyrillic code page; with mid null no .mid
            // exists and the regions have no names.
            if (mid != null) System.IO.File.WriteAllText(System.IO.Path.ChangeExtension(mif, ".mid"), mid, System.Text.Encoding.GetEncoding(1251));
            return mif;
        }

        /// <summary>
        /// Each MIF region becomes a child parcel with its points, adjusted area and area error,
        /// all with the kind and method chosen in the dialog.
        /// </summary>
        [Fact]
        public void ToolbarImportMakesEachMifRegionAParcelOfTheSingleHoldingWithItsPointsAndAreas()
        {
            new velriTo.ucMain().Dispose();
            ALLFileInfoItem file = NewCase("Импорт ЕЗП");
            ALLObjectInfoItem parcel = NewParcel(file, "77:01:0001001:20");
            // Two closed regions: the triangle of area 600, and (100,0), (120,0), (120,30) with
            // legs 20 and 30, area 20*30/2 = 300.
            string mif = Mif("Region 1\n  4\n0 0\n30 0\n30 40\n0 0\nRegion 1\n  4\n100 0\n120 0\n120 30\n100 0\n", null);
            var page = new velriTo._ctrlParcelChilds();
            var top = Toolbar(parcel, "ObjectEZP", page);

            // Импорт ЕЗП: the file, the points' kind and method, the area's error; Импорт.
            Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(top, "tsmiImport").PerformClick(), f =>
            {
                // Only the import dialog is filled; any other form raised around it is answered
                // OK.
                if (!(f is velriTo.EditEZPPointsDlg)) { Ui.Press(f, DialogResult.OK); return; }
                Ui.Get<TextBox>(f, "tbOMSDesc").Text = mif;
                Ui.Get<ComboBox>(f, "cbKind").Text = "Долговременный межевой знак";
                Ui.Get<ComboBox>(f, "cbMethod").Text = "Триангуляция";
                Ui.Get<CheckBox>(f, "cbSquare").Checked = true;
                Ui.Get<Button>(f, "btnOk").PerformClick();
            });
            // Only the .mif is deleted, as no .mid was written for this test.
            System.IO.File.Delete(mif);
            Assert.Equal(2, Grid(page, "pgEZP").DataRowsCount);
            page.FindForm().Close();

            // Unnamed regions are named after the parcel; 600 and 300 m², errors 3.5 * 0.1 * √S.
            ALLObjectInfoItem[] kids = parcel.GetChildList(true).OrderBy(c => c.zuVellenixlNumber).ToArray();
            Assert.Equal(new[] { "77:01:0001001:20:ЗУ1", "77:01:0001001:20:ЗУ2" }, kids.Select(c => c.zuVellenixlNumber));
            Assert.Equal(new[] { 600.0, 300.0 }, kids.Select(c => c.zuAdjustSquare));
            // √600*0.35 ≈ 8.573 gives 8.57, and √300*0.35 ≈ 17.321*0.35 ≈ 6.062 gives 6.06.
            Assert.Equal(new[] { 8.57, 6.06 }, kids.Select(c => c.zuErrorSquare));
            aldeLia.geomPointItem[] points = aldeLia.geomPointItem.GetObjectPoints(kids[1].Id);
            // The second region's closing vertex is not stored again, leaving three points whose X
            // values are the MIF's first coordinates.
            Assert.Equal(new[] { 100.0, 120.0, 120.0 }, points.Select(x => x.pntX));
            Assert.All(points, x => Assert.Equal("Долговременный межевой знак", x.pntKind));
            Assert.All(points, x => Assert.Equal("Триангуляция", x.pntMethod));
            Assert.True(file.Del());
        }

        /// <summary>
        /// A MIF region named in its .mid becomes a part of the parcel with its points, computed
        /// area and error, and the encumbrance typed in the dialog.
        /// </summary>
        [Fact]
        public void ToolbarPartImportMakesANamedMifRegionAPartWithItsPointsAreaAndEncumbrance()
        {
            new velriTo.ucMain().Dispose();
            ALLFileInfoItem file = NewCase("Импорт ЧЗУ");
            ALLObjectInfoItem parcel = NewParcel(file, ":ЗУ1");
            // The .mid's one row, "чзу1", becomes the part's record number.
            string mif = Mif("Region 1\n  4\n0 0\n30 0\n30 40\n0 0\n", "\"чзу1\"\n");
            var page = new velriTo._ctrlParcelParts();
            var top = Toolbar(parcel, "ObjectParts", page);

            // Импорт ЧЗУ: the file, the part's encumbrance, its area and error counted; Импорт.
            Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(top, "btnImportPart").PerformClick(), f =>
            {
                if (!(f is velriTo.EditPartPointsDlg)) { Ui.Press(f, DialogResult.OK); return; }
                Ui.Get<TextBox>(f, "tbOMSDesc").Text = mif;
                Ui.Get<TextBox>(f, "tbDesc").Text = "Охранная зона ЛЭП";
                Ui.Get<CheckBox>(f, "cbAdjust").Checked = true;
                Ui.Get<CheckBox>(f, "cbSquare").Checked = true;
                Ui.Get<Button>(f, "btnOk").PerformClick();
            });
            System.IO.File.Delete(mif);
            // Both files are removed because this test wrote a .mid.
            System.IO.File.Delete(System.IO.Path.ChangeExtension(mif, ".mid"));
            Assert.Equal(1, Grid(page, "pgParts").DataRowsCount);
            page.FindForm().Close();

            ALLObjPartInfoItem part = parcel.GetPartList().Single();
            Assert.Equal("чзу1", part.partNumberRecord);
            Assert.Equal("Охранная зона ЛЭП", part.partEncumbranceName);
            // The triangle's area 600 and its error 8.57 come from the dialog's counting options,
            // since neither is typed.
            Assert.Equal(600, part.partSquare);
            Assert.Equal(8.57, part.partInaccuracy);
            // Three points for the part: the closing vertex is not stored twice.
            Assert.Equal(3, aldeLia.geomPointItem.GetObjectPartPoints(part.Id).Length);
            Assert.True(file.Del());
        }

        /// <summary>The parcel's Реквизиты page on its tab in ПК КИ's main window, as the register shows it.</summary>
        static velriTo.ctrlParcel ParcelPage(exeZU.MainForm main, ALLObjectInfoItem parcel)
        {
            // Same tab layout as Toolbar but without the toolbar, placed on the main window passed
            // in so the page has a form.
            var tab = new ctrlTabPage("ЗУ");
            var page = new velriTo.ctrlParcel();
            tab.AddZUDControl("Object", page);
            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(tab);
            main.Controls.Add(tabs);
            tab.ChangeZUDControl("Object");
            // Loads the parcel into the Object page now shown on the tab.
            tab.RefreshControl(parcel);
            return page;
        }

        /// <summary>Presses one of the buttons (btnSelect, btnClear, btnDoc) of the page's picker field.</summary>
        static void Press(Control page, string field, string button)
        {
            // Finds the field control by name, then the toolbar button inside it.
            Ui.Get<ToolStripButton>(Ui.Get<Control>(page, field), button).PerformClick();
        }

        /// <summary>Сохранить, which the page's checks have enabled (the window is not shown, so its handler is called).</summary>
        static void Save(Control page)
        {
            Assert.True(Ui.Get<Button>(page, "btSave").Enabled);
            Ui.Call(page, "btSave_Click", page, EventArgs.Empty);
        }

        /// <summary>
        /// A document in the case with the given name. The number and date given here are what the
        /// address test expects in the field's document text.
        /// </summary>
        static ALLDocInfoItem NewDoc(ALLFileInfoItem file, string name)
        {
            return new ALLDocInfoItem(file, -1, name, -1, "", "3", "", new DateTime(2024, 6, 7), DateTime.MinValue, 1, "",
                true, 10296, "", DateTime.MinValue, DateTime.MinValue, false, false, false, false, false, false, false, false, false, false);
        }

        /// <summary>
        /// Clears any selection so exactly one item, the named one, is selected; Single throws if
        /// the name is missing or repeated.
        /// </summary>
        static void LinkDoc(Form f, string name)
        {
            ListView list = Ui.Get<ListView>(f, "lvList");
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
            Ui.Press(f, DialogResult.OK);
        }

        /// <summary>
        /// The address picked in its dialog and its linked document are stored on save, and
        /// Очистить then removes both.
        /// </summary>
        [Fact]
        public void ParcelAddressIsPickedWithItsDocumentKeptOnSaveAndClearedWithIt()
        {
            ALLFileInfoItem file = NewCase("Адрес ЗУ");
            ALLObjectInfoItem parcel = NewParcel(file, ":ЗУ1", "69:40:0100001");
            ALLDocInfoItem doc = NewDoc(file, "Постановление об адресе");
            // The main window is disposed when the block ends, taking the tab and page with it.
            using (var main = new exeZU.MainForm())
            {
                var page = ParcelPage(main, parcel);
                // The address field's picker: region, city, street and house in the address dialog.
                Ui.Dialogs(() => Press(page, "ucAddr", "btnSelect"), f =>
                {
                    // The address dialog's classifier control holds one text field per level.
                    var kladr = ((velriTo._EditObjectPlaceDlg)f).refKLADR1;
                    // Each entry is "field:name:short", split into the control name, the level's
                    // name and its short type.
                    foreach (var v in new[] { "tbRegion:Тверская:обл", "tbCity:Тверь:г", "tbStreet:Ленина:ул", "tbLevel1:5:д" }.Select(x => x.Split(':')))
                    {
                        var level = Ui.Get<alvaVel.ucTextDouble>(kladr, v[0]);
                        level.ucTextName = v[1];
                        level.ucTextShort = v[2];
                    }
                    Ui.Press(f, DialogResult.OK);
                });
                Assert.Equal("Тверская обл, г.Тверь, ул.Ленина, д.5", Ui.Get<alvaVel.ucTextSprCODE>(page, "ucAddr").ucTextValue);
                // Links the named document to the address through the field's document button.
                Ui.Dialogs(() => Press(page, "ucAddr", "btnDoc"), f => LinkDoc(f, "Постановление об адресе"));
                Assert.Equal("Постановление об адресе, № 3 от 07.06.2024", Ui.Get<alvaVel.ucTextSprCODE>(page, "ucAddr").ucDOC);
                Save(page);
                ALLObjectInfoItem kept = file.GetObjectByID(parcel.Id);
                // The stored address is '#'-separated; its third field holds the region as name
                // and short type joined by '%'.
                Assert.Equal("Тверская%обл", kept.zuAddress.Split('#')[2]);
                Assert.Equal("Тверская обл, г.Тверь, ул.Ленина, д.5", refKLADR.GetAdressView(kept.zuAddress));
                // The linked document's id is kept with the address.
                Assert.Equal(doc.Id, kept.zuAddressDocId);

                // Очистить empties the field with its document; saved, both go.
                Press(page, "ucAddr", "btnClear");
                Save(page);
            }
            // Read after the window is disposed, from what the last Save stored: an empty address
            // and int.MinValue for the document id.
            Assert.Equal("", file.GetObjectByID(parcel.Id).zuAddress);
            Assert.Equal(int.MinValue, file.GetObjectByID(parcel.Id).zuAddressDocId);
            Assert.True(file.Del());
        }

        /// <summary>
        /// The permitted-use code is picked through the old and then the new classifier menu and
        /// stored after each save.
        /// </summary>
        [Fact]
        public void PermittedUseIsPickedFromTheOldAndTheNewClassifierAndKeptOnSave()
        {
            ALLFileInfoItem file = NewCase("ВРИ");
            ALLObjectInfoItem parcel = NewParcel(file, ":ЗУ1", "69:40:0100001");
            using (var main = new exeZU.MainForm())
            {
                var page = ParcelPage(main, parcel);
                // Two picks in turn, each with its menu name and the code to choose; the second
                // overwrites the first.
                foreach (var pick in new[] { new { Menu = "tsOldUse", Code = "141001000000" }, new { Menu = "tsNewUse", Code = "214001001004" } })
                {
                    Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(page, pick.Menu).PerformClick(), f =>
                    {
                        var spr = Ui.Get<alvaVel.ucTextGridCODE>(f, "ucSpr");
                        // The picker's current record is set to the record whose code matches;
                        // Single fails if the classifier lacks it.
                        spr.Current = new kiCommonType.dictUtilizationCode(pick.Code).Records.Single(r => r.Code == pick.Code);
                        Ui.Press(f, DialogResult.OK);
                    });
                    // Saving after each pick shows each menu's code is stored, not only the last
                    // one.
                    Save(page);
                    Assert.Equal(pick.Code, file.GetObjectByID(parcel.Id).zuUtilizationCode);
                }
                // The page shows the new classifier's name for the code it keeps.
                Assert.Equal("Садоводство", Ui.Get<alvaVel.ucTextSprCODE>(page, "ucCodePermis").ucTextValue);
            }
            Assert.True(file.Del());
        }

        /// <summary>The formula picker: the list refreshed, the named formula selected, Выбрать.</summary>
        static void PickFormula(Form f, string name)
        {
            // The list is refreshed by calling its handler by name so it holds current formulas,
            // including one just created.
            var list = Ui.Get<kiCommonType.refFormula>(f, "refFormula");
            Ui.Call(list, "OnRefEvent", null, aldeLia.ZUDRefActions.Refresh);
            list.RefView.Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
            list.btnOk.PerformClick();
        }

        /// <summary>
        /// A permitted-use entry added in its list, its document and a formula are stored on save.
        /// A cleared formula is then restored by Отменить without being stored.
        /// </summary>
        [Fact]
        public void PermittedUseWithItsDocumentAndFormulaAreKeptOnSaveAndCancelUndoesAClearedFormula()
        {
            ALLFileInfoItem file = NewCase("ВРИ документ");
            ALLObjectInfoItem parcel = NewParcel(file, ":ЗУ1", "69:40:0100001");
            ALLDocInfoItem doc = NewDoc(file, "Градостроительный план");
            // Unique texts keep the new list entry and formula from colliding with rows left by
            // earlier runs.
            string use = Unique("Для ИЖС ");
            var formula = new itFormulaItem(Unique("Ф1-"), "S = Sд ± Δ");
            using (var main = new exeZU.MainForm())
            {
                var page = ParcelPage(main, parcel);
                // Разрешенное использование: in its list a new one is added in place and taken with OK.
                Ui.Dialogs(() => Press(page, "ucPermisUse", "btnSelect"), f =>
                {
                    var list = Ui.Get<aldeLia.ZUDRefEdit>(f, "refRIClass");
                    // Add on the list opens its inline edit box; Enter in that box commits the
                    // typed text.
                    Ui.Call(list, "PreprocessRefEvent", aldeLia.ZUDRefActions.Add);
                    var edit = Ui.Get<TextBox>(list, "tbEdit");
                    edit.Text = use;
                    Ui.Call(list, "tbEdit_KeyPress", edit, new KeyPressEventArgs('\r'));
                    // Processes pending window messages so the committed entry is in place before
                    // OK takes it.
                    Application.DoEvents();
                    Ui.Get<Button>(list, "btnOk").PerformClick();
                });
                Ui.Dialogs(() => Press(page, "ucPermisUse", "btnDoc"), f => LinkDoc(f, "Градостроительный план"));
                // Picks the formula created above by its unique name.
                Ui.Dialogs(() => Press(page, "ucFormula", "btnSelect"), f => PickFormula(f, formula.Name));
                Save(page);
                ALLObjectInfoItem kept = file.GetObjectByID(parcel.Id);
                // The typed permitted-use text is stored in zuDKK.
                Assert.Equal(use, kept.zuDKK);
                Assert.Equal(doc.Id, kept.zuUtilizationDocId);
                Assert.Equal("S = Sд ± Δ", kept.zuFormula);

                // The formula cleared, then Отменить: the page shows the kept one again, nothing is stored.
                Press(page, "ucFormula", "btnClear");
                Assert.Equal("", Ui.Get<alvaVel.ucTextSprCODE>(page, "ucFormula").ucTextValue);
                // Clearing marks the page changed; after Отменить it reports no change again.
                Assert.True(((IALLDataChange)page).IsDataChanged());
                Ui.Call(page, "btCancel_Click", page, EventArgs.Empty);
                Assert.Equal("S = Sд ± Δ", Ui.Get<alvaVel.ucTextSprCODE>(page, "ucFormula").ucTextValue);
                Assert.False(((IALLDataChange)page).IsDataChanged());
            }
            // Read after the window is gone: the cleared formula never reached storage.
            Assert.Equal("S = Sд ± Δ", file.GetObjectByID(parcel.Id).zuFormula);
            // Deleting the formula raises a confirmation, answered Да.
            Ui.Dialogs(() => Assert.True(formula.Del()), f => Ui.Press(f, DialogResult.Yes));
            Assert.True(file.Del());
        }

        /// <summary>
        /// The error dialog counts the area error from the declared area with the formula option
        /// on, and saving stores the value and its formula text.
        /// </summary>
        [Fact]
        public void AreaErrorIsCountedFromTheDeclaredAreaWithItsFormulaAndKeptOnSave()
        {
            ALLFileInfoItem file = NewCase("Погрешность");
            ALLObjectInfoItem parcel = NewParcel(file, ":ЗУ1", "69:40:0100001");
            using (var main = new exeZU.MainForm())
            {
                var page = ParcelPage(main, parcel);
                // The error field's button: in its dialog the declared 1200 m² (settlement land, mt = 0.1 m), formula on, OK.
                Ui.Dialogs(() => Press(page, "ucSquareError", "btnSelect"), f =>
                {
                    // Chooses the declared area, the 1200 given to the parcel by NewParcel.
                    Ui.Get<RadioButton>(f, "rbSquareDecl").Checked = true;
                    // The formula option is on when the dialog opens; the test only checks it and
                    // does not set it.
                    Assert.True(Ui.Get<CheckBox>(f, "cbFormula").Checked);
                    Ui.Press(f, DialogResult.OK);
                });
                Save(page);
            }
            // 3.5 * 0.1 * √1200 = 12.12, kept rounded, the formula with it.
            ALLObjectInfoItem kept = file.GetObjectByID(parcel.Id);
            Assert.Equal(12, kept.zuErrorSquare);
            // The stored formula text shows the factors, the area and the rounded result.
            Assert.Equal("3.5*0.1*√1200=12", kept.zuFormula);
            Assert.True(file.Del());
        }

        /// <summary>A point as "number:X:Y".</summary>
        static string Point(aldeLia.geomPointItem x) { return x.pntNum + ":" + x.pntX + ":" + x.pntY; }

        /// <summary>The points as the grid lists them, the closing row included.</summary>
        static string Rows(aldeLia.ZUDPropGrid grid)
        {
            // Every row from the first data row to the last, each tag read as a point and joined
            // with spaces.
            return string.Join(" ", Enumerable.Range(grid.HeadRowsCount, grid.RowsCount - grid.HeadRowsCount)
                .Select(r => Point((aldeLia.geomPointItem)grid.GetTag(r))));
        }

        /// <summary>Answers the renumbering dialog with the first number and, if its options show, the rule; any other window OK.</summary>
        static Action<Form> Renumber(int num, bool first = true, bool clockwise = true)
        {
            // Only the renumbering dialog is filled: first number, where to go (rbFirst round the
            // contour, rbToEnd to its end) and direction. Every other form gets OK.
            return f =>
            {
                if (!(f is velriTo._frmRenamePointDlg)) { Ui.Press(f, DialogResult.OK); return; }
                Ui.Get<NumericUpDown>(f, "nudNum").Value = num;
                Ui.Get<RadioButton>(f, first ? "rbFirst" : "rbToEnd").Checked = true;
                Ui.Get<CheckBox>(f, "cbRoundClock").Checked = clockwise;
                Ui.Press(f, DialogResult.OK);
            };
        }

        /// <summary>
        /// Point 2 at (30,0) is selected and numbered 5. Clockwise round the contour gives
        /// (30,40)=6 and (0,0)=7; the other way gives (0,0)=6 and (30,40)=7. To the end it gives
        /// (30,40)=6 and leaves point 1 as it was.
        /// </summary>
        [Theory]
        [InlineData(true, true, "5:30:0 6:30:40 7:0:0 5:30:0")]
        [InlineData(true, false, "5:30:0 6:0:0 7:30:40 5:30:0")]
        [InlineData(false, true, "1:0:0 5:30:0 6:30:40 1:0:0")]
        public void RenumberingFromTheSelectedPointGoesRoundTheContourOrToItsEnd(bool first, bool clockwise, string rows)
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem parcel;
            Control page = PointsPageOfATriangle(out file, out parcel);
            var grid = Grid(page, "pgPoints");
            // The imported contour is listed with its closing row (its last point is marked Close, the list looks for IsEnd).
            Assert.Equal("1:0:0 2:30:0 3:30:40 1:0:0", Rows(grid));

            // Операции → Перенумеровать with the second point (30, 0) selected, from 5.
            grid.SelectRow(grid.HeadRowsCount + 1);
            Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(page, "btnRename").PerformClick(), Renumber(5, first, clockwise));
            Assert.Equal(rows, Rows(grid));
            page.FindForm().Close();
            // The first three rows leave out the closing row; both sides are sorted so the check
            // ignores storage order.
            Assert.Equal(rows.Split(' ').Take(3).OrderBy(x => x), aldeLia.geomPointItem.GetObjectPoints(parcel.Id)
                .Select(Point).OrderBy(x => x));
            Assert.True(file.Del());
        }

        /// <summary>
        /// Renumbering the whole object from 7 gives 7, 8 and 9 to the three points in grid order.
        /// </summary>
        [Fact]
        public void RenumberingTheObjectNumbersAllItsPointsOnFromTheGivenNumber()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem parcel;
            Control page = PointsPageOfATriangle(out file, out parcel);
            // Перенумеровать → Объект: its dialog asks only for the first number.
            Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(page, "toolStripMenuItem7").PerformClick(), Renumber(7));
            Assert.Equal("7:0:0 8:30:0 9:30:40 7:0:0", Rows(Grid(page, "pgPoints")));
            page.FindForm().Close();
            // The numbers are compared as strings sorted in order.
            Assert.Equal(new[] { "7", "8", "9" }, aldeLia.geomPointItem.GetObjectPoints(parcel.Id).Select(x => x.pntNum).OrderBy(x => x));
            Assert.True(file.Del());
        }

        /// <summary>
        /// Поменять XY exchanges X and Y of every point, e.g. (30,40) becomes (40,30), in the grid
        /// and in storage.
        /// </summary>
        [Fact]
        public void SwappingXYGivesEveryPointOfTheParcelTheOtherCoordinates()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem parcel;
            Control page = PointsPageOfATriangle(out file, out parcel);
            // Операции → Поменять XY.
            Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(page, "btnXY").PerformClick(), f => Ui.Press(f, DialogResult.OK));
            Assert.Equal("1:0:0 2:0:30 3:40:30 1:0:0", Rows(Grid(page, "pgPoints")));
            page.FindForm().Close();
            // Sorted strings, so the check does not depend on the order points are stored in.
            Assert.Equal(new[] { "1:0:0", "2:0:30", "3:40:30" }, aldeLia.geomPointItem.GetObjectPoints(parcel.Id)
                .Select(Point).OrderBy(x => x));
            Assert.True(file.Del());
        }
    }
}
