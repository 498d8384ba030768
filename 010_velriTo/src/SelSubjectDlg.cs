using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class SelSubjectDlg : Form
    {
        public SelSubjectDlg() { }
    }
}
