using System.Collections.Generic;

namespace Infragistics.Portable.Graphics.Shapes
{
    /// <summary>
    /// Straight segments through the points, closed from the last back to the first.
    /// </summary>
    internal class Polygon : Shape
    {
        public Polygon()
        {
            this.Points = new List<Point>();
        }

        public List<Point> Points { get; set; }
    }
}
