using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmEditSegmentsPlan : Form
    {
        public _frmEditSegmentsPlan() { }
    }
}
