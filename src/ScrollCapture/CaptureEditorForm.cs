/*
 * Editor window for a finished scroll capture: it lays the captured bitmaps out as stacked rows
 * inside pnlPictures, lets the user shift a capture by dragging it, and exports or saves the
 * result. Layout comes from UpdateVerticalOffsets, which the load, both spacing controls and
 * dragging all feed, so the rows are re-stacked from the current control values each time it runs.
 * Drag handling keeps its state in the _dragging fields between mouse down, move and up, and reads
 * and writes the shared _adjustments offsets. Export picks a destination from a task dialog and
 * streams the image from GetFinalCapture to an uploader. Saving writes the adjustments plus each
 * capture's temp folder next to a project file on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScrollCapture.Models;
using System.IO;
using System.Threading;
using Imgur.API.Authentication;
using Imgur.API.Endpoints;
using ScrollCapture.Uploader;
using Newtonsoft.Json;
using Activatar;
using Imgur.API.Endpoints.Impl;

namespace ScrollCapture
{
    public partial class CaptureEditorForm : Form
    {
        #region Private Fields

        /// <summary>
        /// Gates the export choices; only a licensed copy gets the Google, Dropbox and Amazon S3
        /// entries.
        /// </summary>
        private ProductLicense license;
        /// <summary>
        /// Captures in stitch order; the first constructor rejects a null or empty list, and the
        /// last entry is taken as the final capture when a drag starts.
        /// </summary>
        private IList<CapturedBitmap> _captures;
        /// <summary>
        /// Drag state: set by OnPictureBoxMouseDown, read by OnPictureBoxMouseMove while
        /// _isDraggingPicture is true, and partly cleared on left mouse up.
        /// </summary>
        private bool _isDraggingPicture;
        private int _draggingStartY;
        private PictureBox _draggingPictureBox;
        private int _draggingStartVerticalOffset;
        /// <summary>
        /// True when the dragged box shows the last capture's bitmap, so the move uses the final
        /// spacing control instead of the normal one.
        /// </summary>
        private bool _draggingFinalCapture;
        private bool openFileLocation = true;
        /// <summary>
        /// Composite format string with a date placeholder; the export code passes it as is to the
        /// uploaders as the name argument.
        /// </summary>
        private string filenameFormat = "ScrollCapture {0:yyyy-MM-dd HH-mm-ss}.png";
        private string saveAs = "";
        private string outputFolder = "";
        private string saveAsFolder = "";
        private DateTime _date;
        private string _projectFileName;
        /// <summary>
        /// Path of a project file to open; set only by the project-file constructor.
        /// </summary>
        private string ProjectFileName
        {
            get
            {
                try
                {

                    return _projectFileName;

                }
                catch
                {
                    throw;
                }
            }

            set
            {
                try
                {

                    _projectFileName = value;

                }
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Per-panel vertical offsets looked up by a picture box's parent; drags read and adjust
        /// them and btnSave_Click serializes them with Save.
        /// </summary>
        private StitchAdjustments _adjustments;
        private PictureBox _selectedPictureBox;
        string fileName;
        string filePath;

        private System.ComponentModel.IContainer components;
        private NumericUpDown numVerticalOffset;
        private NumericUpDown numFinalVerticalOffset;
        private Panel pnlPictures;
        private Label label1;
        private Label label2;
        private Button btnExport;
        private ProgressBar prgProgress;
        private Button btnSave;
        private Label lblProgress;
        private Label label4;

        #endregion

        #region Constructor

        /// <summary>
        /// Opens the editor on a fresh capture; the list must hold at least one capture because the
        /// drag code reads its last item.
        /// </summary>
        public CaptureEditorForm(IList<CapturedBitmap> captures, StitchAdjustments stitchAdjustments, ProductLicense _license) {
            if(captures == null)
                throw new ArgumentNullException("captures");
            if(!captures.Any())
                throw new ArgumentException("list empty", "captures");

            InitializeComponent();
            license = _license;
            // initialize
            _captures = captures;
            _adjustments = stitchAdjustments;

        }

        /// <summary>
        /// Opens the editor for a saved project; only the file name is stored here, so _captures,
        /// _adjustments and license stay null after this constructor.
        /// </summary>
        public CaptureEditorForm(String projectFile) {
            if(string.IsNullOrEmpty(projectFile))
                throw new ArgumentException("Project file is invalid", "projectFile");

            InitializeComponent();
            ProjectFileName = projectFile;
        }

        #endregion

        #region Event Handlers

        private void CaptureEditorForm_Load(object sender, EventArgs e) {
            try {
                LoadData();
            }
            catch {
                throw;
            }
        }

        private void LoadData() {
            try {
                // Bitmaps are loaded before UpdateVerticalOffsets, which only positions the row
                // panels already inside pnlPictures.
                LoadBitmaps();

                UpdateVerticalOffsets();
            }
            catch {
                throw;
            }
        }

        private void CaptureEditorForm_Resize(object sender, EventArgs e) {
            try {
                // Skipped while minimized so the rows are not sized to the minimized form;
                // restoring raises Resize again and stretches them back.
                if(this.WindowState != FormWindowState.Minimized)
                    this.ResizeControls();
            }
            catch {
                throw;
            }
        }

        private void ResizeControls() {
            try {
                // Only Panel children are row containers; each takes the panel's full width and
                // keeps its own height.
                foreach(Control ctrl in this.pnlPictures.Controls) {
                    if(ctrl is Panel)
                        ctrl.Size = new Size(this.pnlPictures.Width, ctrl.Height);
                }
            }
            catch {
                throw;
            }
        }

        private void numVerticalOffset_ValueChanged(object sender, EventArgs e) {
            try {
                UpdateVerticalOffsets();
            }
            catch {
                throw;
            }
        }

        private void numFinalVerticalOffset_ValueChanged(object sender, EventArgs e) {
            try {
                UpdateVerticalOffsets();
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// Outlines each picture box with a solid border in the system highlight colour on every
        /// repaint; a non-PictureBox sender draws nothing.
        /// </summary>
        private void OnPictureBoxPaint(object sender, PaintEventArgs e) {
            try {
                var pb = sender as PictureBox;

                if(pb != null)
                    ControlPaint.DrawBorder(e.Graphics, pb.ClientRectangle, SystemColors.Highlight, ButtonBorderStyle.Solid);
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// Stacks the row panels top to bottom in pnlPictures' child order, leaving after each
        /// panel the gap from numVerticalOffset, or from numFinalVerticalOffset when that panel's
        /// Tag is true.
        /// </summary>
        private void UpdateVerticalOffsets() {
            try {
                var _bitmapSpacing = this.numVerticalOffset.Value;

                var _verticalOffset = 0;

                foreach(Control ctrl in this.pnlPictures.Controls) {
                    if(ctrl is Panel) {
                        var panel = ctrl as Panel;
                        // Every row panel must carry a bool Tag; a missing or non-bool Tag makes
                        // this cast throw.
                        var _final = (bool)panel.Tag;
                        var _spacing = _final ? this.numFinalVerticalOffset.Value : _bitmapSpacing;

                        // A pnlPictures width of exactly 2 collapses the rows to zero width; any
                        // other width is copied.
                        panel.Width = this.pnlPictures.Width == 2 ? 0 : this.pnlPictures.Width;

                        panel.Location = new Point(1, _verticalOffset);
                        // Example: heights 100 and 120, spacing 10, neither panel final: the first
                        // lands at y 0, the second at y 110, and the running offset ends at 240.
                        _verticalOffset += panel.Height + (int)_spacing;
                    }
                }
            }
            catch {
                throw;
            }
        }

        #region Picture Drag Code

        private void OnPictureBoxMouseDown(object sender, MouseEventArgs e) {
            try {
                var pb = sender as PictureBox;
                if(pb != null && e.Button == MouseButtons.Left) {
                    _isDraggingPicture = true;
                    // The drag starts from the stored Y offset of the box's parent panel, not from
                    // the mouse position.
                    _draggingStartY = _adjustments.Offsets[pb.Parent].Y;
                    _draggingPictureBox = pb;
                    _draggingStartVerticalOffset = (int)numVerticalOffset.Value;
                    // Compared by reference, so only a box whose background is the very bitmap of
                    // the last capture counts as the final capture.
                    _draggingFinalCapture = pb.BackgroundImage == _captures.LastOrDefault().Bitmap;
                }
            }
            catch {
                throw;
            }
        }

        private void OnPictureBoxMouseMove(object sender, MouseEventArgs e) {
            try {
                // Moves do nothing until a left-button press has started a drag.
                if(_isDraggingPicture) {
                    // calculate the new value
                    var _spacing = _draggingFinalCapture ? numFinalVerticalOffset.Value : numVerticalOffset.Value;
                    var _offset = _adjustments.Offsets[_draggingPictureBox.Parent];

                    // e.Y is relative to the dragged box. Example: start offset 30, pointer at y
                    // 250 in a 200-pixel-high box, spacing 10 gives 30 + 250 - 200 + 10 = 90.
                    var _newValue = _draggingStartY + e.Y - _draggingPictureBox.Height + (int)_spacing;

                    // Adding this difference below leaves _offset.Y equal to _newValue.
                    var _difference = _newValue - _offset.Y;

                    // update the selected spacing
                    _offset.Y += _difference;
                }
            }
            catch {
                throw;
            }
        }

        private void OnPictureBoxMouseUp(object sender, MouseEventArgs e) {
            try {
                // Only the left button ends a drag, matching the button that starts one; the other
                // drag fields keep their values until the next press.
                if(e.Button == MouseButtons.Left) {
                    _isDraggingPicture = false;
                    _draggingPictureBox = null;
                }
            }
            catch {
                throw;
            }
        }

        #endregion Picture Drag Code

        #region Button Events

        /// <summary>
        /// The task dialog returns the index of the chosen command button, which selects a case
        /// below; Cancel or any unmatched index does nothing.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e) {
            try {
                using(var td = new TaskDialog()) {
                    td.AllowDialogCancellation = true;

                    // Unlicensed copies see two buttons, so cases 2 to 4 are reachable only when
                    // licensed; the sixth button, index 5, falls into the default case.
                    if(license.IsLicensed) {
                        td.CommandButtons = new string[]
                        {
                            "Save to Imgur",
                            "Upload to FTP",
                            "Upload to Google",
                            "Upload to Dropbox",
                            "Upload to Amazon S3",
                            "Take a New Screenshot"
                        };
                    } else {
                        td.CommandButtons = new string[]
                        {
                            "Save to Imgur",
                            "Upload to FTP"
                        };
                    }

                    switch(td.Show("Export", "Export Snapshot", "This screenshot was made using Free Screenshot Tool", TaskDialogIcon.Send, TaskDialogButton.Cancel)) {
                        case 0:
                            // The final image is disposed when the case ends; a null capture skips
                            // the upload.
                            using(var capture = this.GetFinalCapture()) {
                                if(capture != null) {
                                    string imageUrl, deleteHash;

                                    using(var stream = new MemoryStream()) {
                                        // Written in the image's own format, then rewound so the
                                        // uploader reads from the first byte.
                                        capture.Save(stream, capture.RawFormat);
                                        stream.Seek(0, SeekOrigin.Begin);

                                        // The returned path is kept in filePath; the URL and
                                        // delete hash are discarded.
                                        filePath = Singleton.Instance.ImgurUploader.UploadAndGetFilePath(stream, filenameFormat, true, 0, out imageUrl, out deleteHash);
                                    }
                                }
                            }

                            break;
                        case 1:
                            using(var capture = this.GetFinalCapture()) {
                                if(capture != null) {
                                    // The form and export button stay disabled while the save
                                    // dialog is open and are re-enabled after it closes.
                                    using(new Blocker(this)) {
                                        this.Enabled = false;

                                        btnExport.Invoke(new Action(() => {
                                            btnExport.Enabled = false;
                                        }));

                                        var sfd = new SaveFileDialog();
                                        sfd.Filter = "PNG Files (*.png)|*.png|JP2 Files (*.jp2)|*.jp2|JPG Files (*.jpg)|*.jpg|GIF Files (*.gif)|*.gif|TIFF Files (*.tiff)|*.tiff|TGA Files |*.tga|BMP Files (*.bmp)|*.bmp|PAM Files (*.pam)|*.pam|PBM Files (*.pbm)|*.pbm|PGM Files (*.pgm)|*.pgm|PPM Files (*.ppm)|*.ppm";

                                        if(sfd.ShowDialog(this) == DialogResult.OK) {
                                            filePath = sfd.FileName;
                                            capture.Save(filePath);
                                        }
                                        sfd.Dispose();

                                        btnExport.Invoke(new Action(() => {
                                            btnExport.Enabled = true;
                                        }));

                                        this.Enabled = true;
                                    }
                                }
                            }
                            break;
                        // The Google, Dropbox and S3 cases repeat the same stream preparation, and
                        // each discards the URLs its uploader returns.
                        case 2:
                            using(var capture = this.GetFinalCapture()) {
                                if(capture != null) {
                                    string url;

                                    using(var stream = new MemoryStream()) {
                                        capture.Save(stream, capture.RawFormat);
                                        stream.Seek(0, SeekOrigin.Begin);

                                        Singleton.Instance.GoogleUploader.Upload(stream, filenameFormat, true, 0, out url);
                                    }
                                }
                            }
                            break;
                        case 3:
                            using(var capture = this.GetFinalCapture()) {
                                if(capture != null) {
                                    string url, deleteUrl;

                                    using(var stream = new MemoryStream()) {
                                        capture.Save(stream, capture.RawFormat);
                                        stream.Seek(0, SeekOrigin.Begin);

                                        Singleton.Instance.DropboxUploader.Upload(filenameFormat, stream, out url, out deleteUrl);
                                    }
                                }
                            }
                            break;
                        case 4:
                            using(var capture = this.GetFinalCapture()) {
                                if(capture != null) {
                                    string url;

                                    using(var stream = new MemoryStream()) {
                                        capture.Save(stream, capture.RawFormat);
                                        stream.Seek(0, SeekOrigin.Begin);

                                        Singleton.Instance.AWSS3Uploader.Upload(stream, filenameFormat, out url);
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// Saves a project: the adjustments go to the chosen path, then every capture's temp folder
        /// is moved into a folder named after the project file, beside it.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e) {
            try {
                using(var sfd = new SaveFileDialog()) {
                    sfd.Filter = "Free Screenshot Tool Project (*.frsn)|*.frsn";

                    if(sfd.ShowDialog(this) == DialogResult.OK) {
                        var _path = sfd.FileName;

                        Exception _error = null;
                        // Runs the disk work on a worker thread; the first exception stops the
                        // loop and is carried out in _error, so moves already made stay in place.
                        var _thread = new Thread(() => {
                            try {
                                //! serialize the settings
                                _adjustments.Save(_path);

                                //! move the temp directory to their locations
                                foreach(var item in _captures) {
                                    var _tempDirectory = item.TempDirectory;
                                    // Only the last path segment of TempDirectory is used; the
                                    // folder is then looked up by that name under the shared temp
                                    // directory.
                                    var _tempFolderName = _tempDirectory.Split(Path.DirectorySeparatorChar).Last();

                                    // Example: saving to D:\p\shot.frsn moves temp folder abc to
                                    // D:\p\shot\abc.
                                    Directory.Move(Singleton.Instance.TempDirectoryPath + Path.DirectorySeparatorChar + _tempFolderName, Path.GetDirectoryName(_path) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(_path) + Path.DirectorySeparatorChar + _tempFolderName);
                                }
                            }
                            catch(Exception ex) {
                                _error = ex;
                            }
                        });

                        _thread.Start();
                        // Waits for the move to finish, so the message tells whether it was stored.
                        _thread.Join();

                        // Shows the saved path on success or the exception message on failure.
                        MessageBox.Show(_error == null ? "This project file has been stored at: " + _path : _error.Message);
                    }
                }
            }
            catch {
                throw;
            }
        }

        #endregion

        #region Progress Event

        /// <summary>
        /// SetText and SetProgress marshal onto the UI thread, so capture code on any thread may
        /// call this; Step must lie in the progress bar's range or setting Value throws.
        /// </summary>
        private void OnProgress(CaptureProgress progress) {
            try {
                // Example: Step 3 of TotalSteps 10 while aligning shows "Merging image 3 / 10".
                if(progress.State == CaptureState.Aligning) this.lblProgress.SetText(string.Format("Merging image {0} / {1}", progress.Step, progress.TotalSteps));
                if(progress.State == CaptureState.FinalProcessing) this.lblProgress.SetText("Final image processing and stitching");

                prgProgress.SetProgress(progress.Step);
            }
            catch {
                throw;
            }
        }

        #endregion
        #endregion

        #region Dispose Override

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not on the finalizer
        /// path.
        /// </summary>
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
