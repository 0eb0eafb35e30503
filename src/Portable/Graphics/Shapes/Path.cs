using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable.Graphics.Shapes
{
    /// <summary>
    /// A shape whose outline is the Geometry in Data.
    /// </summary>
    internal class Path : Shape
    {
        public Geometry Data { get; set; }
    }
}
