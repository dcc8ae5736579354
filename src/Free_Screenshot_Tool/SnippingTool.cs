/*
 * Paints a full-screen copy of the captured bitmap and lets a left drag pick the area to keep. It
 * then collects annotation shapes, and Copy or Save hands them to frmCopy. The shapes list and the
 * canvas bitmap are kept in step by AddShape. current holds the shape in progress between
 * MouseDown and MouseUp, and dragging gates MouseMove and MouseUp. Any open text box is committed
 * by CommitText before a tool change, a new press, Copy or Save, so typed text is kept.
 */
using Activatar;
using Free_Screenshot_Tool.Classes.Controls;
using Free_Snipipng_Tool.Classes;
using INIFileParser;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ShapeTypes = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes;

namespace Free_Screenshot_Tool
{
    /// <summary>
    /// Shows the captured screen full-screen. The user drags the area to keep, annotates it with
    /// the toolbar's tools and copies or saves it; frmCopy draws the shapes and crops.
    /// </summary>
    public partial class SnippingTool : Form
    {
        /// <summary>The program's ini file, beside the exe.</summary>
        public IniFile configini = new IniFile(Path.Combine(Application.StartupPath, "config.ini"));

        /// <summary>
        /// This is the untouched capture. Copy and Save pass frmCopy a new Bitmap of it, so shapes
        /// land on clean pixels and not on canvas, where they are already drawn.
        /// </summary>
        private readonly Bitmap screen;
        // The screen with the finished shapes drawn on it, as the user sees it.
        private readonly Bitmap canvas;
        private readonly ProductLicense license;
        /// <summary>
        /// Finished shapes in the order they were drawn; this list, not canvas, is what frmCopy
        /// renders.
        /// </summary>
        private readonly List<Shape> shapes = new List<Shape>();
        /// <summary>
        /// Shared by txtText and by text-shape drawing, so the typed preview and the drawn text use
        /// one font.
        /// </summary>
        private readonly TextEntry textEntry = new TextEntry(new Font(FontFamily.GenericSansSerif, 16f));
        /// <summary>
        /// The selection is empty until the first selection. While it is empty, Paint dims the
        /// whole screen and draws no border.
        /// </summary>
        private Rectangle rcSelect;
        // The toolbar button's Tag: "Select", "Blur" or a ShapeTypes name.
        private string tool = "Select";
        /// <summary>
        /// start is set on MouseDown; end follows the mouse and is read by Paint while a selection
        /// is being dragged.
        /// </summary>
        private Point start;
        private Point end;
        /// <summary>
        /// Set on MouseDown for every tool except Text. It stays false for Clipart when no clipart
        /// has been chosen, and is cleared on MouseUp.
        /// </summary>
        private bool dragging;
        // The shape being dragged out.
        private Shape current;
        /// <summary>
        /// Null until setClipart is called; while null, a press with the Clipart tool starts
        /// nothing.
        /// </summary>
        private Image clipart;
        private Point textAt;

        /// <summary>
        /// The form's pixel (0,0) must match the capture's top-left corner. For that, Bounds starts
        /// at the virtual screen origin, which is negative when a monitor sits left of or above the
        /// primary one, for example (-1920, 0).
        /// </summary>
        public SnippingTool(Bitmap screen, ProductLicense license, bool selectAll = false)
        {
            this.screen = screen;
            this.license = license;
            // Shapes are drawn onto this copy so that screen stays clean for frmCopy.
            canvas = new Bitmap(screen);
            InitializeComponent();
            txtText.Font = textEntry.Font;
            Bounds = new Rectangle(SystemInformation.VirtualScreen.Location, screen.Size);
            // The whole capture is selected and the toolbar shows at once, with no drag needed.
            if (selectAll)
            {
                SetSelection(new Rectangle(Point.Empty, screen.Size));
            }
        }

        /// <summary>The next drag (or click) places this clipart.</summary>
        public void setClipart(string path)
        {
            setClipart(Classes.GifDecoder.GifToImage(path));
        }

        public void setClipart(Image image)
        {
            clipart = image;
            // The tool string is the enum name, so NewShape's Enum.Parse maps it back, and the
            // next press places this image.
            tool = ShapeTypes.Clipart.ToString();
        }

        /// <summary>Keeps the area; the toolbar goes below it, or above if there is no room.</summary>
        private void SetSelection(Rectangle area)
        {
            rcSelect = area;
            // Example with a 768-high client and a 35-high toolbar. An area with Bottom 750 gives
            // y = 754, which overflows, so y = Top - 39. With Top 20 that is -19, so the toolbar
            // goes inside the area at y = 24.
            int y = area.Bottom + 4;
            if (y + toolbar.Height > ClientSize.Height)
            {
                y = area.Top - toolbar.Height - 4;
            }
            if (y < 0)
            {
                y = area.Top + 4;
            }
            // Clamps x so the toolbar stays on screen: with Left 950, width 1024 and toolbar width
            // 914, x = min(950, 110) = 110.
            toolbar.Location = new Point(Math.Max(0, Math.Min(area.Left, ClientSize.Width - toolbar.Width)), y);
            toolbar.Visible = true;
            Invalidate();
        }

        private void tool_Click(object sender, EventArgs e)
        {
            CommitText();
            // The Tag is one of "Select", "Blur" or a ShapeTypes name; Copy, Save and Close have
            // no Tag and use their own handlers.
            tool = (string)((Control)sender).Tag;
            panel28.Visible = false;
        }

        private void btnClipart_Click(object sender, EventArgs e)
        {
            tool_Click(sender, e);
            // The selector is created on the first Clipart click and then reused.
            if (panel28.Controls.Count == 0)
            {
                panel28.Controls.Add(new ClipartSelector(this, license) { Dock = DockStyle.Fill });
            }
            // The panel opens above the toolbar when there is room above it, otherwise just below
            // the toolbar.
            panel28.Location = new Point(toolbar.Left, toolbar.Top > panel28.Height ? toolbar.Top - panel28.Height : toolbar.Bottom);
            panel28.Visible = true;
            panel28.BringToFront();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            CommitText();
            // frmCopy draws on the bitmap it is given: a copy.
            new frmCopy(shapes, new Bitmap(screen), textEntry, rcSelect, true, license).Dispose();
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CommitText();
            using (frmCopy copy = new frmCopy(shapes, new Bitmap(screen), textEntry, rcSelect, false, license))
            {
                // With no snip, or with the dialog cancelled, nothing is written and the form
                // stays open.
                if (copy.snip != null && saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    copy.snip.Save(saveFileDialog1.FileName, ImageFormat.Png);
                    ProcessAddFrame.HandleAction(saveFileDialog1.FileName);
                    Close();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SnippingTool_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys even while txtText has focus. Suppressing the key
            // press stops the Enter from reaching the box.
            if (e.KeyCode == Keys.Enter && txtText.Visible)
            {
                CommitText();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // The first Escape drops the open text box without committing it; only a second
                // Escape closes the form.
                if (txtText.Visible)
                {
                    txtText.Visible = false;
                }
                else
                {
                    Close();
                }
            }
        }

        private void SnippingTool_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Committing first means a click elsewhere with the Text tool keeps the previous text
            // and opens a new box.
            CommitText();
            panel28.Visible = false;
            start = end = e.Location;
            if (tool == ShapeTypes.Text.ToString())
            {
                textAt = e.Location;
                txtText.Text = "";
                txtText.Location = e.Location;
                txtText.Visible = true;
                txtText.Focus();
                return;
            }
            dragging = tool != ShapeTypes.Clipart.ToString() || clipart != null;
            // The Select tool builds no shape; its rectangle lives only in start and end.
            if (dragging && tool != "Select")
            {
                current = NewShape();
                UpdateShape(e.Location);
            }
        }

        private void SnippingTool_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                end = e.Location;
                UpdateShape(e.Location);
                Invalidate();
            }
        }

        private void SnippingTool_MouseUp(object sender, MouseEventArgs e)
        {
            if (!dragging)
            {
                return;
            }
            dragging = false;
            end = e.Location;
            Rectangle area = Normalize(start, end);
            if (tool == "Select")
            {
                // A plain click gives zero size, so it keeps the previous selection.
                if (area.Width > 0 && area.Height > 0)
                {
                    SetSelection(area);
                }
            }
            else
            {
                UpdateShape(e.Location);
                // Stores the normalized corners so that X and Y are the top-left and Width and
                // Height the bottom-right, whatever the drag direction.
                if (current.shape == ShapeTypes.Circle)
                {
                    // frmCopy takes (Width, Height) as the far corner.
                    current.X = area.Left;
                    current.Y = area.Top;
                    current.Width = area.Right;
                    current.Height = area.Bottom;
                }
                else if (current.shape == ShapeTypes.Clipart && (area.Width < 4 || area.Height < 4))
                {
                    // A click places the clipart at its own size.
                    current.Width = clipart.Width;
                    current.Height = clipart.Height;
                }
                if (current.blur)
                {
                    // A blur with no area is dropped. Other shapes are added even at zero size, so
                    // a click with Line adds a zero-length line.
                    if (area.Width > 0 && area.Height > 0)
                    {
                        // Blur reads canvas, so shapes drawn earlier inside the area are blurred
                        // too.
                        current.Image = Blur(area);
                        AddShape(current);
                    }
                }
                else
                {
                    AddShape(current);
                }
                current = null;
            }
            Invalidate();
        }

        private Shape NewShape()
        {
            Shape shape = new Shape();
            shape.blur = tool == "Blur";
            // Blur is stored as a Square carrying the blur flag; every other tool name must match
            // a ShapeTypes member.
            shape.shape = shape.blur ? ShapeTypes.Square : (ShapeTypes)Enum.Parse(typeof(ShapeTypes), tool);
            shape.pen = new Pen(Color.Red, 3);
            shape.X = start.X;
            shape.Y = start.Y;
            if (shape.shape == ShapeTypes.Arrow)
            {
                shape.pen.CustomEndCap = new AdjustableArrowCap(4, 4);
            }
            else if (shape.shape == ShapeTypes.Highlight)
            {
                // Highlight replaces the red pen with a wide yellow at alpha 110, so the pixels
                // underneath stay visible.
                shape.pen = new Pen(Color.FromArgb(110, Color.Yellow), 16);
            }
            else if (shape.shape == ShapeTypes.Clipart)
            {
                shape.Image = clipart;
            }
            return shape;
        }

        /// <summary>Moves the dragged shape's free end, or adds a stroke point.</summary>
        private void UpdateShape(Point point)
        {
            if (current == null)
            {
                return;
            }
            if (current.shape == ShapeTypes.Pen || current.shape == ShapeTypes.Highlight)
            {
                // MouseDown, MouseMove and MouseUp can report the same point; repeats are skipped
                // so each point is stored once.
                if (current.Points.Count == 0 || current.Points[current.Points.Count - 1] != point)
                {
                    current.Points.Add(point);
                }
            }
            else if (current.shape == ShapeTypes.Clipart)
            {
                // Clipart is the only shape whose Width and Height are a size and not a far
                // corner, which is why DrawShape treats it separately.
                Rectangle area = Normalize(start, point);
                current.X = area.X;
                current.Y = area.Y;
                current.Width = area.Width;
                current.Height = area.Height;
            }
            else
            {
                // For lines, arrows, circles and squares, Width and Height hold the far corner's
                // coordinates, not a size.
                current.Width = point.X;
                current.Height = point.Y;
            }
        }

        private void AddShape(Shape shape)
        {
            shapes.Add(shape);
            // Each shape is drawn onto canvas once, so Paint never has to redraw the whole list.
            using (Graphics graphics = Graphics.FromImage(canvas))
            {
                DrawShape(graphics, shape);
            }
        }

        /// <summary>Typed text becomes a text shape where the box was opened.</summary>
        private void CommitText()
        {
            if (txtText.Visible)
            {
                txtText.Visible = false;
                // An empty box adds no shape.
                if (txtText.Text.Length > 0)
                {
                    Shape shape = new Shape { shape = ShapeTypes.Text, pen = new Pen(Color.Red, 3), X = textAt.X, Y = textAt.Y, Text = txtText.Text };
                    AddShape(shape);
                    Invalidate();
                }
            }
        }

        /// <summary>The area as it looks now, halved three times (each pixel the mean of four) and stretched back.</summary>
        private Image Blur(Rectangle area)
        {
            Image image = frmCopy.CropImage(canvas, area.X, area.Y, area.Width, area.Height);
            for (int i = 0; i < 3; i++)
            {
                // Example: a 200x120 area becomes 100x60, then 50x30, then 25x15, and is then
                // stretched back to 200x120. Math.Max keeps a side at least 1, so a width of 5
                // goes 2, 1, 1.
                image = Scale(image, Math.Max(1, image.Width / 2), Math.Max(1, image.Height / 2));
            }
            return Scale(image, area.Width, area.Height);
        }

        private static Image Scale(Image source, int width, int height)
        {
            Bitmap scaled = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(scaled))
            using (ImageAttributes edges = new ImageAttributes())
            {
                // Mirrored edges keep bilinear sampling from pulling in transparent pixels past
                // the border, which would darken the rim. Half pixel offset aligns pixel centres.
                edges.SetWrapMode(WrapMode.TileFlipXY);
                graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                graphics.PixelOffsetMode = PixelOffsetMode.Half;
                graphics.DrawImage(source, new Rectangle(0, 0, width, height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, edges);
            }
            // The source is disposed here, so callers must not reuse it; in Blur this frees the
            // crop and each intermediate step.
            source.Dispose();
            return scaled;
        }

        /// <summary>Draws a shape on screen as frmCopy draws it on the snip.</summary>
        private void DrawShape(Graphics graphics, Shape shape)
        {
            // This leaves anti-aliasing on the caller's Graphics, which is why Paint resets it
            // before drawing the border.
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle area = Normalize(new Point(shape.X, shape.Y), new Point(shape.Width, shape.Height));
            switch (shape.shape)
            {
                case ShapeTypes.Line:
                case ShapeTypes.Arrow:
                    graphics.DrawLine(shape.pen, shape.X, shape.Y, shape.Width, shape.Height);
                    break;
                case ShapeTypes.Circle:
                    graphics.DrawEllipse(shape.pen, area);
                    break;
                case ShapeTypes.Square:
                    // While a blur is being dragged it has no image yet, so only a gray outline is
                    // shown.
                    if (shape.blur && shape.Image != null)
                    {
                        graphics.DrawImage(shape.Image, area);
                    }
                    else
                    {
                        graphics.DrawRectangle(shape.blur ? Pens.Gray : shape.pen, area);
                    }
                    break;
                case ShapeTypes.Pen:
                case ShapeTypes.Highlight:
                    // DrawCurve needs at least two points, so a stroke with a single point is not
                    // drawn.
                    if (shape.Points.Count > 1)
                    {
                        graphics.DrawCurve(shape.pen, shape.Points.ToArray());
                    }
                    break;
                case ShapeTypes.Text:
                    textEntry.DrawShape(shape, graphics, shape.pen.Color);
                    break;
                case ShapeTypes.Clipart:
                    graphics.DrawImage(shape.Image, new Rectangle(shape.X, shape.Y, shape.Width, shape.Height));
                    break;
            }
        }

        private static Rectangle Normalize(Point a, Point b)
        {
            // Example: (300,200) and (100,50) give the rectangle (100, 50, 200, 150).
            return new Rectangle(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(a.X - b.X), Math.Abs(a.Y - b.Y));
        }

        /// <summary>The canvas and the shape being drawn, darkened outside the kept (or dragged) area.</summary>
        private void SnippingTool_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImageUnscaled(canvas, 0, 0);
            if (current != null)
            {
                DrawShape(e.Graphics, current);
            }
            // During a selection drag the live rectangle is shown; otherwise the kept one is.
            Rectangle area = dragging && tool == "Select" ? Normalize(start, end) : rcSelect;
            using (Region outside = new Region(ClientRectangle))
            using (SolidBrush dim = new SolidBrush(Color.FromArgb(120, Color.Black)))
            {
                // With an empty area nothing is excluded, so the whole screen is dimmed.
                outside.Exclude(area);
                e.Graphics.FillRegion(dim, outside);
            }
            if (area.Width > 0 && area.Height > 0)
            {
                e.Graphics.SmoothingMode = SmoothingMode.None;
                // The border sits one pixel outside the area so it never covers kept pixels.
                e.Graphics.DrawRectangle(Pens.DeepSkyBlue, area.X - 1, area.Y - 1, area.Width + 1, area.Height + 1);
            }
        }
    }
}
