namespace velriTo
{
    partial class _BuildingOperationDlg3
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_BuildingOperationDlg3));
            this.btnFinish = new System.Windows.Forms.Button();
            this.selObjProj = new velriTo._ctrlObjectProjectSelect();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFinish.Location = new System.Drawing.Point(340, 216);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(280, 23);
            this.btnFinish.TabIndex = 101;
            this.btnFinish.Text = "Закончить процедуру формирования ";
            this.btnFinish.UseVisualStyleBackColor = true;
            // 
            // selObjProj
            // 
            this.selObjProj.Dock = System.Windows.Forms.DockStyle.Top;
            this.selObjProj.ExistProjBtnText = "Перенести объекы в выбранный вариант проекта";
            this.selObjProj.Location = new System.Drawing.Point(4, 4);
            this.selObjProj.Name = "selObjProj";
            this.selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него объекты";
            this.selObjProj.ProjectType = kiCommonType.ALLProjectType.ptBuilding;
            this.selObjProj.Size = new System.Drawing.Size(622, 206);
            this.selObjProj.TabIndex = 100;
            this.selObjProj.ObjectProjectEvent += new velriTo.ObjectProjectEventHandler(this.selObjProj_ObjectProjectEvent);
            // 
            // _BuildingOperationDlg3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 244);
            this.Controls.Add(this.selObjProj);
            this.Controls.Add(this.btnFinish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_BuildingOperationDlg3";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ObjectOperationDlg4_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private velriTo._ctrlObjectProjectSelect selObjProj;
        private System.Windows.Forms.Button btnFinish;
    }
}
