using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class SelFileDlg : Form
    {
        public SelFileDlg(ALLFileType fileType) { }
    }
}
