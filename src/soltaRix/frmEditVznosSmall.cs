/*
 * Modal dialog for entering one payment: the caller runs InitData, shows the form and, on OK,
 * reads the VZ_ properties. InitData presets the period, fills a default basis and shows the given
 * sum and pay date. Picking a basis from the dictionary dialog replaces the sum with that basis's
 * amounts, reduced by the discount that InitData stored. Every field edit and every dictionary
 * pick runs CheckData, which enables Save only while all four fields pass their own checks. Escape
 * closes the form through KeyPreview.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
	/// <summary>
	/// Summary description for frmEditVznosSmall.
	/// </summary>
    public class frmEditVznosSmall: System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Cancel button; its DialogResult makes ShowDialog return Cancel.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Save button, which returns DialogResult.OK; after InitData disables it, only CheckData
        /// turns it back on.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Date-typed text control whose value VZ_DATE_PAY returns.
        /// </summary>
        private alvaVel.ucText ucDatePay;
        /// <summary>
        /// Double-typed text control for the sum; basis picks overwrite it and VZ_SUM reads it
        /// back.
        /// </summary>
        private alvaVel.ucText ucSumPP;
        /// <summary>
        /// Read-only dictionary field, so the period changes only through the picker dialog; its id
        /// starts at -1 in the designer.
        /// </summary>
        private euControl.ucTextSpr ucPeriodSpr;
        /// <summary>
        /// Read-only dictionary field for the basis; its id stays -1 until InitData or a pick sets
        /// it.
        /// </summary>
        private euControl.ucTextSpr ucOsnovanie;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A fraction, not a percent: only the discountable part of a basis amount is multiplied by
        /// (1 - discount).
        /// </summary>
        double discount = 0;
        bool predit;
        
        /// <summary>
        /// Conctructor
        /// </summary>
        public frmEditVznosSmall()
        {
            // Creates every control, so it has to run before InitData touches any field.
            InitializeComponent();

        }
        /// <summary>
        /// Fills the dialog with the yearly period, the default basis, and the given sum and pay
        /// date. Save starts disabled.
        /// </summary>
        public void InitData(long id_osnovanie,DateTime date_pp, string num_pp, double sum_pp, long period, DateTime date_pay, double skidka, bool edit, long id_company)
        {
            predit = edit;

            // This list is built only to look up the display text for id 28.
            xmlControl.recArray lstPeriod = new xmlControl.recArray();
            // Reads the full period list just to find the display text for the preset id.
            objPERIOD[] ll = objPERIOD.GetPeriod();
            foreach (objPERIOD ou in ll)
            {
                // Each row keys the display text by ID_PERIOD and keeps the period object as its
                // tag.
                lstPeriod.Add(ou.ID_PERIOD, new string[] { ou.PERIOD }, ou);
            }
            ucPeriodSpr.ucTextValue = lstPeriod.GetNameById(28); // 28 - это период "ГОД"
            // The id is set along with the text, so VZ_ID_PERIOD and VZ_PERIOD describe the same
            // entry.
            ucPeriodSpr.ucValue = 28;



            // InitData does not apply the discount itself; it is used only when a basis is picked
            // later.
            discount = skidka;

            // GetList(1) returns a single default basis. When it returns null, the basis keeps its
            // designer default (-1, empty text) and must be picked by hand. Here the sum is not
            // recalculated from the basis; sum_pp is shown as given.
            objOSNOVANIE list = objOSNOVANIE.GetList(1);

            if (list != null)
            {
                ucOsnovanie.ucTextValue = list.OSNOVANIE;
                ucOsnovanie.ucValue = list.ID;
            }
            else
            {
                
            }


            // Shown without rounding, unlike sums that come from a basis pick, which are rounded
            // to 2 places.
            ucSumPP.ucDoubleValue = sum_pp;


            ucDatePay.ucDateValue = date_pay;


            string str = string.Empty;

            objCOMPANY otc = objCOMPANY.GetCOMPANYByID(id_company);

            // This runs after the field assignments, so any CheckData they raised cannot leave
            // Save enabled. Save turns on only after a later field change.
            button1.Enabled = false;
            // Puts the cursor in the sum field so the user can start typing at once.
            ucSumPP.Select();

        }
        
        /// <summary>
        /// Also called from both dictionary-pick handlers, because a pick changes a field's value
        /// through code.
        /// </summary>
        public void CheckData()
        {
            // The non-short-circuit & calls GetOK on every control, even after one fails.
            bool ok = ucSumPP.GetOK() & ucDatePay.GetOK() & ucPeriodSpr.GetOK() & ucOsnovanie.GetOK();
            if (ok)
                button1.Enabled = true;
            else
                button1.Enabled = false;
            
        }
        /// <summary>
        /// Shared change handler for both the sum and the pay date controls.
        /// </summary>
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        #region Properties

        /// <summary>
        /// These are meant to be read after ShowDialog returns OK; they read the controls directly
        /// and store no copies.
        /// </summary>
        public long VZ_ID_PERIOD
        {
            get { return ucPeriodSpr.ucValue; }
        }
        public long VZ_ID_OSNOVANIE
        {
            // Still -1 when GetList(1) gave null and the user has not picked a basis.
            get { return ucOsnovanie.ucValue; }
        }

        public string VZ_OSNOVANIE
        {
            get { return ucOsnovanie.ucTextValue; }
        }
        public string VZ_PERIOD
        {
            get { return ucPeriodSpr.ucTextValue; }
        }
        /// <summary>
        /// Fixed text, because the dialog has no number field.
        /// </summary>
        public string VZ_NUM
        {
            get { return "б/н"; }
        }

        /// <summary>
        /// The dialog has no document date field, so callers always get DateTime.MinValue.
        /// </summary>
        public DateTime VZ_DATE
        {
            get { return DateTime.MinValue; }
        }
        public DateTime VZ_DATE_PAY
        {
            get { return ucDatePay.ucDateValue; }
        }

        public double VZ_SUM
        {
            get { return ucSumPP.ucDoubleValue; }
        }

        bool generate = false;
        public bool VZ_GENERATE
        {
            get { return generate; }
        }
        

        #endregion

        /// <summary>
        /// The period list is re-read on every pick, and the current id is passed so it can be
        /// preselected.
        /// </summary>
        private void ucPeriodSpr_TextSprChangedEvent(object sender, long id, string text)
        {

            // Rebuilt on every pick, so the dialog shows the period list as it is when the pick is
            // made.
            xmlControl.recArray idxList = new xmlControl.recArray();

            objPERIOD[] list = objPERIOD.GetPeriod();

            foreach (objPERIOD obj in list)
            {
                idxList.Add(obj.ID_PERIOD, new string[] { obj.PERIOD }, obj);
            }

            frmDictionary2 frm = new frmDictionary2(false);
            frm.InitData(idxList, id, new string[] { "Наименование" }, new string[] { "Name1" });
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Value[0] is the only column, matching the single "Name1" column passed to
                // InitData.
                ucPeriodSpr.ucTextValue = frm.Current.Value[0];
                // Text and id are written together so the shown name and the returned id stay in
                // step.
                ucPeriodSpr.ucValue = frm.Current.Id;
                // Re-evaluates Save now that the period has changed.
                CheckData();

               
            }
        }

        private void ucPeriodSpr_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        /// <summary>
        /// Picking a basis overwrites any sum already typed, using that basis's amounts.
        /// </summary>
        private void ucOsnovanie_TextSprChangedEvent(object sender, long id, string text)
        {
            xmlControl.recArray idxList = new xmlControl.recArray();

            // This overload returns every basis as an array, unlike GetList(1), which returns one
            // default object.
            objOSNOVANIE[] list = objOSNOVANIE.GetList();

            foreach (objOSNOVANIE obj in list)
            {
                // The basis object goes in as the row's tag so the pick handler can read its SUM,
                // SUM_SKIDKA and USE_DISCOUNT.
                idxList.Add(obj.ID, new string[] { obj.OSNOVANIE }, obj);
            }

            frmDictionary2 frm = new frmDictionary2(false);
            frm.InitData(idxList, id, new string[] { "Наименование" }, new string[] { "Name1" });
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucOsnovanie.ucTextValue = frm.Current.Value[0];
                ucOsnovanie.ucValue = frm.Current.Id;

                // Tag holds the objOSNOVANIE that was added to idxList above.
                if ((frm.Current.Tag as objOSNOVANIE).USE_DISCOUNT)
                {
                    // The part of SUM that is not subject to the discount.
                    double van = (frm.Current.Tag as objOSNOVANIE).SUM - (frm.Current.Tag as objOSNOVANIE).SUM_SKIDKA;

                    // Example: SUM 1000, SUM_SKIDKA 600, discount 0.1 gives van = 400 and a sum of
                    // 600 * 0.9 + 400 = 940.00.
                    ucSumPP.ucDoubleValue = Math.Round((frm.Current.Tag as objOSNOVANIE).SUM_SKIDKA * (1-discount) + van, 2);

                }
                else
                {
                    // No discount applies here, so the full SUM is rounded to 2 places.
                    ucSumPP.ucDoubleValue = Math.Round((frm.Current.Tag as objOSNOVANIE).SUM, 2);
                }

                // Runs once, after both the basis and the sum have been replaced, so Save reflects
                // the new values together.
                CheckData();


            }
        }

        private void ucOsnovanie_TextChangedEvent(object sender, bool chahged, bool ok)
        { 
             CheckData();
        }
		
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is checked for null before it is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucDatePay = new alvaVel.ucText();
            this.ucSumPP = new alvaVel.ucText();
            this.ucPeriodSpr = new euControl.ucTextSpr();
            this.ucOsnovanie = new euControl.ucTextSpr();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 135);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(636, 32);
            this.panel3.TabIndex = 14;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(467, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 17;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(548, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 16;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucPeriodSpr);
            this.panel1.Controls.Add(this.ucOsnovanie);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(636, 25);
            this.panel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucDatePay);
            this.panel4.Controls.Add(this.ucSumPP);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 25);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(636, 25);
            this.panel4.TabIndex = 7;
            // 
            // ucDatePay
            // 
            this.ucDatePay.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDatePay.Location = new System.Drawing.Point(367, 0);
            this.ucDatePay.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDatePay.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDatePay.Name = "ucDatePay";
            this.ucDatePay.ParentControl = null;
            this.ucDatePay.Size = new System.Drawing.Size(198, 24);
            this.ucDatePay.TabIndex = 12;
            this.ucDatePay.ucChanged = false;
            this.ucDatePay.ucCheckOK = true;
            this.ucDatePay.ucClearButton = false;
            this.ucDatePay.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDatePay.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDatePay.ucDoubleValue = ((double) (0));
            this.ucDatePay.ucIntValue = 0;
            this.ucDatePay.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDatePay.ucMask = "";
            this.ucDatePay.ucNullable = false;
            this.ucDatePay.ucOK = false;
            this.ucDatePay.ucPassMask = false;
            this.ucDatePay.ucReadOnly = false;
            this.ucDatePay.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDatePay.ucTextLabel = "Дата оплаты";
            this.ucDatePay.ucTextValue = "";
            this.ucDatePay.ucWidthLabel = 83;
            this.ucDatePay.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucSumPP
            // 
            this.ucSumPP.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSumPP.Location = new System.Drawing.Point(0, 0);
            this.ucSumPP.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSumPP.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSumPP.Name = "ucSumPP";
            this.ucSumPP.ParentControl = null;
            this.ucSumPP.Size = new System.Drawing.Size(367, 24);
            this.ucSumPP.TabIndex = 10;
            this.ucSumPP.ucChanged = true;
            this.ucSumPP.ucCheckOK = true;
            this.ucSumPP.ucClearButton = false;
            this.ucSumPP.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSumPP.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSumPP.ucDoubleValue = ((double) (0));
            this.ucSumPP.ucIntValue = 0;
            this.ucSumPP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSumPP.ucMask = "";
            this.ucSumPP.ucNullable = false;
            this.ucSumPP.ucOK = false;
            this.ucSumPP.ucPassMask = false;
            this.ucSumPP.ucReadOnly = false;
            this.ucSumPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSumPP.ucTextLabel = "Сумма счета";
            this.ucSumPP.ucTextValue = "";
            this.ucSumPP.ucWidthLabel = 83;
            this.ucSumPP.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucPeriodSpr
            // 
            this.ucPeriodSpr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPeriodSpr.Location = new System.Drawing.Point(367, 0);
            this.ucPeriodSpr.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPeriodSpr.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucPeriodSpr.Name = "ucPeriodSpr";
            this.ucPeriodSpr.Size = new System.Drawing.Size(269, 24);
            this.ucPeriodSpr.TabIndex = 2;
            this.ucPeriodSpr.ucChanged = false;
            this.ucPeriodSpr.ucNullable = false;
            this.ucPeriodSpr.ucOK = false;
            this.ucPeriodSpr.ucReadOnly = true;
            this.ucPeriodSpr.ucTextLabel = "Период";
            this.ucPeriodSpr.ucTextOnly = false;
            this.ucPeriodSpr.ucTextValue = "";
            this.ucPeriodSpr.ucValue = -1;
            this.ucPeriodSpr.ucWidthLabel = 83;
            this.ucPeriodSpr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucPeriodSpr_TextChangedEvent);
            this.ucPeriodSpr.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucPeriodSpr_TextSprChangedEvent);
            // 
            // ucOsnovanie
            // 
            this.ucOsnovanie.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucOsnovanie.Location = new System.Drawing.Point(0, 0);
            this.ucOsnovanie.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucOsnovanie.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucOsnovanie.Name = "ucOsnovanie";
            this.ucOsnovanie.Size = new System.Drawing.Size(367, 24);
            this.ucOsnovanie.TabIndex = 1;
            this.ucOsnovanie.ucChanged = false;
            this.ucOsnovanie.ucNullable = false;
            this.ucOsnovanie.ucOK = false;
            this.ucOsnovanie.ucReadOnly = true;
            this.ucOsnovanie.ucTextLabel = "Основание";
            this.ucOsnovanie.ucTextOnly = false;
            this.ucOsnovanie.ucTextValue = "";
            this.ucOsnovanie.ucValue = -1;
            this.ucOsnovanie.ucWidthLabel = 83;
            this.ucOsnovanie.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucOsnovanie_TextChangedEvent);
            this.ucOsnovanie.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucOsnovanie_TextSprChangedEvent);
            // 
            // frmEditVznosSmall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 167);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditVznosSmall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Взносы";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditVznos_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

		}


        private void ucPayment_Load(object sender, EventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {
            generate = true;
        }

        /// <summary>
        /// KeyPreview lets the form see Escape before the child controls. Closing a modal dialog
        /// this way returns Cancel.
        /// </summary>
        private void frmEditVznos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

        }

		#endregion
    }
}
