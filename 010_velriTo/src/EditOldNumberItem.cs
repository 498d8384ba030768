using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class EditOldNumberItem : Form
    {
        public EditOldNumberItem(int mode) { }
    }
}
