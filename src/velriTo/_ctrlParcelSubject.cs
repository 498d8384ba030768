/*
 * Shows the current object's rightsholders in a grid and lets the user add, edit and delete them
 * through an edit dialog. RefreshPage stores the object, reloads the rows from
 * ALLObjectSubject.GetListFull and then sets edit mode from CanEdit. Each grid row keeps its
 * ALLObjectSubject as its tag, which the grid event handler reads back. The multiple-delete button
 * opens a list form and then reloads the whole grid.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _ctrlParcelSubject : UserControl, IALLPropPage<ALLObjectInfoItem>
    {
        
        #region private prop
        /// <summary>
        /// Null until RefreshPage runs; filling, mode setting and every event handler dereference
        /// it, so RefreshPage must come first.
        /// </summary>
        ALLObjectInfoItem curObject;
        #endregion      //private prop

        public _ctrlParcelSubject()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            AutoScroll = false;
            curObject = null;
            // Runs after InitializeComponent, so its settings override the designer's, such as
            // MultiSelect set back to false.
            SetupEZP();
        }

        #region IALLPropPage Members

        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
        {
            get { return curObject; }
        }

        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            // The object is stored first because FillEZPDB and RefreshControlMode both read it.
            curObject = oii;
            FillEZPDB();
            RefreshControlMode();
        }
        #endregion

        /// <summary>
        /// Инициализация таблицы
        /// </summary>
        private void SetupEZP()
        {
            pgEZP.EnableFunctions(true, false);
            pgEZP.SetupHeader(new string[] { "Правообладатель", "Представитель", "Документ" }, 
                new int[] { -40, -30, -30 }, -1, false);
            pgEZP.MultiSelect = false;
            pgEZP.AddActionText = "Добавление";
            pgEZP.EditActionText = "Редактирование";
            pgEZP.DelActionText = "Удаление"; 
        }

        /// <summary>
        /// Заполняет таблицу значениями из БД
        /// </summary>
        private void FillEZPDB()
        {
            // Clearing first keeps a reload from duplicating rows; a null list leaves the grid
            // empty.
            pgEZP.ClearProp();
            ALLObjectSubject[] lex = ALLObjectSubject.GetListFull(curObject);
            if (lex != null)
            {
                foreach (ALLObjectSubject e in lex)
                    pgEZP.AddRow(-1, GetEZPRowValue(e), e);
            }
        }

        private object[] GetEZPRowValue(ALLObjectSubject oii)
        {
            // Values follow the header order set in SetupEZP: rightsholder, representative,
            // document.
            return new object[] { oii.SubjectName, 
                oii.PredName, 
                ALLDocInfoItem.GetDocName(curObject.FileParent, oii.IdDov) };
        }

        private void pgEZP_PropEvent(Object sender, ZUDPropControlEventsArg e)
        {
            // For EDIT and DELETE this is the subject stored as the row tag by AddRow or SetTag;
            // ADD replaces it with a new one.
            ALLObjectSubject eii = (ALLObjectSubject)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.ADD:
                    _frmEditObjectSubject frm = new _frmEditObjectSubject();
                    // Starts the dialog with -1 for subject, representative and document and 1 for
                    // the three right values.
                    frm.InitData(-1, -1, -1, 1, 1, 1, curObject);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        eii = new ALLObjectSubject(curObject, frm.SubjectId, frm.PredId, frm.DovId, frm.RightType, frm.RightChisl, frm.RightZnam);
                        // Names are filled before GetEZPRowValue so the new row shows them.
                        eii.FillName();
                        int index = pgEZP.AddRow(-1, GetEZPRowValue(eii), eii);
                        pgEZP.UnSelectAll();
                        pgEZP.SelectRow(index);
                        //установка фокуса ввода на предидущую строку
                        pgEZP.FocusedSelectRow(index - 1);
                    }
                    break;
                case ZUDPropActions.EDIT:
                case ZUDPropActions.EDITDATA:
                    // Editing is only allowed when the object permits it, as an extra check beyond
                    // grid edit mode.
                    if (curObject.CanEdit())
                    {
                        _frmEditObjectSubject frme = new _frmEditObjectSubject();
                        frme.InitData(eii.IdSubject, eii.IdPred, eii.IdDov, eii.RightType, eii.RightChisl, eii.RightZnam, curObject);
                        if (frme.ShowDialog() == DialogResult.OK)
                        {
                            eii.Update(frme.SubjectId, frme.PredId, frme.DovId, frme.RightType, frme.RightChisl, frme.RightZnam);
                            eii.FillName();
                            pgEZP.UpdateRow(e.Row, GetEZPRowValue(eii));
                            // The tag is stored again with the updated subject so later events
                            // read current data.
                            pgEZP.SetTag(e.Row, eii);
                        }
                    }
                    break;
                case ZUDPropActions.DELETE:
                    if (MessageBox.Show("Вы действительно хотите удалить правообладателя?", "Выбор",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        if (eii.Del()) pgEZP.RemRow(e.Row);
                    break;
            }
        }
        /// <summary>
        /// Установка режимовisEdit и т.д.
        /// </summary>
        private void RefreshControlMode()
        {
            pgEZP.EnableEditMode(curObject.CanEdit(), false);
            btnDel.Enabled = curObject.CanEdit();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            frmListSubjects frm = new frmListSubjects();
            frm.InitData(ALLObjectSubject.GetListFull(curObject));
            frm.ShowDialog();
            // Reloads whatever the dialog result, since subjects may have been removed in the list
            // form.
            FillEZPDB();
        }
    }
}
