/*
 * Lists objWorkKIsub records of one objSUBJECT as tag, description and status, and lets the user
 * change a record's status. The edit action pops up a context menu with two status items. Both
 * items share one click handler that reads the new status from the clicked item's Tag and updates
 * the selected record and its row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucTagListLK : UserControl
    {
        #region *** private ***
        private List<objWorkKIsub> curStraxArr = null;
        /// <summary>
        /// ID of the subject last passed to InitData, or -1 when there is none.
        /// </summary>
        private long ccId = -1;

        bool bEdit = false;
        #endregion
        #region *** public ***
        public ucTagListLK()
        {
            InitializeComponent();
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = false;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;
            // Status shows STATUS_WORKKI.ToString(), that is, the enum value's name.
            lstStrax.FillDataSort(new xmlControl.recArray(), -1, new string[] { "Тэг", "Описание", "Статус" }, new string[] { "name0", "name1", "name2" });
            lstStrax.SetWidth(150, 0);
        }

        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }
        /// <summary>
        /// A null obj empties the grid, resets ccId to -1 and turns the menu off. Otherwise the
        /// list is reloaded and ccId is passed to FillData with the rows.
        /// </summary>
        public void InitData(objSUBJECT obj, clsSigner _ECP)
        {


            if (obj != null)
            {
                ccId = obj.ID;
                curStraxArr = new List<objWorkKIsub>();
                curStraxArr.AddRange(objWorkKIsub.GetList(ccId));
                xmlControl.recArray tara = new xmlControl.recArray();
                foreach (objWorkKIsub c in curStraxArr)
                {
                    tara.Add(c.ID, new string[] { c.TAG_NAME, c.TAG_DESC, c.STATUS_WORKKI.ToString() }, c);
                }
                lstStrax.FillData(tara, ccId);
                lstStrax.ucDblClickSelect = false;
                lstStrax.ucViewMenu = true;
            }
            else
            {
                ccId = -1;
                curStraxArr = null;
                lstStrax.FillData(new xmlControl.recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }
        #endregion
        #region *** События ***
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    if (lstStrax.Current.Tag is objWorkKIsub)
                    {

                        // The menu opens at the mouse position. Its click handler then works on
                        // the row selected here.
                        contextMenuStrip1.Show(Cursor.Position);
                    }
                }
            }
        }

        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
           
        }
        /// <summary>
        /// Handles both menu items. The Designer sets Tag "0" on "Неактивно" and "1" on "Активно",
        /// so clicking "Активно" gives Convert.ToInt32("1") = 1 and (WorkKIStatus)1.
        /// </summary>
        private void tsNoactive_Click(object sender, EventArgs e)
        {
            objWorkKIsub c = lstStrax.Current.Tag as objWorkKIsub;
            c.Update((WorkKIStatus)Convert.ToInt32((sender as ToolStripMenuItem).Tag));
            // The row is rebuilt so its status column shows the new value.
            lstStrax.EditData(new alvaVel.recRecord(c.ID, new string[] { c.TAG_NAME, c.TAG_DESC, c.STATUS_WORKKI.ToString() }, c));
        }
        #endregion
    }
}
