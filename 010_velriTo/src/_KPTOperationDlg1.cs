using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _KPTOperationDlg1 : Form
    {
        public _KPTOperationDlg1() { }
    }
}
