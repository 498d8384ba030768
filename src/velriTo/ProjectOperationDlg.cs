/*
 * Hosts a _ctrlObjectProjectSelect control and passes its ObjectProjectEvent on to the virtual
 * OnProject, which subclasses override to do the work for the chosen or new variant. The File
 * setter also hands the case to the control, and Load throws if it was never set, then enables the
 * control's buttons and fills its list of existing variants.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Base of the operation dialogs that put a case's objects into a project variant: the
    /// variant chooser, the geometry option and the finish button. The dialog does its work in
    /// OnProject when a variant is chosen or added.
    /// </summary>
    public class ProjectOperationDlg : Form
    {
        private ALLFileInfoItem fii;
        protected _ctrlObjectProjectSelect selObjProj;
        protected CheckBox cbCopyGeometry;
        protected Button btnFinish;

        public ProjectOperationDlg()
        {
            InitializeComponent();
        }

        public ALLFileInfoItem File
        {
            set { fii = value; selObjProj.File = value; }
            get { return fii; }
        }

        protected virtual void OnProject(ALLProjectInfoItem pii, bool exist)
        {
        }

        private void selObjProj_ObjectProjectEvent(ALLProjectInfoItem pii, bool exist)
        {
            OnProject(pii, exist);
        }

        private void ProjectOperationDlg_Load(object sender, EventArgs e)
        {
            // File must be set before the dialog is shown.
            if (fii == null) throw new ArgumentNullException("Дело должно быть задано.");
            // Filling the variants on Load rather than in the constructor lets it use the File set
            // after construction.
            selObjProj.ButtonsEnabled = true;
            selObjProj.FillExistProjects();
        }

        private void InitializeComponent()
        {
            this.selObjProj = new velriTo._ctrlObjectProjectSelect();
            this.cbCopyGeometry = new System.Windows.Forms.CheckBox();
            this.btnFinish = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbCopyGeometry
            // 
            this.cbCopyGeometry.AutoSize = true;
            this.cbCopyGeometry.Checked = true;
            this.cbCopyGeometry.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCopyGeometry.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbCopyGeometry.Name = "cbCopyGeometry";
            this.cbCopyGeometry.Size = new System.Drawing.Size(556, 17);
            this.cbCopyGeometry.TabIndex = 0;
            this.cbCopyGeometry.Text = "Копировать пространственные данные";
            // 
            // selObjProj
            // 
            this.selObjProj.Dock = System.Windows.Forms.DockStyle.Top;
            this.selObjProj.ExistProjBtnText = "Перенести объекты в выбранный вариант проекта";
            this.selObjProj.Name = "selObjProj";
            this.selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него объекты";
            this.selObjProj.ProjectType = kiCommonType.ALLProjectType.OP_UNKNOWN;
            this.selObjProj.Size = new System.Drawing.Size(556, 206);
            this.selObjProj.TabIndex = 1;
            this.selObjProj.ObjectProjectEvent += new ObjectProjectEventHandler(this.selObjProj_ObjectProjectEvent);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFinish.Location = new System.Drawing.Point(303, 270);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(251, 23);
            this.btnFinish.TabIndex = 2;
            this.btnFinish.Text = "Закончить процедуру";
            // 
            // ProjectOperationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 300);
            this.Controls.Add(this.selObjProj);
            this.Controls.Add(this.cbCopyGeometry);
            this.Controls.Add(this.btnFinish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectOperationDlg";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ProjectOperationDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
