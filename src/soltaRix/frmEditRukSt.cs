/*
 * Edits a head, the head's workplace, a protocol number and a protocol date in a dialog that
 * returns OK through Save or Cancel. InitData loads ids and texts into the fields. The two lookup
 * handlers open pick lists and write the chosen id and text back. Each change runs CheckData,
 * which enables Save only while all four fields report OK. The workplace depends on the head: its
 * initial lookup and its pick list both use the head id, so choosing another head clears it.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmEditRukSt : Form
    {
        public frmEditRukSt()
        {
            InitializeComponent();
        }

        public void InitData(long _id_subject_ruk, long _id_work, string _num_prot, DateTime _date_prot)
        {
            this.ucNum_Prot.ucTextValue = _num_prot;
            this.ucDate_Prot.ucDateValue = _date_prot;

            // An id of zero or less is stored as -1 with empty text, the same value the designer
            // gives both lookups.
            if (_id_subject_ruk > 0)
            {
                this.ucRuk.ucValue = _id_subject_ruk;
                this.ucRuk.ucTextValue = objSUBJECT.GetSUBJECT(_id_subject_ruk).ToString(true);
            }
            else
            {
                this.ucRuk.ucValue = -1;
                this.ucRuk.ucTextValue = string.Empty;
            }

            if (_id_work > 0)
            {
                this.ucWork.ucValue = _id_work;
                // The workplace is looked up under the head id passed in, so the two ids must
                // belong together.
                this.ucWork.ucTextValue = objSUBJECT_WORK.GetWorkById(_id_subject_ruk, _id_work).COMPANY.NAME;
            }
            else
            {
                this.ucWork.ucValue = -1;
                this.ucWork.ucTextValue = string.Empty;
            }

            // Disabled after loading, so Save needs a field change followed by a passing
            // CheckData.
            button1.Enabled = false;
        }

        public void CheckData()
        {
            bool check =
                this.ucRuk.GetOK() &
                this.ucWork.GetOK() &
                this.ucNum_Prot.GetOK() &
                this.ucDate_Prot.GetOK();

            button1.Enabled = check;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        public string NAME_RUK
        {
            get { return ucRuk.ucTextValue; }
        }

        public long ID_RUK
        {
            get { return ucRuk.ucValue; }
        }

        public long ID_WORK
        {
            get { return ucWork.ucValue; }
        }

        public string NUM_PROT
        {
            get { return ucNum_Prot.ucTextValue; }
        }

        public DateTime DATE_PROT
        {
            get { return ucDate_Prot.ucDateValue; }
        }

        private void ucVidEdu_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void frmEditEducate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        private void ucSpec_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void cbUsePP_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }


        private void ucRuk_TextSprChangedEvent(object sender, long id, string text)
        {

            frmListSubjectSmallSt frm = new frmListSubjectSmallSt();
            frm.InitDataRuk(id, true, false);
 
            if (frm.ShowDialog() == DialogResult.OK)
            {
                objSUBJECTSmall ss = frm.Current.Tag as objSUBJECTSmall;
                // This comparison runs before ucRuk.ucValue is overwritten. Picking head 7 while
                // head 5 is shown clears the workplace to -1, while picking head 5 again keeps it.
                if (frm.Current.Id != this.ucRuk.ucValue)
                {
                    this.ucWork.ucValue = -1;
                    this.ucWork.ucTextValue = string.Empty;
                }
                this.ucRuk.ucValue = frm.Current.Id;
                this.ucRuk.ucTextValue = ss.ToString();

                CheckData();
            };

        }

        private void ucWork_TextSprChangedEvent(object sender, long id, string text)
        {
            alvaVel.frmSprGrid f = new alvaVel.frmSprGrid();

            xmlControl.recArray ss = new xmlControl.recArray();

            // The list holds only workplaces of the head currently selected in ucRuk.
            objSUBJECT_WORK[] sw = objSUBJECT_WORK.GetWorkListReal(this.ID_RUK);

            foreach (objSUBJECT_WORK a in sw)
            {
                ss.Add(
                a.ID,
                new string[] { a.COMPANY.NAME },
                a);
            }
            f.InitData(ss, id, new string[] { "Организация" }, new string[] { "name1" });

            if (f.ShowDialog() == DialogResult.OK)
            {
                this.ucWork.ucValue = f.Current.Id;
                // Value[0] is the company name column added above.
                this.ucWork.ucTextValue = f.Current.Value[0];
                CheckData();
            }
        }


    }
}
