namespace kiCommonType
{
    partial class EditOMS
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditOMS));
            this.tbY = new System.Windows.Forms.TextBox();
            this.lbX = new System.Windows.Forms.Label();
            this.tbClass = new System.Windows.Forms.TextBox();
            this.tbType = new System.Windows.Forms.TextBox();
            this.lbY = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lbNum = new System.Windows.Forms.Label();
            this.tbNum = new System.Windows.Forms.TextBox();
            this.tbDecs = new System.Windows.Forms.TextBox();
            this.lbClass = new System.Windows.Forms.Label();
            this.tbX = new System.Windows.Forms.TextBox();
            this.lbType = new System.Windows.Forms.Label();
            this.lbDecs = new System.Windows.Forms.Label();
            this.ttLogin = new System.Windows.Forms.ToolTip(this.components);
            this.ucDateOMS = new alvaVel.ucText();
            this.ucMarka = new alvaVel.ucTextSprCODE();
            this.ucInner = new alvaVel.ucTextSprCODE();
            this.ucOuter = new alvaVel.ucTextSprCODE();
            this.label1 = new System.Windows.Forms.Label();
            this.tbVid = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSK = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbY
            // 
            this.tbY.Location = new System.Drawing.Point(299, 160);
            this.tbY.MaxLength = 100;
            this.tbY.Name = "tbY";
            this.tbY.Size = new System.Drawing.Size(121, 20);
            this.tbY.TabIndex = 4;
            this.tbY.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // lbX
            // 
            this.lbX.AutoSize = true;
            this.lbX.Location = new System.Drawing.Point(3, 163);
            this.lbX.Name = "lbX";
            this.lbX.Size = new System.Drawing.Size(77, 13);
            this.lbX.TabIndex = 1;
            this.lbX.Text = "Координата X";
            // 
            // tbClass
            // 
            this.tbClass.Location = new System.Drawing.Point(86, 186);
            this.tbClass.MaxLength = 100;
            this.tbClass.Name = "tbClass";
            this.tbClass.Size = new System.Drawing.Size(334, 20);
            this.tbClass.TabIndex = 5;
            this.tbClass.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // tbType
            // 
            this.tbType.Location = new System.Drawing.Point(86, 212);
            this.tbType.MaxLength = 100;
            this.tbType.Name = "tbType";
            this.tbType.Size = new System.Drawing.Size(334, 20);
            this.tbType.TabIndex = 6;
            this.tbType.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // lbY
            // 
            this.lbY.AutoSize = true;
            this.lbY.Location = new System.Drawing.Point(216, 163);
            this.lbY.Name = "lbY";
            this.lbY.Size = new System.Drawing.Size(77, 13);
            this.lbY.TabIndex = 1;
            this.lbY.Text = "Координата Y";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(320, 418);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(214, 418);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "Сохранить";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lbNum
            // 
            this.lbNum.AutoSize = true;
            this.lbNum.Location = new System.Drawing.Point(3, 8);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(57, 13);
            this.lbNum.TabIndex = 6;
            this.lbNum.Text = "Название";
            // 
            // tbNum
            // 
            this.tbNum.Location = new System.Drawing.Point(86, 5);
            this.tbNum.MaxLength = 100;
            this.tbNum.Name = "tbNum";
            this.tbNum.Size = new System.Drawing.Size(334, 20);
            this.tbNum.TabIndex = 1;
            this.tbNum.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // tbDecs
            // 
            this.tbDecs.Location = new System.Drawing.Point(86, 31);
            this.tbDecs.MaxLength = 4000;
            this.tbDecs.Multiline = true;
            this.tbDecs.Name = "tbDecs";
            this.tbDecs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbDecs.Size = new System.Drawing.Size(334, 123);
            this.tbDecs.TabIndex = 2;
            this.tbDecs.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // lbClass
            // 
            this.lbClass.AutoSize = true;
            this.lbClass.Location = new System.Drawing.Point(3, 189);
            this.lbClass.Name = "lbClass";
            this.lbClass.Size = new System.Drawing.Size(38, 13);
            this.lbClass.TabIndex = 6;
            this.lbClass.Text = "Класс";
            // 
            // tbX
            // 
            this.tbX.Location = new System.Drawing.Point(86, 160);
            this.tbX.MaxLength = 100;
            this.tbX.Name = "tbX";
            this.tbX.Size = new System.Drawing.Size(124, 20);
            this.tbX.TabIndex = 3;
            this.tbX.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.Location = new System.Drawing.Point(3, 215);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(26, 13);
            this.lbType.TabIndex = 6;
            this.lbType.Text = "Тип";
            // 
            // lbDecs
            // 
            this.lbDecs.Location = new System.Drawing.Point(6, 34);
            this.lbDecs.Name = "lbDecs";
            this.lbDecs.Size = new System.Drawing.Size(74, 76);
            this.lbDecs.TabIndex = 7;
            this.lbDecs.Text = "Описание (название, тип и др.)";
            // 
            // ucDateOMS
            // 
            this.ucDateOMS.Location = new System.Drawing.Point(6, 366);
            this.ucDateOMS.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateOMS.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateOMS.Name = "ucDateOMS";
            this.ucDateOMS.ParentControl = null;
            this.ucDateOMS.Size = new System.Drawing.Size(414, 24);
            this.ucDateOMS.TabIndex = 15;
            this.ucDateOMS.ucChanged = false;
            this.ucDateOMS.ucCheckOK = true;
            this.ucDateOMS.ucClearButton = false;
            this.ucDateOMS.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateOMS.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateOMS.ucDoubleValue = double.MinValue;
            this.ucDateOMS.ucImageView = false;
            this.ucDateOMS.ucIntValue = int.MinValue;
            this.ucDateOMS.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateOMS.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateOMS.ucMask = "";
            this.ucDateOMS.ucNullable = false;
            this.ucDateOMS.ucOK = false;
            this.ucDateOMS.ucPassMask = false;
            this.ucDateOMS.ucProcentValue = int.MinValue;
            this.ucDateOMS.ucReadOnly = false;
            this.ucDateOMS.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateOMS.ucTextLabel = "Дата обследования";
            this.ucDateOMS.ucTextValue = "";
            this.ucDateOMS.ucWidthLabel = 165;
            this.ucDateOMS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDateOMS_TextChangedEvent);
            // 
            // ucMarka
            // 
            this.ucMarka.Location = new System.Drawing.Point(6, 342);
            this.ucMarka.Margin = new System.Windows.Forms.Padding(4);
            this.ucMarka.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucMarka.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucMarka.Name = "ucMarka";
            this.ucMarka.Size = new System.Drawing.Size(414, 24);
            this.ucMarka.TabIndex = 14;
            this.ucMarka.ucChanged = false;
            this.ucMarka.ucClearVisible = false;
            this.ucMarka.ucCODE = "";
            this.ucMarka.ucDOC = "";
            this.ucMarka.ucDOCId = -1;
            this.ucMarka.ucDocVisible = false;
            this.ucMarka.ucEnableEdit = false;
            this.ucMarka.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMarka.ucNullable = false;
            this.ucMarka.ucOK = false;
            this.ucMarka.ucReadOnly = false;
            this.ucMarka.ucTextLabel = "Состояние марки";
            this.ucMarka.ucTextName = "";
            this.ucMarka.ucTextOnly = false;
            this.ucMarka.ucTextShort = "";
            this.ucMarka.ucTextValue = "";
            this.ucMarka.ucToolTipClear = "Очистить значение";
            this.ucMarka.ucToolTipDoc = "Документ";
            this.ucMarka.ucToolTipSelect = "Выбор";
            this.ucMarka.ucWidthLabel = 165;
            this.ucMarka.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDateOMS_TextChangedEvent);
            this.ucMarka.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucMarka_TextSprCODEChangedEvent);
            // 
            // ucInner
            // 
            this.ucInner.Location = new System.Drawing.Point(6, 318);
            this.ucInner.Margin = new System.Windows.Forms.Padding(4);
            this.ucInner.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucInner.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucInner.Name = "ucInner";
            this.ucInner.Size = new System.Drawing.Size(414, 24);
            this.ucInner.TabIndex = 10;
            this.ucInner.ucChanged = false;
            this.ucInner.ucClearVisible = false;
            this.ucInner.ucCODE = "";
            this.ucInner.ucDOC = "";
            this.ucInner.ucDOCId = -1;
            this.ucInner.ucDocVisible = false;
            this.ucInner.ucEnableEdit = false;
            this.ucInner.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucInner.ucNullable = false;
            this.ucInner.ucOK = false;
            this.ucInner.ucReadOnly = false;
            this.ucInner.ucTextLabel = "Состояние центра знака";
            this.ucInner.ucTextName = "";
            this.ucInner.ucTextOnly = false;
            this.ucInner.ucTextShort = "";
            this.ucInner.ucTextValue = "";
            this.ucInner.ucToolTipClear = "Очистить значение";
            this.ucInner.ucToolTipDoc = "Документ";
            this.ucInner.ucToolTipSelect = "Выбор";
            this.ucInner.ucWidthLabel = 165;
            this.ucInner.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDateOMS_TextChangedEvent);
            this.ucInner.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucInner_TextSprCODEChangedEvent);
            // 
            // ucOuter
            // 
            this.ucOuter.Location = new System.Drawing.Point(6, 291);
            this.ucOuter.Margin = new System.Windows.Forms.Padding(4);
            this.ucOuter.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucOuter.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucOuter.Name = "ucOuter";
            this.ucOuter.Size = new System.Drawing.Size(414, 24);
            this.ucOuter.TabIndex = 9;
            this.ucOuter.ucChanged = false;
            this.ucOuter.ucClearVisible = false;
            this.ucOuter.ucCODE = "";
            this.ucOuter.ucDOC = "";
            this.ucOuter.ucDOCId = -1;
            this.ucOuter.ucDocVisible = false;
            this.ucOuter.ucEnableEdit = false;
            this.ucOuter.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOuter.ucNullable = false;
            this.ucOuter.ucOK = false;
            this.ucOuter.ucReadOnly = false;
            this.ucOuter.ucTextLabel = "Состояние наружного знака";
            this.ucOuter.ucTextName = "";
            this.ucOuter.ucTextOnly = false;
            this.ucOuter.ucTextShort = "";
            this.ucOuter.ucTextValue = "";
            this.ucOuter.ucToolTipClear = "Очистить значение";
            this.ucOuter.ucToolTipDoc = "Документ";
            this.ucOuter.ucToolTipSelect = "Выбор";
            this.ucOuter.ucWidthLabel = 165;
            this.ucOuter.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDateOMS_TextChangedEvent);
            this.ucOuter.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucOuter_TextSprCODEChangedEvent);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 241);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Вид";
            // 
            // tbVid
            // 
            this.tbVid.Location = new System.Drawing.Point(86, 238);
            this.tbVid.MaxLength = 100;
            this.tbVid.Name = "tbVid";
            this.tbVid.Size = new System.Drawing.Size(334, 20);
            this.tbVid.TabIndex = 7;
            this.tbVid.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 261);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 26);
            this.label2.TabIndex = 18;
            this.label2.Text = "Система\r\nкоординат";
            // 
            // tbSK
            // 
            this.tbSK.Location = new System.Drawing.Point(86, 264);
            this.tbSK.MaxLength = 100;
            this.tbSK.Name = "tbSK";
            this.tbSK.Size = new System.Drawing.Size(334, 20);
            this.tbSK.TabIndex = 8;
            this.tbSK.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // EditOMS
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(431, 460);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbVid);
            this.Controls.Add(this.ucDateOMS);
            this.Controls.Add(this.ucMarka);
            this.Controls.Add(this.ucInner);
            this.Controls.Add(this.ucOuter);
            this.Controls.Add(this.lbDecs);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.lbClass);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.tbX);
            this.Controls.Add(this.tbDecs);
            this.Controls.Add(this.tbNum);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lbY);
            this.Controls.Add(this.tbType);
            this.Controls.Add(this.tbClass);
            this.Controls.Add(this.lbX);
            this.Controls.Add(this.tbY);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditOMS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Свойства пользователя";
            this.Load += new System.EventHandler(this.EditUserDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbY;
        private System.Windows.Forms.Label lbX;
        private System.Windows.Forms.TextBox tbClass;
        private System.Windows.Forms.TextBox tbType;
        private System.Windows.Forms.Label lbY;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lbNum;
        private System.Windows.Forms.TextBox tbNum;
        private System.Windows.Forms.TextBox tbDecs;
        private System.Windows.Forms.Label lbClass;
        private System.Windows.Forms.TextBox tbX;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.Label lbDecs;
        private System.Windows.Forms.ToolTip ttLogin;
        private alvaVel.ucText ucDateOMS;
        private alvaVel.ucTextSprCODE ucMarka;
        private alvaVel.ucTextSprCODE ucInner;
        private alvaVel.ucTextSprCODE ucOuter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbVid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSK;
    }
}
