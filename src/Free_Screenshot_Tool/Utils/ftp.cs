/*
 * Builds an ftp URI from the ftpWebsite and ftpDirectory settings plus the file's name, then
 * uploads through WebClient with the saved username and key. The link it returns is the ftpWebView
 * setting joined with the file name, built from settings alone rather than from the server's
 * reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Free_Screenshot_Tool.Properties;
using System.Windows.Forms;
using System.Net;

namespace Free_Screenshot_Tool.Utils
{
    /// <summary>
    /// Sends a file to the configured FTP server and returns the public web link once the upload
    /// has finished, or the transfer's error.
    /// </summary>
    public class ftp
    {
        public Dictionary<bool, string> Upload(string filePath)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                var address = Free_Screenshot_Tool.Properties.Settings.Default.ftpWebsite;
                var directory = Free_Screenshot_Tool.Properties.Settings.Default.ftpDirectory;
                string ftpUsername = Free_Screenshot_Tool.Properties.Settings.Default.ftpUsername;
                string ftpKey = Free_Screenshot_Tool.Properties.Settings.Default.ftpKey;
                // Opening and closing the file first makes a missing or unreadable local file fail
                // before any connection is made.
                FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                stream.Close();
                // One leading slash is dropped before joining, e.g. "/img" becomes "img" and the
                // target is address/img/name; an empty directory puts the file directly under the
                // address.
                if (directory.Length > 0 && directory[0] == '/')
                {
                    directory = directory.Remove(0, 1);
                }
                if (directory == "/" || directory == "")
                {
                    directory = address + @"/" + Path.GetFileName(filePath);
                }
                else
                {
                    directory = address + @"/" + directory + "/" + Path.GetFileName(filePath);
                }
                WebClient webClient = new WebClient();
                webClient.Credentials = new NetworkCredential(ftpUsername, ftpKey);
                webClient.Encoding = System.Text.Encoding.UTF8;
                var uri = new Uri(directory);
                webClient.UploadFileCompleted += WebClientUploadCompleted;
                // Waits for the transfer, so its errors reach the result instead of the link.
                webClient.UploadFile(uri, filePath);
                webClient.Dispose();
                // e.g. an ftpWebView of "base" and a file a.png give "base/a.png".
                result.Add(true, Free_Screenshot_Tool.Properties.Settings.Default.ftpWebView + @"/" + Path.GetFileName(filePath));
            }
            catch (Exception ex)
            {
                result.Add(false, ex.Message);
            }
            return result;
        }

        void WebClientUploadCompleted(object sender, UploadFileCompletedEventArgs e)
        {
        }
    }
}
