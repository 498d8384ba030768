/*
 * Checks how a building's contours, imported on its points pages, feed the building page's area,
 * key parameters and area error, and how the points page imports, exports and edits contours. Each
 * test builds a fresh case and object through BuildingWithContour, which writes a MIF square to a
 * temp file and imports it onto the object. The test then hosts a page, drives its private
 * handlers through Ui.Call and answers every modal form in a Ui.Dialogs callback. Results are read
 * back from the database after SaveData or after the page's host form is closed. Each test ends by
 * deleting its case.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>ПК КИ: a building's contour from its points page, read by the building page for its area and its area error.</summary>
    [Collection("db")]
    public class BuildingContoursTests
    {
        /// <summary>
        /// xUnit runs the classes of the db collection one after another, so the shared database,
        /// the admin login and the ru-RU culture set here are not changed under a running test;
        /// under ru-RU a comma is the decimal separator.
        /// </summary>
        public BuildingContoursTests()
        {
            Db.Use();
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        /// <summary>A building case whose building has the contour of a 30 x 30 square imported from MIF (the demo keeps 3 corners: 450 m²).</summary>
        static ALLObjectInfoItem BuildingWithContour(out ALLFileInfoItem file, aldeLia.ALLObjectType type = aldeLia.ALLObjectType.otBuilding, string more = "")
        {
            new velriTo.ucMain().Dispose();
            file = new ALLFileInfoItem(ALLFileType.ftBuilding, "Контур");
            // A suffix of 8 characters from a new Guid keeps each run's case number distinct, so
            // cases left from an earlier run cannot clash with it.
            file.Save("К-" + Guid.NewGuid().ToString("N").Substring(0, 8), "Контур", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            var obj = new ALLObjectInfoItem(file, type);
            obj.Save(ALLZUOperation.ooNewObject, ":ЗД1", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, type, "", "", "");
            string mif = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mif");
            // The data section holds one region of 5 points, the square (0,0), (0,30), (30,30),
            // (30,0) closed back on (0,0); whatever the caller passes in more is appended after it
            // as further objects, such as the Pline of the structure test.
            File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  5\n0 0\n0 30\n30 30\n30 0\n0 0\n" + more);
            // The import stores the contour and its points for obj in the database; the temp file
            // is deleted right after, since only the stored rows are used.
            velriTo._ctrlObjectPoints.ImportMIFAll(obj, mif);
            File.Delete(mif);
            // The object is read back from the case so that fields set by the import, such as
            // oksSquare, are seen; obj itself was built before the import.
            return file.GetObjectByID(obj.Id);
        }

        [Fact]
        public void BuildingPageRecountsItsAreaFromTheContourOfItsPointsPage()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem building = BuildingWithContour(out file);
            // The three stored corners are (0,0), (0,30) and (30,30), as the CSV export test
            // shows: a right triangle with legs of 30, so 30 · 30 / 2 = 450.
            Assert.Equal(3, aldeLia.geomPointItem.GetObjectPoints(building.Id).Length);
            Assert.Equal(450, building.oksSquare);

            var page = new velriTo.ctrlBuilding();
            string said = "";
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(building, null);
                var square = Ui.Get<alvaVel.ucTextCalc>(page, "ucSquareCorrected");
                // The box is emptied so that the 450 checked below can only come from the recount,
                // not from the value shown on refresh.
                square.ucTextValue = "";
                // The area is stored already: it asks to replace it, then sums the contours.
                Ui.Dialogs(() => Ui.Call(page, "ucSquareCorrected_TextSprChangedEvent", page, -1L, ""), f =>
                {
                    // Every dialog's text is gathered so the asserts can check which questions
                    // were asked; each dialog is answered with Yes or OK.
                    said += Ui.Text(f);
                    Ui.Press(f, DialogResult.Yes, DialogResult.OK);
                });
                Assert.Contains("Заменить", said);
                Assert.DoesNotContain("межевых точках", said);
                Assert.Equal("450", square.ucTextValue);
                // SaveData returns true once the page has written the object; the reload from the
                // case below then shows that 450 was stored, not just displayed.
                Assert.True(((IALLDataChange)page).SaveData());
            }
            Assert.Equal(450, file.GetObjectByID(building.Id).oksSquare);
            Assert.True(file.Del());
        }

        [Fact]
        public void StructureKeyParametersSumTheAreaAndLengthOfItsContours()
        {
            ALLFileInfoItem file;
            // A structure with the square and a 30 m line (Pline) imported on its points page.
            ALLObjectInfoItem structure = BuildingWithContour(out file, aldeLia.ALLObjectType.otConstruction, "Pline 2\n0 40\n30 40\n");
            var page = new velriTo.ctrlBuilding();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(structure, null);
                var key = Ui.Get<alvaVel.ucTextSprCODE>(page, "ucKeyParam");
                // Характеристики' calculator button: the line is the length (01), the closed contour the area (05).
                Ui.Call(page, "ucKeyParam_TextSprSelectDocEvent", page, -1L);
                // ucCODE pairs each characteristic code with its value as code:value joined by |,
                // and ucTextValue shows the same pairs by name; 01 gets the Pline's 30 and 05 the
                // square's 450.
                Assert.Equal("01:30|05:450", key.ucCODE);
                Assert.Equal("Протяженность:30, Площадь:450", key.ucTextValue);
                Assert.True(((IALLDataChange)page).SaveData());
            }
            Assert.Equal("01:30|05:450", file.GetObjectByID(structure.Id).oksKeyCodeTXT);
            Assert.True(file.Del());
        }

        [Fact]
        public void AreaErrorDialogGivesTheBuildingsErrorFromItsContour()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem building = BuildingWithContour(out file);

            var page = new velriTo.ctrlBuilding();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(building, null);
                // The dialog opens with its defaults accepted; a fixed ms of 0.1 m for every side.
                bool accepted = false;
                Ui.Dialogs(() => Ui.Call(page, "ucSquareError_TextSprChangedEvent", page, -1L, ""), f =>
                {
                    // Whether Сохранить is enabled is read before anything is changed, so the test
                    // checks that the dialog's defaults alone can be saved.
                    accepted = Ui.Get<Button>(f, "btnSave").Enabled;
                    Ui.Get<alvaVel.ucText>(f, "ucFix").ucDoubleValue = 0.1;
                    // With Сохранить disabled, Cancel closes the dialog so the test reaches the
                    // failing assert instead of waiting on the form.
                    Ui.Press(f, accepted ? DialogResult.OK : DialogResult.Cancel);
                });
                // With a = 30√2 ≈ 42.43 and h = 15√2 ≈ 21.21: 42.43² + 21.21² ≈ 2250.2, whose root
                // is about 47.44; times 0.1 that is 4.74, and halved it is 2.37.
                Assert.True(accepted);
                // One triangle, base 42.43 (the hypotenuse) and height 21.21: 0.1 * √(a² + h²) / 2.
                Assert.Equal(2.37, Math.Round(Ui.Get<alvaVel.ucTextCalc>(page, "ucSquareError").ucDoubleValue, 2));
                // "Сохранить расчетное значение площади" puts in the area of the rounded sides: 42.43 * 21.21 / 2.
                Assert.Equal(449.97, Math.Round(Ui.Get<alvaVel.ucTextCalc>(page, "ucSquareCorrected").ucDoubleValue, 2));
                // The area of the rounded sides is 42.43 · 21.21 = 899.94, halved 449.97, slightly
                // below the exact 450.
                Assert.True(((IALLDataChange)page).SaveData());
            }
            ALLObjectInfoItem stored = file.GetObjectByID(building.Id);
            // The error and the rounded area are stored on the object as zuErrorSquare and
            // oksSquare, read back from the case.
            Assert.Equal(2.37, Math.Round(stored.zuErrorSquare, 2));
            Assert.Equal(449.97, Math.Round(stored.oksSquare, 2));
            Assert.StartsWith("mₚ=√∑", stored.oksFormulaEr);
            Assert.True(file.Del());
        }

        [Fact]
        public void ProjectionPageImportsItsOwnContourApartFromTheBuildingsOne()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem building = BuildingWithContour(out file);
            string mif = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mif");
            // A second MIF whose region lists 4 points: the triangle (5,5), (5,25), (25,5) closed
            // back on (5,5). It is imported on the projection page, not onto the building.
            File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  4\n5 5\n5 25\n25 5\n5 5\n");

            var page = new velriTo._ctrlBuildingProjectionPoints(false);
            // The page's map says it cannot open the case's KK.tab layer (no KPT in the case): OK.
            Action<Form> ok = f => Ui.Press(f, DialogResult.OK);
            using (Ui.Host(page))
            {
                Ui.Dialogs(() => ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(building, null), ok);
                // Контуры: Импорт → MID/MIF, the file chosen; the points are not all taken as new.
                MapTests.FileDialog(() => Ui.Get<ToolStripMenuItem>(page, "toolStripMenuItem3").PerformClick(), mif);
                // Right after the import, pgContours lists one contour, the projection's; the
                // building's own contour is not listed on this page.
                Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(page, "pgContours").DataRowsCount);
                // The page is refreshed, its map again answered OK, so that pgPoints is reloaded
                // from the database.
                Ui.Dialogs(() => ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(building, null), ok);
                // Three points: the closing (5,5) repeats the first and is not counted as a point
                // of its own.
                Assert.Equal(3, Ui.Get<aldeLia.ZUDPropGrid>(page, "pgPoints").DataRowsCount);
            }
            File.Delete(mif);
            // The projection is stored as the building's single NewZU contour, numbered with -,
            // and it holds the three triangle points.
            geomContourItem projection = geomContourItem.GetContourList(building.Id, geomContourTypeObject.NewZU, "").Single();
            Assert.Equal("-", projection.cnNumberRecord);
            Assert.Equal(3, projection.Points.Length);
            // The building's own contour and area stay as they were.
            Assert.Equal(3, geomContourItem.GetContourList(building.Id, geomContourTypeObject.CLS_RIGHTS, "").Single().Points.Length);
            Assert.Equal(450, file.GetObjectByID(building.Id).oksSquare);
            Assert.True(file.Del());
        }
    

        /// <summary>The building's Точки page (its map's "cannot open KK.tab" answered OK).</summary>
        static velriTo._ctrlObjectPoints PointsPage(ALLObjectInfoItem obj)
        {
            // The hosting form stays open; callers close it with page.FindForm().Close() once they
            // are done with the page.
            var page = new velriTo._ctrlObjectPoints(true);
            Ui.Host(page);
            Ui.Dialogs(() => ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(obj, null), f => Ui.Press(f, DialogResult.OK));
            return page;
        }

        /// <summary>Answers a file dialog with the file and «Удалить существующие контура?» with Yes or No (other questions No, a notice closed).</summary>
        static void Answer(Form f, string file, bool delete)
        {
            // A message box gets Yes only when deleting was asked for and its text is the Удалить
            // существующие question; every other message gets No. frmWait is left alone, and any
            // other form is taken to be the file dialog and given the file.
            if (Ui.IsMessageBox(f)) Ui.Press(f, delete && Ui.Text(f).Contains("Удалить существующие") ? DialogResult.Yes : DialogResult.No);
            else if (!(f is alvaVel.frmWait)) XmlPackageTests.PickFile(f, file);
        }

        /// <summary>
        /// Lists the object's contours of type Object, the contours the points page works on; the
        /// tests read them after the page's form is closed.
        /// </summary>
        static geomContourItem[] Contours(ALLObjectInfoItem obj) { return geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Object, ""); }

        [Fact]
        public void ContoursExportAllWritesThePointsOfTheTickedContoursToCsv()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem building = BuildingWithContour(out file);
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            var page = PointsPage(building);
            // Контуры → Экспорт: the list of contours, all ticked; Экспорт asks for the file.
            Ui.Dialogs(() => Ui.Call(page, "tsmiExportAll_Click", page, EventArgs.Empty), f =>
            {
                // The contour list comes first; its btnOk goes on to the file dialog, which Answer
                // fills with the CSV path, with no deleting.
                if (f is velriTo.frmListContourEdit) Ui.Get<Button>(f, "btnOk").PerformClick();
                else Answer(f, csv, false);
            });
            // Closing the hosting form ends the page before the file is read and the case is
            // deleted.
            page.FindForm().Close();
            // Each line holds one point: the contour number (- here), the point's number, then X
            // and Y with two decimals, all separated by semicolons; the points are the three kept
            // corners.
            Assert.Equal(new[] { "-;1;0.00;0.00", "-;2;0.00;30.00", "-;3;30.00;30.00" }, File.ReadAllLines(csv));
            File.Delete(csv);
            Assert.True(file.Del());
        }
    
        [Fact]
        public void ContoursEditAllKeepsTheNumberAreaAndErrorTypedInItsList()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem building = BuildingWithContour(out file);
            var page = PointsPage(building);
            // Контуры → Редактировать: the list's cells typed, Сохранить; the page lists the contours again.
            Ui.Dialogs(() => Ui.Call(page, "toolStripMenuItem5_Click", page, EventArgs.Empty), f =>
            {
                // Forms other than the contour list, such as notices, are answered OK and left.
                if (!(f is velriTo.frmListContourEdit)) { Ui.Press(f, DialogResult.OK); return; }
                DataGridViewRow row = Ui.Get<DataGridView>(f, "dgvContours").Rows[0];
                // Cells 1 to 3 hold the contour's number, area and error. Under ru-RU the area is
                // typed with a comma, and the error typed with a dot is still expected back as
                // 7.4.
                row.Cells[1].Value = "1";
                row.Cells[2].Value = "449,5";
                row.Cells[3].Value = "7.4";
                Ui.Get<Button>(f, "btnOk").PerformClick();
            });
            // After Сохранить the page lists the contours again and still shows one, so editing
            // added no row.
            Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(page, "pgContours").DataRowsCount);
            page.FindForm().Close();
            geomContourItem c = Contours(building).Single();
            Assert.Equal("1", c.cnNumberRecord);
            Assert.Equal(449.5, c.cnArea);
            Assert.Equal(7.4, c.cnInaccuracy);
            Assert.True(file.Del());
        }

        [Fact]
        public void ContoursImportAllFromShpWithDeleteReplacesTheExistingContour()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem building = BuildingWithContour(out file);
            string shp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".shp");
            // Builds in memory a region with one contour of three points, (100,100), (100,120) and
            // (120,100), each with an empty number and zero angle and distance, to be written as
            // SHP.
            var reg = new allCommonTypeObmen.actListRegion();
            reg.objRegion.Add(new allCommonTypeObmen.actObjRegion("", -1));
            var t = new allCommonTypeObmen.actObjContur();
            foreach (double[] p in new[] { new[] { 100.0, 100 }, new[] { 100.0, 120 }, new[] { 120.0, 100 } }) { t.X.Add(p[0]); t.Y.Add(p[1]); t.Num.Add(""); t.Angle.Add(0); t.Distance.Add(0); }
            reg.objRegion[0].objContur.Add(t);
            // Writing the SHP goes through a save dialog, which is answered with the temp path.
            Ui.Dialogs(() => garveRo.RegConvert.ExportPointToSHP(reg), f => Answer(f, shp, false));

            var page = PointsPage(building);
            // Контуры → Импорт всех → SHP, «Удалить существующие контура?» Yes.
            Ui.Dialogs(() => Ui.Call(page, "toolStripMenuItem3_Click", page, EventArgs.Empty), f => Answer(f, shp, true));
            // Yes to deleting leaves one contour: the imported triangle has replaced the square.
            Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(page, "pgContours").DataRowsCount);
            page.FindForm().Close();
            geomContourItem c = Contours(building).Single();
            Assert.Equal("-", c.cnNumberRecord);
            Assert.Equal(new[] { 100.0, 100, 120 }, aldeLia.geomPointItem.GetContourPoints(c.Id).Select(p => p.pntX));
            Assert.True(file.Del());
        }

        [Fact]
        public void ContoursImportAllFromDxfWithoutDeleteKeepsTheExistingContour()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem building = BuildingWithContour(out file);
            string dxf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxf");
            // A minimal DXF: an ENTITIES section with one LWPOLYLINE on layer 0, group 70 set to 1
            // for a closed line, and vertices given as 10/20 pairs (100,100), (100,120),
            // (120,100).
            File.WriteAllText(dxf, "0\nSECTION\n2\nENTITIES\n0\nLWPOLYLINE\n8\n0\n70\n1\n10\n100\n20\n100\n10\n100\n20\n120\n10\n120\n20\n100\n0\nENDSEC\n0\nEOF\n");
            var page = PointsPage(building);
            // Контуры → Импорт всех → DXF, «Удалить существующие контура?» No.
            Ui.Dialogs(() => Ui.Call(page, "toolStripMenuItem4_Click", page, EventArgs.Empty), f => Answer(f, dxf, false));
            // No to deleting keeps both contours, the square and the DXF triangle.
            Assert.Equal(2, Ui.Get<aldeLia.ZUDPropGrid>(page, "pgContours").DataRowsCount);
            page.FindForm().Close();
            File.Delete(dxf);
            geomContourItem[] cs = Contours(building);
            Assert.Equal(2, cs.Length);
            // The X values of both contours' points, sorted: 0, 0 and 30 from the kept corners,
            // and 100, 100 and 120 from the DXF.
            Assert.Equal(new[] { 0.0, 0, 30, 100, 100, 120 }, cs.SelectMany(c => aldeLia.geomPointItem.GetContourPoints(c.Id)).Select(p => p.pntX).OrderBy(x => x));
            Assert.True(file.Del());
        }

        [Fact]
        public void PointsPageMapGivesANewLabelAnIdThatNoStoredLabelHas()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem building = BuildingWithContour(out file);
            // The map's labels are kept in an XML file named after the case's Id, inside the
            // case's document folder.
            string dir = file.GetDocDir(true), name = dir + "\\" + file.Id + ".xml";
            // The folder must exist before the label file is written into it.
            Assert.True(ALLDocInfoItem.CheckDirectoryAuto(dir));
            // Labels kept from earlier work: the last id of the range the map scans (int.MinValue + 100) and the next one.
            File.WriteAllText(name, "<OpenList><MapScale><Point SCALE=\"500\" /></MapScale><ObjectScale /><OpenListLayer>"
                + "<Point ID=\"-2147483548\" X=\"0\" Y=\"0\" bX=\"0\" bY=\"0\" Text=\"A100\" /><Point ID=\"-2147483547\" X=\"0\" Y=\"0\" bX=\"0\" bY=\"0\" Text=\"A101\" /></OpenListLayer></OpenList>");
            var page = PointsPage(building);
            var map = Ui.Get<garveRo._ctrlMapSmall>(page, "ctrlMapSmall");
            // The map's Добавить надпись, then its labels button: the page redraws the map and saves the labels first.
            Ui.Get<ToolStripButton>(map, "tsAdd").PerformClick();
            Ui.Dialogs(() => Ui.Get<ToolStripButton>(map, "tsViewLabel").PerformClick(), f => Ui.Press(f, DialogResult.OK));
            page.FindForm().Close();
            // The label file is read anew after the page's form is closed.
            var labels = new garveRo.LabelSetup(name);
            // int.MinValue + 101 is -2147483547, the second stored label, which keeps its text.
            Assert.Equal("A101", labels.GetText(int.MinValue + 101, ""));
            // The new label gets int.MinValue + 102, one past the highest stored id, rather than
            // an id that a stored label already holds.
            Assert.Equal("Новая надпись", labels.GetText(int.MinValue + 102, ""));
            Assert.True(file.Del());
        }
    }
}
