/*
 * Moves the selected layer up or down one place, applying the same move to the list box, the
 * caller's List<grLayer> and the drop-down items of the caller's toolbar button. Each move inserts
 * the item at its new place, then removes the old entry, keeping all three in the same order. Menu
 * indexes are offset by 4, so layer 0 matches DropDownItems[4].
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garveRo
{
    public class _formSortLayer : Form
    {
        private List<grLayer> _arrLayer;
        private ToolStripDropDownButton _btn;
        private Panel panel1;
        private Button btnOk;
        private Panel panel2;
        private ListBox listLayer;
        private Button btnDown;
        private Button btnUp;
        private IContainer components = null;

        public _formSortLayer(List<grLayer> arrLayer, ToolStripDropDownButton btn)
        {
            this.InitializeComponent();
            this._arrLayer = arrLayer;
            this._btn = btn;
        }

        public void FillListBox()
        {
            this.listLayer.Items.Clear();
            foreach (grLayer arrLay in this._arrLayer)
                this.listLayer.Items.Add(arrLay);
        }

        private void fLayerSort_Load(object sender, EventArgs e)
        {
            this.FillListBox();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            if (listLayer.SelectedIndex <= 0)
                return;
            int s = this.listLayer.SelectedIndex;
            // With s = 2 a copy goes to index 1 and the original shifts to 3, which the next line
            // selects.
            this.listLayer.Items.Insert(s - 1, this.listLayer.SelectedItem);
            this.listLayer.SelectedIndex = s + 1;   // Mono keeps the selection at s after an insert above it
            // 3 - 2 = 1 is the target slot; the menu entry of the old position, 3 - 1 + 4 = 6,
            // goes in at 5.
            this._arrLayer.Insert(this.listLayer.SelectedIndex - 2, (grLayer)this.listLayer.SelectedItem);
            this._btn.DropDownItems.Insert(this.listLayer.SelectedIndex - 2 + 4, this._btn.DropDownItems[this.listLayer.SelectedIndex - 1 + 4]);
            // Selecting the copy at 1 lets the next two lines drop the old entries at 1 + 2 = 3.
            this.listLayer.SelectedIndex = this.listLayer.SelectedIndex - 2;
            this._arrLayer.RemoveAt(this.listLayer.SelectedIndex + 2);
            this.listLayer.Items.RemoveAt(this.listLayer.SelectedIndex + 2);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // Nothing happens when the last item is selected or none is.
            if (listLayer.SelectedIndex >= this.listLayer.Items.Count - 1 || this.listLayer.SelectedIndex == -1)
                return;
            // With s = 2 the copy goes to 4, just past the item at 3; the menu entry at 6 goes in
            // at 7, and after selecting 4 the old entries at 2 are removed, leaving the layer at
            // 3.
            this.listLayer.Items.Insert(this.listLayer.SelectedIndex + 2, this.listLayer.SelectedItem);
            this._arrLayer.Insert(this.listLayer.SelectedIndex + 2, (grLayer)this.listLayer.SelectedItem);
            this._btn.DropDownItems.Insert(this.listLayer.SelectedIndex + 1 + 4, this._btn.DropDownItems[this.listLayer.SelectedIndex + 4]);
            this.listLayer.SelectedIndex = this.listLayer.SelectedIndex + 2;
            this._arrLayer.RemoveAt(this.listLayer.SelectedIndex - 2);
            this.listLayer.Items.RemoveAt(this.listLayer.SelectedIndex - 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(_formSortLayer));
            this.panel1 = new Panel();
            this.btnOk = new Button();
            this.panel2 = new Panel();
            this.btnDown = new Button();
            this.btnUp = new Button();
            this.listLayer = new ListBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.btnOk.Text = "Закрыть";
            this.btnOk.UseVisualStyleBackColor = true;
            this.panel2.Controls.Add((Control)this.btnDown);
            this.panel2.Controls.Add((Control)this.btnUp);
            this.panel2.Dock = DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(223, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(34, 238);
            this.panel2.TabIndex = 1;
            this.btnDown.Image = (Image)componentResourceManager.GetObject("btnDown.Image");
            this.btnDown.Location = new System.Drawing.Point(3, 32);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(27, 23);
            this.btnDown.TabIndex = 1;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            this.btnUp.Image = (Image)componentResourceManager.GetObject("btnUp.Image");
            this.btnUp.Location = new System.Drawing.Point(3, 3);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(27, 23);
            this.btnUp.TabIndex = 0;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            this.listLayer.Dock = DockStyle.Fill;
            this.listLayer.FormattingEnabled = true;
            this.listLayer.Location = new System.Drawing.Point(0, 0);
            this.listLayer.Name = "listLayer";
            this.listLayer.Size = new System.Drawing.Size(223, 238);
            this.listLayer.TabIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 267);
            this.Controls.Add((Control)this.listLayer);
            this.Controls.Add((Control)this.panel2);
            this.Controls.Add((Control)this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "fLayerSort";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Порядок слоев";
            this.TopMost = true;
            this.Load += new EventHandler(this.fLayerSort_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
