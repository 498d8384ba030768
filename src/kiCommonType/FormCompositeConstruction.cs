/*
 * A WinForms dialog edits one building or structure within a composite object. The caller runs
 * Init with an AllCompositeConstruction or null, shows the dialog, and reads the v* properties
 * after OK. The pair of object-type buttons decides which of the seven parameter buttons are
 * enabled, and it clears both numeric fields. Every change handler ends in CheckData, which turns
 * Save on or off. Because a type switch clears the fields, Init has to set the object type before
 * it loads any values.
 */
#region Using Directives
using alvaVel;

using System;
using System.Windows.Forms;
using aldeLia;
#endregion

namespace kiCommonType
{
    /// <summary>
    /// Dialog for one building or structure in a composite object. Building and structure values
    /// are both edited in ucValue and ucInaccuracy, and the v* properties split them by object
    /// type.
    /// </summary>
    public class FormCompositeConstruction : Form
    {
        #region Designer

        private Panel panel1;
        private Button btSave;
        private Button button1;
        private Panel panel2;
        private RadioButton rbConstruction;
        private RadioButton rbBuilding;
        private ucText ucName;
        private Panel panel3;
        private RadioButton rb07;
        private RadioButton rb04;
        private RadioButton rb03;
        private RadioButton rb02;
        private RadioButton rb01;
        private RadioButton rb06;
        private RadioButton rb05;
        private ucText ucValue;
        private ucText ucInaccuracy;

        /// <summary>
        /// Dispose skips this container while it is null. InitializeComponent as shown never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Save and Cancel close the dialog through their DialogResult values, with no click
        /// handlers. Docked controls are laid out from the last one added to the first. So panel1
        /// sits at the bottom, and above it the stack runs panel2 at y 0, ucName at 22, panel3 at
        /// 46, ucValue at 99 and ucInaccuracy at 123.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btSave = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbConstruction = new System.Windows.Forms.RadioButton();
            this.rbBuilding = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rb07 = new System.Windows.Forms.RadioButton();
            this.rb04 = new System.Windows.Forms.RadioButton();
            this.rb03 = new System.Windows.Forms.RadioButton();
            this.rb02 = new System.Windows.Forms.RadioButton();
            this.rb01 = new System.Windows.Forms.RadioButton();
            this.rb06 = new System.Windows.Forms.RadioButton();
            this.rb05 = new System.Windows.Forms.RadioButton();
            this.ucInaccuracy = new alvaVel.ucText();
            this.ucValue = new alvaVel.ucText();
            this.ucName = new alvaVel.ucText();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btSave);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 164);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(649, 23);
            this.panel1.TabIndex = 0;
            // 
            // btSave
            // 
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btSave.Location = new System.Drawing.Point(499, 0);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 1;
            this.btSave.Text = "Сохранить";
            this.btSave.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Location = new System.Drawing.Point(574, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Отмена";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbConstruction);
            this.panel2.Controls.Add(this.rbBuilding);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(649, 22);
            this.panel2.TabIndex = 1;
            // 
            // rbConstruction
            // 
            this.rbConstruction.AutoSize = true;
            this.rbConstruction.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbConstruction.Location = new System.Drawing.Point(67, 0);
            this.rbConstruction.Name = "rbConstruction";
            this.rbConstruction.Size = new System.Drawing.Size(87, 22);
            this.rbConstruction.TabIndex = 1;
            this.rbConstruction.Text = "Сооружение";
            this.rbConstruction.UseVisualStyleBackColor = true;
            this.rbConstruction.CheckedChanged += new System.EventHandler(this.rbConstruction_CheckedChanged);
            // 
            // rbBuilding
            // 
            this.rbBuilding.AutoSize = true;
            this.rbBuilding.Checked = true;
            this.rbBuilding.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbBuilding.Location = new System.Drawing.Point(5, 0);
            this.rbBuilding.Name = "rbBuilding";
            this.rbBuilding.Size = new System.Drawing.Size(62, 22);
            this.rbBuilding.TabIndex = 0;
            this.rbBuilding.TabStop = true;
            this.rbBuilding.Text = "Здание";
            this.rbBuilding.UseVisualStyleBackColor = true;
            this.rbBuilding.CheckedChanged += new System.EventHandler(this.rbConstruction_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rb07);
            this.panel3.Controls.Add(this.rb04);
            this.panel3.Controls.Add(this.rb03);
            this.panel3.Controls.Add(this.rb02);
            this.panel3.Controls.Add(this.rb01);
            this.panel3.Controls.Add(this.rb06);
            this.panel3.Controls.Add(this.rb05);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 46);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(649, 53);
            this.panel3.TabIndex = 3;
            // 
            // rb07
            // 
            this.rb07.AutoSize = true;
            this.rb07.Location = new System.Drawing.Point(263, 6);
            this.rb07.Name = "rb07";
            this.rb07.Size = new System.Drawing.Size(122, 17);
            this.rb07.TabIndex = 7;
            this.rb07.Text = "Глубина залегания";
            this.rb07.UseVisualStyleBackColor = true;
            this.rb07.CheckedChanged += new System.EventHandler(this.rb05_CheckedChanged);
            // 
            // rb04
            // 
            this.rb04.AutoSize = true;
            this.rb04.Location = new System.Drawing.Point(169, 29);
            this.rb04.Name = "rb04";
            this.rb04.Size = new System.Drawing.Size(63, 17);
            this.rb04.TabIndex = 6;
            this.rb04.Text = "Высота";
            this.rb04.UseVisualStyleBackColor = true;
            this.rb04.CheckedChanged += new System.EventHandler(this.rb05_CheckedChanged);
            // 
            // rb03
            // 
            this.rb03.AutoSize = true;
            this.rb03.Location = new System.Drawing.Point(169, 6);
            this.rb03.Name = "rb03";
            this.rb03.Size = new System.Drawing.Size(60, 17);
            this.rb03.TabIndex = 5;
            this.rb03.Text = "Объем";
            this.rb03.UseVisualStyleBackColor = true;
            this.rb03.CheckedChanged += new System.EventHandler(this.rb05_CheckedChanged);
            // 
            // rb02
            // 
            this.rb02.AutoSize = true;
            this.rb02.Location = new System.Drawing.Point(263, 29);
            this.rb02.Name = "rb02";
            this.rb02.Size = new System.Drawing.Size(66, 17);
            this.rb02.TabIndex = 4;
            this.rb02.Text = "Глубина";
            this.rb02.UseVisualStyleBackColor = true;
            this.rb02.CheckedChanged += new System.EventHandler(this.rb05_CheckedChanged);
            // 
            // rb01
            // 
            this.rb01.AutoSize = true;
            this.rb01.Location = new System.Drawing.Point(410, 6);
            this.rb01.Name = "rb01";
            this.rb01.Size = new System.Drawing.Size(105, 17);
            this.rb01.TabIndex = 3;
            this.rb01.Text = "Протяженность";
            this.rb01.UseVisualStyleBackColor = true;
            this.rb01.CheckedChanged += new System.EventHandler(this.rb05_CheckedChanged);
            // 
            // rb06
            // 
            this.rb06.AutoSize = true;
            this.rb06.Location = new System.Drawing.Point(12, 29);
            this.rb06.Name = "rb06";
            this.rb06.Size = new System.Drawing.Size(128, 17);
            this.rb06.TabIndex = 2;
            this.rb06.Text = "Площадь застройки";
            this.rb06.UseVisualStyleBackColor = true;
            this.rb06.CheckedChanged += new System.EventHandler(this.rb05_CheckedChanged);
            // 
            // rb05
            // 
            this.rb05.AutoSize = true;
            this.rb05.Checked = true;
            this.rb05.Location = new System.Drawing.Point(12, 6);
            this.rb05.Name = "rb05";
            this.rb05.Size = new System.Drawing.Size(72, 17);
            this.rb05.TabIndex = 1;
            this.rb05.TabStop = true;
            this.rb05.Text = "Площадь";
            this.rb05.UseVisualStyleBackColor = true;
            this.rb05.CheckedChanged += new System.EventHandler(this.rb05_CheckedChanged);
            // 
            // ucInaccuracy
            // 
            this.ucInaccuracy.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucInaccuracy.Location = new System.Drawing.Point(0, 123);
            this.ucInaccuracy.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucInaccuracy.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucInaccuracy.Name = "ucInaccuracy";
            this.ucInaccuracy.ParentControl = null;
            this.ucInaccuracy.Size = new System.Drawing.Size(649, 24);
            this.ucInaccuracy.TabIndex = 5;
            this.ucInaccuracy.ucChanged = false;
            this.ucInaccuracy.ucCheckOK = true;
            this.ucInaccuracy.ucClearButton = false;
            this.ucInaccuracy.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucInaccuracy.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucInaccuracy.ucDoubleValue = double.MinValue;
            this.ucInaccuracy.ucImageView = false;
            this.ucInaccuracy.ucIntValue = int.MinValue;
            this.ucInaccuracy.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucInaccuracy.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucInaccuracy.ucMask = "";
            this.ucInaccuracy.ucNullable = true;
            this.ucInaccuracy.ucOK = false;
            this.ucInaccuracy.ucPassMask = false;
            this.ucInaccuracy.ucProcentValue = int.MinValue;
            this.ucInaccuracy.ucReadOnly = false;
            this.ucInaccuracy.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucInaccuracy.ucTextLabel = "Погрешность";
            this.ucInaccuracy.ucTextValue = "";
            this.ucInaccuracy.ucWidthLabel = 83;
            this.ucInaccuracy.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucName_TextChangedEvent);
            // 
            // ucValue
            // 
            this.ucValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucValue.Location = new System.Drawing.Point(0, 99);
            this.ucValue.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucValue.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucValue.Name = "ucValue";
            this.ucValue.ParentControl = null;
            this.ucValue.Size = new System.Drawing.Size(649, 24);
            this.ucValue.TabIndex = 4;
            this.ucValue.ucChanged = false;
            this.ucValue.ucCheckOK = true;
            this.ucValue.ucClearButton = false;
            this.ucValue.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucValue.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucValue.ucDoubleValue = double.MinValue;
            this.ucValue.ucImageView = false;
            this.ucValue.ucIntValue = int.MinValue;
            this.ucValue.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucValue.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucValue.ucMask = "";
            this.ucValue.ucNullable = false;
            this.ucValue.ucOK = false;
            this.ucValue.ucPassMask = false;
            this.ucValue.ucProcentValue = int.MinValue;
            this.ucValue.ucReadOnly = false;
            this.ucValue.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucValue.ucTextLabel = "Значение";
            this.ucValue.ucTextValue = "";
            this.ucValue.ucWidthLabel = 83;
            this.ucValue.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucName_TextChangedEvent);
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Location = new System.Drawing.Point(0, 22);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(649, 24);
            this.ucName.TabIndex = 2;
            this.ucName.ucChanged = false;
            this.ucName.ucCheckOK = true;
            this.ucName.ucClearButton = false;
            this.ucName.ucDataType = xmlControl.euDataType.dtText;
            this.ucName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucName.ucDoubleValue = double.MinValue;
            this.ucName.ucImageView = false;
            this.ucName.ucIntValue = int.MinValue;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucMask = "";
            this.ucName.ucNullable = true;
            this.ucName.ucOK = false;
            this.ucName.ucPassMask = false;
            this.ucName.ucProcentValue = int.MinValue;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Наименование (вид использования)";
            this.ucName.ucTextValue = "";
            this.ucName.ucWidthLabel = 200;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucName_TextChangedEvent);
            // 
            // FormCompositeConstruction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 187);
            this.Controls.Add(this.ucInaccuracy);
            this.Controls.Add(this.ucValue);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucName);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FormCompositeConstruction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Объект, входящий в состав сложной вещи";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent checks rbBuilding and rb05 before it wires their handlers, so
        /// CheckData has not run yet. Call Init to set up the parameter buttons and Save.
        /// </summary>
        public FormCompositeConstruction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When neither type button is checked, this returns otConstruction.
        /// </summary>
        public ALLObjectType vObjType
        {
            get
            {
                return rbBuilding.Checked ? ALLObjectType.otBuilding : ALLObjectType.otConstruction;
            }
        }
        public string vName
        {
            get
            {
                return ucName.ucTextValue;
            }
        }
        /// <summary>
        /// double.MinValue means "not applicable" whenever the other object type is selected.
        /// </summary>
        public double vArea
        {
            get
            {
                return rbBuilding.Checked ? ucValue.ucDoubleValue : double.MinValue;
            }
        }
        /// <summary>
        /// This is the building's inaccuracy. vVInaccuracy reads the same field for a structure.
        /// </summary>
        public double vInaccuracy
        {
            get
            {
                return rbBuilding.Checked ? ucInaccuracy.ucDoubleValue : double.MinValue;
            }
        }
        /// <summary>
        /// For example, with a structure selected and 12.5 entered, vValue is 12.5 and vArea is
        /// double.MinValue.
        /// </summary>
        public double vValue
        {
            get
            {
                return rbConstruction.Checked ? ucValue.ucDoubleValue : double.MinValue;
            }
        }
        public double vVInaccuracy
        {
            get
            {
                return rbConstruction.Checked ? ucInaccuracy.ucDoubleValue : double.MinValue;
            }
        }
        /// <summary>
        /// For a building, Init and the type handler force rb05 on, so this returns Площадь.
        /// </summary>
        public dTypeParametr vTypeParam
        {
            get
            {
                // With no button checked, this falls through to Глубина_залегания.
                return rb01.Checked ? dTypeParametr.Протяженность :
                    rb02.Checked ? dTypeParametr.Глубина :
                        rb03.Checked ? dTypeParametr.Объем :
                            rb04.Checked ? dTypeParametr.Высота :
                                rb05.Checked ? dTypeParametr.Площадь :
                                    rb06.Checked ? dTypeParametr.Площадь_застройки : dTypeParametr.Глубина_залегания;
            }
        }


        /// <summary>
        /// Call this after construction and before showing the dialog. When eii is null, the name
        /// and values keep the designer's empty defaults.
        /// </summary>
        public void Init(AllCompositeConstruction eii)
        {
            if (eii == null)
            {
                // No source object, so the designer default (building) is applied: only area is
                // enabled and Save reflects the empty fields.
                rbConstruction_CheckedChanged(null, null);
            }
            else
            {
                // Each assignment raises rbConstruction_CheckedChanged, which resets both value
                // fields to double.MinValue. The stored values must therefore be loaded after
                // these two lines.
                rbBuilding.Checked = eii.ObjType == ALLObjectType.otBuilding;
                // For otConstruction, the line above unchecks rbBuilding and its handler enables
                // every parameter. This line then checks rbConstruction and runs the handler a
                // second time. If ObjType is neither value, both buttons end unchecked.
                rbConstruction.Checked = eii.ObjType == ALLObjectType.otConstruction;
                ucName.ucTextValue = eii.Name;

                // A building only allows the area parameter, as in rbConstruction_CheckedChanged.
                if (rbBuilding.Checked)
                {
                    rb05.Enabled = true;
                    rb05.Checked = true;

                    rb01.Enabled = false;
                    rb02.Enabled = false;
                    rb03.Enabled = false;
                    rb04.Enabled = false;
                    rb06.Enabled = false;
                    rb07.Enabled = false;
                    // This loads after the type handler has cleared the fields, so the stored area
                    // is kept.
                    ucValue.ucDoubleValue = eii.Area;
                    ucInaccuracy.ucDoubleValue = eii.Inaccuracy;
                }
                else
                {
                    // Each parameter button is set true or false in turn. If TypeParametr matches
                    // none of them, all end unchecked and vTypeParam falls through to
                    // Глубина_залегания.
                    rb01.Checked = eii.TypeParametr == dTypeParametr.Протяженность;
                    rb02.Checked = eii.TypeParametr == dTypeParametr.Глубина;
                    rb03.Checked = eii.TypeParametr == dTypeParametr.Объем;
                    rb04.Checked = eii.TypeParametr == dTypeParametr.Высота;
                    rb05.Checked = eii.TypeParametr == dTypeParametr.Площадь;
                    rb06.Checked = eii.TypeParametr == dTypeParametr.Площадь_застройки;
                    rb07.Checked = eii.TypeParametr == dTypeParametr.Глубина_залегания;
                    // A structure keeps its measurement in Value and VInaccuracy, not in Area and
                    // Inaccuracy.
                    ucValue.ucDoubleValue = eii.Value;
                    ucInaccuracy.ucDoubleValue = eii.VInaccuracy;
                }
            }
        }

        /// <summary>
        /// Save is enabled only when all three fields pass their own checks. ucValue is not
        /// nullable; the other two are.
        /// </summary>
        public void CheckData()
        {
            Boolean Ok = false;
            // Each GetOK applies that control's own rules, such as nullability and data type.
            Ok = ucInaccuracy.GetOK()
                && ucName.GetOK()
                && ucValue.GetOK();
            btSave.Enabled = Ok;
        }

        /// <summary>
        /// Both object-type buttons share this handler, so one switch calls it twice.
        /// </summary>
        private void rbConstruction_CheckedChanged(object sender, EventArgs e)
        {
            // CheckData runs before the resets below, so at this point Save reflects the field
            // values from before the switch.
            CheckData();
            if (rbBuilding.Checked)
            {
                rb05.Checked = true;
                rb05.Enabled = true;

                rb01.Enabled = false;
                rb02.Enabled = false;
                rb03.Enabled = false;
                rb04.Enabled = false;
                rb06.Enabled = false;
                rb07.Enabled = false;
                // Both branches clear the two fields, so switching the type throws away any
                // numbers already entered.
                ucValue.ucDoubleValue = double.MinValue;
                ucInaccuracy.ucDoubleValue = double.MinValue;
            }
            else
            {
                // A structure may use any of the seven parameters. The checked button stays as it
                // was.
                rb05.Enabled = true;

                rb01.Enabled = true;
                rb02.Enabled = true;
                rb03.Enabled = true;
                rb04.Enabled = true;
                rb06.Enabled = true;
                rb07.Enabled = true;
                ucValue.ucDoubleValue = double.MinValue;
                ucInaccuracy.ucDoubleValue = double.MinValue;
            }
        }

        /// <summary>
        /// All seven parameter buttons share this handler.
        /// </summary>
        private void rb05_CheckedChanged(object sender, EventArgs e)
        {
            // The choice of parameter is read later by vTypeParam. This handler only refreshes the
            // state of Save.
            CheckData();
        }

        /// <summary>
        /// All three text fields share this handler.
        /// </summary>
        private void ucName_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // The chahged and ok arguments are ignored, because CheckData asks every field again.
            CheckData();
        }

    }
}
