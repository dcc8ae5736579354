/*
 * Hosts a resizable clipart picker that fills an image gallery from clipart folders and hands the
 * chosen image to the owning SnippingTool. On load a background worker reads the saved store
 * choice from the INI file, decodes every .png, .gif and .jpg under the fixed clipart folder and
 * its subfolders, and adds them through Invoke. Its completion sets the status images. Changing
 * the category combo box later relists a single folder on the UI thread. Clicking or selecting an
 * item, or pasting an image with Ctrl+V, calls main.setClipart and then Activation.CheckLicense.
 * Closing or a failure hides main.panel28.
 */
using Activatar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Free_Screenshot_Tool.Classes.Controls
{
    public partial class ClipartSelector : UserControl
    {
        /// <summary>
        /// Width in pixels of the left and right resize bands, and height of the strip above the
        /// body rectangle used in hit testing.
        /// </summary>
        const int cGrip = 16;
        /// <summary>
        /// Height of the top band that reports itself as a caption, so dragging there moves the
        /// window.
        /// </summary>
        private int cCaption = 32;
        /// <summary>
        /// Extended window style captured on the first CreateParams read, so later reads can
        /// restore it; -1 means not captured yet.
        /// </summary>
        int originalExStyle = -1;
        bool enableFormLevelDoubleBuffering = true;
        SnippingTool main;
        /// <summary>
        /// Set only after Load has chosen the first category, so types_SelectedIndexChanged ignores
        /// that initial change.
        /// </summary>
        bool loaded = false;
        ProductLicense license;
        private ImageList imageList = new ImageList();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox types;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox btncancel;
        private Manina.Windows.Forms.ImageListView clipartImages;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;

        public ClipartSelector(SnippingTool _main, ProductLicense lic)
        {
            license = lic;
            main = _main;
            InitializeComponent();
        }

        private void ClipartSelector_Load(object sender, EventArgs e)
        {
            // The worker starts before the category is set. Because loaded is still false here,
            // the SelectedIndex change on the next line lists no folder.
            backgroundWorker1.RunWorkerAsync();
            types.SelectedIndex = 0;
            loaded = true;
        }

        /// <summary>
        /// This runs off the UI thread, so it sets combo-box and control properties and fills the
        /// image list through Invoke on the control's thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on a non-numeric value, and an out-of-range index throws
                // through Invoke; either way the catch falls back to index 0.
                Invoke((MethodInvoker)(() => comboBox1.SelectedIndex = Convert.ToInt32(main.configini.IniReadValue("PreviewStyles", "clipartStore"))));
            }
            catch
            {
                Invoke((MethodInvoker)(() => comboBox1.SelectedIndex = 0));
            }

            string currentFolder = @"C:\Program Files\Free_Screenshot_Tool\Clipart".ToLower();
            // The search covers all subdirectories and keeps names whose lowercased extension
            // matches. AsParallel means items can arrive in any order.
            var thisArray = from file in System.IO.Directory.EnumerateFiles(currentFolder, "*.*", System.IO.SearchOption.AllDirectories).AsParallel()
                            where file.ToLower().EndsWith(".png") || file.ToLower().EndsWith(".gif") || file.ToLower().EndsWith(".jpg")
                            select new { Item = file };

            enableFormLevelDoubleBuffering = false;
            Invoke((MethodInvoker)(() => this.DoubleBuffered = true));

            // Each image is decoded on the worker thread and only the Add is marshalled. A file
            // that fails to decode is skipped silently. An exception from the enumeration itself
            // leaves DoWork and arrives as e.Error.
            foreach (var item in thisArray)
            {
                try
                {
                    System.Drawing.Image img = Classes.GifDecoder.GifToImage(item.Item);
                    Invoke((MethodInvoker)(() => clipartImages.Items.Add(item.Item, img)));
                }
                catch
                { }
            }
        }
        private void disableItems()
        {
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            btncancel.Image = Free_Screenshot_Tool.Images.error;
            // A null e.Error means the scan finished without an escaping exception, so the ok
            // image shows; otherwise the error image does.
            pictureBox1.Image = e.Error == null ? Free_Screenshot_Tool.Images.ok : Free_Screenshot_Tool.Images.error;
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            main.panel28.Visible = false;
        }
        protected override void WndProc(ref Message m)
        {
            if (DesignMode == true)
            {
                base.WndProc(ref m);
                return;
            }

            if (m.Msg == 0x0084) /* NCHITTEST - Non-Client Hit Test */
            {
                // LParam carries the screen point, X in the low word and Y in the high word, which
                // the Point(int) constructor unpacks.
                Point pos = new Point(unchecked((int)m.LParam.ToInt64()));
                pos = this.PointToClient(pos);
                // The body starts cGrip pixels down, so the top 16 rows never report a side edge
                // and fall through to the caption test.
                Rectangle BodyRectangle = new Rectangle(0, cGrip, this.ClientSize.Width, this.ClientSize.Height - cGrip);
                Rectangle TitleRectangle = new Rectangle(0, 0, this.ClientSize.Width, cCaption);
                if (BodyRectangle.Contains(pos))
                {
                    // Uses the full width: with a width of 300, X = 290 gives 10 <= 16 and reports
                    // the right edge.
                    if (Size.Width - pos.X <= cGrip)
                    {
                        m.Result = (IntPtr)11; /* HTRIGHT */
                        return;
                    }
                    if (pos.X <= cGrip)
                    {
                        m.Result = (IntPtr)10; /* HTLEFT */
                        return;
                    }
                }
                // Rows 16 to 31 inside an edge band already returned a resize code above; only the
                // rest of the top 32 rows report the caption.
                if (TitleRectangle.Contains(pos))
                {
                    m.Result = (IntPtr)frmSettings.HT_CAPTION;
                    return;
                }
                base.WndProc(ref m);
                return;
            }
            base.WndProc(ref m);
        }
        protected override CreateParams CreateParams
        {
            get
            {

                CreateParams cp = base.CreateParams;

                // Recorded once, so every later read starts from the style the control was first
                // created with.
                if (originalExStyle == -1)
                    originalExStyle = cp.ExStyle;

                if ((enableFormLevelDoubleBuffering && false))
                {
                    cp.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED 
                }
                else
                {
                    cp.ExStyle = originalExStyle;
                }
                return cp;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, Color.AliceBlue, Color.FromArgb(30, 164, 249), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            int borderSize = 1;
            using (var p = new Pen(Color.FromArgb(39, 144, 255), borderSize))
            {
                // Subtracting borderSize keeps the right and bottom lines inside the control,
                // because DrawRectangle spans width + 1 pixels.
                e.Graphics.DrawRectangle
                    (p, new Rectangle(0, 0, Size.Width - borderSize,
                                                Size.Height - borderSize));
            }
        }

        private void clipartImages_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With an empty selection, SelectedItems[0] throws, and the catch hides the panel,
                // as it does for any failure in setClipart or the license check.
                main.setClipart(clipartImages.SelectedItems[0].FileNameWithPath);
                Activation.CheckLicense(license, clipartImages.Actual_Size());
            }
            catch
            {
                main.panel28.Visible = false;
            }
        }
        private struct RendererItem
        {
            public Type Type;

            public override string ToString()
            {
                // Shows the type's short name when the item is displayed as text.
                return Type.Name;
            }

            public RendererItem(Type type)
            {
                Type = type;
            }
        }

        private void ClipartSelector_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V && Clipboard.ContainsImage())
            {
                // Passes the image itself rather than a path, using the setClipart overload that
                // takes an Image.
                System.Drawing.Image clipartImage = Clipboard.GetImage();
                main.setClipart(clipartImage);
                Activation.CheckLicense(license, clipartImages.Actual_Size());
            }
        }

        private void types_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (types.SelectedIndex != -1 && loaded == true)
            {
                string currentFolder = "";
                // An empty setting selects the default install folder; otherwise the category name
                // is appended to the configured location.
                string clipartLocation = main.configini.IniReadValue("Save", "localClipartLocation");
                if (clipartLocation == "")
                {
                    currentFolder = @"C:\Program Files\Free_Screenshot_Tool\" + types.Text;
                }
                else
                {
                    currentFolder = System.IO.Path.Combine(clipartLocation, types.Text);
                }
                // Only the top level of the chosen category folder is scanned, unlike the
                // recursive scan in the worker.
                var thisArray = from file in System.IO.Directory.EnumerateFiles(currentFolder, "*.*", System.IO.SearchOption.TopDirectoryOnly).AsParallel()
                                where file.ToLower().EndsWith(".png") || file.ToLower().EndsWith(".gif") || file.ToLower().EndsWith(".jpg")
                                select new { Item = file };

                clipartImages.Items.Clear();
                enableFormLevelDoubleBuffering = false;
                this.DoubleBuffered = true;

                foreach (var item in thisArray)
                {
                    try
                    {
                        // GIF files are loaded into a Bitmap here. Other files are added by path
                        // alone, leaving the gallery to load them; a file whose Add throws is
                        // skipped.
                        if (item.Item.ToLower().EndsWith(".gif"))
                        {
                            System.Drawing.Image img = new Bitmap(item.Item);
                            clipartImages.Items.Add(item.Item, img);
                        }
                        else
                        {
                            clipartImages.Items.Add(item.Item);
                        }
                    }
                    catch
                    { }
                }
                clipartImages.View = Manina.Windows.Forms.View.Gallery;
            }
        }

        private void clipartImages_ItemClick(object sender, Manina.Windows.Forms.ItemClickEventArgs e)
        {
            try
            {
                main.setClipart(e.Item.FileNameWithPath);
                Activation.CheckLicense(license, clipartImages.Actual_Size());
            }
            catch
            {
                main.panel28.Visible = false;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            main.panel28.Visible = false;
        }

        /// <summary>
        /// Releases the designer-created components before the base control's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
