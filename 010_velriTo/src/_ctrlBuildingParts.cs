using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _ctrlBuildingParts : UserControl
    {
        public _ctrlBuildingParts() { }
    }
}
