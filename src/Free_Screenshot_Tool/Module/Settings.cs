/*
 * Maps the Upload page's setting names onto Properties.Settings.Default. Each property reads and
 * writes that store directly, so a change is seen at once by any code reading the store. It lasts
 * beyond this run only after Save. Several names differ from the store's keys, so a rename on
 * either side must keep the pairing. uploaders_active is kept as an int and cast to and from the
 * enum. MustRestart saves before it tells the user to restart.
 */
using System.Windows.Forms;

namespace Free_Screenshot_Tool
{
    public static partial class Module
    {
        /// <summary>
        /// The Upload page's names for the user settings. Each one reads and writes the setting the
        /// uploaders read, so what the page saves is what they use.
        /// </summary>
        public static class Settings
        {
            /// <summary>
            /// Every property goes through this getter, so they all share the single Default
            /// instance.
            /// </summary>
            private static Properties.Settings Store
            {
                get { return Properties.Settings.Default; }
            }

            public static string uploaders_saveAs { get => Store.uploaders_saveAs; set => Store.uploaders_saveAs = value; }
            /// <summary>
            /// The int is cast without a range check: 2 reads as settings, and a stored value
            /// outside 0–5 gives an unnamed enum value.
            /// </summary>
            public static Enumerations.uploaders_active uploaders_active { get => (Enumerations.uploaders_active)Store.uploaders_active; set => Store.uploaders_active = (int)value; }
            /// <summary>
            /// main.General.DISABLE_ALL_TELEMETRY returns the negation of this, so setting it false
            /// turns telemetry off.
            /// </summary>
            public static bool googleAnalytics_send { get => Store.googleAnalytics_send; set => Store.googleAnalytics_send = value; }

            public static bool dropboxUpload { get => Store.dropboxUpload; set => Store.dropboxUpload = value; }
            /// <summary>
            /// The store key here is dropboxFolder, not the property's name.
            /// </summary>
            public static string dropboxUploadFolder { get => Store.dropboxFolder; set => Store.dropboxFolder = value; }
            public static string dropboxAccessToken { get => Store.dropboxAccessToken; set => Store.dropboxAccessToken = value; }

            public static bool googleDriveUpload { get => Store.googleDriveUpload; set => Store.googleDriveUpload = value; }
            /// <summary>
            /// The store key here is googledriveFolder.
            /// </summary>
            public static string googleDriveUploadFolder { get => Store.googledriveFolder; set => Store.googledriveFolder = value; }
            public static string googleDrive_client { get => Store.googleDrive_client; set => Store.googleDrive_client = value; }
            public static string googleDrive_secret { get => Store.googleDrive_secret; set => Store.googleDrive_secret = value; }
            public static string googleDrive_useToken { get => Store.googleDrive_useToken; set => Store.googleDrive_useToken = value; }

            public static bool s3Upload { get => Store.s3Upload; set => Store.s3Upload = value; }
            /// <summary>
            /// These three use s3AccessKey, s3SecretKey and s3Bucket, the same keys
            /// Module.S3.CreateBucket writes.
            /// </summary>
            public static string s3_access { get => Store.s3AccessKey; set => Store.s3AccessKey = value; }
            public static string s3_secret { get => Store.s3SecretKey; set => Store.s3SecretKey = value; }
            public static string s3_bucket { get => Store.s3Bucket; set => Store.s3Bucket = value; }
            public static string s3_profile { get => Store.s3_profile; set => Store.s3_profile = value; }
            public static string s3_region { get => Store.s3_region; set => Store.s3_region = value; }

            public static bool ftpUpload { get => Store.ftpUpload; set => Store.ftpUpload = value; }
            /// <summary>
            /// The page's FTP names map to ftpWebsite, ftpUsername, ftpKey and ftpWebView in the
            /// store.
            /// </summary>
            public static string ftpAddress { get => Store.ftpWebsite; set => Store.ftpWebsite = value; }
            public static string ftpUsername { get => Store.ftpUsername; set => Store.ftpUsername = value; }
            public static string ftpPassword { get => Store.ftpKey; set => Store.ftpKey = value; }
            public static string ftpCopyUrl { get => Store.ftpWebView; set => Store.ftpWebView = value; }

            public static bool webRequestUpload { get => Store.webRequestUpload; set => Store.webRequestUpload = value; }
            /// <summary>
            /// Stored as webrequestURL, webrequestFormName and webrequestResponse.
            /// </summary>
            public static string webRequestAddress { get => Store.webrequestURL; set => Store.webrequestURL = value; }
            public static string webRequestPostName { get => Store.webrequestFormName; set => Store.webrequestFormName = value; }
            public static string webRequestCopyUrl { get => Store.webrequestResponse; set => Store.webrequestResponse = value; }
            public static bool webRequestUseAdditionalParameters { get => Store.webRequestUseAdditionalParameters; set => Store.webRequestUseAdditionalParameters = value; }
            public static string webRequestAdditionalParametersPath { get => Store.webRequestAdditionalParametersPath; set => Store.webRequestAdditionalParametersPath = value; }

            public static bool imgurUpload { get => Store.imgurUpload; set => Store.imgurUpload = value; }
            public static string imgurApplicationID { get => Store.imgurApplicationID; set => Store.imgurApplicationID = value; }
            public static string imgurClientSecret { get => Store.imgurClientSecret; set => Store.imgurClientSecret = value; }

            /// <summary>
            /// The setters only change in-memory values; nothing is written until this runs.
            /// </summary>
            public static void Save()
            {
                Store.Save();
            }

            /// <summary>Saves, then tells the user the change takes effect once the program is restarted.</summary>
            public static void MustRestart()
            {
                // The save comes first, so the value is already stored when the user restarts.
                Save();
                MessageBox.Show("The change takes effect when the program is restarted. Please restart it.",
                    "Restart needed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
