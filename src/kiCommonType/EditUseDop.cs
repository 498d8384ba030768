/*
 * Edits a permitted-use text and two classifier codes, one for the plan and one for the
 * application. InitData splits a combined "old*new" code string into the two code controls and
 * looks up each name in its own dictionary. UseCode joins the codes back with '*'. Each text edit
 * or lookup selection reruns CheckData, which enables Save only when all three controls report OK.
 */
using alvaVel;
using System;
using System.Windows.Forms;

namespace kiCommonType
{
	public partial class EditUseDop : Form
	{
		/// <summary>
		/// Built in the constructor and shared by InitData and the lookup handlers, so InitData
		/// must run after construction.
		/// </summary>
		dictUseZoneOld dictUseTerritorialOld=null;
		dictUseZoneNew dictUseTerritorialNew=null;
		public string Use
		{
			get
			{
				return this.ucUse.ucTextValue;
			}
		}
		public string UseCode
		{
			get
			{
				// For old code "12" and new code "34" this returns "12*34".
				return this.ucUseCodeOld.ucCODE + "*" + ucUseCodeNew.ucCODE;
			}
		}
		/// <summary>
		///Возвращает код старого классификатора
		/// </summary>
		public string UseCodeOld
		{
			get
			{
				return this.ucUseCodeOld.ucCODE ;
			}
		}


		public EditUseDop()
		{
			InitializeComponent();

			dictUseTerritorialOld = new dictUseZoneOld();
			dictUseTerritorialNew = new dictUseZoneNew();
		}

		private void CheckData(bool bChanged)
		{
			// Non-short-circuit & calls GetOK on every control.
			bool isOK = this.ucUse.GetOK() & this.ucUseCodeOld.GetOK()& this.ucUseCodeNew.GetOK();

			this.button1.Enabled = isOK;
		}

		private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
		{
			 
				this.CheckData(true);
			 
		}

		/// <summary>
		/// Opens the old-classifier lookup at the current code; the value and code are copied back
		/// only if the user confirms with OK.
		/// </summary>
		private void ucUseCode_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			frmSprCODE frm = new frmSprCODE();
			frm.InitData(this.dictUseTerritorialOld, code, "Наименование", "name");
			if (frm.ShowDialog() == DialogResult.OK)
			{
				this.ucUseCodeOld.ucTextValue = frm.Current.Value;
				this.ucUseCodeOld.ucCODE = frm.Current.Code;
				this.CheckData(true);
			}
		}

		public void InitData( string usezone,   string usecode)
		{
			string Usecode = string.Empty;
			string UsecodeNew = string.Empty;

			// "12*34" gives Usecode "12" and UsecodeNew "34"; "12" alone leaves UsecodeNew empty.
			string[] usecodes = usecode.Split(new char[] { '*' });
			Usecode = usecodes[0];
			if (usecodes.Length > 1)
				UsecodeNew = usecodes[1];

			this.ucUse.ucTextValue = usezone;
			this.ucUseCodeOld.ucTextValue =  dictUseTerritorialOld.GetValueByCode(Usecode);
			this.ucUseCodeOld.ucCODE = Usecode;
			this.ucUseCodeNew.ucTextValue = dictUseTerritorialNew.GetValueByCode(UsecodeNew);
			this.ucUseCodeNew.ucCODE = UsecodeNew;
			 

			CheckData(true);
			// Overrides CheckData so Save stays off until the user edits something.
			this.button1.Enabled = false;
		}

		private void ucUseCodeNew_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			frmSprCODE frm = new frmSprCODE();
			frm.InitData(this.dictUseTerritorialNew, code, "Наименование", "name");
			if (frm.ShowDialog() == DialogResult.OK)
			{
				this.ucUseCodeNew.ucTextValue = frm.Current.Value;
				this.ucUseCodeNew.ucCODE = frm.Current.Code;
				this.CheckData(true);
			}
		}
	}
}
