/*
 * Edits one complaint record. InitData fills the input controls and disables the Save button, and
 * the read-only properties hand the edited values back to the caller. Each of the eight input
 * controls, plus the mail checkbox and the act radio button, calls CheckData when it changes, so
 * Save is enabled only while every input reports OK.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Xml.XPath;

namespace soltaRix
{
	public partial class frmEditJalob : Form
	{
		#region Параметры и свойства

		public string NAME_IN
		{
			get { return ucNumIn.ucTextValue; }
		}

		public DateTime DATE_IN
		{
			get { return ucDateIn.ucDateValue; }
		}

		public string NUM_OUT
		{
			get { return ucNumOut.ucTextValue; }
		}

		public DateTime DATE_OUT
		{
			get { return ucDateOut.ucDateValue; }
		}

		public DateTime DATE_END
		{
			get { return ucDateEnd.ucDateValue; }
		}

		public string OWNER_IN
		{
			get { return ucOwnerIn.ucTextValue; }
		}

		public string DESC_IN
		{
			get { return ucDescIn.ucTextValue; }
		}

		public string REZ
		{
			get { return ucRez.ucTextValue; }
		}

		/// <summary>
		/// Gives 1 when rbJalob is checked and 0 otherwise, matching the pr_type that InitData
		/// takes.
		/// </summary>
		public int PR_TYPE
		{
			get { return rbJalob.Checked ? 1 : 0; }
		}

		public int PR_MAIL
		{
			get { return cbMail.Checked ? 1 : 0; }
		}
		#endregion


		public frmEditJalob()
		{
			InitializeComponent();
		}

		public void InitData(string num_in, DateTime date_in,
							 string num_out, DateTime date_out, string owner_in,
							 string desc_in, DateTime date_end, string rez_str,
							 long rez_type, int pr_type, int pr_mail)
		{
			ucNumOut.ucTextValue = num_out;
			ucDateOut.ucDateValue = date_out;

			ucNumIn.ucTextValue = num_in;
			ucDateIn.ucDateValue = date_in;

			ucDateEnd.ucDateValue = date_end;
			ucOwnerIn.ucTextValue = owner_in;
			ucDescIn.ucTextValue = desc_in;
			ucRez.ucTextValue = rez_str;
			// Checked only when pr_type is non-zero, so PR_TYPE reads back the loaded value.
			rbJalob.Checked = (pr_type != 0);
			cbMail.Checked = (pr_mail != 0);

			// Save stays disabled after loading until a change event runs CheckData.
			button1.Enabled = false;
		}

		public void CheckData()
		{
			// Uses & rather than &&, so GetOK runs on all eight controls even after one returns
			// false.
			bool ok = ucNumIn.GetOK() & ucDateIn.GetOK() &
					  ucNumOut.GetOK() & ucDateOut.GetOK() &
					  ucOwnerIn.GetOK() & ucDateEnd.GetOK() &
					  ucDescIn.GetOK() & ucRez.GetOK();
			button1.Enabled = ok;
		}

		private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
		{
			CheckData();
		}


		private void frmEditEducate_KeyDown(object sender, KeyEventArgs e)
		{
			// При нажатии клавиши ESC - закрываем форму
			if (e.KeyCode == Keys.Escape) Close();
		}

		private void rbAct_CheckedChanged(object sender, EventArgs e)
		{
			CheckData();
		}

		private void cbMail_CheckedChanged(object sender, EventArgs e)
		{
			CheckData();
		}
	}
}
