namespace soltaRix
{
  partial class frmSelectVznosPeriod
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
      this.panel3 = new System.Windows.Forms.Panel();
      this.button2 = new System.Windows.Forms.Button();
      this.button1 = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucPeriodSpr = new euControl.ucTextSpr();
      this.ucOsnovanie = new euControl.ucTextSpr();
      this.panelDop = new System.Windows.Forms.Panel();
      this.cbPiter = new System.Windows.Forms.CheckBox();
      this.cbChechen = new System.Windows.Forms.CheckBox();
      this.ucDateStart = new alvaVel.ucTextDate();
      this.pnSchet = new System.Windows.Forms.Panel();
      this.cbEMail = new System.Windows.Forms.CheckBox();
      this.cbPaperMail = new System.Windows.Forms.CheckBox();
      this.panel3.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panelDop.SuspendLayout();
      this.pnSchet.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel3
      // 
      this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel3.Controls.Add(this.button2);
      this.panel3.Controls.Add(this.button1);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel3.Location = new System.Drawing.Point(0, 216);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(460, 32);
      this.panel3.TabIndex = 14;
      // 
      // button2
      // 
      this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button2.Location = new System.Drawing.Point(298, 4);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(75, 23);
      this.button2.TabIndex = 17;
      this.button2.Text = "Отмена";
      this.button2.UseVisualStyleBackColor = true;
      // 
      // button1
      // 
      this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.button1.Enabled = false;
      this.button1.Location = new System.Drawing.Point(379, 4);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(75, 23);
      this.button1.TabIndex = 16;
      this.button1.Text = "Выбрать";
      this.button1.UseVisualStyleBackColor = true;
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.Controls.Add(this.ucPeriodSpr);
      this.panel1.Controls.Add(this.ucOsnovanie);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(5);
      this.panel1.Size = new System.Drawing.Size(460, 58);
      this.panel1.TabIndex = 0;
      // 
      // ucPeriodSpr
      // 
      this.ucPeriodSpr.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucPeriodSpr.Location = new System.Drawing.Point(5, 29);
      this.ucPeriodSpr.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucPeriodSpr.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucPeriodSpr.Name = "ucPeriodSpr";
      this.ucPeriodSpr.Size = new System.Drawing.Size(450, 24);
      this.ucPeriodSpr.TabIndex = 2;
      this.ucPeriodSpr.ucChanged = false;
      this.ucPeriodSpr.ucNullable = false;
      this.ucPeriodSpr.ucOK = false;
      this.ucPeriodSpr.ucReadOnly = true;
      this.ucPeriodSpr.ucTextLabel = "Период";
      this.ucPeriodSpr.ucTextOnly = false;
      this.ucPeriodSpr.ucTextValue = "";
      this.ucPeriodSpr.ucValue = ((long)(-1));
      this.ucPeriodSpr.ucWidthLabel = 100;
      this.ucPeriodSpr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucPeriodSpr_TextChangedEvent);
      this.ucPeriodSpr.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucPeriodSpr_TextSprChangedEvent);
      // 
      // ucOsnovanie
      // 
      this.ucOsnovanie.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucOsnovanie.Location = new System.Drawing.Point(5, 5);
      this.ucOsnovanie.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucOsnovanie.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucOsnovanie.Name = "ucOsnovanie";
      this.ucOsnovanie.Size = new System.Drawing.Size(450, 24);
      this.ucOsnovanie.TabIndex = 1;
      this.ucOsnovanie.ucChanged = false;
      this.ucOsnovanie.ucNullable = false;
      this.ucOsnovanie.ucOK = false;
      this.ucOsnovanie.ucReadOnly = true;
      this.ucOsnovanie.ucTextLabel = "Основание";
      this.ucOsnovanie.ucTextOnly = false;
      this.ucOsnovanie.ucTextValue = "";
      this.ucOsnovanie.ucValue = ((long)(-1));
      this.ucOsnovanie.ucWidthLabel = 100;
      this.ucOsnovanie.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucOsnovanie_TextChangedEvent);
      this.ucOsnovanie.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucOsnovanie_TextSprChangedEvent);
      // 
      // panelDop
      // 
      this.panelDop.Controls.Add(this.cbPiter);
      this.panelDop.Controls.Add(this.cbChechen);
      this.panelDop.Controls.Add(this.ucDateStart);
      this.panelDop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelDop.Location = new System.Drawing.Point(0, 58);
      this.panelDop.Name = "panelDop";
      this.panelDop.Padding = new System.Windows.Forms.Padding(5);
      this.panelDop.Size = new System.Drawing.Size(460, 86);
      this.panelDop.TabIndex = 15;
      // 
      // cbPiter
      // 
      this.cbPiter.AutoSize = true;
      this.cbPiter.Location = new System.Drawing.Point(105, 58);
      this.cbPiter.Name = "cbPiter";
      this.cbPiter.Size = new System.Drawing.Size(181, 17);
      this.cbPiter.TabIndex = 3;
      this.cbPiter.Text = "Исключить Питерский филиал";
      this.cbPiter.UseVisualStyleBackColor = true;
      // 
      // cbChechen
      // 
      this.cbChechen.AutoSize = true;
      this.cbChechen.Location = new System.Drawing.Point(105, 35);
      this.cbChechen.Name = "cbChechen";
      this.cbChechen.Size = new System.Drawing.Size(181, 17);
      this.cbChechen.TabIndex = 2;
      this.cbChechen.Text = "Исключить Чеченский филиал";
      this.cbChechen.UseVisualStyleBackColor = true;
      // 
      // ucDateStart
      // 
      this.ucDateStart.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDateStart.Location = new System.Drawing.Point(5, 5);
      this.ucDateStart.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDateStart.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDateStart.Name = "ucDateStart";
      this.ucDateStart.Size = new System.Drawing.Size(450, 24);
      this.ucDateStart.TabIndex = 1;
      this.ucDateStart.ucChanged = false;
      this.ucDateStart.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucDateStart.ucNullable = true;
      this.ucDateStart.ucOK = true;
      this.ucDateStart.ucTextLabel = "Дата счета";
      this.ucDateStart.ucWidthLabel = 100;
      this.ucDateStart.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
      // 
      // pnSchet
      // 
      this.pnSchet.Controls.Add(this.cbPaperMail);
      this.pnSchet.Controls.Add(this.cbEMail);
      this.pnSchet.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnSchet.Location = new System.Drawing.Point(0, 144);
      this.pnSchet.Name = "pnSchet";
      this.pnSchet.Size = new System.Drawing.Size(460, 61);
      this.pnSchet.TabIndex = 16;
      // 
      // cbEMail
      // 
      this.cbEMail.AutoSize = true;
      this.cbEMail.Location = new System.Drawing.Point(12, 6);
      this.cbEMail.Name = "cbEMail";
      this.cbEMail.Size = new System.Drawing.Size(191, 17);
      this.cbEMail.TabIndex = 4;
      this.cbEMail.Text = "Получатели электронных счетов";
      this.cbEMail.UseVisualStyleBackColor = true;
      // 
      // cbPaperMail
      // 
      this.cbPaperMail.AutoSize = true;
      this.cbPaperMail.Location = new System.Drawing.Point(12, 36);
      this.cbPaperMail.Name = "cbPaperMail";
      this.cbPaperMail.Size = new System.Drawing.Size(177, 17);
      this.cbPaperMail.TabIndex = 5;
      this.cbPaperMail.Text = "Получатели бумажных счетов";
      this.cbPaperMail.UseVisualStyleBackColor = true;
      // 
      // frmSelectVznosPeriod
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(460, 248);
      this.Controls.Add(this.pnSchet);
      this.Controls.Add(this.panelDop);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.KeyPreview = true;
      this.Name = "frmSelectVznosPeriod";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Параметры счета";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditVznos_KeyDown);
      this.panel3.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panelDop.ResumeLayout(false);
      this.panelDop.PerformLayout();
      this.pnSchet.ResumeLayout(false);
      this.pnSchet.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Panel panel1;
    private euControl.ucTextSpr ucPeriodSpr;
    private euControl.ucTextSpr ucOsnovanie;
    private System.Windows.Forms.Panel panelDop;
    private alvaVel.ucTextDate ucDateStart;
    private System.Windows.Forms.CheckBox cbPiter;
    private System.Windows.Forms.CheckBox cbChechen;
    private System.Windows.Forms.Panel pnSchet;
    private System.Windows.Forms.CheckBox cbPaperMail;
    private System.Windows.Forms.CheckBox cbEMail;
  }
}
