/*
 * Shows an address editor filling the window above a bottom strip whose Save and Cancel buttons
 * close the dialog with OK or Cancel.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Edits an address (location) through refKLADR1; the caller sets it up with Init and reads
    /// GetAddress after OK.
    /// </summary>
    public class _EditObjectPlaceDlg : Form
    {
        public refKLADR refKLADR1;
        private Panel panBot;
        private Button btnOk;
        private Button btnCancel;

        public _EditObjectPlaceDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the panel after the filling editor makes it dock first, so it claims the bottom
        /// strip and the editor fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.refKLADR1 = new kiCommonType.refKLADR();
            this.panBot = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // refKLADR1
            // 
            this.refKLADR1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refKLADR1.Name = "refKLADR1";
            this.refKLADR1.TabIndex = 0;
            // 
            // panBot
            // 
            this.panBot.Controls.Add(this.btnOk);
            this.panBot.Controls.Add(this.btnCancel);
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(700, 38);
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(522, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Сохранить";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(610, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // _EditObjectPlaceDlg
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(700, 520);
            this.Controls.Add(this.refKLADR1);
            this.Controls.Add(this.panBot);
            this.MinimizeBox = false;
            this.Name = "_EditObjectPlaceDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Редактирование адреса";
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
