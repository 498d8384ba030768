namespace velriTo
{
    partial class _ctrlBuildingProjectionPoints
    {
        /// <summary>
        /// Переменная системы, управляющая окнами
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

        #region Код, автоматически созданный Конструктором компонентов
        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlBuildingProjectionPoints));
            this.gbPlan = new System.Windows.Forms.GroupBox();
            this.ctrlMapSmall = new garveRo._ctrlMapSmall();
            this.splitter = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pgPoints = new aldeLia.ZUDPropGrid();
            this.panBot = new System.Windows.Forms.ToolStrip();
            this.btnImport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMIF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSHP = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmeCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmeMIF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOperation = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnSelectAllPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pgContours = new aldeLia.ZUDPropGrid();
            this.panBtnContour = new System.Windows.Forms.ToolStrip();
            this.tsmiOperation = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiImportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.openXML = new System.Windows.Forms.OpenFileDialog();
            this.gbPlan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panBot.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panBtnContour.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPlan
            // 
            this.gbPlan.BackColor = System.Drawing.SystemColors.Control;
            this.gbPlan.Controls.Add(this.ctrlMapSmall);
            this.gbPlan.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbPlan.Location = new System.Drawing.Point(0, 0);
            this.gbPlan.Name = "gbPlan";
            this.gbPlan.Size = new System.Drawing.Size(811, 150);
            this.gbPlan.TabIndex = 0;
            this.gbPlan.TabStop = false;
            this.gbPlan.Text = "Конфигурация";
            // 
            // ctrlMapSmall
            // 
            this.ctrlMapSmall.CurDX = 0;
            this.ctrlMapSmall.CurDY = 0;
            this.ctrlMapSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMapSmall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlMapSmall.Location = new System.Drawing.Point(3, 16);
            this.ctrlMapSmall.Name = "ctrlMapSmall";
            this.ctrlMapSmall.Size = new System.Drawing.Size(805, 131);
            this.ctrlMapSmall.TabIndex = 1;
            this.ctrlMapSmall.PropEvent += new garveRo._ctrlMapSmall.MyEventHandler(this.map_PropEvent);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter.Location = new System.Drawing.Point(0, 150);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(811, 3);
            this.splitter.TabIndex = 2;
            this.splitter.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(811, 293);
            this.panel1.TabIndex = 21;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(177, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(634, 293);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сведения о межевых точках";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pgPoints);
            this.panel3.Controls.Add(this.panBot);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(628, 274);
            this.panel3.TabIndex = 23;
            // 
            // pgPoints
            // 
            this.pgPoints.AutoHeight = false;
            this.pgPoints.AutoSizeRow = true;
            this.pgPoints.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.pgPoints.DataRowsCount = 0;
            this.pgPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgPoints.Location = new System.Drawing.Point(0, 0);
            this.pgPoints.MultiSelect = true;
            this.pgPoints.Name = "pgPoints";
            this.pgPoints.Size = new System.Drawing.Size(628, 249);
            this.pgPoints.TabIndex = 20;
            this.pgPoints.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgPoints.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgPoints.TitleHeight = 24;
            this.pgPoints.TitleText = "";
            this.pgPoints.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgPoints_PropEvent);
            // 
            // panBot
            // 
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.panBot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnImport,
            this.btnExport,
            this.toolStripSeparator4,
            this.tsOperation});
            this.panBot.Location = new System.Drawing.Point(0, 249);
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(628, 25);
            this.panBot.TabIndex = 12;
            this.panBot.Text = "toolStrip1";
            // 
            // btnImport
            // 
            this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCSV,
            this.tsmiMIF,
            this.tsmiSHP});
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(64, 22);
            this.btnImport.Text = "Импорт";
            // 
            // tsmiCSV
            // 
            this.tsmiCSV.Name = "tsmiCSV";
            this.tsmiCSV.Size = new System.Drawing.Size(180, 22);
            this.tsmiCSV.Text = "CSV/TXT";
            this.tsmiCSV.Click += new System.EventHandler(this.tsmiCSV_Click);
            // 
            // tsmiMIF
            // 
            this.tsmiMIF.Name = "tsmiMIF";
            this.tsmiMIF.Size = new System.Drawing.Size(180, 22);
            this.tsmiMIF.Text = "MID/MIF";
            this.tsmiMIF.Click += new System.EventHandler(this.tsmiMIF_Click);
            // 
            // tsmiSHP
            // 
            this.tsmiSHP.Name = "tsmiSHP";
            this.tsmiSHP.Size = new System.Drawing.Size(180, 22);
            this.tsmiSHP.Text = "SHP";
            this.tsmiSHP.Click += new System.EventHandler(this.tsmiSHP_Click);
            // 
            // btnExport
            // 
            this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmeCSV,
            this.tsmeMIF});
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(65, 22);
            this.btnExport.Text = "Экспорт";
            // 
            // tsmeCSV
            // 
            this.tsmeCSV.Name = "tsmeCSV";
            this.tsmeCSV.Size = new System.Drawing.Size(121, 22);
            this.tsmeCSV.Text = "CSV/TXT";
            this.tsmeCSV.Click += new System.EventHandler(this.tsmeCSV_Click);
            // 
            // tsmeMIF
            // 
            this.tsmeMIF.Name = "tsmeMIF";
            this.tsmeMIF.Size = new System.Drawing.Size(121, 22);
            this.tsmeMIF.Text = "MID/MIF";
            this.tsmeMIF.Click += new System.EventHandler(this.tsmeMIF_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsOperation
            // 
            this.tsOperation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSelectAllPoint,
            this.btnDelAll});
            this.tsOperation.Image = ((System.Drawing.Image)(resources.GetObject("tsOperation.Image")));
            this.tsOperation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOperation.Name = "tsOperation";
            this.tsOperation.Size = new System.Drawing.Size(76, 22);
            this.tsOperation.Text = "Операции";
            // 
            // btnSelectAllPoint
            // 
            this.btnSelectAllPoint.Name = "btnSelectAllPoint";
            this.btnSelectAllPoint.Size = new System.Drawing.Size(148, 22);
            this.btnSelectAllPoint.Text = "Выделить все";
            this.btnSelectAllPoint.Click += new System.EventHandler(this.btnSelectAllPoint_Click);
            // 
            // btnDelAll
            // 
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(148, 22);
            this.btnDelAll.Text = "Удалить все";
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(177, 293);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Сведения о контурах";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pgContours);
            this.panel2.Controls.Add(this.panBtnContour);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(171, 274);
            this.panel2.TabIndex = 22;
            // 
            // pgContours
            // 
            this.pgContours.AutoHeight = false;
            this.pgContours.AutoSizeRow = true;
            this.pgContours.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.pgContours.DataRowsCount = 0;
            this.pgContours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgContours.Location = new System.Drawing.Point(0, 0);
            this.pgContours.MultiSelect = true;
            this.pgContours.Name = "pgContours";
            this.pgContours.Size = new System.Drawing.Size(171, 249);
            this.pgContours.TabIndex = 21;
            this.pgContours.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgContours.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgContours.TitleHeight = 24;
            this.pgContours.TitleText = "";
            this.pgContours.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgContours_PropEvent);
            // 
            // panBtnContour
            // 
            this.panBtnContour.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBtnContour.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.panBtnContour.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOperation});
            this.panBtnContour.Location = new System.Drawing.Point(0, 249);
            this.panBtnContour.Name = "panBtnContour";
            this.panBtnContour.Size = new System.Drawing.Size(171, 25);
            this.panBtnContour.TabIndex = 22;
            this.panBtnContour.Text = "toolStrip1";
            // 
            // tsmiOperation
            // 
            this.tsmiOperation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiImportAll,
            this.tsmiExportAll,
            this.toolStripMenuItem5});
            this.tsmiOperation.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOperation.Image")));
            this.tsmiOperation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiOperation.Name = "tsmiOperation";
            this.tsmiOperation.Size = new System.Drawing.Size(76, 22);
            this.tsmiOperation.Text = "Операции";
            // 
            // tsmiImportAll
            // 
            this.tsmiImportAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.tsmiImportAll.Name = "tsmiImportAll";
            this.tsmiImportAll.Size = new System.Drawing.Size(119, 22);
            this.tsmiImportAll.Text = "Импорт";
            this.tsmiImportAll.Click += new System.EventHandler(this.tsmiImportAll_Click_1);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(121, 22);
            this.toolStripMenuItem3.Text = "MID/MIF";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.tsmiImportAll_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(121, 22);
            this.toolStripMenuItem4.Text = "SHP";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // tsmiExportAll
            // 
            this.tsmiExportAll.ForeColor = System.Drawing.Color.Red;
            this.tsmiExportAll.Name = "tsmiExportAll";
            this.tsmiExportAll.Size = new System.Drawing.Size(119, 22);
            this.tsmiExportAll.Text = "Экспорт";
            this.tsmiExportAll.Visible = false;
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem5.Text = "Удалить";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // openXML
            // 
            this.openXML.Filter = "XML|*.xml";
            // 
            // _ctrlBuildingProjectionPoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.gbPlan);
            this.Name = "_ctrlBuildingProjectionPoints";
            this.Size = new System.Drawing.Size(811, 446);
            this.Load += new System.EventHandler(this.ObjectPoints_Load);
            this.gbPlan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panBot.ResumeLayout(false);
            this.panBot.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panBtnContour.ResumeLayout(false);
            this.panBtnContour.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Группа области отображения карты, аналогично области координатных точек.
        /// </summary>
        private System.Windows.Forms.GroupBox gbPlan;
        /// <summary>
        /// Элемент управления, разделяющий отображение по верикали.
        /// Vertical - Вертикально
        /// Horizontal - Горизонтально
        /// </summary>
        private System.Windows.Forms.Splitter splitter;
        /// <summary>
        /// Диалог открытия XML.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openXML;
        /// <summary>
        /// Панель координатных точек.
        /// </summary>
        private aldeLia.ZUDPropGrid pgPoints;
        /// <summary>
        /// Группа элементов управления, содержащих карту.
        /// </summary>
        private garveRo._ctrlMapSmall ctrlMapSmall;
        private System.Windows.Forms.Panel panel1;
        private aldeLia.ZUDPropGrid pgContours;
        private System.Windows.Forms.ToolStrip panBot;
        private System.Windows.Forms.ToolStripDropDownButton btnImport;
        private System.Windows.Forms.ToolStripMenuItem tsmiCSV;
        private System.Windows.Forms.ToolStripMenuItem tsmiMIF;
        private System.Windows.Forms.ToolStripDropDownButton btnExport;
        private System.Windows.Forms.ToolStripMenuItem tsmeCSV;
        private System.Windows.Forms.ToolStripMenuItem tsmeMIF;
        private System.Windows.Forms.ToolStripDropDownButton tsOperation;
        private System.Windows.Forms.ToolStripMenuItem btnSelectAllPoint;
        private System.Windows.Forms.ToolStripMenuItem btnDelAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStrip panBtnContour;
        private System.Windows.Forms.ToolStripDropDownButton tsmiOperation;
        private System.Windows.Forms.ToolStripMenuItem tsmiImportAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportAll;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem tsmiSHP;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
    }
}
