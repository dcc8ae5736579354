using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Activatar;
using ScrollCapture.Models;

namespace ScrollCapture
{
    public partial class CaptureEditorForm
    {
        /// <summary>Editor over a saved project file, with the licence Export reads.</summary>
        public CaptureEditorForm(string projectFile, ProductLicense _license) : this(projectFile) {
            license = _license;
        }

        /// <summary>
        /// Adds a panel per capture (Tag: whether it is the last) holding a picture box of it. From a
        /// project file the adjustments are read from it and the captures from the folder beside it,
        /// copied into the temp folder, where Save moves captures from.
        /// </summary>
        internal void LoadBitmaps() {
            if(ProjectFileName != null) {
                _adjustments = StitchAdjustments.Load(ProjectFileName);
                _captures = _adjustments.CaptureOffsets.Select(x => Restore(Path.Combine(StitchAdjustments.ProjectFolder(ProjectFileName), x.Capture))).ToList();
            }
            for(var i = 0; i < _captures.Count; i++) {
                var bitmap = _captures[i].Bitmap;
                var pb = new PictureBox { BackgroundImage = bitmap, BackgroundImageLayout = ImageLayout.None, Size = bitmap.Size, Cursor = Cursors.SizeNS };
                pb.Paint += OnPictureBoxPaint;
                pb.MouseDown += OnPictureBoxMouseDown;
                pb.MouseMove += OnPictureBoxMouseMove;
                pb.MouseMove += (s, e) => { if(_isDraggingPicture) UpdateCaptureHeights(); };
                pb.MouseUp += OnPictureBoxMouseUp;
                var panel = new Panel { Tag = i == _captures.Count - 1, Width = pnlPictures.Width };
                panel.Controls.Add(pb);
                pnlPictures.Controls.Add(panel);
                _adjustments.Offsets[panel] = _adjustments.CaptureOffsets[i];
            }
            UpdateCaptureHeights();
        }

        private static CapturedBitmap Restore(string folder) {
            var temp = Directory.CreateDirectory(Path.Combine(Singleton.Instance.TempDirectoryPath, Path.GetFileName(folder))).FullName;
            foreach(var file in Directory.GetFiles(folder))
                File.Copy(file, Path.Combine(temp, Path.GetFileName(file)), true);
            using(var image = Image.FromFile(Path.Combine(temp, CapturedBitmap.FileName)))
                return new CapturedBitmap { Bitmap = new Bitmap(image), TempDirectory = temp };
        }

        /// <summary>Sizes each panel to what its offset leaves of its capture and stacks them from the top of the scrolled area.</summary>
        private void UpdateCaptureHeights() {
            foreach(var pair in _adjustments.Offsets)
                pair.Key.Height = VisibleHeight(pair.Key.Controls[0].Height, pair.Value);
            var scroll = pnlPictures.AutoScrollPosition;
            pnlPictures.AutoScrollPosition = Point.Empty;
            UpdateVerticalOffsets();
            pnlPictures.AutoScrollPosition = new Point(-scroll.X, -scroll.Y);
        }

        private static int VisibleHeight(int height, StitchOffset offset) {
            return Math.Max(0, height + offset.Y);
        }

        /// <summary>
        /// The captures stacked as the editor shows them: each less the rows its offset hides, then the
        /// spacing (the last spacing after the last one). A PNG bitmap, so saving it in its raw format
        /// writes a PNG; null when nothing is left.
        /// </summary>
        internal Bitmap GetFinalCapture() {
            var tops = new int[_captures.Count];
            var height = 0;
            for(var i = 0; i < _captures.Count; i++) {
                tops[i] = height;
                var spacing = i == _captures.Count - 1 ? numFinalVerticalOffset.Value : numVerticalOffset.Value;
                height += VisibleHeight(_captures[i].Bitmap.Height, _adjustments.CaptureOffsets[i]) + (int)spacing;
            }
            if(height <= 0)
                return null;

            using(var stitched = new Bitmap(_captures.Max(x => x.Bitmap.Width), height)) {
                using(var g = Graphics.FromImage(stitched)) {
                    g.Clear(Color.White);
                    // from the last up, so that where they overlap the earlier one shows, as in the editor
                    for(var i = _captures.Count - 1; i >= 0; i--) {
                        var bitmap = _captures[i].Bitmap;
                        var part = new Rectangle(0, 0, bitmap.Width, VisibleHeight(bitmap.Height, _adjustments.CaptureOffsets[i]));
                        g.DrawImage(bitmap, new Rectangle(new Point(0, tops[i]), part.Size), part, GraphicsUnit.Pixel);
                    }
                }
                var stream = new MemoryStream();
                stitched.Save(stream, ImageFormat.Png);
                return new Bitmap(stream);
            }
        }
    }
}
