using System;
using System.Linq;
using System.Windows.Forms;
using alvaVel;
using XMLRequest;
using xmlType;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The statements program's jobs (issue 17), through its own classes, against the database.</summary>
    [Collection("db")]
    public class StatementTests
    {
        public StatementTests()
        {
            Db.Use();
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            // Each test works as a user of its own, so the list holds only its requests.
            AllParamItem.UserId = 900000 + new Random().Next(99999);
        }

        /// <summary>An object of the request through its form, which refuses it without its kind.</summary>
        static void AddObject(long id)
        {
            var fo = new frmEditObj();
            fo.InitData(null, id);
            Ui.Get<ucText>(fo, "ucVellenixlNumber").ucTextValue = "77:01:0001001:15";
            Ui.Get<ucTextSprCODE>(fo, "ucLocation").ucCODE = "77|||||||||||";
            Ui.Get<ucTextSprCODE>(fo, "ucLocation").ucTextValue = "Москва";
            fo.CheckData();
            Assert.False(Ui.Get<Button>(fo, "btnSave").Enabled);
            Ui.Get<ucTextSprCODE>(fo, "ucObj_Kind").ucCODE = "002001001000";
            Ui.Get<ucTextSprCODE>(fo, "ucObj_Kind").ucTextValue = "Земельный участок";
            fo.CheckData();
            Assert.True(Ui.Get<Button>(fo, "btnSave").Enabled);
            Ui.Call(fo, "btnSave_Click", fo, EventArgs.Empty);
        }

        /// <summary>A person as the declarant, with a document, through the declarant form: no kind, no save.</summary>
        static void AddDeclarant(long id)
        {
            reqPersonItem p = reqPersonItem.PersonAdd(AllParamItem.UserId, "Иванов", "Иван", "Иванович", "112-233-445 95", "", "",
                "", "008001001000", "Паспорт", "4500", "123456", new DateTime(2010, 1, 1), "ОВД", "");
            reqDocumentItem d = reqDocumentItem.DocumentAdd(AllParamItem.UserId, id, "558101010000",
                "Доверенность", "", "7", new DateTime(2020, 2, 2), "Нотариус", "");
            var fd = new frmEditDeclarant();
            fd.InitData(null, id);
            Ui.Get<ucListPerson>(fd, "ucListPerson1").InitData(p.Id_Person, false);
            fd.CheckData();
            Assert.False(Ui.Get<Button>(fd, "btnSave").Enabled);
            Ui.Get<ucTextSprCODE>(fd, "ucDeclarant_Kind").ucCODE = "357001000000";
            Ui.Get<ucTextSprCODE>(fd, "ucDeclarant_Kind").ucTextValue = "Правообладатель или его представитель";
            Ui.Get<ucTextSpr>(fd, "ucDocument").ucValue = d.Id_Document;
            Ui.Get<ucTextSpr>(fd, "ucDocument").ucTextValue = d.ToString();
            fd.CheckData();
            Assert.True(Ui.Get<Button>(fd, "btnSave").Enabled);
            Ui.Call(fd, "btnSave_Click", fd, EventArgs.Empty);
        }

        [Fact]
        public void StatementCreateEditListDelete()
        {
            var uc = new ucRequest();
            using (Form host = Ui.Host(uc))
            {
                uc.InitData(-1, false);
                var list = Ui.Get<ucTextGrid>(uc, "lstStrax");
                Assert.Null(list.Current);

                // Добавить, then Отмена: the request made for the dialog is removed again.
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), f => f.DialogResult = DialogResult.Cancel);
                Assert.Empty(reqRequest.GetRequests());

                // Добавить: the statement dialog opens on the new request.
                Exception error = null;
                bool refused = false;
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), f =>
                {
                    try
                    {
                        var st = Ui.Get<ucStatement>(f, "ucStatement1");
                        // A statement without its object and region is refused.
                        refused = !st.CheckData();
                        Ui.Get<ucText>(st, "ucRecipientName").ucTextValue = "Орган регистрации";
                        Ui.Get<ucTextSprCODE>(st, "ucRegion").ucCODE = "77";
                        Ui.Get<ucTextSprCODE>(st, "ucRegion").ucTextValue = "Москва";
                        AddObject(Ui.Get<reqRequest>(st, "_request").Title.Id_Request);
                        TResultType o = reqObjectItem.GetOut(Ui.Get<reqRequest>(st, "_request").Title.Id_Request);
                        Ui.Get<ucTextSpr>(st, "ucStatementGKUObject").ucTextValue = o.TextResult;
                        Ui.Get<ucTextSpr>(st, "ucStatementGKUObject").ucValue = o.IdResult;
                        Assert.True(st.CheckData());
                        Ui.Call(st, "btnSave_Click", st, EventArgs.Empty);
                    }
                    catch (Exception e) { error = e; }
                    f.DialogResult = DialogResult.OK;
                });
                Assert.Null(error);
                Assert.True(refused);
                reqRequest req = (reqRequest)list.Current.Tag;
                Assert.Equal("Орган регистрации", reqTitleItem.TitleGet(req.Title.Id_Request).RecipientName);

                Assert.Equal("77:01:0001001:15", reqObjectItem.ObjectGetItems(req.Title.Id_Request).Single().KN);

                AddDeclarant(req.Title.Id_Request);
                Assert.Contains("Иванов", reqDeclarantItem.DeclarantGetText(req.Title.Id_Request));

                // The list shows the declarant after a reload; Удалить removes the request with its parts.
                uc.RefreshData(req.Title.Id_Request);
                Assert.Contains("Иванов", list.Current.Value[3]);
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atDel), f => Ui.Press(f, DialogResult.Yes));
                Assert.Null(reqTitleItem.TitleGet(req.Title.Id_Request));
                Assert.Empty(reqObjectItem.ObjectGetItems(req.Title.Id_Request));
                Assert.Empty(reqDeclarantItem.DeclarantGetItems(req.Title.Id_Request));
            }
        }
    }
}
