/*
 * Provides a modal dialog that edits one grLine's endpoints, colour, width, type, length and
 * callout labels, and the "Lestnica" sizes. The caller runs Init with the line first, then shows
 * the form. When it closes, the caller reads one of three outcomes. If prDel is true, the delete
 * button was pressed and the line was left unchanged. If newLine is true, one of the build buttons
 * produced the segment tX1,tY1 → tX2,tY2. Otherwise the close button has already written every
 * control back into Line.
 */
namespace clsMapView
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmLineStyle : Form
    {
        private ComboBox cbLineType;
        private CheckBox cbDrawLengthRight;
        private CheckBox cbDrawLengthLeft;
        private TextBox tbLabelOtherRightY;
        private TextBox tbLabelOtherRightX;
        private CheckBox cbLabelOtherRightY;
        private CheckBox cbLabelOtherRightX;
        private TextBox tbLabelOtherRightXY;
        private CheckBox cbHeadDownRightY;
        private CheckBox cbHeadDownRightX;
        private CheckBox cbRightXY;
        private CheckBox cbRightY;
        private CheckBox cbRightX;
        private CheckBox cbHeadDownRightXY;
        private CheckBox cbLabelOtherRightXY;
        private TextBox tbLabelOtherLeftY;
        private TextBox tbLabelOtherLeftX;
        private CheckBox cbLabelOtherLeftY;
        private CheckBox cbLabelOtherLeftX;
        private TextBox tbLabelOtherLeftXY;
        private CheckBox cbHeadDownLeftY;
        private CheckBox cbHeadDownLeftX;
        private CheckBox cbLeftXY;
        private CheckBox cbLeftY;
        private CheckBox cbLeftX;
        private CheckBox cbHeadDownLeftXY;
        private CheckBox cbLabelOtherLeftXY;
        private Label label7;
        private GroupBox groupBox2;
        private NumericUpDown nuP2Y;
        private NumericUpDown nuP2X;
        private Label label3;
        private Label label4;
        private GroupBox groupBox1;
        private NumericUpDown nuP1Y;
        private NumericUpDown nuP1X;
        private Label label2;
        private Label label1;
        private Panel panel3;
        private Panel pColor;
        private Label label5;
        private ColorDialog dlgColor;
        private Label label6;
        private NumericUpDown nuWidth;
        private Button btnClose;
        /// <summary>
        /// The line being edited. It is set only by Init, and btnClose_Click writes to it directly,
        /// so the caller's object changes in place.
        /// </summary>
        public grLine Line = null;
        /// <summary>
        /// Set only by btnDel_Click. Init clears it, so the form can be reused for another line.
        /// </summary>
        public bool prDel = false;
        private Button btnDel;
        private NumericUpDown nuHeightLabelLeftXY;
        private NumericUpDown nuHeightLabelRightY;
        private NumericUpDown nuHeightLabelRightX;
        private Label label10;
        private Label label11;
        private Label label12;
        private NumericUpDown nuHeightLabelRightXY;
        /// <summary>
        /// Start and end of a segment built by frmBuildLine. These are meaningful only when newLine
        /// is true, and Init does not reset them.
        /// </summary>
        public double tX1 = 0.0;
        public double tX2 = 0.0;
        public double tY1 = 0.0;
        public double tY2 = 0.0;
        /// <summary>
        /// True when a build button closed the form. In that case no control values are copied back
        /// into Line.
        /// </summary>
        public bool newLine = false;
        private Button btnBuild;
        private Button button1;
        private NumericUpDown nuHeightLabelLeftY;
        private NumericUpDown nuHeightLabelLeftX;
        private Label label9;
        private Label label8;
        private GroupBox gbLestnica;
        private Label label14;
        private NumericUpDown nuLestnicaWidth;
        private Label label13;
        private NumericUpDown nuLestnicaLength;
        private Panel panel1;
        private Panel panel2;
        private GroupBox gbLabel;
        private System.ComponentModel.IContainer components = null;

        public frmLineStyle()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads every control from _Line and resets the outcome flags. Setting a NumericUpDown
        /// Value outside its Minimum..Maximum throws ArgumentOutOfRangeException, so out-of-range
        /// line coordinates or sizes fail here. The del argument only controls whether the delete
        /// button is shown.
        /// </summary>
        public void Init(grLine _Line, bool del)
        {
            this.newLine = false;
            this.btnDel.Visible = del;
            this.prDel = false;
            this.Line = _Line;
            this.nuP1X.Value = Convert.ToDecimal(this.Line.bX1);
            this.nuP2X.Value = Convert.ToDecimal(this.Line.bX2);
            this.nuP1Y.Value = Convert.ToDecimal(this.Line.bY1);
            this.nuP2Y.Value = Convert.ToDecimal(this.Line.bY2);
            this.pColor.BackColor = this.Line.Color;
            this.nuWidth.Value = Convert.ToDecimal(this.Line.Width);
            // The enum value is used as a list index, so the item order in cbLineType must match
            // grLineType's numeric values. A value of 11 or more throws, because there are 11
            // items.
            this.cbLineType.SelectedIndex = (int) this.Line._lineType;
            this.cbDrawLengthLeft.Checked = this.Line.DrawLengthLeft;
            this.cbDrawLengthRight.Checked = this.Line.DrawLengthRight;
            this.cbLabelOtherLeftXY.Checked = this.Line.LabelOtherLeftXY;
            this.tbLabelOtherLeftXY.Text = this.Line.LabelTextLeftXY;
            this.nuHeightLabelLeftXY.Value = this.Line.HeightLabelLeftXY;
            this.cbHeadDownLeftXY.Checked = this.Line.HeadDownLeftXY;
            // Both XY checkboxes start checked whatever the line holds. Their values are written
            // back to XYOnlyLeft and XYOnlyRight on close.
            this.cbLeftXY.Checked = true;
            this.cbLabelOtherLeftX.Checked = this.Line.LabelOtherLeftX;
            this.tbLabelOtherLeftX.Text = this.Line.LabelTextLeftX;
            this.nuHeightLabelLeftX.Value = this.Line.HeightLabelLeftX;
            this.cbHeadDownLeftX.Checked = this.Line.HeadDownLeftX;
            this.cbLeftX.Checked = this.Line.XOnlyLeft;
            this.cbLabelOtherLeftY.Checked = this.Line.LabelOtherLeftY;
            this.tbLabelOtherLeftY.Text = this.Line.LabelTextLeftY;
            this.nuHeightLabelLeftY.Value = this.Line.HeightLabelLeftY;
            this.cbHeadDownLeftY.Checked = this.Line.HeadDownLeftY;
            this.cbLeftY.Checked = this.Line.YOnlyLeft;
            this.cbLabelOtherRightXY.Checked = this.Line.LabelOtherRightXY;
            this.tbLabelOtherRightXY.Text = this.Line.LabelTextRightXY;
            this.nuHeightLabelRightXY.Value = this.Line.HeightLabelRightXY;
            this.cbHeadDownRightXY.Checked = this.Line.HeadDownRightXY;
            this.cbRightXY.Checked = true;
            this.cbLabelOtherRightX.Checked = this.Line.LabelOtherRightX;
            this.tbLabelOtherRightX.Text = this.Line.LabelTextRightX;
            this.nuHeightLabelRightX.Value = this.Line.HeightLabelRightX;
            this.cbHeadDownRightX.Checked = this.Line.HeadDownRightX;
            this.cbRightX.Checked = this.Line.XOnlyRight;
            this.cbLabelOtherRightY.Checked = this.Line.LabelOtherRightY;
            this.tbLabelOtherRightY.Text = this.Line.LabelTextRightY;
            this.nuHeightLabelRightY.Value = this.Line.HeightLabelRightY;
            this.cbHeadDownRightY.Checked = this.Line.HeadDownRightY;
            this.cbRightY.Checked = this.Line.YOnlyRight;
            // Lestnica sizes are stored as integer hundredths, so a stored 150 shows as 1.50.
            this.nuLestnicaLength.Value = Convert.ToDecimal(this.Line.LestnicaHeight) / 100M;
            this.nuLestnicaWidth.Value = Convert.ToDecimal(this.Line.LestnicaWidth) / 100M;
        }

        private void pColor_Click(object sender, EventArgs e)
        {
            // Only an OK result changes the swatch. The chosen colour reaches Line when
            // btnClose_Click reads pColor.BackColor.
            if (this.dlgColor.ShowDialog() == DialogResult.OK)
            {
                this.pColor.BackColor = this.dlgColor.Color;
            }
        }

        /// <summary>
        /// Builds a new segment starting at the end point. Point 2 is passed first and point 1
        /// second to frmBuildLine.Init.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            frmBuildLine line = new frmBuildLine();
            line.Init((double) this.nuP2X.Value, (double) this.nuP2Y.Value, (double) this.nuP1X.Value, (double) this.nuP1Y.Value);
            if (line.ShowDialog() == DialogResult.OK)
            {
                // Setting DialogResult closes this form, but no edits are copied into Line. The
                // caller must act on newLine and the t fields.
                this.newLine = true;
                this.tX1 = (double) this.nuP2X.Value;
                this.tY1 = (double) this.nuP2Y.Value;
                this.tX2 = line.NewPoint.X;
                this.tY2 = line.NewPoint.Y;
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Copies every control back into Line in the same field pairs Init reads. The button's
        /// DialogResult of OK then closes the form after this handler returns.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Line.bX1 = Convert.ToDouble(this.nuP1X.Value);
            this.Line.bX2 = Convert.ToDouble(this.nuP2X.Value);
            this.Line.bY1 = Convert.ToDouble(this.nuP1Y.Value);
            this.Line.bY2 = Convert.ToDouble(this.nuP2Y.Value);
            // A SelectedIndex of i becomes grLineType value i. With no selection the index is -1,
            // and that value is stored as it is.
            this.Line.LineType = (grLineType) this.cbLineType.SelectedIndex;
            this.Line.Color = this.pColor.BackColor;
            this.Line.Width = Convert.ToSingle(this.nuWidth.Value);
            this.Line.DrawLengthLeft = this.cbDrawLengthLeft.Checked;
            this.Line.DrawLengthRight = this.cbDrawLengthRight.Checked;
            this.Line.LabelOtherLeftXY = this.cbLabelOtherLeftXY.Checked;
            this.Line.LabelTextLeftXY = this.tbLabelOtherLeftXY.Text;
            // The height values are cast to int. The pickers show no decimals, so nothing is lost.
            this.Line.HeightLabelLeftXY = (int) this.nuHeightLabelLeftXY.Value;
            this.Line.HeadDownLeftXY = this.cbHeadDownLeftXY.Checked;
            this.Line.XYOnlyLeft = this.cbLeftXY.Checked;
            this.Line.LabelOtherLeftX = this.cbLabelOtherLeftX.Checked;
            this.Line.LabelTextLeftX = this.tbLabelOtherLeftX.Text;
            this.Line.HeightLabelLeftX = (int) this.nuHeightLabelLeftX.Value;
            this.Line.HeadDownLeftX = this.cbHeadDownLeftX.Checked;
            this.Line.XOnlyLeft = this.cbLeftX.Checked;
            this.Line.LabelOtherLeftY = this.cbLabelOtherLeftY.Checked;
            this.Line.LabelTextLeftY = this.tbLabelOtherLeftY.Text;
            this.Line.HeightLabelLeftY = (int) this.nuHeightLabelLeftY.Value;
            this.Line.HeadDownLeftY = this.cbHeadDownLeftY.Checked;
            this.Line.YOnlyLeft = this.cbLeftY.Checked;
            this.Line.LabelOtherRightXY = this.cbLabelOtherRightXY.Checked;
            this.Line.LabelTextRightXY = this.tbLabelOtherRightXY.Text;
            this.Line.HeightLabelRightXY = (int) this.nuHeightLabelRightXY.Value;
            this.Line.HeadDownRightXY = this.cbHeadDownRightXY.Checked;
            this.Line.XYOnlyRight = this.cbRightXY.Checked;
            this.Line.LabelOtherRightX = this.cbLabelOtherRightX.Checked;
            this.Line.LabelTextRightX = this.tbLabelOtherRightX.Text;
            this.Line.HeightLabelRightX = (int) this.nuHeightLabelRightX.Value;
            this.Line.HeadDownRightX = this.cbHeadDownRightX.Checked;
            this.Line.XOnlyRight = this.cbRightX.Checked;
            this.Line.LabelOtherRightY = this.cbLabelOtherRightY.Checked;
            this.Line.LabelTextRightY = this.tbLabelOtherRightY.Text;
            this.Line.HeightLabelRightY = (int) this.nuHeightLabelRightY.Value;
            this.Line.HeadDownRightY = this.cbHeadDownRightY.Checked;
            this.Line.YOnlyRight = this.cbRightY.Checked;
            // The value times 100 is truncated to an int. For example, 1.25 becomes 125, which
            // Init shows again as 1.25.
            this.Line.LestnicaWidth = (int) (this.nuLestnicaWidth.Value * 100M);
            this.Line.LestnicaHeight = (int) (this.nuLestnicaLength.Value * 100M);
        }

        /// <summary>
        /// The button also has DialogResult OK, so the form closes right after this sets the flag.
        /// Line is not updated on this path.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            this.prDel = true;
        }

        /// <summary>
        /// Mirrors btnBuild_Click, but the segment starts at point 1 and point 2 is passed as the
        /// second point.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmBuildLine line = new frmBuildLine();
            line.Init((double) this.nuP1X.Value, (double) this.nuP1Y.Value, (double) this.nuP2X.Value, (double) this.nuP2Y.Value);
            if (line.ShowDialog() == DialogResult.OK)
            {
                this.newLine = true;
                this.tX1 = (double) this.nuP1X.Value;
                this.tY1 = (double) this.nuP1Y.Value;
                this.tX2 = line.NewPoint.X;
                this.tY2 = line.NewPoint.Y;
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Releases the designer component container only when disposing is true and the container
        /// exists, then lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The close and delete buttons sit in a bottom-docked panel, and the
        /// remaining groups are top-docked in a fill panel. The left X and Y rows are created
        /// hidden, while their right-side counterparts stay visible. The coordinate pickers allow
        /// 10 decimal places and the width picker allows 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnDel = new Button();
            this.btnClose = new Button();
            this.panel2 = new Panel();
            this.gbLestnica = new GroupBox();
            this.label14 = new Label();
            this.nuLestnicaWidth = new NumericUpDown();
            this.label13 = new Label();
            this.nuLestnicaLength = new NumericUpDown();
            this.gbLabel = new GroupBox();
            this.nuHeightLabelRightY = new NumericUpDown();
            this.nuHeightLabelRightX = new NumericUpDown();
            this.label10 = new Label();
            this.label11 = new Label();
            this.tbLabelOtherRightY = new TextBox();
            this.tbLabelOtherRightX = new TextBox();
            this.cbLabelOtherRightY = new CheckBox();
            this.cbLabelOtherRightX = new CheckBox();
            this.tbLabelOtherRightXY = new TextBox();
            this.cbHeadDownRightY = new CheckBox();
            this.cbHeadDownRightX = new CheckBox();
            this.cbRightXY = new CheckBox();
            this.cbRightY = new CheckBox();
            this.cbRightX = new CheckBox();
            this.cbHeadDownRightXY = new CheckBox();
            this.cbLabelOtherRightXY = new CheckBox();
            this.label12 = new Label();
            this.nuHeightLabelRightXY = new NumericUpDown();
            this.nuHeightLabelLeftY = new NumericUpDown();
            this.nuHeightLabelLeftX = new NumericUpDown();
            this.label9 = new Label();
            this.label8 = new Label();
            this.tbLabelOtherLeftY = new TextBox();
            this.tbLabelOtherLeftX = new TextBox();
            this.cbLabelOtherLeftY = new CheckBox();
            this.cbLabelOtherLeftX = new CheckBox();
            this.tbLabelOtherLeftXY = new TextBox();
            this.cbHeadDownLeftY = new CheckBox();
            this.cbHeadDownLeftX = new CheckBox();
            this.cbLeftXY = new CheckBox();
            this.cbLeftY = new CheckBox();
            this.cbLeftX = new CheckBox();
            this.cbDrawLengthRight = new CheckBox();
            this.cbDrawLengthLeft = new CheckBox();
            this.cbHeadDownLeftXY = new CheckBox();
            this.cbLabelOtherLeftXY = new CheckBox();
            this.label7 = new Label();
            this.nuHeightLabelLeftXY = new NumericUpDown();
            this.panel3 = new Panel();
            this.cbLineType = new ComboBox();
            this.label6 = new Label();
            this.nuWidth = new NumericUpDown();
            this.pColor = new Panel();
            this.label5 = new Label();
            this.groupBox2 = new GroupBox();
            this.btnBuild = new Button();
            this.nuP2Y = new NumericUpDown();
            this.nuP2X = new NumericUpDown();
            this.label3 = new Label();
            this.label4 = new Label();
            this.groupBox1 = new GroupBox();
            this.button1 = new Button();
            this.nuP1Y = new NumericUpDown();
            this.nuP1X = new NumericUpDown();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dlgColor = new ColorDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbLestnica.SuspendLayout();
            this.nuLestnicaWidth.BeginInit();
            this.nuLestnicaLength.BeginInit();
            this.gbLabel.SuspendLayout();
            this.nuHeightLabelRightY.BeginInit();
            this.nuHeightLabelRightX.BeginInit();
            this.nuHeightLabelRightXY.BeginInit();
            this.nuHeightLabelLeftY.BeginInit();
            this.nuHeightLabelLeftX.BeginInit();
            this.nuHeightLabelLeftXY.BeginInit();
            this.panel3.SuspendLayout();
            this.nuWidth.BeginInit();
            this.groupBox2.SuspendLayout();
            this.nuP2Y.BeginInit();
            this.nuP2X.BeginInit();
            this.groupBox1.SuspendLayout();
            this.nuP1Y.BeginInit();
            this.nuP1X.BeginInit();
            base.SuspendLayout();
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x108);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1c3, 0x23);
            this.panel1.TabIndex = 0;
            this.btnDel.DialogResult = DialogResult.OK;
            this.btnDel.Location = new Point(3, 5);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(0x4b, 0x17);
            this.btnDel.TabIndex = 1;
            this.btnDel.Text = "Удалить";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(0x173, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x4b, 0x17);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.panel2.Controls.Add(this.gbLestnica);
            this.panel2.Controls.Add(this.gbLabel);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x1c3, 0x108);
            this.panel2.TabIndex = 1;
            this.gbLestnica.Controls.Add(this.label14);
            this.gbLestnica.Controls.Add(this.nuLestnicaWidth);
            this.gbLestnica.Controls.Add(this.label13);
            this.gbLestnica.Controls.Add(this.nuLestnicaLength);
            this.gbLestnica.Dock = DockStyle.Top;
            this.gbLestnica.Location = new Point(0, 0xd0);
            this.gbLestnica.Name = "gbLestnica";
            this.gbLestnica.Size = new Size(0x1c3, 0x30);
            this.gbLestnica.TabIndex = 5;
            this.gbLestnica.TabStop = false;
            this.gbLestnica.Text = "Лестница";
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0xdd, 0x15);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x72, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Длина площадки (м.)";
            this.nuLestnicaWidth.DecimalPlaces = 2;
            decimal num = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.nuLestnicaWidth.Increment = num;
            this.nuLestnicaWidth.Location = new Point(0x155, 0x13);
            int[] bits = new int[4];
            bits[0] = 5;
            bits[3] = 0x10000;
            this.nuLestnicaWidth.Minimum = new decimal(bits);
            this.nuLestnicaWidth.Name = "nuLestnicaWidth";
            this.nuLestnicaWidth.Size = new Size(0x37, 20);
            this.nuLestnicaWidth.TabIndex = 9;
            bits = new int[4];
            bits[0] = 5;
            bits[3] = 0x10000;
            this.nuLestnicaWidth.Value = new decimal(bits);
            this.label13.AutoSize = true;
            this.label13.Location = new Point(5, 0x15);
            this.label13.Name = "label13";
            this.label13.Size = new Size(120, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Ширина площадки (м.)";
            this.nuLestnicaLength.DecimalPlaces = 2;
            num = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.nuLestnicaLength.Increment = num;
            this.nuLestnicaLength.Location = new Point(0x86, 0x13);
            bits = new int[4];
            bits[0] = 0x2710;
            this.nuLestnicaLength.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = 5;
            bits[3] = 0x10000;
            this.nuLestnicaLength.Minimum = new decimal(bits);
            this.nuLestnicaLength.Name = "nuLestnicaLength";
            this.nuLestnicaLength.Size = new Size(0x36, 20);
            this.nuLestnicaLength.TabIndex = 7;
            bits = new int[4];
            bits[0] = 5;
            bits[3] = 0x10000;
            this.nuLestnicaLength.Value = new decimal(bits);
            this.gbLabel.Controls.Add(this.nuHeightLabelRightY);
            this.gbLabel.Controls.Add(this.nuHeightLabelRightX);
            this.gbLabel.Controls.Add(this.label10);
            this.gbLabel.Controls.Add(this.label11);
            this.gbLabel.Controls.Add(this.tbLabelOtherRightY);
            this.gbLabel.Controls.Add(this.tbLabelOtherRightX);
            this.gbLabel.Controls.Add(this.cbLabelOtherRightY);
            this.gbLabel.Controls.Add(this.cbLabelOtherRightX);
            this.gbLabel.Controls.Add(this.tbLabelOtherRightXY);
            this.gbLabel.Controls.Add(this.cbHeadDownRightY);
            this.gbLabel.Controls.Add(this.cbHeadDownRightX);
            this.gbLabel.Controls.Add(this.cbRightXY);
            this.gbLabel.Controls.Add(this.cbRightY);
            this.gbLabel.Controls.Add(this.cbRightX);
            this.gbLabel.Controls.Add(this.cbHeadDownRightXY);
            this.gbLabel.Controls.Add(this.cbLabelOtherRightXY);
            this.gbLabel.Controls.Add(this.label12);
            this.gbLabel.Controls.Add(this.nuHeightLabelRightXY);
            this.gbLabel.Controls.Add(this.nuHeightLabelLeftY);
            this.gbLabel.Controls.Add(this.nuHeightLabelLeftX);
            this.gbLabel.Controls.Add(this.label9);
            this.gbLabel.Controls.Add(this.label8);
            this.gbLabel.Controls.Add(this.tbLabelOtherLeftY);
            this.gbLabel.Controls.Add(this.tbLabelOtherLeftX);
            this.gbLabel.Controls.Add(this.cbLabelOtherLeftY);
            this.gbLabel.Controls.Add(this.cbLabelOtherLeftX);
            this.gbLabel.Controls.Add(this.tbLabelOtherLeftXY);
            this.gbLabel.Controls.Add(this.cbHeadDownLeftY);
            this.gbLabel.Controls.Add(this.cbHeadDownLeftX);
            this.gbLabel.Controls.Add(this.cbLeftXY);
            this.gbLabel.Controls.Add(this.cbLeftY);
            this.gbLabel.Controls.Add(this.cbLeftX);
            this.gbLabel.Controls.Add(this.cbDrawLengthRight);
            this.gbLabel.Controls.Add(this.cbDrawLengthLeft);
            this.gbLabel.Controls.Add(this.cbHeadDownLeftXY);
            this.gbLabel.Controls.Add(this.cbLabelOtherLeftXY);
            this.gbLabel.Controls.Add(this.label7);
            this.gbLabel.Controls.Add(this.nuHeightLabelLeftXY);
            this.gbLabel.Dock = DockStyle.Top;
            this.gbLabel.Location = new Point(0, 0x88);
            this.gbLabel.Name = "gbLabel";
            this.gbLabel.Size = new Size(0x1c3, 0x48);
            this.gbLabel.TabIndex = 4;
            this.gbLabel.TabStop = false;
            this.gbLabel.Text = "Выноска";
            this.nuHeightLabelRightY.Location = new Point(0x188, 0x130);
            bits = new int[4];
            bits[0] = 10;
            this.nuHeightLabelRightY.Minimum = new decimal(bits);
            this.nuHeightLabelRightY.Name = "nuHeightLabelRightY";
            this.nuHeightLabelRightY.Size = new Size(0x2b, 20);
            this.nuHeightLabelRightY.TabIndex = 0x29;
            bits = new int[4];
            bits[0] = 20;
            this.nuHeightLabelRightY.Value = new decimal(bits);
            this.nuHeightLabelRightX.Location = new Point(0x188, 0x11b);
            bits = new int[4];
            bits[0] = 10;
            this.nuHeightLabelRightX.Minimum = new decimal(bits);
            this.nuHeightLabelRightX.Name = "nuHeightLabelRightX";
            this.nuHeightLabelRightX.Size = new Size(0x2b, 20);
            this.nuHeightLabelRightX.TabIndex = 40;
            bits = new int[4];
            bits[0] = 20;
            this.nuHeightLabelRightX.Value = new decimal(bits);
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x160, 0x133);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x2d, 13);
            this.label10.TabIndex = 0x27;
            this.label10.Text = "Высота";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x160, 0x11d);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x2d, 13);
            this.label11.TabIndex = 0x26;
            this.label11.Text = "Высота";
            this.tbLabelOtherRightY.Location = new Point(0x111, 0x130);
            this.tbLabelOtherRightY.Name = "tbLabelOtherRightY";
            this.tbLabelOtherRightY.Size = new Size(0x41, 20);
            this.tbLabelOtherRightY.TabIndex = 0x25;
            this.tbLabelOtherRightX.Location = new Point(0x111, 0x11a);
            this.tbLabelOtherRightX.Name = "tbLabelOtherRightX";
            this.tbLabelOtherRightX.Size = new Size(0x41, 20);
            this.tbLabelOtherRightX.TabIndex = 0x24;
            this.cbLabelOtherRightY.AutoSize = true;
            this.cbLabelOtherRightY.Location = new Point(0xcc, 0x133);
            this.cbLabelOtherRightY.Name = "cbLabelOtherRightY";
            this.cbLabelOtherRightY.Size = new Size(70, 0x11);
            this.cbLabelOtherRightY.TabIndex = 0x23;
            this.cbLabelOtherRightY.Text = "Подпись";
            this.cbLabelOtherRightY.UseVisualStyleBackColor = true;
            this.cbLabelOtherRightX.AutoSize = true;
            this.cbLabelOtherRightX.Location = new Point(0xcc, 0x11c);
            this.cbLabelOtherRightX.Name = "cbLabelOtherRightX";
            this.cbLabelOtherRightX.Size = new Size(70, 0x11);
            this.cbLabelOtherRightX.TabIndex = 0x22;
            this.cbLabelOtherRightX.Text = "Подпись";
            this.cbLabelOtherRightX.UseVisualStyleBackColor = true;
            this.tbLabelOtherRightXY.Location = new Point(0x11b, 0x2c);
            this.tbLabelOtherRightXY.Name = "tbLabelOtherRightXY";
            this.tbLabelOtherRightXY.Size = new Size(0x41, 20);
            this.tbLabelOtherRightXY.TabIndex = 0x17;
            this.cbHeadDownRightY.AutoSize = true;
            this.cbHeadDownRightY.Location = new Point(0x6c, 0x133);
            this.cbHeadDownRightY.Name = "cbHeadDownRightY";
            this.cbHeadDownRightY.Size = new Size(0x5c, 0x11);
            this.cbHeadDownRightY.TabIndex = 0x21;
            this.cbHeadDownRightY.Text = "Перевернуть";
            this.cbHeadDownRightY.UseVisualStyleBackColor = true;
            this.cbHeadDownRightX.AutoSize = true;
            this.cbHeadDownRightX.Location = new Point(0x6c, 0x11c);
            this.cbHeadDownRightX.Name = "cbHeadDownRightX";
            this.cbHeadDownRightX.Size = new Size(0x5c, 0x11);
            this.cbHeadDownRightX.TabIndex = 0x20;
            this.cbHeadDownRightX.Text = "Перевернуть";
            this.cbHeadDownRightX.UseVisualStyleBackColor = true;
            this.cbRightXY.AutoSize = true;
            this.cbRightXY.Location = new Point(0x4e, 0xa8);
            this.cbRightXY.Name = "cbRightXY";
            this.cbRightXY.Size = new Size(40, 0x11);
            this.cbRightXY.TabIndex = 0x1f;
            this.cbRightXY.Text = "XY";
            this.cbRightXY.UseVisualStyleBackColor = true;
            this.cbRightY.AutoSize = true;
            this.cbRightY.Location = new Point(0x3f, 0x133);
            this.cbRightY.Name = "cbRightY";
            this.cbRightY.Size = new Size(0x21, 0x11);
            this.cbRightY.TabIndex = 30;
            this.cbRightY.Text = "Y";
            this.cbRightY.UseVisualStyleBackColor = true;
            this.cbRightX.AutoSize = true;
            this.cbRightX.Location = new Point(0x3f, 0x11c);
            this.cbRightX.Name = "cbRightX";
            this.cbRightX.Size = new Size(0x21, 0x11);
            this.cbRightX.TabIndex = 0x1d;
            this.cbRightX.Text = "X";
            this.cbRightX.UseVisualStyleBackColor = true;
            this.cbHeadDownRightXY.AutoSize = true;
            this.cbHeadDownRightXY.Location = new Point(0x76, 0x2e);
            this.cbHeadDownRightXY.Name = "cbHeadDownRightXY";
            this.cbHeadDownRightXY.Size = new Size(0x5c, 0x11);
            this.cbHeadDownRightXY.TabIndex = 0x1b;
            this.cbHeadDownRightXY.Text = "Перевернуть";
            this.cbHeadDownRightXY.UseVisualStyleBackColor = true;
            this.cbLabelOtherRightXY.AutoSize = true;
            this.cbLabelOtherRightXY.Location = new Point(0xd6, 0x2e);
            this.cbLabelOtherRightXY.Name = "cbLabelOtherRightXY";
            this.cbLabelOtherRightXY.Size = new Size(70, 0x11);
            this.cbLabelOtherRightXY.TabIndex = 0x19;
            this.cbLabelOtherRightXY.Text = "Подпись";
            this.cbLabelOtherRightXY.UseVisualStyleBackColor = true;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x162, 0x2f);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x2d, 13);
            this.label12.TabIndex = 0x1a;
            this.label12.Text = "Высота";
            this.nuHeightLabelRightXY.Location = new Point(0x192, 0x2d);
            bits = new int[4];
            bits[0] = 2;
            this.nuHeightLabelRightXY.Minimum = new decimal(bits);
            this.nuHeightLabelRightXY.Name = "nuHeightLabelRightXY";
            this.nuHeightLabelRightXY.Size = new Size(0x2b, 20);
            this.nuHeightLabelRightXY.TabIndex = 0x18;
            bits = new int[4];
            bits[0] = 20;
            this.nuHeightLabelRightXY.Value = new decimal(bits);
            this.nuHeightLabelLeftY.Location = new Point(0x188, 0xee);
            bits = new int[4];
            bits[0] = 10;
            this.nuHeightLabelLeftY.Minimum = new decimal(bits);
            this.nuHeightLabelLeftY.Name = "nuHeightLabelLeftY";
            this.nuHeightLabelLeftY.Size = new Size(0x2b, 20);
            this.nuHeightLabelLeftY.TabIndex = 0x16;
            bits = new int[4];
            bits[0] = 20;
            this.nuHeightLabelLeftY.Value = new decimal(bits);
            this.nuHeightLabelLeftY.Visible = false;
            this.nuHeightLabelLeftX.Location = new Point(0x188, 0xd9);
            bits = new int[4];
            bits[0] = 10;
            this.nuHeightLabelLeftX.Minimum = new decimal(bits);
            this.nuHeightLabelLeftX.Name = "nuHeightLabelLeftX";
            this.nuHeightLabelLeftX.Size = new Size(0x2b, 20);
            this.nuHeightLabelLeftX.TabIndex = 0x15;
            bits = new int[4];
            bits[0] = 20;
            this.nuHeightLabelLeftX.Value = new decimal(bits);
            this.nuHeightLabelLeftX.Visible = false;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x160, 0xf1);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x2d, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Высота";
            this.label9.Visible = false;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x160, 0xdb);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x2d, 13);
            this.label8.TabIndex = 0x13;
            this.label8.Text = "Высота";
            this.label8.Visible = false;
            this.tbLabelOtherLeftY.Location = new Point(0x111, 0xee);
            this.tbLabelOtherLeftY.Name = "tbLabelOtherLeftY";
            this.tbLabelOtherLeftY.Size = new Size(0x41, 20);
            this.tbLabelOtherLeftY.TabIndex = 0x12;
            this.tbLabelOtherLeftY.Visible = false;
            this.tbLabelOtherLeftX.Location = new Point(0x111, 0xd8);
            this.tbLabelOtherLeftX.Name = "tbLabelOtherLeftX";
            this.tbLabelOtherLeftX.Size = new Size(0x41, 20);
            this.tbLabelOtherLeftX.TabIndex = 0x11;
            this.tbLabelOtherLeftX.Visible = false;
            this.cbLabelOtherLeftY.AutoSize = true;
            this.cbLabelOtherLeftY.Location = new Point(0xcc, 0xf1);
            this.cbLabelOtherLeftY.Name = "cbLabelOtherLeftY";
            this.cbLabelOtherLeftY.Size = new Size(70, 0x11);
            this.cbLabelOtherLeftY.TabIndex = 0x10;
            this.cbLabelOtherLeftY.Text = "Подпись";
            this.cbLabelOtherLeftY.UseVisualStyleBackColor = true;
            this.cbLabelOtherLeftY.Visible = false;
            this.cbLabelOtherLeftX.AutoSize = true;
            this.cbLabelOtherLeftX.Location = new Point(0xcc, 0xda);
            this.cbLabelOtherLeftX.Name = "cbLabelOtherLeftX";
            this.cbLabelOtherLeftX.Size = new Size(70, 0x11);
            this.cbLabelOtherLeftX.TabIndex = 15;
            this.cbLabelOtherLeftX.Text = "Подпись";
            this.cbLabelOtherLeftX.UseVisualStyleBackColor = true;
            this.cbLabelOtherLeftX.Visible = false;
            this.tbLabelOtherLeftXY.Location = new Point(0x11b, 0x12);
            this.tbLabelOtherLeftXY.Name = "tbLabelOtherLeftXY";
            this.tbLabelOtherLeftXY.Size = new Size(0x41, 20);
            this.tbLabelOtherLeftXY.TabIndex = 5;
            this.cbHeadDownLeftY.AutoSize = true;
            this.cbHeadDownLeftY.Location = new Point(0x6c, 0xf1);
            this.cbHeadDownLeftY.Name = "cbHeadDownLeftY";
            this.cbHeadDownLeftY.Size = new Size(0x5c, 0x11);
            this.cbHeadDownLeftY.TabIndex = 14;
            this.cbHeadDownLeftY.Text = "Перевернуть";
            this.cbHeadDownLeftY.UseVisualStyleBackColor = true;
            this.cbHeadDownLeftY.Visible = false;
            this.cbHeadDownLeftX.AutoSize = true;
            this.cbHeadDownLeftX.Location = new Point(0x6c, 0xda);
            this.cbHeadDownLeftX.Name = "cbHeadDownLeftX";
            this.cbHeadDownLeftX.Size = new Size(0x5c, 0x11);
            this.cbHeadDownLeftX.TabIndex = 13;
            this.cbHeadDownLeftX.Text = "Перевернуть";
            this.cbHeadDownLeftX.UseVisualStyleBackColor = true;
            this.cbHeadDownLeftX.Visible = false;
            this.cbLeftXY.AutoSize = true;
            this.cbLeftXY.Location = new Point(0x4e, 0x8e);
            this.cbLeftXY.Name = "cbLeftXY";
            this.cbLeftXY.Size = new Size(40, 0x11);
            this.cbLeftXY.TabIndex = 12;
            this.cbLeftXY.Text = "XY";
            this.cbLeftXY.UseVisualStyleBackColor = true;
            this.cbLeftY.AutoSize = true;
            this.cbLeftY.Location = new Point(0x3f, 0xf1);
            this.cbLeftY.Name = "cbLeftY";
            this.cbLeftY.Size = new Size(0x21, 0x11);
            this.cbLeftY.TabIndex = 11;
            this.cbLeftY.Text = "Y";
            this.cbLeftY.UseVisualStyleBackColor = true;
            this.cbLeftY.Visible = false;
            this.cbLeftX.AutoSize = true;
            this.cbLeftX.Location = new Point(0x3f, 0xda);
            this.cbLeftX.Name = "cbLeftX";
            this.cbLeftX.Size = new Size(0x21, 0x11);
            this.cbLeftX.TabIndex = 10;
            this.cbLeftX.Text = "X";
            this.cbLeftX.UseVisualStyleBackColor = true;
            this.cbLeftX.Visible = false;
            this.cbDrawLengthRight.AutoSize = true;
            this.cbDrawLengthRight.Location = new Point(9, 0x2e);
            this.cbDrawLengthRight.Name = "cbDrawLengthRight";
            this.cbDrawLengthRight.Size = new Size(0x38, 0x11);
            this.cbDrawLengthRight.TabIndex = 9;
            this.cbDrawLengthRight.Text = "Снизу";
            this.cbDrawLengthRight.UseVisualStyleBackColor = true;
            this.cbDrawLengthLeft.AutoSize = true;
            this.cbDrawLengthLeft.Location = new Point(9, 20);
            this.cbDrawLengthLeft.Name = "cbDrawLengthLeft";
            this.cbDrawLengthLeft.Size = new Size(0x3d, 0x11);
            this.cbDrawLengthLeft.TabIndex = 8;
            this.cbDrawLengthLeft.Text = "Сверху";
            this.cbDrawLengthLeft.UseVisualStyleBackColor = true;
            this.cbHeadDownLeftXY.AutoSize = true;
            this.cbHeadDownLeftXY.Location = new Point(0x76, 20);
            this.cbHeadDownLeftXY.Name = "cbHeadDownLeftXY";
            this.cbHeadDownLeftXY.Size = new Size(0x5c, 0x11);
            this.cbHeadDownLeftXY.TabIndex = 7;
            this.cbHeadDownLeftXY.Text = "Перевернуть";
            this.cbHeadDownLeftXY.UseVisualStyleBackColor = true;
            this.cbLabelOtherLeftXY.AutoSize = true;
            this.cbLabelOtherLeftXY.Location = new Point(0xd6, 20);
            this.cbLabelOtherLeftXY.Name = "cbLabelOtherLeftXY";
            this.cbLabelOtherLeftXY.Size = new Size(70, 0x11);
            this.cbLabelOtherLeftXY.TabIndex = 6;
            this.cbLabelOtherLeftXY.Text = "Подпись";
            this.cbLabelOtherLeftXY.UseVisualStyleBackColor = true;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x162, 0x15);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x2d, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Высота";
            this.nuHeightLabelLeftXY.Location = new Point(0x192, 0x13);
            bits = new int[4];
            bits[0] = 2;
            this.nuHeightLabelLeftXY.Minimum = new decimal(bits);
            this.nuHeightLabelLeftXY.Name = "nuHeightLabelLeftXY";
            this.nuHeightLabelLeftXY.Size = new Size(0x2b, 20);
            this.nuHeightLabelLeftXY.TabIndex = 5;
            bits = new int[4];
            bits[0] = 20;
            this.nuHeightLabelLeftXY.Value = new decimal(bits);
            this.panel3.Controls.Add(this.cbLineType);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.nuWidth);
            this.panel3.Controls.Add(this.pColor);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0x62);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x1c3, 0x26);
            this.panel3.TabIndex = 2;
            this.cbLineType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLineType.FormattingEnabled = true;
            this.cbLineType.Items.AddRange(new object[] { "Сплошная", "Пунктирная", "Подпись", "Капитальная стена", "Перегородка", "Окно в капитальной стене", "Дверь в капитальной стене", "Окно в перегородке", "Дверь в перегородке", "Линия балкона/лоджии", "Застекленная дверь" });
            this.cbLineType.Location = new Point(0x21, 10);
            this.cbLineType.Name = "cbLineType";
            this.cbLineType.Size = new Size(0x9b, 0x15);
            this.cbLineType.TabIndex = 5;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0xc0, 12);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x35, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Толщина";
            this.nuWidth.DecimalPlaces = 2;
            this.nuWidth.Location = new Point(0xfb, 10);
            bits = new int[4];
            bits[0] = -1530494976;
            bits[1] = 0x38d7e;
            this.nuWidth.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = -1486618624;
            bits[1] = 0xde0b6b3;
            bits[3] = -2147483648;
            this.nuWidth.Minimum = new decimal(bits);
            this.nuWidth.Name = "nuWidth";
            this.nuWidth.Size = new Size(0x31, 20);
            this.nuWidth.TabIndex = 3;
            this.pColor.BorderStyle = BorderStyle.Fixed3D;
            this.pColor.Location = new Point(0x158, 6);
            this.pColor.Name = "pColor";
            this.pColor.Size = new Size(0x19, 0x19);
            this.pColor.TabIndex = 1;
            this.pColor.Click += new EventHandler(this.pColor_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x132, 12);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x20, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Цвет";
            this.groupBox2.Controls.Add(this.btnBuild);
            this.groupBox2.Controls.Add(this.nuP2Y);
            this.groupBox2.Controls.Add(this.nuP2X);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Location = new Point(0, 0x31);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x1c3, 0x31);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Конечная точка";
            this.btnBuild.Location = new Point(0x11b, 0x15);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new Size(0xa2, 0x17);
            this.btnBuild.TabIndex = 4;
            this.btnBuild.Text = "Построить линию";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new EventHandler(this.btnBuild_Click);
            this.nuP2Y.DecimalPlaces = 10;
            this.nuP2Y.Location = new Point(0xa8, 0x17);
            bits = new int[4];
            bits[0] = -1530494976;
            bits[1] = 0x38d7e;
            this.nuP2Y.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = -1486618624;
            bits[1] = 0xde0b6b3;
            bits[3] = -2147483648;
            this.nuP2Y.Minimum = new decimal(bits);
            this.nuP2Y.Name = "nuP2Y";
            this.nuP2Y.Size = new Size(0x6d, 20);
            this.nuP2Y.TabIndex = 3;
            this.nuP2X.DecimalPlaces = 10;
            this.nuP2X.Location = new Point(0x21, 0x17);
            bits = new int[4];
            bits[0] = -1530494976;
            bits[1] = 0x38d7e;
            this.nuP2X.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = -1486618624;
            bits[1] = 0xde0b6b3;
            bits[3] = -2147483648;
            this.nuP2X.Minimum = new decimal(bits);
            this.nuP2X.Name = "nuP2X";
            this.nuP2X.Size = new Size(0x6d, 20);
            this.nuP2X.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(148, 0x19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(14, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Y";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(13, 0x1a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(14, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "X";
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.nuP1Y);
            this.groupBox1.Controls.Add(this.nuP1X);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x1c3, 0x31);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Начальная точка";
            this.button1.Location = new Point(0x11b, 0x15);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0xa2, 0x17);
            this.button1.TabIndex = 5;
            this.button1.Text = "Построить линию";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.nuP1Y.DecimalPlaces = 10;
            this.nuP1Y.Location = new Point(0xa8, 0x17);
            bits = new int[4];
            bits[0] = -1530494976;
            bits[1] = 0x38d7e;
            this.nuP1Y.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = -1486618624;
            bits[1] = 0xde0b6b3;
            bits[3] = -2147483648;
            this.nuP1Y.Minimum = new decimal(bits);
            this.nuP1Y.Name = "nuP1Y";
            this.nuP1Y.Size = new Size(0x6d, 20);
            this.nuP1Y.TabIndex = 3;
            this.nuP1X.DecimalPlaces = 10;
            this.nuP1X.Location = new Point(0x21, 0x17);
            bits = new int[4];
            bits[0] = -1530494976;
            bits[1] = 0x38d7e;
            this.nuP1X.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = -1486618624;
            bits[1] = 0xde0b6b3;
            bits[3] = -2147483648;
            this.nuP1X.Minimum = new decimal(bits);
            this.nuP1X.Name = "nuP1X";
            this.nuP1X.Size = new Size(0x6d, 20);
            this.nuP1X.TabIndex = 2;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(148, 0x1a);
            this.label2.Name = "label2";
            this.label2.Size = new Size(14, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Y";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 0x1a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(14, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "X";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1c3, 0x12b);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "frmLineStyle";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Свойства линии";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbLestnica.ResumeLayout(false);
            this.gbLestnica.PerformLayout();
            this.nuLestnicaWidth.EndInit();
            this.nuLestnicaLength.EndInit();
            this.gbLabel.ResumeLayout(false);
            this.gbLabel.PerformLayout();
            this.nuHeightLabelRightY.EndInit();
            this.nuHeightLabelRightX.EndInit();
            this.nuHeightLabelRightXY.EndInit();
            this.nuHeightLabelLeftY.EndInit();
            this.nuHeightLabelLeftX.EndInit();
            this.nuHeightLabelLeftXY.EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.nuWidth.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.nuP2Y.EndInit();
            this.nuP2X.EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.nuP1Y.EndInit();
            this.nuP1X.EndInit();
            base.ResumeLayout(false);
        }
    }
}
