/*
 * Calls `Server.GetTargetedString` with one uploader switched on and checks that the returned link
 * leads to the same bytes that were sent. Each test gets a fresh instance. The constructor makes a
 * private temp folder, points `FST_STANDIN_ROOT` below it, writes a small PNG and switches every
 * toggle off. Dispose puts back the settings, the environment variable and the folder's absence.
 * `Set` records each setting's first value before changing it, so every change made during a test
 * is undone. For the FTP and web-request paths, a loopback `HttpListener` on a free port receives
 * the upload; `ServeOne` answers one request and hands back its path, content type and body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Activatar;
using Free_Screenshot_Tool.Properties;
using Free_Screenshot_Tool.Utils;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Util.Store;
using Xunit;

namespace Free_Screenshot_Tool.Tests
{
    /// <summary>
    /// Each uploader reached through Server.GetTargetedString with its toggle on, against its stand-in (kept
    /// under a temp FST_STANDIN_ROOT) or a server on this machine; each returned link must give the bytes sent.
    /// </summary>
    public class UploaderTests : IDisposable
    {
        /// <summary>
        /// These six toggles are switched off in the constructor, so only the uploader a test turns
        /// on is active.
        /// </summary>
        private static readonly string[] Toggles = { "dropboxUpload", "googleDriveUpload", "s3Upload", "ftpUpload", "webRequestUpload", "imgurUpload" };
        /// <summary>
        /// Code page 28591 maps each byte 0–255 to the character of the same value, so request
        /// bodies can be searched as text and turned back into the exact bytes.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        /// <summary>
        /// The old value is read before the constructor overwrites the variable, so Dispose can put
        /// it back.
        /// </summary>
        private readonly string oldRoot = Environment.GetEnvironmentVariable("FST_STANDIN_ROOT");
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets its own
        /// folder.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "fst-uploaders-" + Guid.NewGuid().ToString("N"));
        private readonly string file;
        private readonly byte[] bytes;

        public UploaderTests()
        {
            MainForm2.license = new ProductLicenseManager("").LoadLicense("x");
            Directory.CreateDirectory(work);
            Environment.SetEnvironmentVariable("FST_STANDIN_ROOT", Path.Combine(work, "standins"));
            file = Path.Combine(work, "shot.png");
            // The bytes read back from this 3×2 PNG are what every returned link must give.
            using (var bitmap = new System.Drawing.Bitmap(3, 2))
            {
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            bytes = File.ReadAllBytes(file);
            foreach (string toggle in Toggles)
            {
                Set(toggle, false);
            }
        }

        public void Dispose()
        {
            foreach (var setting in saved)
            {
                // Only the in-memory values are restored; `Set` never calls `Save`, so nothing
                // from these tests is written to disk.
                Settings.Default[setting.Key] = setting.Value;
            }
            Environment.SetEnvironmentVariable("FST_STANDIN_ROOT", oldRoot);
            Directory.Delete(work, true);
        }

        private void Set(string name, object value)
        {
            // Only the first change of a name is recorded, so a test that sets `dropboxFolder`
            // twice still restores the value from before the test.
            if (!saved.ContainsKey(name))
            {
                saved[name] = Settings.Default[name];
            }
            Settings.Default[name] = value;
        }

        private string Store(string service)
        {
            // This is the folder under the root set in the constructor where the given service's
            // uploads are expected to land.
            return Path.Combine(work, "standins", service);
        }

        private static string Local(string link)
        {
            // For a file URI this gives the file-system path, so the link can be opened with
            // `File.ReadAllBytes`.
            return new Uri(link).LocalPath;
        }

        [Fact]
        public void Dropbox_FolderSettingAndMonthlyFolder()
        {
            Set("dropboxUpload", true);
            Set("dropboxAccessToken", "token");
            Set("dropboxFolder", "Shots>Work");
            Set("dropboxMonthlyFolders", false);
            string link = Server.GetTargetedString(file, true);
            // The `>` in the folder setting is expected to split into the nested folders Shots and
            // Work.
            Assert.Equal(Path.Combine(Store("Dropbox"), "Shots", "Work", "shot.png"), Local(link));
            Assert.Equal(bytes, File.ReadAllBytes(Local(link)));

            Set("dropboxFolder", "");
            Set("dropboxMonthlyFolders", true);
            link = Server.GetTargetedString(file, true);
            // With no folder and monthly folders on, the file goes under a folder named by month
            // then four-digit year.
            Assert.Equal(Path.Combine(Store("Dropbox"), DateTime.Now.ToString("MM-yyyy"), "shot.png"), Local(link));
            Assert.Equal(bytes, File.ReadAllBytes(Local(link)));
        }

        [Fact]
        public void GoogleDrive_StoredTokenSignsIn_NamedFolderFoundOrTop()
        {
            const string View = "https://drive.google.com/uc?export=view&id=";
            // The working directory is process-wide state, so it is restored in `finally` even
            // when an assertion fails.
            string cwd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(work);
            try
            {
                // The folder googledrive.cs reads its client secrets and stored token from.
                string drive = Directory.GetCurrentDirectory() + @"\Drive";
                Directory.CreateDirectory(drive);
                File.WriteAllText(Path.Combine(drive, "credentials.json"), "{\"installed\":{\"client_id\":\"id\",\"client_secret\":\"secret\"}}");
                var token = new TokenResponse { AccessToken = "access", RefreshToken = "refresh", ExpiresInSeconds = 3600, IssuedUtc = DateTime.UtcNow };
                // `true` makes `drive` a full path; the token is stored under the key "user", and
                // the test expects sign-in to use it.
                new FileDataStore(drive, true).StoreAsync("user", token).Wait();
                Set("googleDriveUpload", true);
                Set("googledriveFolder", "Bob's shots");
                // Only this folder is created, so the later name "Missing" is not found and the
                // upload goes to the top level, where the id has no directory part.
                Directory.CreateDirectory(Path.Combine(Store("GoogleDrive"), "Bob's shots"));

                string link = Server.GetTargetedString(file, true);
                Assert.StartsWith(View, link);
                // The text after the prefix is a path relative to the GoogleDrive folder, such as
                // the folder name, then the file name ending in .png.
                string id = link.Substring(View.Length);
                Assert.Equal("Bob's shots", Path.GetDirectoryName(id));
                Assert.EndsWith(".png", id);
                Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(Store("GoogleDrive"), id)));

                Set("googledriveFolder", "Missing");
                link = Server.GetTargetedString(file, true);
                Assert.StartsWith(View, link);
                id = link.Substring(View.Length);
                Assert.Equal("", Path.GetDirectoryName(id));
                Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(Store("GoogleDrive"), id)));
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }

        [Fact]
        public void Imgur_StoresTheImage()
        {
            Set("imgurUpload", true);
            Set("imgurApplicationID", "app");
            Set("imgurClientSecret", "secret");
            string link = Server.GetTargetedString(file, true);
            Assert.Equal(bytes, File.ReadAllBytes(Local(link)));
        }

        [Fact]
        public void S3_UploadsToLocalServer_PresignedLinkGivesTheBytes()
        {
            Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL_S3")), "start moto_server and set AWS_ENDPOINT_URL_S3 (tests/run.sh does)");
            Set("s3Upload", true);
            Set("s3AccessKey", "testing");
            Set("s3SecretKey", "testing");
            // "fst-" plus 12 hex characters makes a 16-character lowercase name that is new on
            // each run.
            Set("s3Bucket", "fst-" + Guid.NewGuid().ToString("N").Substring(0, 12));
            Assert.Equal(0, new s3().CreateBucket().Result);
            var link = new UriBuilder(Server.GetTargetedString(file, true));
            // The presigned link must point at the configured local endpoint, host and port, with
            // any trailing slash ignored.
            Assert.Equal(Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL_S3").TrimEnd('/'), "http://" + link.Host + ":" + link.Port);
            // The presigned link asks for https, as S3 speaks; the local server speaks http on the same port.
            link.Scheme = "http";
            using (var web = new WebClient())
            {
                Assert.Equal(bytes, web.DownloadData(link.Uri));
            }
        }

        [Fact]
        public void Ftp_LinkIsWebViewAndName_UploadGoesToDirectoryBelowAddress()
        {
            // The upload takes its scheme from the address: an http listener here shows the path it goes to.
            string url;
            using (var listener = Listen(out url))
            {
                Set("ftpUpload", true);
                Set("ftpWebsite", url.TrimEnd('/'));
                Set("ftpWebView", "http://127.0.0.1/view");
                // Each pair gives an `ftpDirectory` value and the request path the upload should
                // hit; "/" must not produce a doubled slash.
                foreach (var rule in new[] { new[] { "/img/sub", "/img/sub/shot.png" }, new[] { "/", "/shot.png" } })
                {
                    Set("ftpDirectory", rule[0]);
                    // The listener starts waiting before the upload begins; an empty reply is
                    // enough here.
                    Task<Request> served = ServeOne(listener, request => "");
                    // The returned link is `ftpWebView` plus "/" and the file name, whichever
                    // directory is used.
                    Assert.Equal("http://127.0.0.1/view/shot.png", Server.GetTargetedString(file, true));
                    Assert.True(served.Wait(10000));
                    Assert.Equal(rule[1], served.Result.Path);
                    // The file's bytes must appear somewhere in the body, compared as Latin-1
                    // text.
                    Assert.Contains(Latin1.GetString(bytes), Latin1.GetString(served.Result.Body));
                }
            }
            // With the server gone the transfer fails, and its error comes back instead of the link.
            Assert.DoesNotContain("/view/", Server.GetTargetedString(file, true));
        }

        [Fact]
        public void ShareService_UploadVideo_ReadsAFileOpenInAnotherProgram()
        {
            Set("fstEmail", "me@example.com");
            Set("fstPassword", "secret");
            Set("fstToken", "");
            var bar = new System.Windows.Forms.ProgressBar();
            // While this read handle stays open with `FileShare.Read`, the upload can only succeed
            // by opening the file for reading alone.
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Dictionary<bool, string> result = new ShareService().UploadVideo(file, file, bar).Result;
                // On success the `true` key holds a file path; otherwise the values carry the
                // error text, shown as the assertion message.
                Assert.True(result.ContainsKey(true), string.Join("", result.Values));
                Assert.Equal(bytes, File.ReadAllBytes(result[true]));
                // The progress bar's maximum is expected to be the file's length in bytes.
                Assert.Equal(bytes.Length, bar.Maximum);
            }
        }

        [Fact]
        public void WebRequest_PostsFileAndNameValueLines_ReturnsTheNamedReplyField()
        {
            string url;
            using (var listener = Listen(out url))
            {
                Set("webRequestUpload", true);
                Set("webrequestURL", url + "upload");
                Set("webrequestFormName", "image");
                Set("webrequestResponse", "link");
                // Each line is name^value: the line without ^ is dropped, and "size^1^2" sends
                // only "1".
                Set("webrequestParams", "key^abc\nno separator\nsize^1^2");
                string received = Path.Combine(work, "received.png");
                Task<Request> served = ServeOne(listener, request =>
                {
                    // The handler keeps the posted file part and replies with JSON whose "link"
                    // field, the one named by `webrequestResponse`, is that file's URI.
                    File.WriteAllBytes(received, FilePart(request, "image"));
                    return "{\"link\":\"" + new Uri(received).AbsoluteUri + "\"}";
                });

                string link = Server.GetTargetedString(file, true);
                Assert.True(served.Wait(10000));
                Assert.Equal(bytes, File.ReadAllBytes(Local(link)));
                string body = Latin1.GetString(served.Result.Body);
                Assert.Equal("/upload", served.Result.Path);
                Assert.Contains("name=\"key\"\r\n\r\nabc\r\n", body);
                Assert.Contains("name=\"size\"\r\n\r\n1\r\n", body);
                Assert.DoesNotContain("no separator", body);
                Assert.Contains("name=\"image\"; filename=\"shot.png\"", body);
            }
        }

        [Fact]
        public void MissingFileOrNoUploader_GivesTheFailureMessage()
        {
            string missing = Path.Combine(work, "missing.png");
            // With every toggle off from the constructor, the call returns this exact message.
            Assert.Equal("No uploader is switched on in the settings.", Server.GetTargetedString(file, true));
            Set("dropboxUpload", true);
            Set("dropboxAccessToken", "token");
            // When the file does not exist, the failure text names its path.
            Assert.Contains(missing, Server.GetTargetedString(missing, true));
        }

        private class Request
        {
            public string Path;
            public string ContentType;
            public byte[] Body;
        }

        private static HttpListener Listen(out string url)
        {
            // Port 0 lets the system choose a free loopback port; the probe is stopped so
            // `HttpListener` can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new HttpListener();
            // `HttpListener` prefixes must end in "/", which `url` does.
            listener.Prefixes.Add(url);
            listener.Start();
            return listener;
        }

        /// <summary>Takes one request and answers it with the reply's text.</summary>
        private static async Task<Request> ServeOne(HttpListener listener, Func<Request, string> reply)
        {
            HttpListenerContext context = await listener.GetContextAsync();
            var body = new MemoryStream();
            // The whole body is read before replying, so the returned `Request` holds everything
            // the client sent.
            context.Request.InputStream.CopyTo(body);
            var request = new Request { Path = context.Request.Url.AbsolutePath, ContentType = context.Request.ContentType, Body = body.ToArray() };
            byte[] answer = Encoding.UTF8.GetBytes(reply(request));
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            // Closing the response sends it and ends the exchange, which releases the client
            // waiting on its reply.
            context.Response.Close();
            return request;
        }

        /// <summary>The bytes of a multipart request's file part with the given form name.</summary>
        private static byte[] FilePart(Request request, string name)
        {
            string text = Latin1.GetString(request.Body);
            // The text after "boundary=" (9 characters) is taken as the boundary, e.g.
            // "boundary=abc" gives the delimiter "\r\n--abc".
            string end = "\r\n--" + request.ContentType.Substring(request.ContentType.IndexOf("boundary=") + 9);
            // This finds the part whose header carries the form name, then the blank line after
            // that header; +4 skips the CRLF CRLF to the first content byte.
            int start = text.IndexOf("\r\n\r\n", text.IndexOf("name=\"" + name + "\"")) + 4;
            // The content runs up to the next delimiter and goes back through Latin-1 to the
            // original bytes.
            return Latin1.GetBytes(text.Substring(start, text.IndexOf(end, start) - start));
        }
    }
}
