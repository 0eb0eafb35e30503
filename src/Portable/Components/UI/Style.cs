using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable.Components.UI
{
    /// <summary>
    /// Values that replace a shape's own where they are set; null leaves the shape's.
    /// </summary>
    internal class Style
    {
        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double? StrokeThickness { get; set; }
    }
}
