/*
 * Exercises the case pages for segments, measurements, complex works and contract details against
 * the shared test database. Each test builds a case and its objects through the data classes. It
 * then feeds them a small contour or typed values through the same import, grid actions and
 * dialogs a user would trigger. Finally it checks both the page's grid and what was stored. The
 * helpers work in order: NewCase supplies a map folder, NewObject and ImportTriangle give an
 * object its 30-40-50 contour, Show hosts a page and collects its message boxes, and Segments
 * reads the grid back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>ПК КИ: the segments and measurements pages of a case's objects, and the complex-works pages.</summary>
    [Collection("db")]
    public class SegmentsTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one. It prepares
        /// the database, sets the logged user, and fixes the thread culture to ru-RU so typed dates
        /// and numbers parse the same on any machine.
        /// </summary>
        public SegmentsTests()
        {
            Db.Use();
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        /// <summary>
        /// Appends the first eight hex digits of a new GUID, so case numbers from repeated runs, or
        /// rows left in the database, do not collide.
        /// </summary>
        static string Unique(string s) { return s + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Only the object number is given; the other arguments are left at the empty markers this
        /// code uses (-1, double.MinValue, empty strings).
        /// </summary>
        static ALLObjectInfoItem NewObject(ALLFileInfoItem file, aldeLia.ALLObjectType type, string num)
        {
            var obj = new ALLObjectInfoItem(file, type);
            obj.Save(ALLZUOperation.ooNewObject, num, "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, type, "", "", "");
            // The object is reloaded by id through its case, so the caller gets the item as the
            // case holds it rather than the unsaved instance.
            return file.GetObjectByID(obj.Id);
        }

        /// <summary>A contour imported from MIF as the points page's import does (a 30 x 40 triangle, demo limit of 3 points kept).</summary>
        static void ImportTriangle(ALLObjectInfoItem obj)
        {
            // Constructs and disposes the main control so its setup has run before the static
            // import below is called.
            new velriTo.ucMain().Dispose();
            string mif = Path.Combine(Path.GetTempPath(), Unique("c") + ".mif");
            // One region with four vertices, the last repeating the first. The sides are
            // (0,0)-(30,0) of length 30, (30,0)-(30,40) of length 40, and the closing side of
            // length 50 (a 3-4-5 triangle).
            File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  4\n0 0\n30 0\n30 40\n0 0\n");
            velriTo._ctrlObjectPoints.ImportMIFAll(obj, mif);
            // The temporary file is only needed for the import, so it is removed straight after.
            File.Delete(mif);
        }

        /// <summary>A case of the type whose map folder holds the cadastral quarter layer KK.tab, as the segments pages open it.</summary>
        static ALLFileInfoItem NewCase(ALLFileType type)
        {
            string dir = MapTests.TempDir();
            // The quarter layer is a single 200 x 200 square centred on the origin, so the whole
            // triangle lies inside it.
            MapTests.Ogr2ogr(dir + "KK", "\"POLYGON ((-100 -100,-100 100,100 100,100 -100,-100 -100))\",77:01:0001001\n");
            var file = new ALLFileInfoItem(type, "Границы");
            // The folder holding KK is passed to Save, so the case's map folder is the one just
            // filled.
            file.Save(Unique("С-"), "Границы", -1, -1, -1, dir, -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            return file;
        }

        /// <summary>Shows the page on a form and refreshes it with the object as its tab does; the message boxes it shows are kept.</summary>
        static List<string> Show(Control page, object obj)
        {
            var said = new List<string>();
            Ui.Host(page);
            // The handler keeps the text of every message box and presses OK. A box raised while
            // the page loads therefore cannot block the test, and the caller can assert there were
            // none.
            Ui.Dialogs(() =>
            {
                // Only object items are pushed into the page; any other value leaves the page
                // hosted but not refreshed.
                if (obj is ALLObjectInfoItem) ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage((ALLObjectInfoItem)obj, null);
                // Lets queued window messages run, so boxes posted during the refresh appear while
                // the handler is still listening.
                Application.DoEvents();
            }, f => { if (Ui.IsMessageBox(f)) { said.Add(Ui.Text(f)); Ui.Press(f, DialogResult.OK); } });
            return said;
        }

        /// <summary>
        /// Equality within 1e-6 for comparing computed bearings. GetHashCode returns 0 for every
        /// value, so near but unequal values land in the same bucket and are still compared by
        /// Equals.
        /// </summary>
        class Near : IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-6; }
            public int GetHashCode(double a) { return 0; }
        }

        static geomSegmentItem[] Segments(Control page)
        {
            var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgSegments");
            // Data rows follow the header rows, so indexes HeadRowsCount through HeadRowsCount +
            // DataRowsCount - 1 are read. Each row's tag is cast to its segment item, keeping grid
            // order.
            return Enumerable.Range(grid.HeadRowsCount, grid.DataRowsCount).Select(r => (geomSegmentItem)grid.GetTag(r)).ToArray();
        }

        [Fact]
        public void PlanSegmentsPageListsTheSegmentsOfAnImportedZoneContour()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.KartaPlan);
            ALLObjectInfoItem zone = NewObject(file, aldeLia.ALLObjectType.okPlanRaion, "");
            ImportTriangle(zone);

            var page = new velriTo._ctrlPlanSegments();
            List<string> said = Show(page, zone);
            Assert.Empty(said);
            // The triangle's three sides, the closing one included, with lengths from their points.
            geomSegmentItem[] sides = Segments(page);
            // Lengths follow the contour order: 30 along X, 40 along Y, then the 50 hypotenuse.
            Assert.Equal(new[] { 30.0, 40, 50 }, sides.Select(s => s.segHzProlozh));
            // Their bearings, from +Y towards +X in [0, 2π): the side along +Y has 0, not 2π.
            Assert.Equal(new[] { Math.PI / 2, 0, Math.PI + Math.Asin(0.6) }, sides.Select(s => Math.Round(s.segAngle, 8)), new Near());
            page.FindForm().Close();
            // Deleting the case removes what the test created; Del must report success.
            Assert.True(file.Del());
        }
    
        [Fact]
        public void ParcelSegmentsPageListsTheBoundaryAndKeepsWhatItsDialogGivesASegment()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.Parcel);
            ALLObjectInfoItem parcel = NewObject(file, aldeLia.ALLObjectType.otParcel, ":ЗУ1");
            ImportTriangle(parcel);

            var page = new velriTo._ctrlObjectSegments();
            Assert.Empty(Show(page, parcel));
            Assert.Equal(new[] { 30.0, 40, 50 }, Segments(page).Select(s => s.segHzProlozh));

            // The closing side selected, the grid's Свойства opens the segment dialog; its description and agreement are kept.
            var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgSegments");
            // The third data row is the 50 m closing side.
            grid.SelectRow(grid.HeadRowsCount + 2);
            // The Edit action opens the segment dialog. The handler sets its description and
            // agreement, then confirms with OK.
            Ui.Dialogs(() => grid.DoPropEvent(ZUDPropActions.Edit), f =>
            {
                var dlg = (velriTo._frmEditSegments)f;
                dlg.Descr = "По забору";
                dlg.Agree = (int)geomSegmentAgreeInfo.saAgreed;
                Ui.Press(f, DialogResult.OK);
            });
            Assert.Equal("По забору", Segments(page)[2].segDescr);
            page.FindForm().Close();
            // Read back from storage after the form has closed. The closing side is picked by its
            // length, 50, which no other side has.
            geomSegmentItem kept = geomSegmentItem.GetObjectSegments(parcel.Id, true).Single(s => s.segHzProlozh == 50);
            Assert.Equal("По забору", kept.segDescr);
            Assert.Equal(geomSegmentAgreeInfo.saAgreed, kept.segAgree);
            Assert.True(file.Del());
        }
    
        [Fact]
        public void BuildingSegmentsPageListsTheContourAndKeepsADescriptionForTwoSides()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.Building);
            ALLObjectInfoItem building = NewObject(file, aldeLia.ALLObjectType.otBuilding, ":ЗД1");
            ImportTriangle(building);

            var page = new velriTo._ctrlBuildingSegments();
            Assert.Empty(Show(page, building));
            Assert.Equal(new[] { 30.0, 40, 50 }, Segments(page).Select(s => s.segHzProlozh));

            // Two sides selected: the dialog's description goes to both.
            var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgSegments");
            grid.SelectRow(grid.HeadRowsCount);
            // Both SelectRow calls take effect together, leaving the 30 and 40 sides selected, so
            // one Edit applies to both.
            grid.SelectRow(grid.HeadRowsCount + 1);
            Ui.Dialogs(() => grid.DoPropEvent(ZUDPropActions.Edit), f =>
            {
                ((velriTo._frmEditSegmentsBuild)f).Descr = "По стене";
                Ui.Press(f, DialogResult.OK);
            });
            page.FindForm().Close();
            // Ordered by length, the 30 and 40 sides carry the description and the 50 side none. A
            // null description is read as empty.
            Assert.Equal(new[] { "По стене", "По стене", "" },
                geomSegmentItem.GetObjectSegments(building.Id, true).OrderBy(s => s.segHzProlozh).Select(s => s.segDescr ?? ""));
            Assert.True(file.Del());
        }

        [Fact]
        public void MovedPointGivesItsSegmentsNewLengthsAndBearings()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.Parcel);
            ALLObjectInfoItem parcel = NewObject(file, aldeLia.ALLObjectType.otParcel, ":ЗУ1");
            ImportTriangle(parcel);
            // (30, 40) is the apex, shared by the 40 side and the closing side.
            aldeLia.geomPointItem p = aldeLia.geomPointItem.GetObjectPoints(parcel.Id).Single(q => q.pntX == 30 && q.pntY == 40);
            // Only Y changes, from 40 to 80; every other point attribute is passed back unchanged.
            Assert.True(p.Alter(p.pntNum, p.pntOrder, 30, 80, p.pntHDown, p.pntHUp, p.pntError, p.pntStatus, p.pntMethod, p.pntWay, p.pntKind,
                p.pntIsDel, true, p.pntFormula, p.pntUtPointId, false));
            geomSegmentItem[] sides = geomSegmentItem.GetObjectSegments(parcel.Id, true).OrderBy(s => s.segHzProlozh).ToArray();
            // Worked: the sides become 30, 80 and √(900 + 6400) = √7300 ≈ 85.4400, each rounded to
            // 4 places.
            Assert.Equal(new[] { 30.0, 80, Math.Round(Math.Sqrt(30 * 30 + 80 * 80), 4) }, sides.Select(s => Math.Round(s.segHzProlozh, 4)));
            // The side from (30, 0) to (30, 80) runs along +Y: bearing 0.
            Assert.Equal(0, sides[1].segAngle, 6);
            Assert.True(file.Del());
        }
    
        /// <summary>Fills the measurement dialog as a user types: a parcel point by coordinates, or by the angle at the previous point and the distance.</summary>
        static void Measure(Form f, string name, string x, string y, string angle = null, string dist = null)
        {
            // Selects the third entry of the point-type list before the other fields are typed.
            Ui.Get<ComboBox>(f, "cbPointType").SelectedIndex = 2;
            Type(f, "tbPointName", name);
            if (x != null) { Type(f, "tbX", x); Type(f, "tbY", y); }
            // The angle is given as whole degrees with 0 minutes, and the distance to the new
            // point follows.
            if (angle != null) { Type(f, "tbHorizAngleGrad", angle); Type(f, "tbHorizAngleMin", "0"); Type(f, "tbDistance", dist); }
            Ui.Press(f, DialogResult.OK);
        }

        static void Type(Form f, string box, string text)
        {
            var tb = Ui.Get<TextBox>(f, box);
            tb.Text = text;
            // Setting Text from code does not mark a TextBox as modified, so the flag is set by
            // hand, as a user's typing would set it.
            tb.Modified = true;
        }

        [Fact]
        public void MeasurementsPageKeepsAPathWhosePointsGetDistancesAndAPointTakenByAngleAndDistance()
        {
            // A parcel case with no map folder, plus a project variant holding the parcel whose
            // measurements are recorded.
            var file = new ALLFileInfoItem(ALLFileType.Parcel, "Промеры");
            file.Save(Unique("П-"), "Промеры", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            var project = new ALLProjectInfoItem(file, ALLProjectType.uvProjectPNPz, "Вариант", "1", "", "");
            project.Save("Вариант", "1", "", "", "", "", "");
            var parcel = new ALLObjectInfoItem(project, aldeLia.ALLObjectType.otParcel);
            parcel.Save(ALLZUOperation.ooNewObject, ":ЗУ1", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, aldeLia.ALLObjectType.otParcel, "", "", "");

            var page = new velriTo._ctrlObjectMeasures();
            Assert.Empty(Show(page, parcel));
            // A new path (Ход) is added and selected; its measurement grid then takes points through the dialog.
            var paths = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgPath");
            var measures = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgMeasures");
            // A path is added and its first data row selected, so the measurement grid below works
            // on that path.
            paths.DoPropEvent(ZUDPropActions.Add);
            paths.SelectRow(paths.HeadRowsCount);
            Ui.Dialogs(() => measures.DoPropEvent(ZUDPropActions.Add), f => Measure(f, "1", "0", "0"));
            Ui.Dialogs(() => measures.DoPropEvent(ZUDPropActions.Add), f => Measure(f, "2", "30", "0"));
            // The third point by a right angle at point 2 and 40 m from it.
            Ui.Dialogs(() => measures.DoPropEvent(ZUDPropActions.Add), f => Measure(f, "3", null, null, "90", "40"));
            page.FindForm().Close();

            aldeLia.geomMeasureItem[] kept = aldeLia.geomMeasureItem.GetMeasures(project.Id, parcel.Id);
            // All three points lie on the single path, numbered "00001".
            Assert.Equal(new[] { "00001" }, kept.Select(m => m.measPath).Distinct());
            Assert.Equal(new[] { "1", "2", "3" }, kept.Select(m => m.measPointName));
            Assert.Equal(30, kept[2].measX, 2);
            // Y is compared by magnitude, so the test holds whichever side the right angle turns
            // to.
            Assert.Equal(40, Math.Abs(kept[2].measY), 2);
            // Each point keeps the distance to the next one, the last none.
            Assert.Equal(new[] { 30.0, 40, 0 }, kept.Select(m => Math.Round(m.measDistance, 2)));
            Assert.True(file.Del());
        }
    
        [Fact]
        public void MeasurementPointTakenByAngleAndDistanceAwayFromTheOriginLiesAtThatAngleFromThePath()
        {
            var file = new ALLFileInfoItem(ALLFileType.Parcel, "Промеры");
            file.Save(Unique("П-"), "Промеры", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            var project = new ALLProjectInfoItem(file, ALLProjectType.uvProjectPNPz, "Вариант", "1", "", "");
            project.Save("Вариант", "1", "", "", "", "", "");
            var parcel = new ALLObjectInfoItem(project, aldeLia.ALLObjectType.otParcel);
            parcel.Save(ALLZUOperation.ooNewObject, ":ЗУ1", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, aldeLia.ALLObjectType.otParcel, "", "", "");

            var page = new velriTo._ctrlObjectMeasures();
            Assert.Empty(Show(page, parcel));
            var paths = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgPath");
            var measures = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgMeasures");
            paths.DoPropEvent(ZUDPropActions.Add);
            paths.SelectRow(paths.HeadRowsCount);
            // The path runs along X at survey coordinates far from (0, 0); a right angle at point 2 turns off it.
            Ui.Dialogs(() => measures.DoPropEvent(ZUDPropActions.Add), f => Measure(f, "1", "5000", "3000"));
            Ui.Dialogs(() => measures.DoPropEvent(ZUDPropActions.Add), f => Measure(f, "2", "5030", "3000"));
            Ui.Dialogs(() => measures.DoPropEvent(ZUDPropActions.Add), f => Measure(f, "3", null, null, "90", "40"));
            page.FindForm().Close();

            aldeLia.geomMeasureItem[] kept = aldeLia.geomMeasureItem.GetMeasures(project.Id, parcel.Id);
            Assert.Equal(5030, kept[2].measX, 2);
            // The offset from the path's Y is compared by magnitude, for the same reason as in the
            // previous test.
            Assert.Equal(40, Math.Abs(kept[2].measY - 3000), 2);
            Assert.True(file.Del());
        }

        [Fact]
        public void ComplexWorksCaseFormsAVariantFromASelectedObjectAndDeletesAnother()
        {
            // A complex-works case holding one parcel and one building, in that order in the grid.
            var file = new ALLFileInfoItem(ALLFileType.KPT, "ККР");
            file.Save(Unique("К-"), "ККР", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            NewObject(file, aldeLia.ALLObjectType.otParcel, "77:01:0001001:5");
            NewObject(file, aldeLia.ALLObjectType.otBuilding, "77:01:0001001:40");

            var page = new velriTo.ctrlFileKPT();
            // The page is hosted on the main form, which the using block disposes along with the
            // page.
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgObjects");
                Assert.Equal(2, grid.DataRowsCount);

                // Образовать with the parcel selected: a new variant takes a copy of it.
                grid.SelectRow(grid.HeadRowsCount);
                // With a row selected, the copy button is enabled.
                Assert.True(Ui.Get<ToolStripButton>(page, "btnCopy").Enabled);
                // Message boxes are confirmed with OK. The project-select form gets a new variant
                // named Образование, created through its new-project button, before OK.
                Ui.Dialogs(() => Ui.Call(page, "btnUnite_Click", page, EventArgs.Empty), f =>
                {
                    if (Ui.IsMessageBox(f)) { Ui.Press(f, DialogResult.OK); return; }
                    var sel = Ui.Get<velriTo._ctrlObjectProjectSelect>(f, "selObjProj");
                    Ui.Get<TextBox>(sel, "tbProjName").Text = "Образование";
                    Ui.Call(sel, "btnNewProj_Click", sel, EventArgs.Empty);
                    Ui.Press(f, DialogResult.OK);
                });

                // The building selected, the grid's Удалить asks and deletes it.
                grid.UnSelectAll();
                grid.SelectRow(grid.HeadRowsCount + 1);
                Ui.Dialogs(() => grid.DoPropEvent(ZUDPropActions.Del), f => Ui.Press(f, DialogResult.Yes));
                Assert.Equal(1, grid.DataRowsCount);
            }
            // The case keeps only the parcel, and its single variant holds a copy carrying the
            // same number.
            Assert.Equal("77:01:0001001:5", file.GetObjectList(false).Single().zuVellenixlNumber);
            Assert.Equal("77:01:0001001:5", file.GetProjectList().Single().GetObjectList(true).Single().zuVellenixlNumber);
            Assert.True(file.Del());
        }

        [Fact]
        public void ComplexWorksVariantPageOffersTheMapPlanMenuForASelectedObjectAndDeletesIt()
        {
            var file = new ALLFileInfoItem(ALLFileType.KPT, "ККР");
            file.Save(Unique("К-"), "ККР", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            var project = new ALLProjectInfoItem(file, ALLProjectType.uvProjectPNPz, "Вариант", "1", "", "");
            project.Save("Вариант", "1", "", "", "", "", "");
            var parcel = new ALLObjectInfoItem(project, aldeLia.ALLObjectType.otParcel);
            parcel.Save(ALLZUOperation.ooNewObject, ":ЗУ1", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, aldeLia.ALLObjectType.otParcel, "", "", "");

            var page = new velriTo._ctrlProjectKPT();
            using (Ui.Host(page))
            {
                ((IALLPropPage<ALLProjectInfoItem>)page).RefreshPage(project, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgObjects");
                var menu = Ui.Get<ToolStripDropDownButton>(page, "btnMP");
                // With nothing selected, the map-plan menu starts disabled.
                Assert.False(menu.Enabled);
                // Selecting the object opens the map-plan menu (XML, plan, agreement act) of the complex-works case.
                grid.SelectRow(grid.HeadRowsCount);
                Assert.True(menu.Enabled);
                Ui.Dialogs(() => grid.DoPropEvent(ZUDPropActions.Del), f => Ui.Press(f, DialogResult.Yes));
                // The delete is confirmed with Yes, leaving the grid empty.
                Assert.Equal(0, grid.DataRowsCount);
            }
            // The object is gone from the variant in storage as well as from the grid.
            Assert.Empty(project.GetObjectList(true));
            Assert.True(file.Del());
        }
    
        [Fact]
        public void CaseDetailsKeepTheContractDateAndNumberTypedIntoThem()
        {
            // The customer gets a unique surname, so the test's subject is distinct from existing
            // ones.
            itSubjectItem customer = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, Unique("Заказчиков"), "Иван", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            var file = new ALLFileInfoItem(ALLFileType.Parcel, "Договор");
            // The first target code from the parcel dictionary is passed, as a required code for
            // the case.
            file.Save(Unique("Д-"), "Договор", customer.nSubjectID, -1, -1, "", -1, DateTime.MinValue,
                new dictTargetZUCode(ALLFileType.ftParcel).Records[0].Code, "", "", "", DateTime.MinValue, "");

            var page = new velriTo.ctrlFileReq();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                // Typed as a user does (the date is read with the culture, ru-RU here).
                foreach (var field in new[] { Tuple.Create("ucDateDog", "15.03.2024"), Tuple.Create("ucNumDog", "15/2-Д") })
                {
                    // Each ucText wraps a MaskedTextBox named tbText, and the value goes there as
                    // typed.
                    var box = Ui.Get<MaskedTextBox>(Ui.Get<alvaVel.ucText>(page, field.Item1), "tbText");
                    box.Text = field.Item2;
                    box.Modified = true;
                }
                // The date control must accept the typed value, which it reads day first under
                // ru-RU.
                Assert.True(Ui.Get<alvaVel.ucText>(page, "ucDateDog").ucOK);
                // The save handler is called directly, as the save button would call it.
                Ui.Call(page, "btnFileSave_Click", page, EventArgs.Empty);
            }
            // The case is reloaded by id, so the check is against what was written, not the page's
            // copy.
            ALLFileInfoItem back = ALLFileInfoItem.GetFile(file.Id);
            Assert.Equal(new DateTime(2024, 3, 15), back.flDateDog);
            Assert.Equal("15/2-Д", back.flNumDog);
            Assert.True(back.Del());
        }
    }
}
