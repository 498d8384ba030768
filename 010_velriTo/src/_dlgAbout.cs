using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _dlgAbout : Form
    {
        public _dlgAbout(string version, string dongle) { }
    }
}
