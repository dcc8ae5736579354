/*
 * Holds a string-keyed image codec table, starting null, plus its lock object.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace Free_Screenshot_Tool.Classes
{
    public static class ImageUtilities
    {
        private static Dictionary<string, ImageCodecInfo> encoders = null;
        private static object encodersLock = new object();
    }
}
