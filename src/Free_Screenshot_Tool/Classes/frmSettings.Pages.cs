using System;
using System.Drawing;
using System.Windows.Forms;
using Free_Screenshot_Tool.Classes.Settings;

namespace Free_Screenshot_Tool.Classes
{
    public partial class frmSettings
    {
        /// <summary>
        /// Opens the page active_tab names. 1 is the Upload page, the one page this build holds.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            if (active_tab == 1)
                btnUpload_Click(btnUpload, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the Upload page in the page area, opened on the provider sub_activate_tab names.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            while (settingsWrap.Controls.Count > 0)
                settingsWrap.Controls[0].Dispose();

            var upload = new Upload(license, sub_activate_tab);
            upload.Dock = DockStyle.Fill;
            settingsWrap.Controls.Add(upload);
            btnUpload.BackColor = Color.FromArgb(30, 139, 232);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
