namespace Free_Screenshot_Tool
{
	partial class frmHistory
	{
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabLocal = new System.Windows.Forms.TabPage();
			this.gridLocal = new System.Windows.Forms.DataGridView();
			this.contextMenuLocal = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openSnipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openContainingFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.reloadLocal = new System.Windows.Forms.Button();
			this.btnClearLocal = new System.Windows.Forms.Button();
			this.tabRemote = new System.Windows.Forms.TabPage();
			this.gridRemote = new System.Windows.Forms.DataGridView();
			this.contextMenuRemote = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openUrlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyUrlToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.copyPasteableImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteRecordDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reloadRemote = new System.Windows.Forms.Button();
			this.btnClearRemote = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabLocal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridLocal)).BeginInit();
			this.contextMenuLocal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabRemote.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRemote)).BeginInit();
			this.contextMenuRemote.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabLocal);
			this.tabControl1.Controls.Add(this.tabRemote);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(640, 400);
			// 
			// tabLocal
			// 
			this.tabLocal.Controls.Add(this.gridLocal);
			this.tabLocal.Controls.Add(this.pictureBox1);
			this.tabLocal.Controls.Add(this.reloadLocal);
			this.tabLocal.Controls.Add(this.btnClearLocal);
			this.tabLocal.Text = "Local";
			this.tabLocal.UseVisualStyleBackColor = true;
			// 
			// gridLocal
			// 
			this.gridLocal.AllowUserToAddRows = false;
			this.gridLocal.AllowUserToDeleteRows = false;
			this.gridLocal.ContextMenuStrip = this.contextMenuLocal;
			this.gridLocal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridLocal.MultiSelect = false;
			this.gridLocal.ReadOnly = true;
			this.gridLocal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridLocal.SelectionChanged += new System.EventHandler(this.gridLocal_SelectionChanged);
			this.gridLocal.DoubleClick += new System.EventHandler(this.gridLocal_DoubleClick);
			// 
			// contextMenuLocal
			// 
			this.contextMenuLocal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openSnipToolStripMenuItem,
			this.openContainingFolderToolStripMenuItem,
			this.deleteToolStripMenuItem1});
			// 
			// openSnipToolStripMenuItem
			// 
			this.openSnipToolStripMenuItem.Text = "Open snip";
			this.openSnipToolStripMenuItem.Click += new System.EventHandler(this.openSnipToolStripMenuItem_Click);
			// 
			// openContainingFolderToolStripMenuItem
			// 
			this.openContainingFolderToolStripMenuItem.Text = "Open containing folder";
			this.openContainingFolderToolStripMenuItem.Click += new System.EventHandler(this.openContainingFolderToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem1
			// 
			this.deleteToolStripMenuItem1.Text = "Delete";
			this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBox1.Size = new System.Drawing.Size(200, 300);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
			// 
			// reloadLocal
			// 
			this.reloadLocal.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.reloadLocal.Text = "Reload";
			this.reloadLocal.UseVisualStyleBackColor = true;
			this.reloadLocal.Click += new System.EventHandler(this.reloadLocal_Click);
			// 
			// btnClearLocal
			// 
			this.btnClearLocal.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnClearLocal.Text = "Clear";
			this.btnClearLocal.UseVisualStyleBackColor = true;
			this.btnClearLocal.Click += new System.EventHandler(this.btnClearLocal_Click);
			// 
			// tabRemote
			// 
			this.tabRemote.Controls.Add(this.gridRemote);
			this.tabRemote.Controls.Add(this.reloadRemote);
			this.tabRemote.Controls.Add(this.btnClearRemote);
			this.tabRemote.Text = "Remote";
			this.tabRemote.UseVisualStyleBackColor = true;
			// 
			// gridRemote
			// 
			this.gridRemote.AllowUserToAddRows = false;
			this.gridRemote.AllowUserToDeleteRows = false;
			this.gridRemote.ContextMenuStrip = this.contextMenuRemote;
			this.gridRemote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRemote.MultiSelect = false;
			this.gridRemote.ReadOnly = true;
			this.gridRemote.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridRemote.DoubleClick += new System.EventHandler(this.gridRemote_DoubleClick);
			// 
			// contextMenuRemote
			// 
			this.contextMenuRemote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openUrlToolStripMenuItem,
			this.copyUrlToolStripMenuItem1,
			this.copyPasteableImageToolStripMenuItem,
			this.deleteToolStripMenuItem,
			this.deleteRecordDataToolStripMenuItem});
			// 
			// openUrlToolStripMenuItem
			// 
			this.openUrlToolStripMenuItem.Text = "Open URL";
			this.openUrlToolStripMenuItem.Click += new System.EventHandler(this.openUrlToolStripMenuItem_Click);
			// 
			// copyUrlToolStripMenuItem1
			// 
			this.copyUrlToolStripMenuItem1.Text = "Copy URL";
			this.copyUrlToolStripMenuItem1.Click += new System.EventHandler(this.copyUrlToolStripMenuItem1_Click);
			// 
			// copyPasteableImageToolStripMenuItem
			// 
			this.copyPasteableImageToolStripMenuItem.Text = "Copy pasteable image";
			this.copyPasteableImageToolStripMenuItem.Click += new System.EventHandler(this.copyPasteableImageToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// deleteRecordDataToolStripMenuItem
			// 
			this.deleteRecordDataToolStripMenuItem.Text = "Delete record data";
			this.deleteRecordDataToolStripMenuItem.Click += new System.EventHandler(this.deleteRecordDataToolStripMenuItem_Click);
			// 
			// reloadRemote
			// 
			this.reloadRemote.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.reloadRemote.Text = "Reload";
			this.reloadRemote.UseVisualStyleBackColor = true;
			this.reloadRemote.Click += new System.EventHandler(this.reloadRemote_Click);
			// 
			// btnClearRemote
			// 
			this.btnClearRemote.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnClearRemote.Text = "Clear";
			this.btnClearRemote.UseVisualStyleBackColor = true;
			this.btnClearRemote.Click += new System.EventHandler(this.btnClearRemote_Click);
			// 
			// frmHistory
			// 
			this.ClientSize = new System.Drawing.Size(640, 400);
			this.Controls.Add(this.tabControl1);
			this.Name = "frmHistory";
			this.Text = "History";
			this.Load += new System.EventHandler(this.frmHistory_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabLocal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridLocal)).EndInit();
			this.contextMenuLocal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabRemote.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridRemote)).EndInit();
			this.contextMenuRemote.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabLocal;
		private System.Windows.Forms.DataGridView gridLocal;
		private System.Windows.Forms.ContextMenuStrip contextMenuLocal;
		private System.Windows.Forms.ToolStripMenuItem openSnipToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openContainingFolderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button reloadLocal;
		private System.Windows.Forms.Button btnClearLocal;
		private System.Windows.Forms.TabPage tabRemote;
		private System.Windows.Forms.DataGridView gridRemote;
		private System.Windows.Forms.ContextMenuStrip contextMenuRemote;
		private System.Windows.Forms.ToolStripMenuItem openUrlToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyUrlToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem copyPasteableImageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteRecordDataToolStripMenuItem;
		private System.Windows.Forms.Button reloadRemote;
		private System.Windows.Forms.Button btnClearRemote;
	}
}
