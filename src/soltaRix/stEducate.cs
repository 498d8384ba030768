/*
 * A Windows Forms control that lists one subject's education records in a text grid and lets the
 * user add, edit and delete them through a dialog. InitData loads every record for the subject but
 * shows only those with education status 1. SetEnable switches the grid's menu buttons and the
 * edit flag together. Grid actions reach a single handler, which opens the dialog, saves through
 * the record object's Update, Add or Delete, and then mirrors the change in the grid row. A
 * non-null subject must be loaded before adding, since Add reads its ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace soltaRix
{
    public class stEducate : System.Windows.Forms.UserControl
    {
        stSUBJECT curSUBJECT = null;
        stSUBJECT_EDUCATE[] curStraxArr = null;
        private alvaVel.ucTextGrid lstStrax;

        /// <summary>
        /// Only the edit (atView) action checks this flag; add and delete do not.
        /// </summary>
        bool bEdit = false;

        private System.ComponentModel.IContainer components = null;

        public stEducate()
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
            // The six captions pair with six field names, and every row array built below must
            // keep the same column order.
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Вид образования", "Учебное заведение", "Специальность", "Квалификация", "№ диплома", "Дата выдачи" },
                    new string[] { "name1", "name2", "name3", "name4", "name5", "name6" });
            lstStrax.SetWidth(150, 0);
            lstStrax.SetWidth(90, 3);
            lstStrax.SetWidth(100, 4);
            lstStrax.SetWidth(90, 5);
        }
        public void SetEnable(bool bEnable)
        {
            this.lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }
        public void InitData(stSUBJECT obj)
        {
            curSUBJECT = obj;
            if (obj != null)
            {
                // The list holds all records for the subject; the loop then keeps only those with
                // status 1.
                curStraxArr = stSUBJECT_EDUCATE.GetList(obj.ID);
                xmlControl.recArray arr = new xmlControl.recArray();
                foreach (stSUBJECT_EDUCATE str in curStraxArr)
                    if (str.STATUS_EDUCATION == 1)
                        arr.Add(str.ID, new string[] { str.GetStatus(), str.NAME_UZ,str.SPEC, str.KVAL, str.DIPLOM, NullConvertor.DTtoSTR(str.DATE_DIPLOM) }, str);

                lstStrax.FillData(arr, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                // With no subject, the grid is emptied and its menu hidden, so no add action can
                // run against a null subject.
                curStraxArr = null;
                lstStrax.FillData(new xmlControl.recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }
        #region Events
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atView)
                if (lstStrax.Current != null & bEdit)
                {
                    // Tag holds the record object attached when the row was built, so the edit
                    // changes the same instance the row shows.
                    stSUBJECT_EDUCATE obj = ((alvaVel.recRecord)lstStrax.Current).Tag as stSUBJECT_EDUCATE;
                    frmEditEducateSt frm = new frmEditEducateSt();
                    frm.InitData(obj.TYPE_EDUCATION, obj.NAME_UZ, obj.SPEC, obj.NUM_SPEC, obj.NUM_NEW_SPEC,obj.KVAL, obj.DIPLOM, obj.DATE_DIPLOM,true, obj.USE_PP, true);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Status is passed as 1, which keeps the edited record among those
                        // InitData shows. NUM_NEW_SPEC and USE_PP come from the existing object,
                        // not the dialog.
                        obj.Update(obj.ID_SUBJECT, frm.NAME_UZ, frm.SPEC, frm.NUM_SPEC,obj.NUM_NEW_SPEC, frm.KVAL, 1, frm.DIPLOM, frm.DATE_DIPLOM, frm.TYPE_EDUCATION,obj.USE_PP);
                        lstStrax.EditData(new alvaVel.recRecord(obj.ID, new string[] { obj.GetStatus(), obj.NAME_UZ, obj.SPEC, obj.KVAL, obj.DIPLOM, NullConvertor.DTtoSTR(obj.DATE_DIPLOM) }, obj));
                    }
                }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditEducateSt frm = new frmEditEducateSt();
                // A new record starts with the default education type, empty text fields and
                // DateTime.MinValue as the diploma date.
                frm.InitData(AllDictionary.GetDictionary().dictTypeEducation.Default, "","", "", "","", "", DateTime.MinValue, true, false, true);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // New records always get status 1, an empty new-specialty number and USE_PP
                    // false.
                    stSUBJECT_EDUCATE obj = stSUBJECT_EDUCATE.Add(curSUBJECT.ID, frm.NAME_UZ, frm.SPEC, frm.NUM_SPEC,String.Empty, frm.KVAL, 1, frm.DIPLOM, frm.DATE_DIPLOM, frm.TYPE_EDUCATION,false);
                    lstStrax.AddData(new alvaVel.recRecord(obj.ID, new string[] { obj.GetStatus(), obj.NAME_UZ, obj.SPEC, obj.KVAL, obj.DIPLOM, NullConvertor.DTtoSTR(obj.DATE_DIPLOM) }, obj));
                }

            }

            if (action == xmlControl.euActionType.atDel)
                if (lstStrax.Current != null)
                {
                    stSUBJECT_EDUCATE obj = ((alvaVel.recRecord)lstStrax.Current).Tag as stSUBJECT_EDUCATE;
                    // Deletion goes to storage only after the user confirms with Yes.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?","Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        obj.Delete();
                        // The row is removed by the deleted record's ID.
                        lstStrax.DeleteData(obj.ID);
                    }
                }
        }

        /// <summary>
        /// Selection changes are ignored; only action events do work.
        /// </summary>
        private void lstStrax_SprSelectEvent(alvaVel.recRecord current)
        {
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This sets up the grid and wires both grid events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstStrax = new alvaVel.ucTextGrid();
            this.SuspendLayout();
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(679, 312);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprSelectEvent += new xmlControl.gkoSprSelectEvent(this.lstStrax_SprSelectEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucEducate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Name = "ucEducate";
            this.Size = new System.Drawing.Size(679, 312);
            this.ResumeLayout(false);

        }
    }
}
