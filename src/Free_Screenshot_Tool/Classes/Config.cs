namespace Free_Screenshot_Tool.Bin
{
    public static class Config
    {
        public static string GA_Tracking_ID
        {
            get { return Properties.Settings.Default.GA_Tracking_ID; }
        }

        public static string WebURL
        {
            get { return Properties.Settings.Default.WebURL; }
        }
    }
}
