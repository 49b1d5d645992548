namespace DalviTra
{
    /// <summary>
    /// A click on a chemistry table shape, in the rendered grid's pixels.
    /// </summary>
    public class ChemicalClickInfoModel
    {
        public string ShapeId { get; set; }
        public double PointX { get; set; }
        public double PointY { get; set; }
        public double ActualWidth { get; set; }
        public double ActualHeight { get; set; }
    }
}
