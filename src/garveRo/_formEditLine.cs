/*
 * Dialog for editing a line's style and its label. Radio buttons choose solid, dotted or
 * invisible, a small panel holds the colour as its BackColor, and a text box holds the label text
 * with its font and a flip flag. Callers set the public properties, show the dialog, then read
 * them back, and LPen turns the colour and type into a drawing pen. _font is kept in step with the
 * text box by the font button, the size spinner and LabelFont. Delete clears the name and closes
 * with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garveRo
{
    public class _formEditLine : Form
    {
        private Font _font = null;
        private GroupBox groupBox2;
        private TextBox tbName;
        private Button btnOk;
        private Button btnCancel;
        private NumericUpDown nSizeFont;
        private Label label1;
        private ColorDialog colorDialog;
        private Button btnDel;
        private FontDialog fontDialog;
        private Button btnFont;
        private RadioButton rbSolid;
        private RadioButton rbDat;
        public GroupBox gbPoint;
        private Button button1;
        private Panel pLineColor;
        private RadioButton rbInvisible;
        private CheckBox cbDown;
        private IContainer components = null;

        public _formEditLine()
        {
            this.InitializeComponent();
            // Replaces the designer font; the spinner shows its size cast to a whole number.
            this._font = new Font("Microsoft Sans Serif", 8f);
            this.nSizeFont.Value = (Decimal)(int)this._font.Size;
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog.ShowDialog() != DialogResult.OK)
                return;
            // Unlike the LabelFont setter, this path leaves nSizeFont at its previous value, so
            // the spinner can disagree with _font.Size.
            this._font = this.fontDialog.Font;
            this.tbName.Font = this._font;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Deletion reaches the caller as OK with an empty name, not as a separate result;
            // setting DialogResult closes a modal form.
            this.tbName.Text = string.Empty;
            this.DialogResult = DialogResult.OK;
        }

        private void nSizeFont_ValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the font at the spinner size with the current family and style, and goes
            // through LabelFont so the text box is updated too.
            this.LabelFont = new Font(this._font.Name, (float)this.nSizeFont.Value, this._font.Style, GraphicsUnit.Point, (byte)204);
        }

        public string Lname
        {
            get
            {
                return this.tbName.Text;
            }
            set
            {
                this.tbName.Text = value;
            }
        }

        public grLineType LLineType
        {
            get
            {
                // Falls back to ltSolid when no radio button is checked.
                grLineType grLineType = grLineType.ltSolid;
                if (this.rbSolid.Checked)
                    grLineType = grLineType.ltSolid;
                if (this.rbDat.Checked)
                    grLineType = grLineType.ltDot;
                if (this.rbInvisible.Checked)
                    grLineType = grLineType.ltInvisible;
                return grLineType;
            }
            set
            {
                // Any other value leaves the current radio selection as it is.
                switch (value)
                {
                    case grLineType.ltSolid:
                        this.rbSolid.Checked = true;
                        break;
                    case grLineType.ltInvisible:
                        this.rbInvisible.Checked = true;
                        break;
                    case grLineType.ltDot:
                        this.rbDat.Checked = true;
                        break;
                }
            }
        }

        public Color LLineColor
        {
            get
            {
                return this.pLineColor.BackColor;
            }
            set
            {
                this.pLineColor.BackColor = value;
            }
        }

        public Pen LPen
        {
            get
            {
                // A new Pen is built on every read and belongs to the caller; the white brush
                // colour is overwritten at once by LLineColor.
                var pen = new Pen(Brushes.White) { Color = this.LLineColor };
                // Dashes of 8 and gaps of 4, in units of the pen width; ltInvisible gets the same
                // solid pen as ltSolid.
                if (this.LLineType == grLineType.ltDot)
                    pen.DashPattern = new float[2] { 8f, 4f };
                return pen;
            }
        }

        public Font LabelFont
        {
            get
            {
                return this._font;
            }
            set
            {
                this._font = value;
                this.tbName.Font = this._font;
                // The cast truncates, and setting the spinner can fire nSizeFont_ValueChanged: a
                // 9.75 pt font puts 9 in the spinner, which then replaces _font with a 9 pt copy;
                // that nested set writes 9 again and stops. Sizes outside the spinner range of 1
                // to 100 throw.
                this.nSizeFont.Value = (Decimal)(int)this._font.Size;
            }
        }

        public bool IsDown
        {
            get
            {
                return this.cbDown.Checked;
            }
            set
            {
                this.cbDown.Checked = value;
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            if (this.colorDialog.ShowDialog() != DialogResult.OK)
                return;
            // The colour lives only in the swatch's BackColor, from which LLineColor and LPen read
            // it.
            this.pLineColor.BackColor = this.colorDialog.Color;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox2 = new GroupBox();
            this.btnFont = new Button();
            this.label1 = new Label();
            this.nSizeFont = new NumericUpDown();
            this.tbName = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.colorDialog = new ColorDialog();
            this.btnDel = new Button();
            this.fontDialog = new FontDialog();
            this.rbSolid = new RadioButton();
            this.rbDat = new RadioButton();
            this.gbPoint = new GroupBox();
            this.rbInvisible = new RadioButton();
            this.button1 = new Button();
            this.pLineColor = new Panel();
            this.cbDown = new CheckBox();
            this.groupBox2.SuspendLayout();
            this.nSizeFont.BeginInit();
            this.gbPoint.SuspendLayout();
            this.SuspendLayout();
            this.groupBox2.Controls.Add((Control)this.cbDown);
            this.groupBox2.Controls.Add((Control)this.btnFont);
            this.groupBox2.Controls.Add((Control)this.label1);
            this.groupBox2.Controls.Add((Control)this.nSizeFont);
            this.groupBox2.Controls.Add((Control)this.tbName);
            this.groupBox2.Location = new System.Drawing.Point(119, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(154, 152);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Текст";
            this.btnFont.Location = new System.Drawing.Point(9, 112);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(139, 21);
            this.btnFont.TabIndex = 6;
            this.btnFont.Text = "Шрифт";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new EventHandler(this.btnFont_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Размер шрифта";
            this.nSizeFont.Location = new System.Drawing.Point(95, 86);
            this.nSizeFont.Minimum = new Decimal(new int[4] { 1, 0, 0, 0 });
            this.nSizeFont.Name = "nSizeFont";
            this.nSizeFont.Size = new System.Drawing.Size(53, 20);
            this.nSizeFont.TabIndex = 4;
            this.nSizeFont.Value = new Decimal(new int[4] { 8, 0, 0, 0 });
            this.nSizeFont.ValueChanged += new EventHandler(this.nSizeFont_ValueChanged);
            this.tbName.Location = new System.Drawing.Point(6, 19);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(142, 20);
            this.tbName.TabIndex = 0;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(117, 170);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Сохранить";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(198, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnDel.Location = new System.Drawing.Point(12, 170);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "Удалить";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.fontDialog.ShowEffects = false;
            this.rbSolid.AutoSize = true;
            this.rbSolid.Location = new System.Drawing.Point(6, 19);
            this.rbSolid.Name = "rbSolid";
            this.rbSolid.Size = new System.Drawing.Size(76, 17);
            this.rbSolid.TabIndex = 0;
            this.rbSolid.TabStop = true;
            this.rbSolid.Text = "Сплошная";
            this.rbSolid.UseVisualStyleBackColor = true;
            this.rbDat.AutoSize = true;
            this.rbDat.Location = new System.Drawing.Point(6, 39);
            this.rbDat.Name = "rbDat";
            this.rbDat.Size = new System.Drawing.Size(94, 17);
            this.rbDat.TabIndex = 3;
            this.rbDat.TabStop = true;
            this.rbDat.Text = "Прерывистая";
            this.rbDat.UseVisualStyleBackColor = true;
            this.gbPoint.Controls.Add((Control)this.rbInvisible);
            this.gbPoint.Controls.Add((Control)this.button1);
            this.gbPoint.Controls.Add((Control)this.pLineColor);
            this.gbPoint.Controls.Add((Control)this.rbDat);
            this.gbPoint.Controls.Add((Control)this.rbSolid);
            this.gbPoint.Location = new System.Drawing.Point(12, 12);
            this.gbPoint.Name = "gbPoint";
            this.gbPoint.Size = new System.Drawing.Size(107, 152);
            this.gbPoint.TabIndex = 0;
            this.gbPoint.TabStop = false;
            this.gbPoint.Text = "Тип линии";
            this.rbInvisible.AutoSize = true;
            this.rbInvisible.Location = new System.Drawing.Point(6, 60);
            this.rbInvisible.Name = "rbInvisible";
            this.rbInvisible.Size = new System.Drawing.Size(83, 17);
            this.rbInvisible.TabIndex = 7;
            this.rbInvisible.TabStop = true;
            this.rbInvisible.Text = "Невидимая";
            this.rbInvisible.UseVisualStyleBackColor = true;
            this.button1.BackColor = Color.Transparent;
            this.button1.Location = new System.Drawing.Point(25, 83);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(53, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Цвет";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            this.pLineColor.BackColor = Color.Black;
            this.pLineColor.BorderStyle = BorderStyle.FixedSingle;
            this.pLineColor.Location = new System.Drawing.Point(6, 85);
            this.pLineColor.Name = "pLineColor";
            this.pLineColor.Size = new System.Drawing.Size(13, 13);
            this.pLineColor.TabIndex = 5;
            this.cbDown.AutoSize = true;
            this.cbDown.Location = new System.Drawing.Point(9, 60);
            this.cbDown.Name = "cbDown";
            this.cbDown.Size = new System.Drawing.Size(137, 17);
            this.cbDown.TabIndex = 7;
            this.cbDown.Text = "Перевернуть надпись";
            this.cbDown.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 205);
            this.Controls.Add((Control)this.groupBox2);
            this.Controls.Add((Control)this.btnDel);
            this.Controls.Add((Control)this.btnCancel);
            this.Controls.Add((Control)this.btnOk);
            this.Controls.Add((Control)this.gbPoint);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fLineEdit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Изменение линии";
            this.TopMost = true;
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.nSizeFont.EndInit();
            this.gbPoint.ResumeLayout(false);
            this.gbPoint.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
