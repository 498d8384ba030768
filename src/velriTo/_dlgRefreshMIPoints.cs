/*
 * Collects the error, attachment kind, determination method and formula for boundary points,
 * together with scope flags and a snap radius. The lookup fields open reference dialogs that write
 * the chosen text and code back into the field. Every text change or lookup result re-runs
 * CheckData, which enables the refresh button only when all four fields report OK. The button's
 * DialogResult closes the form with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;
using aldeLia;


namespace velriTo
{
	/// <summary>
	/// Collects settings for refreshing boundary point data; the caller reads them through the
	/// public properties after the dialog closes with OK.
	/// </summary>
	public class _dlgRefreshMIPoints : Form
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private CheckBox cbAllSource;
		private CheckBox cbSoglasovano;
		private CheckBox cbRenum;
		private Label label1;
		private NumericUpDown nRadius;
		private Panel panel1;
		private Panel panel2;
		private ucText ucError;
		private ucTextSprCODE ucKind;
		private ucTextSprCODE ucFormula;
		private ucTextSprCODE ucMethod;
		private Panel panel3;
		private Panel panel4;
		private Panel panel5;
		private CheckBox cbAllProject;
		private Panel panel6;
		private CheckBox cbUsePartForParcel;
		private CheckBox cbUseParcelForPart;
		private Panel panel7;
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public _dlgRefreshMIPoints()
		{
			//
			// Обязательно для поддержки конструктора форм Windows
			//
			InitializeComponent();			
		}

		private void EditPointsDlg_Load(object sender, EventArgs e)
		{
			// OK is enabled here whatever CheckData found; later edits re-run CheckData and can
			// disable it.
			CheckData();
			btnOk.Enabled=true;
		}

		/// <summary>
		/// Validates only the four text fields; the checkboxes and the radius never affect whether
		/// OK is enabled.
		/// </summary>
		private void CheckData()
		{
			bool t=true;
			// Non-short-circuit & calls GetOK on all four controls even after one has failed.
			t=ucError.GetOK()&ucFormula.GetOK()&ucKind.GetOK()&ucMethod.GetOK();

			btnOk.Enabled=t;
		}


		public double Error
		{
			get
			{
				return ucError.ucDoubleValue;
			}
		}

		/// <summary>
		/// Returns the code of the chosen method, while Formula returns text, because the formula
		/// selector fills in only text.
		/// </summary>
		public string Method
		{
			get
			{
				return ucMethod.ucCODE;
			}
		}
	
		public string Formula
		{
			get
			{
				return ucFormula.ucTextValue;
			}
		}

		/// <summary>
		/// Three states: null when the checkbox Tag is set, otherwise "Y" or "N" from its check
		/// state.
		/// </summary>
		public string UtPointNum
		{
			get
			{
				if (cbSoglasovano.Tag!=null) return null;
				else
				{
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

		public string Kind
		{
			get
			{
				return ucKind.ucCODE;
			}
		}

		public bool AllSource
		{
			get
			{
				return cbAllSource.Checked;
			}
		}

		public bool AllProject
		{
			get
			{
				return cbAllProject.Checked;
			}
		}

		public bool UseParcelForPart
		{
			get
			{
				return cbUseParcelForPart.Checked;
			}
		}

		public bool UsePartForParcel
		{
			get
			{
				return cbUsePartForParcel.Checked;
			}
		}

		/// <summary>
		/// Always true as set in the designer, since the checkbox is hidden and the user can't
		/// change it.
		/// </summary>
		public bool ReNumPoint
		{
			get
			{
				return cbRenum.Checked;
			}
		}

		/// <summary>
		/// Also handles CheckedChanged of cbSoglasovano and cbAllSource.
		/// </summary>
		private void cbKind_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckData();
		}

		/// <summary>
		/// Range 0 to 1000 m in 0.01 steps, default 0.01; the setter throws for values outside that
		/// range.
		/// </summary>
		public double Radius
		{
			get
			{
				return (double)nRadius.Value;
			}
			set
			{
				nRadius.Value=(Decimal)value;
			}
		}

		/// <summary>
		/// Shared by the error, formula, method and kind fields, so each typed change re-validates
		/// the whole form.
		/// </summary>
		private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
		{
			CheckData();
		}

		private void ucFormula_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			// The selector instance is shared, so its caption is set on each use; the field keeps
			// the formula text, not a code.
			RegDialogs.SelFormulaName.Text="Выбор формулы";
			// On cancel the formula keeps its old value and validation is not re-run.
			if (RegDialogs.SelFormulaName.ShowDialog()==DialogResult.OK)
			{
				ucFormula.ucTextValue=RegDialogs.SelFormulaName.FormulaText;
				CheckData();
			}
		}

		/// <summary>
		/// A new reference dialog opens each time on the field's current code; on OK both the shown
		/// text and the code come from its current entry.
		/// </summary>
		private void ucKind_TextSprCODEChangedEvent(object sender, string code, string text)
		{
			frmSprReference ff = new frmSprReference();
			ff.InitData(new dictZacrepCode(), code, "Наименование", "name", "01");
			// Cancelling leaves the current value and code unchanged.
			if (ff.ShowDialog()==DialogResult.OK)
			{
				ucKind.ucTextValue=ff.Current.Value;
				ucKind.ucCODE=ff.Current.Code;
				CheckData();
			}
		}

		/// <summary>
		/// Same steps as the kind field, using frmSprCODE over dictGeopointOpredCode.
		/// </summary>
		private void ucMethod_TextSprCODEChangedEvent(object sender, string code, string text)
		{

			alvaVel.frmSprCODE ff = new alvaVel.frmSprCODE();

			ff.InitData(new dictGeopointOpredCode(),
				code,
				"Наименование",
				"name");


			if (ff.ShowDialog()==System.Windows.Forms.DialogResult.OK)
			{
				ucMethod.ucTextValue=ff.Current.Value;
				ucMethod.ucCODE=ff.Current.Code;
				CheckData();
			}
		}

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// The Top-docked panels stack in reverse order of adding: the groupbox first, then the
		/// source and project flags, the part and parcel flags, an empty spacer, the radius, and
		/// the hidden renumber box. The refresh button is anchored to the bottom right.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_dlgRefreshMIPoints));
			this.btnOk = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ucFormula = new alvaVel.ucTextSprCODE();
			this.ucMethod = new alvaVel.ucTextSprCODE();
			this.ucKind = new alvaVel.ucTextSprCODE();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbSoglasovano = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ucError = new alvaVel.ucText();
			this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.cbAllSource = new System.Windows.Forms.CheckBox();
			this.cbRenum = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.nRadius = new System.Windows.Forms.NumericUpDown();
			this.panel3 = new System.Windows.Forms.Panel();
			this.cbAllProject = new System.Windows.Forms.CheckBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.cbUsePartForParcel = new System.Windows.Forms.CheckBox();
			this.cbUseParcelForPart = new System.Windows.Forms.CheckBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nRadius)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(554, 307);
			this.btnOk.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(100, 23);
			this.btnOk.TabIndex = 18;
			this.btnOk.Text = "Обновить";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ucFormula);
			this.groupBox1.Controls.Add(this.ucMethod);
			this.groupBox1.Controls.Add(this.ucKind);
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(662, 118);
			this.groupBox1.TabIndex = 30;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Выбор характеристик точек";
			// 
			// ucFormula
			// 
			this.ucFormula.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucFormula.Location = new System.Drawing.Point(3, 88);
			this.ucFormula.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucFormula.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucFormula.Name = "ucFormula";
			this.ucFormula.Size = new System.Drawing.Size(656, 24);
			this.ucFormula.TabIndex = 17;
			this.ucFormula.ucChanged = false;
			this.ucFormula.ucClearVisible = true;
			this.ucFormula.ucCODE = "";
			this.ucFormula.ucDOC = "";
			this.ucFormula.ucDOCId = -1;
			this.ucFormula.ucDocVisible = false;
			this.ucFormula.ucEnableEdit = false;
			this.ucFormula.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucFormula.ucNullable = true;
			this.ucFormula.ucOK = false;
			this.ucFormula.ucReadOnly = false;
			this.ucFormula.ucTextLabel = "Формула";
			this.ucFormula.ucTextName = "";
			this.ucFormula.ucTextOnly = false;
			this.ucFormula.ucTextShort = "";
			this.ucFormula.ucTextValue = "";
			this.ucFormula.ucToolTipClear = "Очистить значение";
			this.ucFormula.ucToolTipDoc = "Документ";
			this.ucFormula.ucToolTipSelect = "Выбор из справочника";
			this.ucFormula.ucWidthLabel = 180;
			this.ucFormula.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucFormula.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucFormula_TextSprCODEChangedEvent);
			// 
			// ucMethod
			// 
			this.ucMethod.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucMethod.Location = new System.Drawing.Point(3, 64);
			this.ucMethod.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucMethod.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucMethod.Name = "ucMethod";
			this.ucMethod.Size = new System.Drawing.Size(656, 24);
			this.ucMethod.TabIndex = 15;
			this.ucMethod.ucChanged = false;
			this.ucMethod.ucClearVisible = true;
			this.ucMethod.ucCODE = "";
			this.ucMethod.ucDOC = "";
			this.ucMethod.ucDOCId = -1;
			this.ucMethod.ucDocVisible = false;
			this.ucMethod.ucEnableEdit = false;
			this.ucMethod.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucMethod.ucNullable = true;
			this.ucMethod.ucOK = false;
			this.ucMethod.ucReadOnly = false;
			this.ucMethod.ucTextLabel = "Метод определения";
			this.ucMethod.ucTextName = "";
			this.ucMethod.ucTextOnly = false;
			this.ucMethod.ucTextShort = "";
			this.ucMethod.ucTextValue = "";
			this.ucMethod.ucToolTipClear = "Очистить значение";
			this.ucMethod.ucToolTipDoc = "Документ";
			this.ucMethod.ucToolTipSelect = "Выбор из справочника";
			this.ucMethod.ucWidthLabel = 180;
			this.ucMethod.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucMethod.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucMethod_TextSprCODEChangedEvent);
			// 
			// ucKind
			// 
			this.ucKind.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucKind.Location = new System.Drawing.Point(3, 40);
			this.ucKind.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucKind.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucKind.Name = "ucKind";
			this.ucKind.Size = new System.Drawing.Size(656, 24);
			this.ucKind.TabIndex = 14;
			this.ucKind.ucChanged = false;
			this.ucKind.ucClearVisible = true;
			this.ucKind.ucCODE = "";
			this.ucKind.ucDOC = "";
			this.ucKind.ucDOCId = -1;
			this.ucKind.ucDocVisible = false;
			this.ucKind.ucEnableEdit = false;
			this.ucKind.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucKind.ucNullable = true;
			this.ucKind.ucOK = false;
			this.ucKind.ucReadOnly = false;
			this.ucKind.ucTextLabel = "Описание закрепления";
			this.ucKind.ucTextName = "";
			this.ucKind.ucTextOnly = false;
			this.ucKind.ucTextShort = "";
			this.ucKind.ucTextValue = "";
			this.ucKind.ucToolTipClear = "Очистить значение";
			this.ucKind.ucToolTipDoc = "Документ";
			this.ucKind.ucToolTipSelect = "Выбор из справочника";
			this.ucKind.ucWidthLabel = 180;
			this.ucKind.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			this.ucKind.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucKind_TextSprCODEChangedEvent);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cbSoglasovano);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.ucError);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(656, 24);
			this.panel1.TabIndex = 13;
			// 
			// cbSoglasovano
			// 
			this.cbSoglasovano.AutoSize = true;
			this.cbSoglasovano.Dock = System.Windows.Forms.DockStyle.Left;
			this.cbSoglasovano.Location = new System.Drawing.Point(311, 0);
			this.cbSoglasovano.Name = "cbSoglasovano";
			this.cbSoglasovano.Size = new System.Drawing.Size(92, 24);
			this.cbSoglasovano.TabIndex = 5;
			this.cbSoglasovano.Text = "Согласована";
			this.cbSoglasovano.UseVisualStyleBackColor = true;
			this.cbSoglasovano.Visible = false;
			this.cbSoglasovano.CheckedChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(278, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(33, 24);
			this.panel2.TabIndex = 13;
			// 
			// ucError
			// 
			this.ucError.Dock = System.Windows.Forms.DockStyle.Left;
			this.ucError.Location = new System.Drawing.Point(0, 0);
			this.ucError.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucError.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucError.Name = "ucError";
			this.ucError.ParentControl = null;
			this.ucError.Size = new System.Drawing.Size(278, 24);
			this.ucError.TabIndex = 12;
			this.ucError.ucChanged = false;
			this.ucError.ucCheckOK = true;
			this.ucError.ucClearButton = false;
			this.ucError.ucDataType = xmlControl.euDataType.dtDouble;
			this.ucError.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucError.ucDoubleValue = double.MinValue;
			this.ucError.ucImageView = false;
			this.ucError.ucIntValue = int.MinValue;
			this.ucError.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ucError.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucError.ucMask = "";
			this.ucError.ucNullable = true;
			this.ucError.ucOK = false;
			this.ucError.ucPassMask = false;
			this.ucError.ucProcentValue = int.MinValue;
			this.ucError.ucReadOnly = false;
			this.ucError.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucError.ucTextLabel = "Погрешность определения точки";
			this.ucError.ucTextValue = "";
			this.ucError.ucWidthLabel = 180;
			this.ucError.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
			// 
			// dlgOpenFile
			// 
			this.dlgOpenFile.Filter = "MID/MIF|*.mif|Tab|*.tab";
			// 
			// cbAllSource
			// 
			this.cbAllSource.Dock = System.Windows.Forms.DockStyle.Left;
			this.cbAllSource.Location = new System.Drawing.Point(5, 0);
			this.cbAllSource.Name = "cbAllSource";
			this.cbAllSource.Size = new System.Drawing.Size(223, 24);
			this.cbAllSource.TabIndex = 31;
			this.cbAllSource.Text = "Учитывать все исходные участки";
			this.cbAllSource.UseVisualStyleBackColor = true;
			this.cbAllSource.CheckedChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
			// 
			// cbRenum
			// 
			this.cbRenum.AutoSize = true;
			this.cbRenum.Checked = true;
			this.cbRenum.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbRenum.Dock = System.Windows.Forms.DockStyle.Left;
			this.cbRenum.Location = new System.Drawing.Point(5, 0);
			this.cbRenum.Name = "cbRenum";
			this.cbRenum.Size = new System.Drawing.Size(178, 24);
			this.cbRenum.TabIndex = 32;
			this.cbRenum.Text = "Перенумеровать новые точки";
			this.cbRenum.UseVisualStyleBackColor = true;
			this.cbRenum.Visible = false;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Left;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(123, 24);
			this.label1.TabIndex = 33;
			this.label1.Text = "Радиус автостяжки (м)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nRadius
			// 
			this.nRadius.DecimalPlaces = 2;
			this.nRadius.Dock = System.Windows.Forms.DockStyle.Left;
			this.nRadius.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.nRadius.Location = new System.Drawing.Point(123, 0);
			this.nRadius.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nRadius.Name = "nRadius";
			this.nRadius.Size = new System.Drawing.Size(60, 20);
			this.nRadius.TabIndex = 34;
			this.nRadius.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.cbAllProject);
			this.panel3.Controls.Add(this.cbAllSource);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 118);
			this.panel3.Name = "panel3";
			this.panel3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.panel3.Size = new System.Drawing.Size(662, 24);
			this.panel3.TabIndex = 35;
			// 
			// cbAllProject
			// 
			this.cbAllProject.Dock = System.Windows.Forms.DockStyle.Left;
			this.cbAllProject.Location = new System.Drawing.Point(228, 0);
			this.cbAllProject.Name = "cbAllProject";
			this.cbAllProject.Size = new System.Drawing.Size(190, 24);
			this.cbAllProject.TabIndex = 32;
			this.cbAllProject.Text = "Учитывать все участки проекта";
			this.cbAllProject.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.nRadius);
			this.panel4.Controls.Add(this.label1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 190);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(662, 24);
			this.panel4.TabIndex = 36;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.cbRenum);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 214);
			this.panel5.Name = "panel5";
			this.panel5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.panel5.Size = new System.Drawing.Size(662, 24);
			this.panel5.TabIndex = 37;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.cbUsePartForParcel);
			this.panel6.Controls.Add(this.cbUseParcelForPart);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 142);
			this.panel6.Name = "panel6";
			this.panel6.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.panel6.Size = new System.Drawing.Size(662, 24);
			this.panel6.TabIndex = 38;
			// 
			// cbUsePartForParcel
			// 
			this.cbUsePartForParcel.Dock = System.Windows.Forms.DockStyle.Left;
			this.cbUsePartForParcel.Location = new System.Drawing.Point(228, 0);
			this.cbUsePartForParcel.Name = "cbUsePartForParcel";
			this.cbUsePartForParcel.Size = new System.Drawing.Size(214, 24);
			this.cbUsePartForParcel.TabIndex = 33;
			this.cbUsePartForParcel.Text = "Учитывать точки частей для участка";
			this.cbUsePartForParcel.UseVisualStyleBackColor = true;
			// 
			// cbUseParcelForPart
			// 
			this.cbUseParcelForPart.Dock = System.Windows.Forms.DockStyle.Left;
			this.cbUseParcelForPart.Location = new System.Drawing.Point(5, 0);
			this.cbUseParcelForPart.Name = "cbUseParcelForPart";
			this.cbUseParcelForPart.Size = new System.Drawing.Size(223, 24);
			this.cbUseParcelForPart.TabIndex = 32;
			this.cbUseParcelForPart.Text = "Учитывать точки участка для частей";
			this.cbUseParcelForPart.UseVisualStyleBackColor = true;
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 166);
			this.panel7.Name = "panel7";
			this.panel7.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.panel7.Size = new System.Drawing.Size(662, 24);
			this.panel7.TabIndex = 39;
			// 
			// _dlgRefreshMIPoints
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(662, 342);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_dlgRefreshMIPoints";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Обновление межевой информации";
			this.Load += new System.EventHandler(this.EditPointsDlg_Load);
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nRadius)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
