namespace Infragistics.Portable.Graphics.Shapes
{
    /// <summary>
    /// A straight line from (X1, Y1) to (X2, Y2).
    /// </summary>
    internal class Line : Shape
    {
        public double X1 { get; set; }

        public double Y1 { get; set; }

        public double X2 { get; set; }

        public double Y2 { get; set; }
    }
}
