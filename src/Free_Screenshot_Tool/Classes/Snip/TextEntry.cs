using System.Drawing;

namespace Free_Snipipng_Tool.Classes
{
    /// <summary>
    /// The font text shapes are typed and drawn in.
    /// </summary>
    public class TextEntry
    {
        public TextEntry(Font font)
        {
            Font = font;
        }

        public Font Font { get; private set; }

        /// <summary>Draws the shape's text with its top-left corner at (X, Y) in the given colour.</summary>
        public void DrawShape(Shape shape, Graphics graphics, Color color)
        {
            using (SolidBrush brush = new SolidBrush(color))
            {
                graphics.DrawString(shape.Text, Font, brush, shape.X, shape.Y);
            }
        }
    }
}
