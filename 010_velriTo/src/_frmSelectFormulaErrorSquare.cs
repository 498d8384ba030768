using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmSelectFormulaErrorSquare : Form
    {
        public _frmSelectFormulaErrorSquare() { }
    }
}
