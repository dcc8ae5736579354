/*
 * Drives the tray form through the program's own start path and checks what it wires up, what a
 * second launch does and how a chosen delay is saved and waited out. The lazy `Ui` control owns a
 * background STA thread that pumps messages until `Ended` is set, and `OnUi` runs every form call
 * on that thread through `Control.Invoke`. `Started` is built once, on first use, and is shared by
 * all three tests, so the forms survive from one test to the next. Snips are counted from the open
 * forms before and after an action, and new ones are closed. The delay setting is saved before
 * each test changes it and is written back afterwards.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Free_Screenshot_Tool.Properties;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

namespace Free_Screenshot_Tool.Tests
{
    // Runs alone: the snips it counts are any open SnippingTool, and it saves settings.
    [CollectionDefinition("Tray", DisableParallelization = true)]
    public class TrayCollection
    {
    }

    // Stops the forms' thread after the last test: while it pumps beside the other tests' forms,
    // Mono's X11 driver now and then loses a size they set.
    public class TrayThreadEnd : IDisposable
    {
        public void Dispose()
        {
            // xUnit disposes the class fixture after the class's last test, so this lets the pump
            // loop in `Ui` exit.
            TrayTests.Ended = true;
        }
    }

    [Collection("Tray")]
    public class TrayTests : IClassFixture<TrayThreadEnd>
    {
        /// <summary>
        /// Volatile so the pump loop on the forms' thread sees the write made by the fixture's
        /// thread instead of a cached false.
        /// </summary>
        internal static volatile bool Ended;

        /// <summary>
        /// Needed because the menu items, the `App` overrides and `MainForm` are all non-public
        /// instance members reached by reflection.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // The forms live on one thread with a message loop, as in the program.
        static readonly Lazy<Control> Ui = new Lazy<Control>(() =>
        {
            Control c = null;
            // The new thread writes `c` and then sets this event, so `ready.Wait()` below
            // guarantees `c` is assigned before it is returned.
            var ready = new ManualResetEventSlim();
            var t = new Thread(() =>
            {
                // With this context in place, code on the forms that awaits resumes on this thread
                // rather than on a pool thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                c = new Control();
                // This forces the handle to exist; `Invoke` needs a created handle to post to, so
                // `OnUi` would fail without it.
                c.CreateControl();
                ready.Set();
                while (!Ended)
                {
                    // `DoEvents` runs the queued messages, among them the calls `Invoke` posts,
                    // and the 10 ms sleep keeps the loop from spinning.
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            });
            t.IsBackground = true;
            // Windows Forms expects an STA thread, and the apartment can only be set before
            // `Start`.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.Wait();
            return c;
        });

        static T OnUi<T>(Func<T> f)
        {
            // `Invoke` blocks the calling test thread until `f` has run on the forms' thread, then
            // returns its result as object, which is cast back to `T`.
            return (T)Ui.Value.Invoke(f);
        }

        // The program's start path: Global's App creates the splash and the main form, and Run shows it.
        static readonly Lazy<Form[]> Started = new Lazy<Form[]>(() => OnUi(() =>
        {
            Type appType = typeof(Global).GetNestedType("App", BindingFlags.NonPublic);
            var app = (WindowsFormsApplicationBase)Activator.CreateInstance(appType);
            appType.GetMethod("OnCreateSplashScreen", Private).Invoke(app, null);
            appType.GetMethod("OnCreateMainForm", Private).Invoke(app, null);
            // `MainForm` is protected on `WindowsFormsApplicationBase`, so it is read by
            // reflection rather than through `app`.
            var main = (Form)typeof(WindowsFormsApplicationBase).GetProperty("MainForm", Private).GetValue(app);
            // `Show` is used instead of `Run`, so no second message loop starts and the forms are
            // pumped by `Ui`'s loop.
            main.Show();
            // Index 0 holds the main form and index 1 the splash; `Tray` and the first test depend
            // on this order.
            return new[] { main, app.SplashScreen };
        }));

        static TrayForm Tray
        {
            get { return (TrayForm)Started.Value[0]; }
        }

        static void Click(string item)
        {
            OnUi(() =>
            {
                ((ToolStripMenuItem)typeof(TrayForm).GetField(item, Private).GetValue(Tray)).PerformClick();
                // The result is a dummy value, because `OnUi` needs a return type.
                return 0;
            });
        }

        static bool Checked(string item)
        {
            return OnUi(() => ((ToolStripMenuItem)typeof(TrayForm).GetField(item, Private).GetValue(Tray)).Checked);
        }

        static Form[] Snips()
        {
            // `ToArray<Form>` gives `Form[]`, so the result can be compared by reference against
            // an earlier snapshot with `Except`.
            return OnUi(() => Application.OpenForms.OfType<SnippingTool>().ToArray<Form>());
        }

        // Waits for a snip that was not open before, then closes the new ones.
        static bool NewSnipWithin(Form[] before, int ms)
        {
            var sw = Stopwatch.StartNew();
            // Polls every 50 ms until a form that is not in `before` appears or `ms` has passed.
            while (!Snips().Except(before).Any() && sw.ElapsedMilliseconds < ms)
                Thread.Sleep(50);
            // The new forms are found again after the loop, so a snip that opens right at the
            // deadline still counts; closing them all keeps it out of the next test's snapshot.
            Form[] added = Snips().Except(before).ToArray();
            OnUi(() =>
            {
                foreach (Form f in added)
                    f.Close();
                return 0;
            });
            return added.Length > 0;
        }

        [Fact]
        public void StartPathBuildsTheTrayAsMainFormAndPointsTheRelaysAtIt()
        {
            Assert.IsType<TrayForm>(Started.Value[0]);
            Assert.IsType<StartUp>(Started.Value[1]);
            // Both relays' static `frm` fields must hold the very tray instance the start path
            // made.
            Assert.Same(Tray, ProcessNewSnip.frm);
            Assert.Same(Tray, ProcessNewStatus.frm);
            Assert.NotNull(ProcessAddFrame.frm);
            Assert.True(OnUi(() => ProcessAddFrame.frm.Visible));
            Assert.NotNull(MainForm2.license);
        }

        [Fact]
        public void SecondLaunchTakesASnipInTheRunningInstance()
        {
            int saved = Settings.Default.delay;
            try
            {
                Click("optionNoDelay");
                Form[] before = Snips();
                // This is an empty command line with `bringToForeground` true; the test expects
                // `Start` to turn it off.
                var args = new StartupNextInstanceEventArgs(new ReadOnlyCollection<string>(new string[0]), true);
                SingleActivator.SingleActivator.Start(null, args);
                Assert.True(NewSnipWithin(before, 10000));
                Assert.False(args.BringToForeground);
            }
            finally
            {
                // The delay is written back and saved because the menu clicks change the stored
                // setting, as the next test's check on `delay` shows.
                Settings.Default.delay = saved;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void TheChosenDelayIsSavedCheckedAndWaitedBeforeTheSnip()
        {
            int saved = Settings.Default.delay;
            try
            {
                Click("option2s");
                Assert.Equal(2, Settings.Default.delay);
                // Exactly one of the six delay items is checked, the third one, matching a delay
                // of 2 seconds.
                Assert.Equal(new[] { false, false, true, false, false, false },
                    new[] { "optionNoDelay", "option1s", "option2s", "option3s", "option4s", "option5s" }.Select(Checked));

                Form[] before = Snips();
                var sw = Stopwatch.StartNew();
                Click("btnTakeSnip");
                Assert.True(NewSnipWithin(before, 10000));
                // The floor of 1900 ms leaves 100 ms of timer slack under the 2 s delay, and the
                // ceiling matches the wait limit.
                Assert.InRange(sw.ElapsedMilliseconds, 1900, 10000);
            }
            finally
            {
                Settings.Default.delay = saved;
                Settings.Default.Save();
            }
        }
    }
}
