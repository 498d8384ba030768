/*
 * Shows a dialog that refines a land parcel: the caller sets ObjectSource and File, and Load
 * copies the parcel's areas, address, land category and utilization into the editors. CheckData
 * reruns after every edit or picker result and turns the project-selector buttons on only when all
 * fields pass. Pressing one of those buttons raises selObjProj_ObjectProjectEvent, which builds a
 * copy of the parcel in the chosen project variant, saves it with the edited values and, if
 * cbOther is checked, also copies the file's other objects into that project. btnFinish closes the
 * dialog with DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using alvaVel;
using kiCommonType;
using aldeLia;

namespace velriTo
{
	/// <summary>
	/// Выполнение операции с объектом - Уточнение ЗУ
	/// </summary>
	public partial class _ParcelOperationDlg2 : Form
	{
		/// <summary>
		/// Parcel being refined, set through ObjectSource; Load throws if it is still null.
		/// </summary>
		private ALLObjectInfoItem oiiSrc;
        /// <summary>
        /// Linked case, set through File, which also passes it on to selObjProj.
        /// </summary>
        private ALLFileInfoItem fii;

		/// <summary>
		/// A single instance serves both the name lookup in Load and the category picker, while
		/// utilization dictionaries are created anew for each code.
		/// </summary>
		dictCategoryCode dictCategoryName;

		/// <summary>
		/// Конструктор
		/// </summary>
        public _ParcelOperationDlg2()
		{
			InitializeComponent();
            fii = null;
            dictCategoryName = new dictCategoryCode();
		}

		/// <summary>
		/// ObjectSource and File must both be set before the form is shown, otherwise Load throws
		/// ArgumentNullException.
		/// </summary>
		private void ObjectOperationDlg2_Load(object sender, EventArgs e)
		{
			if (this.fii == null)
				throw new ArgumentNullException("Дело должно быть задано.");

			if (this.oiiSrc == null)
				throw new ArgumentNullException("Уточняемый объект должен быть задан.");

			// Выполнение операции
			selObjProj.ButtonsEnabled = false;					// Кнопки - выполнить
			// The buttons are disabled first, and the FillSourceDB call at the end re-enables them
			// only if the loaded values pass CheckData.
			selObjProj.FillExistProjects();						// Заполнить список проектов
			this.Text = "Уточнение земельного участка " + this.oiiSrc.zuVellenixlNumber;

			selObjProj.ExistProjBtnText = "Перенести уточняемый ЗУ в выбранный вариант проекта";
			selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него уточняемый ЗУ";

            // Инициализация атрибутов
            tbSquareAvowed.Text = this.oiiSrc.zuDeclaredSquareStr;
            // The area fields are filled from the parcel's string forms, so they are checked by
            // the same rules as anything the user types.
            tbSquareCorrected.Text = this.oiiSrc.zuAdjustSquareStr;
            tbSquareError.Text = this.oiiSrc.zuErrorSquareStr;

            // The address is kept as a code in ucCODE and shown as readable text produced by
            // refKLADR.GetAdressView.
            ucAddr.ucTextValue = refKLADR.GetAdressView(this.oiiSrc.zuAddress);
            ucAddr.ucCODE = this.oiiSrc.zuAddress;
            ucAddr.ucDOC = string.Empty;
            // Convert.ToInt32 needs each stored document id to fit into an int.
            ucAddr.ucDOCId = Convert.ToInt32(this.oiiSrc.zuAddressDocId);
            ucCategory.ucTextValue = dictCategoryName.GetValueByCode(this.oiiSrc.zuCategoryCode);
            ucCategory.ucCODE = this.oiiSrc.zuCategoryCode;
            ucCategory.ucDOC = string.Empty;
            ucCategory.ucDOCId = Convert.ToInt32(this.oiiSrc.zuCategoryDocId);
            // The utilization dictionary is built around the parcel's own code before the name for
            // that code is looked up.
            ucCodePermis.ucTextValue = (new dictUtilizationCode(this.oiiSrc.zuUtilizationCode)).GetValueByCode(this.oiiSrc.zuUtilizationCode);
            ucCodePermis.ucCODE = this.oiiSrc.zuUtilizationCode;
            ucPermis.ucTextValue = this.oiiSrc.zuUtilizationByDoc;
            ucPermis.ucDOC = string.Empty;
            ucPermis.ucDOCId = Convert.ToInt32(this.oiiSrc.zuUtilizationDocId);

            // заполнение списка исходных данных
			FillSourceDB();
		}

		/// <summary>
		/// Only a validation pass runs here, with no user change involved.
		/// </summary>
		private void FillSourceDB()
		{
			// Проверка исходных данных
			CheckData(false);
		}

		/// <summary>
		/// Result is a single flag that decides selObjProj.ButtonsEnabled, combining the area
		/// checks with the GetOK result of all four reference editors.
		/// </summary>
		private void CheckData(bool bChanged)
		{
			// Starts true, and each failed check clears it through the &= below.
			bool bDataOK = true;

			// Trimming makes a field of nothing but spaces count as empty.
			string strSquareAvowed = this.tbSquareAvowed.Text.Trim();
			string strSquareCorrected = this.tbSquareCorrected.Text.Trim();
			string strSquareError = this.tbSquareError.Text.Trim();

			// Одно из полей площадей (декл. и уточн.) обязательны для заполнения
			if ((strSquareAvowed.Length == 0) && (strSquareCorrected.Length == 0))
			{
				// The parcel needs a declared area or a refined one, so with both empty the two
				// labels turn red and the error label is reset, because the error value is not
				// looked at in that case.
				lblSquareAvowed.ForeColor = lblSquareCorrected.ForeColor = Color.Red;
				lblSquareError.ForeColor = SystemColors.ControlText;
				bDataOK = false;
			}
			else
			{
                // Filled by CheckNumber but not read afterwards, since only the bool result
                // matters here.
                double iSquareA;
                double iSquareC;
                double dblErr;

				// Проверка числовых значений
                if (strSquareAvowed.Length > 0)
                    bDataOK &= clsUsefunc.CheckNumber(this.tbSquareAvowed, this.lblSquareAvowed, out iSquareA);
                else
                    lblSquareAvowed.ForeColor = SystemColors.ControlText;

                // Проверка числовых значений
                if (strSquareCorrected.Length > 0)
                {
                    // Whether or not the refined area is present, the error area is optional, and
                    // a non-empty error value must still pass CheckNumber.
                    bDataOK &= clsUsefunc.CheckNumber(this.tbSquareCorrected, this.lblSquareCorrected, out iSquareC);

                    // Погрешность может быть пустая
                    if (strSquareError.Length > 0)
                        bDataOK &= clsUsefunc.CheckNumber(this.tbSquareError, this.lblSquareError, out dblErr);
                    else
                        this.lblSquareError.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    // An empty refined area is allowed here as long as the declared area is
                    // present.
                    this.lblSquareCorrected.ForeColor = SystemColors.ControlText;

                    // Погрешность может быть пустая
                    if (strSquareError.Length > 0)
                        bDataOK &= clsUsefunc.CheckNumber(this.tbSquareError, this.lblSquareError, out dblErr);
                    else
                        this.lblSquareError.ForeColor = SystemColors.ControlText;
                }
			}

            // The non-short-circuit & makes every GetOK call run, even after bDataOK is already
            // false.
            bDataOK = bDataOK & ucAddr.GetOK() & ucCategory.GetOK() & ucCodePermis.GetOK() & ucPermis.GetOK();
			
			// Any failed field keeps the buttons disabled, so no project event can fire on invalid
			// data.
			selObjProj.ButtonsEnabled = bDataOK;
		}

		/// <summary>
		/// Runs again on each edit because Modified is reset to false afterwards, and the next user
		/// change flips it back to true.
		/// </summary>
		private void tbSquareAvowed_ModifiedChanged(object sender, EventArgs e)
		{
			CheckData(true);
			this.tbSquareAvowed.Modified = false;
		}

		private void tbSquareCorrected_ModifiedChanged(object sender, EventArgs e)
		{
			CheckData(true);
			this.tbSquareCorrected.Modified = false;
		}

		private void tbSquareError_ModifiedChanged(object sender, EventArgs e)
		{
			CheckData(true);
			this.tbSquareError.Modified = false;
		}

		/// <summary>
		/// Исходный объект для уточнения
		/// </summary>
		public ALLObjectInfoItem ObjectSource
		{
			get
			{
				return (oiiSrc);
			}
			set
			{
				oiiSrc = value;
			}
		}

		/// <summary>
		/// Связанное дело
		/// </summary>
		public ALLFileInfoItem File
		{
			get
			{
				return (fii);
			}
			set
			{
                fii = value;
				// Passed on so the project selector can work with the same case.
				this.selObjProj.File = value;
			}
		}

        /// <summary>
        /// pii is the project variant chosen or created in selObjProj.
        /// </summary>
        private void selObjProj_ObjectProjectEvent(ALLProjectInfoItem pii, bool exist)
        {
            double declSquare;
            // Empty or unparsable area text is saved as double.MinValue, for example an empty
            // refined field with "150" declared gives uncSquare = double.MinValue and declSquare =
            // 150.
            if (!double.TryParse(this.tbSquareAvowed.Text, out declSquare)) declSquare = double.MinValue;

            double uncSquare;
            if (!double.TryParse(this.tbSquareCorrected.Text, out uncSquare)) uncSquare = double.MinValue;

            double errSquare;
            if (!double.TryParse(this.tbSquareError.Text, out errSquare)) errSquare = double.MinValue;

            // уточняемый объект
            ALLObjectInfoItem newinfo = new ALLObjectInfoItem(pii, oiiSrc, oiiSrc.zuVellenixlNumber, oiiSrc.zuName, true, true, true, true, cbCopyGeometry.Checked,
                new string[] { oiiSrc.zuVellenixlNumber }, int.MinValue);
            // When the copy gets no id (int.MinValue), nothing is saved and no message appears.
            if (newinfo.Id != int.MinValue)
            {
                newinfo.AlterOperation(ALLZUOperation.zuoUpdate, true);

                // Values from the dialog's editors take the place of the parcel's address,
                // category, utilization and document links, while all other attributes come from
                // the new copy.
                if (!newinfo.Save(ALLZUOperation.zuoUpdate, newinfo.zuVellenixlNumber, newinfo.zuVellenixlBlock,
                    newinfo.zuNameCode, uncSquare, declSquare, errSquare, newinfo.zuOrient, newinfo.zuDKK, newinfo.zuDopName,
                    newinfo.zuFormula, newinfo.zuSystemCoord, this.ucAddr.ucCODE, this.ucAddr.ucDOCId, this.ucCategory.ucCODE, this.ucCategory.ucDOCId,
                    this.ucCodePermis.ucCODE, this.ucPermis.ucTextValue, this.ucPermis.ucDOCId, newinfo.zuMinSize, newinfo.zuMaxSize, newinfo.zuNote,
                    newinfo.zuParentId, ALLObjectType.zutUnknown, string.Empty, string.Empty, string.Empty))
                {
                    MessageBox.Show("Не удалось сохранить уточняемый объект.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // если уточняются все сопутствующие объекты
                if (this.cbOther.Checked)
                {
                    // Every object of the source parcel's case is walked, and the parcel itself is
                    // skipped by Id because it was already handled above.
                    ALLObjectInfoItem[] sourceObjects = oiiSrc.File.GetObjectList(true);
                    foreach (ALLObjectInfoItem soi in sourceObjects)
                    {
                        if (soi.Id == oiiSrc.Id)
                            continue;

                        // Each neighbouring object is copied into the same project and marked for
                        // update with the same flags, and geometry is copied depending on
                        // cbCopyGeometry.
                        newinfo = new ALLObjectInfoItem(pii, soi, soi.zuVellenixlNumber, soi.zuName, true, true, true, true, cbCopyGeometry.Checked, new string[] { soi.zuVellenixlNumber }, int.MinValue);

                        newinfo.AlterOperation(ALLZUOperation.zuoUpdate, true);
                    }
                }

                // Информационное сообщение
                MessageBox.Show("Уточняемый объект перенесен в проект.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens a picker over the category dictionary starting at the current code, and the editor
        /// changes only when the picker returns OK.
        /// </summary>
        private void ucCategory_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frmRiName = new frmSprCODE();

            // Инициализация справочника
            frmRiName.InitData(dictCategoryName, code, "Наименование", "name");

            // Показ списка выбора
            if (frmRiName.ShowDialog() == DialogResult.OK)
            {
                this.ucCategory.ucTextValue = frmRiName.Current.Value;
                this.ucCategory.ucCODE = frmRiName.Current.Code;

                // Проверка корректности
                CheckData(true);
            }
        }

        private void ucCategory_TextSprSelectDocEvent(object sender, long iddoc)
        {
            // Any negative id is mapped to int.MinValue, which these handlers use to mean no
            // linked document.
            if ((iddoc < 0))
                iddoc = int.MinValue;

            _frmLinkDoc _frm = new _frmLinkDoc();

            _frm.Init(oiiSrc, Convert.ToInt32(iddoc));

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem dii = _frm._Doc;

                if (dii != null)
                {
                    this.ucCategory.ucDOCId = Convert.ToInt32(dii.Id);
                    // Builds the displayed document caption, for example name "Решение", number
                    // "5" and a default date give "Решение, № 5".
                    this.ucCategory.ucDOC = dii.doDocName + ((dii.doDocNum != null) ? (", № " + dii.doDocNum) : string.Empty) + ((dii.doDocDate != default(DateTime)) ? (" от " + dii.dpDocDateStr) : string.Empty);
                }
                else
                {
                    // Returning OK without a document clears the link.
                    this.ucCategory.ucDOCId = int.MinValue;
                    this.ucCategory.ucDOC = string.Empty;
                }

                // Проверка корректности
                this.CheckData(true);
            }
        }

        private void ucPermis_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            // Uses the shared SelRIName dialog, and only the text is stored because this editor
            // has no code of its own.
            if (RegDialogs.SelRIName.ShowDialog() == DialogResult.OK)
            {
                this.ucPermis.ucTextValue = RegDialogs.SelRIName.RIName;
                CheckData(true);
            }
         
        }

        private void ucPermis_TextSprSelectDocEvent(object sender, long iddoc)
        {
            if ((iddoc < 0))
                iddoc = int.MinValue;

            _frmLinkDoc _frm = new _frmLinkDoc();

            _frm.Init(oiiSrc, Convert.ToInt32(iddoc));

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem dii = _frm._Doc;

                if (dii != null)
                {
                    this.ucPermis.ucDOCId = Convert.ToInt32(dii.Id);
                    this.ucPermis.ucDOC = dii.doDocName + ((dii.doDocNum != null) ? (", № " + dii.doDocNum) : string.Empty) + ((dii.doDocDate != default(DateTime)) ? (" от " + dii.dpDocDateStr) : string.Empty);
                }
                else
                {
                    this.ucPermis.ucDOCId = int.MinValue;
                    this.ucPermis.ucDOC = string.Empty;
                }

                // Проверка корректности
                this.CheckData(true);
            }
        }

        private void ucCodePermis_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frmPerm = new frmSprCODE();

            // Инициализация справочника
            frmPerm.InitData(new dictUtilizationCode(code), code, "Наименование", "name");

            // Показ списка выбора
            if (frmPerm.ShowDialog() == DialogResult.OK)
            {
                this.ucCodePermis.ucTextValue = frmPerm.Current.Value;
                this.ucCodePermis.ucCODE = frmPerm.Current.Code;

                // Проверка корректности
                CheckData(true);
            }
        }

        /// <summary>
        /// Resets both the displayed address and its code, so ucAddr.GetOK decides whether an empty
        /// address is accepted.
        /// </summary>
        private void ucAddr_TextSprClearEvent(object sender)
        {
            this.ucAddr.ucTextValue = string.Empty;
            this.ucAddr.ucCODE = string.Empty;

            // Проверка корректности
            CheckData(true);
        }

        private void ucAddr_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            _EditObjectPlaceDlg edt_place = new _EditObjectPlaceDlg();

            // Инициализация
            edt_place.Text = "Редактирование адреса ориентира";

            // An existing parcel starts the address editor from the current code, while a parcel
            // without an id starts from the "cAddress" setup value.
            if (oiiSrc.Id != int.MinValue)
            {
                edt_place.refKLADR1.Init(code);
            }
            else
            {
                edt_place.refKLADR1.Init(SetupParams.GetValue("cAddress", true) );
            }

            if (edt_place.ShowDialog() == DialogResult.OK)
            {
                string addr = edt_place.refKLADR1.GetAddress();

                // The stored code is the address returned by the editor, and the visible text is
                // derived from it.
                this.ucAddr.ucTextValue = refKLADR.GetAdressView(addr);
                this.ucAddr.ucCODE = addr;

                // Проверка корректности
                CheckData(true);
            }
        }

        private void ucAddr_TextSprSelectDocEvent(object sender, long iddoc)
        {
            // Works like the category and utilization document handlers, but writes to the address
            // editor.
            if ((iddoc < 0))
                iddoc = int.MinValue;

            _frmLinkDoc _frm = new _frmLinkDoc();

            _frm.Init(oiiSrc, Convert.ToInt32(iddoc));

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem dii = _frm._Doc;

                if (dii != null)
                {
                    this.ucAddr.ucDOCId = Convert.ToInt32(dii.Id);
                    this.ucAddr.ucDOC = dii.doDocName + ((dii.doDocNum != null) ? (", № " + dii.doDocNum) : string.Empty) + ((dii.doDocDate != default(DateTime)) ? (" от " + dii.dpDocDateStr) : string.Empty);
                }
                else
                {
                    this.ucAddr.ucDOCId = int.MinValue;
                    this.ucAddr.ucDOC = string.Empty;
                }

                // Проверка корректности
                this.CheckData(true);
            }
        }

        /// <summary>
        /// Also handles clearing for ucCodePermis and ucPermis, and only revalidates because the
        /// editor itself clears the value.
        /// </summary>
        private void ucCategory_TextSprClearEvent(object sender)
        {
            CheckData(true);
        }

        /// <summary>
        /// Every reference editor, including ucAddr, sends its text changes here, so any edit
        /// revalidates the whole form.
        /// </summary>
        private void ucCategory_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(true);
        }
	}
}
