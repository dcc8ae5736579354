using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ScrollCapture
{
    public static class ScreenGrab
    {
        /// <summary>The whole (virtual) screen.</summary>
        public static Bitmap CaptureDesktop() {
            return Capture(SystemInformation.VirtualScreen);
        }

        /// <summary>The region of a window (the whole window when empty); IntPtr.Zero means the region is on the screen.</summary>
        public static Bitmap CaptureWindow(IntPtr handle, Rectangle region) {
            return Capture(ScreenArea(handle, region));
        }

        internal static Rectangle ScreenArea(IntPtr handle, Rectangle region) {
            if(handle == IntPtr.Zero)
                return region.IsEmpty ? SystemInformation.VirtualScreen : region;
            NativeMethods.RECT r;
            NativeMethods.GetWindowRect(handle, out r);
            return region.IsEmpty
                ? Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom)
                : new Rectangle(r.Left + region.X, r.Top + region.Y, region.Width, region.Height);
        }

        private static Bitmap Capture(Rectangle area) {
            var bitmap = new Bitmap(area.Width, area.Height, PixelFormat.Format32bppArgb);
            using(var g = Graphics.FromImage(bitmap))
                g.CopyFromScreen(area.Location, Point.Empty, area.Size);
            return bitmap;
        }
    }

    /// <summary>The Windows API (user32); missing where the program runs on Mono outside Windows.</summary>
    internal static class NativeMethods
    {
        internal const int WM_MOUSEWHEEL = 0x020A;

        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT
        {
            public int Left, Top, Right, Bottom;
        }

        [DllImport("user32.dll")]
        internal static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll")]
        internal static extern IntPtr WindowFromPoint(Point point);

        [DllImport("user32.dll")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
