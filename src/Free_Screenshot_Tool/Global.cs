/*
 * Starts the program as a single-instance Windows Forms application: Main sets up rendering
 * defaults and first-chance exception logging, then runs the nested App, whose framework shows the
 * StartUp splash screen and makes a hidden TrayForm the main form. A later launch does not start a
 * second app; the framework raises StartupNextInstance in the running one, which passes it on to
 * SingleActivator.Start.
 */
using System;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using NLog;

namespace Free_Screenshot_Tool
{
    class Global
    {

        private class App : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
        {
            public App()
            {
                try
                {
                    // With single-instance mode on, the framework routes later launches to the
                    // running process instead of starting new ones.
                    IsSingleInstance = true;
                    EnableVisualStyles = true;
                    ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
                    StartupNextInstance += SIApp_StartupNextInstance;
                }

                catch (Exception)
                {

                }
            }

            /// <summary>
            /// The hidden tray form is the main form, so the AfterMainFormCloses shutdown applies when
            /// it closes.
            /// </summary>
            protected override void OnCreateMainForm()
            {
                MainForm = new TrayForm();
            }

            /// <summary>
            /// The framework shows this splash screen while startup continues and the main form is
            /// created.
            /// </summary>
            protected override void OnCreateSplashScreen()
            {
                SplashScreen = new StartUp();
            }

            /// <summary>
            /// Runs inside the first instance whenever another launch is attempted, passing the
            /// event arguments through unchanged.
            /// </summary>
            protected void SIApp_StartupNextInstance(object sender, Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs eventArgs)
            {
                SingleActivator.SingleActivator.Start(sender, eventArgs);
            }
        }

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        private static Logger logger = LogManager.GetCurrentClassLogger();

        [STAThread]
        private static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles(); //Better drawing support
                Application.SetCompatibleTextRenderingDefault(false); //Better font rendering support
                // Registered before app.Run, so exceptions thrown during startup are also logged,
                // including ones that are later caught; those whose stack trace contains
                // "<Invoke>" are skipped.
                AppDomain.CurrentDomain.FirstChanceException += (object sender, System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs eventArgs) =>
                {
                    if (!eventArgs.Exception.StackTrace.Contains("<Invoke>"))
                    {

                        logger.Warn(eventArgs.Exception, "First Chance Exception! " + eventArgs.Exception.ToString());
                    }
                };
            }
            catch
            {
                throw;
            }

            try
            {
                var app = new App();
                // Blocks until the tray form closes, then the process ends.
                app.Run(args);
            }
            catch
            {
                throw;
            }
        }
    }
}
