/*
 * Holds the program's per-user options as typed properties over the ApplicationSettingsBase store.
 * Each property reads and writes the base indexer under its own name. Until the user has a saved
 * value, a read returns the DefaultSettingValue text converted to the property's type. Callers
 * share one instance, Default; Server.GetTargetedString, for example, chooses its uploaders from
 * the *Upload flags here. Values set on that instance stay in memory until the base class's Save
 * writes them to the user's store.
 */
namespace Free_Screenshot_Tool.Properties
{
    /// <summary>
    /// The user settings every part of the program reads (the Upload page through Module.Settings).
    /// Stored per user by the framework's settings provider.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, on first use of the class. Synchronized wraps it so the one instance can
        /// be used from more than one thread. Callers must go through this instance and not a new
        /// Settings: a second instance loads its own copy, so unsaved changes made in one never
        /// show in the other.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The braces in the default are stored as literal text, and this class does no
        /// substitution on them.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("Screenshot_{date}_{random}")]
        public string Suffix { get { return (string)this["Suffix"]; } set { this["Suffix"] = value; } }
        /// <summary>
        /// A relative path: if used as a path, "." resolves against the process's current
        /// directory, which need not be the exe's folder.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue(".")]
        public string directoryName { get { return (string)this["directoryName"]; } set { this["directoryName"] = value; } }
        /// <summary>
        /// Each getter unboxes with a direct cast, so the stored object must be exactly the
        /// property's type. The provider handles this by converting the default text, such as "0",
        /// to int because the property is declared int.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("0")]
        public int delay { get { return (int)this["delay"]; } set { this["delay"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("True")]
        public bool globalHotkey { get { return (bool)this["globalHotkey"]; } set { this["globalHotkey"] = value; } }
        /// <summary>
        /// This value and keyCombo2 are kept as raw ints; this class gives them no meaning of its
        /// own.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("131072")]
        public int keyCombo1 { get { return (int)this["keyCombo1"]; } set { this["keyCombo1"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("44")]
        public int keyCombo2 { get { return (int)this["keyCombo2"]; } set { this["keyCombo2"] = value; } }
        /// <summary>
        /// This is the switch for the watermark_* group below, whose values are kept even while
        /// this is False.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool watermark { get { return (bool)this["watermark"]; } set { this["watermark"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string watermark_image { get { return (string)this["watermark_image"]; } set { this["watermark_image"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("3")]
        public int watermark_position { get { return (int)this["watermark_position"]; } set { this["watermark_position"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("10")]
        public int watermark_offsetX { get { return (int)this["watermark_offsetX"]; } set { this["watermark_offsetX"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("10")]
        public int watermark_offsetY { get { return (int)this["watermark_offsetY"]; } set { this["watermark_offsetY"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("70")]
        public int watermark_opacity { get { return (int)this["watermark_opacity"]; } set { this["watermark_opacity"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool watermark_round { get { return (bool)this["watermark_round"]; } set { this["watermark_round"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool watermark_background { get { return (bool)this["watermark_background"]; } set { this["watermark_background"] = value; } }
        /// <summary>
        /// String settings here default to the empty string, not null, so a test for "not set yet"
        /// has to check for empty.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string fstEmail { get { return (string)this["fstEmail"]; } set { this["fstEmail"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string fstPassword { get { return (string)this["fstPassword"]; } set { this["fstPassword"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string fstToken { get { return (string)this["fstToken"]; } set { this["fstToken"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string fstOCR { get { return (string)this["fstOCR"]; } set { this["fstOCR"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string uploaders_saveAs { get { return (string)this["uploaders_saveAs"]; } set { this["uploaders_saveAs"] = value; } }
        /// <summary>
        /// Unlike the boolean *Upload flags, this is an int with default 0;
        /// Server.GetTargetedString does not read it.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("0")]
        public int uploaders_active { get { return (int)this["uploaders_active"]; } set { this["uploaders_active"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool googleAnalytics_send { get { return (bool)this["googleAnalytics_send"]; } set { this["googleAnalytics_send"] = value; } }
        /// <summary>
        /// Each of the six *Upload flags switches on one uploader in Server.GetTargetedString. The
        /// uploaders run in this order: Dropbox, Google Drive, S3, FTP, web request, Imgur. With
        /// several switched on, the returned text is the link of the last one that succeeded.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool dropboxUpload { get { return (bool)this["dropboxUpload"]; } set { this["dropboxUpload"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string dropboxAccessToken { get { return (string)this["dropboxAccessToken"]; } set { this["dropboxAccessToken"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string dropboxFolder { get { return (string)this["dropboxFolder"]; } set { this["dropboxFolder"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool dropboxMonthlyFolders { get { return (bool)this["dropboxMonthlyFolders"]; } set { this["dropboxMonthlyFolders"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool googleDriveUpload { get { return (bool)this["googleDriveUpload"]; } set { this["googleDriveUpload"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string googledriveFolder { get { return (string)this["googledriveFolder"]; } set { this["googledriveFolder"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string googleDrive_client { get { return (string)this["googleDrive_client"]; } set { this["googleDrive_client"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string googleDrive_secret { get { return (string)this["googleDrive_secret"]; } set { this["googleDrive_secret"] = value; } }
        /// <summary>
        /// Typed as string, so the default is the text "0" and not a number; comparisons must be
        /// against strings.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("0")]
        public string googleDrive_useToken { get { return (string)this["googleDrive_useToken"]; } set { this["googleDrive_useToken"] = value; } }
        /// <summary>
        /// S3 runs third in Server's order, after Dropbox and Google Drive.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool s3Upload { get { return (bool)this["s3Upload"]; } set { this["s3Upload"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string s3AccessKey { get { return (string)this["s3AccessKey"]; } set { this["s3AccessKey"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string s3SecretKey { get { return (string)this["s3SecretKey"]; } set { this["s3SecretKey"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string s3Bucket { get { return (string)this["s3Bucket"]; } set { this["s3Bucket"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string s3_profile { get { return (string)this["s3_profile"]; } set { this["s3_profile"] = value; } }
        /// <summary>
        /// This is the only S3 value with a non-empty default, so a fresh profile already has a
        /// region name.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("eu-central-1")]
        public string s3_region { get { return (string)this["s3_region"]; } set { this["s3_region"] = value; } }
        /// <summary>
        /// Server calls the FTP and web request uploaders directly on the calling thread. Dropbox,
        /// Google Drive, S3 and Imgur instead go through Server.Run on the thread pool.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool ftpUpload { get { return (bool)this["ftpUpload"]; } set { this["ftpUpload"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string ftpWebsite { get { return (string)this["ftpWebsite"]; } set { this["ftpWebsite"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string ftpDirectory { get { return (string)this["ftpDirectory"]; } set { this["ftpDirectory"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string ftpUsername { get { return (string)this["ftpUsername"]; } set { this["ftpUsername"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string ftpKey { get { return (string)this["ftpKey"]; } set { this["ftpKey"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string ftpWebView { get { return (string)this["ftpWebView"]; } set { this["ftpWebView"] = value; } }
        /// <summary>
        /// Web request runs fifth, so its link is overridden by a later Imgur success.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool webRequestUpload { get { return (bool)this["webRequestUpload"]; } set { this["webRequestUpload"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string webrequestURL { get { return (string)this["webrequestURL"]; } set { this["webrequestURL"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string webrequestFormName { get { return (string)this["webrequestFormName"]; } set { this["webrequestFormName"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string webrequestResponse { get { return (string)this["webrequestResponse"]; } set { this["webrequestResponse"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string webrequestParams { get { return (string)this["webrequestParams"]; } set { this["webrequestParams"] = value; } }
        /// <summary>
        /// This flag pairs with the path setting two lines below; both default to off or empty.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool webRequestUseAdditionalParameters { get { return (bool)this["webRequestUseAdditionalParameters"]; } set { this["webRequestUseAdditionalParameters"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string webRequestAdditionalParametersPath { get { return (string)this["webRequestAdditionalParametersPath"]; } set { this["webRequestAdditionalParametersPath"] = value; } }
        /// <summary>
        /// Imgur is checked last, so when it succeeds its link replaces the link of every earlier
        /// uploader in the returned text.
        /// </summary>
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("False")]
        public bool imgurUpload { get { return (bool)this["imgurUpload"]; } set { this["imgurUpload"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string imgurApplicationID { get { return (string)this["imgurApplicationID"]; } set { this["imgurApplicationID"] = value; } }
        [System.Configuration.UserScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string imgurClientSecret { get { return (string)this["imgurClientSecret"]; } set { this["imgurClientSecret"] = value; } }
    }
}
