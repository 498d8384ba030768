/*
 * Top button bar for a building part's property page. It switches the part's file between view and
 * edit mode, and it moves between the part's points page and the owning object's parts list.
 * RefreshPage stores the part, and each handler and RefreshControlMode read it from curObjPart, so
 * no button can be used before the first RefreshPage. The handlers cast Parent to ctrlTabPage, so
 * this control must sit directly on such a page. After each change they ask that page to refresh.
 */
using System;
using System.Windows.Forms;

using kiCommonType;

namespace velriTo
{
    public partial class _ctrlBuildingBPartTopButtons : UserControl, IALLPropPage<ALLObjPartInfoItem>
    {
        /// <summary>
        /// Only RefreshPage sets this. Until then it is null.
        /// </summary>
        private ALLObjPartInfoItem curObjPart;

        #region Конструкторы
        /// <summary>
        /// Only the points button carries a page key. The parts button names its page directly.
        /// </summary>
        public _ctrlBuildingBPartTopButtons()
        {
            InitializeComponent();
            this.Dock = DockStyle.Top;

            rbPoints.Tag = "ObjectPoints";
        }
        #endregion

        #region Для реализации IALLPropPage<ALLObjPartInfoItem>
        ALLObjPartInfoItem IALLPropPage<ALLObjPartInfoItem>.CurZUDObject { get { return curObjPart; } }
        void IALLPropPage<ALLObjPartInfoItem>.RefreshPage(ALLObjPartInfoItem oii, object tag)
        {
            curObjPart = oii;
            // The tag must be non-null. "points" highlights boundary points.
            RefreshControlMode(tag.ToString());
        }
        #endregion

        #region Обработка событий формы
        private void rbModeView_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem curFile = curObjPart.FileParent;
            // Only a file in the csChecked state is checked in. In any other state the click does
            // nothing.
            if (curFile.dpCheckState == ALLFileCheckState.csChecked)
            {
                curFile.CheckIn();
                ctrlTabPage ctrlTP = (ctrlTabPage)this.Parent;
                ctrlTP.RefreshControl<ALLObjPartInfoItem>(this.curObjPart, null, false);
            }
        }

        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem curFile = curObjPart.FileParent;
            // Checkout is done only from the unchecked or updated state, so an already checked
            // file is not checked out again.
            if (curFile.dpCheckState == ALLFileCheckState.csUnChecked || curFile.dpCheckState == ALLFileCheckState.csUodated)
            {
                curFile.CheckOut();
                ctrlTabPage ctrlTP = (ctrlTabPage)this.Parent;
                ctrlTP.RefreshControl<ALLObjPartInfoItem>(this.curObjPart, null, false);
            }
        }
        #endregion

        #region Внетренние методы
        public void RefreshControlMode(string button)
        {
            // The mode buttons follow the file's check state: csChecked selects edit, and every
            // other state selects view.
            if (curObjPart.FileParent.dpCheckState == ALLFileCheckState.csChecked)
                rbModeEdit.Checked = true;
            else
                rbModeView.Checked = true;

            // Cleared first, so any tag other than "points" leaves no section highlighted.
            rbPoints.Checked = false;

            switch (button)
            {
                case "points":
                    rbPoints.Checked = true;
                    break;
            }
        }
        #endregion

        private void btnObjectParts_Click(object sender, EventArgs e)
        {
            ctrlTabPage ctrlTP = (ctrlTabPage)this.Parent;
            // The first key names the page to show, and the second names the top button bar shown
            // with it.
            ctrlTP.ChangeZUDControl("ObjectBParts", "ObjectBTopButtons");           
            // Goes back to the parts list of the owning object, with the building header.
            ctrlTP.RefreshControl<ALLObjectInfoItem>(curObjPart.Object, null, false);
        }

        private void rbPoints_Click(object sender, EventArgs e)
        {
            ctrlTabPage ctrlTP = (ctrlTabPage)this.Parent;
            ctrlTP.ChangeZUDControl((string)rbPoints.Tag, "ObjectBPartTopButtons");           
            // The "points" tag returns through RefreshPage to highlight this button.
            ctrlTP.RefreshControl<ALLObjPartInfoItem>(this.curObjPart, null, "points");
        }
    }
}
