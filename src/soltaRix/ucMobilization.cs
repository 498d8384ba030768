/*
 * Shows the mobilization records of one subject in a grid and the fields of the selected record in
 * labels below it. InitData loads the subject's records through objMobilization.GetSUBJECT and
 * fills the grid, keeping each record object as the row's Tag. The grid's action event opens
 * frmEditMobilization for add and edit, asks for confirmation before delete, saves through
 * objMobilization and then updates the matching grid row. The grid's changed event copies the
 * current record into the labels or blanks them. Add reads the ID of the subject stored by
 * InitData.
 */
using System;
using System.Collections.Generic;

namespace soltaRix
{
    public partial class ucMobilization : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Subject passed to InitData; its ID becomes the owner of every record created by the add
        /// action.
        /// </summary>
        private objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Records loaded for the current subject, or null when InitData received no subject.
        /// </summary>
        private List<objMobilization> curStraxArr = null;

        /// <summary>
        /// Set by SetEnable; only the edit action checks it, while add and delete do not.
        /// </summary>
        private bool bEdit = false;

        public ucMobilization()
        {
            InitializeComponent();

            // Of the grid's toolbar buttons, only edit, delete and add are left visible.
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            lstStrax.ucViewMenu = true;

            // Declares three columns, each with a header and a field key, and starts with an empty
            // record set.
            lstStrax.FillData(new xmlControl.recArray(), -1,
                new string[] { "ФИО", "Начало", "Окончание" },
                new string[] { "name1", "dtname2", "dtname3" });
            // Sets columns 1 and 2, the two date columns, to a width of 120.
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);
        }

        public void SetEnable(bool bEnable)
        {
            // Turns the grid's menu buttons on or off and stores the same flag for the edit check.
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;

            // With no subject, the grid is emptied and its menu hidden.
            if (obj != null)
            {
                curStraxArr = objMobilization.GetSUBJECT(obj.ID);

                xmlControl.recArray aRec = new xmlControl.recArray();

                foreach (objMobilization mob in curStraxArr)
                {
                    // Each row is keyed by the record ID and holds the name parts joined by
                    // spaces, then both dates as text, with the record object as Tag. For example,
                    // "Ivanov", "Petr" and an empty third part give "Ivanov Petr " with a trailing
                    // space.
                    aRec.Add(mob.ID,
                        new string[] { mob.F_Subject + " " + mob.I_Subject + " " + mob.O_Subject,
                        NullConvertor.DTtoSTR(mob.Date_Begin),
                        NullConvertor.DTtoSTR(mob.Date_End) }, mob);
                }

                lstStrax.FillData(aRec, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                curStraxArr = null;

                lstStrax.FillData(new xmlControl.recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                // Editing needs a selected row and editing turned on by SetEnable.
                if (lstStrax.Current != null && bEdit)
                {
                    objMobilization mobSel = (lstStrax.Current.Tag as objMobilization);

                    frmEditMobilization ftEdit = new frmEditMobilization(false);
                    ftEdit.InitData(
                        mobSel.F_Subject,
                        mobSel.I_Subject,
                        mobSel.O_Subject,
                        mobSel.Telephone,
                        mobSel.Email,
                        mobSel.Address,
                        mobSel.Date_Begin,
                        mobSel.Date_End);

                    if (ftEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The record is updated first and the row is then rebuilt with the same
                        // three columns as InitData, so the grid shows the saved values.
                        mobSel.Update(
                            ftEdit.MOB_F_SUBJECT,
                            ftEdit.MOB_I_SUBJECT,
                            ftEdit.MOB_O_SUBJECT,
                            ftEdit.MOB_TELEPHONE,
                            ftEdit.MOB_EMAIL,
                            ftEdit.MOB_ADDRESS,
                            ftEdit.MOB_DATE_START,
                            ftEdit.MOB_DATE_STOP);

                        lstStrax.EditData(new alvaVel.recRecord(mobSel.ID,
                            new string[] { mobSel.F_Subject + " " + mobSel.I_Subject + " " + mobSel.O_Subject,
                            NullConvertor.DTtoSTR(mobSel.Date_Begin),
                            NullConvertor.DTtoSTR(mobSel.Date_End) }, mobSel));
                    }
                }
            }

            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditMobilization ftEdit = new frmEditMobilization(false);
                // A new record starts with empty strings and DateTime.MinValue for both dates.
                ftEdit.InitData("", "", "", "", "", "", DateTime.MinValue, DateTime.MinValue);

                if (ftEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    objMobilization mobSel = objMobilization.Add(curSUBJECT.ID,
                        ftEdit.MOB_F_SUBJECT,
                        ftEdit.MOB_I_SUBJECT,
                        ftEdit.MOB_O_SUBJECT,
                        ftEdit.MOB_TELEPHONE,
                        ftEdit.MOB_EMAIL,
                        ftEdit.MOB_ADDRESS,
                        ftEdit.MOB_DATE_START,
                        ftEdit.MOB_DATE_STOP);

                    lstStrax.AddData(new alvaVel.recRecord(mobSel.ID,
                        new string[] { mobSel.F_Subject + " " + mobSel.I_Subject + " " + mobSel.O_Subject,
                            NullConvertor.DTtoSTR(mobSel.Date_Begin),
                            NullConvertor.DTtoSTR(mobSel.Date_End) }, mobSel));

                    // Refreshes the detail labels from the grid's current row after the new row is
                    // added.
                    lstStrax_SprChangedEvent(lstStrax.Current);
                }
            }

            if (action == xmlControl.euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objMobilization mobSel = (lstStrax.Current.Tag as objMobilization);

                    // The dialog's default button is Yes, and only a Yes answer deletes.
                    if (System.Windows.Forms.MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The record is deleted from storage before its row is removed by ID.
                        mobSel.Delete();
                        lstStrax.DeleteData(mobSel.ID);
                    }
                }
            }
        }

        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            // The labels are filled only when there is a current row that carries a Tag; otherwise
            // every label is cleared.
            bool flgCurObj = false;

            if (current != null)
                if (current.Tag != null)
                {
                    flgCurObj = true;
                }

            if (flgCurObj)
            {
                // The Tag is the objMobilization stored when the row was built in InitData or in
                // the add and edit actions.
                objMobilization mobSel = (current.Tag as objMobilization);

                ucF.ucTextValue = mobSel.F_Subject;
                ucI.ucTextValue = mobSel.I_Subject;
                ucO.ucTextValue = mobSel.O_Subject;
                ucAddress.ucTextValue = mobSel.Address;
                ucTelephone.ucTextValue = mobSel.Telephone;
                ucEmail.ucTextValue = mobSel.Email;
                ucStartDate.ucTextValue = NullConvertor.DTtoSTR(mobSel.Date_Begin);
                ucEndDate.ucTextValue = NullConvertor.DTtoSTR(mobSel.Date_End);
            }
            else
            {
                ucF.ucTextValue = string.Empty;
                ucI.ucTextValue = string.Empty;
                ucO.ucTextValue = string.Empty;
                ucAddress.ucTextValue = string.Empty;
                ucTelephone.ucTextValue = string.Empty;
                ucEmail.ucTextValue = string.Empty;
                ucStartDate.ucTextValue = string.Empty;
                ucEndDate.ucTextValue = string.Empty;
            }
        }
    }
}
