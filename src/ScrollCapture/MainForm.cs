/*
 * Start window of the capture flow. Choosing a window opens WindowSelectionForm, grabs an image of
 * the choice and lets CaptureForm set scroll amount and pause. It then runs
 * CaptureController.ScrollAndCapture on a thread-pool task while this form is blocked. Progress
 * and the end-of-scroll question come back through callbacks, and a finished result opens
 * CaptureEditorForm, after which the captured bitmaps are disposed. A saved project can also be
 * opened in the editor from here.
 */
using ScrollCapture.Models;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using Activatar;

namespace ScrollCapture
{
    public partial class MainForm : Form
    {
        #region Private Fields

        private ProductLicense license;

        private System.ComponentModel.IContainer components;
        private Button btnSelectWindow;
        private Label lblSelectedWindow;
        private TrackBar trkScrollAmount;
        private Label label2;
        private Label label3;
        private NumericUpDown nudPause;
        private ProgressBar prgProgress;
        private CheckBox chkSmartStitch;
        private Button btnLoadProject;
        private Label label1;
        private Label label4;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label6;
        private Label label5;
        private Panel panel1;

        #endregion

        #region Constructor

        /// <summary>
        /// Centering uses the client width at construction; only the label is re-centred later, on
        /// its own resize.
        /// </summary>
        public MainForm(ProductLicense _license) {
            InitializeComponent();
            license = _license;

            // center ui elements
            CenterControl(btnSelectWindow);
            CenterControl(lblSelectedWindow);
            CenterControl(btnLoadProject);
        }

        #endregion

        #region Form Events

        private void btnSelectWindow_Click(object sender, EventArgs e) {
            try {
                // Full desktop capture is chosen when the selected window equals this zero-handle
                // entry under CaptureWindow's equality; otherwise only the selected region of that
                // window is grabbed.
                var _desktopRegion = new CaptureWindow(IntPtr.Zero, "Selected Area");
                var _selectorForm = new WindowSelectionForm();

                if(_selectorForm.ShowDialog() == DialogResult.OK) {
                    // get the screen shot
                    var _image = _selectorForm.SelectedWindow == _desktopRegion
                        ? ScreenGrab.CaptureDesktop()
                        : ScreenGrab.CaptureWindow(_selectorForm.SelectedWindow.Handle, _selectorForm.SelectedRegion);

                    var _captureForm = new CaptureForm(_image);

                    if(_captureForm.ShowDialog() == DialogResult.OK) {
                        var _scrollAmount = (float)_captureForm.numScrollAmount.Value;
                        var _pauseBetweenScrolls = (int)nudPause.Value;

                        // Licensed copies take values from CaptureForm's trackbars, with the
                        // scroll trackbar halved (6 becomes 3.0); unlicensed copies keep the
                        // numeric scroll amount and this form's pause value.
                        if(!license.IsLicensed) {
                            _scrollAmount = (float)_captureForm.numScrollAmount.Value;
                            _pauseBetweenScrolls = (int)nudPause.Value;
                        } else {
                            _scrollAmount = _captureForm.trkScrollAmount.Value * 0.5f;
                            _pauseBetweenScrolls = _captureForm.trkPause.Value;
                        }

                        // destroy the screenshot
                        _image.Dispose();

                        // you are capturing
                        ScrollAndCapture(
                            _selectorForm.SelectedWindow,
                            _selectorForm.SelectedRegion,
                            _scrollAmount,
                            _pauseBetweenScrolls,
                            chkSmartStitch.Checked);
                    }

                    // the capture form and its screenshot are done with, also when canceled
                    _captureForm.Dispose();
                    _image.Dispose();
                }
                _selectorForm.Dispose();
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// The capture itself runs off the UI thread; everything after the await resumes on the UI
        /// thread, so controls are touched directly there.
        /// </summary>
        private async void ScrollAndCapture(CaptureWindow window, Rectangle region, float scrollAmount, int pauseBetweenScrolls, bool smartStitch) {
            try {
                // these are the product of the scrolling
                CaptureResult _result = null;

                // block the UI
                using(new Blocker(this)) {
                    // disable this while capturing :P
                    btnSelectWindow.Enabled = false;

                    var _scrollingCanceled = false;
                    // The end-of-scroll question is set through the callback and asked on this
                    // form's thread; a No answer marks the run as canceled.
                    _result = await Task.Run(() => CaptureController.ScrollAndCapture(window, region, scrollAmount, pauseBetweenScrolls, smartStitch, OnCaptureProgress, () => _scrollingCanceled = (bool)Invoke(new Func<bool>(ConfirmScrollEnded))));

                    // A No at the end-of-scroll prompt returns here without opening the editor;
                    // finally still re-enables the button.
                    if(_scrollingCanceled)
                        return;

                    prgProgress.SetProgress(0);
                }

                // The editor is modal, so the bitmaps are disposed only after it closes; Sane
                // turns a null capture list into an empty one.
                if(_result != null) using(var _editorForm = new CaptureEditorForm(_result.Captures, _result.Adjustments, license)) _editorForm.ShowDialog(this);
                if(_result != null)
                    _result.Captures.Sane().ForEach(x => x.Bitmap.Dispose());
            }
            catch {
                throw;
            }
            finally {
                btnSelectWindow.Enabled = true;
            }
        }

        /// <summary>
        /// Passes only the step to the bar; SetProgress marshals it to the UI thread.
        /// </summary>
        private void OnCaptureProgress(CaptureProgress progress) {
            try {
                prgProgress.SetProgress(progress.Step);
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// Returns true, meaning cancel, for any answer but Yes, including closing the dialog; the
        /// countdown running out counts as Yes and lets the run continue.
        /// </summary>
        private bool ConfirmScrollEnded() {
            try {
                using(new Blocker(this)) {
                    using(var _confirmForm = new ConfirmScrollEndForm()) {
                        return _confirmForm.ShowDialog() != DialogResult.Yes;
                    }
                }
            }
            catch {
                throw;
            }
        }

        private void lblSelectedWindow_Resize(object sender, EventArgs e) {
            try {
                CenterControl(lblSelectedWindow);
            }
            catch {
                throw;
            }
        }

        private void CenterControl(Control control) {
            try {
                // Horizontal centering only. Example: client width 400 and control width 100 give
                // Left 150.
                control.Left = (ClientSize.Width - control.Width) / 2;
            }
            catch {
                throw;
            }
        }

        #endregion

        private void MainForm_Load(object sender, EventArgs e) {
            try {
                // The tooltip is attached to the form itself, so it shows when hovering its empty
                // area.
                ToolTip toolTip = new ToolTip();
                toolTip.SetToolTip(this, "Takes a screen(Window) shot and scrolls. Each scroll will take a screen shot till the program senses it can't scroll anymore. Use stitch tool to produce image.");
            }
            catch {
                throw;
            }
        }

        private void btnLoadProject_Click(object sender, EventArgs e) {
            try {
                // The form stays blocked while the file dialog and the editor are open; Show is
                // called once the editor closes.
                using(var _ = new Blocker(this)) {
                    using(var ofd = new OpenFileDialog()) {
                        ofd.Filter = "Free Screenshot Tool Project (*.frsn)|*.frsn";
                        ofd.ShowHelp = true;

                        if(ofd.ShowDialog() == DialogResult.OK) {
                            using(var editorForm = new CaptureEditorForm(ofd.FileName, license)) {
                                editorForm.ShowDialog(this);
                            }

                            this.Show();
                        }
                    }
                }
            }
            catch {
                throw;
            }
        }

        #region Dispose Override

        protected override void Dispose(bool disposing) {
            try {
                if(disposing && (components != null)) {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch {
                throw;
            }
        }

        #endregion
    }
}
