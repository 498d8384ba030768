/*
 * Dialog that edits two labelled text values. InitData fills both fields and their captions, each
 * edit in either field reruns CheckData, and the OK button stays enabled only while both fields
 * report valid input. Escape closes the form, which works because the designer turns on
 * KeyPreview.
 */
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmEditAttribut3 : Form
    {
        public frmEditAttribut3()
        {
            InitializeComponent();
        }
        public void InitData(xmlControl.euDataType datatype1, string value1, string caption1,
                xmlControl.euDataType datatype2, string value2, string caption2)
        {
            ucData1.ucDataType = datatype1;
            ucData1.ucTextValue = value1;
            ucData1.ucTextLabel = caption1;
            ucData2.ucDataType = datatype2;
            ucData2.ucTextValue = value2;
            ucData2.ucTextLabel = caption2;
            CheckData();
        }
        public void CheckData()
        {
            bool ok = false;
            // The non-short-circuit & calls GetOK on both fields even when the first one already
            // fails.
            ok = ucData1.GetOK() & ucData2.GetOK();
            button1.Enabled = ok;
        }
        private void ucData_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }
        private void frmEditAttribut_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

    }
}
