using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmEditSegmentsBuild : Form
    {
        public _frmEditSegmentsBuild() { }
    }
}
