/*
 * Edits a person's surname, first name, patronymic, phone, e-mail, address and start and end dates
 * in a dialog. A caller fills the fields with InitData and shows the form. When the form closes
 * with OK (the Save button's DialogResult), the caller reads the edited values through the MOB_
 * properties. Every field's change event runs CheckData, which enables Save only while all eight
 * fields report GetOK. Escape closes the form because KeyPreview lets the form see keys before its
 * fields do.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmEditMobilization : Form
    {
        private long cur_id = -1;
        private bool useredit = false;
        private objSUBJECT curSubj = null;

        public frmEditMobilization(bool _useredit)
        {
            useredit = _useredit;
            InitializeComponent();
        }

        public void InitData(string f_subject, string i_subject, string o_subject, string telephone, string email, string address, DateTime date_begin, DateTime date_end)
        {
            ucStartDate.ucDateValue = date_begin;
            ucEndDate.ucDateValue = date_end;

            ucF.ucTextValue = f_subject;
            ucI.ucTextValue = i_subject;
            ucO.ucTextValue = o_subject;
            ucAddress.ucTextValue = address;
            ucEmail.ucTextValue = email;
            ucTelephone.ucTextValue = telephone;

            // Set after the values are loaded so Save starts disabled; it becomes enabled again
            // only when a change event runs CheckData.
            button1.Enabled = false;
        }

        public void CheckData()
        {
            // Uses & rather than && so GetOK is called on every field, even after one has already
            // failed.
            bool b = ucStartDate.GetOK() & ucEndDate.GetOK() & ucF.GetOK() & 
                ucI.GetOK() & ucO.GetOK() & ucTelephone.GetOK() & ucAddress.GetOK() & ucEmail.GetOK();

            button1.Enabled = b;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        /// <summary>
        /// Each property reads the control directly, so it returns whatever the field holds at the
        /// moment it is read.
        /// </summary>
        public string MOB_F_SUBJECT { get { return ucF.ucTextValue; } }
        public string MOB_I_SUBJECT { get { return ucI.ucTextValue; } }
        public string MOB_O_SUBJECT { get { return ucO.ucTextValue; } }
        public string MOB_ADDRESS { get { return ucAddress.ucTextValue; } }
        public string MOB_TELEPHONE { get { return ucTelephone.ucTextValue; } }
        public string MOB_EMAIL { get { return ucEmail.ucTextValue; } }
        public DateTime MOB_DATE_START { get { return ucStartDate.ucDateValue; } }
        public DateTime MOB_DATE_STOP { get { return ucEndDate.ucDateValue; } }

        private void ucText2_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void cbPay_Click(object sender, EventArgs e)
        {
            CheckData();
        }

        private void ucWorkType_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void frmEditWork_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
