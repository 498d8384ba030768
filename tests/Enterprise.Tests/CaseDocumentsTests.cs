/*
 * Drives a case's property pages inside a main form and checks both the grids and what reaches the
 * database. Each test follows the same steps. It creates its own case and related records with
 * unique codes. It adds the page to an exeZU.MainForm and calls RefreshPage before reading any
 * grid. It presses toolbar buttons or names the page's handlers, such as btnSave_Click and
 * btnFileSave_Click, with a sender and event arguments, and answers each dialog in a lambda that
 * branches on the form's type or title. Finally it reads the stored lists back and deletes the
 * case, which Del must report as true.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>ПК КИ: a case's documents and details, through velriTo's pages and their dialogs.</summary>
    [Collection("db")]
    public class CaseDocumentsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs before each one. The
        /// Collection attribute above puts the class in the "db" collection, so xUnit does not run
        /// it in parallel with other classes of that collection.
        /// </summary>
        public CaseDocumentsTests()
        {
            Db.Use();
            // Every test runs as the user returned for this login and password, set before any
            // page is built.
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            // Sets the Russian culture on the test thread, so culture-dependent text and dates
            // that the pages build match the Russian strings the assertions expect.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        /// <summary>
        /// Creates and saves a parcel case whose name is the given text.
        /// </summary>
        static ALLFileInfoItem NewFile(string name)
        {
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, name);
            // The case code is the name followed by the first 8 of the 32 hex digits of a new
            // GUID. For example, "Документы дела" becomes that name plus "3f2a9c1b". Repeated runs
            // on the same database therefore never reuse a code.
            file.Save(name + Guid.NewGuid().ToString("N").Substring(0, 8), name, -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            return file;
        }

        /// <summary>Presses a button of a page's grid toolbar.</summary>
        static void Press(aldeLia.ZUDPropGrid grid, string button)
        {
            // The button is taken from the grid by its name, such as tsbPropAdd, tsbPropEdit or
            // tsbPropDel.
            var b = Ui.Get<ToolStripButton>(grid, button);
            // Passes the grid's own tsProp_ItemClicked handler name, the grid as sender and
            // ToolStripItemClickedEventArgs wrapping that button.
            Ui.Call(grid, "tsProp_ItemClicked", grid, new ToolStripItemClickedEventArgs(b));
        }

        /// <summary>
        /// Adds one document, edits it and deletes it, using the dialogs of the documents grid.
        /// After each step it checks both the grid and the list stored for the case.
        /// </summary>
        [Fact]
        public void DocumentsPageAddsEditsAndDeletesADocumentThroughItsDialog()
        {
            ALLFileInfoItem file = NewFile("Документы дела");
            // The page is created outside the using block, but it is added to the form, so it
            // lives only as long as that form.
            var page = new velriTo.ctrlFileDocuments();
            using (var main = new exeZU.MainForm())
            {
                // The page must sit inside the main form and be refreshed with the case before its
                // grid pgObjects is read.
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgObjects");

                // The grid's Добавить: the user types the name, number and date and presses Сохранить.
                Ui.Dialogs(() => Press(grid, "tsbPropAdd"), f =>
                {
                    // The title tells add mode ("Добавление документа") apart from edit mode
                    // ("Изменение документа"), which is checked further down.
                    Assert.Equal("Добавление документа", f.Text);
                    Ui.Get<alvaVel.ucMemoSpr>(f, "ucDocName").ucTextValue = "Межевой план";
                    Ui.Get<alvaVel.ucText>(f, "ucDocNum").ucTextValue = "77/1";
                    // The date goes through ucDateValue on the same ucText control type that holds
                    // the number as text.
                    Ui.Get<alvaVel.ucText>(f, "ucDocDate").ucDateValue = new DateTime(2024, 3, 5);
                    Ui.Call(f, "btnSave_Click", f, EventArgs.Empty);
                });
                // Single both reads the stored document and asserts that exactly one was stored by
                // the dialog.
                ALLDocInfoItem doc = file.GetDocList().Single();
                Assert.Equal("Межевой план", doc.doDocName);
                Assert.Equal("77/1", doc.doDocNum);
                Assert.Equal(new DateTime(2024, 3, 5), doc.doDocDate);
                // The dialog never picks a type, so the stored type name is expected to be
                // "ПРОЧИЕ".
                Assert.Equal("ПРОЧИЕ", doc.dpDocTypeName);
                // The grid shows the same single row.
                Assert.Equal(1, grid.DataRowsCount);

                // Data rows are addressed from 1 here. With one row, SelectRow(1) selects it, and
                // Изменить and Удалить act on the selected row.
                grid.SelectRow(1);
                // Изменить: the dialog shows the stored document; a new number is kept and shown.
                Ui.Dialogs(() => Press(grid, "tsbPropEdit"), f =>
                {
                    Assert.Equal("Изменение документа", f.Text);
                    // The edit dialog must be filled from the stored document before the number is
                    // changed.
                    Assert.Equal("77/1", Ui.Get<alvaVel.ucText>(f, "ucDocNum").ucTextValue);
                    Ui.Get<alvaVel.ucText>(f, "ucDocNum").ucTextValue = "77/2";
                    Ui.Call(f, "btnSave_Click", f, EventArgs.Empty);
                });
                // Re-reads the list from the case, so the new number must have been written to
                // storage, not only shown in the grid.
                Assert.Equal("77/2", file.GetDocList().Single().doDocNum);

                // Удалить asks first; Yes deletes it.
                Ui.Dialogs(() => Press(grid, "tsbPropDel"),
                    f => Ui.Press(f, DialogResult.Yes));
                // After Yes the grid is empty. The stored list is checked again once the form is
                // disposed.
                Assert.Equal(0, grid.DataRowsCount);
            }
            Assert.Empty(file.GetDocList());
            // Del returns true only when the case is removed; every test ends by deleting what it
            // created.
            Assert.True(file.Del());
        }

        /// <summary>
        /// Clearing the whole text of a stored document name inside the edit dialog must mark the
        /// name as missing and disable Сохранить. The dialog is then cancelled, so the stored name
        /// stays.
        /// </summary>
        [Fact]
        public void DocumentDialogCountsTheNameAsMissingOnceItsTextIsDeleted()
        {
            ALLFileInfoItem file = NewFile("Документы дела");
            var page = new velriTo.ctrlFileDocuments();
            // Both flags start true, so the assertions at the end fail if the dialog handler never
            // ran and never overwrote them.
            bool ok = true, saveEnabled = true;
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgObjects");
                Ui.Dialogs(() => Press(grid, "tsbPropAdd"), f =>
                {
                    Ui.Get<alvaVel.ucMemoSpr>(f, "ucDocName").ucTextValue = "Межевой план";
                    Ui.Call(f, "btnSave_Click", f, EventArgs.Empty);
                });
                grid.SelectRow(1);
                // Изменить: the stored name comes with its id; the user deletes all of its text.
                Ui.Dialogs(() => Press(grid, "tsbPropEdit"), f =>
                {
                    var name = Ui.Get<alvaVel.ucMemoSpr>(f, "ucDocName");
                    var tb = Ui.Get<TextBox>(name, "tbText");
                    // Assigning TextBox.Text from code resets Modified to false in WinForms, so
                    // Modified is set afterwards to look like a user's edit.
                    tb.Text = "";
                    tb.Modified = true;
                    // Both values are read while the dialog is still open, before Cancel closes
                    // it.
                    ok = name.ucOK;
                    saveEnabled = Ui.Get<Button>(f, "btnSave").Enabled;
                    Ui.Press(f, DialogResult.Cancel);
                });
                // Cancel left the stored name unchanged.
                Assert.Equal("Межевой план", file.GetDocList().Single().doDocName);
                // The document is deleted before the case itself.
                file.GetDocList().Single().Del();
            }
            Assert.False(saveEnabled);
            Assert.False(ok);
            Assert.True(file.Del());
        }

        /// <summary>
        /// Adds a measuring instrument and an approval on the case details page, checks that
        /// nothing is stored before Сохранить, then saves. It also checks that Изменить on the
        /// stored instrument opens its picker with Выбрать already enabled.
        /// </summary>
        [Fact]
        public void CaseDetailsKeepTheInstrumentsAndApprovalsAddedThroughTheirDialogs()
        {
            // Six hex digits of a GUID keep the instrument's name unique, so the picker row and
            // the stored row can be matched by it.
            string name = "Тахеометр " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The instrument is created in the reference before the page opens, so the picker can
            // list it. It is removed at the very end with DelNotMessage.
            var instrument = new itSredIzmItem(name, "№ 12345-06", "С-ГСХ/01-2025", "12345-06", "01.01.2030", false);
            // The same new person serves as the approver and is passed as the case's third Save
            // argument.
            itSubjectItem approver = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Согласов" + Guid.NewGuid().ToString("N").Substring(0, 6), "Петр", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            // A case whose required details (customer, kind of work, contract) are filled.
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, "Реквизиты дела");
            // The kind of work is the code of the first record of dictTargetZUCode for parcels,
            // followed by a contract date and the number "Д-1".
            file.Save("Р" + Guid.NewGuid().ToString("N").Substring(0, 8), "Реквизиты дела", approver.nSubjectID, -1, -1, "", -1, DateTime.MinValue,
                new dictTargetZUCode(ALLFileType.ftParcel).Records[0].Code, "", "", "", new DateTime(2025, 1, 10), "Д-1");

            var page = new velriTo.ctrlFileReq();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                // The page has separate grids for instruments (pgFileSredIzm) and approvals
                // (pgSoglasovanie).
                var instruments = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgFileSredIzm");
                var approvals = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgSoglasovanie");
                // Both Добавить presses share one handler, which branches on the form's type. One
                // lambda therefore answers the instrument picker, the approval editor and the
                // subject picker, whatever order they appear in.
                Ui.Dialogs(() =>
                {
                    // Средства измерений, Добавить: the instrument is picked from the reference.
                    Press(instruments, "tsbPropAdd");
                    // Согласования, Добавить: the approving party from its picker, and the date.
                    Press(approvals, "tsbPropAdd");
                }, f =>
                {
                    // Instrument picker: the row whose tagged item has the new instrument's Id is
                    // selected. Single fails if it is listed zero times or twice.
                    if (f is velriTo._dlgSredIzmSelect)
                    {
                        Ui.Get<ListView>(f, "lvSredIzm").Items.Cast<ListViewItem>().Single(i => ((itSredIzmItem)i.Tag).Id == instrument.Id).Selected = true;
                        Ui.Call(f, "btnOk_Click", f, EventArgs.Empty);
                    }
                    if (f is velriTo._frmEditSubjectSoglas)
                    {
                        // Calls the approval editor's subject handler with -1L and an empty text.
                        // The SelSubjectDlg branch below then picks the approver.
                        Ui.Call(f, "ucSubject_TextSprChangedEvent", f, -1L, "");
                        // The date box starts unticked for a new approval: the user ticks it and sets the date.
                        Ui.Get<DateTimePicker>(f, "dtpDate").Checked = true;
                        Ui.Get<DateTimePicker>(f, "dtpDate").Value = new DateTime(2025, 2, 3);
                        Ui.Press(f, DialogResult.OK);
                    }
                    if (f is velriTo.SelSubjectDlg)
                    {
                        // Subject picker: the row is matched on nSubjectID, which the final
                        // assertions compare with the stored approval's SubjectId.
                        Ui.Get<ListView>(f, "lvList").Items.Cast<ListViewItem>().Single(i => ((itSubjectItem)i.Tag).nSubjectID == approver.nSubjectID).Selected = true;
                        Ui.Press(f, DialogResult.OK);
                    }
                });
                // Each grid shows its new row before anything is saved.
                Assert.Equal(1, instruments.DataRowsCount);
                Assert.Equal(1, approvals.DataRowsCount);
                // Nothing is stored before Сохранить.
                Assert.Empty(ALLSredIzmInfoItem.GetList(file) ?? new ALLSredIzmInfoItem[0]);
                // Сохранить must be enabled by the unsaved rows before its handler is called.
                Assert.True(Ui.Get<Button>(page, "btnFileSave").Enabled);
                Ui.Call(page, "btnFileSave_Click", page, EventArgs.Empty);
                // Изменить on the stored instrument: its row starts selected, so Выбрать is on at once.
                bool okEnabled = false;
                instruments.SelectRow(1);
                Ui.Dialogs(() => Press(instruments, "tsbPropEdit"), f =>
                {
                    // The state is read before Cancel closes the picker without changing the
                    // instrument.
                    okEnabled = Ui.Get<Button>(f, "btnOk").Enabled;
                    Ui.Press(f, DialogResult.Cancel);
                });
                Assert.True(okEnabled);
            }
            // Read after the form is disposed, so these values come from the database.
            ALLSredIzmInfoItem kept = ALLSredIzmInfoItem.GetList(file).Single();
            Assert.Equal(name, kept.SredIzmName);
            Assert.Equal("С-ГСХ/01-2025", kept.SredIzmSvidetelstvo);
            ALLLinkKartaSubject approval = ALLLinkKartaSubject.GetList(file).Single();
            Assert.Equal(approver.nSubjectID, approval.SubjectId);
            // The date ticked and set in the approval editor is the one stored.
            Assert.Equal(new DateTime(2025, 2, 3), approval.DateCoord);
            Assert.True(file.Del());
            // The reference instrument is removed after the case, because the case's link to it is
            // deleted with the case.
            instrument.DelNotMessage();
        }

        /// <summary>
        /// An approval already in the database is first edited to a new date, then deleted and
        /// saved. The edited row must not be written back.
        /// </summary>
        [Fact]
        public void CaseDetailsDropAStoredApprovalThatWasChangedBeforeItWasDeleted()
        {
            itSubjectItem approver = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Согласов" + Guid.NewGuid().ToString("N").Substring(0, 6), "Петр", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            ALLFileInfoItem file = NewFile("Удаление согласования");
            // Stored before the page opens, so RefreshPage loads it as an existing row.
            ALLLinkKartaSubject.Add(file, approver.nSubjectID, new DateTime(2025, 2, 3));
            var page = new velriTo.ctrlFileReq();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgSoglasovanie");
                grid.SelectRow(1);
                // Изменить gives the stored approval a new date; then Удалить, Yes and Сохранить drop it.
                Ui.Dialogs(() => Press(grid, "tsbPropEdit"), f =>
                {
                    // Only the date changes, then OK keeps the edit in the page.
                    Ui.Get<DateTimePicker>(f, "dtpDate").Value = new DateTime(2025, 3, 4);
                    Ui.Press(f, DialogResult.OK);
                });
                // Удалить asks for confirmation, and Yes removes the row from the grid.
                Ui.Dialogs(() => Press(grid, "tsbPropDel"), f => Ui.Press(f, DialogResult.Yes));
                Assert.Equal(0, grid.DataRowsCount);
                // Only this save writes the grid to the database, and the final check expects no
                // approval links at all.
                Ui.Call(page, "btnFileSave_Click", page, EventArgs.Empty);
            }
            Assert.Empty(ALLLinkKartaSubject.GetList(file));
            Assert.True(file.Del());
        }

        /// <summary>
        /// Adds a customer to the further-customers grid, saves it, then reloads the page, deletes
        /// the customer and saves again. The link table is checked after each save.
        /// </summary>
        [Fact]
        public void CaseDetailsKeepAndDropAFurtherCustomerOfTheCustomersGrid()
        {
            itSubjectItem customer = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Заказчик" + Guid.NewGuid().ToString("N").Substring(0, 6), "Олег", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            ALLFileInfoItem file = NewFile("Заказчики дела");
            var page = new velriTo.ctrlFileReq();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgDostupZu");
                // Дополнительный список заказчиков has no Изменить: only Добавить and Удалить.
                Assert.False(Ui.Get<ToolStripButton>(grid, "tsbPropEdit").Visible);
                // Добавить: the customer is picked in the subject picker; Сохранить keeps it.
                Ui.Dialogs(() => Press(grid, "tsbPropAdd"), f =>
                {
                    Ui.Get<ListView>(f, "lvList").Items.Cast<ListViewItem>().Single(i => ((itSubjectItem)i.Tag).nSubjectID == customer.nSubjectID).Selected = true;
                    Ui.Press(f, DialogResult.OK);
                });
                // Row 1, column 0 shows the picked subject's ToString text.
                Assert.Equal(customer.ToString(), grid.GetValue(1, 0));
                // Picking the customer alone stores no link.
                Assert.Empty(ALLLinkFileSubject.GetList(file));
                Ui.Call(page, "btnFileSave_Click", page, EventArgs.Empty);
                // After Сохранить exactly one link exists, pointing at the customer.
                Assert.Equal(customer.nSubjectID, ALLLinkFileSubject.GetList(file).Single().SubjectId);

                // Shown again from the database, Удалить asks; Yes and Сохранить drop the link.
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                Assert.Equal(1, grid.DataRowsCount);
                grid.SelectRow(1);
                Ui.Dialogs(() => Press(grid, "tsbPropDel"), f => Ui.Press(f, DialogResult.Yes));
                Assert.Equal(0, grid.DataRowsCount);
                // Saving after the delete removes the link, which is checked after the form is
                // disposed.
                Ui.Call(page, "btnFileSave_Click", page, EventArgs.Empty);
            }
            Assert.Empty(ALLLinkFileSubject.GetList(file));
            Assert.True(file.Del());
        }

        /// <summary>
        /// A customer is added to the grid and then cancelled, so a later Сохранить must store
        /// nothing.
        /// </summary>
        [Fact]
        public void CaseDetailsCancelDropsTheCustomerAddedToTheGrid()
        {
            itSubjectItem customer = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Отменен" + Guid.NewGuid().ToString("N").Substring(0, 6), "Олег", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            ALLFileInfoItem file = NewFile("Отмена заказчика");
            var page = new velriTo.ctrlFileReq();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgDostupZu");
                Ui.Dialogs(() => Press(grid, "tsbPropAdd"), f =>
                {
                    Ui.Get<ListView>(f, "lvList").Items.Cast<ListViewItem>().Single(i => ((itSubjectItem)i.Tag).nSubjectID == customer.nSubjectID).Selected = true;
                    Ui.Press(f, DialogResult.OK);
                });
                // Отмена shows the stored list again; a later Сохранить keeps no cancelled customer.
                Ui.Call(page, "btnFileCancel_Click", page, EventArgs.Empty);
                Assert.Equal(0, grid.DataRowsCount);
                // Saving after the cancel must not bring back the cancelled customer.
                Ui.Call(page, "btnFileSave_Click", page, EventArgs.Empty);
            }
            Assert.Empty(ALLLinkFileSubject.GetList(file));
            Assert.True(file.Del());
        }

        /// <summary>
        /// Copies the selected document from one case into another. A second copy of the same
        /// document is refused when the duplicate question is answered No.
        /// </summary>
        [Fact]
        public void DocumentsPageCopiesTheSelectedDocumentIntoAnotherCase()
        {
            ALLFileInfoItem source = NewFile("Откуда копировать"), target = NewFile("Куда копировать");
            // The ALLDocInfoItem constructor stores the document in source, so the page lists it
            // after RefreshPage.
            new ALLDocInfoItem(source, -1, "Выписка ЕГРН", -1, "", "15", "", new DateTime(2024, 4, 1),
                DateTime.MinValue, 1, "", true, 10296, "", DateTime.MinValue, DateTime.MinValue, false, false, false, false, false, false, false, false, false, false);
            var page = new velriTo.ctrlFileDocuments();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(source, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgObjects");
                grid.SelectRow(1);
                // Копировать is enabled only once a document row is selected.
                Assert.True(Ui.Get<ToolStripButton>(page, "tsCopyDoc").Enabled);
                // Копировать: the user picks the case to copy into.
                Ui.Dialogs(() => Ui.Call(page, "tsCopyDoc_Click", page, EventArgs.Empty), f =>
                {
                    Assert.IsType<velriTo.SelFileDlg>(f);
                    ListView list = Ui.Get<ListView>(f, "lvList");
                    // Clears any preset selection first, so only the target case is selected when
                    // OK is pressed.
                    list.SelectedItems.Clear();
                    list.Items.Cast<ListViewItem>().Single(i => ((ALLFileInfoItem)i.Tag).Id == target.Id).Selected = true;
                    Ui.Press(f, DialogResult.OK);
                });
                // Copied again, the same document in the target is asked about; No copies nothing.
                Ui.Dialogs(() => Ui.Call(page, "tsCopyDoc_Click", page, EventArgs.Empty), f =>
                {
                    // On the second copy a message containing "уже существует" appears. It is
                    // answered No and the lambda returns, while the case picker shown before it is
                    // answered as before.
                    if (Ui.IsMessageBox(f)) { Assert.Contains("уже существует", Ui.Text(f)); Ui.Press(f, DialogResult.No); return; }
                    ListView list = Ui.Get<ListView>(f, "lvList");
                    list.SelectedItems.Clear();
                    list.Items.Cast<ListViewItem>().Single(i => ((ALLFileInfoItem)i.Tag).Id == target.Id).Selected = true;
                    Ui.Press(f, DialogResult.OK);
                });
            }
            // Single asserts one document in the target after two copy attempts, so the No kept
            // the duplicate out.
            ALLDocInfoItem copy = target.GetDocList().Single();
            Assert.Equal("Выписка ЕГРН", copy.doDocName);
            Assert.Equal("15", copy.doDocNum);
            Assert.Equal(new DateTime(2024, 4, 1), copy.doDocDate);
            // Copying leaves the source with its one document.
            Assert.Single(source.GetDocList());
            Assert.True(source.Del());
            Assert.True(target.Del());
        }

        /// <summary>A document marked for signing and as a КР approval document, imported into another case
        /// (ALLDocInfoItem.Import, which no screen calls): the imported document keeps both flags.</summary>
        [Fact]
        public void ImportedDocumentKeepsItsSigningAndKrFlags()
        {
            // Two cases: the source holds the document, the target receives it.
            ALLFileInfoItem source = NewFile("Откуда импорт"), target = NewFile("Куда импорт");
            // Of the ten trailing boolean flags only the fourth and fifth are true. The assertions
            // below expect them back as doECP and doKrApprovalDocument.
            var doc = new ALLDocInfoItem(source, -1, "Проект организации работ", -1, "", "3", "", new DateTime(2024, 5, 2),
                DateTime.MinValue, 1, "", true, 10296, "", DateTime.MinValue, DateTime.MinValue, false, false, false, true, true, false, false, false, false, false);
            // The document's stored row is deleted first. The target's single document can then
            // come only from Import, which works from the in-memory item.
            Assert.True(doc.DelNotMessage());
            ALLDocInfoItem.Import(target, doc);
            ALLDocInfoItem back = target.GetDocList().Single();
            Assert.True(back.doECP);
            Assert.True(back.doKrApprovalDocument);
            Assert.True(source.Del());
            Assert.True(target.Del());
        }

        /// <summary>
        /// Links a parcel's category to one of the case's documents through the link dialog. It
        /// checks the shown caption and the stored document id, and that the dialog reopens with
        /// the linked document selected.
        /// </summary>
        [Fact]
        public void ParcelCategoryTakesItsDocumentFromTheCaseThroughTheLinkDialog()
        {
            ALLFileInfoItem file = NewFile("Основание категории");
            // Two documents with the same number and date; only their names tell them apart in the
            // dialog.
            ALLDocInfoItem[] docs = new[] { "Выписка", "Решение" }.Select(n => new ALLDocInfoItem(file, -1, n, -1, "", "12", "", new DateTime(2024, 3, 5),
                DateTime.MinValue, 1, "", true, 10296, "", DateTime.MinValue, DateTime.MinValue, false, false, false, false, false, false, false, false, false, false)).ToArray();
            // The parcel belongs to the case, so its category dialog lists that case's documents.
            var obj = new ALLObjectInfoItem(file, aldeLia.ALLObjectType.otParcel);
            obj.Save(ALLZUOperation.ooNewObject, ":ЗУ1", "", "", double.MinValue, 1000, double.MinValue, false, "", "",
                "", "", "", -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, aldeLia.ALLObjectType.otParcel, "", "", "");

            var page = new velriTo.ctrlParcel();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLObjectInfoItem>)page).RefreshPage(obj, null);
                // The category control's current ucDOCId is passed to the handler that opens the
                // link dialog.
                var category = Ui.Get<alvaVel.ucTextSprCODE>(page, "ucCategory");
                // The category's document button lists the case's documents; the user picks the decision.
                Ui.Dialogs(() => Ui.Call(page, "ucCategory_TextSprSelectDocEvent", page, (long)category.ucDOCId), f =>
                {
                    Assert.IsType<velriTo._frmLinkDoc>(f);
                    ListView list = Ui.Get<ListView>(f, "lvList");
                    // The list starts with the "<без документа>" entry and then lists the case's
                    // documents in creation order. Index 2 is therefore "Решение", and index 0
                    // would unlink.
                    Assert.Equal(new[] { "<без документа>", "Выписка", "Решение" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    list.SelectedItems.Clear();
                    list.Items[2].Selected = true;
                    Ui.Press(f, DialogResult.OK);
                });
                // The caption joins the name, "№" and the number, and "от" and the date written as
                // dd.MM.yyyy.
                Assert.Equal("Решение, № 12 от 05.03.2024", category.ucDOC);
                // SaveData on the page returns true when the link is stored.
                Assert.True(((IALLDataChange)page).SaveData());

                // Opened again, the dialog marks the linked document.
                Ui.Dialogs(() => Ui.Call(page, "ucCategory_TextSprSelectDocEvent", page, (long)category.ucDOCId), f =>
                {
                    // When reopened, the dialog preselects the linked document, so exactly one
                    // item is selected.
                    Assert.Equal("Решение", Ui.Get<ListView>(f, "lvList").SelectedItems.Cast<ListViewItem>().Single().Text);
                    Ui.Press(f, DialogResult.Cancel);
                });
            }
            // docs[1] is "Решение", the second created document. Its Id must be the parcel's
            // stored zuCategoryDocId.
            Assert.Equal(docs[1].Id, file.GetObjectByID(obj.Id).zuCategoryDocId);
            Assert.True(file.Del());
        }

        /// <summary>The Документы page of a case opened in ПК КИ's register: Импорт reads the file picked in its dialog and
        /// imports its objects (every listed number ticked, a new project variant), then lists the registry document.</summary>
        static ALLDocInfoItem Imported(ALLFileInfoItem file, string xml)
        {
            // The XML goes to a temporary file with a GUID in its name, which the file dialog is
            // given below.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "docimp-" + Guid.NewGuid().ToString("N") + ".xml");
            System.IO.File.WriteAllText(path, xml);
            using (var main = new exeZU.MainForm())
            {
                // Goes through the main form's ucMain1. ShowPropPages and the refresh of
                // tpFileDocs must come before the documents page fd is read from it.
                var uc = Ui.Get<velriTo.ucMain>(main, "ucMain1");
                uc.ShowPropPages(file);
                Ui.Get<ctrlTabPage>(uc, "tpFileDocs").RefreshControl(file);
                var page = Ui.Get<velriTo.ctrlFileDocuments>(uc, "fd");
                // Collects the text of every message box and other modal form. The row-count
                // assertion prints them when the import ends with anything other than one
                // document.
                var shown = new System.Collections.Generic.List<string>();
                Ui.Dialogs(() => Ui.Call(page, "tsImport_Click", page, EventArgs.Empty), f =>
                {
                    // The KPT import form gets every item of every ListView ticked, so all listed
                    // numbers are imported.
                    if (f is clsRegister._frmImportKPT)
                    {
                        foreach (ListView list in Ui.All(f).OfType<ListView>())
                            foreach (ListViewItem i in list.Items) i.Checked = true;
                        Ui.Press(f, DialogResult.OK);
                    }
                    else if (f is velriTo._KPTOperationImport)
                    {
                        // The project selector gets a project name and variant "1", then its
                        // new-project handler is called with a null sender.
                        var sel = Ui.Get<velriTo._ctrlObjectProjectSelect>(f, "selObjProj");
                        Ui.Get<TextBox>(sel, "tbProjName").Text = "Проект КПТ";
                        Ui.Get<TextBox>(sel, "tbProjVarNum").Text = "1";
                        Ui.Call(sel, "btnNewProj_Click", null, EventArgs.Empty);
                    }
                    else if (Ui.IsMessageBox(f)) { shown.Add(Ui.Text(f)); Ui.Press(f, DialogResult.No, DialogResult.OK); }
                    else if (f.GetType().Name == "DialogForm") XmlPackageTests.PickFile(f, path);
                    else if (f.Modal) { shown.Add(f.GetType().Name + ": " + Ui.Text(f)); Ui.Press(f, DialogResult.OK); }
                });
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgObjects");
                // Exactly one document row must be listed after the import.
                Assert.True(grid.DataRowsCount == 1, string.Join("\n", shown));
                ALLDocInfoItem doc = file.GetDocList().Single();
                // Columns 1 to 3 of row 1 must show the stored document's name, number and date
                // text.
                Assert.Equal(new object[] { doc.doDocName, doc.doDocNum, doc.dpDocDateStr }, new[] { grid.GetValue(1, 1), grid.GetValue(1, 2), grid.GetValue(1, 3) });
                return doc;
            }
        }

        /// <summary>
        /// Imports a territory plan with one parcel of three points and a certification block. The
        /// document takes its number, date and issuing organization from that block, and the parcel
        /// appears among the case's objects.
        /// </summary>
        [Fact]
        public void DocumentsPageImportsAPlanOfTerritoryWithItsCertificationDoc()
        {
            // A case of type ftKPT, whose Save must succeed before the import.
            var file = new ALLFileInfoItem(ALLFileType.ftKPT, "Импорт КПТ");
            Assert.True(file.Save("КПТ" + Guid.NewGuid().ToString("N").Substring(0, 8), "Импорт КПТ", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, ""));
            ALLDocInfoItem doc = Imported(file, "<KPT><VellenixlBlocks><VellenixlBlock VellenixlNumber=\"77:01:0001001\"><Parcels>"
                + "<Parcel VellenixlNumber=\"77:01:0001001:5\"><Name>01</Name><Area><Area>600</Area><Inaccuracy>9</Inaccuracy></Area>"
                + "<EntitySpatial EntSys=\"ID1\"><SpatialElement><SpelementUnit TypeUnit=\"Точка\"><Ordinate X=\"100\" Y=\"200\" OrdNmb=\"1\"/></SpelementUnit>"
                + "<SpelementUnit TypeUnit=\"Точка\"><Ordinate X=\"100\" Y=\"230\" OrdNmb=\"2\"/></SpelementUnit><SpelementUnit TypeUnit=\"Точка\"><Ordinate X=\"120\" Y=\"200\" OrdNmb=\"3\"/></SpelementUnit>"
                + "</SpatialElement></EntitySpatial></Parcel></Parcels><CoordSystems><CoordSystem Name=\"МСК-77\" CsId=\"ID1\"/></CoordSystems></VellenixlBlock></VellenixlBlocks>"
                + "<CertificationDoc><Organization>Филиал по г. Москве</Organization><Date>2016-05-12</Date><Number>77/16-1234</Number>"
                + "<Official><Appointment>Инженер</Appointment><FamilyName>Иванов</FamilyName></Official></CertificationDoc></KPT>");
            // The document name is fixed text, not read from the XML.
            Assert.Equal("Кадастровый план территории", doc.doDocName);
            Assert.Equal("77/16-1234", doc.doDocNum);
            Assert.Equal(new DateTime(2016, 5, 12), doc.doDocDate);
            Assert.Equal("Филиал по г. Москве", doc.doIssueOrgName);
            // GetObjectList(true) must contain the parcel whose number comes from the XML's Parcel
            // element.
            Assert.Contains(file.GetObjectList(true), o => o.zuVellenixlNumber == "77:01:0001001:5");
            Assert.True(file.Del());
        }

        /// <summary>
        /// Imports a land extract. The document's number, date and issuing organization come from
        /// group_top_requisites, and the cad_number becomes an object of the case.
        /// </summary>
        [Fact]
        public void DocumentsPageImportsALandExtractWithItsTopRequisites()
        {
            ALLFileInfoItem file = NewFile("Импорт выписки");
            ALLDocInfoItem doc = Imported(file, "<extract_about_property_land><details_statement><group_top_requisites>"
                + "<organ_registr_rights>Управление Росреестра по Москве</organ_registr_rights><date_formation>2024-03-05</date_formation>"
                + "<registration_number>КУВИ-001/2024-555</registration_number></group_top_requisites></details_statement>"
                + "<land_record><object><common_data><cad_number>77:01:0001001:7</cad_number><quarter_cad_number>77:01:0001001</quarter_cad_number></common_data>"
                + "<subtype><code>01</code></subtype></object><params><area><value>800</value><inaccuracy>10</inaccuracy></area></params>"
                + "<contours_location><contours><contour><number_pp>1</number_pp><entity_spatial><sk_id>МСК-77</sk_id><spatials_elements><spatial_element><ordinates>"
                + "<ordinate><x>100</x><y>200</y><ord_nmb>1</ord_nmb></ordinate><ordinate><x>100</x><y>230</y><ord_nmb>2</ord_nmb></ordinate>"
                + "<ordinate><x>120</x><y>200</y><ord_nmb>3</ord_nmb></ordinate></ordinates></spatial_element></spatials_elements></entity_spatial></contour></contours></contours_location>"
                + "</land_record></extract_about_property_land>");
            // The name here is fixed text as well, since the XML holds no document name.
            Assert.Equal("Выписка из Единого государственного реестра недвижимости об объекте недвижимости", doc.doDocName);
            Assert.Equal("КУВИ-001/2024-555", doc.doDocNum);
            Assert.Equal(new DateTime(2024, 3, 5), doc.doDocDate);
            Assert.Equal("Управление Росреестра по Москве", doc.doIssueOrgName);
            Assert.Contains(file.GetObjectList(true), o => o.zuVellenixlNumber == "77:01:0001001:7");
            Assert.True(file.Del());
        }

        /// <summary>Answers the dialog once it shows again (the pickers are shared instances, shown more than once).</summary>
        static void WhenShown(Form dlg, Action<Form> answer)
        {
            // This is the WinForms Timer, which ticks on the UI thread every 150 ms. A modal
            // dialog runs its own message loop, so the timer keeps ticking while the dialog blocks
            // the caller. The answer must therefore be scheduled before the action that shows the
            // dialog.
            var t = new Timer { Interval = 150 };
            // The timer stops and is disposed before the answer runs, so each scheduled answer
            // fires at most once, on the first tick that finds the dialog visible.
            t.Tick += (s, e) => { if (dlg.Visible) { t.Stop(); t.Dispose(); answer(dlg); } };
            t.Start();
        }

        static void Pick(Form list, Func<object, bool> which)
        {
            // Pick clears the current selection, selects the single row whose Tag satisfies the
            // predicate and presses OK. Single fails on zero or several matches.
            ListView lv = Ui.Get<ListView>(list, "lvList");
            lv.SelectedItems.Clear();
            lv.Items.Cast<ListViewItem>().Single(i => which(i.Tag)).Selected = true;
            Ui.Press(list, DialogResult.OK);
        }

        /// <summary>
        /// Sets a map-plan contractor as an organization with a representative and a power of
        /// attorney, all picked in shared pickers inside the contractor editor. It checks the
        /// caption, the OK button, the page's contractor text and the stored link.
        /// </summary>
        [Fact]
        public void MapPlanContractorIsAnOrganizationWithItsRepresentativeAndPowerOfAttorney()
        {
            // Six hex digits shared by the organization and the representative keep their names
            // unique and predictable for the final text comparison.
            string u = Guid.NewGuid().ToString("N").Substring(0, 6);
            itSubjectItem org = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_INORGANIZATION, "", "", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "ООО Геоплан " + u, "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            itSubjectItem agent = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Представитель" + u, "Иван", "", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            // A case of type Karta; its contractor link is read with ALLLinkKartaIsp.
            var file = new ALLFileInfoItem(ALLFileType.Karta, "Карта-план");
            file.Save("КП" + u, "Карта-план", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            // The power of attorney is a document of this case, so the document picker can list it
            // by Id.
            var dov = new ALLDocInfoItem(file, -1, "Доверенность", -1, "", "7", "", new DateTime(2025, 1, 20), DateTime.MinValue, 1, "",
                true, 10296, "", DateTime.MinValue, DateTime.MinValue, false, false, false, false, false, false, false, false, false, false);

            var page = new velriTo.ctrlFileReq();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                // Исполнитель of a map-plan: the organization, its representative and the power of attorney.
                string dovShown = null;
                bool okEnabled = false;
                // The contractor handler is called with -1L and an empty text to open the editor.
                Ui.Dialogs(() => Ui.Call(page, "ucContractor_TextSprChangedEvent", page, -1L, ""), f =>
                {
                    // Forms other than the contractor editor are ignored here; the pickers are
                    // answered by the timers set up in WhenShown.
                    if (!(f is velriTo._frmEditPlanSubject)) return;
                    // The organization option is chosen before the subject is picked.
                    Ui.Get<RadioButton>(f, "rbOrg").Checked = true;
                    // Each answer is scheduled just before the PressSelect that opens the shared
                    // picker, and each picker run selects a different subject or document.
                    WhenShown(velriTo.RegDialogs.SelSubj, d => Pick(d, t => ((itSubjectItem)t).nSubjectID == org.nSubjectID));
                    Ui.PressSelect(f, "ucSubject");
                    WhenShown(velriTo.RegDialogs.SelSubj, d => Pick(d, t => ((itSubjectItem)t).nSubjectID == agent.nSubjectID));
                    Ui.PressSelect(f, "ucPred");
                    WhenShown(velriTo.RegDialogs.SelDocument, d => Pick(d, t => ((ALLDocInfoItem)t).Id == dov.Id));
                    Ui.PressSelect(f, "ucDovSubject");
                    // Read before OK, while the editor still holds the picked power of attorney.
                    dovShown = Ui.Get<alvaVel.ucTextSpr>(f, "ucDovSubject").ucTextValue;
                    okEnabled = Ui.Get<Button>(f, "btnOk").Enabled;
                    Ui.Press(f, DialogResult.OK);
                    if (f.Visible) f.Close();
                });
                // The power of attorney is shown as its name, "№" and number, and "от" and the
                // date.
                Assert.Equal("Доверенность, № 7 от 20.01.2025", dovShown);
                Assert.True(okEnabled);
                Assert.Equal("ООО Геоплан " + u, Ui.Get<alvaVel.ucTextSpr>(page, "ucContractor").ucTextValue);
            }
            // Exactly one contractor link is stored, and it must carry the organization, the
            // representative and the power of attorney.
            ALLLinkKartaIsp isp = ALLLinkKartaIsp.GetList(file).Single();
            Assert.Equal(org.nSubjectID, isp.SubjectId);
            Assert.Equal(agent.nSubjectID, isp.AgentId);
            Assert.Equal(dov.Id, isp.DovId);
            Assert.True(file.Del());
        }
    }
}
