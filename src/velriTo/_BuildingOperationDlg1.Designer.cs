namespace velriTo
{
    partial class _BuildingOperationDlg1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_BuildingOperationDlg1));
            this.btnFinish = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nuCountC = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nuCountB = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nuCountPart = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.selObjProj = new velriTo._ctrlObjectProjectSelect();
            this.plTypeFlat = new System.Windows.Forms.Panel();
            this.rbFlat = new System.Windows.Forms.RadioButton();
            this.rbCarPlace = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuCountC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuCountB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuCountPart)).BeginInit();
            this.plTypeFlat.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFinish.Location = new System.Drawing.Point(340, 309);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(280, 23);
            this.btnFinish.TabIndex = 101;
            this.btnFinish.Text = "Закончить процедуру формирования ";
            this.btnFinish.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.plTypeFlat);
            this.groupBox1.Controls.Add(this.nuCountC);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.nuCountB);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.nuCountPart);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(622, 91);
            this.groupBox1.TabIndex = 103;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Объекты недвижимости";
            // 
            // nuCountC
            // 
            this.nuCountC.Location = new System.Drawing.Point(272, 66);
            this.nuCountC.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nuCountC.Name = "nuCountC";
            this.nuCountC.Size = new System.Drawing.Size(120, 20);
            this.nuCountC.TabIndex = 5;
            this.nuCountC.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(195, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Количество образуемых сооружений";
            // 
            // nuCountB
            // 
            this.nuCountB.Location = new System.Drawing.Point(272, 40);
            this.nuCountB.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nuCountB.Name = "nuCountB";
            this.nuCountB.Size = new System.Drawing.Size(120, 20);
            this.nuCountB.TabIndex = 3;
            this.nuCountB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Количество образуемых зданий";
            // 
            // nuCountPart
            // 
            this.nuCountPart.Location = new System.Drawing.Point(272, 14);
            this.nuCountPart.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nuCountPart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuCountPart.Name = "nuCountPart";
            this.nuCountPart.Size = new System.Drawing.Size(120, 20);
            this.nuCountPart.TabIndex = 1;
            this.nuCountPart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuCountPart.ValueChanged += new System.EventHandler(this.nuCountPart_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Количество образуемых объектов недвижимости";
            // 
            // selObjProj
            // 
            this.selObjProj.Dock = System.Windows.Forms.DockStyle.Top;
            this.selObjProj.ExistProjBtnText = "Перенести объекы в выбранный вариант проекта";
            this.selObjProj.Location = new System.Drawing.Point(4, 95);
            this.selObjProj.Name = "selObjProj";
            this.selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него объекты";
            this.selObjProj.ProjectType = kiCommonType.ALLProjectType.ptObject;
            this.selObjProj.Size = new System.Drawing.Size(622, 206);
            this.selObjProj.TabIndex = 100;
            this.selObjProj.ObjectProjectEvent += new velriTo.ObjectProjectEventHandler(this.selObjProj_ObjectProjectEvent);
            // 
            // plTypeFlat
            // 
            this.plTypeFlat.Controls.Add(this.rbCarPlace);
            this.plTypeFlat.Controls.Add(this.rbFlat);
            this.plTypeFlat.Location = new System.Drawing.Point(404, 14);
            this.plTypeFlat.Name = "plTypeFlat";
            this.plTypeFlat.Size = new System.Drawing.Size(212, 20);
            this.plTypeFlat.TabIndex = 6;
            // 
            // rbFlat
            // 
            this.rbFlat.AutoSize = true;
            this.rbFlat.Checked = true;
            this.rbFlat.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbFlat.Location = new System.Drawing.Point(0, 0);
            this.rbFlat.Name = "rbFlat";
            this.rbFlat.Size = new System.Drawing.Size(86, 20);
            this.rbFlat.TabIndex = 0;
            this.rbFlat.TabStop = true;
            this.rbFlat.Text = "Помещение";
            this.rbFlat.UseVisualStyleBackColor = true;
            // 
            // rbCarPlace
            // 
            this.rbCarPlace.AutoSize = true;
            this.rbCarPlace.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbCarPlace.Location = new System.Drawing.Point(86, 0);
            this.rbCarPlace.Name = "rbCarPlace";
            this.rbCarPlace.Size = new System.Drawing.Size(97, 20);
            this.rbCarPlace.TabIndex = 1;
            this.rbCarPlace.Text = "Машино-место";
            this.rbCarPlace.UseVisualStyleBackColor = true;
            // 
            // _BuildingOperationDlg1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 337);
            this.Controls.Add(this.selObjProj);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnFinish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_BuildingOperationDlg1";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ObjectOperationDlg4_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuCountC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuCountB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuCountPart)).EndInit();
            this.plTypeFlat.ResumeLayout(false);
            this.plTypeFlat.PerformLayout();
            this.ResumeLayout(false);

        }

        private _ctrlObjectProjectSelect selObjProj;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown nuCountPart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nuCountC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nuCountB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel plTypeFlat;
        private System.Windows.Forms.RadioButton rbCarPlace;
        private System.Windows.Forms.RadioButton rbFlat;
    }
}
