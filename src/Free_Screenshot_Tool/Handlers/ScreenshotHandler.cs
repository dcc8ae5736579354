using System;

namespace Free_Screenshot_Tool
{
    public static class ScreenshotHandler
    {
        /// <summary>
        /// A new random name of 10 lower-case letters and digits, for files that must not clash.
        /// </summary>
        public static string GetRandomString()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 10);
        }
    }
}
