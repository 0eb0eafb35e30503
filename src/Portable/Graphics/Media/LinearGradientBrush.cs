using System.Linq;

namespace Infragistics.Portable.Graphics.Media
{
    /// <summary>
    /// A fill whose colour changes along a line: from top to bottom, or from (StartX, StartY) to
    /// (EndX, EndY) as fractions of the shape's bounds when UseCustomDirection is set.
    /// </summary>
    internal class LinearGradientBrush : Brush
    {
        public LinearGradientBrush()
        {
            this.GradientStops = new GradientStop[0];
        }

        public GradientStop[] GradientStops { get; set; }

        public bool UseCustomDirection { get; set; }

        public double StartX { get; set; }

        public double StartY { get; set; }

        public double EndX { get; set; }

        public double EndY { get; set; }

        public override bool IsGradient
        {
            get { return true; }
        }

        /// <summary>
        /// Copies the brush and each of its stops, so changing a stop of the copy leaves this brush
        /// as it was.
        /// </summary>
        public LinearGradientBrush Clone()
        {
            var clone = (LinearGradientBrush)this.MemberwiseClone();
            clone.GradientStops = this.GradientStops
                .Select(stop => new GradientStop() { Color = stop.Color, Offset = stop.Offset })
                .ToArray();
            return clone;
        }
    }
}
