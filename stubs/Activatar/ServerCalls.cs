// Stand-in for Activatar's ServerCalls: the maker's account and upload server, which is not here.
// Any non-empty email and password sign in and get a token valid while the program runs; uploads are kept in
// the local folder LocalStore.Folder("Activatar") and the stored file's path is the link. Text recognition and
// image search are not offered.
using System;
using System.Collections.Generic;
using System.IO;

namespace Activatar
{
    public static class ServerCalls
    {
        private static readonly HashSet<string> tokens = new HashSet<string>();

        public static string GetAccessToken(int categoryId, string email, string password)
        {
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password))
            {
                throw new UnauthorizedAccessException("The email or password is not valid.");
            }
            string token = Guid.NewGuid().ToString("N");
            lock (tokens)
            {
                tokens.Add(token);
            }
            return token;
        }

        public static string UploadFile(int categoryId, string filePath, string accessToken)
        {
            return Store(filePath, accessToken);
        }

        public static string UploadGif(string filePath, string accessToken)
        {
            return Store(filePath, accessToken);
        }

        public static string UploadVideo(string filePath, string thumbnail, int categoryId, string accessToken)
        {
            string link = Store(filePath, accessToken);
            File.Copy(thumbnail, link + ".thumbnail" + Path.GetExtension(thumbnail));
            return link;
        }

        /// <summary>Keeps the title and description given for an uploaded file's hash.</summary>
        public static string UploadInformation(string title, string description, string hash, string accessToken)
        {
            CheckToken(accessToken);
            string path = Path.Combine(Stubs.LocalStore.Folder("Activatar"), Path.GetFileName(hash) + ".txt");
            File.WriteAllLines(path, new[] { title, description });
            return path;
        }

        public static string OCR(string mode, int categoryId, string filePath, string accessToken)
        {
            throw new NotSupportedException("Text recognition is not offered here: its server is not here.");
        }

        public static string SearchByImage(string service, int categoryId, string filePath, string accessToken)
        {
            throw new NotSupportedException("Search by image is not offered here: its server is not here.");
        }

        private static string Store(string filePath, string accessToken)
        {
            CheckToken(accessToken);
            string path = Path.Combine(Stubs.LocalStore.Folder("Activatar"), Guid.NewGuid().ToString("N").Substring(0, 10) + "_" + Path.GetFileName(filePath));
            File.Copy(filePath, path);
            return path;
        }

        private static void CheckToken(string accessToken)
        {
            lock (tokens)
            {
                if (accessToken == null || !tokens.Contains(accessToken))
                {
                    throw new UnauthorizedAccessException("The access token is not valid; sign in again.");
                }
            }
        }
    }
}
