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
            file.Save("К-" + Guid.NewGuid().ToString("N").Substring(0, 8), "Контур", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            var obj = new ALLObjectInfoItem(file, type);
            obj.Save(ALLZUOperation.ooNewObject, ":ЗД1", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, type, "", "", "");
            string mif = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mif");
            File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  5\n0 0\n0 30\n30 30\n30 0\n0 0\n" + more);
            velriTo._ctrlObjectPoints.ImportMIFAll(obj, mif);
            File.Delete(mif);
            return file.GetObjectByID(obj.Id);
        }

        [Fact]
        public void BuildingPageRecountsItsAreaFromTheContourOfItsPointsPage()
        {
            ALLFileInfoItem file;
            ALLObjectInfoItem building = BuildingWithContour(out file);
            Assert.Equal(3, aldeLia.geomPointItem.GetObjectPoints(building.Id).Length);
            Assert.Equal(450, building.oksSquare);

            var page = new velriTo.ctrlBuilding();
            string said = "";
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(building, null);
                var square = Ui.Get<alvaVel.ucTextCalc>(page, "ucSquareCorrected");
                square.ucTextValue = "";
                // The area is stored already: it asks to replace it, then sums the contours.
                Ui.Dialogs(() => Ui.Call(page, "ucSquareCorrected_TextSprChangedEvent", page, -1L, ""), f =>
                {
                    said += Ui.Text(f);
                    Ui.Press(f, DialogResult.Yes, DialogResult.OK);
                });
                Assert.Contains("Заменить", said);
                Assert.DoesNotContain("межевых точках", said);
                Assert.Equal("450", square.ucTextValue);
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
                    accepted = Ui.Get<Button>(f, "btnSave").Enabled;
                    Ui.Get<alvaVel.ucText>(f, "ucFix").ucDoubleValue = 0.1;
                    Ui.Press(f, accepted ? DialogResult.OK : DialogResult.Cancel);
                });
                Assert.True(accepted);
                // One triangle, base 42.43 (the hypotenuse) and height 21.21: 0.1 * √(a² + h²) / 2.
                Assert.Equal(2.37, Math.Round(Ui.Get<alvaVel.ucTextCalc>(page, "ucSquareError").ucDoubleValue, 2));
                // "Сохранить расчетное значение площади" puts in the area of the rounded sides: 42.43 * 21.21 / 2.
                Assert.Equal(449.97, Math.Round(Ui.Get<alvaVel.ucTextCalc>(page, "ucSquareCorrected").ucDoubleValue, 2));
                Assert.True(((IALLDataChange)page).SaveData());
            }
            ALLObjectInfoItem stored = file.GetObjectByID(building.Id);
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
            File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  4\n5 5\n5 25\n25 5\n5 5\n");

            var page = new velriTo._ctrlBuildingProjectionPoints(false);
            // The page's map says it cannot open the case's KK.tab layer (no KPT in the case): OK.
            Action<Form> ok = f => Ui.Press(f, DialogResult.OK);
            using (Ui.Host(page))
            {
                Ui.Dialogs(() => ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(building, null), ok);
                // Контуры: Импорт → MID/MIF, the file chosen; the points are not all taken as new.
                MapTests.FileDialog(() => Ui.Get<ToolStripMenuItem>(page, "toolStripMenuItem3").PerformClick(), mif);
                Assert.Equal(1, Ui.Get<aldeLia.ZUDPropGrid>(page, "pgContours").DataRowsCount);
                Ui.Dialogs(() => ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(building, null), ok);
                Assert.Equal(3, Ui.Get<aldeLia.ZUDPropGrid>(page, "pgPoints").DataRowsCount);
            }
            File.Delete(mif);
            geomContourItem projection = geomContourItem.GetContourList(building.Id, geomContourTypeObject.NewZU, "").Single();
            Assert.Equal("-", projection.cnNumberRecord);
            Assert.Equal(3, projection.Points.Length);
            // The building's own contour and area stay as they were.
            Assert.Equal(3, geomContourItem.GetContourList(building.Id, geomContourTypeObject.CLS_RIGHTS, "").Single().Points.Length);
            Assert.Equal(450, file.GetObjectByID(building.Id).oksSquare);
            Assert.True(file.Del());
        }
    }
}
