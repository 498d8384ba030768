/*
 * Shows a fixed-size modal box in which the caller's version and key number strings are appended
 * to fixed captions; OK or Esc closes it with OK.
 */
using System;
using System.Windows.Forms;

namespace velriTo
{
    /// <summary>
    /// "О программе": the program's version and the number of its protection key.
    /// </summary>
    public class _dlgAbout : Form
    {
        private Label lbName;
        private Label lbVersion;
        private Label lbDongle;
        private Button btnOk;

        public _dlgAbout(string version, string dongle)
        {
            InitializeComponent();
            lbVersion.Text = "Версия: " + version;
            lbDongle.Text = "Ключ защиты: " + dongle;
        }

        private void InitializeComponent()
        {
            this.lbName = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbDongle = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbName.Location = new System.Drawing.Point(12, 12);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(360, 24);
            this.lbName.Text = "ПК \"Кадастровый инженер\"";
            // 
            // lbVersion
            // 
            this.lbVersion.Location = new System.Drawing.Point(12, 48);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(360, 18);
            // 
            // lbDongle
            // 
            this.lbDongle.Location = new System.Drawing.Point(12, 72);
            this.lbDongle.Name = "lbDongle";
            this.lbDongle.Size = new System.Drawing.Size(360, 18);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(292, 104);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            // 
            // _dlgAbout
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(384, 141);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbDongle);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_dlgAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "О программе";
            this.ResumeLayout(false);
        }
    }
}
