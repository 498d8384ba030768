/*
 * Lists a subject's documents in a grid and shows the selected document's details in a panel
 * beneath it. InitData loads every document through objSUBJECT_DOC.GetDoc and lists only those
 * with TYPE_USE 1, as rows in the three-column order set by the constructor. Selecting a row
 * raises SprChangedEvent, which fills the detail labels and the file view. Toolbar actions raise
 * SprActionEvent, which edits a record through frmEditDoc, hides it by clearing TYPE_USE, or
 * deletes it. SetEnable sets bEdit, which the edit action checks.
 */
namespace soltaRix
{
    using alvaVel;
    using xmlControl;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ucDocUpdate : UserControl
    {
        private Panel panel1;
        private Panel panel2;
        private ucLabel ucTypeName;
        private Panel panel4;
        private ucLabel ucDateIN;
        private ucLabel ucRekIn;
        private ucLabelMemo ucDescription;
        private GroupBox groupBox1;
        private ucFile ucFile1;
        public ucTextGrid lstStrax;
        /// <summary>
        /// Set on every InitData call, including to null.
        /// </summary>
        private objSUBJECT curSUBJECT = null;
        private objSUBJECT_DOC[] curStraxArr = null;
        /// <summary>
        /// Starts false, so Edit does nothing until SetEnable(true) is called.
        /// </summary>
        private bool bEdit = false;
        /// <summary>
        /// Dispose releases this only when it is not null.
        /// </summary>
        private IContainer components = null;

        public ucDocUpdate()
        {
            // Builds the controls and wires the grid events before the toolbar below is
            // configured, since lstStrax is created there.
            this.InitializeComponent();
            this.lstStrax.btnSave.Visible = true;
            this.lstStrax.btnUndo.Visible = false;
            this.lstStrax.btnEdit.Visible = true;
            this.lstStrax.btnView.Visible = false;
            this.lstStrax.btnSort.Visible = false;
            this.lstStrax.btnRefresh.Visible = false;
            this.lstStrax.btnDel.Visible = true;
            this.lstStrax.btnAdd.Visible = false;
            this.lstStrax.ucDockMenu = DockStyle.Right;
            this.lstStrax.ucViewMenu = true;
            // Defines the three columns and the record fields behind them. InitData and the edit
            // action build each row's strings in this same order.
            this.lstStrax.FillData(new recArray(), (long)-1L, new string[] { "Наименование", "Серия/Номер", "Дата" }, new string[] { "name1", "name2", "dtDate1" });
            // Column indices start at 0, so columns 1 and 2 (series/number and date) are set to
            // 120 while the name column keeps its default width.
            this.lstStrax.SetWidth(120, 1);
            this.lstStrax.SetWidth(120, 2);
        }

        /// <summary>
        /// Shows or hides the grid's menu buttons and allows or blocks editing.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            this.lstStrax.ucViewMenuButton = bEnable;
            // Only the atEdit branch reads bEdit. Del and Struct check only that a row is
            // selected.
            this.bEdit = bEnable;
        }

        /// <summary>
        /// A null subject clears the list and hides the grid menu.
        /// </summary>
        public void InitData(objSUBJECT obj)
        {
            this.curSUBJECT = obj;
            if (obj != null)
            {
                // Holds all of the subject's documents, including inactive ones that are not
                // listed.
                this.curStraxArr = objSUBJECT_DOC.GetDoc(obj.ID);
                recArray arr = new recArray();
                foreach (objSUBJECT_DOC o in this.curStraxArr)
                {
                    // Only documents with TYPE_USE 1 are listed. The Del action sets TYPE_USE to
                    // 0, so such a record stays stored but no longer shows here.
                    if (o.TYPE_USE == 1)
                    {
                        // The three strings must follow the column order set in the constructor:
                        // name, series/number, date.
                        arr.Add(o.ID, new string[] { o.VIEW_NAME_DOC, o.REK_IN, NullConvertor.DTtoSTR(o.DATE_IN) }, o);
                    }
                }
                this.lstStrax.FillData(arr, (long)-1L);
                this.lstStrax.ucViewMenu = true;
            }
            else
            {
                this.curStraxArr = null;
                this.lstStrax.FillData(new recArray(), (long)-1L);
                this.lstStrax.ucViewMenu = false;
            }
        }

        /// <summary>
        /// Handles toolbar actions for the selected row. Each branch is a separate if, and each
        /// reads the record from the row's Tag.
        /// </summary>
        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Editing needs both a selected row and editing turned on through SetEnable.
                if ((this.lstStrax.Current != null) & this.bEdit)
                {
                    // Rows come from InitData or EditData, and both attach the objSUBJECT_DOC
                    // itself as the Tag.
                    objSUBJECT_DOC tag = this.lstStrax.Current.Tag as objSUBJECT_DOC;
                    frmEditDoc doc = new frmEditDoc();
                    // Pre-fills the dialog with the stored values.
                    doc.InitData(tag.ID_SUBJECT, tag.TYPE_USE, tag.TYPE_CHECK, tag.TYPE_NAME, tag.NAME_DOC, tag.REK_IN, tag.DATE_IN, tag.DATE_USE, tag.DESCRIPTION, tag.SER, tag.REG, true);
                    // Any result other than OK leaves both the record and the grid row unchanged.
                    if (doc.ShowDialog() == DialogResult.OK)
                    {
                        // Subject, TYPE_USE and TYPE_CHECK are kept from the stored
                        // record; the other fields come from the dialog.
                        tag.Update(tag.ID_SUBJECT, tag.TYPE_USE, tag.TYPE_CHECK, doc.DOC_TYPE_NAME, doc.DOC_NAME_DOC, doc.DOC_REC_IN, doc.DOC_DATE_IN, doc.DOC_DATE_USE, doc.DOC_DESC, doc.DOC_REG_IN, doc.DOC_SER_IN);
                        // Rebuilds the row from the updated record so the grid shows the new
                        // values in the same column order.
                        this.lstStrax.EditData(new recRecord(tag.ID, new string[] { tag.VIEW_NAME_DOC, tag.REK_IN, NullConvertor.DTtoSTR(tag.DATE_IN) }, tag));
                    }
                }
            }
            if (action == euActionType.atDel)
            {
                if (this.lstStrax.Current != null)
                {
                    objSUBJECT_DOC idoc = this.lstStrax.Current.Tag as objSUBJECT_DOC;
                    // Passes 0 for TYPE_USE and TYPE_CHECK and keeps every other field as stored.
                    idoc.Update(idoc.ID_SUBJECT, 0, 0, idoc.TYPE_NAME, idoc.NAME_DOC, idoc.REK_IN, idoc.DATE_IN, idoc.DATE_USE, idoc.DESCRIPTION, idoc.REG, idoc.SER);
                    // Removes the row from the grid without reloading. The record stays in
                    // curStraxArr until the next InitData.
                    this.lstStrax.DeleteData(idoc.ID);
                }
            }
            // Struct is the permanent delete. It removes the record itself after a Yes
            // confirmation, unlike Del, which only clears TYPE_USE and TYPE_CHECK.
            if (action == euActionType.Struct)
            {
                if (this.lstStrax.Current != null)
                {
                    objSUBJECT_DOC adoc = this.lstStrax.Current.Tag as objSUBJECT_DOC;
                    // Yes is the default button. Any other answer leaves the record and its row in
                    // place.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The store call runs first, so the row is removed only after Delete
                        // returns.
                        adoc.Delete();
                        this.lstStrax.DeleteData(adoc.ID);
                    }
                }
            }
        }

        /// <summary>
        /// With no row, or a row without a record, the detail fields are cleared and -1 is passed
        /// to the file view.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            // Set only when there is a row and it carries a record.
            bool hasRecord = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    hasRecord = true;
                }
            }
            if (hasRecord)
            {
                objSUBJECT_DOC tag = current.Tag as objSUBJECT_DOC;
                // Uses the same fields and date formatting as the grid row.
                this.ucTypeName.ucTextValue = tag.VIEW_NAME_DOC;
                this.ucRekIn.ucTextValue = tag.REK_IN;
                this.ucDateIN.ucTextValue = NullConvertor.DTtoSTR(tag.DATE_IN);
                this.ucDescription.ucTextValue = tag.DESCRIPTION;
                // The file view is keyed by the document's ID.
                this.ucFile1.SetFile(tag.ID);
            }
            else
            {
                this.ucTypeName.ucTextValue = string.Empty;
                this.ucRekIn.ucTextValue = string.Empty;
                this.ucDateIN.ucTextValue = string.Empty;
                this.ucDescription.ucTextValue = string.Empty;
                this.ucFile1.SetFile(-1L);
            }
        }

        /// <summary>
        /// Releases components only when disposing is true. The base class is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lstStrax is added before groupBox1. WinForms docks in reverse order of Controls.Add, so
        /// the bottom-docked group box is placed first and the grid fills the space left. Inside
        /// panel1, panel2 (name and files) and panel4 (series/number and date) dock to the top, and
        /// the description fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.ucDescription = new ucLabelMemo();
            this.panel4 = new Panel();
            this.ucRekIn = new ucLabel();
            this.ucDateIN = new ucLabel();
            this.panel2 = new Panel();
            this.ucTypeName = new ucLabel();
            this.ucFile1 = new ucFile();
            this.groupBox1 = new GroupBox();
            this.lstStrax = new ucTextGrid();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.panel1.Location = new Point(3, 0x10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x27c, 0x9f);
            this.panel1.TabIndex = 1;
            this.ucDescription.Dock = DockStyle.Fill;
            this.ucDescription.Location = new Point(0, 0x30);
            this.ucDescription.Margin = new Padding(0);
            this.ucDescription.MinimumSize = new Size(100, 0x18);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.Padding = new Padding(0, 1, 0, 1);
            this.ucDescription.Size = new Size(0x27c, 0x6f);
            this.ucDescription.TabIndex = 4;
            this.ucDescription.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucDescription.ucTextLabel = "Примечание";
            this.ucDescription.ucTextValue = "Подпись";
            this.ucDescription.ucWidthLabel = 110;
            this.panel4.Controls.Add(this.ucRekIn);
            this.panel4.Controls.Add(this.ucDateIN);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 0x18);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0x27c, 0x18);
            this.panel4.TabIndex = 2;
            this.ucRekIn.Dock = DockStyle.Fill;
            this.ucRekIn.Location = new Point(0, 0);
            this.ucRekIn.Margin = new Padding(0);
            this.ucRekIn.MaximumSize = new Size(0x7d0, 0x18);
            this.ucRekIn.MinimumSize = new Size(100, 0x18);
            this.ucRekIn.Name = "ucRekIn";
            this.ucRekIn.Padding = new Padding(0, 1, 0, 1);
            this.ucRekIn.Size = new Size(0x1bb, 0x18);
            this.ucRekIn.TabIndex = 0;
            this.ucRekIn.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucRekIn.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucRekIn.ucTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.ucRekIn.ucTextLabel = "Серия, номер";
            this.ucRekIn.ucTextValue = "Подпись";
            this.ucRekIn.ucWidthLabel = 110;
            this.ucDateIN.Dock = DockStyle.Right;
            this.ucDateIN.Location = new Point(0x1bb, 0);
            this.ucDateIN.Margin = new Padding(0);
            this.ucDateIN.MaximumSize = new Size(0x7d0, 0x18);
            this.ucDateIN.MinimumSize = new Size(100, 0x18);
            this.ucDateIN.Name = "ucDateIN";
            this.ucDateIN.Padding = new Padding(0, 1, 0, 1);
            this.ucDateIN.Size = new Size(0xc1, 0x18);
            this.ucDateIN.TabIndex = 1;
            this.ucDateIN.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucDateIN.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucDateIN.ucTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.ucDateIN.ucTextLabel = "Дата";
            this.ucDateIN.ucTextValue = "Подпись";
            this.ucDateIN.ucWidthLabel = 100;
            this.panel2.Controls.Add(this.ucTypeName);
            this.panel2.Controls.Add(this.ucFile1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x27c, 0x18);
            this.panel2.TabIndex = 0;
            this.ucTypeName.Dock = DockStyle.Fill;
            this.ucTypeName.Location = new Point(0, 0);
            this.ucTypeName.Margin = new Padding(0);
            this.ucTypeName.MaximumSize = new Size(0x7d0, 0x18);
            this.ucTypeName.MinimumSize = new Size(100, 0x18);
            this.ucTypeName.Name = "ucTypeName";
            this.ucTypeName.Padding = new Padding(0, 1, 0, 1);
            this.ucTypeName.Size = new Size(0x1bb, 0x18);
            this.ucTypeName.TabIndex = 0;
            this.ucTypeName.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucTypeName.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucTypeName.ucTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.ucTypeName.ucTextLabel = "Наименование";
            this.ucTypeName.ucTextValue = "Наименование";
            this.ucTypeName.ucWidthLabel = 110;
            this.ucFile1.Dock = DockStyle.Right;
            this.ucFile1.Location = new Point(0x1bb, 0);
            this.ucFile1.MaximumSize = new Size(0x7d0, 0x18);
            this.ucFile1.MinimumSize = new Size(150, 0x18);
            this.ucFile1.Name = "ucFile1";
            this.ucFile1.Size = new Size(0xc1, 0x18);
            this.ucFile1.TabIndex = 5;
            this.ucFile1.ucTextLabel = "Файлы образа";
            this.ucFile1.ucWidthLabel = 0x53;
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.groupBox1.Location = new Point(0, 0xb0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x282, 0xb2);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация о документе";
            this.lstStrax.Current = null;
            this.lstStrax.Dock = DockStyle.Fill;
            this.lstStrax.Location = new Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new Size(0x282, 0xb0);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.lstStrax);
            base.Controls.Add(this.groupBox1);
            base.Name = "ucDocUpdate";
            base.Size = new Size(0x282, 0x162);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
