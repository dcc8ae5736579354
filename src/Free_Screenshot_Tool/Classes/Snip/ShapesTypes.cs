namespace Free_Snipipng_Tool.Classes
{
    public static class ShapesTypes
    {
        /// <summary>The annotation tools of the snipping tool.</summary>
        public enum ShapeTypes
        {
            Line,
            Circle,
            Arrow,
            Square,
            Pen,
            Highlight,
            Text,
            Clipart
        }
    }
}
