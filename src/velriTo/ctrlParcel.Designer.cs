namespace velriTo
{
    partial class ctrlParcel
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
            this.btStructure = new System.Windows.Forms.Button();
            this.btSegments = new System.Windows.Forms.Button();
            this.btPoints = new System.Windows.Forms.Button();
            this.btParts = new System.Windows.Forms.Button();
            this.btRights = new System.Windows.Forms.Button();
            this.btCommon = new System.Windows.Forms.Button();
            this.pCmnInfo = new System.Windows.Forms.Panel();
            this.gbCmnInfo = new System.Windows.Forms.GroupBox();
            this.ucReallocation = new alvaVel.ucTextSpr();
            this.ucDopObr = new alvaVel.ucText();
            this.ucNote = new alvaVel.ucTextMemo();
            this.ucDopName = new alvaVel.ucText();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucAddr = new alvaVel.ucTextSprCODE();
            this.rbPrPlace = new System.Windows.Forms.RadioButton();
            this.rbPrAdres = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ucCodePermis = new alvaVel.ucTextSprCODE();
            this.ucPermisUse = new alvaVel.ucTextSprCODE();
            this.ucPermisDoc = new alvaVel.ucTextSprCODE();
            this.gbPM = new System.Windows.Forms.GroupBox();
            this.ucDopPM = new alvaVel.ucTextMemo();
            this.panel15 = new System.Windows.Forms.Panel();
            this.rbPMIm = new System.Windows.Forms.RadioButton();
            this.rbPMTer = new System.Windows.Forms.RadioButton();
            this.rbPMNone = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.ucSquarePM = new alvaVel.ucText();
            this.cbDopPM = new System.Windows.Forms.CheckBox();
            this.gbForest = new System.Windows.Forms.GroupBox();
            this.ucForest_Protective = new alvaVel.ucText();
            this.ucForest_Use = new alvaVel.ucTextSprCODE();
            this.ucForest_Kind = new alvaVel.ucTextSprCODE();
            this.ucCategory = new alvaVel.ucTextSprCODE();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.ucAxes = new alvaVel.ucTextSprCODE();
            this.ucNoteZON = new alvaVel.ucText();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.ucFormula = new alvaVel.ucTextSprCODE();
            this.panel11 = new System.Windows.Forms.Panel();
            this.ucMaxSize = new alvaVel.ucText();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucParentNum = new alvaVel.ucTextSpr();
            this.ucPrevNumber = new alvaVel.ucTextSpr();
            this.ucName = new alvaVel.ucTextSprCODE();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucSquareError = new alvaVel.ucTextCalc();
            this.ucSquareCorrected = new alvaVel.ucTextCalc();
            this.ucSquareAvowed = new alvaVel.ucText();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucMinSize = new alvaVel.ucText();
            this.ucKvartal = new alvaVel.ucText();
            this.ucZUNumber = new alvaVel.ucText();
            this.panBtn = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.ttObj = new System.Windows.Forms.ToolTip(this.components);
            this.ttPrevNum = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pgDostupCad = new aldeLia.ZUDPropGrid();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pgDostupDef = new aldeLia.ZUDPropGrid();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.pgDostupOther = new aldeLia.ZUDPropGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pgDostupDoc = new aldeLia.ZUDPropGrid();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pgOKSVellenixl = new aldeLia.ZUDPropGrid();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pgOKSOther = new aldeLia.ZUDPropGrid();
            this.cnMenuUse = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsOldUse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsNewUse = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.pCmnInfo.SuspendLayout();
            this.gbCmnInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.gbPM.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel10.SuspendLayout();
            this.gbForest.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panBtn.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel14.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.cnMenuUse.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.SuspendLayout();
            // 
            // btStructure
            // 
            this.btStructure.Location = new System.Drawing.Point(417, 2);
            this.btStructure.Name = "btStructure";
            this.btStructure.Size = new System.Drawing.Size(79, 23);
            this.btStructure.TabIndex = 5;
            this.btStructure.Text = "Состав ЕЗП";
            this.btStructure.UseVisualStyleBackColor = true;
            // 
            // btSegments
            // 
            this.btSegments.Location = new System.Drawing.Point(314, 2);
            this.btSegments.Name = "btSegments";
            this.btSegments.Size = new System.Drawing.Size(103, 23);
            this.btSegments.TabIndex = 4;
            this.btSegments.Text = "Отрезки границ";
            this.btSegments.UseVisualStyleBackColor = true;
            // 
            // btPoints
            // 
            this.btPoints.Location = new System.Drawing.Point(260, 2);
            this.btPoints.Name = "btPoints";
            this.btPoints.Size = new System.Drawing.Size(54, 23);
            this.btPoints.TabIndex = 3;
            this.btPoints.Text = "Точки";
            this.btPoints.UseVisualStyleBackColor = true;
            // 
            // btParts
            // 
            this.btParts.Location = new System.Drawing.Point(126, 2);
            this.btParts.Name = "btParts";
            this.btParts.Size = new System.Drawing.Size(134, 23);
            this.btParts.TabIndex = 2;
            this.btParts.Text = "Части и обременения";
            this.btParts.UseVisualStyleBackColor = true;
            // 
            // btRights
            // 
            this.btRights.Location = new System.Drawing.Point(65, 2);
            this.btRights.Name = "btRights";
            this.btRights.Size = new System.Drawing.Size(61, 23);
            this.btRights.TabIndex = 1;
            this.btRights.Text = "Права";
            this.btRights.UseVisualStyleBackColor = true;
            // 
            // btCommon
            // 
            this.btCommon.Location = new System.Drawing.Point(3, 2);
            this.btCommon.Name = "btCommon";
            this.btCommon.Size = new System.Drawing.Size(62, 23);
            this.btCommon.TabIndex = 0;
            this.btCommon.Text = "Общие";
            this.btCommon.UseVisualStyleBackColor = true;
            // 
            // pCmnInfo
            // 
            this.pCmnInfo.Controls.Add(this.tabControl3);
            this.pCmnInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCmnInfo.Location = new System.Drawing.Point(0, 0);
            this.pCmnInfo.Name = "pCmnInfo";
            this.pCmnInfo.Size = new System.Drawing.Size(800, 392);
            this.pCmnInfo.TabIndex = 2;
            // 
            // gbCmnInfo
            // 
            this.gbCmnInfo.Controls.Add(this.ucReallocation);
            this.gbCmnInfo.Controls.Add(this.ucDopObr);
            this.gbCmnInfo.Controls.Add(this.ucNote);
            this.gbCmnInfo.Controls.Add(this.ucDopName);
            this.gbCmnInfo.Controls.Add(this.panel2);
            this.gbCmnInfo.Controls.Add(this.panel7);
            this.gbCmnInfo.Controls.Add(this.ucCategory);
            this.gbCmnInfo.Controls.Add(this.panel12);
            this.gbCmnInfo.Controls.Add(this.panel8);
            this.gbCmnInfo.Controls.Add(this.panel3);
            this.gbCmnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCmnInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbCmnInfo.Location = new System.Drawing.Point(3, 3);
            this.gbCmnInfo.Name = "gbCmnInfo";
            this.gbCmnInfo.Size = new System.Drawing.Size(786, 360);
            this.gbCmnInfo.TabIndex = 1;
            this.gbCmnInfo.TabStop = false;
            // 
            // ucReallocation
            // 
            this.ucReallocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucReallocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucReallocation.Location = new System.Drawing.Point(3, 329);
            this.ucReallocation.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucReallocation.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucReallocation.Name = "ucReallocation";
            this.ucReallocation.Size = new System.Drawing.Size(780, 24);
            this.ucReallocation.TabIndex = 48;
            this.ucReallocation.ucChanged = false;
            this.ucReallocation.ucClearVisible = false;
            this.ucReallocation.ucEnableEdit = false;
            this.ucReallocation.ucNullable = true;
            this.ucReallocation.ucOK = false;
            this.ucReallocation.ucReadOnly = false;
            this.ucReallocation.ucSelectVisible = true;
            this.ucReallocation.ucTextEmpty = true;
            this.ucReallocation.ucTextLabel = "Перераспределение";
            this.ucReallocation.ucTextOnly = false;
            this.ucReallocation.ucTextValue = "";
            this.ucReallocation.ucValue = ((long)(-1));
            this.ucReallocation.ucWidthLabel = 130;
            this.ucReallocation.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucReallocation_TextSprChangedEvent);
            this.ucReallocation.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucReallocation_TextSprClearEvent);
            // 
            // ucDopObr
            // 
            this.ucDopObr.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDopObr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopObr.Location = new System.Drawing.Point(3, 305);
            this.ucDopObr.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucDopObr.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucDopObr.Name = "ucDopObr";
            this.ucDopObr.ParentControl = null;
            this.ucDopObr.Size = new System.Drawing.Size(780, 24);
            this.ucDopObr.TabIndex = 45;
            this.ucDopObr.ucChanged = false;
            this.ucDopObr.ucCheckOK = true;
            this.ucDopObr.ucClearButton = false;
            this.ucDopObr.ucDataType = xmlControl.euDataType.dtNumOnly;
            this.ucDopObr.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDopObr.ucDoubleValue = double.MinValue;
            this.ucDopObr.ucImageView = false;
            this.ucDopObr.ucIntValue = int.MinValue;
            this.ucDopObr.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDopObr.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopObr.ucMask = "";
            this.ucDopObr.ucNullable = true;
            this.ucDopObr.ucOK = false;
            this.ucDopObr.ucPassMask = false;
            this.ucDopObr.ucProcentValue = int.MinValue;
            this.ucDopObr.ucReadOnly = false;
            this.ucDopObr.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopObr.ucTextLabel = "Доп. сведения";
            this.ucDopObr.ucTextValue = "";
            this.ucDopObr.ucWidthLabel = 130;
            this.ucDopObr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucNote
            // 
            this.ucNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNote.Location = new System.Drawing.Point(3, 281);
            this.ucNote.MaximumSize = new System.Drawing.Size(2722, 48);
            this.ucNote.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucNote.Name = "ucNote";
            this.ucNote.ParentControl = null;
            this.ucNote.Size = new System.Drawing.Size(780, 24);
            this.ucNote.TabIndex = 44;
            this.ucNote.ucChanged = true;
            this.ucNote.ucCheckOK = true;
            this.ucNote.ucDataType = xmlControl.euDataType.dtNumOnly;
            this.ucNote.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNote.ucDoubleValue = 0D;
            this.ucNote.ucIntValue = 0;
            this.ucNote.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNote.ucNullable = true;
            this.ucNote.ucOK = true;
            this.ucNote.ucPassMask = false;
            this.ucNote.ucReadOnly = false;
            this.ucNote.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNote.ucTextLabel = "Иные сведения";
            this.ucNote.ucTextValue = "";
            this.ucNote.ucWidthLabel = 130;
            this.ucNote.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucDopName
            // 
            this.ucDopName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDopName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopName.Location = new System.Drawing.Point(3, 257);
            this.ucDopName.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDopName.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDopName.Name = "ucDopName";
            this.ucDopName.ParentControl = null;
            this.ucDopName.Size = new System.Drawing.Size(780, 24);
            this.ucDopName.TabIndex = 0;
            this.ucDopName.ucChanged = false;
            this.ucDopName.ucCheckOK = true;
            this.ucDopName.ucClearButton = false;
            this.ucDopName.ucDataType = xmlControl.euDataType.dtNumOnly;
            this.ucDopName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDopName.ucDoubleValue = double.MinValue;
            this.ucDopName.ucImageView = false;
            this.ucDopName.ucIntValue = int.MinValue;
            this.ucDopName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDopName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopName.ucMask = "";
            this.ucDopName.ucNullable = true;
            this.ucDopName.ucOK = false;
            this.ucDopName.ucPassMask = false;
            this.ucDopName.ucProcentValue = int.MinValue;
            this.ucDopName.ucReadOnly = false;
            this.ucDopName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopName.ucTextLabel = "Доп. наименование";
            this.ucDopName.ucTextValue = "";
            this.ucDopName.ucWidthLabel = 130;
            this.ucDopName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucAddr);
            this.panel2.Controls.Add(this.rbPrPlace);
            this.panel2.Controls.Add(this.rbPrAdres);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(3, 233);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(780, 24);
            this.panel2.TabIndex = 49;
            // 
            // ucAddr
            // 
            this.ucAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddr.Location = new System.Drawing.Point(169, 0);
            this.ucAddr.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucAddr.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucAddr.Name = "ucAddr";
            this.ucAddr.Size = new System.Drawing.Size(611, 24);
            this.ucAddr.TabIndex = 42;
            this.ucAddr.ucChanged = false;
            this.ucAddr.ucClearVisible = true;
            this.ucAddr.ucCODE = "";
            this.ucAddr.ucDOC = "";
            this.ucAddr.ucDOCId = -1;
            this.ucAddr.ucDocVisible = true;
            this.ucAddr.ucEnableEdit = false;
            this.ucAddr.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddr.ucNullable = true;
            this.ucAddr.ucOK = false;
            this.ucAddr.ucReadOnly = false;
            this.ucAddr.ucTextLabel = "";
            this.ucAddr.ucTextName = "";
            this.ucAddr.ucTextOnly = false;
            this.ucAddr.ucTextShort = "";
            this.ucAddr.ucTextValue = "";
            this.ucAddr.ucToolTipClear = "Очистить значение";
            this.ucAddr.ucToolTipDoc = "Документ";
            this.ucAddr.ucToolTipSelect = "Выбор из справочника";
            this.ucAddr.ucWidthLabel = 31;
            this.ucAddr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucAddr.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAddr_TextSprCODEChangedEvent);
            this.ucAddr.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucAddr_TextSprClearEvent);
            this.ucAddr.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucAddr_TextSprSelectDocEvent);
            // 
            // rbPrPlace
            // 
            this.rbPrPlace.AutoSize = true;
            this.rbPrPlace.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbPrPlace.Location = new System.Drawing.Point(56, 0);
            this.rbPrPlace.Name = "rbPrPlace";
            this.rbPrPlace.Size = new System.Drawing.Size(113, 24);
            this.rbPrPlace.TabIndex = 1;
            this.rbPrPlace.TabStop = true;
            this.rbPrPlace.Text = "Местоположение";
            this.rbPrPlace.UseVisualStyleBackColor = true;
            this.rbPrPlace.CheckedChanged += new System.EventHandler(this.rbPrPlace_CheckedChanged);
            // 
            // rbPrAdres
            // 
            this.rbPrAdres.AutoSize = true;
            this.rbPrAdres.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbPrAdres.Location = new System.Drawing.Point(0, 0);
            this.rbPrAdres.Name = "rbPrAdres";
            this.rbPrAdres.Size = new System.Drawing.Size(56, 24);
            this.rbPrAdres.TabIndex = 0;
            this.rbPrAdres.TabStop = true;
            this.rbPrAdres.Text = "Адрес";
            this.rbPrAdres.UseVisualStyleBackColor = true;
            this.rbPrAdres.CheckedChanged += new System.EventHandler(this.rbPrPlace_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ucCodePermis);
            this.panel7.Controls.Add(this.ucPermisUse);
            this.panel7.Controls.Add(this.ucPermisDoc);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel7.Location = new System.Drawing.Point(3, 160);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(780, 73);
            this.panel7.TabIndex = 50;
            // 
            // ucCodePermis
            // 
            this.ucCodePermis.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucCodePermis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCodePermis.Location = new System.Drawing.Point(0, 48);
            this.ucCodePermis.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucCodePermis.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucCodePermis.Name = "ucCodePermis";
            this.ucCodePermis.Size = new System.Drawing.Size(780, 24);
            this.ucCodePermis.TabIndex = 43;
            this.ucCodePermis.ucChanged = true;
            this.ucCodePermis.ucClearVisible = true;
            this.ucCodePermis.ucCODE = "";
            this.ucCodePermis.ucDOC = "";
            this.ucCodePermis.ucDOCId = -1;
            this.ucCodePermis.ucDocVisible = false;
            this.ucCodePermis.ucEnableEdit = false;
            this.ucCodePermis.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCodePermis.ucNullable = true;
            this.ucCodePermis.ucOK = true;
            this.ucCodePermis.ucReadOnly = false;
            this.ucCodePermis.ucTextLabel = "ВРИ по классификатору";
            this.ucCodePermis.ucTextName = "";
            this.ucCodePermis.ucTextOnly = false;
            this.ucCodePermis.ucTextShort = "";
            this.ucCodePermis.ucTextValue = "";
            this.ucCodePermis.ucToolTipClear = "Очистить значение";
            this.ucCodePermis.ucToolTipDoc = "Документ";
            this.ucCodePermis.ucToolTipSelect = "Выбор из справочника";
            this.ucCodePermis.ucWidthLabel = 200;
            this.ucCodePermis.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucCodePermis.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucCodePermis_TextSprCODEChangedEvent);
            // 
            // ucPermisUse
            // 
            this.ucPermisUse.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPermisUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPermisUse.Location = new System.Drawing.Point(0, 24);
            this.ucPermisUse.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucPermisUse.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucPermisUse.Name = "ucPermisUse";
            this.ucPermisUse.Size = new System.Drawing.Size(780, 24);
            this.ucPermisUse.TabIndex = 44;
            this.ucPermisUse.ucChanged = false;
            this.ucPermisUse.ucClearVisible = false;
            this.ucPermisUse.ucCODE = "";
            this.ucPermisUse.ucDOC = "";
            this.ucPermisUse.ucDOCId = -1;
            this.ucPermisUse.ucDocVisible = true;
            this.ucPermisUse.ucEnableEdit = true;
            this.ucPermisUse.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPermisUse.ucNullable = false;
            this.ucPermisUse.ucOK = false;
            this.ucPermisUse.ucReadOnly = false;
            this.ucPermisUse.ucTextLabel = "ВРИ на основании иных документов";
            this.ucPermisUse.ucTextName = "";
            this.ucPermisUse.ucTextOnly = false;
            this.ucPermisUse.ucTextShort = "";
            this.ucPermisUse.ucTextValue = "";
            this.ucPermisUse.ucToolTipClear = "Очистить значение";
            this.ucPermisUse.ucToolTipDoc = "Документ";
            this.ucPermisUse.ucToolTipSelect = "Выбор из справочника";
            this.ucPermisUse.ucWidthLabel = 200;
            this.ucPermisUse.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucPermisUse_TextChangedEvent);
            this.ucPermisUse.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucPermisUse_TextSprCODEChangedEvent);
            this.ucPermisUse.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucTextSprCODE1_TextSprSelectDocEvent);
            // 
            // ucPermisDoc
            // 
            this.ucPermisDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPermisDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPermisDoc.Location = new System.Drawing.Point(0, 0);
            this.ucPermisDoc.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucPermisDoc.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucPermisDoc.Name = "ucPermisDoc";
            this.ucPermisDoc.Size = new System.Drawing.Size(780, 24);
            this.ucPermisDoc.TabIndex = 41;
            this.ucPermisDoc.ucChanged = false;
            this.ucPermisDoc.ucClearVisible = false;
            this.ucPermisDoc.ucCODE = "";
            this.ucPermisDoc.ucDOC = "";
            this.ucPermisDoc.ucDOCId = -1;
            this.ucPermisDoc.ucDocVisible = false;
            this.ucPermisDoc.ucEnableEdit = true;
            this.ucPermisDoc.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPermisDoc.ucNullable = false;
            this.ucPermisDoc.ucOK = false;
            this.ucPermisDoc.ucReadOnly = false;
            this.ucPermisDoc.ucTextLabel = "ВРИ по сведениям ЕГРН";
            this.ucPermisDoc.ucTextName = "";
            this.ucPermisDoc.ucTextOnly = false;
            this.ucPermisDoc.ucTextShort = "";
            this.ucPermisDoc.ucTextValue = "";
            this.ucPermisDoc.ucToolTipClear = "Очистить значение";
            this.ucPermisDoc.ucToolTipDoc = "Документ";
            this.ucPermisDoc.ucToolTipSelect = "Выбор из справочника";
            this.ucPermisDoc.ucWidthLabel = 200;
            this.ucPermisDoc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucPermisDoc.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucPermis_TextSprCODEChangedEvent);
            this.ucPermisDoc.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucPermis_TextSprSelectDocEvent);
            // 
            // gbPM
            // 
            this.gbPM.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gbPM.Controls.Add(this.ucDopPM);
            this.gbPM.Controls.Add(this.panel15);
            this.gbPM.Controls.Add(this.panel10);
            this.gbPM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbPM.Location = new System.Drawing.Point(3, 3);
            this.gbPM.Name = "gbPM";
            this.gbPM.Size = new System.Drawing.Size(786, 360);
            this.gbPM.TabIndex = 48;
            this.gbPM.TabStop = false;
            // 
            // ucDopPM
            // 
            this.ucDopPM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDopPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopPM.Location = new System.Drawing.Point(3, 60);
            this.ucDopPM.MaximumSize = new System.Drawing.Size(2000, 150);
            this.ucDopPM.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDopPM.Name = "ucDopPM";
            this.ucDopPM.ParentControl = null;
            this.ucDopPM.Size = new System.Drawing.Size(780, 150);
            this.ucDopPM.TabIndex = 50;
            this.ucDopPM.ucChanged = false;
            this.ucDopPM.ucCheckOK = true;
            this.ucDopPM.ucDataType = xmlControl.euDataType.dtNumOnly;
            this.ucDopPM.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDopPM.ucDoubleValue = 0D;
            this.ucDopPM.ucIntValue = 0;
            this.ucDopPM.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDopPM.ucNullable = true;
            this.ucDopPM.ucOK = false;
            this.ucDopPM.ucPassMask = false;
            this.ucDopPM.ucReadOnly = false;
            this.ucDopPM.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopPM.ucTextLabel = "Реквизиты решения";
            this.ucDopPM.ucTextValue = "";
            this.ucDopPM.ucWidthLabel = 65;
            this.ucDopPM.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.rbPMIm);
            this.panel15.Controls.Add(this.rbPMTer);
            this.panel15.Controls.Add(this.rbPMNone);
            this.panel15.Controls.Add(this.label1);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel15.Location = new System.Drawing.Point(3, 40);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(780, 20);
            this.panel15.TabIndex = 51;
            // 
            // rbPMIm
            // 
            this.rbPMIm.AutoSize = true;
            this.rbPMIm.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbPMIm.Location = new System.Drawing.Point(246, 0);
            this.rbPMIm.Name = "rbPMIm";
            this.rbPMIm.Size = new System.Drawing.Size(84, 20);
            this.rbPMIm.TabIndex = 3;
            this.rbPMIm.Text = "Имущество";
            this.rbPMIm.UseVisualStyleBackColor = true;
            this.rbPMIm.CheckedChanged += new System.EventHandler(this.rbPrPlace_CheckedChanged);
            // 
            // rbPMTer
            // 
            this.rbPMTer.AutoSize = true;
            this.rbPMTer.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbPMTer.Location = new System.Drawing.Point(161, 0);
            this.rbPMTer.Name = "rbPMTer";
            this.rbPMTer.Size = new System.Drawing.Size(85, 20);
            this.rbPMTer.TabIndex = 2;
            this.rbPMTer.Text = "Территория";
            this.rbPMTer.UseVisualStyleBackColor = true;
            this.rbPMTer.CheckedChanged += new System.EventHandler(this.rbPrPlace_CheckedChanged);
            // 
            // rbPMNone
            // 
            this.rbPMNone.AutoSize = true;
            this.rbPMNone.Checked = true;
            this.rbPMNone.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbPMNone.Location = new System.Drawing.Point(117, 0);
            this.rbPMNone.Name = "rbPMNone";
            this.rbPMNone.Size = new System.Drawing.Size(44, 20);
            this.rbPMNone.TabIndex = 1;
            this.rbPMNone.TabStop = true;
            this.rbPMNone.Text = "Нет";
            this.rbPMNone.UseVisualStyleBackColor = true;
            this.rbPMNone.CheckedChanged += new System.EventHandler(this.rbPrPlace_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Общее пользование";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.ucSquarePM);
            this.panel10.Controls.Add(this.cbDopPM);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(3, 16);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(780, 24);
            this.panel10.TabIndex = 49;
            // 
            // ucSquarePM
            // 
            this.ucSquarePM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSquarePM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquarePM.Location = new System.Drawing.Point(0, 0);
            this.ucSquarePM.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSquarePM.MinimumSize = new System.Drawing.Size(50, 24);
            this.ucSquarePM.Name = "ucSquarePM";
            this.ucSquarePM.ParentControl = null;
            this.ucSquarePM.Size = new System.Drawing.Size(532, 24);
            this.ucSquarePM.TabIndex = 46;
            this.ucSquarePM.ucChanged = false;
            this.ucSquarePM.ucCheckOK = true;
            this.ucSquarePM.ucClearButton = false;
            this.ucSquarePM.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquarePM.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquarePM.ucDoubleValue = double.MinValue;
            this.ucSquarePM.ucImageView = false;
            this.ucSquarePM.ucIntValue = int.MinValue;
            this.ucSquarePM.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquarePM.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquarePM.ucMask = "";
            this.ucSquarePM.ucNullable = true;
            this.ucSquarePM.ucOK = false;
            this.ucSquarePM.ucPassMask = false;
            this.ucSquarePM.ucProcentValue = int.MinValue;
            this.ucSquarePM.ucReadOnly = false;
            this.ucSquarePM.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquarePM.ucTextLabel = "Площадь";
            this.ucSquarePM.ucTextValue = "";
            this.ucSquarePM.ucWidthLabel = 65;
            this.ucSquarePM.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // cbDopPM
            // 
            this.cbDopPM.AutoSize = true;
            this.cbDopPM.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbDopPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbDopPM.Location = new System.Drawing.Point(532, 0);
            this.cbDopPM.Name = "cbDopPM";
            this.cbDopPM.Size = new System.Drawing.Size(248, 24);
            this.cbDopPM.TabIndex = 48;
            this.cbDopPM.Text = "Утверждается Решением общего собрания";
            this.cbDopPM.UseVisualStyleBackColor = true;
            this.cbDopPM.CheckedChanged += new System.EventHandler(this.rbPrPlace_CheckedChanged);
            // 
            // gbForest
            // 
            this.gbForest.BackColor = System.Drawing.SystemColors.Control;
            this.gbForest.Controls.Add(this.ucForest_Protective);
            this.gbForest.Controls.Add(this.ucForest_Use);
            this.gbForest.Controls.Add(this.ucForest_Kind);
            this.gbForest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbForest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbForest.Location = new System.Drawing.Point(3, 3);
            this.gbForest.Name = "gbForest";
            this.gbForest.Size = new System.Drawing.Size(786, 360);
            this.gbForest.TabIndex = 47;
            this.gbForest.TabStop = false;
            // 
            // ucForest_Protective
            // 
            this.ucForest_Protective.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucForest_Protective.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucForest_Protective.Location = new System.Drawing.Point(3, 64);
            this.ucForest_Protective.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucForest_Protective.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucForest_Protective.Name = "ucForest_Protective";
            this.ucForest_Protective.ParentControl = null;
            this.ucForest_Protective.Size = new System.Drawing.Size(780, 24);
            this.ucForest_Protective.TabIndex = 46;
            this.ucForest_Protective.ucChanged = false;
            this.ucForest_Protective.ucCheckOK = true;
            this.ucForest_Protective.ucClearButton = false;
            this.ucForest_Protective.ucDataType = xmlControl.euDataType.dtNumOnly;
            this.ucForest_Protective.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucForest_Protective.ucDoubleValue = double.MinValue;
            this.ucForest_Protective.ucImageView = false;
            this.ucForest_Protective.ucIntValue = int.MinValue;
            this.ucForest_Protective.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucForest_Protective.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucForest_Protective.ucMask = "";
            this.ucForest_Protective.ucNullable = true;
            this.ucForest_Protective.ucOK = false;
            this.ucForest_Protective.ucPassMask = false;
            this.ucForest_Protective.ucProcentValue = int.MinValue;
            this.ucForest_Protective.ucReadOnly = false;
            this.ucForest_Protective.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucForest_Protective.ucTextLabel = "Категория защитных лесов";
            this.ucForest_Protective.ucTextValue = "";
            this.ucForest_Protective.ucWidthLabel = 150;
            this.ucForest_Protective.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucForest_Use
            // 
            this.ucForest_Use.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucForest_Use.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucForest_Use.Location = new System.Drawing.Point(3, 40);
            this.ucForest_Use.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucForest_Use.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucForest_Use.Name = "ucForest_Use";
            this.ucForest_Use.Size = new System.Drawing.Size(780, 24);
            this.ucForest_Use.TabIndex = 44;
            this.ucForest_Use.ucChanged = true;
            this.ucForest_Use.ucClearVisible = true;
            this.ucForest_Use.ucCODE = "";
            this.ucForest_Use.ucDOC = "";
            this.ucForest_Use.ucDOCId = -1;
            this.ucForest_Use.ucDocVisible = false;
            this.ucForest_Use.ucEnableEdit = false;
            this.ucForest_Use.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucForest_Use.ucNullable = true;
            this.ucForest_Use.ucOK = true;
            this.ucForest_Use.ucReadOnly = false;
            this.ucForest_Use.ucTextLabel = "Целевое назначение лесов";
            this.ucForest_Use.ucTextName = "";
            this.ucForest_Use.ucTextOnly = false;
            this.ucForest_Use.ucTextShort = "";
            this.ucForest_Use.ucTextValue = "";
            this.ucForest_Use.ucToolTipClear = "Очистить значение";
            this.ucForest_Use.ucToolTipDoc = "Документ";
            this.ucForest_Use.ucToolTipSelect = "Выбор из справочника";
            this.ucForest_Use.ucWidthLabel = 150;
            this.ucForest_Use.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucForest_Use.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucForest_Use_TextSprCODEChangedEvent);
            // 
            // ucForest_Kind
            // 
            this.ucForest_Kind.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucForest_Kind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucForest_Kind.Location = new System.Drawing.Point(3, 16);
            this.ucForest_Kind.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucForest_Kind.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucForest_Kind.Name = "ucForest_Kind";
            this.ucForest_Kind.Size = new System.Drawing.Size(780, 24);
            this.ucForest_Kind.TabIndex = 45;
            this.ucForest_Kind.ucChanged = true;
            this.ucForest_Kind.ucClearVisible = true;
            this.ucForest_Kind.ucCODE = "";
            this.ucForest_Kind.ucDOC = "";
            this.ucForest_Kind.ucDOCId = -1;
            this.ucForest_Kind.ucDocVisible = false;
            this.ucForest_Kind.ucEnableEdit = false;
            this.ucForest_Kind.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucForest_Kind.ucNullable = true;
            this.ucForest_Kind.ucOK = true;
            this.ucForest_Kind.ucReadOnly = false;
            this.ucForest_Kind.ucTextLabel = "Вид объекта";
            this.ucForest_Kind.ucTextName = "";
            this.ucForest_Kind.ucTextOnly = false;
            this.ucForest_Kind.ucTextShort = "";
            this.ucForest_Kind.ucTextValue = "";
            this.ucForest_Kind.ucToolTipClear = "Очистить значение";
            this.ucForest_Kind.ucToolTipDoc = "Документ";
            this.ucForest_Kind.ucToolTipSelect = "Выбор из справочника";
            this.ucForest_Kind.ucWidthLabel = 150;
            this.ucForest_Kind.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucForest_Kind.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucForest_Kind_TextSprCODEChangedEvent);
            // 
            // ucCategory
            // 
            this.ucCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCategory.Location = new System.Drawing.Point(3, 136);
            this.ucCategory.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucCategory.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucCategory.Name = "ucCategory";
            this.ucCategory.Size = new System.Drawing.Size(780, 24);
            this.ucCategory.TabIndex = 40;
            this.ucCategory.ucChanged = false;
            this.ucCategory.ucClearVisible = false;
            this.ucCategory.ucCODE = "";
            this.ucCategory.ucDOC = "";
            this.ucCategory.ucDOCId = -1;
            this.ucCategory.ucDocVisible = true;
            this.ucCategory.ucEnableEdit = false;
            this.ucCategory.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCategory.ucNullable = true;
            this.ucCategory.ucOK = false;
            this.ucCategory.ucReadOnly = false;
            this.ucCategory.ucTextLabel = "Категория земель";
            this.ucCategory.ucTextName = "";
            this.ucCategory.ucTextOnly = false;
            this.ucCategory.ucTextShort = "";
            this.ucCategory.ucTextValue = "";
            this.ucCategory.ucToolTipClear = "Очистить значение";
            this.ucCategory.ucToolTipDoc = "Документ";
            this.ucCategory.ucToolTipSelect = "Выбор из справочника";
            this.ucCategory.ucWidthLabel = 130;
            this.ucCategory.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucCategory.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucCategory_TextSprCODEChangedEvent);
            this.ucCategory.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucCategory_TextSprClearEvent);
            this.ucCategory.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucCategory_TextSprSelectDocEvent);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panel13);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel12.Location = new System.Drawing.Point(3, 112);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(780, 24);
            this.panel12.TabIndex = 47;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.ucAxes);
            this.panel13.Controls.Add(this.ucNoteZON);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(780, 24);
            this.panel13.TabIndex = 2;
            // 
            // ucAxes
            // 
            this.ucAxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAxes.Location = new System.Drawing.Point(253, 0);
            this.ucAxes.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAxes.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAxes.Name = "ucAxes";
            this.ucAxes.Size = new System.Drawing.Size(527, 24);
            this.ucAxes.TabIndex = 2;
            this.ucAxes.ucChanged = false;
            this.ucAxes.ucClearVisible = false;
            this.ucAxes.ucCODE = "";
            this.ucAxes.ucDOC = "";
            this.ucAxes.ucDOCId = -1;
            this.ucAxes.ucDocVisible = false;
            this.ucAxes.ucEnableEdit = false;
            this.ucAxes.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAxes.ucNullable = true;
            this.ucAxes.ucOK = false;
            this.ucAxes.ucReadOnly = false;
            this.ucAxes.ucTextLabel = "Система координат";
            this.ucAxes.ucTextName = "";
            this.ucAxes.ucTextOnly = false;
            this.ucAxes.ucTextShort = "";
            this.ucAxes.ucTextValue = "";
            this.ucAxes.ucToolTipClear = "Очистить значение";
            this.ucAxes.ucToolTipDoc = "Документ";
            this.ucAxes.ucToolTipSelect = "Выбор из справочника";
            this.ucAxes.ucWidthLabel = 130;
            this.ucAxes.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucAxes.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAxes_TextSprCODEChangedEvent);
            // 
            // ucNoteZON
            // 
            this.ucNoteZON.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucNoteZON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNoteZON.Location = new System.Drawing.Point(0, 0);
            this.ucNoteZON.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucNoteZON.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNoteZON.Name = "ucNoteZON";
            this.ucNoteZON.ParentControl = null;
            this.ucNoteZON.Size = new System.Drawing.Size(253, 24);
            this.ucNoteZON.TabIndex = 1;
            this.ucNoteZON.ucChanged = false;
            this.ucNoteZON.ucCheckOK = true;
            this.ucNoteZON.ucClearButton = false;
            this.ucNoteZON.ucDataType = xmlControl.euDataType.dtZone;
            this.ucNoteZON.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNoteZON.ucDoubleValue = double.MinValue;
            this.ucNoteZON.ucImageView = false;
            this.ucNoteZON.ucIntValue = int.MinValue;
            this.ucNoteZON.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNoteZON.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNoteZON.ucMask = "";
            this.ucNoteZON.ucNullable = true;
            this.ucNoteZON.ucOK = false;
            this.ucNoteZON.ucPassMask = false;
            this.ucNoteZON.ucProcentValue = int.MinValue;
            this.ucNoteZON.ucReadOnly = false;
            this.ucNoteZON.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNoteZON.ucTextLabel = "Зона";
            this.ucNoteZON.ucTextValue = "";
            this.ucNoteZON.ucWidthLabel = 130;
            this.ucNoteZON.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Controls.Add(this.panel11);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel8.Location = new System.Drawing.Point(3, 88);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(780, 24);
            this.panel8.TabIndex = 45;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.ucFormula);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(253, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(527, 24);
            this.panel9.TabIndex = 2;
            // 
            // ucFormula
            // 
            this.ucFormula.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFormula.Location = new System.Drawing.Point(0, 0);
            this.ucFormula.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFormula.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFormula.Name = "ucFormula";
            this.ucFormula.Size = new System.Drawing.Size(527, 24);
            this.ucFormula.TabIndex = 0;
            this.ucFormula.ucChanged = false;
            this.ucFormula.ucClearVisible = true;
            this.ucFormula.ucCODE = "";
            this.ucFormula.ucDOC = "";
            this.ucFormula.ucDOCId = -1;
            this.ucFormula.ucDocVisible = false;
            this.ucFormula.ucEnableEdit = true;
            this.ucFormula.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFormula.ucNullable = true;
            this.ucFormula.ucOK = false;
            this.ucFormula.ucReadOnly = false;
            this.ucFormula.ucTextLabel = "Формула";
            this.ucFormula.ucTextName = "";
            this.ucFormula.ucTextOnly = false;
            this.ucFormula.ucTextShort = "";
            this.ucFormula.ucTextValue = "";
            this.ucFormula.ucToolTipClear = "Очистить значение";
            this.ucFormula.ucToolTipDoc = "Документ";
            this.ucFormula.ucToolTipSelect = "Выбор из справочника";
            this.ucFormula.ucWidthLabel = 90;
            this.ucFormula.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucFormula.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucFormula_TextSprCODEChangedEvent);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.ucMaxSize);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(253, 24);
            this.panel11.TabIndex = 0;
            // 
            // ucMaxSize
            // 
            this.ucMaxSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMaxSize.Location = new System.Drawing.Point(0, 0);
            this.ucMaxSize.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucMaxSize.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucMaxSize.Name = "ucMaxSize";
            this.ucMaxSize.ParentControl = null;
            this.ucMaxSize.Size = new System.Drawing.Size(253, 24);
            this.ucMaxSize.TabIndex = 3;
            this.ucMaxSize.ucChanged = true;
            this.ucMaxSize.ucCheckOK = true;
            this.ucMaxSize.ucClearButton = false;
            this.ucMaxSize.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucMaxSize.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucMaxSize.ucDoubleValue = double.MinValue;
            this.ucMaxSize.ucImageView = false;
            this.ucMaxSize.ucIntValue = int.MinValue;
            this.ucMaxSize.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucMaxSize.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMaxSize.ucMask = "";
            this.ucMaxSize.ucNullable = true;
            this.ucMaxSize.ucOK = true;
            this.ucMaxSize.ucPassMask = false;
            this.ucMaxSize.ucProcentValue = int.MinValue;
            this.ucMaxSize.ucReadOnly = false;
            this.ucMaxSize.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMaxSize.ucTextLabel = "Максимальный размер";
            this.ucMaxSize.ucTextValue = "";
            this.ucMaxSize.ucWidthLabel = 130;
            this.ucMaxSize.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(780, 72);
            this.panel3.TabIndex = 39;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucParentNum);
            this.panel6.Controls.Add(this.ucPrevNumber);
            this.panel6.Controls.Add(this.ucName);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(439, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(341, 72);
            this.panel6.TabIndex = 2;
            // 
            // ucParentNum
            // 
            this.ucParentNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucParentNum.Location = new System.Drawing.Point(0, 48);
            this.ucParentNum.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucParentNum.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucParentNum.Name = "ucParentNum";
            this.ucParentNum.Size = new System.Drawing.Size(341, 24);
            this.ucParentNum.TabIndex = 2;
            this.ucParentNum.ucChanged = false;
            this.ucParentNum.ucClearVisible = false;
            this.ucParentNum.ucEnableEdit = false;
            this.ucParentNum.ucNullable = true;
            this.ucParentNum.ucOK = false;
            this.ucParentNum.ucReadOnly = false;
            this.ucParentNum.ucSelectVisible = true;
            this.ucParentNum.ucTextEmpty = true;
            this.ucParentNum.ucTextLabel = "Родительские участки";
            this.ucParentNum.ucTextOnly = false;
            this.ucParentNum.ucTextValue = "";
            this.ucParentNum.ucValue = ((long)(-1));
            this.ucParentNum.ucWidthLabel = 130;
            this.ucParentNum.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucParentNum_TextSprChangedEvent);
            // 
            // ucPrevNumber
            // 
            this.ucPrevNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPrevNumber.Location = new System.Drawing.Point(0, 24);
            this.ucPrevNumber.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPrevNumber.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucPrevNumber.Name = "ucPrevNumber";
            this.ucPrevNumber.Size = new System.Drawing.Size(341, 24);
            this.ucPrevNumber.TabIndex = 1;
            this.ucPrevNumber.ucChanged = false;
            this.ucPrevNumber.ucClearVisible = false;
            this.ucPrevNumber.ucEnableEdit = false;
            this.ucPrevNumber.ucNullable = true;
            this.ucPrevNumber.ucOK = false;
            this.ucPrevNumber.ucReadOnly = false;
            this.ucPrevNumber.ucSelectVisible = true;
            this.ucPrevNumber.ucTextEmpty = true;
            this.ucPrevNumber.ucTextLabel = "Предыдущий номер";
            this.ucPrevNumber.ucTextOnly = false;
            this.ucPrevNumber.ucTextValue = "";
            this.ucPrevNumber.ucValue = ((long)(-1));
            this.ucPrevNumber.ucWidthLabel = 130;
            this.ucPrevNumber.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucPrevNumber_TextSprChangedEvent);
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Location = new System.Drawing.Point(0, 0);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.Size = new System.Drawing.Size(341, 24);
            this.ucName.TabIndex = 0;
            this.ucName.ucChanged = false;
            this.ucName.ucClearVisible = false;
            this.ucName.ucCODE = "";
            this.ucName.ucDOC = "";
            this.ucName.ucDOCId = -1;
            this.ucName.ucDocVisible = false;
            this.ucName.ucEnableEdit = false;
            this.ucName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucNullable = false;
            this.ucName.ucOK = false;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextLabel = "Наименование";
            this.ucName.ucTextName = "";
            this.ucName.ucTextOnly = false;
            this.ucName.ucTextShort = "";
            this.ucName.ucTextValue = "";
            this.ucName.ucToolTipClear = "Очистить значение";
            this.ucName.ucToolTipDoc = "Документ";
            this.ucName.ucToolTipSelect = "Выбор из справочника";
            this.ucName.ucWidthLabel = 130;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucName.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucName_TextSprCODEChangedEvent);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ucSquareError);
            this.panel5.Controls.Add(this.ucSquareCorrected);
            this.panel5.Controls.Add(this.ucSquareAvowed);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(253, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(186, 72);
            this.panel5.TabIndex = 1;
            // 
            // ucSquareError
            // 
            this.ucSquareError.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSquareError.Location = new System.Drawing.Point(0, 48);
            this.ucSquareError.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSquareError.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSquareError.Name = "ucSquareError";
            this.ucSquareError.ParentControl = null;
            this.ucSquareError.Size = new System.Drawing.Size(186, 24);
            this.ucSquareError.TabIndex = 3;
            this.ucSquareError.ucCalcButton = true;
            this.ucSquareError.ucChanged = true;
            this.ucSquareError.ucCheckOK = true;
            this.ucSquareError.ucClearButton = false;
            this.ucSquareError.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquareError.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquareError.ucDoubleValue = 0D;
            this.ucSquareError.ucDoubleValueNull = double.MinValue;
            this.ucSquareError.ucIntValue = 0;
            this.ucSquareError.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquareError.ucMask = "";
            this.ucSquareError.ucNullable = true;
            this.ucSquareError.ucOK = true;
            this.ucSquareError.ucPassMask = false;
            this.ucSquareError.ucReadOnly = false;
            this.ucSquareError.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareError.ucTextLabel = "Погрешность";
            this.ucSquareError.ucTextValue = "";
            this.ucSquareError.ucWidthLabel = 90;
            this.ucSquareError.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucSquareError.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSquareError_TextSprChangedEvent);
            // 
            // ucSquareCorrected
            // 
            this.ucSquareCorrected.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSquareCorrected.Location = new System.Drawing.Point(0, 24);
            this.ucSquareCorrected.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSquareCorrected.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSquareCorrected.Name = "ucSquareCorrected";
            this.ucSquareCorrected.ParentControl = null;
            this.ucSquareCorrected.Size = new System.Drawing.Size(186, 24);
            this.ucSquareCorrected.TabIndex = 2;
            this.ucSquareCorrected.ucCalcButton = true;
            this.ucSquareCorrected.ucChanged = true;
            this.ucSquareCorrected.ucCheckOK = true;
            this.ucSquareCorrected.ucClearButton = false;
            this.ucSquareCorrected.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquareCorrected.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquareCorrected.ucDoubleValue = 0D;
            this.ucSquareCorrected.ucDoubleValueNull = double.MinValue;
            this.ucSquareCorrected.ucIntValue = 0;
            this.ucSquareCorrected.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquareCorrected.ucMask = "";
            this.ucSquareCorrected.ucNullable = true;
            this.ucSquareCorrected.ucOK = true;
            this.ucSquareCorrected.ucPassMask = false;
            this.ucSquareCorrected.ucReadOnly = false;
            this.ucSquareCorrected.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareCorrected.ucTextLabel = "Площадь уточн.";
            this.ucSquareCorrected.ucTextValue = "";
            this.ucSquareCorrected.ucWidthLabel = 90;
            this.ucSquareCorrected.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucSquareCorrected.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSquareCorrected_TextSprChangedEvent);
            // 
            // ucSquareAvowed
            // 
            this.ucSquareAvowed.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSquareAvowed.Location = new System.Drawing.Point(0, 0);
            this.ucSquareAvowed.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSquareAvowed.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucSquareAvowed.Name = "ucSquareAvowed";
            this.ucSquareAvowed.ParentControl = null;
            this.ucSquareAvowed.Size = new System.Drawing.Size(186, 24);
            this.ucSquareAvowed.TabIndex = 1;
            this.ucSquareAvowed.ucChanged = true;
            this.ucSquareAvowed.ucCheckOK = true;
            this.ucSquareAvowed.ucClearButton = false;
            this.ucSquareAvowed.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquareAvowed.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquareAvowed.ucDoubleValue = double.MinValue;
            this.ucSquareAvowed.ucImageView = false;
            this.ucSquareAvowed.ucIntValue = int.MinValue;
            this.ucSquareAvowed.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquareAvowed.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareAvowed.ucMask = "";
            this.ucSquareAvowed.ucNullable = true;
            this.ucSquareAvowed.ucOK = true;
            this.ucSquareAvowed.ucPassMask = false;
            this.ucSquareAvowed.ucProcentValue = int.MinValue;
            this.ucSquareAvowed.ucReadOnly = false;
            this.ucSquareAvowed.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareAvowed.ucTextLabel = "Площадь декл.";
            this.ucSquareAvowed.ucTextValue = "";
            this.ucSquareAvowed.ucWidthLabel = 90;
            this.ucSquareAvowed.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucMinSize);
            this.panel4.Controls.Add(this.ucKvartal);
            this.panel4.Controls.Add(this.ucZUNumber);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(253, 72);
            this.panel4.TabIndex = 0;
            // 
            // ucMinSize
            // 
            this.ucMinSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucMinSize.Location = new System.Drawing.Point(0, 48);
            this.ucMinSize.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucMinSize.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucMinSize.Name = "ucMinSize";
            this.ucMinSize.ParentControl = null;
            this.ucMinSize.Size = new System.Drawing.Size(253, 24);
            this.ucMinSize.TabIndex = 2;
            this.ucMinSize.ucChanged = true;
            this.ucMinSize.ucCheckOK = true;
            this.ucMinSize.ucClearButton = false;
            this.ucMinSize.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucMinSize.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucMinSize.ucDoubleValue = double.MinValue;
            this.ucMinSize.ucImageView = false;
            this.ucMinSize.ucIntValue = int.MinValue;
            this.ucMinSize.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucMinSize.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMinSize.ucMask = "";
            this.ucMinSize.ucNullable = true;
            this.ucMinSize.ucOK = true;
            this.ucMinSize.ucPassMask = false;
            this.ucMinSize.ucProcentValue = int.MinValue;
            this.ucMinSize.ucReadOnly = false;
            this.ucMinSize.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMinSize.ucTextLabel = "Минимальный размер";
            this.ucMinSize.ucTextValue = "";
            this.ucMinSize.ucWidthLabel = 130;
            this.ucMinSize.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucKvartal
            // 
            this.ucKvartal.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucKvartal.Location = new System.Drawing.Point(0, 24);
            this.ucKvartal.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucKvartal.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucKvartal.Name = "ucKvartal";
            this.ucKvartal.ParentControl = null;
            this.ucKvartal.Size = new System.Drawing.Size(253, 24);
            this.ucKvartal.TabIndex = 2;
            this.ucKvartal.ucChanged = true;
            this.ucKvartal.ucCheckOK = true;
            this.ucKvartal.ucClearButton = false;
            this.ucKvartal.ucDataType = xmlControl.euDataType.dtVellenixlBlock;
            this.ucKvartal.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucKvartal.ucDoubleValue = double.MinValue;
            this.ucKvartal.ucImageView = false;
            this.ucKvartal.ucIntValue = int.MinValue;
            this.ucKvartal.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucKvartal.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKvartal.ucMask = "";
            this.ucKvartal.ucNullable = false;
            this.ucKvartal.ucOK = false;
            this.ucKvartal.ucPassMask = false;
            this.ucKvartal.ucProcentValue = int.MinValue;
            this.ucKvartal.ucReadOnly = false;
            this.ucKvartal.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKvartal.ucTextLabel = "Кадастровый квартал";
            this.ucKvartal.ucTextValue = "";
            this.ucKvartal.ucWidthLabel = 130;
            this.ucKvartal.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucZUNumber
            // 
            this.ucZUNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucZUNumber.Location = new System.Drawing.Point(0, 0);
            this.ucZUNumber.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucZUNumber.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucZUNumber.Name = "ucZUNumber";
            this.ucZUNumber.ParentControl = null;
            this.ucZUNumber.Size = new System.Drawing.Size(253, 24);
            this.ucZUNumber.TabIndex = 0;
            this.ucZUNumber.ucChanged = true;
            this.ucZUNumber.ucCheckOK = true;
            this.ucZUNumber.ucClearButton = false;
            this.ucZUNumber.ucDataType = xmlControl.euDataType.ObjectItem;
            this.ucZUNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucZUNumber.ucDoubleValue = double.MinValue;
            this.ucZUNumber.ucImageView = false;
            this.ucZUNumber.ucIntValue = int.MinValue;
            this.ucZUNumber.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucZUNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucZUNumber.ucMask = "";
            this.ucZUNumber.ucNullable = false;
            this.ucZUNumber.ucOK = false;
            this.ucZUNumber.ucPassMask = false;
            this.ucZUNumber.ucProcentValue = int.MinValue;
            this.ucZUNumber.ucReadOnly = false;
            this.ucZUNumber.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucZUNumber.ucTextLabel = "КН ЗУ";
            this.ucZUNumber.ucTextValue = "";
            this.ucZUNumber.ucWidthLabel = 130;
            this.ucZUNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panBtn
            // 
            this.panBtn.Controls.Add(this.btCancel);
            this.panBtn.Controls.Add(this.btSave);
            this.panBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBtn.Location = new System.Drawing.Point(0, 715);
            this.panBtn.Margin = new System.Windows.Forms.Padding(0);
            this.panBtn.Name = "panBtn";
            this.panBtn.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panBtn.Size = new System.Drawing.Size(800, 25);
            this.panBtn.TabIndex = 34;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Location = new System.Drawing.Point(723, 0);
            this.btCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(71, 23);
            this.btCancel.TabIndex = 39;
            this.btCancel.Text = "Отменить";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSave
            // 
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btSave.Location = new System.Drawing.Point(651, 0);
            this.btSave.Margin = new System.Windows.Forms.Padding(2);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(71, 23);
            this.btSave.TabIndex = 38;
            this.btSave.Text = "Сохранить";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel14);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 392);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 323);
            this.panel1.TabIndex = 38;
            // 
            // panel14
            // 
            this.panel14.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel14.AutoScroll = true;
            this.panel14.Controls.Add(this.groupBox2);
            this.panel14.Controls.Add(this.groupBox3);
            this.panel14.Location = new System.Drawing.Point(6, 6);
            this.panel14.MinimumSize = new System.Drawing.Size(0, 50);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(788, 312);
            this.panel14.TabIndex = 40;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.tabControl1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.MinimumSize = new System.Drawing.Size(0, 150);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(413, 270);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Доступ обеспечен через ЗУ";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabControl1.Location = new System.Drawing.Point(3, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(407, 251);
            this.tabControl1.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.pgDostupCad);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(399, 225);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Номера участков";
            // 
            // pgDostupCad
            // 
            this.pgDostupCad.AutoHeight = false;
            this.pgDostupCad.AutoSizeRow = true;
            this.pgDostupCad.DataRowsCount = 0;
            this.pgDostupCad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupCad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupCad.Location = new System.Drawing.Point(3, 3);
            this.pgDostupCad.MinimumSize = new System.Drawing.Size(0, 25);
            this.pgDostupCad.MultiSelect = true;
            this.pgDostupCad.Name = "pgDostupCad";
            this.pgDostupCad.Size = new System.Drawing.Size(393, 219);
            this.pgDostupCad.TabIndex = 12;
            this.pgDostupCad.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupCad.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupCad.TitleHeight = 18;
            this.pgDostupCad.TitleText = "";
            this.pgDostupCad.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupCad_PropEvent);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.Controls.Add(this.pgDostupDef);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(382, 225);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "Обозначения участков";
            // 
            // pgDostupDef
            // 
            this.pgDostupDef.AutoHeight = false;
            this.pgDostupDef.AutoSizeRow = true;
            this.pgDostupDef.DataRowsCount = 0;
            this.pgDostupDef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupDef.Location = new System.Drawing.Point(3, 3);
            this.pgDostupDef.MinimumSize = new System.Drawing.Size(0, 25);
            this.pgDostupDef.MultiSelect = true;
            this.pgDostupDef.Name = "pgDostupDef";
            this.pgDostupDef.Size = new System.Drawing.Size(376, 219);
            this.pgDostupDef.TabIndex = 10;
            this.pgDostupDef.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupDef.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupDef.TitleHeight = 18;
            this.pgDostupDef.TitleText = "";
            this.pgDostupDef.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupDef_PropEvent);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage6.Controls.Add(this.pgDostupOther);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(382, 225);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "Иное";
            // 
            // pgDostupOther
            // 
            this.pgDostupOther.AutoHeight = false;
            this.pgDostupOther.AutoSizeRow = true;
            this.pgDostupOther.DataRowsCount = 0;
            this.pgDostupOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupOther.Location = new System.Drawing.Point(3, 3);
            this.pgDostupOther.MinimumSize = new System.Drawing.Size(0, 25);
            this.pgDostupOther.MultiSelect = true;
            this.pgDostupOther.Name = "pgDostupOther";
            this.pgDostupOther.Size = new System.Drawing.Size(376, 219);
            this.pgDostupOther.TabIndex = 11;
            this.pgDostupOther.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupOther.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupOther.TitleHeight = 18;
            this.pgDostupOther.TitleText = "";
            this.pgDostupOther.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupOther_PropEvent);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.pgDostupDoc);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(382, 225);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Документы";
            // 
            // pgDostupDoc
            // 
            this.pgDostupDoc.AutoHeight = false;
            this.pgDostupDoc.AutoSizeRow = true;
            this.pgDostupDoc.DataRowsCount = 0;
            this.pgDostupDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupDoc.Location = new System.Drawing.Point(3, 3);
            this.pgDostupDoc.MinimumSize = new System.Drawing.Size(0, 25);
            this.pgDostupDoc.MultiSelect = true;
            this.pgDostupDoc.Name = "pgDostupDoc";
            this.pgDostupDoc.Size = new System.Drawing.Size(376, 219);
            this.pgDostupDoc.TabIndex = 10;
            this.pgDostupDoc.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupDoc.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupDoc.TitleHeight = 18;
            this.pgDostupDoc.TitleText = "";
            this.pgDostupDoc.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupDoc_PropEvent);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.tabControl2);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(419, 0);
            this.groupBox3.MinimumSize = new System.Drawing.Size(0, 200);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(369, 270);
            this.groupBox3.TabIndex = 39;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Объекты недвижимости";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabControl2.Location = new System.Drawing.Point(3, 16);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(363, 251);
            this.tabControl2.TabIndex = 10;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.pgOKSVellenixl);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(355, 225);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Кадастровые номера ";
            // 
            // pgOKSVellenixl
            // 
            this.pgOKSVellenixl.AutoHeight = false;
            this.pgOKSVellenixl.AutoSizeRow = true;
            this.pgOKSVellenixl.DataRowsCount = 0;
            this.pgOKSVellenixl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgOKSVellenixl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgOKSVellenixl.Location = new System.Drawing.Point(3, 3);
            this.pgOKSVellenixl.MinimumSize = new System.Drawing.Size(0, 25);
            this.pgOKSVellenixl.MultiSelect = true;
            this.pgOKSVellenixl.Name = "pgOKSVellenixl";
            this.pgOKSVellenixl.Size = new System.Drawing.Size(349, 219);
            this.pgOKSVellenixl.TabIndex = 11;
            this.pgOKSVellenixl.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgOKSVellenixl.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgOKSVellenixl.TitleHeight = 18;
            this.pgOKSVellenixl.TitleText = "";
            this.pgOKSVellenixl.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgOKSCad_PropEvent);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.pgOKSOther);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(355, 225);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Ранее присвоенные учетные номера";
            // 
            // pgOKSOther
            // 
            this.pgOKSOther.AutoHeight = false;
            this.pgOKSOther.AutoSizeRow = true;
            this.pgOKSOther.DataRowsCount = 0;
            this.pgOKSOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgOKSOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgOKSOther.Location = new System.Drawing.Point(3, 3);
            this.pgOKSOther.MinimumSize = new System.Drawing.Size(0, 25);
            this.pgOKSOther.MultiSelect = true;
            this.pgOKSOther.Name = "pgOKSOther";
            this.pgOKSOther.Size = new System.Drawing.Size(349, 219);
            this.pgOKSOther.TabIndex = 10;
            this.pgOKSOther.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgOKSOther.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgOKSOther.TitleHeight = 18;
            this.pgOKSOther.TitleText = "";
            this.pgOKSOther.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgOKSOther_PropEvent);
            // 
            // cnMenuUse
            // 
            this.cnMenuUse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOldUse,
            this.toolStripSeparator1,
            this.tsNewUse});
            this.cnMenuUse.Name = "cnMenuUse";
            this.cnMenuUse.Size = new System.Drawing.Size(205, 54);
            // 
            // tsOldUse
            // 
            this.tsOldUse.Name = "tsOldUse";
            this.tsOldUse.Size = new System.Drawing.Size(204, 22);
            this.tsOldUse.Text = "Старый классификатор";
            this.tsOldUse.Click += new System.EventHandler(this.tsOldUse_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(201, 6);
            // 
            // tsNewUse
            // 
            this.tsNewUse.Name = "tsNewUse";
            this.tsNewUse.Size = new System.Drawing.Size(204, 22);
            this.tsNewUse.Text = "Новый классификатор";
            this.tsNewUse.Click += new System.EventHandler(this.tsNewUse_Click);
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage7);
            this.tabControl3.Controls.Add(this.tabPage8);
            this.tabControl3.Controls.Add(this.tabPage9);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Location = new System.Drawing.Point(0, 0);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(800, 392);
            this.tabControl3.TabIndex = 2;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage7.Controls.Add(this.gbCmnInfo);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(792, 366);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "Общая информация";
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage8.Controls.Add(this.gbForest);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(792, 366);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "Характеристика лесного участка";
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage9.Controls.Add(this.gbPM);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(792, 366);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "Проект межевания";
            // 
            // ctrlParcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panBtn);
            this.Controls.Add(this.pCmnInfo);
            this.Name = "ctrlParcel";
            this.Size = new System.Drawing.Size(800, 740);
            this.Load += new System.EventHandler(this.Object_Load);
            this.pCmnInfo.ResumeLayout(false);
            this.gbCmnInfo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.gbPM.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.gbForest.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panBtn.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.cnMenuUse.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btPoints;
        private System.Windows.Forms.Button btParts;
        private System.Windows.Forms.Button btRights;
        private System.Windows.Forms.Button btCommon;
        private System.Windows.Forms.Button btStructure;
        private System.Windows.Forms.Button btSegments;
        private System.Windows.Forms.Panel pCmnInfo;
        private System.Windows.Forms.GroupBox gbCmnInfo;
        private System.Windows.Forms.Panel panBtn;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.ToolTip ttObj;
        private System.Windows.Forms.ToolTip ttPrevNum;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private aldeLia.ZUDPropGrid pgDostupDoc;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucTextSpr ucPrevNumber;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucText ucZUNumber;
        private alvaVel.ucText ucKvartal;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucText ucSquareAvowed;
        private alvaVel.ucTextCalc ucSquareCorrected;
        private alvaVel.ucTextCalc ucSquareError;
        private System.Windows.Forms.Panel panel6;
        private alvaVel.ucTextSprCODE ucName;
        private alvaVel.ucText ucMaxSize;
        private alvaVel.ucText ucMinSize;
        private alvaVel.ucTextSprCODE ucCategory;
        private alvaVel.ucTextSprCODE ucPermisDoc;
        private alvaVel.ucTextSprCODE ucAddr;
        private alvaVel.ucTextSprCODE ucCodePermis;
        private alvaVel.ucTextMemo ucNote;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private alvaVel.ucTextSprCODE ucFormula;
        private System.Windows.Forms.Panel panel11;
        private alvaVel.ucTextSprCODE ucAxes;
        private alvaVel.ucText ucDopName;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private alvaVel.ucTextSpr ucParentNum;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private aldeLia.ZUDPropGrid pgOKSOther;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private aldeLia.ZUDPropGrid pgDostupDef;
        private aldeLia.ZUDPropGrid pgDostupOther;
        private alvaVel.ucTextSpr ucReallocation;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbPrPlace;
        private System.Windows.Forms.RadioButton rbPrAdres;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ContextMenuStrip cnMenuUse;
        private System.Windows.Forms.ToolStripMenuItem tsOldUse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsNewUse;
        private alvaVel.ucText ucNoteZON;
        private System.Windows.Forms.GroupBox gbForest;
        private alvaVel.ucText ucForest_Protective;
        private alvaVel.ucTextSprCODE ucForest_Use;
        private alvaVel.ucTextSprCODE ucForest_Kind;
        private System.Windows.Forms.GroupBox gbPM;
        private alvaVel.ucText ucSquarePM;
        private System.Windows.Forms.CheckBox cbDopPM;
        private alvaVel.ucTextMemo ucDopPM;
        private System.Windows.Forms.Panel panel10;
        private alvaVel.ucText ucDopObr;
        private aldeLia.ZUDPropGrid pgOKSVellenixl;
        private aldeLia.ZUDPropGrid pgDostupCad;
        private System.Windows.Forms.Panel panel14;
        private alvaVel.ucTextSprCODE ucPermisUse;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.RadioButton rbPMIm;
        private System.Windows.Forms.RadioButton rbPMTer;
        private System.Windows.Forms.RadioButton rbPMNone;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
    }
}
