/*
 * A dialog for editing one record: Init fills a name field, a type code with its display text, a
 * date and a text field, and the type code is picked from a dictionary in a selection dialog. The
 * change events of the name, type, value and inaccuracy controls all call CheckData, which keeps
 * Save disabled until every checked control reports OK.
 */
namespace kiCommonType
{
	using System;
	using System.Windows.Forms;
	using alvaVel;
	using xmlControl;

	public partial class EditCompositeConstruction : Form
	{
		/// <summary>
		/// Built in the constructor; Init uses it to show text for a code, and the selection dialog
		/// lists its entries.
		/// </summary>
		dictOldNumberCode dict = null;

		public EditCompositeConstruction(int oks)
		{
			InitializeComponent();
			dict = new dictOldNumberCode(oks);
			// Only CheckData can enable Save.
			btSave.Enabled = false;
		}

		public string valNumber
		{
			get { return ucName.ucTextValue; }
		}

		public string valCode
		{
			get { return ucType.ucCODE; }
		}

		public string valOrgan
		{
			get { return ucInaccuracy.ucTextValue; }
		}

		public DateTime valDate
		{
			get { return ucArea.ucDateValue; }
		}

		public void Init(string number, string code, DateTime date, string organ, bool enableselect, bool visibleorgan, euDataType datatype)
		{
			ucName.ucDataType = datatype;
			ucName.ucTextValue = number;
			ucType.ucTextValue = dict.GetValueByCode(code);
			ucType.ucCODE = code;
			ucType.ucReadOnly = !enableselect;
			ucType.Visible = enableselect;
			ucArea.ucDateValue = date;
			ucInaccuracy.ucTextValue = organ;
			// These rows show only when both visibleorgan and enableselect are true.
			ucArea.Visible = visibleorgan & enableselect;
			ucInaccuracy.Visible = visibleorgan & enableselect;
		}
		public void CheckData(bool change)
		{
			bool p = false;
			// The non-short-circuit & means all four GetOK calls run, even after one returns
			// false.
			p = ucName.GetOK() & ucType.GetOK() & ucArea.GetOK() & ucInaccuracy.GetOK();
			btSave.Enabled = p;
		}

		private void ucType_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			frmSprCODE f = new frmSprCODE();
			f.InitData(dict, code, "Наименование", "name");
			// Cancelling the dialog keeps the previous code and text.
			if (f.ShowDialog() == DialogResult.OK)
			{
				ucType.ucTextValue = f.Current.Value;
				ucType.ucCODE = f.Current.Code;
				CheckData(true);
			}
		}

		private void ucNumber_TextChangedEvent(object sender, bool chahged, bool ok)
		{
			CheckData(true);
		}
	}
}
