/*
 * Uploads a file's stream to Imgur's image endpoint with the application id and client secret from
 * settings, and returns the image link or the exception message in a one-entry dictionary.
 */
using System;
using System.Collections.Generic;
using Imgur.API.Endpoints;
using Imgur.API.Enums;
using Imgur.API.Models;
using System.IO;
using System.Threading.Tasks;

namespace Free_Screenshot_Tool.Utils
{
    public class imgur
    {
        /// <summary>
        /// Read once when an imgur is created, so a settings change needs a new instance.
        /// </summary>
        private string id = Free_Screenshot_Tool.Properties.Settings.Default.imgurApplicationID;
        private string secret = Free_Screenshot_Tool.Properties.Settings.Default.imgurClientSecret;

        public async Task<Dictionary<bool, string>> Upload(string filePath)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                var client = new Imgur.API.Authentication.Impl.ImgurClient(id, secret);
                var endpoint = new Imgur.API.Endpoints.Impl.ImageEndpoint(client);
                using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    IImage image = await endpoint.UploadImageStreamAsync(fs);
                    result.Add(true, image.Link);
                }
            }
            catch (Exception ex){
                result.Add(false, ex.Message);
            }
            return result;
        }
    }
}
