/*
 * Presents a fixed-size modal dialog of eight labelled input fields, five text and three date,
 * with Save and Cancel buttons. The caller constructs it, loads values with InitData, then shows
 * it. Each field edit raises TextChangedEvent, which revalidates every field through CheckData and
 * turns Save on or off. After the dialog closes, the caller reads the edited values back through
 * the read-only properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
 
namespace soltaRix
{
    /// <summary>
    /// Modal edit dialog. Save carries DialogResult.OK, so the caller reads the properties below
    /// after ShowDialog returns OK.
    /// </summary>
    public class frmEditJobSt : Form
    {
            /// <summary>
            /// InitializeComponent creates the fields with empty text and the designer's default
            /// date, disables Save, and hooks every field and the Escape handler, so until InitData
            /// runs the properties return those defaults.
            /// </summary>
            public frmEditJobSt()
        {
            InitializeComponent();
        }
 
        /// <summary>
        /// Each argument goes straight into its control with no checking; call this before
        /// ShowDialog, because nothing else keeps these values.
        /// </summary>
        public void InitData(string num_td, DateTime date_td, DateTime date_stop, string text_stop, string adres_job, string name_job, string num_prot, DateTime date_prot)
        {
            ucNumTD.ucTextValue = num_td;
            ucDateTD.ucDateValue = date_td;
            ucDateStop.ucDateValue = date_stop;
           ucTextStop.ucTextValue = text_stop;
           ucAdresJob.ucTextValue = adres_job;
           ucNameJob.ucTextValue = name_job;
           ucNum_Prot.ucTextValue = num_prot;
           ucDate_Prot.ucDateValue = date_prot;
           // This must come after the field assignments: if setting a value triggers CheckData,
           // this line still leaves Save disabled until the user edits a field, even when the
           // loaded values are valid.
           button1.Enabled = false;
         }
 
       /// <summary>
       /// Being public, it can be called after InitData to enable Save at once when the loaded
       /// values already pass.
       /// </summary>
       public void CheckData()
       {
           // The single & evaluates every field's GetOK even after one returns false. Save is
           // enabled only if all eight pass.
           bool t = ucNumTD.GetOK() & ucDateTD.GetOK() & ucDateStop.GetOK() & ucNum_Prot.GetOK() &
               ucDate_Prot.GetOK() & ucAdresJob.GetOK() & ucTextStop.GetOK() & ucNameJob.GetOK();
           // Only Save is toggled; Cancel and Escape stay available whatever the fields hold.
           button1.Enabled = t;
      }
 
        /// <summary>
        /// Every field's TextChangedEvent is wired here, so any edit re-runs the full validation.
        /// </summary>
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }
 
        /// <summary>
        /// These properties read the controls directly rather than keeping a copy.
        /// </summary>
        public string NUM_TD
        {
            // Because nothing is copied, reading after Cancel or Escape still returns the user's
            // edits, so check the DialogResult before using them.
            get { return ucNumTD.ucTextValue; }
        }
 
        public DateTime DATE_TD
        {
            get { return ucDateTD.ucDateValue; }
        }
 
        public DateTime DATE_STOP
        {
            get { return ucDateStop.ucDateValue; }
        }
 
 
          public string TEXT_STOP
        {
            get { return ucTextStop.ucTextValue; }
        }
 
 
          public string ADRES_JOB
        {
            get { return ucAdresJob.ucTextValue; }
        }
 
          public string NAME_JOB
        {
            get { return ucNameJob.ucTextValue; }
        }
 
          public string NUM_PROT
        {
            get { return ucNum_Prot.ucTextValue; }
        }
 
          public DateTime DATE_PROT
        {
            get { return ucDate_Prot.ucDateValue; }
        }
 
 
        private void ucVidEdu_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }
 
        private void frmEditEducate_KeyDown(object sender, KeyEventArgs e)
        {
            // This works from any focused field because KeyPreview is set, so the form sees keys
            // first. On a modal dialog, Close with no DialogResult makes ShowDialog return Cancel.
            if (e.KeyCode == Keys.Escape) this.Close();
        }
 
        private void ucSpec_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }
 
        private void button3_Click(object sender, EventArgs e)
        {
 
        }
 
        private void cbUsePP_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
 
        }

            #region Windows Form Designer generated code

            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose( bool disposing )
            {
                  if( disposing && components != null )
                  {
                        components.Dispose();
                  }
                  // The child controls, owned through the Controls collections, are released here.
                  base.Dispose( disposing );
            }

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.panel3 = new System.Windows.Forms.Panel();
                this.button2 = new System.Windows.Forms.Button();
                this.button1 = new System.Windows.Forms.Button();
                this.ucAdresJob = new alvaVel.ucText();
                this.ucDate_Prot = new alvaVel.ucText();
                this.ucNum_Prot = new alvaVel.ucText();
                this.ucTextStop = new alvaVel.ucText();
                this.ucDateTD = new alvaVel.ucText();
                this.ucNumTD = new alvaVel.ucText();
                this.ucDateStop = new alvaVel.ucText();
                this.ucNameJob = new alvaVel.ucText();
                this.panel3.SuspendLayout();
                this.SuspendLayout();
                // 
                // panel3
                // 
                this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.panel3.Controls.Add(this.button2);
                this.panel3.Controls.Add(this.button1);
                this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.panel3.Location = new System.Drawing.Point(0, 281);
                this.panel3.Name = "panel3";
                this.panel3.Size = new System.Drawing.Size(695, 32);
                this.panel3.TabIndex = 6;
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
                // ucAdresJob
                // 
                this.ucAdresJob.Dock = System.Windows.Forms.DockStyle.Top;
                this.ucAdresJob.Location = new System.Drawing.Point(0, 120);
                this.ucAdresJob.MaximumSize = new System.Drawing.Size(2000, 24);
                this.ucAdresJob.MinimumSize = new System.Drawing.Size(150, 24);
                this.ucAdresJob.Name = "ucAdresJob";
                this.ucAdresJob.ParentControl = null;
                this.ucAdresJob.Size = new System.Drawing.Size(695, 24);
                this.ucAdresJob.TabIndex = 4;
                this.ucAdresJob.ucChanged = false;
                this.ucAdresJob.ucCheckOK = true;
                this.ucAdresJob.ucClearButton = false;
                this.ucAdresJob.ucDataType = xmlControl.euDataType.dtText;
                this.ucAdresJob.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
                this.ucAdresJob.ucDoubleValue = 0;
                this.ucAdresJob.ucIntValue = 0;
                this.ucAdresJob.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ucAdresJob.ucMask = "";
                this.ucAdresJob.ucNullable = true;
                this.ucAdresJob.ucOK = false;
                this.ucAdresJob.ucPassMask = false;
                this.ucAdresJob.ucReadOnly = false;
                this.ucAdresJob.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ucAdresJob.ucTextLabel = "Адрес  стажировки";
                this.ucAdresJob.ucTextValue = "";
                this.ucAdresJob.ucWidthLabel = 160;
                this.ucAdresJob.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
                // 
                // ucDate_Prot
                // 
                this.ucDate_Prot.Dock = System.Windows.Forms.DockStyle.Top;
                this.ucDate_Prot.Location = new System.Drawing.Point(0, 168);
                this.ucDate_Prot.MaximumSize = new System.Drawing.Size(2000, 24);
                this.ucDate_Prot.MinimumSize = new System.Drawing.Size(150, 24);
                this.ucDate_Prot.Name = "ucDate_Prot";
                this.ucDate_Prot.ParentControl = null;
                this.ucDate_Prot.Size = new System.Drawing.Size(695, 24);
                this.ucDate_Prot.TabIndex = 3;
                this.ucDate_Prot.ucChanged = false;
                this.ucDate_Prot.ucCheckOK = true;
                this.ucDate_Prot.ucClearButton = false;
                this.ucDate_Prot.ucDataType = xmlControl.euDataType.dtDate;
                this.ucDate_Prot.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
                this.ucDate_Prot.ucDoubleValue = 0;
                this.ucDate_Prot.ucIntValue = 0;
                this.ucDate_Prot.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ucDate_Prot.ucMask = "";
                this.ucDate_Prot.ucNullable = true;
                this.ucDate_Prot.ucOK = false;
                this.ucDate_Prot.ucPassMask = false;
                this.ucDate_Prot.ucReadOnly = false;
                this.ucDate_Prot.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ucDate_Prot.ucTextLabel = "Дата протокола";
                this.ucDate_Prot.ucTextValue = "";
                this.ucDate_Prot.ucWidthLabel = 160;
                this.ucDate_Prot.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
                // 
                // ucNum_Prot
                // 
                this.ucNum_Prot.Dock = System.Windows.Forms.DockStyle.Top;
                this.ucNum_Prot.Location = new System.Drawing.Point(0, 144);
                this.ucNum_Prot.MaximumSize = new System.Drawing.Size(2000, 24);
                this.ucNum_Prot.MinimumSize = new System.Drawing.Size(150, 24);
                this.ucNum_Prot.Name = "ucNum_Prot";
                this.ucNum_Prot.ParentControl = null;
                this.ucNum_Prot.Size = new System.Drawing.Size(695, 24);
                this.ucNum_Prot.TabIndex = 2;
                this.ucNum_Prot.ucChanged = false;
                this.ucNum_Prot.ucCheckOK = true;
                this.ucNum_Prot.ucClearButton = false;
                this.ucNum_Prot.ucDataType = xmlControl.euDataType.dtText;
                this.ucNum_Prot.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
                this.ucNum_Prot.ucDoubleValue = 0;
                this.ucNum_Prot.ucIntValue = 0;
                this.ucNum_Prot.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ucNum_Prot.ucMask = "";
                this.ucNum_Prot.ucNullable = true;
                this.ucNum_Prot.ucOK = false;
                this.ucNum_Prot.ucPassMask = false;
                this.ucNum_Prot.ucReadOnly = false;
                this.ucNum_Prot.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ucNum_Prot.ucTextLabel = "Номер протокола";
                this.ucNum_Prot.ucTextValue = "";
                this.ucNum_Prot.ucWidthLabel = 160;
                this.ucNum_Prot.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
                // 
                // ucTextStop
                // 
                this.ucTextStop.Dock = System.Windows.Forms.DockStyle.Top;
                this.ucTextStop.Location = new System.Drawing.Point(0, 96);
                this.ucTextStop.MaximumSize = new System.Drawing.Size(2000, 24);
                this.ucTextStop.MinimumSize = new System.Drawing.Size(150, 24);
                this.ucTextStop.Name = "ucTextStop";
                this.ucTextStop.ParentControl = null;
                this.ucTextStop.Size = new System.Drawing.Size(695, 24);
                this.ucTextStop.TabIndex = 7;
                this.ucTextStop.ucChanged = false;
                this.ucTextStop.ucCheckOK = true;
                this.ucTextStop.ucClearButton = false;
                this.ucTextStop.ucDataType = xmlControl.euDataType.dtText;
                this.ucTextStop.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
                this.ucTextStop.ucDoubleValue = 0;
                this.ucTextStop.ucIntValue = 0;
                this.ucTextStop.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ucTextStop.ucMask = "";
                this.ucTextStop.ucNullable = true;
                this.ucTextStop.ucOK = false;
                this.ucTextStop.ucPassMask = false;
                this.ucTextStop.ucReadOnly = false;
                this.ucTextStop.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ucTextStop.ucTextLabel = "Срок";
                this.ucTextStop.ucTextValue = "";
                this.ucTextStop.ucWidthLabel = 160;
                this.ucTextStop.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
                // 
                // ucDateTD
                // 
                this.ucDateTD.Dock = System.Windows.Forms.DockStyle.Top;
                this.ucDateTD.Location = new System.Drawing.Point(0, 48);
                this.ucDateTD.MaximumSize = new System.Drawing.Size(2000, 24);
                this.ucDateTD.MinimumSize = new System.Drawing.Size(150, 24);
                this.ucDateTD.Name = "ucDateTD";
                this.ucDateTD.ParentControl = null;
                this.ucDateTD.Size = new System.Drawing.Size(695, 24);
                this.ucDateTD.TabIndex = 1;
                this.ucDateTD.ucChanged = false;
                this.ucDateTD.ucCheckOK = true;
                this.ucDateTD.ucClearButton = false;
                this.ucDateTD.ucDataType = xmlControl.euDataType.dtDate;
                this.ucDateTD.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
                this.ucDateTD.ucDoubleValue = 0;
                this.ucDateTD.ucIntValue = 0;
                this.ucDateTD.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ucDateTD.ucMask = "";
                this.ucDateTD.ucNullable = true;
                this.ucDateTD.ucOK = false;
                this.ucDateTD.ucPassMask = false;
                this.ucDateTD.ucReadOnly = false;
                this.ucDateTD.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ucDateTD.ucTextLabel = "Дата ТД";
                this.ucDateTD.ucTextValue = "";
                this.ucDateTD.ucWidthLabel = 160;
                this.ucDateTD.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
                // 
                // ucNumTD
                // 
                this.ucNumTD.Dock = System.Windows.Forms.DockStyle.Top;
                this.ucNumTD.Location = new System.Drawing.Point(0, 24);
                this.ucNumTD.MaximumSize = new System.Drawing.Size(2000, 24);
                this.ucNumTD.MinimumSize = new System.Drawing.Size(150, 24);
                this.ucNumTD.Name = "ucNumTD";
                this.ucNumTD.ParentControl = null;
                this.ucNumTD.Size = new System.Drawing.Size(695, 24);
                this.ucNumTD.TabIndex = 8;
                this.ucNumTD.ucChanged = false;
                this.ucNumTD.ucCheckOK = true;
                this.ucNumTD.ucClearButton = false;
                this.ucNumTD.ucDataType = xmlControl.euDataType.dtText;
                this.ucNumTD.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
                this.ucNumTD.ucDoubleValue = 0;
                this.ucNumTD.ucIntValue = 0;
                this.ucNumTD.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ucNumTD.ucMask = "";
                this.ucNumTD.ucNullable = true;
                this.ucNumTD.ucOK = false;
                this.ucNumTD.ucPassMask = false;
                this.ucNumTD.ucReadOnly = false;
                this.ucNumTD.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ucNumTD.ucTextLabel = "Номер ТД";
                this.ucNumTD.ucTextValue = "";
                this.ucNumTD.ucWidthLabel = 160;
                this.ucNumTD.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
                // 
                // ucDateStop
                // 
                this.ucDateStop.Dock = System.Windows.Forms.DockStyle.Top;
                this.ucDateStop.Location = new System.Drawing.Point(0, 72);
                this.ucDateStop.MaximumSize = new System.Drawing.Size(2000, 24);
                this.ucDateStop.MinimumSize = new System.Drawing.Size(150, 24);
                this.ucDateStop.Name = "ucDateStop";
                this.ucDateStop.ParentControl = null;
                this.ucDateStop.Size = new System.Drawing.Size(695, 24);
                this.ucDateStop.TabIndex = 9;
                this.ucDateStop.ucChanged = false;
                this.ucDateStop.ucCheckOK = true;
                this.ucDateStop.ucClearButton = false;
                this.ucDateStop.ucDataType = xmlControl.euDataType.dtDate;
                this.ucDateStop.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
                this.ucDateStop.ucDoubleValue = 0;
                this.ucDateStop.ucIntValue = 0;
                this.ucDateStop.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ucDateStop.ucMask = "";
                this.ucDateStop.ucNullable = true;
                this.ucDateStop.ucOK = false;
                this.ucDateStop.ucPassMask = false;
                this.ucDateStop.ucReadOnly = false;
                this.ucDateStop.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ucDateStop.ucTextLabel = "Дата окончания";
                this.ucDateStop.ucTextValue = "";
                this.ucDateStop.ucWidthLabel = 160;
                this.ucDateStop.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
                // 
                // ucNameJob
                // 
                this.ucNameJob.Dock = System.Windows.Forms.DockStyle.Top;
                this.ucNameJob.Location = new System.Drawing.Point(0, 0);
                this.ucNameJob.MaximumSize = new System.Drawing.Size(2000, 24);
                this.ucNameJob.MinimumSize = new System.Drawing.Size(150, 24);
                this.ucNameJob.Name = "ucNameJob";
                this.ucNameJob.ParentControl = null;
                this.ucNameJob.Size = new System.Drawing.Size(695, 24);
                this.ucNameJob.TabIndex = 10;
                this.ucNameJob.ucChanged = false;
                this.ucNameJob.ucCheckOK = true;
                this.ucNameJob.ucClearButton = false;
                this.ucNameJob.ucDataType = xmlControl.euDataType.dtText;
                this.ucNameJob.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
                this.ucNameJob.ucDoubleValue = 0;
                this.ucNameJob.ucIntValue = 0;
                this.ucNameJob.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ucNameJob.ucMask = "";
                this.ucNameJob.ucNullable = true;
                this.ucNameJob.ucOK = false;
                this.ucNameJob.ucPassMask = false;
                this.ucNameJob.ucReadOnly = false;
                this.ucNameJob.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ucNameJob.ucTextLabel = "Организация";
                this.ucNameJob.ucTextValue = "";
                this.ucNameJob.ucWidthLabel = 160;
                this.ucNameJob.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
                // 
                // frmEditJobSt
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(695, 313);
                this.Controls.Add(this.ucDate_Prot);
                this.Controls.Add(this.ucNum_Prot);
                this.Controls.Add(this.ucAdresJob);
                this.Controls.Add(this.ucTextStop);
                this.Controls.Add(this.panel3);
                this.Controls.Add(this.ucDateStop);
                this.Controls.Add(this.ucDateTD);
                this.Controls.Add(this.ucNumTD);
                this.Controls.Add(this.ucNameJob);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.KeyPreview = true;
                this.Name = "frmEditJobSt";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Сведения о работе";
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditEducate_KeyDown);
                this.panel3.ResumeLayout(false);
                this.ResumeLayout(false);

            }

            #endregion

            /// <summary>
            /// ucDateTD, ucDateStop and ucDate_Prot get the date data type and are exchanged
            /// through ucDateValue; the other five are text and use ucTextValue.
            /// </summary>
            private alvaVel.ucText ucDateTD;
            private alvaVel.ucText ucNum_Prot;
            private alvaVel.ucText ucAdresJob;
            private Panel panel3;
            /// <summary>
            /// Its DialogResult of Cancel closes the dialog on click without a Click handler.
            /// </summary>
            private Button button2;
            /// <summary>
            /// Starts disabled as well, so Save cannot be pressed before validation has run.
            /// </summary>
            private Button button1;
            private alvaVel.ucText ucDate_Prot;
            private alvaVel.ucText ucTextStop;
            private alvaVel.ucText ucNumTD;
            private alvaVel.ucText ucDateStop;
            private alvaVel.ucText ucNameJob;

     }
}
