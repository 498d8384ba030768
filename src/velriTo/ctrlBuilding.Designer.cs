namespace velriTo
{
    partial class ctrlBuilding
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.refPositionInObject1 = new kiCommonType.refPositionInObject();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.refCompositeConstruction1 = new kiCommonType.refCompositeConstruction();
            this.enkFile = new velriTo._ctrlENKFile();
            this.gbCmnInfo = new System.Windows.Forms.GroupBox();
            this.ucDegreeReadiness = new alvaVel.ucText();
            this.plFloor = new System.Windows.Forms.Panel();
            this.ucUnFloors = new alvaVel.ucText();
            this.ucFloors = new alvaVel.ucText();
            this.plYear = new System.Windows.Forms.Panel();
            this.ucVek = new alvaVel.ucText();
            this.ucYearUsed = new alvaVel.ucText();
            this.ucYearBuilt = new alvaVel.ucText();
            this.ucAssignationConstruction = new alvaVel.ucTextSpr();
            this.ucWall = new alvaVel.ucTextSprCODE();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucAssignation = new alvaVel.ucTextSprCODE();
            this.ucAddrDate = new alvaVel.ucText();
            this.panel5 = new System.Windows.Forms.Panel();
            this.plDopAdres = new System.Windows.Forms.Panel();
            this._ctrlObjectAdress1 = new velriTo._ctrlObjectAdress();
            this.label2 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ucAddr = new alvaVel.ucTextSprCODE();
            this.rbPrPlace = new System.Windows.Forms.RadioButton();
            this.rbPrAdres = new System.Windows.Forms.RadioButton();
            this.ucKeyParam = new alvaVel.ucTextSprCODE();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucAxes = new alvaVel.ucTextSprCODE();
            this.ucNoteZON = new alvaVel.ucText();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.ucSquareError = new alvaVel.ucTextCalc();
            this.ucSquareCorrected = new alvaVel.ucTextCalc();
            this.ucFormulaEr = new alvaVel.ucTextCalc();
            this.panel10 = new System.Windows.Forms.Panel();
            this.ucMetod = new alvaVel.ucTextSpr();
            this.ucMethodObr = new alvaVel.ucTextSpr();
            this.plFlat = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucBuildAdress = new alvaVel.ucTextSprCODE();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ucOldNumbersOKS = new alvaVel.ucTextSpr();
            this.ucVellenixlNumberFlat = new alvaVel.ucTextSpr();
            this.ucVellenixlNumberOKS = new alvaVel.ucTextSpr();
            this.plRadio = new System.Windows.Forms.Panel();
            this.rbParentFlat = new System.Windows.Forms.RadioButton();
            this.rbParentOks = new System.Windows.Forms.RadioButton();
            this.ucOtherParentNumber = new alvaVel.ucTextSpr();
            this.ucParentNumber = new alvaVel.ucTextSpr();
            this.ucOldNumber = new alvaVel.ucTextSpr();
            this.ucCadBlocks = new alvaVel.ucTextSpr();
            this.panel11 = new System.Windows.Forms.Panel();
            this.ucVid = new alvaVel.ucText();
            this.ucName = new alvaVel.ucText();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucZUNumber = new alvaVel.ucText();
            this.ucMinDown = new alvaVel.ucText();
            this.ucMaxUp = new alvaVel.ucText();
            this.panBtn = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.ttObj = new System.Windows.Forms.ToolTip(this.components);
            this.ttPrevNum = new System.Windows.Forms.ToolTip(this.components);
            this.pCmnInfo.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbCmnInfo.SuspendLayout();
            this.plFloor.SuspendLayout();
            this.plYear.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.plDopAdres.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.plFlat.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.plRadio.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panBtn.SuspendLayout();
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
            this.pCmnInfo.Controls.Add(this.tabControl1);
            this.pCmnInfo.Controls.Add(this.enkFile);
            this.pCmnInfo.Controls.Add(this.gbCmnInfo);
            this.pCmnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCmnInfo.Location = new System.Drawing.Point(0, 0);
            this.pCmnInfo.Name = "pCmnInfo";
            this.pCmnInfo.Size = new System.Drawing.Size(800, 808);
            this.pCmnInfo.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 639);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 169);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.refPositionInObject1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(792, 143);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Расположение";
            // 
            // refPositionInObject1
            // 
            this.refPositionInObject1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refPositionInObject1.Location = new System.Drawing.Point(3, 3);
            this.refPositionInObject1.Margin = new System.Windows.Forms.Padding(4);
            this.refPositionInObject1.Name = "refPositionInObject1";
            this.refPositionInObject1.refEnable = false;
            this.refPositionInObject1.refTitle = "Расположение в пределах объекта недвижимости, имеющего или не имеющего этажи";
            this.refPositionInObject1.Size = new System.Drawing.Size(786, 137);
            this.refPositionInObject1.TabIndex = 2;
            this.refPositionInObject1.DataChangedEvent += new kiCommonType.UserDataChangedEventHandler(this.refPositionInObject1_DataChangedEvent);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.refCompositeConstruction1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(792, 119);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Сложная вещь";
            // 
            // refCompositeConstruction1
            // 
            this.refCompositeConstruction1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refCompositeConstruction1.Location = new System.Drawing.Point(3, 3);
            this.refCompositeConstruction1.Name = "refCompositeConstruction1";
            this.refCompositeConstruction1.refEnable = false;
            this.refCompositeConstruction1.Size = new System.Drawing.Size(786, 113);
            this.refCompositeConstruction1.TabIndex = 0;
            this.refCompositeConstruction1.DataChangedEvent += new kiCommonType.UserDataChangedEventHandler(this.refCompositeConstruction1_DataChangedEvent);
            // 
            // enkFile
            // 
            this.enkFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.enkFile.Location = new System.Drawing.Point(0, 594);
            this.enkFile.MaximumSize = new System.Drawing.Size(3000, 45);
            this.enkFile.MinimumSize = new System.Drawing.Size(0, 21);
            this.enkFile.Name = "enkFile";
            this.enkFile.Size = new System.Drawing.Size(800, 45);
            this.enkFile.TabIndex = 3;
            // 
            // gbCmnInfo
            // 
            this.gbCmnInfo.AutoSize = true;
            this.gbCmnInfo.Controls.Add(this.ucDegreeReadiness);
            this.gbCmnInfo.Controls.Add(this.plFloor);
            this.gbCmnInfo.Controls.Add(this.plYear);
            this.gbCmnInfo.Controls.Add(this.ucAssignationConstruction);
            this.gbCmnInfo.Controls.Add(this.ucWall);
            this.gbCmnInfo.Controls.Add(this.panel1);
            this.gbCmnInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCmnInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbCmnInfo.Location = new System.Drawing.Point(0, 0);
            this.gbCmnInfo.Name = "gbCmnInfo";
            this.gbCmnInfo.Size = new System.Drawing.Size(800, 594);
            this.gbCmnInfo.TabIndex = 1;
            this.gbCmnInfo.TabStop = false;
            this.gbCmnInfo.Text = "Общая информация";
            // 
            // ucDegreeReadiness
            // 
            this.ucDegreeReadiness.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDegreeReadiness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDegreeReadiness.Location = new System.Drawing.Point(3, 567);
            this.ucDegreeReadiness.Margin = new System.Windows.Forms.Padding(4);
            this.ucDegreeReadiness.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDegreeReadiness.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDegreeReadiness.Name = "ucDegreeReadiness";
            this.ucDegreeReadiness.ParentControl = null;
            this.ucDegreeReadiness.Size = new System.Drawing.Size(794, 24);
            this.ucDegreeReadiness.TabIndex = 47;
            this.ucDegreeReadiness.ucChanged = true;
            this.ucDegreeReadiness.ucCheckOK = true;
            this.ucDegreeReadiness.ucClearButton = false;
            this.ucDegreeReadiness.ucDataType = xmlControl.euDataType.dtProcent;
            this.ucDegreeReadiness.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDegreeReadiness.ucDoubleValue = double.MinValue;
            this.ucDegreeReadiness.ucImageView = false;
            this.ucDegreeReadiness.ucIntValue = int.MinValue;
            this.ucDegreeReadiness.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDegreeReadiness.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDegreeReadiness.ucMask = "";
            this.ucDegreeReadiness.ucNullable = false;
            this.ucDegreeReadiness.ucOK = false;
            this.ucDegreeReadiness.ucPassMask = false;
            this.ucDegreeReadiness.ucProcentValue = int.MinValue;
            this.ucDegreeReadiness.ucReadOnly = false;
            this.ucDegreeReadiness.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDegreeReadiness.ucTextLabel = "Степень готовности в процентах";
            this.ucDegreeReadiness.ucTextValue = "";
            this.ucDegreeReadiness.ucWidthLabel = 180;
            this.ucDegreeReadiness.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // plFloor
            // 
            this.plFloor.Controls.Add(this.ucUnFloors);
            this.plFloor.Controls.Add(this.ucFloors);
            this.plFloor.Dock = System.Windows.Forms.DockStyle.Top;
            this.plFloor.Location = new System.Drawing.Point(3, 543);
            this.plFloor.Name = "plFloor";
            this.plFloor.Size = new System.Drawing.Size(794, 24);
            this.plFloor.TabIndex = 40;
            this.plFloor.Resize += new System.EventHandler(this.panel4_Resize);
            // 
            // ucUnFloors
            // 
            this.ucUnFloors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUnFloors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucUnFloors.Location = new System.Drawing.Point(406, 0);
            this.ucUnFloors.Margin = new System.Windows.Forms.Padding(4);
            this.ucUnFloors.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucUnFloors.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucUnFloors.Name = "ucUnFloors";
            this.ucUnFloors.ParentControl = null;
            this.ucUnFloors.Size = new System.Drawing.Size(388, 24);
            this.ucUnFloors.TabIndex = 2;
            this.ucUnFloors.ucChanged = false;
            this.ucUnFloors.ucCheckOK = true;
            this.ucUnFloors.ucClearButton = false;
            this.ucUnFloors.ucDataType = xmlControl.euDataType.ZUNumber;
            this.ucUnFloors.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucUnFloors.ucDoubleValue = double.MinValue;
            this.ucUnFloors.ucImageView = false;
            this.ucUnFloors.ucIntValue = int.MinValue;
            this.ucUnFloors.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucUnFloors.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucUnFloors.ucMask = "";
            this.ucUnFloors.ucNullable = true;
            this.ucUnFloors.ucOK = false;
            this.ucUnFloors.ucPassMask = false;
            this.ucUnFloors.ucProcentValue = int.MinValue;
            this.ucUnFloors.ucReadOnly = false;
            this.ucUnFloors.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucUnFloors.ucTextLabel = "В том числе подземных этажей";
            this.ucUnFloors.ucTextValue = "";
            this.ucUnFloors.ucWidthLabel = 180;
            this.ucUnFloors.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucFloors
            // 
            this.ucFloors.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucFloors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFloors.Location = new System.Drawing.Point(0, 0);
            this.ucFloors.Margin = new System.Windows.Forms.Padding(4);
            this.ucFloors.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucFloors.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucFloors.Name = "ucFloors";
            this.ucFloors.ParentControl = null;
            this.ucFloors.Size = new System.Drawing.Size(406, 24);
            this.ucFloors.TabIndex = 1;
            this.ucFloors.ucChanged = false;
            this.ucFloors.ucCheckOK = true;
            this.ucFloors.ucClearButton = false;
            this.ucFloors.ucDataType = xmlControl.euDataType.ZUNumber;
            this.ucFloors.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucFloors.ucDoubleValue = double.MinValue;
            this.ucFloors.ucImageView = false;
            this.ucFloors.ucIntValue = int.MinValue;
            this.ucFloors.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFloors.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFloors.ucMask = "";
            this.ucFloors.ucNullable = true;
            this.ucFloors.ucOK = false;
            this.ucFloors.ucPassMask = false;
            this.ucFloors.ucProcentValue = int.MinValue;
            this.ucFloors.ucReadOnly = false;
            this.ucFloors.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFloors.ucTextLabel = "Количество этажей";
            this.ucFloors.ucTextValue = "";
            this.ucFloors.ucWidthLabel = 180;
            this.ucFloors.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // plYear
            // 
            this.plYear.Controls.Add(this.ucVek);
            this.plYear.Controls.Add(this.ucYearUsed);
            this.plYear.Controls.Add(this.ucYearBuilt);
            this.plYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.plYear.Location = new System.Drawing.Point(3, 519);
            this.plYear.Name = "plYear";
            this.plYear.Size = new System.Drawing.Size(794, 24);
            this.plYear.TabIndex = 39;
            this.plYear.Resize += new System.EventHandler(this.panel3_Resize);
            // 
            // ucVek
            // 
            this.ucVek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVek.Location = new System.Drawing.Point(524, 0);
            this.ucVek.Margin = new System.Windows.Forms.Padding(4);
            this.ucVek.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucVek.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucVek.Name = "ucVek";
            this.ucVek.ParentControl = null;
            this.ucVek.Size = new System.Drawing.Size(270, 24);
            this.ucVek.TabIndex = 3;
            this.ucVek.ucChanged = true;
            this.ucVek.ucCheckOK = true;
            this.ucVek.ucClearButton = false;
            this.ucVek.ucDataType = xmlControl.euDataType.ZUNumber;
            this.ucVek.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVek.ucDoubleValue = double.MinValue;
            this.ucVek.ucImageView = false;
            this.ucVek.ucIntValue = int.MinValue;
            this.ucVek.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVek.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVek.ucMask = "";
            this.ucVek.ucNullable = true;
            this.ucVek.ucOK = true;
            this.ucVek.ucPassMask = false;
            this.ucVek.ucProcentValue = int.MinValue;
            this.ucVek.ucReadOnly = false;
            this.ucVek.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVek.ucTextLabel = "Век (период) постройки";
            this.ucVek.ucTextValue = "";
            this.ucVek.ucWidthLabel = 130;
            this.ucVek.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucYearUsed
            // 
            this.ucYearUsed.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucYearUsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucYearUsed.Location = new System.Drawing.Point(261, 0);
            this.ucYearUsed.Margin = new System.Windows.Forms.Padding(4);
            this.ucYearUsed.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucYearUsed.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucYearUsed.Name = "ucYearUsed";
            this.ucYearUsed.ParentControl = null;
            this.ucYearUsed.Size = new System.Drawing.Size(263, 24);
            this.ucYearUsed.TabIndex = 2;
            this.ucYearUsed.ucChanged = true;
            this.ucYearUsed.ucCheckOK = true;
            this.ucYearUsed.ucClearButton = false;
            this.ucYearUsed.ucDataType = xmlControl.euDataType.dtYear;
            this.ucYearUsed.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucYearUsed.ucDoubleValue = double.MinValue;
            this.ucYearUsed.ucImageView = false;
            this.ucYearUsed.ucIntValue = int.MinValue;
            this.ucYearUsed.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucYearUsed.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucYearUsed.ucMask = "";
            this.ucYearUsed.ucNullable = true;
            this.ucYearUsed.ucOK = true;
            this.ucYearUsed.ucPassMask = false;
            this.ucYearUsed.ucProcentValue = int.MinValue;
            this.ucYearUsed.ucReadOnly = false;
            this.ucYearUsed.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucYearUsed.ucTextLabel = "Год ввода в эксплуатацию";
            this.ucYearUsed.ucTextValue = "";
            this.ucYearUsed.ucWidthLabel = 145;
            this.ucYearUsed.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucYearBuilt
            // 
            this.ucYearBuilt.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucYearBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucYearBuilt.Location = new System.Drawing.Point(0, 0);
            this.ucYearBuilt.Margin = new System.Windows.Forms.Padding(4);
            this.ucYearBuilt.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucYearBuilt.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucYearBuilt.Name = "ucYearBuilt";
            this.ucYearBuilt.ParentControl = null;
            this.ucYearBuilt.Size = new System.Drawing.Size(261, 24);
            this.ucYearBuilt.TabIndex = 1;
            this.ucYearBuilt.ucChanged = true;
            this.ucYearBuilt.ucCheckOK = true;
            this.ucYearBuilt.ucClearButton = false;
            this.ucYearBuilt.ucDataType = xmlControl.euDataType.dtYear;
            this.ucYearBuilt.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucYearBuilt.ucDoubleValue = double.MinValue;
            this.ucYearBuilt.ucImageView = false;
            this.ucYearBuilt.ucIntValue = int.MinValue;
            this.ucYearBuilt.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucYearBuilt.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucYearBuilt.ucMask = "";
            this.ucYearBuilt.ucNullable = true;
            this.ucYearBuilt.ucOK = true;
            this.ucYearBuilt.ucPassMask = false;
            this.ucYearBuilt.ucProcentValue = int.MinValue;
            this.ucYearBuilt.ucReadOnly = false;
            this.ucYearBuilt.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucYearBuilt.ucTextLabel = "Год завершения строительства";
            this.ucYearBuilt.ucTextValue = "";
            this.ucYearBuilt.ucWidthLabel = 180;
            this.ucYearBuilt.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucAssignationConstruction
            // 
            this.ucAssignationConstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAssignationConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAssignationConstruction.Location = new System.Drawing.Point(3, 495);
            this.ucAssignationConstruction.Margin = new System.Windows.Forms.Padding(4);
            this.ucAssignationConstruction.MaximumSize = new System.Drawing.Size(2633, 24);
            this.ucAssignationConstruction.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucAssignationConstruction.Name = "ucAssignationConstruction";
            this.ucAssignationConstruction.Size = new System.Drawing.Size(794, 24);
            this.ucAssignationConstruction.TabIndex = 48;
            this.ucAssignationConstruction.ucChanged = false;
            this.ucAssignationConstruction.ucClearVisible = true;
            this.ucAssignationConstruction.ucEnableEdit = true;
            this.ucAssignationConstruction.ucNullable = true;
            this.ucAssignationConstruction.ucOK = false;
            this.ucAssignationConstruction.ucReadOnly = false;
            this.ucAssignationConstruction.ucSelectVisible = true;
            this.ucAssignationConstruction.ucTextEmpty = true;
            this.ucAssignationConstruction.ucTextLabel = "Назначение";
            this.ucAssignationConstruction.ucTextOnly = true;
            this.ucAssignationConstruction.ucTextValue = "";
            this.ucAssignationConstruction.ucValue = ((long)(-1));
            this.ucAssignationConstruction.ucWidthLabel = 100;
            this.ucAssignationConstruction.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucAssignationConstruction.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucAssignationConstruction_TextSprChangedEvent);
            // 
            // ucWall
            // 
            this.ucWall.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucWall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucWall.Location = new System.Drawing.Point(3, 471);
            this.ucWall.Margin = new System.Windows.Forms.Padding(4);
            this.ucWall.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucWall.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucWall.Name = "ucWall";
            this.ucWall.Size = new System.Drawing.Size(794, 24);
            this.ucWall.TabIndex = 44;
            this.ucWall.ucChanged = false;
            this.ucWall.ucClearVisible = true;
            this.ucWall.ucCODE = "";
            this.ucWall.ucDOC = "";
            this.ucWall.ucDOCId = -1;
            this.ucWall.ucDocVisible = false;
            this.ucWall.ucEnableEdit = false;
            this.ucWall.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucWall.ucNullable = true;
            this.ucWall.ucOK = false;
            this.ucWall.ucReadOnly = false;
            this.ucWall.ucTextLabel = "Материал стен";
            this.ucWall.ucTextName = "";
            this.ucWall.ucTextOnly = false;
            this.ucWall.ucTextShort = "";
            this.ucWall.ucTextValue = "";
            this.ucWall.ucToolTipClear = "Очистить значение";
            this.ucWall.ucToolTipDoc = "Документ";
            this.ucWall.ucToolTipSelect = "Выбор из справочника";
            this.ucWall.ucWidthLabel = 100;
            this.ucWall.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucWall.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucWall_TextSprCODEChangedEvent);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.ucAssignation);
            this.panel1.Controls.Add(this.ucAddrDate);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.ucKeyParam);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.plFlat);
            this.panel1.Controls.Add(this.ucOtherParentNumber);
            this.panel1.Controls.Add(this.ucParentNumber);
            this.panel1.Controls.Add(this.ucOldNumber);
            this.panel1.Controls.Add(this.ucCadBlocks);
            this.panel1.Controls.Add(this.panel11);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 455);
            this.panel1.TabIndex = 38;
            // 
            // ucAssignation
            // 
            this.ucAssignation.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAssignation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAssignation.Location = new System.Drawing.Point(0, 431);
            this.ucAssignation.Margin = new System.Windows.Forms.Padding(4);
            this.ucAssignation.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucAssignation.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucAssignation.Name = "ucAssignation";
            this.ucAssignation.Size = new System.Drawing.Size(794, 24);
            this.ucAssignation.TabIndex = 43;
            this.ucAssignation.ucChanged = false;
            this.ucAssignation.ucClearVisible = true;
            this.ucAssignation.ucCODE = "";
            this.ucAssignation.ucDOC = "";
            this.ucAssignation.ucDOCId = -1;
            this.ucAssignation.ucDocVisible = false;
            this.ucAssignation.ucEnableEdit = false;
            this.ucAssignation.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAssignation.ucNullable = true;
            this.ucAssignation.ucOK = false;
            this.ucAssignation.ucReadOnly = false;
            this.ucAssignation.ucTextLabel = "Назначение";
            this.ucAssignation.ucTextName = "";
            this.ucAssignation.ucTextOnly = false;
            this.ucAssignation.ucTextShort = "";
            this.ucAssignation.ucTextValue = "";
            this.ucAssignation.ucToolTipClear = "Очистить значение";
            this.ucAssignation.ucToolTipDoc = "Документ";
            this.ucAssignation.ucToolTipSelect = "Выбор из справочника";
            this.ucAssignation.ucWidthLabel = 100;
            this.ucAssignation.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucAssignation.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAssignation_TextSprCODEChangedEvent);
            // 
            // ucAddrDate
            // 
            this.ucAddrDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAddrDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddrDate.Location = new System.Drawing.Point(0, 407);
            this.ucAddrDate.Margin = new System.Windows.Forms.Padding(4);
            this.ucAddrDate.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucAddrDate.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucAddrDate.Name = "ucAddrDate";
            this.ucAddrDate.ParentControl = null;
            this.ucAddrDate.Size = new System.Drawing.Size(794, 24);
            this.ucAddrDate.TabIndex = 51;
            this.ucAddrDate.ucChanged = false;
            this.ucAddrDate.ucCheckOK = true;
            this.ucAddrDate.ucClearButton = false;
            this.ucAddrDate.ucDataType = xmlControl.euDataType.dtDate;
            this.ucAddrDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucAddrDate.ucDoubleValue = double.MinValue;
            this.ucAddrDate.ucImageView = false;
            this.ucAddrDate.ucIntValue = int.MinValue;
            this.ucAddrDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucAddrDate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddrDate.ucMask = "";
            this.ucAddrDate.ucNullable = true;
            this.ucAddrDate.ucOK = false;
            this.ucAddrDate.ucPassMask = false;
            this.ucAddrDate.ucProcentValue = int.MinValue;
            this.ucAddrDate.ucReadOnly = false;
            this.ucAddrDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddrDate.ucTextLabel = "Дата последнего обновления записи в государственном адресном реестре";
            this.ucAddrDate.ucTextValue = "";
            this.ucAddrDate.ucWidthLabel = 400;
            this.ucAddrDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.Controls.Add(this.plDopAdres);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel5.Location = new System.Drawing.Point(0, 289);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(794, 118);
            this.panel5.TabIndex = 54;
            // 
            // plDopAdres
            // 
            this.plDopAdres.Controls.Add(this._ctrlObjectAdress1);
            this.plDopAdres.Controls.Add(this.label2);
            this.plDopAdres.Dock = System.Windows.Forms.DockStyle.Top;
            this.plDopAdres.Location = new System.Drawing.Point(0, 24);
            this.plDopAdres.Name = "plDopAdres";
            this.plDopAdres.Size = new System.Drawing.Size(794, 94);
            this.plDopAdres.TabIndex = 47;
            // 
            // _ctrlObjectAdress1
            // 
            this._ctrlObjectAdress1.AutoScroll = true;
            this._ctrlObjectAdress1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ctrlObjectAdress1.Location = new System.Drawing.Point(189, 0);
            this._ctrlObjectAdress1.Name = "_ctrlObjectAdress1";
            this._ctrlObjectAdress1.Size = new System.Drawing.Size(605, 94);
            this._ctrlObjectAdress1.TabIndex = 46;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(189, 94);
            this.label2.TabIndex = 47;
            this.label2.Text = "Дополнительные адреса";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ucAddr);
            this.panel7.Controls.Add(this.rbPrPlace);
            this.panel7.Controls.Add(this.rbPrAdres);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(794, 24);
            this.panel7.TabIndex = 45;
            // 
            // ucAddr
            // 
            this.ucAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddr.Location = new System.Drawing.Point(169, 0);
            this.ucAddr.Margin = new System.Windows.Forms.Padding(4);
            this.ucAddr.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucAddr.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucAddr.Name = "ucAddr";
            this.ucAddr.Size = new System.Drawing.Size(625, 24);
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
            this.ucAddr.ucWidthLabel = 20;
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
            this.rbPrPlace.TabIndex = 44;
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
            this.rbPrAdres.TabIndex = 43;
            this.rbPrAdres.TabStop = true;
            this.rbPrAdres.Text = "Адрес";
            this.rbPrAdres.UseVisualStyleBackColor = true;
            this.rbPrAdres.CheckedChanged += new System.EventHandler(this.rbPrPlace_CheckedChanged);
            // 
            // ucKeyParam
            // 
            this.ucKeyParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucKeyParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKeyParam.Location = new System.Drawing.Point(0, 265);
            this.ucKeyParam.Margin = new System.Windows.Forms.Padding(4);
            this.ucKeyParam.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucKeyParam.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucKeyParam.Name = "ucKeyParam";
            this.ucKeyParam.Size = new System.Drawing.Size(794, 24);
            this.ucKeyParam.TabIndex = 45;
            this.ucKeyParam.ucChanged = false;
            this.ucKeyParam.ucClearVisible = true;
            this.ucKeyParam.ucCODE = "";
            this.ucKeyParam.ucDOC = "";
            this.ucKeyParam.ucDOCId = -1;
            this.ucKeyParam.ucDocVisible = true;
            this.ucKeyParam.ucEnableEdit = false;
            this.ucKeyParam.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKeyParam.ucNullable = true;
            this.ucKeyParam.ucOK = false;
            this.ucKeyParam.ucReadOnly = false;
            this.ucKeyParam.ucTextLabel = "Xарактеристики";
            this.ucKeyParam.ucTextName = "";
            this.ucKeyParam.ucTextOnly = false;
            this.ucKeyParam.ucTextShort = "";
            this.ucKeyParam.ucTextValue = "";
            this.ucKeyParam.ucToolTipClear = "Очистить значение";
            this.ucKeyParam.ucToolTipDoc = "Рассчитать";
            this.ucKeyParam.ucToolTipSelect = "Выбор из справочника";
            this.ucKeyParam.ucWidthLabel = 110;
            this.ucKeyParam.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucKeyParam.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucKeyParam_TextSprCODEChangedEvent);
            this.ucKeyParam.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucKeyParam_TextSprSelectDocEvent);
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.Controls.Add(this.panel8);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 217);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(794, 48);
            this.panel4.TabIndex = 52;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucAxes);
            this.panel6.Controls.Add(this.ucNoteZON);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(794, 24);
            this.panel6.TabIndex = 3;
            // 
            // ucAxes
            // 
            this.ucAxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAxes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAxes.Location = new System.Drawing.Point(209, 0);
            this.ucAxes.Margin = new System.Windows.Forms.Padding(4);
            this.ucAxes.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucAxes.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucAxes.Name = "ucAxes";
            this.ucAxes.Size = new System.Drawing.Size(585, 24);
            this.ucAxes.TabIndex = 1;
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
            this.ucAxes.ucWidthLabel = 110;
            this.ucAxes.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucAxes.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAxes_TextSprCODEChangedEvent);
            // 
            // ucNoteZON
            // 
            this.ucNoteZON.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucNoteZON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNoteZON.Location = new System.Drawing.Point(0, 0);
            this.ucNoteZON.Margin = new System.Windows.Forms.Padding(4);
            this.ucNoteZON.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucNoteZON.MinimumSize = new System.Drawing.Size(30, 24);
            this.ucNoteZON.Name = "ucNoteZON";
            this.ucNoteZON.ParentControl = null;
            this.ucNoteZON.Size = new System.Drawing.Size(209, 24);
            this.ucNoteZON.TabIndex = 2;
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
            this.ucNoteZON.ucWidthLabel = 110;
            this.ucNoteZON.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Controls.Add(this.ucSquareCorrected);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 24);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(794, 24);
            this.panel8.TabIndex = 4;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.ucFormulaEr);
            this.panel9.Controls.Add(this.ucSquareError);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(209, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(585, 24);
            this.panel9.TabIndex = 5;
            // 
            // ucSquareError
            // 
            this.ucSquareError.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSquareError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareError.Location = new System.Drawing.Point(0, 0);
            this.ucSquareError.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSquareError.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucSquareError.Name = "ucSquareError";
            this.ucSquareError.ParentControl = null;
            this.ucSquareError.Size = new System.Drawing.Size(229, 24);
            this.ucSquareError.TabIndex = 4;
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
            this.ucSquareError.ucWidthLabel = 110;
            this.ucSquareError.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucSquareError.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSquareError_TextSprChangedEvent);
            // 
            // ucSquareCorrected
            // 
            this.ucSquareCorrected.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSquareCorrected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareCorrected.Location = new System.Drawing.Point(0, 0);
            this.ucSquareCorrected.Margin = new System.Windows.Forms.Padding(4);
            this.ucSquareCorrected.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucSquareCorrected.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucSquareCorrected.Name = "ucSquareCorrected";
            this.ucSquareCorrected.ParentControl = null;
            this.ucSquareCorrected.Size = new System.Drawing.Size(209, 24);
            this.ucSquareCorrected.TabIndex = 2;
            this.ucSquareCorrected.ucCalcButton = false;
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
            this.ucSquareCorrected.ucTextLabel = "Площадь";
            this.ucSquareCorrected.ucTextValue = "";
            this.ucSquareCorrected.ucWidthLabel = 110;
            this.ucSquareCorrected.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucSquareCorrected.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSquareCorrected_TextSprChangedEvent);
            // 
            // ucFormulaEr
            // 
            this.ucFormulaEr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFormulaEr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFormulaEr.Location = new System.Drawing.Point(229, 0);
            this.ucFormulaEr.Margin = new System.Windows.Forms.Padding(4);
            this.ucFormulaEr.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucFormulaEr.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucFormulaEr.Name = "ucFormulaEr";
            this.ucFormulaEr.ParentControl = null;
            this.ucFormulaEr.Size = new System.Drawing.Size(356, 24);
            this.ucFormulaEr.TabIndex = 6;
            this.ucFormulaEr.ucCalcButton = false;
            this.ucFormulaEr.ucChanged = true;
            this.ucFormulaEr.ucCheckOK = true;
            this.ucFormulaEr.ucClearButton = false;
            this.ucFormulaEr.ucDataType = xmlControl.euDataType.ZUNumber;
            this.ucFormulaEr.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucFormulaEr.ucDoubleValue = 0D;
            this.ucFormulaEr.ucDoubleValueNull = double.MinValue;
            this.ucFormulaEr.ucIntValue = 0;
            this.ucFormulaEr.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFormulaEr.ucMask = "";
            this.ucFormulaEr.ucNullable = true;
            this.ucFormulaEr.ucOK = true;
            this.ucFormulaEr.ucPassMask = false;
            this.ucFormulaEr.ucReadOnly = false;
            this.ucFormulaEr.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFormulaEr.ucTextLabel = "Формула";
            this.ucFormulaEr.ucTextValue = "";
            this.ucFormulaEr.ucWidthLabel = 70;
            this.ucFormulaEr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.ucMetod);
            this.panel10.Controls.Add(this.ucMethodObr);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 193);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(794, 24);
            this.panel10.TabIndex = 57;
            // 
            // ucMetod
            // 
            this.ucMetod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMetod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMetod.Location = new System.Drawing.Point(261, 0);
            this.ucMetod.Margin = new System.Windows.Forms.Padding(4);
            this.ucMetod.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucMetod.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucMetod.Name = "ucMetod";
            this.ucMetod.Size = new System.Drawing.Size(533, 24);
            this.ucMetod.TabIndex = 56;
            this.ucMetod.ucChanged = false;
            this.ucMetod.ucClearVisible = true;
            this.ucMetod.ucEnableEdit = false;
            this.ucMetod.ucNullable = true;
            this.ucMetod.ucOK = false;
            this.ucMetod.ucReadOnly = false;
            this.ucMetod.ucSelectVisible = true;
            this.ucMetod.ucTextEmpty = true;
            this.ucMetod.ucTextLabel = "Объект культурного наследия";
            this.ucMetod.ucTextOnly = false;
            this.ucMetod.ucTextValue = "";
            this.ucMetod.ucValue = ((long)(-1));
            this.ucMetod.ucWidthLabel = 165;
            this.ucMetod.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucMetod_TextSprChangedEvent);
            this.ucMetod.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucMetod_TextSprClearEvent);
            // 
            // ucMethodObr
            // 
            this.ucMethodObr.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucMethodObr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMethodObr.Location = new System.Drawing.Point(0, 0);
            this.ucMethodObr.Margin = new System.Windows.Forms.Padding(4);
            this.ucMethodObr.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucMethodObr.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucMethodObr.Name = "ucMethodObr";
            this.ucMethodObr.Size = new System.Drawing.Size(261, 24);
            this.ucMethodObr.TabIndex = 57;
            this.ucMethodObr.ucChanged = false;
            this.ucMethodObr.ucClearVisible = true;
            this.ucMethodObr.ucEnableEdit = false;
            this.ucMethodObr.ucNullable = true;
            this.ucMethodObr.ucOK = false;
            this.ucMethodObr.ucReadOnly = false;
            this.ucMethodObr.ucSelectVisible = true;
            this.ucMethodObr.ucTextEmpty = true;
            this.ucMethodObr.ucTextLabel = "Метод образования";
            this.ucMethodObr.ucTextOnly = false;
            this.ucMethodObr.ucTextValue = "";
            this.ucMethodObr.ucValue = ((long)(-1));
            this.ucMethodObr.ucWidthLabel = 110;
            this.ucMethodObr.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucMethodObr_TextSprChangedEvent);
            this.ucMethodObr.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucMethodObr_TextSprClearEvent);
            // 
            // plFlat
            // 
            this.plFlat.BackColor = System.Drawing.SystemColors.Control;
            this.plFlat.Controls.Add(this.groupBox1);
            this.plFlat.Controls.Add(this.ucVellenixlNumberFlat);
            this.plFlat.Controls.Add(this.ucVellenixlNumberOKS);
            this.plFlat.Controls.Add(this.plRadio);
            this.plFlat.Dock = System.Windows.Forms.DockStyle.Top;
            this.plFlat.Location = new System.Drawing.Point(0, 144);
            this.plFlat.Name = "plFlat";
            this.plFlat.Size = new System.Drawing.Size(794, 49);
            this.plFlat.TabIndex = 50;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucBuildAdress);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.ucOldNumbersOKS);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(425, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(13, 11);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // ucBuildAdress
            // 
            this.ucBuildAdress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucBuildAdress.Location = new System.Drawing.Point(385, 68);
            this.ucBuildAdress.Margin = new System.Windows.Forms.Padding(4);
            this.ucBuildAdress.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucBuildAdress.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucBuildAdress.Name = "ucBuildAdress";
            this.ucBuildAdress.Size = new System.Drawing.Size(350, 24);
            this.ucBuildAdress.TabIndex = 50;
            this.ucBuildAdress.ucChanged = false;
            this.ucBuildAdress.ucClearVisible = true;
            this.ucBuildAdress.ucCODE = "";
            this.ucBuildAdress.ucDOC = "";
            this.ucBuildAdress.ucDOCId = -1;
            this.ucBuildAdress.ucDocVisible = false;
            this.ucBuildAdress.ucEnableEdit = false;
            this.ucBuildAdress.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucBuildAdress.ucNullable = true;
            this.ucBuildAdress.ucOK = false;
            this.ucBuildAdress.ucReadOnly = false;
            this.ucBuildAdress.ucTextLabel = "Адрес (местоположение)";
            this.ucBuildAdress.ucTextName = "";
            this.ucBuildAdress.ucTextOnly = false;
            this.ucBuildAdress.ucTextShort = "";
            this.ucBuildAdress.ucTextValue = "";
            this.ucBuildAdress.ucToolTipClear = "Очистить значение";
            this.ucBuildAdress.ucToolTipDoc = "Документ";
            this.ucBuildAdress.ucToolTipSelect = "Выбор из справочника";
            this.ucBuildAdress.ucWidthLabel = 150;
            this.ucBuildAdress.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucBuildAdress.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucBuildAdress_TextSprCODEChangedEvent);
            this.ucBuildAdress.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucBuildAdress_TextSprClearEvent);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(207, 62);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(244, 64);
            this.panel3.TabIndex = 50;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(25, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 39);
            this.label1.TabIndex = 49;
            this.label1.Text = "Кадастровый (или ранее присвоенный) номер объекта недвижимости, в котором расположено помещение (или адрес)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucOldNumbersOKS
            // 
            this.ucOldNumbersOKS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOldNumbersOKS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOldNumbersOKS.Location = new System.Drawing.Point(3, 16);
            this.ucOldNumbersOKS.Margin = new System.Windows.Forms.Padding(4);
            this.ucOldNumbersOKS.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucOldNumbersOKS.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucOldNumbersOKS.Name = "ucOldNumbersOKS";
            this.ucOldNumbersOKS.Size = new System.Drawing.Size(204, 24);
            this.ucOldNumbersOKS.TabIndex = 47;
            this.ucOldNumbersOKS.ucChanged = false;
            this.ucOldNumbersOKS.ucClearVisible = false;
            this.ucOldNumbersOKS.ucEnableEdit = false;
            this.ucOldNumbersOKS.ucNullable = true;
            this.ucOldNumbersOKS.ucOK = false;
            this.ucOldNumbersOKS.ucReadOnly = false;
            this.ucOldNumbersOKS.ucSelectVisible = true;
            this.ucOldNumbersOKS.ucTextEmpty = true;
            this.ucOldNumbersOKS.ucTextLabel = "Ранее присвоенные номера";
            this.ucOldNumbersOKS.ucTextOnly = false;
            this.ucOldNumbersOKS.ucTextValue = "";
            this.ucOldNumbersOKS.ucValue = ((long)(-1));
            this.ucOldNumbersOKS.ucWidthLabel = 150;
            this.ucOldNumbersOKS.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucOldNumbersOKS_TextSprChangedEvent);
            // 
            // ucVellenixlNumberFlat
            // 
            this.ucVellenixlNumberFlat.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVellenixlNumberFlat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVellenixlNumberFlat.Location = new System.Drawing.Point(25, 24);
            this.ucVellenixlNumberFlat.Margin = new System.Windows.Forms.Padding(4);
            this.ucVellenixlNumberFlat.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucVellenixlNumberFlat.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucVellenixlNumberFlat.Name = "ucVellenixlNumberFlat";
            this.ucVellenixlNumberFlat.Size = new System.Drawing.Size(769, 24);
            this.ucVellenixlNumberFlat.TabIndex = 49;
            this.ucVellenixlNumberFlat.ucChanged = false;
            this.ucVellenixlNumberFlat.ucClearVisible = false;
            this.ucVellenixlNumberFlat.ucEnableEdit = false;
            this.ucVellenixlNumberFlat.ucNullable = true;
            this.ucVellenixlNumberFlat.ucOK = false;
            this.ucVellenixlNumberFlat.ucReadOnly = false;
            this.ucVellenixlNumberFlat.ucSelectVisible = true;
            this.ucVellenixlNumberFlat.ucTextEmpty = true;
            this.ucVellenixlNumberFlat.ucTextLabel = "Кадастровый номер квартиры, в которой расположена комната";
            this.ucVellenixlNumberFlat.ucTextOnly = false;
            this.ucVellenixlNumberFlat.ucTextValue = "";
            this.ucVellenixlNumberFlat.ucValue = ((long)(-1));
            this.ucVellenixlNumberFlat.ucWidthLabel = 500;
            this.ucVellenixlNumberFlat.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucVellenixlNumberFlat_TextSprChangedEvent);
            // 
            // ucVellenixlNumberOKS
            // 
            this.ucVellenixlNumberOKS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVellenixlNumberOKS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVellenixlNumberOKS.Location = new System.Drawing.Point(25, 0);
            this.ucVellenixlNumberOKS.Margin = new System.Windows.Forms.Padding(4);
            this.ucVellenixlNumberOKS.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucVellenixlNumberOKS.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucVellenixlNumberOKS.Name = "ucVellenixlNumberOKS";
            this.ucVellenixlNumberOKS.Size = new System.Drawing.Size(769, 24);
            this.ucVellenixlNumberOKS.TabIndex = 48;
            this.ucVellenixlNumberOKS.ucChanged = false;
            this.ucVellenixlNumberOKS.ucClearVisible = false;
            this.ucVellenixlNumberOKS.ucEnableEdit = false;
            this.ucVellenixlNumberOKS.ucNullable = true;
            this.ucVellenixlNumberOKS.ucOK = false;
            this.ucVellenixlNumberOKS.ucReadOnly = false;
            this.ucVellenixlNumberOKS.ucSelectVisible = true;
            this.ucVellenixlNumberOKS.ucTextEmpty = true;
            this.ucVellenixlNumberOKS.ucTextLabel = "Кадастровый номер объекта недвижимости, в пределах которого расположено машино-место";
            this.ucVellenixlNumberOKS.ucTextOnly = false;
            this.ucVellenixlNumberOKS.ucTextValue = "";
            this.ucVellenixlNumberOKS.ucValue = ((long)(-1));
            this.ucVellenixlNumberOKS.ucWidthLabel = 500;
            this.ucVellenixlNumberOKS.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucVellenixlNumberOKS_TextSprChangedEvent);
            // 
            // plRadio
            // 
            this.plRadio.Controls.Add(this.rbParentFlat);
            this.plRadio.Controls.Add(this.rbParentOks);
            this.plRadio.Dock = System.Windows.Forms.DockStyle.Left;
            this.plRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.plRadio.Location = new System.Drawing.Point(0, 0);
            this.plRadio.Name = "plRadio";
            this.plRadio.Size = new System.Drawing.Size(25, 49);
            this.plRadio.TabIndex = 50;
            // 
            // rbParentFlat
            // 
            this.rbParentFlat.AutoSize = true;
            this.rbParentFlat.Location = new System.Drawing.Point(6, 29);
            this.rbParentFlat.Name = "rbParentFlat";
            this.rbParentFlat.Size = new System.Drawing.Size(14, 13);
            this.rbParentFlat.TabIndex = 1;
            this.rbParentFlat.UseVisualStyleBackColor = true;
            // 
            // rbParentOks
            // 
            this.rbParentOks.AutoSize = true;
            this.rbParentOks.Checked = true;
            this.rbParentOks.Location = new System.Drawing.Point(6, 6);
            this.rbParentOks.Name = "rbParentOks";
            this.rbParentOks.Size = new System.Drawing.Size(14, 13);
            this.rbParentOks.TabIndex = 0;
            this.rbParentOks.TabStop = true;
            this.rbParentOks.UseVisualStyleBackColor = true;
            this.rbParentOks.CheckedChanged += new System.EventHandler(this.rbParentOks_CheckedChanged);
            // 
            // ucOtherParentNumber
            // 
            this.ucOtherParentNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOtherParentNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOtherParentNumber.Location = new System.Drawing.Point(0, 120);
            this.ucOtherParentNumber.Margin = new System.Windows.Forms.Padding(4);
            this.ucOtherParentNumber.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucOtherParentNumber.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucOtherParentNumber.Name = "ucOtherParentNumber";
            this.ucOtherParentNumber.Size = new System.Drawing.Size(794, 24);
            this.ucOtherParentNumber.TabIndex = 55;
            this.ucOtherParentNumber.ucChanged = false;
            this.ucOtherParentNumber.ucClearVisible = false;
            this.ucOtherParentNumber.ucEnableEdit = false;
            this.ucOtherParentNumber.ucNullable = true;
            this.ucOtherParentNumber.ucOK = false;
            this.ucOtherParentNumber.ucReadOnly = false;
            this.ucOtherParentNumber.ucSelectVisible = true;
            this.ucOtherParentNumber.ucTextEmpty = true;
            this.ucOtherParentNumber.ucTextLabel = "КН иного объекта, в пределах которого расположено машино-место";
            this.ucOtherParentNumber.ucTextOnly = false;
            this.ucOtherParentNumber.ucTextValue = "";
            this.ucOtherParentNumber.ucValue = ((long)(-1));
            this.ucOtherParentNumber.ucWidthLabel = 360;
            this.ucOtherParentNumber.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucOtherParentNumber_TextSprChangedEvent);
            // 
            // ucParentNumber
            // 
            this.ucParentNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucParentNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucParentNumber.Location = new System.Drawing.Point(0, 96);
            this.ucParentNumber.Margin = new System.Windows.Forms.Padding(4);
            this.ucParentNumber.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucParentNumber.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucParentNumber.Name = "ucParentNumber";
            this.ucParentNumber.Size = new System.Drawing.Size(794, 24);
            this.ucParentNumber.TabIndex = 2;
            this.ucParentNumber.ucChanged = false;
            this.ucParentNumber.ucClearVisible = false;
            this.ucParentNumber.ucEnableEdit = false;
            this.ucParentNumber.ucNullable = true;
            this.ucParentNumber.ucOK = false;
            this.ucParentNumber.ucReadOnly = false;
            this.ucParentNumber.ucSelectVisible = true;
            this.ucParentNumber.ucTextEmpty = true;
            this.ucParentNumber.ucTextLabel = "Кадастровые номера объектов, из которых был образован объект ";
            this.ucParentNumber.ucTextOnly = false;
            this.ucParentNumber.ucTextValue = "";
            this.ucParentNumber.ucValue = ((long)(-1));
            this.ucParentNumber.ucWidthLabel = 360;
            this.ucParentNumber.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucParentNum_TextSprChangedEvent);
            // 
            // ucOldNumber
            // 
            this.ucOldNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOldNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOldNumber.Location = new System.Drawing.Point(0, 72);
            this.ucOldNumber.Margin = new System.Windows.Forms.Padding(4);
            this.ucOldNumber.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucOldNumber.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucOldNumber.Name = "ucOldNumber";
            this.ucOldNumber.Size = new System.Drawing.Size(794, 24);
            this.ucOldNumber.TabIndex = 1;
            this.ucOldNumber.ucChanged = false;
            this.ucOldNumber.ucClearVisible = false;
            this.ucOldNumber.ucEnableEdit = false;
            this.ucOldNumber.ucNullable = true;
            this.ucOldNumber.ucOK = false;
            this.ucOldNumber.ucReadOnly = false;
            this.ucOldNumber.ucSelectVisible = true;
            this.ucOldNumber.ucTextEmpty = true;
            this.ucOldNumber.ucTextLabel = "Ранее присвоенные государственные учетные номера объекта";
            this.ucOldNumber.ucTextOnly = false;
            this.ucOldNumber.ucTextValue = "";
            this.ucOldNumber.ucValue = ((long)(-1));
            this.ucOldNumber.ucWidthLabel = 360;
            this.ucOldNumber.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucPrevNumber_TextSprChangedEvent);
            // 
            // ucCadBlocks
            // 
            this.ucCadBlocks.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucCadBlocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCadBlocks.Location = new System.Drawing.Point(0, 48);
            this.ucCadBlocks.Margin = new System.Windows.Forms.Padding(4);
            this.ucCadBlocks.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucCadBlocks.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucCadBlocks.Name = "ucCadBlocks";
            this.ucCadBlocks.Size = new System.Drawing.Size(794, 24);
            this.ucCadBlocks.TabIndex = 3;
            this.ucCadBlocks.ucChanged = false;
            this.ucCadBlocks.ucClearVisible = false;
            this.ucCadBlocks.ucEnableEdit = false;
            this.ucCadBlocks.ucNullable = true;
            this.ucCadBlocks.ucOK = false;
            this.ucCadBlocks.ucReadOnly = false;
            this.ucCadBlocks.ucSelectVisible = true;
            this.ucCadBlocks.ucTextEmpty = true;
            this.ucCadBlocks.ucTextLabel = "Кадастровые кварталы в пределах которых расположен объект";
            this.ucCadBlocks.ucTextOnly = false;
            this.ucCadBlocks.ucTextValue = "";
            this.ucCadBlocks.ucValue = ((long)(-1));
            this.ucCadBlocks.ucWidthLabel = 360;
            this.ucCadBlocks.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucCadBlocks_TextSprChangedEvent);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.ucVid);
            this.panel11.Controls.Add(this.ucName);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 24);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(794, 24);
            this.panel11.TabIndex = 1;
            // 
            // ucVid
            // 
            this.ucVid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVid.Location = new System.Drawing.Point(323, 0);
            this.ucVid.Margin = new System.Windows.Forms.Padding(4);
            this.ucVid.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucVid.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucVid.Name = "ucVid";
            this.ucVid.ParentControl = null;
            this.ucVid.Size = new System.Drawing.Size(471, 24);
            this.ucVid.TabIndex = 53;
            this.ucVid.ucChanged = false;
            this.ucVid.ucCheckOK = true;
            this.ucVid.ucClearButton = false;
            this.ucVid.ucDataType = xmlControl.euDataType.ZUNumber;
            this.ucVid.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVid.ucDoubleValue = double.MinValue;
            this.ucVid.ucImageView = false;
            this.ucVid.ucIntValue = int.MinValue;
            this.ucVid.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVid.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVid.ucMask = "";
            this.ucVid.ucNullable = true;
            this.ucVid.ucOK = false;
            this.ucVid.ucPassMask = false;
            this.ucVid.ucProcentValue = int.MinValue;
            this.ucVid.ucReadOnly = false;
            this.ucVid.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVid.ucTextLabel = "Вид использования ";
            this.ucVid.ucTextValue = "";
            this.ucVid.ucWidthLabel = 130;
            this.ucVid.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.Location = new System.Drawing.Point(0, 0);
            this.ucName.Margin = new System.Windows.Forms.Padding(4);
            this.ucName.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(323, 24);
            this.ucName.TabIndex = 1;
            this.ucName.ucChanged = false;
            this.ucName.ucCheckOK = true;
            this.ucName.ucClearButton = false;
            this.ucName.ucDataType = xmlControl.euDataType.ZUNumber;
            this.ucName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucName.ucDoubleValue = double.MinValue;
            this.ucName.ucImageView = false;
            this.ucName.ucIntValue = int.MinValue;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucMask = "";
            this.ucName.ucNullable = true;
            this.ucName.ucOK = false;
            this.ucName.ucPassMask = false;
            this.ucName.ucProcentValue = int.MinValue;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Наименование";
            this.ucName.ucTextValue = "";
            this.ucName.ucWidthLabel = 130;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucZUNumber);
            this.panel2.Controls.Add(this.ucMinDown);
            this.panel2.Controls.Add(this.ucMaxUp);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(794, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucZUNumber
            // 
            this.ucZUNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucZUNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucZUNumber.Location = new System.Drawing.Point(0, 0);
            this.ucZUNumber.Margin = new System.Windows.Forms.Padding(4);
            this.ucZUNumber.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucZUNumber.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucZUNumber.Name = "ucZUNumber";
            this.ucZUNumber.ParentControl = null;
            this.ucZUNumber.Size = new System.Drawing.Size(381, 24);
            this.ucZUNumber.TabIndex = 0;
            this.ucZUNumber.ucChanged = false;
            this.ucZUNumber.ucCheckOK = true;
            this.ucZUNumber.ucClearButton = false;
            this.ucZUNumber.ucDataType = xmlControl.euDataType.dtVellenixlNumber;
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
            this.ucZUNumber.ucTextLabel = "КН объекта";
            this.ucZUNumber.ucTextValue = "";
            this.ucZUNumber.ucWidthLabel = 130;
            this.ucZUNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucMinDown
            // 
            this.ucMinDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucMinDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMinDown.Location = new System.Drawing.Point(381, 0);
            this.ucMinDown.Margin = new System.Windows.Forms.Padding(4);
            this.ucMinDown.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucMinDown.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucMinDown.Name = "ucMinDown";
            this.ucMinDown.ParentControl = null;
            this.ucMinDown.Size = new System.Drawing.Size(205, 24);
            this.ucMinDown.TabIndex = 1;
            this.ucMinDown.ucChanged = false;
            this.ucMinDown.ucCheckOK = true;
            this.ucMinDown.ucClearButton = false;
            this.ucMinDown.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucMinDown.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucMinDown.ucDoubleValue = double.MinValue;
            this.ucMinDown.ucImageView = false;
            this.ucMinDown.ucIntValue = int.MinValue;
            this.ucMinDown.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucMinDown.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMinDown.ucMask = "";
            this.ucMinDown.ucNullable = true;
            this.ucMinDown.ucOK = false;
            this.ucMinDown.ucPassMask = false;
            this.ucMinDown.ucProcentValue = int.MinValue;
            this.ucMinDown.ucReadOnly = false;
            this.ucMinDown.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMinDown.ucTextLabel = "Предельная глубина";
            this.ucMinDown.ucTextValue = "";
            this.ucMinDown.ucWidthLabel = 120;
            this.ucMinDown.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucMaxUp
            // 
            this.ucMaxUp.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucMaxUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMaxUp.Location = new System.Drawing.Point(586, 0);
            this.ucMaxUp.Margin = new System.Windows.Forms.Padding(4);
            this.ucMaxUp.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucMaxUp.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucMaxUp.Name = "ucMaxUp";
            this.ucMaxUp.ParentControl = null;
            this.ucMaxUp.Size = new System.Drawing.Size(208, 24);
            this.ucMaxUp.TabIndex = 2;
            this.ucMaxUp.ucChanged = false;
            this.ucMaxUp.ucCheckOK = true;
            this.ucMaxUp.ucClearButton = false;
            this.ucMaxUp.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucMaxUp.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucMaxUp.ucDoubleValue = double.MinValue;
            this.ucMaxUp.ucImageView = false;
            this.ucMaxUp.ucIntValue = int.MinValue;
            this.ucMaxUp.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucMaxUp.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMaxUp.ucMask = "";
            this.ucMaxUp.ucNullable = true;
            this.ucMaxUp.ucOK = false;
            this.ucMaxUp.ucPassMask = false;
            this.ucMaxUp.ucProcentValue = int.MinValue;
            this.ucMaxUp.ucReadOnly = false;
            this.ucMaxUp.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMaxUp.ucTextLabel = "Предельная высота";
            this.ucMaxUp.ucTextValue = "";
            this.ucMaxUp.ucWidthLabel = 120;
            this.ucMaxUp.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panBtn
            // 
            this.panBtn.Controls.Add(this.btCancel);
            this.panBtn.Controls.Add(this.btSave);
            this.panBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBtn.Location = new System.Drawing.Point(0, 808);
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
            // ctrlBuilding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pCmnInfo);
            this.Controls.Add(this.panBtn);
            this.Name = "ctrlBuilding";
            this.Size = new System.Drawing.Size(800, 833);
            this.pCmnInfo.ResumeLayout(false);
            this.pCmnInfo.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.gbCmnInfo.ResumeLayout(false);
            this.gbCmnInfo.PerformLayout();
            this.plFloor.ResumeLayout(false);
            this.plYear.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.plDopAdres.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.plFlat.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.plRadio.ResumeLayout(false);
            this.plRadio.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panBtn.ResumeLayout(false);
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
        private alvaVel.ucTextSpr ucOldNumber;
        private alvaVel.ucText ucZUNumber;
        private alvaVel.ucTextCalc ucSquareCorrected;
        private alvaVel.ucTextSprCODE ucAddr;
        private alvaVel.ucTextSprCODE ucAxes;
        private alvaVel.ucText ucName;
        private alvaVel.ucTextSpr ucParentNumber;
        private alvaVel.ucTextSpr ucCadBlocks;
        private alvaVel.ucTextSprCODE ucAssignation;
        private System.Windows.Forms.Panel plFloor;
        private alvaVel.ucText ucUnFloors;
        private alvaVel.ucText ucFloors;
        private System.Windows.Forms.Panel plYear;
        private alvaVel.ucText ucYearUsed;
        private alvaVel.ucText ucYearBuilt;
        private alvaVel.ucTextSprCODE ucWall;
        private alvaVel.ucTextSprCODE ucKeyParam;
        private alvaVel.ucText ucDegreeReadiness;
        private alvaVel.ucTextSpr ucOldNumbersOKS;
        private alvaVel.ucTextSpr ucVellenixlNumberOKS;
        private alvaVel.ucTextSpr ucVellenixlNumberFlat;
        private alvaVel.ucTextSprCODE ucBuildAdress;
        private kiCommonType.refPositionInObject refPositionInObject1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel plFlat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucTextSpr ucAssignationConstruction;
        private alvaVel.ucText ucAddrDate;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucText ucMinDown;
        private alvaVel.ucText ucMaxUp;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucText ucNoteZON;
        private alvaVel.ucText ucVid;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rbPrPlace;
        private System.Windows.Forms.RadioButton rbPrAdres;
        private System.Windows.Forms.Panel panel6;
        private _ctrlENKFile enkFile;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel plDopAdres;
        private _ctrlObjectAdress _ctrlObjectAdress1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel8;
        private alvaVel.ucTextCalc ucSquareError;
        private System.Windows.Forms.Panel panel9;
        private alvaVel.ucTextSpr ucOtherParentNumber;
        private System.Windows.Forms.Panel plRadio;
        private System.Windows.Forms.RadioButton rbParentFlat;
        private System.Windows.Forms.RadioButton rbParentOks;
        private alvaVel.ucTextCalc ucFormulaEr;
        private alvaVel.ucTextSpr ucMetod;
        private alvaVel.ucText ucVek;
        private System.Windows.Forms.Panel panel10;
        private alvaVel.ucTextSpr ucMethodObr;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private kiCommonType.refCompositeConstruction refCompositeConstruction1;
        private System.Windows.Forms.Panel panel11;
    }
}
