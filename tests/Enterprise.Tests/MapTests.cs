using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using allCommonTypeObmen;
using garveRo;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Tests that drive the map code of the program: format round trips through RegConvert, layers
    /// written by ogr2ogr, drawings checked pixel by pixel, menu items of the main form, and the
    /// dialogs of the map forms answered through Ui.Dialogs callbacks.
    /// </summary>
    public class MapTests
    {
        /// <summary>
        /// Makes a new folder under the system temp path, named "map-" plus a 32-digit GUID, so no
        /// two calls share files. The path comes back with a trailing separator, so callers write
        /// dir + "p.mif"; the backup test trims it off again.
        /// </summary>
        internal static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "map-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Builds one region with ID 7 and one open contour of four points: a rectangle 50 wide in
        /// X (100 to 150) and 60 high in Y (200 to 260). Formats that close the ring hand back a
        /// fifth vertex equal to the first.
        /// </summary>
        static actListRegion Parcel(string name)
        {
            var r = new actObjRegion(name, 7);
            var c = new actObjContur();
            double[,] p = { { 100, 200 }, { 100, 260 }, { 150, 260 }, { 150, 200 } };
            // Copies each row of p into the X and Y lists and numbers the points н1 to н4.
            for (int i = 0; i < 4; i++) { c.X.Add(p[i, 0]); c.Y.Add(p[i, 1]); c.Num.Add("н" + (i + 1)); }
            r.objContur.Add(c);
            var reg = new actListRegion();
            reg.objRegion.Add(r);
            return reg;
        }

        /// <summary>
        /// Compares only the first contour of the first region and only its coordinates. Callers
        /// check names, IDs and point numbers separately, because not every format carries them.
        /// </summary>
        static void AssertSameContour(actListRegion expected, actListRegion got)
        {
            actObjContur e = expected.objRegion[0].objContur[0], g = got.objRegion[0].objContur[0];
            Assert.Equal(e.X, g.X);
            Assert.Equal(e.Y, g.Y);
        }

        /// <summary>Answers the program's open/save file dialog with the given file (and No to a question).</summary>
        internal static void FileDialog(Action action, string file)
        {
            // A message box is checked first, so a question is answered No and never reaches
            // PickFile. Any other dialog except the wait window is treated as the file dialog.
            Ui.Dialogs(action, d =>
            {
                if (Ui.IsMessageBox(d)) { Ui.Press(d, DialogResult.No); return; }
                if (d is alvaVel.frmWait) return; // the job's progress window
                XmlPackageTests.PickFile(d, file);
            });
        }

        [Fact]
        public void RegConvertWritesAndReadsBackPointsInEveryFormat()
        {
            string dir = TempDir();
            // back is assigned again by each import below and checked before the next one.
            actListRegion reg = Parcel("77:01:0001:15"), back;

            // MIF with X and Y swapped both ways, then into a TAB layer and out of it by name.
            RegConvert.ExportToMIF(reg, dir + "p.mif", true);
            // Export and import both get true, so the coordinates must come back unchanged, along
            // with the name and the ID 7 that Parcel set.
            back = RegConvert.ImportPointFromMIF(dir + "p.mif", true, false);
            AssertSameContour(reg, back);
            Assert.Equal("77:01:0001:15", back.objRegion[0].Name);
            Assert.Equal(7, back.objRegion[0].ID);
            // Writes p.mif again without the third argument; the TAB steps below read this copy.
            RegConvert.ExportToMIF(reg, dir + "p.mif");
            RegConvert.AddObjectToTab(dir + "l.tab", dir + "p.mif");
            // After both calls the layer must hold exactly one feature, since Single throws on
            // zero or several.
            RegConvert.ImportObjectToTab(dir + "l.tab", dir + "p.mif");
            MapInfo.Layer tab = MapInfo.Layer.GetByName(dir + "l.tab");
            MapInfo.Feature f = tab.Features.Single();
            tab.Close();
            Assert.Equal("77:01:0001:15", f.GetValueField("KN"));
            // Five X values: the four corners plus the closing vertex that repeats the first
            // (100).
            Assert.Equal(new[] { 100.0, 100, 150, 150, 100 }, f.Parts[0].Vertices.Select(v => v.X));
            // The feature is erased by its KN value. The layer is then opened again by name, so
            // the check reads the file as the erase left it.
            RegConvert.EraseObjectToTab(dir + "l.tab", "77:01:0001:15");
            tab = MapInfo.Layer.GetByName(dir + "l.tab");
            Assert.Empty(tab.Features);
            tab.Close();

            // CSV/TXT with point numbers, SHP and DXF through the program's file dialogs.
            bool flag;
            // CSV carries the point numbers, so Num is compared too. The out flag is not checked.
            FileDialog(() => RegConvert.ExportPointToCSV(reg), dir + "p.csv");
            FileDialog(() => back = RegConvert.ImportPointFromCSV(true, false, out flag), dir + "p.csv");
            AssertSameContour(reg, back);
            Assert.Equal(reg.objRegion[0].objContur[0].Num, back.objRegion[0].objContur[0].Num);

            // Reading p.shp gives the contour and the name. The same export also wrote p_point.shp
            // beside it, and only from that file do the point numbers come back.
            FileDialog(() => RegConvert.ExportPointToSHP(reg), dir + "p.shp");
            FileDialog(() => back = RegConvert.ImportPointFromSHP(false, out flag), dir + "p.shp");
            AssertSameContour(reg, back);
            Assert.Equal("77:01:0001:15", back.objRegion[0].Name);
            FileDialog(() => back = RegConvert.ImportPointFromSHP(false, out flag), dir + "p_point.shp");
            Assert.Equal(reg.objRegion[0].objContur[0].Num, back.objRegion[0].objContur[0].Num);

            // The DXF import must give back a region with prLine false, the same coordinates and
            // the same point numbers.
            FileDialog(() => RegConvert.ExportPointToDXF(reg), dir + "p.dxf");
            FileDialog(() => back = RegConvert.ImportPointFromDXF(false, out flag), dir + "p.dxf");
            AssertSameContour(reg, back);
            Assert.False(back.objRegion[0].prLine);
            Assert.Equal(reg.objRegion[0].objContur[0].Num, back.objRegion[0].objContur[0].Num);
        }

        /// <summary>Writes a MapInfo layer name.tab from WKT rows with a KN field.</summary>
        internal static void Ogr2ogr(string name, string rows)
        {
            // Each row is a quoted WKT geometry followed by its KN value, matching the header.
            File.WriteAllText(name + ".csv", "WKT,KN\n" + rows);
            // The MapInfo File driver writes name.tab. BOUNDS fixes the layer's extent at -1000 to
            // 1000 on both axes, and every geometry the tests pass lies inside it. ogr2ogr must be
            // found on the PATH, because the shell is not used.
            Process p = Process.Start(new ProcessStartInfo("ogr2ogr", "-f \"MapInfo File\" -lco BOUNDS=-1000,-1000,1000,1000 \"" + name + ".tab\" \"" + name + ".csv\"") { UseShellExecute = false });
            p.WaitForExit();
            // A nonzero exit fails the calling test before anything reads the layer.
            Assert.Equal(0, p.ExitCode);
        }

        [Fact]
        public void TabLayerWrittenByOgr2ogrIsReadIntoTheMap()
        {
            string dir = TempDir();
            // Three rows: a polygon with KN 50:01:1, the point (5 6) and a three-vertex line named
            // ось.
            Ogr2ogr(dir + "zu", "\"POLYGON ((10 20,10 80,60 80,60 20,10 20))\",50:01:1\n\"POINT (5 6)\",т1\n\"LINESTRING (0 0,3 4,6 0)\",ось\n");

            // The cast picks the constructor that takes an ALLObjectInfoItem array.
            using (var frm = new _formGeom((kiCommonType.ALLObjectInfoItem[])null))
            {
                // The path is passed without the .tab extension.
                grLayer layer = frm.mapControl.GetLayerMapInfoTab(dir + "zu", true, Color.Red, grLineType.ltSolid, 1);
                Assert.Equal("50:01:1", layer._lstPolygon.Single().Name);
                // The polygon keeps its closing vertex: 10, 10, 60, 60, 10.
                Assert.Equal(new[] { 10.0, 10, 60, 60, 10 }, layer._lstPolygon[0].bPoint.Select(v => v.X));
                // bY holds the point's second WKT coordinate, 6.
                Assert.Equal(6, layer._lstPoint.Single().bY);
                Assert.Equal(2, layer._lstLine.Count);   // a line of three vertices is two segments
                Assert.Equal("ось", layer._lstLine[0].Name);
            }
        }

        [Fact]
        public void FormGeomDrawsTheParcelsContour()
        {
            Db.Use();
            string dir = TempDir();
            // A KK layer of one 1000 by 1000 square goes into the folder that becomes PathServer
            // below.
            Ogr2ogr(dir + "KK", "\"POLYGON ((0 0,0 1000,1000 1000,1000 0,0 0))\",50:01\n");
            using (var frm = new _formGeom((kiCommonType.ALLObjectInfoItem[])null))
            {
                actListRegion reg = Parcel("50:01:2");
                reg.Visible = true;
                // The 50 by 60 parcel is put on the layer named ЗУ_формируемые, and Visible is set
                // first.
                frm.mapControl.SetRegionObjecttoLayer(reg, "ЗУ_формируемые");
                frm.PathServer = dir;
                frm.Show();
                // DoEvents lets the form lay out and paint before the panel is copied into a
                // bitmap.
                Application.DoEvents();
                Control pan = Ui.Get<Control>(frm.mapControl, "panMap");
                using (var bmp = new Bitmap(pan.Width, pan.Height))
                {
                    pan.DrawToBitmap(bmp, new Rectangle(0, 0, pan.Width, pan.Height));
                    // the 50 x 60 m contour fills the panel's height: its frame of dark pixels keeps the ratio
                    var dark = (from x in Enumerable.Range(0, bmp.Width) from y in Enumerable.Range(0, bmp.Height)
                                where bmp.GetPixel(x, y).GetBrightness() < 0.5f select new Point(x, y)).ToList();
                    // The span of the dark pixels in each direction is taken as the drawn frame's
                    // width and height.
                    int w = dark.Max(q => q.X) - dark.Min(q => q.X), h = dark.Max(q => q.Y) - dark.Min(q => q.Y);
                    // 50 / 60 is about 0.833, so the ratio must lie between about 0.803 and 0.863.
                    // A frame 250 px wide and 300 px high gives 0.833 and passes.
                    Assert.InRange((double)w / h, 50 / 60.0 - 0.03, 50 / 60.0 + 0.03);
                    // The sample point lies a quarter of the frame's width in from its left edge,
                    // at mid-height, so it falls inside the frame and away from its lines. It must
                    // be light.
                    Assert.True(bmp.GetPixel(dark.Min(q => q.X) + w / 4, bmp.Height / 2).GetBrightness() > 0.5f);   // not filled
                }
                frm.Hide();
            }
        }

        [Fact]
        public void AboutBoxShowsTheVersionAndNoDongle()
        {
            using (var main = new exeZU.MainForm())
            {
                string said = null;
                // The private click handler is called by name. The callback records the text of
                // the dialog it raises and closes it.
                Ui.Dialogs(() => Ui.Call(Ui.Get<velriTo.ucMain>(main, "ucMain1"), "tsmiAbout_Click", main, EventArgs.Empty),
                    d => { said = Ui.Text(d); d.Close(); });
                Assert.Contains("Версия: " + exeZU.clsVersion.strVersion, said);
                // The text must show a protection key of 0, next to the version string from
                // clsVersion.
                Assert.Contains("Ключ защиты: 0", said);
            }
        }

        [Fact]
        public void SupportRequestItemSaysSoWhenItsFormCannotBeDownloaded()
        {
            using (var main = new exeZU.MainForm())
            {
                // The form's server can't be reached here: the item tells so instead of failing.
                string said = null;
                // The item is clicked. Whatever dialog appears is recorded and closed, and its
                // text must contain the warning.
                Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(Ui.Get<velriTo.ucMain>(main, "ucMain1"), "tsmiGetHelp").PerformClick(),
                    d => { said = Ui.Text(d); d.Close(); });
                Assert.Contains("Внимание!", said);
            }
        }

        [Fact]
        public void F1OpensTheRegistersGuideAndSaysWhenNoneShips()
        {
            Db.Use();
            using (var main = new exeZU.MainForm())
            {
                string said = null;
                // The form's KeyDown handler gets F1 directly; the message about the missing help
                // file is recorded and closed.
                Ui.Dialogs(() => Ui.Call(main, "MainForm_KeyDown", main, new KeyEventArgs(Keys.F1)),
                    d => { said = Ui.Text(d); d.Close(); });
                Assert.Contains("Файл помощи не найден.", said);
            }
        }

        [Fact]
        public void BackupFromTheMenuWritesTheDumpIntoTheChosenFolder()
        {
            Db.Use();
            // The folder is stored without a trailing separator.
            string dir = TempDir().TrimEnd(Path.DirectorySeparatorChar);
            // The archive folder is set before MainForm is built.
            velriTo.ucMain.SetConfigVal("arxpath", dir);
            using (var main = new exeZU.MainForm())
            {
                var uc = Ui.Get<velriTo.ucMain>(main, "ucMain1");
                // Every dialog the backup raises is answered OK.
                Ui.Dialogs(() => Ui.Call(uc, "tsBackUp_Click", main, EventArgs.Empty), d => Ui.Press(d, DialogResult.OK));
                // The folder is new, so exactly one dump must match the name pattern; Single fails
                // on none or several.
                string bak = Directory.GetFiles(dir, "MELLETO_LOCAL_2014_*.bak").Single();
                Assert.Contains("CREATE TABLE `tlsParam`", File.ReadAllText(bak));
                // The menu item shows today's date in dd.MM.yyyy form after the backup.
                Assert.Equal("Архив БД - " + DateTime.Now.ToString("dd.MM.yyyy"), Ui.Get<ToolStripItem>(uc, "tsBackUpRun").Text);
            }
        }

        [Fact]
        public void UpdateCheckDownloadsTheNewReleaseFromTheUpdateServer()
        {
            Db.Use();
            string container = Application.StartupPath + @"\dllContainer.exe";
            // The container is removed first, so finding it afterwards shows it was downloaded in
            // this run.
            File.Delete(container);
            using (var main = new exeZU.MainForm())
            {
                string asked = null;
                // Message boxes are recorded and answered Yes, which accepts the update; other
                // dialogs get no answer.
                Ui.Dialogs(() => Ui.Get<velriTo.ucMain>(main, "ucMain1").UpdateSearch(),
                    d => { if (Ui.IsMessageBox(d)) { asked = Ui.Text(d); Ui.Press(d, DialogResult.Yes); } });
                Assert.Contains("Доступно обновление", asked);
                // The downloaded container must load as an assembly named dllInformation.
                Assert.Equal("dllInformation", System.Reflection.AssemblyName.GetAssemblyName(container).Name);
            }
            File.Delete(container);   // the program keeps the release files beside the test host
            // dllInformation.dll is removed as well.
            File.Delete(Application.StartupPath + @"\dllInformation.dll");
        }

        [Fact]
        public void IntersectionCheckWritesTheOverlapsList()
        {
            Db.Use();
            string dir = TempDir();
            Ogr2ogr(dir + "KK", "\"POLYGON ((0 0,0 1000,1000 1000,1000 0,0 0))\",50:01\n");
            using (var frm = new _formGeom((kiCommonType.ALLObjectInfoItem[])null))
            {
                actListRegion reg = Parcel("50:01:2"), other = Parcel("50:01:3");
                // The second parcel spans X 110 to 160, so it overlaps the first on X 110 to 150
                // (40) over the full Y 200 to 260 (60): 40 × 60 = 2400.
                for (int i = 0; i < 4; i++) other.objRegion[0].objContur[0].X[i] += 10;   // 40 x 60 m of it on the first
                // Both regions go into one list, so they land on the same layer.
                reg.objRegion.Add(other.objRegion[0]);
                reg.Visible = true;
                frm.mapControl.SetRegionObjecttoLayer(reg, "ЗУ_формируемые");
                frm.PathServer = dir;
                frm.Show();
                Application.DoEvents();
                // Message boxes get OK. The layer chooser gets ЗУ_формируемые picked by name, then
                // its OK button is clicked.
                Ui.Dialogs(() => Ui.Call(frm.mapControl, "toolStripButton1_Click", null, EventArgs.Empty), d =>
                {
                    if (Ui.IsMessageBox(d)) { Ui.Press(d, DialogResult.OK); return; }
                    var list = Ui.Get<ListBox>(d, "listLayer");
                    list.SelectedItem = list.Items.Cast<grLayer>().First(l => l.Name == "ЗУ_формируемые");
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                });
                // The check window must be the only open _formCheckDlg; the using block disposes
                // it.
                using (var check = Application.OpenForms.OfType<_formCheckDlg>().Single())
                {
                    FileDialog(() => Ui.Call(Ui.Get<_ctrlMapCheck>(check, "ctrlMapCheck"), "tsSaveFile_Click", null, EventArgs.Empty), dir + "Список пересечений.txt");
                    // The list is read in code page 1251, and Trim drops surrounding line breaks.
                    string said = File.ReadAllText(dir + "Список пересечений.txt", System.Text.Encoding.GetEncoding(1251)).Trim();
                    // The area is formatted with the current culture, the same way as the expected
                    // text, so the decimal separator matches on any machine.
                    Assert.Equal("Пересечение объекта 50:01:2 с объектом 50:01:3 (площадь " + 2400.0.ToString("0.00") + " кв.м)", said);
                }
                frm.Hide();
            }
        }
    
        /// <summary>A case of the logged engineer holding one parcel, the triangle (0 0, 0 30, 30 30) imported from MIF.</summary>
        internal static kiCommonType.ALLFileInfoItem ParcelCase(string dir, out kiCommonType.ALLObjectInfoItem obj)
        {
            // A user is logged in before the case and its object are saved.
            kiCommonType.MSSQLConnections.LoggedUser = kiCommonType.itUserItem.GetUser("admin", "admin");
            new velriTo.ucMain().Dispose();   // the register sets the demo point limit as it starts
            var file = new kiCommonType.ALLFileInfoItem(kiCommonType.ALLFileType.ftParcel, "Карта");
            // The case name gets eight GUID digits, so cases from different runs don't clash.
            file.Save("К-" + Guid.NewGuid().ToString("N").Substring(0, 8), "Карта", -1, -1, -1, dir, -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            obj = new kiCommonType.ALLObjectInfoItem(file, aldeLia.ALLObjectType.otParcel);
            // Saves a new parcel object named :ЗУ1 in the case.
            obj.Save(kiCommonType.ALLZUOperation.ooNewObject, ":ЗУ1", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1,
                aldeLia.ALLObjectType.otParcel, "", "", "");
            string mif = TempDir() + "zu.mif";
            // One KN column and one region of four points, the last repeating the first: the
            // triangle (0 0, 0 30, 30 30). Its legs are 30, its hypotenuse 42.43 and its area 450.
            File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  4\n0 0\n0 30\n30 30\n0 0\n");
            velriTo._ctrlObjectPoints.ImportMIFAll(obj, mif);
            return file;
        }

        [Fact]
        public void MeasuresDrawingShowsTheParcelsPointsAndHandsBackTheChosenOnes()
        {
            Db.Use();
            // The case is deleted in finally, even when an assert fails.
            var file = ParcelCase("", out kiCommonType.ALLObjectInfoItem obj);
            try
            {
                // The object is loaded again by ID, so the dialog sees what was saved.
                using (var dlg = new _formGeomMeasures { Object = file.GetObjectByID(obj.Id) })
                {
                    _ctrlMapSmallNoMenu map = null;
                    // Inside the dialog every point is selected and Build is clicked, which must
                    // close it with OK. The map control is captured so its lines can be checked
                    // afterwards.
                    Ui.Dialogs(() => Assert.Equal(DialogResult.OK, dlg.ShowDialog()), d =>
                    {
                        map = Ui.Get<_ctrlMapSmallNoMenu>(d, "ctrlMapSmall");
                        Ui.Call(d, "btnAll_Click", null, EventArgs.Empty);
                        Ui.Get<Button>(d, "btnBuild").PerformClick();
                    });
                    // The kept triangle's sides, the closing one included.
                    Assert.Equal(new[] { 30, 30, 42.43 }, map.objDataSmall._lstLine.Select(l => Math.Round(Math.Sqrt(Math.Pow(l.X2 - l.X1, 2) + Math.Pow(l.Y2 - l.Y1, 2)), 2)).OrderBy(d => d));
                    // The import saved three points, not four: the closing repeat of the MIF is
                    // not kept.
                    Assert.Equal(3, dlg.GetSelectPoint().Length);
                }
            }
            finally { file.Del(); }
        }

        [Fact]
        public void MeasuresDrawingShowsTheScaleTypedIntoItsScaleBox()
        {
            Db.Use();
            var file = ParcelCase("", out kiCommonType.ALLObjectInfoItem obj);
            try
            {
                using (var dlg = new _formGeomMeasures { Object = file.GetObjectByID(obj.Id) })
                {
                    string shown = null;
                    Ui.Dialogs(() => dlg.ShowDialog(), d =>
                    {
                        var map = Ui.Get<_ctrlMapSmallNoMenu>(d, "ctrlMapSmall");
                        // Typing the scale is not enough: the KeyDown handler must get Return to
                        // apply it.
                        Ui.Get<ToolStripComboBox>(map, "tscbScale").Text = "1:500";
                        Ui.Call(map, "tscbScale_KeyDown", null, new KeyEventArgs(Keys.Return));
                        // The repaint runs before MapScale is read.
                        Ui.Get<PictureBox>(map, "panMap").Refresh();
                        shown = map.MapScale;
                        d.Close();
                    });
                    // MapScale gives the denominator alone, without "1:".
                    Assert.Equal("500", shown);
                }
            }
            finally { file.Del(); }
        }
    
        [Fact]
        public void LayerOrderAndSheetSizeDialogsRearrangeTheMap()
        {
            Db.Use();
            string dir = TempDir();
            Ogr2ogr(dir + "KK", "\"POLYGON ((0 0,0 1000,1000 1000,1000 0,0 0))\",50:01\n");
            using (var frm = new _formGeom((kiCommonType.ALLObjectInfoItem[])null))
            {
                frm.PathServer = dir;
                frm.mapControl._preview = true;   // a sheet of a printed plan, as the print paths open it
                frm.Show();
                Application.DoEvents();
                _ctrlMap map = frm.mapControl;
                // The layer names are recorded before the dialog reorders them.
                var names = map.arrLayer.Select(l => l.Name).ToList();
                Ui.Dialogs(() => Ui.Call(map, "tsSort_Click", null, EventArgs.Empty), d =>
                {
                    // The third layer is selected and moved up one place, then OK is clicked.
                    Ui.Get<ListBox>(d, "listLayer").SelectedIndex = 2;
                    Ui.Call(d, "btnUp_Click", null, EventArgs.Empty);
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                });
                // Reverse(1, 2) swaps the second and third names, mirroring the move: A, B, C
                // becomes A, C, B. The map must have at least three layers.
                names.Reverse(1, 2);
                Assert.Equal(names, map.arrLayer.Select(l => l.Name));

                // Choosing the fifth format opens the size dialog, which gets 20 by 15.
                Ui.Dialogs(() => Ui.Get<ToolStripComboBox>(map, "tsFormat").SelectedIndex = 4, d =>
                {
                    Ui.Get<NumericUpDown>(d, "numWidth").Value = 20;
                    Ui.Get<NumericUpDown>(d, "numHeight").Value = 15;
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                });
                Control pan = Ui.Get<Control>(map, "panMap");
                // 20 × 37 = 740 and 15 × 37 = 555.
                Assert.Equal(new Size(740, 555), pan.Size);   // 37 px a centimetre
                frm.Hide();
            }
        }
        [Fact]
        public void ObjectLandViewOfAPrintHandsBackTheSheetOfTheCasesParcel()
        {
            Db.Use();
            // The old local map path is kept, so finally can restore it.
            string local = TempDir(), before = kiCommonType.kiParamItem.param_PathMapLocal;
            kiCommonType.kiParamItem.param_PathMapLocal = local;
            var file = ParcelCase("", out kiCommonType.ALLObjectInfoItem obj);
            // With GraphicUseMod set to OL, GetUseObjectLand must report true.
            velriTo.ucMain.SetConfigVal("GraphicUseMod", "OL");
            try
            {
                Assert.True(MI.GetUseObjectLand());
                var style = new ObjectStyle();
                // as the print paths open it: on the case's folder, as a sheet of the print
                using (var frm = new _formGeomOL(file.flDir, style) { Preview = true, PrintUO = true })
                {
                    int n = 0;
                    // Each stored point of the parcel's ZU contours is added with a label. The
                    // pre-increment makes the first label н1.
                    foreach (var c in kiCommonType.geomContourItem.GetContourList(obj.Id, kiCommonType.geomContourTypeObject.ctZU, obj.zuVellenixlNumber))
                        foreach (var p in aldeLia.geomPointItem.GetContourPoints(c.Id))
                            frm.ObjectLand.AddPointObject(style.FT_ZU_PRO_POINT_DEC, style.FT_TEXT_ZU_PRO, "н" + ++n, p.pntX, p.pntY);
                    Assert.Equal(3, n);
                    Ui.Dialogs(() => Assert.Equal(DialogResult.OK, frm.ShowDialog()), d =>
                    {
                        if (Ui.IsMessageBox(d)) { Ui.Press(d, DialogResult.OK); return; }
                        var format = Ui.Get<ToolStripComboBox>(d, "tsFormat");
                        format.SelectedIndex = 1;   // A4 landscape of a plan with the legend also lowers the window
                        Assert.Equal(new Size(962, 518), Ui.Get<Control>(d, "panMap").Size);
                        Assert.Equal(400, d.Height);
                        // After the A4 check, the fourth format is chosen and the picture is
                        // exported, which must close the dialog with OK.
                        format.SelectedIndex = 3;
                        Ui.Call(d, "tsExportImage_Click", null, EventArgs.Empty);
                    });
                    Assert.Equal(8, frm.ReturnMap.Format);   // A3 landscape of a plan with the legend
                    // The single exported file lies in the local map folder set above.
                    Assert.Equal(new[] { local + "temp.wmf" }, frm.ReturnMap.File);
                }
            }
            finally
            {
                // The config, the path and the case are restored even when an assert fails.
                velriTo.ucMain.SetConfigVal("GraphicUseMod", "");
                kiCommonType.kiParamItem.param_PathMapLocal = before;
                file.Del();
            }
        }

        [Fact]
        public void ObjectLandViewCutIntoSheetsSaysSoWhenASheetCannotBeWritten()
        {
            string local = TempDir(), before = kiCommonType.kiParamItem.param_PathMapLocal;
            kiCommonType.kiParamItem.param_PathMapLocal = local;
            try
            {
                using (var frm = new _formGeomOL(local, new ObjectStyle()) { Preview = true })
                {
                    // A bitmap is saved in BMP format under the name temp$all.wmf in the local
                    // folder.
                    using (var bmp = new Bitmap(800, 500)) bmp.Save(local + "temp$all.wmf", System.Drawing.Imaging.ImageFormat.Bmp);
                    Directory.CreateDirectory(local + "temp0_0.wmf");   // the first A4 sheet's name is taken by a folder
                    Exception error = null;
                    // The dialog must not end with OK.
                    Ui.Dialogs(() => Assert.NotEqual(DialogResult.OK, frm.ShowDialog()), d =>
                    {
                        if (d != frm) { Ui.Press(d, DialogResult.OK); return; }   // the clipboard's message, then the sheets dialog (А4)
                        frm.tsFormat.SelectedIndex = 4;   // "Другой": the picture is cut into sheets
                        // The exception is caught inside the callback and checked after the dialog
                        // ends.
                        try { Ui.Get<ToolStripButton>(frm, "tsExportImage").PerformClick(); } catch (Exception e) { error = e; }
                        if (frm.DialogResult != DialogResult.OK) frm.Close();   // the error leaves the window open
                    });
                    // Writing the blocked sheet must have raised an error.
                    Assert.NotNull(error);
                }
            }
            finally
            {
                // Only the path needs restoring; this test saves no case.
                kiCommonType.kiParamItem.param_PathMapLocal = before;
            }
        }
    }

    /// <summary>
    /// The MapInfo map module in a process of its own: under Mono the user32 MoveWindow it calls as it resizes is
    /// missing, and after it the next file and folder dialogs of the same process no longer open; shown modally, the map
    /// ends at that error, so these tests let it pass (Application.ThreadException) as Windows, which has MoveWindow, would.
    /// Each test has the server layers in a folder of its own, the module installed beside the program (here the
    /// test host) and GraphicUseMod=MI, as ПК КИ has them.
    /// </summary>
    public class MapModuleTests : IDisposable
    {
        /// <summary>
        /// dir holds the server layers and local is the local map folder. xUnit builds a new
        /// instance for each test, so each test gets fresh folders, a fresh case and a fresh copy
        /// of the module.
        /// </summary>
        readonly string dir = MapTests.TempDir(), local = MapTests.TempDir(), module, beforeLocal, beforeServer;
        readonly kiCommonType.ALLFileInfoItem file;
        readonly kiCommonType.ALLObjectInfoItem obj;

        public MapModuleTests()
        {
            Db.Use();
            // Each of the eight layers the module opens gets the same 1000 by 1000 square with KN
            // 50:01.
            foreach (string layer in new[] { "KK", "ЗУ_учтенные", "Топоснова", "Схема_размещения_ЗУ", "ЧЗУ_учтенные", "ОМС", "Территориальные_зоны", "ЗОУИТ" })
                MapTests.Ogr2ogr(dir + layer, "\"POLYGON ((0 0,0 1000,1000 1000,1000 0,0 0))\",50:01\n");
            beforeLocal = kiCommonType.kiParamItem.param_PathMapLocal;
            beforeServer = kiCommonType.kiParamItem.param_PathMapServer;
            kiCommonType.kiParamItem.param_PathMapLocal = local;
            kiCommonType.kiParamItem.param_PathMapServer = dir;
            // The case is saved with the server layer folder.
            file = MapTests.ParcelCase(dir, out obj);
            module = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "quadeFen.dll");
            // Overwriting lets a copy left beside the executable not stop the copy.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "quadeFen.dll"), module, true);
            velriTo.ucMain.SetConfigVal("GraphicUseMod", "MI");
            // Subscribed last, after everything the constructor sets up.
            Application.ThreadException += MissingMoveWindow;
        }

        static void MissingMoveWindow(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Only EntryPointNotFoundException is let pass; any other exception is thrown again.
            if (!(e.Exception is EntryPointNotFoundException)) throw e.Exception;
        }

        /// <summary>
        /// Undoes the constructor in reverse. The handler comes off first, then the map forms are
        /// closed. DoEvents lets their closing run before the module file is deleted.
        /// </summary>
        public void Dispose()
        {
            Application.ThreadException -= MissingMoveWindow;
            // ToArray copies the matching forms first, because closing them changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "renvoBex.FormMap").ToArray()) { f.Close(); f.Dispose(); }
            Application.DoEvents();
            velriTo.ucMain.SetConfigVal("GraphicUseMod", "");
            kiCommonType.kiParamItem.param_PathMapLocal = beforeLocal;
            kiCommonType.kiParamItem.param_PathMapServer = beforeServer;
            File.Delete(module);
            file.Del();
        }

        /// <summary>The case's parcels as ПК КИ hands them to the map.</summary>
        actListRegion Parcels()
        {
            // Only the regions are used; the parts output is ignored.
            velriTo.RegCommon.GetRegions(file.GetObjectList(true), out actListRegion regs, out actListRegion parts, true);
            regs.Visible = true;
            return regs;
        }

        static MapInfo.Feature[] Features(string tab)
        {
            MapInfo.Layer layer = MapInfo.Layer.GetByName(tab);
            // The layer is closed in finally, even if reading the features throws; the array is
            // returned.
            try { return layer.Features.ToArray(); }
            finally { layer.Close(); }
        }

        [Fact]
        public void MapModuleOpensOnMapInfoWithTheCasesParcels()
        {
            var page = new velriTo.ctrlFileParcels();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((kiCommonType.IALLPropPage<kiCommonType.ALLFileInfoItem>)page).RefreshPage(file, null);
                // Exactly one map form must be open after the click.
                Ui.Call(page, "btnShowAllOnMap_Click", page, EventArgs.Empty);
                Form map = Application.OpenForms.Cast<Form>().Single(f => f.GetType().FullName == "renvoBex.FormMap");
                // Reads the form's public field objZU_ISX by reflection.
                var zu = (actListRegion)map.GetType().GetField("objZU_ISX").GetValue(map);
                // The triangle's Y values are 0, 30, 30: three points, no closing repeat.
                Assert.Equal(new[] { 0.0, 30, 30 }, zu.objRegion.Single().objContur.Single().Y);
                Assert.True(Ui.Get<MenuStrip>(map, "MainMenu").Enabled);   // every layer opened
            }
        }

        [Fact]
        public void ParcelsGoOnTheirLayerZoomedToAndTheSelectedOneComesBack()
        {
            kiCommonType.GeoMapWrapper w = kiCommonType.GeoMapWrapper.Wrapper;
            w.SetObjectToLayer(Parcels(), "ЗУ_исходные");   // as the points page hands them (btnMap_Click)
            w.SetZoomLayer("ЗУ_исходные");
            string[] zoom = null;
            // ShowModal must end with OK after the selected object is taken.
            Ui.Dialogs(() => Assert.Equal(DialogResult.OK, w.ShowModal(dir, true)), d =>
            {
                if (Ui.IsMessageBox(d)) { Ui.Press(d, DialogResult.OK); return; }
                object mi = Ui.Get<object>(d, "KDMapInfo");
                // MapperInfo items 1, 3 and 4 of the front window are read as strings.
                zoom = new[] { 1, 3, 4 }.Select(i => (string)Ui.Call(mi, "EvalMapInfoCommand", "MapperInfo(FrontWindow(), " + i + ")")).ToArray();
                Ui.Call(mi, "DoMapInfoCommand", "Select * From ЗУ_исходные");   // the user's click on it with the select tool
                Ui.Call(d, "miGetObject_Click", null, EventArgs.Empty);
            });
            // The triangle spans 0 to 30 on both axes, so the view is 30 wide and centred on 15,
            // 15.
            Assert.Equal(new[] { "30", "15", "15" }, zoom);   // width and centre of the parcel
            // The layer written to the local folder is closed: Y 0, 30, 30, 0.
            Assert.Equal(new[] { 0.0, 30, 30, 0 }, Features(local + "ЗУ_исходные.tab").Single().Parts[0].Vertices.Select(v => v.Y));
            actObjRegion back = w.GetObject().objRegion.Single();
            Assert.Equal(obj.Id, back.ID);
            // 30 × 30 / 2 = 450.
            Assert.Equal(450, back.Square);
            Assert.Equal(new[] { 0.0, 0, 30 }, back.objContur.Single().X);
            Assert.Equal(new[] { 0.0, 30, 30 }, back.objContur.Single().Y);
        }

        [Fact]
        public void AreaOfTheParcelIsMeasuredOnTheMap()
        {
            // The map measures the triangle at 450 square metres.
            Assert.Equal(450, kiCommonType.GeoMapWrapper.Wrapper.GetSquare(Parcels()));
        }

        [Fact]
        public void BlocksReplaceTheKKLayerAndAreReadBack()
        {
            var block = new actListRegion();
            block.objRegion.Add(new actObjRegion("50:01:0001", 3));
            block.objRegion[0].objContur.Add(new actObjContur());
            // The block is a 60 by 60 square from -10 to 50 on both axes.
            foreach (double[] p in new[] { new[] { -10.0, -10 }, new[] { -10.0, 50 }, new[] { 50.0, 50 }, new[] { 50.0, -10 } })
            {
                block.objRegion[0].objContur[0].X.Add(p[0]);
                block.objRegion[0].objContur[0].Y.Add(p[1]);
            }
            Assert.True(kiCommonType.GeoMapWrapper.Wrapper.SetKK(block, "KK"));
            MapInfo.Feature kk = Features(dir + "KK.tab").Single();   // the old block is gone
            Assert.Equal("50:01:0001", kk.GetValueField("KN"));
            // The written block is closed: X -10, -10, 50, 50, -10.
            Assert.Equal(new[] { -10.0, -10, 50, 50, -10 }, kk.Parts.Single().Vertices.Select(v => v.X));

            actObjRegion read = kiCommonType.GeoMapWrapper.Wrapper.GetKK().objRegion.Single();
            Assert.Equal("50:01:0001", read.Name);
            Assert.Equal(3, read.ID);
            // Read back, the block's contour has four Y values, without the closing repeat.
            Assert.Equal(new[] { -10.0, 50, 50, -10 }, read.objContur.Single().Y);
        }

        [Fact]
        public void OmsPointsExportedReplaceTheOmsLayer()
        {
            // The random suffix makes the point's number unique to this run.
            string num = "М" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The point is deleted in finally.
            var point = new kiCommonType.itOMSItem(num, "Пункт", "", "", 120.5, 340.25, "1", "ГГС", 0, false);
            try
            {
                var oms = new kiCommonType.refOMS();
                // Ui.Host holds the reference control only for the export call.
                using (Ui.Host(oms))
                    Ui.Dialogs(() => Ui.Call(oms, "OnRefEvent", null, aldeLia.ZUDRefActions.Export), d => { if (Ui.IsMessageBox(d)) Ui.Press(d, DialogResult.Yes); });
                MapInfo.Feature[] layer = Features(dir + "ОМС.tab");
                Assert.Equal(oms.RefView.Items.Count, layer.Length);   // the old square is gone
                MapInfo.Vertex v = layer.Single(f => f.GetValueField("KN") == num).Parts[0].Vertices.Single();
                // The single vertex of the new point's feature carries its coordinates, 120.5 and
                // 340.25.
                Assert.Equal(new[] { 120.5, 340.25 }, new[] { v.X, v.Y });
            }
            finally { point.Del(); }
        }
    }
}
