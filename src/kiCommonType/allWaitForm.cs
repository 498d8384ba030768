/*
 * A fixed, always-on-top wait dialog with a message, a progress bar and a Cancel button. The
 * caller sets the text and progress through properties and polls WaitRun, which Cancel sets to
 * false before closing the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using allCommonTypeObmen;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace kiCommonType
{
	public class allWaitForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar pbWait;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		bool run = true;
		private System.Windows.Forms.Label lbWait;
		
		public allWaitForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public string WaitInfo
		{
			get {return lbWait.Text;}
			set{lbWait.Text = value;}
		}
		public int WaitValue
		{
			get {return pbWait.Value;}
			// ProgressBar throws ArgumentOutOfRangeException for a value outside its
			// Minimum..Maximum range, so set WaitMax before WaitValue.
			set{pbWait.Value = value;}
		}		
		
		public bool WaitRun
		{
			get {return run;}
			set{run = value;}
		}
		public int WaitMax
		{
			get{return pbWait.Maximum;}
			set{pbWait.Maximum = value;}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			run = false;
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.pbWait = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lbWait = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pbWait
			// 
			this.pbWait.Location = new System.Drawing.Point(3, 70);
			this.pbWait.Name = "pbWait";
			this.pbWait.Size = new System.Drawing.Size(305, 23);
			this.pbWait.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(208, 144);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Отменить";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lbWait
			// 
			this.lbWait.Location = new System.Drawing.Point(3, 3);
			this.lbWait.Name = "lbWait";
			this.lbWait.Size = new System.Drawing.Size(305, 64);
			this.lbWait.TabIndex = 2;
			this.lbWait.Text = "Выполняется операция...";
			this.lbWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// WaitForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(312, 171);
			this.Controls.Add(this.lbWait);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pbWait);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WaitForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Пожалуйста, подождите";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
	}
}
