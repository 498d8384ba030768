/*
 * Tests the program's printed documents end to end. Some tests host one of the program's pages or
 * main forms, raise a menu handler and let Print answer every dialog it opens. Others call a print
 * class's DOCX_ method directly on a new Novacode.DocX and save it. Either way, the result is
 * reopened with the Open XML SDK and checked for text, table structure, bookmarks or pictures. The
 * constructor prepares the shared connection, user, culture and paths before every test, and each
 * test builds its own case through Case and Building. Every file goes into a fresh temporary
 * folder.
 */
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

        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs before each one. The "db"
        /// collection keeps these tests from running in parallel with others in the same
        /// collection.
        /// </summary>
        public PrintTests()
        {
            // Db.Use clears the cached connection, so every test starts on the test database's
            // connection string.
            Db.Use();
            // The logged-in user is read from the database here. The title-page tests pass it
            // straight to the print classes.
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            // Case folders are made under the setting PathToImage, as ПК КИ's settings give it.
            if (SetupParams.GetValue("PathToImage") == "")
                SetupParams.AlterParam("PathToImage", Path.Combine(Path.GetTempPath(), "ki-cases"));
            // param_PathMapLocal gets a fresh, empty folder. The trailing separator is appended
            // because the value is a folder prefix.
            kiParamItem.param_PathMapLocal = Path.GetDirectoryName(Temp("map")) + Path.DirectorySeparatorChar;
        }

        /// <summary>A case of the given type with a customer, saved through the program's own classes.</summary>
        static ALLFileInfoItem Case(ALLFileType type)
        {
            // The eight-character tag makes the customer's and case's names unique, so repeated
            // runs against the same database don't clash.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Only the surname, first name, patronymic and the last text field are filled. Every
            // other field gets an empty string, DateTime.MinValue or Int32.MinValue.
            itSubjectItem customer = itSubjectItem.Add(1, "Петров " + tag, "Пётр", "Петрович", "", "", "", DateTime.MinValue, Int32.MinValue, "", "", "", "", "", "",
                "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "г. Тверь");
            // The case is built in memory first, and Save then writes it with the customer's id.
            // Its bool result is asserted so a failed save stops the test here.
            var file = new ALLFileInfoItem(type, "Печать " + tag);
            Assert.True(file.Save("П-" + tag, "Печать " + tag, customer.nSubjectID, -1, -1, Temp("case"), Int32.MinValue, DateTime.Today,
                "", "", "", "", DateTime.Today, "7/" + tag));
            return file;
        }

        /// <summary>A project of the case with a building whose contour comes from a MIF file.</summary>
        static ALLObjectInfoItem Building(ALLFileInfoItem file, ALLProjectType ptype, ALLObjectType otype, string name)
        {
            new velriTo.ucMain().Dispose();   // ПК КИ sets its (demo) point limits as it starts
            // The project hangs under the case and must be saved before objects are added to it.
            var project = new ALLProjectInfoItem(file, ptype, "Проект", "1", "", "");
            Assert.True(project.Save("Проект", "1", "", "", "", "", ""));
            // The object's Save result is not checked, unlike the project's. All fields except the
            // name and type are given MinValue, −1 or empty strings.
            var obj = new ALLObjectInfoItem(project, otype);
            obj.Save(ALLZUOperation.ooNewObject, name, "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, otype, "", "", "");
            // The contour is imported only after the object has been saved.
            Contour(obj);
            return obj;
        }

        static void Contour(ALLObjectInfoItem obj)
        {
            // The MIF holds one region of four points whose last point repeats the first, closing
            // the ring. The shape is a right triangle with 30-unit legs, with an area of 30 × 30 /
            // 2 = 450.
            string mif = Temp("c.mif");
            File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  4\n100 200\n100 230\n130 230\n100 200\n");
            velriTo._ctrlObjectPoints.ImportMIFAll(obj, mif);
        }

        /// <summary>Runs a print job answering its dialogs as a user would: OK, Yes, and the save dialog with the given file.</summary>
        static string Print(Action job, string file, Action<Form> choose = null)
        {
            // The text of every dialog answered is gathered here and returned, so a failing
            // File.Exists assert can show what the program said.
            var said = new System.Text.StringBuilder();
            // The callback decides per form. A form with a Save or Open button gets the file name.
            // garveRo's map form saves its picture. Every other form except allWaitNoBorder is
            // answered with OK, or with Yes for message boxes.
            Ui.Dialogs(job, d =>
            {
                Control[] all = Ui.All(d).ToArray();
                Button save = all.OfType<Button>().FirstOrDefault(x => x.Text == "Save" || x.Text == "Open");
                if (save != null)
                {
                    // The combo box whose text holds no "*." is taken as the file-name box rather
                    // than the file-type filter.
                    all.OfType<ComboBox>().First(c => !c.Text.Contains("*.")).Text = file;
                    save.PerformClick();
                }
                else if (d is garveRo._formGeom)
                {
                    // The drawing is kept as a picture of the sheet (libgdiplus records no metafile for "Экспорт").
                    var map = ((garveRo._formGeom)d).mapControl;
                    // Zooming to everything first makes the saved picture hold the whole contour.
                    Ui.Call(map, "tsZoomAll_Click", d, EventArgs.Empty);
                    Ui.Call(map, "tsSaveCurrentImage_Click", d, EventArgs.Empty);
                    Ui.Press(d, DialogResult.OK);
                }
                else if (d.GetType().Name != "allWaitNoBorder")
                {
                    // Every section of every checked list is ticked, so each optional part of the
                    // document is printed.
                    foreach (CheckedListBox sections in all.OfType<CheckedListBox>())
                        for (int i = 0; i < sections.Items.Count; i++) sections.SetItemChecked(i, true);
                    // choose runs after the ticking and before the dialog's text is recorded and
                    // the dialog is pressed, so it can still change options.
                    if (choose != null) choose(d);
                    said.AppendLine(Ui.Text(d));
                    // Message boxes get Yes where they have it, and OK otherwise.
                    if (Ui.IsMessageBox(d)) Ui.Press(d, DialogResult.Yes, DialogResult.OK); else Ui.Press(d, DialogResult.OK);
                }
            });
            return said.ToString();
        }

        /// <summary>
        /// InnerText joins all body text with no separator between paragraphs or cells. The asserts
        /// therefore match substrings across paragraph boundaries.
        /// </summary>
        static string Text(string docx)
        {
            using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
                return w.MainDocumentPart.Document.Body.InnerText;
        }

        /// <summary>
        /// Each case names a handler on the buildings page. All three print from the same case and
        /// the same selection.
        /// </summary>
        [Theory]
        [InlineData("tsPrintMP7_Click")]         // PrintObjOKS7
        [InlineData("tsPrintMP8_Click")]         // PrintObjOKS8, order П/0082
        [InlineData("toolStripMenuItem6_Click")] // PrintObjOKS9
        public void TechnicalPlanOfABuildingFromTheProjectsBuildingsPage(string menu)
        {
            ALLFileInfoItem file = Case(ALLFileType.ftBuilding);
            // The case's target text is stored before printing.
            AllFileTarget.Add(file.Id, "Технический план подготовлен в результате выполнения кадастровых работ в связи с созданием здания");
            // A permit document is attached to the case before printing.
            new ALLDocInfoItem(file, -1, "Разрешение на ввод объекта в эксплуатацию", -1, "", "77-101", "", DateTime.Today, DateTime.MinValue, 1, "",
                true, 7, "", DateTime.Today, DateTime.Today, false, false, false, false, false, false, false, false, false, false);
            // The building is saved with the contour from Contour.
            ALLObjectInfoItem building = Building(file, ALLProjectType.ptBuilding, ALLObjectType.otBuilding, ":ЗД1");
            // the building's premises stand in the same project
            var flat = new ALLObjectInfoItem(building.Project, ALLObjectType.otFlat);
            // Like Building's object, the flat is saved with only its name and type, then given
            // the same triangular contour.
            flat.Save(ALLZUOperation.ooNewObject, ":П1", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, ALLObjectType.otFlat, "", "", "");
            Contour(flat);
            // RefreshPage loads the project and the selected building into the page. It must
            // happen before the handler runs, because the handler prints what the page shows.
            var page = new velriTo._ctrlProjectBuildings();
            using (Ui.Host(page))
            {
                ((IALLPropPage<ALLProjectInfoItem>)page).RefreshPage(building.Project, building);
                string docx = Temp("tp.docx");
                // docx is typed into the save dialog when the print job asks for a file name.
                string said = Print(() => Ui.Call(page, menu, page, EventArgs.Empty), docx);
                Assert.True(File.Exists(docx), said);
                using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
                {
                    string text = w.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains("ТЕХНИЧЕСКИЙ ПЛАН", text);
                    Assert.Contains("Схема расположения", text);
                    // the location scheme is the building's contour drawn in red by garveRo's map form
                    Assert.Contains(w.MainDocumentPart.ImageParts, part =>
                    {
                        // Every pixel of each picture is visited through one index. For a
                        // 100-pixel-wide image, i = 250 reads (50, 2). Only an exact ARGB match
                        // with Color.Red counts.
                        using (var img = new Bitmap(part.GetStream()))
                            return Enumerable.Range(0, img.Width * img.Height).Any(i => img.GetPixel(i % img.Width, i / img.Width).ToArgb() == Color.Red.ToArgb());
                    });
                }
            }
        }

        [Fact]
        public void SourceDataOfATechnicalPlanWithoutCaseDocumentsHasADashRow()
        {
            ALLFileInfoItem file = Case(ALLFileType.ftBuilding);
            ALLObjectInfoItem building = Building(file, ALLProjectType.ptBuilding, ALLObjectType.otBuilding, ":ЗД1");
            // An empty CheckedListBox and an OKSSostavTP with every flag false are passed to the
            // print method.
            var sections = new CheckedListBox();
            string docx = Temp("src.docx");
            Novacode.DocX doc = Novacode.DocX.Create(docx);
            // Only the source-data section is printed, straight into the new DocX and without
            // dialogs.
            new PrintObjOKS8().DOCX_PrintInputDataBuilding<bool>(doc, new[] { building }, new ALLObjectInfoItem[0], sections,
                new OKSSostavTP(sections, false, false, false, false, false, false, false, false), 1, DateTime.Today, "");
            doc.Save();
            using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
            {
                // The list table is found by its heading text, and one of its rows must be six
                // cells of "-" each.
                W.Table list = w.MainDocumentPart.Document.Body.Descendants<W.Table>().First(t => t.InnerText.Contains("Перечень документов"));
                Assert.Contains(list.Elements<W.TableRow>(), r => r.Elements<W.TableCell>().Count() == 6 && r.Elements<W.TableCell>().All(c => c.InnerText == "-"));
            }
        }

        /// <summary>The file a job wrote into the case's folder (the program names it with backslashes).</summary>
        static string InCase(string path)
        {
            // On Windows the separator is already a backslash and the path is returned unchanged.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        [Fact]
        public void DeclarationAndConsentOfABuildingGoIntoTheCasesFolder()
        {
            // The declaration handler writes into the case's document folder, so no file name is
            // given to Print.
            ALLFileInfoItem file = Case(ALLFileType.ftBuilding);
            ALLObjectInfoItem building = Building(file, ALLProjectType.ptBuilding, ALLObjectType.otBuilding, ":ЗД1");
            var page = new velriTo._ctrlProjectBuildings();
            using (Ui.Host(page))
            {
                ((IALLPropPage<ALLProjectInfoItem>)page).RefreshPage(building.Project, building);
                // the file is written, then opening it fails under Mono (no shell association)
                Print(() => Assert.ThrowsAny<System.ComponentModel.Win32Exception>(() => Ui.Call(page, "tsmiDeclaration_Click", page, EventArgs.Empty)), null);
                // Each handler runs inside Print, so its dialogs are answered while ThrowsAny
                // checks the exception that follows the write.
                Print(() => Assert.ThrowsAny<System.ComponentModel.Win32Exception>(() => Ui.Call(page, "toolStripMenuItem5_Click", page, EventArgs.Empty)), null);
            }
            // Both files are looked for in the case's folder, after the page is disposed.
            string dir = InCase(file.GetDocDir());
            // The declaration's file name carries the building's id.
            string dek = Text(Path.Combine(dir, "Декларация " + building.Id + ".docx"));
            Assert.Contains("ДЕКЛАРАЦИЯ ОБ ОБЪЕКТЕ НЕДВИЖИМОСТИ", dek);
            Assert.Contains("П/0072", dek);
            Assert.Contains(":ЗД1", dek);
            Assert.Contains("Петров", Text(Path.Combine(dir, "Согласие на обработку ПД.docx")));
        }

        [Fact]
        public void MapPlanOfTerritoryWithItsDrawingsAndTheAgreementActFromTheKptPage()
        {
            // A case of type ftKPT is used here.
            ALLFileInfoItem file = Case(ALLFileType.ftKPT);
            // The case's target text is stored before printing.
            AllFileTarget.Add(file.Id, "Карта-план территории подготовлен в результате выполнения комплексных кадастровых работ");
            // Building makes the parcel with the usual triangular contour.
            ALLObjectInfoItem parcel = Building(file, ALLProjectType.uvProjectPNPz, ALLObjectType.otParcel, ":ЗУ1");
            // The KPT page is used here in place of the buildings page.
            var page = new velriTo._ctrlProjectKPT();
            using (Ui.Host(page))
            {
                ((IALLPropPage<ALLProjectInfoItem>)page).RefreshPage(parcel.Project, parcel);
                // Two separate files are used, so the act cannot overwrite the plan.
                string plan = Temp("kpt.docx"), act = Temp("act.docx");
                string said = Print(() => Ui.Call(page, "tsPrintMP7_Click", page, EventArgs.Empty), plan,
                    d => { if (d is _PrintKPTDlg) ((_PrintKPTDlg)d).cbAddGraph.Checked = true; });
                Assert.True(File.Exists(plan), said);
                using (WordprocessingDocument w = WordprocessingDocument.Open(plan, false))
                {
                    string text = w.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains("Схема границ земельных участков", text);
                    Assert.Contains("Схема геодезических построений", text);
                    // Exactly two pictures are expected.
                    Assert.Equal(2, w.MainDocumentPart.ImageParts.Count());
                }
                // The act is printed from the same hosted page, and said is reused for its
                // message.
                said = Print(() => Ui.Call(page, "tsPrintAct_Click", page, EventArgs.Empty), act);
                Assert.True(File.Exists(act), said);
                Assert.Contains("СОГЛАСОВАНИЯ МЕСТОПОЛОЖЕНИЯ ГРАНИЦ ЗЕМЕЛЬНЫХ УЧАСТКОВ", Text(act));
            }
        }

        [Fact]
        public void MapPlanOfABoundaryWithItsPlanFromThePlansPage()
        {
            // A case of type ftKartaPlan is used here.
            ALLFileInfoItem file = Case(ALLFileType.ftKartaPlan);
            // The zone is made with Building and carries the triangular contour.
            ALLObjectInfoItem zone = Building(file, ALLProjectType.uvProjectPNPz, ALLObjectType.otKartaPlan, "Зона 1");
            var page = new velriTo._ctrlProjectPlans();
            using (Ui.Host(page))
            {
                ((IALLPropPage<ALLProjectInfoItem>)page).RefreshPage(zone.Project, zone);
                // This handler writes to a fixed name in the case's folder, so Print gets no file
                // name.
                string said = Print(() => Ui.Call(page, "tsPrintMP_Click", page, EventArgs.Empty), null);
                // The plan's path is built from the case's folder with separators normalised by
                // InCase.
                string plan = Path.Combine(InCase(file.GetDocDir()), "Карта-план.docx");
                // The plan must exist in the case's folder.
                Assert.True(File.Exists(plan), said);
                using (WordprocessingDocument w = WordprocessingDocument.Open(plan, false))
                {
                    string text = w.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains("КАРТА (ПЛАН)", text);
                    Assert.Contains("План границ объекта землеустройства", text);
                    Assert.NotEmpty(w.MainDocumentPart.ImageParts);
                }
            }
        }

        [Fact]
        public void LandSurveyingProjectAndItsStatementFromTheMainMenu()
        {
            // A parcel case is used here.
            ALLFileInfoItem file = Case(ALLFileType.ftParcel);
            // The parcel is made with Building under a ptLandMan project.
            ALLObjectInfoItem parcel = Building(file, ALLProjectType.ptLandMan, ALLObjectType.otParcel, ":ЗУ1");
            // The main form is built and disposed within the test.
            using (var main = new velriTo.ucMain())
            {
                // the menu item carries the objects selected on the project's page
                Ui.Get<ToolStripMenuItem>(main, "tsmiPM").Tag = new[] { parcel };
                // The file name typed into the save dialog also decides the name of the second
                // file.
                string docx = Temp("pm.docx");
                // The menu handler runs on the main form, which takes the parcel from the menu
                // item's Tag.
                string said = Print(() => Ui.Call(main, "tsmiPM_Click", main, EventArgs.Empty), docx);
                // The project file must exist.
                Assert.True(File.Exists(docx), said);
                using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
                {
                    string text = w.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains("ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ", text);
                    Assert.NotEmpty(w.MainDocumentPart.ImageParts);
                }
                // Removing four characters from "…pm.docx" leaves "…pm.", so the statement is read
                // from "pm._Заключение об отсутствии возражений.docx" in the same folder.
                Assert.Contains("возражений", Text(docx.Substring(0, docx.Length - 4) + "_Заключение об отсутствии возражений.docx"));
            }
        }

        [Fact]
        public void LandSurveyingProjectOfAParcelFormedFromAParcelNotOnTheMap()
        {
            // A parcel case is used here.
            ALLFileInfoItem file = Case(ALLFileType.ftParcel);
            // The new parcel is made with Building.
            ALLObjectInfoItem parcel = Building(file, ALLProjectType.ptLandMan, ALLObjectType.otParcel, ":ЗУ1");
            // the source parcel stands in the project only, not among the case's map objects
            var source = new ALLObjectInfoItem(parcel.Project, ALLObjectType.otParcel);
            // The source parcel is saved with no contour.
            source.Save(ALLZUOperation.ooNewObject, "69:40:0100001:7", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", "", -1, "", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, ALLObjectType.otParcel, "", "", "");
            // This call links the new parcel to the source's number, and that number must then
            // appear in the printed project.
            AllPrevVellenixlNumber.Add(parcel.Id, "69:40:0100001:7", ALLICFileType.ftZU);
            using (var main = new velriTo.ucMain())
            {
                Ui.Get<ToolStripMenuItem>(main, "tsmiPM").Tag = new[] { parcel };
                // A fresh temporary file is given for the save dialog.
                string docx = Temp("pm.docx");
                // The project is printed through the main form's menu handler.
                string said = Print(() => Ui.Call(main, "tsmiPM_Click", main, EventArgs.Empty), docx);
                // The project file must exist.
                Assert.True(File.Exists(docx), said);
                Assert.Contains("69:40:0100001:7", Text(docx));
            }
        }

        [Fact]
        public void InspectionActInBothLayoutsFromTheMainMenuOfTheSelectedCase()
        {
            // An ftAct case is used here.
            ALLFileInfoItem file = Case(ALLFileType.ftAct);
            // Both layouts write this same file name in the case's folder.
            string act = Path.Combine(InCase(file.GetDocDir()), "Акт обследования.docx");
            using (var main = new velriTo.ucMain())
            {
                // A node whose Tag is the case is selected in tvFile, because the handlers print
                // the selected case.
                var tree = Ui.Get<TreeView>(main, "tvFile");
                tree.SelectedNode = tree.Nodes.Add(file.flName);
                tree.SelectedNode.Tag = file;
                // the file is written, then opening it fails under Mono (no shell association) and is reported
                string said = Print(() => Ui.Call(main, "tsActObsNew_Click", main, EventArgs.Empty), null);
                Assert.Contains("о снятии с учета", Text(act));
                Assert.Contains("Ошибка при формировании Акта обследования", said);
                // The second layout rewrites the act.
                Print(() => Ui.Call(main, "tsActObsNewNew_Click", main, EventArgs.Empty), null);
                // The act is read again after the rewrite.
                string text = Text(act);
                // The rewritten text must hold the second layout's wording.
                Assert.Contains("подтверждаю прекращение существования", text);
                // The rewritten act must also carry the customer's surname.
                Assert.Contains("Петров", text);
            }
        }

        [Fact]
        public void InspectionActOfACaseHasItsCustomerAndDate()
        {
            // This test calls the print class directly on a fresh ftAct case.
            ALLFileInfoItem file = Case(ALLFileType.ftAct);
            // A fresh temporary file is used.
            string docx = Temp("act.docx");
            // A new DocX is created at that path.
            Novacode.DocX doc = Novacode.DocX.Create(docx);
            // The date is passed in explicitly, so the printed date does not depend on the day the
            // test runs.
            new PrintOKSAct7().DOCX_ActPrintTitulMP(doc, file, MSSQLConnections.LoggedUser, new DateTime(2026, 3, 5));
            // The document is saved before it is read back.
            doc.Save();
            using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
            {
                string text = w.MainDocumentPart.Document.Body.InnerText;
                // The printed act must carry the customer's surname.
                Assert.Contains("Петров", text);
                // The date must be printed with the Russian month name.
                Assert.Contains("5 марта 2026", text);
            }
        }

        [Fact]
        public void TechnicalPlanTitlePageOfABuildingInACase()
        {
            // A FILE_CONSTRUCT case is used here.
            ALLFileInfoItem file = Case(ALLFileType.FILE_CONSTRUCT);
            AllFileTarget.Add(file.Id, "Технический план подготовлен в результате выполнения кадастровых работ в связи с созданием сооружения");
            // The building object is created but never saved.
            var building = new ALLObjectInfoItem(file, ALLObjectType.otBuilding);
            // An empty CheckedListBox is passed as the sections.
            var sections = new CheckedListBox();
            // Every flag of OKSSostavTP is false.
            var ss = new OKSSostavTP(sections, false, false, false, false, false, false, false, false);
            // A fresh temporary file is used.
            string docx = Temp("tp.docx");
            // A new DocX is created at that path.
            Novacode.DocX doc = Novacode.DocX.Create(docx);
            // Only the title page is printed, for one object and with the logged-in user from the
            // constructor.
            new PrintObjOKS7().DOCX_PrintTitulBuilding<Novacode.Paragraph>(doc, new[] { building }, ss, 3, MSSQLConnections.LoggedUser, new DateTime(2026, 3, 5));
            // The document is saved before it is read back.
            doc.Save();
            using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
            {
                string text = w.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains("СООРУЖЕНИЯ", text);
                Assert.Contains("созданием сооружения", text);
                Assert.Contains("Петров", text);
            }
        }

        [Theory]
        [InlineData(ALLFileType.Building, "ЗДАНИЯ")]
        [InlineData(ALLFileType.Construction, "СООРУЖЕНИЯ")]
        [InlineData(ALLFileType.Flat, "ПОМЕЩЕНИЯ")]
        public void TitlePageOfThePlanOfTerritoryNamesTheKindOfTheCasesObject(ALLFileType type, string kind)
        {
            // A case of each type given in the data is used.
            ALLFileInfoItem file = Case(type);
            // The object is created but not saved.
            var obj = new ALLObjectInfoItem(file, ALLObjectType.otBuilding);
            // A fresh temporary file is used.
            string docx = Temp("tp.docx");
            // A new DocX is created at that path.
            Novacode.DocX doc = Novacode.DocX.Create(docx);
            // The title page is printed with every OKSSostavKTP flag false.
            new PrintObjKPT().DOCX_PrintTitulBuilding<Novacode.Paragraph>(doc, new[] { obj },
                new OKSSostavKTP(false, false, false, false, false, false, false, false), 3, MSSQLConnections.LoggedUser, new DateTime(2026, 3, 5));
            // The document is saved before it is read back.
            doc.Save();
            string text = Text(docx);
            // Because InnerText has no separators, the kind must follow the heading directly, with
            // no text between them.
            Assert.Contains("ТЕХНИЧЕСКИЙ ПЛАН" + kind, text);
        }

        [Fact]
        public void SourceDataOfABoundaryPlanMarksWhereItsSectionBeginsAndEnds()
        {
            // Each list gets one row of dashes.
            var data = new InputData_NMP();
            data.DocList.AddRow("-", "-", "-");
            data.GeoList.AddRow("-", "-", "-", "-", "-", "-", "-", "-");
            data.IzmList.AddRow("-", "-", "-", "-");
            data.BuildList.AddRow("-", "-", "-");
            data.PartList.AddRow("-", "-", "-");
            // A fresh temporary file is used.
            string docx = Temp("src.docx");
            // A new DocX is created at that path.
            Novacode.DocX doc = Novacode.DocX.Create(docx);
            // The source data is printed straight into the new DocX.
            new PrintDOCXParcel7().DOCX_InputData(doc, data, true, true, DateTime.Today);
            // The document is saved before it is read back.
            doc.Save();
            using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
            {
                // Bookmark names are collected from the whole body, and the section's start and
                // end pair must both be present.
                var marks = w.MainDocumentPart.Document.Body.Descendants<W.BookmarkStart>().Select(b => b.Name.Value).ToList();
                Assert.Contains("_TOREF$BEG$00003", marks);
                Assert.Contains("_TOREF$END$00003", marks);
            }
        }

        [Fact]
        public void MeasurementsOfABoundaryPlanMarkWhereTheirSectionBeginsAndEnds()
        {
            // Three print classes print the same data, and each must produce the same bookmark
            // pair.
            var printers = new Action<Novacode.DocX, CalcData_NMP>[] {
                (d, c) => new PrintDOCXParcel7().DOCX_CalcData(d, c, "", true, true),
                (d, c) => new PrintDOCXParcel8().DOCX_CalcData(d, c, "", true, true),
                (d, c) => new PrintDOCXParcel9().DOCX_CalcData(d, c, "", true, true) };
            // Each printer gets its own data and file on every pass, so nothing carries over
            // between classes.
            foreach (var print in printers)
            {
                // The measurement data starts empty on each pass.
                var data = new CalcData_NMP();
                // Each list gets one row of dashes.
                data.MetodList.AddRow("-", "-", "-");
                data.TochList.AddRow("-", "-", "-");
                data.TochPartList.AddRow("-", "-", "-", "-");
                data.TochSQList.AddRow("-", "-", "-", "-");
                data.TochSQPartList.AddRow("-", "-", "-", "-", "-");
                // A fresh temporary file is used for each class.
                string docx = Temp("calc.docx");
                // A new DocX is created at that path.
                Novacode.DocX doc = Novacode.DocX.Create(docx);
                // The measurements are printed by the current class.
                print(doc, data);
                // The document is saved before it is read back.
                doc.Save();
                using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
                {
                    // Bookmark names are collected from the whole body.
                    var marks = w.MainDocumentPart.Document.Body.Descendants<W.BookmarkStart>().Select(b => b.Name.Value).ToList();
                    Assert.Contains("_TOREF$BEG$00004", marks);
                    Assert.Contains("_TOREF$END$00004", marks);
                }
            }
        }

        [Fact]
        public void ChangedParcelsOfABoundaryPlanNameTheKindOfTheirChildParcels()
        {
            // A parcel case is used here.
            ALLFileInfoItem file = Case(ALLFileType.ftParcel);
            // The parcel is made with Building.
            ALLObjectInfoItem parcel = Building(file, ALLProjectType.ptLandMan, ALLObjectType.otParcel, ":ЗУ1");
            // The parcel is recorded against its own number, so it prints as a changed parcel.
            AllPrevVellenixlNumber.Add(parcel.Id, ":ЗУ1", ALLICFileType.ftZU);
            // Two children are saved with the parcel's id as their parent. The code "03" or "04"
            // goes both into the name and into the fourth argument.
            foreach (string code in new[] { "03", "04" })
                new ALLObjectInfoItem(parcel.Project, ALLObjectType.otParcel).Save(ALLZUOperation.ooNewObject, ":ЗУ1(" + code + ")", "", code,
                    double.MinValue, double.MinValue, double.MinValue, false, "", "", "", "", "", -1, "", -1, "", "", -1,
                    double.MinValue, double.MinValue, "", parcel.Id, ALLObjectType.otParcel, "", "", "");
            // An empty CheckedListBox is passed as the sections.
            var sections = new CheckedListBox();
            // The ZUSostavMP flags are all false.
            var mp = new ZUSostavMP(sections, false, false, false, false, false, false, false, false, false, false);
            // the parts table is written in the HTML layout, from the template in the DOT folder beside the program
            string dot = Path.GetDirectoryName(Temp("DOT"));
            // The HTML subfolder is made under that folder.
            Directory.CreateDirectory(Path.Combine(dot, "HTML"));
            // The template holds three placeholders inside a table.
            File.WriteAllText(Path.Combine(dot, "HTML", "6.Сведения об изменяемых участках.html"), "<table>\n[1]\n[2]\n[3]\n</table>\n");
            // Each class gets its own instance.
            var p7 = new PrintDOCXParcel7(); var p8 = new PrintDOCXParcel8(); var p9 = new PrintDOCXParcel9();
            // Each class's _basepath is given the folder, so it reads the template written just
            // above.
            foreach (object p in new object[] { p7, p8, p9 }) Ui.Set(p, "_basepath", dot);
            // The HTMLFile type argument makes the method return the HTML output, so no DocX is
            // passed.
            var printers = new Func<HTMLFile>[] {
                () => p7.DOCX_PrintChangeZuDataMP<HTMLFile>(null, new[] { parcel }, sections, mp, "1", true, true),
                () => p8.DOCX_PrintChangeZuDataMP<HTMLFile>(null, new[] { parcel }, sections, mp, "1", true, true),
                () => p9.DOCX_PrintChangeZuDataMP<HTMLFile>(null, new[] { parcel }, sections, mp, "1", true, true) };
            // Each of the three classes runs the same check.
            foreach (var print in printers)
            {
                // Splitting on "</tr>" isolates the rows, so each assert needs the child's name
                // and its kind within a single row.
                string[] rows = string.Join("\n", print().Source).Split(new[] { "</tr>" }, StringSplitOptions.None);
                Assert.Contains(rows, r => r.Contains(":ЗУ1(03)") && r.Contains("Условный участок"));
                Assert.Contains(rows, r => r.Contains(":ЗУ1(04)") && r.Contains("Обособленный участок"));
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void NewParcelsTableOfABoundaryPlanEndsWithItsClosingRow(int parcels)
        {
            // Zero and two parcels are tried with each class.
            var printers = new Action<Novacode.DocX, NewZuData_NMP>[] {
                (d, z) => new PrintDOCXParcel7().DOCX_NewZuData_NMP(d, z, true, true),
                (d, z) => new PrintDOCXParcel8().DOCX_NewZuData_NMP(d, z, true, true),
                (d, z) => new PrintDOCXParcel9().DOCX_NewZuData_NMP(d, z, true, true) };
            // Each printer gets its own data and file on every pass.
            foreach (var print in printers)
            {
                // The data starts empty on each pass.
                var data = new NewZuData_NMP();
                // parcels empty ZU_NMP entries are added.
                for (int i = 0; i < parcels; i++) data.lstZU.Add(new ZU_NMP());
                // A fresh temporary file is used.
                string docx = Temp("new.docx");
                // A new DocX is created at that path.
                Novacode.DocX doc = Novacode.DocX.Create(docx);
                // The new-parcels table is printed by the current class.
                print(doc, data);
                // The document is saved before it is read back.
                doc.Save();
                using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
                {
                    // the thin closing row, a space in the two outer cells, is the table's last
                    W.TableRow last = w.MainDocumentPart.Document.Body.Descendants<W.Table>().First().Elements<W.TableRow>().Last();
                    // The two single spaces join into a two-space InnerText, with no other text
                    // anywhere in the row.
                    Assert.Equal("  ", last.InnerText);
                }
            }
        }

        [Fact]
        public void SurveyPointsOfTechnicalPlansHaveTheirOwnSymbolsWhenNoneIsSet()
        {
            // An empty UslOboz sets no symbols, so each point type must fall back to its own
            // legend.
            int ptype; Color color; string name; UslObozType legend;
            var print7 = new PrintObjOKS7();
            // PrintObjOKS7 is given geom* values for the three point types.
            print7.GetTypePointMeasure(geomMeasurePointType.geomMz, new UslOboz(), "1", out ptype, out color, out name, out legend);
            Assert.Equal(UslObozType.uoPointMZ, legend);
            print7.GetTypePointMeasure(geomMeasurePointType.geomPSO, new UslOboz(), "2", out ptype, out color, out name, out legend);
            Assert.Equal(UslObozType.uoPointPunktSO, legend);
            print7.GetTypePointMeasure(geomMeasurePointType.geomTacheo, new UslOboz(), "3", out ptype, out color, out name, out legend);
            Assert.Equal(UslObozType.uoPointTS, legend);
            // the plan by order П/0082
            var print8 = new PrintObjOKS8();
            // PrintObjOKS8 is given pt* values for the same three point types.
            print8.GetTypePointMeasure(geomMeasurePointType.ptMZ, new UslOboz(), "1", out ptype, out color, out name, out legend);
            Assert.Equal(UslObozType.uoPointMZ, legend);
            print8.GetTypePointMeasure(geomMeasurePointType.ptPSO, new UslOboz(), "2", out ptype, out color, out name, out legend);
            Assert.Equal(UslObozType.uoPointPunktSO, legend);
            print8.GetTypePointMeasure(geomMeasurePointType.ptTS, new UslOboz(), "3", out ptype, out color, out name, out legend);
            Assert.Equal(UslObozType.uoPointTS, legend);
        }

        [Fact]
        public void NotificationTemplatesOfTheMenuOpenAsDocx()
        {
            // The resources class is found by name in the assembly that holds ucMain.
            Type res = typeof(velriTo.ucMain).Assembly.GetType("velriTo.Properties.Resources");
            // Only static non-public byte[] properties are taken.
            var templates = res.GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(byte[])).ToList();
            // Exactly five templates are expected.
            Assert.Equal(5, templates.Count);
            // Each one is opened from memory.
            foreach (var p in templates)
                using (var s = new MemoryStream((byte[])p.GetValue(null)))
                using (WordprocessingDocument w = WordprocessingDocument.Open(s, false))
                    Assert.Contains("Уведомлени", w.MainDocumentPart.Document.Body.InnerText, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void PlanSheetOfAPrintClassOpensAsDocxWithTextMergedBorderedTableAndPicture()
        {
            // ChangeExtension puts plan.docx beside plan.png in the same fresh folder.
            string png = Temp("plan.png"), docx = Path.ChangeExtension(png, ".docx");
            // A 40 × 30 bitmap is filled with red and saved as the PNG.
            using (var bmp = new Bitmap(40, 30)) { using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red); bmp.Save(png); }
            // A new DocX is created at the docx path.
            Novacode.DocX doc = Novacode.DocX.Create(docx);
            // The scale "500" is passed here and appears as "1:500".
            new PrintObjKP().DOCX_GeoBuildingPlan2(doc, "1", 0, png, "500", null, true, false, false, true, true);
            // The document is saved before it is read back.
            doc.Save();

            using (WordprocessingDocument w = WordprocessingDocument.Open(docx, false))
            {
                W.Body body = w.MainDocumentPart.Document.Body;
                // The body must hold the plan's heading.
                Assert.Contains("План границ объекта", body.InnerText);
                // The body must hold the scale line.
                Assert.Contains("Масштаб 1:500", body.InnerText);
                // Only the body's first top-level table is checked.
                W.Table t = body.Elements<W.Table>().First();
                // Its second row is the title row.
                W.TableRow title = t.Elements<W.TableRow>().ElementAt(1);
                // The title row must have exactly one cell.
                W.TableCell cell = title.Elements<W.TableCell>().Single();
                // That cell must span three grid columns.
                Assert.Equal(3, cell.TableCellProperties.GridSpan.Val.Value);
                // It must also have a single-line top border.
                Assert.Equal(W.BorderValues.Single, cell.TableCellProperties.TableCellBorders.TopBorder.Val.Value);
                // The table must hold exactly one drawing.
                W.Drawing pic = t.Descendants<W.Drawing>().Single();
                // The drawing's Blip Embed holds the relationship id that leads to the image part.
                string rid = pic.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().Single().Embed;
                var part = (ImagePart)w.MainDocumentPart.GetPartById(rid);
                // A width of 40 shows the embedded picture is the bitmap written above.
                using (var img = new Bitmap(part.GetStream())) Assert.Equal(40, img.Width);
            }
        }
    }
}
