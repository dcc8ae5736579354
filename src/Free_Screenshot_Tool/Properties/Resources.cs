using System.Drawing;

namespace Free_Screenshot_Tool.Properties
{
    /// <summary>
    /// The icons of the Upload page's section buttons (white when inactive, teal when active). The
    /// art is not in this build: each is a blank placeholder of icon size.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap cloud_white { get { return Blank(); } }
        internal static Bitmap cloud_teal { get { return Blank(); } }
        internal static Bitmap links_white { get { return Blank(); } }
        internal static Bitmap links_teal { get { return Blank(); } }
        internal static Bitmap cog_white { get { return Blank(); } }
        internal static Bitmap cog_teal { get { return Blank(); } }
        internal static Bitmap clock_white { get { return Blank(); } }
        internal static Bitmap clock_teal { get { return Blank(); } }
        internal static Bitmap analytics_white { get { return Blank(); } }
        internal static Bitmap analytics_teal { get { return Blank(); } }
        internal static Bitmap history_white2 { get { return Blank(); } }
        internal static Bitmap history_teal2 { get { return Blank(); } }
    }
}
