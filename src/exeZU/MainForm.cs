using System;
using System.Windows.Forms;
using kiCommonType;
using velriTo;

namespace exeZU
{
    /// <summary>
    /// Main window of the program: the register of cases (velriTo.ucMain) over the whole window.
    /// </summary>
    public class MainForm : Form, IALLMainForm
    {
        private ucMain ucMain1;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ucMain1 = new velriTo.ucMain();
            this.SuspendLayout();
            // 
            // ucMain1
            // 
            this.ucMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMain1.Location = new System.Drawing.Point(0, 0);
            this.ucMain1.Name = "ucMain1";
            this.ucMain1.Size = new System.Drawing.Size(1024, 700);
            this.ucMain1.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.ucMain1);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ПК КИ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += delegate { ucMain1.ucInitMain(); };
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.ResumeLayout(false);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ucMain keeps the window open while the open page has unsaved changes.
            if (!ucMain1.Close()) e.Cancel = true;
        }

        /// <summary>
        /// F1: the user's guide of the open register (ucMain.ShowHelp).
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1) ucMain1.ShowHelp();
        }

        public string GetVersion()
        {
            return clsVersion.strVersion;
        }

        /// <summary>
        /// Number of the protection key attached to this machine; 0 when none is attached.
        /// </summary>
        public long GetIDDongle()
        {
            return 0;
        }

        public void ShowPropPages(ALLFileInfoItem fii)
        {
            ucMain1.ShowPropPages(fii);
        }

        public void SelectProjectTab(ALLFileType filetype)
        {
            ucMain1.SelectProjectTab(filetype);
        }

        public void SetTopTip(string text)
        {
            ucMain1.SetTopTip(text);
        }
    }
}
