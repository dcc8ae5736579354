using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScrollCapture
{
    public enum TaskDialogIcon
    {
        Send
    }

    [Flags]
    public enum TaskDialogButton
    {
        Cancel = 1
    }

    /// <summary>A plain dialog of command buttons; Show gives the chosen one's index, or -1 when canceled or closed.</summary>
    public sealed class TaskDialog : IDisposable
    {
        private Form form;

        public string[] CommandButtons { get; set; }

        /// <summary>Whether Escape and the close box may dismiss the dialog.</summary>
        public bool AllowDialogCancellation { get; set; }

        public int Show(string title, string instruction, string content, TaskDialogIcon icon, TaskDialogButton buttons) {
            var chosen = -1;
            form = new Form {
                Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false,
                ControlBox = AllowDialogCancellation, KeyPreview = true, ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterScreen, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink
            };
            form.KeyDown += (s, e) => { if(e.KeyCode == Keys.Escape && AllowDialogCancellation) form.Close(); };
            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            if(icon == TaskDialogIcon.Send)
                layout.Controls.Add(new PictureBox { Image = SystemIcons.Information.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize });
            layout.Controls.Add(new Label { Text = instruction, AutoSize = true, Font = new Font(form.Font.FontFamily, 11F, FontStyle.Bold) });
            layout.Controls.Add(new Label { Text = content, AutoSize = true });
            for(var i = 0; i < (CommandButtons ?? new string[0]).Length; i++) {
                var index = i;
                var button = new Button { Text = CommandButtons[i], Width = 300, Height = 30 };
                button.Click += (s, e) => { chosen = index; form.Close(); };
                layout.Controls.Add(button);
            }
            if((buttons & TaskDialogButton.Cancel) != 0) {
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                layout.Controls.Add(cancel);
                form.CancelButton = cancel;
            }
            form.Controls.Add(layout);
            form.ShowDialog();
            return chosen;
        }

        public void Dispose() {
            if(form != null)
                form.Dispose();
        }
    }
}
