/*
 * Edits one object item of a request, or builds a new one, in a modal dialog. The caller passes an
 * existing item or null, a request id and a request type to InitData, which fills the controls and
 * calls ChangeTypeObject. ChangeTypeObject uses the kind code to show, order and clear the detail
 * controls, and uses the request type to show the change and owner-address panels; it then runs
 * CheckData. CheckData recomputes whether Save is enabled from all fields, and every tick, text
 * change and picker re-runs it. Save either updates the loaded item or adds a new one and leaves
 * it in Current.
 */
using System;
using xmlType;

namespace XMLRequest
{
	/// <summary>
	/// Summary description for frmEditObj1.
	/// </summary>
	public class frmEditObj1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null while adding. After Save it holds the object that was updated or added, for the
		/// caller to read.
		/// </summary>
		public reqObjectItem Current = null;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Kind picker. Its code, not its text, selects the branch in ChangeTypeObject, is tested
		/// by CheckData and is saved.
		/// </summary>
		private alvaVel.ucTextSprCODE ucObj_Kind;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Button btnCancel;
		private alvaVel.ucText ucVellenixlNumber;
		/// <summary>
		/// Holds every change tick plus the zoning text, parts picker and parcel picker. It is
		/// shown or hidden as a whole by request type in ChangeTypeObject.
		/// </summary>
		private System.Windows.Forms.Panel pnlChange;
		private System.Windows.Forms.CheckBox ChArea;
		private System.Windows.Forms.CheckBox ChCategories;
		private System.Windows.Forms.CheckBox ChPermittedUse;
		private System.Windows.Forms.CheckBox ChAddress;
		private System.Windows.Forms.CheckBox ChLocation;
		private System.Windows.Forms.CheckBox ChHiredHouse;
		private System.Windows.Forms.CheckBox ChDecHiredHouse;
		/// <summary>
		/// Parts picker. Only its code is saved and tested; the text is a description rebuilt from
		/// that code through reqObjectItem.GetPartsDesc.
		/// </summary>
		private alvaVel.ucTextSprCODE ChParts;
		private alvaVel.ucText ChPermittedUseText;
		private System.Windows.Forms.CheckBox ChAssignation;
		private System.Windows.Forms.CheckBox ChLevel;
		private System.Windows.Forms.CheckBox ChWall;
		private System.Windows.Forms.CheckBox ChName;
		/// <summary>
		/// Parcel number picker, kept like ChParts: the code is saved and tested, and the text is
		/// rebuilt from it through GetParcelVellenixlNumberDesc.
		/// </summary>
		private alvaVel.ucTextSprCODE ParcelVellenixlNumber;
		private System.Windows.Forms.CheckBox ChCharacteristic;
		private System.Windows.Forms.CheckBox ChReadiness;
		private System.Windows.Forms.CheckBox ChParentVellenixlNumber;
		private System.Windows.Forms.CheckBox ChTypeAccommodations;
		private System.Windows.Forms.CheckBox ChAddressOwner;
		private System.Windows.Forms.CheckBox ChEmailAddressOwner;
		/// <summary>
		/// Holds only the two owner-address ticks, so hiding it hides both at once.
		/// </summary>
		private System.Windows.Forms.Panel pnlAdres;
		/// <summary>
		/// Request type given to InitData. ChangeTypeObject reads it for panel and owner-tick
		/// visibility, and CheckData reads it to choose which rules apply.
		/// </summary>
		private reqStatementGKUType GKUType;
		/// <summary>
		/// Used only when a new object is added on Save.
		/// </summary>
		private long RequestId = -1;
		/// <summary>
		/// Designer container for non-control components; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls and wires their events. The item, request id and request type
		/// arrive later through InitData, and until then Current is null and RequestId is -1.
		/// </summary>
		public frmEditObj1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Обработка загрузки объекта
		/// </summary>
		public void InitData(reqObjectItem doc, long requestId, reqStatementGKUType gkutype)
		{
			// Loads an object for editing, or clears the form for a new one when doc is null. The
			// request type must be stored before ChangeTypeObject runs, because visibility and
			// validation read GKUType.
			RequestId = requestId;
			// Current is set even when doc is null. A null Current is what makes btnSave_Click
			// take the add path.
			Current = doc;
			GKUType = gkutype;

			if (Current != null)
			{
				// The code and its display text are set separately. The text comes from a
				// dictionary lookup by that code, and the code is the value that CheckData and
				// Save use.
				ucObj_Kind.ucCODE = Current.Obj_Kind;
				ucObj_Kind.ucTextValue = new dictVidObject().GetRecByCode(Current.Obj_Kind).Value;

				// KN from the item goes into the number field that CheckData validates through
				// GetOK.
				ucVellenixlNumber.ucTextValue = doc.KN;
				ChArea.Checked = doc.ChArea;
				ChAddress.Checked = doc.ChAddress;
				ChAssignation.Checked = doc.ChAssignation;
				ChCategories.Checked = doc.ChCategories;
				ChCharacteristic.Checked = doc.ChCharacteristic;
				ChDecHiredHouse.Checked = doc.ChDecHiredHouse;
				ChHiredHouse.Checked = doc.ChHiredHouse;
				ChLevel.Checked = doc.ChLevel;
				ChLocation.Checked = doc.ChLocation;
				ChName.Checked = doc.ChName;
				ChParentVellenixlNumber.Checked = doc.ChParentVellenixlNumber;
				ChPermittedUse.Checked = doc.ChPermittedUse;
				ChReadiness.Checked = doc.ChReadiness;
				ChTypeAccommodations.Checked = doc.ChTypeAccommodations;
				ChWall.Checked = doc.ChWall;
				ChPermittedUseText.ucTextValue = doc.ChPermittedUseText;
				// Each picker gets the item's description and its stored code. The description is
				// produced by the item itself, so it matches the code it was built from.
				ChParts.ucTextValue = doc.GetPartsDesc();
				ChParts.ucCODE = doc.ChParts;
				ParcelVellenixlNumber.ucTextValue = doc.GetParcelVellenixlNumberDesc();
				ParcelVellenixlNumber.ucCODE = doc.ParcelVellenixlNumber;

				ChAddressOwner.Checked = doc.ChAddressOwner;
				ChEmailAddressOwner.Checked = doc.ChEmailAddressOwner;

				// Runs after the ticks are loaded. Any loaded tick or code for a detail the kind
				// does not have is cleared here, so it is neither saved nor counted by CheckData.
				// Each cleared tick also fires CheckedChanged and re-runs CheckData.
				ChangeTypeObject(Current.Obj_Kind);
				
				// ChangeTypeObject has just run CheckData, so this line overrides its result. An
				// existing object opens with Save disabled until the user changes something that
				// triggers CheckData again.
				btnSave.Enabled = false;
			}
			else
			{
				// New object: every value is reset before ChangeTypeObject runs. Its empty-kind
				// branch only hides controls, so this reset is what leaves them empty.
				ucObj_Kind.ucCODE = String.Empty;
				ucObj_Kind.ucTextValue = String.Empty;

				ucVellenixlNumber.ucTextValue = String.Empty;
				ChArea.Checked = false;
				ChAddress.Checked = false;
				ChAssignation.Checked = false;
				ChCategories.Checked = false;
				ChCharacteristic.Checked = false;
				ChDecHiredHouse.Checked = false;
				ChHiredHouse.Checked = false;
				ChLevel.Checked = false;
				ChLocation.Checked = false;
				ChName.Checked = false;
				ChParentVellenixlNumber.Checked = false;
				ChPermittedUse.Checked = false;
				ChReadiness.Checked = false;
				ChTypeAccommodations.Checked = false;
				ChWall.Checked = false;

				ChPermittedUseText.ucTextValue = String.Empty;
				ChParts.ucCODE = String.Empty;
				// The description is built from the empty code by the static helper, so the text
				// shown for no parts comes from the same rule used after a pick.
				ChParts.ucTextValue = reqObjectItem.GetPartsDesc(ChParts.ucCODE);
				ParcelVellenixlNumber.ucCODE = String.Empty;
				ParcelVellenixlNumber.ucTextValue = reqObjectItem.GetParcelVellenixlNumberDesc(ParcelVellenixlNumber.ucCODE);

				ChAddressOwner.Checked = false;
				ChEmailAddressOwner.Checked = false;

				ChangeTypeObject(String.Empty);

				// Unlike the edit branch, this branch keeps the validation result, so Save's state
				// follows the empty fields from the start.
				CheckData();
			}
		}

		/// <summary>
		/// Проверка заполнения
		/// </summary>
		public void CheckData()
		{
			// Owner-address ticks are required only for КуВД. For every other type this test
			// passes.
			bool addrOwner = true;

			if (this.GKUType == reqStatementGKUType.КуВД)
			{
				// Either owner tick is enough. Both ticks live in pnlAdres, which ChangeTypeObject
				// shows for КуВД.
				addrOwner = ChAddressOwner.Checked || ChEmailAddressOwner.Checked;
			}

			// At least one change is required only for КуИзмЗУ and ЗаявлПФиИзмО. For other types,
			// including КуВД, this test passes. So КуВД needs just the number, the kind and one
			// owner-address tick.
			bool checkedMain = true;

			if (this.GKUType == reqStatementGKUType.КуИзмЗУ)
			{
				checkedMain = 
					ChArea.Checked ||
					ChAddress.Checked ||
					ChAssignation.Checked || 
					ChCategories.Checked ||
					ChCharacteristic.Checked ||
					ChDecHiredHouse.Checked ||
					ChHiredHouse.Checked ||
					ChLevel.Checked ||
					ChLocation.Checked ||
					ChName.Checked ||
					ChParentVellenixlNumber.Checked ||
					ChPermittedUse.Checked ||
					ChReadiness.Checked ||
					ChTypeAccommodations.Checked ||
					ChWall.Checked ||
					ChPermittedUseText.ucTextValue != String.Empty ||
					ChParts.ucCODE != String.Empty ||
					ParcelVellenixlNumber.ucCODE != String.Empty;
			}
			// Same list as КуИзмЗУ, except that an owner-address tick alone also counts as a
			// change here.
			if (this.GKUType == reqStatementGKUType.ЗаявлПФиИзмО)
			{
				checkedMain = 
					ChArea.Checked ||
					ChAddress.Checked ||
					ChAssignation.Checked || 
					ChCategories.Checked ||
					ChCharacteristic.Checked ||
					ChDecHiredHouse.Checked ||
					ChHiredHouse.Checked ||
					ChLevel.Checked ||
					ChLocation.Checked ||
					ChName.Checked ||
					ChParentVellenixlNumber.Checked ||
					ChPermittedUse.Checked ||
					ChReadiness.Checked ||
					ChTypeAccommodations.Checked ||
					ChWall.Checked ||
					ChPermittedUseText.ucTextValue != String.Empty ||
					ChParts.ucCODE != String.Empty ||
					ParcelVellenixlNumber.ucCODE != String.Empty ||
					ChAddressOwner.Checked ||
					ChEmailAddressOwner.Checked;
			}

			// Example: КуИзмЗУ with a valid number and kind but nothing ticked, no zoning text and
			// no parts or parcel codes gives false, so Save stays disabled.
			bool Check = 
				ucVellenixlNumber.GetOK() &&
				ucObj_Kind.GetOK() &&
				addrOwner &&
				checkedMain;

			// This is the only gate on saving. btnSave_Click does not validate again, and the
			// button closes the dialog with OK.
			btnSave.Enabled = Check;
		}

		/// <summary>
		/// Applies the layout for one kind code, and "" or any unknown code falls to the last
		/// branch. Each of the five known branches shows its details in a fixed order and hides and
		/// clears the rest. The request type then decides which panels are shown. Called from
		/// InitData and after a new kind is picked.
		/// </summary>
		public void ChangeTypeObject(string st_type)
		{
			// Order of BringToFront calls sets the on-screen order. Every control here is docked
			// to the top, and WinForms docks controls from the back of the z-order forward. So the
			// first control brought to front ends up highest and the last one lowest. Reordering
			// these calls reorders the list the user sees.
			if (st_type == "002001001000") // Земельный участок
			{
				ChArea.Visible = true;
				ChArea.BringToFront();
				ChCategories.Visible = true;
				ChCategories.BringToFront();
				ChPermittedUse.Visible = true;
				ChPermittedUse.BringToFront();
				ChAddress.Visible = true;
				ChAddress.BringToFront();
				ChLocation.Visible = true;
				ChLocation.BringToFront();
				// The same ChLocation tick is relabelled per kind. The stored flag is the same;
				// only the caption changes.
				ChLocation.Text = "Сведения о местоположении границ земельного участка";
				// The two hired-house ticks and the zoning text are shown only for this kind;
				// every other known kind hides and clears them.
				ChHiredHouse.Visible = true;
				ChHiredHouse.BringToFront();
				ChDecHiredHouse.Visible = true;
				ChDecHiredHouse.BringToFront();
				// ChPermittedUseText is a text field, not a tick. CheckData counts any non-empty
				// text as a change, so other kinds clear its text rather than a Checked flag.
				ChPermittedUseText.Visible = true;
				ChPermittedUseText.BringToFront();
				ChParts.Visible = true;
				ChParts.BringToFront();
				 
				// Hiding a detail also unticks it. A hidden tick would otherwise still reach
				// ObjectUpdate/ObjectAdd and still satisfy checkedMain in CheckData.
				ChAssignation.Visible = false; ChAssignation.Checked = false;
				ChLevel.Visible = false; ChLevel.Checked = false;
				ChWall.Visible = false; ChWall.Checked = false;
				ChName.Visible = false; ChName.Checked = false;
				// The parcel numbers are cleared by code and text, since CheckData tests the code
				// and Save passes the code.
				ParcelVellenixlNumber.Visible = false; ParcelVellenixlNumber.ucCODE=string.Empty; ParcelVellenixlNumber.ucTextValue=string.Empty;
				ChCharacteristic.Visible = false; ChCharacteristic.Checked = false;
				ChReadiness.Visible = false; ChReadiness.Checked = false;
				ChParentVellenixlNumber.Visible = false; ChParentVellenixlNumber.Checked = false;
				ChTypeAccommodations.Visible = false; ChTypeAccommodations.Checked = false;

				// The owner-address ticks are offered only for КуВД and ЗаявлПФиИзмО. For other
				// request types they are hidden and unticked, whatever the kind.
				if ((GKUType == reqStatementGKUType.КуВД) || (GKUType == reqStatementGKUType.ЗаявлПФиИзмО))
				{
					ChAddressOwner.Visible = true;
					ChAddressOwner.BringToFront();
					ChEmailAddressOwner.Visible = true;
					ChEmailAddressOwner.BringToFront();
				}
				else
				{
					ChAddressOwner.Visible = false; ChAddressOwner.Checked = false;
					ChEmailAddressOwner.Visible = false; ChEmailAddressOwner.Checked = false;
				}
			}
			else if(st_type == "002001002000") // Здания
			{
				// Buildings share most details with structures but also show area and wall
				// material, and relabel ChLevel as a floor count.
				ChArea.Visible = true;
				ChArea.BringToFront();
				ChAddress.Visible = true;
				ChAddress.BringToFront();
				ChLocation.Visible = true;
				ChLocation.BringToFront();
				ChLocation.Text = "Описание местоположения объекта недвижимости";
				ChAssignation.Visible = true;
				ChAssignation.BringToFront();
				ChLevel.Visible = true;
				ChLevel.BringToFront();
				ChLevel.Text = "Количество этажей, в том числе подземных этажей";
				ChWall.Visible = true;
				ChWall.BringToFront();
				ChName.Visible = true;
				ChName.BringToFront();
				ChParts.Visible = true;
				ChParts.BringToFront();
				ParcelVellenixlNumber.Visible = true;
				ParcelVellenixlNumber.BringToFront();

				// Hidden details are cleared here for the same reason as in the land branch.
				// ChPermittedUseText is cleared by its text because CheckData tests its text.
				ChCategories.Visible = false; ChCategories.Checked = false;
				ChPermittedUse.Visible = false; ChPermittedUse.Checked = false;
				ChPermittedUseText.Visible = false; ChPermittedUseText.ucTextValue=string.Empty;
				ChHiredHouse.Visible = false; ChHiredHouse.Checked = false;
				ChDecHiredHouse.Visible = false; ChDecHiredHouse.Checked = false;
				ChCharacteristic.Visible = false; ChCharacteristic.Checked = false;
				ChReadiness.Visible = false; ChReadiness.Checked = false;
				ChParentVellenixlNumber.Visible = false; ChParentVellenixlNumber.Checked = false;
				ChTypeAccommodations.Visible = false; ChTypeAccommodations.Checked = false;

				if ((GKUType == reqStatementGKUType.КуВД) || (GKUType == reqStatementGKUType.ЗаявлПФиИзмО))
				{
					ChAddressOwner.Visible = true;
					ChAddressOwner.BringToFront();
					ChEmailAddressOwner.Visible = true;
					ChEmailAddressOwner.BringToFront();
				}
				else
				{
					ChAddressOwner.Visible = false; ChAddressOwner.Checked = false;
					ChEmailAddressOwner.Visible = false; ChEmailAddressOwner.Checked = false;
				}
			}
			else if(st_type == "002001003000") // Помещения
			{
				// Premises are the only kind that shows the parent-number and accommodation-type
				// ticks. ChLevel is relabelled here as the floor number rather than a floor count.
				ChArea.Visible = true;
				ChArea.BringToFront();
				ChAddress.Visible = true;
				ChAddress.BringToFront();
				ChAssignation.Visible = true;
				ChAssignation.BringToFront();
				ChLocation.Visible = true;
				ChLocation.BringToFront();
				ChLocation.Text = "Описание местоположения помещения в пределах этажа";
				ChParentVellenixlNumber.Visible = true;
				ChParentVellenixlNumber.BringToFront();
				ChLevel.Visible = true;
				ChLevel.BringToFront();
				ChLevel.Text = "Номер этажа, на котором расположено помещение";
				ChTypeAccommodations.Visible = true;
				ChTypeAccommodations.BringToFront();
				ChParts.Visible = true;
				ChParts.BringToFront();

				ChCharacteristic.Visible = false; ChCharacteristic.Checked = false;
				ChName.Visible = false; ChName.Checked = false;
				// The parcel picker is hidden for premises and cleared by code and text, as in the
				// land branch.
				ParcelVellenixlNumber.Visible = false; ParcelVellenixlNumber.ucCODE=string.Empty; ParcelVellenixlNumber.ucTextValue=string.Empty;
				ChCategories.Visible = false; ChCategories.Checked = false;
				ChPermittedUse.Visible = false; ChPermittedUse.Checked = false;
				ChPermittedUseText.Visible = false; ChPermittedUseText.ucTextValue=string.Empty;
				ChHiredHouse.Visible = false; ChHiredHouse.Checked = false;
				ChDecHiredHouse.Visible = false; ChDecHiredHouse.Checked = false;
				ChReadiness.Visible = false; ChReadiness.Checked = false;
				ChWall.Visible = false; ChWall.Checked = false;

				if ((GKUType == reqStatementGKUType.КуВД) || (GKUType == reqStatementGKUType.ЗаявлПФиИзмО))
				{
					ChAddressOwner.Visible = true;
					ChAddressOwner.BringToFront();
					ChEmailAddressOwner.Visible = true;
					ChEmailAddressOwner.BringToFront();
				}
				else
				{
					ChAddressOwner.Visible = false; ChAddressOwner.Checked = false;
					ChEmailAddressOwner.Visible = false; ChEmailAddressOwner.Checked = false;
				}
			}
			else if(st_type == "002001004000") // Сооружения
			{
				// Structures show the characteristic tick, and unlike buildings they hide and
				// clear area and wall material.
				ChAddress.Visible = true;
				ChAddress.BringToFront();
				ChLocation.Visible = true;
				ChLocation.BringToFront();
				ChLocation.Text = "Описание местоположения объекта недвижимости";
				ChAssignation.Visible = true;
				ChAssignation.BringToFront();
				ChLevel.Visible = true;
				ChLevel.BringToFront();
				ChLevel.Text = "Количество этажей, в том числе подземных этажей";
				ChCharacteristic.Visible = true;
				ChCharacteristic.BringToFront();
				ChName.Visible = true;
				ChName.BringToFront();
				ChParts.Visible = true;
				ChParts.BringToFront();
				ParcelVellenixlNumber.Visible = true;
				ParcelVellenixlNumber.BringToFront();

				ChCategories.Visible = false; ChCategories.Checked = false;
				ChPermittedUse.Visible = false; ChPermittedUse.Checked = false;
				ChPermittedUseText.Visible = false; ChPermittedUseText.ucTextValue=string.Empty;
				ChHiredHouse.Visible = false; ChHiredHouse.Checked = false;
				ChDecHiredHouse.Visible = false; ChDecHiredHouse.Checked = false;
				ChReadiness.Visible = false; ChReadiness.Checked = false;
				ChParentVellenixlNumber.Visible = false; ChParentVellenixlNumber.Checked = false;
				ChTypeAccommodations.Visible = false; ChTypeAccommodations.Checked = false;
				ChArea.Visible = false; ChArea.Checked = false;
				ChWall.Visible = false; ChWall.Checked = false;

				if ((GKUType == reqStatementGKUType.КуВД) || (GKUType == reqStatementGKUType.ЗаявлПФиИзмО))
				{
					ChAddressOwner.Visible = true;
					ChAddressOwner.BringToFront();
					ChEmailAddressOwner.Visible = true;
					ChEmailAddressOwner.BringToFront();
				}
				else
				{
					ChAddressOwner.Visible = false; ChAddressOwner.Checked = false;
					ChEmailAddressOwner.Visible = false; ChEmailAddressOwner.Checked = false;
				}
			}
			else if(st_type == "002001005000") // Незавершенные объекты строительства
			{
				// Unfinished construction is the only kind that shows the readiness tick. It has
				// no level, name, area or wall details.
				ChAddress.Visible = true;
				ChAddress.BringToFront();
				ChLocation.Visible = true;
				ChLocation.BringToFront();
				ChLocation.Text = "Описание местоположения объекта недвижимости";
				ChAssignation.Visible = true;
				ChAssignation.BringToFront();
				ChCharacteristic.Visible = true;
				ChCharacteristic.BringToFront();
				ChReadiness.Visible = true;
				ChReadiness.BringToFront();
				ChParts.Visible = true;
				ChParts.BringToFront();
				ParcelVellenixlNumber.Visible = true;
				ParcelVellenixlNumber.BringToFront();

				ChLevel.Visible = false; ChLevel.Checked = false;
				ChName.Visible = false; ChName.Checked = false;
				ChCategories.Visible = false; ChCategories.Checked = false;
				ChPermittedUse.Visible = false; ChPermittedUse.Checked = false;
				ChPermittedUseText.Visible = false; ChPermittedUseText.ucTextValue=string.Empty;
				ChHiredHouse.Visible = false; ChHiredHouse.Checked = false;
				ChDecHiredHouse.Visible = false; ChDecHiredHouse.Checked = false;
				ChParentVellenixlNumber.Visible = false; ChParentVellenixlNumber.Checked = false;
				ChTypeAccommodations.Visible = false; ChTypeAccommodations.Checked = false;
				ChArea.Visible = false; ChArea.Checked = false;
				ChWall.Visible = false; ChWall.Checked = false;

				if ((GKUType == reqStatementGKUType.КуВД) || (GKUType == reqStatementGKUType.ЗаявлПФиИзмО))
				{
					ChAddressOwner.Visible = true;
					ChAddressOwner.BringToFront();
					ChEmailAddressOwner.Visible = true;
					ChEmailAddressOwner.BringToFront();
				}
				else
				{
					ChAddressOwner.Visible = false; ChAddressOwner.Checked = false;
					ChEmailAddressOwner.Visible = false; ChEmailAddressOwner.Checked = false;
				}
			}
			else
			{
				// For an empty or unknown kind, only the two owner-address ticks are cleared. The
				// other controls are hidden with their values left as they are.
				ChAddress.Visible = false;
				ChParts.Visible = false;
				ChLocation.Visible = false;
				ParcelVellenixlNumber.Visible = false;
				ChAssignation.Visible = false;
				ChCharacteristic.Visible = false;
				ChReadiness.Visible = false;
				ChLevel.Visible = false;
				ChName.Visible = false;
				ChCategories.Visible = false;
				ChPermittedUse.Visible = false;
				ChPermittedUseText.Visible = false;
				ChHiredHouse.Visible = false;
				ChDecHiredHouse.Visible = false;
				ChParentVellenixlNumber.Visible = false;
				ChTypeAccommodations.Visible = false;
				ChArea.Visible = false;
				ChWall.Visible = false;
				// Only the owner ticks are cleared here, so for КуВД an unknown kind leaves no
				// owner tick set and CheckData keeps Save disabled.
				ChAddressOwner.Visible = false; 
				ChAddressOwner.Checked = false;
				ChEmailAddressOwner.Visible = false; 
				ChEmailAddressOwner.Checked = false;
			}
			
			// Видимость панелей
			if (GKUType == reqStatementGKUType.КуВД)
			{
				// Hiding pnlChange does not clear the controls inside it. Only the kind branches
				// above clear values, and the hidden ones are still passed on Save.
				pnlAdres.Visible = true;
				pnlChange.Visible = false;
			}

			// Both panels are hidden, so only the number and kind remain. CheckData sets no tick
			// rule for this type.
			if (GKUType == reqStatementGKUType.АктОбслед)
			{
				pnlAdres.Visible = false;
				pnlChange.Visible = false;
			}

			// The owner ticks were already hidden and cleared by the kind branch, because this
			// type is not КуВД or ЗаявлПФиИзмО.
			if (GKUType == reqStatementGKUType.КуИзмЗУ)
			{
				pnlAdres.Visible = false;
				pnlChange.Visible = true;
			}

			// For a request type not listed in these four tests, the panels keep whatever
			// visibility they already had.
			if (GKUType == reqStatementGKUType.ЗаявлПФиИзмО)
			{
				// Bringing pnlChange forward and then pnlAdres keeps the address panel docked
				// below the change panel when both are shown.
				pnlChange.Visible = true;
				pnlChange.BringToFront();
				pnlAdres.Visible = true;
				pnlAdres.BringToFront();
			}
			
			// This runs last so that validation sees the values the kind branch has just cleared.
			CheckData();
		}

		#region Обработка событий выбора справочника

		/// <summary>
		/// Raised by the kind picker. It opens a lookup over dictObjKind, preselected with the code
		/// the event carries.
		/// </summary>
		private void ucObj_Kind_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			// If the lookup is cancelled, the kind and the visible details stay unchanged.
			alvaVel.frmSprCODE frm = new alvaVel.frmSprCODE();
			frm.InitData(new xmlType.dictObjKind(), code, "Вид объекта", "docname");
			if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				ucObj_Kind.ucCODE = frm.Current.Code;
				ucObj_Kind.ucTextValue = frm.Current.Value;
				// A new kind re-applies visibility, which unticks any details the new kind does
				// not have.
				ChangeTypeObject(ucObj_Kind.ucCODE);

				// ChangeTypeObject already ends with CheckData, so this call repeats the same
				// check.
				CheckData();
			}
		}

		#endregion Обработка событий выбора справочника

		#region Обработка событий изменения значения
		
		/// <summary>
		/// The changed and ok flags are ignored; validity is always recomputed from all fields.
		/// </summary>
		private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
		{
			// Wired to the kind picker, the number field and the zoning text field.
			CheckData();
		}

		/// <summary>
		/// Wired only to the kind picker. After a clear, the kind is no longer valid for GetOK in
		/// the same way, so Save must be re-evaluated.
		/// </summary>
		private void uc_TextSprClearEvent(object sender)
		{
			CheckData();
		}

		#endregion Обработка событий изменения значения

		/// <summary>
		/// Sends every field's current value, including values of hidden controls left uncleared by
		/// panel hiding. The argument order is positional and must stay aligned with ObjectUpdate
		/// and ObjectAdd.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// btnSave has DialogResult.OK, so the form closes with OK after this handler returns.
			if (Current != null)
			{
				// The existing location code is passed back unchanged; a new object is added with
				// an empty one instead. The object type is always land, whatever kind was chosen.
				Current.ObjectUpdate(
					reqObjectType.land,
					ucObj_Kind.ucCODE,
					this.Current.Location.DB_CODE,
					ucVellenixlNumber.ucTextValue, 
					ChArea.Checked, 
					ChCategories.Checked, 
					ChPermittedUse.Checked,
					ChPermittedUseText.ucTextValue, 
					ChAddress.Checked, 
					ChLocation.Checked, 
					ChHiredHouse.Checked, 
					ChDecHiredHouse.Checked, 
					ChParts.ucCODE,
					String.Empty,
					ChAssignation.Checked, 
					ChLevel.Checked, 
					ChWall.Checked, 
					ChName.Checked,
					ParcelVellenixlNumber.ucCODE, 
					ChCharacteristic.Checked,
					ChReadiness.Checked,
					ChParentVellenixlNumber.Checked, 
					ChTypeAccommodations.Checked, 
					ChAddressOwner.Checked, 
					ChEmailAddressOwner.Checked);
			}
			else
			{
				// The added object replaces Current so the caller can pick it up.
				Current = reqObjectItem.ObjectAdd(
					RequestId, 
					reqObjectType.land,
					ucObj_Kind.ucCODE,
					String.Empty,
					ucVellenixlNumber.ucTextValue, 
					ChArea.Checked, 
					ChCategories.Checked, 
					ChPermittedUse.Checked,
					ChPermittedUseText.ucTextValue, 
					ChAddress.Checked, 
					ChLocation.Checked, 
					ChHiredHouse.Checked, 
					ChDecHiredHouse.Checked, 
					ChParts.ucCODE,
					String.Empty,
					ChAssignation.Checked, 
					ChLevel.Checked, 
					ChWall.Checked, 
					ChName.Checked,
					ParcelVellenixlNumber.ucCODE, 
					ChCharacteristic.Checked,
					ChReadiness.Checked,
					ChParentVellenixlNumber.Checked,
					ChTypeAccommodations.Checked,
					ChAddressOwner.Checked,
					ChEmailAddressOwner.Checked);
			}
		}

		/// <summary>
		/// Every tick on the form, not only the owner address, is wired to this handler. Any tick
		/// change re-runs validation.
		/// </summary>
		private void ChAddressOwner_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckData();
		}

		private void ChParts_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			// The dialog result is not checked. The parts code is always replaced by what the list
			// form returns.
			frmListMultiHar frm = new frmListMultiHar();
			// The list form gets the current parts code, the code from the event and the kind
			// code. Its result is read back as text data.
			frm.InitData(ChParts.ucCODE, code, false, xmlControl.euDataType.dtParts, ucObj_Kind.ucCODE);
			frm.ShowDialog();
			// The description is rebuilt from the returned code rather than taken from the list
			// form, so the shown text matches what Save passes.
			ChParts.ucCODE = frm.Data(xmlControl.euDataType.dtText);
            ChParts.ucTextValue = reqObjectItem.GetPartsDesc(ChParts.ucCODE);

			CheckData();
		}

		private void ParcelVellenixlNumber_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			// As with parts, the code is always replaced by what the list form returns, however
			// the dialog was closed.
			frmListMultiHar frm = new frmListMultiHar();
			// Same call as for parts, but with the parcel number data type.
			frm.InitData(ParcelVellenixlNumber.ucCODE, code, false, xmlControl.euDataType.dtVellenixlNumber, ucObj_Kind.ucCODE);
			frm.ShowDialog();
			ParcelVellenixlNumber.ucCODE = frm.Data(xmlControl.euDataType.dtText);
			// An empty returned code gives the description for no parcels, and CheckData then
			// stops counting this field as a change.
			ParcelVellenixlNumber.ucTextValue = reqObjectItem.GetParcelVellenixlNumberDesc(ParcelVellenixlNumber.ucCODE);

			CheckData();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not from a finalizer
			// path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Lets the base form release its controls and handle after the components container.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditObj1));
			this.panel1 = new System.Windows.Forms.Panel();
			this.ucObj_Kind = new alvaVel.ucTextSprCODE();
			this.panel16 = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.panel17 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ucVellenixlNumber = new alvaVel.ucText();
			this.pnlChange = new System.Windows.Forms.Panel();
			this.ChTypeAccommodations = new System.Windows.Forms.CheckBox();
			this.ChParentVellenixlNumber = new System.Windows.Forms.CheckBox();
			this.ChReadiness = new System.Windows.Forms.CheckBox();
			this.ChCharacteristic = new System.Windows.Forms.CheckBox();
			this.ParcelVellenixlNumber = new alvaVel.ucTextSprCODE();
			this.ChName = new System.Windows.Forms.CheckBox();
			this.ChWall = new System.Windows.Forms.CheckBox();
			this.ChLevel = new System.Windows.Forms.CheckBox();
			this.ChAssignation = new System.Windows.Forms.CheckBox();
			this.ChParts = new alvaVel.ucTextSprCODE();
			this.ChDecHiredHouse = new System.Windows.Forms.CheckBox();
			this.ChHiredHouse = new System.Windows.Forms.CheckBox();
			this.ChLocation = new System.Windows.Forms.CheckBox();
			this.ChAddress = new System.Windows.Forms.CheckBox();
			this.ChPermittedUseText = new alvaVel.ucText();
			this.ChPermittedUse = new System.Windows.Forms.CheckBox();
			this.ChCategories = new System.Windows.Forms.CheckBox();
			this.ChArea = new System.Windows.Forms.CheckBox();
			this.ChEmailAddressOwner = new System.Windows.Forms.CheckBox();
			this.ChAddressOwner = new System.Windows.Forms.CheckBox();
			this.pnlAdres = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel16.SuspendLayout();
			this.pnlChange.SuspendLayout();
			this.pnlAdres.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.ucObj_Kind);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(5, 29);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(615, 24);
			this.panel1.TabIndex = 0;
			// 
			// ucObj_Kind
			// 
			this.ucObj_Kind.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucObj_Kind.Location = new System.Drawing.Point(0, 0);
			this.ucObj_Kind.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucObj_Kind.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucObj_Kind.Name = "ucObj_Kind";
			this.ucObj_Kind.Size = new System.Drawing.Size(615, 24);
			this.ucObj_Kind.TabIndex = 1;
			this.ucObj_Kind.ucChanged = false;
			this.ucObj_Kind.ucClearVisible = false;
			this.ucObj_Kind.ucCODE = "";
			this.ucObj_Kind.ucDOC = "";
			this.ucObj_Kind.ucDOCId = -1;
			this.ucObj_Kind.ucDocVisible = false; 
			this.ucObj_Kind.ucEnableEdit = false;
			this.ucObj_Kind.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ucObj_Kind.ucNullable = false;
			this.ucObj_Kind.ucOK = false;
			this.ucObj_Kind.ucReadOnly = false;
			this.ucObj_Kind.ucTextLabel = "Вид объекта";
			this.ucObj_Kind.ucTextName = "";
			this.ucObj_Kind.ucTextOnly = false;
			this.ucObj_Kind.ucTextShort = "";
			this.ucObj_Kind.ucTextValue = "";
			this.ucObj_Kind.ucToolTipClear = "Очистить значение";
			this.ucObj_Kind.ucToolTipDoc = "Документ";
			this.ucObj_Kind.ucToolTipSelect = "Выбор";
			this.ucObj_Kind.ucWidthLabel = 140;
			this.ucObj_Kind.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucObj_Kind.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucObj_Kind_TextSprCODEChangedEvent);
			this.ucObj_Kind.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
			// 
			// panel16
			// 
			this.panel16.Controls.Add(this.btnSave);
			this.panel16.Controls.Add(this.panel17);
			this.panel16.Controls.Add(this.btnCancel);
			this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel16.Location = new System.Drawing.Point(5, 456);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(615, 24);
			this.panel16.TabIndex = 3;
			// 
			// btnSave
			// 
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSave.Location = new System.Drawing.Point(454, 0);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 24);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Сохранить";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// panel17
			// 
			this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel17.Location = new System.Drawing.Point(529, 0);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(11, 24);
			this.panel17.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(540, 0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ucVellenixlNumber
			// 
			this.ucVellenixlNumber.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucVellenixlNumber.Location = new System.Drawing.Point(5, 5);
			this.ucVellenixlNumber.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucVellenixlNumber.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucVellenixlNumber.Name = "ucVellenixlNumber";
			this.ucVellenixlNumber.ParentControl = null;
			this.ucVellenixlNumber.Size = new System.Drawing.Size(615, 24);
			this.ucVellenixlNumber.TabIndex = 4;
			this.ucVellenixlNumber.ucChanged = false;
			this.ucVellenixlNumber.ucCheckOK = true;
			this.ucVellenixlNumber.ucClearButton = false;
			this.ucVellenixlNumber.ucDataType = xmlControl.euDataType.dtVellenixlNumber;
			this.ucVellenixlNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucVellenixlNumber.ucDoubleValue = double.MinValue;
			this.ucVellenixlNumber.ucHintValue = "";
			this.ucVellenixlNumber.ucIntValue = int.MinValue;
			this.ucVellenixlNumber.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucVellenixlNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ucVellenixlNumber.ucMask = "";
			this.ucVellenixlNumber.ucNullable = false;
			this.ucVellenixlNumber.ucOK = false;
			this.ucVellenixlNumber.ucPassMask = false;
			this.ucVellenixlNumber.ucProcentValue = int.MinValue;
			this.ucVellenixlNumber.ucReadOnly = false;
			this.ucVellenixlNumber.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ucVellenixlNumber.ucTextLabel = "Кадастровый номер";
			this.ucVellenixlNumber.ucTextValue = "";
			this.ucVellenixlNumber.ucWidthLabel = 140;
			this.ucVellenixlNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			// 
			// pnlChange
			// 
			this.pnlChange.AutoSize = true;
			this.pnlChange.Controls.Add(this.ChTypeAccommodations);
			this.pnlChange.Controls.Add(this.ChParentVellenixlNumber);
			this.pnlChange.Controls.Add(this.ChReadiness);
			this.pnlChange.Controls.Add(this.ChCharacteristic);
			this.pnlChange.Controls.Add(this.ParcelVellenixlNumber);
			this.pnlChange.Controls.Add(this.ChName);
			this.pnlChange.Controls.Add(this.ChWall);
			this.pnlChange.Controls.Add(this.ChLevel);
			this.pnlChange.Controls.Add(this.ChAssignation);
			this.pnlChange.Controls.Add(this.ChParts);
			this.pnlChange.Controls.Add(this.ChDecHiredHouse);
			this.pnlChange.Controls.Add(this.ChHiredHouse);
			this.pnlChange.Controls.Add(this.ChLocation);
			this.pnlChange.Controls.Add(this.ChAddress);
			this.pnlChange.Controls.Add(this.ChPermittedUseText);
			this.pnlChange.Controls.Add(this.ChPermittedUse);
			this.pnlChange.Controls.Add(this.ChCategories);
			this.pnlChange.Controls.Add(this.ChArea);
			this.pnlChange.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlChange.Location = new System.Drawing.Point(5, 53);
			this.pnlChange.Name = "pnlChange";
			this.pnlChange.Padding = new System.Windows.Forms.Padding(0, 5, 5, 5);
			this.pnlChange.Size = new System.Drawing.Size(615, 337);
			this.pnlChange.TabIndex = 5;
			// 
			// ChTypeAccommodations
			// 
			this.ChTypeAccommodations.AutoSize = true;
			this.ChTypeAccommodations.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChTypeAccommodations.Location = new System.Drawing.Point(0, 315);
			this.ChTypeAccommodations.Name = "ChTypeAccommodations";
			this.ChTypeAccommodations.Size = new System.Drawing.Size(610, 17);
			this.ChTypeAccommodations.TabIndex = 18;
			this.ChTypeAccommodations.Text = "Вид жилого помещения";
			this.ChTypeAccommodations.UseVisualStyleBackColor = true;
			this.ChTypeAccommodations.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChParentVellenixlNumber
			// 
			this.ChParentVellenixlNumber.AutoSize = true;
			this.ChParentVellenixlNumber.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChParentVellenixlNumber.Location = new System.Drawing.Point(0, 298);
			this.ChParentVellenixlNumber.Name = "ChParentVellenixlNumber";
			this.ChParentVellenixlNumber.Size = new System.Drawing.Size(610, 17);
			this.ChParentVellenixlNumber.TabIndex = 17;
			this.ChParentVellenixlNumber.Text = "Кадастровый номер здания или сооружения, в которых расположено помещение";
			this.ChParentVellenixlNumber.UseVisualStyleBackColor = true;
			this.ChParentVellenixlNumber.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChReadiness
			// 
			this.ChReadiness.AutoSize = true;
			this.ChReadiness.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChReadiness.Location = new System.Drawing.Point(0, 281);
			this.ChReadiness.Name = "ChReadiness";
			this.ChReadiness.Size = new System.Drawing.Size(610, 17);
			this.ChReadiness.TabIndex = 16;
			this.ChReadiness.Text = "Степень готовности объекта незавершённого строительства";
			this.ChReadiness.UseVisualStyleBackColor = true;
			this.ChReadiness.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChCharacteristic
			// 
			this.ChCharacteristic.AutoSize = true;
			this.ChCharacteristic.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChCharacteristic.Location = new System.Drawing.Point(0, 264);
			this.ChCharacteristic.Name = "ChCharacteristic";
			this.ChCharacteristic.Size = new System.Drawing.Size(610, 17);
			this.ChCharacteristic.TabIndex = 15;
			this.ChCharacteristic.Text = "Основная характеристика объекта недвижимости";
			this.ChCharacteristic.UseVisualStyleBackColor = true;
			this.ChCharacteristic.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ParcelVellenixlNumber
			// 
			this.ParcelVellenixlNumber.Dock = System.Windows.Forms.DockStyle.Top;
			this.ParcelVellenixlNumber.Location = new System.Drawing.Point(0, 240);
			this.ParcelVellenixlNumber.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ParcelVellenixlNumber.MinimumSize = new System.Drawing.Size(150, 24);
			this.ParcelVellenixlNumber.Name = "ParcelVellenixlNumber";
			this.ParcelVellenixlNumber.Size = new System.Drawing.Size(610, 24);
			this.ParcelVellenixlNumber.TabIndex = 14;
			this.ParcelVellenixlNumber.ucChanged = false;
			this.ParcelVellenixlNumber.ucClearVisible = false;
			this.ParcelVellenixlNumber.ucCODE = "";
			this.ParcelVellenixlNumber.ucDOC = "";
			this.ParcelVellenixlNumber.ucDOCId = -1;
			this.ParcelVellenixlNumber.ucDocVisible = false;
			this.ParcelVellenixlNumber.ucEnableEdit = false;
			this.ParcelVellenixlNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ParcelVellenixlNumber.ucNullable = true;
			this.ParcelVellenixlNumber.ucOK = false;
			this.ParcelVellenixlNumber.ucReadOnly = false;
			this.ParcelVellenixlNumber.ucTextLabel = "КН земельных участков";
			this.ParcelVellenixlNumber.ucTextName = "";
			this.ParcelVellenixlNumber.ucTextOnly = false;
			this.ParcelVellenixlNumber.ucTextShort = "";
			this.ParcelVellenixlNumber.ucTextValue = "";
			this.ParcelVellenixlNumber.ucToolTipClear = "Очистить значение";
			this.ParcelVellenixlNumber.ucToolTipDoc = "Документ";
			this.ParcelVellenixlNumber.ucToolTipSelect = "Выбор";
			this.ParcelVellenixlNumber.ucWidthLabel = 140;
			this.ParcelVellenixlNumber.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ParcelVellenixlNumber_TextSprCODEChangedEvent);
			// 
			// ChName
			// 
			this.ChName.AutoSize = true;
			this.ChName.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChName.Location = new System.Drawing.Point(0, 223);
			this.ChName.Name = "ChName";
			this.ChName.Size = new System.Drawing.Size(610, 17);
			this.ChName.TabIndex = 13;
			this.ChName.Text = "Сведения о наименовании";
			this.ChName.UseVisualStyleBackColor = true;
			this.ChName.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChWall
			// 
			this.ChWall.AutoSize = true;
			this.ChWall.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChWall.Location = new System.Drawing.Point(0, 206);
			this.ChWall.Name = "ChWall";
			this.ChWall.Size = new System.Drawing.Size(610, 17);
			this.ChWall.TabIndex = 12;
			this.ChWall.Text = "Сведения о материале наружных стен";
			this.ChWall.UseVisualStyleBackColor = true;
			this.ChWall.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChLevel
			// 
			this.ChLevel.AutoSize = true;
			this.ChLevel.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChLevel.Location = new System.Drawing.Point(0, 189);
			this.ChLevel.Name = "ChLevel";
			this.ChLevel.Size = new System.Drawing.Size(610, 17);
			this.ChLevel.TabIndex = 11;
			this.ChLevel.Text = "Количество этажей, в том числе подземных ";
			this.ChLevel.UseVisualStyleBackColor = true;
			this.ChLevel.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChAssignation
			// 
			this.ChAssignation.AutoSize = true;
			this.ChAssignation.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChAssignation.Location = new System.Drawing.Point(0, 172);
			this.ChAssignation.Name = "ChAssignation";
			this.ChAssignation.Size = new System.Drawing.Size(610, 17);
			this.ChAssignation.TabIndex = 10;
			this.ChAssignation.Text = "Сведения о назначении";
			this.ChAssignation.UseVisualStyleBackColor = true;
			this.ChAssignation.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChParts
			// 
			this.ChParts.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChParts.Location = new System.Drawing.Point(0, 148);
			this.ChParts.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ChParts.MinimumSize = new System.Drawing.Size(150, 24);
			this.ChParts.Name = "ChParts";
			this.ChParts.Size = new System.Drawing.Size(610, 24);
			this.ChParts.TabIndex = 7;
			this.ChParts.ucChanged = false;
			this.ChParts.ucClearVisible = false;
			this.ChParts.ucCODE = "";
			this.ChParts.ucDOC = "";
			this.ChParts.ucDOCId = -1;
			this.ChParts.ucDocVisible = false;
			this.ChParts.ucEnableEdit = false;
			this.ChParts.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ChParts.ucNullable = true;
			this.ChParts.ucOK = false;
			this.ChParts.ucReadOnly = false;
			this.ChParts.ucTextLabel = "Список частей";
			this.ChParts.ucTextName = "";
			this.ChParts.ucTextOnly = false;
			this.ChParts.ucTextShort = "";
			this.ChParts.ucTextValue = "";
			this.ChParts.ucToolTipClear = "Очистить значение";
			this.ChParts.ucToolTipDoc = "Документ";
			this.ChParts.ucToolTipSelect = "Выбор";
			this.ChParts.ucWidthLabel = 140;
			this.ChParts.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ChParts_TextSprCODEChangedEvent);
			// 
			// ChDecHiredHouse
			// 
			this.ChDecHiredHouse.AutoSize = true;
			this.ChDecHiredHouse.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChDecHiredHouse.Location = new System.Drawing.Point(0, 131);
			this.ChDecHiredHouse.Name = "ChDecHiredHouse";
			this.ChDecHiredHouse.Size = new System.Drawing.Size(610, 17);
			this.ChDecHiredHouse.TabIndex = 6;
			this.ChDecHiredHouse.Text = "Отметка о решении собственника земельного участка о строительстве на таком ЗУ наё" +
    "много дома";
			this.ChDecHiredHouse.UseVisualStyleBackColor = true;
			this.ChDecHiredHouse.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChHiredHouse
			// 
			this.ChHiredHouse.AutoSize = true;
			this.ChHiredHouse.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChHiredHouse.Location = new System.Drawing.Point(0, 114);
			this.ChHiredHouse.Name = "ChHiredHouse";
			this.ChHiredHouse.Size = new System.Drawing.Size(610, 17);
			this.ChHiredHouse.TabIndex = 5;
			this.ChHiredHouse.Text = "Отметка о принятии акта и (или) заключении договора, о предоставлении ЗУ для стро" +
    "ительства наёмного дома\r\n";
			this.ChHiredHouse.UseVisualStyleBackColor = true;
			this.ChHiredHouse.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChLocation
			// 
			this.ChLocation.AutoSize = true;
			this.ChLocation.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChLocation.Location = new System.Drawing.Point(0, 97);
			this.ChLocation.Name = "ChLocation";
			this.ChLocation.Size = new System.Drawing.Size(610, 17);
			this.ChLocation.TabIndex = 4;
			this.ChLocation.Text = "Сведения о местоположении границ";
			this.ChLocation.UseVisualStyleBackColor = true;
			this.ChLocation.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChAddress
			// 
			this.ChAddress.AutoSize = true;
			this.ChAddress.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChAddress.Location = new System.Drawing.Point(0, 80);
			this.ChAddress.Name = "ChAddress";
			this.ChAddress.Size = new System.Drawing.Size(610, 17);
			this.ChAddress.TabIndex = 3;
			this.ChAddress.Text = "Адрес объекта недвижимости";
			this.ChAddress.UseVisualStyleBackColor = true;
			this.ChAddress.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChPermittedUseText
			// 
			this.ChPermittedUseText.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChPermittedUseText.Location = new System.Drawing.Point(0, 56);
			this.ChPermittedUseText.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ChPermittedUseText.MinimumSize = new System.Drawing.Size(150, 24);
			this.ChPermittedUseText.Name = "ChPermittedUseText";
			this.ChPermittedUseText.ParentControl = null;
			this.ChPermittedUseText.Size = new System.Drawing.Size(610, 24);
			this.ChPermittedUseText.TabIndex = 9;
			this.ChPermittedUseText.ucChanged = false;
			this.ChPermittedUseText.ucCheckOK = true;
			this.ChPermittedUseText.ucClearButton = false;
			this.ChPermittedUseText.ucDataType = xmlControl.euDataType.dtText;
			this.ChPermittedUseText.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ChPermittedUseText.ucDoubleValue = double.MinValue;
			this.ChPermittedUseText.ucHintValue = "";
			this.ChPermittedUseText.ucIntValue = int.MinValue;
			this.ChPermittedUseText.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ChPermittedUseText.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ChPermittedUseText.ucMask = "";
			this.ChPermittedUseText.ucNullable = true;
			this.ChPermittedUseText.ucOK = false;
			this.ChPermittedUseText.ucPassMask = false;
			this.ChPermittedUseText.ucProcentValue = int.MinValue;
			this.ChPermittedUseText.ucReadOnly = false;
			this.ChPermittedUseText.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ChPermittedUseText.ucTextLabel = "Вид по зонированию";
			this.ChPermittedUseText.ucTextValue = "";
			this.ChPermittedUseText.ucWidthLabel = 140;
			this.ChPermittedUseText.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			// 
			// ChPermittedUse
			// 
			this.ChPermittedUse.AutoSize = true;
			this.ChPermittedUse.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChPermittedUse.Location = new System.Drawing.Point(0, 39);
			this.ChPermittedUse.Name = "ChPermittedUse";
			this.ChPermittedUse.Size = new System.Drawing.Size(610, 17);
			this.ChPermittedUse.TabIndex = 2;
			this.ChPermittedUse.Text = "Вид разрешённого использования";
			this.ChPermittedUse.UseVisualStyleBackColor = true;
			this.ChPermittedUse.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChCategories
			// 
			this.ChCategories.AutoSize = true;
			this.ChCategories.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChCategories.Location = new System.Drawing.Point(0, 22);
			this.ChCategories.Name = "ChCategories";
			this.ChCategories.Size = new System.Drawing.Size(610, 17);
			this.ChCategories.TabIndex = 1;
			this.ChCategories.Text = "Категория земель";
			this.ChCategories.UseVisualStyleBackColor = true;
			this.ChCategories.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChArea
			// 
			this.ChArea.AutoSize = true;
			this.ChArea.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChArea.Location = new System.Drawing.Point(0, 5);
			this.ChArea.Name = "ChArea";
			this.ChArea.Size = new System.Drawing.Size(610, 17);
			this.ChArea.TabIndex = 0;
			this.ChArea.Text = "Площадь";
			this.ChArea.UseVisualStyleBackColor = true;
			this.ChArea.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChEmailAddressOwner
			// 
			this.ChEmailAddressOwner.AutoSize = true;
			this.ChEmailAddressOwner.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChEmailAddressOwner.Location = new System.Drawing.Point(0, 17);
			this.ChEmailAddressOwner.Name = "ChEmailAddressOwner";
			this.ChEmailAddressOwner.Size = new System.Drawing.Size(615, 17);
			this.ChEmailAddressOwner.TabIndex = 20;
			this.ChEmailAddressOwner.Text = "Адрес электронной почты правообладателя";
			this.ChEmailAddressOwner.UseVisualStyleBackColor = true;
			this.ChEmailAddressOwner.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// ChAddressOwner
			// 
			this.ChAddressOwner.AutoSize = true;
			this.ChAddressOwner.Dock = System.Windows.Forms.DockStyle.Top;
			this.ChAddressOwner.Location = new System.Drawing.Point(0, 0);
			this.ChAddressOwner.Name = "ChAddressOwner";
			this.ChAddressOwner.Size = new System.Drawing.Size(615, 17);
			this.ChAddressOwner.TabIndex = 19;
			this.ChAddressOwner.Text = "Адрес правообладателя";
			this.ChAddressOwner.UseVisualStyleBackColor = true;
			this.ChAddressOwner.CheckedChanged += new System.EventHandler(this.ChAddressOwner_CheckedChanged);
			// 
			// pnlAdres
			// 
			this.pnlAdres.AutoSize = true;
			this.pnlAdres.Controls.Add(this.ChEmailAddressOwner);
			this.pnlAdres.Controls.Add(this.ChAddressOwner);
			this.pnlAdres.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlAdres.Location = new System.Drawing.Point(5, 390);
			this.pnlAdres.Name = "pnlAdres";
			this.pnlAdres.Size = new System.Drawing.Size(615, 34);
			this.pnlAdres.TabIndex = 6;
			// 
			// frmEditObj1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(625, 485);
			this.Controls.Add(this.pnlAdres);
			this.Controls.Add(this.panel16);
			this.Controls.Add(this.pnlChange);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ucVellenixlNumber);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEditObj1";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Редактировать объект";
			this.panel1.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			this.pnlChange.ResumeLayout(false);
			this.pnlChange.PerformLayout();
			this.pnlAdres.ResumeLayout(false);
			this.pnlAdres.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
