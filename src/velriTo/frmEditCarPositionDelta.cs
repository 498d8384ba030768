/*
 * A modal dialog that edits one record of two text point numbers and a numeric distance. The
 * caller calls Init with a record, or with null for a new one, shows the dialog, and after an OK
 * result reads the v-properties, which return the live control values. Every field edit runs
 * CheckData, which enables Save only while all fields are valid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace velriTo
{
    /// <summary>
    /// Форма созданияи редактирования Смещение положений ЛЕВИ относительно ПУТИ(вставки)
    /// </summary>
    public class frmEditCarPositionDelta : Form
    {
        /// <summary>
        /// Запись (созданная или для редактирования)
        /// </summary>
        public kiCommonType.ALLCarPositionDelta Delta;

        private Panel panel1;
        private Button button2;
        private Button btSave;
        private ucText ucPoint1;
        private ucText ucDelta;
        private Panel panel2;
        private ucText ucPoint2;
        private IContainer components = null;

        public frmEditCarPositionDelta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация.
        /// </summary>
        /// <param name="delta">запись</param>
        /// <param name="tp">тип сравнения меток или точек</param>
        public void Init(kiCommonType.ALLCarPositionDelta delta, kiCommonType.CarPositionTypePoint tp)
        {
            // Only the first field's caption follows tp: MarkersPoints gives the marker caption,
            // any other value the point caption.
            ucPoint1.ucTextLabel = (tp == kiCommonType.CarPositionTypePoint.MarkersPoints) ? "Номер метки" : "Номер точки";
            Delta = delta;
            // A null record means a new entry, so the fields are cleared to empty text and a
            // distance of 0.
            if (Delta != null)
            {
                ucPoint1.ucTextValue = delta.NUM_METKA;
                ucPoint2.ucTextValue = delta.NUM_POINT;
                
                ucDelta.ucDoubleValue = delta.DELTA;
            }
            else
            {
                ucPoint1.ucTextValue = string.Empty;
                ucPoint2.ucTextValue = string.Empty;
                ucDelta.ucDoubleValue = 0;
            }
            // Set last so that, whatever change events the assignments above raise, Save starts
            // disabled until a later edit rechecks the fields.
            btSave.Enabled = false;
        }

        /// <summary>
        /// проверка
        /// </summary>
        void CheckData(bool bChanged)
        {
            bool bOK = true;
            // One failing field, such as non-numeric text in the distance, disables Save.
            bOK &= (ucPoint1.GetOK() && ucDelta.GetOK() && ucPoint2.GetOK());
            btSave.Enabled = bOK;
        }

        private void btSave_Click(object sender, EventArgs e)
        {

        }

        #region Properites

        /// <summary>
        /// номер путейского объекта
        /// </summary>
        public string vNum_Point1 { get { return ucPoint1.ucTextValue; } }

        /// <summary>
        /// номер объекта
        /// </summary>
        public string vNum_Point2 { get { return ucPoint2.ucTextValue; } }

        /// <summary>
        /// Сдвиг
        /// </summary>
        public double vDelta { get { return ucDelta.ucDoubleValue; } }
        #endregion

        #region Событие - изменения и проверка заполнения
        private void ucZUNumber_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // All three fields share this handler, so any edit rechecks the whole form.
            CheckData(true);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the layout, fonts and blank defaults shared by the input fields, then subscribes
        /// handler. Calling it twice on one field would subscribe handler twice, so each field is
        /// set up once.
        /// </summary>
        private static void SetupField(ucText field, string name, string label, euDataType dataType, int top, int tabIndex, gkoTextChangedEvent handler)
        {
            field.Dock = DockStyle.Top;
            field.Location = new Point(5, top);
            field.MaximumSize = new Size(2000, 24);
            field.MinimumSize = new Size(150, 24);
            field.Name = name;
            field.ParentControl = null;
            field.Size = new Size(432, 24);
            field.TabIndex = tabIndex;
            field.ucChanged = false;
            field.ucCheckOK = true;
            field.ucClearButton = false;
            field.ucDataType = dataType;
            field.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            field.ucDoubleValue = double.MinValue;
            field.ucImageView = false;
            field.ucIntValue = int.MinValue;
            field.ucLabelAlign = ContentAlignment.MiddleLeft;
            field.ucLabelFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            field.ucMask = "";
            field.ucNullable = false;
            field.ucOK = false;
            field.ucPassMask = false;
            field.ucProcentValue = int.MinValue;
            field.ucReadOnly = false;
            field.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            field.ucTextLabel = label;
            field.ucTextValue = "";
            field.ucWidthLabel = 150;
            field.TextChangedEvent += handler;
        }

        /// <summary>
        /// Docked controls lay out from the last added to the first. So panel1 (Bottom) docks
        /// before the Fill panel2, and in panel2 ucPoint1 takes the top, then ucPoint2, then
        /// ucDelta, matching tops 5, 29 and 53. Changing the Add order changes the on-screen order.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.button2 = new Button();
            this.btSave = new Button();
            this.panel2 = new Panel();
            this.ucDelta = new ucText();
            this.ucPoint2 = new ucText();
            this.ucPoint1 = new ucText();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.btSave);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 189);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(442, 29);
            this.panel1.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Dock = DockStyle.Right;
            this.button2.Location = new Point(292, 0);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 29);
            this.button2.TabIndex = 1;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btSave
            // 
            this.btSave.DialogResult = DialogResult.OK;
            this.btSave.Dock = DockStyle.Right;
            this.btSave.Enabled = false;
            this.btSave.Location = new Point(367, 0);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(75, 29);
            this.btSave.TabIndex = 0;
            this.btSave.Text = "Сохранить";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new EventHandler(this.btSave_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucDelta);
            this.panel2.Controls.Add(this.ucPoint2);
            this.panel2.Controls.Add(this.ucPoint1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(5);
            this.panel2.Size = new Size(442, 189);
            this.panel2.TabIndex = 0;
            // 
            // поля ввода
            // 
            SetupField(this.ucDelta, "ucDelta", "Расстояние", euDataType.dtDouble, 53, 3, this.ucZUNumber_TextChangedEvent);
            SetupField(this.ucPoint2, "ucPoint2", "Номер точки", euDataType.dtText, 29, 2, this.ucZUNumber_TextChangedEvent);
            SetupField(this.ucPoint1, "ucPoint1", "Номер метки", euDataType.dtText, 5, 1, this.ucZUNumber_TextChangedEvent);
            // 
            // frmEditCarPositionDelta
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(442, 218);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmEditCarPositionDelta";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
