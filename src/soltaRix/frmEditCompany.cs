/*
 * A dialog for editing one company record. InitData copies the values into labelled ucText fields
 * and decides which of them are required. Every change in a field reruns CheckData, which enables
 * the save button only when all ten fields pass their check. After the dialog closes, the caller
 * reads the edited values back through the WORK_ properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using alvaVel;

namespace soltaRix
{
    public class frmEditCompany : Form
    {
        private Panel panel3;
        private Button button2;
        private Button button1;
        private ucText ucName;
        private ucText ucAdres;
        private ucText ucTelefon;
        private ucText ucFaks;
        private ucText ucINN;
        private ucText ucKPP;
        private ucText ucUrAdres;
        private ucText ucOGRN;
        private ucText ucDateOGRN;
        private ucText ucShort;
        private System.ComponentModel.IContainer components = null;

        public frmEditCompany()
        {
            InitializeComponent();
        }

        public void InitData(string name, string shortname, string adres, string uradres, string telefon, string faks, string inn, string kpp, string ogrn, DateTime ogrndate,
            string kolvo_appr, bool rbcheck, bool useredit)
        {
            ucName.ucTextValue = name;
            ucShort.ucTextValue = shortname;
            ucAdres.ucTextValue = adres;
            ucUrAdres.ucTextValue = uradres;
            ucTelefon.ucTextValue = telefon;
            ucFaks.ucTextValue = faks;
            ucINN.ucTextValue = inn;
            ucKPP.ucTextValue = kpp;
            ucOGRN.ucTextValue = ogrn;
            ucDateOGRN.ucDateValue = ogrndate;
            // When useredit is true, these five fields become required; otherwise they may be left
            // empty. ucName is always required, and the other four fields stay nullable.
            ucOGRN.ucNullable = ucDateOGRN.ucNullable = ucKPP.ucNullable = ucINN.ucNullable = ucAdres.ucNullable = !useredit;
            // The results are discarded here. The calls only run the check on the fields whose
            // ucNullable was just changed.
            ucAdres.GetOK(); ucINN.GetOK(); ucKPP.GetOK(); ucOGRN.GetOK(); ucDateOGRN.GetOK();
            // Saving stays disabled after loading until a field change runs CheckData, so an
            // untouched record cannot be confirmed with OK.
            button1.Enabled= false;
        }


        public void CheckData()
        {
            // Non-short-circuit & makes every field's GetOK run, even after one has failed. With
            // && the remaining fields would be skipped.
            bool ok =
            ucName.GetOK()&ucShort.GetOK()&ucAdres.GetOK()&ucUrAdres.GetOK()&
            ucTelefon.GetOK()&ucFaks.GetOK()&ucINN.GetOK()&ucKPP.GetOK()&ucOGRN.GetOK()&ucDateOGRN.GetOK()
            ;

            // button1 has DialogResult.OK, so only an enabled button1 lets the user end the dialog
            // with OK. The Cancel button stays usable whatever the fields contain.
            button1.Enabled = ok;
        }
        /// <summary>
        /// Every field's TextChangedEvent is routed here. The arguments are ignored and all fields
        /// are rechecked.
        /// </summary>
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }
        /// <summary>
        /// These getters read the fields at the moment they are called, so the caller sees the
        /// user's edits and not the values passed to InitData.
        /// </summary>
        public string WORK_NAME { get { return ucName.ucTextValue; } }
        public string WORK_SHORT { get { return ucShort.ucTextValue; } }
        public string WORK_ADRES { get { return ucAdres.ucTextValue; } }
        public string WORK_URADRES { get { return ucUrAdres.ucTextValue; } }
        public string WORK_TELEFON { get { return ucTelefon.ucTextValue; } }
        public string WORK_FAKS { get { return ucFaks.ucTextValue; } }
        public string WORK_INN { get { return ucINN.ucTextValue; } }
        public string WORK_KPP { get { return ucKPP.ucTextValue; } }
        public string WORK_OGRN { get { return ucOGRN.ucTextValue; } }
        public DateTime WORK_OGRN_DATE { get { return ucDateOGRN.ucDateValue; } }
        /// <summary>
        /// These two return fixed values regardless of the kolvo_appr and rbcheck arguments given
        /// to InitData.
        /// </summary>
        public string WORK_KOL_VO_APPR { get { return ""; } }
        public bool WORK_CHECK { get { return true; } }


        private void rbYes_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        /// <summary>
        /// KeyPreview is true, so Escape closes the dialog even when an input field has focus.
        /// </summary>
        private void frmEditCompany_KeyDown(object sender, KeyEventArgs e)
        {
            // When the form is shown with ShowDialog, Close here ends the dialog with
            // DialogResult.Cancel, the same result as the Cancel button.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// InitializeComponent never assigns components, so only the base disposal does any work
        /// here.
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
        /// The fields are docked Top and added to Controls in reverse order, so ucName, added last,
        /// lands at the top, as its Location of 0 shows. panel3 is docked at the bottom. Each
        /// field's TextChangedEvent is connected to ucI_TextChangedEvent, so every edit triggers
        /// CheckData.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ucDateOGRN = new alvaVel.ucText();
            this.ucOGRN = new alvaVel.ucText();
            this.ucKPP = new alvaVel.ucText();
            this.ucINN = new alvaVel.ucText();
            this.ucFaks = new alvaVel.ucText();
            this.ucTelefon = new alvaVel.ucText();
            this.ucUrAdres = new alvaVel.ucText();
            this.ucAdres = new alvaVel.ucText();
            this.ucShort = new alvaVel.ucText();
            this.ucName = new alvaVel.ucText();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 329);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(927, 32);
            this.panel3.TabIndex = 10;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(766, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 12;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(847, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ucDateOGRN
            // 
            this.ucDateOGRN.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateOGRN.Location = new System.Drawing.Point(0, 216);
            this.ucDateOGRN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateOGRN.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateOGRN.Name = "ucDateOGRN";
            this.ucDateOGRN.ParentControl = null;
            this.ucDateOGRN.Size = new System.Drawing.Size(927, 24);
            this.ucDateOGRN.TabIndex = 9;
            this.ucDateOGRN.ucChanged = false;
            this.ucDateOGRN.ucCheckOK = true;
            this.ucDateOGRN.ucClearButton = false;
            this.ucDateOGRN.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateOGRN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateOGRN.ucDoubleValue = 0D;
            this.ucDateOGRN.ucIntValue = 0;
            this.ucDateOGRN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateOGRN.ucMask = "";
            this.ucDateOGRN.ucNullable = true;
            this.ucDateOGRN.ucOK = false;
            this.ucDateOGRN.ucPassMask = false;
            this.ucDateOGRN.ucReadOnly = false;
            this.ucDateOGRN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateOGRN.ucTextLabel = "Дата присвоения ОГРН";
            this.ucDateOGRN.ucTextValue = "";
            this.ucDateOGRN.ucWidthLabel = 150;
            this.ucDateOGRN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucOGRN
            // 
            this.ucOGRN.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOGRN.Location = new System.Drawing.Point(0, 192);
            this.ucOGRN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucOGRN.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucOGRN.Name = "ucOGRN";
            this.ucOGRN.ParentControl = null;
            this.ucOGRN.Size = new System.Drawing.Size(927, 24);
            this.ucOGRN.TabIndex = 8;
            this.ucOGRN.ucChanged = false;
            this.ucOGRN.ucCheckOK = true;
            this.ucOGRN.ucClearButton = false;
            this.ucOGRN.ucDataType = xmlControl.euDataType.dtText;
            this.ucOGRN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucOGRN.ucDoubleValue = 0D;
            this.ucOGRN.ucIntValue = 0;
            this.ucOGRN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucOGRN.ucMask = "";
            this.ucOGRN.ucNullable = true;
            this.ucOGRN.ucOK = false;
            this.ucOGRN.ucPassMask = false;
            this.ucOGRN.ucReadOnly = false;
            this.ucOGRN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOGRN.ucTextLabel = "ОГРН";
            this.ucOGRN.ucTextValue = "";
            this.ucOGRN.ucWidthLabel = 150;
            this.ucOGRN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucKPP
            // 
            this.ucKPP.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucKPP.Location = new System.Drawing.Point(0, 168);
            this.ucKPP.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucKPP.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucKPP.Name = "ucKPP";
            this.ucKPP.ParentControl = null;
            this.ucKPP.Size = new System.Drawing.Size(927, 24);
            this.ucKPP.TabIndex = 7;
            this.ucKPP.ucChanged = false;
            this.ucKPP.ucCheckOK = true;
            this.ucKPP.ucClearButton = false;
            this.ucKPP.ucDataType = xmlControl.euDataType.dtText;
            this.ucKPP.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucKPP.ucDoubleValue = 0D;
            this.ucKPP.ucIntValue = 0;
            this.ucKPP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucKPP.ucMask = "";
            this.ucKPP.ucNullable = true;
            this.ucKPP.ucOK = false;
            this.ucKPP.ucPassMask = false;
            this.ucKPP.ucReadOnly = false;
            this.ucKPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKPP.ucTextLabel = "КПП";
            this.ucKPP.ucTextValue = "";
            this.ucKPP.ucWidthLabel = 150;
            this.ucKPP.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucINN
            // 
            this.ucINN.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucINN.Location = new System.Drawing.Point(0, 144);
            this.ucINN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucINN.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucINN.Name = "ucINN";
            this.ucINN.ParentControl = null;
            this.ucINN.Size = new System.Drawing.Size(927, 24);
            this.ucINN.TabIndex = 6;
            this.ucINN.ucChanged = false;
            this.ucINN.ucCheckOK = true;
            this.ucINN.ucClearButton = false;
            this.ucINN.ucDataType = xmlControl.euDataType.dtText;
            this.ucINN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucINN.ucDoubleValue = 0D;
            this.ucINN.ucIntValue = 0;
            this.ucINN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucINN.ucMask = "";
            this.ucINN.ucNullable = true;
            this.ucINN.ucOK = false;
            this.ucINN.ucPassMask = false;
            this.ucINN.ucReadOnly = false;
            this.ucINN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucINN.ucTextLabel = "ИНН";
            this.ucINN.ucTextValue = "";
            this.ucINN.ucWidthLabel = 150;
            this.ucINN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucFaks
            // 
            this.ucFaks.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFaks.Location = new System.Drawing.Point(0, 120);
            this.ucFaks.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFaks.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFaks.Name = "ucFaks";
            this.ucFaks.ParentControl = null;
            this.ucFaks.Size = new System.Drawing.Size(927, 24);
            this.ucFaks.TabIndex = 5;
            this.ucFaks.ucChanged = false;
            this.ucFaks.ucCheckOK = true;
            this.ucFaks.ucClearButton = false;
            this.ucFaks.ucDataType = xmlControl.euDataType.dtText;
            this.ucFaks.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucFaks.ucDoubleValue = 0D;
            this.ucFaks.ucIntValue = 0;
            this.ucFaks.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFaks.ucMask = "";
            this.ucFaks.ucNullable = true;
            this.ucFaks.ucOK = false;
            this.ucFaks.ucPassMask = false;
            this.ucFaks.ucReadOnly = false;
            this.ucFaks.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFaks.ucTextLabel = "Факс";
            this.ucFaks.ucTextValue = "";
            this.ucFaks.ucWidthLabel = 150;
            this.ucFaks.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucTelefon
            // 
            this.ucTelefon.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTelefon.Location = new System.Drawing.Point(0, 96);
            this.ucTelefon.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTelefon.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucTelefon.Name = "ucTelefon";
            this.ucTelefon.ParentControl = null;
            this.ucTelefon.Size = new System.Drawing.Size(927, 24);
            this.ucTelefon.TabIndex = 4;
            this.ucTelefon.ucChanged = false;
            this.ucTelefon.ucCheckOK = true;
            this.ucTelefon.ucClearButton = false;
            this.ucTelefon.ucDataType = xmlControl.euDataType.dtText;
            this.ucTelefon.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucTelefon.ucDoubleValue = 0D;
            this.ucTelefon.ucIntValue = 0;
            this.ucTelefon.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTelefon.ucMask = "";
            this.ucTelefon.ucNullable = true;
            this.ucTelefon.ucOK = false;
            this.ucTelefon.ucPassMask = false;
            this.ucTelefon.ucReadOnly = false;
            this.ucTelefon.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelefon.ucTextLabel = "Телефон";
            this.ucTelefon.ucTextValue = "";
            this.ucTelefon.ucWidthLabel = 150;
            this.ucTelefon.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucUrAdres
            // 
            this.ucUrAdres.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucUrAdres.Location = new System.Drawing.Point(0, 72);
            this.ucUrAdres.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucUrAdres.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucUrAdres.Name = "ucUrAdres";
            this.ucUrAdres.ParentControl = null;
            this.ucUrAdres.Size = new System.Drawing.Size(927, 24);
            this.ucUrAdres.TabIndex = 3;
            this.ucUrAdres.ucChanged = false;
            this.ucUrAdres.ucCheckOK = true;
            this.ucUrAdres.ucClearButton = false;
            this.ucUrAdres.ucDataType = xmlControl.euDataType.dtText;
            this.ucUrAdres.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucUrAdres.ucDoubleValue = 0D;
            this.ucUrAdres.ucIntValue = 0;
            this.ucUrAdres.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucUrAdres.ucMask = "";
            this.ucUrAdres.ucNullable = true;
            this.ucUrAdres.ucOK = false;
            this.ucUrAdres.ucPassMask = false;
            this.ucUrAdres.ucReadOnly = false;
            this.ucUrAdres.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucUrAdres.ucTextLabel = "Юридический адрес";
            this.ucUrAdres.ucTextValue = "";
            this.ucUrAdres.ucWidthLabel = 150;
            this.ucUrAdres.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucAdres
            // 
            this.ucAdres.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAdres.Location = new System.Drawing.Point(0, 48);
            this.ucAdres.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAdres.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAdres.Name = "ucAdres";
            this.ucAdres.ParentControl = null;
            this.ucAdres.Size = new System.Drawing.Size(927, 24);
            this.ucAdres.TabIndex = 2;
            this.ucAdres.ucChanged = false;
            this.ucAdres.ucCheckOK = true;
            this.ucAdres.ucClearButton = false;
            this.ucAdres.ucDataType = xmlControl.euDataType.dtText;
            this.ucAdres.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucAdres.ucDoubleValue = 0D;
            this.ucAdres.ucIntValue = 0;
            this.ucAdres.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucAdres.ucMask = "";
            this.ucAdres.ucNullable = true;
            this.ucAdres.ucOK = false;
            this.ucAdres.ucPassMask = false;
            this.ucAdres.ucReadOnly = false;
            this.ucAdres.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAdres.ucTextLabel = "Адрес";
            this.ucAdres.ucTextValue = "";
            this.ucAdres.ucWidthLabel = 150;
            this.ucAdres.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucShort
            // 
            this.ucShort.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucShort.Location = new System.Drawing.Point(0, 24);
            this.ucShort.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucShort.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucShort.Name = "ucShort";
            this.ucShort.ParentControl = null;
            this.ucShort.Size = new System.Drawing.Size(927, 24);
            this.ucShort.TabIndex = 1;
            this.ucShort.ucChanged = false;
            this.ucShort.ucCheckOK = true;
            this.ucShort.ucClearButton = false;
            this.ucShort.ucDataType = xmlControl.euDataType.dtText;
            this.ucShort.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucShort.ucDoubleValue = 0D;
            this.ucShort.ucIntValue = 0;
            this.ucShort.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucShort.ucMask = "";
            this.ucShort.ucNullable = true;
            this.ucShort.ucOK = false;
            this.ucShort.ucPassMask = false;
            this.ucShort.ucReadOnly = false;
            this.ucShort.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucShort.ucTextLabel = "Сокращенное наим-ние";
            this.ucShort.ucTextValue = "";
            this.ucShort.ucWidthLabel = 150;
            this.ucShort.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Location = new System.Drawing.Point(0, 0);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(927, 24);
            this.ucName.TabIndex = 0;
            this.ucName.ucChanged = false;
            this.ucName.ucCheckOK = true;
            this.ucName.ucClearButton = false;
            this.ucName.ucDataType = xmlControl.euDataType.dtText;
            this.ucName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucName.ucDoubleValue = 0D;
            this.ucName.ucIntValue = 0;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucMask = "";
            this.ucName.ucNullable = false;
            this.ucName.ucOK = false;
            this.ucName.ucPassMask = false;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Наименование";
            this.ucName.ucTextValue = "";
            this.ucName.ucWidthLabel = 150;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // frmEditCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 361);
            this.Controls.Add(this.ucDateOGRN);
            this.Controls.Add(this.ucOGRN);
            this.Controls.Add(this.ucKPP);
            this.Controls.Add(this.ucINN);
            this.Controls.Add(this.ucFaks);
            this.Controls.Add(this.ucTelefon);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucUrAdres);
            this.Controls.Add(this.ucAdres);
            this.Controls.Add(this.ucShort);
            this.Controls.Add(this.ucName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditCompany";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Компания";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditCompany_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
