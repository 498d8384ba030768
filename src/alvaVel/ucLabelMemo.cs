using System.Drawing;

namespace alvaVel
{
    /// <summary>
    /// ucLabel for a long value: the value wraps over several lines.
    /// </summary>
    public class ucLabelMemo : ucLabel
    {
        public ucLabelMemo()
        {
            MaximumSize = new Size(2000, 2000);
            Size = new Size(314, 60);
        }
    }
}
