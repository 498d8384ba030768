/*
 * Lists the stSUBJECT_WAIT records of one stSUBJECT in a five-column grid, and lets the user add,
 * edit and delete them from a side menu. InitData loads a subject's rows. The grid's action event
 * opens frmEditWaitSt or a confirmation box, saves through the record in the selected row's Tag,
 * and then updates just that row by ID. Every value the dialog edits has its own column, so each
 * row mirrors the whole edited record.
 */
namespace soltaRix
{
    using alvaVel;
    using xmlControl;
    using Microsoft.CSharp.RuntimeBinder;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class stWait : UserControl
    {
        private ucTextGrid lstStrax;
        private stSUBJECT curSUBJECT = null;
        /// <summary>
        /// Records from the last InitData call; null after a null subject.
        /// </summary>
        private stSUBJECT_WAIT[] curStraxArr = null;
        /// <summary>
        /// Set by SetEnable; only the edit branch reads it.
        /// </summary>
        private bool bEdit = false;
        private System.ComponentModel.IContainer components = null;

        public stWait()
        {
            this.InitializeComponent();
            this.lstStrax.btnSave.Visible = false;
            this.lstStrax.btnUndo.Visible = false;
            this.lstStrax.btnEdit.Visible = true;
            this.lstStrax.btnView.Visible = false;
            this.lstStrax.btnSort.Visible = false;
            this.lstStrax.btnRefresh.Visible = false;
            this.lstStrax.btnDel.Visible = true;
            this.lstStrax.btnAdd.Visible = true;
            this.lstStrax.ucDockMenu = DockStyle.Right;
            this.lstStrax.ucViewMenu = true;
            // Declares five columns on an empty list with no selection (-1). Rows built below fill
            // them as date, term, protocol number, protocol date and WAIT_OSN.
            this.lstStrax.FillData(new recArray(), -1L, new string[] { "Дата", "Срок", "Номер протокола", "Дата протокола", "Основание" }, new string[] { "name1", "name2", "name3", "name4", "name5" });
            // The first four columns get fixed widths. The fifth, holding WAIT_OSN, is not sized
            // here.
            this.lstStrax.SetWidth(90, 0);
            this.lstStrax.SetWidth(120, 1);
            this.lstStrax.SetWidth(130, 2);
            this.lstStrax.SetWidth(130, 3);
        }

        public void SetEnable(bool bEnable)
        {
            // Shows or hides the menu buttons. It also sets bEdit, which gates only editing, not
            // adding or deleting.
            this.lstStrax.ucViewMenuButton = bEnable;
            this.bEdit = bEnable;
        }

        public void InitData(stSUBJECT obj)
        {
            this.curSUBJECT = obj;
            // InitData stores the subject even when null; an add reads its ID later.
            if (obj != null)
            {
                this.curStraxArr = stSUBJECT_WAIT.GetList(obj.ID);
                recArray array = new recArray();
                foreach (stSUBJECT_WAIT wait in this.curStraxArr)
                {
                    // Both dates are formatted by NullConvertor.DTtoSTR. The term and WAIT_OSN are
                    // shown as stored.
                    array.Add(wait.ID, new string[] { NullConvertor.DTtoSTR(wait.DATE_WAIT), wait.SROK_WAIT, wait.NUM_PROT, NullConvertor.DTtoSTR(wait.DATE_PROT), wait.WAIT_OSN }, wait);
                }
                this.lstStrax.FillData(array, -1);
                this.lstStrax.ucViewMenu = true;
            }
            else
            {
                // No subject: the grid is emptied and its menu hidden.
                this.curStraxArr = null;
                this.lstStrax.FillData(new recArray(), -1L);
                this.lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Edit needs a selected row and editing switched on with SetEnable(true).
                if ((this.lstStrax.Current != null) && this.bEdit)
                {
                    stSUBJECT_WAIT tag = this.lstStrax.Current.Tag as stSUBJECT_WAIT;
                    frmEditWaitSt st2 = new frmEditWaitSt();
                    // Prefills the five values. The dialog returns them as DATE, SROK, NUM_PROT,
                    // DATE_PROT and OSN, which map onto DATE_WAIT, SROK_WAIT, NUM_PROT, DATE_PROT
                    // and WAIT_OSN.
                    st2.InitData(tag.DATE_WAIT, tag.SROK_WAIT, tag.NUM_PROT, tag.DATE_PROT, tag.WAIT_OSN);
                    if (st2.ShowDialog() == DialogResult.OK)
                    {
                        // Saves the dialog values under the record's existing subject ID. The row
                        // is then rebuilt from the record under the same ID.
                        tag.Update(tag.ID_SUBJECT, st2.DATE, st2.SROK, st2.NUM_PROT, st2.DATE_PROT, st2.OSN);
                        this.lstStrax.EditData(new recRecord(tag.ID, new string[] { NullConvertor.DTtoSTR(tag.DATE_WAIT), tag.SROK_WAIT, tag.NUM_PROT, NullConvertor.DTtoSTR(tag.DATE_PROT), tag.WAIT_OSN }, tag));
                    }
                }
            }
            else if (action == euActionType.atAdd)
            {
                frmEditWaitSt st = new frmEditWaitSt();
                // A new record's dialog starts with DateTime.MinValue for both dates and empty
                // strings for the three texts.
                st.InitData(DateTime.MinValue, "", "", DateTime.MinValue, "");
                if (st.ShowDialog() == DialogResult.OK)
                {
                    // Creates the record under the current subject, with the same argument layout
                    // as Update. It appends a row keyed by the ID of the returned object.
                    stSUBJECT_WAIT item = stSUBJECT_WAIT.Add(this.curSUBJECT.ID, st.DATE, st.SROK, st.NUM_PROT, st.DATE_PROT, st.OSN);
                    this.lstStrax.AddData(new recRecord(item.ID, new string[] { NullConvertor.DTtoSTR(item.DATE_WAIT), item.SROK_WAIT, item.NUM_PROT, NullConvertor.DTtoSTR(item.DATE_PROT), item.WAIT_OSN }, item));
                }
            }
            else if (action == euActionType.atDel)
            {
                if (this.lstStrax.Current != null)
                {
                    stSUBJECT_WAIT tag = this.lstStrax.Current.Tag as stSUBJECT_WAIT;
                    // Only a Yes answer deletes: first the stored record, then the grid row with
                    // the same ID.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        tag.Delete();
                        this.lstStrax.DeleteData(tag.ID);
                    }
                }
            }
        }

        /// <summary>
        /// Wired to row selection; does nothing.
        /// </summary>
        private void lstStrax_SprSelectEvent(recRecord current)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, docks and hooks up the grid. It must run before the constructor configures
        /// lstStrax.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstStrax = new ucTextGrid();
            base.SuspendLayout();
            this.lstStrax.Current = null;
            this.lstStrax.Dock = DockStyle.Fill;
            this.lstStrax.Location = new Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new Size(0x2a7, 0x138);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprSelectEvent += new xmlControl.gkoSprSelectEvent(this.lstStrax_SprSelectEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.lstStrax);
            base.Name = "ucEducate";
            base.Size = new Size(0x2a7, 0x138);
            base.ResumeLayout(false);
        }
    }
}
