/*
 * Collects image files as frames, shows each as a thumbnail in the gifs panel, lets the user
 * reorder or delete them, and builds an animated GIF with ImageSharp that is saved through a
 * dialog or to a temp file and may be uploaded. Frames arrive through the static ProcessAddFrame
 * relay, which starts a worker thread for each frame and marshals it onto the UI thread before
 * this form's handler runs. The images list and gifs.Controls are kept in the same order: add,
 * delete and move change both at the same index, because createGif reads only images while
 * deletion and moves find indexes through Controls. The action buttons are enabled by the frame
 * handlers only once two or more frames are present.
 */
using NLog;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Free_Screenshot_Tool
{
    public partial class frmCreateGif : Form
    {

        /// <summary>
        /// Frame file paths in GIF order; entry i belongs to gifs.Controls[i].
        /// </summary>
        List<string> images;
        Activatar.ProductLicense license;

        /// <summary>
        /// The thumbnail that Delete and the move buttons act on. It is set by hovering or by
        /// adding a frame, and cleared by delete and clear.
        /// </summary>
        PictureBox selected;
        bool startComplete = false;
        bool allowVisible = false;
        bool allowClose = false;


        /// <summary>
        /// Milliseconds between frames, taken from txtGifFrameDelay; the default 500 shows each
        /// frame for half a second.
        /// </summary>
        int gifFrameDelay = 500;
        bool gifDelay = true;
        bool gifLoop = true;

        DataFormats.Format format;

        /// <summary>
        /// Signature shared by the ProcessAddFrame event and the marshalled call in
        /// ProcessAddFrame.ThreadSafe.
        /// </summary>
        public delegate void AddFrame(string image);

        public frmCreateGif(Activatar.ProductLicense lic = default(Activatar.ProductLicense))
        {
            InitializeComponent();
            license = lic;
            images = new List<string>();
            // The subscription is on a static event; Dispose removes it, so a closed form takes no
            // more frames.
            ProcessAddFrame.OnNewFrame += ProcessAddFrame_OnNewFrame;
            // DoubleBuffered is a protected Panel property, so reflection is used to turn it on
            // for the gifs panel.
            typeof(Panel).InvokeMember("DoubleBuffered",System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, gifs, new object[] { true });
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        void ProcessAddFrame_OnNewFrame(string image)
        {

            // Null, empty and one fixed string value are ignored, so such calls add nothing.
            if (image != "65565" && !string.IsNullOrEmpty(image))
            {
                try
                {

                    PictureBox box = new PictureBox();
                    box.Dock = DockStyle.Left;
                    // The width is set to the panel's height, and Dock Left stretches the height
                    // to the panel, which gives roughly square thumbnails.
                    box.Width = gifs.Height;
                    // Image.FromFile keeps the file open until the image is disposed, which is why
                    // clear and delete dispose BackgroundImage.
                    System.Drawing.Image i = System.Drawing.Image.FromFile(image);
                    box.BorderStyle = BorderStyle.FixedSingle;
                    box.BackColor = System.Drawing.Color.White;
                    box.BackgroundImage = i;
                    box.BackgroundImageLayout = ImageLayout.Zoom;
                    box.SizeMode = PictureBoxSizeMode.Zoom;
                    box.MouseHover += Box_MouseHover;
                    box.Margin = new Padding(20, 12, 10, 12);

                    if (box.InvokeRequired)
                    {
                        box.Invoke(new MethodInvoker(delegate ()
                        {
                            this.gifs.Controls.Add(box);
                            // The scroll x grows with the frame count, moving the view after each
                            // new frame.
                            this.gifs.AutoScrollPosition = new System.Drawing.Point(this.gifs.Controls.Count * 400, 0);
                        }));
                    }
                    else
                    {
                        this.gifs.Controls.Add(box);
                        this.gifs.AutoScrollPosition = new System.Drawing.Point(this.gifs.Controls.Count * 400, 0);
                    }

                    // The newest frame becomes the selection, and the old selection loses any
                    // hover border.
                    if (selected != null)
                    {
                        selected.BorderStyle = BorderStyle.FixedSingle;
                    }
                    selected = box;

                    // The path is added only after its control, and not at all if anything above
                    // throws, so the list and the panel stay the same length.
                    images.Add(image);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                // Reaching two frames turns on all action buttons, Delete included.
                if(images.Count >= 2)
                {
                    enableActionButton();
                }

            }
        }

        /// <summary>
        /// Hovering selects a thumbnail. The previous one goes back to FixedSingle, and the new one
        /// ends as Fixed3D to mark it.
        /// </summary>
        private void Box_MouseHover(object sender, EventArgs e)
        {
            PictureBox tmp = (PictureBox)sender;
            if (selected != null)
            {
                selected.BorderStyle = BorderStyle.FixedSingle;
            }
            tmp.BorderStyle = BorderStyle.FixedSingle;
            tmp.BorderStyle = BorderStyle.Fixed3D;
            selected = tmp;
        }

        private void frmCreateGif_Load(object sender, EventArgs e)
        {
            startComplete = true;
        }

        private void frmCreateGif_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The list, the selection and the thumbnails are all cleared, and each image is
            // disposed so its file is released.
            images.Clear();
            selected = null;
            disableActionButton();
            foreach (Control box in gifs.Controls.Cast<Control>().ToArray())
            {
                box.BackgroundImage.Dispose();
                box.Dispose();
            }
            gifs.Controls.Clear();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            createGif();
        }

        /// <summary>
        /// With no arguments, the GIF is saved through a dialog. With upload alone, it is saved to
        /// a temp file and uploaded. With upload and copy, it goes through the dialog, then is
        /// uploaded and its URL copied. The form is disabled while building and enabled again on
        /// the cancel, success and error paths.
        /// </summary>
        void createGif(bool upload = false, bool copy = false)
        {
            Enabled = false;
            GifCreater creater = new GifCreater();
            try
            {
                string giffile;
                // Output is scaled to 1280 wide. The frame delay is the millisecond field of the
                // TimeSpan, so 500 gives 0.5 s per frame.
                GifOptions options = new GifOptions { Transform = new GifTransformOptions { Width = 1280 } , FrameDelay = new System.TimeSpan(0,0,0,0,this.gifFrameDelay), Loop = this.gifLoop };

                var list = new List<Image<Rgba32>>();

                Image<Rgba32> gif;

                foreach (string image in images)
                {
                    Image<Rgba32> tmp;
                    using (FileStream fs = File.OpenRead(image))
                    {
                        // Each file is fully decoded before its stream closes, so no frame keeps a
                        // file open.
                        tmp = Image.Load<Rgba32>(fs);
                    }
                    list.Add(tmp);
                }
                gif = creater.BuildAnimation(options, list.ToArray());
                // Source frames are disposed once the animation is built. The animation itself is
                // disposed after saving or on cancel.
                list.ForEach(frame => frame.Dispose());

                if (copy || !upload)
                {
                    SaveFileDialog save = new SaveFileDialog();
                    save.AddExtension = true;
                    save.CheckFileExists = false;
                    save.CheckPathExists = true;
                    save.CreatePrompt = false;
                    save.InitialDirectory = Free_Screenshot_Tool.Properties.Settings.Default.directoryName;
                    // The stored folder is made a full path and saved back, so it stays the same
                    // folder from run to run.
                    save.InitialDirectory = Path.GetFullPath(save.InitialDirectory);
                    // The file name is uniqueName's result plus a fixed extension string.
                    save.FileName = uniqueName(Free_Screenshot_Tool.Properties.Settings.Default.Suffix) + Module.String.Invoke(194);
                    Free_Screenshot_Tool.Properties.Settings.Default.directoryName = save.InitialDirectory;
                    Free_Screenshot_Tool.Properties.Settings.Default.Save();
                    save.RestoreDirectory = true;
                    save.Title = Module.String.Invoke(195);
                    save.Filter = Module.String.Invoke(196);
                    // FilterIndex counts from 1 into the filter entries.
                    save.FilterIndex = 4;
                    save.ValidateNames = true;
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        gif.Save(save.FileName);
                        giffile = save.FileName;
                    }
                    else
                    {
                        // Cancelling the dialog ends the method with nothing written and no
                        // upload.
                        Enabled = true;
                        gif.Dispose();
                        return;
                    }
                }
                else
                {
                    string tempName = Path.GetTempPath() + Module.String.Invoke(116) + uniqueName(Free_Screenshot_Tool.Properties.Settings.Default.Suffix) + Module.String.Invoke(194);
                    gif.Save(tempName);
                    giffile = tempName;
                }
                gif.Dispose();
                Enabled = true;
                if (upload)
                {
                    // The upload runs on its own thread, and the form closes right after starting
                    // it without waiting for the result.
                    Thread th = new Thread(delegate ()
                    {
                        // Uploading happens only when the license status is Valid or UnRegistered.
                        // Otherwise an update of the license status is started and the activation
                        // dialog is shown.
                        if (license.Status == Activatar.LicenseStatus.Valid || license.Status == Activatar.LicenseStatus.UnRegistered)
                        {
                            string url = Free_Screenshot_Tool.Server.GetTargetedString(giffile, copy);
                            if (copy)
                            {
                                // Clipboard and message box calls must run on the UI thread, so
                                // they are marshalled with Invoke from the worker.
                                if (this.InvokeRequired)
                                {
                                    MethodInvoker m = delegate
                                    {
                                        Clipboard.SetText(url);
                                        DialogResult dr = MessageBox.Show("The upload process has completed successfully! URL has been copied to clipboard. Would you like to view the image now?", "Image has been successfully uploaded!", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                        if (dr == DialogResult.Yes)
                                        {
                                            System.Diagnostics.Process.Start(url);
                                        }
                                    };
                                    this.Invoke(m);
                                }
                            }
                        }
                        else
                        {
                            // IsAutoUpdateProcessStarted makes the status update start at most
                            // once for this license object.
                            if(!license.IsAutoUpdateProcessStarted)
                            {
                                license.AutoUpdateLicenseStatusAsync();
                                license.IsAutoUpdateProcessStarted = true;
                            }
                            if (this.InvokeRequired)
                            {
                                MethodInvoker m = delegate
                                {
                                    Dialogs.ShowActivateDialog(license);
                                };
                                this.Invoke(m);
                            }
                        }
                    });
                    th.Start();

                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch(Exception ex)
            {
                // Errors are logged with message and stack trace and also shown to the user.
                Logger log = LogManager.GetCurrentClassLogger();
                log.Error(ex.Message, ex);
                log.Error("Stack Trace " + ex.StackTrace);
                Enabled = true;
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
            if (copy)
            {
                Enabled = true;
            }
        }

        /// <summary>
        /// In the Suffix pattern given as extension, one token is replaced by the current time in a
        /// fixed format, and another by ten random characters.
        /// </summary>
        public string uniqueName(string extension)
        {

            return extension.Replace(Module.String.Invoke(197), DateTime.Now.ToString(Module.String.Invoke(198))).Replace(Module.String.Invoke(199), randomString(10));
        }

        private string randomString(int length)
        {
            // A new Random is seeded from the clock on each call. Each character is picked at
            // random from the fixed character set.
            Random random = new Random();
            string chars = Module.String.Invoke(200);
            return new string(Enumerable.Repeat(chars, length)
              .Select(s => s[random.Next(s.Length)]).ToArray());
        }

        private void frmCreateGif_Resize(object sender, EventArgs e)
        {
            // Resizing resets the panel's scroll to the origin.
            this.gifs.AutoScrollPosition = new System.Drawing.Point(0, 0);
        }

        private void btnCreateGif_Click(object sender, EventArgs ev)
        {
            createGif();
        }

        private void btnUploadGif_Click(object sender, EventArgs e)
        {
            createGif(true);
        }

        void enableActionButton()
        {
            btnDelete.Enabled = true;
            btnMoveLeft.Enabled = true;
            btnMoveRight.Enabled = true;
            btnUpload.Enabled = true;
            btnSaveCopy.Enabled = true;
            btnSave.Enabled = true;
        }
        void disableActionButton()
        {
            btnDelete.Enabled = false;
            btnMoveLeft.Enabled = false;
            btnMoveRight.Enabled = false;
            btnUpload.Enabled = false;
            btnSaveCopy.Enabled = false;
            btnSave.Enabled = false;
        }

        /// <summary>
        /// The selected control's index in the panel is used for both removals, which keeps the
        /// list and the panel aligned. Its image is disposed so the file is released.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (selected != null)
            {
                int index = gifs.Controls.IndexOf(selected);
                gifs.Controls.RemoveAt(index);
                images.RemoveAt(index);
                selected.BackgroundImage.Dispose();
                selected.Dispose();
                selected = null;
            }
            if(images.Count >= 2)
            {
                enableActionButton();
                // Delete stays off because the selection was just cleared, until a hover or a new
                // frame selects something again.
                this.btnDelete.Enabled = false;
            }
            else
            {
                disableActionButton();
            }
        }

        /// <summary>
        /// The selected frame moves one index later and wraps from the last to 0. With [a,b,c] and
        /// c selected, c goes to 0 and both the panel and the list become [c,a,b].
        /// </summary>
        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            if (selected != null)
            {
                int id = gifs.Controls.IndexOf(selected);
                int newId;
                if (id < images.Count-1)
                {
                    newId = id + 1;
                }
                else
                {
                    newId = 0;
                }
                gifs.Controls.SetChildIndex(selected, newId);
                string image = images[id];
                images.RemoveAt(id);
                images.Insert(newId, image);
            }
        }

        /// <summary>
        /// The selected frame moves one index earlier and wraps from 0 to the last. With [a,b,c]
        /// and a selected, both become [b,c,a].
        /// </summary>
        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            if (selected != null)
            {
                int id = gifs.Controls.IndexOf(selected);
                int newId;
                if (id > 0)
                {
                    newId = id - 1;
                }
                else
                {
                    newId = images.Count - 1;
                }
                gifs.Controls.SetChildIndex(selected, newId);
                string image = images[id];
                images.RemoveAt(id);
                images.Insert(newId, image);
            }
        }
        /// <summary>
        /// F2 builds the GIF and still passes the key on to the base handler. Delete removes the
        /// selected frame and marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F2)
            {
                createGif();
            } else if (keyData == Keys.Delete)
            {
                btnDelete_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Enables or disables every frame and option control. When enabling with fewer than two
        /// frames, the action buttons stay off.
        /// </summary>
        private void disable_enable(bool status)
        {
            chkDelay.Enabled = status;
            chkLoop.Enabled = status;
            btnUpload.Enabled = status;
            btnSaveCopy.Enabled = status;
            btnSave.Enabled = status;
            btnClear.Enabled = status;
            btnMoveLeft.Enabled = status;
            btnMoveRight.Enabled = status;
            btnDelete.Enabled = status;
            btnAddFrame.Enabled = status;
            if(status && images.Count < 2)
            {
                disableActionButton();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            createGif();
        }

        private void txtGifFrameDelay_ValueChanged(object sender, EventArgs e)
        {
            // The control's decimal value is truncated to whole milliseconds.
            this.gifFrameDelay = (int)txtGifFrameDelay.Value;
        }

        private void chkLoop_CheckedChanged(object sender, EventArgs e)
        {
            this.gifLoop = chkLoop.Checked;
        }

        private void chkDelay_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the delay box disables the other controls through disable_enable.
            this.gifDelay = chkDelay.Checked;
            disable_enable(gifDelay);
        }
    }

    /// <summary>
    /// Static relay that passes frames from any thread to frm's UI thread; frm must be set, or
    /// frames are dropped. A disposed form clears frm.
    /// </summary>
    public static class ProcessAddFrame
    {
        /// <summary>
        /// The form used for marshalling. While it is null, ThreadSafe drops every frame.
        /// </summary>
        public static frmCreateGif frm;

        /// <summary>
        /// Backing delegate for OnNewFrame; handlers are added and removed through the event
        /// accessors.
        /// </summary>
        static frmCreateGif.AddFrame OnNewFrameEvent;

        public static event frmCreateGif.AddFrame OnNewFrame
        {
            add
            {
                OnNewFrameEvent += value;
            }
            remove
            {
                OnNewFrameEvent -= value;
            }
        }

        /// <summary>
        /// A new thread is started for each non-null image so the caller returns at once. Empty
        /// strings still pass and are filtered by the form's handler.
        /// </summary>
        public static void HandleAction(string image)
        {
            if(image != null)
            {
                Thread th = new Thread(() =>
                {
                    ThreadSafe(image);
                });
                th.Start();
            }
        }

        /// <summary>
        /// If the call is off the UI thread, it calls itself again through frm.Invoke and blocks
        /// until that finishes. The event is raised only on the UI thread, so handlers may touch
        /// controls.
        /// </summary>
        static void ThreadSafe(string image)
        {
            if (ProcessAddFrame.frm != null)
            {
                if (ProcessAddFrame.frm.InvokeRequired)
                {
                    ProcessAddFrame.frm.Invoke(new frmCreateGif.AddFrame(ProcessAddFrame.ThreadSafe), new object[] { image });
                }
                else
                {
                    ProcessAddFrame.OnNewFrameEvent?.Invoke(image);
                }
            }
        }
    }
}
