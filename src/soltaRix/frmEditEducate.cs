/*
 * Dialog for entering or editing one education record. The caller fills the controls with
 * InitData, the user edits them, and the read-only properties read the values back from the same
 * controls. Every change handler calls CheckData, which enables Save only while each checked input
 * control reports OK. Two selector buttons open a frmDictionary2 picker, and the chosen education
 * type decides whether the programme picker is usable. The check button looks the specialty up in
 * dictSpecNew and writes the correspondence field.
 */
using System;
using System.Windows.Forms;
using alvaVel;

namespace soltaRix
{
    public partial class frmEditEducate : Form
    {

        public frmEditEducate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The nullable flag is applied to only five fields: date, document number, qualification,
        /// institution and specialty. num_new_spec is assigned after spec, so it keeps its value
        /// even if setting the specialty raises the handler that clears it.
        /// </summary>
        public void InitData(int status,string num,string spec,string num_spec,string num_new_spec,string kval,string diplom,DateTime date_diplom,bool nullable,bool use_pp,bool viewpp,string reg,string ser,int volumehour,string programm_pk)
        {

            ucNum.ucTextValue = num;
            ucSpec.ucTextValue = spec;
            ucDiplom.ucTextValue = diplom;
            ucDateDiplom.ucDateValue = date_diplom;
            ucVidEdu.ucTextValue = AllDictionary.GetDictionary().dictTypeEducation.GetNameById(status);
            ucVidEdu.ucValue = status;
            ucKval.ucTextValue = kval;
            ucDateDiplom.ucNullable = nullable;
            ucDiplom.ucNullable = nullable;
            ucKval.ucNullable = nullable;
            ucNum.ucNullable = nullable;
            ucSpec.ucNullable = nullable;
            ucNumSpec.ucTextValue = num_spec;
            ucNumNewSpec.ucTextValue = num_new_spec;
            cbUsePP.Checked = use_pp;
            cbUsePP.Visible = viewpp;
            ucReg.ucTextValue = reg;
            ucSer.ucTextValue = ser;
            ucVolume.ucIntValue = volumehour;
            ucProgrammPK.ucTextValue = programm_pk;
            // The programme id is set to 1 whatever text is passed. Its text is kept only for
            // education type 2. For any other type the text is blanked and the picker button is
            // disabled, which is the same rule the type picker applies.
            ucProgrammPK.ucValue = 1;
            if (ucVidEdu.ucValue == 2)
            {
                ucProgrammPK.ucBtnEnabled = true;
            }
            else
            {
                ucProgrammPK.ucBtnEnabled = false;
                ucProgrammPK.ucTextValue = string.Empty;
            }          
            // Loading leaves Save disabled, so nothing can be saved until some change makes
            // CheckData run.
            button1.Enabled = false;
        }

        public void CheckData()
        {
            // The non-short-circuit & calls GetOK on every control. The checkbox and the programme
            // picker are not part of the check. For example, if only the volume field fails, fl is
            // false and Save stays disabled.
            bool fl = (ucVidEdu.GetOK() & ucNum.GetOK() & ucSpec.GetOK() & ucReg.GetOK() & ucSer.GetOK() & ucDiplom.GetOK() & ucDateDiplom.GetOK() & ucKval.GetOK() & ucNumSpec.GetOK() & ucNumNewSpec.GetOK() & ucVolume.GetOK());
            button1.Enabled = fl;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        public string NAME_UZ
        {
            get
            {
                return ucNum.ucTextValue;
            }
        }

        public string SPEC
        {
            get
            {
                return ucSpec.ucTextValue;
            }
        }

        public string NUM_SPEC
        {
            get
            {
                return ucNumSpec.ucTextValue;
            }
        }

        public string NUM_NEW_SPEC
        {
            get
            {
                return ucNumNewSpec.ucTextValue;
            }
        }

        public string KVAL
        {
            get
            {
                return ucKval.ucTextValue;
            }
        }

        public string DIPLOM
        {
            get
            {
                return ucDiplom.ucTextValue;
            }
        }

        public DateTime DATE_DIPLOM
        {
            get
            {
                return ucDateDiplom.ucDateValue;
            }
        }

        public int TYPE_EDUCATION
        {
            get
            {
                // ucValue is a long and is narrowed to int here.
                return (int)ucVidEdu.ucValue;
            }
        }

        public bool USE_PP
        {
            get
            {
                return cbUsePP.Checked;
            }
        }

        public string REG
        {
            get
            {
                return ucReg.ucTextValue;
            }
        }

        public string SER
        {
            get { return ucSer.ucTextValue; }
        }

        public string PROGRAMM_PK
        {
            get
            {
                return ucProgrammPK.ucTextValue;
            }
        }

        public int VOLUMEHOUR
        {
            get
            {
                return ucVolume.ucIntValue;
            }
        }

        /// <summary>
        /// The picker opens positioned on the current id. On Cancel nothing changes. On OK the name
        /// and id are copied, and the type-2 programme rule from InitData is reapplied, so the two
        /// places must be kept in sync.
        /// </summary>
        private void ucVidEdu_TextSprChangedEvent(object sender, long id, string text)
        {
            frmDictionary2 frm = new frmDictionary2(false);

            frm.InitData(AllDictionary.GetDictionary().dictTypeEducation, id, new String[] { "Наименование" }, new String[] { "Name1" });
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucVidEdu.ucTextValue = frm.Current.Value[0];
                ucVidEdu.ucValue = frm.Current.Id;
                if (ucVidEdu.ucValue == 2)
                {
                    ucProgrammPK.ucBtnEnabled = true;
                }
                else
                {
                    ucProgrammPK.ucBtnEnabled = false;
                    ucProgrammPK.ucTextValue = string.Empty;
                }
                CheckData();
            }

        }

        private void ucVidEdu_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void frmEditEducate_KeyDown(object sender, KeyEventArgs e)
        {
            // This works for keys pressed in child controls too, because KeyPreview lets the form
            // see keys first.
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        private void ucSpec_TextChangedEvent(object sender, bool chahged, bool ok)
        {
             // A changed specialty makes the earlier correspondence result stale, so it is cleared
             // and must be produced again with the check button.
             ucNumNewSpec.ucTextValue = string.Empty;
            CheckData();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            dictSpecNew dft = new dictSpecNew();
            recRecord rec = dft.GetRecByValueNoRegister(ucSpec.ucTextValue);
            // The second value of the record is used only when a record was found (Id > 0) and the
            // type is 0 or 1. Otherwise "-" is written. For example, a found specialty with type 2
            // still gives "-".
            if (rec.Id > 0 & (TYPE_EDUCATION == 0 || TYPE_EDUCATION == 1))
            {
                ucNumNewSpec.ucTextValue = rec.Value[1];
                CheckData();
            }
            else
            {
                ucNumNewSpec.ucTextValue = "-";
                CheckData();
            }
        }

        private void cbUsePP_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void ucTextSpr1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void ucTextSpr1_TextSprChangedEvent(object sender, long id, string text)
        {
            frmDictionary2 frm = new frmDictionary2(false);
            // A new dictProgrammPk is built for each open. On OK both the name and the id of the
            // chosen entry replace the field's values.
            frm.InitData(new dictProgrammPk(), id, new String[] { "Наименование" }, new String[] { "Name1" });
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucProgrammPK.ucTextValue = frm.Current.Value[0];
                ucProgrammPK.ucValue = frm.Current.Id;
                CheckData();
            }
        }

    }
}
