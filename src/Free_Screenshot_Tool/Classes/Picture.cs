using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.IO;

namespace Free_Screenshot_Tool.Classes
{
    public partial class Picture
    {
        /// <summary>
        /// Win32 INI reader: copies at most size characters of the key's value into retVal, or def
        /// when the key is absent.
        /// </summary>
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public string fileName;			// image path
        public string shortFileName;	// image file name
        public Border border;			// border geometry
        public string legend;			// image caption
        public bool hasShadow;			// presence/absence of shadow
        public bool hasReflexion;		// presence/absence of reflexion
        public bool hasGloss;			// presence/absence of gloss
        public bool hasPaperClip;		// presence/absence of an emulated paperclip
        public bool hasScotch;			// presence/absence of an emulated scotch
        public float scaleFactor;		// image scaling factor
        public int origWidth;			// original image width
        public int origHeight;			// original image height
        public Bitmap preview;			// image bitmap
        public Bitmap reflexion;		// image reflexion if any
        public Image thumbnail;			// image thumbnail
        public int prevWidth;			// image width
        public int prevHeight;			// image height
        public int posX;				// position
        public int posY;
        public bool hidden;
        public float rotation;
        public float shearX;
        public float shearY;
        public Rectangle clipBounds;
        public Region region;
        public PointF[] points;

        public Picture(string fn, int x, int y, float rot, float scale, float shX, float shY,
            Border bord, bool shad, bool refl)
        {
            fileName = fn;
            // Keeps only name and extension, e.g. C:\shots\a.png gives a.png; a path ending in a
            // separator gives an empty name.
            shortFileName = Path.GetFileName(fileName);

            // position
            posX = x;
            posY = y;
            // parameters
            rotation = rot;
            scaleFactor = scale;
            shearX = shX;
            shearY = shY;
            border = bord;
            // Must follow the fileName assignment, since the caption is read from that field.
            legend = readIptcImageCaption(fileName);
            hasShadow = shad;
            hasReflexion = refl;

            // Paperclip and scotch always start off; the constructor takes no arguments for them.
            hasPaperClip = false;
            hasScotch = false;
            hidden = false;
            points = new PointF[7];
            prevWidth = 0;	// not yet computed
            prevHeight = 0;	// not yet computed
            // Runs last so every field assigned above is already set when the preview is built.
            computePreview(true);
        }
    }
}
