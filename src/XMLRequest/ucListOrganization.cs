/*
 * Lists organizations for the current user in a grid of name and OGRN code, with a filter box
 * above it and add, edit and delete through the grid's action menu. InitData loads the full set
 * into curStraxArr once, and FilterData rebuilds the grid from that array whenever the filter text
 * changes, so typing never reloads from the source. Add and delete update both the grid and the
 * array, so a later refilter still shows the change. InitData must run before any filtering, since
 * FilterData walks curStraxArr.
 */
using System;
using System.Windows.Forms;

namespace XMLRequest
{
    public partial class ucListOrganization : UserControl
    {
        /// <summary>
        /// Source for FilterData. Refiltering works from this snapshot without reloading; Add and
        /// Delete keep it in step with the grid, and an edit changes its item in place.
        /// </summary>
        private xmlType.reqOrganizationItem[] curStraxArr = null;

        public ucListOrganization()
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

            // Two headers pair with two field names, matching the two strings every row supplies
            // in FilterData and in the action handler.
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Субъект", "ОГРН" }, new string[] { "name1", "name2" });
        }

        public void InitData(long currentId, bool viewbutton)
        {
            curStraxArr = xmlType.reqOrganizationItem.OrganizationGetItems(xmlType.AllParamItem.UserId);

            // curStraxArr must be set before this call: foreach over a null array would throw.
            FilterData(currentId);

            lstStrax.ucViewButton = viewbutton;
            lstStrax.ucDblClickSelect = viewbutton;
        }

        /// <summary>
        /// Keeps items whose ToString contains the filter text, ignoring case because both sides
        /// are upper-cased; an empty filter keeps every item. Example: filter "abc" and a name
        /// "XABCY" become "ABC" and "XABCY", so the row is kept. Only the name is matched, never
        /// the OGRN column.
        /// </summary>
        public void FilterData(long currentId)
        {
            xmlControl.recArray newdata = new xmlControl.recArray();
            foreach (xmlType.reqOrganizationItem curSrv in curStraxArr)
            {
                if (curSrv.ToString().ToUpper().Contains(ucText1.ucTextValue.ToUpper()))
                    newdata.Add(curSrv.Id_Organization, new string[] { curSrv.ToString(), curSrv.Org_CodeOGRN }, curSrv);
            }
            // currentId becomes the grid's current row if that item passed the filter.
            lstStrax.FillData(newdata, currentId);
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    frmEditOrganization frmDel = new frmEditOrganization();
                    xmlType.reqOrganizationItem commonItems = lstStrax.Current.Tag as xmlType.reqOrganizationItem;

                    frmDel.InitData(commonItems);
                    if (frmDel.ShowDialog() == DialogResult.OK)
                    {
                        commonItems = frmDel.Current;
                        // The row is rebuilt with the same two columns as FilterData so an edited
                        // row looks like a filtered one.
                        lstStrax.EditData(new alvaVel.recRecord(commonItems.Id_Organization, new string[] { commonItems.ToString(), commonItems.Org_CodeOGRN }, commonItems));
                    }
                }
            }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditOrganization frmDel = new frmEditOrganization();
                xmlType.reqOrganizationItem commonItems = null;

                frmDel.InitData(commonItems);
                if (frmDel.ShowDialog() == DialogResult.OK)
                {
                    commonItems = frmDel.Current;
                    lstStrax.AddData(new alvaVel.recRecord(commonItems.Id_Organization, new string[] { commonItems.ToString(), commonItems.Org_CodeOGRN }, commonItems));
                    // The array grows by one and the new item goes last, so the next refilter
                    // includes it although nothing was reloaded.
                    Array.Resize(ref curStraxArr, curStraxArr.Length + 1);
                    curStraxArr[curStraxArr.Length - 1] = commonItems;
                }
            }
            if (action == xmlControl.euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    xmlType.reqOrganizationItem commonItems = lstStrax.Current.Tag as xmlType.reqOrganizationItem;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        commonItems.OrganizationDelete();
                        lstStrax.DeleteData(commonItems.Id_Organization);
                        // Rebuilding the array without the deleted id keeps a later refilter from
                        // bringing the row back.
                        curStraxArr = Array.FindAll(curStraxArr, x => x.Id_Organization != commonItems.Id_Organization);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the current row's id, or -1 if none, so the refilled grid can restore the
        /// selection when that item still matches.
        /// </summary>
        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            long currentId = -1;
            if (lstStrax.Current != null)
                currentId = (lstStrax.Current.Tag as xmlType.reqOrganizationItem).Id_Organization;

            FilterData(currentId);
        }
    }
}
