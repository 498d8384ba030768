/*
 * Lists governance entries for the current user in a one-column grid and handles add, edit and
 * delete from the grid's action menu. InitData loads all entries and fills the grid; after that
 * each action changes the grid directly, with no reload. Editing and adding both open
 * frmEditGovernance and use its Current item for the row. Deletion is confirmed with a yes/no box,
 * calls the item's own delete method and then removes the row by id.
 */
using System.Windows.Forms;

namespace XMLRequest
{
    public partial class ucListGovernance : UserControl
    {
        /// <summary>
        /// Only InitData assigns this; the handler takes its items from the current grid row
        /// instead.
        /// </summary>
        private xmlType.reqGovernanceItem[] curStraxArr = null;

        public ucListGovernance()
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

            // Creates the one "Субъект" column on an empty set so the grid is laid out before data
            // arrives.
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Субъект" }, new string[] { "name1" });
        }

        public void InitData(long currentId, bool viewbutton)
        {
            // All entries for the user id in AllParamItem are fetched at once.
            curStraxArr = xmlType.reqGovernanceItem.GovernanceGetItems(xmlType.AllParamItem.UserId);

            xmlControl.recArray newdata = new xmlControl.recArray();
            foreach (xmlType.reqGovernanceItem curSrv in curStraxArr)
            {
                newdata.Add(curSrv.Id_Governance, new string[] { curSrv.ToString() }, curSrv);
            }
            // The grid receives currentId as the row to make current after filling.
            lstStrax.FillData(newdata, currentId);

            // A single flag governs both the view button and selecting by double-click.
            lstStrax.ucViewButton = viewbutton;
            lstStrax.ucDblClickSelect = viewbutton;
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    frmEditGovernance frmDel = new frmEditGovernance();
                    xmlType.reqGovernanceItem commonItems = lstStrax.Current.Tag as xmlType.reqGovernanceItem;

                    // On OK the form's Current, not the original tag, becomes the row's content
                    // under the same id.
                    frmDel.InitData(commonItems);
                    if (frmDel.ShowDialog() == DialogResult.OK)
                    {
                        commonItems = frmDel.Current;
                        lstStrax.EditData(new alvaVel.recRecord(commonItems.Id_Governance, new string[] { commonItems.ToString() }, commonItems));
                    }
                }
            }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditGovernance frmDel = new frmEditGovernance();
                xmlType.reqGovernanceItem commonItems = null;

                // A null item gives the form nothing to load; the returned Current provides the
                // new row's id and text.
                frmDel.InitData(commonItems);
                if (frmDel.ShowDialog() == DialogResult.OK)
                {
                    commonItems = frmDel.Current;
                    lstStrax.AddData(new alvaVel.recRecord(commonItems.Id_Governance, new string[] { commonItems.ToString() }, commonItems));
                }
            }
            if (action == xmlControl.euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    xmlType.reqGovernanceItem commonItems = lstStrax.Current.Tag as xmlType.reqGovernanceItem;
                    // Only Yes proceeds; the item is deleted first and the row second, so a
                    // throwing delete leaves the row in place.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        commonItems.GovernanceDelete();
                        lstStrax.DeleteData(commonItems.Id_Governance);
                    }
                }
            }
        }
    }
}
