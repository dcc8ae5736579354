/*
 * Checks for, starts, stops and restarts Windows services by service name through
 * ServiceController. Each start, stop or restart opens its own controller, disposes it afterwards
 * and waits up to the given timeout for the target status. Every exception is swallowed, whether
 * from a missing service, a disallowed state change or a timeout. The caller receives no result
 * and must query the service again to learn whether the call worked.
 */
using System;
using System.Windows.Forms;

namespace Free_Screenshot_Tool.Classes
{
    using System;
    using System.ServiceProcess;

    public static class WindowsServices
    {
        public static bool DoesServiceExist(string serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            // Compares against ServiceName, not the display name, with case-sensitive equality.
            var service = Array.Find(services, serviceController => serviceController.ServiceName == serviceName);
            return service != null;
        }

        public static void StartService(string serviceName, int timeoutMilliseconds)
        {
            // The using statement's body is the try/catch, so the controller is disposed even
            // after a swallowed exception.
            using (ServiceController service = new ServiceController(serviceName))
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Start();
                // Throws System.ServiceProcess.TimeoutException if Running isn't reached in time;
                // the catch below discards it.
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch
            {
            }
        }

        public static void StopService(string serviceName, int timeoutMilliseconds)
        {
            using (ServiceController service = new ServiceController(serviceName))
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
            }
            catch
            {
            }
        }

        public static void RestartService(string serviceName, int timeoutMilliseconds)
        {
            using (ServiceController service = new ServiceController(serviceName))
            try
            {
                // Both phases share one timeout budget, measured in TickCount milliseconds.
                int millisec1 = Environment.TickCount;
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

                // count the rest of the timeout
                int millisec2 = Environment.TickCount;
                // For example, a 10000 ms budget with a stop that took 3000 ms leaves 7000 ms for
                // the start.
                timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (millisec2 - millisec1));

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch
            {
            }
        }
    }

}
