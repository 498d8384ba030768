namespace velriTo
{
    partial class _ctrlProjectVariants
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbFileName = new System.Windows.Forms.Label();
            this.ttRollback = new System.Windows.Forms.ToolTip(this.components);
            this.ttNext = new System.Windows.Forms.ToolTip(this.components);
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pgProjVar = new aldeLia.ZUDPropGrid();
            this.gbMode.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFileName
            // 
            this.lbFileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbFileName.Location = new System.Drawing.Point(0, 40);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(500, 25);
            this.lbFileName.TabIndex = 7;
            this.lbFileName.Text = "Название дела";
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ttRollback
            // 
            this.ttRollback.AutoPopDelay = 2000;
            this.ttRollback.InitialDelay = 500;
            this.ttRollback.ReshowDelay = 100;
            // 
            // ttNext
            // 
            this.ttNext.AutoPopDelay = 2000;
            this.ttNext.InitialDelay = 500;
            this.ttNext.ReshowDelay = 100;
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.rbModeEdit);
            this.gbMode.Controls.Add(this.rbModeView);
            this.gbMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbMode.Location = new System.Drawing.Point(0, 0);
            this.gbMode.Margin = new System.Windows.Forms.Padding(2);
            this.gbMode.Name = "gbMode";
            this.gbMode.Padding = new System.Windows.Forms.Padding(2);
            this.gbMode.Size = new System.Drawing.Size(500, 40);
            this.gbMode.TabIndex = 39;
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
            this.rbModeEdit.TabIndex = 23;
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
            this.rbModeView.TabIndex = 22;
            this.rbModeView.TabStop = true;
            this.rbModeView.Text = "Просмотр";
            this.rbModeView.UseVisualStyleBackColor = true;
            this.rbModeView.Click += new System.EventHandler(this.rbModeView_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // pgProjVar
            // 
            this.pgProjVar.AutoHeight = false;
            this.pgProjVar.AutoSizeRow = true;
            this.pgProjVar.DataRowsCount = 0;
            this.pgProjVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgProjVar.Location = new System.Drawing.Point(0, 65);
            this.pgProjVar.MinimumSize = new System.Drawing.Size(0, 100);
            this.pgProjVar.MultiSelect = true;
            this.pgProjVar.Name = "pgProjVar";
            this.pgProjVar.Size = new System.Drawing.Size(500, 341);
            this.pgProjVar.TabIndex = 8;
            this.pgProjVar.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgProjVar.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgProjVar.TitleHeight = 25;
            this.pgProjVar.TitleText = "Список вариантов проектов";
            this.pgProjVar.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgProjVar_PropEvent);
            // 
            // _ctrlProjectVariants
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgProjVar);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.gbMode);
            this.Name = "_ctrlProjectVariants";
            this.Size = new System.Drawing.Size(500, 406);
            this.Load += new System.EventHandler(this.ProjectVariants_Load);
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lbFileName;
        private aldeLia.ZUDPropGrid pgProjVar;
        private System.Windows.Forms.ToolTip ttRollback;
        private System.Windows.Forms.ToolTip ttNext;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton rbModeEdit;
        private System.Windows.Forms.RadioButton rbModeView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;


    }
}
