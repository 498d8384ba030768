using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmReplaceObjImport : Form
    {
        public _frmReplaceObjImport() { }
    }
}
