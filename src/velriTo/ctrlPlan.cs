/*
 * Edits one land-planning object in a WinForms page. RefreshPage stores the object, FillReqDB
 * copies its stored values into the controls and picks the visible groups from the parent file's
 * target code and the zone code, and RefreshControlMode then sets read-only state from CanEdit.
 * Every edit handler ends in CheckData, which keeps the Save and Cancel buttons and the
 * bDataChanged flag in step. SaveData passes the field values to curObject.Save and, when that
 * succeeds, rewrites three kinds of AllOldNumber records keyed by the object's Id. The cKLADRAddr
 * field is shared by the address dialog, the clear handlers, FillReqDB and SaveData.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using alvaVel;
using kiCommonType;
using xmlControl;
using aldeLia;

namespace velriTo
{
	/// <summary>
	/// Property page for a land-planning object. It shows boundary, zone or coastline fields
	/// according to the parent file's target code, and saves them through curObject.Save plus
	/// separate records for restrictions and rights.
	/// </summary>
	public class ctrlPlan : UserControl,IALLPropPage<ALLObjectInfoItem>,IALLDataChange
	{
		private System.Windows.Forms.Button btPoints;
		private System.Windows.Forms.Button btParts;
		private System.Windows.Forms.Button btRights;
		private System.Windows.Forms.Button btCommon;
		private System.Windows.Forms.Button btStructure;
		private System.Windows.Forms.Button btSegments;
		private System.Windows.Forms.Panel pCmnInfo;
		private System.Windows.Forms.GroupBox grZone;
		private System.Windows.Forms.Panel panBtn;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btSave;
		private ToolTip ttObj;
		private ToolTip ttPrevNum;
		private Panel panel1;
		private ucTextSprCODE ucBoundAdress;
		private ucTextSprCODE ucZoneCode;
		private GroupBox groupBox1;	
		private GroupBox grBound;
		private ucText ucAllNumber;
		private Panel pnVidBound;
		private RadioButton rbLocality;
		private RadioButton rbMunicipal;
		private RadioButton rbSubject;
		private Panel panel4;
		private ucTextSprCODE ucBoundSubject2;
		private ucTextSprCODE ucBoundSubject1;
    private Panel panel6;
    private ucText ucZoneVellenixlDistrict;
    private ucTextCalc ucZoneSquare;
    private refTerritorialZone refTerZone;
    private ucTextCalc ucZoneError;
    private GroupBox refSpecZone;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private ucTextSprCODE ucZoneAddress;
    private ucMemoSpr ucAllDescription;
    private Panel panel3;
    private ucText ucZoneCodeDoc;
    private ucText ucZoneAutority;
    private Panel panel2;
    private Panel panel5;
    private refTerritorialKult refTerritorialKult1;
    private GroupBox gbCoastline;
    private ucText ucCoastKR;
    private ucTextSprCODE ucCoastType;
    private ucText ucCoastName;
    private ucMemoSpr ucZoneNote;
    private ucMemoSpr ucZoneOther;
    private ucMemoSpr ucZoneProtected;
    private ucMemoSpr ucZoneRestrict;
    private Panel panel7;
    private ucText ucUchNumber;
    private ucTextSprCODE ucSystemCoord;
    private ucTextSprCODE ucTypeBoundary;
    private ucText ucZoneIndex;
    private ucText ucBoundKR;
    private GroupBox refPublicEasement;
    private ucTextSprCODE ucEasementPurpose;
    private ucTextSpr ucEasementHolder;
    private ucMemoSpr ucEasementOther;
    private Panel panel8;
    private ucText ucEasementDeal;
    private ucText ucEasementEnd;
    private CheckBox ucEasementIndefinitely;
    private ucText ucEasementStart;
    private GroupBox refReservation;
    private ucMemoSpr ucReservPurpose;
    private ucMemoSpr ucReservRight;
    private Panel panel9;
    private ucText ucReservDuration;
    private ucText ucReservStop;
    private ucText ucReservStart;
    /// <summary>
    /// Set only in RefreshPage and read by nearly every other method, including the save path and
    /// most dialogs.
    /// </summary>
    private ALLObjectInfoItem curObject;
		/// <summary>
		/// Cached result of CanEdit from the last RefreshControlMode. rbSubject_CheckedChanged also
		/// reads it, so on the very first load the radio-button changes in FillReqDB still see the
		/// initial false, and RefreshControlMode corrects the read-only state afterwards.
		/// </summary>
		private bool curbEdit=false;
    /// <summary>
    /// Written through CheckData, SaveData and CancelDataChange; IsDataChanged reports it, and the
    /// sub-panel handler passes it back into CheckData unchanged.
    /// </summary>
    private bool bDataChanged;
    /// <summary>
    /// Loaded from oksAddress, replaced by the address dialog, cleared by the address and subject
    /// clear handlers, and reassigned by SaveData from a different control for each target group
    /// before it is passed to Save.
    /// </summary>
    private string cKLADRAddr;
    /// <summary>
    /// Region lookup rebuilt on every FillReqDB. The loaded subject codes are turned into names
    /// through it, and both subject pickers use this same instance as their list.
    /// </summary>
    private recArrayCODE recRegion;
		private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// These three lookups are recreated on each load; the zone, boundary-type and coast pickers
    /// open the instances created by the most recent FillReqDB.
    /// </summary>
    private dictVidZone dictZone;
    private dictBoundaryType dictTypeBoundary;
    private dictCoastType dictCoast;

		/// <summary>
		/// Builds and docks the controls only; no object is shown until RefreshPage is called.
		/// </summary>
		public ctrlPlan()
		{
      InitializeComponent();
      this.Dock = DockStyle.Fill;
      AutoScroll = false;
      bDataChanged = false;
      cKLADRAddr = string.Empty;
      // The context menu is hidden on these memo fields.
      ucZoneProtected.ucVisibleMenu = ucZoneRestrict.ucVisibleMenu=ucZoneOther.ucVisibleMenu = ucZoneNote.ucVisibleMenu = ucAllDescription.ucVisibleMenu = false;
    }

		/// <summary>
		/// Enables Save only when every listed field is valid, and records whether the page now
		/// holds unsaved changes.
		/// </summary>
		private void CheckData(bool bChanged)
		{
      bool bAllOK = true;
      // ucTypeBoundary is the only field in this list that the designer creates with ucNullable
      // false; FillReqDB makes ucCoastKR and ucCoastType non-nullable for 501/502 targets.
      bAllOK =   ucAllNumber.GetOK() && ucUchNumber.GetOK() &&
                 ucCoastType.GetOK() && ucCoastKR.GetOK() && ucBoundKR.GetOK() && 
                 ucTypeBoundary.GetOK() &&  ucEasementDeal.GetOK() && ucEasementEnd.GetOK() &&
                 ucEasementHolder.GetOK() && ucEasementOther.GetOK() && ucEasementPurpose.GetOK() &&
                 ucEasementStart.GetOK() && ucZoneVellenixlDistrict.GetOK() && 
                 ucReservDuration.GetOK() && ucReservPurpose.GetOK() && ucReservRight.GetOK() &&
                 ucReservStart.GetOK() && ucReservStop.GetOK();
      // Only the fields listed above can block saving. Fields outside the list, such as authority,
      // index, zone code and address, never disable Save.
      btSave.Enabled = bAllOK;
      // CheckData(false) disables Cancel and clears the changed flag; CheckData(true) marks the
      // page changed.
      btCancel.Enabled = bDataChanged = bChanged;
		}

    #region IALLPropPage member

    /// <summary>
    /// Returns whatever RefreshPage last stored, which is null before the first call.
    /// </summary>
    ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
    {
      get { return curObject; }
    }

    void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
    {
      // Loading comes before the mode refresh, because the mode depends on the radio button state
      // set during loading.
      curObject = oii;
      FillReqDB();
      RefreshControlMode();
    }

    #endregion

    #region IALLProperty member
    /// <summary>
    /// True from the first edit until a successful save, a cancel or a reload.
    /// </summary>
    bool IALLDataChange.IsDataChanged()
    {
        return bDataChanged;
    }

    bool IALLDataChange.IsDataComplete()
    {
        // This mirrors the Save button, so it reports false right after loading, even for valid
        // data.
        return btSave.Enabled;
    }

    /// <summary>
    /// Save succeeds or fails as a whole before any AllOldNumber record is touched, so a false
    /// result leaves all three record kinds as they were. This method does not change the buttons;
    /// btSave_Click disables them after a true result.
    /// </summary>
    bool IALLDataChange.SaveData()
    {
      // The "01", "02" and "03" codes are the same values FillReqDB reads from kpBoundType to pick
      // the radio button.
      string cVidReg = "01";
      if (rbMunicipal.Checked )
        cVidReg = "02"; // Ведение муниципального образования
      if (rbLocality.Checked)
        cVidReg = "03";
      // These are the values passed for every target outside 501/502 and 203/204/303/304. The
      // coordinate system text is never replaced by the branches below.
      string cKadastrRayon = ucZoneAutority.ucTextValue;
      string cSystemCoord = ucSystemCoord.ucTextValue;
      string cIndex = ucZoneIndex.ucTextValue;
      // Coastline and boundary targets reuse the district, index and address arguments of Save for
      // their own fields. Which control feeds each argument therefore depends on the target code.
      if (curObject.FileParent.flTargetCode == "501" || curObject.FileParent.flTargetCode == "502")
      {
        cKadastrRayon = ucCoastKR.ucTextValue;
        // The coast type goes in as its dictionary code, not its display text.
        cIndex = ucCoastType.ucCODE;
        cKLADRAddr = ucCoastName.ucTextValue;
      }
      else if (curObject.FileParent.flTargetCode == "203" || curObject.FileParent.flTargetCode == "204" ||
        curObject.FileParent.flTargetCode == "303" || curObject.FileParent.flTargetCode == "304")
      {
        // Codes, not display text, are passed. FillReqDB rebuilds the names from recRegion when
        // the object is loaded again.
        cKadastrRayon = ucBoundSubject2.ucCODE;
        cIndex = ucBoundSubject1.ucCODE;
        cKLADRAddr = ucBoundAdress.ucCODE;
      }
      else
      {
        // For zone and other targets only the address code changes; the district and index stay as
        // set from the zone controls above.
        cKLADRAddr = ucZoneAddress.ucCODE;
      }
      // Int32.MinValue and double.MinValue fill the arguments this page does not edit.
      if (curObject.Save(curObject.zuOperation, ucAllNumber.ucTextValue,
        ucZoneVellenixlDistrict.ucTextValue,
        cVidReg, ucZoneSquare.ucDoubleValueNull, double.MinValue, ucZoneError.ucDoubleValueNull,false,
        ucAllDescription.ucTextValue, ucZoneOther.ucTextValue,
        cKadastrRayon,
        cSystemCoord,
        cKLADRAddr,
        Int32.MinValue, // Номер документа
        ucZoneCode.ucCODE, // код зоны
        Int32.MinValue,
        cIndex,
        ucZoneCodeDoc.ucTextValue, // Вид зоны по документу
        Int32.MinValue,
        double.MinValue,
        double.MinValue,
        ucZoneNote.ucTextValue,
        curObject.zuParentId, ALLObjectType.okPlanRaion,ucUchNumber.ucTextValue,
        ucTypeBoundary.ucCODE,ucBoundKR.ucTextValue))
      {
        // Each record kind is replaced by deleting every existing record and then adding one.
        // Protected holds ucZoneRestrict and Object holds ucZoneProtected; FillReqDB reads them
        // back with the same crossed pairing, so the two places must change together.
        AllOldNumber[] oldNumberProtected = AllOldNumber.GetOldNumber((curObject as ALLBaseInfoItem).Id, ALLICFileType.Protected);
        // A new record is added even when its memo is empty, so a save always leaves exactly one
        // record of this kind.
        foreach (AllOldNumber on in oldNumberProtected) on.Del();
        // The two empty strings and DateTime.MinValue fill record slots this page does not edit;
        // FillReqDB reads the text back from each record's Organ.
        AllOldNumber.Add((curObject as ALLBaseInfoItem).Id, string.Empty, string.Empty, ALLICFileType.Protected, DateTime.MinValue, ucZoneRestrict.ucTextValue);

        AllOldNumber[] oldNumberObject = AllOldNumber.GetOldNumber((curObject as ALLBaseInfoItem).Id, ALLICFileType.Object);
        foreach (AllOldNumber on in oldNumberObject) on.Del();
        AllOldNumber.Add((curObject as ALLBaseInfoItem).Id, string.Empty, string.Empty, ALLICFileType.Object, DateTime.MinValue, ucZoneProtected.ucTextValue);

        AllOldNumber[] oldNumberZU = AllOldNumber.GetOldNumber((curObject as ALLBaseInfoItem).Id, ALLICFileType.Right);
        // The Right records are deleted whatever the zone code is, because exactly one of the two
        // layouts below is always added.
        foreach (AllOldNumber on in oldNumberZU) on.Del();
        // The reservation layout fills the subject slot with a fixed -1 and the indefinitely slot
        // with a fixed "0", so it parses with the same seven positions as the easement layout.
        if (ucZoneCode.ucCODE == "218020040002")
        {
          // Example: purpose "A", both dates empty, duration "5" and right "B" give
          // "A|-1|||5|0|B", which FillReqDB parses as subject -1, empty dates, period "5", not
          // indefinite and other "B".
          AllOldNumber.Add((curObject as ALLBaseInfoItem).Id, string.Empty, string.Empty, ALLICFileType.Right,
                  DateTime.MinValue, ucReservPurpose.ucTextValue + "|-1|" + ucReservStart.ucTextValue + "|" + 
                  ucReservStop.ucTextValue + "|" + ucReservDuration.ucTextValue + "|0|" + ucReservRight.ucTextValue);
        }
        else
        {
          // Easement layout: the holder id goes into slot 2 and the checkbox becomes "1" or "0";
          // on load, only "1" reads back as checked.
          AllOldNumber.Add((curObject as ALLBaseInfoItem).Id, string.Empty, string.Empty, ALLICFileType.Right,
            DateTime.MinValue, ucEasementPurpose.ucCODE + "|" + ucEasementHolder.ucValue.ToString() + "|" +
            ucEasementStart.ucTextValue + "|" + ucEasementEnd.ucTextValue + "|" + ucEasementDeal.ucTextValue + 
            "|" + (ucEasementIndefinitely.Checked ? "1" : "0") + "|" + ucEasementOther.ucTextValue);
        }
        // The changed flag is cleared only when Save succeeds; on failure the page keeps its edits
        // and stays marked as changed.
        bDataChanged = false;
        return true;
      }
      else
        return false;
    }

    /// <summary>
    /// Only clears the flag. The fields keep their edited values and the buttons are left alone,
    /// unlike btCancel_Click, which reloads everything from curObject.
    /// </summary>
    void IALLDataChange.CancelDataChange()
    {
        bDataChanged = false;
    }

    string IALLDataChange.GetDataPageName()
    {
        // Page name used in prompts about unsaved data.
        return "реквизитов объекта " + curObject.zuVellenixlNumber;
    }
    #endregion IALLProperty member

		#region FillReqDB - Заполнение реквизитов						

		/// <summary>
		/// Fills every control from curObject and sets panel visibility in three passes: by target
		/// code, then by zone code for saved objects, then a final target-code override. It ends
		/// with CheckData(false) and a disabled Save.
		/// </summary>
		private void FillReqDB()
		{
      // The lookups are created before any field is filled, because the loaded codes are turned
      // into display text through them below.
      dictTypeBoundary = new dictBoundaryType();
      dictZone = new dictVidZone();
      dictCoast = new dictCoastType();
      recRegion = MSSQLConnections.KLADR.FillRegionRec();
      // Nullability is reset on every load because the page is reused for other objects. Only
      // coastline targets make these two fields required.
      ucCoastKR.ucNullable = true;
      ucCoastType.ucNullable = true;
      // There are three target groups. 501/502 show only the coastline group, 201/202/301/302 show
      // the zone group with its territorial and special panels, and every other code shows the
      // boundary group.
      if (curObject.FileParent.flTargetCode == "501" || curObject.FileParent.flTargetCode == "502")
      {
        ucCoastKR.ucNullable = false;
        ucCoastType.ucNullable = false;
        grBound.Visible = false;
        grZone.Visible = false;
        refTerZone.Visible = false;
        refSpecZone.Visible = false;
        refPublicEasement.Visible = false;
        refReservation.Visible = false;
        gbCoastline.Visible = true;
      }
      else if (curObject.FileParent.flTargetCode == "201" || curObject.FileParent.flTargetCode == "202" ||
        curObject.FileParent.flTargetCode == "301" || curObject.FileParent.flTargetCode == "302")
      {
        // This branch does not touch the easement and reservation panels. For a saved object the
        // zone-code pass below sets them; for a new one they keep the state they had before.
        grBound.Visible = false;
        grZone.Visible = true;
        refTerZone.Visible = true;
        refSpecZone.Visible = true;
        gbCoastline.Visible = false;
      }
      else
      {
        // Every target not listed above, including 203/204/303/304, lands here.
        grBound.Visible = true;
        grZone.Visible = false;
        refTerZone.Visible = false;
        refSpecZone.Visible = false;
        gbCoastline.Visible = false;
      }
      // The label and data type are reset first; only zone code 218020040001 switches them to the
      // vellenixl quarter.
      ucZoneVellenixlDistrict.ucTextLabel = "Кадастровый район";
      ucZoneVellenixlDistrict.ucDataType = euDataType.ControlCadasterRegion;
      // A new object starts with every field empty, the detail panels hidden, and a border between
      // subjects selected.
      if ((curObject as ALLBaseInfoItem).New)
      {
        cKLADRAddr = string.Empty;
        ucAllDescription.ucTextValue = string.Empty;
        ucAllNumber.ucTextValue = string.Empty;
        ucUchNumber.ucTextValue = string.Empty;
        ucBoundAdress.ucTextValue = string.Empty;
        ucBoundAdress.ucCODE = string.Empty;
        ucBoundAdress.ucDOC = string.Empty;
        ucBoundAdress.ucDOCId = Int32.MinValue;
        ucBoundSubject1.ucTextValue = string.Empty;
        ucBoundSubject1.ucCODE = string.Empty;
        ucBoundSubject1.ucDOC = string.Empty;
        ucBoundSubject1.ucDOCId = Int32.MinValue;
        ucBoundSubject2.ucTextValue = string.Empty;
        ucBoundSubject2.ucCODE = string.Empty;
        ucBoundSubject2.ucDOC = string.Empty;
        ucBoundSubject2.ucDOCId = Int32.MinValue;
        ucSystemCoord.ucTextValue = string.Empty;
        ucZoneAutority.ucTextValue = string.Empty;
        ucZoneVellenixlDistrict.ucTextValue = string.Empty;
        ucZoneCode.ucTextValue = string.Empty;
        ucZoneCode.ucCODE = string.Empty;
        ucZoneCodeDoc.ucTextValue = string.Empty;
        ucTypeBoundary.ucTextValue = string.Empty;
        ucTypeBoundary.ucCODE = string.Empty;
        ucBoundKR.ucTextValue = string.Empty;
        ucZoneIndex.ucTextValue = string.Empty;
        ucZoneNote.ucTextValue = string.Empty;
        ucZoneOther.ucTextValue = string.Empty;
        // double.MinValue is the empty-number marker, the same value SaveData passes for numeric
        // arguments this page does not edit.
        ucZoneSquare.ucDoubleValue = double.MinValue;
        ucZoneError.ucDoubleValue = double.MinValue;
        ucZoneAddress.ucTextValue = string.Empty;
        ucZoneAddress.ucCODE = string.Empty;
        ucZoneAddress.ucDOC = string.Empty;
        ucZoneAddress.ucDOCId = Int32.MinValue;
        ucZoneRestrict.ucTextValue = string.Empty;
        ucZoneProtected.ucTextValue = string.Empty;
        ucCoastKR.ucTextValue = string.Empty;
        ucCoastName.ucTextValue = string.Empty;
        ucCoastType.ucTextValue = string.Empty;
        ucCoastType.ucCODE = string.Empty;

        ucEasementPurpose.ucTextValue = string.Empty;
        ucEasementPurpose.ucCODE = string.Empty;
        ucEasementHolder.ucTextValue = string.Empty;
        // -1 means no holder, matching the default subject used when a Right record is parsed.
        ucEasementHolder.ucValue = -1;
        // DateTime.MinValue is the empty date, the same value that a blank date field in a Right
        // record loads as.
        ucEasementStart.ucDateValue = DateTime.MinValue;
        ucEasementEnd.ucDateValue = DateTime.MinValue;
        ucEasementDeal.ucTextValue = string.Empty;
        ucEasementOther.ucTextValue = string.Empty;
        ucEasementIndefinitely.Checked = false;
        
        ucReservStart.ucDateValue = DateTime.MinValue;
        ucReservStop.ucDateValue = DateTime.MinValue;
        ucReservDuration.ucTextValue = string.Empty;
        ucReservPurpose.ucTextValue = string.Empty;
        ucReservRight.ucTextValue = string.Empty;

        refTerZone.Visible = false;
        refSpecZone.Visible = false;
        // If this changes the selection, rbSubject_CheckedChanged runs and calls CheckData(true).
        rbSubject.Checked = true;
      }
      else
      {
        // The address code is kept apart from the controls because coastline targets store the
        // water body name in this same slot.
        cKLADRAddr = curObject.oksAddress;
        // Setting a radio button fires rbSubject_CheckedChanged, which clears either the address
        // or the subject fields. That is why the buttons are set here, before the subject and
        // address values below are loaded; reversing the order would wipe the loaded values.
        if (curObject.kpBoundType == "01") rbSubject.Checked = true;
        // If kpBoundType matches none of the three codes, the radio buttons keep the previous
        // object's selection.
        if (curObject.kpBoundType == "02") rbMunicipal.Checked = true;
        if (curObject.kpBoundType == "03") rbLocality.Checked = true;
        if (curObject.FileParent.flTargetCode == "501" || curObject.FileParent.flTargetCode == "502")
        {
          ucCoastKR.ucTextValue = curObject.kpCoastKR;
          ucCoastName.ucTextValue = curObject.kpCoastName;
          // The code is kept in ucCODE and only turned into text here; SaveData writes the code
          // back.
          ucCoastType.ucTextValue = dictCoast.GetValueByCode(curObject.kpCoastType);
          ucCoastType.ucCODE = curObject.kpCoastType;
        }
        else
        {
          // Emptied so the hidden coastline controls hold nothing from the previous object when
          // CheckData checks them.
          ucCoastKR.ucTextValue = string.Empty;
          ucCoastName.ucTextValue = string.Empty;
          ucCoastType.ucTextValue = string.Empty;
          ucCoastType.ucCODE = string.Empty;
        }
        ucAllDescription.ucTextValue = curObject.kpDescription;
        ucAllNumber.ucTextValue = curObject.kpNumber;
        ucUchNumber.ucTextValue = curObject.kpUchNumber;
        // Both address controls show the same stored view text but keep separate codes.
        ucBoundAdress.ucTextValue = curObject.kpAddressView;
        ucBoundAdress.ucCODE = curObject.kpBoundAdress;
        ucBoundAdress.ucDOC = string.Empty;
        ucBoundAdress.ucDOCId = Int32.MinValue;
        // Subject names are not stored with the object; they are looked up by code in recRegion on
        // every load.
        ucBoundSubject1.ucTextValue = recRegion.GetValueByCode(curObject.kpBoundSubject1);
        ucBoundSubject1.ucCODE = curObject.kpBoundSubject1;
        ucBoundSubject1.ucDOC = string.Empty;
        ucBoundSubject1.ucDOCId = Int32.MinValue;
        ucBoundSubject2.ucTextValue = recRegion.GetValueByCode(curObject.kpBoundSubject2);
        ucBoundSubject2.ucCODE = curObject.kpBoundSubject2;
        ucBoundSubject2.ucDOC = string.Empty;
        ucBoundSubject2.ucDOCId = Int32.MinValue;
        ucSystemCoord.ucTextValue = curObject.kpSystemCoord;
        ucZoneAutority.ucTextValue = curObject.kpZoneAutority;
        ucZoneVellenixlDistrict.ucTextValue = curObject.kpZoneVellenixlDistrict;
        ucZoneCode.ucTextValue = dictZone.GetValueByCode(curObject.kpZoneCode);
        ucZoneCode.ucCODE = curObject.kpZoneCode;
        ucTypeBoundary.ucTextValue = dictTypeBoundary.GetValueByCode(curObject.kpTypeBoundary);
        ucTypeBoundary.ucCODE = curObject.kpTypeBoundary;
        ucBoundKR.ucTextValue = curObject.kpBoundKR;
        ucZoneCodeDoc.ucTextValue = curObject.kpZoneCodeDoc;
        ucZoneIndex.ucTextValue = curObject.kpZoneIndex;
        ucZoneNote.ucTextValue = curObject.kpZoneNote;
        ucZoneOther.ucTextValue = curObject.kpZoneOther;
        // kpSquare may be double.MinValue, the same empty marker that
        // ucZoneError_TextSprChangedEvent tests.
        ucZoneSquare.ucDoubleValue = curObject.kpSquare;
        ucZoneError.ucDoubleValue = curObject.kpError;
        ucZoneAddress.ucTextValue = curObject.kpAddressView;
        ucZoneAddress.ucCODE = curObject.kpZoneAddress;
        ucZoneAddress.ucDOC = string.Empty;
        ucZoneAddress.ucDOCId = Int32.MinValue;
        // Cleared before the loops, so an object with no records of these kinds shows empty memos
        // instead of the previous object's text.
        ucZoneRestrict.ucTextValue = string.Empty;
        ucZoneProtected.ucTextValue = string.Empty;
        AllOldNumber[] oldNumberProtected = AllOldNumber.GetOldNumber((curObject as ALLBaseInfoItem).Id, ALLICFileType.Protected);
        // If several records exist, the last one's Organ wins, the same rule used for the Right
        // records below.
        foreach (AllOldNumber on in oldNumberProtected)
          ucZoneRestrict.ucTextValue = on.Organ;
        AllOldNumber[] oldNumberObject = AllOldNumber.GetOldNumber((curObject as ALLBaseInfoItem).Id, ALLICFileType.Object);
        foreach (AllOldNumber on in oldNumberObject)
          ucZoneProtected.ucTextValue = on.Organ;
        string oldNumber = string.Empty;
        AllOldNumber[] oldNumberZU = AllOldNumber.GetOldNumber((curObject as ALLBaseInfoItem).Id, ALLICFileType.Right);
        // Only the last record's Organ is kept. SaveData deletes all Right records and adds
        // exactly one, so normally there is just one.
        foreach (AllOldNumber on in oldNumberZU)
          oldNumber = on.Organ;

        // The Right record is seven '|'-separated fields read by position:
        // purpose|subject|start|end|period|indefinitely|other. This order must match the two
        // layouts written in SaveData. Split always returns at least one element, so an empty
        // record gives an empty purpose and leaves every other value at its default.
        string[] parts = oldNumber.Split(new char[]{'|'});
        string cPurpose = string.Empty;
        // These defaults equal the new-object values, so a missing or empty field loads the same
        // way as a blank one.
        int nSubject = -1;
        DateTime dtStart=DateTime.MinValue, dtEnd=DateTime.MinValue;
        string cPeriod = string.Empty;
        bool bIndefinitely = false;
        string cOther = string.Empty;
        // Always true, because Split never returns an empty array.
        if (parts.Length > 0)
        {
          cPurpose = parts[0];
        }
        if (parts.Length > 1)
        {
          // An empty field keeps its default of -1 or DateTime.MinValue. Non-empty text that is
          // not a number or date throws.
          if (parts[1] != string.Empty)
            nSubject = Convert.ToInt32(parts[1]);
        }
        if (parts.Length > 2)
        {
          if (parts[2] != string.Empty)
            dtStart = Convert.ToDateTime(parts[2]);
        }
        if (parts.Length > 3)
        {
          if (parts[3] != string.Empty)
            dtEnd = Convert.ToDateTime(parts[3]);
        }
        if (parts.Length > 4)
        {
          cPeriod = parts[4];
        }
        if (parts.Length > 5)
        {
          bIndefinitely = (parts[5] == "1");
        }
        if (parts.Length > 6)
        {
          cOther = parts[6];
        }
        // A new dictVidEasement is built here instead of being kept in a field; the purpose picker
        // does the same.
        ucEasementPurpose.ucTextValue = (new dictVidEasement()).GetValueByCode(cPurpose);
        ucEasementPurpose.ucCODE = cPurpose;
        // With no stored holder, nSubject stays -1 and is passed on as it is.
        ucEasementHolder.ucTextValue = itSubjectItem.GetSubjectName(nSubject);
        ucEasementHolder.ucValue = nSubject;
        ucEasementStart.ucDateValue = dtStart;
        ucEasementEnd.ucDateValue = dtEnd;
        ucEasementDeal.ucTextValue = cPeriod;
        ucEasementIndefinitely.Checked = bIndefinitely;
        ucEasementOther.ucTextValue = cOther;
        // The same parsed values fill both the easement and the reservation fields. Which panel is
        // visible, and which set SaveData writes back, depends only on the zone code.
        ucReservStart.ucDateValue = dtStart;
        ucReservStop.ucDateValue = dtEnd;
        ucReservDuration.ucTextValue = cPeriod;
        ucReservPurpose.ucTextValue = cPurpose;
        ucReservRight.ucTextValue = cOther;
        // An empty code hides every detail panel; the chain below then reaches its final else and
        // hides them again.
        if (ucZoneCode.ucCODE == string.Empty)
        {
          refReservation.Visible = false;
          refPublicEasement.Visible = false;
          refTerZone.Visible = false;
          refSpecZone.Visible = false;
        }

        // The two exact codes must be tested before the Contains checks. 218020040001 also
        // contains "21802", so moving it lower would show the special-zone panel instead of the
        // easement panel.
        if (ucZoneCode.ucCODE == "218020040001")
        {
          refSpecZone.Visible = false;
          refTerZone.Visible = false;
          refReservation.Visible = false;
          refPublicEasement.Visible = true;
          // Dock Fill lets the shown panel take the space in pCmnInfo that the top-docked groups
          // leave free.
          refPublicEasement.Dock = DockStyle.Fill;
          ucZoneVellenixlDistrict.ucTextLabel = "Кадастровый квартал";
          ucZoneVellenixlDistrict.ucDataType = euDataType.dtVellenixlBlock;
        }
        else if (ucZoneCode.ucCODE == "218020040002")
        {
          refSpecZone.Visible = false;
          refTerZone.Visible = false;
          refPublicEasement.Visible = false;
          refReservation.Visible = true;
          refReservation.Dock = DockStyle.Fill;
        }
        else if (ucZoneCode.ucCODE.Contains("21801"))
        {
          refSpecZone.Visible = false;
          refReservation.Visible = false;
          refPublicEasement.Visible = false;
          refTerZone.Visible = true;
          refTerZone.Dock = DockStyle.Fill;
        }
        else if (ucZoneCode.ucCODE.Contains("21802"))
        {
          refReservation.Visible = false;
          refPublicEasement.Visible = false;
          refTerZone.Visible = false;
          refSpecZone.Visible = true;
          refSpecZone.Dock = DockStyle.Fill;
        }
        else if (ucZoneCode.ucCODE.Contains("21803"))
        {
          refReservation.Visible = false;
          refPublicEasement.Visible = false;
          refTerZone.Visible = false;
          refSpecZone.Visible = true;
          refSpecZone.Dock = DockStyle.Fill;
        }
        else if (ucZoneCode.ucCODE.Contains("21804"))
        {
          refPublicEasement.Visible = false;
          refReservation.Visible = false;
          refTerZone.Visible = false;
          refSpecZone.Visible = true;
          refSpecZone.Dock = DockStyle.Fill;
        }
        else
        {
          refTerZone.Visible = false;
          refSpecZone.Visible = false;
          refPublicEasement.Visible = false;
          refReservation.Visible = false;
        }
      }
      // This runs after the zone-code visibility and overrides it. Boundary and coastline targets
      // never show a zone panel, whatever zone code is stored.
      if (curObject.FileParent.flTargetCode == "203" || curObject.FileParent.flTargetCode == "204" ||
        curObject.FileParent.flTargetCode == "303" || curObject.FileParent.flTargetCode == "304" ||
        curObject.FileParent.flTargetCode == "501" || curObject.FileParent.flTargetCode == "502")
      {
        refTerZone.Visible = false;
        refSpecZone.Visible = false;
        refPublicEasement.Visible = false;
        refReservation.Visible = false;
      }
      // Both sub-panels receive the object on every load, whether they are visible or not.
      refTerZone.InitData(curObject,curObject.FileParent);
      refTerritorialKult1.InitData(curObject,curObject.FileParent);

			// Resets the changed flag and Cancel, undoing any CheckData(true) raised by the
			// radio-button changes during loading.
			CheckData(false);
			// CheckData may enable Save, so it is forced off here. A freshly loaded page cannot be
			// saved until a field changes.
			btSave.Enabled=false;
		}

		#endregion

		#region RefreshControlMode - Обновление реквизитов						

		/// <summary>
		/// Applies CanEdit to every editable control. It reloads no values, so it can run after a
		/// save without changing what the user sees.
		/// </summary>
		private void RefreshControlMode()
		{
			// This must run after FillReqDB, because the rbSubject state it reads decides which
			// boundary fields are editable.
			curbEdit=(curObject as ALLBaseInfoItem).CanEdit();
			ucAllNumber.ucReadOnly = !curbEdit;
      ucUchNumber.ucReadOnly = !curbEdit;
      // ucZoneOther, ucZoneNote, ucZoneRestrict and ucZoneProtected receive both ucEnableEdit and,
      // below, ucReadOnly; ucAllDescription receives only ucEnableEdit.
      ucAllDescription.ucEnableEdit = ucZoneOther.ucEnableEdit = ucZoneNote.ucEnableEdit =
        ucZoneProtected.ucEnableEdit = ucZoneRestrict.ucEnableEdit = curbEdit;
      ucSystemCoord.ucReadOnly = !curbEdit;
      
      // Same split as in rbSubject_CheckedChanged, but here no values are cleared.
      if (rbSubject.Checked)
      {
        ucBoundSubject1.ucReadOnly = 
          ucBoundSubject2.ucReadOnly = !curbEdit;
        ucBoundAdress.ucReadOnly = true;
      }
      else
      {
        ucBoundSubject1.ucReadOnly = 
          ucBoundSubject2.ucReadOnly = true;
        ucBoundAdress.ucReadOnly = !curbEdit;
      }
      // Disabling pnVidBound locks all three radio buttons together.
      pnVidBound.Enabled = curbEdit;
      ucEasementIndefinitely.Enabled = curbEdit;
      ucZoneAddress.ucReadOnly = ucZoneAutority.ucReadOnly = ucZoneVellenixlDistrict.ucReadOnly =
        ucZoneCode.ucReadOnly = ucZoneCodeDoc.ucReadOnly = ucTypeBoundary.ucReadOnly =
        ucZoneIndex.ucReadOnly = ucZoneNote.ucReadOnly = ucZoneOther.ucReadOnly = ucZoneSquare.ucReadOnly =
        ucZoneError.ucReadOnly = ucSystemCoord.ucReadOnly = !curbEdit;
      ucZoneRestrict.ucReadOnly = ucZoneProtected.ucReadOnly =
        ucEasementDeal.ucReadOnly = ucEasementEnd.ucReadOnly = ucEasementHolder.ucReadOnly = ucEasementOther.ucReadOnly = ucEasementPurpose.ucReadOnly =
        ucEasementStart.ucReadOnly = !curbEdit;
      ucReservDuration.ucReadOnly = ucReservPurpose.ucReadOnly = ucReservRight.ucReadOnly =
        ucReservStart.ucReadOnly = ucReservStop.ucReadOnly = !curbEdit;
      ucCoastType.ucReadOnly = ucCoastName.ucReadOnly = ucCoastKR.ucReadOnly = ucBoundKR.ucReadOnly = !curbEdit;

      refTerZone.refEnable = curbEdit & (!(curObject as ALLBaseInfoItem).New);
			// The zone and heritage sub-panels stay read-only until the object has been saved
			// once, even when editing is allowed.
			refTerritorialKult1.refEnable = curbEdit & (!(curObject as ALLBaseInfoItem).New);

			// panBtn holds Save and Cancel, so a read-only object cannot reach either button even
			// if CheckData enables it.
			panBtn.Enabled = curbEdit;

      (TopLevelControl as IALLMainForm).SetTopTip("Объект " + curObject.oksVellenixlNumber);
		}

		#endregion RefreshControlMode

		#region Data changed event

		/// <summary>
		/// Calls SaveData through the explicit interface implementation, which is the only way to
		/// reach it from inside the class.
		/// </summary>
		private void btSave_Click(object sender, System.EventArgs e)
		{
			// On a false result nothing changes here: the fields, the buttons and the changed flag
			// keep their state.
			if (((IALLDataChange)this).SaveData())
			{
				RefreshControlMode();
				// Parent is cast directly to ctrlTabPage, so any other parent throws
				// InvalidCastException at this point.
				ctrlTabPage ctp = (ctrlTabPage)Parent;

        ((((Control)ctp).TopLevelControl) as IALLMainForm).ShowPropPages(curObject.FileParent);
        ctp.RefreshControl<ALLObjectInfoItem>(curObject, "ObjectTopButtons", false);
				// Both buttons stay off after a successful save until the next edit.
				btCancel.Enabled = btSave.Enabled = false;
			}
		}


		private void btCancel_Click(object sender, System.EventArgs e)
		{
			// Reloads every field from curObject, which discards edits; the CheckData(false)
			// inside FillReqDB clears the changed flag.
			FillReqDB();
			RefreshControlMode();
		}

		#endregion

		#region Screen event
		/// <summary>
		/// Opens the zone dictionary at the current code. Only on OK does it store the chosen code
		/// and reselect the detail panel.
		/// </summary>
		private void ucAssignation_TextSprCODEChangedEvent(object sender, string code, string text)
		{
      frmSprCODE DlgSelect = new frmSprCODE();
      DlgSelect.InitData(dictZone, code, "Наименование", "name");
      if (DlgSelect.ShowDialog() == DialogResult.OK)
      {
        ucZoneCode.ucTextValue = DlgSelect.Current.Value;
        ucZoneCode.ucCODE = DlgSelect.Current.Code;
        // The label is reset first so that only the 218020040001 branch below switches it.
        ucZoneVellenixlDistrict.ucTextLabel = "Кадастровый район";
        ucZoneVellenixlDistrict.ucDataType = euDataType.ControlCadasterRegion;
        // Unlike FillReqDB, any code other than the three matched here shows the special-zone
        // panel. The exact codes are still tested before the Contains check.
        if (ucZoneCode.ucCODE == "218020040001")
        {
          refSpecZone.Visible = false;
          refTerZone.Visible = false;
          refReservation.Visible = false;
          refPublicEasement.Visible = true;
          refPublicEasement.Dock = DockStyle.Fill;
          ucZoneVellenixlDistrict.ucTextLabel = "Кадастровый квартал";
          ucZoneVellenixlDistrict.ucDataType = euDataType.dtVellenixlBlock;
        }
        else if (ucZoneCode.ucCODE == "218020040002")
        {
          refSpecZone.Visible = false;
          refTerZone.Visible = false;
          refPublicEasement.Visible = false;
          refReservation.Visible = true;
          refReservation.Dock = DockStyle.Fill;
        }
        else if (ucZoneCode.ucCODE.Contains("21801"))
        {
          refSpecZone.Visible = false;
          refPublicEasement.Visible = false;
          refReservation.Visible = false;
          refTerZone.Visible = true;
          refTerZone.Dock = DockStyle.Fill;
        }
        else
        {
          refTerZone.Visible = false;
          refPublicEasement.Visible = false;
          refReservation.Visible = false;
          refSpecZone.Visible = true;
          refSpecZone.Dock = DockStyle.Fill;
        }
        // Runs only when a code was chosen; closing the dialog with Cancel leaves the field and
        // the changed flag as they were.
        CheckData(true);
      }
    }

		/// <summary>
		/// Both address controls share this handler, so clearing either one clears both, together
		/// with the stored address code.
		/// </summary>
		private void ucAddr_TextSprClearEvent(object sender)
		{
      cKLADRAddr = string.Empty;
      ucBoundAdress.ucTextValue = string.Empty;
      ucBoundAdress.ucCODE = string.Empty;
      ucZoneAddress.ucTextValue = string.Empty;
      ucZoneAddress.ucCODE = string.Empty;
			CheckData(true);
		}

		private void ucAddr_TextSprCODEChangedEvent(object sender, string code, string text)
		{
      _EditObjectPlaceDlg Dlg = new _EditObjectPlaceDlg();
      Dlg.Text = "Редактирование";
      Dlg.refKLADR1.TitleText = "Местоположение объекта землеустройства";

      // A new object starts the address dialog from the configured default address; a saved one
      // starts from its current address code.
      if ((curObject as ALLBaseInfoItem).Id == Int32.MinValue)
      {
        Dlg.refKLADR1.Init(SetupParams.GetValue("cAddress",true));
      }
      else
      {
        Dlg.refKLADR1.Init(cKLADRAddr);
      }
      Dlg.refKLADR1.SetKartaPlan();
      // Cancelling the dialog leaves both address controls and the changed flag untouched.
      if (Dlg.ShowDialog() == DialogResult.OK)
      {
        // One chosen address fills both the boundary and the zone address controls.
        cKLADRAddr = Dlg.refKLADR1.GetAddress();
        // The view text is rebuilt from the code by refKLADR.GetAdressView; SaveData writes only
        // the code.
        ucBoundAdress.ucTextValue = refKLADR.GetAdressView(cKLADRAddr);
        ucBoundAdress.ucCODE = cKLADRAddr;
        ucZoneAddress.ucTextValue = refKLADR.GetAdressView(cKLADRAddr);
        ucZoneAddress.ucCODE = cKLADRAddr;
				CheckData(true);
      }
    }

    private void ucAxes_TextSprCODEChangedEvent(object sender, string code, string text)
		{
      frmSprCODE DlgSelect = new frmSprCODE();
      // The coordinate system list is rebuilt from the table every time the dialog opens.
      itIdNameItem[] id = itIdNameItem.GetItem("sprSystemCoordSelect", "nId", "nName");
      recArrayCODE rec = new recArrayCODE();
      // Ids become string codes, so id 3 is stored in the list as the code "3".
      foreach (itIdNameItem ii in id) rec.Add(ii.Id.ToString(), ii.Name);
      DlgSelect.InitData(rec, code, "Наименование", "name");
      // ucSystemCoord is the only control wired to this handler, so the sender is always that
      // control. SaveData reads its text, not its code.
      if (DlgSelect.ShowDialog() == DialogResult.OK)
      {
        (sender as ucTextSprCODE).ucTextValue = DlgSelect.Current.Value;
        (sender as ucTextSprCODE).ucCODE = DlgSelect.Current.Code;
        CheckData(true);
      }
		}
		/// <summary>
		/// Every typed field and memo routes here, and each call marks the page changed, whatever
		/// the arguments say.
		/// </summary>
		private void uc_TextChangedEvent(object sender, bool chahged, bool ok)		{CheckData(true);		}

    /// <summary>
    /// Sub-panel changes revalidate without marking the page as changed.
    /// </summary>
    private void refTerritorialZone1_DataChangedEvent(object sender, bool checkdata, EventArgs e)
    {
      CheckData(bDataChanged);
    }

    /// <summary>
    /// With no zone code, every zone detail panel is hidden and the field label returns to the
    /// vellenixl district.
    /// </summary>
    private void ucZoneCode_TextSprClearEvent(object sender)
    {
      refTerZone.Visible = false;
      refSpecZone.Visible = false;
      refPublicEasement.Visible = false;
      refReservation.Visible = false;
      ucZoneVellenixlDistrict.ucTextLabel = "Кадастровый район";
      ucZoneVellenixlDistrict.ucDataType = euDataType.ControlCadasterRegion;
      CheckData(true);
    }

    private void ucZoneSquare_TextSprChangedEvent(object sender, long id, string text)
    {
      bool bOK = false;
      // A replace prompt appears only when the object already has an adjusted area; an unsaved
      // value typed into the field is overwritten without asking.
      if (curObject.zuAdjustSquare == double.MinValue)
        bOK = true;
      else if (MessageBox.Show("Площадь уже указана. Заменить существующее значение?", "Внимание",
        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
        bOK = true;
      if (bOK)
      {
        double dV = 0;
        // The area is the sum over all contours of the object, inner ones included.
        geomContourItem[] cis = geomContourItem.GetContourList((curObject as ALLBaseInfoItem).Id, geomContourTypeObject.okZoneWithInner, curObject.zuVellenixlNumber);
        foreach (geomContourItem ci in cis)
        {
          ci.FillContours();
          dV += ci.CalcSquare();
        }
        // A total of zero means no points yet, so the field is left unchanged.
        if (dV == 0)
        {
          MessageBox.Show("Для расчета площади необходимо предварительно " +
            "внести сведения о межевых точках на одноименной вкладке");
        }
        else
        {
          // Whole units, half rounded away from zero: 1234.5 becomes 1235. Any total of 1 or less,
          // such as 0.4, becomes 1.
          if (dV > 1) dV = Math.Round(dV, 0, MidpointRounding.AwayFromZero);
          else dV = 1;
          // Format "0" writes a whole number with no group separators, for example 1235.
          ucZoneSquare.ucTextValue = dV.ToString("0");
        }
        // Runs whenever the user agreed to recalculate, even when the total was zero and the field
        // was not written.
        CheckData(true);
      }
    }

    private void ucZoneError_TextSprChangedEvent(object sender, long id, string text)
    {
      // The error needs an area, taken either from the saved object or from the field text.
      if (curObject.kpSquare != double.MinValue || ucZoneSquare.ucTextValue != string.Empty)
      {
        double dEr = 0.0, dSquare;
        // Parsed with the current culture; text that is not a number throws.
        if (ucZoneSquare.ucTextValue != string.Empty)
          dSquare = Convert.ToDouble(ucZoneSquare.ucTextValue);
        else 
          dSquare = 0;
        double dError = 0;
        bool bFormulaVmXt = false;
        string cFormulaText = string.Empty;
        _frmSelectFormulaErrorSquare Dlg = new _frmSelectFormulaErrorSquare();
        Dlg.Init(curObject, null, dSquare, dSquare, dEr, false, false);
        if (Dlg.ShowDialog() == DialogResult.OK)
        {
          dEr = Dlg.MtError;
          bFormulaVmXt = Dlg.UseFormula;
          // dError, computed from dSquare, is the value written to the field below.
          dError = Dlg.Error(dSquare, 0);
          cFormulaText = Dlg.FormulaText(dSquare);
        }
        else return;
        // The replace prompt depends on the saved kpError, not on what the field currently shows.
        if (curObject.kpError == double.MinValue)
        {
          // Same rounding as the area: 12.5 becomes 13, and 0.3 becomes 1.
          if (dError > 1) dError = Math.Round(dError, 0, MidpointRounding.AwayFromZero);
          else dError = 1;
          // This branch formats with "0.##" and the replace branch with "0". After the rounding
          // above both give the same whole-number text, for example 13.
          ucZoneError.ucTextValue = dError.ToString("0.##");
          CheckData(true);
        }
        else
        {
          // An existing saved error is replaced only after confirmation.
          if (MessageBox.Show("Погрешность уже указана. Заменить существующее значение?", "Внимание",
            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
          {
            if (dError > 1) dError = Math.Round(dError, 0, MidpointRounding.AwayFromZero);
            else dError = 1;
            ucZoneError.ucTextValue = dError.ToString("0");
            CheckData(true);
          }
        }
      }
      else
        MessageBox.Show("Отсутствует площадь!", "Внимание",
              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Clearing a subject also clears the stored address code, so SaveData cannot write back an old
    /// address.
    /// </summary>
    private void ucBoundSubject1_TextSprClearEvent(object sender)
		{
      cKLADRAddr = string.Empty;
      ucBoundSubject1.ucTextValue = string.Empty;
      ucBoundSubject1.ucCODE = string.Empty;
			CheckData(true);
		}

    /// <summary>
    /// Same as the first subject's clear handler, applied to the second subject.
    /// </summary>
    private void ucBoundSubject2_TextSprClearEvent(object sender)
    {
      cKLADRAddr = string.Empty;
      ucBoundSubject2.ucTextValue = string.Empty;
      ucBoundSubject2.ucCODE = string.Empty;
      CheckData(true);
    }

    /// <summary>
    /// Opens the region list from recRegion at the current code; the field changes only on OK.
    /// </summary>
    private void ucBoundSubject1_TextSprCODEChangedEvent(object sender, string code, string text)
		{
      frmSprCODE DlgSelect = new frmSprCODE();
      DlgSelect.InitData(recRegion, code, "Наименование", "name");
      if (DlgSelect.ShowDialog() == DialogResult.OK)
      {
        ucBoundSubject1.ucTextValue = DlgSelect.Current.Value;
        ucBoundSubject1.ucCODE = DlgSelect.Current.Code;
        CheckData(true);
      }
		}

    /// <summary>
    /// Same as the first subject picker, applied to the second subject.
    /// </summary>
    private void ucBoundSubject2_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      frmSprCODE DlgSelect = new frmSprCODE();
      DlgSelect.InitData(recRegion, code, "Наименование", "name");
      if (DlgSelect.ShowDialog() == DialogResult.OK)
      {
        ucBoundSubject2.ucTextValue = DlgSelect.Current.Value;
        ucBoundSubject2.ucCODE = DlgSelect.Current.Code;
        CheckData(true);
      }
    }

		/// <summary>
		/// All three radio buttons share this handler, and only rbSubject decides the outcome.
		/// Subject borders use the two subject fields; the other kinds use the address, and the
		/// unused group is emptied.
		/// </summary>
		private void rbSubject_CheckedChanged(object sender, System.EventArgs e)
		{
      // Switching from one button to another raises CheckedChanged on both buttons, so one click
      // can run this handler twice.
      if (rbSubject.Checked)
      {
        ucBoundSubject1.ucReadOnly = 
          ucBoundSubject2.ucReadOnly = !curbEdit;
        ucBoundAdress.ucReadOnly = true;
        // Only the control is cleared here; cKLADRAddr keeps its value.
        ucBoundAdress.ucCODE = ucBoundAdress.ucTextValue = string.Empty;
      }
      else
      {
        ucBoundSubject1.ucReadOnly = 
          ucBoundSubject2.ucReadOnly = true;
        ucBoundAdress.ucReadOnly = !curbEdit;
        ucBoundSubject1.ucTextValue = ucBoundSubject2.ucTextValue =
          ucBoundSubject1.ucCODE = ucBoundSubject2.ucCODE = string.Empty; 
      }
      CheckData(true);
		}

    /// <summary>
    /// On OK the dictionary code goes into ucCODE, which SaveData passes through the index argument
    /// for 501/502 targets.
    /// </summary>
    private void ucCoastType_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      frmSprCODE DlgSelect = new frmSprCODE();
      DlgSelect.InitData(dictCoast, code, "Наименование", "name");
      if (DlgSelect.ShowDialog() == DialogResult.OK)
      {
        ucCoastType.ucTextValue = DlgSelect.Current.Value;
        ucCoastType.ucCODE = DlgSelect.Current.Code;
        CheckData(true);
      }
    }

    /// <summary>
    /// SaveData writes ucTypeBoundary.ucCODE; the text is for display only.
    /// </summary>
    private void ucTypeBoundary_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      frmSprCODE DlgSelect = new frmSprCODE();
      DlgSelect.InitData(dictTypeBoundary, code, "Наименование", "name");
      if (DlgSelect.ShowDialog() == DialogResult.OK)
      {
        ucTypeBoundary.ucTextValue = DlgSelect.Current.Value;
        ucTypeBoundary.ucCODE = DlgSelect.Current.Code;
        CheckData(true);
      }
    }

    /// <summary>
    /// The checkbox value is read only when SaveData builds the easement layout; the reservation
    /// layout always writes "0".
    /// </summary>
    private void ucEasementIndefinitely_CheckedChanged(object sender, EventArgs e)
    {
      CheckData(true);
    }

    /// <summary>
    /// This handler is shared by the purpose and holder clear events; it only revalidates.
    /// </summary>
    private void ucEasementHolder_TextSprClearEvent(object sender)
    {
      CheckData(true);
    }

    /// <summary>
    /// SelSubj is a shared dialog on RegDialogs, so SubjId and SubjType are set again before every
    /// show. Convert.ToInt32 throws OverflowException if id is outside the Int32 range.
    /// </summary>
    private void ucEasementHolder_TextSprChangedEvent(object sender, long id, string text)
    {
      // The current holder id is passed to the dialog as the starting selection.
      RegDialogs.SelSubj.SubjId = Convert.ToInt32(id);
      // 7 is passed to the dialog as it stands.
      RegDialogs.SelSubj.SubjType = 7;
      if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
      {
        ucEasementHolder.ucTextValue = RegDialogs.SelSubj.SubjDesc;
        ucEasementHolder.ucValue = RegDialogs.SelSubj.SubjId;
        CheckData(true);
      }
    }

    /// <summary>
    /// Same pattern as the other pickers, but a fresh dictVidEasement is created on every call.
    /// </summary>
    private void ucEasementPurpose_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      frmSprCODE DlgSelect = new frmSprCODE();
      DlgSelect.InitData(new dictVidEasement(), code, "Наименование", "name");
      if (DlgSelect.ShowDialog() == DialogResult.OK)
      {
        ucEasementPurpose.ucTextValue = DlgSelect.Current.Value;
        ucEasementPurpose.ucCODE = DlgSelect.Current.Code;
        CheckData(true);
      }
    }
    #endregion

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the two tooltips created in InitializeComponent, so disposing it
			// releases them.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.btStructure = new System.Windows.Forms.Button();
      this.btSegments = new System.Windows.Forms.Button();
      this.btPoints = new System.Windows.Forms.Button();
      this.btParts = new System.Windows.Forms.Button();
      this.btRights = new System.Windows.Forms.Button();
      this.btCommon = new System.Windows.Forms.Button();
      this.pCmnInfo = new System.Windows.Forms.Panel();
      this.refReservation = new System.Windows.Forms.GroupBox();
      this.ucReservPurpose = new alvaVel.ucMemoSpr();
      this.ucReservRight = new alvaVel.ucMemoSpr();
      this.panel9 = new System.Windows.Forms.Panel();
      this.ucReservDuration = new alvaVel.ucText();
      this.ucReservStop = new alvaVel.ucText();
      this.ucReservStart = new alvaVel.ucText();
      this.refPublicEasement = new System.Windows.Forms.GroupBox();
      this.ucEasementOther = new alvaVel.ucMemoSpr();
      this.panel8 = new System.Windows.Forms.Panel();
      this.ucEasementDeal = new alvaVel.ucText();
      this.ucEasementEnd = new alvaVel.ucText();
      this.ucEasementIndefinitely = new System.Windows.Forms.CheckBox();
      this.ucEasementStart = new alvaVel.ucText();
      this.ucEasementHolder = new alvaVel.ucTextSpr();
      this.ucEasementPurpose = new alvaVel.ucTextSprCODE();
      this.gbCoastline = new System.Windows.Forms.GroupBox();
      this.ucCoastName = new alvaVel.ucText();
      this.panel2 = new System.Windows.Forms.Panel();
      this.ucCoastType = new alvaVel.ucTextSprCODE();
      this.panel5 = new System.Windows.Forms.Panel();
      this.ucCoastKR = new alvaVel.ucText();
      this.refSpecZone = new System.Windows.Forms.GroupBox();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.ucZoneRestrict = new alvaVel.ucMemoSpr();
      this.ucZoneProtected = new alvaVel.ucMemoSpr();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.refTerritorialKult1 = new kiCommonType.refTerritorialKult();
      this.refTerZone = new kiCommonType.refTerritorialZone();
      this.grZone = new System.Windows.Forms.GroupBox();
      this.ucZoneNote = new alvaVel.ucMemoSpr();
      this.ucZoneOther = new alvaVel.ucMemoSpr();
      this.ucZoneAddress = new alvaVel.ucTextSprCODE();
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucZoneCodeDoc = new alvaVel.ucText();
      this.ucZoneCode = new alvaVel.ucTextSprCODE();
      this.ucZoneAutority = new alvaVel.ucText();
      this.panel6 = new System.Windows.Forms.Panel();
      this.ucZoneVellenixlDistrict = new alvaVel.ucText();
      this.ucZoneIndex = new alvaVel.ucText();
      this.grBound = new System.Windows.Forms.GroupBox();
      this.panel4 = new System.Windows.Forms.Panel();
      this.ucBoundKR = new alvaVel.ucText();
      this.ucBoundAdress = new alvaVel.ucTextSprCODE();
      this.ucBoundSubject2 = new alvaVel.ucTextSprCODE();
      this.ucBoundSubject1 = new alvaVel.ucTextSprCODE();
      this.pnVidBound = new System.Windows.Forms.Panel();
      this.rbLocality = new System.Windows.Forms.RadioButton();
      this.rbMunicipal = new System.Windows.Forms.RadioButton();
      this.rbSubject = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.panel7 = new System.Windows.Forms.Panel();
      this.ucUchNumber = new alvaVel.ucText();
      this.ucSystemCoord = new alvaVel.ucTextSprCODE();
      this.panel3 = new System.Windows.Forms.Panel();
      this.ucAllNumber = new alvaVel.ucText();
      this.ucZoneSquare = new alvaVel.ucTextCalc();
      this.ucZoneError = new alvaVel.ucTextCalc();
      this.ucAllDescription = new alvaVel.ucMemoSpr();
      this.ucTypeBoundary = new alvaVel.ucTextSprCODE();
      this.panBtn = new System.Windows.Forms.Panel();
      this.btCancel = new System.Windows.Forms.Button();
      this.btSave = new System.Windows.Forms.Button();
      this.ttObj = new System.Windows.Forms.ToolTip(this.components);
      this.ttPrevNum = new System.Windows.Forms.ToolTip(this.components);
      this.pCmnInfo.SuspendLayout();
      this.refReservation.SuspendLayout();
      this.panel9.SuspendLayout();
      this.refPublicEasement.SuspendLayout();
      this.panel8.SuspendLayout();
      this.gbCoastline.SuspendLayout();
      this.panel5.SuspendLayout();
      this.refSpecZone.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.grZone.SuspendLayout();
      this.panel6.SuspendLayout();
      this.grBound.SuspendLayout();
      this.panel4.SuspendLayout();
      this.pnVidBound.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.panel7.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panBtn.SuspendLayout();
      this.SuspendLayout();
      // 
      // btStructure
      // 
      this.btStructure.Location = new System.Drawing.Point(417, 2);
      this.btStructure.Name = "btStructure";
      this.btStructure.Size = new System.Drawing.Size(79, 23);
      this.btStructure.TabIndex = 5;
      this.btStructure.Text = "Состав ЕЗП";
      this.btStructure.UseVisualStyleBackColor = true;
      // 
      // btSegments
      // 
      this.btSegments.Location = new System.Drawing.Point(314, 2);
      this.btSegments.Name = "btSegments";
      this.btSegments.Size = new System.Drawing.Size(103, 23);
      this.btSegments.TabIndex = 4;
      this.btSegments.Text = "Отрезки границ";
      this.btSegments.UseVisualStyleBackColor = true;
      // 
      // btPoints
      // 
      this.btPoints.Location = new System.Drawing.Point(260, 2);
      this.btPoints.Name = "btPoints";
      this.btPoints.Size = new System.Drawing.Size(54, 23);
      this.btPoints.TabIndex = 3;
      this.btPoints.Text = "Точки";
      this.btPoints.UseVisualStyleBackColor = true;
      // 
      // btParts
      // 
      this.btParts.Location = new System.Drawing.Point(126, 2);
      this.btParts.Name = "btParts";
      this.btParts.Size = new System.Drawing.Size(134, 23);
      this.btParts.TabIndex = 2;
      this.btParts.Text = "Части и обременения";
      this.btParts.UseVisualStyleBackColor = true;
      // 
      // btRights
      // 
      this.btRights.Location = new System.Drawing.Point(65, 2);
      this.btRights.Name = "btRights";
      this.btRights.Size = new System.Drawing.Size(61, 23);
      this.btRights.TabIndex = 1;
      this.btRights.Text = "Права";
      this.btRights.UseVisualStyleBackColor = true;
      // 
      // btCommon
      // 
      this.btCommon.Location = new System.Drawing.Point(3, 2);
      this.btCommon.Name = "btCommon";
      this.btCommon.Size = new System.Drawing.Size(62, 23);
      this.btCommon.TabIndex = 0;
      this.btCommon.Text = "Общие";
      this.btCommon.UseVisualStyleBackColor = true;
      // 
      // pCmnInfo
      // 
      this.pCmnInfo.Controls.Add(this.refReservation);
      this.pCmnInfo.Controls.Add(this.refPublicEasement);
      this.pCmnInfo.Controls.Add(this.gbCoastline);
      this.pCmnInfo.Controls.Add(this.refSpecZone);
      this.pCmnInfo.Controls.Add(this.refTerZone);
      this.pCmnInfo.Controls.Add(this.grZone);
      this.pCmnInfo.Controls.Add(this.grBound);
      this.pCmnInfo.Controls.Add(this.groupBox1);
      this.pCmnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pCmnInfo.Location = new System.Drawing.Point(0, 0);
      this.pCmnInfo.Name = "pCmnInfo";
      this.pCmnInfo.Size = new System.Drawing.Size(800, 996);
      this.pCmnInfo.TabIndex = 2;
      // 
      // refReservation
      // 
      this.refReservation.Controls.Add(this.ucReservPurpose);
      this.refReservation.Controls.Add(this.ucReservRight);
      this.refReservation.Controls.Add(this.panel9);
      this.refReservation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.refReservation.Location = new System.Drawing.Point(3, 773);
      this.refReservation.Name = "refReservation";
      this.refReservation.Size = new System.Drawing.Size(746, 182);
      this.refReservation.TabIndex = 9;
      this.refReservation.TabStop = false;
      this.refReservation.Text = "Cведения о территории резервирования";
      // 
      // ucReservPurpose
      // 
      this.ucReservPurpose.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucReservPurpose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservPurpose.Location = new System.Drawing.Point(3, 98);
      this.ucReservPurpose.MaximumSize = new System.Drawing.Size(2333, 100);
      this.ucReservPurpose.MinimumSize = new System.Drawing.Size(175, 50);
      this.ucReservPurpose.Name = "ucReservPurpose";
      this.ucReservPurpose.Size = new System.Drawing.Size(740, 81);
      this.ucReservPurpose.TabIndex = 52;
      this.ucReservPurpose.ucChanged = false;
      this.ucReservPurpose.ucEnableEdit = true;
      this.ucReservPurpose.ucNullable = true;
      this.ucReservPurpose.ucOK = false;
      this.ucReservPurpose.ucReadOnly = false;
      this.ucReservPurpose.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.ucReservPurpose.ucTextLabel = "Цели резервирования";
      this.ucReservPurpose.ucTextOnly = false;
      this.ucReservPurpose.ucTextValue = "";
      this.ucReservPurpose.ucValue = -1;
      this.ucReservPurpose.ucVisibleMenu = true;
      this.ucReservPurpose.ucWidthLabel = 130;
      this.ucReservPurpose.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucReservRight
      // 
      this.ucReservRight.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucReservRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservRight.Location = new System.Drawing.Point(3, 40);
      this.ucReservRight.MaximumSize = new System.Drawing.Size(2333, 100);
      this.ucReservRight.MinimumSize = new System.Drawing.Size(175, 50);
      this.ucReservRight.Name = "ucReservRight";
      this.ucReservRight.Size = new System.Drawing.Size(740, 58);
      this.ucReservRight.TabIndex = 50;
      this.ucReservRight.ucChanged = false;
      this.ucReservRight.ucEnableEdit = true;
      this.ucReservRight.ucNullable = true;
      this.ucReservRight.ucOK = false;
      this.ucReservRight.ucReadOnly = false;
      this.ucReservRight.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.ucReservRight.ucTextLabel = "Ограничения прав";
      this.ucReservRight.ucTextOnly = false;
      this.ucReservRight.ucTextValue = "";
      this.ucReservRight.ucValue = -1;
      this.ucReservRight.ucVisibleMenu = true;
      this.ucReservRight.ucWidthLabel = 130;
      this.ucReservRight.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // panel9
      // 
      this.panel9.Controls.Add(this.ucReservDuration);
      this.panel9.Controls.Add(this.ucReservStop);
      this.panel9.Controls.Add(this.ucReservStart);
      this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.panel9.Location = new System.Drawing.Point(3, 16);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(740, 24);
      this.panel9.TabIndex = 51;
      // 
      // ucReservDuration
      // 
      this.ucReservDuration.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucReservDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservDuration.Location = new System.Drawing.Point(385, 0);
      this.ucReservDuration.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucReservDuration.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucReservDuration.Name = "ucReservDuration";
      this.ucReservDuration.ParentControl = null;
      this.ucReservDuration.Size = new System.Drawing.Size(355, 24);
      this.ucReservDuration.TabIndex = 5;
      this.ucReservDuration.ucChanged = false;
      this.ucReservDuration.ucCheckOK = true;
      this.ucReservDuration.ucClearButton = false;
      this.ucReservDuration.ucDataType = xmlControl.euDataType.dtText;
      this.ucReservDuration.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucReservDuration.ucDoubleValue = double.MinValue;
      this.ucReservDuration.ucImageView = false;
      this.ucReservDuration.ucIntValue = int.MinValue;
      this.ucReservDuration.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucReservDuration.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservDuration.ucMask = "";
      this.ucReservDuration.ucNullable = true;
      this.ucReservDuration.ucOK = false;
      this.ucReservDuration.ucPassMask = false;
      this.ucReservDuration.ucProcentValue = int.MinValue;
      this.ucReservDuration.ucReadOnly = false;
      this.ucReservDuration.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservDuration.ucTextLabel = "Продолжительность";
      this.ucReservDuration.ucTextValue = "";
      this.ucReservDuration.ucWidthLabel = 120;
      this.ucReservDuration.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucReservStop
      // 
      this.ucReservStop.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucReservStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservStop.Location = new System.Drawing.Point(203, 0);
      this.ucReservStop.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucReservStop.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucReservStop.Name = "ucReservStop";
      this.ucReservStop.ParentControl = null;
      this.ucReservStop.Size = new System.Drawing.Size(182, 24);
      this.ucReservStop.TabIndex = 4;
      this.ucReservStop.ucChanged = false;
      this.ucReservStop.ucCheckOK = true;
      this.ucReservStop.ucClearButton = false;
      this.ucReservStop.ucDataType = xmlControl.euDataType.dtDate;
      this.ucReservStop.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucReservStop.ucDoubleValue = double.MinValue;
      this.ucReservStop.ucImageView = false;
      this.ucReservStop.ucIntValue = int.MinValue;
      this.ucReservStop.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucReservStop.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservStop.ucMask = "";
      this.ucReservStop.ucNullable = true;
      this.ucReservStop.ucOK = false;
      this.ucReservStop.ucPassMask = false;
      this.ucReservStop.ucProcentValue = int.MinValue;
      this.ucReservStop.ucReadOnly = false;
      this.ucReservStop.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservStop.ucTextLabel = "Дата прекращения";
      this.ucReservStop.ucTextValue = "";
      this.ucReservStop.ucWidthLabel = 110;
      this.ucReservStop.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucReservStart
      // 
      this.ucReservStart.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucReservStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservStart.Location = new System.Drawing.Point(0, 0);
      this.ucReservStart.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucReservStart.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucReservStart.Name = "ucReservStart";
      this.ucReservStart.ParentControl = null;
      this.ucReservStart.Size = new System.Drawing.Size(203, 24);
      this.ucReservStart.TabIndex = 3;
      this.ucReservStart.ucChanged = false;
      this.ucReservStart.ucCheckOK = true;
      this.ucReservStart.ucClearButton = false;
      this.ucReservStart.ucDataType = xmlControl.euDataType.dtDate;
      this.ucReservStart.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucReservStart.ucDoubleValue = double.MinValue;
      this.ucReservStart.ucImageView = false;
      this.ucReservStart.ucIntValue = int.MinValue;
      this.ucReservStart.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucReservStart.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservStart.ucMask = "";
      this.ucReservStart.ucNullable = true;
      this.ucReservStart.ucOK = false;
      this.ucReservStart.ucPassMask = false;
      this.ucReservStart.ucProcentValue = int.MinValue;
      this.ucReservStart.ucReadOnly = false;
      this.ucReservStart.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucReservStart.ucTextLabel = "Дата начала действия";
      this.ucReservStart.ucTextValue = "";
      this.ucReservStart.ucWidthLabel = 130;
      this.ucReservStart.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // refPublicEasement
      // 
      this.refPublicEasement.Controls.Add(this.ucEasementOther);
      this.refPublicEasement.Controls.Add(this.panel8);
      this.refPublicEasement.Controls.Add(this.ucEasementHolder);
      this.refPublicEasement.Controls.Add(this.ucEasementPurpose);
      this.refPublicEasement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.refPublicEasement.Location = new System.Drawing.Point(5, 653);
      this.refPublicEasement.Name = "refPublicEasement";
      this.refPublicEasement.Size = new System.Drawing.Size(746, 182);
      this.refPublicEasement.TabIndex = 8;
      this.refPublicEasement.TabStop = false;
      this.refPublicEasement.Text = "Характеристика публичного сервитута";
      // 
      // ucEasementOther
      // 
      this.ucEasementOther.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucEasementOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementOther.Location = new System.Drawing.Point(3, 88);
      this.ucEasementOther.MaximumSize = new System.Drawing.Size(2333, 100);
      this.ucEasementOther.MinimumSize = new System.Drawing.Size(175, 50);
      this.ucEasementOther.Name = "ucEasementOther";
      this.ucEasementOther.Size = new System.Drawing.Size(740, 91);
      this.ucEasementOther.TabIndex = 50;
      this.ucEasementOther.ucChanged = false;
      this.ucEasementOther.ucEnableEdit = true;
      this.ucEasementOther.ucNullable = true;
      this.ucEasementOther.ucOK = false;
      this.ucEasementOther.ucReadOnly = false;
      this.ucEasementOther.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.ucEasementOther.ucTextLabel = "Описание иной цели";
      this.ucEasementOther.ucTextOnly = false;
      this.ucEasementOther.ucTextValue = "";
      this.ucEasementOther.ucValue = -1;
      this.ucEasementOther.ucVisibleMenu = true;
      this.ucEasementOther.ucWidthLabel = 130;
      this.ucEasementOther.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // panel8
      // 
      this.panel8.Controls.Add(this.ucEasementDeal);
      this.panel8.Controls.Add(this.ucEasementEnd);
      this.panel8.Controls.Add(this.ucEasementIndefinitely);
      this.panel8.Controls.Add(this.ucEasementStart);
      this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.panel8.Location = new System.Drawing.Point(3, 64);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(740, 24);
      this.panel8.TabIndex = 51;
      // 
      // ucEasementDeal
      // 
      this.ucEasementDeal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucEasementDeal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementDeal.Location = new System.Drawing.Point(465, 0);
      this.ucEasementDeal.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucEasementDeal.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucEasementDeal.Name = "ucEasementDeal";
      this.ucEasementDeal.ParentControl = null;
      this.ucEasementDeal.Size = new System.Drawing.Size(275, 24);
      this.ucEasementDeal.TabIndex = 5;
      this.ucEasementDeal.ucChanged = false;
      this.ucEasementDeal.ucCheckOK = true;
      this.ucEasementDeal.ucClearButton = false;
      this.ucEasementDeal.ucDataType = xmlControl.euDataType.dtText;
      this.ucEasementDeal.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucEasementDeal.ucDoubleValue = double.MinValue;
      this.ucEasementDeal.ucImageView = false;
      this.ucEasementDeal.ucIntValue = int.MinValue;
      this.ucEasementDeal.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucEasementDeal.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementDeal.ucMask = "";
      this.ucEasementDeal.ucNullable = true;
      this.ucEasementDeal.ucOK = false;
      this.ucEasementDeal.ucPassMask = false;
      this.ucEasementDeal.ucProcentValue = int.MinValue;
      this.ucEasementDeal.ucReadOnly = false;
      this.ucEasementDeal.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementDeal.ucTextLabel = "Продолжительность";
      this.ucEasementDeal.ucTextValue = "";
      this.ucEasementDeal.ucWidthLabel = 120;
      this.ucEasementDeal.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucEasementEnd
      // 
      this.ucEasementEnd.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucEasementEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementEnd.Location = new System.Drawing.Point(283, 0);
      this.ucEasementEnd.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucEasementEnd.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucEasementEnd.Name = "ucEasementEnd";
      this.ucEasementEnd.ParentControl = null;
      this.ucEasementEnd.Size = new System.Drawing.Size(182, 24);
      this.ucEasementEnd.TabIndex = 4;
      this.ucEasementEnd.ucChanged = false;
      this.ucEasementEnd.ucCheckOK = true;
      this.ucEasementEnd.ucClearButton = false;
      this.ucEasementEnd.ucDataType = xmlControl.euDataType.dtDate;
      this.ucEasementEnd.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucEasementEnd.ucDoubleValue = double.MinValue;
      this.ucEasementEnd.ucImageView = false;
      this.ucEasementEnd.ucIntValue = int.MinValue;
      this.ucEasementEnd.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucEasementEnd.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementEnd.ucMask = "";
      this.ucEasementEnd.ucNullable = true;
      this.ucEasementEnd.ucOK = false;
      this.ucEasementEnd.ucPassMask = false;
      this.ucEasementEnd.ucProcentValue = int.MinValue;
      this.ucEasementEnd.ucReadOnly = false;
      this.ucEasementEnd.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementEnd.ucTextLabel = "Дата прекращения";
      this.ucEasementEnd.ucTextValue = "";
      this.ucEasementEnd.ucWidthLabel = 110;
      this.ucEasementEnd.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucEasementIndefinitely
      // 
      this.ucEasementIndefinitely.AutoSize = true;
      this.ucEasementIndefinitely.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucEasementIndefinitely.Location = new System.Drawing.Point(203, 0);
      this.ucEasementIndefinitely.Name = "ucEasementIndefinitely";
      this.ucEasementIndefinitely.Size = new System.Drawing.Size(80, 24);
      this.ucEasementIndefinitely.TabIndex = 6;
      this.ucEasementIndefinitely.Text = "Бессрочно";
      this.ucEasementIndefinitely.UseVisualStyleBackColor = true;
      this.ucEasementIndefinitely.CheckedChanged += new System.EventHandler(this.ucEasementIndefinitely_CheckedChanged);
      // 
      // ucEasementStart
      // 
      this.ucEasementStart.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucEasementStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementStart.Location = new System.Drawing.Point(0, 0);
      this.ucEasementStart.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucEasementStart.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucEasementStart.Name = "ucEasementStart";
      this.ucEasementStart.ParentControl = null;
      this.ucEasementStart.Size = new System.Drawing.Size(203, 24);
      this.ucEasementStart.TabIndex = 3;
      this.ucEasementStart.ucChanged = false;
      this.ucEasementStart.ucCheckOK = true;
      this.ucEasementStart.ucClearButton = false;
      this.ucEasementStart.ucDataType = xmlControl.euDataType.dtDate;
      this.ucEasementStart.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucEasementStart.ucDoubleValue = double.MinValue;
      this.ucEasementStart.ucImageView = false;
      this.ucEasementStart.ucIntValue = int.MinValue;
      this.ucEasementStart.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucEasementStart.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementStart.ucMask = "";
      this.ucEasementStart.ucNullable = true;
      this.ucEasementStart.ucOK = false;
      this.ucEasementStart.ucPassMask = false;
      this.ucEasementStart.ucProcentValue = int.MinValue;
      this.ucEasementStart.ucReadOnly = false;
      this.ucEasementStart.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementStart.ucTextLabel = "Дата начала действия";
      this.ucEasementStart.ucTextValue = "";
      this.ucEasementStart.ucWidthLabel = 130;
      this.ucEasementStart.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucEasementHolder
      // 
      this.ucEasementHolder.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucEasementHolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementHolder.Location = new System.Drawing.Point(3, 40);
      this.ucEasementHolder.MaximumSize = new System.Drawing.Size(2333, 24);
      this.ucEasementHolder.MinimumSize = new System.Drawing.Size(175, 24);
      this.ucEasementHolder.Name = "ucEasementHolder";
      this.ucEasementHolder.Size = new System.Drawing.Size(740, 24);
      this.ucEasementHolder.TabIndex = 46;
      this.ucEasementHolder.ucChanged = false;
      this.ucEasementHolder.ucClearVisible = true;
      this.ucEasementHolder.ucEnableEdit = false;
      this.ucEasementHolder.ucNullable = true;
      this.ucEasementHolder.ucOK = false;
      this.ucEasementHolder.ucReadOnly = false;
      this.ucEasementHolder.ucSelectVisible = true;
      this.ucEasementHolder.ucTextEmpty = true;
      this.ucEasementHolder.ucTextLabel = "Обладатель публичного сервитута";
      this.ucEasementHolder.ucTextOnly = false;
      this.ucEasementHolder.ucTextValue = "";
      this.ucEasementHolder.ucValue = -1;
      this.ucEasementHolder.ucWidthLabel = 230;
      this.ucEasementHolder.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucEasementHolder_TextSprChangedEvent);
      this.ucEasementHolder.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucEasementHolder_TextSprClearEvent);
      // 
      // ucEasementPurpose
      // 
      this.ucEasementPurpose.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucEasementPurpose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementPurpose.Location = new System.Drawing.Point(3, 16);
      this.ucEasementPurpose.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucEasementPurpose.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucEasementPurpose.Name = "ucEasementPurpose";
      this.ucEasementPurpose.Size = new System.Drawing.Size(740, 24);
      this.ucEasementPurpose.TabIndex = 44;
      this.ucEasementPurpose.ucChanged = false;
      this.ucEasementPurpose.ucClearVisible = true;
      this.ucEasementPurpose.ucCODE = "";
      this.ucEasementPurpose.ucDOC = "";
      this.ucEasementPurpose.ucDOCId = -1;
      this.ucEasementPurpose.ucDocVisible = false;
      this.ucEasementPurpose.ucEnableEdit = false;
      this.ucEasementPurpose.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEasementPurpose.ucNullable = true;
      this.ucEasementPurpose.ucOK = false;
      this.ucEasementPurpose.ucReadOnly = false;
      this.ucEasementPurpose.ucTextLabel = "Цель установления публичного сервитута";
      this.ucEasementPurpose.ucTextName = "";
      this.ucEasementPurpose.ucTextOnly = false;
      this.ucEasementPurpose.ucTextShort = "";
      this.ucEasementPurpose.ucTextValue = "";
      this.ucEasementPurpose.ucToolTipClear = "Очистить значение";
      this.ucEasementPurpose.ucToolTipDoc = "Документ";
      this.ucEasementPurpose.ucToolTipSelect = "Выбор из справочника";
      this.ucEasementPurpose.ucWidthLabel = 230;
      this.ucEasementPurpose.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucEasementPurpose_TextSprCODEChangedEvent);
      this.ucEasementPurpose.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucEasementHolder_TextSprClearEvent);
      // 
      // gbCoastline
      // 
      this.gbCoastline.AutoSize = true;
      this.gbCoastline.Controls.Add(this.ucCoastName);
      this.gbCoastline.Controls.Add(this.panel2);
      this.gbCoastline.Controls.Add(this.ucCoastType);
      this.gbCoastline.Controls.Add(this.panel5);
      this.gbCoastline.Dock = System.Windows.Forms.DockStyle.Top;
      this.gbCoastline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.gbCoastline.Location = new System.Drawing.Point(0, 483);
      this.gbCoastline.Name = "gbCoastline";
      this.gbCoastline.Size = new System.Drawing.Size(800, 91);
      this.gbCoastline.TabIndex = 7;
      this.gbCoastline.TabStop = false;
      this.gbCoastline.Text = "Береговая линия";
      // 
      // ucCoastName
      // 
      this.ucCoastName.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucCoastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucCoastName.Location = new System.Drawing.Point(3, 64);
      this.ucCoastName.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucCoastName.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucCoastName.Name = "ucCoastName";
      this.ucCoastName.ParentControl = null;
      this.ucCoastName.Size = new System.Drawing.Size(794, 24);
      this.ucCoastName.TabIndex = 45;
      this.ucCoastName.ucChanged = false;
      this.ucCoastName.ucCheckOK = true;
      this.ucCoastName.ucClearButton = false;
      this.ucCoastName.ucDataType = xmlControl.euDataType.dtText;
      this.ucCoastName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucCoastName.ucDoubleValue = double.MinValue;
      this.ucCoastName.ucImageView = false;
      this.ucCoastName.ucIntValue = int.MinValue;
      this.ucCoastName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucCoastName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucCoastName.ucMask = "";
      this.ucCoastName.ucNullable = true;
      this.ucCoastName.ucOK = false;
      this.ucCoastName.ucPassMask = false;
      this.ucCoastName.ucProcentValue = int.MinValue;
      this.ucCoastName.ucReadOnly = false;
      this.ucCoastName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucCoastName.ucTextLabel = "Наименование водного объекта";
      this.ucCoastName.ucTextValue = "";
      this.ucCoastName.ucWidthLabel = 180;
      this.ucCoastName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // panel2
      // 
      this.panel2.AutoSize = true;
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(3, 64);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(794, 0);
      this.panel2.TabIndex = 38;
      // 
      // ucCoastType
      // 
      this.ucCoastType.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucCoastType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucCoastType.Location = new System.Drawing.Point(3, 40);
      this.ucCoastType.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucCoastType.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucCoastType.Name = "ucCoastType";
      this.ucCoastType.Size = new System.Drawing.Size(794, 24);
      this.ucCoastType.TabIndex = 43;
      this.ucCoastType.ucChanged = false;
      this.ucCoastType.ucClearVisible = true;
      this.ucCoastType.ucCODE = "";
      this.ucCoastType.ucDOC = "";
      this.ucCoastType.ucDOCId = -1;
      this.ucCoastType.ucDocVisible = false;
      this.ucCoastType.ucEnableEdit = false;
      this.ucCoastType.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucCoastType.ucNullable = true;
      this.ucCoastType.ucOK = false;
      this.ucCoastType.ucReadOnly = false;
      this.ucCoastType.ucTextLabel = "Тип водного объекта";
      this.ucCoastType.ucTextName = "";
      this.ucCoastType.ucTextOnly = false;
      this.ucCoastType.ucTextShort = "";
      this.ucCoastType.ucTextValue = "";
      this.ucCoastType.ucToolTipClear = "Очистить значение";
      this.ucCoastType.ucToolTipDoc = "Документ";
      this.ucCoastType.ucToolTipSelect = "Выбор из справочника";
      this.ucCoastType.ucWidthLabel = 180;
      this.ucCoastType.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucCoastType.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucCoastType_TextSprCODEChangedEvent);
      // 
      // panel5
      // 
      this.panel5.Controls.Add(this.ucCoastKR);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.panel5.Location = new System.Drawing.Point(3, 16);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(794, 24);
      this.panel5.TabIndex = 44;
      // 
      // ucCoastKR
      // 
      this.ucCoastKR.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucCoastKR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucCoastKR.Location = new System.Drawing.Point(0, 0);
      this.ucCoastKR.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucCoastKR.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucCoastKR.Name = "ucCoastKR";
      this.ucCoastKR.ParentControl = null;
      this.ucCoastKR.Size = new System.Drawing.Size(794, 24);
      this.ucCoastKR.TabIndex = 2;
      this.ucCoastKR.ucChanged = false;
      this.ucCoastKR.ucCheckOK = true;
      this.ucCoastKR.ucClearButton = false;
      this.ucCoastKR.ucDataType = xmlControl.euDataType.ControlCadasterRegion;
      this.ucCoastKR.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucCoastKR.ucDoubleValue = double.MinValue;
      this.ucCoastKR.ucImageView = false;
      this.ucCoastKR.ucIntValue = int.MinValue;
      this.ucCoastKR.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucCoastKR.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucCoastKR.ucMask = "";
      this.ucCoastKR.ucNullable = true;
      this.ucCoastKR.ucOK = false;
      this.ucCoastKR.ucPassMask = false;
      this.ucCoastKR.ucProcentValue = int.MinValue;
      this.ucCoastKR.ucReadOnly = false;
      this.ucCoastKR.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucCoastKR.ucTextLabel = "Кадастровый район";
      this.ucCoastKR.ucTextValue = "";
      this.ucCoastKR.ucWidthLabel = 180;
      this.ucCoastKR.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // refSpecZone
      // 
      this.refSpecZone.Controls.Add(this.tabControl1);
      this.refSpecZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.refSpecZone.Location = new System.Drawing.Point(8, 694);
      this.refSpecZone.Name = "refSpecZone";
      this.refSpecZone.Size = new System.Drawing.Size(743, 125);
      this.refSpecZone.TabIndex = 6;
      this.refSpecZone.TabStop = false;
      this.refSpecZone.Text = "Зона с особыми условиями использования территории";
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.tabControl1.Location = new System.Drawing.Point(3, 16);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(737, 106);
      this.tabControl1.TabIndex = 53;
      // 
      // tabPage1
      // 
      this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage1.Controls.Add(this.ucZoneRestrict);
      this.tabPage1.Controls.Add(this.ucZoneProtected);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(729, 80);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Общие сведения";
      // 
      // ucZoneRestrict
      // 
      this.ucZoneRestrict.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucZoneRestrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneRestrict.Location = new System.Drawing.Point(3, 53);
      this.ucZoneRestrict.MaximumSize = new System.Drawing.Size(2333, 1999);
      this.ucZoneRestrict.MinimumSize = new System.Drawing.Size(175, 50);
      this.ucZoneRestrict.Name = "ucZoneRestrict";
      this.ucZoneRestrict.Size = new System.Drawing.Size(723, 50);
      this.ucZoneRestrict.TabIndex = 51;
      this.ucZoneRestrict.ucChanged = false;
      this.ucZoneRestrict.ucEnableEdit = true;
      this.ucZoneRestrict.ucNullable = true;
      this.ucZoneRestrict.ucOK = false;
      this.ucZoneRestrict.ucReadOnly = false;
      this.ucZoneRestrict.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.ucZoneRestrict.ucTextLabel = "Содержание ограничений";
      this.ucZoneRestrict.ucTextOnly = false;
      this.ucZoneRestrict.ucTextValue = "";
      this.ucZoneRestrict.ucValue = -1;
      this.ucZoneRestrict.ucVisibleMenu = true;
      this.ucZoneRestrict.ucWidthLabel = 200;
      this.ucZoneRestrict.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucZoneProtected
      // 
      this.ucZoneProtected.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucZoneProtected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneProtected.Location = new System.Drawing.Point(3, 3);
      this.ucZoneProtected.MaximumSize = new System.Drawing.Size(2333, 100);
      this.ucZoneProtected.MinimumSize = new System.Drawing.Size(175, 50);
      this.ucZoneProtected.Name = "ucZoneProtected";
      this.ucZoneProtected.Size = new System.Drawing.Size(723, 50);
      this.ucZoneProtected.TabIndex = 50;
      this.ucZoneProtected.ucChanged = false;
      this.ucZoneProtected.ucEnableEdit = true;
      this.ucZoneProtected.ucNullable = true;
      this.ucZoneProtected.ucOK = false;
      this.ucZoneProtected.ucReadOnly = false;
      this.ucZoneProtected.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.ucZoneProtected.ucTextLabel = "Наименование охраняемого объекта";
      this.ucZoneProtected.ucTextOnly = false;
      this.ucZoneProtected.ucTextValue = "";
      this.ucZoneProtected.ucValue = -1;
      this.ucZoneProtected.ucVisibleMenu = true;
      this.ucZoneProtected.ucWidthLabel = 200;
      this.ucZoneProtected.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // tabPage2
      // 
      this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage2.Controls.Add(this.refTerritorialKult1);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(729, 80);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Объекты культурного наследия";
      // 
      // refTerritorialKult1
      // 
      this.refTerritorialKult1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.refTerritorialKult1.Location = new System.Drawing.Point(3, 3);
      this.refTerritorialKult1.Name = "refTerritorialKult1";
      this.refTerritorialKult1.refEnable = false;
      this.refTerritorialKult1.refTitle = "";
      this.refTerritorialKult1.Size = new System.Drawing.Size(723, 74);
      this.refTerritorialKult1.TabIndex = 52;
      // 
      // refTerZone
      // 
      this.refTerZone.Location = new System.Drawing.Point(11, 580);
      this.refTerZone.Name = "refTerZone";
      this.refTerZone.refEnable = false;
      this.refTerZone.refTitle = "Территориальная зона";
      this.refTerZone.Size = new System.Drawing.Size(740, 110);
      this.refTerZone.TabIndex = 5;
      this.refTerZone.DataChangedEvent += new kiCommonType.UserDataChangedEventHandler(this.refTerritorialZone1_DataChangedEvent);
      // 
      // grZone
      // 
      this.grZone.AutoSize = true;
      this.grZone.Controls.Add(this.ucZoneNote);
      this.grZone.Controls.Add(this.ucZoneOther);
      this.grZone.Controls.Add(this.ucZoneAddress);
      this.grZone.Controls.Add(this.panel1);
      this.grZone.Controls.Add(this.ucZoneCodeDoc);
      this.grZone.Controls.Add(this.ucZoneCode);
      this.grZone.Controls.Add(this.ucZoneAutority);
      this.grZone.Controls.Add(this.panel6);
      this.grZone.Dock = System.Windows.Forms.DockStyle.Top;
      this.grZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.grZone.Location = new System.Drawing.Point(0, 244);
      this.grZone.Name = "grZone";
      this.grZone.Size = new System.Drawing.Size(800, 239);
      this.grZone.TabIndex = 1;
      this.grZone.TabStop = false;
      this.grZone.Text = "Описание зоны";
      // 
      // ucZoneNote
      // 
      this.ucZoneNote.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucZoneNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneNote.Location = new System.Drawing.Point(3, 186);
      this.ucZoneNote.MaximumSize = new System.Drawing.Size(2333, 100);
      this.ucZoneNote.MinimumSize = new System.Drawing.Size(175, 50);
      this.ucZoneNote.Name = "ucZoneNote";
      this.ucZoneNote.Size = new System.Drawing.Size(794, 50);
      this.ucZoneNote.TabIndex = 49;
      this.ucZoneNote.ucChanged = false;
      this.ucZoneNote.ucEnableEdit = true;
      this.ucZoneNote.ucNullable = true;
      this.ucZoneNote.ucOK = false;
      this.ucZoneNote.ucReadOnly = false;
      this.ucZoneNote.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.ucZoneNote.ucTextLabel = "Особые отметки";
      this.ucZoneNote.ucTextOnly = false;
      this.ucZoneNote.ucTextValue = "";
      this.ucZoneNote.ucValue = -1;
      this.ucZoneNote.ucVisibleMenu = true;
      this.ucZoneNote.ucWidthLabel = 170;
      this.ucZoneNote.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucZoneOther
      // 
      this.ucZoneOther.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucZoneOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneOther.Location = new System.Drawing.Point(3, 136);
      this.ucZoneOther.MaximumSize = new System.Drawing.Size(2333, 100);
      this.ucZoneOther.MinimumSize = new System.Drawing.Size(175, 50);
      this.ucZoneOther.Name = "ucZoneOther";
      this.ucZoneOther.Size = new System.Drawing.Size(794, 50);
      this.ucZoneOther.TabIndex = 48;
      this.ucZoneOther.ucChanged = false;
      this.ucZoneOther.ucEnableEdit = true;
      this.ucZoneOther.ucNullable = true;
      this.ucZoneOther.ucOK = false;
      this.ucZoneOther.ucReadOnly = false;
      this.ucZoneOther.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.ucZoneOther.ucTextLabel = "Иные сведения";
      this.ucZoneOther.ucTextOnly = false;
      this.ucZoneOther.ucTextValue = "";
      this.ucZoneOther.ucValue = -1;
      this.ucZoneOther.ucVisibleMenu = true;
      this.ucZoneOther.ucWidthLabel = 170;
      this.ucZoneOther.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucZoneAddress
      // 
      this.ucZoneAddress.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucZoneAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneAddress.Location = new System.Drawing.Point(3, 112);
      this.ucZoneAddress.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucZoneAddress.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucZoneAddress.Name = "ucZoneAddress";
      this.ucZoneAddress.Size = new System.Drawing.Size(794, 24);
      this.ucZoneAddress.TabIndex = 43;
      this.ucZoneAddress.ucChanged = false;
      this.ucZoneAddress.ucClearVisible = true;
      this.ucZoneAddress.ucCODE = "";
      this.ucZoneAddress.ucDOC = "";
      this.ucZoneAddress.ucDOCId = -1;
      this.ucZoneAddress.ucDocVisible = false;
      this.ucZoneAddress.ucEnableEdit = false;
      this.ucZoneAddress.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneAddress.ucNullable = true;
      this.ucZoneAddress.ucOK = false;
      this.ucZoneAddress.ucReadOnly = false;
      this.ucZoneAddress.ucTextLabel = "Местоположение объекта";
      this.ucZoneAddress.ucTextName = "";
      this.ucZoneAddress.ucTextOnly = false;
      this.ucZoneAddress.ucTextShort = "";
      this.ucZoneAddress.ucTextValue = "";
      this.ucZoneAddress.ucToolTipClear = "Очистить значение";
      this.ucZoneAddress.ucToolTipDoc = "Документ";
      this.ucZoneAddress.ucToolTipSelect = "Выбор из справочника";
      this.ucZoneAddress.ucWidthLabel = 170;
      this.ucZoneAddress.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucZoneAddress.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAddr_TextSprCODEChangedEvent);
      this.ucZoneAddress.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucAddr_TextSprClearEvent);
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(3, 112);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(794, 0);
      this.panel1.TabIndex = 38;
      // 
      // ucZoneCodeDoc
      // 
      this.ucZoneCodeDoc.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucZoneCodeDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneCodeDoc.Location = new System.Drawing.Point(3, 88);
      this.ucZoneCodeDoc.MaximumSize = new System.Drawing.Size(2333, 24);
      this.ucZoneCodeDoc.MinimumSize = new System.Drawing.Size(175, 24);
      this.ucZoneCodeDoc.Name = "ucZoneCodeDoc";
      this.ucZoneCodeDoc.ParentControl = null;
      this.ucZoneCodeDoc.Size = new System.Drawing.Size(794, 24);
      this.ucZoneCodeDoc.TabIndex = 45;
      this.ucZoneCodeDoc.ucChanged = false;
      this.ucZoneCodeDoc.ucCheckOK = true;
      this.ucZoneCodeDoc.ucClearButton = false;
      this.ucZoneCodeDoc.ucDataType = xmlControl.euDataType.dtText;
      this.ucZoneCodeDoc.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucZoneCodeDoc.ucDoubleValue = double.MinValue;
      this.ucZoneCodeDoc.ucImageView = false;
      this.ucZoneCodeDoc.ucIntValue = int.MinValue;
      this.ucZoneCodeDoc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucZoneCodeDoc.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneCodeDoc.ucMask = "";
      this.ucZoneCodeDoc.ucNullable = true;
      this.ucZoneCodeDoc.ucOK = false;
      this.ucZoneCodeDoc.ucPassMask = false;
      this.ucZoneCodeDoc.ucProcentValue = int.MinValue;
      this.ucZoneCodeDoc.ucReadOnly = false;
      this.ucZoneCodeDoc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneCodeDoc.ucTextLabel = "Вид зоны по документу";
      this.ucZoneCodeDoc.ucTextValue = "";
      this.ucZoneCodeDoc.ucWidthLabel = 170;
      this.ucZoneCodeDoc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucZoneCode
      // 
      this.ucZoneCode.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucZoneCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneCode.Location = new System.Drawing.Point(3, 64);
      this.ucZoneCode.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucZoneCode.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucZoneCode.Name = "ucZoneCode";
      this.ucZoneCode.Size = new System.Drawing.Size(794, 24);
      this.ucZoneCode.TabIndex = 43;
      this.ucZoneCode.ucChanged = false;
      this.ucZoneCode.ucClearVisible = true;
      this.ucZoneCode.ucCODE = "";
      this.ucZoneCode.ucDOC = "";
      this.ucZoneCode.ucDOCId = -1;
      this.ucZoneCode.ucDocVisible = false;
      this.ucZoneCode.ucEnableEdit = false;
      this.ucZoneCode.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneCode.ucNullable = true;
      this.ucZoneCode.ucOK = false;
      this.ucZoneCode.ucReadOnly = false;
      this.ucZoneCode.ucTextLabel = "Вид зоны по классификатору";
      this.ucZoneCode.ucTextName = "";
      this.ucZoneCode.ucTextOnly = false;
      this.ucZoneCode.ucTextShort = "";
      this.ucZoneCode.ucTextValue = "";
      this.ucZoneCode.ucToolTipClear = "Очистить значение";
      this.ucZoneCode.ucToolTipDoc = "Документ";
      this.ucZoneCode.ucToolTipSelect = "Выбор из справочника";
      this.ucZoneCode.ucWidthLabel = 170;
      this.ucZoneCode.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucZoneCode.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAssignation_TextSprCODEChangedEvent);
      this.ucZoneCode.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucZoneCode_TextSprClearEvent);
      // 
      // ucZoneAutority
      // 
      this.ucZoneAutority.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucZoneAutority.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneAutority.Location = new System.Drawing.Point(3, 40);
      this.ucZoneAutority.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucZoneAutority.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucZoneAutority.Name = "ucZoneAutority";
      this.ucZoneAutority.ParentControl = null;
      this.ucZoneAutority.Size = new System.Drawing.Size(794, 24);
      this.ucZoneAutority.TabIndex = 4;
      this.ucZoneAutority.ucChanged = false;
      this.ucZoneAutority.ucCheckOK = true;
      this.ucZoneAutority.ucClearButton = false;
      this.ucZoneAutority.ucDataType = xmlControl.euDataType.dtText;
      this.ucZoneAutority.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucZoneAutority.ucDoubleValue = double.MinValue;
      this.ucZoneAutority.ucImageView = false;
      this.ucZoneAutority.ucIntValue = int.MinValue;
      this.ucZoneAutority.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucZoneAutority.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneAutority.ucMask = "";
      this.ucZoneAutority.ucNullable = true;
      this.ucZoneAutority.ucOK = false;
      this.ucZoneAutority.ucPassMask = false;
      this.ucZoneAutority.ucProcentValue = int.MinValue;
      this.ucZoneAutority.ucReadOnly = false;
      this.ucZoneAutority.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneAutority.ucTextLabel = "Орган власти";
      this.ucZoneAutority.ucTextValue = "";
      this.ucZoneAutority.ucWidthLabel = 170;
      this.ucZoneAutority.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // panel6
      // 
      this.panel6.Controls.Add(this.ucZoneVellenixlDistrict);
      this.panel6.Controls.Add(this.ucZoneIndex);
      this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.panel6.Location = new System.Drawing.Point(3, 16);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(794, 24);
      this.panel6.TabIndex = 44;
      // 
      // ucZoneVellenixlDistrict
      // 
      this.ucZoneVellenixlDistrict.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucZoneVellenixlDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneVellenixlDistrict.Location = new System.Drawing.Point(0, 0);
      this.ucZoneVellenixlDistrict.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucZoneVellenixlDistrict.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucZoneVellenixlDistrict.Name = "ucZoneVellenixlDistrict";
      this.ucZoneVellenixlDistrict.ParentControl = null;
      this.ucZoneVellenixlDistrict.Size = new System.Drawing.Size(546, 24);
      this.ucZoneVellenixlDistrict.TabIndex = 2;
      this.ucZoneVellenixlDistrict.ucChanged = false;
      this.ucZoneVellenixlDistrict.ucCheckOK = true;
      this.ucZoneVellenixlDistrict.ucClearButton = false;
      this.ucZoneVellenixlDistrict.ucDataType = xmlControl.euDataType.ControlCadasterRegion;
      this.ucZoneVellenixlDistrict.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucZoneVellenixlDistrict.ucDoubleValue = double.MinValue;
      this.ucZoneVellenixlDistrict.ucImageView = false;
      this.ucZoneVellenixlDistrict.ucIntValue = int.MinValue;
      this.ucZoneVellenixlDistrict.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucZoneVellenixlDistrict.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneVellenixlDistrict.ucMask = "";
      this.ucZoneVellenixlDistrict.ucNullable = true;
      this.ucZoneVellenixlDistrict.ucOK = false;
      this.ucZoneVellenixlDistrict.ucPassMask = false;
      this.ucZoneVellenixlDistrict.ucProcentValue = int.MinValue;
      this.ucZoneVellenixlDistrict.ucReadOnly = false;
      this.ucZoneVellenixlDistrict.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneVellenixlDistrict.ucTextLabel = "Кадастровый район";
      this.ucZoneVellenixlDistrict.ucTextValue = "";
      this.ucZoneVellenixlDistrict.ucWidthLabel = 170;
      this.ucZoneVellenixlDistrict.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucZoneIndex
      // 
      this.ucZoneIndex.Dock = System.Windows.Forms.DockStyle.Right;
      this.ucZoneIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneIndex.Location = new System.Drawing.Point(546, 0);
      this.ucZoneIndex.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucZoneIndex.MinimumSize = new System.Drawing.Size(100, 24);
      this.ucZoneIndex.Name = "ucZoneIndex";
      this.ucZoneIndex.ParentControl = null;
      this.ucZoneIndex.Size = new System.Drawing.Size(248, 24);
      this.ucZoneIndex.TabIndex = 3;
      this.ucZoneIndex.ucChanged = false;
      this.ucZoneIndex.ucCheckOK = true;
      this.ucZoneIndex.ucClearButton = false;
      this.ucZoneIndex.ucDataType = xmlControl.euDataType.dtText;
      this.ucZoneIndex.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucZoneIndex.ucDoubleValue = double.MinValue;
      this.ucZoneIndex.ucImageView = false;
      this.ucZoneIndex.ucIntValue = int.MinValue;
      this.ucZoneIndex.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucZoneIndex.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneIndex.ucMask = "";
      this.ucZoneIndex.ucNullable = true;
      this.ucZoneIndex.ucOK = false;
      this.ucZoneIndex.ucPassMask = false;
      this.ucZoneIndex.ucProcentValue = int.MinValue;
      this.ucZoneIndex.ucReadOnly = false;
      this.ucZoneIndex.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneIndex.ucTextLabel = "Индекс";
      this.ucZoneIndex.ucTextValue = "";
      this.ucZoneIndex.ucWidthLabel = 90;
      this.ucZoneIndex.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // grBound
      // 
      this.grBound.Controls.Add(this.panel4);
      this.grBound.Controls.Add(this.pnVidBound);
      this.grBound.Dock = System.Windows.Forms.DockStyle.Top;
      this.grBound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.grBound.Location = new System.Drawing.Point(0, 127);
      this.grBound.Name = "grBound";
      this.grBound.Size = new System.Drawing.Size(800, 117);
      this.grBound.TabIndex = 4;
      this.grBound.TabStop = false;
      this.grBound.Text = "Граница";
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.ucBoundKR);
      this.panel4.Controls.Add(this.ucBoundAdress);
      this.panel4.Controls.Add(this.ucBoundSubject2);
      this.panel4.Controls.Add(this.ucBoundSubject1);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.panel4.Location = new System.Drawing.Point(199, 16);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(598, 98);
      this.panel4.TabIndex = 1;
      // 
      // ucBoundKR
      // 
      this.ucBoundKR.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucBoundKR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucBoundKR.Location = new System.Drawing.Point(0, 72);
      this.ucBoundKR.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucBoundKR.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucBoundKR.Name = "ucBoundKR";
      this.ucBoundKR.ParentControl = null;
      this.ucBoundKR.Size = new System.Drawing.Size(598, 24);
      this.ucBoundKR.TabIndex = 3;
      this.ucBoundKR.ucChanged = false;
      this.ucBoundKR.ucCheckOK = true;
      this.ucBoundKR.ucClearButton = false;
      this.ucBoundKR.ucDataType = xmlControl.euDataType.ControlCadasterRegion;
      this.ucBoundKR.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucBoundKR.ucDoubleValue = double.MinValue;
      this.ucBoundKR.ucImageView = false;
      this.ucBoundKR.ucIntValue = int.MinValue;
      this.ucBoundKR.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucBoundKR.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucBoundKR.ucMask = "";
      this.ucBoundKR.ucNullable = true;
      this.ucBoundKR.ucOK = false;
      this.ucBoundKR.ucPassMask = false;
      this.ucBoundKR.ucProcentValue = int.MinValue;
      this.ucBoundKR.ucReadOnly = false;
      this.ucBoundKR.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucBoundKR.ucTextLabel = "Кадастровый район";
      this.ucBoundKR.ucTextValue = "";
      this.ucBoundKR.ucWidthLabel = 120;
      this.ucBoundKR.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucBoundAdress
      // 
      this.ucBoundAdress.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucBoundAdress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucBoundAdress.Location = new System.Drawing.Point(0, 48);
      this.ucBoundAdress.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucBoundAdress.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucBoundAdress.Name = "ucBoundAdress";
      this.ucBoundAdress.Size = new System.Drawing.Size(598, 24);
      this.ucBoundAdress.TabIndex = 42;
      this.ucBoundAdress.ucChanged = false;
      this.ucBoundAdress.ucClearVisible = true;
      this.ucBoundAdress.ucCODE = "";
      this.ucBoundAdress.ucDOC = "";
      this.ucBoundAdress.ucDOCId = -1;
      this.ucBoundAdress.ucDocVisible = false;
      this.ucBoundAdress.ucEnableEdit = false;
      this.ucBoundAdress.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucBoundAdress.ucNullable = true;
      this.ucBoundAdress.ucOK = false;
      this.ucBoundAdress.ucReadOnly = false;
      this.ucBoundAdress.ucTextLabel = "Местоположение";
      this.ucBoundAdress.ucTextName = "";
      this.ucBoundAdress.ucTextOnly = false;
      this.ucBoundAdress.ucTextShort = "";
      this.ucBoundAdress.ucTextValue = "";
      this.ucBoundAdress.ucToolTipClear = "Очистить значение";
      this.ucBoundAdress.ucToolTipDoc = "Документ";
      this.ucBoundAdress.ucToolTipSelect = "Выбор из справочника";
      this.ucBoundAdress.ucWidthLabel = 120;
      this.ucBoundAdress.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucBoundAdress.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAddr_TextSprCODEChangedEvent);
      this.ucBoundAdress.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucAddr_TextSprClearEvent);
      // 
      // ucBoundSubject2
      // 
      this.ucBoundSubject2.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucBoundSubject2.Location = new System.Drawing.Point(0, 24);
      this.ucBoundSubject2.MaximumSize = new System.Drawing.Size(2722, 24);
      this.ucBoundSubject2.MinimumSize = new System.Drawing.Size(204, 24);
      this.ucBoundSubject2.Name = "ucBoundSubject2";
      this.ucBoundSubject2.Size = new System.Drawing.Size(598, 24);
      this.ucBoundSubject2.TabIndex = 1;
      this.ucBoundSubject2.ucChanged = false;
      this.ucBoundSubject2.ucClearVisible = true;
      this.ucBoundSubject2.ucCODE = "";
      this.ucBoundSubject2.ucDOC = "";
      this.ucBoundSubject2.ucDOCId = -1;
      this.ucBoundSubject2.ucDocVisible = false;
      this.ucBoundSubject2.ucEnableEdit = false;
      this.ucBoundSubject2.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucBoundSubject2.ucNullable = true;
      this.ucBoundSubject2.ucOK = false;
      this.ucBoundSubject2.ucReadOnly = false;
      this.ucBoundSubject2.ucTextLabel = "Субъект";
      this.ucBoundSubject2.ucTextName = "";
      this.ucBoundSubject2.ucTextOnly = false;
      this.ucBoundSubject2.ucTextShort = "";
      this.ucBoundSubject2.ucTextValue = "";
      this.ucBoundSubject2.ucToolTipClear = "Очистить значение";
      this.ucBoundSubject2.ucToolTipDoc = "Документ";
      this.ucBoundSubject2.ucToolTipSelect = "Выбор из справочника";
      this.ucBoundSubject2.ucWidthLabel = 120;
      this.ucBoundSubject2.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucBoundSubject2.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucBoundSubject2_TextSprCODEChangedEvent);
      this.ucBoundSubject2.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucBoundSubject2_TextSprClearEvent);
      // 
      // ucBoundSubject1
      // 
      this.ucBoundSubject1.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucBoundSubject1.Location = new System.Drawing.Point(0, 0);
      this.ucBoundSubject1.MaximumSize = new System.Drawing.Size(2722, 24);
      this.ucBoundSubject1.MinimumSize = new System.Drawing.Size(204, 24);
      this.ucBoundSubject1.Name = "ucBoundSubject1";
      this.ucBoundSubject1.Size = new System.Drawing.Size(598, 24);
      this.ucBoundSubject1.TabIndex = 0;
      this.ucBoundSubject1.ucChanged = false;
      this.ucBoundSubject1.ucClearVisible = true;
      this.ucBoundSubject1.ucCODE = "";
      this.ucBoundSubject1.ucDOC = "";
      this.ucBoundSubject1.ucDOCId = -1;
      this.ucBoundSubject1.ucDocVisible = false;
      this.ucBoundSubject1.ucEnableEdit = false;
      this.ucBoundSubject1.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucBoundSubject1.ucNullable = true;
      this.ucBoundSubject1.ucOK = false;
      this.ucBoundSubject1.ucReadOnly = false;
      this.ucBoundSubject1.ucTextLabel = "Субъект";
      this.ucBoundSubject1.ucTextName = "";
      this.ucBoundSubject1.ucTextOnly = false;
      this.ucBoundSubject1.ucTextShort = "";
      this.ucBoundSubject1.ucTextValue = "";
      this.ucBoundSubject1.ucToolTipClear = "Очистить значение";
      this.ucBoundSubject1.ucToolTipDoc = "Документ";
      this.ucBoundSubject1.ucToolTipSelect = "Субъект";
      this.ucBoundSubject1.ucWidthLabel = 120;
      this.ucBoundSubject1.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucBoundSubject1.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucBoundSubject1_TextSprCODEChangedEvent);
      this.ucBoundSubject1.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucBoundSubject1_TextSprClearEvent);
      // 
      // pnVidBound
      // 
      this.pnVidBound.Controls.Add(this.rbLocality);
      this.pnVidBound.Controls.Add(this.rbMunicipal);
      this.pnVidBound.Controls.Add(this.rbSubject);
      this.pnVidBound.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnVidBound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pnVidBound.Location = new System.Drawing.Point(3, 16);
      this.pnVidBound.Name = "pnVidBound";
      this.pnVidBound.Padding = new System.Windows.Forms.Padding(5);
      this.pnVidBound.Size = new System.Drawing.Size(196, 98);
      this.pnVidBound.TabIndex = 0;
      // 
      // rbLocality
      // 
      this.rbLocality.AutoSize = true;
      this.rbLocality.Dock = System.Windows.Forms.DockStyle.Top;
      this.rbLocality.Location = new System.Drawing.Point(5, 51);
      this.rbLocality.Name = "rbLocality";
      this.rbLocality.Padding = new System.Windows.Forms.Padding(3);
      this.rbLocality.Size = new System.Drawing.Size(186, 23);
      this.rbLocality.TabIndex = 2;
      this.rbLocality.Text = "населённого пункта";
      this.rbLocality.UseVisualStyleBackColor = true;
      this.rbLocality.CheckedChanged += new System.EventHandler(this.rbSubject_CheckedChanged);
      // 
      // rbMunicipal
      // 
      this.rbMunicipal.AutoSize = true;
      this.rbMunicipal.Dock = System.Windows.Forms.DockStyle.Top;
      this.rbMunicipal.Location = new System.Drawing.Point(5, 28);
      this.rbMunicipal.Name = "rbMunicipal";
      this.rbMunicipal.Padding = new System.Windows.Forms.Padding(3);
      this.rbMunicipal.Size = new System.Drawing.Size(186, 23);
      this.rbMunicipal.TabIndex = 1;
      this.rbMunicipal.Text = "муниципального образования";
      this.rbMunicipal.UseVisualStyleBackColor = true;
      this.rbMunicipal.CheckedChanged += new System.EventHandler(this.rbSubject_CheckedChanged);
      // 
      // rbSubject
      // 
      this.rbSubject.AutoSize = true;
      this.rbSubject.Checked = true;
      this.rbSubject.Dock = System.Windows.Forms.DockStyle.Top;
      this.rbSubject.Location = new System.Drawing.Point(5, 5);
      this.rbSubject.Name = "rbSubject";
      this.rbSubject.Padding = new System.Windows.Forms.Padding(3);
      this.rbSubject.Size = new System.Drawing.Size(186, 23);
      this.rbSubject.TabIndex = 0;
      this.rbSubject.TabStop = true;
      this.rbSubject.Text = "между субъектами РФ";
      this.rbSubject.UseVisualStyleBackColor = true;
      this.rbSubject.CheckedChanged += new System.EventHandler(this.rbSubject_CheckedChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.AutoSize = true;
      this.groupBox1.Controls.Add(this.panel7);
      this.groupBox1.Controls.Add(this.panel3);
      this.groupBox1.Controls.Add(this.ucAllDescription);
      this.groupBox1.Controls.Add(this.ucTypeBoundary);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.groupBox1.Location = new System.Drawing.Point(0, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(800, 127);
      this.groupBox1.TabIndex = 3;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Общая информация";
      // 
      // panel7
      // 
      this.panel7.Controls.Add(this.ucUchNumber);
      this.panel7.Controls.Add(this.ucSystemCoord);
      this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel7.Location = new System.Drawing.Point(3, 100);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(794, 24);
      this.panel7.TabIndex = 45;
      // 
      // ucUchNumber
      // 
      this.ucUchNumber.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucUchNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucUchNumber.Location = new System.Drawing.Point(0, 0);
      this.ucUchNumber.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucUchNumber.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucUchNumber.Name = "ucUchNumber";
      this.ucUchNumber.ParentControl = null;
      this.ucUchNumber.Size = new System.Drawing.Size(319, 24);
      this.ucUchNumber.TabIndex = 44;
      this.ucUchNumber.ucChanged = false;
      this.ucUchNumber.ucCheckOK = true;
      this.ucUchNumber.ucClearButton = false;
      this.ucUchNumber.ucDataType = xmlControl.euDataType.dtText;
      this.ucUchNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucUchNumber.ucDoubleValue = double.MinValue;
      this.ucUchNumber.ucImageView = false;
      this.ucUchNumber.ucIntValue = int.MinValue;
      this.ucUchNumber.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucUchNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucUchNumber.ucMask = "";
      this.ucUchNumber.ucNullable = true;
      this.ucUchNumber.ucOK = false;
      this.ucUchNumber.ucPassMask = false;
      this.ucUchNumber.ucProcentValue = int.MinValue;
      this.ucUchNumber.ucReadOnly = false;
      this.ucUchNumber.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucUchNumber.ucTextLabel = "Учетный номер";
      this.ucUchNumber.ucTextValue = "";
      this.ucUchNumber.ucWidthLabel = 170;
      this.ucUchNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucSystemCoord
      // 
      this.ucSystemCoord.Dock = System.Windows.Forms.DockStyle.Right;
      this.ucSystemCoord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucSystemCoord.Location = new System.Drawing.Point(319, 0);
      this.ucSystemCoord.MaximumSize = new System.Drawing.Size(2722, 24);
      this.ucSystemCoord.MinimumSize = new System.Drawing.Size(204, 24);
      this.ucSystemCoord.Name = "ucSystemCoord";
      this.ucSystemCoord.Size = new System.Drawing.Size(475, 24);
      this.ucSystemCoord.TabIndex = 43;
      this.ucSystemCoord.ucChanged = false;
      this.ucSystemCoord.ucClearVisible = false;
      this.ucSystemCoord.ucCODE = "";
      this.ucSystemCoord.ucDOC = "";
      this.ucSystemCoord.ucDOCId = -1;
      this.ucSystemCoord.ucDocVisible = false;
      this.ucSystemCoord.ucEnableEdit = false;
      this.ucSystemCoord.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucSystemCoord.ucNullable = true;
      this.ucSystemCoord.ucOK = false;
      this.ucSystemCoord.ucReadOnly = false;
      this.ucSystemCoord.ucTextLabel = "Система координат";
      this.ucSystemCoord.ucTextName = "";
      this.ucSystemCoord.ucTextOnly = false;
      this.ucSystemCoord.ucTextShort = "";
      this.ucSystemCoord.ucTextValue = "";
      this.ucSystemCoord.ucToolTipClear = "Очистить значение";
      this.ucSystemCoord.ucToolTipDoc = "Документ";
      this.ucSystemCoord.ucToolTipSelect = "Выбор из справочника";
      this.ucSystemCoord.ucWidthLabel = 110;
      this.ucSystemCoord.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucSystemCoord.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAxes_TextSprCODEChangedEvent);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.ucAllNumber);
      this.panel3.Controls.Add(this.ucZoneSquare);
      this.panel3.Controls.Add(this.ucZoneError);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.panel3.Location = new System.Drawing.Point(3, 76);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(794, 24);
      this.panel3.TabIndex = 1;
      // 
      // ucAllNumber
      // 
      this.ucAllNumber.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucAllNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucAllNumber.Location = new System.Drawing.Point(0, 0);
      this.ucAllNumber.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucAllNumber.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucAllNumber.Name = "ucAllNumber";
      this.ucAllNumber.ParentControl = null;
      this.ucAllNumber.Size = new System.Drawing.Size(319, 24);
      this.ucAllNumber.TabIndex = 1;
      this.ucAllNumber.ucChanged = false;
      this.ucAllNumber.ucCheckOK = true;
      this.ucAllNumber.ucClearButton = false;
      this.ucAllNumber.ucDataType = xmlControl.euDataType.dtText;
      this.ucAllNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucAllNumber.ucDoubleValue = double.MinValue;
      this.ucAllNumber.ucImageView = false;
      this.ucAllNumber.ucIntValue = int.MinValue;
      this.ucAllNumber.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucAllNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucAllNumber.ucMask = "";
      this.ucAllNumber.ucNullable = true;
      this.ucAllNumber.ucOK = false;
      this.ucAllNumber.ucPassMask = false;
      this.ucAllNumber.ucProcentValue = int.MinValue;
      this.ucAllNumber.ucReadOnly = false;
      this.ucAllNumber.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucAllNumber.ucTextLabel = "Реестровый номер";
      this.ucAllNumber.ucTextValue = "";
      this.ucAllNumber.ucWidthLabel = 170;
      this.ucAllNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucZoneSquare
      // 
      this.ucZoneSquare.Dock = System.Windows.Forms.DockStyle.Right;
      this.ucZoneSquare.Location = new System.Drawing.Point(319, 0);
      this.ucZoneSquare.MaximumSize = new System.Drawing.Size(2722, 24);
      this.ucZoneSquare.MinimumSize = new System.Drawing.Size(204, 24);
      this.ucZoneSquare.Name = "ucZoneSquare";
      this.ucZoneSquare.ParentControl = null;
      this.ucZoneSquare.Size = new System.Drawing.Size(257, 24);
      this.ucZoneSquare.TabIndex = 4;
      this.ucZoneSquare.ucCalcButton = true;
      this.ucZoneSquare.ucChanged = true;
      this.ucZoneSquare.ucCheckOK = true;
      this.ucZoneSquare.ucClearButton = false;
      this.ucZoneSquare.ucDataType = xmlControl.euDataType.dtDouble;
      this.ucZoneSquare.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucZoneSquare.ucDoubleValue = 0;
      this.ucZoneSquare.ucDoubleValueNull = double.MinValue;
      this.ucZoneSquare.ucIntValue = 0;
      this.ucZoneSquare.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucZoneSquare.ucMask = "";
      this.ucZoneSquare.ucNullable = true;
      this.ucZoneSquare.ucOK = true;
      this.ucZoneSquare.ucPassMask = false;
      this.ucZoneSquare.ucReadOnly = false;
      this.ucZoneSquare.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneSquare.ucTextLabel = "Площадь ";
      this.ucZoneSquare.ucTextValue = "";
      this.ucZoneSquare.ucWidthLabel = 110;
      this.ucZoneSquare.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucZoneSquare.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucZoneSquare_TextSprChangedEvent);
      // 
      // ucZoneError
      // 
      this.ucZoneError.Dock = System.Windows.Forms.DockStyle.Right;
      this.ucZoneError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneError.Location = new System.Drawing.Point(576, 0);
      this.ucZoneError.MaximumSize = new System.Drawing.Size(2722, 24);
      this.ucZoneError.MinimumSize = new System.Drawing.Size(180, 24);
      this.ucZoneError.Name = "ucZoneError";
      this.ucZoneError.ParentControl = null;
      this.ucZoneError.Size = new System.Drawing.Size(218, 24);
      this.ucZoneError.TabIndex = 5;
      this.ucZoneError.ucCalcButton = true;
      this.ucZoneError.ucChanged = true;
      this.ucZoneError.ucCheckOK = true;
      this.ucZoneError.ucClearButton = false;
      this.ucZoneError.ucDataType = xmlControl.euDataType.dtDouble;
      this.ucZoneError.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucZoneError.ucDoubleValue = 0;
      this.ucZoneError.ucDoubleValueNull = double.MinValue;
      this.ucZoneError.ucIntValue = 0;
      this.ucZoneError.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucZoneError.ucMask = "";
      this.ucZoneError.ucNullable = true;
      this.ucZoneError.ucOK = true;
      this.ucZoneError.ucPassMask = false;
      this.ucZoneError.ucReadOnly = false;
      this.ucZoneError.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucZoneError.ucTextLabel = "Погрешность";
      this.ucZoneError.ucTextValue = "";
      this.ucZoneError.ucWidthLabel = 90;
      this.ucZoneError.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucZoneError.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucZoneError_TextSprChangedEvent);
      // 
      // ucAllDescription
      // 
      this.ucAllDescription.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucAllDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucAllDescription.Location = new System.Drawing.Point(3, 40);
      this.ucAllDescription.MaximumSize = new System.Drawing.Size(2333, 100);
      this.ucAllDescription.MinimumSize = new System.Drawing.Size(175, 30);
      this.ucAllDescription.Name = "ucAllDescription";
      this.ucAllDescription.Size = new System.Drawing.Size(794, 36);
      this.ucAllDescription.TabIndex = 44;
      this.ucAllDescription.ucChanged = false;
      this.ucAllDescription.ucEnableEdit = true;
      this.ucAllDescription.ucNullable = true;
      this.ucAllDescription.ucOK = false;
      this.ucAllDescription.ucReadOnly = false;
      this.ucAllDescription.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.ucAllDescription.ucTextLabel = "Наименование объекта";
      this.ucAllDescription.ucTextOnly = false;
      this.ucAllDescription.ucTextValue = "";
      this.ucAllDescription.ucValue = -1;
      this.ucAllDescription.ucVisibleMenu = true;
      this.ucAllDescription.ucWidthLabel = 170;
      this.ucAllDescription.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucTypeBoundary
      // 
      this.ucTypeBoundary.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucTypeBoundary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucTypeBoundary.Location = new System.Drawing.Point(3, 16);
      this.ucTypeBoundary.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucTypeBoundary.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucTypeBoundary.Name = "ucTypeBoundary";
      this.ucTypeBoundary.Size = new System.Drawing.Size(794, 24);
      this.ucTypeBoundary.TabIndex = 46;
      this.ucTypeBoundary.ucChanged = false;
      this.ucTypeBoundary.ucClearVisible = true;
      this.ucTypeBoundary.ucCODE = "";
      this.ucTypeBoundary.ucDOC = "";
      this.ucTypeBoundary.ucDOCId = -1;
      this.ucTypeBoundary.ucDocVisible = false;
      this.ucTypeBoundary.ucEnableEdit = false;
      this.ucTypeBoundary.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucTypeBoundary.ucNullable = false;
      this.ucTypeBoundary.ucOK = false;
      this.ucTypeBoundary.ucReadOnly = false;
      this.ucTypeBoundary.ucTextLabel = "Вид объекта реестра границ";
      this.ucTypeBoundary.ucTextName = "";
      this.ucTypeBoundary.ucTextOnly = false;
      this.ucTypeBoundary.ucTextShort = "";
      this.ucTypeBoundary.ucTextValue = "";
      this.ucTypeBoundary.ucToolTipClear = "Очистить значение";
      this.ucTypeBoundary.ucToolTipDoc = "Документ";
      this.ucTypeBoundary.ucToolTipSelect = "Вид объекта реестра границ";
      this.ucTypeBoundary.ucWidthLabel = 170;
      this.ucTypeBoundary.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucTypeBoundary.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucTypeBoundary_TextSprCODEChangedEvent);
      // 
      // panBtn
      // 
      this.panBtn.Controls.Add(this.btCancel);
      this.panBtn.Controls.Add(this.btSave);
      this.panBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panBtn.Location = new System.Drawing.Point(0, 996);
      this.panBtn.Margin = new System.Windows.Forms.Padding(0);
      this.panBtn.Name = "panBtn";
      this.panBtn.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
      this.panBtn.Size = new System.Drawing.Size(800, 25);
      this.panBtn.TabIndex = 34;
      // 
      // btCancel
      // 
      this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.btCancel.Location = new System.Drawing.Point(723, 0);
      this.btCancel.Margin = new System.Windows.Forms.Padding(2);
      this.btCancel.Name = "btCancel";
      this.btCancel.Size = new System.Drawing.Size(71, 23);
      this.btCancel.TabIndex = 39;
      this.btCancel.Text = "Отменить";
      this.btCancel.UseVisualStyleBackColor = true;
      this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
      // 
      // btSave
      // 
      this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.btSave.Location = new System.Drawing.Point(651, 0);
      this.btSave.Margin = new System.Windows.Forms.Padding(2);
      this.btSave.Name = "btSave";
      this.btSave.Size = new System.Drawing.Size(71, 23);
      this.btSave.TabIndex = 38;
      this.btSave.Text = "Сохранить";
      this.btSave.UseVisualStyleBackColor = true;
      this.btSave.Click += new System.EventHandler(this.btSave_Click);
      // 
      // ctrlPlan
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pCmnInfo);
      this.Controls.Add(this.panBtn);
      this.Name = "ctrlPlan";
      this.Size = new System.Drawing.Size(800, 1021);
      this.pCmnInfo.ResumeLayout(false);
      this.pCmnInfo.PerformLayout();
      this.refReservation.ResumeLayout(false);
      this.panel9.ResumeLayout(false);
      this.refPublicEasement.ResumeLayout(false);
      this.panel8.ResumeLayout(false);
      this.panel8.PerformLayout();
      this.gbCoastline.ResumeLayout(false);
      this.gbCoastline.PerformLayout();
      this.panel5.ResumeLayout(false);
      this.refSpecZone.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grZone.ResumeLayout(false);
      this.grZone.PerformLayout();
      this.panel6.ResumeLayout(false);
      this.grBound.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.pnVidBound.ResumeLayout(false);
      this.pnVidBound.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.panel7.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panBtn.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
