using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _ctrlProjectObjects : UserControl
    {
        public _ctrlProjectObjects() { }
    }
}
