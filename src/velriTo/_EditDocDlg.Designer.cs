namespace velriTo
{
	partial class _EditDocDlg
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_EditDocDlg));
			this.cbInclude = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.ttDoc = new System.Windows.Forms.ToolTip(this.components);
			this.cbInMPlan = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ucPages = new alvaVel.ucText();
			this.ucSource = new alvaVel.ucText();
			this.ucImagePath = new alvaVel.ucTextSprCODE();
			this.ucIssueOrg = new alvaVel.ucTextSpr();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ucStartDate = new alvaVel.ucText();
			this.panel5 = new System.Windows.Forms.Panel();
			this.ucDocDate = new alvaVel.ucText();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ucDocNum = new alvaVel.ucText();
			this.panel3 = new System.Windows.Forms.Panel();
			this.ucDocSeries = new alvaVel.ucText();
			this.ucDocName = new alvaVel.ucMemoSpr();
			this.ucVid = new alvaVel.ucTextSpr();
			this.ucTypeDocName = new alvaVel.ucTextSpr();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.ucUpdate = new alvaVel.ucText();
			this.ucCreate = new alvaVel.ucText();
			this.panel8 = new System.Windows.Forms.Panel();
			this.ucScale = new alvaVel.ucText();
			this.cbDeclaration = new System.Windows.Forms.CheckBox();
			this.cbSoglasovanie = new System.Windows.Forms.CheckBox();
			this.cbECP = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.krSchemeDisposition = new System.Windows.Forms.CheckBox();
			this.krSchemeGeodesicPlotting = new System.Windows.Forms.CheckBox();
			this.krConclusionsCommission = new System.Windows.Forms.CheckBox();
			this.krAgreementDocument = new System.Windows.Forms.CheckBox();
			this.krUnderlyingDocument = new System.Windows.Forms.CheckBox();
			this.krApprovalDocument = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbInclude
			// 
			this.cbInclude.AutoSize = true;
			this.cbInclude.Location = new System.Drawing.Point(6, 56);
			this.cbInclude.Name = "cbInclude";
			this.cbInclude.Size = new System.Drawing.Size(229, 17);
			this.cbInclude.TabIndex = 24;
			this.cbInclude.Text = "Добавить документ в исходные данные";
			this.cbInclude.UseVisualStyleBackColor = true;
			this.cbInclude.Click += new System.EventHandler(this.cbInclude_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(515, 492);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 23);
			this.btnCancel.TabIndex = 26;
			this.btnCancel.Text = "Отменить";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(412, 492);
			this.btnSave.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(100, 23);
			this.btnSave.TabIndex = 25;
			this.btnSave.Text = "Сохранить";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// ttDoc
			// 
			this.ttDoc.IsBalloon = true;
			this.ttDoc.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.ttDoc.ToolTipTitle = "Документы";
			// 
			// cbInMPlan
			// 
			this.cbInMPlan.AutoSize = true;
			this.cbInMPlan.Location = new System.Drawing.Point(6, 38);
			this.cbInMPlan.Name = "cbInMPlan";
			this.cbInMPlan.Size = new System.Drawing.Size(201, 17);
			this.cbInMPlan.TabIndex = 23;
			this.cbInMPlan.Text = "Добавить документ в приложение";
			this.cbInMPlan.UseVisualStyleBackColor = true;
			this.cbInMPlan.Click += new System.EventHandler(this.cbInclude_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ucPages);
			this.panel1.Controls.Add(this.ucSource);
			this.panel1.Controls.Add(this.ucImagePath);
			this.panel1.Controls.Add(this.ucIssueOrg);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.ucDocName);
			this.panel1.Controls.Add(this.ucVid);
			this.panel1.Controls.Add(this.ucTypeDocName);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.panel1.Location = new System.Drawing.Point(3, 16);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(5);
			this.panel1.Size = new System.Drawing.Size(612, 269);
			this.panel1.TabIndex = 29;
			// 
			// ucPages
			// 
			this.ucPages.Dock = System.Windows.Forms.DockStyle.Left;
			this.ucPages.Location = new System.Drawing.Point(5, 233);
			this.ucPages.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucPages.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucPages.Name = "ucPages";
			this.ucPages.ParentControl = null;
			this.ucPages.Size = new System.Drawing.Size(218, 24);
			this.ucPages.TabIndex = 37;
			this.ucPages.ucChanged = true;
			this.ucPages.ucCheckOK = true;
			this.ucPages.ucClearButton = false;
			this.ucPages.ucDataType = xmlControl.euDataType.dtInt;
			this.ucPages.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucPages.ucDoubleValue = double.MinValue;
			this.ucPages.ucImageView = false;
			this.ucPages.ucIntValue = 0;
			this.ucPages.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucPages.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucPages.ucMask = "";
			this.ucPages.ucNullable = false;
			this.ucPages.ucOK = true;
			this.ucPages.ucPassMask = false;
			this.ucPages.ucProcentValue = int.MinValue;
			this.ucPages.ucReadOnly = false;
			this.ucPages.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucPages.ucTextLabel = "Кол-во листов";
			this.ucPages.ucTextValue = "0";
			this.ucPages.ucWidthLabel = 100;
			this.ucPages.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			// 
			// ucSource
			// 
			this.ucSource.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucSource.Location = new System.Drawing.Point(5, 209);
			this.ucSource.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucSource.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucSource.Name = "ucSource";
			this.ucSource.ParentControl = null;
			this.ucSource.Size = new System.Drawing.Size(602, 24);
			this.ucSource.TabIndex = 36;
			this.ucSource.ucChanged = false;
			this.ucSource.ucCheckOK = true;
			this.ucSource.ucClearButton = false;
			this.ucSource.ucDataType = xmlControl.euDataType.dtText;
			this.ucSource.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucSource.ucDoubleValue = double.MinValue;
			this.ucSource.ucImageView = false;
			this.ucSource.ucIntValue = int.MinValue;
			this.ucSource.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucSource.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucSource.ucMask = "";
			this.ucSource.ucNullable = true;
			this.ucSource.ucOK = false;
			this.ucSource.ucPassMask = false;
			this.ucSource.ucProcentValue = int.MinValue;
			this.ucSource.ucReadOnly = false;
			this.ucSource.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucSource.ucTextLabel = "Публикация";
			this.ucSource.ucTextValue = "";
			this.ucSource.ucWidthLabel = 100;
			this.ucSource.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			// 
			// ucImagePath
			// 
			this.ucImagePath.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucImagePath.Location = new System.Drawing.Point(5, 185);
			this.ucImagePath.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucImagePath.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucImagePath.Name = "ucImagePath";
			this.ucImagePath.Size = new System.Drawing.Size(602, 24);
			this.ucImagePath.TabIndex = 35;
			this.ucImagePath.ucChanged = false;
			this.ucImagePath.ucClearVisible = true;
			this.ucImagePath.ucCODE = "";
			this.ucImagePath.ucDOC = "";
			this.ucImagePath.ucDOCId = -1;
			this.ucImagePath.ucDocVisible = true;
			this.ucImagePath.ucEnableEdit = false;
			this.ucImagePath.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucImagePath.ucNullable = true;
			this.ucImagePath.ucOK = false;
			this.ucImagePath.ucReadOnly = false;
			this.ucImagePath.ucTextLabel = "Путь к эл. образу";
			this.ucImagePath.ucTextName = "";
			this.ucImagePath.ucTextOnly = false;
			this.ucImagePath.ucTextShort = "";
			this.ucImagePath.ucTextValue = "";
			this.ucImagePath.ucToolTipClear = "Очистить значение";
			this.ucImagePath.ucToolTipDoc = "Просмотр документа";
			this.ucImagePath.ucToolTipSelect = "Выбор";
			this.ucImagePath.ucWidthLabel = 100;
			this.ucImagePath.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			this.ucImagePath.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucTextSprCODE1_TextSprCODEChangedEvent);
			this.ucImagePath.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucImagePath_TextSprClearEvent);
			this.ucImagePath.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucImagePath_TextSprSelectDocEvent);
			// 
			// ucIssueOrg
			// 
			this.ucIssueOrg.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucIssueOrg.Location = new System.Drawing.Point(5, 161);
			this.ucIssueOrg.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucIssueOrg.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucIssueOrg.Name = "ucIssueOrg";
			this.ucIssueOrg.Size = new System.Drawing.Size(602, 24);
			this.ucIssueOrg.TabIndex = 32;
			this.ucIssueOrg.ucChanged = false;
			this.ucIssueOrg.ucClearVisible = true;
			this.ucIssueOrg.ucEnableEdit = true;
			this.ucIssueOrg.ucNullable = true;
			this.ucIssueOrg.ucOK = false;
			this.ucIssueOrg.ucReadOnly = false;
			this.ucIssueOrg.ucSelectVisible = true;
			this.ucIssueOrg.ucTextEmpty = true;
			this.ucIssueOrg.ucTextLabel = "Выдан";
			this.ucIssueOrg.ucTextOnly = false;
			this.ucIssueOrg.ucTextValue = "";
			this.ucIssueOrg.ucValue = ((long)(-1));
			this.ucIssueOrg.ucWidthLabel = 100;
			this.ucIssueOrg.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucIssueOrg_TextChangedEvent);
			this.ucIssueOrg.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucIssueOrg_TextSprChangedEvent);
			this.ucIssueOrg.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucIssueOrg_TextSprClearEvent);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.ucStartDate);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Controls.Add(this.ucDocDate);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(5, 137);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(602, 24);
			this.panel4.TabIndex = 31;
			// 
			// ucStartDate
			// 
			this.ucStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucStartDate.Location = new System.Drawing.Point(218, 0);
			this.ucStartDate.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucStartDate.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucStartDate.Name = "ucStartDate";
			this.ucStartDate.ParentControl = null;
			this.ucStartDate.Size = new System.Drawing.Size(335, 24);
			this.ucStartDate.TabIndex = 1;
			this.ucStartDate.ucChanged = false;
			this.ucStartDate.ucCheckOK = true;
			this.ucStartDate.ucClearButton = false;
			this.ucStartDate.ucDataType = xmlControl.euDataType.dtDate;
			this.ucStartDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucStartDate.ucDoubleValue = double.MinValue;
			this.ucStartDate.ucImageView = false;
			this.ucStartDate.ucIntValue = int.MinValue;
			this.ucStartDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucStartDate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucStartDate.ucMask = "";
			this.ucStartDate.ucNullable = true;
			this.ucStartDate.ucOK = false;
			this.ucStartDate.ucPassMask = false;
			this.ucStartDate.ucProcentValue = int.MinValue;
			this.ucStartDate.ucReadOnly = false;
			this.ucStartDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucStartDate.ucTextLabel = "Дата вступления в силу";
			this.ucStartDate.ucTextValue = "";
			this.ucStartDate.ucWidthLabel = 130;
			this.ucStartDate.Visible = false;
			this.ucStartDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(553, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(49, 24);
			this.panel5.TabIndex = 2;
			// 
			// ucDocDate
			// 
			this.ucDocDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.ucDocDate.Location = new System.Drawing.Point(0, 0);
			this.ucDocDate.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucDocDate.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucDocDate.Name = "ucDocDate";
			this.ucDocDate.ParentControl = null;
			this.ucDocDate.Size = new System.Drawing.Size(218, 24);
			this.ucDocDate.TabIndex = 0;
			this.ucDocDate.ucChanged = false;
			this.ucDocDate.ucCheckOK = true;
			this.ucDocDate.ucClearButton = false;
			this.ucDocDate.ucDataType = xmlControl.euDataType.dtDate;
			this.ucDocDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDocDate.ucDoubleValue = double.MinValue;
			this.ucDocDate.ucImageView = false;
			this.ucDocDate.ucIntValue = int.MinValue;
			this.ucDocDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucDocDate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDocDate.ucMask = "";
			this.ucDocDate.ucNullable = true;
			this.ucDocDate.ucOK = false;
			this.ucDocDate.ucPassMask = false;
			this.ucDocDate.ucProcentValue = int.MinValue;
			this.ucDocDate.ucReadOnly = false;
			this.ucDocDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDocDate.ucTextLabel = "Дата документа";
			this.ucDocDate.ucTextValue = "";
			this.ucDocDate.ucWidthLabel = 100;
			this.ucDocDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ucDocNum);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.ucDocSeries);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(5, 113);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(602, 24);
			this.panel2.TabIndex = 30;
			// 
			// ucDocNum
			// 
			this.ucDocNum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucDocNum.Location = new System.Drawing.Point(218, 0);
			this.ucDocNum.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucDocNum.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucDocNum.Name = "ucDocNum";
			this.ucDocNum.ParentControl = null;
			this.ucDocNum.Size = new System.Drawing.Size(335, 24);
			this.ucDocNum.TabIndex = 1;
			this.ucDocNum.ucChanged = false;
			this.ucDocNum.ucCheckOK = true;
			this.ucDocNum.ucClearButton = false;
			this.ucDocNum.ucDataType = xmlControl.euDataType.dtText;
			this.ucDocNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDocNum.ucDoubleValue = double.MinValue;
			this.ucDocNum.ucImageView = false;
			this.ucDocNum.ucIntValue = int.MinValue;
			this.ucDocNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucDocNum.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDocNum.ucMask = "";
			this.ucDocNum.ucNullable = true;
			this.ucDocNum.ucOK = false;
			this.ucDocNum.ucPassMask = false;
			this.ucDocNum.ucProcentValue = int.MinValue;
			this.ucDocNum.ucReadOnly = false;
			this.ucDocNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDocNum.ucTextLabel = "Номер документа";
			this.ucDocNum.ucTextValue = "";
			this.ucDocNum.ucWidthLabel = 130;
			this.ucDocNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(553, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(49, 24);
			this.panel3.TabIndex = 2;
			// 
			// ucDocSeries
			// 
			this.ucDocSeries.Dock = System.Windows.Forms.DockStyle.Left;
			this.ucDocSeries.Location = new System.Drawing.Point(0, 0);
			this.ucDocSeries.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucDocSeries.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucDocSeries.Name = "ucDocSeries";
			this.ucDocSeries.ParentControl = null;
			this.ucDocSeries.Size = new System.Drawing.Size(218, 24);
			this.ucDocSeries.TabIndex = 0;
			this.ucDocSeries.ucChanged = false;
			this.ucDocSeries.ucCheckOK = true;
			this.ucDocSeries.ucClearButton = false;
			this.ucDocSeries.ucDataType = xmlControl.euDataType.dtText;
			this.ucDocSeries.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDocSeries.ucDoubleValue = double.MinValue;
			this.ucDocSeries.ucImageView = false;
			this.ucDocSeries.ucIntValue = int.MinValue;
			this.ucDocSeries.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucDocSeries.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDocSeries.ucMask = "";
			this.ucDocSeries.ucNullable = true;
			this.ucDocSeries.ucOK = false;
			this.ucDocSeries.ucPassMask = false;
			this.ucDocSeries.ucProcentValue = int.MinValue;
			this.ucDocSeries.ucReadOnly = false;
			this.ucDocSeries.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDocSeries.ucTextLabel = "Серия документа";
			this.ucDocSeries.ucTextValue = "";
			this.ucDocSeries.ucWidthLabel = 100;
			this.ucDocSeries.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			// 
			// ucDocName
			// 
			this.ucDocName.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucDocName.Location = new System.Drawing.Point(5, 53);
			this.ucDocName.MaximumSize = new System.Drawing.Size(2000, 100);
			this.ucDocName.MinimumSize = new System.Drawing.Size(150, 60);
			this.ucDocName.Name = "ucDocName";
			this.ucDocName.Size = new System.Drawing.Size(602, 60);
			this.ucDocName.TabIndex = 29;
			this.ucDocName.ucChanged = false;
			this.ucDocName.ucEnableEdit = true;
			this.ucDocName.ucNullable = false;
			this.ucDocName.ucOK = false;
			this.ucDocName.ucReadOnly = false;
			this.ucDocName.ucScrollBars = System.Windows.Forms.ScrollBars.None;
			this.ucDocName.ucTextLabel = "Название";
			this.ucDocName.ucTextOnly = false;
			this.ucDocName.ucTextValue = "";
			this.ucDocName.ucValue = ((long)(-1));
			this.ucDocName.ucVisibleMenu = true;
			this.ucDocName.ucWidthLabel = 100;
			this.ucDocName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDocName_TextChangedEvent);
			this.ucDocName.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDocName_TextSprChangedEvent);
			this.ucDocName.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucDocName_TextSprClearEvent);
			// 
			// ucVid
			// 
			this.ucVid.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucVid.Location = new System.Drawing.Point(5, 29);
			this.ucVid.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucVid.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucVid.Name = "ucVid";
			this.ucVid.Size = new System.Drawing.Size(602, 24);
			this.ucVid.TabIndex = 28;
			this.ucVid.ucChanged = false;
			this.ucVid.ucClearVisible = true;
			this.ucVid.ucEnableEdit = false;
			this.ucVid.ucNullable = false;
			this.ucVid.ucOK = false;
			this.ucVid.ucReadOnly = false;
			this.ucVid.ucSelectVisible = true;
			this.ucVid.ucTextEmpty = true;
			this.ucVid.ucTextLabel = "Вид документа";
			this.ucVid.ucTextOnly = false;
			this.ucVid.ucTextValue = "";
			this.ucVid.ucValue = ((long)(-1));
			this.ucVid.ucWidthLabel = 100;
			this.ucVid.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucVid_TextChangedEvent);
			this.ucVid.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucVid_TextSprChangedEvent);
			this.ucVid.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucVid_TextSprClearEvent);
			// 
			// ucTypeDocName
			// 
			this.ucTypeDocName.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucTypeDocName.Location = new System.Drawing.Point(5, 5);
			this.ucTypeDocName.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucTypeDocName.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucTypeDocName.Name = "ucTypeDocName";
			this.ucTypeDocName.Size = new System.Drawing.Size(602, 24);
			this.ucTypeDocName.TabIndex = 27;
			this.ucTypeDocName.ucChanged = false;
			this.ucTypeDocName.ucClearVisible = true;
			this.ucTypeDocName.ucEnableEdit = false;
			this.ucTypeDocName.ucNullable = false;
			this.ucTypeDocName.ucOK = false;
			this.ucTypeDocName.ucReadOnly = false;
			this.ucTypeDocName.ucSelectVisible = true;
			this.ucTypeDocName.ucTextEmpty = true;
			this.ucTypeDocName.ucTextLabel = "Тип документа";
			this.ucTypeDocName.ucTextOnly = false;
			this.ucTypeDocName.ucTextValue = "";
			this.ucTypeDocName.ucValue = ((long)(-1));
			this.ucTypeDocName.ucWidthLabel = 100;
			this.ucTypeDocName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			this.ucTypeDocName.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucTypeDocName_TextSprChangedEvent);
			this.ucTypeDocName.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucTypeDocName_TextSprClearEvent);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(618, 288);
			this.groupBox1.TabIndex = 35;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Общая информация";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel6);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox2.Location = new System.Drawing.Point(0, 288);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(618, 51);
			this.groupBox2.TabIndex = 36;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Для картографического материала:";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.panel7);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.panel6.Location = new System.Drawing.Point(3, 16);
			this.panel6.Name = "panel6";
			this.panel6.Padding = new System.Windows.Forms.Padding(5);
			this.panel6.Size = new System.Drawing.Size(612, 32);
			this.panel6.TabIndex = 0;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.ucUpdate);
			this.panel7.Controls.Add(this.ucCreate);
			this.panel7.Controls.Add(this.panel8);
			this.panel7.Controls.Add(this.ucScale);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(5, 5);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(602, 24);
			this.panel7.TabIndex = 31;
			// 
			// ucUpdate
			// 
			this.ucUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucUpdate.Location = new System.Drawing.Point(377, 0);
			this.ucUpdate.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucUpdate.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucUpdate.Name = "ucUpdate";
			this.ucUpdate.ParentControl = null;
			this.ucUpdate.Size = new System.Drawing.Size(176, 24);
			this.ucUpdate.TabIndex = 3;
			this.ucUpdate.ucChanged = false;
			this.ucUpdate.ucCheckOK = true;
			this.ucUpdate.ucClearButton = false;
			this.ucUpdate.ucDataType = xmlControl.euDataType.dtDate;
			this.ucUpdate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucUpdate.ucDoubleValue = double.MinValue;
			this.ucUpdate.ucImageView = false;
			this.ucUpdate.ucIntValue = int.MinValue;
			this.ucUpdate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucUpdate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucUpdate.ucMask = "";
			this.ucUpdate.ucNullable = true;
			this.ucUpdate.ucOK = false;
			this.ucUpdate.ucPassMask = false;
			this.ucUpdate.ucProcentValue = int.MinValue;
			this.ucUpdate.ucReadOnly = false;
			this.ucUpdate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucUpdate.ucTextLabel = "Дата обновления";
			this.ucUpdate.ucTextValue = "";
			this.ucUpdate.ucWidthLabel = 100;
			this.ucUpdate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			// 
			// ucCreate
			// 
			this.ucCreate.Dock = System.Windows.Forms.DockStyle.Left;
			this.ucCreate.Location = new System.Drawing.Point(218, 0);
			this.ucCreate.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucCreate.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucCreate.Name = "ucCreate";
			this.ucCreate.ParentControl = null;
			this.ucCreate.Size = new System.Drawing.Size(159, 24);
			this.ucCreate.TabIndex = 1;
			this.ucCreate.ucChanged = false;
			this.ucCreate.ucCheckOK = true;
			this.ucCreate.ucClearButton = false;
			this.ucCreate.ucDataType = xmlControl.euDataType.dtDate;
			this.ucCreate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucCreate.ucDoubleValue = double.MinValue;
			this.ucCreate.ucImageView = false;
			this.ucCreate.ucIntValue = int.MinValue;
			this.ucCreate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucCreate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucCreate.ucMask = "";
			this.ucCreate.ucNullable = true;
			this.ucCreate.ucOK = false;
			this.ucCreate.ucPassMask = false;
			this.ucCreate.ucProcentValue = int.MinValue;
			this.ucCreate.ucReadOnly = false;
			this.ucCreate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucCreate.ucTextLabel = "Дата создания";
			this.ucCreate.ucTextValue = "";
			this.ucCreate.ucWidthLabel = 85;
			this.ucCreate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel8.Location = new System.Drawing.Point(553, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(49, 24);
			this.panel8.TabIndex = 2;
			// 
			// ucScale
			// 
			this.ucScale.Dock = System.Windows.Forms.DockStyle.Left;
			this.ucScale.Location = new System.Drawing.Point(0, 0);
			this.ucScale.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucScale.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucScale.Name = "ucScale";
			this.ucScale.ParentControl = null;
			this.ucScale.Size = new System.Drawing.Size(218, 24);
			this.ucScale.TabIndex = 0;
			this.ucScale.ucChanged = false;
			this.ucScale.ucCheckOK = true;
			this.ucScale.ucClearButton = false;
			this.ucScale.ucDataType = xmlControl.euDataType.dtText;
			this.ucScale.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucScale.ucDoubleValue = double.MinValue;
			this.ucScale.ucImageView = false;
			this.ucScale.ucIntValue = int.MinValue;
			this.ucScale.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucScale.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucScale.ucMask = "";
			this.ucScale.ucNullable = true;
			this.ucScale.ucOK = false;
			this.ucScale.ucPassMask = false;
			this.ucScale.ucProcentValue = int.MinValue;
			this.ucScale.ucReadOnly = false;
			this.ucScale.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucScale.ucTextLabel = "Масштаб";
			this.ucScale.ucTextValue = "";
			this.ucScale.ucWidthLabel = 100;
			this.ucScale.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeDocName_TextChangedEvent);
			// 
			// cbDeclaration
			// 
			this.cbDeclaration.AutoSize = true;
			this.cbDeclaration.Location = new System.Drawing.Point(6, 74);
			this.cbDeclaration.Name = "cbDeclaration";
			this.cbDeclaration.Size = new System.Drawing.Size(201, 17);
			this.cbDeclaration.TabIndex = 37;
			this.cbDeclaration.Text = "Добавить документ в декларацию";
			this.cbDeclaration.UseVisualStyleBackColor = true;
			this.cbDeclaration.Click += new System.EventHandler(this.cbInclude_Click);
			// 
			// cbSoglasovanie
			// 
			this.cbSoglasovanie.AutoSize = true;
			this.cbSoglasovanie.Location = new System.Drawing.Point(6, 19);
			this.cbSoglasovanie.Name = "cbSoglasovanie";
			this.cbSoglasovanie.Size = new System.Drawing.Size(210, 17);
			this.cbSoglasovanie.TabIndex = 38;
			this.cbSoglasovanie.Text = "Добавить документ в согласование";
			this.cbSoglasovanie.UseVisualStyleBackColor = true;
			this.cbSoglasovanie.Click += new System.EventHandler(this.cbInclude_Click);
			// 
			// cbECP
			// 
			this.cbECP.AutoSize = true;
			this.cbECP.Location = new System.Drawing.Point(6, 114);
			this.cbECP.Name = "cbECP";
			this.cbECP.Size = new System.Drawing.Size(146, 17);
			this.cbECP.TabIndex = 39;
			this.cbECP.Text = "Подписывать документ";
			this.cbECP.UseVisualStyleBackColor = true;
			this.cbECP.CheckedChanged += new System.EventHandler(this.cbECP_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cbSoglasovanie);
			this.groupBox3.Controls.Add(this.cbInclude);
			this.groupBox3.Controls.Add(this.cbECP);
			this.groupBox3.Controls.Add(this.cbDeclaration);
			this.groupBox3.Controls.Add(this.cbInMPlan);
			this.groupBox3.Location = new System.Drawing.Point(3, 347);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(309, 135);
			this.groupBox3.TabIndex = 40;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Общие настройки";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.krSchemeDisposition);
			this.groupBox4.Controls.Add(this.krSchemeGeodesicPlotting);
			this.groupBox4.Controls.Add(this.krConclusionsCommission);
			this.groupBox4.Controls.Add(this.krAgreementDocument);
			this.groupBox4.Controls.Add(this.krUnderlyingDocument);
			this.groupBox4.Controls.Add(this.krApprovalDocument);
			this.groupBox4.Location = new System.Drawing.Point(318, 347);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(297, 135);
			this.groupBox4.TabIndex = 41;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Комплексные работы";
			// 
			// krSchemeDisposition
			// 
			this.krSchemeDisposition.AutoSize = true;
			this.krSchemeDisposition.Location = new System.Drawing.Point(6, 114);
			this.krSchemeDisposition.Name = "krSchemeDisposition";
			this.krSchemeDisposition.Size = new System.Drawing.Size(204, 17);
			this.krSchemeDisposition.TabIndex = 5;
			this.krSchemeDisposition.Text = "Схема границ земельных участков";
			this.krSchemeDisposition.UseVisualStyleBackColor = true;
			this.krSchemeDisposition.CheckedChanged += new System.EventHandler(this.cbInclude_Click);
			// 
			// krSchemeGeodesicPlotting
			// 
			this.krSchemeGeodesicPlotting.AutoSize = true;
			this.krSchemeGeodesicPlotting.Location = new System.Drawing.Point(6, 95);
			this.krSchemeGeodesicPlotting.Name = "krSchemeGeodesicPlotting";
			this.krSchemeGeodesicPlotting.Size = new System.Drawing.Size(198, 17);
			this.krSchemeGeodesicPlotting.TabIndex = 4;
			this.krSchemeGeodesicPlotting.Text = "Схема геодезических построений";
			this.krSchemeGeodesicPlotting.UseVisualStyleBackColor = true;
			this.krSchemeGeodesicPlotting.CheckedChanged += new System.EventHandler(this.cbInclude_Click);
			// 
			// krConclusionsCommission
			// 
			this.krConclusionsCommission.AutoSize = true;
			this.krConclusionsCommission.Location = new System.Drawing.Point(6, 76);
			this.krConclusionsCommission.Name = "krConclusionsCommission";
			this.krConclusionsCommission.Size = new System.Drawing.Size(226, 17);
			this.krConclusionsCommission.TabIndex = 3;
			this.krConclusionsCommission.Text = "Заключение согласительной комиссии";
			this.krConclusionsCommission.UseVisualStyleBackColor = true;
			this.krConclusionsCommission.CheckedChanged += new System.EventHandler(this.cbInclude_Click);
			// 
			// krAgreementDocument
			// 
			this.krAgreementDocument.AutoSize = true;
			this.krAgreementDocument.Location = new System.Drawing.Point(6, 57);
			this.krAgreementDocument.Name = "krAgreementDocument";
			this.krAgreementDocument.Size = new System.Drawing.Size(246, 17);
			this.krAgreementDocument.TabIndex = 2;
			this.krAgreementDocument.Text = "Акт согласования местоположения границ";
			this.krAgreementDocument.UseVisualStyleBackColor = true;
			this.krAgreementDocument.CheckedChanged += new System.EventHandler(this.cbInclude_Click);
			// 
			// krUnderlyingDocument
			// 
			this.krUnderlyingDocument.AutoSize = true;
			this.krUnderlyingDocument.Location = new System.Drawing.Point(6, 38);
			this.krUnderlyingDocument.Name = "krUnderlyingDocument";
			this.krUnderlyingDocument.Size = new System.Drawing.Size(251, 17);
			this.krUnderlyingDocument.TabIndex = 1;
			this.krUnderlyingDocument.Text = "Основания выполнения комплексных работ";
			this.krUnderlyingDocument.UseVisualStyleBackColor = true;
			this.krUnderlyingDocument.CheckedChanged += new System.EventHandler(this.cbInclude_Click);
			// 
			// krApprovalDocument
			// 
			this.krApprovalDocument.AutoSize = true;
			this.krApprovalDocument.Location = new System.Drawing.Point(6, 19);
			this.krApprovalDocument.Name = "krApprovalDocument";
			this.krApprovalDocument.Size = new System.Drawing.Size(287, 17);
			this.krApprovalDocument.TabIndex = 0;
			this.krApprovalDocument.Text = "Сведения об утверждении карты-плана территории";
			this.krApprovalDocument.UseVisualStyleBackColor = true;
			this.krApprovalDocument.CheckedChanged += new System.EventHandler(this.cbInclude_Click);
			// 
			// _EditDocDlg
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(618, 524);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_EditDocDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.EditDocDlg_Load);
			this.panel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.CheckBox cbInclude;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ToolTip ttDoc;
		private System.Windows.Forms.CheckBox cbInMPlan;
		private alvaVel.ucTextSpr ucTypeDocName;
		private System.Windows.Forms.Panel panel1;
		private alvaVel.ucMemoSpr ucDocName;
		private System.Windows.Forms.Panel panel2;
		private alvaVel.ucText ucDocSeries;
		private alvaVel.ucText ucDocNum;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private alvaVel.ucText ucStartDate;
		private System.Windows.Forms.Panel panel5;
		private alvaVel.ucText ucDocDate;
		private alvaVel.ucTextSpr ucIssueOrg;
		private alvaVel.ucText ucPages;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private alvaVel.ucText ucCreate;
		private System.Windows.Forms.Panel panel8;
		private alvaVel.ucText ucScale;
		private alvaVel.ucText ucUpdate;
		private System.Windows.Forms.CheckBox cbDeclaration;
		private System.Windows.Forms.CheckBox cbSoglasovanie;
		private System.Windows.Forms.CheckBox cbECP;
		private alvaVel.ucTextSprCODE ucImagePath;
		private alvaVel.ucText ucSource;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox krSchemeDisposition;
		private System.Windows.Forms.CheckBox krSchemeGeodesicPlotting;
		private System.Windows.Forms.CheckBox krConclusionsCommission;
		private System.Windows.Forms.CheckBox krAgreementDocument;
		private System.Windows.Forms.CheckBox krUnderlyingDocument;
		private System.Windows.Forms.CheckBox krApprovalDocument;
		private alvaVel.ucTextSpr ucVid;
	}
}
