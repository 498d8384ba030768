/*
 * Edits one engineer record in a modal dialog: names, certificate, exam date, branch, registry
 * number, sex and registry data. The caller constructs the form, calls InitData to load values,
 * shows it with ShowDialog and, on OK, reads the results back through the read-only properties.
 * Every field control raises an event that reruns CheckData, which enables Save only when all
 * field controls pass their own checks. Save and Cancel carry DialogResult values, so clicking
 * either one closes the dialog with that result. The branch field opens a branch list dialog and
 * copies back the chosen id and name.
 */
namespace soltaRix
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using alvaVel;

    /// <summary>
    /// Modal editor; after ShowDialog returns OK the caller reads the edited values through the
    /// public properties.
    /// </summary>
    public class frmEditSubject : Form
    {
        #region Controls
        private Panel panel3;
        /// <summary>
        /// Cancel button; its DialogResult.Cancel closes the dialog with Cancel without any click
        /// handler.
        /// </summary>
        private Button button2;
        /// <summary>
        /// Save button; it starts disabled in the designer, and its DialogResult.OK is what makes
        /// ShowDialog return OK.
        /// </summary>
        private Button button1;
        private GroupBox groupBox1;
        private ucText ucNumRos;
        /// <summary>
        /// Read-only branch field: ucValue holds the branch id and ucTextValue its name, and code
        /// sets both rather than the user typing them.
        /// </summary>
        private ucTextSpr ucFilial;
        private ucTextDate ucExz;
        private ucTextDate ucDateAttestat;
        /// <summary>
        /// The designer gives this field the integer data type, unlike the other text fields.
        /// </summary>
        private ucText ucNumAttestat;
        private Panel panel1;
        private ucText ucO;
        private ucText ucI;
        private ucText ucF;
        private GroupBox groupBox2;
        private ucText ucNumReestr;
        private ucTextDate ucDateReestr;
        private ucText ucNumProtokol;
        private ucTextDate ucDateProtokol;
        private ucTextDate ucDateInput;
        private Panel panel2;
        /// <summary>
        /// The three radio buttons share panel2, so checking one clears the other two.
        /// </summary>
        private RadioButton rbWoman;
        private RadioButton rbMan;
        private RadioButton rbNone;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmEditSubject()
        {
            // Требуется для поддержки конструктора форм Windows.Forms
            InitializeComponent();
        }

        /// <summary>
        /// Call after construction and before ShowDialog; each argument that is used overwrites one
        /// control, so the designer's placeholder values do not survive.
        /// </summary>
        public void InitData(long id, tpSubject type_subject
               , string f_subject, string i_subject, string o_subject
               , string num_reestr, DateTime date_reestr
               , string num_protokol, DateTime date_protokol
               , DateTime date_input, DateTime date_output
               , bool edituser, string username, string password, string numattestat, DateTime dateattestat
               , long id_filial, string num_ros, tpSex sex)
        {
            cur_id = id;
            cur_type_subject = type_subject;

            ucF.ucTextValue = f_subject;
            ucI.ucTextValue = i_subject;
            ucO.ucTextValue = o_subject;
            ucNumReestr.ucTextValue = num_reestr;
            ucDateReestr.ucDateValue = date_reestr;
            ucNumProtokol.ucTextValue = num_protokol;
            ucDateProtokol.ucDateValue = date_protokol;
            ucDateInput.ucDateValue = date_input;
            // date_output fills the exam-date field, which DATE_Exz returns.
            ucExz.ucDateValue = date_output;
            ucNumAttestat.ucTextValue = numattestat;
            ucDateAttestat.ucDateValue = dateattestat;
            ucNumRos.ucTextValue = num_ros;

            // The branch name is looked up by id, and the passed id is kept only when a branch is
            // found.
            objFILIAL d = objFILIAL.GetFilial(id_filial);

            if (d != null)
            {
                ucFilial.ucValue = id_filial;
                ucFilial.ucTextValue = d.Name_filial;
            }
            else
            {
                // int.MinValue marks "no branch" when GetFilial finds nothing, so ID_FILIAL then
                // returns int.MinValue.
                ucFilial.ucValue = int.MinValue;
                ucFilial.ucTextValue = string.Empty;
            }

            // Any value other than the two named sexes, tpSex.Null included, selects rbNone.
            if (sex == tpSex.Мужской) rbMan.Checked = true;
            else if (sex == tpSex.Женский) rbWoman.Checked = true;
            else rbNone.Checked = true;

            // Save stays disabled after loading, whatever the values are, until the next change
            // runs CheckData.
            button1.Enabled = false;
        }

        public string F { get { return ucF.ucTextValue; } }
        public string I { get { return ucI.ucTextValue; } }
        public string O { get { return ucO.ucTextValue; } }

        public string NUM_REESTR { get { return ucNumReestr.ucTextValue; } }
        public DateTime DATE_REESTR { get { return ucDateReestr.ucDateValue; } }
        public string NUM_PROTOKOL { get { return ucNumProtokol.ucTextValue; } }
        public DateTime DATE_PROTOKOL { get { return ucDateProtokol.ucDateValue; } }
        public DateTime DATE_Input { get { return ucDateInput.ucDateValue; } }
        public DateTime DATE_Exz { get { return ucExz.ucDateValue; } }
        public DateTime DATE_ATTESTAT { get { return ucDateAttestat.ucDateValue; } }
        public string NUM_ATTESTAT { get { return ucNumAttestat.ucTextValue; } }
        public string NUM_ROS { get { return ucNumRos.ucTextValue; } }
        /// <summary>
        /// Returns the designer's -1 until InitData or the branch list sets the value.
        /// </summary>
        public long ID_FILIAL { get { return ucFilial.ucValue; } }
        /// <summary>
        /// With rbNone checked, or no button checked, this returns tpSex.Null.
        /// </summary>
        public tpSex SEX { get { return rbMan.Checked ? tpSex.Мужской : rbWoman.Checked ? tpSex.Женский : tpSex.Null; } }

        #region Работа с данными
        /// <summary>
        /// Save is enabled only while every field control reports OK.
        /// </summary>
        public void CheckData(bool login)
        {
            // & rather than && makes every GetOK call run even after one returns false; switching
            // to && would skip the remaining calls.
            bool ok = ucF.GetOK()
                   & ucI.GetOK()
                   & ucO.GetOK()
                   & ucNumReestr.GetOK()
                   & ucDateReestr.GetOK()
                   & ucNumProtokol.GetOK()
                   & ucDateProtokol.GetOK()
                   & ucDateInput.GetOK()
                   & ucNumAttestat.GetOK()
                   & ucDateAttestat.GetOK()
                   & ucExz.GetOK();
            // All thirteen field controls are checked here, but the sex buttons are not, so the
            // sex choice never blocks Save.
            ok &= ucFilial.GetOK() & ucNumRos.GetOK();

            // Example: if only ucNumRos fails its check, ok is false and Save stays greyed out
            // even though the other twelve fields pass.
            button1.Enabled = ok;
        }
        #endregion

        /// <summary>
        /// Shared by every text, date and branch field; its arguments are ignored and all fields
        /// are checked again.
        /// </summary>
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(false);
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview lets Escape reach the form while a child control has focus; closing a modal
        /// form this way makes ShowDialog return Cancel.
        /// </summary>
        private void frmEditSubject_KeyDown(object sender, KeyEventArgs e)
        {
            // Close form
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// The list opens at the current branch id; on cancel the field keeps its value and no
        /// check runs.
        /// </summary>
        private void ucFilial_TextSprChangedEvent(object sender, long id, string text)
        {
            frmListFilial _F = new frmListFilial();
            // After InitData found no branch, the id passed here is int.MinValue.
            _F.InitData(ucFilial.ucValue);

            if (_F.ShowDialog() == DialogResult.OK)
            {
                ucFilial.ucValue = _F.Current.Id;
                // The first entry of Value is taken as the branch name to display.
                ucFilial.ucTextValue = _F.Current.Value[0];
                // Rerun the check so that a newly chosen branch can enable Save.
                CheckData(false);
            }
        }

        /// <summary>
        /// Shared by all three sex radio buttons.
        /// </summary>
        private void rbMan_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being cleared and the one being checked, so
            // one click runs the check twice.
            CheckData(false);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// With Dock Top, the control added last sits highest, so ucF shows above ucI and ucO, and
        /// groupBox1 above groupBox2; KeyPreview is also set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbWoman = new System.Windows.Forms.RadioButton();
            this.rbMan = new System.Windows.Forms.RadioButton();
            this.ucNumRos = new alvaVel.ucText();
            this.ucFilial = new euControl.ucTextSpr();
            this.ucExz = new alvaVel.ucTextDate();
            this.ucDateAttestat = new alvaVel.ucTextDate();
            this.ucNumAttestat = new alvaVel.ucText();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucO = new alvaVel.ucText();
            this.ucI = new alvaVel.ucText();
            this.ucF = new alvaVel.ucText();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ucDateProtokol = new alvaVel.ucTextDate();
            this.ucNumProtokol = new alvaVel.ucText();
            this.ucDateInput = new alvaVel.ucTextDate();
            this.ucDateReestr = new alvaVel.ucTextDate();
            this.ucNumReestr = new alvaVel.ucText();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 423);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(418, 32);
            this.panel3.TabIndex = 13;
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
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.ucNumRos);
            this.groupBox1.Controls.Add(this.ucFilial);
            this.groupBox1.Controls.Add(this.ucExz);
            this.groupBox1.Controls.Add(this.ucDateAttestat);
            this.groupBox1.Controls.Add(this.ucNumAttestat);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 251);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Инженер";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbNone);
            this.panel2.Controls.Add(this.rbWoman);
            this.panel2.Controls.Add(this.rbMan);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(3, 208);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(412, 24);
            this.panel2.TabIndex = 38;
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new System.Drawing.Point(302, 3);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(84, 17);
            this.rbNone.TabIndex = 2;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "Нет данных";
            this.rbNone.UseVisualStyleBackColor = true;
            this.rbNone.CheckedChanged += new System.EventHandler(this.rbMan_CheckedChanged);
            // 
            // rbWoman
            // 
            this.rbWoman.AutoSize = true;
            this.rbWoman.Location = new System.Drawing.Point(213, 3);
            this.rbWoman.Name = "rbWoman";
            this.rbWoman.Size = new System.Drawing.Size(72, 17);
            this.rbWoman.TabIndex = 1;
            this.rbWoman.TabStop = true;
            this.rbWoman.Text = "Женский";
            this.rbWoman.UseVisualStyleBackColor = true;
            this.rbWoman.CheckedChanged += new System.EventHandler(this.rbMan_CheckedChanged);
            // 
            // rbMan
            // 
            this.rbMan.AutoSize = true;
            this.rbMan.Location = new System.Drawing.Point(122, 3);
            this.rbMan.Name = "rbMan";
            this.rbMan.Size = new System.Drawing.Size(71, 17);
            this.rbMan.TabIndex = 0;
            this.rbMan.TabStop = true;
            this.rbMan.Text = "Мужской";
            this.rbMan.UseVisualStyleBackColor = true;
            this.rbMan.CheckedChanged += new System.EventHandler(this.rbMan_CheckedChanged);
            // 
            // ucNumRos
            // 
            this.ucNumRos.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumRos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumRos.Location = new System.Drawing.Point(3, 184);
            this.ucNumRos.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumRos.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucNumRos.Name = "ucNumRos";
            this.ucNumRos.ParentControl = null;
            this.ucNumRos.Size = new System.Drawing.Size(412, 24);
            this.ucNumRos.TabIndex = 37;
            this.ucNumRos.ucChanged = false;
            this.ucNumRos.ucCheckOK = true;
            this.ucNumRos.ucClearButton = false;
            this.ucNumRos.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumRos.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumRos.ucDoubleValue = 0D;
            this.ucNumRos.ucIntValue = 0;
            this.ucNumRos.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumRos.ucMask = "";
            this.ucNumRos.ucNullable = true;
            this.ucNumRos.ucOK = false;
            this.ucNumRos.ucPassMask = false;
            this.ucNumRos.ucReadOnly = false;
            this.ucNumRos.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumRos.ucTextLabel = "Реестровый номер";
            this.ucNumRos.ucTextValue = "";
            this.ucNumRos.ucValOK = true;
            this.ucNumRos.ucWidthLabel = 120;
            this.ucNumRos.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucFilial
            // 
            this.ucFilial.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFilial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFilial.Location = new System.Drawing.Point(3, 160);
            this.ucFilial.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucFilial.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucFilial.Name = "ucFilial";
            this.ucFilial.Size = new System.Drawing.Size(412, 24);
            this.ucFilial.TabIndex = 36;
            this.ucFilial.ucBtnEnabled = true;
            this.ucFilial.ucChanged = false;
            this.ucFilial.ucNullable = true;
            this.ucFilial.ucOK = false;
            this.ucFilial.ucReadOnly = true;
            this.ucFilial.ucTextLabel = "Филиал";
            this.ucFilial.ucTextOnly = false;
            this.ucFilial.ucTextValue = "";
            this.ucFilial.ucValue = ((long)(-1));
            this.ucFilial.ucWidthLabel = 120;
            this.ucFilial.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            this.ucFilial.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucFilial_TextSprChangedEvent);
            // 
            // ucExz
            // 
            this.ucExz.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucExz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucExz.Location = new System.Drawing.Point(3, 136);
            this.ucExz.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucExz.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucExz.Name = "ucExz";
            this.ucExz.Size = new System.Drawing.Size(412, 24);
            this.ucExz.TabIndex = 7;
            this.ucExz.ucChanged = false;
            this.ucExz.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucExz.ucNullable = true;
            this.ucExz.ucOK = false;
            this.ucExz.ucTextLabel = "Дата экзамена";
            this.ucExz.ucWidthLabel = 120;
            this.ucExz.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDateAttestat
            // 
            this.ucDateAttestat.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateAttestat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateAttestat.Location = new System.Drawing.Point(3, 112);
            this.ucDateAttestat.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateAttestat.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateAttestat.Name = "ucDateAttestat";
            this.ucDateAttestat.Size = new System.Drawing.Size(412, 24);
            this.ucDateAttestat.TabIndex = 6;
            this.ucDateAttestat.ucChanged = false;
            this.ucDateAttestat.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateAttestat.ucNullable = true;
            this.ucDateAttestat.ucOK = false;
            this.ucDateAttestat.ucTextLabel = "Дата аттестата";
            this.ucDateAttestat.ucWidthLabel = 120;
            this.ucDateAttestat.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucNumAttestat
            // 
            this.ucNumAttestat.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumAttestat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumAttestat.Location = new System.Drawing.Point(3, 88);
            this.ucNumAttestat.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumAttestat.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucNumAttestat.Name = "ucNumAttestat";
            this.ucNumAttestat.ParentControl = null;
            this.ucNumAttestat.Size = new System.Drawing.Size(412, 24);
            this.ucNumAttestat.TabIndex = 5;
            this.ucNumAttestat.ucChanged = false;
            this.ucNumAttestat.ucCheckOK = true;
            this.ucNumAttestat.ucClearButton = false;
            this.ucNumAttestat.ucDataType = xmlControl.euDataType.dtInt;
            this.ucNumAttestat.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumAttestat.ucDoubleValue = 0D;
            this.ucNumAttestat.ucIntValue = 0;
            this.ucNumAttestat.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumAttestat.ucMask = "";
            this.ucNumAttestat.ucNullable = true;
            this.ucNumAttestat.ucOK = false;
            this.ucNumAttestat.ucPassMask = false;
            this.ucNumAttestat.ucReadOnly = false;
            this.ucNumAttestat.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumAttestat.ucTextLabel = "Номер аттестата";
            this.ucNumAttestat.ucTextValue = "";
            this.ucNumAttestat.ucValOK = true;
            this.ucNumAttestat.ucWidthLabel = 120;
            this.ucNumAttestat.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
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
            this.ucO.ucValOK = true;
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
            this.ucI.ucValOK = true;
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
            this.ucF.ucValOK = true;
            this.ucF.ucWidthLabel = 60;
            this.ucF.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ucDateProtokol);
            this.groupBox2.Controls.Add(this.ucNumProtokol);
            this.groupBox2.Controls.Add(this.ucDateInput);
            this.groupBox2.Controls.Add(this.ucDateReestr);
            this.groupBox2.Controls.Add(this.ucNumReestr);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 251);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(418, 143);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Данные реестра";
            // 
            // ucDateProtokol
            // 
            this.ucDateProtokol.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateProtokol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateProtokol.Location = new System.Drawing.Point(3, 112);
            this.ucDateProtokol.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateProtokol.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateProtokol.Name = "ucDateProtokol";
            this.ucDateProtokol.Size = new System.Drawing.Size(412, 24);
            this.ucDateProtokol.TabIndex = 12;
            this.ucDateProtokol.ucChanged = false;
            this.ucDateProtokol.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateProtokol.ucNullable = true;
            this.ucDateProtokol.ucOK = false;
            this.ucDateProtokol.ucTextLabel = "Дата протокола";
            this.ucDateProtokol.ucWidthLabel = 120;
            this.ucDateProtokol.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucNumProtokol
            // 
            this.ucNumProtokol.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumProtokol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumProtokol.Location = new System.Drawing.Point(3, 88);
            this.ucNumProtokol.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumProtokol.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucNumProtokol.Name = "ucNumProtokol";
            this.ucNumProtokol.ParentControl = null;
            this.ucNumProtokol.Size = new System.Drawing.Size(412, 24);
            this.ucNumProtokol.TabIndex = 11;
            this.ucNumProtokol.ucChanged = false;
            this.ucNumProtokol.ucCheckOK = true;
            this.ucNumProtokol.ucClearButton = false;
            this.ucNumProtokol.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumProtokol.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumProtokol.ucDoubleValue = 0D;
            this.ucNumProtokol.ucIntValue = 0;
            this.ucNumProtokol.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumProtokol.ucMask = "";
            this.ucNumProtokol.ucNullable = true;
            this.ucNumProtokol.ucOK = false;
            this.ucNumProtokol.ucPassMask = false;
            this.ucNumProtokol.ucReadOnly = false;
            this.ucNumProtokol.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumProtokol.ucTextLabel = "Номер протокола";
            this.ucNumProtokol.ucTextValue = "";
            this.ucNumProtokol.ucValOK = true;
            this.ucNumProtokol.ucWidthLabel = 120;
            this.ucNumProtokol.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDateInput
            // 
            this.ucDateInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateInput.Location = new System.Drawing.Point(3, 64);
            this.ucDateInput.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateInput.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateInput.Name = "ucDateInput";
            this.ucDateInput.Size = new System.Drawing.Size(412, 24);
            this.ucDateInput.TabIndex = 10;
            this.ucDateInput.ucChanged = false;
            this.ucDateInput.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateInput.ucNullable = true;
            this.ucDateInput.ucOK = false;
            this.ucDateInput.ucTextLabel = "Дата заявления";
            this.ucDateInput.ucWidthLabel = 120;
            this.ucDateInput.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDateReestr
            // 
            this.ucDateReestr.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateReestr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateReestr.Location = new System.Drawing.Point(3, 40);
            this.ucDateReestr.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateReestr.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateReestr.Name = "ucDateReestr";
            this.ucDateReestr.Size = new System.Drawing.Size(412, 24);
            this.ucDateReestr.TabIndex = 9;
            this.ucDateReestr.ucChanged = false;
            this.ucDateReestr.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateReestr.ucNullable = true;
            this.ucDateReestr.ucOK = false;
            this.ucDateReestr.ucTextLabel = "Дата вступления";
            this.ucDateReestr.ucWidthLabel = 120;
            this.ucDateReestr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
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
            this.ucNumReestr.ucTextLabel = "Номер свидетельства";
            this.ucNumReestr.ucTextValue = "";
            this.ucNumReestr.ucValOK = true;
            this.ucNumReestr.ucWidthLabel = 120;
            this.ucNumReestr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // frmEditSubject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(418, 455);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditSubject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditSubject_KeyDown);
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Set by InitData from its id and type_subject arguments.
        /// </summary>
        tpSubject cur_type_subject;
        long cur_id;
        #endregion

    }
}
