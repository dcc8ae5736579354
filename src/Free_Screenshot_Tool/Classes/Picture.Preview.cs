using System.Drawing;
using System.Drawing.Drawing2D;
using SixLabors.ImageSharp.Metadata.Profiles.Iptc;

namespace Free_Screenshot_Tool.Classes
{
    /// <summary>
    /// A picture's border: its width in pixels on each side and its colour.
    /// </summary>
    public class Border
    {
        public int width;
        public Color color;

        public Border(int width, Color color)
        {
            this.width = width;
            this.color = color;
        }
    }

    public partial class Picture
    {
        /// <summary>
        /// The IPTC caption (Caption/Abstract) stored in the image file, or "" when it has none.
        /// </summary>
        string readIptcImageCaption(string file)
        {
            IptcProfile iptc = SixLabors.ImageSharp.Image.Identify(file)?.Metadata.IptcProfile;
            var captions = iptc?.GetValues(IptcTag.Caption);
            return captions != null && captions.Count > 0 ? captions[0].Value : "";
        }

        /// <summary>
        /// Reads the image's size and draws the preview at scaleFactor inside the border;
        /// highQuality picks bicubic scaling.
        /// </summary>
        void computePreview(bool highQuality)
        {
            using (Image image = Image.FromFile(fileName))
            {
                origWidth = image.Width;
                origHeight = image.Height;
                int b = border.width;
                prevWidth = (int)(origWidth * scaleFactor) + 2 * b;
                prevHeight = (int)(origHeight * scaleFactor) + 2 * b;
                preview = new Bitmap(prevWidth, prevHeight);
                using (Graphics g = Graphics.FromImage(preview))
                {
                    g.InterpolationMode = highQuality ? InterpolationMode.HighQualityBicubic : InterpolationMode.Low;
                    g.Clear(border.color);
                    g.DrawImage(image, b, b, prevWidth - 2 * b, prevHeight - 2 * b);
                }
            }
        }
    }
}
