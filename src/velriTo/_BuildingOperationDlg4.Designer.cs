namespace velriTo
{
	partial class _BuildingOperationDlg4
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose ( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent ( )
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_BuildingOperationDlg4));
			this.btnFinish = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.nuCountPart = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.selObjProj = new velriTo._ctrlObjectProjectSelect();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuCountPart)).BeginInit();
			this.SuspendLayout();
			// 
			// btnFinish
			// 
			this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnFinish.Location = new System.Drawing.Point(340, 301);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(280, 23);
			this.btnFinish.TabIndex = 101;
			this.btnFinish.Text = "Закончить процедуру формирования части";
			this.btnFinish.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.nuCountPart);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(622, 64);
			this.groupBox1.TabIndex = 103;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Части объекта недвижимости";
			// 
			// nuCountPart
			// 
			this.nuCountPart.Location = new System.Drawing.Point(316, 27);
			this.nuCountPart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nuCountPart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nuCountPart.Name = "nuCountPart";
			this.nuCountPart.Size = new System.Drawing.Size(120, 20);
			this.nuCountPart.TabIndex = 1;
			this.nuCountPart.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nuCountPart.ValueChanged += new System.EventHandler(this.nuCountPart_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(291, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Количество образуемых частей объекта недвижимости";
			// 
			// selObjProj
			// 
			this.selObjProj.Dock = System.Windows.Forms.DockStyle.Top;
			this.selObjProj.ExistProjBtnText = "Перенести ЗУ, в котором формируется ЧЗУ в выбранный вариант проекта";
			this.selObjProj.Location = new System.Drawing.Point(4, 68);
			this.selObjProj.Name = "selObjProj";
			this.selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него ЗУ с формируемым ЧЗУ";
			this.selObjProj.ProjectType = kiCommonType.ALLProjectType.Object;
			this.selObjProj.Size = new System.Drawing.Size(622, 206);
			this.selObjProj.TabIndex = 100;
			this.selObjProj.ObjectProjectEvent += new velriTo.ObjectProjectEventHandler(this.selObjProj_ObjectProjectEvent);
			// 
			// _BuildingOperationDlg4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(630, 329);
			this.Controls.Add(this.selObjProj);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnFinish);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_BuildingOperationDlg4";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.ObjectOperationDlg4_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuCountPart)).EndInit();
			this.ResumeLayout(false);
		}

		private _ctrlObjectProjectSelect selObjProj;
		private System.Windows.Forms.Button btnFinish;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown nuCountPart;
		private System.Windows.Forms.Label label1;
	}
}
