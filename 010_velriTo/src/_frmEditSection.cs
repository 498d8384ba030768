using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmEditSection : Form
    {
        public _frmEditSection() { }
    }
}
