namespace Infragistics.Portable.Graphics.Media
{
    /// <summary>
    /// A colour at an offset from 0 to 1 along a gradient.
    /// </summary>
    internal class GradientStop
    {
        public Color Color { get; set; }

        public double Offset { get; set; }
    }
}
