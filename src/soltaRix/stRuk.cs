/*
 * Lists the stSUBJECT_RUK links of one stSUBJECT in a grid, and lets the user add, edit and delete
 * them from a side menu. Each link points to another subject through ID_SUBJECT_RUK. The first
 * column shows that subject as text, fetched with objSUBJECT.GetSUBJECT each time a row is built.
 * InitData loads a subject's rows. The grid's action event opens frmEditRukSt or a confirmation
 * box, saves through the record in the selected row's Tag, then updates just that row by ID.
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

    public class stRuk : UserControl
    {
        private ucTextGrid lstStrax;
        private stSUBJECT curSUBJECT = null;
        /// <summary>
        /// Records from the last InitData call; null after a null subject.
        /// </summary>
        private stSUBJECT_RUK[] curStraxArr = null;
        /// <summary>
        /// Set by SetEnable; only the edit branch reads it.
        /// </summary>
        private bool bEdit = false;
        private System.ComponentModel.IContainer components = null;

        public stRuk()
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
            // Declares four columns on an empty list with no selection. The last column holds a
            // single space in every row built below.
            this.lstStrax.FillData(new recArray(), -1L, new string[] { "Руководитель", "Номер протокола", "Дата протокола", " " }, new string[] { "name1", "name2", "name3", "name4" });
            // The name column is made widest; the blank fourth column is not sized.
            this.lstStrax.SetWidth(300, 0);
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
            // Kept even when null. An add reads its ID as the owner of the new link.
            this.curSUBJECT = obj;
            if (obj != null)
            {
                this.curStraxArr = stSUBJECT_RUK.GetList(obj.ID);
                recArray array = new recArray();
                foreach (stSUBJECT_RUK ruk in this.curStraxArr)
                {
                    // Each row costs one GetSUBJECT lookup, which turns the linked subject ID into
                    // display text via ToString(true).
                    array.Add(ruk.ID, new string[] { objSUBJECT.GetSUBJECT(ruk.ID_SUBJECT_RUK).ToString(true), ruk.NUM_PROT, NullConvertor.DTtoSTR(ruk.DATE_PROT), " " }, ruk);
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
                    stSUBJECT_RUK tag = this.lstStrax.Current.Tag as stSUBJECT_RUK;
                    frmEditRukSt st2 = new frmEditRukSt();
                    // Prefills the linked subject, ID_WORK, number and date. The dialog hands them
                    // back as ID_RUK, ID_WORK, NUM_PROT and DATE_PROT.
                    st2.InitData(tag.ID_SUBJECT_RUK, tag.ID_WORK, tag.NUM_PROT, tag.DATE_PROT);
                    if (st2.ShowDialog() == DialogResult.OK)
                    {
                        // Update takes the work ID last, after the protocol date, unlike InitData.
                        // The subject ID is kept. The name cell is looked up again because the
                        // dialog may have changed the linked subject.
                        tag.Update(tag.ID_SUBJECT, st2.ID_RUK, st2.NUM_PROT, st2.DATE_PROT, st2.ID_WORK);
                        this.lstStrax.EditData(new recRecord(tag.ID, new string[] { objSUBJECT.GetSUBJECT(tag.ID_SUBJECT_RUK).ToString(true), tag.NUM_PROT, NullConvertor.DTtoSTR(tag.DATE_PROT), " " }, tag));
                    }
                }
            }
            else if (action == euActionType.atAdd)
            {
                frmEditRukSt st = new frmEditRukSt();
                // For a new link, both IDs start at -1L, the number empty and the date at
                // DateTime.MinValue.
                st.InitData(-1L, -1L, "", DateTime.MinValue);
                if (st.ShowDialog() == DialogResult.OK)
                {
                    // Creates the link under the current subject, in the same argument order as
                    // Update, and appends a row keyed by the returned record's ID.
                    stSUBJECT_RUK item = stSUBJECT_RUK.Add(this.curSUBJECT.ID, st.ID_RUK, st.NUM_PROT, st.DATE_PROT, st.ID_WORK);
                    this.lstStrax.AddData(new recRecord(item.ID, new string[] { objSUBJECT.GetSUBJECT(item.ID_SUBJECT_RUK).ToString(true), item.NUM_PROT, NullConvertor.DTtoSTR(item.DATE_PROT), " " }, item));
                }
            }
            else if (action == euActionType.atDel)
            {
                if (this.lstStrax.Current != null)
                {
                    stSUBJECT_RUK tag = this.lstStrax.Current.Tag as stSUBJECT_RUK;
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
        /// Creates, docks and hooks up the grid. It must run before the constructor touches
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
