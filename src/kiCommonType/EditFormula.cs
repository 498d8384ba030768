/*
 * Dialog that adds a formula when Formula is null or edits the one given; the caller assigns
 * Formula, shows the dialog and reads Formula after OK.
 */
using System;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Добавление (Formula = null) и изменение формулы
    /// </summary>
    public partial class EditFormula : Form
    {
        private itFormulaItem _formula;

        public EditFormula()
        {
            InitializeComponent();
        }

        public itFormulaItem Formula
        {
            get { return _formula; }
            set
            {
                _formula = value;
                tbName.Text = value == null ? string.Empty : value.Name;
                tbFormula.Text = value == null ? string.Empty : value.Formula;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the name is required and it is stored trimmed; the formula text may be empty
            // and is kept as typed.
            if (tbName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Укажите наименование формулы", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When an item was set, that same object is altered in place rather than replaced.
            if (_formula == null) _formula = new itFormulaItem(tbName.Text.Trim(), tbFormula.Text);
            else _formula.Alter(tbName.Text.Trim(), tbFormula.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
