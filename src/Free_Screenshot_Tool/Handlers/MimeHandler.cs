using System;
using System.Collections.Generic;
using System.IO;

namespace Free_Screenshot_Tool
{
    /// <summary>
    /// Gives the content type of a file from its extension.
    /// </summary>
    public static class MimeHandler
    {
        private static readonly Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".png", "image/png" },
            { ".jpg", "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".gif", "image/gif" },
            { ".bmp", "image/bmp" },
            { ".tif", "image/tiff" },
            { ".tiff", "image/tiff" },
            { ".ico", "image/x-icon" },
            { ".mp4", "video/mp4" },
        };

        /// <summary>
        /// Unknown extensions are sent as plain bytes (application/octet-stream).
        /// </summary>
        public static string GetMimeType(string path)
        {
            string type;
            return types.TryGetValue(Path.GetExtension(path), out type) ? type : "application/octet-stream";
        }
    }
}
