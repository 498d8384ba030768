/*
 * Shows a grid of one subject's documents above a details box for the selected document. InitData
 * loads the subject's documents and fills the grid. Selecting a row raises SprChangedEvent, which
 * fills the detail labels and the file panel. The grid's edit, add and delete actions arrive in
 * SprActionEvent, which opens frmEditDoc or asks for confirmation, saves through the document
 * object and then updates the matching grid row. SetEnable should run before editing existing
 * rows, and InitData with a non-null subject must run before an add.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace soltaRix
{
    /// <summary>
    /// Lists a subject's documents and shows the selected one's details, cancellation date and
    /// attached image files below the grid.
    /// </summary>
    public class stDoc : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set by InitData; the add branch reads its ID.
        /// </summary>
        stSUBJECT curSUBJECT = null;
        stSUBJECT_DOC[] curStraxArr = null;
        private alvaVel.ucTextGrid lstStrax;

        /// <summary>
        /// Set only by SetEnable; it gates editing existing rows but not adding or deleting.
        /// </summary>
        bool bEdit = false;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucTypeName;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucDateIN;
        private alvaVel.ucLabel ucRekIn;
        private alvaVel.ucLabelMemo ucDescription;
        private System.Windows.Forms.GroupBox groupBox1;
        private ucFile ucFile1;
        private alvaVel.ucLabel ucNull;

        private System.ComponentModel.IContainer components = null;

        public stDoc()
        {
            InitializeComponent();
            // Only the edit, delete and add buttons stay visible.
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
            // This first FillData sets the three column headers and field keys once; later calls
            // pass only rows, which must supply name, series/number and date in this order.
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Наименование", "Серия/Номер", "Дата" },
                    new string[] { "name1", "name2", "dtDate1" });
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);
        }
        /// <summary>
        /// Shows or hides the grid's menu buttons and sets the edit flag.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            this.lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
            // The file panel follows the same edit flag as the grid.
            ucFile1.ucEdit = bEnable;
        }
        public void InitData(stSUBJECT obj)
        {
            // Set on every load, before any file list is requested.
            ucFile1.UseECP = true;
            curSUBJECT = obj;
            if (obj != null)
            {
                // Loads every document stored for the subject's ID.
                curStraxArr = stSUBJECT_DOC.GetDoc(obj.ID);
                xmlControl.recArray arr = new xmlControl.recArray();
                // Only documents with TYPE_USE == 0 are listed; curStraxArr still holds all of
                // them.
                foreach (stSUBJECT_DOC str in curStraxArr)
                    if (str.TYPE_USE == 0)
                        arr.Add(str.ID, new string[] { str.VIEW_NAME_DOC, str.REK_IN, NullConvertor.DTtoSTR(str.DATE_IN) }, str);

                lstStrax.FillData(arr, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                // A null subject empties the grid and hides its menu.
                curStraxArr = null;
                lstStrax.FillData(new xmlControl.recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }
        #region Events
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            // Editing needs both a selected row and the flag set by SetEnable; otherwise this
            // action does nothing.
            if (action == xmlControl.euActionType.atView)
                if (lstStrax.Current != null & bEdit)
                {
                    stSUBJECT_DOC obj = ((alvaVel.recRecord)lstStrax.Current).Tag as stSUBJECT_DOC;
                    frmEditDoc frm = new frmEditDoc();
                    frm.InitData(obj.ID_SUBJECT, obj.TYPE_USE, obj.TYPE_CHECK, obj.TYPE_NAME, obj.NAME_DOC, obj.REK_IN, obj.DATE_IN, obj.DATE_USE, obj.DESCRIPTION, obj.SER, obj.REG, true);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // TYPE_USE and TYPE_CHECK come from the stored record, so
                        // changes to them in the form are not saved here.
                        obj.Update(obj.ID_SUBJECT, obj.TYPE_USE, obj.TYPE_CHECK, frm.DOC_TYPE_NAME, frm.DOC_NAME_DOC, frm.DOC_REC_IN, frm.DOC_DATE_IN, frm.DOC_DATE_USE, frm.DOC_DESC, frm.DOC_REG_IN, frm.DOC_SER_IN);
                        // Replaces the grid row with the values just saved, in the same
                        // three-column order.
                        lstStrax.EditData(new alvaVel.recRecord(obj.ID, new string[] { obj.VIEW_NAME_DOC, obj.REK_IN, NullConvertor.DTtoSTR(obj.DATE_IN) }, obj));
                    }
                }
            // Adding is not gated by SetEnable.
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditDoc frm = new frmEditDoc();
                // The form opens with dictionary defaults, but Add below always stores 0 for both
                // the use and check types; use type 0 keeps the new document inside the InitData
                // filter.
                frm.InitData(curSUBJECT.ID, AllDictionary.GetDictionary().dictDocUse.Default, AllDictionary.GetDictionary().dictDocCheck.Default, AllDictionary.GetDictionary().dictDocName.Default, "", "", DateTime.MinValue, DateTime.MinValue, "", "", "", true);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    stSUBJECT_DOC obj = stSUBJECT_DOC.Add(curSUBJECT.ID, 0, 0, frm.DOC_TYPE_NAME, frm.DOC_NAME_DOC, frm.DOC_REC_IN, frm.DOC_DATE_IN, frm.DOC_DATE_USE, frm.DOC_DESC, frm.DOC_REG_IN, frm.DOC_SER_IN);
                    lstStrax.AddData(new alvaVel.recRecord(obj.ID, new string[] { obj.VIEW_NAME_DOC, obj.REK_IN, NullConvertor.DTtoSTR(obj.DATE_IN) }, obj));
                    // Refreshes the details panel from whichever row the grid reports as current
                    // after the add.
                    lstStrax_SprChangedEvent(lstStrax.Current);
                }

            }

            // Deleting is not gated by SetEnable; the row leaves the grid only after the user
            // confirms and Delete returns.
            if (action == xmlControl.euActionType.atDel)
                if (lstStrax.Current != null)
                {
                    stSUBJECT_DOC obj = ((alvaVel.recRecord)lstStrax.Current).Tag as stSUBJECT_DOC;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?","Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        obj.Delete();
                        lstStrax.DeleteData(obj.ID);
                    }
                }
        }
        /// <summary>
        /// Fills the details panel from the selected row; a null row or a row without a Tag clears
        /// every field and the file list.
        /// </summary>
        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            // Becomes true only when a row is given and it carries a Tag.
            bool have = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    have = true;
                }
            }
            if (have)
            {
                stSUBJECT_DOC res = current.Tag as stSUBJECT_DOC;
                ucTypeName.ucTextValue = res.VIEW_NAME_DOC;
                ucRekIn.ucTextValue = res.REK_IN;
                ucDateIN.ucTextValue = NullConvertor.DTtoSTR(res.DATE_IN);
                ucDescription.ucTextValue = res.DESCRIPTION;
                // Files are keyed by the document ID plus 16000000, e.g. ID 42 gives 16000042.
                ucFile1.SetFile(res.ID + 16000000);
                // The field labelled as the cancellation date shows DATE_USE.
                ucNull.ucTextValue = NullConvertor.DTtoSTR(res.DATE_USE);
            }
            else
            {
                ucTypeName.ucTextValue = String.Empty;
                ucRekIn.ucTextValue = String.Empty;
                ucDateIN.ucTextValue = String.Empty;
                ucDescription.ucTextValue = String.Empty;
                ucNull.ucTextValue = String.Empty;
                // -1 is passed when no document is selected.
                ucFile1.SetFile(- 1);
            }
        }
        #endregion
        /// <summary>
        /// Disposes the designer container first, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid fills the top, and a bottom group box 178 pixels high holds
        /// the details. In that box, name and files share the first row, series/number and date the
        /// second, the cancellation field sits at the bottom and the description fills the rest.
        /// groupBox1 is added after lstStrax so it docks to the bottom first and the grid fills
        /// what remains. The grid's action and selection events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucDescription = new alvaVel.ucLabelMemo();
            this.ucNull = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucRekIn = new alvaVel.ucLabel();
            this.ucDateIN = new alvaVel.ucLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucTypeName = new alvaVel.ucLabel();
            this.ucFile1 = new soltaRix.ucFile();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.ucNull);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(636, 159);
            this.panel1.TabIndex = 1;
            // 
            // ucDescription
            // 
            this.ucDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDescription.Location = new System.Drawing.Point(0, 48);
            this.ucDescription.Margin = new System.Windows.Forms.Padding(0);
            this.ucDescription.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDescription.Size = new System.Drawing.Size(636, 87);
            this.ucDescription.TabIndex = 4;
            this.ucDescription.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDescription.ucTextLabel = "Примечание";
            this.ucDescription.ucTextValue = "Подпись";
            this.ucDescription.ucWidthLabel = 110;
            // 
            // ucNull
            // 
            this.ucNull.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucNull.Location = new System.Drawing.Point(0, 135);
            this.ucNull.Margin = new System.Windows.Forms.Padding(0);
            this.ucNull.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNull.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucNull.Name = "ucNull";
            this.ucNull.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucNull.Size = new System.Drawing.Size(636, 24);
            this.ucNull.TabIndex = 5;
            this.ucNull.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucNull.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNull.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNull.ucTextLabel = "Аннулировано";
            this.ucNull.ucTextValue = "";
            this.ucNull.ucWidthLabel = 110;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucRekIn);
            this.panel4.Controls.Add(this.ucDateIN);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(636, 24);
            this.panel4.TabIndex = 2;
            // 
            // ucRekIn
            // 
            this.ucRekIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRekIn.Location = new System.Drawing.Point(0, 0);
            this.ucRekIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucRekIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRekIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucRekIn.Name = "ucRekIn";
            this.ucRekIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucRekIn.Size = new System.Drawing.Size(443, 24);
            this.ucRekIn.TabIndex = 0;
            this.ucRekIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucRekIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRekIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRekIn.ucTextLabel = "Серия, номер";
            this.ucRekIn.ucTextValue = "Подпись";
            this.ucRekIn.ucWidthLabel = 110;
            // 
            // ucDateIN
            // 
            this.ucDateIN.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateIN.Location = new System.Drawing.Point(443, 0);
            this.ucDateIN.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateIN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateIN.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateIN.Name = "ucDateIN";
            this.ucDateIN.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateIN.Size = new System.Drawing.Size(193, 24);
            this.ucDateIN.TabIndex = 1;
            this.ucDateIN.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateIN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateIN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIN.ucTextLabel = "Дата";
            this.ucDateIN.ucTextValue = "Подпись";
            this.ucDateIN.ucWidthLabel = 100;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucTypeName);
            this.panel2.Controls.Add(this.ucFile1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucTypeName
            // 
            this.ucTypeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTypeName.Location = new System.Drawing.Point(0, 0);
            this.ucTypeName.Margin = new System.Windows.Forms.Padding(0);
            this.ucTypeName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTypeName.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucTypeName.Name = "ucTypeName";
            this.ucTypeName.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucTypeName.Size = new System.Drawing.Size(443, 24);
            this.ucTypeName.TabIndex = 0;
            this.ucTypeName.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTypeName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTypeName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTypeName.ucTextLabel = "Наименование";
            this.ucTypeName.ucTextValue = "Наименование";
            this.ucTypeName.ucWidthLabel = 110;
            // 
            // ucFile1
            // 
            this.ucFile1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFile1.Location = new System.Drawing.Point(443, 0);
            this.ucFile1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFile1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFile1.Name = "ucFile1";
            this.ucFile1.Size = new System.Drawing.Size(193, 24);
            this.ucFile1.TabIndex = 5;
            this.ucFile1.ucTextLabel = "Файлы образа";
            this.ucFile1.ucWidthLabel = 83;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 176);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(642, 178);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация о документе";
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(642, 176);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            // 
            // ucDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucDoc";
            this.Size = new System.Drawing.Size(642, 354);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
