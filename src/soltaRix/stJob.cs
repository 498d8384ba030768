/*
 * Lists the stSUBJECT_JOB records of one stSUBJECT in a six-column grid, and lets the user add,
 * edit and delete them from a side menu. InitData loads a subject's rows. The grid's action event
 * opens frmEditJobSt or a confirmation box, then saves through the record held in the selected
 * row's Tag. The dialog carries eight values, and several of them (stop date, stop text, job name)
 * have no column. After each save, the row is rebuilt from the record's own properties, not from
 * the dialog.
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

    public class stJob : UserControl
    {
        private ucTextGrid lstStrax;
        private stSUBJECT curSUBJECT = null;
        /// <summary>
        /// Records from the last InitData call; null after InitData was given a null subject.
        /// </summary>
        private stSUBJECT_JOB[] curStraxArr = null;
        /// <summary>
        /// Set by SetEnable; only the edit branch of the action handler checks it.
        /// </summary>
        private bool bEdit = false;
        private System.ComponentModel.IContainer components = null;

        public stJob()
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
            // Declares six columns on an empty list with no selection (-1). The rows built in
            // InitData and in the handlers fill them in this same order.
            this.lstStrax.FillData(new recArray(), -1L, new string[] { "№ ТД", "Дата ТД", "Срок", "Адрес", "Номер протокола", "Дата протокола" }, new string[] { "name1", "name2", "name3", "name4", "name5", "name6" });
            // Columns 0, 1, 2, 4 and 5 get fixed widths. The address column (index 3) is not sized
            // here.
            this.lstStrax.SetWidth(90, 0);
            this.lstStrax.SetWidth(120, 1);
            this.lstStrax.SetWidth(120, 2);
            this.lstStrax.SetWidth(130, 4);
            this.lstStrax.SetWidth(130, 5);
        }

        public void SetEnable(bool bEnable)
        {
            this.lstStrax.ucViewMenuButton = bEnable;
            this.bEdit = bEnable;
        }

        public void InitData(stSUBJECT obj)
        {
            // Stored even when null, replacing the previous subject; an add reads its ID later.
            this.curSUBJECT = obj;
            if (obj != null)
            {
                this.curStraxArr = stSUBJECT_JOB.GetList(obj.ID);
                recArray array = new recArray();
                foreach (stSUBJECT_JOB job in this.curStraxArr)
                {
                    // Dates pass through NullConvertor.DTtoSTR. The third cell shows SROK_TD,
                    // which is not one of the values the dialog edits.
                    array.Add(job.ID, new string[] { job.NUM_TD, NullConvertor.DTtoSTR(job.DATE_TD), job.SROK_TD, job.ADRES_JOB, job.NUM_PROT, NullConvertor.DTtoSTR(job.DATE_PROT) }, job);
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
                    stSUBJECT_JOB tag = this.lstStrax.Current.Tag as stSUBJECT_JOB;
                    frmEditJobSt st2 = new frmEditJobSt();
                    // Prefills the dialog with all eight editable values of the record, in the
                    // same order that Update and Add take them.
                    st2.InitData(tag.NUM_TD, tag.DATE_TD, tag.DATE_STOP, tag.TEXT_STOP, tag.ADRES_JOB, tag.NAME_JOB, tag.NUM_PROT, tag.DATE_PROT);
                    if (st2.ShowDialog() == DialogResult.OK)
                    {
                        // Writes the eight dialog values back under the record's existing subject
                        // ID. The row's term cell is then read from the record's SROK_TD.
                        tag.Update(tag.ID_SUBJECT, st2.NUM_TD, st2.DATE_TD, st2.DATE_STOP, st2.TEXT_STOP, st2.ADRES_JOB, st2.NAME_JOB, st2.NUM_PROT, st2.DATE_PROT);
                        this.lstStrax.EditData(new recRecord(tag.ID, new string[] { tag.NUM_TD, NullConvertor.DTtoSTR(tag.DATE_TD), tag.SROK_TD, tag.ADRES_JOB, tag.NUM_PROT, NullConvertor.DTtoSTR(tag.DATE_PROT) }, tag));
                    }
                }
            }
            else if (action == euActionType.atAdd)
            {
                frmEditJobSt st = new frmEditJobSt();
                // A new record's dialog starts with empty strings, and with DateTime.MinValue for
                // each of its three dates.
                st.InitData(string.Empty, DateTime.MinValue, DateTime.MinValue, string.Empty, string.Empty, string.Empty, string.Empty, DateTime.MinValue);
                if (st.ShowDialog() == DialogResult.OK)
                {
                    // Creates the record under the current subject and appends a row keyed by the
                    // ID of the returned object.
                    stSUBJECT_JOB item = stSUBJECT_JOB.Add(this.curSUBJECT.ID, st.NUM_TD, st.DATE_TD, st.DATE_STOP, st.TEXT_STOP, st.ADRES_JOB, st.NAME_JOB, st.NUM_PROT, st.DATE_PROT);
                    this.lstStrax.AddData(new recRecord(item.ID, new string[] { item.NUM_TD, NullConvertor.DTtoSTR(item.DATE_TD), item.SROK_TD, item.ADRES_JOB, item.NUM_PROT, NullConvertor.DTtoSTR(item.DATE_PROT) }, item));
                }
            }
            else if (action == euActionType.atDel)
            {
                if (this.lstStrax.Current != null)
                {
                    stSUBJECT_JOB tag = this.lstStrax.Current.Tag as stSUBJECT_JOB;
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
        /// Wired to row selection but does nothing.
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
        /// Builds and docks the grid and hooks its select and action events. It runs before the
        /// constructor configures lstStrax, which would otherwise still be null.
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
