using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace garveRo
{
    /// <summary>
    /// Файл растра, его смещение DX, DY в пикселях и поворот Angle в градусах.
    /// </summary>
    public class _formEditRastr : Form
    {
        public CheckBox cbEasy;
        private Label lblFile;
        private TextBox txtFile;
        private Button btnFile;
        private Label lblDX;
        private TextBox txtDX;
        private Label lblDY;
        private TextBox txtDY;
        private Label lblAngle;
        private TextBox txtAngle;
        private Button btnOk;
        private Button btnCancel;
        private OpenFileDialog openFileDlg;
        private IContainer components = null;

        public _ctrlMap CurrentMap;

        public _formEditRastr()
        {
            this.InitializeComponent();
        }

        public bool Easy { get { return this.cbEasy.Checked; } set { this.cbEasy.Checked = value; } }

        public string File { get { return this.txtFile.Text; } set { this.txtFile.Text = value; } }

        public double DX { get { return ToDouble(this.txtDX.Text); } set { this.txtDX.Text = value.ToString(CultureInfo.InvariantCulture); } }

        public double DY { get { return ToDouble(this.txtDY.Text); } set { this.txtDY.Text = value.ToString(CultureInfo.InvariantCulture); } }

        public double Angle { get { return ToDouble(this.txtAngle.Text); } set { this.txtAngle.Text = value.ToString(CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Turns commas into dots before invariant parsing, so either separator works: "12,5" gives
        /// 12.5, while empty or non-numeric text such as "abc" gives 0 instead of an error.
        /// </summary>
        private static double ToDouble(string s)
        {
            double d;
            return double.TryParse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>
        /// Only a confirmed file choice replaces the path; cancelling keeps whatever was typed.
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            if (this.openFileDlg.ShowDialog() == DialogResult.OK)
                this.txtFile.Text = this.openFileDlg.FileName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbEasy = new CheckBox();
            this.lblFile = new Label();
            this.txtFile = new TextBox();
            this.btnFile = new Button();
            this.lblDX = new Label();
            this.txtDX = new TextBox();
            this.lblDY = new Label();
            this.txtDY = new TextBox();
            this.lblAngle = new Label();
            this.txtAngle = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.openFileDlg = new OpenFileDialog();
            this.SuspendLayout();
            this.lblFile.Location = new Point(12, 15);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(70, 13);
            this.lblFile.Text = "Файл";
            this.txtFile.Location = new Point(88, 12);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(220, 20);
            this.txtFile.TabIndex = 0;
            this.btnFile.Location = new Point(314, 10);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new Size(28, 23);
            this.btnFile.TabIndex = 1;
            this.btnFile.Text = "...";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new EventHandler(this.btnFile_Click);
            this.lblDX.Location = new Point(12, 41);
            this.lblDX.Name = "lblDX";
            this.lblDX.Size = new Size(70, 13);
            this.lblDX.Text = "Смещение X";
            this.txtDX.Location = new Point(88, 38);
            this.txtDX.Name = "txtDX";
            this.txtDX.Size = new Size(80, 20);
            this.txtDX.TabIndex = 2;
            this.lblDY.Location = new Point(12, 67);
            this.lblDY.Name = "lblDY";
            this.lblDY.Size = new Size(70, 13);
            this.lblDY.Text = "Смещение Y";
            this.txtDY.Location = new Point(88, 64);
            this.txtDY.Name = "txtDY";
            this.txtDY.Size = new Size(80, 20);
            this.txtDY.TabIndex = 3;
            this.lblAngle.Location = new Point(12, 93);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new Size(70, 13);
            this.lblAngle.Text = "Поворот, °";
            this.txtAngle.Location = new Point(88, 90);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Size = new Size(80, 20);
            this.txtAngle.TabIndex = 4;
            this.txtAngle.Text = "0";
            this.cbEasy.Location = new Point(88, 116);
            this.cbEasy.Name = "cbEasy";
            this.cbEasy.Size = new Size(220, 17);
            this.cbEasy.TabIndex = 5;
            this.cbEasy.Text = "Растр без привязки";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(186, 142);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "ОК";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(267, 142);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.openFileDlg.Filter = "Изображения|*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.gif|Все файлы|*.*";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(354, 177);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.lblDX);
            this.Controls.Add(this.txtDX);
            this.Controls.Add(this.lblDY);
            this.Controls.Add(this.txtDY);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.txtAngle);
            this.Controls.Add(this.cbEasy);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormEditRastr";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Растр";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
