/*
 * Position, size and border of a shape; PrepareEditorVM sizes the shape's view from Width and
 * Height.
 */
namespace CommonUtil
{
    /// <summary>
    /// 形状的位置、大小和边框
    /// </summary>
    public class ShapeStyle
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public string BorderColor { get; set; }
        public double BorderThickness { get; set; }
        public string BorderDashArray { get; set; }
        public bool IsWhRatioLock { get; set; }

        /// <summary>
        /// Sets the whole rectangle at once; the border fields keep their values.
        /// </summary>
        public void SetRect(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}
