/*
 * A WinForms control that shows tags in a grid with name, description and count columns, and lets
 * the user add or edit them. The constructor sets up the grid's buttons and columns but leaves it
 * empty. InitData then loads the records from objWorkKI.GetList into the grid and selects
 * currentId. The Add and Edit actions open frmEditTag, save the result through objWorkKI, and push
 * the changed row back into the grid. The sort handler compares dtDouble columns as numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using alvaVel;
using xmlControl;

namespace soltaRix
{
    public class ucTagList : UserControl
    {
        public ucTextGrid lstStrax;
        /// <summary>
        /// Records loaded by InitData. Each grid row's tag points at one of these objects, so an
        /// edit changes the same instance.
        /// </summary>
        private List<objWorkKI> curStraxArr = null;
        /// <summary>
        /// The id passed to InitData, or -1 until InitData is called.
        /// </summary>
        private long ccId = -1;

        private System.ComponentModel.IContainer components = null;

        public ucTagList()
        {
            InitializeComponent();
            // Only Add and Edit stay visible, matching the two actions that
            // lstStrax_SprActionEvent handles.
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;
            // The grid starts empty with three columns. The field keys name0, name1 and rint pair
            // with the headers by position.
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Тэг", "Описание", "Кол-во включений" }, new string[] { "name0", "name1", "rint" });
            // Widths are set for columns 0 and 2; column 1 keeps its default width.
            lstStrax.SetWidth(150, 0);
            lstStrax.SetWidth(150, 2);

            curStraxArr = new List<objWorkKI>();
        }

        public void InitData(long currentId, bool select, bool edit)
        {
            ccId = currentId;

            curStraxArr.AddRange(objWorkKI.GetList());

            recArray arr = new recArray();
            foreach (objWorkKI k in curStraxArr)
            {
                // The row's tag is the object itself, which the edit action reads back through
                // lstStrax.Current.
                arr.Add(k.ID, new string[] { k.TAG_NAME, k.TAG_DESC, k.TAG_COUNT.ToString() }, k);
            }
            lstStrax.FillData(arr, currentId);
            // These flags override the constructor's settings: select turns on double-click
            // selection and edit shows the action menu.
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atAdd)
            {
                frmEditTag f = new frmEditTag();
                // Empty strings open the dialog blank for a new tag.
                f.InitDataReg("", "");
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The record is created first so that its ID and count can fill the new row.
                    objWorkKI k = objWorkKI.Add(f.TagName, f.TagDesc);
                    lstStrax.AddData(new recRecord(k.ID, new string[] { k.TAG_NAME, k.TAG_DESC, k.TAG_COUNT.ToString() }, k));
                }
            }
            if (action == euActionType.atEdit)
            {
                objWorkKI st = lstStrax.Current.Tag as objWorkKI;
                frmEditTag f = new frmEditTag();
                f.InitDataReg(st.TAG_NAME, st.TAG_DESC);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The object is updated in place, then its row is redrawn from the new values
                    // under the same ID.
                    st.Update(f.TagName, f.TagDesc);
                    lstStrax.EditData(new recRecord(st.ID, new string[] { st.TAG_NAME, st.TAG_DESC, st.TAG_COUNT.ToString() }, st));
                }
            }
        }

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {

        }

        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            // Other columns leave Handled false, so the grid's default comparison applies to them.
            if (e.Column.Name.Contains("dtDouble"))
            {
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                // The three tests exclude each other, so exactly one sets SortResult. Comparing as
                // numbers puts 9 before 10, whereas text order would put "10" before "9".
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;

                e.Handled = true;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.lstStrax.ucViewButton = true;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            this.lstStrax.SprSortedEvent += new xmlControl.gkoSprSortedEvent(this.lstStrax_SprSortedEvent);
            // 
            // ucSubjectSmall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Name = "ucSubjectSmall";
            this.Size = new System.Drawing.Size(679, 312);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
