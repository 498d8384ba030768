/*
 * Lists one subject's objSUBJECT_STAG records, each an SRO name with start, end and conclusion
 * dates, and edits them through frmEditStag. InitData first recomputes whether the grid's menu
 * button is enabled and then loads every record of the subject. The action handler writes through
 * the record object and then replaces, adds or removes the matching row. Edit permission combines
 * two sources: the bEdit flag set by SetEnable(bool) and the subject type checked in
 * SetEnable(objSUBJECT).
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucStag : UserControl
    {
        /// <summary>
        /// Subject last passed to InitData; the Add branch reads its ID.
        /// </summary>
        objSUBJECT curSUBJECT = null;
        objSUBJECT_STAG[] curStraxArr = null;
        /// <summary>
        /// Read by SetEnable(objSUBJECT) and by the Edit branch; Add and Delete don't check it.
        /// </summary>
        bool bEdit = false;

        public ucStag()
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
                new string[] { "Наименование СРО", "Дата начала", "Дата окончания", "Дата заключения" },
                new string[] { "name1", "dtDate1", "dtDate2", "dtDate3" });
            // Width 120 goes to columns 1 to 3, the three date columns in the header order above.
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);
            lstStrax.SetWidth(120, 3);
        }

        /// <summary>
        /// Call this before InitData. InitData calls SetEnable(objSUBJECT), which reads bEdit, and
        /// a later call here replaces that result with bEnable alone.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void SetEnable(objSUBJECT obj)
        {
            // A null subject counts as tsDel. The button is on only when bEdit is true and a
            // subject of another type is loaded, so bEdit true with a tsDel subject gives false.
            tpSubject typeSubject = (obj == null) ? tpSubject.tsDel : obj.TypeSubject;
            lstStrax.ucViewMenuButton = bEdit && (typeSubject != tpSubject.tsDel);
        }

        public void InitData(objSUBJECT obj)
        {
            SetEnable(obj);
            curSUBJECT = obj;
            if (obj != null)
            {
                curStraxArr = objSUBJECT_STAG.GetList(obj.ID);
                xmlControl.recArray arr = new xmlControl.recArray();
                foreach (objSUBJECT_STAG str in curStraxArr)
                {
                    // No filter applies here; every record from GetList becomes a row keyed by its
                    // ID, with the record as Tag.
                    arr.Add(str.ID, new string[] {str.NAME_SRO ,
                                                NullConvertor.DTtoSTR(str.DATE_START),
                                                NullConvertor.DTtoSTR(str.DATE_END),
                                                NullConvertor.DTtoSTR(str.DATE_ZAK)}, str);
                }
                lstStrax.FillData(arr, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                // With no subject the grid is emptied and its menu hidden, and the Add branch
                // would then read a null curSUBJECT.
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
                        // The subject ID is taken from the record itself, not from curSUBJECT.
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
