namespace kiCommonType
{
	partial class EditCompositeConstruction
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
			this.ucType = new alvaVel.ucTextSprCODE();
			this.ucName = new alvaVel.ucText();
			this.panBtn = new System.Windows.Forms.Panel();
			this.btCancel = new System.Windows.Forms.Button();
			this.btSave = new System.Windows.Forms.Button();
			this.ucArea = new alvaVel.ucText();
			this.ucInaccuracy = new alvaVel.ucText();
			this.ucParam = new alvaVel.ucTextSprCODE();
			this.panBtn.SuspendLayout();
			this.SuspendLayout();
			// 
			// ucType
			// 
			this.ucType.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucType.Location = new System.Drawing.Point(0, 0);
			this.ucType.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucType.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucType.Name = "ucType";
			this.ucType.Size = new System.Drawing.Size(577, 24);
			this.ucType.TabIndex = 1;
			this.ucType.ucChanged = false;
			this.ucType.ucClearVisible = false;
			this.ucType.ucCODE = "";
			this.ucType.ucDOC = "";
			this.ucType.ucDOCId = -1;
			this.ucType.ucDocVisible = false;
			this.ucType.ucEnableEdit = false;
			this.ucType.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucType.ucNullable = false;
			this.ucType.ucOK = false;
			this.ucType.ucReadOnly = false;
			this.ucType.ucTextLabel = "Тип";
			this.ucType.ucTextName = "";
			this.ucType.ucTextOnly = false;
			this.ucType.ucTextShort = "";
			this.ucType.ucTextValue = "";
			this.ucType.ucToolTipClear = "Очистить значение";
			this.ucType.ucToolTipDoc = "Документ";
			this.ucType.ucToolTipSelect = "Выбор из справочника";
			this.ucType.ucWidthLabel = 90;
			this.ucType.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNumber_TextChangedEvent);
			this.ucType.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucType_TextSprCODEChangedEvent);
			// 
			// ucName
			// 
			this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucName.Location = new System.Drawing.Point(0, 24);
			this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucName.Name = "ucName";
			this.ucName.ParentControl = null;
			this.ucName.Size = new System.Drawing.Size(577, 24);
			this.ucName.TabIndex = 0;
			this.ucName.ucChanged = false;
			this.ucName.ucCheckOK = true;
			this.ucName.ucClearButton = false;
			this.ucName.ucDataType = xmlControl.euDataType.dtText;
			this.ucName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucName.ucDoubleValue = -1.7976931348623157E+308D;
			this.ucName.ucImageView = false;
			this.ucName.ucIntValue = -2147483648;
			this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucName.ucMask = "";
			this.ucName.ucNullable = false;
			this.ucName.ucOK = false;
			this.ucName.ucPassMask = false;
			this.ucName.ucProcentValue = -2147483648;
			this.ucName.ucReadOnly = false;
			this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucName.ucTextLabel = "Наименование";
			this.ucName.ucTextValue = "";
			this.ucName.ucWidthLabel = 90;
			this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNumber_TextChangedEvent);
			// 
			// panBtn
			// 
			this.panBtn.Controls.Add(this.btCancel);
			this.panBtn.Controls.Add(this.btSave);
			this.panBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBtn.Location = new System.Drawing.Point(0, 227);
			this.panBtn.Margin = new System.Windows.Forms.Padding(0);
			this.panBtn.Name = "panBtn";
			this.panBtn.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.panBtn.Size = new System.Drawing.Size(577, 25);
			this.panBtn.TabIndex = 35;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btCancel.Location = new System.Drawing.Point(500, 0);
			this.btCancel.Margin = new System.Windows.Forms.Padding(2);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(71, 23);
			this.btCancel.TabIndex = 39;
			this.btCancel.Text = "Отменить";
			this.btCancel.UseVisualStyleBackColor = true;
			// 
			// btSave
			// 
			this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btSave.Location = new System.Drawing.Point(428, 0);
			this.btSave.Margin = new System.Windows.Forms.Padding(2);
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(71, 23);
			this.btSave.TabIndex = 38;
			this.btSave.Text = "Сохранить";
			this.btSave.UseVisualStyleBackColor = true;
			// 
			// ucArea
			// 
			this.ucArea.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucArea.Location = new System.Drawing.Point(0, 72);
			this.ucArea.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucArea.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucArea.Name = "ucArea";
			this.ucArea.ParentControl = null;
			this.ucArea.Size = new System.Drawing.Size(577, 24);
			this.ucArea.TabIndex = 36;
			this.ucArea.ucChanged = false;
			this.ucArea.ucCheckOK = true;
			this.ucArea.ucClearButton = false;
			this.ucArea.ucDataType = xmlControl.euDataType.dtDouble;
			this.ucArea.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucArea.ucDoubleValue = -1.7976931348623157E+308D;
			this.ucArea.ucImageView = false;
			this.ucArea.ucIntValue = -2147483648;
			this.ucArea.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucArea.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucArea.ucMask = "";
			this.ucArea.ucNullable = true;
			this.ucArea.ucOK = false;
			this.ucArea.ucPassMask = false;
			this.ucArea.ucProcentValue = -2147483648;
			this.ucArea.ucReadOnly = false;
			this.ucArea.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucArea.ucTextLabel = "Значение";
			this.ucArea.ucTextValue = "";
			this.ucArea.ucWidthLabel = 90;
			this.ucArea.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNumber_TextChangedEvent);
			// 
			// ucInaccuracy
			// 
			this.ucInaccuracy.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucInaccuracy.Location = new System.Drawing.Point(0, 96);
			this.ucInaccuracy.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucInaccuracy.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucInaccuracy.Name = "ucInaccuracy";
			this.ucInaccuracy.ParentControl = null;
			this.ucInaccuracy.Size = new System.Drawing.Size(577, 24);
			this.ucInaccuracy.TabIndex = 37;
			this.ucInaccuracy.ucChanged = false;
			this.ucInaccuracy.ucCheckOK = true;
			this.ucInaccuracy.ucClearButton = false;
			this.ucInaccuracy.ucDataType = xmlControl.euDataType.dtDouble;
			this.ucInaccuracy.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucInaccuracy.ucDoubleValue = -1.7976931348623157E+308D;
			this.ucInaccuracy.ucImageView = false;
			this.ucInaccuracy.ucIntValue = -2147483648;
			this.ucInaccuracy.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucInaccuracy.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucInaccuracy.ucMask = "";
			this.ucInaccuracy.ucNullable = true;
			this.ucInaccuracy.ucOK = false;
			this.ucInaccuracy.ucPassMask = false;
			this.ucInaccuracy.ucProcentValue = -2147483648;
			this.ucInaccuracy.ucReadOnly = false;
			this.ucInaccuracy.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucInaccuracy.ucTextLabel = "Погрешность";
			this.ucInaccuracy.ucTextValue = "";
			this.ucInaccuracy.ucWidthLabel = 90;
			this.ucInaccuracy.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNumber_TextChangedEvent);
			// 
			// ucParam
			// 
			this.ucParam.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucParam.Location = new System.Drawing.Point(0, 48);
			this.ucParam.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucParam.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucParam.Name = "ucParam";
			this.ucParam.Size = new System.Drawing.Size(577, 24);
			this.ucParam.TabIndex = 38;
			this.ucParam.ucChanged = false;
			this.ucParam.ucClearVisible = false;
			this.ucParam.ucCODE = "";
			this.ucParam.ucDOC = "";
			this.ucParam.ucDOCId = -1;
			this.ucParam.ucDocVisible = false;
			this.ucParam.ucEnableEdit = false;
			this.ucParam.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucParam.ucNullable = false;
			this.ucParam.ucOK = false;
			this.ucParam.ucReadOnly = false;
			this.ucParam.ucTextLabel = "Характеристика";
			this.ucParam.ucTextName = "";
			this.ucParam.ucTextOnly = false;
			this.ucParam.ucTextShort = "";
			this.ucParam.ucTextValue = "";
			this.ucParam.ucToolTipClear = "Очистить значение";
			this.ucParam.ucToolTipDoc = "Характеристика";
			this.ucParam.ucToolTipSelect = "Выбор из справочника";
			this.ucParam.ucWidthLabel = 90;
			// 
			// EditCompositeConstruction
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(577, 252);
			this.Controls.Add(this.ucInaccuracy);
			this.Controls.Add(this.ucArea);
			this.Controls.Add(this.ucParam);
			this.Controls.Add(this.panBtn);
			this.Controls.Add(this.ucName);
			this.Controls.Add(this.ucType);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "EditCompositeConstruction";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Редактирование";
			this.panBtn.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private alvaVel.ucText ucName;
		private alvaVel.ucTextSprCODE ucType;
		private System.Windows.Forms.Panel panBtn;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btSave;
		private alvaVel.ucText ucArea;
		private alvaVel.ucText ucInaccuracy;
		private alvaVel.ucTextSprCODE ucParam;
	}
}
