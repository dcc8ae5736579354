/*
 * Uploads a file to Google Drive and returns a view link built from the new file's id, or the
 * exception message, in a one-entry dictionary. It authorizes with the client secrets in
 * Drive\credentials.json under the current directory and caches the user token in that same
 * folder. It then looks up an item named by the googledriveFolder setting to use as the parent and
 * stores the file under a random name that keeps its extension. GenerateStreamFromString is a
 * separate helper that returns a string as a readable stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Drive.v3;
using Google.Apis.Util.Store;
using System.Threading;
using Google.Apis.Upload;
using System.Threading.Tasks;

namespace Free_Screenshot_Tool.Utils
{
    public class googledrive
    {
        public async Task<Dictionary<bool, string>> Upload(string filePath)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                using (var stream = new FileStream(Path.Combine(Directory.GetCurrentDirectory() + @"\Drive", "credentials.json"), FileMode.Open, FileAccess.Read))
                {
                    string credPath = Directory.GetCurrentDirectory() + @"\Drive";
                    // The true flag makes FileDataStore treat credPath as a full path, so the
                    // token is cached beside credentials.json.
                    UserCredential credential = await GoogleWebAuthorizationBroker.AuthorizeAsync(
                        GoogleClientSecrets.Load(stream).Secrets,
                        new[] { DriveService.Scope.Drive },
                        "user",
                        CancellationToken.None,
                        new FileDataStore(credPath, true));

                    // Create Drive API service.
                    var service = new DriveService(new BaseClientService.Initializer()
                    {
                        HttpClientInitializer = credential,
                        ApplicationName = "Free screenshot tool",
                    });
                    var fuid = "";
                    try
                    {
                        var fileRequest = service.Files.List();
                        fileRequest.Fields = "files(id, name)";
                        fileRequest.PageSize = 50;
                        // Backslashes are escaped before quotes so the backslash added for a quote
                        // is not doubled, e.g. Team's becomes name='Team\'s'.
                        fileRequest.Q = "name='" + Free_Screenshot_Tool.Properties.Settings.Default.googledriveFolder.Replace("\\", "\\\\").Replace("'", "\\'") + "'";

                        // Fetch the result
                        
                        var files = fileRequest.Execute();

                        // Takes the first match; no match or a failed query leaves fuid empty, and
                        // the file then goes into the Drive root without a parent.
                        fuid = files.Files[0].Id;
                    }
                    catch { }


                    var file = new Google.Apis.Drive.v3.Data.File(); //file metadate
                    file.Name = ScreenshotHandler.GetRandomString() + Path.GetExtension(filePath);
                    if (fuid != "")
                    {
                        file.Parents = new List<string> { fuid }; //corresponsding folderId for upload
                    }
                    byte[] media = File.ReadAllBytes(filePath);
                    MemoryStream stream2 = new MemoryStream(media);
                    FilesResource.CreateMediaUpload request = service.Files.Create(file, stream2, MimeHandler.GetMimeType(filePath));
                    request.Fields = "*";

                    IUploadProgress progress = request.Upload();
                    var link = "https://drive.google.com/uc?export=view&id=" + request.ResponseBody.Id.ToString();
                    result.Add(true, link);
                }
            }
            catch (Exception ex)
            {
                result.Add(false, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Flushes and rewinds to 0 so the caller reads the whole string from the start, and the
        /// writer is not disposed because that would close the returned stream.
        /// </summary>
        public Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
    }
}
