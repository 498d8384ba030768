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
        public CaseDocumentsTests()
        {
            Db.Use();
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        static ALLFileInfoItem NewFile(string name)
        {
            var file = new ALLFileInfoItem(ALLFileType.ftParcel, name);
            file.Save(name + Guid.NewGuid().ToString("N").Substring(0, 8), name, -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, "");
            return file;
        }

        [Fact]
        public void DocumentsPageAddsEditsAndDeletesADocumentThroughItsDialog()
        {
            ALLFileInfoItem file = NewFile("Документы дела");
            var page = new velriTo.ctrlFileDocuments();
            using (var main = new exeZU.MainForm())
            {
                main.Controls.Add(page);
                ((IALLPropPage<ALLFileInfoItem>)page).RefreshPage(file, null);
                var grid = Ui.Get<aldeLia.ZUDPropGrid>(page, "pgObjects");

                // Добавить: the user types the name, number and date and presses Сохранить.
                Ui.Dialogs(() => Ui.Call(page, "pgFileDocs_PropEvent", page, new ZUDPropControlEventsArg(-1, null, ZUDPropActions.propAdd)), f =>
                {
                    Assert.Equal("Добавление документа", f.Text);
                    Ui.Get<alvaVel.ucMemoSpr>(f, "ucDocName").ucTextValue = "Межевой план";
                    Ui.Get<alvaVel.ucText>(f, "ucDocNum").ucTextValue = "77/1";
                    Ui.Get<alvaVel.ucText>(f, "ucDocDate").ucDateValue = new DateTime(2024, 3, 5);
                    Ui.Call(f, "btnSave_Click", f, EventArgs.Empty);
                });
                ALLDocInfoItem doc = file.GetDocList().Single();
                Assert.Equal("Межевой план", doc.doDocName);
                Assert.Equal("77/1", doc.doDocNum);
                Assert.Equal(new DateTime(2024, 3, 5), doc.doDocDate);
                Assert.Equal("ПРОЧИЕ", doc.dpDocTypeName);
                Assert.Equal(1, grid.DataRowsCount);

                // Изменить: the dialog shows the stored document; a new number is kept and shown.
                Ui.Dialogs(() => Ui.Call(page, "pgFileDocs_PropEvent", page, new ZUDPropControlEventsArg(1, doc, ZUDPropActions.propEdit)), f =>
                {
                    Assert.Equal("Изменение документа", f.Text);
                    Assert.Equal("77/1", Ui.Get<alvaVel.ucText>(f, "ucDocNum").ucTextValue);
                    Ui.Get<alvaVel.ucText>(f, "ucDocNum").ucTextValue = "77/2";
                    Ui.Call(f, "btnSave_Click", f, EventArgs.Empty);
                });
                Assert.Equal("77/2", file.GetDocList().Single().doDocNum);

                // Удалить asks first; Yes deletes it.
                grid.SelectRow(1);
                Ui.Dialogs(() => Ui.Call(page, "pgFileDocs_PropEvent", page, new ZUDPropControlEventsArg(1, doc, ZUDPropActions.propDel)),
                    f => Ui.Press(f, DialogResult.Yes));
                Assert.Equal(0, grid.DataRowsCount);
            }
            Assert.Empty(file.GetDocList());
            Assert.True(file.Del());
        }
    }
}
