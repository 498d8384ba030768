using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The SRO register's Справочники, Отчеты and Операции menus (soltaRix.ucMain) after a staff login.</summary>
    [Collection("db")]
    public class SroOperationsTests
    {
        static ucMain Register()
        {
            Db.Use();
            var uc = new ucMain();
            Ui.Host(uc);
            uc.SetUser(objUserItem.GetUser("sro"), true);
            return uc;
        }

        static string Token() { return "Оп" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        static objSUBJECT Member(string f, string num = "910001")
        {
            return objSUBJECT.Add(tpSubject.tsReal, f, "Олег", "Ильич", "", "", num, DateTime.Today, "12", DateTime.Today,
                DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "", tpSex.Нет_данных);
        }

        [Fact]
        public void EmployerWithWorkersIsNotDeleted()
        {
            var uc = Register();
            string busy = Token(), free = Token();
            objSUBJECT m = Member(Token());
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem4_Click", uc, EventArgs.Empty), w =>
            {
                if (w is frmListCompany list)
                {
                    foreach (string name in new[] { busy, free })
                        Ui.Call(list.ucCompanyStrax1, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                    objCOMPANY b = objCOMPANY.GetCOMPANY().Single(c => c.NAME == busy);
                    objSUBJECT_WORK.Add(m.ID, b.ID, busy, "инженер", "", DateTime.Today, DateTime.MinValue, "Y", "", "", "", 0, "", DateTime.MinValue);
                    foreach (string name in new[] { busy, free })
                    {
                        list.InitData(objCOMPANY.GetCOMPANY().Single(c => c.NAME == name).ID);
                        Ui.Call(list.ucCompanyStrax1, "lstStrax_SprActionEvent", xmlControl.euActionType.atDel);
                    }
                    list.Close();
                }
                else if (w is frmEditCompany)
                {
                    Ui.Get<alvaVel.ucText>(w, "ucName").ucTextValue = objCOMPANY.GetCOMPANY().Any(c => c.NAME == busy) ? free : busy;
                    w.DialogResult = DialogResult.OK;
                }
                else Ui.Press(w, DialogResult.Yes, DialogResult.OK);
            });
            uc.FindForm().Close();
            string[] left = objCOMPANY.GetCOMPANY().Select(c => c.NAME).ToArray();
            Assert.Contains(busy, left);
            Assert.DoesNotContain(free, left);
            m.Delete();
        }
    }
}
