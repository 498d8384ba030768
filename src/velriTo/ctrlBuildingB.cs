/*
 * Edits the main attributes of one real-estate object (an ALLObjectInfoItem) and saves them,
 * serving as a property page and as a data-change participant for the host. RefreshPage stores the
 * object, FillReqDB shows the rows that fit its object type and parent file type and loads or
 * clears their values, and RefreshControlMode then sets read-only state and the host's top tip.
 * Every edit handler writes the new value into its control and calls CheckData, which re-validates
 * all fields, sets btSave/btCancel and bDataChanged. SaveData passes the control values to
 * curObject.Save in one call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using alvaVel;
using xmlControl;
using kiCommonType;
using aldeLia;

namespace velriTo
{
	public partial class ctrlBuildingB : UserControl, IALLPropPage<ALLObjectInfoItem>, IALLDataChange
	{
		/// <summary>
		/// Set only by RefreshPage; every other method reads it, so RefreshPage must run before any
		/// handler or interface call.
		/// </summary>
		ALLObjectInfoItem curObject = null;
		/// <summary>
		/// Raised by CheckData(true) and lowered by CheckData(false), a successful SaveData or
		/// CancelDataChange; the host reads it through IsDataChanged.
		/// </summary>
		bool bDataChanged = false;
		/// <summary>
		/// Result of curObject.CanEdit() cached by RefreshControlMode and passed to the number and
		/// dictionary dialogs so they open read-only when editing is not allowed.
		/// </summary>
		bool curbEdit = false;
		public ctrlBuildingB()
		{
			InitializeComponent();
			this.Dock = DockStyle.Fill;
			this.AutoScroll = false;
			bDataChanged = false;
			// Address code kept apart from ucAddr; SaveData sends this field, not ucAddr.ucCODE,
			// so both are updated together in the address handlers.
			cKLADRAddr = string.Empty;
		}
		#region реализация интерфейса IALLPropPage
		ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
		{
			get
			{
				return curObject;
			}
		}
		void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, Object tag)
		{
			curObject = oii;
			// Values are loaded before the mode is set, because FillReqDB ends with
			// CheckData(false), which clears the change flag and disables Cancel.
			FillReqDB();
			RefreshControlMode();
		}
		#endregion
		#region реализация интерфейса IALLDataChange
		bool IALLDataChange.IsDataChanged()
		{
			return bDataChanged;
		}
		bool IALLDataChange.IsDataComplete()
		{
			// Completeness is read from the Save button, so it is only current after CheckData has
			// run; FillReqDB leaves it false until the next edit.
			return btSave.Enabled;
		}
		bool IALLDataChange.SaveData()
		{
			// The assignation code comes from the coded picker by default; for objectCY objects
			// and for fileCMCOKS parent files it is the free text of ucAssignationConstruction,
			// which FillReqDB also loads straight from oksAssignationCode.
			string assigcode = ucAssignation.ucCODE;
			if (curObject.objType == ALLObjectType.objectCY)
				assigcode = ucAssignationConstruction.ucTextValue;
			if (curObject.FileParent.flType == ALLFileType.fileCMCOKS) assigcode = ucAssignationConstruction.ucTextValue;
		
			// The characteristics are packed as code#zone#kind, e.g. codes "K1", zone "2" and kind
			// "abc" give "K1#2#abc"; the double.MinValue arguments and empty strings are passed as
			// they stand.
			if (curObject.Save(curObject.zuOperation, ucZUNumber.ucTextValue, ucBuildAdress.ucCODE, ucYearBuilt.ucTextValue,
				ucSquareCorrected.ucDoubleValueNull, double.MinValue, double.MinValue, false, ucName.ucTextValue, assigcode, ucFloors.ucTextValue,
				ucAxes.ucTextValue, cKLADRAddr, ucAddr.ucDOCId, ucUnFloors.ucTextValue, Convert.ToInt32(ucAddrDate.ucDateValue.ToString("yyyyddMM")),
				ucYearUsed.ucTextValue, ucWall.ucCODE, ucDegreeReadiness.ucProcentValue, ucMinDown.ucDoubleValue, ucMaxUp.ucDoubleValue,
				ucKeyParam.ucCODE + "#" + ucNoteZON.ucTextValue + "#" + ucVid.ucTextValue, curObject.zuParentId, curObject.objType,
				ucOther.ucTextValue, string.Empty, string.Empty))
			{
				// Only a successful save clears the change flag; on failure the page stays marked
				// as changed.
				bDataChanged = false;
				return true;
			}
			else return false;
		}
		void IALLDataChange.CancelDataChange()
		{
			bDataChanged = false;
		}
		string IALLDataChange.GetDataPageName()
		{
			// Used by the host in its messages; the object's number is appended to the fixed text.
			return "реквизитов объекта " + curObject.zuVellenixlNumber;
		}
		#endregion
		string cKLADRAddr = string.Empty;
		/// <summary>
		/// The three dictionaries are rebuilt on every FillReqDB; the assignation one depends on
		/// the object type, and the picker handlers reuse them.
		/// </summary>
		dictAssignationCode dictAssignation = null;
		dictWall dictWallCode = null;
		dictKeyParametr dictKey = null;
		private void FillReqDB()
		{
			dictAssignation = new dictAssignationCode(curObject.objType);
			dictWallCode = new dictWall();
			dictKey = new dictKeyParametr();
			// Without a File the number field accepts free text; with one it is validated as a
			// number. CheckData and RefreshControlMode repeat this switch.
			if ((curObject.File == null))
			{
				ucZUNumber.ucDataType = euDataType.dtText;
			}
			else
			{
				ucZUNumber.ucDataType = euDataType.dtVellenixlNumber;
			}
			// The visibility blocks run in order and later ones override earlier ones: a block
			// chosen by objType is followed by one chosen by the parent file type, so an objectCY
			// object in a fileCMCOKS file ends with the fileCMCOKS layout, e.g. ucDegreeReadiness
			// shown.
			if (curObject.objType == ALLObjectType.objectCN)
			{
				//Здание 1
				ucAssignationConstruction.Visible = false;
				ucKeyParam.Visible = false;
				ucDegreeReadiness.Visible = false;
				ucDegreeReadiness.ucNullable = true;
				plFloor.Visible = false;
				plYear.Visible = false;
				ucAssignation.Visible = false;
				ucSquareCorrected.Visible = false;
                ucWall.Visible = false;
				ucName.Visible = true;
				ucVid.Visible = true;
				ucVellenixlNumberFlat.Visible = false;
				plFlat.Visible = false;
				panel4.Visible = false;
				refPositionInObject1.Visible = false;
			}
			if (curObject.objType == ALLObjectType.objectZD)
			{
				//Здание 2
				ucAssignationConstruction.Visible = false;
				ucKeyParam.Visible = false;
				ucDegreeReadiness.Visible = false;
				ucDegreeReadiness.ucNullable = true;
				plFloor.Visible = true;
				plYear.Visible = true;
				ucAssignation.Visible = true;
				ucSquareCorrected.Visible = true;
				ucWall.Visible = true;
				ucName.Visible = true;
				ucVid.Visible = true;
				ucVellenixlNumberFlat.Visible = false;
				plFlat.Visible = false;
				ucAxes.Visible = true;
				refPositionInObject1.Visible = true;
			}
			if (curObject.objType == ALLObjectType.objectCY)
			{
				//Сооружение
				ucAssignation.Visible = false;
				ucSquareCorrected.Visible = false;
				ucWall.Visible = false;
				ucDegreeReadiness.Visible = false;
				ucDegreeReadiness.ucNullable = true;
				plFloor.Visible = true;
				plYear.Visible = true;
				ucAssignationConstruction.Visible = true;
				ucKeyParam.Visible = true;
				ucName.Visible = true;
				ucVid.Visible = true;
				ucVellenixlNumberFlat.Visible = false;
				plFlat.Visible = false;
				ucAxes.Visible = true;
				refPositionInObject1.Visible = false;
			}
			if (curObject.FileParent.flType == ALLFileType.fileCMCOKS)
			{
				//КС
				ucAssignation.Visible = false;
				ucSquareCorrected.Visible = false;
				ucWall.Visible = false;
				plFloor.Visible = false;
				plYear.Visible = false;
				ucDegreeReadiness.Visible = true;
				// Degree of readiness may be left empty only when the object has no File and the
				// parent file's target code is one of the three listed values; in all other cases
				// in this block it is required.
				ucDegreeReadiness.ucNullable = ((curObject.File == null) 
					&& ((curObject.FileParent.flTargetCode == "55") || (curObject.FileParent.flTargetCode == "56") || (curObject.FileParent.flTargetCode == "58")));		
				ucAssignationConstruction.Visible = true;
				ucKeyParam.Visible = true;
				ucName.Visible = true;
				ucVid.Visible = true;
				ucVellenixlNumberFlat.Visible = false;
				plFlat.Visible = false;
				ucAxes.Visible = true;
				refPositionInObject1.Visible = false;
			}
			if (curObject.FileParent.flType == ALLFileType.fileCMCOKSpom)
			{
				//Помещение
				ucAssignationConstruction.Visible = false;
				ucKeyParam.Visible = false;
				ucDegreeReadiness.Visible = false;
				ucDegreeReadiness.ucNullable = true;
				ucWall.Visible = false;
				ucName.Visible = true;
				ucVid.Visible = true;
				plFloor.Visible = false;
				plYear.Visible = false;
				ucAssignation.Visible = true;
				ucSquareCorrected.Visible = true;
				ucVellenixlNumberFlat.Visible = true;
				plFlat.Visible = true;
				ucAxes.Visible = false;
				refPositionInObject1.Visible = true;
			}
			// A new object gets cleared fields, except the area, which is taken from oksSquare,
			// and the readiness, which starts at 1.
			if (curObject.New)
			{
				cKLADRAddr = string.Empty;
				ucAddr.ucTextValue = string.Empty;
				ucAddr.ucCODE = string.Empty;
				ucAddr.ucDOC = string.Empty;
				ucAddr.ucDOCId = Int32.MinValue;
				ucAddrDate.ucDateValue = DateTime.MinValue;
				ucAxes.ucTextValue = string.Empty;
				ucAssignation.ucTextValue = string.Empty;
				ucAssignation.ucCODE = string.Empty;
				ucAssignationConstruction.ucTextValue = String.Empty;
				ucWall.ucTextValue = string.Empty;
				ucWall.ucCODE = string.Empty;
				ucName.ucTextValue = string.Empty;
				ucVid.ucTextValue = string.Empty;
				ucSquareCorrected.ucDoubleValue = curObject.oksSquare;
				ucMinDown.ucDoubleValue = double.MinValue;
				ucMaxUp.ucDoubleValue = double.MinValue;
				ucZUNumber.ucTextValue = string.Empty;
				ucOldNumber.ucTextValue = string.Empty;
				ucCadBlocks.ucTextValue = string.Empty;
				ucParentNumber.ucTextValue = string.Empty;
				ucNoteZON.ucTextValue = string.Empty;
				ucFloors.ucTextValue = string.Empty;
				ucUnFloors.ucTextValue = string.Empty;
				ucYearBuilt.ucTextValue = string.Empty;
				ucYearUsed.ucTextValue = string.Empty;
				ucKeyParam.ucTextValue = string.Empty;
				ucKeyParam.ucCODE = string.Empty;
				ucDegreeReadiness.ucProcentValue = 1;
				ucVellenixlNumberFlat.ucTextValue = string.Empty;
				ucOldNumbersOKS.ucTextValue = string.Empty;
				ucVellenixlNumberOKS.ucTextValue = string.Empty;
				ucBuildAdress.ucTextValue = string.Empty;
				ucBuildAdress.ucCODE = string.Empty;
				ucOther.ucTextValue = string.Empty;
			}
			else
			{
				// An existing object is loaded from its fields; coded values show dictionary text
				// while the raw code stays in ucCODE, and the number lists are read from their
				// stores by object Id and list type.
				cKLADRAddr = curObject.oksAddress;
				ucAddr.ucTextValue = curObject.oksAddressView;
				ucAddr.ucCODE = curObject.oksAddress;
				ucAddr.ucDOC = string.Empty;
				ucAddr.ucDOCId = Convert.ToInt32(curObject.oksAddressDocId);
				ucAddrDate.ucDateValue = curObject.oksAddressDate;
				ucAxes.ucTextValue = curObject.oksSystemCoord;
				ucAssignation.ucTextValue = ((recArrayCODE)dictAssignation).GetValueByCode(curObject.oksAssignationCode);
				ucAssignation.ucCODE = curObject.oksAssignationCode;
				ucAssignationConstruction.ucTextValue = curObject.oksAssignationCode;
				ucName.ucTextValue = curObject.oksName;
				ucVid.ucTextValue = curObject.oksKeyCodeVID;
				ucZUNumber.ucTextValue = curObject.oksVellenixlNumber;
				ucMaxUp.ucDoubleValue = curObject.oksMaxUp;
				ucSquareCorrected.ucDoubleValue = curObject.oksSquare;
				ucMinDown.ucDoubleValue = curObject.oksMinDown;
				ucNoteZON.ucTextValue = curObject.oksKeyCodeZON;
				ucFloors.ucTextValue = curObject.oksFloors;
				ucUnFloors.ucTextValue = curObject.oksUnFloors;
				ucYearBuilt.ucTextValue = curObject.oksYearBuilt;
				ucYearUsed.ucTextValue = curObject.oksYearUsed;
				ucWall.ucTextValue = ((recArrayCODE)dictWallCode).GetValuesByCode(curObject.oksWallCode); 
				ucWall.ucCODE = curObject.oksWallCode;
				ucKeyParam.ucTextValue = ((recArrayCODE)dictKey).GetValuesByCodeValues(curObject.oksKeyCodeTXT);
				ucKeyParam.ucCODE = curObject.oksKeyCodeTXT;
				ucOldNumber.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.icfileOKS));
				ucParentNumber.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.icfileOKS));
				ucCadBlocks.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.icfileVellenixlBlocks));
				ucVellenixlNumberOKS.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.icfileOKSrealestate));
				ucVellenixlNumberFlat.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.icfileOKSflat));
				ucOldNumbersOKS.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.icfileOKSflat));
				ucBuildAdress.ucTextValue = refKLADR.GetAdressView(curObject.oksAdressBuildFlat);
				ucBuildAdress.ucCODE = curObject.oksAdressBuildFlat;
				ucOther.ucTextValue = curObject.oksOther;
				// Readiness is read from the object only for fileCMCOKS parent files; other types
				// show 1.
				if (curObject.FileParent.flType == ALLFileType.fileCMCOKS)
				{
					ucDegreeReadiness.ucProcentValue = Convert.ToInt32(curObject.oksDegreeReadiness);
				}
				else
					ucDegreeReadiness.ucProcentValue = 1;
			}
			refPositionInObject1.InitData(curObject.Id, ALLTypePositionInObject.oTypeZU, curObject.FileParent);
			// Validation runs without marking a change, and Save is then forced off so that a
			// freshly loaded page cannot be saved until the user edits it.
			CheckData(false);
			btSave.Enabled = false;
		}
		private void RefreshControlMode()
		{
			curbEdit = curObject.CanEdit();
			
			// One chained assignment makes all these fields read-only exactly when the object
			// cannot be edited; the number-list fields are handled separately below.
			ucAddr.ucReadOnly = ucAxes.ucReadOnly = ucAddrDate.ucReadOnly = ucOther.ucReadOnly = ucAssignation.ucReadOnly = ucName.ucReadOnly =
			ucVid.ucReadOnly = ucYearUsed.ucReadOnly = ucYearBuilt.ucReadOnly =
			ucBuildAdress.ucReadOnly = ucFloors.ucReadOnly = ucUnFloors.ucReadOnly = ucWall.ucReadOnly = ucKeyParam.ucReadOnly =
			ucDegreeReadiness.ucReadOnly = ucSquareCorrected.ucReadOnly = ucZUNumber.ucReadOnly = ucMinDown.ucReadOnly = ucNoteZON.ucReadOnly =
			ucMaxUp.ucReadOnly = ucAssignationConstruction.ucReadOnly = !curbEdit; 
			ucAssignationConstruction.ucEnableEdit = curbEdit;
			panBtn.Enabled = curbEdit;

			// The position block can be edited only for an object that is editable and not new.
			refPositionInObject1.refEnable = curbEdit & !curObject.New;
			if (curObject.File == null)
			{
				ucZUNumber.ucDataType = euDataType.dtText;
			}
			else
			{
				ucZUNumber.ucDataType = euDataType.dtVellenixlNumber;
			}
			// The number lists are stored by object Id, so they stay read-only while the object is
			// new, whatever curbEdit says.
			ucOldNumber.ucReadOnly = curObject.New;
			ucParentNumber.ucReadOnly = curObject.New;
			ucCadBlocks.ucReadOnly = curObject.New;
			ucOldNumbersOKS.ucReadOnly = curObject.New;
			ucVellenixlNumberOKS.ucReadOnly = curObject.New;
			ucVellenixlNumberFlat.ucReadOnly = curObject.New;
			// The tips are checked in order and the first match returns, so a closed, non-new
			// project wins over a closed file, and the object's number is shown only when neither
			// applies; TopLevelControl must implement IALLMainForm.
			if (curObject.Project != null)
				if ((curObject.FileParent.dpCheckState == ALLFileCheckState.fileStatusClosed) && (curObject.Project.prjStatus != ALLProjectStatus.prjStatusNEW))
				{
					((IALLMainForm)(TopLevelControl)).SetTopTip("В утвержденном проекте редактирование не допускается");
					return;
				}
			if (curObject.File != null)
				if ((curObject.File.dpCheckState == ALLFileCheckState.fileStatusClosed) && (curObject.File.flStatus != ALLFileStatus.fileDOING))
				{
					((IALLMainForm)(TopLevelControl)).SetTopTip("Редактирование участка допускается только для дела со статусом \"В работе\"");
					return;
				}
			((IALLMainForm)(TopLevelControl)).SetTopTip("Объект " + curObject.oksVellenixlNumber);
		}
		/// <summary>
		/// Changes only the label of the number field: "КН" when enabled, otherwise "Обозначение".
		/// </summary>
		public void EnableKV(Boolean bEnabled)
		{
			if (bEnabled)
				ucZUNumber.ucTextLabel = "КН";
			else
				ucZUNumber.ucTextLabel = "Обозначение";
		}
		private void ucSquareCorrected_TextSprChangedEvent(object sender, long id, string text)
		{
			Boolean bSave = false;
			// An empty area (double.MinValue) is filled without asking; an existing value is
			// replaced only if the user answers Yes.
			if (curObject.oksSquare == Double.MinValue) bSave = true;
			else if (MessageBox.Show("Площадь уже указана. Заменить существующее значение?", "Внимание",
				MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) bSave = true;
			if (bSave)
			{
				Double a = 0;
				// The area is summed over all contours of the object's lower outline, each filled
				// with its geometry before CalcSquare.
				geomContourItem[] cs = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.GNTYPE_OKSDown, curObject.zuVellenixlNumber);
				foreach (geomContourItem c in cs)
				{
					c.FillContours();
					a += c.CalcSquare();
				}
				// A total of exactly zero means no boundary points exist yet, so the user is told
				// to enter them first and the field is left unchanged.
				if (a == 0)
				{
					MessageBox.Show("Для расчета площади необходимо предварительно внести сведения о межевых точках на одноименной вкладке");
				}
				else
				{
					// Areas above 1 are rounded to whole units with halves away from zero, e.g.
					// 12.5 gives 13, and anything else nonzero becomes 1, e.g. 0.4 gives 1.
					if (a > 1)
						a = Math.Round(a, 0, MidpointRounding.AwayFromZero);
					else a = 1;
					ucSquareCorrected.ucTextValue = a.ToString("0");
				}
				// Runs whenever the user agreed to recalculate, even when no area could be
				// computed.
				CheckData(true);
			}
		}
		private void ucAssignation_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			// Picks an assignation from the dictionary built for this object type, starting at the
			// current code; cancelling leaves the field unchanged.
			frmSprCODE frm = new frmSprCODE();
			frm.InitData(dictAssignation, code, "Наименование", "name");
			if (frm.ShowDialog() == DialogResult.OK)
			{
				ucAssignation.ucTextValue = frm.Current.Value;
				ucAssignation.ucCODE = frm.Current.Code;
				CheckData(true);
			}
		}
		private void ucAddr_TextSprClearEvent(object sender)
		{
			// Clearing resets both the kept code and the field, so SaveData then sends an empty
			// address.
			cKLADRAddr = string.Empty;
			ucAddr.ucTextValue = string.Empty;
			ucAddr.ucCODE = string.Empty;
			CheckData(true);
		}
		private void ucAddr_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			_EditObjectPlaceDlg dlg = new _EditObjectPlaceDlg();
			dlg.Text = "Редактирование адреса ориентира";
			// An object with a real Id opens the dialog at its current address; one with Id equal
			// to Int32.MinValue starts from the "cAddress" setup value.
			if (curObject.Id != Int32.MinValue)
			{
				dlg.refKLADR1.Init(cKLADRAddr);
			}
			else
			{
				dlg.refKLADR1.Init(SetupParams.GetValue("cAddress", true));
			}
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The dialog's address code is kept raw in cKLADRAddr and ucCODE, and only its
				// readable form from refKLADR.GetAdressView is shown.
				this.cKLADRAddr = dlg.refKLADR1.GetAddress();
				this.ucAddr.ucTextValue = refKLADR.GetAdressView(cKLADRAddr);
				this.ucAddr.ucCODE = cKLADRAddr;
				CheckData(true);
			}
		}
		private void ucAddr_TextSprSelectDocEvent(object sender, long iddoc)
		{
			// Any negative document id is passed on as Int32.MinValue.
			if (iddoc < 0) iddoc = Int32.MinValue;
			_frmLinkDoc frm = new _frmLinkDoc();
			frm.Init(curObject, Convert.ToInt32(iddoc));
			if (frm.ShowDialog() == DialogResult.OK)
			{
				ALLDocInfoItem doc = frm._Doc;
				if (doc != null)
				{
					ucAddr.ucDOCId = Convert.ToInt32(doc.Id);
					// The caption is the document name plus ", № number" when a number exists and
					// " от date" when the date is set, e.g. name "Act", number "5" and no date
					// give "Act, № 5".
					ucAddr.ucDOC = doc.doDocName +
						((doc.doDocNum != null) ? ", № " + doc.doDocNum :
							string.Empty) + ((doc.doDocDate != DateTime.MinValue) ? " от " + doc.dpDocDateStr : string.Empty);
				}
				else
				{
					// An OK with no document chosen removes the link.
					ucAddr.ucDOCId = Int32.MinValue;
					ucAddr.ucDOC = string.Empty;
				}
				CheckData(true);
			}
		}
		private void ucAxes_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			frmSprCODE frm = new frmSprCODE();
			// The coordinate systems are read from the list "sprSystemCoordSelect", whose nId
			// becomes the code string and nName the shown text.
			itIdNameItem[] its = itIdNameItem.GetItem(@"sprSystemCoordSelect", "nId", "nName");
			recArrayCODE rec = new recArrayCODE();
			foreach (itIdNameItem it in its)
			{
				rec.Add(it.Id.ToString(), it.Name);
			}
			frm.InitData(rec, code, "Наименование", "name");
			if (frm.ShowDialog() == DialogResult.OK)
			{
				ucAxes.ucTextValue = frm.Current.Value;
				ucAxes.ucCODE = frm.Current.Code;
				CheckData(true);
			}
		}
		private void ucPrevNumber_TextSprChangedEvent(object sender, long id, string text)
		{
			// The dialog keeps the number list itself, so after it closes the field is simply
			// reread from the store whatever the dialog returned; CheckData is not called here.
			EditOldNumber editOldNumber = new EditOldNumber(0);
			editOldNumber.Init(curObject.Id, ALLICFileType.icfileOKS, curbEdit, true);
			editOldNumber.ShowDialog();
			ucOldNumber.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.icfileOKS));
		}
		private void ucParentNum_TextSprChangedEvent(object sender, long id, string text)
		{
			// Same pattern for the numbers of the source objects, kept under the icfileOKS list
			// type.
			EditParentNumber editParentNumber = new EditParentNumber(euDataType.dtVellenixlNumber, 0);
			editParentNumber.Init(curObject.Id, ALLICFileType.icfileOKS, curbEdit, false);
			editParentNumber.ShowDialog();
			ucParentNumber.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.icfileOKS));
		}
		/// <summary>
		/// Shared by all plain text fields: any change re-validates the whole page and marks it
		/// changed.
		/// </summary>
		private void uc_TextChangedEvent(object sender, Boolean chahged, Boolean ok)
		{
			CheckData(true);
		}
		private void ucCadBlocks_TextSprChangedEvent(object sender, long id, string text)
		{
			// Same pattern for cadastral blocks, with entries typed as block numbers and stored
			// under icfileVellenixlBlocks.
			EditParentNumber editParentNumber = new EditParentNumber(euDataType.dtVellenixlBlock, 0);
			editParentNumber.Init(curObject.Id, ALLICFileType.icfileVellenixlBlocks, curbEdit, false);
			editParentNumber.ShowDialog();
			ucCadBlocks.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.icfileVellenixlBlocks));
		}
		private void CheckData(Boolean bChanged)
		{
			Boolean bFlag = true;
			// The number type is set before validation, so ucZUNumber.GetOK checks it under the
			// rule that matches the current File state.
			if (curObject.File != null)
			{
				ucZUNumber.ucDataType = euDataType.dtVellenixlNumber;
			}
			else
			{
				ucZUNumber.ucDataType = euDataType.dtText;
			}
			// The single & evaluates GetOK on every control instead of stopping at the first
			// failure; Save is enabled only if all of them pass, hidden controls included.
			bFlag = ucZUNumber.GetOK() & ucMinDown.GetOK() & ucMaxUp.GetOK()
				& ucNoteZON.GetOK() & ucSquareCorrected.GetOK()
				& ucOldNumber.GetOK() & ucParentNumber.GetOK()
				& ucCadBlocks.GetOK() & ucAxes.GetOK()
				& ucFloors.GetOK() & ucUnFloors.GetOK()
				& ucAssignation.GetOK() & ucAddr.GetOK() & ucName.GetOK()
				& ucAddrDate.GetOK() & ucVid.GetOK() & ucOther.GetOK() & ucYearBuilt.GetOK() & ucYearUsed.GetOK()
				& ucWall.GetOK() & ucKeyParam.GetOK() & ucDegreeReadiness.GetOK()
				& ucVellenixlNumberFlat.GetOK() & ucBuildAdress.GetOK();
			btSave.Enabled = bFlag;
			// Cancel and the change flag both follow the argument: true after user edits, false
			// after a load.
			btCancel.Enabled = bDataChanged = bChanged;
		}
		private void btSave_Click(object sender, EventArgs e)
		{
			// Nothing below runs if the save fails, so the user's edits stay on the page.
			if (((IALLDataChange)this).SaveData())
			{
				RefreshControlMode();
				// The parent must be a ctrlTabPage; the host reshows the parent file's pages, and
				// the tab is refreshed with the "ObjectBTopButtons" key.
				ctrlTabPage ctrlTab = (ctrlTabPage)this.Parent;
				((IALLMainForm)(ctrlTab.TopLevelControl)).ShowPropPages(curObject.FileParent);
				ctrlTab.RefreshControl<ALLObjectInfoItem>(curObject, "ObjectBTopButtons", false);
				btCancel.Enabled = btSave.Enabled = false;
			}
		}
		private void btCancel_Click(object sender, EventArgs e)
		{
			// Cancelling reloads every field from curObject, dropping unsaved edits, and reapplies
			// the edit mode.
			FillReqDB();
			RefreshControlMode();
		}
		/// <summary>
		/// Attached to plYear's Resize in the designer: the left-docked field keeps half the panel
		/// and the filled one takes the rest, e.g. a 794-pixel panel gives 397 each.
		/// </summary>
		private void panel3_Resize(object sender, EventArgs e)
		{
			ucYearBuilt.Width = plYear.Width / 2;
		}

		/// <summary>
		/// Attached to plFloor's Resize; same halving for the floor fields.
		/// </summary>
		private void panel4_Resize(object sender, EventArgs e)
		{
			ucFloors.Width = plFloor.Width / 2;
		}

		private void ucWall_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			// The wall material picker returns a code string; the field shows the dictionary text
			// for it through GetValuesByCode and keeps the code for SaveData.
			EditDictList editDict = new EditDictList();
			editDict.Init(code, dictWallCode, curbEdit);
			if (editDict.ShowDialog() == DialogResult.OK)
			{
				ucWall.ucTextValue = ((recArrayCODE)dictWallCode).GetValuesByCode(editDict.GetValueCode());
				ucWall.ucCODE = editDict.GetValueCode();
				CheckData(true);
			}
		}

		private void ucKeyParam_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			// The characteristics picker works the same way with the key-parameter dictionary,
			// decoded through GetValuesByCodeValues; the code becomes the first part of the packed
			// value in SaveData.
			EditDictValueList editDictValue = new EditDictValueList();
			editDictValue.Init(code, dictKey, curbEdit);
			if (editDictValue.ShowDialog() == DialogResult.OK)
			{
				ucKeyParam.ucTextValue = ((recArrayCODE)dictKey).GetValuesByCodeValues(editDictValue.GetValueCode());
				ucKeyParam.ucCODE = editDictValue.GetValueCode();
				CheckData(true);
			}
		}

		private void ucOldNumbersOKS_TextSprChangedEvent(object sender, long id, string text)
		{
			// Previously assigned numbers of the enclosing object are kept under icfileOKSflat and
			// reread after the dialog.
			EditOldNumber editOldNumber = new EditOldNumber(0);
			editOldNumber.Init(curObject.Id, ALLICFileType.icfileOKSflat, curbEdit, true);
			editOldNumber.ShowDialog();
			ucOldNumbersOKS.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.icfileOKSflat));
		}

		private void ucVellenixlNumberOKS_TextSprChangedEvent(object sender, long id, string text)
		{
			// Numbers of the enclosing real-estate object use icfileOKSrealestate; the field is
			// reread after the dialog.
			EditParentNumber editParentNumber = new EditParentNumber(euDataType.dtVellenixlNumber, 0);
			editParentNumber.Init(curObject.Id, ALLICFileType.icfileOKSrealestate, curbEdit, false);
			editParentNumber.ShowDialog();
			ucVellenixlNumberOKS.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.icfileOKSrealestate));
		}

		private void ucVellenixlNumberFlat_TextSprChangedEvent(object sender, long id, string text)
		{
			// The number of the flat containing the room is kept under icfileOKSflat with
			// number-typed entries.
			EditParentNumber editParentNumber = new EditParentNumber(euDataType.dtVellenixlNumber, 0);
			editParentNumber.Init(curObject.Id, ALLICFileType.icfileOKSflat, curbEdit, false);
			editParentNumber.ShowDialog();
			ucVellenixlNumberFlat.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.icfileOKSflat));
		}

		private void ucBuildAdress_TextSprClearEvent(object sender)
		{
			ucBuildAdress.ucTextValue = string.Empty;
			ucBuildAdress.ucCODE = string.Empty;
			CheckData(true);
		}

		private void ucBuildAdress_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			// Unlike ucAddr, the dialog starts from the code passed by the event, and the result
			// is kept only in the control, whose ucCODE SaveData sends.
			_EditObjectPlaceDlg dlg = new _EditObjectPlaceDlg();
			dlg.Text = "Редактирование адреса ориентира";
			if (curObject.Id != Int32.MinValue)
			{
				dlg.refKLADR1.Init(code);
			}
			else
			{
				dlg.refKLADR1.Init(SetupParams.GetValue("cAddress", true));
			}
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				String sAdress = dlg.refKLADR1.GetAddress();
				this.ucBuildAdress.ucTextValue = refKLADR.GetAdressView(sAdress);
				this.ucBuildAdress.ucCODE = sAdress;
				CheckData(true);
			}
		}

		/// <summary>
		/// Changes inside the position block re-validate the page and mark it changed, like any
		/// other field.
		/// </summary>
		private void refPositionInObject1_DataChangedEvent(object sender, bool checkdata, EventArgs e)
		{
			CheckData(true);
		}
		private void ucAssignationConstruction_TextSprChangedEvent(object sender, long id, string text)
		{
			// The shared selection dialog supplies a name that is stored as the field text;
			// SaveData later sends this text as the assignation code for objectCY and fileCMCOKS
			// objects.
			if (RegDialogs.SelAssignation.ShowDialog() == DialogResult.OK)
			{
				ucAssignationConstruction.ucTextValue = RegDialogs.SelAssignation.AssignationName;
				CheckData(true);
			}
		}	
	}
}
