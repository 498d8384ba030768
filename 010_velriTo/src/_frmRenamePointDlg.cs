using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmRenamePointDlg : Form
    {
        public _frmRenamePointDlg() {} public _frmRenamePointDlg(bool b) { }
    }
}
