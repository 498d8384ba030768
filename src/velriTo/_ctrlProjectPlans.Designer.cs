namespace velriTo
{
    partial class _ctrlProjectPlans
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlProjectPlans));
            this.lbProjName = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ttRollback = new System.Windows.Forms.ToolTip(this.components);
            this.ttNext = new System.Windows.Forms.ToolTip(this.components);
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.pgObjects = new aldeLia.ZUDPropGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbProjectButtons = new System.Windows.Forms.ToolStrip();
            this.btnProject = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnMP = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsPrintMP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsXML3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsXML5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBoundariesV2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBoundariesV2Check = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMapPlanV1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMapPlanV1Check = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMapPlanV2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMapPlanV2Check = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOperation = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.btnErase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefreshMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOpenDir = new System.Windows.Forms.ToolStripButton();
            this.gbMode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbProjectButtons.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbProjName
            // 
            this.lbProjName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbProjName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbProjName.Location = new System.Drawing.Point(0, 65);
            this.lbProjName.Name = "lbProjName";
            this.lbProjName.Size = new System.Drawing.Size(636, 25);
            this.lbProjName.TabIndex = 4;
            this.lbProjName.Text = "Название проекта";
            this.lbProjName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "MapInfo Tab files|*.tab";
            this.openFileDialog.Title = "Слой, в который необходимо скопировать данные";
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
            this.gbMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbMode.Location = new System.Drawing.Point(0, 0);
            this.gbMode.Margin = new System.Windows.Forms.Padding(2);
            this.gbMode.Name = "gbMode";
            this.gbMode.Padding = new System.Windows.Forms.Padding(2);
            this.gbMode.Size = new System.Drawing.Size(522, 40);
            this.gbMode.TabIndex = 24;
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
            // pgObjects
            // 
            this.pgObjects.AutoHeight = false;
            this.pgObjects.AutoSizeRow = true;
            this.pgObjects.DataRowsCount = 0;
            this.pgObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgObjects.Location = new System.Drawing.Point(0, 90);
            this.pgObjects.MinimumSize = new System.Drawing.Size(0, 90);
            this.pgObjects.MultiSelect = true;
            this.pgObjects.Name = "pgObjects";
            this.pgObjects.Size = new System.Drawing.Size(636, 283);
            this.pgObjects.TabIndex = 5;
            this.pgObjects.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgObjects.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgObjects.TitleHeight = 20;
            this.pgObjects.TitleText = "Проектируемые объекты";
            this.pgObjects.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgObjects_PropEvent);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbMode);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(636, 40);
            this.panel1.TabIndex = 25;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbProjectButtons);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(522, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(114, 40);
            this.panel2.TabIndex = 25;
            // 
            // gbProjectButtons
            // 
            this.gbProjectButtons.AutoSize = false;
            this.gbProjectButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProjectButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.gbProjectButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnProject});
            this.gbProjectButtons.Location = new System.Drawing.Point(0, 0);
            this.gbProjectButtons.Name = "gbProjectButtons";
            this.gbProjectButtons.Size = new System.Drawing.Size(114, 40);
            this.gbProjectButtons.TabIndex = 0;
            this.gbProjectButtons.Text = "toolStrip2";
            // 
            // btnProject
            // 
            this.btnProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProject.Image = ((System.Drawing.Image)(resources.GetObject("btnProject.Image")));
            this.btnProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProject.Name = "btnProject";
            this.btnProject.Size = new System.Drawing.Size(106, 37);
            this.btnProject.Text = "Список проектов";
            this.btnProject.Click += new System.EventHandler(this.btnProject_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMP,
            this.toolStripSeparator4,
            this.tsmiOperation,
            this.toolStripSeparator8,
            this.btnOpenDir});
            this.toolStrip1.Location = new System.Drawing.Point(0, 40);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(636, 25);
            this.toolStrip1.TabIndex = 26;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnMP
            // 
            this.btnMP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPrintMP,
            this.toolStripMenuItem2,
            this.toolStripSeparator1,
            this.tsXML3,
            this.toolStripMenuItem1,
            this.toolStripSeparator2,
            this.tsXML5,
            this.toolStripMenuItem3,
            this.toolStripSeparator5,
            this.tsBoundariesV2,
            this.tsBoundariesV2Check,
            this.toolStripSeparator6,
            this.tsMapPlanV1,
            this.tsMapPlanV1Check,
            this.toolStripSeparator7,
            this.tsMapPlanV2,
            this.tsMapPlanV2Check});
            this.btnMP.ForeColor = System.Drawing.Color.Black;
            this.btnMP.Image = ((System.Drawing.Image)(resources.GetObject("btnMP.Image")));
            this.btnMP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMP.Name = "btnMP";
            this.btnMP.Size = new System.Drawing.Size(89, 22);
            this.btnMP.Text = "Карта - план";
            this.btnMP.DropDownOpening += new System.EventHandler(this.btnMP_DropDownOpening);
            // 
            // tsPrintMP
            // 
            this.tsPrintMP.ForeColor = System.Drawing.Color.Black;
            this.tsPrintMP.Name = "tsPrintMP";
            this.tsPrintMP.Size = new System.Drawing.Size(391, 22);
            this.tsPrintMP.Text = "Печатная форма (карта-план)";
            this.tsPrintMP.Click += new System.EventHandler(this.tsPrintMP_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(391, 22);
            this.toolStripMenuItem2.Text = "Печатная форма (описание местоположения)";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(388, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // tsXML3
            // 
            this.tsXML3.Name = "tsXML3";
            this.tsXML3.Size = new System.Drawing.Size(391, 22);
            this.tsXML3.Text = "XML пакет (версия 3.0) (сформировать и подписать)";
            this.tsXML3.Visible = false;
            this.tsXML3.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(391, 22);
            this.toolStripMenuItem1.Text = "XML пакет (версия 3.0) (проверить)";
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click_1);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(388, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // tsXML5
            // 
            this.tsXML5.ForeColor = System.Drawing.Color.Black;
            this.tsXML5.Name = "tsXML5";
            this.tsXML5.Size = new System.Drawing.Size(391, 22);
            this.tsXML5.Text = "XML пакет (версия 5.0) (сформировать и подписать)";
            this.tsXML5.Visible = false;
            this.tsXML5.Click += new System.EventHandler(this.tsXML5_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(391, 22);
            this.toolStripMenuItem3.Text = "XML пакет (версия 5.0) (проверить)";
            this.toolStripMenuItem3.Visible = false;
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(388, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // tsBoundariesV2
            // 
            this.tsBoundariesV2.Name = "tsBoundariesV2";
            this.tsBoundariesV2.Size = new System.Drawing.Size(391, 22);
            this.tsBoundariesV2.Text = "XML-схема interact_entry_boundaries_v02 (сформировать)";
            this.tsBoundariesV2.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // tsBoundariesV2Check
            // 
            this.tsBoundariesV2Check.Name = "tsBoundariesV2Check";
            this.tsBoundariesV2Check.Size = new System.Drawing.Size(391, 22);
            this.tsBoundariesV2Check.Text = "XML-схема interact_entry_boundaries_v02 (проверить)";
            this.tsBoundariesV2Check.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(388, 6);
            this.toolStripSeparator6.Visible = false;
            // 
            // tsMapPlanV1
            // 
            this.tsMapPlanV1.Name = "tsMapPlanV1";
            this.tsMapPlanV1.Size = new System.Drawing.Size(391, 22);
            this.tsMapPlanV1.Text = "XML-схема interact_map_plan_v01 (сформировать)";
            this.tsMapPlanV1.Visible = false;
            this.tsMapPlanV1.Click += new System.EventHandler(this.tsMapPlanV1_Click);
            // 
            // tsMapPlanV1Check
            // 
            this.tsMapPlanV1Check.Name = "tsMapPlanV1Check";
            this.tsMapPlanV1Check.Size = new System.Drawing.Size(391, 22);
            this.tsMapPlanV1Check.Text = "XML-схема interact_map_plan_v01 (проверить)";
            this.tsMapPlanV1Check.Visible = false;
            this.tsMapPlanV1Check.Click += new System.EventHandler(this.tsMapPlanV1Check_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(388, 6);
            // 
            // tsMapPlanV2
            // 
            this.tsMapPlanV2.Name = "tsMapPlanV2";
            this.tsMapPlanV2.Size = new System.Drawing.Size(391, 22);
            this.tsMapPlanV2.Text = "XML-схема interact_map_plan_v02 (сформировать)";
            this.tsMapPlanV2.Click += new System.EventHandler(this.tsMapPlanV2_Click);
            // 
            // tsMapPlanV2Check
            // 
            this.tsMapPlanV2Check.Name = "tsMapPlanV2Check";
            this.tsMapPlanV2Check.Size = new System.Drawing.Size(391, 22);
            this.tsMapPlanV2Check.Text = "XML-схема interact_map_plan_v02 (проверить)";
            this.tsMapPlanV2Check.Click += new System.EventHandler(this.tsMapPlanV2Check_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsmiOperation
            // 
            this.tsmiOperation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRestore,
            this.btnErase,
            this.toolStripSeparator3,
            this.btnRefreshMI});
            this.tsmiOperation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiOperation.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOperation.Image")));
            this.tsmiOperation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiOperation.Name = "tsmiOperation";
            this.tsmiOperation.Size = new System.Drawing.Size(76, 22);
            this.tsmiOperation.Text = "Операции";
            // 
            // btnRestore
            // 
            this.btnRestore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(262, 22);
            this.btnRestore.Text = "Сохранить в слой";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnErase
            // 
            this.btnErase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new System.Drawing.Size(262, 22);
            this.btnErase.Text = "Удалить из слоя";
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(259, 6);
            // 
            // btnRefreshMI
            // 
            this.btnRefreshMI.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRefreshMI.Name = "btnRefreshMI";
            this.btnRefreshMI.Size = new System.Drawing.Size(262, 22);
            this.btnRefreshMI.Text = "Обновить межевую информацию";
            this.btnRefreshMI.Click += new System.EventHandler(this.btnRefreshMI_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // btnOpenDir
            // 
            this.btnOpenDir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnOpenDir.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenDir.Image")));
            this.btnOpenDir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenDir.Name = "btnOpenDir";
            this.btnOpenDir.Size = new System.Drawing.Size(102, 22);
            this.btnOpenDir.Text = "Перейти в архив";
            this.btnOpenDir.Click += new System.EventHandler(this.btnOpenDir_Click);
            // 
            // _ctrlProjectPlans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgObjects);
            this.Controls.Add(this.lbProjName);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "_ctrlProjectPlans";
            this.Size = new System.Drawing.Size(636, 373);
            this.Load += new System.EventHandler(this.ProjectObjects_Load);
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbProjectButtons.ResumeLayout(false);
            this.gbProjectButtons.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbProjName;
        private aldeLia.ZUDPropGrid pgObjects;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolTip ttRollback;
        private System.Windows.Forms.ToolTip ttNext;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton rbModeEdit;
        private System.Windows.Forms.RadioButton rbModeView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip gbProjectButtons;
        private System.Windows.Forms.ToolStripButton btnProject;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnOpenDir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripDropDownButton tsmiOperation;
        private System.Windows.Forms.ToolStripMenuItem btnRestore;
        private System.Windows.Forms.ToolStripMenuItem btnErase;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem btnRefreshMI;
        private System.Windows.Forms.ToolStripDropDownButton btnMP;
        private System.Windows.Forms.ToolStripMenuItem tsPrintMP;
        private System.Windows.Forms.ToolStripMenuItem tsXML5;
        private System.Windows.Forms.ToolStripMenuItem tsXML3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsBoundariesV2;
        private System.Windows.Forms.ToolStripMenuItem tsBoundariesV2Check;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsMapPlanV1;
        private System.Windows.Forms.ToolStripMenuItem tsMapPlanV1Check;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem tsMapPlanV2;
        private System.Windows.Forms.ToolStripMenuItem tsMapPlanV2Check;
    }
}
