using Free_Screenshot_Tool;
using Microsoft.VisualBasic.ApplicationServices;

namespace SingleActivator
{
    /// <summary>
    /// Handles a later launch of the program inside the instance already running.
    /// </summary>
    public static class SingleActivator
    {
        /// <summary>
        /// A later launch takes a new snip here. The main form is the hidden tray, so it is not
        /// brought to the foreground (that would restore it from minimized).
        /// </summary>
        public static void Start(object sender, StartupNextInstanceEventArgs e)
        {
            e.BringToForeground = false;
            ProcessNewSnip.HandleAction();
        }
    }
}
