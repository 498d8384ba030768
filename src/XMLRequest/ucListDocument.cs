/*
 * Shows the documents attached to one request in a one-column grid and lets the user add or edit
 * them through frmEditDocument. InitData must run first: it records the request id and document
 * type, loads the items for that request and fills the grid. The grid's action handler later
 * passes the same request id and type to the editing form. Each row carries its item, which the
 * handler reads back to open the form and then replaces or adds using the form's Current.
 */
using System.Windows.Forms;

namespace XMLRequest
{
    public partial class ucListDocument : UserControl
    {
        private xmlType.reqDocumentItem[] curStraxArr = null;
        /// <summary>
        /// Default used until InitData supplies a type; the handler passes it unchanged to
        /// frmEditDocument.
        /// </summary>
        private xmlType.reqDocumentType docType = xmlType.reqDocumentType.rtContent;
        /// <summary>
        /// Stays 0 until InitData runs; it both limits which documents are loaded and is passed to
        /// the edit form.
        /// </summary>
        private long curId_Request = 0;

        public ucListDocument()
        {
            InitializeComponent();

            // Only the edit and add buttons are shown, matching the two actions the handler below
            // responds to.
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;

            // Sets up the single "Документ" column over an empty data set before any data exists;
            // -1 is the same id the filtered lists use when no row is current.
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Документ" }, new string[] { "name1" });
        }

        public void InitData(long currentId, bool viewbutton, xmlType.reqDocumentType doctype, long id_request)
        {
            // Both fields are stored before loading because each action branch passes
            // curId_Request and docType on to the form.
            curId_Request = id_request;
            docType = doctype;
            curStraxArr = xmlType.reqDocumentItem.DocumentGetItems(xmlType.AllParamItem.UserId, curId_Request);

            xmlControl.recArray newdata = new xmlControl.recArray();
            foreach (xmlType.reqDocumentItem curSrv in curStraxArr)
            {
                // The item's id keys the row, its ToString fills the one column, and the item
                // itself travels with the row for the handler to read back.
                newdata.Add(curSrv.Id_Document, new string[] { curSrv.ToString() }, curSrv);
            }
            lstStrax.FillData(newdata, currentId);

            // One flag drives both the view button and double-click selection, so a caller turns
            // them on or off together.
            lstStrax.ucViewButton = viewbutton;
            lstStrax.ucDblClickSelect = viewbutton;
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            // Edit needs a current row; the add branch does not, because there the form starts
            // from a null item.
            if (action == xmlControl.euActionType.atEdit && lstStrax.Current != null)
            {
                frmEditDocument frmDel = new frmEditDocument();
                xmlType.reqDocumentItem commonItems = lstStrax.Current.Tag as xmlType.reqDocumentItem;

                frmDel.InitData(commonItems, "", docType, curId_Request);
                if (frmDel.ShowDialog() == DialogResult.OK)
                {
                    commonItems = frmDel.Current;
                    // The record keeps the id of the item the form returned, so the grid updates
                    // that row rather than adding one.
                    lstStrax.EditData(new alvaVel.recRecord(commonItems.Id_Document, new string[] { commonItems.ToString() }, commonItems));
                }
            }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditDocument frmDel = new frmEditDocument();
                xmlType.reqDocumentItem commonItems = null;

                frmDel.InitData(commonItems, "", docType, curId_Request);
                if (frmDel.ShowDialog() == DialogResult.OK)
                {
                    commonItems = frmDel.Current;
                    lstStrax.AddData(new alvaVel.recRecord(commonItems.Id_Document, new string[] { commonItems.ToString() }, commonItems));
                }
            }
        }
    }
}
