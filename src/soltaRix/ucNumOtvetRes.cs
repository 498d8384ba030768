/*
 * Shows one question's vote results: InitData counts the answer codes stored for the question's
 * vote and writes each count after its answer variant on three radio buttons.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucNumOtvetRes : UserControl
    {
        public ucNumOtvetRes()
        {
            InitializeComponent();            
        }

        public void InitData(objVOPROS vop, bool edit, int index)
        {
            var otvetArr = objOTVET.GetOTVETSbyGolos(vop.ID_GOLOS);
            int ina = 0;
            int ino = 0;
            int inm = 0;
            foreach (var ot in otvetArr)
            {
                // Each RES_GOLOS holds '#'-separated codes, one per question, and index is
                // 1-based: for "1#3#2" and index 2, arr[1] is "3", so inm grows; codes other than
                // 1 to 3 are counted nowhere.
                string[] arr = ot.RES_GOLOS.Split('#');
                int i = Convert.ToInt32(arr[index - 1]);
                if (i == 1) ina++;
                if (i == 2) ino++;
                if (i == 3) inm++;
            }
            lbNum.Text = "Вопрос №" + vop.NUM_VOPROS.ToString();
            lbVopros.Text = vop.NAME_VOPROS;
            rbYes.Text = vop.VARIANT1 + " (" + ina.ToString() + ")";
            rbNo.Text = vop.VARIANT2 + " (" + ino.ToString() + ")";
            rbM.Text = vop.VARIANT3 + " (" + inm.ToString() + ")";
            panel1.Enabled = edit;
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            rbYes.Width = (panel1.Width - rbM.Width) / 2;
        }
    }
}
