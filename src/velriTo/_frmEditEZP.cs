/*
 * Edits one land-plot record held in an ALLObjectInfoItem through a modal dialog. The caller must
 * assign Object before the form loads. Load then copies the item's fields into the input controls,
 * and CheckData enables Save only while every control reports OK. Save hands the edited values,
 * plus the item's untouched fields, to the item's own Save method. Two picker handlers let the
 * user choose a code from a selection dialog: one from a parcel-name dictionary, the other from
 * rows read via itIdNameItem.GetItem.
 */
using System;
using System.Data;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;
using xmlControl;
using aldeLia;

namespace velriTo
{
    public partial class _frmEditEZP : Form
    {
        #region Поля формы
        /// <summary>
        /// The record being edited. It is null until the Object property is set, and Load throws if
        /// it is still null.
        /// </summary>
        private ALLObjectInfoItem oii;
        #endregion

        #region Конструкторы формы
        public _frmEditEZP()
        {
            InitializeComponent();
            oii = null;
        }
        #endregion

        #region Загрузка формы
        private void EditEZPDlg_Load(object sender, EventArgs e)
        {
            if (oii == null)
                throw new System.ArgumentNullException("Объект должен быть задан перед вызовом диалога.");

            ucZUNumber.ucTextValue = oii.zuVellenixlNumber;
            // ucName displays the dictionary text looked up for the stored code, while ucCODE
            // keeps the code itself. btnSave_Click passes that code back, not the text.
            ucName.ucTextValue = (new dictParcelCode()).GetValueByCode(oii.zuNameCode);
            ucName.ucCODE = oii.zuNameCode;
            ucKvartal.ucTextValue = oii.zuVellenixlBlock;
            ucSquareAvowed.ucDoubleValue = oii.zuDeclaredSquare;
            ucSquareCorrected.ucDoubleValue = oii.zuAdjustSquare;
            ucSquareError.ucDoubleValue = oii.zuErrorSquare;
            ucAxes.ucTextValue = oii.zuSystemCoord;
            CheckData();

            // For an existing item Save starts disabled. Any later edit raises TextChangedEvent,
            // which runs CheckData and sets Enabled from the validity result again.
            if (!oii.New)
                btnSave.Enabled = false;
        }

        private void CheckData()
        {
            bool ok = true;

            // The non-short-circuit & evaluates every control's GetOK. A single false result
            // disables Save.
            ok = ok & ucAxes.GetOK() & ucName.GetOK() & ucSquareAvowed.GetOK() & ucSquareCorrected.GetOK() &
           ucSquareError.GetOK() & ucZUNumber.GetOK() & ucKvartal.GetOK();

            btnSave.Enabled = ok;
        }
        #endregion

        #region Получение полей формы
        /// <summary>
        /// Информация об участке
        /// </summary>
        public ALLObjectInfoItem Object
        {
            get { return oii; }
            set { oii = value; }
        }
        #endregion

        #region Обработка событий формы
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only seven values come from the controls; every other argument is passed through
            // unchanged from oii, and the object type is fixed as otNone. If Save returns false,
            // DialogResult stays unset and the dialog remains open.
            if (oii.Save(oii.zuOperation, ucZUNumber.ucTextValue, ucKvartal.ucTextValue, ucName.ucCODE, ucSquareCorrected.ucDoubleValue, ucSquareAvowed.ucDoubleValue,
                        ucSquareError.ucDoubleValue, oii.zuOrient, oii.zuDKK, oii.zuDopName, oii.zuFormula, ucAxes.ucTextValue,
                        oii.zuAddress, oii.zuAddressDocId, oii.zuCategoryCode, oii.zuCategoryDocId, oii.zuUtilizationCode, oii.zuUtilizationByDoc, oii.zuUtilizationDocId,
                        oii.zuMinSize, oii.zuMaxSize, oii.zuNote, oii.zuParentId, ALLObjectType.otNone, oii.zuForest_Kind, oii.zuForest_Protective,oii.zuForest_Use))
                DialogResult = DialogResult.OK;
        }

        private void cbAxes_TextUpdate(object sender, EventArgs e)
        {
            CheckData();
        }

        private void tbZUNumber_Enter(object sender, EventArgs e)
        {

            if (oii.New)
            {
                ucZUNumber.ucTextValue = SetupParams.GetValue("Prefix", true);
                SendKeys.Send("{END}");
                CheckData();
            }
        }

        private void ucName_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frmS = new frmSprCODE();
             // The picker starts on the field's current code. Both the text and the code are
             // replaced only when the user confirms with OK.
             frmS.InitData(new dictParcelCode(), code, "Наименование", "name");
            if (frmS.ShowDialog() == DialogResult.OK)
            {
                ucName.ucTextValue = frmS.Current.Value;
                ucName.ucCODE = frmS.Current.Code;
                CheckData();
            }
        }
        #endregion

        private void TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void ucAxes_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frmS = new frmSprCODE();
            itIdNameItem[] items = itIdNameItem.GetItem("sprSystemCoordSelect", "nId", "nName");
            recArrayCODE list = new recArrayCODE();

            foreach (itIdNameItem item in items)
            {
                // Each row's Id becomes the code string and its Name becomes the displayed text.
                list.Add(item.Id.ToString(), item.Name);
            }

            frmS.InitData(list, code, "Наименование", "name");
            if (frmS.ShowDialog() == DialogResult.OK)
            {
                ucAxes.ucTextValue = frmS.Current.Value;
                ucAxes.ucCODE = frmS.Current.Code;
                CheckData();
            }
        }
    }
}
