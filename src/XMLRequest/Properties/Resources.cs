using System.Drawing;

namespace XMLRequest.Properties
{
    /// <summary>
    /// Images of the statements list, under the names ucRequest reads; each a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Check { get { return new Bitmap(16, 16); } }
        internal static Bitmap Empty { get { return new Bitmap(16, 16); } }
    }
}
