namespace soltaRix
{
    partial class frmAddNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddNew));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucNumRos = new alvaVel.ucText();
            this.ucFilial = new euControl.ucTextSpr();
            this.ucExz = new alvaVel.ucText();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucNumProtokol = new alvaVel.ucText();
            this.ucDateProtokol = new alvaVel.ucText();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucNumReestr = new alvaVel.ucText();
            this.ucDateReestr = new alvaVel.ucText();
            this.ucDateInput = new alvaVel.ucText();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucNumAttestat = new alvaVel.ucText();
            this.ucDateAttestat = new alvaVel.ucText();
            this.ucO = new alvaVel.ucText();
            this.ucI = new alvaVel.ucText();
            this.ucF = new alvaVel.ucText();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucPassAdr = new alvaVel.ucText();
            this.ucADRES_BIRD = new alvaVel.ucText();
            this.ucBIRD_DAY = new alvaVel.ucText();
            this.ucCODE_PASS = new alvaVel.ucText();
            this.ucORG_PASS = new alvaVel.ucText();
            this.ucDATE_PASS = new alvaVel.ucText();
            this.ucNUM_PASS = new alvaVel.ucText();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucEmail2 = new alvaVel.ucText();
            this.ucEmail1 = new alvaVel.ucText();
            this.ucTelefon3 = new alvaVel.ucText();
            this.ucTelefon2 = new alvaVel.ucText();
            this.ucTelefon1 = new alvaVel.ucText();
            this.ucSNILS = new alvaVel.ucText();
            this.ucINN = new alvaVel.ucText();
            this.ucAdres = new alvaVel.ucTextAdres();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbPay = new System.Windows.Forms.CheckBox();
            this.ucDesc = new alvaVel.ucText();
            this.ucDolg = new alvaVel.ucText();
            this.ucSprCompany = new euControl.ucTextSpr();
            this.ucWorkType = new euControl.ucTextSpr();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 616);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(768, 29);
            this.panel1.TabIndex = 40;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(610, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 42;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(691, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 41;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.ucNumRos);
            this.groupBox1.Controls.Add(this.ucFilial);
            this.groupBox1.Controls.Add(this.ucExz);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.ucO);
            this.groupBox1.Controls.Add(this.ucI);
            this.groupBox1.Controls.Add(this.ucF);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 235);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Инженер";
            // 
            // ucNumRos
            // 
            this.ucNumRos.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumRos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumRos.Location = new System.Drawing.Point(3, 208);
            this.ucNumRos.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucNumRos.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucNumRos.Name = "ucNumRos";
            this.ucNumRos.ParentControl = null;
            this.ucNumRos.Size = new System.Drawing.Size(762, 24);
            this.ucNumRos.TabIndex = 37;
            this.ucNumRos.ucChanged = false;
            this.ucNumRos.ucCheckOK = true;
            this.ucNumRos.ucClearButton = false;
            this.ucNumRos.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumRos.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumRos.ucDoubleValue = 0D;
            this.ucNumRos.ucIntValue = 0;
            this.ucNumRos.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumRos.ucMask = "";
            this.ucNumRos.ucNullable = true;
            this.ucNumRos.ucOK = false;
            this.ucNumRos.ucPassMask = false;
            this.ucNumRos.ucReadOnly = false;
            this.ucNumRos.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumRos.ucTextLabel = "Реестровый номер";
            this.ucNumRos.ucTextValue = "";
            this.ucNumRos.ucWidthLabel = 120;
            this.ucNumRos.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucFilial
            // 
            this.ucFilial.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFilial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFilial.Location = new System.Drawing.Point(3, 184);
            this.ucFilial.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucFilial.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucFilial.Name = "ucFilial";
            this.ucFilial.Size = new System.Drawing.Size(762, 24);
            this.ucFilial.TabIndex = 36;
            this.ucFilial.ucChanged = false;
            this.ucFilial.ucNullable = true;
            this.ucFilial.ucOK = false;
            this.ucFilial.ucReadOnly = true;
            this.ucFilial.ucTextLabel = "Филиал";
            this.ucFilial.ucTextOnly = false;
            this.ucFilial.ucTextValue = "";
            this.ucFilial.ucValue = ((long)(-1));
            this.ucFilial.ucWidthLabel = 120;
            this.ucFilial.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            this.ucFilial.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucFilial_TextSprChangedEvent);
            // 
            // ucExz
            // 
            this.ucExz.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucExz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucExz.Location = new System.Drawing.Point(3, 160);
            this.ucExz.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucExz.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucExz.Name = "ucExz";
            this.ucExz.ParentControl = null;
            this.ucExz.Size = new System.Drawing.Size(762, 24);
            this.ucExz.TabIndex = 35;
            this.ucExz.ucChanged = false;
            this.ucExz.ucCheckOK = true;
            this.ucExz.ucClearButton = false;
            this.ucExz.ucDataType = xmlControl.euDataType.dtDate;
            this.ucExz.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucExz.ucDoubleValue = 0D;
            this.ucExz.ucIntValue = 0;
            this.ucExz.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucExz.ucMask = "";
            this.ucExz.ucNullable = true;
            this.ucExz.ucOK = false;
            this.ucExz.ucPassMask = false;
            this.ucExz.ucReadOnly = false;
            this.ucExz.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucExz.ucTextLabel = "Дата экзамена";
            this.ucExz.ucTextValue = "";
            this.ucExz.ucWidthLabel = 120;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucNumProtokol);
            this.panel4.Controls.Add(this.ucDateProtokol);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel4.Location = new System.Drawing.Point(3, 136);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(762, 24);
            this.panel4.TabIndex = 11;
            // 
            // ucNumProtokol
            // 
            this.ucNumProtokol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNumProtokol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumProtokol.Location = new System.Drawing.Point(0, 0);
            this.ucNumProtokol.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumProtokol.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucNumProtokol.Name = "ucNumProtokol";
            this.ucNumProtokol.ParentControl = null;
            this.ucNumProtokol.Size = new System.Drawing.Size(518, 24);
            this.ucNumProtokol.TabIndex = 12;
            this.ucNumProtokol.ucChanged = false;
            this.ucNumProtokol.ucCheckOK = true;
            this.ucNumProtokol.ucClearButton = false;
            this.ucNumProtokol.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumProtokol.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumProtokol.ucDoubleValue = 0D;
            this.ucNumProtokol.ucIntValue = 0;
            this.ucNumProtokol.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumProtokol.ucMask = "";
            this.ucNumProtokol.ucNullable = true;
            this.ucNumProtokol.ucOK = false;
            this.ucNumProtokol.ucPassMask = false;
            this.ucNumProtokol.ucReadOnly = false;
            this.ucNumProtokol.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumProtokol.ucTextLabel = "Номер протокола";
            this.ucNumProtokol.ucTextValue = "";
            this.ucNumProtokol.ucWidthLabel = 120;
            this.ucNumProtokol.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucDateProtokol
            // 
            this.ucDateProtokol.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateProtokol.Location = new System.Drawing.Point(518, 0);
            this.ucDateProtokol.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateProtokol.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateProtokol.Name = "ucDateProtokol";
            this.ucDateProtokol.ParentControl = null;
            this.ucDateProtokol.Size = new System.Drawing.Size(244, 24);
            this.ucDateProtokol.TabIndex = 13;
            this.ucDateProtokol.ucChanged = false;
            this.ucDateProtokol.ucCheckOK = true;
            this.ucDateProtokol.ucClearButton = false;
            this.ucDateProtokol.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateProtokol.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateProtokol.ucDoubleValue = 0D;
            this.ucDateProtokol.ucIntValue = 0;
            this.ucDateProtokol.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateProtokol.ucMask = "";
            this.ucDateProtokol.ucNullable = true;
            this.ucDateProtokol.ucOK = false;
            this.ucDateProtokol.ucPassMask = false;
            this.ucDateProtokol.ucReadOnly = false;
            this.ucDateProtokol.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateProtokol.ucTextLabel = "Дата протокола";
            this.ucDateProtokol.ucTextValue = "";
            this.ucDateProtokol.ucWidthLabel = 100;
            this.ucDateProtokol.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucNumReestr);
            this.panel2.Controls.Add(this.ucDateReestr);
            this.panel2.Controls.Add(this.ucDateInput);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(3, 112);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(762, 24);
            this.panel2.TabIndex = 7;
            // 
            // ucNumReestr
            // 
            this.ucNumReestr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNumReestr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumReestr.Location = new System.Drawing.Point(0, 0);
            this.ucNumReestr.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumReestr.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucNumReestr.Name = "ucNumReestr";
            this.ucNumReestr.ParentControl = null;
            this.ucNumReestr.Size = new System.Drawing.Size(274, 24);
            this.ucNumReestr.TabIndex = 8;
            this.ucNumReestr.ucChanged = false;
            this.ucNumReestr.ucCheckOK = true;
            this.ucNumReestr.ucClearButton = false;
            this.ucNumReestr.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumReestr.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumReestr.ucDoubleValue = 0D;
            this.ucNumReestr.ucIntValue = 0;
            this.ucNumReestr.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumReestr.ucMask = "";
            this.ucNumReestr.ucNullable = true;
            this.ucNumReestr.ucOK = false;
            this.ucNumReestr.ucPassMask = false;
            this.ucNumReestr.ucReadOnly = false;
            this.ucNumReestr.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumReestr.ucTextLabel = "Номер свидетельства";
            this.ucNumReestr.ucTextValue = "";
            this.ucNumReestr.ucWidthLabel = 120;
            this.ucNumReestr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucDateReestr
            // 
            this.ucDateReestr.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateReestr.Location = new System.Drawing.Point(274, 0);
            this.ucDateReestr.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateReestr.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateReestr.Name = "ucDateReestr";
            this.ucDateReestr.ParentControl = null;
            this.ucDateReestr.Size = new System.Drawing.Size(244, 24);
            this.ucDateReestr.TabIndex = 9;
            this.ucDateReestr.ucChanged = false;
            this.ucDateReestr.ucCheckOK = true;
            this.ucDateReestr.ucClearButton = false;
            this.ucDateReestr.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateReestr.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateReestr.ucDoubleValue = 0D;
            this.ucDateReestr.ucIntValue = 0;
            this.ucDateReestr.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateReestr.ucMask = "";
            this.ucDateReestr.ucNullable = true;
            this.ucDateReestr.ucOK = false;
            this.ucDateReestr.ucPassMask = false;
            this.ucDateReestr.ucReadOnly = false;
            this.ucDateReestr.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateReestr.ucTextLabel = "Дата вступления";
            this.ucDateReestr.ucTextValue = "";
            this.ucDateReestr.ucWidthLabel = 100;
            this.ucDateReestr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucDateInput
            // 
            this.ucDateInput.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateInput.Location = new System.Drawing.Point(518, 0);
            this.ucDateInput.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateInput.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateInput.Name = "ucDateInput";
            this.ucDateInput.ParentControl = null;
            this.ucDateInput.Size = new System.Drawing.Size(244, 24);
            this.ucDateInput.TabIndex = 10;
            this.ucDateInput.ucChanged = false;
            this.ucDateInput.ucCheckOK = true;
            this.ucDateInput.ucClearButton = false;
            this.ucDateInput.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateInput.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateInput.ucDoubleValue = 0D;
            this.ucDateInput.ucIntValue = 0;
            this.ucDateInput.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateInput.ucMask = "";
            this.ucDateInput.ucNullable = true;
            this.ucDateInput.ucOK = false;
            this.ucDateInput.ucPassMask = false;
            this.ucDateInput.ucReadOnly = false;
            this.ucDateInput.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateInput.ucTextLabel = "Дата заявления";
            this.ucDateInput.ucTextValue = "";
            this.ucDateInput.ucWidthLabel = 100;
            this.ucDateInput.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucNumAttestat);
            this.panel3.Controls.Add(this.ucDateAttestat);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel3.Location = new System.Drawing.Point(3, 88);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(762, 24);
            this.panel3.TabIndex = 4;
            // 
            // ucNumAttestat
            // 
            this.ucNumAttestat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNumAttestat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumAttestat.Location = new System.Drawing.Point(0, 0);
            this.ucNumAttestat.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumAttestat.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucNumAttestat.Name = "ucNumAttestat";
            this.ucNumAttestat.ParentControl = null;
            this.ucNumAttestat.Size = new System.Drawing.Size(518, 24);
            this.ucNumAttestat.TabIndex = 5;
            this.ucNumAttestat.ucChanged = false;
            this.ucNumAttestat.ucCheckOK = true;
            this.ucNumAttestat.ucClearButton = false;
            this.ucNumAttestat.ucDataType = xmlControl.euDataType.dtAttestat;
            this.ucNumAttestat.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumAttestat.ucDoubleValue = 0D;
            this.ucNumAttestat.ucIntValue = 0;
            this.ucNumAttestat.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumAttestat.ucMask = "";
            this.ucNumAttestat.ucNullable = true;
            this.ucNumAttestat.ucOK = false;
            this.ucNumAttestat.ucPassMask = false;
            this.ucNumAttestat.ucReadOnly = false;
            this.ucNumAttestat.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumAttestat.ucTextLabel = "Номер аттестата";
            this.ucNumAttestat.ucTextValue = "";
            this.ucNumAttestat.ucWidthLabel = 120;
            this.ucNumAttestat.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucDateAttestat
            // 
            this.ucDateAttestat.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateAttestat.Location = new System.Drawing.Point(518, 0);
            this.ucDateAttestat.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateAttestat.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateAttestat.Name = "ucDateAttestat";
            this.ucDateAttestat.ParentControl = null;
            this.ucDateAttestat.Size = new System.Drawing.Size(244, 24);
            this.ucDateAttestat.TabIndex = 6;
            this.ucDateAttestat.ucChanged = false;
            this.ucDateAttestat.ucCheckOK = true;
            this.ucDateAttestat.ucClearButton = false;
            this.ucDateAttestat.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateAttestat.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateAttestat.ucDoubleValue = 0D;
            this.ucDateAttestat.ucIntValue = 0;
            this.ucDateAttestat.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateAttestat.ucMask = "";
            this.ucDateAttestat.ucNullable = true;
            this.ucDateAttestat.ucOK = false;
            this.ucDateAttestat.ucPassMask = false;
            this.ucDateAttestat.ucReadOnly = false;
            this.ucDateAttestat.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateAttestat.ucTextLabel = "Дата аттестата";
            this.ucDateAttestat.ucTextValue = "";
            this.ucDateAttestat.ucWidthLabel = 100;
            this.ucDateAttestat.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucO
            // 
            this.ucO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucO.Location = new System.Drawing.Point(3, 64);
            this.ucO.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucO.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucO.Name = "ucO";
            this.ucO.ParentControl = null;
            this.ucO.Size = new System.Drawing.Size(762, 24);
            this.ucO.TabIndex = 3;
            this.ucO.ucChanged = false;
            this.ucO.ucCheckOK = true;
            this.ucO.ucClearButton = false;
            this.ucO.ucDataType = xmlControl.euDataType.dtText;
            this.ucO.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucO.ucDoubleValue = 0D;
            this.ucO.ucIntValue = 0;
            this.ucO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucO.ucMask = "";
            this.ucO.ucNullable = true;
            this.ucO.ucOK = false;
            this.ucO.ucPassMask = false;
            this.ucO.ucReadOnly = false;
            this.ucO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucO.ucTextLabel = "Отчество";
            this.ucO.ucTextValue = "";
            this.ucO.ucWidthLabel = 120;
            this.ucO.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucI
            // 
            this.ucI.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucI.Location = new System.Drawing.Point(3, 40);
            this.ucI.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucI.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucI.Name = "ucI";
            this.ucI.ParentControl = null;
            this.ucI.Size = new System.Drawing.Size(762, 24);
            this.ucI.TabIndex = 2;
            this.ucI.ucChanged = false;
            this.ucI.ucCheckOK = true;
            this.ucI.ucClearButton = false;
            this.ucI.ucDataType = xmlControl.euDataType.dtText;
            this.ucI.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucI.ucDoubleValue = 0D;
            this.ucI.ucIntValue = 0;
            this.ucI.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucI.ucMask = "";
            this.ucI.ucNullable = false;
            this.ucI.ucOK = false;
            this.ucI.ucPassMask = false;
            this.ucI.ucReadOnly = false;
            this.ucI.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucI.ucTextLabel = "Имя";
            this.ucI.ucTextValue = "";
            this.ucI.ucWidthLabel = 120;
            this.ucI.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucF
            // 
            this.ucF.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucF.Location = new System.Drawing.Point(3, 16);
            this.ucF.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucF.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucF.Name = "ucF";
            this.ucF.ParentControl = null;
            this.ucF.Size = new System.Drawing.Size(762, 24);
            this.ucF.TabIndex = 1;
            this.ucF.ucChanged = false;
            this.ucF.ucCheckOK = true;
            this.ucF.ucClearButton = false;
            this.ucF.ucDataType = xmlControl.euDataType.dtText;
            this.ucF.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucF.ucDoubleValue = 0D;
            this.ucF.ucIntValue = 0;
            this.ucF.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucF.ucMask = "";
            this.ucF.ucNullable = false;
            this.ucF.ucOK = false;
            this.ucF.ucPassMask = false;
            this.ucF.ucReadOnly = false;
            this.ucF.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucF.ucTextLabel = "Фамилия";
            this.ucF.ucTextValue = "";
            this.ucF.ucWidthLabel = 120;
            this.ucF.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel6);
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Controls.Add(this.ucAdres);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 235);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(768, 236);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Данные";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucPassAdr);
            this.panel6.Controls.Add(this.ucADRES_BIRD);
            this.panel6.Controls.Add(this.ucBIRD_DAY);
            this.panel6.Controls.Add(this.ucCODE_PASS);
            this.panel6.Controls.Add(this.ucORG_PASS);
            this.panel6.Controls.Add(this.ucDATE_PASS);
            this.panel6.Controls.Add(this.ucNUM_PASS);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(356, 64);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(409, 169);
            this.panel6.TabIndex = 24;
            // 
            // ucPassAdr
            // 
            this.ucPassAdr.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPassAdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPassAdr.Location = new System.Drawing.Point(0, 144);
            this.ucPassAdr.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucPassAdr.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucPassAdr.Name = "ucPassAdr";
            this.ucPassAdr.ParentControl = null;
            this.ucPassAdr.Size = new System.Drawing.Size(409, 24);
            this.ucPassAdr.TabIndex = 31;
            this.ucPassAdr.ucChanged = false;
            this.ucPassAdr.ucCheckOK = true;
            this.ucPassAdr.ucClearButton = false;
            this.ucPassAdr.ucDataType = xmlControl.euDataType.dtText;
            this.ucPassAdr.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucPassAdr.ucDoubleValue = 0D;
            this.ucPassAdr.ucIntValue = 0;
            this.ucPassAdr.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPassAdr.ucMask = "";
            this.ucPassAdr.ucNullable = true;
            this.ucPassAdr.ucOK = false;
            this.ucPassAdr.ucPassMask = false;
            this.ucPassAdr.ucReadOnly = false;
            this.ucPassAdr.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPassAdr.ucTextLabel = "Прописка";
            this.ucPassAdr.ucTextValue = "";
            this.ucPassAdr.ucWidthLabel = 120;
            this.ucPassAdr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucADRES_BIRD
            // 
            this.ucADRES_BIRD.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucADRES_BIRD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucADRES_BIRD.Location = new System.Drawing.Point(0, 120);
            this.ucADRES_BIRD.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucADRES_BIRD.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucADRES_BIRD.Name = "ucADRES_BIRD";
            this.ucADRES_BIRD.ParentControl = null;
            this.ucADRES_BIRD.Size = new System.Drawing.Size(409, 24);
            this.ucADRES_BIRD.TabIndex = 30;
            this.ucADRES_BIRD.ucChanged = false;
            this.ucADRES_BIRD.ucCheckOK = true;
            this.ucADRES_BIRD.ucClearButton = false;
            this.ucADRES_BIRD.ucDataType = xmlControl.euDataType.dtText;
            this.ucADRES_BIRD.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucADRES_BIRD.ucDoubleValue = 0D;
            this.ucADRES_BIRD.ucIntValue = 0;
            this.ucADRES_BIRD.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucADRES_BIRD.ucMask = "";
            this.ucADRES_BIRD.ucNullable = true;
            this.ucADRES_BIRD.ucOK = false;
            this.ucADRES_BIRD.ucPassMask = false;
            this.ucADRES_BIRD.ucReadOnly = false;
            this.ucADRES_BIRD.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucADRES_BIRD.ucTextLabel = "Место рождения";
            this.ucADRES_BIRD.ucTextValue = "";
            this.ucADRES_BIRD.ucWidthLabel = 120;
            this.ucADRES_BIRD.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucBIRD_DAY
            // 
            this.ucBIRD_DAY.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucBIRD_DAY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucBIRD_DAY.Location = new System.Drawing.Point(0, 96);
            this.ucBIRD_DAY.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucBIRD_DAY.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucBIRD_DAY.Name = "ucBIRD_DAY";
            this.ucBIRD_DAY.ParentControl = null;
            this.ucBIRD_DAY.Size = new System.Drawing.Size(409, 24);
            this.ucBIRD_DAY.TabIndex = 29;
            this.ucBIRD_DAY.ucChanged = false;
            this.ucBIRD_DAY.ucCheckOK = true;
            this.ucBIRD_DAY.ucClearButton = false;
            this.ucBIRD_DAY.ucDataType = xmlControl.euDataType.dtDate;
            this.ucBIRD_DAY.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucBIRD_DAY.ucDoubleValue = 0D;
            this.ucBIRD_DAY.ucIntValue = 0;
            this.ucBIRD_DAY.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucBIRD_DAY.ucMask = "";
            this.ucBIRD_DAY.ucNullable = true;
            this.ucBIRD_DAY.ucOK = false;
            this.ucBIRD_DAY.ucPassMask = false;
            this.ucBIRD_DAY.ucReadOnly = false;
            this.ucBIRD_DAY.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucBIRD_DAY.ucTextLabel = "Дата рождения";
            this.ucBIRD_DAY.ucTextValue = "";
            this.ucBIRD_DAY.ucWidthLabel = 120;
            this.ucBIRD_DAY.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucCODE_PASS
            // 
            this.ucCODE_PASS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucCODE_PASS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCODE_PASS.Location = new System.Drawing.Point(0, 72);
            this.ucCODE_PASS.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucCODE_PASS.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucCODE_PASS.Name = "ucCODE_PASS";
            this.ucCODE_PASS.ParentControl = null;
            this.ucCODE_PASS.Size = new System.Drawing.Size(409, 24);
            this.ucCODE_PASS.TabIndex = 28;
            this.ucCODE_PASS.ucChanged = true;
            this.ucCODE_PASS.ucCheckOK = true;
            this.ucCODE_PASS.ucClearButton = false;
            this.ucCODE_PASS.ucDataType = xmlControl.euDataType.dtCodePassport;
            this.ucCODE_PASS.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucCODE_PASS.ucDoubleValue = 0D;
            this.ucCODE_PASS.ucIntValue = 0;
            this.ucCODE_PASS.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucCODE_PASS.ucMask = "";
            this.ucCODE_PASS.ucNullable = true;
            this.ucCODE_PASS.ucOK = true;
            this.ucCODE_PASS.ucPassMask = false;
            this.ucCODE_PASS.ucReadOnly = false;
            this.ucCODE_PASS.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCODE_PASS.ucTextLabel = "Код подразделения";
            this.ucCODE_PASS.ucTextValue = "";
            this.ucCODE_PASS.ucWidthLabel = 120;
            this.ucCODE_PASS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucORG_PASS
            // 
            this.ucORG_PASS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucORG_PASS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucORG_PASS.Location = new System.Drawing.Point(0, 48);
            this.ucORG_PASS.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucORG_PASS.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucORG_PASS.Name = "ucORG_PASS";
            this.ucORG_PASS.ParentControl = null;
            this.ucORG_PASS.Size = new System.Drawing.Size(409, 24);
            this.ucORG_PASS.TabIndex = 27;
            this.ucORG_PASS.ucChanged = false;
            this.ucORG_PASS.ucCheckOK = true;
            this.ucORG_PASS.ucClearButton = false;
            this.ucORG_PASS.ucDataType = xmlControl.euDataType.dtText;
            this.ucORG_PASS.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucORG_PASS.ucDoubleValue = 0D;
            this.ucORG_PASS.ucIntValue = 0;
            this.ucORG_PASS.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucORG_PASS.ucMask = "";
            this.ucORG_PASS.ucNullable = true;
            this.ucORG_PASS.ucOK = false;
            this.ucORG_PASS.ucPassMask = false;
            this.ucORG_PASS.ucReadOnly = false;
            this.ucORG_PASS.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucORG_PASS.ucTextLabel = "Кем выдан";
            this.ucORG_PASS.ucTextValue = "";
            this.ucORG_PASS.ucWidthLabel = 120;
            this.ucORG_PASS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucDATE_PASS
            // 
            this.ucDATE_PASS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDATE_PASS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDATE_PASS.Location = new System.Drawing.Point(0, 24);
            this.ucDATE_PASS.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDATE_PASS.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDATE_PASS.Name = "ucDATE_PASS";
            this.ucDATE_PASS.ParentControl = null;
            this.ucDATE_PASS.Size = new System.Drawing.Size(409, 24);
            this.ucDATE_PASS.TabIndex = 26;
            this.ucDATE_PASS.ucChanged = false;
            this.ucDATE_PASS.ucCheckOK = true;
            this.ucDATE_PASS.ucClearButton = false;
            this.ucDATE_PASS.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDATE_PASS.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDATE_PASS.ucDoubleValue = 0D;
            this.ucDATE_PASS.ucIntValue = 0;
            this.ucDATE_PASS.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDATE_PASS.ucMask = "";
            this.ucDATE_PASS.ucNullable = true;
            this.ucDATE_PASS.ucOK = false;
            this.ucDATE_PASS.ucPassMask = false;
            this.ucDATE_PASS.ucReadOnly = false;
            this.ucDATE_PASS.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDATE_PASS.ucTextLabel = "Дата выдачи";
            this.ucDATE_PASS.ucTextValue = "";
            this.ucDATE_PASS.ucWidthLabel = 120;
            this.ucDATE_PASS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucNUM_PASS
            // 
            this.ucNUM_PASS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNUM_PASS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNUM_PASS.Location = new System.Drawing.Point(0, 0);
            this.ucNUM_PASS.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNUM_PASS.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucNUM_PASS.Name = "ucNUM_PASS";
            this.ucNUM_PASS.ParentControl = null;
            this.ucNUM_PASS.Size = new System.Drawing.Size(409, 24);
            this.ucNUM_PASS.TabIndex = 25;
            this.ucNUM_PASS.ucChanged = true;
            this.ucNUM_PASS.ucCheckOK = true;
            this.ucNUM_PASS.ucClearButton = false;
            this.ucNUM_PASS.ucDataType = xmlControl.euDataType.dtNumPassport;
            this.ucNUM_PASS.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNUM_PASS.ucDoubleValue = 0D;
            this.ucNUM_PASS.ucIntValue = 0;
            this.ucNUM_PASS.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNUM_PASS.ucMask = "";
            this.ucNUM_PASS.ucNullable = true;
            this.ucNUM_PASS.ucOK = true;
            this.ucNUM_PASS.ucPassMask = false;
            this.ucNUM_PASS.ucReadOnly = false;
            this.ucNUM_PASS.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNUM_PASS.ucTextLabel = "Серия, номер";
            this.ucNUM_PASS.ucTextValue = "";
            this.ucNUM_PASS.ucWidthLabel = 120;
            this.ucNUM_PASS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ucEmail2);
            this.panel5.Controls.Add(this.ucEmail1);
            this.panel5.Controls.Add(this.ucTelefon3);
            this.panel5.Controls.Add(this.ucTelefon2);
            this.panel5.Controls.Add(this.ucTelefon1);
            this.panel5.Controls.Add(this.ucSNILS);
            this.panel5.Controls.Add(this.ucINN);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(3, 64);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(353, 169);
            this.panel5.TabIndex = 16;
            // 
            // ucEmail2
            // 
            this.ucEmail2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucEmail2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEmail2.Location = new System.Drawing.Point(0, 144);
            this.ucEmail2.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucEmail2.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucEmail2.Name = "ucEmail2";
            this.ucEmail2.ParentControl = null;
            this.ucEmail2.Size = new System.Drawing.Size(353, 24);
            this.ucEmail2.TabIndex = 23;
            this.ucEmail2.ucChanged = false;
            this.ucEmail2.ucCheckOK = true;
            this.ucEmail2.ucClearButton = false;
            this.ucEmail2.ucDataType = xmlControl.euDataType.dtText;
            this.ucEmail2.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucEmail2.ucDoubleValue = 0D;
            this.ucEmail2.ucIntValue = 0;
            this.ucEmail2.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucEmail2.ucMask = "";
            this.ucEmail2.ucNullable = true;
            this.ucEmail2.ucOK = false;
            this.ucEmail2.ucPassMask = false;
            this.ucEmail2.ucReadOnly = false;
            this.ucEmail2.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEmail2.ucTextLabel = "E-mail";
            this.ucEmail2.ucTextValue = "";
            this.ucEmail2.ucWidthLabel = 120;
            this.ucEmail2.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucEmail1
            // 
            this.ucEmail1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucEmail1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEmail1.Location = new System.Drawing.Point(0, 120);
            this.ucEmail1.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucEmail1.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucEmail1.Name = "ucEmail1";
            this.ucEmail1.ParentControl = null;
            this.ucEmail1.Size = new System.Drawing.Size(353, 24);
            this.ucEmail1.TabIndex = 22;
            this.ucEmail1.ucChanged = false;
            this.ucEmail1.ucCheckOK = true;
            this.ucEmail1.ucClearButton = false;
            this.ucEmail1.ucDataType = xmlControl.euDataType.dtText;
            this.ucEmail1.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucEmail1.ucDoubleValue = 0D;
            this.ucEmail1.ucIntValue = 0;
            this.ucEmail1.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucEmail1.ucMask = "";
            this.ucEmail1.ucNullable = true;
            this.ucEmail1.ucOK = false;
            this.ucEmail1.ucPassMask = false;
            this.ucEmail1.ucReadOnly = false;
            this.ucEmail1.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEmail1.ucTextLabel = "E-mail";
            this.ucEmail1.ucTextValue = "";
            this.ucEmail1.ucWidthLabel = 120;
            this.ucEmail1.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucTelefon3
            // 
            this.ucTelefon3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTelefon3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelefon3.Location = new System.Drawing.Point(0, 96);
            this.ucTelefon3.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucTelefon3.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucTelefon3.Name = "ucTelefon3";
            this.ucTelefon3.ParentControl = null;
            this.ucTelefon3.Size = new System.Drawing.Size(353, 24);
            this.ucTelefon3.TabIndex = 21;
            this.ucTelefon3.ucChanged = false;
            this.ucTelefon3.ucCheckOK = true;
            this.ucTelefon3.ucClearButton = false;
            this.ucTelefon3.ucDataType = xmlControl.euDataType.dtText;
            this.ucTelefon3.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucTelefon3.ucDoubleValue = 0D;
            this.ucTelefon3.ucIntValue = 0;
            this.ucTelefon3.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTelefon3.ucMask = "";
            this.ucTelefon3.ucNullable = true;
            this.ucTelefon3.ucOK = false;
            this.ucTelefon3.ucPassMask = false;
            this.ucTelefon3.ucReadOnly = false;
            this.ucTelefon3.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelefon3.ucTextLabel = "Телефон";
            this.ucTelefon3.ucTextValue = "";
            this.ucTelefon3.ucWidthLabel = 120;
            this.ucTelefon3.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucTelefon2
            // 
            this.ucTelefon2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTelefon2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelefon2.Location = new System.Drawing.Point(0, 72);
            this.ucTelefon2.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucTelefon2.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucTelefon2.Name = "ucTelefon2";
            this.ucTelefon2.ParentControl = null;
            this.ucTelefon2.Size = new System.Drawing.Size(353, 24);
            this.ucTelefon2.TabIndex = 20;
            this.ucTelefon2.ucChanged = false;
            this.ucTelefon2.ucCheckOK = true;
            this.ucTelefon2.ucClearButton = false;
            this.ucTelefon2.ucDataType = xmlControl.euDataType.dtText;
            this.ucTelefon2.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucTelefon2.ucDoubleValue = 0D;
            this.ucTelefon2.ucIntValue = 0;
            this.ucTelefon2.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTelefon2.ucMask = "";
            this.ucTelefon2.ucNullable = true;
            this.ucTelefon2.ucOK = false;
            this.ucTelefon2.ucPassMask = false;
            this.ucTelefon2.ucReadOnly = false;
            this.ucTelefon2.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelefon2.ucTextLabel = "Телефон";
            this.ucTelefon2.ucTextValue = "";
            this.ucTelefon2.ucWidthLabel = 120;
            this.ucTelefon2.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucTelefon1
            // 
            this.ucTelefon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTelefon1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelefon1.Location = new System.Drawing.Point(0, 48);
            this.ucTelefon1.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucTelefon1.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucTelefon1.Name = "ucTelefon1";
            this.ucTelefon1.ParentControl = null;
            this.ucTelefon1.Size = new System.Drawing.Size(353, 24);
            this.ucTelefon1.TabIndex = 19;
            this.ucTelefon1.ucChanged = false;
            this.ucTelefon1.ucCheckOK = true;
            this.ucTelefon1.ucClearButton = false;
            this.ucTelefon1.ucDataType = xmlControl.euDataType.dtText;
            this.ucTelefon1.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucTelefon1.ucDoubleValue = 0D;
            this.ucTelefon1.ucIntValue = 0;
            this.ucTelefon1.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTelefon1.ucMask = "";
            this.ucTelefon1.ucNullable = true;
            this.ucTelefon1.ucOK = false;
            this.ucTelefon1.ucPassMask = false;
            this.ucTelefon1.ucReadOnly = false;
            this.ucTelefon1.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelefon1.ucTextLabel = "Телефон";
            this.ucTelefon1.ucTextValue = "";
            this.ucTelefon1.ucWidthLabel = 120;
            this.ucTelefon1.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucSNILS
            // 
            this.ucSNILS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSNILS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSNILS.Location = new System.Drawing.Point(0, 24);
            this.ucSNILS.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSNILS.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucSNILS.Name = "ucSNILS";
            this.ucSNILS.ParentControl = null;
            this.ucSNILS.Size = new System.Drawing.Size(353, 24);
            this.ucSNILS.TabIndex = 18;
            this.ucSNILS.ucChanged = false;
            this.ucSNILS.ucCheckOK = true;
            this.ucSNILS.ucClearButton = false;
            this.ucSNILS.ucDataType = xmlControl.euDataType.dtSNILS;
            this.ucSNILS.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSNILS.ucDoubleValue = 0D;
            this.ucSNILS.ucIntValue = 0;
            this.ucSNILS.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSNILS.ucMask = "";
            this.ucSNILS.ucNullable = true;
            this.ucSNILS.ucOK = false;
            this.ucSNILS.ucPassMask = false;
            this.ucSNILS.ucReadOnly = false;
            this.ucSNILS.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSNILS.ucTextLabel = "СНИЛС";
            this.ucSNILS.ucTextValue = "";
            this.ucSNILS.ucWidthLabel = 120;
            this.ucSNILS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucINN
            // 
            this.ucINN.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucINN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucINN.Location = new System.Drawing.Point(0, 0);
            this.ucINN.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucINN.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucINN.Name = "ucINN";
            this.ucINN.ParentControl = null;
            this.ucINN.Size = new System.Drawing.Size(353, 24);
            this.ucINN.TabIndex = 17;
            this.ucINN.ucChanged = false;
            this.ucINN.ucCheckOK = true;
            this.ucINN.ucClearButton = false;
            this.ucINN.ucDataType = xmlControl.euDataType.dtText;
            this.ucINN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucINN.ucDoubleValue = 0D;
            this.ucINN.ucIntValue = 0;
            this.ucINN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucINN.ucMask = "";
            this.ucINN.ucNullable = true;
            this.ucINN.ucOK = false;
            this.ucINN.ucPassMask = false;
            this.ucINN.ucReadOnly = false;
            this.ucINN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucINN.ucTextLabel = "ИНН";
            this.ucINN.ucTextValue = "";
            this.ucINN.ucWidthLabel = 120;
            this.ucINN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucAdres
            // 
            this.ucAdres.AutoSize = true;
            this.ucAdres.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAdres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAdres.Location = new System.Drawing.Point(3, 16);
            this.ucAdres.Name = "ucAdres";
            this.ucAdres.Size = new System.Drawing.Size(762, 48);
            this.ucAdres.TabIndex = 15;
            this.ucAdres.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbPay);
            this.groupBox3.Controls.Add(this.ucDesc);
            this.groupBox3.Controls.Add(this.ucDolg);
            this.groupBox3.Controls.Add(this.ucSprCompany);
            this.groupBox3.Controls.Add(this.ucWorkType);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(0, 471);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(768, 140);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Работа";
            // 
            // cbPay
            // 
            this.cbPay.AutoSize = true;
            this.cbPay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbPay.Location = new System.Drawing.Point(3, 117);
            this.cbPay.Name = "cbPay";
            this.cbPay.Size = new System.Drawing.Size(135, 17);
            this.cbPay.TabIndex = 37;
            this.cbPay.Text = "Плательщик взносов";
            this.cbPay.UseVisualStyleBackColor = true;
            // 
            // ucDesc
            // 
            this.ucDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDesc.Location = new System.Drawing.Point(3, 88);
            this.ucDesc.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDesc.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDesc.Name = "ucDesc";
            this.ucDesc.ParentControl = null;
            this.ucDesc.Size = new System.Drawing.Size(762, 24);
            this.ucDesc.TabIndex = 36;
            this.ucDesc.ucChanged = false;
            this.ucDesc.ucCheckOK = true;
            this.ucDesc.ucClearButton = false;
            this.ucDesc.ucDataType = xmlControl.euDataType.dtText;
            this.ucDesc.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDesc.ucDoubleValue = 0D;
            this.ucDesc.ucIntValue = 0;
            this.ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDesc.ucMask = "";
            this.ucDesc.ucNullable = true;
            this.ucDesc.ucOK = false;
            this.ucDesc.ucPassMask = false;
            this.ucDesc.ucReadOnly = false;
            this.ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDesc.ucTextLabel = "Примечание";
            this.ucDesc.ucTextValue = "";
            this.ucDesc.ucWidthLabel = 120;
            this.ucDesc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucDolg
            // 
            this.ucDolg.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDolg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDolg.Location = new System.Drawing.Point(3, 64);
            this.ucDolg.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDolg.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDolg.Name = "ucDolg";
            this.ucDolg.ParentControl = null;
            this.ucDolg.Size = new System.Drawing.Size(762, 24);
            this.ucDolg.TabIndex = 35;
            this.ucDolg.ucChanged = false;
            this.ucDolg.ucCheckOK = true;
            this.ucDolg.ucClearButton = false;
            this.ucDolg.ucDataType = xmlControl.euDataType.dtText;
            this.ucDolg.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDolg.ucDoubleValue = 0D;
            this.ucDolg.ucIntValue = 0;
            this.ucDolg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDolg.ucMask = "";
            this.ucDolg.ucNullable = true;
            this.ucDolg.ucOK = false;
            this.ucDolg.ucPassMask = false;
            this.ucDolg.ucReadOnly = false;
            this.ucDolg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDolg.ucTextLabel = "Должность";
            this.ucDolg.ucTextValue = "";
            this.ucDolg.ucWidthLabel = 120;
            this.ucDolg.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucSprCompany
            // 
            this.ucSprCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSprCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSprCompany.Location = new System.Drawing.Point(3, 40);
            this.ucSprCompany.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSprCompany.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucSprCompany.Name = "ucSprCompany";
            this.ucSprCompany.Size = new System.Drawing.Size(762, 24);
            this.ucSprCompany.TabIndex = 34;
            this.ucSprCompany.ucChanged = false;
            this.ucSprCompany.ucNullable = true;
            this.ucSprCompany.ucOK = false;
            this.ucSprCompany.ucReadOnly = true;
            this.ucSprCompany.ucTextLabel = "Компания";
            this.ucSprCompany.ucTextOnly = false;
            this.ucSprCompany.ucTextValue = "";
            this.ucSprCompany.ucValue = ((long)(-1));
            this.ucSprCompany.ucWidthLabel = 120;
            this.ucSprCompany.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            this.ucSprCompany.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSprCompany_TextSprChangedEvent);
            // 
            // ucWorkType
            // 
            this.ucWorkType.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucWorkType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucWorkType.Location = new System.Drawing.Point(3, 16);
            this.ucWorkType.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucWorkType.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucWorkType.Name = "ucWorkType";
            this.ucWorkType.Size = new System.Drawing.Size(762, 24);
            this.ucWorkType.TabIndex = 33;
            this.ucWorkType.ucChanged = false;
            this.ucWorkType.ucNullable = true;
            this.ucWorkType.ucOK = false;
            this.ucWorkType.ucReadOnly = true;
            this.ucWorkType.ucTextLabel = "Тип работы";
            this.ucWorkType.ucTextOnly = false;
            this.ucWorkType.ucTextValue = "";
            this.ucWorkType.ucValue = ((long)(-1));
            this.ucWorkType.ucWidthLabel = 120;
            this.ucWorkType.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            this.ucWorkType.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucWorkType_TextSprChangedEvent);
            // 
            // frmAddNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 645);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAddNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Добавление кадастрового инженера";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucText ucNumAttestat;
        private alvaVel.ucText ucDateAttestat;
        private alvaVel.ucText ucO;
        private alvaVel.ucText ucI;
        private alvaVel.ucText ucF;
        private alvaVel.ucText ucNumReestr;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucText ucDateReestr;
        private alvaVel.ucText ucDateInput;
        private alvaVel.ucText ucNumProtokol;
        private alvaVel.ucText ucDateProtokol;
        private System.Windows.Forms.GroupBox groupBox2;
        private alvaVel.ucTextAdres ucAdres;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucText ucSNILS;
        private alvaVel.ucText ucTelefon1;
        private alvaVel.ucText ucINN;
        private alvaVel.ucText ucEmail2;
        private alvaVel.ucText ucEmail1;
        private alvaVel.ucText ucTelefon3;
        private alvaVel.ucText ucTelefon2;
        private alvaVel.ucText ucPassAdr;
        private alvaVel.ucText ucADRES_BIRD;
        private alvaVel.ucText ucBIRD_DAY;
        private alvaVel.ucText ucCODE_PASS;
        private alvaVel.ucText ucORG_PASS;
        private alvaVel.ucText ucDATE_PASS;
        private alvaVel.ucText ucNUM_PASS;
        private System.Windows.Forms.GroupBox groupBox3;
        private euControl.ucTextSpr ucWorkType;
        private euControl.ucTextSpr ucSprCompany;
        private alvaVel.ucText ucDolg;
        private alvaVel.ucText ucDesc;
        private System.Windows.Forms.CheckBox cbPay;
        private euControl.ucTextSpr ucFilial;
        private alvaVel.ucText ucExz;
        private alvaVel.ucText ucNumRos;
    }
}
