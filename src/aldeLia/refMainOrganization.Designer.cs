using kiCommonType;
namespace aldeLia
{
    partial class refMainOrganization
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(refMainOrganization));
            this.tsSubjects = new System.Windows.Forms.ToolStrip();
            this.tsbSubjAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbSubjDel = new System.Windows.Forms.ToolStripButton();
            this.tsbSubRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tvSubj = new System.Windows.Forms.TreeView();
            this.cmsSubj = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddSubj = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelSubj = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelSubj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSortA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortD = new System.Windows.Forms.ToolStripMenuItem();
            this.ttKLADR = new System.Windows.Forms.ToolTip(this.components);
            this.ttOrgIssue = new System.Windows.Forms.ToolTip(this.components);
            this.panelAll = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbFIZ = new System.Windows.Forms.TabPage();
            this.kcFIZ = new kiCommonType.refKLADR();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.fizDolgnost = new alvaVel.ucText();
            this.panel6 = new System.Windows.Forms.Panel();
            this.fizTelefon = new alvaVel.ucText();
            this.fizEmail = new alvaVel.ucText();
            this.gbSubjDoc = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.fizINN = new alvaVel.ucText();
            this.fizSNILS = new alvaVel.ucText();
            this.fizDocIssue = new alvaVel.ucTextSpr();
            this.panel4 = new System.Windows.Forms.Panel();
            this.fizDocDate = new alvaVel.ucText();
            this.fizDocNum = new alvaVel.ucText();
            this.fizDocSeries = new alvaVel.ucText();
            this.fizDocType = new alvaVel.ucTextSprCODE();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fizPatronymic = new alvaVel.ucText();
            this.fizFirstName = new alvaVel.ucText();
            this.fizLastName = new alvaVel.ucText();
            this.tbUR = new System.Windows.Forms.TabPage();
            this.kcUR = new kiCommonType.refKLADR();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.urOGRNDate = new alvaVel.ucText();
            this.panel9 = new System.Windows.Forms.Panel();
            this.urEGRULDate = new alvaVel.ucText();
            this.urEGRUL = new alvaVel.ucText();
            this.urTypeOrg = new alvaVel.ucTextSprCODE();
            this.panel7 = new System.Windows.Forms.Panel();
            this.urOKPO = new alvaVel.ucText();
            this.urOKOGU = new alvaVel.ucText();
            this.urINN = new alvaVel.ucText();
            this.urCountry = new alvaVel.ucText();
            this.urContact = new alvaVel.ucText();
            this.panel10 = new System.Windows.Forms.Panel();
            this.urFIO = new alvaVel.ucText();
            this.urDolgnost = new alvaVel.ucText();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.urTelefon = new alvaVel.ucText();
            this.urEmail = new alvaVel.ucText();
            this.panel8 = new System.Windows.Forms.Panel();
            this.urOGRN = new alvaVel.ucText();
            this.urShortName = new alvaVel.ucText();
            this.urFullName = new alvaVel.ucText();
            this.panBtn = new System.Windows.Forms.Panel();
            this.panBtnLeft = new System.Windows.Forms.Panel();
            this.btnSubjSave = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panBtnRight = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.splitter = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tsSubjects.SuspendLayout();
            this.cmsSubj.SuspendLayout();
            this.panelAll.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tbFIZ.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.gbSubjDoc.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tbUR.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panBtn.SuspendLayout();
            this.panBtnLeft.SuspendLayout();
            this.panBtnRight.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsSubjects
            // 
            this.tsSubjects.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSubjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSubjAdd,
            this.tsbSubjDel,
            this.tsbSubRefresh,
            this.tsFilter,
            this.toolStripButton1});
            this.tsSubjects.Location = new System.Drawing.Point(0, 0);
            this.tsSubjects.Name = "tsSubjects";
            this.tsSubjects.Size = new System.Drawing.Size(829, 25);
            this.tsSubjects.TabIndex = 0;
            this.tsSubjects.Text = "Субъекты права";
            this.tsSubjects.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSubjects_ItemClicked);
            // 
            // tsbSubjAdd
            // 
            this.tsbSubjAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSubjAdd.Image = global::aldeLia.Properties.Resources.Add;
            this.tsbSubjAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubjAdd.Name = "tsbSubjAdd";
            this.tsbSubjAdd.Size = new System.Drawing.Size(23, 22);
            this.tsbSubjAdd.Tag = "Add";
            this.tsbSubjAdd.Text = "Добавление субъекта права";
            // 
            // tsbSubjDel
            // 
            this.tsbSubjDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSubjDel.Image = global::aldeLia.Properties.Resources.Delete;
            this.tsbSubjDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubjDel.Name = "tsbSubjDel";
            this.tsbSubjDel.Size = new System.Drawing.Size(23, 22);
            this.tsbSubjDel.Tag = "Del";
            this.tsbSubjDel.Text = "Удаление субъекта права";
            // 
            // tsbSubRefresh
            // 
            this.tsbSubRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSubRefresh.Image = global::aldeLia.Properties.Resources.Refresh;
            this.tsbSubRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubRefresh.Name = "tsbSubRefresh";
            this.tsbSubRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsbSubRefresh.Tag = "Refresh";
            this.tsbSubRefresh.Text = "Обновление списка субъектов";
            // 
            // tsFilter
            // 
            this.tsFilter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsFilter.Name = "tsFilter";
            this.tsFilter.Size = new System.Drawing.Size(168, 25);
            this.tsFilter.ToolTipText = "Фильтр по наименованию/фамилии";
            this.tsFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsFilter_KeyDown);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Tag = "Refresh";
            this.toolStripButton1.Text = "Поиск";
            // 
            // tvSubj
            // 
            this.tvSubj.ContextMenuStrip = this.cmsSubj;
            this.tvSubj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSubj.HideSelection = false;
            this.tvSubj.Location = new System.Drawing.Point(0, 25);
            this.tvSubj.Name = "tvSubj";
            this.tvSubj.Size = new System.Drawing.Size(262, 617);
            this.tvSubj.TabIndex = 100;
            this.tvSubj.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvSubj_BeforeSelect);
            this.tvSubj.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSubj_AfterSelect);
            this.tvSubj.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvSubj_NodeMouseClick);
            this.tvSubj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tvSubj_KeyPress);
            this.tvSubj.DoubleClick += new System.EventHandler(this.tvSubj_DoubleClick);
            // 
            // cmsSubj
            // 
            this.cmsSubj.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddSubj,
            this.tsmiDelSubj,
            this.tsmiSelSubj,
            this.toolStripSeparator1,
            this.tsmiSortA,
            this.tsmiSortD});
            this.cmsSubj.Name = "cmsSubj";
            this.cmsSubj.Size = new System.Drawing.Size(233, 120);
            this.cmsSubj.Opening += new System.ComponentModel.CancelEventHandler(this.cmsSubj_Opening);
            // 
            // tsmiAddSubj
            // 
            this.tsmiAddSubj.Name = "tsmiAddSubj";
            this.tsmiAddSubj.Size = new System.Drawing.Size(232, 22);
            this.tsmiAddSubj.Text = "Добавить субъекта";
            this.tsmiAddSubj.ToolTipText = "Добавление субъекта";
            this.tsmiAddSubj.Click += new System.EventHandler(this.tsmiAddSubj_Click);
            // 
            // tsmiDelSubj
            // 
            this.tsmiDelSubj.Name = "tsmiDelSubj";
            this.tsmiDelSubj.Size = new System.Drawing.Size(232, 22);
            this.tsmiDelSubj.Text = "Удалить субъекта";
            this.tsmiDelSubj.ToolTipText = "Удаление субъекта";
            this.tsmiDelSubj.Click += new System.EventHandler(this.tsmiDelSubj_Click);
            // 
            // tsmiSelSubj
            // 
            this.tsmiSelSubj.Name = "tsmiSelSubj";
            this.tsmiSelSubj.Size = new System.Drawing.Size(232, 22);
            this.tsmiSelSubj.Text = "Выбрать субъекта";
            this.tsmiSelSubj.ToolTipText = "Выбрать субъекта";
            this.tsmiSelSubj.Click += new System.EventHandler(this.tsmiSelSubj_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(229, 6);
            // 
            // tsmiSortA
            // 
            this.tsmiSortA.Name = "tsmiSortA";
            this.tsmiSortA.Size = new System.Drawing.Size(232, 22);
            this.tsmiSortA.Text = "Сортировка по возрастанию";
            this.tsmiSortA.Click += new System.EventHandler(this.tsmiSortA_Click);
            // 
            // tsmiSortD
            // 
            this.tsmiSortD.Name = "tsmiSortD";
            this.tsmiSortD.Size = new System.Drawing.Size(232, 22);
            this.tsmiSortD.Text = "Сортировка по убыванию";
            this.tsmiSortD.Click += new System.EventHandler(this.tsmiSortD_Click);
            // 
            // ttOrgIssue
            // 
            this.ttOrgIssue.IsBalloon = true;
            this.ttOrgIssue.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttOrgIssue.ToolTipTitle = "Субъект";
            // 
            // panelAll
            // 
            this.panelAll.Controls.Add(this.tabControl1);
            this.panelAll.Controls.Add(this.panBtn);
            this.panelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAll.Location = new System.Drawing.Point(0, 0);
            this.panelAll.Name = "panelAll";
            this.panelAll.Size = new System.Drawing.Size(564, 617);
            this.panelAll.TabIndex = 102;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbFIZ);
            this.tabControl1.Controls.Add(this.tbUR);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(564, 585);
            this.tabControl1.TabIndex = 0;
            // 
            // tbFIZ
            // 
            this.tbFIZ.BackColor = System.Drawing.SystemColors.Control;
            this.tbFIZ.Controls.Add(this.kcFIZ);
            this.tbFIZ.Controls.Add(this.groupBox3);
            this.tbFIZ.Controls.Add(this.gbSubjDoc);
            this.tbFIZ.Controls.Add(this.groupBox1);
            this.tbFIZ.Location = new System.Drawing.Point(4, 22);
            this.tbFIZ.Name = "tbFIZ";
            this.tbFIZ.Padding = new System.Windows.Forms.Padding(3);
            this.tbFIZ.Size = new System.Drawing.Size(556, 559);
            this.tbFIZ.TabIndex = 0;
            this.tbFIZ.Text = "Информация о субъекте права";
            // 
            // kcFIZ
            // 
            this.kcFIZ.Dock = System.Windows.Forms.DockStyle.Top;
            this.kcFIZ.Location = new System.Drawing.Point(3, 286);
            this.kcFIZ.Name = "kcFIZ";
            this.kcFIZ.Size = new System.Drawing.Size(550, 227);
            this.kcFIZ.TabIndex = 20;
            this.kcFIZ.TitleColor = System.Drawing.SystemColors.ControlText;
            this.kcFIZ.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kcFIZ.TitleText = "Контактный адрес";
            this.kcFIZ.DataChangedEvent += new UserDataChangedEventHandler(this.kcFIZ_DataChangedEvent);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.fizDolgnost);
            this.groupBox3.Controls.Add(this.panel6);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(3, 220);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(550, 66);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Дополнительные сведения";
            // 
            // fizDolgnost
            // 
            this.fizDolgnost.Dock = System.Windows.Forms.DockStyle.Top;
            this.fizDolgnost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDolgnost.Location = new System.Drawing.Point(3, 41);
            this.fizDolgnost.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizDolgnost.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizDolgnost.Name = "fizDolgnost";
            this.fizDolgnost.ParentControl = null;
            this.fizDolgnost.Size = new System.Drawing.Size(544, 24);
            this.fizDolgnost.TabIndex = 24;
            this.fizDolgnost.ucChanged = false;
            this.fizDolgnost.ucCheckOK = true;
            this.fizDolgnost.ucClearButton = false;
            this.fizDolgnost.ucDataType = xmlControl.euDataType.dtText;
            this.fizDolgnost.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizDolgnost.ucDoubleValue = double.MinValue;
            this.fizDolgnost.ucImageView = false;
            this.fizDolgnost.ucIntValue = int.MinValue;
            this.fizDolgnost.ucLabelAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.fizDolgnost.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDolgnost.ucMask = "";
            this.fizDolgnost.ucNullable = true;
            this.fizDolgnost.ucOK = false;
            this.fizDolgnost.ucPassMask = false;
            this.fizDolgnost.ucProcentValue = int.MinValue;
            this.fizDolgnost.ucReadOnly = false;
            this.fizDolgnost.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDolgnost.ucTextLabel = "Должность";
            this.fizDolgnost.ucTextValue = "";
            this.fizDolgnost.ucWidthLabel = 110;
            this.fizDolgnost.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.fizTelefon);
            this.panel6.Controls.Add(this.fizEmail);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 16);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(544, 25);
            this.panel6.TabIndex = 23;
            // 
            // fizTelefon
            // 
            this.fizTelefon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fizTelefon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizTelefon.Location = new System.Drawing.Point(300, 0);
            this.fizTelefon.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizTelefon.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizTelefon.Name = "fizTelefon";
            this.fizTelefon.ParentControl = null;
            this.fizTelefon.Size = new System.Drawing.Size(244, 24);
            this.fizTelefon.TabIndex = 1;
            this.fizTelefon.ucChanged = false;
            this.fizTelefon.ucCheckOK = true;
            this.fizTelefon.ucClearButton = false;
            this.fizTelefon.ucDataType = xmlControl.euDataType.dtText;
            this.fizTelefon.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizTelefon.ucDoubleValue = double.MinValue;
            this.fizTelefon.ucImageView = false;
            this.fizTelefon.ucIntValue = int.MinValue;
            this.fizTelefon.ucLabelAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.fizTelefon.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizTelefon.ucMask = "";
            this.fizTelefon.ucNullable = true;
            this.fizTelefon.ucOK = false;
            this.fizTelefon.ucPassMask = false;
            this.fizTelefon.ucProcentValue = int.MinValue;
            this.fizTelefon.ucReadOnly = false;
            this.fizTelefon.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizTelefon.ucTextLabel = "Телефон";
            this.fizTelefon.ucTextValue = "";
            this.fizTelefon.ucWidthLabel = 83;
            this.fizTelefon.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // fizEmail
            // 
            this.fizEmail.Dock = System.Windows.Forms.DockStyle.Left;
            this.fizEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizEmail.Location = new System.Drawing.Point(0, 0);
            this.fizEmail.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizEmail.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizEmail.Name = "fizEmail";
            this.fizEmail.ParentControl = null;
            this.fizEmail.Size = new System.Drawing.Size(300, 24);
            this.fizEmail.TabIndex = 0;
            this.fizEmail.ucChanged = false;
            this.fizEmail.ucCheckOK = true;
            this.fizEmail.ucClearButton = false;
            this.fizEmail.ucDataType = xmlControl.euDataType.dtText;
            this.fizEmail.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizEmail.ucDoubleValue = double.MinValue;
            this.fizEmail.ucImageView = false;
            this.fizEmail.ucIntValue = int.MinValue;
            this.fizEmail.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fizEmail.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizEmail.ucMask = "";
            this.fizEmail.ucNullable = true;
            this.fizEmail.ucOK = false;
            this.fizEmail.ucPassMask = false;
            this.fizEmail.ucProcentValue = int.MinValue;
            this.fizEmail.ucReadOnly = false;
            this.fizEmail.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizEmail.ucTextLabel = "Электронная почта";
            this.fizEmail.ucTextValue = "";
            this.fizEmail.ucWidthLabel = 110;
            this.fizEmail.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // gbSubjDoc
            // 
            this.gbSubjDoc.Controls.Add(this.panel5);
            this.gbSubjDoc.Controls.Add(this.fizDocIssue);
            this.gbSubjDoc.Controls.Add(this.panel4);
            this.gbSubjDoc.Controls.Add(this.fizDocType);
            this.gbSubjDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSubjDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbSubjDoc.Location = new System.Drawing.Point(3, 103);
            this.gbSubjDoc.Margin = new System.Windows.Forms.Padding(2);
            this.gbSubjDoc.Name = "gbSubjDoc";
            this.gbSubjDoc.Size = new System.Drawing.Size(550, 117);
            this.gbSubjDoc.TabIndex = 6;
            this.gbSubjDoc.TabStop = false;
            this.gbSubjDoc.Text = "Удостверяющий документ";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.fizINN);
            this.panel5.Controls.Add(this.fizSNILS);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 89);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(544, 25);
            this.panel5.TabIndex = 22;
            // 
            // fizINN
            // 
            this.fizINN.Dock = System.Windows.Forms.DockStyle.Left;
            this.fizINN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizINN.Location = new System.Drawing.Point(300, 0);
            this.fizINN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizINN.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizINN.Name = "fizINN";
            this.fizINN.ParentControl = null;
            this.fizINN.Size = new System.Drawing.Size(195, 24);
            this.fizINN.TabIndex = 1;
            this.fizINN.ucChanged = false;
            this.fizINN.ucCheckOK = true;
            this.fizINN.ucClearButton = false;
            this.fizINN.ucDataType = xmlControl.euDataType.dtText;
            this.fizINN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizINN.ucDoubleValue = double.MinValue;
            this.fizINN.ucImageView = false;
            this.fizINN.ucIntValue = int.MinValue;
            this.fizINN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.fizINN.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizINN.ucMask = "000000000000";
            this.fizINN.ucNullable = true;
            this.fizINN.ucOK = false;
            this.fizINN.ucPassMask = false;
            this.fizINN.ucProcentValue = int.MinValue;
            this.fizINN.ucReadOnly = false;
            this.fizINN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizINN.ucTextLabel = "ИНН";
            this.fizINN.ucTextValue = "";
            this.fizINN.ucWidthLabel = 83;
            this.fizINN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // fizSNILS
            // 
            this.fizSNILS.Dock = System.Windows.Forms.DockStyle.Left;
            this.fizSNILS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizSNILS.Location = new System.Drawing.Point(0, 0);
            this.fizSNILS.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizSNILS.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizSNILS.Name = "fizSNILS";
            this.fizSNILS.ParentControl = null;
            this.fizSNILS.Size = new System.Drawing.Size(300, 24);
            this.fizSNILS.TabIndex = 0;
            this.fizSNILS.ucChanged = false;
            this.fizSNILS.ucCheckOK = true;
            this.fizSNILS.ucClearButton = false;
            this.fizSNILS.ucDataType = xmlControl.euDataType.dtText;
            this.fizSNILS.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizSNILS.ucDoubleValue = double.MinValue;
            this.fizSNILS.ucImageView = false;
            this.fizSNILS.ucIntValue = int.MinValue;
            this.fizSNILS.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fizSNILS.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizSNILS.ucMask = "00000000000";
            this.fizSNILS.ucNullable = true;
            this.fizSNILS.ucOK = false;
            this.fizSNILS.ucPassMask = false;
            this.fizSNILS.ucProcentValue = int.MinValue;
            this.fizSNILS.ucReadOnly = false;
            this.fizSNILS.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizSNILS.ucTextLabel = "СНИЛС";
            this.fizSNILS.ucTextValue = "";
            this.fizSNILS.ucWidthLabel = 83;
            this.fizSNILS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // fizDocIssue
            // 
            this.fizDocIssue.Dock = System.Windows.Forms.DockStyle.Top;
            this.fizDocIssue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocIssue.Location = new System.Drawing.Point(3, 65);
            this.fizDocIssue.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizDocIssue.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizDocIssue.Name = "fizDocIssue";
            this.fizDocIssue.Size = new System.Drawing.Size(544, 24);
            this.fizDocIssue.TabIndex = 19;
            this.fizDocIssue.ucChanged = false;
            this.fizDocIssue.ucClearVisible = true;
            this.fizDocIssue.ucEnableEdit = true;
            this.fizDocIssue.ucNullable = true;
            this.fizDocIssue.ucOK = false;
            this.fizDocIssue.ucReadOnly = false;
            this.fizDocIssue.ucSelectVisible = true;
            this.fizDocIssue.ucTextEmpty = true;
            this.fizDocIssue.ucTextLabel = "Кем выдан";
            this.fizDocIssue.ucTextOnly = false;
            this.fizDocIssue.ucTextValue = "";
            this.fizDocIssue.ucValue = ((long)(-1));
            this.fizDocIssue.ucWidthLabel = 83;
            this.fizDocIssue.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            this.fizDocIssue.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.fizDocIssue_TextSprChangedEvent);
            this.fizDocIssue.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.fizDocIssue_TextSprClearEvent);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.fizDocDate);
            this.panel4.Controls.Add(this.fizDocNum);
            this.panel4.Controls.Add(this.fizDocSeries);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 40);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(544, 25);
            this.panel4.TabIndex = 21;
            // 
            // fizDocDate
            // 
            this.fizDocDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.fizDocDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocDate.Location = new System.Drawing.Point(300, 0);
            this.fizDocDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizDocDate.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizDocDate.Name = "fizDocDate";
            this.fizDocDate.ParentControl = null;
            this.fizDocDate.Size = new System.Drawing.Size(195, 24);
            this.fizDocDate.TabIndex = 2;
            this.fizDocDate.ucChanged = false;
            this.fizDocDate.ucCheckOK = true;
            this.fizDocDate.ucClearButton = false;
            this.fizDocDate.ucDataType = xmlControl.euDataType.dtDate;
            this.fizDocDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizDocDate.ucDoubleValue = double.MinValue;
            this.fizDocDate.ucImageView = false;
            this.fizDocDate.ucIntValue = int.MinValue;
            this.fizDocDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.fizDocDate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocDate.ucMask = "";
            this.fizDocDate.ucNullable = true;
            this.fizDocDate.ucOK = false;
            this.fizDocDate.ucPassMask = false;
            this.fizDocDate.ucProcentValue = int.MinValue;
            this.fizDocDate.ucReadOnly = false;
            this.fizDocDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocDate.ucTextLabel = "Дата выдачи";
            this.fizDocDate.ucTextValue = "";
            this.fizDocDate.ucWidthLabel = 83;
            this.fizDocDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // fizDocNum
            // 
            this.fizDocNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.fizDocNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocNum.Location = new System.Drawing.Point(150, 0);
            this.fizDocNum.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizDocNum.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizDocNum.Name = "fizDocNum";
            this.fizDocNum.ParentControl = null;
            this.fizDocNum.Size = new System.Drawing.Size(150, 24);
            this.fizDocNum.TabIndex = 1;
            this.fizDocNum.ucChanged = false;
            this.fizDocNum.ucCheckOK = true;
            this.fizDocNum.ucClearButton = false;
            this.fizDocNum.ucDataType = xmlControl.euDataType.dtText;
            this.fizDocNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizDocNum.ucDoubleValue = double.MinValue;
            this.fizDocNum.ucImageView = false;
            this.fizDocNum.ucIntValue = int.MinValue;
            this.fizDocNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fizDocNum.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocNum.ucMask = "";
            this.fizDocNum.ucNullable = true;
            this.fizDocNum.ucOK = false;
            this.fizDocNum.ucPassMask = false;
            this.fizDocNum.ucProcentValue = int.MinValue;
            this.fizDocNum.ucReadOnly = false;
            this.fizDocNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocNum.ucTextLabel = "Номер";
            this.fizDocNum.ucTextValue = "";
            this.fizDocNum.ucWidthLabel = 50;
            this.fizDocNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // fizDocSeries
            // 
            this.fizDocSeries.Dock = System.Windows.Forms.DockStyle.Left;
            this.fizDocSeries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocSeries.Location = new System.Drawing.Point(0, 0);
            this.fizDocSeries.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizDocSeries.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizDocSeries.Name = "fizDocSeries";
            this.fizDocSeries.ParentControl = null;
            this.fizDocSeries.Size = new System.Drawing.Size(150, 24);
            this.fizDocSeries.TabIndex = 0;
            this.fizDocSeries.ucChanged = false;
            this.fizDocSeries.ucCheckOK = true;
            this.fizDocSeries.ucClearButton = false;
            this.fizDocSeries.ucDataType = xmlControl.euDataType.dtText;
            this.fizDocSeries.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizDocSeries.ucDoubleValue = double.MinValue;
            this.fizDocSeries.ucImageView = false;
            this.fizDocSeries.ucIntValue = int.MinValue;
            this.fizDocSeries.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fizDocSeries.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocSeries.ucMask = "";
            this.fizDocSeries.ucNullable = true;
            this.fizDocSeries.ucOK = false;
            this.fizDocSeries.ucPassMask = false;
            this.fizDocSeries.ucProcentValue = int.MinValue;
            this.fizDocSeries.ucReadOnly = false;
            this.fizDocSeries.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocSeries.ucTextLabel = "Серия";
            this.fizDocSeries.ucTextValue = "";
            this.fizDocSeries.ucWidthLabel = 83;
            this.fizDocSeries.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // fizDocType
            // 
            this.fizDocType.Dock = System.Windows.Forms.DockStyle.Top;
            this.fizDocType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocType.Location = new System.Drawing.Point(3, 16);
            this.fizDocType.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizDocType.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizDocType.Name = "fizDocType";
            this.fizDocType.Size = new System.Drawing.Size(544, 24);
            this.fizDocType.TabIndex = 20;
            this.fizDocType.ucChanged = false;
            this.fizDocType.ucClearVisible = true;
            this.fizDocType.ucCODE = "";
            this.fizDocType.ucDOC = "";
            this.fizDocType.ucDOCId = -1;
            this.fizDocType.ucDocVisible = false;
            this.fizDocType.ucEnableEdit = false;
            this.fizDocType.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizDocType.ucNullable = true;
            this.fizDocType.ucOK = false;
            this.fizDocType.ucReadOnly = false;
            this.fizDocType.ucTextLabel = "Наименование";
            this.fizDocType.ucTextName = "";
            this.fizDocType.ucTextOnly = false;
            this.fizDocType.ucTextShort = "";
            this.fizDocType.ucTextValue = "";
            this.fizDocType.ucToolTipClear = "Очистить значение";
            this.fizDocType.ucToolTipDoc = "Документ";
            this.fizDocType.ucToolTipSelect = "Выбор из справочника";
            this.fizDocType.ucWidthLabel = 83;
            this.fizDocType.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            this.fizDocType.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.fizDocName_TextSprCODEChangedEvent);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fizPatronymic);
            this.groupBox1.Controls.Add(this.fizFirstName);
            this.groupBox1.Controls.Add(this.fizLastName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(550, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Общие сведения о субъекте права";
            // 
            // fizPatronymic
            // 
            this.fizPatronymic.Dock = System.Windows.Forms.DockStyle.Top;
            this.fizPatronymic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizPatronymic.Location = new System.Drawing.Point(3, 64);
            this.fizPatronymic.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizPatronymic.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizPatronymic.Name = "fizPatronymic";
            this.fizPatronymic.ParentControl = null;
            this.fizPatronymic.Size = new System.Drawing.Size(544, 24);
            this.fizPatronymic.TabIndex = 2;
            this.fizPatronymic.ucChanged = false;
            this.fizPatronymic.ucCheckOK = true;
            this.fizPatronymic.ucClearButton = false;
            this.fizPatronymic.ucDataType = xmlControl.euDataType.dtText;
            this.fizPatronymic.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizPatronymic.ucDoubleValue = double.MinValue;
            this.fizPatronymic.ucImageView = false;
            this.fizPatronymic.ucIntValue = int.MinValue;
            this.fizPatronymic.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fizPatronymic.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizPatronymic.ucMask = "";
            this.fizPatronymic.ucNullable = true;
            this.fizPatronymic.ucOK = false;
            this.fizPatronymic.ucPassMask = false;
            this.fizPatronymic.ucProcentValue = int.MinValue;
            this.fizPatronymic.ucReadOnly = false;
            this.fizPatronymic.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizPatronymic.ucTextLabel = "Отчество";
            this.fizPatronymic.ucTextValue = "";
            this.fizPatronymic.ucWidthLabel = 83;
            this.fizPatronymic.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // fizFirstName
            // 
            this.fizFirstName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fizFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizFirstName.Location = new System.Drawing.Point(3, 40);
            this.fizFirstName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizFirstName.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizFirstName.Name = "fizFirstName";
            this.fizFirstName.ParentControl = null;
            this.fizFirstName.Size = new System.Drawing.Size(544, 24);
            this.fizFirstName.TabIndex = 1;
            this.fizFirstName.ucChanged = false;
            this.fizFirstName.ucCheckOK = true;
            this.fizFirstName.ucClearButton = false;
            this.fizFirstName.ucDataType = xmlControl.euDataType.dtText;
            this.fizFirstName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizFirstName.ucDoubleValue = double.MinValue;
            this.fizFirstName.ucImageView = false;
            this.fizFirstName.ucIntValue = int.MinValue;
            this.fizFirstName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fizFirstName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizFirstName.ucMask = "";
            this.fizFirstName.ucNullable = false;
            this.fizFirstName.ucOK = false;
            this.fizFirstName.ucPassMask = false;
            this.fizFirstName.ucProcentValue = int.MinValue;
            this.fizFirstName.ucReadOnly = false;
            this.fizFirstName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizFirstName.ucTextLabel = "Имя";
            this.fizFirstName.ucTextValue = "";
            this.fizFirstName.ucWidthLabel = 83;
            this.fizFirstName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // fizLastName
            // 
            this.fizLastName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fizLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizLastName.Location = new System.Drawing.Point(3, 16);
            this.fizLastName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.fizLastName.MinimumSize = new System.Drawing.Size(150, 24);
            this.fizLastName.Name = "fizLastName";
            this.fizLastName.ParentControl = null;
            this.fizLastName.Size = new System.Drawing.Size(544, 24);
            this.fizLastName.TabIndex = 0;
            this.fizLastName.ucChanged = false;
            this.fizLastName.ucCheckOK = true;
            this.fizLastName.ucClearButton = false;
            this.fizLastName.ucDataType = xmlControl.euDataType.dtText;
            this.fizLastName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fizLastName.ucDoubleValue = double.MinValue;
            this.fizLastName.ucImageView = false;
            this.fizLastName.ucIntValue = int.MinValue;
            this.fizLastName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fizLastName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizLastName.ucMask = "";
            this.fizLastName.ucNullable = false;
            this.fizLastName.ucOK = false;
            this.fizLastName.ucPassMask = false;
            this.fizLastName.ucProcentValue = int.MinValue;
            this.fizLastName.ucReadOnly = false;
            this.fizLastName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fizLastName.ucTextLabel = "Фамилия";
            this.fizLastName.ucTextValue = "";
            this.fizLastName.ucWidthLabel = 83;
            this.fizLastName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // tbUR
            // 
            this.tbUR.BackColor = System.Drawing.SystemColors.Control;
            this.tbUR.Controls.Add(this.kcUR);
            this.tbUR.Controls.Add(this.groupBox4);
            this.tbUR.Controls.Add(this.groupBox2);
            this.tbUR.Location = new System.Drawing.Point(4, 22);
            this.tbUR.Name = "tbUR";
            this.tbUR.Padding = new System.Windows.Forms.Padding(3);
            this.tbUR.Size = new System.Drawing.Size(556, 559);
            this.tbUR.TabIndex = 1;
            this.tbUR.Text = "Информация об организации";
            // 
            // kcUR
            // 
            this.kcUR.Dock = System.Windows.Forms.DockStyle.Top;
            this.kcUR.Location = new System.Drawing.Point(3, 412);
            this.kcUR.Name = "kcUR";
            this.kcUR.Size = new System.Drawing.Size(550, 257);
            this.kcUR.TabIndex = 24;
            this.kcUR.TitleColor = System.Drawing.SystemColors.ControlText;
            this.kcUR.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kcUR.TitleText = "Контактный адрес";
            this.kcUR.DataChangedEvent += new UserDataChangedEventHandler(this.kcFIZ_DataChangedEvent);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.urOGRNDate);
            this.groupBox4.Controls.Add(this.panel9);
            this.groupBox4.Controls.Add(this.urTypeOrg);
            this.groupBox4.Controls.Add(this.panel7);
            this.groupBox4.Controls.Add(this.urCountry);
            this.groupBox4.Controls.Add(this.urContact);
            this.groupBox4.Controls.Add(this.panel10);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox4.Location = new System.Drawing.Point(3, 129);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(550, 283);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Дополнительные сведения";
            this.groupBox4.Visible = false;
            // 
            // urOGRNDate
            // 
            this.urOGRNDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOGRNDate.Location = new System.Drawing.Point(171, 211);
            this.urOGRNDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urOGRNDate.MinimumSize = new System.Drawing.Size(150, 24);
            this.urOGRNDate.Name = "urOGRNDate";
            this.urOGRNDate.ParentControl = null;
            this.urOGRNDate.Size = new System.Drawing.Size(223, 24);
            this.urOGRNDate.TabIndex = 2;
            this.urOGRNDate.ucChanged = false;
            this.urOGRNDate.ucCheckOK = true;
            this.urOGRNDate.ucClearButton = false;
            this.urOGRNDate.ucDataType = xmlControl.euDataType.dtDate;
            this.urOGRNDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urOGRNDate.ucDoubleValue = double.MinValue;
            this.urOGRNDate.ucImageView = false;
            this.urOGRNDate.ucIntValue = int.MinValue;
            this.urOGRNDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.urOGRNDate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOGRNDate.ucMask = "";
            this.urOGRNDate.ucNullable = true;
            this.urOGRNDate.ucOK = false;
            this.urOGRNDate.ucPassMask = false;
            this.urOGRNDate.ucProcentValue = int.MinValue;
            this.urOGRNDate.ucReadOnly = false;
            this.urOGRNDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOGRNDate.ucTextLabel = "Дата регистрации";
            this.urOGRNDate.ucTextValue = "";
            this.urOGRNDate.ucWidthLabel = 110;
            this.urOGRNDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.urEGRULDate);
            this.panel9.Controls.Add(this.urEGRUL);
            this.panel9.Location = new System.Drawing.Point(3, 120);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(544, 25);
            this.panel9.TabIndex = 24;
            this.panel9.Visible = false;
            // 
            // urEGRULDate
            // 
            this.urEGRULDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.urEGRULDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urEGRULDate.Location = new System.Drawing.Point(321, 0);
            this.urEGRULDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urEGRULDate.MinimumSize = new System.Drawing.Size(150, 24);
            this.urEGRULDate.Name = "urEGRULDate";
            this.urEGRULDate.ParentControl = null;
            this.urEGRULDate.Size = new System.Drawing.Size(223, 24);
            this.urEGRULDate.TabIndex = 2;
            this.urEGRULDate.ucChanged = false;
            this.urEGRULDate.ucCheckOK = true;
            this.urEGRULDate.ucClearButton = false;
            this.urEGRULDate.ucDataType = xmlControl.euDataType.dtDate;
            this.urEGRULDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urEGRULDate.ucDoubleValue = double.MinValue;
            this.urEGRULDate.ucImageView = false;
            this.urEGRULDate.ucIntValue = int.MinValue;
            this.urEGRULDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.urEGRULDate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urEGRULDate.ucMask = "";
            this.urEGRULDate.ucNullable = true;
            this.urEGRULDate.ucOK = false;
            this.urEGRULDate.ucPassMask = false;
            this.urEGRULDate.ucProcentValue = int.MinValue;
            this.urEGRULDate.ucReadOnly = false;
            this.urEGRULDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urEGRULDate.ucTextLabel = "Дата выписки";
            this.urEGRULDate.ucTextValue = "";
            this.urEGRULDate.ucWidthLabel = 110;
            this.urEGRULDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // urEGRUL
            // 
            this.urEGRUL.Dock = System.Windows.Forms.DockStyle.Left;
            this.urEGRUL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urEGRUL.Location = new System.Drawing.Point(0, 0);
            this.urEGRUL.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urEGRUL.MinimumSize = new System.Drawing.Size(150, 24);
            this.urEGRUL.Name = "urEGRUL";
            this.urEGRUL.ParentControl = null;
            this.urEGRUL.Size = new System.Drawing.Size(321, 24);
            this.urEGRUL.TabIndex = 0;
            this.urEGRUL.ucChanged = false;
            this.urEGRUL.ucCheckOK = true;
            this.urEGRUL.ucClearButton = false;
            this.urEGRUL.ucDataType = xmlControl.euDataType.dtText;
            this.urEGRUL.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urEGRUL.ucDoubleValue = double.MinValue;
            this.urEGRUL.ucImageView = false;
            this.urEGRUL.ucIntValue = int.MinValue;
            this.urEGRUL.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.urEGRUL.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urEGRUL.ucMask = "";
            this.urEGRUL.ucNullable = true;
            this.urEGRUL.ucOK = false;
            this.urEGRUL.ucPassMask = false;
            this.urEGRUL.ucProcentValue = int.MinValue;
            this.urEGRUL.ucReadOnly = false;
            this.urEGRUL.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urEGRUL.ucTextLabel = "ЕГРЮЛ";
            this.urEGRUL.ucTextValue = "";
            this.urEGRUL.ucWidthLabel = 50;
            this.urEGRUL.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // urTypeOrg
            // 
            this.urTypeOrg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urTypeOrg.Location = new System.Drawing.Point(3, 181);
            this.urTypeOrg.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urTypeOrg.MinimumSize = new System.Drawing.Size(150, 24);
            this.urTypeOrg.Name = "urTypeOrg";
            this.urTypeOrg.Size = new System.Drawing.Size(544, 24);
            this.urTypeOrg.TabIndex = 21;
            this.urTypeOrg.ucChanged = false;
            this.urTypeOrg.ucClearVisible = true;
            this.urTypeOrg.ucCODE = "";
            this.urTypeOrg.ucDOC = "";
            this.urTypeOrg.ucDOCId = -1;
            this.urTypeOrg.ucDocVisible = false;
            this.urTypeOrg.ucEnableEdit = false;
            this.urTypeOrg.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urTypeOrg.ucNullable = true;
            this.urTypeOrg.ucOK = false;
            this.urTypeOrg.ucReadOnly = false;
            this.urTypeOrg.ucTextLabel = "Вид организации";
            this.urTypeOrg.ucTextName = "";
            this.urTypeOrg.ucTextOnly = false;
            this.urTypeOrg.ucTextShort = "";
            this.urTypeOrg.ucTextValue = "";
            this.urTypeOrg.ucToolTipClear = "Очистить значение";
            this.urTypeOrg.ucToolTipDoc = "Документ";
            this.urTypeOrg.ucToolTipSelect = "Выбор из справочника";
            this.urTypeOrg.ucWidthLabel = 160;
            this.urTypeOrg.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            this.urTypeOrg.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.urTypeOrg_TextSprCODEChangedEvent);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.urOKPO);
            this.panel7.Controls.Add(this.urOKOGU);
            this.panel7.Controls.Add(this.urINN);
            this.panel7.Location = new System.Drawing.Point(0, 151);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(544, 25);
            this.panel7.TabIndex = 22;
            this.panel7.Visible = false;
            // 
            // urOKPO
            // 
            this.urOKPO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.urOKPO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOKPO.Location = new System.Drawing.Point(321, 0);
            this.urOKPO.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urOKPO.MinimumSize = new System.Drawing.Size(150, 24);
            this.urOKPO.Name = "urOKPO";
            this.urOKPO.ParentControl = null;
            this.urOKPO.Size = new System.Drawing.Size(223, 24);
            this.urOKPO.TabIndex = 2;
            this.urOKPO.ucChanged = false;
            this.urOKPO.ucCheckOK = true;
            this.urOKPO.ucClearButton = false;
            this.urOKPO.ucDataType = xmlControl.euDataType.dtText;
            this.urOKPO.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urOKPO.ucDoubleValue = double.MinValue;
            this.urOKPO.ucImageView = false;
            this.urOKPO.ucIntValue = int.MinValue;
            this.urOKPO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.urOKPO.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOKPO.ucMask = "";
            this.urOKPO.ucNullable = true;
            this.urOKPO.ucOK = false;
            this.urOKPO.ucPassMask = false;
            this.urOKPO.ucProcentValue = int.MinValue;
            this.urOKPO.ucReadOnly = false;
            this.urOKPO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOKPO.ucTextLabel = "ОКПО";
            this.urOKPO.ucTextValue = "";
            this.urOKPO.ucWidthLabel = 110;
            this.urOKPO.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // urOKOGU
            // 
            this.urOKOGU.Dock = System.Windows.Forms.DockStyle.Left;
            this.urOKOGU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOKOGU.Location = new System.Drawing.Point(157, 0);
            this.urOKOGU.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urOKOGU.MinimumSize = new System.Drawing.Size(150, 24);
            this.urOKOGU.Name = "urOKOGU";
            this.urOKOGU.ParentControl = null;
            this.urOKOGU.Size = new System.Drawing.Size(164, 24);
            this.urOKOGU.TabIndex = 1;
            this.urOKOGU.ucChanged = false;
            this.urOKOGU.ucCheckOK = true;
            this.urOKOGU.ucClearButton = false;
            this.urOKOGU.ucDataType = xmlControl.euDataType.dtText;
            this.urOKOGU.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urOKOGU.ucDoubleValue = double.MinValue;
            this.urOKOGU.ucImageView = false;
            this.urOKOGU.ucIntValue = int.MinValue;
            this.urOKOGU.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.urOKOGU.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOKOGU.ucMask = "";
            this.urOKOGU.ucNullable = true;
            this.urOKOGU.ucOK = false;
            this.urOKOGU.ucPassMask = false;
            this.urOKOGU.ucProcentValue = int.MinValue;
            this.urOKOGU.ucReadOnly = false;
            this.urOKOGU.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOKOGU.ucTextLabel = "ОКОГУ";
            this.urOKOGU.ucTextValue = "";
            this.urOKOGU.ucWidthLabel = 50;
            this.urOKOGU.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // urINN
            // 
            this.urINN.Dock = System.Windows.Forms.DockStyle.Left;
            this.urINN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urINN.Location = new System.Drawing.Point(0, 0);
            this.urINN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urINN.MinimumSize = new System.Drawing.Size(150, 24);
            this.urINN.Name = "urINN";
            this.urINN.ParentControl = null;
            this.urINN.Size = new System.Drawing.Size(157, 24);
            this.urINN.TabIndex = 0;
            this.urINN.ucChanged = false;
            this.urINN.ucCheckOK = true;
            this.urINN.ucClearButton = false;
            this.urINN.ucDataType = xmlControl.euDataType.dtText;
            this.urINN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urINN.ucDoubleValue = double.MinValue;
            this.urINN.ucImageView = false;
            this.urINN.ucIntValue = int.MinValue;
            this.urINN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.urINN.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urINN.ucMask = "0000000000";
            this.urINN.ucNullable = true;
            this.urINN.ucOK = false;
            this.urINN.ucPassMask = false;
            this.urINN.ucProcentValue = int.MinValue;
            this.urINN.ucReadOnly = false;
            this.urINN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urINN.ucTextLabel = "ИНН";
            this.urINN.ucTextValue = "";
            this.urINN.ucWidthLabel = 50;
            this.urINN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // urCountry
            // 
            this.urCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.urCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urCountry.Location = new System.Drawing.Point(3, 65);
            this.urCountry.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urCountry.MinimumSize = new System.Drawing.Size(150, 24);
            this.urCountry.Name = "urCountry";
            this.urCountry.ParentControl = null;
            this.urCountry.Size = new System.Drawing.Size(544, 24);
            this.urCountry.TabIndex = 26;
            this.urCountry.ucChanged = false;
            this.urCountry.ucCheckOK = true;
            this.urCountry.ucClearButton = false;
            this.urCountry.ucDataType = xmlControl.euDataType.dtText;
            this.urCountry.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urCountry.ucDoubleValue = double.MinValue;
            this.urCountry.ucImageView = false;
            this.urCountry.ucIntValue = int.MinValue;
            this.urCountry.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.urCountry.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urCountry.ucMask = "";
            this.urCountry.ucNullable = true;
            this.urCountry.ucOK = false;
            this.urCountry.ucPassMask = false;
            this.urCountry.ucProcentValue = int.MinValue;
            this.urCountry.ucReadOnly = false;
            this.urCountry.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urCountry.ucTextLabel = "Страна регистрации";
            this.urCountry.ucTextValue = "";
            this.urCountry.ucWidthLabel = 110;
            this.urCountry.Visible = false;
            this.urCountry.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // urContact
            // 
            this.urContact.Dock = System.Windows.Forms.DockStyle.Top;
            this.urContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urContact.Location = new System.Drawing.Point(3, 41);
            this.urContact.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urContact.MinimumSize = new System.Drawing.Size(150, 24);
            this.urContact.Name = "urContact";
            this.urContact.ParentControl = null;
            this.urContact.Size = new System.Drawing.Size(544, 24);
            this.urContact.TabIndex = 25;
            this.urContact.ucChanged = false;
            this.urContact.ucCheckOK = true;
            this.urContact.ucClearButton = false;
            this.urContact.ucDataType = xmlControl.euDataType.dtText;
            this.urContact.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urContact.ucDoubleValue = double.MinValue;
            this.urContact.ucImageView = false;
            this.urContact.ucIntValue = int.MinValue;
            this.urContact.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.urContact.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urContact.ucMask = "";
            this.urContact.ucNullable = true;
            this.urContact.ucOK = false;
            this.urContact.ucPassMask = false;
            this.urContact.ucProcentValue = int.MinValue;
            this.urContact.ucReadOnly = false;
            this.urContact.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urContact.ucTextLabel = "Контактное лицо";
            this.urContact.ucTextValue = "";
            this.urContact.ucWidthLabel = 110;
            this.urContact.Visible = false;
            this.urContact.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.urFIO);
            this.panel10.Controls.Add(this.urDolgnost);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(3, 16);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(544, 25);
            this.panel10.TabIndex = 24;
            this.panel10.Visible = false;
            // 
            // urFIO
            // 
            this.urFIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.urFIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urFIO.Location = new System.Drawing.Point(258, 0);
            this.urFIO.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urFIO.MinimumSize = new System.Drawing.Size(150, 24);
            this.urFIO.Name = "urFIO";
            this.urFIO.ParentControl = null;
            this.urFIO.Size = new System.Drawing.Size(286, 24);
            this.urFIO.TabIndex = 1;
            this.urFIO.ucChanged = false;
            this.urFIO.ucCheckOK = true;
            this.urFIO.ucClearButton = false;
            this.urFIO.ucDataType = xmlControl.euDataType.dtText;
            this.urFIO.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urFIO.ucDoubleValue = double.MinValue;
            this.urFIO.ucImageView = false;
            this.urFIO.ucIntValue = int.MinValue;
            this.urFIO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.urFIO.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urFIO.ucMask = "";
            this.urFIO.ucNullable = true;
            this.urFIO.ucOK = false;
            this.urFIO.ucPassMask = false;
            this.urFIO.ucProcentValue = int.MinValue;
            this.urFIO.ucReadOnly = false;
            this.urFIO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urFIO.ucTextLabel = "ФИО руководителя";
            this.urFIO.ucTextValue = "";
            this.urFIO.ucWidthLabel = 120;
            this.urFIO.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // urDolgnost
            // 
            this.urDolgnost.Dock = System.Windows.Forms.DockStyle.Left;
            this.urDolgnost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urDolgnost.Location = new System.Drawing.Point(0, 0);
            this.urDolgnost.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urDolgnost.MinimumSize = new System.Drawing.Size(150, 24);
            this.urDolgnost.Name = "urDolgnost";
            this.urDolgnost.ParentControl = null;
            this.urDolgnost.Size = new System.Drawing.Size(258, 24);
            this.urDolgnost.TabIndex = 0;
            this.urDolgnost.ucChanged = false;
            this.urDolgnost.ucCheckOK = true;
            this.urDolgnost.ucClearButton = false;
            this.urDolgnost.ucDataType = xmlControl.euDataType.dtText;
            this.urDolgnost.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urDolgnost.ucDoubleValue = double.MinValue;
            this.urDolgnost.ucImageView = false;
            this.urDolgnost.ucIntValue = int.MinValue;
            this.urDolgnost.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.urDolgnost.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urDolgnost.ucMask = "";
            this.urDolgnost.ucNullable = true;
            this.urDolgnost.ucOK = false;
            this.urDolgnost.ucPassMask = false;
            this.urDolgnost.ucProcentValue = int.MinValue;
            this.urDolgnost.ucReadOnly = false;
            this.urDolgnost.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urDolgnost.ucTextLabel = "Должность";
            this.urDolgnost.ucTextValue = "";
            this.urDolgnost.ucWidthLabel = 110;
            this.urDolgnost.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.panel8);
            this.groupBox2.Controls.Add(this.urShortName);
            this.groupBox2.Controls.Add(this.urFullName);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(550, 126);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Общие сведения о субъекте права";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.urTelefon);
            this.panel2.Controls.Add(this.urEmail);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 89);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(544, 25);
            this.panel2.TabIndex = 23;
            // 
            // urTelefon
            // 
            this.urTelefon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.urTelefon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urTelefon.Location = new System.Drawing.Point(258, 0);
            this.urTelefon.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urTelefon.MinimumSize = new System.Drawing.Size(150, 24);
            this.urTelefon.Name = "urTelefon";
            this.urTelefon.ParentControl = null;
            this.urTelefon.Size = new System.Drawing.Size(286, 24);
            this.urTelefon.TabIndex = 1;
            this.urTelefon.ucChanged = false;
            this.urTelefon.ucCheckOK = true;
            this.urTelefon.ucClearButton = false;
            this.urTelefon.ucDataType = xmlControl.euDataType.dtText;
            this.urTelefon.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urTelefon.ucDoubleValue = double.MinValue;
            this.urTelefon.ucImageView = false;
            this.urTelefon.ucIntValue = int.MinValue;
            this.urTelefon.ucLabelAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.urTelefon.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urTelefon.ucMask = "";
            this.urTelefon.ucNullable = true;
            this.urTelefon.ucOK = false;
            this.urTelefon.ucPassMask = false;
            this.urTelefon.ucProcentValue = int.MinValue;
            this.urTelefon.ucReadOnly = false;
            this.urTelefon.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urTelefon.ucTextLabel = "Телефон";
            this.urTelefon.ucTextValue = "";
            this.urTelefon.ucWidthLabel = 120;
            this.urTelefon.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // urEmail
            // 
            this.urEmail.Dock = System.Windows.Forms.DockStyle.Left;
            this.urEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urEmail.Location = new System.Drawing.Point(0, 0);
            this.urEmail.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urEmail.MinimumSize = new System.Drawing.Size(150, 24);
            this.urEmail.Name = "urEmail";
            this.urEmail.ParentControl = null;
            this.urEmail.Size = new System.Drawing.Size(258, 24);
            this.urEmail.TabIndex = 0;
            this.urEmail.ucChanged = false;
            this.urEmail.ucCheckOK = true;
            this.urEmail.ucClearButton = false;
            this.urEmail.ucDataType = xmlControl.euDataType.dtText;
            this.urEmail.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urEmail.ucDoubleValue = double.MinValue;
            this.urEmail.ucImageView = false;
            this.urEmail.ucIntValue = int.MinValue;
            this.urEmail.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.urEmail.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urEmail.ucMask = "";
            this.urEmail.ucNullable = true;
            this.urEmail.ucOK = false;
            this.urEmail.ucPassMask = false;
            this.urEmail.ucProcentValue = int.MinValue;
            this.urEmail.ucReadOnly = false;
            this.urEmail.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urEmail.ucTextLabel = "Электронная почта";
            this.urEmail.ucTextValue = "";
            this.urEmail.ucWidthLabel = 110;
            this.urEmail.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.urOGRN);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 64);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(544, 25);
            this.panel8.TabIndex = 21;
            // 
            // urOGRN
            // 
            this.urOGRN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.urOGRN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOGRN.Location = new System.Drawing.Point(0, 0);
            this.urOGRN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urOGRN.MinimumSize = new System.Drawing.Size(150, 24);
            this.urOGRN.Name = "urOGRN";
            this.urOGRN.ParentControl = null;
            this.urOGRN.Size = new System.Drawing.Size(544, 24);
            this.urOGRN.TabIndex = 21;
            this.urOGRN.ucChanged = false;
            this.urOGRN.ucCheckOK = true;
            this.urOGRN.ucClearButton = false;
            this.urOGRN.ucDataType = xmlControl.euDataType.dtText;
            this.urOGRN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urOGRN.ucDoubleValue = double.MinValue;
            this.urOGRN.ucImageView = false;
            this.urOGRN.ucIntValue = int.MinValue;
            this.urOGRN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.urOGRN.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOGRN.ucMask = "0000000000000";
            this.urOGRN.ucNullable = true;
            this.urOGRN.ucOK = false;
            this.urOGRN.ucPassMask = false;
            this.urOGRN.ucProcentValue = int.MinValue;
            this.urOGRN.ucReadOnly = false;
            this.urOGRN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urOGRN.ucTextLabel = "ОГРН";
            this.urOGRN.ucTextValue = "";
            this.urOGRN.ucWidthLabel = 110;
            this.urOGRN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // urShortName
            // 
            this.urShortName.Dock = System.Windows.Forms.DockStyle.Top;
            this.urShortName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urShortName.Location = new System.Drawing.Point(3, 40);
            this.urShortName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urShortName.MinimumSize = new System.Drawing.Size(150, 24);
            this.urShortName.Name = "urShortName";
            this.urShortName.ParentControl = null;
            this.urShortName.Size = new System.Drawing.Size(544, 24);
            this.urShortName.TabIndex = 8;
            this.urShortName.ucChanged = false;
            this.urShortName.ucCheckOK = true;
            this.urShortName.ucClearButton = false;
            this.urShortName.ucDataType = xmlControl.euDataType.dtText;
            this.urShortName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urShortName.ucDoubleValue = double.MinValue;
            this.urShortName.ucImageView = false;
            this.urShortName.ucIntValue = int.MinValue;
            this.urShortName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.urShortName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urShortName.ucMask = "";
            this.urShortName.ucNullable = false;
            this.urShortName.ucOK = false;
            this.urShortName.ucPassMask = false;
            this.urShortName.ucProcentValue = int.MinValue;
            this.urShortName.ucReadOnly = false;
            this.urShortName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urShortName.ucTextLabel = "Сокращенное наименование";
            this.urShortName.ucTextValue = "";
            this.urShortName.ucWidthLabel = 160;
            this.urShortName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // urFullName
            // 
            this.urFullName.Dock = System.Windows.Forms.DockStyle.Top;
            this.urFullName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urFullName.Location = new System.Drawing.Point(3, 16);
            this.urFullName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.urFullName.MinimumSize = new System.Drawing.Size(150, 24);
            this.urFullName.Name = "urFullName";
            this.urFullName.ParentControl = null;
            this.urFullName.Size = new System.Drawing.Size(544, 24);
            this.urFullName.TabIndex = 7;
            this.urFullName.ucChanged = false;
            this.urFullName.ucCheckOK = true;
            this.urFullName.ucClearButton = false;
            this.urFullName.ucDataType = xmlControl.euDataType.dtText;
            this.urFullName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.urFullName.ucDoubleValue = double.MinValue;
            this.urFullName.ucImageView = false;
            this.urFullName.ucIntValue = int.MinValue;
            this.urFullName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.urFullName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urFullName.ucMask = "";
            this.urFullName.ucNullable = false;
            this.urFullName.ucOK = false;
            this.urFullName.ucPassMask = false;
            this.urFullName.ucProcentValue = int.MinValue;
            this.urFullName.ucReadOnly = false;
            this.urFullName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urFullName.ucTextLabel = "Полное наименование";
            this.urFullName.ucTextValue = "";
            this.urFullName.ucWidthLabel = 160;
            this.urFullName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.Object_TextChangedEvent);
            // 
            // panBtn
            // 
            this.panBtn.Controls.Add(this.panBtnLeft);
            this.panBtn.Controls.Add(this.panBtnRight);
            this.panBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBtn.Location = new System.Drawing.Point(0, 585);
            this.panBtn.Margin = new System.Windows.Forms.Padding(2);
            this.panBtn.Name = "panBtn";
            this.panBtn.Size = new System.Drawing.Size(564, 32);
            this.panBtn.TabIndex = 29;
            this.panBtn.Visible = false;
            // 
            // panBtnLeft
            // 
            this.panBtnLeft.Controls.Add(this.btnSubjSave);
            this.panBtnLeft.Controls.Add(this.btnOk);
            this.panBtnLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.panBtnLeft.Location = new System.Drawing.Point(238, 0);
            this.panBtnLeft.Name = "panBtnLeft";
            this.panBtnLeft.Size = new System.Drawing.Size(217, 32);
            this.panBtnLeft.TabIndex = 27;
            // 
            // btnSubjSave
            // 
            this.btnSubjSave.Location = new System.Drawing.Point(116, 6);
            this.btnSubjSave.Name = "btnSubjSave";
            this.btnSubjSave.Size = new System.Drawing.Size(100, 23);
            this.btnSubjSave.TabIndex = 23;
            this.btnSubjSave.Text = "Сохранить данные";
            this.btnSubjSave.UseVisualStyleBackColor = true;
            this.btnSubjSave.Click += new System.EventHandler(this.btnSubjSave_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(13, 6);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 22;
            this.btnOk.Text = "Выбрать";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panBtnRight
            // 
            this.panBtnRight.Controls.Add(this.btnCancel);
            this.panBtnRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panBtnRight.Location = new System.Drawing.Point(455, 0);
            this.panBtnRight.Name = "panBtnRight";
            this.panBtnRight.Size = new System.Drawing.Size(109, 32);
            this.panBtnRight.TabIndex = 41;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(2, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter.Location = new System.Drawing.Point(262, 25);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(3, 617);
            this.splitter.TabIndex = 103;
            this.splitter.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(265, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(564, 617);
            this.panel1.TabIndex = 104;
            // 
            // refMainOrganization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvSubj);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsSubjects);
            this.Name = "refMainOrganization";
            this.Size = new System.Drawing.Size(829, 642);
            this.Load += new System.EventHandler(this.Subjects_Load);
            this.tsSubjects.ResumeLayout(false);
            this.tsSubjects.PerformLayout();
            this.cmsSubj.ResumeLayout(false);
            this.panelAll.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tbFIZ.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.gbSubjDoc.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tbUR.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panBtn.ResumeLayout(false);
            this.panBtnLeft.ResumeLayout(false);
            this.panBtnRight.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsSubjects;
        private System.Windows.Forms.ToolStripButton tsbSubjAdd;
        private System.Windows.Forms.ToolStripButton tsbSubjDel;
        private System.Windows.Forms.ToolStripButton tsbSubRefresh;
        private System.Windows.Forms.TreeView tvSubj;
        private System.Windows.Forms.ToolTip ttKLADR;
        private System.Windows.Forms.ToolTip ttOrgIssue;
        private System.Windows.Forms.ContextMenuStrip cmsSubj;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddSubj;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelSubj;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelSubj;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortA;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortD;
        private System.Windows.Forms.ToolStripTextBox tsFilter;
        private System.Windows.Forms.Panel panelAll;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbFIZ;
        private System.Windows.Forms.GroupBox gbSubjDoc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tbUR;
        private System.Windows.Forms.Panel panBtn;
        private System.Windows.Forms.Panel panBtnLeft;
        private System.Windows.Forms.Button btnSubjSave;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panBtnRight;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucText fizLastName;
        private alvaVel.ucText fizPatronymic;
        private alvaVel.ucText fizFirstName;
        private alvaVel.ucTextSpr fizDocIssue;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucText fizDocDate;
        private alvaVel.ucText fizDocNum;
        private alvaVel.ucText fizDocSeries;
        private alvaVel.ucTextSprCODE fizDocType;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucText fizINN;
        private alvaVel.ucText fizSNILS;
        private System.Windows.Forms.GroupBox groupBox3;
        private alvaVel.ucText fizDolgnost;
        private System.Windows.Forms.Panel panel6;
        private alvaVel.ucText fizTelefon;
        private alvaVel.ucText fizEmail;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel9;
        private alvaVel.ucText urEGRULDate;
        private alvaVel.ucText urEGRUL;
        private System.Windows.Forms.Panel panel8;
        private alvaVel.ucText urOGRNDate;
        private alvaVel.ucText urOGRN;
        private System.Windows.Forms.Panel panel7;
        private alvaVel.ucText urOKPO;
        private alvaVel.ucText urOKOGU;
        private alvaVel.ucText urINN;
        private alvaVel.ucTextSprCODE urTypeOrg;
        private alvaVel.ucText urShortName;
        private alvaVel.ucText urFullName;
        private System.Windows.Forms.GroupBox groupBox4;
        private alvaVel.ucText urContact;
        private System.Windows.Forms.Panel panel10;
        private alvaVel.ucText urFIO;
        private alvaVel.ucText urDolgnost;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucText urTelefon;
        private alvaVel.ucText urEmail;
        private alvaVel.ucText urCountry;
        private refKLADR kcFIZ;
        private refKLADR kcUR;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
