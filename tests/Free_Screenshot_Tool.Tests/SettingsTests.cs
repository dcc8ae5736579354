/*
 * The fixture isolates these tests. The constructor records every user-scoped setting, swaps
 * MainForm2.license for a license loaded through ProductLicenseManager, and sets FST_STANDIN_ROOT
 * to a fresh temp folder. Dispose closes any open window, writes the recorded settings back and
 * saves them, restores the license and variable, and deletes the folder. Each test opens the
 * window through Open and reaches controls through private fields. Controls are changed directly
 * so their own handlers run.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Activatar;
using Free_Screenshot_Tool.Classes;
using Free_Screenshot_Tool.Classes.Settings;
using Free_Screenshot_Tool.Properties;
using Xunit;

namespace Free_Screenshot_Tool.Tests
{
    /// <summary>
    /// The settings window's Upload page as the user drives it: the values its handlers save, its
    /// account login and the provider tab it opens on.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Values of the user-scoped settings as they stood before the test, written back and saved
        /// in Dispose.
        /// </summary>
        private readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        private readonly ProductLicense oldLicense = MainForm2.license;
        /// <summary>
        /// The variable's old value may be null; passing null to SetEnvironmentVariable in Dispose
        /// removes the variable again.
        /// </summary>
        private readonly string oldRoot = Environment.GetEnvironmentVariable("FST_STANDIN_ROOT");
        private readonly string work = Path.Combine(Path.GetTempPath(), "fst-settings-" + Guid.NewGuid().ToString("N"));
        private readonly ProductLicense license = new ProductLicenseManager("").LoadLicense("x");
        private frmSettings window;

        public SettingsTests()
        {
            foreach (SettingsProperty property in Settings.Default.Properties)
            {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                    saved[property.Name] = Settings.Default[property.Name];
            }
            MainForm2.license = license;
            Directory.CreateDirectory(work);
            Environment.SetEnvironmentVariable("FST_STANDIN_ROOT", work);
        }

        public void Dispose()
        {
            window?.Dispose();
            foreach (var setting in saved)
                Settings.Default[setting.Key] = setting.Value;
            // Saving after the restore puts back the persisted store as well as the values in
            // memory, since the tests themselves save through the page's handlers.
            Settings.Default.Save();
            MainForm2.license = oldLicense;
            Environment.SetEnvironmentVariable("FST_STANDIN_ROOT", oldRoot);
            Directory.Delete(work, true);
        }

        /// <summary>Opens the settings window as the tray does (on the Upload page) and returns that page.</summary>
        private Upload Open(Module.Enumerations.activate_sub_tab tab)
        {
            // Disposes any window from an earlier Open in the same test, so only one settings
            // window exists at a time.
            window?.Dispose();
            window = new frmSettings(license, 1, (int)tab);
            window.Show();
            // Lets the shown window process its queued messages before its controls are read.
            Application.DoEvents();
            // The Upload page is expected as the first control of the settingsWrap panel.
            return (Upload)Get<Panel>(window, "settingsWrap").Controls[0];
        }

        private static T Get<T>(object owner, string field)
        {
            // GetField here finds only fields declared on the owner's own type.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void ValuesTypedOnThePageAreWhatTheUploadersUse_AndComeBackOnReopen()
        {
            // Each box on the page, the setting its uploader reads, and the value typed into it.
            var typed = new[]
            {
                new[] { "txtWebRequestAddress", "webrequestURL", "http://127.0.0.1/up/" },
                new[] { "txtWebRequestPostName", "webrequestFormName", "shotfield" },
                new[] { "txtWebRequestFinalUrl", "webrequestResponse", "link" },
                new[] { "txtDropboxFolder", "dropboxFolder", "Shots>Page" },
                new[] { "txtS3AccessKey", "s3AccessKey", "access" },
                new[] { "txtS3SecretKey", "s3SecretKey", "secret" },
                new[] { "txtS3Bucket", "s3Bucket", "shots" },
                new[] { "ftpTxtPassword", "ftpKey", "ftp-password" },
                new[] { "txtImgurApplicationID", "imgurApplicationID", "app-id" },
                new[] { "txtImgurClientSecret", "imgurClientSecret", "client-secret" },
            };
            // Every setting is blanked first, so the values asserted later can only have come from
            // typing into the page.
            foreach (string[] box in typed)
                Settings.Default[box[1]] = "";
            Settings.Default.dropboxUpload = false;
            Upload page = Open(Module.Enumerations.activate_sub_tab.none);
            foreach (string[] box in typed)
                Get<TextBox>(page, box[0]).Text = box[2];
            Get<JCS.ToggleSwitch>(page, "chkDropboxUpload").Checked = true;

            // The saved store, as the uploaders read it after a restart.
            Settings.Default.Reload();
            foreach (string[] box in typed)
                Assert.Equal(box[2], Settings.Default[box[1]]);
            Assert.True(Settings.Default.dropboxUpload);

            // Reopening builds a new page, so the filled boxes show that the page loads its values
            // from settings.
            page = Open(Module.Enumerations.activate_sub_tab.none);
            foreach (string[] box in typed)
                Assert.Equal(box[2], Get<TextBox>(page, box[0]).Text);
            Assert.True(Get<JCS.ToggleSwitch>(page, "chkDropboxUpload").Checked);
        }

        [Fact]
        public void Login_AsksForEmailThenPassword_ThenSignsInThroughTheAccountService()
        {
            // The token starts blank, so the checks can tell whether a login stored one.
            Settings.Default.fstToken = "";
            Upload page = Open(Module.Enumerations.activate_sub_tab.none);
            var email = Get<TextBox>(page, "txtAccountEmail");
            var password = Get<TextBox>(page, "txtAccountPassword");
            var status = Get<Label>(page, "lblAccountStatus");
            var login = Get<Button>(page, "btnAccountLogin");
            Color red = Color.FromArgb(244, 67, 54);

            // With no email entered, the status shows a red prompt for it.
            login.PerformClick();
            Assert.Equal("Please add your email address.", status.Text);
            Assert.Equal(red, status.ForeColor);

            email.Text = "me@example.com";
            login.PerformClick();
            Assert.Equal("Please add your password.", status.Text);
            Assert.Equal(red, status.ForeColor);
            // A missing password gives the same red status and stores no token.
            Assert.Equal("", Settings.Default.fstToken);

            password.Text = "secret";
            // With both filled, login succeeds: green status, the email saved and a token stored.
            login.PerformClick();
            Assert.Equal("You are now connected to Cloud Account.", status.Text);
            Assert.Equal(Color.FromArgb(76, 175, 80), status.ForeColor);
            Assert.Equal("me@example.com", Settings.Default.fstEmail);
            Assert.NotEqual("", Settings.Default.fstToken);
        }

        [Fact]
        public void Opens_OnTheProviderTabAsked_ElseOnTheSettingsSection()
        {
            // Opening on the dropbox sub-tab should select tabPage7 and the strip's second tab,
            // whose page is the panel holding the folder box. It should also set uploaders_active
            // to cloud.
            Upload page = Open(Module.Enumerations.activate_sub_tab.dropbox);
            var tabs = Get<Messir.Windows.Forms.TabStrip>(page, "tabStrip2").Tabs;
            Assert.Same(Get<TabPage>(page, "tabPage7"), Get<TablessControl>(page, "tablessControl1").SelectedTab);
            Assert.True(tabs[1].Selected);
            Assert.Same(Get<TextBox>(page, "txtDropboxFolder").Parent, tabs[1].Page);
            Assert.False(tabs[0].Selected);
            Assert.Equal(Module.Enumerations.uploaders_active.cloud, Module.Settings.uploaders_active);

            // With no sub-tab asked for, the page opens on tabPage6 with uploaders_active set to
            // settings.
            page = Open(Module.Enumerations.activate_sub_tab.none);
            Assert.Same(Get<TabPage>(page, "tabPage6"), Get<TablessControl>(page, "tablessControl1").SelectedTab);
            Assert.Equal(Module.Enumerations.uploaders_active.settings, Module.Settings.uploaders_active);
        }
    }
}
