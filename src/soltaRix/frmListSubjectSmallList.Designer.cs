using System;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using alvaVel;



namespace soltaRix
{
    partial class frmListSubjectSmallList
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
            this.ucCompanyStrax1 = new soltaRix.ucSubjectSmallList();
            this.ucFIO = new alvaVel.ucText();
            this.ucText2 = new alvaVel.ucText();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // ucCompanyStrax1
            // 
            this.ucCompanyStrax1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCompanyStrax1.Location = new System.Drawing.Point(0, 58);
            this.ucCompanyStrax1.Name = "ucCompanyStrax1";
            this.ucCompanyStrax1.Size = new System.Drawing.Size(677, 448);
            this.ucCompanyStrax1.TabIndex = 0;
            // 
            // ucFIO
            // 
            this.ucFIO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFIO.Location = new System.Drawing.Point(0, 0);
            this.ucFIO.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFIO.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFIO.Name = "ucFIO";
            this.ucFIO.ParentControl = null;
            this.ucFIO.Size = new System.Drawing.Size(677, 24);
            this.ucFIO.TabIndex = 1;
            this.ucFIO.ucChanged = false;
            this.ucFIO.ucCheckOK = true;
            this.ucFIO.ucClearButton = false;
            this.ucFIO.ucDataType = xmlControl.euDataType.dtText;
            this.ucFIO.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucFIO.ucDoubleValue = 0;
            this.ucFIO.ucIntValue = 0;
            this.ucFIO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFIO.ucMask = "";
            this.ucFIO.ucNullable = true;
            this.ucFIO.ucOK = false;
            this.ucFIO.ucPassMask = false;
            this.ucFIO.ucReadOnly = false;
            this.ucFIO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFIO.ucTextLabel = "ФИО";
            this.ucFIO.ucTextValue = "";
            this.ucFIO.ucWidthLabel = 83;
            this.ucFIO.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucFIO_TextChangedEvent);
            // 
            // ucText2
            // 
            this.ucText2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucText2.Location = new System.Drawing.Point(0, 24);
            this.ucText2.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucText2.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucText2.Name = "ucText2";
            this.ucText2.ParentControl = null;
            this.ucText2.Size = new System.Drawing.Size(677, 24);
            this.ucText2.TabIndex = 2;
            this.ucText2.ucChanged = false;
            this.ucText2.ucCheckOK = true;
            this.ucText2.ucClearButton = false;
            this.ucText2.ucDataType = xmlControl.euDataType.dtText;
            this.ucText2.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucText2.ucDoubleValue = 0;
            this.ucText2.ucIntValue = 0;
            this.ucText2.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucText2.ucMask = "";
            this.ucText2.ucNullable = true;
            this.ucText2.ucOK = false;
            this.ucText2.ucPassMask = false;
            this.ucText2.ucReadOnly = false;
            this.ucText2.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucText2.ucTextLabel = "СНИЛС";
            this.ucText2.ucTextValue = "";
            this.ucText2.ucWidthLabel = 83;
            this.ucText2.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucText2_TextChangedEvent);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(677, 10);
            this.panel1.TabIndex = 3;
            // 
            // frmListSubjectSmallList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 506);
            this.Controls.Add(this.ucCompanyStrax1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucText2);
            this.Controls.Add(this.ucFIO);
            this.KeyPreview = true;
            this.Name = "frmListSubjectSmallList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Список доверенностей";
            this.Load += new System.EventHandler(this.frmListCompanyStrax_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListOsnovanie_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        public ucSubjectSmallList ucCompanyStrax1;
        private alvaVel.ucText ucFIO;
        public recRecord Current
        {
            get { return ucCompanyStrax1.lstStrax.Current; }
        }
        private alvaVel.ucText ucText2;
        private Panel panel1;
    }
}
