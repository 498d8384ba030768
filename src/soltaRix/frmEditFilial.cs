/*
 * A dialog with six labelled ucText fields and Save and Cancel buttons. The caller fills the
 * fields with InitData, shows the form, and after an OK result reads the values back through the
 * read-only properties. Any field's change event runs CheckData, which enables Save only while
 * every field's GetOK returns true. Save starts disabled and is disabled again at the end of
 * InitData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public class frmEditFilial : Form
    {
        private Panel panel3;
        private Button button2;
        private Button button1;
        private ucText ucName;
        private ucText ucOwner;
        private ucText ucAdres;
        private ucText ucTelefon;
        private ucText ucEmail;
        private ucText ucContact;
        private IContainer components = null;

        public frmEditFilial()
        {
            // Every control field is null until this runs, so InitData and the properties can only
            // be used after construction.
            InitializeComponent();

        }        

        #region - установка свойств формы -
        
       
        
        // загрузка данных в форму

        public void InitData(objFILIAL curFilial,
                String name,
                String owner,
                String contact,
                String adres,
                String telefon,
                String email)
        {
            // Values go into the controls unchecked here; the fields judge them later through
            // GetOK.
            ucName.ucTextValue = name;
            ucOwner.ucTextValue = owner;
            ucContact.ucTextValue = contact;
            ucAdres.ucTextValue = adres;
            ucTelefon.ucTextValue = telefon;
            ucEmail.ucTextValue = email;


            // Comes after the assignments, so Save is off when loading ends whatever change events
            // they raised; only CheckData turns it back on.
            button1.Enabled = false;
        }

        /// <summary>
        /// Public so a caller can enable Save right after InitData without waiting for an edit.
        /// </summary>
        public void CheckData()
        {
            // Uses & rather than &&, so GetOK is called on every field even after one has already
            // failed.
            bool ok = ucName.GetOK() & ucOwner.GetOK() & ucContact.GetOK() & ucAdres.GetOK() & ucTelefon.GetOK() & ucEmail.GetOK();

            // For example, if five fields return true and one returns false, ok is false and Save
            // stays disabled.
            button1.Enabled = ok;
        }

        /// <summary>
        /// The arguments are ignored and every field is checked again.
        /// </summary>
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        #endregion

        #region - считывание своийств формы -        

        /// <summary>
        /// These read the current field text, meant to be used after the dialog returns OK.
        /// </summary>
        public String NAME
        {
            get
            {
                // Reads the control's current value on each call, so no copy is taken when the
                // dialog closes.
                return ucName.ucTextValue;
            }
        }

        public String OWNER
        {
            get
            {
                return ucOwner.ucTextValue;
            }
        }

        public String CONTACT
        {
            get
            {
                return ucContact.ucTextValue;
            }
        }

        public String ADRES
        {
            get
            {
                return ucAdres.ucTextValue;
            }
        }

        public String TELEFON
        {
            get
            {
                return ucTelefon.ucTextValue;
            }
        }


        public String EMAIL
        {
            get
            {
                return ucEmail.ucTextValue;
            }
        }

        #endregion
                              

        // горячие клавиши --------------------------------------------------------------

        private void frmEditCompany_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before the focused field does; closing a modal
            // form this way returns Cancel.
            if (e.KeyCode == Keys.Escape) this.Close();
        }             

        protected override void Dispose(bool disposing)
        {
            // The base Form.Dispose runs whether or not components exists or disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each field is docked to the top, and the one added to Controls last sits highest, so
        /// ucName is the first row.
        /// </summary>
        private void SetupField(ucText field, string name, int top, int tabIndex, bool nullable, string label)
        {
            // With Dock set to Top, layout decides the final position, so top only sets where the
            // field starts before layout.
            field.Dock = DockStyle.Top;
            field.Location = new Point(0, top);
            // The equal heights in MaximumSize and MinimumSize fix each row at 24 pixels. Six rows
            // take 144 of the 230 pixels above the 32-pixel button panel in the 262-pixel client
            // area.
            field.MaximumSize = new Size(2000, 24);
            field.MinimumSize = new Size(150, 24);
            field.Name = name;
            field.ParentControl = null;
            field.Size = new Size(927, 24);
            field.TabIndex = tabIndex;
            field.ucChanged = false;
            field.ucCheckOK = true;
            field.ucClearButton = false;
            field.ucDataType = euDataType.dtText;
            field.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            field.ucDoubleValue = 0d;
            field.ucIntValue = 0;
            field.ucLabelAlign = ContentAlignment.MiddleLeft;
            field.ucMask = "";
            // Only ucName is passed false here; the other five fields take true.
            field.ucNullable = nullable;
            field.ucOK = false;
            field.ucPassMask = false;
            field.ucReadOnly = false;
            field.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            field.ucTextLabel = label;
            field.ucTextValue = "";
            field.ucWidthLabel = 150;
            // Every field shares one handler, so calling this twice on the same field subscribes
            // it twice.
            field.TextChangedEvent += new gkoTextChangedEvent(ucI_TextChangedEvent);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout bracket the setup so docking is worked out once, after
        /// all controls are added. The buttons' DialogResult values close a modal form with OK or
        /// Cancel. panel3 is docked to the bottom, so where it falls among the top-docked fields in
        /// the add order does not move it out of the bottom strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new Panel();
            this.button2 = new Button();
            this.button1 = new Button();
            this.ucEmail = new ucText();
            this.ucTelefon = new ucText();
            this.ucAdres = new ucText();
            this.ucContact = new ucText();
            this.ucOwner = new ucText();
            this.ucName = new ucText();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 230);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(927, 32);
            this.panel3.TabIndex = 10;
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(766, 4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 12;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new Point(847, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // поля ввода
            // 
            SetupField(this.ucEmail, "ucEmail", 120, 6, true, "Электронная почта");
            SetupField(this.ucTelefon, "ucTelefon", 96, 5, true, "Телефон");
            SetupField(this.ucAdres, "ucAdres", 72, 4, true, "Адрес");
            SetupField(this.ucContact, "ucContact", 48, 3, true, "Контактное лицо");
            SetupField(this.ucOwner, "ucOwner", 24, 2, true, "Ответственный");
            SetupField(this.ucName, "ucName", 0, 1, false, "Наименование");
            // 
            // frmEditFilial
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(927, 262);
            this.Controls.Add(this.ucEmail);
            this.Controls.Add(this.ucTelefon);
            this.Controls.Add(this.ucAdres);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucContact);
            this.Controls.Add(this.ucOwner);
            this.Controls.Add(this.ucName);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditFilial";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Филиал";
            this.KeyDown += new KeyEventHandler(this.frmEditCompany_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
