namespace soltaRix
{
    partial class ucMain
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiSpr = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem50 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem76 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.midictDocUse = new System.Windows.Forms.ToolStripMenuItem();
            this.midictDocCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.midictVidExclude = new System.Windows.Forms.ToolStripMenuItem();
            this.midictDocName = new System.Windows.Forms.ToolStripMenuItem();
            this.midictTypeWork = new System.Windows.Forms.ToolStripMenuItem();
            this.midictTypeEducation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem56 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem54 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem105 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem46 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem47 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator47 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem69 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem108 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem109 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator50 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem107 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator51 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem110 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem111 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOtchets = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPassportData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSubjectRF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsRegionSubject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem96 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem97 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem98 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem99 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem101 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem58 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem60 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem61 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem62 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem63 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem64 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem75 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem79 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem94 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem95 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem51 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem55 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem66 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem57 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem82 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem83 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem84 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem67 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem77 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem102 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator46 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem103 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem104 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator48 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem74 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator49 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem106 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem113 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem114 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem115 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem116 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem117 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem118 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem119 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem120 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem121 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem71 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem90 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem49 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiHourSem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem52 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem70 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem72 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem78 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem80 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem85 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem86 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem87 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem88 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem89 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem92 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem93 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator52 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStajer = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.plSubject = new System.Windows.Forms.Panel();
            this.lstSUBJECT = new alvaVel.ucTextGrid();
            this.ucTextFilter = new alvaVel.ucText();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslblCount = new System.Windows.Forms.ToolStripLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tcDetails = new System.Windows.Forms.TabControl();
            this.tpContact = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucWorkActual = new soltaRix.ucWork();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ucMobilization1 = new soltaRix.ucMobilization();
            this.ucContactPerson1 = new soltaRix.ucContactPerson();
            this.tpEducate = new System.Windows.Forms.TabPage();
            this.ucEducate1 = new soltaRix.ucEducate();
            this.ucEducateOut1 = new soltaRix.ucEducateOut();
            this.tpStag = new System.Windows.Forms.TabPage();
            this.ucStag1 = new soltaRix.ucStag();
            this.tbExzam = new System.Windows.Forms.TabPage();
            this.ucDocExzam1 = new soltaRix.ucDocExzam();
            this.tpVznos = new System.Windows.Forms.TabPage();
            this.ucVznos1 = new soltaRix.ucVznos();
            this.tpSprav = new System.Windows.Forms.TabPage();
            this.ucSprav1 = new soltaRix.ucSprav();
            this.tpJaloba = new System.Windows.Forms.TabPage();
            this.ucJaloba1 = new soltaRix.ucJaloba();
            this.tpCheck = new System.Windows.Forms.TabPage();
            this.ucCheck1 = new soltaRix.ucCheck();
            this.tpVZ = new System.Windows.Forms.TabPage();
            this.ucVZ1 = new soltaRix.ucVZ();
            this.tpExclude = new System.Windows.Forms.TabPage();
            this.ucExclude1 = new soltaRix.ucExclude();
            this.tpDoc = new System.Windows.Forms.TabPage();
            this.ucDoc1 = new soltaRix.ucDoc();
            this.tpDesc = new System.Windows.Forms.TabPage();
            this.ucDesc1 = new soltaRix.ucDesc();
            this.tpGolos = new System.Windows.Forms.TabPage();
            this.ucOtvet1 = new soltaRix.ucWorkKIsub();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ucMonitor1 = new soltaRix.ucMonitor();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.ucRating1 = new soltaRix.ucRating();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucAppraiserInfo1 = new soltaRix.ucAppraiserInfo();
            this.tsPlan = new System.Windows.Forms.ToolStrip();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.tsmiEditInfo = new System.Windows.Forms.ToolStripButton();
            this.tsmiPrintInfo = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem65 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem73 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem91 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.tsQRcode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCurrentHistory = new System.Windows.Forms.ToolStripButton();
            this.tsListHistory = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOtherHistory = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem81 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.openFileECP = new System.Windows.Forms.OpenFileDialog();
            this.tslUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItem48 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.plSubject.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tcDetails.SuspendLayout();
            this.tpContact.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tpEducate.SuspendLayout();
            this.tpStag.SuspendLayout();
            this.tbExzam.SuspendLayout();
            this.tpVznos.SuspendLayout();
            this.tpSprav.SuspendLayout();
            this.tpJaloba.SuspendLayout();
            this.tpCheck.SuspendLayout();
            this.tpVZ.SuspendLayout();
            this.tpExclude.SuspendLayout();
            this.tpDoc.SuspendLayout();
            this.tpDesc.SuspendLayout();
            this.tpGolos.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tsPlan.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.White;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSpr,
            this.tsmiOtchets,
            this.tsmiOperation,
            this.tsmiUsers,
            this.tsmiStajer});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(435, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiSpr
            // 
            this.tsmiSpr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem21,
            this.toolStripSeparator1,
            this.toolStripMenuItem1,
            this.toolStripSeparator12,
            this.toolStripMenuItem50,
            this.toolStripMenuItem76,
            this.toolStripSeparator25,
            this.midictDocUse,
            this.midictDocCheck,
            this.midictVidExclude,
            this.midictDocName,
            this.midictTypeWork,
            this.midictTypeEducation,
            this.toolStripMenuItem27,
            this.toolStripMenuItem29,
            this.toolStripMenuItem56,
            this.toolStripSeparator16,
            this.toolStripMenuItem28,
            this.toolStripMenuItem54,
            this.toolStripMenuItem105,
            this.toolStripSeparator23,
            this.toolStripMenuItem46,
            this.toolStripMenuItem47,
            this.toolStripMenuItem40,
            this.toolStripSeparator47,
            this.toolStripMenuItem69,
            this.toolStripMenuItem108,
            this.toolStripMenuItem109,
            this.toolStripSeparator50,
            this.toolStripMenuItem107,
            this.toolStripSeparator51,
            this.toolStripMenuItem110,
            this.toolStripMenuItem111});
            this.tsmiSpr.Name = "tsmiSpr";
            this.tsmiSpr.Size = new System.Drawing.Size(94, 20);
            this.tsmiSpr.Text = "Справочники";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem4.Text = "Работодатели";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem21.Text = "Филиалы";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.toolStripMenuItem21_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(274, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem1.Text = "Основания";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(274, 6);
            // 
            // toolStripMenuItem50
            // 
            this.toolStripMenuItem50.Name = "toolStripMenuItem50";
            this.toolStripMenuItem50.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem50.Text = "Голосование";
            this.toolStripMenuItem50.Click += new System.EventHandler(this.toolStripMenuItem50_Click);
            // 
            // toolStripMenuItem76
            // 
            this.toolStripMenuItem76.Name = "toolStripMenuItem76";
            this.toolStripMenuItem76.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem76.Text = "Онлайн голосование";
            this.toolStripMenuItem76.Click += new System.EventHandler(this.toolStripMenuItem76_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(274, 6);
            // 
            // midictDocUse
            // 
            this.midictDocUse.Name = "midictDocUse";
            this.midictDocUse.Size = new System.Drawing.Size(277, 22);
            this.midictDocUse.Text = "Справочник наличия документов";
            this.midictDocUse.Click += new System.EventHandler(this.midictDocUse_Click);
            // 
            // midictDocCheck
            // 
            this.midictDocCheck.Name = "midictDocCheck";
            this.midictDocCheck.Size = new System.Drawing.Size(277, 22);
            this.midictDocCheck.Text = "Справочник заверения документов";
            this.midictDocCheck.Click += new System.EventHandler(this.midictDocCheck_Click);
            // 
            // midictVidExclude
            // 
            this.midictVidExclude.Name = "midictVidExclude";
            this.midictVidExclude.Size = new System.Drawing.Size(277, 22);
            this.midictVidExclude.Text = "Справочник причин исключения";
            this.midictVidExclude.Click += new System.EventHandler(this.midictVidExclude_Click);
            // 
            // midictDocName
            // 
            this.midictDocName.Name = "midictDocName";
            this.midictDocName.Size = new System.Drawing.Size(277, 22);
            this.midictDocName.Text = "Справочник названий документов";
            this.midictDocName.Click += new System.EventHandler(this.midictDocName_Click);
            // 
            // midictTypeWork
            // 
            this.midictTypeWork.Name = "midictTypeWork";
            this.midictTypeWork.Size = new System.Drawing.Size(277, 22);
            this.midictTypeWork.Text = "Справочник типов работы";
            this.midictTypeWork.Click += new System.EventHandler(this.midictTypeWork_Click);
            // 
            // midictTypeEducation
            // 
            this.midictTypeEducation.Name = "midictTypeEducation";
            this.midictTypeEducation.Size = new System.Drawing.Size(277, 22);
            this.midictTypeEducation.Text = "Справочник видов образования";
            this.midictTypeEducation.Click += new System.EventHandler(this.midictTypeEducation_Click);
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem27.Text = "Справочник видов документов НПА";
            this.toolStripMenuItem27.Click += new System.EventHandler(this.toolStripMenuItem27_Click);
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem29.Text = "Справочник статусов НПА";
            this.toolStripMenuItem29.Click += new System.EventHandler(this.toolStripMenuItem29_Click);
            // 
            // toolStripMenuItem56
            // 
            this.toolStripMenuItem56.Name = "toolStripMenuItem56";
            this.toolStripMenuItem56.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem56.Text = "Справочник мер воздействия";
            this.toolStripMenuItem56.Click += new System.EventHandler(this.toolStripMenuItem56_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(274, 6);
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem28.Text = "Справочник НПА";
            this.toolStripMenuItem28.Click += new System.EventHandler(this.toolStripMenuItem28_Click);
            // 
            // toolStripMenuItem54
            // 
            this.toolStripMenuItem54.Name = "toolStripMenuItem54";
            this.toolStripMenuItem54.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem54.Text = "Справочник документов СРО";
            this.toolStripMenuItem54.Click += new System.EventHandler(this.toolStripMenuItem54_Click);
            // 
            // toolStripMenuItem105
            // 
            this.toolStripMenuItem105.Name = "toolStripMenuItem105";
            this.toolStripMenuItem105.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem105.Text = "Ресурсы";
            this.toolStripMenuItem105.Click += new System.EventHandler(this.toolStripMenuItem105_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(274, 6);
            // 
            // toolStripMenuItem46
            // 
            this.toolStripMenuItem46.Name = "toolStripMenuItem46";
            this.toolStripMenuItem46.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem46.Text = "Текст уведомления о приеме";
            this.toolStripMenuItem46.Click += new System.EventHandler(this.toolStripMenuItem46_Click);
            // 
            // toolStripMenuItem47
            // 
            this.toolStripMenuItem47.Name = "toolStripMenuItem47";
            this.toolStripMenuItem47.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem47.Text = "Текст уведомления об оплате";
            this.toolStripMenuItem47.Click += new System.EventHandler(this.toolStripMenuItem47_Click);
            // 
            // toolStripMenuItem40
            // 
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
            this.toolStripMenuItem40.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem40.Text = "Текст уведомления о задолженности";
            this.toolStripMenuItem40.Click += new System.EventHandler(this.toolStripMenuItem40_Click_1);
            // 
            // toolStripSeparator47
            // 
            this.toolStripSeparator47.Name = "toolStripSeparator47";
            this.toolStripSeparator47.Size = new System.Drawing.Size(274, 6);
            // 
            // toolStripMenuItem69
            // 
            this.toolStripMenuItem69.Name = "toolStripMenuItem69";
            this.toolStripMenuItem69.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem69.Text = "Регистраторы";
            this.toolStripMenuItem69.Click += new System.EventHandler(this.toolStripMenuItem69_Click_1);
            // 
            // toolStripMenuItem108
            // 
            this.toolStripMenuItem108.Name = "toolStripMenuItem108";
            this.toolStripMenuItem108.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem108.Text = "Справочник СРО";
            this.toolStripMenuItem108.Click += new System.EventHandler(this.toolStripMenuItem108_Click);
            // 
            // toolStripMenuItem109
            // 
            this.toolStripMenuItem109.Name = "toolStripMenuItem109";
            this.toolStripMenuItem109.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem109.Text = "Члены других СРО";
            this.toolStripMenuItem109.Click += new System.EventHandler(this.toolStripMenuItem109_Click);
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            this.toolStripSeparator50.Size = new System.Drawing.Size(274, 6);
            // 
            // toolStripMenuItem107
            // 
            this.toolStripMenuItem107.Name = "toolStripMenuItem107";
            this.toolStripMenuItem107.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem107.Text = "Тэги";
            this.toolStripMenuItem107.Click += new System.EventHandler(this.toolStripMenuItem107_Click);
            // 
            // toolStripSeparator51
            // 
            this.toolStripSeparator51.Name = "toolStripSeparator51";
            this.toolStripSeparator51.Size = new System.Drawing.Size(274, 6);
            // 
            // toolStripMenuItem110
            // 
            this.toolStripMenuItem110.Name = "toolStripMenuItem110";
            this.toolStripMenuItem110.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem110.Text = "Выгрузка Членов СРО в XML";
            this.toolStripMenuItem110.Click += new System.EventHandler(this.toolStripMenuItem110_Click);
            // 
            // toolStripMenuItem111
            // 
            this.toolStripMenuItem111.Name = "toolStripMenuItem111";
            this.toolStripMenuItem111.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem111.Text = "Загрузка Членов СРО из XML";
            this.toolStripMenuItem111.Click += new System.EventHandler(this.toolStripMenuItem111_Click);
            // 
            // tsmiOtchets
            // 
            this.tsmiOtchets.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPassportData,
            this.tsSubjectRF,
            this.tsInformation,
            this.tsRegionSubject,
            this.toolStripSeparator2,
            this.toolStripMenuItem19,
            this.toolStripSeparator4,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem58,
            this.toolStripMenuItem9,
            this.toolStripMenuItem17,
            this.toolStripSeparator5,
            this.toolStripMenuItem10,
            this.toolStripSeparator9,
            this.toolStripMenuItem23,
            this.toolStripMenuItem26,
            this.toolStripMenuItem79,
            this.toolStripSeparator15,
            this.toolStripMenuItem37,
            this.toolStripSeparator20,
            this.toolStripMenuItem43,
            this.toolStripSeparator26,
            this.toolStripMenuItem51,
            this.toolStripSeparator29,
            this.toolStripMenuItem55,
            this.toolStripMenuItem66,
            this.toolStripMenuItem57,
            this.toolStripMenuItem82,
            this.toolStripSeparator32,
            this.toolStripMenuItem30,
            this.toolStripSeparator33,
            this.toolStripMenuItem18,
            this.toolStripSeparator34,
            this.toolStripMenuItem11,
            this.toolStripSeparator48,
            this.toolStripMenuItem74,
            this.toolStripSeparator49,
            this.toolStripMenuItem106});
            this.tsmiOtchets.Name = "tsmiOtchets";
            this.tsmiOtchets.Size = new System.Drawing.Size(60, 20);
            this.tsmiOtchets.Text = "Отчеты";
            // 
            // tsPassportData
            // 
            this.tsPassportData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem14,
            this.toolStripSeparator7,
            this.toolStripMenuItem15,
            this.toolStripSeparator22,
            this.toolStripMenuItem45});
            this.tsPassportData.Name = "tsPassportData";
            this.tsPassportData.Size = new System.Drawing.Size(342, 22);
            this.tsPassportData.Text = "Паспортные данные";
            this.tsPassportData.Click += new System.EventHandler(this.tsPassportData_Click_1);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem14.Text = "Все";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(158, 6);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem15.Text = "По протоколам";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(158, 6);
            // 
            // toolStripMenuItem45
            // 
            this.toolStripMenuItem45.Name = "toolStripMenuItem45";
            this.toolStripMenuItem45.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem45.Text = "Изменения";
            this.toolStripMenuItem45.Click += new System.EventHandler(this.toolStripMenuItem45_Click);
            // 
            // tsSubjectRF
            // 
            this.tsSubjectRF.Name = "tsSubjectRF";
            this.tsSubjectRF.Size = new System.Drawing.Size(342, 22);
            this.tsSubjectRF.Text = "Статистика по субъектам";
            this.tsSubjectRF.Click += new System.EventHandler(this.tsSubjectRF_Click);
            // 
            // tsInformation
            // 
            this.tsInformation.Name = "tsInformation";
            this.tsInformation.Size = new System.Drawing.Size(342, 22);
            this.tsInformation.Text = "Общая информация";
            this.tsInformation.Click += new System.EventHandler(this.tsInformation_Click);
            // 
            // tsRegionSubject
            // 
            this.tsRegionSubject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripSeparator3,
            this.toolStripMenuItem5});
            this.tsRegionSubject.Name = "tsRegionSubject";
            this.tsRegionSubject.Size = new System.Drawing.Size(342, 22);
            this.tsRegionSubject.Text = "Список по субъекту";
            this.tsRegionSubject.Click += new System.EventHandler(this.tsRegionSubject_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItem2.Text = "Выбранный";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(137, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItem5.Text = "Все";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem96,
            this.toolStripMenuItem97,
            this.toolStripMenuItem98,
            this.toolStripMenuItem99,
            this.toolStripMenuItem100,
            this.toolStripMenuItem101});
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem19.Text = "Реестр членов СРО";
            // 
            // toolStripMenuItem96
            // 
            this.toolStripMenuItem96.Name = "toolStripMenuItem96";
            this.toolStripMenuItem96.Size = new System.Drawing.Size(336, 22);
            this.toolStripMenuItem96.Text = "Реестр членов СРО (все)";
            this.toolStripMenuItem96.Click += new System.EventHandler(this.tsReestrPDF_Click);
            // 
            // toolStripMenuItem97
            // 
            this.toolStripMenuItem97.Name = "toolStripMenuItem97";
            this.toolStripMenuItem97.Size = new System.Drawing.Size(336, 22);
            this.toolStripMenuItem97.Text = "Реестр членов СРО (действующие)";
            this.toolStripMenuItem97.Click += new System.EventHandler(this.tsReestrPDFReal_Click);
            // 
            // toolStripMenuItem98
            // 
            this.toolStripMenuItem98.Name = "toolStripMenuItem98";
            this.toolStripMenuItem98.Size = new System.Drawing.Size(336, 22);
            this.toolStripMenuItem98.Text = "Реестр членов СРО (исключенные)";
            this.toolStripMenuItem98.Click += new System.EventHandler(this.tsReestrPDFDel_Click);
            // 
            // toolStripMenuItem99
            // 
            this.toolStripMenuItem99.Name = "toolStripMenuItem99";
            this.toolStripMenuItem99.Size = new System.Drawing.Size(336, 22);
            this.toolStripMenuItem99.Text = "Реестр членов СРО (исключенные с 01.07.2016)";
            this.toolStripMenuItem99.Click += new System.EventHandler(this.toolStripMenuItem30_Click);
            // 
            // toolStripMenuItem100
            // 
            this.toolStripMenuItem100.Name = "toolStripMenuItem100";
            this.toolStripMenuItem100.Size = new System.Drawing.Size(336, 22);
            this.toolStripMenuItem100.Text = "Реестр членов СРО (Отчет для Росреестра)";
            this.toolStripMenuItem100.Click += new System.EventHandler(this.toolStripMenuItem67_Click);
            // 
            // toolStripMenuItem101
            // 
            this.toolStripMenuItem101.Name = "toolStripMenuItem101";
            this.toolStripMenuItem101.Size = new System.Drawing.Size(336, 22);
            this.toolStripMenuItem101.Text = "Реестр членов СРО (Для проверок)";
            this.toolStripMenuItem101.Click += new System.EventHandler(this.toolStripMenuItem77_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem6.Text = "Дополнительная форма реестра членов СРО";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem24,
            this.toolStripSeparator14,
            this.toolStripMenuItem25});
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem7.Text = "Отчет о наличии документов";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem24.Text = "Выбранный субъект";
            this.toolStripMenuItem24.Click += new System.EventHandler(this.toolStripMenuItem24_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(183, 6);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem25.Text = "Все субъекты";
            this.toolStripMenuItem25.Click += new System.EventHandler(this.toolStripMenuItem25_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem8.Text = "Отчет о задолженностях";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem58
            // 
            this.toolStripMenuItem58.Name = "toolStripMenuItem58";
            this.toolStripMenuItem58.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem58.Text = "Отчет о переплате";
            this.toolStripMenuItem58.Click += new System.EventHandler(this.toolStripMenuItem58_Click_2);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem9.Text = "Отчет по взносам в 2016 году";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem17.Text = "Отчет по вступлению";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem10.Text = "Формирование протоколов";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem60,
            this.toolStripMenuItem61,
            this.toolStripSeparator27,
            this.toolStripMenuItem62,
            this.toolStripMenuItem75});
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem23.Text = "Отчет по образованию";
            this.toolStripMenuItem23.Click += new System.EventHandler(this.toolStripMenuItem23_Click);
            // 
            // toolStripMenuItem60
            // 
            this.toolStripMenuItem60.Enabled = false;
            this.toolStripMenuItem60.Name = "toolStripMenuItem60";
            this.toolStripMenuItem60.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem60.Text = "По высшему образованию";
            this.toolStripMenuItem60.Click += new System.EventHandler(this.toolStripMenuItem60_Click);
            // 
            // toolStripMenuItem61
            // 
            this.toolStripMenuItem61.Enabled = false;
            this.toolStripMenuItem61.Name = "toolStripMenuItem61";
            this.toolStripMenuItem61.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem61.Text = "По проф.переподготовке";
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItem62
            // 
            this.toolStripMenuItem62.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem63,
            this.toolStripSeparator30,
            this.toolStripMenuItem64});
            this.toolStripMenuItem62.Name = "toolStripMenuItem62";
            this.toolStripMenuItem62.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem62.Text = "Общий отчет";
            // 
            // toolStripMenuItem63
            // 
            this.toolStripMenuItem63.Name = "toolStripMenuItem63";
            this.toolStripMenuItem63.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem63.Text = "Выбранный субъект";
            this.toolStripMenuItem63.Click += new System.EventHandler(this.toolStripMenuItem52_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(183, 6);
            // 
            // toolStripMenuItem64
            // 
            this.toolStripMenuItem64.Name = "toolStripMenuItem64";
            this.toolStripMenuItem64.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem64.Text = "Все субъекты";
            this.toolStripMenuItem64.Click += new System.EventHandler(this.toolStripMenuItem53_Click);
            // 
            // toolStripMenuItem75
            // 
            this.toolStripMenuItem75.Name = "toolStripMenuItem75";
            this.toolStripMenuItem75.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem75.Text = "Соответствие образования";
            this.toolStripMenuItem75.Click += new System.EventHandler(this.toolStripMenuItem75_Click);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem26.Text = "Отчет по отсутствию образования";
            this.toolStripMenuItem26.Click += new System.EventHandler(this.toolStripMenuItem26_Click);
            // 
            // toolStripMenuItem79
            // 
            this.toolStripMenuItem79.Name = "toolStripMenuItem79";
            this.toolStripMenuItem79.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem79.Text = "Отчет по отсутствию повышения квалификации";
            this.toolStripMenuItem79.Click += new System.EventHandler(this.toolStripMenuItem79_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem37
            // 
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem37.Text = "Индивидуальные предприниматели";
            this.toolStripMenuItem37.Click += new System.EventHandler(this.toolStripMenuItem37_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem43
            // 
            this.toolStripMenuItem43.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem94,
            this.toolStripMenuItem95});
            this.toolStripMenuItem43.Name = "toolStripMenuItem43";
            this.toolStripMenuItem43.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem43.Text = "Отчет по личным кабинетам";
            this.toolStripMenuItem43.Click += new System.EventHandler(this.toolStripMenuItem43_Click);
            // 
            // toolStripMenuItem94
            // 
            this.toolStripMenuItem94.Name = "toolStripMenuItem94";
            this.toolStripMenuItem94.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem94.Text = "Отчет по личным кабинетам";
            this.toolStripMenuItem94.Click += new System.EventHandler(this.toolStripMenuItem94_Click);
            // 
            // toolStripMenuItem95
            // 
            this.toolStripMenuItem95.Name = "toolStripMenuItem95";
            this.toolStripMenuItem95.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem95.Text = "Отчет по использованию ПК КИ";
            this.toolStripMenuItem95.Click += new System.EventHandler(this.toolStripMenuItem95_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem51
            // 
            this.toolStripMenuItem51.Name = "toolStripMenuItem51";
            this.toolStripMenuItem51.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem51.Text = "Отчет по голосованию";
            this.toolStripMenuItem51.Click += new System.EventHandler(this.toolStripMenuItem51_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem55
            // 
            this.toolStripMenuItem55.Name = "toolStripMenuItem55";
            this.toolStripMenuItem55.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem55.Text = "Отчет с реестровыми номерами";
            this.toolStripMenuItem55.Click += new System.EventHandler(this.toolStripMenuItem55_Click);
            // 
            // toolStripMenuItem66
            // 
            this.toolStripMenuItem66.Name = "toolStripMenuItem66";
            this.toolStripMenuItem66.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem66.Text = "Список получателей бумажных счетов";
            this.toolStripMenuItem66.Click += new System.EventHandler(this.toolStripMenuItem66_Click);
            // 
            // toolStripMenuItem57
            // 
            this.toolStripMenuItem57.Name = "toolStripMenuItem57";
            this.toolStripMenuItem57.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem57.Text = "Отчет по доверенностям";
            this.toolStripMenuItem57.Click += new System.EventHandler(this.toolStripMenuItem57_Click);
            // 
            // toolStripMenuItem82
            // 
            this.toolStripMenuItem82.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem83,
            this.toolStripSeparator40,
            this.toolStripMenuItem84});
            this.toolStripMenuItem82.Name = "toolStripMenuItem82";
            this.toolStripMenuItem82.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem82.Text = "Отчет по удостоверениям";
            this.toolStripMenuItem82.Click += new System.EventHandler(this.toolStripMenuItem82_Click);
            // 
            // toolStripMenuItem83
            // 
            this.toolStripMenuItem83.Name = "toolStripMenuItem83";
            this.toolStripMenuItem83.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem83.Text = "Выбранный субъект";
            this.toolStripMenuItem83.Click += new System.EventHandler(this.toolStripMenuItem83_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(183, 6);
            // 
            // toolStripMenuItem84
            // 
            this.toolStripMenuItem84.Name = "toolStripMenuItem84";
            this.toolStripMenuItem84.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem84.Text = "Все субъекты";
            this.toolStripMenuItem84.Click += new System.EventHandler(this.toolStripMenuItem84_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem67,
            this.toolStripMenuItem77,
            this.toolStripSeparator13,
            this.toolStripMenuItem102,
            this.toolStripSeparator46,
            this.toolStripMenuItem103,
            this.toolStripMenuItem104});
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem30.Text = "Проверки/Жалобы";
            // 
            // toolStripMenuItem67
            // 
            this.toolStripMenuItem67.Name = "toolStripMenuItem67";
            this.toolStripMenuItem67.Size = new System.Drawing.Size(313, 22);
            this.toolStripMenuItem67.Text = "Предписания и предупреждения";
            this.toolStripMenuItem67.Click += new System.EventHandler(this.tsInfoVz_Click);
            // 
            // toolStripMenuItem77
            // 
            this.toolStripMenuItem77.Name = "toolStripMenuItem77";
            this.toolStripMenuItem77.Size = new System.Drawing.Size(313, 22);
            this.toolStripMenuItem77.Text = "Предписания и предупреждения (сводный)";
            this.toolStripMenuItem77.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(310, 6);
            // 
            // toolStripMenuItem102
            // 
            this.toolStripMenuItem102.Name = "toolStripMenuItem102";
            this.toolStripMenuItem102.Size = new System.Drawing.Size(313, 22);
            this.toolStripMenuItem102.Text = "Проверки (сводный)";
            this.toolStripMenuItem102.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // toolStripSeparator46
            // 
            this.toolStripSeparator46.Name = "toolStripSeparator46";
            this.toolStripSeparator46.Size = new System.Drawing.Size(310, 6);
            // 
            // toolStripMenuItem103
            // 
            this.toolStripMenuItem103.Name = "toolStripMenuItem103";
            this.toolStripMenuItem103.Size = new System.Drawing.Size(313, 22);
            this.toolStripMenuItem103.Text = "Жалобы (сводный)";
            this.toolStripMenuItem103.Click += new System.EventHandler(this.toolStripMenuItem69_Click);
            // 
            // toolStripMenuItem104
            // 
            this.toolStripMenuItem104.Name = "toolStripMenuItem104";
            this.toolStripMenuItem104.Size = new System.Drawing.Size(313, 22);
            this.toolStripMenuItem104.Text = "Жалобы, проверки, взыскания";
            this.toolStripMenuItem104.Click += new System.EventHandler(this.toolStripMenuItem74_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem18.Text = "Актуальные места работы";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem18_Click_1);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem11.Text = "Льготники";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click_1);
            // 
            // toolStripSeparator48
            // 
            this.toolStripSeparator48.Name = "toolStripSeparator48";
            this.toolStripSeparator48.Size = new System.Drawing.Size(339, 6);
            // 
            // toolStripMenuItem74
            // 
            this.toolStripMenuItem74.Name = "toolStripMenuItem74";
            this.toolStripMenuItem74.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem74.Text = "Для Google";
            this.toolStripMenuItem74.Click += new System.EventHandler(this.toolStripMenuItem74_Click_1);
            // 
            // toolStripSeparator49
            // 
            this.toolStripSeparator49.Name = "toolStripSeparator49";
            this.toolStripSeparator49.Size = new System.Drawing.Size(339, 6);
            this.toolStripSeparator49.Visible = false;
            // 
            // toolStripMenuItem106
            // 
            this.toolStripMenuItem106.Name = "toolStripMenuItem106";
            this.toolStripMenuItem106.Size = new System.Drawing.Size(342, 22);
            this.toolStripMenuItem106.Text = "Регистраторы";
            this.toolStripMenuItem106.Visible = false;
            this.toolStripMenuItem106.Click += new System.EventHandler(this.toolStripMenuItem106_Click);
            // 
            // tsmiOperation
            // 
            this.tsmiOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem12,
            this.toolStripSeparator6,
            this.toolStripMenuItem13,
            this.toolStripMenuItem22,
            this.toolStripSeparator8,
            this.toolStripMenuItem16,
            this.toolStripSeparator10,
            this.toolStripMenuItem20,
            this.toolStripSeparator11,
            this.toolStripMenuItem113,
            this.toolStripSeparator18,
            this.toolStripMenuItem38,
            this.toolStripMenuItem71,
            this.toolStripMenuItem90,
            this.toolStripMenuItem48,
            this.toolStripSeparator21,
            this.toolStripMenuItem44,
            this.toolStripSeparator24,
            this.toolStripMenuItem49,
            this.toolStripSeparator28,
            this.tsmiHourSem,
            this.toolStripSeparator31,
            this.toolStripMenuItem52,
            this.toolStripSeparator35,
            this.toolStripMenuItem70,
            this.toolStripMenuItem72,
            this.toolStripSeparator37,
            this.toolStripMenuItem78,
            this.toolStripMenuItem80,
            this.toolStripSeparator41,
            this.toolStripMenuItem85,
            this.toolStripSeparator42,
            this.toolStripMenuItem86,
            this.toolStripMenuItem87,
            this.toolStripMenuItem88,
            this.toolStripSeparator43,
            this.toolStripMenuItem89,
            this.toolStripSeparator44,
            this.toolStripMenuItem92,
            this.toolStripSeparator45,
            this.toolStripMenuItem93,
            this.toolStripSeparator52,
            this.toolStripMenuItem3});
            this.tsmiOperation.Name = "tsmiOperation";
            this.tsmiOperation.Size = new System.Drawing.Size(75, 20);
            this.tsmiOperation.Text = "Операции";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem12.Text = "Присвоение номеров свидетельств";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem13.Text = "Отправка уведомлений о вступлении";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem22.Text = "Отправка уведомлений об отсутствии документов";
            this.toolStripMenuItem22.Click += new System.EventHandler(this.toolStripMenuItem22_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem16.Text = "Изменение данных по протоколам";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem20.Text = "Копировать члена";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.toolStripMenuItem20_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem113
            // 
            this.toolStripMenuItem113.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem114,
            this.toolStripMenuItem115,
            this.toolStripMenuItem116,
            this.toolStripMenuItem117,
            this.toolStripMenuItem118,
            this.toolStripMenuItem119,
            this.toolStripMenuItem120,
            this.toolStripMenuItem121,
            this.toolStripMenuItem31});
            this.toolStripMenuItem113.Name = "toolStripMenuItem113";
            this.toolStripMenuItem113.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem113.Text = "Счета";
            // 
            // toolStripMenuItem114
            // 
            this.toolStripMenuItem114.Name = "toolStripMenuItem114";
            this.toolStripMenuItem114.Size = new System.Drawing.Size(338, 22);
            this.toolStripMenuItem114.Text = "Формирование счетов";
            this.toolStripMenuItem114.Click += new System.EventHandler(this.FormSchet_Click);
            // 
            // toolStripMenuItem115
            // 
            this.toolStripMenuItem115.Name = "toolStripMenuItem115";
            this.toolStripMenuItem115.Size = new System.Drawing.Size(338, 22);
            this.toolStripMenuItem115.Text = "Формирование отсутствующих pdf с подписью";
            this.toolStripMenuItem115.Click += new System.EventHandler(this.FormSchetAddFile_Click);
            // 
            // toolStripMenuItem116
            // 
            this.toolStripMenuItem116.Name = "toolStripMenuItem116";
            this.toolStripMenuItem116.Size = new System.Drawing.Size(338, 22);
            this.toolStripMenuItem116.Text = "Переформирование pdf с подписью";
            this.toolStripMenuItem116.Click += new System.EventHandler(this.toolStripMenuItem112_Click);
            // 
            // toolStripMenuItem117
            // 
            this.toolStripMenuItem117.Name = "toolStripMenuItem117";
            this.toolStripMenuItem117.Size = new System.Drawing.Size(338, 22);
            this.toolStripMenuItem117.Text = "Рассылка сформированных счетов";
            this.toolStripMenuItem117.Visible = false;
            this.toolStripMenuItem117.Click += new System.EventHandler(this.toolStripMenuItem40_Click);
            // 
            // toolStripMenuItem118
            // 
            this.toolStripMenuItem118.Name = "toolStripMenuItem118";
            this.toolStripMenuItem118.Size = new System.Drawing.Size(338, 22);
            this.toolStripMenuItem118.Text = "Рассылка сформированных счетов c подписью";
            this.toolStripMenuItem118.Click += new System.EventHandler(this.SendSchet_Click);
            // 
            // toolStripMenuItem119
            // 
            this.toolStripMenuItem119.Name = "toolStripMenuItem119";
            this.toolStripMenuItem119.Size = new System.Drawing.Size(338, 22);
            this.toolStripMenuItem119.Text = "Формирование бумажных счетов";
            this.toolStripMenuItem119.Click += new System.EventHandler(this.PrintSchet_Click);
            // 
            // toolStripMenuItem120
            // 
            this.toolStripMenuItem120.Name = "toolStripMenuItem120";
            this.toolStripMenuItem120.Size = new System.Drawing.Size(338, 22);
            this.toolStripMenuItem120.Text = "Формирование бумажных счетов (множ)";
            this.toolStripMenuItem120.Click += new System.EventHandler(this.toolStripMenuItem3_Click_1);
            // 
            // toolStripMenuItem121
            // 
            this.toolStripMenuItem121.Name = "toolStripMenuItem121";
            this.toolStripMenuItem121.Size = new System.Drawing.Size(338, 22);
            this.toolStripMenuItem121.Text = "Выборка сформированных счетов для юр.лиц";
            this.toolStripMenuItem121.Visible = false;
            this.toolStripMenuItem121.Click += new System.EventHandler(this.CreateURVznos);
            // 
            // toolStripMenuItem31
            // 
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            this.toolStripMenuItem31.Size = new System.Drawing.Size(338, 22);
            this.toolStripMenuItem31.Text = "Рассылка сформированных счетов должникам";
            this.toolStripMenuItem31.Click += new System.EventHandler(this.toolStripMenuItem31_Click_1);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem38.Text = "Обновление личных кабинетов";
            this.toolStripMenuItem38.Click += new System.EventHandler(this.toolStripMenuItem38_Click);
            // 
            // toolStripMenuItem71
            // 
            this.toolStripMenuItem71.Name = "toolStripMenuItem71";
            this.toolStripMenuItem71.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem71.Text = "Обновление реестра";
            this.toolStripMenuItem71.Click += new System.EventHandler(this.toolStripMenuItem71_Click);
            // 
            // toolStripMenuItem90
            // 
            this.toolStripMenuItem90.Name = "toolStripMenuItem90";
            this.toolStripMenuItem90.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem90.Text = "Версии личных кабинетов";
            this.toolStripMenuItem90.Click += new System.EventHandler(this.toolStripMenuItem90_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem44
            // 
            this.toolStripMenuItem44.Name = "toolStripMenuItem44";
            this.toolStripMenuItem44.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem44.Text = "Принять все изменения";
            this.toolStripMenuItem44.Click += new System.EventHandler(this.toolStripMenuItem44_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem49
            // 
            this.toolStripMenuItem49.Name = "toolStripMenuItem49";
            this.toolStripMenuItem49.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem49.Text = "Изменения работы";
            this.toolStripMenuItem49.Click += new System.EventHandler(this.toolStripMenuItem49_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(348, 6);
            // 
            // tsmiHourSem
            // 
            this.tsmiHourSem.Name = "tsmiHourSem";
            this.tsmiHourSem.Size = new System.Drawing.Size(351, 22);
            this.tsmiHourSem.Text = "Добавить часы семинара";
            this.tsmiHourSem.Click += new System.EventHandler(this.tsmiHourSem_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem52
            // 
            this.toolStripMenuItem52.Name = "toolStripMenuItem52";
            this.toolStripMenuItem52.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem52.Text = "Подпись файлов ЭЦП";
            this.toolStripMenuItem52.Click += new System.EventHandler(this.toolStripMenuItem52_Click_1);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem70
            // 
            this.toolStripMenuItem70.Name = "toolStripMenuItem70";
            this.toolStripMenuItem70.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem70.Text = "Отправка СМС";
            this.toolStripMenuItem70.Visible = false;
            this.toolStripMenuItem70.Click += new System.EventHandler(this.toolStripMenuItem70_Click);
            // 
            // toolStripMenuItem72
            // 
            this.toolStripMenuItem72.Name = "toolStripMenuItem72";
            this.toolStripMenuItem72.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem72.Text = "Отправка Email";
            this.toolStripMenuItem72.Click += new System.EventHandler(this.toolStripMenuItem58_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem78
            // 
            this.toolStripMenuItem78.Name = "toolStripMenuItem78";
            this.toolStripMenuItem78.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem78.Text = "Доверенности";
            this.toolStripMenuItem78.Click += new System.EventHandler(this.toolStripMenuItem78_Click);
            // 
            // toolStripMenuItem80
            // 
            this.toolStripMenuItem80.Name = "toolStripMenuItem80";
            this.toolStripMenuItem80.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem80.Text = "toolStripMenuItem80";
            this.toolStripMenuItem80.Visible = false;
            this.toolStripMenuItem80.Click += new System.EventHandler(this.toolStripMenuItem80_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            this.toolStripSeparator41.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem85
            // 
            this.toolStripMenuItem85.Name = "toolStripMenuItem85";
            this.toolStripMenuItem85.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem85.Text = "Использование фото для удостоверения";
            this.toolStripMenuItem85.Click += new System.EventHandler(this.toolStripMenuItem85_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            this.toolStripSeparator42.Size = new System.Drawing.Size(348, 6);
            this.toolStripSeparator42.Click += new System.EventHandler(this.toolStripSeparator42_Click);
            // 
            // toolStripMenuItem86
            // 
            this.toolStripMenuItem86.Name = "toolStripMenuItem86";
            this.toolStripMenuItem86.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem86.Text = "Журнал изменений (все)";
            this.toolStripMenuItem86.Click += new System.EventHandler(this.toolStripMenuItem86_Click);
            // 
            // toolStripMenuItem87
            // 
            this.toolStripMenuItem87.Name = "toolStripMenuItem87";
            this.toolStripMenuItem87.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem87.Text = "Журнал изменений (паспорт)";
            this.toolStripMenuItem87.Click += new System.EventHandler(this.toolStripMenuItem87_Click);
            // 
            // toolStripMenuItem88
            // 
            this.toolStripMenuItem88.Name = "toolStripMenuItem88";
            this.toolStripMenuItem88.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem88.Text = "Изменения для Росреестра";
            this.toolStripMenuItem88.Click += new System.EventHandler(this.toolStripMenuItem88_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            this.toolStripSeparator43.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem89
            // 
            this.toolStripMenuItem89.Name = "toolStripMenuItem89";
            this.toolStripMenuItem89.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem89.Text = "Сверка по Email";
            this.toolStripMenuItem89.Click += new System.EventHandler(this.toolStripMenuItem89_Click);
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            this.toolStripSeparator44.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem92
            // 
            this.toolStripMenuItem92.Name = "toolStripMenuItem92";
            this.toolStripMenuItem92.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem92.Text = "Рассылка по плановым проверкам";
            this.toolStripMenuItem92.Click += new System.EventHandler(this.toolStripMenuItem92_Click);
            // 
            // toolStripSeparator45
            // 
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            this.toolStripSeparator45.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem93
            // 
            this.toolStripMenuItem93.Name = "toolStripMenuItem93";
            this.toolStripMenuItem93.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem93.Text = "НО ДО";
            this.toolStripMenuItem93.Click += new System.EventHandler(this.toolStripMenuItem93_Click);
            // 
            // toolStripSeparator52
            // 
            this.toolStripSeparator52.Name = "toolStripSeparator52";
            this.toolStripSeparator52.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem3.Text = "Внесение проверок";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click_2);
            // 
            // tsmiUsers
            // 
            this.tsmiUsers.Name = "tsmiUsers";
            this.tsmiUsers.Size = new System.Drawing.Size(97, 20);
            this.tsmiUsers.Text = "Пользователи";
            this.tsmiUsers.Click += new System.EventHandler(this.tsmiUsers_Click);
            // 
            // tsmiStajer
            // 
            this.tsmiStajer.Name = "tsmiStajer";
            this.tsmiStajer.Size = new System.Drawing.Size(69, 20);
            this.tsmiStajer.Text = "Стажёры";
            this.tsmiStajer.Click += new System.EventHandler(this.toolStripMenuItem58_Click_1);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // plSubject
            // 
            this.plSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plSubject.Controls.Add(this.lstSUBJECT);
            this.plSubject.Controls.Add(this.ucTextFilter);
            this.plSubject.Controls.Add(this.menuStrip1);
            this.plSubject.Controls.Add(this.toolStrip1);
            this.plSubject.Dock = System.Windows.Forms.DockStyle.Left;
            this.plSubject.Location = new System.Drawing.Point(0, 0);
            this.plSubject.Name = "plSubject";
            this.plSubject.Size = new System.Drawing.Size(437, 676);
            this.plSubject.TabIndex = 6;
            // 
            // lstSUBJECT
            // 
            this.lstSUBJECT.Current = null;
            this.lstSUBJECT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSUBJECT.Location = new System.Drawing.Point(0, 24);
            this.lstSUBJECT.Name = "lstSUBJECT";
            this.lstSUBJECT.Size = new System.Drawing.Size(435, 601);
            this.lstSUBJECT.TabIndex = 5;
            this.lstSUBJECT.ucDblClickSelect = true;
            this.lstSUBJECT.ucDockMenu = System.Windows.Forms.DockStyle.Top;
            this.lstSUBJECT.ucViewButton = false;
            this.lstSUBJECT.ucViewHeader = true;
            this.lstSUBJECT.ucViewMenu = true;
            this.lstSUBJECT.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstSUBJECT_SprChangedEvent);
            this.lstSUBJECT.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstSUBJECT_SprActionEvent);
            // 
            // ucTextFilter
            // 
            this.ucTextFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucTextFilter.Location = new System.Drawing.Point(0, 625);
            this.ucTextFilter.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTextFilter.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucTextFilter.Name = "ucTextFilter";
            this.ucTextFilter.ParentControl = null;
            this.ucTextFilter.Size = new System.Drawing.Size(435, 24);
            this.ucTextFilter.TabIndex = 6;
            this.ucTextFilter.ucChanged = false;
            this.ucTextFilter.ucCheckOK = true;
            this.ucTextFilter.ucClearButton = false;
            this.ucTextFilter.ucDataType = xmlControl.euDataType.dtText;
            this.ucTextFilter.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucTextFilter.ucDoubleValue = 0;
            this.ucTextFilter.ucIntValue = 0;
            this.ucTextFilter.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTextFilter.ucMask = "";
            this.ucTextFilter.ucNullable = true;
            this.ucTextFilter.ucOK = true;
            this.ucTextFilter.ucPassMask = false;
            this.ucTextFilter.ucReadOnly = false;
            this.ucTextFilter.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTextFilter.ucTextLabel = "Фильтр";
            this.ucTextFilter.ucTextValue = "";
            this.ucTextFilter.ucValOK = true;
            this.ucTextFilter.ucWidthLabel = 83;
            this.ucTextFilter.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTextFilter_TextChangedEvent);
            this.ucTextFilter.TextEnterEvent += new xmlControl.gkoTextChangedEvent(this.ucTextFilter_TextEnterEvent);
            this.ucTextFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucTextFilter_KeyDown);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblCount});
            this.toolStrip1.Location = new System.Drawing.Point(0, 649);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(435, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tslblCount
            // 
            this.tslblCount.Name = "tslblCount";
            this.tslblCount.Size = new System.Drawing.Size(62, 22);
            this.tslblCount.Text = "tslblCount";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(437, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 676);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tcDetails);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(440, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(915, 676);
            this.panel1.TabIndex = 9;
            // 
            // tcDetails
            // 
            this.tcDetails.Controls.Add(this.tpContact);
            this.tcDetails.Controls.Add(this.tpEducate);
            this.tcDetails.Controls.Add(this.tpStag);
            this.tcDetails.Controls.Add(this.tbExzam);
            this.tcDetails.Controls.Add(this.tpVznos);
            this.tcDetails.Controls.Add(this.tpSprav);
            this.tcDetails.Controls.Add(this.tpJaloba);
            this.tcDetails.Controls.Add(this.tpCheck);
            this.tcDetails.Controls.Add(this.tpVZ);
            this.tcDetails.Controls.Add(this.tpExclude);
            this.tcDetails.Controls.Add(this.tpDoc);
            this.tcDetails.Controls.Add(this.tpDesc);
            this.tcDetails.Controls.Add(this.tpGolos);
            this.tcDetails.Controls.Add(this.tabPage3);
            this.tcDetails.Controls.Add(this.tabPage4);
            this.tcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDetails.Location = new System.Drawing.Point(0, 204);
            this.tcDetails.Name = "tcDetails";
            this.tcDetails.SelectedIndex = 0;
            this.tcDetails.Size = new System.Drawing.Size(913, 470);
            this.tcDetails.TabIndex = 1;
            this.tcDetails.SelectedIndexChanged += new System.EventHandler(this.tcDetails_SelectedIndexChanged);
            // 
            // tpContact
            // 
            this.tpContact.BackColor = System.Drawing.SystemColors.Control;
            this.tpContact.Controls.Add(this.tabControl1);
            this.tpContact.Controls.Add(this.ucContactPerson1);
            this.tpContact.Location = new System.Drawing.Point(4, 22);
            this.tpContact.Name = "tpContact";
            this.tpContact.Padding = new System.Windows.Forms.Padding(3);
            this.tpContact.Size = new System.Drawing.Size(905, 444);
            this.tpContact.TabIndex = 0;
            this.tpContact.Text = "Контактная информация";
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 236);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(899, 205);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.ucWorkActual);
            this.tabPage1.Location = new System.Drawing.Point(23, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(872, 197);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Работа";
            // 
            // ucWorkActual
            // 
            this.ucWorkActual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucWorkActual.Location = new System.Drawing.Point(3, 3);
            this.ucWorkActual.Name = "ucWorkActual";
            this.ucWorkActual.Size = new System.Drawing.Size(866, 191);
            this.ucWorkActual.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.ucMobilization1);
            this.tabPage2.Location = new System.Drawing.Point(23, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(872, 197);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Мобилизация";
            // 
            // ucMobilization1
            // 
            this.ucMobilization1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMobilization1.Location = new System.Drawing.Point(3, 3);
            this.ucMobilization1.Name = "ucMobilization1";
            this.ucMobilization1.Size = new System.Drawing.Size(866, 191);
            this.ucMobilization1.TabIndex = 0;
            // 
            // ucContactPerson1
            // 
            this.ucContactPerson1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContactPerson1.Location = new System.Drawing.Point(3, 3);
            this.ucContactPerson1.Name = "ucContactPerson1";
            this.ucContactPerson1.Size = new System.Drawing.Size(899, 233);
            this.ucContactPerson1.TabIndex = 0;
            // 
            // tpEducate
            // 
            this.tpEducate.BackColor = System.Drawing.SystemColors.Control;
            this.tpEducate.Controls.Add(this.ucEducate1);
            this.tpEducate.Controls.Add(this.ucEducateOut1);
            this.tpEducate.Location = new System.Drawing.Point(4, 22);
            this.tpEducate.Name = "tpEducate";
            this.tpEducate.Padding = new System.Windows.Forms.Padding(3);
            this.tpEducate.Size = new System.Drawing.Size(905, 444);
            this.tpEducate.TabIndex = 2;
            this.tpEducate.Text = "Образование";
            // 
            // ucEducate1
            // 
            this.ucEducate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEducate1.Location = new System.Drawing.Point(3, 3);
            this.ucEducate1.Name = "ucEducate1";
            this.ucEducate1.Size = new System.Drawing.Size(899, 304);
            this.ucEducate1.TabIndex = 0;
            // 
            // ucEducateOut1
            // 
            this.ucEducateOut1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucEducateOut1.Location = new System.Drawing.Point(3, 307);
            this.ucEducateOut1.Name = "ucEducateOut1";
            this.ucEducateOut1.Size = new System.Drawing.Size(899, 134);
            this.ucEducateOut1.TabIndex = 1;
            // 
            // tpStag
            // 
            this.tpStag.BackColor = System.Drawing.SystemColors.Control;
            this.tpStag.Controls.Add(this.ucStag1);
            this.tpStag.Location = new System.Drawing.Point(4, 22);
            this.tpStag.Name = "tpStag";
            this.tpStag.Size = new System.Drawing.Size(905, 444);
            this.tpStag.TabIndex = 9;
            this.tpStag.Text = "Стажировка";
            // 
            // ucStag1
            // 
            this.ucStag1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStag1.Location = new System.Drawing.Point(0, 0);
            this.ucStag1.Name = "ucStag1";
            this.ucStag1.Size = new System.Drawing.Size(905, 444);
            this.ucStag1.TabIndex = 0;
            // 
            // tbExzam
            // 
            this.tbExzam.BackColor = System.Drawing.SystemColors.Control;
            this.tbExzam.Controls.Add(this.ucDocExzam1);
            this.tbExzam.Location = new System.Drawing.Point(4, 22);
            this.tbExzam.Name = "tbExzam";
            this.tbExzam.Size = new System.Drawing.Size(905, 444);
            this.tbExzam.TabIndex = 14;
            this.tbExzam.Text = "Экзамен";
            // 
            // ucDocExzam1
            // 
            this.ucDocExzam1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocExzam1.Location = new System.Drawing.Point(0, 0);
            this.ucDocExzam1.Name = "ucDocExzam1";
            this.ucDocExzam1.Size = new System.Drawing.Size(905, 444);
            this.ucDocExzam1.TabIndex = 0;
            // 
            // tpVznos
            // 
            this.tpVznos.BackColor = System.Drawing.SystemColors.Control;
            this.tpVznos.Controls.Add(this.ucVznos1);
            this.tpVznos.Location = new System.Drawing.Point(4, 22);
            this.tpVznos.Name = "tpVznos";
            this.tpVznos.Padding = new System.Windows.Forms.Padding(3);
            this.tpVznos.Size = new System.Drawing.Size(905, 444);
            this.tpVznos.TabIndex = 6;
            this.tpVznos.Text = "Взносы";
            // 
            // ucVznos1
            // 
            this.ucVznos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVznos1.Location = new System.Drawing.Point(3, 3);
            this.ucVznos1.Name = "ucVznos1";
            this.ucVznos1.Size = new System.Drawing.Size(899, 438);
            this.ucVznos1.TabIndex = 0;
            // 
            // tpSprav
            // 
            this.tpSprav.BackColor = System.Drawing.SystemColors.Control;
            this.tpSprav.Controls.Add(this.ucSprav1);
            this.tpSprav.Location = new System.Drawing.Point(4, 22);
            this.tpSprav.Name = "tpSprav";
            this.tpSprav.Size = new System.Drawing.Size(905, 444);
            this.tpSprav.TabIndex = 11;
            this.tpSprav.Text = "Справки";
            // 
            // ucSprav1
            // 
            this.ucSprav1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSprav1.Location = new System.Drawing.Point(0, 0);
            this.ucSprav1.Name = "ucSprav1";
            this.ucSprav1.Size = new System.Drawing.Size(905, 444);
            this.ucSprav1.TabIndex = 0;
            // 
            // tpJaloba
            // 
            this.tpJaloba.BackColor = System.Drawing.SystemColors.Control;
            this.tpJaloba.Controls.Add(this.ucJaloba1);
            this.tpJaloba.Location = new System.Drawing.Point(4, 22);
            this.tpJaloba.Name = "tpJaloba";
            this.tpJaloba.Size = new System.Drawing.Size(905, 444);
            this.tpJaloba.TabIndex = 10;
            this.tpJaloba.Text = "Жалобы";
            // 
            // ucJaloba1
            // 
            this.ucJaloba1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucJaloba1.Location = new System.Drawing.Point(0, 0);
            this.ucJaloba1.Name = "ucJaloba1";
            this.ucJaloba1.Size = new System.Drawing.Size(905, 444);
            this.ucJaloba1.TabIndex = 0;
            // 
            // tpCheck
            // 
            this.tpCheck.BackColor = System.Drawing.SystemColors.Control;
            this.tpCheck.Controls.Add(this.ucCheck1);
            this.tpCheck.Location = new System.Drawing.Point(4, 22);
            this.tpCheck.Name = "tpCheck";
            this.tpCheck.Padding = new System.Windows.Forms.Padding(3);
            this.tpCheck.Size = new System.Drawing.Size(905, 444);
            this.tpCheck.TabIndex = 8;
            this.tpCheck.Text = "Проверки";
            // 
            // ucCheck1
            // 
            this.ucCheck1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCheck1.Location = new System.Drawing.Point(3, 3);
            this.ucCheck1.Name = "ucCheck1";
            this.ucCheck1.Size = new System.Drawing.Size(899, 438);
            this.ucCheck1.TabIndex = 0;
            // 
            // tpVZ
            // 
            this.tpVZ.BackColor = System.Drawing.SystemColors.Control;
            this.tpVZ.Controls.Add(this.ucVZ1);
            this.tpVZ.Location = new System.Drawing.Point(4, 22);
            this.tpVZ.Name = "tpVZ";
            this.tpVZ.Padding = new System.Windows.Forms.Padding(3);
            this.tpVZ.Size = new System.Drawing.Size(905, 444);
            this.tpVZ.TabIndex = 13;
            this.tpVZ.Text = "Взыскания";
            // 
            // ucVZ1
            // 
            this.ucVZ1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVZ1.Location = new System.Drawing.Point(3, 3);
            this.ucVZ1.Name = "ucVZ1";
            this.ucVZ1.Size = new System.Drawing.Size(899, 438);
            this.ucVZ1.TabIndex = 0;
            // 
            // tpExclude
            // 
            this.tpExclude.BackColor = System.Drawing.SystemColors.Control;
            this.tpExclude.Controls.Add(this.ucExclude1);
            this.tpExclude.Location = new System.Drawing.Point(4, 22);
            this.tpExclude.Name = "tpExclude";
            this.tpExclude.Padding = new System.Windows.Forms.Padding(3);
            this.tpExclude.Size = new System.Drawing.Size(905, 444);
            this.tpExclude.TabIndex = 4;
            this.tpExclude.Text = "Исключение";
            // 
            // ucExclude1
            // 
            this.ucExclude1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucExclude1.Location = new System.Drawing.Point(3, 3);
            this.ucExclude1.Name = "ucExclude1";
            this.ucExclude1.Size = new System.Drawing.Size(899, 438);
            this.ucExclude1.TabIndex = 0;
            // 
            // tpDoc
            // 
            this.tpDoc.BackColor = System.Drawing.SystemColors.Control;
            this.tpDoc.Controls.Add(this.ucDoc1);
            this.tpDoc.Location = new System.Drawing.Point(4, 22);
            this.tpDoc.Name = "tpDoc";
            this.tpDoc.Padding = new System.Windows.Forms.Padding(3);
            this.tpDoc.Size = new System.Drawing.Size(905, 444);
            this.tpDoc.TabIndex = 7;
            this.tpDoc.Text = "Документы";
            // 
            // ucDoc1
            // 
            this.ucDoc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDoc1.Location = new System.Drawing.Point(3, 3);
            this.ucDoc1.Name = "ucDoc1";
            this.ucDoc1.Size = new System.Drawing.Size(899, 438);
            this.ucDoc1.TabIndex = 0;
            // 
            // tpDesc
            // 
            this.tpDesc.BackColor = System.Drawing.SystemColors.Control;
            this.tpDesc.Controls.Add(this.ucDesc1);
            this.tpDesc.Location = new System.Drawing.Point(4, 22);
            this.tpDesc.Name = "tpDesc";
            this.tpDesc.Padding = new System.Windows.Forms.Padding(3);
            this.tpDesc.Size = new System.Drawing.Size(905, 444);
            this.tpDesc.TabIndex = 5;
            this.tpDesc.Text = "Примечание";
            // 
            // ucDesc1
            // 
            this.ucDesc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDesc1.Location = new System.Drawing.Point(3, 3);
            this.ucDesc1.Name = "ucDesc1";
            this.ucDesc1.Size = new System.Drawing.Size(899, 438);
            this.ucDesc1.TabIndex = 0;
            // 
            // tpGolos
            // 
            this.tpGolos.BackColor = System.Drawing.SystemColors.Control;
            this.tpGolos.Controls.Add(this.ucOtvet1);
            this.tpGolos.Location = new System.Drawing.Point(4, 22);
            this.tpGolos.Name = "tpGolos";
            this.tpGolos.Padding = new System.Windows.Forms.Padding(3);
            this.tpGolos.Size = new System.Drawing.Size(905, 444);
            this.tpGolos.TabIndex = 12;
            this.tpGolos.Text = "Облако тегов";
            // 
            // ucOtvet1
            // 
            this.ucOtvet1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOtvet1.Location = new System.Drawing.Point(3, 3);
            this.ucOtvet1.Name = "ucOtvet1";
            this.ucOtvet1.Size = new System.Drawing.Size(899, 438);
            this.ucOtvet1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.ucMonitor1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(905, 444);
            this.tabPage3.TabIndex = 15;
            this.tabPage3.Text = "Росреестр";
            // 
            // ucMonitor1
            // 
            this.ucMonitor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMonitor1.Location = new System.Drawing.Point(3, 3);
            this.ucMonitor1.Name = "ucMonitor1";
            this.ucMonitor1.Size = new System.Drawing.Size(899, 438);
            this.ucMonitor1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.ucRating1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(905, 444);
            this.tabPage4.TabIndex = 16;
            this.tabPage4.Text = "Отзывы";
            // 
            // ucRating1
            // 
            this.ucRating1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRating1.Location = new System.Drawing.Point(3, 3);
            this.ucRating1.Name = "ucRating1";
            this.ucRating1.Size = new System.Drawing.Size(899, 438);
            this.ucRating1.TabIndex = 0;
            this.ucRating1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucAppraiserInfo1);
            this.panel2.Controls.Add(this.tsPlan);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(913, 204);
            this.panel2.TabIndex = 7;
            // 
            // ucAppraiserInfo1
            // 
            this.ucAppraiserInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAppraiserInfo1.Location = new System.Drawing.Point(0, 0);
            this.ucAppraiserInfo1.Name = "ucAppraiserInfo1";
            this.ucAppraiserInfo1.Size = new System.Drawing.Size(877, 204);
            this.ucAppraiserInfo1.TabIndex = 0;
            // 
            // tsPlan
            // 
            this.tsPlan.AutoSize = false;
            this.tsPlan.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsPlan.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsPlan.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSelect,
            this.tsmiEditInfo,
            this.tsmiPrintInfo,
            this.toolStripSeparator17,
            this.tsCurrentHistory,
            this.tsListHistory,
            this.toolStripSeparator19,
            this.tsOtherHistory,
            this.toolStripButton1});
            this.tsPlan.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsPlan.Location = new System.Drawing.Point(877, 0);
            this.tsPlan.Name = "tsPlan";
            this.tsPlan.Size = new System.Drawing.Size(36, 204);
            this.tsPlan.TabIndex = 6;
            this.tsPlan.Text = "toolStrip1";
            // 
            // btnSelect
            // 
            this.btnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(34, 4);
            this.btnSelect.Text = "Редактировать";
            // 
            // tsmiEditInfo
            // 
            this.tsmiEditInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsmiEditInfo.Image = global::soltaRix.Properties.Resources.edit;
            this.tsmiEditInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsmiEditInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiEditInfo.Name = "tsmiEditInfo";
            this.tsmiEditInfo.Size = new System.Drawing.Size(34, 20);
            this.tsmiEditInfo.Text = "Редактировать";
            this.tsmiEditInfo.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsmiPrintInfo
            // 
            this.tsmiPrintInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsmiPrintInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem32,
            this.toolStripMenuItem33,
            this.toolStripMenuItem34,
            this.toolStripMenuItem35,
            this.toolStripMenuItem36,
            this.toolStripMenuItem65,
            this.toolStripSeparator36,
            this.toolStripMenuItem73,
            this.toolStripMenuItem91,
            this.toolStripSeparator39,
            this.tsQRcode});
            this.tsmiPrintInfo.Image = global::soltaRix.Properties.Resources.print;
            this.tsmiPrintInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsmiPrintInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiPrintInfo.Name = "tsmiPrintInfo";
            this.tsmiPrintInfo.Size = new System.Drawing.Size(34, 20);
            this.tsmiPrintInfo.Text = "Печать документов";
            // 
            // toolStripMenuItem32
            // 
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Size = new System.Drawing.Size(288, 22);
            this.toolStripMenuItem32.Text = "Печать свидетельства";
            this.toolStripMenuItem32.Click += new System.EventHandler(this.tsPrint_Click);
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(288, 22);
            this.toolStripMenuItem33.Text = "Заявление о вступлении";
            this.toolStripMenuItem33.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripMenuItem34
            // 
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            this.toolStripMenuItem34.Size = new System.Drawing.Size(288, 22);
            this.toolStripMenuItem34.Text = "Заявление об отсутствии ограничений";
            this.toolStripMenuItem34.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripMenuItem35
            // 
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Size = new System.Drawing.Size(288, 22);
            this.toolStripMenuItem35.Text = "Сохранить свидетельство в PDF";
            this.toolStripMenuItem35.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripMenuItem36
            // 
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Size = new System.Drawing.Size(288, 22);
            this.toolStripMenuItem36.Text = "Сохранить выписку в PDF (с печатью)";
            this.toolStripMenuItem36.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripMenuItem65
            // 
            this.toolStripMenuItem65.Name = "toolStripMenuItem65";
            this.toolStripMenuItem65.Size = new System.Drawing.Size(288, 22);
            this.toolStripMenuItem65.Text = "Сохранить выписку в PDF (без печати)";
            this.toolStripMenuItem65.Click += new System.EventHandler(this.toolStripMenuItem65_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(285, 6);
            // 
            // toolStripMenuItem73
            // 
            this.toolStripMenuItem73.Name = "toolStripMenuItem73";
            this.toolStripMenuItem73.Size = new System.Drawing.Size(288, 22);
            this.toolStripMenuItem73.Text = "Расширенная выписка (без печати)";
            this.toolStripMenuItem73.Click += new System.EventHandler(this.toolStripMenuItem73_Click);
            // 
            // toolStripMenuItem91
            // 
            this.toolStripMenuItem91.Name = "toolStripMenuItem91";
            this.toolStripMenuItem91.Size = new System.Drawing.Size(288, 22);
            this.toolStripMenuItem91.Text = "Расширенная выписка (с печатью)";
            this.toolStripMenuItem91.Click += new System.EventHandler(this.toolStripMenuItem91_Click);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            this.toolStripSeparator39.Size = new System.Drawing.Size(285, 6);
            // 
            // tsQRcode
            // 
            this.tsQRcode.Name = "tsQRcode";
            this.tsQRcode.Size = new System.Drawing.Size(288, 22);
            this.tsQRcode.Text = "QR код";
            this.tsQRcode.Click += new System.EventHandler(this.tsQRcode_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(34, 6);
            // 
            // tsCurrentHistory
            // 
            this.tsCurrentHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCurrentHistory.Image = ((System.Drawing.Image)(resources.GetObject("tsCurrentHistory.Image")));
            this.tsCurrentHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsCurrentHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCurrentHistory.Name = "tsCurrentHistory";
            this.tsCurrentHistory.Size = new System.Drawing.Size(34, 20);
            this.tsCurrentHistory.Text = "Изменения";
            this.tsCurrentHistory.Click += new System.EventHandler(this.tsCurrentHistory_Click);
            // 
            // tsListHistory
            // 
            this.tsListHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsListHistory.Image = global::soltaRix.Properties.Resources.about;
            this.tsListHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsListHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsListHistory.Name = "tsListHistory";
            this.tsListHistory.Size = new System.Drawing.Size(34, 20);
            this.tsListHistory.Text = "История изменений";
            this.tsListHistory.Click += new System.EventHandler(this.toolStripButton2_Click_1);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(34, 6);
            // 
            // tsOtherHistory
            // 
            this.tsOtherHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOtherHistory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem39,
            this.toolStripMenuItem41,
            this.toolStripMenuItem42,
            this.toolStripSeparator38,
            this.toolStripMenuItem81});
            this.tsOtherHistory.Image = global::soltaRix.Properties.Resources.save;
            this.tsOtherHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsOtherHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOtherHistory.Name = "tsOtherHistory";
            this.tsOtherHistory.Size = new System.Drawing.Size(34, 20);
            this.tsOtherHistory.Text = "Прочие изменения";
            // 
            // toolStripMenuItem39
            // 
            this.toolStripMenuItem39.Name = "toolStripMenuItem39";
            this.toolStripMenuItem39.Size = new System.Drawing.Size(147, 22);
            this.toolStripMenuItem39.Text = "Документы";
            this.toolStripMenuItem39.Click += new System.EventHandler(this.toolStripMenuItem39_Click);
            // 
            // toolStripMenuItem41
            // 
            this.toolStripMenuItem41.Name = "toolStripMenuItem41";
            this.toolStripMenuItem41.Size = new System.Drawing.Size(147, 22);
            this.toolStripMenuItem41.Text = "Справки";
            this.toolStripMenuItem41.Click += new System.EventHandler(this.toolStripMenuItem41_Click);
            // 
            // toolStripMenuItem42
            // 
            this.toolStripMenuItem42.Name = "toolStripMenuItem42";
            this.toolStripMenuItem42.Size = new System.Drawing.Size(147, 22);
            this.toolStripMenuItem42.Text = "Образование";
            this.toolStripMenuItem42.Click += new System.EventHandler(this.toolStripMenuItem42_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            this.toolStripSeparator38.Size = new System.Drawing.Size(144, 6);
            // 
            // toolStripMenuItem81
            // 
            this.toolStripMenuItem81.Name = "toolStripMenuItem81";
            this.toolStripMenuItem81.Size = new System.Drawing.Size(147, 22);
            this.toolStripMenuItem81.Text = "Пароль";
            this.toolStripMenuItem81.Click += new System.EventHandler(this.toolStripMenuItem81_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::soltaRix.Properties.Resources.copy;
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton1.Text = "Отправить СМС";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // openFileECP
            // 
            this.openFileECP.FileName = "Выбор файлов";
            this.openFileECP.Multiselect = true;
            // 
            // tslUser
            // 
            this.tslUser.Image = global::soltaRix.Properties.Resources.edit;
            this.tslUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tslUser.Name = "tslUser";
            this.tslUser.Size = new System.Drawing.Size(104, 22);
            this.tslUser.Text = "Пользователь";
            this.tslUser.Visible = false;
            // 
            // toolStripMenuItem48
            // 
            this.toolStripMenuItem48.Name = "toolStripMenuItem48";
            this.toolStripMenuItem48.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem48.Text = "Новости";
            this.toolStripMenuItem48.Click += new System.EventHandler(this.toolStripMenuItem48_Click);
            // 
            // ucMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.plSubject);
            this.Name = "ucMain";
            this.Size = new System.Drawing.Size(1355, 676);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.plSubject.ResumeLayout(false);
            this.plSubject.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tcDetails.ResumeLayout(false);
            this.tpContact.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tpEducate.ResumeLayout(false);
            this.tpStag.ResumeLayout(false);
            this.tbExzam.ResumeLayout(false);
            this.tpVznos.ResumeLayout(false);
            this.tpSprav.ResumeLayout(false);
            this.tpJaloba.ResumeLayout(false);
            this.tpCheck.ResumeLayout(false);
            this.tpVZ.ResumeLayout(false);
            this.tpExclude.ResumeLayout(false);
            this.tpDoc.ResumeLayout(false);
            this.tpDesc.ResumeLayout(false);
            this.tpGolos.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpr;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem50;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem76;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem midictDocUse;
        private System.Windows.Forms.ToolStripMenuItem midictDocCheck;
        private System.Windows.Forms.ToolStripMenuItem midictVidExclude;
        private System.Windows.Forms.ToolStripMenuItem midictDocName;
        private System.Windows.Forms.ToolStripMenuItem midictTypeWork;
        private System.Windows.Forms.ToolStripMenuItem midictTypeEducation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem56;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem54;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem105;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem46;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem47;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem40;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator47;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem69;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem108;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem109;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator50;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem107;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator51;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem110;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem111;
        private System.Windows.Forms.ToolStripMenuItem tsmiOtchets;
        private System.Windows.Forms.ToolStripMenuItem tsPassportData;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem45;
        private System.Windows.Forms.ToolStripMenuItem tsSubjectRF;
        private System.Windows.Forms.ToolStripMenuItem tsInformation;
        private System.Windows.Forms.ToolStripMenuItem tsRegionSubject;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem96;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem97;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem98;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem99;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem100;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem101;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem58;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem60;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem61;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem62;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem63;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem64;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem75;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem79;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem43;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem94;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem95;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem51;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem55;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem66;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem57;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem82;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem83;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem84;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem67;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem77;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem102;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator46;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem103;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem104;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator48;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem74;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator49;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem106;
        private System.Windows.Forms.ToolStripMenuItem tsmiOperation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem113;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem114;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem115;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem116;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem117;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem118;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem119;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem120;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem121;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem71;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem90;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem44;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem49;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripMenuItem tsmiHourSem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem52;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem70;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem72;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem78;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem80;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator41;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem85;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator42;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem86;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem87;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem88;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator43;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem89;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator44;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem92;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator45;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem93;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator52;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmiUsers;
        private System.Windows.Forms.ToolStripMenuItem tsmiStajer;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel plSubject;
        private alvaVel.ucTextGrid lstSUBJECT;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslblCount;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tcDetails;
        private System.Windows.Forms.TabPage tpContact;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private ucWork ucWorkActual;
        private System.Windows.Forms.TabPage tabPage2;
        private ucMobilization ucMobilization1;
        private ucContactPerson ucContactPerson1;
        private System.Windows.Forms.TabPage tpEducate;
        private ucEducate ucEducate1;
        private ucEducateOut ucEducateOut1;
        private System.Windows.Forms.TabPage tpStag;
        private ucStag ucStag1;
        private System.Windows.Forms.TabPage tbExzam;
        private ucDocExzam ucDocExzam1;
        private System.Windows.Forms.TabPage tpVznos;
        private ucVznos ucVznos1;
        private System.Windows.Forms.TabPage tpSprav;
        private ucSprav ucSprav1;
        private System.Windows.Forms.TabPage tpJaloba;
        private ucJaloba ucJaloba1;
        private System.Windows.Forms.TabPage tpCheck;
        private ucCheck ucCheck1;
        private System.Windows.Forms.TabPage tpVZ;
        private ucVZ ucVZ1;
        private System.Windows.Forms.TabPage tpExclude;
        private ucExclude ucExclude1;
        private System.Windows.Forms.TabPage tpDoc;
        private ucDoc ucDoc1;
        private System.Windows.Forms.TabPage tpDesc;
        private ucDesc ucDesc1;
        private System.Windows.Forms.TabPage tpGolos;
        private ucWorkKIsub ucOtvet1;
        private System.Windows.Forms.TabPage tabPage3;
        private ucMonitor ucMonitor1;
        private System.Windows.Forms.TabPage tabPage4;
        private ucRating ucRating1;
        private System.Windows.Forms.Panel panel2;
        private ucAppraiserInfo ucAppraiserInfo1;
        private System.Windows.Forms.ToolStripButton btnSelect;
        private System.Windows.Forms.ToolStripButton tsmiEditInfo;
        private System.Windows.Forms.ToolStripDropDownButton tsmiPrintInfo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem65;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem73;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem91;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
        private System.Windows.Forms.ToolStripMenuItem tsQRcode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripButton tsCurrentHistory;
        private System.Windows.Forms.ToolStripButton tsListHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripDropDownButton tsOtherHistory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem39;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem41;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem42;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem81;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.OpenFileDialog openFileECP;
        private System.Windows.Forms.ToolStripButton tslUser;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem48;
    }
}
