using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _PlanOperationDlg1 : Form
    {
        public _PlanOperationDlg1() { }
    }
}
