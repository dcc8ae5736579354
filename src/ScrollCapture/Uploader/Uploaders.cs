using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Free_Screenshot_Tool.Utils;

namespace ScrollCapture.Uploader
{
    /// <summary>
    /// What the uploaders share: the stream goes to a file in the temp folder, named by the format
    /// ({0} is the time), which the matching Free_Screenshot_Tool.Utils uploader sends.
    /// </summary>
    internal static class UploadFile
    {
        internal static string Write(Stream stream, string filenameFormat) {
            var path = Path.Combine(Singleton.Instance.TempDirectoryPath, string.Format(filenameFormat, DateTime.Now));
            using(var file = File.Create(path))
                stream.CopyTo(file);
            return path;
        }

        /// <summary>Sends, trying again up to <paramref name="retries"/> times; gives the link, or shows the last error and gives null.</summary>
        internal static string Send(Func<Task<Dictionary<bool, string>>> upload, int retries = 0, bool copyLink = false) {
            for(var attempt = 0; ; attempt++) {
                // off the UI thread, so the uploader's awaits never wait for it
                var result = Task.Run(upload).GetAwaiter().GetResult();
                string link;
                if(result.TryGetValue(true, out link)) {
                    if(copyLink)
                        Clipboard.SetText(link);
                    return link;
                }
                if(attempt >= retries) {
                    MessageBox.Show(result[false]);
                    return null;
                }
            }
        }
    }

    public class ImgurUploader
    {
        /// <summary>Uploads to Imgur; gives the local file's path. Utils.imgur gives no delete hash, so it is null.</summary>
        public string UploadAndGetFilePath(Stream stream, string filenameFormat, bool copyLink, int retries, out string imageUrl, out string deleteHash) {
            var path = UploadFile.Write(stream, filenameFormat);
            imageUrl = UploadFile.Send(() => new imgur().Upload(path), retries, copyLink);
            deleteHash = null;
            return path;
        }
    }

    public class GoogleUploader
    {
        public void Upload(Stream stream, string filenameFormat, bool copyLink, int retries, out string url) {
            var path = UploadFile.Write(stream, filenameFormat);
            url = UploadFile.Send(() => new googledrive().Upload(path), retries, copyLink);
        }
    }

    public class DropboxUploader
    {
        /// <summary>Uploads to Dropbox; Utils.dropbox gives no delete link, so it is null.</summary>
        public void Upload(string filenameFormat, Stream stream, out string url, out string deleteUrl) {
            var path = UploadFile.Write(stream, filenameFormat);
            url = UploadFile.Send(() => new dropbox().Upload(path));
            deleteUrl = null;
        }
    }

    public class AWSS3Uploader
    {
        public void Upload(Stream stream, string filenameFormat, out string url) {
            var path = UploadFile.Write(stream, filenameFormat);
            url = UploadFile.Send(() => new s3().Upload(path));
        }
    }
}
