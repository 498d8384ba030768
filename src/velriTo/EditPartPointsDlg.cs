/*
 * Modal Windows Forms dialog that collects settings for importing points from a MIF or TAB
 * coordinate file: the file name, point attributes, area and rounding options, and encumbrance
 * data. Most change handlers call CheckData, which enables OK only when a file is chosen and the
 * error field is empty or accepted as a number. A control whose Tag holds its caption label counts
 * as undefined, and the point attribute getters then return null or double.MinValue. Formula,
 * beneficiary and document choices go through the shared RegDialogs selection dialogs, and the
 * caller must set Object before the document button is used.
 */
using System;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;

namespace velriTo
{
	/// <summary>
	/// Import dialog for part points. The caller reads the chosen values through the public
	/// properties after OK.
	/// </summary>
	public class EditPartPointsDlg : Form
	{
		/// <summary>
		/// Id of the beneficiary picked in the subject dialog. It is reset by the clear button, by
		/// a manual edit of the beneficiary text and on load.
		/// </summary>
		int nSubjectId;
		/// <summary>
		/// Written only as the out argument of clsUsefunc.CheckNumber when the error field has
		/// text; the Error property parses the text itself.
		/// </summary>
		double _error;
		/// <summary>
		/// Supplied by the caller through Object; btnAddDoc_Click reads its Project and FileParent
		/// for the document dialog.
		/// </summary>
		ALLObjectInfoItem _curObject;
		/// <summary>
		/// Held for the caller through Point; nothing in this dialog reads or changes it.
		/// </summary>
		geomPointItem _curPoint;

		private Label lbError;
		private TextBox tbError;
		private Label lbKind;
		private ComboBox cbKind;
		private Label lbMethod;
		private ComboBox cbMethod;
		private Label lbWay;
		private ComboBox cbWay;
		private Button btnOk;
		private Button btnClearFormula;
		private Button btnAddFormula;
		private TextBox tbFormula1;
		private Label lbFormula;
		private CheckBox cbSoglasovano;
		private CheckBox cbSquare;
		private GroupBox groupBox1;
		private Button btnOMSDesc;
		private TextBox tbOMSDesc;
		private Label lbOMSDesc;
		private CheckBox cbXY;
		private CheckBox cbReName;
		private OpenFileDialog dlgOpenFile;
		private CheckBox cbAdjust;
		private CheckBox cbRoundSquare;
		private CheckBox cbRoundDelta;
		private GroupBox groupBox2;
		private Button btnClearFormulaCZU;
		private Button btnAddFormulaCZU;
		private TextBox tbFormulaCZU;
		private Label label5;
		private Button btnClearDoc;
		private Button btnAddDoc;
		private TextBox tbDoc;
		private Label lbDoc;
		private Button btnSubjDel;
		private Button btnSubject;
		private TextBox tbSubject;
		private TextBox tbDesc;
		private Label lbDesc;
		private Label lbSubject;
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public EditPartPointsDlg()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// int.MinValue means that no beneficiary has been chosen.
			nSubjectId = int.MinValue;
			_error = 0.0;

		}
		#region Обработка события при загрузке
		private void EditPointsDlg_Load(object sender, EventArgs e)
		{
			// The file box starts empty, so this first check colours the file caption red before
			// the user acts.
			CheckData();
			nSubjectId = int.MinValue;
			// CheckData may have enabled OK, but it is switched off again here, so OK stays
			// disabled until a handler that calls CheckData runs, such as choosing the coordinate
			// file.
			btnOk.Enabled = false;
		}
		#endregion

		#region Метод проверки полей
		/// <summary>
		/// The result depends only on the file name and the error text, and its only effects are
		/// the two caption colours and btnOk.Enabled. Example: a chosen file with an empty error
		/// field gives ok true, so OK is enabled.
		/// </summary>
		private void CheckData()
		{
			bool ok = true;
			// A coordinate file is required. A blank name marks the caption red and keeps OK
			// disabled.
			if (tbOMSDesc.Text.Trim().Length > 0)
				lbOMSDesc.ForeColor = System.Drawing.SystemColors.ControlText;
			else
			{
				lbOMSDesc.ForeColor = System.Drawing.Color.Red;
				ok = false;
			}
			// The colour is reset first, so an empty error field leaves the caption in its normal
			// colour. An empty error field is allowed.
			lbError.ForeColor = System.Drawing.SystemColors.WindowText;
			// Only non-empty text is checked; CheckNumber also gets the caption label, and its
			// result is ANDed into ok, so a rejected number keeps OK disabled even with a file
			// chosen.
			if (tbError.Text.Length > 0)
				ok &= clsUsefunc.CheckNumber(tbError, lbError, out _error);
			btnOk.Enabled = ok;
		}
		#endregion

		#region Набор методов автоматической разметки полей с неопределенными значениями
		//Выделение полужирным заголовка контрола
		private void SetIndet(Control c, Control l)
		{
			// A non-null Tag marks the control's value as undefined and holds its caption label,
			// so the caption is made bold only once and ResetIndet can find it again.
			if (c.Tag == null)
			{
				// A new Font is built from the old one because a Font's style cannot be changed in
				// place.
				l.Font = new System.Drawing.Font(l.Font, System.Drawing.FontStyle.Bold);
				c.Tag = l;
			}
		}
		//Снятие выделения заголовка контрола
		private void ResetIndet(Control c)
		{
			if (c.Tag != null)
			{
				// This cast relies on Tag holding only the label stored by SetIndet.
				Control l = (Control) c.Tag;
				l.Font = new System.Drawing.Font(l.Font, System.Drawing.FontStyle.Regular);
				c.Tag = null;
			}
		}
		#endregion

		#region Общедоступные свойства

		#region Свойства данных недвижимости
		//Погрешность
		public double Error
		{
			get
			{
				// An undefined value and an empty field both return double.MinValue, which callers
				// must treat as "no value".
				if (tbError.Tag != null)
					return double.MinValue;
				// Unlike an undefined field, a filled field always returns a number here, even
				// when the text is not numeric.
				if (tbError.Text.Length > 0)
				{
					double d;
					// If the text does not parse, TryParse leaves d at 0, so 0 is returned, not
					// double.MinValue.
					double.TryParse(tbError.Text, out d);
					return d;
				}
				else
					return double.MinValue;
			}
		}
		//Метод определения
		public string Method
		{
			get
			{
				// null stands for the undefined mark; an empty combo box returns an empty string
				// instead, so callers can tell the two apart.
				if (cbMethod.Tag != null)
					return null;
				else
					return cbMethod.Text;
			}
		}
		//Формула
		public string Formula
		{
			get
			{
				if (tbFormula1.Tag != null)
					return null;
				else
					return tbFormula1.Text;
			}
		}
		//Отметка о согласовании
		public string UtPointNum
		{
			get
			{
				// null means undefined, otherwise "Y" for approved and "N" for not approved.
				if (cbSoglasovano.Tag != null)
					return null;
				else
				{
					if (cbSoglasovano.Checked)
					{
						return "Y";
					}
					return "N";
				}
			}
		}
		//Способ определения
		public string Way
		{
			get
			{
				if (cbWay.Tag != null)
					return null;
				else
					return cbWay.Text;
			}
		}
		//Описание закрепления
		public string Kind
		{
			get
			{
				if (cbKind.Tag != null)
					return null;
				else
					return cbKind.Text;
			}
		}
		//Вычислить площадь
		public bool CalcSquare
		{
			get
			{
				// This can be true only while cbAdjust is ticked, since cbAdjust_CheckedChanged
				// disables and clears cbSquare otherwise.
				return cbSquare.Checked;
			}
		}
		
		//Текущая точка
		public geomPointItem Point
		{
			get
			{
				return _curPoint;
			}
			set
			{
				_curPoint = value;
			}
		}
		//Текущий объект
		public ALLObjectInfoItem Object
		{
			get
			{
				return _curObject;
			}
			set
			{
				_curObject = value;
			}
		}
		//Имя файла описания объекта
		public string DescFile
		{
			get
			{
				return tbOMSDesc.Text;
			}
		}
		//Поменять координаты местами
		public bool ChangeXY
		{
			get
			{
				return cbXY.Checked;
			}
		}
		//Перенумеровать точки
		public bool ReNameXY
		{
			get
			{
				return cbReName.Checked;
			}
		}
		//Согласовать площадь
		public bool Adjust
		{
			get
			{
				return cbAdjust.Checked;
			}
		}
		//Округлять площади
		public bool RoundSquare
		{
			get
			{
				return cbRoundSquare.Checked;
			}
		}
		//Округлять погрешности
		public bool RoundDelta
		{
			get
			{
				return cbRoundDelta.Checked;
			}
		}
		#endregion
		#region Свойства ЧЗУ
		//Формула доступа к ЧЗУ
		public string FormulaCZU
		{
			get
			{
				// The encumbrance getters return the raw text and never null, because these fields
				// have no undefined mark.
				return tbFormulaCZU.Text;
			}
		}
		#region обременения
		//Описание
		public string DescCZU
		{
			get
			{
				return tbDesc.Text;
			}
		}
		//Описание субъекта
		public string SubjectCZU
		{
			get
			{
				return tbSubject.Text;
			}
		}
		//Идентификатор субъекта
		public int SubjectIDCZU
		{
			get
			{
				// int.MinValue when no beneficiary was picked, it was cleared, or its text was
				// edited by hand after picking.
				return nSubjectId;
			}
		}
		//Документ
		public string DocCZU
		{
			get
			{
				return tbDoc.Text;
			}
		}
		#endregion
		#endregion
		#endregion

		#region Методы, вызываемые по событиям формы

		#region Кнопки изменения полей формы
		//Добавить формулу определения точки
		private void btAddFormula_Click(object sender, EventArgs e)
		{
			// The formula dialog is a shared instance, so its caption is set again before each
			// use.
			RegDialogs.SelFormulaName.Text = "Выбор формулы";
			if (RegDialogs.SelFormulaName.ShowDialog() == DialogResult.OK)
			{
				tbFormula1.Text = RegDialogs.SelFormulaName.FormulaText;
				ResetIndet((Control)sender);
				CheckData();
				// Modified is cleared after the programmatic change, so the formula field counts
				// as not edited by hand.
				tbFormula1.Modified = false;
			}
		}
		//Удалить формулу определения точки
		private void btnDelFormula_Click(object sender, EventArgs e)
		{
			tbFormula1.Text = string.Empty;
			ResetIndet((Control)sender);
			CheckData();
			tbFormula1.Modified = false;
		}
		#endregion
		//Обработка изменения содержимого полей формы
		private void cbKind_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckData();
		}
		//Определить файл описания ОН
		private void btnOMSDesc_Click(object sender, EventArgs e)
		{
			dlgOpenFile.Title = "Файл с описанием объекта";
			// Clearing FileName opens the dialog without the previous path; on cancel tbOMSDesc
			// keeps its old value.
			dlgOpenFile.FileName = string.Empty;
			// Setting tbOMSDesc.Text raises tbOMSDesc_TextChanged, which runs CheckData; this is
			// how OK becomes enabled after load.
			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
				tbOMSDesc.Text = dlgOpenFile.FileName;
		}
		//Изменилось наименование файла
		private void tbOMSDesc_TextChanged(object sender, EventArgs e)
		{
			CheckData();
		}
		//Удалить формулу в ЧЗУ
		private void btnClearFormulaCZU_Click(object sender, EventArgs e)
		{
			// No CheckData call is needed, since the encumbrance formula plays no part in
			// validation.
			tbFormulaCZU.Text = string.Empty;
		}
		//Добавить формулу в ЧЗУ
		private void btnAddFormulaCZU_Click(object sender, EventArgs e)
		{
			RegDialogs.SelFormulaName.Text = "Выбор формулы";
			if (RegDialogs.SelFormulaName.ShowDialog() == DialogResult.OK)
			{
				tbFormulaCZU.Text = RegDialogs.SelFormulaName.FormulaText;
				CheckData();
			}
		}
		//Стереть выбранные данные о субъекте
		private void btnSubjDel_Click(object sender, EventArgs e)
		{
			nSubjectId = int.MinValue;
			tbSubject.Text = string.Empty;
			CheckData();
		}
		//Описание субъекта
		private void tbSubject_ModifiedChanged(object sender, EventArgs e)
		{
			// A manual edit of the beneficiary text drops the chosen id, so the id and the text
			// never disagree.
			nSubjectId = int.MinValue;
			// Clearing the flag lets the next manual edit raise ModifiedChanged again.
			tbSubject.Modified = false;
		}
		//Определить субъекта
		private void btnSubject_Click(object sender, EventArgs e)
		{
			// The subject dialog is shared, so its subject type is set to CZU before each use; on
			// OK the id and the text are set together.
			RegDialogs.SelSubj.SubjType = (int)SubjectTypes.CZU;
			if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
			{
				nSubjectId = RegDialogs.SelSubj.SubjId;
				tbSubject.Text = RegDialogs.SelSubj.SubjDesc;
				CheckData();
			}
		}
		//Удалить основание
		private void btnClearDoc_Click(object sender, EventArgs e)
		{
			tbDoc.Text = string.Empty;
			CheckData();
		}
		//Определить основание
		private void btnAddDoc_Click(object sender, EventArgs e)
		{
			RegDialogs.SelDocument.Text = "Выбор документа-основания";
			// Object must be assigned before this button is used, since its project and parent
			// file are read here.
			RegDialogs.SelDocument.Project = _curObject.Project;
			RegDialogs.SelDocument.File = _curObject.FileParent;
			if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
			{
				// The document is read only after OK; on cancel tbDoc keeps its old text.
				ALLDocInfoItem dId = RegDialogs.SelDocument.Document;
				// The number and the date are added only when present. A name "Act" with number
				// "5" and no date gives "Act, № 5".
				tbDoc.Text = dId.doDocName +
					(dId.doDocNum != null ? ", № " + dId.doDocNum : string.Empty) +
					(dId.doDocDate != DateTime.MinValue ? " от " + dId.dpDocDateStr : string.Empty);
				CheckData();
			}
		}
		//Считать площадь
		private void cbSquare_CheckedChanged(object sender, EventArgs e)
		{
			// Any change of this box clears rounding of errors, and rounding is available only
			// while the box is ticked.
			cbRoundDelta.Checked = false;
			cbRoundDelta.Enabled = cbSquare.Checked;
		}
		/// <summary>
		/// Example: unticking cbAdjust disables and clears cbRoundSquare and cbSquare; ticking it
		/// enables both, clears cbRoundSquare and leaves cbSquare as it was.
		/// </summary>
		private void cbAdjust_CheckedChanged(object sender, EventArgs e)
		{
			cbRoundSquare.Enabled = cbAdjust.Checked;
			cbRoundSquare.Checked = false;
			cbSquare.Enabled = cbAdjust.Checked;
			// This only ever clears the box. Clearing it raises cbSquare_CheckedChanged, which
			// also clears and disables rounding of errors.
			cbSquare.Checked &= cbAdjust.Checked;
		}

		#endregion
		#region Обязательная процедура для поддержки конструктора - не изменяйте
		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Most of the wiring here matters for validation. tbError, cbKind, cbMethod and cbWay send
		/// both their text and selection changes to cbKind_SelectedIndexChanged, and cbSoglasovano
		/// sends its check changes there as well, so each of these edits runs CheckData again.
		/// tbOMSDesc is read-only, so the file name can be set only through btnOMSDesc. btnOk
		/// carries DialogResult.OK, which closes the dialog when it is clicked.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPartPointsDlg));
			this.lbError = new System.Windows.Forms.Label();
			this.tbError = new System.Windows.Forms.TextBox();
			this.lbKind = new System.Windows.Forms.Label();
			this.cbKind = new System.Windows.Forms.ComboBox();
			this.lbMethod = new System.Windows.Forms.Label();
			this.cbMethod = new System.Windows.Forms.ComboBox();
			this.lbWay = new System.Windows.Forms.Label();
			this.cbWay = new System.Windows.Forms.ComboBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnClearFormula = new System.Windows.Forms.Button();
			this.btnAddFormula = new System.Windows.Forms.Button();
			this.tbFormula1 = new System.Windows.Forms.TextBox();
			this.lbFormula = new System.Windows.Forms.Label();
			this.cbSoglasovano = new System.Windows.Forms.CheckBox();
			this.cbSquare = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnOMSDesc = new System.Windows.Forms.Button();
			this.tbOMSDesc = new System.Windows.Forms.TextBox();
			this.lbOMSDesc = new System.Windows.Forms.Label();
			this.cbXY = new System.Windows.Forms.CheckBox();
			this.cbReName = new System.Windows.Forms.CheckBox();
			this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.cbAdjust = new System.Windows.Forms.CheckBox();
			this.cbRoundSquare = new System.Windows.Forms.CheckBox();
			this.cbRoundDelta = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnClearDoc = new System.Windows.Forms.Button();
			this.btnAddDoc = new System.Windows.Forms.Button();
			this.tbDoc = new System.Windows.Forms.TextBox();
			this.lbDoc = new System.Windows.Forms.Label();
			this.btnSubjDel = new System.Windows.Forms.Button();
			this.btnSubject = new System.Windows.Forms.Button();
			this.tbSubject = new System.Windows.Forms.TextBox();
			this.tbDesc = new System.Windows.Forms.TextBox();
			this.lbDesc = new System.Windows.Forms.Label();
			this.lbSubject = new System.Windows.Forms.Label();
			this.btnClearFormulaCZU = new System.Windows.Forms.Button();
			this.btnAddFormulaCZU = new System.Windows.Forms.Button();
			this.tbFormulaCZU = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbError
			// 
			this.lbError.AutoSize = true;
			this.lbError.Location = new System.Drawing.Point(6, 16);
			this.lbError.Name = "lbError";
			this.lbError.Size = new System.Drawing.Size(175, 13);
			this.lbError.TabIndex = 0;
			this.lbError.Text = "Погрешность определения точки\r\n";
			// 
			// tbError
			// 
			this.tbError.Location = new System.Drawing.Point(187, 13);
			this.tbError.MaxLength = 100;
			this.tbError.Name = "tbError";
			this.tbError.Size = new System.Drawing.Size(60, 20);
			this.tbError.TabIndex = 3;
			this.tbError.TextChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
			// 
			// lbKind
			// 
			this.lbKind.AutoSize = true;
			this.lbKind.Location = new System.Drawing.Point(6, 42);
			this.lbKind.Name = "lbKind";
			this.lbKind.Size = new System.Drawing.Size(126, 13);
			this.lbKind.TabIndex = 0;
			this.lbKind.Text = "Описание закрепления";
			// 
			// cbKind
			// 
			this.cbKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbKind.FormattingEnabled = true;
			this.cbKind.Items.AddRange(new object[] {
            "Долговременный межевой знак",
            "Временный межевой знак",
            "Закрепление отсутствует",
            "-"});
			this.cbKind.Location = new System.Drawing.Point(187, 39);
			this.cbKind.Name = "cbKind";
			this.cbKind.Size = new System.Drawing.Size(403, 21);
			this.cbKind.TabIndex = 6;
			this.cbKind.SelectedIndexChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
			this.cbKind.TextChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
			// 
			// lbMethod
			// 
			this.lbMethod.AutoSize = true;
			this.lbMethod.Location = new System.Drawing.Point(6, 69);
			this.lbMethod.Name = "lbMethod";
			this.lbMethod.Size = new System.Drawing.Size(108, 13);
			this.lbMethod.TabIndex = 0;
			this.lbMethod.Text = "Метод определения";
			// 
			// cbMethod
			// 
			this.cbMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cbMethod.FormattingEnabled = true;
			this.cbMethod.Items.AddRange(new object[] {
            "Спутниковый (GPS-технология)",
            "Навигационного построения",
            "Триангуляция",
            "Полигонометрия",
            "Цифровой картометрический",
            "Геодезический метод ",
            "Метод спутниковых геодезических определений",
            "Фотограмметрический метод",
            "Картометрический метод",
            "Аналитический метод"});
			this.cbMethod.Location = new System.Drawing.Point(187, 66);
			this.cbMethod.Name = "cbMethod";
			this.cbMethod.Size = new System.Drawing.Size(403, 21);
			this.cbMethod.TabIndex = 7;
			this.cbMethod.SelectedIndexChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
			this.cbMethod.TextChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
			// 
			// lbWay
			// 
			this.lbWay.AutoSize = true;
			this.lbWay.Location = new System.Drawing.Point(6, 96);
			this.lbWay.Name = "lbWay";
			this.lbWay.Size = new System.Drawing.Size(113, 13);
			this.lbWay.TabIndex = 0;
			this.lbWay.Text = "Способ определения";
			// 
			// cbWay
			// 
			this.cbWay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cbWay.FormattingEnabled = true;
			this.cbWay.Items.AddRange(new object[] {
            "Геодезический",
            "Фотограмметрия",
            "Ручной картометрический",
            "Другие"});
			this.cbWay.Location = new System.Drawing.Point(187, 93);
			this.cbWay.Name = "cbWay";
			this.cbWay.Size = new System.Drawing.Size(403, 21);
			this.cbWay.TabIndex = 8;
			this.cbWay.SelectedIndexChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
			this.cbWay.TextChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(501, 446);
			this.btnOk.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(100, 23);
			this.btnOk.TabIndex = 35;
			this.btnOk.Text = "Импорт";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnClearFormula
			// 
			this.btnClearFormula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClearFormula.Image = global::velriTo.Properties.Resources.Delete;
			this.btnClearFormula.Location = new System.Drawing.Point(521, 117);
			this.btnClearFormula.Name = "btnClearFormula";
			this.btnClearFormula.Size = new System.Drawing.Size(34, 25);
			this.btnClearFormula.TabIndex = 11;
			this.btnClearFormula.UseVisualStyleBackColor = true;
			this.btnClearFormula.Click += new System.EventHandler(this.btnDelFormula_Click);
			// 
			// btnAddFormula
			// 
			this.btnAddFormula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddFormula.Image = global::velriTo.Properties.Resources.RefSel;
			this.btnAddFormula.Location = new System.Drawing.Point(555, 117);
			this.btnAddFormula.Name = "btnAddFormula";
			this.btnAddFormula.Size = new System.Drawing.Size(35, 25);
			this.btnAddFormula.TabIndex = 10;
			this.btnAddFormula.UseVisualStyleBackColor = true;
			this.btnAddFormula.Click += new System.EventHandler(this.btAddFormula_Click);
			// 
			// tbFormula1
			// 
			this.tbFormula1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbFormula1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tbFormula1.Location = new System.Drawing.Point(187, 120);
			this.tbFormula1.Name = "tbFormula1";
			this.tbFormula1.Size = new System.Drawing.Size(328, 20);
			this.tbFormula1.TabIndex = 9;
			// 
			// lbFormula
			// 
			this.lbFormula.AutoSize = true;
			this.lbFormula.Location = new System.Drawing.Point(6, 123);
			this.lbFormula.Name = "lbFormula";
			this.lbFormula.Size = new System.Drawing.Size(55, 13);
			this.lbFormula.TabIndex = 0;
			this.lbFormula.Text = "Формула";
			// 
			// cbSoglasovano
			// 
			this.cbSoglasovano.AutoSize = true;
			this.cbSoglasovano.Location = new System.Drawing.Point(253, 15);
			this.cbSoglasovano.Name = "cbSoglasovano";
			this.cbSoglasovano.Size = new System.Drawing.Size(92, 17);
			this.cbSoglasovano.TabIndex = 5;
			this.cbSoglasovano.Text = "Согласована";
			this.cbSoglasovano.UseVisualStyleBackColor = true;
			this.cbSoglasovano.CheckedChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
			// 
			// cbSquare
			// 
			this.cbSquare.AutoSize = true;
			this.cbSquare.Enabled = false;
			this.cbSquare.Location = new System.Drawing.Point(349, 49);
			this.cbSquare.Name = "cbSquare";
			this.cbSquare.Size = new System.Drawing.Size(252, 17);
			this.cbSquare.TabIndex = 27;
			this.cbSquare.Text = "Cчитать погрешность определения площади";
			this.cbSquare.UseVisualStyleBackColor = true;
			this.cbSquare.CheckedChanged += new System.EventHandler(this.cbSquare_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lbError);
			this.groupBox1.Controls.Add(this.lbKind);
			this.groupBox1.Controls.Add(this.cbSoglasovano);
			this.groupBox1.Controls.Add(this.lbMethod);
			this.groupBox1.Controls.Add(this.btnClearFormula);
			this.groupBox1.Controls.Add(this.lbWay);
			this.groupBox1.Controls.Add(this.btnAddFormula);
			this.groupBox1.Controls.Add(this.tbError);
			this.groupBox1.Controls.Add(this.tbFormula1);
			this.groupBox1.Controls.Add(this.cbKind);
			this.groupBox1.Controls.Add(this.lbFormula);
			this.groupBox1.Controls.Add(this.cbMethod);
			this.groupBox1.Controls.Add(this.cbWay);
			this.groupBox1.Location = new System.Drawing.Point(5, 283);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(596, 152);
			this.groupBox1.TabIndex = 30;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Выбор характеристик точек";
			// 
			// btnOMSDesc
			// 
			this.btnOMSDesc.Location = new System.Drawing.Point(526, 20);
			this.btnOMSDesc.Name = "btnOMSDesc";
			this.btnOMSDesc.Size = new System.Drawing.Size(75, 23);
			this.btnOMSDesc.TabIndex = 22;
			this.btnOMSDesc.Text = "...";
			this.btnOMSDesc.UseVisualStyleBackColor = true;
			this.btnOMSDesc.Click += new System.EventHandler(this.btnOMSDesc_Click);
			// 
			// tbOMSDesc
			// 
			this.tbOMSDesc.Location = new System.Drawing.Point(5, 22);
			this.tbOMSDesc.Name = "tbOMSDesc";
			this.tbOMSDesc.ReadOnly = true;
			this.tbOMSDesc.Size = new System.Drawing.Size(515, 20);
			this.tbOMSDesc.TabIndex = 21;
			this.tbOMSDesc.TextChanged += new System.EventHandler(this.tbOMSDesc_TextChanged);
			// 
			// lbOMSDesc
			// 
			this.lbOMSDesc.AutoSize = true;
			this.lbOMSDesc.Location = new System.Drawing.Point(5, 6);
			this.lbOMSDesc.Name = "lbOMSDesc";
			this.lbOMSDesc.Size = new System.Drawing.Size(143, 13);
			this.lbOMSDesc.TabIndex = 20;
			this.lbOMSDesc.Text = "Файл описания координат";
			// 
			// cbXY
			// 
			this.cbXY.AutoSize = true;
			this.cbXY.Location = new System.Drawing.Point(5, 48);
			this.cbXY.Name = "cbXY";
			this.cbXY.Size = new System.Drawing.Size(115, 17);
			this.cbXY.TabIndex = 23;
			this.cbXY.Text = "Поменять Х <-> Y";
			this.cbXY.UseVisualStyleBackColor = true;
			// 
			// cbReName
			// 
			this.cbReName.AutoSize = true;
			this.cbReName.Location = new System.Drawing.Point(5, 71);
			this.cbReName.Name = "cbReName";
			this.cbReName.Size = new System.Drawing.Size(143, 17);
			this.cbReName.TabIndex = 24;
			this.cbReName.Text = "Перенумеровать точки";
			this.cbReName.UseVisualStyleBackColor = true;
			// 
			// dlgOpenFile
			// 
			this.dlgOpenFile.Filter = "MID/MIF|*.mif|Tab|*.tab";
			// 
			// cbAdjust
			// 
			this.cbAdjust.AutoSize = true;
			this.cbAdjust.Location = new System.Drawing.Point(179, 49);
			this.cbAdjust.Name = "cbAdjust";
			this.cbAdjust.Size = new System.Drawing.Size(114, 17);
			this.cbAdjust.TabIndex = 25;
			this.cbAdjust.Text = "Считать площадь";
			this.cbAdjust.UseVisualStyleBackColor = true;
			this.cbAdjust.CheckedChanged += new System.EventHandler(this.cbAdjust_CheckedChanged);
			// 
			// cbRoundSquare
			// 
			this.cbRoundSquare.AutoSize = true;
			this.cbRoundSquare.Enabled = false;
			this.cbRoundSquare.Location = new System.Drawing.Point(179, 72);
			this.cbRoundSquare.Name = "cbRoundSquare";
			this.cbRoundSquare.Size = new System.Drawing.Size(127, 17);
			this.cbRoundSquare.TabIndex = 26;
			this.cbRoundSquare.Text = "Округлять площади";
			this.cbRoundSquare.UseVisualStyleBackColor = true;
			// 
			// cbRoundDelta
			// 
			this.cbRoundDelta.AutoSize = true;
			this.cbRoundDelta.Enabled = false;
			this.cbRoundDelta.Location = new System.Drawing.Point(349, 72);
			this.cbRoundDelta.Name = "cbRoundDelta";
			this.cbRoundDelta.Size = new System.Drawing.Size(148, 17);
			this.cbRoundDelta.TabIndex = 28;
			this.cbRoundDelta.Text = "Округлять погрешности";
			this.cbRoundDelta.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnClearDoc);
			this.groupBox2.Controls.Add(this.btnAddDoc);
			this.groupBox2.Controls.Add(this.tbDoc);
			this.groupBox2.Controls.Add(this.lbDoc);
			this.groupBox2.Controls.Add(this.btnSubjDel);
			this.groupBox2.Controls.Add(this.btnSubject);
			this.groupBox2.Controls.Add(this.tbSubject);
			this.groupBox2.Controls.Add(this.tbDesc);
			this.groupBox2.Controls.Add(this.lbDesc);
			this.groupBox2.Controls.Add(this.lbSubject);
			this.groupBox2.Controls.Add(this.btnClearFormulaCZU);
			this.groupBox2.Controls.Add(this.btnAddFormulaCZU);
			this.groupBox2.Controls.Add(this.tbFormulaCZU);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new System.Drawing.Point(5, 95);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(596, 182);
			this.groupBox2.TabIndex = 29;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Выбор характеристик ЧЗУ";
			// 
			// btnClearDoc
			// 
			this.btnClearDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClearDoc.Image = global::velriTo.Properties.Resources.Delete;
			this.btnClearDoc.Location = new System.Drawing.Point(518, 150);
			this.btnClearDoc.Name = "btnClearDoc";
			this.btnClearDoc.Size = new System.Drawing.Size(34, 25);
			this.btnClearDoc.TabIndex = 23;
			this.btnClearDoc.UseVisualStyleBackColor = true;
			this.btnClearDoc.Click += new System.EventHandler(this.btnClearDoc_Click);
			// 
			// btnAddDoc
			// 
			this.btnAddDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddDoc.Image = global::velriTo.Properties.Resources.RefSel;
			this.btnAddDoc.Location = new System.Drawing.Point(555, 150);
			this.btnAddDoc.Name = "btnAddDoc";
			this.btnAddDoc.Size = new System.Drawing.Size(35, 25);
			this.btnAddDoc.TabIndex = 24;
			this.btnAddDoc.UseVisualStyleBackColor = true;
			this.btnAddDoc.Click += new System.EventHandler(this.btnAddDoc_Click);
			// 
			// tbDoc
			// 
			this.tbDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbDoc.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tbDoc.Location = new System.Drawing.Point(187, 153);
			this.tbDoc.Name = "tbDoc";
			this.tbDoc.Size = new System.Drawing.Size(325, 20);
			this.tbDoc.TabIndex = 22;
			// 
			// lbDoc
			// 
			this.lbDoc.AutoSize = true;
			this.lbDoc.Location = new System.Drawing.Point(9, 156);
			this.lbDoc.Name = "lbDoc";
			this.lbDoc.Size = new System.Drawing.Size(58, 13);
			this.lbDoc.TabIndex = 15;
			this.lbDoc.Text = "Документ";
			// 
			// btnSubjDel
			// 
			this.btnSubjDel.Image = global::velriTo.Properties.Resources.Delete;
			this.btnSubjDel.Location = new System.Drawing.Point(555, 124);
			this.btnSubjDel.Name = "btnSubjDel";
			this.btnSubjDel.Size = new System.Drawing.Size(35, 25);
			this.btnSubjDel.TabIndex = 21;
			this.btnSubjDel.UseVisualStyleBackColor = true;
			this.btnSubjDel.Click += new System.EventHandler(this.btnSubjDel_Click);
			// 
			// btnSubject
			// 
			this.btnSubject.Image = global::velriTo.Properties.Resources.RefSel;
			this.btnSubject.Location = new System.Drawing.Point(555, 97);
			this.btnSubject.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.btnSubject.Name = "btnSubject";
			this.btnSubject.Size = new System.Drawing.Size(35, 25);
			this.btnSubject.TabIndex = 20;
			this.btnSubject.UseVisualStyleBackColor = true;
			this.btnSubject.Click += new System.EventHandler(this.btnSubject_Click);
			// 
			// tbSubject
			// 
			this.tbSubject.Location = new System.Drawing.Point(187, 97);
			this.tbSubject.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.tbSubject.MaxLength = 1500;
			this.tbSubject.Multiline = true;
			this.tbSubject.Name = "tbSubject";
			this.tbSubject.Size = new System.Drawing.Size(365, 50);
			this.tbSubject.TabIndex = 19;
			this.tbSubject.ModifiedChanged += new System.EventHandler(this.tbSubject_ModifiedChanged);
			// 
			// tbDesc
			// 
			this.tbDesc.Location = new System.Drawing.Point(187, 47);
			this.tbDesc.MaxLength = 3000;
			this.tbDesc.Multiline = true;
			this.tbDesc.Name = "tbDesc";
			this.tbDesc.Size = new System.Drawing.Size(403, 44);
			this.tbDesc.TabIndex = 18;
			// 
			// lbDesc
			// 
			this.lbDesc.Location = new System.Drawing.Point(9, 47);
			this.lbDesc.Name = "lbDesc";
			this.lbDesc.Size = new System.Drawing.Size(177, 44);
			this.lbDesc.TabIndex = 16;
			this.lbDesc.Text = "Описание обременения / ограничения";
			// 
			// lbSubject
			// 
			this.lbSubject.AutoSize = true;
			this.lbSubject.Location = new System.Drawing.Point(9, 103);
			this.lbSubject.Name = "lbSubject";
			this.lbSubject.Size = new System.Drawing.Size(52, 13);
			this.lbSubject.TabIndex = 17;
			this.lbSubject.Text = "В пользу";
			// 
			// btnClearFormulaCZU
			// 
			this.btnClearFormulaCZU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClearFormulaCZU.Image = global::velriTo.Properties.Resources.Delete;
			this.btnClearFormulaCZU.Location = new System.Drawing.Point(521, 16);
			this.btnClearFormulaCZU.Name = "btnClearFormulaCZU";
			this.btnClearFormulaCZU.Size = new System.Drawing.Size(34, 25);
			this.btnClearFormulaCZU.TabIndex = 11;
			this.btnClearFormulaCZU.UseVisualStyleBackColor = true;
			this.btnClearFormulaCZU.Click += new System.EventHandler(this.btnClearFormulaCZU_Click);
			// 
			// btnAddFormulaCZU
			// 
			this.btnAddFormulaCZU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddFormulaCZU.Image = global::velriTo.Properties.Resources.RefSel;
			this.btnAddFormulaCZU.Location = new System.Drawing.Point(555, 16);
			this.btnAddFormulaCZU.Name = "btnAddFormulaCZU";
			this.btnAddFormulaCZU.Size = new System.Drawing.Size(35, 25);
			this.btnAddFormulaCZU.TabIndex = 10;
			this.btnAddFormulaCZU.UseVisualStyleBackColor = true;
			this.btnAddFormulaCZU.Click += new System.EventHandler(this.btnAddFormulaCZU_Click);
			// 
			// tbFormulaCZU
			// 
			this.tbFormulaCZU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbFormulaCZU.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tbFormulaCZU.Location = new System.Drawing.Point(187, 19);
			this.tbFormulaCZU.Name = "tbFormulaCZU";
			this.tbFormulaCZU.Size = new System.Drawing.Size(328, 20);
			this.tbFormulaCZU.TabIndex = 9;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(55, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Формула";
			// 
			// EditPartPointsDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(609, 481);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cbRoundDelta);
			this.Controls.Add(this.cbRoundSquare);
			this.Controls.Add(this.cbAdjust);
			this.Controls.Add(this.cbReName);
			this.Controls.Add(this.cbSquare);
			this.Controls.Add(this.cbXY);
			this.Controls.Add(this.btnOMSDesc);
			this.Controls.Add(this.tbOMSDesc);
			this.Controls.Add(this.lbOMSDesc);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditPartPointsDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Импорт";
			this.Load += new System.EventHandler(this.EditPointsDlg_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
