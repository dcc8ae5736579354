/*
 * Tests GIF creation in two ways. The theory builds an animation from ImageSharp frames through
 * GifCreater.BuildAnimation and encodes it to a GIF. It then decodes that GIF again and checks
 * frame count, size, repeat count, delay and padding. The fact drives a frmCreateGif through
 * reflection, feeding frame files in through the static ProcessAddFrame relay. It checks that the
 * private path list and the picture boxes in the "gifs" panel keep the same order through hover,
 * delete, moves and clear. Pump runs the message loop so frames posted to the form arrive before
 * anything is checked.
 */
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Free_Screenshot_Tool.Tests
{
    public class GifTests
    {
        /// <summary>
        /// Reflection flags that find private as well as public instance members, used for the
        /// form's fields and methods and for Control.OnMouseHover.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// In GIF metadata a RepeatCount of 0 means repeat forever, so Loop true should encode 0
        /// and Loop false should encode 1.
        /// </summary>
        [Theory]
        [InlineData(true, 0)]
        [InlineData(false, 1)]
        public void BuildAnimation_ResizesFramesInOrderWithDelayAndLoop(bool loop, int repeatCount)
        {
            // One color per frame, kept by index, so each decoded frame's centre can be checked
            // against its own color.
            var colors = new[] { new Rgba32(255, 0, 0), new Rgba32(0, 255, 0), new Rgba32(0, 0, 255) };
            // Two frames of one aspect and a taller one, which sets the height and is not stretched.
            var frames = new[] { new Image<Rgba32>(40, 20, colors[0]), new Image<Rgba32>(80, 40, colors[1]), new Image<Rgba32>(10, 10, colors[2]) };
            // Only Width is given. The 10x10 frame scaled to 64 wide is 64 tall and sets the
            // canvas at 64x64. The 40x20 and 80x40 frames scale to 64x32 and are padded to that
            // height. FrameDelay of 250 ms is stored by GIF in hundredths of a second, hence the
            // 25 expected below.
            var options = new GifOptions { Transform = new GifTransformOptions { Width = 64 }, FrameDelay = TimeSpan.FromMilliseconds(250), Loop = loop };

            Image<Rgba32> decoded;
            // The animation is encoded and read back, so the checks see what the GIF encoder
            // actually writes and not just the in-memory metadata.
            using (Image<Rgba32> gif = new GifCreater().BuildAnimation(options, frames))
            using (var ms = new MemoryStream())
            {
                gif.Save(ms, new GifEncoder());
                // Rewinds the stream so the decoder reads from the first byte.
                ms.Position = 0;
                decoded = Image.Load<Rgba32>(ms);
            }
            // decoded is declared outside the encoding block, so it outlives the stream and is
            // disposed here once the checks end.
            using (decoded)
            {
                Assert.Equal(3, decoded.Frames.Count);
                Assert.Equal(64, decoded.Width);
                Assert.Equal(64, decoded.Height);
                Assert.Equal(repeatCount, decoded.Metadata.GetGifMetadata().RepeatCount);
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(25, decoded.Frames[i].Metadata.GetGifMetadata().FrameDelay);
                    // The centre pixel (32,32) falls inside every frame's content whatever its
                    // padding. Rebuilding the color from R, G and B alone compares color and
                    // ignores alpha.
                    Rgba32 p = decoded.Frames[i][32, 32];
                    Assert.Equal(colors[i], new Rgba32(p.R, p.G, p.B));
                }
                // The 2:1 frames fill the width and are padded above and below, not stretched.
                Assert.Equal(colors[0].R, decoded.Frames[0][0, 32].R);
                // Row 2 lies in the padding band above the 32-row-tall scaled content, so an alpha
                // of 0 shows transparent padding rather than stretched red.
                Assert.Equal(0, decoded.Frames[0][32, 2].A);
            }
        }

        /// <summary>
        /// Reads a frmCreateGif field by name. GetField returns null for a wrong name, so a renamed
        /// field shows up as a NullReferenceException here.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)typeof(frmCreateGif).GetField(name, Any).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            typeof(frmCreateGif).GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>
        /// Frames reach the form through the message queue, so DoEvents is pumped every 10 ms until
        /// the condition holds. The final assert fails the test if 10 seconds pass first.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(done());
        }

        // Frame files are told apart by their widths; each box's image must match the path at its index.
        static void AssertInStep(frmCreateGif form, params int[] widths)
        {
            // Frame files are named by their width, so parsing the names gives the path order and
            // the bitmap widths give the box order.
            List<string> images = Field<List<string>>(form, "images");
            Panel gifs = Field<Panel>(form, "gifs");
            Assert.Equal(widths, images.Select(f => int.Parse(Path.GetFileNameWithoutExtension(f))).ToArray());
            Assert.Equal(widths, gifs.Controls.Cast<PictureBox>().Select(b => b.BackgroundImage.Width).ToArray());
        }

        static void Hover(frmCreateGif form, int index)
        {
            Control box = Field<Panel>(form, "gifs").Controls[index];
            // OnMouseHover is protected on Control, so it is invoked by reflection to select a box
            // as a real hover would.
            typeof(Control).GetMethod("OnMouseHover", Any).Invoke(box, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void FramesHandedIn_StayInStepWithStripOnDeleteMoveAndClear()
        {
            // A unique temp folder keeps this run's frame files apart from other runs. The finally
            // block deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "gif-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Keeps whatever form the static relay held, so the finally block can put it back.
            frmCreateGif relayed = ProcessAddFrame.frm;
            var closed = new frmCreateGif(new Activatar.ProductLicense("test"));
            // Registers a form and then closes it, so the next assert can check that closing
            // cleared the relay.
            ProcessAddFrame.frm = closed;
            closed.Show();
            closed.Close();
            // The relay lets a closed maker go and drops frames, instead of invoking a destroyed form.
            Assert.Null(ProcessAddFrame.frm);
            var form = new frmCreateGif(new Activatar.ProductLicense("test"));
            try
            {
                form.Show();
                ProcessAddFrame.frm = form;
                Func<string, Button> button = n => Field<Button>(form, n);
                // Distinct widths make each frame identifiable both by its file name and by its
                // picture box image.
                int[] widths = { 11, 12, 13, 14 };
                foreach (int w in widths)
                {
                    string file = Path.Combine(dir, w + ".png");
                    using (var bmp = new System.Drawing.Bitmap(w, 8))
                        bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                    // Save should be enabled only once two or more frames exist: disabled before
                    // the first and second files, enabled before the third and fourth.
                    int before = Field<List<string>>(form, "images").Count;
                    Assert.Equal(before >= 2, button("btnSave").Enabled);
                    // The relay hands the file to the form asynchronously, so Pump waits until the
                    // list has grown by exactly one.
                    ProcessAddFrame.HandleAction(file);
                    Pump(() => Field<List<string>>(form, "images").Count == before + 1);
                }
                AssertInStep(form, 11, 12, 13, 14);
                // A closed maker takes no more frames.
                var relay = (Delegate)typeof(ProcessAddFrame).GetField("OnNewFrameEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.DoesNotContain(closed, relay.GetInvocationList().Select(d => d.Target));
                // With four frames and a selection possible, every editing and output button
                // should be enabled.
                foreach (string n in new[] { "btnDelete", "btnMoveLeft", "btnMoveRight", "btnUpload", "btnSaveCopy", "btnSave" })
                    Assert.True(button(n).Enabled, n);

                Hover(form, 1);
                // Only the hovered frame is marked as selected.
                Assert.Equal(new[] { BorderStyle.FixedSingle, BorderStyle.Fixed3D, BorderStyle.FixedSingle, BorderStyle.FixedSingle },
                    Field<Panel>(form, "gifs").Controls.Cast<PictureBox>().Select(b => b.BorderStyle).ToArray());
                // Delete removes the hovered frame (width 12) from both lists. It leaves no
                // selection, so Delete turns off, while three frames keep Save on.
                button("btnDelete").PerformClick();
                AssertInStep(form, 11, 13, 14);
                Assert.False(button("btnDelete").Enabled);
                Assert.True(button("btnSave").Enabled);

                Hover(form, 2);
                // Each move is checked against both lists at once, so a reorder applied to the
                // paths but not to the boxes, or the reverse, fails AssertInStep.
                button("btnMoveLeft").PerformClick();   // last index wraps round to 0
                AssertInStep(form, 14, 11, 13);
                button("btnMoveLeft").PerformClick();
                AssertInStep(form, 11, 14, 13);
                Hover(form, 0);
                button("btnMoveRight").PerformClick();  // index 0 wraps round to the last
                AssertInStep(form, 14, 13, 11);
                button("btnMoveRight").PerformClick();
                AssertInStep(form, 14, 11, 13);

                // The link's click handler is called directly with null sender and arguments; it
                // should empty both lists, clear the selected box and disable Save.
                Call(form, "linkLabel1_LinkClicked", null, null);
                AssertInStep(form);
                Assert.Null(Field<PictureBox>(form, "selected"));
                Assert.False(button("btnSave").Enabled);
            }
            finally
            {
                // Restores the relay's previous form before disposing this one, so later tests do
                // not deliver frames to a disposed form.
                ProcessAddFrame.frm = relayed;
                form.Dispose();
                Directory.Delete(dir, true);
            }
        }
    }
}
