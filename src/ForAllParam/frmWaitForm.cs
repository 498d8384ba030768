/*
 * Reusable always-on-top wait dialog: ShowText sets the message and shows the form if hidden;
 * HideText only hides it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ForAllParam
{
    /// <summary>
    /// Wait window shown while CryptoPro signs, encrypts or decrypts files.
    /// </summary>
    public class frmWaitForm : Form
    {
        private Label lbWait;

        public frmWaitForm()
        {
            InitializeComponent();
        }

        public void ShowText(string text)
        {
            lbWait.Text = text;
            if (!Visible) Show();
            // Pumps pending messages so the new text paints before blocking work resumes.
            Application.DoEvents();
        }

        public void HideText()
        {
            Hide();
        }

        private void InitializeComponent()
        {
            this.lbWait = new Label();
            this.SuspendLayout();
            // 
            // lbWait
            // 
            this.lbWait.Dock = DockStyle.Fill;
            this.lbWait.Name = "lbWait";
            this.lbWait.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmWaitForm
            // 
            this.ClientSize = new Size(320, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lbWait);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmWaitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Подождите";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
