namespace velriTo
{
    partial class _ctrlProject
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
            this.panBtn = new System.Windows.Forms.Panel();
            this.btnProjCancel = new System.Windows.Forms.Button();
            this.btnProjSave = new System.Windows.Forms.Button();
            this.ttRollback = new System.Windows.Forms.ToolTip(this.components);
            this.ttNext = new System.Windows.Forms.ToolTip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucKIEnd = new alvaVel.ucMemoSpr();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ucEndPM = new alvaVel.ucMemoSpr();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ucSoglas = new alvaVel.ucMemoSpr();
            this.ucKISection = new System.Windows.Forms.Panel();
            this.pgDostupCad = new aldeLia.ZUDPropGrid();
            this.ucLabelMemo1 = new alvaVel.ucLabelMemo();
            this.ucChange = new alvaVel.ucTextSprCODE();
            this.ucVarNote = new alvaVel.ucText();
            this.ucVarNumber = new alvaVel.ucText();
            this.ucVarName = new alvaVel.ucText();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.panBtn.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.ucKISection.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panBtn
            // 
            this.panBtn.Controls.Add(this.btnProjCancel);
            this.panBtn.Controls.Add(this.btnProjSave);
            this.panBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBtn.Location = new System.Drawing.Point(0, 456);
            this.panBtn.Margin = new System.Windows.Forms.Padding(0);
            this.panBtn.Name = "panBtn";
            this.panBtn.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panBtn.Size = new System.Drawing.Size(500, 28);
            this.panBtn.TabIndex = 7;
            // 
            // btnProjCancel
            // 
            this.btnProjCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProjCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnProjCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnProjCancel.Location = new System.Drawing.Point(398, 2);
            this.btnProjCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnProjCancel.Name = "btnProjCancel";
            this.btnProjCancel.Size = new System.Drawing.Size(100, 23);
            this.btnProjCancel.TabIndex = 11;
            this.btnProjCancel.Text = "Отменить";
            this.btnProjCancel.UseVisualStyleBackColor = true;
            this.btnProjCancel.Click += new System.EventHandler(this.btnProjCancel_Click);
            // 
            // btnProjSave
            // 
            this.btnProjSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProjSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnProjSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnProjSave.Location = new System.Drawing.Point(294, 2);
            this.btnProjSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnProjSave.Name = "btnProjSave";
            this.btnProjSave.Size = new System.Drawing.Size(100, 23);
            this.btnProjSave.TabIndex = 10;
            this.btnProjSave.Text = "Сохранить";
            this.btnProjSave.UseVisualStyleBackColor = true;
            this.btnProjSave.Click += new System.EventHandler(this.btnProjSave_Click);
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
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Controls.Add(this.ucKISection);
            this.panel2.Controls.Add(this.ucLabelMemo1);
            this.panel2.Controls.Add(this.ucChange);
            this.panel2.Controls.Add(this.ucVarNote);
            this.panel2.Controls.Add(this.ucVarNumber);
            this.panel2.Controls.Add(this.ucVarName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(500, 456);
            this.panel2.TabIndex = 8;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 99);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(494, 299);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.ucKIEnd);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(486, 273);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Основное заключение";
            // 
            // ucKIEnd
            // 
            this.ucKIEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucKIEnd.Location = new System.Drawing.Point(3, 3);
            this.ucKIEnd.MaximumSize = new System.Drawing.Size(2000, 1000);
            this.ucKIEnd.MinimumSize = new System.Drawing.Size(150, 60);
            this.ucKIEnd.Name = "ucKIEnd";
            this.ucKIEnd.Size = new System.Drawing.Size(480, 267);
            this.ucKIEnd.TabIndex = 1;
            this.ucKIEnd.ucChanged = false;
            this.ucKIEnd.ucEnableEdit = true;
            this.ucKIEnd.ucNullable = true;
            this.ucKIEnd.ucOK = false;
            this.ucKIEnd.ucReadOnly = false;
            this.ucKIEnd.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucKIEnd.ucTextLabel = "Заключение кадастрового инженера";
            this.ucKIEnd.ucTextOnly = false;
            this.ucKIEnd.ucTextValue = "";
            this.ucKIEnd.ucValue = ((long)(-1));
            this.ucKIEnd.ucVisibleMenu = true;
            this.ucKIEnd.ucWidthLabel = 103;
            this.ucKIEnd.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucKIEnd_TextChangedEvent);
            this.ucKIEnd.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucKIEnd_TextSprChangedEvent);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.ucEndPM);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(486, 273);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Проект межевания";
            // 
            // ucEndPM
            // 
            this.ucEndPM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEndPM.Location = new System.Drawing.Point(3, 3);
            this.ucEndPM.MaximumSize = new System.Drawing.Size(2000, 1000);
            this.ucEndPM.MinimumSize = new System.Drawing.Size(150, 60);
            this.ucEndPM.Name = "ucEndPM";
            this.ucEndPM.Size = new System.Drawing.Size(480, 267);
            this.ucEndPM.TabIndex = 2;
            this.ucEndPM.ucChanged = false;
            this.ucEndPM.ucEnableEdit = true;
            this.ucEndPM.ucNullable = true;
            this.ucEndPM.ucOK = false;
            this.ucEndPM.ucReadOnly = false;
            this.ucEndPM.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucEndPM.ucTextLabel = "Пояснительная записка";
            this.ucEndPM.ucTextOnly = false;
            this.ucEndPM.ucTextValue = "";
            this.ucEndPM.ucValue = ((long)(-1));
            this.ucEndPM.ucVisibleMenu = true;
            this.ucEndPM.ucWidthLabel = 103;
            this.ucEndPM.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucKIEnd_TextChangedEvent);
            this.ucEndPM.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucEndPM_TextSprChangedEvent);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.ucSoglas);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(486, 273);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Заявление об отсутствии возражений";
            // 
            // ucSoglas
            // 
            this.ucSoglas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSoglas.Location = new System.Drawing.Point(3, 3);
            this.ucSoglas.MaximumSize = new System.Drawing.Size(2000, 1000);
            this.ucSoglas.MinimumSize = new System.Drawing.Size(150, 60);
            this.ucSoglas.Name = "ucSoglas";
            this.ucSoglas.Size = new System.Drawing.Size(480, 267);
            this.ucSoglas.TabIndex = 3;
            this.ucSoglas.ucChanged = false;
            this.ucSoglas.ucEnableEdit = true;
            this.ucSoglas.ucNullable = true;
            this.ucSoglas.ucOK = false;
            this.ucSoglas.ucReadOnly = false;
            this.ucSoglas.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucSoglas.ucTextLabel = "Заявление";
            this.ucSoglas.ucTextOnly = false;
            this.ucSoglas.ucTextValue = "";
            this.ucSoglas.ucValue = ((long)(-1));
            this.ucSoglas.ucVisibleMenu = true;
            this.ucSoglas.ucWidthLabel = 103;
            this.ucSoglas.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucKIEnd_TextChangedEvent);
            this.ucSoglas.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucMemoSpr1_TextSprChangedEvent);
            // 
            // ucKISection
            // 
            this.ucKISection.Controls.Add(this.pgDostupCad);
            this.ucKISection.Location = new System.Drawing.Point(273, 260);
            this.ucKISection.Name = "ucKISection";
            this.ucKISection.Size = new System.Drawing.Size(224, 138);
            this.ucKISection.TabIndex = 6;
            // 
            // pgDostupCad
            // 
            this.pgDostupCad.AutoHeight = false;
            this.pgDostupCad.AutoSizeRow = true;
            this.pgDostupCad.DataRowsCount = 0;
            this.pgDostupCad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupCad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupCad.Location = new System.Drawing.Point(0, 0);
            this.pgDostupCad.MinimumSize = new System.Drawing.Size(0, 85);
            this.pgDostupCad.MultiSelect = true;
            this.pgDostupCad.Name = "pgDostupCad";
            this.pgDostupCad.Size = new System.Drawing.Size(224, 138);
            this.pgDostupCad.TabIndex = 10;
            this.pgDostupCad.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupCad.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupCad.TitleHeight = 18;
            this.pgDostupCad.TitleText = "";
            this.pgDostupCad.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupCad_PropEvent);
            // 
            // ucLabelMemo1
            // 
            this.ucLabelMemo1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucLabelMemo1.Location = new System.Drawing.Point(3, 398);
            this.ucLabelMemo1.Margin = new System.Windows.Forms.Padding(0);
            this.ucLabelMemo1.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucLabelMemo1.Name = "ucLabelMemo1";
            this.ucLabelMemo1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucLabelMemo1.Size = new System.Drawing.Size(494, 55);
            this.ucLabelMemo1.TabIndex = 5;
            this.ucLabelMemo1.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucLabelMemo1.ucTextLabel = "Подпись заключения";
            this.ucLabelMemo1.ucTextValue = "Подпись";
            this.ucLabelMemo1.ucWidthLabel = 112;
            // 
            // ucChange
            // 
            this.ucChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucChange.Location = new System.Drawing.Point(3, 75);
            this.ucChange.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucChange.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucChange.Name = "ucChange";
            this.ucChange.Size = new System.Drawing.Size(494, 24);
            this.ucChange.TabIndex = 4;
            this.ucChange.ucChanged = false;
            this.ucChange.ucClearVisible = true;
            this.ucChange.ucCODE = "";
            this.ucChange.ucDOC = "";
            this.ucChange.ucDOCId = -1;
            this.ucChange.ucDocVisible = false;
            this.ucChange.ucEnableEdit = false;
            this.ucChange.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucChange.ucNullable = true;
            this.ucChange.ucOK = false;
            this.ucChange.ucReadOnly = false;
            this.ucChange.ucTextLabel = "Изменение";
            this.ucChange.ucTextName = "";
            this.ucChange.ucTextOnly = false;
            this.ucChange.ucTextShort = "";
            this.ucChange.ucTextValue = "";
            this.ucChange.ucToolTipClear = "Очистить значение";
            this.ucChange.ucToolTipDoc = "Документ";
            this.ucChange.ucToolTipSelect = "Выбор";
            this.ucChange.ucWidthLabel = 110;
            this.ucChange.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucKIEnd_TextChangedEvent);
            this.ucChange.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucChange_TextSprCODEChangedEvent);
            // 
            // ucVarNote
            // 
            this.ucVarNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVarNote.Location = new System.Drawing.Point(3, 51);
            this.ucVarNote.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVarNote.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVarNote.Name = "ucVarNote";
            this.ucVarNote.ParentControl = null;
            this.ucVarNote.Size = new System.Drawing.Size(494, 24);
            this.ucVarNote.TabIndex = 3;
            this.ucVarNote.ucChanged = false;
            this.ucVarNote.ucCheckOK = true;
            this.ucVarNote.ucClearButton = false;
            this.ucVarNote.ucDataType = default(xmlControl.euDataType);
            this.ucVarNote.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVarNote.ucDoubleValue = double.MinValue;
            this.ucVarNote.ucIntValue = int.MinValue;
            this.ucVarNote.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVarNote.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVarNote.ucMask = "";
            this.ucVarNote.ucNullable = true;
            this.ucVarNote.ucOK = false;
            this.ucVarNote.ucPassMask = false;
            this.ucVarNote.ucProcentValue = int.MinValue;
            this.ucVarNote.ucReadOnly = false;
            this.ucVarNote.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVarNote.ucTextLabel = "Примечание";
            this.ucVarNote.ucTextValue = "";
            this.ucVarNote.ucWidthLabel = 110;
            this.ucVarNote.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucKIEnd_TextChangedEvent);
            // 
            // ucVarNumber
            // 
            this.ucVarNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVarNumber.Location = new System.Drawing.Point(3, 27);
            this.ucVarNumber.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVarNumber.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVarNumber.Name = "ucVarNumber";
            this.ucVarNumber.ParentControl = null;
            this.ucVarNumber.Size = new System.Drawing.Size(494, 24);
            this.ucVarNumber.TabIndex = 2;
            this.ucVarNumber.ucChanged = false;
            this.ucVarNumber.ucCheckOK = true;
            this.ucVarNumber.ucClearButton = false;
            this.ucVarNumber.ucDataType = default(xmlControl.euDataType);
            this.ucVarNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVarNumber.ucDoubleValue = double.MinValue;
            this.ucVarNumber.ucIntValue = int.MinValue;
            this.ucVarNumber.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVarNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVarNumber.ucMask = "";
            this.ucVarNumber.ucNullable = false;
            this.ucVarNumber.ucOK = false;
            this.ucVarNumber.ucPassMask = false;
            this.ucVarNumber.ucProcentValue = int.MinValue;
            this.ucVarNumber.ucReadOnly = false;
            this.ucVarNumber.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVarNumber.ucTextLabel = "Номер варианта";
            this.ucVarNumber.ucTextValue = "";
            this.ucVarNumber.ucWidthLabel = 110;
            this.ucVarNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucKIEnd_TextChangedEvent);
            // 
            // ucVarName
            // 
            this.ucVarName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVarName.Location = new System.Drawing.Point(3, 3);
            this.ucVarName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVarName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVarName.Name = "ucVarName";
            this.ucVarName.ParentControl = null;
            this.ucVarName.Size = new System.Drawing.Size(494, 24);
            this.ucVarName.TabIndex = 0;
            this.ucVarName.ucChanged = false;
            this.ucVarName.ucCheckOK = true;
            this.ucVarName.ucClearButton = false;
            this.ucVarName.ucDataType = default(xmlControl.euDataType);
            this.ucVarName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVarName.ucDoubleValue = double.MinValue;
            this.ucVarName.ucIntValue = int.MinValue;
            this.ucVarName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVarName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVarName.ucMask = "";
            this.ucVarName.ucNullable = false;
            this.ucVarName.ucOK = false;
            this.ucVarName.ucPassMask = false;
            this.ucVarName.ucProcentValue = int.MinValue;
            this.ucVarName.ucReadOnly = false;
            this.ucVarName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVarName.ucTextLabel = "Название проекта";
            this.ucVarName.ucTextValue = "";
            this.ucVarName.ucWidthLabel = 110;
            this.ucVarName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucKIEnd_TextChangedEvent);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(294, 70);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(293, 22);
            this.toolStripMenuItem1.Text = "Заключение кадастрового инженера";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(293, 22);
            this.toolStripMenuItem2.Text = "Заключение об отсутствии возражений";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(293, 22);
            this.toolStripMenuItem3.Text = "Заключение о снятии возражений";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(294, 70);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(293, 22);
            this.toolStripMenuItem4.Text = "Заключение кадастрового инженера";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(293, 22);
            this.toolStripMenuItem5.Text = "Заключение об отсутствии возражений";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(293, 22);
            this.toolStripMenuItem6.Text = "Заключение о снятии возражений";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // _ctrlProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panBtn);
            this.Name = "_ctrlProject";
            this.Size = new System.Drawing.Size(500, 484);
            this.panBtn.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ucKISection.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panBtn;
        private System.Windows.Forms.Button btnProjCancel;
        private System.Windows.Forms.Button btnProjSave;
        private System.Windows.Forms.ToolTip ttRollback;
        private System.Windows.Forms.ToolTip ttNext;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucMemoSpr ucKIEnd;
        private alvaVel.ucText ucVarName;
        private alvaVel.ucText ucVarNumber;
        private alvaVel.ucText ucVarNote;
        private alvaVel.ucTextSprCODE ucChange;
        private alvaVel.ucLabelMemo ucLabelMemo1;
        private System.Windows.Forms.Panel ucKISection;
        private aldeLia.ZUDPropGrid pgDostupCad;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private alvaVel.ucMemoSpr ucEndPM;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.TabPage tabPage3;
        private alvaVel.ucMemoSpr ucSoglas;
    }
}
