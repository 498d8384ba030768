/*
 * A fixed dialog with two text fields whose Save button, which returns OK, is enabled only while
 * both fields pass their own check; Cancel or Escape closes it without OK.
 */
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmEditAttribut2 : Form
    {
        public alvaVel.ucText ucData1;
        public alvaVel.ucText ucData2;
        public frmEditAttribut2()
        {
            InitializeComponent();
        }
      
        
        /// <summary>
        /// Both fields get the same data type, and Save stays disabled until a text change triggers
        /// CheckData.
        /// </summary>
        public void InitData(xmlControl.euDataType datatype, string value, string caption,string value1, string caption1)
        {
            ucData1.ucDataType = datatype;
            ucData1.ucTextValue = value;
            ucData1.ucTextLabel = caption;
            ucData2.ucDataType = datatype;
            ucData2.ucTextValue = value1;
            ucData2.ucTextLabel = caption1;           
            this.button1.Enabled = false;
        }
        public void CheckData()
        {
            bool ok = false;
            // The non-short-circuit & calls GetOK on both fields every time.
            ok = ucData1.GetOK()& ucData2.GetOK();
            this.button1.Enabled = ok;
        }
        private void ucData_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void frmEditAttribut_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
