/*
 * Lists a subject's contribution invoices in a grid and builds a PDF invoice for the selected row.
 * InitData loads the subject's records through objSUBJECT_VZNOS.GetVznos, filters them, and fills
 * the grid, passing each record along with its row. Selecting a row raises the changed handler,
 * which copies that record into the details strip and points the file control at its attachment.
 * The relabelled Save button raises the action handler, which needs SetEnable(true) first and uses
 * the subject stored by InitData.
 */
using alvaVel;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Panel listing a subject's contribution invoices in a grid, with a details strip below for
    /// the selected row and a single action that builds the invoice PDF.
    /// </summary>
    public class ucVznosLK : UserControl
    {
        private ucTextGridLK lstStrax;

        private Panel panel1;

        private Panel panel2;

        private ucLabel ucYear;

        private ucLabel ucType;

        private Panel panel5;

        private ucLabel ucSumPP;

        private Panel panel4;

        private ucLabel ucDatePP;

        private ucLabel ucNumPP;

        private Panel panel3;

        private ucLabel ucStatusPay;

        private ucLabel ucDatePay;

        private ucLabel ucPayment;

        private Panel panel6;

        private ucLabel ucRealPP;

        private ucFileLK ucFileLK1;

        /// <summary>
        /// Set by InitData; the action handler calls ToString on it, so building a PDF expects
        /// InitData to have been given a non-null subject.
        /// </summary>
        private objSUBJECT curSUBJECT = null;

        /// <summary>
        /// Holds every record GetVznos returned, including those the year and date filter keeps out
        /// of the grid.
        /// </summary>
        private objSUBJECT_VZNOS[] curStraxArr = null;

        /// <summary>
        /// Stays false until SetEnable(true), so by default the Save action does nothing.
        /// </summary>
        private bool bEdit = false;

        private IContainer components = null;

        /// <summary>
        /// Hides every grid menu button except Save, docks the menu on the right and sets the
        /// column layout before any data exists.
        /// </summary>
        public ucVznosLK()
        {
            this.InitializeComponent();
            this.lstStrax.btnSave.Visible = true;
            this.lstStrax.btnSave.Text = "Сформировать";
            this.lstStrax.btnUndo.Visible = false;
            this.lstStrax.btnEdit.Visible = false;
            this.lstStrax.btnView.Visible = false;
            this.lstStrax.btnSort.Visible = false;
            this.lstStrax.btnRefresh.Visible = false;
            this.lstStrax.btnDel.Visible = false;
            this.lstStrax.btnAdd.Visible = false;
            this.lstStrax.ucDockMenu = DockStyle.Right;
            this.lstStrax.ucViewMenu = true;
            // The constructor loads an empty list here only to set the column headers; InitData
            // fills the rows later.
            this.lstStrax.FillData(new recArray(), -1L, new string[]
            {
                "Тип взноса",
                "Период",
                "№ счета",
                "Дата",
                "Сумма",
                "Дата оплаты",
                "Статус"
            }, new string[]
            {
                "name1",
                "name2",
                "name3",
                "name4",
                "name5",
                "name5",
                "name6"
            });
            // Only columns 0, 1 and 3 get explicit widths; the other columns keep the grid's
            // default.
            this.lstStrax.SetWidth(120, 0);
            this.lstStrax.SetWidth(80, 1);
            this.lstStrax.SetWidth(80, 3);
            // Column 4 is the amount, formatted with group separators ("#,0"): 1234567 shows as "1
            // 234 567" or "1,234,567", depending on culture.
            this.lstStrax.SetAlingRight(4);
        }

        /// <summary>
        /// Also gates PDF generation through bEdit, not just the menu buttons.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            this.lstStrax.ucViewMenuButton = bEnable;
            this.bEdit = bEnable;
        }

        /// <summary>
        /// Rebuilds the grid from scratch on each call, so rows from a previously shown subject
        /// never remain.
        /// </summary>
        public void InitData(objSUBJECT obj)
        {
            this.curSUBJECT = obj;
            if (obj != null)
            {
                // The grid menu stays hidden while rows are loaded and is shown again once they
                // are filled.
                this.lstStrax.ucViewMenu = false;
                this.curStraxArr = objSUBJECT_VZNOS.GetVznos(obj.ID);
                recArray recArray = new recArray();
                objSUBJECT_VZNOS[] array = this.curStraxArr;
                for (int i = 0; i < array.Length; i++)
                {
                    objSUBJECT_VZNOS objSUBJECT_VZNOS = array[i];
                    // Shows only rows whose YEAR is within one year of today: in 2025, years 2024
                    // to 2026 are listed. A row is also hidden when it matches a fixed basis id, a
                    // fixed period id, a payment date before a fixed cutoff and an invoice date on
                    // one of two fixed days; all four must hold to hide it. YEAR must parse as an
                    // integer, or Convert.ToInt32 throws.
                    if (Math.Abs(Convert.ToInt32(objSUBJECT_VZNOS.YEAR) - DateTime.Now.Year) <= 1 && (objSUBJECT_VZNOS.ID_OSNOVANIE != 12 || objSUBJECT_VZNOS.ID_PERIOD != 28 || !(objSUBJECT_VZNOS.DATE_PAY < new DateTime(2010, 1, 1)) || objSUBJECT_VZNOS.DATE_PP.Year != 2016 || objSUBJECT_VZNOS.DATE_PP.Month != 9 || (objSUBJECT_VZNOS.DATE_PP.Day != 19 && objSUBJECT_VZNOS.DATE_PP.Day != 21)))
                    {
                        // Field order must match the seven headers set in the constructor, because
                        // the grid places values by position.
                        string[] aFields = new string[]
                        {
                            objSUBJECT_VZNOS.OSNOVANIE,
                            objSUBJECT_VZNOS.YEAR,
                            objSUBJECT_VZNOS.NUM_PP,
                            NullConvertor.DTtoSTR(objSUBJECT_VZNOS.DATE_PP),
                            objSUBJECT_VZNOS.SUM_PP.ToString("#,0"),
                            NullConvertor.DTtoSTR(objSUBJECT_VZNOS.DATE_PAY),
                            objSUBJECT_VZNOS.PR_PAY ? "Оплачено" : ""
                        };
                        // The record passed here is the object both handlers later read back from
                        // the row's Tag.
                        recArray.Add(objSUBJECT_VZNOS.ID, aFields, objSUBJECT_VZNOS);
                    }
                }
                this.lstStrax.FillData(recArray, -1L);
                this.lstStrax.ucViewMenu = true;
                return;
            }
            // A null subject clears the cached invoices and the grid, and leaves the menu hidden.
            this.lstStrax.ucViewMenu = false;
            this.curStraxArr = null;
            this.lstStrax.FillData(new recArray(), -1L);
        }

        /// <summary>
        /// Handles grid menu actions; every action other than Save is ignored.
        /// </summary>
        private void lstStrax_SprActionEvent(euActionType action)
        {
            // Save is relabelled "Сформировать" in the constructor, so it builds the PDF here. It
            // runs only after SetEnable(true) and with a row selected.
            if (action == euActionType.atSave && this.lstStrax.Current != null && this.bEdit)
            {
                // The record comes from the row's Tag, not from curStraxArr, so it is the same
                // object shown in the details strip.
                objSUBJECT_VZNOS rec = this.lstStrax.Current.Tag as objSUBJECT_VZNOS;
                clsPDF clsPDF = new clsPDF();
                string outFile = string.Empty;
                // The payer defaults to the subject's name and is replaced by the linked company's
                // name when one is found.
                string payer = this.curSUBJECT.ToString(false);
                objCOMPANY company = objCOMPANY.GetCOMPANYByID(rec.ID_COMPANY);
                if (company != null)
                {
                    payer = company.NAME;
                }
                // The title suffix is a space, the basis name, another space and the year. A basis
                // "A" with year "2024" gives " A 2024". The returned path is what Process.Start
                // opens next.
                string filename = clsPDF.OPENPDFSchet(rec, this.curSUBJECT, "Отчеты", " " + rec.OSNOVANIE + " " + rec.YEAR, payer, out outFile);
                // Opens the generated file with the program Windows associates with it.
                Process.Start(filename);
            }
        }

        /// <summary>
        /// Keeps the details strip in step with the grid selection and also runs when the selection
        /// is lost.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            // With no row or no attached record, every detail field and the file link are cleared.
            bool hasRecord = false;
            if (current != null && current.Tag != null)
            {
                hasRecord = true;
            }
            if (hasRecord)
            {
                // The as-cast yields null if the Tag is some other type, and the next line then
                // throws.
                objSUBJECT_VZNOS objSUBJECT_VZNOS = current.Tag as objSUBJECT_VZNOS;
                this.ucType.ucTextValue = objSUBJECT_VZNOS.OSNOVANIE;
                this.ucYear.ucTextValue = objSUBJECT_VZNOS.YEAR;
                this.ucNumPP.ucTextValue = objSUBJECT_VZNOS.NUM_PP;
                this.ucDatePP.ucTextValue = NullConvertor.DTtoSTR(objSUBJECT_VZNOS.DATE_PP);
                // "0,0" pads to at least two digits, unlike the grid's "#,0". 5 shows as "05" here
                // but as "5" in the grid, and 0 shows as "00".
                this.ucSumPP.ucTextValue = objSUBJECT_VZNOS.SUM_PP.ToString("0,0");
                this.ucRealPP.ucTextValue = objSUBJECT_VZNOS.REAL_PP.ToString("0,0");
                this.ucDatePay.ucTextValue = NullConvertor.DTtoSTR(objSUBJECT_VZNOS.DATE_PAY);
                this.ucStatusPay.ucTextValue = (objSUBJECT_VZNOS.PR_PAY ? "Оплачен" : "");
                // The payer is cleared before the lookup so a row with no linked company does not
                // keep the previous row's payer name.
                this.ucPayment.ucTextValue = string.Empty;
                objCOMPANY oBJCOMPANYByID = objCOMPANY.GetCOMPANYByID(objSUBJECT_VZNOS.ID_COMPANY);
                if (oBJCOMPANYByID != null)
                {
                    this.ucPayment.ucTextValue = oBJCOMPANYByID.NAME;
                }
                // The attachment key is the invoice ID plus a fixed offset. SetFile(-1) below is
                // passed when no row is selected.
                this.ucFileLK1.SetFile((long)(14000000 + objSUBJECT_VZNOS.ID));
                return;
            }
            // Each label is reset separately, so a label added to the strip must also be cleared
            // here or it will keep stale text.
            this.ucType.ucTextValue = string.Empty;
            this.ucYear.ucTextValue = string.Empty;
            this.ucNumPP.ucTextValue = string.Empty;
            this.ucDatePP.ucTextValue = string.Empty;
            this.ucSumPP.ucTextValue = string.Empty;
            this.ucRealPP.ucTextValue = string.Empty;
            this.ucDatePay.ucTextValue = string.Empty;
            this.ucStatusPay.ucTextValue = string.Empty;
            this.ucPayment.ucTextValue = string.Empty;
            this.ucFileLK1.SetFile(-1L);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose; the base call then disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel3 fills the control and holds the grid, a 5-pixel white spacer and the details
        /// panel docked at the bottom. By their locations, the details panel stacks four 24-pixel
        /// rows: type, period and file link; number, date and amount; payment date, status and paid
        /// sum; then the payer. Each label starts with placeholder text until the selection handler
        /// fills or clears it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.ucPayment = new ucLabel();
            this.panel5 = new Panel();
            this.ucRealPP = new ucLabel();
            this.ucStatusPay = new ucLabel();
            this.ucDatePay = new ucLabel();
            this.panel4 = new Panel();
            this.ucSumPP = new ucLabel();
            this.ucDatePP = new ucLabel();
            this.ucNumPP = new ucLabel();
            this.panel2 = new Panel();
            this.ucYear = new ucLabel();
            this.ucType = new ucLabel();
            this.panel3 = new Panel();
            this.lstStrax = new ucTextGridLK();
            this.panel6 = new Panel();
            this.ucFileLK1 = new ucFileLK();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(224, 234, 239);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ucPayment);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.panel1.Location = new Point(0, 239);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(5);
            this.panel1.Size = new System.Drawing.Size(724, 107);
            this.panel1.TabIndex = 1;
            this.ucPayment.Dock = DockStyle.Top;
            this.ucPayment.Location = new Point(5, 77);
            this.ucPayment.Margin = new Padding(0);
            this.ucPayment.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPayment.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucPayment.Name = "ucPayment";
            this.ucPayment.Padding = new Padding(0, 1, 0, 1);
            this.ucPayment.Size = new System.Drawing.Size(712, 24);
            this.ucPayment.TabIndex = 2;
            this.ucPayment.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucPayment.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucPayment.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ucPayment.ucTextLabel = "Плательщик";
            this.ucPayment.ucTextValue = "Подпись";
            this.ucPayment.ucWidthLabel = 80;
            this.panel5.Controls.Add(this.ucRealPP);
            this.panel5.Controls.Add(this.ucStatusPay);
            this.panel5.Controls.Add(this.ucDatePay);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(5, 53);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(712, 24);
            this.panel5.TabIndex = 3;
            this.ucRealPP.Dock = DockStyle.Fill;
            this.ucRealPP.Location = new Point(442, 0);
            this.ucRealPP.Margin = new Padding(0);
            this.ucRealPP.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRealPP.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucRealPP.Name = "ucRealPP";
            this.ucRealPP.Padding = new Padding(0, 1, 0, 1);
            this.ucRealPP.Size = new System.Drawing.Size(270, 24);
            this.ucRealPP.TabIndex = 4;
            this.ucRealPP.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucRealPP.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucRealPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ucRealPP.ucTextLabel = "Сумма оплаты";
            this.ucRealPP.ucTextValue = "Подпись";
            this.ucRealPP.ucWidthLabel = 100;
            this.ucStatusPay.Dock = DockStyle.Left;
            this.ucStatusPay.Location = new Point(255, 0);
            this.ucStatusPay.Margin = new Padding(0);
            this.ucStatusPay.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStatusPay.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucStatusPay.Name = "ucStatusPay";
            this.ucStatusPay.Padding = new Padding(0, 1, 0, 1);
            this.ucStatusPay.Size = new System.Drawing.Size(187, 24);
            this.ucStatusPay.TabIndex = 3;
            this.ucStatusPay.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucStatusPay.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucStatusPay.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ucStatusPay.ucTextLabel = "Статус оплаты";
            this.ucStatusPay.ucTextValue = "Подпись";
            this.ucStatusPay.ucWidthLabel = 90;
            this.ucDatePay.Dock = DockStyle.Left;
            this.ucDatePay.Location = new Point(0, 0);
            this.ucDatePay.Margin = new Padding(0);
            this.ucDatePay.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDatePay.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDatePay.Name = "ucDatePay";
            this.ucDatePay.Padding = new Padding(0, 1, 0, 1);
            this.ucDatePay.Size = new System.Drawing.Size(255, 24);
            this.ucDatePay.TabIndex = 2;
            this.ucDatePay.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucDatePay.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucDatePay.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ucDatePay.ucTextLabel = "Дата оплаты";
            this.ucDatePay.ucTextValue = "Подпись";
            this.ucDatePay.ucWidthLabel = 80;
            this.panel4.Controls.Add(this.ucSumPP);
            this.panel4.Controls.Add(this.ucDatePP);
            this.panel4.Controls.Add(this.ucNumPP);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(5, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(712, 24);
            this.panel4.TabIndex = 2;
            this.ucSumPP.Dock = DockStyle.Fill;
            this.ucSumPP.Location = new Point(442, 0);
            this.ucSumPP.Margin = new Padding(0);
            this.ucSumPP.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSumPP.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucSumPP.Name = "ucSumPP";
            this.ucSumPP.Padding = new Padding(0, 1, 0, 1);
            this.ucSumPP.Size = new System.Drawing.Size(270, 24);
            this.ucSumPP.TabIndex = 1;
            this.ucSumPP.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucSumPP.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucSumPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ucSumPP.ucTextLabel = "Сумма счета";
            this.ucSumPP.ucTextValue = "Подпись";
            this.ucSumPP.ucWidthLabel = 100;
            this.ucDatePP.Dock = DockStyle.Left;
            this.ucDatePP.Location = new Point(255, 0);
            this.ucDatePP.Margin = new Padding(0);
            this.ucDatePP.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDatePP.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDatePP.Name = "ucDatePP";
            this.ucDatePP.Padding = new Padding(0, 1, 0, 1);
            this.ucDatePP.Size = new System.Drawing.Size(187, 24);
            this.ucDatePP.TabIndex = 1;
            this.ucDatePP.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucDatePP.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucDatePP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ucDatePP.ucTextLabel = "Дата счета";
            this.ucDatePP.ucTextValue = "Подпись";
            this.ucDatePP.ucWidthLabel = 90;
            this.ucNumPP.Dock = DockStyle.Left;
            this.ucNumPP.Location = new Point(0, 0);
            this.ucNumPP.Margin = new Padding(0);
            this.ucNumPP.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumPP.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucNumPP.Name = "ucNumPP";
            this.ucNumPP.Padding = new Padding(0, 1, 0, 1);
            this.ucNumPP.Size = new System.Drawing.Size(255, 24);
            this.ucNumPP.TabIndex = 0;
            this.ucNumPP.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucNumPP.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucNumPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ucNumPP.ucTextLabel = "Номер п/п";
            this.ucNumPP.ucTextValue = "Подпись";
            this.ucNumPP.ucWidthLabel = 80;
            this.panel2.Controls.Add(this.ucFileLK1);
            this.panel2.Controls.Add(this.ucYear);
            this.panel2.Controls.Add(this.ucType);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(712, 24);
            this.panel2.TabIndex = 0;
            this.ucYear.Dock = DockStyle.Left;
            this.ucYear.Location = new Point(255, 0);
            this.ucYear.Margin = new Padding(0);
            this.ucYear.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucYear.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucYear.Name = "ucYear";
            this.ucYear.Padding = new Padding(0, 1, 0, 1);
            this.ucYear.Size = new System.Drawing.Size(187, 24);
            this.ucYear.TabIndex = 1;
            this.ucYear.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucYear.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucYear.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ucYear.ucTextLabel = "Период";
            this.ucYear.ucTextValue = "Подпись";
            this.ucYear.ucWidthLabel = 90;
            this.ucType.Dock = DockStyle.Left;
            this.ucType.Location = new Point(0, 0);
            this.ucType.Margin = new Padding(0);
            this.ucType.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucType.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucType.Name = "ucType";
            this.ucType.Padding = new Padding(0, 1, 0, 1);
            this.ucType.Size = new System.Drawing.Size(255, 24);
            this.ucType.TabIndex = 0;
            this.ucType.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucType.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucType.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ucType.ucTextLabel = "Тип взноса";
            this.ucType.ucTextValue = "Подпись";
            this.ucType.ucWidthLabel = 80;
            this.panel3.Controls.Add(this.lstStrax);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(724, 346);
            this.panel3.TabIndex = 3;
            this.lstStrax.Current = null;
            this.lstStrax.Dock = DockStyle.Fill;
            this.lstStrax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lstStrax.Location = new Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(724, 234);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = true;
            this.lstStrax.ucDockMenu = DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            this.panel6.BackColor = Color.White;
            this.panel6.Dock = DockStyle.Bottom;
            this.panel6.Location = new Point(0, 234);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(724, 5);
            this.panel6.TabIndex = 2;
            this.ucFileLK1.Dock = DockStyle.Fill;
            this.ucFileLK1.Location = new Point(442, 0);
            this.ucFileLK1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFileLK1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFileLK1.Name = "ucFileLK1";
            this.ucFileLK1.Size = new System.Drawing.Size(270, 24);
            this.ucFileLK1.TabIndex = 2;
            this.ucFileLK1.ucTextLabel = "Файл счет";
            this.ucFileLK1.ucWidthLabel = 83;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel3);
            base.Name = "ucVznosLK";
            base.Size = new System.Drawing.Size(724, 346);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
