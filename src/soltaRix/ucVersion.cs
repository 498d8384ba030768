/*
 * Lists version entries, each a number and a description, in a grid and lets the user edit, add or
 * delete them through frmEditVersion. InitData loads every version with objVersion.GetVersions,
 * with no parent id. Each action saves through the objVersion object first and then patches the
 * matching grid row rather than reloading.
 */
using System;
using System.Windows.Forms;

using alvaVel;
using xmlControl;
namespace soltaRix
{
    public partial class ucVersion : UserControl
    {
        /// <summary>
        /// Loaded array; each grid row's Tag holds one of these objects, and the actions cast it
        /// back.
        /// </summary>
        private objVersion[] curStraxArr = null;

        public ucVersion ( )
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


            lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;


            lstStrax.ucViewMenu = true;

            lstStrax.ucViewButton = false;

            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Номер", "Описание" }, new string[] { "num", "textt" });


            lstStrax.SetWidth(60, 0);
        }
        /// <summary>
        /// currentId is passed to FillData along with the rows. select enables double-click
        /// selection, and edit shows or hides the action menu.
        /// </summary>
        public void InitData(Int64 currentId, bool select, bool edit)
        {
            curStraxArr = objVersion.GetVersions();
            recArray recs = new recArray();

            foreach (objVersion r in curStraxArr)
            {
                recs.Add(r.ID_VERSION, new string[] {
                        r.NUM_VERSION.ToString(),
                        r.TEXT_VERSION
                    }, r);
            }

            lstStrax.FillData(recs, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        #region Button
        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    objVersion curRec = lstStrax.Current.Tag as objVersion;
                    frmEditVersion frm = new frmEditVersion();
                    frm.InitData(curRec.NUM_VERSION, curRec.TEXT_VERSION);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The row is rebuilt from curRec after Update, so it shows what the object
                        // holds rather than the raw dialog fields.
                        curRec.Update(frm.NUM, frm.TEXT);
                        lstStrax.EditData(new recRecord(curRec.ID_VERSION, new string[] {
                        curRec.NUM_VERSION.ToString(),
                        curRec.TEXT_VERSION}, curRec));
                    }
                }

            }
            if (action == euActionType.atAdd)
            {
                frmEditVersion frm = new frmEditVersion();
                // A new entry starts with an empty number and an empty description.
                frm.InitData("","");
                if (frm.ShowDialog() == DialogResult.OK)
                {

                    // The row uses the returned object, so it carries the new ID_VERSION.
                    objVersion rec =  objVersion.Add(frm.NUM, frm.TEXT);
                    lstStrax.AddData(new recRecord(rec.ID_VERSION, new string[] { 
                        rec.NUM_VERSION.ToString(),
                        rec.TEXT_VERSION}, rec));
                }
            }
            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objVersion curRec = lstStrax.Current.Tag as objVersion;
                    // Yes is the default button; curRec.Delete runs before the row is dropped by
                    // ID_VERSION.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        curRec.Delete();

                        lstStrax.DeleteData(curRec.ID_VERSION);
                    }
                }
            }

        }
        #endregion

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {

        }

        /// <summary>
        /// Takes over only for columns whose name contains "dtDouble" and orders them by
        /// clsBase.GetSortDouble of each cell's text. Values 2.5 and 2.5 give 0, and 3 and 1 give
        /// 1. Other columns keep the grid's default order.
        /// </summary>
        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name.Contains("dtDouble"))
            {
                if ((clsBase.GetSortDouble(e.CellValue1.ToString())) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }

        }
    }
}
