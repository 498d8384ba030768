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
    public class MapTests
    {
        static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "map-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d + Path.DirectorySeparatorChar;
        }

        static actListRegion Parcel(string name)
        {
            var r = new actObjRegion(name, 7);
            var c = new actObjContur();
            double[,] p = { { 100, 200 }, { 100, 260 }, { 150, 260 }, { 150, 200 } };
            for (int i = 0; i < 4; i++) { c.X.Add(p[i, 0]); c.Y.Add(p[i, 1]); c.Num.Add("н" + (i + 1)); }
            r.objContur.Add(c);
            var reg = new actListRegion();
            reg.objRegion.Add(r);
            return reg;
        }

        static void AssertSameContour(actListRegion expected, actListRegion got)
        {
            actObjContur e = expected.objRegion[0].objContur[0], g = got.objRegion[0].objContur[0];
            Assert.Equal(e.X, g.X);
            Assert.Equal(e.Y, g.Y);
        }

        /// <summary>Answers the program's open/save file dialog with the given file.</summary>
        internal static void FileDialog(Action action, string file)
        {
            Ui.Dialogs(action, d =>
            {
                Func<Control, Control[]> below = null;
                below = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(below(x))).ToArray();
                Control[] all = below(d);
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                all.OfType<Button>().First(x => x.Text == "Save" || x.Text == "Open").PerformClick();
            });
        }

        [Fact]
        public void RegConvertWritesAndReadsBackPointsInEveryFormat()
        {
            string dir = TempDir();
            actListRegion reg = Parcel("77:01:0001:15"), back;

            // MIF with X and Y swapped both ways, then into a TAB layer and out of it by name.
            RegConvert.ExportToMIF(reg, dir + "p.mif", true);
            back = RegConvert.ImportPointFromMIF(dir + "p.mif", true, false);
            AssertSameContour(reg, back);
            Assert.Equal("77:01:0001:15", back.objRegion[0].Name);
            Assert.Equal(7, back.objRegion[0].ID);
            RegConvert.ExportToMIF(reg, dir + "p.mif");
            RegConvert.AddObjectToTab(dir + "l.tab", dir + "p.mif");
            RegConvert.ImportObjectToTab(dir + "l.tab", dir + "p.mif");
            MapInfo.Layer tab = MapInfo.Layer.GetByName(dir + "l.tab");
            MapInfo.Feature f = tab.Features.Single();
            tab.Close();
            Assert.Equal("77:01:0001:15", f.GetValueField("KN"));
            Assert.Equal(new[] { 100.0, 100, 150, 150, 100 }, f.Parts[0].Vertices.Select(v => v.X));
            RegConvert.EraseObjectToTab(dir + "l.tab", "77:01:0001:15");
            tab = MapInfo.Layer.GetByName(dir + "l.tab");
            Assert.Empty(tab.Features);
            tab.Close();

            // CSV/TXT with point numbers, SHP and DXF through the program's file dialogs.
            bool flag;
            FileDialog(() => RegConvert.ExportPointToCSV(reg), dir + "p.csv");
            FileDialog(() => back = RegConvert.ImportPointFromCSV(true, false, out flag), dir + "p.csv");
            AssertSameContour(reg, back);
            Assert.Equal(reg.objRegion[0].objContur[0].Num, back.objRegion[0].objContur[0].Num);

            FileDialog(() => RegConvert.ExportPointToSHP(reg), dir + "p.shp");
            FileDialog(() => back = RegConvert.ImportPointFromSHP(false, out flag), dir + "p.shp");
            AssertSameContour(reg, back);
            Assert.Equal("77:01:0001:15", back.objRegion[0].Name);
            FileDialog(() => back = RegConvert.ImportPointFromSHP(false, out flag), dir + "p_point.shp");
            Assert.Equal(reg.objRegion[0].objContur[0].Num, back.objRegion[0].objContur[0].Num);

            FileDialog(() => RegConvert.ExportPointToDXF(reg), dir + "p.dxf");
            FileDialog(() => back = RegConvert.ImportPointFromDXF(false, out flag), dir + "p.dxf");
            AssertSameContour(reg, back);
            Assert.False(back.objRegion[0].prLine);
            Assert.Equal(reg.objRegion[0].objContur[0].Num, back.objRegion[0].objContur[0].Num);
        }

        /// <summary>Writes a MapInfo layer name.tab from WKT rows with a KN field.</summary>
        static void Ogr2ogr(string name, string rows)
        {
            File.WriteAllText(name + ".csv", "WKT,KN\n" + rows);
            Process p = Process.Start(new ProcessStartInfo("ogr2ogr", "-f \"MapInfo File\" -lco BOUNDS=-1000,-1000,1000,1000 \"" + name + ".tab\" \"" + name + ".csv\"") { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        [Fact]
        public void TabLayerWrittenByOgr2ogrIsReadIntoTheMap()
        {
            string dir = TempDir();
            Ogr2ogr(dir + "zu", "\"POLYGON ((10 20,10 80,60 80,60 20,10 20))\",50:01:1\n\"POINT (5 6)\",т1\n\"LINESTRING (0 0,3 4,6 0)\",ось\n");

            using (var frm = new _formGeom((kiCommonType.ALLObjectInfoItem[])null))
            {
                grLayer layer = frm.mapControl.GetLayerMapInfoTab(dir + "zu", true, Color.Red, grLineType.ltSolid, 1);
                Assert.Equal("50:01:1", layer._lstPolygon.Single().Name);
                Assert.Equal(new[] { 10.0, 10, 60, 60, 10 }, layer._lstPolygon[0].bPoint.Select(v => v.X));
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
            Ogr2ogr(dir + "KK", "\"POLYGON ((0 0,0 1000,1000 1000,1000 0,0 0))\",50:01\n");
            using (var frm = new _formGeom((kiCommonType.ALLObjectInfoItem[])null))
            {
                actListRegion reg = Parcel("50:01:2");
                reg.Visible = true;
                frm.mapControl.SetRegionObjecttoLayer(reg, "ЗУ_формируемые");
                frm.PathServer = dir;
                frm.Show();
                Application.DoEvents();
                Control pan = Ui.Get<Control>(frm.mapControl, "panMap");
                using (var bmp = new Bitmap(pan.Width, pan.Height))
                {
                    pan.DrawToBitmap(bmp, new Rectangle(0, 0, pan.Width, pan.Height));
                    // the 50 x 60 m contour fills the panel's height: its frame of dark pixels keeps the ratio
                    var dark = (from x in Enumerable.Range(0, bmp.Width) from y in Enumerable.Range(0, bmp.Height)
                                where bmp.GetPixel(x, y).GetBrightness() < 0.5f select new Point(x, y)).ToList();
                    int w = dark.Max(q => q.X) - dark.Min(q => q.X), h = dark.Max(q => q.Y) - dark.Min(q => q.Y);
                    Assert.InRange((double)w / h, 50 / 60.0 - 0.03, 50 / 60.0 + 0.03);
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
                Ui.Dialogs(() => Ui.Call(Ui.Get<velriTo.ucMain>(main, "ucMain1"), "tsmiAbout_Click", main, EventArgs.Empty),
                    d => { said = Ui.Text(d); d.Close(); });
                Assert.Contains("Версия: " + exeZU.clsVersion.strVersion, said);
                Assert.Contains("Ключ защиты: 0", said);
            }
        }
    }
}
