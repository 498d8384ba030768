/*
 * Shows the right holders of one object in a grid with holder, representative and document
 * columns, and lets the user add, edit, view and delete them. The host passes the object through
 * RefreshPage, which reloads the grid from ALLObjectSubject.GetListFull and then applies edit
 * rights from the object's CanEdit. Grid actions open the edit dialog or a confirmation and patch
 * only the affected row. The bulk-delete button instead opens a list form and reloads the whole
 * grid afterwards.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _ctrlBuildingSubject : UserControl, IALLPropPage<ALLObjectInfoItem>
    {
        /// <summary>
        /// Object whose holders are listed; null until RefreshPage sets it. It is used to load the
        /// list, to resolve document names through FileParent and to decide edit mode.
        /// </summary>
        private ALLObjectInfoItem curObject;

        public _ctrlBuildingSubject()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.AutoScroll = false;
            curObject = null;
            // Only the columns and action captions are set here; rows are loaded later by
            // RefreshPage.
            SetupEZP();
        }

        /// <summary>
        /// Returns the object last passed to RefreshPage, or null before the first call.
        /// </summary>
        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject { get { return curObject; } }
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;
            // Rows are reloaded before edit rights are applied. RefreshControlMode calls
            // curObject.CanEdit, so RefreshPage expects a non-null oii.
            FillEZPDB();

            RefreshControlMode();
        }

        private void SetupEZP()
        {
            pgEZP.EnableFunctions(true, false);
            pgEZP.SetupHeader(new string[] { "Правообладатель", "Представитель", "Документ"    
            }, new int[] { -40, -30, -30 }, -1, false);
            // Overrides the designer's MultiSelect = true, so grid actions work on a single row.
            pgEZP.MultiSelect = false;
            pgEZP.AddActionText = "Добавление";
            pgEZP.EditActionText = "Редактирование";
            pgEZP.DelActionText = "Удаление";
        }

        private void FillEZPDB()
        {
            // The grid is cleared first so a reload does not append duplicates. If GetListFull
            // returns null, the grid stays empty. Each row is tagged with its ALLObjectSubject so
            // pgEZP_PropEvent can cast e.Tag back.
            pgEZP.ClearProp();
            ALLObjectSubject[] items = ALLObjectSubject.GetListFull(curObject);
            if (items != null)
            {
                foreach (ALLObjectSubject oii in items)
                    pgEZP.AddRow(-1, GetEZPRowValue(oii), oii);
            }
        }

        private object[] GetEZPRowValue(ALLObjectSubject oii)
        {
            // The third column is a document name looked up from the object's FileParent by the
            // holder's IdDov, not a stored string.
            return new object[] { oii.SubjectName, oii.PredName, ALLDocInfoItem.GetDocName(curObject.FileParent, oii.IdDov)
                        };
        }

        private void pgEZP_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // For Add this tag is not used; oii is replaced by a newly built item once the dialog
            // returns OK.
            ALLObjectSubject oii = (ALLObjectSubject)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    _frmEditObjectSubject frmADD = new _frmEditObjectSubject();
                    // Add starts the dialog from fixed default values, whereas Edit and View start
                    // from the selected row's values.
                    frmADD.InitData(-1, -1, -1, 1, 1, 1, this.curObject);
                    if (frmADD.ShowDialog() == DialogResult.OK)
                    {
                        oii = new ALLObjectSubject(
                            this.curObject,
                            frmADD.SubjectId, frmADD.PredId,
                            frmADD.DovId,
                            frmADD.RightType,
                            frmADD.RightChisl, frmADD.RightZnam);
                        // FillName runs before the row values are built, because GetEZPRowValue
                        // reads SubjectName and PredName.
                        oii.FillName();
                        this.pgEZP.AddRow(-1, GetEZPRowValue(oii), oii);
                    }
                    break;
                case ZUDPropActions.Edit:
                // View shares the Edit path, so confirming the dialog in View mode also updates
                // the item and its row.
                case ZUDPropActions.View:
                    _frmEditObjectSubject frmEdit = new _frmEditObjectSubject();
                    frmEdit.InitData(oii.IdSubject, oii.IdPred, oii.IdDov, 
                        oii.RightType, oii.RightChisl, oii.RightZnam, this.curObject);
                    if (frmEdit.ShowDialog() == DialogResult.OK)
                    {
                        oii.Update(frmEdit.SubjectId, frmEdit.PredId, frmEdit.DovId,
                            frmEdit.RightType,
                            frmEdit.RightChisl, frmEdit.RightZnam);
                        oii.FillName();
                        this.pgEZP.UpdateRow(e.Row, GetEZPRowValue(oii));
                        // The updated item is stored back as the row's tag so later actions on
                        // this row see it.
                        this.pgEZP.SetTag(e.Row, oii);
                    }
                    break;
                case ZUDPropActions.Del:
                    // The row is removed only after the user confirms and Del returns true.
                    if (MessageBox.Show("Вы действительно хотите удалить правообладателя?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        if (oii.Del())
                            this.pgEZP.RemRow(e.Row);
                    break;
            }
        }


        private void RefreshControlMode()
        {
            pgEZP.EnableEditMode(this.curObject.CanEdit(), false);
            // Both grid editing and the bulk-delete button follow the same CanEdit result.
            btnDel.Enabled = this.curObject.CanEdit();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // The form gets a fresh list, and the grid is reloaded after it closes whatever its
            // result, since it may have deleted holders.
            frmListSubjects frm = new frmListSubjects();
            frm.InitData(ALLObjectSubject.GetListFull(curObject));
            frm.ShowDialog();

            FillEZPDB();
        }
    }


}
