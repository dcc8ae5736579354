using System.Drawing;
using System.IO;

namespace Free_Screenshot_Tool.Classes
{
    public static class GifDecoder
    {
        /// <summary>
        /// Reads a clipart file (GIF, PNG or JPEG) into a bitmap held in memory, so the file is not
        /// kept open; of an animated GIF, the first frame.
        /// </summary>
        public static Image GifToImage(string path)
        {
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(path)))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
