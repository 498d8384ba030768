using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class EditParentNumber : Form
    {
        public EditParentNumber(xmlControl.euDataType type, int mode) { }
    }
}
