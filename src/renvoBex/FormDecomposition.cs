/*
 * Shows a fixed dialog that holds one buffer choice and two layer choices, and it computes nothing
 * itself. The caller reads the public radio buttons and vlBufferValue after the dialog returns OK.
 * Each radio is created inside its GroupBox, so WinForms lets only one radio per group be checked.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace renvoBex
{
    /// <summary>
    /// Раздел участков: буфер (выделенный объект, буфер заданной ширины или нарисованный),
    /// слой разделяемых участков и слой для частей. Подписи переключателей - имена слоев.
    /// </summary>
    public class FormDecomposition : Form
    {
        public RadioButton rbUseBuffer;
        public RadioButton rbSetBuffer;
        public RadioButton rbAddBuffer;
        /// <summary>
        /// Buffer width that goes with rbSetBuffer: it has two decimals, ranges from the default
        /// minimum 0 up to 10000, and starts at 1.
        /// </summary>
        public NumericUpDown vlBufferValue;
        public RadioButton rbZuForm;
        public RadioButton rbZuIsx;
        public RadioButton rbZuUch;
        public RadioButton rbCZUForm;
        public RadioButton rbCZUIsx;
        public RadioButton rbCZUUch;
        private GroupBox gbBuffer;
        private GroupBox gbLayer;
        private GroupBox gbLayerBuffer;
        private Button btnOk;
        private Button btnCancel;
        private IContainer components = null;

        public FormDecomposition()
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
        /// Puts a 200x18 radio at x 10 and the given y inside gb and adds it to gb, so gb decides
        /// which radios are mutually exclusive.
        /// </summary>
        private static RadioButton Radio(GroupBox gb, string name, string text, int y, bool check)
        {
            RadioButton rb = new RadioButton();
            rb.Location = new System.Drawing.Point(10, y);
            rb.Size = new System.Drawing.Size(200, 18);
            rb.Name = name;
            rb.Text = text;
            rb.Checked = check;
            gb.Controls.Add(rb);
            return rb;
        }

        private static GroupBox Group(string name, string text, int y, int h)
        {
            GroupBox gb = new GroupBox();
            gb.Location = new System.Drawing.Point(8, y);
            gb.Size = new System.Drawing.Size(260, h);
            gb.Name = name;
            gb.Text = text;
            return gb;
        }

        /// <summary>
        /// The groups stack at y 6, 108 and 194 with heights 98, 82 and 82, so the last one ends at
        /// 276 and the buttons at 284 sit just below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbBuffer = Group("gbBuffer", "Буфер", 6, 98);
            this.gbLayer = Group("gbLayer", "Слой разделяемых участков", 108, 82);
            this.gbLayerBuffer = Group("gbLayerBuffer", "Слой частей", 194, 82);
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.vlBufferValue = new NumericUpDown();
            ((ISupportInitialize)this.vlBufferValue).BeginInit();
            this.SuspendLayout();
            this.rbUseBuffer = Radio(this.gbBuffer, "rbUseBuffer", "Выделенный объект", 18, false);
            this.rbSetBuffer = Radio(this.gbBuffer, "rbSetBuffer", "Буфер шириной, м", 42, false);
            this.rbAddBuffer = Radio(this.gbBuffer, "rbAddBuffer", "Нарисовать буфер", 66, true);
            this.rbSetBuffer.Size = new System.Drawing.Size(130, 18);
            this.vlBufferValue.Location = new System.Drawing.Point(150, 41);
            this.vlBufferValue.Size = new System.Drawing.Size(90, 20);
            this.vlBufferValue.Name = "vlBufferValue";
            this.vlBufferValue.DecimalPlaces = 2;
            this.vlBufferValue.Maximum = 10000;
            this.vlBufferValue.Value = 1;
            this.gbBuffer.Controls.Add(this.vlBufferValue);
            this.rbZuForm = Radio(this.gbLayer, "rbZuForm", "ЗУ_формируемые", 18, true);
            this.rbZuIsx = Radio(this.gbLayer, "rbZuIsx", "ЗУ_исходные", 38, false);
            this.rbZuUch = Radio(this.gbLayer, "rbZuUch", "ЗУ_учтенные", 58, false);
            this.rbCZUForm = Radio(this.gbLayerBuffer, "rbCZUForm", "ЧЗУ_формируемые", 18, true);
            this.rbCZUIsx = Radio(this.gbLayerBuffer, "rbCZUIsx", "ЧЗУ_исходные", 38, false);
            this.rbCZUUch = Radio(this.gbLayerBuffer, "rbCZUUch", "ЧЗУ_учтенные", 58, false);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(112, 284);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "ОК";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(193, 284);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Отмена";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 316);
            this.Controls.AddRange(new Control[] { this.gbBuffer, this.gbLayer, this.gbLayerBuffer, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormDecomposition";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Раздел участков";
            this.TopMost = true;
            ((ISupportInitialize)this.vlBufferValue).EndInit();
            this.ResumeLayout(false);
        }
    }
}
