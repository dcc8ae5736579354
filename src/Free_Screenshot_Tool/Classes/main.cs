using System.Windows.Forms;

namespace Free_Screenshot_Tool.Classes
{
    /// <summary>
    /// What Track reads of the program: telemetry is off while sending analytics is off in the settings.
    /// </summary>
    internal static class main
    {
        internal static readonly AppSettings settings = new AppSettings();

        internal static string GetApplicationVersion
        {
            get { return Application.ProductVersion; }
        }

        internal class AppSettings
        {
            internal readonly General general = new General();
        }

        internal class General
        {
            internal bool DISABLE_ALL_TELEMETRY
            {
                get { return !Properties.Settings.Default.googleAnalytics_send; }
            }
        }
    }
}
