/*
 * Manages an editable list of records tied to one subject, each with two dates, a status and a
 * note. InitData fetches the records for the subject. It turns each one into a row whose id is the
 * record ID and whose Tag is the record object. The action handler uses that Tag to edit or delete
 * the record and then patches the matching grid row in place, so the list is not reloaded. Add,
 * edit and delete each go through frmEditEducateOut or a confirmation box before the record object
 * is changed. The same four-cell row layout is built in three places and must keep the header
 * order.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucEducateOut : UserControl
    {
        /// <summary>
        /// Set by InitData and read by the Add branch for the new record's subject ID, so InitData
        /// must run with a subject before Add is used.
        /// </summary>
        objSUBJECT curSUBJECT = null;
        objSUBJECT_EDUCATE_OUT[] curStraxArr = null;
        /// <summary>
        /// Set by SetEnable; only the Edit branch checks it.
        /// </summary>
        bool bEdit = false;

        public ucEducateOut()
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
            // Cells are, in order: send date, receive date, status name, note. Every arr.Add,
            // EditData and AddData call below must follow this order.
            lstStrax.FillData(new xmlControl.recArray(), -1, 
                new string[] { "Дата отправки", "Дата получения", "Статус", "Примечание" }, 
                new string[] { "dtDate1", "dtDate2", "name3", "name4"});
            // Columns 0–2 are fixed; the note column at index 3 keeps its default width.
            lstStrax.SetWidth(120, 0);
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(150, 2);
        }


        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            if (obj != null)
            {
                curStraxArr = objSUBJECT_EDUCATE_OUT.GetList(obj.ID);

                xmlControl.recArray arr = new xmlControl.recArray();               
                foreach (objSUBJECT_EDUCATE_OUT otr in curStraxArr)
                {
                    // The status cell turns TYPE_IN into display text through dictTypeER. The
                    // record ID becomes the row id that EditData and DeleteData use to find the
                    // row later.
                    arr.Add(otr.ID,
                        new string[] { NullConvertor.DTtoSTR(otr.DATE_OUT), NullConvertor.DTtoSTR(otr.DATE_IN),
                            AllDictionary.GetDictionary().dictTypeER.GetNameById(otr.TYPE_IN), otr.DESC_IN},
                                otr);
                }
                lstStrax.FillData(arr, -1);

                // The menu is shown only while a subject is loaded, and the else branch hides it.
                lstStrax.ucViewMenu = true;
            }
            else
            {
                curStraxArr = null;
                lstStrax.FillData(new xmlControl.recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        /// <summary>
        /// Three separate checks handle one action each, so any single action runs at most one
        /// branch.
        /// </summary>
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                // Editing needs both a selected row and the edit mode set by SetEnable.
                if (lstStrax.Current != null && bEdit)
                {
                    objSUBJECT_EDUCATE_OUT otr = lstStrax.Current.Tag as objSUBJECT_EDUCATE_OUT;
                    frmEditEducateOut frm = new frmEditEducateOut();
                    frm.InitData(otr.TYPE_IN, otr.DESC_IN, otr.DATE_OUT, otr.DATE_IN);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The subject ID is passed through unchanged. The grid row is then rebuilt
                        // from otr's fields under the same ID.
                        otr.Update(otr.ID_SUBJECT, frm.DESC_IN, frm.DATE_OUT, frm.DATE_IN, frm.TYPE_IN);
                        lstStrax.EditData(new alvaVel.recRecord(otr.ID,
                            new string[] { NullConvertor.DTtoSTR(otr.DATE_OUT), NullConvertor.DTtoSTR(otr.DATE_IN),
                                AllDictionary.GetDictionary().dictTypeER.GetNameById(otr.TYPE_IN),
                                otr.DESC_IN}, otr));
                    }
                }
            }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditEducateOut frm = new frmEditEducateOut();
                // A new record starts in the dialog with type 1, an empty note and
                // DateTime.MinValue for both dates.
                frm.InitData(1, string.Empty, DateTime.MinValue, DateTime.MinValue);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The object returned by Add supplies the ID and Tag of the new grid row.
                    objSUBJECT_EDUCATE_OUT otr = objSUBJECT_EDUCATE_OUT.Add(curSUBJECT.ID, frm.DESC_IN, frm.DATE_OUT, frm.DATE_IN, frm.TYPE_IN);
                    lstStrax.AddData(new alvaVel.recRecord(otr.ID,
                        new string[] { NullConvertor.DTtoSTR(otr.DATE_OUT), NullConvertor.DTtoSTR(otr.DATE_IN),
                            AllDictionary.GetDictionary().dictTypeER.GetNameById(otr.TYPE_IN), 
                            otr.DESC_IN}, otr));
                }
            }
            if (action == xmlControl.euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_EDUCATE_OUT otr = lstStrax.Current.Tag as objSUBJECT_EDUCATE_OUT;
                    // Yes is the default button, so pressing Enter confirms the deletion.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The record is deleted first and its grid row removed afterwards, by the
                        // same ID.
                        otr.Delete();
                        lstStrax.DeleteData(otr.ID);
                    }
                }
            }            
        }

        private void lstStrax_SprSelectEvent(alvaVel.recRecord current)
        {
        }         
    }
}
