using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Free_Screenshot_Tool.Classes.Controls
{
    /// <summary>
    /// A panel that looks and acts like a flat button: it draws its text, lights up under the mouse
    /// and raises Click.
    /// </summary>
    public class PanelButton : Panel
    {
        private bool hover;

        public PanelButton()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (hover)
                using (var light = new SolidBrush(Color.FromArgb(40, Color.White)))
                    e.Graphics.FillRectangle(light, ClientRectangle);
            var text = new Rectangle(Padding.Left + 12, 0, Width - Padding.Left - 12, Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, text, ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
