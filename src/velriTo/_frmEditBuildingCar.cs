/*
 * Edits one car-place object in a modal dialog, and the caller must assign Object before showing
 * it. Load copies the object's fields and its stored earlier and parent numbers into the controls,
 * then picks one of three registration radio buttons. The shared radio handler enables the field
 * groups and sets which fields are required. Every field change re-runs CheckData, which enables
 * Save. Save writes the values back through the object's Save call, and a shared isLoading flag
 * stops the handler from clearing data while Load is still running.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;

using kiCommonType;
using alvaVel;
using xmlControl;
using norviVo;
using aldeLia;

namespace velriTo
{
    /// <summary>
    /// Маш место
    /// </summary>
    public partial class _frmEditBuildingCar : Form
    {
        /// <summary>
        /// The object being edited. It stays null until the Object setter runs, and Load throws if
        /// it is still null.
        /// </summary>
        private ALLObjectInfoItem oii;
        private string kvreg;
        /// <summary>
        /// True only while Load sets the radio button. It makes the "without changes" branch of the
        /// handler skip clearing fields and deleting stored records.
        /// </summary>
        private bool isLoading = false;
        private DateTime kvdate;
        private string nCatId;
        private dictAssignationCode dictAssignation;

        public _frmEditBuildingCar()
        {
        #region .NET
            InitializeComponent();
        #endregion .NET
            oii = null;
            nCatId = String.Empty;
            kvdate = DateTime.MinValue;
            kvreg = String.Empty;

        }

        private void EditEZPDlg_Load(object sender, EventArgs e)
        {
            if (oii == null) throw new ArgumentNullException("Объект должен быть задан перед вызовом диалога.");
            dictAssignation = new dictAssignationCode(ALLObjectType.CarPlace);
            ucZUNumber.ucTextValue = oii.oksVellenixlNumber;
            ucSquare.ucDoubleValue = oii.oksSquare;
            ucAddr.ucTextValue = oii.oksAddressView;
            ucAddr.ucCODE = oii.oksAddress;
            ucAddrDate.ucDateValue = oii.oksAddressDate;
            // Earlier numbers and parent numbers are not fields of oii. They are fetched by oii.Id
            // with the oks file type and turned into display text.
            ucOldNumber.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(oii.Id, ALLICFileType.oks));

            refPositionInObject1.InitData(oii.Id, ALLTypePositionInObject.oks, oii.FileParent);
            refPositionInObject1.refEnable = true;
            ucParentNumber.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(oii.Id, ALLICFileType.oks));
           
            // An empty vellenixl number means the space is not registered. Otherwise the stored
            // "Y" flag picks "with changes" over "without changes".
            isLoading = true;
            if (oii.oksVellenixlNumber != string.Empty)
            {

                if (oii.fltExistChange == "Y")
                {
                    // Setting Checked here fires rbVellenixl_CheckedChanged, so the group enabling
                    // and the required fields are set before CheckData runs below.
                    rbVellenixlChange.Checked = true;
                }
                else
                {
                    // This also runs the "without changes" branch of the handler, which keeps
                    // the stored earlier numbers and positions of this object while it loads.
                    rbVellenixl.Checked = true;
                }          
            }
            else
            {
              rbNoVellenixl.Checked = true;
            }
            isLoading = false;

            CheckData();
            // For an existing object Save starts disabled even when every check passes. It turns
            // on only after an edit raises a change event that runs CheckData again.
            if (!oii.New) btnSave.Enabled = false;
        }

        private void CheckData()
        {
            // The single & evaluates every GetOK call instead of stopping at the first failure.
            // Each control's required state comes from ucNullable, which the radio handler sets.
            bool ok = ucZUNumber.GetOK() &
                      ucAddr.GetOK() &
                      ucSquare.GetOK() &
                      ucAddrDate.GetOK() &
                      ucParentNumber.GetOK();
            btnSave.Enabled = ok;
        }

        public ALLObjectInfoItem Object 
        {
            get { return oii; }
            set { oii = value; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The date goes through the pattern "yyyyddMM" before it is converted to an int, so 5
            // March 2021 becomes "20210503" and then 20210503. The last argument is "Y" only for
            // the "with changes" button, which is the value Load reads back from fltExistChange.
            // The dialog closes with OK only when Save returns true.
            if (oii.Save(oii.zuOperation,ucZUNumber.ucTextValue,string.Empty,string.Empty,ucSquare.ucDoubleValue,double.MinValue,double.MinValue,false,
                       string.Empty, string.Empty, string.Empty, string.Empty, ucAddr.ucCODE, int.MinValue,
                       string.Empty, Convert.ToInt32(ucAddrDate.ucDateValue.ToString("yyyyddMM")), 
                       string.Empty, string.Empty, 1, double.MinValue, double.MinValue,"##"+string.Empty,oii.zuParentId, ALLObjectType.CarPlace,"CarPlace",string.Empty,rbVellenixlChange.Checked?"Y":string.Empty))
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// All three radio buttons share this handler. It reads which button is currently checked,
        /// so the result depends only on the final selection.
        /// </summary>
        private void rbVellenixl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbVellenixl.Checked)
            {
                gbVellenixl.Enabled = true;
                gbNoVellenixl.Enabled = false;
                ucZUNumber.ucNullable = false;
                ucAddr.ucNullable = true;
                ucSquare.ucNullable = true;
                ucZUNumber.ucTextValue =  oii.oksVellenixlNumber;
                // Outside of Load, choosing "without changes" clears square and address. It then
                // calls Del on every stored earlier number and every position record of this
                // object right away, before Save is pressed.
                if (!isLoading)
                {
                ucSquare.ucDoubleValue = double.MinValue;
                ucAddr.ucTextValue = string.Empty;
                ucAddr.ucCODE = string.Empty;
                ucOldNumber.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(oii.Id, ALLICFileType.oks));
                var OldNumbers = AllOldNumber.GetOldNumber(oii.Id, ALLICFileType.oks);
                 foreach (var nom in OldNumbers)
                 {
                     nom.Del();
                 }

                var PlacesInObject = AllPositionInObject.GetPositionInObject(oii.Id, ALLTypePositionInObject.oks);
                  foreach (var Place in PlacesInObject)
                      {
                          Place.Del();
                      }             
                      // Reloads the position control so it shows the records left after the
                      // deletions.
                      refPositionInObject1.InitData(oii.Id, ALLTypePositionInObject.oks, oii.FileParent);           
                }
            }
            else if (rbNoVellenixl.Checked) 
            {
                // Not registered: the number is cleared and no longer required, while address and
                // square become required.
                gbVellenixl.Enabled = false;
                gbNoVellenixl.Enabled = true;
                ucZUNumber.ucNullable = true;
                ucAddr.ucNullable = false;
                ucSquare.ucNullable = false;
                ucZUNumber.ucTextValue =string.Empty; 
            }
            else
            {
                // Registered with changes: both groups stay editable and the number, address and
                // square are all required.
                gbVellenixl.Enabled = true;
               
                gbNoVellenixl.Enabled = true;
                ucZUNumber.ucNullable = false;
                ucAddr.ucNullable = false;
                ucSquare.ucNullable = false;
            }
        }

        private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        /// <summary>
        /// Whatever result the editor returns, the text is re-read from storage, because the editor
        /// works directly on the records for oii.Id.
        /// </summary>
        private void ucOldNumber_TextSprChangedEvent(object sender, long id, string text)
        {
            EditOldNumber dlg = new EditOldNumber(0);
            dlg.Init(oii.Id, ALLICFileType.oks, true, true);
            dlg.ShowDialog();
            ucOldNumber.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(oii.Id, ALLICFileType.oks));
            CheckData();
        }

        private void ucAddr_TextSprClearEvent(object sender)
        {
            ucAddr.ucTextValue = string.Empty;
            ucAddr.ucCODE = String.Empty;
            CheckData();
        }

        private void ucAddr_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            _EditObjectPlaceDlg dlg = new _EditObjectPlaceDlg();
            dlg.Text = "Редактирование адреса ориентира";
            // When Id is int.MinValue, the address picker starts from the setup value "cAddress"
            // instead of the current code.
            if (oii.Id != int.MinValue)
            {
                dlg.refKLADR1.Init(ucAddr.ucCODE);
            }
            else
            {
                dlg.refKLADR1.Init(SetupParams.GetValue("cAddress", true));
            }
            // On OK, the chosen address is stored as a code in ucCODE and as display text in
            // ucTextValue. A cancelled picker leaves both unchanged.
            if ((dlg.ShowDialog() == DialogResult.OK))
            {
                string kladr = dlg.refKLADR1.GetAddress();
                ucAddr.ucTextValue = refKLADR.GetAdressView(kladr);
                ucAddr.ucCODE = kladr;
                CheckData();
            }
        }

        private void refPositionInObject1_DataChangedEvent(object sender, bool checkdata, EventArgs e)
        {
            CheckData();
        }

        private void ucParentNumber_TextSprChangedEvent(object sender, long id, string text)
        {
           EditParentNumber dlg = new EditParentNumber(euDataType.ucTextSpr, 0);
           dlg.Init(oii.Id, ALLICFileType.oks, true, false);
           dlg.ShowDialog();
           // Refreshes the parent numbers from storage after the editor closes, the same way as
           // the earlier-number field.
           ucParentNumber.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(oii.Id, ALLICFileType.oks));
        }
 
        private void button1_Click(object sender, EventArgs e)
        { 
             // Opens a viewer for the current object's location description. It shares the same
             // oii instance, not a copy of its values.
             velriTo.frmViewParkingPoint dlg = new velriTo.frmViewParkingPoint();
             dlg.Init(this.oii);
             dlg.ShowDialog();
            
        }
    }
}
