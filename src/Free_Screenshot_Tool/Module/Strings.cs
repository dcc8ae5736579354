namespace Free_Screenshot_Tool
{
    public static partial class Module
    {
        public static class Strings
        {
            /// <summary>The website's path to the page that creates a cloud account.</summary>
            public const string webSite_createNew = "/register";
        }
    }
}
