/*
 * Lists grounds records in an editable grid with a filter box above it. InitData loads every
 * record into curStraxArr and fills the grid, and the filter handler rebuilds the grid from that
 * array without going back to storage. Add, edit and delete arrive through the grid's action
 * event. Each one opens frmEditOsnovanie or a confirmation box and writes through objOSNOVANIE. It
 * then updates both the grid row and curStraxArr, so that a later filter pass agrees with what is
 * on screen. The sort event compares the money columns as numbers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using System.Drawing;

namespace soltaRix
{
    /// <summary>
    /// Grid of grounds with add, edit and delete, plus a case-insensitive filter by name above it.
    /// </summary>
    public class ucOsnovanie : UserControl
    {
        public ucTextGrid lstStrax;
        /// <summary>
        /// Filter box whose TextChangedEvent rebuilds the grid from curStraxArr.
        /// </summary>
        ucText ucText1;
        /// <summary>
        /// Cached list from the last InitData; the filter reads only this array, so InitData must
        /// run before any filtering.
        /// </summary>
        objOSNOVANIE[] curStraxArr = null;


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first, because every following line dereferences
        /// lstStrax, which it creates.
        /// </summary>
        public ucOsnovanie()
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
            // Numeric columns are named with "dtDouble" because the sort handler uses that prefix
            // to compare them as numbers; renaming them gives text order.
            lstStrax.FillDataSort(

                new recArray(),
                -1,
                new string[] { "Наименование", "Префикс", "Сумма", "Скидка", "Сумма для скидки" },
                new string[] { "name1", "name2", "dtDouble1", "name3", "dtDouble2" });

            // The second argument is the column index, so indexes 2, 3 and 4 are the "Сумма",
            // "Скидка" and "Сумма для скидки" columns.
            lstStrax.SetWidth(150, 2);
            lstStrax.SetWidth(150, 3);
            lstStrax.SetWidth(150, 4);
        }

        /// <summary>
        /// Reloads the grid from storage and replaces the cache; currentId is passed to FillData so
        /// that row stays selected, and -1 selects nothing. A SUM of 12.5 shows as "12.50", with
        /// the current culture's decimal separator.
        /// </summary>
        public void InitData(long currentId)
        {
            curStraxArr = objOSNOVANIE.GetList();
            recArray a = new recArray();
            foreach (objOSNOVANIE insF in curStraxArr)
            {
                // Cell order must match the column headers, and the Tag must be the objOSNOVANIE
                // itself, because the action handler casts Tag back to it.
                a.Add(insF.ID,
                    new string[] { insF.OSNOVANIE, insF.PREF, insF.SUM.ToString("0.00"), 
                        insF.USE_DISCOUNT ? "Есть" :"Нет",
                        insF.SUM_SKIDKA.ToString("0.00") },
                    insF);
            }
            lstStrax.FillData(a, currentId);
        }

        /// <summary>
        /// Three separate checks on the action; each value matches at most one branch, so only one
        /// dialog opens per event.
        /// </summary>
        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Edit and delete need a selected row; with no selection they do nothing.
                if (lstStrax.Current != null)
                {
                    objOSNOVANIE ins = lstStrax.Current.Tag as objOSNOVANIE;
                    frmEditOsnovanie frmE = new frmEditOsnovanie();
                    // The dialog starts with the selected record's current values, including
                    // ADD_TEXT, which has no grid column.
                    frmE.InitData(ins.OSNOVANIE, ins.PREF, ins.SUM, ins.USE_DISCOUNT, ins.SUM_SKIDKA, ins.ADD_TEXT);
                    if (frmE.ShowDialog() == DialogResult.OK)
                    {
                        // Updates the same object held in curStraxArr, so later filtering shows
                        // the edited values.
                        ins.Update(frmE.OSN_NAME, frmE.OSN_PREF, frmE.OSN_SUMM,frmE.OSN_DISCNT, frmE.OSN_SUMM_SKIDKA, frmE.OSN_ADD);
                        // EditData gets the same ID and the same object as Tag, so the row keeps
                        // its key and the action handler can still cast it.
                        lstStrax.EditData(new recRecord(ins.ID, new string[] { ins.OSNOVANIE, ins.PREF, ins.SUM.ToString("0.00"),
                            ins.USE_DISCOUNT ? "Есть" :"Нет", ins.SUM_SKIDKA.ToString("0.00") }, ins));
                    }
                }
            }
            if (action == euActionType.atAdd)
            {
                frmEditOsnovanie frmE = new frmEditOsnovanie();
                // A new record starts with empty texts, zero sums and no discount.
                frmE.InitData("", "",0.0, false, 0.0, string.Empty);
                if (frmE.ShowDialog() == DialogResult.OK)
                {
                    // Add returns the stored object, and its ID becomes the row key.
                    objOSNOVANIE ins = objOSNOVANIE.Add(frmE.OSN_NAME, frmE.OSN_PREF, frmE.OSN_SUMM, frmE.OSN_DISCNT, frmE.OSN_SUMM_SKIDKA, frmE.OSN_ADD);
                    // Grows the cache by one slot even if InitData never ran: a null array becomes
                    // length 1 and the new record goes into index 0.
                    Array.Resize(ref curStraxArr, (curStraxArr == null ? 0 : curStraxArr.Length) + 1);
                    curStraxArr[curStraxArr.Length - 1] = ins;
                    
                    lstStrax.AddData(new recRecord(ins.ID, new string[] { ins.OSNOVANIE, ins.PREF, ins.SUM.ToString("0.00"),
                         ins.USE_DISCOUNT ? "Есть" :"Нет", ins.SUM_SKIDKA.ToString("0.00") }, ins));
                }
            }
            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    // Every fill path stores an objOSNOVANIE in Tag, so this cast matches what the
                    // grid holds.
                    objOSNOVANIE ins = lstStrax.Current.Tag as objOSNOVANIE;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Delete from storage before removing the row, so a failed delete leaves
                        // the row visible.
                        ins.Delete();
                        lstStrax.DeleteData(ins.ID);
                        // FindAll compares references, so only this exact object leaves the cache,
                        // even if another record has equal field values.
                        if (curStraxArr != null)
                            curStraxArr = Array.FindAll(curStraxArr, x => x != ins);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from the cached records whose OSNOVANIE contains the filter text,
        /// ignoring case. For example, the filter "abc" matches "xABCy", because both sides are
        /// upper-cased before Contains runs.
        /// </summary>
        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            recArray a = new recArray();
            foreach (objOSNOVANIE insF in curStraxArr)
            {
                // An empty filter matches every row, because Contains("") is true.
                if (insF.OSNOVANIE.ToUpper().Contains(ucText1.ucTextValue.ToUpper()))
                    a.Add(insF.ID,
                        new string[] { insF.OSNOVANIE, insF.PREF, insF.SUM.ToString("0.00"), 
                            insF.USE_DISCOUNT ? "Есть" :"Нет",
                            insF.SUM_SKIDKA.ToString("0.00") },
                        insF);

            }
            // Reselect the current row if it survives the filter; -1 selects nothing.
            long curId = -1;
            if (lstStrax.Current != null)
                curId = lstStrax.Current.Id;
            // If the previously selected ID was filtered out, FillData gets an ID that is not in
            // the new rows.
            lstStrax.FillData(a, curId);
        }

        /// <summary>
        /// Columns without "dtDouble" in their name leave Handled false, so the grid falls back to
        /// its own comparison for them.
        /// </summary>
        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name.Contains("dtDouble"))
            {
                // Sums are shown as "0.00" text, so text order would put "10.00" before "9.00";
                // this compares the parsed values. Handled tells the grid to use this result.
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                // Equal parsed values give 0, which makes rows such as "5.00" and "5.0" count as
                // equal.
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Both controls are added before docking is applied; the grid is added first and docked
        /// Fill, so the Top-docked filter box takes its 24-pixel strip and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            lstStrax = new ucTextGrid();
            ucText1 = new alvaVel.ucText();
            this.SuspendLayout();
            // 
            // lstStrax
            // 
            lstStrax.Current = null;
            lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            lstStrax.Location = new System.Drawing.Point(0, 24);
            lstStrax.Name = "lstStrax";
            lstStrax.Size = new System.Drawing.Size(679, 288);
            lstStrax.TabIndex = 0;
            lstStrax.ucDblClickSelect = false;
            lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            lstStrax.ucViewButton = true;
            lstStrax.ucViewHeader = true;
            lstStrax.ucViewMenu = true;
            lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(lstStrax_SprActionEvent);
            lstStrax.SprSortedEvent += new xmlControl.gkoSprSortedEvent(lstStrax_SprSortedEvent);
            // 
            // ucText1
            // 
            ucText1.Dock = System.Windows.Forms.DockStyle.Top;
            ucText1.Location = new System.Drawing.Point(0, 0);
            ucText1.MaximumSize = new System.Drawing.Size(2000, 24);
            ucText1.MinimumSize = new System.Drawing.Size(150, 24);
            ucText1.Name = "ucText1";
            ucText1.ParentControl = null;
            ucText1.Size = new System.Drawing.Size(679, 24);
            ucText1.TabIndex = 1;
            ucText1.ucChanged = false;
            ucText1.ucCheckOK = true;
            ucText1.ucClearButton = true;
            ucText1.ucDataType = xmlControl.euDataType.dtText;
            ucText1.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucText1.ucDoubleValue = 0D;
            ucText1.ucIntValue = 0;
            ucText1.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucText1.ucMask = "";
            ucText1.ucNullable = true;
            ucText1.ucOK = false;
            ucText1.ucPassMask = false;
            ucText1.ucReadOnly = false;
            ucText1.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(204)));
            ucText1.ucTextLabel = "Фильтр по наименованию";
            ucText1.ucTextValue = "";
            ucText1.ucWidthLabel = 150;
            ucText1.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucText1_TextChangedEvent);
            // 
            // ucCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(lstStrax);
            this.Controls.Add(ucText1);
            this.Name = "ucCompany";
            this.Size = new System.Drawing.Size(679, 312);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
