// Stand-in for the Google.Apis.Drive.v3 package and the Google Drive service, which are not here
// (sign-in itself is the real Google.Apis.Auth). The drive is the local folder LocalStore.Folder("GoogleDrive"):
// a folder is a directory, a file is stored under its parent's directory, and an item's Id is its path below
// the drive's folder, so a link made from the Id names the stored file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Google.Apis.Services;
using Google.Apis.Upload;

namespace Google.Apis.Drive.v3
{
    public class DriveService
    {
        public class Scope
        {
            public static string Drive = "https://www.googleapis.com/auth/drive";
        }

        public DriveService(BaseClientService.Initializer initializer)
        {
            Files = new FilesResource(Stubs.LocalStore.Folder("GoogleDrive"));
        }

        public FilesResource Files { get; private set; }
    }

    public class FilesResource
    {
        private readonly string root;

        internal FilesResource(string root)
        {
            this.root = root;
        }

        public ListRequest List()
        {
            return new ListRequest(root);
        }

        public CreateMediaUpload Create(Data.File body, Stream stream, string contentType)
        {
            return new CreateMediaUpload(root, body, stream);
        }

        public class ListRequest
        {
            private readonly string root;

            internal ListRequest(string root)
            {
                this.root = root;
            }

            public string Fields { get; set; }

            public int? PageSize { get; set; }

            public string Q { get; set; }

            /// <summary>Finds the items with a name; the query is name='...' with \\ and \' escapes.</summary>
            public Data.FileList Execute()
            {
                Match query = Regex.Match(Q ?? "", @"^\s*name\s*=\s*'((?:[^'\\]|\\.)*)'\s*$");
                if (!query.Success)
                {
                    throw new ArgumentException("Invalid Value: q");
                }
                string name = Regex.Replace(query.Groups[1].Value, @"\\(.)", "$1");
                var files = Directory.EnumerateFileSystemEntries(root, "*", SearchOption.AllDirectories)
                    .Where(p => Path.GetFileName(p) == name)
                    .Take(PageSize ?? 100)
                    .Select(p => new Data.File { Id = p.Substring(root.Length + 1), Name = name })
                    .ToList();
                return new Data.FileList { Files = files };
            }
        }

        public class CreateMediaUpload
        {
            private readonly string root;
            private readonly Data.File body;
            private readonly Stream stream;

            internal CreateMediaUpload(string root, Data.File body, Stream stream)
            {
                this.root = root;
                this.body = body;
                this.stream = stream;
            }

            public string Fields { get; set; }

            /// <summary>The created file; null until an upload succeeds.</summary>
            public Data.File ResponseBody { get; private set; }

            /// <summary>Stores the stream under the first parent (or the drive's top) by the file's name.</summary>
            public IUploadProgress Upload()
            {
                try
                {
                    string id = body.Name;
                    if (body.Parents != null && body.Parents.Count > 0)
                    {
                        if (!Directory.Exists(Path.Combine(root, body.Parents[0])))
                        {
                            throw new DirectoryNotFoundException("File not found: " + body.Parents[0]);
                        }
                        id = Path.Combine(body.Parents[0], body.Name);
                    }
                    using (var target = System.IO.File.Create(Path.Combine(root, id)))
                    {
                        stream.CopyTo(target);
                    }
                    ResponseBody = new Data.File { Id = id, Name = body.Name, Parents = body.Parents };
                    return new Progress(UploadStatus.Completed, stream.Length, null);
                }
                catch (Exception ex)
                {
                    return new Progress(UploadStatus.Failed, 0, ex);
                }
            }
        }

        private class Progress : IUploadProgress
        {
            internal Progress(UploadStatus status, long bytesSent, Exception exception)
            {
                Status = status;
                BytesSent = bytesSent;
                Exception = exception;
            }

            public UploadStatus Status { get; private set; }

            public long BytesSent { get; private set; }

            public Exception Exception { get; private set; }
        }
    }
}

namespace Google.Apis.Drive.v3.Data
{
    public class File
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public IList<string> Parents { get; set; }
    }

    public class FileList
    {
        public IList<File> Files { get; set; }
    }
}
