/*
 * Dialog for editing a person's surname, first name, patronymic and SNILS (or a login), exposed
 * afterwards through read-only properties. Callers fill it with InitData or InitDataReg before
 * showing it. Each text change in the four fields reruns CheckData, which enables Save only when
 * every field reports OK. Save sets DialogResult to OK only if neither subject lookup finds the
 * entered SNILS. Escape closes the form.
 */
using System;
using System.Windows.Forms;
using xmlControl;

namespace soltaRix
{
    public partial class frmEditSubjectSmall : Form
    {
        public frmEditSubjectSmall()
        {
            InitializeComponent();
        }
        public void InitData(string f_subject, string i_subject, string o_subject, string snils)
        {
            ucF.ucTextValue = f_subject;
            ucI.ucTextValue = i_subject;
            ucO.ucTextValue = o_subject;
            ucSNILS.ucTextValue = snils;
            // Save starts disabled after loading and is enabled only once a text change triggers
            // CheckData.
            this.button1.Enabled = false;
        }
        public void InitDataReg(string f_subject, string i_subject, string o_subject, string snils)
        {
            ucF.ucTextValue = f_subject;
            ucI.ucTextValue = i_subject;
            ucO.ucTextValue = o_subject;
            ucSNILS.ucTextValue = snils;
            // Relabels the fourth field as a login and changes its data type from SNILS to plain
            // text.
            this.ucSNILS.ucTextLabel = "Логин";
            this.ucSNILS.ucDataType = euDataType.dtText;
            button1.Enabled = false;
        }

        public string F
        {
            get
            {
                return ucF.ucTextValue;
            }
        }
        public string I
        {
            get
            {
                return ucI.ucTextValue;
            }
        }
        public string O
        {
            get
            {
                return ucO.ucTextValue;
            }
        }
        public string SNILS
        {
            get
            {
                return ucSNILS.ucTextValue;
            }
        }

        public void CheckData(bool login)
        {
            bool r;
            // Non-short-circuit & calls GetOK on every field, even after one has failed.
            r = ucF.GetOK();
            r = r & ucI.GetOK();
            r = r & ucO.GetOK();
            r = r & ucSNILS.GetOK();

            button1.Enabled = r;
        }
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(false);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both lookups must return null for the value to count as new. Otherwise a message is
            // shown, and the form stays open because DialogResult is not set.
            objSUBJECT S = objSUBJECT.GetSUBJECTSNILSREAL(SNILS);
            objSUBJECTSmall s = objSUBJECTSmall.GetSUBJECTSmallSnils(SNILS);
            if (S == null && s == null)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Такой СНИЛС уже зарегистрирован");
            }

        }

        private void frmEditSubject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
        }

    }
}
