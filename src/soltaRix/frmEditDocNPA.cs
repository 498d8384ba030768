/*
 * Dialog for editing one document record. The caller fills the fields with InitData, and the user
 * edits them or picks the type and status from dictionary pickers. Each change event re-runs
 * CheckData, which enables the Save button (DialogResult.OK) only while every input control
 * reports OK. After OK, the caller reads the results back through the DOC_ properties.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmEditDocNPA : Form
    {
        public frmEditDocNPA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When sro is true, the status and effective-date row is hidden, those two fields are made
        /// nullable and the type selector is disabled; otherwise the opposite holds for all four.
        /// </summary>
        public void InitData(int type_use, string name_doc, string rek_in, DateTime date_in, string description, DateTime date_use, int status_use, bool sro)
        {
            panel2.Visible = !sro;
            this.ucCheckStatus.ucNullable = sro;
            this.ucDateUse.ucNullable = sro;
            this.ucDocUse.Enabled = !sro;

            this.ucRekIn.ucTextValue = rek_in;
            this.ucDateIn.ucDateValue = date_in;
            this.ucDateUse.ucDateValue = date_use;
            this.ucDesc.ucTextValue = description;
            this.ucDocName.ucTextValue = name_doc;

            // The shown name is looked up in dictTypeNPA, while the picker in
            // ucDocUse_TextSprChangedEvent lists dictTypeNPAD.
            this.ucDocUse.ucTextValue = AllDictionary.GetDictionary().dictTypeNPA.GetNameById(type_use);
            this.ucDocUse.ucValue = type_use;

            this.ucCheckStatus.ucTextValue = AllDictionary.GetDictionary().dictStatusNPA.GetNameById(status_use);
            this.ucCheckStatus.ucValue = status_use;

            // Save starts disabled, so it turns on only after some change event runs CheckData.
            button1.Enabled = false;
        }

        public void CheckData()
        {
            // The non-short-circuit & calls GetOK on all seven controls even after one returns
            // false.
            bool ok = this.ucDocName.GetOK()&this.ucRekIn.GetOK()&
                this.ucDesc.GetOK()&this.ucDateIn.GetOK()&this.ucDateUse.GetOK()&this.ucCheckStatus.GetOK()&
                this.ucDocUse.GetOK();

            this.button1.Enabled = ok;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        public string DOC_NAME_DOC
        {
            get { return this.ucDocName.ucTextValue; }
        }

        public string DOC_REC_IN
        {
            get { return this.ucRekIn.ucTextValue; }
        }

        public DateTime DOC_DATE_IN
        {
            get { return this.ucDateIn.ucDateValue; }
        }

        public DateTime DOC_DATE_USE
        {
            get { return this.ucDateUse.ucDateValue; }
        }

        public string DOC_DESC
        {
            get { return this.ucDesc.ucTextValue; }
        }

        public int DOC_TYPE_USE
        {
            get { return (int)this.ucDocUse.ucValue; }
        }

        public int DOC_STATUS_USE
        {
            get { return (int)this.ucCheckStatus.ucValue; }
        }

        private void ucDocUse_TextSprChangedEvent(object sender, long id, string text)
        {
            // The picker opens at the current id; on OK, the first column value and the chosen Id
            // replace the selector's text and value before revalidation, and on cancel nothing
            // changes.
            frmDictionary2 dFrm = new frmDictionary2(true);
            dFrm.InitData(AllDictionary.GetDictionary().dictTypeNPAD, id, 
                new string[] { "Наименование" },
                new string[] { "Name1" });
            if (dFrm.ShowDialog() == DialogResult.OK)
            {
                this.ucDocUse.ucTextValue = dFrm.Current.Value[0];
                this.ucDocUse.ucValue = dFrm.Current.Id;
                CheckData();
            }
        }

        private void ucDocUse_TextSprClearEvent(object sender)
        {
            CheckData();
        }

        private void frmEditDoc_KeyDown(object sender, KeyEventArgs e)
        {
            // This sees Escape before child controls because the form sets KeyPreview to true.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void ucDesc_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void ucCheckStatus_TextSprChangedEvent(object sender, long id, string text)
        {
            frmDictionary2 dFrm = new frmDictionary2(true);
            dFrm.InitData(AllDictionary.GetDictionary().dictStatusNPA, id,
                new string[] { "Наименование" },
                new string[] { "Name1" });
            if (dFrm.ShowDialog() == DialogResult.OK)
            {
                this.ucCheckStatus.ucTextValue = dFrm.Current.Value[0];
                this.ucCheckStatus.ucValue = dFrm.Current.Id;
                CheckData();
            }
        }
    }
}
