/*
 * Dialog for editing either a permitted use or a territorial zone; the radio buttons decide which
 * fields are required, and Save is enabled only while every field passes its check.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using System.Drawing.Drawing2D;

namespace xmlSxema
{
    public partial class frmSxemaEdit : Form
    {
        public frmSxemaEdit(string TextUse)
        {
            InitializeComponent();
            // Changing a radio button's Checked state raises CheckedChanged, which runs CheckData
            // before ucUse has its text, so CheckData is called again last.
            rbUse.Checked = TextUse != string.Empty;
            rbZone.Checked = TextUse == string.Empty;
            ucUse.ucTextValue = TextUse;
            CheckData();
        }

        private void frmSxemaEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless DialogResult is OK, which the Save button sets, closing reports Cancel to the
            // caller, so only Save confirms the dialog.
            if (DialogResult != DialogResult.OK)
                DialogResult = DialogResult.Cancel;
        }

        public void CheckData()
        {
            if (rbUse.Checked)
            {
                ucUse.ucNullable = false;
                ucNum.ucNullable = true;
                ucName.ucNullable = true;
            }
            else
            {
                ucUse.ucNullable = true;
                ucNum.ucNullable = false;
                ucName.ucNullable = false;
            }
            // Save is enabled only while GetOK returns true for all three fields.
            button1.Enabled = ucNum.GetOK() & ucName.GetOK() & ucUse.GetOK();
        }

        /// <summary>
        /// Handles text changes of all three fields.
        /// </summary>
        private void ucNum_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void rbUse_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }

    }
}
