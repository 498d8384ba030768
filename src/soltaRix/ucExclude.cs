/*
 * Shows a subject's exclusion and suspension records in a grid with a detail panel below it, and
 * lets the user add, edit or delete them through a dialog. InitData loads the subject's records
 * and stores each record object as its row's Tag. Row selection copies the tagged record into the
 * labels. After each save or delete, the action handler rereads the subject's whole list from
 * storage, derives a status for the subject and writes it with curSUBJECT.Update, then asks main
 * to reload its filtered list. InitData must have been given a subject before add or delete,
 * because both use curSUBJECT.
 */
using System;
using System.Windows.Forms;
using System.Net.Mail;

using alvaVel;
using xmlControl;


namespace soltaRix
{
    public partial class ucExclude : UserControl
    {
        /// <summary>
        /// Set by InitData and used by the action handlers for the subject's ID and its status
        /// update.
        /// </summary>
        private objSUBJECT curSUBJECT = null;
        private objSUBJECT_EXCLUDE[] curStraxArr = null;
        /// <summary>
        /// Only the edit branch reads this flag; the add and delete branches do not check it.
        /// </summary>
        private bool bEdit = false;
        /// <summary>
        /// Optional owner view; when set, each successful change reloads its filtered list with the
        /// current filter text and this subject's ID.
        /// </summary>
        public ucMain main = null;

        public ucExclude()
        {
            InitializeComponent();

            // Leaves only the edit, delete and add buttons visible in the grid's right-docked
            // menu.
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
            // Builds an empty grid with four captions whose order matches the four strings built
            // per row in InitData and in the handlers.
            lstStrax.FillData(new recArray(), -1, new string[] { "Тип", "Причина", "Дата начала", "Дата окончания" }, new string[] { "name1", "name2", "name3", "name4" });
            // Sets widths for the columns at indices 0, 2 and 3; column 1 keeps its default width.
            lstStrax.SetWidth(150, 0);
            lstStrax.SetWidth(120, 2);
            lstStrax.SetWidth(120, 3);
        }

        public void SetEnable(bool bEnable)
        {
            // Shows or hides the grid's menu button and also gates the edit action through bEdit.
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }
        
        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            // A null subject clears the grid and hides its menu, so no action can start without a
            // subject.
            if(obj != null)
            {
                curStraxArr = objSUBJECT_EXCLUDE.GetList(obj.ID);
                recArray recs = new recArray();
                foreach(objSUBJECT_EXCLUDE rec in curStraxArr)
                {
                    // Each row carries the record object as its Tag, which the edit, delete and
                    // selection handlers cast back to read the record.
                    recs.Add(rec.ID, new string[]{objSUBJECT_EXCLUDE.GetStatusType(rec.TYPE_EXCLUDE), 
                                                  objSUBJECT_EXCLUDE.GetStatusVid(rec.VID_EXCLUDE), 
                                                  NullConvertor.DTtoSTR(rec.DATE_EX), 
                                                  NullConvertor.DTtoSTR(rec.DATE_IN)}, rec);                   
                }                
                lstStrax.FillData(recs,-1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if(action == xmlControl.euActionType.atEdit)
            {
                // Edit needs both a selected row and editing enabled through SetEnable.
                if(lstStrax.Current!=null & bEdit)
                {
                    objSUBJECT_EXCLUDE rec = lstStrax.Current.Tag as objSUBJECT_EXCLUDE;
                    frmEditExclude frmEx = new frmEditExclude();
                    
                    // Seeds the dialog with the record's current values; nothing changes unless
                    // the dialog returns OK.
                    frmEx.InitData(rec.TYPE_EXCLUDE, rec.VID_EXCLUDE, rec.DESCRIPTION, rec.PROTOKOL, rec.DATE_EX, rec.DATE_IN);
                    if (frmEx.ShowDialog() == DialogResult.OK)
                    {
                        rec.Update(rec.ID_SUBJECT, frmEx.EX_TYPE, frmEx.EX_VID, frmEx.EX_DESCRIPTION, frmEx.EX_PROTOKOL, frmEx.EX_DATE_EX, frmEx.EX_DATE_IN);
                        // Rebuilds the row from the updated record under the same ID, so the grid
                        // shows the new values without a reload.
                        lstStrax.EditData(new recRecord(rec.ID, new string[]{objSUBJECT_EXCLUDE.GetStatusType(rec.TYPE_EXCLUDE), 
                                                  objSUBJECT_EXCLUDE.GetStatusVid(rec.VID_EXCLUDE), 
                                                  NullConvertor.DTtoSTR(rec.DATE_EX), 
                                                  NullConvertor.DTtoSTR(rec.DATE_IN)}, rec));
                        // Status is derived from the stored list rather than the grid rows. bin is
                        // set by any type 1 record whose DATE_IN is on or before the cutoff parsed
                        // from the string in the current culture. bout is set by any type 2 record
                        // whose date range includes today, both ends inclusive. For example, a
                        // type 2 record running from yesterday to tomorrow sets bout.
                        objSUBJECT_EXCLUDE[] exls = objSUBJECT_EXCLUDE.GetList(rec.ID_SUBJECT);
                        bool bin = false;
                        bool bout = false;
                        foreach (objSUBJECT_EXCLUDE ex in exls)
                        {
                            if (ex.TYPE_EXCLUDE == 1) if (ex.DATE_IN <= Convert.ToDateTime("01.01.1951")) bin = true;

                            if (ex.TYPE_EXCLUDE == 2)
                                if (ex.DATE_EX.Date <= DateTime.Now.Date && ex.DATE_IN.Date >= DateTime.Now.Date) bout = true;
                        }
                        // bin takes priority over bout: the subject becomes tsDel if bin is set,
                        // tsWait if only bout is set, and tsReal otherwise.
                        if (bin) curSUBJECT.Update(tpSubject.tsDel); else
                            if (bout) curSUBJECT.Update(tpSubject.tsWait); else
                                curSUBJECT.Update(tpSubject.tsReal);
                        if ( main != null) main.InitDataFilter(main.ucTextFilter.ucTextValue, curSUBJECT.ID, false);
                    }                    
                }
            }
            if(action == xmlControl.euActionType.atAdd)
            {
                frmEditExclude frmEx = new frmEditExclude();
                // A new record starts from the dictionaries' default type and kind, empty text and
                // DateTime.MinValue for both dates.
                frmEx.InitData(AllDictionary.GetDictionary().dictTypeExclude.Default, AllDictionary.GetDictionary().dictVidExcludeFull.Default, "", "", DateTime.MinValue, DateTime.MinValue);
                if (frmEx.ShowDialog() == DialogResult.OK)
                {
                    // Saves the record first, so the row is built from the stored object with its
                    // assigned ID.
                    objSUBJECT_EXCLUDE rec = objSUBJECT_EXCLUDE.Add(curSUBJECT.ID, frmEx.EX_TYPE, frmEx.EX_VID, frmEx.EX_DESCRIPTION, frmEx.EX_PROTOKOL, frmEx.EX_DATE_EX, frmEx.EX_DATE_IN);
                    lstStrax.AddData(new recRecord(rec.ID, new string[]{objSUBJECT_EXCLUDE.GetStatusType(rec.TYPE_EXCLUDE), 
                                                  objSUBJECT_EXCLUDE.GetStatusVid(rec.VID_EXCLUDE), 
                                                  NullConvertor.DTtoSTR(rec.DATE_EX), 
                                                  NullConvertor.DTtoSTR(rec.DATE_IN)}, rec));
                    // Refreshes the detail labels from whichever row the grid reports as current
                    // after the insert, because AddData alone does not call this handler.
                    lstStrax_SprChangedEvent(lstStrax.Current);
                    // Applies the same status rule as the edit branch, now including the new
                    // record.
                    objSUBJECT_EXCLUDE[] exls = objSUBJECT_EXCLUDE.GetList(rec.ID_SUBJECT);
                    bool bin = false;
                    bool bout = false;
                    foreach (objSUBJECT_EXCLUDE ex in exls)
                    {
                        if (ex.TYPE_EXCLUDE == 1) if (ex.DATE_IN <= Convert.ToDateTime("01.01.1951")) bin = true;

                        if (ex.TYPE_EXCLUDE == 2)
                            if (ex.DATE_EX.Date <= DateTime.Now.Date && ex.DATE_IN.Date >= DateTime.Now.Date) bout = true;
                    }
                    if (bin) curSUBJECT.Update(tpSubject.tsDel); else
                        if (bout) curSUBJECT.Update(tpSubject.tsWait); else
                            curSUBJECT.Update(tpSubject.tsReal);
                    if ( main != null) main.InitDataFilter(main.ucTextFilter.ucTextValue, curSUBJECT.ID, false);
                }
            }
            if (action == xmlControl.euActionType.atDel)
            {
                if(lstStrax.Current!=null)
                {
                    objSUBJECT_EXCLUDE rec = lstStrax.Current.Tag as objSUBJECT_EXCLUDE;
                    // The question box puts its default on Yes, so pressing Enter confirms the
                    // deletion.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Deletes from storage before removing the row, so the status recount
                        // below no longer includes the deleted record.
                        rec.Delete();
                        lstStrax.DeleteData(rec.ID);
                        objSUBJECT_EXCLUDE[] exls = objSUBJECT_EXCLUDE.GetList(rec.ID_SUBJECT);
                        bool bin = false;
                        bool bout = false;
                        foreach (objSUBJECT_EXCLUDE ex in exls)
                        {
                            if (ex.TYPE_EXCLUDE == 1) if (ex.DATE_IN <= Convert.ToDateTime("01.01.1951")) bin = true;
                            if (ex.TYPE_EXCLUDE == 2)
                                if (ex.DATE_EX.Date <= DateTime.Now.Date && ex.DATE_IN.Date >= DateTime.Now.Date) bout = true;
                        }
                        if (bin) curSUBJECT.Update(tpSubject.tsDel); else
                            if (bout) curSUBJECT.Update(tpSubject.tsWait); else
                                curSUBJECT.Update(tpSubject.tsReal);
                        if ( main != null) main.InitDataFilter(main.ucTextFilter.ucTextValue, curSUBJECT.ID, false);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the detail labels when the selection changes; with no row or an untagged row, all
        /// six labels are cleared.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            bool bEnable = false;
            if(current != null)
            {
                if(current.Tag != null)
                {
                    bEnable = true;                    
                }
            }
            if(bEnable)
            {
                objSUBJECT_EXCLUDE rec = current.Tag as objSUBJECT_EXCLUDE;
                ucType.ucTextValue = objSUBJECT_EXCLUDE.GetStatusType(rec.TYPE_EXCLUDE);
                ucVid.ucTextValue = objSUBJECT_EXCLUDE.GetStatusVid(rec.VID_EXCLUDE);
                // DATE_EX is shown under the start-date caption and DATE_IN under the end-date
                // caption, matching the grid column order.
                ucDateEx.ucTextValue = NullConvertor.DTtoSTR(rec.DATE_EX);
                ucDateIn.ucTextValue = NullConvertor.DTtoSTR(rec.DATE_IN);
                ucDesc.ucTextValue = rec.DESCRIPTION;
                ucProtokol.ucTextValue = rec.PROTOKOL;
            }
            else
            {
                ucType.ucTextValue = string.Empty;
                ucVid.ucTextValue = string.Empty;
                ucDateEx.ucTextValue = string.Empty;
                ucDateIn.ucTextValue = string.Empty;
                ucDesc.ucTextValue = string.Empty;
                ucProtokol.ucTextValue = string.Empty;
            }
        
        }
    }
}
