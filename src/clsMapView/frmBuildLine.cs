/*
 * A dialog that asks for a length and a turn angle, and after Init computes a new point continuing
 * a line from one of its ends. The host calls Init with the line's ends, shows the dialog, and
 * reads NewPoint when it returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace clsMapView
{
    /// <summary>
    /// Построение новой точки от конца линии: длина (м) и угол поворота (градусы, против часовой
    /// стрелки) от продолжения линии за этот конец.
    /// </summary>
    public class frmBuildLine : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private NumericUpDown nuLength;
        private Label label2;
        private NumericUpDown nuAngle;
        private Button btnOK;
        private Button btnCancel;

        private double _x0, _y0, _x1, _y1;

        public frmBuildLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// x0, y0 - конец, от которого строится точка; x1, y1 - другой конец линии.
        /// </summary>
        public void Init(double x0, double y0, double x1, double y1)
        {
            _x0 = x0;
            _y0 = y0;
            _x1 = x1;
            _y1 = y1;
        }

        // новая точка в координатах плана (1 м = 100)
        public PointD NewPoint
        {
            get
            {
                // Atan2 gives the direction from the far end toward the near end, so an angle of 0
                // extends the line straight on. Example: far end (0,0), near end (100,0), angle 90
                // and length 2 give a = pi/2, l = 200 and the point (100, 200).
                double a = Math.Atan2(_y0 - _y1, _x0 - _x1) + (double)nuAngle.Value * Math.PI / 180;
                double l = (double)nuLength.Value * 100;
                return new PointD(_x0 + l * Math.Cos(a), _y0 + l * Math.Sin(a));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.nuLength = new NumericUpDown();
            this.label2 = new Label();
            this.nuAngle = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nuLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Длина (м)";
            // 
            // nuLength
            // 
            this.nuLength.DecimalPlaces = 2;
            this.nuLength.Location = new Point(110, 13);
            this.nuLength.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.nuLength.Name = "nuLength";
            this.nuLength.Size = new Size(90, 20);
            this.nuLength.TabIndex = 0;
            this.nuLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Угол (град)";
            // 
            // nuAngle
            // 
            this.nuAngle.DecimalPlaces = 2;
            this.nuAngle.Location = new Point(110, 41);
            this.nuAngle.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.nuAngle.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648 });
            this.nuAngle.Name = "nuAngle";
            this.nuAngle.Size = new Size(90, 20);
            this.nuAngle.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(44, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "ОК";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(125, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            // 
            // frmBuildLine
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(214, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nuLength);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nuAngle);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBuildLine";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Построить линию";
            ((System.ComponentModel.ISupportInitialize)(this.nuLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
