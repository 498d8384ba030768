/*
 * Computes the area error ΔP = 3.5·Mt·√P in a dialog. Init fills the controls and draws the first
 * result, and each change of Mt or of the area choice redraws it. After OK the caller reads
 * MtError, UseFormula and Square, and may call Error and FormulaText.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Area error by the formula ΔP = 3.5·Mt·√P: the mean square error Mt of the points (m) comes
    /// from the object and can be changed. With the area choice on, the area is taken as computed
    /// or as declared (Square).
    /// </summary>
    public class _frmSelectFormulaErrorSquare : Form
    {
        private double square;
        private double squareDecl;

        private Label lbMt;
        private NumericUpDown nudMt;
        private RadioButton rbSquare;
        private RadioButton rbSquareDecl;
        private CheckBox cbFormula;
        private Label lbResult;
        private Button btnOk;
        private Button btnCancel;

        public _frmSelectFormulaErrorSquare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// useFormula presets whether the formula goes with the value; chooseSquare offers the
        /// declared area beside the computed one.
        /// </summary>
        public void Init(ALLObjectInfoItem obj, ALLObjPartInfoItem part, double square, double squareDecl, double mt, bool useFormula, bool chooseSquare)
        {
            this.square = square;
            this.squareDecl = squareDecl;
            // NumericUpDown rejects values outside its range, so mt is clamped to 0..Maximum
            // first: 150 becomes 100 and -1 becomes 0.
            nudMt.Value = (decimal)Math.Min(Math.Max(mt, 0), (double)nudMt.Maximum);
            cbFormula.Checked = useFormula;
            rbSquare.Text = "Вычисленная площадь: " + square.ToString("0.##");
            rbSquareDecl.Text = "Декларированная площадь: " + squareDecl.ToString("0.##");
            rbSquare.Visible = rbSquareDecl.Visible = chooseSquare;
            // The computed area is always preselected, even when the choice is hidden, so Square
            // then returns square.
            rbSquare.Checked = true;
            ShowResult();
        }

        public double MtError { get { return (double)nudMt.Value; } }

        public bool UseFormula { get { return cbFormula.Checked; } }

        public double Square { get { return rbSquareDecl.Checked ? squareDecl : square; } }

        public double Error(double area, int digits)
        {
            // A negative area counts as 0. For example, Mt 0.1 and area 400 give 3.5·0.1·20 = 7,
            // rounded half away from zero to the given digits.
            return Math.Round(3.5 * MtError * Math.Sqrt(Math.Max(area, 0)), digits, MidpointRounding.AwayFromZero);
        }

        public string FormulaText(double area)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            // Invariant culture keeps a dot as the separator here, while ShowResult formats the
            // result value in the current culture.
            return "3.5*" + MtError.ToString("0.##", ci) + "*√" + area.ToString("0.##", ci);
        }

        private void ShowResult()
        {
            lbResult.Text = "ΔP = " + FormulaText(Square) + " = " + Error(Square, 2).ToString("0.##");
        }

        /// <summary>
        /// Only rbSquare is hooked for the area choice, and its CheckedChanged fires both when it
        /// is checked and when rbSquareDecl takes over.
        /// </summary>
        private void value_Changed(object sender, EventArgs e)
        {
            ShowResult();
        }

        private void InitializeComponent()
        {
            this.lbMt = new System.Windows.Forms.Label();
            this.nudMt = new System.Windows.Forms.NumericUpDown();
            this.rbSquare = new System.Windows.Forms.RadioButton();
            this.rbSquareDecl = new System.Windows.Forms.RadioButton();
            this.cbFormula = new System.Windows.Forms.CheckBox();
            this.lbResult = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudMt)).BeginInit();
            this.SuspendLayout();
            // 
            // lbMt
            // 
            this.lbMt.Location = new System.Drawing.Point(12, 16);
            this.lbMt.Name = "lbMt";
            this.lbMt.Size = new System.Drawing.Size(230, 18);
            this.lbMt.Text = "Средняя квадратическая погрешность Mt, м";
            // 
            // nudMt
            // 
            this.nudMt.DecimalPlaces = 2;
            this.nudMt.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudMt.Location = new System.Drawing.Point(248, 14);
            this.nudMt.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudMt.Name = "nudMt";
            this.nudMt.Size = new System.Drawing.Size(80, 20);
            this.nudMt.TabIndex = 0;
            this.nudMt.ValueChanged += new System.EventHandler(this.value_Changed);
            // 
            // rbSquare
            // 
            this.rbSquare.Checked = true;
            this.rbSquare.Location = new System.Drawing.Point(12, 42);
            this.rbSquare.Name = "rbSquare";
            this.rbSquare.Size = new System.Drawing.Size(316, 20);
            this.rbSquare.TabIndex = 1;
            this.rbSquare.TabStop = true;
            this.rbSquare.CheckedChanged += new System.EventHandler(this.value_Changed);
            // 
            // rbSquareDecl
            // 
            this.rbSquareDecl.Location = new System.Drawing.Point(12, 64);
            this.rbSquareDecl.Name = "rbSquareDecl";
            this.rbSquareDecl.Size = new System.Drawing.Size(316, 20);
            this.rbSquareDecl.TabIndex = 2;
            // 
            // cbFormula
            // 
            this.cbFormula.Location = new System.Drawing.Point(12, 88);
            this.cbFormula.Name = "cbFormula";
            this.cbFormula.Size = new System.Drawing.Size(316, 20);
            this.cbFormula.TabIndex = 3;
            this.cbFormula.Text = "Записать формулу расчета";
            // 
            // lbResult
            // 
            this.lbResult.Location = new System.Drawing.Point(12, 114);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(316, 18);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(162, 140);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(248, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            // 
            // _frmSelectFormulaErrorSquare
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 177);
            this.Controls.Add(this.lbMt);
            this.Controls.Add(this.nudMt);
            this.Controls.Add(this.rbSquare);
            this.Controls.Add(this.rbSquareDecl);
            this.Controls.Add(this.cbFormula);
            this.Controls.Add(this.lbResult);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmSelectFormulaErrorSquare";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Погрешность площади";
            ((System.ComponentModel.ISupportInitialize)(this.nudMt)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
