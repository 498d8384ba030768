/*
 * A user control that shows and edits one subject's training-stage record: five dated stages, each
 * with "passed" and "materials" checkboxes, plus a closing report, conclusion and final mark.
 * InitData loads the record through stSUBJECT_ETAP.GetFirst and switches between a read-only view
 * with an edit button and an editable form with a save button. In the editable form every field
 * change runs CheckData, which enables saving only while all ten date fields validate. Saving
 * writes every field back through Update on the loaded record; in the view, the edit button opens
 * frmEditEtapSt and reloads afterwards.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class stEtap : UserControl
    {
        public stEtap()
        {
            InitializeComponent();
            // Starts with no subject in view mode, so every field is blank and read-only until a
            // caller supplies a subject.
            InitData(null,true);
        }

        public void SetEnable(bool bEnable)
        {
        }
        /// <summary>
        /// subj is the subject passed to the last InitData call; current is its stage record, or
        /// null when there is no subject or no record.
        /// </summary>
        stSUBJECT subj = null;
        stSUBJECT_ETAP current=null;
        /// <summary>
        /// Cleared while InitData fills the fields and set back to true afterwards; CheckData
        /// overwrites it with the current validation result.
        /// </summary>
        public bool prChange = true;
        /// <summary>
        /// Here edit set to true gives the view mode (read-only fields, disabled checkboxes,
        /// toolbar shown, save panel hidden); false gives the editable form. Call it again whenever
        /// subj changes.
        /// </summary>
        public void InitData(stSUBJECT _subj,bool edit)
        {
            ucEnd_otchet.ucReadOnly = ucEnd_zak.ucReadOnly = ucE0_date_in.ucReadOnly = ucE0_date_out.ucReadOnly = ucE1_date_in.ucReadOnly = ucE1_date_out.ucReadOnly = ucE2_date_in.ucReadOnly = ucE2_date_out.ucReadOnly = ucE3_date_in.ucReadOnly = ucE3_date_out.ucReadOnly = ucE4_date_in.ucReadOnly = ucE4_date_out.ucReadOnly = edit;
            cbEnd_otmetka.Enabled = cbE4_otchet.Enabled = cbE4_otmetka.Enabled = cbE3_otchet.Enabled = cbE3_otmetka.Enabled = cbE2_otchet.Enabled = cbE2_otmetka.Enabled = cbE1_otchet.Enabled = cbE1_otmetka.Enabled = cbE0_otchet.Enabled = cbE0_otmetka.Enabled = !edit;
            tsPlan.Visible = edit;
            panel9.Visible = !edit;
            prChange = false;
            subj = _subj;
            current = null;
            if (subj!=null)
                current = stSUBJECT_ETAP.GetFirst(subj.ID);
            if ( current != null)
            {
                ucE0_date_in.ucTextValue = NullConvertor.DTtoSTR(current.E0_date_in);
                ucE0_date_out.ucTextValue = NullConvertor.DTtoSTR(current.E0_date_out);
                // Flags are stored as integers: only 1 ticks the box, so 0 or any other value
                // leaves it clear.
                cbE0_otmetka.Checked = current.E0_otmetka == 1;
                cbE0_otchet.Checked = current.E0_otchet == 1;
                   
                ucE1_date_in.ucTextValue = NullConvertor.DTtoSTR(current.E1_date_in);
                ucE1_date_out.ucTextValue = NullConvertor.DTtoSTR(current.E1_date_out);
                cbE1_otmetka.Checked = current.E1_otmetka == 1;
                cbE1_otchet.Checked = current.E1_otchet == 1;
                
                ucE2_date_in.ucTextValue = NullConvertor.DTtoSTR(current.E2_date_in);
                ucE2_date_out.ucTextValue = NullConvertor.DTtoSTR(current.E2_date_out);
                cbE2_otmetka.Checked = current.E2_otmetka == 1;
                cbE2_otchet.Checked = current.E2_otchet == 1;
                
                ucE3_date_in.ucTextValue = NullConvertor.DTtoSTR(current.E3_date_in);
                ucE3_date_out.ucTextValue = NullConvertor.DTtoSTR(current.E3_date_out);
                cbE3_otmetka.Checked = current.E3_otmetka == 1;
                cbE3_otchet.Checked = current.E3_otchet == 1;
                
                ucE4_date_in.ucTextValue = NullConvertor.DTtoSTR(current.E4_date_in);
                ucE4_date_out.ucTextValue = NullConvertor.DTtoSTR(current.E4_date_out);
                cbE4_otmetka.Checked = current.E4_otmetka == 1;
                cbE4_otchet.Checked = current.E4_otchet == 1;
                
                // The report and conclusion are plain text, so they are assigned without date
                // conversion.
                ucEnd_otchet.ucTextValue = current.End_otchet;
                ucEnd_zak.ucTextValue = current.End_zak;
                cbEnd_otmetka.Checked = current.End_otmetka == 1;
            }
            else
            {
                ucE0_date_in.ucTextValue = string.Empty;
                ucE0_date_out.ucTextValue = string.Empty;
                cbE0_otmetka.Checked = false;
                cbE0_otchet.Checked = false;

                ucE1_date_in.ucTextValue = string.Empty;
                ucE1_date_out.ucTextValue = string.Empty;
                cbE1_otmetka.Checked = false;
                cbE1_otchet.Checked = false;

                ucE2_date_in.ucTextValue = string.Empty;
                ucE2_date_out.ucTextValue = string.Empty;
                cbE2_otmetka.Checked = false;
                cbE2_otchet.Checked = false;

                ucE3_date_in.ucTextValue = string.Empty;
                ucE3_date_out.ucTextValue = string.Empty;
                cbE3_otmetka.Checked = false;
                cbE3_otchet.Checked = false;

                ucE4_date_in.ucTextValue = string.Empty;
                ucE4_date_out.ucTextValue = string.Empty;
                cbE4_otmetka.Checked = false;
                cbE4_otchet.Checked = false;

                ucEnd_otchet.ucTextValue = string.Empty;
                ucEnd_zak.ucTextValue = string.Empty;
                cbEnd_otmetka.Checked = false;
            }
            prChange = true;
            // Filling the fields fires the change handlers, which run CheckData and may enable
            // saving; this resets the button so a freshly loaded record cannot be saved until the
            // user changes something.
            button1.Enabled = false;

        }
        private void btnSelect_Click(object sender, EventArgs e)
        {

        }

        private void cbpassport_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {

        }



        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {


        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

        }



        private void tsmiEditInfo_Click(object sender, EventArgs e)
        {
            frmEditEtapSt frm = new frmEditEtapSt();
            // The dialog gets false, so it opens in the editable mode on the same subject.
            frm.InitData(subj, false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Reloads from storage only after OK, so this view shows what the dialog saved.
                InitData(subj, true);
            }
        }

        public void CheckData()
        {
            // Only the ten date fields are checked; the memo fields and checkboxes never block
            // saving.
            prChange = (ucE0_date_in.GetOK() && ucE0_date_out.GetOK() && ucE1_date_in.GetOK() && ucE1_date_out.GetOK() && ucE2_date_in.GetOK() && ucE2_date_out.GetOK() && ucE3_date_in.GetOK() && ucE3_date_out.GetOK() && ucE4_date_in.GetOK() && ucE4_date_out.GetOK());
            button1.Enabled = prChange;
        }
        /// <summary>
        /// Every date and memo field is wired to this one handler, so any edit revalidates the
        /// whole form.
        /// </summary>
        private void ucE0_date_in_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();            
        }

        /// <summary>
        /// Every checkbox shares this handler as well, including those of the four stages not named
        /// in it.
        /// </summary>
        private void cbEnd_otmetka_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Nothing is written when no record was loaded, since there is no new-record path
            // here. Dates go from ucDateValue and checkboxes become 1 or 0. Because the button has
            // DialogResult.OK, a modal form hosting this control closes with OK after the click.
            if (current != null)
               current.Update(current.ID_SUBJECT, ucE0_date_in.ucDateValue, ucE0_date_out.ucDateValue, cbE0_otmetka.Checked ? 1 : 0, cbE0_otchet.Checked ? 1 : 0, ucE1_date_in.ucDateValue, ucE1_date_out.ucDateValue, cbE1_otmetka.Checked ? 1 : 0, cbE1_otchet.Checked ? 1 : 0, ucE2_date_in.ucDateValue, ucE2_date_out.ucDateValue, cbE2_otmetka.Checked ? 1 : 0, cbE2_otchet.Checked ? 1 : 0, ucE3_date_in.ucDateValue, ucE3_date_out.ucDateValue, cbE3_otmetka.Checked ? 1 : 0, cbE3_otchet.Checked ? 1 : 0, ucE4_date_in.ucDateValue, ucE4_date_out.ucDateValue, cbE4_otmetka.Checked ? 1 : 0, cbE4_otchet.Checked ? 1 : 0, ucEnd_otchet.ucTextValue, ucEnd_zak.ucTextValue, cbEnd_otmetka.Checked ? 1 : 0);
        }
    }
}
