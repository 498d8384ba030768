using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using aldeLia;
using alvaVel;
using kiCommonType;
using kiSetupTools;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The Administrator's jobs, through its own classes, against the database.</summary>
    [Collection("db")]
    public class AdminTests
    {
        public AdminTests() { Db.Use(); }

        static string Unique(string s) { return s + " " + Guid.NewGuid().ToString("N").Substring(0, 8); }

        static object Scalar(string sql, params object[] args)
        {
            var cmd = new SqlCommand(sql, MSSQLConnections.GetConnectionDATA());
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd.ExecuteScalar();
        }

        [Fact]
        public void SettingsSaveAndReadBackAfterRestart()
        {
            string prefix = Unique("77:01"), upd = Unique("/srv/upd");
            bool numDoc, smeg, mi;
            using (Form f = Ui.Host(new Setup()))
            {
                Setup s = (Setup)f.Controls[0];
                Ui.Get<ucText>(s, "tbPrefix").ucTextValue = prefix;
                Ui.Get<ucTextSpr>(s, "tbPathToUpdate").ucTextValue = upd;
                numDoc = !Ui.Get<CheckBox>(s, "cbNumDoc").Checked;
                Ui.Get<CheckBox>(s, "cbNumDoc").Checked = numDoc;
                smeg = !Ui.Get<CheckBox>(s, "cbNewSubjSmeg").Checked;
                Ui.Get<CheckBox>(s, "cbNewSubjSmeg").Checked = smeg;
                mi = !Ui.Get<RadioButton>(s, "rbMI").Checked;
                Ui.Get<RadioButton>(s, mi ? "rbMI" : "rbNone").Checked = true;
                Ui.Get<RadioButton>(s, "rbInputNo").Checked = true;
                Ui.Get<RadioButton>(s, "rbOutputYes").Checked = true;
                Ui.Call(s, "btnSetupSave_Click", s, EventArgs.Empty);
                Assert.False(Ui.Get<Button>(s, "btnSetupSave").Enabled);
            }
            // A new instance reads what the first saved: the program after a restart.
            using (Form f = Ui.Host(new Setup()))
            {
                Setup s = (Setup)f.Controls[0];
                Assert.Equal(prefix, Ui.Get<ucText>(s, "tbPrefix").ucTextValue);
                Assert.Equal(upd, Ui.Get<ucTextSpr>(s, "tbPathToUpdate").ucTextValue);
                Assert.Equal(numDoc, Ui.Get<CheckBox>(s, "cbNumDoc").Checked);
                Assert.Equal(smeg, Ui.Get<CheckBox>(s, "cbNewSubjSmeg").Checked);
                Assert.True(Ui.Get<RadioButton>(s, mi ? "rbMI" : "rbNone").Checked);
                Assert.True(Ui.Get<RadioButton>(s, "rbInputNo").Checked);
                Assert.True(Ui.Get<RadioButton>(s, "rbOutputYes").Checked);
                Assert.False(Ui.Get<Button>(s, "btnSetupSave").Enabled);
            }
        }

        [Fact]
        public void GraphicSettingsSaveAndReadBack()
        {
            var rnd = new Random();
            foreach (Func<SetupGraf> make in new Func<SetupGraf>[] { () => new SetupGrafZU(), () => new SetupGrafOKS(), () => new SetupGrafKP() })
            {
                Color color = Color.FromArgb(255, rnd.Next(256), rnd.Next(256), rnd.Next(256));
                int line = rnd.Next(2);
                string width = rnd.Next(1, 9).ToString();
                using (Form f = Ui.Host(make()))
                {
                    SetupGraf g = (SetupGraf)f.Controls[0];
                    DataGridView grid = Ui.Get<DataGridView>(g, "gridGraf");
                    DataGridViewRow row = grid.Rows[0];
                    row.Cells[1].Style.BackColor = color;
                    row.Cells[2].Value = ((DataGridViewComboBoxColumn)grid.Columns[2]).Items[line];
                    DataGridViewRow sized = grid.Rows.Cast<DataGridViewRow>().LastOrDefault(x => !x.Cells[3].ReadOnly);
                    if (sized != null) sized.Cells[3].Value = width;
                    Ui.Call(g, "btnSave_Click", g, EventArgs.Empty);
                }
                using (Form f = Ui.Host(make()))
                {
                    DataGridView grid = Ui.Get<DataGridView>(f.Controls[0], "gridGraf");
                    Assert.Equal(color.ToArgb(), grid.Rows[0].Cells[1].Style.BackColor.ToArgb());
                    Assert.Equal(((DataGridViewComboBoxColumn)grid.Columns[2]).Items[line], grid.Rows[0].Cells[2].Value);
                    DataGridViewRow sized = grid.Rows.Cast<DataGridViewRow>().LastOrDefault(x => !x.Cells[3].ReadOnly);
                    if (sized != null) Assert.Equal(width, sized.Cells[3].Value);
                }
            }
        }

        /// <summary>Adds, renames and deletes through the list editor as the user does in place.</summary>
        static itIdNameItem Save(ZUDRefEdit r, ZUDRefActions action, string text)
        {
            Ui.Call(r, "PreprocessRefEvent", action);
            Ui.Get<TextBox>(r, "tbEdit").Text = text;
            return (bool)Ui.Call(r, "SaveEdit", true) ? (itIdNameItem)Ui.Get<ListViewItem>(r, "lviEdited").Tag : null;
        }

        static ListViewItem Row(ZUDRefEdit r, string name)
        {
            Ui.Call(r, "PreprocessRefEvent", ZUDRefActions.Refresh);
            return Ui.Get<ListView>(r, "lvRef").Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[1].Text == name);
        }

        [Fact]
        public void NameListsAddChangeDeleteAndRefuseEmptyNames()
        {
            foreach (ZUDRefEdit r in new ZUDRefEdit[] { new refDocName(), new refOrganization(), new refVellenixlEnd(),
                new refSystemCoord(), new refAssignation(), new refLandUse(), new refSubjects() })
                using (Form f = Ui.Host(r))
                {
                    string name = r.GetType().Name;
                    int rows = Ui.Get<ListView>(r, "lvRef").Items.Count;
                    Assert.Null(Save(r, ZUDRefActions.Add, "   "));
                    Assert.Equal(rows, Ui.Get<ListView>(r, "lvRef").Items.Count);

                    string first = Unique(name), second = Unique(name);
                    Assert.NotNull(Save(r, ZUDRefActions.Add, first));
                    ListViewItem row = Row(r, first);
                    Assert.NotNull(row);
                    row.Selected = true;
                    Save(r, ZUDRefActions.Edit, second);
                    Assert.True(Row(r, first) == null, name + ": renamed");
                    row = Row(r, second);
                    Assert.NotNull(row);

                    row.Selected = true;
                    Ui.Dialogs(() => r.Del(), d => Ui.Press(d, DialogResult.Yes));
                    Assert.Null(Row(r, second));
                }
        }
    }
}
