using System.Drawing;

namespace Free_Screenshot_Tool
{
    /// <summary>
    /// The clipart panel's button art. The artwork is not part of this build: each is a blank
    /// placeholder made in code.
    /// </summary>
    internal static class Images
    {
        internal static Bitmap error
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap ok
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
