using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _SelDocumentDlg : Form
    {
        public _SelDocumentDlg() { }
    }
}
