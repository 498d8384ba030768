/*
 * Shows a dialog that adds or edits an itOMSItem. Setting the OMS property fills the text boxes
 * from the item's VItems and splits its TypeN number into three status codes and a survey date, or
 * resets everything when given null. Text and code changes rerun EnableOk, which enables Save only
 * while the checked fields validate. btnOk_Click packs the codes and date back into one integer,
 * then either builds a new item or calls Alter, and closes with OK only when that succeeds. Set
 * OMS before showing the form so that the Load handler picks the right title.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using alvaVel;

namespace kiCommonType
{
    public partial class EditOMS : Form
    {
        /// <summary>
        /// Null means add mode and non-null means edit mode; after a successful insert it holds the
        /// newly created item.
        /// </summary>
        private itOMSItem oi = null;
        private dictMeasureStatus dictmeasure;

        public EditOMS()
        {
            InitializeComponent();
            dictmeasure = new dictMeasureStatus();
        }

        /// <summary>
        /// Written through the out parameters of CheckNumber in EnableOk; the save path parses the
        /// text boxes again on its own.
        /// </summary>
        double _x = double.MinValue;
        double _y = double.MinValue;

        private void EnableOk()
        {
            // Uses &= instead of && so that every check runs, each with its paired label, even
            // after an earlier one fails.
            bool btnOk_Enabled = true;
            btnOk_Enabled &= clsUsefunc.CheckTextBox(tbNum, lbNum);
            btnOk_Enabled &= clsUsefunc.CheckTextBox(tbDecs, lbDecs);
            btnOk_Enabled &= clsUsefunc.CheckNumber(tbX, lbX, out _x);
            btnOk_Enabled &= clsUsefunc.CheckNumber(tbY, lbY, out _y);
            btnOk_Enabled &= clsUsefunc.CheckTextBox(tbClass, lbClass);
            btnOk_Enabled &= clsUsefunc.CheckTextBox(tbType, lbType);
            btnOk.Enabled = btnOk_Enabled;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

            double tX;
            // Commas become dots before the invariant-culture parse, so "12,5" and "12.5" both
            // give 12.5; text that does not parse is saved as 0.
            if (!(double.TryParse(tbX.Text.Replace(',', '.'), NumberStyles.Number, NumberFormatInfo.InvariantInfo, out tX))) tX = 0;
            double tY;
            if (!(double.TryParse(tbY.Text.Replace(',', '.'), NumberStyles.Number, NumberFormatInfo.InvariantInfo, out tY))) tY = 0;
            // Joins the three codes and the date as ddMMyy into one number; for example codes "1",
            // "2", "3" and 5 March 2024 give "123050324", which becomes 123050324.
            int tT = System.Convert.ToInt32(ucOuter.ucCODE + ucInner.ucCODE + ucMarka.ucCODE + ucDateOMS.ucDateValue.ToString("ddMMyy"));
            if (oi == null)
            { // для вставки новой записи
                oi = new itOMSItem(tbNum.Text, tbDecs.Text, tbVid.Text, tbSK.Text, tX, tY, tbClass.Text, tbType.Text, tT, true);
                // An Id of int.MinValue means the insert failed; oi is reset to null so the next
                // click tries an insert again.
                if (oi.Id != int.MinValue)
                    DialogResult = DialogResult.OK;
                else
                    oi = null;
            }
            else
            { // для редактирования
                // When Alter returns false, DialogResult is left unset and the dialog stays open.
                if ( oi.Alter(tbNum.Text, tbDecs.Text, tbVid.Text, tbSK.Text, tX, tY, tbClass.Text, tbType.Text, tT,true))
                    DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            EnableOk();
        }

        private void EditUserDlg_Load(object sender, EventArgs e)
        {
            if (oi != null)
            {
                this.Text = "Изменение пункта ОМС";
            }
            else
            {
                this.Text = "Добавление нового пункта ОМС";
            }

            EnableOk();

            // In edit mode Save starts disabled until the user changes a field and EnableOk runs
            // again.
            if (oi != null)
                btnOk.Enabled = false;

            tbNum.Select();
        }

        /// <summary>
        /// Needs dictmeasure, so it must be set after the constructor has run; VItems positions 0
        /// to 7 map to the eight text boxes.
        /// </summary>
        public itOMSItem OMS { get { return oi; } set { oi = value; if (oi != null) { 
            string[] tid = oi.VItems;
            tbNum.Text = tid[0];
            tbDecs.Text = tid[1];
            tbX.Text = tid[2];
            tbY.Text = tid[3];
            tbClass.Text = tid[4];
            tbType.Text = tid[5];
            tbVid.Text = tid[6];
            tbSK.Text = tid[7];
            int tT = oi.TypeN;
            // Reads TypeN digit by digit: 123050324 gives outer "1", inner "2", marka "3" and
            // characters 3 to 8 as the date. Values of 110 or less use code "1" and today's date.
            if (tT > 110)
            {
                string tTt = tT.ToString();

                this.ucOuter.ucTextValue = dictmeasure.GetValueByCode(tTt[0].ToString());
                this.ucOuter.ucCODE = tTt[0].ToString();
                this.ucInner.ucTextValue = dictmeasure.GetValueByCode(tTt[1].ToString());
                this.ucInner.ucCODE = tTt[1].ToString();
                this.ucMarka.ucTextValue = dictmeasure.GetValueByCode(tTt[2].ToString());
                this.ucMarka.ucCODE = tTt[2].ToString();


                // A three-digit value such as 123 carries no date, so the current time is used.
                if (tTt.Length > 3)
                {
                    // Builds "dd.MM.20yy", for example "05.03.2024", and parses it with the
                    // current culture.
                    this.ucDateOMS.ucDateValue = System.Convert.ToDateTime(tTt[3].ToString() + tTt[4].ToString() + "." + tTt[5].ToString() + tTt[6].ToString() + ".20" + tTt[7].ToString() + tTt[8].ToString());
                }
                else
                { 
                    this.ucDateOMS.ucDateValue = DateTime.Now;
                }

            }
            else
            {
                this.ucOuter.ucTextValue = dictmeasure.GetValueByCode("1");
                this.ucOuter.ucCODE = "1";
                this.ucInner.ucTextValue = dictmeasure.GetValueByCode("1");
                this.ucInner.ucCODE = "1";
                this.ucMarka.ucTextValue = dictmeasure.GetValueByCode("1");
                this.ucMarka.ucCODE = "1";
                this.ucDateOMS.ucDateValue = DateTime.Now;

            }
            } 
            else 
            {
                // Clears the six checked text boxes and resets all status codes to "1" with
                // today's date.
                tbNum.Text = tbDecs.Text = tbX.Text = tbY.Text = tbClass.Text = tbType.Text = string.Empty;
                this.ucOuter.ucTextValue = dictmeasure.GetValueByCode("1");
                this.ucOuter.ucCODE = "1";
                this.ucInner.ucTextValue = dictmeasure.GetValueByCode("1");
                this.ucInner.ucCODE = "1";
                this.ucMarka.ucTextValue = dictmeasure.GetValueByCode("1");
                this.ucMarka.ucCODE = "1";
                this.ucDateOMS.ucDateValue = DateTime.Now;


            }
    
            } }

        /// <summary>
        /// Shared by the date control and the three code controls, so any edit in them rechecks the
        /// Save button.
        /// </summary>
        private void ucDateOMS_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            EnableOk();
        }

        private void ucOuter_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            // Opens a status picker seeded with the current code; cancelling leaves the control
            // unchanged. The inner and marka handlers below work the same way.
            frmSprCODE ftSprCODE = new frmSprCODE();
            ftSprCODE.InitData(new dictMeasureStatus(), code, "Состояние", "name");
            if (ftSprCODE.ShowDialog() == DialogResult.OK)
            {
                this.ucOuter.ucTextValue = ftSprCODE.Current.Value;
                this.ucOuter.ucCODE = ftSprCODE.Current.Code;
                EnableOk();
            }
        }

        private void ucInner_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE ftSprCODE = new frmSprCODE();
            ftSprCODE.InitData(new dictMeasureStatus(), code, "Состояние", "name");
            if (ftSprCODE.ShowDialog() == DialogResult.OK)
            {
                this.ucInner.ucTextValue = ftSprCODE.Current.Value;
                this.ucInner.ucCODE = ftSprCODE.Current.Code;
                EnableOk();
            }

        }

        private void ucMarka_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE ftSprCODE = new frmSprCODE();
            ftSprCODE.InitData(new dictMeasureStatus(), code, "Состояние", "name");
            if (ftSprCODE.ShowDialog() == DialogResult.OK)
            {
                this.ucMarka.ucTextValue = ftSprCODE.Current.Value;
                this.ucMarka.ucCODE = ftSprCODE.Current.Code;
                EnableOk();
            }

        }
    }
}
