using System;
using System.Windows.Forms;
using kiCommonType;

namespace clsRegister
{
    public partial class _frmDelKPT : Form
    {
        public _frmDelKPT() { }
    }
}
