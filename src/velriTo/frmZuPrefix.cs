/*
 * A fixed dialog that edits the X and Y prefixes of an object set through Object before the form
 * loads. Load fills both boxes from the object, and each edit revalidates them, enabling Save only
 * when every non-empty box passes clsUsefunc.CheckNumber. Save sends both values to AddXYPrefix,
 * with an empty box counted as zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;



namespace velriTo
{
	public class frmZuPrefix : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set through Object before Load, since Load and Save use it without a null check.
		/// </summary>
		ALLObjectInfoItem curObject=null;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblPrefY;
		private System.Windows.Forms.Label lblPrefX;
		private System.Windows.Forms.TextBox tbPrefY;
		private System.Windows.Forms.TextBox tbPrefX;
		public ALLObjectInfoItem Object
		{
			set
			{
				curObject=value;
			}
		}
		private System.ComponentModel.IContainer components = null;

		public frmZuPrefix()
		{
			InitializeComponent();
		}

		private void CheckData()
		{

			bool t=true;
			string prefX=tbPrefX.Text;
			string prefY=tbPrefY.Text;

			double tt;
			// An empty box counts as valid, and its label color is reset because CheckNumber is
			// not called for it.
			if (prefX.Length!=0)
			{
				t&=clsUsefunc.CheckNumber(tbPrefX, lblPrefX, out tt);
			}
			else
			{
				lblPrefX.ForeColor=System.Drawing.SystemColors.ControlText;
			}

			if (prefY.Length!=0)
			{
				t&=clsUsefunc.CheckNumber(tbPrefY, lblPrefY, out tt);
			}
			else
			{
				lblPrefY.ForeColor=System.Drawing.SystemColors.ControlText;
			}

			btnSave.Enabled=t;
		}


		private void SelZuPrefix_Load(object sender, System.EventArgs e)
		{
			tbPrefX.Text=curObject.GetPrefixX();
			tbPrefY.Text=curObject.GetPrefixY();
			CheckData();
			// Save starts disabled until the user edits a box.
			btnSave.Enabled=false;
			// Clearing Modified after filling the boxes lets the first keystroke raise
			// ModifiedChanged.
			tbPrefX.Modified=false;
			tbPrefY.Modified=false;
		}

		private void tbPrefX_ModifiedChanged(object sender, System.EventArgs e)
		{
			// Resetting Modified re-arms the event, so every later edit revalidates and not just
			// the first one.
			tbPrefX.Modified=false;
			CheckData();
		}

		private void tbPrefY_ModifiedChanged(object sender, System.EventArgs e)
		{
			tbPrefY.Modified=false;
			CheckData();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{

			string prefX=tbPrefX.Text;
			string prefY=tbPrefY.Text;
			// For example, X "" and Y "2.5" call AddXYPrefix(0, 2.5).
			if (prefX.Length==0) prefX="0";
			if (prefY.Length==0) prefY="0";

			curObject.AddXYPrefix(Convert.ToDouble(prefX), Convert.ToDouble(prefY));
		
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblPrefY = new System.Windows.Forms.Label();
			this.lblPrefX = new System.Windows.Forms.Label();
			this.tbPrefY = new System.Windows.Forms.TextBox();
			this.tbPrefX = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new System.Drawing.Point(124, 47);
			this.btnSave.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "Сохранить";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(208, 47);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = " Отменить";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// lblPrefY
			// 
			this.lblPrefY.AutoSize = true;
			this.lblPrefY.Location = new System.Drawing.Point(156, 12);
			this.lblPrefY.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblPrefY.Name = "lblPrefY";
			this.lblPrefY.Size = new System.Drawing.Size(63, 13);
			this.lblPrefY.TabIndex = 17;
			this.lblPrefY.Text = "Префикс Y";
			// 
			// lblPrefX
			// 
			this.lblPrefX.AutoSize = true;
			this.lblPrefX.Location = new System.Drawing.Point(10, 12);
			this.lblPrefX.Name = "lblPrefX";
			this.lblPrefX.Size = new System.Drawing.Size(63, 13);
			this.lblPrefX.TabIndex = 18;
			this.lblPrefX.Text = "Префикс X";
			// 
			// tbPrefY
			// 
			this.tbPrefY.BackColor = System.Drawing.SystemColors.Window;
			this.tbPrefY.Location = new System.Drawing.Point(222, 9);
			this.tbPrefY.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.tbPrefY.Name = "tbPrefY";
			this.tbPrefY.Size = new System.Drawing.Size(61, 20);
			this.tbPrefY.TabIndex = 16;
			this.tbPrefY.ModifiedChanged += new System.EventHandler(this.tbPrefY_ModifiedChanged);
			// 
			// tbPrefX
			// 
			this.tbPrefX.BackColor = System.Drawing.SystemColors.Window;
			this.tbPrefX.Location = new System.Drawing.Point(78, 9);
			this.tbPrefX.Name = "tbPrefX";
			this.tbPrefX.Size = new System.Drawing.Size(61, 20);
			this.tbPrefX.TabIndex = 15;
			this.tbPrefX.ModifiedChanged += new System.EventHandler(this.tbPrefX_ModifiedChanged);
			// 
			// SelZuPrefix
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 78);
			this.Controls.Add(this.lblPrefY);
			this.Controls.Add(this.lblPrefX);
			this.Controls.Add(this.tbPrefY);
			this.Controls.Add(this.tbPrefX);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelZuPrefix";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Префиксы X и Y";
			this.Load += new System.EventHandler(this.SelZuPrefix_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
