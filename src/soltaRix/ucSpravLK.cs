/*
 * Shows the documents of one subject, loaded through objSUBJECT_SPRAV.GetList, with an attachment
 * control below the grid bound to the selected row. InitData receives the subject and a signer
 * that is handed to the attachment control. Only records whose REZ_STR is "Y" or "N" are listed,
 * and "N" rows are highlighted. Adds and edits store REZ_STR "N", and the row-change handler
 * allows delete, edit and file changes only on "N" rows. SetEnable decides whether the edit action
 * runs.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace soltaRix
{
    public partial class ucSpravLK : UserControl
    {
        /// <summary>
        /// Signer set by InitData and passed on to the attachment control.
        /// </summary>
        private  clsSigner ECP=null;
        private objSUBJECT curSUBJECT = null;
        private objSUBJECT_SPRAV[] curStraxArr = null;

        private bool bEdit = false;

        /// <summary>
        /// Background for rows whose REZ_STR is "N", including rows just added or edited.
        /// </summary>
        private System.Drawing.Color _colNew = System.Drawing.Color.LightGreen;

        public ucSpravLK()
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

            // Columns 1 and 2 hold dates, and both get width 120 below.
            lstStrax.FillData(new recArray(), -1, new string[] { "Справка", "Дата начала", "Дата окончания" }, new string[] { "name1", "dtDate1", "dtDate2" });
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);
        }

        /// <summary>
        /// Shows or hides the menu buttons and sets bEdit, which only the edit branch of the action
        /// handler checks.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        
        public void InitData(objSUBJECT obj,clsSigner _ECP)
        {
            ECP = _ECP;
            ucFile1.ECP = ECP;
            curSUBJECT = obj;
            // With no subject the grid is emptied, the menu is hidden and curStraxArr is cleared.
            if (obj != null)
            {
                
                curStraxArr = objSUBJECT_SPRAV.GetList(obj.ID);

                recArray list = new recArray();
                foreach (objSUBJECT_SPRAV one in curStraxArr)
                {
                    // For example, a "Y" row gets a white background and an "N" row gets _colNew;
                    // a record with any other REZ_STR value is not listed.
                    if (one.REZ_STR == "Y" || one.REZ_STR == "N")
                        list.Add(one.ID, new string[] { objSUBJECT_SPRAV.GetSpravType(one.SPRAV_TYPE), NullConvertor.DTtoSTR(one.DATE_START), NullConvertor.DTtoSTR(one.DATE_END) }, one,one.REZ_STR=="Y" ?System.Drawing.Color.White : _colNew);
                }

                lstStrax.FillData(list, -1);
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
                // Editing needs both a selected row and a prior SetEnable(true).
                if (lstStrax.Current != null & bEdit)
                {
                    objSUBJECT_SPRAV obj = lstStrax.Current.Tag as objSUBJECT_SPRAV;

                    frmEditSprav form = new frmEditSprav();
                    form.InitData(obj.SPRAV_TYPE, obj.DATE_START, obj.DATE_END);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Saving resets REZ_STR to "N", so the edited row is shown highlighted and
                        // stays editable. The subject ID is kept, and an empty string is passed as
                        // the third argument.
                        obj.Update(obj.ID_SUBJECT, form.SPRAV_TYPE, "", form.DATE_START, form.DATE_END, "N");
                        lstStrax.EditData(new recRecord(obj.ID, new string[] { objSUBJECT_SPRAV.GetSpravType(obj.SPRAV_TYPE), NullConvertor.DTtoSTR(obj.DATE_START), NullConvertor.DTtoSTR(obj.DATE_END) }, obj,_colNew));
                    }
                }
            }
            if (action == euActionType.atAdd)
            {
                
                frmEditSprav form = new frmEditSprav();
                // A new document starts as type 1, with DateTime.MinValue for both dates.
                form.InitData(1, DateTime.MinValue, DateTime.MinValue);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // curSUBJECT comes from InitData; the menu is hidden when InitData got no
                    // subject.
                    objSUBJECT_SPRAV obj = objSUBJECT_SPRAV.Add(curSUBJECT.ID, form.SPRAV_TYPE, "", form.DATE_START, form.DATE_END, "N");
                    lstStrax.AddData(new recRecord(obj.ID, new string[] { objSUBJECT_SPRAV.GetSpravType(obj.SPRAV_TYPE), NullConvertor.DTtoSTR(obj.DATE_START), NullConvertor.DTtoSTR(obj.DATE_END) }, obj,_colNew));
                    // Runs the row-change handler directly so the attachment control and button
                    // states follow whichever row is current after the add.
                    lstStrax_SprChangedEvent(lstStrax.Current);
                }
            }

            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_SPRAV obj = lstStrax.Current.Tag as objSUBJECT_SPRAV;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        obj.Delete();
                        lstStrax.DeleteData(obj.ID);
                    }
                }
            }

        }

        private void lstStrax_SprSelectEvent(recRecord current)
        {

        }

        /// <summary>
        /// Binds the attachment control to 2000000 plus the record ID (ID 15 gives 2000015) and
        /// enables delete, edit and both file buttons only when REZ_STR is "N". With no row or no
        /// Tag, it binds -1 and disables all four.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            bool bDOC = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    bDOC = true;
                }
            }

            if (bDOC)
            {
                objSUBJECT_SPRAV s = current.Tag as objSUBJECT_SPRAV;

                ucFile1.SetFile(2000000+s.ID);
                lstStrax.ucViewMenu = true;
                lstStrax.btnDel.Enabled = s.REZ_STR == "N";
                lstStrax.btnEdit.Enabled = s.REZ_STR == "N"; 
                ucFile1.btnAdd.Enabled = s.REZ_STR == "N"; ;
                ucFile1.btnDel.Enabled = s.REZ_STR == "N";
            }
            else
            {
                ucFile1.SetFile(-1);
                lstStrax.ucViewMenu = true;
                lstStrax.btnDel.Enabled = false;
                lstStrax.btnEdit.Enabled = false;
                ucFile1.btnAdd.Enabled = false;
                ucFile1.btnDel.Enabled = false;
            }
            
        }
    }
}
