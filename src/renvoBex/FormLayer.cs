/*
 * Shows a one-column list for picking a layer name. The caller fills lbLayer beforehand and reads
 * aSelectLayer after an OK result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace renvoBex
{
    /// <summary>
    /// Выбор слоя карты: список заполняет KDMapInfoClass.GetLayerToComboBox, выбранное имя - aSelectLayer.
    /// </summary>
    public class FormLayer : Form
    {
        public ListBox lbLayer;
        public string aSelectLayer = "";
        private Panel panel1;
        private Button btnOk;
        private Button btnCancel;
        private IContainer components = null;

        public FormLayer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores an empty string when nothing is selected, so a caller can get OK with an empty
        /// name.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            aSelectLayer = lbLayer.SelectedItem == null ? "" : lbLayer.SelectedItem.ToString();
        }

        /// <summary>
        /// A double-click on empty space is ignored. Otherwise the name is stored the same way as
        /// with the OK button, and setting DialogResult closes the modal dialog.
        /// </summary>
        private void lbLayer_DoubleClick(object sender, EventArgs e)
        {
            if (lbLayer.SelectedItem == null) return;
            btnOk_Click(sender, e);
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbLayer = new ListBox();
            this.panel1 = new Panel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.lbLayer.Dock = DockStyle.Fill;
            this.lbLayer.FormattingEnabled = true;
            this.lbLayer.Name = "lbLayer";
            this.lbLayer.TabIndex = 0;
            this.lbLayer.DoubleClick += new EventHandler(this.lbLayer_DoubleClick);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(257, 29);
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(99, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Выбрать";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(180, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 267);
            this.Controls.Add(this.lbLayer);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormLayer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Выбор слоя";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
