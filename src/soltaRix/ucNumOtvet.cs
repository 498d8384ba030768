/*
 * Shows one question with its text, decision and three answer captions, and converts between an
 * answer code and the radio buttons.
 */
using System;
using System.Windows.Forms;


using xmlControl;

namespace soltaRix
{
    public partial class ucNumOtvet : UserControl
    {
        public ucNumOtvet()
        {
            InitializeComponent();
        }
        public void InitData(objVOPROS vop, int res, bool edit)
        {
            lbNum.Text   = "Вопрос №" + vop.NUM_VOPROS.ToString();
            lbVopros.Text = vop.NAME_VOPROS;
            lbOtvet.Text = vop.RES_VOPROS;
            rbYes.Text = vop.VARIANT1;
            rbNo.Text = vop.VARIANT2;
            rbM.Text = vop.VARIANT3;

            // Codes 1 and 2 select the first two buttons and any other value selects rbM, so
            // GetRes turns a code of 0 into 3.
            if (res == 1) rbYes.Checked = true; 
            else if (res == 2) rbNo.Checked = true;
            else rbM.Checked = true;
           
            panel1.Enabled = edit;
        }
        public int GetRes()
        {
            if (rbYes.Checked) return 1;
            else if (rbNo.Checked) return 2;
            else return 3;
        }

        /// <summary>
        /// rbYes takes half the width left after rbM and rbNo fills the rest, e.g. (560 - 105) / 2
        /// = 227.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            rbYes.Width = (panel1.Width - rbM.Width) / 2;
        }
    }
}
