namespace Free_Screenshot_Tool.Properties
{
    /// <summary>
    /// The program's own configuration (application scope, set in the .config file): the analytics
    /// tracking ID and the website's address. Both are empty unless configured.
    /// </summary>
    internal sealed partial class Settings
    {
        [System.Configuration.ApplicationScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string GA_Tracking_ID { get { return (string)this["GA_Tracking_ID"]; } }
        [System.Configuration.ApplicationScopedSetting, System.Configuration.DefaultSettingValue("")]
        public string WebURL { get { return (string)this["WebURL"]; } }
    }
}
