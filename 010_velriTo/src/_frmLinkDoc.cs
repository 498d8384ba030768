using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _frmLinkDoc : Form
    {
        public _frmLinkDoc() { }
    }
}
