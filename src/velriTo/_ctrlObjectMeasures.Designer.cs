namespace velriTo
{
    partial class _ctrlObjectMeasures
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlObjectMeasures));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMIF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnBuild = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCalc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.pgMeasures = new aldeLia.ZUDPropGrid();
            this.pgPath = new aldeLia.ZUDPropGrid();
            this.btnExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBtn.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(152, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 169);
            this.panel1.TabIndex = 42;
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.toolStrip1);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(0, 169);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(656, 26);
            this.panelBtn.TabIndex = 44;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMap,
            this.toolStripSeparator4,
            this.btnImport,
            this.toolStripSeparator5,
            this.btnCopy,
            this.toolStripSeparator1,
            this.btnBuild,
            this.toolStripSeparator2,
            this.btnCalc,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(656, 26);
            this.toolStrip1.TabIndex = 45;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnMap
            // 
            this.btnMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMap.Image = ((System.Drawing.Image)(resources.GetObject("btnMap.Image")));
            this.btnMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(91, 23);
            this.btnMap.Text = "Открыть карту";
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
            // 
            // btnImport
            // 
            this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCSV,
            this.tsmiMIF,
            this.toolStripSeparator7,
            this.btnExport,
            this.btnExportAll});
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(64, 23);
            this.btnImport.Text = "Импорт";
            // 
            // tsmiCSV
            // 
            this.tsmiCSV.Name = "tsmiCSV";
            this.tsmiCSV.Size = new System.Drawing.Size(202, 22);
            this.tsmiCSV.Text = "Импорт CSV/TXT";
            this.tsmiCSV.Click += new System.EventHandler(this.tsmiCSV_Click);
            // 
            // tsmiMIF
            // 
            this.tsmiMIF.Name = "tsmiMIF";
            this.tsmiMIF.Size = new System.Drawing.Size(202, 22);
            this.tsmiMIF.Text = "Импорт MID/MIF";
            this.tsmiMIF.Click += new System.EventHandler(this.tsmiMIF_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(199, 6);
            // 
            // btnExport
            // 
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(202, 22);
            this.btnExport.Text = "Экспорт текущего хода";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 26);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(76, 23);
            this.btnCopy.Text = "Копировать";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // btnBuild
            // 
            this.btnBuild.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnBuild.Image = ((System.Drawing.Image)(resources.GetObject("btnBuild.Image")));
            this.btnBuild.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(101, 23);
            this.btnBuild.Text = "Построить ходы";
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // btnCalc
            // 
            this.btnCalc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCalc.Image = ((System.Drawing.Image)(resources.GetObject("btnCalc.Image")));
            this.btnCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(175, 23);
            this.btnCalc.Text = "Пересчет погрешности точек";
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
            // 
            // pgMeasures
            // 
            this.pgMeasures.AutoHeight = false;
            this.pgMeasures.AutoSizeRow = true;
            this.pgMeasures.DataRowsCount = 0;
            this.pgMeasures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgMeasures.Location = new System.Drawing.Point(162, 0);
            this.pgMeasures.MinimumSize = new System.Drawing.Size(0, 90);
            this.pgMeasures.MultiSelect = true;
            this.pgMeasures.Name = "pgMeasures";
            this.pgMeasures.Size = new System.Drawing.Size(494, 169);
            this.pgMeasures.TabIndex = 43;
            this.pgMeasures.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgMeasures.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgMeasures.TitleHeight = 20;
            this.pgMeasures.TitleText = "Промеры";
            this.pgMeasures.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgMeasures_PropEvent);
            // 
            // pgPath
            // 
            this.pgPath.AutoHeight = false;
            this.pgPath.AutoSizeRow = true;
            this.pgPath.DataRowsCount = 0;
            this.pgPath.Dock = System.Windows.Forms.DockStyle.Left;
            this.pgPath.Location = new System.Drawing.Point(0, 0);
            this.pgPath.MultiSelect = true;
            this.pgPath.Name = "pgPath";
            this.pgPath.Size = new System.Drawing.Size(152, 169);
            this.pgPath.TabIndex = 41;
            this.pgPath.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgPath.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgPath.TitleHeight = 16;
            this.pgPath.TitleText = "Ходы";
            this.pgPath.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgPath_PropEvent);
            // 
            // btnExportAll
            // 
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new System.Drawing.Size(202, 22);
            this.btnExportAll.Text = "Экспорт всех ходов";
            this.btnExportAll.Click += new System.EventHandler(this.btnExportAll_Click);
            // 
            // _ctrlObjectMeasures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgMeasures);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pgPath);
            this.Controls.Add(this.panelBtn);
            this.Name = "_ctrlObjectMeasures";
            this.Size = new System.Drawing.Size(656, 195);
            this.panelBtn.ResumeLayout(false);
            this.panelBtn.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private aldeLia.ZUDPropGrid pgPath;
        private System.Windows.Forms.Panel panel1;
        private aldeLia.ZUDPropGrid pgMeasures;
        private System.Windows.Forms.Panel panelBtn;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnMap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnBuild;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnCalc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton btnImport;
        private System.Windows.Forms.ToolStripMenuItem tsmiCSV;
        private System.Windows.Forms.ToolStripMenuItem tsmiMIF;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem btnExport;
        private System.Windows.Forms.ToolStripMenuItem btnExportAll;
    }
}
