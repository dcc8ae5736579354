namespace ScrollCapture
{
    partial class CaptureEditorForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numVerticalOffset = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numFinalVerticalOffset = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.prgProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlPictures = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numVerticalOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFinalVerticalOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Spacing:";
            // 
            // numVerticalOffset
            // 
            this.numVerticalOffset.Location = new System.Drawing.Point(70, 10);
            this.numVerticalOffset.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numVerticalOffset.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numVerticalOffset.Name = "numVerticalOffset";
            this.numVerticalOffset.Size = new System.Drawing.Size(70, 20);
            this.numVerticalOffset.TabIndex = 1;
            this.numVerticalOffset.ValueChanged += new System.EventHandler(this.numVerticalOffset_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(155, 12);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Last spacing:";
            // 
            // numFinalVerticalOffset
            // 
            this.numFinalVerticalOffset.Location = new System.Drawing.Point(240, 10);
            this.numFinalVerticalOffset.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numFinalVerticalOffset.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numFinalVerticalOffset.Name = "numFinalVerticalOffset";
            this.numFinalVerticalOffset.Size = new System.Drawing.Size(70, 20);
            this.numFinalVerticalOffset.TabIndex = 3;
            this.numFinalVerticalOffset.ValueChanged += new System.EventHandler(this.numFinalVerticalOffset_ValueChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(330, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(415, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 25);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // prgProgress
            // 
            this.prgProgress.Location = new System.Drawing.Point(510, 10);
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(120, 20);
            this.prgProgress.TabIndex = 6;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(640, 12);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 40);
            this.label4.Name = "label4";
            this.label4.TabIndex = 8;
            this.label4.Text = "Drag a capture up or down to cover its lower part with the next one.";
            // 
            // pnlPictures
            // 
            this.pnlPictures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPictures.AutoScroll = true;
            this.pnlPictures.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPictures.Location = new System.Drawing.Point(10, 60);
            this.pnlPictures.Name = "pnlPictures";
            this.pnlPictures.Size = new System.Drawing.Size(780, 530);
            this.pnlPictures.TabIndex = 9;
            // 
            // CaptureEditorForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numVerticalOffset);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numFinalVerticalOffset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.prgProgress);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pnlPictures);
            this.Name = "CaptureEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scroll Capture Editor";
            this.Load += new System.EventHandler(this.CaptureEditorForm_Load);
            this.Resize += new System.EventHandler(this.CaptureEditorForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.numVerticalOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFinalVerticalOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
