/*
 * Lists foreign organizations for the current user in a one-column grid, with add, edit and delete
 * through the grid's action menu. InitData loads every item and fills the grid, then the action
 * handler keeps the grid in step with each change without reloading. Add and edit go through
 * frmEditForeignOrganization and take its Current item as the row's new content. Delete asks for a
 * yes/no confirmation, removes the item through its own delete call, then drops the row by id.
 */
using System.Windows.Forms;

namespace XMLRequest
{
    public partial class ucListForeignOrganization : UserControl
    {
        /// <summary>
        /// Written only by InitData; the action handler works from the grid's rows and never reads
        /// or changes this array.
        /// </summary>
        private xmlType.reqForeignOrganizationItem[] curStraxArr = null;

        public ucListForeignOrganization()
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

            // Declares the single "Субъект" column over an empty data set so the grid has a layout
            // before InitData supplies rows.
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Субъект" }, new string[] { "name1" });
        }

        public void InitData(long currentId, bool viewbutton)
        {
            // Items are fetched for the user id held in AllParamItem, with no further filter.
            curStraxArr = xmlType.reqForeignOrganizationItem.ForeignOrganizationGetItems(xmlType.AllParamItem.UserId);

            xmlControl.recArray newdata = new xmlControl.recArray();
            foreach (xmlType.reqForeignOrganizationItem curSrv in curStraxArr)
            {
                newdata.Add(curSrv.Id_ForeignOrganization, new string[] { curSrv.ToString() }, curSrv);
            }
            // currentId is handed to the grid as the row to make current after the refill.
            lstStrax.FillData(newdata, currentId);

            // One flag sets both the view button and double-click selection.
            lstStrax.ucViewButton = viewbutton;
            lstStrax.ucDblClickSelect = viewbutton;
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    frmEditForeignOrganization frmDel = new frmEditForeignOrganization();
                    xmlType.reqForeignOrganizationItem commonItems = lstStrax.Current.Tag as xmlType.reqForeignOrganizationItem;

                    // The form receives the existing item; on OK its Current replaces the row,
                    // keyed by the same id.
                    frmDel.InitData(commonItems);
                    if (frmDel.ShowDialog() == DialogResult.OK)
                    {
                        commonItems = frmDel.Current;
                        lstStrax.EditData(new alvaVel.recRecord(commonItems.Id_ForeignOrganization, new string[] { commonItems.ToString() }, commonItems));
                    }
                }
            }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditForeignOrganization frmDel = new frmEditForeignOrganization();
                xmlType.reqForeignOrganizationItem commonItems = null;

                // The form starts from null here, and its Current on OK supplies the id and text
                // for the new row.
                frmDel.InitData(commonItems);
                if (frmDel.ShowDialog() == DialogResult.OK)
                {
                    commonItems = frmDel.Current;
                    lstStrax.AddData(new alvaVel.recRecord(commonItems.Id_ForeignOrganization, new string[] { commonItems.ToString() }, commonItems));
                }
            }
            if (action == xmlControl.euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    xmlType.reqForeignOrganizationItem commonItems = lstStrax.Current.Tag as xmlType.reqForeignOrganizationItem;
                    // Deletion happens only on Yes; the stored item is deleted before the row, so
                    // if that call throws the row stays in the grid.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        commonItems.ForeignOrganizationDelete();
                        lstStrax.DeleteData(commonItems.Id_ForeignOrganization);
                    }
                }
            }
        }
    }
}
