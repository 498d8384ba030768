using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class ctrlBuildingTopButtons : UserControl
    {
        public ctrlBuildingTopButtons() { }
    }
}
