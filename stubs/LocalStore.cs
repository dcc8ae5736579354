// Shared by the stand-ins for the cloud services that are not here (Dropbox, Google Drive, Imgur and the
// maker's upload server): the local folder that keeps what is uploaded to them. The environment variable
// FST_STANDIN_ROOT names it; without it, fst-standins under the temp folder is used.
using System;
using System.IO;

namespace Stubs
{
    internal static class LocalStore
    {
        /// <summary>The folder of one service under the root, made if missing.</summary>
        internal static string Folder(string service)
        {
            string root = Environment.GetEnvironmentVariable("FST_STANDIN_ROOT");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Path.GetTempPath(), "fst-standins");
            }
            return Directory.CreateDirectory(Path.Combine(root, service)).FullName;
        }

        /// <summary>The link to a stored file: its file:// URI.</summary>
        internal static string Link(string path)
        {
            return new Uri(path).AbsoluteUri;
        }
    }
}
