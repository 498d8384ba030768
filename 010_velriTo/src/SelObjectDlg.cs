using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class SelObjectDlg : Form
    {
        public SelObjectDlg() { }
    }
}
