/*
 * Tests scrolling capture end to end. They cover row-overlap detection, ScrollAndCapture with no
 * window handle, and the end-of-scroll question asked on the UI thread. They also cover how
 * CaptureEditorForm stacks, exports, saves and reloads captures. Helpers build pages whose rows
 * all differ, so an overlap can match in only one place, and cut windows from them. Captures are
 * made with CaptureController.Keep, which gives each one a temp folder. StitchAdjustments are
 * keyed by that folder's name, and every test deletes the folders in a finally block. Export
 * answers the modal dialogs from a timer, because PerformClick blocks until they close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Activatar;
using ScrollCapture;
using ScrollCapture.Models;
using Xunit;

namespace Free_Screenshot_Tool.Tests
{
    public class ScrollCaptureTests
    {
        // A page whose every row differs, and a window of it starting at a row.
        private static Bitmap Page(int width, int height) {
            // Pixel color comes from x and y. R is y mod 256, B is 7y mod 256, and G adds x plus
            // 40 for each full 256 rows. For example, rows 45 and 301 share R 45 and B 59 but
            // differ by 40 in G, so no two of the first 400 rows are equal.
            var page = new Bitmap(width, height);
            for(var y = 0; y < height; y++)
                for(var x = 0; x < width; x++)
                    page.SetPixel(x, y, Color.FromArgb(255, y % 256, (y / 256 * 40 + x) % 256, (y * 7) % 256));
            return page;
        }

        private static Bitmap Window(Bitmap page, int top, int height) {
            // Copies rows top to top+height-1 at full width as 32-bit ARGB, as if a scroll had
            // shown that part of the page.
            return page.Clone(new Rectangle(0, top, page.Width, height), PixelFormat.Format32bppArgb);
        }

        private static Bitmap Filled(Color color, int width, int height) {
            var bitmap = new Bitmap(width, height);
            using(var g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        /// <summary>
        /// Offsets pair with captures by index. Each entry is named by the last part of the
        /// capture's temp folder, the name the editor matches on.
        /// </summary>
        private static StitchAdjustments Adjustments(List<CapturedBitmap> captures, params int[] offsets) {
            var adjustments = new StitchAdjustments();
            for(var i = 0; i < captures.Count; i++)
                adjustments.CaptureOffsets.Add(new StitchOffset { Capture = Path.GetFileName(captures[i].TempDirectory), Y = offsets[i] });
            return adjustments;
        }

        /// <summary>
        /// Searches all nested controls by name. Single throws unless exactly one control has that
        /// name.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Compares size and then every pixel by ARGB value, so any shift or blend between expected
        /// and actual fails.
        /// </summary>
        private static void Same(Bitmap expected, Bitmap actual) {
            Assert.Equal(expected.Size, actual.Size);
            for(var y = 0; y < expected.Height; y++)
                for(var x = 0; x < expected.Width; x++)
                    Assert.Equal(expected.GetPixel(x, y).ToArgb(), actual.GetPixel(x, y).ToArgb());
        }

        [Fact]
        public void FindOverlap_FindsTheRowsTheScrollKept() {
            using(var page = Page(30, 400))
            using(var first = Window(page, 0, 120))
            using(var second = Window(page, 45, 120))
            using(var third = Window(page, 300, 100))
            using(var narrow = new Bitmap(20, 120)) {
                // second starts 45 rows below first, so first's rows 45–119 equal second's rows
                // 0–74, giving 75. A capture against itself overlaps in all 120 rows. third starts
                // at row 300, past first's end, and narrow has a different width; both give 0.
                Assert.Equal(75, CaptureController.FindOverlap(first, second));
                Assert.Equal(120, CaptureController.FindOverlap(first, first));
                Assert.Equal(0, CaptureController.FindOverlap(first, third));
                Assert.Equal(0, CaptureController.FindOverlap(first, narrow));
            }
        }

        [Fact]
        public void ScrollAndCapture_WithoutTheWindowsApi_KeepsTheCaptureAndAsksTheEnd() {
            var region = new Rectangle(0, 0, 40, 30);
            var asked = 0;
            // A zero handle with no scrolling still yields one capture. The end callback counts
            // how often it is asked and answers false.
            var result = CaptureController.ScrollAndCapture(new CaptureWindow(IntPtr.Zero, "Selected Area"), region, 3, 0, true, p => { }, () => { asked++; return false; });
            var capture = result.Captures.Single();
            Assert.Equal(1, asked);
            Assert.Equal(region.Size, capture.Bitmap.Size);
            Assert.True(File.Exists(Path.Combine(capture.TempDirectory, CapturedBitmap.FileName)));
            Assert.Equal(Path.GetFileName(capture.TempDirectory), result.Adjustments.CaptureOffsets.Single().Capture);
            // The caller owns the returned bitmap and temp folder, so the test disposes and
            // deletes them itself.
            capture.Bitmap.Dispose();
            Directory.Delete(capture.TempDirectory, true);

            // a No answer cancels: the captures are freed
            Assert.Null(CaptureController.ScrollAndCapture(new CaptureWindow(IntPtr.Zero, "Selected Area"), region, 3, 0, false, p => { }, () => true));
        }

        [Fact]
        public void ScrollCapture_AsksTheEndOnTheFormsThread_AndANoGivesTheFormBack() {
            using(var main = new MainForm(new ProductLicense("test")))
            using(var timer = new Timer { Interval = 100 }) {
                main.Show();
                bool? onFormsThread = null;
                // Runs on the UI thread every 100 ms. It records only the first visible
                // confirmation form, noting whether it was reached on its own thread, then clicks
                // No through BeginInvoke so the click is not made inside the tick.
                timer.Tick += (s, e) => {
                    var confirm = Application.OpenForms.OfType<ConfirmScrollEndForm>().FirstOrDefault(x => x.Visible);
                    if(confirm != null && onFormsThread == null) {
                        onFormsThread = !confirm.InvokeRequired;
                        confirm.BeginInvoke(new Action(() => Find<Button>(confirm, "btnNo").PerformClick()));
                    }
                };
                timer.Start();
                // Mono posts every forms context's work to the thread that made the first one: the run
                // goes on from the pool instead
                var context = System.Threading.SynchronizationContext.Current;
                System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                // Starts MainForm's private capture run with no window handle. The loop then pumps
                // messages until the select button and the form are both enabled again, or 10
                // seconds pass.
                typeof(MainForm).GetMethod("ScrollAndCapture", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { new CaptureWindow(IntPtr.Zero, "Selected Area"), new Rectangle(0, 0, 40, 30), 3f, 0, false });
                var button = Find<Button>(main, "btnSelectWindow");
                for(var end = DateTime.Now.AddSeconds(10); !(button.Enabled && main.Enabled) && DateTime.Now < end; System.Threading.Thread.Sleep(10))
                    Application.DoEvents();
                // The thread's previous context is restored before the asserts, so a failing
                // assert still leaves the thread as it was.
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                Assert.True(onFormsThread);
                Assert.True(button.Enabled && main.Enabled);
            }
        }

        [Fact]
        public void GetFinalCapture_StacksTheCapturesByOffsetsAndSpacing() {
            // A red 10x20 and a blue 8x20 capture, with offsets -5 and 0, so the first loses five
            // rows and the widths differ.
            var captures = new List<CapturedBitmap> { CaptureController.Keep(Filled(Color.Red, 10, 20)), CaptureController.Keep(Filled(Color.Blue, 8, 20)) };
            try {
                using(var editor = new CaptureEditorForm(captures, Adjustments(captures, -5, 0), new ProductLicense("test"))) {
                    editor.Show();
                    // A spacing of 3 puts the blue panel at 15 + 3 = 18. The red panel is 20 − 5 =
                    // 15 tall. Only the last panel's Tag is true.
                    Find<NumericUpDown>(editor, "numVerticalOffset").Value = 3;
                    Find<NumericUpDown>(editor, "numFinalVerticalOffset").Value = -4;
                    var panels = Find<Panel>(editor, "pnlPictures").Controls.OfType<Panel>().ToList();
                    Assert.Equal(new[] { 0, 18 }, panels.Select(p => p.Top));
                    Assert.Equal(new[] { 15, 20 }, panels.Select(p => p.Height));
                    Assert.Equal(new object[] { false, true }, panels.Select(p => p.Tag));

                    using(var final = editor.GetFinalCapture()) {
                        // 15 rows of red, 3 of spacing, 20 of blue less the last spacing's 4
                        Assert.Equal(new Size(10, 34), final.Size);
                        // The final image is expected as PNG, and rows 16 and 33 probe the spacing
                        // and the blue capture's narrower width. Row 16 is in the 3-row gap;
                        // column 9 is past the 8-pixel blue width and shows white.
                        Assert.Equal(ImageFormat.Png, final.RawFormat);
                        Assert.Equal(Color.Red.ToArgb(), final.GetPixel(5, 14).ToArgb());
                        Assert.Equal(Color.White.ToArgb(), final.GetPixel(5, 16).ToArgb());
                        Assert.Equal(Color.Blue.ToArgb(), final.GetPixel(5, 18).ToArgb());
                        Assert.Equal(Color.Blue.ToArgb(), final.GetPixel(5, 33).ToArgb());
                        Assert.Equal(Color.White.ToArgb(), final.GetPixel(9, 33).ToArgb());
                    }

                    // all spacing taken away leaves nothing to export
                    Find<NumericUpDown>(editor, "numFinalVerticalOffset").Value = -1000;
                    // With -1000 there are no rows left, and GetFinalCapture returns null instead
                    // of an empty bitmap.
                    Assert.Null(editor.GetFinalCapture());
                }
            }
            finally {
                // Keep put each capture in its own temp folder, removed here even when an assert
                // fails.
                captures.ForEach(x => Directory.Delete(x.TempDirectory, true));
            }
        }

        private static object Field(object owner, string name) {
            // GetField does not return private fields declared on base types, so the lookup walks
            // up BaseType until one declares the name. A missing name ends in an exception once
            // the type runs out.
            for(var type = owner.GetType(); ; type = type.BaseType) {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if(field != null)
                    return field.GetValue(owner);
            }
        }

        // Clicks the editor's Export (or the named button) and answers, from a timer, the dialogs it opens
        // under Mono: the choice in the Export dialog, the file name in the save dialog; gives the message box's text.
        private static string Export(CaptureEditorForm editor, string choice, string file, string button = "btnExport") {
            string message = null;
            using(var timer = new Timer { Interval = 100 }) {
                timer.Tick += (s, e) => {
                    // The open forms are copied to a list first, because clicking a button closes
                    // forms while the loop runs. The editor itself is skipped so only dialogs are
                    // answered.
                    foreach(var form in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x != editor).ToList()) {
                        if(form.Text == "Export") {
                            form.Controls[0].Controls.OfType<Button>().Single(x => x.Text == choice).PerformClick();
                        } else if(form.GetType().Name == "DialogForm") {
                            // The dialog form's private owner field holds the file dialog, whose
                            // combo box takes the file name and whose button accepts it.
                            var dialog = Field(form, "owner");
                            ((ComboBox)Field(dialog, "fileNameComboBox")).Text = file;
                            ((Button)Field(dialog, "openSaveButton")).PerformClick();
                        } else if(form.GetType().Name == "MessageBoxForm") {
                            message = (string)Field(form, "msgbox_text");
                            form.Close();
                        }
                    }
                };
                timer.Start();
                Find<Button>(editor, button).PerformClick();
            }
            // Null when no message box appeared during the click.
            return message;
        }

        [Fact]
        public void Export_WritesTheChosenFile_AndAFailedUploadShowsItsMessageAndKeepsTheEditor() {
            var captures = new List<CapturedBitmap> { CaptureController.Keep(Filled(Color.Red, 10, 20)), CaptureController.Keep(Filled(Color.Blue, 10, 20)) };
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // The settings object is shared by the whole test run, so its ID is kept and restored
            // in finally.
            var id = Free_Screenshot_Tool.Properties.Settings.Default.imgurApplicationID;
            try {
                using(var editor = new CaptureEditorForm(captures, Adjustments(captures, 0, 0), new ProductLicense("test"))) {
                    editor.Show();
                    // The button labelled "Upload to FTP" in the Export dialog is clicked and the
                    // save dialog is given the temp path. No message box should appear, and the
                    // written file must match the editor's final image pixel for pixel.
                    Assert.Null(Export(editor, "Upload to FTP", file));
                    using(var saved = new Bitmap(file))
                    using(var final = editor.GetFinalCapture())
                        Same(final, saved);

                    // with no Imgur application ID the upload fails
                    Free_Screenshot_Tool.Properties.Settings.Default.imgurApplicationID = "";
                    // With the ID blanked the failure message names clientId, and the editor stays
                    // open instead of closing after the export.
                    Assert.Contains("clientId", Export(editor, "Save to Imgur", file));
                    Assert.True(editor.Visible);
                }
            }
            finally {
                Free_Screenshot_Tool.Properties.Settings.Default.imgurApplicationID = id;
                File.Delete(file);
                captures.ForEach(x => Directory.Delete(x.TempDirectory, true));
            }
        }

        [Fact]
        public void Save_MovesTheCapturesBesideTheProject_AndASecondSaveSaysItFailed() {
            // Each run gets its own folder; deleting it in finally also removes the captures that
            // Save moved into it.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var captures = new List<CapturedBitmap> { CaptureController.Keep(Filled(Color.Red, 10, 20)), CaptureController.Keep(Filled(Color.Blue, 10, 20)) };
            try {
                using(var editor = new CaptureEditorForm(captures, Adjustments(captures, 0, 0), new ProductLicense("test"))) {
                    editor.Show();
                    // No Export dialog is expected, so choice is null. Saving page.frsn should
                    // report success and move each capture's folder into a "page" folder beside
                    // the project file, under its own name.
                    Assert.Contains("stored at", Export(editor, null, Path.Combine(folder, "page.frsn"), "btnSave"));
                    Assert.True(captures.All(x => Directory.Exists(Path.Combine(folder, "page", Path.GetFileName(x.TempDirectory)))));
                    // the first save took the captures from the temp folder: the second cannot move them
                    Assert.DoesNotContain("stored at", Export(editor, null, Path.Combine(folder, "again.frsn"), "btnSave"));
                    Assert.True(editor.Visible);
                }
            }
            finally {
                // This folder now holds the moved captures, so deleting it cleans them up too.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Project_SavedAndLoaded_GivesTheSameCapturesAndOffsets() {
            // The project file and its capture folders go in a fresh temp folder, deleted in
            // finally.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var path = Path.Combine(folder, "page.frsn");
            using(var page = Page(25, 200)) {
                // Two 90-row windows of one 200-row page, starting 0 and 60 rows down.
                var captures = new List<CapturedBitmap> { CaptureController.Keep(Window(page, 0, 90)), CaptureController.Keep(Window(page, 60, 90)) };
                try {
                    // Offsets -30 and 7 give panel heights of 90 − 30 = 60 and 90 + 7 = 97 after
                    // loading, as asserted below.
                    var adjustments = Adjustments(captures, -30, 7);
                    using(var editor = new CaptureEditorForm(captures, adjustments, new ProductLicense("test")))
                    using(var expected = editor.GetFinalCapture()) {
                        // as Save does: the project file, then each capture's folder moved beside it
                        adjustments.Save(path);
                        foreach(var capture in captures)
                            Directory.Move(capture.TempDirectory, Path.Combine(folder, "page", Path.GetFileName(capture.TempDirectory)));

                        // Builds the editor from the project path alone. The stitched result must
                        // match the image made before saving.
                        using(var loaded = new CaptureEditorForm(path, new ProductLicense("test"))) {
                            loaded.Show();
                            var panels = Find<Panel>(loaded, "pnlPictures").Controls.OfType<Panel>().ToList();
                            Assert.Equal(new[] { 60, 97 }, panels.Select(p => p.Height));
                            using(var actual = loaded.GetFinalCapture())
                                Same(expected, actual);
                        }
                    }
                    // the loaded captures are back in the temp folder, where Save moves them from
                    Assert.True(captures.All(x => Directory.Exists(x.TempDirectory)));
                }
                finally {
                    // Only folders still present are deleted, because a failure part way may leave
                    // some captures moved and others not.
                    captures.Where(x => Directory.Exists(x.TempDirectory)).ToList().ForEach(x => Directory.Delete(x.TempDirectory, true));
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void ConfirmScrollEnd_CountsDownToYes() {
            // A countdown of zero seconds is rejected by the constructor.
            Assert.Throws<ArgumentOutOfRangeException>(() => new ConfirmScrollEndForm(0));
            using(var form = new ConfirmScrollEndForm(2)) {
                var yes = Find<Button>(form, "btnYes");
                Assert.Equal("Yes (2)", yes.Text);
                var shown = DateTime.Now;
                // With a two-second countdown and no click, the dialog closes itself with Yes
                // after the label reaches 0. The elapsed time must be at least 1.5 s, with up to
                // 10 s allowed.
                Assert.Equal(DialogResult.Yes, form.ShowDialog());
                Assert.Equal("Yes (0)", yes.Text);
                Assert.InRange((DateTime.Now - shown).TotalSeconds, 1.5, 10);
            }
        }
    }
}
