/*
 * Modal dialog for a single part's designation and area. The caller runs Init with the current
 * text, shows the dialog, and on OK reads the public ucZUNumber and ucSquareCorrected controls
 * directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace velriTo
{
    /// <summary>
    /// Dialog for one part row. Both the designation and the area are kept as plain text, so the
    /// area is not parsed as a number here.
    /// </summary>
    public class frmEditRealPart : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btSave;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        public alvaVel.ucText ucZUNumber;
        public alvaVel.ucText ucSquareCorrected;
        public frmEditRealPart()
            :
            base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Save is switched off after filling, so an unchanged reopen cannot be confirmed; any edit
        /// re-runs CheckData.
        /// </summary>
        public void Init(string part, string sq)
        {
            ucZUNumber.ucTextValue = part;
            ucSquareCorrected.ucTextValue = sq;
            btSave.Enabled = false;
        }
        /// <summary>
        /// Both fields share this check; Save is enabled only while both report OK.
        /// </summary>
        void CheckData(bool bChanged)
        {
            bool ok = true;
            ok &= ucZUNumber.GetOK() & ucSquareCorrected.GetOK();
            this.btSave.Enabled = ok;
        }
        /// <summary>
        /// Both fields send TextChangedEvent here, and its arguments are ignored.
        /// </summary>
        private void ucZUNumber_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(true);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// btSave has no Click handler. Its DialogResult OK only closes the dialog, and the caller
        /// reads the values afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.ucZUNumber = new alvaVel.ucText();
            this.ucSquareCorrected = new alvaVel.ucText();
            this.panel2 = new System.Windows.Forms.Panel();

            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.btSave);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 93);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 29);
            this.panel1.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Dock = DockStyle.Right;
            this.button2.Location = new System.Drawing.Point(292, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 29);
            this.button2.TabIndex = 1;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btSave
            // 
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSave.Dock =DockStyle.Right;
            this.btSave.Enabled = false;
            this.btSave.Location = new System.Drawing.Point(367, 0);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 29);
            this.btSave.TabIndex = 0;
            this.btSave.Text = "Сохранить";
            this.btSave.UseVisualStyleBackColor = true;
            // ucZUNumber
            // 
            this.ucZUNumber.Dock = DockStyle.Top;
            this.ucZUNumber.Location = new System.Drawing.Point(5, 5);
            this.ucZUNumber.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucZUNumber.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucZUNumber.Name = "ucZUNumber";
            this.ucZUNumber.ParentControl = null;
            this.ucZUNumber.Size = new System.Drawing.Size(432, 24);
            this.ucZUNumber.TabIndex = 2;
            this.ucZUNumber.ucChanged = false;
            this.ucZUNumber.ucCheckOK = true;
            this.ucZUNumber.ucClearButton = false;
            this.ucZUNumber.ucDataType = xmlControl.euDataType.dtText;
            this.ucZUNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucZUNumber.ucDoubleValue = double.MinValue;
            this.ucZUNumber.ucIntValue = int.MinValue;
            this.ucZUNumber.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucZUNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucZUNumber.ucMask = "";
            this.ucZUNumber.ucNullable = false;
            this.ucZUNumber.ucOK = false;
            this.ucZUNumber.ucPassMask = false;
            this.ucZUNumber.ucProcentValue = int.MinValue;
            this.ucZUNumber.ucReadOnly = false;
            this.ucZUNumber.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucZUNumber.ucTextLabel = "Обозначение части";
            this.ucZUNumber.ucTextValue = "";
            this.ucZUNumber.ucWidthLabel = 150;
            this.ucZUNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucZUNumber_TextChangedEvent);
            // 
            // ucSquareCorrected
            // 
            this.ucSquareCorrected.Dock = DockStyle.Top;
            this.ucSquareCorrected.Location = new System.Drawing.Point(5, 29);
            this.ucSquareCorrected.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSquareCorrected.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSquareCorrected.Name = "ucSquareCorrected";
            this.ucSquareCorrected.ParentControl = null;
            this.ucSquareCorrected.Size = new System.Drawing.Size(432, 24);
            this.ucSquareCorrected.TabIndex = 3;
            this.ucSquareCorrected.ucChanged = false;
            this.ucSquareCorrected.ucCheckOK = true;
            this.ucSquareCorrected.ucClearButton = false;
            this.ucSquareCorrected.ucDataType = xmlControl.euDataType.dtText;
            this.ucSquareCorrected.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquareCorrected.ucDoubleValue = double.MinValue;
            this.ucSquareCorrected.ucIntValue = int.MinValue;
            this.ucSquareCorrected.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquareCorrected.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareCorrected.ucMask = "";
            this.ucSquareCorrected.ucNullable = false;
            this.ucSquareCorrected.ucOK = false;
            this.ucSquareCorrected.ucPassMask = false;
            this.ucSquareCorrected.ucProcentValue = int.MinValue;
            this.ucSquareCorrected.ucReadOnly = false;
            this.ucSquareCorrected.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareCorrected.ucTextLabel = "Площадь";
            this.ucSquareCorrected.ucTextValue = "";
            this.ucSquareCorrected.ucWidthLabel = 150;
            this.ucSquareCorrected.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucZUNumber_TextChangedEvent);

            this.panel2.Controls.Add(this.ucSquareCorrected);
            this.panel2.Controls.Add(this.ucZUNumber);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(442, 93);
            this.panel2.TabIndex = 4;
            // 
            // frmEditRealPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 122);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmEditRealPart";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
           
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
      
    }
}
