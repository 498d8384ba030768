using System;
using System.Collections.Generic;

namespace norviVo
{
    public partial class _PrintTP7Dlg : System.Windows.Forms.Form
    {

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Высвободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbDoc = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.cbOther = new System.Windows.Forms.CheckBox();
            this.cbXY = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.cbGroup = new System.Windows.Forms.CheckBox();
            this.cbZuOther = new System.Windows.Forms.CheckBox();
            this.cbAllPage = new System.Windows.Forms.CheckBox();
            this.cbEZP = new System.Windows.Forms.CheckBox();
            this.cbPrintUO = new System.Windows.Forms.CheckBox();
            this.cbAllSrc = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbBreak = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbDOCX = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbDoc
            // 
            this.cbDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDoc.FormattingEnabled = true;
            this.cbDoc.Items.AddRange(new object[] {
            "Титульный лист",
            "Содержание",
            "Исходные данные",
            "Сведения о выполненных измерениях и расчетах",
            "Описание местоположения здания на земельном участке",
            "Характеристики здания",
            "Сведения об образуемых частях здания",
            "Заключение кадастрового инженера",
            "Схема геодезических построений",
            "Схема расположения здания на земельном участке",
            "Чертеж контура здания"});
            this.cbDoc.Location = new System.Drawing.Point(12, 25);
            this.cbDoc.Name = "cbDoc";
            this.cbDoc.Size = new System.Drawing.Size(589, 244);
            this.cbDoc.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Разделы технического плана";
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(536, 393);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "Отменить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(342, 393);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(188, 23);
            this.button2.TabIndex = 16;
            this.button2.Text = "Сформировать технический план";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // cbOther
            // 
            this.cbOther.AutoSize = true;
            this.cbOther.Checked = true;
            this.cbOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOther.Location = new System.Drawing.Point(6, 19);
            this.cbOther.Name = "cbOther";
            this.cbOther.Size = new System.Drawing.Size(470, 17);
            this.cbOther.TabIndex = 6;
            this.cbOther.Text = "Печать дополнительных документов, включаемых в приложение к техническому плану";
            this.cbOther.UseVisualStyleBackColor = true;
            // 
            // cbXY
            // 
            this.cbXY.AutoSize = true;
            this.cbXY.Checked = true;
            this.cbXY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbXY.Location = new System.Drawing.Point(6, 42);
            this.cbXY.Name = "cbXY";
            this.cbXY.Size = new System.Drawing.Size(205, 17);
            this.cbXY.TabIndex = 7;
            this.cbXY.Text = "Геодезическая система координат";
            this.cbXY.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(12, 393);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(93, 23);
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "Очистить все";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cbGroup
            // 
            this.cbGroup.AutoSize = true;
            this.cbGroup.Location = new System.Drawing.Point(111, 435);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(266, 17);
            this.cbGroup.TabIndex = 9;
            this.cbGroup.Text = "Группировать смежников в акте согласования";
            this.cbGroup.UseVisualStyleBackColor = true;
            // 
            // cbZuOther
            // 
            this.cbZuOther.AutoSize = true;
            this.cbZuOther.Location = new System.Drawing.Point(149, 435);
            this.cbZuOther.Name = "cbZuOther";
            this.cbZuOther.Size = new System.Drawing.Size(148, 17);
            this.cbZuOther.TabIndex = 11;
            this.cbZuOther.Text = "Уточнение смежных ЗУ";
            this.cbZuOther.UseVisualStyleBackColor = true;
            this.cbZuOther.CheckedChanged += new System.EventHandler(this.cbZuOther_CheckedChanged);
            // 
            // cbAllPage
            // 
            this.cbAllPage.AutoSize = true;
            this.cbAllPage.Location = new System.Drawing.Point(124, 429);
            this.cbAllPage.Name = "cbAllPage";
            this.cbAllPage.Size = new System.Drawing.Size(286, 17);
            this.cbAllPage.TabIndex = 12;
            this.cbAllPage.Text = "Каждый проектируемый ЗУ на отдельном чертеже";
            this.cbAllPage.UseVisualStyleBackColor = true;
            // 
            // cbEZP
            // 
            this.cbEZP.AutoSize = true;
            this.cbEZP.Location = new System.Drawing.Point(174, 429);
            this.cbEZP.Name = "cbEZP";
            this.cbEZP.Size = new System.Drawing.Size(210, 17);
            this.cbEZP.TabIndex = 14;
            this.cbEZP.Text = "Выводить ЕЗП как многоконтурный";
            this.cbEZP.UseVisualStyleBackColor = true;
            // 
            // cbPrintUO
            // 
            this.cbPrintUO.AutoSize = true;
            this.cbPrintUO.Location = new System.Drawing.Point(111, 435);
            this.cbPrintUO.Name = "cbPrintUO";
            this.cbPrintUO.Size = new System.Drawing.Size(286, 17);
            this.cbPrintUO.TabIndex = 10;
            this.cbPrintUO.Text = "Печать условных обозначений на отдельном листе";
            this.cbPrintUO.UseVisualStyleBackColor = true;
            // 
            // cbAllSrc
            // 
            this.cbAllSrc.AutoSize = true;
            this.cbAllSrc.Location = new System.Drawing.Point(174, 429);
            this.cbAllSrc.Name = "cbAllSrc";
            this.cbAllSrc.Size = new System.Drawing.Size(203, 17);
            this.cbAllSrc.TabIndex = 8;
            this.cbAllSrc.Text = "Отображать все исходные участки";
            this.cbAllSrc.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbBreak);
            this.groupBox1.Controls.Add(this.cbOther);
            this.groupBox1.Controls.Add(this.cbXY);
            this.groupBox1.Location = new System.Drawing.Point(114, 275);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(487, 86);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            // 
            // cbBreak
            // 
            this.cbBreak.AutoSize = true;
            this.cbBreak.Location = new System.Drawing.Point(6, 63);
            this.cbBreak.Name = "cbBreak";
            this.cbBreak.Size = new System.Drawing.Size(124, 17);
            this.cbBreak.TabIndex = 20;
            this.cbBreak.Text = "Разрывы разделов";
            this.cbBreak.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbDOCX);
            this.groupBox2.Location = new System.Drawing.Point(12, 275);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(93, 86);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            // 
            // rbDOCX
            // 
            this.rbDOCX.AutoSize = true;
            this.rbDOCX.Checked = true;
            this.rbDOCX.Location = new System.Drawing.Point(12, 19);
            this.rbDOCX.Name = "rbDOCX";
            this.rbDOCX.Size = new System.Drawing.Size(55, 17);
            this.rbDOCX.TabIndex = 0;
            this.rbDOCX.TabStop = true;
            this.rbDOCX.Text = "DOCX";
            this.rbDOCX.UseVisualStyleBackColor = true;
            // 
            // _PrintTP7Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 423);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbAllSrc);
            this.Controls.Add(this.cbPrintUO);
            this.Controls.Add(this.cbEZP);
            this.Controls.Add(this.cbAllPage);
            this.Controls.Add(this.cbZuOther);
            this.Controls.Add(this.cbGroup);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbDoc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_PrintTP7Dlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Печать технического плана";
            this.Load += new System.EventHandler(this.PrintMPDlg_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
