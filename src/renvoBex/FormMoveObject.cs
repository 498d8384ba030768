/*
 * Shows a small dialog for moving or copying objects, with copying selected by default. The caller
 * reads rbMove or rbCopy and the three values after OK: the direction angle, the distance and the
 * rotation.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace renvoBex
{
    /// <summary>
    /// Перенос или копирование объектов: смещение на расстояние по направлению и поворот.
    /// </summary>
    public class FormMoveObject : Form
    {
        public RadioButton rbMove;
        public RadioButton rbCopy;
        public NumericUpDown vlAngle;
        public NumericUpDown vlDistance;
        public NumericUpDown vlRotateAngle;
        private Label lblAngle;
        private Label lblDistance;
        private Label lblRotateAngle;
        private Button btnOk;
        private Button btnCancel;
        private IContainer components = null;

        public FormMoveObject()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the position, the given width, a fixed height of 20, the name and the tab index;
        /// all labels share tab index 9.
        /// </summary>
        private static void Place(Control c, int x, int y, int w, string name, int tab)
        {
            c.Location = new System.Drawing.Point(x, y);
            c.Size = new System.Drawing.Size(w, 20);
            c.Name = name;
            c.TabIndex = tab;
        }

        /// <summary>
        /// Direction ranges from 0 to 360 and distance from 0 to 100000, using the default minimum
        /// 0. Rotation ranges from -360 to 360. All three have two decimals.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbMove = new RadioButton();
            this.rbCopy = new RadioButton();
            this.vlAngle = new NumericUpDown();
            this.vlDistance = new NumericUpDown();
            this.vlRotateAngle = new NumericUpDown();
            this.lblAngle = new Label();
            this.lblDistance = new Label();
            this.lblRotateAngle = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)this.vlAngle).BeginInit();
            ((ISupportInitialize)this.vlDistance).BeginInit();
            ((ISupportInitialize)this.vlRotateAngle).BeginInit();
            this.SuspendLayout();
            Place(this.rbMove, 12, 10, 110, "rbMove", 0);
            this.rbMove.Text = "Перенести";
            Place(this.rbCopy, 128, 10, 110, "rbCopy", 1);
            this.rbCopy.Checked = true;
            this.rbCopy.Text = "Копировать";
            Place(this.lblAngle, 12, 42, 130, "lblAngle", 9);
            this.lblAngle.Text = "Направление, °";
            Place(this.vlAngle, 148, 40, 90, "vlAngle", 2);
            this.vlAngle.DecimalPlaces = 2;
            this.vlAngle.Maximum = 360;
            Place(this.lblDistance, 12, 68, 130, "lblDistance", 9);
            this.lblDistance.Text = "Расстояние, м";
            Place(this.vlDistance, 148, 66, 90, "vlDistance", 3);
            this.vlDistance.DecimalPlaces = 2;
            this.vlDistance.Maximum = 100000;
            Place(this.lblRotateAngle, 12, 94, 130, "lblRotateAngle", 9);
            this.lblRotateAngle.Text = "Поворот, °";
            Place(this.vlRotateAngle, 148, 92, 90, "vlRotateAngle", 4);
            this.vlRotateAngle.DecimalPlaces = 2;
            this.vlRotateAngle.Minimum = -360;
            this.vlRotateAngle.Maximum = 360;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(82, 126);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "ОК";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(163, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Отмена";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 160);
            this.Controls.AddRange(new Control[] { this.rbMove, this.rbCopy, this.lblAngle, this.vlAngle, this.lblDistance, this.vlDistance,
                this.lblRotateAngle, this.vlRotateAngle, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormMoveObject";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Перенос объектов";
            this.TopMost = true;
            ((ISupportInitialize)this.vlAngle).EndInit();
            ((ISupportInitialize)this.vlDistance).EndInit();
            ((ISupportInitialize)this.vlRotateAngle).EndInit();
            this.ResumeLayout(false);
        }
    }
}
