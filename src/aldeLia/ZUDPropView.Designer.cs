namespace aldeLia
{
    partial class ZUDPropView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmsProp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPropAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPropEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPropDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.lbTitle = new System.Windows.Forms.Label();
            this.tsProp = new System.Windows.Forms.ToolStrip();
            this.tsbPropAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbPropEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbPropDel = new System.Windows.Forms.ToolStripButton();
            this.gridProp = new System.Windows.Forms.DataGridView();
            this.cmsProp.SuspendLayout();
            this.tsProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProp)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsProp
            // 
            this.cmsProp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPropAdd,
            this.tsmiPropEdit,
            this.tsmiPropDel,
            this.tsmiView});
            this.cmsProp.Name = "cmsProp";
            this.cmsProp.Size = new System.Drawing.Size(174, 92);
            this.cmsProp.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsProp_ItemClicked);
            this.cmsProp.Opening += new System.ComponentModel.CancelEventHandler(this.cmsProp_Opening);
            // 
            // tsmiPropAdd
            // 
            this.tsmiPropAdd.Name = "tsmiPropAdd";
            this.tsmiPropAdd.Size = new System.Drawing.Size(173, 22);
            this.tsmiPropAdd.Text = "Добавить";
            // 
            // tsmiPropEdit
            // 
            this.tsmiPropEdit.Name = "tsmiPropEdit";
            this.tsmiPropEdit.Size = new System.Drawing.Size(173, 22);
            this.tsmiPropEdit.Text = "Изменить";
            // 
            // tsmiPropDel
            // 
            this.tsmiPropDel.Name = "tsmiPropDel";
            this.tsmiPropDel.Size = new System.Drawing.Size(173, 22);
            this.tsmiPropDel.Text = "Удалить";
            // 
            // tsmiView
            // 
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(173, 22);
            this.tsmiView.Text = "Найти на чертеже";
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(557, 16);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsProp
            // 
            this.tsProp.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsProp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsProp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPropAdd,
            this.tsbPropEdit,
            this.tsbPropDel});
            this.tsProp.Location = new System.Drawing.Point(533, 16);
            this.tsProp.Name = "tsProp";
            this.tsProp.Size = new System.Drawing.Size(24, 234);
            this.tsProp.TabIndex = 2;
            this.tsProp.Text = "toolStrip1";
            this.tsProp.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsProp_ItemClicked);
            // 
            // tsbPropAdd
            // 
            this.tsbPropAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPropAdd.Image = global::aldeLia.Properties.Resources.Add;
            this.tsbPropAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropAdd.Margin = new System.Windows.Forms.Padding(0);
            this.tsbPropAdd.Name = "tsbPropAdd";
            this.tsbPropAdd.Size = new System.Drawing.Size(21, 20);
            this.tsbPropAdd.Text = "Добавить";
            this.tsbPropAdd.ToolTipText = "Добавить";
            // 
            // tsbPropEdit
            // 
            this.tsbPropEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPropEdit.Enabled = false;
            this.tsbPropEdit.Image = global::aldeLia.Properties.Resources.Edit;
            this.tsbPropEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropEdit.Margin = new System.Windows.Forms.Padding(0);
            this.tsbPropEdit.Name = "tsbPropEdit";
            this.tsbPropEdit.Size = new System.Drawing.Size(21, 20);
            this.tsbPropEdit.Text = "Изменить";
            // 
            // tsbPropDel
            // 
            this.tsbPropDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPropDel.Enabled = false;
            this.tsbPropDel.Image = global::aldeLia.Properties.Resources.Delete;
            this.tsbPropDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropDel.Margin = new System.Windows.Forms.Padding(0);
            this.tsbPropDel.Name = "tsbPropDel";
            this.tsbPropDel.Size = new System.Drawing.Size(21, 20);
            this.tsbPropDel.Text = "Удалить";
            // 
            // gridProp
            // 
            this.gridProp.AllowUserToAddRows = false;
            this.gridProp.AllowUserToDeleteRows = false;
            this.gridProp.AllowUserToResizeRows = false;
            this.gridProp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridProp.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridProp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridProp.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridProp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridProp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProp.Location = new System.Drawing.Point(0, 16);
            this.gridProp.MultiSelect = false;
            this.gridProp.Name = "gridProp";
            this.gridProp.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.ControlDark;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridProp.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.gridProp.RowHeadersVisible = false;
            this.gridProp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridProp.ShowCellErrors = false;
            this.gridProp.ShowCellToolTips = false;
            this.gridProp.ShowEditingIcon = false;
            this.gridProp.ShowRowErrors = false;
            this.gridProp.Size = new System.Drawing.Size(533, 234);
            this.gridProp.TabIndex = 6;
            this.gridProp.SelectionChanged += new System.EventHandler(this.gridProp_SelectionChanged);
            // 
            // ZUDPropView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridProp);
            this.Controls.Add(this.tsProp);
            this.Controls.Add(this.lbTitle);
            this.Name = "ZUDPropView";
            this.Size = new System.Drawing.Size(557, 250);
            this.Load += new System.EventHandler(this.ZUDPropGrid_Load);
            this.cmsProp.ResumeLayout(false);
            this.tsProp.ResumeLayout(false);
            this.tsProp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ContextMenuStrip cmsProp;
        private System.Windows.Forms.ToolStripMenuItem tsmiPropAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiPropEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiPropDel;
        private System.Windows.Forms.ToolStrip tsProp;
        private System.Windows.Forms.ToolStripButton tsbPropAdd;
        private System.Windows.Forms.ToolStripButton tsbPropEdit;
        private System.Windows.Forms.ToolStripButton tsbPropDel;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.DataGridView gridProp;
    }
}
