/*
 * Lists a subject's education records in a grid and lets the user edit, lock or delete them.
 * InitData loads every record through objSUBJECT_EDUCATE.GetList and lists only those with
 * STATUS_EDUCATION 0, in the five-column order set by the constructor. Grid toolbar actions reach
 * lstStrax_SprActionEvent. There, each change writes entries through objSUBJECT_EDUCATE_LOG around
 * the Update or Delete call and then updates or removes the row in place. SetEnable sets bEdit,
 * which gates edit and lock.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucEducateUpdate : UserControl
    {
        /// <summary>
        /// Set on every InitData call, including to null.
        /// </summary>
        private objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Holds every record from GetList, including locked ones that are not listed.
        /// </summary>
        private objSUBJECT_EDUCATE[] curStraxArr = null;
        /// <summary>
        /// Starts false, so edit and lock do nothing until SetEnable(true).
        /// </summary>
        private bool bEdit = false;

        public ucEducateUpdate()
        {
            InitializeComponent();
            lstStrax.btnSave.Visible = true;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            // Records cannot be added from this panel, only edited, locked or deleted.
            lstStrax.btnAdd.Visible = false;
            lstStrax.ucDockMenu = DockStyle.Right;

            lstStrax.ucViewMenu = true;
            // The columns are education type, school, speciality, diploma number and issue date.
            // The rows built in InitData and after an edit use this order, with GetStatus
            // supplying the first column.
            lstStrax.FillData(new recArray(), -1, new string[] { "Вид образования", "Учебное заведение", "Специальность", "№ диплома", "Дата выдачи" }, new string[] { "name1", "name2", "name3", "name4", "name5" });
            // Sets the widths of columns 0, 3 and 4. The school and speciality columns keep their
            // defaults.
            lstStrax.SetWidth(150, 0);
            lstStrax.SetWidth(100, 3);
            lstStrax.SetWidth(90, 4);
        }

        public void SetEnable(bool bEnable)
        {
            // Shows or hides the grid's menu buttons.
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            // A null subject empties the list and hides its menu.
            if (obj != null)
            {
                curStraxArr = objSUBJECT_EDUCATE.GetList(obj.ID);
                recArray arr = new recArray();
                foreach (objSUBJECT_EDUCATE el in curStraxArr)
                {
                    // Records with any status other than 0 are skipped.
                    if (el.STATUS_EDUCATION == 0)
                        arr.Add(el.ID, new string[] { el.GetStatus(), el.NAME_UZ, el.SPEC, el.DIPLOM, NullConvertor.DTtoSTR(el.DATE_DIPLOM) }, el);

                }
                // Locked records never reach the grid, so the row count can be smaller than
                // curStraxArr.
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

        /// <summary>
        /// Handles grid toolbar actions. Each branch is a separate if, and each takes the record
        /// from the selected row's Tag.
        /// </summary>
        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Edit and lock need SetEnable(true). Delete below checks only that a row is
                // selected.
                if ((lstStrax.Current != null) & (bEdit))
                {
                    objSUBJECT_EDUCATE cur = lstStrax.Current.Tag as objSUBJECT_EDUCATE;
                    frmEditEducate frm = new frmEditEducate();
                    // Pre-fills the dialog with the stored values. VOLUMEHOUR and PROGRAMM_PK go
                    // to the dialog and to Update but not into the log entries.
                    frm.InitData(cur.TYPE_EDUCATION, cur.NAME_UZ, cur.SPEC, cur.NUM_SPEC, cur.NUM_NEW_SPEC, cur.KVAL, cur.DIPLOM, cur.DATE_DIPLOM, true, cur.USE_PP, true, cur.REG, cur.SER, cur.VOLUMEHOUR, cur.PROGRAMM_PK);
                    // Cancelling writes no log entries and changes nothing.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The first log entry is written from cur before Update and the second
                        // after it. Swapping them would record the same values twice.
                        objSUBJECT_EDUCATE_LOG.Add(cur.ID, cur.ID_SUBJECT, cur.NAME_UZ, cur.SPEC, cur.NUM_SPEC, cur.NUM_NEW_SPEC, cur.KVAL, cur.STATUS_EDUCATION, cur.DIPLOM, cur.DATE_DIPLOM, cur.TYPE_EDUCATION, DateTime.Now, "Реестр", "Изменения - Старые значения", cur.USE_PP, cur.REG, cur.SER);
                        // Editing always writes status 0, so an edited record stays visible.
                        cur.Update(cur.ID_SUBJECT, frm.NAME_UZ, frm.SPEC, frm.NUM_SPEC, frm.NUM_NEW_SPEC, frm.KVAL, 0, frm.DIPLOM, frm.DATE_DIPLOM, frm.TYPE_EDUCATION, frm.USE_PP, frm.REG, frm.SER, frm.VOLUMEHOUR, frm.PROGRAMM_PK);
                        objSUBJECT_EDUCATE_LOG.Add(cur.ID, cur.ID_SUBJECT, cur.NAME_UZ, cur.SPEC, cur.NUM_SPEC, cur.NUM_NEW_SPEC, cur.KVAL, cur.STATUS_EDUCATION, cur.DIPLOM, cur.DATE_DIPLOM, cur.TYPE_EDUCATION, DateTime.Now, "Реестр", "Изменения - Новые значения", cur.USE_PP, cur.REG, cur.SER);
                        // Rebuilds the row from the updated record, so the grid shows the new
                        // values without a reload.
                        lstStrax.EditData(new recRecord(cur.ID, new string[] { cur.GetStatus(), cur.NAME_UZ, cur.SPEC, cur.DIPLOM, NullConvertor.DTtoSTR(cur.DATE_DIPLOM) }, cur));
                    }
                }
            }

            if (action == euActionType.actLock)
            {
                if ((lstStrax.Current != null) & (bEdit))
                {
                    objSUBJECT_EDUCATE cur = lstStrax.Current.Tag as objSUBJECT_EDUCATE;
                    // The old values are logged before the status changes.
                    objSUBJECT_EDUCATE_LOG.Add(cur.ID, cur.ID_SUBJECT, cur.NAME_UZ, cur.SPEC, cur.NUM_SPEC, cur.NUM_NEW_SPEC, cur.KVAL, cur.STATUS_EDUCATION, cur.DIPLOM, cur.DATE_DIPLOM, cur.TYPE_EDUCATION, DateTime.Now, "Реестр", "Изменения - Старые значения", cur.USE_PP, cur.REG, cur.SER);
                    // Locking sets STATUS_EDUCATION to 1. InitData shows only status 0, so the row
                    // is dropped from the list now and stays hidden on reload.
                    cur.Update(cur.ID_SUBJECT, cur.NAME_UZ, cur.SPEC, cur.NUM_SPEC, cur.NUM_NEW_SPEC, cur.KVAL, 1, cur.DIPLOM, cur.DATE_DIPLOM, cur.TYPE_EDUCATION, cur.USE_PP, cur.REG, cur.SER, cur.VOLUMEHOUR, cur.PROGRAMM_PK);
                    // Written after Update, as in the edit branch, so the entry reflects the
                    // locked state.
                    objSUBJECT_EDUCATE_LOG.Add(cur.ID, cur.ID_SUBJECT, cur.NAME_UZ, cur.SPEC, cur.NUM_SPEC, cur.NUM_NEW_SPEC, cur.KVAL, cur.STATUS_EDUCATION, cur.DIPLOM, cur.DATE_DIPLOM, cur.TYPE_EDUCATION, DateTime.Now, "Реестр", "Изменения - Новые значения", cur.USE_PP, cur.REG, cur.SER);
                    // Removes only the grid row. The record remains in curStraxArr until the next
                    // InitData.
                    lstStrax.DeleteData(cur.ID);
                }
            }

            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_EDUCATE cur = lstStrax.Current.Tag as objSUBJECT_EDUCATE;
                    // Yes is the default button. Any other answer skips both the log entry and the
                    // Delete call.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Only old values are logged, and before Delete, so the log holds the last
                        // state of the removed record.
                        objSUBJECT_EDUCATE_LOG.Add(cur.ID, cur.ID_SUBJECT, cur.NAME_UZ, cur.SPEC, cur.NUM_SPEC, cur.NUM_NEW_SPEC, cur.KVAL, cur.STATUS_EDUCATION, cur.DIPLOM, cur.DATE_DIPLOM, cur.TYPE_EDUCATION, DateTime.Now, "Реестр", "Удаление - Старые значения", cur.USE_PP, cur.REG, cur.SER);
                        cur.Delete();
                        // The row is removed after Delete returns, so it stays if Delete throws.
                        lstStrax.DeleteData(cur.ID);
                    }
                }
            }

        }

        private void lstStrax_SprSelectEvent(recRecord current)
        {

        }
    }
}
