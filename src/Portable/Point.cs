namespace Infragistics.Portable
{
    /// <summary>
    /// A position given by its X and Y coordinates.
    /// </summary>
    internal struct Point
    {
        public Point(double x, double y)
            : this()
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }
}
