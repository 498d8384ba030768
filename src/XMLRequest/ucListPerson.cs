/*
 * Lists persons for the current user in a grid of name and document text, with a filter box above
 * it and add, edit and delete through the grid's action menu. InitData loads every person into
 * curStraxArr once; FilterData then redraws the grid from that array each time the filter text
 * changes, without going back to the source. Add and delete update the grid and the array
 * together, so a later refilter reflects them. FilterData depends on InitData having filled
 * curStraxArr first.
 */
using System;
using System.Windows.Forms;

namespace XMLRequest
{
    public partial class ucListPerson : UserControl
    {
        /// <summary>
        /// Source for FilterData. Refiltering works from this snapshot without reloading; Add and
        /// Delete keep it in step with the grid, and an edit changes its item in place.
        /// </summary>
        private xmlType.reqPersonItem[] curStraxArr = null;

        public ucListPerson()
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

            // The two headers match the two field names and the two strings, name then GetDoc
            // text, that every row supplies.
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Субъект", "Документ" }, new string[] { "name1", "name2" });
        }

        public void InitData(long currentId, bool viewbutton)
        {
            curStraxArr = xmlType.reqPersonItem.PersonGetItems(xmlType.AllParamItem.UserId);

            // Filtering reads curStraxArr, so the load has to come first; a null array would make
            // the foreach throw.
            FilterData(currentId);

            lstStrax.ucViewButton = viewbutton;
            lstStrax.ucDblClickSelect = viewbutton;
        }

        /// <summary>
        /// An item stays if its upper-cased ToString contains the upper-cased filter text, so case
        /// is ignored and an empty filter keeps all. Example: filter "iv" and name "IVANOV" compare
        /// as "IV" within "IVANOV", so the row stays. The document column from GetDoc is never
        /// searched.
        /// </summary>
        public void FilterData(long currentId)
        {
            xmlControl.recArray newdata = new xmlControl.recArray();
            foreach (xmlType.reqPersonItem curSrv in curStraxArr)
            {
                if (curSrv.ToString().ToUpper().Contains(ucText1.ucTextValue.ToUpper()))
                      newdata.Add(curSrv.Id_Person, new string[] { curSrv.ToString(), curSrv.GetDoc() }, curSrv);
            }
            // The grid is asked to make currentId current; -1 selects nothing.
            lstStrax.FillData(newdata, currentId);
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    frmEditPerson frmDel = new frmEditPerson();
                    xmlType.reqPersonItem commonItems = lstStrax.Current.Tag as xmlType.reqPersonItem;

                    frmDel.InitData(commonItems);
                    if (frmDel.ShowDialog() == DialogResult.OK)
                    {
                        commonItems = frmDel.Current;
                        // Built with the same columns as FilterData, so an edited row matches the
                        // filtered rows.
                        lstStrax.EditData(new alvaVel.recRecord(commonItems.Id_Person, new string[] { commonItems.ToString(), commonItems.GetDoc() }, commonItems));
                    }
                }
            }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditPerson frmDel = new frmEditPerson();
                xmlType.reqPersonItem commonItems = null;

                frmDel.InitData(commonItems);
                if (frmDel.ShowDialog() == DialogResult.OK)
                {
                    commonItems = frmDel.Current;
                    lstStrax.AddData(new alvaVel.recRecord(commonItems.Id_Person, new string[] { commonItems.ToString(), commonItems.GetDoc() }, commonItems));
                    // Grow by one and append, so the new person survives the next refilter without
                    // a reload.
                    Array.Resize(ref curStraxArr, curStraxArr.Length + 1);
                    curStraxArr[curStraxArr.Length - 1] = commonItems;
                }
            }
            if (action == xmlControl.euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    xmlType.reqPersonItem commonItems = lstStrax.Current.Tag as xmlType.reqPersonItem;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        commonItems.PersonDelete();
                        lstStrax.DeleteData(commonItems.Id_Person);
                        // Dropping the id from the array stops the next refilter from showing the
                        // deleted person again.
                        curStraxArr = Array.FindAll(curStraxArr, x => x.Id_Person != commonItems.Id_Person);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current row's id, or -1 when nothing is current, so FilterData can reselect it
        /// if it still matches.
        /// </summary>
        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            long currentId = -1;
            if (lstStrax.Current!=null)
                currentId = (lstStrax.Current.Tag as xmlType.reqPersonItem).Id_Person;

            FilterData(currentId);
        }
    }
}
