/*
 * Small modal dialog that asks for a start date and an end date and hands them back as DateStart
 * and DateStop after ShowDialog. Both date controls share one change handler, which runs CheckData
 * so Select is enabled only while both dates pass their checks. The one-argument constructor sets
 * the end to the current moment and locks it; the bool value itself is never read. Escape closes
 * the form through KeyPreview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
	/// <summary>
	/// Summary description for frmSelectDatePeriod.
	/// </summary>
    public class frmSelectDatePeriod : System.Windows.Forms.Form
    {
        private alvaVel.ucTextDate ucDateStart;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Its TextChangedEvent is wired to the same handler as the start date.
        /// </summary>
        private alvaVel.ucTextDate ucDateEnd;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Conctructor
        /// </summary>
        public frmSelectDatePeriod()
        {
            // Leaves both dates editable, each starting at the 1 Jan 1901 designer default.
            InitializeComponent();
        }

        /// <summary>
        /// This overload fixes the end at DateTime.Now, time of day included, and locks it, so only
        /// the start date is picked.
        /// </summary>
        public frmSelectDatePeriod(bool onlystart)
        {
            InitializeComponent();
            ucDateEnd.ucDateValue = DateTime.Now;
            ucDateEnd.Enabled = false;
        }
        private void frmSelectDatePeriod_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Both dates must pass their checks. The &amp; still evaluates both sides.
        /// </summary>
        private void CheckData()
        {
            // The designer leaves Select enabled, so it stays available until the first change
            // runs this check.
            button1.Enabled = ucDateStart.GetOK() & ucDateEnd.GetOK();
        }

        /// <summary>
        /// Handles changes from both date controls.
        /// </summary>
        private void ucDateStart_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }
        
        
        #region Properties
        /// <summary>
        /// Until the user picks a date, this is the designer default of 1 Jan 1901.
        /// </summary>
        public DateTime DateStart
        {
            get { return ucDateStart.ucDateValue; }
        }
        /// <summary>
        /// In the locked-end case this carries the time of day, not midnight.
        /// </summary>
        public DateTime DateStop
        {
            get { return ucDateEnd.ucDateValue; }
        }

        #endregion


        /// <summary>
        /// Because of KeyPreview this sees Escape before any child control; closing a modal dialog
        /// this way returns Cancel.
        /// </summary>
        private void frmSelectDatePeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close(); 
        }
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is checked for null before it is disposed.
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
            this.ucDateEnd = new alvaVel.ucTextDate();
            this.ucDateStart = new alvaVel.ucTextDate();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 96);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(284, 25);
            this.panel3.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Dock = System.Windows.Forms.DockStyle.Right;
            this.button2.Location = new System.Drawing.Point(132, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Location = new System.Drawing.Point(207, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Выбрать";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ucDateEnd
            // 
            this.ucDateEnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateEnd.Location = new System.Drawing.Point(0, 24);
            this.ucDateEnd.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateEnd.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateEnd.Name = "ucDateEnd";
            this.ucDateEnd.Size = new System.Drawing.Size(284, 24);
            this.ucDateEnd.TabIndex = 2;
            this.ucDateEnd.ucChanged = false;
            this.ucDateEnd.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateEnd.ucNullable = true;
            this.ucDateEnd.ucOK = true;
            this.ucDateEnd.ucTextLabel = "Конечная дата";
            this.ucDateEnd.ucWidthLabel = 100;
            this.ucDateEnd.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDateStart_TextChangedEvent);
            // 
            // ucDateStart
            // 
            this.ucDateStart.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateStart.Location = new System.Drawing.Point(0, 0);
            this.ucDateStart.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateStart.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateStart.Name = "ucDateStart";
            this.ucDateStart.Size = new System.Drawing.Size(284, 24);
            this.ucDateStart.TabIndex = 0;
            this.ucDateStart.ucChanged = false;
            this.ucDateStart.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateStart.ucNullable = true;
            this.ucDateStart.ucOK = true;
            this.ucDateStart.ucTextLabel = "Начальная дата";
            this.ucDateStart.ucWidthLabel = 100;
            this.ucDateStart.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDateStart_TextChangedEvent);
            // 
            // frmSelectDatePeriod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 121);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucDateEnd);
            this.Controls.Add(this.ucDateStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmSelectDatePeriod";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор диапазона дат";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectDatePeriod_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectDatePeriod_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
