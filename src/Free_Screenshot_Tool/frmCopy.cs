/*
 * Draws the user's annotation shapes onto a full-screen bitmap, crops the selected area out of it,
 * may overlay a watermark, and may put the result on the clipboard, all inside the constructor.
 * The finished image is exposed through snip. Drawing goes through Graphics.FromImage on the
 * passed bitmap, so the caller's bmp is changed in place. The form closes itself as soon as it is
 * first shown, so creating and showing it is enough to run the whole sequence.
 */
using Activatar;
using Free_Screenshot_Tool.Properties;
using Free_Snipipng_Tool.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Free_Screenshot_Tool.Classes;
using ShapeTypes = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes;

namespace Free_Screenshot_Tool
{
    public partial class frmCopy : Form
    {
        /// <summary>
        /// Read by the blur and watermark steps; each of them runs only when Status is Valid or
        /// UnRegistered.
        /// </summary>
        private Activatar.ProductLicense license;

        /// <summary>
        /// Holds the plain crop first and is replaced by the watermarked image when that step
        /// succeeds.
        /// </summary>
        public Image snip { get; set; }

        /// <summary>
        /// Shapes are drawn in list order, so later shapes cover earlier ones. Shown is hooked as
        /// the last step inside the try, so the form closes itself only when no earlier step threw.
        /// </summary>
        public frmCopy(List<Shape> shapes, Bitmap bmp, TextEntry textEntry, Rectangle rcSelect, bool isCopying, ProductLicense lic)
        {
            InitializeComponent();
            try
            {
                this.license = lic;
                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    foreach (Shape shape in shapes)
                    {
                        // line
                        if (shape.shape == ShapeTypes.Line)
                        {
                            // For lines, Width and Height hold the end point's coordinates, not a
                            // size.
                            graphics.DrawLine(shape.pen, shape.X, shape.Y, shape.Width, shape.Height);
                        }
                        // Ellipse
                        else if (shape.shape == ShapeTypes.Circle)
                        {
                            // The size is the end point minus the start point. For example, start
                            // (10,20) and end (110,70) give a 100x50 ellipse.
                            graphics.DrawEllipse(shape.pen, shape.X, shape.Y, shape.Width - shape.X, shape.Height - shape.Y);
                        }
                        //arrow
                        else if (shape.shape == ShapeTypes.Arrow)
                        {
                            // Arrows go through the same two-point DrawLine as lines, with the
                            // shape's own pen.
                            graphics.DrawLine(shape.pen, shape.X, shape.Y, shape.Width, shape.Height);
                        }
                        //squre
                        else if (shape.shape == ShapeTypes.Square)
                        {

                            // The rectangle is built from two corners, so a drag in any direction
                            // works. For example, X=200 and Width=50 give left 50 and width 150.
                            Rectangle rectangle = new Rectangle(Math.Min(shape.X, shape.Width), Math.Min(shape.Y, shape.Height), Math.Abs(shape.X - shape.Width), Math.Abs(shape.Y - shape.Height));
                            // A blur square draws its stored Image over the area instead of an
                            // outline.
                            if (shape.blur)
                            {
                                if(this.license.Status == LicenseStatus.Valid || this.license.Status == LicenseStatus.UnRegistered)
                                {
                                    graphics.DrawImage(shape.Image, rectangle);
                                }
                            }
                            else
                            {
                                graphics.DrawRectangle(shape.pen, rectangle);
                            }

                        }
                        //pen
                        else if (shape.shape == ShapeTypes.Pen)
                        {
                            // DrawCurve needs at least two points, so a one-point stroke is
                            // skipped.
                            if (shape.Points.Count > 1)
                            {
                                graphics.DrawCurve(shape.pen, shape.Points.ToArray());
                            }
                        }
                        //highlight
                        else if (shape.shape == ShapeTypes.Highlight)
                        {
                            if (shape.Points.Count > 1)
                            {
                                graphics.DrawCurve(shape.pen, shape.Points.ToArray());
                            }
                        }
                        //text
                        else if (shape.shape == ShapeTypes.Text)
                        {
                            // Text drawing is left to textEntry, with the pen's colour as the text
                            // colour.
                            textEntry.DrawShape(shape, graphics, shape.pen.Color);

                        }
                        else if (shape.shape == ShapeTypes.Clipart)
                        {
                            // Unlike Square, clipart takes Width and Height as the size, not as a
                            // second corner.
                            Rectangle rectangle = new Rectangle(shape.X, shape.Y, shape.Width, shape.Height);
                            graphics.DrawImage(shape.Image, rectangle);
                        }
                    }
                }

                // crop image
                Bitmap finalImage = CropImage(bmp, rcSelect.X, rcSelect.Y, rcSelect.Width, rcSelect.Height);
                // Set before the watermark step, so snip keeps the plain crop when that step is
                // skipped, finds a missing file or throws.
                snip = finalImage;

                if (global::Free_Screenshot_Tool.Properties.Settings.Default.watermark)
                {
                    if(this.license.Status == LicenseStatus.Valid || this.license.Status == LicenseStatus.UnRegistered)
                    {

                        try
                        {
                            // Watermarker reads files, so the crop is first written to a temp file
                            // whose name is made unique by a new Guid.
                            string tempFile = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                            finalImage.Save(tempFile);
                            string watermarkFile = global::Free_Screenshot_Tool.Properties.Settings.Default.watermark_image;
                            // If the watermark image setting points to a missing file, snip stays
                            // the plain crop.
                            if (File.Exists(tempFile) && File.Exists(watermarkFile))
                            {
                                // apply water mark
                                WatermarkOptions options = new WatermarkOptions();
                                // The position is stored in settings as an integer and cast to the
                                // enum here.
                                options.Position = (WatermarkPosition)global::Free_Screenshot_Tool.Properties.Settings.Default.watermark_position;
                                options.Offset = new Point(global::Free_Screenshot_Tool.Properties.Settings.Default.watermark_offsetX, global::Free_Screenshot_Tool.Properties.Settings.Default.watermark_offsetY);
                                options.Opacity = global::Free_Screenshot_Tool.Properties.Settings.Default.watermark_opacity;
                                options.RoundedCorner = global::Free_Screenshot_Tool.Properties.Settings.Default.watermark_round;
                                options.DisplayBackground = global::Free_Screenshot_Tool.Properties.Settings.Default.watermark_background;

                                Watermarker waterMarker = new Watermarker();
                                snip = waterMarker.CreateWatermark(tempFile, watermarkFile, options);
                            }
                            // The temp file is removed whether or not a watermark was applied.
                            File.Delete(tempFile);
                        }
                        catch { }
                    }
                }

                if (isCopying)
                {
                    // The clipboard receives the final snip, which is the watermarked image when
                    // one was made.
                    Clipboard.SetImage(snip);
                }
                Shown += frmCopy_Shown;
            }
            catch (Exception) { }
        }

        private void frmCopy_Shown(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// For example, x=100, y=50, width=300, height=200 copies source pixels 100–399 by 50–249
        /// into a new 300x200 bitmap at the origin.
        /// </summary>
        public static Bitmap CropImage(Image source, int x, int y, int width, int height)
        {
            Rectangle srcRect = new Rectangle(x, y, width, height);
            Rectangle destRect = new Rectangle(0, 0, width, height);
            // A zero or negative width or height makes the Bitmap constructor throw.
            Bitmap destImage = new Bitmap(width, height);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // GraphicsUnit.Pixel makes srcRect count in source pixels.
                graphics.DrawImage(source, destRect, srcRect, GraphicsUnit.Pixel);
            }
            return destImage;
        }

        private void frmCopy_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #region -- Dispose --

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
