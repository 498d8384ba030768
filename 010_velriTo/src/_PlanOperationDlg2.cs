using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _PlanOperationDlg2 : Form
    {
        public _PlanOperationDlg2() { }
    }
}
