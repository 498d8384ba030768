/*
 * A modal dialog for adding or editing one document record attached to a file or a project. The
 * constructor takes a file type and adjusts which checkboxes show, their labels and which fields
 * are required. The caller must set ZUDParent, and set Document when editing, before the form
 * loads. EditDocDlg_Load fills the controls either from the document or with defaults. Every edit
 * then runs CheckData, which enables Save only when all input controls report valid values. OnSave
 * either creates a new ALLDocInfoItem or calls Alter on the existing one, and closes the form with
 * OK only on success.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;

namespace velriTo
{
	public partial class _EditDocDlg : Form
	{
		/// <summary>
		/// Сведения о документе
		/// </summary>
		private ALLDocInfoItem dii;
		/// <summary>
		/// Признак изменения данных
		/// </summary>
		private bool bDataChanged;
		/// <summary>
		/// Сведения о деле или проекте
		/// </summary>
		private ALLBaseInfoItem bii;

		public _EditDocDlg(ALLFileType FileType)
		{
			InitializeComponent();
			bii = null;
			// The order of these checks matters: later blocks can override visibility set by
			// earlier ones.
			if (FileType == ALLFileType.ALLFileTypeSchemePosition)
			{
				cbSoglasovanie.Visible = false;
				cbDeclaration.Text = "Использовать для схемы расположения ЗУ на КПТ";
				ucDocNum.ucNullable = false;
			}
			if (FileType == ALLFileType.ALLFileTypeBasesForWork || FileType == ALLFileType.ALLFileTypeConclusionOfExpertise || FileType == ALLFileType.ALLFileTypeGeoPlan || FileType == ALLFileType.ALLFileTypeEGRNDocument)
			{
				ucDocNum.ucNullable = false;
				ucDocDate.ucNullable = false;
                // Replaces the false set just before it: the date becomes optional when the config
                // value equals "true" ignoring case, e.g. "True" or "TRUE".
                ucDocDate.ucNullable = AllParamXML.GetConfigParam("EmptyDateDocTP").ToUpper() == "true".ToUpper();
			}
			if (FileType == ALLFileType.ALLFileTypeTitleInformation)
			{
				ucDocDate.ucNullable = false;
			}
			// After this, cbSoglasovanie can stay visible only for MeetingProtocol, because
			// SchemePosition already hid it above and IntegratedWork hides it below.
			if ((FileType != ALLFileType.ALLFileTypeSchemePosition) && (FileType != ALLFileType.ALLFileTypeMeetingProtocol))
			{
				cbSoglasovanie.Visible = false;
			}
			if (FileType == ALLFileType.ALLFileTypeMeetingProtocol)
			{
				cbDeclaration.Visible = false;
				cbInMPlan.Text = "Добавить документ в заявление";
				cbInclude.Text = "Добавить документ в основания (карт. информация)";
			}
            if (FileType == ALLFileType.ALLFileTypeIntegratedWork)
            {
                groupBox4.Visible = true;
                cbDeclaration.Visible = false;
                cbSoglasovanie.Visible = false;
                cbInclude.Text = "Использовать для Пояснительной записки";
            }
            else
            {
                groupBox4.Visible = false;
            }
		}

		private void EditDocDlg_Load(object sender, EventArgs e)
		{
			// Guards the required call order: ZUDParent must be assigned between construction and
			// showing the dialog.
			if (bii == null) throw new ArgumentNullException("Дело или проект должны быть заданы при создании документа.");
			if (dii != null)//если изменение информации
			{
				Text = (bii is ALLFileInfoItem) ? "Изменение документа" : "Изменение раздела";
				//сведения о документе
				ucDocName.ucTextValue = dii.doDocName;
				ucDocName.ucValue = dii.doDocId;
				ucIssueOrg.ucTextValue = dii.doIssueOrgName;
				ucIssueOrg.ucValue = dii.doIssueOrgId;
				ucDocNum.ucTextValue = dii.doDocNum;
				ucDocSeries.ucTextValue = dii.doDocSeries;
				ucDocDate.ucDateValue = dii.doDocDate;
				ucStartDate.ucDateValue = dii.GetStartDate();
				ucImagePath.ucTextValue = dii.doDocImagePath;
				ucTypeDocName.ucTextValue = dii.dpDocTypeName;
				ucTypeDocName.ucValue = dii.doDocTypeId;
				dictVidDoc vd = new dictVidDoc();
				// The view record is looked up by the document's doDocId; when nothing is found
				// the view is cleared to empty text and id -1.
				recRecord rr = vd.GetRecById(dii.doDocId);
				if (rr != null)
				{
					ucVid.ucTextValue = rr.Value[0];
					ucVid.ucValue = rr.Id;
				}
				else
				{
					ucVid.ucTextValue = "";
					ucVid.ucValue = -1;
				}
				ucPages.ucIntValue = dii.doPages;
				ucScale.ucTextValue = dii.doScaleDoc;
				ucSource.ucTextValue = dii.doSourceDoc;
				ucCreate.ucDateValue = dii.doDateCreate;
				ucUpdate.ucDateValue = dii.doDateUpdate;
				cbInclude.Checked = dii.doInclude;
				cbInMPlan.Checked = dii.doInMPlan;
				cbDeclaration.Checked = dii.doInDeclaration;
				cbSoglasovanie.Checked = dii.doInSoglasovanie;
				cbECP.Checked = dii.doECP;

                //ТП, для КК
                krApprovalDocument.Checked = dii.doKrApprovalDocument;
                krUnderlyingDocument.Checked = dii.doKrUnderlyingDocument;
                krAgreementDocument.Checked = dii.doKrAgreementDocument;
                krConclusionsCommission.Checked = dii.doKrConclusionsCommission;
                krSchemeGeodesicPlotting.Checked = dii.doKrSchemeGeodesicPlotting;
                krSchemeDisposition.Checked = dii.doKrSchemeDisposition;
			}
			else//если вставка новой информации
			{
				Text = (bii is ALLFileInfoItem) ? "Добавление документа" : "Добавление раздела";
				//сведения о документе
				ucDocName.ucTextValue = string.Empty;
				ucDocName.ucValue = -1;
				ucIssueOrg.ucTextValue = string.Empty;
				ucIssueOrg.ucValue = -1;
				string s;
				// When the registry flag reads exactly "true", the number field starts with a
				// fixed placeholder instead of being empty.
				clsMainRegistry.GetParam("cbNumDoc", out s, true);
				ucDocNum.ucTextValue = (s == "true") ? "б/н" : string.Empty;
				ucDocSeries.ucTextValue = string.Empty;
				ucDocDate.ucDateValue = DateTime.MinValue;
				ucStartDate.ucDateValue = DateTime.MinValue;
				ucImagePath.ucTextValue = string.Empty;
				cbInclude.Checked = true;
				cbInMPlan.Checked = true;
				ucPages.ucIntValue = 1;
				ucTypeDocName.ucTextValue = "ПРОЧИЕ";
				ucTypeDocName.ucValue = 10296;
				ucVid.ucTextValue = "-";
				ucVid.ucValue = 0;
				ucScale.ucTextValue = string.Empty;
				ucSource.ucTextValue = string.Empty;
				ucCreate.ucDateValue = DateTime.MinValue;
				ucUpdate.ucDateValue = DateTime.MinValue;
				cbDeclaration.Checked = false;
				cbSoglasovanie.Checked = false;
				cbECP.Checked = true;

                krApprovalDocument.Checked = false;
                krUnderlyingDocument.Checked = false;
                krAgreementDocument.Checked = false;
                krConclusionsCommission.Checked = false;
                krSchemeGeodesicPlotting.Checked = false;
                krSchemeDisposition.Checked = false;
				ucDocName.Select();
			}
			// Runs validation once without marking the data as changed, then keeps Save off so an
			// unchanged dialog cannot be saved even when every field is valid.
			CheckData(false);
			btnSave.Enabled = false;
		}
		/// <summary>
		/// Проверка корректности да/нет
		/// </summary>
		/// <param name="bChanged">Признак изменений</param>
		private void CheckData(bool bChanged)
		{
			bool ok = true;
			// Uses & rather than &&, so GetOK is called on every control even after one fails. A
			// single invalid control disables Save.
			ok = ucCreate.GetOK() &
					ucDocDate.GetOK() &
					ucVid.GetOK() & ucDocName.GetOK() & ucDocNum.GetOK() & ucDocSeries.GetOK() & ucImagePath.GetOK() & ucIssueOrg.GetOK() & ucPages.GetOK() & ucScale.GetOK() & ucSource.GetOK() & ucStartDate.GetOK() & ucTypeDocName.GetOK() & ucUpdate.GetOK();

			btnSave.Enabled = ok;
			bDataChanged = bChanged;
		}
		/// <summary>
		/// Shared by the include, application, declaration and approval checkboxes through Click,
		/// and by the six complex-work checkboxes through CheckedChanged.
		/// </summary>
		private void cbInclude_Click(object sender, EventArgs e)
		{
			CheckData(true);
		}

		/// <summary>
		/// нажатие кнопки "Сохранить"
		/// </summary>
		private void OnSave()
		{
			if (dii == null) //если вставка
			{
				// The same field list, in the same order, goes to Alter below; a change to one
				// call must be matched in the other.
				dii = new ALLDocInfoItem(
						bii,
						Convert.ToInt32(ucVid.ucValue),
						ucDocName.ucTextValue,
						Convert.ToInt32(ucIssueOrg.ucValue),
						ucIssueOrg.ucTextValue,
						ucDocNum.ucTextValue,
						ucDocSeries.ucTextValue,
						ucDocDate.ucDateValue,
						ucStartDate.ucDateValue,
						ucPages.ucIntValue,
						ucImagePath.ucTextValue,
						cbInclude.Checked,
						Convert.ToInt32(ucTypeDocName.ucValue),
						ucScale.ucTextValue + "|" + ucSource.ucTextValue,
						ucCreate.ucDateValue,
						ucUpdate.ucDateValue,
						cbInMPlan.Checked,
						cbSoglasovanie.Checked,
						cbDeclaration.Checked,
						cbECP.Checked,
                        krApprovalDocument.Checked,
                        krUnderlyingDocument.Checked ,
                        krAgreementDocument.Checked,
                        krConclusionsCommission.Checked,
                        krSchemeGeodesicPlotting.Checked,
                        krSchemeDisposition.Checked
                    );
				// An Id still equal to int.MinValue is treated as a failed insert. The dialog then
				// stays open and dii returns to null, so the next Save tries to insert again.
				if (dii.Id != int.MinValue)
				{
					// Places the new document after the existing ones of the owner; a negative
					// result leaves the order unchanged.
					int MaxOrder = ALLDocInfoItem.GetNextMaxOrder(bii);
					if (MaxOrder >= 0) dii.AlterOrder(MaxOrder);
					DialogResult = DialogResult.OK;
				}
				else dii = null;
			}
			else
			{
				// The dialog closes only when Alter returns true; otherwise it stays open with the
				// user's input intact.
				if (dii.Alter(
						Convert.ToInt32(ucVid.ucValue),
						ucDocName.ucTextValue,
						Convert.ToInt32(ucIssueOrg.ucValue),
						ucIssueOrg.ucTextValue,
						ucDocNum.ucTextValue,
						ucDocSeries.ucTextValue,
						ucDocDate.ucDateValue,
						ucStartDate.ucDateValue,
						ucPages.ucIntValue,
						ucImagePath.ucTextValue,
						cbInclude.Checked,
						Convert.ToInt32(ucTypeDocName.ucValue),
						ucScale.ucTextValue + "|" + ucSource.ucTextValue,
						ucCreate.ucDateValue,
						ucUpdate.ucDateValue,
						cbInMPlan.Checked,
						cbSoglasovanie.Checked,
						cbDeclaration.Checked,
						cbECP.Checked,
                        krApprovalDocument.Checked,
                        krUnderlyingDocument.Checked,
                        krAgreementDocument.Checked,
                        krConclusionsCommission.Checked,
                        krSchemeGeodesicPlotting.Checked,
                        krSchemeDisposition.Checked))
				{
					DialogResult = DialogResult.OK;
				}
			}
		}
		private void btnSave_Click(object sender, EventArgs e)
		{
			OnSave();
		}
		/// <summary>
		/// Владелец документа (должно быть доступно и на заполнение, т.к. без этого информации об ОКС не будет)
		/// </summary>
		public ALLBaseInfoItem ZUDParent
		{
			get
			{
				return bii;
			}
			set
			{
				// A null value also fails both type checks, so assigning null throws as well.
				if (!(value is ALLFileInfoItem) && !(value is ALLProjectInfoItem)) throw new ArgumentException("Допускается только дело или проект.");
				bii = value;
			}
		}
		/// <summary>
		/// Документ
		/// </summary>
		public ALLDocInfoItem Document
		{
			get
			{
				return dii;
			}
			set
			{
				dii = value;
			}
		}
		// Тип документа
		private void ucTypeDocName_TextSprClearEvent(object sender)
		{
			CheckData(true);
		}
		/// <summary>
		/// Also wired to most plain text and date controls, so any edit in those fields re-runs
		/// validation and marks the data as changed.
		/// </summary>
		private void ucTypeDocName_TextChangedEvent(object sender, bool chahged, bool ok)
		{
			CheckData(true);
		}
		private void ucTypeDocName_TextSprChangedEvent(object sender, long id, string text)
		{
			frmSelectDocType frm = new frmSelectDocType();
			frm.Init();
			// The field changes only when the picker returns OK; cancelling leaves the current
			// type unchanged.
			if (frm.ShowDialog() == DialogResult.OK)
			{
				ucTypeDocName.ucTextValue = frm.DocTypeName;
				ucTypeDocName.ucValue = frm.DocTypeId;
				CheckData(true);
			}
		}
		//Документ
		private void ucDocName_TextSprClearEvent(object sender)
		{
			//Возможность несохранения пустого значения обработана в базе
			CheckData(true);
		}
		private void ucDocName_TextSprChangedEvent(object sender, long id, string text)
		{
			// Uses a shared dialog instance from RegDialogs, so its last selection carries over
			// between calls.
			if (RegDialogs.SelDocName.ShowDialog() == DialogResult.OK)
            {
				ucDocName.ucTextValue = RegDialogs.SelDocName.DocName;
				ucDocName.ucValue = RegDialogs.SelDocName.DocId;
				CheckData(true);
			}
		}
		// Документ
		private void ucDocName_TextChangedEvent(object sender, bool chahged, bool ok)
		{
			CheckData(true);
		}
		// Орган
		private void ucIssueOrg_TextSprClearEvent(object sender)
		{
			//Возможность несохранения пустого значения обработана в базе
			CheckData(true);
		}
		private void ucIssueOrg_TextSprChangedEvent(object sender, long id, string text)
		{
			if (RegDialogs.SelOrg.ShowDialog() == DialogResult.OK)
			{
				ucIssueOrg.ucTextValue = RegDialogs.SelOrg.OrgName;
				ucIssueOrg.ucValue = RegDialogs.SelOrg.OrgId;
				CheckData(true);
			}
		}
		private void ucImagePath_TextSprClearEvent(object sender)
		{
			ucImagePath.ucTextValue = string.Empty;
			CheckData(true);
		}
		//копия образа документа
		private void ucImagePath_TextSprChangedEvent(object sender, long id, string text)
		{
			// CopyImage returns null when no image is produced, and the existing path is then kept
			// unchanged.
			string DocFilePath = ALLDocInfoItem.CopyImage(bii);
			if (DocFilePath != null)
			{
				//новый путь к образу
				ucImagePath.ucTextValue = DocFilePath;
				CheckData(true);
			}
		}

		private void ucIssueOrg_TextChangedEvent(object sender, bool chahged, bool ok)
		{
			CheckData(true);
		}

		private void cbECP_CheckedChanged(object sender, EventArgs e)
		{
			CheckData(true);
		}

		private void ucTextSprCODE1_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			// Does the same copy as ucImagePath_TextSprChangedEvent, for the code-selection event
			// of the same control.
			string DocFilePath = ALLDocInfoItem.CopyImage(bii);
			if (DocFilePath != null)
			{
				//новый путь к образу
				ucImagePath.ucTextValue = DocFilePath;
				CheckData(true);
			}
		}

		private void ucImagePath_TextSprSelectDocEvent(object sender, long iddoc)
		{
			// A non-empty path is opened through the shell, so it opens in whatever program is
			// associated with that file type. A missing file or missing association is reported in
			// a message box instead of being thrown.
			if (ucImagePath.ucTextValue != string.Empty)
			{
				try
				{
					System.Diagnostics.Process.Start(ucImagePath.ucTextValue);
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show("При открытии образа " + ucImagePath.ucTextValue + " произошла ошибка!" + Environment.NewLine + ex.Message,"Внимание!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("При открытии образа произошла ошибка!" + Environment.NewLine + "Файл не указан или отсутствует.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        private void ucVid_TextSprClearEvent(object sender)
        {
            CheckData(true);
        }

        private void ucVid_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(true);
        }

        private void ucVid_TextSprChangedEvent(object sender, long id, string text)
        {
            frmSprGrid frm = new frmSprGrid();
            // The grid lists dictVidDoc with one column bound to "name" and receives the current
            // id. On OK, the selected record's first value and Id fill the field.
            frm.InitData(new dictVidDoc(), id, new string[] { "Наименование" }, new string[] { "name" });
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucVid.ucTextValue = frm.Current.Value[0];
                ucVid.ucValue = frm.Current.Id;
                CheckData(true);
            }
        }
	}
}
