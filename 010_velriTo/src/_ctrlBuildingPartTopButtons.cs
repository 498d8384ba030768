using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _ctrlBuildingPartTopButtons : UserControl
    {
        public _ctrlBuildingPartTopButtons() { }
    }
}
