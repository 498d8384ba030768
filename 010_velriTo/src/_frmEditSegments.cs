using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmEditSegments : Form
    {
        public _frmEditSegments() { }
    }
}
