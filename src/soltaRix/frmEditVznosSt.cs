/*
 * Loads one subject's fee record into six input controls, or fills new-record defaults when the
 * subject is null or has no record. Every field change and every payer pick ends in CheckData,
 * which also needs a non-null subject before it enables Save. Save inserts a record through
 * stSUBJECT_VZNOS.Add on the first click and calls Update on later clicks, because the inserted
 * record is kept. InitData must run before the form is shown, since the constructor leaves both
 * the subject and the record null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Fee dialog for one subject. Save stays disabled until every field passes its check, and it
    /// closes the dialog with OK.
    /// </summary>
    public class frmEditVznosSt : Form
    {
        #region Components
        private GroupBox gbBox;
        private Panel panel4;
        private alvaVel.ucText ucSumPay;
        private alvaVel.ucText ucDatePay;
        private euControl.ucTextSpr ucCompany;
        private Panel panel3;
        private alvaVel.ucText ucSumPP;
        private alvaVel.ucText ucDatePP;
        private alvaVel.ucText ucNumPP;
        private Panel panel9;
        private Button button2;
        private Button button1;
        #endregion

        /// <summary>
        /// Null means the next Save inserts a record. InitData fills it from storage, and the first
        /// insert replaces it.
        /// </summary>
        private stSUBJECT_VZNOS current=null;
        /// <summary>
        /// Set only in InitData. Save reads its ID when inserting, so CheckData will not enable
        /// Save while it is null.
        /// </summary>
        private stSUBJECT subj=null;

        public frmEditVznosSt()
        {
            InitializeComponent();
        }   

        public void InitData(stSUBJECT _subj,bool edit)
        {
            subj = _subj;
            // With a null subject, current stays null and the new-record defaults below are shown.
            if (_subj != null) current = stSUBJECT_VZNOS.GetVznos(_subj.ID);
            if (current != null)
            {
                // If no company matches the stored ID, the name shows blank but the ID is still
                // put into the control.
                objCOMPANY f = objCOMPANY.GetCOMPANYByID(current.ID_COMPANY);
                ucCompany.ucValue = current.ID_COMPANY;
                ucCompany.ucTextValue = (f == null) ? String.Empty : f.NAME;
                ucDatePay.ucDateValue = current.DATE_PAY;
                ucDatePP.ucDateValue = current.DATE_PP;
                ucNumPP.ucTextValue = current.NUM_PP;
                ucSumPay.ucDoubleValue = current.REAL_PP;
                ucSumPP.ucDoubleValue = current.SUM_PP;
                // An existing record opens with Save disabled. It is enabled only after a field
                // change runs CheckData.
                button1.Enabled = false;
            }
            else
            {
                ucCompany.ucValue = -1;
                ucCompany.ucTextValue = String.Empty;

                ucDatePP.ucDateValue = DateTime.Now;
                ucSumPP.ucDoubleValue = 6000;
                // A new record's invoice number is fetched from stSUBJECT_VZNOS instead of being
                // left blank.
                ucNumPP.ucTextValue = stSUBJECT_VZNOS.GetNumSchet();

                // Payment fields start at MinValue rather than a default. Their controls are
                // marked nullable, unlike the invoice fields.
                ucSumPay.ucDoubleValue = double.MinValue;
                ucDatePay.ucDateValue = DateTime.MinValue;
                // Only a new record is checked at once, so it can be saved with its defaults
                // untouched.
                CheckData();
            }
        }

        private void frmEditEducate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Escape close from any focused child. Closing a modal form this way
            // gives Cancel.
            if (e.KeyCode == Keys.Escape) Close();
        }

        public void CheckData()
        {
            // All six fields must pass. One failing field disables Save.
            bool ckOK = ucNumPP.GetOK() && ucDatePP.GetOK() && ucSumPP.GetOK() && ucSumPay.GetOK() && ucCompany.GetOK() && ucDatePay.GetOK();
            // Example: a null subject with all six controls reporting OK gives true && false, so
            // Save stays disabled.
            button1.Enabled = ckOK && subj != null;
        }

        /// <summary>
        /// Shared by all five text fields: number, both dates and both sums.
        /// </summary>
        private void ucNumPP_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Also null after InitData when GetVznos found nothing for the subject.
            if (current == null)
            {
                // The added record becomes current, so another click updates it instead of
                // inserting again.
                current=stSUBJECT_VZNOS.Add(subj.ID, ucNumPP.ucTextValue, ucDatePP.ucDateValue, ucSumPP.ucDoubleValue, 
                    ucCompany.ucValue, ucDatePay.ucDateValue, false, ucSumPay.ucDoubleValue);
            }
            else
            {
                // Keeps the record's own subject ID rather than subj.
                current.Update(current.ID_SUBJECT, ucNumPP.ucTextValue, ucDatePP.ucDateValue, ucSumPP.ucDoubleValue,
                    ucCompany.ucValue, ucDatePay.ucDateValue, false, ucSumPay.ucDoubleValue);
            }
        }

        private void ucCompany_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Runs the same check as the text fields whenever the payer text changes.
            CheckData();
        }

        /// <summary>
        /// The payer field is read-only, so it changes only through this list. Cancelling leaves
        /// the value as it was.
        /// </summary>
        private void ucCompany_TextSprChangedEvent(object sender, long id, string text)
        {
            frmListCompany frm = new frmListCompany();
            frm.InitDataSmall(ucCompany.ucValue);
            // The current ID, -1 for a new record with no payer, is handed to the list before it
            // opens.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucCompany.ucValue = frm.Current.Id;
                // The first column of the chosen row becomes the displayed payer name.
                ucCompany.ucTextValue = frm.Current.Value[0];
                CheckData();
            }
        }
        #region windows
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch does not run. Child
            // controls are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbBox = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucSumPay = new alvaVel.ucText();
            this.ucDatePay = new alvaVel.ucText();
            this.ucCompany = new euControl.ucTextSpr();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucSumPP = new alvaVel.ucText();
            this.ucDatePP = new alvaVel.ucText();
            this.ucNumPP = new alvaVel.ucText();
            this.panel9 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.gbBox.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbBox
            // 
            this.gbBox.AutoSize = true;
            this.gbBox.Controls.Add(this.panel4);
            this.gbBox.Controls.Add(this.ucCompany);
            this.gbBox.Controls.Add(this.panel3);
            this.gbBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbBox.Location = new System.Drawing.Point(0, 0);
            this.gbBox.Name = "gbBox";
            this.gbBox.Size = new System.Drawing.Size(742, 302);
            this.gbBox.TabIndex = 6;
            this.gbBox.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucSumPay);
            this.panel4.Controls.Add(this.ucDatePay);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel4.Location = new System.Drawing.Point(3, 64);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(736, 24);
            this.panel4.TabIndex = 20;
            // 
            // ucSumPay
            // 
            this.ucSumPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSumPay.Location = new System.Drawing.Point(217, 0);
            this.ucSumPay.Margin = new System.Windows.Forms.Padding(0);
            this.ucSumPay.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSumPay.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucSumPay.Name = "ucSumPay";
            this.ucSumPay.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucSumPay.ParentControl = null;
            this.ucSumPay.Size = new System.Drawing.Size(519, 24);
            this.ucSumPay.TabIndex = 2;
            this.ucSumPay.ucChanged = true;
            this.ucSumPay.ucCheckOK = true;
            this.ucSumPay.ucClearButton = false;
            this.ucSumPay.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSumPay.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSumPay.ucDoubleValue = 0;
            this.ucSumPay.ucIntValue = 0;
            this.ucSumPay.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSumPay.ucMask = "";
            this.ucSumPay.ucNullable = true;
            this.ucSumPay.ucOK = true;
            this.ucSumPay.ucPassMask = false;
            this.ucSumPay.ucReadOnly = false;
            this.ucSumPay.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSumPay.ucTextLabel = "Сумма оплаты";
            this.ucSumPay.ucTextValue = "";
            this.ucSumPay.ucWidthLabel = 90;
            this.ucSumPay.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNumPP_TextChangedEvent);
            // 
            // ucDatePay
            // 
            this.ucDatePay.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDatePay.Location = new System.Drawing.Point(0, 0);
            this.ucDatePay.Margin = new System.Windows.Forms.Padding(0);
            this.ucDatePay.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDatePay.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucDatePay.Name = "ucDatePay";
            this.ucDatePay.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDatePay.ParentControl = null;
            this.ucDatePay.Size = new System.Drawing.Size(217, 24);
            this.ucDatePay.TabIndex = 1;
            this.ucDatePay.ucChanged = true;
            this.ucDatePay.ucCheckOK = true;
            this.ucDatePay.ucClearButton = false;
            this.ucDatePay.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDatePay.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDatePay.ucDoubleValue = 0;
            this.ucDatePay.ucIntValue = 0;
            this.ucDatePay.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDatePay.ucMask = "";
            this.ucDatePay.ucNullable = true;
            this.ucDatePay.ucOK = true;
            this.ucDatePay.ucPassMask = false;
            this.ucDatePay.ucReadOnly = false;
            this.ucDatePay.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDatePay.ucTextLabel = "Дата оплаты";
            this.ucDatePay.ucTextValue = "";
            this.ucDatePay.ucWidthLabel = 80;
            this.ucDatePay.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNumPP_TextChangedEvent);
            // 
            // ucCompany
            // 
            this.ucCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCompany.Location = new System.Drawing.Point(3, 40);
            this.ucCompany.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucCompany.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucCompany.Name = "ucCompany";
            this.ucCompany.Size = new System.Drawing.Size(736, 24);
            this.ucCompany.TabIndex = 10;
            this.ucCompany.ucChanged = false;
            this.ucCompany.ucNullable = true;
            this.ucCompany.ucOK = false;
            this.ucCompany.ucReadOnly = true;
            this.ucCompany.ucTextLabel = "Плательщик";
            this.ucCompany.ucTextOnly = false;
            this.ucCompany.ucTextValue = "";
            this.ucCompany.ucValue = ((long)(-1));
            this.ucCompany.ucWidthLabel = 80;
            this.ucCompany.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucCompany_TextChangedEvent);
            this.ucCompany.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucCompany_TextSprChangedEvent);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucSumPP);
            this.panel3.Controls.Add(this.ucDatePP);
            this.panel3.Controls.Add(this.ucNumPP);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(736, 24);
            this.panel3.TabIndex = 1;
            // 
            // ucSumPP
            // 
            this.ucSumPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSumPP.Location = new System.Drawing.Point(417, 0);
            this.ucSumPP.Margin = new System.Windows.Forms.Padding(0);
            this.ucSumPP.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSumPP.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucSumPP.Name = "ucSumPP";
            this.ucSumPP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucSumPP.ParentControl = null;
            this.ucSumPP.Size = new System.Drawing.Size(319, 24);
            this.ucSumPP.TabIndex = 2;
            this.ucSumPP.ucChanged = true;
            this.ucSumPP.ucCheckOK = true;
            this.ucSumPP.ucClearButton = false;
            this.ucSumPP.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSumPP.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSumPP.ucDoubleValue = 0;
            this.ucSumPP.ucIntValue = 0;
            this.ucSumPP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSumPP.ucMask = "";
            this.ucSumPP.ucNullable = false;
            this.ucSumPP.ucOK = false;
            this.ucSumPP.ucPassMask = false;
            this.ucSumPP.ucReadOnly = false;
            this.ucSumPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSumPP.ucTextLabel = "Сумма счета";
            this.ucSumPP.ucTextValue = "";
            this.ucSumPP.ucWidthLabel = 90;
            this.ucSumPP.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNumPP_TextChangedEvent);
            // 
            // ucDatePP
            // 
            this.ucDatePP.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDatePP.Location = new System.Drawing.Point(217, 0);
            this.ucDatePP.Margin = new System.Windows.Forms.Padding(0);
            this.ucDatePP.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDatePP.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucDatePP.Name = "ucDatePP";
            this.ucDatePP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDatePP.ParentControl = null;
            this.ucDatePP.Size = new System.Drawing.Size(200, 24);
            this.ucDatePP.TabIndex = 1;
            this.ucDatePP.ucChanged = true;
            this.ucDatePP.ucCheckOK = true;
            this.ucDatePP.ucClearButton = false;
            this.ucDatePP.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDatePP.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDatePP.ucDoubleValue = 0;
            this.ucDatePP.ucIntValue = 0;
            this.ucDatePP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDatePP.ucMask = "";
            this.ucDatePP.ucNullable = false;
            this.ucDatePP.ucOK = true;
            this.ucDatePP.ucPassMask = false;
            this.ucDatePP.ucReadOnly = false;
            this.ucDatePP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDatePP.ucTextLabel = "Дата счета";
            this.ucDatePP.ucTextValue = "";
            this.ucDatePP.ucWidthLabel = 90;
            this.ucDatePP.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNumPP_TextChangedEvent);
            // 
            // ucNumPP
            // 
            this.ucNumPP.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucNumPP.Location = new System.Drawing.Point(0, 0);
            this.ucNumPP.Margin = new System.Windows.Forms.Padding(0);
            this.ucNumPP.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumPP.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucNumPP.Name = "ucNumPP";
            this.ucNumPP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucNumPP.ParentControl = null;
            this.ucNumPP.Size = new System.Drawing.Size(217, 24);
            this.ucNumPP.TabIndex = 0;
            this.ucNumPP.ucChanged = true;
            this.ucNumPP.ucCheckOK = true;
            this.ucNumPP.ucClearButton = false;
            this.ucNumPP.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumPP.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumPP.ucDoubleValue = 0;
            this.ucNumPP.ucIntValue = 0;
            this.ucNumPP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumPP.ucMask = "";
            this.ucNumPP.ucNullable = false;
            this.ucNumPP.ucOK = true;
            this.ucNumPP.ucPassMask = false;
            this.ucNumPP.ucReadOnly = false;
            this.ucNumPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumPP.ucTextLabel = "Номер счета";
            this.ucNumPP.ucTextValue = "";
            this.ucNumPP.ucWidthLabel = 80;
            this.ucNumPP.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNumPP_TextChangedEvent);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.button2);
            this.panel9.Controls.Add(this.button1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 302);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(742, 32);
            this.panel9.TabIndex = 8;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(581, 4);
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
            this.button1.Location = new System.Drawing.Point(662, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmEditVznosSt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 334);
            this.Controls.Add(this.gbBox);
            this.Controls.Add(this.panel9);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditVznosSt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сведения о взносах";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditEducate_KeyDown);
            this.gbBox.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
