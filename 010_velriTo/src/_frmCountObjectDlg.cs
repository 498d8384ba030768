using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmCountObjectDlg : Form
    {
        public _frmCountObjectDlg() { }
    }
}
