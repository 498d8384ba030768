using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _EditObjectPlaceDlg : Form
    {
        public _EditObjectPlaceDlg() { }
    }
}
