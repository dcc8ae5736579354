using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using ScrollCapture.Models;

namespace ScrollCapture
{
    public static class CaptureController
    {
        /// <summary>
        /// Captures the region, scrolls it by the amount (mouse wheel notches), waits the pause (ms) and
        /// captures again until two captures match, then asks confirmEnd (true means canceled: the
        /// captures are freed and null is given). With smart stitch each capture's overlap with the one
        /// before becomes the earlier one's offset. Without the Windows API nothing scrolls: the captures
        /// taken so far are kept.
        /// </summary>
        public static CaptureResult ScrollAndCapture(CaptureWindow window, Rectangle region, float scrollAmount, int pauseBetweenScrolls, bool smartStitch, Action<CaptureProgress> onProgress, Func<bool> confirmEnd) {
            var captures = new List<CapturedBitmap>();
            while(true) {
                var bitmap = ScreenGrab.CaptureWindow(window.Handle, region);
                if(captures.Any() && FindOverlap(captures.Last().Bitmap, bitmap) == bitmap.Height) {
                    // the scroll did not move: the end is reached
                    bitmap.Dispose();
                    break;
                }
                captures.Add(Keep(bitmap));
                try {
                    Scroll(window, region, scrollAmount);
                }
                catch(Exception e) when(e is DllNotFoundException || e is EntryPointNotFoundException) {
                    break;
                }
                Thread.Sleep(pauseBetweenScrolls);
            }

            if(confirmEnd()) {
                captures.ForEach(x => { x.Bitmap.Dispose(); Directory.Delete(x.TempDirectory, true); });
                return null;
            }

            var adjustments = new StitchAdjustments();
            adjustments.CaptureOffsets.AddRange(captures.Select(x => new StitchOffset { Capture = Path.GetFileName(x.TempDirectory) }));
            for(var i = 1; smartStitch && i < captures.Count; i++) {
                onProgress(new CaptureProgress(CaptureState.Aligning, i, captures.Count - 1));
                adjustments.CaptureOffsets[i - 1].Y = -FindOverlap(captures[i - 1].Bitmap, captures[i].Bitmap);
            }
            return new CaptureResult { Captures = captures, Adjustments = adjustments };
        }

        /// <summary>Keeps a capture in a new folder under the temp folder.</summary>
        internal static CapturedBitmap Keep(Bitmap bitmap) {
            var folder = Directory.CreateDirectory(Path.Combine(Singleton.Instance.TempDirectoryPath, Guid.NewGuid().ToString("N"))).FullName;
            bitmap.Save(Path.Combine(folder, CapturedBitmap.FileName), ImageFormat.Png);
            return new CapturedBitmap { Bitmap = bitmap, TempDirectory = folder };
        }

        /// <summary>
        /// The most rows at the bottom of <paramref name="previous"/> that equal the top rows of
        /// <paramref name="current"/> (its full height when both are the same); 0 when none or the widths differ.
        /// </summary>
        internal static int FindOverlap(Bitmap previous, Bitmap current) {
            if(previous.Width != current.Width)
                return 0;
            var p = RowHashes(previous);
            var c = RowHashes(current);
            for(var k = Math.Min(p.Length, c.Length); k > 0; k--) {
                var r = 0;
                while(r < k && p[p.Length - k + r] == c[r])
                    r++;
                if(r == k)
                    return k;
            }
            return 0;
        }

        private static long[] RowHashes(Bitmap bitmap) {
            var data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try {
                var row = new byte[bitmap.Width * 4];
                var hashes = new long[bitmap.Height];
                for(var y = 0; y < bitmap.Height; y++) {
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, row.Length);
                    var hash = unchecked((long)14695981039346656037UL);
                    foreach(var b in row)
                        hash = unchecked((hash ^ b) * 1099511628211L);
                    hashes[y] = hash;
                }
                return hashes;
            }
            finally {
                bitmap.UnlockBits(data);
            }
        }

        /// <summary>Turns the mouse wheel over the middle of the area, which scrolls the window under it down.</summary>
        private static void Scroll(CaptureWindow window, Rectangle region, float scrollAmount) {
            var area = ScreenGrab.ScreenArea(window.Handle, region);
            var point = new Point(area.X + area.Width / 2, area.Y + area.Height / 2);
            var delta = -(int)(scrollAmount * 120);
            NativeMethods.SendMessage(NativeMethods.WindowFromPoint(point), NativeMethods.WM_MOUSEWHEEL, (IntPtr)(delta << 16), (IntPtr)((point.Y << 16) | (point.X & 0xFFFF)));
        }
    }
}
