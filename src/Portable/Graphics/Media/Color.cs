namespace Infragistics.Portable.Graphics.Media
{
    /// <summary>
    /// A colour given by its alpha, red, green and blue channels.
    /// </summary>
    internal struct Color
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }
    }
}
