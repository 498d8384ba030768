/*
 * Shows one subject's objSUBJECT_SPRAV records with start and end dates and ties the current row
 * to the attached-file control ucFile1. InitData loads the list for a subject, and SetEnable
 * switches editing for both the grid and ucFile1. The action handler opens frmEditSprav or a
 * confirmation, writes through the record object and then patches the single affected row. When
 * the current row changes, ucFile1 is pointed at a key derived from that record's ID.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucSprav : UserControl
    {
        /// <summary>
        /// Subject last passed to InitData; the Add branch reads curSUBJECT.ID, so a subject must
        /// be loaded before Add.
        /// </summary>
        objSUBJECT curSUBJECT = null;
        objSUBJECT_SPRAV[] curStraxArr = null;
        /// <summary>
        /// Set only by SetEnable; it gates the Edit branch, while Add and Delete don't check it.
        /// </summary>
        bool bEdit = false;

        public ucSprav()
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
            lstStrax.FillData(new xmlControl.recArray(), -1,
                new string[] { "Справка", "Дата начала", "Дата окончания" },
                new string[] { "name1", "dtDate1", "dtDate2" });
            // Width 120 goes to the two date columns, which sit at positions 1 and 2 in the header
            // list above.
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);

        }
        /// <summary>
        /// ucFile1.ucEdit follows the same flag, so the file control is editable exactly when the
        /// grid is.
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
            // For a null subject the grid is emptied, its menu is hidden and curSUBJECT is left
            // null.
            if (obj != null)
            {
                curStraxArr = objSUBJECT_SPRAV.GetList(obj.ID);
                xmlControl.recArray arr = new xmlControl.recArray();
                foreach (objSUBJECT_SPRAV str in curStraxArr)
                {
                    // Only records whose REZ_STR is "Y" become rows; curStraxArr still holds the
                    // full list, skipped records included.
                    if (str.REZ_STR == "Y")
                        arr.Add(str.ID, new string[] { objSUBJECT_SPRAV.GetSpravType(str.SPRAV_TYPE),
                                                NullConvertor.DTtoSTR(str.DATE_START),
                                                NullConvertor.DTtoSTR(str.DATE_END)}, str);
                }
                lstStrax.FillData(arr, -1);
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
                if ((lstStrax.Current != null) & bEdit)
                {
                    objSUBJECT_SPRAV str = lstStrax.Current.Tag as objSUBJECT_SPRAV;
                    frmEditSprav frm = new frmEditSprav();
                    frm.InitData(str.SPRAV_TYPE, str.DATE_START, str.DATE_END);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The record keeps its own ID_SUBJECT and gets the same "" and "Y"
                        // arguments that Add passes.
                        str.Update(str.ID_SUBJECT, frm.SPRAV_TYPE,"",frm.DATE_START, frm.DATE_END,"Y");
                        lstStrax.EditData(new alvaVel.recRecord(str.ID, new string[] { objSUBJECT_SPRAV.GetSpravType(str.SPRAV_TYPE),
                                                NullConvertor.DTtoSTR(str.DATE_START),
                                                NullConvertor.DTtoSTR(str.DATE_END)}, str));
                    }
                }
            }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditSprav frm = new frmEditSprav();
                // A new entry starts with type 1 and DateTime.MinValue for both dates.
                frm.InitData(1, DateTime.MinValue,DateTime.MinValue);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    objSUBJECT_SPRAV str = objSUBJECT_SPRAV.Add(curSUBJECT.ID, frm.SPRAV_TYPE, "",frm.DATE_START, frm.DATE_END,"Y");
                    lstStrax.AddData(new alvaVel.recRecord(str.ID, new string[] { objSUBJECT_SPRAV.GetSpravType( str.SPRAV_TYPE),
                                                NullConvertor.DTtoSTR(str.DATE_START),
                                                NullConvertor.DTtoSTR(str.DATE_END)}, str));
                    // The file key is the record ID plus 2000000, for example ID 15 gives 2000015.
                    // lstStrax_SprChangedEvent uses the same formula, so the two must change
                    // together.
                    ucFile1.SetFile(2000000 + str.ID);
                }
            }
            if (action == xmlControl.euActionType.atDel)
            {
                if ((lstStrax.Current != null))
                {
                    objSUBJECT_SPRAV str = lstStrax.Current.Tag as objSUBJECT_SPRAV;
                    // Yes is the default button; Delete runs before the row is removed from the
                    // grid.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        str.Delete();
                        lstStrax.DeleteData(str.ID);
                    }
                }
            }


        }

        private void lstStrax_SprSelectEvent(alvaVel.recRecord current)
        {
            
        }

        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            // A file is bound only when there is a current row with a Tag; with no row, or with a
            // row that has no Tag, SetFile receives -1.
            bool bActive = false;
            if (current != null) { if (current.Tag != null) { bActive = true; }; };
            if (bActive)
            {
                objSUBJECT_SPRAV str = current.Tag as objSUBJECT_SPRAV;
                ucFile1.SetFile(2000000 + str.ID);
            }
            else
            {
                ucFile1.SetFile(-1);
            }
        }

        
    }
}
