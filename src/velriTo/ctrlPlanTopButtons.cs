/*
 * Serves as the top button bar for the current ALLObjectInfoItem, which it stores when RefreshPage
 * is called. Its menu and project buttons ask the parent ctrlTabPage to switch the shown controls
 * by tag strings, then refresh them with the object, its project or the project's file. The view
 * and edit radio buttons check the object's parent file in or out and refresh the page.
 * RefreshPage must run before any handler or RefreshControlMode, because they dereference
 * curObject, which starts as null. The control assumes its Parent is a ctrlTabPage.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class ctrlPlanTopButtons : UserControl,IALLPropPage<ALLObjectInfoItem>
    {
        /// <summary>
        /// Set only by RefreshPage; null until that call.
        /// </summary>
        private ALLObjectInfoItem curObject;

        public ctrlPlanTopButtons()
        {
            InitializeComponent();
            this.Dock = DockStyle.Top;

            curObject = null;

            // These tags are the control names passed to ChangeZUDControl by btnMenu_Click and the
            // project buttons.
            rbCommon.Tag = "Object";
            rbPoints.Tag = "ObjectPoints";
            rbSegments.Tag = "ObjectSegments";

            btnProject1.Tag = "Default";
            btnProject2.Tag = "ProjectObjects";

            // The common-info button starts as the only checked menu button.
            rbCommon.Checked = true;
            rbPoints.Checked = false;
            rbSegments.Checked = false;
        }

        #region IDesctopObjectProp Members

        /// <summary>
        /// Текущий кадастровый объект
        /// </summary>
        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
        {
            get
            {
                return curObject;
            }
        }

        /// <summary>
        /// Обновить информацию на панели 
        /// </summary>
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;

            // A bool tag sets the common-info button; true also clears the other two so only one
            // stays checked, while false leaves them unchanged. Any other tag leaves all three as
            // they are.
            if(tag is bool)
            {
                rbCommon.Checked = (bool)tag;
                if (rbCommon.Checked)
                {
                    rbPoints.Checked = false;
                    rbSegments.Checked = false;
                }
            }

            RefreshControlMode();
        }
        #endregion

        #region TopButtons

        /// <summary>
        /// Показать список проектов
        /// </summary>
        private void btnProject1_Click(object sender, EventArgs e)
        {
            // The project comes from the object itself, or else from its Object's project; with
            // neither, the click does nothing.
            ALLProjectInfoItem pii = null;
            if (curObject.Project != null) pii = curObject.Project;
            else if (curObject.Object != null) pii = curObject.Object.Project;

            if (pii != null)
            {
                ctrlTabPage tc = (ctrlTabPage)this.Parent;
                // Shows only the "Default" control, then refreshes it with the project's file.
                tc.ChangeZUDControl(new string[] { (string)btnProject1.Tag });
                tc.RefreshControl<ALLFileInfoItem>(pii.File, null, null);

                rbCommon.Checked = true;
            }
        }

        /// <summary>
        /// Показать объекты проекта
        /// </summary>
        private void btnProject2_Click(object sender, EventArgs e)
        {
            ALLProjectInfoItem pii = null;
            if (curObject.Project != null) pii = curObject.Project;
            else if (curObject.Object != null) pii = curObject.Object.Project;

            if (pii != null)
            {
                ctrlTabPage tc = (ctrlTabPage)this.Parent;
                // Unlike btnProject1, the current object is passed as the third argument along
                // with the project.
                tc.ChangeZUDControl(new string[] { (string)btnProject2.Tag });
                tc.RefreshControl<ALLProjectInfoItem>(pii, null, curObject);

                rbCommon.Checked = true;
            }
        }

        /// <summary>
        /// Просмотр файла
        /// </summary>
        private void rbModeView_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem fi = curObject.FileParent;
            // Only a checked-out file is checked in; in any other state the click changes nothing.
            if (fi.dpCheckState == ALLFileCheckState.fcsCheckOut)
            {
                fi.CheckIn();
                ctrlTabPage tc = (ctrlTabPage)this.Parent;
                tc.RefreshControl<ALLObjectInfoItem>(curObject, null, null);
            }
        }

        // Редактирование файла
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem fi = curObject.FileParent;
            // Checkout happens only from fcsNone or fcsCheckIn, so a file that is already checked
            // out is left alone.
            if (fi.dpCheckState == ALLFileCheckState.fcsNone || fi.dpCheckState == ALLFileCheckState.fcsCheckIn)
            {
                fi.CheckOut();
                ctrlTabPage tc = (ctrlTabPage)this.Parent;
                tc.RefreshControl<ALLObjectInfoItem>(curObject, null, null);
            }
        }

        /// <summary>
        /// Показать или скрыть кнопки проектов
        /// </summary>
        public void EnableProjectButton(bool bEnable)
        {
            gbProjectButtons.Visible = bEnable;
        }

        /// <summary>
        /// Обновить информацичю о доступности кнопок
        /// </summary>
        public void RefreshControlMode()
        {
            // Edit is selected only for a checked-out file; every other state selects view.
            if (curObject.FileParent.dpCheckState == ALLFileCheckState.fcsCheckOut) rbModeEdit.Checked = true;
            else rbModeView.Checked = true;

            bool bChek = false;
            // For a new object, the project, points and segments buttons are all disabled.
            btnProject1.Enabled = btnProject2.Enabled = !((ALLBaseInfoItem)curObject).New;
            rbPoints.Enabled = rbSegments.Enabled = (!bChek) && (!((ALLBaseInfoItem)curObject).New);
        }

        /// <summary>
        /// Получить погрешность определения площади
        /// </summary>
        public static double GetDeltaSquare(ALLObjectInfoItem obj, double square)
        {            
            // The result is 3.5 * sqrt(square) * obj.mtError; for example, a square of 100 with an
            // mtError of 0.1 gives 3.5 * 10 * 0.1 = 3.5. A square of double.MinValue means no area
            // and is returned unchanged.
            double mtKoef = 5;
            double ret = double.MinValue;
            mtKoef = obj.mtError;

            if (square != double.MinValue) ret = 3.50 * Math.Sqrt(square) * mtKoef;

            return ret;
        }

        /// <summary>
        /// Обработка по нажатию кнопок меню
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            // Shared by the common, points and segments buttons: the sender's Tag picks the
            // control shown together with "ObjectTopButtons", and the clicked button then becomes
            // the only checked one.
            ToolStripButton tb = (ToolStripButton)sender;
            ctrlTabPage tc = (ctrlTabPage)this.Parent;

            tc.ChangeZUDControl(new string[] { (string)tb.Tag, "ObjectTopButtons" });
            tc.RefreshControl<ALLObjectInfoItem>(curObject, null, null);

            rbCommon.Checked = false;
            rbPoints.Checked = false;
            rbSegments.Checked = false;
            tb.Checked = true;
        }

        #endregion
    }
}
