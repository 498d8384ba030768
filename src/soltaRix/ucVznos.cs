/*
 * Shows a subject's fee invoices in a grid and a read-only detail panel, and lets the user add,
 * edit, delete and report on them. InitData loads the records for one subject and stores it in
 * curSUBJECT. The grid's action event then uses that subject to work out a payer name, render an
 * invoice PDF and store it under the invoice ID plus 14000000. The change event fills the detail
 * labels and the file control from the selected row's Tag. SetEnable decides whether View and Edit
 * react at all.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace soltaRix
{
    /// <summary>
    /// Each grid row carries its objSUBJECT_VZNOS in Tag, and every handler below reads the record
    /// from there rather than from curStraxArr.
    /// </summary>
    public class ucVznos : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first, because every line below reaches into lstStrax and
        /// ucFile1, which it creates.
        /// </summary>
        public ucVznos()
        {
            InitializeComponent();

            lstStrax.btnSave.Visible = true;
            // The grid's Save button is relabelled; the View action builds the report.
            lstStrax.btnSave.Text = "Сформировать";

            // Of the grid's own buttons, only Save, Edit, Delete and Add stay visible.
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;

            lstStrax.ucViewMenu = true;

            // This sets up the seven column headers with no rows; InitData later fills rows
            // through the one-argument FillData.
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Тип взноса", "Период", "№ счета", "Дата", "Сумма", "Дата оплаты", "Статус" }, new string[] { "name1", "name2", "name3", "name4", "name5", "name5", "name6" });
            lstStrax.SetWidth(80, 1);
            lstStrax.SetWidth(80, 3);
            lstStrax.SetAlingRight(4);

            // The invoice file is only produced by saving, so manual upload is hidden.
            ucFile1.btnAdd.Visible = false;
        }

        #region Variable

        /// <summary>
        /// Set by InitData and read by Edit and Add for the payer lookup and the PDF; it stays null
        /// until InitData is given a subject.
        /// </summary>
        private objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Holds the array from the last load and is reset to null when InitData gets no subject.
        /// </summary>
        private objSUBJECT_VZNOS[] curStraxArr = null;

        /// <summary>
        /// Starts false, so View and Edit ignore clicks until SetEnable(true).
        /// </summary>
        private bool bEdit = false;

        #endregion

        #region Public

        /// <summary>
        /// Toggles the grid's menu buttons and also gates View and Edit through bEdit.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            // ucViewMenuButton is set together with bEdit, so the two always hold the same value.
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        /// <summary>
        /// A null subject clears the grid and hides the action menu, so Add cannot run without a
        /// subject.
        /// </summary>
        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            if (obj != null)
            {
                lstStrax.ucViewMenu = true;

                // Records are fetched by the subject's ID on every call, so calling InitData again
                // reloads the list from storage.
                curStraxArr = objSUBJECT_VZNOS.GetVznos(obj.ID);

                xmlControl.recArray ra = new xmlControl.recArray();
                foreach (objSUBJECT_VZNOS p in curStraxArr)
                {
                    // The cell order must match the headers given in the constructor. The same row
                    // layout is built again after Edit and Add, so all three must change together.
                    ra.Add(p.ID, new string[] { p.OSNOVANIE, p.YEAR, p.NUM_PP, NullConvertor.DTtoSTR(p.DATE_PP), p.SUM_PP.ToString("#,0"), NullConvertor.DTtoSTR(p.DATE_PAY), p.PR_PAY ? "Оплачено" : "" }, p);

                }

                // The filled array replaces the grid's rows wholesale.
                lstStrax.FillData(ra);
            }
            else
            {
                // The menu is hidden, not just disabled. Add relies on this, because it
                // dereferences curSUBJECT.
                lstStrax.ucViewMenu = false;
                curStraxArr = null;
                lstStrax.FillData(new xmlControl.recArray());
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Each action is tested by its own if rather than else-if, but an action value can match
        /// only one branch.
        /// </summary>
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atView)
            {
                // View and Edit do nothing unless SetEnable(true) was called.
                if ((lstStrax.Current != null) & bEdit)
                {
                    // The cast uses 'as', so a Tag of another type gives null.
                    objSUBJECT_VZNOS vnos = lstStrax.Current.Tag as objSUBJECT_VZNOS;

                    clsReestrOtchet.Schet(vnos);
                }
            }

            if (action == xmlControl.euActionType.atEdit)
            {
                if ((lstStrax.Current != null) & bEdit)
                {
                    objSUBJECT_VZNOS vnos = lstStrax.Current.Tag as objSUBJECT_VZNOS;

                    frmEditVznos f = new frmEditVznos();

                    // The form is seeded with the record's stored values. The eighth argument is
                    // true here and false in Add.
                    f.InitData(vnos.ID_OSNOVANIE, vnos.DATE_PP, vnos.NUM_PP, vnos.SUM_PP, vnos.ID_PERIOD, vnos.DATE_PAY, 0, true, vnos.ID_COMPANY, vnos.ID_COMPANYDISC, vnos.REAL_PP, vnos.ID_SUBJECT);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // The record keeps its own ID_COMPANY and ID_COMPANYDISC and its own
                        // subject ID, so editing never recomputes the payer IDs the way Add does.
                        vnos.Update(vnos.ID_SUBJECT, f.VZ_ID_PERIOD, f.VZ_OSNOVANIE, f.VZ_PERIOD, f.VZ_NUM, f.VZ_DATE, f.VZ_SUM, f.VZ_ID_OSNOVANIE, vnos.ID_COMPANY, vnos.ID_COMPANYDISC, f.VZ_DATE_PAY, true, f.VZ_REAL_PAY);

                        // The row is rebuilt from vnos after Update and replaces the grid row with
                        // the same ID.
                        lstStrax.EditData(new alvaVel.recRecord(vnos.ID, new string[] { vnos.OSNOVANIE, vnos.YEAR, vnos.NUM_PP, NullConvertor.DTtoSTR(vnos.DATE_PP), vnos.SUM_PP.ToString("#,0"), NullConvertor.DTtoSTR(vnos.DATE_PAY), vnos.PR_PAY ? "Оплачено" : "" }, vnos));


                        if (vnos != null)
                        {
                            clsPDF pdf = new clsPDF();

                            string errorPDF = string.Empty;

                            // The default payer is the subject itself.
                            string company = curSUBJECT.ToString(false);

                            // Only work records valid at DateTime.Now are examined, so the chosen
                            // payer can change from one day to the next.
                            objSUBJECT_WORK[] workArr1 = objSUBJECT_WORK.GetWorkList(curSUBJECT.ID, DateTime.Now, 0);
                            bool bFind1 = false;
                            foreach (objSUBJECT_WORK p in workArr1)
                            {
                                // There is no break, so when several current work records are
                                // marked "pay" with ADRES "Y", the last one in the list names the
                                // payer.
                                if (p.DOGOVOR == "pay" & p.ADRES == "Y")
                                {
                                    company = p.COMPANY.NAME;
                                    bFind1 = true;
                                }
                            }

                            // Payer name fallback order: the marked work record, then the main
                            // employer, then the subject's own name set above.
                            if (!bFind1)
                            {
                                objCOMPANY worker1 = objCOMPANY.GetMainWorker(curSUBJECT.ID);
                                if (worker1 != null)
                                {
                                    company = worker1.NAME;
                                }
                            }

                            // The returned string is used as a file path. It is stored under the
                            // invoice key and then deleted below.
                            string info = pdf.OPENPDFSchet(vnos, curSUBJECT, "TMP", "", company, out errorPDF);

                            // The stored PDF is keyed by invoice ID plus 14000000. Delete, the
                            // detail panel and both saves use the same key, so changing it in one
                            // place orphans the files. The old document is removed before the new
                            // one is added, so each invoice keeps a single attachment.
                            objFILE.DeleteDoc(vnos.ID + 14000000);
                            objFILE.AddFile(vnos.ID + 14000000, info);

                            // The temporary PDF on disk is removed only after it has been stored
                            // under the invoice's key.
                            if (File.Exists(info)) File.Delete(info);
                        }

                        // The detail panel is refreshed from whatever row the grid now reports as
                        // current.
                        lstStrax_SprChangedEvent(lstStrax.Current);

                        // The report is built only after the PDF has been stored, and only when
                        // the form asks for it.
                        if (f.VZ_GENERATE)
                        {
                            clsReestrOtchet.Schet(vnos);
                        }
                    }
                }
            }
            // Add reads curSUBJECT.ID without a null check. It relies on InitData(null) having
            // hidden the menu.
            if (action == xmlControl.euActionType.atAdd)
            {
                // Add needs no selected row. It builds a new record for curSUBJECT.
                frmEditVznos f = new frmEditVznos();

                objPERIOD period = objPERIOD.GetPeriodNow();

                // Period 0 is passed on when GetPeriodNow returns null.
                long curPeriod = 0;
                // With no current period, the form gets period 0.
                if (period != null) curPeriod = period.ID_PERIOD;

                // -1 marks "no company found". The payer falls back to the main employer only when
                // no marked work record exists.
                long idCOMPANYDISC = -1;
                long idCOMPANY = -1;

                // This loop picks the ID of the last marked "pay" record with ADRES "Y", matching
                // the name rule used for the PDF.
                objSUBJECT_WORK[] workArr = objSUBJECT_WORK.GetWorkList(curSUBJECT.ID, DateTime.Now, 0);
                foreach (objSUBJECT_WORK p in workArr)
                {
                    if (p.DOGOVOR == "pay" & p.ADRES == "Y")
                    {
                        idCOMPANYDISC = p.ID_COMPANY;
                    }
                }

                // For example, with no marked record and a main employer of ID 42, both IDs become
                // 42. With a marked company 7 and employer 42, idCOMPANYDISC is 7 and idCOMPANY is
                // 42. With neither, both stay -1.
                objCOMPANY worker = objCOMPANY.GetMainWorker(curSUBJECT.ID);
                if (worker != null)
                {
                    idCOMPANY = worker.ID;
                    if (idCOMPANYDISC < 0)
                        idCOMPANYDISC = idCOMPANY;
                }

                // A new invoice starts with today's date, an empty number, a zero sum and
                // DateTime.MinValue as "not yet paid".
                f.InitData(-1, DateTime.Now, "", 0, curPeriod, DateTime.MinValue, 0, false, idCOMPANYDISC, idCOMPANY, 0, curSUBJECT.ID);

                // Nothing is saved if the dialog is cancelled. The work-list lookups above have
                // already run by then.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The payer IDs computed above are saved with the record, not values returned
                    // by the form.
                    objSUBJECT_VZNOS vnos = objSUBJECT_VZNOS.Add(curSUBJECT.ID, f.VZ_ID_PERIOD, f.VZ_OSNOVANIE, f.VZ_PERIOD, f.VZ_NUM, f.VZ_DATE, f.VZ_SUM, f.VZ_ID_OSNOVANIE, idCOMPANYDISC, idCOMPANY, f.VZ_DATE_PAY, true, f.VZ_REAL_PAY);

                    // The new record's ID, assigned by Add, becomes the grid row key and later the
                    // base of the file key.
                    lstStrax.AddData(new alvaVel.recRecord(vnos.ID, new string[] { vnos.OSNOVANIE, vnos.YEAR, vnos.NUM_PP, NullConvertor.DTtoSTR(vnos.DATE_PP), vnos.SUM_PP.ToString("#,0"), NullConvertor.DTtoSTR(vnos.DATE_PAY), vnos.PR_PAY ? "Оплачено" : "" }, vnos));

                    if (vnos != null)
                    {
                        clsPDF pdf = new clsPDF();

                        string errorPDF = string.Empty;

                        // This payer-name lookup mirrors the Edit branch. It fetches the work list
                        // again rather than reusing workArr, and it resolves a display name, not
                        // an ID.
                        string company = curSUBJECT.ToString(false);

                        objSUBJECT_WORK[] workArr1 = objSUBJECT_WORK.GetWorkList(curSUBJECT.ID, DateTime.Now, 0);
                        bool bFind1 = false;
                        foreach (objSUBJECT_WORK p in workArr1)
                        {
                            if (p.DOGOVOR == "pay" & p.ADRES == "Y")
                            {
                                company = p.COMPANY.NAME;
                                bFind1 = true;
                            }
                        }

                        if (!bFind1)
                        {
                            objCOMPANY worker1 = objCOMPANY.GetMainWorker(curSUBJECT.ID);
                            if (worker1 != null)
                            {
                                company = worker1.NAME;
                            }
                        }

                        string info = pdf.OPENPDFSchet(vnos, curSUBJECT, "TMP", "", company, out errorPDF);

                        // The same invoice-ID-plus-14000000 key as in Edit. Deleting first matters
                        // little for a new ID but keeps the two branches identical.
                        objFILE.DeleteDoc(vnos.ID + 14000000);
                        objFILE.AddFile(vnos.ID + 14000000, info);

                        if (File.Exists(info)) File.Delete(info);
                    }


                    // This refresh assumes AddData made the new row current; otherwise the panel
                    // shows whichever row the grid reports.
                    lstStrax_SprChangedEvent(lstStrax.Current);

                    // As in Edit, the report runs last and uses the same vnos that was just
                    // stored.
                    if (f.VZ_GENERATE)
                    {
                        clsReestrOtchet.Schet(vnos);
                    }
                }
            }
            // Delete is not gated by bEdit, unlike View and Edit.
            if (action == xmlControl.euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_VZNOS vnos = lstStrax.Current.Tag as objSUBJECT_VZNOS;
                    // Yes is the default button, so pressing Enter confirms the deletion.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The stored PDF is removed with the record. vnos.ID is still read after
                        // Delete to find it and the grid row.
                        vnos.Delete();

                        objFILE.DeleteDoc(vnos.ID+14000000);

                        // The row is removed by ID, so the grid key must equal the record ID used
                        // in InitData and AddData.
                        lstStrax.DeleteData(vnos.ID);
                    }
                }
            }

            if (action == xmlControl.euActionType.atRefresh)
            {
            }
        }

        /// <summary>
        /// Runs both when the grid selection changes and when Edit or Add call it directly with
        /// lstStrax.Current.
        /// </summary>
        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            bool bFind = false;
            if (current != null)
            {
                // A row without a Tag is treated like no selection, and the panel is cleared.
                if (current.Tag != null)
                {
                    bFind = true;
                }
            }

            if (bFind)
            {
                // The Tag is known to be non-null here. If it were another type, the cast would
                // give null and the next line would throw.
                objSUBJECT_VZNOS vnos = current.Tag as objSUBJECT_VZNOS;

                ucType.ucTextValue = vnos.OSNOVANIE;
                ucYear.ucTextValue = vnos.YEAR;
                ucNumPP.ucTextValue = vnos.NUM_PP;
                ucDatePP.ucTextValue = NullConvertor.DTtoSTR(vnos.DATE_PP);
                // The "0,0" format forces at least two digits, so a sum of 5 shows as "05" here
                // but "5" in the grid's "#,0" column. A sum of 12345 shows with a group separator
                // in both.
                ucSumPP.ucTextValue = vnos.SUM_PP.ToString("0,0");

                // The paid amount uses the same two-digit-minimum format as the invoice sum.
                ucRealPP.ucTextValue = vnos.REAL_PP.ToString("0,0");

                ucDatePay.ucTextValue = NullConvertor.DTtoSTR(vnos.DATE_PAY);
                // The label reads "Оплачен", while the grid column for the same flag reads
                // "Оплачено".
                ucStatusPay.ucTextValue = vnos.PR_PAY ? "Оплачен" : "";

                // The label is cleared first, so a failed company lookup cannot leave the previous
                // row's payer showing.
                ucPayment.ucTextValue = string.Empty;
                // The payer label stays blank when ID_COMPANY matches no company.
                objCOMPANY worker = objCOMPANY.GetCOMPANYByID(vnos.ID_COMPANY);
                if(worker!=null) 
                    ucPayment.ucTextValue =worker.NAME;

                // The file control is pointed at the same key under which Edit and Add stored the
                // PDF.
                ucFile1.SetFile(vnos.ID + 14000000);
            }
            else
            {
                ucType.ucTextValue = string.Empty;
                ucYear.ucTextValue = string.Empty;
                ucNumPP.ucTextValue = string.Empty;
                ucDatePP.ucTextValue = string.Empty;
                ucSumPP.ucTextValue = string.Empty;
                ucDatePay.ucTextValue = string.Empty;
                ucStatusPay.ucTextValue = string.Empty;
                ucPayment.ucTextValue = string.Empty;
                // The paid-amount label is cleared along with the others.
                ucRealPP.ucTextValue = string.Empty;

                // -1 clears the file control, since no invoice is selected.
                ucFile1.SetFile(-1);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Child controls are created and laid out by InitializeComponent. The constructor then
        /// overrides several of the grid's settings.
        /// </summary>
        private alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucYear;
        private alvaVel.ucLabel ucType;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucLabel ucSumPP;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucDatePP;
        private alvaVel.ucLabel ucNumPP;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private alvaVel.ucLabel ucStatusPay;
        private alvaVel.ucLabel ucDatePay;
        private System.Windows.Forms.Panel panel6;
        private alvaVel.ucLabel ucPayment;
        private alvaVel.ucLabel ucRealPP;
        private soltaRix.ucFile ucFile1;

        /// <summary>
        /// The component container is disposed only when Dispose is called with disposing true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid sits in a filling group box above an auto-sized bottom group box of three label
        /// rows, the file control and the payer row. Labels show placeholder text until a row is
        /// selected. The grid's change and action events are attached to the two handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.ucPayment = new alvaVel.ucLabel();
            this.ucRealPP = new alvaVel.ucLabel();
            this.ucStatusPay = new alvaVel.ucLabel();
            this.ucDatePay = new alvaVel.ucLabel();
            this.ucSumPP = new alvaVel.ucLabel();
            this.ucDatePP = new alvaVel.ucLabel();
            this.ucNumPP = new alvaVel.ucLabel();
            this.ucFile1 = new soltaRix.ucFile();
            this.ucYear = new alvaVel.ucLabel();
            this.ucType = new alvaVel.ucLabel();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(718, 74);
            this.panel1.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ucRealPP);
            this.panel5.Controls.Add(this.ucStatusPay);
            this.panel5.Controls.Add(this.ucDatePay);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 48);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(718, 24);
            this.panel5.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucSumPP);
            this.panel4.Controls.Add(this.ucDatePP);
            this.panel4.Controls.Add(this.ucNumPP);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(718, 24);
            this.panel4.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucFile1);
            this.panel2.Controls.Add(this.ucYear);
            this.panel2.Controls.Add(this.ucType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(718, 24);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(724, 346);
            this.panel3.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstStrax);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(724, 229);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Взносы";
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.Controls.Add(this.panel6);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(0, 229);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(724, 117);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Информация о взносе";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucPayment);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel6.Location = new System.Drawing.Point(3, 90);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(718, 24);
            this.panel6.TabIndex = 4;
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstStrax.Location = new System.Drawing.Point(3, 16);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(718, 210);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucPayment
            // 
            this.ucPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPayment.Location = new System.Drawing.Point(0, 0);
            this.ucPayment.Margin = new System.Windows.Forms.Padding(0);
            this.ucPayment.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPayment.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucPayment.Name = "ucPayment";
            this.ucPayment.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucPayment.Size = new System.Drawing.Size(718, 24);
            this.ucPayment.TabIndex = 2;
            this.ucPayment.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPayment.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPayment.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPayment.ucTextLabel = "Плательщик";
            this.ucPayment.ucTextValue = "Подпись";
            this.ucPayment.ucWidthLabel = 80;
            // 
            // ucRealPP
            // 
            this.ucRealPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRealPP.Location = new System.Drawing.Point(442, 0);
            this.ucRealPP.Margin = new System.Windows.Forms.Padding(0);
            this.ucRealPP.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRealPP.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucRealPP.Name = "ucRealPP";
            this.ucRealPP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucRealPP.Size = new System.Drawing.Size(276, 24);
            this.ucRealPP.TabIndex = 4;
            this.ucRealPP.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucRealPP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRealPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRealPP.ucTextLabel = "Сумма оплаты";
            this.ucRealPP.ucTextValue = "Подпись";
            this.ucRealPP.ucWidthLabel = 100;
            // 
            // ucStatusPay
            // 
            this.ucStatusPay.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucStatusPay.Location = new System.Drawing.Point(255, 0);
            this.ucStatusPay.Margin = new System.Windows.Forms.Padding(0);
            this.ucStatusPay.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStatusPay.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucStatusPay.Name = "ucStatusPay";
            this.ucStatusPay.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucStatusPay.Size = new System.Drawing.Size(187, 24);
            this.ucStatusPay.TabIndex = 3;
            this.ucStatusPay.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucStatusPay.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStatusPay.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStatusPay.ucTextLabel = "Статус оплаты";
            this.ucStatusPay.ucTextValue = "Подпись";
            this.ucStatusPay.ucWidthLabel = 90;
            // 
            // ucDatePay
            // 
            this.ucDatePay.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDatePay.Location = new System.Drawing.Point(0, 0);
            this.ucDatePay.Margin = new System.Windows.Forms.Padding(0);
            this.ucDatePay.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDatePay.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDatePay.Name = "ucDatePay";
            this.ucDatePay.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDatePay.Size = new System.Drawing.Size(255, 24);
            this.ucDatePay.TabIndex = 2;
            this.ucDatePay.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDatePay.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDatePay.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDatePay.ucTextLabel = "Дата оплаты";
            this.ucDatePay.ucTextValue = "Подпись";
            this.ucDatePay.ucWidthLabel = 80;
            // 
            // ucSumPP
            // 
            this.ucSumPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSumPP.Location = new System.Drawing.Point(442, 0);
            this.ucSumPP.Margin = new System.Windows.Forms.Padding(0);
            this.ucSumPP.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSumPP.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucSumPP.Name = "ucSumPP";
            this.ucSumPP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucSumPP.Size = new System.Drawing.Size(276, 24);
            this.ucSumPP.TabIndex = 1;
            this.ucSumPP.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSumPP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSumPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSumPP.ucTextLabel = "Сумма счета";
            this.ucSumPP.ucTextValue = "Подпись";
            this.ucSumPP.ucWidthLabel = 100;
            // 
            // ucDatePP
            // 
            this.ucDatePP.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDatePP.Location = new System.Drawing.Point(255, 0);
            this.ucDatePP.Margin = new System.Windows.Forms.Padding(0);
            this.ucDatePP.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDatePP.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDatePP.Name = "ucDatePP";
            this.ucDatePP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDatePP.Size = new System.Drawing.Size(187, 24);
            this.ucDatePP.TabIndex = 1;
            this.ucDatePP.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDatePP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDatePP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDatePP.ucTextLabel = "Дата счета";
            this.ucDatePP.ucTextValue = "Подпись";
            this.ucDatePP.ucWidthLabel = 90;
            // 
            // ucNumPP
            // 
            this.ucNumPP.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucNumPP.Location = new System.Drawing.Point(0, 0);
            this.ucNumPP.Margin = new System.Windows.Forms.Padding(0);
            this.ucNumPP.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumPP.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucNumPP.Name = "ucNumPP";
            this.ucNumPP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucNumPP.Size = new System.Drawing.Size(255, 24);
            this.ucNumPP.TabIndex = 0;
            this.ucNumPP.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucNumPP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumPP.ucTextLabel = "Номер п/п";
            this.ucNumPP.ucTextValue = "Подпись";
            this.ucNumPP.ucWidthLabel = 80;
            // 
            // ucFile1
            // 
            this.ucFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFile1.Location = new System.Drawing.Point(442, 0);
            this.ucFile1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFile1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFile1.Name = "ucFile1";
            this.ucFile1.Size = new System.Drawing.Size(276, 24);
            this.ucFile1.TabIndex = 2;
            this.ucFile1.ucTextLabel = "Файл счет";
            this.ucFile1.ucWidthLabel = 83;
            // 
            // ucYear
            // 
            this.ucYear.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucYear.Location = new System.Drawing.Point(255, 0);
            this.ucYear.Margin = new System.Windows.Forms.Padding(0);
            this.ucYear.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucYear.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucYear.Name = "ucYear";
            this.ucYear.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucYear.Size = new System.Drawing.Size(187, 24);
            this.ucYear.TabIndex = 1;
            this.ucYear.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucYear.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucYear.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucYear.ucTextLabel = "Период";
            this.ucYear.ucTextValue = "Подпись";
            this.ucYear.ucWidthLabel = 90;
            // 
            // ucType
            // 
            this.ucType.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucType.Location = new System.Drawing.Point(0, 0);
            this.ucType.Margin = new System.Windows.Forms.Padding(0);
            this.ucType.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucType.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucType.Name = "ucType";
            this.ucType.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucType.Size = new System.Drawing.Size(255, 24);
            this.ucType.TabIndex = 0;
            this.ucType.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucType.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucType.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucType.ucTextLabel = "Тип взноса";
            this.ucType.ucTextValue = "Подпись";
            this.ucType.ucWidthLabel = 80;
            // 
            // ucVznos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Name = "ucVznos";
            this.Size = new System.Drawing.Size(724, 346);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
