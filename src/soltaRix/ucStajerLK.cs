/*
 * Shows two linked grids: a top list of stSUBJECT records fetched for a given objSUBJECT, and a
 * lower list of documents for the selected top row. InitData fills the top grid. Each selection
 * change reloads the lower grid, first creating a document for every required type code that the
 * row lacks. Editing a document opens frmEditDocLK and writes the result back to the stSUBJECT_DOC
 * object shown in the row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace soltaRix
{  
    public partial class ucStajerLK : UserControl
    {
        #region *** private ***
        private alvaVel.ucTextGridLK lstStrax;

        private objSUBJECT curSUBJECT = null;
        /// <summary>
        /// The array from the last InitData call, or null after InitData(null).
        /// </summary>
        private stSUBJECT [] curStraxArr = null;

        /// <summary>
        /// Set by SetEnable together with the top grid's menu button.
        /// </summary>
        bool bEdit = false;
        #endregion
        #region *** public ***
        /// <summary>
        /// In the top grid every action button is hidden, so it only serves to select rows. In the
        /// document grid only the edit button is shown.
        /// </summary>
        public ucStajerLK()
        {
            InitializeComponent();
            lstStrax.btnSave.Visible = false;
            lstStrax.btnSave.Text = "Сформировать";
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = false;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = false;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = false;
            // The column order here must match the four strings InitData builds for each row:
            // registry number, name, start date, end date.
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Номер в реестре стажеров", "ФИО стажера", "Дата начала стажировки", "Дата завершения стажировки" }, new string[] { "name1", "name3", "dtDate1", "dtDate3" });
            lstDoc.btnSave.Visible = false;
            lstDoc.btnUndo.Visible = false;
            lstDoc.btnEdit.Visible = true;
            lstDoc.btnView.Visible = false;
            lstDoc.btnSort.Visible = false;
            lstDoc.btnRefresh.Visible = false;
            lstDoc.btnDel.Visible = false;
            lstDoc.btnAdd.Visible = false;
            lstDoc.ucDockMenu = DockStyle.Right;
            lstDoc.ucViewMenu = true;
            // Each document row's three strings follow this order: view name, REK_IN, DATE_IN.
            lstDoc.FillData(new xmlControl.recArray(), -1, new string[] { "Наименование", "Серия/Номер", "Дата" }, new string[] { "name1", "name2", "dtDate1" });
            lstDoc.SetWidth(120, 1);
            lstDoc.SetWidth(120, 2);
        }
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        /// <summary>
        /// Both branches turn the top grid's menu off. A null obj empties the top grid and clears
        /// curStraxArr.
        /// </summary>
        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj; 

            if (obj != null)
            {
                lstStrax.ucViewMenu = false;
                
                // Rows come from stSUBJECT.GetSUBJECTListByRuk using obj.ID. Each row's tag is the
                // stSUBJECT itself, and the selection handler depends on that tag.
                curStraxArr = stSUBJECT.GetSUBJECTListByRuk(obj.ID);
                xmlControl.recArray tara = new xmlControl.recArray();
                foreach (stSUBJECT c in curStraxArr)
                {
                    // c.ToString(false) supplies the name column.
                    tara.Add(c.ID, new string[] { c.Num_reestr, c.ToString(false), NullConvertor.DTtoSTR(c.Date_input), NullConvertor.DTtoSTR(c.Date_output) }, c);
                }
                lstStrax.FillData(tara, -1);
            }
            else
            {
                lstStrax.ucViewMenu = false;
                curStraxArr = null;
                lstStrax.FillData(new xmlControl.recArray(), -1);
            }
        }
        #endregion
        #region *** События ***
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            
        }

        /// <summary>
        /// The lower grid is refilled on every selection change. It is cleared when there is no
        /// current row or the row has no tag.
        /// </summary>
        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            bool isStaj = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    isStaj = true;
                }
            }

            if (isStaj)
            {
                List<stSUBJECT_DOC> docArr = new List<stSUBJECT_DOC>();
                docArr.AddRange(stSUBJECT_DOC.GetDoc(current.Id));
                // Required document type codes. Each one missing from the loaded list is created
                // on the spot.
                int[] docTypes = new int[] { 9225, 4, 6, 1, 0, 6922, 22093, 20847 };
                foreach (int docType in docTypes)
                {
                    // New documents are appended to docArr, so a type code repeated in docTypes
                    // would not be created twice. A loaded document of a code counts as present
                    // whatever its TYPE_USE is. For example, if GetDoc returns documents of types
                    // 4 and 6, six Add calls follow.
                    if (docArr.Find(x => x.TYPE_NAME == docType) == null)
                    {
                        // The placeholder has empty strings and DateTime.MinValue for its text and
                        // dates, and zeros for the two values after the subject ID.
                        docArr.Add(stSUBJECT_DOC.Add(current.Id, 0, 0, docType, string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue, string.Empty, string.Empty, string.Empty));
                    }
                }
                xmlControl.recArray tara = new xmlControl.recArray();
                foreach (stSUBJECT_DOC doc in docArr)
                {
                    // Only documents with TYPE_USE 0 are listed. Others still count as present in
                    // the check above but never show in this grid.
                    if (doc.TYPE_USE == 0) tara.Add(doc.ID, new string[] { doc.VIEW_NAME_DOC, doc.REK_IN, NullConvertor.DTtoSTR(doc.DATE_IN) }, doc);
                }
                lstDoc.FillData(tara, -1);
            }
            else
            {
                lstDoc.FillData(new xmlControl.recArray(), -1);
            }
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
        }

        private void ucStajerLK_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the edit action is handled, and only when a document row is selected. The row's tag
        /// supplies the stSUBJECT_DOC.
        /// </summary>
        private void lstDoc_SprActionEvent(xmlControl.euActionType action)
        {
            
            if (action == xmlControl.euActionType.atEdit)
            {
                if (lstDoc.Current != null)
                {
                    stSUBJECT_DOC doc = lstDoc.Current.Tag as stSUBJECT_DOC;
                    frmEditDocLK Form = new frmEditDocLK();
                    Form.InitData(doc.ID, doc.ID_SUBJECT, doc.TYPE_USE, doc.TYPE_CHECK, doc.TYPE_NAME, doc.NAME_DOC, doc.REK_IN, doc.DATE_IN, doc.DATE_USE, doc.DESCRIPTION, doc.SER, doc.REG, true);
                    if (Form.ShowDialog() == DialogResult.OK)
                    {
                        // On OK, only the fields the dialog returns are replaced. ID_SUBJECT,
                        // TYPE_USE and TYPE_CHECK are written back unchanged.
                        doc.Update(doc.ID_SUBJECT, doc.TYPE_USE, doc.TYPE_CHECK, Form.DOC_TYPE_NAME, Form.DOC_NAME_DOC, Form.DOC_REC_IN, Form.DOC_DATE_IN, Form.DOC_DATE_USE, Form.DOC_DESC, Form.DOC_REG_IN, Form.DOC_SER_IN);
                        // The row is rebuilt from the updated document under the same ID, so its
                        // view name, REK_IN and DATE_IN reflect the update.
                        lstDoc.EditData(new alvaVel.recRecord(doc.ID, new string[] { doc.VIEW_NAME_DOC, doc.REK_IN, NullConvertor.DTtoSTR(doc.DATE_IN) }, doc));
                    }
                }
            }
        }
    }
}
