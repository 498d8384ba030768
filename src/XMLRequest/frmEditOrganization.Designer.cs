namespace XMLRequest
{
  partial class frmEditOrganization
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditOrganization));
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel8 = new System.Windows.Forms.Panel();
      this.ucE_mail = new alvaVel.ucText();
      this.ucPhone = new alvaVel.ucText();
      this.panel9 = new System.Windows.Forms.Panel();
      this.ucLocation = new alvaVel.ucTextSprCODE();
      this.panel10 = new System.Windows.Forms.Panel();
      this.ucOrg_INN = new alvaVel.ucText();
      this.ucOrg_CodeOGRN = new alvaVel.ucText();
      this.ucOrg_RegDate = new alvaVel.ucText();
      this.panel11 = new System.Windows.Forms.Panel();
      this.panel4 = new System.Windows.Forms.Panel();
      this.ucOrg_Name = new alvaVel.ucText();
      this.panel5 = new System.Windows.Forms.Panel();
      this.panel16 = new System.Windows.Forms.Panel();
      this.btnSave = new System.Windows.Forms.Button();
      this.panel17 = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.panel1.SuspendLayout();
      this.panel8.SuspendLayout();
      this.panel10.SuspendLayout();
      this.panel4.SuspendLayout();
      this.panel16.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.panel8);
      this.panel1.Controls.Add(this.ucLocation);
      this.panel1.Controls.Add(this.panel10);
      this.panel1.Controls.Add(this.panel4);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(5, 5);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(666, 435);
      this.panel1.TabIndex = 1;
      // 
      // panel8
      // 
      this.panel8.Controls.Add(this.ucE_mail);
      this.panel8.Controls.Add(this.ucPhone);
      this.panel8.Controls.Add(this.panel9);
      this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel8.Location = new System.Drawing.Point(0, 72);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(666, 24);
      this.panel8.TabIndex = 5;
      // 
      // ucE_mail
      // 
      this.ucE_mail.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucE_mail.Location = new System.Drawing.Point(218, 0);
      this.ucE_mail.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucE_mail.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucE_mail.Name = "ucE_mail";
      this.ucE_mail.ParentControl = null;
      this.ucE_mail.Size = new System.Drawing.Size(399, 24);
      this.ucE_mail.TabIndex = 2;
      this.ucE_mail.ucChanged = false;
      this.ucE_mail.ucCheckOK = true;
      this.ucE_mail.ucClearButton = false;
      this.ucE_mail.ucDataType = xmlControl.euDataType.dtEmail;
      this.ucE_mail.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucE_mail.ucDoubleValue = -1.7976931348623157E+308;
      this.ucE_mail.ucHintValue = "";
      this.ucE_mail.ucIntValue = -2147483648;
      this.ucE_mail.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucE_mail.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucE_mail.ucMask = "";
      this.ucE_mail.ucNullable = true;
      this.ucE_mail.ucOK = false;
      this.ucE_mail.ucPassMask = false;
      this.ucE_mail.ucProcentValue = -2147483648;
      this.ucE_mail.ucReadOnly = false;
      this.ucE_mail.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucE_mail.ucTextLabel = "E-mail";
      this.ucE_mail.ucTextValue = "";
      this.ucE_mail.ucWidthLabel = 50;
      this.ucE_mail.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucF_person_TextChangedEvent);
      // 
      // ucPhone
      // 
      this.ucPhone.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucPhone.Location = new System.Drawing.Point(0, 0);
      this.ucPhone.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucPhone.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucPhone.Name = "ucPhone";
      this.ucPhone.ParentControl = null;
      this.ucPhone.Size = new System.Drawing.Size(218, 24);
      this.ucPhone.TabIndex = 4;
      this.ucPhone.ucChanged = false;
      this.ucPhone.ucCheckOK = true;
      this.ucPhone.ucClearButton = false;
      this.ucPhone.ucDataType = xmlControl.euDataType.dtText;
      this.ucPhone.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucPhone.ucDoubleValue = -1.7976931348623157E+308;
      this.ucPhone.ucHintValue = "";
      this.ucPhone.ucIntValue = -2147483648;
      this.ucPhone.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucPhone.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucPhone.ucMask = "";
      this.ucPhone.ucNullable = true;
      this.ucPhone.ucOK = false;
      this.ucPhone.ucPassMask = false;
      this.ucPhone.ucProcentValue = -2147483648;
      this.ucPhone.ucReadOnly = false;
      this.ucPhone.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucPhone.ucTextLabel = "Телефон";
      this.ucPhone.ucTextValue = "";
      this.ucPhone.ucWidthLabel = 100;
      this.ucPhone.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucF_person_TextChangedEvent);
      // 
      // panel9
      // 
      this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel9.Location = new System.Drawing.Point(617, 0);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(49, 24);
      this.panel9.TabIndex = 3;
      // 
      // ucLocation
      // 
      this.ucLocation.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucLocation.Location = new System.Drawing.Point(0, 48);
      this.ucLocation.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucLocation.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucLocation.Name = "ucLocation";
      this.ucLocation.Size = new System.Drawing.Size(666, 24);
      this.ucLocation.TabIndex = 11;
      this.ucLocation.ucChanged = false;
      this.ucLocation.ucClearVisible = true;
      this.ucLocation.ucCODE = "";
      this.ucLocation.ucDOC = "";
      this.ucLocation.ucDocEnabled = true;
      this.ucLocation.ucDOCId = -1;
      this.ucLocation.ucDocVisible = false;
      this.ucLocation.ucEnableEdit = false;
      this.ucLocation.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucLocation.ucNullable = true;
      this.ucLocation.ucOK = false;
      this.ucLocation.ucReadOnly = false;
      this.ucLocation.ucSelectEnabled = true;
      this.ucLocation.ucTextLabel = "Адрес";
      this.ucLocation.ucTextName = "";
      this.ucLocation.ucTextOnly = false;
      this.ucLocation.ucTextShort = "";
      this.ucLocation.ucTextValue = "";
      this.ucLocation.ucToolTipClear = "Очистить значение";
      this.ucLocation.ucToolTipDoc = "Наименование документа";
      this.ucLocation.ucToolTipSelect = "Выбор";
      this.ucLocation.ucWidthLabel = 100;
      this.ucLocation.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucF_person_TextChangedEvent);
      this.ucLocation.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucLocation_TextSprCODEChangedEvent);
      this.ucLocation.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucCode_Document_TextSprClearEvent);
      // 
      // panel10
      // 
      this.panel10.Controls.Add(this.ucOrg_INN);
      this.panel10.Controls.Add(this.ucOrg_CodeOGRN);
      this.panel10.Controls.Add(this.ucOrg_RegDate);
      this.panel10.Controls.Add(this.panel11);
      this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel10.Location = new System.Drawing.Point(0, 24);
      this.panel10.Name = "panel10";
      this.panel10.Size = new System.Drawing.Size(666, 24);
      this.panel10.TabIndex = 6;
      // 
      // ucOrg_INN
      // 
      this.ucOrg_INN.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucOrg_INN.Location = new System.Drawing.Point(389, 0);
      this.ucOrg_INN.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucOrg_INN.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucOrg_INN.Name = "ucOrg_INN";
      this.ucOrg_INN.ParentControl = null;
      this.ucOrg_INN.Size = new System.Drawing.Size(228, 24);
      this.ucOrg_INN.TabIndex = 8;
      this.ucOrg_INN.ucChanged = false;
      this.ucOrg_INN.ucCheckOK = true;
      this.ucOrg_INN.ucClearButton = false;
      this.ucOrg_INN.ucDataType = xmlControl.euDataType.dtINNUr;
      this.ucOrg_INN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucOrg_INN.ucDoubleValue = -1.7976931348623157E+308;
      this.ucOrg_INN.ucHintValue = "";
      this.ucOrg_INN.ucIntValue = -2147483648;
      this.ucOrg_INN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucOrg_INN.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucOrg_INN.ucMask = "";
      this.ucOrg_INN.ucNullable = false;
      this.ucOrg_INN.ucOK = false;
      this.ucOrg_INN.ucPassMask = false;
      this.ucOrg_INN.ucProcentValue = -2147483648;
      this.ucOrg_INN.ucReadOnly = false;
      this.ucOrg_INN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucOrg_INN.ucTextLabel = "ИНН";
      this.ucOrg_INN.ucTextValue = "";
      this.ucOrg_INN.ucWidthLabel = 50;
      this.ucOrg_INN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucF_person_TextChangedEvent);
      // 
      // ucOrg_CodeOGRN
      // 
      this.ucOrg_CodeOGRN.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucOrg_CodeOGRN.Location = new System.Drawing.Point(218, 0);
      this.ucOrg_CodeOGRN.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucOrg_CodeOGRN.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucOrg_CodeOGRN.Name = "ucOrg_CodeOGRN";
      this.ucOrg_CodeOGRN.ParentControl = null;
      this.ucOrg_CodeOGRN.Size = new System.Drawing.Size(171, 24);
      this.ucOrg_CodeOGRN.TabIndex = 7;
      this.ucOrg_CodeOGRN.ucChanged = false;
      this.ucOrg_CodeOGRN.ucCheckOK = true;
      this.ucOrg_CodeOGRN.ucClearButton = false;
      this.ucOrg_CodeOGRN.ucDataType = xmlControl.euDataType.dtOGRN;
      this.ucOrg_CodeOGRN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucOrg_CodeOGRN.ucDoubleValue = -1.7976931348623157E+308;
      this.ucOrg_CodeOGRN.ucHintValue = "";
      this.ucOrg_CodeOGRN.ucIntValue = -2147483648;
      this.ucOrg_CodeOGRN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucOrg_CodeOGRN.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucOrg_CodeOGRN.ucMask = "";
      this.ucOrg_CodeOGRN.ucNullable = false;
      this.ucOrg_CodeOGRN.ucOK = false;
      this.ucOrg_CodeOGRN.ucPassMask = false;
      this.ucOrg_CodeOGRN.ucProcentValue = -2147483648;
      this.ucOrg_CodeOGRN.ucReadOnly = false;
      this.ucOrg_CodeOGRN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucOrg_CodeOGRN.ucTextLabel = "ОГРН";
      this.ucOrg_CodeOGRN.ucTextValue = "";
      this.ucOrg_CodeOGRN.ucWidthLabel = 50;
      this.ucOrg_CodeOGRN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucF_person_TextChangedEvent);
      // 
      // ucOrg_RegDate
      // 
      this.ucOrg_RegDate.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucOrg_RegDate.Location = new System.Drawing.Point(0, 0);
      this.ucOrg_RegDate.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucOrg_RegDate.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucOrg_RegDate.Name = "ucOrg_RegDate";
      this.ucOrg_RegDate.ParentControl = null;
      this.ucOrg_RegDate.Size = new System.Drawing.Size(218, 24);
      this.ucOrg_RegDate.TabIndex = 4;
      this.ucOrg_RegDate.ucChanged = false;
      this.ucOrg_RegDate.ucCheckOK = true;
      this.ucOrg_RegDate.ucClearButton = false;
      this.ucOrg_RegDate.ucDataType = xmlControl.euDataType.dtDate;
      this.ucOrg_RegDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucOrg_RegDate.ucDoubleValue = -1.7976931348623157E+308;
      this.ucOrg_RegDate.ucHintValue = "";
      this.ucOrg_RegDate.ucIntValue = -2147483648;
      this.ucOrg_RegDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucOrg_RegDate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucOrg_RegDate.ucMask = "";
      this.ucOrg_RegDate.ucNullable = false;
      this.ucOrg_RegDate.ucOK = false;
      this.ucOrg_RegDate.ucPassMask = false;
      this.ucOrg_RegDate.ucProcentValue = -2147483648;
      this.ucOrg_RegDate.ucReadOnly = false;
      this.ucOrg_RegDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucOrg_RegDate.ucTextLabel = "Дата регистрации";
      this.ucOrg_RegDate.ucTextValue = "";
      this.ucOrg_RegDate.ucWidthLabel = 100;
      this.ucOrg_RegDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucF_person_TextChangedEvent);
      // 
      // panel11
      // 
      this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel11.Location = new System.Drawing.Point(617, 0);
      this.panel11.Name = "panel11";
      this.panel11.Size = new System.Drawing.Size(49, 24);
      this.panel11.TabIndex = 3;
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.ucOrg_Name);
      this.panel4.Controls.Add(this.panel5);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel4.Location = new System.Drawing.Point(0, 0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(666, 24);
      this.panel4.TabIndex = 3;
      // 
      // ucOrg_Name
      // 
      this.ucOrg_Name.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucOrg_Name.Location = new System.Drawing.Point(0, 0);
      this.ucOrg_Name.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucOrg_Name.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucOrg_Name.Name = "ucOrg_Name";
      this.ucOrg_Name.ParentControl = null;
      this.ucOrg_Name.Size = new System.Drawing.Size(617, 24);
      this.ucOrg_Name.TabIndex = 0;
      this.ucOrg_Name.ucChanged = false;
      this.ucOrg_Name.ucCheckOK = true;
      this.ucOrg_Name.ucClearButton = false;
      this.ucOrg_Name.ucDataType = xmlControl.euDataType.dtText;
      this.ucOrg_Name.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucOrg_Name.ucDoubleValue = -1.7976931348623157E+308;
      this.ucOrg_Name.ucHintValue = "";
      this.ucOrg_Name.ucIntValue = -2147483648;
      this.ucOrg_Name.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucOrg_Name.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucOrg_Name.ucMask = "";
      this.ucOrg_Name.ucNullable = false;
      this.ucOrg_Name.ucOK = false;
      this.ucOrg_Name.ucPassMask = false;
      this.ucOrg_Name.ucProcentValue = -2147483648;
      this.ucOrg_Name.ucReadOnly = false;
      this.ucOrg_Name.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucOrg_Name.ucTextLabel = "Наименование";
      this.ucOrg_Name.ucTextValue = "";
      this.ucOrg_Name.ucWidthLabel = 100;
      this.ucOrg_Name.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucF_person_TextChangedEvent);
      // 
      // panel5
      // 
      this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel5.Location = new System.Drawing.Point(617, 0);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(49, 24);
      this.panel5.TabIndex = 3;
      // 
      // panel16
      // 
      this.panel16.Controls.Add(this.btnSave);
      this.panel16.Controls.Add(this.panel17);
      this.panel16.Controls.Add(this.btnCancel);
      this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel16.Location = new System.Drawing.Point(5, 203);
      this.panel16.Name = "panel16";
      this.panel16.Size = new System.Drawing.Size(666, 24);
      this.panel16.TabIndex = 2;
      // 
      // btnSave
      // 
      this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnSave.Location = new System.Drawing.Point(505, 0);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 24);
      this.btnSave.TabIndex = 1;
      this.btnSave.Text = "Сохранить";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // panel17
      // 
      this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel17.Location = new System.Drawing.Point(580, 0);
      this.panel17.Name = "panel17";
      this.panel17.Size = new System.Drawing.Size(11, 24);
      this.panel17.TabIndex = 2;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Location = new System.Drawing.Point(591, 0);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 24);
      this.btnCancel.TabIndex = 0;
      this.btnCancel.Text = "Отмена";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // frmEditOrganization
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(676, 232);
      this.Controls.Add(this.panel16);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmEditOrganization";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Редактирование субъекта";
      this.panel1.ResumeLayout(false);
      this.panel8.ResumeLayout(false);
      this.panel10.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private alvaVel.ucText ucE_mail;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel5;
    private alvaVel.ucText ucOrg_Name;
    private System.Windows.Forms.Panel panel10;
    private System.Windows.Forms.Panel panel11;
    private System.Windows.Forms.Panel panel8;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Button btnCancel;
    private alvaVel.ucText ucPhone;
    private alvaVel.ucText ucOrg_RegDate;
    private alvaVel.ucTextSprCODE ucLocation;
    private alvaVel.ucText ucOrg_INN;
    private alvaVel.ucText ucOrg_CodeOGRN;
  }
}
