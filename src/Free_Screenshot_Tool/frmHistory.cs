/*
 * Shows two history grids read from a SQLite file in the application folder: gridRemote from one
 * query and gridLocal from another, each reloaded on demand. Both are read at form load and bound
 * to the first table of each result. Rows are read through their bound DataRow. Column 3 of a
 * local row is used as a file path to preview, open or reveal. Column 2 of a remote row is used as
 * a URL, which each handler rewrites with its own string replacement before opening or copying it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;


namespace Free_Screenshot_Tool
{
    public partial class frmHistory : Form
    {
        /// <summary>
        /// Shared by both loaders and replaced on each call, so they only hold the objects from the
        /// latest query.
        /// </summary>
        SQLiteConnection con;
        SQLiteDataAdapter da;
        SQLiteCommand cmd;
        DataSet ds;
        string dbFile = Module.String.Invoke(20);
        public frmHistory()
        {
            // The database path is rebuilt from the application's startup folder, replacing the
            // field's initial value.
            dbFile = Application.StartupPath + Module.String.Invoke(359);
            InitializeComponent();
            // DoubleBuffered is protected on DataGridView, so reflection turns it on for both
            // grids.
            typeof(DataGridView).InvokeMember("DoubleBuffered",
            System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.SetProperty, null, gridLocal, new object[] { true });
            typeof(DataGridView).InvokeMember("DoubleBuffered",
            System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.SetProperty, null, gridRemote, new object[] { true });
        }

        /// <summary>
        /// Loads the first result table of the upload query into gridRemote. A new connection is
        /// opened on each call and closed once the table is filled.
        /// </summary>
        void GetRemoteData()
        {
            con = new SQLiteConnection(Module.String.Invoke(360) + dbFile);
            ds = new DataSet();
            cmd = new SQLiteCommand(Module.String.Invoke(361), con);
			cmd.CommandType = CommandType.Text;
			con.Open();
			da = new SQLiteDataAdapter();
			da.SelectCommand = cmd;
			da.Fill(ds);
			da.Dispose(); cmd.Dispose(); con.Dispose();
			gridRemote.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// Does the same as GetRemoteData with the local query, and binds the first table to
        /// gridLocal.
        /// </summary>
        void GetLocalData()
        {
            con = new SQLiteConnection(Module.String.Invoke(360) + dbFile);
            ds = new DataSet();
            cmd = new SQLiteCommand(Module.String.Invoke(362), con);
			cmd.CommandType = CommandType.Text;
			con.Open();
			da = new SQLiteDataAdapter();
			da.SelectCommand = cmd;
			da.Fill(ds);
			da.Dispose(); cmd.Dispose(); con.Dispose();
			gridLocal.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// Both grids are filled when the form loads; each reload button then re-queries only its
        /// own grid.
        /// </summary>
        private void frmHistory_Load(object sender, EventArgs e)
        {
            GetRemoteData();
            GetLocalData();
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {

        }

        private void gridLocal_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView gv = (DataGridView)sender;
            if (gv.SelectedRows.Count > 0)
            {
                // Column 3 of the local table is taken as the file path, from the data row bound
                // to the selected grid row, so sorting the grid keeps them matched.
                string path = ((DataRowView)gv.SelectedRows[0].DataBoundItem).Row.ItemArray[3].ToString();
                // ImageLocation makes the picture box load the preview from that path.
                pictureBox1.ImageLocation = path;
            }
        }

        private void openSnipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridLocal.SelectedRows.Count > 0)
            {
                string path = ((DataRowView)gridLocal.SelectedRows[0].DataBoundItem).Row.ItemArray[3].ToString();
                if (System.IO.File.Exists(path))
                {
                    // The path opens with the shell's default program, and only if the file still
                    // exists.
                    System.Diagnostics.Process.Start(path);
                }
            }
        }

        private void openContainingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridLocal.SelectedRows.Count > 0)
            {
                string path = ((DataRowView)gridLocal.SelectedRows[0].DataBoundItem).Row.ItemArray[3].ToString();
                if (System.IO.File.Exists(path))
                {
                    // The file must exist before its folder is opened in the shell.
                    string folder = System.IO.Path.GetDirectoryName(path);
                    if (System.IO.Directory.Exists(folder))
                    {
                        System.Diagnostics.Process.Start(folder);
                    }
                }
            }
        }

        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void openUrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridRemote.SelectedRows.Count > 0)
            {
                // The URL is column 2 of the remote row, with a substring replacement applied
                // before it is opened.
                string u = ((DataRowView)gridRemote.SelectedRows[0].DataBoundItem).Row.ItemArray[2].ToString();
                u = u.Replace(Module.String.Invoke(364), Module.String.Invoke(365));
                System.Diagnostics.Process.Start(u);
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void copyUrlToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (gridRemote.SelectedRows.Count > 0)
            {
                string u = ((DataRowView)gridRemote.SelectedRows[0].DataBoundItem).Row.ItemArray[2].ToString();
                u = u.Replace(Module.String.Invoke(366), Module.String.Invoke(367));
                Clipboard.SetText(u);
            }
        }

        private void copyPasteableImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridRemote.SelectedRows.Count > 0)
            {
                string u = ((DataRowView)gridRemote.SelectedRows[0].DataBoundItem).Row.ItemArray[2].ToString();
                u = u.Replace(Module.String.Invoke(368), Module.String.Invoke(369));
                // The clipboard text is a format template filled with two values, each being the
                // rewritten URL plus its own suffix.
                Clipboard.SetText(string.Format(Module.String.Invoke(370), u + Module.String.Invoke(371), u + Module.String.Invoke(372)));
            }
        }

        private void deleteRecordDataToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void btnClearRemote_Click(object sender, EventArgs e)
        {

        }

        private void btnClearLocal_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A double-click opens the selected row's URL in the same way as the Open URL menu item.
        /// </summary>
        private void gridRemote_DoubleClick(object sender, EventArgs e)
        {
            if (gridRemote.SelectedRows.Count > 0)
            {
                string u = ((DataRowView)gridRemote.SelectedRows[0].DataBoundItem).Row.ItemArray[2].ToString();
                u = u.Replace(Module.String.Invoke(373), Module.String.Invoke(374));
                System.Diagnostics.Process.Start(u);
            }
        }

        private void gridLocal_DoubleClick(object sender, EventArgs e)
        {
            if (gridLocal.SelectedRows.Count > 0)
            {
                // A double-click opens the local file in the same way as the Open Snip menu item.
                string path = ((DataRowView)gridLocal.SelectedRows[0].DataBoundItem).Row.ItemArray[3].ToString();
                if (System.IO.File.Exists(path))
                {
                    System.Diagnostics.Process.Start(path);
                }
            }
        }

        private void reloadRemote_Click(object sender, EventArgs e)
        {
            GetRemoteData();
        }

        private void reloadLocal_Click(object sender, EventArgs e)
        {
            GetLocalData();
        }

        #region -- Dispose --

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components before the base form is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
