/*
 * Lists the stSUBJECT_CHANGE records of one stSUBJECT in a grid, and lets the user add, edit and
 * delete them from a side menu. The constructor sets up the columns, InitData loads a subject's
 * rows, and the grid's action event drives the dialogs. Each row is keyed by its record's ID and
 * holds the record itself in Tag. Handlers therefore save through that object and then update only
 * that row.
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

    public class stChange : UserControl
    {
        private ucTextGrid lstStrax;
        /// <summary>
        /// Owner of the shown records. An add uses its ID, so InitData must have set it to a
        /// subject first.
        /// </summary>
        private stSUBJECT curSUBJECT = null;
        private stSUBJECT_CHANGE[] curStraxArr = null;
        /// <summary>
        /// Set by SetEnable. The edit branch of the action handler does nothing while this is
        /// false.
        /// </summary>
        private bool bEdit = false;
        private System.ComponentModel.IContainer components = null;

        public stChange()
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
            // Declares three columns on an empty list with no selection (-1). Every row built
            // below supplies its strings in this order, with a single space as the third cell.
            this.lstStrax.FillData(new recArray(), -1L, new string[] { "Номер протокола", "Дата протокола", " " }, new string[] { "name1", "name2", "name3" });
            this.lstStrax.SetWidth(130, 0);
            this.lstStrax.SetWidth(130, 1);
        }

        public void SetEnable(bool bEnable)
        {
            // Shows or hides the grid's menu buttons. It also sets bEdit, which only the edit
            // branch reads.
            this.lstStrax.ucViewMenuButton = bEnable;
            this.bEdit = bEnable;
        }

        public void InitData(stSUBJECT obj)
        {
            this.curSUBJECT = obj;
            if (obj != null)
            {
                // Reloads this subject's records by its ID. Each record becomes a row keyed by the
                // record ID, with the record kept as the row's object for the handlers.
                this.curStraxArr = stSUBJECT_CHANGE.GetList(obj.ID);
                recArray array = new recArray();
                foreach (stSUBJECT_CHANGE change in this.curStraxArr)
                {
                    array.Add(change.ID, new string[] { change.NUM_PROT, NullConvertor.DTtoSTR(change.DATE_PROT), " " }, change);
                }
                this.lstStrax.FillData(array, -1);
                this.lstStrax.ucViewMenu = true;
            }
            else
            {
                // With no subject, the grid is emptied and its menu hidden.
                this.curStraxArr = null;
                this.lstStrax.FillData(new recArray(), -1);
                this.lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Edit needs a selected row and editing switched on through SetEnable(true).
                if ((this.lstStrax.Current != null) && this.bEdit)
                {
                    stSUBJECT_CHANGE tag = this.lstStrax.Current.Tag as stSUBJECT_CHANGE;
                    frmEditChangeSt st2 = new frmEditChangeSt();
                    st2.InitData(tag.NUM_PROT, tag.DATE_PROT);
                    if (st2.ShowDialog() == DialogResult.OK)
                    {
                        // Saves the dialog's values on the same record, keeping its subject ID. It
                        // then rebuilds the row under the same ID so that EditData replaces the
                        // old one.
                        tag.Update(tag.ID_SUBJECT,st2.NUM_PROT, st2.DATE_PROT);
                        this.lstStrax.EditData(new recRecord(tag.ID, new string[] { tag.NUM_PROT, NullConvertor.DTtoSTR(tag.DATE_PROT), " " },tag));
                    }
                }
            }
            else if (action == euActionType.atAdd)
            {
                frmEditChangeSt st = new frmEditChangeSt();
                // A new record's dialog starts with an empty number and DateTime.MinValue as the
                // date.
                st.InitData("", DateTime.MinValue);
                if (st.ShowDialog() == DialogResult.OK)
                {
                   // Creates the record under the current subject and appends a row keyed by the
                   // ID carried by the returned object.
                   stSUBJECT_CHANGE item = stSUBJECT_CHANGE.Add(this.curSUBJECT.ID, st.NUM_PROT, st.DATE_PROT);
                    this.lstStrax.AddData(new recRecord(item.ID, new string[] { item.NUM_PROT, NullConvertor.DTtoSTR(item.DATE_PROT), " " },item));
                }
            }
            else if ((action == euActionType.atDel) && (this.lstStrax.Current != null))
            {
                // Deletion needs a selected row and a Yes in the confirmation box. On No, both the
                // record and the row stay.
                stSUBJECT_CHANGE tag = this.lstStrax.Current.Tag as stSUBJECT_CHANGE;
                if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // The stored record is deleted first, then the grid row with the same ID.
                    tag.Delete();
                    this.lstStrax.DeleteData(tag.ID);
                }
            }
        }

        /// <summary>
        /// Hooked to the grid's select event; selecting a row does nothing here.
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
        /// Creates and docks the grid and hooks its events. The constructor's button and column
        /// setup must follow this call, because lstStrax is created here.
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
