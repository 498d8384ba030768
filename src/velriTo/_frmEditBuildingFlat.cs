/*
 * Edits one object of type ALL_OKS_FLAT held in an ALLObjectInfoItem, which the caller must set
 * through Object before the dialog is shown. Load fills the fields from that object and from the
 * old-number, previous-number and position records stored under its Id. It then checks one of
 * three radio buttons, and rbVellenixl_CheckedChanged enables the matching group boxes and sets
 * which fields must be filled. Most edit handlers end in CheckData, which enables Save only when
 * every checked control reports OK. Save hands the field values to oii.Save and closes with OK
 * only if that call returns true.
 */
using System;
using System.Windows.Forms;

using kiCommonType;
using alvaVel;
using xmlControl;
using aldeLia;

namespace velriTo
{
    public partial class _frmEditBuildingFlat : Form
    {
        /// <summary>
        /// Stays null until Object is set; Load throws if it is still null.
        /// </summary>
        private ALLObjectInfoItem oii = null;
        private string nCatId = String.Empty;
        private DateTime kvdate = DateTime.MinValue;
        private string kvreg = String.Empty;
        /// <summary>
        /// True only while Load checks the radio buttons, so the handler keeps the loaded values
        /// and skips the deletions it otherwise performs.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Built in Load and used for two things: turning the stored assignation code into display
        /// text, and supplying the list for the selection dialog.
        /// </summary>
        dictAssignationCode dictAssignation;

        public _frmEditBuildingFlat()
        {
            InitializeComponent();
        }

        private void EditEZPDlg_Load(object sender, EventArgs e)
        {
            // Precondition: Object must be assigned before ShowDialog, because every later step
            // reads oii.
            if (oii == null) throw new ArgumentNullException("Объект должен быть задан перед вызовом диалога.");

            dictAssignation = new dictAssignationCode(ALLObjectType.ALL_OKS_FLAT);

            ucZUNumber.ucTextValue = oii.oksVellenixlNumber;
            ucSquare.ucDoubleValue = oii.oksSquare;
            ucAddr.ucTextValue = oii.oksAddressView;
            ucAddr.ucCODE = oii.oksAddress;
            ucVid.ucTextValue = oii.oksKeyCodeVID;
            ucName.ucTextValue = oii.oksName;
            // Only the display text is looked up here; the code itself is stored in the control
            // two lines below.
            ucAssignation.ucTextValue = dictAssignation.GetValueByCode(oii.oksAssignationCode);
            ucAddrDate.ucDateValue = oii.oksAddressDate;
            ucAssignation.ucCODE = oii.oksAssignationCode;
            ucOldNumber.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(oii.Id, ALLICFileType.OKS));
            this.refPositionInObject1.InitData(oii.Id, ALLTypePositionInObject.Child, oii.FileParent);
            this.refPositionInObject1.refEnable = true;
            this.ucParentNumber.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(oii.Id, ALLICFileType.OKS));

            // Setting Checked raises rbVellenixl_CheckedChanged. While loading, that handler keeps
            // the detail fields loaded above and the stored old numbers and positions.
            isLoading = true;
            // For example, a non-empty number with fltExistChange "Y" selects the changed mode,
            // any other non-empty number selects the unchanged mode, and an empty number selects
            // the unregistered mode.
            if (oii.oksVellenixlNumber != String.Empty)
            {
                if (oii.fltExistChange == "Y")
                {
                    this.rbVellenixlChange.Checked = true;
                }
                else
                {
                    this.rbVellenixl.Checked = true;
                }
            }
            else
            {
                this.rbNoVellenixl.Checked = true;
            }
            isLoading = false;

            // Runs after the radio handler, so the OK states reflect the nullability it has just
            // set.
            this.CheckData();

            // An existing object opens with Save disabled; any later edit runs CheckData again and
            // can enable it.
            if (!oii.New) btnSave.Enabled = false;
        }

        private void CheckData()
        {
            // The non-short-circuit & calls GetOK on all eight controls. ucOldNumber and the
            // position control take no part in the result.
            bool ok = (this.ucZUNumber.GetOK() & this.ucAssignation.GetOK() & this.ucAddr.GetOK() 
                & this.ucSquare.GetOK() & this.ucAddrDate.GetOK() & this.ucVid.GetOK() & this.ucName.GetOK()
                & this.ucParentNumber.GetOK());
            btnSave.Enabled = ok;
        }

        public ALLObjectInfoItem Object
        {
            get
            {
                return oii;
            }
            set
            {
                oii = value;
            }
        }

        /// <summary>
        /// Parameters this form does not edit receive String.Empty, Double.MinValue or
        /// Int32.MinValue. The use text is prefixed with "##", and the last argument is "Y" only
        /// when the changed mode is checked.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (oii.Save(oii.zuOperation,
                    ucZUNumber.ucTextValue,
                    String.Empty,
                    String.Empty,
                    ucSquare.ucDoubleValue,
                    Double.MinValue,
                    Double.MinValue,
                    false,
                    ucName.ucTextValue,
                    ucAssignation.ucCODE,
                    String.Empty
                    , String.Empty
                    , ucAddr.ucCODE,
                    Int32.MinValue,
                    String.Empty,
                    Convert.ToInt32(ucAddrDate.ucDateValue.ToString("yyyyddMM")),
                    String.Empty,
                    String.Empty,
                    1,
                    Double.MinValue,
                    Double.MinValue,
                    "##" + ucVid.ucTextValue,
                    oii.zuParentId,
                    ALLObjectType.ALL_OKS_FLAT,
                    String.Empty,
                    String.Empty,
                    rbVellenixlChange.Checked ? "Y" : String.Empty)
                )
                this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// All three radio buttons share this handler. It branches on which button is currently
        /// checked, not on sender.
        /// </summary>
        private void rbVellenixl_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbVellenixl.Checked)
            {
                this.gbVellenixl.Enabled = true;
                this.gbNoVellenixl.Enabled = false;
                // In the unchanged mode only the number is required; the detail group is disabled.
                this.ucZUNumber.ucNullable = false;
                this.ucAssignation.ucNullable = true;
                this.ucAddr.ucNullable = true;
                this.ucSquare.ucNullable = true;
                this.ucZUNumber.ucTextValue = oii.oksVellenixlNumber;
                // Outside loading, the detail fields are cleared. The stored old numbers and child
                // positions for oii.Id are deleted here, before and regardless of Save, and the
                // position control is then reloaded so it shows the now-empty set.
                if (!isLoading)
                {
                this.ucSquare.ucDoubleValue = Double.MinValue;
                this.ucAddr.ucTextValue = String.Empty;
                this.ucAddr.ucCODE = String.Empty;
                this.ucVid.ucTextValue = String.Empty;
                this.ucName.ucTextValue = String.Empty;
                this.ucAssignation.ucTextValue = String.Empty;
                this.ucAssignation.ucCODE = String.Empty;
                this.ucOldNumber.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(oii.Id, ALLICFileType.OKS));
                AllOldNumber[] OldArray = AllOldNumber.GetOldNumber(oii.Id, ALLICFileType.OKS);
                foreach (AllOldNumber on in OldArray)
                {
                    on.Del(); 
                } 
                AllPositionInObject[] posArray = AllPositionInObject.GetPositionInObject(oii.Id, ALLTypePositionInObject.Child);
                foreach (AllPositionInObject po in posArray)
                {
                    po.Del();
                }
                this.refPositionInObject1.InitData(oii.Id, ALLTypePositionInObject.Child, oii.FileParent); 
                }
            }
            else if (this.rbNoVellenixl.Checked)
            {
                // Unregistered mode clears the number and makes it optional, while assignation,
                // address and area become required.
                this.gbVellenixl.Enabled = false;
                this.gbNoVellenixl.Enabled = true;
                this.ucZUNumber.ucNullable = true;
                this.ucAssignation.ucNullable = false;
                this.ucAddr.ucNullable = false;
                this.ucSquare.ucNullable = false;
                this.ucZUNumber.ucTextValue = String.Empty;
            }
            else
            {
                // Changed mode enables both groups and requires the number and all three details.
                this.gbVellenixl.Enabled = true;
                this.gbNoVellenixl.Enabled = true;
                this.ucZUNumber.ucNullable = false;
                this.ucAssignation.ucNullable = false;
                this.ucAddr.ucNullable = false;
                this.ucSquare.ucNullable = false;
            }

            this.CheckData();
        }

        private void uc_TextChangedEvent(object sender, Boolean chahged, Boolean ok)
        {
            this.CheckData();
        }

        /// <summary>
        /// The editor works on the stored records directly. Afterwards the text is rebuilt from
        /// storage, whatever result the dialog returned.
        /// </summary>
        private void ucOldNumber_TextSprChangedEvent(object sender, Int64 id, String text)
        {
            EditOldNumber dlg = new EditOldNumber(0);
            dlg.Init(oii.Id, ALLICFileType.OKS, true, true);
            dlg.ShowDialog();
            ucOldNumber.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(oii.Id, ALLICFileType.OKS));
            this.CheckData();
        }

        private void ucAssignation_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frm = new frmSprCODE();
            frm.InitData(dictAssignation, code, "Наименование", "name");
            // On cancel the control keeps its previous text and code.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucAssignation.ucTextValue = frm.Current.Value;
                ucAssignation.ucCODE = frm.Current.Code;
                this.CheckData();
            }
        }

        /// <summary>
        /// Clears both the text and the code, so the address control then reports empty against its
        /// nullability.
        /// </summary>
        private void ucAddr_TextSprClearEvent(object sender)
        {
            ucAddr.ucTextValue = String.Empty;
            ucAddr.ucCODE = String.Empty;
            CheckData();
        }

        private void ucAddr_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            _EditObjectPlaceDlg frm = new _EditObjectPlaceDlg();
            frm.Text = "Редактирование адреса ориентира";
            // A real Id opens the picker at the current address code. An Id of Int32.MinValue
            // starts it from the "cAddress" setup value instead.
            if (oii.Id != Int32.MinValue)
                frm.refKLADR1.Init(ucAddr.ucCODE);
            else
                frm.refKLADR1.Init(SetupParams.GetValue("cAddress", true));
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string cod = frm.refKLADR1.GetAddress();
                // The chosen code is stored, and its readable form is built from it for display.
                ucAddr.ucTextValue = refKLADR.GetAdressView(cod);
                ucAddr.ucCODE = cod;
                CheckData();
            }
        }

        private void refPositionInObject1_DataChangedEvent(object sender, bool checkdata, EventArgs e)
        {
            this.CheckData();
        }

        private void ucParentNumber_TextSprChangedEvent(object sender, Int64 id, String text)
        {
            // Like the old-number editor, this changes stored records; the text is then reloaded
            // from storage for oii.Id.
            EditParentNumber dlg = new EditParentNumber(euDataType.dtVellenixlNumber, 0);
            dlg.Init(oii.Id, ALLICFileType.OKS, true, false);
            dlg.ShowDialog();
            ucParentNumber.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(oii.Id, ALLICFileType.OKS));
        }
    }
    
}
