/*
 * Collects an import file path, point attributes and processing options in a modal dialog, and
 * exposes them through read-only properties that the caller reads after the dialog closes. Change
 * events on the file box, the error box, the three combos and the agreement checkbox all run
 * CheckData, which decides whether OK is enabled. A non-null Tag on a control marks its value as
 * indeterminate, and the matching properties then report no value. The Adjust, Square and
 * RoundDelta checkboxes form a chain in which each option can be enabled only when the one before
 * it is checked.
 */
#region Using directives

using System;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
#endregion

namespace velriTo
{
	/// <summary>
	/// OK closes the dialog with DialogResult.OK because the designer sets that on btnOk, so
	/// callers should read the properties only after ShowDialog returns OK.
	/// </summary>
	public class EditEZPPointsDlg : Form
	{
		#region Variables and types
		private System.Windows.Forms.Label lbError;
		private System.Windows.Forms.TextBox tbError;
		private System.Windows.Forms.Label lbKind;
		private System.Windows.Forms.Label lbMethod;
		private System.Windows.Forms.Label lbWay;			
		private System.Windows.Forms.Label lbFormula;
		private System.Windows.Forms.TextBox tbFormula1;
		
		private System.Windows.Forms.ComboBox cbKind;
		private System.Windows.Forms.ComboBox cbMethod;
		private System.Windows.Forms.ComboBox cbWay;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnClearFormula;
		private System.Windows.Forms.Button btnAddFormula;
		private System.Windows.Forms.CheckBox cbSoglasovano;
		private System.Windows.Forms.CheckBox cbSquare;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOMSDesc;
		private System.Windows.Forms.TextBox tbOMSDesc;
		private System.Windows.Forms.Label lbOMSDesc;
		private System.Windows.Forms.CheckBox cbXY;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Filled by CheckNumber on each CheckData pass while the error box is non-empty; the Error
		/// property parses the text again and does not read this field.
		/// </summary>
		private double _error;
		/// <summary>
		/// Point and Object are only stored here for the caller; no code in this dialog reads them.
		/// </summary>
		private ALLObjectInfoItem _curObject;
		private geomPointItem _curPoint;
		private CheckBox cbReName;
		private OpenFileDialog dlgOpenFile;
		private CheckBox cbAdjust;
		private CheckBox cbRoundSquare;
		private CheckBox cbRoundDelta;
		#endregion

		#region Dialog management

		public EditEZPPointsDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_error = 0;
		}
		private void EditPointsDlg_Load(object sender, System.EventArgs e)
		{
			// The designer leaves cbAdjust unchecked, so checking it here fires
			// cbAdjust_CheckedChanged, which enables cbSquare.
			cbAdjust.Checked = true;
			CheckData();
			// CheckData may have enabled OK, but the button stays disabled until a later event
			// calls CheckData again, such as choosing a file or editing a field.
			btnOk.Enabled = false;
		}
		/// <summary>
		/// The file path is checked before the error field, and the error check is combined into
		/// isOK with &amp;=, so a blank path keeps OK disabled even when the error parses.
		/// </summary>
		private void CheckData()
		{
			bool isOK = true;
			// A path made only of spaces counts as empty and blocks OK.
			if (tbOMSDesc.Text.Trim().Length > 0)
				lbOMSDesc.ForeColor = System.Drawing.SystemColors.ControlText;
			else
			{
				lbOMSDesc.ForeColor = System.Drawing.Color.Red;
				isOK = false;
			}
			// The colour is reset first, so an earlier error colour does not stay once the field
			// is emptied. An empty error is accepted.
			lbError.ForeColor = System.Drawing.SystemColors.WindowText;
			// Besides the text box and the out value, CheckNumber also receives the label; its
			// bool result decides whether the error allows OK.
			if (tbError.Text.Length > 0)
				isOK &= clsUsefunc.CheckNumber(tbError, lbError, out _error);
			btnOk.Enabled = isOK;
		}
		/// <summary>
		/// A non-null Tag marks the control's value as indeterminate and holds the label shown in
		/// bold. The properties then return null, or double.MinValue for Error.
		/// </summary>
		private void SetIndet(Control c, Control l)
		{
			if (c.Tag == null)
			{
				l.Font = new System.Drawing.Font(l.Font, System.Drawing.FontStyle.Bold);
				c.Tag = l;
			}
		}
		/// <summary>
		/// Restores the regular font on the label kept in Tag and clears Tag, which makes the
		/// control's property return its real value again. A control whose Tag is already null is
		/// left unchanged.
		/// </summary>
		private void ResetIndet(Control c)
		{
			if (c.Tag != null)
			{
				Control l = (Control)c.Tag;
				l.Font = new System.Drawing.Font(l.Font, System.Drawing.FontStyle.Regular);
				c.Tag = null;
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// double.MinValue means "no value": either indeterminate or an empty field. Text that
		/// fails to parse returns 0, because TryParse sets err to 0.
		/// </summary>
		public double Error
		{
			get 
			{
				// With a determinate box, "" gives double.MinValue and "abc" gives 0. A number
				// such as 0.5 parses under the current culture, so its decimal separator must
				// match the system settings.
				if (tbError.Tag != null)
					return double.MinValue;
				else 
				{
					if (tbError.Text.Length > 0)
					{	
						double err;
						double.TryParse(tbError.Text, out err);
						return err;
					}
					else
						return double.MinValue;
				}
			}
		}
		public string Method
		{
			get 
			{
				if (cbMethod.Tag != null)
					return null;
				else
					return cbMethod.Text;
			}
		}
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
		/// <summary>
		/// Maps the agreement checkbox to a one-letter flag instead of a bool, so the indeterminate
		/// state can be reported as null.
		/// </summary>
		public string UtPointNum
		{
			get 
			{
				if (cbSoglasovano.Tag != null)
					return null;
				else 
				{
					// Returns "Y" or "N" for the checkbox state, or null when indeterminate.
					if (cbSoglasovano.Checked)
					{
						return "Y";
					}
					else
					{
						return "N";
					}
				}
			}
		}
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
		/// <summary>
		/// Because of the two CheckedChanged handlers, this is true only while Adjust is also
		/// checked.
		/// </summary>
		public bool CalcSquare
		{
			get 
			{
				return cbSquare.Checked;
			}
		}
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
		
		public string DescFile
		{
			get
			{
				return tbOMSDesc.Text;
			}
		}
		public bool ChangeXY
		{
			get
			{
				return cbXY.Checked;
			}
		}
		public bool ReNameXY
		{
			get
			{
				return cbReName.Checked;
			}
		}
		public bool Adjust
		{
			get
			{
				return cbAdjust.Checked;
			}
		}
		public bool RoundSquare
		{
			get
			{
				return cbRoundSquare.Checked;
			}
		}
		/// <summary>
		/// This can be true only if Square was checked and the user then checked RoundDelta,
		/// because every toggle of Square clears it.
		/// </summary>
		public bool RoundDelta
		{
			get
			{
				return cbRoundDelta.Checked;
			}
		}
		#endregion
		#region Handlers
		/// <summary>
		/// Uses the shared dialog from RegDialogs.SelFormulaName and sets its caption each time. On
		/// OK the chosen FormulaText replaces the formula box; on cancel the box is left unchanged.
		/// </summary>
		private void btAddFormula_Click(object sender, System.EventArgs e)
		{
			RegDialogs.SelFormulaName.Text = "Выбор формулы";
			if (RegDialogs.SelFormulaName.ShowDialog() == DialogResult.OK)
			{
				tbFormula1.Text = RegDialogs.SelFormulaName.FormulaText;
				ResetIndet((Control)sender);
				CheckData();
				tbFormula1.Modified = false;
			}
		}
		/// <summary>
		/// Clears the formula without a confirmation step, then runs CheckData again like the other
		/// edits.
		/// </summary>
		private void btnDelFormula_Click(object sender, System.EventArgs e)
		{
			tbFormula1.Text = string.Empty;
			ResetIndet((Control)sender);
			CheckData();
			tbFormula1.Modified = false;
		}

		/// <summary>
		/// This handler is shared by the error box, the three combos and the agreement checkbox.
		/// </summary>
		private void cbKind_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CheckData();
		}

		/// <summary>
		/// The designer's filter limits the choice to .mif or .tab files. The path goes into a
		/// read-only box, so this button is the only way the user can set it, and its TextChanged
		/// handler runs CheckData.
		/// </summary>
		private void btnOMSDesc_Click(object sender, System.EventArgs e)
		{
			dlgOpenFile.Title = "Файл с описанием объекта";
			// The name is cleared so the dialog does not preselect the last file. On cancel the
			// current path stays unchanged.
			dlgOpenFile.FileName = string.Empty;
			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
				tbOMSDesc.Text = dlgOpenFile.FileName;
		}

		private void tbOMSDesc_TextChanged(object sender, System.EventArgs e)
		{
			CheckData();
		}

		private void cbAdjust_CheckedChanged(object sender, EventArgs e)
		{
			// cbSquare can be checked only while cbAdjust is. Unchecking Adjust also clears
			// Square, and through its handler disables RoundDelta.
			cbSquare.Checked &= cbAdjust.Checked;
			cbSquare.Enabled = cbAdjust.Checked;
		}

		private void cbSquare_CheckedChanged(object sender, EventArgs e)
		{
			// Any toggle of Square clears RoundDelta, and RoundDelta is available only while
			// Square is checked.
			cbRoundDelta.Checked = false;
			cbRoundDelta.Enabled = cbSquare.Checked;
		}
		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose; on the finalizer path
			// only the base class cleanup runs.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditEZPPointsDlg));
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
			this.groupBox1.SuspendLayout();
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
			this.cbKind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
										| System.Windows.Forms.AnchorStyles.Right)));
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
			this.cbMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
										| System.Windows.Forms.AnchorStyles.Right)));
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
			this.cbWay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
										| System.Windows.Forms.AnchorStyles.Right)));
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
			this.btnOk.Location = new System.Drawing.Point(501, 290);
			this.btnOk.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(100, 23);
			this.btnOk.TabIndex = 18;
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
			this.tbFormula1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
										| System.Windows.Forms.AnchorStyles.Right)));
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
			this.cbSquare.Location = new System.Drawing.Point(192, 71);
			this.cbSquare.Name = "cbSquare";
			this.cbSquare.Size = new System.Drawing.Size(252, 17);
			this.cbSquare.TabIndex = 26;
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
			this.groupBox1.Location = new System.Drawing.Point(5, 132);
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
			this.cbReName.Location = new System.Drawing.Point(192, 48);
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
			this.cbAdjust.Location = new System.Drawing.Point(5, 71);
			this.cbAdjust.Name = "cbAdjust";
			this.cbAdjust.Size = new System.Drawing.Size(134, 17);
			this.cbAdjust.TabIndex = 25;
			this.cbAdjust.Text = "Уточненная площадь";
			this.cbAdjust.UseVisualStyleBackColor = true;
			this.cbAdjust.CheckedChanged += new System.EventHandler(this.cbAdjust_CheckedChanged);
			// 
			// cbRoundSquare
			// 
			this.cbRoundSquare.AutoSize = true;
			this.cbRoundSquare.Location = new System.Drawing.Point(5, 94);
			this.cbRoundSquare.Name = "cbRoundSquare";
			this.cbRoundSquare.Size = new System.Drawing.Size(127, 17);
			this.cbRoundSquare.TabIndex = 31;
			this.cbRoundSquare.Text = "Округлять площади";
			this.cbRoundSquare.UseVisualStyleBackColor = true;
			// 
			// cbRoundDelta
			// 
			this.cbRoundDelta.AutoSize = true;
			this.cbRoundDelta.Enabled = false;
			this.cbRoundDelta.Location = new System.Drawing.Point(192, 94);
			this.cbRoundDelta.Name = "cbRoundDelta";
			this.cbRoundDelta.Size = new System.Drawing.Size(148, 17);
			this.cbRoundDelta.TabIndex = 32;
			this.cbRoundDelta.Text = "Округлять погрешности";
			this.cbRoundDelta.UseVisualStyleBackColor = true;
			// 
			// EditEZPPointsDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(609, 325);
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
			this.Name = "EditEZPPointsDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Импорт";
			this.Load += new System.EventHandler(this.EditPointsDlg_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
