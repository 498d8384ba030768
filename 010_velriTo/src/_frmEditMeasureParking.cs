using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmEditMeasureParking : Form
    {
        public _frmEditMeasureParking() { }
    }
}
