/*
 * Builds a fixed tool-window dialog with labelled inputs for name, prefix, sum, discount sum and
 * invoice text stacked from the top, a discount checkbox below them, and Cancel and Save buttons
 * docked at the bottom. Each input's text change goes to ucI_TextChangedEvent, and KeyPreview lets
 * frmEditOsnovanie_KeyDown see keys first.
 */
namespace soltaRix
{
    partial class frmEditOsnovanie
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-control components, so this check
            // avoids a null dereference.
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ucName = new alvaVel.ucText();
            this.ucPref = new alvaVel.ucText();
            this.ucSumm = new alvaVel.ucText();
            this.cbUseDiscount = new System.Windows.Forms.CheckBox();
            this.ucSummSkidka = new alvaVel.ucText();
            this.ucAddText = new alvaVel.ucText();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 156);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(561, 32);
            this.panel3.TabIndex = 6;
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(400, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(481, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Location = new System.Drawing.Point(0, 0);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(561, 24);
            this.ucName.TabIndex = 0;
            this.ucName.ucChanged = false;
            this.ucName.ucCheckOK = true;
            this.ucName.ucClearButton = false;
            this.ucName.ucDataType = xmlControl.euDataType.dtText;
            this.ucName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucName.ucDoubleValue = 0D;
            this.ucName.ucIntValue = 0;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucMask = "";
            this.ucName.ucNullable = false;
            this.ucName.ucOK = false;
            this.ucName.ucPassMask = false;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Наименование";
            this.ucName.ucTextValue = "";
            this.ucName.ucWidthLabel = 150;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucPref
            // 
            this.ucPref.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPref.Location = new System.Drawing.Point(0, 24);
            this.ucPref.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPref.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucPref.Name = "ucPref";
            this.ucPref.ParentControl = null;
            this.ucPref.Size = new System.Drawing.Size(561, 24);
            this.ucPref.TabIndex = 1;
            this.ucPref.ucChanged = false;
            this.ucPref.ucCheckOK = true;
            this.ucPref.ucClearButton = false;
            this.ucPref.ucDataType = xmlControl.euDataType.dtText;
            this.ucPref.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucPref.ucDoubleValue = 0D;
            this.ucPref.ucIntValue = 0;
            this.ucPref.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPref.ucMask = "";
            this.ucPref.ucNullable = false;
            this.ucPref.ucOK = false;
            this.ucPref.ucPassMask = false;
            this.ucPref.ucReadOnly = false;
            this.ucPref.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPref.ucTextLabel = "Префикс";
            this.ucPref.ucTextValue = "";
            this.ucPref.ucWidthLabel = 150;
            this.ucPref.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucSumm
            // 
            this.ucSumm.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSumm.Location = new System.Drawing.Point(0, 48);
            this.ucSumm.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSumm.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSumm.Name = "ucSumm";
            this.ucSumm.ParentControl = null;
            this.ucSumm.Size = new System.Drawing.Size(561, 24);
            this.ucSumm.TabIndex = 2;
            this.ucSumm.ucChanged = true;
            this.ucSumm.ucCheckOK = true;
            this.ucSumm.ucClearButton = false;
            this.ucSumm.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSumm.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSumm.ucDoubleValue = 0D;
            this.ucSumm.ucIntValue = 0;
            this.ucSumm.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSumm.ucMask = "";
            this.ucSumm.ucNullable = false;
            this.ucSumm.ucOK = false;
            this.ucSumm.ucPassMask = false;
            this.ucSumm.ucReadOnly = false;
            this.ucSumm.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSumm.ucTextLabel = "Сумма";
            this.ucSumm.ucTextValue = "";
            this.ucSumm.ucWidthLabel = 150;
            this.ucSumm.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // cbUseDiscount
            // 
            this.cbUseDiscount.AutoSize = true;
            this.cbUseDiscount.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbUseDiscount.Location = new System.Drawing.Point(0, 120);
            this.cbUseDiscount.Name = "cbUseDiscount";
            this.cbUseDiscount.Size = new System.Drawing.Size(561, 17);
            this.cbUseDiscount.TabIndex = 5;
            this.cbUseDiscount.Text = "Возможность скидки";
            this.cbUseDiscount.UseVisualStyleBackColor = true;
            this.cbUseDiscount.CheckedChanged += new System.EventHandler(this.cbUseDiscount_CheckedChanged);
            this.cbUseDiscount.Click += new System.EventHandler(this.cbUseDiscount_Click);
            // 
            // ucSummSkidka
            // 
            this.ucSummSkidka.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSummSkidka.Location = new System.Drawing.Point(0, 72);
            this.ucSummSkidka.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSummSkidka.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSummSkidka.Name = "ucSummSkidka";
            this.ucSummSkidka.ParentControl = null;
            this.ucSummSkidka.Size = new System.Drawing.Size(561, 24);
            this.ucSummSkidka.TabIndex = 3;
            this.ucSummSkidka.ucChanged = true;
            this.ucSummSkidka.ucCheckOK = true;
            this.ucSummSkidka.ucClearButton = false;
            this.ucSummSkidka.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSummSkidka.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSummSkidka.ucDoubleValue = 0D;
            this.ucSummSkidka.ucIntValue = 0;
            this.ucSummSkidka.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSummSkidka.ucMask = "";
            this.ucSummSkidka.ucNullable = false;
            this.ucSummSkidka.ucOK = false;
            this.ucSummSkidka.ucPassMask = false;
            this.ucSummSkidka.ucReadOnly = false;
            this.ucSummSkidka.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSummSkidka.ucTextLabel = "Сумма для расчета скидки";
            this.ucSummSkidka.ucTextValue = "";
            this.ucSummSkidka.ucWidthLabel = 150;
            this.ucSummSkidka.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucAddText
            // 
            this.ucAddText.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAddText.Location = new System.Drawing.Point(0, 96);
            this.ucAddText.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAddText.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAddText.Name = "ucAddText";
            this.ucAddText.ParentControl = null;
            this.ucAddText.Size = new System.Drawing.Size(561, 24);
            this.ucAddText.TabIndex = 4;
            this.ucAddText.ucChanged = false;
            this.ucAddText.ucCheckOK = true;
            this.ucAddText.ucClearButton = false;
            this.ucAddText.ucDataType = xmlControl.euDataType.dtText;
            this.ucAddText.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucAddText.ucDoubleValue = 0D;
            this.ucAddText.ucIntValue = 0;
            this.ucAddText.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucAddText.ucMask = "";
            this.ucAddText.ucNullable = true;
            this.ucAddText.ucOK = false;
            this.ucAddText.ucPassMask = false;
            this.ucAddText.ucReadOnly = false;
            this.ucAddText.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddText.ucTextLabel = "Текст на счет";
            this.ucAddText.ucTextValue = "";
            this.ucAddText.ucWidthLabel = 150;
            this.ucAddText.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // frmEditOsnovanie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 188);
            this.Controls.Add(this.cbUseDiscount);
            this.Controls.Add(this.ucAddText);
            this.Controls.Add(this.ucSummSkidka);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucSumm);
            this.Controls.Add(this.ucPref);
            this.Controls.Add(this.ucName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditOsnovanie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Основание";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditOsnovanie_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Cancel button, whose Cancel DialogResult closes the dialog without saving.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Save button. It starts disabled, and only CheckData enables it. Its OK DialogResult
        /// closes the dialog, so the caller reads the OSN_ properties only after an OK result.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private alvaVel.ucText ucName;
        private alvaVel.ucText ucPref;
        /// <summary>
        /// Its data type is double, as is ucSummSkidka's; the other inputs take text.
        /// </summary>
        private alvaVel.ucText ucSumm;
        private System.Windows.Forms.CheckBox cbUseDiscount;
        private alvaVel.ucText ucSummSkidka;
        /// <summary>
        /// This is the only field whose designer settings mark it nullable.
        /// </summary>
        private alvaVel.ucText ucAddText;
    }
}
