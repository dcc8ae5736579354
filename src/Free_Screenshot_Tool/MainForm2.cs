/*
 * Declares a form holding a button, labels, two numeric inputs, a panel and a list box. It keeps
 * the license it is built with in a static field that the upload helpers read. It also imports
 * user32 functions that find a window by caption, bring it forward, read its rectangle and
 * placement, and change its show state, and the nested structs mirror the native layouts those
 * imports fill.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Activatar;

namespace Free_Screenshot_Tool
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// ShowWindow nCmdShow values: 3 maximizes a window and 9 restores it to its normal size
        /// and position.
        /// </summary>
        private const int SW_MAXIMIZE = 3;
        private const int SW_RESTORE = 9;

        /// <summary>
        /// Null until a MainForm2 is constructed and replaced by each new one, so reading
        /// CategoryID or Status through it before then throws.
        /// </summary>
        public static ProductLicense license;

        private System.ComponentModel.IContainer components;
        private Button btnSnip;
        private Label label1;
        private Label label2;
        private Label label3;
        private NumericUpDown w;
        private NumericUpDown h;
        private Panel panel1;
        private ListBox listBox1;
        private Label label4;

        /// <summary>
        /// Passing IntPtr.Zero as the first argument matches by window title alone.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        public static extern IntPtr FindWindowByCaption(IntPtr zeroOnly, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "GetWindowRect", SetLastError = true)]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll", EntryPoint = "GetWindowPlacement")]
        public static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public MainForm2(ProductLicense lic)
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            license = lic;
            InitializeComponent();
        }

        public struct POINT
        {
            public int x;
            public int y;
        }

        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        public struct WINDOWPLACEMENT
        {
            public uint length;
            public Flags flags;
            public uint showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            public RECT rcNormalPosition;

            [System.Flags]
            public enum Flags : uint
            {
                WPF_ASYNCWINDOWPLACEMENT = 4u,
                WPF_RESTORETOMAXIMIZED = 2u,
                WPF_SETMINPOSITION = 1u,
            }
        }
    }
}
