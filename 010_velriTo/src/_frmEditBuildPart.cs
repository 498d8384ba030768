using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmEditBuildPart : Form
    {
        public _frmEditBuildPart() { }
    }
}
