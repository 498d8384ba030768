/*
 * Lists all filials in an editable grid and turns the grid's Edit, Add and Delete actions into
 * changes on objFILIAL records. The constructor sets up the columns with no rows, and InitData
 * fills them from objFILIAL.GetFilials(). Each row carries its objFILIAL as Tag, so the action
 * handler takes the selected object from lstStrax.Current. After saving through that object, the
 * handler pushes one rebuilt row back into the grid instead of reloading the list.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucFilial : UserControl
    {
        /// <summary>
        /// Only Edit, Delete and Add stay visible, matching the three actions handled below. Column
        /// names name1..name5 pair with the five captions by position.
        /// </summary>
        public ucFilial()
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
            lstStrax.FillDataSort(new xmlControl.recArray(), -1,
                new string[] { "Наименование", "Ответственный", "Контактное лицо", "Адрес", "Телефон" },
                new string[] { "name1", "name2", "name3", "name4", "name5" });
        }

        /// <summary>
        /// Rows are keyed by ID_FILIAL and show five fields in header order; currentId is handed to
        /// FillData with the rows. Mail_filial stays on the Tag object and is edited in the dialog,
        /// but it has no column.
        /// </summary>
        public void InitData(long currentId)
        {
            curStraxArr = objFILIAL.GetFilials();
            xmlControl.recArray arr = new xmlControl.recArray();
            foreach (objFILIAL str in curStraxArr)
            {
                arr.Add(str.ID_FILIAL, new string[] { str.Name_filial,
                    str.Owner_filial ,
                    str.Contact_filial,
                    str.Adres_filial ,
                    str.Tel_filial }, str);
            }
            lstStrax.FillData(arr, currentId);
        }

        /// <summary>
        /// Holds the array last fetched by InitData; the rows' Tags point at these same objects.
        /// </summary>
        objFILIAL[] curStraxArr = null;

        /// <summary>
        /// The edit and add branches rebuild a row with the same five fields as InitData, so a
        /// column change must be made in all three places.
        /// </summary>
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                if ((lstStrax.Current != null))
                {
                    objFILIAL str = lstStrax.Current.Tag as objFILIAL;
                    frmEditFilial frm = new frmEditFilial();
                    frm.InitData(str, str.Name_filial, str.Owner_filial, str.Contact_filial, str.Adres_filial, str.Tel_filial, str.Mail_filial);
                    // Only an OK result writes anything; on Cancel the object and the row stay as
                    // they were.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        str.Update(frm.NAME, frm.OWNER, frm.CONTACT, frm.ADRES, frm.TELEFON, frm.EMAIL);
                        lstStrax.EditData(new alvaVel.recRecord(str.ID_FILIAL, new string[]{ str.Name_filial,
                    str.Owner_filial ,
                    str.Contact_filial,
                    str.Adres_filial ,
                    str.Tel_filial }, str));
                    }
                }
            }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditFilial frm = new frmEditFilial();
                frm.InitData(null,  "","","","","","");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Add returns the created object, whose ID_FILIAL keys the new row.
                    objFILIAL str = objFILIAL.Add(frm.NAME, frm.OWNER, frm.CONTACT, frm.ADRES, frm.TELEFON, frm.EMAIL);
                    lstStrax.AddData(new alvaVel.recRecord(str.ID_FILIAL, new string[]{ str.Name_filial,
                    str.Owner_filial ,
                    str.Contact_filial,
                    str.Adres_filial ,
                    str.Tel_filial }, str));
                }
            }
            if (action == xmlControl.euActionType.atDel)
            {
                if ((lstStrax.Current != null))
                {
                    objFILIAL str = lstStrax.Current.Tag as objFILIAL;
                    // Button1, Yes, is the default, so pressing Enter confirms the delete.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The row leaves the grid only after the record's Delete call returns.
                        str.Delete();
                        lstStrax.DeleteData(str.ID_FILIAL);
                    }
                }
            }
        }

        


        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            
        }
        /// <summary>
        /// Only columns whose Name contains dtDouble are handled: both cells' text goes through
        /// clsBase.GetSortDouble and SortResult becomes 1, -1 or 0. For other columns Handled stays
        /// false and DataGridView uses its own comparison, which the name1..name5 columns set above
        /// do.
        /// </summary>
        private void lstStrax_SprSortedEvent(System.Windows.Forms.DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name.Contains("dtDouble"))
            {
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
        }
    }
}
