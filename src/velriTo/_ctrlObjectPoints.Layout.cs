/*
 * Builds the coordinate editor's layout: a map strip on top, a contours grid on the left, and a
 * points grid with a point-shift panel and toolbars on the right, all wired to the class's
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Редактор Координат
    /// </summary>
    public partial class _ctrlObjectPoints : UserControl, IALLPropPage<ALLObjectInfoItem>, IALLPropPage<ALLObjPartInfoItem>, IALLDataChangeAuto
    {
        /// <summary>
        /// Fill-docked controls are added before their Top, Left or Bottom siblings, because
        /// docking places the last-added control first; reordering the adds changes the layout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(_ctrlObjectPoints));
            this.gbPlan = new System.Windows.Forms.GroupBox();
            this.ctrlMapSmall = new garveRo._ctrlMapSmall();
            this.splitter = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pgPoints = new aldeLia.ZUDPropGrid();
            this.pgPointBar = new System.Windows.Forms.ProgressBar();
            this.panBot = new System.Windows.Forms.ToolStrip();
            this.btnPrefix = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMIF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDXF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSHP = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmeCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmeMIF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDxfExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShpExport = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCloseCont = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOperation = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnComp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSelectAllPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnXY = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.panelGeo = new System.Windows.Forms.Panel();
            this.cbAllPoint = new System.Windows.Forms.CheckBox();
            this.lbLine = new System.Windows.Forms.Label();
            this.tbLine = new System.Windows.Forms.TextBox();
            this.cbSegment = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbSquare = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBuild = new System.Windows.Forms.Button();
            this.cbLine = new System.Windows.Forms.CheckBox();
            this.lbRight = new System.Windows.Forms.Label();
            this.tbRight = new System.Windows.Forms.TextBox();
            this.lbLeft = new System.Windows.Forms.Label();
            this.tbLeft = new System.Windows.Forms.TextBox();
            this.lbBottom = new System.Windows.Forms.Label();
            this.tbBottom = new System.Windows.Forms.TextBox();
            this.lbTop = new System.Windows.Forms.Label();
            this.tbTop = new System.Windows.Forms.TextBox();
            this.cbGeo = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ucLabelVidContour = new alvaVel.ucLabel();
            this.ucLabelTypeContour = new alvaVel.ucLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pgContours = new aldeLia.ZUDPropGrid();
            this.panBtnContour = new System.Windows.Forms.ToolStrip();
            this.tsmiOperation = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiCalcAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRefreshAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRefreshContour = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiImportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsRenamePoint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.openDXF = new System.Windows.Forms.OpenFileDialog();
            this.gbPlan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panBot.SuspendLayout();
            this.panelGeo.SuspendLayout();
            this.groupBox3.SuspendLayout();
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
            this.gbPlan.Text = "Конфигурация объекта";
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
            this.ctrlMapSmall.PropEvent += new garveRo._ctrlMapSmall.MyEventHandler(map_PropEvent);
            this.ctrlMapSmall.OtherDrawEvent += new garveRo._ctrlMapSmall.OtherDrawHandler(ctrlMapSmall_OtherDrawEvent);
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
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(811, 293);
            this.panel1.TabIndex = 21;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(235, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(576, 248);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сведения о точках границ";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pgPoints);
            this.panel3.Controls.Add(this.pgPointBar);
            this.panel3.Controls.Add(this.panBot);
            this.panel3.Controls.Add(this.panelGeo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(570, 229);
            this.panel3.TabIndex = 23;
            // 
            // pgPoints
            // 
            this.pgPoints.AutoHeight = false;
            this.pgPoints.AutoSizeRow = false;
            this.pgPoints.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.pgPoints.DataRowsCount = 0;
            this.pgPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgPoints.Location = new System.Drawing.Point(0, 26);
            this.pgPoints.Margin = new System.Windows.Forms.Padding(6);
            this.pgPoints.MultiSelect = true;
            this.pgPoints.Name = "pgPoints";
            this.pgPoints.Size = new System.Drawing.Size(570, 168);
            this.pgPoints.TabIndex = 20;
            this.pgPoints.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgPoints.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgPoints.TitleHeight = 12;
            this.pgPoints.TitleText = "";
            this.pgPoints.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgPoints_PropEvent);
            // 
            // pgPointBar
            // 
            this.pgPointBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgPointBar.Location = new System.Drawing.Point(0, 194);
            this.pgPointBar.Name = "pgPointBar";
            this.pgPointBar.Size = new System.Drawing.Size(570, 10);
            this.pgPointBar.TabIndex = 22;
            // 
            // panBot
            // 
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.panBot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrefix,
            this.toolStripSeparator3,
            this.btnImport,
            this.btnExport,
            this.btnCloseCont,
            this.toolStripSeparator4,
            this.tsOperation,
            this.toolStripSeparator5,
            this.btnMap,
            this.toolStripSeparator1,
            this.toolStripSeparator6});
            this.panBot.Location = new System.Drawing.Point(0, 204);
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(570, 25);
            this.panBot.TabIndex = 12;
            this.panBot.Text = "toolStrip1";
            // 
            // btnPrefix
            // 
            this.btnPrefix.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPrefix.Image = ((System.Drawing.Image)(resources.GetObject("btnPrefix.Image")));
            this.btnPrefix.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrefix.Name = "btnPrefix";
            this.btnPrefix.Size = new System.Drawing.Size(61, 22);
            this.btnPrefix.Text = "Префикс";
            this.btnPrefix.Click += new System.EventHandler(this.btnPrefix_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnImport
            // 
            this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCSV,
            this.tsmiMIF,
            this.tsDXF,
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
            this.tsmiCSV.Size = new System.Drawing.Size(121, 22);
            this.tsmiCSV.Text = "CSV/TXT";
            this.tsmiCSV.Click += new System.EventHandler(this.tsmiCSV_Click);
            // 
            // tsmiMIF
            // 
            this.tsmiMIF.Name = "tsmiMIF";
            this.tsmiMIF.Size = new System.Drawing.Size(121, 22);
            this.tsmiMIF.Text = "MID/MIF";
            this.tsmiMIF.Click += new System.EventHandler(this.tsmiMIF_Click);
            // 
            // tsDXF
            // 
            this.tsDXF.Name = "tsDXF";
            this.tsDXF.Size = new System.Drawing.Size(121, 22);
            this.tsDXF.Text = "DXF";
            this.tsDXF.Click += new System.EventHandler(this.tsDXF_Click);
            // 
            // tsmiSHP
            // 
            this.tsmiSHP.Name = "tsmiSHP";
            this.tsmiSHP.Size = new System.Drawing.Size(121, 22);
            this.tsmiSHP.Text = "SHP";
            this.tsmiSHP.Click += new System.EventHandler(this.tsmiSHP_Click);
            // 
            // btnExport
            // 
            this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmeCSV,
            this.tsmeMIF,
            this.tsmiDxfExport,
            this.tsmiShpExport});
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
            // tsmiDxfExport
            // 
            this.tsmiDxfExport.Name = "tsmiDxfExport";
            this.tsmiDxfExport.Size = new System.Drawing.Size(121, 22);
            this.tsmiDxfExport.Text = "DXF";
            this.tsmiDxfExport.Click += new System.EventHandler(this.tsmiDxfExport_Click);
            // 
            // tsmiShpExport
            // 
            this.tsmiShpExport.Name = "tsmiShpExport";
            this.tsmiShpExport.Size = new System.Drawing.Size(121, 22);
            this.tsmiShpExport.Text = "SHP";
            this.tsmiShpExport.Click += new System.EventHandler(this.tsmiShpExport_Click);
            // 
            // btnCloseCont
            // 
            this.btnCloseCont.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCloseCont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCloseCont.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseCont.Image")));
            this.btnCloseCont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCloseCont.Name = "btnCloseCont";
            this.btnCloseCont.Size = new System.Drawing.Size(63, 22);
            this.btnCloseCont.Text = "Замкнуть";
            this.btnCloseCont.Click += new System.EventHandler(this.btnCloseCont_Click);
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
            this.btnComp,
            this.toolStripSeparator9,
            this.btnSelectAllPoint,
            this.btnDelAll,
            this.toolStripSeparator2,
            this.btnXY,
            this.btnRename});
            this.tsOperation.Image = ((System.Drawing.Image)(resources.GetObject("tsOperation.Image")));
            this.tsOperation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOperation.Name = "tsOperation";
            this.tsOperation.Size = new System.Drawing.Size(76, 22);
            this.tsOperation.Text = "Операции";
            // 
            // btnComp
            // 
            this.btnComp.Name = "btnComp";
            this.btnComp.Size = new System.Drawing.Size(167, 22);
            this.btnComp.Text = "Обновить МИ";
            this.btnComp.Visible = false;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(164, 6);
            this.toolStripSeparator9.Visible = false;
            // 
            // btnSelectAllPoint
            // 
            this.btnSelectAllPoint.Name = "btnSelectAllPoint";
            this.btnSelectAllPoint.Size = new System.Drawing.Size(167, 22);
            this.btnSelectAllPoint.Text = "Выделить все";
            this.btnSelectAllPoint.Click += new System.EventHandler(this.btnSelectAllPoint_Click);
            // 
            // btnDelAll
            // 
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(167, 22);
            this.btnDelAll.Text = "Удалить все";
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(164, 6);
            // 
            // btnXY
            // 
            this.btnXY.Name = "btnXY";
            this.btnXY.Size = new System.Drawing.Size(167, 22);
            this.btnXY.Text = "Поменять XY";
            this.btnXY.Click += new System.EventHandler(this.btnXY_Click);
            // 
            // btnRename
            // 
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(167, 22);
            this.btnRename.Text = "Перенумеровать";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnMap
            // 
            this.btnMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMap.Image = ((System.Drawing.Image)(resources.GetObject("btnMap.Image")));
            this.btnMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(42, 22);
            this.btnMap.Text = "Карта";
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // panelGeo
            // 
            this.panelGeo.Controls.Add(this.cbAllPoint);
            this.panelGeo.Controls.Add(this.lbLine);
            this.panelGeo.Controls.Add(this.tbLine);
            this.panelGeo.Controls.Add(this.cbSegment);
            this.panelGeo.Controls.Add(this.label6);
            this.panelGeo.Controls.Add(this.tbSquare);
            this.panelGeo.Controls.Add(this.btnCancel);
            this.panelGeo.Controls.Add(this.btnBuild);
            this.panelGeo.Controls.Add(this.cbLine);
            this.panelGeo.Controls.Add(this.lbRight);
            this.panelGeo.Controls.Add(this.tbRight);
            this.panelGeo.Controls.Add(this.lbLeft);
            this.panelGeo.Controls.Add(this.tbLeft);
            this.panelGeo.Controls.Add(this.lbBottom);
            this.panelGeo.Controls.Add(this.tbBottom);
            this.panelGeo.Controls.Add(this.lbTop);
            this.panelGeo.Controls.Add(this.tbTop);
            this.panelGeo.Controls.Add(this.cbGeo);
            this.panelGeo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGeo.Location = new System.Drawing.Point(0, 0);
            this.panelGeo.Name = "panelGeo";
            this.panelGeo.Size = new System.Drawing.Size(570, 26);
            this.panelGeo.TabIndex = 21;
            // 
            // cbAllPoint
            // 
            this.cbAllPoint.AutoSize = true;
            this.cbAllPoint.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbAllPoint.Location = new System.Drawing.Point(118, 6);
            this.cbAllPoint.Name = "cbAllPoint";
            this.cbAllPoint.Size = new System.Drawing.Size(141, 17);
            this.cbAllPoint.TabIndex = 18;
            this.cbAllPoint.Text = "Сместить весь объект";
            this.cbAllPoint.UseVisualStyleBackColor = true;
            this.cbAllPoint.Visible = false;
            this.cbAllPoint.CheckedChanged += new System.EventHandler(this.cbAllPoint_CheckedChanged);
            // 
            // lbLine
            // 
            this.lbLine.AutoSize = true;
            this.lbLine.Location = new System.Drawing.Point(550, 35);
            this.lbLine.Name = "lbLine";
            this.lbLine.Size = new System.Drawing.Size(35, 13);
            this.lbLine.TabIndex = 17;
            this.lbLine.Text = "lbLine";
            this.lbLine.Visible = false;
            // 
            // tbLine
            // 
            this.tbLine.Location = new System.Drawing.Point(477, 29);
            this.tbLine.Name = "tbLine";
            this.tbLine.Size = new System.Drawing.Size(67, 20);
            this.tbLine.TabIndex = 16;
            this.tbLine.Visible = false;
            this.tbLine.TextChanged += new System.EventHandler(this.tbLine_TextChanged);
            // 
            // cbSegment
            // 
            this.cbSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSegment.FormattingEnabled = true;
            this.cbSegment.Location = new System.Drawing.Point(396, 29);
            this.cbSegment.Name = "cbSegment";
            this.cbSegment.Size = new System.Drawing.Size(75, 21);
            this.cbSegment.TabIndex = 15;
            this.cbSegment.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(233, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Площадь";
            // 
            // tbSquare
            // 
            this.tbSquare.Location = new System.Drawing.Point(290, 55);
            this.tbSquare.Name = "tbSquare";
            this.tbSquare.ReadOnly = true;
            this.tbSquare.Size = new System.Drawing.Size(100, 20);
            this.tbSquare.TabIndex = 13;
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(477, 55);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBuild
            // 
            this.btnBuild.Enabled = false;
            this.btnBuild.Location = new System.Drawing.Point(396, 55);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(75, 23);
            this.btnBuild.TabIndex = 11;
            this.btnBuild.Text = "Сместить";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // cbLine
            // 
            this.cbLine.AutoSize = true;
            this.cbLine.Location = new System.Drawing.Point(236, 31);
            this.cbLine.Name = "cbLine";
            this.cbLine.Size = new System.Drawing.Size(154, 17);
            this.cbLine.TabIndex = 10;
            this.cbLine.Text = "Сместить вдоль границы";
            this.cbLine.UseVisualStyleBackColor = true;
            this.cbLine.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // lbRight
            // 
            this.lbRight.AutoSize = true;
            this.lbRight.Location = new System.Drawing.Point(115, 58);
            this.lbRight.Name = "lbRight";
            this.lbRight.Size = new System.Drawing.Size(44, 13);
            this.lbRight.TabIndex = 9;
            this.lbRight.Text = "Вправо";
            // 
            // tbRight
            // 
            this.tbRight.Location = new System.Drawing.Point(159, 55);
            this.tbRight.Name = "tbRight";
            this.tbRight.Size = new System.Drawing.Size(63, 20);
            this.tbRight.TabIndex = 8;
            this.tbRight.TextChanged += new System.EventHandler(this.tbRight_TextChanged);
            // 
            // lbLeft
            // 
            this.lbLeft.AutoSize = true;
            this.lbLeft.Location = new System.Drawing.Point(115, 32);
            this.lbLeft.Name = "lbLeft";
            this.lbLeft.Size = new System.Drawing.Size(38, 13);
            this.lbLeft.TabIndex = 7;
            this.lbLeft.Text = "Влево";
            // 
            // tbLeft
            // 
            this.tbLeft.Location = new System.Drawing.Point(159, 29);
            this.tbLeft.Name = "tbLeft";
            this.tbLeft.Size = new System.Drawing.Size(63, 20);
            this.tbLeft.TabIndex = 6;
            this.tbLeft.TextChanged += new System.EventHandler(this.tbLeft_TextChanged);
            // 
            // lbBottom
            // 
            this.lbBottom.AutoSize = true;
            this.lbBottom.Location = new System.Drawing.Point(3, 58);
            this.lbBottom.Name = "lbBottom";
            this.lbBottom.Size = new System.Drawing.Size(32, 13);
            this.lbBottom.TabIndex = 5;
            this.lbBottom.Text = "Вниз";
            // 
            // tbBottom
            // 
            this.tbBottom.Location = new System.Drawing.Point(46, 55);
            this.tbBottom.Name = "tbBottom";
            this.tbBottom.Size = new System.Drawing.Size(63, 20);
            this.tbBottom.TabIndex = 4;
            this.tbBottom.TextChanged += new System.EventHandler(this.tbBottom_TextChanged);
            // 
            // lbTop
            // 
            this.lbTop.AutoSize = true;
            this.lbTop.Location = new System.Drawing.Point(3, 32);
            this.lbTop.Name = "lbTop";
            this.lbTop.Size = new System.Drawing.Size(37, 13);
            this.lbTop.TabIndex = 3;
            this.lbTop.Text = "Вверх";
            // 
            // tbTop
            // 
            this.tbTop.Location = new System.Drawing.Point(46, 29);
            this.tbTop.Name = "tbTop";
            this.tbTop.Size = new System.Drawing.Size(63, 20);
            this.tbTop.TabIndex = 2;
            this.tbTop.TextChanged += new System.EventHandler(this.tbTop_TextChanged);
            // 
            // cbGeo
            // 
            this.cbGeo.AutoSize = true;
            this.cbGeo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbGeo.Location = new System.Drawing.Point(6, 6);
            this.cbGeo.Name = "cbGeo";
            this.cbGeo.Size = new System.Drawing.Size(111, 17);
            this.cbGeo.TabIndex = 1;
            this.cbGeo.Text = "Смещение точек";
            this.cbGeo.UseVisualStyleBackColor = true;
            this.cbGeo.Visible = false;
            this.cbGeo.CheckedChanged += new System.EventHandler(this.cbGeo_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ucLabelVidContour);
            this.groupBox3.Controls.Add(this.ucLabelTypeContour);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(235, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(576, 45);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Контур";
            // 
            // ucLabelVidContour
            // 
            this.ucLabelVidContour.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabelVidContour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucLabelVidContour.Location = new System.Drawing.Point(225, 16);
            this.ucLabelVidContour.Margin = new System.Windows.Forms.Padding(0);
            this.ucLabelVidContour.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucLabelVidContour.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucLabelVidContour.Name = "ucLabelVidContour";
            this.ucLabelVidContour.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucLabelVidContour.Size = new System.Drawing.Size(222, 24);
            this.ucLabelVidContour.TabIndex = 1;
            this.ucLabelVidContour.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucLabelVidContour.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucLabelVidContour.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucLabelVidContour.ucTextLabel = "Вид";
            this.ucLabelVidContour.ucTextValue = "";
            this.ucLabelVidContour.ucWidthLabel = 40;
            // 
            // ucLabelTypeContour
            // 
            this.ucLabelTypeContour.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabelTypeContour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucLabelTypeContour.Location = new System.Drawing.Point(3, 16);
            this.ucLabelTypeContour.Margin = new System.Windows.Forms.Padding(0);
            this.ucLabelTypeContour.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucLabelTypeContour.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucLabelTypeContour.Name = "ucLabelTypeContour";
            this.ucLabelTypeContour.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucLabelTypeContour.Size = new System.Drawing.Size(222, 24);
            this.ucLabelTypeContour.TabIndex = 0;
            this.ucLabelTypeContour.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucLabelTypeContour.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucLabelTypeContour.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucLabelTypeContour.ucTextLabel = "Тип";
            this.ucLabelTypeContour.ucTextValue = "";
            this.ucLabelTypeContour.ucWidthLabel = 40;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(232, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 293);
            this.splitter1.TabIndex = 24;
            this.splitter1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 293);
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
            this.panel2.Size = new System.Drawing.Size(226, 274);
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
            this.pgContours.Margin = new System.Windows.Forms.Padding(6);
            this.pgContours.MultiSelect = true;
            this.pgContours.Name = "pgContours";
            this.pgContours.Size = new System.Drawing.Size(226, 249);
            this.pgContours.TabIndex = 21;
            this.pgContours.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgContours.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgContours.TitleHeight = 12;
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
            this.panBtnContour.Size = new System.Drawing.Size(226, 25);
            this.panBtnContour.TabIndex = 22;
            this.panBtnContour.Text = "toolStrip1";
            // 
            // tsmiOperation
            // 
            this.tsmiOperation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCalcAll,
            this.toolStripSeparator7,
            this.tsmiRefreshAll,
            this.tsmiRefreshContour,
            this.toolStripSeparator8,
            this.tsmiImportAll,
            this.tsmiExportAll,
            this.toolStripSeparator10,
            this.tsRenamePoint,
            this.toolStripSeparator11,
            this.toolStripMenuItem5});
            this.tsmiOperation.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOperation.Image")));
            this.tsmiOperation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiOperation.Name = "tsmiOperation";
            this.tsmiOperation.Size = new System.Drawing.Size(76, 22);
            this.tsmiOperation.Text = "Операции";
            // 
            // tsmiCalcAll
            // 
            this.tsmiCalcAll.Name = "tsmiCalcAll";
            this.tsmiCalcAll.Size = new System.Drawing.Size(311, 22);
            this.tsmiCalcAll.Text = "Расчет площади и погрешности";
            this.tsmiCalcAll.Click += new System.EventHandler(this.tsmiCalcAll_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(308, 6);
            // 
            // tsmiRefreshAll
            // 
            this.tsmiRefreshAll.ForeColor = System.Drawing.SystemColors.MenuText;
            this.tsmiRefreshAll.Name = "tsmiRefreshAll";
            this.tsmiRefreshAll.Size = new System.Drawing.Size(311, 22);
            this.tsmiRefreshAll.Text = "Обновить межевую информацию (объект)";
            this.tsmiRefreshAll.Click += new System.EventHandler(this.tsmiRefreshAll_Click);
            // 
            // tsmiRefreshContour
            // 
            this.tsmiRefreshContour.Name = "tsmiRefreshContour";
            this.tsmiRefreshContour.Size = new System.Drawing.Size(311, 22);
            this.tsmiRefreshContour.Text = "Обновить межевую информацию (контур)";
            this.tsmiRefreshContour.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(308, 6);
            // 
            // tsmiImportAll
            // 
            this.tsmiImportAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.tsmiImportAll.Name = "tsmiImportAll";
            this.tsmiImportAll.Size = new System.Drawing.Size(311, 22);
            this.tsmiImportAll.Text = "Импорт";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(121, 22);
            this.toolStripMenuItem2.Text = "MID/MIF";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.tsmiImportAll_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(121, 22);
            this.toolStripMenuItem3.Text = "SHP";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(121, 22);
            this.toolStripMenuItem4.Text = "DXF";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // tsmiExportAll
            // 
            this.tsmiExportAll.ForeColor = System.Drawing.Color.Black;
            this.tsmiExportAll.Name = "tsmiExportAll";
            this.tsmiExportAll.Size = new System.Drawing.Size(311, 22);
            this.tsmiExportAll.Text = "Экспорт";
            this.tsmiExportAll.Click += new System.EventHandler(this.tsmiExportAll_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(308, 6);
            // 
            // tsRenamePoint
            // 
            this.tsRenamePoint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
            this.tsRenamePoint.Name = "tsRenamePoint";
            this.tsRenamePoint.Size = new System.Drawing.Size(311, 22);
            this.tsRenamePoint.Text = "Перенумеровать";
            this.tsRenamePoint.Click += new System.EventHandler(this.tsRenamePoint_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(114, 22);
            this.toolStripMenuItem6.Text = "Контур";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(114, 22);
            this.toolStripMenuItem7.Text = "Объект";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(308, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(311, 22);
            this.toolStripMenuItem5.Text = "Редактировать";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // openDXF
            // 
            this.openDXF.Filter = "DXF|*.dxf";
            // 
            // _ctrlObjectPoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.gbPlan);
            this.Name = "_ctrlObjectPoints";
            this.Size = new System.Drawing.Size(811, 446);
            this.Load += new System.EventHandler(this.ObjectPoints_Load);
            this.gbPlan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panBot.ResumeLayout(false);
            this.panBot.PerformLayout();
            this.panelGeo.ResumeLayout(false);
            this.panelGeo.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panBtnContour.ResumeLayout(false);
            this.panBtnContour.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
