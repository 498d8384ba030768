/*
 * A toolbar for an object page whose buttons carry string tags naming page controls. Clicking a
 * section button asks the parent ctrlTabPage to switch to the control named by that tag, refreshes
 * it with the current object and marks the button checked. RefreshPage stores the object supplied
 * by the host, then RefreshControlMode sets the view/edit radio and enables buttons from that
 * object's state and its parent file. The mode radios check the parent file in or out and then
 * refresh the page. Parent must be a ctrlTabPage, and RefreshPage must run before any click,
 * because every handler dereferences curObject.
 */
using System;
using System.Windows.Forms;

using kiCommonType;
using aldeLia;


namespace velriTo
{
    public partial class ctrlBuildingBTopButtons : UserControl, IALLPropPage<ALLObjectInfoItem>
    {
        /// <summary>
        /// Null until RefreshPage assigns it; handlers and RefreshControlMode read it without a
        /// null check.
        /// </summary>
        private ALLObjectInfoItem curObject;

        public ctrlBuildingBTopButtons()
        {
            InitializeComponent();

            this.Dock = DockStyle.Top;

            curObject = null;

            // Each tag is the control key passed to ChangeZUDControl, either by btnMenu_Click
            // through the sender or by the project handlers.
            rbCommon.Tag = "ObjectB";
            rbParts.Tag = "ObjectBParts";
            rbPoints.Tag = "ObjectPoints";
            btnProject1.Tag = "Default";
            btnProject2.Tag = "ProjectObjects";
            rbMeazure.Tag = "ObjectMeazure";
            rbFlats.Tag = "ObjectBEZP";
            rbZUs.Tag = "BuildingParcelPoints";
            tsExplanation.Tag = "ObjectExplanation";

            this.rbFlats.Checked = false;
            this.rbCommon.Checked = true;
            this.rbPoints.Checked = false;
            this.rbParts.Checked = false;
            this.rbMeazure.Checked = false;
            this.rbZUs.Checked = false;
        }

        #region Для реализации IALLPropPage<ALLObjectInfoItem>
        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject{ get{ return curObject; } }
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;
            // A non-bool tag leaves the check marks as they are; true selects general info and
            // clears the others; false only unchecks rbCommon.
            if (tag is bool)
            {
                rbCommon.Checked = (bool)tag;
                if (rbCommon.Checked)
                {
                    this.rbPoints.Checked = false;
                    this.rbParts.Checked = false;
                    this.rbMeazure.Checked = false;
                    this.rbFlats.Checked = false;
                    this.rbZUs.Checked = false;
                    this.tsExplanation.Checked = false;
                }
            }

            // Runs on every refresh because the new object can have a different file state, type
            // or New flag.
            RefreshControlMode();
        }
        #endregion

        #region Обработка событий формы
        private void btnProject1_Click(object sender, EventArgs e)
        {
            ALLProjectInfoItem curProject = null;
            // Takes the object's own Project first and falls back to the linked Object's Project;
            // if neither exists, the click does nothing.
            if (curObject.Project!=null) curProject = curObject.Project;
            else if (curObject.Object != null) curProject = curObject.Object.Project;
            if (curProject != null)
            {
                ctrlTabPage ctrlTP = (ctrlTabPage)this.Parent;
                ctrlTP.ChangeZUDControl((string)btnProject1.Tag);
                // The project-list view gets the project's File, while btnProject2 passes the
                // project itself with curObject as an extra argument.
                ctrlTP.RefreshControl<ALLFileInfoItem>(curProject.File, null);

                rbCommon.Checked = true;
            }
        }

        private void btnProject2_Click(object sender, EventArgs e)
        {
            ALLProjectInfoItem curProject = null;
            if (curObject.Project != null) curProject = curObject.Project;
            else if (curObject.Object != null) curProject = curObject.Object.Project;
            if (curProject != null)
            {
                ctrlTabPage ctrlTP = (ctrlTabPage)this.Parent;
                ctrlTP.ChangeZUDControl((string)btnProject2.Tag);
                ctrlTP.RefreshControl<ALLProjectInfoItem>(curProject, null, curObject);

                rbCommon.Checked = true;
            }
        }

        private void rbModeView_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem curFile = curObject.FileParent;
            // Only a file in csChecked is checked in; any other state ignores the click.
            if (curFile.dpCheckState == ALLFileCheckState.csChecked)
            {
                curFile.CheckIn();
                ctrlTabPage ctrlTP = (ctrlTabPage)this.Parent;
                ctrlTP.RefreshControl<ALLObjectInfoItem>(this.curObject, null);
            }
        }

        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem curFile = curObject.FileParent;
            // Check-out is allowed only from csUnChecked or csUodated.
            if (curFile.dpCheckState == ALLFileCheckState.csUnChecked || curFile.dpCheckState == ALLFileCheckState.csUodated)
            {
                curFile.CheckOut();
                ctrlTabPage ctrlTP = (ctrlTabPage)this.Parent;
                ctrlTP.RefreshControl<ALLObjectInfoItem>(this.curObject, null);
            }
        }
        #endregion

        #region Внетренние методы / функции
        public void EnableProjectButton(bool bEnable)
        {
            gbProjectButtons.Visible = bEnable;
        }

        public void RefreshControlMode()
        {
            // The radio mirrors the file: csChecked shows edit mode, any other state shows view
            // mode.
            if (curObject.FileParent.dpCheckState == ALLFileCheckState.csChecked)
                rbModeEdit.Checked = true;
            else
                rbModeView.Checked = true;

            // An object with New set disables the project, flats, traverse and parts buttons.
            btnProject2.Enabled = btnProject1.Enabled = rbFlats.Enabled = rbMeazure.Enabled = !curObject.New;
            rbParts.Enabled = !curObject.New;
            rbPoints.Enabled = !curObject.New & (curObject.FileParent.flType != ALLFileType.ftCP);

            // The &= only narrows the earlier value: for example New false, File null and
            // otUncompleted keep it enabled, while otBuilding with File set disables it.
            rbMeazure.Enabled &= ((curObject.File == null) & ((curObject.objType == ALLObjectType.otBuilding) || (curObject.objType == ALLObjectType.otUncompleted) || (curObject.objType == ALLObjectType.otSuperBuilding)));
            // Visibility depends on type alone, so rbFlats can be visible yet disabled for a new
            // object.
            rbFlats.Visible = ((curObject.objType == ALLObjectType.otBuilding) || (curObject.objType == ALLObjectType.otSuperBuilding));
            rbZUs.Enabled = (curObject.FileParent.flType != ALLFileType.ftCP);

            // Enabled only for a saved object without its own File inside an ftExplanation file.
            tsExplanation.Enabled = curObject.FileParent.flType == ALLFileType.ftExplanation && curObject.File == null && !curObject.New;
        }

        /// <summary>
        /// Shared by every section button; the tag of the clicked button chooses which control is
        /// shown.
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            ToolStripButton curButton = (ToolStripButton)sender;
            ctrlTabPage ctrlTP = (ctrlTabPage)this.Parent;

            ctrlTP.ChangeZUDControl((string)curButton.Tag, "ObjectBTopButtons");
            ctrlTP.RefreshControl<ALLObjectInfoItem>(curObject, null);

            this.rbCommon.Checked = false;
            this.rbParts.Checked = false;
            this.rbPoints.Checked = false;
            this.rbMeazure.Checked = false;
            this.rbZUs.Checked = false;
            this.tsExplanation.Checked = false;

            curButton.Checked = true;            
        }
        #endregion
    }
}
