using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class SelMainOrganizationDlg : Form
    {
        public SelMainOrganizationDlg() { }
    }
}
