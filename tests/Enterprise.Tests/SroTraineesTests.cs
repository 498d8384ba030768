using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The trainee register of the SRO register (ucMain's menu → frmStag → stMain), against the database.</summary>
    [Collection("db")]
    public class SroTraineesTests
    {
        static string Token() { return "Стаж" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>frmStag as the register's menu opens it.</summary>
        static stMain Open()
        {
            Db.Use();
            var f = new frmStag();
            f.InitData(objUserItem.GetUser("sro"), true);
            f.Show();
            Application.DoEvents();
            return Ui.Get<stMain>(f, "stMain1");
        }

        static stSUBJECT Trainee(string f)
        {
            return stSUBJECT.Add(tpSubject.tsReal, f, "Ольга", "Игоревна", "", "", "С-77", DateTime.Today, "5", DateTime.Today,
                DateTime.Today, DateTime.Today.AddMonths(12), "1 год", DateTime.MinValue, -1, 0, "");
        }

        /// <summary>Picks the trainee in the list and shows the tab.</summary>
        static void Show(stMain st, stSUBJECT s, string tab)
        {
            Ui.Call(st, "InitDataFilter", s.F_Subject, s.ID, true);
            Assert.Equal(s.ID, st.CurrentSubject.ID);
            Ui.Get<TabControl>(st, "tcDetails").SelectedTab = Ui.Get<TabPage>(st, tab);
            Application.DoEvents();
        }

        static long[] Shown(stMain st)
        {
            var grid = Ui.Get<alvaVel.ucTextGrid>(st, "lstSUBJECT").dataGrid;
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((alvaVel.recRecord)r.Tag)?.Tag as stSUBJECT).Where(s => s != null).Select(s => s.ID).ToArray();
        }

        static int Rows(Control page, string grid)
        {
            return Ui.Get<alvaVel.ucTextGrid>(page, grid).dataGrid.Rows.Count;
        }

        [Fact]
        public void TraineeIsAddedFromTheMenuEditedFilteredByStageAndDeleted()
        {
            Db.Use();
            var uc = new ucMain();
            Ui.Host(uc);
            uc.SetUser(objUserItem.GetUser("sro"), true);
            Ui.Call(uc, "toolStripMenuItem58_Click_1", uc, EventArgs.Empty);
            var form = Application.OpenForms.OfType<frmStag>().Last();
            var st = Ui.Get<stMain>(form, "stMain1");

            string f = Token();
            Ui.Dialogs(() => Ui.Call(st, "lstSUBJECT_SprActionEvent", xmlControl.euActionType.atAdd), w =>
            {
                if (!(w is frmAddNewSt)) { Ui.Press(w, DialogResult.OK); return; }
                Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = f;
                Ui.Get<alvaVel.ucText>(w, "ucI").ucTextValue = "Павел";
                Ui.Get<alvaVel.ucText>(w, "ucO").ucTextValue = "Олегович";
                Ui.Get<alvaVel.ucText>(w, "ucNumReestr").ucTextValue = "С-12";
                Ui.Get<alvaVel.ucText>(w, "ucEmail1").ucTextValue = "st@sro.example";
                w.DialogResult = DialogResult.OK;
            });
            stSUBJECT added = st.CurrentSubject;
            Assert.Equal(f, added.F_Subject);
            Assert.Equal("st@sro.example", stSUBJECT_CONT.GetContBySub(added.ID).CONT_EMAIL_O);
            Assert.Equal("проводится", stSUBJECT.GetState(stSUBJECT.GetSUBJECT(added.ID).State_st));

            // Общая информация: the internship is suspended by protocol; the change mark is set.
            Ui.Dialogs(() => Ui.Call(st, "toolStripButton1_Click", st, EventArgs.Empty), w =>
            {
                Ui.Get<alvaVel.ucText>(w, "ucNum_prot").ucTextValue = "П-3";
                Ui.Get<RadioButton>(w, "rbState01").Checked = true;
                Ui.Get<CheckBox>(w, "cbChange").Checked = true;
                w.DialogResult = DialogResult.OK;
            });
            stSUBJECT saved = stSUBJECT.GetSUBJECT(added.ID);
            Assert.Equal(1, saved.State_st);
            Assert.Equal("П-3", saved.Num_protokol);
            Assert.True(saved.prChange);

            // Stage filters: the suspended trainee is listed under Приостановлена, not under Проводится.
            Ui.Get<alvaVel.ucText>(st, "ucTextFilter").ucTextValue = "";
            Ui.Call(st, "tsFilterWait_Click", st, EventArgs.Empty);
            Assert.Contains(added.ID, Shown(st));
            Ui.Call(st, "tsFilterRun_Click", st, EventArgs.Empty);
            Assert.DoesNotContain(added.ID, Shown(st));
            Ui.Call(st, "tsFilterAll_Click", st, EventArgs.Empty);
            Ui.Get<alvaVel.ucText>(st, "ucTextFilter").ucTextValue = f.ToLower();
            Ui.Call(st, "ucTextFilter_TextEnterEvent", st, true, true);
            Assert.Equal(new[] { added.ID }, Shown(st));

            Ui.Call(st, "InitDataFilter", f, added.ID, false);
            Ui.Dialogs(() => Ui.Call(st, "lstSUBJECT_SprActionEvent", xmlControl.euActionType.atDel), w => Ui.Press(w, DialogResult.Yes));
            Assert.Null(stSUBJECT.GetSUBJECT(added.ID));
            form.Close();
            uc.FindForm().Close();
        }
    }
}
