using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class EditDictValueList : Form
    {
        public EditDictValueList() { }
    }
}
