/*
 * Shows one subject's measures in a grid, with read-only labels under it for the selected row.
 * InitData loads the subject's measures into curStraxArr but lists only those that pass the code
 * and date test. Selecting a row raises SprChangedEvent. The handler copies that row's object into
 * the labels and builds a numbered violation list from monitor records through dictMonitorError.
 * The action and sort handlers have empty bodies, so the visible add, edit and delete buttons
 * trigger nothing here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Current measures for one subject, with read-only details and recorded violations of the
    /// selected row.
    /// </summary>
    public class ucVZLK : UserControl
    {
        private ucTextGridLK lstStrax;
        private Panel panel1;
        private Panel panel2;
        private ucLabel ucMera;
        private ucLabel ucDateEndVz;
        private Panel panel4;
        private ucLabel ucDateVZ;
        private ucLabel ucNumVZ;
        private ucLabel ucDateUst;
        private Panel panel3;
        private Panel panel5;
        private ucTextMemo ucError;
        private ucTextMemo ucDesccription;

        /// <summary>
        /// Subject from the last InitData call; null after clearing.
        /// </summary>
        objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Every measure loaded for the subject, including those the filter leaves out of the grid.
        /// </summary>
        objSUBJECT_VZ[] curStraxArr = null;

        bool bEdit = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The four-argument FillData sets the column headers and their names; btnSave gets a
        /// caption but stays hidden.
        /// </summary>
        public ucVZLK()
        {
            InitializeComponent();
            lstStrax.btnSave.Visible = false;
            lstStrax.btnSave.Text = "Сформировать";
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = false;
            lstStrax.FillData(
                new recArray(),
                -1,
                new string[] { "Номер", "Дата начала", "Дата окончания", "Мера воздействия", "Дата устранения", "Примечания" },
                new string[] { "name1", "dtDate1", "dtDate3", "name3", "dtDate2", "name5" });
            // Widths go to indexes 0, 1, 2 and 4, which are the number, start date, end date and
            // removal date columns. "Мера воздействия" and "Примечания" keep their default widths.
            lstStrax.SetWidth(80, 0);
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);
            lstStrax.SetWidth(120, 4);
        }

        /// <summary>
        /// Toggles the grid's menu buttons.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        /// <summary>
        /// A null subject clears the list and the cached array.
        /// </summary>
        public void InitData(objSUBJECT obj)
        {
            // The subject is stored before the branch, so a null argument also clears curSUBJECT.
            curSUBJECT = obj;
            if (obj != null)
            {
                lstStrax.ucViewMenu = false;
                // Loads every measure of the subject by its ID.
                curStraxArr = objSUBJECT_VZ.GetVznos(obj.ID);
                recArray a = new recArray();
                foreach (objSUBJECT_VZ insF in curStraxArr)
                {
                    // && binds tighter than ||: rows with code 9591 need a removal date earlier
                    // than 1 Jan 1960, and rows with code 28630 need an end date of today or
                    // later. All other rows are left out. The end-date check compares only the
                    // date part, so a measure ending today is still listed.
                    if (insF.MERA_VZ == 9591 && insF.DATE_UST_VZ < new DateTime(1960, 1, 1) || 
                        insF.MERA_VZ == 28630 && insF.DATE_END_VZ.Date >= DateTime.Now.Date)
                        a.Add(insF.ID, new string[] { insF.NUM_VZ, NullConvertor.DTtoSTR(insF.DATE_VZ), 
                        NullConvertor.DTtoSTR(insF.DATE_END_VZ), insF.GetStatus(), NullConvertor.DTtoSTR(insF.DATE_UST_VZ), insF.DESC_VZ }, insF);

                }
                // -1 leaves no row selected after each reload.
                lstStrax.FillData(a, -1);
            }
            else
            {
                lstStrax.ucViewMenu = false;
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
            }
        }

        /// <summary>
        /// Left empty, so add, edit and delete clicks have no effect in this control.
        /// </summary>
        private void lstStrax_SprActionEvent(euActionType action)
        {

        }

        /// <summary>
        /// Fills the detail labels from the selected row, or clears them when nothing usable is
        /// selected.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            // Rows without a Tag are treated like no selection and clear every field.
            bool bOK = false;
            if (current != null)
                if (current.Tag != null)
                {
                    bOK = true;
                }
            if (bOK)
            {
                objSUBJECT_VZ ins = current.Tag as objSUBJECT_VZ;
                // GetStatus supplies the same text as the grid's "Мера воздействия" column.
                ucMera.ucTextValue = ins.GetStatus();
                ucNumVZ.ucTextValue = ins.NUM_VZ;
                ucDateVZ.ucTextValue = NullConvertor.DTtoSTR(ins.DATE_VZ);
                ucDateEndVz.ucTextValue = NullConvertor.DTtoSTR(ins.DATE_END_VZ);
                ucDateUst.ucTextValue = NullConvertor.DTtoSTR(ins.DATE_UST_VZ);
                ucDesccription.ucTextValue = ins.DESC_VZ;
                // Cleared first, so a failing lookup does not leave the previous row's violations
                // visible.
                ucError.ucTextValue = string.Empty;
                // Monitor records are looked up by the measure's ID, not by the subject's.
                var k = objSUBJECT_Monitor.Get(ins.ID);
                dictMonitorError dict = new dictMonitorError(3);
                string tErr = string.Empty;
                // Numbering starts at 1 and advances only when a violation is actually written.
                int i = 1;
                foreach (var mon in k)
                {
                    // ID_CLS is a 1-based index into dict.Records. Values past the end are skipped
                    // and do not use up a number, so the list stays consecutive.
                    if ((int)mon.ID_CLS - 1 < dict.Records.Count)
                    {
                        // With 3 records and ID_CLS values 2, 7, 1, the result is "1. " plus
                        // Records[1], then "2. " plus Records[0].
                        tErr += i.ToString() + ". " + dict.Records[(int)mon.ID_CLS - 1].Value[0] + Environment.NewLine;
                        i++;
                    }
                }
                // The text is built fully before it is assigned, so the memo changes once per
                // selection.
                ucError.ucTextValue = tErr;
            }
            else
            {
                // Every label is blanked so that no value from a previous row stays on screen.
                ucMera.ucTextValue = string.Empty;
                ucNumVZ.ucTextValue = string.Empty;
                ucDateVZ.ucTextValue = string.Empty;
                ucDateEndVz.ucTextValue = string.Empty;
                ucDateUst.ucTextValue = string.Empty;
                ucDesccription.ucTextValue = string.Empty;
                ucError.ucTextValue = string.Empty;
            }

        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaves the comparison arguments untouched.
        /// </summary>
        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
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
        /// lstStrax is added first and docked Fill, then panel3 and panel1 dock Bottom. panel1
        /// takes the bottom 162 pixels, panel3 lies above it as a 5-pixel gap, and the grid fills
        /// the rest.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            panel5 = new Panel();
            ucError = new ucTextMemo();
            ucDesccription = new ucTextMemo();
            panel2 = new Panel();
            ucDateUst = new ucLabel();
            ucMera = new ucLabel();
            panel4 = new Panel();
            ucDateEndVz = new ucLabel();
            ucDateVZ = new ucLabel();
            ucNumVZ = new ucLabel();
            panel3 = new Panel();
            lstStrax = new ucTextGridLK();
            panel1.SuspendLayout();
            panel5.SuspendLayout();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(239)))));
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(panel5);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(panel4);
            panel1.Dock = DockStyle.Bottom;
            panel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            panel1.Location = new Point(0, 184);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(5);
            panel1.Size = new Size(720, 162);
            panel1.TabIndex = 1;
            // 
            // panel5
            // 
            panel5.Controls.Add(ucError);
            panel5.Controls.Add(ucDesccription);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new Point(5, 53);
            panel5.Name = "panel5";
            panel5.Size = new Size(708, 102);
            panel5.TabIndex = 3;
            // 
            // ucError
            // 
            ucError.Dock = DockStyle.Fill;
            ucError.Location = new Point(399, 0);
            ucError.MaximumSize = new Size(2000, 150);
            ucError.MinimumSize = new Size(150, 24);
            ucError.Name = "ucError";
            ucError.ParentControl = null;
            ucError.Size = new Size(309, 102);
            ucError.TabIndex = 2;
            ucError.ucChanged = false;
            ucError.ucCheckOK = true;
            ucError.ucDataType = xmlControl.euDataType.dtText;
            ucError.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucError.ucDoubleValue = 0D;
            ucError.ucIntValue = 0;
            ucError.ucLabelAlign = ContentAlignment.MiddleLeft;
            ucError.ucNullable = true;
            ucError.ucOK = false;
            ucError.ucPassMask = false;
            ucError.ucReadOnly = true;
            ucError.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ucError.ucTextLabel = "Нарушения";
            ucError.ucTextValue = "";
            ucError.ucWidthLabel = 98;
            // 
            // ucDesccription
            // 
            ucDesccription.Dock = DockStyle.Left;
            ucDesccription.Location = new Point(0, 0);
            ucDesccription.MaximumSize = new Size(2000, 150);
            ucDesccription.MinimumSize = new Size(150, 24);
            ucDesccription.Name = "ucDesccription";
            ucDesccription.ParentControl = null;
            ucDesccription.Size = new Size(399, 102);
            ucDesccription.TabIndex = 1;
            ucDesccription.ucChanged = false;
            ucDesccription.ucCheckOK = true;
            ucDesccription.ucDataType = xmlControl.euDataType.dtText;
            ucDesccription.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucDesccription.ucDoubleValue = 0D;
            ucDesccription.ucIntValue = 0;
            ucDesccription.ucLabelAlign = ContentAlignment.MiddleLeft;
            ucDesccription.ucNullable = true;
            ucDesccription.ucOK = false;
            ucDesccription.ucPassMask = false;
            ucDesccription.ucReadOnly = true;
            ucDesccription.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ucDesccription.ucTextLabel = "Примечание";
            ucDesccription.ucTextValue = "";
            ucDesccription.ucWidthLabel = 108;
            // 
            // panel2
            // 
            panel2.Controls.Add(ucDateUst);
            panel2.Controls.Add(ucMera);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(5, 29);
            panel2.Name = "panel2";
            panel2.Size = new Size(708, 24);
            panel2.TabIndex = 0;
            // 
            // ucDateUst
            // 
            ucDateUst.Dock = DockStyle.Fill;
            ucDateUst.Location = new Point(399, 0);
            ucDateUst.Margin = new Padding(0);
            ucDateUst.MaximumSize = new Size(2000, 24);
            ucDateUst.MinimumSize = new Size(100, 24);
            ucDateUst.Name = "ucDateUst";
            ucDateUst.Padding = new Padding(0, 1, 0, 1);
            ucDateUst.Size = new Size(309, 24);
            ucDateUst.TabIndex = 2;
            ucDateUst.ucBorderLabel = BorderStyle.FixedSingle;
            ucDateUst.ucLabelAlign = ContentAlignment.MiddleLeft;
            ucDateUst.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ucDateUst.ucTextLabel = "Дата устранения";
            ucDateUst.ucTextValue = "Подпись";
            ucDateUst.ucWidthLabel = 100;
            // 
            // ucMera
            // 
            ucMera.Dock = DockStyle.Left;
            ucMera.Location = new Point(0, 0);
            ucMera.Margin = new Padding(0);
            ucMera.MaximumSize = new Size(2000, 24);
            ucMera.MinimumSize = new Size(100, 24);
            ucMera.Name = "ucMera";
            ucMera.Padding = new Padding(0, 1, 0, 1);
            ucMera.Size = new Size(399, 24);
            ucMera.TabIndex = 0;
            ucMera.ucBorderLabel = BorderStyle.FixedSingle;
            ucMera.ucLabelAlign = ContentAlignment.MiddleLeft;
            ucMera.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ucMera.ucTextLabel = "Мера воздействия";
            ucMera.ucTextValue = "Подпись";
            ucMera.ucWidthLabel = 110;
            // 
            // panel4
            // 
            panel4.Controls.Add(ucDateEndVz);
            panel4.Controls.Add(ucDateVZ);
            panel4.Controls.Add(ucNumVZ);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(5, 5);
            panel4.Name = "panel4";
            panel4.Size = new Size(708, 24);
            panel4.TabIndex = 2;
            // 
            // ucDateEndVz
            // 
            ucDateEndVz.Dock = DockStyle.Fill;
            ucDateEndVz.Location = new Point(399, 0);
            ucDateEndVz.Margin = new Padding(0);
            ucDateEndVz.MaximumSize = new Size(2000, 24);
            ucDateEndVz.MinimumSize = new Size(100, 24);
            ucDateEndVz.Name = "ucDateEndVz";
            ucDateEndVz.Padding = new Padding(0, 1, 0, 1);
            ucDateEndVz.Size = new Size(309, 24);
            ucDateEndVz.TabIndex = 1;
            ucDateEndVz.ucBorderLabel = BorderStyle.FixedSingle;
            ucDateEndVz.ucLabelAlign = ContentAlignment.MiddleLeft;
            ucDateEndVz.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ucDateEndVz.ucTextLabel = "Дата окончания";
            ucDateEndVz.ucTextValue = "Подпись";
            ucDateEndVz.ucWidthLabel = 100;
            // 
            // ucDateVZ
            // 
            ucDateVZ.Dock = DockStyle.Left;
            ucDateVZ.Location = new Point(212, 0);
            ucDateVZ.Margin = new Padding(0);
            ucDateVZ.MaximumSize = new Size(2000, 24);
            ucDateVZ.MinimumSize = new Size(100, 24);
            ucDateVZ.Name = "ucDateVZ";
            ucDateVZ.Padding = new Padding(0, 1, 0, 1);
            ucDateVZ.Size = new Size(187, 24);
            ucDateVZ.TabIndex = 1;
            ucDateVZ.ucBorderLabel = BorderStyle.FixedSingle;
            ucDateVZ.ucLabelAlign = ContentAlignment.MiddleLeft;
            ucDateVZ.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ucDateVZ.ucTextLabel = "Дата начала";
            ucDateVZ.ucTextValue = "Подпись";
            ucDateVZ.ucWidthLabel = 90;
            // 
            // ucNumVZ
            // 
            ucNumVZ.Dock = DockStyle.Left;
            ucNumVZ.Location = new Point(0, 0);
            ucNumVZ.Margin = new Padding(0);
            ucNumVZ.MaximumSize = new Size(2000, 24);
            ucNumVZ.MinimumSize = new Size(100, 24);
            ucNumVZ.Name = "ucNumVZ";
            ucNumVZ.Padding = new Padding(0, 1, 0, 1);
            ucNumVZ.Size = new Size(212, 24);
            ucNumVZ.TabIndex = 0;
            ucNumVZ.ucBorderLabel = BorderStyle.FixedSingle;
            ucNumVZ.ucLabelAlign = ContentAlignment.MiddleLeft;
            ucNumVZ.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ucNumVZ.ucTextLabel = "Номер";
            ucNumVZ.ucTextValue = "Подпись";
            ucNumVZ.ucWidthLabel = 110;
            // 
            // panel3
            // 
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 179);
            panel3.Name = "panel3";
            panel3.Size = new Size(720, 5);
            panel3.TabIndex = 5;
            // 
            // lstStrax
            // 
            lstStrax.Current = null;
            lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            lstStrax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(204)));
            lstStrax.Location = new System.Drawing.Point(0, 0);
            lstStrax.Name = "lstStrax";
            lstStrax.Size = new System.Drawing.Size(720, 179);
            lstStrax.TabIndex = 0;
            lstStrax.ucDblClickSelect = false;
            lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            lstStrax.ucViewButton = false;
            lstStrax.ucViewHeader = true;
            lstStrax.ucViewMenu = false;
            lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(lstStrax_SprChangedEvent);
            lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(lstStrax_SprActionEvent);
            lstStrax.SprSortedEvent += new xmlControl.gkoSprSortedEvent(lstStrax_SprSortedEvent);
            // 
            // ucVZLK
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lstStrax);
            Controls.Add(panel3);
            Controls.Add(panel1);
            Name = "ucVZLK";
            Size = new System.Drawing.Size(720, 346);
            panel1.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
