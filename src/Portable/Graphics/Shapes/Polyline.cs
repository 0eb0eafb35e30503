using System.Collections.Generic;

namespace Infragistics.Portable.Graphics.Shapes
{
    /// <summary>
    /// Straight segments through the points, left open.
    /// </summary>
    internal class Polyline : Shape
    {
        public Polyline()
        {
            this.Points = new List<Point>();
        }

        public List<Point> Points { get; set; }
    }
}
