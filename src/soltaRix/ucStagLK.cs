/*
 * Gives the same list and edit flow as ucStag over objSUBJECT_STAG records, but in
 * alvaVel.ucTextGridLK with double-click selection turned on in the designer. No subject-type
 * check is made: the menu button follows only SetEnable(bool). The constructor and both InitData
 * branches set ucViewMenu to false. InitData loads every record of the subject, and the action
 * handler changes the record object first and then patches the one affected row.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucStagLK : UserControl
    {
        /// <summary>
        /// Set by InitData; Add reads curSUBJECT.ID, so a subject must be loaded before Add.
        /// </summary>
        objSUBJECT curSUBJECT = null;
        objSUBJECT_STAG[] curStraxArr = null;
        /// <summary>
        /// Gates only the Edit branch and starts false, so Edit does nothing until SetEnable(true)
        /// is called.
        /// </summary>
        bool bEdit = false;

        public ucStagLK()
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
            // Overrides the true that the designer sets.
            lstStrax.ucViewMenu = false;
            lstStrax.FillData(new xmlControl.recArray(), -1,
                new string[] { "Наименование СРО", "Дата начала", "Дата окончания", "Дата заключения" },
                new string[] { "name1", "dtDate1", "dtDate2", "dtDate3" });
            // Width 120 goes to the three date columns at positions 1 to 3 in the header list.
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);
            lstStrax.SetWidth(120, 3);
        }

        /// <summary>
        /// Calls may come before or after InitData, since InitData doesn't touch ucViewMenuButton
        /// here.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            if (obj != null)
            {
                curStraxArr = objSUBJECT_STAG.GetList(obj.ID);
                xmlControl.recArray arr = new xmlControl.recArray();
                foreach (objSUBJECT_STAG str in curStraxArr)
                {
                    // Each row shows NAME_SRO and three dates passed through
                    // NullConvertor.DTtoSTR, with the record as Tag for the handlers below.
                    arr.Add(str.ID, new string[] {str.NAME_SRO ,
                                                NullConvertor.DTtoSTR(str.DATE_START),
                                                NullConvertor.DTtoSTR(str.DATE_END),
                                                NullConvertor.DTtoSTR(str.DATE_ZAK)}, str);
                }
                lstStrax.FillData(arr, -1);
                lstStrax.ucViewMenu = false;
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
                    objSUBJECT_STAG str = lstStrax.Current.Tag as objSUBJECT_STAG;
                    frmEditStag frm = new frmEditStag();
                    frm.InitData(str.NAME_SRO, str.DATE_START, str.DATE_END,str.DATE_ZAK);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the record is updated under its own ID_SUBJECT, and the row is
                        // rebuilt with the same four fields as InitData.
                        str.Update(str.ID_SUBJECT, frm.NAME_SRO, frm.DATE_START, frm.DATE_END,frm.DATE_ZAK);
                        lstStrax.EditData(new alvaVel.recRecord(str.ID, new string[] {str.NAME_SRO ,
                                                NullConvertor.DTtoSTR(str.DATE_START),
                                                NullConvertor.DTtoSTR(str.DATE_END),
                                                NullConvertor.DTtoSTR(str.DATE_ZAK)}, str));
                    }
                }
            }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditStag frm = new frmEditStag();
                // A new entry starts with an empty name and DateTime.MinValue for all three dates.
                frm.InitData("", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Add returns the created record, and its ID keys the new row.
                    objSUBJECT_STAG str = objSUBJECT_STAG.Add(curSUBJECT.ID, frm.NAME_SRO, frm.DATE_START, frm.DATE_END,frm.DATE_ZAK);
                    lstStrax.AddData(new alvaVel.recRecord(str.ID, new string[] {str.NAME_SRO ,
                                                NullConvertor.DTtoSTR(str.DATE_START),
                                                NullConvertor.DTtoSTR(str.DATE_END),
                                                NullConvertor.DTtoSTR(str.DATE_ZAK)}, str));
                }
            }
            if (action == xmlControl.euActionType.atDel)
            {
                if ((lstStrax.Current != null))
                {
                    objSUBJECT_STAG str = lstStrax.Current.Tag as objSUBJECT_STAG;
                    // Yes is the default, so Enter confirms; Delete runs before the row is removed
                    // from the grid.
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

        

        
        
    }
}
