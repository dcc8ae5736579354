using System.IO;
using ScrollCapture.Uploader;

namespace ScrollCapture
{
    /// <summary>What the scroll capture forms share: the temp folder of the captures and the uploaders.</summary>
    public sealed class Singleton
    {
        private static readonly Singleton instance = new Singleton();

        private Singleton() {
            TempDirectoryPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ScrollCapture")).FullName;
        }

        public static Singleton Instance { get { return instance; } }

        public string TempDirectoryPath { get; private set; }
        public ImgurUploader ImgurUploader { get; } = new ImgurUploader();
        public GoogleUploader GoogleUploader { get; } = new GoogleUploader();
        public DropboxUploader DropboxUploader { get; } = new DropboxUploader();
        public AWSS3Uploader AWSS3Uploader { get; } = new AWSS3Uploader();
    }
}
