/*
 * A modal dialog that edits one point record: a text point number, X, Y and a numeric tolerance.
 * The caller calls Init with a record, or with null for a new one, shows it, and after an OK
 * result reads vNum_Point, vX, vY and vDelta straight from the controls. Each field's change event
 * runs CheckData, which keeps Save enabled only while all four fields report valid input.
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
    public class frmEditCarPositionPoint : Form
    {
        /// <summary>
        /// Запись (созданная или для редактирования)
        /// </summary>
        public kiCommonType.ALLCarPositionPoint Delta;

        private Panel panel1;
        private Button button2;
        private Button btSave;
        private ucText ucDelta;
        private Panel panel2;
        private ucText ucPoint;
        private ucText ucY;
        private ucText ucX;
        private IContainer components = null;

        public frmEditCarPositionPoint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация.
        /// </summary>
        /// <param name="delta">delta</param>
        /// <param name="tp">тип сравнения меток или точек</param>
        public void Init(kiCommonType.ALLCarPositionPoint delta, kiCommonType.CarPositionTypePoint tp)
        {
            // MarkersPoints switches the point field's caption to the marker caption; any other tp
            // keeps the point caption.
            ucPoint.ucTextLabel = (tp == kiCommonType.CarPositionTypePoint.MarkersPoints) ? "Номер метки" : "Номер точки";
            Delta = delta;
            // A null record is a new entry: the number is cleared and X, Y and the tolerance all
            // start at 0.
            if (Delta != null)
            {
                ucPoint.ucTextValue = delta.NUM_POINT;
                
                ucDelta.ucDoubleValue = delta.DELTA;
                ucX.ucDoubleValue = Delta.X;
                ucY.ucDoubleValue = Delta.Y;
            }
            else
            {
                ucPoint.ucTextValue = string.Empty;
                ucX.ucDoubleValue = 0;
                ucY.ucDoubleValue = 0;
                ucDelta.ucDoubleValue = 0;
            }
            // Disabled after loading, so Save stays off until the user edits a field and the
            // recheck passes.
            btSave.Enabled = false;
        }

        /// <summary>
        /// проверка
        /// </summary>
        void CheckData(bool bChanged)
        {
            bool bOK = true;
            // Requires all four GetOK checks to pass; for example, a valid number with empty X
            // still disables Save.
            bOK &= (ucPoint.GetOK() && ucDelta.GetOK() && ucX.GetOK() && ucY.GetOK());
            btSave.Enabled = bOK;
        }

        private void btSave_Click(object sender, EventArgs e)
        {

        }

        #region Properites

        /// <summary>
        /// номер путейского объекта
        /// </summary>
        public string vNum_Point { get { return ucPoint.ucTextValue; } }

        /// <summary>
        /// Сдвиг
        /// </summary>
        public double vDelta { get { return ucDelta.ucDoubleValue; } }
        /// <summary>
        /// X
        /// </summary>
        public double vX { get { return ucX.ucDoubleValue; } }
        /// <summary>
        /// Y
        /// </summary>
        public double vY { get { return ucY.ucDoubleValue; } }
        #endregion

        #region Событие - изменения и проверка заполнения
        private void ucZUNumber_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // All four fields share this handler, so every edit revalidates the whole form.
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
        /// Gives each field the same size, fonts, label width and blank defaults, then attaches
        /// handler. The values it sets are overwritten when Init loads or clears the fields.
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
        /// Docking runs from the last added control to the first. So panel1 (Bottom) docks before
        /// the Fill panel2, and in panel2 ucPoint, added last, takes the top, then ucX, ucY and
        /// ucDelta, matching tops 5, 29, 53 and 77 and tab indexes 0 to 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.button2 = new Button();
            this.btSave = new Button();
            this.panel2 = new Panel();
            this.ucDelta = new ucText();
            this.ucY = new ucText();
            this.ucX = new ucText();
            this.ucPoint = new ucText();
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
            this.panel2.Controls.Add(this.ucY);
            this.panel2.Controls.Add(this.ucX);
            this.panel2.Controls.Add(this.ucPoint);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(5);
            this.panel2.Size = new Size(442, 189);
            this.panel2.TabIndex = 0;
            // 
            // поля ввода
            // 
            SetupField(this.ucDelta, "ucDelta", "Погрешность", euDataType.dtDouble, 77, 3, this.ucZUNumber_TextChangedEvent);
            SetupField(this.ucY, "ucY", "Y", euDataType.dtDouble, 53, 2, this.ucZUNumber_TextChangedEvent);
            SetupField(this.ucX, "ucX", "X", euDataType.dtDouble, 29, 1, this.ucZUNumber_TextChangedEvent);
            SetupField(this.ucPoint, "ucPoint", "Номер точки", euDataType.dtText, 5, 0, this.ucZUNumber_TextChangedEvent);
            // 
            // frmEditCarPositionPoint
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(442, 218);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmEditCarPositionPoint";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
