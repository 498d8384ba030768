/*
 * Lists the layers whose Other flag is set, all checked at first. The save button writes the
 * FullName of every layer still checked to LayerSetup and also closes the dialog with OK. A caller
 * can check isEmpty to skip showing a dialog that would have nothing in it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace garveRo
{
    /// <summary>
    /// Дополнительные слои, открытые пользователем: отмеченные открываются при следующем запуске.
    /// </summary>
    public class _formLayerOtherDlg : Form
    {
        private CheckedListBox listLayer;
        private Panel panel1;
        private Button btnOk;
        private IContainer components = null;

        public _formLayerOtherDlg(List<grLayer> arrLayer)
        {
            this.InitializeComponent();
            // Each item is the grLayer object itself, so the list shows its ToString (the layer
            // Name) and the click handler can read FullName back from the checked items.
            foreach (grLayer layer in arrLayer)
                if (layer.Other) this.listLayer.Items.Add(layer, true);
        }

        public bool isEmpty { get { return this.listLayer.Items.Count == 0; } }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> paths = new List<string>();
            foreach (grLayer layer in this.listLayer.CheckedItems)
                paths.Add(layer.FullName);
            // Unchecked layers are left out, so if nothing is checked an empty array is saved.
            new LayerSetup().Save(paths.ToArray());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listLayer = new CheckedListBox();
            this.panel1 = new Panel();
            this.btnOk = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.listLayer.CheckOnClick = true;
            this.listLayer.Dock = DockStyle.Fill;
            this.listLayer.Name = "listLayer";
            this.listLayer.TabIndex = 0;
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(257, 29);
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(180, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Сохранить";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 267);
            this.Controls.Add(this.listLayer);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormLayerOther";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Открывать слои при запуске";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
