namespace Free_Screenshot_Tool
{
	partial class TrayForm
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.btnTakeSnip = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.customWXHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.captureScrolledAreasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.captureActiveWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.delayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionNoDelay = new System.Windows.Forms.ToolStripMenuItem();
			this.option1s = new System.Windows.Forms.ToolStripMenuItem();
			this.option2s = new System.Windows.Forms.ToolStripMenuItem();
			this.option3s = new System.Windows.Forms.ToolStripMenuItem();
			this.option4s = new System.Windows.Forms.ToolStripMenuItem();
			this.option5s = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.offToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imgHostrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dropboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.googleDriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.s3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.webServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imgurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.watermarkSnipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bulkWatermarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreSizeAndLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lockSnipResizeControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.updateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.goProToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// trayIcon
			// 
			this.trayIcon.ContextMenuStrip = this.contextMenuStrip1;
			this.trayIcon.Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(16, 16).GetHicon());
			this.trayIcon.Text = "Screenshot tool";
			this.trayIcon.Visible = true;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnTakeSnip,
			this.toolStripMenuItem1,
			this.delayToolStripMenuItem,
			this.toolStripSeparator1,
			this.uploadToolStripMenuItem,
			this.historyToolStripMenuItem,
			this.watermarkSnipsToolStripMenuItem,
			this.bulkWatermarkToolStripMenuItem,
			this.settingsToolStripMenuItem,
			this.restoreSizeAndLocationToolStripMenuItem,
			this.lockSnipResizeControlsToolStripMenuItem,
			this.toolStripSeparator2,
			this.updateToolStripMenuItem1,
			this.goProToolStripMenuItem,
			this.aboutToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.contextMenuStrip1.Size = new System.Drawing.Size(211, 336);
			// 
			// btnTakeSnip
			// 
			this.btnTakeSnip.Text = "Take snip";
			this.btnTakeSnip.Click += new System.EventHandler(this.btnTakeSnip_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.customWXHToolStripMenuItem,
			this.fullScreenToolStripMenuItem,
			this.captureScrolledAreasToolStripMenuItem,
			this.captureActiveWindowToolStripMenuItem});
			this.toolStripMenuItem1.Text = "Capture";
			// 
			// customWXHToolStripMenuItem
			// 
			this.customWXHToolStripMenuItem.Text = "Custom W x H";
			this.customWXHToolStripMenuItem.Click += new System.EventHandler(this.customWXHToolStripMenuItem_Click);
			// 
			// fullScreenToolStripMenuItem
			// 
			this.fullScreenToolStripMenuItem.Text = "Full screen";
			this.fullScreenToolStripMenuItem.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
			// 
			// captureScrolledAreasToolStripMenuItem
			// 
			this.captureScrolledAreasToolStripMenuItem.Text = "Capture scrolled areas";
			this.captureScrolledAreasToolStripMenuItem.Click += new System.EventHandler(this.captureScrolledAreasToolStripMenuItem_Click);
			// 
			// captureActiveWindowToolStripMenuItem
			// 
			this.captureActiveWindowToolStripMenuItem.Text = "Capture active window";
			// 
			// delayToolStripMenuItem
			// 
			this.delayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.optionNoDelay,
			this.option1s,
			this.option2s,
			this.option3s,
			this.option4s,
			this.option5s});
			this.delayToolStripMenuItem.Text = "Delay";
			// 
			// optionNoDelay
			// 
			this.optionNoDelay.Text = "No delay";
			this.optionNoDelay.Click += new System.EventHandler(this.delayOption_Click);
			// 
			// option1s
			// 
			this.option1s.Text = "1 second";
			this.option1s.Click += new System.EventHandler(this.delayOption_Click);
			// 
			// option2s
			// 
			this.option2s.Text = "2 seconds";
			this.option2s.Click += new System.EventHandler(this.delayOption_Click);
			// 
			// option3s
			// 
			this.option3s.Text = "3 seconds";
			this.option3s.Click += new System.EventHandler(this.delayOption_Click);
			// 
			// option4s
			// 
			this.option4s.Text = "4 seconds";
			this.option4s.Click += new System.EventHandler(this.delayOption_Click);
			// 
			// option5s
			// 
			this.option5s.Text = "5 seconds";
			this.option5s.Click += new System.EventHandler(this.delayOption_Click);
			// 
			// toolStripSeparator1
			// 
			// 
			// uploadToolStripMenuItem
			// 
			this.uploadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.offToolStripMenuItem,
			this.imgHostrToolStripMenuItem,
			this.dropboxToolStripMenuItem,
			this.googleDriveToolStripMenuItem,
			this.s3ToolStripMenuItem,
			this.fTPToolStripMenuItem,
			this.webServiceToolStripMenuItem,
			this.imgurToolStripMenuItem,
			this.toolStripSeparator3,
			this.loginToolStripMenuItem});
			this.uploadToolStripMenuItem.Text = "Upload";
			// 
			// offToolStripMenuItem
			// 
			this.offToolStripMenuItem.Text = "Off";
			// 
			// imgHostrToolStripMenuItem
			// 
			this.imgHostrToolStripMenuItem.Text = "imgHostr";
			// 
			// dropboxToolStripMenuItem
			// 
			this.dropboxToolStripMenuItem.Text = "Dropbox";
			this.dropboxToolStripMenuItem.Click += new System.EventHandler(this.dropboxToolStripMenuItem_Click);
			// 
			// googleDriveToolStripMenuItem
			// 
			this.googleDriveToolStripMenuItem.Text = "Google Drive";
			this.googleDriveToolStripMenuItem.Click += new System.EventHandler(this.googleDriveToolStripMenuItem_Click);
			// 
			// s3ToolStripMenuItem
			// 
			this.s3ToolStripMenuItem.Text = "Amazon S3";
			this.s3ToolStripMenuItem.Click += new System.EventHandler(this.s3ToolStripMenuItem_Click);
			// 
			// fTPToolStripMenuItem
			// 
			this.fTPToolStripMenuItem.Text = "FTP";
			this.fTPToolStripMenuItem.Click += new System.EventHandler(this.fTPToolStripMenuItem_Click);
			// 
			// webServiceToolStripMenuItem
			// 
			this.webServiceToolStripMenuItem.Text = "Web service";
			this.webServiceToolStripMenuItem.Click += new System.EventHandler(this.webServiceToolStripMenuItem_Click);
			// 
			// imgurToolStripMenuItem
			// 
			this.imgurToolStripMenuItem.Text = "Imgur";
			this.imgurToolStripMenuItem.Click += new System.EventHandler(this.imgurToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			// 
			// loginToolStripMenuItem
			// 
			this.loginToolStripMenuItem.Text = "Login";
			this.loginToolStripMenuItem.Click += new System.EventHandler(this.loginToolStripMenuItem_Click);
			// 
			// historyToolStripMenuItem
			// 
			this.historyToolStripMenuItem.Text = "History";
			this.historyToolStripMenuItem.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
			// 
			// watermarkSnipsToolStripMenuItem
			// 
			this.watermarkSnipsToolStripMenuItem.Text = "Watermark snips";
			this.watermarkSnipsToolStripMenuItem.Click += new System.EventHandler(this.watermarkSnipsToolStripMenuItem_Click);
			// 
			// bulkWatermarkToolStripMenuItem
			// 
			this.bulkWatermarkToolStripMenuItem.Text = "Bulk watermark";
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Text = "Settings";
			this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
			// 
			// restoreSizeAndLocationToolStripMenuItem
			// 
			this.restoreSizeAndLocationToolStripMenuItem.Text = "Restore size and location";
			// 
			// lockSnipResizeControlsToolStripMenuItem
			// 
			this.lockSnipResizeControlsToolStripMenuItem.Text = "Lock snip resize controls";
			// 
			// toolStripSeparator2
			// 
			// 
			// updateToolStripMenuItem1
			// 
			this.updateToolStripMenuItem1.Text = "Check for updates";
			// 
			// goProToolStripMenuItem
			// 
			this.goProToolStripMenuItem.Text = "Go Pro";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Text = "About";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// TrayForm
			// 
			this.ClientSize = new System.Drawing.Size(120, 40);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TrayForm";
			this.ShowInTaskbar = false;
			this.Text = "Screenshot tool";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
