/*
 * Shows the monitor records of one subject in a six-column grid, with the details of the selected
 * record below it. InitData loads the records and the registrar list. A row selection raises
 * SprChangedEvent, which fills the detail labels from the row's Tag. When SetEnable(true) has been
 * called, the view action opens a memo editor for the SRO objection text, saves it through the
 * record's Update and rewrites the row in place.
 */
using alvaVel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using xmlControl;

namespace soltaRix
{
    public partial class ucMonitorWeb : UserControl
    {
        /// <summary>
        /// Maps a record's STATUSEND id to its display text, taken as Value[0] of the matching
        /// entry.
        /// </summary>
        private webStatusEndDict dict;

        private webSUBJECT curSUBJECT = null;
        private List<webSUBJECTRegMonitor> curStraxArr = null;
        /// <summary>
        /// Gates the objection editor in lstStrax_SprActionEvent. SetEnable sets it.
        /// </summary>
        private bool bEdit = false;
        /// <summary>
        /// Registrar list used to resolve each record's ID_REG for the ucReg label. It is reloaded
        /// on every InitData call.
        /// </summary>
        private List<webSUBJECTReg> regs = new List<webSUBJECTReg>();

        public ucMonitorWeb()
        {
            InitializeComponent();

            dict = new webStatusEndDict();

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

            // The empty fill defines the six headers and their keys. InitData and the edit handler
            // must build their rows in this same column order.
            lstStrax.FillData(new recArray(), -1, new string[] { "Дата", "Номер КУВД", "Дата КУВД", "КН", "Проблема", "Статус" },
                                                    new string[] { "dtDate1", "name1", "dtDate2", "name2", "name3", "name4" });

            // SetWidth takes the width first and the column index second. Only the first four
            // columns get fixed widths.
            lstStrax.SetWidth(90, 0);
            lstStrax.SetWidth(150, 1);
            lstStrax.SetWidth(120, 2);
            lstStrax.SetWidth(120, 3);
        }

        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void InitData(webSUBJECT obj)
        {
            regs = new List<webSUBJECTReg>();
            regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls());

            curSUBJECT = obj;
            if (obj != null)
            {
                recArray data = new recArray();
                // An exception while loading or building rows is swallowed, and the grid then gets
                // whatever rows were added before it.
                try
                {
                    curStraxArr = webSUBJECTRegMonitor.GetMonitors(obj.ID);
                    foreach (webSUBJECTRegMonitor item in curStraxArr)
                        data.Add(item.ID, new string[] { NullConvertor.DTtoSTR(item.DATEIN), 
                                                        item.NUM, 
                                                        NullConvertor.DTtoSTR(item.DATEKUVD),item.KN, item.PROBLEMA_ONLY, dict.GetRecById((int)item.STATUSEND).Value[0] }, item);
                }
                catch { }

                lstStrax.FillData(data, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atView)
            {
                // The editor opens only when a row is selected and SetEnable(true) was called.
                if (lstStrax.Current != null && bEdit)
                {
                    webSUBJECTRegMonitor work = lstStrax.Current.Tag as webSUBJECTRegMonitor;
                    frmEditMemo frm = new frmEditMemo();
                    frm.InitData(work.SRO_VOZR_TEXT);
                    frm.Text = "Возражения СРО";

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Blank or whitespace-only text is rejected with a message and nothing is
                        // saved.
                        if (String.IsNullOrEmpty(frm.MEMO.Trim()))
                            MessageBox.Show("Необходимо добавить текст возражения");
                        else
                        {
                            // The row is rebuilt with the same six values as in InitData, so the
                            // grid shows the updated record.
                            work.Update(frm.MEMO, DateTime.Now);
                            lstStrax.EditData(new recRecord(work.ID, new String[] { NullConvertor.DTtoSTR(work.DATEIN), 
                                                        work.NUM, 
                                                        NullConvertor.DTtoSTR(work.DATEKUVD),work.KN, work.PROBLEMA_ONLY, dict.GetRecById((int)work.STATUSEND).Value[0]}, work));
                        }
                    }
                }
            }
        }

        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            Boolean ok = false;
            if (current != null)
                if (current.Tag != null)
                    ok = true;

            if (ok)
            {
                webSUBJECTRegMonitor work = current.Tag as webSUBJECTRegMonitor;
                ucDateOUT.ucTextValue = NullConvertor.DTtoSTR(work.DATEOUT);
                ucDescription.ucTextValue = work.PROBLEMA_FULL;
                ucAdres.ucTextValue = work.ADDRESS;
                // The registrar is matched by ID in the regs list that the latest InitData call
                // loaded.
                ucReg.ucTextValue = regs.Find(x => x.ID == work.ID_REG).ToString(false);
                ucSroVozr.ucTextValue = work.SRO_VOZR;
            }
            else
            {
                // With no row or no Tag, all five detail fields are cleared, so no values from a
                // previous selection remain.
                ucDateOUT.ucTextValue = String.Empty;
                ucDescription.ucTextValue = String.Empty;
                ucAdres.ucTextValue = String.Empty;
                ucReg.ucTextValue = String.Empty;
                ucSroVozr.ucTextValue = String.Empty;
            }
        }
    }
}
