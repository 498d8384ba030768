namespace velriTo
{
	partial class _ctrlParcelPartTopButtons
	{
		/// <summary> 
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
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

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlParcelPartTopButtons));
			this.gbMode = new System.Windows.Forms.GroupBox();
			this.rbModeEdit = new System.Windows.Forms.RadioButton();
			this.rbModeView = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnObjectParts = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.rbSegments = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.rbPoints = new System.Windows.Forms.ToolStripButton();
			this.gbMode.SuspendLayout();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbMode
			// 
			this.gbMode.Controls.Add(this.rbModeEdit);
			this.gbMode.Controls.Add(this.rbModeView);
			this.gbMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gbMode.Location = new System.Drawing.Point(0, 0);
			this.gbMode.Margin = new System.Windows.Forms.Padding(2);
			this.gbMode.Name = "gbMode";
			this.gbMode.Padding = new System.Windows.Forms.Padding(2);
			this.gbMode.Size = new System.Drawing.Size(504, 40);
			this.gbMode.TabIndex = 36;
			this.gbMode.TabStop = false;
			this.gbMode.Text = "Режим работы";
			// 
			// rbModeEdit
			// 
			this.rbModeEdit.AutoSize = true;
			this.rbModeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.rbModeEdit.Location = new System.Drawing.Point(98, 15);
			this.rbModeEdit.Margin = new System.Windows.Forms.Padding(2);
			this.rbModeEdit.Name = "rbModeEdit";
			this.rbModeEdit.Size = new System.Drawing.Size(109, 17);
			this.rbModeEdit.TabIndex = 0;
			this.rbModeEdit.TabStop = true;
			this.rbModeEdit.Text = "Редактирование";
			this.rbModeEdit.UseVisualStyleBackColor = true;
			this.rbModeEdit.Click += new System.EventHandler(this.rbModeEdit_Click);
			// 
			// rbModeView
			// 
			this.rbModeView.AutoSize = true;
			this.rbModeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.rbModeView.Location = new System.Drawing.Point(4, 15);
			this.rbModeView.Margin = new System.Windows.Forms.Padding(2);
			this.rbModeView.Name = "rbModeView";
			this.rbModeView.Size = new System.Drawing.Size(76, 17);
			this.rbModeView.TabIndex = 0;
			this.rbModeView.TabStop = true;
			this.rbModeView.Text = "Просмотр";
			this.rbModeView.UseVisualStyleBackColor = true;
			this.rbModeView.Click += new System.EventHandler(this.rbModeView_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.gbMode);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(504, 40);
			this.panel1.TabIndex = 37;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnObjectParts,
            this.toolStripSeparator4,
            this.rbPoints,
            this.toolStripSeparator5,
            this.rbSegments,
            this.toolStripSeparator6});
			this.toolStrip1.Location = new System.Drawing.Point(0, 40);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(504, 25);
			this.toolStrip1.TabIndex = 38;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnObjectParts
			// 
			this.btnObjectParts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnObjectParts.Image = ((System.Drawing.Image)(resources.GetObject("btnObjectParts.Image")));
			this.btnObjectParts.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnObjectParts.Name = "btnObjectParts";
			this.btnObjectParts.Size = new System.Drawing.Size(43, 22);
			this.btnObjectParts.Text = "Части";
			this.btnObjectParts.Click += new System.EventHandler(this.btnObjectParts_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// rbSegments
			// 
			this.rbSegments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.rbSegments.Image = ((System.Drawing.Image)(resources.GetObject("rbSegments.Image")));
			this.rbSegments.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.rbSegments.Name = "rbSegments";
			this.rbSegments.Size = new System.Drawing.Size(98, 22);
			this.rbSegments.Text = "Отрезки границ";
			this.rbSegments.Click += new System.EventHandler(this.rbSegments_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// rbPoints
			// 
			this.rbPoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.rbPoints.Image = ((System.Drawing.Image)(resources.GetObject("rbPoints.Image")));
			this.rbPoints.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.rbPoints.Name = "rbPoints";
			this.rbPoints.Size = new System.Drawing.Size(99, 22);
			this.rbPoints.Text = "Межевые точки";
			this.rbPoints.Click += new System.EventHandler(this.rbPoints_Click);
			// 
			// ObjectPartTopButtons
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.panel1);
			this.Name = "ObjectPartTopButtons";
			this.Size = new System.Drawing.Size(504, 65);
			this.gbMode.ResumeLayout(false);
			this.gbMode.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion      

		#region Элементы
		private System.Windows.Forms.GroupBox gbMode;
		private System.Windows.Forms.RadioButton rbModeEdit;
		private System.Windows.Forms.RadioButton rbModeView;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnObjectParts;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton rbPoints;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton rbSegments;
		#endregion
	}
}
