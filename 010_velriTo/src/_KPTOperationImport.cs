using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _KPTOperationImport : Form
    {
        public _KPTOperationImport() { }
    }
}
