namespace Infragistics.Portable.Graphics.Shapes
{
    /// <summary>
    /// A rectangle whose top left corner stands at the current origin.
    /// </summary>
    internal class Rectangle : Shape
    {
        public double Width { get; set; }

        public double Height { get; set; }
    }
}
