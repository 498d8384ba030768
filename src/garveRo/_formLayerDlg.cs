/*
 * Lets the user pick one or two layers from the caller's list. The list box is filled on Load,
 * allows multi-selection, and OK is enabled only while one or two items are selected. After OK,
 * the caller reads SelectedLayerOne and SelectedLayerTwo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace garveRo
{
    public class _formLayerDlg : Form
    {
        private List<grLayer> _arrLayer;
        private Panel panel1;
        private Button btnOk;
        private ListBox listLayer;
        private IContainer components = null;

        public _formLayerDlg(List<grLayer> arrLayer)
        {
            this.InitializeComponent();
            this._arrLayer = arrLayer;
        }

        public void FillListBox()
        {
            this.listLayer.Items.Clear();
            // Items are the grLayer objects themselves, so the getters can cast them back.
            foreach (grLayer arrLay in this._arrLayer)
                this.listLayer.Items.Add(arrLay);
        }

        private void fLayerSort_Load(object sender, EventArgs e)
        {
            this.FillListBox();
            this.btnOk.Enabled = false;
        }

        private void listLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnOk.Enabled = this.listLayer.SelectedItems.Count >= 1 & this.listLayer.SelectedItems.Count <= 2;
        }

        public grLayer SelectedLayerOne
        {
            get
            {
                // Throws when nothing is selected; SelectedItems follows list order, not click
                // order.
                return this.listLayer.SelectedItems[0] as grLayer;
            }
        }

        public grLayer SelectedLayerTwo
        {
            get
            {
                // With one item selected this is null; with two it is the lower one in the list.
                if (this.listLayer.SelectedItems.Count == 1)
                    return null;
                return this.listLayer.SelectedItems[1] as grLayer;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnOk = new Button();
            this.listLayer = new ListBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add((Control)this.btnOk);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 238);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(257, 29);
            this.panel1.TabIndex = 0;
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(180, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Выбрать";
            this.btnOk.UseVisualStyleBackColor = true;
            this.listLayer.Dock = DockStyle.Fill;
            this.listLayer.FormattingEnabled = true;
            this.listLayer.Location = new System.Drawing.Point(0, 0);
            this.listLayer.Name = "listLayer";
            this.listLayer.SelectionMode = SelectionMode.MultiExtended;
            this.listLayer.Size = new System.Drawing.Size(257, 238);
            this.listLayer.TabIndex = 2;
            this.listLayer.SelectedIndexChanged += new EventHandler(this.listLayer_SelectedIndexChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 267);
            this.Controls.Add((Control)this.listLayer);
            this.Controls.Add((Control)this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormLayer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Выбор слоев";
            this.TopMost = true;
            this.Load += new EventHandler(this.fLayerSort_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
