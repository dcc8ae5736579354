/*
 * Lets the user view and edit upload destination settings and writes each edit straight back to
 * Module.Settings, calling Save after most changes. Upload_Load sets loading, fills the controls
 * through loadSettings so their guarded change handlers skip saving, opens the Settings page,
 * clears loading and then calls activate, which can switch to the Cloud page and a provider
 * sub-tab chosen by the constructor argument. A row of tool strip buttons switches the tab-less
 * page control. Each of those buttons records the chosen page in uploaders_active, highlights
 * itself and, when analytics sending is on, sends a usage event built with the machine key. Other
 * handlers log in to the cloud account, create an S3 bucket asynchronously and pick a parameters
 * file for web requests.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using Free_Screenshot_Tool.Bin;
using Google.Apis.Drive.v3;
using GoogleMeasurementProtocol;
using INIFileParser;
using JCS;
using QRCoder;

namespace Free_Screenshot_Tool.Classes.Settings
{
    public partial class Upload : UserControl
    {
        #region Variables

        /// <summary>
        /// While loading is true the change handlers that check it return early, so filling the
        /// controls from saved settings neither writes those values back nor sends usage events.
        /// </summary>
        bool loading = false,
             loggedIn = false,
             dropboxUpload = false,
             googledriveUpload = false,
             s3Upload = false,
             ftpUpload = false,
             webrequestUpload = false;

        Activatar.ProductLicense license;
        /// <summary>
        /// Defaults to none, which matches no branch in activate, so a control built with none
        /// stays on the Settings page opened during load.
        /// </summary>
        int sub_activate_tab = (int)Module.Enumerations.activate_sub_tab.none;
        /// <summary>
        /// Stores the sub-tab request before InitializeComponent builds the controls. Nothing acts
        /// on it until Upload_Load calls activate, and activate is only called there, so changing
        /// the field after load has no effect.
        /// </summary>
        public Upload(Activatar.ProductLicense lic, int _sub_activate_tab)
        {
            license = lic;
            sub_activate_tab = _sub_activate_tab;
            InitializeComponent();
        }

        /// <summary>
        /// Filled from uploaders_saveAs in loadSettings, and empty until the control loads.
        /// </summary>
        private string saveAs = "";
        private bool imgHostrUpload = true;
        private string ftpAddress = "";
        private string ftpUsername = "";
        private string ftpPassword = "";
        private string ftpFinalUrl = "";
        #endregion

        #region Controls

        /// <summary>
        /// Designer-created controls. The handlers below work on the named text boxes, toggles and
        /// buttons, the toolStripButton row, the two tab controls, panel31, panel61 and the status
        /// labels.
        /// </summary>
        private IContainer components;
        private Panel panel4;
        private Label label2;
        private Label label1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Button btnAccountLogin;
        private Button btnAccountCreate;
        private TextBox txtAccountEmail;
        /// <summary>
        /// activate selects this strip's tabs by index 1 to 6 for the Dropbox, Google Drive, S3,
        /// FTP, post request and Imgur requests, so reordering its tabs changes which page a
        /// sub-tab request opens.
        /// </summary>
        private Messir.Windows.Forms.TabStrip tabStrip2;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton6;
        /// <summary>
        /// Each page button switches this control to one page: toolStripButton5 to tabPage7, 9 to
        /// tabPage5, 8 to tabPage6, 7 to tabPage2, 6 to tabPage3 and 4 to tabPage4.
        /// </summary>
        private TablessControl tablessControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private Label label4;
        private Panel panel15;
        private Label label5;
        private Panel panel16;
        private TextBox txtAccountPassword;
        private Panel panel13;
        private Panel panel14;
        private Panel panel17;
        private Panel panel18;
        private Panel panel7;
        private Panel panel8;
        private Label label3;
        private Panel panel9;
        private Panel panel10;
        private Panel panel11;
        private Label label6;
        private Panel panel12;
        private TextBox txtDropboxFolder;
        private Panel panel19;
        private Label label7;
        private Panel panel20;
        private TextBox txtDropboxAccessToken;
        private Panel panel21;
        private Panel panel22;
        private Label label8;
        private Panel panel25;
        private Label label9;
        private Panel panel26;
        private TextBox txtGoogleDriveAPIKey;
        private Panel panel27;
        private Label label10;
        private Panel panel28;
        private TextBox txtGoogleDriveEmail;
        private Panel panel29;
        private Label label12;
        private Panel panel30;
        private TextBox txtGoogleDriveFolder;
        private Panel panel23;
        private Label label11;
        private Panel panel24;
        private TextBox txtGoogleDriveClientSecret;
        private Button btnGoogleDriveSelectFile;
        private Label label16;
        private Panel panel31;
        private Panel panel32;
        private Panel panel35;
        private Label label13;
        private Panel panel36;
        private TextBox txtS3Bucket;
        private Panel panel37;
        private Label label15;
        private Panel panel38;
        private TextBox txtS3SecretKey;
        private Panel panel39;
        private Panel panel40;
        private Label label17;
        private Panel panel41;
        private Label label18;
        private Panel panel42;
        private TextBox txtS3AccessKey;
        private Panel panel43;
        private Label label19;
        private Panel panel44;
        private TextBox txtS3ProfileName;
        private Label label20;
        private Panel panel45;
        private Panel panel46;
        private Panel panel47;
        private Label label21;
        private Panel panel48;
        private TextBox ftpTxtFinalUrl;
        private Panel panel49;
        private Label label22;
        private Panel panel50;
        private TextBox ftpTxtPassword;
        private Panel panel51;
        private Panel panel52;
        private Label label23;
        private Panel panel53;
        private Label label24;
        private Panel panel54;
        private TextBox ftpTxtUsername;
        private Panel panel55;
        private Label label25;
        private Panel panel56;
        private TextBox ftpTxtAddress;
        private Label label26;
        private Label label14;
        private Panel panel57;
        private Panel panel58;
        private Panel panel59;
        private Label label27;
        private Label label28;
        private Panel panel60;
        private TextBox txtWebRequestFinalUrl;
        private Panel panel63;
        private Panel panel64;
        private Label label30;
        private Panel panel65;
        private Label label31;
        private Panel panel66;
        private TextBox txtWebRequestPostName;
        private Panel panel67;
        private Label label32;
        private Label label33;
        private Panel panel68;
        private TextBox txtWebRequestAddress;
        private Label lblAccountStatus;
        private Label lblAccountNotice;
        /// <summary>
        /// Toggle switches whose CheckedChanged handlers write the matching upload flag.
        /// loadSettings assigns each one's Checked value while loading is true.
        /// </summary>
        private ToggleSwitch chkDropboxUpload;
        private ToggleSwitch chkGoogleDriveUpload;
        private ToggleSwitch chkS3Upload;
        private Button btnCreateBucket;
        private ToggleSwitch ftpChkUploadToFTP;
        private ToggleSwitch chkUploadWebRequest;
        private Button button2;
        private Label label29;
        private Button button1;
        private Label label34;
        private Panel panel61;
        private Button btnSelectAdditionalParamsFile;
        private TextBox txtAdditionalParamsFileAddress;
        private Label label35;
        private Panel panel62;
        private Label label36;
        private Label label37;
        private ToggleSwitch toggleSwitch1;
        private ToolStripButton toolStripButton10;
        private TabPage tabPage7;
        private Panel panel69;
        private ToggleSwitch chkImgurUpload;
        private Panel panel70;
        private Label label38;
        private Panel panel75;
        private Label label40;
        private Panel panel76;
        private TextBox txtImgurApplicationID;
        private Panel panel71;
        private Button button3;
        private Label label39;
        private Panel panel72;
        private Panel panel73;
        private Label label41;
        private Panel panel74;
        private TextBox txtImgurClientSecret;
        private Panel panel5;
        private Button button4;
        private Label label42;
        private Panel panel6;
        /// <summary>
        /// Reports the progress of btnCreateBucket_Click: Creating bucket..., then Created! or
        /// Error!.
        /// </summary>
        private Label lblCreateBucketStatus;

        #endregion

        /// <summary>
        /// Filling the controls from saved settings happens inside the loading window, so their
        /// change handlers skip saving.
        /// </summary>
        private void Upload_Load(object sender, EventArgs e)
        {
            loading = true;

            loadSettings();

            // This opens the Settings page on every load. That handler does not check loading, so
            // it saves uploaders_active as settings and may send a "Settings" event each time the
            // panel opens.
            toolStripButton8_Click(null,null);

            // Cleared before activate, so any Cloud page switch that activate performs is saved to
            // uploaders_active and can send its analytics events.
            loading = false;
            // Runs last, so a requested provider sub-tab replaces the Settings page just opened.
            // With sub_activate_tab at none it changes nothing.
            activate();
        }

        #region Util

        /// <summary>
        /// Copies every uploader setting into its control. It must run while loading is true,
        /// because each assignment to Checked or Text raises that control's change handler.
        /// </summary>
        private void loadSettings()
        {
            // Moves panel31 under the tool strip button that matches the stored save mode, copying
            // that button's width and position. If the value matches none of the three strings,
            // the panel keeps its designer placement. btnAccountLogin_Click repeats the same three
            // checks after a successful login.
            if (Module.Settings.uploaders_saveAs == "textscreenshot")
            {
                panel31.Width = toolStripButton1.Width;
                panel31.Top = toolStripButton1.Bounds.Top;
                panel31.Left = toolStripButton1.Bounds.Left;
            }
            if (Module.Settings.uploaders_saveAs == "textscreenshotshare")
            {
                panel31.Width = toolStripButton2.Width;
                panel31.Top = toolStripButton2.Bounds.Top;
                panel31.Left = toolStripButton2.Bounds.Left;
            }
            if (Module.Settings.uploaders_saveAs == "allscreenshots")
            {
                panel31.Width = toolStripButton3.Width;
                panel31.Top = toolStripButton3.Bounds.Top;
                panel31.Left = toolStripButton3.Bounds.Left;
            }

            // Keeps the raw mode string in the field. panel31 has already been placed from the
            // same setting above.
            saveAs = Module.Settings.uploaders_saveAs;

            // IsLoggedIn is read into loggedIn while the login button is disabled, and the button
            // is enabled again whatever the result.
            btnAccountLogin.Enabled = false;
            loggedIn = Module.UploaderProviders.IsLoggedIn;

            btnAccountLogin.Enabled = true;



            //Dropbox
            dropboxUpload = Module.Settings.dropboxUpload;
            // Checked is assigned after the field, so both hold the stored flag. The
            // CheckedChanged handler returns early because loading is true; the other provider
            // toggles below follow the same order.
            chkDropboxUpload.Checked = dropboxUpload;
            txtDropboxFolder.Text = Module.Settings.dropboxUploadFolder;
            //Google Drive
            googledriveUpload = Module.Settings.googleDriveUpload;
            chkGoogleDriveUpload.Checked = googledriveUpload;
            txtGoogleDriveFolder.Text = Module.Settings.googleDriveUploadFolder;
            // The stored secret is wrapped in a NetworkCredential and read back through its
            // Password property, which hands it to the text box as a plain string. The FTP
            // password below is loaded the same way.
            txtGoogleDriveClientSecret.Text = new System.Net.NetworkCredential(string.Empty, Module.Settings.googleDrive_secret).Password;
            //S3
            s3Upload = Module.Settings.s3Upload;
            chkS3Upload.Checked = s3Upload;
            txtS3AccessKey.Text = Module.Settings.s3_access;
            // The access key, secret key and bucket boxes are filled, but the profile name box is
            // not. btnCreateBucket_Click reads s3_profile and s3_region straight from settings.
            txtS3SecretKey.Text = Module.Settings.s3_secret;
            txtS3Bucket.Text = Module.Settings.s3_bucket;
            //Ftp
            ftpUpload = Module.Settings.ftpUpload;
            ftpChkUploadToFTP.Checked = ftpUpload;
            ftpTxtAddress.Text = Module.Settings.ftpAddress;
            ftpTxtUsername.Text = Module.Settings.ftpUsername;
            ftpTxtPassword.Text = new System.Net.NetworkCredential(string.Empty, Module.Settings.ftpPassword).Password;
            // Each FTP text handler checks loading, so these four assignments do not write the
            // same values back.
            ftpTxtFinalUrl.Text = Module.Settings.ftpCopyUrl;
            //Post Request
            webrequestUpload = Module.Settings.webRequestUpload;
            chkUploadWebRequest.Checked = webrequestUpload;
            txtWebRequestAddress.Text = Module.Settings.webRequestAddress;
            txtWebRequestPostName.Text = Module.Settings.webRequestPostName;
            txtWebRequestFinalUrl.Text = Module.Settings.webRequestCopyUrl;

            // The parameters-file panel is only visible when additional parameters are turned on.
            // Setting toggleSwitch1 also raises its handler, which does not check loading and sets
            // the same visibility again.
            panel61.Visible = Module.Settings.webRequestUseAdditionalParameters;
            toggleSwitch1.Checked = Module.Settings.webRequestUseAdditionalParameters;
            // Filled even while the panel is hidden, so the stored path is shown again when
            // additional parameters are turned on.
            txtAdditionalParamsFileAddress.Text = Module.Settings.webRequestAdditionalParametersPath;

            //Imgur
            chkImgurUpload.Checked = Module.Settings.imgurUpload;
            // The Imgur ID and secret handlers check loading, so filling these boxes does not
            // rewrite imgurApplicationID or imgurClientSecret.
            txtImgurApplicationID.Text = Module.Settings.imgurApplicationID;
            txtImgurClientSecret.Text = Module.Settings.imgurClientSecret;
        }

        #endregion


        /// <summary>
        /// Opens the Cloud page (tabPage7). Like the other five page buttons, it saves the page
        /// choice first. It then repaints all six buttons so only its own shows the teal icon and
        /// blue text, switches pages and finally sends an analytics event if allowed. activate
        /// calls it with null arguments.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Module.Settings.uploaders_active = Module.Enumerations.uploaders_active.cloud;
            Module.Settings.Save();

            // Every button's image and colour is set explicitly rather than only resetting the
            // previously selected one, so the row is right whatever page was active before.
            toolStripButton5.Image = Free_Screenshot_Tool.Properties.Resources.cloud_teal;
            toolStripButton5.ForeColor = Color.FromArgb(30, 139, 232);

            toolStripButton9.Image = Free_Screenshot_Tool.Properties.Resources.links_white;
            toolStripButton9.ForeColor = Color.White;

            toolStripButton8.Image = Free_Screenshot_Tool.Properties.Resources.cog_white;
            toolStripButton8.ForeColor = Color.White;

            toolStripButton7.Image = Free_Screenshot_Tool.Properties.Resources.clock_white;
            toolStripButton7.ForeColor = Color.White;

            toolStripButton6.Image = Free_Screenshot_Tool.Properties.Resources.analytics_white;
            toolStripButton6.ForeColor = Color.White;

            toolStripButton4.Image = Free_Screenshot_Tool.Properties.Resources.history_white2;
            toolStripButton4.ForeColor = Color.White;

            tablessControl1.SelectedTab = tabPage7;

            // Also runs button2's handler, so opening this page with analytics on sends a
            // SupportMe event before the Cloud event.
            button2_Click(null, null);

            // When analytics sending is off, the method ends here, after the page change and the
            // save have already happened.
            if (Module.Settings.googleAnalytics_send == false) return;

            // The event is built from the tracking ID, the machine key and a page label. Every
            // page button uses this same three-argument form with its own label.
            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "Cloud");
            events.Send();
        }

        /// <summary>
        /// Opens the Links page (tabPage5) with the same save, highlight, switch and event steps,
        /// labelled Links.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            Module.Settings.uploaders_active = Module.Enumerations.uploaders_active.links;
            Module.Settings.Save();

            toolStripButton5.Image = Free_Screenshot_Tool.Properties.Resources.cloud_white;
            toolStripButton5.ForeColor = Color.White;

            toolStripButton9.Image = Free_Screenshot_Tool.Properties.Resources.links_teal;
            toolStripButton9.ForeColor = Color.FromArgb(30, 139, 232);

            toolStripButton8.Image = Free_Screenshot_Tool.Properties.Resources.cog_white;
            toolStripButton8.ForeColor = Color.White;

            toolStripButton7.Image = Free_Screenshot_Tool.Properties.Resources.clock_white;
            toolStripButton7.ForeColor = Color.White;

            toolStripButton6.Image = Free_Screenshot_Tool.Properties.Resources.analytics_white;
            toolStripButton6.ForeColor = Color.White;

            toolStripButton4.Image = Free_Screenshot_Tool.Properties.Resources.history_white2;
            toolStripButton4.ForeColor = Color.White;

            tablessControl1.SelectedTab = tabPage5;

            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "Links");
            events.Send();
        }

        /// <summary>
        /// Opens the Settings page (tabPage6). Upload_Load calls it with null arguments, which it
        /// never reads.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            Module.Settings.uploaders_active = Module.Enumerations.uploaders_active.settings;
            Module.Settings.Save();

            toolStripButton5.Image = Free_Screenshot_Tool.Properties.Resources.cloud_white;
            toolStripButton5.ForeColor = Color.White;

            toolStripButton9.Image = Free_Screenshot_Tool.Properties.Resources.links_white;
            toolStripButton9.ForeColor = Color.White;

            toolStripButton8.Image = Free_Screenshot_Tool.Properties.Resources.cog_teal;
            toolStripButton8.ForeColor = Color.FromArgb(30, 139, 232);

            toolStripButton7.Image = Free_Screenshot_Tool.Properties.Resources.clock_white;
            toolStripButton7.ForeColor = Color.White;

            toolStripButton6.Image = Free_Screenshot_Tool.Properties.Resources.analytics_white;
            toolStripButton6.ForeColor = Color.White;

            toolStripButton4.Image = Free_Screenshot_Tool.Properties.Resources.history_white2;
            toolStripButton4.ForeColor = Color.White;

            tablessControl1.SelectedTab = tabPage6;

            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "Settings");
            events.Send();
        }

        /// <summary>
        /// Opens the History page (tabPage2), recording uploaders_active.history and sending a
        /// History event.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            Module.Settings.uploaders_active = Module.Enumerations.uploaders_active.history;
            Module.Settings.Save();

            toolStripButton5.Image = Free_Screenshot_Tool.Properties.Resources.cloud_white;
            toolStripButton5.ForeColor = Color.White;

            toolStripButton9.Image = Free_Screenshot_Tool.Properties.Resources.links_white;
            toolStripButton9.ForeColor = Color.White;

            toolStripButton8.Image = Free_Screenshot_Tool.Properties.Resources.cog_white;
            toolStripButton8.ForeColor = Color.White;

            toolStripButton7.Image = Free_Screenshot_Tool.Properties.Resources.clock_teal;
            toolStripButton7.ForeColor = Color.FromArgb(30, 139, 232);

            toolStripButton6.Image = Free_Screenshot_Tool.Properties.Resources.analytics_white;
            toolStripButton6.ForeColor = Color.White;

            toolStripButton4.Image = Free_Screenshot_Tool.Properties.Resources.history_white2;
            toolStripButton4.ForeColor = Color.White;

            tablessControl1.SelectedTab = tabPage2;

            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "History");
            events.Send();
        }

        /// <summary>
        /// Opens the Analytics page (tabPage3), recording uploaders_active.analytics and sending an
        /// Analytics event.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            Module.Settings.uploaders_active = Module.Enumerations.uploaders_active.analytics;
            Module.Settings.Save();

            toolStripButton5.Image = Free_Screenshot_Tool.Properties.Resources.cloud_white;
            toolStripButton5.ForeColor = Color.White;

            toolStripButton9.Image = Free_Screenshot_Tool.Properties.Resources.links_white;
            toolStripButton9.ForeColor = Color.White;

            toolStripButton8.Image = Free_Screenshot_Tool.Properties.Resources.cog_white;
            toolStripButton8.ForeColor = Color.White;

            toolStripButton7.Image = Free_Screenshot_Tool.Properties.Resources.clock_white;
            toolStripButton7.ForeColor = Color.White;

            toolStripButton6.Image = Free_Screenshot_Tool.Properties.Resources.analytics_teal;
            toolStripButton6.ForeColor = Color.FromArgb(30, 139, 232);

            toolStripButton4.Image = Free_Screenshot_Tool.Properties.Resources.history_white2;
            toolStripButton4.ForeColor = Color.White;

            tablessControl1.SelectedTab = tabPage3;

            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "Analytics");
            events.Send();
        }

        /// <summary>
        /// Opens the Support page (tabPage4) and sends a Support event. Its highlight uses the
        /// history_teal2 image, while the other handlers set history_white2 on this button.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            Module.Settings.uploaders_active = Module.Enumerations.uploaders_active.support;
            Module.Settings.Save();

            toolStripButton5.Image = Free_Screenshot_Tool.Properties.Resources.cloud_white;
            toolStripButton5.ForeColor = Color.White;

            toolStripButton9.Image = Free_Screenshot_Tool.Properties.Resources.links_white;
            toolStripButton9.ForeColor = Color.White;

            toolStripButton8.Image = Free_Screenshot_Tool.Properties.Resources.cog_white;
            toolStripButton8.ForeColor = Color.White;

            toolStripButton7.Image = Free_Screenshot_Tool.Properties.Resources.clock_white;
            toolStripButton7.ForeColor = Color.White;

            toolStripButton6.Image = Free_Screenshot_Tool.Properties.Resources.analytics_white;
            toolStripButton6.ForeColor = Color.White;

            toolStripButton4.Image = Free_Screenshot_Tool.Properties.Resources.history_teal2;
            toolStripButton4.ForeColor = Color.FromArgb(30, 139, 232);

            tablessControl1.SelectedTab = tabPage4;

            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "Support");
            events.Send();
        }

        /// <summary>
        /// Checks that both boxes are non-empty, then asks AccountMemberLogin for a status and
        /// reports it in lblAccountStatus, green on success and red on failure. Whitespace-only
        /// input passes these checks because IsNullOrEmpty does not trim.
        /// </summary>
        private void btnAccountLogin_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtAccountEmail.Text) == true)
            {
                lblAccountStatus.Text = "Please add your email address.";
                lblAccountStatus.ForeColor = Color.FromArgb(244, 67, 54);
                return;
            }

            if (String.IsNullOrEmpty(txtAccountPassword.Text) == true)
            {
                lblAccountStatus.Text = "Please add your password.";
                lblAccountStatus.ForeColor = Color.FromArgb(244, 67, 54);
                return;
            }

            // The login call is made synchronously from the click handler, so the panel waits on
            // the UI thread until a status comes back.
            var status = Module.UploaderProviders.AccountMemberLogin(txtAccountEmail.Text, txtAccountPassword.Text, false);

            // On success, loggedIn is set and panel31 is placed under the button for the saved
            // mode, the same placement that loadSettings does.
            if(status == Module.Enumerations.uploaders_accounts_status.loggedin)
            {
                lblAccountStatus.Text = "You are now connected to Cloud Account.";
                lblAccountStatus.ForeColor = Color.FromArgb(76, 175, 80);
                loggedIn = true;

                if (Module.Settings.uploaders_saveAs == "textscreenshot")
                {
                    panel31.Width = toolStripButton1.Width;
                    panel31.Top = toolStripButton1.Bounds.Top;
                    panel31.Left = toolStripButton1.Bounds.Left;
                }
                if (Module.Settings.uploaders_saveAs == "textscreenshotshare")
                {
                    panel31.Width = toolStripButton2.Width;
                    panel31.Top = toolStripButton2.Bounds.Top;
                    panel31.Left = toolStripButton2.Bounds.Left;
                }
                if (Module.Settings.uploaders_saveAs == "allscreenshots")
                {
                    panel31.Width = toolStripButton3.Width;
                    panel31.Top = toolStripButton3.Bounds.Top;
                    panel31.Left = toolStripButton3.Bounds.Left;
                }
            }

            // loginfail and connectionerror each show a red message. A status other than the three
            // checked here leaves the label as it was.
            if(status == Module.Enumerations.uploaders_accounts_status.loginfail)
            {
                lblAccountStatus.Text = "Login is fail. Please check account informations.";
                lblAccountStatus.ForeColor = Color.FromArgb(244, 67, 54);
                return;
            }

            if (status == Module.Enumerations.uploaders_accounts_status.connectionerror)
            {
                lblAccountStatus.Text = "Connection error.";
                lblAccountStatus.ForeColor = Color.FromArgb(244, 67, 54);
                return;
            }
        }

        private void btnAccountCreate_Click(object sender, EventArgs e)
        {
            // Opens the new-account page, whose address is built by appending the
            // webSite_createNew path to WebURL.
            Module.Custom.LaunchUrl(Bin.Config.WebURL + Module.Strings.webSite_createNew);
        }

        /// <summary>
        /// Writes the toggle state to dropboxUpload and saves it. The analytics event carries the
        /// new state as text: turning the toggle on sends label Dropbox with value True, since
        /// bool.ToString gives True or False. The Google Drive, S3, FTP and web request toggles
        /// follow the same steps with their own labels.
        /// </summary>
        private void chkDropboxUpload_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the save and the event while loadSettings is assigning the stored value.
            if (loading == true) return;

            if (chkDropboxUpload.Checked)
                dropboxUpload = true;
            else
                dropboxUpload = false;

            Module.Settings.dropboxUpload = dropboxUpload;
            Module.Settings.Save();

            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "Dropbox",
                dropboxUpload.ToString());
            events.Send();
        }

        /// <summary>
        /// Saves the access token on every keystroke. Unlike the other text handlers it has no
        /// loading check, and loadSettings never fills this box.
        /// </summary>
        private void txtDropboxAccessToken_TextChanged(object sender, EventArgs e)
        {
            Module.Settings.dropboxAccessToken = txtDropboxAccessToken.Text;
            Module.Settings.Save();
        }

        /// <summary>
        /// Saves the folder on each keystroke, so typing a ten-character folder name runs Save ten
        /// times. The loading check stops the load from writing the same value back.
        /// </summary>
        private void txtDropboxFolder_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.dropboxUploadFolder = txtDropboxFolder.Text;
            Module.Settings.Save();
        }

        /// <summary>
        /// Same steps as the Dropbox toggle, writing googleDriveUpload and labelled GoogleDrive.
        /// </summary>
        private void chkGoogleDriveUpload_CheckedChanged(object sender, EventArgs e)
        {
            if (loading == true) return;

            if (chkGoogleDriveUpload.Checked)
                googledriveUpload = true;
            else
                googledriveUpload = false;

            Module.Settings.googleDriveUpload = googledriveUpload;
            Module.Settings.Save();

            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "GoogleDrive",
                googledriveUpload.ToString());
            events.Send();
        }

        private void txtGoogleDriveEmail_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtGoogleDriveAPIKey_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the stored Google Drive client and secret, sets googleDrive_useToken to the
        /// string "0" and calls MustRestart. The button is disabled first, and nothing in this
        /// control enables it again.
        /// </summary>
        private void btnGoogleDriveSelectFile_Click(object sender, EventArgs e)
        {
            btnGoogleDriveSelectFile.Enabled = false;
            Module.Settings.googleDrive_client = "";
            Module.Settings.googleDrive_secret = "";
            Module.Settings.googleDrive_useToken = "0";
            Module.Settings.MustRestart();
        }

        private void txtGoogleDriveClientSecret_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Saves the Google Drive folder on each keystroke, guarded by loading like the Dropbox
        /// folder box.
        /// </summary>
        private void txtGoogleDriveFolder_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.googleDriveUploadFolder = txtGoogleDriveFolder.Text;
            Module.Settings.Save();
        }

       
        

        /// <summary>
        /// Creates an S3 bucket through Module.S3.CreateBucket, using the stored settings rather
        /// than the text boxes; those boxes save on every change, so they normally match. The
        /// button is disabled while the call is awaited, so further clicks are ignored. It stays
        /// disabled after success and is enabled again only on failure.
        /// </summary>
        private async void btnCreateBucket_Click(object sender, EventArgs e)
        {
            btnCreateBucket.Enabled = false;
            lblCreateBucketStatus.Text = "Creating bucket...";
            // The last argument joins the stored bucket name, the enum name grUnique lowered to
            // grunique, and the machine key. With bucket shots and key abc123 it becomes
            // shotsgruniqueabc123. The plain bucket name is passed as the argument before it.
            var result = await Module.S3.CreateBucket(Module.Settings.s3_secret,
                                                               Module.Settings.s3_access,
                                                               Module.Settings.s3_profile,
                                                               Module.Settings.s3_region,
                                                               Module.Settings.s3_bucket, 
                                                               Module.Settings.s3_bucket + 
                                                               Module.Enumerations.machineGuidType.grUnique.ToString().ToLower() +
                                                               Module.Custom.MachineKey);

            // After the await, the continuation resumes on the UI thread's context captured at the
            // click, so the button and label can be updated directly.
            if(result == true)
            {
                lblCreateBucketStatus.Text = "Created!";
            }
            else
            {
                btnCreateBucket.Enabled = true;
                lblCreateBucketStatus.Text = "Error!";
            }


        }

        /// <summary>
        /// Same steps as the Dropbox toggle, writing s3Upload and labelled Amazon.
        /// </summary>
        private void chkS3Upload_CheckedChanged(object sender, EventArgs e)
        {
            if (loading == true) return;

            if (chkS3Upload.Checked)
                s3Upload = true;
            else
                s3Upload = false;

            Module.Settings.s3Upload = s3Upload;
            Module.Settings.Save();

            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "Amazon",
                s3Upload.ToString());
            events.Send();
        }

        private void txtS3ProfileName_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The access key, secret key and bucket boxes each save their value on every keystroke
        /// once loading is false.
        /// </summary>
        private void txtS3AccessKey_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.s3_access = txtS3AccessKey.Text;
            Module.Settings.Save();
        }

        private void txtS3SecretKey_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.s3_secret = txtS3SecretKey.Text;
            Module.Settings.Save();
        }

        private void txtS3Bucket_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.s3_bucket = txtS3Bucket.Text;
            Module.Settings.Save();
        }

        private void panel51_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Same steps as the Dropbox toggle, writing ftpUpload and labelled Ftp.
        /// </summary>
        private void ftpChkUploadToFTP_CheckedChanged(object sender, EventArgs e)
        {
            if (loading == true) return;

            if (ftpChkUploadToFTP.Checked)
                ftpUpload = true;
            else
                ftpUpload = false;

            Module.Settings.ftpUpload = ftpUpload;
            Module.Settings.Save();

            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "Ftp", ftpUpload.ToString());
            events.Send();
        }

        /// <summary>
        /// The FTP handlers read the text through sender, so each must stay wired to a TextBox.
        /// Wiring one to another control type would make the cast throw.
        /// </summary>
        private void ftpTxtAddress_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.ftpAddress =  ((TextBox) sender).Text;
            Module.Settings.Save();
        }

        private void ftpTxtUsername_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.ftpUsername = ((TextBox) sender).Text;
            Module.Settings.Save();
        }

        private void ftpTxtPassword_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            // Stores the box text as ftpPassword on each keystroke. loadSettings reads it back
            // through a NetworkCredential.
            Module.Settings.ftpPassword = ((TextBox)sender).Text;
            Module.Settings.Save();
        }

        private void ftpTxtFinalUrl_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.ftpCopyUrl = ((TextBox)sender).Text;
            Module.Settings.Save();
        }

        /// <summary>
        /// Same steps as the Dropbox toggle, writing webRequestUpload and labelled WebRequest.
        /// </summary>
        private void chkUploadWebRequest_CheckedChanged(object sender, EventArgs e)
        {
            if (loading == true) return;

            if (chkUploadWebRequest.Checked)
                webrequestUpload = true;
            else
                webrequestUpload = false;

            Module.Settings.webRequestUpload = webrequestUpload;
            Module.Settings.Save();

            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "WebRequest",
                webrequestUpload.ToString());
            events.Send();
        }

        /// <summary>
        /// The three web request boxes save from sender like the FTP ones, on each change after
        /// loading.
        /// </summary>
        private void txtWebRequestAddress_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.webRequestAddress = ((TextBox) sender).Text;
            Module.Settings.Save();
        }

        private void txtWebRequestPostName_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.webRequestPostName = ((TextBox)sender).Text;
            Module.Settings.Save();
        }

        private void txtWebRequestFinalUrl_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.webRequestCopyUrl = ((TextBox)sender).Text;
            Module.Settings.Save();
        }

        /// <summary>
        /// Only sends a SupportMe analytics event. toolStripButton5_Click also calls it with null
        /// arguments, which it never reads.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "SupportMe");
            events.Send();
        }

        /// <summary>
        /// Acts on the sub-tab passed to the constructor. For each of the six provider values, it
        /// opens the Cloud page through toolStripButton5_Click, selects tab 1 to 6 of tabStrip2 and
        /// returns. For example, imgurDefault opens Cloud and selects Tabs[6]. Any other value,
        /// including none, leaves the current page.
        /// </summary>
        private void activate()
        {
            if (sub_activate_tab == (int)Module.Enumerations.activate_sub_tab.dropbox)
            {
                toolStripButton5_Click(null, null);
                tabStrip2.Tabs[1].Selected = true;
                return;
            }

            if (sub_activate_tab == (int)Module.Enumerations.activate_sub_tab.googleDriveDefault)
            {
                toolStripButton5_Click(null, null);
                tabStrip2.Tabs[2].Selected = true;
                return;
            }

            if (sub_activate_tab == (int)Module.Enumerations.activate_sub_tab.amazonS3Default)
            {
                toolStripButton5_Click(null, null);
                tabStrip2.Tabs[3].Selected = true;
                return;
            }

            if (sub_activate_tab == (int)Module.Enumerations.activate_sub_tab.ftpDefault)
            {
                toolStripButton5_Click(null, null);
                tabStrip2.Tabs[4].Selected = true;
                return;
            }

            if (sub_activate_tab == (int)Module.Enumerations.activate_sub_tab.postRequestDefault)
            {
                toolStripButton5_Click(null, null);
                tabStrip2.Tabs[5].Selected = true;
                return;
            }

            if (sub_activate_tab == (int)Module.Enumerations.activate_sub_tab.imgurDefault)
            {
                toolStripButton5_Click(null, null);
                tabStrip2.Tabs[6].Selected = true;
                return;
            }
        }

        /// <summary>
        /// Sends a BuyProVersion analytics event when allowed and does nothing else.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "BuyProVersion");
            events.Send();
        }

        /// <summary>
        /// Lets the user pick the parameters file. DefaultExt only supplies .ini when a typed name
        /// has no extension, and the dialog still accepts any file. Cancelling leaves both the path
        /// box and the settings unchanged.
        /// </summary>
        private void btnSelectAdditionalParamsFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = ".ini";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The path is saved from the text box right after being written into it, so the
                // box and webRequestAdditionalParametersPath agree.
                txtAdditionalParamsFileAddress.Text = dialog.FileName;



                Module.Settings.webRequestAdditionalParametersPath = txtAdditionalParamsFileAddress.Text;
                Module.Settings.Save();
            }
            // The dialog is disposed on both outcomes once ShowDialog returns.
            dialog.Dispose();
        }

        /// <summary>
        /// Shows or hides the parameters-file panel and sets webRequestUseAdditionalParameters to
        /// match the toggle. It has no loading check and does not call Save itself, so during
        /// loadSettings it only repeats the stored value.
        /// </summary>
        private void toggleSwitch1_CheckedChanged(object sender, EventArgs e)
        {
            if (toggleSwitch1.Checked)
            {
                panel61.Visible = true;
                Module.Settings.webRequestUseAdditionalParameters = true;
            }
            else
            {
                panel61.Visible = false;
                Module.Settings.webRequestUseAdditionalParameters = false;
            }
        }

        /// <summary>
        /// Sends an AdditionalParameters analytics event when allowed.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "AdditionalParameters");
            events.Send();
        }

        /// <summary>
        /// Saves the Imgur application ID on each keystroke after loading.
        /// </summary>
        private void txtImgurApplicationID_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.imgurApplicationID = txtImgurApplicationID.Text;
            Module.Settings.Save();
        }

        /// <summary>
        /// This runs on every change of the Imgur toggle, including the assignment in loadSettings,
        /// because it has no loading check.
        /// </summary>
        private void chkImgurUpload_CheckedChanged(object sender, EventArgs e)
        {
            // Reads Checked through sender, so this handler must be raised by a ToggleSwitch. Any
            // other sender makes the as-cast null, and the property access then throws.
            Module.Settings.imgurUpload = (sender as ToggleSwitch).Checked;
            Module.Settings.Save();

        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends a PremiumID analytics event when allowed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (Module.Settings.googleAnalytics_send == false) return;

            var events = new GaEvent();
            events.Build(Free_Screenshot_Tool.Bin.Config.GA_Tracking_ID, Module.Custom.MachineKey, "PremiumID");
            events.Send();
        }

        /// <summary>
        /// Saves the Imgur client secret on each keystroke after loading.
        /// </summary>
        private void txtImgurClientSecret_TextChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            Module.Settings.imgurClientSecret = txtImgurClientSecret.Text;
            Module.Settings.Save();
        }
    }
}
