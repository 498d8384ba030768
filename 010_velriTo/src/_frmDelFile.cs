using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmDelFile : Form
    {
        public _frmDelFile() { }
    }
}
