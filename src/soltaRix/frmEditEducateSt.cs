/*
 * Loads one education record into a modal edit dialog and hands the edited values back through
 * read-only properties. The caller runs InitData, shows the form, and after it closes reads
 * NAME_UZ, SPEC and the other properties, which read the controls directly. Each change handler
 * calls CheckData, which turns the Save button on only while every field reports itself valid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmEditEducateSt : Form
    {
        public frmEditEducateSt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only five text fields take the nullable flag. ucNumSpec and the education-type picker
        /// keep their own setting. Save is turned off at the end, so loaded values cannot be saved
        /// until some field raises a change event.
        /// </summary>
        public void InitData(int status, string num, string spec, string num_spec, string num_new_spec, string kval, string diplom,
            DateTime date_diplom, bool nullable, bool use_pp, bool viewpp)
        {
            ucNum.ucTextValue = num;
            ucSpec.ucTextValue = spec;
            ucDiplom.ucTextValue = diplom;
            ucDateDiplom.ucDateValue = date_diplom;
            // The status id is shown as its dictionary name, while ucValue keeps the id itself for
            // TYPE_EDUCATION.
            ucVidEdu.ucTextValue = AllDictionary.GetDictionary().dictTypeEducation.GetNameById(status);
            ucVidEdu.ucValue = status;
            ucKval.ucTextValue = kval;
            ucDateDiplom.ucNullable = nullable;
            ucDiplom.ucNullable = nullable;
            ucKval.ucNullable = nullable;
            ucNum.ucNullable = nullable;
            ucSpec.ucNullable = nullable;
            ucNumSpec.ucTextValue = num_spec;
            button1.Enabled = false;
        }

        public void CheckData()
        {
            // The single & evaluates all seven GetOK calls, even after one has already returned
            // false.
            bool ok = ucVidEdu.GetOK() & ucNum.GetOK() & ucSpec.GetOK() & ucDiplom.GetOK() & ucDateDiplom.GetOK() & ucKval.GetOK() & ucNumSpec.GetOK();
            button1.Enabled = ok;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        public string NAME_UZ
        {
            get { return ucNum.ucTextValue; }
        }

        public string SPEC
        {
            get { return ucSpec.ucTextValue; }
        }

        public string NUM_SPEC
        {
            get { return ucNumSpec.ucTextValue; }
        }

        public string KVAL
        {
            get { return ucKval.ucTextValue; }
        }

        public string DIPLOM
        {
            get { return ucDiplom.ucTextValue; }
        }

        public DateTime DATE_DIPLOM
        {
            get { return ucDateDiplom.ucDateValue; }
        }

        public int TYPE_EDUCATION
        {
            // The picker stores a long, which is cast to int here. It starts at -1 before anything
            // is chosen.
            get { return (int)ucVidEdu.ucValue; }
        }

        /// <summary>
        /// Opens the dictionary picker with the current id preselected and one "Наименование"
        /// column. If the picker is cancelled, the field keeps its old value.
        /// </summary>
        private void ucVidEdu_TextSprChangedEvent(object sender, long id, string text)
        {
            List<string> fields = new List<string>();
            fields.Add("Наименование");
            List<string> codes = new List<string>();
            codes.Add("Name1");
            frmDictionary2 fdic = new frmDictionary2(false);
            fdic.InitData(AllDictionary.GetDictionary().dictTypeEducation, id, fields.ToArray(), codes.ToArray());
            if (fdic.ShowDialog() == DialogResult.OK)
            {
                // Value[0] is the single column requested above.
                ucVidEdu.ucTextValue = fdic.Current.Value[0];
                ucVidEdu.ucValue = fdic.Current.Id;
                CheckData();
            }
        }

        private void ucVidEdu_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void frmEditEducate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Escape reach the form even when a child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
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

    }
}
