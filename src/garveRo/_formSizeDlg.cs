/*
 * Asks for a custom sheet size in centimetres with two spinners limited to 1–200 and starting at
 * 18 by 17. Enter and Escape work as OK and Cancel. WidthSize and HeightSize read the spinners as
 * whole numbers, so a caller reads them after ShowDialog returns OK.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace garveRo
{
    /// <summary>
    /// Размер листа произвольного формата в сантиметрах.
    /// </summary>
    public class _formSizeDlg : Form
    {
        private Label lblWidth;
        private Label lblHeight;
        private NumericUpDown numWidth;
        private NumericUpDown numHeight;
        private Button btnOk;
        private Button btnCancel;
        private IContainer components = null;

        public _formSizeDlg()
        {
            this.InitializeComponent();
        }

        public int WidthSize { get { return (int)this.numWidth.Value; } }

        public int HeightSize { get { return (int)this.numHeight.Value; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblWidth = new Label();
            this.lblHeight = new Label();
            this.numWidth = new NumericUpDown();
            this.numHeight = new NumericUpDown();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)this.numWidth).BeginInit();
            ((ISupportInitialize)this.numHeight).BeginInit();
            this.SuspendLayout();
            this.lblWidth.Location = new System.Drawing.Point(12, 14);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(90, 13);
            this.lblWidth.Text = "Ширина, см";
            this.lblHeight.Location = new System.Drawing.Point(12, 40);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(90, 13);
            this.lblHeight.Text = "Высота, см";
            this.numWidth.Location = new System.Drawing.Point(108, 12);
            this.numWidth.Minimum = 1;
            this.numWidth.Maximum = 200;
            this.numWidth.Value = 18;
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(70, 20);
            this.numWidth.TabIndex = 0;
            this.numHeight.Location = new System.Drawing.Point(108, 38);
            this.numHeight.Minimum = 1;
            this.numHeight.Maximum = 200;
            this.numHeight.Value = 17;
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(70, 20);
            this.numHeight.TabIndex = 1;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(22, 70);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "ОК";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(103, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 104);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.numHeight);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormSize";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Размер листа";
            this.TopMost = true;
            ((ISupportInitialize)this.numWidth).EndInit();
            ((ISupportInitialize)this.numHeight).EndInit();
            this.ResumeLayout(false);
        }
    }
}
