/*
 * Dialog for a plan section's name and explanation text, which the caller sets and reads through
 * the two properties. The OK button closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace velriTo
{
    /// <summary>
    /// Edits an explanation to a section of the plan: the section's name and the text.
    /// </summary>
    public class _frmEditSection : Form
    {
        private Label lbName;
        private TextBox tbName;
        private Label lbText;
        private TextBox tbText;
        private Button btnOk;
        private Button btnCancel;

        public _frmEditSection()
        {
            InitializeComponent();
        }

        public string NameSection
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }

        public string TextSection
        {
            get { return tbText.Text; }
            set { tbText.Text = value; }
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            // Both boxes share this handler, and whitespace-only text counts as empty. The button
            // starts disabled, but setting either property also raises TextChanged, so preset
            // values enable it.
            btnOk.Enabled = tbName.Text.Trim() != string.Empty && tbText.Text.Trim() != string.Empty;
        }

        private void InitializeComponent()
        {
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbText = new System.Windows.Forms.Label();
            this.tbText = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(12, 12);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(200, 16);
            this.lbName.Text = "Раздел";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(12, 30);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(476, 20);
            this.tbName.TabIndex = 0;
            this.tbName.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // lbText
            // 
            this.lbText.Location = new System.Drawing.Point(12, 58);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(200, 16);
            this.lbText.Text = "Пояснение";
            // 
            // tbText
            // 
            this.tbText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbText.Location = new System.Drawing.Point(12, 76);
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbText.Size = new System.Drawing.Size(476, 200);
            this.tbText.TabIndex = 1;
            this.tbText.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(322, 286);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Сохранить";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(408, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            // 
            // _frmEditSection
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 323);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "_frmEditSection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Пояснение к разделу";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
