using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _dlgDemo : Form
    {
        public _dlgDemo() { }
    }
}
