namespace velriTo
{
    partial class ctrlPlanTopButtons
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlPlanTopButtons));
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.rbCommon = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.rbPoints = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbProjectButtons = new System.Windows.Forms.ToolStrip();
            this.btnProject1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProject2 = new System.Windows.Forms.ToolStripButton();
            this.rbSegments = new System.Windows.Forms.ToolStripButton();
            this.gbMode.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbProjectButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.rbModeEdit);
            this.gbMode.Controls.Add(this.rbModeView);
            this.gbMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbMode.Location = new System.Drawing.Point(0, 0);
            this.gbMode.Margin = new System.Windows.Forms.Padding(2);
            this.gbMode.Name = "gbMode";
            this.gbMode.Padding = new System.Windows.Forms.Padding(2);
            this.gbMode.Size = new System.Drawing.Size(545, 40);
            this.gbMode.TabIndex = 1;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "Режим работы";
            // 
            // rbModeEdit
            // 
            this.rbModeEdit.AutoSize = true;
            this.rbModeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbModeEdit.Location = new System.Drawing.Point(98, 15);
            this.rbModeEdit.Margin = new System.Windows.Forms.Padding(2);
            this.rbModeEdit.Name = "rbModeEdit";
            this.rbModeEdit.Size = new System.Drawing.Size(109, 17);
            this.rbModeEdit.TabIndex = 3;
            this.rbModeEdit.TabStop = true;
            this.rbModeEdit.Text = "Редактирование";
            this.rbModeEdit.UseVisualStyleBackColor = true;
            this.rbModeEdit.Click += new System.EventHandler(this.rbModeEdit_Click);
            // 
            // rbModeView
            // 
            this.rbModeView.AutoSize = true;
            this.rbModeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbModeView.Location = new System.Drawing.Point(4, 15);
            this.rbModeView.Margin = new System.Windows.Forms.Padding(2);
            this.rbModeView.Name = "rbModeView";
            this.rbModeView.Size = new System.Drawing.Size(76, 17);
            this.rbModeView.TabIndex = 2;
            this.rbModeView.TabStop = true;
            this.rbModeView.Text = "Просмотр";
            this.rbModeView.UseVisualStyleBackColor = true;
            this.rbModeView.Click += new System.EventHandler(this.rbModeView_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rbCommon,
            this.toolStripSeparator4,
            this.rbPoints,
            this.toolStripSeparator5,
            this.rbSegments});
            this.toolStrip1.Location = new System.Drawing.Point(0, 40);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(814, 25);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // rbCommon
            // 
            this.rbCommon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.rbCommon.Image = ((System.Drawing.Image)(resources.GetObject("rbCommon.Image")));
            this.rbCommon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rbCommon.Name = "rbCommon";
            this.rbCommon.Size = new System.Drawing.Size(104, 22);
            this.rbCommon.Text = "Общие сведения";
            this.rbCommon.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // rbPoints
            // 
            this.rbPoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.rbPoints.Image = ((System.Drawing.Image)(resources.GetObject("rbPoints.Image")));
            this.rbPoints.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rbPoints.Name = "rbPoints";
            this.rbPoints.Size = new System.Drawing.Size(99, 22);
            this.rbPoints.Text = "Межевые точки";
            this.rbPoints.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbMode);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(814, 40);
            this.panel1.TabIndex = 15;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbProjectButtons);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(545, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(269, 40);
            this.panel2.TabIndex = 2;
            // 
            // gbProjectButtons
            // 
            this.gbProjectButtons.AutoSize = false;
            this.gbProjectButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProjectButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.gbProjectButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnProject1,
            this.toolStripSeparator7,
            this.btnProject2});
            this.gbProjectButtons.Location = new System.Drawing.Point(0, 0);
            this.gbProjectButtons.Name = "gbProjectButtons";
            this.gbProjectButtons.Size = new System.Drawing.Size(269, 40);
            this.gbProjectButtons.TabIndex = 0;
            this.gbProjectButtons.Text = "toolStrip2";
            // 
            // btnProject1
            // 
            this.btnProject1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProject1.Image = ((System.Drawing.Image)(resources.GetObject("btnProject1.Image")));
            this.btnProject1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProject1.Name = "btnProject1";
            this.btnProject1.Size = new System.Drawing.Size(106, 37);
            this.btnProject1.Text = "Список проектов";
            this.btnProject1.Click += new System.EventHandler(this.btnProject1_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 40);
            // 
            // btnProject2
            // 
            this.btnProject2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProject2.Image = ((System.Drawing.Image)(resources.GetObject("btnProject2.Image")));
            this.btnProject2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProject2.Name = "btnProject2";
            this.btnProject2.Size = new System.Drawing.Size(151, 37);
            this.btnProject2.Text = "Проектируемые объекты";
            this.btnProject2.Click += new System.EventHandler(this.btnProject2_Click);
            // 
            // rbSegments
            // 
            this.rbSegments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.rbSegments.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbSegments.Image = ((System.Drawing.Image)(resources.GetObject("rbSegments.Image")));
            this.rbSegments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rbSegments.Name = "rbSegments";
            this.rbSegments.Size = new System.Drawing.Size(98, 22);
            this.rbSegments.Text = "Отрезки границ";
            this.rbSegments.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // ctrlPlanTopButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "ctrlPlanTopButtons";
            this.Size = new System.Drawing.Size(814, 65);
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbProjectButtons.ResumeLayout(false);
            this.gbProjectButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton rbModeEdit;
        private System.Windows.Forms.RadioButton rbModeView;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton rbCommon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton rbPoints;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip gbProjectButtons;
        private System.Windows.Forms.ToolStripButton btnProject1;
        private System.Windows.Forms.ToolStripButton btnProject2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton rbSegments;
    }
}
