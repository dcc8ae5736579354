/*
 * Sends analytics hits in the background through GoogleMeasurementProtocol, using a factory and
 * client GUID stored in static properties that must be set before anything is sent. Action sends
 * only when main.settings and its general section exist, DISABLE_ALL_TELEMETRY is off and a
 * factory is set. It then queues the send on a task whose errors are swallowed. start sends the
 * given page followed by a startup event.
 */
using GoogleMeasurementProtocol;
using System;
using System.Threading.Tasks;

namespace Free_Screenshot_Tool.Classes
{
    public static class Track
    {
        static GoogleAnalyticsRequestFactory _factory;
        static Guid _clientGuid;
        public static GoogleAnalyticsRequestFactory factory
        {
            get
            {
                return _factory;
            }

            set
            {
                _factory = value;
            }
        }

        public static Guid clientGuid
        {
            get
            {
                return _clientGuid;
            }

            set
            {
                _clientGuid = value;
            }
        }

        public static void Action(Page page)
        {
            if (main.settings != null)
            {
                if (main.settings.general != null)
                {
                    if (!main.settings.general.DISABLE_ALL_TELEMETRY)
                    {
                        if (factory != null)
                        {
                            Track.PageActionHolder task = new PageActionHolder();
                            task.page = page;
                            // Returns at once; the hit is sent later on a thread-pool task.
                            Task.Factory.StartNew(task.Run);
                        }
                    }
                }
            }
        }
        public static void start(Page page)
        {
            Action(page);
            // Spaces become underscores and "_hs" is appended, so "x y" becomes "x_y_hs".
            string version = main.GetApplicationVersion.Replace(' ', '_') + "_hs";
            Action(new Event("ValraNia", $"Startup: {version}"));
        }
        private sealed class PageActionHolder
        {
            public Page page;
            internal void Run()
            {
                try
                {
                    // Reads the factory and GUID when the task runs, creating a fresh client for
                    // each hit; any failure is discarded.
                    page.ApplyClientInfo();
                    MeasurementProtocolClient.SendMeasurement(Track.factory.CreateClient(Track.clientGuid), page);
                }
                catch { }
            }
        }
    }
}
