// Stand-in for the Imgur.API package and the Imgur service, which are not here.
// Images are kept in the local folder LocalStore.Folder("Imgur") under a new id, and an image's link is the
// stored file's file:// URI. As on the service, a client needs an application id, and only images are taken.
using System;
using System.IO;
using System.Threading.Tasks;
using Imgur.API.Authentication.Impl;
using Imgur.API.Enums;
using Imgur.API.Models;

namespace Imgur.API.Enums
{
    /// <summary>The image kinds the service takes; a stored image's extension is its kind's name.</summary>
    public enum ImageFileType
    {
        Png,
        Gif,
        Jpeg
    }
}

namespace Imgur.API.Authentication.Impl
{
    public class ImgurClient
    {
        public ImgurClient(string clientId, string clientSecret)
        {
            if (string.IsNullOrWhiteSpace(clientId))
            {
                throw new ArgumentNullException("clientId");
            }
        }
    }
}

namespace Imgur.API.Models
{
    public interface IImage
    {
        string Link { get; }
    }
}

namespace Imgur.API.Endpoints.Impl
{
    public class ImageEndpoint
    {
        public ImageEndpoint(ImgurClient client)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }
        }

        /// <summary>Stores a PNG, GIF or JPEG image under a new id; other files are refused.</summary>
        public async Task<IImage> UploadImageStreamAsync(Stream image)
        {
            var data = new MemoryStream();
            await image.CopyToAsync(data);
            byte[] bytes = data.ToArray();
            ImageFileType? type = Starts(bytes, 0x89, 0x50, 0x4E, 0x47) ? ImageFileType.Png
                : Starts(bytes, 0x47, 0x49, 0x46, 0x38) ? ImageFileType.Gif
                : Starts(bytes, 0xFF, 0xD8, 0xFF) ? ImageFileType.Jpeg : (ImageFileType?)null;
            if (type == null)
            {
                throw new InvalidDataException("File type invalid.");
            }
            string name = Guid.NewGuid().ToString("N").Substring(0, 7) + "." + type.ToString().ToLowerInvariant();
            string path = Path.Combine(Stubs.LocalStore.Folder("Imgur"), name);
            File.WriteAllBytes(path, bytes);
            return new Image { Link = Stubs.LocalStore.Link(path) };
        }

        private static bool Starts(byte[] bytes, params byte[] header)
        {
            if (bytes.Length < header.Length)
            {
                return false;
            }
            for (int i = 0; i < header.Length; i++)
            {
                if (bytes[i] != header[i])
                {
                    return false;
                }
            }
            return true;
        }

        private class Image : IImage
        {
            public string Link { get; set; }
        }
    }
}
