namespace velriTo
{
  partial class _frmEditHeritage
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmEditHeritage));
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      this.gbNoVellenixl = new System.Windows.Forms.GroupBox();
      this.ucDetailsDocument = new alvaVel.ucTextSpr();
      this.ucNameCultural = new alvaVel.ucText();
      this.ucObjCultural = new alvaVel.ucTextSprCODE();
      this.ucRegNum = new alvaVel.ucText();
      this.panel1 = new System.Windows.Forms.Panel();
      this.rbNotEGROKN = new System.Windows.Forms.RadioButton();
      this.rbEGROKN = new System.Windows.Forms.RadioButton();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.pgDostupZu = new aldeLia.ZUDPropGrid();
      this.panel4 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.gbNoVellenixl.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel4.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Location = new System.Drawing.Point(587, 0);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(100, 24);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "Отменить";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnSave
      // 
      this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnSave.Location = new System.Drawing.Point(487, 0);
      this.btnSave.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(100, 24);
      this.btnSave.TabIndex = 6;
      this.btnSave.Text = "Сохранить";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // gbNoVellenixl
      // 
      this.gbNoVellenixl.Controls.Add(this.panel3);
      this.gbNoVellenixl.Controls.Add(this.ucDetailsDocument);
      this.gbNoVellenixl.Controls.Add(this.ucNameCultural);
      this.gbNoVellenixl.Controls.Add(this.ucObjCultural);
      this.gbNoVellenixl.Controls.Add(this.ucRegNum);
      this.gbNoVellenixl.Controls.Add(this.panel1);
      this.gbNoVellenixl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbNoVellenixl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.gbNoVellenixl.Location = new System.Drawing.Point(0, 0);
      this.gbNoVellenixl.Name = "gbNoVellenixl";
      this.gbNoVellenixl.Size = new System.Drawing.Size(687, 417);
      this.gbNoVellenixl.TabIndex = 37;
      this.gbNoVellenixl.TabStop = false;
      // 
      // ucDetailsDocument
      // 
      this.ucDetailsDocument.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDetailsDocument.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucDetailsDocument.Location = new System.Drawing.Point(3, 111);
      this.ucDetailsDocument.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDetailsDocument.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDetailsDocument.Name = "ucDetailsDocument";
      this.ucDetailsDocument.Size = new System.Drawing.Size(681, 24);
      this.ucDetailsDocument.TabIndex = 59;
      this.ucDetailsDocument.ucChanged = false;
      this.ucDetailsDocument.ucClearVisible = true;
      this.ucDetailsDocument.ucEnableEdit = false;
      this.ucDetailsDocument.ucNullable = false;
      this.ucDetailsDocument.ucOK = false;
      this.ucDetailsDocument.ucReadOnly = false;
      this.ucDetailsDocument.ucSelectVisible = true;
      this.ucDetailsDocument.ucTextEmpty = true;
      this.ucDetailsDocument.ucTextLabel = "Реквизиты документа ОКН";
      this.ucDetailsDocument.ucTextOnly = false;
      this.ucDetailsDocument.ucTextValue = "";
      this.ucDetailsDocument.ucValue = ((long)(-1));
      this.ucDetailsDocument.ucWidthLabel = 194;
      this.ucDetailsDocument.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDetailsDocument_TextChangedEvent);
      this.ucDetailsDocument.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDetailsDocument_TextSprChangedEvent);
      this.ucDetailsDocument.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucDetailsDocument_TextSprClearEvent);
      // 
      // ucNameCultural
      // 
      this.ucNameCultural.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucNameCultural.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucNameCultural.Location = new System.Drawing.Point(3, 87);
      this.ucNameCultural.Margin = new System.Windows.Forms.Padding(4);
      this.ucNameCultural.MaximumSize = new System.Drawing.Size(2333, 24);
      this.ucNameCultural.MinimumSize = new System.Drawing.Size(175, 24);
      this.ucNameCultural.Name = "ucNameCultural";
      this.ucNameCultural.ParentControl = null;
      this.ucNameCultural.Size = new System.Drawing.Size(681, 24);
      this.ucNameCultural.TabIndex = 52;
      this.ucNameCultural.ucChanged = false;
      this.ucNameCultural.ucCheckOK = true;
      this.ucNameCultural.ucClearButton = false;
      this.ucNameCultural.ucDataType = xmlControl.euDataType.dtText;
      this.ucNameCultural.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucNameCultural.ucDoubleValue = double.MinValue;
      this.ucNameCultural.ucImageView = false;
      this.ucNameCultural.ucIntValue = int.MinValue;
      this.ucNameCultural.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucNameCultural.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucNameCultural.ucMask = "";
      this.ucNameCultural.ucNullable = false;
      this.ucNameCultural.ucOK = false;
      this.ucNameCultural.ucPassMask = false;
      this.ucNameCultural.ucProcentValue = int.MinValue;
      this.ucNameCultural.ucReadOnly = false;
      this.ucNameCultural.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucNameCultural.ucTextLabel = "Наименование";
      this.ucNameCultural.ucTextValue = "";
      this.ucNameCultural.ucWidthLabel = 194;
      this.ucNameCultural.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucObjCultural
      // 
      this.ucObjCultural.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucObjCultural.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucObjCultural.Location = new System.Drawing.Point(3, 63);
      this.ucObjCultural.Margin = new System.Windows.Forms.Padding(4);
      this.ucObjCultural.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucObjCultural.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucObjCultural.Name = "ucObjCultural";
      this.ucObjCultural.Size = new System.Drawing.Size(681, 24);
      this.ucObjCultural.TabIndex = 58;
      this.ucObjCultural.ucChanged = false;
      this.ucObjCultural.ucClearVisible = true;
      this.ucObjCultural.ucCODE = "";
      this.ucObjCultural.ucDOC = "";
      this.ucObjCultural.ucDOCId = -1;
      this.ucObjCultural.ucDocVisible = false;
      this.ucObjCultural.ucEnableEdit = false;
      this.ucObjCultural.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucObjCultural.ucNullable = false;
      this.ucObjCultural.ucOK = false;
      this.ucObjCultural.ucReadOnly = false;
      this.ucObjCultural.ucTextLabel = "Вид объекта";
      this.ucObjCultural.ucTextName = "";
      this.ucObjCultural.ucTextOnly = false;
      this.ucObjCultural.ucTextShort = "";
      this.ucObjCultural.ucTextValue = "";
      this.ucObjCultural.ucToolTipClear = "Очистить значение";
      this.ucObjCultural.ucToolTipDoc = "Реквизиты документа, на основании которого установлены требования к сохранению, содержанию и использованию ОКН, требования к обеспечению доступа";
      this.ucObjCultural.ucToolTipSelect = "Выбор из справочника";
      this.ucObjCultural.ucWidthLabel = 194;
      this.ucObjCultural.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucObjCultural_TextChangedEvent);
      this.ucObjCultural.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucObjCultural_TextSprCODEChangedEvent);
      this.ucObjCultural.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucObjCultural_TextSprClearEvent);
      // 
      // ucRegNum
      // 
      this.ucRegNum.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucRegNum.Location = new System.Drawing.Point(3, 39);
      this.ucRegNum.Margin = new System.Windows.Forms.Padding(4);
      this.ucRegNum.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucRegNum.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucRegNum.Name = "ucRegNum";
      this.ucRegNum.ParentControl = null;
      this.ucRegNum.Size = new System.Drawing.Size(681, 24);
      this.ucRegNum.TabIndex = 48;
      this.ucRegNum.ucChanged = false;
      this.ucRegNum.ucCheckOK = true;
      this.ucRegNum.ucClearButton = false;
      this.ucRegNum.ucDataType = xmlControl.euDataType.dtText;
      this.ucRegNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucRegNum.ucDoubleValue = double.MinValue;
      this.ucRegNum.ucImageView = false;
      this.ucRegNum.ucIntValue = int.MinValue;
      this.ucRegNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucRegNum.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucRegNum.ucMask = "";
      this.ucRegNum.ucNullable = false;
      this.ucRegNum.ucOK = false;
      this.ucRegNum.ucPassMask = false;
      this.ucRegNum.ucProcentValue = int.MinValue;
      this.ucRegNum.ucReadOnly = false;
      this.ucRegNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucRegNum.ucTextLabel = "Регистрационный номер";
      this.ucRegNum.ucTextValue = "";
      this.ucRegNum.ucWidthLabel = 194;
      this.ucRegNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.rbNotEGROKN);
      this.panel1.Controls.Add(this.rbEGROKN);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.panel1.Location = new System.Drawing.Point(3, 16);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(681, 23);
      this.panel1.TabIndex = 57;
      // 
      // rbNotEGROKN
      // 
      this.rbNotEGROKN.AutoSize = true;
      this.rbNotEGROKN.Dock = System.Windows.Forms.DockStyle.Left;
      this.rbNotEGROKN.Location = new System.Drawing.Point(242, 0);
      this.rbNotEGROKN.Name = "rbNotEGROKN";
      this.rbNotEGROKN.Size = new System.Drawing.Size(379, 23);
      this.rbNotEGROKN.TabIndex = 1;
      this.rbNotEGROKN.TabStop = true;
      this.rbNotEGROKN.Text = "Объект недвижимости подлежит охране до включении его в ЕГРОКН";
      this.rbNotEGROKN.UseVisualStyleBackColor = true;
      // 
      // rbEGROKN
      // 
      this.rbEGROKN.AutoSize = true;
      this.rbEGROKN.Dock = System.Windows.Forms.DockStyle.Left;
      this.rbEGROKN.Location = new System.Drawing.Point(0, 0);
      this.rbEGROKN.Name = "rbEGROKN";
      this.rbEGROKN.Size = new System.Drawing.Size(242, 23);
      this.rbEGROKN.TabIndex = 0;
      this.rbEGROKN.TabStop = true;
      this.rbEGROKN.Text = "Объект недвижимости включен в ЕГРОКН\r\n";
      this.rbEGROKN.UseVisualStyleBackColor = true;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btnSave);
      this.panel2.Controls.Add(this.btnCancel);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 417);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(687, 24);
      this.panel2.TabIndex = 38;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.pgDostupZu);
      this.panel3.Controls.Add(this.panel4);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.panel3.Location = new System.Drawing.Point(3, 135);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(681, 279);
      this.panel3.TabIndex = 60;
      // 
      // pgDostupZu
      // 
      this.pgDostupZu.AutoHeight = false;
      this.pgDostupZu.AutoSizeRow = true;
      this.pgDostupZu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pgDostupZu.DataRowsCount = 0;
      this.pgDostupZu.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pgDostupZu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pgDostupZu.Location = new System.Drawing.Point(197, 0);
      this.pgDostupZu.MinimumSize = new System.Drawing.Size(2, 85);
      this.pgDostupZu.MultiSelect = true;
      this.pgDostupZu.Name = "pgDostupZu";
      this.pgDostupZu.Size = new System.Drawing.Size(484, 279);
      this.pgDostupZu.TabIndex = 14;
      this.pgDostupZu.TitleColor = System.Drawing.SystemColors.ControlText;
      this.pgDostupZu.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pgDostupZu.TitleHeight = 18;
      this.pgDostupZu.TitleText = "";
      this.pgDostupZu.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupZu_PropEvent);
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.label1);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel4.Location = new System.Drawing.Point(0, 0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(197, 279);
      this.panel4.TabIndex = 15;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Dock = System.Windows.Forms.DockStyle.Left;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label1.Location = new System.Drawing.Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(191, 26);
      this.label1.TabIndex = 0;
      this.label1.Text = "Реквизиты решений Правительства\r\nРоссийской Федерации";
      // 
      // _frmEditHeritage
      // 
      this.AcceptButton = this.btnSave;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(687, 441);
      this.Controls.Add(this.gbNoVellenixl);
      this.Controls.Add(this.panel2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "_frmEditHeritage";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Объект культурного наследия";
      this.Load += new System.EventHandler(this.EditEZPDlg_Load);
      this.gbNoVellenixl.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.panel4.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.GroupBox gbNoVellenixl;
    private System.Windows.Forms.Panel panel2;
    private alvaVel.ucText ucRegNum;
    private alvaVel.ucText ucNameCultural;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RadioButton rbNotEGROKN;
    private System.Windows.Forms.RadioButton rbEGROKN;
    private alvaVel.ucTextSprCODE ucObjCultural;
    private alvaVel.ucTextSpr ucDetailsDocument;
    private System.Windows.Forms.Panel panel3;
    private aldeLia.ZUDPropGrid pgDostupZu;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Label label1;
  }
}
