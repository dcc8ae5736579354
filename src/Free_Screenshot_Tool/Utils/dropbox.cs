/*
 * Uploads a file to Dropbox with the access token saved in settings and returns a shared link to
 * it. The target folder comes from the dropboxFolder setting, where '>' separates nested folder
 * names, and a month-year subfolder is added when dropboxMonthlyFolders is on. A CLASSIC license
 * is refused before any network call. The result is a one-entry dictionary: true with the link
 * URL, or false with the refusal or exception message.
 */
using System;
using System.Collections.Generic;
using Dropbox.Api;
using Free_Screenshot_Tool.Handlers;
using Free_Screenshot_Tool.Properties;
using System.IO;
using Activatar;
using Dropbox.Api.Files;
using System.Threading.Tasks;

namespace Free_Screenshot_Tool.Utils
{
    public class dropbox
    {
        public async Task<Dictionary<bool, string>> Upload(string filePath)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                if (MainForm2.license.Status == ActiveCodes.CLASSIC)
                {
                    result.Add(false, "Cloud services are not included in this license.");
                    return result;
                }
                string accessToken = Free_Screenshot_Tool.Properties.Settings.Default.dropboxAccessToken;

                using (var dbx = new DropboxClient(accessToken))
                {
                    // Opening and closing the file first makes a missing or unreadable file throw
                    // before any folder request is sent.
                    FileStream test = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    test.Close();
                    string filename = Path.GetFileName(filePath);
                    FileMetadata uploaded;
                    string path = "";
                    string folder;
                    if (Free_Screenshot_Tool.Properties.Settings.Default.dropboxMonthlyFolders == true)
                    {
                        // Pads the month to two digits, e.g. month 3 gives "03" and month 11 stays
                        // "11"; the folder name is the month, a hyphen, then the year.
                        string month = DateTime.Now.Month.ToString();
                        if (Convert.ToInt32(month) < 10)
                        {
                            month = "0" + month;
                        }
                        string year = DateTime.Now.Year.ToString();
                        string date = month + "-" + year;
                        if (Free_Screenshot_Tool.Properties.Settings.Default.dropboxFolder != "")
                        {
                            // Each '>'-separated part becomes one path level, e.g. "Shots>Work"
                            // gives "/Shots/Work", and the month folder is appended below it.
                            var extFolders = Free_Screenshot_Tool.Properties.Settings.Default.dropboxFolder.Split('>');
                            foreach (var fold in extFolders)
                            {
                                path += "/" + fold;
                            }
                            path += "/" + date;
                            folder = path;
                        }
                        else
                        {
                            path = "/" + date;
                            folder = path;
                        }

                        try
                        {
                            dbx.Files.CreateFolderV2Async(path);
                        }
                        catch { }
                    }
                    else
                    {
                        if (Free_Screenshot_Tool.Properties.Settings.Default.dropboxFolder != "")
                        {
                            var extFolders = Free_Screenshot_Tool.Properties.Settings.Default.dropboxFolder.Split('>');
                            foreach (var fold in extFolders)
                            {
                                path += "/" + fold;
                            }
                            folder = path;
                        }
                        else { folder = ""; }
                    }
                    using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        // The upload path is the folder, a slash and the file name, e.g.
                        // "/Shots/Work/a.png", or "/a.png" in the root when no folder is set.
                        uploaded = await dbx.Files.UploadAsync(folder + "/" + filename, body: fileStream);
                    }

                    // The shared link is made for the path Dropbox reports for the stored file.
                    var link = await dbx.Sharing.CreateSharedLinkWithSettingsAsync(uploaded.PathDisplay);
                    result.Add(true, link.Url);
                }
            }
            catch (Exception ex)
            {
                result.Add(false, ex.Message);
            }
            return result;
        }
    }
}
