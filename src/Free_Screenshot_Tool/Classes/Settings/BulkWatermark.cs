using System.Windows.Forms;

namespace Free_Screenshot_Tool.Classes.Settings
{
    /// <summary>
    /// The bulk watermark page of the settings window. This build holds only its type: the window
    /// declares a field of it and never shows it.
    /// </summary>
    public class BulkWatermark : UserControl
    {
    }
}
