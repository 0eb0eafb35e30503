using System.Collections.Generic;

namespace Infragistics.Portable.Graphics.Media
{
    /// <summary>
    /// Straight segments from StartPoint through each of Points, closed back to StartPoint when
    /// IsClosed.
    /// </summary>
    internal class PathFigure
    {
        public PathFigure()
        {
            this.Points = new List<Point>();
        }

        public Point StartPoint { get; set; }

        public List<Point> Points { get; set; }

        public bool IsClosed { get; set; }
    }
}
