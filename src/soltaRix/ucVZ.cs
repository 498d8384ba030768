/*
 * Shows a subject's records in a grid, with the selected record's fields repeated in labels below
 * it. InitData loads the records through objSUBJECT_VZ.GetVznos and fills the grid. The grid's
 * action event adds, edits or deletes a record: add and edit go through a frmEditVZ dialog and
 * save changes through objSUBJECT_VZ and objSUBJECT_Monitor, and delete asks for confirmation
 * first. The selection-changed event copies the current row's fields into the labels.
 * SetEnable(bool, bool) should run before InitData, because the permission check in
 * SetEnable(objSUBJECT) and in the edit action reads the flags it stores.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucVZ : UserControl
    {
        private ucTextGrid lstStrax;
        private Panel panel1;
        private Panel panel2;
        private ucLabel ucMera;
        private ucLabel ucDateEndVz;
        private Panel panel4;
        private ucLabel ucDateVZ;
        private ucLabel ucNumVZ;
        private Panel panel3;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Panel panel6;
        private ucLabel ucDesc;
        private ucLabel ucDateUst;
        /// <summary>
        /// Set by InitData. The add action reads its ID without a null check.
        /// </summary>
        private objSUBJECT curSUBJECT = null;
        private objSUBJECT_VZ[] curStraxArr = null;

        /// <summary>
        /// Written only by SetEnable(bool, bool). While both flags stay false, the menu-button
        /// check always yields false.
        /// </summary>
        private bool bEdit = false;
        private bool bEditDel = false;

        public ucVZ()
        {
            InitializeComponent();

            lstStrax.btnSave.Visible = false;
            lstStrax.btnSave.Text = "Сформировать";
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;
            // Headers and field keys pair by position. Every row array built later in this class
            // must use the same six-column order.
            lstStrax.FillData(new recArray(), -1,
                new string[] { "Номер", "Дата начала", "Дата окончания", "Мера воздействия", "Дата устранения", "Примечания" },
                new string[] { "name1", "dtDate1", "dtDate3", "name3", "dtDate2", "name5"});
            // Sets widths only for columns 0, 1 and 3; the other columns keep the grid's default
            // width.
            lstStrax.SetWidth(80, 0);
            lstStrax.SetWidth(80, 1);
            lstStrax.SetWidth(120, 3);
        }

        public void SetEnable(Boolean bEnable, Boolean bEnableDel)
        {
            this.lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
            bEditDel = bEnableDel;
        }

        public void SetEnable(objSUBJECT obj)
        {
            // A null subject counts as deleted. For example, with bEdit true and bEditDel false, a
            // null or deleted subject hides the menu buttons, and any other subject shows them.
            tpSubject tp = obj == null ? tpSubject.tsDel : obj.TypeSubject;
            this.lstStrax.ucViewMenuButton = bEdit && (tp != tpSubject.tsDel || bEditDel);

        }


        public void InitData(objSUBJECT obj)
        {
            SetEnable(obj);
            curSUBJECT = obj;
            if (obj != null)
            {
                lstStrax.ucViewMenu = true;
                curStraxArr = objSUBJECT_VZ.GetVznos(obj.ID);
                recArray rarr = new recArray();
                foreach (objSUBJECT_VZ mortg in curStraxArr)
                {
                    // Values follow the header order set in the constructor. The object goes into
                    // the row's Tag, which the event handlers read back.
                    rarr.Add(mortg.ID, new string[] { mortg.NUM_VZ, NullConvertor.DTtoSTR(mortg.DATE_VZ), NullConvertor.DTtoSTR(mortg.DATE_END_VZ),  
                        mortg.GetStatus(), NullConvertor.DTtoSTR(mortg.DATE_UST_VZ), mortg.DESC_VZ }, mortg);
                }
                this.lstStrax.FillData(rarr, -1);
            }
            else
            {
                lstStrax.ucViewMenu = false;
                curStraxArr = null;
                this.lstStrax.FillData(new recArray(), -1);
            }
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Repeats the SetEnable(objSUBJECT) rule, so editing also requires a current row.
                tpSubject tp = curSUBJECT == null ? tpSubject.tsDel : curSUBJECT.TypeSubject;
                if (this.lstStrax.Current != null && (bEdit && (tp!=tpSubject.tsDel || bEditDel)))
                {
                    objSUBJECT_VZ obj = this.lstStrax.Current.Tag as objSUBJECT_VZ;
                    frmEditVZ frm = new frmEditVZ();

                    // Passes the record's current field values and its linked monitor entries, so
                    // the dialog opens with the existing data.
                    frm.InitData(obj.ID_SUBJECT, obj.ID_CHECK, obj.NUM_VZ, obj.DATE_VZ, obj.DATE_END_VZ, obj.MERA_VZ, obj.DATE_UST_VZ, obj.DESC_VZ, objSUBJECT_Monitor.Get(obj.ID));

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        obj.Update(obj.ID_SUBJECT, frm.VZ_CHECK, frm.VZ_NUM, frm.VZ_DATE, frm.VZ_END_DATE, frm.VZ_MERA, frm.VZ_DATE_UST, frm.VZ_DESC);
                        // Replaces the links: every existing entry for the record is deleted, then
                        // each selection from the dialog is added.
                        objSUBJECT_Monitor.Delete(obj.ID);
                        foreach (long ID in frm.GetMonitors())
                            objSUBJECT_Monitor.Add(obj.ID, ID);
                        lstStrax.EditData(new recRecord(obj.ID, new string[] { obj.NUM_VZ, NullConvertor.DTtoSTR(obj.DATE_VZ), NullConvertor.DTtoSTR(obj.DATE_END_VZ), obj.GetStatus(), NullConvertor.DTtoSTR(obj.DATE_UST_VZ), obj.DESC_VZ}, obj));
                    }
                }
            }
            if (action == euActionType.atAdd)
            {
                frmEditVZ frm = new frmEditVZ();

                // Uses int.MinValue, empty strings, DateTime.MinValue and 0 as the empty values
                // for a new record. It passes -1 because the record has no ID yet.
                frm.InitData(this.curSUBJECT.ID, int.MinValue, "", DateTime.MinValue, DateTime.MinValue, 0, DateTime.MinValue, "", objSUBJECT_Monitor.Get(-1));

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result saves anything, and only then is a record created. Its ID
                    // is used for the links below.
                    objSUBJECT_VZ obj = objSUBJECT_VZ.Add(this.curSUBJECT.ID, frm.VZ_CHECK, frm.VZ_NUM, frm.VZ_DATE, frm.VZ_END_DATE, frm.VZ_MERA, frm.VZ_DATE_UST, frm.VZ_DESC);
                    objSUBJECT_Monitor.Delete(obj.ID);
                    foreach (long ID in frm.GetMonitors())
                        objSUBJECT_Monitor.Add(obj.ID, ID);
                    this.lstStrax.AddData(new recRecord(obj.ID, new string[] { obj.NUM_VZ, NullConvertor.DTtoSTR(obj.DATE_VZ), NullConvertor.DTtoSTR(obj.DATE_END_VZ), obj.GetStatus(), NullConvertor.DTtoSTR(obj.DATE_UST_VZ), obj.DESC_VZ}, obj));
                    // Calls the change handler directly so the labels show whatever row is current
                    // after the add.
                    this.lstStrax_SprChangedEvent(this.lstStrax.Current);
                }
            }
            if (action == euActionType.atDel)
            {
                if (this.lstStrax.Current != null)
                {
                    objSUBJECT_VZ obj = this.lstStrax.Current.Tag as objSUBJECT_VZ;
                    // Deletes only when the user answers Yes. The stored record goes first, then
                    // its grid row is removed by ID.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        obj.Delete();
                        this.lstStrax.DeleteData(obj.ID);
                    }
                }
            }
        }


        private void lstStrax_SprChangedEvent(recRecord current)
        {
            // No row, or a row without a Tag, clears every label.
            Boolean bShow = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    bShow = true;
                }
            }

            if (bShow)
            {
                objSUBJECT_VZ obj = current.Tag as objSUBJECT_VZ;
                // Mera shows the GetStatus text, the same value as the grid column, not the raw
                // MERA_VZ value.
                this.ucMera.ucTextValue = obj.GetStatus();
                this.ucNumVZ.ucTextValue = obj.NUM_VZ;
                this.ucDateVZ.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_VZ);
                this.ucDateEndVz.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_END_VZ);
                this.ucDateUst.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_UST_VZ);
                this.ucDesc.ucTextValue = obj.DESC_VZ;
            }
            else
            {
                this.ucMera.ucTextValue = string.Empty;
                this.ucNumVZ.ucTextValue = string.Empty;
                this.ucDateVZ.ucTextValue = string.Empty;
                this.ucDateEndVz.ucTextValue = string.Empty;
                this.ucDateUst.ucTextValue = string.Empty;
                this.ucDesc.ucTextValue = string.Empty;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {

        }

        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {

        }


    }
}
