namespace kiCommonType
{
    partial class ZUDPropControlList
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
            this.cmsProp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPropAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPropEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPropDel = new System.Windows.Forms.ToolStripMenuItem();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lxProp = new System.Windows.Forms.ListBox();
            this.tsProp = new System.Windows.Forms.ToolStrip();
            this.tsbPropAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbPropEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbPropDel = new System.Windows.Forms.ToolStripButton();
            this.cmsProp.SuspendLayout();
            this.tsProp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsProp
            // 
            this.cmsProp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPropAdd,
            this.tsmiPropEdit,
            this.tsmiPropDel});
            this.cmsProp.Name = "cmsProp";
            this.cmsProp.Size = new System.Drawing.Size(129, 70);
            this.cmsProp.Opening += new System.ComponentModel.CancelEventHandler(this.cmsProp_Opening);
            this.cmsProp.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsProp_ItemClicked);
            // 
            // tsmiPropAdd
            // 
            this.tsmiPropAdd.Name = "tsmiPropAdd";
            this.tsmiPropAdd.Size = new System.Drawing.Size(128, 22);
            this.tsmiPropAdd.Text = "Добавить";
            // 
            // tsmiPropEdit
            // 
            this.tsmiPropEdit.Name = "tsmiPropEdit";
            this.tsmiPropEdit.Size = new System.Drawing.Size(128, 22);
            this.tsmiPropEdit.Text = "Изменить";
            // 
            // tsmiPropDel
            // 
            this.tsmiPropDel.Name = "tsmiPropDel";
            this.tsmiPropDel.Size = new System.Drawing.Size(128, 22);
            this.tsmiPropDel.Text = "Удалить";
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Location = new System.Drawing.Point(0, 3);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(0, 13);
            this.lbTitle.TabIndex = 1;
            // 
            // lxProp
            // 
            this.lxProp.ContextMenuStrip = this.cmsProp;
            this.lxProp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lxProp.FormattingEnabled = true;
            this.lxProp.IntegralHeight = false;
            this.lxProp.Location = new System.Drawing.Point(0, 16);
            this.lxProp.Name = "lxProp";
            this.lxProp.Size = new System.Drawing.Size(533, 134);
            this.lxProp.TabIndex = 3;
            this.lxProp.SelectedIndexChanged += new System.EventHandler(this.lxProp_SelectedIndexChanged);
            this.lxProp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lxProp_KeyDown);
            // 
            // tsProp
            // 
            this.tsProp.ContextMenuStrip = this.cmsProp;
            this.tsProp.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsProp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsProp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPropAdd,
            this.tsbPropEdit,
            this.tsbPropDel});
            this.tsProp.Location = new System.Drawing.Point(533, 16);
            this.tsProp.Name = "tsProp";
            this.tsProp.Size = new System.Drawing.Size(24, 134);
            this.tsProp.TabIndex = 2;
            this.tsProp.Text = "toolStrip1";
            this.tsProp.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsProp_ItemClicked);
            this.tsProp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lxProp_KeyDown);
            // 
            // tsbPropAdd
            // 
            this.tsbPropAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPropAdd.Image = global::kiCommonType.Properties.Resources.Add;
            this.tsbPropAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropAdd.Name = "tsbPropAdd";
            this.tsbPropAdd.Size = new System.Drawing.Size(21, 20);
            this.tsbPropAdd.Text = "Добавить";
            this.tsbPropAdd.ToolTipText = "Добавить";
            // 
            // tsbPropEdit
            // 
            this.tsbPropEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPropEdit.Enabled = false;
            this.tsbPropEdit.Image = global::kiCommonType.Properties.Resources.Edit;
            this.tsbPropEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropEdit.Name = "tsbPropEdit";
            this.tsbPropEdit.Size = new System.Drawing.Size(21, 20);
            this.tsbPropEdit.Text = "Изменить";
            // 
            // tsbPropDel
            // 
            this.tsbPropDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPropDel.Enabled = false;
            this.tsbPropDel.Image = global::kiCommonType.Properties.Resources.Delete;
            this.tsbPropDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropDel.Name = "tsbPropDel";
            this.tsbPropDel.Size = new System.Drawing.Size(21, 20);
            this.tsbPropDel.Text = "Удалить";
            // 
            // ZUDPropControlList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lxProp);
            this.Controls.Add(this.tsProp);
            this.Controls.Add(this.lbTitle);
            this.Name = "ZUDPropControlList";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.Size = new System.Drawing.Size(557, 150);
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
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.ListBox lxProp;
        private System.Windows.Forms.ToolStrip tsProp;
        private System.Windows.Forms.ToolStripButton tsbPropAdd;
        private System.Windows.Forms.ToolStripButton tsbPropEdit;
        private System.Windows.Forms.ToolStripButton tsbPropDel;
    }
}
