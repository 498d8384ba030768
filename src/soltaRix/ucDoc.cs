/*
 * Shows a subject's documents in a grid, with a details panel for the selected row below it.
 * InitData loads the subject's records and lists only those with TYPE_USE zero, storing each
 * record object as its row's Tag. Grid actions open the edit dialog to change or create a record,
 * or delete one after confirmation, then update the matching row. Selecting a row copies the
 * tagged record into the detail labels and the file control. SetEnable(true) is needed before the
 * edit action does anything, and InitData must come before add, which reads curSUBJECT.ID.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucDoc : UserControl
    {
        /// <summary>
        /// Subject from the last InitData call, or null when none was given.
        /// </summary>
        objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Every document loaded for the subject, including those with a nonzero TYPE_USE that the
        /// grid does not list.
        /// </summary>
        objSUBJECT_DOC[] curStraxArr = null;

        /// <summary>
        /// Set by SetEnable and checked only by the edit action.
        /// </summary>
        private bool bEdit = false;

        public ucDoc()
        {
            InitializeComponent();

            // Only add, edit and delete stay visible, and each is handled in
            // lstStrax_SprActionEvent.
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;

            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;

            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;


            // Column headers and the field names they bind to; the rows built later supply values
            // in this order: name, series/number, date.
            lstStrax.FillData(new recArray(), -1, new string[] { "Наименование", "Серия/Номер", "Дата" }, new string[] { "name1", "name2", "dtDate1" });
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);
        }

        /// <summary>
        /// Switches the grid's menu buttons, the edit gate and the file control's edit mode
        /// together.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;

            bEdit = bEnable;

            ucFile1.ucEdit = bEnable;
        }

        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            if (obj != null)
            {

                curStraxArr = objSUBJECT_DOC.GetDoc(obj.ID);

                recArray ar = new recArray();
                // Each row is keyed by the record ID, and the record itself becomes the row Tag so
                // the handlers can reach it.
                foreach (objSUBJECT_DOC o in curStraxArr)
                {
                    // Только для документов
                    if (o.TYPE_USE == 0)
                        ar.Add(o.ID, new string[] { o.VIEW_NAME_DOC, o.REK_IN, NullConvertor.DTtoSTR(o.DATE_IN) }, o);
                }

                lstStrax.FillData(ar, -1);

                lstStrax.ucViewMenu = true;
            }
            else
            {
                // With no subject, the grid is emptied and its menu hidden.
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                if (lstStrax.Current != null && bEdit)
                {
                    // The Tag holds the objSUBJECT_DOC stored by InitData or AddData.
                    objSUBJECT_DOC obj = lstStrax.Current.Tag as objSUBJECT_DOC;

                    frmEditDoc frm = new frmEditDoc();
                    frm.InitData(obj.ID_SUBJECT, obj.TYPE_USE, obj.TYPE_CHECK, obj.TYPE_NAME, obj.NAME_DOC, obj.REK_IN, obj.DATE_IN, obj.DATE_USE, obj.DESCRIPTION, obj.SER, obj.REG, true);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Subject, use type and check type are kept from the
                        // stored record. Only the fields the dialog returns are replaced.
                        obj.Update(obj.ID_SUBJECT, obj.TYPE_USE, obj.TYPE_CHECK, frm.DOC_TYPE_NAME, frm.DOC_NAME_DOC, frm.DOC_REC_IN, frm.DOC_DATE_IN, frm.DOC_DATE_USE, frm.DOC_DESC, frm.DOC_REG_IN, frm.DOC_SER_IN);

                        // EditData gets the same ID, so the existing row is replaced with the
                        // updated values.
                        lstStrax.EditData(new recRecord(obj.ID, new string[] { obj.VIEW_NAME_DOC, obj.REK_IN, NullConvertor.DTtoSTR(obj.DATE_IN) }, obj));
                    }
                }
            }

            if (action == euActionType.atAdd)
            {
                frmEditDoc frm = new frmEditDoc();
                frm.InitData(curSUBJECT.ID, AllDictionary.GetDictionary().dictDocUse.Default, AllDictionary.GetDictionary().dictDocCheck.Default, AllDictionary.GetDictionary().dictDocName.Default, "", "", DateTime.MinValue, DateTime.MinValue, "", "", "", true);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Use and check type are passed as 0, not the dictionary defaults the dialog
                    // was opened with, so the new record meets the TYPE_USE == 0 filter when
                    // InitData runs again.
                    objSUBJECT_DOC obj = objSUBJECT_DOC.Add(curSUBJECT.ID, 0, 0, frm.DOC_TYPE_NAME, frm.DOC_NAME_DOC, frm.DOC_REC_IN, frm.DOC_DATE_IN, frm.DOC_DATE_USE, frm.DOC_DESC,frm.DOC_REG_IN,frm.DOC_SER_IN);
                    lstStrax.AddData(new recRecord(obj.ID, new string[] { obj.VIEW_NAME_DOC, obj.REK_IN, NullConvertor.DTtoSTR(obj.DATE_IN) }, obj));
                    // The change handler is called directly so the details panel shows the current
                    // row after the add.
                    lstStrax_SprChangedEvent(lstStrax.Current);
                }
            }

            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_DOC obj = lstStrax.Current.Tag as objSUBJECT_DOC;
                    // The record is deleted and its row removed only on Yes.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        obj.Delete();
                        lstStrax.DeleteData(obj.ID);
                    }
                }
            }
        }

        private void lstStrax_SprChangedEvent(recRecord current)
        {
            // The details are filled only for a selected row with a non-null Tag; otherwise every
            // field is cleared.
            bool bCurrent = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    bCurrent = true;
                }
            }

            if (bCurrent)
            {
                objSUBJECT_DOC obj = current.Tag as objSUBJECT_DOC;
                
                ucTypeName.ucTextValue = obj.VIEW_NAME_DOC;
                ucRekIn.ucTextValue = obj.REK_IN;
                ucDateIN.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_IN);
                ucDescription.ucTextValue = obj.DESCRIPTION;
                ucFile1.SetFile(obj.ID);
                // The cancellation field shows DATE_USE.
                ucNull.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_USE);
            }
            else
            {
                ucTypeName.ucTextValue = string.Empty;
                ucRekIn.ucTextValue = string.Empty;
                ucDateIN.ucTextValue = string.Empty;
                ucDescription.ucTextValue = string.Empty;
                ucNull.ucTextValue = string.Empty;
                // -1 is passed to the file control when no record is selected.
                ucFile1.SetFile(-1);
            }
        }
    }
}
