namespace aldeLia
{
    partial class ZUDPropGrid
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZUDPropGrid));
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
            this.tsMap = new System.Windows.Forms.ToolStripButton();
            this.btnGrowShrink = new System.Windows.Forms.Button();
            this.gridProp = new SourceGrid.Grid();
            this.cmsProp.SuspendLayout();
            this.tsProp.SuspendLayout();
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
            this.cmsProp.Size = new System.Drawing.Size(158, 92);
            this.cmsProp.Opening += new System.ComponentModel.CancelEventHandler(this.cmsProp_Opening);
            this.cmsProp.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsProp_ItemClicked);
            // 
            // tsmiPropAdd
            // 
            this.tsmiPropAdd.Name = "tsmiPropAdd";
            this.tsmiPropAdd.Size = new System.Drawing.Size(157, 22);
            this.tsmiPropAdd.Text = "Добавить";
            // 
            // tsmiPropEdit
            // 
            this.tsmiPropEdit.Name = "tsmiPropEdit";
            this.tsmiPropEdit.Size = new System.Drawing.Size(157, 22);
            this.tsmiPropEdit.Text = "Изменить";
            // 
            // tsmiPropDel
            // 
            this.tsmiPropDel.Name = "tsmiPropDel";
            this.tsmiPropDel.Size = new System.Drawing.Size(157, 22);
            this.tsmiPropDel.Text = "Удалить";
            // 
            // tsmiView
            // 
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(157, 22);
            this.tsmiView.Text = "Найти на карте";
            this.tsmiView.Click += new System.EventHandler(this.tsmiView_Click);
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
            this.tsbPropDel,
            this.tsMap});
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
            // tsMap
            // 
            this.tsMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMap.Enabled = false;
            this.tsMap.Image = ((System.Drawing.Image)(resources.GetObject("tsMap.Image")));
            this.tsMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMap.Name = "tsMap";
            this.tsMap.Size = new System.Drawing.Size(21, 20);
            this.tsMap.Text = "Найти на карте";
            this.tsMap.Visible = false;
            // 
            // btnGrowShrink
            // 
            this.btnGrowShrink.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnGrowShrink.Image = global::aldeLia.Properties.Resources.Down;
            this.btnGrowShrink.Location = new System.Drawing.Point(0, 236);
            this.btnGrowShrink.Name = "btnGrowShrink";
            this.btnGrowShrink.Size = new System.Drawing.Size(533, 14);
            this.btnGrowShrink.TabIndex = 4;
            this.btnGrowShrink.UseVisualStyleBackColor = true;
            this.btnGrowShrink.Click += new System.EventHandler(this.btnGrowShrink_Click);
            // 
            // gridProp
            // 
            this.gridProp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gridProp.BackColor = System.Drawing.SystemColors.Window;
            this.gridProp.ContextMenuStrip = this.cmsProp;
            this.gridProp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProp.Location = new System.Drawing.Point(0, 16);
            this.gridProp.Name = "gridProp";
            this.gridProp.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridProp.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.gridProp.Size = new System.Drawing.Size(533, 220);
            this.gridProp.TabIndex = 5;
            this.gridProp.TabStop = true;
            this.gridProp.ToolTipText = "";
            this.gridProp.RegionChanged += new System.EventHandler(this.gridProp_RegionChanged);
            this.gridProp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gridProp_PreviewKeyDown);
            this.gridProp.Resize += new System.EventHandler(this.gridProp_Resize);
            // 
            // ZUDPropGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridProp);
            this.Controls.Add(this.btnGrowShrink);
            this.Controls.Add(this.tsProp);
            this.Controls.Add(this.lbTitle);
            this.Name = "ZUDPropGrid";
            this.Size = new System.Drawing.Size(557, 250);
            this.Load += new System.EventHandler(this.ZUDPropGrid_Load);
            this.cmsProp.ResumeLayout(false);
            this.tsProp.ResumeLayout(false);
            this.tsProp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmsProp;
        private System.Windows.Forms.ToolStripMenuItem tsmiPropAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiPropEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiPropDel;
        private System.Windows.Forms.ToolStrip tsProp;
        private System.Windows.Forms.ToolStripButton tsbPropAdd;
        private System.Windows.Forms.ToolStripButton tsbPropEdit;
        private System.Windows.Forms.ToolStripButton tsbPropDel;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Button btnGrowShrink;
        private SourceGrid.Grid gridProp;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
    }
}
