/*
 * Header strip for an object's tab page, holding the edit/view mode of the object's file, the
 * section buttons and two project buttons. RefreshPage stores the object and calls
 * RefreshControlMode, which sets the mode radio from the file's check state and shows only the
 * sections the host ctrlTabPage has. A section click asks the host to switch to the page named in
 * the button's Tag, refresh it with the object and then highlight that button. The project buttons
 * switch to project pages and move the highlight back to general data. Handlers cast Parent to
 * ctrlTabPage, so the control must sit directly on one.
 */
using System;
using System.Windows.Forms;
using aldeLia;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Header of a building (structure, unfinished object, room, parking space) on its tab page:
    /// the view/edit mode of the case, the sections of the object and the way back to the
    /// project. Each section button's Tag is the page name it opens; sections the tab page
    /// lacks are hidden.
    /// </summary>
    public class ctrlBuildingTopButtons : UserControl, IALLPropPage<ALLObjectInfoItem>
    {
        /// <summary>
        /// Set by RefreshPage and read by every handler and by RefreshControlMode, so RefreshPage
        /// must run before any of them.
        /// </summary>
        private ALLObjectInfoItem curObject;

        private Panel panel1;
        private GroupBox gbMode;
        private RadioButton rbModeEdit;
        private RadioButton rbModeView;
        private ToolStrip gbProjectButtons;
        private ToolStripButton btnProject1;
        private ToolStripButton btnProject2;
        private ToolStrip toolStrip1;
        private ToolStripButton rbCommon;
        private ToolStripButton rbSegments;
        private ToolStripButton rbPoints;
        private ToolStripButton rbZUs;
        private ToolStripButton rbProjection;
        private ToolStripButton rbParts;
        private ToolStripButton rbMeazure;
        private ToolStripButton rbFlats;
        private ToolStripButton rbSubject;

        public ctrlBuildingTopButtons()
        {
            InitializeComponent();

            Dock = DockStyle.Top;

            // Tags are the page names passed to the host's HasZUDControl and ChangeZUDControl, and
            // must match them.
            rbCommon.Tag = "Object";
            rbSegments.Tag = "ObjectSegments";
            rbPoints.Tag = "ObjectPoints";
            rbZUs.Tag = "BuildingParcelPoints";
            rbProjection.Tag = "BuildingProjectionPoints";
            rbParts.Tag = "ObjectParts";
            rbMeazure.Tag = "ObjectMeazure";
            rbFlats.Tag = "ObjectEZP";
            rbSubject.Tag = "BuildingSubject";
            btnProject1.Tag = "Default";
            btnProject2.Tag = "ProjectObjects";

            rbCommon.Checked = true;
        }

        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject { get { return curObject; } }

        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;
            // A bool tag of true brings the highlight back to general data.
            if (tag is bool && (bool)tag) CheckSection(rbCommon);
            RefreshControlMode();
        }

        public void EnableProjectButton(bool bEnable)
        {
            gbProjectButtons.Visible = bEnable;
        }

        /// <summary>
        /// Takes the object's own project, else the project of its parent Object. It is null when
        /// neither exists, and the project buttons then do nothing.
        /// </summary>
        private ALLProjectInfoItem CurProject
        {
            get
            {
                if (curObject.Project != null) return curObject.Project;
                if (curObject.Object != null) return curObject.Object.Project;
                return null;
            }
        }

        /// <summary>
        /// The highlight is kept by hand, so the given button ends up checked and every other
        /// section button is cleared.
        /// </summary>
        private void CheckSection(ToolStripButton button)
        {
            foreach (ToolStripItem item in toolStrip1.Items)
                if (item is ToolStripButton) ((ToolStripButton)item).Checked = item == button;
        }

        public void RefreshControlMode()
        {
            // A checked-out file (csChecked) means edit mode, and every other state shows view
            // mode.
            if (curObject.FileParent.dpCheckState == ALLFileCheckState.csChecked)
                rbModeEdit.Checked = true;
            else
                rbModeView.Checked = true;

            ctrlTabPage ctrlTP = Parent as ctrlTabPage;
            foreach (ToolStripItem item in toolStrip1.Items)
            {
                // Without a ctrlTabPage host, every section is shown.
                item.Visible = ctrlTP == null || ctrlTP.HasZUDControl((string)item.Tag);
                // A new object has only its general data until it is saved.
                item.Enabled = item == rbCommon || !curObject.New;
            }
            btnProject1.Enabled = btnProject2.Enabled = !curObject.New;
            // &= keeps the section hidden when the host lacks it; rooms are offered only for
            // otBuilding and otSuperBuilding.
            rbFlats.Visible &= curObject.objType == ALLObjectType.otBuilding || curObject.objType == ALLObjectType.otSuperBuilding;
            // Likewise stays disabled for a new object, and is disabled whenever File is set.
            rbMeazure.Enabled &= curObject.File == null;
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            ToolStripButton curButton = (ToolStripButton)sender;
            ctrlTabPage ctrlTP = (ctrlTabPage)Parent;
            // The second argument names this header page for the host. The new page is refreshed
            // with the current object before the highlight moves.
            ctrlTP.ChangeZUDControl((string)curButton.Tag, "ObjectTopButtons");
            ctrlTP.RefreshControl<ALLObjectInfoItem>(curObject, null);
            CheckSection(curButton);
        }

        private void btnProject1_Click(object sender, EventArgs e)
        {
            ALLProjectInfoItem prj = CurProject;
            if (prj == null) return;
            ctrlTabPage ctrlTP = (ctrlTabPage)Parent;
            // Opens the Default page with the project's file rather than the project itself.
            ctrlTP.ChangeZUDControl((string)btnProject1.Tag);
            ctrlTP.RefreshControl<ALLFileInfoItem>(prj.File, null);
            CheckSection(rbCommon);
        }

        private void btnProject2_Click(object sender, EventArgs e)
        {
            ALLProjectInfoItem prj = CurProject;
            if (prj == null) return;
            ctrlTabPage ctrlTP = (ctrlTabPage)Parent;
            ctrlTP.ChangeZUDControl((string)btnProject2.Tag);
            ctrlTP.RefreshControl<ALLProjectInfoItem>(prj, null, curObject);
            CheckSection(rbCommon);
        }

        private void rbModeView_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem curFile = curObject.FileParent;
            // Only a checked-out file is checked in; in any other state the click leaves the file
            // as it is.
            if (curFile.dpCheckState == ALLFileCheckState.csChecked)
            {
                curFile.CheckIn();
                ((ctrlTabPage)Parent).RefreshControl<ALLObjectInfoItem>(curObject, null);
            }
        }

        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem curFile = curObject.FileParent;
            // Check-out starts from csUnChecked or csUodated, and the page is refreshed afterwards
            // so its controls follow the new state.
            if (curFile.dpCheckState == ALLFileCheckState.csUnChecked || curFile.dpCheckState == ALLFileCheckState.csUodated)
            {
                curFile.CheckOut();
                ((ctrlTabPage)Parent).RefreshControl<ALLObjectInfoItem>(curObject, null);
            }
        }

        private ToolStripButton NewSection(string name, string text)
        {
            ToolStripButton b = new ToolStripButton();
            b.DisplayStyle = ToolStripItemDisplayStyle.Text;
            b.Name = name;
            b.Text = text;
            // All section buttons share btnMenu_Click, which tells them apart by sender and Tag.
            b.Click += new EventHandler(btnMenu_Click);
            return b;
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.gbProjectButtons = new System.Windows.Forms.ToolStrip();
            this.btnProject1 = new System.Windows.Forms.ToolStripButton();
            this.btnProject2 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.rbCommon = NewSection("rbCommon", "Общие сведения");
            this.rbSegments = NewSection("rbSegments", "Контур");
            this.rbPoints = NewSection("rbPoints", "Характерные точки");
            this.rbZUs = NewSection("rbZUs", "Земельные участки");
            this.rbProjection = NewSection("rbProjection", "Проекция");
            this.rbParts = NewSection("rbParts", "Части");
            this.rbMeazure = NewSection("rbMeazure", "Ходы");
            this.rbFlats = NewSection("rbFlats", "Помещения");
            this.rbSubject = NewSection("rbSubject", "Правообладатели");
            this.panel1.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.gbProjectButtons.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbMode);
            this.panel1.Controls.Add(this.gbProjectButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(814, 40);
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.rbModeEdit);
            this.gbMode.Controls.Add(this.rbModeView);
            this.gbMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbMode.Name = "gbMode";
            this.gbMode.Text = "Режим работы";
            this.rbModeEdit.Location = new System.Drawing.Point(110, 15);
            this.rbModeEdit.Name = "rbModeEdit";
            this.rbModeEdit.Size = new System.Drawing.Size(120, 20);
            this.rbModeEdit.Text = "Редактирование";
            this.rbModeEdit.Click += new System.EventHandler(this.rbModeEdit_Click);
            this.rbModeView.Location = new System.Drawing.Point(10, 15);
            this.rbModeView.Name = "rbModeView";
            this.rbModeView.Size = new System.Drawing.Size(90, 20);
            this.rbModeView.Text = "Просмотр";
            this.rbModeView.Click += new System.EventHandler(this.rbModeView_Click);
            // 
            // gbProjectButtons
            // 
            this.gbProjectButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbProjectButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.gbProjectButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnProject1, this.btnProject2 });
            this.gbProjectButtons.Name = "gbProjectButtons";
            this.btnProject1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProject1.Name = "btnProject1";
            this.btnProject1.Text = "Варианты проекта";
            this.btnProject1.Click += new System.EventHandler(this.btnProject1_Click);
            this.btnProject2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProject2.Name = "btnProject2";
            this.btnProject2.Text = "Объекты проекта";
            this.btnProject2.Click += new System.EventHandler(this.btnProject2_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rbCommon, this.rbSegments, this.rbPoints, this.rbZUs, this.rbProjection,
            this.rbParts, this.rbMeazure, this.rbFlats, this.rbSubject});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(814, 25);
            // 
            // ctrlBuildingTopButtons
            // 
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "ctrlBuildingTopButtons";
            this.Size = new System.Drawing.Size(814, 66);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbMode.ResumeLayout(false);
            this.gbProjectButtons.ResumeLayout(false);
            this.gbProjectButtons.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
