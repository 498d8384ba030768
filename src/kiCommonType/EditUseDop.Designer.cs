namespace kiCommonType
{
	partial class EditUseDop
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.Отменить = new System.Windows.Forms.Button();
            this.ucUseCodeOld = new alvaVel.ucTextSprCODE();
            this.ucUse = new alvaVel.ucText();
            this.ucUseCodeNew = new alvaVel.ucTextSprCODE();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.Отменить);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 113);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(956, 27);
            this.panel1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Location = new System.Drawing.Point(806, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 27);
            this.button1.TabIndex = 0;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // Отменить
            // 
            this.Отменить.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Отменить.Dock = System.Windows.Forms.DockStyle.Right;
            this.Отменить.Location = new System.Drawing.Point(881, 0);
            this.Отменить.Name = "Отменить";
            this.Отменить.Size = new System.Drawing.Size(75, 27);
            this.Отменить.TabIndex = 1;
            this.Отменить.Text = "Закрыть";
            this.Отменить.UseVisualStyleBackColor = true;
            // 
            // ucUseCodeOld
            // 
            this.ucUseCodeOld.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucUseCodeOld.Location = new System.Drawing.Point(0, 24);
            this.ucUseCodeOld.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucUseCodeOld.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucUseCodeOld.Name = "ucUseCodeOld";
            this.ucUseCodeOld.Size = new System.Drawing.Size(956, 24);
            this.ucUseCodeOld.TabIndex = 6;
            this.ucUseCodeOld.ucChanged = false;
            this.ucUseCodeOld.ucClearVisible = false;
            this.ucUseCodeOld.ucCODE = "";
            this.ucUseCodeOld.ucDOC = "";
            this.ucUseCodeOld.ucDOCId = -1;
            this.ucUseCodeOld.ucDocVisible = false;
            this.ucUseCodeOld.ucEnableEdit = false;
            this.ucUseCodeOld.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucUseCodeOld.ucNullable = true;
            this.ucUseCodeOld.ucOK = false;
            this.ucUseCodeOld.ucReadOnly = false;
            this.ucUseCodeOld.ucTextLabel = "Использование по классификатору (для плана)";
            this.ucUseCodeOld.ucTextName = "";
            this.ucUseCodeOld.ucTextOnly = false;
            this.ucUseCodeOld.ucTextShort = "";
            this.ucUseCodeOld.ucTextValue = "";
            this.ucUseCodeOld.ucToolTipClear = "Очистить значение";
            this.ucUseCodeOld.ucToolTipDoc = "Документ";
            this.ucUseCodeOld.ucToolTipSelect = "Выбор из справочника";
            this.ucUseCodeOld.ucWidthLabel = 280;
            this.ucUseCodeOld.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucUseCodeOld.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucUseCode_TextSprCODEChangedEvent);
            // 
            // ucUse
            // 
            this.ucUse.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucUse.Location = new System.Drawing.Point(0, 0);
            this.ucUse.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucUse.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucUse.Name = "ucUse";
            this.ucUse.ParentControl = null;
            this.ucUse.Size = new System.Drawing.Size(956, 24);
            this.ucUse.TabIndex = 1;
            this.ucUse.ucChanged = false;
            this.ucUse.ucCheckOK = true;
            this.ucUse.ucClearButton = false;
            this.ucUse.ucDataType = xmlControl.euDataType.dtText;
            this.ucUse.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucUse.ucDoubleValue = double.MinValue;
            this.ucUse.ucIntValue = int.MinValue;
            this.ucUse.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucUse.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucUse.ucMask = "";
            this.ucUse.ucNullable = false;
            this.ucUse.ucOK = false;
            this.ucUse.ucPassMask = false;
            this.ucUse.ucProcentValue = int.MinValue;
            this.ucUse.ucReadOnly = false;
            this.ucUse.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucUse.ucTextLabel = "Разрешенное использование";
            this.ucUse.ucTextValue = "";
            this.ucUse.ucWidthLabel = 200;
            this.ucUse.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucUseCodeNew
            // 
            this.ucUseCodeNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucUseCodeNew.Location = new System.Drawing.Point(0, 48);
            this.ucUseCodeNew.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucUseCodeNew.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucUseCodeNew.Name = "ucUseCodeNew";
            this.ucUseCodeNew.Size = new System.Drawing.Size(956, 24);
            this.ucUseCodeNew.TabIndex = 7;
            this.ucUseCodeNew.ucChanged = false;
            this.ucUseCodeNew.ucClearVisible = false;
            this.ucUseCodeNew.ucCODE = "";
            this.ucUseCodeNew.ucDOC = "";
            this.ucUseCodeNew.ucDOCId = -1;
            this.ucUseCodeNew.ucDocVisible = false;
            this.ucUseCodeNew.ucEnableEdit = false;
            this.ucUseCodeNew.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucUseCodeNew.ucNullable = false;
            this.ucUseCodeNew.ucOK = false;
            this.ucUseCodeNew.ucReadOnly = false;
            this.ucUseCodeNew.ucTextLabel = "Использование по классификатору (для заявления)";
            this.ucUseCodeNew.ucTextName = "";
            this.ucUseCodeNew.ucTextOnly = false;
            this.ucUseCodeNew.ucTextShort = "";
            this.ucUseCodeNew.ucTextValue = "";
            this.ucUseCodeNew.ucToolTipClear = "Очистить значение";
            this.ucUseCodeNew.ucToolTipDoc = "Документ";
            this.ucUseCodeNew.ucToolTipSelect = "Выбор из справочника";
            this.ucUseCodeNew.ucWidthLabel = 280;
            this.ucUseCodeNew.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucUseCodeNew.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucUseCodeNew_TextSprCODEChangedEvent);
            // 
            // EditUseDop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 140);
            this.Controls.Add(this.ucUseCodeNew);
            this.Controls.Add(this.ucUseCodeOld);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucUse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditUseDop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button Отменить;
		private System.Windows.Forms.Button button1;
		public alvaVel.ucText ucUse;
		public alvaVel.ucTextSprCODE ucUseCodeOld;
		public alvaVel.ucTextSprCODE ucUseCodeNew;
	}
}
