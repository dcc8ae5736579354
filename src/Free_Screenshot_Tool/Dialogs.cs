using System.Windows.Forms;

namespace Free_Screenshot_Tool
{
    /// <summary>
    /// Messages about the licence shown to the user.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>
        /// Tells the user that this copy is not activated and shows the licence's status.
        /// </summary>
        public static void ShowActivateDialog(Activatar.ProductLicense license)
        {
            MessageBox.Show("This copy is not activated, so this feature is not available.\n\nLicence status: " + license.Status,
                "Not activated", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
