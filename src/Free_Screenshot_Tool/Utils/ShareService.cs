/*
 * Wraps ServerCalls operations (file, GIF and video upload, metadata upload, OCR and image search)
 * in one shared flow. Each method reads the saved email, password and token from settings and logs
 * in first when the token is empty or null. It then tries the call once, and on any exception it
 * logs in again and retries once. Each method reports through a one-entry dictionary, keyed true
 * with the server response or false with the exception message, so no exception leaves these
 * methods. Login is the single place that exchanges credentials for a token, and it uses the
 * license category from MainForm2.license.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Activatar;
using Free_Screenshot_Tool.Properties;
using System.Windows.Forms;

namespace Free_Screenshot_Tool.Utils
{
    public class ShareService
    {
        /// <summary>
        /// Rethrows unchanged, and every caller in this class wraps it so the failure becomes a
        /// false result. It needs MainForm2.license to be set, since CategoryID is read from it.
        /// </summary>
        public string Login(string email, string password)
        {
            try
            {
                return ServerCalls.GetAccessToken(MainForm2.license.CategoryID, email, password);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The dictionary is created before the try, so even a failed settings read or login still
        /// returns a result instead of a faulted task.
        /// </summary>
        public async Task<Dictionary<bool, string>> Upload(string filePath)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                string response;
                string email = Settings.Default.fstEmail;
                string password = Settings.Default.fstPassword;
                string accessToken = Settings.Default.fstToken;

                // A saved token is tried as it is, and only an empty or null one forces a login
                // before the first attempt.
                if (accessToken == "" || accessToken == null)
                {
                    accessToken = Login(email, password);
                }
                try
                {
                    response = ServerCalls.UploadFile(MainForm2.license.CategoryID, filePath, accessToken);
                }
                catch
                {
                    // Any failure of the first attempt, not just a rejected token, leads to a new
                    // login and one retry. The new token lives only in this local, so
                    // Settings.Default.fstToken keeps its old value and the next call starts from
                    // it again. A second failure goes to the outer catch.
                    accessToken = Login(email, password);
                    response = ServerCalls.UploadFile(MainForm2.license.CategoryID, filePath, accessToken);
                }

                result.Add(true, response);
            }
            catch (Exception ex)
            {
                result.Add(false, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Same flow as Upload, but the call carries title, description and hash instead of a file,
        /// and it sends no license category.
        /// </summary>
        public async Task<Dictionary<bool, string>> UploadInformation(string title, string description, string hash)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                string response;
                string email = Settings.Default.fstEmail;
                string password = Settings.Default.fstPassword;
                string accessToken = Settings.Default.fstToken;

                if (accessToken == "" || accessToken == null)
                {
                    accessToken = Login(email, password);
                }
                try
                {
                    response = ServerCalls.UploadInformation(title, description, hash, accessToken);
                }
                catch
                {
                    accessToken = Login(email, password);
                    response = ServerCalls.UploadInformation(title, description, hash, accessToken);
                }

                result.Add(true, response);
            }
            catch (Exception ex)
            {
                result.Add(false, ex.Message);
            }
            return result;
        }

        public async Task<Dictionary<bool, string>> OCR(string filePath)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                string response;
                string email = Settings.Default.fstEmail;
                string password = Settings.Default.fstPassword;
                string accessToken = Settings.Default.fstToken;

                if (accessToken == "" || accessToken == null)
                {
                    accessToken = Login(email, password);
                }
                try
                {
                    // Passes the fstOCR setting together with the license category, the file and
                    // the token.
                    response = ServerCalls.OCR(Free_Screenshot_Tool.Properties.Settings.Default.fstOCR, MainForm2.license.CategoryID, filePath, accessToken);
                }
                catch
                {
                    accessToken = Login(email, password);
                    response = ServerCalls.OCR(Free_Screenshot_Tool.Properties.Settings.Default.fstOCR, MainForm2.license.CategoryID, filePath, accessToken);
                }

                result.Add(true, response);
            }
            catch (Exception ex)
            {
                result.Add(false, ex.Message);
            }

            return result;
        }

        public async Task<Dictionary<bool, string>> SearchByImage(string filePath, string service)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                string response;
                string email = Settings.Default.fstEmail;
                string password = Settings.Default.fstPassword;
                string accessToken = Settings.Default.fstToken;

                if (accessToken == "" || accessToken == null)
                {
                    accessToken = Login(email, password);
                }
                try
                {
                    // The service value is passed to ServerCalls.SearchByImage as given and is not
                    // checked here.
                    response = ServerCalls.SearchByImage(service, MainForm2.license.CategoryID, filePath, accessToken);
                }
                catch
                {
                    accessToken = Login(email, password);
                    response = ServerCalls.SearchByImage(service, MainForm2.license.CategoryID, filePath, accessToken);
                }

                result.Add(true, response);
            }
            catch (Exception ex)
            {
                result.Add(false, ex.Message);
            }

            return result;
        }

        public async Task<Dictionary<bool, string>> UploadGif(string filePath)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                string response;
                string email = Settings.Default.fstEmail;
                string password = Settings.Default.fstPassword;
                string accessToken = Settings.Default.fstToken;

                if (accessToken == "" || accessToken == null)
                {
                    accessToken = Login(email, password);
                }
                try
                {
                    // Only the path and the token are sent, and this call takes no license
                    // category.
                    response = ServerCalls.UploadGif(filePath, accessToken);
                }
                catch
                {
                    accessToken = Login(email, password);
                    response = ServerCalls.UploadGif(filePath, accessToken);
                }

                result.Add(true, response);
            }
            catch (Exception ex)
            {
                result.Add(false, ex.Message);
            }
            return result;
        }

        public async Task<Dictionary<bool, string>> UploadVideo(string filePath, string thumbnail, ProgressBar pb)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                string response;
                string email = Settings.Default.fstEmail;
                string password = Settings.Default.fstPassword;
                string accessToken = Settings.Default.fstToken;

                if (accessToken == "" || accessToken == null)
                {
                    accessToken = Login(email, password);
                }
                try
                {
                    // Sizes the progress bar to the file length in bytes before uploading, e.g. a
                    // 2,500,000-byte file gives Minimum 0 and Maximum 2500000. Opening the file
                    // here also makes a missing or locked file fail this attempt.
                    pb.Minimum = 0;
                    using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                        pb.Maximum = (int)fileStream.Length;
                    response = ServerCalls.UploadVideo(filePath, thumbnail, MainForm2.license.CategoryID, accessToken);
                }
                catch
                {
                    // The retry repeats the bar setup because the first failure may have come from
                    // it, so a file that cannot be opened fails again after the new login and ends
                    // as a false result.
                    accessToken = Login(email, password);
                    pb.Minimum = 0;
                    using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                        pb.Maximum = (int)fileStream.Length;
                    response = ServerCalls.UploadVideo(filePath, thumbnail, MainForm2.license.CategoryID, accessToken);
                }

                result.Add(true, response);
            }
            catch (Exception ex)
            {
                result.Add(false, ex.Message);
            }
            return result;
        }
    }
}
