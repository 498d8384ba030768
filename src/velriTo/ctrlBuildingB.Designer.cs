namespace velriTo
{
	partial class ctrlBuildingB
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
			this.refPositionInObject1 = new kiCommonType.refPositionInObject();
			this.gbCmnInfo = new System.Windows.Forms.GroupBox();
			this.plFloor = new System.Windows.Forms.Panel();
			this.ucUnFloors = new alvaVel.ucText();
			this.ucFloors = new alvaVel.ucText();
			this.plYear = new System.Windows.Forms.Panel();
			this.ucYearUsed = new alvaVel.ucText();
			this.ucYearBuilt = new alvaVel.ucText();
			this.panel5 = new System.Windows.Forms.Panel();
			this.ucOther = new alvaVel.ucText();
			this.ucDegreeReadiness = new alvaVel.ucText();
			this.ucAssignationConstruction = new alvaVel.ucTextSpr();
			this.ucWall = new alvaVel.ucTextSprCODE();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ucAssignation = new alvaVel.ucTextSprCODE();
			this.ucAddrDate = new alvaVel.ucText();
			this.ucAddr = new alvaVel.ucTextSprCODE();
			this.ucKeyParam = new alvaVel.ucTextSprCODE();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ucAxes = new alvaVel.ucTextSprCODE();
			this.ucNoteZON = new alvaVel.ucText();
			this.ucSquareCorrected = new alvaVel.ucTextCalc();
			this.ucVellenixlNumberFlat = new alvaVel.ucTextSpr();
			this.plFlat = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ucBuildAdress = new alvaVel.ucTextSprCODE();
			this.ucOldNumbersOKS = new alvaVel.ucTextSpr();
			this.ucVellenixlNumberOKS = new alvaVel.ucTextSpr();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.ucParentNumber = new alvaVel.ucTextSpr();
			this.ucOldNumber = new alvaVel.ucTextSpr();
			this.ucCadBlocks = new alvaVel.ucTextSpr();
			this.ucVid = new alvaVel.ucText();
			this.ucName = new alvaVel.ucText();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ucMaxUp = new alvaVel.ucText();
			this.ucMinDown = new alvaVel.ucText();
			this.ucZUNumber = new alvaVel.ucText();
			this.panBtn = new System.Windows.Forms.Panel();
			this.btCancel = new System.Windows.Forms.Button();
			this.btSave = new System.Windows.Forms.Button();
			this.ttObj = new System.Windows.Forms.ToolTip(this.components);
			this.ttPrevNum = new System.Windows.Forms.ToolTip(this.components);
			this.pCmnInfo.SuspendLayout();
			this.gbCmnInfo.SuspendLayout();
			this.plFloor.SuspendLayout();
			this.plYear.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.plFlat.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel3.SuspendLayout();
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
			this.pCmnInfo.Controls.Add(this.refPositionInObject1);
			this.pCmnInfo.Controls.Add(this.gbCmnInfo);
			this.pCmnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pCmnInfo.Location = new System.Drawing.Point(0, 0);
			this.pCmnInfo.Name = "pCmnInfo";
			this.pCmnInfo.Size = new System.Drawing.Size(800, 688);
			this.pCmnInfo.TabIndex = 2;
			// 
			// refPositionInObject1
			// 
			this.refPositionInObject1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.refPositionInObject1.Location = new System.Drawing.Point(0, 548);
			this.refPositionInObject1.Margin = new System.Windows.Forms.Padding(4);
			this.refPositionInObject1.Name = "refPositionInObject1";
			this.refPositionInObject1.refEnable = false;
			this.refPositionInObject1.refTitle = "Расположение в пределах объекта недвижимости, имеющего или не имеющего этажи";
			this.refPositionInObject1.Size = new System.Drawing.Size(800, 140);
			this.refPositionInObject1.TabIndex = 2;
			this.refPositionInObject1.DataChangedEvent += new kiCommonType.UserDataChangedEventHandler(this.refPositionInObject1_DataChangedEvent);
			// 
			// gbCmnInfo
			// 
			this.gbCmnInfo.AutoSize = true;
			this.gbCmnInfo.Controls.Add(this.plFloor);
			this.gbCmnInfo.Controls.Add(this.plYear);
			this.gbCmnInfo.Controls.Add(this.panel5);
			this.gbCmnInfo.Controls.Add(this.ucAssignationConstruction);
			this.gbCmnInfo.Controls.Add(this.ucWall);
			this.gbCmnInfo.Controls.Add(this.panel1);
			this.gbCmnInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbCmnInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gbCmnInfo.Location = new System.Drawing.Point(0, 0);
			this.gbCmnInfo.Name = "gbCmnInfo";
			this.gbCmnInfo.Size = new System.Drawing.Size(800, 548);
			this.gbCmnInfo.TabIndex = 1;
			this.gbCmnInfo.TabStop = false;
			this.gbCmnInfo.Text = "Общая информация";
			// 
			// plFloor
			// 
			this.plFloor.Controls.Add(this.ucUnFloors);
			this.plFloor.Controls.Add(this.ucFloors);
			this.plFloor.Dock = System.Windows.Forms.DockStyle.Top;
			this.plFloor.Location = new System.Drawing.Point(3, 521);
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
			this.ucUnFloors.ucDataType = xmlControl.euDataType.dtText;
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
			this.ucFloors.ucDataType = xmlControl.euDataType.dtText;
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
			this.plYear.Controls.Add(this.ucYearUsed);
			this.plYear.Controls.Add(this.ucYearBuilt);
			this.plYear.Dock = System.Windows.Forms.DockStyle.Top;
			this.plYear.Location = new System.Drawing.Point(3, 497);
			this.plYear.Name = "plYear";
			this.plYear.Size = new System.Drawing.Size(794, 24);
			this.plYear.TabIndex = 39;
			this.plYear.Resize += new System.EventHandler(this.panel3_Resize);
			// 
			// ucYearUsed
			// 
			this.ucYearUsed.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucYearUsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucYearUsed.Location = new System.Drawing.Point(406, 0);
			this.ucYearUsed.Margin = new System.Windows.Forms.Padding(4);
			this.ucYearUsed.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucYearUsed.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucYearUsed.Name = "ucYearUsed";
			this.ucYearUsed.ParentControl = null;
			this.ucYearUsed.Size = new System.Drawing.Size(388, 24);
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
			this.ucYearUsed.ucWidthLabel = 180;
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
			this.ucYearBuilt.Size = new System.Drawing.Size(406, 24);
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
			// panel5
			// 
			this.panel5.Controls.Add(this.ucOther);
			this.panel5.Controls.Add(this.ucDegreeReadiness);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(3, 468);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(794, 29);
			this.panel5.TabIndex = 49;
			// 
			// ucOther
			// 
			this.ucOther.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucOther.Location = new System.Drawing.Point(0, 0);
			this.ucOther.Margin = new System.Windows.Forms.Padding(4);
			this.ucOther.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucOther.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucOther.Name = "ucOther";
			this.ucOther.ParentControl = null;
			this.ucOther.Size = new System.Drawing.Size(560, 24);
			this.ucOther.TabIndex = 48;
			this.ucOther.ucChanged = false;
			this.ucOther.ucCheckOK = true;
			this.ucOther.ucClearButton = false;
			this.ucOther.ucDataType = xmlControl.euDataType.dtText;
			this.ucOther.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucOther.ucDoubleValue = double.MinValue;
			this.ucOther.ucImageView = false;
			this.ucOther.ucIntValue = int.MinValue;
			this.ucOther.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucOther.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucOther.ucMask = "";
			this.ucOther.ucNullable = true;
			this.ucOther.ucOK = false;
			this.ucOther.ucPassMask = false;
			this.ucOther.ucProcentValue = int.MinValue;
			this.ucOther.ucReadOnly = false;
			this.ucOther.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucOther.ucTextLabel = "Иные сведения";
			this.ucOther.ucTextValue = "";
			this.ucOther.ucWidthLabel = 130;
			this.ucOther.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			// 
			// ucDegreeReadiness
			// 
			this.ucDegreeReadiness.Dock = System.Windows.Forms.DockStyle.Right;
			this.ucDegreeReadiness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDegreeReadiness.Location = new System.Drawing.Point(560, 0);
			this.ucDegreeReadiness.Margin = new System.Windows.Forms.Padding(4);
			this.ucDegreeReadiness.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucDegreeReadiness.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucDegreeReadiness.Name = "ucDegreeReadiness";
			this.ucDegreeReadiness.ParentControl = null;
			this.ucDegreeReadiness.Size = new System.Drawing.Size(234, 24);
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
			// ucAssignationConstruction
			// 
			this.ucAssignationConstruction.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucAssignationConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucAssignationConstruction.Location = new System.Drawing.Point(3, 444);
			this.ucAssignationConstruction.Margin = new System.Windows.Forms.Padding(4);
			this.ucAssignationConstruction.MaximumSize = new System.Drawing.Size(2333, 24);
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
			this.ucAssignationConstruction.ucWidthLabel = 130;
			this.ucAssignationConstruction.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucAssignationConstruction.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucAssignationConstruction_TextSprChangedEvent);
			// 
			// ucWall
			// 
			this.ucWall.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucWall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucWall.Location = new System.Drawing.Point(3, 420);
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
			this.ucWall.ucWidthLabel = 130;
			this.ucWall.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucWall.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucWall_TextSprCODEChangedEvent);
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.ucAssignation);
			this.panel1.Controls.Add(this.ucAddrDate);
			this.panel1.Controls.Add(this.ucAddr);
			this.panel1.Controls.Add(this.ucKeyParam);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.ucSquareCorrected);
			this.panel1.Controls.Add(this.ucVellenixlNumberFlat);
			this.panel1.Controls.Add(this.plFlat);
			this.panel1.Controls.Add(this.ucParentNumber);
			this.panel1.Controls.Add(this.ucOldNumber);
			this.panel1.Controls.Add(this.ucCadBlocks);
			this.panel1.Controls.Add(this.ucVid);
			this.panel1.Controls.Add(this.ucName);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(794, 404);
			this.panel1.TabIndex = 38;
			// 
			// ucAssignation
			// 
			this.ucAssignation.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucAssignation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucAssignation.Location = new System.Drawing.Point(0, 380);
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
			this.ucAssignation.ucWidthLabel = 130;
			this.ucAssignation.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucAssignation.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAssignation_TextSprCODEChangedEvent);
			// 
			// ucAddrDate
			// 
			this.ucAddrDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucAddrDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucAddrDate.Location = new System.Drawing.Point(0, 356);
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
			// ucAddr
			// 
			this.ucAddr.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucAddr.Location = new System.Drawing.Point(0, 332);
			this.ucAddr.Margin = new System.Windows.Forms.Padding(4);
			this.ucAddr.MaximumSize = new System.Drawing.Size(3176, 24);
			this.ucAddr.MinimumSize = new System.Drawing.Size(238, 24);
			this.ucAddr.Name = "ucAddr";
			this.ucAddr.Size = new System.Drawing.Size(794, 24);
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
			this.ucAddr.ucTextLabel = "Адрес";
			this.ucAddr.ucTextName = "";
			this.ucAddr.ucTextOnly = false;
			this.ucAddr.ucTextShort = "";
			this.ucAddr.ucTextValue = "";
			this.ucAddr.ucToolTipClear = "Очистить значение";
			this.ucAddr.ucToolTipDoc = "Документ";
			this.ucAddr.ucToolTipSelect = "Выбор из справочника";
			this.ucAddr.ucWidthLabel = 130;
			this.ucAddr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucAddr.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAddr_TextSprCODEChangedEvent);
			this.ucAddr.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucAddr_TextSprClearEvent);
			this.ucAddr.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucAddr_TextSprSelectDocEvent);
			// 
			// ucKeyParam
			// 
			this.ucKeyParam.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucKeyParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucKeyParam.Location = new System.Drawing.Point(0, 308);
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
			this.ucKeyParam.ucDocVisible = false;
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
			this.ucKeyParam.ucToolTipDoc = "Документ";
			this.ucKeyParam.ucToolTipSelect = "Выбор из справочника";
			this.ucKeyParam.ucWidthLabel = 130;
			this.ucKeyParam.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucKeyParam.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucKeyParam_TextSprCODEChangedEvent);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.ucAxes);
			this.panel4.Controls.Add(this.ucNoteZON);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 284);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(794, 24);
			this.panel4.TabIndex = 52;
			// 
			// ucAxes
			// 
			this.ucAxes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucAxes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucAxes.Location = new System.Drawing.Point(0, 0);
			this.ucAxes.Margin = new System.Windows.Forms.Padding(4);
			this.ucAxes.MaximumSize = new System.Drawing.Size(2722, 24);
			this.ucAxes.MinimumSize = new System.Drawing.Size(204, 24);
			this.ucAxes.Name = "ucAxes";
			this.ucAxes.Size = new System.Drawing.Size(607, 24);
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
			this.ucAxes.ucWidthLabel = 130;
			this.ucAxes.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucAxes.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAxes_TextSprCODEChangedEvent);
			// 
			// ucNoteZON
			// 
			this.ucNoteZON.Dock = System.Windows.Forms.DockStyle.Right;
			this.ucNoteZON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucNoteZON.Location = new System.Drawing.Point(607, 0);
			this.ucNoteZON.Margin = new System.Windows.Forms.Padding(4);
			this.ucNoteZON.MaximumSize = new System.Drawing.Size(3176, 24);
			this.ucNoteZON.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucNoteZON.Name = "ucNoteZON";
			this.ucNoteZON.ParentControl = null;
			this.ucNoteZON.Size = new System.Drawing.Size(187, 24);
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
			this.ucNoteZON.ucWidthLabel = 60;
			this.ucNoteZON.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			// 
			// ucSquareCorrected
			// 
			this.ucSquareCorrected.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucSquareCorrected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucSquareCorrected.Location = new System.Drawing.Point(0, 260);
			this.ucSquareCorrected.Margin = new System.Windows.Forms.Padding(4);
			this.ucSquareCorrected.MaximumSize = new System.Drawing.Size(2722, 24);
			this.ucSquareCorrected.MinimumSize = new System.Drawing.Size(204, 24);
			this.ucSquareCorrected.Name = "ucSquareCorrected";
			this.ucSquareCorrected.ParentControl = null;
			this.ucSquareCorrected.Size = new System.Drawing.Size(794, 24);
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
			this.ucSquareCorrected.ucWidthLabel = 130;
			this.ucSquareCorrected.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucSquareCorrected.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSquareCorrected_TextSprChangedEvent);
			// 
			// ucVellenixlNumberFlat
			// 
			this.ucVellenixlNumberFlat.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucVellenixlNumberFlat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucVellenixlNumberFlat.Location = new System.Drawing.Point(0, 236);
			this.ucVellenixlNumberFlat.Margin = new System.Windows.Forms.Padding(4);
			this.ucVellenixlNumberFlat.MaximumSize = new System.Drawing.Size(2722, 24);
			this.ucVellenixlNumberFlat.MinimumSize = new System.Drawing.Size(204, 24);
			this.ucVellenixlNumberFlat.Name = "ucVellenixlNumberFlat";
			this.ucVellenixlNumberFlat.Size = new System.Drawing.Size(794, 24);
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
			this.ucVellenixlNumberFlat.ucWidthLabel = 350;
			this.ucVellenixlNumberFlat.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucVellenixlNumberFlat_TextSprChangedEvent);
			// 
			// plFlat
			// 
			this.plFlat.BackColor = System.Drawing.SystemColors.Control;
			this.plFlat.Controls.Add(this.groupBox1);
			this.plFlat.Controls.Add(this.panel3);
			this.plFlat.Dock = System.Windows.Forms.DockStyle.Top;
			this.plFlat.Location = new System.Drawing.Point(0, 144);
			this.plFlat.Name = "plFlat";
			this.plFlat.Size = new System.Drawing.Size(794, 92);
			this.plFlat.TabIndex = 50;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ucBuildAdress);
			this.groupBox1.Controls.Add(this.ucOldNumbersOKS);
			this.groupBox1.Controls.Add(this.ucVellenixlNumberOKS);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox1.Location = new System.Drawing.Point(197, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(597, 92);
			this.groupBox1.TabIndex = 48;
			this.groupBox1.TabStop = false;
			// 
			// ucBuildAdress
			// 
			this.ucBuildAdress.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucBuildAdress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucBuildAdress.Location = new System.Drawing.Point(3, 64);
			this.ucBuildAdress.Margin = new System.Windows.Forms.Padding(4);
			this.ucBuildAdress.MaximumSize = new System.Drawing.Size(3176, 24);
			this.ucBuildAdress.MinimumSize = new System.Drawing.Size(238, 24);
			this.ucBuildAdress.Name = "ucBuildAdress";
			this.ucBuildAdress.Size = new System.Drawing.Size(591, 24);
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
			// ucOldNumbersOKS
			// 
			this.ucOldNumbersOKS.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucOldNumbersOKS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucOldNumbersOKS.Location = new System.Drawing.Point(3, 40);
			this.ucOldNumbersOKS.Margin = new System.Windows.Forms.Padding(4);
			this.ucOldNumbersOKS.MaximumSize = new System.Drawing.Size(2722, 24);
			this.ucOldNumbersOKS.MinimumSize = new System.Drawing.Size(204, 24);
			this.ucOldNumbersOKS.Name = "ucOldNumbersOKS";
			this.ucOldNumbersOKS.Size = new System.Drawing.Size(591, 24);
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
			// ucVellenixlNumberOKS
			// 
			this.ucVellenixlNumberOKS.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucVellenixlNumberOKS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucVellenixlNumberOKS.Location = new System.Drawing.Point(3, 16);
			this.ucVellenixlNumberOKS.Margin = new System.Windows.Forms.Padding(4);
			this.ucVellenixlNumberOKS.MaximumSize = new System.Drawing.Size(2722, 24);
			this.ucVellenixlNumberOKS.MinimumSize = new System.Drawing.Size(204, 24);
			this.ucVellenixlNumberOKS.Name = "ucVellenixlNumberOKS";
			this.ucVellenixlNumberOKS.Size = new System.Drawing.Size(591, 24);
			this.ucVellenixlNumberOKS.TabIndex = 48;
			this.ucVellenixlNumberOKS.ucChanged = false;
			this.ucVellenixlNumberOKS.ucClearVisible = false;
			this.ucVellenixlNumberOKS.ucEnableEdit = false;
			this.ucVellenixlNumberOKS.ucNullable = true;
			this.ucVellenixlNumberOKS.ucOK = false;
			this.ucVellenixlNumberOKS.ucReadOnly = false;
			this.ucVellenixlNumberOKS.ucSelectVisible = true;
			this.ucVellenixlNumberOKS.ucTextEmpty = true;
			this.ucVellenixlNumberOKS.ucTextLabel = "Кадастровый номер";
			this.ucVellenixlNumberOKS.ucTextOnly = false;
			this.ucVellenixlNumberOKS.ucTextValue = "";
			this.ucVellenixlNumberOKS.ucValue = ((long)(-1));
			this.ucVellenixlNumberOKS.ucWidthLabel = 150;
			this.ucVellenixlNumberOKS.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucVellenixlNumberOKS_TextSprChangedEvent);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(197, 92);
			this.panel3.TabIndex = 50;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(197, 92);
			this.label1.TabIndex = 49;
			this.label1.Text = "Кадастровый (или ранее присвоенный) номер объекта недвижимости, в котором расположено помещение (или адрес)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucParentNumber
			// 
			this.ucParentNumber.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucParentNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucParentNumber.Location = new System.Drawing.Point(0, 120);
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
			this.ucParentNumber.ucWidthLabel = 350;
			this.ucParentNumber.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucParentNum_TextSprChangedEvent);
			// 
			// ucOldNumber
			// 
			this.ucOldNumber.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucOldNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucOldNumber.Location = new System.Drawing.Point(0, 96);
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
			this.ucOldNumber.ucWidthLabel = 350;
			this.ucOldNumber.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucPrevNumber_TextSprChangedEvent);
			// 
			// ucCadBlocks
			// 
			this.ucCadBlocks.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucCadBlocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucCadBlocks.Location = new System.Drawing.Point(0, 72);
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
			this.ucCadBlocks.ucWidthLabel = 350;
			this.ucCadBlocks.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucCadBlocks_TextSprChangedEvent);
			// 
			// ucVid
			// 
			this.ucVid.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucVid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucVid.Location = new System.Drawing.Point(0, 48);
			this.ucVid.Margin = new System.Windows.Forms.Padding(4);
			this.ucVid.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucVid.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucVid.Name = "ucVid";
			this.ucVid.ParentControl = null;
			this.ucVid.Size = new System.Drawing.Size(794, 24);
			this.ucVid.TabIndex = 53;
			this.ucVid.ucChanged = false;
			this.ucVid.ucCheckOK = true;
			this.ucVid.ucClearButton = false;
			this.ucVid.ucDataType = xmlControl.euDataType.dtText;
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
			this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucName.Location = new System.Drawing.Point(0, 24);
			this.ucName.Margin = new System.Windows.Forms.Padding(4);
			this.ucName.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucName.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucName.Name = "ucName";
			this.ucName.ParentControl = null;
			this.ucName.Size = new System.Drawing.Size(794, 24);
			this.ucName.TabIndex = 1;
			this.ucName.ucChanged = false;
			this.ucName.ucCheckOK = true;
			this.ucName.ucClearButton = false;
			this.ucName.ucDataType = xmlControl.euDataType.dtText;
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
			this.panel2.Controls.Add(this.ucMaxUp);
			this.panel2.Controls.Add(this.ucMinDown);
			this.panel2.Controls.Add(this.ucZUNumber);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(794, 24);
			this.panel2.TabIndex = 0;
			// 
			// ucMaxUp
			// 
			this.ucMaxUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucMaxUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucMaxUp.Location = new System.Drawing.Point(540, 0);
			this.ucMaxUp.Margin = new System.Windows.Forms.Padding(4);
			this.ucMaxUp.MaximumSize = new System.Drawing.Size(3176, 24);
			this.ucMaxUp.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucMaxUp.Name = "ucMaxUp";
			this.ucMaxUp.ParentControl = null;
			this.ucMaxUp.Size = new System.Drawing.Size(254, 24);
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
			// ucMinDown
			// 
			this.ucMinDown.Dock = System.Windows.Forms.DockStyle.Left;
			this.ucMinDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucMinDown.Location = new System.Drawing.Point(355, 0);
			this.ucMinDown.Margin = new System.Windows.Forms.Padding(4);
			this.ucMinDown.MaximumSize = new System.Drawing.Size(3176, 24);
			this.ucMinDown.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucMinDown.Name = "ucMinDown";
			this.ucMinDown.ParentControl = null;
			this.ucMinDown.Size = new System.Drawing.Size(185, 24);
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
			// ucZUNumber
			// 
			this.ucZUNumber.Dock = System.Windows.Forms.DockStyle.Left;
			this.ucZUNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucZUNumber.Location = new System.Drawing.Point(0, 0);
			this.ucZUNumber.Margin = new System.Windows.Forms.Padding(4);
			this.ucZUNumber.MaximumSize = new System.Drawing.Size(3176, 24);
			this.ucZUNumber.MinimumSize = new System.Drawing.Size(238, 24);
			this.ucZUNumber.Name = "ucZUNumber";
			this.ucZUNumber.ParentControl = null;
			this.ucZUNumber.Size = new System.Drawing.Size(355, 24);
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
			// panBtn
			// 
			this.panBtn.Controls.Add(this.btCancel);
			this.panBtn.Controls.Add(this.btSave);
			this.panBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBtn.Location = new System.Drawing.Point(0, 688);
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
			// ctrlBuildingB
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pCmnInfo);
			this.Controls.Add(this.panBtn);
			this.Name = "ctrlBuildingB";
			this.Size = new System.Drawing.Size(800, 713);
			this.pCmnInfo.ResumeLayout(false);
			this.pCmnInfo.PerformLayout();
			this.gbCmnInfo.ResumeLayout(false);
			this.gbCmnInfo.PerformLayout();
			this.plFloor.ResumeLayout(false);
			this.plYear.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.plFlat.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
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
		private alvaVel.ucText ucOther;
	}
}
