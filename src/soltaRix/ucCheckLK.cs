/*
 * Lists the check records of one subject in a grid and shows the selected record's details in
 * labels and three file controls below it. InitData loads the records and rebuilds the grid rows,
 * each carrying its record as the row tag. When the selection changes, the grid raises
 * SprChangedEvent (wired in InitializeComponent), which reads that tag back to fill the detail
 * area or clear it.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucCheckLK : UserControl
    {
        #region Переменные

        private objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Records from the last InitData call, or null when no subject is set.
        /// </summary>
        private objSUBJECT_CHECK[] curStraxArr = null;
        private bool bEdit = false; 

        #endregion

        public ucCheckLK()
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
            lstStrax.ucViewMenu = false;
            // Defines the five columns once; each row added in InitData supplies five strings in
            // this same order.
            lstStrax.FillData(new recArray(), -1, new string[] {"Тип проверки","Основание","Проверяющий",
                                                                "Дата проверки","Результат"},
                                      new string[] { "name1", "name2", "name3", "name4", "name5" });
        }

        #region Интерфейс

        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        /// <summary>
        /// Replaces all grid rows; a null subject leaves the grid empty.
        /// </summary>
        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            if (obj != null)
            {
                curStraxArr = objSUBJECT_CHECK.GetDoc(obj.ID);
                recArray ra = new recArray();                
                foreach (objSUBJECT_CHECK r in curStraxArr)
                {
                    // The row key is the record ID and the record itself is stored as the row tag,
                    // which lstStrax_SprChangedEvent reads when the row is selected.
                    ra.Add(r.ID, new string[] { r.VIEW_TYPE_CHECK,
                                                r.VIEW_NAME_DOC,
                                                r.REK_IN,
                                                NullConvertor.DTtoSTR(r.DATE_IN),
                                                r.VIEW_TYPE_USE}, r);
                }
                lstStrax.FillData(ra, -1);
                lstStrax.ucViewMenu = false;
            }
            else
            {
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }  
        }

        #endregion


        #region События

        private void lstStrax_SprActionEvent(euActionType action)
        {
        }

        /// <summary>
        /// Fills the detail area from the selected row's record, or clears it when nothing usable
        /// is selected.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {           
            bool bCurr = false;
            // bCurr stays false both when no row is selected and when the row has no tag, so both
            // cases take the clearing branch.
            if (current != null)
            {
                if (current.Tag != null)
                {
                    bCurr = true;
                }
            }

            if (bCurr)
            {
                objSUBJECT_CHECK obj = current.Tag as objSUBJECT_CHECK;

                ucTypeCheck.ucTextValue = obj.VIEW_TYPE_CHECK;
                ucOtherCheck.ucTextValue = obj.VIEW_NAME_DOC;                
                ucCheckRes.ucTextValue = obj.VIEW_TYPE_USE;
                ucCheckUser.ucTextValue = obj.REK_IN;
                ucCheckDate.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_IN);
                ucDescription.ucTextValue = obj.DESCRIPTION;

                // Each file control gets the record ID plus its own fixed offset; for ID 42 these
                // are 1000042, 11000042 and 3000042.
                ucFileRes.SetFile(obj.ID + 1000000L);
                ucFileOsnov.SetFile(obj.ID + 11000000L);
                ucFileCheck.SetFile(obj.ID + 3000000L);
            }
            else
            {
                ucTypeCheck.ucTextValue = string.Empty;
                ucOtherCheck.ucTextValue = string.Empty;
                ucCheckRes.ucTextValue = string.Empty;
                ucCheckUser.ucTextValue = string.Empty;
                ucCheckDate.ucTextValue = string.Empty;
                ucDescription.ucTextValue = string.Empty;

                // With no record selected, every file control is given -1 instead of a derived ID.
                ucFileRes.SetFile(-1);
                ucFileOsnov.SetFile(-1);
                ucFileCheck.SetFile(-1);
            }
        } 

        #endregion
    }
}
