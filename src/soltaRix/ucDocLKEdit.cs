/*
 * Lists a subject's document records in a grid, lets the user add, edit and remove them through a
 * dialog form, and mirrors the selected row in the detail panel below. InitData must run before
 * any grid action, because the add and edit handlers use the subject id and signer it stores. Grid
 * actions go to lstStrax_SprActionEvent, which saves through objSUBJECT_DOC and then patches
 * single rows. Selection changes go to lstStrax_SprChangedEvent, which fills the labels and
 * enables buttons from TYPE_USE and TYPE_NAME. A Yes result from the dialog reloads the whole list
 * through InitData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucDocLKEdit : UserControl
    {
        clsSigner ECP = null;
        /// <summary>
        /// -1 means no subject is loaded; InitData with -1 clears the grid and hides its menu.
        /// </summary>
        long curSUBJECTId = -1;
        private objSUBJECT_DOC[] curStraxArr = null;
        /// <summary>
        /// Set only by SetEnable and checked only by the edit action; the add and delete branches
        /// do not read it.
        /// </summary>
        private bool bEdit = false;
        /// <summary>
        /// Row colour for records whose TYPE_USE is not 0, and for every row added or edited in
        /// this control.
        /// </summary>
        private Color _colNew = Color.LightGreen;


        public ucDocLKEdit()
        {
            InitializeComponent();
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
            // Column captions and their data keys are given only here; the later FillData calls in
            // this control pass rows alone.
            lstStrax.FillData(new recArray(), -1, new string[] { "Наименование", "Серия/Номер", "Дата" }, new string[] { "name1", "name2", "dtDate1" });
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);

        }

        /// <summary>
        /// One flag drives both the grid's menu buttons and permission to edit.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void InitData(long objId, clsSigner _ECP)
        {
            ECP = _ECP;
            ucFile1.ECP = ECP;
            SetEnable(true);
            curSUBJECTId = objId;
            if (objId != -1)
            {
                curStraxArr = objSUBJECT_DOC.GetDoc(objId);
                recArray arr = new recArray();
                foreach (objSUBJECT_DOC el in curStraxArr)
                {
                    // A record is kept only when TYPE_USE is 0 or 1 and TYPE_NAME is none of 1959,
                    // 317, 3737 or 28475. A record moved to 3737 by the delete branch therefore
                    // vanishes on the next reload. TYPE_USE 0 rows are drawn white; the others use
                    // _colNew.
                    if ((el.TYPE_USE == 1 || el.TYPE_USE == 0) && 
                        (el.TYPE_NAME != 1959 && el.TYPE_NAME != 317 && el.TYPE_NAME != 3737) && 
                            el.TYPE_NAME != 28475)
                        arr.Add(el.ID, new string[] { el.VIEW_NAME_DOC, el.REK_IN, NullConvertor.DTtoSTR(el.DATE_IN) }, el, el.TYPE_USE == 0 ? Color.White : _colNew);
                }
                lstStrax.FillData(arr, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Editing needs both a selected row and editing switched on through SetEnable.
                if ((lstStrax.Current != null) & (bEdit))
                {
                    objSUBJECT_DOC cur = lstStrax.Current.Tag as objSUBJECT_DOC;
                    frmEditDoc frm = new frmEditDoc(true, ECP);
                    frm.InitData(curSUBJECTId, cur.TYPE_USE, cur.TYPE_CHECK, cur.TYPE_NAME, cur.NAME_DOC, cur.REK_IN, cur.DATE_IN, cur.DATE_USE, cur.DESCRIPTION, cur.SER, cur.REG, false);
                    DialogResult dRes = frm.ShowDialog();
                    if (dRes == DialogResult.OK)
                    {
                        // ID_SUBJECT, TYPE_USE and TYPE_CHECK are kept from the record; all other
                        // values come from the form. The grid row is then replaced in place.
                        cur.Update(cur.ID_SUBJECT, cur.TYPE_USE, cur.TYPE_CHECK, frm.DOC_TYPE_NAME, frm.DOC_NAME_DOC, frm.DOC_REC_IN, frm.DOC_DATE_IN, frm.DOC_DATE_USE, frm.DOC_DESC, frm.DOC_REG_IN, frm.DOC_SER_IN);
                        lstStrax.EditData(new recRecord(cur.ID, new string[] { cur.VIEW_NAME_DOC, 
                        cur.REK_IN, NullConvertor.DTtoSTR(cur.DATE_IN) }, cur, _colNew));
                    }
                    // Yes reloads every row from storage instead of patching only the one that
                    // changed.
                    if (dRes == DialogResult.Yes)
                    {
                        InitData(curSUBJECTId, ECP);
                    }
                }
            }

            if (action == euActionType.atAdd)
            {
                frmEditDoc frm = new frmEditDoc(true, ECP);
                // A new record starts with TYPE_USE 1 and TYPE_CHECK 1, the dictionary's default
                // name, empty strings and DateTime.MinValue dates.
                frm.InitData(curSUBJECTId, 1, 1, AllDictionary.GetDictionary().dictDocName.Default, "", "", DateTime.MinValue, DateTime.MinValue, "", "", "", false);
                DialogResult dRes = frm.ShowDialog();
                if (dRes == DialogResult.OK)
                {
                    objSUBJECT_DOC cur = objSUBJECT_DOC.Add(curSUBJECTId, 1, 1, frm.DOC_TYPE_NAME, frm.DOC_NAME_DOC, frm.DOC_REC_IN, frm.DOC_DATE_IN, frm.DOC_DATE_USE, frm.DOC_DESC, frm.DOC_REG_IN, frm.DOC_SER_IN);
                    lstStrax.AddData(new recRecord(cur.ID, new string[] { cur.VIEW_NAME_DOC, cur.REK_IN, NullConvertor.DTtoSTR(cur.DATE_IN) }, cur, _colNew));
                    // Calling the selection handler directly makes the detail panel show
                    // lstStrax.Current once the new row is added.
                    lstStrax_SprChangedEvent(lstStrax.Current);
                }
                if (dRes == DialogResult.Yes)
                {
                    InitData(curSUBJECTId, ECP);
                }
            }

            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_DOC cur = lstStrax.Current.Tag as objSUBJECT_DOC;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Records with TYPE_NAME 3736 or 24690 are not deleted. They are rewritten
                        // with TYPE_NAME 3737 and DATE_USE set to now, with the other fields kept,
                        // and then dropped from the grid. All other types are deleted outright.
                        if ((cur.TYPE_NAME == 3736) || (cur.TYPE_NAME == 24690))
                        {
                            cur.Update(cur.ID_SUBJECT, cur.TYPE_USE, cur.TYPE_CHECK, 3737, cur.NAME_DOC, cur.REK_IN, cur.DATE_IN, DateTime.Now, cur.DESCRIPTION, cur.REG, cur.SER);
                            lstStrax.DeleteData(cur.ID);
                        }
                        else
                        {
                            cur.Delete();
                            lstStrax.DeleteData(cur.ID);
                        }
                    }
                }
            }
        }

        private void lstStrax_SprChangedEvent(recRecord current)
        {
            // Despite its name, IsNull is true only when a row and its Tag both exist.
            bool IsNull = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    IsNull = true;
                }
            }

            if (IsNull)
            {
                objSUBJECT_DOC cur = current.Tag as objSUBJECT_DOC;
                ucTypeName.ucTextValue = cur.VIEW_NAME_DOC;
                ucRekIn.ucTextValue = cur.REK_IN;
                ucDateIN.ucTextValue = NullConvertor.DTtoSTR(cur.DATE_IN);
                ucDescription.ucTextValue = cur.DESCRIPTION;
                ucFile1.SetFile(cur.ID);
                ucNull.ucTextValue = NullConvertor.DTtoSTR(cur.DATE_USE);
                lstStrax.ucViewMenu = true;
                // Delete is allowed for TYPE_USE 1 or TYPE_NAME 3736; editing and adding or
                // removing files need TYPE_USE 1.
                lstStrax.btnDel.Enabled = (cur.TYPE_USE == 1 || cur.TYPE_NAME == 3736);
                lstStrax.btnEdit.Enabled = cur.TYPE_USE == 1;
                ucFile1.btnAdd.Enabled = (cur.TYPE_USE == 1);
                ucFile1.btnDel.Enabled = (cur.TYPE_USE == 1);
                // The DATE_USE line is shown only for records of type 3737.
                ucNull.Visible = (cur.TYPE_NAME == 3737);                

            }
            else
            {
                // With no selection the labels are cleared and every action button is disabled.
                // ucNull keeps its old text but is hidden.
                ucTypeName.ucTextValue = string.Empty;
                ucRekIn.ucTextValue = string.Empty;
                ucDateIN.ucTextValue = string.Empty;
                ucDescription.ucTextValue = string.Empty;
                ucFile1.SetFile(-1);
                lstStrax.ucViewMenu = true;
                lstStrax.btnDel.Enabled = false;
                lstStrax.btnEdit.Enabled = false;
                ucFile1.btnAdd.Enabled = false;
                ucFile1.btnDel.Enabled = false;
                ucNull.Visible = false;
            }

        }

    }
}
