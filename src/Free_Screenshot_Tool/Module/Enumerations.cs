namespace Free_Screenshot_Tool
{
    public static partial class Module
    {
        public static class Enumerations
        {
            /// <summary>The provider tab the Upload page opens on.</summary>
            public enum activate_sub_tab
            {
                none,
                dropbox,
                googleDriveDefault,
                amazonS3Default,
                ftpDefault,
                postRequestDefault,
                imgurDefault
            }

            /// <summary>The Upload page's section last opened (kept in the int setting uploaders_active).</summary>
            public enum uploaders_active
            {
                cloud,
                links,
                settings,
                history,
                analytics,
                support
            }

            public enum uploaders_accounts_status
            {
                loggedin,
                loginfail,
                connectionerror
            }

            public enum machineGuidType
            {
                grUnique
            }
        }
    }
}
