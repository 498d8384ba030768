namespace velriTo
{
    partial class ctrlFileReq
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlFileReq));
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.gbReq = new System.Windows.Forms.GroupBox();
            this.plKarta = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pgSoglasovanie = new aldeLia.ZUDPropGrid();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ucDateReg = new alvaVel.ucText();
            this.ucNumberReg = new alvaVel.ucText();
            this.ucNameArchive = new alvaVel.ucText();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.ucActZak = new alvaVel.ucMemoSpr();
            this.panReq6 = new System.Windows.Forms.Panel();
            this.pgFileSredIzm = new aldeLia.ZUDPropGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panReq1 = new System.Windows.Forms.Panel();
            this.plCheckPravo = new System.Windows.Forms.Panel();
            this.cbCheckPravo = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ucDeadObject = new alvaVel.ucText();
            this.ucActKN = new alvaVel.ucText();
            this.ucActVidObject = new alvaVel.ucTextSprCODE();
            this.ucDir = new alvaVel.ucTextSpr();
            this.ucEndDate = new alvaVel.ucText();
            this.ucTarget = new alvaVel.ucTextSprCODE();
            this.panel12 = new System.Windows.Forms.Panel();
            this.ucNumDog = new alvaVel.ucText();
            this.ucDateDog = new alvaVel.ucText();
            this.ucContractor = new alvaVel.ucTextSpr();
            this.ucDov = new alvaVel.ucTextSpr();
            this.ucInspector = new alvaVel.ucTextSpr();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pgDostupZu = new aldeLia.ZUDPropGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucCustomer = new alvaVel.ucTextSpr();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucName = new alvaVel.ucText();
            this.ucNum = new alvaVel.ucText();
            this.btnFileSave = new System.Windows.Forms.Button();
            this.btnFileCancel = new System.Windows.Forms.Button();
            this.panBtn = new System.Windows.Forms.Panel();
            this.btnDelConfig = new System.Windows.Forms.Button();
            this.ttRollback = new System.Windows.Forms.ToolTip(this.components);
            this.ttNext = new System.Windows.Forms.ToolTip(this.components);
            this.ttCust = new System.Windows.Forms.ToolTip(this.components);
            this.Dirdlg = new System.Windows.Forms.FolderBrowserDialog();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.gbProjectButtons = new System.Windows.Forms.ToolStrip();
            this.btnProject = new System.Windows.Forms.ToolStripButton();
            this.gbMode.SuspendLayout();
            this.gbReq.SuspendLayout();
            this.plKarta.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panReq6.SuspendLayout();
            this.panReq1.SuspendLayout();
            this.plCheckPravo.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panBtn.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.gbProjectButtons.SuspendLayout();
            this.SuspendLayout();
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
            this.gbMode.Size = new System.Drawing.Size(386, 45);
            this.gbMode.TabIndex = 21;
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
            // gbReq
            // 
            this.gbReq.Controls.Add(this.plKarta);
            this.gbReq.Controls.Add(this.ucActZak);
            this.gbReq.Controls.Add(this.panReq6);
            this.gbReq.Controls.Add(this.panReq1);
            this.gbReq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbReq.Location = new System.Drawing.Point(0, 45);
            this.gbReq.Margin = new System.Windows.Forms.Padding(2);
            this.gbReq.Name = "gbReq";
            this.gbReq.Padding = new System.Windows.Forms.Padding(2);
            this.gbReq.Size = new System.Drawing.Size(500, 600);
            this.gbReq.TabIndex = 1;
            this.gbReq.TabStop = false;
            this.gbReq.Text = "Реквизиты дела";
            // 
            // plKarta
            // 
            this.plKarta.Controls.Add(this.panel5);
            this.plKarta.Controls.Add(this.panel9);
            this.plKarta.Controls.Add(this.panel7);
            this.plKarta.Dock = System.Windows.Forms.DockStyle.Top;
            this.plKarta.Location = new System.Drawing.Point(2, 506);
            this.plKarta.Name = "plKarta";
            this.plKarta.Size = new System.Drawing.Size(496, 132);
            this.plKarta.TabIndex = 50;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pgSoglasovanie);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel5.Location = new System.Drawing.Point(0, 75);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(496, 54);
            this.panel5.TabIndex = 42;
            // 
            // pgSoglasovanie
            // 
            this.pgSoglasovanie.AutoHeight = false;
            this.pgSoglasovanie.AutoSizeRow = true;
            this.pgSoglasovanie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pgSoglasovanie.DataRowsCount = 0;
            this.pgSoglasovanie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgSoglasovanie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgSoglasovanie.Location = new System.Drawing.Point(92, 0);
            this.pgSoglasovanie.MinimumSize = new System.Drawing.Size(2, 85);
            this.pgSoglasovanie.MultiSelect = true;
            this.pgSoglasovanie.Name = "pgSoglasovanie";
            this.pgSoglasovanie.Size = new System.Drawing.Size(404, 85);
            this.pgSoglasovanie.TabIndex = 14;
            this.pgSoglasovanie.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgSoglasovanie.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgSoglasovanie.TitleHeight = 18;
            this.pgSoglasovanie.TitleText = "";
            this.pgSoglasovanie.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgSoglasovanie_PropEvent);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(92, 54);
            this.panel6.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-1, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Согласование";
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 129);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(496, 3);
            this.panel9.TabIndex = 44;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ucDateReg);
            this.panel7.Controls.Add(this.ucNumberReg);
            this.panel7.Controls.Add(this.ucNameArchive);
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(496, 75);
            this.panel7.TabIndex = 43;
            // 
            // ucDateReg
            // 
            this.ucDateReg.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateReg.Location = new System.Drawing.Point(92, 48);
            this.ucDateReg.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateReg.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateReg.Name = "ucDateReg";
            this.ucDateReg.ParentControl = null;
            this.ucDateReg.Size = new System.Drawing.Size(404, 24);
            this.ucDateReg.TabIndex = 50;
            this.ucDateReg.ucChanged = false;
            this.ucDateReg.ucCheckOK = true;
            this.ucDateReg.ucClearButton = false;
            this.ucDateReg.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateReg.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateReg.ucDoubleValue = double.MinValue;
            this.ucDateReg.ucImageView = false;
            this.ucDateReg.ucIntValue = int.MinValue;
            this.ucDateReg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateReg.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateReg.ucMask = "";
            this.ucDateReg.ucNullable = true;
            this.ucDateReg.ucOK = false;
            this.ucDateReg.ucPassMask = false;
            this.ucDateReg.ucProcentValue = int.MinValue;
            this.ucDateReg.ucReadOnly = false;
            this.ucDateReg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateReg.ucTextLabel = "Дата";
            this.ucDateReg.ucTextValue = "";
            this.ucDateReg.ucWidthLabel = 80;
            this.ucDateReg.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucNumberReg
            // 
            this.ucNumberReg.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumberReg.Location = new System.Drawing.Point(92, 24);
            this.ucNumberReg.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumberReg.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNumberReg.Name = "ucNumberReg";
            this.ucNumberReg.ParentControl = null;
            this.ucNumberReg.Size = new System.Drawing.Size(404, 24);
            this.ucNumberReg.TabIndex = 49;
            this.ucNumberReg.ucChanged = false;
            this.ucNumberReg.ucCheckOK = true;
            this.ucNumberReg.ucClearButton = false;
            this.ucNumberReg.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumberReg.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumberReg.ucDoubleValue = double.MinValue;
            this.ucNumberReg.ucImageView = false;
            this.ucNumberReg.ucIntValue = int.MinValue;
            this.ucNumberReg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumberReg.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumberReg.ucMask = "";
            this.ucNumberReg.ucNullable = true;
            this.ucNumberReg.ucOK = false;
            this.ucNumberReg.ucPassMask = false;
            this.ucNumberReg.ucProcentValue = int.MinValue;
            this.ucNumberReg.ucReadOnly = false;
            this.ucNumberReg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumberReg.ucTextLabel = "Номер";
            this.ucNumberReg.ucTextValue = "";
            this.ucNumberReg.ucWidthLabel = 80;
            this.ucNumberReg.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucNameArchive
            // 
            this.ucNameArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNameArchive.Location = new System.Drawing.Point(92, 0);
            this.ucNameArchive.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNameArchive.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNameArchive.Name = "ucNameArchive";
            this.ucNameArchive.ParentControl = null;
            this.ucNameArchive.Size = new System.Drawing.Size(404, 24);
            this.ucNameArchive.TabIndex = 48;
            this.ucNameArchive.ucChanged = false;
            this.ucNameArchive.ucCheckOK = true;
            this.ucNameArchive.ucClearButton = false;
            this.ucNameArchive.ucDataType = xmlControl.euDataType.dtText;
            this.ucNameArchive.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNameArchive.ucDoubleValue = double.MinValue;
            this.ucNameArchive.ucImageView = false;
            this.ucNameArchive.ucIntValue = int.MinValue;
            this.ucNameArchive.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNameArchive.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNameArchive.ucMask = "";
            this.ucNameArchive.ucNullable = true;
            this.ucNameArchive.ucOK = false;
            this.ucNameArchive.ucPassMask = false;
            this.ucNameArchive.ucProcentValue = int.MinValue;
            this.ucNameArchive.ucReadOnly = false;
            this.ucNameArchive.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNameArchive.ucTextLabel = "Организация";
            this.ucNameArchive.ucTextValue = "";
            this.ucNameArchive.ucWidthLabel = 80;
            this.ucNameArchive.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(92, 75);
            this.panel8.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 75);
            this.label2.TabIndex = 0;
            this.label2.Text = "Информация о передаче карты (плана)";
            // 
            // ucActZak
            // 
            this.ucActZak.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActZak.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucActZak.Location = new System.Drawing.Point(2, 446);
            this.ucActZak.MaximumSize = new System.Drawing.Size(2333, 1000);
            this.ucActZak.MinimumSize = new System.Drawing.Size(175, 60);
            this.ucActZak.Name = "ucActZak";
            this.ucActZak.Size = new System.Drawing.Size(496, 60);
            this.ucActZak.TabIndex = 49;
            this.ucActZak.ucChanged = false;
            this.ucActZak.ucEnableEdit = true;
            this.ucActZak.ucNullable = false;
            this.ucActZak.ucOK = false;
            this.ucActZak.ucReadOnly = false;
            this.ucActZak.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucActZak.ucTextLabel = "Заключение";
            this.ucActZak.ucTextOnly = false;
            this.ucActZak.ucTextValue = "";
            this.ucActZak.ucValue = -1L;
            this.ucActZak.ucVisibleMenu = true;
            this.ucActZak.ucWidthLabel = 110;
            this.ucActZak.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucActZak.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucActZak_TextSprChangedEvent);
            // 
            // panReq6
            // 
            this.panReq6.AutoScroll = true;
            this.panReq6.Controls.Add(this.pgFileSredIzm);
            this.panReq6.Controls.Add(this.panel1);
            this.panReq6.Location = new System.Drawing.Point(2, 567);
            this.panReq6.Margin = new System.Windows.Forms.Padding(2);
            this.panReq6.Name = "panReq6";
            this.panReq6.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panReq6.Size = new System.Drawing.Size(496, 35);
            this.panReq6.TabIndex = 7;
            // 
            // pgFileSredIzm
            // 
            this.pgFileSredIzm.AutoHeight = false;
            this.pgFileSredIzm.AutoSizeRow = true;
            this.pgFileSredIzm.DataRowsCount = 0;
            this.pgFileSredIzm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgFileSredIzm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgFileSredIzm.Location = new System.Drawing.Point(0, 5);
            this.pgFileSredIzm.MinimumSize = new System.Drawing.Size(0, 85);
            this.pgFileSredIzm.MultiSelect = true;
            this.pgFileSredIzm.Name = "pgFileSredIzm";
            this.pgFileSredIzm.Size = new System.Drawing.Size(496, 85);
            this.pgFileSredIzm.TabIndex = 54;
            this.pgFileSredIzm.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgFileSredIzm.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgFileSredIzm.TitleHeight = 18;
            this.pgFileSredIzm.TitleText = "Средства измерения";
            this.pgFileSredIzm.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgFileSredIzm_PropEvent);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(496, 10);
            this.panel1.TabIndex = 56;
            // 
            // panReq1
            // 
            this.panReq1.AutoSize = true;
            this.panReq1.Controls.Add(this.plCheckPravo);
            this.panReq1.Controls.Add(this.ucActKN);
            this.panReq1.Controls.Add(this.ucActVidObject);
            this.panReq1.Controls.Add(this.ucDir);
            this.panReq1.Controls.Add(this.ucEndDate);
            this.panReq1.Controls.Add(this.ucTarget);
            this.panReq1.Controls.Add(this.panel12);
            this.panReq1.Controls.Add(this.ucContractor);
            this.panReq1.Controls.Add(this.ucDov);
            this.panReq1.Controls.Add(this.ucInspector);
            this.panReq1.Controls.Add(this.panel3);
            this.panReq1.Controls.Add(this.ucCustomer);
            this.panReq1.Controls.Add(this.panel2);
            this.panReq1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panReq1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panReq1.Location = new System.Drawing.Point(2, 15);
            this.panReq1.Margin = new System.Windows.Forms.Padding(2);
            this.panReq1.Name = "panReq1";
            this.panReq1.Size = new System.Drawing.Size(496, 431);
            this.panReq1.TabIndex = 0;
            // 
            // plCheckPravo
            // 
            this.plCheckPravo.Controls.Add(this.cbCheckPravo);
            this.plCheckPravo.Controls.Add(this.label3);
            this.plCheckPravo.Controls.Add(this.ucDeadObject);
            this.plCheckPravo.Dock = System.Windows.Forms.DockStyle.Top;
            this.plCheckPravo.Location = new System.Drawing.Point(0, 383);
            this.plCheckPravo.Name = "plCheckPravo";
            this.plCheckPravo.Size = new System.Drawing.Size(496, 48);
            this.plCheckPravo.TabIndex = 54;
            // 
            // cbCheckPravo
            // 
            this.cbCheckPravo.AutoSize = true;
            this.cbCheckPravo.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbCheckPravo.Location = new System.Drawing.Point(112, 0);
            this.cbCheckPravo.Name = "cbCheckPravo";
            this.cbCheckPravo.Size = new System.Drawing.Size(122, 24);
            this.cbCheckPravo.TabIndex = 53;
            this.cbCheckPravo.Text = "зарегистрированы";
            this.cbCheckPravo.UseVisualStyleBackColor = true;
            this.cbCheckPravo.CheckedChanged += new System.EventHandler(this.cbCheckPravo_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 54;
            this.label3.Text = "Права в ЕГРН";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucDeadObject
            // 
            this.ucDeadObject.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucDeadObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDeadObject.Location = new System.Drawing.Point(0, 24);
            this.ucDeadObject.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDeadObject.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDeadObject.Name = "ucDeadObject";
            this.ucDeadObject.ParentControl = null;
            this.ucDeadObject.Size = new System.Drawing.Size(496, 24);
            this.ucDeadObject.TabIndex = 55;
            this.ucDeadObject.ucChanged = false;
            this.ucDeadObject.ucCheckOK = true;
            this.ucDeadObject.ucClearButton = false;
            this.ucDeadObject.ucDataType = xmlControl.euDataType.dtText;
            this.ucDeadObject.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDeadObject.ucDoubleValue = double.MinValue;
            this.ucDeadObject.ucImageView = false;
            this.ucDeadObject.ucIntValue = int.MinValue;
            this.ucDeadObject.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDeadObject.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDeadObject.ucMask = "";
            this.ucDeadObject.ucNullable = true;
            this.ucDeadObject.ucOK = false;
            this.ucDeadObject.ucPassMask = false;
            this.ucDeadObject.ucProcentValue = int.MinValue;
            this.ucDeadObject.ucReadOnly = false;
            this.ucDeadObject.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDeadObject.ucTextLabel = "Дата прекращения существования объекта";
            this.ucDeadObject.ucTextValue = "";
            this.ucDeadObject.ucWidthLabel = 240;
            this.ucDeadObject.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucActKN
            // 
            this.ucActKN.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActKN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucActKN.Location = new System.Drawing.Point(0, 359);
            this.ucActKN.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucActKN.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucActKN.Name = "ucActKN";
            this.ucActKN.ParentControl = null;
            this.ucActKN.Size = new System.Drawing.Size(496, 24);
            this.ucActKN.TabIndex = 52;
            this.ucActKN.ucChanged = false;
            this.ucActKN.ucCheckOK = true;
            this.ucActKN.ucClearButton = false;
            this.ucActKN.ucDataType = xmlControl.euDataType.dtText;
            this.ucActKN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucActKN.ucDoubleValue = double.MinValue;
            this.ucActKN.ucImageView = false;
            this.ucActKN.ucIntValue = int.MinValue;
            this.ucActKN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucActKN.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucActKN.ucMask = "";
            this.ucActKN.ucNullable = false;
            this.ucActKN.ucOK = false;
            this.ucActKN.ucPassMask = false;
            this.ucActKN.ucProcentValue = int.MinValue;
            this.ucActKN.ucReadOnly = false;
            this.ucActKN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucActKN.ucTextLabel = "Кадастровый номер";
            this.ucActKN.ucTextValue = "";
            this.ucActKN.ucWidthLabel = 110;
            this.ucActKN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucActVidObject
            // 
            this.ucActVidObject.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActVidObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucActVidObject.Location = new System.Drawing.Point(0, 335);
            this.ucActVidObject.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucActVidObject.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucActVidObject.Name = "ucActVidObject";
            this.ucActVidObject.Size = new System.Drawing.Size(496, 24);
            this.ucActVidObject.TabIndex = 51;
            this.ucActVidObject.ucChanged = false;
            this.ucActVidObject.ucClearVisible = true;
            this.ucActVidObject.ucCODE = "";
            this.ucActVidObject.ucDOC = "";
            this.ucActVidObject.ucDOCId = -1;
            this.ucActVidObject.ucDocVisible = false;
            this.ucActVidObject.ucEnableEdit = false;
            this.ucActVidObject.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucActVidObject.ucNullable = false;
            this.ucActVidObject.ucOK = false;
            this.ucActVidObject.ucReadOnly = false;
            this.ucActVidObject.ucTextLabel = "Вид объекта";
            this.ucActVidObject.ucTextName = "";
            this.ucActVidObject.ucTextOnly = false;
            this.ucActVidObject.ucTextShort = "";
            this.ucActVidObject.ucTextValue = "";
            this.ucActVidObject.ucToolTipClear = "Очистить значение";
            this.ucActVidObject.ucToolTipDoc = "Документ";
            this.ucActVidObject.ucToolTipSelect = "Выбор из справочника";
            this.ucActVidObject.ucWidthLabel = 110;
            this.ucActVidObject.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucActVidObject.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucActVidObject_TextSprCODEChangedEvent);
            // 
            // ucDir
            // 
            this.ucDir.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDir.Location = new System.Drawing.Point(0, 311);
            this.ucDir.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDir.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDir.Name = "ucDir";
            this.ucDir.Size = new System.Drawing.Size(496, 24);
            this.ucDir.TabIndex = 50;
            this.ucDir.ucChanged = false;
            this.ucDir.ucClearVisible = true;
            this.ucDir.ucEnableEdit = false;
            this.ucDir.ucNullable = true;
            this.ucDir.ucOK = false;
            this.ucDir.ucReadOnly = false;
            this.ucDir.ucSelectVisible = true;
            this.ucDir.ucTextEmpty = true;
            this.ucDir.ucTextLabel = "Каталог карт";
            this.ucDir.ucTextOnly = false;
            this.ucDir.ucTextValue = "";
            this.ucDir.ucValue = -1L;
            this.ucDir.ucWidthLabel = 90;
            this.ucDir.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucDir.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDir_TextSprChangedEvent);
            // 
            // ucEndDate
            // 
            this.ucEndDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucEndDate.Location = new System.Drawing.Point(0, 287);
            this.ucEndDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucEndDate.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucEndDate.Name = "ucEndDate";
            this.ucEndDate.ParentControl = null;
            this.ucEndDate.Size = new System.Drawing.Size(496, 24);
            this.ucEndDate.TabIndex = 49;
            this.ucEndDate.ucChanged = false;
            this.ucEndDate.ucCheckOK = true;
            this.ucEndDate.ucClearButton = false;
            this.ucEndDate.ucDataType = xmlControl.euDataType.dtDate;
            this.ucEndDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucEndDate.ucDoubleValue = double.MinValue;
            this.ucEndDate.ucImageView = false;
            this.ucEndDate.ucIntValue = int.MinValue;
            this.ucEndDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucEndDate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEndDate.ucMask = "";
            this.ucEndDate.ucNullable = true;
            this.ucEndDate.ucOK = false;
            this.ucEndDate.ucPassMask = false;
            this.ucEndDate.ucProcentValue = int.MinValue;
            this.ucEndDate.ucReadOnly = false;
            this.ucEndDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEndDate.ucTextLabel = "Дата окончания";
            this.ucEndDate.ucTextValue = "";
            this.ucEndDate.ucWidthLabel = 90;
            this.ucEndDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucTarget
            // 
            this.ucTarget.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTarget.Location = new System.Drawing.Point(0, 263);
            this.ucTarget.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTarget.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucTarget.Name = "ucTarget";
            this.ucTarget.Size = new System.Drawing.Size(496, 24);
            this.ucTarget.TabIndex = 48;
            this.ucTarget.ucChanged = false;
            this.ucTarget.ucClearVisible = true;
            this.ucTarget.ucCODE = "";
            this.ucTarget.ucDOC = "";
            this.ucTarget.ucDOCId = -1;
            this.ucTarget.ucDocVisible = false;
            this.ucTarget.ucEnableEdit = false;
            this.ucTarget.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTarget.ucNullable = false;
            this.ucTarget.ucOK = false;
            this.ucTarget.ucReadOnly = false;
            this.ucTarget.ucTextLabel = "Вид работ";
            this.ucTarget.ucTextName = "";
            this.ucTarget.ucTextOnly = false;
            this.ucTarget.ucTextShort = "";
            this.ucTarget.ucTextValue = "";
            this.ucTarget.ucToolTipClear = "Очистить значение";
            this.ucTarget.ucToolTipDoc = "Документ";
            this.ucTarget.ucToolTipSelect = "Выбор из справочника";
            this.ucTarget.ucWidthLabel = 90;
            this.ucTarget.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucTarget.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucTarget_TextSprCODEChangedEvent);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.ucNumDog);
            this.panel12.Controls.Add(this.ucDateDog);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 239);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(496, 24);
            this.panel12.TabIndex = 45;
            // 
            // ucNumDog
            // 
            this.ucNumDog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNumDog.Location = new System.Drawing.Point(205, 0);
            this.ucNumDog.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumDog.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNumDog.Name = "ucNumDog";
            this.ucNumDog.ParentControl = null;
            this.ucNumDog.Size = new System.Drawing.Size(291, 24);
            this.ucNumDog.TabIndex = 47;
            this.ucNumDog.ucChanged = false;
            this.ucNumDog.ucCheckOK = true;
            this.ucNumDog.ucClearButton = false;
            this.ucNumDog.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumDog.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumDog.ucDoubleValue = double.MinValue;
            this.ucNumDog.ucImageView = false;
            this.ucNumDog.ucIntValue = int.MinValue;
            this.ucNumDog.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumDog.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumDog.ucMask = "";
            this.ucNumDog.ucNullable = false;
            this.ucNumDog.ucOK = false;
            this.ucNumDog.ucPassMask = false;
            this.ucNumDog.ucProcentValue = int.MinValue;
            this.ucNumDog.ucReadOnly = false;
            this.ucNumDog.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumDog.ucTextLabel = "Номер договора";
            this.ucNumDog.ucTextValue = "";
            this.ucNumDog.ucWidthLabel = 100;
            this.ucNumDog.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucDateDog
            // 
            this.ucDateDog.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateDog.Location = new System.Drawing.Point(0, 0);
            this.ucDateDog.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateDog.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateDog.Name = "ucDateDog";
            this.ucDateDog.ParentControl = null;
            this.ucDateDog.Size = new System.Drawing.Size(205, 24);
            this.ucDateDog.TabIndex = 46;
            this.ucDateDog.ucChanged = false;
            this.ucDateDog.ucCheckOK = true;
            this.ucDateDog.ucClearButton = false;
            this.ucDateDog.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateDog.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateDog.ucDoubleValue = double.MinValue;
            this.ucDateDog.ucImageView = false;
            this.ucDateDog.ucIntValue = int.MinValue;
            this.ucDateDog.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateDog.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateDog.ucMask = "";
            this.ucDateDog.ucNullable = false;
            this.ucDateDog.ucOK = false;
            this.ucDateDog.ucPassMask = false;
            this.ucDateDog.ucProcentValue = int.MinValue;
            this.ucDateDog.ucReadOnly = false;
            this.ucDateDog.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateDog.ucTextLabel = "Дата договора";
            this.ucDateDog.ucTextValue = "";
            this.ucDateDog.ucWidthLabel = 90;
            this.ucDateDog.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucContractor
            // 
            this.ucContractor.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContractor.Location = new System.Drawing.Point(0, 215);
            this.ucContractor.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContractor.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucContractor.Name = "ucContractor";
            this.ucContractor.Size = new System.Drawing.Size(496, 24);
            this.ucContractor.TabIndex = 44;
            this.ucContractor.ucChanged = false;
            this.ucContractor.ucClearVisible = true;
            this.ucContractor.ucEnableEdit = false;
            this.ucContractor.ucNullable = true;
            this.ucContractor.ucOK = false;
            this.ucContractor.ucReadOnly = false;
            this.ucContractor.ucSelectVisible = true;
            this.ucContractor.ucTextEmpty = true;
            this.ucContractor.ucTextLabel = "Исполнитель";
            this.ucContractor.ucTextOnly = false;
            this.ucContractor.ucTextValue = "";
            this.ucContractor.ucValue = -1L;
            this.ucContractor.ucWidthLabel = 90;
            this.ucContractor.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucContractor.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucContractor_TextSprChangedEvent);
            // 
            // ucDov
            // 
            this.ucDov.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDov.Location = new System.Drawing.Point(0, 191);
            this.ucDov.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDov.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDov.Name = "ucDov";
            this.ucDov.Size = new System.Drawing.Size(496, 24);
            this.ucDov.TabIndex = 43;
            this.ucDov.ucChanged = false;
            this.ucDov.ucClearVisible = true;
            this.ucDov.ucEnableEdit = false;
            this.ucDov.ucNullable = true;
            this.ucDov.ucOK = false;
            this.ucDov.ucReadOnly = false;
            this.ucDov.ucSelectVisible = true;
            this.ucDov.ucTextEmpty = true;
            this.ucDov.ucTextLabel = "Доверенность";
            this.ucDov.ucTextOnly = false;
            this.ucDov.ucTextValue = "";
            this.ucDov.ucValue = -1L;
            this.ucDov.ucWidthLabel = 90;
            this.ucDov.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucDov.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDov_TextSprChangedEvent);
            this.ucDov.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucDov_TextSprClearEvent);
            // 
            // ucInspector
            // 
            this.ucInspector.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucInspector.Location = new System.Drawing.Point(0, 167);
            this.ucInspector.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucInspector.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucInspector.Name = "ucInspector";
            this.ucInspector.Size = new System.Drawing.Size(496, 24);
            this.ucInspector.TabIndex = 42;
            this.ucInspector.ucChanged = false;
            this.ucInspector.ucClearVisible = true;
            this.ucInspector.ucEnableEdit = false;
            this.ucInspector.ucNullable = true;
            this.ucInspector.ucOK = false;
            this.ucInspector.ucReadOnly = false;
            this.ucInspector.ucSelectVisible = true;
            this.ucInspector.ucTextEmpty = true;
            this.ucInspector.ucTextLabel = "Представитель";
            this.ucInspector.ucTextOnly = false;
            this.ucInspector.ucTextValue = "";
            this.ucInspector.ucValue = -1L;
            this.ucInspector.ucWidthLabel = 90;
            this.ucInspector.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucInspector.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucInspector_TextSprChangedEvent);
            this.ucInspector.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucInspector_TextSprClearEvent);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pgDostupZu);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 73);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(496, 94);
            this.panel3.TabIndex = 41;
            // 
            // pgDostupZu
            // 
            this.pgDostupZu.AutoHeight = false;
            this.pgDostupZu.AutoSizeRow = true;
            this.pgDostupZu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pgDostupZu.DataRowsCount = 0;
            this.pgDostupZu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupZu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupZu.Location = new System.Drawing.Point(92, 0);
            this.pgDostupZu.MinimumSize = new System.Drawing.Size(2, 85);
            this.pgDostupZu.MultiSelect = true;
            this.pgDostupZu.Name = "pgDostupZu";
            this.pgDostupZu.Size = new System.Drawing.Size(404, 94);
            this.pgDostupZu.TabIndex = 14;
            this.pgDostupZu.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupZu.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupZu.TitleHeight = 18;
            this.pgDostupZu.TitleText = "";
            this.pgDostupZu.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupZu_PropEvent);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(92, 94);
            this.panel4.TabIndex = 15;
            // 
            // ucCustomer
            // 
            this.ucCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucCustomer.Location = new System.Drawing.Point(0, 49);
            this.ucCustomer.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucCustomer.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucCustomer.Name = "ucCustomer";
            this.ucCustomer.Size = new System.Drawing.Size(496, 24);
            this.ucCustomer.TabIndex = 40;
            this.ucCustomer.ucChanged = false;
            this.ucCustomer.ucClearVisible = true;
            this.ucCustomer.ucEnableEdit = false;
            this.ucCustomer.ucNullable = false;
            this.ucCustomer.ucOK = false;
            this.ucCustomer.ucReadOnly = false;
            this.ucCustomer.ucSelectVisible = true;
            this.ucCustomer.ucTextEmpty = true;
            this.ucCustomer.ucTextLabel = "Заказчик";
            this.ucCustomer.ucTextOnly = false;
            this.ucCustomer.ucTextValue = "";
            this.ucCustomer.ucValue = -1L;
            this.ucCustomer.ucWidthLabel = 90;
            this.ucCustomer.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucCustomer.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucCustomer_TextSprChangedEvent);
            this.ucCustomer.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucCustomer_TextSprClearEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucName);
            this.panel2.Controls.Add(this.ucNum);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(496, 49);
            this.panel2.TabIndex = 39;
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.Location = new System.Drawing.Point(0, 24);
            this.ucName.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(496, 24);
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
            this.ucName.ucNullable = false;
            this.ucName.ucOK = false;
            this.ucName.ucPassMask = false;
            this.ucName.ucProcentValue = int.MinValue;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Наименование";
            this.ucName.ucTextValue = "";
            this.ucName.ucWidthLabel = 90;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucNum
            // 
            this.ucNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum.Location = new System.Drawing.Point(0, 0);
            this.ucNum.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNum.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucNum.Name = "ucNum";
            this.ucNum.ParentControl = null;
            this.ucNum.Size = new System.Drawing.Size(496, 24);
            this.ucNum.TabIndex = 0;
            this.ucNum.ucChanged = false;
            this.ucNum.ucCheckOK = true;
            this.ucNum.ucClearButton = false;
            this.ucNum.ucDataType = xmlControl.euDataType.dtText;
            this.ucNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNum.ucDoubleValue = double.MinValue;
            this.ucNum.ucImageView = false;
            this.ucNum.ucIntValue = int.MinValue;
            this.ucNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNum.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum.ucMask = "";
            this.ucNum.ucNullable = false;
            this.ucNum.ucOK = false;
            this.ucNum.ucPassMask = false;
            this.ucNum.ucProcentValue = int.MinValue;
            this.ucNum.ucReadOnly = false;
            this.ucNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum.ucTextLabel = "Номер дела";
            this.ucNum.ucTextValue = "";
            this.ucNum.ucWidthLabel = 90;
            this.ucNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // btnFileSave
            // 
            this.btnFileSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFileSave.Location = new System.Drawing.Point(293, 1);
            this.btnFileSave.Margin = new System.Windows.Forms.Padding(2, 2, 3, 2);
            this.btnFileSave.Name = "btnFileSave";
            this.btnFileSave.Size = new System.Drawing.Size(100, 23);
            this.btnFileSave.TabIndex = 16;
            this.btnFileSave.Text = "Сохранить";
            this.btnFileSave.UseVisualStyleBackColor = true;
            this.btnFileSave.Click += new System.EventHandler(this.btnFileSave_Click);
            // 
            // btnFileCancel
            // 
            this.btnFileCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFileCancel.Location = new System.Drawing.Point(398, 1);
            this.btnFileCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnFileCancel.Name = "btnFileCancel";
            this.btnFileCancel.Size = new System.Drawing.Size(100, 23);
            this.btnFileCancel.TabIndex = 17;
            this.btnFileCancel.Text = "Отменить";
            this.btnFileCancel.UseVisualStyleBackColor = true;
            this.btnFileCancel.Click += new System.EventHandler(this.btnFileCancel_Click);
            // 
            // panBtn
            // 
            this.panBtn.Controls.Add(this.btnDelConfig);
            this.panBtn.Controls.Add(this.btnFileCancel);
            this.panBtn.Controls.Add(this.btnFileSave);
            this.panBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBtn.Location = new System.Drawing.Point(0, 645);
            this.panBtn.Margin = new System.Windows.Forms.Padding(0);
            this.panBtn.Name = "panBtn";
            this.panBtn.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panBtn.Size = new System.Drawing.Size(500, 25);
            this.panBtn.TabIndex = 15;
            // 
            // btnDelConfig
            // 
            this.btnDelConfig.Location = new System.Drawing.Point(4, 1);
            this.btnDelConfig.Name = "btnDelConfig";
            this.btnDelConfig.Size = new System.Drawing.Size(169, 23);
            this.btnDelConfig.TabIndex = 18;
            this.btnDelConfig.Text = "Удалить файл конфигурации";
            this.btnDelConfig.UseVisualStyleBackColor = true;
            this.btnDelConfig.Click += new System.EventHandler(this.btnDelConfig_Click);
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
            // panel10
            // 
            this.panel10.Controls.Add(this.gbMode);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(500, 45);
            this.panel10.TabIndex = 22;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.gbProjectButtons);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel11.Location = new System.Drawing.Point(386, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(114, 45);
            this.panel11.TabIndex = 26;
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
            this.gbProjectButtons.Size = new System.Drawing.Size(114, 45);
            this.gbProjectButtons.TabIndex = 0;
            this.gbProjectButtons.Text = "toolStrip2";
            // 
            // btnProject
            // 
            this.btnProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProject.Image = ((System.Drawing.Image)(resources.GetObject("btnProject.Image")));
            this.btnProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProject.Name = "btnProject";
            this.btnProject.Size = new System.Drawing.Size(102, 42);
            this.btnProject.Text = "Перейти в архив";
            this.btnProject.Click += new System.EventHandler(this.btnProject_Click);
            // 
            // ctrlFileReq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbReq);
            this.Controls.Add(this.panBtn);
            this.Controls.Add(this.panel10);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ctrlFileReq";
            this.Size = new System.Drawing.Size(500, 670);
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.gbReq.ResumeLayout(false);
            this.gbReq.PerformLayout();
            this.plKarta.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panReq6.ResumeLayout(false);
            this.panReq1.ResumeLayout(false);
            this.plCheckPravo.ResumeLayout(false);
            this.plCheckPravo.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panBtn.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.gbProjectButtons.ResumeLayout(false);
            this.gbProjectButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton rbModeEdit;
        private System.Windows.Forms.RadioButton rbModeView;
        private System.Windows.Forms.GroupBox gbReq;
        private System.Windows.Forms.Panel panReq1;
        private System.Windows.Forms.Panel panReq6;
        private System.Windows.Forms.Button btnFileSave;
        private System.Windows.Forms.Button btnFileCancel;
        private System.Windows.Forms.Panel panBtn;
        private System.Windows.Forms.ToolTip ttRollback;
        private System.Windows.Forms.ToolTip ttNext;
        private System.Windows.Forms.ToolTip ttCust;
        private aldeLia.ZUDPropGrid pgFileSredIzm;
        private System.Windows.Forms.FolderBrowserDialog Dirdlg;
        private System.Windows.Forms.Button btnDelConfig;
        private aldeLia.ZUDPropGrid pgDostupZu;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucText ucNum;
        private alvaVel.ucTextSpr ucCustomer;
        private alvaVel.ucTextSpr ucInspector;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucTextSpr ucDov;
        private alvaVel.ucTextSpr ucDir;
        private alvaVel.ucText ucName;
        private alvaVel.ucTextSpr ucContractor;
        private alvaVel.ucText ucEndDate;
        private alvaVel.ucTextSprCODE ucTarget;
        private alvaVel.ucText ucActKN;
        private alvaVel.ucMemoSpr ucActZak;
        private alvaVel.ucTextSprCODE ucActVidObject;
        private System.Windows.Forms.Panel plKarta;
        private System.Windows.Forms.Panel panel5;
        private aldeLia.ZUDPropGrid pgSoglasovanie;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.ToolStrip gbProjectButtons;
        private System.Windows.Forms.ToolStripButton btnProject;
        private alvaVel.ucText ucDateReg;
        private alvaVel.ucText ucNumberReg;
        private alvaVel.ucText ucNameArchive;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel12;
        private alvaVel.ucText ucNumDog;
        private alvaVel.ucText ucDateDog;
        private System.Windows.Forms.CheckBox cbCheckPravo;
        private System.Windows.Forms.Panel plCheckPravo;
        private System.Windows.Forms.Label label3;
        private alvaVel.ucText ucDeadObject;
    }
}
