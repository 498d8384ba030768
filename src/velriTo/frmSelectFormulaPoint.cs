/*
 * Lets the user pick the formula for point errors and, for the second formula, a land category
 * loaded from dictCategoryCode when the form is built. Init hides the category for a technical
 * plan and resets the choice to the first formula. After the dialog closes, the caller reads
 * FormulaIndex and CategoryCode.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Chooses how the points' mean square error is computed: FormulaIndex 0 by Mt = a + b·D,
    /// 1 by the forest management instruction for the land category CategoryCode (for a technical
    /// plan the object's own category is used, so none is asked).
    /// </summary>
    public class frmSelectFormulaPoint : Form
    {
        private RadioButton rbFormula0;
        private RadioButton rbFormula1;
        private Label lbCategory;
        private ComboBox cbCategory;
        private Button btnOk;
        private Button btnCancel;

        public frmSelectFormulaPoint()
        {
            InitializeComponent();
            foreach (recRecordCODE rec in new dictCategoryCode().Records) cbCategory.Items.Add(rec);
            // With an empty dictionary nothing is selected, and CategoryCode returns an empty
            // string.
            if (cbCategory.Items.Count > 0) cbCategory.SelectedIndex = 0;
        }

        public void Init(bool techPlan)
        {
            lbCategory.Visible = cbCategory.Visible = !techPlan;
            rbFormula0.Checked = true;
        }

        /// <summary>
        /// 0 unless the second option is chosen.
        /// </summary>
        public int FormulaIndex { get { return rbFormula1.Checked ? 1 : 0; } }

        /// <summary>
        /// The code is returned even while the box is disabled or hidden, so with formula 0 it
        /// still holds the selected category.
        /// </summary>
        public string CategoryCode { get { return cbCategory.SelectedItem != null ? ((recRecordCODE)cbCategory.SelectedItem).Code : string.Empty; } }

        private void rbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // A category can only be picked while the second formula is chosen, and the box starts
            // disabled.
            cbCategory.Enabled = rbFormula1.Checked;
        }

        private void InitializeComponent()
        {
            this.rbFormula0 = new System.Windows.Forms.RadioButton();
            this.rbFormula1 = new System.Windows.Forms.RadioButton();
            this.lbCategory = new System.Windows.Forms.Label();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbFormula0
            // 
            this.rbFormula0.Checked = true;
            this.rbFormula0.Location = new System.Drawing.Point(12, 12);
            this.rbFormula0.Name = "rbFormula0";
            this.rbFormula0.Size = new System.Drawing.Size(400, 20);
            this.rbFormula0.TabIndex = 0;
            this.rbFormula0.TabStop = true;
            this.rbFormula0.Text = "Mt = a + b·D (для всех видов работ)";
            this.rbFormula0.CheckedChanged += new System.EventHandler(this.rbFormula_CheckedChanged);
            // 
            // rbFormula1
            // 
            this.rbFormula1.Location = new System.Drawing.Point(12, 36);
            this.rbFormula1.Name = "rbFormula1";
            this.rbFormula1.Size = new System.Drawing.Size(400, 20);
            this.rbFormula1.TabIndex = 1;
            this.rbFormula1.Text = "Инструкция по проведению лесоустройства";
            // 
            // lbCategory
            // 
            this.lbCategory.Location = new System.Drawing.Point(30, 64);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new System.Drawing.Size(120, 18);
            this.lbCategory.Text = "Категория земель";
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.Enabled = false;
            this.cbCategory.Location = new System.Drawing.Point(152, 60);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(260, 21);
            this.cbCategory.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(246, 96);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Отмена";
            // 
            // frmSelectFormulaPoint
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 133);
            this.Controls.Add(this.rbFormula0);
            this.Controls.Add(this.rbFormula1);
            this.Controls.Add(this.lbCategory);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectFormulaPoint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Расчет погрешности точек";
            this.ResumeLayout(false);
        }
    }
}
