using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmEditSubjectSoglas : Form
    {
        public _frmEditSubjectSoglas() { }
    }
}
