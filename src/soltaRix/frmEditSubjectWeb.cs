/*
 * Edits one subject's record in a modal dialog: InitData loads the name, login, password, registry
 * numbers, contact details, branch and do-not-disturb flag into the controls, and the caller reads
 * the edited values back through read-only properties. Every field change and every toggle of the
 * flag runs CheckData, which enables Save only while all fields validate; Save then returns
 * DialogResult.OK. The branch is chosen in a separate picker form that supplies both its id and
 * its name. For a saved record, another button mails the subject a link carrying the record Id,
 * encrypted with a key that depends on the current date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using soltaRix;
using alvaVel;
namespace soltaRix
{
    public class frmEditSubjectWeb : System.Windows.Forms.Form
    {
        /// <summary>
        /// Record key set by InitData. Zero or less marks an unsaved record, and it is read only
        /// when building the mailed link.
        /// </summary>
        private long Id;
        private Panel panel3;
        private Button button2;
        private Button button1;
        private ucText ucO;
        private ucText ucI;
        private ucText ucF;
        private ucText ucLogin;
        private ucText ucPass;
        /// <summary>
        /// Holds both the branch id (ucValue, exposed as Id_Sro) and its display name (ucTextValue,
        /// exposed as Sro). The two are always set together.
        /// </summary>
        private ucTextSpr ucRegion;
        private ucText ucNum;
        private ucText ucMail;
        private ucText ucTel;
        private ucText ucNumRos;
        private Button button3;
        private System.Windows.Forms.CheckBox cbDontDisturb;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitData sets the enabled state of the link button and the flag from id, so it needs to
        /// run before the form is shown.
        /// </summary>
        public frmEditSubjectWeb()
        {
            InitializeComponent();
        }

        public void InitData(long id, tpSubject type_subject, string f_subject, string i_subject, string o_subject, string login_subject, string password_subject, string num_reestr, string num_rosreestr, string email_subject, string tel_subject, long id_filial, bool dontdisturb)
        {
            Id = id;
            ucF.ucTextValue = f_subject;
            ucI.ucTextValue = i_subject;
            ucO.ucTextValue = o_subject;
            ucLogin.ucTextValue = login_subject;
            ucPass.ucTextValue = password_subject;
            ucNum.ucTextValue = num_reestr;
            ucNumRos.ucTextValue = num_rosreestr;
            ucMail.ucTextValue = email_subject;
            ucTel.ucTextValue = tel_subject;
            ucRegion.ucValue = id_filial;
            // A positive id_filial must exist in the filial list; otherwise Find returns null and
            // reading Name_filial throws.
            if (id_filial > 0)
                ucRegion.ucTextValue = webSRO.GetFilials().Find(delegate (webSRO x) { return x.ID_FILIAL == id_filial; }).Name_filial;
            else
                ucRegion.ucTextValue = "";
            cbDontDisturb.Checked = dontdisturb;
            // Do-not-disturb and sending the link need a saved record (id > 0).
            cbDontDisturb.Enabled = id > 0;
            button3.Enabled = (id > 0);
            // Save stays disabled until an edit triggers CheckData.
            button1.Enabled = false;
        }

        /// <summary>
        /// These read the controls at the moment of access, so they return the edited values, not
        /// the ones passed to InitData.
        /// </summary>
        public string F { get { return ucF.ucTextValue; } }
        public string I { get { return ucI.ucTextValue; } }
        public string O { get { return ucO.ucTextValue; } }
        public string Login { get { return ucLogin.ucTextValue; } }
        public string Password { get { return ucPass.ucTextValue; } }
        public string Num { get { return ucNum.ucTextValue; } }
        public string NumRos { get { return ucNumRos.ucTextValue; } }
        public string Mail { get { return ucMail.ucTextValue; } }
        public string Tel { get { return ucTel.ucTextValue; } }
        public string Sro { get { return ucRegion.ucTextValue; } }
        public long Id_Sro { get { return ucRegion.ucValue; } }
        public bool DontDisturb { get { return cbDontDisturb.Checked; } }
        /// <summary>
        /// Every change handler in this form funnels here, so the state of Save is recomputed from
        /// scratch on each edit.
        /// </summary>
        public void CheckData(bool login)
        {
            // Save is allowed only when all ten fields report OK. The non-short-circuit & calls
            // GetOK on every field.
            bool IsOk = ucF.GetOK() & ucI.GetOK() & ucO.GetOK() & ucPass.GetOK() & ucRegion.GetOK() & ucNum.GetOK() & ucNumRos.GetOK() & ucMail.GetOK() & ucTel.GetOK() & ucLogin.GetOK();
            button1.Enabled = IsOk;
        }

        /// <summary>
        /// Shared TextChangedEvent handler for all nine text fields and ucRegion. It ignores its
        /// arguments and revalidates the whole form.
        /// </summary>
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(false);
        }

        /// <summary>
        /// Setting DialogResult closes the modal form and hands OK back to ShowDialog. Cancel comes
        /// from button2, whose DialogResult is set in the designer.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void frmEditSubject_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set, so Escape closes the form even while a child control has focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape) Close();
        }

        private void ucRegion_TextSprClearEvent(object sender)
        {
            CheckData(false);
        }

        /// <summary>
        /// Fires when the branch button is pressed. The picker opens on the currently selected id,
        /// and its chosen row supplies the name in Value[0].
        /// </summary>
        private void ucRegion_TextSprChangedEvent(object sender, long id, string text)
        {
            frmListSro frm = new frmListSro();
            frm.InitData(ucRegion.ucValue, true);
            // Cancelling the picker leaves the previous branch and its validity unchanged.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ucRegion.ucValue = frm.Current.Id;
                ucRegion.ucTextValue = frm.Current.Value[0];
                CheckData(false);
            }
        }

        private static string GetPassword()
        {
            // The key embeds today's date in the current culture's short format, so the encrypted
            // Id in a link sent today differs from one sent on another day or under another date
            // format.
            return "<KEY_PREFIX>" + System.DateTime.Now.ToShortDateString() + "<KEY_SUFFIX>";
        }

        /// <summary>
        /// Builds the greeting from surname, name and patronymic. The encrypted Id appears twice in
        /// the message, as the href and as the visible link text.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Only the record Id is encrypted into the link. This button is enabled only when Id >
            // 0.
            string passwd = clsCryptography.Encrypt(Id.ToString(), GetPassword());
            string HTMLBody = "Уважаемый(-ая) " + ucF.ucTextValue + " " + ucI.ucTextValue + " " + ucO.ucTextValue + "!" +
                "<br><br>" +
                "Данное письмо сгенерировано автоматически роботом." +
                "<br><br>" +
                "<i>" +
                "Ваша ссылка для голосования: <a href=\"http://vote.sro.example/GetVoteData.aspx?userId=" + passwd + "\" target=\"_blank\">vote.sro.example/GetVoteData.aspx?userId=" + passwd + "</a>" +
                "</i> <br><br>" +
                "Скачать <a href=\"http://sro.example/upload/сoncept_of_vellenixl_activities.pdf\" target =\"_blank\">Концепцию развития кадастровой деятельности</a>" +
                "<br><br>" +
                "--<br>" +
                "С уважением,<br>" +
                "СРО «Образцовая организация»";
            // The plain-text part replaces only "<br>" with newlines; every other tag stays in the
            // text.
            string Body = HTMLBody.Replace("<br>", System.Environment.NewLine);
            List<string> addresses = new List<string>();
            // The address field may hold several addresses separated by commas. Empty pieces are
            // dropped, but spaces are not trimmed. When no address remains, no mail is sent.
            addresses.AddRange(ucMail.ucTextValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            // Example: "a@x,, b@y" splits into "a@x" and " b@y", with the leading space kept in
            // the second address.
            if (addresses.Count > 0)
            {
                string err_text;
                bool res = clsBase.SendMailBaseHtml("smtp.timeweb.ru", "reg@sro.example", "reg@sro.example", "<SMTP_PASSWORD>", 2525, addresses, new List<string>(), "Ссылка на голосование", Body, HTMLBody, false, out err_text, null);
                // Failure shows the error text returned by the mail call. A successful send shows
                // no confirmation.
                if (!res)
                    MessageBox.Show(this, err_text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbDontDisturb_CheckedChanged(object sender, EventArgs e)
        {
            // This lets a change to the flag alone enable Save.
            CheckData(false);
        }

        /// <summary>
        /// Standard designer disposal. The components container is null unless the designer created
        /// one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Top-docked controls are added in reverse of their on-screen order, because docking lays
        /// out the last-added control first. As a result ucF ends up topmost and panel3 takes the
        /// bottom edge. The checkbox is not docked and sits at a fixed position under ucRegion.
        /// </summary>
        private void InitializeComponent()
        {
            panel3 = new System.Windows.Forms.Panel();
            button3 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            ucRegion = new euControl.ucTextSpr();
            ucPass = new alvaVel.ucText();
            ucLogin = new alvaVel.ucText();
            ucO = new alvaVel.ucText();
            ucI = new alvaVel.ucText();
            ucF = new alvaVel.ucText();
            ucNum = new alvaVel.ucText();
            ucMail = new alvaVel.ucText();
            ucTel = new alvaVel.ucText();
            ucNumRos = new alvaVel.ucText();
            this.cbDontDisturb = new System.Windows.Forms.CheckBox();
            panel3.SuspendLayout();
            this.SuspendLayout();

            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(this.button3);
            panel3.Controls.Add(this.button2);
            panel3.Controls.Add(this.button1);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 325);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(418, 32);
            panel3.TabIndex = 13;

            this.button3.Location = new System.Drawing.Point(3, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(209, 23);
            this.button3.TabIndex = 21;
            this.button3.Text = "Отправить ссылку для голосования";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);

            button2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        button2.Location = new System.Drawing.Point(257, 4);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 15;
            button2.Text = "Отмена";
            button2.UseVisualStyleBackColor = true;

            button1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            button1.Enabled = false;
                        button1.Location = new System.Drawing.Point(338, 4);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 14;
            button1.Text = "Сохранить";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);

            ucRegion.Dock = System.Windows.Forms.DockStyle.Top;
            ucRegion.Location = new System.Drawing.Point(0, 216);
            ucRegion.MaximumSize = new System.Drawing.Size(2000, 24);
            ucRegion.MinimumSize = new System.Drawing.Size(150, 24);
            ucRegion.Name = "ucRegion";
            ucRegion.Size = new System.Drawing.Size(418, 24);
            ucRegion.TabIndex = 16;
            ucRegion.ucBtnEnabled = true;
            ucRegion.ucChanged = false;
            ucRegion.ucNullable = false;
            ucRegion.ucOK = false;
            ucRegion.ucReadOnly = true;
            ucRegion.ucTextLabel = "СРО";
            ucRegion.ucTextOnly = false;
            ucRegion.ucTextValue = "";
            ucRegion.ucValue = -1;
            ucRegion.ucWidthLabel = 80;
            ucRegion.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucI_TextChangedEvent);
            ucRegion.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(ucRegion_TextSprChangedEvent);
            ucRegion.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(ucRegion_TextSprClearEvent);

            ucPass.Dock = System.Windows.Forms.DockStyle.Top;
            ucPass.Location = new System.Drawing.Point(0, 96);
            ucPass.MaximumSize = new System.Drawing.Size(2000, 24);
            ucPass.MinimumSize = new System.Drawing.Size(150, 24);
            ucPass.Name = "ucPass";
            ucPass.ParentControl = (xmlControl.IDataParent)null;
            ucPass.Size = new System.Drawing.Size(418, 24);
            ucPass.TabIndex = 15;
            ucPass.ucChanged = false;
            ucPass.ucCheckOK = true;
            ucPass.ucClearButton = false;
            ucPass.ucDataType = xmlControl.euDataType.dtText;
            ucPass.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucPass.ucDoubleValue = 0D;
            ucPass.ucIntValue = 0;
            ucPass.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucPass.ucMask = "";
            ucPass.ucNullable = false;
            ucPass.ucOK = false;
            ucPass.ucPassMask = false;
            ucPass.ucReadOnly = false;
            ucPass.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucPass.ucTextLabel = "Пароль";
            ucPass.ucTextValue = "";
            ucPass.ucValOK = true;
            ucPass.ucWidthLabel = 80;
            ucPass.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucI_TextChangedEvent);

            ucLogin.Dock = System.Windows.Forms.DockStyle.Top;
            ucLogin.Location = new System.Drawing.Point(0, 72);
            ucLogin.MaximumSize = new System.Drawing.Size(2000, 24);
            ucLogin.MinimumSize = new System.Drawing.Size(150, 24);
            ucLogin.Name = "ucLogin";
            ucLogin.ParentControl = (xmlControl.IDataParent)null;
            ucLogin.Size = new System.Drawing.Size(418, 24);
            ucLogin.TabIndex = 14;
            ucLogin.ucChanged = false;
            ucLogin.ucCheckOK = true;
            ucLogin.ucClearButton = false;
            ucLogin.ucDataType = xmlControl.euDataType.dtText;
            ucLogin.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucLogin.ucDoubleValue = 0D;
            ucLogin.ucIntValue = 0;
            ucLogin.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucLogin.ucMask = "";
            ucLogin.ucNullable = false;
            ucLogin.ucOK = false;
            ucLogin.ucPassMask = false;
            ucLogin.ucReadOnly = false;
            ucLogin.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucLogin.ucTextLabel = "Логин";
            ucLogin.ucTextValue = "";
            ucLogin.ucValOK = true;
            ucLogin.ucWidthLabel = 80;
            ucLogin.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucI_TextChangedEvent);

            ucO.Dock = System.Windows.Forms.DockStyle.Top;
            ucO.Location = new System.Drawing.Point(0, 48);
            ucO.MaximumSize = new System.Drawing.Size(2000, 24);
            ucO.MinimumSize = new System.Drawing.Size(150, 24);
            ucO.Name = "ucO";
            ucO.ParentControl = (xmlControl.IDataParent)null;
            ucO.Size = new System.Drawing.Size(418, 24);
            ucO.TabIndex = 4;
            ucO.ucChanged = false;
            ucO.ucCheckOK = true;
            ucO.ucClearButton = false;
            ucO.ucDataType = xmlControl.euDataType.dtText;
            ucO.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucO.ucDoubleValue = 0D;
            ucO.ucIntValue = 0;
            ucO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucO.ucMask = "";
            ucO.ucNullable = false;
            ucO.ucOK = false;
            ucO.ucPassMask = false;
            ucO.ucReadOnly = false;
            ucO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucO.ucTextLabel = "Отчество";
            ucO.ucTextValue = "";
            ucO.ucValOK = true;
            ucO.ucWidthLabel = 80;
            ucO.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucI_TextChangedEvent);

            ucI.Dock = System.Windows.Forms.DockStyle.Top;
            ucI.Location = new System.Drawing.Point(0, 24);
            ucI.MaximumSize = new System.Drawing.Size(2000, 24);
            ucI.MinimumSize = new System.Drawing.Size(150, 24);
            ucI.Name = "ucI";
            ucI.ParentControl = (xmlControl.IDataParent)null;
            ucI.Size = new System.Drawing.Size(418, 24);
            ucI.TabIndex = 3;
            ucI.ucChanged = false;
            ucI.ucCheckOK = true;
            ucI.ucClearButton = false;
            ucI.ucDataType = xmlControl.euDataType.dtText;
            ucI.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucI.ucDoubleValue = 0D;
            ucI.ucIntValue = 0;
            ucI.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucI.ucMask = "";
            ucI.ucNullable = false;
            ucI.ucOK = false;
            ucI.ucPassMask = false;
            ucI.ucReadOnly = false;
            ucI.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucI.ucTextLabel = "Имя";
            ucI.ucTextValue = "";
            ucI.ucValOK = true;
            ucI.ucWidthLabel = 80;
            ucI.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucI_TextChangedEvent);

            ucF.Dock = System.Windows.Forms.DockStyle.Top;
            ucF.Location = new System.Drawing.Point(0, 0);
            ucF.MaximumSize = new System.Drawing.Size(2000, 24);
            ucF.MinimumSize = new System.Drawing.Size(150, 24);
            ucF.Name = "ucF";
            ucF.ParentControl = (xmlControl.IDataParent)null;
            ucF.Size = new System.Drawing.Size(418, 24);
            ucF.TabIndex = 2;
            ucF.ucChanged = false;
            ucF.ucCheckOK = true;
            ucF.ucClearButton = false;
            ucF.ucDataType = xmlControl.euDataType.dtText;
            ucF.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucF.ucDoubleValue = 0D;
            ucF.ucIntValue = 0;
            ucF.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucF.ucMask = "";
            ucF.ucNullable = false;
            ucF.ucOK = false;
            ucF.ucPassMask = false;
            ucF.ucReadOnly = false;
            ucF.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucF.ucTextLabel = "Фамилия";
            ucF.ucTextValue = "";
            ucF.ucValOK = true;
            ucF.ucWidthLabel = 80;
            ucF.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucI_TextChangedEvent);

            ucNum.Dock = System.Windows.Forms.DockStyle.Top;
            ucNum.Location = new System.Drawing.Point(0, 120);
            ucNum.MaximumSize = new System.Drawing.Size(2000, 24);
            ucNum.MinimumSize = new System.Drawing.Size(150, 24);
            ucNum.Name = "ucNum";
            ucNum.ParentControl = (xmlControl.IDataParent)null;
            ucNum.Size = new System.Drawing.Size(418, 24);
            ucNum.TabIndex = 17;
            ucNum.ucChanged = false;
            ucNum.ucCheckOK = true;
            ucNum.ucClearButton = false;
            ucNum.ucDataType = xmlControl.euDataType.dtText;
            ucNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucNum.ucDoubleValue = 0D;
            ucNum.ucIntValue = 0;
            ucNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucNum.ucMask = "";
            ucNum.ucNullable = false;
            ucNum.ucOK = false;
            ucNum.ucPassMask = false;
            ucNum.ucReadOnly = false;
            ucNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucNum.ucTextLabel = "Номер в СРО";
            ucNum.ucTextValue = "";
            ucNum.ucValOK = true;
            ucNum.ucWidthLabel = 120;
            ucNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucI_TextChangedEvent);

            ucMail.Dock = System.Windows.Forms.DockStyle.Top;
            ucMail.Location = new System.Drawing.Point(0, 168);
            ucMail.MaximumSize = new System.Drawing.Size(2000, 24);
            ucMail.MinimumSize = new System.Drawing.Size(150, 24);
            ucMail.Name = "ucMail";
            ucMail.ParentControl = (xmlControl.IDataParent)null;
            ucMail.Size = new System.Drawing.Size(418, 24);
            ucMail.TabIndex = 18;
            ucMail.ucChanged = false;
            ucMail.ucCheckOK = true;
            ucMail.ucClearButton = false;
            ucMail.ucDataType = xmlControl.euDataType.dtText;
            ucMail.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucMail.ucDoubleValue = 0D;
            ucMail.ucIntValue = 0;
            ucMail.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucMail.ucMask = "";
            ucMail.ucNullable = false;
            ucMail.ucOK = false;
            ucMail.ucPassMask = false;
            ucMail.ucReadOnly = false;
            ucMail.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucMail.ucTextLabel = "Email";
            ucMail.ucTextValue = "";
            ucMail.ucValOK = true;
            ucMail.ucWidthLabel = 80;
            ucMail.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucI_TextChangedEvent);

            ucTel.Dock = System.Windows.Forms.DockStyle.Top;
            ucTel.Location = new System.Drawing.Point(0, 192);
            ucTel.MaximumSize = new System.Drawing.Size(2000, 24);
            ucTel.MinimumSize = new System.Drawing.Size(150, 24);
            ucTel.Name = "ucTel";
            ucTel.ParentControl = (xmlControl.IDataParent)null;
            ucTel.Size = new System.Drawing.Size(418, 24);
            ucTel.TabIndex = 19;
            ucTel.ucChanged = false;
            ucTel.ucCheckOK = true;
            ucTel.ucClearButton = false;
            ucTel.ucDataType = xmlControl.euDataType.dtText;
            ucTel.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucTel.ucDoubleValue = 0D;
            ucTel.ucIntValue = 0;
            ucTel.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucTel.ucMask = "";
            ucTel.ucNullable = false;
            ucTel.ucOK = false;
            ucTel.ucPassMask = false;
            ucTel.ucReadOnly = false;
            ucTel.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucTel.ucTextLabel = "Телефон";
            ucTel.ucTextValue = "";
            ucTel.ucValOK = true;
            ucTel.ucWidthLabel = 80;
            ucTel.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucI_TextChangedEvent);

            ucNumRos.Dock = System.Windows.Forms.DockStyle.Top;
            ucNumRos.Location = new System.Drawing.Point(0, 144);
            ucNumRos.MaximumSize = new System.Drawing.Size(2000, 24);
            ucNumRos.MinimumSize = new System.Drawing.Size(150, 24);
            ucNumRos.Name = "ucNumRos";
            ucNumRos.ParentControl = (xmlControl.IDataParent)null;
            ucNumRos.Size = new System.Drawing.Size(418, 24);
            ucNumRos.TabIndex = 20;
            ucNumRos.ucChanged = false;
            ucNumRos.ucCheckOK = true;
            ucNumRos.ucClearButton = false;
            ucNumRos.ucDataType = xmlControl.euDataType.dtText;
            ucNumRos.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucNumRos.ucDoubleValue = 0D;
            ucNumRos.ucIntValue = 0;
            ucNumRos.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucNumRos.ucMask = "";
            ucNumRos.ucNullable = false;
            ucNumRos.ucOK = false;
            ucNumRos.ucPassMask = false;
            ucNumRos.ucReadOnly = false;
            ucNumRos.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucNumRos.ucTextLabel = "Номер в Росреестре";
            ucNumRos.ucTextValue = "";
            ucNumRos.ucValOK = true;
            ucNumRos.ucWidthLabel = 120;
            ucNumRos.TextChangedEvent += new xmlControl.gkoTextChangedEvent(ucI_TextChangedEvent);

            // cbDontDisturb
            this.cbDontDisturb.AutoSize = true;
            this.cbDontDisturb.Location = new System.Drawing.Point(82, 246);
            this.cbDontDisturb.Name = "cbDontDisturb";
            this.cbDontDisturb.Size = new System.Drawing.Size(102, 17);
            this.cbDontDisturb.TabIndex = 21;
            this.cbDontDisturb.Text = "Не беспокоить";
            this.cbDontDisturb.UseVisualStyleBackColor = true;
            this.cbDontDisturb.CheckedChanged += new System.EventHandler(this.cbDontDisturb_CheckedChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
                        this.ClientSize = new System.Drawing.Size(418, 357);
            this.Controls.Add(this.cbDontDisturb);
            this.Controls.Add(this.ucRegion);
            this.Controls.Add(this.ucTel);
            this.Controls.Add(this.ucMail);
            this.Controls.Add(this.ucNumRos);
            this.Controls.Add(this.ucNum);
            this.Controls.Add(this.ucPass);
            this.Controls.Add(this.ucLogin);
            this.Controls.Add(this.ucO);
            this.Controls.Add(this.ucI);
            this.Controls.Add(this.ucF);
            this.Controls.Add(this.panel3);
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditSubjectWeb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditSubject_KeyDown);
            panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
