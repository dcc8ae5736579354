// Stand-in for Manina.Windows.Forms' ImageListView control, which no registry here serves.
// A plain WinForms gallery: the added images are drawn as thumbnails in a scrolling grid; a click
// selects the one under the mouse and raises SelectionChanged and ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Manina.Windows.Forms
{
    public enum View
    {
        Gallery
    }

    public class ImageListViewItem
    {
        private Image image;

        internal ImageListViewItem(string fileName, Image image)
        {
            FileNameWithPath = fileName;
            this.image = image;
        }

        public string FileNameWithPath { get; private set; }

        /// <summary>The given image, or else the file's, read once when first drawn (null if it cannot be read).</summary>
        internal Image Image
        {
            get
            {
                if (image == null)
                {
                    try
                    {
                        using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(FileNameWithPath)))
                        using (Image read = Image.FromStream(stream))
                        {
                            image = new Bitmap(read);
                        }
                    }
                    catch { }
                }
                return image;
            }
        }
    }

    public class ImageListViewItemCollection : Collection<ImageListViewItem>
    {
        private readonly ImageListView owner;

        internal ImageListViewItemCollection(ImageListView owner)
        {
            this.owner = owner;
        }

        /// <summary>Adds a file whose image the control reads itself.</summary>
        public void Add(string filename)
        {
            Add(new ImageListViewItem(filename, null));
        }

        public void Add(string filename, Image image)
        {
            Add(new ImageListViewItem(filename, image));
        }

        protected override void InsertItem(int index, ImageListViewItem item)
        {
            base.InsertItem(index, item);
            owner.ItemsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.SelectedItems.Clear();
            owner.ItemsChanged();
        }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(ImageListViewItem item)
        {
            Item = item;
        }

        public ImageListViewItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ImageListView : ScrollableControl
    {
        private const int Cell = 56;
        private const int Thumbnail = 48;

        public ImageListView()
        {
            Items = new ImageListViewItemCollection(this);
            SelectedItems = new List<ImageListViewItem>();
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public event ItemClickEventHandler ItemClick;

        public event EventHandler SelectionChanged;

        public ImageListViewItemCollection Items { get; private set; }

        public List<ImageListViewItem> SelectedItems { get; private set; }

        public View View { get; set; }

        /// <summary>The number of images in the list.</summary>
        public int Actual_Size()
        {
            return Items.Count;
        }

        private int Columns
        {
            get { return Math.Max(1, ClientSize.Width / Cell); }
        }

        /// <summary>Resizes the scroll area and redraws; safe to call from any thread.</summary>
        internal void ItemsChanged()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ItemsChanged));
                return;
            }
            AutoScrollMinSize = new Size(0, (Items.Count + Columns - 1) / Columns * Cell);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ItemsChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Items.Count; i++)
            {
                Rectangle cell = CellBounds(i);
                Image image = Items[i].Image;
                if (image != null)
                {
                    float scale = Math.Min(1f, Math.Min((float)Thumbnail / image.Width, (float)Thumbnail / image.Height));
                    Size size = new Size(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
                    e.Graphics.DrawImage(image, new Rectangle(cell.X + (Cell - size.Width) / 2, cell.Y + (Cell - size.Height) / 2, size.Width, size.Height));
                }
                if (SelectedItems.Contains(Items[i]))
                {
                    e.Graphics.DrawRectangle(SystemPens.Highlight, cell.X + 1, cell.Y + 1, Cell - 3, Cell - 3);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < Items.Count; i++)
            {
                if (CellBounds(i).Contains(e.Location))
                {
                    ImageListViewItem item = Items[i];
                    SelectedItems.Clear();
                    SelectedItems.Add(item);
                    Invalidate();
                    SelectionChanged?.Invoke(this, EventArgs.Empty);
                    ItemClick?.Invoke(this, new ItemClickEventArgs(item));
                    return;
                }
            }
        }

        private Rectangle CellBounds(int index)
        {
            return new Rectangle(index % Columns * Cell + AutoScrollPosition.X, index / Columns * Cell + AutoScrollPosition.Y, Cell, Cell);
        }
    }
}
