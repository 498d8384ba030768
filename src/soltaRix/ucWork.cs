/*
 * Shows a subject's work records in a grid and the selected record's details in labels below it,
 * and lets the user add, edit and delete records through the grid's menu. InitData loads and
 * filters the records for a subject. The grid's action event opens frmEditWork or a confirmation,
 * writes the change through objSUBJECT_WORK, then updates the grid row. The change event copies
 * the current row's record into the labels. InitData must set curSUBJECT before an add, since the
 * new record is created under its ID, and SetEnable decides whether editing is allowed.
 */
using System;
using System.Windows.Forms;

using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucWork : UserControl
    {
        /// <summary>
        /// Subject whose records are shown; set by InitData, passed to frmEditWork, and for adds it
        /// supplies the owning ID.
        /// </summary>
        private objSUBJECT curSUBJECT = null;
        private objSUBJECT_WORK[] curStraxArr = null;
        /// <summary>
        /// Set by SetEnable; only the edit action checks it.
        /// </summary>
        bool bEdit = false;
        
        public ucWork()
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

            // Defines the three columns once, with an empty row set; InitData later refills only
            // the rows and keeps these headers.
            lstStrax.FillData(new recArray(), -1,
                new string[] { "Тип работы", "Компания", "Должность" }, new string[] { "name1", "name2", "name3" });

            lstStrax.SetWidth(120, 0);
        }

        /// <summary>
        /// Shows or hides the grid's menu buttons and allows or blocks editing in one step.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }
        public void InitData(objSUBJECT obj, DateTime date_stop, int status)
        {
            curSUBJECT = obj;

            if (obj != null)
            {
                curStraxArr = objSUBJECT_WORK.GetWorkList(obj.ID, date_stop, status);
                recArray arr = new recArray();
                // Only records whose ADRES is "Y" or "P" get a row; others stay in curStraxArr but
                // are not shown. Each row displays the GetStatus text of the work type, the
                // company name and the position, and carries the record itself as its Tag for the
                // handlers below.
                foreach (objSUBJECT_WORK el in curStraxArr)
                {
                    if (el.ADRES == "Y" || el.ADRES == "P")
                        arr.Add(el.ID, new string[] { objSUBJECT_WORK.GetStatus(el.TYPE_WORK), el.NAME_COMPANY, el.DOLGNOST }, el);

                }
                lstStrax.FillData(arr, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                // With no subject the grid is emptied and its menu hidden.
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Editing needs both a selected row and editing enabled by SetEnable.
                if (lstStrax.Current != null && bEdit)
                {
                    objSUBJECT_WORK el = lstStrax.Current.Tag as objSUBJECT_WORK;
                    frmEditWork frm = new frmEditWork(false);
                    frm.InitData(el.ID_COMPANY, el.NAME_COMPANY, el.DOLGNOST, el.DOGOVOR, el.TYPE_WORK, 
                        el.DESC, el.DATE_START, el.DATE_END, el.DATE_STOP_KI, true, curSUBJECT);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // update
                        el.Update(el.ID_SUBJECT, frm.WORK_ID_COMPANY, frm.WORK_NAME, frm.WORK_DOLG, frm.WORK_PAY, 
                            frm.WORK_DATE_START, frm.WORK_DATE_STOP, "Y", frm.WORK_TELEFON, frm.WORK_FAKS, 
                            frm.WORK_EMAIL, frm.WORK_TYPE, frm.WORK_DESC, frm.WORK_DATE_STOP_KI);

                        // The record is saved first, then the row with the same ID is redrawn from
                        // the updated fields.
                        lstStrax.EditData(new recRecord(el.ID, new string[] { objSUBJECT_WORK.GetStatus(el.TYPE_WORK), el.NAME_COMPANY, el.DOLGNOST }, el));
                    }
                }
            }
            if (action == euActionType.atAdd)
            {
                frmEditWork frm = new frmEditWork(false);
                // New records start with no company (-1), empty texts, DateTime.MinValue dates and
                // the dictionary's default work type.
                frm.InitData(-1, "", "", "", AllDictionary.GetDictionary().dictTypeWork.Default, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, true, curSUBJECT);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    objSUBJECT_WORK el = objSUBJECT_WORK.Add(curSUBJECT.ID, frm.WORK_ID_COMPANY, frm.WORK_NAME, frm.WORK_DOLG,
                        frm.WORK_PAY, frm.WORK_DATE_START, frm.WORK_DATE_STOP, "Y", frm.WORK_TELEFON, frm.WORK_FAKS, 
                        frm.WORK_EMAIL, frm.WORK_TYPE, frm.WORK_DESC, frm.WORK_DATE_STOP_KI);
                    lstStrax.AddData(new recRecord(el.ID, new string[] { objSUBJECT_WORK.GetStatus(el.TYPE_WORK), el.NAME_COMPANY, el.DOLGNOST }, el));
                    // The change handler is called directly so the labels show lstStrax.Current
                    // after the row is added.
                    lstStrax_SprChangedEvent(lstStrax.Current);
                }
            }
            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_WORK el = lstStrax.Current.Tag as objSUBJECT_WORK;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The record is removed from storage before its row is taken out of the
                        // grid by ID.
                        el.Delete();
                        lstStrax.DeleteData(el.ID);
                    }
                }
            }

        }

        /// <summary>
        /// Fills the detail labels from the selected row's record, or clears all ten when there is
        /// no row or the row has no Tag. Address, phone and fax come from the record's COMPANY, not
        /// the record itself, and dates are turned into text by NullConvertor.DTtoSTR.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            bool bFind = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    bFind = true;
                }
            }

            if (bFind)
            {
                objSUBJECT_WORK el = current.Tag as objSUBJECT_WORK;
                ucType.ucTextValue = objSUBJECT_WORK.GetStatus(el.TYPE_WORK);
                ucName.ucTextValue = el.NAME_COMPANY;
                ucDolg.ucTextValue = el.DOLGNOST;
                ucAdres.ucTextValue = el.COMPANY.ADRES;
                ucTelefon.ucTextValue = el.COMPANY.TELEFON;
                ucFaks.ucTextValue = el.COMPANY.FAKS;
                ucDesc.ucTextValue = el.DESC;
                ucStartDate.ucTextValue = NullConvertor.DTtoSTR(el.DATE_START);
                ucEndDate.ucTextValue = NullConvertor.DTtoSTR(el.DATE_END);
                ucStopDate.ucTextValue = NullConvertor.DTtoSTR(el.DATE_STOP_KI);

            }
            else
            {
                ucType.ucTextValue = String.Empty;
                ucName.ucTextValue = String.Empty;
                ucDolg.ucTextValue = String.Empty;
                ucAdres.ucTextValue = String.Empty;
                ucTelefon.ucTextValue = String.Empty;
                ucFaks.ucTextValue = String.Empty;
                ucDesc.ucTextValue = String.Empty;
                ucStartDate.ucTextValue = String.Empty;
                ucEndDate.ucTextValue = String.Empty;
                ucStopDate.ucTextValue = String.Empty;
            }
        }

    }
} 
