namespace velriTo
{
    partial class _frmEditEZP
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucText ucZUNumber;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucTextSprCODE ucName;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucText ucSquareError;
        private alvaVel.ucText ucSquareCorrected;
        private alvaVel.ucText ucSquareAvowed;
        private alvaVel.ucTextSprCODE ucAxes;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucText ucKvartal;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmEditEZP));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucAxes = new alvaVel.ucTextSprCODE();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucSquareCorrected = new alvaVel.ucText();
            this.ucSquareAvowed = new alvaVel.ucText();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucSquareError = new alvaVel.ucText();
            this.ucKvartal = new alvaVel.ucText();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucName = new alvaVel.ucTextSprCODE();
            this.ucZUNumber = new alvaVel.ucText();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(533, 0);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 29);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Location = new System.Drawing.Point(433, 0);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.ucAxes);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 96);
            this.panel1.TabIndex = 35;
            // 
            // ucAxes
            // 
            this.ucAxes.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAxes.Location = new System.Drawing.Point(0, 72);
            this.ucAxes.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAxes.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAxes.Name = "ucAxes";
            this.ucAxes.Size = new System.Drawing.Size(633, 24);
            this.ucAxes.TabIndex = 7;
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
            this.ucAxes.ucWidthLabel = 150;
            this.ucAxes.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            this.ucAxes.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAxes_TextSprCODEChangedEvent);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucSquareCorrected);
            this.panel3.Controls.Add(this.ucSquareAvowed);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 48);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(633, 24);
            this.panel3.TabIndex = 1;
            // 
            // ucSquareCorrected
            // 
            this.ucSquareCorrected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSquareCorrected.Location = new System.Drawing.Point(292, 0);
            this.ucSquareCorrected.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSquareCorrected.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucSquareCorrected.Name = "ucSquareCorrected";
            this.ucSquareCorrected.ParentControl = null;
            this.ucSquareCorrected.Size = new System.Drawing.Size(341, 24);
            this.ucSquareCorrected.TabIndex = 3;
            this.ucSquareCorrected.ucChanged = true;
            this.ucSquareCorrected.ucCheckOK = true;
            this.ucSquareCorrected.ucClearButton = false;
            this.ucSquareCorrected.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquareCorrected.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquareCorrected.ucDoubleValue = double.MinValue;
            this.ucSquareCorrected.ucIntValue = int.MinValue;
            this.ucSquareCorrected.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquareCorrected.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareCorrected.ucMask = "";
            this.ucSquareCorrected.ucNullable = true;
            this.ucSquareCorrected.ucOK = true;
            this.ucSquareCorrected.ucPassMask = false;
            this.ucSquareCorrected.ucProcentValue = int.MinValue;
            this.ucSquareCorrected.ucReadOnly = false;
            this.ucSquareCorrected.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareCorrected.ucTextLabel = "Площадь уточненная";
            this.ucSquareCorrected.ucTextValue = "";
            this.ucSquareCorrected.ucWidthLabel = 130;
            this.ucSquareCorrected.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucSquareAvowed
            // 
            this.ucSquareAvowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSquareAvowed.Location = new System.Drawing.Point(0, 0);
            this.ucSquareAvowed.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSquareAvowed.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucSquareAvowed.Name = "ucSquareAvowed";
            this.ucSquareAvowed.ParentControl = null;
            this.ucSquareAvowed.Size = new System.Drawing.Size(292, 24);
            this.ucSquareAvowed.TabIndex = 2;
            this.ucSquareAvowed.ucChanged = true;
            this.ucSquareAvowed.ucCheckOK = true;
            this.ucSquareAvowed.ucClearButton = false;
            this.ucSquareAvowed.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquareAvowed.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquareAvowed.ucDoubleValue = double.MinValue;
            this.ucSquareAvowed.ucIntValue = int.MinValue;
            this.ucSquareAvowed.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquareAvowed.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareAvowed.ucMask = "";
            this.ucSquareAvowed.ucNullable = true;
            this.ucSquareAvowed.ucOK = true;
            this.ucSquareAvowed.ucPassMask = false;
            this.ucSquareAvowed.ucProcentValue = int.MinValue;
            this.ucSquareAvowed.ucReadOnly = false;
            this.ucSquareAvowed.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareAvowed.ucTextLabel = "Площадь декларированная";
            this.ucSquareAvowed.ucTextValue = "";
            this.ucSquareAvowed.ucWidthLabel = 150;
            this.ucSquareAvowed.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucSquareError);
            this.panel4.Controls.Add(this.ucKvartal);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(633, 24);
            this.panel4.TabIndex = 6;
            // 
            // ucSquareError
            // 
            this.ucSquareError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSquareError.Location = new System.Drawing.Point(292, 0);
            this.ucSquareError.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSquareError.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucSquareError.Name = "ucSquareError";
            this.ucSquareError.ParentControl = null;
            this.ucSquareError.Size = new System.Drawing.Size(341, 24);
            this.ucSquareError.TabIndex = 5;
            this.ucSquareError.ucChanged = true;
            this.ucSquareError.ucCheckOK = true;
            this.ucSquareError.ucClearButton = false;
            this.ucSquareError.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquareError.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquareError.ucDoubleValue = double.MinValue;
            this.ucSquareError.ucIntValue = int.MinValue;
            this.ucSquareError.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquareError.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareError.ucMask = "";
            this.ucSquareError.ucNullable = true;
            this.ucSquareError.ucOK = true;
            this.ucSquareError.ucPassMask = false;
            this.ucSquareError.ucProcentValue = int.MinValue;
            this.ucSquareError.ucReadOnly = false;
            this.ucSquareError.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareError.ucTextLabel = "Погрешность";
            this.ucSquareError.ucTextValue = "";
            this.ucSquareError.ucWidthLabel = 130;
            this.ucSquareError.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // ucKvartal
            // 
            this.ucKvartal.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucKvartal.Location = new System.Drawing.Point(0, 0);
            this.ucKvartal.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucKvartal.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucKvartal.Name = "ucKvartal";
            this.ucKvartal.ParentControl = null;
            this.ucKvartal.Size = new System.Drawing.Size(292, 24);
            this.ucKvartal.TabIndex = 6;
            this.ucKvartal.ucChanged = false;
            this.ucKvartal.ucCheckOK = true;
            this.ucKvartal.ucClearButton = false;
            this.ucKvartal.ucDataType = xmlControl.euDataType.dtVellenixlBlock;
            this.ucKvartal.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucKvartal.ucDoubleValue = double.MinValue;
            this.ucKvartal.ucIntValue = int.MinValue;
            this.ucKvartal.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucKvartal.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKvartal.ucMask = "";
            this.ucKvartal.ucNullable = false;
            this.ucKvartal.ucOK = false;
            this.ucKvartal.ucPassMask = false;
            this.ucKvartal.ucProcentValue = int.MinValue;
            this.ucKvartal.ucReadOnly = false;
            this.ucKvartal.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKvartal.ucTextLabel = "Кадастровый квартал";
            this.ucKvartal.ucTextValue = "";
            this.ucKvartal.ucWidthLabel = 150;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucName);
            this.panel2.Controls.Add(this.ucZUNumber);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(633, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucName.Location = new System.Drawing.Point(292, 0);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.Size = new System.Drawing.Size(341, 24);
            this.ucName.TabIndex = 2;
            this.ucName.ucChanged = false;
            this.ucName.ucClearVisible = false;
            this.ucName.ucCODE = "";
            this.ucName.ucDOC = "";
            this.ucName.ucDOCId = -1;
            this.ucName.ucDocVisible = false;
            this.ucName.ucEnableEdit = false;
            this.ucName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucNullable = false;
            this.ucName.ucOK = false;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextLabel = "Наименование";
            this.ucName.ucTextName = "";
            this.ucName.ucTextOnly = false;
            this.ucName.ucTextShort = "";
            this.ucName.ucTextValue = "";
            this.ucName.ucToolTipClear = "Очистить значение";
            this.ucName.ucToolTipDoc = "Документ";
            this.ucName.ucToolTipSelect = "Выбор из справочника";
            this.ucName.ucWidthLabel = 130;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            this.ucName.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucName_TextSprCODEChangedEvent);
            // 
            // ucZUNumber
            // 
            this.ucZUNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucZUNumber.Location = new System.Drawing.Point(0, 0);
            this.ucZUNumber.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucZUNumber.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucZUNumber.Name = "ucZUNumber";
            this.ucZUNumber.ParentControl = null;
            this.ucZUNumber.Size = new System.Drawing.Size(292, 24);
            this.ucZUNumber.TabIndex = 1;
            this.ucZUNumber.ucChanged = false;
            this.ucZUNumber.ucCheckOK = true;
            this.ucZUNumber.ucClearButton = false;
            this.ucZUNumber.ucDataType = xmlControl.euDataType.dtText;
            this.ucZUNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucZUNumber.ucDoubleValue = double.MinValue;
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
            this.ucZUNumber.ucTextLabel = "Кадастровый номер";
            this.ucZUNumber.ucTextValue = "";
            this.ucZUNumber.ucWidthLabel = 150;
            this.ucZUNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.TextChangedEvent);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnSave);
            this.panel5.Controls.Add(this.btnCancel);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 177);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(633, 29);
            this.panel5.TabIndex = 36;
            // 
            // _frmEditEZP
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(633, 206);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmEditEZP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Создание";
            this.Load += new System.EventHandler(this.EditEZPDlg_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
