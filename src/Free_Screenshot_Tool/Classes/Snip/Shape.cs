using System.Collections.Generic;
using System.Drawing;

namespace Free_Snipipng_Tool.Classes
{
    /// <summary>
    /// One annotation drawn on a snip. X and Y are where the drag started; for lines, arrows,
    /// circles and squares Width and Height hold the point where it ended, for a clipart its size.
    /// </summary>
    public class Shape
    {
        public ShapesTypes.ShapeTypes shape { get; set; }

        public Pen pen { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>A square that shows Image (a blurred copy of its area) instead of an outline.</summary>
        public bool blur { get; set; }

        /// <summary>The picture of a clipart or of a blur square.</summary>
        public Image Image { get; set; }

        /// <summary>The points of a pen or highlight stroke, in the order drawn.</summary>
        public List<Point> Points { get; set; } = new List<Point>();

        /// <summary>The words of a text shape.</summary>
        public string Text { get; set; }
    }
}
