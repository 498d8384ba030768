using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class frmListSubjects : Form
    {
        public frmListSubjects() { }
    }
}
