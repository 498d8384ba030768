using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmEditProject : Form
    {
        public _frmEditProject(ALLProjectInfoItem pii) { }
    }
}
