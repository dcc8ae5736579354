/*
 * Sets up a hidden tray form. Its constructor forces TLS 1.2, tries to load a product license,
 * builds the controls and opens a GIF form with that license. It then attaches a hotkey handler,
 * subscribes to two static event relays and loads settings. ProcessNewSnip and ProcessNewStatus
 * each hold a form reference and a multicast delegate behind custom add and remove accessors, and
 * ProcessNewSnip.HandleAction raises its event on frm's UI thread.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using Free_Screenshot_Tool;
using GlobalHotKey;
using NLog;
using GoogleMeasurementProtocol;
using System.Net;
using Activatar;

namespace Free_Screenshot_Tool
{
	public partial class TrayForm : Form
	{
		public delegate void NewSnip();
		public delegate void NewStatus(string status, object data);
		public delegate void ProcessParametersDelegate(object sender, string[] args);

        /// <summary>
        /// App_id and App_title are set in the constructor before RSAPublicKey, ID and Title are
        /// read for the license.
        /// </summary>
        private Free_Screenshot_Tool.Classes.Get software_info = new Free_Screenshot_Tool.Classes.Get();
        private string filenameFormat = "";
        private string saveAs = "";
        private string outputFolder = "";
        private string saveAsFolder = "";
        readonly HotKeyManager _hotKeyManager;
        public string[] Args;
		Thread updater;
		ProductLicense license;
		ProductLicenseManager _licenseManager;
		System.Windows.Forms.Timer offerTimer;
		frmCreateGif frmCreateGif;
		bool restoreSnip;
		string fileName;
		string filePath;

		int delay;
		bool loaded;
		bool globalHotkey;
		int keyCombo1;
		int keyCombo2;

		private System.ComponentModel.IContainer components;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem btnTakeSnip;
		private ToolStripMenuItem exitToolStripMenuItem;
		private NotifyIcon trayIcon;
		private ToolStripMenuItem delayToolStripMenuItem;
		private ToolStripMenuItem optionNoDelay;
		private ToolStripMenuItem option1s;
		private ToolStripMenuItem option2s;
		private ToolStripMenuItem option3s;
		private ToolStripMenuItem option4s;
		private ToolStripMenuItem option5s;
		private ToolStripMenuItem updateToolStripMenuItem1;
		private ToolStripMenuItem historyToolStripMenuItem;
		private ToolStripMenuItem goProToolStripMenuItem;
		private ToolStripMenuItem watermarkSnipsToolStripMenuItem;
		private ToolStripMenuItem bulkWatermarkToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem offToolStripMenuItem;
		private ToolStripMenuItem settingsToolStripMenuItem;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem uploadToolStripMenuItem;
		private ToolStripMenuItem imgHostrToolStripMenuItem;
		private ToolStripMenuItem dropboxToolStripMenuItem;
		private ToolStripMenuItem googleDriveToolStripMenuItem;
		private ToolStripMenuItem s3ToolStripMenuItem;
		private ToolStripMenuItem fTPToolStripMenuItem;
		private ToolStripMenuItem webServiceToolStripMenuItem;
		private ToolStripMenuItem loginToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem restoreSizeAndLocationToolStripMenuItem;
		private ToolStripMenuItem lockSnipResizeControlsToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem customWXHToolStripMenuItem;
		private ToolStripMenuItem fullScreenToolStripMenuItem;
		private ToolStripMenuItem captureScrolledAreasToolStripMenuItem;
		private ToolStripMenuItem captureActiveWindowToolStripMenuItem;
		private ToolStripMenuItem imgurToolStripMenuItem;

		public TrayForm()
		{
            // ServicePointManager settings are process-wide, so these apply to every later HTTP
            // request, not only this form's.
            System.Net.ServicePointManager.Expect100Continue = true;
            //Enable TLS 1.2
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            // Any failure here is only written to the console; license then stays null and is
            // passed on as null to frmCreateGif below.
            try
            {
                software_info.App_id = 20;
                software_info.App_title = "FreeScreencapture";

                string RSAPublicKeyDotNet = software_info.RSAPublicKey();
                _licenseManager = new ProductLicenseManager(RSAPublicKeyDotNet);

                // The license name is ID() and Title() concatenated with no separator.
                license = _licenseManager.LoadLicense(software_info.ID().ToString() + software_info.Title());
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }

            InitializeComponent();

			// Zero opacity plus the minimized state keeps this form out of sight while it stays
			// alive.
			this.Opacity = 0;
			this.WindowState = FormWindowState.Minimized;

			this.frmCreateGif = new frmCreateGif(license);
			this.frmCreateGif.Show();

			_hotKeyManager = new HotKeyManager();
			_hotKeyManager.KeyPressed += HotKeyManagerPressed;

			// Subscribed before LoadSettings and shown run, so relayed snips and statuses already
			// reach this form's handlers.
			ProcessNewSnip.OnNewSnip += ProcessNewSnip_OnNewSnip;
			ProcessNewStatus.OnNewStatus += ProcessNewStatus_OnNewStatus;

			LoadSettings();

			shown();
		}

		private static Logger logger = LogManager.GetCurrentClassLogger();
	}

	public static class ProcessNewSnip
	{
	    public static TrayForm frm;
	    /// <summary>
	    /// Backing multicast delegate; its handlers run in the order they were added.
	    /// </summary>
	    static TrayForm.NewSnip OnNewSnipEvent;

	    public static event TrayForm.NewSnip OnNewSnip
	    {
	        add
	        {
	            OnNewSnipEvent = (TrayForm.NewSnip)Delegate.Combine(OnNewSnipEvent, value);
	        }

	        remove
	        {
	            // Removing an absent handler leaves the delegate unchanged; removing the last one
	            // leaves null, which the ?.Invoke below allows for.
	            OnNewSnipEvent = (TrayForm.NewSnip)Delegate.Remove(OnNewSnipEvent, value);
	        }
	    }

	    // Raised from any thread (a later launch); the handlers run on frm's UI thread.
	    public static void HandleAction()
	    {
	        // Returns at once; the new thread does the marshalling, so the caller never waits on
	        // the UI thread.
	        new Thread(ThreadSafe).Start();
	    }

	    static void ThreadSafe()
	    {
	        // While frm is unassigned the call is dropped and no handler runs.
	        if (frm != null)
	        {
	            // Invoke blocks this worker thread until the same method reruns on the UI thread,
	            // where InvokeRequired is false and the event fires.
	            if (frm.InvokeRequired)
	                frm.Invoke(new TrayForm.NewSnip(ThreadSafe));
	            else
	                OnNewSnipEvent?.Invoke();
	        }
	    }
	}

	/// <summary>
	/// Same accessor shape as ProcessNewSnip; handlers receive a status string and an untyped data
	/// object.
	/// </summary>
	public static class ProcessNewStatus
	{
	    public static TrayForm frm;
	    static TrayForm.NewStatus OnNewStatusEvent;

	    public static event TrayForm.NewStatus OnNewStatus
	    {
	        add
	        {
	            OnNewStatusEvent = (TrayForm.NewStatus)Delegate.Combine(OnNewStatusEvent, value);
	        }

	        remove
	        {
	            OnNewStatusEvent = (TrayForm.NewStatus)Delegate.Remove(OnNewStatusEvent, value);
	        }
	    }
	}
}
