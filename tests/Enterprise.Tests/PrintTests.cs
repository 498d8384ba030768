using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using aldeLia;
using kiCommonType;
using norviVo;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>ПК КИ's printed documents: the print classes write real .docx files through the DocX replacement.</summary>
    [Collection("db")]
    public class PrintTests
    {
        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "print-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        public PrintTests()
        {
            Db.Use();
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        /// <summary>A case of the given type with a customer, saved through the program's own classes.</summary>
        static ALLFileInfoItem Case(ALLFileType type)
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            itSubjectItem customer = itSubjectItem.Add(1, "Петров " + tag, "Пётр", "Петрович", "", "", "", DateTime.MinValue, Int32.MinValue, "", "", "", "", "", "",
                "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "г. Тверь");
            var file = new ALLFileInfoItem(type, "Печать " + tag);
            Assert.True(file.Save("П-" + tag, "Печать " + tag, customer.nSubjectID, -1, -1, Temp("case"), Int32.MinValue, DateTime.Today,
                "", "", "", "", DateTime.Today, "7/" + tag));
            return file;
        }

        [Fact]
        public void InspectionActOfACaseHasItsCustomerAndDate()
        {
            ALLFileInfoItem file = Case(ALLFileType.ftAct);
            string docx = Temp("act.docx");
            Novacode.DocX doc = Novacode.DocX.Create(docx);
            new PrintOKSAct7().DOCX_ActPrintTitulMP(doc, file, MSSQLConnections.LoggedUser, new DateTime(2026, 3, 5));
            doc.Save();
            using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
            {
                string text = w.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains("Петров", text);
                Assert.Contains("5 марта 2026", text);
            }
        }

        [Fact]
        public void TechnicalPlanTitlePageOfABuildingInACase()
        {
            ALLFileInfoItem file = Case(ALLFileType.FILE_CONSTRUCT);
            AllFileTarget.Add(file.Id, "Технический план подготовлен в результате выполнения кадастровых работ в связи с созданием сооружения");
            var building = new ALLObjectInfoItem(file, ALLObjectType.otBuilding);
            var sections = new CheckedListBox();
            var ss = new OKSSostavTP(sections, false, false, false, false, false, false, false, false);
            string docx = Temp("tp.docx");
            Novacode.DocX doc = Novacode.DocX.Create(docx);
            new PrintObjOKS7().DOCX_PrintTitulBuilding<Novacode.Paragraph>(doc, new[] { building }, ss, 3, MSSQLConnections.LoggedUser, new DateTime(2026, 3, 5));
            doc.Save();
            using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
            {
                string text = w.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains("СООРУЖЕНИЯ", text);
                Assert.Contains("созданием сооружения", text);
                Assert.Contains("Петров", text);
            }
        }

        [Fact]
        public void NotificationTemplatesOfTheMenuOpenAsDocx()
        {
            Type res = typeof(velriTo.ucMain).Assembly.GetType("velriTo.Properties.Resources");
            var templates = res.GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(byte[])).ToList();
            Assert.Equal(5, templates.Count);
            foreach (var p in templates)
                using (var s = new MemoryStream((byte[])p.GetValue(null)))
                using (WordprocessingDocument w = WordprocessingDocument.Open(s, false))
                    Assert.Contains("Уведомлени", w.MainDocumentPart.Document.Body.InnerText, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void PlanSheetOfAPrintClassOpensAsDocxWithTextMergedBorderedTableAndPicture()
        {
            string png = Temp("plan.png"), docx = Path.ChangeExtension(png, ".docx");
            using (var bmp = new Bitmap(40, 30)) { using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red); bmp.Save(png); }
            Novacode.DocX doc = Novacode.DocX.Create(docx);
            new PrintObjKP().DOCX_GeoBuildingPlan2(doc, "1", 0, png, "500", null, true, false, false, true, true);
            doc.Save();

            using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
            {
                W.Body body = w.MainDocumentPart.Document.Body;
                Assert.Contains("План границ объекта", body.InnerText);
                Assert.Contains("Масштаб 1:500", body.InnerText);
                W.Table t = body.Elements<W.Table>().First();
                W.TableRow title = t.Elements<W.TableRow>().ElementAt(1);
                W.TableCell cell = title.Elements<W.TableCell>().Single();
                Assert.Equal(3, cell.TableCellProperties.GridSpan.Val.Value);
                Assert.Equal(W.BorderValues.Single, cell.TableCellProperties.TableCellBorders.TopBorder.Val.Value);
                W.Drawing pic = t.Descendants<W.Drawing>().Single();
                string rid = pic.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().Single().Embed;
                var part = (ImagePart)w.MainDocumentPart.GetPartById(rid);
                using (var img = new Bitmap(part.GetStream())) Assert.Equal(40, img.Width);
            }
        }
    }
}
