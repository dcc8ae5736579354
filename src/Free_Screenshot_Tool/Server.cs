using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Free_Screenshot_Tool.Utils;

namespace Free_Screenshot_Tool
{
    /// <summary>
    /// Sends a file to the uploaders switched on in the settings.
    /// </summary>
    public static class Server
    {
        /// <summary>
        /// Uploads the file to each uploader switched on, in the order of the settings page, and returns the
        /// link of the last one that succeeded; with none succeeding, the last failure message. The caller
        /// copies the text when copy is true.
        /// </summary>
        public static string GetTargetedString(string file, bool copy)
        {
            var settings = Properties.Settings.Default;
            string link = null;
            string message = "No uploader is switched on in the settings.";
            var results = new List<Dictionary<bool, string>>();
            if (settings.dropboxUpload)
            {
                results.Add(Run(() => new dropbox().Upload(file)));
            }
            if (settings.googleDriveUpload)
            {
                results.Add(Run(() => new googledrive().Upload(file)));
            }
            if (settings.s3Upload)
            {
                results.Add(Run(() => new s3().Upload(file)));
            }
            if (settings.ftpUpload)
            {
                results.Add(new ftp().Upload(file));
            }
            if (settings.webRequestUpload)
            {
                results.Add(new webrequest().Upload(file));
            }
            if (settings.imgurUpload)
            {
                results.Add(Run(() => new imgur().Upload(file)));
            }
            foreach (var result in results)
            {
                if (result.ContainsKey(true))
                {
                    link = result[true];
                }
                else
                {
                    message = result[false];
                }
            }
            return link ?? message;
        }

        /// <summary>
        /// Waits for an upload started on the thread pool, so its awaits never need the calling thread.
        /// </summary>
        private static Dictionary<bool, string> Run(Func<Task<Dictionary<bool, string>>> upload)
        {
            return Task.Run(upload).GetAwaiter().GetResult();
        }
    }
}
