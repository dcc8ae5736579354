using System;
using System.Drawing;
using System.Windows.Forms;
using ScrollCapture.Models;

namespace ScrollCapture
{
    /// <summary>
    /// Covers the screen with a still of it: a drag selects a region, a click or Enter the whole screen,
    /// Escape cancels. Either way the selection is an area of the screen ("Selected Area").
    /// </summary>
    public class WindowSelectionForm : Form
    {
        private Point _start;
        private Rectangle _selection;
        private bool _dragging;

        public WindowSelectionForm() {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = SystemInformation.VirtualScreen;
            TopMost = true;
            ShowInTaskbar = false;
            KeyPreview = true;
            DoubleBuffered = true;
            Cursor = Cursors.Cross;
            BackgroundImage = ScreenGrab.CaptureDesktop();
            Controls.Add(new Label {
                Text = "Drag to select a region, or click (or press Enter) for the whole screen. Escape cancels.",
                AutoSize = true, BackColor = Color.LightYellow, Location = new Point(10, 10)
            });
        }

        public CaptureWindow SelectedWindow { get; private set; }
        public Rectangle SelectedRegion { get; private set; }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            _dragging = true;
            _start = e.Location;
            _selection = Rectangle.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if(!_dragging)
                return;
            _selection = Rectangle.FromLTRB(Math.Min(_start.X, e.X), Math.Min(_start.Y, e.Y), Math.Max(_start.X, e.X), Math.Max(_start.Y, e.Y));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            _dragging = false;
            if(_selection.Width > 1 && _selection.Height > 1)
                Choose(new Rectangle(_selection.X + Left, _selection.Y + Top, _selection.Width, _selection.Height));
            else
                Choose(SystemInformation.VirtualScreen);
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if(e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
            else if(e.KeyCode == Keys.Enter)
                Choose(SystemInformation.VirtualScreen);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if(!_selection.IsEmpty)
                using(var pen = new Pen(Color.Red, 2))
                    e.Graphics.DrawRectangle(pen, _selection);
        }

        protected override void OnFormClosed(FormClosedEventArgs e) {
            base.OnFormClosed(e);
            BackgroundImage.Dispose();
        }

        private void Choose(Rectangle region) {
            SelectedWindow = new CaptureWindow(IntPtr.Zero, "Selected Area");
            SelectedRegion = region;
            DialogResult = DialogResult.OK;
        }
    }
}
