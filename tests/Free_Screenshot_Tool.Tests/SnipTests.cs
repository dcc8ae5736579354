/*
 * Tests snipping and the rendering of its shapes. A SnippingTool subclass replays mouse drags
 * through the protected handlers, and the form is then drawn to a bitmap and its pixels probed.
 * frmCopy is given shapes, a screen bitmap and an area, and Snip returns the cropped image it
 * builds. Snip's screen is white with one blue pixel at Area's corner, so a snip's first pixel
 * shows where the crop starts. Near allows each channel to differ by under 60, so antialiased
 * edges, blur and text still match. The watermark test changes six shared settings and restores
 * them in finally.
 */
using Free_Screenshot_Tool.Classes;
using Free_Snipipng_Tool.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ShapeTypes = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes;
using AppSettings = Free_Screenshot_Tool.Properties.Settings;

namespace Free_Screenshot_Tool.Tests
{
    public class SnipTests
    {
        /// <summary>
        /// Shared license passed to every form these tests build.
        /// </summary>
        static readonly Activatar.ProductLicense License = new Activatar.ProductLicense("test");
        /// <summary>
        /// The snip area used by most tests: 80x80 starting at screen point (10,10).
        /// </summary>
        static readonly Rectangle Area = new Rectangle(10, 10, 80, 80);

        static Bitmap Solid(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap)) graphics.Clear(color);
            return bitmap;
        }

        static Image Snip(Rectangle area, params Shape[] shapes)
        {
            // White 100x100 screen whose only colored pixel, blue at (10,10), is Area's top-left
            // corner.
            Bitmap screen = Solid(100, 100, Color.White);
            screen.SetPixel(10, 10, Color.Blue);
            // The snip is read before the using block disposes the form. The font is used to build
            // the text entry.
            using (frmCopy copy = new frmCopy(shapes.ToList(), screen, new TextEntry(new Font(FontFamily.GenericSansSerif, 20f)), area, false, License))
                return copy.snip;
        }

        // x, y are screen coordinates; the snip starts at Area's corner.
        static Color At(Image snip, int x, int y)
        {
            // Converts screen coordinates to snip coordinates: screen (50,50) is snip (40,40) for
            // Area.
            return ((Bitmap)snip).GetPixel(x - Area.X, y - Area.Y);
        }

        static bool Near(Color actual, Color expected)
        {
            // Each channel must differ by less than 60, so antialiasing and blending still count
            // as a match.
            return Math.Abs(actual.R - expected.R) < 60 && Math.Abs(actual.G - expected.G) < 60 && Math.Abs(actual.B - expected.B) < 60;
        }

        static Shape Make(ShapeTypes type, int x, int y, int width, int height)
        {
            // Every shape gets a red pen 3 pixels wide. The tests below show what X, Y, Width and
            // Height mean for each shape type.
            return new Shape { shape = type, pen = new Pen(Color.Red, 3), X = x, Y = y, Width = width, Height = height };
        }

        [Fact]
        public void SnippingTool_DragAnAreaDrawALineAndCopy_ShowsItAndPutsAnImageOnTheClipboard()
        {
            using (Bitmap screen = Solid(300, 200, Color.White))
            using (TestSnippingTool tool = new TestSnippingTool(screen))
            {
                tool.Show();
                // The first drag selects (50,40) to (150,140). After btnLine, the second drag
                // draws a horizontal line at y 90 inside it.
                tool.Drag(new Point(50, 40), new Point(150, 140));
                ((Button)tool.Controls.Find("btnLine", true)[0]).PerformClick();
                tool.Drag(new Point(60, 90), new Point(140, 90));
                using (Bitmap shown = new Bitmap(300, 200))
                {
                    tool.DrawToBitmap(shown, new Rectangle(0, 0, 300, 200));
                    // (100,90) lies on the drawn line and (100,60) lies inside the area off the
                    // line.
                    Assert.True(Near(shown.GetPixel(100, 90), Color.Red));
                    Assert.True(Near(shown.GetPixel(100, 60), Color.White));
                    // Outside the kept area the screen is shown darkened.
                    Assert.True(shown.GetPixel(200, 60).R < 200);
                }
                // Text is put on the clipboard first, so finding an image afterwards shows that
                // Copy replaced it.
                Clipboard.SetText("before");
                ((Button)tool.Controls.Find("btnCopy", true)[0]).PerformClick();
                // Mono reads no image back from its clipboard; what frmCopy puts there is checked below.
                Assert.True(Clipboard.ContainsImage());
                // Copy also closes the tool and disposes it.
                Assert.True(tool.IsDisposed);
            }
        }

        [Fact]
        public void ClipartGallery_SetsTheStoreFromItsWorkerOnTheFormsThread()
        {
            using (Bitmap screen = Solid(300, 200, Color.White))
            using (TestSnippingTool tool = new TestSnippingTool(screen))
            {
                tool.Show();
                tool.Drag(new Point(50, 40), new Point(150, 140));
                // The gallery is added inside the tool's panel28.
                var gallery = new Classes.Controls.ClipartSelector(tool, License) { Dock = DockStyle.Fill };
                tool.panel28.Controls.Add(gallery);
                // Made before it is shown: Mono raises Load inside the making of a handle, before the
                // control knows its thread, and an Invoke there would not be marshalled.
                Assert.NotEqual(IntPtr.Zero, gallery.Handle);
                int thread = 0;
                ((ComboBox)gallery.Controls.Find("comboBox1", true)[0]).SelectedIndexChanged += (s, e) => thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                ((Button)tool.Controls.Find("btnClipart", true)[0]).PerformClick();
                PictureBox status = (PictureBox)gallery.Controls.Find("pictureBox1", true)[0];
                for (DateTime end = DateTime.Now.AddSeconds(10); status.Image == null && DateTime.Now < end; System.Threading.Thread.Sleep(10))
                    Application.DoEvents();
                Assert.NotNull(status.Image);
                // config.ini's clipartStore is set on the store box from the forms' thread.
                Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, thread);
            }
        }

        class TestSnippingTool : SnippingTool
        {
            public TestSnippingTool(Bitmap screen) : base(screen, License) { }

            public void Drag(Point from, Point to)
            {
                // A left-button press, a move to the midpoint, a move to the end and a release, as
                // a real drag would produce.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, (from.X + to.X) / 2, (from.Y + to.Y) / 2, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            }
        }

        [Fact]
        public void FrmCopy_CropsToTheSelectedArea_AndAnEmptyAreaLeavesNoSnip()
        {
            // The snip is Area's size, and its pixel (0,0) is the blue screen pixel at (10,10), so
            // the crop starts at Area's corner.
            Image snip = Snip(Area);
            Assert.Equal(Area.Size, snip.Size);
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)snip).GetPixel(0, 0).ToArgb());
            // An area of zero width gives a null snip.
            Assert.Null(Snip(new Rectangle(10, 10, 0, 40)));
        }

        [Fact]
        public void FrmCopy_DrawsLinesArrowsAndStrokesThroughTheirPoints()
        {
            // For lines and arrows, (X,Y) is the start and (Width,Height) the end, here (20,50) to
            // (80,50).
            Shape arrow = Make(ShapeTypes.Arrow, 20, 50, 80, 50);
            arrow.pen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 4);
            // Pen and highlight strokes ignore the four numbers and follow their Points list, here
            // across y 50.
            Shape pen = Make(ShapeTypes.Pen, 0, 0, 0, 0);
            pen.Points.AddRange(new[] { new Point(20, 50), new Point(50, 50), new Point(80, 50) });
            Shape highlight = Make(ShapeTypes.Highlight, 0, 0, 0, 0);
            highlight.pen = new Pen(Color.Yellow, 10);
            highlight.Points.AddRange(new[] { new Point(20, 50), new Point(80, 50) });
            foreach (Shape shape in new[] { Make(ShapeTypes.Line, 20, 50, 80, 50), arrow, pen, highlight })
            {
                Image snip = Snip(Area, shape);
                // Every shape crosses (50,50) in its pen color and leaves (50,30) white; the shape
                // name labels a failing case.
                Assert.True(Near(At(snip, 50, 50), shape.pen.Color), shape.shape.ToString());
                Assert.True(Near(At(snip, 50, 30), Color.White), shape.shape.ToString());
            }
            // A single pen point draws nothing.
            Shape dot = Make(ShapeTypes.Pen, 0, 0, 0, 0);
            dot.Points.Add(new Point(50, 50));
            Assert.True(Near(At(Snip(Area, dot), 50, 50), Color.White));
        }

        [Fact]
        public void FrmCopy_DrawsCirclesAndSquaresBetweenTheirCorners_InAnyDragDirection()
        {
            // Circle: (X, Y) to (Width, Height) is the bounding box.
            Image circle = Snip(Area, Make(ShapeTypes.Circle, 20, 20, 80, 80));
            Assert.True(Near(At(circle, 20, 50), Color.Red));
            Assert.True(Near(At(circle, 50, 20), Color.Red));
            Assert.True(Near(At(circle, 50, 50), Color.White));
            // Square dragged up and left from (80,70) to (20,30).
            Image square = Snip(Area, Make(ShapeTypes.Square, 80, 70, 20, 30));
            Assert.True(Near(At(square, 20, 50), Color.Red));
            Assert.True(Near(At(square, 50, 30), Color.Red));
            Assert.True(Near(At(square, 80, 70), Color.Red));
            Assert.True(Near(At(square, 50, 50), Color.White));
        }

        [Fact]
        public void FrmCopy_DrawsBlurSquaresCliparts_AndText()
        {
            // A square with blur set and a solid blue Image fills (30,30)–(70,70) with blue, while
            // (50,25) above it stays white.
            Shape blur = Make(ShapeTypes.Square, 30, 30, 70, 70);
            blur.blur = true;
            blur.Image = Solid(5, 5, Color.Blue);
            Image blurred = Snip(Area, blur);
            Assert.True(Near(At(blurred, 50, 50), Color.Blue));
            Assert.True(Near(At(blurred, 50, 25), Color.White));

            // A clipart's Width and Height are its size, not its far corner.
            Shape clipart = Make(ShapeTypes.Clipart, 40, 40, 20, 20);
            clipart.Image = Solid(4, 4, Color.Green);
            Image placed = Snip(Area, clipart);
            Assert.True(Near(At(placed, 57, 57), Color.Green));
            Assert.True(Near(At(placed, 63, 63), Color.White));

            // Glyph positions depend on the font, so the test scans a 40x30 box from (30,30) for
            // any red pixel instead of probing one point.
            Shape text = Make(ShapeTypes.Text, 30, 30, 0, 0);
            text.Text = "MMM";
            Bitmap written = (Bitmap)Snip(Area, text);
            bool red = false;
            for (int x = 30; x < 70; x++) for (int y = 30; y < 60; y++) red |= Near(At(written, x, y), Color.Red);
            Assert.True(red);
            Assert.True(Near(At(written, 25, 25), Color.White));
        }

        [Fact]
        public void FrmCopy_WithWatermarkOn_PutsTheWatermarkImageOnTheSnip()
        {
            AppSettings settings = AppSettings.Default;
            // These watermark settings are shared across tests, so they are kept here and restored
            // in finally.
            object[] saved = { settings.watermark, settings.watermark_image, settings.watermark_position, settings.watermark_offsetX, settings.watermark_offsetY, settings.watermark_opacity };
            string mark = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            try
            {
                // The watermark is a 10x10 black PNG in a uniquely named temp file.
                using (Bitmap black = Solid(10, 10, Color.Black)) black.Save(mark);
                settings.watermark = true;
                settings.watermark_image = mark;
                // Bottom-right with offsets of 5 and full opacity. On the 80x80 snip the mark
                // covers (70,70) but not (60,60), as asserted below.
                settings.watermark_position = (int)WatermarkPosition.BottomRight;
                settings.watermark_offsetX = 5;
                settings.watermark_offsetY = 5;
                settings.watermark_opacity = 100;
                Bitmap snip = (Bitmap)Snip(Area);
                Assert.Equal(Area.Size, snip.Size);
                Assert.Equal(Color.Black.ToArgb(), snip.GetPixel(70, 70).ToArgb());
                Assert.Equal(Color.White.ToArgb(), snip.GetPixel(60, 60).ToArgb());
            }
            finally
            {
                // Restores each setting with the same cast it was saved with, then deletes the
                // mark file.
                settings.watermark = (bool)saved[0];
                settings.watermark_image = (string)saved[1];
                settings.watermark_position = (int)saved[2];
                settings.watermark_offsetX = (int)saved[3];
                settings.watermark_offsetY = (int)saved[4];
                settings.watermark_opacity = (int)saved[5];
                File.Delete(mark);
            }
        }
    }
}
