/*
 * Lists the stSUBJECT_RUN records of one stSUBJECT in a grid, and lets the user add, edit and
 * delete them from a side menu. InitData loads a subject's rows. The grid's action event opens
 * frmEditRunSt or a confirmation box, saves through the record in the selected row's Tag, and then
 * updates that row by ID. The dialog collects one date plus a protocol number and date. Both add
 * and edit pass empty strings for the two text values that the record's Add and Update also take.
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

    public class stRun : UserControl
    {
        private ucTextGrid lstStrax;
        private stSUBJECT curSUBJECT = null;
        /// <summary>
        /// Records from the last InitData call; null after a null subject.
        /// </summary>
        private stSUBJECT_RUN[] curStraxArr = null;
        /// <summary>
        /// Set by SetEnable; only the edit branch of the action handler reads it.
        /// </summary>
        private bool bEdit = false;
        private System.ComponentModel.IContainer components = null;

        public stRun()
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
            // Declares four columns on an empty list with no selection (-1). The fourth column
            // holds a single space in every row built below.
            this.lstStrax.FillData(new recArray(), -1L, new string[] { "Дата", "Номер протокола", "Дата протокола", " " }, new string[] { "name1", "name2", "name3", "name4" });
            // The first column holds a date, so it gets the narrowest fixed width. The blank
            // fourth column is not sized.
            this.lstStrax.SetWidth(90, 0);
            this.lstStrax.SetWidth(130, 1);
            this.lstStrax.SetWidth(130, 2);
        }

        public void SetEnable(bool bEnable)
        {
            this.lstStrax.ucViewMenuButton = bEnable;
            this.bEdit = bEnable;
        }

        public void InitData(stSUBJECT obj)
        {
            // Stored even when null, replacing the previous subject; an add reads its ID.
            this.curSUBJECT = obj;
            if (obj != null)
            {
                this.curStraxArr = stSUBJECT_RUN.GetList(obj.ID);
                recArray array = new recArray();
                foreach (stSUBJECT_RUN run in this.curStraxArr)
                {
                    // The first cell is DATE_WAIT, the value that the dialog's DATE property
                    // edits. Both dates go through NullConvertor.DTtoSTR.
                    array.Add(run.ID, new string[] { NullConvertor.DTtoSTR(run.DATE_WAIT), run.NUM_PROT, NullConvertor.DTtoSTR(run.DATE_PROT), " " }, run);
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
                    stSUBJECT_RUN tag = this.lstStrax.Current.Tag as stSUBJECT_RUN;
                    frmEditRunSt st2 = new frmEditRunSt();
                    // Prefills the dialog with the record's date, protocol number and protocol
                    // date.
                    st2.InitData(tag.DATE_WAIT, tag.NUM_PROT, tag.DATE_PROT);
                    if (st2.ShowDialog() == DialogResult.OK)
                    {
                        // Keeps the subject ID and passes empty strings in the two text positions
                        // the dialog does not collect. The row is then rebuilt from the record
                        // under the same ID.
                        tag.Update(tag.ID_SUBJECT, st2.DATE, string.Empty, st2.NUM_PROT, st2.DATE_PROT, string.Empty);
                        this.lstStrax.EditData(new recRecord(tag.ID, new string[] { NullConvertor.DTtoSTR(tag.DATE_WAIT), tag.NUM_PROT, NullConvertor.DTtoSTR(tag.DATE_PROT), " " }, tag));
                    }
                }
            }
            else if (action == euActionType.atAdd)
            {
                frmEditRunSt st = new frmEditRunSt();
                // A new record's dialog starts with DateTime.MinValue for both dates and an empty
                // number.
                st.InitData(DateTime.MinValue, "", DateTime.MinValue);
                if (st.ShowDialog() == DialogResult.OK)
                {
                    // Same argument layout as Update, with the current subject's ID first. The new
                    // row is keyed by the returned record's ID.
                    stSUBJECT_RUN item = stSUBJECT_RUN.Add(this.curSUBJECT.ID, st.DATE, string.Empty, st.NUM_PROT, st.DATE_PROT, string.Empty);
                    this.lstStrax.AddData(new recRecord(item.ID, new string[] { NullConvertor.DTtoSTR(item.DATE_WAIT), item.NUM_PROT, NullConvertor.DTtoSTR(item.DATE_PROT), " " }, item));
                }
            }
            else if (action == euActionType.atDel)
            {
                if (this.lstStrax.Current != null)
                {
                    stSUBJECT_RUN tag = this.lstStrax.Current.Tag as stSUBJECT_RUN;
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
