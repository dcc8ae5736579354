// Stand-in for the Dropbox.Api package and the Dropbox service, which are not here.
// The account's files live in the local folder LocalStore.Folder("Dropbox"): a Dropbox path "/a/b.png" is the
// file a/b.png there, and a shared link is that file's file:// URI. A request without an access token is refused.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Dropbox.Api
{
    public class DropboxClient : IDisposable
    {
        private readonly string accessToken;

        public DropboxClient(string oauth2AccessToken)
        {
            if (oauth2AccessToken == null)
            {
                throw new ArgumentNullException("oauth2AccessToken");
            }
            accessToken = oauth2AccessToken;
            Files = new Dropbox.Api.Files.FilesUserRoutes(this);
            Sharing = new Dropbox.Api.Sharing.SharingUserRoutes(this);
        }

        public Dropbox.Api.Files.FilesUserRoutes Files { get; private set; }

        public Dropbox.Api.Sharing.SharingUserRoutes Sharing { get; private set; }

        /// <summary>The local file or folder a Dropbox path names.</summary>
        internal string LocalPath(string path)
        {
            if (accessToken == "")
            {
                throw new UnauthorizedAccessException("missing_token: no access token was given.");
            }
            if (!path.StartsWith("/"))
            {
                throw new ArgumentException("path/malformed_path/: " + path);
            }
            return Path.Combine(Stubs.LocalStore.Folder("Dropbox"), path.Substring(1));
        }

        public void Dispose()
        {
        }
    }
}

namespace Dropbox.Api.Files
{
    public class FilesUserRoutes
    {
        private readonly DropboxClient client;

        internal FilesUserRoutes(DropboxClient client)
        {
            this.client = client;
        }

        /// <summary>Makes the folder; one that exists already fails the returned task.</summary>
        public async Task CreateFolderV2Async(string path)
        {
            string folder = client.LocalPath(path);
            if (Directory.Exists(folder))
            {
                throw new IOException("path/conflict/folder/: " + path);
            }
            Directory.CreateDirectory(folder);
        }

        /// <summary>Stores the body at the path, making missing parent folders.</summary>
        public async Task<FileMetadata> UploadAsync(string path, Stream body = null)
        {
            string file = client.LocalPath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var target = File.Create(file))
            {
                await body.CopyToAsync(target);
            }
            return new FileMetadata { PathDisplay = path };
        }
    }

    public class FileMetadata
    {
        public string PathDisplay { get; internal set; }
    }
}

namespace Dropbox.Api.Sharing
{
    public class SharingUserRoutes
    {
        private readonly DropboxClient client;

        internal SharingUserRoutes(DropboxClient client)
        {
            this.client = client;
        }

        public async Task<SharedLinkMetadata> CreateSharedLinkWithSettingsAsync(string path)
        {
            string file = client.LocalPath(path);
            if (!File.Exists(file) && !Directory.Exists(file))
            {
                throw new FileNotFoundException("path/not_found/: " + path);
            }
            return new SharedLinkMetadata { Url = Stubs.LocalStore.Link(file) };
        }
    }

    public class SharedLinkMetadata
    {
        public string Url { get; internal set; }
    }
}
