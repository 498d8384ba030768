/*
 * Dialog for editing one work record. The caller fills the fields through InitData. Every field
 * change calls CheckData, which enables the Save button only when all six fields report OK. The
 * company and work type fields open pick lists and write the chosen id and text back into the
 * field. After the dialog returns OK, the caller reads the result from the WORK_* properties.
 */
using System;
using System.Windows.Forms;



namespace soltaRix
{
    public partial class frmEditWorkSt : Form
    {
        private long cur_id = -1;
        private stSUBJECT curSubj = null;

        public frmEditWorkSt()
        {
            InitializeComponent();
        }

        public void InitData(long id_company, string name, string dolgnost, string dogovor, int type_work, string desc, DateTime startdate, DateTime enddate, bool nullable, stSUBJECT curs)
        {
            curSubj = curs;
            cur_id = id_company;
            ucSprCompany.ucTextValue = name;
            ucSprCompany.ucValue = id_company;
            ucDolg.ucTextValue = dolgnost;
            // The work type's display name is looked up by id in dictTypeWork, and the id itself
            // is kept in ucValue on the next line.
            ucWorkType.ucTextValue = AllDictionary.GetDictionary().dictTypeWork.GetNameById((long)type_work);
            ucWorkType.ucValue = (long)type_work;

            ucDesc.ucTextValue = desc;
            ucStartDate.ucDateValue = startdate;
            ucEndDate.ucDateValue = enddate;

            // The nullable flag applies only to the position and start date fields; GetOK is then
            // called on both so their status reflects the new setting.
            ucDolg.ucNullable = ucStartDate.ucNullable = nullable;
            ucDolg.GetOK();
            ucStartDate.GetOK();
            // Save starts disabled after loading, so the dialog cannot return OK until some edit
            // or pick triggers CheckData.
            button1.Enabled = false;
        }

        public void CheckData()
        {
           // Non-short-circuit & is used, so GetOK runs on every field even after one has already
           // returned false.
           bool bOK =  ucSprCompany.GetOK() & ucDolg.GetOK() & ucDesc.GetOK() & ucWorkType.GetOK() &
                          ucStartDate.GetOK() & ucEndDate.GetOK();
            
            button1.Enabled = bOK;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        public string WORK_NAME { get { return ucSprCompany.ucTextValue; } }
        public long WORK_ID_COMPANY { get { return ucSprCompany.ucValue; } }
        public string WORK_DOLG { get { return ucDolg.ucTextValue; } }
        /// <summary>
        /// The pay, address, phone, fax and email properties return fixed values and are not read
        /// from any field.
        /// </summary>
        public string WORK_PAY { get { return "nopay"; } }
        public DateTime WORK_DATE_START { get { return ucStartDate.ucDateValue; } }
        public DateTime WORK_DATE_STOP { get { return ucEndDate.ucDateValue; } }
        public string WORK_ADRES { get { return String.Empty; } }
        public string WORK_TELEFON { get { return String.Empty; } }
        public string WORK_FAKS { get { return String.Empty; } }
        public string WORK_EMAIL { get { return String.Empty; } }
        public string WORK_DESC { get { return ucDesc.ucTextValue; } }
        /// <summary>
        /// Narrows the stored long id to int; an untouched field still holds the designer's default
        /// of -1.
        /// </summary>
        public int WORK_TYPE { get { return (int)ucWorkType.ucValue; } }

        private void ucSprCompany_TextSprChangedEvent(object sender, long id, string text)
        {
            frmListCompany frm = new frmListCompany();
            // The company list gets the currently selected company id before it is shown.
            frm.InitData(WORK_ID_COMPANY);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucSprCompany.ucValue = frm.Current.Id;
                // The first column of the chosen row becomes the field's display text.
                ucSprCompany.ucTextValue = frm.Current.Value[0];
                CheckData();
            }
        }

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

        private void ucWorkType_TextSprChangedEvent(object sender, long id, string text)
        {
            frmDictionary2 frm = new frmDictionary2(false);

            // The dictionary is shown with a single column, headed "Наименование" and bound to
            // Name1, and gets the id passed in by the event.
            frm.InitData(AllDictionary.GetDictionary().dictTypeWork, id, new string[] { "Наименование" }, new string[] { "Name1" });

            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucWorkType.ucTextValue = frm.Current.Value[0];
                ucWorkType.ucValue = frm.Current.Id;
                CheckData();
            }
        }

        private void ucWorkType_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void frmEditWork_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form without the OK result that the Save button carries.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

    }
}
