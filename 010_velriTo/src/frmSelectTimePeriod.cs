using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class frmSelectTimePeriod : Form
    {
        public frmSelectTimePeriod(DateTime begin, DateTime end) { }
    }
}
