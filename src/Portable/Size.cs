namespace Infragistics.Portable
{
    /// <summary>
    /// A width and a height.
    /// </summary>
    public struct Size
    {
        public Size(double width, double height)
            : this()
        {
            this.Width = width;
            this.Height = height;
        }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
