using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GlobalHotKey;
using Free_Screenshot_Tool.Properties;

namespace Free_Screenshot_Tool
{
	public partial class TrayForm
	{
		/// <summary>
		/// Reads the snip delay and the hotkey (keyCombo1 the modifier keys, keyCombo2 the key).
		/// </summary>
		void LoadSettings()
		{
			delay = Settings.Default.delay;
			globalHotkey = Settings.Default.globalHotkey;
			keyCombo1 = Settings.Default.keyCombo1;
			keyCombo2 = Settings.Default.keyCombo2;
			if (globalHotkey)
				_hotKeyManager.Register((Keys)keyCombo2, (Keys)keyCombo1);
			ShowDelay();
			watermarkSnipsToolStripMenuItem.Checked = Settings.Default.watermark;
		}

		/// <summary>
		/// Points the relays at this tray and its GIF maker, and hands the licence to the uploaders.
		/// </summary>
		void shown()
		{
			ProcessNewSnip.frm = this;
			ProcessNewStatus.frm = this;
			ProcessAddFrame.frm = frmCreateGif;
			MainForm2.license = license;
		}

		void HotKeyManagerPressed(object sender, KeyPressedEventArgs e)
		{
			TakeSnip(false);
		}

		void ProcessNewSnip_OnNewSnip()
		{
			TakeSnip(false);
		}

		void ProcessNewStatus_OnNewStatus(string status, object data)
		{
			trayIcon.ShowBalloonTip(3000, trayIcon.Text, status, ToolTipIcon.Info);
		}

		/// <summary>
		/// Waits the chosen delay, then captures the screen and opens it in the snipping tool on this
		/// form's thread.
		/// </summary>
		async void TakeSnip(bool selectAll)
		{
			await Task.Delay(delay * 1000).ConfigureAwait(false);
			BeginInvoke(new MethodInvoker(() =>
			{
				Bitmap bmp = ScrollCapture.ScreenGrab.CaptureWindow(IntPtr.Zero, Screen.PrimaryScreen.Bounds);
				new SnippingTool(bmp, license, selectAll).Show();
			}));
		}

		ToolStripMenuItem[] delayOptions
		{
			get { return new[] { optionNoDelay, option1s, option2s, option3s, option4s, option5s }; }
		}

		/// <summary>
		/// Checks the delay item of the current delay (the items are 0 to 5 seconds in order).
		/// </summary>
		void ShowDelay()
		{
			ToolStripMenuItem[] options = delayOptions;
			for (int i = 0; i < options.Length; i++)
				options[i].Checked = i == delay;
		}

		private void delayOption_Click(object sender, EventArgs e)
		{
			delay = Array.IndexOf(delayOptions, sender);
			Settings.Default.delay = delay;
			Settings.Default.Save();
			ShowDelay();
		}

		private void btnTakeSnip_Click(object sender, EventArgs e)
		{
			TakeSnip(false);
		}

		private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TakeSnip(true);
		}

		/// <summary>
		/// frmHistory rests on hidden strings (Module.String); the one it stops at is shown to the user.
		/// </summary>
		private void historyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				new frmHistory().Show();
			}
			catch (NotSupportedException ex)
			{
				MessageBox.Show(ex.Message, historyToolStripMenuItem.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Opens the settings on the Upload page (the only page), on the given provider's tab.
		/// </summary>
		void OpenUpload(Module.Enumerations.activate_sub_tab tab)
		{
			new Classes.frmSettings(license, 1, (int)tab).Show();
		}

		private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUpload(Module.Enumerations.activate_sub_tab.none);
		}

		private void loginToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUpload(Module.Enumerations.activate_sub_tab.none);
		}

		private void dropboxToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUpload(Module.Enumerations.activate_sub_tab.dropbox);
		}

		private void googleDriveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUpload(Module.Enumerations.activate_sub_tab.googleDriveDefault);
		}

		private void s3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUpload(Module.Enumerations.activate_sub_tab.amazonS3Default);
		}

		private void fTPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUpload(Module.Enumerations.activate_sub_tab.ftpDefault);
		}

		private void webServiceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUpload(Module.Enumerations.activate_sub_tab.postRequestDefault);
		}

		private void imgurToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUpload(Module.Enumerations.activate_sub_tab.imgurDefault);
		}

		/// <summary>
		/// Turns watermarking of snips on or off (frmCopy reads the setting).
		/// </summary>
		private void watermarkSnipsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Settings.Default.watermark = !Settings.Default.watermark;
			Settings.Default.Save();
			watermarkSnipsToolStripMenuItem.Checked = Settings.Default.watermark;
		}

		private void customWXHToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new MainForm2(license).Show();
		}

		private void captureScrolledAreasToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new ScrollCapture.MainForm(license).Show();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}
	}
}
