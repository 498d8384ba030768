/*
 * Drives the statements program end to end through its own forms and list controls, then checks
 * what each action stored, using the database that Db.Use prepares. Most tests follow the same
 * cycle: create a request, fill a form's controls, call CheckData, read the Save button's state,
 * call the save handler, then read the stored items back and delete the request in finally. The
 * static helpers build a complete statement, work out its folder, build and sign its package, and
 * read the list's rows. The portal and package tests put files beside Application.StartupPath and
 * delete the request folder afterwards. AllParamItem.UserId and AllParamItem.SertifacateNum are
 * static, so the tests share them.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;
using XMLRequest;
using xmlType;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The statements program's jobs, through its own classes, against the database.</summary>
    [Collection("db")]
    public class StatementTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this setup runs before every test. The
        /// "db" collection stops these tests from running in parallel with each other, which
        /// matters because the static AllParamItem settings are shared.
        /// </summary>
        public StatementTests()
        {
            // Runs first, before any form or item reads the database.
            Db.Use();
            // Sets the thread culture to ru-RU, so the forms parse and format dates and numbers
            // the Russian way.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            // Each test works as a user of its own, so the list holds only its requests.
            AllParamItem.UserId = 900000 + new Random().Next(99999);
        }

        /// <summary>An object of the request through its form, which refuses it without its kind.</summary>
        static void AddObject(long id)
        {
            // The form is never shown. InitData(null, id) starts a blank object for request id,
            // and the controls are then filled directly.
            var fo = new frmEditObj();
            fo.InitData(null, id);
            // The cadastral number checked later against the stored item
            // (ObjectGetItems(...).Single().KN).
            Ui.Get<ucText>(fo, "ucVellenixlNumber").ucTextValue = "77:01:0001001:15";
            Ui.Get<ucTextSprCODE>(fo, "ucLocation").ucCODE = "77|||||||||||";
            Ui.Get<ucTextSprCODE>(fo, "ucLocation").ucTextValue = "Москва";
            // Save is enabled only by CheckData, so it must be called after each group of changes
            // and before the button is read.
            fo.CheckData();
            // The number and location are set but the kind is not, so the form must refuse to
            // save.
            Assert.False(Ui.Get<Button>(fo, "btnSave").Enabled);
            Ui.Get<ucTextSprCODE>(fo, "ucObj_Kind").ucCODE = "002001001000";
            Ui.Get<ucTextSprCODE>(fo, "ucObj_Kind").ucTextValue = "Земельный участок";
            fo.CheckData();
            Assert.True(Ui.Get<Button>(fo, "btnSave").Enabled);
            // The click handler is called by name with the form as sender, as a button click would
            // call it.
            Ui.Call(fo, "btnSave_Click", fo, EventArgs.Empty);
        }

        /// <summary>A person as the declarant, with a document, through the declarant form: no kind, no save.</summary>
        static void AddDeclarant(long id)
        {
            // The person is stored under the test's own UserId. The declarant form only picks this
            // person; it does not create it.
            reqPersonItem p = reqPersonItem.PersonAdd(AllParamItem.UserId, "Иванов", "Иван", "Иванович", "112-233-445 95", "", "",
                "", "008001001000", "Паспорт", "4500", "123456", new DateTime(2010, 1, 1), "ОВД", "");
            // A document tied to request id, which the declarant form later picks by Id_Document.
            reqDocumentItem d = reqDocumentItem.DocumentAdd(AllParamItem.UserId, id, "558101010000",
                "Доверенность", "", "7", new DateTime(2020, 2, 2), "Нотариус", "");
            var fd = new frmEditDeclarant();
            fd.InitData(null, id);
            // Loads the stored person into the person list by Id_Person. The false flag is passed
            // as is.
            Ui.Get<ucListPerson>(fd, "ucListPerson1").InitData(p.Id_Person, false);
            fd.CheckData();
            Assert.False(Ui.Get<Button>(fd, "btnSave").Enabled);
            // Both the code and its text are set, as a pick from the reference list would set
            // them. Only after this does CheckData allow saving.
            Ui.Get<ucTextSprCODE>(fd, "ucDeclarant_Kind").ucCODE = "357001000000";
            Ui.Get<ucTextSprCODE>(fd, "ucDeclarant_Kind").ucTextValue = "Правообладатель или его представитель";
            // The document control takes the stored id as its value and the item's ToString as its
            // shown text.
            Ui.Get<ucTextSpr>(fd, "ucDocument").ucValue = d.Id_Document;
            Ui.Get<ucTextSpr>(fd, "ucDocument").ucTextValue = d.ToString();
            fd.CheckData();
            Assert.True(Ui.Get<Button>(fd, "btnSave").Enabled);
            Ui.Call(fd, "btnSave_Click", fd, EventArgs.Empty);
        }

        [Fact]
        public void StatementCreateEditListDelete()
        {
            // The main request list. It is hosted in a form so that dialogs and row selection work
            // while the test drives it.
            var uc = new ucRequest();
            using (Form host = Ui.Host(uc))
            {
                // -1 selects no request. The new UserId has no requests, so the grid starts with
                // no current row.
                uc.InitData(-1, false);
                var list = Ui.Get<ucTextGrid>(uc, "lstStrax");
                Assert.Null(list.Current);

                // Добавить, then Отмена: the request made for the dialog is removed again.
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), f => f.DialogResult = DialogResult.Cancel);
                // Cancel must leave no request behind. GetRequests reads the list for the current
                // UserId, so it must be empty.
                Assert.Empty(reqRequest.GetRequests());

                // Добавить: the statement dialog opens on the new request.
                Exception error = null;
                // Records whether CheckData refused the blank statement. It is asserted after the
                // dialog closes.
                bool refused = false;
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), f =>
                {
                    // An assertion that fails inside the dialog callback would throw within the
                    // dialog. The exception is kept in error and asserted once the dialog has
                    // closed.
                    try
                    {
                        var st = Ui.Get<ucStatement>(f, "ucStatement1");
                        // A statement without its object and region is refused.
                        refused = !st.CheckData();
                        Ui.Get<ucText>(st, "ucRecipientName").ucTextValue = "Орган регистрации";
                        Ui.Get<ucTextSprCODE>(st, "ucRegion").ucCODE = "77";
                        Ui.Get<ucTextSprCODE>(st, "ucRegion").ucTextValue = "Москва";
                        // The object is added through its own form, with the id of the request the
                        // dialog opened on (read from the statement control's private _request).
                        AddObject(Ui.Get<reqRequest>(st, "_request").Title.Id_Request);
                        // GetOut gives the text and id the statement's object picker would show.
                        // Both are copied into ucStatementGKUObject, as a pick would copy them.
                        TResultType o = reqObjectItem.GetOut(Ui.Get<reqRequest>(st, "_request").Title.Id_Request);
                        Ui.Get<ucTextSpr>(st, "ucStatementGKUObject").ucTextValue = o.TextResult;
                        Ui.Get<ucTextSpr>(st, "ucStatementGKUObject").ucValue = o.IdResult;
                        Assert.True(st.CheckData());
                        Ui.Call(st, "btnSave_Click", st, EventArgs.Empty);
                    }
                    catch (Exception e) { error = e; }
                    // Set even after an exception, so the dialog always closes and Ui.Dialogs
                    // returns.
                    f.DialogResult = DialogResult.OK;
                });
                Assert.Null(error);
                Assert.True(refused);
                // After saving, the list's current row carries the new request in its Tag.
                reqRequest req = (reqRequest)list.Current.Tag;
                Assert.Equal("Орган регистрации", reqTitleItem.TitleGet(req.Title.Id_Request).RecipientName);

                Assert.Equal("77:01:0001001:15", reqObjectItem.ObjectGetItems(req.Title.Id_Request).Single().KN);

                // The declarant is added to the stored request outside the dialog. The list does
                // not see it until it reloads.
                AddDeclarant(req.Title.Id_Request);
                Assert.Contains("Иванов", reqDeclarantItem.DeclarantGetText(req.Title.Id_Request));

                // The list shows the declarant after a reload; Удалить removes the request with its parts.
                uc.RefreshData(req.Title.Id_Request);
                // Column 3 of the current row shows the declarant's text after RefreshData.
                Assert.Contains("Иванов", list.Current.Value[3]);
                // Pressing Yes in the confirmation deletes the request. The three asserts below
                // show that its title, objects and declarants are all gone.
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atDel), f => Ui.Press(f, DialogResult.Yes));
                Assert.Null(reqTitleItem.TitleGet(req.Title.Id_Request));
                Assert.Empty(reqObjectItem.ObjectGetItems(req.Title.Id_Request));
                Assert.Empty(reqDeclarantItem.DeclarantGetItems(req.Title.Id_Request));
            }
        }

        [Fact]
        public void StatementPartsThroughTheirForms()
        {
            // Each test that creates a request deletes its title in finally, so a failed assert
            // leaves nothing behind.
            reqRequest req = reqRequest.AddNew();
            long id = req.Title.Id_Request;
            try
            {
                // An organization: its INN is checked (ten digits for a legal entity).
                var fo = new frmEditOrganization();
                fo.InitData(null);
                Ui.Get<ucText>(fo, "ucOrg_Name").ucTextValue = "ООО Ромашка";
                Ui.Get<ucText>(fo, "ucOrg_RegDate").ucDateValue = new DateTime(2002, 8, 16);
                Ui.Get<ucText>(fo, "ucOrg_CodeOGRN").ucTextValue = "1027700132195";
                // Nine digits, so CheckData refuses. The ten-digit value below is accepted.
                Ui.Get<ucText>(fo, "ucOrg_INN").ucTextValue = "770708389";
                fo.CheckData();
                Assert.False(Ui.Get<Button>(fo, "btnSave").Enabled);
                Ui.Get<ucText>(fo, "ucOrg_INN").ucTextValue = "7707083893";
                fo.CheckData();
                Assert.True(Ui.Get<Button>(fo, "btnSave").Enabled);
                Ui.Call(fo, "btnSave_Click", fo, EventArgs.Empty);
                // Single holds only because this test's UserId owns no other organization.
                Assert.Equal("7707083893", reqOrganizationItem.OrganizationGetItems(AllParamItem.UserId).Single().Org_INN);

                // A governance body: refused without its kind.
                var fg = new frmEditGovernance();
                fg.InitData(null);
                Ui.Get<ucText>(fg, "ucGov_Name").ucTextValue = "Администрация района";
                fg.CheckData();
                Assert.False(Ui.Get<Button>(fg, "btnSave").Enabled);
                Ui.Get<ucTextSprCODE>(fg, "ucGov_GovernanceCode").ucCODE = "007001001003";
                Ui.Get<ucTextSprCODE>(fg, "ucGov_GovernanceCode").ucTextValue = "Муниципальное образование";
                fg.CheckData();
                Assert.True(Ui.Get<Button>(fg, "btnSave").Enabled);
                Ui.Call(fg, "btnSave_Click", fg, EventArgs.Empty);
                // The stored governance code is the one set in ucGov_GovernanceCode.
                Assert.Equal("007001001003", reqGovernanceItem.GovernanceGetItems(AllParamItem.UserId).Single().Gov_GovernanceCode);

                // A foreign organization: only its name is required.
                var ff = new frmEditForeignOrganization();
                ff.InitData(null);
                // The country is filled while the name is empty, so the form is refused. This
                // shows the country is not what enables Save.
                Ui.Get<ucText>(ff, "ucFor_Country").ucTextValue = "Казахстан";
                ff.CheckData();
                Assert.False(Ui.Get<Button>(ff, "btnSave").Enabled);
                Ui.Get<ucText>(ff, "ucFor_Name").ucTextValue = "ТОО Степь";
                ff.CheckData();
                Assert.True(Ui.Get<Button>(ff, "btnSave").Enabled);
                Ui.Call(ff, "btnSave_Click", ff, EventArgs.Empty);
                // The country saved with the name is read back from the stored item.
                Assert.Equal("Казахстан", reqForeignOrganizationItem.ForeignOrganizationGetItems(AllParamItem.UserId).Single().For_Country);

                // An applied document of the request: refused without its file.
                reqDocumentItem d = reqDocumentItem.DocumentAdd(AllParamItem.UserId, id, "558203000000", "Межевой план", "", "1", DateTime.Today, "Кадастровый инженер", "");
                var fa = new frmEditAppliedDocument();
                fa.InitData(null, id);
                Ui.Get<ucTextSpr>(fa, "ucDocument").ucValue = d.Id_Document;
                Ui.Get<ucTextSpr>(fa, "ucDocument").ucTextValue = d.ToString();
                // Type, quantity (1) and sheets (12) are all set, so a missing file name is the
                // only reason for the refusal below.
                Ui.Get<ucTextSprCODE>(fa, "ucFile_Type").ucCODE = "01";
                Ui.Get<ucTextSprCODE>(fa, "ucFile_Type").ucTextValue = "Образ документа";
                Ui.Get<ucText>(fa, "ucQuantity_Original").ucIntValue = 1;
                Ui.Get<ucText>(fa, "ucQuantity_Original_Sheet").ucIntValue = 12;
                fa.CheckData();
                Assert.False(Ui.Get<Button>(fa, "btnSave").Enabled);
                // The file name control holds the same string as its code and its text.
                Ui.Get<ucTextSprCODE>(fa, "ucFile_Name").ucCODE = "plan.zip";
                Ui.Get<ucTextSprCODE>(fa, "ucFile_Name").ucTextValue = "plan.zip";
                fa.CheckData();
                Assert.True(Ui.Get<Button>(fa, "btnSave").Enabled);
                Ui.Call(fa, "btnSave_Click", fa, EventArgs.Empty);
                // Reading the item back shows the form stored the file name, the document link and
                // the original type.
                reqAppliedDocumentItem a = reqAppliedDocumentItem.AppliedDocumentGetItems(id).Single();
                Assert.Equal("plan.zip", a.AppliedFileName);
                Assert.Equal(d.Id_Document, a.Id_Document);
                Assert.Equal(reqAppliedDocumentType.eDocOriginal, a.DocType);
            }
            finally { req.Title.TitleDelete(); }
        }

        [Fact]
        public void DocumentListEditWithoutARowOpensNothing()
        {
            reqRequest req = reqRequest.AddNew();
            try
            {
                // The declarant's document list of a statement without documents: Изменить has no row to edit.
                var fl = new frmListDocument();
                // Opens the document list for the declarant side of the new request. With no
                // documents it has no rows.
                fl.InitData(-1, true, reqDocumentType.dtDeclarant, req.Title.Id_Request);
                string opened = null;
                using (Form host = Ui.Host(fl))
                    Ui.Dialogs(() => fl.ucListDocument1.lstStrax.btnEdit.PerformClick(), f => { opened = Ui.Text(f); f.Close(); });
                Assert.Null(opened);
            }
            finally { req.Title.TitleDelete(); }
        }

        [Fact]
        public void PersonAndOrganizationListsKeepADeletedRowOutWhenFiltered()
        {
            // A person and an organization named «Сидоров» for this user, so each list below
            // starts with one row that the filter would match.
            reqPersonItem.PersonAdd(AllParamItem.UserId, "Сидоров", "Семён", "Семёнович", "112-233-445 95", "", "",
                "", "008001001000", "Паспорт", "4500", "123456", new DateTime(2010, 1, 1), "ОВД", "");
            reqOrganizationItem.OrganizationAdd(AllParamItem.UserId, "ООО Сидоров", new DateTime(2002, 8, 16), "7707083893", "1027700132195", "", "", "");
            // Удалить the one row of each list, then type a filter that it would match: the list stays empty.
            var lp = new ucListPerson();
            var lo = new ucListOrganization();
            // The same steps run on both list controls, so each must expose lstStrax and ucText1
            // under these names.
            foreach (UserControl l in new UserControl[] { lp, lo })
                using (Form host = Ui.Host(l))
                {
                    // Called by name because the loop variable is typed as UserControl. -1L is
                    // passed as a long to match InitData's parameter.
                    Ui.Call(l, "InitData", -1L, false);
                    var grid = Ui.Get<ucTextGrid>(l, "lstStrax");
                    // Row 0 is the only row, so selecting it marks it for Удалить.
                    grid.dataGrid.Rows[0].Selected = true;
                    Ui.Dialogs(() => grid.btnDel.PerformClick(), f => Ui.Press(f, DialogResult.Yes));
                    Ui.Get<ucText>(l, "ucText1").ucTextValue = "Сидоров";
                    // After the filter text is typed, the deleted row must not come back, so the
                    // grid has no rows at all.
                    Assert.Empty(grid.dataGrid.Rows.Cast<DataGridViewRow>());
                }
            // The deletes reached the database, not only the grid.
            Assert.Empty(reqPersonItem.PersonGetItems(AllParamItem.UserId));
            Assert.Empty(reqOrganizationItem.OrganizationGetItems(AllParamItem.UserId));
        }

        [Fact]
        public void ObjectPartsKeptThroughTheirList()
        {
            reqRequest req = reqRequest.AddNew();
            long id = req.Title.Id_Request;
            try
            {
                // A building's object with a new and a removed part: its parts' «…» opens the list, closed unchanged.
                reqObjectItem o = reqObjectItem.ObjectAddSmall(id, reqObjectType.land, "002001002000", "77|||||||||||", "77:01:0001001:40");
                // Two entries separated by '|', each of the form prefix#number. The summary
                // asserted below counts them as one new and one removed.
                o.ChParts = "01#77:01:0001001:40/1|03#77:01:0001001:40/2";
                var fo = new frmEditObj1();
                // Opens the object form on the object built in memory, with its ChParts already
                // set, and with statement type Gel_Cadnum.
                fo.InitData(o, id, reqStatementGKUType.Gel_Cadnum);
                using (Form host = Ui.Host(fo))
                {
                    // Opens the parts list through the «…» select button and closes it without
                    // changes.
                    Ui.Dialogs(() => Ui.PressSelect(fo, "ChParts"), f => f.Close());
                    Assert.Equal("Новые:1; Изменяемые:0; Ликвидируемые:1", Ui.Get<ucTextSprCODE>(fo, "ChParts").ucTextValue);
                    Ui.Get<Button>(fo, "btnSave").PerformClick();
                }
                // Saving after the list was closed unchanged stores ChParts exactly as it was set.
                Assert.Equal(o.ChParts, reqObjectItem.ObjectGetItems(id).Single().ChParts);
            }
            finally { req.Title.TitleDelete(); }
        }

        [Fact]
        public void BuildingsPurposeTickIsSavedAsThePurposeChange()
        {
            reqRequest req = reqRequest.AddNew();
            long id = req.Title.Id_Request;
            try
            {
                // A building's object: the tick captioned «Сведения о назначении» is ticked, then Сохранить.
                reqObjectItem.ObjectAddSmall(id, reqObjectType.land, "002001002000", "77|||||||||||", "77:01:0001001:41");
                var fo = new frmEditObj1();
                fo.InitData(reqObjectItem.ObjectGetItems(id).Single(), id, reqStatementGKUType.Gel_Cadnum);
                using (Form host = Ui.Host(fo))
                {
                    // The tick is found by its caption among the visible check boxes. Single fails
                    // if none, or more than one, matches.
                    Ui.All(fo).OfType<CheckBox>().Single(c => c.Visible && c.Text == "Сведения о назначении").Checked = true;
                    Ui.Get<Button>(fo, "btnSave").PerformClick();
                }
                reqObjectItem o = reqObjectItem.ObjectGetItems(id).Single();
                Assert.True(o.ChAssignation);
                // ChLevel stays false, so the tick changes only ChAssignation.
                Assert.False(o.ChLevel);
            }
            finally { req.Title.TitleDelete(); }
        }

        /// <summary>A statement with its object, a person as declarant and a boundary plan (a file in the request's
        /// folder) applied, made as the statement dialog makes them.</summary>
        static reqRequest NewStatement()
        {
            reqRequest req = reqRequest.AddNew();
            long id = req.Title.Id_Request;
            // Sets the recipient and location text, which the copy test later reads back as
            // RecipientName.
            req.Title.TitleUpdate("Орган регистрации", "77|||||||||||");
            req.Statement = reqStatementItem.StatementGet(id);
            // Stores the statement type, the GKU type and a delivery item. Received in person,
            // sent out by e-mail.
            req.Statement.StatementUpdate(reqStatementType.StatementGKU, reqStatementGKUType.GKUIS, "",
                new reqDeliveryItem(id, reqDeliveryTypeIn.InPerson, "", true, "", "", "", "", false, reqDeliveryTypeOut.ToEMail, "", "", "", "", ""));
            // Read again after the update, so req.Statement holds the stored values that the
            // package and copy use.
            req.Statement = reqStatementItem.StatementGet(id);
            reqObjectItem.ObjectAddSmall(id, reqObjectType.EZ_ZU, "002001001000", "77|||||||||||", "77:01:0001001:15");
            reqPersonItem p = reqPersonItem.PersonAdd(AllParamItem.UserId, "Иванов", "Иван", "Иванович", "112-233-445 95", "", "",
                "", "008001001000", "Паспорт", "4500", "123456", new DateTime(2010, 1, 1), "ОВД", "");
            reqDeclarantItem.DeclarantAdd(id, "357001000000", p.Id_Person, -1, -1, -1, -1, "", "", -1);
            reqDocumentItem d = reqDocumentItem.DocumentAdd(AllParamItem.UserId, id, "558203000000", "Межевой план", "", "1", DateTime.Today, "Кадастровый инженер", "");
            // The applied file must exist in the request's folder before the applied document is
            // added.
            Directory.CreateDirectory(RequestDir(id));
            // The content «план» is compared in the copy test to show the file was copied.
            File.WriteAllText(RequestDir(id) + "\\plan.zip", "план");
            // Links document d to the file plan.zip, with 1 original of 12 sheets and type
            // eDocOriginal.
            reqAppliedDocumentItem.AppliedDocumentAdd(id, d.Id_Document, 1, 12, 0, 0, reqAppliedDocumentType.eDocOriginal, "01", "plan.zip");
            return req;
        }

        /// <summary>The request's folder, as the statement dialog computes it (beside the running program).</summary>
        static string RequestDir(long id)
        {
            // The id is padded to ten digits. For example, id 42 gives
            // StartupPath\AppliedDocuments\0000000042.
            return Application.StartupPath + "\\AppliedDocuments\\" + id.ToString().PadLeft(10, '0');
        }

        /// <summary>Сформировать пакет as the statement dialog does it (the StatementGKN XML, checked against the
        /// schema beside the program); then the package is signed with the certificate whose serial number the
        /// signer is given (past the certificate picker) and zipped as the dialog zips it. Returns the zip.</summary>
        static string BuildPackage(reqRequest req, X509Certificate2 cert, out string report)
        {
            string xsd = "\\XMLShemas\\StatementGKN_v01\\StatementGKN\\StatementGKN_v01.xsd";
            // Backslashes are turned into forward slashes so Path.GetDirectoryName finds the
            // folder part. The folder is created first because File.Copy does not create folders.
            Directory.CreateDirectory(Path.GetDirectoryName((Application.StartupPath + xsd).Replace('\\', '/')));
            // Copies the schema from the test output folder to the folder Application.StartupPath
            // reports, overwriting any earlier copy.
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + xsd, Application.StartupPath + xsd, true);

            // Builds the XML without zipping. The dialog's message is returned through report.
            report = Build(req, false);
            // The package folder sits inside the request folder and is named req_ plus the title's
            // GUID.
            string dir = RequestDir(req.Title.Id_Request) + "\\req_" + req.Title.GUID;
            // The files are listed before signing, so only the built files are signed, not their
            // signatures.
            string[] files = Directory.GetFiles(dir);
            // The signer is given the certificate's serial number. SetSign must return true for
            // the whole set.
            Assert.True(new CryptoPro.clsSigner(cert.SerialNumber).SetSign(files));
            var zip = new XMLRequest.ZipFile.clsZIPfile();
            // Listed again so the zip holds each file together with its .sig.
            zip.AddFiles(Directory.GetFiles(dir));
            // The zip is named after REQGUID, unlike the folder, which uses GUID. It is saved
            // inside that same folder.
            string name = dir + "\\req_" + req.Title.REQGUID + ".zip";
            zip.Save(name);
            return name;
        }

        /// <summary>Сформировать пакет in the statement dialog, unsigned: the message it shows.</summary>
        static string Build(reqRequest req, bool zip)
        {
            var frm = new frmEditStatement();
            frm.InitData(req);
            string text = null;
            // Calls CheckRequest with the zip flag between two false flags. The one message box it
            // shows is read and closed with OK.
            Ui.Dialogs(() => Ui.Call(frm, "CheckRequest", false, zip, false), f => { text = Ui.Text(f); Ui.Press(f, DialogResult.OK); });
            return text;
        }

        [Fact]
        public void PackageRefusedWithoutDeclarantOrAppliedDocument()
        {
            reqRequest req = reqRequest.AddNew();
            long id = req.Title.Id_Request;
            // A statement with default values and no declarant or documents, so the first build
            // stops at the declarant check.
            req.Statement = reqStatementItem.StatementGet(id);
            try
            {
                Assert.Contains("отсутствует заявитель", Build(req, true));
                reqPersonItem p = reqPersonItem.PersonAdd(AllParamItem.UserId, "Иванов", "Иван", "Иванович", "112-233-445 95", "", "",
                    "", "008001001000", "Паспорт", "4500", "123456", new DateTime(2010, 1, 1), "ОВД", "");
                // With a declarant added, the next build gets past the declarant check to the
                // applied-document check.
                reqDeclarantItem.DeclarantAdd(id, "357001000000", p.Id_Person, -1, -1, -1, -1, "", "", -1);
                // A statement of the KP type needs an applied document.
                req.Statement.StatementUpdate(reqStatementType.KP, reqStatementGKUType.GKU, "", req.Statement.DeliveryItem);
                // Read again so Build sees the KP type that was just stored.
                req.Statement = reqStatementItem.StatementGet(id);
                Assert.Contains("отсутствуют дополнительные документы", Build(req, true));
                // The refused builds leave no file in the package folder.
                Assert.Empty(Directory.GetFiles(RequestDir(id) + "\\req_" + req.Title.GUID));
            }
            finally { req.Title.TitleDelete(); Directory.Delete(RequestDir(id), true); }
        }

        static string NewDir()
        {
            // "N" formats the GUID as 32 hex digits with no hyphens, so each call gives a new
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "req-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void StatementPackageBuiltCheckedSignedZipped()
        {
            reqRequest req = NewStatement();
            // A new certificate with a unique subject for each run. Certificates.Forget releases
            // it in finally.
            X509Certificate2 cert = Certificates.Make(NewDir(), "Declarant-" + Guid.NewGuid().ToString("N"));
            try
            {
                string report;
                string zip = BuildPackage(req, cert, out report);
                Assert.Contains("завершена успешно", report);
                string xmlname = "req_" + req.Title.REQGUID + ".xml";
                using (var z = Ionic.Zip.ZipFile.Read(zip))
                {
                    // Both lists are sorted, so the order of the zip entries does not matter. The
                    // zip holds the plan and the XML, each with its .sig.
                    Assert.Equal(new[] { "plan.zip", "plan.zip.sig", xmlname, xmlname + ".sig" }.OrderBy(x => x), z.EntryFileNames.OrderBy(x => x));
                    // Read pulls an entry's bytes into memory, so no file is extracted to disk.
                    byte[] xml = Read(z[xmlname]);
                    Assert.Contains("77:01:0001001:15", System.Text.Encoding.UTF8.GetString(xml));
                    // detached is true, so the XML is given as the signed content and the .sig
                    // holds only the signature.
                    var cms = new SignedCms(new ContentInfo(xml), true);
                    cms.Decode(Read(z[xmlname + ".sig"]));
                    // true checks the signature alone, not the certificate chain, so a test
                    // certificate with no trusted root passes.
                    cms.CheckSignature(true);
                    // The signer must be the certificate whose serial number BuildPackage passed
                    // to clsSigner.
                    Assert.Equal(cert.Thumbprint, cms.SignerInfos[0].Certificate.Thumbprint);
                }
            }
            finally { Certificates.Forget(cert); req.Title.TitleDelete(); Directory.Delete(RequestDir(req.Title.Id_Request), true); }
        }

        [Fact]
        public void StatementSentToPortalAndAnswersListed()
        {
            reqRequest req = NewStatement();
            long id = req.Title.Id_Request;
            X509Certificate2 cert = Certificates.Make(NewDir(), "Sender-" + Guid.NewGuid().ToString("N"));
            // The setting is static and shared, so it is saved here and restored in finally.
            string serial = AllParamItem.SertifacateNum;
            try
            {
                string report;
                string zip = BuildPackage(req, cert, out report);
                // Отправить: the portal's client certificate is the one the settings name.
                AllParamItem.SertifacateNum = cert.GetSerialNumberString();
                string error;
                bool accepted;
                // SendData's error text becomes the failure message. accepted says whether the
                // portal took the request.
                Assert.True(new PortalRequest.clsPortalRequest().SendData(req, zip, new CryptoPro.clsSigner(cert.SerialNumber), new frmWait(), 1, out error, out accepted), error);
                Assert.True(accepted);
                // Exactly one portal record exists after sending. Its Num_Request names the number
                // folder.
                string number = reqPortalRequest.GetItems(id).Single().Num_Request;
                string dir = RequestDir(id) + "\\req_" + req.Title.GUID;
                // Slashes in the portal number are replaced for the folder name. For example,
                // 123/456 gives the folder 123_456, which holds a copy of the zip.
                Assert.True(File.Exists(dir + "\\" + number.Replace("/", "_") + "\\req_" + req.Title.REQGUID + ".zip"));

                // The portal's list (Ответы портала) fetches the events (GetData) and lists them; the issued
                // document is decrypted with the certificate into Полученные_документы.
                var lp = new ucListPortal();
                string shown = null;
                string[] rows;
                using (Form host = Ui.Host(lp))
                {
                    // Only message boxes are handled. If none appears, shown stays null and the
                    // listing ran without an error message.
                    Ui.Dialogs(() => lp.InitData(req, -1, false), f => { if (Ui.IsMessageBox(f)) { shown = Ui.Text(f); Ui.Press(f, DialogResult.OK); } });
                    // Column 1 of each row holds the row's text. "" + converts a null cell to an
                    // empty string.
                    rows = lp.lstStrax.dataGrid.Rows.Cast<DataGridViewRow>().Select(r => "" + r.Cells[1].Value).ToArray();
                }
                Assert.Null(shown);
                // Loading the list raised the stored records from one to four, the same as the
                // rows shown.
                Assert.Equal(4, reqPortalRequest.GetItems(id).Length);
                Assert.Equal(4, rows.Length);
                Assert.Contains(rows, r => r.StartsWith("Заявка:") && r.Contains(number));
                Assert.Contains(rows, r => r.StartsWith("Заявление:"));
                Assert.Contains(rows, r => r.StartsWith("Документы:"));
                // The document is kept as the portal sent it (enveloped for the sender's certificate).
                var env = new EnvelopedCms();
                // The one received zip in Полученные_документы is decoded as a CMS enveloped
                // message.
                env.Decode(File.ReadAllBytes(Directory.GetFiles(dir + "\\Полученные_документы", "*.zip").Single()));
                // Decrypting needs the certificate's private key. The collection holds only the
                // sender's certificate.
                env.Decrypt(new X509Certificate2Collection(cert));
                // The decrypted content is itself a zip, read from memory.
                using (var z = Ionic.Zip.ZipFile.Read(new MemoryStream(env.ContentInfo.Content)))
                    Assert.NotEmpty(z.EntryFileNames);
            }
            finally
            {
                // Restored first, so the shared setting is back even if a later cleanup step
                // throws.
                AllParamItem.SertifacateNum = serial;
                Certificates.Forget(cert);
                req.Title.TitleDelete();
                Directory.Delete(RequestDir(id), true);
            }
        }

        [Fact]
        public void PortalAnswersDocumentButtonWithoutARowDoesNothing()
        {
            reqRequest req = reqRequest.AddNew();
            try
            {
                // Ответы портала of a statement not yet sent: no answer is listed, so Загрузить документ has none to fetch.
                var lp = new ucListPortal();
                string shown = null;
                using (Form host = Ui.Host(lp))
                {
                    // The list is loaded first, with any message box closed with OK.
                    Ui.Dialogs(() => lp.InitData(req, -1, false), f => { if (Ui.IsMessageBox(f)) Ui.Press(f, DialogResult.OK); });
                    // The button is found inside the ucDocument control. The test expects no
                    // message box when no row is selected.
                    Ui.Dialogs(() => Ui.Get<ToolStripButton>(Ui.Get<Control>(lp, "ucDocument"), "btnDoc").PerformClick(),
                        f => { if (Ui.IsMessageBox(f)) { shown = Ui.Text(f); Ui.Press(f, DialogResult.OK); } });
                }
                Assert.Null(shown);
            }
            finally { req.Title.TitleDelete(); }
        }

        [Fact]
        public void ProjectOfCaseImportedIntoStatement()
        {
            // A ПК КИ boundary-plan case (PIRZU, purpose 10: objects by cadastral number) of a customer, with a
            // project and its parcel.
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            // Eight hex characters from a GUID make the names from this run distinct, so Contains
            // and Single find only this run's items.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            // One '#'-separated address string, reused for the customer and the parcel.
            string adres = "7700000000000#Москва" + new string('#', 14);
            itSubjectItem customer = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Петров" + tag, "Пётр", "Петрович", "008001001000", "4500", "654321",
                new DateTime(2011, 1, 1), Int32.MinValue, "ОВД", "123-456-789 64", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", adres);
            var file = new ALLFileInfoItem(ALLFileType.PIRZU, "Межевание " + tag);
            // The case is saved with this customer's id and "10" as the value the comment above
            // calls the purpose.
            Assert.True(file.Save("М-" + tag, "Межевание " + tag, customer.nSubjectID, -1, -1, "", -1, DateTime.MinValue, "10", "", "", "", DateTime.MinValue, ""));
            var project = new ALLProjectInfoItem(file, ALLProjectType.ptLandMan, "Уточнение " + tag, "1", "", "");
            Assert.True(project.Save("Уточнение " + tag, "1", "", "", "", "", ""));
            var obj = new ALLObjectInfoItem(project, aldeLia.ALLObjectType.otParcel);
            // The parcel with this cadastral number is the object the import should carry into the
            // statement.
            obj.Save(ALLZUOperation.UpdateObjectSt, "77:01:0001001:20", "", "", double.MinValue, double.MinValue, double.MinValue, false, "", "",
                "", "", adres, -1, "003002000000", -1, "", "", -1, double.MinValue, double.MinValue, "", -1, aldeLia.ALLObjectType.otParcel, "", "", "");

            // Импорт → Межевой план: the project is picked from the list of cases' projects.
            var uc = new ucRequest();
            using (Form host = Ui.Host(uc))
            {
                uc.InitData(-1, false);
                Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem1_Click", uc, EventArgs.Empty), f =>
                {
                    var grid = Ui.Get<ucTextGrid>(f, "ucSpr");
                    // The picker's current row is set to the record whose Tag is this run's
                    // project, matched by Id. Single fails if there is none or more than one.
                    grid.Current = Ui.Get<xmlControl.recArray>(grid, "_dictionary").Records.Cast<recRecord>()
                        .Single(r => r.Tag is ALLProjectInfoItem && ((ALLProjectInfoItem)r.Tag).Id == project.Id);
                    f.DialogResult = DialogResult.OK;
                });
                // The import leaves the new request as the list's current row.
                reqRequest req = (reqRequest)Ui.Get<ucTextGrid>(uc, "lstStrax").Current.Tag;
                long id = req.Title.Id_Request;
                try
                {
                    // A boundary-plan import gives a statement of GKU type KN.
                    Assert.Equal(reqStatementGKUType.KN, reqStatementItem.StatementGet(id).StatementGKUType);
                    reqObjectItem o = reqObjectItem.ObjectGetItems(id).Single();
                    Assert.Equal("77:01:0001001:20", o.KN);
                    Assert.Equal("002001001000", o.Obj_Kind);
                    Assert.Contains("Петров" + tag, reqDeclarantItem.DeclarantGetText(id));
                    reqAppliedDocumentItem a = reqAppliedDocumentItem.AppliedDocumentGetItems(id).Single();
                    // The applied document refers to a document stored with the same code used for
                    // the boundary plan in NewStatement.
                    Assert.Equal("558203000000", reqDocumentItem.DocumentGetItem(a.Id_Document).Code_Document);
                }
                finally { req.Title.TitleDelete(); }

                // Импорт → Акт обследования: the act's case itself is picked; the object is the act's (kind from its
                // type: 02 a building) and the statement has no object type of its own.
                var act = new ALLFileInfoItem(ALLFileType.ACT, "Акт " + tag);
                // The act's case is saved with its own cadastral number and type "02".
                Assert.True(act.Save("А-" + tag, "Акт " + tag, customer.nSubjectID, -1, -1, "", -1, DateTime.MinValue, "", "", "77:01:0001001:30", "02", DateTime.MinValue, ""));
                Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem6_Click", uc, EventArgs.Empty), f =>
                {
                    var grid = Ui.Get<ucTextGrid>(f, "ucSpr");
                    // Here the record is matched by its own Id against the act's Id, not through a
                    // project Tag.
                    grid.Current = Ui.Get<xmlControl.recArray>(grid, "_dictionary").Records.Cast<recRecord>().Single(r => r.Id == act.Id);
                    f.DialogResult = DialogResult.OK;
                });
                req = (reqRequest)Ui.Get<ucTextGrid>(uc, "lstStrax").Current.Tag;
                try
                {
                    // An act import gives GKU type NoObject.
                    Assert.Equal(reqStatementGKUType.NoObject, reqStatementItem.StatementGet(req.Title.Id_Request).StatementGKUType);
                    reqObjectItem o = reqObjectItem.ObjectGetItems(req.Title.Id_Request).Single();
                    Assert.Equal("77:01:0001001:30", o.KN);
                    Assert.Equal("002001003000", o.Obj_Kind);
                }
                finally { req.Title.TitleDelete(); }
            }
        }

        /// <summary>The ids of the requests the list shows.</summary>
        static long[] Shown(ucRequest uc)
        {
            // Each row's Tag is a recRecord whose Id is the request's id, read in the grid's
            // current row order.
            return Ui.Get<ucTextGrid>(uc, "lstStrax").dataGrid.Rows.Cast<DataGridViewRow>().Select(r => ((recRecord)r.Tag).Id).ToArray();
        }

        /// <summary>The user clicks the request's row.</summary>
        static void Pick(ucRequest uc, long id)
        {
            // If the id is not shown, IndexOf returns -1 and the row indexer throws, so Pick must
            // follow a check that the row is there.
            Ui.Get<ucTextGrid>(uc, "lstStrax").dataGrid.Rows[Array.IndexOf(Shown(uc), id)].Selected = true;
        }

        [Fact]
        public void StatementArchivedFilteredRestored()
        {
            reqRequest req = NewStatement();
            long id = req.Title.Id_Request;
            var uc = new ucRequest();
            try
            {
                using (Form host = Ui.Host(uc))
                {
                    uc.InitData(-1, false);
                    // Switches the list to actual requests. The test's only request is shown
                    // alone.
                    Ui.Call(uc, "tsFilterActual_Click", uc, EventArgs.Empty);
                    Assert.Equal(new[] { id }, Shown(uc));
                    Pick(uc, id);
                    // Архив: the statement leaves the actual list and shows under Архив.
                    Ui.Call(uc, "tsArxive_Click", uc, EventArgs.Empty);
                    // The archived request no longer shows under the actual filter, and its stored
                    // status is Arxive.
                    Assert.Empty(Shown(uc));
                    Assert.Equal(reqStatusReq.Arxive, reqTitleItem.TitleGet(id).StatusReq);
                    Ui.Call(uc, "tsFilterArxive_Click", uc, EventArgs.Empty);
                    Assert.Equal(new[] { id }, Shown(uc));
                    Pick(uc, id);
                    // Восстановить: it is back among the actual ones; Все shows it too.
                    Ui.Call(uc, "tsRestore_Click", uc, EventArgs.Empty);
                    // Under the archive filter, the restored request is no longer shown.
                    Assert.Empty(Shown(uc));
                    Ui.Call(uc, "tsFilterActual_Click", uc, EventArgs.Empty);
                    Assert.Equal(new[] { id }, Shown(uc));
                    // Все shows the request as well, so the filters limit the list but do not hide
                    // it for good.
                    Ui.Call(uc, "tsFilterAll_Click", uc, EventArgs.Empty);
                    Assert.Equal(new[] { id }, Shown(uc));
                }
            }
            finally { req.Title.TitleDelete(); Directory.Delete(RequestDir(id), true); }
        }

        [Fact]
        public void StatementCopied()
        {
            reqRequest req = NewStatement();
            long id = req.Title.Id_Request;
            // Stays -1 if the copy step fails, so finally can tell there is no copy to delete.
            long copy = -1;
            var uc = new ucRequest();
            try
            {
                using (Form host = Ui.Host(uc))
                {
                    uc.InitData(-1, false);
                    Pick(uc, id);
                    Ui.Call(uc, "tsCopy_Click", uc, EventArgs.Empty);
                    // The copy becomes the list's current request, with a new id.
                    copy = uc.CurrentRequestId;
                    Assert.NotEqual(id, copy);
                    Assert.Contains(copy, Shown(uc));
                }
                // Each part read back below was copied from NewStatement's values: title,
                // statement, delivery, object and declarant.
                Assert.Equal("Орган регистрации", reqTitleItem.TitleGet(copy).RecipientName);
                reqStatementItem st = reqStatementItem.StatementGet(copy);
                Assert.Equal(reqStatementType.StatementGKU, st.StatementType);
                Assert.Equal(reqStatementGKUType.GKUIS, st.StatementGKUType);
                Assert.Equal(reqDeliveryTypeOut.ToEMail, st.DeliveryItem.DeliveryOut);
                Assert.Equal("77:01:0001001:15", reqObjectItem.ObjectGetItems(copy).Single().KN);
                Assert.Contains("Иванов", reqDeclarantItem.DeclarantGetText(copy));
                // The applied document points at the copy's own document, and its file is copied.
                reqAppliedDocumentItem a = reqAppliedDocumentItem.AppliedDocumentGetItems(copy).Single();
                // The copy has its own document under this user, and the applied item refers to it
                // rather than to the original's.
                reqDocumentItem d = reqDocumentItem.DocumentGetItems(AllParamItem.UserId, copy).Single();
                Assert.Equal(d.Id_Document, a.Id_Document);
                Assert.Equal("Межевой план", d.Name);
                // The file is found by name in the copy's own folder and has the original's
                // content.
                Assert.Equal("план", File.ReadAllText(RequestDir(copy) + "\\" + a.AppliedFileName));
            }
            finally
            {
                req.Title.TitleDelete();
                Directory.Delete(RequestDir(id), true);
                // Deleted only when a copy was made. Its folder is removed with it.
                if (copy > 0) { reqTitleItem.TitleGet(copy).TitleDelete(); Directory.Delete(RequestDir(copy), true); }
            }
        }

        static byte[] Read(Ionic.Zip.ZipEntry e)
        {
            // Extracts the entry into a memory stream and returns its bytes.
            using (var s = new MemoryStream()) { e.Extract(s); return s.ToArray(); }
        }
    }
}
