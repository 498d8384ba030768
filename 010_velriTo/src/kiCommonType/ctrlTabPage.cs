using System;
using System.Windows.Forms;

namespace kiCommonType
{
    public class ctrlTabPage : TabPage
    {
        public ctrlTabPage(string text) : base(text) { }
    }
}
