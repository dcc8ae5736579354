namespace Free_Screenshot_Tool
{
    partial class frmCreateGif
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            ProcessAddFrame.OnNewFrame -= ProcessAddFrame_OnNewFrame;
            if (ProcessAddFrame.frm == this)
            {
                ProcessAddFrame.frm = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gifs = new System.Windows.Forms.Panel();
            this.chkDelay = new System.Windows.Forms.CheckBox();
            this.txtGifFrameDelay = new System.Windows.Forms.NumericUpDown();
            this.chkLoop = new System.Windows.Forms.CheckBox();
            this.btnMoveLeft = new System.Windows.Forms.Button();
            this.btnMoveRight = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAddFrame = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSaveCopy = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtGifFrameDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // gifs
            // 
            this.gifs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gifs.AutoScroll = true;
            this.gifs.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gifs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gifs.Location = new System.Drawing.Point(12, 12);
            this.gifs.Name = "gifs";
            this.gifs.Size = new System.Drawing.Size(776, 180);
            this.gifs.TabIndex = 0;
            // 
            // chkDelay
            // 
            this.chkDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDelay.AutoSize = true;
            this.chkDelay.Checked = true;
            this.chkDelay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDelay.Location = new System.Drawing.Point(12, 206);
            this.chkDelay.Name = "chkDelay";
            this.chkDelay.Size = new System.Drawing.Size(93, 17);
            this.chkDelay.TabIndex = 1;
            this.chkDelay.Text = "Frame delay (ms)";
            this.chkDelay.UseVisualStyleBackColor = true;
            this.chkDelay.CheckedChanged += new System.EventHandler(this.chkDelay_CheckedChanged);
            // 
            // txtGifFrameDelay
            // 
            this.txtGifFrameDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGifFrameDelay.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtGifFrameDelay.Location = new System.Drawing.Point(130, 204);
            this.txtGifFrameDelay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtGifFrameDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtGifFrameDelay.Name = "txtGifFrameDelay";
            this.txtGifFrameDelay.Size = new System.Drawing.Size(70, 20);
            this.txtGifFrameDelay.TabIndex = 2;
            this.txtGifFrameDelay.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.txtGifFrameDelay.ValueChanged += new System.EventHandler(this.txtGifFrameDelay_ValueChanged);
            // 
            // chkLoop
            // 
            this.chkLoop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLoop.AutoSize = true;
            this.chkLoop.Checked = true;
            this.chkLoop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLoop.Location = new System.Drawing.Point(216, 206);
            this.chkLoop.Name = "chkLoop";
            this.chkLoop.Size = new System.Drawing.Size(50, 17);
            this.chkLoop.TabIndex = 3;
            this.chkLoop.Text = "Loop";
            this.chkLoop.UseVisualStyleBackColor = true;
            this.chkLoop.CheckedChanged += new System.EventHandler(this.chkLoop_CheckedChanged);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMoveLeft.Enabled = false;
            this.btnMoveLeft.Location = new System.Drawing.Point(290, 201);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(85, 26);
            this.btnMoveLeft.TabIndex = 4;
            this.btnMoveLeft.Text = "Move left";
            this.btnMoveLeft.UseVisualStyleBackColor = true;
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMoveRight.Enabled = false;
            this.btnMoveRight.Location = new System.Drawing.Point(381, 201);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(85, 26);
            this.btnMoveRight.TabIndex = 5;
            this.btnMoveRight.Text = "Move right";
            this.btnMoveRight.UseVisualStyleBackColor = true;
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(472, 201);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(85, 26);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAddFrame
            // 
            this.btnAddFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddFrame.Location = new System.Drawing.Point(12, 236);
            this.btnAddFrame.Name = "btnAddFrame";
            this.btnAddFrame.Size = new System.Drawing.Size(85, 26);
            this.btnAddFrame.TabIndex = 7;
            this.btnAddFrame.Text = "Add frame";
            this.btnAddFrame.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(103, 236);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 26);
            this.btnClear.TabIndex = 8;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(200, 243);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(85, 13);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Clear all frames";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(430, 236);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(85, 26);
            this.button1.TabIndex = 10;
            this.button1.Text = "Create GIF";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSaveCopy
            // 
            this.btnSaveCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveCopy.Enabled = false;
            this.btnSaveCopy.Location = new System.Drawing.Point(521, 236);
            this.btnSaveCopy.Name = "btnSaveCopy";
            this.btnSaveCopy.Size = new System.Drawing.Size(85, 26);
            this.btnSaveCopy.TabIndex = 11;
            this.btnSaveCopy.Text = "Save copy";
            this.btnSaveCopy.UseVisualStyleBackColor = true;
            this.btnSaveCopy.Click += new System.EventHandler(this.btnCreateGif_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(612, 236);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 26);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpload.Enabled = false;
            this.btnUpload.Location = new System.Drawing.Point(703, 236);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(85, 26);
            this.btnUpload.TabIndex = 13;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUploadGif_Click);
            // 
            // frmCreateGif
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 274);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSaveCopy);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnAddFrame);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnMoveRight);
            this.Controls.Add(this.btnMoveLeft);
            this.Controls.Add(this.chkLoop);
            this.Controls.Add(this.txtGifFrameDelay);
            this.Controls.Add(this.chkDelay);
            this.Controls.Add(this.gifs);
            this.MinimumSize = new System.Drawing.Size(640, 240);
            this.Name = "frmCreateGif";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create GIF";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCreateGif_FormClosing);
            this.Load += new System.EventHandler(this.frmCreateGif_Load);
            this.Resize += new System.EventHandler(this.frmCreateGif_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.txtGifFrameDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel gifs;
        private System.Windows.Forms.CheckBox chkDelay;
        private System.Windows.Forms.NumericUpDown txtGifFrameDelay;
        private System.Windows.Forms.CheckBox chkLoop;
        private System.Windows.Forms.Button btnMoveLeft;
        private System.Windows.Forms.Button btnMoveRight;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAddFrame;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnSaveCopy;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnUpload;
    }
}
