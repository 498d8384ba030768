using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;
namespace Enterprise.Tests
{
    [Collection("db")]
    public class ZzExplore
    {
        [Fact]
        public void Run()
        {
            Db.Use();
            var uc = new ucMain(); Ui.Host(uc); uc.SetUser(objUserItem.GetUser("sro"), true);
            var log = new System.Text.StringBuilder();
            foreach (string h in new[] { "toolStripMenuItem14_Click", "tsSubjectRF_Click", "tsInformation_Click", "toolStripMenuItem75_Click", "toolStripMenuItem95_Click", "toolStripMenuItem66_Click", "toolStripMenuItem57_Click", "toolStripMenuItem84_Click", "toolStripMenuItem5_Click", "toolStripMenuItem15_Click", "toolStripMenuItem10_Click", "toolStripMenuItem53_Click", "toolStripMenuItem9_Click" })
            {
                DateTime start = DateTime.Now.AddSeconds(-1);
                string dlg = "";
                try { Ui.Dialogs(() => Ui.Call(uc, h, uc, EventArgs.Empty), w => { dlg += w.GetType().Name + ":" + (Ui.IsMessageBox(w) ? Ui.Text(w) : "") + ";"; if (Ui.IsMessageBox(w)) Ui.Press(w, DialogResult.OK); else w.DialogResult = DialogResult.OK; }); log.AppendLine(h + " OK " + dlg); }
                catch (Exception e) { var x = e; while (x.InnerException != null) x = x.InnerException; log.AppendLine(h + " FAIL " + dlg + " " + x.GetType().Name + ": " + x.Message + " " + (x.StackTrace ?? "").Split('\n').FirstOrDefault(l => l.Contains("soltaRix"))); }
                var files = new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "TMP")).GetFiles().Where(f => f.LastWriteTime >= start).Select(f => f.Name);
                log.AppendLine("   files: " + string.Join(", ", files));
            }
            System.IO.File.WriteAllText("/tmp/w6-reports-explore.txt", log.ToString());
        }
    }
}
