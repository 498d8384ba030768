using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmEditObjectSubject : Form
    {
        public _frmEditObjectSubject() { }
    }
}
