namespace Infragistics.Portable
{
    /// <summary>
    /// A rectangle given by its left, top, width and height.
    /// </summary>
    internal struct Rect
    {
        public Rect(double x, double y, double width, double height)
            : this()
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
