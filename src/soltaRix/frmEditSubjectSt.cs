/*
 * A modal edit dialog for one subject's name and registry data. The caller fills it with InitData
 * before showing it, then reads the edited values back through read-only properties. Every text,
 * date and combo field, every state button and the changed checkbox call CheckData. CheckData
 * enables Save only when each field control's GetOK passes. Save and Cancel close the dialog
 * through their DialogResult settings; Escape closes it too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
	public class frmEditSubjectSt : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Panel panel3;
		private Button button2;
		private Button button1;
		private GroupBox groupBox1;
		private Panel panel1;
		private alvaVel.ucText ucO;
		private alvaVel.ucText ucI;
		private alvaVel.ucText ucF;
		private GroupBox groupBox2;
		private alvaVel.ucText ucNumReestr;
		private alvaVel.ucTextDate ucDateIn;
		private alvaVel.ucTextDate ucDateOut;
		private alvaVel.ucTextComboBox ucSrok_st;
		private alvaVel.ucTextDate ucDate_prot;
		private alvaVel.ucText ucNum_prot;
		private alvaVel.ucTextDate ucDate_stop;
		private alvaVel.ucText ucStop_st;
		private Panel panel2;
		private RadioButton rbState03;
		private RadioButton rbState02;
		private RadioButton rbState01;
		private RadioButton rbState00;
		private Label label1;
		private CheckBox cbChange;
		private RadioButton rbState04;

		//текущие значения 
		private tpSubject cur_type_subject;
		private Int64 cur_id;

		public frmEditSubjectSt()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Copies each argument straight into its control, so the caller decides what an unset date
		/// looks like. The designer default for these date fields is 1901-01-01.
		/// </summary>
		public void InitData(Int64 id, tpSubject type_subject, string f_subject, string i_subject, string o_subject,
			string num_reestr, DateTime date_in, DateTime date_out, string srok_st,
			string num_prot, DateTime date_prot, DateTime date_stop, string stop_st, int state_st, bool change)
		{
			cur_id = id;
			cur_type_subject = type_subject;

			ucF.ucTextValue = f_subject;
			ucI.ucTextValue = i_subject;
			ucO.ucTextValue = o_subject;
			ucNumReestr.ucTextValue = num_reestr;
			ucDateIn.ucDateValue = date_in;
			ucDateOut.ucDateValue = date_out;
			ucSrok_st.ucTextValue = srok_st;
			ucNum_prot.ucTextValue = num_prot;
			ucDate_prot.ucDateValue = date_prot;
			ucDate_stop.ucDateValue = date_stop;
			ucStop_st.ucTextValue = stop_st;

			// Checking rbState00 first means a state_st outside 0..4 shows as 0; the buttons share
			// panel2, so checking another one clears it.
			rbState00.Checked = true;
			if (state_st == 0) rbState00.Checked = true;
			if (state_st == 1) rbState01.Checked = true;
			if (state_st == 2) rbState02.Checked = true;
			if (state_st == 3) rbState03.Checked = true;
			if (state_st == 4) rbState04.Checked = true;

			cbChange.Checked = change;

			// Setting the values and radio buttons above can already call CheckData, so Save is
			// disabled last and stays off until the user changes something.
			button1.Enabled = false;
		}

		/// <summary>
		/// These getters read the controls live. After Cancel they return whatever the user typed,
		/// not the values given to InitData.
		/// </summary>
		public string F
		{
			get { return ucF.ucTextValue; }
		}

		public string I
		{
			get { return ucI.ucTextValue; }
		}

		public string O
		{
			get { return ucO.ucTextValue; }
		}

		public string NUM_REESTR
		{
			get { return ucNumReestr.ucTextValue; }
		}

		public string SROK_ST
		{
			get { return ucSrok_st.ucTextValue; }
		}

		public DateTime DATE_In
		{
			get { return ucDateIn.ucDateValue; }
		}

		public DateTime DATE_Out
		{
			get { return ucDateOut.ucDateValue; }
		}

		public string NUM_PROT
		{
			get { return ucNum_prot.ucTextValue; }
		}

		public DateTime DATE_PROT
		{
			get { return ucDate_prot.ucDateValue; }
		}

		public DateTime DATE_STOP
		{
			get { return ucDate_stop.ucDateValue; }
		}

		public string STOP_ST
		{
			get { return ucStop_st.ucTextValue; }
		}

		/// <summary>
		/// Worked case: InitData with state_st 7 leaves rbState00 checked, so this property reads
		/// back 0.
		/// </summary>
		public int STATE_ST
		{
			get
			{
				// If no button is checked this returns 4, the same value as rbState04.
				return (rbState00.Checked) ? 0 :
					(rbState01.Checked) ? 1 :
					(rbState02.Checked) ? 2 :
					(rbState03.Checked) ? 3 : 4;
			}
		}

		public bool Change
		{
			get { return cbChange.Checked; }
		}

		/// <summary>
		/// Y when the changed mark is set, otherwise N.
		/// </summary>
		public string ChangeTxt
		{
			get { return (Change) ? "Y" : "N"; }
		}

		/// <summary>
		/// Only the field checks decide the result. The state buttons and the checkbox call this
		/// method but add nothing to res.
		/// </summary>
		public void CheckData(bool login)
		{
			// Single & runs GetOK on every field even after one fails.
			bool res = ucF.GetOK() & ucI.GetOK() & ucO.GetOK() &
				ucNumReestr.GetOK() & ucDateIn.GetOK() & ucDateOut.GetOK() &
				ucSrok_st.GetOK() & ucNum_prot.GetOK() & ucDate_prot.GetOK() &
				ucDate_stop.GetOK() & ucStop_st.GetOK();

			// For example, if ucNum_prot fails and every other field passes, res is false and Save
			// stays disabled.
			button1.Enabled = res;
		}

		#region События компонент

		/// <summary>
		/// Shared by every text, date and combo field, so any edit rechecks the whole form.
		/// </summary>
		private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
		{
			CheckData(false);
		}

		/// <summary>
		/// Save closes the dialog with OK through button1's DialogResult.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
		}

		private void frmEditSubject_KeyDown(object sender, KeyEventArgs e)
		{
			// This only sees Escape because KeyPreview is on; Close on a modal dialog returns
			// Cancel.
			if (e.KeyCode == Keys.Escape) Close();
		}

		#endregion

		/// <summary>
		/// Shared by all five state buttons; it runs for both the cleared and the newly checked
		/// one.
		/// </summary>
		private void rbState00_CheckedChanged(object sender, EventArgs e)
		{
			CheckData(false);
		}

		/// <summary>
		/// Toggling the mark alone can re-enable Save, as long as all fields pass their checks.
		/// </summary>
		private void cbChange_CheckedChanged(object sender, EventArgs e)
		{
			CheckData(false);
		}

		
		/// <summary>
		/// Disposes the designer's components container before the base form disposes its child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout. panel3 docks at the bottom, and groupBox1 stacks above groupBox2
		/// because of the order in which they are added. ucSrok_st uses DropDown style, so it
		/// accepts free text besides its three preset terms.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel3 = new System.Windows.Forms.Panel();
			this.cbChange = new System.Windows.Forms.CheckBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ucO = new alvaVel.ucText();
			this.ucI = new alvaVel.ucText();
			this.ucF = new alvaVel.ucText();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.rbState04 = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.rbState03 = new System.Windows.Forms.RadioButton();
			this.rbState02 = new System.Windows.Forms.RadioButton();
			this.rbState01 = new System.Windows.Forms.RadioButton();
			this.rbState00 = new System.Windows.Forms.RadioButton();
			this.ucStop_st = new alvaVel.ucText();
			this.ucDate_stop = new alvaVel.ucTextDate();
			this.ucDate_prot = new alvaVel.ucTextDate();
			this.ucNum_prot = new alvaVel.ucText();
			this.ucSrok_st = new alvaVel.ucTextComboBox();
			this.ucDateOut = new alvaVel.ucTextDate();
			this.ucDateIn = new alvaVel.ucTextDate();
			this.ucNumReestr = new alvaVel.ucText();
			this.panel3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.cbChange);
			this.panel3.Controls.Add(this.button2);
			this.panel3.Controls.Add(this.button1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 369);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(418, 32);
			this.panel3.TabIndex = 13;
			// 
			// cbChange
			// 
			this.cbChange.AutoSize = true;
			this.cbChange.Location = new System.Drawing.Point(2, 10);
			this.cbChange.Name = "cbChange";
			this.cbChange.Size = new System.Drawing.Size(163, 17);
			this.cbChange.TabIndex = 16;
			this.cbChange.Text = "Отметить как измененный";
			this.cbChange.UseVisualStyleBackColor = true;
			this.cbChange.CheckedChanged += new System.EventHandler(this.cbChange_CheckedChanged);
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(257, 4);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 15;
			this.button2.Text = "Отмена";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(338, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 14;
			this.button1.Text = "Сохранить";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AutoSize = true;
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(418, 91);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Стажер";
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.ucO);
			this.panel1.Controls.Add(this.ucI);
			this.panel1.Controls.Add(this.ucF);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.panel1.Location = new System.Drawing.Point(3, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(412, 72);
			this.panel1.TabIndex = 4;
			// 
			// ucO
			// 
			this.ucO.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucO.Location = new System.Drawing.Point(0, 48);
			this.ucO.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucO.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucO.Name = "ucO";
			this.ucO.ParentControl = null;
			this.ucO.Size = new System.Drawing.Size(412, 24);
			this.ucO.TabIndex = 4;
			this.ucO.ucChanged = false;
			this.ucO.ucCheckOK = true;
			this.ucO.ucClearButton = false;
			this.ucO.ucDataType = xmlControl.euDataType.dtText;
			this.ucO.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucO.ucDoubleValue = 0D;
			this.ucO.ucIntValue = 0;
			this.ucO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucO.ucMask = "";
            this.ucO.ucNullable = false;
			this.ucO.ucOK = false;
			this.ucO.ucPassMask = false;
			this.ucO.ucReadOnly = false;
			this.ucO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucO.ucTextLabel = "Отчество";
			this.ucO.ucTextValue = "";
			this.ucO.ucWidthLabel = 60;
			this.ucO.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucI
			// 
			this.ucI.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucI.Location = new System.Drawing.Point(0, 24);
			this.ucI.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucI.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucI.Name = "ucI";
			this.ucI.ParentControl = null;
			this.ucI.Size = new System.Drawing.Size(412, 24);
			this.ucI.TabIndex = 3;
			this.ucI.ucChanged = false;
			this.ucI.ucCheckOK = true;
			this.ucI.ucClearButton = false;
			this.ucI.ucDataType = xmlControl.euDataType.dtText;
			this.ucI.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucI.ucDoubleValue = 0D;
			this.ucI.ucIntValue = 0;
			this.ucI.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucI.ucMask = "";
            this.ucI.ucNullable = false;
			this.ucI.ucOK = false;
			this.ucI.ucPassMask = false;
			this.ucI.ucReadOnly = false;
			this.ucI.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucI.ucTextLabel = "Имя";
			this.ucI.ucTextValue = "";
			this.ucI.ucWidthLabel = 60;
			this.ucI.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucF
			// 
			this.ucF.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucF.Location = new System.Drawing.Point(0, 0);
			this.ucF.MaximumSize = new System.Drawing.Size(2000, 24);
			this.ucF.MinimumSize = new System.Drawing.Size(150, 24);
			this.ucF.Name = "ucF";
			this.ucF.ParentControl = null;
			this.ucF.Size = new System.Drawing.Size(412, 24);
			this.ucF.TabIndex = 2;
			this.ucF.ucChanged = false;
			this.ucF.ucCheckOK = true;
			this.ucF.ucClearButton = false;
			this.ucF.ucDataType = xmlControl.euDataType.dtText;
			this.ucF.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucF.ucDoubleValue = 0D;
			this.ucF.ucIntValue = 0;
			this.ucF.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucF.ucMask = "";
            this.ucF.ucNullable = false;
			this.ucF.ucOK = false;
			this.ucF.ucPassMask = false;
			this.ucF.ucReadOnly = false;
			this.ucF.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucF.ucTextLabel = "Фамилия";
			this.ucF.ucTextValue = "";
			this.ucF.ucWidthLabel = 60;
			this.ucF.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel2);
			this.groupBox2.Controls.Add(this.ucStop_st);
			this.groupBox2.Controls.Add(this.ucDate_stop);
			this.groupBox2.Controls.Add(this.ucDate_prot);
			this.groupBox2.Controls.Add(this.ucNum_prot);
			this.groupBox2.Controls.Add(this.ucSrok_st);
			this.groupBox2.Controls.Add(this.ucDateOut);
			this.groupBox2.Controls.Add(this.ucDateIn);
			this.groupBox2.Controls.Add(this.ucNumReestr);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox2.Location = new System.Drawing.Point(0, 91);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(418, 284);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Данные реестра";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.rbState04);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.rbState03);
			this.panel2.Controls.Add(this.rbState02);
			this.panel2.Controls.Add(this.rbState01);
			this.panel2.Controls.Add(this.rbState00);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.panel2.Location = new System.Drawing.Point(3, 208);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(412, 56);
			this.panel2.TabIndex = 16;
			// 
			// rbState04
			// 
			this.rbState04.AutoSize = true;
			this.rbState04.Location = new System.Drawing.Point(288, 31);
			this.rbState04.Name = "rbState04";
			this.rbState04.Size = new System.Drawing.Size(118, 17);
			this.rbState04.TabIndex = 5;
			this.rbState04.TabStop = true;
			this.rbState04.Text = "не отслеживается";
			this.rbState04.UseVisualStyleBackColor = true;
			this.rbState04.CheckedChanged += new System.EventHandler(this.rbState00_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Стажировка";
			// 
			// rbState03
			// 
			this.rbState03.AutoSize = true;
			this.rbState03.Location = new System.Drawing.Point(192, 31);
			this.rbState03.Name = "rbState03";
			this.rbState03.Size = new System.Drawing.Size(81, 17);
			this.rbState03.TabIndex = 3;
			this.rbState03.TabStop = true;
			this.rbState03.Text = "завершена";
			this.rbState03.UseVisualStyleBackColor = true;
			this.rbState03.CheckedChanged += new System.EventHandler(this.rbState00_CheckedChanged);
			// 
			// rbState02
			// 
			this.rbState02.AutoSize = true;
			this.rbState02.Location = new System.Drawing.Point(79, 31);
			this.rbState02.Name = "rbState02";
			this.rbState02.Size = new System.Drawing.Size(88, 17);
			this.rbState02.TabIndex = 2;
			this.rbState02.TabStop = true;
			this.rbState02.Text = "прекращена";
			this.rbState02.UseVisualStyleBackColor = true;
			this.rbState02.CheckedChanged += new System.EventHandler(this.rbState00_CheckedChanged);
			// 
			// rbState01
			// 
			this.rbState01.AutoSize = true;
			this.rbState01.Location = new System.Drawing.Point(192, 8);
			this.rbState01.Name = "rbState01";
			this.rbState01.Size = new System.Drawing.Size(108, 17);
			this.rbState01.TabIndex = 1;
			this.rbState01.TabStop = true;
			this.rbState01.Text = "приостановлена";
			this.rbState01.UseVisualStyleBackColor = true;
			this.rbState01.CheckedChanged += new System.EventHandler(this.rbState00_CheckedChanged);
			// 
			// rbState00
			// 
			this.rbState00.AutoSize = true;
			this.rbState00.Location = new System.Drawing.Point(79, 8);
			this.rbState00.Name = "rbState00";
			this.rbState00.Size = new System.Drawing.Size(84, 17);
			this.rbState00.TabIndex = 0;
			this.rbState00.TabStop = true;
			this.rbState00.Text = "проводится";
			this.rbState00.UseVisualStyleBackColor = true;
			this.rbState00.CheckedChanged += new System.EventHandler(this.rbState00_CheckedChanged);
			// 
			// ucStop_st
			// 
			this.ucStop_st.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucStop_st.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucStop_st.Location = new System.Drawing.Point(3, 184);
			this.ucStop_st.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucStop_st.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucStop_st.Name = "ucStop_st";
			this.ucStop_st.ParentControl = null;
			this.ucStop_st.Size = new System.Drawing.Size(412, 24);
			this.ucStop_st.TabIndex = 15;
			this.ucStop_st.ucChanged = false;
			this.ucStop_st.ucCheckOK = true;
			this.ucStop_st.ucClearButton = false;
			this.ucStop_st.ucDataType = xmlControl.euDataType.dtText;
			this.ucStop_st.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucStop_st.ucDoubleValue = 0D;
			this.ucStop_st.ucIntValue = 0;
			this.ucStop_st.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStop_st.ucMask = "";
            this.ucStop_st.ucNullable = true;
			this.ucStop_st.ucOK = false;
			this.ucStop_st.ucPassMask = false;
			this.ucStop_st.ucReadOnly = false;
			this.ucStop_st.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucStop_st.ucTextLabel = "Основание";
			this.ucStop_st.ucTextValue = "";
			this.ucStop_st.ucWidthLabel = 120;
			this.ucStop_st.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucDate_stop
			// 
			this.ucDate_stop.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucDate_stop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDate_stop.Location = new System.Drawing.Point(3, 160);
			this.ucDate_stop.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucDate_stop.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucDate_stop.Name = "ucDate_stop";
			this.ucDate_stop.Size = new System.Drawing.Size(412, 24);
			this.ucDate_stop.TabIndex = 14;
			this.ucDate_stop.ucChanged = false;
			this.ucDate_stop.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDate_stop.ucNullable = true;
			this.ucDate_stop.ucOK = false;
			this.ucDate_stop.ucTextLabel = "Дата прекращения";
			this.ucDate_stop.ucWidthLabel = 120;
			this.ucDate_stop.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucDate_prot
			// 
			this.ucDate_prot.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucDate_prot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDate_prot.Location = new System.Drawing.Point(3, 136);
			this.ucDate_prot.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucDate_prot.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucDate_prot.Name = "ucDate_prot";
			this.ucDate_prot.Size = new System.Drawing.Size(412, 24);
			this.ucDate_prot.TabIndex = 13;
			this.ucDate_prot.ucChanged = false;
			this.ucDate_prot.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDate_prot.ucNullable = false;
			this.ucDate_prot.ucOK = false;
			this.ucDate_prot.ucTextLabel = "Дата протокола";
			this.ucDate_prot.ucWidthLabel = 120;
			this.ucDate_prot.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucNum_prot
			// 
			this.ucNum_prot.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucNum_prot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucNum_prot.Location = new System.Drawing.Point(3, 112);
			this.ucNum_prot.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucNum_prot.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucNum_prot.Name = "ucNum_prot";
			this.ucNum_prot.ParentControl = null;
			this.ucNum_prot.Size = new System.Drawing.Size(412, 24);
			this.ucNum_prot.TabIndex = 12;
			this.ucNum_prot.ucChanged = false;
			this.ucNum_prot.ucCheckOK = true;
			this.ucNum_prot.ucClearButton = false;
			this.ucNum_prot.ucDataType = xmlControl.euDataType.dtText;
			this.ucNum_prot.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucNum_prot.ucDoubleValue = 0D;
			this.ucNum_prot.ucIntValue = 0;
			this.ucNum_prot.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNum_prot.ucMask = "";
            this.ucNum_prot.ucNullable = false;
			this.ucNum_prot.ucOK = false;
			this.ucNum_prot.ucPassMask = false;
			this.ucNum_prot.ucReadOnly = false;
			this.ucNum_prot.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucNum_prot.ucTextLabel = "Номер протокола";
			this.ucNum_prot.ucTextValue = "";
			this.ucNum_prot.ucWidthLabel = 120;
			this.ucNum_prot.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucSrok_st
			// 
			this.ucSrok_st.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucSrok_st.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.ucSrok_st.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSrok_st.Items = new string[] {
        "2 года",
        "3 года",
        "3,5 года"};
			this.ucSrok_st.Location = new System.Drawing.Point(3, 88);
			this.ucSrok_st.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucSrok_st.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucSrok_st.Name = "ucSrok_st";
			this.ucSrok_st.PathKLADR = "";
			this.ucSrok_st.Size = new System.Drawing.Size(412, 24);
			this.ucSrok_st.TabIndex = 11;
			this.ucSrok_st.ucChanged = false;
			this.ucSrok_st.ucNullable = false;
			this.ucSrok_st.ucOK = false;
			this.ucSrok_st.ucTextLabel = "Срок обучения";
			this.ucSrok_st.ucTextOnly = false;
			this.ucSrok_st.ucTextValue = "";
			this.ucSrok_st.ucValue = ((long)(-1));
			this.ucSrok_st.ucWidthLabel = 120;
			this.ucSrok_st.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucDateOut
			// 
			this.ucDateOut.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucDateOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDateOut.Location = new System.Drawing.Point(3, 64);
			this.ucDateOut.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucDateOut.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucDateOut.Name = "ucDateOut";
			this.ucDateOut.Size = new System.Drawing.Size(412, 24);
			this.ucDateOut.TabIndex = 10;
			this.ucDateOut.ucChanged = false;
			this.ucDateOut.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDateOut.ucNullable = false;
			this.ucDateOut.ucOK = false;
			this.ucDateOut.ucTextLabel = "Дата окончания";
			this.ucDateOut.ucWidthLabel = 120;
			this.ucDateOut.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucDateIn
			// 
			this.ucDateIn.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucDateIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucDateIn.Location = new System.Drawing.Point(3, 40);
			this.ucDateIn.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucDateIn.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucDateIn.Name = "ucDateIn";
			this.ucDateIn.Size = new System.Drawing.Size(412, 24);
			this.ucDateIn.TabIndex = 9;
			this.ucDateIn.ucChanged = false;
			this.ucDateIn.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucDateIn.ucNullable = false;
			this.ucDateIn.ucOK = false;
			this.ucDateIn.ucTextLabel = "Дата начала";
			this.ucDateIn.ucWidthLabel = 120;
			this.ucDateIn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// ucNumReestr
			// 
			this.ucNumReestr.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucNumReestr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucNumReestr.Location = new System.Drawing.Point(3, 16);
			this.ucNumReestr.MaximumSize = new System.Drawing.Size(2333, 24);
			this.ucNumReestr.MinimumSize = new System.Drawing.Size(175, 24);
			this.ucNumReestr.Name = "ucNumReestr";
			this.ucNumReestr.ParentControl = null;
			this.ucNumReestr.Size = new System.Drawing.Size(412, 24);
			this.ucNumReestr.TabIndex = 8;
			this.ucNumReestr.ucChanged = false;
			this.ucNumReestr.ucCheckOK = true;
			this.ucNumReestr.ucClearButton = false;
			this.ucNumReestr.ucDataType = xmlControl.euDataType.dtText;
			this.ucNumReestr.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
			this.ucNumReestr.ucDoubleValue = 0D;
			this.ucNumReestr.ucIntValue = 0;
			this.ucNumReestr.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumReestr.ucMask = "";
            this.ucNumReestr.ucNullable = true;
			this.ucNumReestr.ucOK = false;
			this.ucNumReestr.ucPassMask = false;
			this.ucNumReestr.ucReadOnly = false;
			this.ucNumReestr.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucNumReestr.ucTextLabel = "Номер в реестре";
			this.ucNumReestr.ucTextValue = "";
			this.ucNumReestr.ucWidthLabel = 120;
			this.ucNumReestr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
			// 
			// frmEditSubjectSt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(418, 401);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "frmEditSubjectSt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Редактирование";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditSubject_KeyDown);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
