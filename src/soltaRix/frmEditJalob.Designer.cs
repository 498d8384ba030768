namespace soltaRix
{
	partial class frmEditJalob
	{
		private alvaVel.ucText ucNumIn;
		private alvaVel.ucText ucDateIn;
		private alvaVel.ucText ucOwnerIn;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private alvaVel.ucText ucDateEnd;
		private alvaVel.ucTextMemo ucDescIn;
		private alvaVel.ucTextMemo ucRez;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rbJalob;
		private System.Windows.Forms.CheckBox cbMail;
		private System.Windows.Forms.RadioButton rbAct;
		private alvaVel.ucText ucDateOut;
		private alvaVel.ucText ucNumOut;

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
			this.panel3 = new System.Windows.Forms.Panel();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rbJalob = new System.Windows.Forms.RadioButton();
			this.cbMail = new System.Windows.Forms.CheckBox();
			this.rbAct = new System.Windows.Forms.RadioButton();
			this.ucRez = new alvaVel.ucTextMemo();
			this.ucDateEnd = new alvaVel.ucText();
			this.ucDescIn = new alvaVel.ucTextMemo();
			this.ucOwnerIn = new alvaVel.ucText();
			this.ucDateIn = new alvaVel.ucText();
			this.ucNumIn = new alvaVel.ucText();
			this.ucNumOut = new alvaVel.ucText();
			this.ucDateOut = new alvaVel.ucText();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.button2);
			this.panel3.Controls.Add(this.button1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 374);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(695, 32);
			this.panel3.TabIndex = 60;
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(534, 4);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 8;
			this.button2.Text = "Отмена";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(615, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 7;
			this.button1.Text = "Сохранить";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rbJalob);
			this.panel1.Controls.Add(this.cbMail);
			this.panel1.Controls.Add(this.rbAct);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 288);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(695, 51);
			this.panel1.TabIndex = 8;
			// 
			// rbJalob
			// 
			this.rbJalob.AutoSize = true;
			this.rbJalob.Location = new System.Drawing.Point(12, 7);
			this.rbJalob.Name = "rbJalob";
			this.rbJalob.Size = new System.Drawing.Size(66, 17);
			this.rbJalob.TabIndex = 9;
			this.rbJalob.TabStop = true;
			this.rbJalob.Text = "Жалоба";
			this.rbJalob.UseVisualStyleBackColor = true;
			this.rbJalob.Visible = false;
			// 
			// cbMail
			// 
			this.cbMail.AutoSize = true;
			this.cbMail.Location = new System.Drawing.Point(142, 7);
			this.cbMail.Name = "cbMail";
			this.cbMail.Size = new System.Drawing.Size(187, 17);
			this.cbMail.TabIndex = 8;
			this.cbMail.Text = "Отправить почтой уведомление";
			this.cbMail.UseVisualStyleBackColor = true;
			this.cbMail.CheckedChanged += new System.EventHandler(this.cbMail_CheckedChanged);
			// 
			// rbAct
			// 
			this.rbAct.AutoSize = true;
			this.rbAct.Enabled = false;
			this.rbAct.Location = new System.Drawing.Point(12, 30);
			this.rbAct.Name = "rbAct";
			this.rbAct.Size = new System.Drawing.Size(124, 17);
			this.rbAct.TabIndex = 0;
			this.rbAct.TabStop = true;
			this.rbAct.Text = "Проверка по актам";
			this.rbAct.UseVisualStyleBackColor = true;
			this.rbAct.Visible = false;
			this.rbAct.CheckedChanged += new System.EventHandler(this.rbAct_CheckedChanged);
			// 
			// ucRez
			// 
			this.ucRez.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucRez.Location = new System.Drawing.Point(0, 216);
			this.ucRez.MaximumSize = new System.Drawing.Size(2000, 150);
			this.ucRez.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucRez.Name = "ucRez";
			this.ucRez.ParentControl = null;
			this.ucRez.Size = new System.Drawing.Size(695, 72);
			this.ucRez.TabIndex = 7;
			this.ucRez.ucChanged = false;
			this.ucRez.ucCheckOK = true;
			this.ucRez.ucDataType = xmlControl.euDataType.dtText;
			this.ucRez.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucRez.ucDoubleValue = 0D;
			this.ucRez.ucIntValue = 0;
			this.ucRez.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucRez.ucNullable = true;
			this.ucRez.ucOK = false;
			this.ucRez.ucPassMask = false;
			this.ucRez.ucReadOnly = false;
			this.ucRez.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucRez.ucTextLabel = "Результат рассмотрения";
			this.ucRez.ucTextValue = "";
			this.ucRez.ucWidthLabel = 140;
			this.ucRez.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucDateEnd
			// 
			this.ucDateEnd.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucDateEnd.Location = new System.Drawing.Point(0, 192);
			this.ucDateEnd.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucDateEnd.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucDateEnd.Name = "ucDateEnd";
			this.ucDateEnd.ParentControl = null;
			this.ucDateEnd.Size = new System.Drawing.Size(695, 24);
			this.ucDateEnd.TabIndex = 6;
			this.ucDateEnd.ucChanged = false;
			this.ucDateEnd.ucCheckOK = true;
			this.ucDateEnd.ucClearButton = false;
			this.ucDateEnd.ucDataType = xmlControl.euDataType.dtDate;
			this.ucDateEnd.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDateEnd.ucDoubleValue = 0D;
			this.ucDateEnd.ucIntValue = 0;
			this.ucDateEnd.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucDateEnd.ucMask = "";
			this.ucDateEnd.ucNullable = true;
			this.ucDateEnd.ucOK = false;
			this.ucDateEnd.ucPassMask = false;
			this.ucDateEnd.ucReadOnly = false;
			this.ucDateEnd.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDateEnd.ucTextLabel = "Дата окончания";
			this.ucDateEnd.ucTextValue = "";
			this.ucDateEnd.ucValOK = true;
			this.ucDateEnd.ucWidthLabel = 140;
			this.ucDateEnd.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucDescIn
			// 
			this.ucDescIn.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucDescIn.Location = new System.Drawing.Point(0, 120);
			this.ucDescIn.MaximumSize = new System.Drawing.Size(2000, 150);
			this.ucDescIn.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucDescIn.Name = "ucDescIn";
			this.ucDescIn.ParentControl = null;
			this.ucDescIn.Size = new System.Drawing.Size(695, 72);
			this.ucDescIn.TabIndex = 5;
			this.ucDescIn.ucChanged = false;
			this.ucDescIn.ucCheckOK = true;
			this.ucDescIn.ucDataType = xmlControl.euDataType.dtText;
			this.ucDescIn.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDescIn.ucDoubleValue = 0D;
			this.ucDescIn.ucIntValue = 0;
			this.ucDescIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucDescIn.ucNullable = true;
			this.ucDescIn.ucOK = false;
			this.ucDescIn.ucPassMask = false;
			this.ucDescIn.ucReadOnly = false;
			this.ucDescIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDescIn.ucTextLabel = "Краткое описание";
			this.ucDescIn.ucTextValue = "";
			this.ucDescIn.ucWidthLabel = 140;
			this.ucDescIn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucOwnerIn
			// 
			this.ucOwnerIn.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucOwnerIn.Location = new System.Drawing.Point(0, 96);
			this.ucOwnerIn.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucOwnerIn.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucOwnerIn.Name = "ucOwnerIn";
			this.ucOwnerIn.ParentControl = null;
			this.ucOwnerIn.Size = new System.Drawing.Size(695, 24);
			this.ucOwnerIn.TabIndex = 4;
			this.ucOwnerIn.ucChanged = false;
			this.ucOwnerIn.ucCheckOK = true;
			this.ucOwnerIn.ucClearButton = false;
			this.ucOwnerIn.ucDataType = xmlControl.euDataType.dtText;
			this.ucOwnerIn.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucOwnerIn.ucDoubleValue = 0D;
			this.ucOwnerIn.ucIntValue = 0;
			this.ucOwnerIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucOwnerIn.ucMask = "";
			this.ucOwnerIn.ucNullable = true;
			this.ucOwnerIn.ucOK = false;
			this.ucOwnerIn.ucPassMask = false;
			this.ucOwnerIn.ucReadOnly = false;
			this.ucOwnerIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucOwnerIn.ucTextLabel = "От кого";
			this.ucOwnerIn.ucTextValue = "";
			this.ucOwnerIn.ucValOK = true;
			this.ucOwnerIn.ucWidthLabel = 100;
			this.ucOwnerIn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucDateIn
			// 
			this.ucDateIn.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucDateIn.Location = new System.Drawing.Point(0, 72);
			this.ucDateIn.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucDateIn.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucDateIn.Name = "ucDateIn";
			this.ucDateIn.ParentControl = null;
			this.ucDateIn.Size = new System.Drawing.Size(695, 24);
			this.ucDateIn.TabIndex = 3;
			this.ucDateIn.ucChanged = false;
			this.ucDateIn.ucCheckOK = true;
			this.ucDateIn.ucClearButton = false;
			this.ucDateIn.ucDataType = xmlControl.euDataType.dtDate;
			this.ucDateIn.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDateIn.ucDoubleValue = 0D;
			this.ucDateIn.ucIntValue = 0;
			this.ucDateIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucDateIn.ucMask = "";
			this.ucDateIn.ucNullable = true;
			this.ucDateIn.ucOK = false;
			this.ucDateIn.ucPassMask = false;
			this.ucDateIn.ucReadOnly = false;
			this.ucDateIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDateIn.ucTextLabel = "Дата получения";
			this.ucDateIn.ucTextValue = "";
			this.ucDateIn.ucValOK = true;
			this.ucDateIn.ucWidthLabel = 100;
			this.ucDateIn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucNumIn
			// 
			this.ucNumIn.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucNumIn.Location = new System.Drawing.Point(0, 48);
			this.ucNumIn.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucNumIn.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucNumIn.Name = "ucNumIn";
			this.ucNumIn.ParentControl = null;
			this.ucNumIn.Size = new System.Drawing.Size(695, 24);
			this.ucNumIn.TabIndex = 2;
			this.ucNumIn.ucChanged = false;
			this.ucNumIn.ucCheckOK = true;
			this.ucNumIn.ucClearButton = false;
			this.ucNumIn.ucDataType = xmlControl.euDataType.dtText;
			this.ucNumIn.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucNumIn.ucDoubleValue = 0D;
			this.ucNumIn.ucIntValue = 0;
			this.ucNumIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucNumIn.ucMask = "";
			this.ucNumIn.ucNullable = false;
			this.ucNumIn.ucOK = false;
			this.ucNumIn.ucPassMask = false;
			this.ucNumIn.ucReadOnly = false;
			this.ucNumIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucNumIn.ucTextLabel = "Входящий номер";
			this.ucNumIn.ucTextValue = "";
			this.ucNumIn.ucValOK = true;
			this.ucNumIn.ucWidthLabel = 100;
			this.ucNumIn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucNumOut
			// 
			this.ucNumOut.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucNumOut.Location = new System.Drawing.Point(0, 24);
			this.ucNumOut.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucNumOut.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucNumOut.Name = "ucNumOut";
			this.ucNumOut.ParentControl = null;
			this.ucNumOut.Size = new System.Drawing.Size(695, 24);
			this.ucNumOut.TabIndex = 1;
			this.ucNumOut.ucChanged = false;
			this.ucNumOut.ucCheckOK = true;
			this.ucNumOut.ucClearButton = false;
			this.ucNumOut.ucDataType = xmlControl.euDataType.dtText;
			this.ucNumOut.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucNumOut.ucDoubleValue = 0D;
			this.ucNumOut.ucIntValue = 0;
			this.ucNumOut.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucNumOut.ucMask = "";
			this.ucNumOut.ucNullable = true;
			this.ucNumOut.ucOK = false;
			this.ucNumOut.ucPassMask = false;
			this.ucNumOut.ucReadOnly = false;
			this.ucNumOut.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucNumOut.ucTextLabel = "Исходящий номер";
			this.ucNumOut.ucTextValue = "";
			this.ucNumOut.ucValOK = true;
			this.ucNumOut.ucWidthLabel = 100;
			this.ucNumOut.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucDateOut
			// 
			this.ucDateOut.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucDateOut.Location = new System.Drawing.Point(0, 0);
			this.ucDateOut.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucDateOut.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucDateOut.Name = "ucDateOut";
			this.ucDateOut.ParentControl = null;
			this.ucDateOut.Size = new System.Drawing.Size(695, 24);
			this.ucDateOut.TabIndex = 0;
			this.ucDateOut.ucChanged = false;
			this.ucDateOut.ucCheckOK = true;
			this.ucDateOut.ucClearButton = false;
			this.ucDateOut.ucDataType = xmlControl.euDataType.dtDate;
			this.ucDateOut.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDateOut.ucDoubleValue = 0D;
			this.ucDateOut.ucIntValue = 0;
			this.ucDateOut.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucDateOut.ucMask = "";
			this.ucDateOut.ucNullable = true;
			this.ucDateOut.ucOK = false;
			this.ucDateOut.ucPassMask = false;
			this.ucDateOut.ucReadOnly = false;
			this.ucDateOut.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDateOut.ucTextLabel = "Дата создания";
			this.ucDateOut.ucTextValue = "";
			this.ucDateOut.ucValOK = true;
			this.ucDateOut.ucWidthLabel = 100;
			this.ucDateOut.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// frmEditJalob
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(695, 406);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ucRez);
			this.Controls.Add(this.ucDateEnd);
			this.Controls.Add(this.ucDescIn);
			this.Controls.Add(this.ucOwnerIn);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.ucDateIn);
			this.Controls.Add(this.ucNumIn);
			this.Controls.Add(this.ucNumOut);
			this.Controls.Add(this.ucDateOut);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "frmEditJalob";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Сведения о жалобе";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditEducate_KeyDown);
			this.panel3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
