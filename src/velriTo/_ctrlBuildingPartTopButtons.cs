/*
 * Shows the header of one part on the tab page: two radio buttons mirror the check state of the
 * part's file, and toolbar buttons move the tab to the owning object's parts or to the part's
 * points. Clicking a mode checks the file in or out and reloads the page. Navigation first swaps
 * the tab's controls with ChangeZUDControl and only then hands them the object with
 * RefreshControl.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Header of a part of a building on its tab page: the view/edit mode of the case, the way
    /// back to the object's parts and the part's points.
    /// </summary>
    public class _ctrlBuildingPartTopButtons : UserControl, IALLPropPage<ALLObjPartInfoItem>
    {
        /// <summary>
        /// Set only by RefreshPage, and every handler reads it, so no button works before the first
        /// refresh.
        /// </summary>
        private ALLObjPartInfoItem curObjPart;

        private Panel panel1;
        private GroupBox gbMode;
        private RadioButton rbModeEdit;
        private RadioButton rbModeView;
        private ToolStrip toolStrip1;
        private ToolStripButton btnObjectParts;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton rbPoints;

        public _ctrlBuildingPartTopButtons()
        {
            InitializeComponent();
            this.Dock = DockStyle.Top;

            // This is the control name that rbPoints_Click passes to ChangeZUDControl.
            rbPoints.Tag = "ObjectPoints";
        }

        ALLObjPartInfoItem IALLPropPage<ALLObjPartInfoItem>.CurZUDObject { get { return curObjPart; } }

        void IALLPropPage<ALLObjPartInfoItem>.RefreshPage(ALLObjPartInfoItem oii, object tag)
        {
            curObjPart = oii;
            // "points" highlights boundary points; any other tag leaves no section highlighted.
            RefreshControlMode(tag == null ? string.Empty : tag.ToString());
        }

        public void RefreshControlMode(string button)
        {
            // Only csChecked shows edit mode; csUnChecked, csUodated and any other state show view
            // mode.
            if (curObjPart.FileParent.dpCheckState == ALLFileCheckState.csChecked)
                rbModeEdit.Checked = true;
            else
                rbModeView.Checked = true;
            rbPoints.Checked = button == "points";
        }

        private void rbModeView_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem curFile = curObjPart.FileParent;
            // Nothing happens unless the file is checked out; the refresh passes tag false, which
            // reaches RefreshControlMode as "False", so no section stays highlighted.
            if (curFile.dpCheckState == ALLFileCheckState.csChecked)
            {
                curFile.CheckIn();
                ((ctrlTabPage)Parent).RefreshControl<ALLObjPartInfoItem>(curObjPart, null, false);
            }
        }

        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem curFile = curObjPart.FileParent;
            // A file in either csUnChecked or csUodated may be checked out; a file that is already
            // checked out is left as it is.
            if (curFile.dpCheckState == ALLFileCheckState.csUnChecked || curFile.dpCheckState == ALLFileCheckState.csUodated)
            {
                curFile.CheckOut();
                ((ctrlTabPage)Parent).RefreshControl<ALLObjPartInfoItem>(curObjPart, null, false);
            }
        }

        private void btnObjectParts_Click(object sender, EventArgs e)
        {
            ctrlTabPage ctrlTP = (ctrlTabPage)Parent;
            ctrlTP.ChangeZUDControl("ObjectParts", "ObjectTopButtons");
            // Goes back to the parts list of the owning object, with the building header.
            ctrlTP.RefreshControl<ALLObjectInfoItem>(curObjPart.Object, null, false);
        }

        private void rbPoints_Click(object sender, EventArgs e)
        {
            ctrlTabPage ctrlTP = (ctrlTabPage)Parent;
            ctrlTP.ChangeZUDControl((string)rbPoints.Tag, "ObjectPartTopButtons");
            ctrlTP.RefreshControl<ALLObjPartInfoItem>(curObjPart, null, "points");
        }

        /// <summary>
        /// The mode radios are wired through Click rather than CheckedChanged, so setting Checked
        /// in RefreshControlMode never starts a check-in or check-out.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnObjectParts = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.rbPoints = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbMode);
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
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnObjectParts, this.toolStripSeparator4, this.rbPoints });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(814, 25);
            this.btnObjectParts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnObjectParts.Name = "btnObjectParts";
            this.btnObjectParts.Text = "Части";
            this.btnObjectParts.Click += new System.EventHandler(this.btnObjectParts_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.rbPoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.rbPoints.Name = "rbPoints";
            this.rbPoints.Text = "Межевые точки";
            this.rbPoints.Click += new System.EventHandler(this.rbPoints_Click);
            // 
            // _ctrlBuildingPartTopButtons
            // 
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "_ctrlBuildingPartTopButtons";
            this.Size = new System.Drawing.Size(814, 66);
            this.panel1.ResumeLayout(false);
            this.gbMode.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
