namespace ScrollCapture
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSelectWindow = new System.Windows.Forms.Button();
            this.lblSelectedWindow = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudPause = new System.Windows.Forms.NumericUpDown();
            this.chkSmartStitch = new System.Windows.Forms.CheckBox();
            this.btnLoadProject = new System.Windows.Forms.Button();
            this.prgProgress = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.nudPause)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelectWindow
            // 
            this.btnSelectWindow.Location = new System.Drawing.Point(100, 15);
            this.btnSelectWindow.Name = "btnSelectWindow";
            this.btnSelectWindow.Size = new System.Drawing.Size(200, 40);
            this.btnSelectWindow.TabIndex = 0;
            this.btnSelectWindow.Text = "Select Area and Capture";
            this.btnSelectWindow.Click += new System.EventHandler(this.btnSelectWindow_Click);
            // 
            // lblSelectedWindow
            // 
            this.lblSelectedWindow.AutoSize = true;
            this.lblSelectedWindow.Location = new System.Drawing.Point(100, 62);
            this.lblSelectedWindow.Name = "lblSelectedWindow";
            this.lblSelectedWindow.TabIndex = 1;
            this.lblSelectedWindow.Text = "Select a region, or the whole screen";
            this.lblSelectedWindow.Resize += new System.EventHandler(this.lblSelectedWindow_Resize);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 97);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Pause between scrolls (ms):";
            // 
            // nudPause
            // 
            this.nudPause.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudPause.Location = new System.Drawing.Point(220, 95);
            this.nudPause.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudPause.Name = "nudPause";
            this.nudPause.Size = new System.Drawing.Size(80, 20);
            this.nudPause.TabIndex = 3;
            this.nudPause.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // chkSmartStitch
            // 
            this.chkSmartStitch.AutoSize = true;
            this.chkSmartStitch.Checked = true;
            this.chkSmartStitch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSmartStitch.Location = new System.Drawing.Point(20, 127);
            this.chkSmartStitch.Name = "chkSmartStitch";
            this.chkSmartStitch.TabIndex = 4;
            this.chkSmartStitch.Text = "Smart stitch (align the overlapping parts)";
            // 
            // btnLoadProject
            // 
            this.btnLoadProject.Location = new System.Drawing.Point(100, 160);
            this.btnLoadProject.Name = "btnLoadProject";
            this.btnLoadProject.Size = new System.Drawing.Size(200, 30);
            this.btnLoadProject.TabIndex = 5;
            this.btnLoadProject.Text = "Load Project";
            this.btnLoadProject.Click += new System.EventHandler(this.btnLoadProject_Click);
            // 
            // prgProgress
            // 
            this.prgProgress.Location = new System.Drawing.Point(20, 205);
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(360, 18);
            this.prgProgress.TabIndex = 6;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.btnSelectWindow);
            this.Controls.Add(this.lblSelectedWindow);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudPause);
            this.Controls.Add(this.chkSmartStitch);
            this.Controls.Add(this.btnLoadProject);
            this.Controls.Add(this.prgProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scroll Capture";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPause)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
