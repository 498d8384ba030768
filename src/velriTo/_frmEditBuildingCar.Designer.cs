namespace velriTo
{
    partial class _frmEditBuildingCar
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbNoVellenixl;
        private System.Windows.Forms.RadioButton rbVellenixl;
        private System.Windows.Forms.GroupBox gbVellenixl;
        private alvaVel.ucText ucZUNumber;
        private System.Windows.Forms.GroupBox gbNoVellenixl;
        private alvaVel.ucTextSpr ucOldNumber;
        private alvaVel.ucTextSprCODE ucAddr;
        private kiCommonType.refPositionInObject refPositionInObject1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucText ucSquare;
        private alvaVel.ucText ucAddrDate;
        private alvaVel.ucTextSpr ucParentNumber;
        private System.Windows.Forms.RadioButton rbVellenixlChange;
        private System.Windows.Forms.Button button1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmEditBuildingCar));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbVellenixlChange = new System.Windows.Forms.RadioButton();
            this.rbVellenixl = new System.Windows.Forms.RadioButton();
            this.rbNoVellenixl = new System.Windows.Forms.RadioButton();
            this.gbVellenixl = new System.Windows.Forms.GroupBox();
            this.ucZUNumber = new alvaVel.ucText();
            this.gbNoVellenixl = new System.Windows.Forms.GroupBox();
            this.refPositionInObject1 = new kiCommonType.refPositionInObject();
            this.ucSquare = new alvaVel.ucText();
            this.ucAddrDate = new alvaVel.ucText();
            this.ucAddr = new alvaVel.ucTextSprCODE();
            this.ucParentNumber = new alvaVel.ucTextSpr();
            this.ucOldNumber = new alvaVel.ucTextSpr();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.gbVellenixl.SuspendLayout();
            this.gbNoVellenixl.SuspendLayout();
            this.panel2.SuspendLayout();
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
            // panel1
            // 
            this.panel1.Controls.Add(this.rbVellenixlChange);
            this.panel1.Controls.Add(this.rbVellenixl);
            this.panel1.Controls.Add(this.rbNoVellenixl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(687, 26);
            this.panel1.TabIndex = 35;
            // 
            // rbVellenixlChange
            // 
            this.rbVellenixlChange.AutoSize = true;
            this.rbVellenixlChange.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbVellenixlChange.Location = new System.Drawing.Point(380, 5);
            this.rbVellenixlChange.Name = "rbVellenixlChange";
            this.rbVellenixlChange.Size = new System.Drawing.Size(228, 16);
            this.rbVellenixlChange.TabIndex = 2;
            this.rbVellenixlChange.TabStop = true;
            this.rbVellenixlChange.Text = "Поставленное на учет  (с изменениями)";
            this.rbVellenixlChange.UseVisualStyleBackColor = true;
            this.rbVellenixlChange.CheckedChanged += new System.EventHandler(this.rbVellenixl_CheckedChanged);
            // 
            // rbVellenixl
            // 
            this.rbVellenixl.AutoSize = true;
            this.rbVellenixl.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbVellenixl.Location = new System.Drawing.Point(154, 5);
            this.rbVellenixl.Name = "rbVellenixl";
            this.rbVellenixl.Size = new System.Drawing.Size(226, 16);
            this.rbVellenixl.TabIndex = 0;
            this.rbVellenixl.TabStop = true;
            this.rbVellenixl.Text = "Поставленное на учет  (без изменений)";
            this.rbVellenixl.UseVisualStyleBackColor = true;
            this.rbVellenixl.CheckedChanged += new System.EventHandler(this.rbVellenixl_CheckedChanged);
            // 
            // rbNoVellenixl
            // 
            this.rbNoVellenixl.AutoSize = true;
            this.rbNoVellenixl.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbNoVellenixl.Location = new System.Drawing.Point(5, 5);
            this.rbNoVellenixl.Name = "rbNoVellenixl";
            this.rbNoVellenixl.Size = new System.Drawing.Size(149, 16);
            this.rbNoVellenixl.TabIndex = 1;
            this.rbNoVellenixl.TabStop = true;
            this.rbNoVellenixl.Text = "Непоставленное на учет";
            this.rbNoVellenixl.UseVisualStyleBackColor = true;
            this.rbNoVellenixl.CheckedChanged += new System.EventHandler(this.rbVellenixl_CheckedChanged);
            // 
            // gbVellenixl
            // 
            this.gbVellenixl.AutoSize = true;
            this.gbVellenixl.Controls.Add(this.ucZUNumber);
            this.gbVellenixl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbVellenixl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbVellenixl.Location = new System.Drawing.Point(0, 26);
            this.gbVellenixl.Name = "gbVellenixl";
            this.gbVellenixl.Size = new System.Drawing.Size(687, 43);
            this.gbVellenixl.TabIndex = 36;
            this.gbVellenixl.TabStop = false;
            // 
            // ucZUNumber
            // 
            this.ucZUNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucZUNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucZUNumber.Location = new System.Drawing.Point(3, 16);
            this.ucZUNumber.Margin = new System.Windows.Forms.Padding(4);
            this.ucZUNumber.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucZUNumber.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucZUNumber.Name = "ucZUNumber";
            this.ucZUNumber.ParentControl = null;
            this.ucZUNumber.Size = new System.Drawing.Size(681, 24);
            this.ucZUNumber.TabIndex = 1;
            this.ucZUNumber.ucChanged = false;
            this.ucZUNumber.ucCheckOK = true;
            this.ucZUNumber.ucClearButton = false;
            this.ucZUNumber.ucDataType = xmlControl.euDataType.ucTextSpr;
            this.ucZUNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucZUNumber.ucDoubleValue = double.MinValue;
            this.ucZUNumber.ucImageView = false;
            this.ucZUNumber.ucIntValue = int.MinValue;
            this.ucZUNumber.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucZUNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucZUNumber.ucMask = "";
            this.ucZUNumber.ucNullable = true;
            this.ucZUNumber.ucOK = false;
            this.ucZUNumber.ucPassMask = false;
            this.ucZUNumber.ucProcentValue = int.MinValue;
            this.ucZUNumber.ucReadOnly = false;
            this.ucZUNumber.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucZUNumber.ucTextLabel = "Кадастровый номер ";
            this.ucZUNumber.ucTextValue = "";
            this.ucZUNumber.ucWidthLabel = 180;
            this.ucZUNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // gbNoVellenixl
            // 
            this.gbNoVellenixl.Controls.Add(this.refPositionInObject1);
            this.gbNoVellenixl.Controls.Add(this.ucSquare);
            this.gbNoVellenixl.Controls.Add(this.ucAddrDate);
            this.gbNoVellenixl.Controls.Add(this.ucAddr);
            this.gbNoVellenixl.Controls.Add(this.ucParentNumber);
            this.gbNoVellenixl.Controls.Add(this.ucOldNumber);
            this.gbNoVellenixl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbNoVellenixl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbNoVellenixl.Location = new System.Drawing.Point(0, 69);
            this.gbNoVellenixl.Name = "gbNoVellenixl";
            this.gbNoVellenixl.Size = new System.Drawing.Size(687, 300);
            this.gbNoVellenixl.TabIndex = 37;
            this.gbNoVellenixl.TabStop = false;
            // 
            // refPositionInObject1
            // 
            this.refPositionInObject1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refPositionInObject1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.refPositionInObject1.Location = new System.Drawing.Point(3, 136);
            this.refPositionInObject1.Margin = new System.Windows.Forms.Padding(4);
            this.refPositionInObject1.Name = "refPositionInObject1";
            this.refPositionInObject1.refEnable = false;
            this.refPositionInObject1.refTitle = "";
            this.refPositionInObject1.Size = new System.Drawing.Size(681, 161);
            this.refPositionInObject1.TabIndex = 47;
            this.refPositionInObject1.DataChangedEvent += new kiCommonType.UserDataChangedEventHandler(this.refPositionInObject1_DataChangedEvent);
            // 
            // ucSquare
            // 
            this.ucSquare.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSquare.Location = new System.Drawing.Point(3, 112);
            this.ucSquare.Margin = new System.Windows.Forms.Padding(4);
            this.ucSquare.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSquare.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSquare.Name = "ucSquare";
            this.ucSquare.ParentControl = null;
            this.ucSquare.Size = new System.Drawing.Size(681, 24);
            this.ucSquare.TabIndex = 48;
            this.ucSquare.ucChanged = false;
            this.ucSquare.ucCheckOK = true;
            this.ucSquare.ucClearButton = false;
            this.ucSquare.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquare.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquare.ucDoubleValue = double.MinValue;
            this.ucSquare.ucImageView = false;
            this.ucSquare.ucIntValue = int.MinValue;
            this.ucSquare.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquare.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquare.ucMask = "";
            this.ucSquare.ucNullable = true;
            this.ucSquare.ucOK = false;
            this.ucSquare.ucPassMask = false;
            this.ucSquare.ucProcentValue = int.MinValue;
            this.ucSquare.ucReadOnly = false;
            this.ucSquare.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquare.ucTextLabel = "Площадь";
            this.ucSquare.ucTextValue = "";
            this.ucSquare.ucWidthLabel = 180;
            this.ucSquare.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucAddrDate
            // 
            this.ucAddrDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAddrDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddrDate.Location = new System.Drawing.Point(3, 88);
            this.ucAddrDate.Margin = new System.Windows.Forms.Padding(4);
            this.ucAddrDate.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucAddrDate.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucAddrDate.Name = "ucAddrDate";
            this.ucAddrDate.ParentControl = null;
            this.ucAddrDate.Size = new System.Drawing.Size(681, 24);
            this.ucAddrDate.TabIndex = 52;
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
            this.ucAddr.Location = new System.Drawing.Point(3, 64);
            this.ucAddr.Margin = new System.Windows.Forms.Padding(4);
            this.ucAddr.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucAddr.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucAddr.Name = "ucAddr";
            this.ucAddr.Size = new System.Drawing.Size(681, 24);
            this.ucAddr.TabIndex = 46;
            this.ucAddr.ucChanged = false;
            this.ucAddr.ucClearVisible = true;
            this.ucAddr.ucCODE = "";
            this.ucAddr.ucDOC = "";
            this.ucAddr.ucDOCId = -1;
            this.ucAddr.ucDocVisible = false;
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
            this.ucAddr.ucWidthLabel = 180;
            this.ucAddr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucAddr.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAddr_TextSprCODEChangedEvent);
            this.ucAddr.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucAddr_TextSprClearEvent);
            // 
            // ucParentNumber
            // 
            this.ucParentNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucParentNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucParentNumber.Location = new System.Drawing.Point(3, 40);
            this.ucParentNumber.Margin = new System.Windows.Forms.Padding(4);
            this.ucParentNumber.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucParentNumber.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucParentNumber.Name = "ucParentNumber";
            this.ucParentNumber.Size = new System.Drawing.Size(681, 24);
            this.ucParentNumber.TabIndex = 56;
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
            this.ucParentNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucParentNumber.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucParentNumber_TextSprChangedEvent);
            // 
            // ucOldNumber
            // 
            this.ucOldNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOldNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOldNumber.Location = new System.Drawing.Point(3, 16);
            this.ucOldNumber.Margin = new System.Windows.Forms.Padding(4);
            this.ucOldNumber.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucOldNumber.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucOldNumber.Name = "ucOldNumber";
            this.ucOldNumber.Size = new System.Drawing.Size(681, 24);
            this.ucOldNumber.TabIndex = 2;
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
            this.ucOldNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucOldNumber.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucOldNumber_TextSprChangedEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 369);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(687, 24);
            this.panel2.TabIndex = 38;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(186, 24);
            this.button1.TabIndex = 8;
            this.button1.Text = "Описание местоположения";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // _frmEditBuildingCar
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(687, 393);
            this.Controls.Add(this.gbNoVellenixl);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.gbVellenixl);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmEditBuildingCar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Машиноместо";
            this.Load += new System.EventHandler(this.EditEZPDlg_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbVellenixl.ResumeLayout(false);
            this.gbNoVellenixl.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
