/*
 * A settings window that takes a product license and two tab indexes, storing them before
 * InitializeComponent builds its controls. Panel buttons name its sections; user32 imports and two
 * Win32 constants support sending a caption-press message to the window.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Activatar;
using Free_Screenshot_Tool.Classes.Controls;
using Free_Screenshot_Tool.Classes.Settings;

namespace Free_Screenshot_Tool.Classes
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Win32 message for a left-button press in a window's non-client area; sent with
        /// HT_CAPTION as wParam, Windows treats it as a press on the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        private ProductLicense license;
        private int active_tab;
        private int sub_activate_tab;
        private BulkWatermark BWM;

        private IContainer components;
        private Panel panel1;
        private PictureBox btnClose;
        private Label label1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel5;
        private Panel settingsWrap;
        private ToolTip toolTip1;
        private PanelButton btnGeneral;
        private PanelButton btnUpload;
        private Panel panel4;
        private PanelButton btnSnip;
        private PanelButton btnSeries;
        private PanelButton btnAbout;
        private PanelButton btnWatermark;
        private PanelButton panelButton1;
        private PanelButton btnActivate;
        private PanelButton btnClipart;
        private BackgroundWorker backgroundWorker1;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Assigning the fields first means any code run from InitializeComponent already sees the
        /// license and tab indexes.
        /// </summary>
        public frmSettings(ProductLicense lic, int activetab, int subactivetab)
        {
            license = lic;
            active_tab = activetab;
            sub_activate_tab = subactivetab;
            InitializeComponent();
        }
    }
}
