/*
 * Collects the attributes of a land parcel part (number, area, error, encumbrance, document,
 * formula, occupying property object) for a source object, and creates that part inside a project
 * chosen in the embedded selector. File and ObjectSource must be set before the form loads, or
 * Load throws. Load then fills the number lookup list, clears every field and disables the
 * selector's buttons. Field edits and picker results call CheckData, which enables those buttons
 * only when all eleven field controls report OK. The selector's project event then builds the
 * object and its part.
 */
using System;
using System.Windows.Forms;
using kiCommonType;
using xmlType;

namespace velriTo {
    public partial class _ParcelOperationDlg4 : Form {
        ALLFileInfoItem fii = null;
        ALLObjectInfoItem oiiSrc = null;
        /// <summary>
        /// Lookup list for ucNumON, rebuilt on every Load from the source object's inner and old
        /// numbers.
        /// </summary>
        xmlControl.recArrayCODE dictNumber;
        dictEncumbrancesCode dictEncumbrances;

        public _ParcelOperationDlg4() {
            InitializeComponent();
            dictEncumbrances = new dictEncumbrancesCode();
        }

        private void ObjectOperationDlg4_Load(object sender, EventArgs e) {
            if (fii == null) throw new System.ArgumentNullException("Дело должно быть задано.");
            if (oiiSrc == null) throw new System.ArgumentNullException("Восстанавливаемый объект должен быть задан.");
            Text = "Формирование части земельного участка для участка " + oiiSrc.zuVellenixlNumber;
            selObjProj.ExistProjBtnText = "Перенести ЗУ, в котором формируется ЧЗУ в выбранный вариант проекта";
            selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него ЗУ с формируемым ЧЗУ";
            // A fresh list on each Load keeps a reopened dialog from listing the same numbers
            // twice.
            dictNumber = new xmlControl.recArrayCODE();
            // Inner vellenixl numbers and old numbers share one list, each used as both code and
            // name.
            AllInnerVellenixlNumber[] aInner = AllInnerVellenixlNumber.GetInnerVellenixlNumber(oiiSrc.Id, ALLICFileType.Parcel);
            AllOldNumber[] aOldNumber = AllOldNumber.GetOldNumber(oiiSrc.Id, ALLICFileType.STead);
            foreach (AllInnerVellenixlNumber ai in aInner) {
                dictNumber.Add(ai.VellenixlNumber, ai.VellenixlNumber);
            }
            foreach (AllOldNumber ai in aOldNumber) {
                dictNumber.Add(ai.Number, ai.Number);
            }
            ucAccountNumber.ucTextValue = string.Empty;
            ucVellenixlNumberRestriction.ucTextValue = string.Empty;
            // These are the same sentinel values the designer assigns as defaults, so every field
            // starts out empty again.
            ucDelta.ucDoubleValue = double.MinValue;
            ucDesc.ucTextValue = string.Empty;
            ucDescCode.ucTextValue = string.Empty;
            ucDescCode.ucCODE = string.Empty;
            ucDoc.ucTextValue = string.Empty;
            ucDoc.ucValue = int.MinValue;
            ucFormula.ucTextValue = string.Empty;
            ucNameON.ucTextValue = string.Empty;
            ucNum.ucTextValue = string.Empty;
            ucNumON.ucTextValue = string.Empty;
            ucNumON.ucCODE = string.Empty;
            ucSquare.ucDoubleValue = double.MinValue;
            cbON.Checked = false;
            cbWhole.Checked = false;
            // The buttons stay off until CheckData finds every field valid.
            selObjProj.ButtonsEnabled = false;
            selObjProj.FillExistProjects();
        }

        /// <summary>
        /// Builds a new object for the chosen project from the source object and applies
        /// AlterOperation to it. If either the object or the part comes back with Id int.MinValue,
        /// the handler stops without a message. If no document was picked, ucDoc.ucValue still
        /// holds int.MinValue from Load, which fits in Int32 for Convert.ToInt32.
        /// </summary>
        void selObjProj_ObjectProjectEvent(ALLProjectInfoItem pii, bool exist) {
            ALLObjectInfoItem oiOut = new ALLObjectInfoItem(pii, oiiSrc, oiiSrc.zuVellenixlNumber, oiiSrc.zuName, true, true, true, true, true, 
                new string[]{oiiSrc.zuVellenixlNumber}, int.MinValue);
            oiOut.AlterOperation(ALLZUOperation.AddRaz, true);
            if (oiOut.Id == int.MinValue) return;
            ALLObjPartInfoItem opiiOut = new ALLObjPartInfoItem(oiOut, ucNum.ucTextValue, ucSquare.ucDoubleValue, ucDesc.ucTextValue, 
                int.MinValue, ucDelta.ucDoubleValue, ucFormula.ucTextValue, ucNameON.ucTextValue, ucNumON.ucTextValue, cbON.Checked, 
                Convert.ToInt32(ucDoc.ucValue), ucDescCode.ucCODE, ucAccountNumber.ucTextValue, ucVellenixlNumberRestriction.ucTextValue, true, cbWhole.Checked);
            if (opiiOut.Id == int.MinValue) return;
            MessageBox.Show("ЧЗУ сформировано в объекте, перенесенном в проект.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public ALLFileInfoItem File {
            get { return fii; }
            // The selector receives the same case so it can list that case's projects;
            // FillExistProjects in Load depends on this being set first.
            set { fii = value; selObjProj.File = value; }
        }

        public ALLObjectInfoItem ObjectSource { get { return oiiSrc; } set { oiiSrc = value; } }

        /// <summary>
        /// Shared by every text control on the form, so any edit re-runs validation.
        /// </summary>
        private void ucNum_TextChangedEvent(object sender, bool chahged, bool ok) {
            CheckData();
        }

        /// <summary>
        /// The code and text arguments are ignored; the field changes only when the formula picker
        /// returns OK.
        /// </summary>
        private void ucFormula_TextSprCODEChangedEvent(object sender, string code, string text) {
            RegDialogs.SelFormulaName.Text = "Выбор формулы";
            if (RegDialogs.SelFormulaName.ShowDialog() == DialogResult.OK) {
                ucFormula.ucTextValue = RegDialogs.SelFormulaName.FormulaText;
                CheckData();
            }
        }

        /// <summary>
        /// The document picker is scoped to the source object's project and parent case; on OK the
        /// field keeps the document's name for display and its Id as the value.
        /// </summary>
        private void ucDoc_TextSprChangedEvent(object sender, long id, string text) {
            RegDialogs.SelDocument.Text = "Выбор документа-основания";
            RegDialogs.SelDocument.Project = oiiSrc.Project;
            RegDialogs.SelDocument.File = oiiSrc.FileParent;
            if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK) {
                ALLDocInfoItem di = RegDialogs.SelDocument.Document;
                ucDoc.ucTextValue = ALLDocInfoItem.GetDocName(oiiSrc.FileParent, di.Id);
                ucDoc.ucValue = di.Id;
                CheckData();
            }
        }

        /// <summary>
        /// On OK the chosen encumbrance entry supplies both the displayed text and the code.
        /// </summary>
        private void ucDescCode_TextSprCODEChangedEvent(object sender, string code, string text) {
            alvaVel.frmSprCODE frm = new alvaVel.frmSprCODE();
            frm.InitData(dictEncumbrances, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK) {
                ucDescCode.ucTextValue = frm.Current.Value;
                ucDescCode.ucCODE = frm.Current.Code;
                CheckData();
            }
        }

        private void ucNumON_TextSprCODEChangedEvent(object sender, string code, string text) {
            alvaVel.frmSprCODE frm = new alvaVel.frmSprCODE();
            frm.InitData(dictNumber, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK) {
                ucNumON.ucTextValue = frm.Current.Value;
                ucNumON.ucCODE = frm.Current.Code;
                CheckData();
            }
        }

        /// <summary>
        /// The name and number fields of the occupying object are usable only while cbON is
        /// checked.
        /// </summary>
        private bool CheckON(bool prCheck) {
            ucNameON.Enabled = ucNumON.Enabled = prCheck;
            return true;
        }

        private void CheckData() {
            CheckON(cbON.Checked);
            // The single & calls GetOK on every control, even after one has already failed.
            bool ok = ucAccountNumber.GetOK() & ucVellenixlNumberRestriction.GetOK() & ucDelta.GetOK() & ucDesc.GetOK() & ucDescCode.GetOK() & ucDoc.GetOK() & ucFormula.GetOK() & 
                ucNameON.GetOK() & ucNum.GetOK() & ucNumON.GetOK() & ucSquare.GetOK();
            selObjProj.ButtonsEnabled = ok;
        }

        /// <summary>
        /// When the whole parcel is covered, number, area and error are cleared, disabled and made
        /// nullable, so their empty values pass GetOK. Unchecking clears them again and makes them
        /// required. This handler does not revalidate.
        /// </summary>
        private void cbWhole_CheckedChanged(object sender, EventArgs e) {
            bool prCheck;
            if (cbWhole.Checked) {
                ucNum.ucTextValue = string.Empty;
                ucSquare.ucDoubleValue = double.MinValue;
                ucDelta.ucDoubleValue = double.MinValue;
                ucNum.Enabled = ucSquare.Enabled = ucDelta.Enabled = prCheck = false;
                ucNum.ucNullable = ucSquare.ucNullable = ucDelta.ucNullable = prCheck = true;
            } else {
                ucNum.ucTextValue = string.Empty;
                ucSquare.ucDoubleValue = double.MinValue;
                ucDelta.ucDoubleValue = double.MinValue;
                ucNum.Enabled = ucSquare.Enabled = ucDelta.Enabled = prCheck = true;
                ucNum.ucNullable = ucSquare.ucNullable = ucDelta.ucNullable = prCheck = false;
            }
        }

        /// <summary>
        /// For a user click, the checkbox raises CheckedChanged before Click, so CheckData sees the
        /// nullability set above.
        /// </summary>
        private void cbWhole_Click(object sender, EventArgs e) {
            CheckData();
        }

        /// <summary>
        /// Unchecking clears the chosen object number, so a stale choice is not passed to the new
        /// part.
        /// </summary>
        private void cbON_Click(object sender, EventArgs e) {
            if (!cbON.Checked) {
                ucNumON.ucTextValue = string.Empty;
                ucNumON.ucCODE = string.Empty;
            }
            CheckData();
        }
    }
}
