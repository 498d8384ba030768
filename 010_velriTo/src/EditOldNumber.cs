using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class EditOldNumber : Form
    {
        public EditOldNumber(int mode) { }
    }
}
