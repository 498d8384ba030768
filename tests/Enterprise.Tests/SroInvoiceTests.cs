using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The SRO register's Операции: invoices, notices, journals (soltaRix.ucMain) after a staff login.</summary>
    [Collection("db")]
    public class SroInvoiceTests
    {
        static ucMain Register()
        {
            // The program runs with LANG=ru_RU: its date fields read dd.MM.yyyy.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            Db.Use();
            var uc = new ucMain();
            Ui.Host(uc);
            uc.SetUser(objUserItem.GetUser("sro"), true);
            return uc;
        }

        static string Token() { return "Сч" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        static objSUBJECT Member(string f, string num)
        {
            return objSUBJECT.Add(tpSubject.tsReal, f, "Инна", "Павловна", "", "", num, DateTime.Today, "12", DateTime.Today,
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "", tpSex.Нет_данных);
        }

        [Fact]
        public void ChangeJournalListsTheRenamedMembersOldAndNewName()
        {
            var uc = Register();
            string num = new Random().Next(970000, 979999).ToString();
            objSUBJECT m = Member(Token(), num);
            string old = m.F_Subject, changed = m.F_Subject + "ова";
            Ui.Call(uc, "InitDataFilter", old, m.ID, true);
            Ui.Dialogs(() => Ui.Call(uc, "tsCurrentHistory_Click", uc, EventArgs.Empty), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = changed;
                Ui.Call(w, "btnOK_Click", w, EventArgs.Empty);
            });

            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Call(uc, "toolStripMenuItem86_Click", uc, EventArgs.Empty);
            uc.FindForm().Close();
            m.Delete();

            string file = new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "TMP")).GetFiles("Изменения_на_*")
                .Where(x => x.LastWriteTime >= start).OrderBy(x => x.LastWriteTime).Last().FullName;
            string[][] rows = SroTests.Sheet(file);
            Assert.Equal(new[] { "№", "Номер в реестре", "ФИО", "Дата изменения", "Тип данных", "Прежнее значение", "Новое значение" }, rows[0]);
            string[][] mine = rows.Where(r => r.Length > 1 && r[1] == num).ToArray();
            Assert.Single(mine);
            Assert.Equal(new[] { DateTime.Today.ToString("dd.MM.yyyy"), "Фамилия", old, changed }, mine[0].Skip(3).ToArray());
        }
    }
}
